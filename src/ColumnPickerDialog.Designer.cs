internal sealed partial class ColumnPickerDialog
{
    private System.ComponentModel.IContainer components = null;

    private compex.TabControlEx tabControl;
    private System.Windows.Forms.TabPage tabPage;
    private System.Windows.Forms.DataGridView dataGridView;
    private UnderlinedLabel headLabel;
    private System.Windows.Forms.PictureBox pictureImage;
    private System.Windows.Forms.Label rowsLabel;
    private System.Windows.Forms.Label colsLabel;
    private System.Windows.Forms.Label colNameLabel;
    private Bevel.BevelControl headBevel;
    protected System.Windows.Forms.ToolStrip toolBar;
    protected System.Windows.Forms.ToolStripButton okButton;
    protected System.Windows.Forms.ToolStripButton cancelButton;

    #region Windows Form Designer generated code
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

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnPickerDialog));
        this.tabControl = new compex.TabControlEx();
        this.tabPage = new System.Windows.Forms.TabPage();
        this.colNameLabel = new System.Windows.Forms.Label();
        this.headBevel = new Bevel.BevelControl();
        this.rowsLabel = new System.Windows.Forms.Label();
        this.colsLabel = new System.Windows.Forms.Label();
        this.pictureImage = new System.Windows.Forms.PictureBox();
        this.dataGridView = new System.Windows.Forms.DataGridView();
        this.headLabel = new UnderlinedLabel();
        this.toolBar = new System.Windows.Forms.ToolStrip();
        this.okButton = new System.Windows.Forms.ToolStripButton();
        this.cancelButton = new System.Windows.Forms.ToolStripButton();
        this.tabControl.SuspendLayout();
        this.tabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureImage)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
        this.toolBar.SuspendLayout();
        this.SuspendLayout();
        // 
        // _tabControl
        // 
        this.tabControl.Controls.Add(this.tabPage);
        this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControl.ItemSize = new System.Drawing.Size(58, 1);
        this.tabControl.Location = new System.Drawing.Point(0, 31);
        this.tabControl.Name = "_tabControl";
        this.tabControl.SelectedIndex = 0;
        this.tabControl.ShowTabHeaders = false;
        this.tabControl.Size = new System.Drawing.Size(780, 350);
        this.tabControl.TabIndex = 4;
        // 
        // _tabPageUni
        // 
        this.tabPage.BackColor = System.Drawing.SystemColors.Control;
        this.tabPage.Controls.Add(this.colNameLabel);
        this.tabPage.Controls.Add(this.headBevel);
        this.tabPage.Controls.Add(this.rowsLabel);
        this.tabPage.Controls.Add(this.colsLabel);
        this.tabPage.Controls.Add(this.pictureImage);
        this.tabPage.Controls.Add(this.dataGridView);
        this.tabPage.Controls.Add(this.headLabel);
        this.tabPage.Location = new System.Drawing.Point(4, 5);
        this.tabPage.Name = "_tabPageUni";
        this.tabPage.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage.Size = new System.Drawing.Size(772, 341);
        this.tabPage.TabIndex = 1;
        this.tabPage.Text = "_tabPageUni";
        // 
        // _labelColName
        // 
        this.colNameLabel.AutoSize = true;
        this.colNameLabel.BackColor = System.Drawing.Color.SteelBlue;
        this.colNameLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.colNameLabel.ForeColor = System.Drawing.Color.White;
        this.colNameLabel.Location = new System.Drawing.Point(21, 80);
        this.colNameLabel.Name = "_labelColName";
        this.colNameLabel.Size = new System.Drawing.Size(212, 15);
        this.colNameLabel.TabIndex = 11;
        this.colNameLabel.Text = "_labelColName";
        // 
        // _bevelHead
        // 
        this.headBevel.BackColor = System.Drawing.Color.SteelBlue;
        this.headBevel.BevelStyle = Bevel.BevelStyle.Lowered;
        this.headBevel.BevelType = Bevel.BevelType.Box;
        this.headBevel.ForeColor = System.Drawing.Color.DarkSeaGreen;
        this.headBevel.HighlightColor = System.Drawing.Color.DarkSeaGreen;
        this.headBevel.Location = new System.Drawing.Point(19, 76);
        this.headBevel.Name = "_bevelHead";
        this.headBevel.ShadowColor = System.Drawing.Color.DarkSeaGreen;
        this.headBevel.Size = new System.Drawing.Size(741, 22);
        this.headBevel.TabIndex = 20;
        this.headBevel.Text = "_bevelHead";
        // 
        // _labelRows
        // 
        this.rowsLabel.AutoSize = true;
        this.rowsLabel.Location = new System.Drawing.Point(65, 54);
        this.rowsLabel.Name = "_labelRows";
        this.rowsLabel.Size = new System.Drawing.Size(15, 15);
        this.rowsLabel.TabIndex = 10;
        this.rowsLabel.Text = "...";
        // 
        // _labelCols
        // 
        this.colsLabel.AutoSize = true;
        this.colsLabel.Location = new System.Drawing.Point(65, 32);
        this.colsLabel.Name = "_labelCols";
        this.colsLabel.Size = new System.Drawing.Size(15, 15);
        this.colsLabel.TabIndex = 9;
        this.colsLabel.Text = "...";
        // 
        // _pictureImage
        // 
        this.pictureImage.Image = ((System.Drawing.Image)(resources.GetObject("_pictureImage.Image")));
        this.pictureImage.Location = new System.Drawing.Point(19, 32);
        this.pictureImage.Name = "_pictureImage";
        this.pictureImage.Size = new System.Drawing.Size(32, 32);
        this.pictureImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pictureImage.TabIndex = 8;
        this.pictureImage.TabStop = false;
        // 
        // galmerixDataGridView1
        // 
        this.dataGridView.AllowUserToAddRows = false;
        this.dataGridView.AllowUserToDeleteRows = false;
        this.dataGridView.AllowUserToResizeRows = false;
        this.dataGridView.BackgroundColor = System.Drawing.Color.White;
        this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dataGridView.Location = new System.Drawing.Point(19, 102);
        this.dataGridView.MultiSelect = false;
        this.dataGridView.Name = "galmerixDataGridView1";
        this.dataGridView.ReadOnly = true;
        this.dataGridView.RowHeadersVisible = false;
        this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
        this.dataGridView.Size = new System.Drawing.Size(741, 227);
        this.dataGridView.TabIndex = 7;
        this.dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.GridCellFormatting);
        this.dataGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GridCellMouseDoubleClick);
        // 
        // galmerixHeadForm541
        // 
        this.headLabel.BackColor = System.Drawing.Color.Transparent;
        this.headLabel.LineColor = System.Drawing.Color.SteelBlue;
        this.headLabel.ForeColor = System.Drawing.Color.SteelBlue;
        this.headLabel.Location = new System.Drawing.Point(9, 9);
        this.headLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.headLabel.Name = "galmerixHead";
        this.headLabel.Size = new System.Drawing.Size(750, 18);
        this.headLabel.TabIndex = 6;
        this.headLabel.TabStop = false;
        this.headLabel.Text = "galmerixHeadForm541";
        this.headLabel.HeaderOnly = false;
        // 
        // _toolStripHead
        // 
        this.toolBar.BackColor = System.Drawing.Color.SteelBlue;
        this.toolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolBar.ImageScalingSize = new System.Drawing.Size(24, 24);
        this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.okButton,
        this.cancelButton});
        this.toolBar.Location = new System.Drawing.Point(0, 0);
        this.toolBar.Name = "_toolStripHead";
        this.toolBar.Size = new System.Drawing.Size(780, 31);
        this.toolBar.TabIndex = 5;
        this.toolBar.Text = "_toolStripHead";
        // 
        // _tsbtnHeadOK
        // 
        this.okButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.okButton.ForeColor = System.Drawing.Color.White;
        this.okButton.Image = ((System.Drawing.Image)(resources.GetObject("_tsbtnHeadOK.Image")));
        this.okButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.okButton.Name = "_tsbtnHeadOK";
        this.okButton.Size = new System.Drawing.Size(52, 28);
        this.okButton.Text = "_okButton";
        this.okButton.Click += new System.EventHandler(this.OkButtonClick);
        // 
        // _tsbtnHeadCancel
        // 
        this.cancelButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.cancelButton.ForeColor = System.Drawing.Color.White;
        this.cancelButton.Image = ((System.Drawing.Image)(resources.GetObject("_tsbtnHeadCancel.Image")));
        this.cancelButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.cancelButton.Name = "_tsbtnHeadCancel";
        this.cancelButton.Size = new System.Drawing.Size(73, 28);
        this.cancelButton.Text = "_tsbtnHeadCancel";
        this.cancelButton.Click += new System.EventHandler(this.CancelButtonClick);
        // 
        // GalmerixGetColNameForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(780, 381);
        this.Controls.Add(this.tabControl);
        this.Controls.Add(this.toolBar);
        this.Font = new System.Drawing.Font("Tahoma", 9F);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "GalmerixGetColNameForm";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "GalmerixGetColNameForm";
        this.Load += new System.EventHandler(this.FormLoad);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormKeyDown);
        this.tabControl.ResumeLayout(false);
        this.tabPage.ResumeLayout(false);
        this.tabPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureImage)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
        this.toolBar.ResumeLayout(false);
        this.toolBar.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
