using System;

/// <summary>
/// Model okna exportu dat skupiny (ExportDialog).
/// </summary>
internal interface IEntryService
{
    AppSession GetSession();
    string GetLastError();
    /// <summary>
    /// The file is passed in rather than taken from GetTargetPath and GetTargetFileName; the result
    /// is a success flag.
    /// </summary>
    bool ExportTo(string file);
    string GetTargetFileName();
    string GetTargetPath();
    void SetTargetPath(string value);
    bool GetUseCopyPreferred();
    void SetUseCopyPreferred(bool value);
    bool GetOnlyGenerate();
    void SetOnlyGenerate(bool value);
    int GetStickerCount();
    void SetStickerCount(int value);
    DateTime GetLastExport();
    void SetLastExport(DateTime value);
}
