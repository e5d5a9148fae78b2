/*
 * Holds an import profile (source file, format, column mapping and two flags), stores it as XML
 * through XmlConfig, and runs an import that appends rows to the store's data table. The source
 * can be an XML file, an Excel workbook, a semicolon CSV file or tab-separated clipboard text. The
 * constructor resets the profile through Load with an empty path and builds fieldTable. Edit then
 * hands the whole model to ImportDialog. Import sends XML to ImportXml and every other format to
 * ImportTable, which first needs MapColumns to match each mapped key to a header in row 1.
 * Failures go through ReportError and a false result.
 */
using pcstitky;

internal sealed class ImportProfileForm : ModelBase
{
	/// <summary>
	/// Supplies the data context: the importers write into its data set, and MapColumns and
	/// InitializeNew read its field table.
	/// </summary>
	private ProfileStore store;

	/// <summary>
	/// Copy of the store's field table with one extra row at index 0, built in InitializeNew.
	/// Changes to it do not reach the store's table.
	/// </summary>
	private System.Data.DataTable fieldTable;

	private bool modified;

	private System.Guid id;

	private string name;

	private string description;

	private string fileName;

	private FileFormat format;

	/// <summary>
	/// Maps a profile key to the header text expected in the source's first row. MapColumns skips
	/// entries whose header is blank, so those fields are not imported.
	/// </summary>
	private System.Collections.Generic.Dictionary<string, string> columnMap;

	private bool clearExisting;

	private bool ignoreErrors;
	private bool runMode;

	/// <summary>
	/// The store must be set before InitializeNew, because InitializeNew reads the store's field
	/// table.
	/// </summary>
	public ImportProfileForm(AppSession session, ProfileStore store)
	{
		SetSession(session);
		SetStore(store);
		InitializeNew();
	}

	/// <summary>
	/// True when the dialog runs the import after confirming the profile.
	/// </summary>
	public bool IsRunMode()
	{
		return runMode;
	}

	/// <summary>
	/// Date shown with the stored profile in the list.
	/// </summary>
	public string GetDateText()
	{
		// Formats the current local time with the current culture on each call, so the text
		// differs between calls.
		return System.DateTime.Now.ToString();
	}

	/// <summary>
	/// Returns file-dialog filter text as label and pattern pairs separated by '|'. Clipboard and
	/// any format not listed get only the all-files entry.
	/// </summary>
	public string GetFileFilter(FileFormat value)
	{
		switch (value)
		{
		case FileFormat.Excel:
			return "Soubory Excel (*.xls;*.xlsx)|*.xls;*.xlsx|Všechny soubory (*.*)|*.*";
		case FileFormat.Csv:
			return "Soubory CSV (*.csv;*.txt)|*.csv;*.txt|Všechny soubory (*.*)|*.*";
		case FileFormat.Xml:
			return "Soubory XML (*.xml)|*.xml|Všechny soubory (*.*)|*.*";
		}
		return "Všechny soubory (*.*)|*.*";
	}

	public ProfileStore GetStore()
	{
		return store;
	}

	public void SetStore(ProfileStore value)
	{
		store = value;
	}

	public System.Data.DataTable GetFieldTable()
	{
		return fieldTable;
	}

	public void SetFieldTable(System.Data.DataTable value)
	{
		fieldTable = value;
	}

	public bool GetModified()
	{
		return modified;
	}

	public void SetModified(bool value)
	{
		modified = value;
	}

	public System.Guid GetId()
	{
		return id;
	}

	public void SetId(System.Guid value)
	{
		id = value;
	}

	public string GetName()
	{
		return name;
	}

	public void SetName(string value)
	{
		name = value;
	}

	public string GetDescription()
	{
		return description;
	}

	public void SetDescription(string value)
	{
		description = value;
	}

	public string GetFileName()
	{
		return fileName;
	}

	public void SetFileName(string value)
	{
		fileName = value;
	}

	public FileFormat GetFormat()
	{
		return format;
	}

	public void SetFormat(FileFormat value)
	{
		format = value;
	}

	public System.Collections.Generic.Dictionary<string, string> GetColumnMap()
	{
		return columnMap;
	}

	public void SetColumnMap(System.Collections.Generic.Dictionary<string, string> value)
	{
		columnMap = value;
	}

	public bool GetClearExisting()
	{
		return clearExisting;
	}

