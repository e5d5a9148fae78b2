// Stand-in for lcdgv.LCGrid (outside grid control, not served): a UserControl around a
// DataGridView `dgwMain` with the members this program calls. Columns are added by AddColumn and
// bound by DataPropertyName; the flags the plain grid has an equivalent for (editing, sorting,
// row selection, colours) are applied to it, the others are kept as set.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace lcdgv
{
    public class LCGrid : UserControl
    {
        public DataGridView dgwMain;

        private bool _allowUserEditCells;
        private bool _allowSortColumns = true;
        private bool _allowSelectRows;
        private bool _useSimpleBackColor;
        private Color _zebraGridColor = Color.WhiteSmoke;
        private Color _selectionGridColor = SystemColors.Highlight;

        /// <summary>
        /// Raised when the rows shown change: on scrolling and when rows are added or removed.
        /// </summary>
        public event EventHandler ScrollDataChanged;

        public LCGrid()
        {
            dgwMain = new DataGridView();
            dgwMain.Dock = DockStyle.Fill;
            dgwMain.AutoGenerateColumns = false;
            dgwMain.AllowUserToAddRows = false;
            dgwMain.AllowUserToDeleteRows = false;
            dgwMain.ReadOnly = true;
            dgwMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgwMain.MultiSelect = false;
            dgwMain.Scroll += delegate { OnScrollDataChanged(); };
            dgwMain.RowsAdded += delegate { OnScrollDataChanged(); };
            dgwMain.RowsRemoved += delegate { OnScrollDataChanged(); };
            Controls.Add(dgwMain);
        }

        private void OnScrollDataChanged()
        {
            if (ScrollDataChanged != null)
                ScrollDataChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Adds a text column bound to the data property.
        /// </summary>
        public void AddColumn(string dataPropertyName, string headerText, bool visible, int width)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = dataPropertyName;
            column.DataPropertyName = dataPropertyName;
            column.HeaderText = headerText;
            column.Visible = visible;
            column.Width = width;
            column.SortMode = _allowSortColumns ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
            dgwMain.Columns.Add(column);
        }

        /// <summary>
        /// Plain colours: white rows without zebra stripes.
        /// </summary>
        public void SetGridSimpleColors()
        {
            UseSimpleBackColor = true;
        }

        public bool AllowUserEditCells
        {
            get { return _allowUserEditCells; }
            set { _allowUserEditCells = value; dgwMain.ReadOnly = !value; }
        }

        public bool AllowSortColumns
        {
            get { return _allowSortColumns; }
            set
            {
                _allowSortColumns = value;
                foreach (DataGridViewColumn column in dgwMain.Columns)
                    column.SortMode = value ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
            }
        }

        public bool AllowSelectRows
        {
            get { return _allowSelectRows; }
            set { _allowSelectRows = value; dgwMain.MultiSelect = value; }
        }

        public bool UseSimpleBackColor
        {
            get { return _useSimpleBackColor; }
            set { _useSimpleBackColor = value; ApplyColors(); }
        }

        public Color ZebraGridColor
        {
            get { return _zebraGridColor; }
            set { _zebraGridColor = value; ApplyColors(); }
        }

        public Color SelectionGridColor
        {
            get { return _selectionGridColor; }
            set { _selectionGridColor = value; ApplyColors(); }
        }

        private void ApplyColors()
        {
            dgwMain.DefaultCellStyle.SelectionBackColor = _selectionGridColor;
            dgwMain.AlternatingRowsDefaultCellStyle.BackColor = _useSimpleBackColor ? dgwMain.DefaultCellStyle.BackColor : _zebraGridColor;
        }

        public bool AllowSearch { get; set; }
        public bool AllowSelectColumns { get; set; }
        public bool AllowInsertKeyForSelectRows { get; set; }
        public bool AllowRowHeaderClickForSelectRows { get; set; }
        public bool AllowSpaceBarKeyForSelectRows { get; set; }
        public bool FullText { get; set; }
        public bool UseClasicDataGridViewMouseWheel { get; set; }
        public bool UseMoveCursorRightAfterEnterKeyPress { get; set; }
        public bool VisibleFullTextButton { get; set; }
        public bool VisibleSearchColumnCaption { get; set; }
        public List<string> AlwaysVisibleColNames { get; set; }
        public Color CustomBackColorSelection { get; set; }
        public Color FullRowGridColor { get; set; }
        public int FirstVisibleDisplayIndexForMoveCursor { get; set; }
        public string InterlockingSignal { get; set; }
        public string PrimaryGUIDKeyName { get; set; }
    }
}
