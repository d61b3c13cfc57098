/*
 * Draws a rounded, themed badge label. It is a Label that paints its own gradient fill, layered
 * outline and shadowed text, with colours taken from the current ThemeRenderer theme according to
 * badge type, Enabled and the inverse flag. OnPaint runs the same order on every paint:
 * background, then OnDrawDisabled or OnDrawDefault for fill and outline, then OnDrawText, and last
 * it clips the control's Region to the rounded outline. All of these layers share the
 * BorderRectangle geometry and the corner radius, so they line up. Property setters store the
 * value and invalidate, and a theme change forces an immediate repaint through a handler that
 * holds the badge only weakly.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Security;
using System.Drawing.Design;
using ElteRio.Common;
using ElteRio.Windows.Theme;

namespace ElteRio.Windows
{
	/// <summary>
	/// All painting is done by this class, so Text, Font, Enabled and TextAlign are read by the
	/// drawing code below rather than by the base Label renderer. TextAlign is honoured only when
	/// _WrapText is on; otherwise the text is centred.
	/// </summary>
	public class Badge : Label
	{
		#region VAR.

		#region PUBLIC

		/// <summary>
		/// Corner radius passed to CUtility.GetPath for the fill, for every outline and for the
		/// clipping Region. It defaults to 20.
		/// </summary>
		public int _BorderRadius
		{
			get { return m_BorderRadius; }
			set
			{
				m_BorderRadius = value;
				Invalidate();
			}
		}
		/// <summary>
		/// Chooses which set of theme colours the fill, outline and text use. A value with no case
		/// in the switches keeps the base theme colours that each draw method assigns first.
		/// </summary>
		public enBadgeType _BadgeType
		{
			get { return m_BadgeType; }
			set { m_BadgeType = value; Invalidate(); }
		}
		/// <summary>
		/// Stores the value and sets Text from it when it is non-blank or translation is off. When
		/// the value is blank and translation is on, Text is instead replaced by the CLocale name
		/// lookup of its current value.
		/// </summary>
		public string _DisplayText
		{
			get { return m_DisplayText; }
			set
			{
				m_DisplayText = value;
				if (!string.IsNullOrWhiteSpace(m_DisplayText) || _TranslationEnabled == false)
					Text = m_DisplayText;
				else
					Text = Common.CLocale.GetTextByName(Text);

				Invalidate();
			}
		}
		/// <summary>
		/// Also read at paint time: while this is true, OnDrawText looks Text up through
		/// CLocale.GetTextByName on every paint, so Text can hold a name rather than the shown
		/// string. The designer default of true matches the field's initial value.
		/// </summary>
		[DefaultValue(true)]
		public bool _TranslationEnabled
		{
			get { return m_TranslationEnabled; }
			set { m_TranslationEnabled = value; Invalidate(); }
		}

		/// <summary>
		/// When true, TextHelper lays the text out inside a rectangle inset 3 pixels from the
		/// border and honours TextAlign. When false, the text is drawn on one line, centred in the
		/// border rectangle.
		/// </summary>
		public bool _WrapText
		{
			get { return m_WrapText; }
			set { m_WrapText = value; Invalidate(); }
		}
		/// <summary>
		/// Whatever value is assigned, the base style is set to FixedSingle; the getter reports the
		/// base value.
		/// </summary>
		public new BorderStyle BorderStyle
		{
			get { return base.BorderStyle; }
			set { base.BorderStyle = BorderStyle.FixedSingle; Invalidate(); }
		}
		/// <summary>
		/// Whatever value is assigned, the base style is set to Standard; the getter reports the
		/// base value.
		/// </summary>
		public new FlatStyle FlatStyle
		{
			get { return base.FlatStyle; }
			set { base.FlatStyle = FlatStyle.Standard; Invalidate(); }
		}
		/// <summary>
		/// Inverse mode draws only a coloured outline with no fill, draws the text in that outline
		/// colour, and gives both shadow copies the same alpha.
		/// </summary>
		public bool _Inverse
		{
			get { return m_Inverse; }
			set { m_Inverse = value; Invalidate(); }
		}

		/// <summary>
		/// Forwards to Label.AutoSize and only adds the designer default of false, which matches
		/// what the constructor sets.
		/// </summary>
		[DefaultValue(false)]
		public new bool AutoSize
		{
			get { return base.AutoSize; }
			set { base.AutoSize = value; Invalidate(); }
		}


		/// <summary>
		/// Inset one pixel at the top and left, three at the right, and two or three at the bottom,
		/// so the height is always even. A 125x30 client gives (1,1,122,28), and a 125x31 client
		/// also gives (1,1,122,28).
		/// </summary>
		private Rectangle BorderRectangle
		{
			get
			{
				Rectangle ret = ClientRectangle;
				if (ret.Height % 2 == 0)
					return new Rectangle(1, 1, ret.Width - 3, ret.Height - 2        );
				else
					return new Rectangle(1, 1, ret.Width - 3, ret.Height - 3);
			}
		}
		#endregion
		#region PRIVATE
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int m_BorderRadius = 20;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private enBadgeType m_BadgeType = enBadgeType.Info;

 		/// <summary>
 		/// Last value given to _DisplayText; painting reads Text, not this field.
 		/// </summary>
 		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string m_DisplayText = "";

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool m_TranslationEnabled = true;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool m_WrapText = false;
		bool m_Inverse;

		#endregion

		#endregion

		#region CTOR/INIT

		/// <summary>
		/// Creates a 125x30 badge in Tahoma 10 with owner-drawn, double-buffered painting. AutoSize
		/// is switched off through the base property, since the shadowing property only forwards to
		/// it.
		/// </summary>
		public Badge()
		{
			base.AutoSize = false;
			// UserPaint together with AllPaintingInWmPaint sends all drawing through OnPaint.
			// DoubleBuffer keeps the layered fill, outline and text from flickering.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			Width = 125;
			Height = 30;
			Font = new Font("Tahoma", 10f);
			// A theme switch repaints at once so that fill, border and text pick up the new theme
			// colours.
			// The handler holds the badge only weakly, so a closed badge can be collected and is
			// no longer repainted.
			WeakReference weakSelf = new WeakReference(this);
			ThemeRenderer.OnThemeChanged += (theme) => {
				Badge self = weakSelf.Target as Badge;
				// After the badge has been collected or disposed, the handler stays attached to
				// the shared event and returns at once on each theme change.
				if (self == null || self.IsDisposed || self.Disposing) return;
				self.Invalidate();
				// Refresh after Invalidate paints synchronously, instead of waiting for a later
				// pass of the message loop.
				self.Refresh();
			};
		}

		#endregion

		#region FUNC.

		#region GDI+

		/// <summary>
		/// Strokes the rounded outline of rc with the given pen. The caller creates the pen and
		/// decides its lifetime.
		/// </summary>
		private void DrawBorder(Graphics g, Pen p, Rectangle rc)
		{
			using (GraphicsPath path = CUtility.GetPath(rc, m_BorderRadius))
				g.DrawPath(p, path);
		}
		/// <summary>
		/// Strokes the rounded outline for the disabled state. The pen passed in from
		/// OnDrawDisabled carries a diagonal gradient brush.
		/// </summary>
		private void DrawDisabledBorder(Graphics g, Pen p, Rectangle rc)
		{
			using (GraphicsPath path = CUtility.GetPath(rc, m_BorderRadius))
				g.DrawPath(p, path);
		}
		/// <summary>
		/// Paints the fill and outline of an enabled badge. Normal mode fills the rounded path with
		/// a vertical gradient. It then strokes three nested outlines in the type's colour, each
		/// inset one pixel more than the last: first in the colour as given, then at alpha 128,
		/// then at alpha 64, which softens the edge. Inverse mode skips the fill and strokes one
		/// outline in the type's BorderDefault colour.
		/// </summary>
		private void OnDrawDefault(Graphics g)
		{
			Rectangle rc = BorderRectangle;
			using (GraphicsPath path = CUtility.GetPath(rc, m_BorderRadius))
			{
				// When CUtility.GetPath returns null, nothing is filled or stroked and only the
				// background remains.
				if (path == null) return;

				// Starts from the base theme colour, so a badge type without a case still paints.
				Color topColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColor;
				Color bottomColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColor;
				Color borderColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColor;
				if (_Inverse == false)
				{
					switch (_BadgeType)
					{
						case enBadgeType.DefaultLightLight:
							topColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColorLightLight;
							bottomColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColorLightLight;
							borderColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColorLightLight;
							break;
						case enBadgeType.DefaultLight:
							topColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColorLight;
							bottomColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColorLight;
							borderColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColorLight;
							break;
						case enBadgeType.DefaultDark:
							topColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColorDark;
							bottomColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColorDark;
							borderColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColorDark;
							break;
						case enBadgeType.DefaultDarkDark:
							topColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColorDarkDark;
							bottomColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColorDarkDark;
							borderColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColorDarkDark;
							break;
						case enBadgeType.Secondary:
							topColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColorSecondary;
							bottomColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColorSecondary;
							borderColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColorSecondary;
							break;
						case enBadgeType.Info:
							topColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColorInfo;
							bottomColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColorInfo;
							borderColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColorInfo;
							break;
						case enBadgeType.Success:
							topColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColorSuccess;
							bottomColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColorSuccess;
							borderColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColorSuccess;
							break;
						case enBadgeType.Warning:
							topColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColorWarning;
							bottomColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColorWarning;
							borderColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColorWarning;
							break;
						case enBadgeType.Danger:
							topColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColorDanger;
							bottomColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColorDanger;
							borderColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColorDanger;
							break;
						default:
							break;

					}
					// Vertical gradient over the border rectangle, running from topColor at the
					// top to bottomColor at the bottom.
					using (LinearGradientBrush gradientBrush = new LinearGradientBrush(rc, topColor, bottomColor, LinearGradientMode.Vertical))
					{
						//Blend
						float[] relativeIntensities = new float[] { 0f, 0.08f, 1f };
						float[] relativePositions = new float[] { 0f, 0.44f, 1f };

						// Each blend factor is the share of bottomColor at a relative position: 0
						// at the top, only 0.08 at 44% of the height, and 1 at the bottom. The top
						// colour therefore dominates the upper half.
						Blend blend = new Blend();
						blend.Factors = relativeIntensities;
						blend.Positions = relativePositions;

						gradientBrush.Blend = blend;

						// The fill goes down before the outlines so the strokes sit on top of its
						// edge.
						g.FillPath(gradientBrush, path);
						using (SolidBrush borderBrush = new SolidBrush(borderColor))
						{
							using (Pen borderPen = new Pen(borderBrush))
								DrawBorder(g, borderPen, BorderRectangle);
							using (SolidBrush borderBrush2 = new SolidBrush(Color.FromArgb(128, borderColor)))
							{
								using (Pen borderPen2 = new Pen(borderBrush2))
								{
									// Example with a 125x30 client: the outer ring is
									// (1,1,122,28), this ring is (2,2,120,26) at alpha 128, and
									// the next is (3,3,118,24) at alpha 64.
									Rectangle rc2 = new Rectangle(BorderRectangle.X + 1, BorderRectangle.Y + 1, BorderRectangle.Width - 2, BorderRectangle.Height - 2);
									DrawBorder(g, borderPen2, rc2);
									rc2.X += 1;
									rc2.Y += 1;
									rc2.Width -= 2;
									rc2.Height -= 2;
									using (SolidBrush borderBrush3 = new SolidBrush(Color.FromArgb(64, borderColor)))
									{
										using (Pen borderPen3 = new Pen(borderBrush3))
											DrawBorder(g, borderPen3, rc2);
									}
								}
							}
						}
					}
					// Returning here stops the inverse drawing below from also running over the
					// normal badge.
					return;
				}
				#region INVERSE
				// Inverse mode draws only the outline, in the BorderDefault colour for the badge
				// type.
				topColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColorSecondary;
				bottomColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BackgroundGradientTopColorSecondary;
				borderColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BorderDefaultColor;

				switch (_BadgeType)
				{
					case enBadgeType.DefaultLightLight:
						borderColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BorderDefaultColorLightLight;
						break;
					case enBadgeType.DefaultLight:
						borderColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BorderDefaultColorLight;
						break;
					case enBadgeType.DefaultDark:
						borderColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BorderDefaultColorDark;
						break;
					case enBadgeType.DefaultDarkDark:
						borderColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BorderDefaultColorDarkDark;
						break;
					case enBadgeType.Secondary:
						borderColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BorderDefaultColorSecondary;
						break;
					case enBadgeType.Info:
						borderColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BorderDefaultColorInfo;
						break;
					case enBadgeType.Success:
						borderColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BorderDefaultColorSuccess;
						break;
					case enBadgeType.Warning:
						borderColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BorderDefaultColorWarning;
						break;
					case enBadgeType.Danger:
						borderColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BorderDefaultColorDanger;
						break;
					default:
						break;

				}
				using (SolidBrush borderBrush = new SolidBrush(borderColor))
				{
					using (Pen borderPen = new Pen(borderBrush))
						DrawBorder(g, borderPen, BorderRectangle);
				}
				#endregion
			}
		}
		/// <summary>
		/// Paints a disabled badge. It fills a vertical gradient from the type's disabled top
		/// colour to its bottom colour, using the same blend as the enabled fill. It then strokes
		/// one outline with a diagonal gradient brush between two border colours. The inverse flag
		/// is not read here, so a disabled inverse badge is still filled.
		/// </summary>
		private void OnDrawDisabled(Graphics g)
		{
			Rectangle rc = BorderRectangle;
			using (GraphicsPath path = CUtility.GetPath(rc, m_BorderRadius))
			{
				if (path == null) return;

				Color topColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledTopColor;
				Color bottomColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledBottomColor;
				Color borderColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledBorderGradientTopColor;
				Color borderColor2 = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledBorderGradientTopColor;

				switch (_BadgeType)
				{
					case enBadgeType.DefaultLightLight:
						topColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledTopColorLightLight;
						bottomColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledBottomColorLightLight;
						borderColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledBorderGradientTopColorLightLight;
						borderColor2 = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledBorderGradientTopColorLightLight;
						break;
					case enBadgeType.DefaultLight:
						topColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledTopColorLight;
						bottomColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledBottomColorLight;
						borderColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledBorderGradientTopColorLight;
						borderColor2 = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledBorderGradientTopColorLight;
						break;
					case enBadgeType.DefaultDark:
						topColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledTopColorDark;
						bottomColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledBottomColorDark;
						borderColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledBorderGradientTopColorDark;
						borderColor2 = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledBorderGradientTopColorDark;
						break;
					case enBadgeType.DefaultDarkDark:
						topColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledTopColorDarkDark;
						bottomColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledBottomColorDarkDark;
						borderColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledBorderGradientTopColorDarkDark;
						borderColor2 = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledBorderGradientTopColorDarkDark;
						break;
					case enBadgeType.Secondary:
						topColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledTopColorSecondary;
						bottomColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledBottomColorSecondary;
						borderColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledBorderGradientTopColorSecondary;
						borderColor2 = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledBorderGradientTopColorSecondary;
						break;
					case enBadgeType.Info:
						topColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledTopColorInfo;
						bottomColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledBottomColorInfo;
						borderColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledBorderGradientTopColorInfo;
						borderColor2 = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledBorderGradientTopColorInfo;
						break;
					case enBadgeType.Success:
						topColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledTopColorSuccess;
						bottomColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledBottomColorSuccess;
						borderColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledBorderGradientTopColorSuccess;
						borderColor2 = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledBorderGradientTopColorSuccess;
						break;
					case enBadgeType.Warning:
						topColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledTopColorWarning;
						bottomColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledBottomColorWarning;
						borderColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledBorderGradientTopColorWarning;
						borderColor2 = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledBorderGradientTopColorWarning;
						break;
					case enBadgeType.Danger:
						topColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledTopColorDanger;
						bottomColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledBottomColorDanger;
						borderColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledBorderGradientTopColorDanger;
						borderColor2 = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledBorderGradientTopColorDanger;
						break;
					default:
						break;

				}
				using (LinearGradientBrush gradientBrush = new LinearGradientBrush(rc, topColor, bottomColor, LinearGradientMode.Vertical))
				{
					//Blend
					float[] relativeIntensities = new float[] { 0f, 0.08f, 1f };
					float[] relativePositions = new float[] { 0f, 0.44f, 1f };

					Blend blend = new Blend();
					blend.Factors = relativeIntensities;
					blend.Positions = relativePositions;

					gradientBrush.Blend = blend;

					g.FillPath(gradientBrush, path);

					// The border brush reuses the fill blend, so the diagonal gradient follows the
					// same 0, 0.08, 1 curve. The using block below disposes this brush after the
					// stroke.
					LinearGradientBrush borderBrush = new LinearGradientBrush(BorderRectangle, borderColor, borderColor2, LinearGradientMode.ForwardDiagonal);
					borderBrush.Blend = blend;
					using (LinearGradientBrush borderPen = borderBrush)
						DrawDisabledBorder(g, new Pen(borderPen), BorderRectangle);
				}
			}
		}
	
		/// <summary>
		/// Draws the label text over the fill: first the shadow copies from GetShadowBrushes, then
		/// the text itself in a colour chosen by badge type, inverse mode and Enabled. Without
		/// wrapping, the string is measured once and centred in BorderRectangle, and each shadow is
		/// drawn offset down and right. With wrapping, TextHelper lays the text into the inset
		/// rectangle and the shadows land directly under the text.
		/// </summary>
		private void OnDrawText(Graphics g)
		{
			// Declared outside the try so the finally block can dispose the shadow brushes even if
			// measuring or drawing throws.
			Brush[] brushArray = null;
			try
			{
				string sText = Text;
				if (_TranslationEnabled)
				{
					// The lookup runs on every paint; Text itself is left unchanged.
					sText = Common.CLocale.GetTextByName(Text);
				}
				SizeF buttonStringSizeF = g.MeasureString(sText, Font);
				Brush[] shadowBrushes = brushArray = GetShadowBrushes();
				// Centres the measured string. With BorderRectangle (1,1,122,28) and a 60x16
				// string, X = 1 + 31 = 32 and Y = 1 + 6 = 7.
				RectangleF currentTextRectangle = new RectangleF((BorderRectangle.Left + ((BorderRectangle.Width - buttonStringSizeF.Width) / 2f)), (BorderRectangle.Top + ((BorderRectangle.Height - buttonStringSizeF.Height) / 2f)), buttonStringSizeF.Width, buttonStringSizeF.Height);

				int lastBrushIndex = shadowBrushes.GetUpperBound(0);
				// The wrap area is BorderRectangle inset 3 on each side, so (1,1,122,28) becomes
				// (4,4,116,22).
				Rectangle rectangle = new Rectangle((BorderRectangle.X + 3), (BorderRectangle.Y + 3), (BorderRectangle.Width - 6), (BorderRectangle.Height - 6));
				for (int i = 0; i <= lastBrushIndex; i = checked(i + 1))
				{
					if (_WrapText == true)
					{
						// Measured again against the wrap area on each pass; TextHelper uses
						// TextAlign for placement inside the rectangle.
						buttonStringSizeF = TextHelper.MeasureString(sText, Font, new Size(rectangle.Width, rectangle.Height));
						TextHelper.PrintText(g, sText,
																				Font,
																				shadowBrushes[i],
																				TextAlign,
																				rectangle,
																				buttonStringSizeF, true);
					}
					else
					{
						// Brush i is offset by (last index - i) pixels on both axes. With two
						// brushes in normal mode, the alpha 70 copy sits 1 pixel down and right,
						// and the alpha 35 copy sits exactly under the text.
						g.DrawString(sText, Font, shadowBrushes[i], currentTextRectangle.X + (shadowBrushes.GetUpperBound(0) - i), currentTextRectangle.Y + (shadowBrushes.GetUpperBound(0) - i));
					}
				}
				// These base theme values cover badge types with no case below. Enabled text is
				// drawn with mouseDownFontColor and disabled text with disabledFontColor.
				Color mouseOverFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.MouseDownFontColor;
				Color mouseDownFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.MouseUpFontColor;
				Color disabledFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledFontColor;

				if (_Inverse == false)
				{
					switch (_BadgeType)
					{
						case enBadgeType.DefaultLightLight:
							mouseOverFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.MouseDownFontColorLightLight;
							mouseDownFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.MouseUpFontColorLightLight;
							disabledFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledFontColorLightLight;
							break;
						case enBadgeType.DefaultLight:
							mouseOverFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.MouseDownFontColorLight;
							mouseDownFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.MouseUpFontColorLight;
							disabledFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledFontColorLight;
							break;
						case enBadgeType.DefaultDark:
							mouseOverFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.MouseDownFontColorDark;
							mouseDownFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.MouseUpFontColorDark;
							disabledFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledFontColorDark;
							break;
						case enBadgeType.DefaultDarkDark:
							mouseOverFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.MouseDownFontColorDarkDark;
							mouseDownFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.MouseUpFontColorDarkDark;
							disabledFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledFontColorDarkDark;
							break;
						case enBadgeType.Secondary:
							mouseOverFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.MouseDownFontColorSecondary;
							mouseDownFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.MouseUpFontColorSecondary;
							disabledFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledFontColorSecondary;
							break;
						case enBadgeType.Info:
							mouseOverFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.MouseDownFontColorInfo;
							mouseDownFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.MouseUpFontColorInfo;
							disabledFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledFontColorInfo;
							break;
						case enBadgeType.Success:
							mouseOverFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.MouseDownFontColorSuccess;
							mouseDownFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.MouseUpFontColorSuccess;
							disabledFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledFontColorSuccess;
							break;
						case enBadgeType.Warning:
							mouseOverFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.MouseDownFontColorWarning;
							mouseDownFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.MouseUpFontColorWarning;
							disabledFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledFontColorWarning;
							break;
						case enBadgeType.Danger:
							mouseOverFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.MouseDownFontColorDanger;
							mouseDownFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.MouseUpFontColorDanger;
							disabledFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.DisabledFontColorDanger;
							break;
						default:
							break;

					}
				}
				else
				{
					// Inverse text takes the type's BorderDefault colour, the same colour
					// OnDrawDefault uses for the inverse outline, so text and outline match. The
					// disabled colour keeps the base theme value.
					switch (_BadgeType)
					{
						case enBadgeType.DefaultLightLight:
							mouseDownFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BorderDefaultColorLightLight;
							break;
						case enBadgeType.DefaultLight:
							mouseDownFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BorderDefaultColorLight;
							break;
						case enBadgeType.DefaultDark:
							mouseDownFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BorderDefaultColorDark;
							break;
						case enBadgeType.DefaultDarkDark:
							mouseDownFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BorderDefaultColorDarkDark;
							break;
						case enBadgeType.Secondary:
							mouseDownFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BorderDefaultColorSecondary;
							break;
						case enBadgeType.Info:
							mouseDownFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BorderDefaultColorInfo;
							break;
						case enBadgeType.Success:
							mouseDownFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BorderDefaultColorSuccess;
							break;
						case enBadgeType.Warning:
							mouseDownFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BorderDefaultColorWarning;
							break;
						case enBadgeType.Danger:
							mouseDownFontColor = ElteRio.Windows.Theme.ThemeRenderer.Theme.BorderDefaultColorDanger;
							break;
						default:
							break;

					}
				}
				// The shadows above were drawn in both states; only the final text colour depends
				// on Enabled.
				if (Enabled == true)
				{
					using (SolidBrush sBrush = new SolidBrush(mouseDownFontColor))
					{
						if (_WrapText == true)
						{
							buttonStringSizeF = TextHelper.MeasureString(sText, Font, new Size(rectangle.Width, rectangle.Height));
							TextHelper.PrintText(g, sText,
																					Font,
																					(Brush)sBrush,
																					TextAlign,
																					rectangle,
																					buttonStringSizeF, true);
						}
						else
						{
							g.DrawString(sText, Font, (Brush)sBrush, currentTextRectangle);
						}
					}
				}
				else
				{
					using (SolidBrush sBrush = new SolidBrush(disabledFontColor))
					{
						if (_WrapText == true)
						{
							buttonStringSizeF = TextHelper.MeasureString(sText, Font, new Size(rectangle.Width, rectangle.Height));
							TextHelper.PrintText(g, sText,
																					Font,
																					(Brush)sBrush,
																					TextAlign,
																					rectangle,
																					buttonStringSizeF, true);
						}
						else
						{
							g.DrawString(sText, Font, (Brush)sBrush, currentTextRectangle);
						}
					}
				}
			}
			finally
			{
				// Frees each shadow brush after drawing, whether the method ends normally or by an
				// exception.
				if (brushArray != null && brushArray.Length > 0)
					for (int i = 0; i < brushArray.Length; i++)
					{
						brushArray[i].Dispose();
						brushArray[i] = null;
					}
			}
		}

		/// <summary>
		/// Builds the shadow brushes: maxRanges brushes in one fixed RGB colour whose alpha falls
		/// by stepSize. With 2 and 35, shadowIntensity is 70, so normal mode gives alphas 70 and
		/// 35, and inverse mode gives 35 for both. The caller disposes the brushes.
		/// </summary>
		private Brush[] GetShadowBrushes()
		{
			int maxRanges = 2;
			int stepSize = 35;
			// maxRanges - 1 + 1 is simply maxRanges, here 2. The checked arithmetic throws
			// OverflowException instead of wrapping.
			Brush[] brushArray = new Brush[checked(maxRanges - 1 + 1)];
			int shadowIntensity = checked(maxRanges * stepSize);
			int lastBrushIndex = brushArray.GetUpperBound(0);
			if (_Inverse == false)
			{
				for (int i = 0; i <= lastBrushIndex; i = checked(i + 1))
					brushArray[i] = new SolidBrush(Color.FromArgb(checked(shadowIntensity - (i * stepSize)), 174, 167, 124));
			}
			else
			{
				for (int i = 0; i <= lastBrushIndex; i = checked(i + 1))
					brushArray[i] = new SolidBrush(Color.FromArgb(checked(shadowIntensity - (stepSize)), 174, 167, 124));
			}
			return brushArray;
		}

		#endregion
		#endregion

		#region OVERRIDE

		/// <summary>
		/// Repaints so that BorderRectangle, the outlines and the clipping Region are recomputed
		/// for the new size.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			Invalidate();
		}
		protected override void OnPaint(PaintEventArgs pevent)
		{
			OnPaintBackground(pevent);
			// Saves the current smoothing mode so it can be restored after the anti-aliased
			// drawing.
			SmoothingMode sm = pevent.Graphics.SmoothingMode;
			pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			if (!Enabled)
			{
				OnDrawDisabled(pevent.Graphics);
			}
			else
			{
				OnDrawDefault(pevent.Graphics);
			}
			OnDrawText(pevent.Graphics);
			// The Region rectangle is one pixel larger than BorderRectangle on every side, so the
			// outermost stroke is not clipped. For a 125x30 client it is (0,0,124,30).
			Rectangle rc2 = new Rectangle(BorderRectangle.X - 1, BorderRectangle.Y - 1, BorderRectangle.Width + 2, BorderRectangle.Height + 2);
			// Clips the control window to the rounded shape, so the parent shows through outside
			// the outline. It is rebuilt on every paint and so follows changes in size and radius.
			Region = new Region(CUtility.GetPath(rc2, m_BorderRadius));
			pevent.Graphics.SmoothingMode = sm;
		}


		#endregion

	}
}
