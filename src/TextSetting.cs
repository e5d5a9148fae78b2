using System;
using System.Windows.Forms;

/// <summary>
/// Tuple pro zadání textové hodnoty.
/// </summary>
sealed class TextSetting : ModelBase
{
    /// <summary>
    /// Zadaná textová hodnota.
    /// </summary>
    private string value;
    public string Value() { return value; }
    public void Value(string value) { this.value = value; }

    /// <summary>
    /// Metoda zobrazuje modální okno pro zadání textové hodnoty.
    /// </summary>
    /// <returns>
    /// True v případě potvrzení okna, jinak False.
    /// </returns>
    public bool Edit()
    {
        bool bRet = false;

        // Form instance.
        using (TextValueDialog galmerixColNameForm = new TextValueDialog())
        {
            // The dialog reads and writes Value through this instance in its LoadValues and
            // SaveValues overrides.
            galmerixColNameForm.SetModel(this);
            // Only OK counts as confirmation; closing the window any other way returns false.
            if (galmerixColNameForm.ShowDialog() == DialogResult.OK)
            {
                bRet = true;
            }
        }

        return bRet;
    }
}
