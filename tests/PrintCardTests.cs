using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using FastReport.Design;
using FastReport.Preview;
using Xunit;

/// <summary>
/// Label printing from PrintCardReport.Show with the starter label as the default label (the label
/// list dialog cannot load, see the README), answered through the dialogs it opens.
/// </summary>
public class PrintCardTests
{
    private static PrintCard.PrintCardReport NewReport()
    {
        // The table name carries the same "FR_" prefix that is passed to the report.
        DataTable rows = new DataTable("FR_Query_1");
        rows.Columns.Add("MODULE_IDENTIFIER", typeof(Guid));
        rows.Columns.Add("Jmeno", typeof(string));
        foreach (string name in new[] { "Novák", "Svoboda", "Dvořák" })
            rows.Rows.Add(Guid.NewGuid(), name);
        DataSet data = new DataSet();
        data.Tables.Add(rows);
        // Each report gets a fresh label folder, so tests never share stored labels.
        string labels = Path.Combine(Path.GetTempPath(), "pcstitky-tests", Guid.NewGuid().ToString());
        return new PrintCard.PrintCardReport(data, "FR_", labels, 1, string.Empty, DateTime.Today)
        {
            DefaultLabelID = 1,
            ProgramName = "PC štítky",
            ProgramVersion = "1.0"
        };
    }

    /// <summary>Shows the label dialog, runs the job in it, closes it; rethrows what the job threw, else gives Show's result.</summary>
    private static int Run(PrintCard.PrintCardReport report, Action<LabelPrintForm> job)
    {
        Exception failure = null;
        // A message box the job does not answer within 3 s fails the test instead of hanging it.
        Timer watchdog = new Timer { Interval = 3000 };
        // This is a WinForms timer, so Tick runs on the UI thread while the modal dialog pumps
        // messages. The private msgbox_text field holds the box's text.
        watchdog.Tick += delegate
        {
            foreach (Form box in Application.OpenForms)
                if (box.GetType().Name == "MessageBoxForm" && box.Visible)
                {
                    // Only the first unexpected message is recorded; any later box is still
                    // closed.
                    failure = failure ?? new Exception("unexpected message: " + box.GetType().GetField("msgbox_text",
                        System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box));
                    // Setting DialogResult closes the modal box, so Show can go on.
                    box.DialogResult = DialogResult.Cancel;
                    break;
                }
        };
        watchdog.Start();
        Ui.OnDialog<LabelPrintForm>(form =>
        {
            // An exception thrown inside the dialog handler would not reach the test, so it is
            // stored and rethrown after Show returns.
            try { job(form); }
            catch (Exception ex) { failure = ex; }
            // The form is always closed, even after a failure, so Show returns.
            form.Close();
        });
        int result = report.Show();
        // The timer is disposed so it cannot close boxes belonging to later tests.
        watchdog.Dispose();
        if (failure != null)
            throw new Exception("job failed", failure);
        return result;
    }

    private static void Click(Control form, string name)
    {
        Ui.Find<Button>(form, b => b.Name == name).PerformClick();
    }

