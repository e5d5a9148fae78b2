/*
 * Shows a four-page modal help wizard. The tab headers are hidden, so the only way forward is the
 * bold "Pokračovat" toolbar button, which LoadFromModel adds. Each click moves one page on, and
 * UpdateControlStates hides the button on the last page. The website link opens the default
 * browser with a query built from the launcher's session.
 */
using System.Data;
using System.Xml.Schema;
using System;
using System.Text;

internal sealed class WizardForm : BaseForm {
    private System.Windows.Forms.ToolStripButton nextButton;
    private System.ComponentModel.IContainer components;
    private compex.TabControlEx wizardTabs;
    private System.Windows.Forms.TabPage firstPage;
    private System.Windows.Forms.TabPage secondPage;
    private System.Windows.Forms.Label thirdStepTitle;
    private System.Windows.Forms.Label firstStepTitle;
    private System.Windows.Forms.Label firstStepText;
    private System.Windows.Forms.PictureBox examplePicture;
    private System.Windows.Forms.Label thirdStepText;
    private System.Windows.Forms.Label secondStepText;
    private System.Windows.Forms.Label secondStepTitle;
    private System.Windows.Forms.Label firstPageWarning;
    private System.Windows.Forms.PictureBox passwordPicture;
    private System.Windows.Forms.Label sixthStepTitle;
    private System.Windows.Forms.Label sixthStepText;
    private System.Windows.Forms.Label fifthStepTitle;
    private System.Windows.Forms.Label fifthStepText;
    private System.Windows.Forms.Label passwordText;
    private System.Windows.Forms.PictureBox walletPicture;
    private System.Windows.Forms.Label seventhStepText;
    private System.Windows.Forms.Label seventhStepTitle;
    private System.Windows.Forms.TabPage thirdPage;
    private System.Windows.Forms.Label fourthStepTitle;
    private System.Windows.Forms.PictureBox cutoutPicture;
    private System.Windows.Forms.Label cutoutTitle;
    private System.Windows.Forms.Label cutoutText;
    private System.Windows.Forms.Label fourthStepText;
    private System.Windows.Forms.TabPage fourthPage;
    private System.Windows.Forms.Label fourthPageWarning;
    private System.Windows.Forms.Label eighthStepTitle;
    private System.Windows.Forms.Label eighthStepText;
    private System.Windows.Forms.LinkLabel websiteLink;
    private System.Windows.Forms.Label versionText;
    private System.Windows.Forms.Label versionTitle;

    public WizardForm() {
        InitializeComponent();
    }

