/*
 * Shows the wizard modally with this launcher as its model and returns true only for an OK result.
 * The dialog is disposed afterwards.
 */
using System.Drawing.Drawing2D;
using System.Xml.Schema;

internal sealed class WizardLauncher : ModelBase {
    public bool ShowWizard() {
        bool returnValue = false;
        using (WizardForm dialog = new WizardForm()) {
            dialog.SetModel(this);
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                returnValue = true;
            }
        }
        return returnValue;
    }
}
