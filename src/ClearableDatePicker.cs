using System;
using System.Windows.Forms;

sealed partial class ClearableDatePicker : DateTimePicker
{
    /// <summary>
    /// These fields hold the display format that a cleared date puts back. They are restored on the
    /// next key or when the calendar closes.
    /// </summary>
    DateTimePickerFormat _defaultFormat= DateTimePickerFormat.Long;
    private string _sDefaultFormat;
	bool _bResetFormat = false;
	private System.ComponentModel.IContainer components;

    public ClearableDatePicker()
	{
	}

	/// <summary>
	/// The date shown; DateTimePicker.MinimumDateTime (BindingHelper.GetEmptyDate()) is the empty
	/// date and shows a blank box.
	/// </summary>
	public DateTime SelectedDate
	{
		get { return Value; }
		set
		{
			Value = value;
			if (value == DateTimePicker.MinimumDateTime)
				ShowEmpty();
		}
	}

	// An empty date blanks the text; the format in use is kept to be put back.
	private void ShowEmpty()
	{
		if (_bResetFormat)
			return;
		_defaultFormat = Format;
		_sDefaultFormat = CustomFormat;
		_bResetFormat = true;
		Format = DateTimePickerFormat.Custom;
		CustomFormat = " ";
	}

	protected override void OnValueChanged(EventArgs eventargs)
	{
		if (Value == DateTimePicker.MinimumDateTime)
			ShowEmpty();
		base.OnValueChanged(eventargs);
	}

	public override string ToString()
	{
		return Value.ToString();
	}

	protected override void OnCloseUp(EventArgs eventargs)
	{
		// The format is only restored once no mouse button is down, so a click still in progress
		// in the dropdown does not see it change.
		if (Control.MouseButtons == 0 && _bResetFormat)
		{
			Format = _defaultFormat;
			CustomFormat = _sDefaultFormat;
			_bResetFormat = false;
		}
		base.OnCloseUp(eventargs);
	}

	protected override void OnKeyDown(KeyEventArgs e)
	{
		base.OnKeyDown(e);
		if (e.KeyCode == Keys.Delete)
		{
			// Delete stores the lowest date the picker allows, which stands for an empty date.
			Value = DateTimePicker.MinimumDateTime;
			// Shown blank also when the value was already the empty date and did not change.
			ShowEmpty();
		}
		else if (_bResetFormat)
		{
			Format = _defaultFormat;
			CustomFormat = _sDefaultFormat;
			_bResetFormat = false;
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
			components.Dispose();
		base.Dispose(disposing);
	}
}
