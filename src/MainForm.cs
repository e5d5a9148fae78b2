using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Hlavní okno: panel nástrojů s příkazy programu a hostitelský panel pro úvod a záznamy.
/// </summary>
internal sealed class MainForm : Form
{
    private readonly AppSession session;
    private readonly ToolStrip toolBar = new ToolStrip();
    private readonly Panel hostPanel = new Panel();
    private readonly ToolStripLabel statusLabel = new ToolStripLabel();
    private pcstitky.ReadmeHost readmeHost;
    private PrintCard.PrintCardReport printCard;
    private ChildFormHost records;

    public MainForm(AppSession session)
    {
        this.session = session;
        // The window is registered on the session before any command exists.
        session.MainWindow = this;
        Text = "PC štítky";
        ClientSize = new Size(900, 600);
        toolBar.BackColor = Color.SteelBlue;
        toolBar.GripStyle = ToolStripGripStyle.Hidden;
        hostPanel.Dock = DockStyle.Fill;
        // The fill panel is added before the tool bar, so the bar docks first and the panel gets
        // only the remaining space. Reversing the order would put the panel under the bar.
        Controls.Add(hostPanel);
        Controls.Add(toolBar);
        AddCommand("Stránky", delegate
        {
            PageBrowser browser = new PageBrowser();
            browser.SetSession(session);
            if (browser.ShowPicker())
                OpenRecords(browser.SelectedPageId());
        });
        AddCommand("Nastavení", delegate { session.GetSettings().EditSettings(); });
        AddCommand("Průvodce", delegate
        {
            WizardLauncher wizard = new WizardLauncher();
            wizard.SetSession(session);
            wizard.ShowWizard();
        });
        AddCommand("O programu", delegate
        {
            using (AboutForm about = new AboutForm())
            {
                about.SetModel(new ProductDetails());
                about.ShowDialog();
            }
        });
        // Right alignment keeps the label at the right end even though two commands are added
        // after it.
        statusLabel.Alignment = ToolStripItemAlignment.Right;
        statusLabel.ForeColor = Color.White;
        toolBar.Items.Add(statusLabel);
        AddCommand("Načtení štítků", delegate
        {
            // This does nothing until a page's records are open.
            if (records != null)
                new pcstitky.ProfileStore(session, records).ShowEditor();
        });
        AddCommand("Tisk štítků", delegate
        {
            // Printing happens only when a record view is hosted and BuildTable returns a table.
            ChildForm view = hostPanel.Controls.OfType<ChildForm>().FirstOrDefault();
            DataTable table = view == null ? null : records.BuildTable(view.ChosenRows());
            if (table != null)
                PrintLabels(table);
        });
        ShowIntro();
        FormClosed += delegate
        {
            // File.Delete ignores files that are already gone.
            foreach (string file in session.GetTempFiles())
                System.IO.File.Delete(file);
        };
    }

    /// <summary>
    /// Záznamy stránky v hostitelském panelu místo úvodu.
    /// </summary>
    public bool OpenRecords(Guid pageId)
    {
        // If the open child refuses to close, everything stays as it was and the method returns
        // false.
        if (records != null && !records.CloseChild())
            return false;
        if (readmeHost != null)
            readmeHost.CloseReadme();
        readmeHost = null;
        records = new ChildFormHost();
        records.MessageService(session);
        records.DataStore(new SettingsRepository(session));
        return records.OpenChild(hostPanel, pageId);
    }

    /// <summary>
    /// Zavře záznamy (když je lze zavřít) a vrátí úvod.
    /// </summary>
    public void CloseRecords()
    {
        // If the child refuses to close, the records stay shown and the intro is not restored.
        if (records == null || !records.CloseChild())
            return;
        records = null;
        ShowIntro();
    }

    public void ShowStatus(string text, bool wait)
    {
        statusLabel.Text = text;
        Cursor = wait ? Cursors.WaitCursor : Cursors.Default;
        // Refresh repaints at once, so the text shows before a long operation that follows on this
        // thread.
        toolBar.Refresh();
    }

    private void AddCommand(string text, EventHandler click)
    {
        ToolStripButton button = new ToolStripButton(text);
        button.ForeColor = Color.White;
        button.Font = new Font("Tahoma", 9F, FontStyle.Bold);
        button.Click += click;
        toolBar.Items.Add(button);
    }

    public void ShowIntro()
    {
        if (readmeHost != null)
            readmeHost.CloseReadme();
        readmeHost = new pcstitky.ReadmeHost();
        readmeHost.SetSession(session);
        readmeHost.ShowInControl(hostPanel);
    }

    /// <summary>
    /// Tisk štítků (PrintCard) nad tiskovou tabulkou FR_Query_1; výchozí štítek a tiskárna
    /// zůstávají po dobu běhu programu.
    /// </summary>
    public void PrintLabels(DataTable printTable)
    {
        DataSet data = new DataSet();
        // printTable must not already belong to a DataSet, because Tables.Add throws otherwise.
        data.Tables.Add(printTable);
        // The report is made once, so the chosen label and printer persist. Later calls only swap
        // its data.
        if (printCard == null)
        {
            printCard = new PrintCard.PrintCardReport(data, "FR_", session.GetDataDirectory(), 1, string.Empty,
                File.GetLastWriteTime(typeof(MainForm).Assembly.Location));
            printCard.ProgramName = Text;
            printCard.ProgramVersion = Application.ProductVersion;
        }
        printCard.ReportDataset = data;
        printCard.Show();
    }
}
