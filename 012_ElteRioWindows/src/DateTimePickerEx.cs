/*
 * Repaints the edge of a date-time picker after its standard painting. On each WM_PAINT it first
 * overwrites the outer frame with the background color of the nearest non-transparent ancestor, or
 * with its own BackColor when it has no parent. It then strokes a path from CUtility.GetPath,
 * using the highlight pen while focused and enabled and the plain border pen otherwise. The
 * ancestor color is searched for once and then cached in two fields.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using ElteRio.Common;

namespace ElteRio.Windows
{
	/// <summary>
	/// DateTimePickerEx
	/// </summary>
	public class DateTimePickerEx : DateTimePicker
	{
		/// <summary>
		/// Actual control border color
		/// </summary>
		private bool m_IsBackColorDetermined = false;
		/// <summary>
		/// Fallback used when no ancestor has a non-transparent BackColor; in that case the flag
		/// stays false and the search runs again on every paint.
		/// </summary>
		private Color m_DefaultBorderEraserColor = SystemColors.Control;
		
		/// <summary>
		/// Empty instance
		/// </summary>
		public DateTimePickerEx()
		{
		}
		
		//	---------------------------------------------------------------------------
		//
		//	Dispaly ablilty extender
		//
		//	---------------------------------------------------------------------------
		protected override void WndProc(ref Message m)
		{
			// The base paint runs first, so everything drawn below lands on top of the standard
			// picker.
			base.WndProc(ref m);
			
			//	Override depend on the WM
			switch (m.Msg)
			{
				//	draw border
				case CWin32NativeMethods.WM_PAINT:
				{
					using (CWindowDC _WindowDC = new CWindowDC(Handle))
					{
						//	Detect correct rectangle color
						if (this.Parent != null)
						{
							//	Determine object that has a color to make invalidate effect
							if (this.m_IsBackColorDetermined == false)
							{
								// Walks up the parent chain; for a picker inside a transparent
								// panel on a white form, the form's white is chosen and cached.
								Control _FoundParent = this.Parent;

								while (_FoundParent != null)
								{
									//	Deteced
									if (_FoundParent.BackColor != Color.Transparent)
									{
										this.m_DefaultBorderEraserColor = _FoundParent.BackColor;
										this.m_IsBackColorDetermined = true;
										break;
									}

									//	Move upward
									_FoundParent = _FoundParent.Parent;
								}
							}

							//	Add one pixel blank
							using (Pen _EraserColor = new Pen(this.m_DefaultBorderEraserColor, 2))
							{
								// The rectangle ends at Width - 1 and Height - 1 so the 2-pixel
								// stroke follows the control's outer edge rather than falling
								// outside it.
								_WindowDC.Graphics.DrawRectangle(_EraserColor, 0, 0, this.Width - 1, this.Height - 1);
							}
						}
						else
						{
							//	Add one pixel blank
							using (Pen _EraserColor = new Pen(this.BackColor, 2))
							{
								_WindowDC.Graphics.DrawRectangle(_EraserColor, 0, 0, this.Width - 1, this.Height - 1);
							}
						}

						//	Focused
						if (this.Focused && this.Enabled)
						{
							// DisplayRectangle is shrunk by one pixel in width and height so the
							// right and bottom strokes stay inside the control; a null path from
							// GetPath skips the border.
							using (GraphicsPath _Path = CUtility.GetPath(new Rectangle(DisplayRectangle.X, DisplayRectangle.Y, DisplayRectangle.Width - 1, DisplayRectangle.Height - 1), 8))
							{
								if (_Path != null) _WindowDC.Graphics.DrawPath(UIConstants.ControlBorderHighlightColorPen, _Path);
							}
						}
						else
						{
							using (GraphicsPath _Path = CUtility.GetPath(new Rectangle(DisplayRectangle.X, DisplayRectangle.Y, DisplayRectangle.Width - 1, DisplayRectangle.Height - 1), 8))
							{
								if (_Path != null) _WindowDC.Graphics.DrawPath(UIConstants.ControlBorderColorPen, _Path);
							}
						}
					}
					break;
				}
			}
		}
	}
}
