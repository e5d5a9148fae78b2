/// <summary>
/// Základ modelů dialogů: relace programu, poslední chyba a příznak jen pro čtení.
/// </summary>
internal class ModelBase
{
    private AppSession session;
    private string lastError = string.Empty;
    private bool readOnly;

    public AppSession GetSession()
    {
        return session;
    }

    public void SetSession(AppSession value)
    {
        session = value;
    }

    public void ReportError(string message)
    {
        lastError = message;
    }

    public string GetLastError()
    {
        return lastError;
    }

    public bool IsReadOnly()
    {
        return readOnly;
    }

    public void SetReadOnlyMode(bool value)
    {
        readOnly = value;
    }
}
