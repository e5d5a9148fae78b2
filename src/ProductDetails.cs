using System.IO;

/// <summary>
/// Údaje o programu pro okno "O programu".
/// </summary>
internal sealed class ProductDetails
{
    /// <summary>
    /// Returns this same instance; no per-language copy is made.
    /// </summary>
    public ProductDetails GetLocalized()
    {
        return this;
    }

    public string GetProductName()
    {
        return "PC štítky";
    }

    public string GetVersion()
    {
        return typeof(ProductDetails).Assembly.GetName().Version.ToString();
    }

    public string GetEMail()
    {
        return "info@example.com";
    }

    public string GetHelpFile()
    {
        // The help file is looked for next to this assembly, not in the working directory.
        return Path.Combine(Path.GetDirectoryName(typeof(ProductDetails).Assembly.Location), "PrintCard.chm");
    }

    public string GetOnlineAddress()
    {
        return "https://www.example.com";
    }
}
