using System;

/// <summary>Comparisons used by the licence checks of the label printing.</summary>
internal static class ValidationHelper
{
	/// <summary>True when the first date is not earlier than the second (dates only).</summary>
	public static bool TryCompareTwoDateTimeStr(DateTime first, DateTime second, out string error)
	{
		error = string.Empty;
		if (first.Date >= second.Date)
			return true;
		error = string.Format("Datum {0:d} je starší než {1:d}.", first, second);
		return false;
	}

	/// <summary>True when both strings end with the same text, as long as the shorter one.</summary>
	public static bool TryCompareStringTailWithLength(string first, string second, out string error)
	{
		error = string.Empty;
		int length = Math.Min((first ?? "").Length, (second ?? "").Length);
		if (length > 0 && TryCompareStringTailWithLength(first, second, length))
			return true;
		error = "Klíč neodpovídá.";
		return false;
	}

	/// <summary>True when the last <paramref name="length"/> characters of both strings are equal.</summary>
	public static bool TryCompareStringTailWithLength(string first, string second, int length)
	{
		if (first == null || second == null || first.Length < length || second.Length < length)
			return false;
		return string.Equals(first.Substring(first.Length - length), second.Substring(second.Length - length), StringComparison.Ordinal);
	}
}
