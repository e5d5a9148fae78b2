using System;
using System.Data;
using System.Data.SQLite;
using System.Xml.Linq;

/// <summary>
/// One label record of the label database (table Labels in PrintCardLabels.db): open by id, by
/// file (import as a new record), save, save to a file (export), delete, and the list of the
/// module's labels. CreateSchema makes the table, with one protected starter label, in a new file.
/// </summary>
internal sealed class ConnectionLookup
{
	private const string StarterTemplate =
		"<Report ReportInfo.Name=\"Základní štítek\" ReportInfo.Description=\"Jeden štítek na řádek se všemi údaji záznamu.\">" +
		"<ReportPage Name=\"Page_1\" PaperHeight=\"297\" TopMargin=\"10\" BottomMargin=\"10\">" +
		"<DataBand Name=\"Panel_1\" Height=\"113.4\" /></ReportPage></Report>";

	private readonly SQLiteConnection connection;
	private readonly string modulePrefix;

	public ConnectionLookup(SQLiteConnection connection, string modulePrefix)
	{
		this.connection = connection;
		this.modulePrefix = modulePrefix ?? string.Empty;
	}

	public int ID { get; private set; }
	public string LabelName { get; private set; }
	public string LabelDescription { get; set; }
	public int PageCols { get; set; }
	public int PageRows { get; set; }
	public string ReportSc { get; set; }
	public string LockReason { get; private set; }

	/// <summary>Creates the Labels table when the database has none, with the starter label.</summary>
	public void CreateSchema()
	{
		using (SQLiteCommand cmd = Command("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = 'Labels'"))
			if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
				return;
		using (SQLiteCommand cmd = Command(
			"CREATE TABLE Labels (ID INTEGER PRIMARY KEY AUTOINCREMENT, ModulePrefix TEXT NOT NULL DEFAULT '', " +
			"Name TEXT NOT NULL DEFAULT '', Description TEXT NOT NULL DEFAULT '', PageCols INTEGER NOT NULL DEFAULT 1, " +
			"PageRows INTEGER NOT NULL DEFAULT 1, ReportSc TEXT NOT NULL DEFAULT '', LockReason TEXT NOT NULL DEFAULT '', " +
			"Origin TEXT NOT NULL DEFAULT '')"))
			cmd.ExecuteNonQuery();
		Insert("Základní štítek", "Jeden štítek na řádek se všemi údaji záznamu.", 1, 9, StarterTemplate, "Dodaný štítek", string.Empty);
	}

	/// <summary>True when a record is loaded.</summary>
	public bool CheckID()
	{
		return ID > 0;
	}

	/// <summary>Loads the record with this id; nothing is loaded when there is none.</summary>
	public void Open(int id)
	{
		ID = 0;
		using (SQLiteCommand cmd = Command("SELECT ID, Name, Description, PageCols, PageRows, ReportSc, LockReason FROM Labels WHERE ID = @id"))
		{
			cmd.Parameters.AddWithValue("@id", id);
			using (SQLiteDataReader r = cmd.ExecuteReader())
				if (r.Read())
				{
					ID = Convert.ToInt32(r["ID"]);
					LabelName = Convert.ToString(r["Name"]);
					LabelDescription = Convert.ToString(r["Description"]);
					PageCols = Convert.ToInt32(r["PageCols"]);
					PageRows = Convert.ToInt32(r["PageRows"]);
					ReportSc = Convert.ToString(r["ReportSc"]);
					LockReason = Convert.ToString(r["LockReason"]);
				}
		}
	}

	/// <summary>Imports a label file as a new record of the module; 0 and its id on success, else -1.
	/// The file's protection is kept only in service mode.</summary>
	public int Open(string fileName, out int newId, bool serviceMode)
	{
		newId = 0;
		XElement root;
		try
		{
			root = XDocument.Load(fileName).Root;
		}
		catch (Exception)
		{
			return -1;
		}
		if (root == null || root.Name != "PrintCardLabel")
			return -1;
		newId = Insert((string)root.Element("Name") ?? string.Empty, (string)root.Element("Description") ?? string.Empty,
			(int?)root.Element("PageCols") ?? 1, (int?)root.Element("PageRows") ?? 1, (string)root.Element("Report") ?? string.Empty,
			serviceMode ? (string)root.Element("LockReason") ?? string.Empty : string.Empty,
			((string)root.Attribute("ProgramName") + " " + (string)root.Attribute("ProgramVersion")).Trim());
		return 0;
	}

