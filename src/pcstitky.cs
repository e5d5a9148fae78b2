/*
 * Edits and exports entries for what the UI text calls groups of items for label printing.
 * EntryRecord holds one entry's values, taken from defaults or from a DataRow, and opens an
 * EntryEditDialog on itself. The dialog copies those values into its controls, checks the typed
 * name against a set of allowed characters and against the Value column of the record's DataTable,
 * and writes them back only when both checks pass. ExportDialog works the same way on an
 * IEntryService model: SaveToModel stores the export settings and picks the target file, and
 * OnAccept then runs the export to that file.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Modal editor bound to an EntryRecord through SetModel. The isLoading field is true while
/// LoadFromModel fills the controls, so the combo's change handler does not react to values set
/// from code.
/// </summary>
internal sealed class EntryEditDialog : BaseForm
{
    // Fields
    private bool isLoading;
    private IContainer components;
    private Panel panel;
    private ComboBox colorComboBox;
    private Label colorLabel;
    private TextBox groupNameTextBox;
    private Label groupNameLabel;
    private TextBox fileNameTextBox;
    private Label fileNameLabel;
    private CheckBox parkingAllowedCheckBox;
    private Label parkingRightLabel;
    private DecimalTextBox parkingValueBox;

    // Methods
    public EntryEditDialog()
    {
        InitializeComponent();
    }

	protected override bool LoadFromModel()
    {
        bool flag = false;
        isLoading = true;
        if (!base.LoadFromModel())
        {
            return flag;
        }
        // Entries read from an existing row are not editable, so their name and display kind are
        // locked, while the file name and parking fields stay as the read-only check below leaves
        // them.
        if (!((EntryRecord)GetModel()).GetIsEditable())
        {
            groupNameTextBox.Enabled = false;
            colorComboBox.Enabled = false;
        }
        if (((EntryRecord)GetModel()).IsReadOnly())
        {
            groupNameTextBox.Enabled = false;
            colorComboBox.Enabled = false;
            fileNameTextBox.Enabled = false;
            parkingAllowedCheckBox.Enabled = false;
            parkingValueBox.Enabled = false;
        }
        groupNameTextBox.Text = ((EntryRecord)GetModel()).GetNote();
        // The ColumnKind value is used directly as the combo index, so the enum order must match
        // the combo items: Normal is index 0, the first item.
        colorComboBox.SelectedIndex = (int)((EntryRecord)GetModel()).GetKind();
        fileNameTextBox.Text = ((EntryRecord)GetModel()).GetTitle();
        parkingAllowedCheckBox.Checked = ((EntryRecord)GetModel()).GetIsDefault();
        // Unlike the other fields, the parking value is set through the box's own SetValue, not
        // through its Text.
        parkingValueBox.SetValue(((EntryRecord)GetModel()).GetLevel());
        isLoading = false;
        flag = true;
        return flag;
    }

	protected override bool SaveToModel()
    {
        bool flag = false;
        if (!base.SaveToModel())
        {
            return flag;
        }
        // ValidateName also trims the text box, so the duplicate check and the stored note both
        // use the trimmed name.
        if (!ValidateName())
        {
            return flag;
        }
        DataTable table = ((EntryRecord)GetModel()).GetTable();
        string filterExpression = "[" + "Value" + "] = '{0}' And [" + "Id" + "] <> '{1}'";
        // Single quotes are doubled so the name stays one string literal inside the DataTable
        // filter; for example O'Neil becomes O''Neil.
        string str2 = groupNameTextBox.Text.Replace("'", "''");
        // A new record gets a fresh Guid in InitializeDefaults, so for a new entry the Id
        // condition never excludes any row.
        Guid gd = ((EntryRecord)GetModel()).GetId();
        // The filter matches rows whose Value equals the entered name but whose Id
        // differs, so an unchanged record never collides with itself.
        if (table.Select(string.Format(filterExpression, str2, gd.ToString())).Length > 0)
        {
            ((EntryRecord)GetModel()).GetSession().ShowError(string.Format("Skupina pamětihodností s názvem '{0}' již existuje.", groupNameTextBox.Text));
            return flag;
        }
        ((EntryRecord)GetModel()).SetNote(groupNameTextBox.Text);
        ((EntryRecord)GetModel()).SetKind((ColumnKind)colorComboBox.SelectedIndex);
        ((EntryRecord)GetModel()).SetTitle(fileNameTextBox.Text);
        ((EntryRecord)GetModel()).SetLevel((int)parkingValueBox.GetValue());
        ((EntryRecord)GetModel()).SetTitle(fileNameTextBox.Text);
        ((EntryRecord)GetModel()).SetIsDefault(parkingAllowedCheckBox.Checked);
        flag = true;
        return flag;
    }

	/// <summary>
	/// Returns false after showing an error when the trimmed name is empty or holds a character
	/// outside the allowed set. The text is lowercased first, so uppercase letters, including
	/// accented ones, pass: "Skupina 1" passes, while "a/b" stops at '/'.
	/// </summary>
	private bool ValidateName()
    {
        bool flag = false;
        groupNameTextBox.Text = groupNameTextBox.Text.Trim();
        if (string.IsNullOrEmpty(groupNameTextBox.Text))
        {
            ((EntryRecord)GetModel()).GetSession().ShowError("Je nutné vyplnit název skupiny.");
            return flag;
        }
        string str = groupNameTextBox.Text.ToLower();
        for (int i = 0; i < str.Length; i++)
        {
            char ch = str[i];
            // Only the listed characters are accepted; any other character ends validation with an
            // error.
            switch (ch)
            {
                case ' ':
                case '_':
                case '%':
                case '(':
                case ')':
                case '-':
                case '.':
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                case 'a':
                case 'b':
                case 'c':
                case 'd':
                case 'e':
                case 'f':
                case 'g':
                case 'h':
                case 'i':
                case 'j':
                case 'k':
                case 'l':
                case 'm':
                case 'n':
                case 'o':
                case 'p':
                case 'q':
                case 'r':
                case 's':
                case 't':
                case 'u':
                case 'v':
                case 'w':
                case 'x':
                case 'y':
                case 'z':
                case 'á':
                case 'é':
                case 'í':
                case 'ó':
                case 'ú':
                case 'ý':
                case 'č':
                case 'ď':
                case 'ě':
                case 'ň':
                case 'ř':
                case 'š':
                case 'ť':
                case 'ů':
                case 'ž':
                    continue;

                default:
                    ((EntryRecord)GetModel()).GetSession().ShowError("Skupina pamětihodností musí obsahovat pouze alfanumerické znaky, mezery a speciální znaky (-, _, %, (, ), .)");
                    return flag;
            }
        }
        flag = true;
        return flag;
    }

	/// <summary>
	/// The checkbox and the parking label sit at almost the same spot, and the two index tests
	/// cannot both be true, so at most one of them is visible: the checkbox for the first kind, the
	/// value box and its label for the third.
	/// </summary>
	protected override void UpdateControlStates()
    {
        base.UpdateControlStates();
        parkingAllowedCheckBox.Visible = colorComboBox.SelectedIndex == 0;
        parkingValueBox.Visible = colorComboBox.SelectedIndex == 2;
        parkingRightLabel.Visible = parkingValueBox.Visible;
    }

    /// <summary>
    /// Skipped while loading, because LoadFromModel sets SelectedIndex and would otherwise fire
    /// this handler halfway through filling the controls.
    /// </summary>
    private void OnColorSelectedIndexChanged(object sender, EventArgs e)
    {
        if (!isLoading)
        {
            UpdateControlStates();
        }
    }

	protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

	/// <summary>
	/// new decimal(new int[] {1, 0, 0, 0}) builds the decimal 1 from its low, middle, high and
	/// flags words, so the parking box starts with minimum and value 1, shows no decimals, and
	/// treats empty input as "0".
	/// </summary>
	private void InitializeComponent()
    {
        panel = new Panel();
        parkingRightLabel = new Label();
        parkingValueBox = new DecimalTextBox();
        parkingAllowedCheckBox = new CheckBox();
        fileNameTextBox = new TextBox();
        fileNameLabel = new Label();
        colorComboBox = new ComboBox();
        colorLabel = new Label();
        groupNameTextBox = new TextBox();
        groupNameLabel = new Label();
        panel.SuspendLayout();
        base.SuspendLayout();
        panel.BackColor = SystemColors.Control;
        panel.Controls.Add(parkingRightLabel);
        panel.Controls.Add(parkingValueBox);
        panel.Controls.Add(parkingAllowedCheckBox);
        panel.Controls.Add(fileNameTextBox);
        panel.Controls.Add(fileNameLabel);
        panel.Controls.Add(colorComboBox);
        panel.Controls.Add(colorLabel);
        panel.Controls.Add(groupNameTextBox);
        panel.Controls.Add(groupNameLabel);
        panel.Dock = DockStyle.Fill;
        panel.Location = new System.Drawing.Point(0, 0x1f);
        panel.Name = "_panel";
        panel.Size = new System.Drawing.Size(0x18e, 0x9e);
        panel.TabIndex = 3;
        parkingRightLabel.AutoSize = true;
        parkingRightLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f);
        parkingRightLabel.Location = new System.Drawing.Point(0xb7, 0x4d);
        parkingRightLabel.Name = "label1";
        parkingRightLabel.Size = new System.Drawing.Size(0x57, 0x0f);
        parkingRightLabel.TabIndex = 0x12;
        parkingRightLabel.Text = "Právo parkování";
        parkingValueBox.SetAllowEmpty(true);
        parkingValueBox.SetDecimalPlaces(0);
        parkingValueBox.SetPrefix("");
        parkingValueBox.SetEmptyText("0");
        DecimalTextBox parkingValueBox2 = parkingValueBox;
        int[] bits = new int[] { 1, 0, 0, 0 };
        parkingValueBox2.SetMinimum(new decimal(bits));
        parkingValueBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f);
        parkingValueBox.Location = new System.Drawing.Point(0x111, 0x4b);
        parkingValueBox.SetFormat("0;0");
        parkingValueBox.SetDefaultText("0");
        parkingValueBox.Name = "_pdNumUD";
        DecimalTextBox parkingValueBox3 = parkingValueBox;
        bits = new int[] { 1, 0, 0, 0 };
        parkingValueBox3.SetValue(new decimal(bits));
        parkingValueBox.Size = new System.Drawing.Size(0x1a, 0x17);
        parkingValueBox.TabIndex = 0x11;
        parkingValueBox.Text = "123";
        parkingValueBox.TextAlign = HorizontalAlignment.Right;
        parkingAllowedCheckBox.AutoSize = true;
        parkingAllowedCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f);
        parkingAllowedCheckBox.Location = new System.Drawing.Point(0xb7, 0x4c);
        parkingAllowedCheckBox.Name = "_pdAllowedCB";
        parkingAllowedCheckBox.Size = new System.Drawing.Size(0x73, 0x13);
        parkingAllowedCheckBox.TabIndex = 0x10;
        parkingAllowedCheckBox.Text = "Bez parkování";
        parkingAllowedCheckBox.UseVisualStyleBackColor = true;
        fileNameTextBox.Enabled = false;
        fileNameTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f);
        fileNameTextBox.Location = new System.Drawing.Point(8, 0x77);
        fileNameTextBox.Name = "_fileNameTB";
        fileNameTextBox.Size = new System.Drawing.Size(0x179, 0x17);
        fileNameTextBox.TabIndex = 13;
        fileNameLabel.AutoSize = true;
        fileNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f);
        fileNameLabel.ForeColor = Color.Black;
        fileNameLabel.Location = new System.Drawing.Point(8, 0x65);
        fileNameLabel.Name = "_fileNameL";
        fileNameLabel.Size = new System.Drawing.Size(0x76, 0x0f);
        fileNameLabel.TabIndex = 12;
        fileNameLabel.Text = "Název souboru XLS";
        colorComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        colorComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f);
        colorComboBox.FormattingEnabled = true;
        colorComboBox.Items.AddRange(new object[] { "Normální", "Bez parkování", "Právo parkování", "Červené" });
        colorComboBox.Location = new System.Drawing.Point(8, 0x49);
        colorComboBox.Name = "_colorCB";
        colorComboBox.Size = new System.Drawing.Size(0xa6, 0x17);
        colorComboBox.TabIndex = 11;
        colorComboBox.SelectedIndexChanged += new EventHandler(OnColorSelectedIndexChanged);
        colorLabel.AutoSize = true;
        colorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f);
        colorLabel.ForeColor = Color.Black;
        colorLabel.Location = new System.Drawing.Point(8, 0x37);
        colorLabel.Name = "_colorL";
        colorLabel.Size = new System.Drawing.Size(0x40, 0x0f);
        colorLabel.TabIndex = 9;
        colorLabel.Text = "Zobrazení";
        groupNameTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f);
        groupNameTextBox.Location = new System.Drawing.Point(8, 0x1b);
        groupNameTextBox.Name = "_groupNameTB";
        groupNameTextBox.Size = new System.Drawing.Size(0x179, 0x17);
        groupNameTextBox.TabIndex = 8;
        groupNameLabel.AutoSize = true;
        groupNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f);
        groupNameLabel.ForeColor = Color.Black;
        groupNameLabel.Location = new System.Drawing.Point(8, 9);
        groupNameLabel.Name = "_groupNameL";
        groupNameLabel.Size = new System.Drawing.Size(0x58, 0x0f);
        groupNameLabel.TabIndex = 7;
        groupNameLabel.Text = "Název skupiny";
        base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(0x18e, 0xbd);
        base.Controls.Add(panel);
        base.Name = "GroupDlg";
        this.Text = "Skupina pamětihodností";
        base.Controls.SetChildIndex(panel, 0);
        panel.ResumeLayout(false);
        panel.PerformLayout();
        base.ResumeLayout(false);
        base.PerformLayout();
    }
}

/// <summary>
/// Edits the export settings of an IEntryService model and, on accept, writes the export file.
/// SaveToModel must succeed before the export runs, because it sets targetFileName.
/// </summary>
internal sealed class ExportDialog : BaseForm
{
    // Fields
    private IContainer components;
    private Panel panel;
    private CheckBox copyPreferCheckBox;
    private Label targetPathLabel;
    private SearchPanel targetPathBox;
    private CheckBox onlyExportCheckBox;
    private DecimalTextBox stickerCountBox;
    private Label versionLabel;
    private Label versionCaptionLabel;
    private Panel infoPanel;
    private Label infoLabel;
    private PictureBox infoPictureBox;
    /// <summary>
    /// Set only by SaveToModel, from the model's target file name after the settings are stored;
    /// OnAccept exports to this path.
    /// </summary>
    private string targetFileName = string.Empty;

    // Methods
    public ExportDialog()
    {
        InitializeComponent();
    }

	protected override void OnAccept()
    {
        // Moves focus to the toolbar before saving, so the input control that had focus loses it
        // before its value is read.
        ToolBar.Select();
        if (!SaveToModel())
        {
            return;
        }
        base.Cursor = Cursors.WaitCursor;
        // Lets the wait cursor and the status text show before the export blocks the UI thread.
        Application.DoEvents();
        ((IEntryService)GetModel()).GetSession().ShowStatus("Probíhá vytváření souboru", false);
        // On failure the dialog stays open with the error text from the service; only success
        // records the export time and closes it with OK.
        if (!((IEntryService)GetModel()).ExportTo(targetFileName))
        {
            ((IEntryService)GetModel()).GetSession().ShowError(string.Format("Při vytváření dat se vyskytla chyba.\n\n{0}", ((IEntryService)GetModel()).GetLastError()));
            base.Cursor = Cursors.Default;
        }
        else
        {
            ((IEntryService)GetModel()).GetSession().ShowInfo(string.Format("Soubor pro tisk štitků\n\n{0}\n\nbyl úspěšně vytvořen.", targetFileName));
            ((IEntryService)GetModel()).SetLastExport(DateTime.Now);
            base.Cursor = Cursors.Default;
            base.DialogResult = DialogResult.OK;
        }
    }

	protected override bool LoadFromModel()
    {
        bool flag = false;
        if (!base.LoadFromModel())
        {
            return flag;
        }
        ExtraButton.Text = "Export dat ze skupiny";
        targetPathBox.SetText(((IEntryService)GetModel()).GetTargetPath());
        copyPreferCheckBox.Checked = ((IEntryService)GetModel()).GetUseCopyPreferred();
        onlyExportCheckBox.Checked = ((IEntryService)GetModel()).GetOnlyGenerate();
        stickerCountBox.SetValue(((IEntryService)GetModel()).GetStickerCount());
        Label label = versionLabel;
        string shortDateString;
        // The helper's empty-date value marks an entry that was never exported, and it is shown as
        // "-" rather than as a date.
        if (((IEntryService)GetModel()).GetLastExport() == AppUtilities.BindingHelper.GetEmptyDate())
        {
            shortDateString = "-";
        }
        else
        {
            DateTime maxValue = ((IEntryService)GetModel()).GetLastExport();
            shortDateString = maxValue.ToShortDateString();
        }
        label.Text = shortDateString;
        UpdateControlStates();
        flag = true;
        return flag;
    }

	protected override bool SaveToModel()
    {
        bool flag = false;
        if (!base.SaveToModel())
        {
            return flag;
        }
        // A blank or whitespace-only path stops the save before any setting is written to the
        // model.
        if (string.IsNullOrEmpty(targetPathBox.GetText().Trim()))
        {
            ((IEntryService)GetModel()).GetSession().ShowInfo("Je nutné změnit cílovou cestu a název souboru, nebo se změny neprojeví.");
            return flag;
        }
        ((IEntryService)GetModel()).SetTargetPath(targetPathBox.GetText());
        ((IEntryService)GetModel()).SetUseCopyPreferred(copyPreferCheckBox.Checked);
        ((IEntryService)GetModel()).SetOnlyGenerate(onlyExportCheckBox.Checked);
        ((IEntryService)GetModel()).SetStickerCount((int)stickerCountBox.GetValue());
        // Read after SetTargetPath, so the file that is checked and later exported comes from the
        // model, not straight from the text box.
        targetFileName = ((IEntryService)GetModel()).GetTargetFileName();
        // Any answer other than Yes to the overwrite prompt cancels. The settings stored above
        // stay on the model even then.
        if (File.Exists(targetFileName) && (((IEntryService)GetModel()).GetSession().ShowMessage(string.Format("V požadovaném umístění již soubor existuje.\n\n{0}\n\nSoubor bude přepsán novým.\nPřejete si pokračovat v exportu?", targetFileName), "Soubory se jmény již existují.", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes))
        {
            return flag;
        }
        flag = true;
        return flag;
    }

    private void OnBrowseClick(object sender, EventArgs e)
    {
        BrowseTargetPath();
    }

	/// <summary>
	/// Opens the save dialog in the folder of the current path, if one is typed, and replaces the
	/// path only when the user confirms with OK.
	/// </summary>
	private void BrowseTargetPath()
    {
        base.Cursor = Cursors.WaitCursor;
        using (SaveFileDialog dialog = new SaveFileDialog())
        {
            dialog.Title = "Zvolte umístění a název souboru";
            if (!string.IsNullOrEmpty(targetPathBox.GetText()))
            {
                dialog.InitialDirectory = AppUtilities.BindingHelper.GetDirectoryName(targetPathBox.GetText());
            }
            dialog.Filter = "Aplikační soubory (TPS5)|*.TPS5|Všechny soubory (*.*)|*.*";
            dialog.FilterIndex = 0;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                targetPathBox.SetText(dialog.FileName);
            }
        }
        base.Cursor = Cursors.Default;
    }

	protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

	private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ExportDialog));
        panel = new Panel();
        infoPanel = new Panel();
        infoLabel = new Label();
        infoPictureBox = new PictureBox();
        versionLabel = new Label();
        versionCaptionLabel = new Label();
        stickerCountBox = new DecimalTextBox();
        onlyExportCheckBox = new CheckBox();
        copyPreferCheckBox = new CheckBox();
        targetPathLabel = new Label();
        targetPathBox = new SearchPanel();
        panel.SuspendLayout();
        infoPanel.SuspendLayout();
        ((ISupportInitialize)infoPictureBox).BeginInit();
        base.SuspendLayout();
        panel.Controls.Add(infoPanel);
        panel.Controls.Add(versionLabel);
        panel.Controls.Add(versionCaptionLabel);
        panel.Controls.Add(stickerCountBox);
        panel.Controls.Add(onlyExportCheckBox);
        panel.Controls.Add(copyPreferCheckBox);
        panel.Controls.Add(targetPathLabel);
        panel.Controls.Add(targetPathBox);
        panel.Dock = DockStyle.Fill;
        panel.Location = new System.Drawing.Point(0, 0x1f);
        panel.Name = "_panel";
        panel.Size = new System.Drawing.Size(0x1dd, 0xd7);
        panel.TabIndex = 4;
        infoPanel.BackColor = Color.DimGray;
        infoPanel.Controls.Add(infoLabel);
        infoPanel.Controls.Add(infoPictureBox);
        infoPanel.Dock = DockStyle.Bottom;
        infoPanel.Location = new System.Drawing.Point(0, 0xa1);
        infoPanel.Name = "panel1";
        infoPanel.Size = new System.Drawing.Size(0x1dd, 0x36);
        infoPanel.TabIndex = 0x15;
        infoLabel.ForeColor = Color.White;
        infoLabel.Location = new System.Drawing.Point(0x1a, 4);
        infoLabel.Name = "label6";
        infoLabel.Size = new System.Drawing.Size(0x1bd, 0x2f);
        infoLabel.TabIndex = 3;
        infoLabel.Text = resources.GetString("label6.Text");
        infoPictureBox.Image = (Image)resources.GetObject("_infoPB.Image");
        infoPictureBox.Location = new System.Drawing.Point(4, 4);
        infoPictureBox.Name = "_infoPB";
        infoPictureBox.Size = new System.Drawing.Size(0x10, 0x10);
        infoPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
        infoPictureBox.TabIndex = 2;
        infoPictureBox.TabStop = false;
        versionLabel.AutoSize = true;
        versionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Bold);
        versionLabel.Location = new System.Drawing.Point(0x8a, 130);
        versionLabel.Name = "_versionL";
        versionLabel.Size = new System.Drawing.Size(15, 15);
        versionLabel.TabIndex = 20;
        versionLabel.Text = "0";
        versionCaptionLabel.AutoSize = true;
        versionCaptionLabel.Location = new System.Drawing.Point(8, 130);
        versionCaptionLabel.Name = "label2";
        versionCaptionLabel.Size = new System.Drawing.Size(0x83, 0x0f);
        versionCaptionLabel.TabIndex = 0x13;
        versionCaptionLabel.Text = "Generováno v_v ERM:";
        stickerCountBox.SetAllowEmpty(true);
        stickerCountBox.SetDecimalPlaces(0);
        stickerCountBox.SetPrefix("");
        stickerCountBox.SetEmptyText("0");
        DecimalTextBox stickerCountBox2 = stickerCountBox;
        int[] bits = new int[] { 0, 0, 0, 0 };
        stickerCountBox2.SetMinimum(new decimal(bits));
        stickerCountBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f);
        stickerCountBox.Location = new System.Drawing.Point(0x116, 0x60);
        stickerCountBox.SetFormat("0;0");
        stickerCountBox.SetDefaultText("0");
        stickerCountBox.Name = "_stickerCountUD";
        DecimalTextBox stickerCountBox3 = stickerCountBox;
        bits = new int[] { 0, 0, 0, 0 };
        stickerCountBox3.SetValue(new decimal(bits));
        stickerCountBox.Size = new System.Drawing.Size(0x1a, 0x17);
        stickerCountBox.TabIndex = 0x12;
        stickerCountBox.Text = "0";
        stickerCountBox.TextAlign = HorizontalAlignment.Right;
        onlyExportCheckBox.AutoSize = true;
        onlyExportCheckBox.Location = new System.Drawing.Point(8, 0x62);
        onlyExportCheckBox.Name = "_onlyExportCB";
        onlyExportCheckBox.Size = new System.Drawing.Size(0x1d3, 0x13);
        onlyExportCheckBox.TabIndex = 10;
        onlyExportCheckBox.Text = "Pouze generovat PC štítky a přidělit čísla v_v ERM.";
        onlyExportCheckBox.UseVisualStyleBackColor = true;
        copyPreferCheckBox.AutoSize = true;
        copyPreferCheckBox.Location = new System.Drawing.Point(8, 0x4a);
        copyPreferCheckBox.Name = "_copyPreferCB";
        copyPreferCheckBox.Size = new System.Drawing.Size(0x14e, 0x13);
        copyPreferCheckBox.TabIndex = 9;
        copyPreferCheckBox.Text = "Použít upřednostňovaný obrázek ze složky Copy.";
        copyPreferCheckBox.UseVisualStyleBackColor = true;
        targetPathLabel.AutoSize = true;
        targetPathLabel.Location = new System.Drawing.Point(8, 14);
        targetPathLabel.Name = "label4";
        targetPathLabel.Size = new System.Drawing.Size(0xbb, 0x0f);
        targetPathLabel.TabIndex = 8;
        targetPathLabel.Text = "Složka (*.TPS5) s daty pro PC štítek";
        targetPathBox.SetText("");
        targetPathBox.SetReadOnly(false);
        targetPathBox.Location = new System.Drawing.Point(8, 0x20);
        targetPathBox.MaximumSize = new System.Drawing.Size(0x91d, 0x17);
        targetPathBox.SetMaxLength(0x7fff);
        targetPathBox.Name = "_targetPathTB";
        targetPathBox.SetButtonVisible(true);
        targetPathBox.SetButtonImage((Image)resources.GetObject("targetPathTB._buttonImage"));
        targetPathBox.Size = new System.Drawing.Size(0x1cc, 0x17);
        targetPathBox.TabIndex = 7;
        targetPathBox.SetToolTipText(null);
        targetPathBox.AddButtonClick(new EventHandler(OnBrowseClick));
        base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(0x1dd, 246);
        base.Controls.Add(panel);
        base.Name = "ExportDlg";
        this.Text = "Export dat pro tisk štítků";
        base.Controls.SetChildIndex(panel, 0);
        panel.ResumeLayout(false);
        panel.PerformLayout();
        infoPanel.ResumeLayout(false);
        infoPanel.PerformLayout();
        ((ISupportInitialize)infoPictureBox).EndInit();
        base.ResumeLayout(false);
        base.PerformLayout();
    }
}

/// <summary>
/// Plain holder for one entry's fields plus the DataTable and counter repository it is checked
/// against. CreateEntry and LoadFromRow each fill it and return whether the user confirmed the edit
/// dialog.
/// </summary>
internal sealed class EntryRecord : ModelBase
{
    // Fields
    private bool isEditable;
    private DataTable table;
    private SettingsRepository sequence;
    private Guid id;
    private string title;
    private string note;
    private ColumnKind kind;
    private bool isDefault;
    private int level;
    private int rank;
    private bool isLocked;

    /// <summary>
    /// The session, table and repository are stored before the defaults, so the record is fully set
    /// up before any dialog can read it.
    /// </summary>
    public EntryRecord(AppSession session, DataTable table, SettingsRepository sequence)
    {
        SetSession(session);
        SetTable(table);
        SetSequence(sequence);
        InitializeDefaults();
    }

    // Methods
    public bool GetIsEditable()
    {
        return isEditable;
    }

	public void SetIsEditable(bool value)
    {
        isEditable = value;
    }

	public DataTable GetTable()
    {
        return table;
    }

	public void SetTable(DataTable value)
    {
        table = value;
    }

	public SettingsRepository GetSequence()
    {
        return sequence;
    }

	public void SetSequence(SettingsRepository value)
    {
        sequence = value;
    }

	public Guid GetId()
    {
        return id;
    }

	public void SetId(Guid value)
    {
        id = value;
    }

	public string GetTitle()
    {
        return title;
    }

	public void SetTitle(string value)
    {
        title = value;
    }

	public string GetNote()
    {
        return note;
    }

	public void SetNote(string value)
    {
        note = value;
    }

	public ColumnKind GetKind()
    {
        return kind;
    }

	public void SetKind(ColumnKind value)
    {
        kind = value;
    }

	public bool GetIsDefault()
    {
        return isDefault;
    }

	public void SetIsDefault(bool value)
    {
        isDefault = value;
    }

	public int GetLevel()
    {
        return level;
    }

	public void SetLevel(int value)
    {
        level = value;
    }

	public int GetRank()
    {
        return rank;
    }

	public void SetRank(int value)
    {
        rank = value;
    }

	public bool GetIsLocked()
    {
        return isLocked;
    }

	public void SetIsLocked(bool value)
    {
        isLocked = value;
    }

	/// <summary>
	/// New entries can change name and kind. Their title is a generated column name that is not yet
	/// in the table.
	/// </summary>
	public bool CreateEntry()
    {
        SetIsEditable(true);
        SetTitle(GenerateUniqueName());
        return ShowEditDialog();
    }

	/// <summary>
	/// Each column is cast directly to its type, so a DBNull or a value of another type in any of
	/// them throws InvalidCastException before the dialog opens.
	/// </summary>
	public bool LoadFromRow(DataRow row)
    {
        SetIsEditable(false);
        SetId((Guid) row["Id"]);
        SetTitle(row["ColumnName"].ToString());
        SetNote(row["Value"].ToString());
        SetKind((ColumnKind) row["OperativeDataType"]);
        SetLevel((int) row["PagesCountHeader"]);
        SetIsDefault((bool) row["Description"]);
        SetRank((int) row["Denotation"]);
        SetIsLocked((bool) row["Hidden"]);
        return ShowEditDialog();
    }

	/// <summary>
	/// Raises the repository's page counter before every try and keeps the raised value even when
	/// the name is taken. For example, with the counter at 4 and a column "_padc5" already in the
	/// table, it tries "_padc5", then returns "_padc6" with the counter at 6.
	/// </summary>
	public string GenerateUniqueName()
    {
        int num = 0;
        string str = string.Empty;
        do
        {
            SettingsRepository repository = GetSequence();
            repository.SetPageCount(repository.GetPageCount() + 1);
            string filterExpression = "_padc{0}";
            num = GetSequence().GetPageCount();
            str = string.Format(filterExpression, num.ToString());
        }
        while (GetTable().Columns.Contains(str));
        return str;
    }

	/// <summary>
	/// The dialog edits this instance in place and is disposed when it closes. The result is true
	/// only for OK, so the caller must not trust the fields after a cancel.
	/// </summary>
	private bool ShowEditDialog()
    {
        bool flag = false;
        using (EntryEditDialog dialog = new EntryEditDialog())
        {
            dialog.SetModel(this);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                flag = true;
            }
        }
        return flag;
    }

	/// <summary>
	/// Gives each new record its own Guid, so it never matches an existing row's Id. It also starts
	/// with level 2, kind Normal, not default, rank 0 and locked.
	/// </summary>
	private void InitializeDefaults()
    {
        SetId(Guid.NewGuid());
        SetTitle(string.Empty);
        SetNote(string.Empty);
        SetKind(ColumnKind.Normal);
        SetLevel(2);
        SetIsDefault(false);
        SetRank(0);
        SetIsLocked(true);
    }
}
