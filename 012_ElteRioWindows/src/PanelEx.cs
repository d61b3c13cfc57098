/*
 * Draws a group-box frame around a standard panel and keeps the panel's content inside that frame.
 * The Padding property stores the requested inner spacing, while the base padding actually applied
 * is that value plus the Margin on each side. OnPaint then draws the frame over the whole control,
 * using the disabled style whenever Enabled is false.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace ElteRio.Windows
{
    /// <summary>
    /// Panel drawn with a group box border
    /// </summary>
    public class PanelEx : System.Windows.Forms.Panel
    {
        #region Attributes
        /// <summary>
        /// Holds the padding the caller asked for; the base Padding also adds Margin on each side,
        /// so the two differ.
        /// </summary>
        private Padding m_Padding = new Padding(3, 3, 3, 3);
        #endregion

        #region Public method
        [DefaultValue(typeof(Padding), "3, 3, 3, 3")]
        public new Padding Padding
        {
            get
            {
                return m_Padding;
            }
            set
            {
                m_Padding = value;
                // Uses the Margin as it is when Padding is set; a later change to Margin alone
                // does not update the base padding.
                base.Padding = new Padding(m_Padding.Left + Margin.Left,
                    m_Padding.Top + Margin.Top,
                    m_Padding.Right + Margin.Right,
                    m_Padding.Bottom + Margin.Bottom);
                // Invalidate marks the control for repainting and Refresh repaints it at once, so
                // the frame and the new padding show up immediately.
                this.Invalidate();
                this.Refresh();
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public PanelEx()
            : base()
        {
            // With the default 3-pixel padding and a Margin of 3, for example, the content is
            // inset by 6 pixels on each side.
            base.Padding = new Padding(m_Padding.Left + Margin.Left,
                m_Padding.Top + Margin.Top,
                m_Padding.Right + Margin.Right,
                m_Padding.Bottom + Margin.Bottom);
        }
        #endregion

        #region Override method
        /// <summary>
        /// Override method
        /// </summary>
        /// <param name="e">The event data</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.Visible)
            {
                // The rectangle is one pixel smaller than the control so the right and bottom
                // frame edges fall inside the drawable area.
                GroupBoxRenderer.DrawGroupBox(e.Graphics, new Rectangle(0, 0, this.Width - 1, this.Height - 1),
               (this.Enabled ? System.Windows.Forms.VisualStyles.GroupBoxState.Normal : System.Windows.Forms.VisualStyles.GroupBoxState.Disabled));                
            }
        }
        #endregion
    }
}
