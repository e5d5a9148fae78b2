using System;
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class SearchPanel : UserControl
{
    #region Variables

    private EventHandler _searchRequested;
    private bool _searchPending;
    private string _searchText;
    private IContainer components;
    internal TextBox InputBox;
    internal Button ActionButton;
    private ToolTip toolTip;
    private bool _buttonVisible = true;
    private int _maxLength = 32767;

    #endregion Variables

    #region Constructors

    public SearchPanel()
    {
        InitializeComponent();
        // The panel subscribes to its own SearchRequested event. Dispose removes this handler
        // again.
        SearchRequested += new EventHandler(SearchPanel_SearchRequested);
    }

    #endregion Constructors

    public override string ToString()
    {
        return GetSearchText();
    }

    // clean up any resources being used
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Each removal builds a new delegate, which removes the handler that matches the same
            // target and method.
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
