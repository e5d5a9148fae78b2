/*
 * Starts the application: turns on visual styles, builds one AppSession, loads its print data,
 * then runs MainForm with that session until the form closes.
 */
#region

using System;
using System.Windows.Forms;

#endregion

internal static class Program
{

    /// <summary>
    /// hlavni vstupni bod aplikace
    /// </summary>
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        AppSession dataHeader = new AppSession();

        dataHeader.InitDataForPrint(StringTable.GetString(-47434803), false);

        Application.Run(new MainForm(dataHeader));
    }
}
