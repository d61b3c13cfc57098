namespace ElteRio.LinkedPOS
{
    partial class SupplierLedgerDialog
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

        private void InitializeComponent()
        {
            this.ctrlSupplierLedger = new ElteRio.LinkedPOS.SupplierLedgerControl();
            this.SuspendLayout();
            // 
            // ctrlSupplierLedger
            // 
            this.ctrlSupplierLedger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlSupplierLedger.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlSupplierLedger.Name = "ctrlSupplierLedger";
            this.ctrlSupplierLedger.TabIndex = 0;
            // 
            // SupplierLedgerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.ctrlSupplierLedger);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SupplierLedgerDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SUPPLIER_LEDGER";
            this.Load += new System.EventHandler(this.SupplierLedgerDialog_Load);
            this.ResumeLayout(false);
        }

        private ElteRio.LinkedPOS.SupplierLedgerControl ctrlSupplierLedger;
    }
}
