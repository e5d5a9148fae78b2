using System;
using System.Data;

/// <summary>
/// Model okna exportu (ExportDialog) nad zobrazenou stránkou: tabulku pro tisk sestaví
/// DataManager.BuildTable z vybraných řádků a ExportTo ji zapíše jako XML se schématem.
/// </summary>
internal sealed class EntryExport : ModelBase, IEntryService
{
    private readonly DataManager manager;
    /// <summary>
    /// Starts as an empty array, so BuildTable is not given null before SetRows is first called;
    /// SetRows itself stores whatever it is given.
    /// </summary>
    private DataRow[] rows = new DataRow[0];
    private string targetPath = string.Empty;
    private bool useCopyPreferred;
    private bool onlyGenerate;
    private int stickerCount;
    private DateTime lastExport = AppUtilities.BindingHelper.GetEmptyDate();

    /// <summary>
    /// manager must not be null, because its message service is read here and becomes this model's
    /// session.
    /// </summary>
    public EntryExport(DataManager manager)
    {
        this.manager = manager;
        SetSession(manager.MessageService());
    }

    public void SetRows(DataRow[] value)
    {
        rows = value;
    }

    /// <summary>
    /// Returns false after ReportError when BuildTable gives null or any step throws, including a
    /// failed write; true means the file was written.
    /// </summary>
    public bool ExportTo(string file)
    {
        try
        {
            DataTable table = manager.BuildTable(rows);
            if (table == null)
            {
                ReportError("Nejsou vybrána žádná data pro tisk.");
                return false;
            }
            // WriteSchema puts the table schema in the same file, so the data can be read back
            // with its column types.
            table.WriteXml(file, XmlWriteMode.WriteSchema);
        }
        catch (Exception ex)
        {
            ReportError(ex.Message);
            return false;
        }
        return true;
    }

    /// <summary>Cílová cesta je sama názvem souboru (volí se v SaveFileDialog).</summary>
    public string GetTargetFileName()
    {
        return targetPath;
    }

    public string GetTargetPath()
    {
        return targetPath;
    }

    public void SetTargetPath(string value)
    {
        targetPath = value;
    }

    public bool GetUseCopyPreferred()
    {
        return useCopyPreferred;
    }

    public void SetUseCopyPreferred(bool value)
    {
        useCopyPreferred = value;
    }

    public bool GetOnlyGenerate()
    {
        return onlyGenerate;
    }

    public void SetOnlyGenerate(bool value)
    {
        onlyGenerate = value;
    }

    public int GetStickerCount()
    {
        return stickerCount;
    }

    public void SetStickerCount(int value)
    {
        stickerCount = value;
    }

    public DateTime GetLastExport()
    {
        return lastExport;
    }

    public void SetLastExport(DateTime value)
    {
        lastExport = value;
    }
}
