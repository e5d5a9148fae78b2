/*
 * Edits an import profile held by an ImportProfileForm model and, in run mode, runs the import
 * from the same dialog. LoadFromModel copies the profile's name, description, format, file,
 * options and field-to-source column map into the controls, and SaveToModel validates them and
 * writes them back. OnAccept saves first and only then imports, so a failed check never starts an
 * import. The grid is read by cell index throughout: 0 hidden key, 1 field name, 2 source, 3 pick
 * button.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

internal sealed class ImportDialog : BaseForm
{
	/// <summary>
	/// Set while LoadFromModel fills the controls so the format combo handler does not react to
	/// programmatic changes.
	/// </summary>
	private bool isLoading = false;
	private ToolStripButton helpButton = null;
	private IContainer components = null;
	private compex.TabControlEx tabControl;
	private TabPage settingsPage;
	private TabPage runPage;
	private Label codeLabel;
	private TextBox descriptionTextBox;
	private Label descriptionLabel;
	private TextBox codeTextBox;
	private ComboBox formatComboBox;
	private Label formatLabel;
	private Label fileLabel;
	private SearchPanel fileSearchPanel;
	private Panel gridPanel;
	private DataGridView columnsGrid;
	private Panel hintPanel;
	private Panel optionsPanel;
	private CheckBox secondOptionCheckBox;
	private CheckBox firstOptionCheckBox;
	private Label runInfoLabel;
	private Label exampleLabel;
	private PictureBox examplePictureBox;
	private Label hintLabel;
	private PictureBox hintPictureBox;
	private DataGridViewTextBoxColumn keyColumn;
	private DataGridViewTextBoxColumn nameColumn;
	private DataGridViewTextBoxColumn sourceColumn;
	private DataGridViewButtonColumn pickColumn;
	private Label introLabel;

	public ImportDialog()
	{
		InitializeComponent();
	}

	protected override void OnAccept()
	{
		// Moves focus off the control being edited before its value is read.
		this.ToolBar.Select();
		if (!this.SaveToModel())
		{
			return;
		}
		if (((ImportProfileForm)this.GetModel()).IsRunMode())
		{
			this.Cursor = Cursors.WaitCursor;
			// Lets the wait cursor paint before the blocking import call.
			Application.DoEvents();
			// On failure the cursor is reset and DialogResult stays unset, so the dialog remains
			// open.
			if (!((ImportProfileForm)this.GetModel()).Import())
			{
				((ImportProfileForm)this.GetModel()).GetSession().ShowError(string.Format(StringTable.GetString(-47418393), ((ImportProfileForm)this.GetModel()).GetLastError()));
				this.Cursor = Cursors.Default;
				return;
			}
			((ImportProfileForm)this.GetModel()).GetSession().ShowInfo(StringTable.GetString(-47418532));
			this.Cursor = Cursors.Default;
		}
		base.DialogResult = DialogResult.OK;
	}

	protected override bool LoadFromModel()
	{
		bool result = false;
		this.isLoading = true;
		if (!base.LoadFromModel())
		{
			return result;
		}
		// The extra toolbar button's caption depends on run mode.
		this.ExtraButton.Text = (((ImportProfileForm)this.GetModel()).IsRunMode() ? StringTable.GetString(-47418734) : StringTable.GetString(-47418523));
		this.helpButton = new ToolStripButton();
		this.helpButton.Text = StringTable.GetString(-47428314);
		this.helpButton.Alignment = ToolStripItemAlignment.Right;
		this.helpButton.Font = new Font(this.helpButton.Font, FontStyle.Bold);
		this.helpButton.ForeColor = Color.White;
		this.helpButton.Image = ImageResources.GetWarningImage();
		this.helpButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
		this.helpButton.Click += this.HelpButton_Click;
		this.ToolBar.Items.Add(this.helpButton);
		// Tab headers are hidden, so this assignment is how the dialog chooses between the
		// settings and run pages.
		if (((ImportProfileForm)this.GetModel()).IsRunMode())
		{
			this.tabControl.SelectedTab = this.runPage;
			this.helpButton.Visible = false;
		}
		else
		{
			this.tabControl.SelectedTab = this.settingsPage;
		}
		this.codeTextBox.Text = ((ImportProfileForm)this.GetModel()).GetName();
		this.descriptionTextBox.Text = ((ImportProfileForm)this.GetModel()).GetDescription();
		// The format is stored as the combo index, so the FileFormat order must match the four
		// combo items; SaveToModel casts it back the same way.
		this.formatComboBox.SelectedIndex = (int)((ImportProfileForm)this.GetModel()).GetFormat();
		this.fileSearchPanel.SetText(((ImportProfileForm)this.GetModel()).GetFileName());
		foreach (DataRow dataRow in ((ImportProfileForm)this.GetModel()).GetFieldTable().Rows)
		{
			string text = string.Empty;
			// Fields without an entry in the column map get an empty source cell.
			if (((ImportProfileForm)this.GetModel()).GetColumnMap().ContainsKey(dataRow[StringTable.GetString(-47429491)].ToString()))
			{
				text = ((ImportProfileForm)this.GetModel()).GetColumnMap()[dataRow[StringTable.GetString(-47429491)].ToString()];
			}
			this.columnsGrid.Rows.Add(new string[]
			{
				dataRow[StringTable.GetString(-47429491)].ToString(),
				dataRow[StringTable.GetString(-47429443)].ToString(),
				text
			});
		}
		this.firstOptionCheckBox.Checked = ((ImportProfileForm)this.GetModel()).GetClearExisting();
		this.secondOptionCheckBox.Checked = ((ImportProfileForm)this.GetModel()).GetIgnoreErrors();
		this.UpdateControlStates();
		this.isLoading = false;
		result = true;
		return result;
	}

	protected override bool SaveToModel()
	{
		bool result = false;
		if (!base.SaveToModel())
		{
			return result;
		}
		// Commits an in-progress grid edit so the typed source value is in Cells[2].Value.
		this.columnsGrid.EndEdit();
		// Name checks are skipped in run mode.
		if (!((ImportProfileForm)this.GetModel()).IsRunMode())
		{
			if (string.IsNullOrEmpty(this.codeTextBox.Text))
			{
				((ImportProfileForm)this.GetModel()).GetSession().ShowInfo(StringTable.GetString(-47418751));
				return result;
			}
			// Each character of the upper-cased name must appear in this allowed set.
			string text = StringTable.GetString(-47418718);
			foreach (char c in this.codeTextBox.Text)
			{
				if (!text.Contains(c.ToString()))
				{
					((ImportProfileForm)this.GetModel()).GetSession().ShowError(StringTable.GetString(-47418633));
					return result;
				}
			}
			if (!((ImportProfileForm)this.GetModel()).IsNameUnique(this.codeTextBox.Text))
			{
				((ImportProfileForm)this.GetModel()).GetSession().ShowError(string.Format(StringTable.GetString(-47419129), this.codeTextBox.Text));
				return result;
			}
		}
		// A file is required for every format except index 1.
		if (this.formatComboBox.SelectedIndex != 1 && string.IsNullOrEmpty(this.fileSearchPanel.GetText()))
		{
			((ImportProfileForm)this.GetModel()).GetSession().ShowInfo(StringTable.GetString(-47419347));
			return result;
		}
		((ImportProfileForm)this.GetModel()).SetName(this.codeTextBox.Text);
		((ImportProfileForm)this.GetModel()).SetDescription(this.descriptionTextBox.Text);
		((ImportProfileForm)this.GetModel()).SetFormat((FileFormat)this.formatComboBox.SelectedIndex);
		((ImportProfileForm)this.GetModel()).SetFileName(this.fileSearchPanel.GetText());
		((ImportProfileForm)this.GetModel()).GetColumnMap().Clear();
		string value = string.Empty;
		bool flag = false;
		// Each row is stored under its hidden key, with a whitespace-only source such as "  "
		// stored as empty; flag records whether any source is filled in.
		foreach (object obj in this.columnsGrid.Rows)
		{
			DataGridViewRow dataGridViewRow = (DataGridViewRow)obj;
			value = ((dataGridViewRow.Cells[2].Value == null) ? string.Empty : dataGridViewRow.Cells[2].Value.ToString());
			if (string.IsNullOrEmpty(value.Trim()))
			{
				value = string.Empty;
			}
			else
			{
				flag = true;
			}
			((ImportProfileForm)this.GetModel()).GetColumnMap().Add(dataGridViewRow.Cells[0].Value.ToString(), value);
		}
		// At least one mapped source is required unless the format index is 3.
		if (this.formatComboBox.SelectedIndex != 3 && !flag)
		{
			((ImportProfileForm)this.GetModel()).GetSession().ShowInfo(StringTable.GetString(-47444050));
			return result;
		}
		((ImportProfileForm)this.GetModel()).SetClearExisting(this.firstOptionCheckBox.Checked);
		((ImportProfileForm)this.GetModel()).SetIgnoreErrors(this.secondOptionCheckBox.Checked);
		result = true;
		return result;
	}

	protected override void UpdateControlStates()
	{
		base.UpdateControlStates();
		// Format index 1 hides the file controls; index 3 hides the grid and swaps the hint text.
		this.fileSearchPanel.Visible = (this.formatComboBox.SelectedIndex != 1);
		this.fileLabel.Visible = this.fileSearchPanel.Visible;
		if (this.formatComboBox.SelectedIndex == 3)
		{
			this.hintLabel.Text = StringTable.GetString(-47444223);
			this.columnsGrid.Visible = false;
			return;
		}
		this.hintLabel.Text = StringTable.GetString(-47444448);
		this.columnsGrid.Visible = true;
	}

	protected override void FocusFirstCell(object sender, EventArgs e)
	{
		base.FocusFirstCell(sender, e);
		// Starts editing the source cell of the first row.
		this.columnsGrid.CurrentCell = this.columnsGrid[2, 0];
		this.columnsGrid.BeginEdit(true);
	}

	private void ColumnsGrid_CellClick(object sender, DataGridViewCellEventArgs e)
	{
		// Header clicks come in with RowIndex -1 and are ignored.
		if (e != null && e.RowIndex > -1)
		{
			if (e.ColumnIndex == 3)
			{
				// The pick button passes the field name and writes back only a non-empty result,
				// so a failed or cancelled pick keeps the current value.
				string text = this.PickSourceColumn(this.columnsGrid[1, e.RowIndex].Value.ToString());
				if (!string.IsNullOrEmpty(text))
				{
					this.columnsGrid[2, e.RowIndex].Value = text;
				}
			}
			// Any cell click moves editing to that row's source cell.
			this.columnsGrid.CurrentCell = this.columnsGrid[2, e.RowIndex];
			this.columnsGrid.BeginEdit(true);
		}
	}

	/// <summary>
	/// Runs a trial ImportJob for one field and returns the job's KeyColumn on success, otherwise
	/// an empty string.
	/// </summary>
	private string PickSourceColumn(string columnName)
	{
		string result = string.Empty;
		// Formats other than index 1 need the file path to be set and the file to exist before the
		// job runs.
		if (this.formatComboBox.SelectedIndex != 1)
		{
			if (string.IsNullOrEmpty(this.fileSearchPanel.GetText()))
			{
				((ImportProfileForm)this.GetModel()).GetSession().ShowInfo(StringTable.GetString(-47444790));
				return result;
			}
			if (!System.IO.File.Exists(this.fileSearchPanel.GetText()))
			{
				((ImportProfileForm)this.GetModel()).GetSession().ShowError(string.Format(StringTable.GetString(-47444765), this.fileSearchPanel.GetText()));
				return result;
			}
		}
		this.Cursor = Cursors.WaitCursor;
		ImportJob importJob = new ImportJob(((ImportProfileForm)this.GetModel()).GetSession(), (FileFormat)this.formatComboBox.SelectedIndex, this.fileSearchPanel.GetText(), columnName, ImportFlags.None);
		if (importJob.Import())
		{
			result = importJob.KeyColumn();
		}
		this.Cursor = Cursors.Default;
		return result;
	}

	private void FormatComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		// LoadFromModel calls UpdateControlStates itself once all controls are filled.
		if (!this.isLoading)
		{
			this.UpdateControlStates();
		}
	}

	private void FileSearchPanel_ButtonClick(object sender, EventArgs e)
	{
		this.BrowseFile();
	}

	private void BrowseFile()
	{
		this.Cursor = Cursors.WaitCursor;
		OpenFileDialog openFileDialog = new OpenFileDialog();
		// The file filter comes from the model for the currently selected format.
		openFileDialog.Filter = ((ImportProfileForm)this.GetModel()).GetFileFilter((FileFormat)this.formatComboBox.SelectedIndex);
		openFileDialog.FilterIndex = 0;
		// The path is replaced only when the user confirms the dialog.
		if (openFileDialog.ShowDialog() == DialogResult.OK)
		{
			this.fileSearchPanel.SetText(openFileDialog.FileName);
		}
		this.Cursor = Cursors.Default;
	}

	private void HelpButton_Click(object sender, EventArgs e)
	{
		this.ShowHelp();
	}

	private void ShowHelp()
	{
		// Opens the product help file at a topic taken from the string table.
		Help.ShowHelp(this, new ProductDetails().GetHelpFile(), StringTable.GetString(-47444954));
	}

	protected override void Dispose(bool disposing)
	{
		// Only managed components are disposed, and only on explicit disposal.
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the layout: a header-less two-page tab control docked top, the grid with its hint
	/// panel filling the middle and the two option checkboxes docked bottom. The final
	/// SetChildIndex calls leave gridPanel at index 0, so it is docked last and fills the space
	/// left by the top and bottom panels.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ImportDialog));
		DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
		this.tabControl = new compex.TabControlEx();
		this.settingsPage = new TabPage();
		this.introLabel = new Label();
		this.fileLabel = new Label();
		this.fileSearchPanel = new SearchPanel();
		this.formatComboBox = new ComboBox();
		this.formatLabel = new Label();
		this.descriptionTextBox = new TextBox();
		this.descriptionLabel = new Label();
		this.codeTextBox = new TextBox();
		this.codeLabel = new Label();
		this.runPage = new TabPage();
		this.exampleLabel = new Label();
		this.examplePictureBox = new PictureBox();
		this.runInfoLabel = new Label();
		this.gridPanel = new Panel();
		this.columnsGrid = new DataGridView();
		this.keyColumn = new DataGridViewTextBoxColumn();
		this.nameColumn = new DataGridViewTextBoxColumn();
		this.sourceColumn = new DataGridViewTextBoxColumn();
		this.pickColumn = new DataGridViewButtonColumn();
		this.hintPanel = new Panel();
		this.hintLabel = new Label();
		this.hintPictureBox = new PictureBox();
		this.optionsPanel = new Panel();
		this.secondOptionCheckBox = new CheckBox();
		this.firstOptionCheckBox = new CheckBox();
		this.tabControl.SuspendLayout();
		this.settingsPage.SuspendLayout();
		this.runPage.SuspendLayout();
		((ISupportInitialize)this.examplePictureBox).BeginInit();
		this.gridPanel.SuspendLayout();
		((ISupportInitialize)this.columnsGrid).BeginInit();
		this.hintPanel.SuspendLayout();
		((ISupportInitialize)this.hintPictureBox).BeginInit();
		this.optionsPanel.SuspendLayout();
		base.SuspendLayout();
		this.tabControl.Controls.Add(this.settingsPage);
		this.tabControl.Controls.Add(this.runPage);
		this.tabControl.Dock = DockStyle.Top;
		this.tabControl.ItemSize = new Size(103, 1);
		this.tabControl.Location = new Point(0, 31);
		this.tabControl.Name = StringTable.GetString(-47444912);
		this.tabControl.SelectedIndex = 0;
		this.tabControl.ShowTabHeaders = false;
		this.tabControl.Size = new Size(584, 281);
		this.tabControl.TabIndex = 3;
		this.settingsPage.BackColor = SystemColors.Control;
		this.settingsPage.Controls.Add(this.introLabel);
		this.settingsPage.Controls.Add(this.fileLabel);
		this.settingsPage.Controls.Add(this.fileSearchPanel);
		this.settingsPage.Controls.Add(this.formatComboBox);
		this.settingsPage.Controls.Add(this.formatLabel);
		this.settingsPage.Controls.Add(this.descriptionTextBox);
		this.settingsPage.Controls.Add(this.descriptionLabel);
		this.settingsPage.Controls.Add(this.codeTextBox);
		this.settingsPage.Controls.Add(this.codeLabel);
		this.settingsPage.Location = new Point(4, 5);
		this.settingsPage.Name = StringTable.GetString(-47444928);
		this.settingsPage.Padding = new Padding(3);
		this.settingsPage.Size = new Size(576, 272);
		this.settingsPage.TabIndex = 0;
		this.settingsPage.Text = StringTable.GetString(-47444928);
		this.introLabel.Location = new Point(8, 4);
		this.introLabel.Name = StringTable.GetString(-47428917);
		this.introLabel.Size = new Size(559, 114);
		this.introLabel.TabIndex = 17;
		this.introLabel.Text = componentResourceManager.GetString(StringTable.GetString(-47444887));
		this.fileLabel.AutoSize = true;
		this.fileLabel.Location = new Point(8, 219);
		this.fileLabel.Name = StringTable.GetString(-47445097);
		this.fileLabel.Size = new Size(127, 15);
		this.fileLabel.TabIndex = 16;
		this.fileLabel.Text = StringTable.GetString(-47445064);
		this.fileSearchPanel.SetText(string.Empty);
		this.fileSearchPanel.SetReadOnly(false);
		this.fileSearchPanel.Location = new Point(8, 237);
		this.fileSearchPanel.MaximumSize = new Size(2722, 27);
		this.fileSearchPanel.SetMaxLength(32767);
		this.fileSearchPanel.Name = StringTable.GetString(-47445028);
		this.fileSearchPanel.SetButtonVisible(true);
		this.fileSearchPanel.SetButtonImage((Image)componentResourceManager.GetObject(StringTable.GetString(-47445051)));
		this.fileSearchPanel.Size = new Size(559, 23);
		this.fileSearchPanel.TabIndex = 15;
		this.fileSearchPanel.SetToolTipText(null);
		this.fileSearchPanel.AddButtonClick(this.FileSearchPanel_ButtonClick);
		this.formatComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.formatComboBox.FormattingEnabled = true;
		this.formatComboBox.Items.AddRange(new object[]
		{
			StringTable.GetString(-47445220),
			StringTable.GetString(-47445185),
			StringTable.GetString(-47445215),
			StringTable.GetString(-47445178)
		});
		this.formatComboBox.Location = new Point(8, 193);
		this.formatComboBox.Name = StringTable.GetString(-47445141);
		this.formatComboBox.Size = new Size(559, 23);
		this.formatComboBox.TabIndex = 14;
		this.formatComboBox.SelectedIndexChanged += this.FormatComboBox_SelectedIndexChanged;
		this.formatLabel.AutoSize = true;
		this.formatLabel.Location = new Point(8, 175);
		this.formatLabel.Name = StringTable.GetString(-47445359);
		this.formatLabel.Size = new Size(72, 15);
		this.formatLabel.TabIndex = 13;
		this.formatLabel.Text = StringTable.GetString(-47445328);
		this.descriptionTextBox.Location = new Point(148, 149);
		this.descriptionTextBox.Name = StringTable.GetString(-47445282);
		this.descriptionTextBox.Size = new Size(419, 23);
		this.descriptionTextBox.TabIndex = 12;
		this.descriptionLabel.AutoSize = true;
		this.descriptionLabel.Location = new Point(148, 131);
		this.descriptionLabel.Name = StringTable.GetString(-47445301);
		this.descriptionLabel.Size = new Size(85, 15);
		this.descriptionLabel.TabIndex = 11;
		this.descriptionLabel.Text = StringTable.GetString(-47445264);
		this.codeTextBox.CharacterCasing = CharacterCasing.Upper;
		this.codeTextBox.Location = new Point(8, 149);
		this.codeTextBox.Name = StringTable.GetString(-47445476);
		this.codeTextBox.Size = new Size(134, 23);
		this.codeTextBox.TabIndex = 10;
		this.codeLabel.AutoSize = true;
		this.codeLabel.Location = new Point(8, 131);
		this.codeLabel.Name = StringTable.GetString(-47445495);
		this.codeLabel.Size = new Size(92, 15);
		this.codeLabel.TabIndex = 9;
		this.codeLabel.Text = StringTable.GetString(-47445458);
		this.runPage.BackColor = SystemColors.Control;
		this.runPage.Controls.Add(this.exampleLabel);
		this.runPage.Controls.Add(this.examplePictureBox);
		this.runPage.Controls.Add(this.runInfoLabel);
		this.runPage.Location = new Point(4, 5);
		this.runPage.Name = StringTable.GetString(-47445416);
		this.runPage.Padding = new Padding(3);
		this.runPage.Size = new Size(576, 272);
		this.runPage.TabIndex = 1;
		this.runPage.Text = StringTable.GetString(-47445416);
		this.exampleLabel.AutoSize = true;
		this.exampleLabel.ForeColor = Color.SteelBlue;
		this.exampleLabel.Location = new Point(8, 146);
		this.exampleLabel.Name = StringTable.GetString(-47445438);
		this.exampleLabel.Size = new Size(253, 15);
		this.exampleLabel.TabIndex = 3;
		this.exampleLabel.Text = StringTable.GetString(-47445602);
		this.examplePictureBox.Image = (Image)componentResourceManager.GetObject(StringTable.GetString(-47445507));
		this.examplePictureBox.Location = new Point(8, 165);
		this.examplePictureBox.Name = StringTable.GetString(-47445535);
		this.examplePictureBox.Size = new Size(422, 110);
		this.examplePictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
		this.examplePictureBox.TabIndex = 2;
		this.examplePictureBox.TabStop = false;
		this.runInfoLabel.Location = new Point(8, 4);
		this.runInfoLabel.Name = StringTable.GetString(-47445749);
		this.runInfoLabel.Size = new Size(563, 140);
		this.runInfoLabel.TabIndex = 1;
		this.runInfoLabel.Text = componentResourceManager.GetString(StringTable.GetString(-47445708));
		this.gridPanel.Controls.Add(this.columnsGrid);
		this.gridPanel.Controls.Add(this.hintPanel);
		this.gridPanel.Dock = DockStyle.Fill;
		this.gridPanel.Location = new Point(0, 312);
		this.gridPanel.Name = StringTable.GetString(-47445672);
		this.gridPanel.Size = new Size(584, 197);
		this.gridPanel.TabIndex = 4;
		this.columnsGrid.AllowUserToAddRows = false;
		this.columnsGrid.AllowUserToDeleteRows = false;
		this.columnsGrid.AllowUserToResizeColumns = false;
		this.columnsGrid.AllowUserToResizeRows = false;
		this.columnsGrid.BackgroundColor = Color.White;
		this.columnsGrid.BorderStyle = BorderStyle.None;
		this.columnsGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.columnsGrid.Columns.AddRange(new DataGridViewColumn[]
		{
			this.keyColumn,
			this.nameColumn,
			this.sourceColumn,
			this.pickColumn
		});
		this.columnsGrid.Dock = DockStyle.Fill;
		this.columnsGrid.Location = new Point(0, 54);
		this.columnsGrid.MultiSelect = false;
		this.columnsGrid.Name = StringTable.GetString(-47445687);
		this.columnsGrid.RowHeadersVisible = false;
		this.columnsGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;
		this.columnsGrid.Size = new Size(584, 143);
		this.columnsGrid.TabIndex = 0;
		this.columnsGrid.CellClick += this.ColumnsGrid_CellClick;
		this.keyColumn.Frozen = true;
		this.keyColumn.HeaderText = StringTable.GetString(-47445637);
		this.keyColumn.Name = StringTable.GetString(-47445645);
		this.keyColumn.ReadOnly = true;
		this.keyColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
		this.keyColumn.Visible = false;
		dataGridViewCellStyle.BackColor = SystemColors.Control;
		this.nameColumn.DefaultCellStyle = dataGridViewCellStyle;
		this.nameColumn.Frozen = true;
		this.nameColumn.HeaderText = StringTable.GetString(-47445859);
		this.nameColumn.Name = StringTable.GetString(-47445830);
		this.nameColumn.ReadOnly = true;
		this.nameColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
		this.nameColumn.Width = 250;
		this.sourceColumn.HeaderText = StringTable.GetString(-47445855);
		this.sourceColumn.Name = StringTable.GetString(-47445761);
		this.sourceColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
		this.sourceColumn.Width = 245;
		this.pickColumn.HeaderText = string.Empty;
		this.pickColumn.Name = StringTable.GetString(-47445783);
		this.pickColumn.Text = StringTable.GetString(-47446003);
		this.pickColumn.UseColumnTextForButtonValue = true;
		this.pickColumn.Width = 70;
		this.hintPanel.BackColor = Color.DimGray;
		this.hintPanel.Controls.Add(this.hintLabel);
		this.hintPanel.Controls.Add(this.hintPictureBox);
		this.hintPanel.Dock = DockStyle.Top;
		this.hintPanel.Location = new Point(0, 0);
		this.hintPanel.Name = StringTable.GetString(-47446016);
		this.hintPanel.Size = new Size(584, 54);
		this.hintPanel.TabIndex = 1;
		this.hintLabel.ForeColor = Color.White;
		this.hintLabel.Location = new Point(26, 4);
		this.hintLabel.Name = StringTable.GetString(-47425312);
		this.hintLabel.Size = new Size(554, 47);
		this.hintLabel.TabIndex = 3;
		this.hintLabel.Text = componentResourceManager.GetString(StringTable.GetString(-47427334));
		this.hintPictureBox.Image = (Image)componentResourceManager.GetObject(StringTable.GetString(-47425322));
		this.hintPictureBox.Location = new Point(4, 4);
		this.hintPictureBox.Name = StringTable.GetString(-47425341);
		this.hintPictureBox.Size = new Size(16, 16);
		this.hintPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
		this.hintPictureBox.TabIndex = 2;
		this.hintPictureBox.TabStop = false;
		this.optionsPanel.Controls.Add(this.secondOptionCheckBox);
		this.optionsPanel.Controls.Add(this.firstOptionCheckBox);
		this.optionsPanel.Dock = DockStyle.Bottom;
		this.optionsPanel.Location = new Point(0, 509);
		this.optionsPanel.Name = StringTable.GetString(-47445971);
		this.optionsPanel.Size = new Size(584, 52);
		this.optionsPanel.TabIndex = 5;
		this.secondOptionCheckBox.AutoSize = true;
		this.secondOptionCheckBox.Location = new Point(8, 30);
		this.secondOptionCheckBox.Name = StringTable.GetString(-47445922);
		this.secondOptionCheckBox.Size = new Size(265, 19);
		this.secondOptionCheckBox.TabIndex = 1;
		this.secondOptionCheckBox.Text = StringTable.GetString(-47445945);
		this.secondOptionCheckBox.UseVisualStyleBackColor = true;
		this.firstOptionCheckBox.AutoSize = true;
		this.firstOptionCheckBox.Location = new Point(8, 6);
		this.firstOptionCheckBox.Name = StringTable.GetString(-47446102);
		this.firstOptionCheckBox.Size = new Size(293, 19);
		this.firstOptionCheckBox.TabIndex = 0;
		this.firstOptionCheckBox.Text = StringTable.GetString(-47446071);
		this.firstOptionCheckBox.UseVisualStyleBackColor = true;
		base.AutoScaleDimensions = new SizeF(7f, 15f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(584, 561);
		base.Controls.Add(this.gridPanel);
		base.Controls.Add(this.optionsPanel);
		base.Controls.Add(this.tabControl);
		base.Name = StringTable.GetString(-47446236);
		this.Text = StringTable.GetString(-47446193);
		base.Controls.SetChildIndex(this.tabControl, 0);
		base.Controls.SetChildIndex(this.optionsPanel, 0);
		base.Controls.SetChildIndex(this.gridPanel, 0);
		this.tabControl.ResumeLayout(false);
		this.settingsPage.ResumeLayout(false);
		this.settingsPage.PerformLayout();
		this.runPage.ResumeLayout(false);
		this.runPage.PerformLayout();
		((ISupportInitialize)this.examplePictureBox).EndInit();
		this.gridPanel.ResumeLayout(false);
		((ISupportInitialize)this.columnsGrid).EndInit();
		this.hintPanel.ResumeLayout(false);
		this.hintPanel.PerformLayout();
		((ISupportInitialize)this.hintPictureBox).EndInit();
		this.optionsPanel.ResumeLayout(false);
		this.optionsPanel.PerformLayout();
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
