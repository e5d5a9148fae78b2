using System;
using FlexCel.XlsAdapter;
using FlexCel.Core;
using System.Globalization;

internal static class CellValueReader
{
    /// <summary>
    /// Get value from source file. (XlsFile - using cached files!)
    /// </summary>
    /// <param name="xls">
    /// Source of data.
    /// </param>
    /// <param name="iRow">
    /// Index of row.
    /// </param>
    /// <param name="iCol">
    /// Index of column.
    /// </param>
    /// <returns>
    /// Cell value string.
    /// </returns>
    public static string ReadCellText(XlsFile xls,
        int iRow, int iCol)
    {
        // FlexCel rows and columns are 1-based.
        object oValue = xls.GetCellValue(iRow,
                iCol);
        // An empty cell becomes an empty string, not null, so callers can store it directly.
        if (oValue == null)
        {
            return string.Empty;
        }
        // Convert.ToString formats numbers and dates with the current culture.
        return Convert.ToString(oValue);
    }

    /// <summary>
    /// Get value from source file. (XlsFile - using cached files!)
    /// </summary>
    /// <param name="xls">
    /// Source of data.
    /// </param>
    /// <param name="iRow">
    /// Index of row.
    /// </param>
    /// <param name="iCol">
    /// Index of column.
    /// </param>
    /// <param name="sDecSeparator">
    /// Decimal separator in string representation.
    /// </param>
    /// <param name="dblVal">
    /// Out value.
    /// </param>
    /// <returns>
    /// True - success.
    /// </returns>
    public static bool TryReadDecimal(XlsFile xls,
        int iRow, int iCol, string sDecSeparator,
        out decimal dblVal)
    {
        bool bRet = false;
        // On every failure path the out value stays 0 and the result is false, so check the
        // result, not the value.
        dblVal = 0;

        // Read value.
        object oValue = xls.GetCellValue(iRow,
                iCol);
        if (oValue == null)
        {
            bRet = false;
        }
        else
        {
            try
            {
                // Format provider.
                CultureInfo oProvider = new CultureInfo(CultureInfo.CurrentCulture.LCID);
                if (!string.IsNullOrEmpty(sDecSeparator))
                {
                    // With separator ",", a cell holding the text "12,5" converts to 12.5; numeric
                    // cells are converted without parsing text.
                    oProvider.NumberFormat.NumberDecimalSeparator = sDecSeparator;
                }
                dblVal = Convert.ToDecimal(oValue,
                        oProvider);
                bRet = true;
            }
            catch
            {
                ;
            }
        }

        return bRet;
    }
}
