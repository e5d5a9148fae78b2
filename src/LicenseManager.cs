using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Licence of the label printing: a trial of the given number of days from the date of the first
/// run, which is written to the registration file. No key is made or accepted here, so the program
/// is never activated (RegisterMode 2 is never reached): the activation form refuses every key.
/// RegisterMode: 0 = trial running, 1 = trial expired, 2 = activated.
/// </summary>
internal sealed class LicenseManager
{
	private readonly int registrationNumber;
	private readonly int days;
	private readonly string programName;
	private readonly string programVersion;
	private readonly string orderEmail;
	private readonly string orderWWW;
	private readonly string registrationFile;

	public LicenseManager(int registrationNumber, int days, string programName, string programVersion, string orderEmail, string orderWWW, string registrationFile)
	{
		this.registrationNumber = registrationNumber;
		this.days = days;
		this.programName = programName;
		this.programVersion = programVersion;
		this.orderEmail = orderEmail;
		this.orderWWW = orderWWW;
		this.registrationFile = registrationFile;
		RegisterMode = 1;
		RegisterKey = string.Empty;
	}

	/// <summary>Hides the manual (offline) registration part of the activation form.</summary>
	public bool HideManualReg { get; set; }

	public int RegisterMode { get; private set; }
	public string RegisterKey { get; private set; }
	public DateTime RegisterDate { get; private set; }
	public bool RegisterKeyBlocked { get; private set; }

	/// <summary>
	/// Reads the date of the first run from the registration file, writing today's date there on
	/// the first run. True while the trial runs; after it, shows the activation form when asked
	/// (which refuses) or the expiry message, and returns false.
	/// </summary>
	public bool CheckOrWriteDateOfEstimatedInstallation(bool showActivationForm)
	{
		DateTime firstRun;
		try
		{
			if (!File.Exists(registrationFile))
				File.WriteAllText(registrationFile, DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
			firstRun = ReadDateOfFirstRun();
		}
		catch (Exception ex)
		{
			MessageBox.Show("Nelze zapsat údaje o instalaci: " + registrationFile + Environment.NewLine + ex.Message, programName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			return false;
		}
		RegisterDate = firstRun;
		if (firstRun != DateTime.MinValue && DateTime.Today <= firstRun.AddDays(days) && DateTime.Today >= firstRun)
		{
			RegisterMode = 0;
			return true;
		}
		RegisterMode = 1;
		if (showActivationForm)
			return ShowActivateForm();
		MessageBox.Show(string.Format("Zkušební doba {0} dní uplynula. Program je třeba aktivovat.", days), programName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		return false;
	}

	/// <summary>Shows the activation form; returns true only after an activation, which never happens.</summary>
	public bool ShowActivateForm()
	{
		RegisterDate = ReadDateOfFirstRun();
		using (ActivationForm form = new ActivationForm(this))
			form.ShowDialog();
		return RegisterMode == 2;
	}

	/// <summary>The date of the first run that the registration file holds; MinValue when there is none.</summary>
	private DateTime ReadDateOfFirstRun()
	{
		DateTime firstRun;
		if (!File.Exists(registrationFile) || !DateTime.TryParseExact(File.ReadAllText(registrationFile).Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out firstRun))
			return DateTime.MinValue;
		return firstRun;
	}

	/// <summary>Activation dialog: order information and a key field; every key is refused.</summary>
	internal sealed class ActivationForm : Form
	{
		public readonly TextBox KeyTextBox = new TextBox();
		public readonly Button ActivateButton = new Button();
		public readonly Button CloseButton = new Button();

		public ActivationForm(LicenseManager licence)
		{
			Text = "Aktivace - " + licence.programName + " " + licence.programVersion;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(420, 190);
			Label info = new Label();
			info.Location = new Point(12, 12);
			info.Size = new Size(396, 100);
			info.Text = "Registrační číslo: " + licence.registrationNumber + Environment.NewLine +
				"Zkušební doba: " + licence.days + " dní od prvního spuštění" +
				(licence.RegisterDate == DateTime.MinValue ? "" : " (" + licence.RegisterDate.ToShortDateString() + ")") + Environment.NewLine +
				"Objednávky: " + licence.orderEmail + " " + licence.orderWWW + Environment.NewLine + Environment.NewLine +
				(licence.HideManualReg ? "" : "Aktivační klíč:");
			KeyTextBox.Location = new Point(12, 115);
			KeyTextBox.Size = new Size(396, 20);
			KeyTextBox.Visible = !licence.HideManualReg;
			ActivateButton.Text = "&Aktivovat";
			ActivateButton.Location = new Point(252, 152);
			ActivateButton.Click += delegate
			{
				MessageBox.Show("Aktivační klíč nelze přijmout.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			};
			CloseButton.Text = "&Zavřít";
			CloseButton.DialogResult = DialogResult.Cancel;
			CloseButton.Location = new Point(333, 152);
			CancelButton = CloseButton;
			Controls.AddRange(new Control[] { info, KeyTextBox, ActivateButton, CloseButton });
		}
	}
}

/// <summary>Loads the licence keys of the label printing before its dialog opens.</summary>
internal sealed class RegisterDataLoader
{
	private readonly PrintCard.PrintCardReport report;

	public RegisterDataLoader(PrintCard.PrintCardReport report)
	{
		this.report = report;
	}

	/// <summary>
	/// No key is ever made or stored, so there is none to load: 0 (OK) leaves the dialog in the trial
	/// that LicenseManager checks; -1 when the folder of the registration files is missing.
	/// </summary>
	public int LoadLicenseKeys()
	{
		return Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)) ? 0 : -1;
	}
}
