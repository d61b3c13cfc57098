/*
 * Runs a modal payment dialog that splits one restaurant order's bill between guests in one of two
 * ways: equal shares, or by moving order items onto separate guest bills. Load fetches the order,
 * then either restores the split records passed in through OrderPaymentSplitList, which keeps only
 * the matching tab, or seeds two guests on both tabs. Each tab keeps its own guest controls, and
 * on each tab a summary of paid and remaining amounts turns on COMPLETE once the due amount is
 * covered. The item grid and the guest bills share the sold-item objects. Quantities and totals
 * move between them by subtraction and addition, so rows must be updated in step with those
 * objects. COMPLETE fills _PaymentInfoList and closes with DialogResult.OK, and CLOSE returns
 * Cancel.
 */
#region ***** Using *****
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

//
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
//
using FastReport;
using ElteRio.LinkedPOS.Properties;
using ElteRio.LinkedPOS;
#endregion

namespace ElteRio.LinkedPOS
{
    public partial class PaymentReceiptSplitDialog : ThemedForm
    {
        //
        public const int ROW_HEIGHT = 32;
        /// <summary>
        /// Column positions in dgvRestuOrder. They must match the order in which the designer adds
        /// colItemName, colQuantity and colPrice, because cells and header styles are reached by
        /// these indexes throughout the class.
        /// </summary>
        public const int COL_INDEX_NAME = 0;
        public const int COL_INDEX_QTY = 1;
        public const int COL_INDEX_PRICE = 2;
        //
        public const int CELL_INDEX_CURRENCY = 0;
        public const int CELL_INDEX_DUEAMOUNT = 1;
        public const int CELL_INDEX_PAIDAMOUNT = 2;
        public const int CELL_INDEX_LOCALAMOUNT = 3;
        //
        public static SortedList<int, VMAccountingFX> vmMultiCurrencies = null;

        #region ====== Internal Variables ======
        /// <summary>
        /// The order being split. Load reloads it by _RestuOrderId through CClientContext, and the
        /// items-split clear reloads it again, so any object a caller sets beforehand is replaced
        /// by a fresh instance.
        /// </summary>
        private VMRestuOrder m_RestuOrder = null;
        //
        private string m_RestuOrderId = "";
        /// <summary>
        /// Precision used when the equal-split tab compares paid and due amounts. Both sides are
        /// rounded to this many places before the check, so a sum like 99.999 counts as 100.00 at
        /// the default of 2.
        /// </summary>
        private int m_DecimalPlaces = 2;
        /// <summary>
        /// Amount the guests must cover. It seeds TotalAmount and BalanceAmount on both summary
        /// controls and is the threshold that enables the COMPLETE buttons, so it must be set
        /// before the dialog is shown.
        /// </summary>
        private decimal m_DueAmount = decimal.Zero;

        /// <summary>
        /// Numeric value behind _AmountStr. The string setter overwrites it whenever the new text
        /// parses as a decimal.
        /// </summary>
        private decimal m_Amount = decimal.Zero;
        private string m_AmountStr = "0";
        /// <summary>
        /// Running sum of split totals already paid on the active tab. AddEqualPayment adds to
        /// whatever the caller set, and the completion handlers and the clear buttons recompute it
        /// from scratch.
        /// </summary>
        private decimal m_PaidSettledAmount = decimal.Zero;
        private decimal m_UnpaidUnsettledAmount = decimal.Zero;
        private decimal m_ChangeReturnedAsCash = decimal.Zero;
        private decimal m_TotalAmount = decimal.Zero;
        /// <summary>
        /// Reset to zero when an equal-split payment completes and to m_DueAmount by the
        /// equal-split clear; the summary control's own BalanceAmount is what the dialog displays.
        /// </summary>
        private decimal m_BalanceAmount = decimal.Zero;

        //
        private List<VMPaymentInfo> m_PaymentInfoList = new List<VMPaymentInfo>();

        //
        private VMAccounts m_Customer = null;
        /// <summary>
        /// When set, the heading shows the reservation's floor and unit names instead of the
        /// customer name.
        /// </summary>
        private VMPropertyReservations m_PropertyReservation = null;

        //
        private SortedList<int, VMRestuOrderPaymentSplit> m_OrderPaymentSplitList = null;

