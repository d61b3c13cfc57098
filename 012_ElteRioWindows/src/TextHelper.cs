/*
 * Draws a string inside a rectangle with 2-pixel side padding, clipped to that padded box and
 * placed by a ContentAlignment. The shorter PrintText overloads measure the text, and the Color
 * overloads wrap the colour in a temporary brush, so every call ends in the Brush-and-size
 * PrintText. With wrapping, GDI+ aligns the text inside the box; without it, the code computes a
 * start point from the supplied text size. PrintMultilineText places text the same way but handles
 * the clip itself, and MeasureString measures off-screen through one cached bitmap Graphics.
 */
namespace ElteRio.Windows
{
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Text;

	public static class TextHelper
	{
		/// <summary>
		/// Both paddings shrink the drawing box: a rect at X 10 with width 100 becomes X 12 with
		/// width 96, and the height is unchanged.
		/// </summary>
		public const int DEFAULT_PADDING_LEFT_TEXT_FIELD = 2;
		public const int DEFAULT_PADDING_RITE_TEXT_FIELD = 2;

		/// <summary>
		/// Both are created together on the first MeasureString call that has non-empty text and a
		/// font, then kept in static fields and shared by both MeasureString overloads.
		/// </summary>
		private static Bitmap m_MemBamp = null;
		private static Graphics m_MemGraphics = null;

		public static void PrintText(
			Graphics gfx,
			string text, Font font, Color textColor, ContentAlignment textAlignment,
			Rectangle rect, bool wrapText = false)
		{
			// Measures with the target Graphics before delegating; that size ignores padding and
			// wrapping, so it is the single-line size the point placement below works from.
			PrintText(gfx, text, font, textColor, textAlignment, rect, gfx.MeasureString(text, font), wrapText);
		}

		public static void PrintText(
			Graphics gfx,
			string text, Font font, Brush textBrush, ContentAlignment textAlignment,
			Rectangle rect, bool wrapText = false)
		{
			PrintText(gfx, text, font, textBrush, textAlignment, rect, gfx.MeasureString(text, font), wrapText);
		}



		public static void PrintText(
			Graphics gfx,
			string text, Font font, Color textColor, ContentAlignment textAlignment,
			Rectangle rect, SizeF textSize, bool wrapText = false)
		{
			if (string.IsNullOrEmpty(text)) return;

			// The brush lives only for this call, and the empty-text check above means no brush is
			// made when there is nothing to draw.
			using (Brush textBrush = new SolidBrush(textColor))
			{
				PrintText(gfx, text, font, textBrush, textAlignment, rect, textSize, wrapText);
			}
		}

