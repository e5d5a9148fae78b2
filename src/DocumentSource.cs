/// <summary>
/// Zdroj dokumentu zobrazovaného v hostitelském ovládacím prvku hlavního okna (ReadmeHost, ChildFormHost).
/// </summary>
internal interface DocumentSource
{
}

/// <summary>
/// Způsob umístění zobrazovaného formuláře; ukládá se jako celé číslo.
/// </summary>
internal enum ControlHost
{
    Embedded,
    Window
}