        /// <summary>
        /// Fonts for grid headers, main item rows and indented modifier rows. They are created once
        /// per dialog and shared by every cell that uses them.
        /// </summary>
        private Font HeaderFont = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        private Font PrimaryCellFont = new Font("Arial", 11, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        private Font SecondaryCellFont = new Font("Arial", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        /// <summary>
        /// Back colour painted over every row of the group the user selected in the item grid.
        /// </summary>
        private Color m_RowHighlightColor = ColorTranslator.FromHtml("#75C2FF");

        /// <summary>
        /// Only the BackColor and ForeColor of these two styles are read.
        /// HighlightRestuSaleOrderItemsGroup copies them onto groups at even and odd positions to
        /// give alternating group shading.
        /// </summary>
        private DataGridViewCellStyle RowDefaultCellStyle = new DataGridViewCellStyle() { Alignment = DataGridViewContentAlignment.MiddleLeft, BackColor = System.Drawing.SystemColors.ControlLightLight, ForeColor = System.Drawing.SystemColors.ControlDarkDark, SelectionBackColor = System.Drawing.SystemColors.Highlight, SelectionForeColor = System.Drawing.SystemColors.HighlightText, WrapMode = DataGridViewTriState.False };
        private DataGridViewCellStyle RowAlternativeCellStyle = new DataGridViewCellStyle() { Alignment = DataGridViewContentAlignment.MiddleLeft, BackColor = System.Drawing.Color.Azure, ForeColor = System.Drawing.SystemColors.ControlDarkDark, SelectionBackColor = System.Drawing.SystemColors.Highlight, SelectionForeColor = System.Drawing.SystemColors.HighlightText, WrapMode = DataGridViewTriState.False };

        //
        private List<UserControl> m_EqualSplitControlsList = new List<UserControl>();

        /// <summary>
        /// Item groups whose rows are currently in the grid. A group leaves this list when its
        /// whole quantity moves to a guest bill and returns when the item is deleted from that
        /// bill; its position here drives the alternating colour.
        /// </summary>
        private List<RestuSaleOrderItemsGroup> m_RestuOrderItemGroups = new List<RestuSaleOrderItemsGroup>();
        /// <summary>
        /// Maps each guest tab on the items-split side to the control inside it. Removing a guest
        /// removes both the tab and its entry, so the two stay in step.
        /// </summary>
        private Dictionary<TabPage, SplitPaymentControl> m_ItemsSplitControlsList = new Dictionary<TabPage, SplitPaymentControl>();
        #endregion



        #region ====== Public Properties ======


        public VMRestuOrder _RestuOrder
        {
            get { return this.m_RestuOrder; }
            set { this.m_RestuOrder = value; }
        }


        public string _RestuOrderId
        {
            get { return this.m_RestuOrderId; }
            set { this.m_RestuOrderId = value; }
        }

        /// <summary>
        /// Due amount for the whole order. It must be assigned before Load, which copies it into
        /// both summaries and into every items-split guest control.
        /// </summary>
        public decimal _DueAmount
        {
            get { return this.m_DueAmount; }
            set { this.m_DueAmount = value; }
        }

        /// <summary>
        /// Rounding precision for the equal-split paid-versus-due check; it does not affect the
        /// items-split tab, which compares unrounded sums.
        /// </summary>
        public int DecimalPlaces
        {
            get { return this.m_DecimalPlaces; }
            set { this.m_DecimalPlaces = value; }
        }

        /// <summary>
        /// Amount to paid which is actual cash change including remarks.
        /// </summary>
        public decimal _Amount
        {
            get { return this.m_Amount; }
            set { this.m_Amount = value; }
        }

        /// <summary>
        /// Normalizes the typed amount text and keeps _Amount in sync with it. Blank text becomes
        /// "0"; text such as "0.5" is kept; a leading zero followed by more digits is dropped, so
        /// "05" becomes "5" and "00" becomes "0". Only one leading zero is removed per assignment.
        /// </summary>
        private string _AmountStr
        {
            get { return this.m_AmountStr; }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                    this.m_AmountStr = "0";
                else if (value.IndexOf("0") == 0 && value.IndexOf(".") == 1)
                    this.m_AmountStr = value;
                else if (value.IndexOf("0") == 0 && value.Length > 1)
                    this.m_AmountStr = value.Substring(1);
                else
                    this.m_AmountStr = value;

                // Only text that parses as a decimal updates _Amount. Text too large for decimal
                // raises an error message instead, and any other unparsable text leaves _Amount
                // unchanged without a message.
                if (CTypeHelper.IsDecimal(_AmountStr))
                {
                    // The current _Amount is passed as the fallback, so a failed conversion keeps
                    // the previous value.
                    _Amount = CTypeHelper.ToDecimal(_AmountStr, _Amount).Value;
                }
                else if (CTypeHelper.IsGreaterThanMaximum(_AmountStr, decimal.MaxValue))
                {
                    Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_MUST_BE_LT", "Value of {0} must be less than {1}."), CLocale.GetTextByName("QUANTITY", "Quantity"), decimal.MaxValue));
                }
            }
        }

        /// <summary>
        /// Amount already received and settled against the due amount.
        /// </summary>
        public decimal _PaidSettledAmount
        {
            get { return this.m_PaidSettledAmount; }
            set { this.m_PaidSettledAmount = value; }
        }

        /// <summary>
        /// Amount received and unsettled (remarks) against the due amount.
        /// </summary>
        public decimal _UnpaidUnsettledAmount
        {
            get { return this.m_UnpaidUnsettledAmount; }
            set { this.m_UnpaidUnsettledAmount = value; }
        }

        /// <summary>
        /// The balance amount to return as cash in local currency OR the balance amount to be unpaid/unsettled/remarked partially or fully.
        /// </summary>
        public decimal _ChangeReturnedAsCash
        {
            get { return this.m_ChangeReturnedAsCash; }
            set { this.m_ChangeReturnedAsCash = value; }
        }

        public decimal _TotalAmount
        {
            get { return this.m_TotalAmount; }
            set { this.m_TotalAmount = value; }
        }

        public decimal _BalanceAmount
        {
            get { return this.m_BalanceAmount; }
            set { this.m_BalanceAmount = value; }
        }

        /// <summary>
        /// Read-only view of the payment records. A COMPLETE handler clears the list and refills it
        /// just before closing with OK, so callers should read it only after that result.
        /// </summary>
        public List<VMPaymentInfo> _PaymentInfoList
        {
            get { return this.m_PaymentInfoList; }
        }

        /// <summary>
        /// Setting a customer also puts the account name in the heading. Assigning null stores null
        /// but leaves the previous heading text in place.
        /// </summary>
        public VMAccounts Customer
        {
            get { return this.m_Customer; }
            set
            {
                this.m_Customer = value;

                // The designer creates lblHeading in InitializeComponent; this guard covers
                // assignments made before that has run.
                if (this.lblHeading != null)
                {
                    if (this.m_Customer != null)
                        this.lblHeading._DisplayText = this.m_Customer.AccountName;
                }
            }
        }

        /// <summary>
        /// Overrides the heading with "floor/unit". Whichever of Customer or PropertyReservation is
        /// set last wins the heading text.
        /// </summary>
        public VMPropertyReservations PropertyReservation
        {
            get { return this.m_PropertyReservation; }
            set
            {
                this.m_PropertyReservation = value;

                if (this.lblHeading != null)
                {
                    if (this.m_PropertyReservation != null)
                        this.lblHeading._DisplayText = this.m_PropertyReservation.PropertyFloorName + "/" + this.m_PropertyReservation.PropertyUnitName;
                }
            }
        }

        /// <summary>
        /// Existing split records for this order, keyed by the caller. A non-empty list makes Load
        /// restore that split instead of starting a new one, and the first entry's PaymentSplitType
        /// decides which tab is kept.
        /// </summary>
        public SortedList<int, VMRestuOrderPaymentSplit> OrderPaymentSplitList
        {
            get { return this.m_OrderPaymentSplitList; }
            set { this.m_OrderPaymentSplitList = value; }
        }
        #endregion

        #region ====== Constructors ======

        public PaymentReceiptSplitDialog()
        {
            // Applied before InitializeComponent so the locale layout is in effect when the
            // designer controls are created.
            CLocale.SetLayout(this);

            InitializeComponent();

            // The designer header texts NAME, QTY and PRICE are used as lookup keys and replaced
            // by their localized text. The numeric columns get right-aligned headers to line up
            // with their right-aligned cells.
            this.dgvRestuOrder.Columns[COL_INDEX_NAME].HeaderCell.Style.Font = this.HeaderFont;
            this.dgvRestuOrder.Columns[COL_INDEX_NAME].HeaderText = CLocale.GetTextByName(this.dgvRestuOrder.Columns[COL_INDEX_NAME].HeaderText);

            this.dgvRestuOrder.Columns[COL_INDEX_QTY].HeaderCell.Style.Font = this.HeaderFont;
            this.dgvRestuOrder.Columns[COL_INDEX_QTY].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvRestuOrder.Columns[COL_INDEX_QTY].HeaderText = CLocale.GetTextByName(this.dgvRestuOrder.Columns[COL_INDEX_QTY].HeaderText);

            this.dgvRestuOrder.Columns[COL_INDEX_PRICE].HeaderCell.Style.Font = this.HeaderFont;
            this.dgvRestuOrder.Columns[COL_INDEX_PRICE].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvRestuOrder.Columns[COL_INDEX_PRICE].HeaderText = CLocale.GetTextByName(this.dgvRestuOrder.Columns[COL_INDEX_PRICE].HeaderText);
        }
        #endregion

        #region ====== Form Events ======
        private void PaymentReceiptSplitDialog_Load(object sender, EventArgs e)
        {
            // Skips all data loading while the form is shown in the designer, where no client
            // context or order is available.
            if (this.DesignMode == true) return;

            this.Text = CLocale.GetTextByName(this.Text);

            // Sends the current _Amount through the string setter so the text form and the numeric
            // value start out normalized together.
            this._AmountStr = this._Amount.ToString();

            lblEqualSplitGuests.Text = CLocale.GetTextByName(lblEqualSplitGuests.Text);

            lblItemsSplitGuests.Text = CLocale.GetTextByName(lblItemsSplitGuests.Text);

            // Both summaries start as nothing paid and the whole due amount outstanding; the
            // restore branch below may raise the equal-split paid figure afterwards.
            this.ctrlEqualSplitSummary.TotalAmount = this.m_DueAmount;
            this.ctrlEqualSplitSummary.PaidAmount = decimal.Zero;
            this.ctrlEqualSplitSummary.BalanceAmount = this.m_DueAmount;

            this.ctrlItemsSplitSummary.TotalAmount = this.m_DueAmount;
            this.ctrlItemsSplitSummary.PaidAmount = decimal.Zero;
            this.ctrlItemsSplitSummary.BalanceAmount = this.m_DueAmount;

            // Reloads the order by id, which replaces m_RestuOrder, so the grand totals used for
            // the share calculations come from this fetch.
            CClientContext.Current.LinkedPOS.GetRestuOrder(this._RestuOrderId, null, ref this.m_RestuOrder);
            // Two guests is the minimum; a restored split with more than two records uses its
            // record count instead. A restored list of one or two records still shows two guests.
            int splitCount = 2;
            if (this.OrderPaymentSplitList?.Count > 0)
            {
                KeyValuePair<int, VMRestuOrderPaymentSplit> splitItem = this.OrderPaymentSplitList.FirstOrDefault();
                VMRestuOrderPaymentSplit splitPayment = splitItem.Value;

                // The guest count comes from the number of records, not from their GuestNumber
                // values, so the loop below expects numbers 1 through that count.
                if (this.OrderPaymentSplitList.Count > 2)
                {
                    splitCount = this.OrderPaymentSplitList.Count;
                }

                // The first record decides the split type for the whole restore. Only the matching
                // tab stays and the other is removed, so the user cannot switch methods for a
                // split that already exists.
                if (splitPayment.PaymentSplitType == (int)enSplitPaymentType.EQUAL_SPLIT)
                {
                    // Removing the other page and shrinking the header size to 0 by 1 leaves a
                    // single page with its tab strip effectively hidden.
                    this.ctrlTabEqualAndSplitPayments.TabPages.Remove(this.tabItemsSplit);
                    this.ctrlTabEqualAndSplitPayments.ItemSize = new Size(0, 1);

                    //Equal Split Tab
                    this.btnEqualSplitRemoveGuest.Enabled = false;
                    // Add and remove stay disabled, so a restored equal split keeps the guest
                    // count it was saved with.
                    this.lblEqualSplitGuestCount.Text = splitCount.ToString();
                    this.btnEqualSplitAddGuest.Enabled = false;

                    // The first record's share figures become the template for any guest number
                    // that has no saved record; every guest in an equal split carries the same
                    // share.
                    decimal SplitGrandSubTotal = splitPayment.SplitSubTotal;
                    decimal SplitGrandDiscountAmount = splitPayment.SplitDiscount;
                    decimal SplitGrandTaxableSubTotal = splitPayment.SplitTaxableSubTotal;
                    decimal SplitGrandTaxAmount = splitPayment.SplitTax;
                    decimal SplitTip = splitPayment.SplitTip;
                    decimal SplitDeliveryCharges = splitPayment.SplitCharges;
                    decimal SplitGrandTotal = splitPayment.SplitTotal;
                    decimal SplitTotalAmount = splitPayment.TotalAmount;

                    // Guests are added in number order, 1 upward, so their controls stack top to
                    // bottom in that order. Every saved record whose GuestNumber equals g is
                    // added, so duplicate numbers produce duplicate controls.
                    for (int g = 1; g <= splitCount; g++)
                    {
                        bool containsGuestPayment = false;
                        VMRestuOrderPaymentSplit grPayment = null;

                        // Each saved record passes through AddEqualPayment, which adds its
                        // SplitTotal to m_PaidSettledAmount when it already has a payment mode.
                        foreach (KeyValuePair<int, VMRestuOrderPaymentSplit> splittedItm in this.OrderPaymentSplitList)
                        {
                            grPayment = splittedItm.Value;
                            if (grPayment.GuestNumber == g)
                            {
                                containsGuestPayment = true;
                                this.AddEqualPayment(grPayment);
                            }
                        }

                        // A guest number with no saved record gets a new unpaid record built from
                        // the template figures and a generated id, so the panel always shows
                        // splitCount guests.
                        if (!containsGuestPayment)
                        {
                            VMRestuOrderPaymentSplit guestPayment = new VMRestuOrderPaymentSplit();
                            guestPayment.RestuOrderPaymentSplitIdPK = Guid.NewGuid().ToString();
                            guestPayment.RestuOrderIdFK = this._RestuOrderId;
                            guestPayment.GuestCount = splitCount;
                            guestPayment.GuestNumber = g;
                            guestPayment.GuestName = CLocale.GetTextByName("GUEST") + g.ToString();

                            guestPayment.SplitSubTotal = SplitGrandSubTotal;
                            guestPayment.SplitDiscount = SplitGrandDiscountAmount;
                            guestPayment.SplitTaxableSubTotal = SplitGrandTaxableSubTotal;
                            guestPayment.SplitTax = SplitGrandTaxAmount;
                            guestPayment.SplitTip = SplitTip;
                            guestPayment.SplitCharges = SplitDeliveryCharges;
                            guestPayment.SplitTotal = SplitGrandTotal;
                            guestPayment.TotalAmount = SplitTotalAmount;

                            this.AddEqualPayment(guestPayment);
                        }
                    }
                    // m_PaidSettledAmount now includes every restored paid share. For example, a
                    // due of 90 with two of three 30 shares paid shows paid 60 and balance 30, and
                    // COMPLETE stays disabled until the third is paid.
                    this.ctrlEqualSplitSummary.PaidAmount = this.m_PaidSettledAmount;
                    this.ctrlEqualSplitSummary.BalanceAmount = (this.m_DueAmount - this.m_PaidSettledAmount);
                    // Comparing rounded values lets shares from an uneven division still complete:
                    // 100 split three ways sums to 99.9999… which rounds to 100.00.
                    this.btnEqualSplitComplete.Enabled = (Math.Round(this.ctrlEqualSplitSummary.PaidAmount, this.m_DecimalPlaces) >= Math.Round(this.m_DueAmount, this.m_DecimalPlaces));
                }
                else
                {
                    // Any type other than EQUAL_SPLIT is restored as an items split, with the
                    // equal tab removed and the strip hidden in the same way.
                    this.ctrlTabEqualAndSplitPayments.TabPages.Remove(this.tabEqualSplit);
                    this.ctrlTabEqualAndSplitPayments.ItemSize = new Size(0, 1);

                    // The grid must be filled before the guest bills are added, because
                    // AddItemsSplitPayment takes each saved item's quantity out of the matching
                    // grid row.
                    this.LoadSoldItems();

                    // Bills are rebuilt in guest number order so the tabs read 1, 2, 3…; each
                    // AddItemsSplitPayment call also resets the guest-count label to the current
                    // number of tabs.
                    for (int g = 1; g <= splitCount; g++)
                    {
                        foreach (KeyValuePair<int, VMRestuOrderPaymentSplit> splpay in this.OrderPaymentSplitList)
                        {
                            if (splpay.Value.GuestNumber == g)
                            {
                                this.AddItemsSplitPayment(splpay.Value);
                            }
                        }
                    }
                    // AddItemsSplitPayment leaves the last added tab selected; this moves the
                    // selection back to the first guest.
                    this.ctrlTabSplittedPayments.SelectedTab = this.ctrlTabSplittedPayments.TabPages[0];
                    if (this.dgvRestuOrder.Rows.Count > 0)
                    {
                        this.dgvRestuOrder.CurrentCell = this.dgvRestuOrder.Rows[0].Cells[0];
                    }
                    // The move button is usable only when the grid has a current row, which is
                    // false once every item has gone to a bill.
                    this.btnAddToItemSplitPayment.Enabled = (this.dgvRestuOrder.CurrentRow != null);
                }
            }
            else
            {
                //Equal Split Tab
                this.btnEqualSplitRemoveGuest.Enabled = false;

                // New split: every order figure is divided by two. For example, a GrandTotal of
                // 85.50 gives each guest a SplitTotal of 42.75, while TotalAmount keeps the full
                // 85.50.
                decimal SplitGrandSubTotal = this.m_RestuOrder.GrandSubTotal / splitCount;
                decimal SplitGrandDiscountAmount = this.m_RestuOrder.GrandDiscountAmount / splitCount;
                decimal SplitGrandTaxableSubTotal = this.m_RestuOrder.GrandTaxableSubTotal / splitCount;
                decimal SplitGrandTaxAmount = this.m_RestuOrder.GrandTaxAmount / splitCount;
                decimal SplitTip = this.m_RestuOrder.Tip / splitCount;
                decimal SplitDeliveryCharges = this.m_RestuOrder.DeliveryCharges / splitCount;
                decimal SplitGrandTotal = this.m_RestuOrder.GrandTotal / splitCount;

                //Add 2 Guests for Splitting
                VMRestuOrderPaymentSplit guest1Payment = new VMRestuOrderPaymentSplit();
                guest1Payment.RestuOrderPaymentSplitIdPK = Guid.NewGuid().ToString();
                guest1Payment.RestuOrderIdFK = this._RestuOrderId;
                guest1Payment.GuestCount = 2;
                guest1Payment.GuestNumber = 1;
                guest1Payment.GuestName = CLocale.GetTextByName("GUEST") + "1";

                guest1Payment.SplitSubTotal = SplitGrandSubTotal;
                guest1Payment.SplitDiscount = SplitGrandDiscountAmount;
                guest1Payment.SplitTaxableSubTotal = SplitGrandTaxableSubTotal;
                guest1Payment.SplitTax = SplitGrandTaxAmount;
                guest1Payment.SplitTip = SplitTip;
                guest1Payment.SplitCharges = SplitDeliveryCharges;
                guest1Payment.SplitTotal = SplitGrandTotal;
                // TotalAmount holds the full order total on each share record, while SplitTotal
                // holds that guest's portion.
                guest1Payment.TotalAmount = this.m_RestuOrder.GrandTotal;

                this.AddEqualPayment(guest1Payment);

                VMRestuOrderPaymentSplit guest2Payment = new VMRestuOrderPaymentSplit();
                guest2Payment.RestuOrderPaymentSplitIdPK = Guid.NewGuid().ToString();
                guest2Payment.RestuOrderIdFK = this._RestuOrderId;
                guest2Payment.GuestCount = 2;
                guest2Payment.GuestNumber = 2;
                guest2Payment.GuestName = CLocale.GetTextByName("GUEST") + "2";

                guest2Payment.SplitSubTotal = SplitGrandSubTotal;
                guest2Payment.SplitDiscount = SplitGrandDiscountAmount;
                guest2Payment.SplitTaxableSubTotal = SplitGrandTaxableSubTotal;
                guest2Payment.SplitTax = SplitGrandTaxAmount;
                guest2Payment.SplitTip = SplitTip;
                guest2Payment.SplitCharges = SplitDeliveryCharges;
                guest2Payment.SplitTotal = SplitGrandTotal;
                guest2Payment.TotalAmount = this.m_RestuOrder.GrandTotal;

                this.AddEqualPayment(guest2Payment);

                //Items Split Tab
                this.LoadSoldItems();

                // Both tabs are prepared for a new split: two empty item bills are created whose
                // TotalAmount is the full due amount. The user picks a method by paying on one tab
                // or by switching to the items tab, which removes the equal tab.
                VMRestuOrderPaymentSplit guest1Items = new VMRestuOrderPaymentSplit() { GuestNumber = 1, GuestName = CLocale.GetTextByName("GUEST") + "1", GuestCount = 2 };
                guest1Items.RestuOrderPaymentSplitIdPK = Guid.NewGuid().ToString();
                guest1Items.RestuOrderIdFK = this._RestuOrderId;
                guest1Items.PaymentSplitType = (int)enSplitPaymentType.ITEM_SPLIT;
                // Items-split records start with no SplitTotal; their totals come from the items
                // moved onto them.
                guest1Items.TotalAmount = _DueAmount;
                this.AddItemsSplitPayment(guest1Items);

                VMRestuOrderPaymentSplit guest2Items = new VMRestuOrderPaymentSplit() { GuestNumber = 2, GuestName = CLocale.GetTextByName("GUEST") + "2", GuestCount = 2 };
                guest2Items.RestuOrderPaymentSplitIdPK = Guid.NewGuid().ToString();
                guest2Items.RestuOrderIdFK = this._RestuOrderId;
                guest2Items.PaymentSplitType = (int)enSplitPaymentType.ITEM_SPLIT;
                guest2Items.TotalAmount = _DueAmount;
                this.AddItemsSplitPayment(guest2Items);

                //
                this.ctrlTabSplittedPayments.SelectedTab = this.ctrlTabSplittedPayments.TabPages[0];
                // Selects the first grid row so the move button has a current item to act on.
                if (this.dgvRestuOrder.Rows.Count > 0)
                {
                    this.dgvRestuOrder.CurrentCell = this.dgvRestuOrder.Rows[0].Cells[0];
                }
                this.btnAddToItemSplitPayment.Enabled = (this.dgvRestuOrder.CurrentRow != null);
            }
        }

        private void ctrlTabSplit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Entering the items tab is one-way. The equal tab is removed and the strip hidden, so
            // the equal split can no longer be chosen in this dialog.
            if (this.ctrlTabEqualAndSplitPayments.SelectedTab == this.tabItemsSplit)
            {
                this.ctrlTabEqualAndSplitPayments.TabPages.Remove(this.tabEqualSplit);
                this.ctrlTabEqualAndSplitPayments.ItemSize = new Size(0, 1);

                if (this.dgvRestuOrder.Rows.Count > 0)
                {
                    this.dgvRestuOrder.CurrentCell = this.dgvRestuOrder.Rows[0].Cells[0];
                }
                this.btnAddToItemSplitPayment.Enabled = (this.dgvRestuOrder.CurrentRow != null);
            }
        }

