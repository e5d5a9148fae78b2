using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using FlexCel.Core;
using FlexCel.XlsAdapter;

/// <summary>
/// Datový model výběru sloupce z importovaných dat.
/// </summary>
internal sealed class ImportJob
{
    /// <summary>
    /// Vlastník (AppSession).
    /// </summary>
    private AppSession messageSink;

    public ImportJob(AppSession sink, FileFormat fmt, string filePath, string sourceName, ImportFlags kind)
    {
        MessageSink(sink);
        Format(fmt);
        FilePath(filePath);
        SourceName(sourceName);
        Kind(kind);
    }

    public AppSession MessageSink() { return messageSink; }
    public void MessageSink(AppSession value) { messageSink = value; }

    /// <summary>
    /// Způsob zadání.
    /// </summary>
    private FileFormat format;
    public FileFormat Format() { return format; }
    public void Format(FileFormat value) { format = value; }

    /// <summary>
    /// Cesta k souboru příkladu.
    /// </summary>
    private string filePath;
    public string FilePath() { return filePath; }
    public void FilePath(string value) { filePath = value; }

    /// <summary>
    /// Textový titulek okna.
    /// </summary>
    private string sourceName;
    public string SourceName() { return sourceName; }
    public void SourceName(string value) { sourceName = value; }

    /// <summary>
    /// Název sloupce v parent tabulce.
    /// </summary>
    private string keyColumn;
    public string KeyColumn() { return keyColumn; }
    public void KeyColumn(string value) { keyColumn = value; }

    /// <summary>
    /// Vrací umaximální povolený počet záznamů v tabulce náhledu.
    /// </summary>
    /// <returns>Maximální povolený počet záznamů v tabulce náhledu.</returns>
    public int GetMaxRowCount()
    {
        // The preview grid never holds more than five data rows; FillPreview stops reading after
        // this count even when the source has more rows.
        return 5;
    }

    /// <summary>
    /// Tabulka s náhledem.
    /// </summary>
    private System.Data.DataTable table;
    public System.Data.DataTable Table() { return table; }
    public void Table(System.Data.DataTable value) { table = value; }

    /// <summary>
    /// Vstupní typ příkladu.
    /// </summary>
    private ImportFlags kind;
    public ImportFlags Kind() { return kind; }
    public void Kind(ImportFlags value) { kind = value; }

    /// <summary>
    /// Textový řetězec s chybovou zprávou.
    /// </summary>
    private string errorMessage;
    public string ErrorMessage() { return errorMessage; }
    private void ErrorMessage(string value) { errorMessage = value; }

    /// <summary>
    /// Potvrzuje data v kroku 2.
    /// </summary>
    /// <returns>
    /// True - úspěch.
    /// </returns>
    public bool Import()
    {
        // Every failure path returns false; the caller learns the reason only through the message
        // already passed to the owner.
        bool bRet = false;
        // File info.
        if (Format() == FileFormat.ClipaboardLineSeparatedWithTabs &&
            !PasteToFile())
        {
            // PasteToFile has set ErrorMessage before returning false, so the message shown here
            // is current.
            MessageSink().ShowError(ErrorMessage());
            return bRet;
        }
        // Test content.
        if (!CheckSource())
        {
            MessageSink().ShowError(ErrorMessage());
            if (Format() == FileFormat.ClipaboardLineSeparatedWithTabs)
                MessageSink().GetTempFiles().Add(FilePath());
            return bRet;
        }

        // Dialog form.
        using (ColumnPickerDialog galmerixGetColNameForm = new ColumnPickerDialog())
        {
            galmerixGetColNameForm.Job(this);
            if (galmerixGetColNameForm.ShowDialog() == DialogResult.OK)
            {
                bRet = true;
            }
        }

        // Delete file.
        if (Format() == FileFormat.ClipaboardLineSeparatedWithTabs)
        {
            MessageSink().GetTempFiles().Add(FilePath());
        }
        return bRet;
    }

    /// <summary>
    /// Paste to file.
    /// </summary>
    /// <returns>
    /// True - success.
    /// </returns>
    private bool PasteToFile()
    {
        // This empty Guid is replaced before use; only the NewGuid value below reaches the file
        // name.
        Guid guidName = new Guid();
        bool bRet = false;

        // Test empty string.
        if (string.IsNullOrEmpty(Clipboard.GetText()))
        {
            ErrorMessage(StringTable.GetString(-47417650));
            return bRet;
        }

        // Get name.
        string sFullName = MessageSink().GetTempDirectory();
        guidName = Guid.NewGuid();
        // The Guid text is appended directly to the owner's path string, so that string must
        // already end with a separator or a name prefix.
        FilePath(sFullName + guidName.ToString());

        // Write.
        try
        {
            // The file is written in the system ANSI code page, the same encoding FillPreview
            // passes to FlexCel when reading it back.
            File.WriteAllText(FilePath(), Clipboard.GetText(), Encoding.Default);
        }
        catch (Exception ex)
        {
            ErrorMessage(string.Format(StringTable.GetString(-47417757), ex.Message));
            return bRet;
        }

        bRet = true;

        return bRet;
    }

