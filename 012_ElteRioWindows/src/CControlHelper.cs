/*
 * Builds a closed pill-shaped path in a rectangle, with straight top and bottom edges between half
 * circles whose diameter is rc.Height; any exception yields null.
 */
namespace ElteRio.Windows
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;

	public static class CControlHelper
	{
		public static GraphicsPath GetOvalGraphicPath(Rectangle rc)
		{
			try
			{
				// A height of 21 gives 1, which moves each end of the bottom edge inward by one
				// pixel.
				int nAdjustCorrect = Convert.ToInt32((rc.Height % 2) != 0 ? 1 : 0);

				GraphicsPath g = new GraphicsPath();

				g.AddLine(rc.Left + (float)(rc.Height / 2d), rc.Top, rc.Right - (float)(rc.Height / 2d), rc.Top);
				g.AddArc(checked(rc.Right - rc.Height), rc.Top, rc.Height, rc.Height, 270, 180);
				g.AddLine(rc.Right - (float)(rc.Height / 2d) - nAdjustCorrect, rc.Bottom, rc.Left + (float)(rc.Height / 2d) + nAdjustCorrect, rc.Bottom);
				g.AddArc(rc.Left, rc.Top, rc.Height, rc.Height, 90, 180);

				return g;
			}
			catch
			{
				return null;
			}
		}
	}
}
