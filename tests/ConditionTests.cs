using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The value editor and the source selector are run against a field list built from a setup that
/// has been saved and loaded again.
/// </summary>
public class ConditionTests
{
    /// <summary>
    /// A saved setup with a number and a date field, opened again as the record view opens it (TryLoad).
    /// </summary>
    static SettingsRepository OpenSetup(bool withFields)
    {
        AppSession session = new AppSession();
        SettingsRepository created = new SettingsRepository(session);
        created.PopulateDefaults("Podmínky", PageKind.Custom);
        DataTable definitions = created.GetDataSet().Tables["PrintTableaddColumns"];
        if (withFields)
        {
            // Kusu is added before Datum, so it is index 0 in the combo boxes of both dialogs,
            // which the tests pick with SelectedIndex = 0.
            definitions.Rows.Add(Guid.NewGuid(), "Kusu", "", (int)ColumnKind.Integer, 0, false, 100, false);
            definitions.Rows.Add(Guid.NewGuid(), "Datum", "", (int)ColumnKind.Date, 0, false, 100, false);
        }
        Assert.True(created.TrySave());
        SettingsRepository open = new SettingsRepository(session);
        Assert.True(open.TryLoad(created.GetCurrentId()));
        return open;
    }

    /// <summary>
    /// The field list the dialogs read, made from the setup's definitions as the record view hands it over.
    /// </summary>
    static DataTable FieldList(SettingsRepository setup)
    {
        DataTable fields = setup.GetDataSet().Tables["PrintTableaddColumns"].Copy();
        // Expression columns copy ColumnName and OperativeDataType under the names the dialogs
        // read, and they follow any change to their source columns.
        fields.Columns.Add("Name", typeof(string), "ColumnName");
        fields.Columns.Add("Display", typeof(string), "ColumnName");
        fields.Columns.Add("FieldType", typeof(int), "OperativeDataType");
        return fields;
    }

    [Fact]
    public void FieldEqualsValueWritesTheChosenFieldAndTheNumberEntered()
    {
        EditorModel model = new EditorModel();
        model.Table(FieldList(OpenSetup(true)));
        model.Label("Datum");
        // The handler is set before EditSettings opens the dialog, so it runs while the dialog is
        // shown.
        Ui.OnDialog<ValueEditorForm>(d =>
        {
            ComboBox fields = Ui.Find<ComboBox>(d);
            Assert.Equal("Datum", fields.Text);
            // This replaces the preselected Datum with Kusu, an integer field, and the number box
            // has to be visible for it.
            fields.SelectedIndex = 0;
            DecimalTextBox number = Ui.Find<DecimalTextBox>(d);
            Assert.True(number.Visible);
            number.SetValue(12);
            Ui.Click(d, "OK");
        });
        Assert.True(model.EditSettings());
        Assert.Equal("Kusu", model.Label());
        Assert.Equal(12, model.Tag());
    }

    [Fact]
    public void ShowIfFieldsWritesTheChosenFieldAndSomeOrAll()
    {
        SourceParameter parameter = new SourceParameter();
        parameter.SetItems(FieldList(OpenSetup(true)));
        parameter.SetSelectedKey("Datum");
        Ui.OnDialog<SourceSelectorForm>(d =>
        {
            Assert.Equal("Datum", Ui.Find<ComboBox>(d).Text);
            Assert.True(Ui.Find<RadioButton>(d, r => r.Text == "Všechny").Checked);
            Ui.Find<ComboBox>(d).SelectedIndex = 0;
            // Choosing this button makes GetUseDefaultSource return true.
            Ui.Find<RadioButton>(d, r => r.Text == "Někt(e)rá").Checked = true;
            Ui.Click(d, "OK");
        });
        Assert.True(parameter.ShowSelectionDialog());
        Assert.Equal("Kusu", parameter.GetSelectedKey());
        Assert.True(parameter.GetUseDefaultSource());
    }

    [Fact]
    public void AnEmptyFieldChoiceIsRefusedByBothDialogs()
    {
        // With no field definitions the list has no rows, so neither dialog has a field to offer.
        DataTable none = FieldList(OpenSetup(false));
        bool valueStayed = false, sourceStayed = false;

        EditorModel model = new EditorModel();
        model.Table(none);
        Ui.OnDialog<ValueEditorForm>(d =>
        {
            Ui.Click(d, "OK");
            // OK with no field chosen must leave DialogResult at None so the dialog stays open,
            // and Zrušit then closes it with nothing written.
            valueStayed = d.DialogResult == DialogResult.None;
            Ui.Click(d, "Zrušit");
        });
        Assert.False(model.EditSettings());
        Assert.True(valueStayed);
        Assert.Null(model.Label());

        SourceParameter parameter = new SourceParameter();
        parameter.SetItems(none);
        Ui.OnDialog<SourceSelectorForm>(d =>
        {
            Ui.Click(d, "OK");
            sourceStayed = d.DialogResult == DialogResult.None;
            Ui.Click(d, "Zrušit");
        });
        Assert.False(parameter.ShowSelectionDialog());
        Assert.True(sourceStayed);
        Assert.Null(parameter.GetSelectedKey());
    }
}
