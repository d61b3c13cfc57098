namespace ElteRio.LinkedPOS
{
    partial class ProductLabelDesigner
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductLabelDesigner));
            this.ctrLabelDesigner = new ElteRio.Barcoder.BarcodeDesigner.LabelDesigner();
            this.SuspendLayout();
            // 
            // ctrLabelDesigner
            // 
            this.ctrLabelDesigner.AllowClosingLabel = true;
            this.ctrLabelDesigner.AllowCreatingNewLabel = true;
            this.ctrLabelDesigner.AllowOpeningExistingLabel = true;
            this.ctrLabelDesigner.ApplicationMode = ElteRio.Barcoder.enApplicationMode.ItemLabel;
            this.ctrLabelDesigner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrLabelDesigner.Location = new System.Drawing.Point(1, 24);
            this.ctrLabelDesigner.MinimumSize = new System.Drawing.Size(400, 300);
            this.ctrLabelDesigner.Name = "ctrLabelDesigner";
            this.ctrLabelDesigner.Size = new System.Drawing.Size(782, 436);
            this.ctrLabelDesigner.TabIndex = 0;
            this.ctrLabelDesigner.WorkspacePath = "";
            // 
            // ProductLabelDesigner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.ctrLabelDesigner);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ProductLabelDesigner";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LINKEDPOS_BARCODER";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProductLabelDesigner_FormClosing);
            this.Load += new System.EventHandler(this.ItemLabelDesigner_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private ElteRio.Barcoder.BarcodeDesigner.LabelDesigner ctrLabelDesigner;
    }
}
