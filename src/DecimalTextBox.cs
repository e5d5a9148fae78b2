using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

/// <summary>
/// TextBox control for entering decimal numbers
/// </summary>
[ToolboxItem(true), DesignTimeVisible(true)]
public sealed partial class DecimalTextBox : TextBox
{
	#region Private Variables
	
	// Minumum and Maximum values
	private decimal _Maximum = 9999999999999;
	private decimal _Minimum = -9999999999999;
	private decimal _PreviousValue;

	// do not process text changed event
	private bool _NoTextChanged = false;

	// allow negative numbers		
	private bool _AllowNegative = true;

	// format information
	private NumberFormatInfo _formatInfo;

	private IContainer components;

	#endregion Private Variables

	#region Constructors

	/// <summary>
	/// The constructor fixes the number format before the first Value is shown, so the text starts
	/// as zero with the decimal places currently set.
	/// </summary>
	public DecimalTextBox()
	{
		InitializeComponent();

		// right align text
		this.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		
		// get number format
		_formatInfo = new CultureInfo("").NumberFormat;

		// number formatting settings
		_formatInfo.CurrencyDecimalSeparator = ".";
		// An empty group separator keeps digits unbroken, so typed and pasted text holds no
		// separators that the key handling would have to step over.
		_formatInfo.CurrencyGroupSeparator = "";
		// Pattern 1 puts a leading minus with no symbol, so the minus sign is always the first
		// character and the key handling can test Text[0] for it.
		_formatInfo.CurrencyNegativePattern = 1;
		_formatInfo.CurrencySymbol = string.Empty;
		_formatInfo.NumberDecimalSeparator = ".";
		_formatInfo.NumberGroupSeparator = "";
		
		Value = new decimal(0);
		SetTextValue();
	}

	#endregion Constructors

	#region Event Overrides

	protected override void OnTextChanged(EventArgs e)
	{
		// Text set by the control itself raises this flag to stop a parse running back into the
		// same change.
		if (!_NoTextChanged)
			ParseTextValue();

		base.OnTextChanged(e);
	}

	protected override void OnKeyPress(KeyPressEventArgs e)
	{
		if (ReadOnly)
			return;
		
		// Digit?
		if (char.IsDigit(e.KeyChar))
		{
			// if minus sign is the first character, do not insert digit before it
			if (DecimalPlaces() == 0 && this.Text == "-")
			{
				// A lone minus with no decimal places is replaced by the digit instead of taking
				// the digit in front of it.
				this.Text = e.KeyChar.ToString();
				this.SelectionStart = this.Text.Length;
				e.Handled = true;
			}
			else
			{
				// there a selection?
				if (this.SelectionLength > 0 || DecimalPlaces() == 0)
				{
					SetValue(e.KeyChar.ToString());
					e.Handled = true;
					return;
				}

				// cursor before decimal point?
				if (this.SelectionStart <= this.Text.Length - DecimalPlaces() - 1)
				{
					// yes, ignore decimal point
					int minusIndex = this.Text.IndexOf('-');
					// A digit typed at or before the minus sign would sit to its left, so the key
					// is swallowed.
					if (this.SelectionStart <= minusIndex)
					{
						e.Handled = true;
						return;
					}

					// if the first digit is 0 remove it
					if (this.SelectionStart == 0 && Value == 0 && this.Text[0] == '0')
						this.SelectionLength = 1;
				}
				else
				{
					// cursor is after decimal place, ignore character
					// if overwritting the decimal point... move insertion point after the
					// new digit
					if (this.SelectionStart >= this.Text.Length - DecimalPlaces())
					{
						// At the end of the text every decimal place is already filled, so a
						// further digit is dropped rather than added.
						if (this.SelectionStart == this.Text.Length)
							e.Handled = true;
						else
							this.SelectionLength = 1;   // overwite next character
					}
				}
			}
		}
		// Valid negative sign?
        else if (e.KeyChar == '-')
		{
			// is cursor is the first position?
			if (this.SelectionStart == 0)
			{
				// if the first character is a digit insert the '-' before it
				// (unless we are selecting that first digit)
				if (char.IsDigit(this.Text[0]))
				{
					// Selecting up to just before the decimal point lets the minus replace the
					// whole integer part. With "12.50" and two places that is a length of 5 - 2 -
					// 1 = 2.
					if (this.SelectionLength > 0)
						this.SelectionLength = this.Text.Length - DecimalPlaces() - 1;
				}
				else
				{
					// there is a minus sign already or the first character is a decimal
					// point, ignore character
					if (this.Text[0] == '-')
					{
						e.Handled = true;
						return;
					}
					else if (this.Text[0].ToString() == Keys.OemPeriod.ToString()
						|| this.Text[0].ToString() == Keys.Decimal.ToString())
						return;
				}
			}
			else if (this.SelectionStart == 1 && Value == 0)
			{
				// With a value of zero and the caret after the leading 0, the minus takes the
				// place of that 0.
				this.SelectionStart = 0;
				this.SelectionLength = 1;	// overwrite the 0
			}
			else
			{
				e.Handled = true;
			}
		}
		else
		{
			// Invalid character done. Stop event for textbox.
			e.Handled = true;
		}
	}

