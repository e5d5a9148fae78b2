using System.ComponentModel;
using System.Windows.Forms;

internal partial class BaseForm : Form
{
    private IContainer components;
    protected ToolStrip ToolBar;
    protected ToolStripButton ExtraButton;
    protected ToolStripButton CloseButton;
    private object _dataObject;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // components is null when the designer created no components, so it is checked before
        // disposal.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
