/*
 * Base dialog with a docked toolbar holding an accept and a close button, an untyped model object,
 * and virtual hooks that subclasses override. On first load LoadFromModel fills the controls; a
 * false result cancels and closes the form, otherwise UpdateControlStates runs. The accept button
 * calls OnAccept, which commits through SaveToModel and sets OK only when that succeeds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal partial class BaseForm : Form
{
    private IContainer components;
    protected ToolStrip ToolBar;
    protected ToolStripButton ExtraButton;
    protected ToolStripButton CloseButton;
    /// <summary>
    /// Set through SetModel and read back by subclasses through GetModel; no type is enforced here.
    /// </summary>
    private object _dataObject;
    private bool _loaded;

    public BaseForm()
    {
        ToolBar = new ToolStrip();
        ExtraButton = new ToolStripButton();
        CloseButton = new ToolStripButton();
        ToolBar.BackColor = Color.SteelBlue;
        ToolBar.GripStyle = ToolStripGripStyle.Hidden;
        ToolBar.ImageScalingSize = new Size(24, 24);
        ToolBar.Dock = DockStyle.Top;
        ToolBar.Items.AddRange(new ToolStripItem[] { ExtraButton, CloseButton });
        foreach (ToolStripButton button in new[] { ExtraButton, CloseButton })
        {
            button.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            button.ForeColor = Color.White;
        }
        ExtraButton.Text = "OK";
        CloseButton.Text = "Zrušit";
        ExtraButton.Click += delegate { OnAccept(); };
        // Setting DialogResult closes a modal dialog by itself; a modeless form has to be closed
        // explicitly.
        CloseButton.Click += delegate
        {
            DialogResult = DialogResult.Cancel;
            if (!Modal)
                Close();
        };
        // FocusFirstCell runs when the form is first shown, after OnLoad has filled the controls.
        Shown += FocusFirstCell;
        Controls.Add(ToolBar);
    }

    public object GetModel()
    {
        return _dataObject;
    }

    public void SetModel(object value)
    {
        _dataObject = value;
    }

    /// <summary>
    /// Runs the load hook once; a failed load closes the form.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        // The flag makes LoadFromModel run at most once per instance, even if OnLoad is raised
        // again.
        if (_loaded)
            return;
        _loaded = true;
        if (!LoadFromModel())
        {
            DialogResult = DialogResult.Cancel;
            Close();
            return;
        }
        UpdateControlStates();
    }

    /// <summary>Fills the controls from the model; false stops the form.</summary>
    protected virtual bool LoadFromModel()
    {
        return true;
    }

    /// <summary>Validates the input and writes it to the model; false keeps the dialog open.</summary>
    protected virtual bool SaveToModel()
    {
        return true;
    }

    protected virtual void OnAccept()
    {
        // Moving focus to the toolbar takes it off the control being edited, so that control loses
        // focus and is validated before SaveToModel reads the input.
        ToolBar.Select();
        if (SaveToModel())
            DialogResult = DialogResult.OK;
    }

    protected virtual void UpdateControlStates()
    {
    }

    protected virtual void FocusFirstCell(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
