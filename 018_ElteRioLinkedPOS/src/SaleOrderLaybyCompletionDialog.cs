/*
 * Shows one stored lay-by sale, lets the operator record further payments and save them, and then
 * complete or cancel the lay-by. On load, the record is fetched by SaleOrderOnLaybyId and the sale
 * order is deserialized from the JSON inside it. The read-only fields, the item grid, the payment
 * grid and the totals strip are then filled from that record. The paid total and the balance live
 * in two fields that Load and the add-payment handler recompute; Save, Complete and Cancel copy
 * them onto the record before calling the LinkedPOS service. New payments wait on the record's
 * Payments and PaymentInfoList until a successful save empties both lists, and printing is refused
 * while such payments are pending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Common;
using TenTec.Windows.iGridLib;
using Newtonsoft.Json;
using ElteRio.Devices;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Modal form around one lay-by record: the caller sets SaleOrderOnLaybyId, shows the form, and
    /// can read IsChanged and IsDirty once it returns.
    /// </summary>
    public class SaleOrderLaybyCompletionDialog : ThemedForm
    {
		#region Properties
		/// <summary>
		/// True while payments added in this session have not been saved; the add-payment handler
		/// sets it, a successful Save clears it, and Print checks it.
		/// </summary>
		public bool IsDirty
        {
            get { return m_IsDirty; }
        }

        /// <summary>
        /// Set to true after a payment is added, a save succeeds or the lay-by is completed;
        /// nothing in the form sets it back to false.
        /// </summary>
        public bool IsChanged
        {
            get { return m_IsChanged; }
        }

        /// <summary>
        /// Must be set before the form loads, because Load fetches the lay-by record by this id.
        /// </summary>
        public string SaleOrderOnLaybyId
        {
            get { return m_SaleOrderOnLaybyId; }
            set { m_SaleOrderOnLaybyId = value; }
        }

        /// <summary>
        /// Load replaces this value by deserializing SaleOrderJson, so a value set before the form
        /// is shown does not survive; the add-payment handler reads its Customer.
        /// </summary>
        public VMSaleOrderEx SaleOrder
        {
            get { return m_SaleOrder; }
            set { m_SaleOrder = value;}
        }

        /// <summary>
        /// Load passes the backing field by ref to GetSaleOrderOnLayby. Every handler then reads
        /// and writes this same object before sending it to the service.
        /// </summary>
        public VMSaleOrderOnLayby SaleOrderLayby
        {
            get { return m_SaleOrderLayby; }
            set { m_SaleOrderLayby = value; }
        }

        #endregion

        #region Members

        private string m_SaleOrderOnLaybyId = "";
        private DateTime m_MinExpiryDate = DateTime.Now;
        private bool m_IsDirty;
        private bool m_IsChanged;
        private VMSaleOrderEx m_SaleOrder;
        private VMSaleOrderOnLayby m_SaleOrderLayby;
        /// <summary>
        /// Column positions in GridPayments. They follow the order colDate, colPaymentMode,
        /// colAmount given to Columns.AddRange in InitializeComponent, so reordering those columns
        /// means changing these values.
        /// </summary>
        public static readonly int CELL_INDEX_DATE = 0;
        public static readonly int CELL_INDEX_PAYMENT_TYPE = 1;
        public static readonly int CELL_INDEX_AMOUNT = 2;

        /// <summary>
        /// Bold, left-aligned header style for the date and payment type columns; its Font is also
        /// reused for the Total and Balance rows of GridSummary.
        /// </summary>
        DataGridViewCellStyle headerCellStyle1 = new DataGridViewCellStyle()
        {
            Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
            ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))),
            SelectionBackColor = System.Drawing.SystemColors.Highlight,
            SelectionForeColor = System.Drawing.SystemColors.HighlightText,
            Alignment = DataGridViewContentAlignment.MiddleLeft
        };

        /// <summary>
        /// Same as headerCellStyle1 but right-aligned, used for the amount column header so it
        /// lines up with the right-aligned amount cells.
        /// </summary>
        DataGridViewCellStyle headerCellStyle2 = new DataGridViewCellStyle()
        {
            Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
            ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))),
            SelectionBackColor = System.Drawing.SystemColors.Highlight,
            SelectionForeColor = System.Drawing.SystemColors.HighlightText,
            Alignment = DataGridViewContentAlignment.MiddleRight
        };

        /// <summary>
        /// Sum of the payment amounts shown in GridPayments. Load and the add-payment handler
        /// rebuild it, and Save, Complete and Cancel write it to the record's Paid.
        /// </summary>
        private decimal m_PaidTotal = 0.0m;
        /// <summary>
        /// Paid total minus lay-by total, so it is negative while money is still owed: a total of
        /// 500 with 300 paid gives -200. Only a negative balance is displayed; zero or an
        /// overpayment shows as 0.
        /// </summary>
        private decimal m_Balance = 0.0m;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private ElteRio.Windows.Heading1 lblHeading;
        private System.Windows.Forms.TableLayoutPanel tblClient;
        private ElteRio.Windows.PanelEx pnlRight;
        private ElteRio.Windows.NumericField fldSaleOrderTotal;
        private ElteRio.Windows.NumericField fldLaybyFee;
        private ElteRio.Windows.NumericField fldLaybyTotal;
        private ElteRio.Windows.DateTimeField fldLaybyStartDate;
        private ElteRio.Windows.DateTimeField fldLaybyExpiry;
        private ElteRio.Windows.NumericField fldLaybyCancellationFee;
        private System.Windows.Forms.DataGridView GridPayments;
        private System.Windows.Forms.ToolStrip tbPayments;
        private System.Windows.Forms.ToolStripButton btnAddPayment;
        private ElteRio.Windows.NumericField fldPaymentPeriod;
        private System.Windows.Forms.TableLayoutPanel tblButtons;
        private ElteRio.Windows.TextBoxField fldReferenceNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPaymentMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount;
        private System.Windows.Forms.TableLayoutPanel tblLeft;
        private System.Windows.Forms.TableLayoutPanel tblRow1;
        private System.Windows.Forms.TableLayoutPanel tblRow2;
        private System.Windows.Forms.TableLayoutPanel tblRow3;
        private ElteRio.Windows.TextBoxField fldPaymentPeriodType;
        private System.Windows.Forms.TableLayoutPanel tblRow4;
        private System.Windows.Forms.TableLayoutPanel tblRow5;
        private ElteRio.Windows.ButtonFlat btnClose;
        private ElteRio.Windows.ButtonFlat btnSave;
        private ElteRio.Windows.ButtonFlat btnCancel;
        private ElteRio.Windows.ButtonFlat btnComplete;
        private ElteRio.Windows.iGridEx GridLaybyItems;
        private TenTec.Windows.iGridLib.iGCellStyle iGridEx1DefaultCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle iGridEx1DefaultColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle iGridEx1RowTextColCellStyle;
        private ElteRio.Windows.PanelEx pnlGridLaybyItemsWrapper;
        private ElteRio.Windows.PanelEx pnlSummaryWrapper;
        private ElteRio.Windows.LabelBordered lblTotalValue;
        private ElteRio.Windows.LabelEx lblTotalCaption;
        private ElteRio.Windows.SeparatorVertical separatorVertical1;
        private ElteRio.Windows.LabelBordered lblTaxValue;
        private ElteRio.Windows.LabelEx lblTaxCaption;
        private ElteRio.Windows.SeparatorVertical separatorVertical2;
        private ElteRio.Windows.LabelBordered lblDiscountValue;
        private ElteRio.Windows.LabelEx lblDiscountCaption;
        private ElteRio.Windows.SeparatorVertical separatorVertical3;
        private ElteRio.Windows.LabelBordered lblSubTotalValue;
        private ElteRio.Windows.LabelEx lblSubTotalCaption;
        private System.Windows.Forms.DataGridView GridSummary;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private ElteRio.Windows.NumericField fldLaybyRefundAmount;
        private ElteRio.Windows.SeparatorVertical separatorVertical4;
        private ElteRio.Windows.LabelEx lblLaybyFeeCaption;
        private ElteRio.Windows.LabelBordered lblLaybyFeeValue;
        private ElteRio.Windows.MultilineField fldTermsAndContions;
        private ElteRio.Windows.ButtonFlat btnPrint;

        #endregion

        /// <summary>
        /// The constructor only builds the controls; all data loading waits for the Load event, by
        /// which time SaleOrderOnLaybyId must have been set.
        /// </summary>
        public SaleOrderLaybyCompletionDialog()
        {
            InitializeComponent();
        }

        #region Form event handlers

        /// <summary>
        /// Fetches the record, fills every read-only field and both grids, and builds the payment
        /// summary.
        /// </summary>
        private void SaleOrderLaybyCompletionDialog_Load(object sender, EventArgs e)
        {
            // Stops here when the form is hosted in the designer, so the service and cache calls
            // below do not run there.
            if (DesignMode)
            {
                return;
            }

            btnAddPayment.Text = CLocale.GetTextByName("ADD_PAYMENT", "Add Payment");
            btnAddPayment.ToolTipText = CLocale.GetTextByName("ADD_PAYMENT", "Add Payment");

            // The designer stores locale keys such as DATE and AMOUNT as header text; each key is
            // replaced by CLocale's text for it, and that text is also used as the tooltip.
            foreach(DataGridViewColumn column in GridPayments.Columns)
            {
                column.HeaderText = column.ToolTipText = CLocale.GetTextByName(column.HeaderText);
            }

            GridPayments.Columns[CELL_INDEX_DATE].HeaderCell.Style = headerCellStyle1;
            GridPayments.Columns[CELL_INDEX_PAYMENT_TYPE].HeaderCell.Style = headerCellStyle1;
            GridPayments.Columns[CELL_INDEX_AMOUNT].HeaderCell.Style = headerCellStyle2;

            // The record has to be fetched before anything below runs, since every later line
            // reads m_SaleOrderLayby.
            CClientContext.Current.LinkedPOS.GetSaleOrderOnLayby(m_SaleOrderOnLaybyId, ref m_SaleOrderLayby);
            // Save starts disabled and is enabled only once a payment is added.
            btnSave.Enabled = false;

            // Cancel and Complete are enabled only when the record's status id is 0; for any other
            // status both stay disabled.
            btnCancel.Enabled = btnComplete.Enabled = m_SaleOrderLayby.LaybyStatusIdPK == 0;

            // The sale order travels inside the lay-by record as JSON. The deserialized object
            // supplies the customer for new payments and is passed to the receipt printer.
            m_SaleOrder = JsonConvert.DeserializeObject<VMSaleOrderEx>(m_SaleOrderLayby.SaleOrderJson);

            // Finds the display text for the payment period type by matching each cached item's
            // Val to the record's foreign key.
            VMCacheIntItem objPaymentPeriodType = CClientContext.Current.LinkedPOS.Cache.PaymentPeriodTypes.FirstOrDefault(ci => ci.Val == m_SaleOrderLayby.PaymentPeriodTypeIdFK);
            fldReferenceNumber._Value = m_SaleOrderLayby.ReferenceNumber;
            fldSaleOrderTotal._Value = m_SaleOrderLayby.SaleOrderTotal;
            fldLaybyFee._Value = m_SaleOrderLayby.LaybyFee;
            fldLaybyTotal._Value = m_SaleOrderLayby.LaybyTotal;
            fldPaymentPeriodType._Value = objPaymentPeriodType.Txt;
            fldPaymentPeriod._Value = m_SaleOrderLayby.PaymentPeriod;
            fldLaybyStartDate._Value = m_SaleOrderLayby.LaybyStartDate;
            fldLaybyExpiry._Value = m_SaleOrderLayby.LaybyExpiryDate;
            fldLaybyCancellationFee._Value = m_SaleOrderLayby.CancellationFee;
            fldTermsAndContions._Value = m_SaleOrderLayby.TermsAndConditions;

            // The null-conditional check covers both a null list and an empty one. With no
            // payments the summary grid stays empty, and the add-payment handler creates its rows
            // later.
            if (m_SaleOrderLayby.Payments?.Count > 0)
            {
                m_PaidTotal = 0.0m;

                DataGridViewRow row = null;
                for (int i = 0; i < m_SaleOrderLayby.Payments.Count; i++)
                {
                    row = new DataGridViewRow();
                    DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                    // Each saved payment becomes a three-cell row in CELL_INDEX order: the
                    // formatted date, the payment mode name, and the amount formatted to the
                    // locale's decimal places and right-aligned.
                    cell.Value = CFormatHelper.FormDateTime(m_SaleOrderLayby.Payments[i].PaymentDate, CLocale.DateFormat);
                    row.Cells.Add(cell);

                    cell = new DataGridViewTextBoxCell();
                    cell.Value = m_SaleOrderLayby.Payments[i].PaymentModeName;
                    row.Cells.Add(cell);

                    cell = new DataGridViewTextBoxCell();
                    cell.Value = CFormatHelper.FormatNumber(m_SaleOrderLayby.Payments[i].Amount, CLocale.DigitsAfterDecimalInAmount);
                    cell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    row.Cells.Add(cell);
                    GridPayments.Rows.Add(row);

                    // The running total here adds the raw decimal amounts, not the formatted text.
                    m_PaidTotal += m_SaleOrderLayby.Payments[i].Amount;
                }

                // Negative means money is still owed: a lay-by total of 500 with payments of 200
                // and 100 gives 300 - 500 = -200.
                m_Balance = m_PaidTotal - fldLaybyTotal._Value;
                // GridSummary holds Total at row 0 and Balance at row 1. The add-payment handler
                // relies on that order when it reuses these rows.
                DataGridViewRow totalRow = new DataGridViewRow();
                totalRow.Cells.Add(new DataGridViewTextBoxCell { Value = CLocale.GetTextByName("TOTAL", "Total") });
                totalRow.Cells.Add(new DataGridViewTextBoxCell
                {
                    Value = CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount)
                });
                GridSummary.Rows.Add(totalRow);

                totalRow.Cells[0].Style.Font = headerCellStyle1.Font;
                totalRow.Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                totalRow.Cells[1].Style.Font = headerCellStyle1.Font;
                totalRow.Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                totalRow.Cells[1].Value = CFormatHelper.FormatNumber(m_PaidTotal, CLocale.DigitsAfterDecimalInAmount);

                DataGridViewRow balanceRow = new DataGridViewRow();
                balanceRow.Cells.Add(new DataGridViewTextBoxCell { Value = CLocale.GetTextByName("BALANCE", "Balance") });
                balanceRow.Cells.Add(new DataGridViewTextBoxCell
                {
                    Value = CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount)
                });

                GridSummary.Rows.Add(balanceRow);

                balanceRow.Cells[0].Style.Font = headerCellStyle1.Font;
                balanceRow.Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                balanceRow.Cells[1].Style.Font = headerCellStyle1.Font;
                balanceRow.Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                // A shortfall is shown in red as the negative figure, e.g. -200.00. A zero balance
                // or an overpayment shows 0.00 in the Total row's colour.
                if (m_Balance < 0)
                {
                    balanceRow.Cells[1].Value = CFormatHelper.FormatNumber(m_Balance, CLocale.DigitsAfterDecimalInAmount);
                    balanceRow.Cells[0].Style.ForeColor = System.Drawing.Color.Red;
                    balanceRow.Cells[1].Style.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    balanceRow.Cells[1].Value = CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount);
                    balanceRow.Cells[0].Style.ForeColor = totalRow.Cells[0].Style.ForeColor;
                    balanceRow.Cells[1].Style.ForeColor = totalRow.Cells[1].Style.ForeColor;
                }
            }

            // Refund on cancellation is the amount paid less the cancellation fee. It is computed
            // even when there are no payments, so with a fee of 50 the value assigned is 0 - 50 =
            // -50.
            fldLaybyRefundAmount._Value = m_PaidTotal - m_SaleOrderLayby.CancellationFee;

            // The item grid's eight read-only columns are defined in code. Each Key is the name
            // later passed to SetCellValue, so the two must match.
            GridLaybyItems.AddColumn(new iGridEx.iGridColDef
            {
                HeaderText = CLocale.GetTextByName("SERIAL"),
                Key = "SerialNumber",
                DataPropertyName = "SerialNumber",
                Width = 60,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true
            });

            GridLaybyItems.AddColumn(new iGridEx.iGridColDef
            {
                HeaderText = CLocale.GetTextByName("ITEM_CODE"),
                Key = "ItemCode",
                DataPropertyName = "ItemCode",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true
            });

            GridLaybyItems.AddColumn(new iGridEx.iGridColDef
            {
                HeaderText = CLocale.GetTextByName("ITEM_NAME"),
                Key = "ItemName",
                DataPropertyName = "ItemName",
                Width = 200,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true
            });

            // The column is keyed PriceNetPerUnit; the loop below fills it with the item's
            // EditedPricePerUnit.
            GridLaybyItems.AddColumn(new iGridEx.iGridColDef
            {
                HeaderText = CLocale.GetTextByName("PRICE"),
                Key = "PriceNetPerUnit",
                DataPropertyName = "PriceNetPerUnit",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true
            });

            GridLaybyItems.AddColumn(new iGridEx.iGridColDef
            {
                HeaderText = CLocale.GetTextByName("QUANTITY"),
                Key = "QuantitySold",
                DataPropertyName = "QuantitySold",
                Width = 90,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true
            });

            GridLaybyItems.AddColumn(new iGridEx.iGridColDef
            {
                HeaderText = CLocale.GetTextByName("DISCOUNT"),
                Key = "ItemTotalDiscount",
                DataPropertyName = "ItemTotalDiscount",
                Width = 90,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true
            });

            GridLaybyItems.AddColumn(new iGridEx.iGridColDef
            {
                HeaderText = CLocale.GetTextByName("TAX"),
                Key = "ItemTotalTax",
                DataPropertyName = "ItemTotalTax",
                Width = 90,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true
            });

            GridLaybyItems.AddColumn(new iGridEx.iGridColDef
            {
                HeaderText = CLocale.GetTextByName("TOTAL"),
                Key = "ItemTotal",
                DataPropertyName = "ItemTotal",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true
            });

            // Items are shown sorted by SerialNumber, whatever order the record holds them in. The
            // summary labels are filled only when at least one item exists; otherwise they keep
            // the designer's 0.00.
            if (m_SaleOrderLayby?.LaybyItems?.Count > 0)
            {
                VMSaleOrderOnLaybyItems item = null;
                var items = m_SaleOrderLayby.LaybyItems.OrderBy(si => si.SerialNumber).ToList();

                for (int i = 0; i < items.Count; i++)
                {
                    item = items[i];
                    iGRow row = GridLaybyItems.AddRow();
                    GridLaybyItems.SetCellValue(row, "SerialNumber", item.SerialNumber);
                    GridLaybyItems.SetCellValue(row, "ItemCode", item.ItemCode);
                    GridLaybyItems.SetCellValue(row, "ItemName", item.ItemName);
                    GridLaybyItems.SetCellValue(row, "PriceNetPerUnit", CFormatHelper.FormatNumber(item.EditedPricePerUnit, CLocale.DigitsAfterDecimalInAmount));
                    // Quantity uses the locale's quantity precision, while every money column uses
                    // the amount precision.
                    GridLaybyItems.SetCellValue(row, "QuantitySold", CFormatHelper.FormatNumber(item.QuantitySold, CLocale.DigitsAfterDecimalInQuantity));
                    GridLaybyItems.SetCellValue(row, "ItemTotalDiscount", CFormatHelper.FormatNumber(item.ItemTotalDiscount, CLocale.DigitsAfterDecimalInAmount));
                    GridLaybyItems.SetCellValue(row, "ItemTotalTax", CFormatHelper.FormatNumber(item.ItemTotalTax, CLocale.DigitsAfterDecimalInAmount));
                    GridLaybyItems.SetCellValue(row, "ItemTotal", CFormatHelper.FormatNumber(item.ItemTotal, CLocale.DigitsAfterDecimalInAmount));
                }

                lblSubTotalValue.Text = CFormatHelper.FormatNumber(m_SaleOrderLayby.SaleOrderSubTotal, CLocale.DigitsAfterDecimalInAmount);
                lblDiscountValue.Text = CFormatHelper.FormatNumber(m_SaleOrderLayby.SaleOrderDiscount, CLocale.DigitsAfterDecimalInAmount);
                lblTaxValue.Text = CFormatHelper.FormatNumber(m_SaleOrderLayby.SaleOrderTax, CLocale.DigitsAfterDecimalInAmount);
                lblLaybyFeeValue.Text = CFormatHelper.FormatNumber(m_SaleOrderLayby.LaybyFee, CLocale.DigitsAfterDecimalInAmount);
                lblTotalValue.Text = CFormatHelper.FormatNumber(m_SaleOrderLayby.LaybyTotal, CLocale.DigitsAfterDecimalInAmount);
            }
        }

        /// <summary>
        /// Opens the payment dialog for the amount still owed and turns each returned payment into
        /// a pending lay-by payment. It then rebuilds the totals from every row in GridPayments.
        /// </summary>
        private void btnAddPayment_Click(object sender, EventArgs e)
        {
            DataGridViewRow balanceRow, totalRow;

            // The due amount is the lay-by total minus what has been paid, e.g. 500 - 300 = 200.
            // Paying less than that is allowed, while the split, foreign currency, loyalty and
            // lay-by options are switched off.
            using (PaymentReceiptAdvDialog paymentReceiptBalanceDialog = new PaymentReceiptAdvDialog()
            {
                _DueAmount = fldLaybyTotal._Value - m_PaidTotal,
                _DecimalPlaces = CLocale.DigitsAfterDecimalInAmount,
                _Account = SaleOrder.Customer,
                _AllowSplitPayment = false,
                _AllowForeignCurrencies = false,
                _AllowLoyaltyRedemption = false,
                _AllowLayBy = false,
                _AllowCompleteWhenPaidAmountLessThanDueAmount = true,
            })
            {
                if (paymentReceiptBalanceDialog.ShowDialog(this) == DialogResult.OK)
                {
                    var pinfo = paymentReceiptBalanceDialog._PaymentInfoList;
                    if (pinfo?.Count > 0)
                    {
                        DataGridViewRow row = null;
                        for (int i = 0; i < pinfo.Count; i++)
                        {
                            // Each new payment gets a fresh GUID id, Action Add and the lay-by's
                            // id, tying it to this record. An office or sale desk id of zero or
                            // less is replaced by 1.
                            VMSaleOrderOnLaybyPayments payment = new VMSaleOrderOnLaybyPayments
                            {
                                Action = ElteRio.Common.enAction.Add,
                                SaleOrderOnLaybyPaymentIdPK = Guid.NewGuid().ToString(),
                                SaleOrderOnLaybyIdFK = m_SaleOrderLayby.SaleOrderOnLaybyIdPK,
                                StartEndOfDayId = CRuntimeSettings.StartEndOfDayId,
                                Description = CLocale.GetTextByName("LAYBY_PAYMENT_RECEIVED", "Layby Payment Received"),
                                PaymentDate = pinfo[i].CreatedDate.Value,
                                PaymentMode = pinfo[i].PaymentMode,
                                PaymentModeName = pinfo[i].PaymentModeName,
                                Amount = pinfo[i].SettledAmount,
                                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice <= 0 ? 1 : CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk <= 0 ? 1 : CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                                CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                CreatedDate = pinfo[i].CreatedDate.Value
                            };

                            // The payment and its source info stay on the record until a
                            // successful Save empties both lists.
                            m_SaleOrderLayby.Payments.Add(payment);
                            m_SaleOrderLayby.PaymentInfoList.Add(pinfo[i]);

                            row = new DataGridViewRow();
                            DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                            cell.Value = CFormatHelper.FormDateTime(pinfo[i].CreatedDate.Value, CLocale.DateFormat);
                            row.Cells.Add(cell);

                            cell = new DataGridViewTextBoxCell();
                            cell.Value = pinfo[i].PaymentModeName;
                            row.Cells.Add(cell);

                            cell = new DataGridViewTextBoxCell();
                            cell.Value = CFormatHelper.FormatNumber(pinfo[i].SettledAmount, CLocale.DigitsAfterDecimalInAmount);
                            cell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                            row.Cells.Add(cell);

                            GridPayments.Rows.Add(row);
                            // The row's Tag keeps the payment info; a successful Save sets every
                            // Tag back to null.
                            row.Tag = pinfo[i];

                            // Any added payment enables Save and marks the form dirty, which
                            // blocks Print until a save succeeds.
                            btnSave.Enabled = true;
                            m_IsChanged = m_IsDirty = true;
                        }
                    }
                }
            }

            // This block runs whether the payment dialog returned OK or not, so the totals are
            // refreshed from the grid each time.
            balanceRow = totalRow = null;
            if (GridPayments.Rows.Count > 0)
            {
                // The summary rows are created here only when Load found no payments; otherwise
                // the existing Total and Balance rows at indices 0 and 1 are reused.
                if (GridSummary.Rows.Count == 0)
                {
                    totalRow = new DataGridViewRow();
                    totalRow.Cells.Add(new DataGridViewTextBoxCell { Value = CLocale.GetTextByName("TOTAL", "Total") });
                    totalRow.Cells.Add(new DataGridViewTextBoxCell
                    {
                        Value = CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount)
                    });
                    GridSummary.Rows.Add(totalRow);

                    totalRow.Cells[0].Style.Font = headerCellStyle1.Font;
                    totalRow.Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                    totalRow.Cells[1].Style.Font = headerCellStyle1.Font;
                    totalRow.Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                    balanceRow = new DataGridViewRow();
                    balanceRow.Cells.Add(new DataGridViewTextBoxCell { Value = CLocale.GetTextByName("BALANCE", "Balance") });
                    balanceRow.Cells.Add(new DataGridViewTextBoxCell
                    {
                        Value = CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount)
                    });
                    GridSummary.Rows.Add(balanceRow);

                    balanceRow.Cells[0].Style.Font = headerCellStyle1.Font;
                    balanceRow.Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                    balanceRow.Cells[1].Style.Font = headerCellStyle1.Font;
                    balanceRow.Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    totalRow = GridSummary.Rows[0];
                    balanceRow = GridSummary.Rows[1];
                }

                // The paid total is rebuilt from the amount column's formatted text, which is
                // converted back with CTypeHelper.ToDecimal and 0.0m as its fallback. The total
                // therefore carries that text's rounding and covers both loaded and newly added
                // rows.
                m_PaidTotal = 0.0m;
                foreach (DataGridViewRow pmtRow in GridPayments.Rows)
                {
                    m_PaidTotal += CTypeHelper.ToDecimal(pmtRow.Cells[CELL_INDEX_AMOUNT].Value, 0.0m).Value;
                }

                // Same sign rule as in Load: 300 paid on a 500 total gives -200, shown in red; 520
                // paid gives 20, shown as 0.00.
                m_Balance = m_PaidTotal - fldLaybyTotal._Value;

                totalRow.Cells[1].Value = CFormatHelper.FormatNumber(m_PaidTotal, CLocale.DigitsAfterDecimalInAmount);

                // The refund figure follows each payment: 300 paid with a fee of 50 gives 250.
                fldLaybyRefundAmount._Value = m_PaidTotal - m_SaleOrderLayby.CancellationFee;

                if (m_Balance < 0)
                {
                    balanceRow.Cells[1].Value = CFormatHelper.FormatNumber(m_Balance, CLocale.DigitsAfterDecimalInAmount);
                    balanceRow.Cells[0].Style.ForeColor = System.Drawing.Color.Red;
                    balanceRow.Cells[1].Style.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    balanceRow.Cells[1].Value = CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount);
                    balanceRow.Cells[0].Style.ForeColor = totalRow.Cells[0].Style.ForeColor;
                    balanceRow.Cells[1].Style.ForeColor = totalRow.Cells[1].Style.ForeColor;
                }
            }
        }

        /// <summary>
        /// Cancels the lay-by after checking that the amount paid covers the cancellation fee and
        /// asking the operator to confirm.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Paying 30 against a fee of 50 gives -20, so the cancellation is refused. Paying
            // exactly the fee is allowed.
            if (m_PaidTotal - m_SaleOrderLayby.CancellationFee < 0)
            {
                Msg.Err(CLocale.GetTextByName("ERR_PAID_LESS_THAN_CANCELLATION", "Paid amount must be greater than or equal to cancellation fee."));
                return;
            }

            if (Msg.Question(CLocale.GetTextByName("QSTN_SURE_TO_CANCEL_LAYBY", "Are you sure you want to Cancel Layby?")) != DialogResult.Yes)
            {
                return;
            }

            // One timestamp serves as both the modified date and the cancelled date, so the two
            // match.
            DateTime currentDateTime = CDT.GetCurrentDateTime();
            m_SaleOrderLayby.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            m_SaleOrderLayby.ModifiedDate = currentDateTime;
            m_SaleOrderLayby.Paid = m_PaidTotal;
            // The balance stored on cancellation is what was still owed, e.g. 500 - 300 = 200, not
            // the refund amount.
            m_SaleOrderLayby.Balance = m_SaleOrderLayby.LaybyTotal - m_PaidTotal;
            m_SaleOrderLayby.CancelledBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            m_SaleOrderLayby.CancelledDate = currentDateTime;
            // The status is set on the local object before the call. If the call fails, the object
            // keeps the CANCELLED status and the other new values while the dialog stays open.
            m_SaleOrderLayby.LaybyStatusIdPK = (int)enLaybyStatus.CANCELLED;
            enReturnCode result = CClientContext.Current.LinkedPOS.CancelSaleOrderLayby(m_SaleOrderLayby);
            if (result != enReturnCode.Success)
            {
                ReturnCodeHandler.Handle(result);
                return;
            }

            // Closes the dialog with OK once the cancellation has been saved.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Completes the lay-by only when it has been fully paid: 499.99 paid on a 500 total is
        /// refused, while 500 or more is accepted.
        /// </summary>
        private void btnComplete_Click(object sender, EventArgs e)
        {
            if(m_PaidTotal < fldLaybyTotal._Value)
            {
                Msg.Err(CLocale.GetTextByName("ERR_LAYBY_PAYMENT_INCOMPLETE", "Layby payment is short. Please complete payment and then mark complete."));
                return;
            }

            if (Msg.Question(CLocale.GetTextByName("QSTN_SURE_TO_COMPLETE_LAYBY", "Are you sure you want to Complete Layby?")) != DialogResult.Yes)
            {
                return;
            }

            DateTime currentDateTime = CDT.GetCurrentDateTime();
            m_SaleOrderLayby.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            m_SaleOrderLayby.ModifiedDate = currentDateTime;
            m_SaleOrderLayby.Paid = m_PaidTotal;
            // Balance is stored as zero even when more than the total was paid, since the check
            // above ensures nothing is owed.
            m_SaleOrderLayby.Balance = 0.0m;
            m_SaleOrderLayby.LaybyStatusIdPK = (int)enLaybyStatus.COMPLETED;
            // The same record object is sent, including any payments still pending from this
            // session.
            enReturnCode result = CClientContext.Current.LinkedPOS.CompleteSaleOrderLayby(m_SaleOrderLayby);
            if (result != enReturnCode.Success)
            {
                ReturnCodeHandler.Handle(result);
                return;
            }

            m_IsChanged = true;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Prints the lay-by receipt from the record and the deserialized sale order, but only when
        /// no added payments are waiting to be saved.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if(m_IsDirty)
            {
                Msg.Err(CLocale.GetTextByName("ERR_CHANGES_NOT_SAVED", "Please save the changes and then try again."));
                return;
            }

            CReportManagerEx.PrintRetailSaleOnLaybyReceipt(m_SaleOrderLayby, m_SaleOrder, this);
        }

        /// <summary>
        /// Saves the record as ACTIVE with the current paid total and balance, then empties the
        /// pending payment lists.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The reference number field is read-only and filled from the loaded record, so this
            // check fails only when the record has no reference number.
            if(string.IsNullOrWhiteSpace(fldReferenceNumber._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldReferenceNumber._LabelDisplayText));
                return;
            }

            DateTime currentDateTime = CDT.GetCurrentDateTime();
            m_SaleOrderLayby.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            m_SaleOrderLayby.ModifiedDate = currentDateTime;
            m_SaleOrderLayby.Paid = m_PaidTotal;
            // The stored balance is what is still owed: a total of 500 with 300 paid stores 200.
            m_SaleOrderLayby.Balance = fldLaybyTotal._Value - m_PaidTotal;
            m_SaleOrderLayby.LaybyStatusIdPK = (int)enLaybyStatus.ACTIVE;

            enReturnCode result = CClientContext.Current.LinkedPOS.SaveUpdateSaleOrderLayby(m_SaleOrderLayby);
            if (result == enReturnCode.Success)
            {
                // After a successful save, every row's Tag is cleared and both pending lists are
                // emptied, so the next save sends only payments added after this one. The grid
                // rows and m_PaidTotal are left as they are.
                foreach (DataGridViewRow row in GridPayments.Rows)
                {
                    row.Tag = null;
                    m_SaleOrderLayby.Payments.Clear();
                    m_SaleOrderLayby.PaymentInfoList.Clear();
                }
            }
            else
            {
                // A failed save leaves Save enabled and the payments unsaved, so Print stays refused.
                ReturnCodeHandler.Handle(result);
                return;
            }

            // Save is disabled again until another payment is added, and clearing the dirty flag
            // lets Print proceed.
            btnSave.Enabled = false;
            m_IsChanged = true;
            m_IsDirty = false;
        }

        /// <summary>
        /// Closes with Cancel and sends nothing, so payments added since the last save are not
        /// sent; IsChanged still reports any earlier save.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion

        /// <summary>
        /// Standard WinForms disposal: the designer's component container is disposed before the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout. tblMain stacks the heading, the item grid, the totals strip, the
        /// client area and the button row in five rows of 30, fill, 35, 325 and 40 pixels. The
        /// client area puts the lay-by fields on the left and the payment toolbar, payment grid and
        /// summary grid in a 350-pixel column on the right.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle summaryCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaleOrderLaybyCompletionDialog));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.tblClient = new System.Windows.Forms.TableLayoutPanel();
            this.pnlRight = new ElteRio.Windows.PanelEx();
            this.GridPayments = new System.Windows.Forms.DataGridView();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPaymentMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridSummary = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbPayments = new System.Windows.Forms.ToolStrip();
            this.btnAddPayment = new System.Windows.Forms.ToolStripButton();
            this.tblLeft = new System.Windows.Forms.TableLayoutPanel();
            this.fldTermsAndContions = new ElteRio.Windows.MultilineField();
            this.tblRow1 = new System.Windows.Forms.TableLayoutPanel();
            this.fldSaleOrderTotal = new ElteRio.Windows.NumericField();
            this.fldReferenceNumber = new ElteRio.Windows.TextBoxField();
            this.tblRow2 = new System.Windows.Forms.TableLayoutPanel();
            this.fldLaybyTotal = new ElteRio.Windows.NumericField();
            this.fldLaybyFee = new ElteRio.Windows.NumericField();
            this.tblRow3 = new System.Windows.Forms.TableLayoutPanel();
            this.fldPaymentPeriodType = new ElteRio.Windows.TextBoxField();
            this.fldPaymentPeriod = new ElteRio.Windows.NumericField();
            this.tblRow4 = new System.Windows.Forms.TableLayoutPanel();
            this.fldLaybyStartDate = new ElteRio.Windows.DateTimeField();
            this.fldLaybyExpiry = new ElteRio.Windows.DateTimeField();
            this.tblRow5 = new System.Windows.Forms.TableLayoutPanel();
            this.fldLaybyRefundAmount = new ElteRio.Windows.NumericField();
            this.fldLaybyCancellationFee = new ElteRio.Windows.NumericField();
            this.tblButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnPrint = new ElteRio.Windows.ButtonFlat();
            this.btnComplete = new ElteRio.Windows.ButtonFlat();
            this.btnCancel = new ElteRio.Windows.ButtonFlat();
            this.btnSave = new ElteRio.Windows.ButtonFlat();
            this.btnClose = new ElteRio.Windows.ButtonFlat();
            this.pnlGridLaybyItemsWrapper = new ElteRio.Windows.PanelEx();
            this.GridLaybyItems = new ElteRio.Windows.iGridEx();
            this.iGridEx1DefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGridEx1DefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.pnlSummaryWrapper = new ElteRio.Windows.PanelEx();
            this.lblSubTotalCaption = new ElteRio.Windows.LabelEx();
            this.lblSubTotalValue = new ElteRio.Windows.LabelBordered();
            this.separatorVertical4 = new ElteRio.Windows.SeparatorVertical();
            this.lblDiscountCaption = new ElteRio.Windows.LabelEx();
            this.lblDiscountValue = new ElteRio.Windows.LabelBordered();
            this.separatorVertical3 = new ElteRio.Windows.SeparatorVertical();
            this.lblTaxCaption = new ElteRio.Windows.LabelEx();
            this.lblTaxValue = new ElteRio.Windows.LabelBordered();
            this.separatorVertical2 = new ElteRio.Windows.SeparatorVertical();
            this.lblLaybyFeeCaption = new ElteRio.Windows.LabelEx();
            this.lblLaybyFeeValue = new ElteRio.Windows.LabelBordered();
            this.separatorVertical1 = new ElteRio.Windows.SeparatorVertical();
            this.lblTotalCaption = new ElteRio.Windows.LabelEx();
            this.lblTotalValue = new ElteRio.Windows.LabelBordered();
            this.iGridEx1RowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.tblMain.SuspendLayout();
            this.tblClient.SuspendLayout();
            this.pnlRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridPayments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridSummary)).BeginInit();
            this.tbPayments.SuspendLayout();
            this.tblLeft.SuspendLayout();
            this.tblRow1.SuspendLayout();
            this.tblRow2.SuspendLayout();
            this.tblRow3.SuspendLayout();
            this.tblRow4.SuspendLayout();
            this.tblRow5.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.pnlGridLaybyItemsWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridLaybyItems)).BeginInit();
            this.pnlSummaryWrapper.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblClient, 0, 3);
            this.tblMain.Controls.Add(this.tblButtons, 0, 4);
            this.tblMain.Controls.Add(this.pnlGridLaybyItemsWrapper, 0, 1);
            this.tblMain.Controls.Add(this.pnlSummaryWrapper, 0, 2);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Margin = new System.Windows.Forms.Padding(4);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 5;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 325F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(848, 575);
            this.tblMain.TabIndex = 0;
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
            this.lblHeading.Size = new System.Drawing.Size(848, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "LAYBY";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblClient
            // 
            this.tblClient.ColumnCount = 2;
            this.tblClient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblClient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 350F));
            this.tblClient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblClient.Controls.Add(this.pnlRight, 1, 0);
            this.tblClient.Controls.Add(this.tblLeft, 0, 0);
            this.tblClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblClient.Location = new System.Drawing.Point(4, 214);
            this.tblClient.Margin = new System.Windows.Forms.Padding(4);
            this.tblClient.Name = "tblClient";
            this.tblClient.RowCount = 1;
            this.tblClient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblClient.Size = new System.Drawing.Size(840, 317);
            this.tblClient.TabIndex = 1;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.GridPayments);
            this.pnlRight.Controls.Add(this.GridSummary);
            this.pnlRight.Controls.Add(this.tbPayments);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(492, 0);
            this.pnlRight.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(348, 317);
            this.pnlRight.TabIndex = 2;
            // 
            // GridPayments
            // 
            this.GridPayments.AllowUserToAddRows = false;
            this.GridPayments.AllowUserToDeleteRows = false;
            this.GridPayments.AllowUserToResizeRows = false;
            this.GridPayments.BackgroundColor = System.Drawing.SystemColors.Window;
            this.GridPayments.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GridPayments.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.GridPayments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDate,
            this.colPaymentMode,
            this.colAmount});
            this.GridPayments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridPayments.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.GridPayments.Location = new System.Drawing.Point(6, 41);
            this.GridPayments.Margin = new System.Windows.Forms.Padding(0);
            this.GridPayments.MultiSelect = false;
            this.GridPayments.Name = "GridPayments";
            this.GridPayments.RowHeadersVisible = false;
            this.GridPayments.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.GridPayments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridPayments.Size = new System.Drawing.Size(336, 222);
            this.GridPayments.TabIndex = 8;
            // 
            // colDate
            // 
            this.colDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colDate.Frozen = true;
            this.colDate.HeaderText = "DATE";
            this.colDate.Name = "colDate";
            this.colDate.ReadOnly = true;
            this.colDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDate.ToolTipText = "DATE";
            this.colDate.Width = 80;
            // 
            // colPaymentMode
            // 
            this.colPaymentMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colPaymentMode.Frozen = true;
            this.colPaymentMode.HeaderText = "PAYMENT_TYPE";
            this.colPaymentMode.Name = "colPaymentMode";
            this.colPaymentMode.ReadOnly = true;
            this.colPaymentMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPaymentMode.ToolTipText = "PAYMENT_TYPE";
            this.colPaymentMode.Width = 150;
            // 
            // colAmount
            // 
            this.colAmount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colAmount.Frozen = true;
            this.colAmount.HeaderText = "AMOUNT";
            this.colAmount.Name = "colAmount";
            this.colAmount.ReadOnly = true;
            this.colAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAmount.ToolTipText = "AMOUNT";
            // 
            // GridSummary
            // 
            this.GridSummary.AllowUserToAddRows = false;
            this.GridSummary.AllowUserToDeleteRows = false;
            this.GridSummary.AllowUserToResizeRows = false;
            this.GridSummary.BackgroundColor = System.Drawing.SystemColors.Window;
            this.GridSummary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GridSummary.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.GridSummary.ColumnHeadersVisible = false;
            this.GridSummary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            summaryCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            summaryCellStyle.BackColor = System.Drawing.SystemColors.Window;
            summaryCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            summaryCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            summaryCellStyle.SelectionBackColor = System.Drawing.SystemColors.Window;
            summaryCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            summaryCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GridSummary.DefaultCellStyle = summaryCellStyle;
            this.GridSummary.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.GridSummary.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.GridSummary.Location = new System.Drawing.Point(6, 263);
            this.GridSummary.Margin = new System.Windows.Forms.Padding(0);
            this.GridSummary.MultiSelect = false;
            this.GridSummary.Name = "GridSummary";
            this.GridSummary.RowHeadersVisible = false;
            this.GridSummary.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.GridSummary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.GridSummary.Size = new System.Drawing.Size(336, 48);
            this.GridSummary.TabIndex = 11;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn2.Frozen = true;
            this.dataGridViewTextBoxColumn2.HeaderText = "TOTAL";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.ToolTipText = "TOTAL";
            this.dataGridViewTextBoxColumn2.Width = 230;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn3.Frozen = true;
            this.dataGridViewTextBoxColumn3.HeaderText = "AMOUNT";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.ToolTipText = "AMOUNT";
            // 
            // tbPayments
            // 
            this.tbPayments.AutoSize = false;
            this.tbPayments.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddPayment});
            this.tbPayments.Location = new System.Drawing.Point(6, 6);
            this.tbPayments.Name = "tbPayments";
            this.tbPayments.Size = new System.Drawing.Size(336, 35);
            this.tbPayments.TabIndex = 9;
            this.tbPayments.Text = "toolStrip1";
            // 
            // btnAddPayment
            // 
            this.btnAddPayment.AutoSize = false;
            this.btnAddPayment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddPayment.Image = global::ElteRio.LinkedPOS.Properties.Resources.new_24x24;
            this.btnAddPayment.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAddPayment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddPayment.Name = "btnAddPayment";
            this.btnAddPayment.Size = new System.Drawing.Size(42, 32);
            this.btnAddPayment.Text = "ADD_PAYMENT";
            this.btnAddPayment.ToolTipText = "ADD_PAYMENTT";
            this.btnAddPayment.Click += new System.EventHandler(this.btnAddPayment_Click);
            // 
            // tblLeft
            // 
            this.tblLeft.ColumnCount = 1;
            this.tblLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLeft.Controls.Add(this.fldTermsAndContions, 0, 9);
            this.tblLeft.Controls.Add(this.tblRow1, 0, 0);
            this.tblLeft.Controls.Add(this.tblRow2, 0, 2);
            this.tblLeft.Controls.Add(this.tblRow3, 0, 4);
            this.tblLeft.Controls.Add(this.tblRow4, 0, 6);
            this.tblLeft.Controls.Add(this.tblRow5, 0, 8);
            this.tblLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLeft.Location = new System.Drawing.Point(0, 0);
            this.tblLeft.Margin = new System.Windows.Forms.Padding(0);
            this.tblLeft.Name = "tblLeft";
            this.tblLeft.RowCount = 10;
            this.tblLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tblLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tblLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tblLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tblLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLeft.Size = new System.Drawing.Size(490, 317);
            this.tblLeft.TabIndex = 3;
            // 
            // fldTermsAndContions
            // 
            this.fldTermsAndContions._AllowedCahracters = "";
            this.fldTermsAndContions._LabelText = "TERMS_AND_CONTIONS";
            this.fldTermsAndContions._LineCount = 3;
            this.fldTermsAndContions._Mandatory = false;
            this.fldTermsAndContions._NotAllowedCahracters = "";
            this.fldTermsAndContions._ReadOnly = true;
            this.fldTermsAndContions._Value = "";
            this.fldTermsAndContions._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldTermsAndContions._ValueMaxLength = 4000;
            this.fldTermsAndContions._ValueMinLength = 0;
            this.fldTermsAndContions._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldTermsAndContions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldTermsAndContions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldTermsAndContions.Location = new System.Drawing.Point(0, 228);
            this.fldTermsAndContions.Margin = new System.Windows.Forms.Padding(0);
            this.fldTermsAndContions.Name = "fldTermsAndContions";
            this.fldTermsAndContions.Size = new System.Drawing.Size(490, 82);
            this.fldTermsAndContions.TabIndex = 22;
            this.fldTermsAndContions.TabStop = false;
            this.fldTermsAndContions.TextAfterChange = "";
            // 
            // tblRow1
            // 
            this.tblRow1.ColumnCount = 2;
            this.tblRow1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblRow1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblRow1.Controls.Add(this.fldSaleOrderTotal, 1, 0);
            this.tblRow1.Controls.Add(this.fldReferenceNumber, 0, 0);
            this.tblRow1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblRow1.Location = new System.Drawing.Point(0, 0);
            this.tblRow1.Margin = new System.Windows.Forms.Padding(0);
            this.tblRow1.Name = "tblRow1";
            this.tblRow1.RowCount = 1;
            this.tblRow1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblRow1.Size = new System.Drawing.Size(490, 40);
            this.tblRow1.TabIndex = 17;
            // 
            // fldSaleOrderTotal
            // 
            this.fldSaleOrderTotal._DecimalPlaces = 2;
            this.fldSaleOrderTotal._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.fldSaleOrderTotal._LabelText = "SALE_ORDER_TOTAL";
            this.fldSaleOrderTotal._Mandatory = false;
            this.fldSaleOrderTotal._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.fldSaleOrderTotal._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldSaleOrderTotal._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldSaleOrderTotal._ReadOnly = true;
            this.fldSaleOrderTotal._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldSaleOrderTotal._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldSaleOrderTotal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSaleOrderTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldSaleOrderTotal.Location = new System.Drawing.Point(245, 0);
            this.fldSaleOrderTotal.Margin = new System.Windows.Forms.Padding(0);
            this.fldSaleOrderTotal.Name = "fldSaleOrderTotal";
            this.fldSaleOrderTotal.Size = new System.Drawing.Size(245, 40);
            this.fldSaleOrderTotal.TabIndex = 0;
            this.fldSaleOrderTotal.TabStop = false;
            // 
            // fldReferenceNumber
            // 
            this.fldReferenceNumber._AllowedCahracters = "";
            this.fldReferenceNumber._BorderBottom = false;
            this.fldReferenceNumber._LabelText = "REFERENCE_NUMBER";
            this.fldReferenceNumber._Mandatory = false;
            this.fldReferenceNumber._NotAllowedCahracters = "";
            this.fldReferenceNumber._ReadOnly = true;
            this.fldReferenceNumber._Value = "";
            this.fldReferenceNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldReferenceNumber._ValueMaxLength = 100;
            this.fldReferenceNumber._ValueMinLength = 0;
            this.fldReferenceNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldReferenceNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldReferenceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldReferenceNumber.IsInputTranslateable = true;
            this.fldReferenceNumber.Location = new System.Drawing.Point(0, 0);
            this.fldReferenceNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldReferenceNumber.Name = "fldReferenceNumber";
            this.fldReferenceNumber.Size = new System.Drawing.Size(245, 40);
            this.fldReferenceNumber.TabIndex = 16;
            this.fldReferenceNumber.TabStop = false;
            // 
            // tblRow2
            // 
            this.tblRow2.ColumnCount = 2;
            this.tblRow2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblRow2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblRow2.Controls.Add(this.fldLaybyTotal, 1, 0);
            this.tblRow2.Controls.Add(this.fldLaybyFee, 0, 0);
            this.tblRow2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblRow2.Location = new System.Drawing.Point(0, 47);
            this.tblRow2.Margin = new System.Windows.Forms.Padding(0);
            this.tblRow2.Name = "tblRow2";
            this.tblRow2.RowCount = 1;
            this.tblRow2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblRow2.Size = new System.Drawing.Size(490, 40);
            this.tblRow2.TabIndex = 18;
            // 
            // fldLaybyTotal
            // 
            this.fldLaybyTotal._DecimalPlaces = 2;
            this.fldLaybyTotal._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.fldLaybyTotal._LabelText = "LAYBY_SALE_TOTAL";
            this.fldLaybyTotal._Mandatory = false;
            this.fldLaybyTotal._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.fldLaybyTotal._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldLaybyTotal._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldLaybyTotal._ReadOnly = true;
            this.fldLaybyTotal._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldLaybyTotal._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldLaybyTotal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldLaybyTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldLaybyTotal.Location = new System.Drawing.Point(245, 0);
            this.fldLaybyTotal.Margin = new System.Windows.Forms.Padding(0);
            this.fldLaybyTotal.Name = "fldLaybyTotal";
            this.fldLaybyTotal.Size = new System.Drawing.Size(245, 40);
            this.fldLaybyTotal.TabIndex = 4;
            this.fldLaybyTotal.TabStop = false;
            // 
            // fldLaybyFee
            // 
            this.fldLaybyFee._DecimalPlaces = 2;
            this.fldLaybyFee._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.fldLaybyFee._LabelText = "LAYBY_FEE";
            this.fldLaybyFee._Mandatory = false;
            this.fldLaybyFee._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.fldLaybyFee._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldLaybyFee._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldLaybyFee._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldLaybyFee._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldLaybyFee.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldLaybyFee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldLaybyFee.Location = new System.Drawing.Point(0, 0);
            this.fldLaybyFee.Margin = new System.Windows.Forms.Padding(0);
            this.fldLaybyFee.Name = "fldLaybyFee";
            this.fldLaybyFee.Size = new System.Drawing.Size(245, 40);
            this.fldLaybyFee.TabIndex = 2;
            // 
            // tblRow3
            // 
            this.tblRow3.ColumnCount = 2;
            this.tblRow3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblRow3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblRow3.Controls.Add(this.fldPaymentPeriodType, 0, 0);
            this.tblRow3.Controls.Add(this.fldPaymentPeriod, 1, 0);
            this.tblRow3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblRow3.Location = new System.Drawing.Point(0, 94);
            this.tblRow3.Margin = new System.Windows.Forms.Padding(0);
            this.tblRow3.Name = "tblRow3";
            this.tblRow3.RowCount = 1;
            this.tblRow3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblRow3.Size = new System.Drawing.Size(490, 40);
            this.tblRow3.TabIndex = 19;
            // 
            // fldPaymentPeriodType
            // 
            this.fldPaymentPeriodType._AllowedCahracters = "";
            this.fldPaymentPeriodType._BorderBottom = false;
            this.fldPaymentPeriodType._LabelText = "PAYMENT_PERIOD_TYPE";
            this.fldPaymentPeriodType._Mandatory = false;
            this.fldPaymentPeriodType._NotAllowedCahracters = "";
            this.fldPaymentPeriodType._ReadOnly = true;
            this.fldPaymentPeriodType._Value = "";
            this.fldPaymentPeriodType._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPaymentPeriodType._ValueMaxLength = 100;
            this.fldPaymentPeriodType._ValueMinLength = 0;
            this.fldPaymentPeriodType._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldPaymentPeriodType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPaymentPeriodType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldPaymentPeriodType.IsInputTranslateable = true;
            this.fldPaymentPeriodType.Location = new System.Drawing.Point(0, 0);
            this.fldPaymentPeriodType.Margin = new System.Windows.Forms.Padding(0);
            this.fldPaymentPeriodType.Name = "fldPaymentPeriodType";
            this.fldPaymentPeriodType.Size = new System.Drawing.Size(245, 40);
            this.fldPaymentPeriodType.TabIndex = 17;
            this.fldPaymentPeriodType.TabStop = false;
            // 
            // fldPaymentPeriod
            // 
            this.fldPaymentPeriod._DecimalPlacesMode = ElteRio.Windows.enDecimalPlacesMode.Custom;
            this.fldPaymentPeriod._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.fldPaymentPeriod._LabelText = "PAYMENT_PERIOD";
            this.fldPaymentPeriod._Mandatory = false;
            this.fldPaymentPeriod._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.fldPaymentPeriod._MinimumValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.fldPaymentPeriod._Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.fldPaymentPeriod._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPaymentPeriod.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPaymentPeriod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldPaymentPeriod.Location = new System.Drawing.Point(245, 0);
            this.fldPaymentPeriod.Margin = new System.Windows.Forms.Padding(0);
            this.fldPaymentPeriod.Name = "fldPaymentPeriod";
            this.fldPaymentPeriod.Size = new System.Drawing.Size(245, 40);
            this.fldPaymentPeriod.TabIndex = 14;
            // 
            // tblRow4
            // 
            this.tblRow4.ColumnCount = 2;
            this.tblRow4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblRow4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblRow4.Controls.Add(this.fldLaybyStartDate, 0, 0);
            this.tblRow4.Controls.Add(this.fldLaybyExpiry, 1, 0);
            this.tblRow4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblRow4.Location = new System.Drawing.Point(0, 141);
            this.tblRow4.Margin = new System.Windows.Forms.Padding(0);
            this.tblRow4.Name = "tblRow4";
            this.tblRow4.RowCount = 1;
            this.tblRow4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblRow4.Size = new System.Drawing.Size(490, 40);
            this.tblRow4.TabIndex = 20;
            // 
            // fldLaybyStartDate
            // 
            this.fldLaybyStartDate._AutoSetToday = true;
            this.fldLaybyStartDate._CustomFormat = "dd/MM/yyyy";
            this.fldLaybyStartDate._LabelText = "START_DATE";
            this.fldLaybyStartDate._ReadOnly = true;
            this.fldLaybyStartDate._Value = new System.DateTime(2024, 11, 18, 0, 0, 0, 0);
            this.fldLaybyStartDate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldLaybyStartDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldLaybyStartDate.Location = new System.Drawing.Point(0, 0);
            this.fldLaybyStartDate.Margin = new System.Windows.Forms.Padding(0);
            this.fldLaybyStartDate.Name = "fldLaybyStartDate";
            this.fldLaybyStartDate.Size = new System.Drawing.Size(245, 40);
            this.fldLaybyStartDate.TabIndex = 8;
            this.fldLaybyStartDate.TabStop = false;
            this.fldLaybyStartDate.TextAfterChange = "";
            // 
            // fldLaybyExpiry
            // 
            this.fldLaybyExpiry._AutoSetToday = true;
            this.fldLaybyExpiry._CustomFormat = "dd/MM/yyyy";
            this.fldLaybyExpiry._LabelText = "EXPIRY_DATE";
            this.fldLaybyExpiry._ReadOnly = false;
            this.fldLaybyExpiry._Value = new System.DateTime(2024, 11, 18, 0, 0, 0, 0);
            this.fldLaybyExpiry.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldLaybyExpiry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldLaybyExpiry.Location = new System.Drawing.Point(245, 0);
            this.fldLaybyExpiry.Margin = new System.Windows.Forms.Padding(0);
            this.fldLaybyExpiry.Name = "fldLaybyExpiry";
            this.fldLaybyExpiry.Size = new System.Drawing.Size(245, 40);
            this.fldLaybyExpiry.TabIndex = 10;
            this.fldLaybyExpiry.TextAfterChange = "";
            // 
            // tblRow5
            // 
            this.tblRow5.ColumnCount = 2;
            this.tblRow5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblRow5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblRow5.Controls.Add(this.fldLaybyRefundAmount, 1, 0);
            this.tblRow5.Controls.Add(this.fldLaybyCancellationFee, 0, 0);
            this.tblRow5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblRow5.Location = new System.Drawing.Point(0, 188);
            this.tblRow5.Margin = new System.Windows.Forms.Padding(0);
            this.tblRow5.Name = "tblRow5";
            this.tblRow5.RowCount = 1;
            this.tblRow5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblRow5.Size = new System.Drawing.Size(490, 40);
            this.tblRow5.TabIndex = 21;
            // 
            // fldLaybyRefundAmount
            // 
            this.fldLaybyRefundAmount._DecimalPlaces = 2;
            this.fldLaybyRefundAmount._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.fldLaybyRefundAmount._LabelText = "REFUND_AMOUNT";
            this.fldLaybyRefundAmount._Mandatory = false;
            this.fldLaybyRefundAmount._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.fldLaybyRefundAmount._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldLaybyRefundAmount._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldLaybyRefundAmount._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldLaybyRefundAmount._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldLaybyRefundAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldLaybyRefundAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldLaybyRefundAmount.Location = new System.Drawing.Point(245, 0);
            this.fldLaybyRefundAmount.Margin = new System.Windows.Forms.Padding(0);
            this.fldLaybyRefundAmount.Name = "fldLaybyRefundAmount";
            this.fldLaybyRefundAmount.Size = new System.Drawing.Size(245, 40);
            this.fldLaybyRefundAmount.TabIndex = 13;
            // 
            // fldLaybyCancellationFee
            // 
            this.fldLaybyCancellationFee._DecimalPlaces = 2;
            this.fldLaybyCancellationFee._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.fldLaybyCancellationFee._LabelText = "CANCELLATION_FEE";
            this.fldLaybyCancellationFee._Mandatory = false;
            this.fldLaybyCancellationFee._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.fldLaybyCancellationFee._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldLaybyCancellationFee._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldLaybyCancellationFee._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldLaybyCancellationFee._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldLaybyCancellationFee.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldLaybyCancellationFee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldLaybyCancellationFee.Location = new System.Drawing.Point(0, 0);
            this.fldLaybyCancellationFee.Margin = new System.Windows.Forms.Padding(0);
            this.fldLaybyCancellationFee.Name = "fldLaybyCancellationFee";
            this.fldLaybyCancellationFee.Size = new System.Drawing.Size(245, 40);
            this.fldLaybyCancellationFee.TabIndex = 12;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 7;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblButtons.Controls.Add(this.btnPrint, 3, 0);
            this.tblButtons.Controls.Add(this.btnComplete, 2, 0);
            this.tblButtons.Controls.Add(this.btnCancel, 0, 0);
            this.tblButtons.Controls.Add(this.btnSave, 4, 0);
            this.tblButtons.Controls.Add(this.btnClose, 5, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 535);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(848, 40);
            this.tblButtons.TabIndex = 2;
            // 
            // btnPrint
            // 
            this.btnPrint._BorderRadius = 30;
            this.btnPrint._ButtonType = ElteRio.Windows.enButtonType.Default;
            this.btnPrint._DisplayText = "";
            this.btnPrint._WrapText = false;
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrint.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnPrint.Location = new System.Drawing.Point(456, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(119, 34);
            this.btnPrint.TabIndex = 7;
            this.btnPrint.Text = "PRINT";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnComplete
            // 
            this.btnComplete._BorderRadius = 30;
            this.btnComplete._ButtonType = ElteRio.Windows.enButtonType.Success;
            this.btnComplete._DisplayText = "";
            this.btnComplete._WrapText = false;
            this.btnComplete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnComplete.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnComplete.Location = new System.Drawing.Point(331, 3);
            this.btnComplete.Name = "btnComplete";
            this.btnComplete.Size = new System.Drawing.Size(119, 34);
            this.btnComplete.TabIndex = 6;
            this.btnComplete.Text = "COMPLETE";
            this.btnComplete.UseVisualStyleBackColor = true;
            this.btnComplete.Click += new System.EventHandler(this.btnComplete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel._BorderRadius = 30;
            this.btnCancel._ButtonType = ElteRio.Windows.enButtonType.Danger;
            this.btnCancel._DisplayText = "";
            this.btnCancel._WrapText = false;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnCancel.Location = new System.Drawing.Point(3, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 34);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave._BorderRadius = 30;
            this.btnSave._ButtonType = ElteRio.Windows.enButtonType.Default;
            this.btnSave._DisplayText = "";
            this.btnSave._WrapText = false;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSave.Location = new System.Drawing.Point(581, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(119, 34);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose._BorderRadius = 30;
            this.btnClose._ButtonType = ElteRio.Windows.enButtonType.Default;
            this.btnClose._DisplayText = "";
            this.btnClose._WrapText = false;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnClose.Location = new System.Drawing.Point(706, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(119, 34);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlGridLaybyItemsWrapper
            // 
            this.pnlGridLaybyItemsWrapper.Controls.Add(this.GridLaybyItems);
            this.pnlGridLaybyItemsWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGridLaybyItemsWrapper.Location = new System.Drawing.Point(1, 31);
            this.pnlGridLaybyItemsWrapper.Margin = new System.Windows.Forms.Padding(1);
            this.pnlGridLaybyItemsWrapper.Name = "pnlGridLaybyItemsWrapper";
            this.pnlGridLaybyItemsWrapper.Padding = new System.Windows.Forms.Padding(2);
            this.pnlGridLaybyItemsWrapper.Size = new System.Drawing.Size(846, 143);
            this.pnlGridLaybyItemsWrapper.TabIndex = 4;
            // 
            // GridLaybyItems
            // 
            this.GridLaybyItems.BackColorEvenRows = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.GridLaybyItems.BackColorOddRows = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(251)))), ((int)(((byte)(254)))));
            this.GridLaybyItems.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
            this.GridLaybyItems.DefaultCol.CellStyle = this.iGridEx1DefaultCellStyle;
            this.GridLaybyItems.DefaultCol.ColHdrStyle = this.iGridEx1DefaultColHdrStyle;
            this.GridLaybyItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridLaybyItems.Footer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.GridLaybyItems.Footer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
            this.GridLaybyItems.Footer.Height = 16;
            this.GridLaybyItems.Footer.SeparatingLine = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(152)))), ((int)(((byte)(227))))), 2, System.Drawing.Drawing2D.DashStyle.Solid);
            this.GridLaybyItems.Header.Height = 18;
            this.GridLaybyItems.Header.SortInfoColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.GridLaybyItems.Location = new System.Drawing.Point(3, 3);
            this.GridLaybyItems.Name = "GridLaybyItems";
            this.GridLaybyItems.SingleClickEdit = true;
            this.GridLaybyItems.Size = new System.Drawing.Size(840, 137);
            this.GridLaybyItems.TabIndex = 3;
            this.GridLaybyItems.Title = "";
            // 
            // pnlSummaryWrapper
            // 
            this.pnlSummaryWrapper.Controls.Add(this.lblSubTotalCaption);
            this.pnlSummaryWrapper.Controls.Add(this.lblSubTotalValue);
            this.pnlSummaryWrapper.Controls.Add(this.separatorVertical4);
            this.pnlSummaryWrapper.Controls.Add(this.lblDiscountCaption);
            this.pnlSummaryWrapper.Controls.Add(this.lblDiscountValue);
            this.pnlSummaryWrapper.Controls.Add(this.separatorVertical3);
            this.pnlSummaryWrapper.Controls.Add(this.lblTaxCaption);
            this.pnlSummaryWrapper.Controls.Add(this.lblTaxValue);
            this.pnlSummaryWrapper.Controls.Add(this.separatorVertical2);
            this.pnlSummaryWrapper.Controls.Add(this.lblLaybyFeeCaption);
            this.pnlSummaryWrapper.Controls.Add(this.lblLaybyFeeValue);
            this.pnlSummaryWrapper.Controls.Add(this.separatorVertical1);
            this.pnlSummaryWrapper.Controls.Add(this.lblTotalCaption);
            this.pnlSummaryWrapper.Controls.Add(this.lblTotalValue);
            this.pnlSummaryWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSummaryWrapper.Location = new System.Drawing.Point(1, 176);
            this.pnlSummaryWrapper.Margin = new System.Windows.Forms.Padding(1);
            this.pnlSummaryWrapper.Name = "pnlSummaryWrapper";
            this.pnlSummaryWrapper.Padding = new System.Windows.Forms.Padding(2);
            this.pnlSummaryWrapper.Size = new System.Drawing.Size(846, 33);
            this.pnlSummaryWrapper.TabIndex = 5;
            // 
            // lblSubTotalCaption
            // 
            this.lblSubTotalCaption.BackColor = System.Drawing.Color.White;
            this.lblSubTotalCaption.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSubTotalCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubTotalCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSubTotalCaption.Location = new System.Drawing.Point(6, 3);
            this.lblSubTotalCaption.Margin = new System.Windows.Forms.Padding(0);
            this.lblSubTotalCaption.Name = "lblSubTotalCaption";
            this.lblSubTotalCaption.Size = new System.Drawing.Size(100, 27);
            this.lblSubTotalCaption.TabIndex = 10;
            this.lblSubTotalCaption.Text = "SUB_TOTAL";
            this.lblSubTotalCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSubTotalValue
            // 
            this.lblSubTotalValue.BackColor = System.Drawing.Color.White;
            this.lblSubTotalValue.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSubTotalValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubTotalValue.Location = new System.Drawing.Point(106, 3);
            this.lblSubTotalValue.Name = "lblSubTotalValue";
            this.lblSubTotalValue.Size = new System.Drawing.Size(100, 27);
            this.lblSubTotalValue.TabIndex = 9;
            this.lblSubTotalValue.Text = "0.00";
            this.lblSubTotalValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // separatorVertical4
            // 
            this.separatorVertical4._BorderStyle3D = true;
            this.separatorVertical4._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separatorVertical4._SeparatorWidth = 3;
            this.separatorVertical4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separatorVertical4.Dock = System.Windows.Forms.DockStyle.Right;
            this.separatorVertical4.Enabled = false;
            this.separatorVertical4.Location = new System.Drawing.Point(206, 3);
            this.separatorVertical4.Margin = new System.Windows.Forms.Padding(0);
            this.separatorVertical4.Name = "separatorVertical4";
            this.separatorVertical4.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separatorVertical4.Size = new System.Drawing.Size(3, 27);
            this.separatorVertical4.TabIndex = 11;
            this.separatorVertical4.TabStop = false;
            // 
            // lblDiscountCaption
            // 
            this.lblDiscountCaption.BackColor = System.Drawing.Color.White;
            this.lblDiscountCaption.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblDiscountCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiscountCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDiscountCaption.Location = new System.Drawing.Point(209, 3);
            this.lblDiscountCaption.Margin = new System.Windows.Forms.Padding(0);
            this.lblDiscountCaption.Name = "lblDiscountCaption";
            this.lblDiscountCaption.Size = new System.Drawing.Size(90, 27);
            this.lblDiscountCaption.TabIndex = 7;
            this.lblDiscountCaption.Text = "DISCOUNT";
            this.lblDiscountCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDiscountValue
            // 
            this.lblDiscountValue.BackColor = System.Drawing.Color.White;
            this.lblDiscountValue.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblDiscountValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiscountValue.Location = new System.Drawing.Point(299, 3);
            this.lblDiscountValue.Name = "lblDiscountValue";
            this.lblDiscountValue.Size = new System.Drawing.Size(80, 27);
            this.lblDiscountValue.TabIndex = 6;
            this.lblDiscountValue.Text = "0.00";
            this.lblDiscountValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // separatorVertical3
            // 
            this.separatorVertical3._BorderStyle3D = true;
            this.separatorVertical3._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separatorVertical3._SeparatorWidth = 3;
            this.separatorVertical3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separatorVertical3.Dock = System.Windows.Forms.DockStyle.Right;
            this.separatorVertical3.Enabled = false;
            this.separatorVertical3.Location = new System.Drawing.Point(379, 3);
            this.separatorVertical3.Margin = new System.Windows.Forms.Padding(0);
            this.separatorVertical3.Name = "separatorVertical3";
            this.separatorVertical3.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separatorVertical3.Size = new System.Drawing.Size(3, 27);
            this.separatorVertical3.TabIndex = 8;
            this.separatorVertical3.TabStop = false;
            // 
            // lblTaxCaption
            // 
            this.lblTaxCaption.BackColor = System.Drawing.Color.White;
            this.lblTaxCaption.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblTaxCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTaxCaption.Location = new System.Drawing.Point(382, 3);
            this.lblTaxCaption.Margin = new System.Windows.Forms.Padding(0);
            this.lblTaxCaption.Name = "lblTaxCaption";
            this.lblTaxCaption.Size = new System.Drawing.Size(40, 27);
            this.lblTaxCaption.TabIndex = 4;
            this.lblTaxCaption.Text = "TAX";
            this.lblTaxCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTaxValue
            // 
            this.lblTaxValue.BackColor = System.Drawing.Color.White;
            this.lblTaxValue.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblTaxValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxValue.Location = new System.Drawing.Point(422, 3);
            this.lblTaxValue.Name = "lblTaxValue";
            this.lblTaxValue.Size = new System.Drawing.Size(80, 27);
            this.lblTaxValue.TabIndex = 3;
            this.lblTaxValue.Text = "0.00";
            this.lblTaxValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // separatorVertical2
            // 
            this.separatorVertical2._BorderStyle3D = true;
            this.separatorVertical2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separatorVertical2._SeparatorWidth = 3;
            this.separatorVertical2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separatorVertical2.Dock = System.Windows.Forms.DockStyle.Right;
            this.separatorVertical2.Enabled = false;
            this.separatorVertical2.Location = new System.Drawing.Point(502, 3);
            this.separatorVertical2.Margin = new System.Windows.Forms.Padding(0);
            this.separatorVertical2.Name = "separatorVertical2";
            this.separatorVertical2.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separatorVertical2.Size = new System.Drawing.Size(3, 27);
            this.separatorVertical2.TabIndex = 5;
            this.separatorVertical2.TabStop = false;
            // 
            // lblLaybyFeeCaption
            // 
            this.lblLaybyFeeCaption.BackColor = System.Drawing.Color.White;
            this.lblLaybyFeeCaption.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblLaybyFeeCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLaybyFeeCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLaybyFeeCaption.Location = new System.Drawing.Point(505, 3);
            this.lblLaybyFeeCaption.Margin = new System.Windows.Forms.Padding(0);
            this.lblLaybyFeeCaption.Name = "lblLaybyFeeCaption";
            this.lblLaybyFeeCaption.Size = new System.Drawing.Size(95, 27);
            this.lblLaybyFeeCaption.TabIndex = 13;
            this.lblLaybyFeeCaption.Text = "LAYBY_FEE";
            this.lblLaybyFeeCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLaybyFeeValue
            // 
            this.lblLaybyFeeValue.BackColor = System.Drawing.Color.White;
            this.lblLaybyFeeValue.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblLaybyFeeValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLaybyFeeValue.Location = new System.Drawing.Point(600, 3);
            this.lblLaybyFeeValue.Name = "lblLaybyFeeValue";
            this.lblLaybyFeeValue.Size = new System.Drawing.Size(80, 27);
            this.lblLaybyFeeValue.TabIndex = 12;
            this.lblLaybyFeeValue.Text = "0.00";
            this.lblLaybyFeeValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // separatorVertical1
            // 
            this.separatorVertical1._BorderStyle3D = true;
            this.separatorVertical1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separatorVertical1._SeparatorWidth = 3;
            this.separatorVertical1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separatorVertical1.Dock = System.Windows.Forms.DockStyle.Right;
            this.separatorVertical1.Enabled = false;
            this.separatorVertical1.Location = new System.Drawing.Point(680, 3);
            this.separatorVertical1.Margin = new System.Windows.Forms.Padding(0);
            this.separatorVertical1.Name = "separatorVertical1";
            this.separatorVertical1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separatorVertical1.Size = new System.Drawing.Size(3, 27);
            this.separatorVertical1.TabIndex = 2;
            this.separatorVertical1.TabStop = false;
            // 
            // lblTotalCaption
            // 
            this.lblTotalCaption.BackColor = System.Drawing.Color.White;
            this.lblTotalCaption.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblTotalCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTotalCaption.Location = new System.Drawing.Point(683, 3);
            this.lblTotalCaption.Margin = new System.Windows.Forms.Padding(0);
            this.lblTotalCaption.Name = "lblTotalCaption";
            this.lblTotalCaption.Size = new System.Drawing.Size(60, 27);
            this.lblTotalCaption.TabIndex = 1;
            this.lblTotalCaption.Text = "TOTAL";
            this.lblTotalCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalValue
            // 
            this.lblTotalValue.BackColor = System.Drawing.Color.White;
            this.lblTotalValue.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblTotalValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalValue.Location = new System.Drawing.Point(743, 3);
            this.lblTotalValue.Name = "lblTotalValue";
            this.lblTotalValue.Size = new System.Drawing.Size(100, 27);
            this.lblTotalValue.TabIndex = 0;
            this.lblTotalValue.Text = "0.00";
            this.lblTotalValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SaleOrderLaybyCompletionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(850, 600);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "SaleOrderLaybyCompletionDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LAYBY";
            this.Load += new System.EventHandler(this.SaleOrderLaybyCompletionDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblClient.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridPayments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridSummary)).EndInit();
            this.tbPayments.ResumeLayout(false);
            this.tbPayments.PerformLayout();
            this.tblLeft.ResumeLayout(false);
            this.tblRow1.ResumeLayout(false);
            this.tblRow2.ResumeLayout(false);
            this.tblRow3.ResumeLayout(false);
            this.tblRow4.ResumeLayout(false);
            this.tblRow5.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.pnlGridLaybyItemsWrapper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridLaybyItems)).EndInit();
            this.pnlSummaryWrapper.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