    private static ToolStripMenuItem MenuItem(LabelPrintForm form, string name)
    {
        // The context menu is a private field of the form, reached by reflection.
        ContextMenuStrip menu = (ContextMenuStrip)typeof(LabelPrintForm).GetField("LabelContextMenuStrip",
            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
        return (ToolStripMenuItem)menu.Items[name];
    }

    [Fact]
    public void PrintSendsThePreparedLabelsOfTheRowsWithPageRangeAndCopies()
    {
        string printer = Path.Combine(Path.GetTempPath(), "pcstitky-tests", "printer-" + Guid.NewGuid());
        // Printing goes to files in this folder; the first file holds the printed text.
        FastReport.PrintSettings.OutputFolder = printer;
        PrintCard.PrintCardReport report = NewReport();
        Run(report, form =>
        {
            // One page and 2 copies print as "pages '1-1', copies 2". Start position 2 leaves slot
            // 1 empty, so the three rows fill slots 2 to 4.
            Ui.Find<NumericUpDown>(form, n => n.Name == "PageColNUD").Value = 1;
            Ui.Find<NumericUpDown>(form, n => n.Name == "PageCountNUD").Value = 2;
            Ui.Find<LabelPreview>(form).StartPosition = 2;
            Click(form, "PrintBtn");
        });
        string printed = File.ReadAllText(Directory.GetFiles(printer)[0]);
        Assert.Contains("pages '1-1', copies 2", printed);
        Assert.Contains("Copy 2", printed);
        Assert.Contains("  1: " + Environment.NewLine, printed);
        Assert.Contains("  2: ", printed);
        Assert.Matches("2: [^\\n]*Novák", printed);
        Assert.Matches("4: [^\\n]*Dvořák", printed);
    }

    [Fact]
    public void PreviewShowsThePreparedLabels()
    {
        string shown = null;
        PrintCard.PrintCardReport report = NewReport();
        // Show returns 0 after the preview closes.
        Assert.Equal(0, Run(report, form =>
        {
            Ui.OnDialog<PreviewForm>(preview => { shown = preview.PagesText.Text; preview.Close(); });
            Click(form, "TestBtn");
        }));
        Assert.Contains("Svoboda", shown);
        Assert.Contains("Page 1", shown);

        // The main window keeps one report: a second Show releases the connection of the first.
        System.Data.SQLite.SQLiteConnection first = report.LabelConnection;
        Run(report, form => { });
        // The first connection is disposed, so reading State throws, while the new one is open.
        Assert.Throws<ObjectDisposedException>(() => first.State);
        Assert.Equal(ConnectionState.Open, report.LabelConnection.State);
    }

    [Fact]
    public void EditCopyImportsAnUnprotectedCopyAndOpensIt()
    {
        PrintCard.PrintCardReport report = NewReport();
        Run(report, form =>
        {
            // Yes answers the first question. Its handler registers No for the next message box,
            // so the answers go in order.
            Ui.OnMessage(DialogResult.Yes, question => Ui.OnMessage(DialogResult.No));
            MenuItem(form, "EditLabelToolStripMenuItem").PerformClick();
        });
        // Editing a copy leaves the default at 1. The copy is stored as label 2 without a lock
        // reason, while the original keeps its lock reason.
        Assert.Equal(1, report.DefaultLabelID);
        ConnectionLookup original = new ConnectionLookup(report.LabelConnection, "FR_");
        original.Open(1);
        ConnectionLookup copy = new ConnectionLookup(report.LabelConnection, "FR_");
        copy.Open(2);
        Assert.True(copy.CheckID());
        Assert.Equal(original.LabelName, copy.LabelName);
        Assert.Equal(original.ReportSc, copy.ReportSc);
        Assert.NotEmpty(original.LockReason);
        Assert.Empty(copy.LockReason);
    }

    [Fact]
    public void StoreLabelAndPrinterAsDefaultSetThemOnTheReport()
    {
        PrintCard.PrintCardReport report = NewReport();
        string printerMessage = null;
        Run(report, form =>
        {
            Ui.OnMessage(DialogResult.Yes, question => Ui.OnMessage(DialogResult.No));
            MenuItem(form, "EditLabelToolStripMenuItem").PerformClick();
            Ui.OnMessage(DialogResult.OK);
            MenuItem(form, "StoreLabelToolStripMenuItem").PerformClick();
            ContextMenuStrip printerMenu = (ContextMenuStrip)typeof(LabelPrintForm).GetField("StrokePrinterNameMenuStrip",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
            Ui.OnMessage(DialogResult.OK, text => printerMessage = text);
            printerMenu.Items[0].PerformClick();
        });
        // Storing the label makes copy 2 the default.
        Assert.Equal(2, report.DefaultLabelID);
        Assert.NotNull(report.DefaultLabelPrinterName);
        Assert.Equal(string.Format(Language.StrPrinterNameWasStored, report.DefaultLabelPrinterName), printerMessage);
    }

    [Fact]
    public void DesignerSaveWritesTheTemplateAndGridBackToTheLabel()
    {
        PrintCard.PrintCardReport report = NewReport();
        // The notice shown before designing is answered with OK. That answer registers the
        // designer handler, so the handler exists only after the notice has appeared.
        report.ServiceMode = true;
        string description = null;
        Run(report, form =>
        {
            Ui.OnMessage(DialogResult.OK, protectedNotice => Ui.OnDialog<DesignerForm>(designer =>
            {
                designer.TemplateText.Text = designer.TemplateText.Text
                    .Replace("Jeden štítek na řádek", "Tři štítky na řádek")
                    .Replace("Height=\"113.4\"", "Height=\"113.4\" Columns.Count=\"3\"");
                designer.SaveButton.PerformClick();
                designer.Close();
            }));
            MenuItem(form, "DesignLabelToolStripMenuItem").PerformClick();
            description = Ui.Find<Label>(form, l => l.Name == "LabelDescriptionLbl").Text;
        });
        ConnectionLookup label = new ConnectionLookup(report.LabelConnection, "FR_");
        label.Open(1);
        Assert.Equal(3, label.PageCols);
        Assert.Equal(9, label.PageRows);
        Assert.Contains("Columns.Count=\"3\"", label.ReportSc);
        Assert.StartsWith("Tři štítky na řádek", label.LabelDescription);
        // The form's description label must show the saved description.
        Assert.Equal(label.LabelDescription, description);
    }

    [Fact]
    public void ActivationRefusesTheKeyAndTheDialogStaysInTrial()
    {
        string refusal = null, shown = null;
        bool stillOpen = false;
        Run(NewReport(), form =>
        {
            Ui.OnDialog<LicenseManager.ActivationForm>(activation =>
            {
                shown = Ui.Find<Label>(activation).Text;
                // The key is refused with a message, and the print form stays open.
                activation.KeyTextBox.Text = "1234-5678-9012";
                Ui.OnMessage(DialogResult.OK, text => refusal = text);
                activation.ActivateButton.PerformClick();
                activation.Close();
            });
            Click(form, "RegisterBtn");
            stillOpen = form.Visible;
        });
        Assert.Equal("Aktivační klíč nelze přijmout.", refusal);
        Assert.True(stillOpen);
        string registration = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            Language.StrRegistrationFileName + "1");
        // The shown text must contain the date read from the registration file in parentheses.
        Assert.Contains("(" + DateTime.Parse(File.ReadAllText(registration).Trim()).ToShortDateString() + ")", shown);
    }

    [Fact]
    public void AnExpiredTrialRefusesAndLeavesTheProgramUnregistered()
    {
        string file = Path.Combine(Path.GetTempPath(), "pcstitky-tests", "registration-" + Guid.NewGuid());
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        // Installation is 31 days back, one day past the 30 passed to LicenseManager, so the trial
        // has expired.
        File.WriteAllText(file, DateTime.Today.AddDays(-31).ToString("yyyy-MM-dd"));
        LicenseManager licence = new LicenseManager(1, 30, "PC štítky", "1.0", "", "", file);
        // This answers the refusal message shown by the check.
        Ui.OnMessage(DialogResult.OK);
        Assert.False(licence.CheckOrWriteDateOfEstimatedInstallation(false));
        Assert.Equal(1, licence.RegisterMode);
    }
}