	/// <summary>Writes the loaded record back.</summary>
	public void Save()
	{
		using (SQLiteCommand cmd = Command("UPDATE Labels SET Description = @description, PageCols = @cols, PageRows = @rows, ReportSc = @report WHERE ID = @id"))
		{
			cmd.Parameters.AddWithValue("@description", LabelDescription ?? string.Empty);
			cmd.Parameters.AddWithValue("@cols", PageCols);
			cmd.Parameters.AddWithValue("@rows", PageRows);
			cmd.Parameters.AddWithValue("@report", ReportSc ?? string.Empty);
			cmd.Parameters.AddWithValue("@id", ID);
			cmd.ExecuteNonQuery();
		}
	}

	/// <summary>Exports the loaded record to a label file.</summary>
	public void Save(string fileName, string programVersion, string programName)
	{
		new XElement("PrintCardLabel",
			new XAttribute("ProgramName", programName ?? string.Empty),
			new XAttribute("ProgramVersion", programVersion ?? string.Empty),
			new XElement("Name", LabelName),
			new XElement("Description", LabelDescription),
			new XElement("PageCols", PageCols),
			new XElement("PageRows", PageRows),
			new XElement("LockReason", LockReason),
			new XElement("Report", ReportSc)).Save(fileName);
	}

	/// <summary>Deletes the loaded record.</summary>
	public void Delete()
	{
		using (SQLiteCommand cmd = Command("DELETE FROM Labels WHERE ID = @id"))
		{
			cmd.Parameters.AddWithValue("@id", ID);
			cmd.ExecuteNonQuery();
		}
		ID = 0;
	}

	/// <summary>
	/// The module's labels: "name" and the columns PageListForm reads under the string-table keys
	/// (id, description, rows, columns, a mark for a label without template, origin, protection).
	/// 0 on success.
	/// </summary>
	public int spGetValueList(out DataTable dt)
	{
		dt = new DataTable("Labels");
		dt.Columns.Add("name", typeof(string));
		dt.Columns.Add(StringTable.GetString(1223265142), typeof(int));
		dt.Columns.Add(StringTable.GetString(1223265090), typeof(string));
		dt.Columns.Add(StringTable.GetString(1223264943), typeof(int));
		dt.Columns.Add(StringTable.GetString(1223264956), typeof(int));
		dt.Columns.Add(StringTable.GetString(1223264909), typeof(string));
		dt.Columns.Add(StringTable.GetString(1223264924), typeof(string));
		dt.Columns.Add(StringTable.GetString(1223273656), typeof(string));
		using (SQLiteCommand cmd = Command("SELECT Name, ID, Description, PageRows, PageCols, CASE WHEN ReportSc = '' THEN 'x' ELSE '' END, Origin, LockReason " +
			"FROM Labels WHERE ModulePrefix = @module ORDER BY Name, ID"))
		{
			cmd.Parameters.AddWithValue("@module", modulePrefix);
			using (SQLiteDataReader r = cmd.ExecuteReader())
				while (r.Read())
					dt.Rows.Add(r.GetString(0), Convert.ToInt32(r.GetValue(1)), r.GetString(2), Convert.ToInt32(r.GetValue(3)),
						Convert.ToInt32(r.GetValue(4)), r.GetString(5), r.GetString(6), r.GetString(7));
		}
		return 0;
	}

	private int Insert(string name, string description, int cols, int rows, string report, string lockReason, string origin)
	{
		using (SQLiteCommand cmd = Command("INSERT INTO Labels (ModulePrefix, Name, Description, PageCols, PageRows, ReportSc, LockReason, Origin) " +
			"VALUES (@module, @name, @description, @cols, @rows, @report, @lock, @origin); SELECT last_insert_rowid();"))
		{
			cmd.Parameters.AddWithValue("@module", modulePrefix);
			cmd.Parameters.AddWithValue("@name", name);
			cmd.Parameters.AddWithValue("@description", description);
			cmd.Parameters.AddWithValue("@cols", cols);
			cmd.Parameters.AddWithValue("@rows", rows);
			cmd.Parameters.AddWithValue("@report", report);
			cmd.Parameters.AddWithValue("@lock", lockReason);
			cmd.Parameters.AddWithValue("@origin", origin);
			return Convert.ToInt32(cmd.ExecuteScalar());
		}
	}

	private SQLiteCommand Command(string sql)
	{
		return new SQLiteCommand(sql, connection);
	}
}
