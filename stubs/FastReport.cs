// STAND-IN for the FastReport .NET report engine, designer, preview and printer, which are not
// served here. Only the members the label-printing part calls are present. It keeps the template
// text (an FRX-like XML: Report / ReportPage / DataBand / TextObject, with the attributes
// ReportInfo.Name, ReportInfo.Description, PaperHeight, TopMargin, BottomMargin, Height,
// Columns.Count, Text), runs the data band over the rows of its data source raising AfterData, lays
// the visible bands out in slots on pages, shows a plain preview, "prints" by writing what it would
// print to a text file (PrintSettings.OutputFolder, one file per printer), and opens a plain designer
// window whose Save raises Config.DesignerSettings.CustomSaveReport.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using FastReport.Design;
using FastReport.Utils;

namespace FastReport
{
    [Flags]
    public enum PreviewButtons
    {
        None = 0, Print = 1, Open = 2, Save = 4, Email = 8, Find = 16, Zoom = 32, Outline = 64,
        PageSetup = 128, Edit = 256, Watermark = 512, Navigator = 1024, Close = 2048, All = 4095
    }

    /// <summary>A named object of the report.</summary>
    public class Base
    {
        internal XElement Element;
        public string Name { get { return (string)Element.Attribute("Name") ?? ""; } }

        internal float Attr(string name, float fallback)
        {
            float v;
            string s = (string)Element.Attribute(name);
            return s != null && float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : fallback;
        }
    }

    public class BandColumns
    {
        public int Count { get; set; }
    }

    public class TextObject : Base
    {
        public string Text { get { return (string)Element.Attribute("Text") ?? ""; } }
    }

    public class DataBand : Base
    {
        public event EventHandler AfterData;
        public bool Visible { get; set; } = true;
        public float Height { get; set; }
        public BandColumns Columns { get; } = new BandColumns();
        public DataSourceBase DataSource { get; set; }
        internal List<TextObject> Texts = new List<TextObject>();

        internal void OnAfterData() { if (AfterData != null) AfterData(this, EventArgs.Empty); }
    }

    public class ReportPage : Base
    {
        public float PaperHeight { get; set; }
        public float TopMargin { get; set; }
        public float BottomMargin { get; set; }
        internal List<DataBand> Bands = new List<DataBand>();

        /// <summary>
        /// Only the data bands are searched here, while FastReport's FindObject finds any object of
        /// the page by name, text objects included.
        /// </summary>
        public Base FindObject(string name)
        {
            return Bands.FirstOrDefault(b => b.Name == name);
        }
    }

    public class DataSourceBase
    {
        public string Name { get; internal set; }
        internal DataTable Table;
        internal DataRow CurrentRow;
    }

    public class ReportInfo
    {
        public string Name { get; set; } = "";
        public string Description { get; set; } = "";
    }

    public class PrintSettings
    {
        /// <summary>Where the stand-in printer writes: one file "&lt;printer&gt;.txt" per printer.</summary>
        public static string OutputFolder = Path.Combine(Path.GetTempPath(), "FastReportPrinter");
        public string Printer { get; set; } = "";
        public string PageNumbers { get; set; } = "";
        public int Copies { get; set; } = 1;
        public bool ShowDialog { get; set; } = true;
    }

    public class ReportEngine
    {
        public float CurY { get; set; }
    }

    public class Report : IDisposable
    {
        private XDocument doc = new XDocument(new XElement("Report"));
        private readonly Dictionary<string, DataSourceBase> sources = new Dictionary<string, DataSourceBase>();
        private List<string[]> prepared;   // each page: its label slots (null = empty slot)

        public string FileName { get; set; }
        public ReportInfo ReportInfo { get; } = new ReportInfo();
        public PrintSettings PrintSettings { get; } = new PrintSettings();
        public ReportEngine Engine { get; } = new ReportEngine();
        public List<ReportPage> Pages { get; } = new List<ReportPage>();

        public void LoadFromString(string text)
        {
            doc = XDocument.Parse(string.IsNullOrEmpty(text) ? "<Report/>" : text);
            XElement root = doc.Root;
            ReportInfo.Name = (string)root.Attribute("ReportInfo.Name") ?? "";
            ReportInfo.Description = (string)root.Attribute("ReportInfo.Description") ?? "";
            Pages.Clear();
            foreach (XElement p in root.Elements("ReportPage"))
            {
                ReportPage page = new ReportPage { Element = p };
                page.PaperHeight = page.Attr("PaperHeight", 297);
                page.TopMargin = page.Attr("TopMargin", 10);
                page.BottomMargin = page.Attr("BottomMargin", 10);
                foreach (XElement b in p.Elements("DataBand"))
                {
                    DataBand band = new DataBand { Element = b };
                    band.Height = band.Attr("Height", 0);
                    band.Columns.Count = (int)band.Attr("Columns.Count", 0);
                    band.Texts.AddRange(b.Elements("TextObject").Select(t => new TextObject { Element = t }));
                    page.Bands.Add(band);
                }
                Pages.Add(page);
            }
        }

