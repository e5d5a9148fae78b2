/*
 * Two modal dialogs edit small models. FilePathDialog shows and checks a file path held by
 * FileLibrary, and ChoiceDialog picks one of three row scopes held by ChoiceOption. Each model
 * creates its dialog, passes itself in through SetModel and returns true only when the dialog
 * closes with OK. Both dialogs override the BaseForm hooks LoadFromModel and SaveToModel, calling
 * the base version first and stopping if it returns false. FileLibrary also moves files between
 * the session's data directory and folders it is given or builds from the temp directory,
 * recording any failure through ReportError and returning false.
 */
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword

using System;
using System.IO;
using System.Windows.Forms;

internal sealed class FilePathDialog : BaseForm
{


    private System.ComponentModel.IContainer additionalComponents;

    private System.Windows.Forms.Panel mainPanel;
    private System.Windows.Forms.Panel infoPanel;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Label label3;
    /// <summary>
    /// Path input with a side button. InitializeComponent wires its button click to OnBrowseClick,
    /// and SaveToModel reads its text.
    /// </summary>
    private SearchPanel oFilePathTextBox;

    public FilePathDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Selecting ToolBar takes focus away from the path input before validation, so the input's
    /// leave and validation events run before SaveToModel reads it. When SaveToModel fails,
    /// DialogResult is left unset and the modal dialog stays open for correction.
    /// </summary>
    protected override void OnAccept()
    {
        ToolBar.Select();

        if (!SaveToModel())
            return;

        base.DialogResult = DialogResult.OK;

    }

    protected override bool LoadFromModel()
    {
        bool functionReturnValue = false;

        if (!base.LoadFromModel())
            return functionReturnValue;

        ExtraButton.Text = StringTable.GetString(-47425145);

        // Fills the input from the model. The cast means the model set through SetModel must be a
        // FileLibrary.
        oFilePathTextBox.SetText(((FileLibrary)GetModel()).GetPath());

        UpdateControlStates();

        functionReturnValue = true;
        return functionReturnValue;
    }

    protected override bool SaveToModel()
    {
        bool functionReturnValue = false;

        if (!base.SaveToModel())
            return functionReturnValue;

        // A blank or whitespace-only entry shows an info message, and the model is left unchanged.
        if (string.IsNullOrEmpty(oFilePathTextBox.GetText().Trim()))
        {
            ((FileLibrary)GetModel()).GetSession().ShowInfo(StringTable.GetString(-47394828));
            return functionReturnValue;
        }

        // Only a path that names an existing file is stored. A missing file shows an error with
        // the entered text inserted into the message.
        if (!System.IO.File.Exists(oFilePathTextBox.GetText()))
        {
            ((FileLibrary)GetModel()).GetSession().ShowError(string.Format(StringTable.GetString(-47395133), oFilePathTextBox.GetText()));
            return functionReturnValue;
        }

        ((FileLibrary)GetModel()).SetPath(oFilePathTextBox.GetText());

        functionReturnValue = true;
        return functionReturnValue;
    }

    private void OnBrowseClick(object sender, EventArgs e)
    {
        BrowseForFile();
    }