    /// <summary>
    /// Předběžná kontrola 2.
    /// </summary>
    /// <returns>
    /// True - úspěch.
    /// </returns>
    private bool CheckSource()
    {
        bool bRet = false;
        switch (Format())
        {
            case FileFormat.ClipaboardLineSeparatedWithTabs:
            case FileFormat.XlsFile:
            case FileFormat.CsvFile:
                // Only these three formats are previewed; any other format passes the check with
                // no table filled.
                if (!FillPreview())
                {
                    return bRet;
                }
                break;
        }

        bRet = true;
        return bRet;
    }

    /// <summary>
    /// Vyplní tabulku náhledu.
    /// </summary>
    /// <returns>
    /// True - úspěch.
    /// </returns>
    private bool FillPreview()
    {
        bool bRet = false;
        // The file opened here is dropped by setting the reference to null; FlexCel keeps the data
        // in memory after Open.
        XlsFile xls = new XlsFile();

        // Open.
        switch (Format())
        {
            case FileFormat.XlsFile:
                try
                {
                    xls.Open(FilePath());
                }
                catch (Exception ex)
                {
                    ErrorMessage(string.Format(StringTable.GetString(-47416091),
                            FilePath(),
                            ex.Message));
                    return bRet;
                }
                break;
            case FileFormat.CsvFile:
                try
                {
                    // The text is split on semicolons; the two 1s are the first row and column to
                    // import and null means no per-column formats.
                    xls.Open(FilePath(), TFileFormats.Text, ';',
                            1, 1, null, Encoding.Default, true);
                }
                catch (Exception ex)
                {
                    ErrorMessage(string.Format(StringTable.GetString(-47416091),
                            FilePath(),
                            ex.Message));
                    return bRet;
                }
                break;
            case FileFormat.ClipaboardLineSeparatedWithTabs:
                try
                {
                    // Clipboard text uses tabs between cells, which is why it is read with the tab
                    // delimiter rather than as CSV.
                    xls.Open(FilePath(), TFileFormats.Text, '\t',
                            1, 1, null, Encoding.Default, true);
                }
                catch (Exception ex)
                {
                    ErrorMessage(string.Format(StringTable.GetString(-47418092),
                            FilePath(),
                            ex.Message));
                    return bRet;
                }
                break;
        }

        // Test count.
        int iX1 = 1;
        int iX2 = xls.RowCount;
        int iY2 = xls.ColCount;
        // Columns are capped at 255, so a sheet 300 columns wide shows only the first 255.
        if (iY2 > 255)
        {
            iY2 = 255;
        }
        // A source with no columns is rejected, with a clipboard-specific message when the data
        // came from pasting.
        if (iY2 < 1)
        {
            if (Format() == FileFormat.ClipaboardLineSeparatedWithTabs)
            {
                ErrorMessage(StringTable.GetString(-47418179));
            }
            else
            {
                ErrorMessage(string.Format(StringTable.GetString(-47418272), FilePath()));
            }
            xls = null;
            return bRet;
        }

        // Init data table.
        InitTable(iY2);

        // Write data.
        string sVal = string.Empty;
        System.Data.DataRow oRow = null;
        // This is a do-while, so the first row is read even when RowCount is 0, giving one row of
        // empty strings.
        do
        {
            if (iX1 > GetMaxRowCount())
            {
                break; 
            }

            oRow = Table().NewRow();
            // Columns are named "1".."n" by InitTable, matching the 1-based FlexCel column index
            // used as the key here.
            for (int iY1 = 1; iY1 <= iY2; iY1++)
            {
                sVal = string.Empty;
                try
                {
                    // A cell that fails to read is left as an empty string so one bad cell does
                    // not stop the preview.
                    sVal = CellValueReader.ReadCellText(xls, iX1, iY1);
                }
                catch
                {
                    ;
                }
                oRow[iY1.ToString()] = sVal;
            }
            Table().Rows.Add(oRow);

            iX1++;
        }
        while (iX1 <= iX2);

        // Close.
        xls = null;

        // Success.
        bRet = true;
        return bRet;
    }

    /// <summary>
    /// Fill data table.
    /// </summary>
    /// <param name="iTableColCount">
    /// Pocet sloupců.
    /// </param>
    private void InitTable(int iTableColCount)
    {
        // Clear whole data table.
        Table(new System.Data.DataTable());

        // Create columns.
        for (int iY = 1; iY <= iTableColCount; iY++)
        {
            // Column names are the 1-based index as text, the same names FillPreview and the
            // dialog use as DataPropertyName.
            Table().Columns.Add(iY.ToString(), typeof(string));
        }
    }
}