        #endregion

        #region ====== Equal Split Panel Events ======

        /// <summary>
        /// Drops the highest-numbered equal-split guest and spreads the order totals over the
        /// guests that remain. The count never goes below two.
        /// </summary>
        private void btnEqualSplitRemoveGuest_Click(object sender, EventArgs e)
        {
            // The visible label is the source of the guest count. If its text does not parse, 2 is
            // passed as the default, which makes the handler return without change.
            int grCount = CTypeHelper.ToInt32(this.lblEqualSplitGuestCount.Text, 2).Value;

            this.btnEqualSplitRemoveGuest.Enabled = (grCount > 2);

            // With two guests nothing is removed; the button state was already refreshed above.
            if (grCount <= 2)
                return;

            grCount--;
            this.lblEqualSplitGuestCount.Text = grCount.ToString();

            this.btnEqualSplitRemoveGuest.Enabled = (grCount > 2);


            // AddEqualPayment appends a guest control and then its spacer, so the last two list
            // entries are the newest guest's spacer and control. Both are removed from the panel
            // and the list, spacer first.
            this.pnlEqualSplitPaymentWrapper.Controls.Remove(m_EqualSplitControlsList[(m_EqualSplitControlsList.Count - 1)]);
            this.m_EqualSplitControlsList.RemoveAt((m_EqualSplitControlsList.Count - 1));

            this.pnlEqualSplitPaymentWrapper.Controls.Remove(m_EqualSplitControlsList[(m_EqualSplitControlsList.Count - 1)]);
            this.m_EqualSplitControlsList.RemoveAt((m_EqualSplitControlsList.Count - 1));


            // Shares are recomputed from the order's grand figures for the new count. For example,
            // a GrandTotal of 120 with the count going from 4 to 3 raises each SplitTotal from 30
            // to 40.
            decimal SplitGrandSubTotal = this.m_RestuOrder.GrandSubTotal / grCount;
            decimal SplitGrandDiscountAmount = this.m_RestuOrder.GrandDiscountAmount / grCount;
            decimal SplitGrandTaxableSubTotal = this.m_RestuOrder.GrandTaxableSubTotal / grCount;
            decimal SplitGrandTaxAmount = this.m_RestuOrder.GrandTaxAmount / grCount;
            decimal SplitTip = this.m_RestuOrder.Tip / grCount;
            decimal SplitGrandTotal = this.m_RestuOrder.GrandTotal / grCount;

            EqualSplitPaymentControl eqSplitPmctrl = null;
            // Only EqualSplitPaymentControl children are updated; spacers fail the cast and are
            // skipped. Each control's record is changed in place and ApplyProperties is called so
            // the control shows the new figures.
            foreach (Control ctrl in this.pnlEqualSplitPaymentWrapper.Controls)
            {
                eqSplitPmctrl = ctrl as EqualSplitPaymentControl;
                if (eqSplitPmctrl != null)
                {
                    eqSplitPmctrl.SplitPayment.GuestCount = grCount;

                    eqSplitPmctrl.SplitPayment.SplitSubTotal = SplitGrandSubTotal;
                    eqSplitPmctrl.SplitPayment.SplitDiscount = SplitGrandDiscountAmount;
                    eqSplitPmctrl.SplitPayment.SplitTaxableSubTotal = SplitGrandTaxableSubTotal;
                    eqSplitPmctrl.SplitPayment.SplitTax = SplitGrandTaxAmount;
                    eqSplitPmctrl.SplitPayment.SplitTip = SplitTip;
                    eqSplitPmctrl.SplitPayment.SplitTotal = SplitGrandTotal;

                    //
                    eqSplitPmctrl.ApplyProperties();
                }
            }
        }

        /// <summary>
        /// Adds one equal-split guest. Every existing control is re-priced to the smaller share
        /// first, then a new control is appended for the new guest number.
        /// </summary>
        private void btnEqualSplitAddGuest_Click(object sender, EventArgs e)
        {
            int grCount = CTypeHelper.ToInt32(this.lblEqualSplitGuestCount.Text, 2).Value;

            // There is no upper limit on the count. For example, going from 3 to 4 guests with a
            // GrandTotal of 100 sets every SplitTotal to 25.
            grCount++;
            this.lblEqualSplitGuestCount.Text = grCount.ToString();

            // Decimal division keeps up to 28 significant digits, so uneven shares such as 100 / 3
            // are stored unrounded; the completion check rounds the paid sum.
            decimal SplitGrandSubTotal = this.m_RestuOrder.GrandSubTotal / grCount;
            decimal SplitGrandDiscountAmount = this.m_RestuOrder.GrandDiscountAmount / grCount;
            decimal SplitGrandTaxableSubTotal = this.m_RestuOrder.GrandTaxableSubTotal / grCount;
            decimal SplitGrandTaxAmount = this.m_RestuOrder.GrandTaxAmount / grCount;
            decimal SplitTip = this.m_RestuOrder.Tip / grCount;
            decimal SplitDeliveryCharges = this.m_RestuOrder.DeliveryCharges / grCount;
            decimal SplitGrandTotal = this.m_RestuOrder.GrandTotal / grCount;

            EqualSplitPaymentControl eqSplitPmctrl = null;
            foreach (Control ctrl in this.pnlEqualSplitPaymentWrapper.Controls)
            {
                eqSplitPmctrl = ctrl as EqualSplitPaymentControl;
                if (eqSplitPmctrl != null)
                {
                    eqSplitPmctrl.SplitPayment.GuestCount = grCount;

                    eqSplitPmctrl.SplitPayment.SplitSubTotal = SplitGrandSubTotal;
                    eqSplitPmctrl.SplitPayment.SplitDiscount = SplitGrandDiscountAmount;
                    eqSplitPmctrl.SplitPayment.SplitTaxableSubTotal = SplitGrandTaxableSubTotal;
                    eqSplitPmctrl.SplitPayment.SplitTax = SplitGrandTaxAmount;
                    eqSplitPmctrl.SplitPayment.SplitTip = SplitTip;
                    eqSplitPmctrl.SplitPayment.SplitCharges = SplitDeliveryCharges;
                    eqSplitPmctrl.SplitPayment.SplitTotal = SplitGrandTotal;

                    //
                    eqSplitPmctrl.ApplyProperties();
                }
            }

            // The new guest's number equals the new count, which matches the label and is the
            // control that the remove button deletes first.
            this.AddEqualPayment(new VMRestuOrderPaymentSplit()
            {
                RestuOrderPaymentSplitIdPK = Guid.NewGuid().ToString(),
                RestuOrderIdFK = this._RestuOrderId,
                GuestCount = grCount,
                GuestNumber = grCount,
                GuestName = CLocale.GetTextByName("GUEST") + grCount.ToString(),

                SplitSubTotal = SplitGrandSubTotal,
                SplitDiscount = SplitGrandDiscountAmount,
                SplitTaxableSubTotal = SplitGrandTaxableSubTotal,
                SplitTax = SplitGrandTaxAmount,
                SplitTip = SplitTip,
                SplitCharges = SplitDeliveryCharges,
                SplitTotal = SplitGrandTotal,
                TotalAmount = this.m_DueAmount
            });

            // Removal becomes possible once there are more than two guests.
            this.btnEqualSplitRemoveGuest.Enabled = (grCount > 2);
        }

        /// <summary>
        /// Wraps one share record in a guest control, adds it below the existing guests and
        /// subscribes to its completion event. Records that already carry a payment mode count as
        /// paid immediately.
        /// </summary>
        private void AddEqualPayment(VMRestuOrderPaymentSplit _SplitPayment)
        {
            EqualSplitPaymentControl equalSplitPayControl = new EqualSplitPaymentControl(_SplitPayment);
            equalSplitPayControl._RestuOrder = this._RestuOrder;
            equalSplitPayControl._Customer = this.Customer;
            this.pnlEqualSplitPaymentWrapper.Controls.Add(equalSplitPayControl);
            // Docked controls are laid out from the end of the Controls collection toward its
            // start. Moving each new control to index 0 therefore places it below the ones added
            // earlier, so guests read 1, 2, 3 from the top.
            equalSplitPayControl.Dock = DockStyle.Top;
            this.pnlEqualSplitPaymentWrapper.Controls.SetChildIndex(equalSplitPayControl, 0);

            // The handler recomputes the paid figure from all guest controls whenever any one of
            // them reports a completed payment.
            equalSplitPayControl.OnEqualSplitPaymentCompleted += OnEqualSplitPaymentCompleted_Handler;

            m_EqualSplitControlsList.Add(equalSplitPayControl);

            // Every guest control is followed by a spacer; the remove-guest handler relies on this
            // pairing when it drops the last two list entries.
            AddEqualSplitSpacer();

            // Adds to the running paid figure without resetting it, so calling this for an
            // already-counted paid record would count it twice until the completion handler
            // recomputes the total.
            if (_SplitPayment.PaymentModeIdFK > default(int))
                this.m_PaidSettledAmount += _SplitPayment.SplitTotal;
        }

