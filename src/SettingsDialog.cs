/*
 * Edits a Preferences model's mode and user value: LoadFromModel copies them into the combo box
 * and text box after the base step, and SaveToModel checks the input before writing both back.
 * Saving asks for confirmation when the full-check mode is chosen and rejects a blank user,
 * returning false in either case.
 */
using System;
using System.Data;
using System.IO.Compression;

internal sealed partial class SettingsDialog : BaseForm
{
    public SettingsDialog()
    {
        InitializeComponent();
    }

    #region " Disposing "

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    protected override bool LoadFromModel()
    {
        bool result = false;

        // base class
        if (!base.LoadFromModel())
            return result;

        this.ExtraButton.Text = StringTable.GetString(-47420564);

        // The combo index is the PageKind's integer value, so the item order must follow the enum;
        // a value outside the four item indexes makes SelectedIndex throw.
        cboObsazeni.SelectedIndex = (int)((Preferences)GetModel()).SelectedMode();
        txtUzivatel.Text = ((Preferences)GetModel()).SelectedValue();

        result = true;

        return result;
    }

    protected override bool SaveToModel()
    {
        bool result = false;

        // base class
        if (!base.SaveToModel())
            return result;

        // Choosing UplnaKontrolaObsazeni needs a Yes; any other answer returns false and leaves
        // the model unchanged.
        if (cboObsazeni.SelectedIndex == (int)PageKind.UplnaKontrolaObsazeni &&
            ((Preferences)GetModel()).GetSession().ShowMessage(StringTable.GetString(-47420783), StringTable.GetString(-47431527),
            System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) !=
            System.Windows.Forms.DialogResult.Yes)
            return result;

        // Whitespace-only input is rejected, but the value stored below is the untrimmed text.
        if(string.IsNullOrEmpty( txtUzivatel.Text.Trim()))
        {
            ((Preferences)GetModel()).GetSession().ShowError(StringTable.GetString(-47420945));
            return result;
        }
        ((Preferences)GetModel()).SelectedMode((PageKind)cboObsazeni.SelectedIndex);
        ((Preferences)GetModel()).SelectedValue(txtUzivatel.Text);

        result = true;

        return result;
    }

    protected override void OnShown(EventArgs e)
    {
        base.OnShown(e);
        // Puts the caret in the user box once the form is visible.
        txtUzivatel.Select();
    }
}
