/// <summary>
/// Formát zdroje importu; pořadí určuje výběr v ImportDialog, jména z různých částí programu
/// jsou synonyma téže hodnoty.
/// </summary>
internal enum FileFormat
{
    Excel = 0,
    XlsFile = 0,
    Clipboard = 1,
    ClipaboardLineSeparatedWithTabs = 1,
    Csv = 2,
    CsvFile = 2,
    Xml = 3
}

/// <summary>
/// Vstupní typ příkladu pro výběr sloupce (ImportJob, ColumnPickerDialog).
/// </summary>
internal enum ImportFlags
{
    None,
    XlsFile,
    HeaderRow
}
