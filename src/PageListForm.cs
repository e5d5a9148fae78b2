/*
 * Shows the rows of the controller's table in a read-only grid; picking a row writes its id back
 * to the controller and closes the dialog with OK. On Load, a BindingSource is wrapped around the
 * controller's table. Several labels are bound to its columns, and each change of position
 * recomputes the remaining details. Delete, Save and Load act on the current row's id through a
 * ConnectionLookup, and Delete and Load then reload the list. The controller must be set before
 * Load, because binding starts by asking it for the selected index.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

sealed partial class PageListForm : Form {
    /// <summary>
    /// Holds the controller given to the constructor or to the setter. Every handler reaches it
    /// through Session(), so a null here makes those calls throw NullReferenceException.
    /// </summary>
    private PrintCardController session;
    /// <summary>
    /// Created in InitializeBinding during Load. Handlers that run before Load would find it null.
    /// </summary>
    private BindingSource bindingSource;

    public PageListForm(PrintCardController controller) {
        InitializeComponent();
        Session(controller);
    }

    public PrintCardController Session() {
        return session;
    }

    public void Session(PrintCardController controller) {
        session = controller;
    }

    private void OnOkClick(object sender, EventArgs e) {
        Accept(false);
    }

    private void OnShowClick(object sender, EventArgs e) {
        Accept(true);
    }

    /// <summary>
    /// OK passes false and Show passes true; the flag goes straight to SetHasChanges. The row id
    /// comes from the same column that Reload searches and that lbCardOk displays.
    /// </summary>
    private void Accept(bool show) {
        // An empty list has no current row: the dialog closes as cancelled.
        DataRowView dataRowView = (DataRowView)bindingSource.Current;
        if (dataRowView == null) {
            DialogResult = DialogResult.Cancel;
            return;
        }
        Session().SetSelectedIndex(Convert.ToInt32(dataRowView[StringTable.GetString(1223265142)]));
        Session().SetHasChanges(show);
        DialogResult = DialogResult.OK;
    }

    private void OnCancelClick(object sender, EventArgs e) {
        DialogResult = DialogResult.Cancel;
    }

    private void OnFormLoad(object sender, EventArgs e) {
        InitializeBinding();
    }

    private void InitializeBinding() {
        bindingSource = new BindingSource();
        dataGridView.AutoGenerateColumns = false;
        dataGridView.DataSource = bindingSource;
        // Runs before the label bindings are added and before PositionChanged is subscribed. That
        // is why the explicit UpdateDetails call below is needed to fill the details for the
        // starting row.
        Reload(Session().GetSelectedIndex());
        lbNote.DataBindings.Add(StringTable.GetString(1223273818), bindingSource, StringTable.GetString(1223265090));
        lbTrimmingV.DataBindings.Add(StringTable.GetString(1223273818), bindingSource, StringTable.GetString(1223264943));
        lbTrimmingH.DataBindings.Add(StringTable.GetString(1223273818), bindingSource, StringTable.GetString(1223264956));
        lbCardOk.DataBindings.Add(StringTable.GetString(1223273818), bindingSource, StringTable.GetString(1223265142));

        bindingSource.PositionChanged += new EventHandler(OnPositionChanged);
        UpdateDetails();
    }

    private void OnPositionChanged(object sender, EventArgs e) {
        UpdateDetails();
    }

    private void UpdateDetails() {
        // Total trimming is the vertical value times the horizontal one, e.g. 3 and 4 give 12.
        // Null or DBNull in either column reads as null and Convert.ToInt32 returns 0, so the total
        // shows 0. An empty list has no current row and leaves the details as they are.
        if (bindingSource.Current == null) {
            return;
        }
        int num = Convert.ToInt32(((DataRowView)bindingSource.Current)[StringTable.GetString(1223264943)] as int?) * Convert.ToInt32(((DataRowView)bindingSource.Current)[StringTable.GetString(1223264956)] as int?);
        lbTrimmingTotal.Text = num.ToString();
        string value = ((DataRowView)bindingSource.Current)[StringTable.GetString(1223264909)].ToString();
        // An empty value in this column shows one fixed string and a non-empty value shows the
        // other. The text is never copied from the row.
        lbCardError.Text = string.IsNullOrEmpty(value) ? StringTable.GetString(1223273654) : StringTable.GetString(1223273647);
        string msg = ((DataRowView)bindingSource.Current)[StringTable.GetString(1223264924)].ToString();
        logPreview.SetText(msg);
    }

    /// <summary>
    /// Refills the controller's table and rebinds to it. If Find returns -1 because no row has
    /// selectedId, the position stays where rebinding put it: the first row, or none when the table
    /// is empty. With -1, as after a delete, a row is selected only if one has that id.
    /// </summary>
    private void Reload(int selectedId) {
        Session().LoadTable();
        bindingSource.DataSource = Session().GetTable();
        int num = bindingSource.Find(StringTable.GetString(1223265142), selectedId);
        if (num > -1) {
            bindingSource.Position = num;
        }
    }

    private void OnDeleteClick(object sender, EventArgs e) {
        DeleteCurrent();
    }

    /// <summary>
    /// A row whose column 1223273656 is non-empty gets a notice and is kept, unless the report is
    /// in ServiceMode, in which case the flow goes on to the Yes/No prompt. Deletion happens only
    /// if CheckID succeeds after opening by the row id, and the list then reloads.
    /// </summary>
    private void DeleteCurrent() {
        DataRowView dataRowView = (DataRowView)bindingSource.Current;
        if (dataRowView == null) {
            return;
        }
        if (!string.IsNullOrEmpty(dataRowView[StringTable.GetString(1223273656)].ToString())) {
            MessageBox.Show(string.Format(StringTable.GetString(1223273611)), StringTable.GetString(1223262273), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            if (!Session().GetReport().ServiceMode) {
                return;
            }
        }
        if (MessageBox.Show(string.Format(StringTable.GetString(1223273582)), StringTable.GetString(1223274481), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes) {
            return;
        }
        ConnectionLookup fCGrouping = new ConnectionLookup(Session().GetReport().LabelConnection, Session().GetReport().ModulePrefix);
        fCGrouping.Open(Convert.ToInt32(dataRowView[StringTable.GetString(1223265142)]));
        if (fCGrouping.CheckID()) {
            fCGrouping.Delete();
            Reload(-1);
        }
    }

    private void OnLoadClick(object sender, EventArgs e) {
        LoadFromFile();
    }
    private void OnSaveClick(object sender, EventArgs e) {
        SaveToFile();
    }

    /// <summary>
    /// The file dialog comes first and the current row is read only after OK. With an empty list,
    /// the method returns after the dialog and nothing is written.
    /// </summary>
    private void SaveToFile() {
        using (SaveFileDialog saveFileDialog = new SaveFileDialog()) {
            saveFileDialog.Filter = StringTable.GetString(1223274437);
            saveFileDialog.Title = StringTable.GetString(1223274354);
            saveFileDialog.OverwritePrompt = true;
            if (saveFileDialog.ShowDialog() == DialogResult.OK) {
                ConnectionLookup fCGrouping = new ConnectionLookup(Session().GetReport().LabelConnection, Session().GetReport().ModulePrefix);
                DataRowView dataRowView = (DataRowView)bindingSource.Current;
                if (dataRowView == null) {
                    return;
                }
                fCGrouping.Open(Convert.ToInt32(dataRowView[StringTable.GetString(1223265142)]));
                if (fCGrouping.CheckID()) {
                    fCGrouping.Save(saveFileDialog.FileName, Session().GetReport().ProgramVersion, Session().GetReport().ProgramName);
                }
            }
        }
    }

    /// <summary>
    /// Only a return value of 0 from Open triggers the reload. The list then selects the id that
    /// Open wrote to num; any other result leaves the list as it was.
    /// </summary>
    private void LoadFromFile() {
        using (OpenFileDialog openFileDialog = new OpenFileDialog()) {
            openFileDialog.Filter = StringTable.GetString(1223274437);
            openFileDialog.Title = StringTable.GetString(1223274326);
            if (openFileDialog.ShowDialog() == DialogResult.OK) {
                ConnectionLookup fCGrouping = new ConnectionLookup(Session().GetReport().LabelConnection, Session().GetReport().ModulePrefix);
                int num = 0;
                if (fCGrouping.Open(openFileDialog.FileName, out num, Session().GetReport().ServiceMode) == 0) {
                    Reload(num);
                }
            }
        }
    }

    /// <summary>
    /// Row index -1 is the header row, so a double-click on a header is ignored. Rows go through
    /// PerformClick so they take the same path as the OK button.
    /// </summary>
    private void OnGridCellDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
        if (e.RowIndex == -1) {
            return;
        }
        btnOK.PerformClick();
    }

    private void OnGridKeyDown(object sender, KeyEventArgs e) {
        // Key value 13 is Enter. Suppressing it stops the grid from moving to the next row before
        // Accept reads the current row.
        if (e.KeyValue == 13) {
            e.SuppressKeyPress = true;
            btnOK.PerformClick();
        }
    }

    /// <summary>
    /// Any exception from focusing the grid is swallowed, so the dialog still appears.
    /// </summary>
    private void OnFormShown(object sender, EventArgs e) {
        try {
            dataGridView.Select();
        } catch {
        }
    }

    /// <summary>
    /// Rows whose column 1223273656 is empty are tinted red. The current row gets a dark red
    /// selection with white text, and other rows get a light red background. This is the same
    /// column that lets DeleteCurrent go ahead without the ServiceMode check.
    /// </summary>
    private void OnGridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
        if (e.RowIndex >= 0 && e.ColumnIndex >= 0) {
            DataRowView value2 = (dataGridView.Rows[e.RowIndex].DataBoundItem as DataRowView);
            if (value2 != null && string.IsNullOrEmpty(value2[StringTable.GetString(1223273656)].ToString())) {
                if (e.RowIndex == dataGridView.CurrentCell.RowIndex) {
                    e.CellStyle.SelectionBackColor = Color.FromArgb(192, 0, 0);
                    e.CellStyle.SelectionForeColor = Color.White;
                    return;
                }
                e.CellStyle.BackColor = Color.FromArgb(255, 192, 192);
            }
        }
    }
}
