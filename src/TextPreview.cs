using System.Drawing;
using System.Windows.Forms;

/// <summary>A read-only box showing a text, wrapped to its width.</summary>
internal sealed class TextPreview : Control
{
	public TextPreview()
	{
		SetStyle(ControlStyles.ResizeRedraw, true);
		TabStop = false;
	}

	/// <summary>Sets the shown text.</summary>
	public void SetText(string text)
	{
		Text = text;
		Invalidate();
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		base.OnPaint(e);
		ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.SunkenOuter);
		Rectangle area = Rectangle.Inflate(ClientRectangle, -3, -3);
		TextRenderer.DrawText(e.Graphics, Text, Font, area, ForeColor, TextFormatFlags.WordBreak | TextFormatFlags.Left | TextFormatFlags.Top);
	}
}
