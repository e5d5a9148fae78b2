/*
 * A read-only help page that ReadmeHost embeds in another control. ShowReadme puts the session's
 * last label count into a label and loads an RTF file from the program directory into rtb. Both
 * toolbar buttons run the delegate returned by the session's ShowIntroAction while a wait cursor
 * shows. SetHost must come before ShowReadme, because LoadContent reaches the session through the
 * host.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace pcstitky
{
    /// <summary>
    /// Zobrazovano z urovne pTest
    /// </summary>
    internal sealed class ReadmeForm : Form
    {
        /// <summary>
        /// Set through SetHost before ShowReadme; every session lookup goes through it.
        /// </summary>
        private ReadmeHost host;

        public ReadmeForm()
        {
            InitializeComponent();
        }

        public ReadmeHost GetHost()
        {
            return this.host;
        }
        public void SetHost(ReadmeHost value)
        {
            this.host = value;
        }

        public void ShowReadme()
        {
            LoadContent();
            Application.DoEvents();
        }

        private void LoadContent()
        {
            // The resize hook is attached only when the form already has a parent, as it does when
            // ReadmeHost sets Parent before calling ShowReadme.
            if (Parent != null)
            {
                Parent.SizeChanged += ParentSizeChanged;
            }

            naposledyVybraneRTB.Text = "Naposledy pro tisk vybrány tyto ötítky: " + GetHost().GetSession().GetLastLabelCount() + " stitku(ku)";
            // Expects Prvni.rtf in the folder returned by GetProgramDirectory(). ReadAllText throws if that file
            // is missing.
            rtb.Rtf = System.IO.File.ReadAllText(GetHost().GetSession().GetProgramDirectory() + "\\Prvni.rtf");
        }

        /// <summary>
        /// The host first shows the form maximized with no docking. After any parent resize it
        /// switches to Normal and fills the parent, so it follows the holder's size.
        /// </summary>
        private void ParentSizeChanged(object sender, EventArgs ev)
        {
            WindowState = System.Windows.Forms.FormWindowState.Normal;

            Dock = DockStyle.Fill;
        }

        private void FirstButtonClick(object sender, EventArgs e)
        {
            RunFirstAction();
        }

        private void RunFirstAction()
        {
            this.Cursor = Cursors.WaitCursor;
            // ShowIntroAction() returns a delegate, which is invoked immediately while the wait cursor is
            // shown.
            GetHost().GetSession().ShowIntroAction()();
            this.Cursor = Cursors.Default;
        }

        private void SecondButtonClick(object sender, EventArgs e)
        {
            RunSecondAction();
        }

        private void RunSecondAction()
        {
            this.Cursor = Cursors.WaitCursor;
            // ShowIntroAction() likewise returns a delegate that is run at once.
            GetHost().GetSession().ShowIntroAction()();
            this.Cursor = Cursors.Default;
        }

        protected override void Dispose(bool disposing)
		{
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
		}

        /// <summary>
        /// Designer layout: rtb fills panel5 inside the left and right margin panels, with panel3
        /// below it and the toolbar above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReadmeForm));
            this.panel5 = new System.Windows.Forms.Panel();
            this.rtb = new System.Windows.Forms.RichTextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.naposledyVybraneRTB = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.firstButton = new System.Windows.Forms.ToolStripButton();
            this.secondButton = new System.Windows.Forms.ToolStripButton();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.rtb);
            this.panel5.Controls.Add(this.panel3);
            this.panel5.Controls.Add(this.panel2);
            this.panel5.Controls.Add(this.panel1);
            this.panel5.Controls.Add(this.toolStrip);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(730, 339);
            this.panel5.TabIndex = 0;
            // 
            // rtb
            // 
            this.rtb.BackColor = System.Drawing.Color.DimGray;
            this.rtb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtb.Cursor = System.Windows.Forms.Cursors.Default;
            this.rtb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb.Location = new System.Drawing.Point(20, 31);
            this.rtb.Name = "rtb";
            this.rtb.ReadOnly = true;
            this.rtb.Size = new System.Drawing.Size(690, 283);
            this.rtb.TabIndex = 3;
            this.rtb.TabStop = false;
            this.rtb.Text = "";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.DimGray;
            this.panel3.Controls.Add(this.naposledyVybraneRTB);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(20, 314);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(690, 25);
            this.panel3.TabIndex = 7;
            // 
            // naposledyVybraneRTB
            // 
            this.naposledyVybraneRTB.AutoSize = true;
            this.naposledyVybraneRTB.Dock = System.Windows.Forms.DockStyle.Right;
            this.naposledyVybraneRTB.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.naposledyVybraneRTB.ForeColor = System.Drawing.Color.Silver;
            this.naposledyVybraneRTB.Location = new System.Drawing.Point(671, 0);
            this.naposledyVybraneRTB.Name = "naposledyVybraneRTB";
            this.naposledyVybraneRTB.Size = new System.Drawing.Size(19, 20);
            this.naposledyVybraneRTB.TabIndex = 0;
            this.naposledyVybraneRTB.Text = "Naposledy vybráno pro tisk na tiskárnaì stàtkàé";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DimGray;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(710, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(20, 308);
            this.panel2.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DimGray;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(20, 308);
            this.panel1.TabIndex = 5;
            // 
            // toolStrip1
            // 
            this.toolStrip.BackColor = System.Drawing.Color.SteelBlue;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.firstButton,
            this.secondButton});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip1";
            this.toolStrip.Size = new System.Drawing.Size(730, 31);
            this.toolStrip.TabIndex = 8;
            this.toolStrip.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.firstButton.AutoToolTip = false;
            this.firstButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.firstButton.ForeColor = System.Drawing.Color.White;
            this.firstButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.firstButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.firstButton.Name = "toolStripButton1";
            this.firstButton.Size = new System.Drawing.Size(110, 28);
            this.firstButton.Text = "Příš«kàä";
            this.firstButton.Click += new System.EventHandler(this.FirstButtonClick);
            // 
            // toolStripButton2
            // 
            this.secondButton.AutoToolTip = false;
            this.secondButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.secondButton.ForeColor = System.Drawing.Color.White;
            this.secondButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.secondButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.secondButton.Name = "toolStripButton2";
            this.secondButton.Size = new System.Drawing.Size(130, 28);
            this.secondButton.Text = "Chybą a precizse";
            this.secondButton.Click += new System.EventHandler(this.SecondButtonClick);
            // 
            // ReadmeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(730, 339);
            this.Controls.Add(this.panel5);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReadmeForm";
            this.Text = "Jak na tisknutù dùøleetè ötitky";
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        private IContainer components;

        private Panel panel5;
        private RichTextBox rtb;
        private Panel panel3;
        private Label naposledyVybraneRTB;
        private Panel panel2;
        private Panel panel1;
        protected ToolStrip toolStrip;
        protected ToolStripButton firstButton;
        protected ToolStripButton secondButton;
    }
}
