namespace ElteRio.LinkedPOS
{
    partial class WebBrowserImagesDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser imgWebBrowser;
        private System.Windows.Forms.ToolStripButton btnHome;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStrip tbMainToolbar;
        private System.Windows.Forms.ToolStripProgressBar pbLoadingData;
        private System.Windows.Forms.StatusStrip mainStatusbar;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.ToolStripProgressBar progNatigation;
        private System.Windows.Forms.ToolStripStatusLabel lblSpring;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebBrowserImagesDialog));
            this.imgWebBrowser = new System.Windows.Forms.WebBrowser();
            this.btnHome = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbMainToolbar = new System.Windows.Forms.ToolStrip();
            this.pbLoadingData = new System.Windows.Forms.ToolStripProgressBar();
            this.mainStatusbar = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblSpring = new System.Windows.Forms.ToolStripStatusLabel();
            this.progNatigation = new System.Windows.Forms.ToolStripProgressBar();
            this.tbMainToolbar.SuspendLayout();
            this.mainStatusbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgWebBrowser
            // 
            this.imgWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgWebBrowser.Location = new System.Drawing.Point(1, 65);
            this.imgWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.imgWebBrowser.Name = "imgWebBrowser";
            this.imgWebBrowser.Size = new System.Drawing.Size(782, 465);
            this.imgWebBrowser.TabIndex = 5;
            this.imgWebBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.imgWebBrowser_DocumentCompleted);
            this.imgWebBrowser.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.imgWebBrowser_Navigated);
            this.imgWebBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.imgWebBrowser_Navigating);
            // 
            // btnHome
            // 
            this.btnHome.AutoSize = false;
            this.btnHome.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnHome.Image = global::ElteRio.LinkedPOS.Properties.Resources.globe_32x32;
            this.btnHome.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnHome.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(36, 36);
            this.btnHome.Text = "Home";
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 41);
            // 
            // tbMainToolbar
            // 
            this.tbMainToolbar.AutoSize = false;
            this.tbMainToolbar.GripMargin = new System.Windows.Forms.Padding(0);
            this.tbMainToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbMainToolbar.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.tbMainToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnHome,
            this.toolStripSeparator2});
            this.tbMainToolbar.Location = new System.Drawing.Point(1, 24);
            this.tbMainToolbar.Name = "tbMainToolbar";
            this.tbMainToolbar.Padding = new System.Windows.Forms.Padding(0);
            this.tbMainToolbar.Size = new System.Drawing.Size(782, 41);
            this.tbMainToolbar.TabIndex = 3;
            // 
            // pbLoadingData
            // 
            this.pbLoadingData.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.pbLoadingData.AutoSize = false;
            this.pbLoadingData.Name = "pbLoadingData";
            this.pbLoadingData.Size = new System.Drawing.Size(100, 20);
            this.pbLoadingData.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pbLoadingData.Visible = false;
            // 
            // mainStatusbar
            // 
            this.mainStatusbar.AutoSize = false;
            this.mainStatusbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus,
            this.lblSpring,
            this.progNatigation});
            this.mainStatusbar.Location = new System.Drawing.Point(1, 530);
            this.mainStatusbar.Name = "mainStatusbar";
            this.mainStatusbar.Size = new System.Drawing.Size(782, 30);
            this.mainStatusbar.TabIndex = 6;
            // 
            // lblStatus
            // 
            this.lblStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(20, 25);
            this.lblStatus.Text = "...";
            // 
            // lblSpring
            // 
            this.lblSpring.Name = "lblSpring";
            this.lblSpring.Size = new System.Drawing.Size(645, 25);
            this.lblSpring.Spring = true;
            // 
            // progNatigation
            // 
            this.progNatigation.Name = "progNatigation";
            this.progNatigation.Size = new System.Drawing.Size(100, 24);
            this.progNatigation.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // WebBrowserImagesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.imgWebBrowser);
            this.Controls.Add(this.mainStatusbar);
            this.Controls.Add(this.tbMainToolbar);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "OnlineItemImagesDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IMAGES";
            this.Load += new System.EventHandler(this.ImagesBoardDialog_Load);
            this.tbMainToolbar.ResumeLayout(false);
            this.tbMainToolbar.PerformLayout();
            this.mainStatusbar.ResumeLayout(false);
            this.mainStatusbar.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
