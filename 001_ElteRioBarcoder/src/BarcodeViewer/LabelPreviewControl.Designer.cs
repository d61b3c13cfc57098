namespace ElteRio.Barcoder.BarcodeViewer
{
    partial class LabelPreviewControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.PrintPreviewControl ctrlPrintPreview;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrlPrintPreview = new System.Windows.Forms.PrintPreviewControl();
            this.SuspendLayout();
            // 
            // ctrlPrintPreview
            // 
            this.ctrlPrintPreview.AutoZoom = false;
            this.ctrlPrintPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlPrintPreview.Location = new System.Drawing.Point(0, 0);
            this.ctrlPrintPreview.Name = "ctrlPrintPreview";
            this.ctrlPrintPreview.Size = new System.Drawing.Size(800, 450);
            this.ctrlPrintPreview.TabIndex = 0;
            this.ctrlPrintPreview.Zoom = 0.8D;
            // 
            // LabelPreviewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlPrintPreview);
            this.Name = "BarcodePreviewControl";
            this.Size = new System.Drawing.Size(800, 450);
            this.Load += new System.EventHandler(this.LabelPreviewControl_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
