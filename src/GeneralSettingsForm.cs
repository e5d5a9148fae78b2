/*
 * Provides a dialog with two checkboxes on a single tab whose headers are hidden, bound to an
 * ApplicationSettings model. LoadFromModel copies the model's AutoSave and ConfirmOnExit values
 * into the boxes, and SaveToModel copies the box states back. In both directions the base class
 * step runs first, and a false from it stops the copy.
 */
using System.Windows.Forms;

internal sealed class GeneralSettingsForm : BaseForm
{
    private System.ComponentModel.IContainer components;

    private compex.TabControlEx tabEditor;
    private System.Windows.Forms.TabPage tabGeneral;
    private System.Windows.Forms.CheckBox chkAutoSave;
    private System.Windows.Forms.CheckBox chkConfirmOnExit;

    public GeneralSettingsForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Fills the two checkboxes from the ApplicationSettings passed in through SetModel. That object must
    /// be an ApplicationSettings, or the cast throws.
    /// </summary>
    protected override bool LoadFromModel()
    {
        bool result = false;

        // When the base load fails, the checkboxes keep their designer state, which is unchecked,
        // and false is returned.
        if (!base.LoadFromModel())
            return result;

        chkAutoSave.Checked = ((ApplicationSettings)this.GetModel()).GetAutoSave();
        chkConfirmOnExit.Checked = ((ApplicationSettings)this.GetModel()).GetConfirmOnExit();

        result = true;

        return result;
    }

    /// <summary>
    /// Writes the two checkbox states back into the model. Every other ApplicationSettings field
    /// stays as it was loaded.
    /// </summary>
    protected override bool SaveToModel()
    {
        bool result = false;

        if (!base.SaveToModel())
            return result;

        ((ApplicationSettings)this.GetModel()).SetAutoSave(chkAutoSave.Checked);
        ((ApplicationSettings)this.GetModel()).SetConfirmOnExit(chkConfirmOnExit.Checked);

        result = true;

        return result;
    }

    /// <summary>
    /// Uvolňuje všechny používané prostředky.
    /// </summary>
    /// <param name="disposing">true když jsou spravované prostředky předány danou metodou Dispose; jinak false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Kód vygenerovaný pomocí Návrháře prvků Windows Form

    /// <summary>
    /// Metoda vyžadovaná pro podporu Návrháře - neupravovat
    /// obsah této metody v editoru kódu.
    /// </summary>
    private void InitializeComponent()
    {
        this.tabEditor = new compex.TabControlEx();
        this.tabGeneral = new System.Windows.Forms.TabPage();
        this.chkConfirmOnExit = new System.Windows.Forms.CheckBox();
        this.chkAutoSave = new System.Windows.Forms.CheckBox();
        this.tabEditor.SuspendLayout();
        this.tabGeneral.SuspendLayout();
        this.SuspendLayout();
        // 
        // tabEditor
        // 
        this.tabEditor.Controls.Add(this.tabGeneral);
        this.tabEditor.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabEditor.ItemSize = new System.Drawing.Size(59, 1);
        this.tabEditor.Location = new System.Drawing.Point(0, 31);
        this.tabEditor.Name = "tabEditorGeneral";
        this.tabEditor.SelectedIndex = 0;
        this.tabEditor.ShowTabHeaders = false;
        this.tabEditor.Size = new System.Drawing.Size(296, 83);
        this.tabEditor.TabIndex = 3;
        // 
        // tabGeneral
        // 
        this.tabGeneral.BackColor = System.Drawing.SystemColors.Control;
        this.tabGeneral.Controls.Add(this.chkConfirmOnExit);
        this.tabGeneral.Controls.Add(this.chkAutoSave);
        this.tabGeneral.Location = new System.Drawing.Point(4, 5);
        this.tabGeneral.Name = "and0";
        this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
        this.tabGeneral.Size = new System.Drawing.Size(288, 74);
        this.tabGeneral.TabIndex = 0;
        this.tabGeneral.Text = "and0";
        // 
        // chkConfirmOnExit
        // 
        this.chkConfirmOnExit.AutoSize = true;
        this.chkConfirmOnExit.Location = new System.Drawing.Point(14, 42);
        this.chkConfirmOnExit.Name = "chkVertRotace";
        this.chkConfirmOnExit.Size = new System.Drawing.Size(226, 19);
        this.chkConfirmOnExit.TabIndex = 1;
        this.chkConfirmOnExit.Text = "do formátu záhlaví doplnit vertikální titulky";
        this.chkConfirmOnExit.UseVisualStyleBackColor = true;
        // 
        // chkAutoSave
        // 
        this.chkAutoSave.AutoSize = true;
        this.chkAutoSave.Location = new System.Drawing.Point(14, 16);
        this.chkAutoSave.Name = "chkNovaVerzeVsechny";
        this.chkAutoSave.Size = new System.Drawing.Size(220, 19);
        this.chkAutoSave.TabIndex = 0;
        this.chkAutoSave.Text = "založit novou verzi a použít ji všude (=TRUE)";
        this.chkAutoSave.UseVisualStyleBackColor = true;
        // 
        // GeneralSettingsForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(296, 114);
        this.Controls.Add(this.tabEditor);
        this.Name = "four";
        this.Text = "PrintEditor";
        this.Controls.SetChildIndex(this.tabEditor, 0);
        this.tabEditor.ResumeLayout(false);
        this.tabGeneral.ResumeLayout(false);
        this.tabGeneral.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion
}