		public static void PrintText(
			Graphics gfx,
			string text, Font font, Brush textBrush, ContentAlignment textAlignment,
			Rectangle rect, SizeF textSize, bool wrapText = false)
		{
			if (string.IsNullOrEmpty(text)) return;

			Rectangle rectAdjust = new Rectangle(
				rect.X + DEFAULT_PADDING_LEFT_TEXT_FIELD, rect.Y,
				rect.Width - DEFAULT_PADDING_LEFT_TEXT_FIELD - DEFAULT_PADDING_RITE_TEXT_FIELD, rect.Height);

			// Saves the caller's clip bounds so they come back when the block ends, even after the
			// early return in the wrapping branch.
			using (new GraphicsClipHelper(gfx))
			{
				// Intersecting keeps any narrower clip the caller already set, while stopping the
				// text from drawing outside the padded box.
				gfx.SetClip(rectAdjust, CombineMode.Intersect);

				using (StringFormat sf = new StringFormat())
				{
					if (wrapText)
					{
						// The typographic settings are copied into a StringFormat that this method
						// owns and disposes, and only that copy gets the alignment changes below.
						sf.FormatFlags = StringFormat.GenericTypographic.FormatFlags;
						sf.Alignment = StringFormat.GenericTypographic.Alignment;
						sf.LineAlignment = StringFormat.GenericTypographic.LineAlignment;
						sf.HotkeyPrefix = StringFormat.GenericTypographic.HotkeyPrefix;
						sf.Trimming = StringFormat.GenericTypographic.Trimming;

						// With a layout rectangle, GDI+ wraps lines and does the placing itself,
						// so each case only picks Near, Center or Far on each axis; TopLeft keeps
						// the copied defaults.
						switch (textAlignment)
						{
							case ContentAlignment.TopLeft:
								break;
							case ContentAlignment.MiddleLeft:
								sf.LineAlignment = StringAlignment.Center;
								break;
							case ContentAlignment.BottomLeft:
								sf.LineAlignment = StringAlignment.Far;
								break;
							case ContentAlignment.TopCenter:
								sf.Alignment = StringAlignment.Center;
								break;
							case ContentAlignment.BottomCenter:
								sf.Alignment = StringAlignment.Center;
								sf.LineAlignment = StringAlignment.Far;
								break;
							case ContentAlignment.TopRight:
								sf.Alignment = StringAlignment.Far;
								break;
							case ContentAlignment.MiddleRight:
								sf.Alignment = StringAlignment.Far;
								sf.LineAlignment = StringAlignment.Center;
								break;
							case ContentAlignment.BottomRight:
								sf.Alignment = StringAlignment.Far;
								sf.LineAlignment = StringAlignment.Far;
								break;
							// MiddleCenter, and any value outside the nine named ones, centres the
							// text on both axes.
							case ContentAlignment.MiddleCenter:
							default:
								sf.Alignment = StringAlignment.Center;
								sf.LineAlignment = StringAlignment.Center;
								break;
						}

						gfx.DrawString(text, font, textBrush, rectAdjust, sf);
						return;
					}

					// Without wrapping, placement is worked out from textSize, so a size measured
					// with another font or string puts the text in the wrong place.
					sf.FormatFlags = StringFormat.GenericDefault.FormatFlags;
					sf.Alignment = StringFormat.GenericDefault.Alignment;
					sf.LineAlignment = StringFormat.GenericDefault.LineAlignment;
					sf.HotkeyPrefix = StringFormat.GenericDefault.HotkeyPrefix;
					sf.Trimming = StringFormat.GenericDefault.Trimming;

					// Offsets are half the free space for middle and centre, and all of it for
					// bottom; text larger than the box gives negative offsets and the clip trims
					// it. Values outside the nine cases draw nothing.
					switch (textAlignment)
					{
						// Default.
						case ContentAlignment.TopLeft:
							// Only this case passes the rectangle as a layout box, so GDI+ lays
							// the text out within its width instead of from a single point.
							gfx.DrawString(text, font, textBrush, rectAdjust, sf);
							break;
						case ContentAlignment.MiddleLeft:
							gfx.DrawString(text, font, textBrush, rectAdjust.X, rectAdjust.Y + (rectAdjust.Height - textSize.Height) / 2, sf);
							break;
						case ContentAlignment.BottomLeft:
							gfx.DrawString(text, font, textBrush, rectAdjust.X, rectAdjust.Y + rectAdjust.Height - textSize.Height, sf);
							break;
						case ContentAlignment.TopCenter:
							gfx.DrawString(text, font, textBrush, rectAdjust.X + (rectAdjust.Width - textSize.Width) / 2, rectAdjust.Y, sf);
							break;
						case ContentAlignment.MiddleCenter:
							// For example, a box at X 12, Y 0, 96 by 20 with text 40 by 14 starts
							// the string at (40, 3).
							gfx.DrawString(text, font, textBrush, rectAdjust.X + (rectAdjust.Width - textSize.Width) / 2, rectAdjust.Y + (rectAdjust.Height - textSize.Height) / 2, sf);
							break;
						case ContentAlignment.BottomCenter:
							gfx.DrawString(text, font, textBrush, rectAdjust.X + (rectAdjust.Width - textSize.Width) / 2, rectAdjust.Y + rectAdjust.Height - textSize.Height, sf);
							break;
						case ContentAlignment.TopRight:
							// Far alignment at the point X + Width makes the string end at the
							// padded right edge, so textSize.Width is not needed.
							sf.Alignment = StringAlignment.Far;
							gfx.DrawString(text, font, textBrush, rectAdjust.X + rectAdjust.Width, rectAdjust.Y, sf);
							break;
						case ContentAlignment.MiddleRight:
							sf.Alignment = StringAlignment.Far;
							gfx.DrawString(text, font, textBrush, rectAdjust.X + rectAdjust.Width, rectAdjust.Y + (rectAdjust.Height - textSize.Height) / 2, sf);
							break;
						case ContentAlignment.BottomRight:
							sf.Alignment = StringAlignment.Far;
							gfx.DrawString(text, font, textBrush, rectAdjust.X + rectAdjust.Width, rectAdjust.Y + rectAdjust.Height - textSize.Height, sf);
							break;
					}
				}
			}
		}

