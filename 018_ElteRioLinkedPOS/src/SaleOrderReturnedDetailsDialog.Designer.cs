namespace ElteRio.LinkedPOS
{
    partial class SaleOrderReturnedDetailsDialog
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
            this.components = new System.ComponentModel.Container();
            ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn3 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn4 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn5 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn6 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn7 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn8 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn9 = new ElteRio.Windows.CGridColumn();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.tblInvoiceDetails = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlLeft = new ElteRio.Windows.PanelEx();
            this.fldTotal = new ElteRio.Windows.TextBoxField();
            this.separator3 = new ElteRio.Windows.Separator();
            this.fldTax = new ElteRio.Windows.TextBoxField();
            this.separator1 = new ElteRio.Windows.Separator();
            this.fldDiscount = new ElteRio.Windows.TextBoxField();
            this.separator8 = new ElteRio.Windows.Separator();
            this.fldSubTotal = new ElteRio.Windows.TextBoxField();
            this.pnlRight = new ElteRio.Windows.PanelEx();
            this.fldUnpaid = new ElteRio.Windows.TextBoxField();
            this.separator2 = new ElteRio.Windows.Separator();
            this.fldPaid = new ElteRio.Windows.TextBoxField();
            this.separator4 = new ElteRio.Windows.Separator();
            this.fldPaymentMode = new ElteRio.Windows.TextBoxField();
            this.separator6 = new ElteRio.Windows.Separator();
            this.fldInvoiceDate = new ElteRio.Windows.TextBoxField();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.lblHeading = new ElteRio.Windows.Heading2();
            this.pnlInvoiceItems = new ElteRio.Windows.PanelEx();
            this.DGVSaleOrderItems = new ElteRio.Windows.GridViewSimple();
            this.btnPrint = new ElteRio.Windows.ButtonEx();
            this.tblMain.SuspendLayout();
            this.tblInvoiceDetails.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.pnlInvoiceItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.tblInvoiceDetails, 0, 1);
            this.tblMain.Controls.Add(this.tblButtons, 0, 3);
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.pnlInvoiceItems, 0, 2);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 4;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(748, 499);
            this.tblMain.TabIndex = 1;
            // 
            // tblInvoiceDetails
            // 
            this.tblInvoiceDetails.ColumnCount = 2;
            this.tblInvoiceDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblInvoiceDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblInvoiceDetails.Controls.Add(this.pnlLeft, 0, 0);
            this.tblInvoiceDetails.Controls.Add(this.pnlRight, 1, 0);
            this.tblInvoiceDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblInvoiceDetails.Location = new System.Drawing.Point(0, 30);
            this.tblInvoiceDetails.Margin = new System.Windows.Forms.Padding(0);
            this.tblInvoiceDetails.Name = "tblInvoiceDetails";
            this.tblInvoiceDetails.RowCount = 1;
            this.tblInvoiceDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblInvoiceDetails.Size = new System.Drawing.Size(748, 190);
            this.tblInvoiceDetails.TabIndex = 0;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.fldTotal);
            this.pnlLeft.Controls.Add(this.separator3);
            this.pnlLeft.Controls.Add(this.fldTax);
            this.pnlLeft.Controls.Add(this.separator1);
            this.pnlLeft.Controls.Add(this.fldDiscount);
            this.pnlLeft.Controls.Add(this.separator8);
            this.pnlLeft.Controls.Add(this.fldSubTotal);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(3, 0);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(3, 0, 3, 4);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(3, 0, 3, 4);
            this.pnlLeft.Size = new System.Drawing.Size(368, 186);
            this.pnlLeft.TabIndex = 0;
            // 
            // fldTotal
            // 
            this.fldTotal._AllowedCahracters = "";
            this.fldTotal._BorderBottom = false;
            this.fldTotal._LabelText = "GRAND_TOTAL";
            this.fldTotal._Mandatory = false;
            this.fldTotal._NotAllowedCahracters = "";
            this.fldTotal._ReadOnly = true;
            this.fldTotal._Value = "";
            this.fldTotal._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldTotal._ValueMaxLength = 100;
            this.fldTotal._ValueMinLength = 0;
            this.fldTotal._ValueType = ElteRio.Windows.enTextBoxContentType.Decimal;
            this.fldTotal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldTotal.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldTotal.IsInputTranslateable = true;
            this.fldTotal.Location = new System.Drawing.Point(6, 132);
            this.fldTotal.Margin = new System.Windows.Forms.Padding(0);
            this.fldTotal.Name = "fldTotal";
            this.fldTotal.Size = new System.Drawing.Size(356, 40);
            this.fldTotal.TabIndex = 3;
            this.fldTotal.TabStop = false;
            // 
            // separator3
            // 
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 5;
            this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Location = new System.Drawing.Point(6, 128);
            this.separator3.Margin = new System.Windows.Forms.Padding(0);
            this.separator3.Name = "separator3";
            this.separator3.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator3.Size = new System.Drawing.Size(356, 4);
            this.separator3.TabIndex = 8;
            this.separator3.TabStop = false;
            // 
            // fldTax
            // 
            this.fldTax._AllowedCahracters = "";
            this.fldTax._BorderBottom = false;
            this.fldTax._LabelText = "TAX";
            this.fldTax._Mandatory = false;
            this.fldTax._NotAllowedCahracters = "";
            this.fldTax._ReadOnly = true;
            this.fldTax._Value = "";
            this.fldTax._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldTax._ValueMaxLength = 100;
            this.fldTax._ValueMinLength = 0;
            this.fldTax._ValueType = ElteRio.Windows.enTextBoxContentType.Decimal;
            this.fldTax.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldTax.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldTax.IsInputTranslateable = true;
            this.fldTax.Location = new System.Drawing.Point(6, 88);
            this.fldTax.Margin = new System.Windows.Forms.Padding(0);
            this.fldTax.Name = "fldTax";
            this.fldTax.Size = new System.Drawing.Size(356, 40);
            this.fldTax.TabIndex = 2;
            this.fldTax.TabStop = false;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 5;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new System.Drawing.Point(6, 84);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator1.Size = new System.Drawing.Size(356, 4);
            this.separator1.TabIndex = 16;
            this.separator1.TabStop = false;
            // 
            // fldDiscount
            // 
            this.fldDiscount._AllowedCahracters = "";
            this.fldDiscount._BorderBottom = false;
            this.fldDiscount._LabelText = "DISCOUNT";
            this.fldDiscount._Mandatory = false;
            this.fldDiscount._NotAllowedCahracters = "";
            this.fldDiscount._ReadOnly = true;
            this.fldDiscount._Value = "";
            this.fldDiscount._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDiscount._ValueMaxLength = 100;
            this.fldDiscount._ValueMinLength = 0;
            this.fldDiscount._ValueType = ElteRio.Windows.enTextBoxContentType.Decimal;
            this.fldDiscount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDiscount.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldDiscount.IsInputTranslateable = true;
            this.fldDiscount.Location = new System.Drawing.Point(6, 44);
            this.fldDiscount.Margin = new System.Windows.Forms.Padding(0);
            this.fldDiscount.Name = "fldDiscount";
            this.fldDiscount.Size = new System.Drawing.Size(356, 40);
            this.fldDiscount.TabIndex = 1;
            this.fldDiscount.TabStop = false;
            // 
            // separator8
            // 
            this.separator8._BorderStyle3D = true;
            this.separator8._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator8._SeparatorHeight = 5;
            this.separator8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator8.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator8.Enabled = false;
            this.separator8.Location = new System.Drawing.Point(6, 40);
            this.separator8.Margin = new System.Windows.Forms.Padding(0);
            this.separator8.Name = "separator8";
            this.separator8.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator8.Size = new System.Drawing.Size(356, 4);
            this.separator8.TabIndex = 13;
            this.separator8.TabStop = false;
            // 
            // fldSubTotal
            // 
            this.fldSubTotal._AllowedCahracters = "";
            this.fldSubTotal._BorderBottom = false;
            this.fldSubTotal._LabelText = "SUB_TOTAL";
            this.fldSubTotal._Mandatory = false;
            this.fldSubTotal._NotAllowedCahracters = "";
            this.fldSubTotal._ReadOnly = true;
            this.fldSubTotal._Value = "";
            this.fldSubTotal._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldSubTotal._ValueMaxLength = 100;
            this.fldSubTotal._ValueMinLength = 0;
            this.fldSubTotal._ValueType = ElteRio.Windows.enTextBoxContentType.Decimal;
            this.fldSubTotal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSubTotal.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldSubTotal.IsInputTranslateable = true;
            this.fldSubTotal.Location = new System.Drawing.Point(6, 0);
            this.fldSubTotal.Margin = new System.Windows.Forms.Padding(0);
            this.fldSubTotal.Name = "fldSubTotal";
            this.fldSubTotal.Size = new System.Drawing.Size(356, 40);
            this.fldSubTotal.TabIndex = 0;
            this.fldSubTotal.TabStop = false;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.fldUnpaid);
            this.pnlRight.Controls.Add(this.separator2);
            this.pnlRight.Controls.Add(this.fldPaid);
            this.pnlRight.Controls.Add(this.separator4);
            this.pnlRight.Controls.Add(this.fldPaymentMode);
            this.pnlRight.Controls.Add(this.separator6);
            this.pnlRight.Controls.Add(this.fldInvoiceDate);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(377, 0);
            this.pnlRight.Margin = new System.Windows.Forms.Padding(3, 0, 3, 4);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Padding = new System.Windows.Forms.Padding(3, 0, 3, 4);
            this.pnlRight.Size = new System.Drawing.Size(368, 186);
            this.pnlRight.TabIndex = 1;
            // 
            // fldUnpaid
            // 
            this.fldUnpaid._AllowedCahracters = "";
            this.fldUnpaid._BorderBottom = false;
            this.fldUnpaid._LabelText = "BALANCE";
            this.fldUnpaid._Mandatory = false;
            this.fldUnpaid._NotAllowedCahracters = "";
            this.fldUnpaid._ReadOnly = true;
            this.fldUnpaid._Value = "";
            this.fldUnpaid._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldUnpaid._ValueMaxLength = 100;
            this.fldUnpaid._ValueMinLength = 0;
            this.fldUnpaid._ValueType = ElteRio.Windows.enTextBoxContentType.Decimal;
            this.fldUnpaid.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldUnpaid.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldUnpaid.IsInputTranslateable = true;
            this.fldUnpaid.Location = new System.Drawing.Point(6, 132);
            this.fldUnpaid.Margin = new System.Windows.Forms.Padding(0);
            this.fldUnpaid.Name = "fldUnpaid";
            this.fldUnpaid.Size = new System.Drawing.Size(356, 40);
            this.fldUnpaid.TabIndex = 3;
            this.fldUnpaid.TabStop = false;
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 5;
            this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new System.Drawing.Point(6, 128);
            this.separator2.Margin = new System.Windows.Forms.Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator2.Size = new System.Drawing.Size(356, 4);
            this.separator2.TabIndex = 10;
            this.separator2.TabStop = false;
            // 
            // fldPaid
            // 
            this.fldPaid._AllowedCahracters = "";
            this.fldPaid._BorderBottom = false;
            this.fldPaid._LabelText = "PAID";
            this.fldPaid._Mandatory = false;
            this.fldPaid._NotAllowedCahracters = "";
            this.fldPaid._ReadOnly = true;
            this.fldPaid._Value = "";
            this.fldPaid._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPaid._ValueMaxLength = 100;
            this.fldPaid._ValueMinLength = 0;
            this.fldPaid._ValueType = ElteRio.Windows.enTextBoxContentType.Decimal;
            this.fldPaid.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPaid.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPaid.IsInputTranslateable = true;
            this.fldPaid.Location = new System.Drawing.Point(6, 88);
            this.fldPaid.Margin = new System.Windows.Forms.Padding(0);
            this.fldPaid.Name = "fldPaid";
            this.fldPaid.Size = new System.Drawing.Size(356, 40);
            this.fldPaid.TabIndex = 2;
            this.fldPaid.TabStop = false;
            // 
            // separator4
            // 
            this.separator4._BorderStyle3D = true;
            this.separator4._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator4._SeparatorHeight = 5;
            this.separator4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator4.Enabled = false;
            this.separator4.Location = new System.Drawing.Point(6, 84);
            this.separator4.Margin = new System.Windows.Forms.Padding(0);
            this.separator4.Name = "separator4";
            this.separator4.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator4.Size = new System.Drawing.Size(356, 4);
            this.separator4.TabIndex = 9;
            this.separator4.TabStop = false;
            // 
            // fldPaymentMode
            // 
            this.fldPaymentMode._AllowedCahracters = "";
            this.fldPaymentMode._BorderBottom = false;
            this.fldPaymentMode._LabelText = "PAYMENT_MODE";
            this.fldPaymentMode._Mandatory = false;
            this.fldPaymentMode._NotAllowedCahracters = "";
            this.fldPaymentMode._ReadOnly = true;
            this.fldPaymentMode._Value = "";
            this.fldPaymentMode._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPaymentMode._ValueMaxLength = 100;
            this.fldPaymentMode._ValueMinLength = 0;
            this.fldPaymentMode._ValueType = ElteRio.Windows.enTextBoxContentType.Decimal;
            this.fldPaymentMode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPaymentMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPaymentMode.IsInputTranslateable = true;
            this.fldPaymentMode.Location = new System.Drawing.Point(6, 44);
            this.fldPaymentMode.Margin = new System.Windows.Forms.Padding(0);
            this.fldPaymentMode.Name = "fldPaymentMode";
            this.fldPaymentMode.Size = new System.Drawing.Size(356, 40);
            this.fldPaymentMode.TabIndex = 1;
            this.fldPaymentMode.TabStop = false;
            // 
            // separator6
            // 
            this.separator6._BorderStyle3D = true;
            this.separator6._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator6._SeparatorHeight = 5;
            this.separator6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator6.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator6.Enabled = false;
            this.separator6.Location = new System.Drawing.Point(6, 40);
            this.separator6.Margin = new System.Windows.Forms.Padding(0);
            this.separator6.Name = "separator6";
            this.separator6.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator6.Size = new System.Drawing.Size(356, 4);
            this.separator6.TabIndex = 6;
            this.separator6.TabStop = false;
            // 
            // fldInvoiceDate
            // 
            this.fldInvoiceDate._AllowedCahracters = "";
            this.fldInvoiceDate._BorderBottom = false;
            this.fldInvoiceDate._LabelText = "CREATED_DATE";
            this.fldInvoiceDate._Mandatory = false;
            this.fldInvoiceDate._NotAllowedCahracters = "";
            this.fldInvoiceDate._ReadOnly = true;
            this.fldInvoiceDate._Value = "";
            this.fldInvoiceDate._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldInvoiceDate._ValueMaxLength = 100;
            this.fldInvoiceDate._ValueMinLength = 0;
            this.fldInvoiceDate._ValueType = ElteRio.Windows.enTextBoxContentType.Decimal;
            this.fldInvoiceDate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldInvoiceDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldInvoiceDate.IsInputTranslateable = true;
            this.fldInvoiceDate.Location = new System.Drawing.Point(6, 0);
            this.fldInvoiceDate.Margin = new System.Windows.Forms.Padding(0);
            this.fldInvoiceDate.Name = "fldInvoiceDate";
            this.fldInvoiceDate.Size = new System.Drawing.Size(356, 40);
            this.fldInvoiceDate.TabIndex = 0;
            this.fldInvoiceDate.TabStop = false;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblButtons.Controls.Add(this.btnPrint, 1, 0);
            this.tblButtons.Controls.Add(this.btnClose, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 459);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(748, 40);
            this.tblButtons.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnClose.Location = new System.Drawing.Point(615, 2);
            this.btnClose.Margin = new System.Windows.Forms.Padding(2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(121, 36);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblHeading
            // 
            this.lblHeading._DisplayText = "Order#: ";
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading._TranslationEnabled = false;
            this.lblHeading.AutoSize = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(748, 30);
            this.lblHeading.TabIndex = 1;
            this.lblHeading.Text = "Order#: ";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlInvoiceItems
            // 
            this.pnlInvoiceItems.Controls.Add(this.DGVSaleOrderItems);
            this.pnlInvoiceItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInvoiceItems.Location = new System.Drawing.Point(3, 224);
            this.pnlInvoiceItems.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlInvoiceItems.Name = "pnlInvoiceItems";
            this.pnlInvoiceItems.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlInvoiceItems.Size = new System.Drawing.Size(742, 231);
            this.pnlInvoiceItems.TabIndex = 1;
            // 
            // DGVSaleOrderItems
            // 
            this.DGVSaleOrderItems._AllowMultipleRowSelection = false;
            cGridColumn1._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn1._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn1._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            cGridColumn1.DataPropertyName = "SerialNumber";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "SER_NO";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 50;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn2._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn2._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            cGridColumn2.DataPropertyName = "ItemCode";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "CODE";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 100;
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn3._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn3._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn3._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            cGridColumn3.DataPropertyName = "ItemName";
            cGridColumn3.DisplayFormat = "";
            cGridColumn3.DisplayName = "ITEM_NAME";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 150;
            cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn4._DecimalPlaces = 2;
            cGridColumn4._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn4._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn4._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn4.AllowFilter = true;
            cGridColumn4.AllowSorting = true;
            cGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn4.DataPropertyName = "PricePerUnit";
            cGridColumn4.DisplayFormat = "0";
            cGridColumn4.DisplayName = "PRICE";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 75;
            cGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn5._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn5._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn5._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn5.AllowFilter = true;
            cGridColumn5.AllowSorting = true;
            cGridColumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn5.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            cGridColumn5.DataPropertyName = "QuantityReturned";
            cGridColumn5.DisplayFormat = "0";
            cGridColumn5.DisplayName = "QUANTITY";
            cGridColumn5.DisplayOrder = 4;
            cGridColumn5.Expression = "";
            cGridColumn5.ReadOnly = true;
            cGridColumn5.Visible = true;
            cGridColumn5.Width = 100;
            cGridColumn5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn6._DecimalPlaces = 2;
            cGridColumn6._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn6._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn6._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn6.AllowFilter = true;
            cGridColumn6.AllowSorting = true;
            cGridColumn6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn6.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn6.DataPropertyName = "ItemSubTotal";
            cGridColumn6.DisplayFormat = "0.00";
            cGridColumn6.DisplayName = "SUB_TOTAL";
            cGridColumn6.DisplayOrder = 5;
            cGridColumn6.Expression = "";
            cGridColumn6.ReadOnly = true;
            cGridColumn6.Visible = true;
            cGridColumn6.Width = 100;
            cGridColumn6.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn7._DecimalPlaces = 2;
            cGridColumn7._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn7._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn7._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn7.AllowFilter = true;
            cGridColumn7.AllowSorting = true;
            cGridColumn7.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn7.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn7.DataPropertyName = "ItemTotalDiscount";
            cGridColumn7.DisplayFormat = "0.00";
            cGridColumn7.DisplayName = "DISCOUNT";
            cGridColumn7.DisplayOrder = 6;
            cGridColumn7.Expression = "";
            cGridColumn7.ReadOnly = true;
            cGridColumn7.Visible = true;
            cGridColumn7.Width = 100;
            cGridColumn7.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn8._DecimalPlaces = 2;
            cGridColumn8._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn8._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn8._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn8.AllowFilter = true;
            cGridColumn8.AllowSorting = true;
            cGridColumn8.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn8.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn8.DataPropertyName = "ItemTotalTax";
            cGridColumn8.DisplayFormat = "0.00";
            cGridColumn8.DisplayName = "TAX";
            cGridColumn8.DisplayOrder = 7;
            cGridColumn8.Expression = "";
            cGridColumn8.ReadOnly = true;
            cGridColumn8.Visible = true;
            cGridColumn8.Width = 100;
            cGridColumn8.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn9._DecimalPlaces = 2;
            cGridColumn9._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn9._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn9._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn9.AllowFilter = true;
            cGridColumn9.AllowSorting = true;
            cGridColumn9.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn9.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn9.DataPropertyName = "ItemTotal";
            cGridColumn9.DisplayFormat = "0";
            cGridColumn9.DisplayName = "ITEM_TOTAL";
            cGridColumn9.DisplayOrder = 8;
            cGridColumn9.Expression = "";
            cGridColumn9.ReadOnly = true;
            cGridColumn9.Visible = true;
            cGridColumn9.Width = 75;
            cGridColumn9.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.DGVSaleOrderItems._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn1,
        cGridColumn2,
        cGridColumn3,
        cGridColumn4,
        cGridColumn5,
        cGridColumn6,
        cGridColumn7,
        cGridColumn8,
        cGridColumn9};
            this.DGVSaleOrderItems._ShowDeleteButton = false;
            this.DGVSaleOrderItems._ShowEditButton = false;
            this.DGVSaleOrderItems._ShowHeading = false;
            this.DGVSaleOrderItems._ShowNewButton = false;
            this.DGVSaleOrderItems._ShowOkButton = false;
            this.DGVSaleOrderItems._ShowPagingbar = false;
            this.DGVSaleOrderItems._ShowRefreshButton = false;
            this.DGVSaleOrderItems._ShowToolbar = false;
            this.DGVSaleOrderItems._ShowViewButton = false;
            this.DGVSaleOrderItems._StatusText = "Status";
            this.DGVSaleOrderItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DGVSaleOrderItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVSaleOrderItems.IsActiveAcontrol = false;
            this.DGVSaleOrderItems.Location = new System.Drawing.Point(6, 8);
            this.DGVSaleOrderItems.Margin = new System.Windows.Forms.Padding(0);
            this.DGVSaleOrderItems.MinimumSize = new System.Drawing.Size(150, 151);
            this.DGVSaleOrderItems.Name = "DGVSaleOrderItems";
            this.DGVSaleOrderItems.Size = new System.Drawing.Size(730, 215);
            this.DGVSaleOrderItems.TabIndex = 0;
            this.DGVSaleOrderItems._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.DGVSaleOrderItems__OnGridViewLoad);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.DisplayText = "";
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrint.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnPrint.Location = new System.Drawing.Point(490, 2);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(2);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(121, 36);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "PRINT";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // SaleOrderReturnedDetailsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(750, 524);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "SaleOrderReturnedDetailsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SALE_ORDER_RETURNED";
            this.Load += new System.EventHandler(this.SaleOrderDetailsDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.tblInvoiceDetails.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.pnlInvoiceItems.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ElteRio.Windows.PanelEx pnlLeft;
        private ElteRio.Windows.PanelEx pnlRight;
        private ElteRio.Windows.PanelEx pnlInvoiceItems;
        private ElteRio.Windows.Separator separator8;
        private ElteRio.Windows.Separator separator3;
        private ElteRio.Windows.TextBoxField fldPaymentMode;
        private ElteRio.Windows.Separator separator4;
        private ElteRio.Windows.Separator separator6;
        private ElteRio.Windows.TextBoxField fldInvoiceDate;
        private ElteRio.Windows.ButtonEx btnClose;
        private ElteRio.Windows.Heading2 lblHeading;
        private ElteRio.Windows.GridViewSimple DGVSaleOrderItems;
        private ElteRio.Windows.Separator separator1;
        private ElteRio.Windows.TextBoxField fldSubTotal;
        private ElteRio.Windows.TextBoxField fldDiscount;
        private ElteRio.Windows.TextBoxField fldTax;
        private ElteRio.Windows.TextBoxField fldTotal;
        private ElteRio.Windows.TextBoxField fldPaid;
        private ElteRio.Windows.TextBoxField fldUnpaid;
        private ElteRio.Windows.Separator separator2;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblInvoiceDetails;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.ButtonEx btnPrint;
        private event CancelDialog OnCancelDialog;
    }
}
