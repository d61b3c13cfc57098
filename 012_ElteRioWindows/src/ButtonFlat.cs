/*
 * Paints a rounded, theme-coloured push button itself instead of using the standard Windows Forms
 * look. OnPaint picks one of four background routines from the press state, Enabled, Focused and
 * IsDefault. OnDrawText then lays shadowed, optionally translated text over the background. Last,
 * OnPaint clips the window to the rounded outline. Every colour is read from ThemeRenderer.Theme
 * at paint time and chosen per _ButtonType, so the property setters and the theme handler only
 * need to invalidate. Fill, borders, text placement and the clip region all derive from
 * BorderRectangle, which follows ClientRectangle.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using ElteRio.Common;
using ElteRio.Windows.Theme;
using System.Diagnostics;

namespace ElteRio.Windows
{
    /// <summary>
    /// Inherits Button for its click and focus behaviour but draws everything in OnPaint; enmState
    /// is the only state the mouse handlers change, and painting reads it on each pass.
    /// </summary>
    public class ButtonFlat : Button
    {
        /// <summary>
        /// Corner radius handed to CUtility.GetPath for every fill, border and the clip region; it
        /// is stored as given, with no range check.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int m_BorderRadius = 10;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private enButtonType m_ButtonType = enButtonType.Default;
        /// <summary>
        /// Last value assigned through _DisplayText; painting never reads this field, only Text.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string m_DisplayText = "";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool m_TranslationEnabled = true;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool m_WrapText = false;
		/// <summary>
		/// Either Normal or Pressed: OnMouseDown sets Pressed and OnMouseUp sets Normal. OnPaint
		/// uses it to choose the background and OnDrawText uses it to choose the font colour.
		/// </summary>
		private enButtonState enmState;
		/// <summary>
		/// The theme handler the constructor adds to the static event; Dispose removes it.
		/// </summary>
		private Action<ElteRio.IntegrationKit.ITheme> m_ThemeChanged;

		public ButtonFlat()
			: base()
		{
			enmState = enButtonState.Normal;

			// UserPaint hands all drawing to OnPaint, AllPaintingInWmPaint folds background
			// erasing into the same paint pass, and DoubleBuffer composes off-screen, so the
			// layered fill, outlines and shadowed text appear in one step.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.DoubleBuffer, true);
			Height = 17;
			Font = new Font("Tahoma", 9.5f);

			// This handler runs for every theme change. It invalidates the button and then forces
			// an immediate repaint with the new theme colours. It holds the button only weakly, so a
			// disposed button can be collected and is no longer repainted. Dispose removes it.
			WeakReference<ButtonFlat> weakSelf = new WeakReference<ButtonFlat>(this);
			m_ThemeChanged = (theme) =>
				{
					if (weakSelf.TryGetTarget(out ButtonFlat self) && !self.IsDisposed)
					{
						self.Invalidate();
						self.Refresh();
					}
				};
			// The delegate is kept in m_ThemeChanged because removing it from the static event
			// needs this same instance.
			ThemeRenderer.OnThemeChanged += m_ThemeChanged;
		}

		protected override void Dispose(bool disposing)
		{
			// Only on explicit disposal is the handler taken out of the static event's invocation
			// list; the IsDisposed check inside the handler covers the case where it still fires.
			if (disposing)
				ThemeRenderer.OnThemeChanged -= m_ThemeChanged;
			base.Dispose(disposing);
		}

		/// <summary>
		/// Like the other underscore properties below, the setter only stores the value and
		/// invalidates, so the new radius takes effect on the next paint.
		/// </summary>
		public int _BorderRadius
		{
			get { return m_BorderRadius; }
			set { m_BorderRadius = value; Invalidate(); }
		}

		public enButtonType _ButtonType
		{
			get { return m_ButtonType; }
			set { m_ButtonType = value; Invalidate(); }
		}

		public string _DisplayText
		{
			get { return m_DisplayText; }
			// A non-blank value, or any value while translation is off, becomes Text as given. A
			// null, empty or whitespace value with translation on instead replaces Text with what
			// CLocale.GetTextByName returns for the current Text.
			set
			{
				m_DisplayText = value;

				if (!string.IsNullOrWhiteSpace(m_DisplayText) || !_TranslationEnabled)
					base.Text = m_DisplayText;
				else
					base.Text = CLocale.GetTextByName(base.Text);

				Invalidate();
			}
		}

		/// <summary>
		/// Matches the field initializer, so the designer treats true as the unchanged default.
		/// </summary>
		[DefaultValue(true)]
		public bool _TranslationEnabled
		{
			get { return m_TranslationEnabled; }
			set { m_TranslationEnabled = value; Invalidate(); }
		}

        /// <summary>
        /// When true, OnDrawText draws through TextHelper inside an inset rectangle using
        /// TextAlign, instead of centring a single DrawString call.
        /// </summary>
        public bool _WrapText
        {
            get { return m_WrapText; }
            set { m_WrapText = value; Invalidate(); }
        }

        /// <summary>
        /// Hides Button.FlatStyle: the getter passes through, but the setter ignores the assigned
        /// value and always stores FlatStyle.Standard.
        /// </summary>
        public new FlatStyle FlatStyle
        {
            get { return base.FlatStyle; }
            set { base.FlatStyle = FlatStyle.Standard; }
        }

		private Rectangle BorderRectangle
		{
			get
			{
				// Recomputed from ClientRectangle on every access, so a resize is picked up at the
				// next paint without any stored state.
				var rc = ClientRectangle;

				// Keeps a one-pixel inset on the left and top and trims width by 3. The height is
				// cut by 2 when even and by 3 when odd. Heights 24 and 25 both give 22, so with
				// width 100 the result is (1, 1, 97, 22).
				if (rc.Height % 2 == 0)
					return new Rectangle(1, 1, rc.Width - 3, rc.Height - 2);
				else
					return new Rectangle(1, 1, rc.Width - 3, rc.Height - 3);
			}
		}

        /// <summary>
        /// Strokes the rounded outline of rc with the caller's pen; the temporary path is disposed
        /// right after drawing.
        /// </summary>
        private void DrawBorder(Graphics g, Pen p, Rectangle rc)
        {
            using (var path = CUtility.GetPath(rc, _BorderRadius))
            {
                g.DrawPath(p, path);
            }
        }

        /// <summary>
        /// Builds the same rounded path as DrawBorder; only OnDrawDisabled calls it.
        /// </summary>
        private void DrawDisabledBorder(Graphics g, Pen p, Rectangle rc)
        {
            using (var path = CUtility.GetPath(rc, _BorderRadius))
            {
                g.DrawPath(p, path);
            }
        }

        /// <summary>
        /// Returns new brushes that the caller owns and must dispose; OnDrawText does so in its
        /// finally block.
        /// </summary>
        private Brush[] GetShadowBrushes()
        {
            int numberBackgrounds = 2;
            Brush[] brushes = new Brush[numberBackgrounds];
            int alpha = 35;
            // With 2 brushes and a step of 35, add_alpha is 70. Brush 0 gets alpha 70 and brush 1
            // gets alpha 35, both in the same fixed colour.
            int add_alpha = numberBackgrounds * alpha;
            for (int i = 0; i <= brushes.GetUpperBound(0); i++)
            {
                brushes[i] = new SolidBrush(Color.FromArgb(add_alpha - i * alpha, 174, 167, 124));
            }
            return brushes;
        }

		/// <summary>
		/// Used for an enabled, unpressed button that is both focused and IsDefault. It fills with
		/// the same per-type gradient as OnDrawNormal, but edges the shape with three solid
		/// outlines that fade inward instead of a diagonal gradient pen.
		/// </summary>
		private void OnDrawDefault(Graphics g)
		{
			var rc = BorderRectangle;

			using (var path = CUtility.GetPath(rc, _BorderRadius))
			{
				// If no path comes back, no background is drawn, but OnPaint still goes on to draw
				// the text and set the region.
				if (path == null) return;

				Color colFirst = ThemeRenderer.Theme.BackgroundGradientTopColor;
				Color colSecond = ThemeRenderer.Theme.BackgroundGradientBottomColor;
				Color border = ThemeRenderer.Theme.BorderDefaultColor;
				// enButtonType.Default, and any value without a case, keeps the base theme colours
				// read just above.
				switch (_ButtonType)
				{
					case enButtonType.DefaultLightLight:
						colFirst = ThemeRenderer.Theme.BackgroundGradientTopColorLightLight;
						colSecond = ThemeRenderer.Theme.BackgroundGradientBottomColorLightLight;
						border = ThemeRenderer.Theme.BorderDefaultColorLightLight;
						break;
					case enButtonType.DefaultLight:
						colFirst = ThemeRenderer.Theme.BackgroundGradientTopColorLight;
						colSecond = ThemeRenderer.Theme.BackgroundGradientBottomColorLight;
						border = ThemeRenderer.Theme.BorderDefaultColorLight;
						break;
					case enButtonType.DefaultDark:
						colFirst = ThemeRenderer.Theme.BackgroundGradientTopColorDark;
						colSecond = ThemeRenderer.Theme.BackgroundGradientBottomColorDark;
						border = ThemeRenderer.Theme.BorderDefaultColorDark;
						break;
					case enButtonType.DefaultDarkDark:
						colFirst = ThemeRenderer.Theme.BackgroundGradientTopColorDarkDark;
						colSecond = ThemeRenderer.Theme.BackgroundGradientBottomColorDarkDark;
						border = ThemeRenderer.Theme.BorderDefaultColorDarkDark;
						break;
					case enButtonType.Secondary:
						colFirst = ThemeRenderer.Theme.BackgroundGradientTopColorSecondary;
						colSecond = ThemeRenderer.Theme.BackgroundGradientBottomColorSecondary;
						border = ThemeRenderer.Theme.BorderDefaultColorSecondary;
						break;
					case enButtonType.Info:
						colFirst = ThemeRenderer.Theme.BackgroundGradientTopColorInfo;
						colSecond = ThemeRenderer.Theme.BackgroundGradientBottomColorInfo;
						border = ThemeRenderer.Theme.BorderDefaultColorInfo;
						break;
					case enButtonType.Success:
						colFirst = ThemeRenderer.Theme.BackgroundGradientTopColorSuccess;
						colSecond = ThemeRenderer.Theme.BackgroundGradientBottomColorSuccess;
						border = ThemeRenderer.Theme.BorderDefaultColorSuccess;
						break;
					case enButtonType.Warning:
						colFirst = ThemeRenderer.Theme.BackgroundGradientTopColorWarning;
						colSecond = ThemeRenderer.Theme.BackgroundGradientBottomColorWarning;
						border = ThemeRenderer.Theme.BorderDefaultColorWarning;
						break;
					case enButtonType.Danger:
						colFirst = ThemeRenderer.Theme.BackgroundGradientTopColorDanger;
						colSecond = ThemeRenderer.Theme.BackgroundGradientBottomColorDanger;
						border = ThemeRenderer.Theme.BorderDefaultColorDanger;
						break;
				}
				using (LinearGradientBrush br = new LinearGradientBrush(rc, colFirst, colSecond, LinearGradientMode.Vertical))
				{
					// Pairs each position with a share of the second colour. At the top the fill
					// is pure top colour, at 44% of the height it has moved only 8% toward the
					// bottom colour, and only the lower part shifts fully to the bottom colour.
					var Fac = new[] { 0.0f, 0.08f, 1.0f };
					var Pos = new[] { 0.0f, 0.44f, 1.0f };
					var blend = new Blend { Factors = Fac, Positions = Pos };
					br.Blend = blend;

					g.FillPath(br, path);

					using (var brLine = new SolidBrush(border))
					using (var p = new Pen(brLine))
					{
						// Reads BorderRectangle again; it equals rc because ClientRectangle has
						// not changed within this paint.
						DrawBorder(g, p, BorderRectangle);
					}

					using (var brLine = new SolidBrush(Color.FromArgb(128, border)))
					using (var p = new Pen(brLine))
					{
						// Each inner outline is one pixel further in and fainter than the last.
						// From (1, 1, 97, 22), the alpha-128 outline is at (2, 2, 95, 20) and the
						// alpha-64 outline at (3, 3, 93, 18).
						Rectangle mRectangle = new Rectangle(this.BorderRectangle.X + 1, this.BorderRectangle.Y + 1, this.BorderRectangle.Width - 2, this.BorderRectangle.Height - 2);
						DrawBorder(g, p, mRectangle);


						mRectangle.X++;
						mRectangle.Y++;
						mRectangle.Width -= 2;
						mRectangle.Height -= 2;

						using (var brLine1 = new SolidBrush(Color.FromArgb(64, border)))
						using (var p1 = new Pen(brLine1))
						{
							DrawBorder(g, p1, mRectangle);
						}
					}
				}
			}
		}

		/// <summary>
		/// Used when the button is in the Normal state and not Enabled. It fills with the per-type
		/// disabled gradient and strokes the edge with a diagonal gradient pen.
		/// </summary>
		private void OnDrawDisabled(Graphics g)
		{
			var rc = BorderRectangle;

			using (var path = CUtility.GetPath(rc, _BorderRadius))
			{
				if (path == null) return;

				var colFirst = ThemeRenderer.Theme.DisabledTopColor;
				var colSecond = ThemeRenderer.Theme.DisabledBottomColor;
				// The colour named Bottom is the gradient's start; with ForwardDiagonal the start
				// sits at the upper-left corner and the end at the lower-right.
				var borderStart = ThemeRenderer.Theme.DisabledBorderGradientBottomColor;
				var borderEnd = ThemeRenderer.Theme.DisabledBorderGradientTopColor;

				switch (_ButtonType)
				{
					case enButtonType.DefaultLightLight:
						colFirst = ThemeRenderer.Theme.DisabledTopColorLightLight;
						colSecond = ThemeRenderer.Theme.DisabledBottomColorLightLight;
						borderStart = ThemeRenderer.Theme.DisabledBorderGradientBottomColorLightLight;
						borderEnd = ThemeRenderer.Theme.DisabledBorderGradientTopColorLightLight;
						break;
					case enButtonType.DefaultLight:
						colFirst = ThemeRenderer.Theme.DisabledTopColorLight;
						colSecond = ThemeRenderer.Theme.DisabledBottomColorLight;
						borderStart = ThemeRenderer.Theme.DisabledBorderGradientBottomColorLight;
						borderEnd = ThemeRenderer.Theme.DisabledBorderGradientTopColorLight;
						break;
					case enButtonType.DefaultDark:
						colFirst = ThemeRenderer.Theme.DisabledTopColorDark;
						colSecond = ThemeRenderer.Theme.DisabledBottomColorDark;
						borderStart = ThemeRenderer.Theme.DisabledBorderGradientBottomColorDark;
						borderEnd = ThemeRenderer.Theme.DisabledBorderGradientTopColorDark;
						break;
					case enButtonType.DefaultDarkDark:
						colFirst = ThemeRenderer.Theme.DisabledTopColorDarkDark;
						colSecond = ThemeRenderer.Theme.DisabledBottomColorDarkDark;
						borderStart = ThemeRenderer.Theme.DisabledBorderGradientBottomColorDarkDark;
						borderEnd = ThemeRenderer.Theme.DisabledBorderGradientTopColorDarkDark;
						break;
					case enButtonType.Secondary:
						colFirst = ThemeRenderer.Theme.DisabledTopColorSecondary;
						colSecond = ThemeRenderer.Theme.DisabledBottomColorSecondary;
						borderStart = ThemeRenderer.Theme.DisabledBorderGradientBottomColorSecondary;
						borderEnd = ThemeRenderer.Theme.DisabledBorderGradientTopColorSecondary;
						break;
					case enButtonType.Info:
						colFirst = ThemeRenderer.Theme.DisabledTopColorInfo;
						colSecond = ThemeRenderer.Theme.DisabledBottomColorInfo;
						borderStart = ThemeRenderer.Theme.DisabledBorderGradientBottomColorInfo;
						borderEnd = ThemeRenderer.Theme.DisabledBorderGradientTopColorInfo;
						break;
					case enButtonType.Success:
						colFirst = ThemeRenderer.Theme.DisabledTopColorSuccess;
						colSecond = ThemeRenderer.Theme.DisabledBottomColorSuccess;
						borderStart = ThemeRenderer.Theme.DisabledBorderGradientBottomColorSuccess;
						borderEnd = ThemeRenderer.Theme.DisabledBorderGradientTopColorSuccess;
						break;
					case enButtonType.Warning:
						colFirst = ThemeRenderer.Theme.DisabledTopColorWarning;
						colSecond = ThemeRenderer.Theme.DisabledBottomColorWarning;
						borderStart = ThemeRenderer.Theme.DisabledBorderGradientBottomColorWarning;
						borderEnd = ThemeRenderer.Theme.DisabledBorderGradientTopColorWarning;
						break;
					case enButtonType.Danger:
						colFirst = ThemeRenderer.Theme.DisabledTopColorDanger;
						colSecond = ThemeRenderer.Theme.DisabledBottomColorDanger;
						borderStart = ThemeRenderer.Theme.DisabledBorderGradientBottomColorDanger;
						borderEnd = ThemeRenderer.Theme.DisabledBorderGradientTopColorDanger;
						break;
				}

				using (LinearGradientBrush br = new LinearGradientBrush(rc, colFirst, colSecond, LinearGradientMode.Vertical))
				{
					var Fac = new[] { 0.0f, 0.08f, 1.0f };
					var Pos = new[] { 0.0f, 0.44f, 1.0f };
					var blend = new Blend { Factors = Fac, Positions = Pos };
					br.Blend = blend;

					g.FillPath(br, path);

					using (var brB = new LinearGradientBrush(this.BorderRectangle, borderStart, borderEnd, LinearGradientMode.ForwardDiagonal))
					{
						// Reuses the fill's blend, so the border colour also stays near its start
						// colour for most of the diagonal before changing.
						brB.Blend = blend;
						using (var p = new Pen(brB))
						{
							DrawDisabledBorder(g, p, BorderRectangle);
						}
					}
				}
			}
		}

		/// <summary>
		/// Default look for an enabled, unpressed button that is not both focused and IsDefault.
		/// </summary>
		private void OnDrawNormal(Graphics g)
		{
			var rc = BorderRectangle;

			using (var path = CUtility.GetPath(rc, _BorderRadius))
			{
				if (path == null) return;

				// The fill region is the part of the rounded path that lies inside
				// BorderRectangle, so the gradient cannot spill past the rectangle.
				var rgn = new Region(BorderRectangle);
				rgn.Intersect(path);

				var colFirst = ThemeRenderer.Theme.BackgroundGradientTopColor;
				var colSecond = ThemeRenderer.Theme.BackgroundGradientBottomColor;
				var borderStart = ThemeRenderer.Theme.BorderGradientBottomColor;
				var borderEnd = ThemeRenderer.Theme.BorderGradientTopColor;

				switch (_ButtonType)
				{
					case enButtonType.DefaultLightLight:
						colFirst = ThemeRenderer.Theme.BackgroundGradientTopColorLightLight;
						colSecond = ThemeRenderer.Theme.BackgroundGradientBottomColorLightLight;
						borderStart = ThemeRenderer.Theme.BorderGradientBottomColorLightLight;
						borderEnd = ThemeRenderer.Theme.BorderGradientTopColorLightLight;
						break;
					case enButtonType.DefaultLight:
						colFirst = ThemeRenderer.Theme.BackgroundGradientTopColorLight;
						colSecond = ThemeRenderer.Theme.BackgroundGradientBottomColorLight;
						borderStart = ThemeRenderer.Theme.BorderGradientBottomColorLight;
						borderEnd = ThemeRenderer.Theme.BorderGradientTopColorLight;
						break;
					case enButtonType.DefaultDark:
						colFirst = ThemeRenderer.Theme.BackgroundGradientTopColorDark;
						colSecond = ThemeRenderer.Theme.BackgroundGradientBottomColorDark;
						borderStart = ThemeRenderer.Theme.BorderGradientBottomColorDark;
						borderEnd = ThemeRenderer.Theme.BorderGradientTopColorDark;
						break;
					case enButtonType.DefaultDarkDark:
						colFirst = ThemeRenderer.Theme.BackgroundGradientTopColorDarkDark;
						colSecond = ThemeRenderer.Theme.BackgroundGradientBottomColorDarkDark;
						borderStart = ThemeRenderer.Theme.BorderGradientBottomColorDarkDark;
						borderEnd = ThemeRenderer.Theme.BorderGradientTopColorDarkDark;
						break;
					case enButtonType.Secondary:
						colFirst = ThemeRenderer.Theme.BackgroundGradientTopColorSecondary;
						colSecond = ThemeRenderer.Theme.BackgroundGradientBottomColorSecondary;
						borderStart = ThemeRenderer.Theme.BorderGradientBottomColorSecondary;
						borderEnd = ThemeRenderer.Theme.BorderGradientTopColorSecondary;
						break;
					case enButtonType.Info:
						colFirst = ThemeRenderer.Theme.BackgroundGradientTopColorInfo;
						colSecond = ThemeRenderer.Theme.BackgroundGradientBottomColorInfo;
						borderStart = ThemeRenderer.Theme.BorderGradientBottomColorInfo;
						borderEnd = ThemeRenderer.Theme.BorderGradientTopColorInfo;
						break;
					case enButtonType.Success:
						colFirst = ThemeRenderer.Theme.BackgroundGradientTopColorSuccess;
						colSecond = ThemeRenderer.Theme.BackgroundGradientBottomColorSuccess;
						borderStart = ThemeRenderer.Theme.BorderGradientBottomColorSuccess;
						borderEnd = ThemeRenderer.Theme.BorderGradientTopColorSuccess;
						break;
					case enButtonType.Warning:
						colFirst = ThemeRenderer.Theme.BackgroundGradientTopColorWarning;
						colSecond = ThemeRenderer.Theme.BackgroundGradientBottomColorWarning;
						borderStart = ThemeRenderer.Theme.BorderGradientBottomColorWarning;
						borderEnd = ThemeRenderer.Theme.BorderGradientTopColorWarning;
						break;
					case enButtonType.Danger:
						colFirst = ThemeRenderer.Theme.BackgroundGradientTopColorDanger;
						colSecond = ThemeRenderer.Theme.BackgroundGradientBottomColorDanger;
						borderStart = ThemeRenderer.Theme.BorderGradientBottomColorDanger;
						borderEnd = ThemeRenderer.Theme.BorderGradientTopColorDanger;
						break;
				}

				using (LinearGradientBrush br = new LinearGradientBrush(rc, colFirst, colSecond, LinearGradientMode.Vertical))
				{
					var Fac = new[] { 0.0f, 0.08f, 1.0f };
					var Pos = new[] { 0.0f, 0.44f, 1.0f };
					var blend = new Blend { Factors = Fac, Positions = Pos };
					br.Blend = blend;

					// Fills through the region rather than the path.
					g.FillRegion(br, rgn);

					using (var brB = new LinearGradientBrush(this.BorderRectangle, borderStart, borderEnd, LinearGradientMode.ForwardDiagonal))
					{
						brB.Blend = blend;
						using (var p = new Pen(brB))
						{
							DrawBorder(g, p, BorderRectangle);
						}
					}
				}
			}
		}

		/// <summary>
		/// Used whenever enmState is Pressed, whatever Enabled, Focused or IsDefault say.
		/// </summary>
		private void OnDrawPressed(Graphics g)
		{
			var rc = BorderRectangle;

			using (var path = CUtility.GetPath(rc, _BorderRadius))
			{
				if (path == null) return;

				// Top and bottom colours are swapped relative to OnDrawNormal, so the vertical
				// gradient runs upside down and the face looks pressed in.
				var colFirst = ThemeRenderer.Theme.BackgroundGradientBottomColor;
				var colSecond = ThemeRenderer.Theme.BackgroundGradientTopColor;
				var borderStart = ThemeRenderer.Theme.BorderGradientBottomColor;
				var borderEnd = ThemeRenderer.Theme.BorderGradientTopColor;

				switch (_ButtonType)
				{
					case enButtonType.DefaultLightLight:
						colFirst = ThemeRenderer.Theme.BackgroundGradientBottomColorLightLight;
						colSecond = ThemeRenderer.Theme.BackgroundGradientTopColorLightLight;
						borderStart = ThemeRenderer.Theme.BorderGradientBottomColorLightLight;
						borderEnd = ThemeRenderer.Theme.BorderGradientTopColorLightLight;
						break;
					case enButtonType.DefaultLight:
						colFirst = ThemeRenderer.Theme.BackgroundGradientBottomColorLight;
						colSecond = ThemeRenderer.Theme.BackgroundGradientTopColorLight;
						borderStart = ThemeRenderer.Theme.BorderGradientBottomColorLight;
						borderEnd = ThemeRenderer.Theme.BorderGradientTopColorLight;
						break;
					case enButtonType.DefaultDark:
						colFirst = ThemeRenderer.Theme.BackgroundGradientBottomColorDark;
						colSecond = ThemeRenderer.Theme.BackgroundGradientTopColorDark;
						borderStart = ThemeRenderer.Theme.BorderGradientBottomColorDark;
						borderEnd = ThemeRenderer.Theme.BorderGradientTopColorDark;
						break;
					case enButtonType.DefaultDarkDark:
						colFirst = ThemeRenderer.Theme.BackgroundGradientBottomColorDarkDark;
						colSecond = ThemeRenderer.Theme.BackgroundGradientTopColorDarkDark;
						borderStart = ThemeRenderer.Theme.BorderGradientBottomColorDarkDark;
						borderEnd = ThemeRenderer.Theme.BorderGradientTopColorDarkDark;
						break;
					case enButtonType.Secondary:
						colFirst = ThemeRenderer.Theme.BackgroundGradientBottomColorSecondary;
						colSecond = ThemeRenderer.Theme.BackgroundGradientTopColorSecondary;
						borderStart = ThemeRenderer.Theme.BorderGradientBottomColorSecondary;
						borderEnd = ThemeRenderer.Theme.BorderGradientTopColorSecondary;
						break;
					case enButtonType.Info:
						colFirst = ThemeRenderer.Theme.BackgroundGradientBottomColorInfo;
						colSecond = ThemeRenderer.Theme.BackgroundGradientTopColorInfo;
						borderStart = ThemeRenderer.Theme.BorderGradientBottomColorInfo;
						borderEnd = ThemeRenderer.Theme.BorderGradientTopColorInfo;
						break;
					case enButtonType.Success:
						colFirst = ThemeRenderer.Theme.BackgroundGradientBottomColorSuccess;
						colSecond = ThemeRenderer.Theme.BackgroundGradientTopColorSuccess;
						borderStart = ThemeRenderer.Theme.BorderGradientBottomColorSuccess;
						borderEnd = ThemeRenderer.Theme.BorderGradientTopColorSuccess;
						break;
					case enButtonType.Warning:
						colFirst = ThemeRenderer.Theme.BackgroundGradientBottomColorWarning;
						colSecond = ThemeRenderer.Theme.BackgroundGradientTopColorWarning;
						borderStart = ThemeRenderer.Theme.BorderGradientBottomColorWarning;
						borderEnd = ThemeRenderer.Theme.BorderGradientTopColorWarning;
						break;
					case enButtonType.Danger:
						colFirst = ThemeRenderer.Theme.BackgroundGradientBottomColorDanger;
						colSecond = ThemeRenderer.Theme.BackgroundGradientTopColorDanger;
						borderStart = ThemeRenderer.Theme.BorderGradientBottomColorDanger;
						borderEnd = ThemeRenderer.Theme.BorderGradientTopColorDanger;
						break;
				}

				using (LinearGradientBrush br = new LinearGradientBrush(rc, colFirst, colSecond, LinearGradientMode.Vertical))
				{
					// The fill reaches 32% of the way to the second colour within the first 2% of
					// the height, then moves evenly to the bottom. The border pen reuses this
					// blend.
					var Fac = new[] { 0.0f, 0.32f, 1.0f };
					var Pos = new[] { 0.0f, 0.02f, 1.0f };
					var blend = new Blend { Factors = Fac, Positions = Pos };
					br.Blend = blend;

					g.FillPath(br, path);

					using (var brB = new LinearGradientBrush(this.BorderRectangle, borderStart, borderEnd, LinearGradientMode.ForwardDiagonal))
					{
						brB.Blend = blend;
						using (var p = new Pen(brB))
						{
							DrawBorder(g, p, BorderRectangle);
						}
					}
				}
			}
		}

		/// <summary>
		/// Draws shadow passes first and the main text last so the text sits on top. All shadow
		/// brushes are released even if drawing throws.
		/// </summary>
		private void OnDrawText(Graphics g)
		{
			Brush[] shadowBackgrounds = null;
			try
			{
				// With translation on, the name in Text is looked up again through CLocale on
				// every paint, so the drawn string can differ from Text.
				var text = Text;
				if (_TranslationEnabled)
					text = CLocale.GetTextByName(base.Text);

				SizeF size = g.MeasureString(text, this.Font);
				shadowBackgrounds = GetShadowBrushes();
				// Centres the measured text in BorderRectangle. With width 97 and a measured width
				// of 40, X is 1 + (97 - 40) / 2 = 29.5, and Y is found the same way from the
				// heights.
				var rc = new RectangleF(BorderRectangle.Left + (BorderRectangle.Width - size.Width) / 2,
				BorderRectangle.Top + (BorderRectangle.Height - size.Height) / 2, size.Width, size.Height);

				// Wrapped text is laid out three pixels inside the border on every side: (1, 1,
				// 97, 22) becomes (4, 4, 91, 16).
				var shadowBounds = new Rectangle(BorderRectangle.X + 3, BorderRectangle.Y + 3, BorderRectangle.Width - 6, BorderRectangle.Height - 6);
				// In single-line mode each shadow is offset by its distance from the last index.
				// Brush 0 (alpha 70) is drawn one pixel right and down, and brush 1 (alpha 35) at
				// the text's own position. In wrap mode both shadows land in shadowBounds with no
				// offset.
				for (int i = 0; i <= shadowBackgrounds.GetUpperBound(0); i++)
				{
					if (_WrapText == true)
					{
						size = TextHelper.MeasureString(text, this.Font, shadowBounds.Size);
						TextHelper.PrintText(g, text, this.Font, shadowBackgrounds[i], this.TextAlign, shadowBounds, size, true);
					}
					else
						g.DrawString(text, this.Font, shadowBackgrounds[i], rc.X + (shadowBackgrounds.GetUpperBound(0) - i), rc.Y + (shadowBackgrounds.GetUpperBound(0) - i));
				}

				// Font colours follow the same per-type pattern as the backgrounds, with the base
				// theme colours for Default or any unlisted type.
				Color cMouseDown = ThemeRenderer.Theme.MouseDownFontColor;
				Color cMouseUp = ThemeRenderer.Theme.MouseUpFontColor;
				Color cDisabled = ThemeRenderer.Theme.DisabledFontColor;
				switch (_ButtonType)
				{
					case enButtonType.DefaultLightLight:
						cMouseDown = ThemeRenderer.Theme.MouseDownFontColorLightLight;
						cMouseUp = ThemeRenderer.Theme.MouseUpFontColorLightLight;
						cDisabled = ThemeRenderer.Theme.DisabledFontColorLightLight;
						break;
					case enButtonType.DefaultLight:
						cMouseDown = ThemeRenderer.Theme.MouseDownFontColorLight;
						cMouseUp = ThemeRenderer.Theme.MouseUpFontColorLight;
						cDisabled = ThemeRenderer.Theme.DisabledFontColorLight;
						break;
					case enButtonType.DefaultDark:
						cMouseDown = ThemeRenderer.Theme.MouseDownFontColorDark;
						cMouseUp = ThemeRenderer.Theme.MouseUpFontColorDark;
						cDisabled = ThemeRenderer.Theme.DisabledFontColorDark;
						break;
					case enButtonType.DefaultDarkDark:
						cMouseDown = ThemeRenderer.Theme.MouseDownFontColorDarkDark;
						cMouseUp = ThemeRenderer.Theme.MouseUpFontColorDarkDark;
						cDisabled = ThemeRenderer.Theme.DisabledFontColorDarkDark;
						break;
					case enButtonType.Secondary:
						cMouseDown = ThemeRenderer.Theme.MouseDownFontColorSecondary;
						cMouseUp = ThemeRenderer.Theme.MouseUpFontColorSecondary;
						cDisabled = ThemeRenderer.Theme.DisabledFontColorSecondary;
						break;
					case enButtonType.Info:
						cMouseDown = ThemeRenderer.Theme.MouseDownFontColorInfo;
						cMouseUp = ThemeRenderer.Theme.MouseUpFontColorInfo;
						cDisabled = ThemeRenderer.Theme.DisabledFontColorInfo;
						break;
					case enButtonType.Success:
						cMouseDown = ThemeRenderer.Theme.MouseDownFontColorSuccess;
						cMouseUp = ThemeRenderer.Theme.MouseUpFontColorSuccess;
						cDisabled = ThemeRenderer.Theme.DisabledFontColorSuccess;
						break;
					case enButtonType.Warning:
						cMouseDown = ThemeRenderer.Theme.MouseDownFontColorWarning;
						cMouseUp = ThemeRenderer.Theme.MouseUpFontColorWarning;
						cDisabled = ThemeRenderer.Theme.DisabledFontColorWarning;
						break;
					case enButtonType.Danger:
						cMouseDown = ThemeRenderer.Theme.MouseDownFontColorDanger;
						cMouseUp = ThemeRenderer.Theme.MouseUpFontColorDanger;
						cDisabled = ThemeRenderer.Theme.DisabledFontColorDanger;
						break;
				}

				// Pressed text uses the mouse-down colour. In the Normal state, enabled text uses
				// the mouse-up colour and disabled text uses the disabled colour.
				if (enmState != enButtonState.Normal)
				{
					using (var sBr = new SolidBrush(cMouseDown))
					{
						if (_WrapText == true)
						{
							size = TextHelper.MeasureString(text, this.Font, shadowBounds.Size);
							TextHelper.PrintText(g, text, this.Font, sBr, this.TextAlign, shadowBounds, size, true);
						}
						else
							g.DrawString(text, this.Font, sBr, rc);
					}
				}
				else
				{
					if (this.Enabled)
						using (var sBr = new SolidBrush(cMouseUp))
						{
							if (_WrapText == true)
							{
								size = TextHelper.MeasureString(text, this.Font, shadowBounds.Size);
								TextHelper.PrintText(g, text, this.Font, sBr, this.TextAlign, shadowBounds, size, true);
							}
							else
								g.DrawString(text, this.Font, sBr, rc);
						}
					else
						using (var sBr = new SolidBrush(cDisabled))
						{
							if (_WrapText == true)
							{
								size = TextHelper.MeasureString(text, this.Font, shadowBounds.Size);
								TextHelper.PrintText(g, text, this.Font, sBr, this.TextAlign, shadowBounds, size, true);
							}
							else
								g.DrawString(text, this.Font, sBr, rc);
						}
				}
			}
			finally
			{
				// The null check covers a throw that happens before GetShadowBrushes returns; each
				// brush is disposed and its slot cleared.
				if (shadowBackgrounds != null && shadowBackgrounds.Length > 0)
				{
					for (int i = 0; i < shadowBackgrounds.Length; i++)
					{
						shadowBackgrounds[i].Dispose();
						shadowBackgrounds[i] = null;
					}
				}
			}
		}

		/// <summary>
		/// Base handling runs first, so Button's own mouse processing and MouseDown subscribers see
		/// the event before the visual state changes.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			base.OnMouseDown(mevent);

			// Only a single left click enters Pressed; a double click (Clicks 2) or another button
			// leaves the look unchanged.
			if (mevent.Button == MouseButtons.Left & mevent.Clicks == 1)
			{
				enmState = enButtonState.Pressed;
				Invalidate();
			}
		}

		/// <summary>
		/// Any button's release returns to Normal, even one that never set Pressed.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			base.OnMouseUp(mevent);
			enmState = enButtonState.Normal;
			Invalidate();
		}

		/// <summary>
		/// The shape and clip region derive from ClientRectangle at paint time, so invalidating is
		/// enough to redraw at the new size.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs pevent)
		{
			// The background is painted first because UserPaint leaves the whole surface to this
			// method.
			OnPaintBackground(pevent);
			var mode = pevent.Graphics.SmoothingMode;
			// Anti-aliasing smooths the rounded curves; the caller's smoothing mode is saved and
			// put back at the end.
			pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

			switch (enmState)
			{
				case enButtonState.Normal:
					if (!Enabled)
						OnDrawDisabled(pevent.Graphics);
					else
					{
						// The default-button outline appears only when the control is enabled,
						// unpressed, focused and marked IsDefault.
						if (Focused && IsDefault)
							OnDrawDefault(pevent.Graphics);
						else
							OnDrawNormal(pevent.Graphics);
					}
					break;
				case enButtonState.Pressed:
					OnDrawPressed(pevent.Graphics);
					break;
			}

			// Text runs after the background in every state, including when a background routine
			// returned early.
			OnDrawText(pevent.Graphics);

			// Widens BorderRectangle by one pixel on each side before building the clip path. For
			// a 100 by 24 control this gives (0, 0, 99, 24), so the outer outline stays inside the
			// window's shape.
			var r = new Rectangle(BorderRectangle.X - 1, BorderRectangle.Y - 1, BorderRectangle.Width + 2, BorderRectangle.Height + 2);
			// Setting Region trims the window itself to the rounded outline, so the corners
			// outside it are neither drawn nor clickable. It is rebuilt on each paint to follow
			// size and radius changes.
			Region = new Region(CUtility.GetPath(r, _BorderRadius));

			pevent.Graphics.SmoothingMode = mode;
		}
	}
}
