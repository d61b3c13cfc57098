/*
 * Pops up a topmost gift-box notice in the bottom-right corner of the primary screen, then fades
 * it out and closes it. The load handler places and shows the window and starts timerFadeout. Each
 * tick first counts toward a hold, then lowers opacity until btnHide_Click closes the form.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Security;

using ElteRio.Windows;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS
{
    public partial class DiscountCouponAlert : ThemedForm
    {

        /// <summary>
        /// Counts timer ticks; fading starts once it reaches 20.
        /// </summary>
        private int m_Delay = 0;
        private double m_Opacity = 1.0;

        public DiscountCouponAlert()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }
        private void DiscountCouponAlert_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
                return;

            this.timerFadeout.Enabled = true;

            this.Text = CLocale.GetTextByName("CONGRATULATIONS", "Congratulations!");
            // Places the window 5 pixels in from the bottom-right corner of the primary screen's
            // working area.
            this.Left = Screen.PrimaryScreen.WorkingArea.Width - this.Width - 5;
            this.Top = Screen.PrimaryScreen.WorkingArea.Height - this.Height - 5;

            // Shown and made topmost without activation, so the focused window keeps focus.
            CWin32NativeMethods.ShowWindow(this.Handle, (short)CWin32NativeConstants.SW_SHOWNOACTIVATE);

            CWin32NativeMethods.SetWindowPos(this.Handle, CWin32NativeConstants.HWND_TOPMOST, this.Left, this.Top, this.Width, this.Height, CWin32NativeConstants.SWP_NOACTIVATE);

        }

        private void timerFadeout_Tick(object sender, EventArgs e)
        {
            m_Delay++;

            if (m_Delay < 20)
                return;
          
            Application.DoEvents();
            // From 1.0, the tenth faded tick (the 29th tick overall) takes opacity to zero or
            // below, which closes the form.
            m_Opacity -= .10f;
            base.Opacity = m_Opacity;

            if ((m_Opacity <= 0))
            {
                this.timerFadeout.Enabled = false;
                this.btnHide_Click(sender, e);
                
            }
        }
       
        private void btnHide_Click(object sender, EventArgs e)
        {
            CUtility.InvokeUIMethod(this, () =>
            {
                try
                {
                    this.timerFadeout.Enabled = false;
                    this.Close();

                    m_Opacity = 1.0;
                }
                catch
                { }
            });
        }

    }
}
