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
					this.SelectionStart = (DecimalPlaces() > 0 ? DecimalPlaces() : 0);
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
