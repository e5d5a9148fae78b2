#pragma warning disable 1591

using System;
using System.Data;
using System.Windows.Forms;

/// <summary>
/// Uživatelské rozhraní dialogového okna pro rychlou definici kritéria rovná-li se,
/// nabýzen údajů o dostupných polí databázové tabulky.
/// </summary>
internal sealed partial class ValueEditorForm : BaseForm
{
    public ValueEditorForm() {
        InitializeComponent();
    }

    protected override void UpdateControlStates() {
        base.UpdateControlStates();

        // Every editor is hidden first so only the one matching the field type stays visible,
        // since all three sit at the same spot.
        textBoxValue.Visible = false;
        numericValue.Visible = false;
        dateValue.Visible = false;
        labelInfo.Visible = false;

        // An empty field table has no current row: no editor is shown and OK refuses.
        if (bindingSource.Current == null) return;
        DataRow dsRow = ((DataRowView)bindingSource.Current).Row;

        switch ((ColumnKind)dsRow["FieldType"]) {
            case ColumnKind.Text:
                textBoxValue.Multiline = (bool)dsRow[StringTable.GetString(-47429438)];
                labelInfo.Visible = textBoxValue.Multiline;
                textBoxValue.Visible = true;
                textBoxValue.Select();
                break;

            case ColumnKind.Integer:
            case ColumnKind.DecimalNumbers:
                // Integer fields show no decimals; decimal fields take their places from the row.
                if ((ColumnKind)dsRow["FieldType"] == ColumnKind.Integer)
                    numericValue.SetDecimalPlaces(0);
                else numericValue.SetDecimalPlaces((int)dsRow[StringTable.GetString(-47429418)]);
                numericValue.Visible = true;
                numericValue.Select();
                break;

            case ColumnKind.Date:
                dateValue.Visible = true;
                dateValue.Select();
                break;
        }
    }

    private void bindingSource_PositionChanged(object sender, EventArgs e) {
        // Skipped while TryInitialize is still binding, because the handler is attached only after
        // the initial selection is made.
        if (!loadingInBackground) UpdateControlStates();
    }
}
