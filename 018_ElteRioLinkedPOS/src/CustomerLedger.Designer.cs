namespace ElteRio.LinkedPOS
{
    partial class CustomerLedger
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
            this.ctrlCustomerLedger = new ElteRio.LinkedPOS.CustomerLedgerControl();
            this.SuspendLayout();
            // 
            // ctrlCustomerLedger
            // 
            this.ctrlCustomerLedger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomerLedger.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlCustomerLedger.Name = "ctrlCustomerLedger";
            this.ctrlCustomerLedger.TabIndex = 0;
            // 
            // CustomerLedger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.ctrlCustomerLedger);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CustomerLedger";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CUSTOMER_LEDGER";
            this.Load += new System.EventHandler(this.CustomerLedger_Load);
            this.ResumeLayout(false);
        }

        private ElteRio.LinkedPOS.CustomerLedgerControl ctrlCustomerLedger;
    }
}
