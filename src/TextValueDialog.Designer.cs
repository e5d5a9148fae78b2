partial class TextValueDialog
{
    #region Windows Form Designer generated code

    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private System.Windows.Forms.Panel panel;
    private System.Windows.Forms.Label label;
    private System.Windows.Forms.TextBox textBox;

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.panel = new System.Windows.Forms.Panel();
        this.textBox = new System.Windows.Forms.TextBox();
        this.label = new System.Windows.Forms.Label();
        this.panel.SuspendLayout();
        this.SuspendLayout();
        // 
        // _panel
        // 
        this.panel.Controls.Add(this.textBox);
        this.panel.Controls.Add(this.label);
        this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel.Location = new System.Drawing.Point(0, 31);
        this.panel.Name = "_panel";
        this.panel.Size = new System.Drawing.Size(285, 67);
        this.panel.TabIndex = 5;
        // 
        // _text1
        // 
        this.textBox.Location = new System.Drawing.Point(8, 26);
        this.textBox.Name = "_text1";
        this.textBox.Size = new System.Drawing.Size(265, 23);
        this.textBox.TabIndex = 1;
        // 
        // _label1
        // 
        this.label.AutoSize = true;
        this.label.Font = new System.Drawing.Font("Tahoma", 9F);
        this.label.ForeColor = System.Drawing.Color.Black;
        this.label.Location = new System.Drawing.Point(8, 8);
        this.label.Name = "_label1";
        this.label.Size = new System.Drawing.Size(73, 15);
        this.label.TabIndex = 0;
        this.label.Text = "_label1";
        // 
        // GalmerixColNameForm523
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(285, 98);
        this.Controls.Add(this.panel);
        this.Name = "GalmerixColNameForm523";
        this.Text = "GalmerixColNameForm523";
        this.Controls.SetChildIndex(this.panel, 0);
        this.panel.ResumeLayout(false);
        this.panel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion
}
