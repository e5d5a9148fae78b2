using System.Drawing;
using System.Windows.Forms;

namespace Bevel
{
	/// <summary>A line or box with a 3D edge (sunken or raised) used to divide the parts of a form.</summary>
	public class BevelControl : Control
	{
		private BevelStyle bevelStyle = BevelStyle.Lowered;
		private BevelType bevelType = BevelType.Box;
		private Color highlightColor = SystemColors.ButtonHighlight;
		private Color shadowColor = SystemColors.ButtonShadow;

		public BevelControl()
		{
			// ResizeRedraw repaints the whole control on resize, so old edges do not stay drawn.
			// SupportsTransparentBackColor allows a transparent BackColor.
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
			TabStop = false;
		}

		/// <summary>
		/// Each setter invalidates the control, so a change shows at once.
		/// </summary>
		public BevelStyle BevelStyle { get { return bevelStyle; } set { bevelStyle = value; Invalidate(); } }
		public BevelType BevelType { get { return bevelType; } set { bevelType = value; Invalidate(); } }
		public Color HighlightColor { get { return highlightColor; } set { highlightColor = value; Invalidate(); } }
		public Color ShadowColor { get { return shadowColor; } set { shadowColor = value; Invalidate(); } }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// A lowered edge is dark above/left and light below/right; a raised one the other way.
			Color first = bevelStyle == BevelStyle.Lowered ? shadowColor : highlightColor;
			Color second = bevelStyle == BevelStyle.Lowered ? highlightColor : shadowColor;
			// r and b are the last pixel column and row. A 100×2 control gives r = 99 and b = 1.
			int r = Width - 1, b = Height - 1;
			using (Pen p1 = new Pen(first))
			using (Pen p2 = new Pen(second))
			{
				switch (bevelType)
				{
					case BevelType.Box:
						e.Graphics.DrawLine(p1, 0, 0, r, 0);
						e.Graphics.DrawLine(p1, 0, 0, 0, b);
						e.Graphics.DrawLine(p2, 0, b, r, b);
						e.Graphics.DrawLine(p2, r, 0, r, b);
						break;
					case BevelType.Frame:
						// Two rectangles offset by one pixel make a double groove. At width 10,
						// the first spans x 0–8 and the second spans x 1–9.
						e.Graphics.DrawRectangle(p1, 0, 0, r - 1, b - 1);
						e.Graphics.DrawRectangle(p2, 1, 1, r - 1, b - 1);
						break;
					case BevelType.TopLine:
						// The two lines use rows 0 and 1, so the control needs a height of at
						// least 2 pixels.
						e.Graphics.DrawLine(p1, 0, 0, r, 0);
						e.Graphics.DrawLine(p2, 0, 1, r, 1);
						break;
					case BevelType.BottomLine:
						e.Graphics.DrawLine(p1, 0, b - 1, r, b - 1);
						e.Graphics.DrawLine(p2, 0, b, r, b);
						break;
					case BevelType.LeftLine:
						e.Graphics.DrawLine(p1, 0, 0, 0, b);
						e.Graphics.DrawLine(p2, 1, 0, 1, b);
						break;
					case BevelType.RightLine:
						e.Graphics.DrawLine(p1, r - 1, 0, r - 1, b);
						e.Graphics.DrawLine(p2, r, 0, r, b);
						break;
				}
			}
		}
	}
}
