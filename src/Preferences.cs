/// <summary>
/// App data
/// </summary>
internal sealed class Preferences : ModelBase
{
    /// <summary>
    /// Mode and value that the settings dialog reads in LoadFromModel and writes back in
    /// SaveToModel.
    /// </summary>
    private PageKind obsazeni;
    private string uzivatel;

    public Preferences(AppSession session)
    {
        SetSession(session);
    }

    public PageKind SelectedMode()
    {
        return this.obsazeni;
    }

    public void SelectedMode(PageKind value)
    {
        this.obsazeni = value;
    }

    public string SelectedValue()
    {
        return this.uzivatel;
    }

    public void SelectedValue(string value)
    {
        this.uzivatel = value;
    }

    #region " Aplikační služby "

    /// <summary>
    /// Returns true only when the dialog ends with OK and a new SettingsRepository on this session
    /// succeeds in TryCreate with the chosen value and mode; a cancel creates nothing.
    /// </summary>
    public bool TryEdit()
    {
        bool result = false;
        if (!this.ShowSettings())
            return result;

        SettingsRepository db = new SettingsRepository(this.GetSession());
        if (!db.TryCreate(this.SelectedValue(), this.SelectedMode()))
            return result;

        result = true;
        return result;
    }

    private bool ShowSettings()
    {
        bool result = false;

        // The using block disposes the dialog whichever way it closes.
        using (SettingsDialog dlg = new SettingsDialog())
        {
            dlg.SetModel(this);

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                result = true;
            }
        }

        return result;
    }

    #endregion

}
