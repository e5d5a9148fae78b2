/*
 * Keeps the "LButiketky" table in a DataSet and stores it as XML, with schema, at the path given
 * by GetContext().DataStore().GetTempFilePath(). ShowEditor loads that file and then shows
 * ProfileListDialog modally, with this store as its model. The dialog's add, edit and delete
 * changes reach SaveRecord and RemoveRecord. These change the in-memory table first and then
 * rewrite the whole file through SaveData. Failures go to ReportError and the method returns
 * false. The constructor sets the session and context before it builds the empty four-column
 * table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace pcstitky
{
    /// <summary>
    /// »ten° a datov† nosi„ odlouãen˝ jen pro naãítání a uklλd†nÝ ökatulek s tiskov˝mi daty
    /// </summary>
    internal sealed class ProfileStore : ModelBase
    {
        /// <summary>
        /// Supplies the file path for every load and save, so it must be set before those calls.
        /// </summary>
        private DataManager context;
        private DataSet dataSet;

        public ProfileStore(AppSession session, DataManager context)
        {
            SetSession(session);
            SetContext(context);
            InitializeDataSet();
        }

        public DataManager GetContext()
        {
            return this.context;
        }
        public void SetContext(DataManager value)
        {
            this.context = value;
        }
        public DataSet GetDataSet()
        {
            return this.dataSet;
        }
        public void SetDataSet(DataSet value)
        {
            this.dataSet = value;
        }

        /// <summary>
        /// Returns false only when loading fails; how the dialog was closed is not reported.
        /// </summary>
        public bool ShowEditor()
        {
            // spustit dialog pro open souboru
            bool result = false;
            if (!LoadData())
            {
                GetSession().ShowError(String.Format("Pokus o otev°enù naãten∞ch dat se nezda°il:\n{0}", GetLastError()));
                return result;
            }

            using (ProfileListDialog listDialog = new ProfileListDialog())
            {
                listDialog.SetModel(this);
                listDialog.ShowDialog();
            }

            result = true;
            return result;
        }

        public bool LoadData()
        {
            bool result = false;
            // A missing file is not an error. The table keeps its rows, which are none right after
            // construction, and true is returned.
            if (File.Exists(GetContext().DataStore().GetTempFilePath()))
            {
                try
                {
                    // ReadXml adds the file's rows to whatever the table already holds, so the rows
                    // of an earlier load are dropped first.
                    GetDataSet().Clear();
                    GetDataSet().ReadXml(GetContext().DataStore().GetTempFilePath());
                }
                catch (Exception ex)
                {
                    ReportError(ex.Message);
                    return result;
                }
            }
            result = true;
            return result;
        }

        public bool SaveData()
        {
            bool result = false;
            try
            {
                // WriteSchema writes the column definitions along with the rows, so a later
                // ReadXml gets the same four typed columns back.
                GetDataSet().WriteXml(GetContext().DataStore().GetTempFilePath(), XmlWriteMode.WriteSchema);
            }
            catch (Exception ex)
            {
                ReportError(ex.Message);
                return result;
            }
            result = true;
            return result;
        }

        /// <summary>
        /// A null row creates a new record; otherwise the given row is overwritten. If Save fails,
        /// neither the table nor the file is touched.
        /// </summary>
        public bool SaveRecord(DataRow row, ImportProfileForm ladu)
        {
            bool result = false;

            string s;
            // Save fills s with the text kept in the Soubor column. On failure the form's own
            // error becomes this store's last error, and the table is not touched.
            if (!ladu.Save(out s))
            {
                ReportError(ladu.GetLastError());
                return result;
            }

            // ukldej do databÜze
            DataTable tablexml = GetDataSet().Tables["LButiketky"];
            // A null row goes through NewRow, is filled and is added with Rows.Add. An existing
            // row gets BeginEdit, is overwritten, and AcceptChanges then commits the edit and
            // marks it unchanged.
            bool isnewrow = row == null;
            if (isnewrow)
            {
                row = tablexml.NewRow();
            }
            else
            {
                row.BeginEdit();
            }
            row["Id"]        = ladu.GetId();
            row["Datum"]     = ladu.GetDateText();
            row["Poznamka"]  = ladu.GetFileName();
            row["Soubor"]    = s;
            if (isnewrow)
            {
                tablexml.Rows.Add(row);
            }
            else
            {
                row.AcceptChanges();
            }

            // The table has already changed by now, so a failed write leaves memory and file out
            // of step and returns false.
            if (!SaveData()) return result;

            result = true;
            return result;
        }

        public bool RemoveRecord(DataRow row)
        {
            bool result = false;

            DataTable tablexml = GetDataSet().Tables["LButiketky"];
            // Rows.Remove drops the row at once rather than marking it deleted, and AcceptChanges
            // commits the table before the file is rewritten.
            tablexml.Rows.Remove(row);
            tablexml.AcceptChanges();

            if (!SaveData()) return result;

            result = true;
            return result;
        }

        private void InitializeDataSet()
        {
            // These column names must match those written by SaveRecord, those bound by the list
            // dialog and those stored in the XML file.
            SetDataSet(new DataSet("stitktisc"));

            DataTable t = new DataTable("LButiketky");
            t.Columns.Add("Id", typeof(System.Guid));
            t.Columns.Add("Datum", typeof(string));
            t.Columns.Add("Poznamka", typeof(string));
            t.Columns.Add("Soubor", typeof(string));
            GetDataSet().Tables.Add(t);
        }
    }
}