	public void SetClearExisting(bool value)
	{
		clearExisting = value;
	}

	public bool GetIgnoreErrors()
	{
		return ignoreErrors;
	}

	public void SetIgnoreErrors(bool value)
	{
		ignoreErrors = value;
	}

	public bool Edit()
	{
		// Opens the dialog on the current fields without loading anything.
		return Edit(string.Empty);
	}

	/// <summary>
	/// A failed load shows the message with the last error and returns false without opening the
	/// dialog. Otherwise the result is true only when the dialog closes with OK. The dialog is
	/// disposed on both paths.
	/// </summary>
	public bool Edit(string path)
	{
		bool result = false;
		if (!string.IsNullOrEmpty(path) && !Load(path))
		{
			GetSession().ShowError(string.Format(StringTable.GetString(-47446146), GetLastError()));
			return result;
		}
		using (ImportDialog dialog = new ImportDialog())
		{
			dialog.SetModel(this);
			if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				result = true;
			}
		}
		return result;
	}

	public bool Load(string path)
	{
		bool result = false;
		XmlConfig config = new XmlConfig(path, false);
		// A stored id that is no Guid or a repeated column key fails the load with its message.
		try
		{
			// If no id is stored, the fallback is a fresh Guid, so such a profile gets a new id on
			// every load.
			SetId(new System.Guid(config.GetValue(StringTable.GetString(-47431104), StringTable.GetString(-47429482), System.Guid.NewGuid().ToString())));
			SetName(config.GetValue(StringTable.GetString(-47431104), StringTable.GetString(-47446361), string.Empty));
			SetDescription(config.GetValue(StringTable.GetString(-47431104), StringTable.GetString(-47446314), string.Empty));
			SetFileName(config.GetValue(StringTable.GetString(-47431104), StringTable.GetString(-47446331), string.Empty));
			// The format is stored as its integer value and cast back, with 0 as the default.
			SetFormat((FileFormat)config.GetValue(StringTable.GetString(-47431104), StringTable.GetString(-47446288), 0));
			// A new dictionary is created so entries from an earlier load never mix with this one.
			SetColumnMap(new System.Collections.Generic.Dictionary<string, string>());
			// Entries are read by index from 0 to count - 1, with key and value names built from
			// one format string each. A missing entry reads as an empty string, so with count 2
			// and both keys missing the second Add repeats the key "".
			int count = config.GetValue(StringTable.GetString(-47431104), StringTable.GetString(-47446503), 0);
			int index = 0;
			while (index < count)
			{
				GetColumnMap().Add(config.GetValue(StringTable.GetString(-47431104), string.Format(StringTable.GetString(-47446527), index.ToString()), string.Empty), config.GetValue(StringTable.GetString(-47431104), string.Format(StringTable.GetString(-47446488), index.ToString()), string.Empty));
				index++;
			}
			// When nothing is stored, existing rows are cleared and conversion errors are not
			// ignored.
			SetClearExisting(config.GetValue(StringTable.GetString(-47431104), StringTable.GetString(-47446449), true));
			SetIgnoreErrors(config.GetValue(StringTable.GetString(-47431104), StringTable.GetString(-47446414), false));
		}
		catch (System.Exception ex)
		{
			ReportError(ex.Message);
			config.Close();
			return result;
		}
		config.Close();
		config = null;
		result = true;
		return result;
	}

	/// <summary>
	/// Writes the same keys Load reads. Map entries are numbered in dictionary enumeration order,
	/// so Load gets back the same pairs and count. The method returns true with the XML text unless
	/// a call throws.
	/// </summary>
	public bool Save(out string xml)
	{
		bool result = false;
		xml = string.Empty;
		XmlConfig config = new XmlConfig(string.Empty, false);
		config.SetValue(StringTable.GetString(-47431104), StringTable.GetString(-47429482), GetId().ToString(), false);
		config.SetValue(StringTable.GetString(-47431104), StringTable.GetString(-47446361), GetName(), false);
		config.SetValue(StringTable.GetString(-47431104), StringTable.GetString(-47446314), GetDescription(), false);
		config.SetValue(StringTable.GetString(-47431104), StringTable.GetString(-47446331), GetFileName(), false);
		config.SetValue(StringTable.GetString(-47431104), StringTable.GetString(-47446288), (int)GetFormat(), false);
		config.SetValue(StringTable.GetString(-47431104), StringTable.GetString(-47446503), GetColumnMap().Count, false);
		int index = 0;
		foreach (System.Collections.Generic.KeyValuePair<string, string> pair in GetColumnMap())
		{
			config.SetValue(StringTable.GetString(-47431104), string.Format(StringTable.GetString(-47446527), index.ToString()), pair.Key, false);
			config.SetValue(StringTable.GetString(-47431104), string.Format(StringTable.GetString(-47446488), index.ToString()), pair.Value, false);
			index++;
		}
		config.SetValue(StringTable.GetString(-47431104), StringTable.GetString(-47446449), GetClearExisting(), false);
		config.SetValue(StringTable.GetString(-47431104), StringTable.GetString(-47446414), GetIgnoreErrors(), false);
		config.Save();
		xml = config.GetContent();
		config.Close();
		config = null;
		result = true;
		return result;
	}

	public string GetFormatName(FileFormat value)
	{
		// The first value is the name for any format without a case below, such as Clipboard.
		string result = StringTable.GetString(-47415769);
		switch (value)
		{
		case FileFormat.Excel:
			result = StringTable.GetString(-47446625);
			break;
		case FileFormat.Csv:
			result = StringTable.GetString(-47416036);
			break;
		case FileFormat.Xml:
			result = StringTable.GetString(-47415961);
			break;
		}
		return result;
	}

	/// <summary>
	/// Scans every matching file in the session's data directory. A row matching the filter built
	/// from this name and this profile's id, in any file, makes the result false.
	/// </summary>
	public bool IsNameUnique(string value)
	{
		bool result = true;
		string[] files = System.IO.Directory.GetFiles(GetSession().GetDataDirectory(), string.Format(StringTable.GetString(-47446774), SettingsRepository.GetTempExtension()));
		System.Data.DataSet dataSet;
		foreach (string file in files)
		{
			dataSet = new System.Data.DataSet();
			try
			{
				dataSet.ReadXml(file);
			}
			catch
			{
				// A file that cannot be read as a DataSet is skipped and never counts as a clash.
				continue;
			}
			if (dataSet.Tables[StringTable.GetString(-47430596)].Select(string.Format(StringTable.GetString(-47446722), EscapeFilterValue(value), GetId().ToString())).Length != 0)
			{
				result = false;
			}
		}
		return result;
	}

	public bool Import()
	{
		bool result = false;
		FileFormat current = GetFormat();
		if (current == FileFormat.Xml)
		{
			// Every format other than Xml, including Clipboard, goes to the table importer.
			result = ImportXml();
		}
		else
		{
			result = ImportTable();
		}
		return result;
	}

	private bool ImportXml()
	{
		bool result = false;
		string source = string.Format(StringTable.GetString(-47446703), GetFileName(), new ProductDetails().GetProductName());
		if (!System.IO.File.Exists(GetFileName()))
		{
			ReportError(string.Format(StringTable.GetString(-47446834), GetFileName()));
			return result;
		}
		System.Xml.XmlDocument document = new System.Xml.XmlDocument();
		// With no resolver, loading does not fetch external DTDs or entities.
		document.XmlResolver = null;
		try
		{
			document.Load(GetFileName());
		}
		catch (System.Exception ex)
		{
			ReportError(string.Format(StringTable.GetString(-47446804), GetFileName(), ex.Message));
			return result;
		}
		// One resource string serves as this node path and also as the name of the table cleared
		// and filled below.
		System.Xml.XmlNode root = document.SelectSingleNode(StringTable.GetString(-47429689));
		if (root == null)
		{
			ReportError(string.Format(StringTable.GetString(-47446973), source));
			return result;
		}
		System.Xml.XmlNodeList items = root.SelectNodes(StringTable.GetString(-47416781));
		if (items == null)
		{
			ReportError(string.Format(StringTable.GetString(-47447124), source));
			return result;
		}
		// Clearing happens only after the file has parsed and its nodes were found, so a bad file
		// leaves existing rows untouched. AcceptChanges drops the pending deletions.
		if (GetClearExisting())
		{
			GetStore().GetContext().DataStore().GetDataSet().Tables[StringTable.GetString(-47429689)].Rows.Clear();
			GetStore().GetContext().DataStore().GetDataSet().Tables[StringTable.GetString(-47429689)].AcceptChanges();
		}
		string columnName = string.Empty;
		System.Xml.XmlNode valueNode;
		string errorFormat = StringTable.GetString(-47447043);
		System.Data.DataRow record;
		int column;
		foreach (System.Xml.XmlNode item in items)
		{
			// Lets the window process messages between items during a long import.
			System.Windows.Forms.Application.DoEvents();
			// AddNewRow supplies the row. The AcceptChanges at the end of the item ends the edit
			// begun here and marks the row unchanged.
			record = GetStore().GetContext().DataStore().AddNewRow();
			record.BeginEdit();
			for (column = 0; column < record.Table.Columns.Count; column++)
			{
				columnName = record.Table.Columns[column].ColumnName;
				// The id column is never taken from the item.
				if (columnName == StringTable.GetString(-47429482))
				{
					continue;
				}
				// Each value comes from a child element named like the column. A missing child
				// leaves the column's current value.
				valueNode = item.SelectSingleNode(columnName);
				if (valueNode == null)
				{
					continue;
				}
				// XmlConvert reads culture-independent XML formats, for example "12.5" for a
				// decimal. A failed conversion either skips only this column or stops the import
				// with false; rows appended before stay in the table.
				if (record.Table.Columns[column].DataType == typeof(int))
				{
					try
					{
						record[columnName] = System.Xml.XmlConvert.ToInt32(valueNode.InnerText);
						continue;
					}
					catch
					{
						if (GetIgnoreErrors())
						{
							continue;
						}
						ReportError(string.Format(errorFormat, columnName, StringTable.GetString(-47447431)));
						return result;
					}
				}
				if (record.Table.Columns[column].DataType == typeof(decimal))
				{
					try
					{
						record[columnName] = System.Xml.XmlConvert.ToDecimal(valueNode.InnerText);
						continue;
					}
					catch
					{
						if (GetIgnoreErrors())
						{
							continue;
						}
						ReportError(string.Format(errorFormat, columnName, StringTable.GetString(-47447650)));
						return result;
					}
				}
				if (record.Table.Columns[column].DataType == typeof(System.DateTime))
				{
					try
					{
						record[columnName] = System.Xml.XmlConvert.ToDateTime(valueNode.InnerText, System.Xml.XmlDateTimeSerializationMode.Local);
						continue;
					}
					catch
					{
						if (GetIgnoreErrors())
						{
							continue;
						}
						ReportError(string.Format(errorFormat, columnName, StringTable.GetString(-47447667)));
						return result;
					}
				}
				// Columns of any other type take the element's text unchanged.
				record[columnName] = valueNode.InnerText;
			}
			// A value below zero in this column becomes 1 before the row is accepted. For example,
			// -3 becomes 1 and 0 stays 0.
			if ((int)record[StringTable.GetString(-47429620)] < 0)
			{
				record[StringTable.GetString(-47429620)] = 1;
			}
			record.AcceptChanges();
		}
		document = null;
		result = true;
		return result;
	}

	private bool ImportTable()
	{
		bool result = false;
		string path = GetFileName();
		if (GetFormat() == FileFormat.Clipboard)
		{
			// Clipboard text goes to a uniquely named file in the temp directory, registered with
			// the session, so clipboard and file sources share the opening path below.
			path = GetSession().GetTempDirectory() + System.Guid.NewGuid().ToString();
			GetSession().GetTempFiles().Add(path);
			try
			{
				System.IO.File.WriteAllText(path, System.Windows.Forms.Clipboard.GetText(), System.Text.Encoding.Default);
			}
			catch (System.Exception ex)
			{
				ReportError(string.Format(StringTable.GetString(-47417757), ex.Message));
				return result;
			}
		}
		if (!System.IO.File.Exists(path))
		{
			ReportError(string.Format(StringTable.GetString(-47446834), path));
			return result;
		}
		string fileDescription = string.Format(StringTable.GetString(-47447679), path);
		// All 255 columns are read as text, so the workbook keeps cell text unconverted and each
		// target column converts it below.
		FlexCel.Core.ColumnImportType[] columnTypes = new FlexCel.Core.ColumnImportType[255];
		int index = 0;
		while (index < 255)
		{
			columnTypes[index] = FlexCel.Core.ColumnImportType.Text;
			index++;
		}
		FlexCel.XlsAdapter.XlsFile workbook = new FlexCel.XlsAdapter.XlsFile();
		switch (GetFormat())
		{
		case FileFormat.Excel:
			try
			{
				workbook.Open(path);
			}
			catch (System.Exception ex)
			{
				ReportError(string.Format(StringTable.GetString(-47426313), fileDescription, ex.Message));
				return result;
			}
			break;
		case FileFormat.Csv:
			try
			{
				// CSV is split on ';' and clipboard text on tab, both starting at row 1, column 1.
				workbook.Open(path, FlexCel.Core.TFileFormats.Text, ';', 1, 1, columnTypes, System.Text.Encoding.Default, true);
			}
			catch (System.Exception ex)
			{
				ReportError(string.Format(StringTable.GetString(-47426313), fileDescription, ex.Message));
				return result;
			}
			break;
		case FileFormat.Clipboard:
			try
			{
				workbook.Open(path, FlexCel.Core.TFileFormats.Text, '\t', 1, 1, columnTypes, System.Text.Encoding.Default, true);
			}
			catch (System.Exception ex)
			{
				ReportError(string.Format(StringTable.GetString(-47426313), fileDescription, ex.Message));
				return result;
			}
			break;
		}
		// Fewer than one row means there is not even a header row.
		if (workbook.RowCount < 1)
		{
			ReportError(StringTable.GetString(-47447786));
			workbook = null;
			return result;
		}
		System.Collections.Generic.Dictionary<string, int> columns;
		if (!MapColumns(workbook, out columns))
		{
			workbook = null;
			return result;
		}
		// Clearing happens only after every mapped header was found.
		if (GetClearExisting())
		{
			GetStore().GetContext().DataStore().GetDataSet().Tables[StringTable.GetString(-47429689)].Rows.Clear();
			GetStore().GetContext().DataStore().GetDataSet().Tables[StringTable.GetString(-47429689)].AcceptChanges();
		}
		// Row 1 holds the headers, so data rows run from 2 to RowCount inclusive. With RowCount 1
		// no rows are added and the result is true.
		int row = 2;
		int rowCount = workbook.RowCount;
		string columnName = string.Empty;
		// The message pattern is built from six pieces, and the second piece depends on whether
		// the source is the clipboard. It is filled with row, column, field name and type text.
		string[] parts = new string[6] { StringTable.GetString(-47447731), GetFormat() == FileFormat.Clipboard ? StringTable.GetString(-47447921) : StringTable.GetString(-47447702), StringTable.GetString(-47447883), System.Environment.NewLine, System.Environment.NewLine, StringTable.GetString(-47447952) };
		string errorFormat = string.Concat(parts);
		int column = 0;
		decimal number = new decimal(0);
		System.Data.DataRow record;
		int field;
		while (row <= rowCount)
		{
			record = GetStore().GetContext().DataStore().AddNewRow();
			record.BeginEdit();
			for (field = 0; field < record.Table.Columns.Count; field++)
			{
				columnName = record.Table.Columns[field].ColumnName;
				// The id column and fields without a matched header are left as AddNewRow made
				// them.
				if (columnName == StringTable.GetString(-47429482) || !columns.ContainsKey(columnName))
				{
					continue;
				}
				column = columns[columnName];
				if (record.Table.Columns[field].DataType == typeof(int))
				{
					try
					{
						// Convert.ToInt32 and Convert.ToDateTime below parse text with the current
						// culture.
						record[columnName] = System.Convert.ToInt32(CellValueReader.ReadCellText(workbook, row, column));
						continue;
					}
					catch
					{
						if (GetIgnoreErrors())
						{
							continue;
						}
						object[] arguments = new object[4]
						{
							row.ToString(),
							column.ToString(),
							columnName,
							StringTable.GetString(-47447431)
						};
						ReportError(string.Format(errorFormat, arguments));
						return result;
					}
				}
				if (record.Table.Columns[field].DataType == typeof(decimal))
				{
					try
					{
						// When TryReadDecimal fails, Convert.ToDecimal on an empty string throws
						// FormatException, which routes the cell into the same catch as other bad
						// values.
						if (!CellValueReader.TryReadDecimal(workbook, row, column, string.Empty, out number))
						{
							number = System.Convert.ToDecimal(string.Empty);
						}
						record[columnName] = number;
						continue;
					}
					catch
					{
						if (GetIgnoreErrors())
						{
							continue;
						}
						object[] arguments = new object[4]
						{
							row.ToString(),
							column.ToString(),
							columnName,
							StringTable.GetString(-47447650)
						};
						ReportError(string.Format(errorFormat, arguments));
						return result;
					}
				}
				if (record.Table.Columns[field].DataType == typeof(System.DateTime))
				{
					try
					{
						record[columnName] = System.Convert.ToDateTime(CellValueReader.ReadCellText(workbook, row, column));
						continue;
					}
					catch
					{
						if (GetIgnoreErrors())
						{
							continue;
						}
						object[] arguments = new object[4]
						{
							row.ToString(),
							column.ToString(),
							columnName,
							StringTable.GetString(-47447667)
						};
						ReportError(string.Format(errorFormat, arguments));
						return result;
					}
				}
				record[columnName] = CellValueReader.ReadCellText(workbook, row, column);
			}
			// Same rule as the XML import: a negative value becomes 1.
			if ((int)record[StringTable.GetString(-47429620)] < 0)
			{
				record[StringTable.GetString(-47429620)] = 1;
			}
			record.AcceptChanges();
			row++;
		}
		workbook = null;
		result = true;
		return result;
	}

	private bool MapColumns(FlexCel.XlsAdapter.XlsFile workbook, out System.Collections.Generic.Dictionary<string, int> columns)
	{
		bool result = false;
		columns = new System.Collections.Generic.Dictionary<string, int>();
		int columnCount = workbook.ColCount;
		System.Data.DataRow[] fields = null;
		foreach (System.Collections.Generic.KeyValuePair<string, string> pair in GetColumnMap())
		{
			string key = pair.Key;
			// Headers are compared trimmed and upper-cased, so " price " and "Price" both match
			// "PRICE".
			string header = pair.Value.Trim().ToUpper();
			if (string.IsNullOrEmpty(header))
			{
				continue;
			}
			string caption = string.Empty;
			// This key has no row in the field table and takes a fixed caption. Any other key
			// needs a field row found by its escaped key, and without one it is skipped silently.
			if (key == StringTable.GetString(-47429620))
			{
				caption = StringTable.GetString(-47429512);
			}
			else
			{
				fields = GetStore().GetContext().DataStore().GetDataSet().Tables[StringTable.GetString(-47429632)].Select(string.Format(StringTable.GetString(-47429585), EscapeFilterValue(key)));
				if (fields.Length < 1)
				{
					continue;
				}
				caption = fields[0][StringTable.GetString(-47429443)].ToString();
			}
			bool found = false;
			// Searches row 1 across columns 1 to ColCount, and the first match wins. If header
			// "PRICE" is in column 3, the key maps to 3. Two keys may map to the same column.
			for (int column = 1; column <= columnCount; column++)
			{
				if (CellValueReader.ReadCellText(workbook, 1, column).Trim().ToUpper() == header)
				{
					columns.Add(key, column);
					found = true;
					break;
				}
			}
			if (!found)
			{
				// A header missing from the sheet stops the mapping, and the error names the
				// header and the field caption. The caller discards the partly filled dictionary.
				ReportError(string.Format(StringTable.GetString(-47440170), header, caption, System.Environment.NewLine));
				return result;
			}
		}
		result = true;
		return result;
	}

	private static string EscapeFilterValue(string value)
	{
		// Doubles single quotes so the value fits inside a quoted DataTable filter literal, so
		// O'Neil becomes O''Neil. Null stays null.
		return value == null ? null : value.Replace("'", "''");
	}

	private void InitializeNew()
	{
		// Load with an empty path sets every profile field, including a new column map and, when
		// nothing is stored, a fresh id.
		Load(string.Empty);
		// Copy gives a separate table with the same schema and rows.
		SetFieldTable(GetStore().GetContext().DataStore().GetDataSet().Tables[StringTable.GetString(-47429632)].Copy());
		System.Data.DataRow row = GetFieldTable().NewRow();
		row[StringTable.GetString(-47429482)] = System.Guid.NewGuid();
		row[StringTable.GetString(-47429491)] = StringTable.GetString(-47429620);
		row[StringTable.GetString(-47429443)] = StringTable.GetString(-47429512);
		row[StringTable.GetString(-47429462)] = 1;
		row[StringTable.GetString(-47429418)] = 0;
		row[StringTable.GetString(-47429438)] = false;
		// The extra row is inserted first and carries the key that MapColumns handles without the
		// field table.
		GetFieldTable().Rows.InsertAt(row, 0);
	}
}
