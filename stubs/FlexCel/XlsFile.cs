// Stand-in for the FlexCel members this program calls (TMS FlexCel, not served): XlsFile opens
// an .xls/.xlsx workbook through the ExcelDataReader package (first sheet) or reads a delimited
// text file itself, and hands out the cell values by 1-based row and column.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using ExcelDataReader;
using FlexCel.Core;

namespace FlexCel.Core
{
    public enum TFileFormats
    {
        Text
    }

    public enum ColumnImportType
    {
        General,
        Text
    }
}

namespace FlexCel.XlsAdapter
{
    public class XlsFile
    {
        // rows of cells, both 0-based here
        private List<object[]> _rows = new List<object[]>();

        /// <summary>
        /// Opens an .xls or .xlsx workbook and reads its first sheet.
        /// </summary>
        public void Open(string fileName)
        {
            List<object[]> rows = new List<object[]>();
            using (FileStream stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                while (reader.Read())
                {
                    object[] cells = new object[reader.FieldCount];
                    for (int i = 0; i < cells.Length; i++)
                        cells[i] = reader.GetValue(i);
                    rows.Add(cells);
                }
            }
            _rows = rows;
        }

        /// <summary>
        /// Reads a delimited text file. Its first cell goes to (firstRow, firstCol); a column typed
        /// Text keeps its text, other columns turn numbers into doubles.
        /// </summary>
        public void Open(string fileName, TFileFormats fileFormat, char delimiter, int firstRow, int firstCol,
            ColumnImportType[] columnFormats, Encoding fileEncoding, bool detectEncodingFromByteOrderMarks)
        {
            string text;
            using (StreamReader reader = new StreamReader(fileName, fileEncoding, detectEncodingFromByteOrderMarks))
                text = reader.ReadToEnd();

            List<object[]> rows = new List<object[]>();
            for (int i = 1; i < firstRow; i++)
                rows.Add(new object[0]);
            foreach (List<string> fields in SplitText(text, delimiter))
            {
                object[] cells = new object[firstCol - 1 + fields.Count];
                for (int i = 0; i < fields.Count; i++)
                {
                    bool asText = columnFormats != null && i < columnFormats.Length && columnFormats[i] == ColumnImportType.Text;
                    cells[firstCol - 1 + i] = ConvertField(fields[i], asText);
                }
                rows.Add(cells);
            }
            _rows = rows;
        }

        private static object ConvertField(string field, bool asText)
        {
            if (field.Length == 0)
                return null;
            double number;
            if (!asText && double.TryParse(field, NumberStyles.Float, CultureInfo.CurrentCulture, out number))
                return number;
            return field;
        }

        // Splits the text into lines and fields; a field in double quotes may hold the delimiter,
        // line breaks and doubled quotes.
        private static List<List<string>> SplitText(string text, char delimiter)
        {
            List<List<string>> lines = new List<List<string>>();
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            bool lineHasData = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    if (c == '"' && i + 1 < text.Length && text[i + 1] == '"') { field.Append('"'); i++; }
                    else if (c == '"') quoted = false;
                    else field.Append(c);
                }
                else if (c == '"' && field.Length == 0) { quoted = true; lineHasData = true; }
                else if (c == delimiter) { fields.Add(field.ToString()); field.Length = 0; lineHasData = true; }
                else if (c == '\r' || c == '\n')
                {
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                    fields.Add(field.ToString());
                    lines.Add(fields);
                    fields = new List<string>();
                    field.Length = 0;
                    lineHasData = false;
                }
                else { field.Append(c); lineHasData = true; }
            }
            if (lineHasData)
            {
                fields.Add(field.ToString());
                lines.Add(fields);
            }
            return lines;
        }

        /// <summary>
        /// The last row that holds a value.
        /// </summary>
        public int RowCount
        {
            get
            {
                for (int r = _rows.Count - 1; r >= 0; r--)
                    if (LastColumn(_rows[r]) > 0)
                        return r + 1;
                return 0;
            }
        }

        /// <summary>
        /// The last column that holds a value in any row.
        /// </summary>
        public int ColCount
        {
            get
            {
                int count = 0;
                foreach (object[] cells in _rows)
                    count = Math.Max(count, LastColumn(cells));
                return count;
            }
        }

        private static int LastColumn(object[] cells)
        {
            for (int c = cells.Length - 1; c >= 0; c--)
                if (cells[c] != null && !(cells[c] is string && ((string)cells[c]).Length == 0))
                    return c + 1;
            return 0;
        }

        /// <summary>
        /// The value of a cell (1-based row and column); null for an empty cell.
        /// </summary>
        public object GetCellValue(int row, int col)
        {
            if (row < 1 || col < 1 || row > _rows.Count)
                return null;
            object[] cells = _rows[row - 1];
            return col <= cells.Length ? cells[col - 1] : null;
        }
    }
}
