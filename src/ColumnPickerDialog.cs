using System;
using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// Modální okno pro zadání sloupce z datové tabulky.
/// </summary>
internal sealed partial class ColumnPickerDialog : Form
{
    public ColumnPickerDialog()
    {
        InitializeComponent();
    }

    #region Properties

    /// <summary>
    /// Vlastník (ImportJob).
    /// </summary>
    private ImportJob job;
    public ImportJob Job() { return job; }
    public void Job(ImportJob value) { job = value; }

    #endregion

    #region Implementation

    /// <summary>
    /// Do formuláře vloží výchozí hodnoty.
    /// </summary>
    private void FillForm()
    {
        // First tab.
        this.colsLabel.Text = StringTable.GetString(-47416960);
        this.rowsLabel.Text = string.Format(StringTable.GetString(-47417025),
                Job().GetMaxRowCount().ToString());
        this.colNameLabel.Text = string.Format(StringTable.GetString(-47417162),
                Job().SourceName());
        // Grid view.
        this.dataGridView.EnableHeadersVisualStyles = false;
        this.dataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
        // For Excel input the real grid headers are highlighted; for other kinds the first data
        // row may be styled as the header instead.
        if (Job().Kind() == ImportFlags.XlsFile)
        {
            this.dataGridView.ColumnHeadersDefaultCellStyle.BackColor = Color.Gray;
            this.dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
        }
        this.dataGridView.DataSource = Job().Table();
        foreach (DataGridViewColumn col in this.dataGridView.Columns)
        {
            // Sorting is disabled because FullColumnSelect below cannot be set while any column is
            // sortable.
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
        }
        this.dataGridView.SelectionMode = DataGridViewSelectionMode.FullColumnSelect;
    }

    #endregion

    #region Event holders

    private void FormLoad(object sender, EventArgs e)
    {
        FillForm();
    }

    private void FormKeyDown(object sender, KeyEventArgs e)
    {
        // Confirm Enter.
        if (e.KeyValue == (int)Keys.Enter)
        {
            this.okButton.PerformClick();
        }
        if (e.KeyValue == (int)Keys.Escape)
        {
            this.cancelButton.PerformClick();
        }
    }

    private void CancelButtonClick(object sender, EventArgs e)
    {
        CancelDialog();
    }

    private void CancelDialog()
    {
        DialogResult = DialogResult.Cancel;
    }

    private void OkButtonClick(object sender, EventArgs e)
    {
        ConfirmDialog();
    }

    private void ConfirmDialog()
    {
        // Test.
        if (!StoreSelectedColumn())
        {
            return;
        }
        DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Metoda nastavuje název vybraného sloupce.
    /// </summary>
    /// <returns>True - název sloupce úspěšně nastaven.</returns>
    private bool StoreSelectedColumn()
    {
        bool bRet = false;
        // Test column and reference data.
        if (dataGridView.SelectedColumns.Count < 1)
        {
            Job().MessageSink().ShowInfo(
                    string.Format(StringTable.GetString(-47417117),
                            Job().SourceName()));
            return bRet;
        }
        // Test parent data.
        if (Job().Kind() == ImportFlags.XlsFile)
        {
            // For Excel input the key is the column name "1".."n" itself.
            Job().KeyColumn(dataGridView.SelectedColumns[0].DataPropertyName);
        }
        else
        {
            if (Job().Table().Rows.Count < 1)
            {
                Job().MessageSink().ShowError(StringTable.GetString(-47417220));
                return bRet;
            }
            // For other inputs the key is the text in the first preview row of the chosen column,
            // so that row must hold the header names.
            Job().KeyColumn(Job().Table().Rows[0][dataGridView.SelectedColumns[0].DataPropertyName].ToString());
        }
        bRet = true;
        return bRet;
    }

    private void GridCellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        this.okButton.PerformClick();
    }

    private void GridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
        // Header row: force header colors in first row.
        if (Job().Kind() == ImportFlags.HeaderRow)
        {
            // RowIndex 0 is the first data row; ColumnIndex -1 would be the row header, which is
            // skipped.
            if (e.RowIndex == 0 && e.ColumnIndex >= 0)
            {
                e.CellStyle.BackColor = Color.Gray;
                e.CellStyle.ForeColor = Color.White;
            }
        }
    }

    #endregion
}
