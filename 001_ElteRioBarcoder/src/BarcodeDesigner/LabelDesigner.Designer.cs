namespace ElteRio.Barcoder.BarcodeDesigner
{
    partial class LabelDesigner
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip tbDesigner;
        private System.Windows.Forms.ToolStripButton btnNewLabel;
        private System.Windows.Forms.ToolStripButton btnOpenLabel;
        private System.Windows.Forms.ToolStripButton btnSaveLabel;
        private System.Windows.Forms.ToolStripButton btnCloseLabel;
        private System.Windows.Forms.ToolStripSeparator sepFile;
        private System.Windows.Forms.ToolStripButton btnText;
        private System.Windows.Forms.ToolStripButton btnBarcode;
        private System.Windows.Forms.ToolStripButton btnImage;
        private System.Windows.Forms.ToolStripButton btnLineHorizontal;
        private System.Windows.Forms.ToolStripButton btnLineVertical;
        private System.Windows.Forms.ToolStripButton btnRectangle;
        private System.Windows.Forms.ToolStripButton btnOval;
        private System.Windows.Forms.ToolStripSeparator sepObjects;
        private System.Windows.Forms.ToolStripButton btnPrintPreview;
        private System.Windows.Forms.TabControl tabDesigner;
        private System.Windows.Forms.TabPage tpDesign;
        private System.Windows.Forms.TabPage tpPrintSettings;
        private System.Windows.Forms.SplitContainer splitFields;
        private System.Windows.Forms.TreeView tvFields;
        private System.Windows.Forms.SplitContainer splitProperties;
        private System.Windows.Forms.Panel pnlCanvas;
        private LabelDrawingCanvasControl ctrCanvas;
        private System.Windows.Forms.Panel pnlObjectProperties;
        private LabelDrawingCanvasControlProperties ctrCanvasProperties;
        private ElteRio.Barcoder.BarcodeViewer.LabelPreviewControl ctrPreview;
        private LabelPreviewControlProperties ctrPreviewProperties;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.ToolStripButton NewToolButton(string _Name, string _Text, System.Drawing.Image _Image, System.EventHandler _Click)
        {
            System.Windows.Forms.ToolStripButton button = new System.Windows.Forms.ToolStripButton();
            button.Name = _Name;
            button.Text = _Text;
            button.ToolTipText = _Text;
            button.Image = _Image;
            button.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            button.Click += _Click;
            return button;
        }

        private void InitializeComponent()
        {
            this.tbDesigner = new System.Windows.Forms.ToolStrip();
            this.btnNewLabel = NewToolButton("btnNewLabel", "New", global::ElteRio.Barcoder.Properties.Resources.new_report_16x16, new System.EventHandler(this.btnNewLabel_Click));
            this.btnOpenLabel = NewToolButton("btnOpenLabel", "Open", global::ElteRio.Barcoder.Properties.Resources.open_report_16x16, new System.EventHandler(this.btnOpenLabel_Click));
            this.btnSaveLabel = NewToolButton("btnSaveLabel", "Save", global::ElteRio.Barcoder.Properties.Resources.save_report_16x16, new System.EventHandler(this.btnSaveLabel_Click));
            this.btnCloseLabel = NewToolButton("btnCloseLabel", "Close", global::ElteRio.Barcoder.Properties.Resources.close_report_16x16, new System.EventHandler(this.btnCloseLabel_Click));
            this.sepFile = new System.Windows.Forms.ToolStripSeparator();
            this.btnText = NewToolButton("btnText", "Text", global::ElteRio.Barcoder.Properties.Resources.text_control_16x16, new System.EventHandler(this.btnText_Click));
            this.btnBarcode = NewToolButton("btnBarcode", "Barcode", global::ElteRio.Barcoder.Properties.Resources.bar_code_gs128_16x16, new System.EventHandler(this.btnBarcode_Click));
            this.btnImage = NewToolButton("btnImage", "Image", global::ElteRio.Barcoder.Properties.Resources.picture_16x16, new System.EventHandler(this.btnImage_Click));
            this.btnLineHorizontal = NewToolButton("btnLineHorizontal", "Horizontal Line", global::ElteRio.Barcoder.Properties.Resources.line_horizontal_control_16x16, new System.EventHandler(this.btnLineHorizontal_Click));
            this.btnLineVertical = NewToolButton("btnLineVertical", "Vertical Line", global::ElteRio.Barcoder.Properties.Resources.line_vertical_control_16x16, new System.EventHandler(this.btnLineVertical_Click));
            this.btnRectangle = NewToolButton("btnRectangle", "Rectangle", global::ElteRio.Barcoder.Properties.Resources.rectnangle_control_16x16, new System.EventHandler(this.btnRectangle_Click));
            this.btnOval = NewToolButton("btnOval", "Oval", global::ElteRio.Barcoder.Properties.Resources.oval_16x16, new System.EventHandler(this.btnOval_Click));
            this.sepObjects = new System.Windows.Forms.ToolStripSeparator();
            this.btnPrintPreview = NewToolButton("btnPrintPreview", "Print Preview", global::ElteRio.Barcoder.Properties.Resources.print_preview_16x16, new System.EventHandler(this.btnPrintPreview_Click));
            this.tabDesigner = new System.Windows.Forms.TabControl();
            this.tpDesign = new System.Windows.Forms.TabPage();
            this.tpPrintSettings = new System.Windows.Forms.TabPage();
            this.splitFields = new System.Windows.Forms.SplitContainer();
            this.tvFields = new System.Windows.Forms.TreeView();
            this.splitProperties = new System.Windows.Forms.SplitContainer();
            this.pnlCanvas = new System.Windows.Forms.Panel();
            this.ctrCanvas = new LabelDrawingCanvasControl();
            this.pnlObjectProperties = new System.Windows.Forms.Panel();
            this.ctrCanvasProperties = new LabelDrawingCanvasControlProperties();
            this.ctrPreview = new ElteRio.Barcoder.BarcodeViewer.LabelPreviewControl();
            this.ctrPreviewProperties = new LabelPreviewControlProperties();
            this.tbDesigner.SuspendLayout();
            this.tabDesigner.SuspendLayout();
            this.tpDesign.SuspendLayout();
            this.tpPrintSettings.SuspendLayout();
            this.splitFields.Panel1.SuspendLayout();
            this.splitFields.Panel2.SuspendLayout();
            this.splitFields.SuspendLayout();
            this.splitProperties.Panel1.SuspendLayout();
            this.splitProperties.Panel2.SuspendLayout();
            this.splitProperties.SuspendLayout();
            this.pnlCanvas.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbDesigner
            // 
            this.tbDesigner.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbDesigner.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewLabel,
            this.btnOpenLabel,
            this.btnSaveLabel,
            this.btnCloseLabel,
            this.sepFile,
            this.btnText,
            this.btnBarcode,
            this.btnImage,
            this.btnLineHorizontal,
            this.btnLineVertical,
            this.btnRectangle,
            this.btnOval,
            this.sepObjects,
            this.btnPrintPreview});
            this.tbDesigner.Name = "tbDesigner";
            this.tbDesigner.TabIndex = 0;
            // 
            // tabDesigner
            // 
            this.tabDesigner.Controls.Add(this.tpDesign);
            this.tabDesigner.Controls.Add(this.tpPrintSettings);
            this.tabDesigner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDesigner.Name = "tabDesigner";
            this.tabDesigner.SelectedIndex = 0;
            this.tabDesigner.TabIndex = 1;
            this.tabDesigner.SelectedIndexChanged += new System.EventHandler(this.tabDesigner_SelectedIndexChanged);
            // 
            // tpDesign
            // 
            this.tpDesign.Controls.Add(this.splitFields);
            this.tpDesign.Name = "tpDesign";
            this.tpDesign.Text = "Design";
            // 
            // splitFields
            // 
            this.splitFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitFields.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitFields.Name = "splitFields";
            this.splitFields.Panel1.Controls.Add(this.tvFields);
            this.splitFields.Panel2.Controls.Add(this.splitProperties);
            this.splitFields.SplitterDistance = 200;
            // 
            // tvFields
            // 
            this.tvFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvFields.HideSelection = false;
            this.tvFields.Name = "tvFields";
            this.tvFields.TabIndex = 0;
            this.tvFields.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvFields_ItemDrag);
            // 
            // splitProperties
            // 
            this.splitProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitProperties.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitProperties.Name = "splitProperties";
            this.splitProperties.Panel1.Controls.Add(this.pnlCanvas);
            this.splitProperties.Panel2.Controls.Add(this.pnlObjectProperties);
            this.splitProperties.SplitterDistance = 400;
            // 
            // pnlCanvas
            // 
            this.pnlCanvas.AutoScroll = true;
            this.pnlCanvas.Controls.Add(this.ctrCanvas);
            this.pnlCanvas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCanvas.Name = "pnlCanvas";
            // 
            // ctrCanvas
            // 
            this.ctrCanvas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrCanvas.Name = "ctrCanvas";
            this.ctrCanvas.TabIndex = 0;
            // 
            // pnlObjectProperties
            // 
            this.pnlObjectProperties.AutoScroll = true;
            this.pnlObjectProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlObjectProperties.Name = "pnlObjectProperties";
            // 
            // ctrCanvasProperties
            // 
            this.ctrCanvasProperties.Name = "ctrCanvasProperties";
            // 
            // tpPrintSettings
            // 
            this.tpPrintSettings.Controls.Add(this.ctrPreview);
            this.tpPrintSettings.Controls.Add(this.ctrPreviewProperties);
            this.tpPrintSettings.Name = "tpPrintSettings";
            this.tpPrintSettings.Text = "Print Settings";
            // 
            // ctrPreview
            // 
            this.ctrPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrPreview.Name = "ctrPreview";
            this.ctrPreview.TabIndex = 1;
            // 
            // ctrPreviewProperties
            // 
            this.ctrPreviewProperties.Dock = System.Windows.Forms.DockStyle.Right;
            this.ctrPreviewProperties.Name = "ctrPreviewProperties";
            this.ctrPreviewProperties.Width = 300;
            this.ctrPreviewProperties.TabIndex = 0;
            // 
            // LabelDesigner
            // 
            this.Controls.Add(this.tabDesigner);
            this.Controls.Add(this.tbDesigner);
            this.Name = "LabelDesigner";
            this.Size = new System.Drawing.Size(800, 500);
            this.tbDesigner.ResumeLayout(false);
            this.tbDesigner.PerformLayout();
            this.pnlCanvas.ResumeLayout(false);
            this.splitProperties.Panel1.ResumeLayout(false);
            this.splitProperties.Panel2.ResumeLayout(false);
            this.splitProperties.ResumeLayout(false);
            this.splitFields.Panel1.ResumeLayout(false);
            this.splitFields.Panel2.ResumeLayout(false);
            this.splitFields.ResumeLayout(false);
            this.tpDesign.ResumeLayout(false);
            this.tpPrintSettings.ResumeLayout(false);
            this.tabDesigner.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
