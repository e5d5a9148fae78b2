/*
 * Holds a session and a settings store and works on the data set the store loads: SyncRecord loads
 * a record, BuildTable copies selected rows into a new table shaped by a column-definition table,
 * and other methods re-sort rows, set one column on many rows and turn a value into display text.
 * ShowChildForm embeds a form in a parent control and hands it this manager. MessageService and
 * DataStore must be set before any data method runs, because those methods call into both without
 * null checks.
 */
using System;
using System.Data;
using System.Windows.Forms;
using pcstitky;

internal class DataManager
{
    private AppSession baseApp;
    private SettingsRepository baseDb;
    /// <summary>
    /// Filled only by SyncRecord when a load fails, with the store's GetLastError() text.
    /// </summary>
    private string baseAppName;

    public AppSession MessageService()
    {
        return this.baseApp;
    }

    public void MessageService(AppSession p)
    {
        this.baseApp = p;
    }

    public SettingsRepository DataStore()
    {
        return this.baseDb;
    }

    public void DataStore(SettingsRepository db)
    {
        this.baseDb = db;
    }

    public string CurrentKey()
    {
        return this.baseAppName;
    }

    private void SetCurrentKey(string text)
    {
        this.baseAppName = text;
    }

    /// <summary>
    /// Returns false when the record cannot be loaded. In that case it keeps the store's GetLastError() text
    /// so the caller can put it in its message.
    /// </summary>
    public bool SyncRecord(Guid bodId)
    {
        bool result = false;

        if (!this.DataStore().TryLoad(bodId))
        {
            this.SetCurrentKey(this.DataStore().GetLastError());
            return result;
        }

        // When the session asks for it, the loaded table is emptied and AcceptChanges is called so
        // no deleted rows stay pending; the load still counts as a success.
        if (this.MessageService().GetClearAfterLoad())
        {
            this.DataStore().GetDataSet().Tables[StringTable.GetString(-47429689)].Rows.Clear();
            this.DataStore().GetDataSet().Tables[StringTable.GetString(-47429689)].AcceptChanges();
        }

        result = true;
        return result;
    }

    /// <summary>
    /// Returns null when the user declines the over-limit prompt or no rows qualify; otherwise
    /// returns what RowDuplicator.ExpandRows makes of the built table.
    /// </summary>
    public DataTable BuildTable(DataRow[] rows)
    {
        DataTable result = null;
        DataTable table = new DataTable(StringTable.GetString(-47425979));
        int limit = 100;
        bool overLimit = false;

        // Three fixed columns come first, two Guid and one int; the int column is the per-row
        // count tested below.
        AppUtilities.BindingHelper.AddColumn(table, StringTable.GetString(-47429482), typeof(Guid), StringTable.GetString(-47429482));
        AppUtilities.BindingHelper.AddColumn(table, StringTable.GetString(-47425931), typeof(Guid), StringTable.GetString(-47425931));
        AppUtilities.BindingHelper.AddColumn(table, StringTable.GetString(-47425946), typeof(int), StringTable.GetString(-47426150));

        // Then one column per row of the definition table, named and captioned from that row and
        // typed by GetColumnType from its ColumnKind.
        foreach (DataRow definition in this.DataStore().GetDataSet().Tables[StringTable.GetString(-47429632)].Rows)
        {
            AppUtilities.BindingHelper.AddColumn(table, definition[StringTable.GetString(-47429491)].ToString(),
                this.DataStore().GetColumnType((ColumnKind)definition[StringTable.GetString(-47429462)]),
                definition[StringTable.GetString(-47429443)].ToString());
        }

        foreach (DataRow row in rows)
        {
            // Rows with a count of zero or less are skipped. A count above limit sets the flag
            // even if the row is then dropped as empty; for example counts 0, 5 and 150 skip the
            // first row and raise the prompt because of 150.
            if ((int)row[StringTable.GetString(-47425946)] > 0)
            {
                if ((int)row[StringTable.GetString(-47425946)] > limit)
                    overLimit = true;

                if (!this.IsEmptyRow(row))
                {
                    DataRow newRow = table.NewRow();
                    // Values are copied by column name, so every input row must have all columns
                    // of the new table; the second Guid column is always left DBNull.
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        string columnName = table.Columns[i].ColumnName;
                        if (columnName == StringTable.GetString(-47425931))
                            newRow[columnName] = DBNull.Value;
                        else
                            newRow[columnName] = row[columnName];
                    }
                    table.Rows.Add(newRow);
                }
            }
        }