	protected override void OnKeyDown(KeyEventArgs e)
	{
		// ignore presses with ALT key
		if (this.ReadOnly || e.Alt)
			return;

		if (e.Control)
		{
			switch (e.KeyCode)
			{
				// Ctrl-V?
				case Keys.V :
					// paste text from clipboard
					PasteText();
					e.Handled = true;
					break;

				// Ctrl-C or Ctrl-Insert
				case Keys.C :
				case Keys.Insert :
					if (!string.IsNullOrEmpty(this.SelectedText))
						Clipboard.SetText(this.SelectedText);
					break;

				default :
					break;
			}
		}
		else if (e.Shift)
		{
			switch (e.KeyCode)
			{
				// Shift-Insert?
				case Keys.Insert :
					// paste text from clipboard
					PasteText();
					e.Handled = true;
					break;

				default :
					break;
			}
		}
		else
		{
			switch (e.KeyCode)
			{
				// Delete, backspace
				case Keys.Back :
					// Backspace and Delete share one rule: at least one character always stays in
					// the box.
					if (this.Text.Length > 1 )
					{
						if (this.SelectionLength > 0)
							SetValue(string.Empty);
						else
							RemoveDigit();
					}
					else
					{
						// single digit remaining... select it fully
						Value = 1;
						// Going through 1 first makes the final assignment of 0 a real change, so
						// the text is set again even when Value already holds 0.
						Value = 0;
						this.SelectionStart = 0;
						this.SelectionLength = this.Text.Length;
					}
					e.Handled = true;
					break;

				// Delete digit?
				case Keys.Delete :
					if (this.Text.Length > 1 )
					{
						if (this.SelectionLength > 0)
							SetValue(string.Empty);
						else
							AddDigit();
					}
					else
					{
						// single digit remaining... select it fully
						Value = 1;
						Value = 0;
						this.SelectionStart = 0;
						this.SelectionLength = this.Text.Length;
					}
					e.Handled = true;
					break;

				// Cursor right
				case Keys.Right :
					break;

				// cursor left?
				case Keys.Left :
					break;

				// cursor Up?
				case Keys.Up :
					// increment value by 1
					Value = Value + 1;
					e.Handled = true;
					break;

				// cursor down?
				case Keys.Down :
					// decrement value by 1
					Value = Value - 1;
					e.Handled = true;
					break;

				// decimal point?
				case Keys.Decimal :
				case Keys.OemPeriod :
					// select char after decimal place
					this.SelectionStart = (DecimalPlaces() > 0 ? this.Text.Length - DecimalPlaces() : 0);
					break;

				default :
					break;
			}
		}
	}

	// Select all text when double-clicked
	protected override void OnDoubleClick(EventArgs e)
	{
		base.OnDoubleClick(e);
		// This runs after the base handler so that the full selection is the one left in place.
		this.SelectionStart = 0;
		this.SelectionLength = this.Text.Length;
	}

	#endregion Event Overrides

	#region Protected methods