    /// <summary>
    /// The wait cursor covers the OpenFileDialog. With CheckFileExists set, the dialog returns OK
    /// only for an existing file. On cancel, the input keeps its previous text.
    /// </summary>
    private void BrowseForFile()
    {
        this.Cursor = Cursors.WaitCursor;

        OpenFileDialog oDialog = new OpenFileDialog();

        using (oDialog)
        {
            oDialog.Title = StringTable.GetString(-47395370);
            oDialog.Filter = StringTable.GetString(-47395336);

            oDialog.FilterIndex = 0;
            oDialog.CheckFileExists = true;

            if ((oDialog.ShowDialog() == DialogResult.OK))
            {
                oFilePathTextBox.SetText(oDialog.FileName);
            }
        }

        this.Cursor = Cursors.Default;
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && additionalComponents != null)
        {
            additionalComponents.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout: the info panel docks to the bottom of the fill-docked main panel, and the
    /// path input's side button is wired to OnBrowseClick.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(FilePathDialog));
        mainPanel = new System.Windows.Forms.Panel();
        infoPanel = new System.Windows.Forms.Panel();
        label1 = new System.Windows.Forms.Label();
        pictureBox1 = new System.Windows.Forms.PictureBox();
        label3 = new System.Windows.Forms.Label();
        oFilePathTextBox = new SearchPanel();
        mainPanel.SuspendLayout();
        infoPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
        SuspendLayout();
        mainPanel.Controls.Add(infoPanel);
        mainPanel.Controls.Add(label3);
        mainPanel.Controls.Add(oFilePathTextBox);
        mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        mainPanel.Location = new System.Drawing.Point(0, 31);
        mainPanel.Name = "Panel1";
        mainPanel.Size = new System.Drawing.Size(477, 148);
        mainPanel.TabIndex = 5;
        //
        //Panel2
        //
        infoPanel.BackColor = System.Drawing.Color.DimGray;
        infoPanel.Controls.Add(label1);
        infoPanel.Controls.Add(pictureBox1);
        infoPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        infoPanel.Location = new System.Drawing.Point(0, 78);
        infoPanel.Name = "Panel2";
        infoPanel.Size = new System.Drawing.Size(477, 70);
        infoPanel.TabIndex = 21;
        //
        //Label1
        //
        label1.ForeColor = System.Drawing.Color.White;
        label1.Location = new System.Drawing.Point(26, 4);
        label1.Name = "Label1";
        label1.Size = new System.Drawing.Size(445, 60);
        label1.TabIndex = 3;
        label1.Text = resources.GetString("Label1.Text");
        //
        //PictureBox1
        //
        pictureBox1.Image = (System.Drawing.Image)resources.GetObject("PictureBox1.Image");
        pictureBox1.Location = new System.Drawing.Point(4, 4);
        pictureBox1.Name = "PictureBox1";
        pictureBox1.Size = new System.Drawing.Size(16, 16);
        pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        pictureBox1.TabIndex = 2;
        pictureBox1.TabStop = false;
        //
        //Label3
        //
        label3.AutoSize = true;
        label3.Location = new System.Drawing.Point(8, 14);
        label3.Name = "Label3";
        label3.Size = new System.Drawing.Size(170, 15);
        label3.TabIndex = 8;
        label3.Text = "Label3";
        //
        //oFilePathTextBox
        //
        oFilePathTextBox.SetText(string.Empty);
        oFilePathTextBox.SetReadOnly(false);
        oFilePathTextBox.Location = new System.Drawing.Point(8, 32);
        oFilePathTextBox.MaximumSize = new System.Drawing.Size(2333, 23);
        oFilePathTextBox.SetMaxLength(32767);
        oFilePathTextBox.Name = "oFilePathTextBox";
        oFilePathTextBox.SetButtonVisible(true);
        oFilePathTextBox.SetButtonImage((System.Drawing.Image)resources.GetObject("oFilePathTextBox.PathCaptionImage"));
        oFilePathTextBox.Size = new System.Drawing.Size(460, 23);
        oFilePathTextBox.TabIndex = 7;
        oFilePathTextBox.SetToolTipText((string)null);
        oFilePathTextBox.AddButtonClick(new System.EventHandler(OnBrowseClick));
        //
        //FilePathDialog
        //
        AutoScaleDimensions = new System.Drawing.SizeF(7, 15);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(477, 179);
        Controls.Add(mainPanel);
        Name = StringTable.GetString(-47395623);
        Text = "Payment";
        this.Controls.SetChildIndex(mainPanel, 0);
        mainPanel.ResumeLayout(false);
        mainPanel.PerformLayout();
        infoPanel.ResumeLayout(false);
        infoPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
/// <summary>
/// Shows the model's caption and three radio buttons, one per ChoiceKind value, and writes the
/// checked one back to the ChoiceOption model.
/// </summary>
internal sealed class ChoiceDialog : BaseForm
{

    private System.ComponentModel.IContainer additionalComponents;

    private System.Windows.Forms.Label captionLabel;
    private System.Windows.Forms.Label valueLabel;
    private System.Windows.Forms.GroupBox optionsGroup;
    private System.Windows.Forms.RadioButton selectedRowsRadio;
    private System.Windows.Forms.RadioButton currentRowRadio;
    private System.Windows.Forms.RadioButton allRowsRadio;

    public ChoiceDialog()
    {
        InitializeComponent();
    }

    protected override bool LoadFromModel()
    {
        bool functionReturnValue = false;

        if (!base.LoadFromModel())
            return functionReturnValue;

        valueLabel.Text = ((ChoiceOption)GetModel()).GetCaption();

        // At most one radio button ends up checked from the stored kind. A kind other than these
        // three leaves all of them unchecked.
        allRowsRadio.Checked = ((ChoiceOption)GetModel()).GetChoice() == ChoiceKind.AllRows;

        currentRowRadio.Checked = ((ChoiceOption)GetModel()).GetChoice() == ChoiceKind.CurrentRow;

        selectedRowsRadio.Checked = ((ChoiceOption)GetModel()).GetChoice() == ChoiceKind.SelectedRows;

        functionReturnValue = true;
        return functionReturnValue;
    }

    protected override bool SaveToModel()
    {
        bool functionReturnValue = false;

        if (!base.SaveToModel())
            return functionReturnValue;

        // If no radio button is checked, the stored choice keeps its old value and the save still
        // succeeds.
        if (allRowsRadio.Checked)
        {
            ((ChoiceOption)GetModel()).SetChoice(ChoiceKind.AllRows);
        }
        else if (currentRowRadio.Checked)
        {
            ((ChoiceOption)GetModel()).SetChoice(ChoiceKind.CurrentRow);
        }
        else if (selectedRowsRadio.Checked)
        {
            ((ChoiceOption)GetModel()).SetChoice(ChoiceKind.SelectedRows);
        }

        functionReturnValue = true;
        return functionReturnValue;

    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && additionalComponents != null)
        {
            additionalComponents.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        captionLabel = new System.Windows.Forms.Label();
        valueLabel = new System.Windows.Forms.Label();
        optionsGroup = new System.Windows.Forms.GroupBox();
        selectedRowsRadio = new System.Windows.Forms.RadioButton();
        currentRowRadio = new System.Windows.Forms.RadioButton();
        allRowsRadio = new System.Windows.Forms.RadioButton();
        optionsGroup.SuspendLayout();
        SuspendLayout();
        //
        //captionLabel
        //
        captionLabel.AutoSize = true;
        captionLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        captionLabel.Location = new System.Drawing.Point(8, 46);
        captionLabel.Name = StringTable.GetString(-47428917);
        captionLabel.Size = new System.Drawing.Size(127, 15);
        captionLabel.TabIndex = 3;
        captionLabel.Text = StringTable.GetString(-47396306);
        //
        //Label2
        //
        valueLabel.AutoSize = true;
        valueLabel.Font = new System.Drawing.Font("Arial", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        valueLabel.ForeColor = System.Drawing.Color.SteelBlue;
        valueLabel.Location = new System.Drawing.Point(134, 46);
        valueLabel.Name = "Label2";
        valueLabel.Size = new System.Drawing.Size(15, 15);
        valueLabel.TabIndex = 4;
        valueLabel.Text = "Label1";
        //
        //GroupBox2
        //
        optionsGroup.Controls.Add(selectedRowsRadio);
        optionsGroup.Controls.Add(currentRowRadio);
        optionsGroup.Controls.Add(allRowsRadio);
        optionsGroup.ForeColor = System.Drawing.SystemColors.ControlText;
        optionsGroup.Location = new System.Drawing.Point(8, 73);
        optionsGroup.Name = "GroupBox2";
        optionsGroup.Size = new System.Drawing.Size(343, 115);
        optionsGroup.TabIndex = 5;
        optionsGroup.TabStop = false;
        //
        //RadioButton2
        //
        selectedRowsRadio.AutoSize = true;
        selectedRowsRadio.Location = new System.Drawing.Point(7, 75);
        selectedRowsRadio.Name = "RadioButton2";
        selectedRowsRadio.Size = new System.Drawing.Size(140, 19);
        selectedRowsRadio.TabIndex = 2;
        selectedRowsRadio.TabStop = true;
        selectedRowsRadio.Text = "RadioButton2";
        selectedRowsRadio.UseVisualStyleBackColor = true;
        //
        //currentRowRadio
        //
        currentRowRadio.AutoSize = true;
        currentRowRadio.Location = new System.Drawing.Point(7, 48);
        currentRowRadio.Name = StringTable.GetString(-47396435);
        currentRowRadio.Size = new System.Drawing.Size(109, 19);
        currentRowRadio.TabIndex = 1;
        currentRowRadio.TabStop = true;
        currentRowRadio.Text = StringTable.GetString(-47396385);
        currentRowRadio.UseVisualStyleBackColor = true;
        //
        //RadioButton1
        //
        allRowsRadio.AutoSize = true;
        allRowsRadio.Location = new System.Drawing.Point(7, 22);
        allRowsRadio.Name = "RadioButton1";
        allRowsRadio.Size = new System.Drawing.Size(91, 19);
        allRowsRadio.TabIndex = 0;
        allRowsRadio.TabStop = true;
        allRowsRadio.Text = "RadioButton1";
        allRowsRadio.UseVisualStyleBackColor = true;
        //
        //ChoiceDialog
        //
        AutoScaleDimensions = new System.Drawing.SizeF(7, 15);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(363, 203);
        Controls.Add(optionsGroup);
        Controls.Add(valueLabel);
        Controls.Add(captionLabel);
        Name = StringTable.GetString(-47396581);
        Text = "Payment";
        this.Controls.SetChildIndex(captionLabel, 0);
        this.Controls.SetChildIndex(valueLabel, 0);
        this.Controls.SetChildIndex(optionsGroup, 0);
        optionsGroup.ResumeLayout(false);
        optionsGroup.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
/// <summary>
/// Model for FilePathDialog. It holds one file path and offers file moves that use the session's
/// data and temp directories.
/// </summary>
internal sealed class FileLibrary : ModelBase
{

    #region " base "
    private string path;

    public string GetPath()
    {
        return path;
    }

    public void SetPath(string value)
    {
        path = value;
    }

    /// <summary>
    /// Opens FilePathDialog bound to this model and returns true only when it closes with OK.
    /// Finish is called only in that case. The dialog sets OK only after SaveToModel has stored a
    /// path to an existing file.
    /// </summary>
    public bool EditPath()
    {
        bool result = false;

        if (!IsReady())
        {
            GetSession().ShowError(GetLastError());
            return result;
        }

        using (FilePathDialog oDialog = new FilePathDialog())
        {
            oDialog.SetModel(this);

            if (oDialog.ShowDialog() == DialogResult.OK)
            {
                Finish();
                result = true;
            }
        }

        return result;

    }

    public bool IsReady()
    {
        bool functionReturnValue = false;

        functionReturnValue = true;
        return functionReturnValue;
    }

    public bool Finish()
    {
        bool functionReturnValue = false;

        functionReturnValue = true;
        return functionReturnValue;
    }

    /// <summary>
    /// Returns false with the error stored through ReportError when the target check fails, the ValueSet
    /// check fails or the expected file is missing.
    /// </summary>
    public bool ValidateTarget(string sTarget)
    {
        bool functionReturnValue = false;
        string sError = string.Empty;

        // Each check runs only if the previous one passed, so the error reported is always the
        // first failure.
        if (!GetSession().TryCreateDirectory(sTarget, out sError))
        {
            ReportError(sError);
            return functionReturnValue;
        }

        // ValueSet is built from the stored path and the target folder. Its physical name goes
        // into the error text.
        ValueSet oValueSet = new ValueSet(GetPath(), sTarget);

        if (!oValueSet.IsComplete())
        {
            ReportError(string.Format(StringTable.GetString(-47395604), oValueSet.GetPhysicalName()));
            return functionReturnValue;
        }

        if (!System.IO.File.Exists(string.Format(StringTable.GetString(-47395955), sTarget)))
        {
            ReportError(StringTable.GetString(-47395910));
            return functionReturnValue;
        }

        functionReturnValue = true;
        return functionReturnValue;
    }

    /// <summary>
    /// Moves every matching file from the GetDataDirectory folder into a target folder built from GetTempDirectory, creating it
    /// if absent or clearing it through ClearDirectory if present.
    /// </summary>
    public bool MoveAllFiles()
    {
        bool functionReturnValue = false;
        string sError = string.Empty;
        string sTargetDir = string.Format(StringTable.GetString(-47396061), GetSession().GetTempDirectory());

        // An existing target folder is emptied and reused; otherwise it is created. Either failure
        // stops the method before any file is moved.
        if (System.IO.Directory.Exists(sTargetDir))
        {
            if (!AppUtilities.BindingHelper.ClearDirectory(sTargetDir))
            {
                ReportError(string.Format(StringTable.GetString(-47396030), sTargetDir));
                return functionReturnValue;
            }
        }
        else if (!GetSession().TryCreateDirectory(sTargetDir, out sError))
        {
            ReportError(sError);
            return functionReturnValue;
        }

        string sTargetFile = string.Empty;

        // The moves stop at the first failure. Files moved before it stay in the target folder,
        // and the rest stay in the data directory.
        foreach (string sFile in System.IO.Directory.GetFiles(GetSession().GetDataDirectory(), StringTable.GetString(-47419970)))
        {
            sTargetFile = string.Format(StringTable.GetString(-47419980), sTargetDir, AppUtilities.BindingHelper.GetFileName(sFile));

            try
            {
                System.IO.File.Move(sFile, sTargetFile);
            }
            catch (Exception ex)
            {
                ReportError(string.Format(StringTable.GetString(-47396177), sFile, sTargetFile, ex.Message));
                return functionReturnValue;
            }
        }

        functionReturnValue = true;
        return functionReturnValue;
    }

    /// <summary>
    /// Moves matching files from sSourceDir into the GetDataDirectory folder, then deletes sSourceDir with all
    /// that is left in it.
    /// </summary>
    public bool MoveFilesAndDelete(string sSourceDir)
    {
        // Uses the same search pattern and path format as MoveAllFiles, with the direction
        // reversed so files go into the data directory.
        bool functionReturnValue = false;
        string sTargetFile = string.Empty;

        foreach (string sFile in System.IO.Directory.GetFiles(sSourceDir, StringTable.GetString(-47419970)))
        {
            sTargetFile = string.Format(StringTable.GetString(-47419980), GetSession().GetDataDirectory(), AppUtilities.BindingHelper.GetFileName(sFile));

            try
            {
                // File.Move throws when a file of that name already exists in the data directory.
                // The error is reported and the method returns before the source folder is
                // deleted, so files not yet moved are kept.
                System.IO.File.Move(sFile, sTargetFile);
            }
            catch (Exception ex)
            {
                ReportError(string.Format(StringTable.GetString(-47396177), sFile, sTargetFile, ex.Message));
                return functionReturnValue;
            }
        }

        // A failed delete is ignored and does not change the true result.
        try
        {
            System.IO.Directory.Delete(sSourceDir, true);
        }
        catch
        {
        }

        functionReturnValue = true;
        return functionReturnValue;
    }

    #endregion
}
/// <summary>
/// Model for ChoiceDialog: a caption shown as text, and the chosen ChoiceKind.
/// </summary>
internal sealed class ChoiceOption : ModelBase
{

    #region " base "
    private string caption;
    private ChoiceKind choice;

    public string GetCaption()
    {
        return caption;
    }

    public void SetCaption(string value)
    {
        caption = value;
    }

    public ChoiceKind GetChoice()
    {
        return choice;
    }

    public void SetChoice(ChoiceKind value)
    {
        choice = value;
    }

    /// <summary>
    /// Returns true only when ChoiceDialog closes with OK. Unlike EditPath, nothing else is called
    /// on OK.
    /// </summary>
    public bool EditChoice()
    {
        bool result = false;

        using (ChoiceDialog oDialog = new ChoiceDialog())
        {
            oDialog.SetModel(this);

            if (oDialog.ShowDialog() == DialogResult.OK)
            {
                result = true;
            }
        }

        return result;

    }

    #endregion
}
