using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Data relace programu: adresáře, hlášení a příkazy hlavního okna.
/// </summary>
internal sealed class AppSession
{
    private string printDataName;
    private bool clearAfterLoad;
    private int lastLabelCount;
    private ApplicationSettings settings;
    private readonly List<string> tempFiles = new List<string>();

    /// <summary>Hlavní okno, jehož příkazy spouští tlačítka úvodního panelu.</summary>
    public MainForm MainWindow;

    public void InitDataForPrint(string dataName, bool clearRecords)
    {
        printDataName = dataName;
        clearAfterLoad = clearRecords;
        lastLabelCount = 0;
    }

    /// <summary>Kód dat pro tisk, předaný při startu.</summary>
    public string GetPrintDataName()
    {
        return printDataName;
    }

    public ApplicationSettings GetSettings()
    {
        if (settings == null)
            settings = new ApplicationSettings(this);
        return settings;
    }

    public void ShowError(string text)
    {
        MessageBox.Show(text, "PC štítky", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    public void ShowInfo(string text)
    {
        MessageBox.Show(text, "PC štítky", MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    /// <summary>Zobrazí průběžný stav v hlavním okně; wait nastaví čekací kurzor.</summary>
    public void ShowStatus(string text, bool wait)
    {
        MainWindow.ShowStatus(text, wait);
    }

    public DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
        return MessageBox.Show(text, caption, buttons, icon);
    }

    /// <summary>
    /// Vlastní datový adresář uživatele, vytvoří se když chybí; končí oddělovačem.
    /// </summary>
    public string GetDataDirectory()
    {
        string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "pcstitky");
        Directory.CreateDirectory(dir);
        return dir + Path.DirectorySeparatorChar;
    }

    /// <summary>
    /// Pracovní adresář pro dočasné soubory, vytvoří se když chybí; končí oddělovačem.
    /// </summary>
    public string GetTempDirectory()
    {
        string dir = Path.Combine(Path.GetTempPath(), "pcstitky");
        Directory.CreateDirectory(dir);
        return dir + Path.DirectorySeparatorChar;
    }

    /// <summary>Dočasné soubory, které se smažou při zavření hlavního okna.</summary>
    public ICollection<string> GetTempFiles()
    {
        return tempFiles;
    }

    /// <summary>True: po načtení stránky se vyprázdní tabulka záznamů (viz InitDataForPrint).</summary>
    public bool GetClearAfterLoad()
    {
        return clearAfterLoad;
    }

    /// <summary>Vytvoří adresář, když chybí; false a text chyby, když to nejde.</summary>
    public bool TryCreateDirectory(string directory, out string error)
    {
        error = string.Empty;
        try
        {
            Directory.CreateDirectory(directory);
            return true;
        }
        catch (Exception ex)
        {
            error = ex.Message;
            return false;
        }
    }

    /// <summary>Adresář programu (s Prvni.rtf), bez koncového oddělovače.</summary>
    public string GetProgramDirectory()
    {
        return Path.GetDirectoryName(typeof(AppSession).Assembly.Location);
    }

    /// <summary>Počet štítků naposledy vybraných pro tisk.</summary>
    public int GetLastLabelCount()
    {
        return lastLabelCount;
    }

    public MethodInvoker ShowIntroAction()
    {
        return delegate { MainWindow.ShowIntro(); };
    }
}
