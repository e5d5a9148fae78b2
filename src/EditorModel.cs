using System.Windows.Forms;

#region Data pro editor hodnot
/// <summary>
/// Data passed to ValueEditorForm through GetModel(). The editor reads and changes the table, label and
/// tag directly. This model does no checks of its own.
/// </summary>
internal sealed class EditorModel : ModelBase
{
    private HostedForm source;
    private System.Data.DataTable table;
    private string label;
    private object tag;


    #region Property
    public HostedForm Source()
    {
        return (source);
    }
    public void Source(HostedForm mzdroj)
    {
        source = mzdroj;
    }
    public System.Data.DataTable Table()
    {
        return (table);
    }
    public void Table(System.Data.DataTable mdata)
    {
        table = mdata;
    }
    public string Label()
    {
        return (label);
    }
    public void Label(string msql)
    {
        label = msql;
    }
    public object Tag()
    {
        return (tag);
    }
    public void Tag(object oparametry)
    {
        tag = oparametry;
    }
    #endregion


    /// <summary>
    /// Zobrazí editor hodnot. Vrací true při potvrzení.
    /// </summary>
    public bool EditSettings()
    {
        bool result = false;

        using (ValueEditorForm editor = new ValueEditorForm())
        {
            editor.SetModel(this);

            // Only OK counts as confirmation; any other result returns false.
            bool accepted = editor.ShowDialog() == DialogResult.OK;

            result = accepted;
        }
        return (result);
    }
}
#endregion