        public string SaveToString()
        {
            doc.Root.SetAttributeValue("ReportInfo.Name", ReportInfo.Name);
            doc.Root.SetAttributeValue("ReportInfo.Description", ReportInfo.Description);
            foreach (ReportPage page in Pages)
                foreach (DataBand band in page.Bands)
                {
                    band.Element.SetAttributeValue("Height", band.Height.ToString(CultureInfo.InvariantCulture));
                    band.Element.SetAttributeValue("Columns.Count", band.Columns.Count == 0 ? null : band.Columns.Count.ToString());
                }
            return doc.ToString();
        }

        public void RegisterData(DataSet data)
        {
            foreach (DataTable t in data.Tables)
                sources[t.TableName] = new DataSourceBase { Name = t.TableName, Table = t };
        }

        public DataSourceBase GetDataSource(string name)
        {
            DataSourceBase ds;
            return sources.TryGetValue(name, out ds) ? ds : null;
        }

        /// <summary>"Source.Column" of the current row; null when the name has no source part.</summary>
        public object GetColumnValue(string complexName)
        {
            string[] parts = complexName.Split('.');
            DataSourceBase ds;
            if (parts.Length < 2 || !sources.TryGetValue(parts[0], out ds) || ds.CurrentRow == null)
                return null;
            return ds.CurrentRow[parts[1]];
        }

        public bool Prepare()
        {
            prepared = new List<string[]>();
            foreach (ReportPage page in Pages)
                foreach (DataBand band in page.Bands.Where(b => b.DataSource != null))
                {
                    int cols = Math.Max(1, band.Columns.Count);
                    float heightMm = band.Height / Units.Millimeters;
                    int rows = heightMm > 0 ? Math.Max(1, (int)((page.PaperHeight - page.TopMargin - page.BottomMargin) / heightMm)) : 1;
                    string[] current = null;
                    int slot = 0;
                    Engine.CurY = 0;
                    foreach (DataRow row in band.DataSource.Table.Rows)
                    {
                        band.DataSource.CurrentRow = row;
                        band.Visible = true;
                        band.OnAfterData();
                        if (cols == 1 && band.Height > 0)
                            slot = (int)Math.Round(Engine.CurY / band.Height);
                        if (band.Visible)
                        {
                            if (current == null || slot >= rows * cols)
                            {
                                current = new string[rows * cols];
                                prepared.Add(current);
                                slot = slot >= rows * cols ? 0 : slot;
                            }
                            current[slot++] = LabelText(band, row);
                            Engine.CurY = slot * band.Height;
                        }
                    }
                    band.DataSource.CurrentRow = null;
                    band.Visible = true;
                }
            return true;
        }

        private string LabelText(DataBand band, DataRow row)
        {
            if (band.Texts.Count == 0)
                return string.Join("; ", row.ItemArray.Select(v => Convert.ToString(v)));
            return string.Join(" | ", band.Texts.Select(t => Regex.Replace(t.Text, @"\[([^\]]+)\]",
                m => Convert.ToString(GetColumnValue(m.Groups[1].Value)))));
        }

        /// <summary>The prepared pages as text, limited to the page numbers of PrintSettings.</summary>
        internal string PreparedText(bool usePageNumbers)
        {
            StringBuilder sb = new StringBuilder();
            int from = 1, to = int.MaxValue;
            if (usePageNumbers && !string.IsNullOrEmpty(PrintSettings.PageNumbers))
            {
                string[] r = PrintSettings.PageNumbers.Split('-');
                from = int.Parse(r[0]);
                to = int.Parse(r[r.Length - 1]);
            }
            for (int i = 0; prepared != null && i < prepared.Count; i++)
                if (i + 1 >= from && i + 1 <= to)
                {
                    sb.AppendLine("Page " + (i + 1));
                    for (int s = 0; s < prepared[i].Length; s++)
                        sb.AppendLine("  " + (s + 1) + ": " + (prepared[i][s] ?? ""));
                }
            return sb.ToString();
        }

        public void ShowPrepared()
        {
            // This preview ignores Config.PreviewSettings.Buttons and has no toolbar, while
            // FastReport's preview shows the buttons chosen there.
            using (Preview.PreviewForm form = new Preview.PreviewForm(PreparedText(false)))
            {
                form.Icon = Config.PreviewSettings.Icon ?? form.Icon;
                form.ShowDialog();
            }
        }

