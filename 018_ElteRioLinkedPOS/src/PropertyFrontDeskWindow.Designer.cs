namespace ElteRio.LinkedPOS
{
    partial class PropertyFrontDeskWindow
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
            this.ctrlFrontDesk = new ElteRio.LinkedPOS.PropertyFrontDeskControl();
            this.SuspendLayout();
            // 
            // ctrlFrontDesk
            // 
            this.ctrlFrontDesk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlFrontDesk.Name = "ctrlFrontDesk";
            this.ctrlFrontDesk.TabIndex = 0;
            // 
            // PropertyFrontDeskWindow
            // 
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.ctrlFrontDesk);
            this.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.Name = "PropertyFrontDeskWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "PROPERTY_FRONT_DESK";
            this.Load += new System.EventHandler(this.PropertyFrontDeskWindow_Load);
            this.ResumeLayout(false);
        }

        private PropertyFrontDeskControl ctrlFrontDesk;
    }
}
