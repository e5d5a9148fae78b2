#pragma warning disable 1591

using System.Data;
using System.Windows.Forms;

partial class SourceSelectorForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.Windows.Forms.BindingSource bindingSource;
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Panel panelMain;
    private System.Windows.Forms.Label labelField;
    private System.Windows.Forms.ComboBox comboBoxFields;
    private System.Windows.Forms.RadioButton radioButtonOR;
    private System.Windows.Forms.RadioButton radioButtonAND;
    private System.Windows.Forms.PictureBox pictureBoxAND;
    private System.Windows.Forms.PictureBox pictureBoxOR;

    protected override bool LoadFromModel() {
        if (!base.LoadFromModel()) return false;

        bindingSource = new BindingSource();
        bindingSource.DataSource = ((SourceParameter)GetModel()).GetItems();
        comboBoxFields.DataSource = bindingSource;
        comboBoxFields.DisplayMember = "Display";

        if (!string.IsNullOrEmpty(((SourceParameter)GetModel()).GetSelectedKey()))
            AppUtilities.BindingHelper.ListBoxSelect(bindingSource, "Name", ((SourceParameter)GetModel()).GetSelectedKey());

        radioButtonOR.Checked = ((SourceParameter)GetModel()).GetUseDefaultSource();
        radioButtonAND.Checked = !radioButtonOR.Checked;
        return true;
    }

    protected override bool SaveToModel() {
        if (!base.SaveToModel()) return false;
        if (bindingSource.Current == null) return false;

        ((SourceParameter)GetModel()).SetSelectedKey(((DataRowView)bindingSource.Current).Row["Name"].ToString());
        ((SourceParameter)GetModel()).SetUseDefaultSource(radioButtonOR.Checked);
        return true;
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SourceSelectorForm));
        this.panelMain = new System.Windows.Forms.Panel();
        this.pictureBoxAND = new System.Windows.Forms.PictureBox();
        this.pictureBoxOR = new System.Windows.Forms.PictureBox();
        this.comboBoxFields = new System.Windows.Forms.ComboBox();
        this.radioButtonAND = new System.Windows.Forms.RadioButton();
        this.radioButtonOR = new System.Windows.Forms.RadioButton();
        this.labelField = new System.Windows.Forms.Label();
        this.panelMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAND)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOR)).BeginInit();
        this.SuspendLayout();
        // 
        // panelMain
        // 
        this.panelMain.Controls.Add(this.pictureBoxAND);
        this.panelMain.Controls.Add(this.pictureBoxOR);
        this.panelMain.Controls.Add(this.comboBoxFields);
        this.panelMain.Controls.Add(this.radioButtonAND);
        this.panelMain.Controls.Add(this.radioButtonOR);
        this.panelMain.Controls.Add(this.labelField);
        this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelMain.Location = new System.Drawing.Point(0, 31);
        this.panelMain.Name = "panelMain";
        this.panelMain.Size = new System.Drawing.Size(396, 112);
        this.panelMain.TabIndex = 3;
        // 
        // pictureBoxAND
        // 
        this.pictureBoxAND.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxAND.Image")));
        this.pictureBoxAND.Location = new System.Drawing.Point(19, 70);
        this.pictureBoxAND.Name = "pictureBoxAND";
        this.pictureBoxAND.Size = new System.Drawing.Size(16, 16);
        this.pictureBoxAND.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pictureBoxAND.TabIndex = 6;
        this.pictureBoxAND.TabStop = false;
        // 
        // pictureBoxOR
        // 
        this.pictureBoxOR.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxOR.Image")));
        this.pictureBoxOR.Location = new System.Drawing.Point(19, 43);
        this.pictureBoxOR.Name = "pictureBoxOR";
        this.pictureBoxOR.Size = new System.Drawing.Size(16, 16);
        this.pictureBoxOR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pictureBoxOR.TabIndex = 5;
        this.pictureBoxOR.TabStop = false;
        // 
        // comboBoxFields
        // 
        this.comboBoxFields.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxFields.FormattingEnabled = true;
        this.comboBoxFields.Location = new System.Drawing.Point(140, 10);
        this.comboBoxFields.Name = "comboBoxFields";
        this.comboBoxFields.Size = new System.Drawing.Size(245, 23);
        this.comboBoxFields.TabIndex = 4;
        // 
        // radioButtonAND
        // 
        this.radioButtonAND.AutoSize = true;
        this.radioButtonAND.Location = new System.Drawing.Point(47, 69);
        this.radioButtonAND.Name = "radioButtonAND";
        this.radioButtonAND.Size = new System.Drawing.Size(72, 19);
        this.radioButtonAND.TabIndex = 3;
        this.radioButtonAND.TabStop = true;
        this.radioButtonAND.Text = "Všechny";
        this.radioButtonAND.UseVisualStyleBackColor = true;
        // 
        // radioButtonOR
        // 
        this.radioButtonOR.AutoSize = true;
        this.radioButtonOR.Location = new System.Drawing.Point(47, 43);
        this.radioButtonOR.Name = "radioButtonOR";
        this.radioButtonOR.Size = new System.Drawing.Size(78, 19);
        this.radioButtonOR.TabIndex = 2;
        this.radioButtonOR.TabStop = true;
        this.radioButtonOR.Text = "Někt(e)rá";
        this.radioButtonOR.UseVisualStyleBackColor = true;
        // 
        // labelField
        // 
        this.labelField.AutoSize = true;
        this.labelField.Location = new System.Drawing.Point(8, 14);
        this.labelField.Name = "labelField";
        this.labelField.Size = new System.Drawing.Size(120, 15);
        this.labelField.TabIndex = 0;
        this.labelField.Text = "Alespoň jedna položka";
        // 
        // GroupBy
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(396, 143);
        this.Controls.Add(this.panelMain);
        this.Name = "GroupBy";
        this.Text = "Podmínka \"zobrazit-je-li pole\"";
        this.Controls.SetChildIndex(this.panelMain, 0);
        this.panelMain.ResumeLayout(false);
        this.panelMain.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAND)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOR)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
