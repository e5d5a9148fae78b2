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
    protected override bool LoadFromModel()
    {
        bool bRet = false;
        // The base class must load first; its failure stops the text box from being filled.
        if (!base.LoadFromModel())
        {
            return bRet;
        }
        // The model passed to SetModel must be a TextSetting or this cast throws.
        textBox.Text = ((TextSetting)GetModel()).Value();
        bRet = true;
        return bRet;
    }

    /// <summary>
    /// Uloží hodnotu z formuláře.
    /// </summary>
    /// <returns>True - úspěch.</returns>
    protected override bool SaveToModel()
    {
        bool bRet = false;
        // The value is written back only after the base class has saved successfully.
        if (!base.SaveToModel())
        {
            return bRet;
        }
        ((TextSetting)GetModel()).Value(textBox.Text);
        bRet = true;
        return bRet;
    }
}
