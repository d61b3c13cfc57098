namespace ElteRio.LinkedPOS
{
    partial class SupplierLedgerControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ElteRio.Windows.CGridColumn cGridColumnEx1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumnEx2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumnEx3 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumnEx4 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumnEx5 = new ElteRio.Windows.CGridColumn();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.GridSupplierLedger = new ElteRio.Windows.GridViewPaged();
            this.tblSummary = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblDebitValue = new System.Windows.Forms.Label();
            this.lblDebitTitle = new ElteRio.Windows.Heading3();
            this.lblCreditValue = new System.Windows.Forms.Label();
            this.lblCreditTitle = new ElteRio.Windows.Heading3();
            this.lblBalanceValue = new System.Windows.Forms.Label();
            this.lblBalanceTitle = new ElteRio.Windows.Heading3();
            this.tblMain.SuspendLayout();
            this.tblSummary.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.GridSupplierLedger, 0, 0);
            this.tblMain.Controls.Add(this.tblSummary, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(0, 0);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.Size = new System.Drawing.Size(800, 500);
            this.tblMain.TabIndex = 2;
            // 
            // GridSupplierLedger
            // 
            this.GridSupplierLedger._AllowMultipleRowSelection = false;
            cGridColumnEx1._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumnEx1._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumnEx1._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumnEx1.AllowFilter = true;
            cGridColumnEx1.AllowSorting = true;
            cGridColumnEx1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumnEx1.ContentType = ElteRio.Windows.enGridColumnContentType.Date;
            cGridColumnEx1.DataPropertyName = "CreatedDate";
            cGridColumnEx1.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            cGridColumnEx1.DisplayName = "DATE";
            cGridColumnEx1.DisplayOrder = 0;
            cGridColumnEx1.Expression = "";
            cGridColumnEx1.ReadOnly = true;
            cGridColumnEx1.Visible = true;
            cGridColumnEx1.Width = 160;
            cGridColumnEx1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumnEx2._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumnEx2._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumnEx2._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumnEx2.AllowFilter = true;
            cGridColumnEx2.AllowSorting = true;
            cGridColumnEx2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumnEx2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumnEx2.DataPropertyName = "EntryDescription";
            cGridColumnEx2.DisplayFormat = "";
            cGridColumnEx2.DisplayName = "DESCRIPTION";
            cGridColumnEx2.DisplayOrder = 1;
            cGridColumnEx2.Expression = "";
            cGridColumnEx2.ReadOnly = true;
            cGridColumnEx2.Visible = true;
            cGridColumnEx2.Width = 250;
            cGridColumnEx2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumnEx3._DecimalPlaces = 2;
            cGridColumnEx3._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumnEx3._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumnEx3._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumnEx3.AllowFilter = true;
            cGridColumnEx3.AllowSorting = true;
            cGridColumnEx3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumnEx3.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumnEx3.DataPropertyName = "Debit";
            cGridColumnEx3.DisplayFormat = "0.00";
            cGridColumnEx3.DisplayName = "DEBIT";
            cGridColumnEx3.DisplayOrder = 2;
            cGridColumnEx3.Expression = "";
            cGridColumnEx3.ReadOnly = true;
            cGridColumnEx3.Visible = true;
            cGridColumnEx3.Width = 100;
            cGridColumnEx3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumnEx4._DecimalPlaces = 2;
            cGridColumnEx4._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumnEx4._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumnEx4._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumnEx4.AllowFilter = true;
            cGridColumnEx4.AllowSorting = true;
            cGridColumnEx4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumnEx4.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumnEx4.DataPropertyName = "Credit";
            cGridColumnEx4.DisplayFormat = "0.00";
            cGridColumnEx4.DisplayName = "CREDIT";
            cGridColumnEx4.DisplayOrder = 3;
            cGridColumnEx4.Expression = "";
            cGridColumnEx4.ReadOnly = true;
            cGridColumnEx4.Visible = true;
            cGridColumnEx4.Width = 100;
            cGridColumnEx4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumnEx5._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumnEx5._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumnEx5._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumnEx5.AllowFilter = true;
            cGridColumnEx5.AllowSorting = true;
            cGridColumnEx5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumnEx5.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumnEx5.DataPropertyName = "Comments";
            cGridColumnEx5.DisplayFormat = "";
            cGridColumnEx5.DisplayName = "COMMENTS";
            cGridColumnEx5.DisplayOrder = 4;
            cGridColumnEx5.Expression = "";
            cGridColumnEx5.ReadOnly = true;
            cGridColumnEx5.Visible = true;
            cGridColumnEx5.Width = 300;
            cGridColumnEx5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            this.GridSupplierLedger._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumnEx1,
        cGridColumnEx2,
        cGridColumnEx3,
        cGridColumnEx4,
        cGridColumnEx5};
            this.GridSupplierLedger._ShowDefaultImageButton = false;
            this.GridSupplierLedger._ShowDeleteButton = false;
            this.GridSupplierLedger._ShowOkButton = false;
            this.GridSupplierLedger._ShowOnlineButton = false;
            this.GridSupplierLedger._ShowRemoveButton = true;
            this.GridSupplierLedger.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridSupplierLedger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridSupplierLedger.IsActiveAcontrol = false;
            this.GridSupplierLedger.Location = new System.Drawing.Point(0, 0);
            this.GridSupplierLedger.Margin = new System.Windows.Forms.Padding(0);
            this.GridSupplierLedger.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridSupplierLedger.Name = "GridSupplierLedger";
            this.GridSupplierLedger.Size = new System.Drawing.Size(800, 470);
            this.GridSupplierLedger.TabIndex = 2;
            this.GridSupplierLedger._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.DGVLedger__OnGridViewLoad);
            this.GridSupplierLedger._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.DGVLedger__OnPageDataNeeded);
            this.GridSupplierLedger._OnViewButtonClicked += new ElteRio.Windows.ViewButtonClicked(this.GridSupplierLedger__OnViewButtonClicked);
            this.GridSupplierLedger._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.btnReceiveFromSupplier__OnClicked);
            this.GridSupplierLedger._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.GridSupplierLedger__OnEditButtonClicked);
            this.GridSupplierLedger._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridSupplierLedger__OnRowDoubleClicked);
            this.GridSupplierLedger._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.DGVLedger__OnGridViewFilter);
            // 
            // tblSummary
            // 
            this.tblSummary.ColumnCount = 8;
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblSummary.Controls.Add(this.lblDebitValue, 2, 0);
            this.tblSummary.Controls.Add(this.lblDebitTitle, 1, 0);
            this.tblSummary.Controls.Add(this.lblCreditValue, 4, 0);
            this.tblSummary.Controls.Add(this.lblCreditTitle, 3, 0);
            this.tblSummary.Controls.Add(this.lblBalanceValue, 6, 0);
            this.tblSummary.Controls.Add(this.lblBalanceTitle, 5, 0);
            this.tblSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSummary.Location = new System.Drawing.Point(0, 470);
            this.tblSummary.Margin = new System.Windows.Forms.Padding(0);
            this.tblSummary.Name = "tblSummary";
            this.tblSummary.RowCount = 1;
            this.tblSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSummary.Size = new System.Drawing.Size(800, 30);
            this.tblSummary.TabIndex = 3;
            // 
            // lblDebitValue
            // 
            this.lblDebitValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDebitValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDebitValue.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDebitValue.Location = new System.Drawing.Point(165, 1);
            this.lblDebitValue.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.lblDebitValue.Name = "lblDebitValue";
            this.lblDebitValue.Size = new System.Drawing.Size(125, 28);
            this.lblDebitValue.TabIndex = 6;
            this.lblDebitValue.Text = "0";
            this.lblDebitValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDebitTitle
            // 
            this.lblDebitTitle.BackColor = System.Drawing.Color.White;
            this.lblDebitTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDebitTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.375F);
            this.lblDebitTitle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblDebitTitle.Location = new System.Drawing.Point(43, 3);
            this.lblDebitTitle.Margin = new System.Windows.Forms.Padding(3);
            this.lblDebitTitle.Name = "lblDebitTitle";
            this.lblDebitTitle.Size = new System.Drawing.Size(119, 24);
            this.lblDebitTitle.TabIndex = 5;
            this.lblDebitTitle.Text = "DEBIT";
            this.lblDebitTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCreditValue
            // 
            this.lblCreditValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCreditValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCreditValue.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCreditValue.Location = new System.Drawing.Point(415, 1);
            this.lblCreditValue.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.lblCreditValue.Name = "lblCreditValue";
            this.lblCreditValue.Size = new System.Drawing.Size(125, 28);
            this.lblCreditValue.TabIndex = 4;
            this.lblCreditValue.Text = "0";
            this.lblCreditValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCreditTitle
            // 
            this.lblCreditTitle.BackColor = System.Drawing.Color.White;
            this.lblCreditTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCreditTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.375F);
            this.lblCreditTitle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblCreditTitle.Location = new System.Drawing.Point(293, 3);
            this.lblCreditTitle.Margin = new System.Windows.Forms.Padding(3);
            this.lblCreditTitle.Name = "lblCreditTitle";
            this.lblCreditTitle.Size = new System.Drawing.Size(119, 24);
            this.lblCreditTitle.TabIndex = 3;
            this.lblCreditTitle.Text = "CREDIT";
            this.lblCreditTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBalanceValue
            // 
            this.lblBalanceValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBalanceValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBalanceValue.Font = new System.Drawing.Font("Arial", 14.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBalanceValue.Location = new System.Drawing.Point(665, 1);
            this.lblBalanceValue.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.lblBalanceValue.Name = "lblBalanceValue";
            this.lblBalanceValue.Size = new System.Drawing.Size(125, 28);
            this.lblBalanceValue.TabIndex = 1;
            this.lblBalanceValue.Text = "0";
            this.lblBalanceValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBalanceTitle
            // 
            this.lblBalanceTitle.BackColor = System.Drawing.Color.White;
            this.lblBalanceTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBalanceTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.375F);
            this.lblBalanceTitle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblBalanceTitle.Location = new System.Drawing.Point(543, 3);
            this.lblBalanceTitle.Margin = new System.Windows.Forms.Padding(3);
            this.lblBalanceTitle.Name = "lblBalanceTitle";
            this.lblBalanceTitle.Size = new System.Drawing.Size(119, 24);
            this.lblBalanceTitle.TabIndex = 2;
            this.lblBalanceTitle.Text = "BALANCE";
            this.lblBalanceTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SupplierLedgerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SupplierLedgerControl";
            this.Size = new System.Drawing.Size(800, 500);
            this.Load += new System.EventHandler(this.SupplierLedgerControl_Load);
            this.tblMain.ResumeLayout(false);
            this.tblSummary.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ElteRio.Windows.GridViewPaged GridSupplierLedger;
        private System.Windows.Forms.Label lblBalanceValue;
        private ElteRio.Windows.Heading3 lblBalanceTitle;
        private ElteRio.Windows.Heading3 lblCreditTitle;
        private System.Windows.Forms.Label lblCreditValue;
        private ElteRio.Windows.Heading3 lblDebitTitle;
        private System.Windows.Forms.Label lblDebitValue;
        private Windows.TableLayoutPanelEx tblMain;
        private Windows.TableLayoutPanelEx tblSummary;
    }
}
