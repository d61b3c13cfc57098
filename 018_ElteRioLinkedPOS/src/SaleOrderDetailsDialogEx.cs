/*
 * Shows one branch sale order in a read-only dialog. The public constructor stores the order id,
 * and Load uses that id to fetch the order, fill the heading and the amount fields, and decide
 * whether the return button can be used. The grid's load and filter callbacks fetch the order's
 * items with the same id and bind them sorted by SerialNumber. The fetched order and item list are
 * then passed to the return dialog or the receipt printer, and Close raises OnCancelDialog before
 * closing.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public class SaleOrderDetailsDialogEx : ElteRio.Windows.ThemedForm
    {
        public event OKDialog OnOKDialog;
        public event CancelDialog OnCancelDialog;


        /// <summary>
        /// Stays empty unless the public constructor sets it; both Load and the grid fetch read it.
        /// </summary>
        private string m_SaleOrderId = "";
        private string SaleOrderId { get { return this.m_SaleOrderId; } }


        /// <summary>
        /// Stays null if the Load lookup returns nothing, and Print and Return pass this value on
        /// as it is.
        /// </summary>
        private VMSaleOrder m_SaleOrder = null;
        public VMSaleOrder SaleOrder { get { return m_SaleOrder; } set { m_SaleOrder = value; } }


        /// <summary>
        /// Replaced by a new list on every grid load or filter; the return dialog gets this same
        /// list reference.
        /// </summary>
        private System.Collections.Generic.List<VMSaleOrderItem> m_SaleOrderItems = null;
        public System.Collections.Generic.List<VMSaleOrderItem> SaleOrderItems { get { return m_SaleOrderItems; } set { m_SaleOrderItems = value; } }


        private System.ComponentModel.IContainer components = null;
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
        private ElteRio.Windows.ButtonEx btnPrint;
        private ElteRio.Windows.Separator separator1;
        private ElteRio.Windows.TextBoxField fldSubTotal;
        private ElteRio.Windows.TextBoxField fldDiscount;
        private ElteRio.Windows.TextBoxField fldTax;
        private ElteRio.Windows.TextBoxField fldTotal;
        private ElteRio.Windows.TextBoxField fldPaid;
        private ElteRio.Windows.TextBoxField fldUnpaid;
        private ElteRio.Windows.Separator separator2;
        protected ElteRio.Windows.ButtonEx btnSalesRetun;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblInvoiceDetails;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;


        /// <summary>
        /// Applies the locale layout before the controls are built; the public constructor chains
        /// here, so both paths get the same setup.
        /// </summary>
        protected SaleOrderDetailsDialogEx() : base()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        public SaleOrderDetailsDialogEx(string _SaleOrderId) : this()
        {
            this.m_SaleOrderId = _SaleOrderId;
        }

        private void SaleOrderDetailsDialogEx_Load(object sender, System.EventArgs e)
        {
            // Stops here inside the designer, so no services are called there.
            if (DesignMode) { return; }

            // First sets Enabled from the permission check; if an order is found, the order-type
            // test below overwrites this result.
            btnSalesRetun.Enabled = ( CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 29 }) == enReturnCode.S_OK?true:false);

            Text = CLocale.SetControlText("SALE_ORDER_DETAILS");

            VMSaleOrder so = null;

            // The order comes back through the ref argument; if it is still null, the fields keep
            // their designer defaults.
            CClientContext.Current.LinkedPOS.GetBranchSaleOrder(ref so, m_SaleOrderId,null);
            if (so != null)
            {
                m_SaleOrder = so;
                lblHeading.Text = CLocale.GetTextByName("Order#") + " : " + m_SaleOrder.InvoiceNumber + " (" + m_SaleOrder.AccountName + ")";
                // Text and _DisplayText both get the same string; with number 1045 and account
                // Cash this gives "<Order# text> : 1045 (Cash)".
                lblHeading._DisplayText = CLocale.GetTextByName("Order#") + " : " + m_SaleOrder.InvoiceNumber + " (" + m_SaleOrder.AccountName + ")";
                fldInvoiceDate._Value = CFormatHelper.FormDateTime(m_SaleOrder.CreatedDate, CLocale.DateTimeFormat);
                fldPaymentMode._Value = m_SaleOrder.PaymentModeName;
                // All amount fields use the locale's digits-after-decimal setting.
                fldPaid._Value = CFormatHelper.FormatNumber(m_SaleOrder.PaidSettled, CLocale.DigitsAfterDecimalInAmount);

                fldSubTotal._Value = CFormatHelper.FormatNumber(m_SaleOrder.GrandSubTotal, CLocale.DigitsAfterDecimalInAmount);
                fldTotal._Value = CFormatHelper.FormatNumber(m_SaleOrder.GrandTotal, CLocale.DigitsAfterDecimalInAmount);
                fldUnpaid._Value = CFormatHelper.FormatNumber(m_SaleOrder.UnpaidUnsettled, CLocale.DigitsAfterDecimalInAmount);
                fldDiscount._Value = CFormatHelper.FormatNumber(m_SaleOrder.GrandDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                fldTax._Value = CFormatHelper.FormatNumber(m_SaleOrder.GrandTaxAmount, CLocale.DigitsAfterDecimalInAmount);

                // Only OrderTypeIdFK 0 enables returns, whatever the earlier permission result
                // was.
                btnSalesRetun.Enabled = m_SaleOrder.OrderTypeIdFK == 0;
            }

            //cashier Mode Branch 
            if (Common.CLicenseInfo.INSTANCE.Edition == enEdition.Branch && Common.CLicenseInfo.INSTANCE.ClientMode == enClientMode.Terminal)
            {
                // Hides the button after the enable logic, so this case wins in Branch edition on
                // a Terminal client.
                btnSalesRetun.Visible = false;   //cash user cannot do sales return
            }

        }

        #region grid functions

        /// <summary>
        /// Load reuses the filter path with no filters, so both events rebuild the grid the same
        /// way.
        /// </summary>
        private void DGVSaleOrderItems__OnGridViewLoad(bool includeImages, ref System.Data.DataTable dataSource)
        {
            DGVSaleOrderItems__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        /// <summary>
        /// The filters argument is not read, so every call fetches the full item list again.
        /// </summary>
        private void DGVSaleOrderItems__OnGridViewFilter(System.Collections.Generic.List<CFilter> filtersList, bool includeImages, ref System.Data.DataTable dataSource)
        {
            m_SaleOrderItems = new System.Collections.Generic.List<VMSaleOrderItem>();
            CClientContext.Current.LinkedPOS.GetBranchSaleOrderItems(m_SaleOrderId, includeImages, ref m_SaleOrderItems);
            dataSource = CTypeHelper.ToDataTable(m_SaleOrderItems,true);
            if (dataSource != null)
            {
                // ToTable copies the rows in SerialNumber order, so the grid gets rows that are
                // already sorted; this needs a SerialNumber column in the converted table.
                System.Data.DataView dv = new System.Data.DataView(dataSource);
                dv.Sort = "SerialNumber";
                dataSource = dv.ToTable();
            }
        }

        #endregion

        private void btnSalesRetun_Click(object sender, System.EventArgs e)
        {
            // Checks the permission again at click time, because the button's Enabled state was
            // set only once, at Load.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 29 }) != enReturnCode.S_OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.C_OPERATION_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.C_OPERATION_DENIED]), null);
                return;
            }

            // The using block disposes the return dialog after its modal session ends; the order
            // and item list are passed as shared references.
            using (SaleOrderReturnDialog soReturn = new SaleOrderReturnDialog())
            {
                soReturn.SaleOrder = this.m_SaleOrder;
                soReturn.SaleOrderItems = this.m_SaleOrderItems;
                soReturn.ShowDialog(this);
            }

        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            // Prints from the order that Load stored, with the same null and false arguments on
            // every call.
            CReportManagerEx.PrintRetailSaleReceipt(this.SaleOrder, null, false, this);
        }
        

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Listeners are notified before Close starts tearing the form down.
            if (OnCancelDialog != null) { OnCancelDialog.Invoke(); }
            Close();
        }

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
        /// The main table has four rows: a 30 px heading, a 190 px details area, the item grid,
        /// which fills the rest, and a 40 px button row. Each grid column binds by DataPropertyName
        /// to a field of the item table built in the filter handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ElteRio.Windows.CGridColumn colSerialNumber = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colItemCode = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colSKU = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colItemName = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colItemDescription = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colItemColor = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colItemSize = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colUnitOfMeasureName = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colPricePerUnit = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colQuantitySold = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colItemSubTotal = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colItemTotalDiscount = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colItemTotalTax = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colItemTotal = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colCategoryName = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colSubCategoryName = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colBrandName = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colManufacturerName = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colForGenderGroup = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colForAgeGroup = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colForSeason = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colItemFormula = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colItemIngredients = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colQualityGroup = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colItemRack = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colSerialNumber1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colSerialNumber2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colSerialNumber3 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colProperty1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colProperty2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colProperty3 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colProperty4 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colProperty5 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colProperty6 = new ElteRio.Windows.CGridColumn();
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
            this.btnPrint = new ElteRio.Windows.ButtonEx();
            this.btnSalesRetun = new ElteRio.Windows.ButtonEx();
            this.lblHeading = new ElteRio.Windows.Heading2();
            this.pnlInvoiceItems = new ElteRio.Windows.PanelEx();
            this.DGVSaleOrderItems = new ElteRio.Windows.GridViewSimple();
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
            this.tblMain.Size = new System.Drawing.Size(798, 575);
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
            this.tblInvoiceDetails.Size = new System.Drawing.Size(798, 190);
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
            this.pnlLeft.Size = new System.Drawing.Size(393, 186);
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
            this.fldTotal._ValueType = (ElteRio.Windows.enTextBoxContentType)20;
            this.fldTotal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldTotal.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldTotal.IsInputTranslateable = true;
            this.fldTotal.Location = new System.Drawing.Point(6, 132);
            this.fldTotal.Margin = new System.Windows.Forms.Padding(0);
            this.fldTotal.Name = "fldTotal";
            this.fldTotal.Size = new System.Drawing.Size(381, 40);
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
            this.separator3.Size = new System.Drawing.Size(381, 4);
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
            this.fldTax._ValueType = (ElteRio.Windows.enTextBoxContentType)20;
            this.fldTax.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldTax.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldTax.IsInputTranslateable = true;
            this.fldTax.Location = new System.Drawing.Point(6, 88);
            this.fldTax.Margin = new System.Windows.Forms.Padding(0);
            this.fldTax.Name = "fldTax";
            this.fldTax.Size = new System.Drawing.Size(381, 40);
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
            this.separator1.Size = new System.Drawing.Size(381, 4);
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
            this.fldDiscount._ValueType = (ElteRio.Windows.enTextBoxContentType)20;
            this.fldDiscount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDiscount.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldDiscount.IsInputTranslateable = true;
            this.fldDiscount.Location = new System.Drawing.Point(6, 44);
            this.fldDiscount.Margin = new System.Windows.Forms.Padding(0);
            this.fldDiscount.Name = "fldDiscount";
            this.fldDiscount.Size = new System.Drawing.Size(381, 40);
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
            this.separator8.Size = new System.Drawing.Size(381, 4);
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
            this.fldSubTotal._ValueType = (ElteRio.Windows.enTextBoxContentType)20;
            this.fldSubTotal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSubTotal.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldSubTotal.IsInputTranslateable = true;
            this.fldSubTotal.Location = new System.Drawing.Point(6, 0);
            this.fldSubTotal.Margin = new System.Windows.Forms.Padding(0);
            this.fldSubTotal.Name = "fldSubTotal";
            this.fldSubTotal.Size = new System.Drawing.Size(381, 40);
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
            this.pnlRight.Location = new System.Drawing.Point(402, 0);
            this.pnlRight.Margin = new System.Windows.Forms.Padding(3, 0, 3, 4);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Padding = new System.Windows.Forms.Padding(3, 0, 3, 4);
            this.pnlRight.Size = new System.Drawing.Size(393, 186);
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
            this.fldUnpaid._ValueType = (ElteRio.Windows.enTextBoxContentType)20;
            this.fldUnpaid.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldUnpaid.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldUnpaid.IsInputTranslateable = true;
            this.fldUnpaid.Location = new System.Drawing.Point(6, 132);
            this.fldUnpaid.Margin = new System.Windows.Forms.Padding(0);
            this.fldUnpaid.Name = "fldUnpaid";
            this.fldUnpaid.Size = new System.Drawing.Size(381, 40);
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
            this.separator2.Size = new System.Drawing.Size(381, 4);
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
            this.fldPaid._ValueType = (ElteRio.Windows.enTextBoxContentType)20;
            this.fldPaid.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPaid.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPaid.IsInputTranslateable = true;
            this.fldPaid.Location = new System.Drawing.Point(6, 88);
            this.fldPaid.Margin = new System.Windows.Forms.Padding(0);
            this.fldPaid.Name = "fldPaid";
            this.fldPaid.Size = new System.Drawing.Size(381, 40);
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
            this.separator4.Size = new System.Drawing.Size(381, 4);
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
            this.fldPaymentMode._ValueType = (ElteRio.Windows.enTextBoxContentType)20;
            this.fldPaymentMode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPaymentMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPaymentMode.IsInputTranslateable = true;
            this.fldPaymentMode.Location = new System.Drawing.Point(6, 44);
            this.fldPaymentMode.Margin = new System.Windows.Forms.Padding(0);
            this.fldPaymentMode.Name = "fldPaymentMode";
            this.fldPaymentMode.Size = new System.Drawing.Size(381, 40);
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
            this.separator6.Size = new System.Drawing.Size(381, 4);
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
            this.fldInvoiceDate._ValueType = (ElteRio.Windows.enTextBoxContentType)20;
            this.fldInvoiceDate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldInvoiceDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldInvoiceDate.IsInputTranslateable = true;
            this.fldInvoiceDate.Location = new System.Drawing.Point(6, 0);
            this.fldInvoiceDate.Margin = new System.Windows.Forms.Padding(0);
            this.fldInvoiceDate.Name = "fldInvoiceDate";
            this.fldInvoiceDate.Size = new System.Drawing.Size(381, 40);
            this.fldInvoiceDate.TabIndex = 0;
            this.fldInvoiceDate.TabStop = false;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 6;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblButtons.Controls.Add(this.btnClose, 4, 0);
            this.tblButtons.Controls.Add(this.btnPrint, 3, 0);
            this.tblButtons.Controls.Add(this.btnSalesRetun, 1, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 535);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(798, 40);
            this.tblButtons.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnClose.Location = new System.Drawing.Point(666, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(119, 34);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.DisplayText = "";
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrint.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnPrint.Location = new System.Drawing.Point(541, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(119, 34);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Text = "PRINT";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSalesRetun
            // 
            this.btnSalesRetun.BackColor = System.Drawing.Color.Transparent;
            this.btnSalesRetun.DisplayText = "";
            this.btnSalesRetun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSalesRetun.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSalesRetun.Location = new System.Drawing.Point(13, 3);
            this.btnSalesRetun.Name = "btnSalesRetun";
            this.btnSalesRetun.Size = new System.Drawing.Size(194, 34);
            this.btnSalesRetun.TabIndex = 2;
            this.btnSalesRetun.Text = "RETURN_SALE";
            this.btnSalesRetun.UseVisualStyleBackColor = false;
            this.btnSalesRetun.Click += new System.EventHandler(this.btnSalesRetun_Click);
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
            this.lblHeading.Size = new System.Drawing.Size(798, 30);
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
            this.pnlInvoiceItems.Size = new System.Drawing.Size(792, 307);
            this.pnlInvoiceItems.TabIndex = 1;
            // 
            // DGVSaleOrderItems
            // 
            colSerialNumber._Increment = 1M;
            colSerialNumber._MaximumValue = 2147483647M;
            colSerialNumber._MinimumValue = 0M;
            colSerialNumber.AllowFilter = true;
            colSerialNumber.AllowSorting = true;
            colSerialNumber.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colSerialNumber.ContentType = (ElteRio.Windows.enGridColumnContentType)8;
            colSerialNumber.DataPropertyName = "SerialNumber";
            colSerialNumber.DisplayFormat = "";
            colSerialNumber.DisplayName = "COL_SER_NO";
            colSerialNumber.DisplayOrder = 0;
            colSerialNumber.Expression = "";
            colSerialNumber.ReadOnly = true;
            colSerialNumber.Visible = true;
            colSerialNumber.Width = 50;
            colSerialNumber.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colItemCode._Increment = 1M;
            colItemCode._MaximumValue = 2147483647M;
            colItemCode._MinimumValue = 0M;
            colItemCode.AllowFilter = true;
            colItemCode.AllowSorting = true;
            colItemCode.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colItemCode.ContentType = (ElteRio.Windows.enGridColumnContentType)8;
            colItemCode.DataPropertyName = "ItemCode";
            colItemCode.DisplayFormat = "";
            colItemCode.DisplayName = "COL_CODE";
            colItemCode.DisplayOrder = 1;
            colItemCode.Expression = "";
            colItemCode.ReadOnly = true;
            colItemCode.Visible = true;
            colItemCode.Width = 100;
            colItemCode.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colSKU._Increment = 1M;
            colSKU._MaximumValue = 2147483647M;
            colSKU._MinimumValue = 0M;
            colSKU.AllowFilter = true;
            colSKU.AllowSorting = true;
            colSKU.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colSKU.ContentType = (ElteRio.Windows.enGridColumnContentType)8;
            colSKU.DataPropertyName = "SKU";
            colSKU.DisplayFormat = "";
            colSKU.DisplayName = "COL_SKU";
            colSKU.DisplayOrder = 2;
            colSKU.Expression = "";
            colSKU.ReadOnly = true;
            colSKU.Visible = false;
            colSKU.Width = 100;
            colSKU.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colItemName._Increment = 1M;
            colItemName._MaximumValue = 2147483647M;
            colItemName._MinimumValue = 0M;
            colItemName.AllowFilter = true;
            colItemName.AllowSorting = true;
            colItemName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colItemName.ContentType = (ElteRio.Windows.enGridColumnContentType)8;
            colItemName.DataPropertyName = "ItemName";
            colItemName.DisplayFormat = "";
            colItemName.DisplayName = "COL_NAME";
            colItemName.DisplayOrder = 3;
            colItemName.Expression = "";
            colItemName.ReadOnly = true;
            colItemName.Visible = true;
            colItemName.Width = 150;
            colItemName.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colItemDescription._Increment = 1M;
            colItemDescription._MaximumValue = 2147483647M;
            colItemDescription._MinimumValue = 0M;
            colItemDescription.AllowFilter = true;
            colItemDescription.AllowSorting = true;
            colItemDescription.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colItemDescription.ContentType = (ElteRio.Windows.enGridColumnContentType)8;
            colItemDescription.DataPropertyName = "ItemDescription";
            colItemDescription.DisplayFormat = "";
            colItemDescription.DisplayName = "COL_DESCRIPTION";
            colItemDescription.DisplayOrder = 4;
            colItemDescription.Expression = "";
            colItemDescription.ReadOnly = true;
            colItemDescription.Visible = false;
            colItemDescription.Width = 100;
            colItemDescription.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colItemColor._Increment = 1M;
            colItemColor._MaximumValue = 2147483647M;
            colItemColor._MinimumValue = 0M;
            colItemColor.AllowFilter = true;
            colItemColor.AllowSorting = true;
            colItemColor.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colItemColor.ContentType = (ElteRio.Windows.enGridColumnContentType)8;
            colItemColor.DataPropertyName = "ItemColor";
            colItemColor.DisplayFormat = "";
            colItemColor.DisplayName = "COL_COLOR";
            colItemColor.DisplayOrder = 5;
            colItemColor.Expression = "";
            colItemColor.ReadOnly = true;
            colItemColor.Visible = false;
            colItemColor.Width = 100;
            colItemColor.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colItemSize._Increment = 1M;
            colItemSize._MaximumValue = 2147483647M;
            colItemSize._MinimumValue = 0M;
            colItemSize.AllowFilter = true;
            colItemSize.AllowSorting = true;
            colItemSize.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colItemSize.ContentType = (ElteRio.Windows.enGridColumnContentType)8;
            colItemSize.DataPropertyName = "ItemSize";
            colItemSize.DisplayFormat = "";
            colItemSize.DisplayName = "COL_SIZE";
            colItemSize.DisplayOrder = 6;
            colItemSize.Expression = "";
            colItemSize.ReadOnly = true;
            colItemSize.Visible = false;
            colItemSize.Width = 100;
            colItemSize.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colUnitOfMeasureName._Increment = 1M;
            colUnitOfMeasureName._MaximumValue = 2147483647M;
            colUnitOfMeasureName._MinimumValue = 0M;
            colUnitOfMeasureName.AllowFilter = true;
            colUnitOfMeasureName.AllowSorting = true;
            colUnitOfMeasureName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colUnitOfMeasureName.ContentType = (ElteRio.Windows.enGridColumnContentType)8;
            colUnitOfMeasureName.DataPropertyName = "UnitOfMeasureName";
            colUnitOfMeasureName.DisplayFormat = "";
            colUnitOfMeasureName.DisplayName = "COL_UOM";
            colUnitOfMeasureName.DisplayOrder = 7;
            colUnitOfMeasureName.Expression = "";
            colUnitOfMeasureName.ReadOnly = true;
            colUnitOfMeasureName.Visible = false;
            colUnitOfMeasureName.Width = 100;
            colUnitOfMeasureName.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colPricePerUnit._DecimalPlaces = 2;
            colPricePerUnit._Increment = 0.05M;
            colPricePerUnit._MaximumValue = 2147483647M;
            colPricePerUnit._MinimumValue = 0M;
            colPricePerUnit.AllowFilter = true;
            colPricePerUnit.AllowSorting = true;
            colPricePerUnit.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colPricePerUnit.ContentType = (ElteRio.Windows.enGridColumnContentType)10;
            colPricePerUnit.DataPropertyName = "PricePerUnit";
            colPricePerUnit.DisplayFormat = "0";
            colPricePerUnit.DisplayName = "COL_PRICE";
            colPricePerUnit.DisplayOrder = 8;
            colPricePerUnit.Expression = "";
            colPricePerUnit.ReadOnly = true;
            colPricePerUnit.Visible = true;
            colPricePerUnit.Width = 75;
            colPricePerUnit.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colQuantitySold._Increment = 1M;
            colQuantitySold._MaximumValue = 2147483647M;
            colQuantitySold._MinimumValue = 0M;
            colQuantitySold.AllowFilter = true;
            colQuantitySold.AllowSorting = true;
            colQuantitySold.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colQuantitySold.ContentType = (ElteRio.Windows.enGridColumnContentType)11;
            colQuantitySold.DataPropertyName = "QuantitySold";
            colQuantitySold.DisplayFormat = "0";
            colQuantitySold.DisplayName = "COL_QUANTITY";
            colQuantitySold.DisplayOrder = 9;
            colQuantitySold.Expression = "";
            colQuantitySold.ReadOnly = true;
            colQuantitySold.Visible = true;
            colQuantitySold.Width = 100;
            colQuantitySold.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colItemSubTotal._DecimalPlaces = 2;
            colItemSubTotal._Increment = 0.05M;
            colItemSubTotal._MaximumValue = 2147483647M;
            colItemSubTotal._MinimumValue = 0M;
            colItemSubTotal.AllowFilter = true;
            colItemSubTotal.AllowSorting = true;
            colItemSubTotal.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colItemSubTotal.ContentType = (ElteRio.Windows.enGridColumnContentType)10;
            colItemSubTotal.DataPropertyName = "ItemSubTotal";
            colItemSubTotal.DisplayFormat = "0.00";
            colItemSubTotal.DisplayName = "COL_SUB_TOTAL";
            colItemSubTotal.DisplayOrder = 10;
            colItemSubTotal.Expression = "";
            colItemSubTotal.ReadOnly = true;
            colItemSubTotal.Visible = true;
            colItemSubTotal.Width = 100;
            colItemSubTotal.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colItemTotalDiscount._DecimalPlaces = 2;
            colItemTotalDiscount._Increment = 0.05M;
            colItemTotalDiscount._MaximumValue = 2147483647M;
            colItemTotalDiscount._MinimumValue = 0M;
            colItemTotalDiscount.AllowFilter = true;
            colItemTotalDiscount.AllowSorting = true;
            colItemTotalDiscount.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colItemTotalDiscount.ContentType = (ElteRio.Windows.enGridColumnContentType)10;
            colItemTotalDiscount.DataPropertyName = "ItemTotalDiscount";
            colItemTotalDiscount.DisplayFormat = "0.00";
            colItemTotalDiscount.DisplayName = "COL_DISCOUNT";
            colItemTotalDiscount.DisplayOrder = 11;
            colItemTotalDiscount.Expression = "";
            colItemTotalDiscount.ReadOnly = true;
            colItemTotalDiscount.Visible = true;
            colItemTotalDiscount.Width = 100;
            colItemTotalDiscount.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colItemTotalTax._DecimalPlaces = 2;
            colItemTotalTax._Increment = 0.05M;
            colItemTotalTax._MaximumValue = 2147483647M;
            colItemTotalTax._MinimumValue = 0M;
            colItemTotalTax.AllowFilter = true;
            colItemTotalTax.AllowSorting = true;
            colItemTotalTax.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colItemTotalTax.ContentType = (ElteRio.Windows.enGridColumnContentType)10;
            colItemTotalTax.DataPropertyName = "ItemTotalTax";
            colItemTotalTax.DisplayFormat = "0.00";
            colItemTotalTax.DisplayName = "COL_TAX_VAT";
            colItemTotalTax.DisplayOrder = 12;
            colItemTotalTax.Expression = "";
            colItemTotalTax.ReadOnly = true;
            colItemTotalTax.Visible = true;
            colItemTotalTax.Width = 100;
            colItemTotalTax.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colItemTotal._DecimalPlaces = 2;
            colItemTotal._Increment = 0.05M;
            colItemTotal._MaximumValue = 2147483647M;
            colItemTotal._MinimumValue = 0M;
            colItemTotal.AllowFilter = true;
            colItemTotal.AllowSorting = true;
            colItemTotal.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colItemTotal.ContentType = (ElteRio.Windows.enGridColumnContentType)10;
            colItemTotal.DataPropertyName = "ItemTotal";
            colItemTotal.DisplayFormat = "0";
            colItemTotal.DisplayName = "COL_ITEM_TOTAL";
            colItemTotal.DisplayOrder = 13;
            colItemTotal.Expression = "";
            colItemTotal.ReadOnly = true;
            colItemTotal.Visible = true;
            colItemTotal.Width = 75;
            colItemTotal.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colCategoryName._Increment = 1M;
            colCategoryName._MaximumValue = 2147483647M;
            colCategoryName._MinimumValue = 0M;
            colCategoryName.AllowFilter = true;
            colCategoryName.AllowSorting = true;
            colCategoryName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colCategoryName.ContentType = (ElteRio.Windows.enGridColumnContentType)8;
            colCategoryName.DataPropertyName = "CategoryName";
            colCategoryName.DisplayFormat = "";
            colCategoryName.DisplayName = "COL_CATEGORY";
            colCategoryName.DisplayOrder = 14;
            colCategoryName.Expression = "";
            colCategoryName.ReadOnly = true;
            colCategoryName.Visible = false;
            colCategoryName.Width = 100;
            colCategoryName.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colSubCategoryName._Increment = 1M;
            colSubCategoryName._MaximumValue = 2147483647M;
            colSubCategoryName._MinimumValue = 0M;
            colSubCategoryName.AllowFilter = true;
            colSubCategoryName.AllowSorting = true;
            colSubCategoryName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colSubCategoryName.ContentType = (ElteRio.Windows.enGridColumnContentType)8;
            colSubCategoryName.DataPropertyName = "SubCategoryName";
            colSubCategoryName.DisplayFormat = "";
            colSubCategoryName.DisplayName = "COL_SUBCATEGORY";
            colSubCategoryName.DisplayOrder = 15;
            colSubCategoryName.Expression = "";
            colSubCategoryName.ReadOnly = true;
            colSubCategoryName.Visible = false;
            colSubCategoryName.Width = 100;
            colSubCategoryName.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colBrandName._Increment = 1M;
            colBrandName._MaximumValue = 2147483647M;
            colBrandName._MinimumValue = 0M;
            colBrandName.AllowFilter = true;
            colBrandName.AllowSorting = true;
            colBrandName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colBrandName.ContentType = (ElteRio.Windows.enGridColumnContentType)8;
            colBrandName.DataPropertyName = "BrandName";
            colBrandName.DisplayFormat = "";
            colBrandName.DisplayName = "COL_BRAND";
            colBrandName.DisplayOrder = 16;
            colBrandName.Expression = "";
            colBrandName.ReadOnly = true;
            colBrandName.Visible = false;
            colBrandName.Width = 100;
            colBrandName.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colManufacturerName._Increment = 1M;
            colManufacturerName._MaximumValue = 2147483647M;
            colManufacturerName._MinimumValue = 0M;
            colManufacturerName.AllowFilter = true;
            colManufacturerName.AllowSorting = true;
            colManufacturerName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colManufacturerName.ContentType = (ElteRio.Windows.enGridColumnContentType)8;
            colManufacturerName.DataPropertyName = "ManufacturerName";
            colManufacturerName.DisplayFormat = "";
            colManufacturerName.DisplayName = "COL_MANUFACTURER";
            colManufacturerName.DisplayOrder = 17;
            colManufacturerName.Expression = "";
            colManufacturerName.ReadOnly = true;
            colManufacturerName.Visible = false;
            colManufacturerName.Width = 100;
            colManufacturerName.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colForGenderGroup._Increment = 1M;
            colForGenderGroup._MaximumValue = 2147483647M;
            colForGenderGroup._MinimumValue = 0M;
            colForGenderGroup.AllowFilter = true;
            colForGenderGroup.AllowSorting = true;
            colForGenderGroup.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colForGenderGroup.ContentType = (ElteRio.Windows.enGridColumnContentType)8;
            colForGenderGroup.DataPropertyName = "ForGenderGroup";
            colForGenderGroup.DisplayFormat = "";
            colForGenderGroup.DisplayName = "COL_FOR_GNDR_GP";
            colForGenderGroup.DisplayOrder = 18;
            colForGenderGroup.Expression = "";
            colForGenderGroup.ReadOnly = true;
            colForGenderGroup.Visible = false;
            colForGenderGroup.Width = 100;
            colForGenderGroup.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colForAgeGroup._Increment = 1M;
            colForAgeGroup._MaximumValue = 2147483647M;
            colForAgeGroup._MinimumValue = 0M;
            colForAgeGroup.AllowFilter = true;
            colForAgeGroup.AllowSorting = true;
            colForAgeGroup.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colForAgeGroup.ContentType = (ElteRio.Windows.enGridColumnContentType)8;
            colForAgeGroup.DataPropertyName = "ForAgeGroup";
            colForAgeGroup.DisplayFormat = "";
            colForAgeGroup.DisplayName = "COL_FOR_AGE_GP";
            colForAgeGroup.DisplayOrder = 19;
            colForAgeGroup.Expression = "";
            colForAgeGroup.ReadOnly = true;
            colForAgeGroup.Visible = false;
            colForAgeGroup.Width = 100;
            colForAgeGroup.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colForSeason._Increment = 1M;
            colForSeason._MaximumValue = 2147483647M;
            colForSeason._MinimumValue = 0M;
            colForSeason.AllowFilter = true;
            colForSeason.AllowSorting = true;
            colForSeason.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colForSeason.ContentType = (ElteRio.Windows.enGridColumnContentType)8;
            colForSeason.DataPropertyName = "ForSeason";
            colForSeason.DisplayFormat = "";
            colForSeason.DisplayName = "COL_FOR_SEASON";
            colForSeason.DisplayOrder = 20;
            colForSeason.Expression = "";
            colForSeason.ReadOnly = true;
            colForSeason.Visible = false;
            colForSeason.Width = 100;
            colForSeason.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colItemFormula._Increment = 1M;
            colItemFormula._MaximumValue = 2147483647M;
            colItemFormula._MinimumValue = 0M;
            colItemFormula.AllowFilter = true;
            colItemFormula.AllowSorting = true;
            colItemFormula.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colItemFormula.ContentType = (ElteRio.Windows.enGridColumnContentType)8;
            colItemFormula.DataPropertyName = "ItemFormula";
            colItemFormula.DisplayFormat = "";
            colItemFormula.DisplayName = "COL_FORMULA";
            colItemFormula.DisplayOrder = 21;
            colItemFormula.Expression = "";
            colItemFormula.ReadOnly = true;
            colItemFormula.Visible = false;
            colItemFormula.Width = 100;
            colItemFormula.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colItemIngredients._Increment = 1M;
            colItemIngredients._MaximumValue = 2147483647M;
            colItemIngredients._MinimumValue = 0M;
            colItemIngredients.AllowFilter = true;
            colItemIngredients.AllowSorting = true;
            colItemIngredients.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colItemIngredients.ContentType = (ElteRio.Windows.enGridColumnContentType)8;
            colItemIngredients.DataPropertyName = "ItemIngredients";
            colItemIngredients.DisplayFormat = "";
            colItemIngredients.DisplayName = "COL_INGREDIENTS";
            colItemIngredients.DisplayOrder = 22;
            colItemIngredients.Expression = "";
            colItemIngredients.ReadOnly = true;
            colItemIngredients.Visible = false;
            colItemIngredients.Width = 100;
            colItemIngredients.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colQualityGroup._Increment = 1M;
            colQualityGroup._MaximumValue = 2147483647M;
            colQualityGroup._MinimumValue = 0M;
            colQualityGroup.AllowFilter = true;
            colQualityGroup.AllowSorting = true;
            colQualityGroup.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colQualityGroup.ContentType = (ElteRio.Windows.enGridColumnContentType)8;
            colQualityGroup.DataPropertyName = "QualityGroup";
            colQualityGroup.DisplayFormat = "";
            colQualityGroup.DisplayName = "COL_QUALITY_GP";
            colQualityGroup.DisplayOrder = 23;
            colQualityGroup.Expression = "";
            colQualityGroup.ReadOnly = true;
            colQualityGroup.Visible = false;
            colQualityGroup.Width = 100;
            colQualityGroup.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colItemRack._Increment = 1M;
            colItemRack._MaximumValue = 2147483647M;
            colItemRack._MinimumValue = 0M;
            colItemRack.AllowFilter = true;
            colItemRack.AllowSorting = true;
            colItemRack.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colItemRack.ContentType = (ElteRio.Windows.enGridColumnContentType)8;
            colItemRack.DataPropertyName = "ItemRack";
            colItemRack.DisplayFormat = "";
            colItemRack.DisplayName = "COL_RACK";
            colItemRack.DisplayOrder = 24;
            colItemRack.Expression = "";
            colItemRack.ReadOnly = true;
            colItemRack.Visible = false;
            colItemRack.Width = 100;
            colItemRack.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colSerialNumber1._Increment = 1M;
            colSerialNumber1._MaximumValue = 2147483647M;
            colSerialNumber1._MinimumValue = 0M;
            colSerialNumber1.AllowFilter = true;
            colSerialNumber1.AllowSorting = true;
            colSerialNumber1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colSerialNumber1.ContentType = (ElteRio.Windows.enGridColumnContentType)8;
            colSerialNumber1.DataPropertyName = "SerialNumber1";
            colSerialNumber1.DisplayFormat = "";
            colSerialNumber1.DisplayName = "COL_SER_NO1";
            colSerialNumber1.DisplayOrder = 25;
            colSerialNumber1.Expression = "";
            colSerialNumber1.ReadOnly = true;
            colSerialNumber1.Visible = false;
            colSerialNumber1.Width = 100;
            colSerialNumber1.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colSerialNumber2._Increment = 1M;
            colSerialNumber2._MaximumValue = 2147483647M;
            colSerialNumber2._MinimumValue = 0M;
            colSerialNumber2.AllowFilter = true;
            colSerialNumber2.AllowSorting = true;
            colSerialNumber2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colSerialNumber2.ContentType = (ElteRio.Windows.enGridColumnContentType)8;
            colSerialNumber2.DataPropertyName = "SerialNumber2";
            colSerialNumber2.DisplayFormat = "";
            colSerialNumber2.DisplayName = "COL_SER_NO2";
            colSerialNumber2.DisplayOrder = 26;
            colSerialNumber2.Expression = "";
            colSerialNumber2.ReadOnly = true;
            colSerialNumber2.Visible = false;
            colSerialNumber2.Width = 100;
            colSerialNumber2.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colSerialNumber3._Increment = 1M;
            colSerialNumber3._MaximumValue = 2147483647M;
            colSerialNumber3._MinimumValue = 0M;
            colSerialNumber3.AllowFilter = true;
            colSerialNumber3.AllowSorting = true;
            colSerialNumber3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colSerialNumber3.ContentType = (ElteRio.Windows.enGridColumnContentType)8;
            colSerialNumber3.DataPropertyName = "SerialNumber3";
            colSerialNumber3.DisplayFormat = "";
            colSerialNumber3.DisplayName = "COL_SER_NO3";
            colSerialNumber3.DisplayOrder = 27;
            colSerialNumber3.Expression = "";
            colSerialNumber3.ReadOnly = true;
            colSerialNumber3.Visible = false;
            colSerialNumber3.Width = 100;
            colSerialNumber3.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colProperty1._Increment = 1M;
            colProperty1._MaximumValue = 2147483647M;
            colProperty1._MinimumValue = 0M;
            colProperty1.AllowFilter = true;
            colProperty1.AllowSorting = true;
            colProperty1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colProperty1.ContentType = (ElteRio.Windows.enGridColumnContentType)8;
            colProperty1.DataPropertyName = "Property1";
            colProperty1.DisplayFormat = "";
            colProperty1.DisplayName = "COL_PROPERTY1";
            colProperty1.DisplayOrder = 28;
            colProperty1.Expression = "";
            colProperty1.ReadOnly = true;
            colProperty1.Visible = false;
            colProperty1.Width = 100;
            colProperty1.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colProperty2._Increment = 1M;
            colProperty2._MaximumValue = 2147483647M;
            colProperty2._MinimumValue = 0M;
            colProperty2.AllowFilter = true;
            colProperty2.AllowSorting = true;
            colProperty2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colProperty2.ContentType = (ElteRio.Windows.enGridColumnContentType)8;
            colProperty2.DataPropertyName = "Property2";
            colProperty2.DisplayFormat = "";
            colProperty2.DisplayName = "COL_PROPERTY2";
            colProperty2.DisplayOrder = 29;
            colProperty2.Expression = "";
            colProperty2.ReadOnly = true;
            colProperty2.Visible = false;
            colProperty2.Width = 100;
            colProperty2.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colProperty3._Increment = 1M;
            colProperty3._MaximumValue = 2147483647M;
            colProperty3._MinimumValue = 0M;
            colProperty3.AllowFilter = true;
            colProperty3.AllowSorting = true;
            colProperty3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colProperty3.ContentType = (ElteRio.Windows.enGridColumnContentType)8;
            colProperty3.DataPropertyName = "Property3";
            colProperty3.DisplayFormat = "";
            colProperty3.DisplayName = "COL_PROPERTY3";
            colProperty3.DisplayOrder = 30;
            colProperty3.Expression = "";
            colProperty3.ReadOnly = true;
            colProperty3.Visible = false;
            colProperty3.Width = 100;
            colProperty3.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colProperty4._Increment = 1M;
            colProperty4._MaximumValue = 2147483647M;
            colProperty4._MinimumValue = 0M;
            colProperty4.AllowFilter = true;
            colProperty4.AllowSorting = true;
            colProperty4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colProperty4.ContentType = (ElteRio.Windows.enGridColumnContentType)8;
            colProperty4.DataPropertyName = "Property4";
            colProperty4.DisplayFormat = "";
            colProperty4.DisplayName = "COL_PROPERTY4";
            colProperty4.DisplayOrder = 31;
            colProperty4.Expression = "";
            colProperty4.ReadOnly = true;
            colProperty4.Visible = false;
            colProperty4.Width = 100;
            colProperty4.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colProperty5._Increment = 1M;
            colProperty5._MaximumValue = 2147483647M;
            colProperty5._MinimumValue = 0M;
            colProperty5.AllowFilter = true;
            colProperty5.AllowSorting = true;
            colProperty5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colProperty5.ContentType = (ElteRio.Windows.enGridColumnContentType)8;
            colProperty5.DataPropertyName = "Property5";
            colProperty5.DisplayFormat = "";
            colProperty5.DisplayName = "COL_PROPERTY5";
            colProperty5.DisplayOrder = 32;
            colProperty5.Expression = "";
            colProperty5.ReadOnly = true;
            colProperty5.Visible = false;
            colProperty5.Width = 100;
            colProperty5.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            colProperty6._Increment = 1M;
            colProperty6._MaximumValue = 2147483647M;
            colProperty6._MinimumValue = 0M;
            colProperty6.AllowFilter = true;
            colProperty6.AllowSorting = true;
            colProperty6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colProperty6.ContentType = (ElteRio.Windows.enGridColumnContentType)8;
            colProperty6.DataPropertyName = "Property6";
            colProperty6.DisplayFormat = "";
            colProperty6.DisplayName = "COL_PROPERTY6";
            colProperty6.DisplayOrder = 33;
            colProperty6.Expression = "";
            colProperty6.ReadOnly = true;
            colProperty6.Visible = false;
            colProperty6.Width = 100;
            colProperty6.WidthStyle = (ElteRio.Windows.enColumnWidthStyle)1;
            this.DGVSaleOrderItems._Columns = new ElteRio.Windows.CGridColumn[] {
        colSerialNumber,
        colItemCode,
        colSKU,
        colItemName,
        colItemDescription,
        colItemColor,
        colItemSize,
        colUnitOfMeasureName,
        colPricePerUnit,
        colQuantitySold,
        colItemSubTotal,
        colItemTotalDiscount,
        colItemTotalTax,
        colItemTotal,
        colCategoryName,
        colSubCategoryName,
        colBrandName,
        colManufacturerName,
        colForGenderGroup,
        colForAgeGroup,
        colForSeason,
        colItemFormula,
        colItemIngredients,
        colQualityGroup,
        colItemRack,
        colSerialNumber1,
        colSerialNumber2,
        colSerialNumber3,
        colProperty1,
        colProperty2,
        colProperty3,
        colProperty4,
        colProperty5,
        colProperty6};
            this.DGVSaleOrderItems._SelectedFilter = null;
            this.DGVSaleOrderItems._SettingsFileName = "SaleOrderDetailsDialogEx";
            this.DGVSaleOrderItems._ShowColumnsButton = true;
            this.DGVSaleOrderItems._ShowDeleteButton = false;
            this.DGVSaleOrderItems._ShowEditButton = false;
            this.DGVSaleOrderItems._ShowHeading = false;
            this.DGVSaleOrderItems._ShowNewButton = false;
            this.DGVSaleOrderItems._ShowOkButton = false;
            this.DGVSaleOrderItems._ShowRefreshButton = false;
            this.DGVSaleOrderItems._ShowViewButton = false;
            this.DGVSaleOrderItems._StatusText = "Status";
            this.DGVSaleOrderItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DGVSaleOrderItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVSaleOrderItems.IsActiveAcontrol = false;
            this.DGVSaleOrderItems.Location = new System.Drawing.Point(6, 8);
            this.DGVSaleOrderItems.Margin = new System.Windows.Forms.Padding(0);
            this.DGVSaleOrderItems.MinimumSize = new System.Drawing.Size(150, 151);
            this.DGVSaleOrderItems.Name = "DGVSaleOrderItems";
            this.DGVSaleOrderItems.Size = new System.Drawing.Size(780, 291);
            this.DGVSaleOrderItems.TabIndex = 0;
            this.DGVSaleOrderItems._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.DGVSaleOrderItems__OnGridViewLoad);
            this.DGVSaleOrderItems._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.DGVSaleOrderItems__OnGridViewFilter);
            // 
            // SaleOrderDetailsDialogEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "SaleOrderDetailsDialogEx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SALE_ORDER_DETAILS";
            this.Load += new System.EventHandler(this.SaleOrderDetailsDialogEx_Load);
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

    }
}
