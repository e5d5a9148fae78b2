/*
 * Edits a named set of label fields kept in a SettingsRepository model. LoadFromModel binds the
 * grid to a copy of the model's table, so add, change and delete work only on that copy through
 * EntryRecord and set m_dsTable. SaveToModel checks the name and the row count, stores the name,
 * and when rows were edited swaps the copy into the model's data set, syncs columns and then calls
 * TrySave. UpdateControlStates enables change and delete only while the copy has rows.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

#endregion

internal sealed partial class TableEditForm : BaseForm
{

   #region global definitions

   /// <summary>
   /// Holds the copied table the grid shows; created in LoadFromModel, which the button handlers
   /// and SaveToModel rely on.
   /// </summary>
   private BindingSource m_bindSourceMain = null;

   /// <summary>
   /// Set after any add, change or delete; only then does SaveToModel ask for confirmation and
   /// replace the model's table.
   /// </summary>
   private bool m_dsTable = false;

   #endregion  global definitions

   public TableEditForm()
   {
       InitializeComponent();
   }



   #region implementation of form's virtual methods

   /// <summary>
   /// nacte data do formulare a nastavi jeho ovladaci prvky
   /// </summary>
   protected override bool LoadFromModel()
   {
       bool fsRet = false;

      // Stops with false if the base form refuses to load.
      if (!base.LoadFromModel()) return (fsRet);


       tboxName.Text = ((SettingsRepository)GetModel()).GetName();


       // The combo gets exactly one item, the text for the model's mode, so index 0 below is
       // always valid.
       cboxType.Items.Add(GetTypeName(((SettingsRepository)GetModel()).GetMode()));

       cboxType.SelectedIndex = 0;


       // Copy() keeps grid edits away from the model's table; they reach the model only when
       // SaveToModel swaps this copy in.
       DataTable tempTable = ((SettingsRepository)GetModel()).GetDataSet().Tables[StringTable.GetString(-47429632)].Copy();
       m_bindSourceMain = new BindingSource( );
       m_bindSourceMain.DataSource = tempTable;


       grdMain.InterlockingSignal = "GRID_MAIN";

       grdMain.SetGridSimpleColors();
       grdMain.AllowSelectRows = false;
       grdMain.AllowSearch= false;
       grdMain.AllowSelectColumns = false;
       grdMain.AllowSortColumns = false;

       grdMain.dgwMain.BackgroundColor = Color.White;

       // Only the Value column is shown, stretched to fill the grid width.
       grdMain.AddColumn("Value", "NÁZEV POLE", true, 105);
       grdMain.dgwMain.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;


       grdMain.dgwMain.DataSource = m_bindSourceMain;


       // A read-only name swaps the label text and hides the save warning.
       tboxName.ReadOnly = ((SettingsRepository)GetModel()).IsReadOnly();
       lbSaveName.Text = tboxName.ReadOnly ? "*(Pro načtu opuštějte pole prázdné)" : "Název dat pro uložení";
       lbSaveWarning.Visible = !tboxName.ReadOnly;



       // A model that is not dirty hides adding and deleting; Change stays, and ChangeItem then
       // opens entries read-only.
       if (!((SettingsRepository)GetModel()).IsDirty())
       {
           btAdd.Visible = false;
           btDelete.Visible = false;
           lbHelp.Visible = false;
       }

       fsRet = true;

      return(fsRet);
   }

   /// <summary>
   /// metoda se zavola pred vlastnim ukoncenim formu - je mozne otestovat vstupni data
   /// a na zakladni uzivatelovi odpovedi povolit ci zabranit v ukonceni formu
   /// </summary>
   protected override bool SaveToModel()
   {
       bool fsRet = false;

       if (!base.SaveToModel()) return(fsRet);




       // A name of only spaces is rejected, though SetName later stores the untrimmed text.
       if (string.IsNullOrEmpty(tboxName.Text.Trim()))
       {
           ((SettingsRepository)GetModel()).GetSession().ShowInfo("Název dat pro uložení nesmí zůstat prázdný.");
           return(fsRet);
       }


       // Saving needs at least one row in the copied table.
       if (m_bindSourceMain.Count < 1)
       {
           ((SettingsRepository)GetModel()).GetSession().ShowInfo("Nelze provést uložení, přidejte položky polí.");
           return(fsRet);
       }

       ((SettingsRepository)GetModel()).SetName(tboxName.Text);


       if (m_dsTable)
       {

           // The Yes/No question is skipped while the model reports IsSaving.
           if (!((SettingsRepository)GetModel()).IsSaving())
               if (((SettingsRepository)GetModel()).GetSession().ShowMessage("Opravdu chcete uložit tato data ?", "Uživatelská kontrola přijetí",
									MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				   return (fsRet);

           ((SettingsRepository)GetModel()).GetDataSet().Tables.Remove(StringTable.GetString(-47429632));

           ((SettingsRepository)GetModel()).GetDataSet().Tables.Add((DataTable)m_bindSourceMain.DataSource);

		   // The old table is removed before the copy is added because the copy keeps the same
		   // table name, and a DataSet rejects two tables with one name. A SyncColumns failure
		   // stops before TrySave.
		   if (!((SettingsRepository)GetModel()).SyncColumns())
		   {
			   ((SettingsRepository)GetModel()).GetSession().ShowInfo(string.Format(StringTable.GetString(-47439808), ((SettingsRepository)GetModel()).GetDataFilePath()));
			   return (fsRet);
		   }
       }


	   // TrySave runs even without row edits, so a changed name alone is still saved.
	   if (!((SettingsRepository)GetModel()).TrySave())
	   {
		   ((SettingsRepository)GetModel()).GetSession().ShowInfo(string.Format(StringTable.GetString(-47431719), ((SettingsRepository)GetModel()).GetDataFilePath()));
		   return (fsRet);
	   }


       fsRet = true;

      return(fsRet);
   }


   /// <summary>
   /// Metoda vrati textovy popisek typu tisku karet.
   /// </summary>
   private string GetTypeName(PageKind typeItem)
   {
       string sRet = string.Empty;

       // The three known kinds get fixed texts; any other value gets the default text.
       switch (typeItem)
       {
           case PageKind.Name:
               sRet = "Tisk osobních štítků pouze se jménem a výkonem.";
               break;

           case PageKind.Function:
               sRet = "Tisk štítků pro revize a seřízení brzd.";
               break;

           case PageKind.FunctionSkojc:
               sRet = "Tisk štítků strojvedoucích pro revize a seřízení brzd.";
               break;


           default:
               sRet = StringTable.GetString(-47431930);
               break;
       }// switch

       return(sRet);
   }


   #endregion implementation of form's virtual methods



   #region Button's Events


    /// <summary>
    /// Udalost volana pri kliknuti na pridani zaznamu
    /// </summary>
    private void OnBtAddClick(object sender, System.EventArgs e)
    {
	    AddNewItem();
    }

    /// <summary>
    /// Metoda pridava novy zaznam na formular
    /// </summary>
    private void AddNewItem()
    {

        this.Cursor = Cursors.WaitCursor;

        DataTable tableMain = (DataTable)m_bindSourceMain.DataSource;

        EntryRecord bindData = new EntryRecord(((SettingsRepository)GetModel()).GetSession(), tableMain, (SettingsRepository)GetModel());

        // A row is added only when CreateEntry reports success; its values are copied column by
        // column.
        if (bindData.CreateEntry())
        {

            DataRow row = tableMain.NewRow();

            row["Id"] = bindData.GetId();
            row["ColumnName"] = bindData.GetTitle();
            row["Value"] = bindData.GetNote();
            row["OperativeDataType"] = (int)bindData.GetKind();
            row["PagesCountHeader"] = bindData.GetLevel();
            row["Description"] = bindData.GetIsDefault();
            row["Denotation"] = bindData.GetRank();
            row["Hidden"] = bindData.GetIsLocked();

            tableMain.Rows.Add(row);

            // Moves the grid position to the new row by its Id.
            AppUtilities.BindingHelper.ListBoxSelect(m_bindSourceMain, "Id", bindData.GetId());

            m_dsTable = true;
			this.UpdateControlStates();
        }// if

        this.Cursor = Cursors.Default;
    }


    /// <summary>
    /// Udalost volana pri kliknuti na odebrani zaznamu
    /// </summary>
    private void OnBtDeleteClick(object sender, System.EventArgs e)
    {
	    DeleteItem();
    }

    /// <summary>
    /// Metoda odebira zaznam z formulare
    /// </summary>
    private void DeleteItem()
    {
        // Nothing changes unless the user answers Yes.
        if (((SettingsRepository)GetModel()).GetSession().ShowMessage("Opravdu chcete odebrat tuto položku ?", "Uživatelská kontrola přijetí",
			MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) return;

	    this.Cursor = Cursors.WaitCursor;

        // Removes the row at the binding source's current position from the copied table.
        m_bindSourceMain.RemoveCurrent();

        m_dsTable = true;

		this.UpdateControlStates();

        this.Cursor = Cursors.Default;
    }

	/// <summary>
	/// Metoda provede povoleni resp. zakaz tlacitek.
	/// </summary>
	protected override void UpdateControlStates()
    {
        base.UpdateControlStates();

        // With no rows left there is nothing to change or delete, so both buttons are disabled;
        // the base states are applied first.
        bool bState = m_bindSourceMain.Count > 0 ? true : false;
        btChange.Enabled = bState;
        btDelete.Enabled = bState;
    }


    /// <summary>
    /// Udalost volana pri zmene zaznamu
    /// </summary>
    private void OnBtChangeClick(object sender, System.EventArgs e)
    {
	    ChangeItem();
    }

    /// <summary>
    /// Metoda zmeni zaznam na formulari
    /// </summary>
    private void ChangeItem()
    {
	    this.Cursor = Cursors.WaitCursor;

        // Works on the row under the binding source's current position.
        DataRow item = ((System.Data.DataRowView)m_bindSourceMain.Current).Row;

        EntryRecord bindData = new EntryRecord(((SettingsRepository)GetModel()).GetSession(), item.Table, (SettingsRepository)GetModel());

		// The entry opens read-only when the model is read-only or not dirty.
		if ((((SettingsRepository)GetModel()).IsReadOnly()) || !((SettingsRepository)GetModel()).IsDirty())bindData.SetReadOnlyMode(true);

        // The row is rewritten only when LoadFromRow returns true.
        if (bindData.LoadFromRow(item))
        {
            item.BeginEdit();

            item["Id"] = bindData.GetId();
            item["ColumnName"] = bindData.GetTitle();
            item["Value"] = bindData.GetNote();
            item["OperativeDataType"] = (int)bindData.GetKind();
            item["PagesCountHeader"] = bindData.GetLevel();
            item["Description"] = bindData.GetIsDefault();
            item["Denotation"] = bindData.GetRank();
            item["Hidden"] = bindData.GetIsLocked();

            // AcceptChanges ends the edit and marks the copied row as unchanged.
            item.AcceptChanges();

            m_dsTable = true;
			this.UpdateControlStates();
        }// if

        this.Cursor = Cursors.Default;
    }

   #endregion Button's Events




}// Form