	// clean up any resources being used
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if (components != null) 
				components.Dispose();
		}
		base.Dispose( disposing );
	}

	#endregion Protected methods

	#region Event Handlers
	
	// highlight all text when control gets focus
	protected override void OnEnter(System.EventArgs e)
	{
		base.OnEnter(e);
		this.SelectionStart = 0;
		this.SelectionLength = this.Text.Length;
	}
	#endregion Event Handlers

	#region Value and text

	private decimal _Value;
	private int _DecimalPlaces = 2;
	private bool _AllowEmpty = false;
	private decimal _InitialValue = 0;
	private string _EmptyText = string.Empty;
	private string _Prefix = string.Empty;
	private string _Format = string.Empty;

	private void InitializeComponent()
	{
		components = new Container();
	}

	// The number held by the box; a change rewrites the text, an equal value leaves it alone.
	private decimal Value
	{
		get { return _Value; }
		set
		{
			if (value > _Maximum) value = _Maximum;
			if (value < _Minimum) value = _Minimum;
			value = Math.Round(value, _DecimalPlaces, MidpointRounding.AwayFromZero);
			if (value == _Value)
				return;
			_Value = value;
			_PreviousValue = value;
			SetTextValue();
		}
	}

	private int DecimalPlaces()
	{
		return _DecimalPlaces;
	}

	public decimal GetValue()
	{
		return Value;
	}

	public void SetValue(decimal value)
	{
		Value = value;
	}

	public void SetDecimalPlaces(int decimalPlaces)
	{
		_DecimalPlaces = decimalPlaces;
		SetTextValue();
	}

	public void SetAllowEmpty(bool allowEmpty)
	{
		_AllowEmpty = allowEmpty;
	}

	public void SetPrefix(string prefix)
	{
		_Prefix = prefix ?? string.Empty;
		SetTextValue();
	}

	// Text shown for an emptied box when empty is allowed.
	public void SetEmptyText(string emptyText)
	{
		_EmptyText = emptyText ?? string.Empty;
	}

	public void SetMinimum(decimal minimum)
	{
		_Minimum = minimum;
		if (_Value < _Minimum)
			Value = _Minimum;
	}

	public void SetFormat(string format)
	{
		_Format = format ?? string.Empty;
		SetTextValue();
	}

	// The text the box starts with; it is read like typed text.
	public void SetDefaultText(string defaultText)
	{
		this.Text = defaultText;
	}

	public bool AllowNegative
	{
		get { return _AllowNegative; }
		set { _AllowNegative = value; }
	}

	public string DecimalSeparator
	{
		get { return _formatInfo.NumberDecimalSeparator; }
		set
		{
			_formatInfo.NumberDecimalSeparator = value;
			_formatInfo.CurrencyDecimalSeparator = value;
			SetTextValue();
		}
	}

	public string GroupSeparator
	{
		get { return _formatInfo.NumberGroupSeparator; }
		set
		{
			_formatInfo.NumberGroupSeparator = value;
			_formatInfo.CurrencyGroupSeparator = value;
			SetTextValue();
		}
	}

	public string MinusSign
	{
		get { return _formatInfo.NegativeSign; }
		set
		{
			_formatInfo.NegativeSign = value;
			SetTextValue();
		}
	}

	// The value an emptied box takes.
	public decimal InitialValue
	{
		get { return _InitialValue; }
		set { _InitialValue = value; }
	}

	private string FormatValue(decimal value)
	{
		if (!string.IsNullOrEmpty(_Format))
			return _Prefix + value.ToString(_Format, _formatInfo);
		_formatInfo.CurrencyDecimalDigits = _DecimalPlaces;
		return _Prefix + value.ToString("C", _formatInfo);
	}

	// Writes the value to the text without parsing it back.
	private void SetTextValue()
	{
		if (_formatInfo == null)
			return;
		_NoTextChanged = true;
		this.Text = FormatValue(_Value);
		_NoTextChanged = false;
	}

	// Reads the text typed or pasted into the box. Text that is no number (or is out of range)
	// puts the previous value back; a valid number is rewritten in the box's own format with
	// the caret kept at the same place relative to the decimal point.
	private void ParseTextValue()
	{
		string text = this.Text;
		if (_Prefix.Length > 0 && text.StartsWith(_Prefix))
			text = text.Substring(_Prefix.Length);

		if (text.Length == 0 || (_AllowEmpty && text == _EmptyText))
		{
			_Value = _InitialValue;
			_PreviousValue = _Value;
			if (_AllowEmpty)
			{
				if (this.Text != _EmptyText)
					SetText(_EmptyText, 0);
			}
			else
				SetText(FormatValue(_Value), 0);
			return;
		}

		NumberStyles styles = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite
			| NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint;
		if (!string.IsNullOrEmpty(_formatInfo.NumberGroupSeparator))
			styles |= NumberStyles.AllowThousands;

		// A lone minus sign, or a minus before a zero, waits for the digits.
		if (_AllowNegative && text.StartsWith(_formatInfo.NegativeSign))
		{
			decimal zero;
			if (text == _formatInfo.NegativeSign
				|| (decimal.TryParse(text, styles, _formatInfo, out zero) && zero == 0))
			{
				// "-0.00" becomes "-.00", the state a minus typed over the 0 leaves
				_Value = 0;
				if (text.StartsWith(_formatInfo.NegativeSign + "0"))
					SetText(_Prefix + _formatInfo.NegativeSign + text.Substring(_formatInfo.NegativeSign.Length + 1), _Prefix.Length + _formatInfo.NegativeSign.Length);
				return;
			}
		}

		decimal parsed;
		if (!decimal.TryParse(text, styles, _formatInfo, out parsed)
			|| parsed > _Maximum || parsed < _Minimum || (!_AllowNegative && parsed < 0))
		{
			_Value = _PreviousValue;
			SetText(FormatValue(_Value), this.Text.Length);
			return;
		}

		parsed = Math.Round(parsed, _DecimalPlaces, MidpointRounding.AwayFromZero);
		_Value = parsed;
		_PreviousValue = parsed;

		string formatted = FormatValue(parsed);
		if (formatted == this.Text)
			return;

		// caret at the same distance from the decimal point
		int caret = this.SelectionStart;
		int pointRaw = this.Text.IndexOf(_formatInfo.NumberDecimalSeparator);
		if (pointRaw < 0) pointRaw = this.Text.Length;
		int pointNew = formatted.IndexOf(_formatInfo.NumberDecimalSeparator);
		if (pointNew < 0) pointNew = formatted.Length;
		SetText(formatted, Math.Max(0, Math.Min(formatted.Length, caret + pointNew - pointRaw)));
	}

	private void SetText(string text, int caret)
	{
		_NoTextChanged = true;
		this.Text = text;
		_NoTextChanged = false;
		this.SelectionLength = 0;
		this.SelectionStart = Math.Min(caret, this.Text.Length);
	}

	// Replaces the selection (or inserts at the caret) and reads the new text.
	private void SetValue(string text)
	{
		int start = this.SelectionStart;
		string newText = this.Text.Remove(start, this.SelectionLength).Insert(start, text);
		_NoTextChanged = true;
		this.Text = newText;
		_NoTextChanged = false;
		this.SelectionStart = start + text.Length;
		ParseTextValue();
	}

	// Backspace: a digit of the integer part is removed, a decimal digit becomes 0, and the
	// caret steps over the decimal point.
	private void RemoveDigit()
	{
		int caret = this.SelectionStart;
		if (caret == 0)
			return;
		int point = DecimalPlaces() > 0 ? this.Text.Length - DecimalPlaces() - 1 : this.Text.Length;
		if (caret - 1 == point)
		{
			this.SelectionStart = caret - 1;
			return;
		}
		this.SelectionStart = caret - 1;
		this.SelectionLength = 1;
		if (caret - 1 > point)
		{
			SetValue("0");
			this.SelectionStart = caret - 1;
		}
		else
			SetValue(string.Empty);
	}

	// Delete: removes the digit after the caret; in the decimal part the digits after it move
	// left and a 0 is added at the end.
	private void AddDigit()
	{
		int caret = this.SelectionStart;
		if (caret >= this.Text.Length)
			return;
		int point = DecimalPlaces() > 0 ? this.Text.Length - DecimalPlaces() - 1 : this.Text.Length;
		if (caret == point)
		{
			this.SelectionStart = caret + 1;
			return;
		}
		if (caret > point)
		{
			this.SelectionStart = caret;
			this.SelectionLength = this.Text.Length - caret;
			SetValue(this.Text.Substring(caret + 1) + "0");
		}
		else
		{
			this.SelectionLength = 1;
			SetValue(string.Empty);
		}
		this.SelectionStart = Math.Min(caret, this.Text.Length);
	}

	private void PasteText()
	{
		if (Clipboard.ContainsText())
			SetValue(Clipboard.GetText().Trim());
	}

	#endregion Value and text

	#region OnMouseUp

	// highlight all text on a mouse up
	protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
	{
		base.OnMouseUp(e);
		this.SelectionStart = 0;
		this.SelectionLength = this.Text.Length;
	}
	
	#endregion OnMouseUp
}
