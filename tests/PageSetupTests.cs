using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class PageSetupTests
{
    private static string[] DataFiles(AppSession session)
    {
        // Setup files match doc*.<data extension>, so counting them shows whether a setup was
        // created.
        return Directory.GetFiles(session.GetDataDirectory(), "doc*." + SettingsRepository.GetDataExtension());
    }

    [Fact]
    public void ListingCreatesTheThreeDefaultSetupsEachUnderItsOwnKind()
    {
        AppSession session = new AppSession();
        PageBrowser browser = new PageBrowser();
        browser.SetSession(session);
        // Building the page table must create the three default setups.
        browser.BuildPageTable();
        foreach (PageKind kind in new[] { PageKind.Production, PageKind.Components, PageKind.Specification })
        {
            SettingsRepository repository = new SettingsRepository(session);
            // GetLastError is shown as the failure message when loading fails.
            Assert.True(repository.TryLoad(SettingsRepository.GetGuidForMode(kind)), repository.GetLastError());
            Assert.Equal(kind, repository.GetMode());
            Assert.True(repository.GetDataSet().Tables["PrintTableaddColumns"].Rows.Count > 0);
        }
        // No setup may be written under Guid.Empty.
        Assert.False(File.Exists(string.Format("{0}doc{1}.{2}", session.GetDataDirectory(), Guid.Empty, SettingsRepository.GetDataExtension())));
    }

    [Fact]
    public void NewSetupRefusesAnEmptyUserAndThenCreatesTheSetupFile()
    {
        AppSession session = new AppSession();
        int before = DataFiles(session).Length;
        string error = null, info = null;
        Ui.OnDialog<SettingsDialog>(d =>
        {
            // A user name of only spaces counts as empty. It is refused with a message, and the
            // dialog stays open.
            Ui.Find<TextBox>(d, t => t.Name == "txtUzivatel").Text = "  ";
            Ui.OnMessage(DialogResult.OK, text => error = text);
            Ui.Click(d, StringTable.GetString(-47420564));
            Application.DoEvents();
            Assert.True(d.Visible);
            Ui.Find<TextBox>(d, t => t.Name == "txtUzivatel").Text = "Novák";
            // The index comes from the PageKind value, so the combo items must be in PageKind
            // order.
            Ui.Find<ComboBox>(d, c => c.Name == "cboObsazeni").SelectedIndex = (int)PageKind.Components;
            Ui.OnMessage(DialogResult.OK, text => info = text);
            Ui.Click(d, StringTable.GetString(-47420564));
        });
        Assert.True(new Preferences(session).TryEdit());
        Assert.Equal(StringTable.GetString(-47420945), error);
        Assert.Equal("dokument byl vytvořen :Novák", info);
        // Exactly one new setup file must appear.
        Assert.Equal(before + 1, DataFiles(session).Length);
    }

    private static SettingsRepository CreateSetup(AppSession session)
    {
        SettingsRepository repository = new SettingsRepository(session);
        // The setup is saved, so its data file exists before the caller uses it.
        Assert.True(repository.PopulateDefaults("Zkouška", PageKind.Specification));
        Assert.True(repository.TrySave());
        return repository;
    }

    [Fact]
    public void FieldEntryChecksTheNameAndDuplicatesAndReadsItsDefinitionRow()
    {
        AppSession session = new AppSession();
        SettingsRepository repository = CreateSetup(session);
        DataTable fields = repository.GetDataSet().Tables["PrintTableaddColumns"];
        // The caption of row 1 serves as a name that already exists.
        string existing = fields.Rows[1]["Value"].ToString();

        EntryRecord entry = new EntryRecord(session, fields, repository);
        Ui.OnDialog<EntryEditDialog>(d =>
        {
            TextBox name = Ui.Find<TextBox>(d, t => t.Name == "_groupNameTB");
            // A blank name and then a duplicate name are each refused. Each OnMessage answers one
            // message box, and the dialog stays open.
            name.Text = "   ";
            Ui.OnMessage(DialogResult.OK);
            Ui.Click(d, "OK");
            name.Text = existing;
            Ui.OnMessage(DialogResult.OK);
            Ui.Click(d, "OK");
            Application.DoEvents();
            Assert.True(d.Visible);
            name.Text = "Nové_pole";
            Ui.Click(d, "OK");
        });
        Assert.True(entry.CreateEntry());
        Assert.Equal("Nové_pole", entry.GetNote());
        // A new entry gets a title starting with "_padc".
        Assert.StartsWith("_padc", entry.GetTitle());

        EntryRecord loaded = new EntryRecord(session, fields, repository);
        string shown = null;
        Ui.OnDialog<EntryEditDialog>(d =>
        {
            shown = Ui.Find<TextBox>(d, t => t.Name == "_groupNameTB").Text;
            Ui.Click(d, "Zrušit");
        });
        // Cancel makes LoadFromRow return false. The row's name is still shown, and its Id is
        // still taken.
        Assert.False(loaded.LoadFromRow(fields.Rows[1]));
        Assert.Equal(existing, shown);
        Assert.Equal((Guid)fields.Rows[1]["Id"], loaded.GetId());
    }

    [Fact]
    public void DeleteRefusesTheDefaultsAndRemovesAnOwnSetup()
    {
        AppSession session = new AppSession();
        PageBrowser browser = new PageBrowser();
        browser.SetSession(session);
        browser.BuildPageTable();
        SettingsRepository repository = new SettingsRepository(session);
        // A default setup cannot be deleted, and its file stays.
        Assert.False(repository.TryDelete(SettingsRepository.GetGuidForMode(PageKind.Production)));
        Assert.True(File.Exists(repository.GetDataFilePath()));

        SettingsRepository own = CreateSetup(session);
        // Deleting an own setup removes both its data file and its backup file.
        Assert.True(new SettingsRepository(session).TryDelete(own.GetCurrentId()));
        Assert.False(File.Exists(own.GetDataFilePath()));
        Assert.False(File.Exists(own.GetBackupFilePath()));
    }
}