        public void PrintPrepared()
        {
            Directory.CreateDirectory(PrintSettings.OutputFolder);
            string name = string.IsNullOrEmpty(PrintSettings.Printer) ? "default" : PrintSettings.Printer;
            foreach (char c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Print " + FileName + " to '" + PrintSettings.Printer + "', pages '" + PrintSettings.PageNumbers + "', copies " + PrintSettings.Copies);
            for (int c = 1; c <= PrintSettings.Copies; c++)
            {
                sb.AppendLine("Copy " + c);
                sb.Append(PreparedText(true));
            }
            File.AppendAllText(Path.Combine(PrintSettings.OutputFolder, name + ".txt"), sb.ToString());
        }

        public void Design()
        {
            // Config.DesignerSettings.Restrictions is not applied by this designer, while
            // FastReport's designer withholds the commands those flags restrict.
            using (DesignerForm form = new DesignerForm(this))
                form.ShowDialog();
        }

        public void Dispose()
        {
        }
    }
}

namespace FastReport.Preview
{
    /// <summary>Plain preview window: the prepared labels as text.</summary>
    public class PreviewForm : Form
    {
        public readonly TextBox PagesText = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both };

        public PreviewForm(string text)
        {
            Text = "Preview";
            ClientSize = new Size(500, 400);
            PagesText.Text = text;
            Controls.Add(PagesText);
        }
    }
}

namespace FastReport.Design
{
    public class OpenSaveDialogEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }

    public class OpenSaveReportEventArgs : EventArgs
    {
        public OpenSaveReportEventArgs(Report report) { Report = report; }
        public Report Report { get; }
    }

    public delegate void OpenSaveDialogEventHandler(object sender, OpenSaveDialogEventArgs e);
    public delegate void OpenSaveReportEventHandler(object sender, OpenSaveReportEventArgs e);

    /// <summary>Plain designer window: the template text, Save (CustomSaveReport) and Save as (CustomSaveDialog first).</summary>
    public class DesignerForm : Form
    {
        public readonly TextBox TemplateText = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both };
        public readonly Button SaveButton = new Button { Text = "Save", Dock = DockStyle.Bottom };
        public readonly Button SaveAsButton = new Button { Text = "Save as...", Dock = DockStyle.Bottom };
        private readonly Report report;

        public DesignerForm(Report report)
        {
            this.report = report;
            Text = Config.DesignerSettings.Text;
            Icon = Config.DesignerSettings.Icon ?? Icon;
            ClientSize = new Size(600, 450);
            TemplateText.Text = report.SaveToString();
            Controls.Add(TemplateText);
            Controls.Add(SaveAsButton);
            Controls.Add(SaveButton);
            SaveButton.Click += delegate { Save(); };
            SaveAsButton.Click += delegate
            {
                OpenSaveDialogEventArgs e = new OpenSaveDialogEventArgs();
                Config.DesignerSettings.RaiseSaveDialog(this, e);
                if (!e.Cancel)
                    Save();
            };
        }

        private void Save()
        {
            report.LoadFromString(TemplateText.Text);
            Config.DesignerSettings.RaiseSaveReport(this, new OpenSaveReportEventArgs(report));
        }
    }
}

namespace FastReport.Utils
{
    public static class Units
    {
        public const float Millimeters = 3.78f;
    }

    public static class Res
    {
        public static string LocaleFolder { get; set; }
    }

    public class DesignerRestrictions
    {
        public bool DontLoadReport { get; set; }
        public bool DontCreateReport { get; set; }
        public bool DontShowRecentFiles { get; set; }
        public bool DontPreviewReport { get; set; }
    }

    public class DesignerSettings
    {
        public string Text { get; set; } = "";
        public Icon Icon { get; set; }
        public DesignerRestrictions Restrictions { get; } = new DesignerRestrictions();
        public event OpenSaveDialogEventHandler CustomSaveDialog;
        public event OpenSaveReportEventHandler CustomSaveReport;

        internal void RaiseSaveDialog(object sender, OpenSaveDialogEventArgs e) { if (CustomSaveDialog != null) CustomSaveDialog(sender, e); }
        internal void RaiseSaveReport(object sender, OpenSaveReportEventArgs e) { if (CustomSaveReport != null) CustomSaveReport(sender, e); }
    }

    public class PreviewSettings
    {
        public Icon Icon { get; set; }
        public PreviewButtons Buttons { get; set; } = PreviewButtons.All;
    }

    public static class Config
    {
        public static DesignerSettings DesignerSettings { get; } = new DesignerSettings();
        public static PreviewSettings PreviewSettings { get; } = new PreviewSettings();
    }
}
