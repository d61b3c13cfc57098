namespace ElteRio.LinkedPOS
{
  partial class CustomerLedgerControl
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

    #region Component Designer generated code
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn cGridColumn3 = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn cGridColumn4 = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn cGridColumn5 = new ElteRio.Windows.CGridColumn();
      this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
      this.GridCustomerLedger = new ElteRio.Windows.GridViewPaged();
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
      this.tblMain.Controls.Add(this.GridCustomerLedger, 0, 0);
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
      // GridCustomerLedger
      // 
      this.GridCustomerLedger._AllowMultipleRowSelection = false;
      cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
      cGridColumn1._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
      cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
      cGridColumn1.AllowFilter = true;
      cGridColumn1.AllowSorting = true;
      cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
      cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
      cGridColumn1.DataPropertyName = "CreatedDate";
      cGridColumn1.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
      cGridColumn1.DisplayName = "DATE";
      cGridColumn1.DisplayOrder = 0;
      cGridColumn1.Expression = "";
      cGridColumn1.ReadOnly = true;
      cGridColumn1.Visible = true;
      cGridColumn1.Width = 160;
      cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
      cGridColumn2._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
      cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
      cGridColumn2.AllowFilter = true;
      cGridColumn2.AllowSorting = true;
      cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
      cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
      cGridColumn2.DataPropertyName = "EntryDescription";
      cGridColumn2.DisplayFormat = "";
      cGridColumn2.DisplayName = "DESCRIPTION";
      cGridColumn2.DisplayOrder = 1;
      cGridColumn2.Expression = "";
      cGridColumn2.ReadOnly = true;
      cGridColumn2.Visible = true;
      cGridColumn2.Width = 250;
      cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      cGridColumn3._DecimalPlaces = 2;
      cGridColumn3._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
      cGridColumn3._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
      cGridColumn3._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
      cGridColumn3.AllowFilter = true;
      cGridColumn3.AllowSorting = true;
      cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
      cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
      cGridColumn3.DataPropertyName = "Debit";
      cGridColumn3.DisplayFormat = "0.00";
      cGridColumn3.DisplayName = "DEBIT";
      cGridColumn3.DisplayOrder = 2;
      cGridColumn3.Expression = "";
      cGridColumn3.ReadOnly = true;
      cGridColumn3.Visible = true;
      cGridColumn3.Width = 100;
      cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      cGridColumn4._DecimalPlaces = 2;
      cGridColumn4._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
      cGridColumn4._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
      cGridColumn4._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
      cGridColumn4.AllowFilter = true;
      cGridColumn4.AllowSorting = true;
      cGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
      cGridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
      cGridColumn4.DataPropertyName = "Credit";
      cGridColumn4.DisplayFormat = "0.00";
      cGridColumn4.DisplayName = "CREDIT";
      cGridColumn4.DisplayOrder = 3;
      cGridColumn4.Expression = "";
      cGridColumn4.ReadOnly = true;
      cGridColumn4.Visible = true;
      cGridColumn4.Width = 100;
      cGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      cGridColumn5._Increment = new decimal(new int[] { 1, 0, 0, 0 });
      cGridColumn5._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
      cGridColumn5._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
      cGridColumn5.AllowFilter = true;
      cGridColumn5.AllowSorting = true;
      cGridColumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
      cGridColumn5.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
      cGridColumn5.DataPropertyName = "Comments";
      cGridColumn5.DisplayFormat = "";
      cGridColumn5.DisplayName = "COMMENTS";
      cGridColumn5.DisplayOrder = 4;
      cGridColumn5.Expression = "";
      cGridColumn5.ReadOnly = true;
      cGridColumn5.Visible = true;
      cGridColumn5.Width = 300;
      cGridColumn5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      this.GridCustomerLedger._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn1,
        cGridColumn2,
        cGridColumn3,
        cGridColumn4,
        cGridColumn5};
      this.GridCustomerLedger._HeadingText = "CUSTOMER_LEDGER";
      this.GridCustomerLedger._ShowDefaultImageButton = false;
      this.GridCustomerLedger._ShowDeleteButton = false;
      this.GridCustomerLedger._ShowOkButton = false;
      this.GridCustomerLedger._ShowOnlineButton = false;
      this.GridCustomerLedger._ShowRemoveButton = true;
      this.GridCustomerLedger.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.GridCustomerLedger.Dock = System.Windows.Forms.DockStyle.Fill;
      this.GridCustomerLedger.IsActiveAcontrol = false;
      this.GridCustomerLedger.Location = new System.Drawing.Point(0, 0);
      this.GridCustomerLedger.Margin = new System.Windows.Forms.Padding(0);
      this.GridCustomerLedger.MinimumSize = new System.Drawing.Size(117, 115);
      this.GridCustomerLedger.Name = "GridCustomerLedger";
      this.GridCustomerLedger.Size = new System.Drawing.Size(800, 470);
      this.GridCustomerLedger.TabIndex = 2;
      this.GridCustomerLedger._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.GridCustomerLedger__OnGridViewLoad);
      this.GridCustomerLedger._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.GridCustomerLedger__OnPageDataNeeded);
      this.GridCustomerLedger._OnViewButtonClicked += new ElteRio.Windows.ViewButtonClicked(this.GridCustomerLedger__OnViewButtonClicked);
      this.GridCustomerLedger._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.btnReceiveFromCustomer__OnClicked);
      this.GridCustomerLedger._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.GridCustomerLedger__OnEditButtonClicked);
      this.GridCustomerLedger._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridCustomerLedger__OnRowDoubleClicked);
      this.GridCustomerLedger._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.GridCustomerLedger__OnGridViewFilter);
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
      this.lblBalanceValue.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
      // CustomerLedgerControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tblMain);
      this.Margin = new System.Windows.Forms.Padding(0);
      this.Name = "CustomerLedgerControl";
      this.Size = new System.Drawing.Size(800, 500);
      this.Load += new System.EventHandler(this.CustomerLedgerControl_Load);
      this.tblMain.ResumeLayout(false);
      this.tblSummary.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion

    private ElteRio.Windows.GridViewPaged GridCustomerLedger;
    private System.Windows.Forms.Label lblBalanceValue;
    private ElteRio.Windows.Heading3 lblBalanceTitle;
    private ElteRio.Windows.Heading3 lblCreditTitle;
    private System.Windows.Forms.Label lblCreditValue;
    private ElteRio.Windows.Heading3 lblDebitTitle;
    private System.Windows.Forms.Label lblDebitValue;
    private ElteRio.Windows.TableLayoutPanelEx tblMain;
    private ElteRio.Windows.TableLayoutPanelEx tblSummary;
  }
}
