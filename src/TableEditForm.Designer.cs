partial class TableEditForm
{

    private System.ComponentModel.IContainer components;

    private compex.TabControlEx tbcMain;
    private System.Windows.Forms.TabPage tbpMain;
    private System.Windows.Forms.TabPage tbpValues;
    private System.Windows.Forms.Label lbSaveWarning;
    private System.Windows.Forms.TextBox tboxName;
    private System.Windows.Forms.Label lbSaveName;
    private System.Windows.Forms.Label lbType;
    private lcdgv.LCGrid grdMain;
    private System.Windows.Forms.ToolStrip toolStripMain;
    private System.Windows.Forms.ToolStripButton btAdd;
    private System.Windows.Forms.ToolStripButton btDelete;
    private System.Windows.Forms.ToolStripButton btChange;
    private System.Windows.Forms.ComboBox cboxType;
    private System.Windows.Forms.Label lbHelp;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableEditForm));
        this.tbcMain = new compex.TabControlEx();
        this.tbpMain = new System.Windows.Forms.TabPage();
        this.lbHelp = new System.Windows.Forms.Label();
        this.cboxType = new System.Windows.Forms.ComboBox();
        this.lbType = new System.Windows.Forms.Label();
        this.lbSaveWarning = new System.Windows.Forms.Label();
        this.tboxName = new System.Windows.Forms.TextBox();
        this.lbSaveName = new System.Windows.Forms.Label();
        this.tbpValues = new System.Windows.Forms.TabPage();
        this.toolStripMain = new System.Windows.Forms.ToolStrip();
        this.grdMain = new lcdgv.LCGrid();
        this.btAdd = new System.Windows.Forms.ToolStripButton();
        this.btChange = new System.Windows.Forms.ToolStripButton();
        this.btDelete = new System.Windows.Forms.ToolStripButton();

        this.tbcMain.SuspendLayout();
        this.tbpMain.SuspendLayout();
        this.tbpValues.SuspendLayout();
        this.toolStripMain.SuspendLayout();
        this.SuspendLayout();

        this.tbcMain.Controls.Add(this.tbpMain);
        this.tbcMain.Controls.Add(this.tbpValues);
        this.tbcMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbcMain.Location = new System.Drawing.Point(0, 31);
        this.tbcMain.Name = "tbcMain";
        this.tbcMain.SelectedIndex = 0;
        this.tbcMain.ShowTabHeaders = true;
        this.tbcMain.Size = new System.Drawing.Size(434, 344);
        this.tbcMain.TabIndex = 3;
        this.tbpMain.BackColor = System.Drawing.SystemColors.Control;
        this.tbpMain.Controls.Add(this.lbHelp);
        this.tbpMain.Controls.Add(this.cboxType);
        this.tbpMain.Controls.Add(this.lbType);
        this.tbpMain.Controls.Add(this.lbSaveWarning);
        this.tbpMain.Controls.Add(this.tboxName);
        this.tbpMain.Controls.Add(this.lbSaveName);
        this.tbpMain.Location = new System.Drawing.Point(4, 24);
        this.tbpMain.Name = "tbpMain";
        this.tbpMain.Padding = new System.Windows.Forms.Padding(3);
        this.tbpMain.Size = new System.Drawing.Size(426, 316);
        this.tbpMain.TabIndex = 0;
        this.tbpMain.Text = "Nastavení";
        this.lbHelp.Location = new System.Drawing.Point(8, 100);
        this.lbHelp.Name = "lbHelp";
        this.lbHelp.Size = new System.Drawing.Size(415, 34);
        this.lbHelp.TabIndex = 13;
        this.lbHelp.Text = "Následně je třeba definovat pole dat, které mají být na jednotlivých štítcích vyt" +
            "išteny.";
        this.cboxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboxType.Enabled = false;
        this.cboxType.FormattingEnabled = true;
        this.cboxType.Location = new System.Drawing.Point(277, 27);
        this.cboxType.Name = "cboxType";
        this.cboxType.Size = new System.Drawing.Size(143, 23);
        this.cboxType.TabIndex = 12;
        this.lbType.AutoSize = true;
        this.lbType.Font = new System.Drawing.Font("Tahoma", 9F);
        this.lbType.ForeColor = System.Drawing.Color.Black;
        this.lbType.Location = new System.Drawing.Point(277, 9);
        this.lbType.Name = "lbType";
        this.lbType.Size = new System.Drawing.Size(115, 15);
        this.lbType.TabIndex = 11;
        this.lbType.Text = "Vlastní název dat";
        this.lbSaveWarning.Location = new System.Drawing.Point(8, 55);
        this.lbSaveWarning.Name = "lbSaveWarning";
        this.lbSaveWarning.Size = new System.Drawing.Size(415, 32);
        this.lbSaveWarning.TabIndex = 10;
        this.lbSaveWarning.Text = "Název dat pod kterými tato data projekt uloží do databáze dat, bude pak zobrazová" +
            "n v hlavním dialogovém oknu.";
        this.tboxName.Location = new System.Drawing.Point(8, 27);
        this.tboxName.Name = "tboxName";
        this.tboxName.Size = new System.Drawing.Size(263, 23);
        this.tboxName.TabIndex = 9;
        this.lbSaveName.AutoSize = true;
        this.lbSaveName.Font = new System.Drawing.Font("Tahoma", 9F);
        this.lbSaveName.ForeColor = System.Drawing.Color.Black;
        this.lbSaveName.Location = new System.Drawing.Point(8, 9);
        this.lbSaveName.Name = "lbSaveName";
        this.lbSaveName.Size = new System.Drawing.Size(151, 15);
        this.lbSaveName.TabIndex = 8;
        this.lbSaveName.Text = "Název dat pro uložení";
        this.tbpValues.Controls.Add(this.toolStripMain);
        this.tbpValues.Controls.Add(this.grdMain);
        this.tbpValues.Location = new System.Drawing.Point(4, 24);
        this.tbpValues.Name = "tbpValues";
        this.tbpValues.Padding = new System.Windows.Forms.Padding(3);
        this.tbpValues.Size = new System.Drawing.Size(426, 316);
        this.tbpValues.TabIndex = 1;
        this.tbpValues.Text = "Pole štítků";
        this.tbpValues.UseVisualStyleBackColor = true;
        this.toolStripMain.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btAdd,
            this.btDelete,
            this.btChange});
        this.toolStripMain.Location = new System.Drawing.Point(3, 288);
        this.toolStripMain.Name = "toolStripMain";
        this.toolStripMain.Size = new System.Drawing.Size(420, 25);
        this.toolStripMain.TabIndex = 2;
        this.toolStripMain.Text = "toolStripMain";
        this.grdMain.AllowInsertKeyForSelectRows = false;
        this.grdMain.AllowRowHeaderClickForSelectRows = true;
        this.grdMain.AllowSearch = true;
        this.grdMain.AllowSelectColumns = true;
        this.grdMain.AllowSelectRows = false;
        this.grdMain.AllowSortColumns = true;
        this.grdMain.AllowSpaceBarKeyForSelectRows = false;
        this.grdMain.AllowUserEditCells = false;
        this.grdMain.AlwaysVisibleColNames = ((System.Collections.Generic.List<string>)(resources.GetObject("grdMain.AlwaysVisibleColNames")));
        this.grdMain.CustomBackColorSelection = System.Drawing.SystemColors.AppWorkspace;
        this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.grdMain.FirstVisibleDisplayIndexForMoveCursor = 0;
        this.grdMain.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.grdMain.FullRowGridColor = System.Drawing.Color.LightSteelBlue;
        this.grdMain.FullText = false;
        this.grdMain.InterlockingSignal = null;
        this.grdMain.Location = new System.Drawing.Point(3, 3);
        this.grdMain.Name = "grdMain";
        this.grdMain.PrimaryGUIDKeyName = "Id";
        this.grdMain.SelectionGridColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(96)))));
        this.grdMain.Size = new System.Drawing.Size(420, 310);
        this.grdMain.TabIndex = 1;
        this.grdMain.UseClasicDataGridViewMouseWheel = false;
        this.grdMain.UseMoveCursorRightAfterEnterKeyPress = false;
        this.grdMain.UseSimpleBackColor = false;
        this.grdMain.VisibleFullTextButton = true;
        this.grdMain.VisibleSearchColumnCaption = true;
        this.grdMain.ZebraGridColor = System.Drawing.Color.WhiteSmoke;
        this.btAdd.Image = ((System.Drawing.Image)(resources.GetObject("btAdd.Image")));
        this.btAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.btAdd.Name = "btAdd";
        this.btAdd.Size = new System.Drawing.Size(131, 22);
        this.btAdd.Text = "Přidat položku";
        this.btAdd.Click += new System.EventHandler(this.OnBtAddClick);
        this.btChange.Image = ((System.Drawing.Image)(resources.GetObject("btChange.Image")));
        this.btChange.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.btChange.Name = "btChange";
        this.btChange.Size = new System.Drawing.Size(122, 22);
        this.btChange.Text = "Změnit položku";
        this.btChange.Click += new System.EventHandler(this.OnBtChangeClick);
        this.btDelete.Image = ((System.Drawing.Image)(resources.GetObject("btDelete.Image")));
        this.btDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.btDelete.Name = "btDelete";
        this.btDelete.Size = new System.Drawing.Size(120, 22);
        this.btDelete.Text = "Smazat položku";
        this.btDelete.Click += new System.EventHandler(this.OnBtDeleteClick);
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(434, 375);
        this.Controls.Add(this.tbcMain);
        this.Name = "frmDataView";
        this.Text = "Seznam tisknutelných položek na etiketách";
        this.Controls.SetChildIndex(this.tbcMain, 0);
        this.tbcMain.ResumeLayout(false);
        this.tbpMain.ResumeLayout(false);
        this.tbpMain.PerformLayout();
        this.tbpValues.ResumeLayout(false);
        this.tbpValues.PerformLayout();
        this.toolStripMain.ResumeLayout(false);
        this.toolStripMain.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
