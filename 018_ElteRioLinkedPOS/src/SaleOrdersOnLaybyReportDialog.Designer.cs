namespace ElteRio.LinkedPOS
{
    partial class SaleOrdersOnLaybyReportDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnOKt = new ElteRio.Windows.ButtonEx();
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.pnlControls = new ElteRio.Windows.PanelEx();
            this.fldDateTo = new ElteRio.Windows.DateTimeField();
            this.separator5 = new ElteRio.Windows.Separator();
            this.fldDateFrom = new ElteRio.Windows.DateTimeField();
            this.separator4 = new ElteRio.Windows.Separator();
            this.cboLaybyStatus = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.separator3 = new ElteRio.Windows.Separator();
            this.cboUser = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.separator2 = new ElteRio.Windows.Separator();
            this.cboSalesDesk = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.separator1 = new ElteRio.Windows.Separator();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.tblButtons, 0, 1);
            this.tblMain.Controls.Add(this.pnlControls, 0, 0);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(398, 293);
            this.tblMain.TabIndex = 0;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnOKt, 1, 0);
            this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 253);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(398, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnOKt
            // 
            this.btnOKt.BackColor = System.Drawing.Color.Transparent;
            this.btnOKt.DisplayText = "";
            this.btnOKt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOKt.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnOKt.Location = new System.Drawing.Point(77, 3);
            this.btnOKt.Name = "btnOKt";
            this.btnOKt.Size = new System.Drawing.Size(119, 34);
            this.btnOKt.TabIndex = 0;
            this.btnOKt.Text = "OK";
            this.btnOKt.UseVisualStyleBackColor = true;
            this.btnOKt.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DisplayText = "";
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnCancel.Location = new System.Drawing.Point(202, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.fldDateTo);
            this.pnlControls.Controls.Add(this.separator5);
            this.pnlControls.Controls.Add(this.fldDateFrom);
            this.pnlControls.Controls.Add(this.separator4);
            this.pnlControls.Controls.Add(this.cboLaybyStatus);
            this.pnlControls.Controls.Add(this.separator3);
            this.pnlControls.Controls.Add(this.cboUser);
            this.pnlControls.Controls.Add(this.separator2);
            this.pnlControls.Controls.Add(this.cboSalesDesk);
            this.pnlControls.Controls.Add(this.separator1);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControls.Location = new System.Drawing.Point(3, 3);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(392, 247);
            this.pnlControls.TabIndex = 0;
            // 
            // fldDateTo
            // 
            this.fldDateTo._AutoSetToday = true;
            this.fldDateTo._CustomFormat = "dd/MM/yyyy";
            this.fldDateTo._DisplayMode = ElteRio.Windows.enDateTimeDisplayMode.Date;
            this.fldDateTo._LabelText = "TO_DATE";
            this.fldDateTo._ReadOnly = false;
            this.fldDateTo._Value = new System.DateTime(2024, 5, 17, 0, 0, 0, 0);
            this.fldDateTo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDateTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldDateTo.Location = new System.Drawing.Point(6, 188);
            this.fldDateTo.Margin = new System.Windows.Forms.Padding(0);
            this.fldDateTo.Name = "fldDateTo";
            this.fldDateTo.Size = new System.Drawing.Size(380, 40);
            this.fldDateTo.TabIndex = 2;
            this.fldDateTo.TextAfterChange = "";
            // 
            // separator5
            // 
            this.separator5._BorderStyle3D = true;
            this.separator5._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator5._SeparatorHeight = 3;
            this.separator5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator5.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator5.Enabled = false;
            this.separator5.Location = new System.Drawing.Point(6, 185);
            this.separator5.Margin = new System.Windows.Forms.Padding(0);
            this.separator5.Name = "separator5";
            this.separator5.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator5.Size = new System.Drawing.Size(380, 3);
            this.separator5.TabIndex = 11;
            this.separator5.TabStop = false;
            // 
            // fldDateFrom
            // 
            this.fldDateFrom._AutoSetToday = false;
            this.fldDateFrom._CustomFormat = "dd/MM/yyyy";
            this.fldDateFrom._DisplayMode = ElteRio.Windows.enDateTimeDisplayMode.Date;
            this.fldDateFrom._LabelText = "FROM_DATE";
            this.fldDateFrom._ReadOnly = false;
            this.fldDateFrom._Value = new System.DateTime(2017, 12, 29, 0, 0, 0, 0);
            this.fldDateFrom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDateFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldDateFrom.Location = new System.Drawing.Point(6, 145);
            this.fldDateFrom.Margin = new System.Windows.Forms.Padding(0);
            this.fldDateFrom.Name = "fldDateFrom";
            this.fldDateFrom.Size = new System.Drawing.Size(380, 40);
            this.fldDateFrom.TabIndex = 1;
            this.fldDateFrom.TextAfterChange = "";
            // 
            // separator4
            // 
            this.separator4._BorderStyle3D = true;
            this.separator4._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator4._SeparatorHeight = 5;
            this.separator4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator4.Enabled = false;
            this.separator4.Location = new System.Drawing.Point(6, 140);
            this.separator4.Margin = new System.Windows.Forms.Padding(0);
            this.separator4.Name = "separator4";
            this.separator4.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator4.Size = new System.Drawing.Size(380, 5);
            this.separator4.TabIndex = 9;
            this.separator4.TabStop = false;
            // 
            // cboLaybyStatus
            // 
            this.cboLaybyStatus._AllowNewValues = false;
            this.cboLaybyStatus._LabelText = "STATUS";
            this.cboLaybyStatus._Mandatory = false;
            this.cboLaybyStatus._ReadOnly = false;
            this.cboLaybyStatus._SelectedIndex = -1;
            this.cboLaybyStatus._SelectedText = "";
            this.cboLaybyStatus._SelectedValue = int.MinValue;
            this.cboLaybyStatus._Sorted = false;
            this.cboLaybyStatus._ValueMaxLength = 100;
            this.cboLaybyStatus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboLaybyStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboLaybyStatus.Location = new System.Drawing.Point(6, 99);
            this.cboLaybyStatus.Margin = new System.Windows.Forms.Padding(0);
            this.cboLaybyStatus.Name = "cboStatus";
            this.cboLaybyStatus.Size = new System.Drawing.Size(380, 41);
            this.cboLaybyStatus.TabIndex = 12;
            // 
            // separator3
            // 
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 3;
            this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Location = new System.Drawing.Point(6, 96);
            this.separator3.Margin = new System.Windows.Forms.Padding(0);
            this.separator3.Name = "separator3";
            this.separator3.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator3.Size = new System.Drawing.Size(380, 3);
            this.separator3.TabIndex = 7;
            this.separator3.TabStop = false;
            // 
            // cboUser
            // 
            this.cboUser._AllowNewValues = false;
            this.cboUser._LabelText = "USER";
            this.cboUser._Mandatory = false;
            this.cboUser._ReadOnly = false;
            this.cboUser._SelectedIndex = -1;
            this.cboUser._SelectedText = "";
            this.cboUser._SelectedValue = int.MinValue;
            this.cboUser._Sorted = false;
            this.cboUser._ValueMaxLength = 100;
            this.cboUser.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboUser.Location = new System.Drawing.Point(6, 55);
            this.cboUser.Margin = new System.Windows.Forms.Padding(0);
            this.cboUser.Name = "cboUser";
            this.cboUser.Size = new System.Drawing.Size(380, 41);
            this.cboUser.TabIndex = 10;
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 5;
            this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new System.Drawing.Point(6, 51);
            this.separator2.Margin = new System.Windows.Forms.Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator2.Size = new System.Drawing.Size(380, 4);
            this.separator2.TabIndex = 4;
            this.separator2.TabStop = false;
            // 
            // cboSalesDesk
            // 
            this.cboSalesDesk._AllowNewValues = false;
            this.cboSalesDesk._LabelText = "SALES_DESK";
            this.cboSalesDesk._Mandatory = false;
            this.cboSalesDesk._ReadOnly = false;
            this.cboSalesDesk._SelectedIndex = -1;
            this.cboSalesDesk._SelectedText = "";
            this.cboSalesDesk._SelectedValue = int.MinValue;
            this.cboSalesDesk._Sorted = false;
            this.cboSalesDesk._ValueMaxLength = 100;
            this.cboSalesDesk.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboSalesDesk.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboSalesDesk.Location = new System.Drawing.Point(6, 10);
            this.cboSalesDesk.Margin = new System.Windows.Forms.Padding(0);
            this.cboSalesDesk.Name = "cboSalesDesk";
            this.cboSalesDesk.Size = new System.Drawing.Size(380, 41);
            this.cboSalesDesk.TabIndex = 8;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 5;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new System.Drawing.Point(6, 6);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator1.Size = new System.Drawing.Size(380, 4);
            this.separator1.TabIndex = 3;
            this.separator1.TabStop = false;
            // 
            // SaleOrdersOnLaybyReportDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(400, 318);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(343, 28);
            this.Name = "SaleOrdersOnLaybyReportDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ORDERS";
            this.Load += new System.EventHandler(this.SaleOrdersOnLaybyReportDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Windows.ButtonEx btnOKt;
        private Windows.ButtonEx btnCancel;
        private Windows.DateTimeField fldDateFrom;
        private Windows.PanelEx pnlControls;
        private Windows.DateTimeField fldDateTo;
        private Windows.Separator separator1;
        private Windows.Separator separator2;
        private Windows.Separator separator3;
        private Windows.TableLayoutPanelEx tblMain;
        private Windows.TableLayoutPanelEx tblButtons;
        private Windows.ComboBoxInt32ValueField cboSalesDesk;
        private Windows.ComboBoxInt32ValueField cboUser;
        private Windows.Separator separator4;
        private Windows.ComboBoxInt32ValueField cboLaybyStatus;
        private Windows.Separator separator5;
    }
}
