using System.Drawing;
using System.Windows.Forms;

/// <summary>A section caption: bold text with a sunken line to its right.</summary>
internal sealed class CaptionBar : Control
{
	public CaptionBar()
	{
		SetStyle(ControlStyles.ResizeRedraw, true);
		TabStop = false;
	}

	/// <summary>Sets the caption text.</summary>
	public void SetCaption(string caption)
	{
		Text = caption;
		Invalidate();
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		base.OnPaint(e);
		using (Font bold = new Font(Font, FontStyle.Bold))
		{
			Size size = TextRenderer.MeasureText(e.Graphics, Text, bold);
			TextRenderer.DrawText(e.Graphics, Text, bold, new Point(0, (Height - size.Height) / 2), ForeColor);
			int y = Height / 2;
			e.Graphics.DrawLine(SystemPens.ControlDark, size.Width + 2, y, Width - 1, y);
			e.Graphics.DrawLine(SystemPens.ControlLightLight, size.Width + 2, y + 1, Width - 1, y + 1);
		}
	}
}
