/*
 * Edits one DataRow through a generated form. RecordEditor holds the row, a table of field
 * definitions and the owner form whose grid supplies the current column, and ShowEditDialog opens
 * RowEditDialog on it. LoadFromModel calls BuildFields, which adds a label and a typed input for
 * each definition; each input is named "fld_" plus its ColumnName and tagged with the definition's
 * Id. SaveToModel walks those inputs, finds each definition again by Id and writes the value back
 * into the row by column name. The input for the grid's current column is kept in sbControl and
 * receives focus in FocusFirstCell.
 */
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword

using System;
using System.Drawing;
using System.Windows.Forms;

using System.Data;



internal sealed class RowEditDialog : BaseForm
{

    /// <summary>
    /// Input built for the grid's current column. It is set in BuildFields and stays null when no
    /// definition matches that column.
    /// </summary>
    private Control sbControl;
    /// <summary>
    /// Set by BuildFields when any text field is multiline, and read afterward to choose the bottom
    /// label's text.
    /// </summary>
    private bool fRestructured;

    private System.ComponentModel.IContainer additionalComponents;


	#region " Windows Form Designer generated code "

	private System.Windows.Forms.Panel bottomPanel;
    private System.Windows.Forms.Panel mainPanel;
    private System.Windows.Forms.TableLayoutPanel fieldsTable;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Panel spacerPanel;
	#endregion " Windows Form Designer generated code "

    public RowEditDialog()
    {
        InitializeComponent();
    }


	#region " base implementation "

	protected override bool LoadFromModel()
    {
        bool functionReturnValue = false;

        if (!base.LoadFromModel())
            return functionReturnValue;

        BuildFields();

        // Must come after BuildFields, since that call is what sets fRestructured.
        label1.Text = string.Format(StringTable.GetString(-47435494), (fRestructured ? StringTable.GetString(-47435581) : StringTable.GetString(-47426462)));

        functionReturnValue = true;
        return functionReturnValue;

    }

    protected override bool SaveToModel()
    {
        bool functionReturnValue = false;

        if (!base.SaveToModel())
            return functionReturnValue;

        DataRow dr = ((RecordEditor)GetModel()).GetCurrentRow();
        dr.BeginEdit();

        // Only inputs carry the fld_ prefix, so the lbl_ labels are skipped. For example,
        // "fld_Amount" gives the column name "Amount".
        foreach (Control oControl in fieldsTable.Controls)
        {
            if (oControl.Name.StartsWith("fld_"))
            {
                string sFieldName = oControl.Name.Substring(4);
                // The input's Tag holds the definition's Id Guid, so each input finds its own
                // definition row; Select throws if no row matches, because of the [0] index.
                DataRow drK = ((RecordEditor)GetModel()).GetTable().Select(string.Format("Id = '{0}'", ((Guid)oControl.Tag).ToString()))[0];

                // The definition's type picks the control cast, which matches the control
                // BuildFields created for that type. A type not listed here writes nothing.
                if ((ColumnKind)drK["OperativeDataType"] == ColumnKind.Text)
                {
                    dr[sFieldName] = ((TextBox)oControl).Text;
                }
                else if ((ColumnKind)drK["OperativeDataType"] == ColumnKind.Int)
                {
                    dr[sFieldName] = (int)((DecimalTextBox)oControl).GetValue();
                }
                else if ((ColumnKind)drK["OperativeDataType"] == ColumnKind.Decimal)
                {
                    dr[sFieldName] = ((DecimalTextBox)oControl).GetValue();
                }
                else if ((ColumnKind)drK["OperativeDataType"] == ColumnKind.DateTime)
                {
                    // Only the date part is kept. The picker's empty date is stored as
                    // DateTime.MinValue, which reverses the mapping in BuildFields.
                    DateTime dtValue = ((ClearableDatePicker)oControl).SelectedDate.Date;

                    if (dtValue == AppUtilities.BindingHelper.GetEmptyDate()) dtValue = DateTime.MinValue;

                    dr[sFieldName] = dtValue;
                }

            }
        }

        // AcceptChanges ends the open edit and marks the row Unchanged, so the new values become
        // its original values.
        dr.AcceptChanges();

        // A negative PrintFileId is forced to 1 after the field values are committed, in a separate
        // edit.
        if ((int)dr["PrintFileId"] < 0)
        {
            dr.BeginEdit();
            dr["PrintFileId"] = 1;
            dr.AcceptChanges();
        }

        functionReturnValue = true;
        return functionReturnValue;
    }