		/// <summary>
		/// Uses the same placement as PrintText, but the text is not checked for empty, the clip is
		/// replaced by the padded box, and unknown alignments fall back to top-left.
		/// </summary>
		public static void PrintMultilineText(
			Graphics gfx,
			string text, Font font, Color textColor, ContentAlignment textAlignment,
			Rectangle rect, SizeF textSize, bool wrapText = false)
		{
			using (Brush textBrush = new SolidBrush(textColor))
			{
				Rectangle rectAdjust = new Rectangle(
					rect.X + DEFAULT_PADDING_LEFT_TEXT_FIELD, rect.Y,
					rect.Width - DEFAULT_PADDING_LEFT_TEXT_FIELD - DEFAULT_PADDING_RITE_TEXT_FIELD, rect.Height);
				try
				{
					// This replaces the caller's clip rather than intersecting with it.
					gfx.SetClip(rectAdjust);

					using (StringFormat sf = new StringFormat())
					{
						// In wrapping mode every case below overwrites both alignments, so only
						// the flags, hotkey prefix and trimming copied here matter there.
						if (wrapText)
						{
							sf.FormatFlags = StringFormat.GenericTypographic.FormatFlags;
							sf.Alignment = StringFormat.GenericTypographic.Alignment;
							sf.LineAlignment = StringFormat.GenericTypographic.LineAlignment;
							sf.HotkeyPrefix = StringFormat.GenericTypographic.HotkeyPrefix;
							sf.Trimming = StringFormat.GenericTypographic.Trimming;
						}
						else
						{
							sf.FormatFlags = StringFormat.GenericDefault.FormatFlags;
							sf.Alignment = StringFormat.GenericDefault.Alignment;
							sf.LineAlignment = StringFormat.GenericDefault.LineAlignment;
							sf.HotkeyPrefix = StringFormat.GenericDefault.HotkeyPrefix;
							sf.Trimming = StringFormat.GenericDefault.Trimming;
						}

						// Multilines.
						switch (textAlignment)
						{
							// Wrapped or not, this case draws into the padded rectangle, and it
							// also handles any alignment value not listed.
							case ContentAlignment.TopLeft:
							default:
								if (wrapText)
								{
									sf.Alignment = StringAlignment.Near;
									sf.LineAlignment = StringAlignment.Near;
									gfx.DrawString(text, font, textBrush, rectAdjust, sf);
								}
								else
									gfx.DrawString(text, font, textBrush, rectAdjust, sf);
								break;
							// Each remaining case pairs a rectangle-layout draw for wrapping with
							// the same point formulas PrintText uses when not wrapping.
							case ContentAlignment.MiddleLeft:
								if (wrapText)
								{
									sf.Alignment = StringAlignment.Near;
									sf.LineAlignment = StringAlignment.Center;
									gfx.DrawString(text, font, textBrush, rectAdjust, sf);
								}
								else
									gfx.DrawString(text, font, textBrush, rectAdjust.X, rectAdjust.Y + (rectAdjust.Height - textSize.Height) / 2, sf);
								break;
							case ContentAlignment.BottomLeft:
								if (wrapText)
								{
									sf.Alignment = StringAlignment.Near;
									sf.LineAlignment = StringAlignment.Far;
									gfx.DrawString(text, font, textBrush, rectAdjust, sf);
								}
								else
									gfx.DrawString(text, font, textBrush, rectAdjust.X, rectAdjust.Y + rectAdjust.Height - textSize.Height, sf);
								break;
							case ContentAlignment.TopCenter:
								if (wrapText)
								{
									sf.Alignment = StringAlignment.Center;
									sf.LineAlignment = StringAlignment.Near;
									gfx.DrawString(text, font, textBrush, rectAdjust, sf);
								}
								else
									gfx.DrawString(text, font, textBrush, rectAdjust.X + (rectAdjust.Width - textSize.Width) / 2, rectAdjust.Y, sf);
								break;
							case ContentAlignment.MiddleCenter:
								if (wrapText)
								{
									sf.Alignment = StringAlignment.Center;
									sf.LineAlignment = StringAlignment.Center;
									gfx.DrawString(text, font, textBrush, rectAdjust, sf);
								}
								else
									gfx.DrawString(text, font, textBrush, rectAdjust.X + (rectAdjust.Width - textSize.Width) / 2, rectAdjust.Y + (rectAdjust.Height - textSize.Height) / 2, sf);
								break;
							case ContentAlignment.BottomCenter:
								if (wrapText)
								{
									sf.Alignment = StringAlignment.Center;
									sf.LineAlignment = StringAlignment.Far;
									gfx.DrawString(text, font, textBrush, rectAdjust, sf);
								}
								else
									gfx.DrawString(text, font, textBrush, rectAdjust.X + (rectAdjust.Width - textSize.Width) / 2, rectAdjust.Y + rectAdjust.Height - textSize.Height, sf);
								break;
							case ContentAlignment.TopRight:
								if (wrapText)
								{
									sf.Alignment = StringAlignment.Far;
									sf.LineAlignment = StringAlignment.Near;
									gfx.DrawString(text, font, textBrush, rectAdjust, sf);
								}
								else
								{
									sf.Alignment = StringAlignment.Far;
									gfx.DrawString(text, font, textBrush, rectAdjust.X + rectAdjust.Width, rectAdjust.Y, sf);
								}
								break;
							case ContentAlignment.MiddleRight:
								if (wrapText)
								{
									sf.Alignment = StringAlignment.Far;
									sf.LineAlignment = StringAlignment.Center;
									gfx.DrawString(text, font, textBrush, rectAdjust, sf);
								}
								else
								{
									sf.Alignment = StringAlignment.Far;
									gfx.DrawString(text, font, textBrush, rectAdjust.X + rectAdjust.Width, rectAdjust.Y + (rectAdjust.Height - textSize.Height) / 2, sf);
								}
								break;
							case ContentAlignment.BottomRight:
								if (wrapText)
								{
									sf.Alignment = StringAlignment.Far;
									sf.LineAlignment = StringAlignment.Far;
									gfx.DrawString(text, font, textBrush, rectAdjust, sf);
								}
								else
								{
									sf.Alignment = StringAlignment.Far;
									gfx.DrawString(text, font, textBrush, rectAdjust.X + rectAdjust.Width, rectAdjust.Y + rectAdjust.Height - textSize.Height, sf);
								}
								break;
						}
					}
				}
				finally
				{
					// Leaves the Graphics with no clip at all, whatever clip was in place before
					// the call, even when drawing throws.
					gfx.ResetClip();
				}
			}
		}

