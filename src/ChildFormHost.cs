/*
 * Opens a ChildForm embedded in a given parent control after loading a record through the
 * inherited data methods, and closes it again on request; queryDlg keeps the open form between the
 * two calls.
 */
using System;

internal sealed class ChildFormHost : DataManager, DocumentSource
{
    private ChildForm queryDlg;
    private ControlHost host;

    public ControlHost Host
    {
        get { return this.host; }
        set { this.host = value; }
    }

    #region " Méthodes "

    #region " Datové méthody "
    public bool ShowIn(System.Windows.Forms.Control parent)
    {
        return this.OpenChild(parent, System.Guid.Empty);
    }

    public bool OpenChild(System.Windows.Forms.Control parent, System.Guid bodId)
    {
        // A failed load only reports the error, whose text SyncRecord left in CurrentKey(); the
        // form is still created and shown.
        if (!this.SyncRecord(bodId))
            this.MessageService().ShowError(string.Format(StringTable.GetString(-47426687), this.CurrentKey()));
        
        this.queryDlg = new ChildForm();
        return this.ShowChildForm(this.queryDlg, parent, this) ==
            System.Windows.Forms.DialogResult.OK;
    }
    #endregion


    #region " aplikační metody "
    public bool CloseChild()
    {
        bool result = false;
        // Returns false and keeps the form when it refuses to close; with no open form the result
        // is true.
        if (this.queryDlg != null)
        {
            if (!this.queryDlg.CanClose())
                return result;
            else
            {

                this.queryDlg.Close();
                this.queryDlg.Dispose();
            }
        }

        this.queryDlg = null;

        result = true;

        return result;
    }

    #endregion

    #endregion

}
