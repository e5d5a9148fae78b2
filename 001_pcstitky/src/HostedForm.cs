using System.Windows.Forms;

/// <summary>
/// The form hosted in the main window's panel (the record view derives from it). Only its type is
/// used here: EditorModel and SourceParameter keep a reference to the view they were started from.
/// </summary>
internal partial class HostedForm : Form
{
}
