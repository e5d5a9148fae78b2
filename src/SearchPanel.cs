/*
 * A text box with an action button beside it. Clicking the button raises SearchRequested, and the
 * panel's own handler is the first subscriber, so the text is recorded before any handler added
 * later through AddButtonClick runs. The mouse-up that ends the click puts focus back in the text
 * box. The setters pass read-only state, length limit, button visibility, image and tooltip
 * straight to the two child controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class SearchPanel : UserControl
{
    #region Variables

    /// <summary>
    /// Backing delegate for SearchRequested; the event accessors add to and remove from it, and
    /// ActionButton_Click invokes it.
    /// </summary>
    private EventHandler _searchRequested;
    private bool _searchPending;
    private string _searchText;
    private IContainer components;
    internal TextBox InputBox;
    internal Button ActionButton;
    private ToolTip toolTip;
    private bool _buttonVisible = true;
    /// <summary>
    /// Starts at 32767, the TextBox default, and follows SetMaxLength.
    /// </summary>
    private int _maxLength = 32767;

    #endregion Variables

    #region Constructors

    public SearchPanel()
    {
        InitializeComponent();
        // Subscribed in the constructor, so it is the first handler invoked on every click.
        SearchRequested += new EventHandler(SearchPanel_SearchRequested);
    }

    #endregion Constructors

    private void InitializeComponent()
    {
        components = new Container();
        InputBox = new TextBox();
        ActionButton = new Button();
        toolTip = new ToolTip(components);
        SuspendLayout();
        InputBox.Dock = DockStyle.Fill;
        InputBox.MaxLength = _maxLength;
        InputBox.Name = "InputBox";
        InputBox.TabIndex = 0;
        ActionButton.Dock = DockStyle.Right;
        ActionButton.Name = "ActionButton";
        ActionButton.Size = new System.Drawing.Size(27, 23);
        ActionButton.TabIndex = 1;
        ActionButton.UseVisualStyleBackColor = true;
        ActionButton.Click += new EventHandler(ActionButton_Click);
        ActionButton.MouseUp += new MouseEventHandler(ActionButton_MouseUp);
        Controls.Add(InputBox);
        Controls.Add(ActionButton);
        Name = "SearchPanel";
        Size = new System.Drawing.Size(200, 23);
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// Raised when the action button is clicked.
    /// </summary>
    public event EventHandler SearchRequested
    {
        add { _searchRequested += value; }
        remove { _searchRequested -= value; }
    }

    private void ActionButton_Click(object sender, EventArgs e)
    {
        // With no subscribers a click does nothing; the handlers run in the order they were added.
        if (_searchRequested != null)
            _searchRequested(this, e);
    }

    // The panel's own handler keeps the text the request was made for.
    private void SearchPanel_SearchRequested(object sender, EventArgs e)
    {
        _searchText = InputBox.Text;
    }

    // After a click the focus goes back to the text.
    private void ActionButton_MouseUp(object sender, MouseEventArgs e)
    {
        InputBox.Focus();
    }

    private string GetSearchText()
    {
        return InputBox.Text;
    }

    public string GetText()
    {
        return InputBox.Text;
    }

    public void SetText(string text)
    {
        InputBox.Text = text;
    }

    public void SetReadOnly(bool readOnly)
    {
        InputBox.ReadOnly = readOnly;
    }

    public void SetMaxLength(int maxLength)
    {
        _maxLength = maxLength;
        InputBox.MaxLength = maxLength;
    }

    public void SetButtonVisible(bool visible)
    {
        _buttonVisible = visible;
        ActionButton.Visible = visible;
    }

    public void SetButtonImage(System.Drawing.Image image)
    {
        ActionButton.Image = image;
    }

    public void SetToolTipText(string text)
    {
        // The same tip is set on both child controls, so it shows over either part of the panel.
        toolTip.SetToolTip(InputBox, text);
        toolTip.SetToolTip(ActionButton, text);
    }

    public void AddButtonClick(EventHandler handler)
    {
        SearchRequested += handler;
    }

    public override string ToString()
    {
        return GetSearchText();
    }

    // clean up any resources being used
    protected override void Dispose(bool disposing)
    {
        // Detaches the handlers this panel attached, before the container disposes the child
        // controls.
        if (disposing)
        {
            if (_searchRequested != null)
                SearchRequested -= new EventHandler(SearchPanel_SearchRequested);
            if (ActionButton != null)
                ActionButton.Click -= new EventHandler(ActionButton_Click);
            if (ActionButton != null)
                ActionButton.MouseUp -= new MouseEventHandler(ActionButton_MouseUp);
        }
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }
}
