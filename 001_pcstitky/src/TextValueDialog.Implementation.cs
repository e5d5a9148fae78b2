/// <summary>
/// Modální okno pro zadání textové hodnoty.
/// </summary>
internal sealed partial class TextValueDialog : BaseForm
{
    public TextValueDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Načte hodnotu do formuláře.
    /// </summary>
    /// <returns>True - úspěch.</returns>
    protected override bool LoadValues()
    {
        bool bRet = false;
        // The base class must load first; its failure stops the text box from being filled.
        if (!base.LoadValues())
        {
            return bRet;
        }
        // The model passed to et must be a TextSetting or this cast throws.
        textBox.Text = ((TextSetting)et()).Value();
        bRet = true;
        return bRet;
    }

    /// <summary>
    /// Uloží hodnotu z formuláře.
    /// </summary>
    /// <returns>True - úspěch.</returns>
    protected override bool SaveValues()
    {
        bool bRet = false;
        // The value is written back only after the base class has saved successfully.
        if (!base.SaveValues())
        {
            return bRet;
        }
        ((TextSetting)et()).Value(textBox.Text);
        bRet = true;
        return bRet;
    }
}
