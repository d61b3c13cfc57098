using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Small shortcut badge laid over a button's corner ("F4", "Ctrl+L" ...). With
    /// MouseHoverTracking on, it lights up while the mouse is over it, to show it can be clicked.
    /// </summary>
    public class CNotification : Label
    {
        private static readonly Color NormalBackColor = Color.FromArgb(255, 255, 225);
        private static readonly Color HoverBackColor = Color.FromArgb(255, 224, 128);

        public bool MouseHoverTracking { get; set; }

        public CNotification()
        {
            AutoSize = false;
            Size = new Size(50, 20);
            Margin = new Padding(0);
            Padding = new Padding(0);
            TextAlign = ContentAlignment.MiddleCenter;
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = NormalBackColor;
            ForeColor = Color.Black;
            Font = new Font("Segoe UI", 8F, FontStyle.Bold);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (MouseHoverTracking)
            {
                BackColor = HoverBackColor;
                Cursor = Cursors.Hand;
            }
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (MouseHoverTracking)
            {
                BackColor = NormalBackColor;
                Cursor = Cursors.Default;
            }
            base.OnMouseLeave(e);
        }
    }
}
