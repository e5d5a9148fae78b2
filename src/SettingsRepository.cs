/*
 * Keeps one print document definition as a DataSet of three tables and stores it as XML files
 * named after the document id in the session's data directory. Property holds a single row of
 * document-wide values, accessed through GetValue and SetValue. PrintTableaddColumns holds one row
 * per column definition. HeaderColumns holds data whose columns SyncColumns keeps in line with
 * those definitions. The constructor builds the empty structure. TryCreate fills mode defaults,
 * may open the editor, then saves. TryLoad replaces the DataSet from the data file, and TryDelete
 * and TryEdit both begin with TryLoad.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

/// <summary>
/// Dokument (tisk nebo náhled)
/// </summary>
internal sealed class SettingsRepository : ModelBase
{
    /// <summary>
    /// id načteného dokumentu
    /// </summary>
    private Guid currentId;

    /// <summary>
    /// DataSet obsahující tabulky "Property", "PrintTableaddColumns" a "HeaderColumns"
    /// </summary>
    private DataSet dataSet;

    /// <summary>
    /// TryLoad and PopulateDefaults set this to whether the mode is Custom.
    /// </summary>
    private bool dirty;

    /// <summary>
    /// Within this class, only TryCreate sets it, always to true.
    /// </summary>
    private bool saving;

    /// <summary>
    /// Systémový název dataSetu
    /// </summary>
    private string dataSetName = "d";

    /// <summary>
    /// The structure is built at once, so getters that read Property row 0 work before any load.
    /// </summary>
    public SettingsRepository(AppSession session)
    {
        SetSession(session);

        CreateStructure();
    }

    /// <summary>
    /// CreateStructure stores this value in PrintTypeEnum, the column GetPageSize reads. A new
    /// document therefore reports page size 1 until SetPageSize changes it.
    /// </summary>
    public static int GetSchemaVersion()
    {
        return 1;
    }

    /// <summary>
    /// The three extensions come from StringTable and tell apart the data, backup and temp files
    /// that share one doc{id} base name.
    /// </summary>
    public static string GetDataExtension()
    {
        return StringTable.GetString(-47433013);
    }

    public static string GetBackupExtension()
    {
        return StringTable.GetString(-47433023);
    }

    public static string GetTempExtension()
    {
        return StringTable.GetString(-47432969);
    }

    /// <summary>
    /// Fixed ids of the three built-in templates. Any other mode, Custom included, falls through
    /// the switch and returns Guid.Empty.
    /// </summary>
    public static Guid GetGuidForMode(PageKind mode)
    {
        Guid result = default(Guid);
        switch (mode)
        {
            case PageKind.Production:
                result = new Guid("7F8DD55A-A913-4051-BC46-377D6D2D69F1");
                break;
            case PageKind.Components:
                result = new Guid("3AEF97F9-625C-4a70-B3A1-F121F6B887CE");
                break;
            case PageKind.Specification:
                result = new Guid("e81f526f-ec41-437f-99e6-bfae0090b994");
                break;
        }
        return result;
    }

    /// <summary>
    /// Id dokumentu
    /// </summary>
    public Guid GetCurrentId()
    {
        return currentId;
    }

    public void SetCurrentId(Guid id)
    {
        currentId = id;
    }

    /// <summary>
    /// Název dokumentu
    /// </summary>
    public string GetName()
    {
        // Reads row 0 of Property. ToString turns a DBNull value into an empty string.
        return GetValue("Property", "Name").ToString();
    }

    public void SetName(string name)
    {
        // A null name throws NullReferenceException at the ToString call.
        SetValue("Property", "Name", name.ToString());
    }

    public int GetPageSize()
    {
        return (int)GetValue("Property", "PrintTypeEnum");
    }

    public void SetPageSize(int value)
    {
        SetValue("Property", "PrintTypeEnum", value);
    }

    /// <summary>
    /// PrintTemplateEnum dokumentu
    /// </summary>
    public PageKind GetMode()
    {
        // The column holds the int value of the PageKind. A new document starts as Custom.
        return (PageKind)GetValue("Property", "PrintTemplateEnum");
    }

    public void SetMode(PageKind mode)
    {
        SetValue("Property", "PrintTemplateEnum", (int)mode);
    }

    public int GetPageCount()
    {
        // Backed by the OutputTypeEnum column, which starts at 0 for a new document.
        return (int)GetValue("Property", "OutputTypeEnum");
    }

    public void SetPageCount(int value)
    {
        SetValue("Property", "OutputTypeEnum", value);
    }

    /// <summary>
    /// data dokumentu
    /// </summary>
    public DataSet GetDataSet()
    {
        return dataSet;
    }

    public void SetDataSet(DataSet value)
    {
        dataSet = value;
    }

    public string GetDataFilePath()
    {
        // The data directory is joined directly with no separator added. Example: id
        // 7F8DD55A-A913-4051-BC46-377D6D2D69F1 yields the file name
        // doc7f8dd55a-a913-4051-bc46-377d6d2d69f1 followed by a dot and the data extension,
        // because Guid.ToString gives lowercase with hyphens.
        return string.Format("{0}doc{1}.{2}", GetSession().GetDataDirectory(), GetCurrentId().ToString(), GetDataExtension());
    }

    public string GetBackupFilePath()
    {
        return string.Format("{0}doc{1}.{2}", GetSession().GetDataDirectory(), GetCurrentId().ToString(), GetBackupExtension());
    }

    public string GetTempFilePath()
    {
        return string.Format("{0}doc{1}.{2}", GetSession().GetDataDirectory(), GetCurrentId().ToString(), GetTempExtension());
    }

    /// <summary>
    /// True only for the three fixed template ids. TryDelete refuses these, and TryLoad passes the
    /// result to SetReadOnlyMode.
    /// </summary>
    public bool IsDefaultId()
    {
        if (GetCurrentId() == GetGuidForMode(PageKind.Production)
            || GetCurrentId() == GetGuidForMode(PageKind.Components)
            || GetCurrentId() == GetGuidForMode(PageKind.Specification))
        {
            return true;
        }
        return false;
    }

    public bool IsDirty()
    {
        return dirty;
    }

    public void SetDirty(bool value)
    {
        dirty = value;
    }

    public bool IsSaving()
    {
        return saving;
    }

    public void SetSaving(bool value)
    {
        saving = value;
    }

    /// <summary>
    /// Načtení dokumentu
    /// </summary>
    public bool TryLoad(Guid id)
    {
        bool result = false;

        // The id is set first so that GetDataFilePath points at this document. On a read failure,
        // the new id and an empty table-less DataSet stay in place.
        SetCurrentId(id);
        // Starting from an empty DataSet lets ReadXml rebuild the tables from the schema that
        // TrySave writes inline.
        SetDataSet(new DataSet(dataSetName));
        try
        {
            GetDataSet().ReadXml(GetDataFilePath());
        }
        catch (Exception ex)
        {
            ReportError(ex.Message);
            return result;
        }
        // The bool passed to SetReadOnlyMode depends on the auto-save option. Auto-save forces false; otherwise
        // it is whether this is a built-in default document.
        if (GetSession().GetSettings().GetAutoSave())
        {
            SetReadOnlyMode(false);
        }
        else
        {
            SetReadOnlyMode(IsDefaultId());
        }
        // Only Custom-mode documents load as dirty.
        SetDirty(GetMode() == PageKind.Custom);
        result = true;
        return result;
    }

    public bool TryDelete(Guid id)
    {
        bool result = false;
        // Loading confirms the data file is readable and sets the current id, which the path
        // getters and IsDefaultId rely on.
        if (!TryLoad(id))
            return result;
        if (IsDefaultId())
        {
            ReportError("Disallowed to delete this document definition !");
            return result;
        }
        try
        {
            // File.Delete raises no error for a missing file whose directory exists, so an absent
            // backup file does not fail the delete.
            File.Delete(GetDataFilePath());
            File.Delete(GetBackupFilePath());
            if (File.Exists(GetTempFilePath()))
                File.Delete(GetTempFilePath());
        }
        catch (Exception ex)
        {
            ReportError(string.Format("{0}", ex.Message));
            return result;
        }
        result = true;
        return result;
    }

    public bool TrySave()
    {
        bool result = false;

        try
        {
            // WriteSchema embeds the table schema, so TryLoad can rebuild the DataSet from this
            // file alone.
            GetDataSet().WriteXml(GetDataFilePath(), XmlWriteMode.WriteSchema);
        }
        catch (Exception ex)
        {
            ReportError(ex.Message);
            return result;
        }

        // vytvoření informačního souboru
        XmlConfig info = new XmlConfig(GetBackupFilePath(), true);
        // The backup-path file keeps only Name and the mode's int under section Doc. If this step
        // fails, the data file written above stays on disk and false is returned.
        try
        {
            info.SetValue("Doc", "Name", GetName(), false);
            info.SetValue("Doc", "PrintTemplateEnum", (int)GetMode(), false);
            info.Save();
            info.Close();
            info = null;
        }
        catch (Exception ex)
        {
            ReportError(ex.Message);
            info.Close();
            info = null;

            return result;
        }

        result = true;

        return result;
    }

    public bool TryEdit(Guid id)
    {
        bool result = false;

        // Load errors are shown with the GetLastError text. The result is whether the editor
        // returned OK, and TryEdit itself writes no file.
        if (!TryLoad(id))
        {
            GetSession().ShowError(string.Format("Chyba:load:{0}", GetLastError()));
            return result;
        }

        result = ShowEditor();

        return result;
    }

    public bool TryCreate(string name, PageKind mode)
    {
        bool result = false;

        SetSaving(true);

        // Definitions are appended to whatever rows PrintTableaddColumns already holds. The file
        // name uses the current id, which is the constructor's random Guid unless SetCurrentId was
        // called first.
        if (!PopulateDefaults(name, mode))
        {
            GetSession().ShowError(string.Format("Chyba:create:{0} evidovaná data prázdna", GetLastError()));
            return result;
        }
        // Only Custom documents open the editor before saving, and cancelling it returns false
        // with nothing written. Template modes save straight away.
        if (GetMode() == PageKind.Custom && !ShowEditor())
            return result;
        if (!TrySave())
        {
            GetSession().ShowError(string.Format("Chyba:create:{0} evidovaná data prázdna", GetLastError()));
            return result;
        }
        GetSession().ShowInfo(string.Format("dokument byl vytvořen :{0}", GetName()));
        result = true;
        return result;
    }

    public bool PopulateDefaults(string name, PageKind mode)
    {
        bool result = false;

        SetName(name);

        SetMode(mode);

        // Each built-in mode appends a fixed list of definitions, passed as name, value, type,
        // PagesCountHeader, Description, Denotation and Hidden. Custom and other modes add
        // nothing. A name repeated within a list, such as XXX, yields one HeaderColumns column,
        // because SyncColumns adds a column only when none of that name exists.
        switch (GetMode())
        {
            case PageKind.Production:
                AddColumnDefinition("AbpEvidProdUnitCode", "", ColumnKind.Text, 0, false, 300, true);
                AddColumnDefinition("XXX", "tvoeX", ColumnKind.Text, 0, false, 80, true);
                AddColumnDefinition("AbpEvidProdXXX", "", ColumnKind.Text, 0, false, 230, true);
                AddColumnDefinition("AbpEvidProdPlaningDate", "AbpEvidProdPlaningDate", ColumnKind.Text, 0, false, 160, true);
                AddColumnDefinition("", "dd/MM/yyyy", ColumnKind.Text, 0, false, 60, true);
                AddColumnDefinition("Den", "", ColumnKind.Text, 0, false, 150, true);
                AddColumnDefinition("Zmena_jmeno", "", ColumnKind.Text, 0, false, 100, true);
                AddColumnDefinition("Aktivni", "", ColumnKind.Text, 0, false, 100, false);

                break;
            case PageKind.Components:
                AddColumnDefinition("XXX", "", ColumnKind.Text, 0, false, 300, true);
                AddColumnDefinition("XXX", "", ColumnKind.Text, 0, false, 150, false);
                AddColumnDefinition("CompCode", "", ColumnKind.Text, 0, false, 150, true);
                AddColumnDefinition("Description", "", ColumnKind.Text, 0, false, 150, false);
                AddColumnDefinition("SupplierCode", "", ColumnKind.Text, 0, false, 100, false);
                AddColumnDefinition(StringTable.GetString(-47426558), StringTable.GetString(-47434298), ColumnKind.Text, 0, false, 100, false);
                AddColumnDefinition(StringTable.GetString(-47434269), StringTable.GetString(-47434476), ColumnKind.Decimal, 2, false, 120, false);
                AddColumnDefinition(StringTable.GetString(-47434495), StringTable.GetString(-47434446), ColumnKind.Decimal, 2, false, 120, true);
                AddColumnDefinition(StringTable.GetString(-47434463), StringTable.GetString(-47434414), ColumnKind.Decimal, 2, false, 120, false);
                AddColumnDefinition(StringTable.GetString(-47434430), StringTable.GetString(-47434380), ColumnKind.Text, 0, false, 150, false);
                AddColumnDefinition("XXX", "", ColumnKind.Text, 0, true, 150, false);
                AddColumnDefinition(StringTable.GetString(-47434616), StringTable.GetString(-47434565), ColumnKind.Text, 0, false, 100, false);
                AddColumnDefinition(StringTable.GetString(-47434578), StringTable.GetString(-47434578), ColumnKind.Decimal, 4, false, 100, false);
                AddColumnDefinition(StringTable.GetString(-47434529), StringTable.GetString(-47434529), ColumnKind.Decimal, 4, false, 100, false);
                AddColumnDefinition(StringTable.GetString(-47434541), StringTable.GetString(-47434497), ColumnKind.Text, 0, true, 150, false);
                break;
            case PageKind.Specification:
                AddColumnDefinition("XXX", "", ColumnKind.Text, 0, false, 300, true);
                AddColumnDefinition("CompCode", "", ColumnKind.Text, 0, false, 120, true);
                AddColumnDefinition("CompSpecName", "", ColumnKind.Text, 0, false, 250, true);
                AddColumnDefinition("XXX", "", ColumnKind.Text, 0, true, 150, false);
                AddColumnDefinition(StringTable.GetString(-47434862), StringTable.GetString(-47434877), ColumnKind.Text, 0, false, 120, false);
                break;
        }

        if (!SyncColumns())
        {
            return result;
        }

        // For a fresh instance the id is random, so this passes false.
        SetReadOnlyMode(IsDefaultId());
        SetDirty(GetMode() == PageKind.Custom);
        result = true;

        return result;
    }

    /// <summary>
    /// doplnění struktury dataSetu
    /// </summary>
    public bool SyncColumns()
    {
        bool result = false;

        // Reconciles HeaderColumns with the definitions in two passes: first remove columns that
        // have no definition, then add columns that are missing.
        DataTable definitions = GetDataSet().Tables["PrintTableaddColumns"];
        DataTable headerColumns = GetDataSet().Tables["HeaderColumns"];

        // pomocna kolekce
        List<string> invalidColumns = new List<string>();

        // vyhledání neplatných definic
        foreach (DataColumn column in headerColumns.Columns)
        {
            // Id and PrintFileId are always kept, compared without regard to case. Doubling single
            // quotes keeps a name containing an apostrophe a valid Select filter literal.
            if (column.ColumnName.ToLower() != "id"
                && column.ColumnName.ToLower() != "printfileid"
                && definitions.Select(string.Format("ColumnName='{0}'", column.ColumnName.Replace("'", "''"))).Length < 1)
            {
                invalidColumns.Add(column.ColumnName);
            }
        }

        // vymaže neplatné definice
        foreach (string columnName in invalidColumns)
        {
            // Removal waits until after the scan because the Columns collection cannot change
            // during enumeration. A failed removal stops the sync, and removals already made stay
            // in effect.
            try
            {
                headerColumns.Columns.Remove(columnName);
            }
            catch (Exception ex)
            {
                ReportError(ex.Message);
                return result;
            }
        }

        // doplní nové
        object defaultValue = null;
        // defaultValue lives outside the loop. A kind that matches no switch case therefore reuses
        // the previous definition's default, or null on the first one.
        foreach (DataRow definition in definitions.Rows)
        {
            if (!headerColumns.Columns.Contains(definition["ColumnName"].ToString()))
            {
                DataColumn newColumn = new DataColumn();
                newColumn.ColumnName = definition["ColumnName"].ToString();
                // Casts back from the int that AddColumnDefinition stored.
                newColumn.DataType = GetColumnType((ColumnKind)definition["OperativeDataType"]);

                // nastavení defaultní hodnoty pro charakter pole
                switch ((ColumnKind)definition["OperativeDataType"])
                {
                    case ColumnKind.Text: defaultValue = string.Empty; break;
                    case ColumnKind.Integer: defaultValue = 0; break;
                    case ColumnKind.Decimal: defaultValue = new decimal(0); break;
                    case ColumnKind.Date: defaultValue = DateTime.MinValue; break;
                }

                // založení pole
                headerColumns.Columns.Add(newColumn);

                // vyplnění defaultní hodnotou do všech záznamů
                FillColumn(headerColumns, newColumn.ColumnName, defaultValue);
            }
        }

        result = true;

        return result;
    }

    public Type GetColumnType(ColumnKind kind)
    {
        // Any ColumnKind other than the four listed returns null.
        Type result = null;

        switch (kind)
        {
            case ColumnKind.Text: result = typeof(string); break;
            case ColumnKind.Integer: result = typeof(int); break;
            case ColumnKind.Decimal: result = typeof(decimal); break;
            case ColumnKind.Date: result = typeof(DateTime); break;
        }

        return result;
    }

    public DataRow CloneRow(DataRow sourceRow)
    {
        // tabulka
        DataTable table = GetDataSet().Tables["HeaderColumns"];
        // Copies each column by name from sourceRow except Id, which gets a new Guid so the clone
        // has its own key. sourceRow must contain every HeaderColumns column, or its indexer
        // throws. The clone is added to the table before it is returned.
        DataRow newRow = table.NewRow();

        foreach (DataColumn column in newRow.Table.Columns)
        {
            if (column.ColumnName == "Id")
            {
                newRow["Id"] = Guid.NewGuid();
            }
            else
            {
                newRow[column.ColumnName] = sourceRow[column.ColumnName];
            }
        }
        table.Rows.Add(newRow);

        return newRow;
    }

    public DataRow AddNewRow()
    {
        // tabulka
        DataTable table = GetDataSet().Tables["HeaderColumns"];
        DataRow newRow = table.NewRow();

        newRow["Id"] = Guid.NewGuid();
        // New rows always get PrintFileId 1.
        newRow["PrintFileId"] = 1;

        // nastavení defaultní hodnoty pro charakter pole
        foreach (DataColumn column in newRow.Table.Columns)
        {
            // Every other column gets its type's zero value, the same defaults SyncColumns fills
            // into existing rows.
            if (column.ColumnName != "Id"
                && column.ColumnName != "PrintFileId")
            {
                if (column.DataType == typeof(string))
                {
                    newRow[column.ColumnName] = string.Empty;
                }
                else if (column.DataType == typeof(int))
                {
                    newRow[column.ColumnName] = 0;
                }
                else if (column.DataType == typeof(decimal))
                {
                    newRow[column.ColumnName] = new decimal(0);
                }
                else if (column.DataType == typeof(DateTime))
                {
                    newRow[column.ColumnName] = DateTime.MinValue;
                }
            }
        }

        table.Rows.Add(newRow);

        return newRow;
    }

    /// <summary>
    /// naplnění všech záznamů hodnotou
    /// </summary>
    private void FillColumn(DataTable table, string columnName, object fillValue)
    {
        // nastavení defaultní hodnoty pro všechny záznamy
        foreach (DataRow row in table.Rows)
        {
            // AcceptChanges right after the assignment commits the value, along with any earlier
            // pending change in the row. Filled rows therefore end as Unchanged in change
            // tracking.
            row.BeginEdit();
            row[columnName] = fillValue;
            row.AcceptChanges();
        }
    }

    /// <summary>
    /// zobrazí dialog 
    /// </summary>
    private bool ShowEditor()
    {
        bool result = false;

        using (TableEditForm form = new TableEditForm())
        {
            // The editor receives this repository as its model. The method returns true only for
            // OK.
            form.SetModel(this);            // parametry dialogu
            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return true;
            }
        }

        return result;
    }

    private object GetValue(string tableName, string columnName)
    {
        // Always uses row 0. CreateStructure makes exactly one Property row, and a loaded file
        // needs at least one or Rows[0] throws.
        return GetDataSet().Tables[tableName].Rows[0][columnName];
    }

    private void SetValue(string tableName, string columnName, object value)
    {
        DataRow row = GetDataSet().Tables[tableName].Rows[0];
        // As in FillColumn, AcceptChanges leaves the Property row Unchanged after each set.
        row.BeginEdit();
        row[columnName] = value;
        row.AcceptChanges();
    }

    private void AddColumnDefinition(string columnName, string value, ColumnKind kind, int pagesCountHeader, bool description, int denotation, bool hidden)
    {
        // Adds one definition row with a new Guid Id. HeaderColumns gains no column until
        // SyncColumns runs.
        DataRow row = GetDataSet().Tables["PrintTableaddColumns"].NewRow();
        row["Id"] = Guid.NewGuid();
        row["ColumnName"] = columnName;
        row["Value"] = value;
        row["OperativeDataType"] = (int)kind;
        row["PagesCountHeader"] = pagesCountHeader;
        row["Description"] = description;
        row["Denotation"] = denotation;
        row["Hidden"] = hidden;
        GetDataSet().Tables["PrintTableaddColumns"].Rows.Add(row);
    }

    #region generování základní datové struktury

    /// <summary>
    /// generování základní struktury
    /// </summary>
    private void CreateStructure()
    {
        // pomocné proměnné
        string propertyTableName = "Property";
        string definitionTableName = "PrintTableaddColumns";
        string headerTableName = "HeaderColumns";

        // A random id keeps a new document clear of the fixed template ids unless SetCurrentId
        // replaces it.
        this.SetCurrentId(Guid.NewGuid());

        // založení dataSetu
        this.SetDataSet(new DataSet(dataSetName));

        DataTable propertyTable = new DataTable(propertyTableName);
        propertyTable.Columns.Add("Id", typeof(Guid));
        propertyTable.Columns.Add("Name", typeof(string));
        propertyTable.Columns.Add("PrintTypeEnum", typeof(int));
        propertyTable.Columns.Add("PrintTemplateEnum", typeof(int));
        propertyTable.Columns.Add("OutputTypeEnum", typeof(int));
        GetDataSet().Tables.Add(propertyTable);

        DataRow propertyRow = propertyTable.NewRow();
        // The Property row's Id is its own Guid, separate from currentId, which is not stored in
        // the DataSet.
        propertyRow["Id"] = Guid.NewGuid();
        propertyRow["Name"] = string.Empty;
        propertyRow["PrintTypeEnum"] = GetSchemaVersion();
        propertyRow["PrintTemplateEnum"] = (int)PageKind.Custom;
        propertyRow["OutputTypeEnum"] = 0;
        propertyTable.Rows.Add(propertyRow);

        DataTable definitionTable = new DataTable(definitionTableName);
        definitionTable.Columns.Add("Id", typeof(Guid));
        definitionTable.Columns.Add("ColumnName", typeof(string));
        definitionTable.Columns.Add("Value", typeof(string));
        definitionTable.Columns.Add("OperativeDataType", typeof(int));
        definitionTable.Columns.Add("PagesCountHeader", typeof(int));
        definitionTable.Columns.Add("Description", typeof(bool));
        definitionTable.Columns.Add("Denotation", typeof(int));
        definitionTable.Columns.Add("Hidden", typeof(bool));
        GetDataSet().Tables.Add(definitionTable);

        DataTable headerTable = new DataTable(headerTableName);
        headerTable.Columns.Add("Id", typeof(Guid));
        // HeaderColumns starts with only these two key columns. SyncColumns adds one column per
        // definition.
        headerTable.Columns.Add("PrintFileId", typeof(int));
        GetDataSet().Tables.Add(headerTable);
    }

    #endregion
}
