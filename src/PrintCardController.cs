using System.Data;

/// <summary>
/// Класс для хранения сформированныех SQL-кодом значений, для построения списка/справочника значением параметров [ListField]
/// </summary>
internal sealed class PrintCardController
{
	public PrintCardController(PrintCard.PrintCardReport report)
	{
		this.SetReport(report);
	}

	/// <summary>
	/// Всплывающее окно выбора строки
	/// </summary>
	/// <param name="idx">Индекс текущей строки</param>
	/// <returns>0 при подтверждении выбора, иначе -1</returns>
	public int ChooseRow(int idx)
	{
		// The selected index is set before the dialog opens, so the form built with this
		// controller can read the current row.
		int pSpListResult = -1;
		using (PageListForm tmp = new PageListForm(this))
		{
			this.SetSelectedIndex(idx);
			// Any result other than OK, including closing the window, returns -1.
			if (tmp.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				pSpListResult = 0;
		}
		return pSpListResult;
	}

	/// <summary>
	/// Получение сформированного списка
	/// </summary>
	/// <returns>Результат</returns>
	public int LoadTable()
	{
		int Result = -1;

		// Uses the connection and module prefix of the report set by SetReport, so SetReport must
		// be called first.
		ConnectionLookup PFO = new ConnectionLookup(this.GetReport().LabelConnection, this.GetReport().ModulePrefix);
		DataTable dt;
		// The table is replaced only on success; on failure the previously loaded table stays and
		// -1 is returned.
		if (PFO.spGetValueList(out dt) == 0)
		{
			this.SetTable(dt);
			Result = 0;
		}
		return Result;
	}

	/// <summary>
	/// Хранение справочника репорта, который отображает, и по которому нужно обновлятся список значений для статич. параметров.
	/// </summary>
	private PrintCard.PrintCardReport pProgReport;

	/// <summary>
	/// Возвращает общий справочник отчетов  [по которому идет все отображение]
	/// </summary>
	/// <returns>Свой тип</returns>
	public PrintCard.PrintCardReport GetReport()
	{
		return this.pProgReport;
	}
	/// <summary>
	/// Установка общего справочника по которому идет все отображение
	/// </summary>
	/// <param name="pPCR">Свой тип</param>
	public void SetReport(PrintCard.PrintCardReport pPCR)
	{
		this.pProgReport = pPCR;
	}

	/// <summary>
	/// Текущая индексная строка в списке
	/// </summary>
	private int pSpListCurrentRowIndex;

	/// <summary>
	/// Возвращает текущую индексную строку
	/// </summary>
	/// <returns></returns>
	public int GetSelectedIndex()
	{
		return this.pSpListCurrentRowIndex;
	}

	/// <summary>
	/// Установка текущей индексной строки в списке
	/// </summary>
	/// <param name="idx"></param>
	public void SetSelectedIndex(int idx)
	{
		pSpListCurrentRowIndex = idx;
	}

	/// <summary>
	/// Признак наличия изменений
	/// </summary>
	private bool pHasChanges;

	/// <summary>
	/// Возвращает признак наличия изменений
	/// </summary>
	/// <returns>true или false</returns>
	public bool GetHasChanges()
	{
		return this.pHasChanges;
	}
	/// <summary>
	/// Установка признака наличия изменений
	/// </summary>
	/// <param name="pIsMS"></param>
	public void SetHasChanges(bool pIsMS)
	{
		this.pHasChanges = pIsMS;
	}

	/// <summary>
	/// Таблица со списком значений полученных запросом к БД
	/// </summary>
	private DataTable sLt;

	/// <summary>
	/// Возвращает таблицу значений
	/// </summary>
	/// <returns>Отловленная таблица со списковыми данными</returns>
	public DataTable GetTable()
	{
		return this.sLt;
	}
	/// <summary>
	/// Установка таблицы значений, ранее полученной из БД
	/// </summary>
	/// <param name="pDataTable">Отловленная таблица со списковыми данными</param>
	public void SetTable(DataTable pDataTable)
	{
		this.sLt = pDataTable;
	}
}