    /// <summary>
    /// nextButton is created here and not in InitializeComponent. If the base load fails, it
    /// returns false before that, so nextButton stays null. UpdateControlStates dereferences it, so
    /// it must not run until this method has succeeded.
    /// </summary>
    protected override bool LoadFromModel() {
        if (!base.LoadFromModel()) {
            return false;
        }
        ExtraButton.Visible = false;
        CloseButton.Text = "Nápověda";
        CloseButton.AutoToolTip = false;
        nextButton = new System.Windows.Forms.ToolStripButton();
        nextButton.Text = "Pokračovat";
        nextButton.Font = new System.Drawing.Font(nextButton.Font, System.Drawing.FontStyle.Bold);
        nextButton.ForeColor = System.Drawing.Color.White;
        nextButton.Image = ImageResources.GetNextImage();
        nextButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
        nextButton.Click += new System.EventHandler(OnNextClick);
        nextButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        nextButton.AutoToolTip = false;
        ToolBar.Items.Add(nextButton);
        // Starting on page 0 makes the following UpdateControlStates call show the button.
        wizardTabs.SelectedIndex = 0;
        UpdateControlStates();
        return true;
    }
    private void OnNextClick(object sender, System.EventArgs e) {
        this.GoToNextPage();
    }
    private void GoToNextPage() {
        // There is no upper bound check here. Overrunning is prevented only because
        // UpdateControlStates hides the button on the last page.
        wizardTabs.SelectedIndex += 1;
        this.UpdateControlStates();
    }
    protected override void UpdateControlStates() {
        base.UpdateControlStates();
        // With 4 pages, index 2 gives 2 < 3, so the button stays visible. After the next click,
        // index 3 gives 3 < 3, which is false, so the button hides.
        nextButton.Visible = wizardTabs.SelectedIndex < wizardTabs.TabPages.Count - 1;
    }
    private void OnWebsiteLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
        this.OpenWebsite();
    }
    private void OpenWebsite() {
        // The wait cursor covers the time the shell takes to launch the browser, and the default
        // cursor is restored afterwards.
        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
        System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
        // Shell execution lets a URL string open in the default browser. The string is the link
        // text plus "?kod=" and the print-data name, then "&varianta=" and the last label count.
        startInfo.UseShellExecute = true;
        // Casts the object given to SetModel back to WizardLauncher; any other type throws here.
        startInfo.FileName = string.Format("{0}?kod={1}&varianta={2}", websiteLink.Text, ((WizardLauncher)GetModel()).GetSession().GetPrintDataName(), ((WizardLauncher)GetModel()).GetSession().GetLastLabelCount());
        System.Diagnostics.Process.Start(startInfo);
        this.Cursor = System.Windows.Forms.Cursors.Default;
    }
    /// <summary>
    /// components holds only designer-created components. The controls are released by
    /// base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// This is the designer layout. ShowTabHeaders is false and ItemSize has a height of 1, so the
    /// pages can't be switched by clicking tabs.
    /// </summary>
    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardForm));
        this.wizardTabs = new compex.TabControlEx();
        this.firstPage = new System.Windows.Forms.TabPage();
        this.firstPageWarning = new System.Windows.Forms.Label();
        this.secondStepText = new System.Windows.Forms.Label();
        this.secondStepTitle = new System.Windows.Forms.Label();
        this.thirdStepText = new System.Windows.Forms.Label();
        this.examplePicture = new System.Windows.Forms.PictureBox();
        this.thirdStepTitle = new System.Windows.Forms.Label();
        this.firstStepTitle = new System.Windows.Forms.Label();
        this.firstStepText = new System.Windows.Forms.Label();
        this.secondPage = new System.Windows.Forms.TabPage();
        this.seventhStepText = new System.Windows.Forms.Label();
        this.seventhStepTitle = new System.Windows.Forms.Label();
        this.walletPicture = new System.Windows.Forms.PictureBox();
        this.passwordText = new System.Windows.Forms.Label();
        this.passwordPicture = new System.Windows.Forms.PictureBox();
        this.sixthStepTitle = new System.Windows.Forms.Label();
        this.sixthStepText = new System.Windows.Forms.Label();
        this.fifthStepTitle = new System.Windows.Forms.Label();
        this.fifthStepText = new System.Windows.Forms.Label();
        this.thirdPage = new System.Windows.Forms.TabPage();
        this.fourthStepText = new System.Windows.Forms.Label();
        this.fourthStepTitle = new System.Windows.Forms.Label();
        this.cutoutPicture = new System.Windows.Forms.PictureBox();
        this.cutoutTitle = new System.Windows.Forms.Label();
        this.cutoutText = new System.Windows.Forms.Label();
        this.fourthPage = new System.Windows.Forms.TabPage();
        this.versionTitle = new System.Windows.Forms.Label();
        this.websiteLink = new System.Windows.Forms.LinkLabel();
        this.versionText = new System.Windows.Forms.Label();
        this.fourthPageWarning = new System.Windows.Forms.Label();
        this.eighthStepTitle = new System.Windows.Forms.Label();
        this.eighthStepText = new System.Windows.Forms.Label();
        this.wizardTabs.SuspendLayout();
        this.firstPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.examplePicture)).BeginInit();
        this.secondPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.walletPicture)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.passwordPicture)).BeginInit();
        this.thirdPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.cutoutPicture)).BeginInit();
        this.fourthPage.SuspendLayout();
        this.SuspendLayout();
        // 
        // wizardTabs
        // 
        this.wizardTabs.Controls.Add(this.firstPage);
        this.wizardTabs.Controls.Add(this.secondPage);
        this.wizardTabs.Controls.Add(this.thirdPage);
        this.wizardTabs.Controls.Add(this.fourthPage);
        this.wizardTabs.Dock = System.Windows.Forms.DockStyle.Fill;
        this.wizardTabs.ItemSize = new System.Drawing.Size(48, 1);
        this.wizardTabs.Location = new System.Drawing.Point(0, 31);
        this.wizardTabs.Name = "aev";
        this.wizardTabs.SelectedIndex = 0;
        this.wizardTabs.ShowTabHeaders = false;
        this.wizardTabs.Size = new System.Drawing.Size(755, 440);
        this.wizardTabs.TabIndex = 3;
        // 
        // firstPage
        // 
        this.firstPage.Controls.Add(this.firstPageWarning);
        this.firstPage.Controls.Add(this.secondStepText);
        this.firstPage.Controls.Add(this.secondStepTitle);
        this.firstPage.Controls.Add(this.thirdStepText);
        this.firstPage.Controls.Add(this.examplePicture);
        this.firstPage.Controls.Add(this.thirdStepTitle);
        this.firstPage.Controls.Add(this.firstStepTitle);
        this.firstPage.Controls.Add(this.firstStepText);
        this.firstPage.Location = new System.Drawing.Point(4, 5);
        this.firstPage.Name = "aeza";
        this.firstPage.Padding = new System.Windows.Forms.Padding(3);
        this.firstPage.Size = new System.Drawing.Size(747, 431);
        this.firstPage.TabIndex = 0;
        this.firstPage.Text = "aeza";
        this.firstPage.UseVisualStyleBackColor = true;
        // 
        // firstPageWarning
        // 
        this.firstPageWarning.AutoSize = true;
        this.firstPageWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
        this.firstPageWarning.ForeColor = System.Drawing.Color.Gray;
        this.firstPageWarning.Location = new System.Drawing.Point(8, 403);
        this.firstPageWarning.Name = "affa";
        this.firstPageWarning.Size = new System.Drawing.Size(313, 15);
        this.firstPageWarning.TabIndex = 8;
        this.firstPageWarning.Text = "Upozornìní: pøi nedodržení tohoto postupu mùžete vážnì poškodit svùj tiskový strojek!";
        // 
        // secondStepText
        // 
        this.secondStepText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.secondStepText.ForeColor = System.Drawing.Color.Black;
        this.secondStepText.Location = new System.Drawing.Point(8, 95);
        this.secondStepText.Name = "afd";
        this.secondStepText.Size = new System.Drawing.Size(232, 201);
        this.secondStepText.TabIndex = 7;
        this.secondStepText.Text = resources.GetString("afd.Text");
        // 
        // secondStepTitle
        // 
        this.secondStepTitle.AutoSize = true;
        this.secondStepTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
        this.secondStepTitle.ForeColor = System.Drawing.Color.SteelBlue;
        this.secondStepTitle.Location = new System.Drawing.Point(8, 79);
        this.secondStepTitle.Name = "afe";
        this.secondStepTitle.Size = new System.Drawing.Size(165, 15);
        this.secondStepTitle.TabIndex = 6;
        this.secondStepTitle.Text = "2. • Èi podíváte se na obrázek!";
        // 
        // thirdStepText
        // 
        this.thirdStepText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.thirdStepText.ForeColor = System.Drawing.Color.Black;
        this.thirdStepText.Location = new System.Drawing.Point(8, 319);
        this.thirdStepText.Name = "afc";
        this.thirdStepText.Size = new System.Drawing.Size(232, 66);
        this.thirdStepText.TabIndex = 5;
        this.thirdStepText.Text = "Pokud je vše v poøádku, mìlo by se ve složce na share.vendor.example objevit 6 podells"+
