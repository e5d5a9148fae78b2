/*
 * Lets the user pick a stored label template, a printer, a page range and a copy count, then
 * preview, print, copy or edit the template with FastReport. Load fills the printer list, opens
 * the default label through ReOpenDSet and runs the license check. That check fills FRegisterMode,
 * FRegisterKey, FRegisterDate and FRegisterKeyBlocked, which later gate ExecutePrepare. Preview,
 * print and design all go through ExecutePrepare: it edits the shared "FR_Query_1" table in
 * FOwner.ReportDataset, builds a fresh FReport from the label's stored script and binds band
 * "Panel_1" of "Page_1" to that table. Designer settings are process-wide FastReport
 * configuration; the constructor sets them and FormClosed resets them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using FastReport;
using FastReport.Design;
using FastReport.Utils;
using Bevel;
using PrintCard;
using PrintCard.Common;

internal sealed class LabelPrintForm : Form
{

  #region Приватные поля

  private PrintCardReport FOwner;                       // Report module
  /// <summary>
  /// The label record now shown; ReOpenDSet replaces it with a new object, and its ID, name, script
  /// and grid size feed preview, print and design.
  /// </summary>
  private ConnectionLookup FLabel;
  /// <summary>
  /// Rebuilt on every ExecutePrepare, with the previous instance disposed first, so handlers
  /// attached to its band never carry over to the next run.
  /// </summary>
  private Report FReport;
  /// <summary>
  /// Band "Panel_1" of the current FReport, found by ReportPreparing; the AfterData handlers hide
  /// it for placeholder rows.
  /// </summary>
  private DataBand FDataBand;
  /// <summary>
  /// Set once RemoveReportTable has run PrepareTable, so the shared table is prepared at most once
  /// per form instance; Load resets it to false.
  /// </summary>
  private bool FMaximize;

  /// <summary>
  /// Copied from LicenseManager. ExecutePrepare checks for values 1 and 2: mode 2 turns on the date
  /// and key comparisons, and mode 1 requires DataVal before preparing and blocks saving from the
  /// designer.
  /// </summary>
  private int FRegisterMode;
  private string FRegisterKey;
  private DateTime FRegisterDate;
  private bool FRegisterKeyBlocked;
  private int FRegistrationNumber;
  /// <summary>
  /// Comes from the constructor; DateTime.MinValue turns off both mode-2 comparisons in
  /// ExecutePrepare.
  /// </summary>
  private DateTime FLastPrintDate;
  /// <summary>
  /// Once the license check in ExecutePrepare has passed outside mode 2, this flag skips it for the
  /// rest of the form's life.
  /// </summary>
  private bool FLastPrintDateChecked;
  /// <summary>
  /// ExecutePrepare compares this with Language.StrLicense followed by FRegisterKey, in mode 2
  /// only.
  /// </summary>
  private string FCheckKey;

  private System.ComponentModel.IContainer components;
  private System.Windows.Forms.Panel HeaderPanel;
  private System.Windows.Forms.Panel ButtonsPanel;
  private System.Windows.Forms.Button PrintBtn;
  private System.Windows.Forms.Panel MainPanel;
  private System.Windows.Forms.Button CloseBtn;
  private System.Windows.Forms.Button TestBtn;
  private System.Windows.Forms.GroupBox PreviewGroupBox;
  private System.Windows.Forms.GroupBox LabelGroupBox;
  private System.Windows.Forms.Panel LabelNamePanel;
  private System.Windows.Forms.Button ChooseLabelBtn;
  private Bevel.BevelControl LabelBevel;
  private System.Windows.Forms.Label LabelTextLbl;
  private System.Windows.Forms.Label LabelDescriptionLbl;
  private System.Windows.Forms.GroupBox PrinterGroupBox;
  private System.Windows.Forms.ComboBox LabelPrinterCbx;
  private System.Windows.Forms.Button SetPrinterBtn;
  private System.Windows.Forms.ContextMenuStrip StrokePrinterNameMenuStrip;
  private System.Windows.Forms.ToolStripMenuItem PrinterNameToolStripMenuItem;
  private System.Windows.Forms.NumericUpDown PageColNUD;
  private System.Windows.Forms.NumericUpDown PageRowNUD;
  private System.Windows.Forms.Label PagesLbl;
  private System.Windows.Forms.NumericUpDown PageCountNUD;
  private System.Windows.Forms.Label CopiesLbl;
  private System.Windows.Forms.Button FilterLabelBtn;
  private System.Windows.Forms.ToolTip HintToolTip;
  private System.Windows.Forms.ContextMenuStrip LabelContextMenuStrip;
  private System.Windows.Forms.ToolStripMenuItem StoreLabelToolStripMenuItem;
  private System.Windows.Forms.ToolStripSeparator LabelToolStripSeparator;
  private System.Windows.Forms.ToolStripMenuItem EditLabelToolStripMenuItem;
  private System.Windows.Forms.ToolStripMenuItem DesignLabelToolStripMenuItem;
  private LabelPreview PrepPrev;
  private Bevel.BevelControl ButtonsBevel;
  private Bevel.BevelControl MainBevel;
  private Bevel.BevelControl ButtonsTopBevel;
  private System.Windows.Forms.GroupBox OptionsGroupBox;
  private System.Windows.Forms.CheckBox CloseAfterPrintOrPreviewCkbx;
  private System.Windows.Forms.Button RegisterBtn;
  private System.Windows.Forms.PictureBox HeaderPictureBox;
  private System.Windows.Forms.Label HeaderLbl;
  private System.Windows.Forms.Timer WaitTimer;
  private System.Windows.Forms.CheckBox SetLastLabelAsDefaultCB;
  private System.Windows.Forms.Button HelpBtn;

  #endregion

  #region Приватные методы

  [DllImport("user32.dll", EntryPoint = "SystemParametersInfo")]
  public static extern bool SystemParametersInfo(
    uint uiAction,
    uint uiParam,
    uint uiParam2,
    uint ufWinIni
  );                                                     // Foreground lock timeout API call

  [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
  public static extern bool SetForegroundWindow(IntPtr hWnd); // Bring application to front API call

  [DllImport("User32.dll", EntryPoint = "ShowWindowAsync")]
  private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow); // Show application window

  /// <summary>
  /// DesignerInitialize must run after InitializeComponent because it copies this.Icon, which
  /// InitializeComponent loads from resources.
  /// </summary>
  public LabelPrintForm(PrintCardReport AOwner, int ARegistrationNumber, string ACheckKey, DateTime ALastPrintDate)
  {
    SetLabelReport(AOwner);
    FRegistrationNumber = ARegistrationNumber;
    FCheckKey = ACheckKey;
    FLastPrintDate = ALastPrintDate;
    InitializeComponent();
    DesignerInitialize();
  }

  /// <summary>
  /// With LClearTopMost true the native foreground sequence always runs; with false it runs only
  /// when the form is minimized. Any exception is ignored, so a failed native call leaves the form
  /// where it was.
  /// </summary>
  private void BringToFront(bool LClearTopMost)
  {      
    try
    {
      bool resetValue = true;                                         // Bring to front value
      if (!LClearTopMost)                                             // Only when window was minimized
        resetValue = this.WindowState == FormWindowState.Minimized;

      // The foreground lock timeout is changed only for the SetForegroundWindow call and set again
      // right after it.
      if (resetValue)                                                 // Bring to front value is true
      {
        SystemParametersInfo(0x2001, 0, 0, 0x0003);                   // Set foreground lock timeout

        ShowWindowAsync(this.Handle, 1);                              // Show application window

        SetForegroundWindow(this.Handle);                             // Bring application to front
        SystemParametersInfo(0x2001, 200000, 200000, 0x0003);         // Restore foreground lock timeout
      }

      // Setting TopMost and then clearing it raises the form above other windows without leaving
      // it pinned on top. This runs even when the native sequence was skipped.
      this.TopMost = true;
      this.TopMost = false;
    }
    catch // Catch errors
    {

    }
  }

  private void StartWaitTimer()
  {
    this.WaitTimer.Enabled = true;                                   // Enable Wait Timer
  }

  private void StopWaitTimer()
  {
    this.WaitTimer.Enabled = false;                                  // Disable Wait Timer
  }

  /// <summary>
  /// These settings are static FastReport configuration, so they apply to every designer opened in
  /// the process until DesignerRelease runs. The save handlers hold this form, which is why
  /// FormClosed detaches them.
  /// </summary>
  private void DesignerInitialize()
  {
    FastReport.Utils.Config.DesignerSettings.Text = "PrintCard";      /* Set Designer main
                                                                      * window`s title text
                                                                      */

    //
    // Restiction for designer:
    // 1. "Open..." menu item action locked
    // 2. "New report..." menu item action locked
    // 3. "Recent files" submenu item locked
    //
    FastReport.Utils.Config.DesignerSettings.Restrictions.DontLoadReport = true;
    FastReport.Utils.Config.DesignerSettings.Restrictions.DontCreateReport = true;
    FastReport.Utils.Config.DesignerSettings.Restrictions.DontShowRecentFiles = true;

    //
    // Custom save dialog assignment
    //
    FastReport.Utils.Config.DesignerSettings.CustomSaveDialog += OpenSaveFileDialog;

    //
    // Custom save report action assignment
    //
    FastReport.Utils.Config.DesignerSettings.CustomSaveReport += OpenSaveReport;

    //
    // Preview and designer icons
    //
    FastReport.Utils.Config.PreviewSettings.Icon = this.Icon;
    FastReport.Utils.Config.DesignerSettings.Icon = this.Icon;
  }

  /// <summary>
  /// Restores the designer defaults and detaches the handlers attached in DesignerInitialize, so a
  /// later designer session does not call into a closed form.
  /// </summary>
  private void DesignerRelease()
  {
    //
    // Restiction for designer set to default
    //
    FastReport.Utils.Config.DesignerSettings.Text = "";
    FastReport.Utils.Config.DesignerSettings.Restrictions.DontLoadReport = false;
    FastReport.Utils.Config.DesignerSettings.Restrictions.DontCreateReport = false;
    FastReport.Utils.Config.DesignerSettings.Restrictions.DontShowRecentFiles = false;

    //
    // Custom save dialog assignment
    //
    FastReport.Utils.Config.DesignerSettings.CustomSaveDialog -= OpenSaveFileDialog;

    //
    // Custom save report action assignment
    //
    FastReport.Utils.Config.DesignerSettings.CustomSaveReport -= OpenSaveReport;

  }

  /// <summary>
  /// Callers pass DefaultLabelID, the ID picked in the chooser, the ID of a freshly made copy, or
  /// the current ID to reload after the designer. The name, the description and the preview grid
  /// are all refreshed from the newly opened record.
  /// </summary>
  private void ReOpenDSet(int AID)
  {
    FLabel = null;                                                  // Release FLabel object
    FLabel = new ConnectionLookup(FOwner.LabelConnection, FOwner.ModulePrefix); // Создание объекта Label

    FLabel.Open(AID);                                                // Open label with ID AID

    this.LabelTextLbl.Text = FLabel.LabelName;                       // Set label name

    this.LabelDescriptionLbl.Text = FLabel.LabelDescription;         // Set label description

    PrepPrev.PageSetup(FLabel.PageCols, FLabel.PageRows);
  }

  /// <summary>
  /// The guard used before printing, storing a default, copying or designing. It returns false and
  /// shows an information box when FLabel.CheckID fails.
  /// </summary>
  private bool CheckLabel()
  {
    bool FReturn = false;
    if (!FLabel.CheckID())
    {
      MessageBox.Show(
        Language.StrLabelHasNoBarcodes,
        Language.StrInformation,
        MessageBoxButtons.OK,
        MessageBoxIcon.Information
      );

      return FReturn;
    }

    FReturn = true;
    return FReturn;
  }

  /// <summary>
  /// Returns 0 only when the user answers Yes, and -1 otherwise. On Yes it narrows the preview
  /// toolbar, stops the designer's preview, and rewrites every string cell of "FR_Query_1" in
  /// place. Those edits stay in the shared dataset for every later prepare.
  /// </summary>
  private int DataVal()
  {
    int FReturn = -1;

    if (MessageBox.Show(
      Language.StrAvailableDataPrinting + Environment.NewLine  + Environment.NewLine + Language.StrAvailableDataPrintingExtra,
      Language.StrAvailableDataPrintingPrintQuestion,
      MessageBoxButtons.YesNo,
      MessageBoxIcon.Warning) != DialogResult.Yes)
      return FReturn;

    FastReport.Utils.Config.PreviewSettings.Buttons = PreviewButtons.Print |
                                                      PreviewButtons.Open |
                                                      PreviewButtons.Find |
                                                      PreviewButtons.Zoom |
                                                      PreviewButtons.Outline |
                                                      PreviewButtons.PageSetup |
                                                      PreviewButtons.Watermark |
                                                      PreviewButtons.Navigator |
                                                      PreviewButtons.Close;

    FastReport.Utils.Config.DesignerSettings.Restrictions.DontPreviewReport = true;

    this.Cursor = Cursors.WaitCursor;
    // Lets the wait cursor paint before the loop over the table blocks the UI thread.
    Application.DoEvents();

    // Only cells whose runtime type is string are changed; DBNull and typed values pass through
    // unchanged.
    foreach (DataRow FRow in FOwner.ReportDataset.Tables["FR_Query_1"].Rows)
      for (int I = 0; I <= FRow.ItemArray.Length - 1; I++)
        if (FRow[I].GetType() == typeof(string))
          FRow[I] = DataValText(FRow[I].ToString());

    this.Cursor = Cursors.Default;

    FReturn = 0;
    return FReturn;
  }

  private string DataValText(string AText)
  {
    string FText = AText;

    FText = FText.Replace("*","\u0020");
    FText = FText.Replace("\u002A", "\u0020");
    FText = FText.Replace("\u0040", "\u0020");
    FText = FText.Replace("\u0024", "\u0020");
    FText = FText.Replace("\u0050", "\u0020");
    FText = FText.Replace("\u0051", "\u0020");
    FText = FText.Replace("\u002B", "\u0020");
    FText = FText.Replace("\u0021", "\u0020");
    FText = FText.Replace("\u0022", "\u0020");
    FText = FText.Replace("\u0023", "\u0020");
    FText = FText.Replace("?", "\u0020");

    return FText;
  }

  /// <summary>
  /// Returns 0 when FReport is ready and -1 when a check fails. APrint is true for preview and
  /// print, which adds leading placeholder rows and the band handlers; the design path passes
  /// false. With AContinueOnError true, a failed Prepare still returns 0, so the designer opens
  /// anyway.
  /// </summary>
  private int ExecutePrepare(bool APrint, bool AContinueOnError)
  {
    int FReturn = -1;
    String FErrorText = String.Empty;

    if (!CheckLabel())
      return FReturn;

    // Outside mode 2 the license check runs once, and may show the activation form; a failure
    // stops the prepare.
    if ((FRegisterMode != 2) && (!FLastPrintDateChecked))
    {
      if (!CheckOrWriteDateOfEstimatedInstallation(true))
        return FReturn;

      FLastPrintDateChecked = true;
    }

    // In mode 2 with a recorded last print date, the registration date must pass
    // TryCompareTwoDateTimeStr against that date. On failure its error text is shown together with
    // the not-authorized message.
    if (
         (FRegisterMode == 2) && (FLastPrintDate != DateTime.MinValue) &&
         !ValidationHelper.TryCompareTwoDateTimeStr(FRegisterDate, FLastPrintDate, out FErrorText)
       )
    {
      FErrorText = FErrorText + Environment.NewLine + Language.StrActionNotAuthorized;
      MessageBox.Show(
        FErrorText,
        Language.StrError,
        MessageBoxButtons.OK,
        MessageBoxIcon.Error
      );

      return FReturn;
    }

    // Skipped when the key is blocked or no last print date exists. Otherwise the tail
    // comparison's own error text is shown on failure.
    if (
         (FRegisterMode == 2) && (!FRegisterKeyBlocked) && (FLastPrintDate != DateTime.MinValue) &&
         !ValidationHelper.TryCompareStringTailWithLength(Language.StrLicense + FRegisterKey, FCheckKey, out FErrorText)
       )
    {
      MessageBox.Show(
        FErrorText,
        Language.StrError,
        MessageBoxButtons.OK,
        MessageBoxIcon.Error
      );

      return FReturn;
    }
    
    if ((FRegisterMode == 1) && (DataVal() != 0))
      return FReturn;

    // Must run before DatasetConnect binds the table, so that the placeholder rows are part of the
    // data the band reads.
    ReportPreparingAddition(APrint);

    if (FReport != null) FReport.Dispose();
    FReport = null;
    FReport = new Report();
    FReport.FileName = "PrintCardPreviewDocument";
    FReport.LoadFromString(FLabel.ReportSc);

    DatasetConnect();

    if (APrint)
    {
      // Attaches the AfterData handlers to the band of the newly loaded report; a missing page or
      // band aborts the whole prepare.
      if (ReportPreparing() != 0)
        return FReturn;
    }

    FReport.PrintSettings.Printer = LabelPrinterCbx.Text;

    // The spinner defaults 1 and 9999 stand for all pages, so a range is written only when either
    // one changes. For example, start 2 and end 5 give "2-5".
    if ((PageRowNUD.Value != 1) || (PageColNUD.Value != 9999))
      FReport.PrintSettings.PageNumbers = PageRowNUD.Value.ToString() + "-" + PageColNUD.Value.ToString();

    FReport.PrintSettings.Copies = (int)PageCountNUD.Value;

    try
    {
      if (!FReport.Prepare())
      {
        MessageBox.Show(
          Language.StrReportsPreparingError,
          Language.StrError,
          MessageBoxButtons.OK,
          MessageBoxIcon.Error
        );

        // Without AContinueOnError the method returns here. With it, control falls through to the
        // success return.
        if (!AContinueOnError)
          return FReturn;
      }
    }
    catch (Exception ex)
    {
      MessageBox.Show(
        String.Format(Language.StrReportsPreparingErrorFmt, Environment.NewLine + ex.Message),
        Language.StrError,
        MessageBoxButtons.OK,
        MessageBoxIcon.Error
      );

      if (!AContinueOnError)
        return FReturn;
    }

    // Points FastReport's localization resources at the program folder on every path that returns
    // 0.
    Res.LocaleFolder = FOwner.ProgramPath;

    FReturn = 0;
    return FReturn;
  }

  /// <summary>
  /// Looks up page "Page_1" and band "Panel_1" in FReport, showing an error and returning -1 if
  /// either one is missing. Multi-column labels get the handler that only hides the band.
  /// Single-column labels get the one that also moves the print position.
  /// </summary>
  private int ReportPreparing()
  {
    int FReturn = -1;
    String FObjectName = "Page_1";

    ReportPage FReportPage = ReportHelper.FindReportPageByName(FReport, FObjectName);

    if (FReportPage == null)
    {
      MessageBox.Show(
        string.Format(Language.StrReportPageNotFoundFmt, FObjectName),
        Language.StrError,
        MessageBoxButtons.OK,
        MessageBoxIcon.Error
      );

      return FReturn;
    }

    FObjectName = "Panel_1";

    FDataBand =  ReportHelper.FindReportObjectByName(FReportPage, FObjectName) as DataBand;

    if (FDataBand == null)
    {
      MessageBox.Show(
        string.Format(Language.StrReportObjectNotFoundFmt, FObjectName),
        Language.StrError,
        MessageBoxButtons.OK,
        MessageBoxIcon.Error
      );

      return FReturn;
    }

    if (FLabel.PageCols > 1)
      FDataBand.AfterData += FDataBand_AfterData1;
    else
      FDataBand.AfterData += FDataBand_AfterData2;

    FReturn = 0;
    return FReturn;
  }

  /// <summary>
  /// Rows with an empty MODULE_IDENTIFIER are the placeholders added by ReportPreparingAddition,
  /// and the band is hidden for them. The cast requires the column to hold a Guid.
  /// </summary>
  private void FDataBand_AfterData1(object sender, EventArgs e)
  {
    if ((Guid)FReport.GetColumnValue("FR_Query_1.MODULE_IDENTIFIER") == Guid.Empty)
      FDataBand.Visible = false;
  }

  private void FDataBand_AfterData2(object sender, EventArgs e)
  {
    if ((Guid)FReport.GetColumnValue("FR_Query_1.MODULE_IDENTIFIER") == Guid.Empty)
    {
      FDataBand.Visible = false;
      // Sets the engine's vertical position to the height of StartPosition-1 bands, so the first
      // real label lands in the chosen slot. For example, StartPosition 3 with a band height of 40
      // gives CurY 80.
      FReport.Engine.CurY = FDataBand.Height * (PrepPrev.StartPosition - 1);
    }
  }

  /// <summary>
  /// Placeholder rows left by an earlier run are deleted first, so repeated previews do not stack
  /// them. When asked, StartPosition-1 new placeholders are then inserted at index 0. For example,
  /// StartPosition 4 puts three empty rows ahead of the data.
  /// </summary>
  private void ReportPreparingAddition(bool AAdditionEmptyLines)
  {
    DataTable FReportTable = FOwner.ReportDataset.Tables["FR_Query_1"];

    DataRow[] FPrintCardDataRows = FReportTable.Select(
      String.Format("MODULE_IDENTIFIER = '{0}'", Guid.Empty)
    );

    foreach (DataRow FPrintCardDataRow in FPrintCardDataRows)
      FReportTable.Rows.Remove(FPrintCardDataRow);

    DataRow FRow;
    if (AAdditionEmptyLines)
      if (PrepPrev.StartPosition > 1)
        for (int i = 1; i < PrepPrev.StartPosition; i++)
        {
          FRow = FReportTable.NewRow();
          FRow["MODULE_IDENTIFIER"] = Guid.Empty;
          FReportTable.Rows.InsertAt(FRow, 0);
        }
  }

  /// <summary>
  /// Replaces the designer's save dialog with a restriction notice and cancels the dialog, so
  /// nothing is written to a file.
  /// </summary>
  private void OpenSaveFileDialog(object sender, OpenSaveDialogEventArgs e)
  {
    MessageBox.Show(
      Language.StrActionRestrictions,
      Language.StrInformation,
      MessageBoxButtons.OK,
      MessageBoxIcon.Warning
    );

    e.Cancel = true;
  }

  /// <summary>
  /// In mode 1 the save is refused with a message. Otherwise FLabel.Save persists the description,
  /// the script and the recomputed grid.
  /// </summary>
  private void OpenSaveReport(object sender, OpenSaveReportEventArgs e)
  {

    if (FRegisterMode == 1)
    {
      MessageBox.Show(
        Language.StrActionNotAllowed,
        Language.StrInformation,
        MessageBoxButtons.OK,
        MessageBoxIcon.Stop
      );

      return;
    }

    // Saving from the designer writes the template back to the open label record (by its id).
    // The grid size is then recomputed so the preview matches the edited layout.
    FLabel.Open(FLabel.ID);
    FLabel.LabelDescription = e.Report.ReportInfo.Description;
    FLabel.ReportSc = e.Report.SaveToString();

    Int32 FPageCols;
    Int32 FPageRows;

    LabelSetup(e.Report, out FPageCols, out FPageRows);

    FLabel.PageCols = FPageCols;
    FLabel.PageRows = FPageRows;

    FLabel.Save();
  }

  /// <summary>
  /// Returns 1×1 when the page or band is missing. Columns are the band's column count, at least 1.
  /// Rows are the printable height in millimetres divided by the band height, truncated: a 297 mm
  /// page with 10 mm margins leaves 277 mm, and a 30 mm band gives 9 rows.
  /// </summary>
  private void LabelSetup(Report AReport, out Int32 AFPageCols, out Int32 AFPageRows)
  {
    AFPageCols = 1;
    AFPageRows = 1;

    String FObjectName = "Page_1";

    ReportPage FReportPage = ReportHelper.FindReportPageByName(AReport, FObjectName);

    if (FReportPage == null)
      return;

    FObjectName = "Panel_1";
    
    DataBand FDataBand = ReportHelper.FindReportObjectByName(FReportPage, FObjectName) as DataBand;

    if (FDataBand == null)
      return;

    AFPageCols = Math.Max(1, FDataBand.Columns.Count);

    if (FDataBand.Height > 0)
    {
      float FHeight = FDataBand.Height / Units.Millimeters;
      AFPageRows = (int)((FReportPage.PaperHeight - FReportPage.TopMargin - FReportPage.BottomMargin) / FHeight);
    }
  }

  /// <summary>
  /// Registers the owner's dataset with the report, then binds "Panel_1" to "FR_Query_1". Unlike
  /// ReportPreparing, a missing page or band ends the call silently.
  /// </summary>
  private void DatasetConnect()
  {
    ReportHelper.RegisteredObjectsInitialize(FReport, FOwner.ReportDataset);

    String FObjectName = "Page_1";
    ReportPage FReportPage = ReportHelper.FindReportPageByName(FReport, FObjectName);

    if (FReportPage == null)
      return;

    FObjectName = "Panel_1";
    DataBand FDataBand = ReportHelper.FindReportObjectByName(FReportPage, FObjectName) as DataBand;

    if (FDataBand == null)
      return;

    FDataBand.DataSource = FReport.GetDataSource("FR_Query_1");
  }

  #endregion

  #region Свойства

  public PrintCardReport LabelReport()
  {
    return FOwner;
  }

  public void SetLabelReport(PrintCardReport AOwner)
  {
    FOwner = AOwner;
  }

  #endregion

  #region Обработчики событий формы

  private void LabelApply(object sender, EventArgs e)
  { 
    ChooseLabel();
  }

  private void TestBtn_Click(object sender, EventArgs e)
  {
    TestLabelPrinting();
  }

  private void PrintBtn_Click(object sender, EventArgs e)
  {
    PrintLabel();
  }

  /// <summary>
  /// Runs whatever way the form closes. It resets the global designer settings and writes both
  /// option checkboxes back to the owner.
  /// </summary>
  private void LabelPrintForm_FormClosed(object sender, FormClosedEventArgs e)
  {
    DesignerRelease();
    FOwner.CloseAfterPrintOrPreview = CloseAfterPrintOrPreviewCkbx.Checked;
    FOwner.SetLastLabelAsDefault = SetLastLabelAsDefaultCB.Checked;
  }

  /// <summary>
  /// The timer is stopped so that the pending bring-to-front does not fire while the menu is open.
  /// </summary>
  private void SetPrinterBtn_Click(object sender, EventArgs e)
  {
    StopWaitTimer();
    StrokePrinterNameMenuStrip.Show(SetPrinterBtn, 0, SetPrinterBtn.Height);
  }

  private void FilterLabelBtn_Click(object sender, EventArgs e)
  {
    StopWaitTimer();
    LabelContextMenuStrip.Show(FilterLabelBtn, 0, FilterLabelBtn.Height);
  }

  private void PrinterNameToolStripMenuItem_Click(object sender, EventArgs e)
  {
    StorePrinterNameAsDefault();
  }

  private void StoreLabelToolStripMenuItem_Click(object sender, EventArgs e)
  {
    StoreItemAsDefault(true);
  }

  private void EditLabelToolStripMenuItem_Click(object sender, EventArgs e)
  {
    EditDesignItem();
  }

  private void DesignLabelToolStripMenuItem_Click(object sender, EventArgs e)
  {
    DesignItem();
  }

  #endregion

  #region Методы

  /// <summary>
  /// Passes the current ID, or -1 when the label fails CheckID. If the chooser reports changes, the
  /// pick is stored as default with a message and the checkbox is ignored. Any non-zero chooser
  /// result reloads the previous ID instead.
  /// </summary>
  private void ChooseLabel()
  {
    StopWaitTimer();

    int FID = -1;
    if (FLabel.CheckID())
      FID = FLabel.ID;

    PrintCardController FController = new PrintCardController(FOwner);

    if (FController.ChooseRow(FID) == 0)
    {
      ReOpenDSet(FController.GetSelectedIndex());

      if (FController.GetHasChanges())
      {
        StoreItemAsDefault(true);
        return;
      }

      if (SetLastLabelAsDefaultCB.Checked)
        StoreItemAsDefault(false);
    }
    else
      ReOpenDSet(FID);
  }

  /// <summary>
  /// A label with a lock reason shows a message, and only ServiceMode goes on past it. After the
  /// designer closes, the same ID is reopened to pick up anything OpenSaveReport saved.
  /// </summary>
  private void DesignLabel()
  {
    if (!String.IsNullOrEmpty(FLabel.LockReason))
    {
      MessageBox.Show(
        Language.StrLabelIsProtected,
        Language.StrInformation,
        MessageBoxButtons.OK,
        MessageBoxIcon.Information
      );

      if (!FOwner.ServiceMode)
        return;
    }

    RemoveReportTable();

    if (ExecutePrepare(false, true) != 0)
      return;

    int FID = FLabel.ID;
    FReport.Design();
    ReOpenDSet(FID);
  }

  /// <summary>
  /// Prepares with placeholders and band handlers, then opens FastReport's preview window.
  /// </summary>
  private void TestLabelPrinting()
  {
    StopWaitTimer();

    if (ExecutePrepare(true, false) != 0)
      return;

    FReport.ShowPrepared();

    if (CloseAfterPrintOrPreviewCkbx.Checked)
      CloseForm();
  }

  /// <summary>
  /// Prints straight to the printer, page range and copies taken from the form, without
  /// FastReport's print dialog.
  /// </summary>
  private void PrintLabel()
  {
    StopWaitTimer();

    if (ExecutePrepare(true, false) != 0)
      return;

    FReport.PrintSettings.ShowDialog = false;
    FReport.PrintPrepared();

    if (CloseAfterPrintOrPreviewCkbx.Checked)
      CloseForm();
  }

  /// <summary>
  /// The system default printer is used unless the owner stores a name, and an exception while
  /// reading it is ignored. The stored or default name is selected when installed; otherwise the
  /// first printer is selected, and with no printers nothing is.
  /// </summary>
  private void FormUIControlsRefresh()
  {
    string FPrinterName = String.Empty;
    PrinterSettings FPrinterSettings = new PrinterSettings();

    try
    {
      FPrinterName = FPrinterSettings.PrinterName;
    }
    catch
    {
    }

    if (!String.IsNullOrEmpty(FOwner.DefaultLabelPrinterName))
      FPrinterName = FOwner.DefaultLabelPrinterName;

    int FIndex = -1;
    LabelPrinterCbx.Items.Clear();

    foreach (string FPrinter in PrinterSettings.InstalledPrinters)
    {
      LabelPrinterCbx.Items.Add(FPrinter);
      if (FPrinter == FPrinterName)
        FIndex = LabelPrinterCbx.Items.Count - 1;
    }

    if (FIndex > -1)
    {
      LabelPrinterCbx.SelectedIndex = FIndex;
      return;
    }

    if (LabelPrinterCbx.Items.Count > 0)
      LabelPrinterCbx.SelectedIndex = 0;
  }

  private void StorePrinterNameAsDefault()
  {
    FOwner.DefaultLabelPrinterName = LabelPrinterCbx.Text;

    MessageBox.Show(
      String.Format(Language.StrPrinterNameWasStored, FOwner.DefaultLabelPrinterName),
      Language.StrInformation,
      MessageBoxButtons.OK,
      MessageBoxIcon.Information
    );
  }

  /// <summary>
  /// Stores the default only when CheckLabel passes; the message is optional so silent callers can
  /// reuse this method.
  /// </summary>
  private void StoreItemAsDefault(bool AShowMessage) 
  {
    if (!CheckLabel())
      return;

    FOwner.DefaultLabelID = FLabel.ID;

    if (AShowMessage)
      MessageBox.Show(
        String.Format(Language.StrLabelWasStored, FLabel.LabelName),
        Language.StrInformation,
        MessageBoxButtons.OK,
        MessageBoxIcon.Information
      );
  }

  /// <summary>
  /// Duplicates the current label through a separate lookup, saving it under a unique name built
  /// from the temp path and a new Guid. It then opens that copy to get its new ID and switches the
  /// form to it. Returns true only after the switch, whether or not the user then makes the copy
  /// the default.
  /// </summary>
  private bool EditDesignItem()
  {
    bool FReturn = false;

    if (!CheckLabel())
      return FReturn;

    if (MessageBox.Show(
      Language.StrQuestionLabelEdit,
      Language.StrQuestion,
      MessageBoxButtons.YesNo,
      MessageBoxIcon.Question
    ) != DialogResult.Yes)
      return FReturn;

    ConnectionLookup FLabelTemporary = new ConnectionLookup(FOwner.LabelConnection, FOwner.ModulePrefix);
    FLabelTemporary.Open(FLabel.ID);

    String FTempTitle =  Language.StrTempID;

    String FObjectName = String.Format("{0}{1}", PrintCard.Common.Utils.IncludeTrailingPathDelimiter(FOwner.ProgramTempPath), Guid.NewGuid());

    if (FLabelTemporary.CheckID())
      FLabelTemporary.Save(FObjectName, FOwner.ProgramVersion, FOwner.ProgramName);
    else
    {
      MessageBox.Show(
        FTempTitle,
        Language.StrError,
        MessageBoxButtons.OK,
        MessageBoxIcon.Error
      );

      return FReturn;
    }

    ConnectionLookup FLblOpenTemporary = new ConnectionLookup(FOwner.LabelConnection, FOwner.ModulePrefix);
    Int32 FID;

    if (FLblOpenTemporary.Open(FObjectName, out FID, false) == 0)
      ReOpenDSet(FID);
    else
    {
      MessageBox.Show(
        FTempTitle,
        Language.StrError,
        MessageBoxButtons.OK,
        MessageBoxIcon.Error
      );

      return FReturn;
    }

    if (MessageBox.Show(
      Language.StrQuestionLabelStore,
      Language.StrQuestion,
      MessageBoxButtons.YesNo,
      MessageBoxIcon.Question
    ) == DialogResult.Yes)
      StoreItemAsDefault(false);
    
    FReturn = true;
    return FReturn;
  }

  private void DesignItem()
  {
    if (!CheckLabel())
      return;

    DesignLabel();
  }

  private void CloseBtn_Click(object sender, EventArgs e)
  {
    CloseForm();
  }

  /// <summary>
  /// Setting DialogResult closes the form when it is shown modally; the timer is stopped first so
  /// it cannot fire during the close.
  /// </summary>
  private void CloseForm()
  {
    StopWaitTimer();
    DialogResult = DialogResult.Cancel;
  }

  /// <summary>
  /// In mode 2 the user must confirm first. A successful activation closes the form, so the next
  /// opening runs a fresh license check.
  /// </summary>
  private void RegisterBtn_Click(object sender, EventArgs e)
  {
    StopWaitTimer();

    if (FRegisterMode == 2)
    {
      if (MessageBox.Show(
        Language.StrQuestionActivateProgramm,
        Language.StrQuestion,
        MessageBoxButtons.YesNo,
        MessageBoxIcon.Warning
      ) != DialogResult.Yes)
        return;
    }

    LicenseManager FRegisterForm = new LicenseManager(
      FRegistrationNumber,
      30,
      FOwner.ProgramName,
      FOwner.ProgramVersion,
      FOwner.OrderEmail,
      FOwner.OrderWWW,
      GetRegistrationFileName()
    );

    FRegisterForm.HideManualReg = FOwner.HideManualReg;
    if (FRegisterForm.ShowActivateForm())
      CloseForm();
  }

  /// <summary>
  /// Lets the first paint complete before starting the timer, which fires once after its 2000 ms
  /// interval.
  /// </summary>
  private void LabelPrintForm_Shown(object sender, EventArgs e)
  {
    Application.DoEvents();
    this.StartWaitTimer();
  }

  /// <summary>
  /// Order matters: the printers and the default label load first, and then the license check runs
  /// without the activation form. Close() only requests a close, so the mode-2 check below still
  /// runs.
  /// </summary>
  private void LabelPrintForm_Load(object sender, EventArgs e)
  {
    FMaximize = false;

    if (String.IsNullOrEmpty(FOwner.HelpFileName))
      HelpBtn.Visible = false;

    FormUIControlsRefresh();
    ReOpenDSet(FOwner.DefaultLabelID);

    CloseAfterPrintOrPreviewCkbx.Checked = FOwner.CloseAfterPrintOrPreview;
    SetLastLabelAsDefaultCB.Checked = FOwner.SetLastLabelAsDefault;

    if (!CheckOrWriteDateOfEstimatedInstallation(false))
      Close();

    // In mode 2, when this tail comparison fails, every row of "FR_Query_1" is cleared, so any
    // later print has no data rows.
    if (
          (FRegisterMode == 2) &&
          !ValidationHelper.TryCompareStringTailWithLength(
            FRegisterKey,
            PrintCard.Common.Utils.IncludeTrailingPathDelimiter(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)) +
              Language.StrModuleFileName + FRegistrationNumber.ToString(),
            60
          )
       )
          FOwner.ReportDataset.Tables["FR_Query_1"].Clear();
  }

  /// <summary>
  /// Asks a fresh LicenseManager to check or record the installation date and copies its
  /// registration fields into the form. The caption is updated with the key. ExecutePrepare's mode
  /// checks read those fields.
  /// </summary>
  private bool CheckOrWriteDateOfEstimatedInstallation(bool AShowActivationForm)
  {
    bool FReturn = false;

    LicenseManager FRegisterForm = new LicenseManager(
      FRegistrationNumber,
      30,
      FOwner.ProgramName,
      FOwner.ProgramVersion,
      FOwner.OrderEmail,
      FOwner.OrderWWW,
      GetRegistrationFileName()
    );

    FRegisterForm.HideManualReg = FOwner.HideManualReg;      
    FReturn = FRegisterForm.CheckOrWriteDateOfEstimatedInstallation(AShowActivationForm);
    FRegisterMode = FRegisterForm.RegisterMode;
    FRegisterKey = FRegisterForm.RegisterKey;
    FRegisterDate = FRegisterForm.RegisterDate;
    FRegisterKeyBlocked = FRegisterForm.RegisterKeyBlocked;
    UpdateFormCaption(FRegisterKey);
    return FReturn;
  }

  private void UpdateFormCaption(String AKey)
  {
    this.Text = String.Format(Language.StrFormCaptionFmt, FOwner.ProgramName, AKey);
  }

  /// <summary>
  /// Built from the common application data folder, the registration file resource name and the
  /// registration number, so each registration number gets its own path.
  /// </summary>
  private string GetRegistrationFileName()
  {
    return PrintCard.Common.Utils.IncludeTrailingPathDelimiter(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)) +
      Language.StrRegistrationFileName + FRegistrationNumber.ToString();
  }

  /// <summary>
  /// Runs ReportHelper.PrepareTable on the shared table only the first time it is called in this
  /// form's life.
  /// </summary>
  private void RemoveReportTable()
  {
    if (FMaximize)
      return;

    DataTable FTable = FOwner.ReportDataset.Tables["FR_Query_1"];
    ReportHelper.PrepareTable(FTable);
    FMaximize = true;
  }

  /// <summary>
  /// Stops the timer before acting, so the bring-to-front runs once per start.
  /// </summary>
  private void WaitTimer_Tick(object sender, EventArgs e)
  {
    StopWaitTimer();
    BringToFront(true);
  }

  private void HelpBtn_Click(object sender, EventArgs e)
  {
    StopWaitTimer();
    System.Windows.Forms.Help.ShowHelp(this, FOwner.HelpFileName, FOwner.HelpPageName);
  }

  #endregion

  #region Designer

  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
      components.Dispose();

    base.Dispose(disposing);
  }

  /// <summary>
  /// Designer layout. Spinner defaults (start 1, end 9999, copies 1, each limited to 1..9999) match
  /// the all-pages test in ExecutePrepare. Enter triggers Print, and Esc triggers Close through
  /// CancelButton.
  /// </summary>
  private void InitializeComponent()
  {
    this.components = new System.ComponentModel.Container();
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabelPrintForm));
    this.HeaderPanel = new System.Windows.Forms.Panel();
    this.HeaderLbl = new System.Windows.Forms.Label();
    this.HeaderPictureBox = new System.Windows.Forms.PictureBox();
    this.ButtonsPanel = new System.Windows.Forms.Panel();
    this.ButtonsTopBevel = new Bevel.BevelControl();
    this.RegisterBtn = new System.Windows.Forms.Button();
    this.ButtonsBevel = new Bevel.BevelControl();
    this.CloseBtn = new System.Windows.Forms.Button();
    this.TestBtn = new System.Windows.Forms.Button();
    this.PrintBtn = new System.Windows.Forms.Button();
    this.MainPanel = new System.Windows.Forms.Panel();
    this.OptionsGroupBox = new System.Windows.Forms.GroupBox();
    this.SetLastLabelAsDefaultCB = new System.Windows.Forms.CheckBox();
    this.CloseAfterPrintOrPreviewCkbx = new System.Windows.Forms.CheckBox();
    this.MainBevel = new Bevel.BevelControl();
    this.PrinterGroupBox = new System.Windows.Forms.GroupBox();
    this.PageCountNUD = new System.Windows.Forms.NumericUpDown();
    this.CopiesLbl = new System.Windows.Forms.Label();
    this.PageColNUD = new System.Windows.Forms.NumericUpDown();
    this.PageRowNUD = new System.Windows.Forms.NumericUpDown();
    this.PagesLbl = new System.Windows.Forms.Label();
    this.SetPrinterBtn = new System.Windows.Forms.Button();
    this.LabelPrinterCbx = new System.Windows.Forms.ComboBox();
    this.LabelGroupBox = new System.Windows.Forms.GroupBox();
    this.FilterLabelBtn = new System.Windows.Forms.Button();
    this.LabelDescriptionLbl = new System.Windows.Forms.Label();
    this.LabelNamePanel = new System.Windows.Forms.Panel();
    this.LabelTextLbl = new System.Windows.Forms.Label();
    this.LabelBevel = new Bevel.BevelControl();
    this.ChooseLabelBtn = new System.Windows.Forms.Button();
    this.PreviewGroupBox = new System.Windows.Forms.GroupBox();
    this.PrepPrev = new LabelPreview();
    this.StrokePrinterNameMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
    this.PrinterNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.HintToolTip = new System.Windows.Forms.ToolTip(this.components);
    this.LabelContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
    this.StoreLabelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.LabelToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
    this.EditLabelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.DesignLabelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.WaitTimer = new System.Windows.Forms.Timer(this.components);
    this.HelpBtn = new System.Windows.Forms.Button();
    this.HeaderPanel.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.HeaderPictureBox)).BeginInit();
    this.ButtonsPanel.SuspendLayout();
    this.MainPanel.SuspendLayout();
    this.OptionsGroupBox.SuspendLayout();
    this.PrinterGroupBox.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.PageCountNUD)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.PageColNUD)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.PageRowNUD)).BeginInit();
    this.LabelGroupBox.SuspendLayout();
    this.LabelNamePanel.SuspendLayout();
    this.PreviewGroupBox.SuspendLayout();
    this.StrokePrinterNameMenuStrip.SuspendLayout();
    this.LabelContextMenuStrip.SuspendLayout();
    this.SuspendLayout();
    //
    // HeaderPanel
    //
    this.HeaderPanel.BackColor = System.Drawing.Color.White;
    this.HeaderPanel.Controls.Add(this.HeaderLbl);
    this.HeaderPanel.Controls.Add(this.HeaderPictureBox);
    this.HeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
    this.HeaderPanel.Location = new System.Drawing.Point(0, 0);
    this.HeaderPanel.Name = "HeaderPanel";
    this.HeaderPanel.Size = new System.Drawing.Size(766, 64);
    this.HeaderPanel.TabIndex = 0;
    //
    // HeaderLbl
    //
    this.HeaderLbl.Location = new System.Drawing.Point(66, 8);
    this.HeaderLbl.Name = "HeaderLbl";
    this.HeaderLbl.Size = new System.Drawing.Size(688, 52);
    this.HeaderLbl.TabIndex = 1;
    this.HeaderLbl.Text = resources.GetString("HeaderLbl.Text");
    //
    // HeaderPictureBox
    //
    this.HeaderPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("HeaderPictureBox.Image")));
    this.HeaderPictureBox.Location = new System.Drawing.Point(0, 3);
    this.HeaderPictureBox.Name = "HeaderPictureBox";
    this.HeaderPictureBox.Size = new System.Drawing.Size(59, 57);
    this.HeaderPictureBox.TabIndex = 0;
    this.HeaderPictureBox.TabStop = false;
    //
    // ButtonsPanel
    //
    this.ButtonsPanel.Controls.Add(this.HelpBtn);
    this.ButtonsPanel.Controls.Add(this.ButtonsTopBevel);
    this.ButtonsPanel.Controls.Add(this.RegisterBtn);
    this.ButtonsPanel.Controls.Add(this.ButtonsBevel);
    this.ButtonsPanel.Controls.Add(this.CloseBtn);
    this.ButtonsPanel.Controls.Add(this.TestBtn);
    this.ButtonsPanel.Controls.Add(this.PrintBtn);
    this.ButtonsPanel.Dock = System.Windows.Forms.DockStyle.Right;
    this.ButtonsPanel.Location = new System.Drawing.Point(667, 64);
    this.ButtonsPanel.Name = "ButtonsPanel";
    this.ButtonsPanel.Size = new System.Drawing.Size(99, 401);
    this.ButtonsPanel.TabIndex = 1;
    //
    // ButtonsTopBevel
    //
    this.ButtonsTopBevel.BevelStyle = Bevel.BevelStyle.Lowered;
    this.ButtonsTopBevel.BevelType = Bevel.BevelType.TopLine;
    this.ButtonsTopBevel.Dock = System.Windows.Forms.DockStyle.Top;
    this.ButtonsTopBevel.HighlightColor = System.Drawing.SystemColors.ButtonHighlight;
    this.ButtonsTopBevel.Location = new System.Drawing.Point(2, 0);
    this.ButtonsTopBevel.Name = "ButtonsTopBevel";
    this.ButtonsTopBevel.ShadowColor = System.Drawing.SystemColors.ButtonShadow;
    this.ButtonsTopBevel.Size = new System.Drawing.Size(97, 3);
    this.ButtonsTopBevel.TabIndex = 4;
    this.ButtonsTopBevel.Text = "ButtonsTopBevel";
    //
    // RegisterBtn
    //
    this.RegisterBtn.Location = new System.Drawing.Point(8, 370);
    this.RegisterBtn.Name = "RegisterBtn";
    this.RegisterBtn.Size = new System.Drawing.Size(84, 23);
    this.RegisterBtn.TabIndex = 5;
    this.RegisterBtn.Text = Language.StrRegisterBtn;
    this.RegisterBtn.UseVisualStyleBackColor = true;
    this.RegisterBtn.Click += new System.EventHandler(this.RegisterBtn_Click);
    //
    // ButtonsBevel
    //
    this.ButtonsBevel.BevelStyle = Bevel.BevelStyle.Lowered;
    this.ButtonsBevel.BevelType = Bevel.BevelType.Box;
    this.ButtonsBevel.Dock = System.Windows.Forms.DockStyle.Left;
    this.ButtonsBevel.HighlightColor = System.Drawing.SystemColors.ButtonHighlight;
    this.ButtonsBevel.Location = new System.Drawing.Point(0, 0);
    this.ButtonsBevel.Name = "ButtonsBevel";
    this.ButtonsBevel.ShadowColor = System.Drawing.SystemColors.ButtonShadow;
    this.ButtonsBevel.Size = new System.Drawing.Size(2, 401);
    this.ButtonsBevel.TabIndex = 3;
    this.ButtonsBevel.Text = "ButtonsBevel";
    //
    // CloseBtn
    //
    this.CloseBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    this.CloseBtn.Location = new System.Drawing.Point(8, 80);
    this.CloseBtn.Name = "CloseBtn";
    this.CloseBtn.Size = new System.Drawing.Size(84, 23);
    this.CloseBtn.TabIndex = 2;
    this.CloseBtn.Text = Language.StrCloseBtn;
    this.CloseBtn.UseVisualStyleBackColor = true;
    this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
    //
    // TestBtn
    //
    this.TestBtn.Location = new System.Drawing.Point(8, 48);
    this.TestBtn.Name = "TestBtn";
    this.TestBtn.Size = new System.Drawing.Size(84, 23);
    this.TestBtn.TabIndex = 1;
    this.TestBtn.Text = Language.StrPreviewBtn;
    this.TestBtn.UseVisualStyleBackColor = true;
    this.TestBtn.Click += new System.EventHandler(this.TestBtn_Click);
    //
    // PrintBtn
    //
    this.PrintBtn.Location = new System.Drawing.Point(8, 16);
    this.PrintBtn.Name = "PrintBtn";
    this.PrintBtn.Size = new System.Drawing.Size(84, 23);
    this.PrintBtn.TabIndex = 0;
    this.PrintBtn.Text = Language.StrPrintBtn;
    this.PrintBtn.UseVisualStyleBackColor = true;
    this.PrintBtn.Click += new System.EventHandler(this.PrintBtn_Click);
    //
    // MainPanel
    //
    this.MainPanel.Controls.Add(this.OptionsGroupBox);
    this.MainPanel.Controls.Add(this.MainBevel);
    this.MainPanel.Controls.Add(this.PrinterGroupBox);
    this.MainPanel.Controls.Add(this.LabelGroupBox);
    this.MainPanel.Controls.Add(this.PreviewGroupBox);
    this.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
    this.MainPanel.Location = new System.Drawing.Point(0, 64);
    this.MainPanel.Name = "MainPanel";
    this.MainPanel.Size = new System.Drawing.Size(667, 401);
    this.MainPanel.TabIndex = 2;
    //
    // OptionsGroupBox
    //
    this.OptionsGroupBox.Controls.Add(this.SetLastLabelAsDefaultCB);
    this.OptionsGroupBox.Controls.Add(this.CloseAfterPrintOrPreviewCkbx);
    this.OptionsGroupBox.Location = new System.Drawing.Point(8, 333);
    this.OptionsGroupBox.Name = "OptionsGroupBox";
    this.OptionsGroupBox.Size = new System.Drawing.Size(399, 58);
    this.OptionsGroupBox.TabIndex = 5;
    this.OptionsGroupBox.TabStop = false;
    this.OptionsGroupBox.Text = Language.StrOptions;
    //
    // SetLastLabelAsDefaultCB
    //
    this.SetLastLabelAsDefaultCB.AutoSize = true;
    this.SetLastLabelAsDefaultCB.Location = new System.Drawing.Point(8, 36);
    this.SetLastLabelAsDefaultCB.Name = "SetLastLabelAsDefaultCB";
    this.SetLastLabelAsDefaultCB.Size = new System.Drawing.Size(308, 17);
    this.SetLastLabelAsDefaultCB.TabIndex = 6;
    this.SetLastLabelAsDefaultCB.Text = Language.StrSetLastLabelAsDefault;
    this.SetLastLabelAsDefaultCB.UseVisualStyleBackColor = true;
    //
    // CloseAfterPrintOrPreviewCkbx
    //
    this.CloseAfterPrintOrPreviewCkbx.AutoSize = true;
    this.CloseAfterPrintOrPreviewCkbx.Location = new System.Drawing.Point(8, 18);
    this.CloseAfterPrintOrPreviewCkbx.Name = "CloseAfterPrintOrPreviewCkbx";
    this.CloseAfterPrintOrPreviewCkbx.Size = new System.Drawing.Size(210, 17);
    this.CloseAfterPrintOrPreviewCkbx.TabIndex = 0;
    this.CloseAfterPrintOrPreviewCkbx.Text = Language.StrCloseAfterPrintOrPreview;
    this.CloseAfterPrintOrPreviewCkbx.UseVisualStyleBackColor = true;
    //
    // MainBevel
    //
    this.MainBevel.BevelStyle = Bevel.BevelStyle.Lowered;
    this.MainBevel.BevelType = Bevel.BevelType.TopLine;
    this.MainBevel.Dock = System.Windows.Forms.DockStyle.Top;
    this.MainBevel.HighlightColor = System.Drawing.SystemColors.ButtonHighlight;
    this.MainBevel.Location = new System.Drawing.Point(0, 0);
    this.MainBevel.Name = "MainBevel";
    this.MainBevel.ShadowColor = System.Drawing.SystemColors.ButtonShadow;
    this.MainBevel.Size = new System.Drawing.Size(667, 3);
    this.MainBevel.TabIndex = 4;
    this.MainBevel.Text = "MainBevel";
    //
    // PrinterGroupBox
    //
    this.PrinterGroupBox.Controls.Add(this.PageCountNUD);
    this.PrinterGroupBox.Controls.Add(this.CopiesLbl);
    this.PrinterGroupBox.Controls.Add(this.PageColNUD);
    this.PrinterGroupBox.Controls.Add(this.PageRowNUD);
    this.PrinterGroupBox.Controls.Add(this.PagesLbl);
    this.PrinterGroupBox.Controls.Add(this.SetPrinterBtn);
    this.PrinterGroupBox.Controls.Add(this.LabelPrinterCbx);
    this.PrinterGroupBox.Location = new System.Drawing.Point(8, 8);
    this.PrinterGroupBox.Name = "PrinterGroupBox";
    this.PrinterGroupBox.Size = new System.Drawing.Size(399, 98);
    this.PrinterGroupBox.TabIndex = 3;
    this.PrinterGroupBox.TabStop = false;
    this.PrinterGroupBox.Text = Language.StrPrinter;
    //
    // PageCountNUD
    //
    this.PageCountNUD.Location = new System.Drawing.Point(293, 70);
    this.PageCountNUD.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
    this.PageCountNUD.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
    this.PageCountNUD.Name = "PageCountNUD";
    this.PageCountNUD.Size = new System.Drawing.Size(66, 20);
    this.PageCountNUD.TabIndex = 6;
    this.PageCountNUD.Value = new decimal(new int[] { 1, 0, 0, 0 });
    //
    // CopiesLbl
    //
    this.CopiesLbl.AutoSize = true;
    this.CopiesLbl.Location = new System.Drawing.Point(8, 72);
    this.CopiesLbl.Name = "CopiesLbl";
    this.CopiesLbl.Size = new System.Drawing.Size(170, 13);
    this.CopiesLbl.TabIndex = 5;
    this.CopiesLbl.Text = Language.StrCopies;
    //
    // PageColNUD
    //
    this.PageColNUD.Location = new System.Drawing.Point(293, 48);
    this.PageColNUD.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
    this.PageColNUD.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
    this.PageColNUD.Name = "PageColNUD";
    this.PageColNUD.Size = new System.Drawing.Size(66, 20);
    this.PageColNUD.TabIndex = 4;
    this.PageColNUD.Value = new decimal(new int[] { 9999, 0, 0, 0 });
    //
    // PageRowNUD
    //
    this.PageRowNUD.Location = new System.Drawing.Point(193, 48);
    this.PageRowNUD.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
    this.PageRowNUD.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
    this.PageRowNUD.Name = "PageRowNUD";
    this.PageRowNUD.Size = new System.Drawing.Size(66, 20);
    this.PageRowNUD.TabIndex = 3;
    this.PageRowNUD.Value = new decimal(new int[] { 1, 0, 0, 0 });
    //
    // PagesLbl
    //
    this.PagesLbl.AutoSize = true;
    this.PagesLbl.Location = new System.Drawing.Point(8, 50);
    this.PagesLbl.Name = "PagesLbl";
    this.PagesLbl.Size = new System.Drawing.Size(274, 13);
    this.PagesLbl.TabIndex = 2;
    this.PagesLbl.Text = Language.StrPages;
    //
    // SetPrinterBtn
    //
    this.SetPrinterBtn.Image = ((System.Drawing.Image)(resources.GetObject("SetPrinterBtn.Image")));
    this.SetPrinterBtn.Location = new System.Drawing.Point(365, 18);
    this.SetPrinterBtn.Name = "SetPrinterBtn";
    this.SetPrinterBtn.Size = new System.Drawing.Size(27, 23);
    this.SetPrinterBtn.TabIndex = 1;
    this.HintToolTip.SetToolTip(this.SetPrinterBtn, Language.StrPrinterMenuHint);
    this.SetPrinterBtn.UseVisualStyleBackColor = true;
    this.SetPrinterBtn.Click += new System.EventHandler(this.SetPrinterBtn_Click);
    //
    // LabelPrinterCbx
    //
    this.LabelPrinterCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.LabelPrinterCbx.FormattingEnabled = true;
    this.LabelPrinterCbx.Location = new System.Drawing.Point(8, 19);
    this.LabelPrinterCbx.Name = "LabelPrinterCbx";
    this.LabelPrinterCbx.Size = new System.Drawing.Size(351, 21);
    this.LabelPrinterCbx.TabIndex = 0;
    //
    // LabelGroupBox
    //
    this.LabelGroupBox.Controls.Add(this.FilterLabelBtn);
    this.LabelGroupBox.Controls.Add(this.LabelDescriptionLbl);
    this.LabelGroupBox.Controls.Add(this.LabelNamePanel);
    this.LabelGroupBox.Controls.Add(this.LabelBevel);
    this.LabelGroupBox.Controls.Add(this.ChooseLabelBtn);
    this.LabelGroupBox.Location = new System.Drawing.Point(8, 109);
    this.LabelGroupBox.Name = "LabelGroupBox";
    this.LabelGroupBox.Size = new System.Drawing.Size(399, 222);
    this.LabelGroupBox.TabIndex = 1;
    this.LabelGroupBox.TabStop = false;
    this.LabelGroupBox.Text = Language.StrLabel;
    //
    // FilterLabelBtn
    //
    this.FilterLabelBtn.Image = ((System.Drawing.Image)(resources.GetObject("FilterLabelBtn.Image")));
    this.FilterLabelBtn.Location = new System.Drawing.Point(365, 21);
    this.FilterLabelBtn.Name = "FilterLabelBtn";
    this.FilterLabelBtn.Size = new System.Drawing.Size(27, 23);
    this.FilterLabelBtn.TabIndex = 4;
    this.HintToolTip.SetToolTip(this.FilterLabelBtn, Language.StrLabelMenuHint);
    this.FilterLabelBtn.UseVisualStyleBackColor = true;
    this.FilterLabelBtn.Click += new System.EventHandler(this.FilterLabelBtn_Click);
    //
    // LabelDescriptionLbl
    //
    this.LabelDescriptionLbl.Location = new System.Drawing.Point(8, 52);
    this.LabelDescriptionLbl.Name = "LabelDescriptionLbl";
    this.LabelDescriptionLbl.Size = new System.Drawing.Size(384, 160);
    this.LabelDescriptionLbl.TabIndex = 3;
    this.LabelDescriptionLbl.Text = "PagesLbl";
    //
    // LabelNamePanel
    //
    this.LabelNamePanel.BackColor = System.Drawing.Color.Navy;
    this.LabelNamePanel.Controls.Add(this.LabelTextLbl);
    this.LabelNamePanel.Location = new System.Drawing.Point(9, 21);
    this.LabelNamePanel.Name = "LabelNamePanel";
    this.LabelNamePanel.Size = new System.Drawing.Size(275, 23);
    this.LabelNamePanel.TabIndex = 0;
    //
    // LabelTextLbl
    //
    this.LabelTextLbl.AutoSize = true;
    this.LabelTextLbl.ForeColor = System.Drawing.Color.White;
    this.LabelTextLbl.Location = new System.Drawing.Point(4, 5);
    this.LabelTextLbl.Name = "LabelTextLbl";
    this.LabelTextLbl.Size = new System.Drawing.Size(22, 13);
    this.LabelTextLbl.TabIndex = 0;
    this.LabelTextLbl.Text = Language.StrProgramTitle;
    //
    // LabelBevel
    //
    this.LabelBevel.BevelStyle = Bevel.BevelStyle.Raised;
    this.LabelBevel.BevelType = Bevel.BevelType.Box;
    this.LabelBevel.HighlightColor = System.Drawing.SystemColors.ButtonHighlight;
    this.LabelBevel.Location = new System.Drawing.Point(8, 19);
    this.LabelBevel.Name = "LabelBevel";
    this.LabelBevel.ShadowColor = System.Drawing.SystemColors.ButtonShadow;
    this.LabelBevel.Size = new System.Drawing.Size(278, 27);
    this.LabelBevel.TabIndex = 2;
    this.LabelBevel.Text = "LabelBevel";
    //
    // ChooseLabelBtn
    //
    this.ChooseLabelBtn.Location = new System.Drawing.Point(293, 21);
    this.ChooseLabelBtn.Name = "ChooseLabelBtn";
    this.ChooseLabelBtn.Size = new System.Drawing.Size(66, 23);
    this.ChooseLabelBtn.TabIndex = 1;
    this.ChooseLabelBtn.Text = Language.StrChooseLabelBtn;
    this.ChooseLabelBtn.UseVisualStyleBackColor = true;
    this.ChooseLabelBtn.Click += new System.EventHandler(this.LabelApply);
    //
    // PreviewGroupBox
    //
    this.PreviewGroupBox.Controls.Add(this.PrepPrev);
    this.PreviewGroupBox.Location = new System.Drawing.Point(416, 8);
    this.PreviewGroupBox.Name = "PreviewGroupBox";
    this.PreviewGroupBox.Size = new System.Drawing.Size(240, 383);
    this.PreviewGroupBox.TabIndex = 0;
    this.PreviewGroupBox.TabStop = false;
    this.PreviewGroupBox.Text = Language.StrPreview;
    //
    // PrepPrev
    //
    this.PrepPrev.Location = new System.Drawing.Point(16, 16);
    this.PrepPrev.MaximumSize = new System.Drawing.Size(210, 355);
    this.PrepPrev.MinimumSize = new System.Drawing.Size(210, 355);
    this.PrepPrev.Name = "PrepPrev";
    this.PrepPrev.Size = new System.Drawing.Size(210, 355);
    this.PrepPrev.TabIndex = 0;
    //
    // StrokePrinterNameMenuStrip
    //
    this.StrokePrinterNameMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
      this.PrinterNameToolStripMenuItem});
    this.StrokePrinterNameMenuStrip.Name = "StrokePrinterNameMenuStrip";
    this.StrokePrinterNameMenuStrip.Size = new System.Drawing.Size(330, 26);
    //
    // PrinterNameToolStripMenuItem
    //
    this.PrinterNameToolStripMenuItem.Name = "PrinterNameToolStripMenuItem";
    this.PrinterNameToolStripMenuItem.Size = new System.Drawing.Size(329, 22);
    this.PrinterNameToolStripMenuItem.Text = Language.StrStorePrinterAsDefault;
    this.PrinterNameToolStripMenuItem.Click += new System.EventHandler(this.PrinterNameToolStripMenuItem_Click);
    //
    // LabelContextMenuStrip
    //
    this.LabelContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
      this.StoreLabelToolStripMenuItem,
      this.LabelToolStripSeparator,
      this.EditLabelToolStripMenuItem,
      this.DesignLabelToolStripMenuItem});
    this.LabelContextMenuStrip.Name = "LabelContextMenuStrip";
    this.LabelContextMenuStrip.Size = new System.Drawing.Size(312, 76);
    //
    // StoreLabelToolStripMenuItem
    //
    this.StoreLabelToolStripMenuItem.Name = "StoreLabelToolStripMenuItem";
    this.StoreLabelToolStripMenuItem.Size = new System.Drawing.Size(311, 22);
    this.StoreLabelToolStripMenuItem.Text = Language.StrStoreLabelAsDefault;
    this.StoreLabelToolStripMenuItem.Click += new System.EventHandler(this.StoreLabelToolStripMenuItem_Click);
    //
    // LabelToolStripSeparator
    //
    this.LabelToolStripSeparator.Name = "LabelToolStripSeparator";
    this.LabelToolStripSeparator.Size = new System.Drawing.Size(308, 6);
    //
    // EditLabelToolStripMenuItem
    //
    this.EditLabelToolStripMenuItem.Name = "EditLabelToolStripMenuItem";
    this.EditLabelToolStripMenuItem.Size = new System.Drawing.Size(311, 22);
    this.EditLabelToolStripMenuItem.Text = Language.StrEditLabelCopy;
    this.EditLabelToolStripMenuItem.Click += new System.EventHandler(this.EditLabelToolStripMenuItem_Click);
    //
    // DesignLabelToolStripMenuItem
    //
    this.DesignLabelToolStripMenuItem.Name = "DesignLabelToolStripMenuItem";
    this.DesignLabelToolStripMenuItem.Size = new System.Drawing.Size(311, 22);
    this.DesignLabelToolStripMenuItem.Text = Language.StrDesignLabel;
    this.DesignLabelToolStripMenuItem.Click += new System.EventHandler(this.DesignLabelToolStripMenuItem_Click);
    //
    // WaitTimer
    //
    this.WaitTimer.Interval = 2000;
    this.WaitTimer.Tick += new System.EventHandler(this.WaitTimer_Tick);
    //
    // HelpBtn
    //
    this.HelpBtn.Location = new System.Drawing.Point(8, 338);
    this.HelpBtn.Name = "HelpBtn";
    this.HelpBtn.Size = new System.Drawing.Size(84, 23);
    this.HelpBtn.TabIndex = 6;
    this.HelpBtn.Text = Language.StrHelpBtn;
    this.HelpBtn.UseVisualStyleBackColor = true;
    this.HelpBtn.Click += new System.EventHandler(this.HelpBtn_Click);
    //
    // LabelPrintForm
    //
    this.AcceptButton = this.PrintBtn;
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.CancelButton = this.CloseBtn;
    this.ClientSize = new System.Drawing.Size(766, 465);
    this.Controls.Add(this.MainPanel);
    this.Controls.Add(this.ButtonsPanel);
    this.Controls.Add(this.HeaderPanel);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
    this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = "LabelPrintForm";
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
    this.Text = Language.StrProgramTitle;
    this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LabelPrintForm_FormClosed);
    this.Load += new System.EventHandler(this.LabelPrintForm_Load);
    this.Shown += new System.EventHandler(this.LabelPrintForm_Shown);
    this.HeaderPanel.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.HeaderPictureBox)).EndInit();
    this.ButtonsPanel.ResumeLayout(false);
    this.MainPanel.ResumeLayout(false);
    this.OptionsGroupBox.ResumeLayout(false);
    this.OptionsGroupBox.PerformLayout();
    this.PrinterGroupBox.ResumeLayout(false);
    this.PrinterGroupBox.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.PageCountNUD)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.PageColNUD)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.PageRowNUD)).EndInit();
    this.LabelGroupBox.ResumeLayout(false);
    this.LabelNamePanel.ResumeLayout(false);
    this.LabelNamePanel.PerformLayout();
    this.PreviewGroupBox.ResumeLayout(false);
    this.StrokePrinterNameMenuStrip.ResumeLayout(false);
    this.LabelContextMenuStrip.ResumeLayout(false);
    this.ResumeLayout(false);
  }

  #endregion
}
