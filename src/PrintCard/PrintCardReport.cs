using Bevel;
using PrintCard.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Web;
using System.Windows.Forms;

namespace PrintCard
{
	public enum ConnectType { DBLABELS, DBETALON }
	
	/// <summary>Reporting API to print datasets as labels.</summary>
	public class PrintCardReport
	{
		
	    #region Private fields
		private DataSet podDataset;
		private string modulePrefix;
		private SQLiteConnection labelConnection;
		private int vychoziStitekID;
		private string vychoziStitekTiskarnaNazev;
		private string programName;
		private string programVersion;
		private bool zavritPoVytiskuNeboNahledu;
		private string labelsPath;
		private int regAppID;
		private string agendaICO;
		private System.DateTime programBuildDate;
		private string orderEmail;
		private string orderWWW;
		private bool servisniRezim;
		private bool poslatNastavenouStitekJakoDefaultni;
	    private string helpFileName;
	    private string helpPageName;
        private bool hideReglabelsBySQLite;	    
	    #endregion

	    #region Constructor
		/// <param name="ReportDataset">Dataset to use with report</param>
		/// <param name="ModulePrefix">Module prefix string</param>
		/// <param name="LabelsPath">Path to folder where label database is stored</param>
        /// <param name="RegAppID">Registered application identifier</param>
        /// <param name="AgendaICO">ICO / ID of main agenda</param>
        /// <param name="ProgramBuildDate">DateTime of build date of this program</param>
		public PrintCardReport(DataSet ReportDataset, string ModulePrefix, string LabelsPath, int RegAppID, string AgendaICO, DateTime ProgramBuildDate)
		{
			this.ReportDataset = ReportDataset;
			this.ModulePrefix = ModulePrefix;
			this.regAppID = RegAppID;
			this.agendaICO = AgendaICO;
			this.programBuildDate = ProgramBuildDate;
			
            // An empty or null path falls back to a folder under the program directory, e.g.
            // "C:\App\" + "PrintCardLabels\".
            if(String.IsNullOrEmpty(LabelsPath))
            {
                // ProgramPath already ends with a delimiter, so the subfolder name is appended
                // directly.
                this.LabelsPath = this.ProgramPath + "PrintCardLabels" + Path.DirectorySeparatorChar;
            }
            else this.LabelsPath = LabelsPath;
            
        }
		#endregion

