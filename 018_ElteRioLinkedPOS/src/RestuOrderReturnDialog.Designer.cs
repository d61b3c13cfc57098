namespace ElteRio.LinkedPOS
{
    partial class RestuOrderReturnDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RestuOrderReturnDialog));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSummary = new ElteRio.Windows.PanelEx();
            this.tblSummary = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlTotal = new ElteRio.Windows.PanelEx();
            this.fldGrandTotal = new ElteRio.Windows.NumericField();
            this.pnlSubTotal = new ElteRio.Windows.PanelEx();
            this.fldSubTotal2 = new ElteRio.Windows.NumericField();
            this.pnlDiscount = new ElteRio.Windows.PanelEx();
            this.fldDiscount2 = new ElteRio.Windows.NumericField();
            this.panelEx2 = new ElteRio.Windows.PanelEx();
            this.fldTaxOrVAT = new ElteRio.Windows.NumericField();
            this.pnlTaxableSubTotal = new ElteRio.Windows.PanelEx();
            this.fldTaxableSubTotal = new ElteRio.Windows.NumericField();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.btnComplete = new ElteRio.Windows.ButtonEx();
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.ctrlTab = new ElteRio.Windows.TabControlEx();
            this.tabItems = new System.Windows.Forms.TabPage();
            this.pnlItems = new ElteRio.Windows.PanelEx();
            this.dgvRestuOrder = new System.Windows.Forms.DataGridView();
            this.colItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnitPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQtySold = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQtyRet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSubTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDiscount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabOrder = new System.Windows.Forms.TabPage();
            this.pnlMainOrder = new ElteRio.Windows.PanelEx();
            this.tblMainOrder = new System.Windows.Forms.TableLayoutPanel();
            this.pnlLeft = new ElteRio.Windows.PanelEx();
            this.fldTax = new ElteRio.Windows.TextBoxField();
            this.separator6 = new ElteRio.Windows.Separator();
            this.fldDiscount = new ElteRio.Windows.TextBoxField();
            this.separator5 = new ElteRio.Windows.Separator();
            this.fldSubTotal = new ElteRio.Windows.TextBoxField();
            this.separator4 = new ElteRio.Windows.Separator();
            this.fldCreatedDate = new ElteRio.Windows.TextBoxField();
            this.separator3 = new ElteRio.Windows.Separator();
            this.fldCustomerName = new ElteRio.Windows.TextBoxField();
            this.separator2 = new ElteRio.Windows.Separator();
            this.fldAccountNumber = new ElteRio.Windows.TextBoxField();
            this.separator1 = new ElteRio.Windows.Separator();
            this.fldOrderType = new ElteRio.Windows.TextBoxField();
            this.pnlRight = new ElteRio.Windows.PanelEx();
            this.fldPaymentMode = new ElteRio.Windows.TextBoxField();
            this.separator8 = new ElteRio.Windows.Separator();
            this.fldPaid = new ElteRio.Windows.TextBoxField();
            this.separator7 = new ElteRio.Windows.Separator();
            this.fldTotal = new ElteRio.Windows.TextBoxField();
            this.tabDelivery = new System.Windows.Forms.TabPage();
            this.pnlDelivery = new ElteRio.Windows.PanelEx();
            this.tblDelivery = new System.Windows.Forms.TableLayoutPanel();
            this.tblDeliveryTop = new System.Windows.Forms.TableLayoutPanel();
            this.pnlLeft2 = new ElteRio.Windows.PanelEx();
            this.fldFlatOrHouse = new ElteRio.Windows.TextBoxField();
            this.separator12 = new ElteRio.Windows.Separator();
            this.fldPhone = new ElteRio.Windows.TextBoxField();
            this.separator10 = new ElteRio.Windows.Separator();
            this.separator9 = new ElteRio.Windows.Separator();
            this.fldDeliveryCharges = new ElteRio.Windows.TextBoxField();
            this.pnlRight2 = new ElteRio.Windows.PanelEx();
            this.fldAreaOrBlock = new ElteRio.Windows.TextBoxField();
            this.separator13 = new ElteRio.Windows.Separator();
            this.fldMobile = new ElteRio.Windows.TextBoxField();
            this.separator11 = new ElteRio.Windows.Separator();
            this.fldDeliveryRider = new ElteRio.Windows.TextBoxField();
            this.pnlAddress = new ElteRio.Windows.PanelEx();
            this.fldAddress = new ElteRio.Windows.MultilineField();
            this.tblDeliveryBottom = new System.Windows.Forms.TableLayoutPanel();
            this.pnlLeft3 = new ElteRio.Windows.PanelEx();
            this.fldZipOrPostalCode = new ElteRio.Windows.TextBoxField();
            this.separator14 = new ElteRio.Windows.Separator();
            this.fldCity = new ElteRio.Windows.TextBoxField();
            this.pnlRight3 = new ElteRio.Windows.PanelEx();
            this.fldCountry = new ElteRio.Windows.TextBoxField();
            this.separator15 = new ElteRio.Windows.Separator();
            this.fldStatesOrProvince = new ElteRio.Windows.TextBoxField();
            this.tblMain.SuspendLayout();
            this.pnlSummary.SuspendLayout();
            this.tblSummary.SuspendLayout();
            this.pnlTotal.SuspendLayout();
            this.pnlSubTotal.SuspendLayout();
            this.pnlDiscount.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlTaxableSubTotal.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.ctrlTab.SuspendLayout();
            this.tabItems.SuspendLayout();
            this.pnlItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRestuOrder)).BeginInit();
            this.tabOrder.SuspendLayout();
            this.pnlMainOrder.SuspendLayout();
            this.tblMainOrder.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.tabDelivery.SuspendLayout();
            this.pnlDelivery.SuspendLayout();
            this.tblDelivery.SuspendLayout();
            this.tblDeliveryTop.SuspendLayout();
            this.pnlLeft2.SuspendLayout();
            this.pnlRight2.SuspendLayout();
            this.pnlAddress.SuspendLayout();
            this.tblDeliveryBottom.SuspendLayout();
            this.pnlLeft3.SuspendLayout();
            this.pnlRight3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.pnlSummary, 0, 2);
            this.tblMain.Controls.Add(this.tblButtons, 0, 3);
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.ctrlTab, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 4;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(798, 606);
            this.tblMain.TabIndex = 0;
            // 
            // pnlSummary
            // 
            this.pnlSummary.Controls.Add(this.tblSummary);
            this.pnlSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSummary.Location = new System.Drawing.Point(3, 494);
            this.pnlSummary.Name = "pnlSummary";
            this.pnlSummary.Padding = new System.Windows.Forms.Padding(0);
            this.pnlSummary.Size = new System.Drawing.Size(792, 69);
            this.pnlSummary.TabIndex = 6;
            // 
            // tblSummary
            // 
            this.tblSummary.ColumnCount = 5;
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblSummary.Controls.Add(this.pnlTotal, 4, 0);
            this.tblSummary.Controls.Add(this.pnlSubTotal, 0, 0);
            this.tblSummary.Controls.Add(this.pnlDiscount, 1, 0);
            this.tblSummary.Controls.Add(this.panelEx2, 3, 0);
            this.tblSummary.Controls.Add(this.pnlTaxableSubTotal, 2, 0);
            this.tblSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSummary.Location = new System.Drawing.Point(3, 3);
            this.tblSummary.Margin = new System.Windows.Forms.Padding(2);
            this.tblSummary.Name = "tblSummary";
            this.tblSummary.RowCount = 1;
            this.tblSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSummary.Size = new System.Drawing.Size(786, 63);
            this.tblSummary.TabIndex = 2;
            // 
            // pnlTotal
            // 
            this.pnlTotal.Controls.Add(this.fldGrandTotal);
            this.pnlTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTotal.Location = new System.Drawing.Point(630, 2);
            this.pnlTotal.Margin = new System.Windows.Forms.Padding(2);
            this.pnlTotal.Name = "pnlTotal";
            this.pnlTotal.Size = new System.Drawing.Size(154, 59);
            this.pnlTotal.TabIndex = 0;
            // 
            // fldGrandTotal
            // 
            this.fldGrandTotal._DecimalPlaces = 2;
            this.fldGrandTotal._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.fldGrandTotal._LabelText = "TOTAL";
            this.fldGrandTotal._Mandatory = false;
            this.fldGrandTotal._MaximumValue = new decimal(new int[] { -1, -1, -1, 0 });
            this.fldGrandTotal._MinimumValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.fldGrandTotal._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldGrandTotal._ReadOnly = true;
            this.fldGrandTotal._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldGrandTotal._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldGrandTotal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldGrandTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldGrandTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldGrandTotal.Location = new System.Drawing.Point(6, 6);
            this.fldGrandTotal.Margin = new System.Windows.Forms.Padding(0);
            this.fldGrandTotal.Name = "fldGrandTotal";
            this.fldGrandTotal.Size = new System.Drawing.Size(142, 44);
            this.fldGrandTotal.TabIndex = 3;
            this.fldGrandTotal.TabStop = false;
            // 
            // pnlSubTotal
            // 
            this.pnlSubTotal.Controls.Add(this.fldSubTotal2);
            this.pnlSubTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSubTotal.Location = new System.Drawing.Point(2, 2);
            this.pnlSubTotal.Margin = new System.Windows.Forms.Padding(2);
            this.pnlSubTotal.Name = "pnlSubTotal";
            this.pnlSubTotal.Size = new System.Drawing.Size(153, 59);
            this.pnlSubTotal.TabIndex = 7;
            // 
            // fldSubTotal2
            // 
            this.fldSubTotal2._DecimalPlaces = 2;
            this.fldSubTotal2._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.fldSubTotal2._LabelText = "SUB_TOTAL";
            this.fldSubTotal2._Mandatory = false;
            this.fldSubTotal2._MaximumValue = new decimal(new int[] { -1, -1, -1, 0 });
            this.fldSubTotal2._MinimumValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.fldSubTotal2._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldSubTotal2._ReadOnly = true;
            this.fldSubTotal2._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldSubTotal2._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldSubTotal2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSubTotal2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldSubTotal2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldSubTotal2.Location = new System.Drawing.Point(6, 6);
            this.fldSubTotal2.Margin = new System.Windows.Forms.Padding(0);
            this.fldSubTotal2.Name = "fldSubTotal2";
            this.fldSubTotal2.Size = new System.Drawing.Size(141, 44);
            this.fldSubTotal2.TabIndex = 4;
            this.fldSubTotal2.TabStop = false;
            // 
            // pnlDiscount
            // 
            this.pnlDiscount.Controls.Add(this.fldDiscount2);
            this.pnlDiscount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDiscount.Location = new System.Drawing.Point(159, 2);
            this.pnlDiscount.Margin = new System.Windows.Forms.Padding(2);
            this.pnlDiscount.Name = "pnlDiscount";
            this.pnlDiscount.Size = new System.Drawing.Size(153, 59);
            this.pnlDiscount.TabIndex = 8;
            // 
            // fldDiscount2
            // 
            this.fldDiscount2._DecimalPlaces = 2;
            this.fldDiscount2._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.fldDiscount2._LabelText = "DISCOUNT";
            this.fldDiscount2._Mandatory = false;
            this.fldDiscount2._MaximumValue = new decimal(new int[] { -1, -1, -1, 0 });
            this.fldDiscount2._MinimumValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.fldDiscount2._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldDiscount2._ReadOnly = true;
            this.fldDiscount2._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldDiscount2._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDiscount2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDiscount2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldDiscount2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDiscount2.Location = new System.Drawing.Point(6, 6);
            this.fldDiscount2.Margin = new System.Windows.Forms.Padding(0);
            this.fldDiscount2.Name = "fldDiscount2";
            this.fldDiscount2.Size = new System.Drawing.Size(141, 44);
            this.fldDiscount2.TabIndex = 5;
            this.fldDiscount2.TabStop = false;
            // 
            // panelEx2
            // 
            this.panelEx2.Controls.Add(this.fldTaxOrVAT);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(473, 2);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(2);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(153, 59);
            this.panelEx2.TabIndex = 9;
            // 
            // fldTaxOrVAT
            // 
            this.fldTaxOrVAT._DecimalPlaces = 2;
            this.fldTaxOrVAT._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.fldTaxOrVAT._LabelText = "TAX_VAT";
            this.fldTaxOrVAT._Mandatory = false;
            this.fldTaxOrVAT._MaximumValue = new decimal(new int[] { -1, -1, -1, 0 });
            this.fldTaxOrVAT._MinimumValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.fldTaxOrVAT._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldTaxOrVAT._ReadOnly = true;
            this.fldTaxOrVAT._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldTaxOrVAT._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldTaxOrVAT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldTaxOrVAT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldTaxOrVAT.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldTaxOrVAT.Location = new System.Drawing.Point(6, 6);
            this.fldTaxOrVAT.Margin = new System.Windows.Forms.Padding(0);
            this.fldTaxOrVAT.Name = "fldTaxOrVAT";
            this.fldTaxOrVAT.Size = new System.Drawing.Size(141, 44);
            this.fldTaxOrVAT.TabIndex = 5;
            this.fldTaxOrVAT.TabStop = false;
            // 
            // pnlTaxableSubTotal
            // 
            this.pnlTaxableSubTotal.Controls.Add(this.fldTaxableSubTotal);
            this.pnlTaxableSubTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTaxableSubTotal.Location = new System.Drawing.Point(317, 3);
            this.pnlTaxableSubTotal.Name = "pnlTaxableSubTotal";
            this.pnlTaxableSubTotal.Size = new System.Drawing.Size(151, 57);
            this.pnlTaxableSubTotal.TabIndex = 10;
            // 
            // fldTaxableSubTotal
            // 
            this.fldTaxableSubTotal._DecimalPlaces = 2;
            this.fldTaxableSubTotal._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.fldTaxableSubTotal._LabelText = "TAXABLE_SUB_TOTAL";
            this.fldTaxableSubTotal._Mandatory = false;
            this.fldTaxableSubTotal._MaximumValue = new decimal(new int[] { -1, -1, -1, 0 });
            this.fldTaxableSubTotal._MinimumValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.fldTaxableSubTotal._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldTaxableSubTotal._ReadOnly = true;
            this.fldTaxableSubTotal._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldTaxableSubTotal._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldTaxableSubTotal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldTaxableSubTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldTaxableSubTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldTaxableSubTotal.Location = new System.Drawing.Point(6, 6);
            this.fldTaxableSubTotal.Margin = new System.Windows.Forms.Padding(0);
            this.fldTaxableSubTotal.Name = "fldTaxableSubTotal";
            this.fldTaxableSubTotal.Size = new System.Drawing.Size(139, 44);
            this.fldTaxableSubTotal.TabIndex = 6;
            this.fldTaxableSubTotal.TabStop = false;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblButtons.Controls.Add(this.btnClose, 2, 0);
            this.tblButtons.Controls.Add(this.btnComplete, 1, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 566);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(798, 40);
            this.tblButtons.TabIndex = 3;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnClose.Location = new System.Drawing.Point(401, 2);
            this.btnClose.Margin = new System.Windows.Forms.Padding(2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(121, 36);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnComplete
            // 
            this.btnComplete.BackColor = System.Drawing.Color.Transparent;
            this.btnComplete.DisplayText = "";
            this.btnComplete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnComplete.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnComplete.Location = new System.Drawing.Point(276, 2);
            this.btnComplete.Margin = new System.Windows.Forms.Padding(2);
            this.btnComplete.Name = "btnComplete";
            this.btnComplete.Size = new System.Drawing.Size(121, 36);
            this.btnComplete.TabIndex = 0;
            this.btnComplete.Text = "COMPLETE";
            this.btnComplete.UseVisualStyleBackColor = false;
            this.btnComplete.Click += new System.EventHandler(this.btnComplete_Click);
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(798, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "Order# :";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctrlTab
            // 
            this.ctrlTab._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTab._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTab.Controls.Add(this.tabItems);
            this.ctrlTab.Controls.Add(this.tabOrder);
            this.ctrlTab.Controls.Add(this.tabDelivery);
            this.ctrlTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTab.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTab.ItemSize = new System.Drawing.Size(150, 40);
            this.ctrlTab.Location = new System.Drawing.Point(3, 33);
            this.ctrlTab.Name = "ctrlTab";
            this.ctrlTab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTab.SelectedIndex = 0;
            this.ctrlTab.Size = new System.Drawing.Size(792, 455);
            this.ctrlTab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTab.TabIndex = 4;
            // 
            // tabItems
            // 
            this.tabItems.Controls.Add(this.pnlItems);
            this.tabItems.Location = new System.Drawing.Point(4, 44);
            this.tabItems.Name = "tabItems";
            this.tabItems.Size = new System.Drawing.Size(784, 407);
            this.tabItems.TabIndex = 1;
            this.tabItems.Text = "ITEMS";
            this.tabItems.UseVisualStyleBackColor = true;
            // 
            // pnlItems
            // 
            this.pnlItems.Controls.Add(this.dgvRestuOrder);
            this.pnlItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlItems.Location = new System.Drawing.Point(0, 0);
            this.pnlItems.Name = "pnlItems";
            this.pnlItems.Size = new System.Drawing.Size(784, 407);
            this.pnlItems.TabIndex = 1;
            // 
            // dgvRestuOrder
            // 
            this.dgvRestuOrder.AllowUserToAddRows = false;
            this.dgvRestuOrder.AllowUserToDeleteRows = false;
            this.dgvRestuOrder.AllowUserToResizeColumns = false;
            this.dgvRestuOrder.AllowUserToResizeRows = false;
            this.dgvRestuOrder.BackgroundColor = System.Drawing.Color.White;
            this.dgvRestuOrder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRestuOrder.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvRestuOrder.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRestuOrder.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRestuOrder.ColumnHeadersHeight = 26;
            this.dgvRestuOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colItemName,
            this.colUnitPrice,
            this.colQtySold,
            this.colQtyRet,
            this.colSubTotal,
            this.colDiscount,
            this.colTax,
            this.colTotal});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(194)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRestuOrder.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvRestuOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRestuOrder.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvRestuOrder.Location = new System.Drawing.Point(6, 6);
            this.dgvRestuOrder.Margin = new System.Windows.Forms.Padding(4);
            this.dgvRestuOrder.MultiSelect = false;
            this.dgvRestuOrder.Name = "dgvRestuOrder";
            this.dgvRestuOrder.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 10F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(194)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRestuOrder.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvRestuOrder.RowHeadersVisible = false;
            this.dgvRestuOrder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRestuOrder.Size = new System.Drawing.Size(772, 395);
            this.dgvRestuOrder.TabIndex = 1;
            this.dgvRestuOrder.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvRestuOrder_CellBeginEdit);
            this.dgvRestuOrder.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvRestuOrder_EditingControlShowing);
            this.dgvRestuOrder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvRestuOrder_MouseDown);
            // 
            // colItemName
            // 
            this.colItemName.HeaderText = "NAME";
            this.colItemName.MinimumWidth = 50;
            this.colItemName.Name = "colItemName";
            this.colItemName.ReadOnly = true;
            this.colItemName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colItemName.Width = 230;
            // 
            // colUnitPrice
            // 
            this.colUnitPrice.HeaderText = "UNIT_PRICE";
            this.colUnitPrice.Name = "colUnitPrice";
            this.colUnitPrice.ReadOnly = true;
            this.colUnitPrice.Width = 90;
            // 
            // colQtySold
            // 
            this.colQtySold.HeaderText = "COL_QUANTITY_SOLD";
            this.colQtySold.Name = "colQtySold";
            this.colQtySold.ReadOnly = true;
            this.colQtySold.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colQtySold.Width = 90;
            // 
            // colQtyRet
            // 
            this.colQtyRet.HeaderText = "COL_QUANTITY_RETURNED";
            this.colQtyRet.Name = "colQtyRet";
            // 
            // colSubTotal
            // 
            this.colSubTotal.HeaderText = "SUB_TOTAL";
            this.colSubTotal.Name = "colSubTotal";
            this.colSubTotal.ReadOnly = true;
            // 
            // colDiscount
            // 
            this.colDiscount.HeaderText = "DISCOUNT";
            this.colDiscount.Name = "colDiscount";
            this.colDiscount.ReadOnly = true;
            this.colDiscount.Width = 90;
            // 
            // colTax
            // 
            this.colTax.HeaderText = "TAX";
            this.colTax.Name = "colTax";
            this.colTax.ReadOnly = true;
            this.colTax.Width = 90;
            // 
            // colTotal
            // 
            this.colTotal.HeaderText = "TOTAL";
            this.colTotal.Name = "colTotal";
            this.colTotal.ReadOnly = true;
            this.colTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTotal.Width = 110;
            // 
            // tabOrder
            // 
            this.tabOrder.Controls.Add(this.pnlMainOrder);
            this.tabOrder.Location = new System.Drawing.Point(4, 44);
            this.tabOrder.Name = "tabOrder";
            this.tabOrder.Size = new System.Drawing.Size(784, 407);
            this.tabOrder.TabIndex = 0;
            this.tabOrder.Text = "ORDER";
            this.tabOrder.UseVisualStyleBackColor = true;
            // 
            // pnlMainOrder
            // 
            this.pnlMainOrder.Controls.Add(this.tblMainOrder);
            this.pnlMainOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainOrder.Location = new System.Drawing.Point(0, 0);
            this.pnlMainOrder.Name = "pnlMainOrder";
            this.pnlMainOrder.Size = new System.Drawing.Size(784, 407);
            this.pnlMainOrder.TabIndex = 0;
            // 
            // tblMainOrder
            // 
            this.tblMainOrder.ColumnCount = 2;
            this.tblMainOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblMainOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblMainOrder.Controls.Add(this.pnlLeft, 0, 0);
            this.tblMainOrder.Controls.Add(this.pnlRight, 1, 0);
            this.tblMainOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMainOrder.Location = new System.Drawing.Point(6, 6);
            this.tblMainOrder.Name = "tblMainOrder";
            this.tblMainOrder.RowCount = 1;
            this.tblMainOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMainOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 395F));
            this.tblMainOrder.Size = new System.Drawing.Size(772, 395);
            this.tblMainOrder.TabIndex = 0;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.fldTax);
            this.pnlLeft.Controls.Add(this.separator6);
            this.pnlLeft.Controls.Add(this.fldDiscount);
            this.pnlLeft.Controls.Add(this.separator5);
            this.pnlLeft.Controls.Add(this.fldSubTotal);
            this.pnlLeft.Controls.Add(this.separator4);
            this.pnlLeft.Controls.Add(this.fldCreatedDate);
            this.pnlLeft.Controls.Add(this.separator3);
            this.pnlLeft.Controls.Add(this.fldCustomerName);
            this.pnlLeft.Controls.Add(this.separator2);
            this.pnlLeft.Controls.Add(this.fldAccountNumber);
            this.pnlLeft.Controls.Add(this.separator1);
            this.pnlLeft.Controls.Add(this.fldOrderType);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(3, 3);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(380, 389);
            this.pnlLeft.TabIndex = 0;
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
            this.fldTax._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldTax.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldTax.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldTax.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldTax.IsInputTranslateable = true;
            this.fldTax.Location = new System.Drawing.Point(6, 318);
            this.fldTax.Margin = new System.Windows.Forms.Padding(0);
            this.fldTax.Name = "fldTax";
            this.fldTax.Size = new System.Drawing.Size(368, 49);
            this.fldTax.TabIndex = 12;
            this.fldTax.TabStop = false;
            // 
            // separator6
            // 
            this.separator6._BorderStyle3D = true;
            this.separator6._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator6._SeparatorHeight = 3;
            this.separator6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator6.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator6.Enabled = false;
            this.separator6.Location = new System.Drawing.Point(6, 315);
            this.separator6.Margin = new System.Windows.Forms.Padding(0);
            this.separator6.Name = "separator6";
            this.separator6.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator6.Size = new System.Drawing.Size(368, 3);
            this.separator6.TabIndex = 11;
            this.separator6.TabStop = false;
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
            this.fldDiscount._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldDiscount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDiscount.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldDiscount.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDiscount.IsInputTranslateable = true;
            this.fldDiscount.Location = new System.Drawing.Point(6, 266);
            this.fldDiscount.Margin = new System.Windows.Forms.Padding(0);
            this.fldDiscount.Name = "fldDiscount";
            this.fldDiscount.Size = new System.Drawing.Size(368, 49);
            this.fldDiscount.TabIndex = 10;
            this.fldDiscount.TabStop = false;
            // 
            // separator5
            // 
            this.separator5._BorderStyle3D = true;
            this.separator5._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator5._SeparatorHeight = 3;
            this.separator5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator5.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator5.Enabled = false;
            this.separator5.Location = new System.Drawing.Point(6, 263);
            this.separator5.Margin = new System.Windows.Forms.Padding(0);
            this.separator5.Name = "separator5";
            this.separator5.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator5.Size = new System.Drawing.Size(368, 3);
            this.separator5.TabIndex = 9;
            this.separator5.TabStop = false;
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
            this.fldSubTotal._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldSubTotal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSubTotal.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldSubTotal.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldSubTotal.IsInputTranslateable = true;
            this.fldSubTotal.Location = new System.Drawing.Point(6, 214);
            this.fldSubTotal.Margin = new System.Windows.Forms.Padding(0);
            this.fldSubTotal.Name = "fldSubTotal";
            this.fldSubTotal.Size = new System.Drawing.Size(368, 49);
            this.fldSubTotal.TabIndex = 8;
            this.fldSubTotal.TabStop = false;
            // 
            // separator4
            // 
            this.separator4._BorderStyle3D = true;
            this.separator4._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator4._SeparatorHeight = 3;
            this.separator4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator4.Enabled = false;
            this.separator4.Location = new System.Drawing.Point(6, 211);
            this.separator4.Margin = new System.Windows.Forms.Padding(0);
            this.separator4.Name = "separator4";
            this.separator4.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator4.Size = new System.Drawing.Size(368, 3);
            this.separator4.TabIndex = 7;
            this.separator4.TabStop = false;
            // 
            // fldCreatedDate
            // 
            this.fldCreatedDate._AllowedCahracters = "";
            this.fldCreatedDate._BorderBottom = false;
            this.fldCreatedDate._LabelText = "CREATED_DATE";
            this.fldCreatedDate._Mandatory = false;
            this.fldCreatedDate._NotAllowedCahracters = "";
            this.fldCreatedDate._ReadOnly = true;
            this.fldCreatedDate._Value = "";
            this.fldCreatedDate._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCreatedDate._ValueMaxLength = 100;
            this.fldCreatedDate._ValueMinLength = 0;
            this.fldCreatedDate._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldCreatedDate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCreatedDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCreatedDate.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCreatedDate.IsInputTranslateable = true;
            this.fldCreatedDate.Location = new System.Drawing.Point(6, 162);
            this.fldCreatedDate.Margin = new System.Windows.Forms.Padding(0);
            this.fldCreatedDate.Name = "fldCreatedDate";
            this.fldCreatedDate.Size = new System.Drawing.Size(368, 49);
            this.fldCreatedDate.TabIndex = 6;
            this.fldCreatedDate.TabStop = false;
            // 
            // separator3
            // 
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 3;
            this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Location = new System.Drawing.Point(6, 159);
            this.separator3.Margin = new System.Windows.Forms.Padding(0);
            this.separator3.Name = "separator3";
            this.separator3.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator3.Size = new System.Drawing.Size(368, 3);
            this.separator3.TabIndex = 5;
            this.separator3.TabStop = false;
            // 
            // fldCustomerName
            // 
            this.fldCustomerName._AllowedCahracters = "";
            this.fldCustomerName._BorderBottom = false;
            this.fldCustomerName._LabelText = "CUSTOMER_NAME";
            this.fldCustomerName._Mandatory = false;
            this.fldCustomerName._NotAllowedCahracters = "";
            this.fldCustomerName._ReadOnly = true;
            this.fldCustomerName._Value = "";
            this.fldCustomerName._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCustomerName._ValueMaxLength = 100;
            this.fldCustomerName._ValueMinLength = 0;
            this.fldCustomerName._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldCustomerName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCustomerName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCustomerName.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCustomerName.IsInputTranslateable = true;
            this.fldCustomerName.Location = new System.Drawing.Point(6, 110);
            this.fldCustomerName.Margin = new System.Windows.Forms.Padding(0);
            this.fldCustomerName.Name = "fldCustomerName";
            this.fldCustomerName.Size = new System.Drawing.Size(368, 49);
            this.fldCustomerName.TabIndex = 4;
            this.fldCustomerName.TabStop = false;
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 3;
            this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new System.Drawing.Point(6, 107);
            this.separator2.Margin = new System.Windows.Forms.Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator2.Size = new System.Drawing.Size(368, 3);
            this.separator2.TabIndex = 3;
            this.separator2.TabStop = false;
            // 
            // fldAccountNumber
            // 
            this.fldAccountNumber._AllowedCahracters = "";
            this.fldAccountNumber._BorderBottom = false;
            this.fldAccountNumber._LabelText = "ACCOUNT_NUMBER";
            this.fldAccountNumber._Mandatory = false;
            this.fldAccountNumber._NotAllowedCahracters = "";
            this.fldAccountNumber._ReadOnly = true;
            this.fldAccountNumber._Value = "";
            this.fldAccountNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAccountNumber._ValueMaxLength = 100;
            this.fldAccountNumber._ValueMinLength = 0;
            this.fldAccountNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldAccountNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAccountNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAccountNumber.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAccountNumber.IsInputTranslateable = true;
            this.fldAccountNumber.Location = new System.Drawing.Point(6, 58);
            this.fldAccountNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldAccountNumber.Name = "fldAccountNumber";
            this.fldAccountNumber.Size = new System.Drawing.Size(368, 49);
            this.fldAccountNumber.TabIndex = 2;
            this.fldAccountNumber.TabStop = false;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 3;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new System.Drawing.Point(6, 55);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator1.Size = new System.Drawing.Size(368, 3);
            this.separator1.TabIndex = 1;
            this.separator1.TabStop = false;
            // 
            // fldOrderType
            // 
            this.fldOrderType._AllowedCahracters = "";
            this.fldOrderType._BorderBottom = false;
            this.fldOrderType._LabelText = "ORDER_TYPE";
            this.fldOrderType._Mandatory = false;
            this.fldOrderType._NotAllowedCahracters = "";
            this.fldOrderType._ReadOnly = true;
            this.fldOrderType._Value = "";
            this.fldOrderType._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldOrderType._ValueMaxLength = 100;
            this.fldOrderType._ValueMinLength = 0;
            this.fldOrderType._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldOrderType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldOrderType.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldOrderType.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldOrderType.IsInputTranslateable = true;
            this.fldOrderType.Location = new System.Drawing.Point(6, 6);
            this.fldOrderType.Margin = new System.Windows.Forms.Padding(0);
            this.fldOrderType.Name = "fldOrderType";
            this.fldOrderType.Size = new System.Drawing.Size(368, 49);
            this.fldOrderType.TabIndex = 0;
            this.fldOrderType.TabStop = false;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.fldPaymentMode);
            this.pnlRight.Controls.Add(this.separator8);
            this.pnlRight.Controls.Add(this.fldPaid);
            this.pnlRight.Controls.Add(this.separator7);
            this.pnlRight.Controls.Add(this.fldTotal);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(389, 3);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(380, 389);
            this.pnlRight.TabIndex = 1;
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
            this.fldPaymentMode._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldPaymentMode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPaymentMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPaymentMode.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPaymentMode.IsInputTranslateable = true;
            this.fldPaymentMode.Location = new System.Drawing.Point(6, 110);
            this.fldPaymentMode.Margin = new System.Windows.Forms.Padding(0);
            this.fldPaymentMode.Name = "fldPaymentMode";
            this.fldPaymentMode.Size = new System.Drawing.Size(368, 49);
            this.fldPaymentMode.TabIndex = 4;
            this.fldPaymentMode.TabStop = false;
            // 
            // separator8
            // 
            this.separator8._BorderStyle3D = true;
            this.separator8._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator8._SeparatorHeight = 3;
            this.separator8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator8.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator8.Enabled = false;
            this.separator8.Location = new System.Drawing.Point(6, 107);
            this.separator8.Margin = new System.Windows.Forms.Padding(0);
            this.separator8.Name = "separator8";
            this.separator8.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator8.Size = new System.Drawing.Size(368, 3);
            this.separator8.TabIndex = 3;
            this.separator8.TabStop = false;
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
            this.fldPaid._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldPaid.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPaid.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPaid.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPaid.IsInputTranslateable = true;
            this.fldPaid.Location = new System.Drawing.Point(6, 58);
            this.fldPaid.Margin = new System.Windows.Forms.Padding(0);
            this.fldPaid.Name = "fldPaid";
            this.fldPaid.Size = new System.Drawing.Size(368, 49);
            this.fldPaid.TabIndex = 2;
            this.fldPaid.TabStop = false;
            // 
            // separator7
            // 
            this.separator7._BorderStyle3D = true;
            this.separator7._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator7._SeparatorHeight = 3;
            this.separator7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator7.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator7.Enabled = false;
            this.separator7.Location = new System.Drawing.Point(6, 55);
            this.separator7.Margin = new System.Windows.Forms.Padding(0);
            this.separator7.Name = "separator7";
            this.separator7.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator7.Size = new System.Drawing.Size(368, 3);
            this.separator7.TabIndex = 1;
            this.separator7.TabStop = false;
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
            this.fldTotal._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldTotal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldTotal.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldTotal.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldTotal.IsInputTranslateable = true;
            this.fldTotal.Location = new System.Drawing.Point(6, 6);
            this.fldTotal.Margin = new System.Windows.Forms.Padding(0);
            this.fldTotal.Name = "fldTotal";
            this.fldTotal.Size = new System.Drawing.Size(368, 49);
            this.fldTotal.TabIndex = 0;
            this.fldTotal.TabStop = false;
            // 
            // tabDelivery
            // 
            this.tabDelivery.Controls.Add(this.pnlDelivery);
            this.tabDelivery.Location = new System.Drawing.Point(4, 44);
            this.tabDelivery.Name = "tabDelivery";
            this.tabDelivery.Size = new System.Drawing.Size(784, 407);
            this.tabDelivery.TabIndex = 2;
            this.tabDelivery.Text = "DELIVERY";
            this.tabDelivery.UseVisualStyleBackColor = true;
            // 
            // pnlDelivery
            // 
            this.pnlDelivery.Controls.Add(this.tblDelivery);
            this.pnlDelivery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDelivery.Location = new System.Drawing.Point(0, 0);
            this.pnlDelivery.Name = "pnlDelivery";
            this.pnlDelivery.Padding = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.pnlDelivery.Size = new System.Drawing.Size(784, 407);
            this.pnlDelivery.TabIndex = 0;
            // 
            // tblDelivery
            // 
            this.tblDelivery.ColumnCount = 1;
            this.tblDelivery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDelivery.Controls.Add(this.tblDeliveryTop, 0, 0);
            this.tblDelivery.Controls.Add(this.pnlAddress, 0, 1);
            this.tblDelivery.Controls.Add(this.tblDeliveryBottom, 0, 2);
            this.tblDelivery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDelivery.Location = new System.Drawing.Point(5, 4);
            this.tblDelivery.Name = "tblDelivery";
            this.tblDelivery.RowCount = 3;
            this.tblDelivery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 175F));
            this.tblDelivery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tblDelivery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDelivery.Size = new System.Drawing.Size(774, 398);
            this.tblDelivery.TabIndex = 1;
            // 
            // tblDeliveryTop
            // 
            this.tblDeliveryTop.ColumnCount = 2;
            this.tblDeliveryTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblDeliveryTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblDeliveryTop.Controls.Add(this.pnlLeft2, 0, 0);
            this.tblDeliveryTop.Controls.Add(this.pnlRight2, 1, 0);
            this.tblDeliveryTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDeliveryTop.Location = new System.Drawing.Point(3, 3);
            this.tblDeliveryTop.Name = "tblDeliveryTop";
            this.tblDeliveryTop.RowCount = 1;
            this.tblDeliveryTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDeliveryTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 169F));
            this.tblDeliveryTop.Size = new System.Drawing.Size(768, 169);
            this.tblDeliveryTop.TabIndex = 0;
            // 
            // pnlLeft2
            // 
            this.pnlLeft2.Controls.Add(this.fldFlatOrHouse);
            this.pnlLeft2.Controls.Add(this.separator12);
            this.pnlLeft2.Controls.Add(this.fldPhone);
            this.pnlLeft2.Controls.Add(this.separator10);
            this.pnlLeft2.Controls.Add(this.separator9);
            this.pnlLeft2.Controls.Add(this.fldDeliveryCharges);
            this.pnlLeft2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft2.Location = new System.Drawing.Point(3, 3);
            this.pnlLeft2.Name = "pnlLeft2";
            this.pnlLeft2.Padding = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.pnlLeft2.Size = new System.Drawing.Size(378, 163);
            this.pnlLeft2.TabIndex = 0;
            // 
            // fldFlatOrHouse
            // 
            this.fldFlatOrHouse._AllowedCahracters = "";
            this.fldFlatOrHouse._BorderBottom = false;
            this.fldFlatOrHouse._LabelText = "FLAT_OR_HOUSE";
            this.fldFlatOrHouse._Mandatory = false;
            this.fldFlatOrHouse._NotAllowedCahracters = "";
            this.fldFlatOrHouse._ReadOnly = true;
            this.fldFlatOrHouse._Value = "";
            this.fldFlatOrHouse._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldFlatOrHouse._ValueMaxLength = 100;
            this.fldFlatOrHouse._ValueMinLength = 0;
            this.fldFlatOrHouse._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldFlatOrHouse.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldFlatOrHouse.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldFlatOrHouse.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldFlatOrHouse.IsInputTranslateable = true;
            this.fldFlatOrHouse.Location = new System.Drawing.Point(6, 108);
            this.fldFlatOrHouse.Margin = new System.Windows.Forms.Padding(0);
            this.fldFlatOrHouse.Name = "fldFlatOrHouse";
            this.fldFlatOrHouse.Size = new System.Drawing.Size(366, 49);
            this.fldFlatOrHouse.TabIndex = 6;
            this.fldFlatOrHouse.TabStop = false;
            // 
            // separator12
            // 
            this.separator12._BorderStyle3D = true;
            this.separator12._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator12._SeparatorHeight = 3;
            this.separator12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator12.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator12.Enabled = false;
            this.separator12.Location = new System.Drawing.Point(6, 105);
            this.separator12.Margin = new System.Windows.Forms.Padding(0);
            this.separator12.Name = "separator12";
            this.separator12.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator12.Size = new System.Drawing.Size(366, 3);
            this.separator12.TabIndex = 5;
            this.separator12.TabStop = false;
            // 
            // fldPhone
            // 
            this.fldPhone._AllowedCahracters = "";
            this.fldPhone._BorderBottom = false;
            this.fldPhone._LabelText = "PHONE";
            this.fldPhone._Mandatory = false;
            this.fldPhone._NotAllowedCahracters = "";
            this.fldPhone._ReadOnly = true;
            this.fldPhone._Value = "";
            this.fldPhone._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPhone._ValueMaxLength = 100;
            this.fldPhone._ValueMinLength = 0;
            this.fldPhone._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldPhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPhone.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPhone.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPhone.IsInputTranslateable = true;
            this.fldPhone.Location = new System.Drawing.Point(6, 56);
            this.fldPhone.Margin = new System.Windows.Forms.Padding(0);
            this.fldPhone.Name = "fldPhone";
            this.fldPhone.Size = new System.Drawing.Size(366, 49);
            this.fldPhone.TabIndex = 4;
            this.fldPhone.TabStop = false;
            // 
            // separator10
            // 
            this.separator10._BorderStyle3D = true;
            this.separator10._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator10._SeparatorHeight = 3;
            this.separator10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator10.Enabled = false;
            this.separator10.Location = new System.Drawing.Point(6, 100);
            this.separator10.Margin = new System.Windows.Forms.Padding(0);
            this.separator10.Name = "separator10";
            this.separator10.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator10.Size = new System.Drawing.Size(343, 10);
            this.separator10.TabIndex = 3;
            this.separator10.TabStop = false;
            // 
            // separator9
            // 
            this.separator9._BorderStyle3D = true;
            this.separator9._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator9._SeparatorHeight = 3;
            this.separator9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator9.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator9.Enabled = false;
            this.separator9.Location = new System.Drawing.Point(6, 53);
            this.separator9.Margin = new System.Windows.Forms.Padding(0);
            this.separator9.Name = "separator9";
            this.separator9.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator9.Size = new System.Drawing.Size(366, 3);
            this.separator9.TabIndex = 1;
            this.separator9.TabStop = false;
            // 
            // fldDeliveryCharges
            // 
            this.fldDeliveryCharges._AllowedCahracters = "";
            this.fldDeliveryCharges._BorderBottom = false;
            this.fldDeliveryCharges._LabelText = "DELIVERY_CHARGES";
            this.fldDeliveryCharges._Mandatory = false;
            this.fldDeliveryCharges._NotAllowedCahracters = "";
            this.fldDeliveryCharges._ReadOnly = true;
            this.fldDeliveryCharges._Value = "";
            this.fldDeliveryCharges._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDeliveryCharges._ValueMaxLength = 100;
            this.fldDeliveryCharges._ValueMinLength = 0;
            this.fldDeliveryCharges._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldDeliveryCharges.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDeliveryCharges.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldDeliveryCharges.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDeliveryCharges.IsInputTranslateable = true;
            this.fldDeliveryCharges.Location = new System.Drawing.Point(6, 4);
            this.fldDeliveryCharges.Margin = new System.Windows.Forms.Padding(0);
            this.fldDeliveryCharges.Name = "fldDeliveryCharges";
            this.fldDeliveryCharges.Size = new System.Drawing.Size(366, 49);
            this.fldDeliveryCharges.TabIndex = 0;
            this.fldDeliveryCharges.TabStop = false;
            // 
            // pnlRight2
            // 
            this.pnlRight2.Controls.Add(this.fldAreaOrBlock);
            this.pnlRight2.Controls.Add(this.separator13);
            this.pnlRight2.Controls.Add(this.fldMobile);
            this.pnlRight2.Controls.Add(this.separator11);
            this.pnlRight2.Controls.Add(this.fldDeliveryRider);
            this.pnlRight2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight2.Location = new System.Drawing.Point(387, 3);
            this.pnlRight2.Name = "pnlRight2";
            this.pnlRight2.Padding = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.pnlRight2.Size = new System.Drawing.Size(378, 163);
            this.pnlRight2.TabIndex = 1;
            // 
            // fldAreaOrBlock
            // 
            this.fldAreaOrBlock._AllowedCahracters = "";
            this.fldAreaOrBlock._BorderBottom = false;
            this.fldAreaOrBlock._LabelText = "AREA_OR_BLOCK";
            this.fldAreaOrBlock._Mandatory = false;
            this.fldAreaOrBlock._NotAllowedCahracters = "";
            this.fldAreaOrBlock._ReadOnly = true;
            this.fldAreaOrBlock._Value = "";
            this.fldAreaOrBlock._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAreaOrBlock._ValueMaxLength = 100;
            this.fldAreaOrBlock._ValueMinLength = 0;
            this.fldAreaOrBlock._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldAreaOrBlock.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAreaOrBlock.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAreaOrBlock.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAreaOrBlock.IsInputTranslateable = true;
            this.fldAreaOrBlock.Location = new System.Drawing.Point(6, 108);
            this.fldAreaOrBlock.Margin = new System.Windows.Forms.Padding(0);
            this.fldAreaOrBlock.Name = "fldAreaOrBlock";
            this.fldAreaOrBlock.Size = new System.Drawing.Size(366, 49);
            this.fldAreaOrBlock.TabIndex = 8;
            this.fldAreaOrBlock.TabStop = false;
            // 
            // separator13
            // 
            this.separator13._BorderStyle3D = true;
            this.separator13._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator13._SeparatorHeight = 3;
            this.separator13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator13.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator13.Enabled = false;
            this.separator13.Location = new System.Drawing.Point(6, 105);
            this.separator13.Margin = new System.Windows.Forms.Padding(0);
            this.separator13.Name = "separator13";
            this.separator13.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator13.Size = new System.Drawing.Size(366, 3);
            this.separator13.TabIndex = 7;
            this.separator13.TabStop = false;
            // 
            // fldMobile
            // 
            this.fldMobile._AllowedCahracters = "";
            this.fldMobile._BorderBottom = false;
            this.fldMobile._LabelText = "MOBILE";
            this.fldMobile._Mandatory = false;
            this.fldMobile._NotAllowedCahracters = "";
            this.fldMobile._ReadOnly = true;
            this.fldMobile._Value = "";
            this.fldMobile._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldMobile._ValueMaxLength = 100;
            this.fldMobile._ValueMinLength = 0;
            this.fldMobile._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldMobile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldMobile.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldMobile.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldMobile.IsInputTranslateable = true;
            this.fldMobile.Location = new System.Drawing.Point(6, 56);
            this.fldMobile.Margin = new System.Windows.Forms.Padding(0);
            this.fldMobile.Name = "fldMobile";
            this.fldMobile.Size = new System.Drawing.Size(366, 49);
            this.fldMobile.TabIndex = 6;
            this.fldMobile.TabStop = false;
            // 
            // separator11
            // 
            this.separator11._BorderStyle3D = true;
            this.separator11._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator11._SeparatorHeight = 3;
            this.separator11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator11.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator11.Enabled = false;
            this.separator11.Location = new System.Drawing.Point(6, 53);
            this.separator11.Margin = new System.Windows.Forms.Padding(0);
            this.separator11.Name = "separator11";
            this.separator11.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator11.Size = new System.Drawing.Size(366, 3);
            this.separator11.TabIndex = 3;
            this.separator11.TabStop = false;
            // 
            // fldDeliveryRider
            // 
            this.fldDeliveryRider._AllowedCahracters = "";
            this.fldDeliveryRider._BorderBottom = false;
            this.fldDeliveryRider._LabelText = "DELIVERY_RIDER";
            this.fldDeliveryRider._Mandatory = false;
            this.fldDeliveryRider._NotAllowedCahracters = "";
            this.fldDeliveryRider._ReadOnly = true;
            this.fldDeliveryRider._Value = "";
            this.fldDeliveryRider._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDeliveryRider._ValueMaxLength = 100;
            this.fldDeliveryRider._ValueMinLength = 0;
            this.fldDeliveryRider._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldDeliveryRider.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDeliveryRider.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldDeliveryRider.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDeliveryRider.IsInputTranslateable = true;
            this.fldDeliveryRider.Location = new System.Drawing.Point(6, 4);
            this.fldDeliveryRider.Margin = new System.Windows.Forms.Padding(0);
            this.fldDeliveryRider.Name = "fldDeliveryRider";
            this.fldDeliveryRider.Size = new System.Drawing.Size(366, 49);
            this.fldDeliveryRider.TabIndex = 2;
            this.fldDeliveryRider.TabStop = false;
            // 
            // pnlAddress
            // 
            this.pnlAddress.Controls.Add(this.fldAddress);
            this.pnlAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAddress.Location = new System.Drawing.Point(3, 178);
            this.pnlAddress.Name = "pnlAddress";
            this.pnlAddress.Padding = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.pnlAddress.Size = new System.Drawing.Size(768, 86);
            this.pnlAddress.TabIndex = 1;
            // 
            // fldAddress
            // 
            this.fldAddress._AllowedCahracters = "";
            this.fldAddress._LabelText = "ADDRESS";
            this.fldAddress._LineCount = 2;
            this.fldAddress._Mandatory = false;
            this.fldAddress._NotAllowedCahracters = "";
            this.fldAddress._ReadOnly = true;
            this.fldAddress._Value = "";
            this.fldAddress._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAddress._ValueMaxLength = 100;
            this.fldAddress._ValueMinLength = 0;
            this.fldAddress._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldAddress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldAddress.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAddress.Location = new System.Drawing.Point(6, 4);
            this.fldAddress.Margin = new System.Windows.Forms.Padding(0);
            this.fldAddress.Name = "fldAddress";
            this.fldAddress.Size = new System.Drawing.Size(756, 74);
            this.fldAddress.TabIndex = 0;
            this.fldAddress.TabStop = false;
            this.fldAddress.TextAfterChange = "";
            // 
            // tblDeliveryBottom
            // 
            this.tblDeliveryBottom.ColumnCount = 2;
            this.tblDeliveryBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblDeliveryBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblDeliveryBottom.Controls.Add(this.pnlLeft3, 0, 0);
            this.tblDeliveryBottom.Controls.Add(this.pnlRight3, 1, 0);
            this.tblDeliveryBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDeliveryBottom.Location = new System.Drawing.Point(3, 270);
            this.tblDeliveryBottom.Name = "tblDeliveryBottom";
            this.tblDeliveryBottom.RowCount = 1;
            this.tblDeliveryBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDeliveryBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblDeliveryBottom.Size = new System.Drawing.Size(768, 125);
            this.tblDeliveryBottom.TabIndex = 2;
            // 
            // pnlLeft3
            // 
            this.pnlLeft3.Controls.Add(this.fldZipOrPostalCode);
            this.pnlLeft3.Controls.Add(this.separator14);
            this.pnlLeft3.Controls.Add(this.fldCity);
            this.pnlLeft3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft3.Location = new System.Drawing.Point(3, 3);
            this.pnlLeft3.Name = "pnlLeft3";
            this.pnlLeft3.Padding = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.pnlLeft3.Size = new System.Drawing.Size(378, 119);
            this.pnlLeft3.TabIndex = 0;
            // 
            // fldZipOrPostalCode
            // 
            this.fldZipOrPostalCode._AllowedCahracters = "";
            this.fldZipOrPostalCode._BorderBottom = false;
            this.fldZipOrPostalCode._LabelText = "ZIP_POSTAL_CODE";
            this.fldZipOrPostalCode._Mandatory = false;
            this.fldZipOrPostalCode._NotAllowedCahracters = "";
            this.fldZipOrPostalCode._ReadOnly = true;
            this.fldZipOrPostalCode._Value = "";
            this.fldZipOrPostalCode._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldZipOrPostalCode._ValueMaxLength = 100;
            this.fldZipOrPostalCode._ValueMinLength = 0;
            this.fldZipOrPostalCode._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldZipOrPostalCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldZipOrPostalCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldZipOrPostalCode.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldZipOrPostalCode.IsInputTranslateable = true;
            this.fldZipOrPostalCode.Location = new System.Drawing.Point(6, 56);
            this.fldZipOrPostalCode.Margin = new System.Windows.Forms.Padding(0);
            this.fldZipOrPostalCode.Name = "fldZipOrPostalCode";
            this.fldZipOrPostalCode.Size = new System.Drawing.Size(366, 49);
            this.fldZipOrPostalCode.TabIndex = 2;
            this.fldZipOrPostalCode.TabStop = false;
            // 
            // separator14
            // 
            this.separator14._BorderStyle3D = true;
            this.separator14._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator14._SeparatorHeight = 3;
            this.separator14.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator14.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator14.Enabled = false;
            this.separator14.Location = new System.Drawing.Point(6, 53);
            this.separator14.Margin = new System.Windows.Forms.Padding(0);
            this.separator14.Name = "separator14";
            this.separator14.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator14.Size = new System.Drawing.Size(366, 3);
            this.separator14.TabIndex = 1;
            this.separator14.TabStop = false;
            // 
            // fldCity
            // 
            this.fldCity._AllowedCahracters = "";
            this.fldCity._BorderBottom = false;
            this.fldCity._LabelText = "CITY";
            this.fldCity._Mandatory = false;
            this.fldCity._NotAllowedCahracters = "";
            this.fldCity._ReadOnly = true;
            this.fldCity._Value = "";
            this.fldCity._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCity._ValueMaxLength = 100;
            this.fldCity._ValueMinLength = 0;
            this.fldCity._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldCity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCity.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCity.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCity.IsInputTranslateable = true;
            this.fldCity.Location = new System.Drawing.Point(6, 4);
            this.fldCity.Margin = new System.Windows.Forms.Padding(0);
            this.fldCity.Name = "fldCity";
            this.fldCity.Size = new System.Drawing.Size(366, 49);
            this.fldCity.TabIndex = 0;
            this.fldCity.TabStop = false;
            // 
            // pnlRight3
            // 
            this.pnlRight3.Controls.Add(this.fldCountry);
            this.pnlRight3.Controls.Add(this.separator15);
            this.pnlRight3.Controls.Add(this.fldStatesOrProvince);
            this.pnlRight3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight3.Location = new System.Drawing.Point(387, 3);
            this.pnlRight3.Name = "pnlRight3";
            this.pnlRight3.Padding = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.pnlRight3.Size = new System.Drawing.Size(378, 119);
            this.pnlRight3.TabIndex = 1;
            // 
            // fldCountry
            // 
            this.fldCountry._AllowedCahracters = "";
            this.fldCountry._BorderBottom = false;
            this.fldCountry._LabelText = "COUNTRY";
            this.fldCountry._Mandatory = false;
            this.fldCountry._NotAllowedCahracters = "";
            this.fldCountry._ReadOnly = true;
            this.fldCountry._Value = "";
            this.fldCountry._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCountry._ValueMaxLength = 100;
            this.fldCountry._ValueMinLength = 0;
            this.fldCountry._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldCountry.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCountry.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCountry.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCountry.IsInputTranslateable = true;
            this.fldCountry.Location = new System.Drawing.Point(6, 56);
            this.fldCountry.Margin = new System.Windows.Forms.Padding(0);
            this.fldCountry.Name = "fldCountry";
            this.fldCountry.Size = new System.Drawing.Size(366, 49);
            this.fldCountry.TabIndex = 2;
            this.fldCountry.TabStop = false;
            // 
            // separator15
            // 
            this.separator15._BorderStyle3D = true;
            this.separator15._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator15._SeparatorHeight = 3;
            this.separator15.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator15.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator15.Enabled = false;
            this.separator15.Location = new System.Drawing.Point(6, 53);
            this.separator15.Margin = new System.Windows.Forms.Padding(0);
            this.separator15.Name = "separator15";
            this.separator15.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator15.Size = new System.Drawing.Size(366, 3);
            this.separator15.TabIndex = 1;
            this.separator15.TabStop = false;
            // 
            // fldStatesOrProvince
            // 
            this.fldStatesOrProvince._AllowedCahracters = "";
            this.fldStatesOrProvince._BorderBottom = false;
            this.fldStatesOrProvince._LabelText = "STATE_OR_PROVINCE";
            this.fldStatesOrProvince._Mandatory = false;
            this.fldStatesOrProvince._NotAllowedCahracters = "";
            this.fldStatesOrProvince._ReadOnly = true;
            this.fldStatesOrProvince._Value = "";
            this.fldStatesOrProvince._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldStatesOrProvince._ValueMaxLength = 100;
            this.fldStatesOrProvince._ValueMinLength = 0;
            this.fldStatesOrProvince._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldStatesOrProvince.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldStatesOrProvince.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldStatesOrProvince.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldStatesOrProvince.IsInputTranslateable = true;
            this.fldStatesOrProvince.Location = new System.Drawing.Point(6, 4);
            this.fldStatesOrProvince.Margin = new System.Windows.Forms.Padding(0);
            this.fldStatesOrProvince.Name = "fldStatesOrProvince";
            this.fldStatesOrProvince.Size = new System.Drawing.Size(366, 49);
            this.fldStatesOrProvince.TabIndex = 0;
            this.fldStatesOrProvince.TabStop = false;
            // 
            // RestuOrderReturnDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 631);
            this.Controls.Add(this.tblMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RestuOrderReturnDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SALE_ORDER_DETAILS";
            this.Load += new System.EventHandler(this.RestaurantSaleOrderDetailsDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlSummary.ResumeLayout(false);
            this.tblSummary.ResumeLayout(false);
            this.pnlTotal.ResumeLayout(false);
            this.pnlSubTotal.ResumeLayout(false);
            this.pnlDiscount.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.pnlTaxableSubTotal.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ctrlTab.ResumeLayout(false);
            this.tabItems.ResumeLayout(false);
            this.pnlItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRestuOrder)).EndInit();
            this.tabOrder.ResumeLayout(false);
            this.pnlMainOrder.ResumeLayout(false);
            this.tblMainOrder.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.tabDelivery.ResumeLayout(false);
            this.pnlDelivery.ResumeLayout(false);
            this.tblDelivery.ResumeLayout(false);
            this.tblDeliveryTop.ResumeLayout(false);
            this.pnlLeft2.ResumeLayout(false);
            this.pnlRight2.ResumeLayout(false);
            this.pnlAddress.ResumeLayout(false);
            this.tblDeliveryBottom.ResumeLayout(false);
            this.pnlLeft3.ResumeLayout(false);
            this.pnlRight3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private ElteRio.Windows.Heading1 lblHeading;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.ButtonEx btnClose;
        private ElteRio.Windows.ButtonEx btnComplete;
        private ElteRio.Windows.TabControlEx ctrlTab;
        private System.Windows.Forms.TabPage tabOrder;
        private System.Windows.Forms.TabPage tabItems;
        private ElteRio.Windows.PanelEx pnlMainOrder;
        private ElteRio.Windows.PanelEx pnlItems;
        private System.Windows.Forms.DataGridView dgvRestuOrder;
        private System.Windows.Forms.TableLayoutPanel tblMainOrder;
        private ElteRio.Windows.PanelEx pnlLeft;
        private ElteRio.Windows.PanelEx pnlRight;
        private ElteRio.Windows.TextBoxField fldOrderType;
        private ElteRio.Windows.Separator separator1;
        private ElteRio.Windows.TextBoxField fldAccountNumber;
        private ElteRio.Windows.Separator separator2;
        private ElteRio.Windows.TextBoxField fldCustomerName;
        private ElteRio.Windows.Separator separator3;
        private ElteRio.Windows.TextBoxField fldCreatedDate;
        private ElteRio.Windows.Separator separator4;
        private ElteRio.Windows.TextBoxField fldSubTotal;
        private ElteRio.Windows.Separator separator5;
        private ElteRio.Windows.TextBoxField fldDiscount;
        private ElteRio.Windows.Separator separator6;
        private ElteRio.Windows.TextBoxField fldTax;
        private ElteRio.Windows.TextBoxField fldTotal;
        private ElteRio.Windows.Separator separator7;
        private ElteRio.Windows.TextBoxField fldPaid;
        private ElteRio.Windows.Separator separator8;
        private ElteRio.Windows.TextBoxField fldPaymentMode;
        private System.Windows.Forms.TabPage tabDelivery;
        private ElteRio.Windows.PanelEx pnlDelivery;
        private System.Windows.Forms.TableLayoutPanel tblDeliveryTop;
        private ElteRio.Windows.PanelEx pnlLeft2;
        private ElteRio.Windows.PanelEx pnlRight2;
        private ElteRio.Windows.TextBoxField fldDeliveryCharges;
        private ElteRio.Windows.Separator separator9;
        private ElteRio.Windows.TextBoxField fldDeliveryRider;
        private ElteRio.Windows.Separator separator10;
        private ElteRio.Windows.TextBoxField fldPhone;
        private ElteRio.Windows.TextBoxField fldMobile;
        private ElteRio.Windows.Separator separator11;
        private ElteRio.Windows.Separator separator12;
        private ElteRio.Windows.Separator separator13;
        private ElteRio.Windows.TextBoxField fldFlatOrHouse;
        private ElteRio.Windows.TextBoxField fldAreaOrBlock;
        private System.Windows.Forms.TableLayoutPanel tblDelivery;
        private ElteRio.Windows.PanelEx pnlAddress;
        private ElteRio.Windows.MultilineField fldAddress;
        private System.Windows.Forms.TableLayoutPanel tblDeliveryBottom;
        private ElteRio.Windows.PanelEx pnlLeft3;
        private ElteRio.Windows.PanelEx pnlRight3;
        private ElteRio.Windows.Separator separator14;
        private ElteRio.Windows.TextBoxField fldCity;
        private ElteRio.Windows.TextBoxField fldZipOrPostalCode;
        private ElteRio.Windows.TextBoxField fldStatesOrProvince;
        private ElteRio.Windows.Separator separator15;
        private ElteRio.Windows.TextBoxField fldCountry;
        private ElteRio.Windows.PanelEx pnlSummary;
        private ElteRio.Windows.TableLayoutPanelEx tblSummary;
        private ElteRio.Windows.PanelEx pnlTotal;
        private ElteRio.Windows.NumericField fldGrandTotal;
        private ElteRio.Windows.PanelEx pnlSubTotal;
        private ElteRio.Windows.NumericField fldSubTotal2;
        private ElteRio.Windows.PanelEx pnlDiscount;
        private ElteRio.Windows.NumericField fldDiscount2;
        private ElteRio.Windows.PanelEx panelEx2;
        private ElteRio.Windows.NumericField fldTaxOrVAT;
        private ElteRio.Windows.PanelEx pnlTaxableSubTotal;
        private ElteRio.Windows.NumericField fldTaxableSubTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnitPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQtySold;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQtyRet;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSubTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDiscount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotal;
    }
}