        // Any answer other than Yes discards the built table.
        if (overLimit && this.MessageService().ShowMessage(string.Format(StringTable.GetString(-47426129), limit.ToString()),
            StringTable.GetString(-47431527), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            return result;

        if (table.Rows.Count < 1)
        {
            this.MessageService().ShowInfo(StringTable.GetString(-47426432));
            return result;
        }

        RowDuplicator duplicator = new RowDuplicator(table);
        result = duplicator.ExpandRows();
        return result;
    }


    #region " Méthodes "

    protected DialogResult ShowChildForm(HostedForm queryDlg, Control parent, DataManager ps)
    {
        DialogResult result = DialogResult.None;

        queryDlg.SetManager(ps);

        queryDlg.WindowState = FormWindowState.Maximized;
        // TopLevel must be false before Parent is set, because WinForms refuses to add a top-level
        // form to another control.
        queryDlg.TopLevel = false;
        queryDlg.Parent = parent;
        queryDlg.FormBorderStyle = FormBorderStyle.None;
        queryDlg.Dock = DockStyle.None;

        queryDlg.PrepareView();

        // Show is non-modal, so the result is always OK and says nothing about what the user does
        // in the form.
        queryDlg.Show();

        result = DialogResult.OK;
        return result;
    }




    #region " datové metody "

    /// <summary>
    /// A row counts as empty when every column except the two skipped ones holds its type's blank
    /// value: 0 for int and decimal, DateTime.MinValue for dates, and empty text otherwise, which
    /// DBNull also gives. Int, decimal and DateTime cells are unboxed directly, so they must hold a
    /// value rather than DBNull.
    /// </summary>
    private bool IsEmptyRow(DataRow row)
    {
        bool result = false;

        foreach (DataColumn column in row.Table.Columns)
        {
            // The skip test compares the upper-cased column name with the string-table entries.
            string columnName = column.ColumnName.ToUpper();
            if (columnName == StringTable.GetString(-47429482) || columnName == StringTable.GetString(-47425946))
            {
                continue;
            }

            //ostatní políčka jsou plně aplikační - jejich hodnota MUSÍ být zohledněna při testu
            //na prázdný řádek
            if (column.DataType == typeof(int))
            {
                if ((int)(row[column]) == 0)
                    continue;
                else
                    return false;
            }
            else if (column.DataType == typeof(decimal))
            {
                if ((decimal)(row[column]) == 0m)
                    continue;
                else
                    return false;
            }
            else if (column.DataType == typeof(DateTime))
            {
                if ((DateTime)(row[column]) == DateTime.MinValue)
                    continue;
                else
                    return false;
            }
            else
            {
                if (string.IsNullOrEmpty(row[column].ToString()) == false)
                    return false;
                else
                    continue;
            }
        }

        result = true;
        return result;
    }


    /// <summary>
    /// Rewrites the table's rows in the order of a sort expression formatted from the first
    /// argument and one of two entries picked by the flag; the filter is empty, so every row is
    /// kept.
    /// </summary>
    public void ReloadSorted(string p_hledanytext, bool p_vcelistextu)
    {
        DataTable dtbData = this.DataStore().GetDataSet().Tables[StringTable.GetString(-47429689)];

        // CopyToDataTable throws on an empty row array, hence the count check.
        if (dtbData.Rows.Count > 0)
        {
            using (DataTable dtbTemp = dtbData.Select(string.Empty,
                string.Format(StringTable.GetString(-47426313), p_hledanytext,
                p_vcelistextu ? StringTable.GetString(-47426530) : StringTable.GetString(-47426327))).CopyToDataTable())
            {
                // The rows are first copied out, then the table is cleared and refilled by
                // ImportRow; the final AcceptChanges leaves every row unchanged, so the reorder
                // records no pending edits.
                dtbData.Clear();
                dtbData.AcceptChanges();
                foreach (DataRow copyRow in dtbTemp.Rows)
                {
                    dtbData.ImportRow(copyRow);
                }
                dtbData.AcceptChanges();
            }
        }
    }

    public void SetColumnValue(DataRow[] rows, string columnName, object columnValue)
    {
        // For this one column a negative value is raised to 0, for example -3 becomes 0; the cast
        // requires columnValue to be a boxed int there.
        if (columnName == StringTable.GetString(-47429620) && (int)columnValue < 0)
            columnValue = 0;

        foreach (DataRow row in rows)
        {
            row.BeginEdit();
            row[columnName] = columnValue;
            // AcceptChanges ends the BeginEdit and commits, so the rows are not left marked as
            // modified.
            row.AcceptChanges();
        }
    }
    #endregion

    #region " Tiskové služby, včetně formátovacích funkcí "
    public string GetModeName()
    {
        string result = string.Empty;
        // Modes outside the four listed cases give an empty string.
        switch (this.DataStore().GetMode())
        {
            case PageKind.JedenZtotiz:
                result = StringTable.GetString(-47426540);
                break;
            case PageKind.JedenZiKazdyText:
                result = StringTable.GetString(-47426549);
                break;
            case PageKind.JedenZpevny:
                result = StringTable.GetString(-47426558);
                break;
            case PageKind.UplnaKontrolaObsazeni:
                result = StringTable.GetString(-47426503);
                break;
            default:
                break;
        }
        return result;
    }

    /// <summary>
    /// Builds one text from every column definition, joining parts with a separator entry. Date,
    /// integer and decimal columns parse the raw text and add a part only if it converts, since
    /// conversion errors are swallowed; other columns use the text wrapped at both ends in the
    /// delimiter entry. A null text throws at StartsWith; an empty definition table gives an empty
    /// string.
    /// </summary>
    public string FormatDisplayValue(string text)
    {
        string result = string.Empty;
        string txt = text;
        if (!txt.StartsWith(StringTable.GetString(-47426512)))
        {
            txt = StringTable.GetString(-47426512) + text;
        }
        if (!txt.EndsWith(StringTable.GetString(-47426512)))
        {
            txt += StringTable.GetString(-47426512);
        }
        foreach (DataRow row in this.DataStore().GetDataSet().Tables[StringTable.GetString(-47429632)].Rows)
        {
            if ((ColumnKind)row[StringTable.GetString(-47429462)] == ColumnKind.Datum)
            {
                try
                {
                    DateTime dat = Convert.ToDateTime(text);
                    if (!string.IsNullOrEmpty(result))
                    {
                        result += StringTable.GetString(-47426520);
                    }
                    result += string.Format(StringTable.GetString(-47426467), row[StringTable.GetString(-47429491)].ToString(), dat.ToString(StringTable.GetString(-47426489)));
                }
                catch { }
            }
            else if ((ColumnKind)row[StringTable.GetString(-47429462)] == ColumnKind.Cislo)
            {
                try
                {
                    int intVal = Convert.ToInt32(text);
                    if (!string.IsNullOrEmpty(result))
                    {
                        result += StringTable.GetString(-47426520);
                    }
                    result += string.Format(StringTable.GetString(-47426442), row[StringTable.GetString(-47429491)].ToString(), intVal.ToString());
                }
                catch { }
            }
            else if ((ColumnKind)row[StringTable.GetString(-47429462)] == ColumnKind.Prava)
            {
                try
                {
                    decimal decVal = Convert.ToDecimal(text);
                    if (!string.IsNullOrEmpty(result))
                    {
                        result += StringTable.GetString(-47426520);
                    }
                    result += string.Format(StringTable.GetString(-47426442), row[StringTable.GetString(-47429491)].ToString(),
                        decVal.ToString().Replace(StringTable.GetString(-47427598), StringTable.GetString(-47426462)));
                }
                catch { }
            }
            else
            {
                if (!string.IsNullOrEmpty(result))
                {
                    result += StringTable.GetString(-47426520);
                }
                result += string.Format(StringTable.GetString(-47426662), row[StringTable.GetString(-47429491)].ToString(), txt);
            }
        }
        return result;
    }
    #endregion

    #endregion

}