"ložek. Tyto složky nemažte, dalším program je vyžaduje.";
        // 
        // examplePicture
        // 
        this.examplePicture.Image = ((System.Drawing.Image)(resources.GetObject("afb.Image")));
        this.examplePicture.Location = new System.Drawing.Point(240, 75);
        this.examplePicture.Name = "afb";
        this.examplePicture.Size = new System.Drawing.Size(503, 305);
        this.examplePicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.examplePicture.TabIndex = 4;
        this.examplePicture.TabStop = false;
        // 
        // thirdStepTitle
        // 
        this.thirdStepTitle.AutoSize = true;
        this.thirdStepTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
        this.thirdStepTitle.ForeColor = System.Drawing.Color.SteelBlue;
        this.thirdStepTitle.Location = new System.Drawing.Point(8, 303);
        this.thirdStepTitle.Name = "aey";
        this.thirdStepTitle.Size = new System.Drawing.Size(152, 15);
        this.thirdStepTitle.TabIndex = 3;
        this.thirdStepTitle.Text = "3. • A to je, to je vše.";
        // 
        // firstStepTitle
        // 
        this.firstStepTitle.AutoSize = true;
        this.firstStepTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
        this.firstStepTitle.ForeColor = System.Drawing.Color.SteelBlue;
        this.firstStepTitle.Location = new System.Drawing.Point(8, 8);
        this.firstStepTitle.Name = "aez";
        this.firstStepTitle.Size = new System.Drawing.Size(102, 15);
        this.firstStepTitle.TabIndex = 2;
        this.firstStepTitle.Text = "1. • Tiskove pásy";
        // 
        // firstStepText
        // 
        this.firstStepText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.firstStepText.ForeColor = System.Drawing.Color.Black;
        this.firstStepText.Location = new System.Drawing.Point(8, 24);
        this.firstStepText.Name = "afa";
        this.firstStepText.Size = new System.Drawing.Size(735, 50);
        this.firstStepText.TabIndex = 1;
        this.firstStepText.Text = resources.GetString("afa.Text");
        // 
        // secondPage
        // 
        this.secondPage.Controls.Add(this.seventhStepText);
        this.secondPage.Controls.Add(this.seventhStepTitle);
        this.secondPage.Controls.Add(this.walletPicture);
        this.secondPage.Controls.Add(this.passwordText);
        this.secondPage.Controls.Add(this.passwordPicture);
        this.secondPage.Controls.Add(this.sixthStepTitle);
        this.secondPage.Controls.Add(this.sixthStepText);
        this.secondPage.Controls.Add(this.fifthStepTitle);
        this.secondPage.Controls.Add(this.fifthStepText);
        this.secondPage.Location = new System.Drawing.Point(4, 5);
        this.secondPage.Name = "aexa";
        this.secondPage.Padding = new System.Windows.Forms.Padding(3);
        this.secondPage.Size = new System.Drawing.Size(747, 431);
        this.secondPage.TabIndex = 1;
        this.secondPage.Text = "aexa";
        this.secondPage.UseVisualStyleBackColor = true;
        // 
        // seventhStepText
        // 
        this.seventhStepText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.seventhStepText.ForeColor = System.Drawing.Color.Black;
        this.seventhStepText.Location = new System.Drawing.Point(8, 381);
        this.seventhStepText.Name = "afn";
        this.seventhStepText.Size = new System.Drawing.Size(735, 46);
        this.seventhStepText.TabIndex = 11;
        this.seventhStepText.Text = resources.GetString("afn.Text");
        // 
        // seventhStepTitle
        // 
        this.seventhStepTitle.AutoSize = true;
        this.seventhStepTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
        this.seventhStepTitle.ForeColor = System.Drawing.Color.SteelBlue;
        this.seventhStepTitle.Location = new System.Drawing.Point(8, 365);
        this.seventhStepTitle.Name = "afo";
        this.seventhStepTitle.Size = new System.Drawing.Size(206, 15);
        this.seventhStepTitle.TabIndex = 10;
        this.seventhStepTitle.Text = "7. • Penìženky pro Windows Mobile";
        // 
        // walletPicture
        // 
        this.walletPicture.Image = ((System.Drawing.Image)(resources.GetObject("afm.Image")));
        this.walletPicture.Location = new System.Drawing.Point(11, 274);
        this.walletPicture.Name = "afm";
        this.walletPicture.Size = new System.Drawing.Size(654, 76);
        this.walletPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.walletPicture.TabIndex = 9;
        this.walletPicture.TabStop = false;
        // 
        // passwordText
        // 
        this.passwordText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.passwordText.ForeColor = System.Drawing.Color.Black;
        this.passwordText.Location = new System.Drawing.Point(8, 223);
        this.passwordText.Name = "afl";
        this.passwordText.Size = new System.Drawing.Size(735, 47);
        this.passwordText.TabIndex = 8;
        this.passwordText.Text = resources.GetString("afl.Text");
        // 
        // passwordPicture
        // 
        this.passwordPicture.Image = ((System.Drawing.Image)(resources.GetObject("afg.Image")));
        this.passwordPicture.Location = new System.Drawing.Point(8, 160);
        this.passwordPicture.Name = "afg";
        this.passwordPicture.Size = new System.Drawing.Size(529, 61);
        this.passwordPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.passwordPicture.TabIndex = 7;
        this.passwordPicture.TabStop = false;
        // 
        // sixthStepTitle
        // 
        this.sixthStepTitle.AutoSize = true;
        this.sixthStepTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
        this.sixthStepTitle.ForeColor = System.Drawing.Color.SteelBlue;
        this.sixthStepTitle.Location = new System.Drawing.Point(8, 112);
        this.sixthStepTitle.Name = "afh";
        this.sixthStepTitle.Size = new System.Drawing.Size(180, 15);
        this.sixthStepTitle.TabIndex = 6;
        this.sixthStepTitle.Text = "6. • Zaheslovàná sí poznávacek";
        // 
        // sixthStepText
        // 
        this.sixthStepText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.sixthStepText.ForeColor = System.Drawing.Color.Black;
        this.sixthStepText.Location = new System.Drawing.Point(8, 128);
        this.sixthStepText.Name = "afi";
        this.sixthStepText.Size = new System.Drawing.Size(735, 34);
        this.sixthStepText.TabIndex = 5;
        this.sixthStepText.Text = "Z mnoha dùvodù by nemìl být v jeden okam¾ik otevøený celý katalog. Žádné zaheslov"+
