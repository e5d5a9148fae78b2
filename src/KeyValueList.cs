using System;
using System.Collections;

/// <summary>
/// Список сформированный SQL-кодом, для работы со списочными статическими параметрами табличных отчетов [ListField].
/// </summary>
internal sealed class KeyValueList
{
	/// <summary>
	/// Строковая коллекция
	/// </summary>
	private ArrayList spl;

	/// <summary>
	/// Конструктор
	/// </summary>
	public KeyValueList()
	{
		spl = new ArrayList();
	}

	/// <summary>
	/// Очистка списка элементов
	/// </summary>
	public void Clear()
	{
		this.spl.Clear();
	}

	/// <summary>
	/// Возвращает значение параметра, по его имени
	/// </summary>
	/// <param name="Name">Имя [первая часть значения в списке перед первым разделителем]</param>
	/// <returns>Значение параметра, или пустое значение</returns>
	public string GetValue(string Name)
	{
		string TmpStr = string.Empty;
		// Only an entry starting with the name followed by "|" matches, so a name that is a prefix
		// of another never matches it.
		int idx = FindKeyIndex(Name);
		if (idx != -1)
		{
			TmpStr = spl[idx].ToString();
			// Skip the name and the "|" separator; for "Size|10" and name "Size" this yields "10".
			// An unknown name returns an empty string.
			TmpStr = TmpStr.Substring((Name.Length + 1));
		}
		return TmpStr;
	}

	/// <summary>
	/// Установить значение элемента в списке
	/// </summary>
	/// <param name="Name">Название</param>
	/// <param name="Value">Значение</param>
	public void SetValue(string Name, string Value)
	{
		// Setting an existing name replaces its entry in place, so each name is kept once and
		// keeps its position.
		int idx = FindKeyIndex(Name);
		if (idx == -1)
			spl.Add(Name + "|" + Value);
		else
			spl[idx] = Name + "|" + Value;
	}

	/// <summary>
	/// Возвращает индекс значения в общем списке, по названию, или -1
	/// </summary>
	/// <param name="Name">Имя</param>
	/// <returns>Индекс, или -1</returns>
	public int FindKeyIndex(string Name)
	{
		int TmpInt = -1;
		int l = 0;
		foreach (string tmps in spl)
		{
			// The first match wins; if loaded text holds duplicate names, later ones are never
			// read or updated.
			if (tmps.Length > Name.Length && tmps.StartsWith(Name + "|"))
			{
				TmpInt = l;
				break;
			}
			l++;
		}
		return TmpInt;
	}

	/// <summary>
	/// Преобразование в строку [значения передаются через разделители System.Environment.NewLine]
	/// </summary>
	/// <returns>Строка</returns>
	public string ToText()
	{
		string tmps = string.Empty;
		string str = string.Empty;
		foreach (string s in spl)
		{
			tmps = s;
			// Every entry, the last included, ends with a newline, so the text round-trips through
			// LoadText.
			str += (tmps + System.Environment.NewLine);
		}
		return str;
	}

	/// <summary>
	/// Разбор значения из переданной строки. Значения должны быть передаваться через разделитель System.Environment.NewLine
	/// </summary>
	/// <param name="SourceString">Строка</param>
	public void LoadText(string SourceString)
	{
		Clear();
		// Empty lines are dropped on parse, and lines are stored as given without checking for a
		// "|" separator.
		string[] d = SourceString.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

		foreach (string s in d)
			spl.Add(s);
	}
}
