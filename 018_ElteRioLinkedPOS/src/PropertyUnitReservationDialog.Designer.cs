namespace ElteRio.LinkedPOS
{
    partial class PropertyUnitReservationDialog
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
            this.fldComments = new ElteRio.Windows.MultilineField();
            this.fldCharges = new ElteRio.Windows.TextBoxField();
            this.nfChildren = new ElteRio.Windows.NumericField();
            this.nfAdults = new ElteRio.Windows.NumericField();
            this.fldReserveTo = new ElteRio.Windows.DateTimeField();
            this.fldReserveFrom = new ElteRio.Windows.DateTimeField();
            this.fldGuest = new ElteRio.Windows.TextBoxField();
            this.fldUnit = new ElteRio.Windows.TextBoxField();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnSelectGuest = new ElteRio.Windows.ButtonEx();
            this.btnOK = new ElteRio.Windows.ButtonEx();
            this.btnCancel = new ElteRio.Windows.ButtonEx();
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
            this.lblHeading.Text = "RESERVATION";
            // 
            // pnlClient
            // 
            this.pnlClient.Controls.Add(this.fldComments);
            this.pnlClient.Controls.Add(this.fldCharges);
            this.pnlClient.Controls.Add(this.nfChildren);
            this.pnlClient.Controls.Add(this.nfAdults);
            this.pnlClient.Controls.Add(this.fldReserveTo);
            this.pnlClient.Controls.Add(this.fldReserveFrom);
            this.pnlClient.Controls.Add(this.fldGuest);
            this.pnlClient.Controls.Add(this.fldUnit);
            this.pnlClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClient.Name = "pnlClient";
            this.pnlClient.Padding = new System.Windows.Forms.Padding(6);
            this.pnlClient.TabIndex = 0;
            // 
            // fldUnit
            // 
            this.fldUnit._LabelText = "UNIT";
            this.fldUnit._ReadOnly = true;
            this.fldUnit.Size = new System.Drawing.Size(438, 41);
            this.fldUnit.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldUnit.Name = "fldUnit";
            this.fldUnit.TabIndex = 0;
            // 
            // fldGuest
            // 
            this.fldGuest._LabelText = "GUEST";
            this.fldGuest._Mandatory = true;
            this.fldGuest._ReadOnly = true;
            this.fldGuest.Size = new System.Drawing.Size(438, 41);
            this.fldGuest.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldGuest.Name = "fldGuest";
            this.fldGuest.TabIndex = 1;
            // 
            // fldReserveFrom
            // 
            this.fldReserveFrom._LabelText = "FROM";
            this.fldReserveFrom._DisplayMode = ElteRio.Windows.enDateTimeDisplayMode.Date;
            this.fldReserveFrom.Size = new System.Drawing.Size(438, 41);
            this.fldReserveFrom._OnValueChanged += new ElteRio.Windows.DateTimeValueChanged(this.fldDates__OnValueChanged);
            this.fldReserveFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldReserveFrom.Name = "fldReserveFrom";
            this.fldReserveFrom.TabIndex = 2;
            // 
            // fldReserveTo
            // 
            this.fldReserveTo._LabelText = "TO";
            this.fldReserveTo._DisplayMode = ElteRio.Windows.enDateTimeDisplayMode.Date;
            this.fldReserveTo.Size = new System.Drawing.Size(438, 41);
            this.fldReserveTo._OnValueChanged += new ElteRio.Windows.DateTimeValueChanged(this.fldDates__OnValueChanged);
            this.fldReserveTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldReserveTo.Name = "fldReserveTo";
            this.fldReserveTo.TabIndex = 3;
            // 
            // nfAdults
            // 
            this.nfAdults._LabelText = "ADULTS";
            this.nfAdults._DecimalPlaces = 0;
            this.nfAdults._MinimumValue = 1;
            this.nfAdults._MaximumValue = 1000;
            this.nfAdults._Value = 1;
            this.nfAdults.Size = new System.Drawing.Size(438, 41);
            this.nfAdults.Dock = System.Windows.Forms.DockStyle.Top;
            this.nfAdults.Name = "nfAdults";
            this.nfAdults.TabIndex = 4;
            // 
            // nfChildren
            // 
            this.nfChildren._LabelText = "CHILDREN";
            this.nfChildren._DecimalPlaces = 0;
            this.nfChildren._MinimumValue = 0;
            this.nfChildren._MaximumValue = 1000;
            this.nfChildren.Size = new System.Drawing.Size(438, 41);
            this.nfChildren.Dock = System.Windows.Forms.DockStyle.Top;
            this.nfChildren.Name = "nfChildren";
            this.nfChildren.TabIndex = 5;
            // 
            // fldCharges
            // 
            this.fldCharges._LabelText = "CHARGES";
            this.fldCharges._ReadOnly = true;
            this.fldCharges.Size = new System.Drawing.Size(438, 41);
            this.fldCharges.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCharges.Name = "fldCharges";
            this.fldCharges.TabIndex = 6;
            // 
            // fldComments
            // 
            this.fldComments._LabelText = "COMMENTS";
            this.fldComments._ValueMaxLength = 500;
            this.fldComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldComments.Name = "fldComments";
            this.fldComments.TabIndex = 7;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 5;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnSelectGuest, 1, 0);
            this.tblButtons.Controls.Add(this.btnOK, 2, 0);
            this.tblButtons.Controls.Add(this.btnCancel, 3, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.TabIndex = 1;
            // 
            // btnSelectGuest
            // 
            this.btnSelectGuest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSelectGuest.Name = "btnSelectGuest";
            this.btnSelectGuest.TabIndex = 0;
            this.btnSelectGuest.Text = "SELECT_GUEST";
            this.btnSelectGuest.Click += new System.EventHandler(this.btnSelectGuest_Click);
            // 
            // btnOK
            // 
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // PropertyUnitReservationDialog
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(450, 560);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PropertyUnitReservationDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RESERVATION";
            this.Load += new System.EventHandler(this.PropertyUnitReservationDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlClient.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.Heading3 lblHeading;
        private ElteRio.Windows.PanelEx pnlClient;
        private ElteRio.Windows.TextBoxField fldUnit;
        private ElteRio.Windows.TextBoxField fldGuest;
        private ElteRio.Windows.DateTimeField fldReserveFrom;
        private ElteRio.Windows.DateTimeField fldReserveTo;
        private ElteRio.Windows.NumericField nfAdults;
        private ElteRio.Windows.NumericField nfChildren;
        private ElteRio.Windows.TextBoxField fldCharges;
        private ElteRio.Windows.MultilineField fldComments;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.ButtonEx btnSelectGuest;
        private ElteRio.Windows.ButtonEx btnOK;
        private ElteRio.Windows.ButtonEx btnCancel;
    }
}
