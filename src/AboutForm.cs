using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

sealed class AboutForm : BaseForm
{
    private ToolStripButton buttonContinue;
    private IContainer components;
    private PictureBox pictureBox_logo;
    private Label label_product;
    private Label label_aplikace;
    private Label label_rights;
    private Label label_description;
    private Label label_warning;
    private Label label_web;
    private Label label_email;
    private LinkLabel linkLabel_hiperlink;
    private LinkLabel linkLabel_email;
    private Label label_help;
    private LinkLabel linkLabel_copyright;
    private LinkLabel linkLabel_help;

    #region Constructors

    public AboutForm()
    {
        InitializeComponent();
    }

    protected override bool LoadFromModel()
    {
        bool bRes = false;

        // A failed base load returns false, which makes BaseForm cancel and close the form before
        // any label is filled.
        if (!base.LoadFromModel())
            return bRes;

        ExtraButton.Visible = false;
        CloseButton.Text = "&Don't proceed";

        // Continue sets DialogResult to OK directly, which closes a modal dialog without going
        // through OnAccept or SaveToModel.
        buttonContinue = new ToolStripButton();
        buttonContinue.Text = "&Continue";
        buttonContinue.Alignment = ToolStripItemAlignment.Right;
        buttonContinue.Font = new Font(buttonContinue.Font, FontStyle.Bold);
        buttonContinue.ForeColor = System.Drawing.Color.White;
        buttonContinue.Image = ImageResources.GetWarningImage();
        buttonContinue.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
        buttonContinue.Click += delegate { DialogResult = DialogResult.OK; };
        ToolBar.Items.Add(buttonContinue);
        // GetModel is cast to ProductDetails on every use, so SetModel must be given one before
        // the form is shown; a null or other model fails here.
        this.label_product.Text = ((ProductDetails)GetModel()).GetLocalized().GetProductName();
        // The version is prefixed with a dot, so a version of 2.1 is shown as ".2.1".
        this.label_aplikace.Text = string.Format(".{0}", ((ProductDetails)GetModel()).GetLocalized().GetVersion());
        this.linkLabel_email.Text = ((ProductDetails)GetModel()).GetLocalized().GetEMail();

        bRes = true;
        return bRes;
    }

    //Help
    private void Help_Click(object sender, System.EventArgs e)
    {
        ButtonHelp_Click();
    }

    void ButtonHelp_Click()
    {
        // The Help link and Help_Click both end here; the help file path comes from the model's
        // localized details.
        System.Windows.Forms.Help.ShowHelp(this, ((ProductDetails)GetModel()).GetLocalized().GetHelpFile(), "PrintCard.chm");
    }

