using System;
using System.Data;
using System.Linq;
using FastReport;

/// <summary>Finds the parts of a label template and connects it with the print data.</summary>
internal static class ReportHelper
{
	public static ReportPage FindReportPageByName(Report report, string name)
	{
		return report.Pages.FirstOrDefault(p => p.Name == name);
	}

	public static Base FindReportObjectByName(ReportPage page, string name)
	{
		return page.FindObject(name);
	}

	/// <summary>Registers the tables of the dataset as the template's data sources.</summary>
	public static void RegisteredObjectsInitialize(Report report, DataSet data)
	{
		report.RegisterData(data);
	}

	/// <summary>Removes the empty placeholder rows (MODULE_IDENTIFIER empty) a preview or print added.</summary>
	public static void PrepareTable(DataTable table)
	{
		foreach (DataRow row in table.Select(string.Format("MODULE_IDENTIFIER = '{0}'", Guid.Empty)))
			table.Rows.Remove(row);
	}
}