        /// <summary>
        /// Adds a 2-pixel gap below the latest guest control and records it in
        /// m_EqualSplitControlsList so it is removed together with that guest.
        /// </summary>
        private void AddEqualSplitSpacer()
        {
            Spacer spacer = new Spacer() { Height = 2 };
            this.pnlEqualSplitPaymentWrapper.Controls.Add(spacer);
            spacer.Dock = DockStyle.Top;
            this.pnlEqualSplitPaymentWrapper.Controls.SetChildIndex(spacer, 0);

            // Docking can resize the spacer; this handler sets the height back to 2 on every size
            // change.
            spacer.SizeChanged += new EventHandler(
                delegate (object sndr, EventArgs evt)
                {
                    Spacer s = sndr as Spacer;
                    if (s != null)
                    {
                        s.Height = 2;
                    }
                }
            );

            m_EqualSplitControlsList.Add(spacer);
        }

        /// <summary>
        /// Runs after any guest control reports a completed payment. It freezes the guest count and
        /// rebuilds the paid and balance figures from the state of every control.
        /// </summary>
        private void OnEqualSplitPaymentCompleted_Handler(EqualSplitPaymentControl eqSplitPaymentControl)
        {
            this.btnEqualSplitRemoveGuest.Enabled = false;
            this.btnEqualSplitAddGuest.Enabled = false;

            // The total is rebuilt from zero, so repeated completion events never double-count a
            // share.
            this.m_PaidSettledAmount = default(decimal);
            this.m_BalanceAmount = default(decimal);

            EqualSplitPaymentControl eqSplitPaymentCtrl = null;
            // A guest counts as paid when its record's PaymentModeIdFK is greater than zero; its
            // SplitTotal is what gets added.
            foreach (Control ctrl in this.pnlEqualSplitPaymentWrapper.Controls)
            {
                eqSplitPaymentCtrl = ctrl as EqualSplitPaymentControl;
                if (eqSplitPaymentCtrl != null)
                {
                    if (eqSplitPaymentCtrl.SplitPayment != null)
                    {
                        if (eqSplitPaymentCtrl.SplitPayment.PaymentModeIdFK > default(int))
                            this.m_PaidSettledAmount += eqSplitPaymentCtrl.SplitPayment.SplitTotal;
                    }
                }
            }

            this.ctrlEqualSplitSummary.PaidAmount = this.m_PaidSettledAmount;
            this.ctrlEqualSplitSummary.BalanceAmount = (this.m_DueAmount - this.m_PaidSettledAmount);

            // The displayed balance is clamped at zero, for example when rounded-up shares sum to
            // slightly more than the due amount.
            if (this.ctrlEqualSplitSummary.BalanceAmount < decimal.Zero)
                this.ctrlEqualSplitSummary.BalanceAmount = decimal.Zero;

            // COMPLETE is only ever switched on here; it is switched off by the equal-split clear.
            if (Math.Round(this.ctrlEqualSplitSummary.PaidAmount, this.m_DecimalPlaces) >= Math.Round(this.m_DueAmount, this.m_DecimalPlaces))
            {
                this.btnEqualSplitComplete.Enabled = true;
            }
        }