"ání není jistý postup, ale zabrání jenom náhodnému poškození dat.";
        // 
        // fifthStepTitle
        // 
        this.fifthStepTitle.AutoSize = true;
        this.fifthStepTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
        this.fifthStepTitle.ForeColor = System.Drawing.Color.SteelBlue;
        this.fifthStepTitle.Location = new System.Drawing.Point(8, 8);
        this.fifthStepTitle.Name = "afj";
        this.fifthStepTitle.Size = new System.Drawing.Size(113, 15);
        this.fifthStepTitle.TabIndex = 4;
        this.fifthStepTitle.Text = "5. • Pláæová karta";
        // 
        // fifthStepText
        // 
        this.fifthStepText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.fifthStepText.ForeColor = System.Drawing.Color.Black;
        this.fifthStepText.Location = new System.Drawing.Point(8, 24);
        this.fifthStepText.Name = "afk";
        this.fifthStepText.Size = new System.Drawing.Size(735, 81);
        this.fifthStepText.TabIndex = 3;
        this.fifthStepText.Text = resources.GetString("afk.Text");
        // 
        // thirdPage
        // 
        this.thirdPage.Controls.Add(this.fourthStepText);
        this.thirdPage.Controls.Add(this.fourthStepTitle);
        this.thirdPage.Controls.Add(this.cutoutPicture);
        this.thirdPage.Controls.Add(this.cutoutTitle);
        this.thirdPage.Controls.Add(this.cutoutText);
        this.thirdPage.Location = new System.Drawing.Point(4, 5);
        this.thirdPage.Name = "afpa";
        this.thirdPage.Padding = new System.Windows.Forms.Padding(3);
        this.thirdPage.Size = new System.Drawing.Size(747, 431);
        this.thirdPage.TabIndex = 2;
        this.thirdPage.Text = "afpa";
        this.thirdPage.UseVisualStyleBackColor = true;
        // 
        // fourthStepText
        // 
        this.fourthStepText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.fourthStepText.ForeColor = System.Drawing.Color.Black;
        this.fourthStepText.Location = new System.Drawing.Point(8, 312);
        this.fourthStepText.Name = "afu";
        this.fourthStepText.Size = new System.Drawing.Size(735, 124);
        this.fourthStepText.TabIndex = 9;
        this.fourthStepText.Text = resources.GetString("afu.Text");
        // 
        // fourthStepTitle
        // 
        this.fourthStepTitle.AutoSize = true;
        this.fourthStepTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
        this.fourthStepTitle.ForeColor = System.Drawing.Color.SteelBlue;
        this.fourthStepTitle.Location = new System.Drawing.Point(8, 296);
        this.fourthStepTitle.Name = "afq";
        this.fourthStepTitle.Size = new System.Drawing.Size(64, 15);
        this.fourthStepTitle.TabIndex = 8;
        this.fourthStepTitle.Text = "4. • Jak to?";
        // 
        // cutoutPicture
        // 
        this.cutoutPicture.Image = ((System.Drawing.Image)(resources.GetObject("afr.Image")));
        this.cutoutPicture.Location = new System.Drawing.Point(8, 149);
        this.cutoutPicture.Name = "afr";
        this.cutoutPicture.Size = new System.Drawing.Size(491, 139);
        this.cutoutPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.cutoutPicture.TabIndex = 7;
        this.cutoutPicture.TabStop = false;
        // 
        // cutoutTitle
        // 
        this.cutoutTitle.AutoSize = true;
        this.cutoutTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
        this.cutoutTitle.ForeColor = System.Drawing.Color.SteelBlue;
        this.cutoutTitle.Location = new System.Drawing.Point(8, 8);
        this.cutoutTitle.Name = "afs";
        this.cutoutTitle.Size = new System.Drawing.Size(159, 15);
        this.cutoutTitle.TabIndex = 6;
        this.cutoutTitle.Text = "3. • To je všechno, pane No...";
        // 
        // cutoutText
        // 
        this.cutoutText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.cutoutText.ForeColor = System.Drawing.Color.Black;
        this.cutoutText.Location = new System.Drawing.Point(8, 24);
        this.cutoutText.Name = "aft";
        this.cutoutText.Size = new System.Drawing.Size(735, 124);
        this.cutoutText.TabIndex = 5;
        this.cutoutText.Text = resources.GetString("aft.Text");
        // 
        // fourthPage
        // 
        this.fourthPage.Controls.Add(this.versionTitle);
        this.fourthPage.Controls.Add(this.websiteLink);
        this.fourthPage.Controls.Add(this.versionText);
        this.fourthPage.Controls.Add(this.fourthPageWarning);
        this.fourthPage.Controls.Add(this.eighthStepTitle);
        this.fourthPage.Controls.Add(this.eighthStepText);
        this.fourthPage.Location = new System.Drawing.Point(4, 5);
        this.fourthPage.Name = "afva";
        this.fourthPage.Padding = new System.Windows.Forms.Padding(3);
        this.fourthPage.Size = new System.Drawing.Size(747, 431);
        this.fourthPage.TabIndex = 3;
        this.fourthPage.Text = "afva";
        this.fourthPage.UseVisualStyleBackColor = true;
        // 
        // versionTitle
        // 
        this.versionTitle.AutoSize = true;
        this.versionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
        this.versionTitle.ForeColor = System.Drawing.Color.SteelBlue;
        this.versionTitle.Location = new System.Drawing.Point(8, 140);
        this.versionTitle.Name = "agb";
        this.versionTitle.Size = new System.Drawing.Size(89, 15);
        this.versionTitle.TabIndex = 12;
        this.versionTitle.Text = "Aktuální verze";
        // 
        // websiteLink
        // 
        this.websiteLink.AutoSize = true;
        this.websiteLink.Location = new System.Drawing.Point(568, 156);
        this.websiteLink.Name = "afz";
        this.websiteLink.Size = new System.Drawing.Size(108, 15);
        this.websiteLink.TabIndex = 11;
        this.websiteLink.TabStop = true;
        this.websiteLink.Text = "http://www.vendor.example/";
        this.websiteLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnWebsiteLinkClicked);
        // 
        // versionText
        // 
        this.versionText.AutoSize = true;
        this.versionText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.versionText.ForeColor = System.Drawing.Color.Black;
        this.versionText.Location = new System.Drawing.Point(8, 156);
        this.versionText.Name = "aga";
        this.versionText.Size = new System.Drawing.Size(561, 15);
        this.versionText.TabIndex = 10;
        this.versionText.Text = "Informace o aktuálním vydání a novinkách naleznete na webové stránce výrobce pod ad" +
