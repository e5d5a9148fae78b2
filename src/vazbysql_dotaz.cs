/*
 * Asks whether to save a query to a file, with a checkbox whose state passes through a NoteModel
 * in both directions. NoteModel.EditNote attaches itself to a ConfirmDialog and shows it modally.
 * Loading puts the model's note into the question label and its flag into the checkbox. The two
 * confirming buttons copy the checkbox back and close with Yes or No, while cancel closes without
 * writing anything. EditNote returns that result to the caller.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

#region Pomocné okénko pro potvrzení
internal sealed class ConfirmDialog : BaseForm
{
    private System.ComponentModel.IContainer components;
    private PictureBox pbikona;
    private Label lbpopis;
    private Label lbotazni;
    private Panel pnltlacitka;
    private Button btnzrusit;
    private Button btnneoverit;
    private Button btnoverit;
    private CheckBox chboverit;
    private Label lbnadpis;
    private Panel pnlobsah;

    public ConfirmDialog()
    {
        InitializeComponent();
    }

    protected override bool LoadFromModel()
    {
        if (!base.LoadFromModel()) { return (false); }

        // The toolbar is hidden because this dialog closes through its own button panel.
        ToolBar.Visible = false;
        lbotazni.Text = string.Format("Uložit dotaz do souboru:\r\n{0}", ((NoteModel)this.GetModel()).Note());
        chboverit.Checked = ((NoteModel)this.GetModel()).IsChecked();

        return(true);
    }

    /// <summary>
    /// Přesune zadané hodnoty pole do objektu.
    /// </summary>
    /// <returns></returns>
    protected override bool SaveToModel()
    {
        if (!base.SaveToModel()) { return(false); }

        ((NoteModel)this.GetModel()).IsChecked(chboverit.Checked);

        return (true);
    }

    #region Obsluha událostí
    private void btnoverit_Click(object sender, EventArgs e)
    {
        // Yes and No both store the checkbox first. Cancel does not, so the model keeps the flag
        // it had before the dialog opened.
        if (!this.SaveToModel()) { return; }
        this.DialogResult = DialogResult.Yes;
    }
    private void btnneoverit_Click(object sender, EventArgs e)
    {
        if (!this.SaveToModel()) { return; }
        this.DialogResult = DialogResult.No;
    }
    private void btnzrusit_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmDialog));
        this.pbikona = new PictureBox();
        this.lbpopis = new Label();
        this.lbotazni = new Label();
        this.pnltlacitka = new Panel();
        this.btnzrusit = new Button();
        this.btnneoverit = new Button();
        this.btnoverit = new Button();
        this.chboverit = new CheckBox();
        this.lbnadpis = new Label();
        this.pnlobsah = new Panel();
        ((System.ComponentModel.ISupportInitialize)(this.pbikona)).BeginInit();
        this.pnltlacitka.SuspendLayout();
        this.pnlobsah.SuspendLayout();
        this.SuspendLayout();
        // 
        // pbikona
        // 
        this.pbikona.Image = ((Image)(resources.GetObject(StringTable.GetString(-47425322))));
        this.pbikona.Location = new Point(8, 12);
        this.pbikona.Name = StringTable.GetString(-47425341);
        this.pbikona.Size = new Size(48, 48);
        this.pbikona.SizeMode = PictureBoxSizeMode.AutoSize;
        this.pbikona.TabIndex = 3;
        this.pbikona.TabStop = false;
        // 
        // lbpopis
        // 
        this.lbpopis.AutoSize = true;
        this.lbpopis.Font = new Font(StringTable.GetString(-47427685), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.lbpopis.Location = new Point(70, 46);
        this.lbpopis.Name = StringTable.GetString(-47428917);
        this.lbpopis.Size = new Size(352, 15);
        this.lbpopis.TabIndex = 4;
        this.lbpopis.Text = StringTable.GetString(-47396559);
        // 
        // lbotazni
        // 
        this.lbotazni.AutoSize = true;
        this.lbotazni.Font = new Font(StringTable.GetString(-47427685), 9F, FontStyle.Bold);
        this.lbotazni.ForeColor = Color.SteelBlue;
        this.lbotazni.Location = new Point(70, 65);
        this.lbotazni.Name = StringTable.GetString(-47396270);
        this.lbotazni.Size = new Size(15, 15);
        this.lbotazni.TabIndex = 7;
        this.lbotazni.Text = StringTable.GetString(-47428354);
        // 
        // pnltlacitka
        // 
        this.pnltlacitka.BackColor = Color.WhiteSmoke;
        this.pnltlacitka.Controls.Add(this.btnzrusit);
        this.pnltlacitka.Controls.Add(this.btnneoverit);
        this.pnltlacitka.Controls.Add(this.btnoverit);
        this.pnltlacitka.Dock = DockStyle.Bottom;
        this.pnltlacitka.Location = new Point(0, 149);
        this.pnltlacitka.Name = StringTable.GetString(-47396686);
        this.pnltlacitka.Size = new Size(451, 42);
        this.pnltlacitka.TabIndex = 8;
        // 
        // btnzrusit
        // 
        this.btnzrusit.Font = new Font(StringTable.GetString(-47427685), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.btnzrusit.Location = new Point(355, 8);
        this.btnzrusit.Name = StringTable.GetString(-47396703);
        this.btnzrusit.Size = new Size(87, 27);
        this.btnzrusit.TabIndex = 2;
        this.btnzrusit.Text = StringTable.GetString(-47396653);
        this.btnzrusit.UseVisualStyleBackColor = true;
        this.btnzrusit.Click += new EventHandler(this.btnzrusit_Click);
        // 
        // btnneoverit
        // 
        this.btnneoverit.Font = new Font(StringTable.GetString(-47427685), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.btnneoverit.Location = new Point(104, 8);
        this.btnneoverit.Name = StringTable.GetString(-47396668);
        this.btnneoverit.Size = new Size(87, 27);
        this.btnneoverit.TabIndex = 1;
        this.btnneoverit.Text = StringTable.GetString(-47396616);
        this.btnneoverit.UseVisualStyleBackColor = true;
        this.btnneoverit.Click += new EventHandler(this.btnneoverit_Click);
        // 
        // btnoverit
        // 
        this.btnoverit.Font = new Font(StringTable.GetString(-47427685), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.btnoverit.Location = new Point(9, 8);
        this.btnoverit.Name = StringTable.GetString(-47396625);
        this.btnoverit.Size = new Size(87, 27);
        this.btnoverit.TabIndex = 0;
        this.btnoverit.Text = StringTable.GetString(-47396638);
        this.btnoverit.UseVisualStyleBackColor = true;
        this.btnoverit.Click += new EventHandler(this.btnoverit_Click);
        // 
        // chboverit
        // 
        this.chboverit.AutoSize = true;
        this.chboverit.Font = new Font(StringTable.GetString(-47427685), 9F);
        this.chboverit.Location = new Point(70, 97);
        this.chboverit.Name = StringTable.GetString(-47396840);
        this.chboverit.Size = new Size(352, 19);
        this.chboverit.TabIndex = 9;
        this.chboverit.Text = StringTable.GetString(-47396859);
        this.chboverit.UseVisualStyleBackColor = true;
        // 
        // lbnadpis
        // 
        this.lbnadpis.AutoSize = true;
        this.lbnadpis.Font = new Font(StringTable.GetString(-47427685), 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.lbnadpis.ForeColor = Color.SteelBlue;
        this.lbnadpis.Location = new Point(70, 17);
        this.lbnadpis.Name = StringTable.GetString(-47425312);
        this.lbnadpis.Size = new Size(92, 20);
        this.lbnadpis.TabIndex = 10;
        this.lbnadpis.Text = StringTable.GetString(-47396986);
        // 
        // pnlobsah
        // 
        this.pnlobsah.Controls.Add(this.pbikona);
        this.pnlobsah.Controls.Add(this.lbnadpis);
        this.pnlobsah.Controls.Add(this.lbpopis);
        this.pnlobsah.Controls.Add(this.chboverit);
        this.pnlobsah.Controls.Add(this.lbotazni);
        this.pnlobsah.Dock = DockStyle.Fill;
        this.pnlobsah.Location = new Point(0, 31);
        this.pnlobsah.Name = StringTable.GetString(-47427364);
        this.pnlobsah.Size = new Size(451, 118);
        this.pnlobsah.TabIndex = 11;
        // 
        // ConfirmDialog
        // 
        this.AutoScaleDimensions = new SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(451, 191);
        this.Controls.Add(this.pnlobsah);
        this.Controls.Add(this.pnltlacitka);
        this.Name = StringTable.GetString(-47396953);
        this.Text = StringTable.GetString(-47431527);
        this.Controls.SetChildIndex(this.pnltlacitka, 0);
        this.Controls.SetChildIndex(this.pnlobsah, 0);
        ((System.ComponentModel.ISupportInitialize)(this.pbikona)).EndInit();
        this.pnltlacitka.ResumeLayout(false);
        this.pnlobsah.ResumeLayout(false);
        this.pnlobsah.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
#endregion
#region Data pro potvrzovací okénko
/// <summary>
/// Model for ConfirmDialog: the note text shown in the prompt and the checkbox flag.
/// </summary>
internal sealed class NoteModel : ModelBase
{
    private string note;
    private bool isChecked;


    public string Note()
    {
        return (note);
    }
    public void Note(string msoubor)
    {
        note = msoubor;
    }
    public bool IsChecked()
    {
        return (isChecked);
    }
    public void IsChecked(bool moverit)
    {
        isChecked = moverit;
    }

    /// <summary>
    /// Zobrazí dialog. Vrací výsledek dialogu.
    /// </summary>
    public DialogResult EditNote()
    {
        // The initial Cancel is always replaced by whatever ShowDialog returns, including when the
        // window is simply closed.
        DialogResult result = DialogResult.Cancel;

        using (ConfirmDialog dialog = new ConfirmDialog())
        {
            dialog.SetModel(this);

            DialogResult answer = dialog.ShowDialog();

            result = answer;
        }
        return (result);
    }
}
#endregion
