/*
 * Shows the rows of the store's "LButiketky" table in a grid and lets the user add, edit, delete
 * or apply one. LoadFromModel runs once the base load succeeds. It adds three toolbar buttons,
 * sets up the grid and binds the grid to the table through bindingSource, whose Current row is
 * what the actions work on. Add, edit and delete go through an ImportProfileForm and the store's
 * SaveRecord or RemoveRecord, which change the shared table and rewrite its file. OnAccept loads
 * and imports the current row's Soubor text and closes the dialog with OK. UpdateControlStates
 * disables the row-dependent buttons whenever the list is empty.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using lcdgv;

namespace pcstitky
{
    /// <summary>
    /// Nha•õtenŠ. oznaŽen²ch na˜ztŠ
    /// </summary>
    internal sealed class ProfileListDialog : BaseForm
    {
        /// <summary>
        /// Null until LoadFromModel creates it, which is why UpdateControlStates tests it before
        /// use.
        /// </summary>
        private BindingSource bindingSource;

        /// <summary>
        /// Created in LoadFromModel rather than InitializeComponent; editButton and deleteButton
        /// are enabled only while the list has rows.
        /// </summary>
        private ToolStripButton addButton;
        private ToolStripButton editButton;
        private ToolStripButton deleteButton;

        private System.ComponentModel.IContainer components;

        private LCGrid grid;
        private Panel infoPanel;
        private Label infoLabel;
        private PictureBox infoPicture;

        public ProfileListDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Nothing is built when the base load fails. Buttons and grid settings come first, then
        /// the binding, and UpdateControlStates runs last so the buttons match the row count of the
        /// freshly bound table.
        /// </summary>
        protected override bool LoadFromModel()
        {
            bool result = false;
            if (!base.LoadFromModel()) return result;

            ExtraButton.Text = "Pouéÿt";
            CloseButton.Text = "Zruéit";

            addButton = new ToolStripButton();
            addButton.Text = "Naèti textov· soubory";
            addButton.Font = new Font(addButton.Font, FontStyle.Bold);
            addButton.ForeColor = Color.White;
            addButton.Image = ImageResources.GetBackgroundImage();
            addButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            addButton.Click += new System.EventHandler(this.AddButtonClick);
            ToolBar.Items.Add(addButton);

            editButton = new ToolStripButton();
            editButton.Text = "Uloé textov· soubor";
            editButton.Font = new Font(editButton.Font, FontStyle.Bold);
            editButton.ForeColor = Color.White;
            editButton.Image = ImageResources.GetArrowImage();
            editButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            editButton.Click += new System.EventHandler(this.EditButtonClick);
            ToolBar.Items.Add(editButton);

            deleteButton = new ToolStripButton();
            deleteButton.Text = "Smaû soubor";
            deleteButton.Font = new Font(deleteButton.Font, FontStyle.Bold);
            deleteButton.ForeColor = Color.White;
            deleteButton.Image = ImageResources.GetLogoImage();
            deleteButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            deleteButton.Click += new System.EventHandler(this.DeleteButtonClick);
            ToolBar.Items.Add(deleteButton);

            // These settings replace several grid options set in InitializeComponent, turning off
            // row selection, search, column selection and sorting.
            grid.InterlockingSignal = "G4232asaAEREAREA";
            grid.SetGridSimpleColors();
            grid.AllowSelectRows = false;
            grid.AllowSearch = false;
            grid.AllowSelectColumns = false;
            grid.AllowSortColumns = false;
            // Columns[1] is taken to be the second column added here, the one bound to Poznamka,
            // which then takes up the remaining width.
            grid.AddColumn("Datum", "NaÝtÝno", true, 100);
            grid.AddColumn("Poznamka", "Zdraním soubor", true, 150);
            grid.dgwMain.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            bindingSource = new BindingSource();
            // The grid shows the same DataTable that SaveRecord and RemoveRecord change, so added,
            // edited or removed rows appear without rebinding.
            bindingSource.DataSource = ((ProfileStore)GetModel()).GetDataSet().Tables["LButiketky"];
            grid.dgwMain.DataSource = bindingSource;

            grid.ScrollDataChanged += new System.EventHandler(this.GridScrollDataChanged);

            grid.dgwMain.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(GridCellMouseDoubleClick);

            UpdateControlStates();

            result = true;
            return result;
        }

        private void GridCellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex -1 is the column header row, so only double-clicks on data rows act like
            // pressing ExtraButton.
            if (e.RowIndex == -1) return;

            ExtraButton.PerformClick();
        }

        protected override void OnAccept()
        {
            ToolBar.Select(); //clear entered edit cells for selected area grid

            // When SaveToModel reports failure, nothing is loaded and the dialog stays open.
            if (!SaveToModel()) return;

            Cursor = Cursors.WaitCursor;
            // DoEvents lets the wait cursor show before the load and import block the UI thread.
            Application.DoEvents();

            // Current is the selected row. With no rows ExtraButton is disabled, and no data row
            // can be double-clicked.
            DataRow row = ((DataRowView)bindingSource.Current).Row;

            ImportProfileForm laduj = new ImportProfileForm(((ProfileStore)GetModel()).GetSession(), (ProfileStore)GetModel());
            // There are two failure paths: Load failing gets one message, while Load succeeding and
            // Import failing gets another. The dialog stays open in both cases.
            if (laduj.Load(row["Soubor"].ToString()))
            {
                if (!laduj.Import())
                {
                    ((ProfileStore)GetModel()).GetSession().ShowError(String.Format(StringTable.GetString(-47418393), laduj.GetLastError()));
                    Cursor = Cursors.Default;
                    return;
                }
            }
            else
            {
                ((ProfileStore)GetModel()).GetSession().ShowError(String.Format("Selhalo naètení öt°tków souboru:\n{0}\nKontaktujte autora aplikace.", laduj.GetLastError()));
                Cursor = Cursors.Default;
                return;
            }

            ((ProfileStore)GetModel()).GetSession().ShowInfo("Öt°tky naèteny.");
            Cursor = Cursors.Default;

            // Setting DialogResult on the modal dialog closes it; this is reached only when both
            // Load and Import succeed.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void GridScrollDataChanged(object sender, EventArgs e)
        {
            UpdateControlStates();
        }

        protected override void UpdateControlStates()
        {
            base.UpdateControlStates();
            
            if (bindingSource != null)
            {
                // rm is true when the bound table has at least one row, e.g. Count 0 disables
                // ExtraButton, editButton and deleteButton together.
                bool rm = bindingSource.Count > 0;

                ExtraButton.Enabled = rm;
                editButton.Enabled = rm;
                deleteButton.Enabled = rm;
            }
        }

        #region > Zploöute t°tkov   a Vytv°°et novÚ

        private void AddButtonClick(object sender, EventArgs e)
        {
            AddProfile();
        }

        /// <summary>
        /// Nothing is saved if the user cancels the Edit prompt. On success the grid moves to the new
        /// row by its Id.
        /// </summary>
        private void AddProfile()
        {
            Cursor = Cursors.WaitCursor;

            ImportProfileForm laduj = new ImportProfileForm(((ProfileStore)GetModel()).GetSession(), (ProfileStore)GetModel());
            if (laduj.Edit()) //ukldej s nûzvem
            {
                // A null row tells SaveRecord to create a new row rather than overwrite one.
                if (((ProfileStore)GetModel()).SaveRecord((DataRow)null, laduj))
                {
                    AppUtilities.BindingHelper.ListBoxSelect(bindingSource, "Id", laduj.GetId());
                }
                else
                {
                    ((ProfileStore)GetModel()).GetSession().ShowError(String.Format("Uloéenù pohledu na t°tky selhalo.\n{0}\nKontaktujte autora aplikace.", ((ProfileStore)GetModel()).GetLastError()));
                }
                // This runs after both success and failure, because if the file write fails the
                // new row has already been added to the table.
                UpdateControlStates();
            }

            Cursor = Cursors.Default;
        }

        private void EditButtonClick(object sender, EventArgs e)
        {
            EditProfile();
        }

        /// <summary>
        /// Edits the current row in place. If Edit returns false, nothing is written.
        /// </summary>
        private void EditProfile()
        {
            Cursor = Cursors.WaitCursor;

            // The current row's Soubor text is handed to Edit. editButton is disabled when the
            // list is empty, so Current then has a row.
            DataRow row = ((DataRowView)bindingSource.Current).Row;
            ImportProfileForm laduj = new ImportProfileForm(((ProfileStore)GetModel()).GetSession(), (ProfileStore)GetModel());
            if (laduj.Edit(row["Soubor"].ToString()))
            {
                // Here SaveRecord overwrites the four fields of this same row, so the grid shows
                // the change at once.
                if (!((ProfileStore)GetModel()).SaveRecord(row, laduj))
                {
                    ((ProfileStore)GetModel()).GetSession().ShowError(String.Format("Uloéenù pohledu na t°tky selhalo.\n{0}\nKontaktujte autora aplikace.", ((ProfileStore)GetModel()).GetLastError()));
                }
                UpdateControlStates();
            }

            Cursor = Cursors.Default;
        }

        private void DeleteButtonClick(object sender, EventArgs e)
        {
            DeleteProfile();
        }

        private void DeleteProfile()
        {
            // Nothing is removed unless the user answers Yes.
            if (((ProfileStore)GetModel()).GetSession().ShowMessage("Smazat tento soubor t°tkæ s datovou strukturou",
                                                   "Potvrzenâ",
                                                   MessageBoxButtons.YesNo,
                                                   MessageBoxIcon.Question) != DialogResult.Yes) return;

            Cursor = Cursors.WaitCursor;

            DataRow row = ((DataRowView)bindingSource.Current).Row;
            // RemoveRecord takes the row out of the table before writing the file, so the row
            // leaves the grid even when the write then fails.
            if (!((ProfileStore)GetModel()).RemoveRecord(row))
            {
                ((ProfileStore)GetModel()).GetSession().ShowError(String.Format("SmazûnÝ pohledu na t°tky selhalo.\n{0}\nKontaktujte autora aplikace.", ((ProfileStore)GetModel()).GetLastError()));
            }
            // A delete can leave the list empty, and that disables the row buttons.
            UpdateControlStates();

            Cursor = Cursors.Default;
        }
        #endregion

        /// <summary>
        /// Disposes the designer container, then lets the base form release the rest.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
					components.Dispose();

			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Designer layout, with several names and texts read from StringTable and embedded
        /// resources. Controls later in the collection dock first. SetChildIndex gives the grid
        /// index 0, so it docks last and fills the space above the bottom info panel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileListDialog));
            this.grid = new LCGrid();
            this.infoPanel = new Panel();
            this.infoLabel = new Label();
            this.infoPicture = new PictureBox();
            this.infoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infoPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.AllowInsertKeyForSelectRows = false;
            this.grid.AllowRowHeaderClickForSelectRows = true;
            this.grid.AllowSearch = true;
            this.grid.AllowSelectColumns = true;
            this.grid.AllowSelectRows = false;
            this.grid.AllowSortColumns = true;
            this.grid.AllowSpaceBarKeyForSelectRows = false;
            this.grid.AllowUserEditCells = false;
            this.grid.AlwaysVisibleColNames = ((System.Collections.Generic.List<string>)(resources.GetObject(StringTable.GetString(-47440940))));
            this.grid.CustomBackColorSelection = SystemColors.AppWorkspace;
            this.grid.Dock = DockStyle.Fill;
            this.grid.FirstVisibleDisplayIndexForMoveCursor = 0;
            this.grid.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.grid.FullRowGridColor = Color.FromArgb(176, 196, 222);
            this.grid.FullText = false;
            this.grid.InterlockingSignal = null;
            this.grid.Location = new Point(0, 31);
            this.grid.Name = StringTable.GetString(-47440914);
            this.grid.PrimaryGUIDKeyName = "Id";
            this.grid.SelectionGridColor = Color.FromArgb(0, 32, 96);
            this.grid.Size = new Size(744, 294);
            this.grid.TabIndex = 3;
            this.grid.UseClasicDataGridViewMouseWheel = false;
            this.grid.UseMoveCursorRightAfterEnterKeyPress = false;
            this.grid.UseSimpleBackColor = false;
            this.grid.VisibleFullTextButton = true;
            this.grid.VisibleSearchColumnCaption = true;
            this.grid.ZebraGridColor = Color.WhiteSmoke;
            // 
            // infoPanel
            // 
            this.infoPanel.BackColor = Color.DimGray;
            this.infoPanel.Controls.Add(this.infoLabel);
            this.infoPanel.Controls.Add(this.infoPicture);
            this.infoPanel.Dock = DockStyle.Bottom;
            this.infoPanel.Location = new Point(0, 325);
            this.infoPanel.Name = StringTable.GetString(-47425404);
            this.infoPanel.Size = new Size(744, 40);
            this.infoPanel.TabIndex = 4;
            // 
            // infoLabel
            // 
            this.infoLabel.ForeColor = Color.White;
            this.infoLabel.Location = new Point(27, 7);
            this.infoLabel.Name = StringTable.GetString(-47425312);
            this.infoLabel.Size = new Size(690, 34);
            this.infoLabel.TabIndex = 1;
            this.infoLabel.Text = resources.GetString(StringTable.GetString(-47427334));
            // 
            // infoPicture
            // 
            this.infoPicture.Image = ((Image)(resources.GetObject(StringTable.GetString(-47425322))));
            this.infoPicture.Location = new Point(5, 7);
            this.infoPicture.Name = StringTable.GetString(-47425341);
            this.infoPicture.Size = new Size(16, 16);
            this.infoPicture.SizeMode = PictureBoxSizeMode.AutoSize;
            this.infoPicture.TabIndex = 0;
            this.infoPicture.TabStop = false;
            // 
            // ProfileListDialog
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(744, 365);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.infoPanel);
            this.Name = StringTable.GetString(-47441122);
            this.Text = StringTable.GetString(-47441147);
            this.Controls.SetChildIndex(this.infoPanel, 0);
            this.Controls.SetChildIndex(this.grid, 0);
            this.infoPanel.ResumeLayout(false);
            this.infoPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infoPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
}
}
