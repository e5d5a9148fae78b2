using System.IO;

namespace PrintCard.Common
{
	/// <summary>Path helpers shared by the label-printing part.</summary>
	public static class Utils
	{
		/// <summary>Returns the path ending with a directory separator, e.g. "C:\App" gives "C:\App\".</summary>
		public static string IncludeTrailingPathDelimiter(string path)
		{
			if (string.IsNullOrEmpty(path) || path.EndsWith(Path.DirectorySeparatorChar.ToString()) || path.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
				return path;
			return path + Path.DirectorySeparatorChar;
		}
	}

	/// <summary>Connection strings of the label database.</summary>
	public static class ChangeStrings
	{
		/// <summary>SQLite connection string for the database file; readOnly opens it without writing.</summary>
		public static string MakeConnectionString(string dbFilePath, bool readOnly)
		{
			return "Data Source=" + dbFilePath + ";Version=3;" + (readOnly ? "Read Only=True;" : "");
		}
	}
}