        /// <summary>
        /// Builds one payment record per guest control and closes the dialog with OK.
        /// </summary>
        private void btnEqualSplitComplete_Click(object sender, EventArgs e)
        {
            // The list is cleared and refilled, so pressing COMPLETE again does not duplicate
            // records.
            m_PaymentInfoList.Clear();
            EqualSplitPaymentControl eqSplitPaymentCtrl = null;
            // Each new control was moved to index 0, so this walk visits guests from the highest
            // number down and the records come out in descending guest order. Spacers are skipped
            // by the cast.
            foreach (Control ctrl in this.pnlEqualSplitPaymentWrapper.Controls)
            {
                eqSplitPaymentCtrl = ctrl as EqualSplitPaymentControl;
                if (eqSplitPaymentCtrl != null)
                {
                    // Every share is recorded as fully settled and received at its SplitTotal. Its
                    // PaymentModeIdFK must be a key in the cached PaymentTypes, because the mode
                    // name is read by indexer. The payer defaults to the walk-in customer account
                    // when no customer is set.
                    m_PaymentInfoList.Add(new VMPaymentInfo()
                    {
                        PaidToOrReceiptFromId = (this.Customer != null ? this.Customer.AccountIdPK : POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK),
                        PaidToOrReceiptFromName = (this.Customer != null ? this.Customer.AccountName : POSConstants.ACCOUNT_Walk_In_Customer.AccountName),
                        DueAmount = eqSplitPaymentCtrl.SplitPayment.SplitTotal,
                        PaymentMode = eqSplitPaymentCtrl.SplitPayment.PaymentModeIdFK,
                        PaymentModeName = CClientContext.Current.LinkedPOS.Cache.PaymentTypes[eqSplitPaymentCtrl.SplitPayment.PaymentModeIdFK].PaymentModeName,
                        SettledAmount = eqSplitPaymentCtrl.SplitPayment.SplitTotal,
                        ReceivedAmount = eqSplitPaymentCtrl.SplitPayment.SplitTotal,
                        CardOrBankOrVoucherName = "",
                        InstrumentNumber = "",
                        InstrumentIssueDate = CDT.GetCurrentDateTime(),
                        InstrumentAmount = decimal.Zero,
                        ApprovalNumber = "",
                        ApprovalDateTime = CDT.GetCurrentDateTime(),
                        UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                        OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                        SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    });
                }
            }
            //
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Resets every guest's payment while keeping the current number of guests and their
        /// shares, then reopens the guest-count buttons.
        /// </summary>
        private void btnEqualSplitClear_Click(object sender, EventArgs e)
        {
            EqualSplitPaymentControl eqSplitPaymentCtrl = null;
            foreach (Control ctrl in this.pnlEqualSplitPaymentWrapper.Controls)
            {
                eqSplitPaymentCtrl = ctrl as EqualSplitPaymentControl;
                if (eqSplitPaymentCtrl != null)
                {
                    // ResetPayment is the guest control's own reset. The paid and balance figures
                    // are zeroed here as well, so the summary shows the full due amount again.
                    eqSplitPaymentCtrl.ResetPayment();

                    this.m_PaidSettledAmount = default(decimal);
                    this.m_BalanceAmount = this.m_DueAmount;

                    this.ctrlEqualSplitSummary.PaidAmount = this.m_PaidSettledAmount;
                    this.ctrlEqualSplitSummary.BalanceAmount = this.m_BalanceAmount;
                }
            }

            // Adding guests is allowed again after a clear; removal needs more than two guests,
            // read from the label.
            btnEqualSplitAddGuest.Enabled = true;

            btnEqualSplitRemoveGuest.Enabled = (CTypeHelper.ToInt32(this.lblEqualSplitGuestCount.Text, 2).Value > 2);

            this.btnEqualSplitComplete.Enabled = false;
        }

        /// <summary>
        /// Closes without building payment records; _PaymentInfoList keeps whatever it held before.
        /// </summary>
        private void btnEqualSplitClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        #endregion

        #region ====== Items Split Panel Events ======
        /// <summary>
        /// Keeps price at 80 and quantity at 65 pixels and gives the name column the rest of the
        /// wrapper width, less 2 pixels. For example, the designer width of 308 gives a name column
        /// of 161.
        /// </summary>
        private void tblRestuOrderItemListWrapper_SizeChanged(object sender, EventArgs e)
        {
            //
            this.dgvRestuOrder.Columns[COL_INDEX_PRICE].Width = 80;
            this.dgvRestuOrder.Columns[COL_INDEX_QTY].Width = 65;
            this.dgvRestuOrder.Columns[COL_INDEX_NAME].Width = this.tblRestuOrderItemListWrapper.Width - 80 - 65 - 2;
        }

        /// <summary>
        /// Same sizing as the wrapper handler; both events are handled because either control can
        /// change size on its own.
        /// </summary>
        private void dgvRestuOrder_SizeChanged(object sender, EventArgs e)
        {
            //
            this.dgvRestuOrder.Columns[COL_INDEX_PRICE].Width = 80;
            this.dgvRestuOrder.Columns[COL_INDEX_QTY].Width = 65;
            this.dgvRestuOrder.Columns[COL_INDEX_NAME].Width = this.tblRestuOrderItemListWrapper.Width - 80 - 65 - 2;
        }

        /// <summary>
        /// A click selects the whole group of the clicked row, meaning the main item and its
        /// modifiers. The move button is enabled only when the click lands on a data cell.
        /// </summary>
        private void dgvRestuOrder_MouseDown(object sender, MouseEventArgs e)
        {
            // Disabled first, so clicks on headers or empty space leave it off.
            this.btnAddToItemSplitPayment.Enabled = false;
            DataGridView.HitTestInfo dhti = this.dgvRestuOrder.HitTest(e.X, e.Y);
            // Passing the clicked row index leaves that row to the grid's own selection colour
            // while the other rows of its group get the highlight colour.
            if (dhti.Type == DataGridViewHitTestType.Cell)
            {
                if (dhti.RowIndex >= 0)
                {
                    DataGridViewRow drow = this.dgvRestuOrder.Rows[dhti.RowIndex];
                    HighlightRestuSaleOrderItemsGroup(drow, dhti.RowIndex);

                    this.btnAddToItemSplitPayment.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Both item-split actions depend on the grid still holding rows: new guests can be added
        /// only while there are items left to assign.
        /// </summary>
        private void dgvRestuOrder_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            this.btnItemsSplitAddGuest.Enabled = (dgvRestuOrder.Rows.Count > 0);
            this.btnAddToItemSplitPayment.Enabled = (this.dgvRestuOrder.CurrentRow != null && this.dgvRestuOrder.Rows.Count > 0);
        }

        /// <summary>
        /// After rows leave the grid, the move button depends only on whether any rows remain, not
        /// on there being a current row.
        /// </summary>
        private void dgvRestuOrder_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            this.btnItemsSplitAddGuest.Enabled = (dgvRestuOrder.Rows.Count > 0);
            this.btnAddToItemSplitPayment.Enabled = (this.dgvRestuOrder.Rows.Count > 0); ;
        }

        /// <summary>
        /// Removes the last guest tab on the items-split side, never going below two. A tab whose
        /// bill is already paid is kept and an error is shown.
        /// </summary>
        private void btnItemsSplitRemoveGuest_Click(object sender, EventArgs e)
        {
            int grCount = CTypeHelper.ToInt32(this.lblItemsSplitGuestCount.Text, 2).Value;

            this.btnItemsSplitRemoveGuest.Enabled = (grCount > 2);

            if (grCount <= 2)
                return;

            // Only the last tab is a candidate, whichever tab is selected.
            TabPage tabPg = (TabPage)this.ctrlTabSplittedPayments.TabPages[this.ctrlTabSplittedPayments.TabPages.Count - 1];
            // The paid check comes before the count changes, so a refused removal leaves the label
            // untouched.
            if (this.m_ItemsSplitControlsList[tabPg].IsPaid)
            {
                Msg.Err(CLocale.GetTextByName("ERR_ALREADY_PAID_CANNOT_DELETED", "Already paid. Cannot be deleted."));
                return;
            }

            grCount--;
            this.lblItemsSplitGuestCount.Text = grCount.ToString();

            // The guest control's own DeleteSplittedOrder is called before its tab is removed and
            // its map entry dropped.
            this.m_ItemsSplitControlsList[tabPg].DeleteSplittedOrder();

            // The page is removed from the tab control and then from the map, keeping the two
            // consistent.
            this.ctrlTabSplittedPayments.TabPages.Remove(tabPg);
            this.m_ItemsSplitControlsList.Remove(tabPg);

            this.btnItemsSplitRemoveGuest.Enabled = (grCount > 2);
        }

        /// <summary>
        /// Adds an empty guest bill with a new tab; its total starts at zero and grows as items are
        /// moved onto it.
        /// </summary>
        private void btnItemsSplitAddGuest_Click(object sender, EventArgs e)
        {
            int grCount = CTypeHelper.ToInt32(this.lblItemsSplitGuestCount.Text, 2).Value;

            grCount++;
            this.lblItemsSplitGuestCount.Text = grCount.ToString();

            // The new guest's number equals the new count. AddItemsSplitPayment selects the new
            // tab and copies GuestCount to every existing bill.
            this.AddItemsSplitPayment(new VMRestuOrderPaymentSplit()
            {
                RestuOrderPaymentSplitIdPK = Guid.NewGuid().ToString(),
                RestuOrderIdFK = this._RestuOrderId,
                GuestCount = grCount,
                GuestNumber = grCount,
                GuestName = CLocale.GetTextByName("GUEST") + grCount.ToString(),

                SplitTotal = decimal.Zero,
                TotalAmount = this.m_DueAmount
            });
        }

        /// <summary>
        /// Moves the current grid item onto the selected guest bill. An item whose quantity fits
        /// within its default selling quantity moves whole; a larger quantity moves one default
        /// selling quantity at a time, with its money figures prorated.
        /// </summary>
        private void btnAddToItemSplitPayment_Click(object sender, EventArgs e)
        {
            if (this.ctrlTabSplittedPayments.SelectedTab == null)
                return;

            if (this.dgvRestuOrder.CurrentRow == null)
            {
                this.btnAddToItemSplitPayment.Enabled = false;
                return;
            }

            // Every tab on this side has a map entry, because AddItemsSplitPayment adds it when it
            // creates the tab.
            SplitPaymentControl splitPaymentCntrl = this.m_ItemsSplitControlsList[this.ctrlTabSplittedPayments.SelectedTab];

            // A paid bill is locked: items cannot be added to it.
            if (splitPaymentCntrl.IsPaid)
            {
                Msg.Err(CLocale.GetTextByName("ERR_ALREADY_PAID_CANNOT_MODIFY", "Already paid. Cannot be modified."));
                return;
            }

            // The sold-item object is stored in the quantity cell's Tag. For a modifier row that
            // Tag holds a modifier instead, so the cast returns null.
            VMRestuOrderItemSold rItemSold = this.dgvRestuOrder.CurrentRow.Cells[COL_INDEX_QTY].Tag as VMRestuOrderItemSold;
            // Main and modifier rows carry the same group in their Tag, so selecting a modifier
            // row still moves its main item together with all of its modifiers.
            RestuSaleOrderItemsGroup rItemsGrp = this.dgvRestuOrder.CurrentRow.Tag as RestuSaleOrderItemsGroup;
            if (rItemsGrp != null)
            {
                rItemSold = rItemsGrp.MainItemRow.Cells[COL_INDEX_QTY].Tag as VMRestuOrderItemSold;
            }

            if (rItemSold == null)
                return;

            // The split line starts as a copy of the whole sold line: full quantity and full
            // totals.
            VMRestuOrderPaymentSplitItems splittedItem = new VMRestuOrderPaymentSplitItems()
            {
                RestuOrderPaymentSplitItemId = Guid.NewGuid().ToString(),
                RestuOrderIdFK = this._RestuOrderId,
                RestuOrderItemIdFK = rItemSold.RestuOrderItemIdPK,
                ItemIdFK = rItemSold.ItemIdFK,
                ItemName = rItemSold.ItemName,
                QuantitySold = rItemSold.QuantitySold,
                QuantitySplit = rItemSold.QuantitySold,
                SplitQuantitySubTotal = rItemSold.ItemSubTotal,
                SplitQuantityDiscount = rItemSold.ItemTotalDiscount,
                SplitQuantityTaxableSubTot = rItemSold.ItemTaxableSubTotal,
                SplitQuantityTax = rItemSold.ItemTotalTax,
                SplitQuantityTotal = rItemSold.ItemTotal
            };

            // Modifiers are copied at full quantity too; the partial branch below may reduce them.
            if (rItemSold.ItemModifiers != null)
            {
                if (rItemSold.ItemModifiers.Count > 0)
                {
                    foreach (VMRestuOrderItemModifierSold soldItemMod in rItemSold.ItemModifiers)
                    {
                        splittedItem.ItemModifiers.Add(new VMRestuOrderPaymentSplitItems()
                        {
                            RestuOrderPaymentSplitItemId = Guid.NewGuid().ToString(),
                            RestuOrderIdFK = this._RestuOrderId,
                            RestuOrderItemIdFK = rItemSold.RestuOrderItemIdPK,
                            RestuOrderItemModifierIdFK = soldItemMod.RestuOrderItemModifierIdPK,
                            ItemIdFK = soldItemMod.ItemIdFK,
                            ItemName = soldItemMod.ItemName,
                            QuantitySold = soldItemMod.QuantitySold,
                            QuantitySplit = soldItemMod.QuantitySold,
                            SplitQuantitySubTotal = soldItemMod.ItemSubTotal,
                            SplitQuantityDiscount = soldItemMod.ItemTotalDiscount,
                            SplitQuantityTaxableSubTot = soldItemMod.ItemTaxableSubTotal,
                            SplitQuantityTax = soldItemMod.ItemTotalTax,
                            SplitQuantityTotal = soldItemMod.ItemTotal
                        });
                    }
                }
            }

            // Whole move. For example, with QuantitySold 1 and DefaultSellingQuantity 1, the bill
            // takes the item and its modifiers, and their rows leave the grid.
            if (rItemSold.QuantitySold <= rItemSold.Item.DefaultSellingQuantity)
            {
                // The bill keeps the group, which holds the removed rows, so deleting the item
                // from the bill can put the same rows back.
                splitPaymentCntrl.AddSoldItem(rItemsGrp, splittedItem);

                // The main row and every modifier row of the group are removed; their rows stay
                // referenced by the group.
                this.dgvRestuOrder.Rows.Remove(rItemsGrp.MainItemRow);
                int rowCount = rItemsGrp.ModifierItemRows.Count;
                for (int mIndx = 0; mIndx < rowCount; mIndx++)
                    this.dgvRestuOrder.Rows.Remove(rItemsGrp.ModifierItemRows[mIndx]);

                // Removing the group here is how OnSplitPaymentItemDeleted_Handler later knows its
                // rows must be re-added to the grid.
                this.m_RestuOrderItemGroups.Remove(rItemsGrp);

                // The sold line is zeroed rather than discarded, so adding the split figures back
                // on delete restores the original values.
                rItemSold.QuantitySold = decimal.Zero;
                rItemSold.ItemSubTotal = decimal.Zero;
                rItemSold.ItemTotalDiscount = decimal.Zero;
                rItemSold.ItemTaxableSubTotal = decimal.Zero;
                rItemSold.ItemTotalTax = decimal.Zero;
                rItemSold.ItemTotal = decimal.Zero;

                // The modifiers the bill took are zeroed in the same way, matched
                // case-insensitively by modifier id.
                if (splittedItem.ItemModifiers != null)
                {
                    if (splittedItem.ItemModifiers.Count > 0)
                    {
                        foreach (VMRestuOrderPaymentSplitItems splittedItemMod in splittedItem.ItemModifiers)
                        {
                            VMRestuOrderItemModifierSold itmMod = rItemSold.ItemModifiers.FirstOrDefault(mod => (string.Compare(mod.RestuOrderItemModifierIdPK, splittedItemMod.RestuOrderItemModifierIdFK, true) == 0));
                            if (itmMod != null)
                            {
                                itmMod.QuantitySold = decimal.Zero;
                                itmMod.ItemSubTotal = decimal.Zero;
                                itmMod.ItemTotalDiscount = decimal.Zero;
                                itmMod.ItemTaxableSubTotal = decimal.Zero;
                                itmMod.ItemTotalTax = decimal.Zero;
                                itmMod.ItemTotal = decimal.Zero;
                            }
                        }
                    }
                }
            }
            else
            {
                // Partial move of one default selling quantity. Each figure is prorated as (figure
                // / sold quantity) × split quantity. For example, QuantitySold 3 and ItemTotal 30
                // with a default of 1 moves 1 at 10 and leaves 2 at 20.
                decimal soldQty = rItemSold.QuantitySold;
                decimal splitQty = rItemSold.Item.DefaultSellingQuantity;

                splittedItem.QuantitySplit = splitQty;

                // Division comes before multiplication, so with uneven figures the moved amount
                // can carry decimal digits beyond currency precision; the remainder is found by
                // subtraction, so the two parts still add up to the original.
                splittedItem.SplitQuantitySubTotal = ((((rItemSold.ItemSubTotal / soldQty) * splitQty)));
                splittedItem.SplitQuantityDiscount = ((((rItemSold.ItemTotalDiscount / soldQty) * splitQty)));
                splittedItem.SplitQuantityTaxableSubTot = ((((rItemSold.ItemTaxableSubTotal / soldQty) * splitQty)));
                splittedItem.SplitQuantityTax = ((((rItemSold.ItemTotalTax / soldQty) * splitQty)));
                splittedItem.SplitQuantityTotal = ((((rItemSold.ItemTotal / soldQty) * splitQty)));

                // The sold line keeps what was not moved, and the grid row is refreshed from it
                // with locale digit settings for quantity and amount.
                rItemSold.QuantitySold -= splittedItem.QuantitySplit;
                rItemSold.ItemSubTotal -= splittedItem.SplitQuantitySubTotal;
                rItemSold.ItemTotalDiscount -= splittedItem.SplitQuantityDiscount;
                rItemSold.ItemTaxableSubTotal -= splittedItem.SplitQuantityTaxableSubTot;
                rItemSold.ItemTotalTax -= splittedItem.SplitQuantityTax;
                rItemSold.ItemTotal -= splittedItem.SplitQuantityTotal;
                //
                rItemsGrp.MainItemRow.Cells[COL_INDEX_QTY].Value = CFormatHelper.FormatNumber(rItemSold.QuantitySold, CLocale.DigitsAfterDecimalInQuantity);
                rItemsGrp.MainItemRow.Cells[COL_INDEX_PRICE].Value = CFormatHelper.FormatNumber(rItemSold.ItemTotal, CLocale.DigitsAfterDecimalInAmount);

                if (splittedItem.ItemModifiers != null)
                {
                    if (splittedItem.ItemModifiers.Count > 0)
                    {
                        foreach (VMRestuOrderPaymentSplitItems splittedItemMod in splittedItem.ItemModifiers)
                        {
                            // Each copied modifier is matched back to the sold modifier by id. A
                            // match is prorated by its own default selling quantity.
                            VMRestuOrderItemModifierSold itmMod = rItemSold.ItemModifiers.FirstOrDefault(mod => (string.Compare(mod.RestuOrderItemModifierIdPK, splittedItemMod.RestuOrderItemModifierIdFK, true) == 0));
                            if (itmMod != null)
                            {
                                soldQty = itmMod.QuantitySold;
                                splitQty = itmMod.Item.DefaultSellingQuantity;

                                // Modifiers with no sold quantity, no default quantity or no total
                                // (a free option, for example) keep the full copy taken above, and
                                // the sold modifier is left unchanged.
                                if (soldQty > decimal.Zero && splitQty > decimal.Zero && splittedItemMod.SplitQuantityTotal > decimal.Zero)
                                {
                                    splittedItemMod.QuantitySplit = splitQty;

                                    splittedItemMod.SplitQuantitySubTotal = ((((itmMod.ItemSubTotal / soldQty) * splitQty)));
                                    splittedItemMod.SplitQuantityDiscount = ((((itmMod.ItemTotalDiscount / soldQty) * splitQty)));
                                    splittedItemMod.SplitQuantityTaxableSubTot = ((((itmMod.ItemTaxableSubTotal / soldQty) * splitQty)));
                                    splittedItemMod.SplitQuantityTax = ((((itmMod.ItemTotalTax / soldQty) * splitQty)));
                                    splittedItemMod.SplitQuantityTotal = ((((itmMod.ItemTotal / soldQty) * splitQty)));

                                    itmMod.QuantitySold -= splittedItemMod.QuantitySplit;
                                    itmMod.ItemSubTotal -= splittedItemMod.SplitQuantitySubTotal;
                                    itmMod.ItemTotalDiscount -= splittedItemMod.SplitQuantityDiscount;
                                    itmMod.ItemTaxableSubTotal -= splittedItemMod.SplitQuantityTaxableSubTot;
                                    itmMod.ItemTotalTax -= splittedItemMod.SplitQuantityTax;
                                    itmMod.ItemTotal -= splittedItemMod.SplitQuantityTotal;

                                }

                                // The modifier's grid row is found by the modifier object in its
                                // quantity-cell Tag and refreshed to the remaining quantity and
                                // total.
                                if (rItemsGrp.ModifierItemRows?.Count > 0)
                                {
                                    VMRestuOrderItemModifierSold soldITmMod = null;
                                    int rowCount = rItemsGrp.ModifierItemRows.Count;
                                    for (int y = 0; y < rowCount; y++)
                                    {
                                        soldITmMod = rItemsGrp.ModifierItemRows[y].Cells[COL_INDEX_QTY].Tag as VMRestuOrderItemModifierSold;
                                        if (soldITmMod != null && string.Compare(soldITmMod.RestuOrderItemModifierIdPK, itmMod.RestuOrderItemModifierIdPK, true) == 0)
                                        {
                                            rItemsGrp.ModifierItemRows[y].Cells[COL_INDEX_QTY].Value = CFormatHelper.FormatNumber(itmMod.QuantitySold, CLocale.DigitsAfterDecimalInQuantity);
                                            rItemsGrp.ModifierItemRows[y].Cells[COL_INDEX_PRICE].Value = CFormatHelper.FormatNumber(itmMod.ItemTotal, CLocale.DigitsAfterDecimalInAmount);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // In the partial case the group's rows stay in the grid with reduced figures, and
                // the bill receives the moved portion.
                splitPaymentCntrl.AddSoldItem(rItemsGrp, splittedItem);
            }
        }

        /// <summary>
        /// Raised by a guest bill when an item is taken off it. It returns the moved quantity and
        /// totals to the grid's sold item and re-adds the group's rows if they had left the grid.
        /// </summary>
        private void OnSplitPaymentItemDeleted_Handler(SplitPaymentItemControl _SplittedOrderItem)
        {
            if (_SplittedOrderItem == null)
                return;

            RestuSaleOrderItemsGroup grp = _SplittedOrderItem.SoldItemGroup;

            if (grp == null)
                return;

            if (grp.MainItemRow == null)
                return;

            // A group missing from m_RestuOrderItemGroups had been moved whole; a group still
            // present was split, and only its figures need restoring.
            if (!this.m_RestuOrderItemGroups.Contains(grp))
            {
                // Re-added rows are appended at the bottom of the grid, main row first and then
                // its modifiers, not at their original position. The group goes to the end of the
                // list, which also changes its alternate shading.
                this.dgvRestuOrder.Rows.Add(grp.MainItemRow);

                int rowCount = grp.ModifierItemRows.Count;
                for (int mIndx = 0; mIndx < rowCount; mIndx++)
                {
                    this.dgvRestuOrder.Rows.Add(grp.ModifierItemRows[mIndx]);
                }
                this.m_RestuOrderItemGroups.Add(grp);
            }

            VMRestuOrderPaymentSplitItems splittedItem = _SplittedOrderItem.SplittedItem;

            // The sold item comes from the main row's quantity-cell Tag, the same object the move
            // handler reduced or zeroed.
            VMRestuOrderItemSold soldItem = _SplittedOrderItem.SoldItemGroup.MainItemRow.Cells[COL_INDEX_QTY].Tag as VMRestuOrderItemSold;
            if (soldItem != null)
            {
                // Adding the split figures reverses the earlier subtraction. For example, 2 left
                // at 20 plus a returned 1 at 10 gives 3 at 30.
                soldItem.QuantitySold += splittedItem.QuantitySplit;

                soldItem.ItemSubTotal += splittedItem.SplitQuantitySubTotal;
                soldItem.ItemTotalDiscount += splittedItem.SplitQuantityDiscount;
                soldItem.ItemTaxableSubTotal += splittedItem.SplitQuantityTaxableSubTot;
                soldItem.ItemTotalTax += splittedItem.SplitQuantityTax;
                soldItem.ItemTotal += splittedItem.SplitQuantityTotal;
                //
                grp.MainItemRow.Cells[COL_INDEX_QTY].Value = CFormatHelper.FormatNumber(soldItem.QuantitySold, CLocale.DigitsAfterDecimalInQuantity);
                grp.MainItemRow.Cells[COL_INDEX_PRICE].Value = CFormatHelper.FormatNumber(soldItem.ItemTotal, CLocale.DigitsAfterDecimalInAmount);

                if (splittedItem.ItemModifiers != null)
                {
                    if (splittedItem.ItemModifiers.Count > 0)
                    {
                        // Modifier rows are matched by the modifier id in their quantity-cell Tag,
                        // and their displayed quantity and total are refreshed after the split
                        // figures are added back.
                        if (grp.ModifierItemRows?.Count > 0)
                        {

                            VMRestuOrderItemModifierSold soldModifierItem = null;
                            int rowCount = grp.ModifierItemRows.Count;
                            foreach (VMRestuOrderPaymentSplitItems splittedItemMod in splittedItem.ItemModifiers)
                            {
                                for (int y = 0; y < rowCount; y++)
                                {
                                    soldModifierItem = grp.ModifierItemRows[y].Cells[COL_INDEX_QTY].Tag as VMRestuOrderItemModifierSold;
                                    if (soldModifierItem != null && string.Compare(soldModifierItem.RestuOrderItemModifierIdPK, splittedItemMod.RestuOrderItemModifierIdFK, true) == 0)
                                    {
                                        soldModifierItem.QuantitySold += splittedItemMod.QuantitySplit;
                                        soldModifierItem.ItemSubTotal += splittedItemMod.SplitQuantitySubTotal;
                                        soldModifierItem.ItemTotalDiscount += splittedItemMod.SplitQuantityDiscount;
                                        soldModifierItem.ItemTaxableSubTotal += splittedItemMod.SplitQuantityTaxableSubTot;
                                        soldModifierItem.ItemTotalTax += splittedItemMod.SplitQuantityTax;
                                        soldModifierItem.ItemTotal += splittedItemMod.SplitQuantityTotal;
                                        //
                                        grp.ModifierItemRows[y].Cells[COL_INDEX_QTY].Value = CFormatHelper.FormatNumber(soldModifierItem.QuantitySold, CLocale.DigitsAfterDecimalInQuantity);
                                        grp.ModifierItemRows[y].Cells[COL_INDEX_PRICE].Value = CFormatHelper.FormatNumber(soldModifierItem.ItemTotal, CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            //
            HighlightRestuSaleOrderItemsGroup(_SplittedOrderItem.SoldItemGroup.MainItemRow);
        }

        private void OnItemSplitPaymentCompleted_Handler(SplitPaymentControl _SplittedOrderControl)
        {
            this.UpdateSplitPaymentSummary();
        }

        /// <summary>
        /// Paints the group that contains _Row with the highlight colour and gives every other
        /// group its alternating colour, with repainting suspended until all cells are set.
        /// </summary>
        private void HighlightRestuSaleOrderItemsGroup(DataGridViewRow _Row, int _SelectedRowIndex = -1)
        {
            if (_Row == null)
                return;

            // Rows without a group Tag are ignored; every row built by LoadSoldItems has one.
            RestuSaleOrderItemsGroup selectedGroup = (_Row.Tag as RestuSaleOrderItemsGroup);
            if (selectedGroup == null)
                return;

            DataGridViewRowCollection allRows = dgvRestuOrder.Rows;
            int maxCellCount = dgvRestuOrder.Columns.Count;
            int maxRowCount = allRows.Count;
            // StartIndex and EndIndex are the group's own row range. Indexes outside the grid are
            // skipped, which matters after rows have been removed or appended.
            int startingRowIndex = selectedGroup.StartIndex;
            int endingRowIndex = selectedGroup.EndIndex;

            //
            DataGridViewCellCollection cells = null;
            RestuSaleOrderItemsGroup itemsGrp = null;

            try
            {
                // WM_SETREDRAW with 0 stops the grid from repainting during the per-cell colour
                // changes; the finally block turns it back on and refreshes, even if painting
                // throws.
                CWin32NativeMethods.SendMessage(this.dgvRestuOrder.Handle, CWin32NativeMethods.WM_SETREDRAW, 0, 0);

                int maxCount = this.m_RestuOrderItemGroups.Count;
                for (int y = 0; y < maxCount; y++)
                {
                    itemsGrp = this.m_RestuOrderItemGroups[y];
                    // Groups are compared by reference, so only the exact group object from the
                    // clicked row is highlighted.
                    if (itemsGrp == selectedGroup)
                    {
                        for (int x = startingRowIndex; x <= endingRowIndex; x++)
                        {
                            if ((x < 0) || (x >= this.dgvRestuOrder.Rows.Count))
                                continue;

                            cells = this.dgvRestuOrder.Rows[x].Cells;

                            // The row at _SelectedRowIndex is skipped so the grid's own selection
                            // colour stays visible on it. The default of -1 highlights every row
                            // of the group.
                            if ((x >= startingRowIndex) && (x <= endingRowIndex) && (x != _SelectedRowIndex))
                            {
                                for (int z = 0; z < maxCellCount; z++)
                                {
                                    cells[z].Style.BackColor = m_RowHighlightColor;
                                    cells[z].Style.ForeColor = SystemColors.HighlightText;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Shading alternates by the group's position in m_RestuOrderItemGroups,
                        // not by row index, so all rows of a group share one colour: even
                        // positions use the default style, odd positions use the alternative
                        // style.
                        if ((y % 2) == 0)
                        {
                            int sindx = itemsGrp.StartIndex;
                            int eindx = itemsGrp.EndIndex;
                            for (int x = sindx; x <= eindx; x++)
                            {
                                if ((x < 0) || (x >= this.dgvRestuOrder.Rows.Count))
                                    continue;

                                cells = this.dgvRestuOrder.Rows[x].Cells;
                                for (int z = 0; z < maxCellCount; z++)
                                {
                                    cells[z].Style.BackColor = this.RowDefaultCellStyle.BackColor;
                                    cells[z].Style.ForeColor = this.RowDefaultCellStyle.ForeColor;
                                }
                            }
                        }
                        else
                        {
                            int sindx = itemsGrp.StartIndex;
                            int eindx = itemsGrp.EndIndex;
                            for (int x = sindx; x <= eindx; x++)
                            {
                                if ((x < 0) || (x >= this.dgvRestuOrder.Rows.Count))
                                    continue;

                                cells = this.dgvRestuOrder.Rows[x].Cells;
                                for (int z = 0; z < maxCellCount; z++)
                                {
                                    cells[z].Style.BackColor = this.RowAlternativeCellStyle.BackColor;
                                    cells[z].Style.ForeColor = this.RowAlternativeCellStyle.ForeColor;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // Redrawing is turned back on and the whole grid repainted once.
                CWin32NativeMethods.SendMessage(this.dgvRestuOrder.Handle, CWin32NativeMethods.WM_SETREDRAW, 1, 0);
                this.dgvRestuOrder.Refresh();
            }
        }

        /// <summary>
        /// Creates the tab and bill control for one guest, then replays that guest's saved split
        /// items against the grid, taking their quantities out of the matching rows. It ends by
        /// refreshing the paid summary and the guest-count label.
        /// </summary>
        private void AddItemsSplitPayment(VMRestuOrderPaymentSplit _SplitPayment)
        {
            // The tab caption is the guest number alone, for example "3", which fits the narrow
            // right-aligned tabs.
            TabPage tabPg = new TabPage()
            {
                Name = "tabSplit" + _SplitPayment.GuestNumber.ToString(),
                Text = _SplitPayment.GuestNumber.ToString(),
                Margin = new Padding(0),
                Padding = new Padding(0),
                BackColor = System.Drawing.Color.Transparent
            };

            this.ctrlTabSplittedPayments.TabPages.Add(tabPg);

            // Each bill receives the full due amount and its own guest number; GuestCount is
            // synchronized across all bills just below.
            SplitPaymentControl splitPayCntrl = new SplitPaymentControl(_SplitPayment)
            {
                _RestuOrder = this._RestuOrder,
                _Customer = this.Customer,
                _GuestCount = _SplitPayment.GuestCount,
                _GuestNumer = _SplitPayment.GuestNumber,
                _DueAmount = this._DueAmount
            };
            tabPg.Controls.Add(splitPayCntrl);
            splitPayCntrl.Dock = DockStyle.Fill;

            // The delete event returns items to the grid, and the completion event recomputes the
            // paid summary.
            splitPayCntrl.OnSplitPaymentItemDeleted += OnSplitPaymentItemDeleted_Handler;
            splitPayCntrl.OnItemSplitPaymentCompleted += OnItemSplitPaymentCompleted_Handler;

            // Selecting the new tab makes it the target of the next item move.
            this.ctrlTabSplittedPayments.SelectedTab = tabPg;
            this.m_ItemsSplitControlsList[tabPg] = splitPayCntrl;

            // Every bill gets this record's GuestCount, so the last added record decides the count
            // all bills hold.
            foreach (TabPage tp in this.m_ItemsSplitControlsList.Keys)
            {
                this.m_ItemsSplitControlsList[tp]._GuestCount = _SplitPayment.GuestCount;
            }

            // Removal requires more than two tabs, which matches the two-guest minimum enforced by
            // the remove handler.
            this.btnItemsSplitAddGuest.Enabled = (dgvRestuOrder.Rows.Count > 0);
            this.btnItemsSplitRemoveGuest.Enabled = (this.ctrlTabSplittedPayments.TabPages.Count > 2);

            VMRestuOrderItemSold soldItem = null;
            // Only saved lines without a modifier id are processed here; modifier lines are
            // handled through their parent's ItemModifiers.
            foreach (VMRestuOrderPaymentSplitItems splittedItem in _SplitPayment.OrderPaymentSplitItems)
            {
                // A line counts as a main item when its modifier id is null, empty or whitespace.
                if (string.IsNullOrWhiteSpace(splittedItem.RestuOrderItemModifierIdFK))
                {
                    for (int x = 0; x < this.dgvRestuOrder.Rows.Count; x++)
                    {
                        if ((x < 0) || (x >= this.dgvRestuOrder.Rows.Count))
                            continue;

                        DataGridViewRow drow = this.dgvRestuOrder.Rows[x];

                        soldItem = drow.Cells[COL_INDEX_QTY].Tag as VMRestuOrderItemSold;
                        // The grid row is found by comparing the sold item id with the saved
                        // line's item id, ignoring case. The name and item id are refreshed from
                        // the sold line.
                        if (soldItem != null && string.Compare(soldItem.RestuOrderItemIdPK, splittedItem.RestuOrderItemIdFK, true) == 0)
                        {
                            RestuSaleOrderItemsGroup grp = drow.Tag as RestuSaleOrderItemsGroup;
                            if (grp != null)
                            {
                                splittedItem.ItemIdFK = soldItem.ItemIdFK;
                                splittedItem.ItemName = soldItem.ItemName;

                                // A saved quantity equal to what the grid still shows moves the
                                // whole group, the same as a whole move by the button.
                                if (soldItem.QuantitySold == splittedItem.QuantitySplit)
                                {
                                    splitPayCntrl.AddSoldItem(grp, splittedItem);

                                    // Rows are removed while scanning by index. x is stepped back
                                    // once for each removed row so the scan does not skip the row
                                    // that moves into the freed position.
                                    this.dgvRestuOrder.Rows.Remove(grp.MainItemRow);
                                    x--;
                                    int rowCount = grp.ModifierItemRows.Count;
                                    for (int y = 0; y < rowCount; y++)
                                    {
                                        this.dgvRestuOrder.Rows.Remove(grp.ModifierItemRows[y]);
                                        x--;
                                    }

                                    // The group leaves the list and the sold figures are zeroed,
                                    // matching the whole-move branch in
                                    // btnAddToItemSplitPayment_Click so delete can restore them.
                                    this.m_RestuOrderItemGroups.Remove(grp);

                                    soldItem.QuantitySold = decimal.Zero;
                                    soldItem.ItemSubTotal = decimal.Zero;
                                    soldItem.ItemTotalDiscount = decimal.Zero;
                                    soldItem.ItemTaxableSubTotal = decimal.Zero;
                                    soldItem.ItemTotalTax = decimal.Zero;
                                    soldItem.ItemTotal = decimal.Zero;
                                    //
                                    if (splittedItem.ItemModifiers != null)
                                    {
                                        if (splittedItem.ItemModifiers.Count > 0)
                                        {
                                            foreach (VMRestuOrderPaymentSplitItems splittedItemMod in splittedItem.ItemModifiers)
                                            {
                                                VMRestuOrderItemModifierSold itmMod = soldItem.ItemModifiers.FirstOrDefault(mod => (string.Compare(mod.RestuOrderItemModifierIdPK, splittedItemMod.RestuOrderItemModifierIdFK, true) == 0));
                                                if (itmMod != null)
                                                {
                                                    itmMod.QuantitySold = decimal.Zero;
                                                    itmMod.ItemSubTotal = decimal.Zero;
                                                    itmMod.ItemTotalDiscount = decimal.Zero;
                                                    itmMod.ItemTaxableSubTotal = decimal.Zero;
                                                    itmMod.ItemTotalTax = decimal.Zero;
                                                    itmMod.ItemTotal = decimal.Zero;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Restores a partial quantity saved earlier: the saved
                                    // QuantitySplit is used instead of the default selling
                                    // quantity. For example, 1 of 4 at a total of 48 takes 12 and
                                    // leaves 3 at 36.
                                    decimal soldQty = soldItem.QuantitySold;
                                    decimal splitQty = splittedItem.QuantitySplit;
                                    //
                                    splittedItem.SplitQuantitySubTotal = ((((soldItem.ItemSubTotal / soldQty) * splitQty)));
                                    // All money figures use the same (figure / sold) × split
                                    // proration, so a saved line's stored totals are recomputed
                                    // from the current sold line.
                                    splittedItem.SplitQuantityDiscount = ((((soldItem.ItemTotalDiscount / soldQty) * splitQty)));
                                    splittedItem.SplitQuantityTaxableSubTot = ((((soldItem.ItemTaxableSubTotal / soldQty) * splitQty)));
                                    splittedItem.SplitQuantityTax = ((((soldItem.ItemTotalTax / soldQty) * splitQty)));
                                    splittedItem.SplitQuantityTotal = ((((soldItem.ItemTotal / soldQty) * splitQty)));
                                    //
                                    soldItem.QuantitySold -= splittedItem.QuantitySplit;
                                    // The sold line keeps the remainder, which the grid row then
                                    // shows.
                                    soldItem.ItemSubTotal -= splittedItem.SplitQuantitySubTotal;
                                    soldItem.ItemTotalDiscount -= splittedItem.SplitQuantityDiscount;
                                    soldItem.ItemTaxableSubTotal -= splittedItem.SplitQuantityTaxableSubTot;
                                    soldItem.ItemTotalTax -= splittedItem.SplitQuantityTax;
                                    soldItem.ItemTotal -= splittedItem.SplitQuantityTotal;
                                    //
                                    grp.MainItemRow.Cells[COL_INDEX_QTY].Value = CFormatHelper.FormatNumber(soldItem.QuantitySold, CLocale.DigitsAfterDecimalInQuantity);
                                    grp.MainItemRow.Cells[COL_INDEX_PRICE].Value = CFormatHelper.FormatNumber(soldItem.ItemTotal, CLocale.DigitsAfterDecimalInAmount);

                                    if (splittedItem.ItemModifiers != null)
                                    {
                                        if (splittedItem.ItemModifiers.Count > 0)
                                        {
                                            foreach (VMRestuOrderPaymentSplitItems splittedItemMod in splittedItem.ItemModifiers)
                                            {
                                                VMRestuOrderItemModifierSold itmMod = soldItem.ItemModifiers.FirstOrDefault(mod => (string.Compare(mod.RestuOrderItemModifierIdPK, splittedItemMod.RestuOrderItemModifierIdFK, true) == 0));
                                                if (itmMod != null)
                                                {
                                                    splittedItemMod.ItemIdFK = itmMod.ItemIdFK;
                                                    splittedItemMod.ItemName = itmMod.ItemName;
                                                    soldQty = itmMod.QuantitySold;
                                                    splitQty = splittedItemMod.QuantitySplit;

                                                    // A modifier is prorated only when its sold
                                                    // quantity, its saved split quantity and its saved
                                                    // total are all positive; otherwise its saved
                                                    // figures stay as loaded.
                                                    if (soldQty > decimal.Zero && splitQty > decimal.Zero && splittedItemMod.SplitQuantityTotal > decimal.Zero)
                                                    {
                                                        splittedItemMod.SplitQuantitySubTotal = ((((itmMod.ItemSubTotal / soldQty) * splitQty)));
                                                        splittedItemMod.SplitQuantityDiscount = ((((itmMod.ItemTotalDiscount / soldQty) * splitQty)));
                                                        splittedItemMod.SplitQuantityTaxableSubTot = ((((itmMod.ItemTaxableSubTotal / soldQty) * splitQty)));
                                                        splittedItemMod.SplitQuantityTax = ((((itmMod.ItemTotalTax / soldQty) * splitQty)));
                                                        splittedItemMod.SplitQuantityTotal = ((((itmMod.ItemTotal / soldQty) * splitQty)));

                                                        itmMod.QuantitySold -= splittedItemMod.QuantitySplit;
                                                        itmMod.ItemSubTotal -= splittedItemMod.SplitQuantitySubTotal;
                                                        itmMod.ItemTotalDiscount -= splittedItemMod.SplitQuantityDiscount;
                                                        itmMod.ItemTaxableSubTotal -= splittedItemMod.SplitQuantityTaxableSubTot;
                                                        itmMod.ItemTotalTax -= splittedItemMod.SplitQuantityTax;
                                                        itmMod.ItemTotal -= splittedItemMod.SplitQuantityTotal;
                                                    }

                                                    if (grp.ModifierItemRows?.Count > 0)
                                                    {
                                                        VMRestuOrderItemModifierSold soldModifierItem = null;
                                                        int rowCount = grp.ModifierItemRows.Count;
                                                        for (int y = 0; y < rowCount; y++)
                                                        {
                                                            soldModifierItem = grp.ModifierItemRows[y].Cells[COL_INDEX_QTY].Tag as VMRestuOrderItemModifierSold;
                                                            if (soldModifierItem != null && string.Compare(soldModifierItem.RestuOrderItemModifierIdPK, itmMod.RestuOrderItemModifierIdPK, true) == 0)
                                                            {
                                                                grp.ModifierItemRows[y].Cells[COL_INDEX_QTY].Value = CFormatHelper.FormatNumber(itmMod.QuantitySold, CLocale.DigitsAfterDecimalInQuantity);
                                                                grp.ModifierItemRows[y].Cells[COL_INDEX_PRICE].Value = CFormatHelper.FormatNumber(itmMod.ItemTotal, CLocale.DigitsAfterDecimalInAmount);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // The bill receives the prorated line while the group's rows
                                    // stay in the grid with their reduced figures.
                                    splitPayCntrl.AddSoldItem(grp, splittedItem);
                                }
                            }
                        }
                    }
                }
            }

            // Recomputes the paid figure from all bills, so a restored bill that is already paid
            // counts at once.
            this.UpdateSplitPaymentSummary();
            // The label follows the real tab count, which the add and remove handlers then read
            // back.
            this.lblItemsSplitGuestCount.Text = this.ctrlTabSplittedPayments.TabPages.Count.ToString();
        }

        /// <summary>
        /// Recomputes the items-split paid total from every bill marked IsPaid and refreshes the
        /// summary and COMPLETE.
        /// </summary>
        private void UpdateSplitPaymentSummary()
        {
            this.m_PaidSettledAmount = default(decimal);

            // Starting from zero each time keeps the total correct after bills are added, removed
            // or cleared.
            foreach (TabPage tabp in this.m_ItemsSplitControlsList.Keys)
            {
                if (this.m_ItemsSplitControlsList[tabp].IsPaid)
                {
                    this.m_PaidSettledAmount += this.m_ItemsSplitControlsList[tabp]._SplitTotal;
                }
            }
            this.ctrlItemsSplitSummary.PaidAmount = this.m_PaidSettledAmount;
            this.ctrlItemsSplitSummary.BalanceAmount = (this.m_DueAmount - this.m_PaidSettledAmount);

            // This check uses unrounded sums: a paid total of 99.999 against a due of 100 leaves
            // COMPLETE disabled.
            this.btnItemsSplitComplete.Enabled = (this.m_PaidSettledAmount >= this._DueAmount);
        }

        /// <summary>
        /// Fills the item grid from the order: one bold row per sold item in SerialNumber order,
        /// followed by its modifiers in SequenceNumber order in a smaller font. All rows of one
        /// item share a RestuSaleOrderItemsGroup. The tax, tip and charge rows below the grid are
        /// shown only when non-zero.
        /// </summary>
        private void LoadSoldItems()
        {
            if (this.m_RestuOrder == null)
                return;

            // Only the grid rows are cleared here. A caller that reloads must empty
            // m_RestuOrderItemGroups first, as btnItemsSplitClear_Click does.
            this.dgvRestuOrder.Rows.Clear();

            // Sorting by SerialNumber keeps the grid in the order the items were entered.
            List<VMRestuOrderItemSold> soldItems = this.m_RestuOrder.SoldItems.OrderBy(oi => oi.SerialNumber).ToList<VMRestuOrderItemSold>();
            if (soldItems?.Count > 0)
            {
                for (int g = 0; g < soldItems.Count; g++)
                {
                    VMRestuOrderItemSold soldItem = soldItems[g];

                    // The item is looked up in the sellable-items cache and its code and name
                    // overwrite the sold line's; when it is not found, the sold line's own name is
                    // shown.
                    VMItem item = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsById(soldItem.ItemIdFK);
                    if (item != null)
                    {
                        soldItem.Item = item;
                        soldItem.ItemCode = item.ItemCode;
                        soldItem.ItemName = item.ItemName;
                    }

                    DataGridViewRow drow = new DataGridViewRow();

                    DataGridViewTextBoxCell itemNameCell = new DataGridViewTextBoxCell();
                    itemNameCell.Value = soldItem.ItemName;
                    itemNameCell.Style.Font = this.PrimaryCellFont;
                    // The name cell carries the modifier kind (MAIN here) and the cached item;
                    // other code in this class reads only the quantity cell's Tag.
                    itemNameCell.Tag = new Tuple<enRestuMenuModifiers, VMItem>(enRestuMenuModifiers.MAIN, item);
                    drow.Cells.Add(itemNameCell);

                    DataGridViewTextBoxCell itemQuantityCell = new DataGridViewTextBoxCell();
                    itemQuantityCell.Value = CFormatHelper.FormatNumber(soldItem.QuantitySold, CLocale.DigitsAfterDecimalInQuantity);
                    itemQuantityCell.Style.Font = this.PrimaryCellFont;
                    itemQuantityCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    drow.Cells.Add(itemQuantityCell);

                    DataGridViewTextBoxCell itemPriceCell = new DataGridViewTextBoxCell();
                    itemPriceCell.Value = CFormatHelper.FormatNumber(soldItem.ItemTotal, CLocale.DigitsAfterDecimalInAmount);
                    itemPriceCell.Style.Font = this.PrimaryCellFont;
                    itemPriceCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    drow.Cells.Add(itemPriceCell);

                    // The group starts with only its main row; modifier rows are added to
                    // ModifierItemRows as they are inserted.
                    RestuSaleOrderItemsGroup itemGroup = new RestuSaleOrderItemsGroup()
                    {
                        Item = item,
                        MainItemRow = drow
                    };
                    this.dgvRestuOrder.Rows.Add(drow);
                    drow.Height = ROW_HEIGHT;
                    // Moving the current cell to each new row is what lets the modifier loop
                    // insert directly below it.
                    this.dgvRestuOrder.CurrentCell = itemNameCell;

                    // Row Tag holds the group and quantity-cell Tag holds the sold object; every
                    // lookup in the move, delete and restore code depends on these two tags.
                    drow.Tag = itemGroup;
                    drow.Cells[COL_INDEX_QTY].Tag = soldItem;

                    this.m_RestuOrderItemGroups.Add(itemGroup);
                    //
                    HighlightRestuSaleOrderItemsGroup(drow);
                    //
                    if (soldItem.ItemModifiers != null)
                    {
                        if (soldItem.ItemModifiers.Count > 0)
                        {
                            // Modifiers are ordered by SequenceNumber. Each one is inserted just
                            // below the previous row, so they appear under their main item in that
                            // order.
                            List<VMRestuOrderItemModifierSold> orderedMods = soldItem.ItemModifiers.OrderBy(oi => oi.SequenceNumber).ToList<VMRestuOrderItemModifierSold>();
                            for (int q = 0; q < orderedMods.Count; q++)
                            {
                                VMRestuOrderItemModifierSold soldItemModifier = orderedMods[q];

                                // ModifierType is cast straight to the enum; its name prefixes the
                                // indented row text, for example "     EXTRA Cheese" for a value
                                // named EXTRA.
                                enRestuMenuModifiers mode = (enRestuMenuModifiers)soldItemModifier.ModifierType;

                                item = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsById(soldItemModifier.ItemIdFK);
                                if (item != null)
                                {
                                    soldItemModifier.Item = item;
                                    soldItemModifier.ItemCode = item.ItemCode;
                                    soldItemModifier.ItemName = item.ItemName;
                                }

                                drow = new DataGridViewRow();

                                DataGridViewTextBoxCell modNameCell = new DataGridViewTextBoxCell();
                                // A DESC modifier shows only its indented name without the mode
                                // prefix.
                                modNameCell.Value = string.Format("{0} {1}", ("     " + mode.ToString()), soldItemModifier.ItemName);
                                if (mode == enRestuMenuModifiers.DESC)
                                {
                                    modNameCell.Value = string.Format("{0}", ("     " + soldItemModifier.ItemName));
                                }
                                modNameCell.Style.Font = this.SecondaryCellFont;
                                modNameCell.Tag = new Tuple<enRestuMenuModifiers, VMItem>(mode, item);
                                drow.Cells.Add(modNameCell);

                                DataGridViewTextBoxCell modQuantityCell = new DataGridViewTextBoxCell();
                                modQuantityCell.Value = CFormatHelper.FormatNumber(soldItemModifier.QuantitySold, CLocale.DigitsAfterDecimalInQuantity);
                                // FREEOPT modifiers show blank quantity and price cells; their
                                // sold objects still carry the figures.
                                if (mode == enRestuMenuModifiers.FREEOPT)
                                {
                                    modQuantityCell.Value = "";
                                }
                                modQuantityCell.Style.Font = this.SecondaryCellFont;
                                modQuantityCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                drow.Cells.Add(modQuantityCell);

                                DataGridViewTextBoxCell modPriceCell = new DataGridViewTextBoxCell();
                                modPriceCell.Value = CFormatHelper.FormatNumber(soldItemModifier.ItemTotal, CLocale.DigitsAfterDecimalInAmount);
                                if (mode == enRestuMenuModifiers.FREEOPT)
                                {
                                    modPriceCell.Value = "";
                                }
                                modPriceCell.Style.Font = this.SecondaryCellFont;
                                modPriceCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                drow.Cells.Add(modPriceCell);

                                //
                                int rIndex = this.dgvRestuOrder.CurrentRow.Index + 1;
                                // Inserting at CurrentRow.Index + 1 and then making the new row
                                // current stacks each modifier below the one before it.
                                this.dgvRestuOrder.Rows.Insert(rIndex, drow);
                                itemGroup.ModifierItemRows.Add(drow);
                                drow.Height = ROW_HEIGHT;
                                this.dgvRestuOrder.CurrentCell = modNameCell;

                                drow.Tag = itemGroup;
                                drow.Cells[COL_INDEX_QTY].Tag = soldItemModifier;

                                //
                                HighlightRestuSaleOrderItemsGroup(drow);
                                this.btnAddToItemSplitPayment.Enabled = true;
                            }
                        }
                    }
                }
            }

            // Order-level tax, tip and delivery charges are shown in fixed rows under the grid.
            // When an amount is zero its row height is set to 0, so the grid takes the space.
            if (this.m_RestuOrder.OrderTaxAmount > decimal.Zero)
            {
                this.lblTax.Text = CLocale.GetTextByName("TAX", "Tax");
                this.lblTaxAmount.Text = CFormatHelper.FormatNumber(this.m_RestuOrder.OrderTaxAmount, CLocale.DigitsAfterDecimalInAmount);
            }
            else
            {
                // Row 1 is the tax row, row 2 the tip row and row 3 the charges row, matching the
                // designer layout of tblRestuOrderItemListWrapper.
                this.tblRestuOrderItemListWrapper.RowStyles[1].Height = 0f;
            }

            if (this.m_RestuOrder.Tip > decimal.Zero)
            {
                this.lblTip.Text = CLocale.GetTextByName("TIP", "Tip");
                this.lblTipAmount.Text = CFormatHelper.FormatNumber(this.m_RestuOrder.Tip, CLocale.DigitsAfterDecimalInAmount);
            }
            else
            {
                this.tblRestuOrderItemListWrapper.RowStyles[2].Height = 0f;
            }

            if (this.m_RestuOrder.DeliveryCharges > decimal.Zero)
            {
                this.lblCharges.Text = CLocale.GetTextByName("DELIVERY_CHARGES", "Delivery Charges");
                this.lblChargesAmount.Text = CFormatHelper.FormatNumber(this.m_RestuOrder.DeliveryCharges, CLocale.DigitsAfterDecimalInAmount);
            }
            else
            {
                this.tblRestuOrderItemListWrapper.RowStyles[3].Height = 0f;
            }
            //
            if (dgvRestuOrder.Rows.Count > 0)
            {
                // After loading, the first row is selected and its group highlighted, so the move
                // button has a target straight away.
                this.dgvRestuOrder.CurrentCell = this.dgvRestuOrder.Rows[0].Cells[0];
                this.dgvRestuOrder.Rows[0].Selected = true;

                HighlightRestuSaleOrderItemsGroup(this.dgvRestuOrder.Rows[0], 0);
            }
        }

        /// <summary>
        /// One payment record is built per guest tab, in tab order. A bill with no payment mode,
        /// such as an empty one, gets no record; any other bill's PaymentModeIdFK must be a key in
        /// the cached PaymentTypes.
        /// </summary>
        private void btnItemsSplitComplete_Click(object sender, EventArgs e)
        {
            m_PaymentInfoList.Clear();
            SplitPaymentControl splitPaymentCtrl = null;
            foreach (TabPage tabPg in this.ctrlTabSplittedPayments.TabPages)
            {
                // Each guest tab holds one SplitPaymentControl as its first child, added by
                // AddItemsSplitPayment.
                splitPaymentCtrl = tabPg.Controls[0] as SplitPaymentControl;
                // Bills without a payment mode, such as guests left empty, produce no record, so
                // the list can be shorter than the number of tabs.
                if (splitPaymentCtrl != null && splitPaymentCtrl.SplitPayment.PaymentModeIdFK > default(int))
                {
                    m_PaymentInfoList.Add(new VMPaymentInfo()
                    {
                        PaidToOrReceiptFromId = (this.Customer != null ? this.Customer.AccountIdPK : POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK),
                        PaidToOrReceiptFromName = (this.Customer != null ? this.Customer.AccountName : POSConstants.ACCOUNT_Walk_In_Customer.AccountName),
                        DueAmount = splitPaymentCtrl.SplitPayment.SplitTotal,
                        PaymentMode = splitPaymentCtrl.SplitPayment.PaymentModeIdFK,
                        PaymentModeName = CClientContext.Current.LinkedPOS.Cache.PaymentTypes[splitPaymentCtrl.SplitPayment.PaymentModeIdFK].PaymentModeName,
                        SettledAmount = splitPaymentCtrl.SplitPayment.SplitTotal,
                        ReceivedAmount = splitPaymentCtrl.SplitPayment.SplitTotal,
                        CardOrBankOrVoucherName = "",
                        InstrumentNumber = "",
                        InstrumentIssueDate = CDT.GetCurrentDateTime(),
                        InstrumentAmount = decimal.Zero,
                        ApprovalNumber = "",
                        ApprovalDateTime = CDT.GetCurrentDateTime(),
                        UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                        OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                        SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk
                    });
                }
            }

            // Setting DialogResult closes the modal dialog; the caller reads _PaymentInfoList
            // afterwards.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Undoes every item assignment. Each bill is cleared, a fresh copy of the order is fetched
        /// and the grid rebuilt from it; the guest tabs stay.
        /// </summary>
        private void btnItemsSplitClear_Click(object sender, EventArgs e)
        {
            // The group list must be emptied before LoadSoldItems, which appends to it without
            // clearing.
            this.m_RestuOrderItemGroups.Clear();

            SplitPaymentControl splitPaymentCntrl = null;
            foreach (TabPage tabPg in this.ctrlTabSplittedPayments.TabPages)
            {
                splitPaymentCntrl = tabPg.Controls[0] as SplitPaymentControl;
                if (splitPaymentCntrl != null)
                {
                    splitPaymentCntrl.ClearSplittedOrder();
                }
            }
            // The sold-line objects in memory were reduced or zeroed by the moves, so the order is
            // fetched again to get the original quantities and totals.
            CClientContext.Current.LinkedPOS.GetRestuOrder(this._RestuOrderId, null, ref this.m_RestuOrder);

            // The reload also resets the tax, tip and charge rows from the fresh order.
            this.LoadSoldItems();

            this.m_PaidSettledAmount = default(decimal);
            this.ctrlItemsSplitSummary.TotalAmount = this.m_DueAmount;
            this.ctrlItemsSplitSummary.PaidAmount = decimal.Zero;
            this.ctrlItemsSplitSummary.BalanceAmount = this.m_DueAmount;

            // With nothing paid this is enabled only when the due amount is zero or less.
            this.btnItemsSplitComplete.Enabled = (this.m_PaidSettledAmount >= this._DueAmount);
        }

        /// <summary>
        /// Closes without building payment records.
        /// </summary>
        private void btnItemsSplitClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        #endregion
    }
}
