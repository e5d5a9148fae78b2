using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

public class ImportTests
{
    private static string DataFile(string name)
    {
        // Data files are read from a "data" folder next to the test assembly, so they must be
        // copied to the build output.
        return Path.Combine(Path.GetDirectoryName(typeof(ImportTests).Assembly.Location), "data", name);
    }

    [Fact]
    public void ColumnPickerPreviewsFiveRowsOfAnExcelFileAndGivesTheChosenHeader()
    {
        ImportJob job = new ImportJob(new AppSession(), FileFormat.Excel, DataFile("profil.xlsx"), "Jméno", ImportFlags.None);
        int rows = 0;
        Ui.OnDialog<ColumnPickerDialog>(d =>
        {
            DataGridView grid = Ui.Find<DataGridView>(d);
            rows = grid.Rows.Count;
            // Selecting column 1 must make its header the key column.
            grid.Columns[1].Selected = true;
            Ui.Click(d, "_okButton");
        });
        Assert.True(job.Import());
        // The preview must show exactly GetMaxRowCount rows.
        Assert.Equal(job.GetMaxRowCount(), rows);
        Assert.Equal("Jméno", job.KeyColumn());
    }

    [Fact]
    public void ColumnPickerOverCsvRefusesNoColumnAndCancelGivesNothing()
    {
        string csv = Path.GetTempFileName();
        // The file is written in the system default encoding, so the Czech header must be read
        // back in that encoding.
        File.WriteAllText(csv, "Kód;Jméno\nK1;Prvni\nK2;Druhy\n", Encoding.Default);
        ImportJob job = new ImportJob(new AppSession(), FileFormat.Csv, csv, "Kód", ImportFlags.None);
        bool stayedOpen = false;
        Ui.OnDialog<ColumnPickerDialog>(d =>
        {
            DataGridView grid = Ui.Find<DataGridView>(d);
            // With no column selected, OK shows a message box, which is answered with OK. DoEvents
            // lets the dialog settle before Visible is read.
            grid.ClearSelection();
            Ui.OnMessage(DialogResult.OK);
            Ui.Click(d, "_okButton");
            Application.DoEvents();
            stayedOpen = d.Visible;
            // The file has three lines, and the grid must show three rows.
            Assert.Equal(3, grid.Rows.Count);
            Ui.Click(d, "_tsbtnHeadCancel");
        });
        Assert.False(job.Import());
        Assert.True(stayedOpen);
        // After Cancel the key column is null, even though "Kód" was passed to the job.
        Assert.Null(job.KeyColumn());
    }

    [Fact]
    public void ProfileListShowsTheSavedProfilesAndDeletesOneAfterYes()
    {
        AppSession session = new AppSession();
        SettingsRepository setup = new SettingsRepository(session);
        Assert.True(setup.PopulateDefaults("Import", PageKind.Production));
        DataManager context = new DataManager();
        context.MessageService(session);
        context.DataStore(setup);

        pcstitky.ProfileStore saved = new pcstitky.ProfileStore(session, context);
        DataTable profiles = saved.GetDataSet().Tables["LButiketky"];
        // Two profiles are saved, so deleting one must leave exactly one.
        profiles.Rows.Add(Guid.NewGuid(), "1.1.2026", "zdroj.csv", "<root />");
        profiles.Rows.Add(Guid.NewGuid(), "2.1.2026", "zdroj.xlsx", "<root />");
        Assert.True(saved.SaveData());

        int listed = 0;
        string question = null;
        Ui.OnDialog<pcstitky.ProfileListDialog>(d =>
        {
            listed = Ui.Find<DataGridView>(d).Rows.Count;
            // Yes answers the delete question, and its text is captured so the wording can be
            // checked.
            Ui.OnMessage(DialogResult.Yes, text => question = text);
            Ui.Click(d, "Smaû soubor");
            Ui.Click(d, "Zruéit");
        });
        Assert.True(new pcstitky.ProfileStore(session, context).ShowEditor());
        Assert.Equal(2, listed);
        Assert.Equal("Smazat tento soubor t°tkæ s datovou strukturou", question);

        pcstitky.ProfileStore reloaded = new pcstitky.ProfileStore(session, context);
        // Loading twice must not add the rows again: the table still holds one row.
        Assert.True(reloaded.LoadData());
        Assert.True(reloaded.LoadData());
        Assert.Equal(1, reloaded.GetDataSet().Tables["LButiketky"].Rows.Count);
    }
}
