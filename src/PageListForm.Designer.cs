sealed partial class PageListForm {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageListForm));
        System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
        this.panelHeader = new System.Windows.Forms.Panel();
        this.lbDescription = new System.Windows.Forms.Label();
        this.pictureBox = new System.Windows.Forms.PictureBox();
        this.panelButtons = new System.Windows.Forms.Panel();
        this.btnSave = new System.Windows.Forms.Button();
        this.btnLoad = new System.Windows.Forms.Button();
        this.btnDelete = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.btnShow = new System.Windows.Forms.Button();
        this.btnOK = new System.Windows.Forms.Button();
        this.panelMain = new System.Windows.Forms.Panel();
        this.panelState = new System.Windows.Forms.Panel();
        this.lbCardOk = new System.Windows.Forms.Label();
        this.labelCardOk = new System.Windows.Forms.Label();
        this.lbCardError = new System.Windows.Forms.Label();
        this.labelCardError = new System.Windows.Forms.Label();
        this.panelLog = new System.Windows.Forms.Panel();
        this.panelTrimming = new System.Windows.Forms.Panel();
        this.lbTrimmingH = new System.Windows.Forms.Label();
        this.lbTrimmingV = new System.Windows.Forms.Label();
        this.lbTrimmingTotal = new System.Windows.Forms.Label();
        this.labelHorizontal = new System.Windows.Forms.Label();
        this.labelVertical = new System.Windows.Forms.Label();
        this.labelTotal = new System.Windows.Forms.Label();
        this.panelNote = new System.Windows.Forms.Panel();
        this.lbNote = new System.Windows.Forms.Label();
        this.dataGridView = new System.Windows.Forms.DataGridView();
        this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.bevelMain = new Bevel.BevelControl();
        this.captionState = new CaptionBar();
        this.logPreview = new TextPreview();
        this.captionLog = new CaptionBar();
        this.captionTrimming = new CaptionBar();
        this.captionNote = new CaptionBar();
        this.bevelButtonsLeft = new Bevel.BevelControl();
        this.bevelButtonsTop = new Bevel.BevelControl();
        this.panelHeader.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
        this.panelButtons.SuspendLayout();
        this.panelMain.SuspendLayout();
        this.panelState.SuspendLayout();
        this.panelLog.SuspendLayout();
        this.panelTrimming.SuspendLayout();
        this.panelNote.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
        this.SuspendLayout();
        // 
        // panelHeader
        // 
        this.panelHeader.BackColor = System.Drawing.Color.White;
        this.panelHeader.Controls.Add(this.lbDescription);
        this.panelHeader.Controls.Add(this.pictureBox);
        this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelHeader.Location = new System.Drawing.Point(0, 0);
        this.panelHeader.Name = "ht";
        this.panelHeader.Size = new System.Drawing.Size(635, 64);
        this.panelHeader.TabIndex = 1;
        // 
        // lbDescription
        // 
        this.lbDescription.Location = new System.Drawing.Point(66, 8);
        this.lbDescription.Name = "lbDescription";
        this.lbDescription.Size = new System.Drawing.Size(557, 52);
        this.lbDescription.TabIndex = 2;
        this.lbDescription.Text = resources.GetString("im.Text");
        // 
        // pictureBox
        // 
        this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("il.Image")));
        this.pictureBox.Location = new System.Drawing.Point(0, 3);
        this.pictureBox.Name = "pictureBox1";
        this.pictureBox.Size = new System.Drawing.Size(59, 57);
        this.pictureBox.TabIndex = 1;
        this.pictureBox.TabStop = false;
        // 
        // panelButtons
        // 
        this.panelButtons.Controls.Add(this.bevelButtonsLeft);
        this.panelButtons.Controls.Add(this.bevelButtonsTop);
        this.panelButtons.Controls.Add(this.btnSave);
        this.panelButtons.Controls.Add(this.btnLoad);
        this.panelButtons.Controls.Add(this.btnDelete);
        this.panelButtons.Controls.Add(this.btnCancel);
        this.panelButtons.Controls.Add(this.btnShow);
        this.panelButtons.Controls.Add(this.btnOK);
        this.panelButtons.Dock = System.Windows.Forms.DockStyle.Right;
        this.panelButtons.Location = new System.Drawing.Point(536, 64);
        this.panelButtons.Name = "hz";
        this.panelButtons.Size = new System.Drawing.Size(99, 420);
        this.panelButtons.TabIndex = 2;
        // 
        // btnSave
        // 
        this.btnSave.Location = new System.Drawing.Point(10, 388);
        this.btnSave.Name = "btnSave";
        this.btnSave.Size = new System.Drawing.Size(80, 23);
        this.btnSave.TabIndex = 5;
        this.btnSave.Text = "&Сохранить...";
        this.btnSave.UseVisualStyleBackColor = true;
        this.btnSave.Click += new System.EventHandler(this.OnSaveClick);
        // 
        // btnLoad
        // 
        this.btnLoad.Location = new System.Drawing.Point(10, 356);
        this.btnLoad.Name = "btnLoad";
        this.btnLoad.Size = new System.Drawing.Size(80, 23);
        this.btnLoad.TabIndex = 4;
        this.btnLoad.Text = "&Загрузить...";
        this.btnLoad.UseVisualStyleBackColor = true;
        this.btnLoad.Click += new System.EventHandler(this.OnLoadClick);
        // 
        // btnDelete
        // 
        this.btnDelete.Location = new System.Drawing.Point(10, 324);
        this.btnDelete.Name = "btnDelete";
        this.btnDelete.Size = new System.Drawing.Size(80, 23);
        this.btnDelete.TabIndex = 3;
        this.btnDelete.Text = "&Удалить...";
        this.btnDelete.UseVisualStyleBackColor = true;
        this.btnDelete.Click += new System.EventHandler(this.OnDeleteClick);
        // 
        // btnCancel
        // 
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(10, 80);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(80, 23);
        this.btnCancel.TabIndex = 2;
        this.btnCancel.Text = "Отмена";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new System.EventHandler(this.OnCancelClick);
        // 
        // btnShow
        // 
        this.btnShow.Location = new System.Drawing.Point(10, 48);
        this.btnShow.Name = "btnShow";
        this.btnShow.Size = new System.Drawing.Size(80, 23);
        this.btnShow.TabIndex = 1;
        this.btnShow.Text = "Показать";
        this.btnShow.UseVisualStyleBackColor = true;
        this.btnShow.Click += new System.EventHandler(this.OnShowClick);
        // 
        // btnOK
        // 
        this.btnOK.Location = new System.Drawing.Point(10, 16);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(80, 23);
        this.btnOK.TabIndex = 0;
        this.btnOK.Text = "&ОК";
        this.btnOK.UseVisualStyleBackColor = true;
        this.btnOK.Click += new System.EventHandler(this.OnOkClick);
        // 
        // panelMain
        // 
        this.panelMain.Controls.Add(this.bevelMain);
        this.panelMain.Controls.Add(this.panelState);
        this.panelMain.Controls.Add(this.panelLog);
        this.panelMain.Controls.Add(this.panelTrimming);
        this.panelMain.Controls.Add(this.panelNote);
        this.panelMain.Controls.Add(this.dataGridView);
        this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelMain.Location = new System.Drawing.Point(0, 64);
        this.panelMain.Name = "hy";
        this.panelMain.Size = new System.Drawing.Size(536, 420);
        this.panelMain.TabIndex = 3;
        // 
        // panelState
        // 
        this.panelState.Controls.Add(this.captionState);
        this.panelState.Controls.Add(this.lbCardOk);
        this.panelState.Controls.Add(this.labelCardOk);
        this.panelState.Controls.Add(this.lbCardError);
        this.panelState.Controls.Add(this.labelCardError);
        this.panelState.Location = new System.Drawing.Point(402, 262);
        this.panelState.Name = "ic";
        this.panelState.Size = new System.Drawing.Size(124, 57);
        this.panelState.TabIndex = 10;
        // 
        // lbCardOk
        // 
        this.lbCardOk.Location = new System.Drawing.Point(90, 40);
        this.lbCardOk.Name = "lbCardOk";
        this.lbCardOk.Size = new System.Drawing.Size(34, 13);
        this.lbCardOk.TabIndex = 13;
        this.lbCardOk.Text = "-";
        this.lbCardOk.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // labelCardOk
        // 
        this.labelCardOk.AutoSize = true;
        this.labelCardOk.Location = new System.Drawing.Point(0, 40);
        this.labelCardOk.Name = "label14";
        this.labelCardOk.Size = new System.Drawing.Size(68, 13);
        this.labelCardOk.TabIndex = 12;
        this.labelCardOk.Text = "Готовых КФП";
        // 
        // lbCardError
        // 
        this.lbCardError.Location = new System.Drawing.Point(90, 24);
        this.lbCardError.Name = "lbCardError";
        this.lbCardError.Size = new System.Drawing.Size(34, 13);
        this.lbCardError.TabIndex = 11;
        this.lbCardError.Text = "-";
        this.lbCardError.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // labelCardError
        // 
        this.labelCardError.AutoSize = true;
        this.labelCardError.Location = new System.Drawing.Point(0, 24);
        this.labelCardError.Name = "label6";
        this.labelCardError.Size = new System.Drawing.Size(64, 13);
        this.labelCardError.TabIndex = 4;
        this.labelCardError.Text = "Ошибочных";
        // 
        // panelLog
        // 
        this.panelLog.Controls.Add(this.logPreview);
        this.panelLog.Controls.Add(this.captionLog);
        this.panelLog.Location = new System.Drawing.Point(402, 8);
        this.panelLog.Name = "ib";
        this.panelLog.Size = new System.Drawing.Size(124, 167);
        this.panelLog.TabIndex = 9;
        // 
        // panelTrimming
        // 
        this.panelTrimming.Controls.Add(this.lbTrimmingH);
        this.panelTrimming.Controls.Add(this.lbTrimmingV);
        this.panelTrimming.Controls.Add(this.lbTrimmingTotal);
        this.panelTrimming.Controls.Add(this.captionTrimming);
        this.panelTrimming.Controls.Add(this.labelHorizontal);
        this.panelTrimming.Controls.Add(this.labelVertical);
        this.panelTrimming.Controls.Add(this.labelTotal);
        this.panelTrimming.Location = new System.Drawing.Point(402, 181);
        this.panelTrimming.Name = "strimeStat";
        this.panelTrimming.Size = new System.Drawing.Size(124, 74);
        this.panelTrimming.TabIndex = 8;
        // 
        // lbTrimmingH
        // 
        this.lbTrimmingH.Location = new System.Drawing.Point(90, 56);
        this.lbTrimmingH.Name = "lbTrimmingH";
        this.lbTrimmingH.Size = new System.Drawing.Size(34, 13);
        this.lbTrimmingH.TabIndex = 8;
        this.lbTrimmingH.Text = "-";
        this.lbTrimmingH.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // lbTrimmingV
        // 
        this.lbTrimmingV.Location = new System.Drawing.Point(90, 40);
        this.lbTrimmingV.Name = "lbTrimmingV";
        this.lbTrimmingV.Size = new System.Drawing.Size(34, 13);
        this.lbTrimmingV.TabIndex = 7;
        this.lbTrimmingV.Text = "-";
        this.lbTrimmingV.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // lbTrimmingTotal
        // 
        this.lbTrimmingTotal.Location = new System.Drawing.Point(90, 24);
        this.lbTrimmingTotal.Name = "lbTrimmingTotal";
        this.lbTrimmingTotal.Size = new System.Drawing.Size(34, 13);
        this.lbTrimmingTotal.TabIndex = 6;
        this.lbTrimmingTotal.Text = "-";
        this.lbTrimmingTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // labelHorizontal
        // 
        this.labelHorizontal.AutoSize = true;
        this.labelHorizontal.Location = new System.Drawing.Point(0, 56);
        this.labelHorizontal.Name = "label9";
        this.labelHorizontal.Size = new System.Drawing.Size(69, 13);
        this.labelHorizontal.TabIndex = 2;
        this.labelHorizontal.Text = "Горизонт";
        // 
        // labelVertical
        // 
        this.labelVertical.AutoSize = true;
        this.labelVertical.Location = new System.Drawing.Point(0, 40);
        this.labelVertical.Name = "label7";
        this.labelVertical.Size = new System.Drawing.Size(78, 13);
        this.labelVertical.TabIndex = 1;
        this.labelVertical.Text = "Вертикаль";
        // 
        // labelTotal
        // 
        this.labelTotal.AutoSize = true;
        this.labelTotal.Location = new System.Drawing.Point(0, 24);
        this.labelTotal.Name = "label5";
        this.labelTotal.Size = new System.Drawing.Size(84, 13);
        this.labelTotal.TabIndex = 0;
        this.labelTotal.Text = "Всего";
        // 
        // panelNote
        // 
        this.panelNote.Controls.Add(this.captionNote);
        this.panelNote.Controls.Add(this.lbNote);
        this.panelNote.Location = new System.Drawing.Point(8, 218);
        this.panelNote.Name = "panel2";
        this.panelNote.Size = new System.Drawing.Size(387, 193);
        this.panelNote.TabIndex = 7;
        // 
        // lbNote
        // 
        this.lbNote.Location = new System.Drawing.Point(0, 24);
        this.lbNote.Name = "lbNote";
        this.lbNote.Size = new System.Drawing.Size(384, 160);
        this.lbNote.TabIndex = 4;
        this.lbNote.Text = "-";
        // 
        // dataGridView
        // 
        this.dataGridView.AllowUserToAddRows = false;
        this.dataGridView.AllowUserToDeleteRows = false;
        this.dataGridView.AllowUserToResizeColumns = false;
        this.dataGridView.AllowUserToResizeRows = false;
        headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        headerStyle.BackColor = System.Drawing.SystemColors.Control;
        headerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        headerStyle.ForeColor = System.Drawing.Color.Gray;
        headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.dataGridView.ColumnHeadersDefaultCellStyle = headerStyle;
        this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName});
        this.dataGridView.EnableHeadersVisualStyles = false;
        this.dataGridView.GridColor = System.Drawing.Color.White;
        this.dataGridView.Location = new System.Drawing.Point(8, 8);
        this.dataGridView.MultiSelect = false;
        this.dataGridView.Name = "dataGridView1";
        this.dataGridView.ReadOnly = true;
        this.dataGridView.RowHeadersVisible = false;
        this.dataGridView.RowHeadersWidth = 21;
        this.dataGridView.RowTemplate.Height = 18;
        this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.dataGridView.Size = new System.Drawing.Size(384, 200);
        this.dataGridView.TabIndex = 6;
        this.dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.OnGridCellFormatting);
        this.dataGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnGridCellDoubleClick);
        this.dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnGridKeyDown);
        // 
        // colName
        // 
        this.colName.DataPropertyName = "name";
        this.colName.HeaderText = "Наименование";
        this.colName.Name = "ir";
        this.colName.ReadOnly = true;
        this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.colName.Width = 363;
        // 
        // bevelMain
        // 
        this.bevelMain.BevelStyle = Bevel.BevelStyle.Lowered;
        this.bevelMain.BevelType = Bevel.BevelType.TopLine;
        this.bevelMain.Dock = System.Windows.Forms.DockStyle.Top;
        this.bevelMain.HighlightColor = System.Drawing.SystemColors.ButtonHighlight;
        this.bevelMain.Location = new System.Drawing.Point(0, 0);
        this.bevelMain.Name = "bevelControl1";
        this.bevelMain.ShadowColor = System.Drawing.SystemColors.ButtonShadow;
        this.bevelMain.Size = new System.Drawing.Size(536, 3);
        this.bevelMain.TabIndex = 11;
        this.bevelMain.Text = "bevelControl1";
        // 
        // captionState
        // 
        this.captionState.SetCaption("Состояние");
        this.captionState.Location = new System.Drawing.Point(0, 0);
        this.captionState.Name = "bevelLabel2";
        this.captionState.Size = new System.Drawing.Size(123, 18);
        this.captionState.TabIndex = 14;
        // 
        // logPreview
        // 
        this.logPreview.BackColor = System.Drawing.SystemColors.Control;
        this.logPreview.SetText(StringTable.GetString(1223270416));
        this.logPreview.Location = new System.Drawing.Point(0, 22);
        this.logPreview.Name = "logControl1";
        this.logPreview.Size = new System.Drawing.Size(123, 142);
        this.logPreview.TabIndex = 1;
        // 
        // captionLog
        // 
        this.captionLog.SetCaption("Журнал");
        this.captionLog.Location = new System.Drawing.Point(0, 0);
        this.captionLog.Name = "bevelLabel1";
        this.captionLog.Size = new System.Drawing.Size(123, 18);
        this.captionLog.TabIndex = 0;
        // 
        // captionTrimming
        // 
        this.captionTrimming.SetCaption("Обрезка (мм)");
        this.captionTrimming.Location = new System.Drawing.Point(0, 0);
        this.captionTrimming.Name = "bevelLabel3";
        this.captionTrimming.Size = new System.Drawing.Size(123, 18);
        this.captionTrimming.TabIndex = 5;
        // 
        // captionNote
        // 
        this.captionNote.SetCaption("Служебное примечание");
        this.captionNote.Location = new System.Drawing.Point(0, 0);
        this.captionNote.Name = "bevelLabel4";
        this.captionNote.Size = new System.Drawing.Size(384, 18);
        this.captionNote.TabIndex = 5;
        // 
        // bevelButtonsLeft
        // 
        this.bevelButtonsLeft.BevelStyle = Bevel.BevelStyle.Lowered;
        this.bevelButtonsLeft.BevelType = Bevel.BevelType.Box;
        this.bevelButtonsLeft.Dock = System.Windows.Forms.DockStyle.Left;
        this.bevelButtonsLeft.HighlightColor = System.Drawing.SystemColors.ButtonHighlight;
        this.bevelButtonsLeft.Location = new System.Drawing.Point(0, 3);
        this.bevelButtonsLeft.Name = "bevelControl2";
        this.bevelButtonsLeft.ShadowColor = System.Drawing.SystemColors.ButtonShadow;
        this.bevelButtonsLeft.Size = new System.Drawing.Size(2, 417);
        this.bevelButtonsLeft.TabIndex = 7;
        this.bevelButtonsLeft.Text = "bevelControl2";
        // 
        // bevelButtonsTop
        // 
        this.bevelButtonsTop.BevelStyle = Bevel.BevelStyle.Lowered;
        this.bevelButtonsTop.BevelType = Bevel.BevelType.TopLine;
        this.bevelButtonsTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.bevelButtonsTop.HighlightColor = System.Drawing.SystemColors.ButtonHighlight;
        this.bevelButtonsTop.Location = new System.Drawing.Point(0, 0);
        this.bevelButtonsTop.Name = "bevelControl3";
        this.bevelButtonsTop.ShadowColor = System.Drawing.SystemColors.ButtonShadow;
        this.bevelButtonsTop.Size = new System.Drawing.Size(99, 3);
        this.bevelButtonsTop.TabIndex = 6;
        this.bevelButtonsTop.Text = "bevelControl3";
        // 
        // PageListForm
        // 
        this.AcceptButton = this.btnOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(635, 484);
        this.Controls.Add(this.panelMain);
        this.Controls.Add(this.panelButtons);
        this.Controls.Add(this.panelHeader);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "PrintGroupingForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Группы партий";
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.Shown += new System.EventHandler(this.OnFormShown);
        this.panelHeader.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
        this.panelButtons.ResumeLayout(false);
        this.panelMain.ResumeLayout(false);
        this.panelState.ResumeLayout(false);
        this.panelState.PerformLayout();
        this.panelLog.ResumeLayout(false);
        this.panelTrimming.ResumeLayout(false);
        this.panelTrimming.PerformLayout();
        this.panelNote.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
        this.ResumeLayout(false);

    }

    private System.Windows.Forms.Panel panelHeader;
    private System.Windows.Forms.Panel panelButtons;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnShow;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Panel panelMain;
    private System.Windows.Forms.DataGridView dataGridView;
    private System.Windows.Forms.Panel panelNote;
    private System.Windows.Forms.Label lbNote;
    private System.Windows.Forms.Button btnDelete;
    private System.Windows.Forms.Button btnLoad;
    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.Panel panelTrimming;
    private System.Windows.Forms.Label labelHorizontal;
    private System.Windows.Forms.Label labelVertical;
    private System.Windows.Forms.Label labelTotal;
    private CaptionBar captionTrimming;
    private System.Windows.Forms.Label lbTrimmingTotal;
    private System.Windows.Forms.Label lbTrimmingH;
    private System.Windows.Forms.Label lbTrimmingV;
    private System.Windows.Forms.Panel panelLog;
    private TextPreview logPreview;
    private CaptionBar captionLog;
    private CaptionBar captionNote;
    private System.Windows.Forms.Panel panelState;
    private CaptionBar captionState;
    private System.Windows.Forms.Label lbCardOk;
    private System.Windows.Forms.Label labelCardOk;
    private System.Windows.Forms.Label lbCardError;
    private System.Windows.Forms.Label labelCardError;
    private System.Windows.Forms.PictureBox pictureBox;
    private System.Windows.Forms.Label lbDescription;
    private Bevel.BevelControl bevelMain;
    private Bevel.BevelControl bevelButtonsTop;
    private Bevel.BevelControl bevelButtonsLeft;
    private System.Windows.Forms.DataGridViewTextBoxColumn colName;
}
