using System.Windows.Forms;

/// <summary>
/// Formulář vkládaný do hostitelského panelu hlavního okna (DataManager.ShowChildForm): dostane
/// správce dat, po vložení se připraví a nabízí svou mřížku záznamů.
/// </summary>
internal class HostedForm : Form
{
    private DataManager manager;
    private readonly lcdgv.LCGrid grid = new lcdgv.LCGrid();

    public void SetManager(DataManager value)
    {
        manager = value;
    }

    public DataManager GetManager()
    {
        return manager;
    }

    /// <summary>
    /// Připraví formulář po vložení do panelu, před zobrazením.
    /// </summary>
    public virtual void PrepareView()
    {
    }

    /// <summary>
    /// Mřížka záznamů (RowEditDialog z ní bere sloupec aktuální buňky).
    /// </summary>
    public lcdgv.LCGrid GetGrid()
    {
        return grid;
    }
}