		#region Public methods
		/// <summary>Shows the label dialog for the current report</summary>
		public int Show()
		{
            int hodnota = -1;
			Progress.Show("Otevírám seznam individuálních nastavení...", false);
            
			//Check program temp directory
			if (!Directory.Exists(ProgramTempPath))
			{
				try
				{
					Directory.CreateDirectory(ProgramTempPath);
				}
				catch (Exception ex)
				{
					MessageBox.Show("Není možno vytvořit pracovní adresář systémovými prostředky Windows: " + ProgramTempPath + System.Environment.NewLine + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return hodnota;
				}
			}
			
			//Check registration
			RegisterDataLoader regLoader = new RegisterDataLoader(this);
			if (regLoader.LoadLicenseKeys() != 0) return hodnota;
			
		   // Runs only after the temp folder exists and the licence keys loaded with result 0;
		   // either failure returns -1 before the database is touched.
		   int vysledek = LoadPrintCardDB();
		   if(vysledek != 0) return hodnota;

           // The progress popup is closed before the modal dialog opens; on every earlier return
           // it stays open, so the caller must call Progress.Close itself.
           Progress.Close();
		   using (LabelPrintForm eksportni = new LabelPrintForm(this, this.regAppID, this.agendaICO, this.programBuildDate ))
		   {
		       eksportni.ShowDialog();
		   }
		   // 0 once the dialog has been shown; every failure above returns -1.
		   hodnota = 0;
		   return hodnota;
		}
		
		private int LoadPrintCardDB()
		{
			int hodnota = -1;
			
			// LabelsPath always ends with a delimiter (see its setter), so appending the file name
			// gives a full path, e.g. "C:\App\PrintCardLabels\" + "PrintCardLabels.db".
			Directory.CreateDirectory(this.LabelsPath);
			// The connection of an earlier Show is released before a new one takes its place.
			if (this.LabelConnection != null) this.LabelConnection.Dispose();
			this.LabelConnection = new SQLiteConnection(ChangeStrings.MakeConnectionString(this.LabelsPath + this.LabelsDBName, false));
			// An exception from Open is not caught here and reaches the caller of Show; the
			// connection stays assigned to LabelConnection after the dialog closes.
			this.LabelConnection.Open();
			new ConnectionLookup(this.LabelConnection, this.ModulePrefix).CreateSchema();
			hodnota = 0;
			return hodnota;
		}
		#endregion
		
		#region Public properties
		/// <summary>Dataset to pass into report.</summary>
		public DataSet ReportDataset
		{
			get
			{
				return this.podDataset;
			}
			set
			{
				this.podDataset = value;
			}
		}

		/// <summary>Prefix for main table inside dataset, to pass in one sql query more results.</summary>
		public string ModulePrefix
		{
			get
			{
				return this.modulePrefix;
			}
			set
			{
				this.modulePrefix = value;
			}
		}

		/// <summary>Path to program folder </summary>
		public string ProgramPath
		{
			get
			{
				return Utils.IncludeTrailingPathDelimiter(AppDomain.CurrentDomain.BaseDirectory);
			}
		}

		/// <summary>Path to named label folder </summary>
		public string LabelsPath
		{
			get
			{
				return this.labelsPath;
			}
			set
			{
				// Normalises every assigned path to end with a delimiter so file names can be
				// concatenated without checks.
				this.labelsPath = Utils.IncludeTrailingPathDelimiter(value);
			}
		}

		/// <summary>Connection to label database </summary>
		public SQLiteConnection LabelConnection
		{
			get
			{
				return this.labelConnection;
			}
			set
			{
				this.labelConnection = value;
			}
		}
		
		/// <summary>SQLite Database file name </summary>
		public string LabelsDBName
		{
			get
			{
                return "PrintCardLabels.db";
            }
		}

		/// <summary>SQLite Database file name </summary>
		public string EtalonDBName
		{
			get
			{
                // Same file name as LabelsDBName, so both connection types open the same database
                // file.
                return "PrintCardLabels.db";
			}
		}

		/// <summary>Id of default label to show and preview </summary>
		public int DefaultLabelID
		{
			get
			{
				return this.vychoziStitekID;
			}
			set
			{
				this.vychoziStitekID = value;
			}
		}

		/// <summary>Name of default label printer </summary>
		public string DefaultLabelPrinterName
		{
			get
			{
				return this.vychoziStitekTiskarnaNazev;
			}
			set
			{
				this.vychoziStitekTiskarnaNazev = value;
			}
		}

		/// <summary>Name of current application to use in titles </summary>
		public string ProgramName
		{
			get
			{
				return this.programName;
			}
			set
			{
				this.programName = value;
			}
		}

		/// <summary>Version of current application to use in titles </summary>
		public string ProgramVersion
		{
			get
			{
				return this.programVersion;
			}
			set
			{
				this.programVersion = value;
			}
		}

		/// <summary>Set to true to end preview in print</summary>
		public bool CloseAfterPrintOrPreview
		{
			get
			{
				return this.zavritPoVytiskuNeboNahledu;
			}
			set
			{
				this.zavritPoVytiskuNeboNahledu = value;
			}
		}

        /// <summary>Email for order information</summary>
	    public string OrderEmail
	    {
	        get { return orderEmail; }
	        set { orderEmail = value; }
	    }

        /// <summary>WWW address for order information</summary>
        public string OrderWWW
	    {
	        get { return orderWWW; }
	        set { orderWWW = value; }
	    }

        /// <summary>Service mode flag</summary>
        public bool ServiceMode
	    {
	        get { return servisniRezim; }
	        set { servisniRezim = value; }
	    }

        /// <summary>Obtain program's Temp path</summary>
        public string ProgramTempPath
        {
            // No trailing delimiter here, unlike the other paths; append one before adding a file
            // name.
            get { return Utils.IncludeTrailingPathDelimiter(Path.GetTempPath()) + "PrintCard"; }
        }

        /// <summary>When true the last used label is set as default</summary>
        public bool SetLastLabelAsDefault
        {
            get { return poslatNastavenouStitekJakoDefaultni; }
            set { poslatNastavenouStitekJakoDefaultni = value; }
        }

        /// <summary>Help File Name uses with web help</summary>
        public string HelpFileName
	    {
	        get { return helpFileName; }
	        set { helpFileName = value; }
	    }

        /// <summary>Help Page Name uses with web help</summary>
        public string HelpPageName
        {
            get { return helpPageName; }
            set { helpPageName = value; }
        }
        
        /// <summary>Hides manual registration</summary>
        public bool HideManualReg
        {
            get { return hideReglabelsBySQLite; }
            set { hideReglabelsBySQLite = value; }
        }
        #endregion
	}

