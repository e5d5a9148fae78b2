/*
 * A text label drawn entirely in OnPaint together with a horizontal rule. By default the bold text
 * is followed by a two-line etched rule that runs from the end of the text to the right edge. With
 * HeaderOnly the text is black and a single line crosses the full width near the bottom. Changing
 * LineColor, HeaderOnly or Text repaints it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

[ToolboxItem(true),DesignTimeVisible(true)]
public sealed partial class UnderlinedLabel : Control 
{

    private bool _headerOnly;
    private Color _lineColor = Color.SteelBlue;

    public UnderlinedLabel()
        : base()
    {
        SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        this.BackColor = Color.Transparent;
        this.ForeColor = Color.SteelBlue;
        this.HeaderOnly = false;
        this.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.TabStop = false;
        this.Height = 16;
    }

    public Color LineColor
    {
        get { return _lineColor; }
        set { _lineColor = value; Invalidate(); }
    }

    public bool HeaderOnly
    {
        get { return _headerOnly; }
        set { _headerOnly = value; Invalidate(); }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        Graphics G = e.Graphics;
        System.Drawing.Font f = new Font(this.Font.FontFamily, this.Font.Size, FontStyle.Bold);
        Size s = TextRenderer.MeasureText(Text, f);
        // Centres the text vertically and lifts it 2 pixels; at the default height of 16 with a
        // 15-pixel text, 8 - 7 - 2 gives -1.
        int yPos = Height / 2 - s.Height / 2 - 2;

        if (this._headerOnly)
        {
            G.DrawString(Text, f, Brushes.Black, 0, yPos);
            // The line sits 4 pixels above the bottom edge, on row 12 at height 16.
            using (Pen pen = new Pen(Color.FromArgb(127, 157, 185)))
                G.DrawLine(pen, 0, this.Height - 4, this.Width, this.Height - 4);
        }

        else
        {
            // In this mode the text is drawn in LineColor, not ForeColor.
            using (SolidBrush brush = new SolidBrush(LineColor))
                G.DrawString(Text, f, brush, 0, yPos);

            // The shadow line at Height/2 - 2 and the highlight line one pixel below give the
            // etched look; at height 16 they fall on rows 6 and 7, starting where the measured
            // text ends.
            G.DrawLine(SystemPens.ButtonShadow, new Point(s.Width, Height / 2 - 2), new Point(Width - 1, Height / 2 - 2));
            G.DrawLine(SystemPens.ButtonHighlight, new Point(s.Width, Height / 2 - 1), new Point(Width - 1, Height / 2 - 1));
        }

        f.Dispose();
        f = null;
        G = null;
    }
    protected override Size DefaultSize
    {
        get
        {
            return new System.Drawing.Size(75, 21);
        }
    }

    [Localizable(true)]
    public override string Text
    {
        get
        {
            return base.Text;
        }

        set
        {
            // The old text is kept so that a repaint is requested only when the value changed and
            // the control is visible.
            string old = base.Text;
            base.Text = value;

            //Repaint only when visible, when text actually changed
            if (this.Visible && old != value)
                this.Invalidate();
        }
    }
}
