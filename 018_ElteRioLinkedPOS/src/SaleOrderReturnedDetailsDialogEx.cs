/*
 * A read-only dialog for one returned sale order, looked up by the id passed to its public
 * constructor. On Load it fetches the order, keeps it in m_SaleOrderReturned and fills the heading
 * and the amount and date fields from it. The grid's load event turns the order's returned items
 * into a table sorted by serial number. Print first fills in missing item references from the
 * cache, then prints a receipt. The grid handler and Print do nothing while the order is still
 * null.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Properties;
using ElteRio.Windows;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
	public class SaleOrderReturnedDetailsDialogEx : ThemedForm
	{
		#region Private Attributes

		/// <summary>
		/// Set only by the public constructor; it is the key for the lookup in Load.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string m_SaleOrderReturnedId = "";

		private IContainer components;
		private PanelEx pnlLeft;
		private PanelEx pnlRight;
		private PanelEx pnlInvoiceItems;
		private Separator separator8;
		private Separator separator3;
		private TextBoxField fldPaymentMode;
		private Separator separator4;
		private Separator separator6;
		private TextBoxField fldInvoiceDate;
		private ButtonEx btnClose;
		private Heading2 lblHeading;
		private GridViewSimple DGVSaleOrderItems;
		private Separator separator1;
		private TextBoxField fldSubTotal;
		private TextBoxField fldDiscount;
		private TextBoxField fldTax;
		private TextBoxField fldTotal;
		private TextBoxField fldPaid;
		private TextBoxField fldUnpaid;
		private Separator separator2;
		private TableLayoutPanelEx tblMain;
		private TableLayoutPanelEx tblInvoiceDetails;
		private TableLayoutPanelEx tblButtons;
		private ButtonEx btnPrint;

		#endregion

		#region Events

		public event CancelDialog OnCancelDialog;

		#endregion

		#region Public Properties
		private string SaleOrderReturnedId
		{
			get { return m_SaleOrderReturnedId; }
		}

		/// <summary>
		/// Stays null until Load finds the order.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private VMSaleOrdersReturned m_SaleOrderReturned;
		public VMSaleOrdersReturned SaleOrderReturned
		{
			get
			{
				return m_SaleOrderReturned;
			}
			set
			{
				m_SaleOrderReturned = value;
			}
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Private, so callers must supply an id; the public constructor chains here to apply the
		/// locale layout and build the controls first.
		/// </summary>
		private SaleOrderReturnedDetailsDialogEx()
		{
			CLocale.SetLayout((System.Windows.Forms.Form)this);

			InitializeComponent();
		}

		public SaleOrderReturnedDetailsDialogEx(string _SaleOrderId) : this()
		{
			m_SaleOrderReturnedId = _SaleOrderId;
		}

		/// <summary>
		/// The lookup returns its result through the ref argument. If nothing is found, every field
		/// keeps its empty designer value and the heading stays "Order#: ".
		/// </summary>
		private void SaleOrderReturnedDetailsDialogEx_Load(object sender, EventArgs e)
		{
			if (DesignMode) return;

			VMSaleOrdersReturned _SaleOrderReturned = null;

			CClientContext.Current.LinkedPOS.GetBranchRetailSaleOrderReturned(m_SaleOrderReturnedId, ref _SaleOrderReturned);

			if (_SaleOrderReturned != null)
			{
				m_SaleOrderReturned = _SaleOrderReturned;

				// With invoice number 7 and account "A", the heading reads "<translated Order#> :
				// 7 (A)". The same text goes to both Text and _DisplayText.
				lblHeading.Text = CLocale.GetTextByName("Order#") + " : " + m_SaleOrderReturned.InvoiceNumber + " (" + m_SaleOrderReturned.AccountName + ")";
				lblHeading._DisplayText = CLocale.GetTextByName("Order#") + " : " + m_SaleOrderReturned.InvoiceNumber + " (" + m_SaleOrderReturned.AccountName + ")";

				fldInvoiceDate._Value = CFormatHelper.FormDateTime(m_SaleOrderReturned.CreatedDate, CLocale.DateTimeFormat);
				fldPaymentMode._Value = m_SaleOrderReturned.PaymentModeName;
				// Amounts are rounded to the number of decimal digits set in the locale.
				fldPaid._Value = CFormatHelper.FormatNumber(m_SaleOrderReturned.PaidSettled, CLocale.DigitsAfterDecimalInAmount);
				fldSubTotal._Value = CFormatHelper.FormatNumber(m_SaleOrderReturned.GrandSubTotal, CLocale.DigitsAfterDecimalInAmount);
				fldTotal._Value = CFormatHelper.FormatNumber(m_SaleOrderReturned.GrandTotal, CLocale.DigitsAfterDecimalInAmount);
				fldUnpaid._Value = CFormatHelper.FormatNumber(m_SaleOrderReturned.UnpaidUnsettled, CLocale.DigitsAfterDecimalInAmount);
				fldDiscount._Value = CFormatHelper.FormatNumber(m_SaleOrderReturned.GrandDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
				fldTax._Value = CFormatHelper.FormatNumber(m_SaleOrderReturned.GrandTaxAmount, CLocale.DigitsAfterDecimalInAmount);
			}
		}

		/// <summary>
		/// If no order is loaded, dataSource is left as the grid passed it in.
		/// </summary>
		private void DGVSaleOrderItems__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
		{
			if (m_SaleOrderReturned != null)
			{
				dataSource = m_SaleOrderReturned.ReturnedItems.ToDataTable(true);

				if (dataSource != null)
				{
					DataView _dataview = new DataView(dataSource);

					// The sort key must match a column produced by ToDataTable. ToTable copies the
					// rows in view order, so the grid gets an already-sorted table.
					_dataview.Sort = "SerialNumber";

					dataSource = _dataview.ToTable();
				}
			}
		}


		private void btnPrint_Click(object sender, EventArgs e)
		{
			if (m_SaleOrderReturned == null) return;

			foreach (var _Items in m_SaleOrderReturned.ReturnedItems)
			{
				// Sellable items are looked up first and products second. If neither has the id,
				// Item stays null. Found items are written back onto the loaded order, so a second
				// print skips the lookup.
				if (_Items.Item == null)
				{
					_Items.Item = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsById(_Items.ItemIdFK);
						if (_Items.Item == null)
						{
							_Items.Item = CClientContext.Current.LinkedPOS.Cache.GetSellableProductsById(_Items.ItemIdFK);
						}
				}
			}

		
			CReportManagerEx.PrintSaleOrderReturnedReceipt(m_SaleOrderReturned, FindForm());
		}

		/// <summary>
		/// Subscribers hear of the close before the form closes. With no subscribers, the form just
		/// closes.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			if(OnCancelDialog != null)
			{
				OnCancelDialog();
			}

			this.Close();
		}


		#endregion

		#region Designer

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each grid column binds through its DataPropertyName to a column of the table built in
		/// the grid's load handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			CGridColumn cGridColumn1 = new CGridColumn();
			CGridColumn cGridColumn2 = new CGridColumn();
			CGridColumn cGridColumn3 = new CGridColumn();
			CGridColumn cGridColumn4 = new CGridColumn();
			CGridColumn cGridColumn5 = new CGridColumn();
			CGridColumn cGridColumn6 = new CGridColumn();
			CGridColumn cGridColumn7 = new CGridColumn();
			CGridColumn cGridColumn8 = new CGridColumn();
			CGridColumn cGridColumn9 = new CGridColumn();
			this.tblMain = new TableLayoutPanelEx(this.components);
			this.tblInvoiceDetails = new TableLayoutPanelEx(this.components);
			this.pnlLeft = new PanelEx();
			this.fldTotal = new TextBoxField();
			this.separator3 = new Separator();
			this.fldTax = new TextBoxField();
			this.separator1 = new Separator();
			this.fldDiscount = new TextBoxField();
			this.separator8 = new Separator();
			this.fldSubTotal = new TextBoxField();
			this.pnlRight = new PanelEx();
			this.fldUnpaid = new TextBoxField();
			this.separator2 = new Separator();
			this.fldPaid = new TextBoxField();
			this.separator4 = new Separator();
			this.fldPaymentMode = new TextBoxField();
			this.separator6 = new Separator();
			this.fldInvoiceDate = new TextBoxField();
			this.tblButtons = new TableLayoutPanelEx(this.components);
			this.btnClose = new ButtonEx();
			this.lblHeading = new Heading2();
			this.pnlInvoiceItems = new PanelEx();
			this.DGVSaleOrderItems = new GridViewSimple();
			this.btnPrint = new ButtonEx();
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
			this.tblMain.BackColor = Color.White;
			this.tblMain.ColumnCount = 1;
			this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tblMain.Controls.Add(this.tblInvoiceDetails, 0, 1);
			this.tblMain.Controls.Add(this.tblButtons, 0, 3);
			this.tblMain.Controls.Add(this.lblHeading, 0, 0);
			this.tblMain.Controls.Add(this.pnlInvoiceItems, 0, 2);
			this.tblMain.Dock = DockStyle.Fill;
			this.tblMain.Location = new Point(1, 24);
			this.tblMain.Margin = new Padding(0);
			this.tblMain.Name = "tblMain";
			this.tblMain.RowCount = 4;
			this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 190F));
			this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
			this.tblMain.Size = new Size(748, 499);
			this.tblMain.TabIndex = 1;
			// 
			// tblInvoiceDetails
			// 
			this.tblInvoiceDetails.ColumnCount = 2;
			this.tblInvoiceDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tblInvoiceDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tblInvoiceDetails.Controls.Add(this.pnlLeft, 0, 0);
			this.tblInvoiceDetails.Controls.Add(this.pnlRight, 1, 0);
			this.tblInvoiceDetails.Dock = DockStyle.Fill;
			this.tblInvoiceDetails.Location = new Point(0, 30);
			this.tblInvoiceDetails.Margin = new Padding(0);
			this.tblInvoiceDetails.Name = "tblInvoiceDetails";
			this.tblInvoiceDetails.RowCount = 1;
			this.tblInvoiceDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.tblInvoiceDetails.Size = new Size(748, 190);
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
			this.pnlLeft.Dock = DockStyle.Fill;
			this.pnlLeft.Location = new Point(3, 0);
			this.pnlLeft.Margin = new Padding(3, 0, 3, 4);
			this.pnlLeft.Name = "pnlLeft";
			this.pnlLeft.Padding = new Padding(3, 0, 3, 4);
			this.pnlLeft.Size = new Size(368, 186);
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
			this.fldTotal._ValueForeColor = SystemColors.ControlText;
			this.fldTotal._ValueMaxLength = 100;
			this.fldTotal._ValueMinLength = 0;
			this.fldTotal._ValueType = enTextBoxContentType.Text;
			this.fldTotal.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.fldTotal.Dock = DockStyle.Top;
			this.fldTotal.IsInputTranslateable = true;
			this.fldTotal.Location = new Point(6, 132);
			this.fldTotal.Margin = new Padding(0);
			this.fldTotal.Name = "fldTotal";
			this.fldTotal.Size = new Size(356, 40);
			this.fldTotal.TabIndex = 3;
			this.fldTotal.TabStop = false;
			// 
			// separator3
			// 
			this.separator3._BorderStyle3D = true;
			this.separator3._LineColor = SystemColors.ControlDark;
			this.separator3._SeparatorHeight = 5;
			this.separator3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.separator3.Dock = DockStyle.Top;
			this.separator3.Enabled = false;
			this.separator3.Location = new Point(6, 128);
			this.separator3.Margin = new Padding(0);
			this.separator3.Name = "separator3";
			this.separator3.Padding = new Padding(0, 1, 0, 1);
			this.separator3.Size = new Size(356, 4);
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
			this.fldTax._ValueForeColor = SystemColors.ControlText;
			this.fldTax._ValueMaxLength = 100;
			this.fldTax._ValueMinLength = 0;
			this.fldTax._ValueType = enTextBoxContentType.Text;
			this.fldTax.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.fldTax.Dock = DockStyle.Top;
			this.fldTax.IsInputTranslateable = true;
			this.fldTax.Location = new Point(6, 88);
			this.fldTax.Margin = new Padding(0);
			this.fldTax.Name = "fldTax";
			this.fldTax.Size = new Size(356, 40);
			this.fldTax.TabIndex = 2;
			this.fldTax.TabStop = false;
			// 
			// separator1
			// 
			this.separator1._BorderStyle3D = true;
			this.separator1._LineColor = SystemColors.ControlDark;
			this.separator1._SeparatorHeight = 5;
			this.separator1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.separator1.Dock = DockStyle.Top;
			this.separator1.Enabled = false;
			this.separator1.Location = new Point(6, 84);
			this.separator1.Margin = new Padding(0);
			this.separator1.Name = "separator1";
			this.separator1.Padding = new Padding(0, 1, 0, 1);
			this.separator1.Size = new Size(356, 4);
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
			this.fldDiscount._ValueForeColor = SystemColors.ControlText;
			this.fldDiscount._ValueMaxLength = 100;
			this.fldDiscount._ValueMinLength = 0;
			this.fldDiscount._ValueType = enTextBoxContentType.Text;
			this.fldDiscount.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.fldDiscount.Dock = DockStyle.Top;
			this.fldDiscount.IsInputTranslateable = true;
			this.fldDiscount.Location = new Point(6, 44);
			this.fldDiscount.Margin = new Padding(0);
			this.fldDiscount.Name = "fldDiscount";
			this.fldDiscount.Size = new Size(356, 40);
			this.fldDiscount.TabIndex = 1;
			this.fldDiscount.TabStop = false;
			// 
			// separator8
			// 
			this.separator8._BorderStyle3D = true;
			this.separator8._LineColor = SystemColors.ControlDark;
			this.separator8._SeparatorHeight = 5;
			this.separator8.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.separator8.Dock = DockStyle.Top;
			this.separator8.Enabled = false;
			this.separator8.Location = new Point(6, 40);
			this.separator8.Margin = new Padding(0);
			this.separator8.Name = "separator8";
			this.separator8.Padding = new Padding(0, 1, 0, 1);
			this.separator8.Size = new Size(356, 4);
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
			this.fldSubTotal._ValueForeColor = SystemColors.ControlText;
			this.fldSubTotal._ValueMaxLength = 100;
			this.fldSubTotal._ValueMinLength = 0;
			this.fldSubTotal._ValueType = enTextBoxContentType.Text;
			this.fldSubTotal.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.fldSubTotal.Dock = DockStyle.Top;
			this.fldSubTotal.IsInputTranslateable = true;
			this.fldSubTotal.Location = new Point(6, 0);
			this.fldSubTotal.Margin = new Padding(0);
			this.fldSubTotal.Name = "fldSubTotal";
			this.fldSubTotal.Size = new Size(356, 40);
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
			this.pnlRight.Dock = DockStyle.Fill;
			this.pnlRight.Location = new Point(377, 0);
			this.pnlRight.Margin = new Padding(3, 0, 3, 4);
			this.pnlRight.Name = "pnlRight";
			this.pnlRight.Padding = new Padding(3, 0, 3, 4);
			this.pnlRight.Size = new Size(368, 186);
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
			this.fldUnpaid._ValueForeColor = SystemColors.ControlText;
			this.fldUnpaid._ValueMaxLength = 100;
			this.fldUnpaid._ValueMinLength = 0;
			this.fldUnpaid._ValueType = enTextBoxContentType.Text;
			this.fldUnpaid.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.fldUnpaid.Dock = DockStyle.Top;
			this.fldUnpaid.IsInputTranslateable = true;
			this.fldUnpaid.Location = new Point(6, 132);
			this.fldUnpaid.Margin = new Padding(0);
			this.fldUnpaid.Name = "fldUnpaid";
			this.fldUnpaid.Size = new Size(356, 40);
			this.fldUnpaid.TabIndex = 3;
			this.fldUnpaid.TabStop = false;
			// 
			// separator2
			// 
			this.separator2._BorderStyle3D = true;
			this.separator2._LineColor = SystemColors.ControlDark;
			this.separator2._SeparatorHeight = 5;
			this.separator2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.separator2.Dock = DockStyle.Top;
			this.separator2.Enabled = false;
			this.separator2.Location = new Point(6, 128);
			this.separator2.Margin = new Padding(0);
			this.separator2.Name = "separator2";
			this.separator2.Padding = new Padding(0, 1, 0, 1);
			this.separator2.Size = new Size(356, 4);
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
			this.fldPaid._ValueForeColor = SystemColors.ControlText;
			this.fldPaid._ValueMaxLength = 100;
			this.fldPaid._ValueMinLength = 0;
			this.fldPaid._ValueType = enTextBoxContentType.Text;
			this.fldPaid.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.fldPaid.Dock = DockStyle.Top;
			this.fldPaid.IsInputTranslateable = true;
			this.fldPaid.Location = new Point(6, 88);
			this.fldPaid.Margin = new Padding(0);
			this.fldPaid.Name = "fldPaid";
			this.fldPaid.Size = new Size(356, 40);
			this.fldPaid.TabIndex = 2;
			this.fldPaid.TabStop = false;
			// 
			// separator4
			// 
			this.separator4._BorderStyle3D = true;
			this.separator4._LineColor = SystemColors.ControlDark;
			this.separator4._SeparatorHeight = 5;
			this.separator4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.separator4.Dock = DockStyle.Top;
			this.separator4.Enabled = false;
			this.separator4.Location = new Point(6, 84);
			this.separator4.Margin = new Padding(0);
			this.separator4.Name = "separator4";
			this.separator4.Padding = new Padding(0, 1, 0, 1);
			this.separator4.Size = new Size(356, 4);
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
			this.fldPaymentMode._ValueForeColor = SystemColors.ControlText;
			this.fldPaymentMode._ValueMaxLength = 100;
			this.fldPaymentMode._ValueMinLength = 0;
			this.fldPaymentMode._ValueType = enTextBoxContentType.Text;
			this.fldPaymentMode.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.fldPaymentMode.Dock = DockStyle.Top;
			this.fldPaymentMode.IsInputTranslateable = true;
			this.fldPaymentMode.Location = new Point(6, 44);
			this.fldPaymentMode.Margin = new Padding(0);
			this.fldPaymentMode.Name = "fldPaymentMode";
			this.fldPaymentMode.Size = new Size(356, 40);
			this.fldPaymentMode.TabIndex = 1;
			this.fldPaymentMode.TabStop = false;
			// 
			// separator6
			// 
			this.separator6._BorderStyle3D = true;
			this.separator6._LineColor = SystemColors.ControlDark;
			this.separator6._SeparatorHeight = 5;
			this.separator6.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.separator6.Dock = DockStyle.Top;
			this.separator6.Enabled = false;
			this.separator6.Location = new Point(6, 40);
			this.separator6.Margin = new Padding(0);
			this.separator6.Name = "separator6";
			this.separator6.Padding = new Padding(0, 1, 0, 1);
			this.separator6.Size = new Size(356, 4);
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
			this.fldInvoiceDate._ValueForeColor = SystemColors.ControlText;
			this.fldInvoiceDate._ValueMaxLength = 100;
			this.fldInvoiceDate._ValueMinLength = 0;
			this.fldInvoiceDate._ValueType = enTextBoxContentType.Text;
			this.fldInvoiceDate.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.fldInvoiceDate.Dock = DockStyle.Top;
			this.fldInvoiceDate.IsInputTranslateable = true;
			this.fldInvoiceDate.Location = new Point(6, 0);
			this.fldInvoiceDate.Margin = new Padding(0);
			this.fldInvoiceDate.Name = "fldInvoiceDate";
			this.fldInvoiceDate.Size = new Size(356, 40);
			this.fldInvoiceDate.TabIndex = 0;
			this.fldInvoiceDate.TabStop = false;
			// 
			// tblButtons
			// 
			this.tblButtons.ColumnCount = 4;
			this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
			this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
			this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
			this.tblButtons.Controls.Add(this.btnPrint, 1, 0);
			this.tblButtons.Controls.Add(this.btnClose, 2, 0);
			this.tblButtons.Dock = DockStyle.Fill;
			this.tblButtons.Location = new Point(0, 459);
			this.tblButtons.Margin = new Padding(0);
			this.tblButtons.Name = "tblButtons";
			this.tblButtons.RowCount = 1;
			this.tblButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tblButtons.Size = new Size(748, 40);
			this.tblButtons.TabIndex = 2;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = Color.Transparent;
			this.btnClose.DisplayText = "";
			this.btnClose.Dock = DockStyle.Fill;
			this.btnClose.Font = new Font("Tahoma", 9.5F);
			this.btnClose.Location = new Point(615, 2);
			this.btnClose.Margin = new Padding(2);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size(121, 36);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "CLOSE";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			// 
			// lblHeading
			// 
			this.lblHeading._DisplayText = "Order#: ";
			this.lblHeading._ThemeEnabled = true;
			this.lblHeading._TranslationEnabled = false;
			this.lblHeading.AutoSize = true;
			this.lblHeading.BackColor = Color.FromArgb(113, 186, 240);
			this.lblHeading.Dock = DockStyle.Fill;
			this.lblHeading.Font = new Font("Microsoft Sans Serif", 12F);
			this.lblHeading.ForeColor = Color.FromArgb(247, 255, 255);
			this.lblHeading.Location = new Point(0, 0);
			this.lblHeading.Margin = new Padding(0);
			this.lblHeading.Name = "lblHeading";
			this.lblHeading.Size = new Size(748, 30);
			this.lblHeading.TabIndex = 1;
			this.lblHeading.Text = "Order#: ";
			this.lblHeading.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// pnlInvoiceItems
			// 
			this.pnlInvoiceItems.Controls.Add(this.DGVSaleOrderItems);
			this.pnlInvoiceItems.Dock = DockStyle.Fill;
			this.pnlInvoiceItems.Location = new Point(3, 224);
			this.pnlInvoiceItems.Margin = new Padding(3, 4, 3, 4);
			this.pnlInvoiceItems.Name = "pnlInvoiceItems";
			this.pnlInvoiceItems.Padding = new Padding(3, 4, 3, 4);
			this.pnlInvoiceItems.Size = new Size(742, 231);
			this.pnlInvoiceItems.TabIndex = 1;
			// 
			// DGVSaleOrderItems
			// 
			this.DGVSaleOrderItems._AllowMultipleRowSelection = false;
			cGridColumn1._Increment = 1M;
			cGridColumn1._MaximumValue = 2147483647M;
			cGridColumn1._MinimumValue = 0M;
			cGridColumn1.AllowFilter = true;
			cGridColumn1.AllowSorting = true;
			cGridColumn1.ContentAlign = HorizontalAlignment.Left;
			cGridColumn1.ContentType = enGridColumnContentType.Text;
			cGridColumn1.DataPropertyName = "SerialNumber";
			cGridColumn1.DisplayFormat = "";
			cGridColumn1.DisplayName = "SER_NO";
			cGridColumn1.DisplayOrder = 0;
			cGridColumn1.Expression = "";
			cGridColumn1.ReadOnly = true;
			cGridColumn1.Visible = true;
			cGridColumn1.Width = 50;
			cGridColumn1.WidthStyle = enColumnWidthStyle.Fixed;
			cGridColumn2._Increment = 1M;
			cGridColumn2._MaximumValue = 2147483647M;
			cGridColumn2._MinimumValue = 0M;
			cGridColumn2.AllowFilter = true;
			cGridColumn2.AllowSorting = true;
			cGridColumn2.ContentAlign = HorizontalAlignment.Left;
			cGridColumn2.ContentType = enGridColumnContentType.Text;
			cGridColumn2.DataPropertyName = "ItemCode";
			cGridColumn2.DisplayFormat = "";
			cGridColumn2.DisplayName = "CODE";
			cGridColumn2.DisplayOrder = 1;
			cGridColumn2.Expression = "";
			cGridColumn2.ReadOnly = true;
			cGridColumn2.Visible = true;
			cGridColumn2.Width = 100;
			cGridColumn2.WidthStyle = enColumnWidthStyle.Fixed;
			cGridColumn3._Increment = 1M;
			cGridColumn3._MaximumValue = 2147483647M;
			cGridColumn3._MinimumValue = 0M;
			cGridColumn3.AllowFilter = true;
			cGridColumn3.AllowSorting = true;
			cGridColumn3.ContentAlign = HorizontalAlignment.Left;
			cGridColumn3.ContentType = enGridColumnContentType.Text;
			cGridColumn3.DataPropertyName = "ItemName";
			cGridColumn3.DisplayFormat = "";
			cGridColumn3.DisplayName = "ITEM_NAME";
			cGridColumn3.DisplayOrder = 2;
			cGridColumn3.Expression = "";
			cGridColumn3.ReadOnly = true;
			cGridColumn3.Visible = true;
			cGridColumn3.Width = 150;
			cGridColumn3.WidthStyle = enColumnWidthStyle.Fixed;
			cGridColumn4._DecimalPlaces = 2;
			cGridColumn4._Increment = 0.05M;
			cGridColumn4._MaximumValue = 2147483647M;
			cGridColumn4._MinimumValue = 0M;
			cGridColumn4.AllowFilter = true;
			cGridColumn4.AllowSorting = true;
			cGridColumn4.ContentAlign = HorizontalAlignment.Right;
			cGridColumn4.ContentType = enGridColumnContentType.NumberWithDecimal;
			cGridColumn4.DataPropertyName = "PricePerUnit";
			cGridColumn4.DisplayFormat = "0";
			cGridColumn4.DisplayName = "PRICE";
			cGridColumn4.DisplayOrder = 3;
			cGridColumn4.Expression = "";
			cGridColumn4.ReadOnly = true;
			cGridColumn4.Visible = true;
			cGridColumn4.Width = 75;
			cGridColumn4.WidthStyle = enColumnWidthStyle.Fixed;
			cGridColumn5._Increment = 1M;
			cGridColumn5._MaximumValue = 2147483647M;
			cGridColumn5._MinimumValue = 0M;
			cGridColumn5.AllowFilter = true;
			cGridColumn5.AllowSorting = true;
			cGridColumn5.ContentAlign = HorizontalAlignment.Right;
			cGridColumn5.ContentType = enGridColumnContentType.Number;
			cGridColumn5.DataPropertyName = "QuantityReturned";
			cGridColumn5.DisplayFormat = "0";
			cGridColumn5.DisplayName = "QUANTITY";
			cGridColumn5.DisplayOrder = 4;
			cGridColumn5.Expression = "";
			cGridColumn5.ReadOnly = true;
			cGridColumn5.Visible = true;
			cGridColumn5.Width = 100;
			cGridColumn5.WidthStyle = enColumnWidthStyle.Fixed;
			cGridColumn6._DecimalPlaces = 2;
			cGridColumn6._Increment = 0.05M;
			cGridColumn6._MaximumValue = 2147483647M;
			cGridColumn6._MinimumValue = 0M;
			cGridColumn6.AllowFilter = true;
			cGridColumn6.AllowSorting = true;
			cGridColumn6.ContentAlign = HorizontalAlignment.Right;
			cGridColumn6.ContentType = enGridColumnContentType.NumberWithDecimal;
			cGridColumn6.DataPropertyName = "ItemSubTotal";
			cGridColumn6.DisplayFormat = "0.00";
			cGridColumn6.DisplayName = "SUB_TOTAL";
			cGridColumn6.DisplayOrder = 5;
			cGridColumn6.Expression = "";
			cGridColumn6.ReadOnly = true;
			cGridColumn6.Visible = true;
			cGridColumn6.Width = 100;
			cGridColumn6.WidthStyle = enColumnWidthStyle.Fixed;
			cGridColumn7._DecimalPlaces = 2;
			cGridColumn7._Increment = 0.05M;
			cGridColumn7._MaximumValue = 2147483647M;
			cGridColumn7._MinimumValue = 0M;
			cGridColumn7.AllowFilter = true;
			cGridColumn7.AllowSorting = true;
			cGridColumn7.ContentAlign = HorizontalAlignment.Right;
			cGridColumn7.ContentType = enGridColumnContentType.NumberWithDecimal;
			cGridColumn7.DataPropertyName = "ItemTotalDiscount";
			cGridColumn7.DisplayFormat = "0.00";
			cGridColumn7.DisplayName = "DISCOUNT";
			cGridColumn7.DisplayOrder = 6;
			cGridColumn7.Expression = "";
			cGridColumn7.ReadOnly = true;
			cGridColumn7.Visible = true;
			cGridColumn7.Width = 100;
			cGridColumn7.WidthStyle = enColumnWidthStyle.Fixed;
			cGridColumn8._DecimalPlaces = 2;
			cGridColumn8._Increment = 0.05M;
			cGridColumn8._MaximumValue = 2147483647M;
			cGridColumn8._MinimumValue = 0M;
			cGridColumn8.AllowFilter = true;
			cGridColumn8.AllowSorting = true;
			cGridColumn8.ContentAlign = HorizontalAlignment.Right;
			cGridColumn8.ContentType = enGridColumnContentType.NumberWithDecimal;
			cGridColumn8.DataPropertyName = "ItemTotalTax";
			cGridColumn8.DisplayFormat = "0.00";
			cGridColumn8.DisplayName = "TAX";
			cGridColumn8.DisplayOrder = 7;
			cGridColumn8.Expression = "";
			cGridColumn8.ReadOnly = true;
			cGridColumn8.Visible = true;
			cGridColumn8.Width = 100;
			cGridColumn8.WidthStyle = enColumnWidthStyle.Fixed;
			cGridColumn9._DecimalPlaces = 2;
			cGridColumn9._Increment = 0.05M;
			cGridColumn9._MaximumValue = 2147483647M;
			cGridColumn9._MinimumValue = 0M;
			cGridColumn9.AllowFilter = true;
			cGridColumn9.AllowSorting = true;
			cGridColumn9.ContentAlign = HorizontalAlignment.Right;
			cGridColumn9.ContentType = enGridColumnContentType.NumberWithDecimal;
			cGridColumn9.DataPropertyName = "ItemTotal";
			cGridColumn9.DisplayFormat = "0";
			cGridColumn9.DisplayName = "ITEM_TOTAL";
			cGridColumn9.DisplayOrder = 8;
			cGridColumn9.Expression = "";
			cGridColumn9.ReadOnly = true;
			cGridColumn9.Visible = true;
			cGridColumn9.Width = 75;
			cGridColumn9.WidthStyle = enColumnWidthStyle.Fixed;
			this.DGVSaleOrderItems._Columns = new CGridColumn[] {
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
			this.DGVSaleOrderItems.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.DGVSaleOrderItems.Dock = DockStyle.Fill;
			this.DGVSaleOrderItems.IsActiveAcontrol = false;
			this.DGVSaleOrderItems.Location = new Point(6, 8);
			this.DGVSaleOrderItems.Margin = new Padding(0);
			this.DGVSaleOrderItems.MinimumSize = new Size(150, 151);
			this.DGVSaleOrderItems.Name = "DGVSaleOrderItems";
			this.DGVSaleOrderItems.Size = new Size(730, 215);
			this.DGVSaleOrderItems.TabIndex = 0;
			this.DGVSaleOrderItems._OnGridViewLoad += new GridViewLoad(this.DGVSaleOrderItems__OnGridViewLoad);
			// 
			// btnPrint
			// 
			this.btnPrint.BackColor = Color.Transparent;
			this.btnPrint.DisplayText = "";
			this.btnPrint.Dock = DockStyle.Fill;
			this.btnPrint.Font = new Font("Tahoma", 9.5F);
			this.btnPrint.Location = new Point(490, 2);
			this.btnPrint.Margin = new Padding(2);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new Size(121, 36);
			this.btnPrint.TabIndex = 2;
			this.btnPrint.Text = "PRINT";
			this.btnPrint.UseVisualStyleBackColor = true;
			this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
			// 
			// SaleOrderReturnedDetailsDialogEx
			// 
			this.AutoScaleDimensions = new SizeF(8F, 16F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Highlight;
			this.ClientSize = new Size(750, 524);
			this.Controls.Add(this.tblMain);
			this.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Icon = Resources.system_icon_16x16;
			this.Margin = new Padding(3, 4, 3, 4);
			this.Name = "SaleOrderReturnedDetailsDialog";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "SALE_ORDER_RETURNED";
			this.Load += new EventHandler(this.SaleOrderReturnedDetailsDialogEx_Load);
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
