// Stand-in for the 3D pie chart control: draws the given values as a tilted pie with side walls and tooltips.
using System.Windows.Forms;

namespace System.Drawing.PieChart
{
	/// <summary>
	/// Only one edge colour type is defined in this stub, and it draws the edge as the slice colour
	/// darkened twice; the real control's enum offers more choices, such as contrast or lighter
	/// edges.
	/// </summary>
	public enum EdgeColorType
	{
		DarkerDarkerThanSurface
	}

	public class PieChartControl : Panel
	{
		decimal[] values = new decimal[0];
		float[] displacements = new float[0];
		Color[] colors = new Color[0];
		string[] texts = new string[0];
		string[] toolTips;
		float leftMargin, rightMargin, topMargin, bottomMargin, sliceRelativeHeight, initialAngle;
		bool fitChart;
		int edgeLineWidth = 1;
		EdgeColorType edgeColorType;
		readonly ToolTip toolTip = new ToolTip();
		int toolTipSlice = -1;

		public PieChartControl()
		{
			DoubleBuffered = true;
			ResizeRedraw = true;
		}

		public float LeftMargin { set { leftMargin = value; Invalidate(); } }
		public float RightMargin { set { rightMargin = value; Invalidate(); } }
		public float TopMargin { set { topMargin = value; Invalidate(); } }
		public float BottomMargin { set { bottomMargin = value; Invalidate(); } }
		// true stretches the pie over the area (never taller than wide); false keeps a 2:1 tilt.
		public bool FitChart { set { fitChart = value; Invalidate(); } }
		// Thickness of the pie relative to the height of its top face.
		public float SliceRelativeHeight { set { sliceRelativeHeight = value; Invalidate(); } }
		// Degrees, clockwise from the x axis, where the first slice starts.
		public float InitialAngle { set { initialAngle = value; Invalidate(); } }
		public int EdgeLineWidth { set { edgeLineWidth = value; Invalidate(); } }
		public EdgeColorType EdgeColorType { set { edgeColorType = value; Invalidate(); } }
		public decimal[] Values { set { values = value ?? new decimal[0]; Invalidate(); } }
		// Per slice, how far it is pulled out of the centre, relative to the radius.
		public float[] SliceRelativeDisplacements { set { displacements = value ?? new float[0]; Invalidate(); } }
		public Color[] Colors { set { colors = value ?? new Color[0]; Invalidate(); } }
		public string[] Texts { set { texts = value ?? new string[0]; Invalidate(); } }
		public string[] ToolTips { set { toolTips = value; toolTipSlice = -1; } }

		static Color Darker(Color c)
		{
			return Color.FromArgb(c.A, c.R * 2 / 3, c.G * 2 / 3, c.B * 2 / 3);
		}

		float Displacement(int i)
		{
			return i < displacements.Length ? displacements[i] : 0f;
		}

		// Centre and radii of the top face, and the wall thickness, for the current size.
		void Geometry(out float cx, out float cy, out float rx, out float ry, out float thickness)
		{
			float width = Math.Max(1f, ClientSize.Width - leftMargin - rightMargin);
			float height = Math.Max(1f, ClientSize.Height - topMargin - bottomMargin);
			float outer = 1f;
			for (int i = 0; i < values.Length; i++)
				outer = Math.Max(outer, 1f + Displacement(i));
			rx = width / (2f * outer);
			ry = height / (2f * outer + 2f * sliceRelativeHeight);
			if (fitChart)
				ry = Math.Min(ry, rx);
			else
			{
				rx = Math.Min(rx, 2f * ry);
				ry = rx / 2f;
			}
			thickness = 2f * ry * sliceRelativeHeight;
			cx = leftMargin + width / 2f;
			cy = topMargin + (height - thickness) / 2f;
		}

		double Total()
		{
			double total = 0;
			foreach (decimal v in values)
				total += (double)v;
			return total;
		}

		PointF Offset(float start, float sweep, int i, float rx, float ry)
		{
			double mid = (start + sweep / 2f) * Math.PI / 180.0;
			return new PointF((float)(Math.Cos(mid) * rx * Displacement(i)), (float)(Math.Sin(mid) * ry * Displacement(i)));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			double total = Total();
			if (total <= 0)
				return;
			float cx, cy, rx, ry, thickness;
			Geometry(out cx, out cy, out rx, out ry, out thickness);
			Graphics g = e.Graphics;
			g.SmoothingMode = Drawing2D.SmoothingMode.AntiAlias;
			for (int pass = 0; pass < 2; pass++)
			{
				float start = initialAngle;
				for (int i = 0; i < values.Length; i++)
				{
					float sweep = (float)(360.0 * (double)values[i] / total);
					Color color = i < colors.Length ? colors[i] : Color.Gray;
					PointF d = Offset(start, sweep, i, rx, ry);
					float x = cx - rx + d.X, y = cy - ry + d.Y;
					if (sweep > 0 && pass == 0)
					{
						using (Brush side = new SolidBrush(Darker(color)))
							for (float z = thickness; z > 0; z--)
								g.FillPie(side, x, y + z, 2 * rx, 2 * ry, start, sweep);
					}
					else if (sweep > 0)
					{
						using (Brush top = new SolidBrush(color))
							g.FillPie(top, x, y, 2 * rx, 2 * ry, start, sweep);
						Color edge = edgeColorType == EdgeColorType.DarkerDarkerThanSurface ? Darker(Darker(color)) : color;
						using (Pen pen = new Pen(edge, edgeLineWidth))
							g.DrawPie(pen, x, y, 2 * rx, 2 * ry, start, sweep);
						if (i < texts.Length && !string.IsNullOrEmpty(texts[i]))
						{
							double mid = (start + sweep / 2f) * Math.PI / 180.0;
							SizeF size = g.MeasureString(texts[i], Font);
							g.DrawString(texts[i], Font, Brushes.Black, cx + d.X + (float)Math.Cos(mid) * rx * 0.6f - size.Width / 2, cy + d.Y + (float)Math.Sin(mid) * ry * 0.6f - size.Height / 2);
						}
					}
					start += sweep;
				}
			}
		}

		// Index of the slice whose top face is under the point, or -1.
		int SliceAt(Point p)
		{
			double total = Total();
			if (total <= 0)
				return -1;
			float cx, cy, rx, ry, thickness;
			Geometry(out cx, out cy, out rx, out ry, out thickness);
			float start = initialAngle;
			for (int i = 0; i < values.Length; i++)
			{
				float sweep = (float)(360.0 * (double)values[i] / total);
				PointF d = Offset(start, sweep, i, rx, ry);
				double dx = p.X - cx - d.X, dy = p.Y - cy - d.Y;
				if ((dx * dx) / (rx * rx) + (dy * dy) / (ry * ry) <= 1)
				{
					double angle = Math.Atan2(dy, dx) * 180.0 / Math.PI - start;
					angle = ((angle % 360) + 360) % 360;
					if (angle < sweep)
						return i;
				}
				start += sweep;
			}
			return -1;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			int slice = SliceAt(e.Location);
			if (slice == toolTipSlice)
				return;
			toolTipSlice = slice;
			toolTip.SetToolTip(this, toolTips != null && slice >= 0 && slice < toolTips.Length ? toolTips[slice] : null);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				toolTip.Dispose();
			base.Dispose(disposing);
		}
	}
}
