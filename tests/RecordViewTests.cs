using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class RecordViewTests
{
    /// <summary>
    /// Every column of a field definition row is filled. places goes into PagesCountHeader; it is 2
    /// for the decimal field.
    /// </summary>
    private static void AddField(DataTable fields, string name, string caption, ColumnKind kind, int places)
    {
        DataRow row = fields.NewRow();
        row["Id"] = Guid.NewGuid();
        row["ColumnName"] = name;
        row["Value"] = caption;
        row["OperativeDataType"] = (int)kind;
        row["PagesCountHeader"] = places;
        row["Description"] = false;
        row["Denotation"] = 100;
        row["Hidden"] = false;
        fields.Rows.Add(row);
    }

    /// <summary>A saved setup with a text, number, decimal and date field and three records K1..K3.</summary>
    private static Guid CreateSetup(AppSession session)
    {
        SettingsRepository repository = new SettingsRepository(session);
        Assert.True(repository.PopulateDefaults("Zkouška", PageKind.Specification));
        DataTable fields = repository.GetDataSet().Tables["PrintTableaddColumns"];
        AddField(fields, "Pocet", "Počet", ColumnKind.Integer, 0);
        AddField(fields, "Cena", "Cena", ColumnKind.Decimal, 2);
        AddField(fields, "Datum", "Datum", ColumnKind.Date, 0);
        // The columns are synced after the fields are added, so the records get the new columns
        // before rows are added.
        Assert.True(repository.SyncColumns());
        for (int i = 1; i <= 3; i++)
            repository.AddNewRow()["CompCode"] = "K" + i;
        Assert.True(repository.TrySave());
        return repository.GetCurrentId();
    }

    private static ChildForm Open(MainForm main, AppSession session)
    {
        // The main form is shown first. DoEvents lets the child view appear before it is looked
        // up.
        main.Show();
        Assert.True(main.OpenRecords(CreateSetup(session)));
        Application.DoEvents();
        return Ui.Find<ChildForm>(main);
    }

    private static DataGridViewCell Cell(ChildForm view, int row, string column)
    {
        DataGridView grid = view.GetGrid().dgwMain;
        // Columns are found by their bound field name, not by position.
        return grid.Rows[row].Cells[grid.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == column).Index];
    }

    private static DataRow Row(ChildForm view, int row)
    {
        return ((DataRowView)view.GetGrid().dgwMain.Rows[row].DataBoundItem).Row;
    }

    private static void ChooseScope(ChildForm view, Func<RadioButton, bool> radio)
    {
        Ui.OnDialog<ChoiceDialog>(d =>
        {
            // The scope dialog must show the setup's name.
            Assert.NotNull(Ui.Find<Label>(d, l => l.Text == "Zkouška"));
            Ui.Find(d, radio).Checked = true;
            Ui.Click(d, "OK");
        });
        Ui.Click(view, "Rozsah");
    }

    [Fact]
    public void RecordViewShowsTheSetupsRecordsAndClosingBringsBackTheIntro()
    {
        AppSession session = new AppSession();
        using (MainForm main = new MainForm(session))
        {
            ChildForm view = Open(main, session);
            Assert.Equal(3, view.GetGrid().dgwMain.Rows.Count);
            Assert.Equal("K2", Cell(view, 1, "CompCode").Value);
            Assert.Equal("Počet", view.GetGrid().dgwMain.Columns["Pocet"].HeaderText);
            // The intro RichTextBox is absent while records are open and returns after closing.
            Assert.Null(Ui.Find<RichTextBox>(main));
            // The search box on the first tool strip must be at least 100 pixels wide.
            Assert.True(Ui.All<ToolStrip>(view).First().Items.OfType<ToolStripTextBox>().Single().Bounds.Width >= 100);

            Ui.Click(view, "Zavřít");
            Assert.Null(Ui.Find<ChildForm>(main));
            Assert.NotNull(Ui.Find<RichTextBox>(main));

            string error = null;
            Ui.OnMessage(DialogResult.OK, text => error = text);
            // An unknown setup id shows an error but still opens an empty view.
            main.OpenRecords(Guid.NewGuid());
            Assert.Equal(StringTable.GetString(-47426687), error);
            Assert.Equal(0, Ui.Find<ChildForm>(main).GetGrid().dgwMain.Rows.Count);
        }
    }

    [Fact]
    public void RowEditorWritesTextNumberAndDateIntoTheCurrentRow()
    {
        AppSession session = new AppSession();
        using (MainForm main = new MainForm(session))
        {
            ChildForm view = Open(main, session);
            // The current cell chooses which row the editor edits.
            view.GetGrid().dgwMain.CurrentCell = Cell(view, 1, "Cena");
            DateTime date = new DateTime(2024, 5, 6);
            Ui.OnDialog<RowEditDialog>(d =>
            {
                Assert.Equal("K2", Ui.Find<TextBox>(d, t => t.Name == "fld_CompCode").Text);
                Ui.Find<TextBox>(d, t => t.Name == "fld_CompCode").Text = "K2x";
                Ui.Find<DecimalTextBox>(d, t => t.Name == "fld_Pocet").SetValue(7);
                Ui.Find<DecimalTextBox>(d, t => t.Name == "fld_Cena").SetValue(12.5m);
                Ui.Find<ClearableDatePicker>(d, t => t.Name == "fld_Datum").SelectedDate = date;
                Ui.Click(d, "OK");
            });
            Ui.Click(view, "Upravit řádek");
            DataRow row = Row(view, 1);
            Assert.Equal("K2x", row["CompCode"]);
            // Boxed equality needs the columns to hold Int32, decimal and DateTime; any other
            // column type fails these asserts.
            Assert.Equal(7, row["Pocet"]);
            Assert.Equal(12.5m, row["Cena"]);
            Assert.Equal(date, row["Datum"]);
            // The next row must stay untouched.
            Assert.Equal("K3", Row(view, 2)["CompCode"]);
        }
    }

    [Fact]
    public void ScopeChoiceGivesTheCurrentRowOrTheSelectedRows()
    {
        AppSession session = new AppSession();
        using (MainForm main = new MainForm(session))
        {
            ChildForm view = Open(main, session);
            // Before any scope is chosen, all three rows are returned.
            Assert.Equal(3, view.ChosenRows().Length);

            ChooseScope(view, r => r.Name == StringTable.GetString(-47396435));
            view.GetGrid().dgwMain.CurrentCell = Cell(view, 2, "CompCode");
            // Current-row scope gives only the current row.
            Assert.Equal(new[] { Row(view, 2) }, view.ChosenRows());

            ChooseScope(view, r => r.Name == "RadioButton2");
            view.GetGrid().dgwMain.CurrentCell = Cell(view, 0, "CompCode");
            view.GetGrid().dgwMain.Rows[1].Selected = true;
            // Selected-rows scope: current row 0 plus selected row 1 give rows 0 and 1, in grid
            // order.
            Assert.Equal(new[] { Row(view, 0), Row(view, 1) }, view.ChosenRows());
        }
    }

    [Fact]
    public void CopyValueWritesTheCurrentCellIntoTheChosenRowsAndTheHeaderShowsTheMode()
    {
        AppSession session = new AppSession();
        using (MainForm main = new MainForm(session))
        {
            ChildForm view = Open(main, session);
            Assert.NotNull(Ui.Find<Label>(view, l => l.Text == "Zkouška (" + StringTable.GetString(-47426558) + ")"));
            ChooseScope(view, r => r.Name == "RadioButton2");
            view.GetGrid().dgwMain.CurrentCell = Cell(view, 0, "CompCode");
            view.GetGrid().dgwMain.Rows[2].Selected = true;
            Ui.Click(view, "Kopírovat hodnotu");
            // Row 0's "K1" is copied into chosen rows 0 and 2, giving K1, K2, K1.
            Assert.Equal(new object[] { "K1", "K2", "K1" }, Enumerable.Range(0, 3).Select(i => Row(view, i)["CompCode"]).ToArray());
            // Row 2 changed from K3 yet is Unchanged, so the copy is committed, not left pending.
            Assert.Equal(DataRowState.Unchanged, Row(view, 2).RowState);
        }
    }

    [Fact]
    public void PrintTableRowsAreExpandedByTheirCopyCountWithFreshIdsForTheCopies()
    {
        DataTable table = new DataTable();
        table.Columns.Add("Id", typeof(Guid));
        table.Columns.Add("PocetKopii", typeof(int));
        table.Columns.Add("CompCode", typeof(string));
        Guid first = Guid.NewGuid();
        // A copy count of 3 gives three rows, and 0 still gives one, so 4 rows in all.
        table.Rows.Add(first, 3, "K1");
        table.Rows.Add(Guid.NewGuid(), 0, "K2");
        DataTable result = new pcstitky.RowDuplicator(table).ExpandRows();
        Assert.Equal(new[] { "K1", "K1", "K1", "K2" }, result.Rows.Cast<DataRow>().Select(r => (string)r["CompCode"]).ToArray());
        // The first row keeps its original Id; each copy gets a new one, so all 4 Ids differ.
        Assert.Equal(first, result.Rows[0]["Id"]);
        Assert.Equal(4, result.Rows.Cast<DataRow>().Select(r => r["Id"]).Distinct().Count());
    }

    [Fact]
    public void ExportRefusesAnEmptyPathAndAsksBeforeOverwritingAnExistingFile()
    {
        AppSession session = new AppSession();
        string target = Path.Combine(session.GetTempDirectory(), "export.TPS5");
        // The existing content must survive because the overwrite question is answered No.
        File.WriteAllText(target, "staré");
        using (MainForm main = new MainForm(session))
        {
            ChildForm view = Open(main, session);
            string info = null, question = null;
            Ui.OnDialog<ExportDialog>(d =>
            {
                Ui.OnMessage(DialogResult.OK, text => info = text);
                // Exporting to the preset path is refused with a message, and the dialog stays
                // open.
                Ui.Click(d, "Export dat ze skupiny");
                Application.DoEvents();
                Assert.True(d.Visible);
                Ui.Find<SearchPanel>(d).SetText(target);
                Ui.OnMessage(DialogResult.No, text => question = text);
                Ui.Click(d, "Export dat ze skupiny");
                Application.DoEvents();
                Assert.True(d.Visible);
                Ui.Click(d, "Zrušit");
            });
            Ui.Click(view, "Export");
            Assert.Equal("Je nutné změnit cílovou cestu a název souboru, nebo se změny neprojeví.", info);
            Assert.Contains(target, question);
            Assert.Equal("staré", File.ReadAllText(target));
        }
        // The file is removed only after the main form is disposed.
        File.Delete(target);
    }

    [Fact]
    public void TemplatePathIsKeptOnlyForAnExistingFile()
    {
        AppSession session = new AppSession();
        string template = Path.Combine(session.GetTempDirectory(), "sablona.txt");
        // The template exists but is empty; a path is kept only when the file exists.
        File.WriteAllText(template, "");
        using (MainForm main = new MainForm(session))
        {
            ChildForm view = Open(main, session);
            string info = null, error = null;
            Ui.OnDialog<FilePathDialog>(d =>
            {
                Ui.OnMessage(DialogResult.OK, text => info = text);
                Ui.Click(d, StringTable.GetString(-47425145));
                // A path to a missing file gives an error and the dialog stays open.
                Ui.Find<SearchPanel>(d).SetText(template + ".chybi");
                Ui.OnMessage(DialogResult.OK, text => error = text);
                Ui.Click(d, StringTable.GetString(-47425145));
                Application.DoEvents();
                Assert.True(d.Visible);
                Ui.Find<SearchPanel>(d).SetText(template);
                Ui.Click(d, StringTable.GetString(-47425145));
            });
            Ui.Click(view, "Šablona");
            Assert.Equal(StringTable.GetString(-47394828), info);
            Assert.Equal(StringTable.GetString(-47395133), error);

            string shown = null;
            Ui.OnDialog<FilePathDialog>(d =>
            {
                shown = Ui.Find<SearchPanel>(d).GetText();
                Ui.Click(d, "Zrušit");
            });
            Ui.Click(view, "Šablona");
            // Reopening must show the stored template path.
            Assert.Equal(template, shown);
        }
        File.Delete(template);
    }

    [Fact]
    public void ConditionsStartOnTheSetupsFieldsAndProfilesOnTheOpenRecords()
    {
        AppSession session = new AppSession();
        using (MainForm main = new MainForm(session))
        {
            ChildForm view = Open(main, session);
            string[] fields = null;
            Ui.OnDialog<SourceSelectorForm>(d =>
            {
                // The condition list shows field captions such as "Počet", not column names.
                fields = Ui.Find<ComboBox>(d).Items.Cast<object>().Select(i => Ui.Find<ComboBox>(d).GetItemText(i)).ToArray();
                Ui.Click(d, "Zrušit");
            });
            Ui.Click(view, "Zobrazit podle polí");
            Assert.Contains("Počet", fields);
            Assert.Contains("Datum", fields);

            int profiles = -1;
            Ui.OnDialog<pcstitky.ProfileListDialog>(d =>
            {
                profiles = Ui.Find<DataGridView>(d).Rows.Count;
                Ui.Click(d, "Zruéit");
            });
            Ui.Click(main, "Načtení štítků");
            // The profile list for the open records must be empty.
            Assert.Equal(0, profiles);
        }
    }
}