    #endregion


    /// <summary>
    /// Adds, per definition row in Denotation order, a label row, an input row and a 10 px gap row, so
    /// each field takes three table rows.
    /// </summary>
    private void BuildFields()
    {

        // Right padding the width of a vertical scroll bar leaves room for the bar AutoScroll may
        // show, so Fill-docked inputs are not drawn under it.
        int sbWidth = SystemInformation.VerticalScrollBarWidth;

        fieldsTable.Padding = new System.Windows.Forms.Padding(0, 0, sbWidth, 0);

        // This is the DataPropertyName of the grid's current column. The definition whose
        // ColumnName equals it has its input saved as sbControl.
        string sFieldName = ((DataGridView)((RecordEditor)GetModel()).GetOwner().GetGrid().dgwMain).Columns[((DataGridView)((RecordEditor)GetModel()).GetOwner().GetGrid().dgwMain).CurrentCell.ColumnIndex].DataPropertyName;

        // The table starts with one row from the designer, so two definitions of known types end
        // with RowCount 1 + 2 × 3 = 7. One RowStyle is added for each new row, which keeps styles
        // aligned with rows.
        foreach (DataRow drK in ((RecordEditor)GetModel()).GetTable().Select(string.Empty, "Denotation ASC"))
        {
            Label oNewLabel = new Label();
            oNewLabel.AutoSize = true;
            oNewLabel.Name = string.Format("lbl_{0}", drK["ColumnName"].ToString());
            oNewLabel.Text = drK["Value"].ToString();
            oNewLabel.ForeColor = Color.Gray;
            oNewLabel.Font = new System.Drawing.Font(ToolBar.Font, FontStyle.Bold);
            oNewLabel.Margin = new System.Windows.Forms.Padding(13, 0, 0, 0);

            fieldsTable.RowCount = fieldsTable.RowCount + 1;

            // The label row's height is the label's height less 7 pixels.
            fieldsTable.RowStyles.Add(new RowStyle(SizeType.Absolute, oNewLabel.Height - 7));

            fieldsTable.Controls.Add(oNewLabel, 0, fieldsTable.RowCount - 1);

            Control oControl;

            switch ((ColumnKind)drK["OperativeDataType"])
            {
                case ColumnKind.Text:
                    {
                        oControl = new TextBox();
                        var _with3 = (TextBox)oControl;
                        _with3.Tag = ((Guid)drK["Id"]);
                        _with3.Name = string.Format("fld_{0}", drK["ColumnName"].ToString());
                        _with3.Dock = DockStyle.Fill;
                        _with3.Margin = new System.Windows.Forms.Padding(16, 0, 0, 0);

                        // Description marks a multiline text field. Its 80 px height is set before
                        // the row style is added, so the row is also 80 px tall.
                        if ((bool)drK["Description"])
                        {
                            //Multiline
                            _with3.Multiline = true;
                            _with3.Height = 80;
                            _with3.ScrollBars = ScrollBars.Vertical;
                            fRestructured = true;
                        }
                        // The text comes from the row value's ToString, so DBNull shows as empty
                        // text.
                        _with3.Text = ((RecordEditor)GetModel()).GetCurrentRow()[drK["ColumnName"].ToString()].ToString();

                        if (sFieldName == drK["ColumnName"].ToString())
                        {
                            sbControl = oControl;
                        }

                        fieldsTable.RowCount = fieldsTable.RowCount + 1;

                        fieldsTable.RowStyles.Add(new RowStyle(SizeType.Absolute, _with3.Height));

                        fieldsTable.Controls.Add(oControl, 0, fieldsTable.RowCount - 1);

                        break;
                    }

                case ColumnKind.Int:
                case ColumnKind.Decimal:
                    {
                        oControl = new DecimalTextBox();
                        var _with4 = (DecimalTextBox)oControl;
                        _with4.Tag = ((Guid)drK["Id"]);
                        _with4.Name = string.Format("fld_{0}", drK["ColumnName"].ToString());
                        _with4.Dock = DockStyle.None;
                        _with4.Width = 100;
                        _with4.Margin = new System.Windows.Forms.Padding(16, 0, 0, 0);

                        // Int and Decimal both use DecimalTextBox. For Int, the row value must be
                        // a boxed int, because unboxing to int throws InvalidCastException for
                        // DBNull or any other type.
                        if ((ColumnKind)drK["OperativeDataType"] == ColumnKind.Int)
                        {
                            // Int fields show 0 decimals; SetDecimalPlaces sets the decimals and
                            // SetValue the value.
                            _with4.SetDecimalPlaces(0);
                            _with4.SetValue((decimal)(int)((RecordEditor)GetModel()).GetCurrentRow()[drK["ColumnName"].ToString()]);
                        }
                        else
                        {
                            // Decimal fields take their number of decimals from PagesCountHeader.
                            _with4.SetDecimalPlaces((int)drK["PagesCountHeader"]);
                            // Unboxing to decimal likewise needs the row value to be a boxed
                            // decimal.
                            _with4.SetValue((decimal)((RecordEditor)GetModel()).GetCurrentRow()[drK["ColumnName"].ToString()]);
                        }

                        if (sFieldName == drK["ColumnName"].ToString())
                        {
                            sbControl = oControl;
                        }

                        fieldsTable.RowCount = fieldsTable.RowCount + 1;

                        fieldsTable.RowStyles.Add(new RowStyle(SizeType.Absolute, _with4.Height));

                        fieldsTable.Controls.Add(oControl, 0, fieldsTable.RowCount - 1);

                        break;
                    }

                case ColumnKind.DateTime:
                    {
                        oControl = new ClearableDatePicker();
                        var _with5 = (ClearableDatePicker)oControl;
                        _with5.Tag = ((Guid)drK["Id"]);
                        _with5.Name = string.Format("fld_{0}", drK["ColumnName"].ToString());
                        _with5.Dock = DockStyle.None;
                        _with5.Width = 100;
                        _with5.Margin = new System.Windows.Forms.Padding(16, 0, 0, 0);

                        _with5.Format = DateTimePickerFormat.Short;

                        // The row value must be a DateTime. DateTime.MinValue means no date and is
                        // shown as the picker's empty date.
                        DateTime dValue = ((DateTime)((RecordEditor)GetModel()).GetCurrentRow()[drK["ColumnName"].ToString()]);

                        if (dValue == DateTime.MinValue) dValue = AppUtilities.BindingHelper.GetEmptyDate();

                        _with5.SelectedDate = dValue;

                        if (sFieldName == drK["ColumnName"].ToString())
                        {
                            sbControl = oControl;
                        }

                        fieldsTable.RowCount = fieldsTable.RowCount + 1;

                        fieldsTable.RowStyles.Add(new RowStyle(SizeType.Absolute, _with5.Height));

                        fieldsTable.Controls.Add(oControl, 0, fieldsTable.RowCount - 1);

                        break;
                    }
            }

            // A 10 px gap row follows every definition. A type the switch does not match therefore
            // gets only a label row and a gap row.
            fieldsTable.RowCount = fieldsTable.RowCount + 1;

            fieldsTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 10));
        }

    }


    /// <summary>
    /// After the base focus step, focus moves to the input for the grid's current column, if one
    /// was built.
    /// </summary>
    protected override void FocusFirstCell(object sender, System.EventArgs e)
    {

        base.FocusFirstCell(sender, e);

        if (sbControl != null)
            sbControl.Focus();

    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && additionalComponents != null)
        {
            additionalComponents.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out a bottom-docked info panel and a fill-docked main panel. Inside the main panel, a
    /// 15 px top spacer sits above the auto-scrolling one-column fields table that BuildFields
    /// fills.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(RowEditDialog));
        bottomPanel = new System.Windows.Forms.Panel();
        label1 = new System.Windows.Forms.Label();
        pictureBox1 = new System.Windows.Forms.PictureBox();
        mainPanel = new System.Windows.Forms.Panel();
        fieldsTable = new System.Windows.Forms.TableLayoutPanel();
        spacerPanel = new System.Windows.Forms.Panel();
        bottomPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
        mainPanel.SuspendLayout();
        SuspendLayout();
        bottomPanel.BackColor = System.Drawing.Color.DimGray;
        bottomPanel.Controls.Add(label1);
        bottomPanel.Controls.Add(pictureBox1);
        bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        bottomPanel.Location = new System.Drawing.Point(0, 546);
        bottomPanel.Name = StringTable.GetString(-47425404);
        bottomPanel.Size = new System.Drawing.Size(817, 44);
        bottomPanel.TabIndex = 3;
        //
        //Label1
        //
        label1.ForeColor = System.Drawing.Color.White;
        label1.Location = new System.Drawing.Point(27, 7);
        label1.Name = "Label1";
        label1.Size = new System.Drawing.Size(783, 33);
        label1.TabIndex = 1;
        label1.Text = "Label1";
        //
        //PictureBox1
        //
        pictureBox1.Image = (System.Drawing.Image)resources.GetObject("PictureBox1.Image");
        pictureBox1.Location = new System.Drawing.Point(5, 7);
        pictureBox1.Name = "PictureBox1";
        pictureBox1.Size = new System.Drawing.Size(16, 16);
        pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        pictureBox1.TabIndex = 0;
        pictureBox1.TabStop = false;
        //
        //Panel1
        //
        mainPanel.BackColor = System.Drawing.SystemColors.Control;
        mainPanel.Controls.Add(fieldsTable);
        mainPanel.Controls.Add(spacerPanel);
        mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        mainPanel.Location = new System.Drawing.Point(0, 31);
        mainPanel.Name = "Panel1";
        mainPanel.Size = new System.Drawing.Size(817, 515);
        mainPanel.TabIndex = 4;
        //
        //fieldsTable
        //
        fieldsTable.AutoScroll = true;
        fieldsTable.ColumnCount = 1;
        fieldsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        fieldsTable.Dock = System.Windows.Forms.DockStyle.Fill;
        fieldsTable.Location = new System.Drawing.Point(0, 15);
        fieldsTable.Name = StringTable.GetString(-47394940);
        fieldsTable.RowCount = 1;
        fieldsTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
        fieldsTable.Size = new System.Drawing.Size(817, 500);
        fieldsTable.TabIndex = 0;
        //
        //spacerPanel
        //
        spacerPanel.Dock = System.Windows.Forms.DockStyle.Top;
        spacerPanel.Location = new System.Drawing.Point(0, 0);
        spacerPanel.Name = StringTable.GetString(-47394894);
        spacerPanel.Size = new System.Drawing.Size(817, 15);
        spacerPanel.TabIndex = 1;
        //
        //RowEditDialog
        //
        AutoScaleDimensions = new System.Drawing.SizeF(7, 15);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackColor = System.Drawing.SystemColors.Control;
        ClientSize = new System.Drawing.Size(817, 590);
        Controls.Add(mainPanel);
        Controls.Add(bottomPanel);
        Name = StringTable.GetString(-47394912);
        Text = "Payment";
        this.Controls.SetChildIndex(bottomPanel, 0);
        this.Controls.SetChildIndex(mainPanel, 0);
        bottomPanel.ResumeLayout(false);
        bottomPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
        mainPanel.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }
}
/// <summary>
/// Model for RowEditDialog. BuildFields reads the owner, the current row and the definition table,
/// so all three must be set before ShowEditDialog.
/// </summary>
internal sealed class RecordEditor : ModelBase
{

    #region " properties "

    private HostedForm owner;
    private DataRow currentRow;
    /// <summary>
    /// Definition rows read by the dialog, using the columns Id, ColumnName, Value, Denotation,
    /// OperativeDataType, Description and PagesCountHeader.
    /// </summary>
    private DataTable table;

    public HostedForm GetOwner()
    {
        return owner;
    }

    public void SetOwner(HostedForm value)
    {
        owner = value;
    }

    public DataRow GetCurrentRow()
    {
        return currentRow;
    }

    public void SetCurrentRow(DataRow value)
    {
        currentRow = value;
    }

    public DataTable GetTable()
    {
        return table;
    }

    public void SetTable(DataTable value)
    {
        table = value;
    }


	#endregion


	#region " base "

	/// <summary>
	/// Returns true only when RowEditDialog closes with OK. The dialog writes its edits directly
	/// into the DataRow held here.
	/// </summary>
	public bool ShowEditDialog()
    {
        bool result = false;

        using (RowEditDialog oDialog = new RowEditDialog())
        {
            oDialog.SetModel(this);

            if (oDialog.ShowDialog() == DialogResult.OK)
            {
                result = true;
            }
        }

        return result;

    }


    #endregion
}
