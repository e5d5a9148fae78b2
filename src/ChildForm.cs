using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Záznamy načtené stránky v hlavním okně: mřížka nad tabulkou HeaderColumns se sloupci podle
/// definic polí (PrintTableaddColumns) a příkazy, které působí na aktuální nebo vybrané řádky.
/// </summary>
internal sealed class ChildForm : HostedForm
{
    private readonly ToolStrip toolBar = new ToolStrip();
    private readonly Label headerLabel = new Label();
    private readonly ToolStripTextBox searchBox = new ToolStripTextBox();
    private readonly ToolStripButton wholeTextButton = new ToolStripButton("Celý text");
    private readonly BindingSource records = new BindingSource();
    private readonly ChoiceOption scope = new ChoiceOption();
    private readonly FileLibrary templates = new FileLibrary();
    private EntryExport export;

    public ChildForm()
    {
        Text = "Záznamy";
        toolBar.BackColor = Color.SteelBlue;
        toolBar.GripStyle = ToolStripGripStyle.Hidden;
        AddCommand("Upravit řádek", EditRow);
        AddCommand("Rozsah", delegate { scope.EditChoice(); });
        AddCommand("Kopírovat hodnotu", CopyValue);
        searchBox.ToolTipText = "Hledaný text";
        // Keeps the search box at least 150 px wide however the tool bar lays out.
        searchBox.TextBox.MinimumSize = new Size(150, 0);
        toolBar.Items.Add(searchBox);
        wholeTextButton.CheckOnClick = true;
        wholeTextButton.ForeColor = Color.White;
        wholeTextButton.Font = new Font("Tahoma", 9F, FontStyle.Bold);
        toolBar.Items.Add(wholeTextButton);
        AddCommand("Seřadit", Sort);
        AddCommand("Export", Export);
        AddCommand("Šablona", delegate { templates.EditPath(); });
        AddCommand("Pole = hodnota", delegate
        {
            EditorModel condition = new EditorModel();
            condition.Source(this);
            condition.Table(FieldList());
            condition.EditSettings();
        });
        AddCommand("Zobrazit podle polí", delegate
        {
            SourceParameter condition = new SourceParameter();
            condition.SetQuery(this);
            condition.SetItems(FieldList());
            condition.ShowSelectionDialog();
        });
        AddCommand("Zadat text", delegate
        {
            TextSetting setting = new TextSetting();
            setting.SetSession(GetManager().MessageService());
            setting.Edit();
        });
        AddCommand("Uložit dotaz", delegate
        {
            NoteModel note = new NoteModel();
            note.SetSession(GetManager().MessageService());
            note.Note(GetManager().DataStore().GetDataFilePath());
            note.EditNote();
        });
        AddCommand("Zavřít", delegate { GetManager().MessageService().MainWindow.CloseRecords(); });
        headerLabel.Dock = DockStyle.Top;
        headerLabel.Height = 24;
        headerLabel.ForeColor = Color.SteelBlue;
        headerLabel.Font = new Font("Tahoma", 9F, FontStyle.Bold);
        GetGrid().Dock = DockStyle.Fill;
        GetGrid().AllowSelectRows = true;
        // Added before the label and the tool bar: docking lays out the last added control first,
        // so the tool bar sits on top, the label below it and the grid fills what is left.
        Controls.Add(GetGrid());
        Controls.Add(headerLabel);
        Controls.Add(toolBar);
    }

    private void AddCommand(string text, EventHandler click)
    {
        ToolStripButton button = new ToolStripButton(text);
        button.ForeColor = Color.White;
        button.Font = new Font("Tahoma", 9F, FontStyle.Bold);
        // A command that fails shows its error and leaves the view open.
        button.Click += delegate (object sender, EventArgs e)
        {
            try
            {
                click(sender, e);
            }
            catch (Exception ex)
            {
                GetManager().MessageService().ShowError(ex.Message);
            }
        };
        toolBar.Items.Add(button);
    }