	/// <summary>Class which provides forms to inform user</summary>
	public static class Progress
	{
		private static ProgressForm progressForm;

		/// <summary>Show progress form with custom text, when showCancel is true, cancel link is shown</summary>
		public static void Show(string Text, bool ShowCancel)
		{
            // One form is reused across calls; later calls only change the text and the cancel
            // link instead of opening a second popup.
            if (progressForm == null)
            {
                progressForm = new ProgressForm();
            }
			progressForm.MainText = Text;
			progressForm.ShowCancel = ShowCancel;
			progressForm.Show();
			// Called after Show so the new form is raised above other windows once.
			progressForm.SetOnTop();
		}

		/// <summary>Close progress form</summary>
		public static void Close()
		{
			if (progressForm == null) return;
			
			// Dispose and clearing the field let the next Show create a fresh form and make
			// Canceled read false again.
			progressForm.Close();
			progressForm.Dispose();
			progressForm = null;
		}

		/// <summary>True if user clicked cancel link</summary>
		public static bool Canceled
		{
			// With no form open, cancel reads false and writes are dropped.
			get { return (progressForm == null) ? false : progressForm.Canceled; }
			set { if (progressForm != null) progressForm.Canceled = value; }
		}
	}
	
	/// <summary> Form which shows progress in main application.
	/// </summary>
	public class ProgressForm : System.Windows.Forms.Form
	{

		private bool nazevPredejit;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.LinkLabel linkLabel2;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.IContainer components;

		public ProgressForm()
		{
			InitializeComponent();
		}

		/// <summary>Sets focus to other forms.</summary>
		public void SetOnTop()
		{
			// Toggling TopMost with DoEvents between brings the form to the front without keeping
			// it above every other window afterwards.
			this.TopMost = true;
			// DoEvents also processes pending messages, so other queued UI events may run inside
			// this call.
			Application.DoEvents();
			this.TopMost = false;
		}
    
    	/// <summary>Contaings text of main label</summary>
		public string MainText
		{
			get { return this.label1.Text; }
			set { this.label1.Text = value; }
		}
    
        /// <summary>Shows cancel link at bottom of control</summary>
		public bool ShowCancel
		{
			get { return this.linkLabel2.Visible; }
			set { this.linkLabel2.Visible = value; }
		}
		
		/// <summary>Was cancel link clicked?</summary>
		public bool Canceled
		{
			get { return this.nazevPredejit; }
			set { this.nazevPredejit = value; }
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Only records the request; work in progress must poll Progress.Canceled to stop.
			this.nazevPredejit = true;
		}

		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.linkLabel2 = new System.Windows.Forms.LinkLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.linkLabel2);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "Panel";
			this.panel1.Size = new System.Drawing.Size(292, 84);
			this.panel1.TabIndex = 1;
			// 
			// linkLabel2
			// 
			this.linkLabel2.AutoSize = true;
			this.linkLabel2.Location = new System.Drawing.Point(119, 61);
			this.linkLabel2.Name = "LinkLabel1";
			this.linkLabel2.Size = new System.Drawing.Size(49, 13);
			this.linkLabel2.TabIndex = 1;
			this.linkLabel2.TabStop = true;
			this.linkLabel2.Text = "->Zrušit<-";
			this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(11, 8);
			this.label1.Name = "Label1";
			this.label1.Size = new System.Drawing.Size(268, 52);
			this.label1.TabIndex = 0;
			this.label1.Text = "Zpracovávám  data,  prosím  o  strpení...";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ProgressForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(292, 84);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "ProgressForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ProgressForm";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
