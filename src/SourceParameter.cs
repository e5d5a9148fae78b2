/*
 * Holds the state behind a source-selection dialog: a selected key, a flag, a table of items and a
 * form reference. ShowSelectionDialog opens SourceSelectorForm on this object, which loads the
 * items, key and flag and writes the key and flag back.
 */
#pragma warning disable 1591

using System.Data;
using System.Windows.Forms;

/// <summary>
/// Reprezentace editoru pobledu dat. View je datový zdroj.
/// </summary>
internal sealed partial class SourceParameter : ModelBase
{
    public string GetSelectedKey() {
        return selectedField;
    }

    public void SetSelectedKey(string value) {
        selectedField = value;
    }

    public bool GetUseDefaultSource() {
        return all;
    }

    /// <summary>
    /// True checks radioButtonOR in the selector form; false checks radioButtonAND.
    /// </summary>
    public void SetUseDefaultSource(bool value) {
        all = value;
    }

    public DataTable GetItems() {
        return fields;
    }

    public void SetItems(DataTable value) {
        fields = value;
    }

    public HostedForm GetQuery() {
        return views;
    }

    public void SetQuery(HostedForm value) {
        views = value;
    }

    public bool ShowSelectionDialog() {
        bool ret = false;

        using (SourceSelectorForm selectorForm = new SourceSelectorForm()) {
            // The form casts its model to SourceParameter, so it needs this object before the
            // dialog opens.
            selectorForm.SetModel(this);
            // Any result other than OK, including Cancel or closing the window, returns false.
            if (selectorForm.ShowDialog() == DialogResult.OK) ret = true;
        }

        return ret;
    }
}
