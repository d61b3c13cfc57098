namespace ElteRio.LinkedPOS
{
    partial class AlertAndNotificationReminderDialog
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
            this.fldNotes = new ElteRio.Windows.MultilineField();
            this.cboSnoozeFor = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.fldDueDate = new ElteRio.Windows.TextBoxField();
            this.fldName = new ElteRio.Windows.TextBoxField();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnSnooze = new ElteRio.Windows.ButtonEx();
            this.btnDismiss = new ElteRio.Windows.ButtonEx();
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
            this.lblHeading.Text = "REMINDER";
            // 
            // pnlClient
            // 
            this.pnlClient.Controls.Add(this.fldNotes);
            this.pnlClient.Controls.Add(this.cboSnoozeFor);
            this.pnlClient.Controls.Add(this.fldDueDate);
            this.pnlClient.Controls.Add(this.fldName);
            this.pnlClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClient.Name = "pnlClient";
            this.pnlClient.Padding = new System.Windows.Forms.Padding(6);
            this.pnlClient.TabIndex = 0;
            // 
            // fldName
            // 
            this.fldName._LabelText = "NAME";
            this.fldName._ReadOnly = true;
            this.fldName.Size = new System.Drawing.Size(438, 41);
            this.fldName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldName.Name = "fldName";
            this.fldName.TabIndex = 0;
            // 
            // fldDueDate
            // 
            this.fldDueDate._LabelText = "DUE_DATE";
            this.fldDueDate._ReadOnly = true;
            this.fldDueDate.Size = new System.Drawing.Size(438, 41);
            this.fldDueDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldDueDate.Name = "fldDueDate";
            this.fldDueDate.TabIndex = 1;
            // 
            // cboSnoozeFor
            // 
            this.cboSnoozeFor._LabelText = "REMIND_ME_AGAIN_IN";
            this.cboSnoozeFor.Size = new System.Drawing.Size(438, 41);
            this.cboSnoozeFor.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboSnoozeFor.Name = "cboSnoozeFor";
            this.cboSnoozeFor.TabIndex = 2;
            // 
            // fldNotes
            // 
            this.fldNotes._LabelText = "NOTES";
            this.fldNotes._ReadOnly = true;
            this.fldNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldNotes.Name = "fldNotes";
            this.fldNotes.TabIndex = 3;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnSnooze, 1, 0);
            this.tblButtons.Controls.Add(this.btnDismiss, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.TabIndex = 1;
            // 
            // btnSnooze
            // 
            this.btnSnooze.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSnooze.Name = "btnSnooze";
            this.btnSnooze.TabIndex = 0;
            this.btnSnooze.Text = "SNOOZE";
            this.btnSnooze.Click += new System.EventHandler(this.btnSnooze_Click);
            // 
            // btnDismiss
            // 
            this.btnDismiss.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDismiss.Name = "btnDismiss";
            this.btnDismiss.TabIndex = 1;
            this.btnDismiss.Text = "DISMISS";
            this.btnDismiss.Click += new System.EventHandler(this.btnDismiss_Click);
            // 
            // AlertAndNotificationReminderDialog
            // 
            this.AcceptButton = this.btnSnooze;
            this.ClientSize = new System.Drawing.Size(450, 360);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlertAndNotificationReminderDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "REMINDER";
            this.Load += new System.EventHandler(this.AlertAndNotificationReminderDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlClient.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.Heading3 lblHeading;
        private ElteRio.Windows.PanelEx pnlClient;
        private ElteRio.Windows.TextBoxField fldName;
        private ElteRio.Windows.TextBoxField fldDueDate;
        private ElteRio.Windows.ComboBoxInt32ValueField cboSnoozeFor;
        private ElteRio.Windows.MultilineField fldNotes;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.ButtonEx btnSnooze;
        private ElteRio.Windows.ButtonEx btnDismiss;
    }
}
