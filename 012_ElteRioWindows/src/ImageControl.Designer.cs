namespace ElteRio.Windows
{
    partial class ImageControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.pnlBorder = new System.Windows.Forms.Panel();
            this.pnlImageControl = new System.Windows.Forms.Panel();
            this.tblMain = new TableLayoutPanelEx();
            this.tblToolbar = new TableLayoutPanelEx();
            this.toolbarMain = new System.Windows.Forms.ToolStrip();
            this.btnDownload = new System.Windows.Forms.ToolStripButton();
            this.btnGallary = new System.Windows.Forms.ToolStripButton();
            this.btnWebcam = new System.Windows.Forms.ToolStripButton();
            this.btnScan = new System.Windows.Forms.ToolStripButton();
            this.tblPhotograph = new TableLayoutPanelEx();
            this.pbPhotograph = new System.Windows.Forms.PictureBox();
            this.pnlBorder.SuspendLayout();
            this.pnlImageControl.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.tblToolbar.SuspendLayout();
            this.toolbarMain.SuspendLayout();
            this.tblPhotograph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPhotograph)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBorder
            // 
            this.pnlBorder.BackColor = System.Drawing.SystemColors.Control;
            this.pnlBorder.Controls.Add(this.pnlImageControl);
            this.pnlBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBorder.Location = new System.Drawing.Point(0, 0);
            this.pnlBorder.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBorder.Name = "pnlBorder";
            this.pnlBorder.Padding = new System.Windows.Forms.Padding(1);
            this.pnlBorder.Size = new System.Drawing.Size(160, 160);
            this.pnlBorder.TabIndex = 0;
            // 
            // pnlImageControl
            // 
            this.pnlImageControl.BackColor = System.Drawing.SystemColors.Control;
            this.pnlImageControl.Controls.Add(this.tblMain);
            this.pnlImageControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlImageControl.Location = new System.Drawing.Point(1, 1);
            this.pnlImageControl.Margin = new System.Windows.Forms.Padding(0);
            this.pnlImageControl.Name = "pnlImageControl";
            this.pnlImageControl.Size = new System.Drawing.Size(158, 158);
            this.pnlImageControl.TabIndex = 0;
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.tblToolbar, 0, 0);
            this.tblMain.Controls.Add(this.tblPhotograph, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(0, 0);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Size = new System.Drawing.Size(158, 158);
            this.tblMain.TabIndex = 1;
            // 
            // tblToolbar
            // 
            this.tblToolbar.ColumnCount = 3;
            this.tblToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tblToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblToolbar.Controls.Add(this.toolbarMain, 1, 0);
            this.tblToolbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblToolbar.Location = new System.Drawing.Point(0, 0);
            this.tblToolbar.Margin = new System.Windows.Forms.Padding(0);
            this.tblToolbar.Name = "tblToolbar";
            this.tblToolbar.RowCount = 1;
            this.tblToolbar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblToolbar.Size = new System.Drawing.Size(158, 38);
            this.tblToolbar.TabIndex = 0;
            this.tblToolbar.FontChanged += new System.EventHandler(this.tblToolbar_FontChanged);
            this.tblToolbar.SizeChanged += new System.EventHandler(this.tblToolbar_SizeChanged);
            // 
            // toolbarMain
            // 
            this.toolbarMain.AutoSize = false;
            this.toolbarMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolbarMain.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolbarMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolbarMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDownload,
            this.btnGallary,
            this.btnWebcam,
            this.btnScan});
            this.toolbarMain.Location = new System.Drawing.Point(4, 0);
            this.toolbarMain.Name = "toolbarMain";
            this.toolbarMain.Size = new System.Drawing.Size(150, 38);
            this.toolbarMain.TabIndex = 0;
            this.toolbarMain.Text = "Image Control Toolbar";
            // 
            // btnDownload
            // 
            this.btnDownload.AutoSize = false;
            this.btnDownload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDownload.Image = global::ElteRio.Windows.Properties.Resources.download_32x32;
            this.btnDownload.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDownload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDownload.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(40, 34);
            this.btnDownload.Text = "Download";
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnGallary
            // 
            this.btnGallary.AutoSize = false;
            this.btnGallary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnGallary.Image = global::ElteRio.Windows.Properties.Resources.gallery_32x32;
            this.btnGallary.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnGallary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGallary.Margin = new System.Windows.Forms.Padding(0);
            this.btnGallary.Name = "btnGallary";
            this.btnGallary.Size = new System.Drawing.Size(40, 34);
            this.btnGallary.Text = "Gallery";
            this.btnGallary.ToolTipText = "Gallery";
            this.btnGallary.Click += new System.EventHandler(this.btnGallary_Click);
            // 
            // btnWebcam
            // 
            this.btnWebcam.AutoSize = false;
            this.btnWebcam.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnWebcam.Image = global::ElteRio.Windows.Properties.Resources.webcam_32x32;
            this.btnWebcam.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnWebcam.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnWebcam.Margin = new System.Windows.Forms.Padding(0);
            this.btnWebcam.Name = "btnWebcam";
            this.btnWebcam.Size = new System.Drawing.Size(40, 34);
            this.btnWebcam.Text = "Webcam";
            this.btnWebcam.Click += new System.EventHandler(this.btnWebcam_Click);
            // 
            // btnScan
            // 
            this.btnScan.AutoSize = false;
            this.btnScan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnScan.Image = global::ElteRio.Windows.Properties.Resources.scanner_32x32;
            this.btnScan.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnScan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnScan.Margin = new System.Windows.Forms.Padding(0);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(40, 34);
            this.btnScan.Text = "Scan";
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // tblPhotograph
            // 
            this.tblPhotograph.ColumnCount = 3;
            this.tblPhotograph.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPhotograph.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tblPhotograph.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPhotograph.Controls.Add(this.pbPhotograph, 1, 1);
            this.tblPhotograph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblPhotograph.Location = new System.Drawing.Point(0, 38);
            this.tblPhotograph.Margin = new System.Windows.Forms.Padding(0);
            this.tblPhotograph.Name = "tblPhotograph";
            this.tblPhotograph.RowCount = 3;
            this.tblPhotograph.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tblPhotograph.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tblPhotograph.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPhotograph.Size = new System.Drawing.Size(158, 120);
            this.tblPhotograph.TabIndex = 1;
            this.tblPhotograph.FontChanged += new System.EventHandler(this.tblPhotograph_FontChanged);
            this.tblPhotograph.SizeChanged += new System.EventHandler(this.tblPhotograph_SizeChanged);
            // 
            // pbPhotograph
            // 
            this.pbPhotograph.BackColor = System.Drawing.SystemColors.Control;
            this.pbPhotograph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbPhotograph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbPhotograph.Image = global::ElteRio.Windows.Properties.Resources.noimage_128x90;
            this.pbPhotograph.Location = new System.Drawing.Point(4, 1);
            this.pbPhotograph.Margin = new System.Windows.Forms.Padding(0);
            this.pbPhotograph.Name = "pbPhotograph";
            this.pbPhotograph.Size = new System.Drawing.Size(150, 114);
            this.pbPhotograph.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbPhotograph.TabIndex = 0;
            this.pbPhotograph.TabStop = false;
            // 
            // ImageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlBorder);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(160, 160);
            this.Name = "ImageControl";
            this.Size = new System.Drawing.Size(160, 160);
            this.Load += new System.EventHandler(this.ImageControl_Load);
            this.DockChanged += new System.EventHandler(this.ImageControl_DockChanged);
            this.FontChanged += new System.EventHandler(this.ImageControl_FontChanged);
            this.SizeChanged += new System.EventHandler(this.ImageControl_SizeChanged);
            this.pnlBorder.ResumeLayout(false);
            this.pnlImageControl.ResumeLayout(false);
            this.tblMain.ResumeLayout(false);
            this.tblToolbar.ResumeLayout(false);
            this.toolbarMain.ResumeLayout(false);
            this.toolbarMain.PerformLayout();
            this.tblPhotograph.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPhotograph)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Panel pnlBorder;
        private System.Windows.Forms.Panel pnlImageControl;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.TableLayoutPanel tblToolbar;
        private System.Windows.Forms.ToolStrip toolbarMain;
        private System.Windows.Forms.ToolStripButton btnDownload;
        private System.Windows.Forms.ToolStripButton btnGallary;
        private System.Windows.Forms.ToolStripButton btnWebcam;
        private System.Windows.Forms.ToolStripButton btnScan;
        private System.Windows.Forms.TableLayoutPanel tblPhotograph;
        private System.Windows.Forms.PictureBox pbPhotograph;
    }
}
