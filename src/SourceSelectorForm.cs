#pragma warning disable 1591


/// <summary>
/// Uživatelské rozhraní dialogového okna editoru pravidel.
/// </summary>
internal sealed partial class SourceSelectorForm : BaseForm
{
    /// <summary>
    /// Field list and option are loaded from SourceParameter in TryInitialize.
    /// </summary>
    public SourceSelectorForm() {
        InitializeComponent();
    }
}
