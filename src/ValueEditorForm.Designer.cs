#pragma warning disable 1591

using System;
using System.Data;
using System.Windows.Forms;

partial class ValueEditorForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.Windows.Forms.BindingSource bindingSource;
    bool loadingInBackground = false;
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Panel panelMain;
    private System.Windows.Forms.TextBox textBoxValue;
    private System.Windows.Forms.Label labelValue;
    private System.Windows.Forms.ComboBox comboBoxFields;
    private System.Windows.Forms.Label labelField;
    private DecimalTextBox numericValue;
    private System.Windows.Forms.Panel panelHint;
    private System.Windows.Forms.Label labelHint;
    private System.Windows.Forms.PictureBox pictureHint;
    private ClearableDatePicker dateValue;
    private System.Windows.Forms.Label labelInfo;

    protected override bool LoadFromModel() {
        bool ret = false;

        loadingInBackground = true;

        if (!base.LoadFromModel()) return ret;

        dateValue.SelectedDate = DateTime.Now.Date;

        bindingSource = new BindingSource();
        bindingSource.DataSource = ((EditorModel)GetModel()).Table();
        comboBoxFields.DataSource = bindingSource;
        comboBoxFields.DisplayMember = "Display";

        if (!string.IsNullOrEmpty(((EditorModel)GetModel()).Label()))
            AppUtilities.BindingHelper.ListBoxSelect(bindingSource, "Name", ((EditorModel)GetModel()).Label());
        bindingSource.PositionChanged += new EventHandler(bindingSource_PositionChanged);
        loadingInBackground = false;
        ret = true;

        return ret;
    }

    protected override bool SaveToModel() {
        bool ret = false;
        if (!base.SaveToModel()) return ret;
        if (bindingSource.Current == null) return ret;

        DataRow dsRow = ((DataRowView)bindingSource.Current).Row;

        ((EditorModel)GetModel()).Label(dsRow["Name"].ToString());
        switch ((ColumnKind)dsRow["FieldType"]) {
            case ColumnKind.Text:
                ((EditorModel)GetModel()).Tag(textBoxValue.Text);
                break;

            case ColumnKind.Integer:
            case ColumnKind.DecimalNumbers:
                if ((ColumnKind)dsRow["FieldType"] == ColumnKind.Integer)
                    ((EditorModel)GetModel()).Tag((int)numericValue.GetValue());
                else ((EditorModel)GetModel()).Tag(numericValue.GetValue());
                break;

            case ColumnKind.Date:
                DateTime d = dateValue.SelectedDate.Date;
                if (d == AppUtilities.BindingHelper.GetEmptyDate()) d = DateTime.MinValue;
                ((EditorModel)GetModel()).Tag(d);
                break;
        }

        ret = true;
        return ret;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValueEditorForm));
        this.panelMain = new System.Windows.Forms.Panel();
        this.labelInfo = new System.Windows.Forms.Label();
        this.dateValue = new ClearableDatePicker();
        this.numericValue = new DecimalTextBox();
        this.panelHint = new System.Windows.Forms.Panel();
        this.labelHint = new System.Windows.Forms.Label();
        this.pictureHint = new System.Windows.Forms.PictureBox();
        this.textBoxValue = new System.Windows.Forms.TextBox();
        this.labelValue = new System.Windows.Forms.Label();
        this.comboBoxFields = new System.Windows.Forms.ComboBox();
        this.labelField = new System.Windows.Forms.Label();
        this.panelMain.SuspendLayout();
        this.panelHint.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureHint)).BeginInit();
        this.SuspendLayout();
        // 
        // panelMain
        // 
        this.panelMain.Controls.Add(this.labelInfo);
        this.panelMain.Controls.Add(this.dateValue);
        this.panelMain.Controls.Add(this.numericValue);
        this.panelMain.Controls.Add(this.panelHint);
        this.panelMain.Controls.Add(this.textBoxValue);
        this.panelMain.Controls.Add(this.labelValue);
        this.panelMain.Controls.Add(this.comboBoxFields);
        this.panelMain.Controls.Add(this.labelField);
        this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelMain.Location = new System.Drawing.Point(0, 31);
        this.panelMain.Name = "panelMain";
        this.panelMain.Size = new System.Drawing.Size(583, 201);
        this.panelMain.TabIndex = 4;
        // 
        // labelInfo
        // 
        this.labelInfo.ForeColor = System.Drawing.Color.DimGray;
        this.labelInfo.Location = new System.Drawing.Point(8, 62);
        this.labelInfo.Name = "labelInfo";
        this.labelInfo.Size = new System.Drawing.Size(245, 52);
        this.labelInfo.TabIndex = 10;
        this.labelInfo.Text = "Interval uzavírá (bude tedy obashovat) obě data.";
        this.labelInfo.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // dateValue
        // 
        this.dateValue.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dateValue.Location = new System.Drawing.Point(265, 32);
        this.dateValue.Name = "dateValue";
        this.dateValue.Size = new System.Drawing.Size(100, 23);
        this.dateValue.TabIndex = 9;
        this.dateValue.SelectedDate = new System.DateTime(2015, 12, 5, 12, 36, 47, 927);
        // 
        // numericValue
        // 
        this.numericValue.AllowNegative = true;
        this.numericValue.SetDecimalPlaces(2);
        this.numericValue.DecimalSeparator = StringTable.GetString(-47427598);
        this.numericValue.GroupSeparator = StringTable.GetString(-47427606);
        this.numericValue.InitialValue = new decimal(new int[] {
        0,
        0,
        0,
        131072});
        this.numericValue.Location = new System.Drawing.Point(265, 32);
        this.numericValue.MinusSign = StringTable.GetString(-47398005);
        this.numericValue.SetEmptyText(StringTable.GetString(-47397961));
        this.numericValue.Name = "numericValue";
        this.numericValue.SetValue(new decimal(new int[] {
        0,
        0,
        0,
        131072}));
        this.numericValue.Size = new System.Drawing.Size(100, 23);
        this.numericValue.TabIndex = 8;
        this.numericValue.Text = StringTable.GetString(-47397935);
        this.numericValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // panelHint
        // 
        this.panelHint.BackColor = System.Drawing.Color.DimGray;
        this.panelHint.Controls.Add(this.labelHint);
        this.panelHint.Controls.Add(this.pictureHint);
        this.panelHint.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panelHint.Location = new System.Drawing.Point(0, 125);
        this.panelHint.Name = "panelHint";
        this.panelHint.Size = new System.Drawing.Size(583, 76);
        this.panelHint.TabIndex = 7;
        // 
        // labelHint
        // 
        this.labelHint.ForeColor = System.Drawing.Color.White;
        this.labelHint.Location = new System.Drawing.Point(27, 7);
        this.labelHint.Name = "labelHint";
        this.labelHint.Size = new System.Drawing.Size(553, 62);
        this.labelHint.TabIndex = 1;
        this.labelHint.Text = resources.GetString("labelHint.Text");
        // 
        // pictureHint
        // 
        this.pictureHint.Image = ((System.Drawing.Image)(resources.GetObject("pictureHint.Image")));
        this.pictureHint.Location = new System.Drawing.Point(5, 7);
        this.pictureHint.Name = "pictureHint";
        this.pictureHint.Size = new System.Drawing.Size(16, 16);
        this.pictureHint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pictureHint.TabIndex = 0;
        this.pictureHint.TabStop = false;
        // 
        // textBoxValue
        // 
        this.textBoxValue.Location = new System.Drawing.Point(265, 32);
        this.textBoxValue.Multiline = true;
        this.textBoxValue.Name = "textBoxValue";
        this.textBoxValue.Size = new System.Drawing.Size(306, 82);
        this.textBoxValue.TabIndex = 6;
        // 
        // labelValue
        // 
        this.labelValue.AutoSize = true;
        this.labelValue.Location = new System.Drawing.Point(265, 14);
        this.labelValue.Name = "labelValue";
        this.labelValue.Size = new System.Drawing.Size(102, 15);
        this.labelValue.TabIndex = 5;
        this.labelValue.Text = "Hodnota vyrovnání";
        // 
        // comboBoxFields
        // 
        this.comboBoxFields.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxFields.FormattingEnabled = true;
        this.comboBoxFields.Location = new System.Drawing.Point(8, 32);
        this.comboBoxFields.Name = "comboBoxFields";
        this.comboBoxFields.Size = new System.Drawing.Size(245, 23);
        this.comboBoxFields.TabIndex = 4;
        // 
        // labelField
        // 
        this.labelField.AutoSize = true;
        this.labelField.Location = new System.Drawing.Point(8, 14);
        this.labelField.Name = "labelField";
        this.labelField.Size = new System.Drawing.Size(83, 15);
        this.labelField.TabIndex = 0;
        this.labelField.Text = "Seznam položek";
        // 
        // Compare
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(583, 232);
        this.Controls.Add(this.panelMain);
        this.Name = "Compare";
        this.Text = "Podmínka \"je-li pole\"";
        this.Controls.SetChildIndex(this.panelMain, 0);
        this.panelMain.ResumeLayout(false);
        this.panelMain.PerformLayout();
        this.panelHint.ResumeLayout(false);
        this.panelHint.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureHint)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
