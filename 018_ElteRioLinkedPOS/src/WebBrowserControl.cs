/*
 * Hosts a WebBrowser for the local help page. LoadHelp navigates to Help/index.html on its first
 * call, and m_Loaded turns every later call into a no-op.
 */
using System;
using System.Windows.Forms;
using ElteRio.Common;
using System.IO;

namespace ElteRio.LinkedPOS
{
    public class WebBrowserControl : UserControl
    {
        private bool m_Loaded;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.WebBrowser ctrlWebBrowser;
        public WebBrowserControl()
        {
            InitializeComponent();
        }

        private void WebBrowserControl_Load(object sender, EventArgs e)
        {

        }

        public void LoadHelp()
        {
            if (!m_Loaded)
            {
                m_Loaded = true;
                // The path is built from Environment.CurrentDirectory, so it depends on the
                // process's working directory, not on where the executable is.
                ctrlWebBrowser.Navigate(System.IO.Path.Combine(Environment.CurrentDirectory,"Help","index.html"));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ctrlWebBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // ctrlWebBrowser
            // 
            this.ctrlWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.ctrlWebBrowser.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.ctrlWebBrowser.Name = "ctrlWebBrowser";
            this.ctrlWebBrowser.Size = new System.Drawing.Size(600, 400);
            this.ctrlWebBrowser.TabIndex = 0;
            // 
            // WebBrowserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ctrlWebBrowser);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "WebBrowserControl";
            this.Size = new System.Drawing.Size(600, 400);
            this.Load += new System.EventHandler(this.WebBrowserControl_Load);
            this.ResumeLayout(false);

        }

    }
}
