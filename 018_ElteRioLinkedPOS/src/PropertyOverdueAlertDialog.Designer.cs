namespace ElteRio.LinkedPOS
{
    partial class PropertyOverdueAlertDialog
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
            this.components = new System.ComponentModel.Container();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblHeading = new ElteRio.Windows.Heading3();
            this.pnlClient = new ElteRio.Windows.PanelEx();
            this.cboRemindAgainIn = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.dgvReservations = new System.Windows.Forms.DataGridView();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnOpen = new ElteRio.Windows.ButtonEx();
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.tblMain.SuspendLayout();
            this.pnlClient.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.pnlClient, 0, 1);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Text = "ARRIVALS_AND_DEPARTURES";
            // 
            // pnlClient
            // 
            this.pnlClient.Controls.Add(this.dgvReservations);
            this.pnlClient.Controls.Add(this.cboRemindAgainIn);
            this.pnlClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClient.Name = "pnlClient";
            this.pnlClient.Padding = new System.Windows.Forms.Padding(6);
            this.pnlClient.TabIndex = 0;
            // 
            // dgvReservations
            // 
            this.dgvReservations.AllowUserToAddRows = false;
            this.dgvReservations.AllowUserToDeleteRows = false;
            this.dgvReservations.AllowUserToResizeRows = false;
            this.dgvReservations.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvReservations.MultiSelect = false;
            this.dgvReservations.ReadOnly = true;
            this.dgvReservations.RowHeadersVisible = false;
            this.dgvReservations.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvReservations.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReservations_CellDoubleClick);
            this.dgvReservations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvReservations.Name = "dgvReservations";
            this.dgvReservations.TabIndex = 0;
            // 
            // cboRemindAgainIn
            // 
            this.cboRemindAgainIn._LabelText = "REMIND_ME_AGAIN_IN";
            this.cboRemindAgainIn.Size = new System.Drawing.Size(688, 41);
            this.cboRemindAgainIn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboRemindAgainIn.Name = "cboRemindAgainIn";
            this.cboRemindAgainIn.TabIndex = 1;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnOpen, 1, 0);
            this.tblButtons.Controls.Add(this.btnClose, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.TabIndex = 1;
            // 
            // btnOpen
            // 
            this.btnOpen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.TabIndex = 0;
            this.btnOpen.Text = "OPEN";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "CLOSE";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // PropertyOverdueAlertDialog
            // 
            this.AcceptButton = this.btnOpen;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(700, 420);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PropertyOverdueAlertDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ARRIVALS_AND_DEPARTURES";
            this.Load += new System.EventHandler(this.PropertyOverdueAlertDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlClient.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.Heading3 lblHeading;
        private ElteRio.Windows.PanelEx pnlClient;
        private System.Windows.Forms.DataGridView dgvReservations;
        private ElteRio.Windows.ComboBoxInt32ValueField cboRemindAgainIn;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.ButtonEx btnOpen;
        private ElteRio.Windows.ButtonEx btnClose;
    }
}
