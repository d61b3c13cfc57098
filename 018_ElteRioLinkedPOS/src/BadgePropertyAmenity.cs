using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// One amenity of a property unit, shown as a badge in the unit's properties window. Clicking
    /// the badge takes the amenity off the unit (the badge leaves its panel).
    /// </summary>
    public class BadgePropertyAmenity : Badge
    {
        private readonly ToolTip m_ToolTip = new ToolTip();

        public BadgePropertyAmenity()
        {
            _TranslationEnabled = false;
            Width = 150;
            Margin = new Padding(3);
            ForeColor = Color.White;
            Cursor = Cursors.Hand;
            m_ToolTip.SetToolTip(this, CLocale.GetTextByName("CLICK_TO_REMOVE", "Click to remove"));
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Parent?.Controls.Remove(this);
            Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_ToolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