    /// <summary>
    /// Naváže mřížku na záznamy stránky; po nepovedeném načtení zůstane prázdná.
    /// </summary>
    public override void PrepareView()
    {
        WindowState = FormWindowState.Normal;
        Dock = DockStyle.Fill;
        // Session, scope, templates and export are set before the table check, so the commands
        // still work on an empty view after a failed load.
        AppSession session = GetManager().MessageService();
        scope.SetSession(session);
        templates.SetSession(session);
        export = new EntryExport(GetManager());
        DataSet data = GetManager().DataStore().GetDataSet();
        // Without HeaderColumns the grid gets no columns and no data source, and the caption is
        // left unset.
        if (!data.Tables.Contains("HeaderColumns"))
            return;
        scope.SetCaption(GetManager().DataStore().GetName());
        headerLabel.Text = string.Format("{0} ({1})", GetManager().DataStore().GetName(), GetManager().GetModeName());
        // Denotation is unboxed with a cast, so it must hold Int32 values; a DBNull or other type
        // throws here.
        foreach (DataRow definition in data.Tables["PrintTableaddColumns"].Rows)
            GetGrid().AddColumn(definition["ColumnName"].ToString(), definition["Value"].ToString(), true, (int)definition["Denotation"]);
        records.DataSource = data.Tables["HeaderColumns"];
        GetGrid().dgwMain.DataSource = records;
    }

    /// <summary>Záznamy se drží jen v paměti stránky, zavřít lze vždy.</summary>
    public bool CanClose()
    {
        return true;
    }

    private DataRow CurrentRow()
    {
        // Current is null when the bound table has no rows.
        return records.Current == null ? null : ((DataRowView)records.Current).Row;
    }

    /// <summary>
    /// Řádky, na které působí další příkaz, podle rozsahu zvoleného v ChoiceDialog.
    /// </summary>
    public DataRow[] ChosenRows()
    {
        List<DataRow> rows = new List<DataRow>();
        foreach (DataGridViewRow row in GetGrid().dgwMain.Rows)
        {
            // CurrentRow matches the grid index against the binding position. An empty grid gives
            // an empty array.
            if (scope.GetChoice() == ChoiceKind.AllRows
                || (scope.GetChoice() == ChoiceKind.CurrentRow && row.Index == records.Position)
                || (scope.GetChoice() == ChoiceKind.SelectedRows && row.Selected))
                rows.Add(((DataRowView)row.DataBoundItem).Row);
        }
        return rows.ToArray();
    }

    private void EditRow(object sender, EventArgs e)
    {
        // Does nothing when there is no current row.
        if (CurrentRow() == null)
            return;
        RecordEditor editor = new RecordEditor();
        editor.SetSession(GetManager().MessageService());
        editor.SetOwner(this);
        editor.SetCurrentRow(CurrentRow());
        editor.SetTable(GetManager().DataStore().GetDataSet().Tables["PrintTableaddColumns"]);
        // The grid is redrawn only when the dialog is confirmed.
        if (editor.ShowEditDialog())
            GetGrid().dgwMain.Refresh();
    }

    /// <summary>
    /// Hodnotu aktuální buňky zapíše do téhož sloupce ve všech řádcích zvoleného rozsahu.
    /// </summary>
    private void CopyValue(object sender, EventArgs e)
    {
        DataGridViewCell cell = GetGrid().dgwMain.CurrentCell;
        if (cell == null)
            return;
        // The value is read from the data row under the column's DataPropertyName, not from the
        // cell's formatted text; the current row itself is also written if it lies in the scope.
        string columnName = GetGrid().dgwMain.Columns[cell.ColumnIndex].DataPropertyName;
        GetManager().SetColumnValue(ChosenRows(), columnName, CurrentRow()[columnName]);
        GetGrid().dgwMain.Refresh();
    }

    private void Sort(object sender, EventArgs e)
    {
        // The header shows the search text before the reload, so it stays visible even if the
        // reload fails.
        headerLabel.Text = string.Format("{0} ({1}) {2}", GetManager().DataStore().GetName(), GetManager().GetModeName(),
            GetManager().FormatDisplayValue(searchBox.Text));
        GetManager().ReloadSorted(searchBox.Text, wholeTextButton.Checked);
    }

    /// <summary>
    /// Definice polí stránky ve tvaru, který čtou ValueEditorForm a SourceSelectorForm.
    /// </summary>
    private DataTable FieldList()
    {
        // Works on a copy, so the added columns never appear in the page's own table.
        DataTable fields = GetManager().DataStore().GetDataSet().Tables["PrintTableaddColumns"].Copy();
        // Expression columns repeat ColumnName, Value and OperativeDataType under the names Name,
        // Display and FieldType; FieldType is converted to int.
        fields.Columns.Add("Name", typeof(string), "ColumnName");
        fields.Columns.Add("Display", typeof(string), "Value");
        fields.Columns.Add("FieldType", typeof(int), "OperativeDataType");
        return fields;
    }

    private void Export(object sender, EventArgs e)
    {
        // Rows are taken at each export, so the scope chosen just before applies.
        export.SetRows(ChosenRows());
        using (ExportDialog dialog = new ExportDialog())
        {
            dialog.SetModel(export);
            dialog.ShowDialog();
        }
    }
}
