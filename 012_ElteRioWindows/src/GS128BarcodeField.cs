/*
 * Shows the text in Code as a barcode that GSBarcode128Renderer draws across the whole control, on
 * a white 300x50 surface by default.
 */
using ElteRio.Barcode;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.Windows
{
    public class GS128BarcodeField : UserControl
    {
        string m_Code = "";
        public string Code
        {
            get { return m_Code; }
            set
            {
                m_Code = value;

                if(Handle != IntPtr.Zero)
                {
                    // Repaints immediately so a new code shows without waiting for the next paint.
                    Refresh();
                }
            }
        }

        public GS128BarcodeField() : base()
        {
            BackColor = Color.White;
            Size = new Size(300, 50);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;

            g.Clear(BackColor);

            // A null, empty or whitespace-only code leaves only the cleared background.
            if (!string.IsNullOrWhiteSpace(m_Code))
            {
                ElteRio.Barcode.GSBarcode128Renderer.DrawBarcode(g, new Rectangle(0, 0, Width, Height), m_Code, 1, 26, true, Font);
            }
        }
    }

}
