using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A sketch of one page of labels (columns × rows). Clicking a label picks the position where
/// printing starts; the labels before it stay empty.
/// </summary>
internal sealed class LabelPreview : UserControl
{
	private int cols = 1;
	private int rows = 1;
	private int startPosition = 1;

	public LabelPreview()
	{
		SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
		BackColor = SystemColors.ControlDark;
	}

	/// <summary>First label position to print on, 1 = top left.</summary>
	public int StartPosition
	{
		get { return startPosition; }
		set { startPosition = Math.Max(1, Math.Min(value, cols * rows)); Invalidate(); }
	}

	/// <summary>Sets the page grid; at least one column and one row.</summary>
	public void PageSetup(int cols, int rows)
	{
		this.cols = Math.Max(1, cols);
		this.rows = Math.Max(1, rows);
		StartPosition = 1;
	}

	private Rectangle Cell(int index)
	{
		Rectangle page = Rectangle.Inflate(ClientRectangle, -8, -8);
		int w = page.Width / cols, h = page.Height / rows;
		return new Rectangle(page.X + (index % cols) * w + 2, page.Y + (index / cols) * h + 2, w - 4, h - 4);
	}

	protected override void OnMouseClick(MouseEventArgs e)
	{
		base.OnMouseClick(e);
		for (int i = 0; i < cols * rows; i++)
			if (Cell(i).Contains(e.Location))
				StartPosition = i + 1;
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		base.OnPaint(e);
		e.Graphics.FillRectangle(Brushes.White, Rectangle.Inflate(ClientRectangle, -6, -6));
		for (int i = 0; i < cols * rows; i++)
		{
			Rectangle cell = Cell(i);
			e.Graphics.FillRectangle(i + 1 < startPosition ? SystemBrushes.Control : (i + 1 == startPosition ? Brushes.LightSteelBlue : Brushes.White), cell);
			e.Graphics.DrawRectangle(Pens.Gray, cell);
			TextRenderer.DrawText(e.Graphics, (i + 1).ToString(), Font, cell, Color.Gray, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}
	}
}
