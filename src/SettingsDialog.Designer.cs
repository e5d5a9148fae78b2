partial class SettingsDialog
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsDialog));
        this.panelTop = new System.Windows.Forms.Panel();
        this.lblPoznamka = new System.Windows.Forms.Label();
        this.txtUzivatel = new System.Windows.Forms.TextBox();
        this.label3 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.cboObsazeni = new System.Windows.Forms.ComboBox();
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.lblTitle = new System.Windows.Forms.Label();
        this.panelTop.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        this.SuspendLayout();
        // 
        // panelTop
        // 
        this.panelTop.BackColor = System.Drawing.SystemColors.Control;
        this.panelTop.Controls.Add(this.lblPoznamka);
        this.panelTop.Controls.Add(this.txtUzivatel);
        this.panelTop.Controls.Add(this.label3);
        this.panelTop.Controls.Add(this.label2);
        this.panelTop.Controls.Add(this.cboObsazeni);
        this.panelTop.Controls.Add(this.pictureBox1);
        this.panelTop.Controls.Add(this.lblTitle);
        this.panelTop.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelTop.Location = new System.Drawing.Point(0, 31);
        this.panelTop.Name = "panelTop";
        this.panelTop.Size = new System.Drawing.Size(485, 282);
        this.panelTop.TabIndex = 3;
        // 
        // lblPoznamka
        // 
        this.lblPoznamka.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.lblPoznamka.Location = new System.Drawing.Point(75, 233);
        this.lblPoznamka.Name = "lblPoznamka";
        this.lblPoznamka.Size = new System.Drawing.Size(393, 36);
        this.lblPoznamka.TabIndex = 7;
        this.lblPoznamka.Text = "* : osoba, kterou zadáte zde do programu, musí být definována v programu UPG – Osvědčení … administrace / Osoby (a její živnost při autorizaci)";
        // 
        // txtUzivatel
        // 
        this.txtUzivatel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.txtUzivatel.Location = new System.Drawing.Point(75, 205);
        this.txtUzivatel.Name = "txtUzivatel";
        this.txtUzivatel.Size = new System.Drawing.Size(389, 23);
        this.txtUzivatel.TabIndex = 6;
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.label3.ForeColor = System.Drawing.Color.Black;
        this.label3.Location = new System.Drawing.Point(75, 187);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(143, 15);
        this.label3.TabIndex = 5;
        this.label3.Text = "Uživatel do autorizace*:";
        // 
        // label2
        // 
        this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.label2.Location = new System.Drawing.Point(75, 104);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(394, 58);
        this.label2.TabIndex = 4;
        this.label2.Text = "Výtah dat pro elektronické zpracování bude informativní v případě dílčí kontroly o" +
            "bsazení bodu GPS. V případě úplné kontroly se stává závazným pro stavbu.";
        // 
        // cboObsazeni
        // 
        this.cboObsazeni.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboObsazeni.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.cboObsazeni.FormattingEnabled = true;
        this.cboObsazeni.Items.AddRange(new object[] {
        "A",
        "AM",
        "AME",
        "AMEE"});
        this.cboObsazeni.Location = new System.Drawing.Point(75, 74);
        this.cboObsazeni.Name = "cboObsazeni";
        this.cboObsazeni.Size = new System.Drawing.Size(394, 23);
        this.cboObsazeni.TabIndex = 3;
        // 
        // pictureBox1
        // 
        this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
        this.pictureBox1.Location = new System.Drawing.Point(14, 9);
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new System.Drawing.Size(48, 48);
        this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pictureBox1.TabIndex = 2;
        this.pictureBox1.TabStop = false;
        // 
        // lblTitle
        // 
        this.lblTitle.AutoSize = true;
        this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.lblTitle.ForeColor = System.Drawing.Color.SteelBlue;
        this.lblTitle.Location = new System.Drawing.Point(75, 37);
        this.lblTitle.Name = "lblTitle";
        this.lblTitle.Size = new System.Drawing.Size(343, 20);
        this.lblTitle.TabIndex = 1;
        this.lblTitle.Text = "Příprava dat pro zpracování v programu TpWinfin";
        // 
        // SettingsDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(485, 313);
        this.Controls.Add(this.panelTop);
        this.Name = "SettingsDialog";
        this.Text = "Parametry exportu";
        this.Controls.SetChildIndex(this.panelTop, 0);
        this.panelTop.ResumeLayout(false);
        this.panelTop.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion

    private System.Windows.Forms.Panel panelTop;
    private System.Windows.Forms.ComboBox cboObsazeni;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox txtUzivatel;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label lblPoznamka;
}
