/*
 * Lists saved page setups in a dialog and passes the chosen page's Guid back through a PageBrowser
 * model. PageBrowser.ShowPicker attaches itself to a PageListDialog and shows it modally. While
 * loading, the dialog calls BuildPageTable. That method first writes any of the three default page
 * files missing from the session's data directory, then turns each readable file in that directory
 * into a row of id, name and icon index. Activating a list item stores its Guid in the model and
 * closes the dialog with OK, which makes ShowPicker return true. The context menu edits or deletes
 * a page through SettingsRepository and then rebuilds the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

#region Výběr stránky
/// <summary>
/// Dialog that lists the saved page setups. Its model is a PageBrowser set through GetModel() before the
/// dialog is shown, and every handler below casts to that type.
/// </summary>
internal sealed class PageListDialog : BaseForm
{
    /// <summary>
    /// Owns the image list and the context menu, so Dispose releases both with it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private Panel pnlhlavicka;
    private Label lbnadpis;
    private Panel pnlobsah;
    private ImageList ilikony;
    private ListView lvstranky;
    private ContextMenuStrip cmsnabidka;
    private ToolStripMenuItem miodstranit;
    private ToolStripSeparator oddelovac;
    private ToolStripMenuItem miupravit;

    public PageListDialog()
    {
        InitializeComponent();
    }

    protected override bool LoadFromModel()
    {
        // Stops at once if the base form refuses to load. Every later line casts the model to
        // PageBrowser, so it must be one.
        if (!base.LoadFromModel()) { return (false); }

        ExtraButton.Visible = false;
        CloseButton.Text = StringTable.GetString(-47396653);

        ToolStripButton btnnastaveni = new ToolStripButton();
        btnnastaveni.Text = StringTable.GetString(-47396913);
        btnnastaveni.Font = new Font(btnnastaveni.Font, FontStyle.Bold);
        btnnastaveni.ForeColor = Color.White;
        btnnastaveni.Image = ImageResources.GetBackgroundImage();
        btnnastaveni.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
        btnnastaveni.Click += new EventHandler(btnnastaveni_Click);
        btnnastaveni.Alignment = ToolStripItemAlignment.Right;
        ToolBar.Items.Add(btnnastaveni);
        // Visibility is read from the session settings once, at load, and is not re-evaluated
        // afterwards.
        btnnastaveni.Visible = ((PageBrowser)this.GetModel()).GetSession().GetSettings().GetVisible();

        NaplnSeznam();

        return (true);
    }

    /// <summary>
    /// Naplní seznam stránek.
    /// </summary>
    private void NaplnSeznam()
    {
        // Each refresh calls BuildPageTable again, which may write default files anew before
        // reading the directory.
        lvstranky.Items.Clear();

        ListViewItem polozka;
        System.Data.DataTable stranky = ((PageBrowser)this.GetModel()).BuildPageTable();
        // An empty filter selects all rows, and the second argument supplies the sort order.
        System.Data.DataRow[] radky = stranky.Select(string.Empty, StringTable.GetString(-47396890));
        foreach (System.Data.DataRow radek in radky)
        {
            polozka = new ListViewItem();
            polozka.Text = radek[StringTable.GetString(-47433119)].ToString();
            polozka.ForeColor = Color.SteelBlue;
            // These casts hold because BuildPageTable types the icon column as int and the id
            // column as Guid. Tag keeps the Guid for the menu and activation handlers.
            polozka.ImageIndex = (int)radek[StringTable.GetString(-47433336)];
            polozka.Tag = (Guid)radek[StringTable.GetString(-47429482)];
            lvstranky.Items.Add(polozka);
        }
    }

    /// <summary>
    /// Adds nothing to the base. The chosen page reaches the model in lvstranky_ItemActivate
    /// instead.
    /// </summary>
    protected override bool SaveToModel()
    {
        if (!base.SaveToModel()) { return (false); }

        return (true);
    }

    #region Obsluha událostí
    private void btnnastaveni_Click(object sender, EventArgs e)
    {
        this.Cursor = Cursors.WaitCursor;
        Preferences nastaveni = new Preferences(((PageBrowser)this.GetModel()).GetSession());
        // The list is rebuilt only when the preferences editor reports true.
        if (nastaveni.TryEdit())
        {
            NaplnSeznam();
        }
        this.Cursor = Cursors.Default;
    }
    private void miodstranit_Click(object sender, EventArgs e)
    {
        // The context menu opens only while an item is selected, so SelectedItems[0] exists here.
        // Any answer other than Yes leaves before any file is touched.
        if (((PageBrowser)this.GetModel()).GetSession().ShowMessage(string.Format(StringTable.GetString(-47397104), Environment.NewLine + Environment.NewLine, lvstranky.SelectedItems[0].Text), StringTable.GetString(-47431527), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
        {
            return;
        }

        this.Cursor = Cursors.WaitCursor;
        SettingsRepository repozitar = new SettingsRepository(((PageBrowser)this.GetModel()).GetSession());
        // On failure the list stays as it was, and the repository's last error is shown.
        if (repozitar.TryDelete((Guid)lvstranky.SelectedItems[0].Tag))
        {
            NaplnSeznam();
        }
        else
        {
            ((PageBrowser)this.GetModel()).GetSession().ShowError(repozitar.GetLastError());
        }
        this.Cursor = Cursors.Default;
    }
    private void miupravit_Click(object sender, EventArgs e)
    {
        this.Cursor = Cursors.WaitCursor;
        SettingsRepository repozitar = new SettingsRepository(((PageBrowser)this.GetModel()).GetSession());
        // Unlike delete, a failed edit shows no message and leaves the list alone.
        if (repozitar.TryEdit((Guid)lvstranky.SelectedItems[0].Tag))
        {
            NaplnSeznam();
        }
        this.Cursor = Cursors.Default;
    }
    private void lvstranky_MouseClick(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Right && lvstranky.SelectedItems.Count > 0)
        {
            cmsnabidka.Show(lvstranky, e.Location);
            return;
        }
        // Activation is OneClick, so a left click on an item is followed by ItemActivate, which
        // sets the cursor back to Default.
        if (e.Button == MouseButtons.Left && lvstranky.SelectedItems.Count > 0)
        {
            this.Cursor = Cursors.WaitCursor;
        }
    }
    private void lvstranky_ItemActivate(object sender, EventArgs e)
    {
        this.Cursor = Cursors.Default;
        if (lvstranky.SelectedItems.Count > 0)
        {
            // The model must accept the save before the id is stored. Setting DialogResult to OK
            // closes the modal dialog.
            if (!this.SaveToModel()) { return; }
            ((PageBrowser)this.GetModel()).SelectedPageId((Guid)lvstranky.SelectedItems[0].Tag);
            this.DialogResult = DialogResult.OK;
        }
    }
    #endregion

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageListDialog));
        this.pnlhlavicka = new Panel();
        this.lbnadpis = new Label();
        this.pnlobsah = new Panel();
        this.lvstranky = new ListView();
        this.ilikony = new ImageList(this.components);
        this.cmsnabidka = new ContextMenuStrip(this.components);
        this.miodstranit = new ToolStripMenuItem();
        this.oddelovac = new ToolStripSeparator();
        this.miupravit = new ToolStripMenuItem();
        this.pnlhlavicka.SuspendLayout();
        this.pnlobsah.SuspendLayout();
        this.cmsnabidka.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlhlavicka
        // 
        this.pnlhlavicka.BackColor = Color.White;
        this.pnlhlavicka.Controls.Add(this.lbnadpis);
        this.pnlhlavicka.Dock = DockStyle.Top;
        this.pnlhlavicka.Location = new Point(0, 31);
        this.pnlhlavicka.Name = StringTable.GetString(-47425404);
        this.pnlhlavicka.Size = new Size(561, 55);
        this.pnlhlavicka.TabIndex = 3;
        // 
        // lbnadpis
        // 
        this.lbnadpis.AutoSize = true;
        this.lbnadpis.Font = new Font(StringTable.GetString(-47427685), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.lbnadpis.ForeColor = Color.SteelBlue;
        this.lbnadpis.Location = new Point(9, 18);
        this.lbnadpis.Name = StringTable.GetString(-47425312);
        this.lbnadpis.Size = new Size(217, 21);
        this.lbnadpis.TabIndex = 0;
        this.lbnadpis.Text = StringTable.GetString(-47397348);
        // 
        // pnlobsah
        // 
        this.pnlobsah.BackColor = Color.White;
        this.pnlobsah.Controls.Add(this.lvstranky);
        this.pnlobsah.Dock = DockStyle.Fill;
        this.pnlobsah.Location = new Point(0, 86);
        this.pnlobsah.Name = StringTable.GetString(-47427364);
        this.pnlobsah.Size = new Size(561, 257);
        this.pnlobsah.TabIndex = 4;
        // 
        // lvstranky
        // 
        this.lvstranky.Activation = ItemActivation.OneClick;
        this.lvstranky.BorderStyle = BorderStyle.None;
        this.lvstranky.Dock = DockStyle.Fill;
        this.lvstranky.HideSelection = false;
        this.lvstranky.LargeImageList = this.ilikony;
        this.lvstranky.Location = new Point(0, 0);
        this.lvstranky.MultiSelect = false;
        this.lvstranky.Name = StringTable.GetString(-47397283);
        this.lvstranky.ShowGroups = false;
        this.lvstranky.Size = new Size(561, 257);
        this.lvstranky.TabIndex = 1;
        this.lvstranky.UseCompatibleStateImageBehavior = false;
        this.lvstranky.ItemActivate += new EventHandler(this.lvstranky_ItemActivate);
        this.lvstranky.MouseClick += new MouseEventHandler(this.lvstranky_MouseClick);
        // 
        // ilikony
        // 
        this.ilikony.ImageStream = ((ImageListStreamer)(resources.GetObject(StringTable.GetString(-47397299))));
        this.ilikony.TransparentColor = Color.Transparent;
        this.ilikony.Images.SetKeyName(0, StringTable.GetString(-47397263));
        this.ilikony.Images.SetKeyName(1, StringTable.GetString(-47397278));
        this.ilikony.Images.SetKeyName(2, StringTable.GetString(-47397490));
        this.ilikony.Images.SetKeyName(3, StringTable.GetString(-47397450));
        // 
        // cmsnabidka
        // 
        this.cmsnabidka.Items.AddRange(new ToolStripItem[] {
            this.miodstranit,
            this.oddelovac,
            this.miupravit});
        this.cmsnabidka.Name = StringTable.GetString(-47397411);
        this.cmsnabidka.Size = new Size(171, 76);
        // 
        // miodstranit
        // 
        this.miodstranit.Name = StringTable.GetString(-47397428);
        this.miodstranit.Size = new Size(170, 22);
        this.miodstranit.Text = StringTable.GetString(-47397387);
        this.miodstranit.Click += new EventHandler(this.miodstranit_Click);
        // 
        // oddelovac
        // 
        this.oddelovac.Name = StringTable.GetString(-47424684);
        this.oddelovac.Size = new Size(167, 6);
        // 
        // miupravit
        // 
        this.miupravit.Name = StringTable.GetString(-47397601);
        this.miupravit.Size = new Size(170, 22);
        this.miupravit.Text = StringTable.GetString(-47397622);
        this.miupravit.Click += new EventHandler(this.miupravit_Click);
        // 
        // PageListDialog
        // 
        this.AutoScaleDimensions = new SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(561, 343);
        this.Controls.Add(this.pnlobsah);
        this.Controls.Add(this.pnlhlavicka);
        this.Name = StringTable.GetString(-47397582);
        this.Text = StringTable.GetString(-47397541);
        this.Controls.SetChildIndex(this.pnlhlavicka, 0);
        this.Controls.SetChildIndex(this.pnlobsah, 0);
        this.pnlhlavicka.ResumeLayout(false);
        this.pnlhlavicka.PerformLayout();
        this.pnlobsah.ResumeLayout(false);
        this.cmsnabidka.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
#endregion
#region Data pro výběr stránky
/// <summary>
/// Model for PageListDialog, holding the Guid of the page the user activated.
/// </summary>
internal sealed class PageBrowser : ModelBase
{
    /// <summary>
    /// Holds Guid.Empty until the dialog stores a selection.
    /// </summary>
    private Guid selectedPageId;


    public Guid SelectedPageId()
    {
        return (selectedPageId);
    }
    public void SelectedPageId(Guid mid)
    {
        selectedPageId = mid;
    }

    /// <summary>
    /// Zobrazí dialog. Vrací true při výběru stránky.
    /// </summary>
    public bool ShowPicker()
    {
        bool result = false;

        using (PageListDialog dialog = new PageListDialog())
        {
            dialog.SetModel(this);

            // The dialog is disposed by the using block whatever the result. Only DialogResult.OK
            // counts as a selection.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                result = true;
            }
        }
        return (result);
    }

    /// <summary>
    /// Vytvoří chybějící výchozí stránky a vrátí tabulku všech uložených stránek.
    /// </summary>
    public System.Data.DataTable BuildPageTable()
    {
        // The column names come from the same string keys the dialog reads, so both sides must
        // keep them in step.
        System.Data.DataTable table = new System.Data.DataTable();
        table.Columns.Add(StringTable.GetString(-47429482), typeof(Guid));
        table.Columns.Add(StringTable.GetString(-47433119), typeof(string));
        table.Columns.Add(StringTable.GetString(-47433336), typeof(int));

        PageKind kind = PageKind.Basic;
        string path = string.Empty;
        string name = string.Empty;

        // Each pass fixes one default kind, for example i = 2 gives PageKind.Advanced.
        // GetGuidForMode maps every kind to one Guid, so each default file has a fixed path.
        for (int i = 1; i <= 3; i++)
        {
            switch (i)
            {
                case 1:
                    kind = PageKind.Basic;
                    name = StringTable.GetString(-47421761);
                    break;
                case 2:
                    kind = PageKind.Advanced;
                    name = StringTable.GetString(-47421732);
                    break;
                case 3:
                    kind = PageKind.Specification;
                    name = StringTable.GetString(-47421707);
                    break;
            }

            path = string.Format(StringTable.GetString(-47433251), GetSession().GetDataDirectory(), SettingsRepository.GetGuidForMode(kind), SettingsRepository.GetDataExtension());
            // A missing default file is filled with defaults for its name and kind, then saved
            // under that kind's Guid.
            if (!File.Exists(path))
            {
                SettingsRepository repository = new SettingsRepository(GetSession());
                repository.SetCurrentId(SettingsRepository.GetGuidForMode(kind));
                if (!repository.PopulateDefaults(name, kind))
                {
                    GetSession().ShowError(string.Format(StringTable.GetString(-47397508), repository.GetCurrentId().ToString(), repository.GetLastError()));
                    // Returns the table while it still has no rows, so the remaining kinds and the
                    // directory scan are skipped.
                    return (table);
                }
                if (!repository.TrySave())
                {
                    GetSession().ShowError(string.Format(StringTable.GetString(-47397508), repository.GetCurrentId().ToString(), repository.GetLastError()));
                    return (table);
                }
            }
        }

        // When the directory does not exist, the table comes back empty.
        if (Directory.Exists(GetSession().GetDataDirectory()))
        {
            string[] files = Directory.GetFiles(GetSession().GetDataDirectory(), string.Format(StringTable.GetString(-47446774), SettingsRepository.GetBackupExtension()));
            foreach (string file in files)
            {
                try
                {
                    string fileName = AppUtilities.BindingHelper.GetFileName(file);
                    // The id is the part of the file name before the first separator string. If
                    // the separator is missing, IndexOf returns -1 and Substring throws. The same
                    // happens for a text that is not a Guid, and either way the file is skipped by
                    // the catch below.
                    Guid id = new Guid(fileName.Substring(0, fileName.IndexOf(StringTable.GetString(-47426462))));
                    XmlConfig config = new XmlConfig(file, true);
                    System.Data.DataRow row = table.NewRow();
                    row[StringTable.GetString(-47429482)] = id;
                    // Name and icon index are read from one section, falling back to a default
                    // text and icon 0.
                    row[StringTable.GetString(-47433119)] = config.GetValue(StringTable.GetString(-47431104), StringTable.GetString(-47433119), StringTable.GetString(-47397691));
                    row[StringTable.GetString(-47433336)] = config.GetValue(StringTable.GetString(-47431104), StringTable.GetString(-47433336), 0);
                    config.Close();
                    config = null;
                    // The row is added only after every read has succeeded, so a file that fails
                    // halfway leaves no partial row.
                    table.Rows.Add(row);
                }
                catch
                {
                }
            }
        }
        return (table);
    }
}
#endregion
