namespace ElteRio.LinkedPOS
{
    partial class PurchaseOrderControl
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
            ElteRio.LinkedPOS.IntegrationKit.VMPurchaseOrders vmPurchaseOrders1 = new ElteRio.LinkedPOS.IntegrationKit.VMPurchaseOrders();
            ElteRio.LinkedPOS.IntegrationKit.VMAccounts vmAccounts1 = new ElteRio.LinkedPOS.IntegrationKit.VMAccounts();
            ElteRio.LinkedPOS.IntegrationKit.VMAccounts vmAccounts2 = new ElteRio.LinkedPOS.IntegrationKit.VMAccounts();
            this.pnlItemBoxGroupsWrapper = new ElteRio.Windows.PanelEx();
            this.ctrlTabItems = new ElteRio.Windows.TabControlEx();
            this.pnlItemBoxesWrapper = new ElteRio.Windows.PanelEx();
            this.tblItems = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlSaleOrderNumberWrapper = new ElteRio.Windows.PanelEx();
            this.lblSaleOrderNumber = new System.Windows.Forms.Label();
            this.lblSaleOrderNumberCaption = new System.Windows.Forms.Label();
            this.pnlTotalWrapper = new ElteRio.Windows.PanelEx();
            this.pnlTotalDivider = new System.Windows.Forms.Panel();
            this.tblTotalDivider = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblTotal = new System.Windows.Forms.Label();
            this.numericBox1 = new ElteRio.Windows.NumericBox();
            this.lblTotalCaption = new System.Windows.Forms.Label();
            this.pnlDiscountWrapper = new ElteRio.Windows.PanelEx();
            this.pnlDiscountDivider = new System.Windows.Forms.Panel();
            this.tblDiscountDivider = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblDiscountAmount = new System.Windows.Forms.Label();
            this.fldDiscount = new ElteRio.Windows.NumericBox();
            this.lblDiscountCaption = new System.Windows.Forms.Label();
            this.pnlTaxWrapper = new ElteRio.Windows.PanelEx();
            this.pnlTaxDivider = new System.Windows.Forms.Panel();
            this.tblTaxDivider = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblTaxAmount = new System.Windows.Forms.Label();
            this.fldTax = new ElteRio.Windows.NumericBox();
            this.lblTaxCaption = new System.Windows.Forms.Label();
            this.pnlSubTotalDivider = new System.Windows.Forms.Panel();
            this.tblSubTotalDivider = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblSubTotal = new System.Windows.Forms.Label();
            this.numericBox2 = new ElteRio.Windows.NumericBox();
            this.pnlSubTotalWrapper = new ElteRio.Windows.PanelEx();
            this.lblSubTotalCaption = new System.Windows.Forms.Label();
            this.pnlSaleOrderItemsGridWrapper = new ElteRio.Windows.PanelEx();
            this.PurchaseOrderItemsGrid = new PurchaseOrderGrid();
            this.pnlItemLookpWrapper = new ElteRio.Windows.PanelEx();
            this.tblItemLookup = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.txtItemLookup = new System.Windows.Forms.TextBox();
            this.btnItemList = new System.Windows.Forms.Button();
            this.fldOrderNumber = new ElteRio.Windows.TextBoxField();
            this.fldReferenceNumber = new ElteRio.Windows.TextBoxField();
            this.btnApproveAndUpdateStock = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.pnlDGVPayments = new ElteRio.Windows.PanelEx();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fldSupplierSelection = new SupplierSelectionControl();
            this.pnlItemBoxGroupsWrapper.SuspendLayout();
            this.pnlItemBoxesWrapper.SuspendLayout();
            this.pnlSaleOrderNumberWrapper.SuspendLayout();
            this.pnlTotalWrapper.SuspendLayout();
            this.pnlTotalDivider.SuspendLayout();
            this.tblTotalDivider.SuspendLayout();
            this.pnlDiscountWrapper.SuspendLayout();
            this.pnlDiscountDivider.SuspendLayout();
            this.tblDiscountDivider.SuspendLayout();
            this.pnlTaxWrapper.SuspendLayout();
            this.pnlTaxDivider.SuspendLayout();
            this.tblTaxDivider.SuspendLayout();
            this.pnlSubTotalDivider.SuspendLayout();
            this.tblSubTotalDivider.SuspendLayout();
            this.pnlSubTotalWrapper.SuspendLayout();
            this.pnlSaleOrderItemsGridWrapper.SuspendLayout();
            this.pnlItemLookpWrapper.SuspendLayout();
            this.tblItemLookup.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlItemBoxGroupsWrapper
            // 
            this.pnlItemBoxGroupsWrapper.Controls.Add(this.ctrlTabItems);
            this.pnlItemBoxGroupsWrapper.Location = new System.Drawing.Point(382, 318);
            this.pnlItemBoxGroupsWrapper.Name = "pnlItemBoxGroupsWrapper";
            this.pnlItemBoxGroupsWrapper.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.pnlItemBoxGroupsWrapper.Size = new System.Drawing.Size(337, 53);
            this.pnlItemBoxGroupsWrapper.TabIndex = 19;
            // 
            // ctrlTabItems
            // 
            this.ctrlTabItems._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTabItems._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTabItems._ShowBorder = false;
            this.ctrlTabItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTabItems.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTabItems.ItemSize = new System.Drawing.Size(150, 50);
            this.ctrlTabItems.Location = new System.Drawing.Point(3, 3);
            this.ctrlTabItems.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTabItems.Multiline = true;
            this.ctrlTabItems.Name = "ctrlTabItems";
            this.ctrlTabItems.Padding = new System.Drawing.Point(0, 0);
            this.ctrlTabItems.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTabItems.SelectedIndex = 0;
            this.ctrlTabItems.Size = new System.Drawing.Size(331, 45);
            this.ctrlTabItems.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTabItems.TabIndex = 4;
            // 
            // pnlItemBoxesWrapper
            // 
            this.pnlItemBoxesWrapper.Controls.Add(this.tblItems);
            this.pnlItemBoxesWrapper.Location = new System.Drawing.Point(4, 318);
            this.pnlItemBoxesWrapper.Name = "pnlItemBoxesWrapper";
            this.pnlItemBoxesWrapper.Padding = new System.Windows.Forms.Padding(0);
            this.pnlItemBoxesWrapper.Size = new System.Drawing.Size(372, 53);
            this.pnlItemBoxesWrapper.TabIndex = 18;
            // 
            // tblItems
            // 
            this.tblItems.AutoScroll = true;
            this.tblItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblItems.Location = new System.Drawing.Point(3, 3);
            this.tblItems.Margin = new System.Windows.Forms.Padding(0);
            this.tblItems.Name = "tblItems";
            this.tblItems.Size = new System.Drawing.Size(366, 47);
            this.tblItems.TabIndex = 1;
            // 
            // pnlSaleOrderNumberWrapper
            // 
            this.pnlSaleOrderNumberWrapper.Controls.Add(this.lblSaleOrderNumber);
            this.pnlSaleOrderNumberWrapper.Controls.Add(this.lblSaleOrderNumberCaption);
            this.pnlSaleOrderNumberWrapper.Location = new System.Drawing.Point(434, 138);
            this.pnlSaleOrderNumberWrapper.Name = "pnlSaleOrderNumberWrapper";
            this.pnlSaleOrderNumberWrapper.Size = new System.Drawing.Size(86, 67);
            this.pnlSaleOrderNumberWrapper.TabIndex = 17;
            // 
            // lblSaleOrderNumber
            // 
            this.lblSaleOrderNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSaleOrderNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaleOrderNumber.Location = new System.Drawing.Point(6, 31);
            this.lblSaleOrderNumber.Name = "lblSaleOrderNumber";
            this.lblSaleOrderNumber.Size = new System.Drawing.Size(74, 36);
            this.lblSaleOrderNumber.TabIndex = 1;
            this.lblSaleOrderNumber.Text = "0";
            this.lblSaleOrderNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSaleOrderNumberCaption
            // 
            this.lblSaleOrderNumberCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSaleOrderNumberCaption.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaleOrderNumberCaption.Location = new System.Drawing.Point(6, 6);
            this.lblSaleOrderNumberCaption.Name = "lblSaleOrderNumberCaption";
            this.lblSaleOrderNumberCaption.Size = new System.Drawing.Size(74, 25);
            this.lblSaleOrderNumberCaption.TabIndex = 0;
            this.lblSaleOrderNumberCaption.Text = "SaleOrder";
            this.lblSaleOrderNumberCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlTotalWrapper
            // 
            this.pnlTotalWrapper.Controls.Add(this.pnlTotalDivider);
            this.pnlTotalWrapper.Controls.Add(this.lblTotalCaption);
            this.pnlTotalWrapper.Location = new System.Drawing.Point(784, 139);
            this.pnlTotalWrapper.Name = "pnlTotalWrapper";
            this.pnlTotalWrapper.Size = new System.Drawing.Size(78, 66);
            this.pnlTotalWrapper.TabIndex = 8;
            // 
            // pnlTotalDivider
            // 
            this.pnlTotalDivider.Controls.Add(this.tblTotalDivider);
            this.pnlTotalDivider.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTotalDivider.Location = new System.Drawing.Point(6, 31);
            this.pnlTotalDivider.Name = "pnlTotalDivider";
            this.pnlTotalDivider.Size = new System.Drawing.Size(66, 28);
            this.pnlTotalDivider.TabIndex = 3;
            // 
            // tblTotalDivider
            // 
            this.tblTotalDivider.ColumnCount = 2;
            this.tblTotalDivider.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tblTotalDivider.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 95F));
            this.tblTotalDivider.Controls.Add(this.lblTotal, 1, 0);
            this.tblTotalDivider.Controls.Add(this.numericBox1, 0, 0);
            this.tblTotalDivider.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTotalDivider.Location = new System.Drawing.Point(0, 0);
            this.tblTotalDivider.Margin = new System.Windows.Forms.Padding(0);
            this.tblTotalDivider.Name = "tblTotalDivider";
            this.tblTotalDivider.RowCount = 1;
            this.tblTotalDivider.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTotalDivider.Size = new System.Drawing.Size(66, 28);
            this.tblTotalDivider.TabIndex = 1;
            // 
            // lblTotal
            // 
            this.lblTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new System.Drawing.Point(8, 0);
            this.lblTotal.Margin = new System.Windows.Forms.Padding(5, 0, 3, 0);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(55, 28);
            this.lblTotal.TabIndex = 2;
            this.lblTotal.Text = "0.00";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericBox1
            // 
            this.numericBox1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericBox1._MaximumValue = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericBox1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericBox1._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericBox1._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.numericBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericBox1.Enabled = false;
            this.numericBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericBox1.ForeColor = System.Drawing.Color.Red;
            this.numericBox1.Location = new System.Drawing.Point(3, 3);
            this.numericBox1.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.numericBox1.Name = "numericBox1";
            this.numericBox1.Size = new System.Drawing.Size(1, 22);
            this.numericBox1.TabIndex = 1;
            this.numericBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericBox1.Visible = false;
            // 
            // lblTotalCaption
            // 
            this.lblTotalCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTotalCaption.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalCaption.Location = new System.Drawing.Point(6, 6);
            this.lblTotalCaption.Name = "lblTotalCaption";
            this.lblTotalCaption.Size = new System.Drawing.Size(66, 25);
            this.lblTotalCaption.TabIndex = 0;
            this.lblTotalCaption.Text = "TOTAL";
            this.lblTotalCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlDiscountWrapper
            // 
            this.pnlDiscountWrapper.Controls.Add(this.pnlDiscountDivider);
            this.pnlDiscountWrapper.Controls.Add(this.lblDiscountCaption);
            this.pnlDiscountWrapper.Location = new System.Drawing.Point(706, 138);
            this.pnlDiscountWrapper.Name = "pnlDiscountWrapper";
            this.pnlDiscountWrapper.Size = new System.Drawing.Size(76, 67);
            this.pnlDiscountWrapper.TabIndex = 7;
            // 
            // pnlDiscountDivider
            // 
            this.pnlDiscountDivider.Controls.Add(this.tblDiscountDivider);
            this.pnlDiscountDivider.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDiscountDivider.Location = new System.Drawing.Point(6, 31);
            this.pnlDiscountDivider.Name = "pnlDiscountDivider";
            this.pnlDiscountDivider.Size = new System.Drawing.Size(64, 28);
            this.pnlDiscountDivider.TabIndex = 3;
            // 
            // tblDiscountDivider
            // 
            this.tblDiscountDivider.ColumnCount = 2;
            this.tblDiscountDivider.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tblDiscountDivider.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 95F));
            this.tblDiscountDivider.Controls.Add(this.lblDiscountAmount, 1, 0);
            this.tblDiscountDivider.Controls.Add(this.fldDiscount, 0, 0);
            this.tblDiscountDivider.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDiscountDivider.Location = new System.Drawing.Point(0, 0);
            this.tblDiscountDivider.Margin = new System.Windows.Forms.Padding(0);
            this.tblDiscountDivider.Name = "tblDiscountDivider";
            this.tblDiscountDivider.RowCount = 1;
            this.tblDiscountDivider.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDiscountDivider.Size = new System.Drawing.Size(64, 28);
            this.tblDiscountDivider.TabIndex = 0;
            // 
            // lblDiscountAmount
            // 
            this.lblDiscountAmount.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDiscountAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiscountAmount.Location = new System.Drawing.Point(8, 0);
            this.lblDiscountAmount.Margin = new System.Windows.Forms.Padding(5, 0, 3, 0);
            this.lblDiscountAmount.Name = "lblDiscountAmount";
            this.lblDiscountAmount.Size = new System.Drawing.Size(53, 25);
            this.lblDiscountAmount.TabIndex = 2;
            this.lblDiscountAmount.Text = "0.00";
            this.lblDiscountAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fldDiscount
            // 
            this.fldDiscount._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.fldDiscount._MaximumValue = new decimal(new int[] { 100, 0, 0, 0 });
            this.fldDiscount._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldDiscount._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldDiscount._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDiscount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldDiscount.Enabled = false;
            this.fldDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDiscount.ForeColor = System.Drawing.Color.Green;
            this.fldDiscount.Location = new System.Drawing.Point(3, 3);
            this.fldDiscount.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.fldDiscount.Name = "fldDiscount";
            this.fldDiscount.Size = new System.Drawing.Size(1, 22);
            this.fldDiscount.TabIndex = 1;
            this.fldDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.fldDiscount.Visible = false;
            // 
            // lblDiscountCaption
            // 
            this.lblDiscountCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDiscountCaption.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiscountCaption.Location = new System.Drawing.Point(6, 6);
            this.lblDiscountCaption.Name = "lblDiscountCaption";
            this.lblDiscountCaption.Size = new System.Drawing.Size(64, 25);
            this.lblDiscountCaption.TabIndex = 0;
            this.lblDiscountCaption.Text = "Discount";
            this.lblDiscountCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlTaxWrapper
            // 
            this.pnlTaxWrapper.Controls.Add(this.pnlTaxDivider);
            this.pnlTaxWrapper.Controls.Add(this.lblTaxCaption);
            this.pnlTaxWrapper.Location = new System.Drawing.Point(619, 138);
            this.pnlTaxWrapper.Name = "pnlTaxWrapper";
            this.pnlTaxWrapper.Size = new System.Drawing.Size(81, 67);
            this.pnlTaxWrapper.TabIndex = 6;
            // 
            // pnlTaxDivider
            // 
            this.pnlTaxDivider.Controls.Add(this.tblTaxDivider);
            this.pnlTaxDivider.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTaxDivider.Location = new System.Drawing.Point(6, 31);
            this.pnlTaxDivider.Name = "pnlTaxDivider";
            this.pnlTaxDivider.Size = new System.Drawing.Size(69, 28);
            this.pnlTaxDivider.TabIndex = 3;
            // 
            // tblTaxDivider
            // 
            this.tblTaxDivider.ColumnCount = 2;
            this.tblTaxDivider.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tblTaxDivider.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 95F));
            this.tblTaxDivider.Controls.Add(this.lblTaxAmount, 1, 0);
            this.tblTaxDivider.Controls.Add(this.fldTax, 0, 0);
            this.tblTaxDivider.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTaxDivider.Location = new System.Drawing.Point(0, 0);
            this.tblTaxDivider.Margin = new System.Windows.Forms.Padding(0);
            this.tblTaxDivider.Name = "tblTaxDivider";
            this.tblTaxDivider.RowCount = 1;
            this.tblTaxDivider.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTaxDivider.Size = new System.Drawing.Size(69, 28);
            this.tblTaxDivider.TabIndex = 0;
            // 
            // lblTaxAmount
            // 
            this.lblTaxAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTaxAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxAmount.Location = new System.Drawing.Point(8, 0);
            this.lblTaxAmount.Margin = new System.Windows.Forms.Padding(5, 0, 3, 0);
            this.lblTaxAmount.Name = "lblTaxAmount";
            this.lblTaxAmount.Size = new System.Drawing.Size(58, 28);
            this.lblTaxAmount.TabIndex = 2;
            this.lblTaxAmount.Text = "0.00";
            this.lblTaxAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fldTax
            // 
            this.fldTax._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.fldTax._MaximumValue = new decimal(new int[] { 100, 0, 0, 0 });
            this.fldTax._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldTax._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldTax._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldTax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldTax.Enabled = false;
            this.fldTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldTax.ForeColor = System.Drawing.Color.Red;
            this.fldTax.Location = new System.Drawing.Point(3, 3);
            this.fldTax.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.fldTax.Name = "fldTax";
            this.fldTax.Size = new System.Drawing.Size(1, 22);
            this.fldTax.TabIndex = 1;
            this.fldTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.fldTax.Visible = false;
            // 
            // lblTaxCaption
            // 
            this.lblTaxCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTaxCaption.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxCaption.Location = new System.Drawing.Point(6, 6);
            this.lblTaxCaption.Name = "lblTaxCaption";
            this.lblTaxCaption.Size = new System.Drawing.Size(69, 25);
            this.lblTaxCaption.TabIndex = 0;
            this.lblTaxCaption.Text = "Tax";
            this.lblTaxCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlSubTotalDivider
            // 
            this.pnlSubTotalDivider.Controls.Add(this.tblSubTotalDivider);
            this.pnlSubTotalDivider.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSubTotalDivider.Location = new System.Drawing.Point(6, 31);
            this.pnlSubTotalDivider.Name = "pnlSubTotalDivider";
            this.pnlSubTotalDivider.Size = new System.Drawing.Size(74, 28);
            this.pnlSubTotalDivider.TabIndex = 3;
            // 
            // tblSubTotalDivider
            // 
            this.tblSubTotalDivider.ColumnCount = 2;
            this.tblSubTotalDivider.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tblSubTotalDivider.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 95F));
            this.tblSubTotalDivider.Controls.Add(this.lblSubTotal, 1, 0);
            this.tblSubTotalDivider.Controls.Add(this.numericBox2, 0, 0);
            this.tblSubTotalDivider.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSubTotalDivider.Location = new System.Drawing.Point(0, 0);
            this.tblSubTotalDivider.Margin = new System.Windows.Forms.Padding(0);
            this.tblSubTotalDivider.Name = "tblSubTotalDivider";
            this.tblSubTotalDivider.RowCount = 1;
            this.tblSubTotalDivider.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSubTotalDivider.Size = new System.Drawing.Size(74, 28);
            this.tblSubTotalDivider.TabIndex = 1;
            // 
            // lblSubTotal
            // 
            this.lblSubTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSubTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubTotal.Location = new System.Drawing.Point(8, 0);
            this.lblSubTotal.Margin = new System.Windows.Forms.Padding(5, 0, 3, 0);
            this.lblSubTotal.Name = "lblSubTotal";
            this.lblSubTotal.Size = new System.Drawing.Size(63, 28);
            this.lblSubTotal.TabIndex = 2;
            this.lblSubTotal.Text = "0.00";
            this.lblSubTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericBox2
            // 
            this.numericBox2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericBox2._MaximumValue = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericBox2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericBox2._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericBox2._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.numericBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericBox2.Enabled = false;
            this.numericBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericBox2.ForeColor = System.Drawing.Color.Red;
            this.numericBox2.Location = new System.Drawing.Point(3, 3);
            this.numericBox2.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.numericBox2.Name = "numericBox2";
            this.numericBox2.Size = new System.Drawing.Size(1, 22);
            this.numericBox2.TabIndex = 1;
            this.numericBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericBox2.Visible = false;
            // 
            // pnlSubTotalWrapper
            // 
            this.pnlSubTotalWrapper.Controls.Add(this.pnlSubTotalDivider);
            this.pnlSubTotalWrapper.Controls.Add(this.lblSubTotalCaption);
            this.pnlSubTotalWrapper.Location = new System.Drawing.Point(527, 138);
            this.pnlSubTotalWrapper.Name = "pnlSubTotalWrapper";
            this.pnlSubTotalWrapper.Size = new System.Drawing.Size(86, 67);
            this.pnlSubTotalWrapper.TabIndex = 3;
            // 
            // lblSubTotalCaption
            // 
            this.lblSubTotalCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSubTotalCaption.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubTotalCaption.Location = new System.Drawing.Point(6, 6);
            this.lblSubTotalCaption.Name = "lblSubTotalCaption";
            this.lblSubTotalCaption.Size = new System.Drawing.Size(74, 25);
            this.lblSubTotalCaption.TabIndex = 0;
            this.lblSubTotalCaption.Text = "SUB_TOTAL";
            this.lblSubTotalCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlSaleOrderItemsGridWrapper
            // 
            this.pnlSaleOrderItemsGridWrapper.Controls.Add(this.PurchaseOrderItemsGrid);
            this.pnlSaleOrderItemsGridWrapper.Location = new System.Drawing.Point(3, 46);
            this.pnlSaleOrderItemsGridWrapper.Name = "pnlSaleOrderItemsGridWrapper";
            this.pnlSaleOrderItemsGridWrapper.Size = new System.Drawing.Size(864, 85);
            this.pnlSaleOrderItemsGridWrapper.TabIndex = 1;
            // 
            // PurchaseOrderItemsGrid
            // 
            this.PurchaseOrderItemsGrid._ViewSize = ElteRio.LinkedPOS.IntegrationKit.enSize._L;
            this.PurchaseOrderItemsGrid.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PurchaseOrderItemsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PurchaseOrderItemsGrid.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PurchaseOrderItemsGrid.IsDirty = false;
            this.PurchaseOrderItemsGrid.Location = new System.Drawing.Point(6, 6);
            this.PurchaseOrderItemsGrid.Margin = new System.Windows.Forms.Padding(0);
            this.PurchaseOrderItemsGrid.Name = "PurchaseOrderItemsGrid";
            this.PurchaseOrderItemsGrid.ObjectMode = ElteRio.Common.enObjectMode._New;
            vmPurchaseOrders1.Action = ElteRio.Common.enAction._None;
            vmPurchaseOrders1.CompletedByUserId = null;
            vmPurchaseOrders1.CompletedByUserName = null;
            vmPurchaseOrders1.CompletedByUserProfileId = 0;
            vmPurchaseOrders1.CompletedOnDateTime = null;
            vmPurchaseOrders1.CreatedByUserId = null;
            vmPurchaseOrders1.CreatedByUserName = null;
            vmPurchaseOrders1.CreatedByUserProfileId = 0;
            vmPurchaseOrders1.CreatedOnDateTime = new System.DateTime(((long)(0)));
            vmPurchaseOrders1.DeliveredByUser = null;
            vmPurchaseOrders1.DeliveryOrderDateTime = null;
            vmPurchaseOrders1.DeliveryOrderNumber = null;
            vmPurchaseOrders1.DesignViewName = null;
            vmPurchaseOrders1.EntrySourceId = null;
            vmPurchaseOrders1.EntrySourceTypeId = 0;
            vmPurchaseOrders1.GrandDiscountAmount = new decimal(new int[] { 0, 0, 0, 65536 });
            vmPurchaseOrders1.GrandExpensesAmount = new decimal(new int[] { 0, 0, 0, 65536 });
            vmPurchaseOrders1.GrandSubTotal = new decimal(new int[] { 0, 0, 0, 65536 });
            vmPurchaseOrders1.GrandTaxableSubTotal = new decimal(new int[] { 0, 0, 0, 65536 });
            vmPurchaseOrders1.GrandTaxAmount = new decimal(new int[] { 0, 0, 0, 65536 });
            vmPurchaseOrders1.GrandTotal = new decimal(new int[] { 0, 0, 0, 65536 });
            vmPurchaseOrders1.ItemsDiscountAmount = new decimal(new int[] { 0, 0, 0, 65536 });
            vmPurchaseOrders1.ItemsSubTotal = new decimal(new int[] { 0, 0, 0, 65536 });
            vmPurchaseOrders1.ItemsTaxableSubTotal = new decimal(new int[] { 0, 0, 0, 65536 });
            vmPurchaseOrders1.ItemsTaxAmount = new decimal(new int[] { 0, 0, 0, 65536 });
            vmPurchaseOrders1.ItemsTotal = new decimal(new int[] { 0, 0, 0, 65536 });
            vmPurchaseOrders1.LangTextList = null;
            vmPurchaseOrders1.OfficeIdFK = 0;
            vmPurchaseOrders1.OrderByOfficeName = null;
            vmPurchaseOrders1.OrderCustomerDiscountAmount = new decimal(new int[] { 0, 0, 0, 65536 });
            vmPurchaseOrders1.OrderDiscountAmount = new decimal(new int[] { 0, 0, 0, 65536 });
            vmPurchaseOrders1.OrderExpensesAmount = new decimal(new int[] { 0, 0, 0, 65536 });
            vmPurchaseOrders1.OrderSubTotal = new decimal(new int[] { 0, 0, 0, 65536 });
            vmPurchaseOrders1.OrderTaxableSubTotal = new decimal(new int[] { 0, 0, 0, 65536 });
            vmPurchaseOrders1.OrderTaxAmount = new decimal(new int[] { 0, 0, 0, 65536 });
            vmPurchaseOrders1.OrderTotal = new decimal(new int[] { 0, 0, 0, 65536 });
            vmPurchaseOrders1.OrderTypeIdFK = 0;
            vmPurchaseOrders1.OrderTypeName = null;
            vmPurchaseOrders1.PaidAmount = new decimal(new int[] { 0, 0, 0, 0 });
            vmPurchaseOrders1.PaymentType = 0;
            vmPurchaseOrders1.PurchasedFromAccountIdFK = null;
            vmPurchaseOrders1.PurchasedFromAccountName = null;
            vmPurchaseOrders1.PurchasedFromLanguageISO = null;
            vmPurchaseOrders1.PurchasedFromLicenseId = null;
            vmPurchaseOrders1.PurchaseOrderIdPK = "8fda8358-5ebc-4724-830f-de7d76b693f7";
            vmPurchaseOrders1.PurchaseOrderNumber = null;
            vmPurchaseOrders1.PurchaseOrderStatusIdFK = 1;
            vmPurchaseOrders1.PurchaseOrderStatusName = null;
            vmPurchaseOrders1.ReferenceNumber = null;
            vmPurchaseOrders1.Reserved = null;
            vmPurchaseOrders1.SaleDeskName = null;
            vmPurchaseOrders1.SalesDeskIdFK = 0;
            vmPurchaseOrders1.StartEndOfDayId = null;
            this.PurchaseOrderItemsGrid.Size = new System.Drawing.Size(852, 73);
            vmAccounts1.AccountCode = null;
            vmAccounts1.AccountIdPK = null;
            vmAccounts1.AccountName = null;
            vmAccounts1.AccountNumber = null;
            vmAccounts1.AccountStatusIdFK = 0;
            vmAccounts1.AccountStatusName = null;
            vmAccounts1.AccountTextId = null;
            vmAccounts1.AccountTypeIdFK = 0;
            vmAccounts1.AccountTypeName = null;
            vmAccounts1.Action = ElteRio.Common.enAction._Add;
            vmAccounts1.BadgeIdFK = ((byte)(0));
            vmAccounts1.BadgeName = null;
            vmAccounts1.BusinessName = null;
            vmAccounts1.City = null;
            vmAccounts1.Comments = null;
            vmAccounts1.ContactPersonName = null;
            vmAccounts1.CountryISOFK = null;
            vmAccounts1.CountryName = null;
            vmAccounts1.CreatedBy = null;
            vmAccounts1.CreatedDate = new System.DateTime(((long)(0)));
            vmAccounts1.DefaultImage = null;
            vmAccounts1.Editable = ((byte)(0));
            vmAccounts1.EffectsBalanceSheet = ((byte)(1));
            vmAccounts1.Email = null;
            vmAccounts1.Fax = null;
            vmAccounts1.GenderIdFK = 1;
            vmAccounts1.GenderName = null;
            vmAccounts1.IdentityExpiry = null;
            vmAccounts1.IdentityNumber = null;
            vmAccounts1.IdentityTypeIdFK = 0;
            vmAccounts1.IdentityTypeName = null;
            vmAccounts1.LangauageISO = null;
            vmAccounts1.LangTextList = null;
            vmAccounts1.LinkedAccountIdFK = null;
            vmAccounts1.Mobile = null;
            vmAccounts1.ModifiedBy = null;
            vmAccounts1.ModifiedDate = null;
            vmAccounts1.OfficeIdFK = 0;
            vmAccounts1.OfficeName = null;
            vmAccounts1.OpeningCR = null;
            vmAccounts1.OpeningDR = null;
            vmAccounts1.Ora_Rowscn = null;
            vmAccounts1.Phone = null;
            vmAccounts1.Photograph = null;
            vmAccounts1.PostalAddress = null;
            vmAccounts1.ProfileId = null;
            vmAccounts1.Rating = null;
            vmAccounts1.RegistrationNumber = null;
            vmAccounts1.RowCRC = null;
            vmAccounts1.RowVersion = null;
            vmAccounts1.StateOrProvince = null;
            vmAccounts1.SubHeadIdFK = 0;
            vmAccounts1.Visible = ((byte)(0));
            vmAccounts1.ZipCode = null;
            this.PurchaseOrderItemsGrid.TabIndex = 0;
            // 
            // pnlItemLookpWrapper
            // 
            this.pnlItemLookpWrapper.Controls.Add(this.tblItemLookup);
            this.pnlItemLookpWrapper.Location = new System.Drawing.Point(3, 3);
            this.pnlItemLookpWrapper.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.pnlItemLookpWrapper.Name = "pnlItemLookpWrapper";
            this.pnlItemLookpWrapper.Padding = new System.Windows.Forms.Padding(0);
            this.pnlItemLookpWrapper.Size = new System.Drawing.Size(864, 37);
            this.pnlItemLookpWrapper.TabIndex = 0;
            // 
            // tblItemLookup
            // 
            this.tblItemLookup.ColumnCount = 2;
            this.tblItemLookup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblItemLookup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tblItemLookup.Controls.Add(this.txtItemLookup, 0, 0);
            this.tblItemLookup.Controls.Add(this.btnItemList, 1, 0);
            this.tblItemLookup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblItemLookup.Location = new System.Drawing.Point(1, 3);
            this.tblItemLookup.Margin = new System.Windows.Forms.Padding(0);
            this.tblItemLookup.Name = "tblItemLookup";
            this.tblItemLookup.RowCount = 1;
            this.tblItemLookup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblItemLookup.Size = new System.Drawing.Size(862, 31);
            this.tblItemLookup.TabIndex = 2;
            // 
            // txtItemLookup
            // 
            this.txtItemLookup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtItemLookup.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtItemLookup.Location = new System.Drawing.Point(3, 3);
            this.txtItemLookup.Name = "txtValue";
            this.txtItemLookup.Size = new System.Drawing.Size(756, 26);
            this.txtItemLookup.TabIndex = 1;
            this.txtItemLookup.SizeChanged += new System.EventHandler(this.txtItemLookup_SizeChanged);
            this.txtItemLookup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItemLookup_KeyDown);
            this.txtItemLookup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItemLookup_KeyPress);
            // 
            // btnItemList
            // 
            this.btnItemList.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnItemList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnItemList.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnItemList.Location = new System.Drawing.Point(765, 3);
            this.btnItemList.Name = "btnItemList";
            this.btnItemList.Size = new System.Drawing.Size(94, 24);
            this.btnItemList.TabIndex = 2;
            this.btnItemList.Text = "ITEM_LIST";
            this.btnItemList.UseVisualStyleBackColor = true;
            this.btnItemList.Click += new System.EventHandler(this.btnItemList_Click);
            // 
            // fldOrderNumber
            // 
            this.fldOrderNumber._AllowedCahracters = "";
            this.fldOrderNumber._BorderBottom = false;
            this.fldOrderNumber._LabelText = "ORDER_NUMBER";
            this.fldOrderNumber._Mandatory = false;
            this.fldOrderNumber._NotAllowedCahracters = "";
            this.fldOrderNumber._ReadOnly = true;
            this.fldOrderNumber._Value = "";
            this.fldOrderNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldOrderNumber._ValueMaxLength = 50;
            this.fldOrderNumber._ValueMinLength = 0;
            this.fldOrderNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldOrderNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldOrderNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldOrderNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldOrderNumber.IsInputTranslateable = true;
            this.fldOrderNumber.Location = new System.Drawing.Point(2, 2);
            this.fldOrderNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldOrderNumber.Name = "fldOrderNumber";
            this.fldOrderNumber.Size = new System.Drawing.Size(190, 48);
            this.fldOrderNumber.TabIndex = 0;
            this.fldOrderNumber.TabStop = false;
            // 
            // fldReferenceNumber
            // 
            this.fldReferenceNumber._AllowedCahracters = "";
            this.fldReferenceNumber._BorderBottom = false;
            this.fldReferenceNumber._LabelText = "REFERENCE_NUMBER";
            this.fldReferenceNumber._Mandatory = false;
            this.fldReferenceNumber._NotAllowedCahracters = "";
            this.fldReferenceNumber._ReadOnly = false;
            this.fldReferenceNumber._Value = "";
            this.fldReferenceNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldReferenceNumber._ValueMaxLength = 50;
            this.fldReferenceNumber._ValueMinLength = 0;
            this.fldReferenceNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldReferenceNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldReferenceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldReferenceNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldReferenceNumber.IsInputTranslateable = true;
            this.fldReferenceNumber.Location = new System.Drawing.Point(3, 3);
            this.fldReferenceNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldReferenceNumber.Name = "fldReferenceNumber";
            this.fldReferenceNumber.Size = new System.Drawing.Size(227, 48);
            this.fldReferenceNumber.TabIndex = 1;
            // 
            // btnApproveAndUpdateStock
            // 
            this.btnApproveAndUpdateStock.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnApproveAndUpdateStock.Enabled = false;
            this.btnApproveAndUpdateStock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApproveAndUpdateStock.Image = global::ElteRio.LinkedPOS.Properties.Resources.ok_32x25;
            this.btnApproveAndUpdateStock.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnApproveAndUpdateStock.Location = new System.Drawing.Point(90, 259);
            this.btnApproveAndUpdateStock.Name = "btnApproveAndUpdateStock";
            this.btnApproveAndUpdateStock.Size = new System.Drawing.Size(80, 54);
            this.btnApproveAndUpdateStock.TabIndex = 21;
            this.btnApproveAndUpdateStock.Text = "APPROVE_AND_UPDATE_STOCK";
            this.btnApproveAndUpdateStock.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnApproveAndUpdateStock.UseVisualStyleBackColor = true;
            this.btnApproveAndUpdateStock.Click += new System.EventHandler(this.btnApproveAndUpdateStock_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSettings.Image = global::ElteRio.LinkedPOS.Properties.Resources.settings_32x32;
            this.btnSettings.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSettings.Location = new System.Drawing.Point(701, 259);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(80, 54);
            this.btnSettings.TabIndex = 16;
            this.btnSettings.Text = "SETTINGS";
            this.btnSettings.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnClose
            // 
            this.btnClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = global::ElteRio.LinkedPOS.Properties.Resources.exit_32x32;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClose.Location = new System.Drawing.Point(787, 259);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 54);
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "CLOSE";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCancel.Enabled = false;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Image = global::ElteRio.LinkedPOS.Properties.Resources.cancel_32x32;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCancel.Location = new System.Drawing.Point(615, 259);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 54);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPrint.Enabled = false;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Image = global::ElteRio.LinkedPOS.Properties.Resources.print_32x32;
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPrint.Location = new System.Drawing.Point(260, 259);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(80, 54);
            this.btnPrint.TabIndex = 10;
            this.btnPrint.Text = "PRINT";
            this.btnPrint.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSave
            // 
            this.btnSave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSave.Enabled = false;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = global::ElteRio.LinkedPOS.Properties.Resources.save_32x32;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSave.Location = new System.Drawing.Point(176, 259);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 54);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "SAVE";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // pnlDGVPayments
            // 
            this.pnlDGVPayments.Location = new System.Drawing.Point(4, 137);
            this.pnlDGVPayments.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.pnlDGVPayments.Name = "pnlDGVPayments";
            this.pnlDGVPayments.Size = new System.Drawing.Size(424, 69);
            this.pnlDGVPayments.TabIndex = 26;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // fldSupplierSelection
            // 
            this.fldSupplierSelection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSupplierSelection.Location = new System.Drawing.Point(523, 208);
            this.fldSupplierSelection.Margin = new System.Windows.Forms.Padding(0);
            this.fldSupplierSelection.Name = "fldSupplierSelection";
            this.fldSupplierSelection.Size = new System.Drawing.Size(338, 48);
            vmAccounts2.AccountCode = "2000.1000.1000.1000.000000000203";
            vmAccounts2.AccountIdPK = "20000000-1000-1000-1000-000000000203";
            vmAccounts2.AccountName = "Walk-In Supplier";
            vmAccounts2.AccountNumber = "203";
            vmAccounts2.AccountStatusIdFK = 1;
            vmAccounts2.AccountStatusName = null;
            vmAccounts2.AccountTextId = null;
            vmAccounts2.AccountTypeIdFK = 2;
            vmAccounts2.AccountTypeName = null;
            vmAccounts2.Action = ElteRio.Common.enAction._None;
            vmAccounts2.BadgeIdFK = ((byte)(0));
            vmAccounts2.BadgeName = null;
            vmAccounts2.BusinessName = null;
            vmAccounts2.City = null;
            vmAccounts2.Comments = "Walk-In Supplier";
            vmAccounts2.ContactPersonName = null;
            vmAccounts2.CountryISOFK = "GB";
            vmAccounts2.CountryName = null;
            vmAccounts2.CreatedBy = null;
            vmAccounts2.CreatedDate = new System.DateTime(2020, 11, 7, 18, 56, 30, 585);
            vmAccounts2.DefaultImage = null;
            vmAccounts2.Editable = ((byte)(1));
            vmAccounts2.EffectsBalanceSheet = ((byte)(1));
            vmAccounts2.Email = null;
            vmAccounts2.Fax = null;
            vmAccounts2.GenderIdFK = 2;
            vmAccounts2.GenderName = null;
            vmAccounts2.IdentityExpiry = null;
            vmAccounts2.IdentityNumber = null;
            vmAccounts2.IdentityTypeIdFK = 0;
            vmAccounts2.IdentityTypeName = null;
            vmAccounts2.LangauageISO = null;
            vmAccounts2.LangTextList = null;
            vmAccounts2.LinkedAccountIdFK = null;
            vmAccounts2.Mobile = null;
            vmAccounts2.ModifiedBy = null;
            vmAccounts2.ModifiedDate = new System.DateTime(2020, 11, 7, 18, 56, 30, 585);
            vmAccounts2.OfficeIdFK = 1;
            vmAccounts2.OfficeName = null;
            vmAccounts2.OpeningCR = new decimal(new int[] { 0, 0, 0, 65536 });
            vmAccounts2.OpeningDR = new decimal(new int[] { 0, 0, 0, 65536 });
            vmAccounts2.Ora_Rowscn = null;
            vmAccounts2.Phone = null;
            vmAccounts2.Photograph = null;
            vmAccounts2.PostalAddress = null;
            vmAccounts2.ProfileId = null;
            vmAccounts2.Rating = null;
            vmAccounts2.RegistrationNumber = ((long)(203));
            vmAccounts2.RowCRC = null;
            vmAccounts2.RowVersion = ((byte)(1));
            vmAccounts2.StateOrProvince = null;
            vmAccounts2.SubHeadIdFK = 201;
            vmAccounts2.Visible = ((byte)(1));
            vmAccounts2.ZipCode = null;
            this.fldSupplierSelection.Supplier = vmAccounts2;
            this.fldSupplierSelection.TabIndex = 25;
            this.fldSupplierSelection._TextChanged += new BrowseSupplierClickHandler(this.fldSupplierSelection__TextChanged);
            // 
            // PurchaseOrderControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlDGVPayments);
            this.Controls.Add(this.fldSupplierSelection);
            this.Controls.Add(this.btnApproveAndUpdateStock);
            this.Controls.Add(this.pnlItemBoxGroupsWrapper);
            this.Controls.Add(this.pnlItemBoxesWrapper);
            this.Controls.Add(this.pnlSaleOrderNumberWrapper);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.pnlTotalWrapper);
            this.Controls.Add(this.pnlDiscountWrapper);
            this.Controls.Add(this.pnlTaxWrapper);
            this.Controls.Add(this.pnlSubTotalWrapper);
            this.Controls.Add(this.pnlSaleOrderItemsGridWrapper);
            this.Controls.Add(this.pnlItemLookpWrapper);
            this.Name = "PurchaseOrderControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(879, 384);
            this.pnlItemBoxGroupsWrapper.ResumeLayout(false);
            this.pnlItemBoxesWrapper.ResumeLayout(false);
            this.pnlSaleOrderNumberWrapper.ResumeLayout(false);
            this.pnlTotalWrapper.ResumeLayout(false);
            this.pnlTotalDivider.ResumeLayout(false);
            this.tblTotalDivider.ResumeLayout(false);
            this.pnlDiscountWrapper.ResumeLayout(false);
            this.pnlDiscountDivider.ResumeLayout(false);
            this.tblDiscountDivider.ResumeLayout(false);
            this.pnlTaxWrapper.ResumeLayout(false);
            this.pnlTaxDivider.ResumeLayout(false);
            this.tblTaxDivider.ResumeLayout(false);
            this.pnlSubTotalDivider.ResumeLayout(false);
            this.tblSubTotalDivider.ResumeLayout(false);
            this.pnlSubTotalWrapper.ResumeLayout(false);
            this.pnlSaleOrderItemsGridWrapper.ResumeLayout(false);
            this.pnlItemLookpWrapper.ResumeLayout(false);
            this.tblItemLookup.ResumeLayout(false);
            this.tblItemLookup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.TextBox txtItemLookup;
        protected System.Windows.Forms.Button btnItemList;
        protected PurchaseOrderGrid PurchaseOrderItemsGrid;
        protected System.Windows.Forms.Label lblSubTotalCaption;
        protected System.Windows.Forms.Label lblTaxAmount;
        protected System.Windows.Forms.Label lblTaxCaption;
        protected System.Windows.Forms.Label lblDiscountAmount;
        protected System.Windows.Forms.Label lblDiscountCaption;
        protected System.Windows.Forms.Label lblTotalCaption;
        protected ElteRio.Windows.NumericBox fldTax;
        protected ElteRio.Windows.NumericBox fldDiscount;
        protected ElteRio.Windows.PanelEx pnlSaleOrderItemsGridWrapper;
        protected ElteRio.Windows.PanelEx pnlSubTotalWrapper;
        protected ElteRio.Windows.PanelEx pnlTaxWrapper;
        protected ElteRio.Windows.PanelEx pnlDiscountWrapper;
        protected ElteRio.Windows.PanelEx pnlTotalWrapper;
        protected ElteRio.Windows.PanelEx pnlItemLookpWrapper;
        protected System.Windows.Forms.Button btnApproveAndUpdateStock;
        protected System.Windows.Forms.Button btnSave;
        protected System.Windows.Forms.Button btnPrint;
        protected System.Windows.Forms.Button btnCancel;
        protected System.Windows.Forms.Button btnSettings;
        protected System.Windows.Forms.Button btnClose;
        protected ElteRio.Windows.PanelEx pnlSaleOrderNumberWrapper;
        protected System.Windows.Forms.Label lblSaleOrderNumberCaption;
        protected ElteRio.Windows.PanelEx pnlItemBoxesWrapper;
        protected ElteRio.Windows.PanelEx pnlItemBoxGroupsWrapper;
        protected System.Windows.Forms.FlowLayoutPanel tblItems;
        protected ElteRio.Windows.TabControlEx ctrlTabItems;
        protected System.Windows.Forms.TableLayoutPanel tblMain;
        public System.Windows.Forms.SplitContainer splitterMain;
        protected System.Windows.Forms.TableLayoutPanel tblCustomer;
        protected System.Windows.Forms.Panel pnlSummaryWrapper;
        protected ElteRio.Windows.PanelEx pnlButtonsWrapper;
        protected System.Windows.Forms.TableLayoutPanel tblButtons;
        protected ElteRio.Windows.TextBoxField fldOrderNumber;
        protected ElteRio.Windows.PanelEx pnlOrderNumberWrapper;
        protected ElteRio.Windows.TextBoxField fldReferenceNumber;
        protected ElteRio.Windows.PanelEx pnlReferenceNumberWrapper;
        protected System.Windows.Forms.Panel pnlTaxDivider;
        protected System.Windows.Forms.Panel pnlDiscountDivider;
        protected System.Windows.Forms.Label lblSaleOrderNumber;
        protected SupplierSelectionControl fldSupplierSelection;
        protected ElteRio.Windows.PanelEx pnlDGVPayments;
        protected System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        protected System.Windows.Forms.Panel pnlTotalDivider;
        protected System.Windows.Forms.Label lblTotal;
        protected ElteRio.Windows.NumericBox numericBox1;
        protected System.Windows.Forms.Label lblSubTotal;
        protected ElteRio.Windows.NumericBox numericBox2;
        protected System.Windows.Forms.Panel pnlSubTotalDivider;
        private ElteRio.Windows.TableLayoutPanelEx tblItemLookup;
        protected ElteRio.Windows.TableLayoutPanelEx tblTaxDivider;
        protected ElteRio.Windows.TableLayoutPanelEx tblDiscountDivider;
        protected ElteRio.Windows.TableLayoutPanelEx tblTotalDivider;
        protected ElteRio.Windows.TableLayoutPanelEx tblSubTotalDivider;
    }
}