		/// <summary>
		/// Measures on the cached bitmap Graphics, so results follow that surface's resolution
		/// rather than that of the surface later drawn on.
		/// </summary>
		public static SizeF MeasureString(string _String, Font _Font)
		{
			if (!string.IsNullOrEmpty(_String) && _Font != null)
			{
				// Both objects are rebuilt if either is null; the bitmap's 32 by 32 size does not
				// limit the measured size.
				if ((m_MemBamp == null) || (m_MemGraphics == null))
				{
					m_MemBamp = new Bitmap(32, 32);
					m_MemGraphics = Graphics.FromImage(m_MemBamp);
				}

				return m_MemGraphics.MeasureString(_String, _Font);
			}

			// Null or empty text, or a null font, measures as 0 by 0.
			return new SizeF();
		}

		public static SizeF MeasureString(string _String, Font _Font, SizeF _LayoutArea)
		{
			if (!string.IsNullOrEmpty(_String) && _Font != null)
			{
				if ((m_MemBamp == null) || (m_MemGraphics == null))
				{
					m_MemBamp = new Bitmap(32, 32);
					m_MemGraphics = Graphics.FromImage(m_MemBamp);
				}

				// The layout area lets the measurement wrap at its width, as wrapped drawing
				// would.
				return m_MemGraphics.MeasureString(_String, _Font, _LayoutArea);
			}

			return new SizeF();
		}
	}
}
