/*
 * Shows a sign-in window that pulses its "Connecting..." and "Please wait..." labels while an
 * embedded browser loads OnlineSigninUrl, then replaces that screen with the browser after the
 * first navigation. After each navigation and page load it checks the address and page text, and
 * sets DialogResult to OK once a "linkedposauth" page carries QueryStringParameter. Both
 * properties must be set before the form loads, because Load starts the navigation. The timer's
 * fade animation relies on the colour list that Load builds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Windows;
using System.Web;

namespace ElteRio.LinkedPOS
{
    public class OnlineSignInDialog : ThemedForm
    {
        #region Fields

        private string m_OnlineSigninUrl = "";
        /// <summary>
        /// Must appear in both the decoded URL and the page text; when it is empty, Contains always
        /// matches, so any non-blank "linkedposauth" page succeeds.
        /// </summary>
        private string m_QueryStringParameter = "";

        #endregion

        #region Properties

        public string OnlineSigninUrl
        {
            get { return m_OnlineSigninUrl; }
            set { m_OnlineSigninUrl = value; }
        }

        public string QueryStringParameter
        {
            get { return m_QueryStringParameter; }
            set { m_QueryStringParameter = value; }
        }

        #endregion

        #region Methods

        public OnlineSignInDialog()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

        }

        #endregion

        #region Event Handlers

        private void OnlineSignInDialog_Load(object sender, EventArgs e)
        {
            // Skipped in the designer so no navigation or colour setup runs at design time.
            if (DesignMode == true) return;

            // Builds the fade ramp from the label's colour, lightening it step by step until red
            // passes 230 or 255 steps are taken.
            Color wromColor = lblConnecting.ForeColor;
            m_TextColors.Add(wromColor);

            for (int I = 0; I < 255; I++)
            {
                wromColor = ControlPaint.Light(wromColor);
                m_TextColors.Add(wromColor);
                if(wromColor.R > 230)
                {
                    break;
                }
            }          

            // Navigation is asynchronous, so the result arrives later in Navigated and
            // DocumentCompleted.
            ctrlWebBrowser.Navigate(this.OnlineSigninUrl);

            TopMost = true;

            BringToFront();
        }

        private void OnlineSignInDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the animation so no tick repaints the labels while the form closes.
            timerChangeColor.Enabled = false;
        }

        private void ctrlWebBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // The flag is still false only on the first call, so the labels and logo are cleared
            // just once and the browser then fills the form.
            if (m_IsWebBrowserVisible == false)
                Controls.Clear();

            Controls.Add(this.ctrlWebBrowser);

            this.ctrlWebBrowser.Dock = DockStyle.Fill;

            m_IsWebBrowserVisible = true;

            if (ctrlWebBrowser.Url == null)
                return;

            string url = ctrlWebBrowser.Url.ToString();

            if (string.IsNullOrWhiteSpace(url))
                return;

            if (url.ToLower().Contains("linkedposauth") == false)
                return;

            // Decodes the URL so an escaped parameter, such as %3D for "=", still matches.
            url = HttpUtility.UrlDecode(url);

            if (url.Contains(this.QueryStringParameter) == false)
                return;

            // The page text may still be empty when Navigated fires; DocumentCompleted runs these
            // checks again later.
            if (string.IsNullOrWhiteSpace(ctrlWebBrowser.DocumentText))
                return;

            if (ctrlWebBrowser.DocumentText.Contains(this.QueryStringParameter) == false)
                return;

            // Setting DialogResult closes a dialog shown with ShowDialog and returns OK.
            this.DialogResult = DialogResult.OK;
        }

        private void ctrlWebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Repeats the checks once the page text has fully loaded.
            ctrlWebBrowser_Navigated(sender, new WebBrowserNavigatedEventArgs(e.Url));
        }

        /// <summary>
        /// Moves the index back and forth along the ramp; with 3 colours it paints 1 and 2, returns
        /// without painting at 3 and flips, then paints 2, 1, 0, returns at -1 and flips again.
        /// </summary>
        private void timerChangeColor_Tick(object sender, EventArgs e)
        {
            if (m_ContinueToFaint)
            {
                m_ColorIndex++;
                if (m_ColorIndex >= m_TextColors.Count)
                {
                    m_ContinueToFaint = false;
                    return;
                }
            }
            else
            {
                m_ColorIndex--;
                if (m_ColorIndex < 0)
                {
                    m_ContinueToFaint = true;
                    return;
                }
            }

            lblConnecting.ForeColor = m_TextColors[m_ColorIndex];
            lblPleaseWait.ForeColor = m_TextColors[m_ColorIndex];
        }

        #endregion

        #region Private

        private static object m_SyncLocker = new object();
        private bool m_IsWebBrowserVisible;
        private int m_ColorIndex;
        private List<Color> m_TextColors = new List<Color>();
        /// <summary>
        /// True while the index is moving toward lighter colours.
        /// </summary>
        private bool m_ContinueToFaint = true;

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer is enabled from the start, so the labels pulse while the first page loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineSignInDialog));
            this.ctrlWebBrowser = new System.Windows.Forms.WebBrowser();
            this.lblPleaseWait = new System.Windows.Forms.Label();
            this.ctrLogoImage = new System.Windows.Forms.PictureBox();
            this.lblConnecting = new System.Windows.Forms.Label();
            this.timerChangeColor = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ctrLogoImage)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlWebBrowser
            // 
            this.ctrlWebBrowser.AllowWebBrowserDrop = false;
            this.ctrlWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlWebBrowser.IsWebBrowserContextMenuEnabled = false;
            this.ctrlWebBrowser.Location = new System.Drawing.Point(1, 24);
            this.ctrlWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.ctrlWebBrowser.Name = "ctrlWebBrowser";
            this.ctrlWebBrowser.ScriptErrorsSuppressed = true;
            this.ctrlWebBrowser.ScrollBarsEnabled = false;
            this.ctrlWebBrowser.Size = new System.Drawing.Size(548, 375);
            this.ctrlWebBrowser.TabIndex = 0;
            this.ctrlWebBrowser.WebBrowserShortcutsEnabled = false;
            this.ctrlWebBrowser.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.ctrlWebBrowser_Navigated);
            this.ctrlWebBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.ctrlWebBrowser_DocumentCompleted);
            // 
            // lblPleaseWait
            // 
            this.lblPleaseWait.BackColor = System.Drawing.Color.Transparent;
            this.lblPleaseWait.Font = new System.Drawing.Font("Arial Black", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPleaseWait.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(188)))), ((int)(((byte)(244)))));
            this.lblPleaseWait.Location = new System.Drawing.Point(215, 197);
            this.lblPleaseWait.Name = "lblPleaseWait";
            this.lblPleaseWait.Size = new System.Drawing.Size(276, 53);
            this.lblPleaseWait.TabIndex = 7;
            this.lblPleaseWait.Text = "Please wait...";
            this.lblPleaseWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctrLogoImage
            // 
            this.ctrLogoImage.BackColor = System.Drawing.Color.White;
            this.ctrLogoImage.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrLogoImage.Image = global::ElteRio.LinkedPOS.Properties.Resources.Logo_Image_Vertical;
            this.ctrLogoImage.Location = new System.Drawing.Point(1, 24);
            this.ctrLogoImage.Name = "ctrLogoImage";
            this.ctrLogoImage.Size = new System.Drawing.Size(171, 360);
            this.ctrLogoImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ctrLogoImage.TabIndex = 8;
            this.ctrLogoImage.TabStop = false;
            // 
            // lblConnecting
            // 
            this.lblConnecting.BackColor = System.Drawing.Color.Transparent;
            this.lblConnecting.Font = new System.Drawing.Font("Arial Black", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConnecting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(188)))), ((int)(((byte)(244)))));
            this.lblConnecting.Location = new System.Drawing.Point(214, 119);
            this.lblConnecting.Name = "lblConnecting";
            this.lblConnecting.Size = new System.Drawing.Size(276, 53);
            this.lblConnecting.TabIndex = 9;
            this.lblConnecting.Text = "Connecting...";
            this.lblConnecting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timerChangeColor
            // 
            this.timerChangeColor.Enabled = true;
            this.timerChangeColor.Tick += new System.EventHandler(this.timerChangeColor_Tick);
            // 
            // OnlineSignInDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(525, 385);
            this.Controls.Add(this.lblConnecting);
            this.Controls.Add(this.ctrLogoImage);
            this.Controls.Add(this.lblPleaseWait);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(525, 385);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(525, 385);
            this.Name = "OnlineSignInDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SIGN_IN_ONLINE";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnlineSignInDialog_FormClosing);
            this.Load += new System.EventHandler(this.OnlineSignInDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ctrLogoImage)).EndInit();
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.WebBrowser ctrlWebBrowser;
        private System.Windows.Forms.Label lblPleaseWait;
        private System.Windows.Forms.PictureBox ctrLogoImage;
        private System.Windows.Forms.Label lblConnecting;
        private System.Windows.Forms.Timer timerChangeColor;


    }
}