    // For AboutForm - hiperlink
    private void linkLabel_hiperlink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
        ButtonHiperlink_Click();
    }

    void ButtonHiperlink_Click()
    {
        // The wait cursor covers the shell start; the link's own text is the target, which the
        // shell opens with the default handler for its kind.
        Cursor = Cursors.WaitCursor;

        ProcessStartInfo psi = new ProcessStartInfo();
        psi.UseShellExecute = true;
        psi.FileName = string.Format(@"{0}", linkLabel_hiperlink.Text, ((ProductDetails)GetModel()).GetLocalized().GetProductName(), ((ProductDetails)GetModel()).GetLocalized().GetVersion());
        Process.Start(psi);
        Cursor = Cursors.Default;
    }

    // For AboutForm - email
    private void linkLabel_email_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
        ButtonEmail_Click();
    }

    void ButtonEmail_Click()
    {
        Cursor = Cursors.WaitCursor;

        ProcessStartInfo psi = new ProcessStartInfo();
        psi.UseShellExecute = true;
        // The mailto target is built from the displayed address, which LoadFromModel filled from
        // the model.
        psi.FileName = "mailto:" + linkLabel_email.Text;
        Process.Start(psi);

        Cursor = Cursors.Default;
    }

    // For AboutForm - copyright
    private void linkLabel_copyright_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
        ButtonCopyRight_Click();
    }

    void ButtonCopyRight_Click()
    {
        Cursor = Cursors.WaitCursor;
     
        ProcessStartInfo psi = new ProcessStartInfo();
        psi.UseShellExecute = true;
        psi.FileName = string.Format(@"{0}", ((ProductDetails)GetModel()).GetLocalized().GetOnlineAddress());
        Process.Start(psi);

        Cursor = Cursors.Default;
    }

    // For AboutForm - help
    private void linkLabel_help_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
        ButtonHelp_Click();
    }

    #endregion Constructors

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Controls sit at fixed pixel positions scaled by font; each SetChildIndex(…, 0) moves one
    /// control to the front, so after the last call all of them lie in front of the toolbar that
    /// BaseForm added first.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
        this.pictureBox_logo = new System.Windows.Forms.PictureBox();
        this.label_product = new System.Windows.Forms.Label();
        this.label_aplikace = new System.Windows.Forms.Label();
        this.label_rights = new System.Windows.Forms.Label();
        this.label_description = new System.Windows.Forms.Label();
        this.label_warning = new System.Windows.Forms.Label();
        this.label_web = new System.Windows.Forms.Label();
        this.label_email = new System.Windows.Forms.Label();
        this.linkLabel_hiperlink = new System.Windows.Forms.LinkLabel();
        this.linkLabel_email = new System.Windows.Forms.LinkLabel();
        this.label_help = new System.Windows.Forms.Label();
        this.linkLabel_copyright = new System.Windows.Forms.LinkLabel();
        this.linkLabel_help = new System.Windows.Forms.LinkLabel();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).BeginInit();
        this.SuspendLayout();
        // 
        // pictureBox_logo
        // 
        this.pictureBox_logo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_logo.Image")));
        this.pictureBox_logo.Location = new System.Drawing.Point(12, 42);
        this.pictureBox_logo.Name = "pictureBox_logo";
        this.pictureBox_logo.Size = new System.Drawing.Size(48, 48);
        this.pictureBox_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pictureBox_logo.TabIndex = 3;
        this.pictureBox_logo.TabStop = false;
        // 
        // label_product
        // 
        this.label_product.AutoSize = true;
        this.label_product.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
        this.label_product.Location = new System.Drawing.Point(66, 42);
        this.label_product.Name = "label_product";
        this.label_product.Size = new System.Drawing.Size(15, 15);
        this.label_product.TabIndex = 4;
        this.label_product.Text = "-";
        // 
        // label_aplikace
        // 
        this.label_aplikace.AutoSize = true;
        this.label_aplikace.Font = new System.Drawing.Font("Segoe UI", 9F);
        this.label_aplikace.Location = new System.Drawing.Point(66, 58);
        this.label_aplikace.Name = "label_aplikace";
        this.label_aplikace.Size = new System.Drawing.Size(15, 15);
        this.label_aplikace.TabIndex = 5;
        this.label_aplikace.Text = "-";
        // 
        // label_rights
        // 
        this.label_rights.AutoSize = true;
        this.label_rights.Font = new System.Drawing.Font("Segoe UI", 9F);
        this.label_rights.Location = new System.Drawing.Point(66, 74);
        this.label_rights.Name = "label_rights";
        this.label_rights.Size = new System.Drawing.Size(206, 15);
        this.label_rights.TabIndex = 6;
        this.label_rights.Text = "Copyright";
        // 
        // label_description
        // 
        this.label_description.Font = new System.Drawing.Font("Segoe UI", 9F);
        this.label_description.Location = new System.Drawing.Point(12, 103);
        this.label_description.Name = "label_description";
        this.label_description.Size = new System.Drawing.Size(538, 50);
        this.label_description.TabIndex = 7;
        this.label_description.Text = "Description";
        // 
        // label_warning
        // 
        this.label_warning.Font = new System.Drawing.Font("Segoe UI", 9F);
        this.label_warning.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
        this.label_warning.Location = new System.Drawing.Point(12, 157);
        this.label_warning.Name = "label_warning";
        this.label_warning.Size = new System.Drawing.Size(538, 50);
        this.label_warning.TabIndex = 8;
        this.label_warning.Text = resources.GetString("label_warning.Text");
        // 
        // label_web
        // 
        this.label_web.AutoSize = true;
        this.label_web.Font = new System.Drawing.Font("Segoe UI", 9F);
        this.label_web.Location = new System.Drawing.Point(12, 218);
        this.label_web.Name = "label_web";
        this.label_web.Size = new System.Drawing.Size(111, 15);
        this.label_web.TabIndex = 9;
        this.label_web.Text = "Web:";
        // 
        // label_email
        // 
        this.label_email.AutoSize = true;
        this.label_email.Font = new System.Drawing.Font("Segoe UI", 9F);
        this.label_email.Location = new System.Drawing.Point(251, 218);
        this.label_email.Name = "label_email";
        this.label_email.Size = new System.Drawing.Size(144, 15);
        this.label_email.TabIndex = 10;
        this.label_email.Text = "E-mail:";
        // 
        // linkLabel_hiperlink
        // 
        this.linkLabel_hiperlink.AutoSize = true;
        this.linkLabel_hiperlink.Location = new System.Drawing.Point(121, 218);
        this.linkLabel_hiperlink.Name = "linkLabel_hiperlink";
        this.linkLabel_hiperlink.Size = new System.Drawing.Size(108, 15);
        this.linkLabel_hiperlink.TabIndex = 12;
        this.linkLabel_hiperlink.TabStop = true;
        this.linkLabel_hiperlink.Text = "www.example.com";
        this.linkLabel_hiperlink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_hiperlink_LinkClicked);
        // 
        // linkLabel_email
        // 
        this.linkLabel_email.AutoSize = true;
        this.linkLabel_email.Location = new System.Drawing.Point(393, 218);
        this.linkLabel_email.Name = "linkLabel_email";
        this.linkLabel_email.Size = new System.Drawing.Size(15, 15);
        this.linkLabel_email.TabIndex = 13;
        this.linkLabel_email.TabStop = true;
        this.linkLabel_email.Text = "-";
        this.linkLabel_email.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_email_LinkClicked);
        // 
        // label_help
        // 
        this.label_help.AutoSize = true;
        this.label_help.Font = new System.Drawing.Font("Segoe UI", 9F);
        this.label_help.Location = new System.Drawing.Point(12, 256);
        this.label_help.Name = "label_help";
        this.label_help.Size = new System.Drawing.Size(355, 15);
        this.label_help.TabIndex = 14;
        this.label_help.Text = "More information can be found in the help:";
        // 
        // linkLabel_copyright
        // 
        this.linkLabel_copyright.AutoSize = true;
        this.linkLabel_copyright.Location = new System.Drawing.Point(275, 74);
        this.linkLabel_copyright.Name = "linkLabel_copyright";
        this.linkLabel_copyright.Size = new System.Drawing.Size(99, 15);
        this.linkLabel_copyright.TabIndex = 15;
        this.linkLabel_copyright.TabStop = true;
        this.linkLabel_copyright.Text = "Online";
        this.linkLabel_copyright.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_copyright_LinkClicked);
        // 
        // linkLabel_help
        // 
        this.linkLabel_help.AutoSize = true;
        this.linkLabel_help.Location = new System.Drawing.Point(366, 256);
        this.linkLabel_help.Name = "linkLabel_help";
        this.linkLabel_help.Size = new System.Drawing.Size(62, 15);
        this.linkLabel_help.TabIndex = 16;
        this.linkLabel_help.TabStop = true;
        this.linkLabel_help.Text = "Help";
        this.linkLabel_help.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_help_LinkClicked);
        // 
        // AboutForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(556, 284);
        this.Controls.Add(this.linkLabel_help);
        this.Controls.Add(this.linkLabel_copyright);
        this.Controls.Add(this.label_help);
        this.Controls.Add(this.linkLabel_email);
        this.Controls.Add(this.linkLabel_hiperlink);
        this.Controls.Add(this.label_email);
        this.Controls.Add(this.label_web);
        this.Controls.Add(this.label_warning);
        this.Controls.Add(this.label_description);
        this.Controls.Add(this.label_rights);
        this.Controls.Add(this.label_aplikace);
        this.Controls.Add(this.label_product);
        this.Controls.Add(this.pictureBox_logo);
        this.Name = "AboutForm";
        this.Text = "About";
        this.Controls.SetChildIndex(this.pictureBox_logo, 0);
        this.Controls.SetChildIndex(this.label_product, 0);
        this.Controls.SetChildIndex(this.label_aplikace, 0);
        this.Controls.SetChildIndex(this.label_rights, 0);
        this.Controls.SetChildIndex(this.label_description, 0);
        this.Controls.SetChildIndex(this.label_warning, 0);
        this.Controls.SetChildIndex(this.label_web, 0);
        this.Controls.SetChildIndex(this.label_email, 0);
        this.Controls.SetChildIndex(this.linkLabel_hiperlink, 0);
        this.Controls.SetChildIndex(this.linkLabel_email, 0);
        this.Controls.SetChildIndex(this.label_help, 0);
        this.Controls.SetChildIndex(this.linkLabel_copyright, 0);
        this.Controls.SetChildIndex(this.linkLabel_help, 0);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
