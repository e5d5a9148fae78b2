/*
 * Builds a copy of a table in which each row appears as many times as its PocetKopii value.
 * ExpandRows copies every row once, keeping its Id. It then adds PocetKopii minus one further
 * copies, each with a new Guid in Id. The source table is only read.
 */
using System;
using System.Data;
using System.Web;

namespace pcstitky
{
    internal sealed class RowDuplicator
    {
        private DataTable sourceTable;

        public RowDuplicator(DataTable tablexmlList)
        {
            sourceTable = tablexmlList;
        }

        /// <summary>
        /// For example, PocetKopii 3 gives the original plus 2 copies, so 3 rows, while 1 or 0
        /// gives one row. The int cast throws when the field holds DBNull or any other type.
        /// </summary>
        public DataTable ExpandRows()
        {
            DataRow row = default(DataRow);
            // Clone copies only the columns, not the rows, so the loop fills an empty table with
            // the same schema.
            DataTable dtboth = sourceTable.Clone(); //bere i vseprûvodní nov†mi sloupci
            dtboth.Clear();

            foreach (DataRow dr in sourceTable.Rows)
            {
                row = dr;
                DataRow rowCloned = dtboth.NewRow();
                CopyRow(row, rowCloned);
                dtboth.Rows.Add(rowCloned);

                var max = (int)row["PocetKopii"];
                if (max > 1)
                {
                    for (var j = 1; j < max; j++)
                    {
                        rowCloned = dtboth.NewRow();
                        this.CopyRow(row, rowCloned);
                        rowCloned["Id"] = Guid.NewGuid();
                        dtboth.Rows.Add(rowCloned);
                    }
                }
            }
            return dtboth;
        }

        /// <summary>
        /// Copies field by field by index, which relies on the target having the same column order
        /// as the source, as Clone gives.
        /// </summary>
        private void CopyRow(DataRow sourceRow, DataRow targetRow)
        {
            for (var i = 0; i <= sourceRow.ItemArray.Length - 1; i++)
            {
                targetRow[i] = sourceRow[i];
            }
        }
    }
}