"resou";
        // 
        // fourthPageWarning
        // 
        this.fourthPageWarning.AutoSize = true;
        this.fourthPageWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
        this.fourthPageWarning.ForeColor = System.Drawing.Color.Gray;
        this.fourthPageWarning.Location = new System.Drawing.Point(8, 403);
        this.fourthPageWarning.Name = "afw";
        this.fourthPageWarning.Size = new System.Drawing.Size(458, 15);
        this.fourthPageWarning.TabIndex = 9;
        this.fourthPageWarning.Text = "Upozornìní: Refresh v prohlížeèi vìdomì vynechán z dùvodù, že je to nebezpeèné pro " +
"vaší ruku.";
        // 
        // eighthStepTitle
        // 
        this.eighthStepTitle.AutoSize = true;
        this.eighthStepTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
        this.eighthStepTitle.ForeColor = System.Drawing.Color.SteelBlue;
        this.eighthStepTitle.Location = new System.Drawing.Point(8, 8);
        this.eighthStepTitle.Name = "afx";
        this.eighthStepTitle.Size = new System.Drawing.Size(244, 15);
        this.eighthStepTitle.TabIndex = 8;
        this.eighthStepTitle.Text = "8. • Vìtší množství katalogù v jedné síti";
        // 
        // eighthStepText
        // 
        this.eighthStepText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.eighthStepText.ForeColor = System.Drawing.Color.Black;
        this.eighthStepText.Location = new System.Drawing.Point(8, 24);
        this.eighthStepText.Name = "afy";
        this.eighthStepText.Size = new System.Drawing.Size(735, 114);
        this.eighthStepText.TabIndex = 7;
        this.eighthStepText.Text = resources.GetString("afy.Text");
        // 
        // WizardForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(755, 471);
        this.Controls.Add(this.wizardTabs);
        this.Name = "ccea";
        this.Text = "ccea";
        this.Controls.SetChildIndex(this.wizardTabs, 0);
        this.wizardTabs.ResumeLayout(false);
        this.firstPage.ResumeLayout(false);
        this.firstPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.examplePicture)).EndInit();
        this.secondPage.ResumeLayout(false);
        this.secondPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.walletPicture)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.passwordPicture)).EndInit();
        this.thirdPage.ResumeLayout(false);
        this.thirdPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.cutoutPicture)).EndInit();
        this.fourthPage.ResumeLayout(false);
        this.fourthPage.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
