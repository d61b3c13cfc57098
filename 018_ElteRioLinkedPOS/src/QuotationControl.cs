/*
 * Hosts a WinForms screen for building a quotation and then saving, printing, deleting it or
 * converting it into a sale order. Load localises captions, sizes fonts and schedules the item-box
 * view to be built on a background thread. It then subscribes to QuotationGrid events that keep
 * the total labels and the Save, Print, Delete and Convert buttons in step with the item count and
 * quotation status. Items reach the grid from the lookup text box on Enter, from the item list
 * dialog (button or F4), or from clicked item boxes. The grid owns the working quotation: Save and
 * Print copy it into m_Quotation and fill in customer, user and reference data before calling the
 * LinkedPOS client. Convert runs Save first and only continues when that save succeeded. View size
 * and grid layout round-trip through GetViewSettings and SetViewSettings, and are persisted when
 * the control is closed.
 */
namespace ElteRio.LinkedPOS
{
    using ElteRio.Common;
    using ElteRio.LinkedPOS.AppContext;
    using ElteRio.LinkedPOS.Exceptions;
    using ElteRio.LinkedPOS.IntegrationKit;
    using ElteRio.LinkedPOS.Common;
    using ElteRio.Windows;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    /// <summary>
    /// Implements both the quotation and sales terminal view interfaces. QuotationItemsGrid holds
    /// the live quotation and raises the total and item events. m_Quotation is only re-read from
    /// the grid in Save and Print, so between those calls the two may refer to different objects.
    /// </summary>
    public class QuotationControl : UserControl, IQuotationTerminalView, ISalesTerminalView
    {
        public static readonly Padding DEFAULT_MARGIN = new Padding(0, 3, 0, 3);
        public static readonly Padding DEFAULT_PADING = new Padding(3, 0, 3, 0);
        public static readonly Padding ZERO_MARGIN = new Padding(0);
        public static readonly Padding ZERO_PADING = new Padding(0);
        /// <summary>
        /// Win32 message that switches painting off (wParam 0) or back on (wParam 1);
        /// CreateItemsView brackets bulk item-box creation with it so the panel is not repainted
        /// once per added box.
        /// </summary>
        private const int WM_SETREDRAW = 0x000B;
        /// <summary>
        /// Set in txtItemLookup_KeyDown and read in txtItemLookup_KeyPress as the Handled value, so
        /// a decision taken on KeyDown also decides whether the matching character is inserted.
        /// </summary>
        private bool m_KeyStrokeHandled;
        /// <summary>
        /// Caret index tracked by hand for right-to-left locales typed with a different keyboard
        /// language; KeyDown moves it and KeyPress writes it back to SelectionStart.
        /// </summary>
        private int m_CaretLastPosition;
        /// <summary>
        /// Static, so the filters chosen in the item lookup dialog carry over to every later
        /// opening of the dialog from any instance of this control; it stays null until the first
        /// OK.
        /// </summary>
        private static List<CFilter> m_ItemsFilters = null;
        /// <summary>
        /// Static partner of m_ItemsFilters, holding the filter last selected in the dialog and
        /// passed back in on the next opening.
        /// </summary>
        private static CSelectedFilter m_ItemsSelectedFilter = null;
        protected int DGV_PAYMENTS_MARGIN = 5;
        protected readonly object SyncLocker = new object();
        /// <summary>
        /// Cached lazily by OnAppKeyDown_Handler from the owning form, then compared with the
        /// foreground window so global key presses only act while that form is in front.
        /// </summary>
        public IntPtr m_OwnerFormHandle = IntPtr.Zero;
        protected Spacer spacerVerticalCustomerSelection = new Spacer
        {
            Dock = DockStyle.Right,
            Width = 4
        };
        protected Spacer spacerVerticalSubTotalWrapper = new Spacer
        {
            Dock = DockStyle.Right,
            Width = 4
        };
        protected Spacer spacerVerticalDiscountWrapper = new Spacer
        {
            Dock = DockStyle.Right,
            Width = 4
        };
        protected Spacer spacerVerticalTaxWrapper = new Spacer
        {
            Dock = DockStyle.Right,
            Width = 4
        };
        protected Spacer spacerHorizontalSubTotalWrapper = new Spacer
        {
            Height = 4
        };
        protected Spacer spacerHorizontalDiscountWrapper = new Spacer
        {
            Height = 4
        };
        protected Spacer spacerHorizontalTaxWrapper = new Spacer
        {
            Height = 4
        };
        /// <summary>
        /// Cleared by btnConvertToSaleOrder_Click before it calls btnSave_Click and read
        /// afterwards; it only becomes true when SaveUpdateQuotation returns Success, so a
        /// cancelled expiry dialog or a failed save stops the conversion.
        /// </summary>
        private bool m_IsQuotationSaved;
        /// <summary>
        /// Set when a quotation with a non-zero status is loaded or after a successful conversion,
        /// so adding or removing items does not enable Convert or Save again.
        /// </summary>
        private bool m_IsQuotationClosed;

        #region Control Declarations

        /// <summary>
        /// Designer container disposed in Dispose; InitializeComponent also hands it to the
        /// TableLayoutPanelEx constructors.
        /// </summary>
        private System.ComponentModel.IContainer components;
        protected TextBox txtItemLookup;
        protected Button btnItemList;
        /// <summary>
        /// Owns the quotation being edited and raises the subtotal, discount, tax, grand total,
        /// reset, item-added and item-removed events that Load subscribes to.
        /// </summary>
        protected QuotationGrid QuotationItemsGrid;
        protected Label lblSubTotalCaption;
        protected Label lblTaxAmount;
        protected Label lblTaxCaption;
        protected Label lblDiscountAmount;
        protected Label lblDiscountCaption;
        protected Label lblTotalCaption;
        /// <summary>
        /// Hidden and disabled in InitializeComponent; SetViewSize still sets its font and uses its
        /// height to size the tax wrapper and divider.
        /// </summary>
        protected ElteRio.Windows.NumericBox fldTax;
        /// <summary>
        /// Hidden and disabled like fldTax; its height still sizes pnlDiscountWrapper and
        /// pnlDiscountDivider in SetViewSize.
        /// </summary>
        protected ElteRio.Windows.NumericBox fldDiscount;
        protected ElteRio.Windows.PanelEx pnlSaleOrderItemsGridWrapper;
        protected PanelEx pnlSubTotalWrapper;
        protected PanelEx pnlTaxWrapper;
        protected PanelEx pnlDiscountWrapper;
        protected PanelEx pnlTotalWrapper;
        protected PanelEx pnlItemLookpWrapper;
        protected Button btnConvertToSaleOrder;
        protected Button btnSave;
        protected Button btnPrint;
        protected Button btnDelete;
        protected Button btnClose;
        protected Button btnSettings;
        protected PanelEx pnlSaleOrderNumberWrapper;
        protected Label lblSaleOrderNumberCaption;
        protected PanelEx pnlItemBoxesWrapper;
        protected PanelEx pnlItemBoxGroupsWrapper;
        protected FlowLayoutPanel tblItems;
        protected TabControlEx ctrlTabItems;
        protected TableLayoutPanel tblMain;
        public SplitContainer splitterMain;
        protected Panel pnlSummaryWrapper;
        protected PanelEx pnlButtonsWrapper;
        protected TableLayoutPanel tblButtons;
        protected Panel pnlTaxDivider;
        protected Panel pnlDiscountDivider;
        protected Label lblSaleOrderNumber;
        protected CustomerSelectionControl fldCustomerSelection;
        protected DataGridViewTextBoxColumn Column1;
        protected Panel pnlTotalDivider;
        protected Label lblTotal;
        protected ElteRio.Windows.NumericBox numericBox1;
        protected Label lblSubTotal;
        protected ElteRio.Windows.NumericBox numericBox2;
        protected Panel pnlSubTotalDivider;
        private TableLayoutPanelEx tblItemLookup;
        protected TableLayoutPanelEx tblTaxDivider;
        protected TableLayoutPanelEx tblDiscountDivider;
        protected TableLayoutPanelEx tblTotalDivider;
        protected TableLayoutPanelEx tblSubTotalDivider;
        private TableLayoutPanel tblQuotationItemsGrid;
        /// <summary>
        /// Its _Value becomes ReferenceNumber on Save and Print, and Load fills it from the
        /// quotation in Edit mode.
        /// </summary>
        protected TextBoxFieldOSK fldOrderReference;

        #endregion

        #region View Related
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected bool m_ViewOnly = false;
        public string HoldInvoiceId { get; set; }

        public virtual bool _ViewOnly
        {
            get { return m_ViewOnly; }
            set { m_ViewOnly = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected enView m_ViewMode;
        /// <summary>
        /// Chooses the item view: Fancy puts every item box in one flow panel, Classic groups boxes
        /// by category into tab pages. CreateItemsView and SetViewSize both branch on it.
        /// </summary>
        public virtual enView _ViewMode
        {
            get { return m_ViewMode; }
            set { m_ViewMode = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected enSize m_ViewSize = enSize.size10;
        public virtual enSize _ViewSize
        {
            get { return m_ViewSize; }
            // The setter stores the size in m_ViewSettings before calling SetViewSize, so a later
            // GetViewSettings or Close persists it. SetViewSettings restores a saved size through
            // this setter, so fonts change at once.
            set
            {
                m_ViewSize = value;
                if (m_ViewSettings != null) { m_ViewSettings["_ViewSize"] = m_ViewSize.ToString(); }
                this.SetViewSize();
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_Tax = 0M;

        /// <summary>
        /// Forwards each value to the grid when it exists; Load pushes the stored value again after
        /// wiring events, because a value set earlier may have reached the grid before Load ran.
        /// </summary>
        public decimal _Tax
        {
            get { return m_Tax; }
            set
            {
                m_Tax = value;
                if (this.QuotationItemsGrid != null)
                {
                    this.QuotationItemsGrid.Tax = value;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_Discount = 0M;
        /// <summary>
        /// Same forwarding as _Tax: the grid receives the value now if it exists, and again in
        /// Load.
        /// </summary>
        public decimal _Discount
        {
            get { return m_Discount; }
            set
            {
                m_Discount = value;
                if (this.QuotationItemsGrid != null)
                {
                    this.QuotationItemsGrid.Discount = value;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMQuotations m_Quotation = new VMQuotations();
        /// <summary>
        /// Hidden from the designer property grid. In Edit mode the caller is expected to assign
        /// the loaded quotation before Load, which binds it to the grid and shows its stored
        /// totals.
        /// </summary>
        [Browsable(false), ReadOnly(false)]
        public VMQuotations Quotation
        {
            get { return this.m_Quotation; }
            set { this.m_Quotation = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private enObjectMode m_ObjectMode;
        /// <summary>
        /// Add or Edit. Load binds an existing quotation only in Edit. The item events only touch
        /// Delete and the status check in Edit. A successful Save turns Add into Edit, so later
        /// saves send Modify.
        /// </summary>
        public enObjectMode ObjectMode
        {
            get { return m_ObjectMode; }
            set { m_ObjectMode = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected Dictionary<string, string> m_ViewSettings = new Dictionary<string, string>();
        /// <summary>
        /// Same dictionary that GetViewSettings refreshes and returns; replacing it through this
        /// setter changes what Close persists.
        /// </summary>
        public virtual Dictionary<string, string> _ViewSettings
        {
            get { return this.m_ViewSettings; }
            set { this.m_ViewSettings = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected bool m_ShowSaleOrderItemDiscountColumn = true;
        public virtual bool ShowSaleOrderItemDiscountColumn
        {
            get { return this.m_ShowSaleOrderItemDiscountColumn; }
            set { this.m_ShowSaleOrderItemDiscountColumn = value; this.ApplyRuntimeSettings(); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected bool m_ShowSaleOrderDiscountField = true;
        public virtual bool ShowSaleOrderDiscountField
        {
            get { return this.m_ShowSaleOrderDiscountField; }
            set { this.m_ShowSaleOrderDiscountField = value; this.ApplyRuntimeSettings(); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected bool m_ShowSaleOrderTaxField = true;
        public virtual bool ShowSaleOrderTaxField
        {
            get { return this.m_ShowSaleOrderTaxField; }
            set { this.m_ShowSaleOrderTaxField = value; this.ApplyRuntimeSettings(); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected bool _isInputTranslateable = true;
        /// <summary>
        /// When false, txtItemLookup_KeyDown skips its right-to-left caret handling;
        /// txtItemLookup_KeyPress does not consult it.
        /// </summary>
        public virtual bool IsInputTranslateable
        {
            get { return _isInputTranslateable; }
            set { _isInputTranslateable = value; }
        }
        #endregion

        #region Modes of Operation
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_CurrentOffice;
        public int CurrentOffice
        {
            get { return this.m_CurrentOffice; }
            set { this.m_CurrentOffice = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_CurrentUser;
        public int CurrentUser
        {
            get { return this.m_CurrentUser; }
            set { this.m_CurrentUser = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_CurrentLanguageCulture;
        public string CurrentLanguageCulture
        {
            get { return this.m_CurrentLanguageCulture; }
            set { this.m_CurrentLanguageCulture = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMAccounts m_Customer = new VMAccounts();
        /// <summary>
        /// Load resets its id, number and name to the walk-in customer; the customer actually used
        /// for saving comes from fldCustomerSelection.
        /// </summary>
        public VMAccounts Customer
        {
            get { return this.m_Customer; }
            set { this.m_Customer = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_Balance;
        /// <summary>
        /// Overwritten with the grid's grand total every time the grid raises GrandTotalChanged.
        /// </summary>
        public decimal Balance
        {
            get { return this.m_Balance; }
            set { this.m_Balance = value; }
        }


        /// <summary>
        /// The ref parameters let a subscriber supply the item image and a fallback image; ItemBox
        /// requests are passed through ItemBox__OnItemImageNeeded.
        /// </summary>
        public delegate void ItemImageNeeded(string itemId, string imageSize, ref Image itemImage, ref Image itemDefaultImage);
        public event ItemImageNeeded _OnItemImageNeeded;
        /// <summary>
        /// Cleared whenever an item box adds an item and on Reset; nothing else in this control
        /// fills it.
        /// </summary>
        public DataTable DtPayments = new DataTable();
        /// <summary>
        /// One balloon shared by the discount and tax hovers; mouse movement over the control or
        /// leaving either label hides it.
        /// </summary>
        private ToolTip m_TooltipBalloon = new ToolTip();
        /// <summary>
        /// InitializeComponent must run first so every control exists. Writing the size afterwards
        /// makes sure m_ViewSettings has a _ViewSize entry even if the size is never changed.
        /// </summary>
        public QuotationControl()
        {
            this.InitializeComponent();
            if (m_ViewSettings != null) { m_ViewSettings["_ViewSize"] = m_ViewSize.ToString(); }
        }

        /// <summary>
        /// Runs once when the control loads. It localises texts and sizes fonts, schedules the item
        /// view, then (unless view-only) wires lookup, tooltip and grid events, sets the walk-in
        /// defaults and, in Edit mode, binds the existing quotation. The order matters because the
        /// bindings at the end rely on the grid events already being subscribed.
        /// </summary>
        private void QuotationControl_Load(object sender, EventArgs e)
        {
            // In the designer there is no client context or locale data, so runtime setup is
            // skipped.
            if (this.IsDesignMode()) { return; }

            // This button's designer text is used as the lookup key for GetTextByName; the other
            // controls go through SetControlText instead.
            this.btnItemList.Text = CLocale.GetTextByName(btnItemList.Text);
            btnConvertToSaleOrder.Text = CLocale.SetControlText(btnConvertToSaleOrder);
            this.btnSave.Text = CLocale.SetControlText(this.btnSave);
            this.btnDelete.Text = CLocale.SetControlText(this.btnDelete);
            this.btnPrint.Text = CLocale.SetControlText(this.btnPrint);
            this.btnSettings.Text = CLocale.SetControlText(this.btnSettings);
            this.btnClose.Text = CLocale.SetControlText(this.btnClose);
            lblTotalCaption.Text = CLocale.SetControlText(lblTotalCaption);
            lblDiscountCaption.Text = CLocale.SetControlText(this.lblDiscountCaption);
            lblTaxCaption.Text = CLocale.SetControlText(this.lblTaxCaption);
            this.lblSubTotalCaption.Text = CLocale.SetControlText(this.lblSubTotalCaption);
            lblSaleOrderNumberCaption.Text = CLocale.SetControlText(this.lblSaleOrderNumberCaption);
            decimal dTemp = default(decimal);
            this.lblSaleOrderNumber.Text = CFormatHelper.FormatNumber(dTemp, CLocale.DigitsAfterDecimalInAmount);
            this.lblSubTotal.Text = CFormatHelper.FormatNumber(dTemp, CLocale.DigitsAfterDecimalInAmount);

            // Called after localisation so the label PreferredHeight values used for panel heights
            // reflect the final texts.
            SetViewSize();

            // BeginInvoke defers building the item boxes until Load has returned and the message
            // loop runs again, so the terminal appears before the slow item view is created.
            this.BeginInvoke(new Action(() => { this.CreateItemsView(); }));
            // View-only screens stop here, so none of the grid events below are subscribed and the
            // total labels keep the values set above.
            if (this.m_ViewOnly) { return; }
            fldCustomerSelection.Reset();
            txtItemLookup.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtItemLookup.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            // On each focus the autocomplete list is rebuilt from the cache when the sizes differ.
            // Only counts are compared, so a cache that changed but kept the same number of
            // entries leaves the current list in place.
            txtItemLookup.GotFocus += new EventHandler((sndr, evt) =>
            {
                if (CClientContext.Current != null && CClientContext.Current.LinkedPOS != null)
                {
                    // Reads the cache's autocomplete collection while holding the application-wide
                    // lock, so the count check and the copy use one consistent view with respect
                    // to other code that takes the same lock.
                    lock (CAppCache.GlobalSyncLocker)
                    {
                        bool bAddItems = false;
                        AutoCompleteStringCollection t = this.txtItemLookup.AutoCompleteCustomSource;
                        AutoCompleteStringCollection s = CClientContext.Current.LinkedPOS.Cache.ItemAndNonStockItemAndProductLookupAutoCompleteDataSource;
                        // No list yet and a non-empty cache means copy; s?.Count yields null when
                        // s is null, and null > 0 is false, so a missing cache does nothing.
                        if (t == null && s?.Count > 0)
                        {
                            bAddItems = true;
                        }
                        else if (t != null && s != null)
                        {
                            if (t.Count != s.Count)
                            {
                                bAddItems = true;
                            }
                        };
                        if (bAddItems)
                        {
                            // A new collection is filled and then assigned, instead of adding to
                            // the one the text box already has.
                            int iLength = s.Count;
                            AutoCompleteStringCollection asc = new AutoCompleteStringCollection();
                            for (int iIterator = 0; iIterator < iLength; iIterator++)
                            {
                                asc.Add(s[iIterator]);
                            }
                            this.txtItemLookup.AutoCompleteCustomSource = asc;
                        }
                    }
                }
            });
            this.MouseMove += new MouseEventHandler((sndr, evt) => { this.m_TooltipBalloon.Hide(this); });

            // Hover shows the discount breakdown balloon; leaving the label hides it.
            if (lblDiscountAmount != null)
            {
                lblDiscountAmount.MouseHover += new EventHandler(lblDiscountAmount_MouseHover);
                lblDiscountAmount.MouseLeave += new EventHandler((sndr, evt) => { this.m_TooltipBalloon.Hide(this); });
            }
            if (lblTaxAmount != null)
            {
                lblTaxAmount.MouseHover += new EventHandler(lblTaxAmount_MouseHover);
                lblTaxAmount.MouseLeave += new EventHandler((sndr, evt) => { this.m_TooltipBalloon.Hide(this); });
            }

            // Each total event from the grid is formatted with the locale's amount digits and
            // written to its label, for example 12.5 with two digits shows as 12.50.
            QuotationItemsGrid._OnSubTotalChanged += new QuotationGrid.SubTotalChanged((decimal subTotal) => { lblSubTotal.Text = CFormatHelper.FormatNumber(subTotal, CLocale.DigitsAfterDecimalInAmount); });
            QuotationItemsGrid._OnDiscountAmountChanged += new QuotationGrid.DiscountAmountChanged((decimal discountAmount) => { lblDiscountAmount.Text = CFormatHelper.FormatNumber(discountAmount, CLocale.DigitsAfterDecimalInAmount); });
            QuotationItemsGrid._OnTaxAmountChanged += new QuotationGrid.TaxAmountChanged((decimal taxAmount) => { lblTaxAmount.Text = CFormatHelper.FormatNumber(taxAmount, CLocale.DigitsAfterDecimalInAmount); });
            // Besides updating the label, the grand total becomes Balance.
            QuotationItemsGrid._OnGrandTotalChanged += new QuotationGrid.GrandTotalChanged((decimal grandTotal) => { lblTotal.Text = CFormatHelper.FormatNumber(grandTotal, CLocale.DigitsAfterDecimalInAmount); 
                this.Balance = grandTotal;
            });
            // A grid reset disables Print and Delete; Save is left as it is here and is disabled
            // separately in Reset.
            QuotationItemsGrid._OnSaleOrderReset += new QuotationGrid.SaleOrderReset(() =>
            {
                btnPrint.Enabled = false;
                btnDelete.Enabled = false;
            });
            // Save and Print need at least one item. In Edit mode Save also needs status 0, and
            // Delete is always enabled. Convert depends on a connected client context and on the
            // quotation not being closed, not on the item count.
            QuotationItemsGrid._OnSaleOrderItemAdded += new QuotationGrid.SaleOrderItemAdded((row, item, itemCount) =>
            {
                // Example: when the first item is added itemCount is 1, so Save and Print turn on;
                // on an Edit quotation that Load marked closed, Save is then turned off again by
                // the status check below.
                btnSave.Enabled = itemCount > 0;
                btnPrint.Enabled = itemCount > 0;
                if (this.m_ObjectMode == enObjectMode.Edit)
                {
                    if (itemCount > 0)
                    {
                        btnSave.Enabled = m_Quotation.QuotationStatusIdFK == (int)enQutationStatus.OPEN && !m_IsQuotationClosed;
                    }
                    btnDelete.Enabled = true;
                }
                // Convert is turned off first and only re-enabled when a LinkedPOS client is
                // connected and the quotation is not closed.
                btnConvertToSaleOrder.Enabled = false;
                if (CClientContext.Current != null && CClientContext.Current.LinkedPOS != null && !m_IsQuotationClosed)
                {
                    btnConvertToSaleOrder.Enabled = true;
                }
                
            });
            // Mirrors the item-added handler, so removing the last item (itemCount 0) disables
            // Save and Print, while in Edit mode Delete stays enabled.
            QuotationItemsGrid._OnSaleOrderItemRemoved += new QuotationGrid.SaleOrderItemRemoved((itemCount) =>
            {
                btnSave.Enabled = itemCount > 0;
                btnPrint.Enabled = itemCount > 0;
                if (this.m_ObjectMode == enObjectMode.Edit)
                {
                    if (itemCount > 0)
                    {
                        btnSave.Enabled = m_Quotation.QuotationStatusIdFK==(int)enQutationStatus.OPEN && !m_IsQuotationClosed;
                    }
                    btnDelete.Enabled = true;
                }
                btnConvertToSaleOrder.Enabled = false;
                if (CClientContext.Current != null && CClientContext.Current.LinkedPOS != null && !m_IsQuotationClosed)
                {
                    btnConvertToSaleOrder.Enabled = true;
                }
                
            });
            // Pushed again here because the grid events are now wired and the grid should carry
            // the control's current tax and discount.
            QuotationItemsGrid.Tax = this._Tax;
            QuotationItemsGrid.Discount = this._Discount;

            // New quotations start on the walk-in customer, in both this control's Customer and
            // the selection field.
            m_Customer.AccountIdPK = POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK;
            m_Customer.AccountNumber = POSConstants.ACCOUNT_Walk_In_Customer.AccountNumber;
            m_Customer.AccountName = POSConstants.ACCOUNT_Walk_In_Customer.AccountName;
            fldCustomerSelection.Customer = new VMAccounts(POSConstants.ACCOUNT_Walk_In_Customer);
            // All totals show zero until the grid raises its events; Edit mode overwrites them
            // just below with the stored amounts.
            lblSubTotal.Text = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);
            lblDiscountAmount.Text = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);
            lblTaxAmount.Text = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);
            lblTotal.Text = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);

            // Edit mode binds the quotation assigned before Load: its Action becomes Modify and
            // the grid, customer field, reference and total labels are filled from it.
            if (this.m_ObjectMode == enObjectMode.Edit && this.m_Quotation != null)
            {
                
                this.m_Quotation.Action = enAction.Modify;
                this.QuotationItemsGrid.ObjectMode = enObjectMode.Edit;
                this.QuotationItemsGrid.Quotation = this.m_Quotation;
                VMAccounts cust = null;
                // GetAccount fills cust through its ref argument. The id and name written onto the
                // selection field's current customer just after are then replaced when cust itself
                // is assigned; the label text is set directly from the quotation.
                CClientContext.Current.LinkedPOS.GetAccount(this.m_Quotation.AccountIdFK, ref cust);
                fldCustomerSelection.Customer.AccountIdPK = this.m_Quotation.AccountIdFK;
                fldCustomerSelection.Customer.AccountName = this.m_Quotation.AccountName;
                fldCustomerSelection.lblCustomerName.Text = this.m_Quotation.AccountName;
                fldCustomerSelection.Customer = cust;
                this.QuotationItemsGrid.Customer = cust;
                fldOrderReference._Value = m_Quotation.ReferenceNumber;
                // Totals come from the stored grand amounts instead of waiting for grid events, so
                // a loaded quotation shows its saved figures at once.
                this.lblSubTotal.Text = CFormatHelper.FormatNumber(this.m_Quotation.GrandSubTotal, CLocale.DigitsAfterDecimalInAmount);
                this.lblDiscountAmount.Text = CFormatHelper.FormatNumber(this.m_Quotation.GrandDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                this.lblTaxAmount.Text = CFormatHelper.FormatNumber(this.m_Quotation.GrandTaxAmount, CLocale.DigitsAfterDecimalInAmount);
                this.lblTotal.Text = CFormatHelper.FormatNumber(this.m_Quotation.GrandTotal, CLocale.DigitsAfterDecimalInAmount);
                // Any non-zero status marks the quotation closed: Save, Convert and customer
                // selection are disabled, and the item event handlers keep Save and Convert off
                // afterwards.
                if(m_Quotation.QuotationStatusIdFK != 0)
                {
                    m_IsQuotationClosed = true;
                    btnSave.Enabled = false;
                    btnConvertToSaleOrder.Enabled = false;
                    fldCustomerSelection.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Handles application-wide key presses. It returns when the application is inactive, the
        /// control is view-only, or its owning form is not the foreground window, so only the
        /// visible terminal reacts; F4 opens the item list.
        /// </summary>
        private void OnAppKeyDown_Handler(Keys _Key)
        {
            if (!CWin32NativeMethods.ApplicationIsActivated())
            {
                return;
            }
            if (this.m_ViewOnly)
            {
                return;
            }

            // The owning form's handle is looked up once, the first time a key arrives after the
            // control has a form with a handle.
            if (this.m_OwnerFormHandle == IntPtr.Zero)
            {
                Form frm = this.FindForm();
                if (frm != null && frm.Handle != IntPtr.Zero)
                {
                    this.m_OwnerFormHandle = frm.Handle;
                }
            }

            if (this.m_OwnerFormHandle != CWin32NativeMethods.GetForegroundWindow())
            {
                return;
            }

            if (_Key == Keys.F4)
            {
                btnItemList_Click(btnItemList, new EventArgs());
            }
        }

        /// <summary>
        /// Subscribes to the global key event only while a window handle exists.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            _Events.OnAppKeyDown += new _Delegates.AppKeyDown(OnAppKeyDown_Handler);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            // A new delegate for the same method and target compares equal, so this removes the
            // subscription added in OnHandleCreated and keeps one subscription per handle
            // lifetime.
            _Events.OnAppKeyDown -= new _Delegates.AppKeyDown(OnAppKeyDown_Handler);
        }
        /// <summary>
        /// Builds the discount balloon. Item discounts are summed over items that have applied
        /// rules, then each quotation-level rule is listed, with a dashed line between the two
        /// parts when both are present. Example: item discounts 5 and 2.5 give "Items Discount =
        /// 7.50" with two amount digits.
        /// </summary>
        private void lblDiscountAmount_MouseHover(object sndr, EventArgs evt)
        {
            if (this.QuotationItemsGrid != null && this.QuotationItemsGrid.Quotation != null)
            {
                StringBuilder strbInfo = new StringBuilder();

                decimal decTotalItemDiscount = 0.0M;
                if (this.QuotationItemsGrid.Quotation.QuotedItems != null && this.QuotationItemsGrid.Quotation.QuotedItems.Count > 0)
                {
                    foreach (VMQuotationItemsQuoted item in this.QuotationItemsGrid.Quotation.QuotedItems)
                    {
                        if (item.AppliedDiscountRuleList != null && item.AppliedDiscountRuleList.Count > 0)
                        {
                            decTotalItemDiscount += item.ItemTotalDiscount;
                        }
                    }
                }
                // The items line appears only when the summed item discount is positive.
                if (decTotalItemDiscount > 0)
                {
                    strbInfo.AppendFormat("{0} = {1}", CLocale.GetTextByName("ITEMS_DISCOUNT", "Items Discount"), CFormatHelper.FormatNumber(decTotalItemDiscount, CLocale.DigitsAfterDecimalInAmount));
                    strbInfo.AppendLine();
                }
                if (this.QuotationItemsGrid.Quotation.AppliedQuotationDiscountRuleList != null && this.QuotationItemsGrid.Quotation.AppliedQuotationDiscountRuleList.Count > 0)
                {
                    if (strbInfo.Length > 0)
                    {
                        strbInfo.AppendLine("---------------------------------------");
                    }
                    foreach (VMDiscountDefinitionSold sdrRuleSold in this.QuotationItemsGrid.Quotation.AppliedQuotationDiscountRuleList)
                    {
                        // Each rule line shows name, configured amount, "%" when the discount type
                        // id is 0, and the calculated amount, for example "Loyalty, 10.00% =
                        // 4.50".
                        strbInfo.AppendFormat("{0}, {1}{2} = {3}", sdrRuleSold.DiscountDefinition.DiscountDefinitionName, CFormatHelper.FormatNumber(sdrRuleSold.DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount), sdrRuleSold.DiscountDefinition.DiscountTypeIdFK == 0 ? "%" : "", CFormatHelper.FormatNumber(sdrRuleSold.UnitDiscountAmountCalculated, CLocale.DigitsAfterDecimalInAmount));
                        strbInfo.AppendLine();
                    }
                }
                // The balloon is shown only when some text was built; with no discounts it is left
                // as it was, and it is only hidden on this path when the grid or its quotation is
                // null.
                if (strbInfo.Length > 0)
                {
                    m_TooltipBalloon.ToolTipTitle = CLocale.GetTextByName("DISCOUNT", "Discount");
                    m_TooltipBalloon.ToolTipIcon = ToolTipIcon.Info;
                    m_TooltipBalloon.IsBalloon = true;
                    m_TooltipBalloon.ShowAlways = false;
                    m_TooltipBalloon.UseFading = true;
                    m_TooltipBalloon.Show(strbInfo.ToString(), this, new Point(Cursor.Position.X, Cursor.Position.Y));
                }
            }
            else
            {
                m_TooltipBalloon.Hide(this);
            }
        }

        /// <summary>
        /// Same layout as the discount balloon but for taxes, using each item's ItemTotalTax and
        /// the quotation-level tax rules. Unlike the discount handler, it hides the balloon on
        /// every path that does not show it.
        /// </summary>
        private void lblTaxAmount_MouseHover(object sndr, EventArgs evt)
        {
            if (this.QuotationItemsGrid != null && this.QuotationItemsGrid.Quotation != null)
            {
                StringBuilder strbInfo = new StringBuilder();

                if (this.QuotationItemsGrid.Quotation.QuotedItems != null && this.QuotationItemsGrid.Quotation.QuotedItems.Count > 0)
                {
                    // The item tax sum is only built when there are quoted items, so the "Items
                    // Tax" line cannot appear for an empty quotation.
                    decimal decTotalItemTax = 0.0M;
                    foreach (VMQuotationItemsQuoted item in this.QuotationItemsGrid.Quotation.QuotedItems)
                    {
                        if (item.AppliedTaxRuleList != null && item.AppliedTaxRuleList.Count > 0)
                        {
                            decTotalItemTax += item.ItemTotalTax;
                        }
                    }
                    if (decTotalItemTax > 0)
                    {
                        strbInfo.AppendFormat("{0} = {1}", CLocale.GetTextByName("ITEMS_TAX", "Items Tax"), CFormatHelper.FormatNumber(decTotalItemTax, CLocale.DigitsAfterDecimalInAmount));
                        strbInfo.AppendLine();
                    }
                }
                if (this.QuotationItemsGrid.Quotation.AppliedQuotationTaxRuleList != null && this.QuotationItemsGrid.Quotation.AppliedQuotationTaxRuleList.Count > 0)
                {
                    if (strbInfo.Length > 0)
                    {
                        strbInfo.AppendLine("---------------------------------------");
                    }
                    foreach (VMTaxDefinitionSold sdrRuleSold in this.QuotationItemsGrid.Quotation.AppliedQuotationTaxRuleList)
                    {
                        strbInfo.AppendFormat("{0}, {1}{2} = {3}", sdrRuleSold.TaxDefinition.TaxDefinitionName, CFormatHelper.FormatNumber(sdrRuleSold.TaxDefinition.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount), sdrRuleSold.TaxDefinition.TaxTypeIdFK == 0 ? "%" : "", CFormatHelper.FormatNumber(sdrRuleSold.UnitTaxAmountCalculated, CLocale.DigitsAfterDecimalInAmount));
                        strbInfo.AppendLine();
                    }
                }
                if (strbInfo.Length > 0)
                {
                    m_TooltipBalloon.ToolTipTitle = CLocale.GetTextByName("TAX", "Tax");
                    m_TooltipBalloon.ToolTipIcon = ToolTipIcon.Info;
                    m_TooltipBalloon.IsBalloon = true;
                    m_TooltipBalloon.ShowAlways = false;
                    m_TooltipBalloon.UseFading = true;
                    m_TooltipBalloon.Show(strbInfo.ToString(), this, new Point(Cursor.Position.X, Cursor.Position.Y));
                    return;
                }
            }
            m_TooltipBalloon.Hide(this);
        }

        /// <summary>
        /// Enter looks the typed code or name up among the cached sellable items and products and
        /// adds the match to the grid. Text with no match is left in place and nothing is added.
        /// The rest handles caret and key filtering for right-to-left locales.
        /// </summary>
        private void txtItemLookup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && CClientContext.Current != null && CClientContext.Current.LinkedPOS != null)
            {
                VMItem newItem = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsByCodeAndName(this.txtItemLookup.Text);
                if (newItem != null)
                {
                    // A price of zero or less needs an explicit Yes. Declining marks the key
                    // handled and sets m_KeyStrokeHandled so KeyPress also swallows it, and no
                    // item is added.
                    if (newItem.SellingPricePerUnit <= 0 && Msg.Question(string.Format(CLocale.GetTextByName("QSTN_VALUE_INCORRECT", "Value of {0} appears to be incorrect. Do you want to continue?"), CLocale.GetTextByName("SELLING_PRICE", "Selling Price"))) != DialogResult.Yes)
                    {
                        e.Handled = m_KeyStrokeHandled = true;
                        return;
                    }
                    this.QuotationItemsGrid.AddItem(newItem);
                    // Clearing and refocusing readies the box for the next scan or entry.
                    this.txtItemLookup.Text = "";
                    this.txtItemLookup.Focus();
                }
                
            }
            // Right-to-left handling applies only when the locale is right-to-left and translation
            // is enabled, and it is skipped when the keyboard's language already matches the
            // locale language, which leaves normal TextBox behaviour.
            if (CLocale.RightToLeft && this._isInputTranslateable)
            {
                if (string.Compare(InputLanguage.CurrentInputLanguage.Culture.TwoLetterISOLanguageName, CLocale.LanguageISO, true) == 0) { return; }
                switch (e.KeyCode)
                {
                    // Left and Up without Shift move the tracked caret one step back, never below
                    // 0, and consume the key.
                    case Keys.Left:
                    case Keys.Up:
                        if (!e.Shift)
                        {
                            if (m_CaretLastPosition > 0) { m_CaretLastPosition--; }
                            txtItemLookup.SelectionStart = m_CaretLastPosition;
                            e.Handled = true;
                        }
                        break;
                    case Keys.Right:
                    case Keys.Down:
                        if (!e.Shift)
                        {
                            // Right and Down move one step forward. Reading SelectionStart back
                            // keeps the tracked caret inside the text: with "abc" and the caret at
                            // 3, it is set to 4 and reads back 3.
                            m_CaretLastPosition++;
                            txtItemLookup.SelectionStart = m_CaretLastPosition;
                            m_CaretLastPosition = txtItemLookup.SelectionStart;
                            e.Handled = true;
                        }
                        break;
                    // Escape, print, scroll-lock and the function keys (F10 is not listed) are
                    // consumed so they do not reach the text box in this mode.
                    case Keys.Escape:
                    case Keys.Print:
                    case Keys.PrintScreen:
                    case Keys.Scroll:
                    case Keys.F1:
                    case Keys.F2:
                    case Keys.F3:
                    case Keys.F4:
                    case Keys.F5:
                    case Keys.F6:
                    case Keys.F7:
                    case Keys.F8:
                    case Keys.F9:
                    case Keys.F11:
                    case Keys.F12:
                        e.Handled = true;
                        break;
                }
                // Keys already consumed above skip the selection and caret handling below.
                if (e.Handled) { return; }
                //Select the text and pressed Del/Backspace remove it all
                if (txtItemLookup.SelectionLength > 0 || txtItemLookup.SelectedText.Length > 0)
                {
                    // With a selection, any key other than Escape, a listed function key or a
                    // Shift/Control combination removes the selected text and puts the caret back
                    // at the tracked position; any exception from this is ignored.
                    try
                    {
                        switch (e.KeyCode)
                        {
                            case Keys.Escape:
                            case Keys.F1: case Keys.F2: case Keys.F3: case Keys.F4: case Keys.F5: case Keys.F6: case Keys.F7: case Keys.F8: case Keys.F9: case Keys.F11: case Keys.F12:
                                break;
                            default:
                                if (e.Shift || e.Control) { break; }
                                // Example: "abcdef" with "cd" selected (start 2, length 2) becomes
                                // "abef".
                                txtItemLookup.Text = txtItemLookup.Text.Remove(txtItemLookup.SelectionStart, txtItemLookup.SelectionLength);
                                txtItemLookup.SelectionStart = m_CaretLastPosition;
                                e.Handled = true;
                                break;
                        }
                    }
                    catch { }
                }


                // True for space, the listed punctuation keys, the main-row digits and the
                // letters; KeyPress uses this value as Handled for the character that follows.
                m_KeyStrokeHandled = ((e.KeyCode == Keys.Space || e.KeyCode == Keys.Oemcomma || e.KeyCode == Keys.OemPeriod || e.KeyCode == Keys.Decimal || e.KeyCode == Keys.OemQuestion || e.KeyCode == Keys.OemPipe || e.KeyCode == Keys.OemBackslash || e.KeyCode == Keys.OemSemicolon || e.KeyCode == Keys.OemQuotes || e.KeyCode == Keys.OemOpenBrackets || e.KeyCode == Keys.OemCloseBrackets || (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) || (e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z)));
                // When the tracked caret is at or past the end of the text, or negative, it is
                // advanced by one and applied to SelectionStart.
                if (m_CaretLastPosition >= 0 && m_CaretLastPosition < txtItemLookup.Text.Length)
                {
                    int txtLenght = txtItemLookup.Text.Length;
                    if (txtItemLookup.Text.Length > txtLenght)
                    {
                        m_CaretLastPosition++;
                        txtItemLookup.SelectionStart = m_CaretLastPosition;
                    }
                }
                else
                {
                    m_CaretLastPosition++;
                    txtItemLookup.SelectionStart = m_CaretLastPosition;
                }
            }
        }

        /// <summary>
        /// Runs only for right-to-left locales typed with a different keyboard language. It
        /// restores the caret from the tracked position, or moves it to the end when that position
        /// is outside the text, and uses the flag set on KeyDown to decide whether the character is
        /// inserted.
        /// </summary>
        private void txtItemLookup_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (CLocale.RightToLeft && string.Compare(InputLanguage.CurrentInputLanguage.Culture.TwoLetterISOLanguageName, CLocale.LanguageISO, true) != 0)
            {

                if (m_CaretLastPosition >= 0 && m_CaretLastPosition < txtItemLookup.Text.Length)
                {
                    txtItemLookup.SelectionStart = m_CaretLastPosition;
                    e.Handled = m_KeyStrokeHandled;
                }
                else
                {
                    txtItemLookup.SelectionStart = txtItemLookup.Text.Length;
                    e.Handled = m_KeyStrokeHandled;
                }
            }
        }

        /// <summary>
        /// Resizes the lookup wrapper around the text box: height plus twice the wrapper's top and
        /// bottom padding plus twice the box's top and bottom margin. Example: height 26, padding
        /// 0, margins 3 gives 26 + 0 + 12 = 38, plus 4 more in view-only.
        /// </summary>
        private void txtItemLookup_SizeChanged(object sender, EventArgs e)
        {
            if (this.m_ViewOnly)
            {
                pnlItemLookpWrapper.Height = txtItemLookup.Height + pnlItemLookpWrapper.Padding.Top * 2 + pnlItemLookpWrapper.Padding.Bottom * 2 + txtItemLookup.Margin.Top * 2 + txtItemLookup.Margin.Bottom * 2;
                this.pnlItemLookpWrapper.Height += 4;
            }
            else
            {
                pnlItemLookpWrapper.Height = txtItemLookup.Height + pnlItemLookpWrapper.Padding.Top * 2 + pnlItemLookpWrapper.Padding.Bottom * 2 + txtItemLookup.Margin.Top * 2 + txtItemLookup.Margin.Bottom * 2;
            }
            // Keeps the item list button as tall as the text box after a font change.
            btnItemList.Height = this.txtItemLookup.Height;
        }

        /// <summary>
        /// Raised by the customer field; the grid is given a VMAccounts built from the selected
        /// customer through the constructor that takes an account.
        /// </summary>
        private void fldCustomerSelection__TextChanged(CustomerSelectionControl _Field)
        {
            this.QuotationItemsGrid.Customer = new VMAccounts(fldCustomerSelection.Customer);
        }

        #endregion

        #region Methods

        protected void ApplyRuntimeSettings()
        {
            
        }

        /// <summary>
        /// Applies the current size to the grid, the summary labels and the lookup box, then
        /// recomputes each summary panel's height from its caption and value heights. Item boxes or
        /// group panels are updated too, depending on the view mode.
        /// </summary>
        protected void SetViewSize()
        {
            if (this.QuotationItemsGrid != null)
            {
                this.QuotationItemsGrid._ViewSize = this.m_ViewSize;
            }
            // For a size whose integer value is n, small text uses n + 2 points and big text n +
            // 4; the order number, grand total and lookup box use the big size.
            int iSmallFont = 2 + (int)this._ViewSize;
            int iBigFont = 4 + (int)this._ViewSize;
            if (this.lblSaleOrderNumberCaption != null)
            {
                this.lblSaleOrderNumberCaption.Font = new Font(this.lblSaleOrderNumberCaption.Font.FontFamily, iBigFont, this.lblSaleOrderNumberCaption.Font.Style, GraphicsUnit.Point, 0);
                // Captions get 5 pixels above their preferred height.
                this.lblSaleOrderNumberCaption.Height = this.lblSaleOrderNumberCaption.PreferredHeight + 5;
            }
            if (this.lblSaleOrderNumber != null)
            {
                this.lblSaleOrderNumber.Font = new Font(this.lblSaleOrderNumber.Font.FontFamily, iBigFont, this.lblSaleOrderNumber.Font.Style, GraphicsUnit.Point, 0);
                this.lblSaleOrderNumber.Height = this.lblSaleOrderNumber.PreferredHeight;
            }
            if (this.lblSaleOrderNumberCaption != null && this.lblSaleOrderNumber != null)
            {
                // Wrapper height is caption plus value plus twice the sum of the wrapper's
                // vertical margins and paddings; for example 25 + 20 + (3 + 3 + 3 + 3) × 2 = 69.
                this.pnlSaleOrderNumberWrapper.Height = this.lblSaleOrderNumberCaption.Height + this.lblSaleOrderNumber.Height + (this.pnlSaleOrderNumberWrapper.Margin.Top + this.pnlSaleOrderNumberWrapper.Margin.Bottom + this.pnlSaleOrderNumberWrapper.Padding.Top + this.pnlSaleOrderNumberWrapper.Padding.Bottom) * 2;
            }

            if (this.lblSubTotalCaption != null)
            {
                this.lblSubTotalCaption.Font = new Font(this.lblSubTotalCaption.Font.FontFamily, iSmallFont, this.lblSubTotalCaption.Font.Style, GraphicsUnit.Point, 0);
                this.lblSubTotalCaption.Height = this.lblSubTotalCaption.PreferredHeight + 5;
            }
            if (this.lblSubTotal != null)
            {
                this.lblSubTotal.Font = new Font(this.lblSubTotal.Font.FontFamily, iSmallFont, this.lblSubTotal.Font.Style, GraphicsUnit.Point, 0);
                this.lblSubTotal.Height = this.lblSubTotalCaption.PreferredHeight;
            }
            if (this.lblSubTotalCaption != null && this.lblSubTotal != null)
            {
                this.pnlSubTotalWrapper.Height = this.lblSubTotalCaption.Height + this.lblSubTotal.Height + (this.pnlSubTotalWrapper.Margin.Top + this.pnlSubTotalWrapper.Margin.Bottom + this.pnlSubTotalWrapper.Padding.Top + this.pnlSubTotalWrapper.Padding.Bottom) * 2;
            }

            if (this.lblDiscountCaption != null)
            {
                this.lblDiscountCaption.Font = new Font(this.lblDiscountCaption.Font.FontFamily, iSmallFont, this.lblDiscountCaption.Font.Style, GraphicsUnit.Point, 0);
                this.lblDiscountCaption.Height = this.lblDiscountCaption.PreferredHeight + 5;
            }
            if (this.fldDiscount != null)
            {
                this.fldDiscount.Font = new Font(this.fldDiscount.Font.FontFamily, iSmallFont, this.fldDiscount.Font.Style, GraphicsUnit.Point, 0);
            }
            if (this.lblDiscountAmount != null)
            {
                this.lblDiscountAmount.Font = new Font(this.lblDiscountAmount.Font.FontFamily, iSmallFont, this.lblDiscountAmount.Font.Style, GraphicsUnit.Point, 0);
                this.lblDiscountAmount.Height = this.lblDiscountAmount.PreferredHeight + 5;
            }
            if (this.lblDiscountCaption != null && this.fldDiscount != null)
            {
                // The discount wrapper is sized from the hidden discount field's height, and the
                // divider from that field plus its vertical margins, for example 22 + 3 + 3 = 28.
                this.pnlDiscountWrapper.Height = this.lblDiscountCaption.Height + this.fldDiscount.Height + (this.pnlDiscountWrapper.Margin.Top + this.pnlDiscountWrapper.Margin.Bottom + this.pnlDiscountWrapper.Padding.Top + this.pnlDiscountWrapper.Padding.Bottom) * 2;
                this.pnlDiscountDivider.Height = this.fldDiscount.Height + this.fldDiscount.Margin.Top + this.fldDiscount.Margin.Bottom;
            }

            if (this.lblTaxCaption != null)
            {
                this.lblTaxCaption.Font = new Font(this.lblTaxCaption.Font.FontFamily, iSmallFont, this.lblTaxCaption.Font.Style, GraphicsUnit.Point, 0);
                this.lblTaxCaption.Height = this.lblTaxCaption.PreferredHeight + 5;
            }
            if (this.fldTax != null)
            {
                this.fldTax.Font = new Font(this.fldTax.Font.FontFamily, iSmallFont, this.fldTax.Font.Style, GraphicsUnit.Point, 0);
            }
            if (this.lblTaxAmount != null)
            {
                this.lblTaxAmount.Font = new Font(this.lblTaxAmount.Font.FontFamily, iSmallFont, this.lblTaxAmount.Font.Style, GraphicsUnit.Point, 0);
                this.lblTaxAmount.Height = this.lblTaxAmount.PreferredHeight + 5;
            }
            if (this.lblTaxCaption != null && this.fldTax != null)
            {
                // Tax sizing follows the same rule as discount, using the hidden tax field's
                // height and margins.
                this.pnlTaxWrapper.Height = this.lblTaxCaption.Height + this.fldTax.Height + (this.pnlTaxWrapper.Margin.Top + this.pnlTaxWrapper.Margin.Bottom + this.pnlTaxWrapper.Padding.Top + this.pnlTaxWrapper.Padding.Bottom) * 2;
                this.pnlTaxDivider.Height = this.fldTax.Height + this.fldTax.Margin.Top + this.fldTax.Margin.Bottom;
            }

            if (this.lblTotalCaption != null)
            {
                this.lblTotalCaption.Font = new Font(this.lblTotalCaption.Font.FontFamily, iBigFont, this.lblTotalCaption.Font.Style, GraphicsUnit.Point, 0);
                this.lblTotalCaption.Height = this.lblTotalCaption.PreferredHeight + 5;
            }
            if (this.lblTotal != null)
            {
                this.lblTotal.Font = new Font(this.lblTotal.Font.FontFamily, iBigFont, this.lblTotal.Font.Style, GraphicsUnit.Point, 0);
                this.lblTotal.Height = this.lblTotal.PreferredHeight + 5;
            }
            if (this.lblTotalCaption != null && this.lblTotal != null)
            {
                this.pnlTotalWrapper.Height = this.lblTotalCaption.Height + this.lblTotal.Height + (this.pnlTotalWrapper.Margin.Top + this.pnlTotalWrapper.Margin.Bottom + this.pnlTotalWrapper.Padding.Top + this.pnlTotalWrapper.Padding.Bottom) * 2;
            }

            if (this.txtItemLookup != null)
            {
                // Changing the lookup font changes the text box height, which raises
                // txtItemLookup_SizeChanged and resizes the lookup wrapper and item list button.
                this.txtItemLookup.Font = new Font(this.txtItemLookup.Font.FontFamily, iBigFont, this.txtItemLookup.Font.Style, GraphicsUnit.Point, 0);
            }

            // Fancy mode sizes every ItemBox in the flow panel; Classic mode sizes every
            // ItemsGroupPanel found on the category tab pages.
            if (this._ViewMode == enView.Fancy)
            {
                foreach (object item in tblItems.Controls)
                {
                    if (item is ItemBox) { ((ItemBox)item)._ViewSize = this._ViewSize; }
                }
            }
            else if (this._ViewMode == enView.Classic)
            {
                foreach (object itemsTab in this.ctrlTabItems.TabPages)
                {
                    foreach (object itemBox in ((TabPage)itemsTab).Controls)
                    {
                        if (itemBox is ItemsGroupPanel) { ((ItemsGroupPanel)itemBox)._ViewSize = this._ViewSize; }
                    }
                }
            }
        }

        protected VMPaymentInfo DefaultPaymentInfo()
        {
            return new VMPaymentInfo()
            {
                PaidToOrReceiptFromId = POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK,
                PaidToOrReceiptFromName = POSConstants.ACCOUNT_Walk_In_Customer.AccountName,
                DueAmount = 0,
                PaymentMode = 1,
                SettledAmount = 0,
                CardOrBankOrVoucherName = "",
                InstrumentNumber = "",
                InstrumentIssueDate = CDT.GetCurrentDateTime(),
                InstrumentAmount = 0,
                ApprovalNumber = "",
                ApprovalDateTime = CDT.GetCurrentDateTime(),
            };
        }

        /// <summary>
        /// Called when an item box is clicked. It asks for confirmation on a zero or negative
        /// price, adds the item to the grid and then clears DtPayments.
        /// </summary>
        protected void ItemBox__OnItemSelected(ItemBox _ItemBox)
        {
            if (_ItemBox != null && _ItemBox.Item != null)
            {
                if (_ItemBox.Item.SellingPricePerUnit <= 0 && Msg.Question(string.Format(CLocale.GetTextByName("QSTN_VALUE_INCORRECT", "Value of {0} appears to be incorrect. Do you want to continue?"), CLocale.GetTextByName("SELLING_PRICE", "Selling Price"))) != DialogResult.Yes)
                {
                    return;
                }
                this.QuotationItemsGrid.AddItem(_ItemBox.Item);
                 
                this.DtPayments.Clear();
            }
        }

        /// <summary>
        /// Forwards an item box's image request; with no subscriber the ref images are left as the
        /// item box passed them.
        /// </summary>
        protected void ItemBox__OnItemImageNeeded(string itemId, string imageSize, ref Image itemImage, ref Image itemDefaultImage)
        {
            if (this._OnItemImageNeeded != null)
            {
                this._OnItemImageNeeded(itemId, imageSize, ref itemImage, ref itemDefaultImage);
            }
        }

        /// <summary>
        /// Opens the item lookup dialog with the remembered filters. On OK it keeps the dialog's
        /// filters for next time, writes the chosen name into the lookup box and calls the Enter
        /// handler directly, so the item goes through the same lookup and price check as typed
        /// input.
        /// </summary>
        protected virtual void btnItemList_Click(object sender, EventArgs e)
        {
            using (AllItemsLookupDialog dlg = new AllItemsLookupDialog() { _Filters = QuotationControl.m_ItemsFilters, _SelectedFilter = QuotationControl.m_ItemsSelectedFilter })
            {
                if (dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    QuotationControl.m_ItemsFilters = dlg._Filters;
                    QuotationControl.m_ItemsSelectedFilter = dlg._SelectedFilter;
                    this.txtItemLookup.Text = dlg.ItemName;
                    this.txtItemLookup_KeyDown(sender, new KeyEventArgs(Keys.Return));
                }
            }
        }
        
        /// <summary>
        /// Converts the quotation into a sale order. It saves first, copies the customer's address
        /// data onto the quotation, and collects an advance payment. It then runs the conversion on
        /// a worker task and reports the result, disabling Save and Convert on success.
        /// </summary>
        protected virtual void btnConvertToSaleOrder_Click(object sender, EventArgs e)
        {
            if (this.m_ViewOnly) { return; }
            // m_Quotation is null after the expiry dialog was cancelled for a new quotation, so
            // the user is asked to save before converting.
            if (this.m_Quotation == null)
            {
                Msg.Warn(CLocale.GetTextByName("WARN_SAVE_BEFORE_CONVERT", "Please save changes and then try to convert."));
            }
            else
            {
                if (this.m_Quotation.ExpiryDate.Day < DateTime.Today.Day || this.m_Quotation.ExpiryDate.Month < DateTime.Today.Month || this.m_Quotation.ExpiryDate.Year < DateTime.Today.Year)
                {
                    if (DialogResult.Yes != Msg.Question(CLocale.GetTextByName("QSTN_QUOTATION_EXPIRED_BEFORE_CONVERT", "This quotation is expired! Are you sure to convert it into Sale order?"), null))
                    {
                        return;
                    }
                }

                // The flag is reset first so only a save that succeeds during this call lets the
                // conversion continue.
                m_IsQuotationSaved = false;
                btnSave_Click(sender, e);
                
                if (!this.m_IsQuotationSaved)
                {
                    return;
                }
                
                // Save stores only the account id and name; the number and address fields are
                // copied here so the sale order carries the full customer details.
                this.m_Quotation.AccountIdFK = this.fldCustomerSelection.Customer.AccountIdPK;
                this.m_Quotation.AccountNumber = this.fldCustomerSelection.Customer.AccountNumber;
                this.m_Quotation.AccountName = this.fldCustomerSelection.Customer.AccountName;
                this.m_Quotation.PostalAddress = this.fldCustomerSelection.Customer.PostalAddress;
                this.m_Quotation.City = this.fldCustomerSelection.Customer.City;
                this.m_Quotation.StateOrProvince = this.fldCustomerSelection.Customer.StateOrProvince;
                this.m_Quotation.ZipCode = this.fldCustomerSelection.Customer.ZipCode;
                this.m_Quotation.CountryISOFK = this.fldCustomerSelection.Customer.CountryISOFK;
                this.m_Quotation.CountryName = this.fldCustomerSelection.Customer.CountryName;

                // The dialog runs in sale advance payment mode and is prefilled with the selected
                // customer, payment mode 1, and the grand total as both due and settled amount.
                using (PaymentReceiptDialogSmall pymtDlg = new PaymentReceiptDialogSmall() { PaymentReceiptMode = enPaymentReceiptMode.SaleAdvancePayment, })
                {
                    pymtDlg.PaymentInfo.PaidToOrReceiptFromId = this.fldCustomerSelection.Customer.AccountIdPK;
                    pymtDlg.PaymentInfo.PaidToOrReceiptFromName = this.fldCustomerSelection.Customer.AccountName;
                    pymtDlg.PaymentInfo.PaymentMode = 1;
                    pymtDlg.PaymentInfo.DueAmount = this.m_Quotation.GrandTotal;
                    pymtDlg.PaymentInfo.SettledAmount = this.m_Quotation.GrandTotal;
                    if (pymtDlg.ShowDialog(this.FindForm()) != DialogResult.OK) { return; }
                    this.m_Quotation.PaymentInfo = pymtDlg.PaymentInfo;
                    // Settling less than the total makes a borrow invoice. Example: total 100 and
                    // settled 60 on the walk-in customer is refused; for a named customer the user
                    // must confirm.
                    if (this.m_Quotation.PaymentInfo.SettledAmount < this.m_Quotation.GrandTotal)
                    {
                        if (this.m_Quotation.AccountIdFK == POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK)
                        {
                            Msg.Err(CLocale.GetTextByName("ERR_BORROW_INVOICE_CUSTOMEREMPTY", "Borrow Invoice should be to specific customer. Please select customer."));
                            return;
                        }
                        else if (Msg.Question(CLocale.GetTextByName("WARN_BORROW_INVOICE", "This is a borrow invoice. Do you want to continue?")) != DialogResult.Yes) { return; }
                    }

                    VMSaleOrder _SaleOrder = null;

                    enReturnCode retCode = enReturnCode.Fail;
                    // The client call runs on a pool thread. Exceptions are logged and shown, and
                    // the finally block always hides the wait dialog.
                    Task.Run(() =>
                    {
                        try
                        {
                            retCode = CClientContext.Current.LinkedPOS.ConvertQuotationToSaleOrder(this.m_Quotation, ref _SaleOrder);
                        }
                        catch (Exception exp) { CLoggingHelper.INSTANCE.Write(exp); Msg.Err(exp.Message); }
                        finally { WaitDialog.HideWaitDialog(); }
                    });
                    // retCode is examined only after ShowWaitDialog returns; it keeps Fail unless
                    // the worker stored another code.
                    WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));

                    string strTemp = "";
                    switch (retCode)
                    {
                        // The two user-message codes take their text from MsgMap for the current
                        // language. When the map returns its generic unknown-error text, the
                        // localised text for the code name alone is shown instead.
                        case enReturnCode.UserMessage_TransactionNotSuccessful:
                            strTemp = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, retCode];
                            if (string.Compare(strTemp, "Unknown error occurred.", true) != 0)
                            {
                                Msg.Err(CLocale.GetTextByName(retCode.ToString(), strTemp));
                            }
                            else
                            {
                                Msg.Err(CLocale.GetTextByName(retCode.ToString()));
                            }
                            break;
                        case enReturnCode.UserMessage_SpecialCondition_IncorrectUnitPrice:
                            strTemp = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, retCode];
                            if (string.Compare(strTemp, "Unknown error occurred.", true) != 0)
                            {
                                Msg.Err(CLocale.GetTextByName(retCode.ToString(), strTemp));
                            }
                            else
                            {
                                Msg.Err(CLocale.GetTextByName(retCode.ToString()));
                            }
                            break;
                        // A successful conversion closes the quotation so the item events will not
                        // re-enable Save or Convert, then prints the sale receipt for the returned
                        // sale order.
                        case enReturnCode.Success:
                            this.m_IsQuotationClosed = true;
                            this.btnConvertToSaleOrder.Enabled = false;
                            this.btnSave.Enabled = false;
                            CReportManagerEx.PrintRetailSaleReceipt(_SaleOrder, null, false, this.FindForm());
                            break;
                        // Any other code, including the default Fail, shows the generic error for
                        // saving a quotation.
                        default:
                            Msg.Err(string.Format(CLocale.GetTextByName("ERR_SAVE_RECORD", "Error occurred while saving {0}."), CLocale.GetTextByName("QUOTATION", "Quotation")));
                            break;
                    }

                }
            }
        }

        /// <summary>
        /// Saves through the LinkedPOS client. It takes the grid's quotation object, sets customer,
        /// user and action, lets the user edit expiry and terms in a dialog, and sets the status
        /// from the expiry before persisting. m_IsQuotationSaved records the outcome for the
        /// conversion flow.
        /// </summary>
        protected virtual void btnSave_Click(object sender, EventArgs e)
        {
            if (this.m_ViewOnly) { return; }
            // From here on m_Quotation is the grid's own quotation object, so edits below also
            // reach the grid's quotation.
            this.m_Quotation = this.QuotationItemsGrid.Quotation;
            this.m_Quotation.AccountIdFK = this.fldCustomerSelection.Customer.AccountIdPK;
            this.m_Quotation.AccountName = this.fldCustomerSelection.Customer.AccountName;
            if (this.m_ObjectMode == enObjectMode.Add)
            {
                this.m_Quotation.Action = enAction.Add;
                this.m_Quotation.CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                this.m_Quotation.CreatedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
                // New quotations default to expiring three days from today; the dialog below may
                // change this.
                this.m_Quotation.ExpiryDate = DateTime.Today.AddDays(3);
            }
            else
            {
                this.m_Quotation.Action = enAction.Modify;
            }
            this.m_Quotation.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            this.m_Quotation.ModifiedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
            this.m_Quotation.ReferenceNumber = fldOrderReference._Value;

            QuotationExipryCommentsEditor expCmt = new QuotationExipryCommentsEditor();
            expCmt.ExpiryDate = this.m_Quotation.ExpiryDate;
            expCmt.TermsAndConditions = this.m_Quotation.Comments;
            expCmt.ObjectMode = this.m_ObjectMode;
            // The editor is created before the using block and disposed when it ends.
            using (expCmt)
            {
                if (expCmt.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    this.m_Quotation.ExpiryDate = expCmt.ExpiryDate;
                    this.m_Quotation.Comments = expCmt.TermsAndConditions;
                    // Expiry before the current date and time gives status 2, otherwise 0. If the
                    // dialog returns a date at midnight, choosing today already counts as before
                    // now.
                    if (expCmt.ExpiryDate < CDT.GetCurrentDateTime())
                    {
                        m_Quotation.QuotationStatusIdFK = 2;
                    }
                    else
                    {
                        m_Quotation.QuotationStatusIdFK = 0;
                    }
                    if (CClientContext.Current.LinkedPOS.SaveUpdateQuotation(this.m_Quotation) == enReturnCode.Success)
                    {
                        
                        this.m_IsQuotationSaved = true;
                        // After the first successful save the control switches to Edit, so a later
                        // save sends Modify instead of Add.
                        this.m_ObjectMode = enObjectMode.Edit;
                    }
                    else
                    {
                        this.m_IsQuotationSaved = false;
                        Msg.Err(string.Format(CLocale.GetTextByName("ERR_SAVE_RECORD", "Error occurred while saving {0}."), CLocale.GetTextByName("QUOTATION")));
                    }
                }
                else
                {
                    if (this.m_ObjectMode == enObjectMode.Add)
                    {
                        // Cancelling the dialog for a new quotation clears m_Quotation, which
                        // btnConvertToSaleOrder_Click treats as unsaved; the grid still has its
                        // own quotation.
                        this.m_Quotation = null;
                    }
                }
                
            }
        }

        /// <summary>
        /// Prints without saving. It asks the grid to finalise the quotation, copies the customer's
        /// number and address and the reference onto it, writes an audit entry with a new GUID,
        /// then prints.
        /// </summary>
        protected virtual void btnPrint_Click(object sender, EventArgs e)
        {
            if (this.m_ViewOnly) { return; }
            if ((object)QuotationItemsGrid.Quotation == null)
            {
                Msg.Warn(CLocale.GetTextByName("WARN_SAVE_BEFORE_PRINT", "Please save changes and then try to print."));
                return;
            }
            QuotationItemsGrid.FinalizeQuotation();
            this.m_Quotation = QuotationItemsGrid.Quotation;
            this.m_Quotation.AccountNumber = fldCustomerSelection.Customer.AccountNumber;
            this.m_Quotation.PostalAddress = fldCustomerSelection.Customer.PostalAddress;
            this.m_Quotation.City = fldCustomerSelection.Customer.City;
            this.m_Quotation.StateOrProvince = fldCustomerSelection.Customer.StateOrProvince;
            this.m_Quotation.ZipCode = fldCustomerSelection.Customer.ZipCode;
            this.m_Quotation.CountryISOFK = fldCustomerSelection.Customer.CountryISOFK;
            this.m_Quotation.CountryName = fldCustomerSelection.Customer.CountryName;
            this.m_Quotation.ReferenceNumber = fldOrderReference._Value;
            string strAction = CLocale.GetTextByName("QUOTATION", "Quotation");
            CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry
            {
                AuditIdPK = Guid.NewGuid().ToString(),
                ActionDate = CDT.GetCurrentDateTime(),
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                AuditEntity = "BACKOFFICE",
                Actions = "REPORT_PRINTED",
                Description = strAction
            });
            CReportManagerEx.PrintQuotation(this.m_Quotation, this.FindForm());
        }

        /// <summary>
        /// Only an Edit quotation can be deleted, and only after confirmation. Success closes the
        /// control through btnClose_Click, which also persists view settings; a failure shows the
        /// generic failure text.
        /// </summary>
        protected virtual void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.m_ViewOnly) { return; }
            if (this.m_ObjectMode == enObjectMode.Edit)
            {
                if (Msg.Question(CLocale.GetTextByName(enReturnCode.UserRequest_PleaseConfirm.ToString(), "Are you sure you want to delete the Quotation?")) == DialogResult.Yes)
                {
                    if (CClientContext.Current.LinkedPOS.DeleteQuotation(this.m_Quotation) == enReturnCode.Success)
                    {
                        this.btnClose_Click(sender, e);
                    }
                    else
                    {
                        Msg.Err(CLocale.GetTextByName(enReturnCode.Fail.ToString(), "Failed to save record."));
                    }
                }
            }
            
        }

        /// <summary>
        /// The terminal closes after the settings dialog whatever the dialog result was.
        /// </summary>
        protected virtual void btnSettings_Click(object sender, EventArgs e)
        {
            if (this.m_ViewOnly) { return; }
            using (QuotationTerminalSettings settingsDialog = new QuotationTerminalSettings())
            {
                settingsDialog.ShowDialog(this.FindForm());
                this.CloseMe();
            }
        }

        /// <summary>
        /// Stores this control's view settings as JSON under one setting name, tagging them with
        /// the runtime type name so a subclass records its own name, then closes.
        /// </summary>
        protected virtual void btnClose_Click(object sender, EventArgs e)
        {
            if (this.m_ViewOnly) { return; }
            CAppExtensionMethods.SaveChanges(new VMSettings()
            {
                SettingName = "QuotationTerminalViewName",
                SettingValue = this.GetType().Name,
                SettingValueEx = Newtonsoft.Json.JsonConvert.SerializeObject(this.GetViewSettings())
            });
            this.CloseMe();
        }

        /// <summary>
        /// Walks up the parent chain and disposes the first Form it finds, ignoring exceptions. The
        /// counter caps the walk at 1000 steps.
        /// </summary>
        protected virtual void CloseMe()
        {
            Control frmLogon = this;
            int iTemp = 0;
            while (frmLogon.Parent != null)
            {
                if (frmLogon.Parent is Form)
                {
                    try { ((Form)frmLogon.Parent).Dispose(); }
                    catch { }
                }
                else
                {
                    frmLogon = frmLogon.Parent;
                }
                iTemp++;
                if (iTemp >= 1000) { break; }
            }
        }

        /// <summary>
        /// Rebuilds the item view on a background thread that suspends painting, creates one
        /// ItemBox per cached sellable item on the UI thread, then resumes painting and hides the
        /// wait dialog. Classic mode also groups boxes into one tab per category.
        /// </summary>
        public virtual void CreateItemsView()
        {
            this.tblItems.Controls.Clear();
            if ((object)CClientContext.Current != null && (object)CClientContext.Current.LinkedPOS == null)
            {
                return;
            }
            // Without the by-name cache there is nothing to show; with duplicate names allowed the
            // by-code cache is needed instead.
            if (CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsByName == null)
            {
                return;
            }
            if (CRuntimeSettings.AllowDuplicateItemNames && CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsByCode == null)
            {
                return;
            }

            // Captured by the worker loop. In view-only mode the loop breaks once the count passes
            // the limit, after that box was added: Fancy shows 11 boxes, Classic 21.
            int nItemCount = 0;
            // Shared across every UI callback; each callback replaces it with the box it creates.
            ItemBox itemBox = null;

            if (this._ViewMode == enView.Fancy)
            {
                // The short sleep lets the wait dialog shown after Start appear before the
                // painting is suspended.
                Thread t1 = new Thread(new ThreadStart(() =>
                {
                    try
                    {
                        Thread.Sleep(250);
                        this.Invoke(new MethodInvoker(() => { CWin32NativeMethods.SendMessage(this.Handle, WM_SETREDRAW, 0, 0); }));
                        ICollection<VMItem> items = CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsByName.Values;
                        // When duplicate item names are allowed, names cannot serve as unique
                        // keys, so the by-code collection is enumerated instead.
                        if (CRuntimeSettings.AllowDuplicateItemNames)
                        {
                            items = CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsByCode.Values;
                        }

                        foreach (VMItem _SellableItem in items)
                        {
                            // The wait dialog text names each item as it is added.
                            WaitDialog.UpdateWaitDialogMessage(string.Format(CLocale.GetTextByName("INFO_ADDING_ITEM_PLEASE_WAIT", "Adding item [{0}]. Please wait..."), _SellableItem.ItemName));
                            CUtility.InvokeUIMethod(this.FindForm(), delegate
                            {
                                try
                                {
                                    itemBox = new ItemBox();
                                    itemBox.Item = _SellableItem;
                                    itemBox._OnItemSelected += new ItemBox.ItemSelectedEventHanlder(this.ItemBox__OnItemSelected);
                                    itemBox._OnItemImageNeeded += new ItemBox.ItemImageNeeded(this.ItemBox__OnItemImageNeeded);
                                    this.tblItems.Controls.Add(itemBox);
                                    // DoEvents pumps pending messages after each box so the UI and
                                    // wait dialog keep responding during a long build.
                                    Application.DoEvents();
                                }
                                catch { }
                            });

                            if (this._ViewOnly && ++nItemCount > 10) { break; }
                        }

                    }
                    finally
                    {
                        this.Invoke(new MethodInvoker(() => { CWin32NativeMethods.SendMessage(this.Handle, WM_SETREDRAW, 1, 0); this.Refresh(); }));
                        CUtility.InvokeUIMethod(this.FindForm(), delegate { WaitDialog.HideWaitDialog(); });
                    }
                }));
                // The worker thread's culture is forced to invariant before it starts.
                if (!t1.CurrentCulture.Equals(System.Globalization.CultureInfo.InvariantCulture))
                {
                    t1.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
                }
                // A background thread does not keep the process alive if the application exits
                // during the build.
                t1.IsBackground = true;
                t1.Start();
                WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));
            }
            else if (this._ViewMode == enView.Classic)
            {
                Thread t1 = new Thread(new ThreadStart(() =>
                {
                    // Boxes are grouped by category text; items whose category is not found go
                    // under the empty key, which later becomes the "General" tab.
                    Dictionary<string, List<ItemBox>> itemGroups = new Dictionary<string, List<ItemBox>>();
                    try
                    {
                        Thread.Sleep(250);
                        this.Invoke(new MethodInvoker(() => { CWin32NativeMethods.SendMessage(this.Handle, WM_SETREDRAW, 0, 0); }));
                        ICollection<VMItem> items = CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsByName.Values;
                        if (CRuntimeSettings.AllowDuplicateItemNames)
                        {
                            items = CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsByCode.Values;
                        }
                        foreach (VMItem _SellableItem in items)
                        {
                            CUtility.InvokeUIMethod(this.FindForm(), delegate
                            {
                                try
                                {
                                    itemBox = new ItemBox();
                                    itemBox.Item = _SellableItem;
                                    itemBox._OnItemSelected += new ItemBox.ItemSelectedEventHanlder(this.ItemBox__OnItemSelected);
                                    itemBox._OnItemImageNeeded += new ItemBox.ItemImageNeeded(this.ItemBox__OnItemImageNeeded);
                                    VMCacheIntItem cat = new VMCacheIntItem();
                                    // The category is matched by comparing the cache entry's Val
                                    // with the item's CategoryIdFK.
                                    if ((cat = CClientContext.Current.LinkedPOS.Cache.Categories.FirstOrDefault(p => p.Val == _SellableItem.CategoryIdFK)) != null)
                                    {
                                        if (!itemGroups.ContainsKey(cat.Txt.ToString()))
                                        {
                                            itemGroups[cat.Txt] = new List<ItemBox>();
                                        }
                                        itemGroups[cat.Txt].Add(itemBox);
                                    }
                                    else
                                    {
                                        if (!itemGroups.ContainsKey("".ToString()))
                                        {
                                            itemGroups[""] = new List<ItemBox>();
                                        }
                                        itemGroups[""].Add(itemBox);
                                    }
                                }
                                catch { }
                            });

                            if (this._ViewOnly && ++nItemCount > 20) { break; }
                        }

                        string strGroupName;
                        // One tab and one ItemsGroupPanel are created for each group, in the
                        // dictionary's enumeration order.
                        foreach (string _ItemGroup in itemGroups.Keys)
                        {
                            strGroupName = _ItemGroup;
                            if (string.IsNullOrWhiteSpace(strGroupName))
                            {
                                strGroupName = CLocale.GetTextByName("GENERAL", "General");
                            }
                            CUtility.InvokeUIMethod(this.FindForm(), delegate
                            {
                                try
                                {
                                    TabPage tab = new TabPage() { Name = strGroupName, Text = strGroupName };
                                    this.ctrlTabItems.TabPages.Add(tab);
                                    ItemsGroupPanel p = new ItemsGroupPanel();
                                    tab.Controls.Add(p);
                                    p.Dock = DockStyle.Fill;
                                    p.LoadItems(itemGroups[_ItemGroup]);
                                }
                                catch { }
                            });
                        }
                    }
                    finally
                    {
                        // Painting is always re-enabled and the wait dialog hidden, even if
                        // building the view threw.
                        this.Invoke(new MethodInvoker(() => { CWin32NativeMethods.SendMessage(this.Handle, WM_SETREDRAW, 1, 0); this.Refresh(); }));
                        CUtility.InvokeUIMethod(this.FindForm(), delegate { WaitDialog.HideWaitDialog(); });
                    }
                }));
                if (!t1.CurrentCulture.Equals(System.Globalization.CultureInfo.InvariantCulture))
                {
                    t1.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
                }
                t1.IsBackground = true;
                t1.Start();
                WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));
            }
        }

        /// <summary>
        /// Clears the grid and lookup text, empties DtPayments, disables Save, and puts both the
        /// grid and the selection field back to the walk-in customer.
        /// </summary>
        public virtual void Reset()
        {
            QuotationItemsGrid.Reset();
            txtItemLookup.Text = "";
            txtItemLookup.Focus();
            DtPayments.Clear();
            this.btnSave.Enabled = false;
            this.QuotationItemsGrid.Customer.AccountIdPK = POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK;
            fldCustomerSelection.Reset();
        }

        /// <summary>
        /// Refreshes the size and grid-layout entries and returns the same dictionary instance that
        /// the control keeps, not a copy.
        /// </summary>
        public virtual Dictionary<string, string> GetViewSettings()
        {
            SaleOrderGridSettings dgvSettings = this.QuotationItemsGrid.GetControlSettings();

            this.m_ViewSettings["_ViewSize"] = this.m_ViewSize.ToString();
            this.m_ViewSettings["SaleOrderGridSettings"] = dgvSettings.GetAsString();
            return this._ViewSettings;
        }
        /// <summary>
        /// Null input is ignored. The size is parsed with size10 as fallback and applied through
        /// the property setter; grid settings are restored only when the stored string is not
        /// blank.
        /// </summary>
        public virtual void SetViewSettings(Dictionary<string, string> viewSettings)
        {
            if (viewSettings != null)
            {
                if (viewSettings.ContainsKey("_ViewSize")) { this._ViewSize = (enSize)CTypeHelper.ToEnum(viewSettings["_ViewSize"], typeof(enSize), enSize.size10); }
                if (viewSettings.ContainsKey("SaleOrderGridSettings") && !string.IsNullOrWhiteSpace(viewSettings["SaleOrderGridSettings"]))
                {
                    SaleOrderGridSettings dgvSettings = new SaleOrderGridSettings();
                    dgvSettings.SetFromString(viewSettings["SaleOrderGridSettings"]);
                    this.QuotationItemsGrid.SetControlSettings(dgvSettings);
                }
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer container before the base class disposes the control and its
        /// children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the lookup box's KeyDown, KeyPress and SizeChanged, the
        /// button clicks, the customer field's text event and Load. It seeds the grid with an empty
        /// quotation and starts Save, Print and Delete disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ElteRio.LinkedPOS.IntegrationKit.VMAccounts vmAccounts1 = new ElteRio.LinkedPOS.IntegrationKit.VMAccounts();
            ElteRio.LinkedPOS.IntegrationKit.VMQuotations vmQuotations1 = new ElteRio.LinkedPOS.IntegrationKit.VMQuotations();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuotationControl));
            ElteRio.LinkedPOS.IntegrationKit.VMPaymentInfo vmPaymentInfo1 = new ElteRio.LinkedPOS.IntegrationKit.VMPaymentInfo();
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
            this.tblQuotationItemsGrid = new System.Windows.Forms.TableLayoutPanel();
            this.fldOrderReference = new ElteRio.Windows.TextBoxFieldOSK();
            this.QuotationItemsGrid = new QuotationGrid();
            this.pnlItemLookpWrapper = new ElteRio.Windows.PanelEx();
            this.tblItemLookup = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.txtItemLookup = new System.Windows.Forms.TextBox();
            this.btnItemList = new System.Windows.Forms.Button();
            this.btnConvertToSaleOrder = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fldCustomerSelection = new CustomerSelectionControl();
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
            this.tblQuotationItemsGrid.SuspendLayout();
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
            this.pnlSaleOrderNumberWrapper.Location = new System.Drawing.Point(434, 190);
            this.pnlSaleOrderNumberWrapper.Name = "pnlSaleOrderNumberWrapper";
            this.pnlSaleOrderNumberWrapper.Size = new System.Drawing.Size(86, 65);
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
            this.pnlTotalWrapper.Location = new System.Drawing.Point(784, 190);
            this.pnlTotalWrapper.Name = "pnlTotalWrapper";
            this.pnlTotalWrapper.Size = new System.Drawing.Size(78, 64);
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
            this.numericBox1.BackColor = System.Drawing.SystemColors.Window;
            this.numericBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericBox1.Enabled = false;
            this.numericBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericBox1.ForeColor = System.Drawing.Color.Red;
            this.numericBox1.Location = new System.Drawing.Point(3, 3);
            this.numericBox1.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.numericBox1.Name = "numericBox1";
            this.numericBox1.Size = new System.Drawing.Size(1, 22);
            this.numericBox1.TabIndex = 1;
            this.numericBox1.Text = "0";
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
            this.pnlDiscountWrapper.Location = new System.Drawing.Point(706, 190);
            this.pnlDiscountWrapper.Name = "pnlDiscountWrapper";
            this.pnlDiscountWrapper.Size = new System.Drawing.Size(76, 65);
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
            this.fldDiscount.BackColor = System.Drawing.SystemColors.Window;
            this.fldDiscount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldDiscount.Enabled = false;
            this.fldDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDiscount.ForeColor = System.Drawing.Color.Green;
            this.fldDiscount.Location = new System.Drawing.Point(3, 3);
            this.fldDiscount.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.fldDiscount.Name = "fldDiscount";
            this.fldDiscount.Size = new System.Drawing.Size(1, 22);
            this.fldDiscount.TabIndex = 1;
            this.fldDiscount.Text = "0";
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
            this.pnlTaxWrapper.Location = new System.Drawing.Point(619, 190);
            this.pnlTaxWrapper.Name = "pnlTaxWrapper";
            this.pnlTaxWrapper.Size = new System.Drawing.Size(81, 65);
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
            this.fldTax.BackColor = System.Drawing.SystemColors.Window;
            this.fldTax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldTax.Enabled = false;
            this.fldTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldTax.ForeColor = System.Drawing.Color.Red;
            this.fldTax.Location = new System.Drawing.Point(3, 3);
            this.fldTax.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.fldTax.Name = "fldTax";
            this.fldTax.Size = new System.Drawing.Size(1, 22);
            this.fldTax.TabIndex = 1;
            this.fldTax.Text = "0";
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
            this.numericBox2.BackColor = System.Drawing.SystemColors.Window;
            this.numericBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericBox2.Enabled = false;
            this.numericBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericBox2.ForeColor = System.Drawing.Color.Red;
            this.numericBox2.Location = new System.Drawing.Point(3, 3);
            this.numericBox2.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.numericBox2.Name = "numericBox2";
            this.numericBox2.Size = new System.Drawing.Size(1, 22);
            this.numericBox2.TabIndex = 1;
            this.numericBox2.Text = "0";
            this.numericBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericBox2.Visible = false;
            // 
            // pnlSubTotalWrapper
            // 
            this.pnlSubTotalWrapper.Controls.Add(this.pnlSubTotalDivider);
            this.pnlSubTotalWrapper.Controls.Add(this.lblSubTotalCaption);
            this.pnlSubTotalWrapper.Location = new System.Drawing.Point(527, 190);
            this.pnlSubTotalWrapper.Name = "pnlSubTotalWrapper";
            this.pnlSubTotalWrapper.Size = new System.Drawing.Size(86, 65);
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
            this.pnlSaleOrderItemsGridWrapper.Controls.Add(this.tblQuotationItemsGrid);
            this.pnlSaleOrderItemsGridWrapper.Location = new System.Drawing.Point(3, 46);
            this.pnlSaleOrderItemsGridWrapper.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSaleOrderItemsGridWrapper.Name = "pnlSaleOrderItemsGridWrapper";
            this.pnlSaleOrderItemsGridWrapper.Padding = new System.Windows.Forms.Padding(0);
            this.pnlSaleOrderItemsGridWrapper.Size = new System.Drawing.Size(864, 138);
            this.pnlSaleOrderItemsGridWrapper.TabIndex = 1;
            // 
            // tblQuotationItemsGrid
            // 
            this.tblQuotationItemsGrid.ColumnCount = 1;
            this.tblQuotationItemsGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblQuotationItemsGrid.Controls.Add(this.fldOrderReference, 0, 1);
            this.tblQuotationItemsGrid.Controls.Add(this.QuotationItemsGrid, 0, 0);
            this.tblQuotationItemsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblQuotationItemsGrid.Location = new System.Drawing.Point(0, 0);
            this.tblQuotationItemsGrid.Margin = new System.Windows.Forms.Padding(0);
            this.tblQuotationItemsGrid.Name = "tblQuotationItemsGrid";
            this.tblQuotationItemsGrid.RowCount = 2;
            this.tblQuotationItemsGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblQuotationItemsGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblQuotationItemsGrid.Size = new System.Drawing.Size(864, 138);
            this.tblQuotationItemsGrid.TabIndex = 1;
            // 
            // fldOrderReference
            // 
            this.fldOrderReference._AllowedCahracters = "";
            this.fldOrderReference._LabelText = "REFERENCE";
            this.fldOrderReference._LineCount = 2;
            this.fldOrderReference._NotAllowedCahracters = "";
            this.fldOrderReference._ReadOnly = false;
            this.fldOrderReference._Value = "";
            this.fldOrderReference._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldOrderReference._ValueMaxLength = 100;
            this.fldOrderReference._ValueMinLength = 0;
            this.fldOrderReference._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldOrderReference.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldOrderReference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldOrderReference.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldOrderReference.Location = new System.Drawing.Point(0, 112);
            this.fldOrderReference.Margin = new System.Windows.Forms.Padding(0);
            this.fldOrderReference.Name = "fldOrderReference";
            this.fldOrderReference.Size = new System.Drawing.Size(864, 24);
            this.fldOrderReference.TabIndex = 1;
            this.fldOrderReference.TextAfterChange = "";
            // 
            // QuotationItemsGrid
            // 
            this.QuotationItemsGrid._ViewSize = ElteRio.LinkedPOS.IntegrationKit.enSize.size10;
            this.QuotationItemsGrid.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            vmAccounts1.AccountCode = null;
            vmAccounts1.AccountIdPK = null;
            vmAccounts1.AccountName = null;
            vmAccounts1.AccountNumber = null;
            vmAccounts1.AccountStatusIdFK = 0;
            vmAccounts1.AccountStatusName = null;
            vmAccounts1.AccountTextId = null;
            vmAccounts1.AccountTypeIdFK = 0;
            vmAccounts1.AccountTypeName = null;
            vmAccounts1.Action = ElteRio.Common.enAction.Add;
            vmAccounts1.BadgeIdFK = ((byte)(0));
            vmAccounts1.BadgeName = null;
            vmAccounts1.BalanceLoyaltyAmount = null;
            vmAccounts1.BalanceLoyaltyPoints = null;
            vmAccounts1.BankAccountNumber = null;
            vmAccounts1.BankAccountTitle = null;
            vmAccounts1.BankName = null;
            vmAccounts1.BranchAddress = null;
            vmAccounts1.BranchCode = null;
            vmAccounts1.BusinessName = null;
            vmAccounts1.City = null;
            vmAccounts1.Comments = null;
            vmAccounts1.ContactPersonMobile = null;
            vmAccounts1.ContactPersonName = null;
            vmAccounts1.CountryISOFK = null;
            vmAccounts1.CountryName = null;
            vmAccounts1.CreatedBy = null;
            vmAccounts1.CreatedDate = new System.DateTime(((long)(0)));
            vmAccounts1.CreditLimit = null;
            vmAccounts1.DefaultImage = null;
            vmAccounts1.District = null;
            vmAccounts1.Editable = ((byte)(0));
            vmAccounts1.EffectsBalanceSheet = ((byte)(1));
            vmAccounts1.Email = null;
            vmAccounts1.Email2 = null;
            vmAccounts1.Fax = null;
            vmAccounts1.GenderIdFK = 1;
            vmAccounts1.GenderName = null;
            vmAccounts1.IBAN = null;
            vmAccounts1.IdentityExpiry = null;
            vmAccounts1.IdentityNumber = null;
            vmAccounts1.IdentityTypeIdFK = 0;
            vmAccounts1.IdentityTypeName = null;
            vmAccounts1.LangauageISO = null;
            vmAccounts1.LangTextList = null;
            vmAccounts1.LinkedAccountIdFK = null;
            vmAccounts1.MainHeadIdFK = 0;
            vmAccounts1.MainHeadName = null;
            vmAccounts1.Mobile = null;
            vmAccounts1.ModifiedBy = null;
            vmAccounts1.ModifiedDate = null;
            vmAccounts1.OfficeIdFK = 0;
            vmAccounts1.OfficeName = null;
            vmAccounts1.OfficeNumber = null;
            vmAccounts1.OpeningCR = null;
            vmAccounts1.OpeningDR = null;
            vmAccounts1.Ora_Rowscn = null;
            vmAccounts1.OrderReceivingReferenceTool = null;
            vmAccounts1.PaymentPeriod = null;
            vmAccounts1.PaymentReceivingMethod = null;
            vmAccounts1.PaymentReceivingMethodName = null;
            vmAccounts1.PaymentReceivingPersonName = null;
            vmAccounts1.PaymentReceivingPersonNIC = null;
            vmAccounts1.Phone = null;
            vmAccounts1.Photograph = null;
            vmAccounts1.PostalAddress = null;
            vmAccounts1.ProfileId = null;
            vmAccounts1.Rating = null;
            vmAccounts1.RegistrationNumber = null;
            vmAccounts1.RewardedLoyaltyAmount = null;
            vmAccounts1.RewardedLoyaltyPoints = null;
            vmAccounts1.RowCRC = null;
            vmAccounts1.RowVersion = null;
            vmAccounts1.SaleTaxNumber = null;
            vmAccounts1.StateOrProvince = null;
            vmAccounts1.SubHeadIdFK = 0;
            vmAccounts1.SubHeadName = null;
            vmAccounts1.TaxStatus = null;
            vmAccounts1.TaxStatusName = null;
            vmAccounts1.TINNumber = null;
            vmAccounts1.Visible = ((byte)(0));
            vmAccounts1.WithHoldingTax = null;
            vmAccounts1.ZipCode = null;
            this.QuotationItemsGrid.Customer = vmAccounts1;
            this.QuotationItemsGrid.Discount = new decimal(new int[] { 0, 0, 0, 65536 });
            this.QuotationItemsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QuotationItemsGrid.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QuotationItemsGrid.Location = new System.Drawing.Point(0, 0);
            this.QuotationItemsGrid.Margin = new System.Windows.Forms.Padding(0);
            this.QuotationItemsGrid.Name = "QuotationItemsGrid";
            this.QuotationItemsGrid.ObjectMode = ElteRio.Common.enObjectMode.Add;
            vmQuotations1.AccountIdFK = null;
            vmQuotations1.AccountName = null;
            vmQuotations1.AccountNumber = null;
            vmQuotations1.Action = ElteRio.Common.enAction.None;
            vmQuotations1.BadgeIdFK = ((byte)(0));
            vmQuotations1.City = null;
            vmQuotations1.Comments = null;
            vmQuotations1.CountryISOFK = null;
            vmQuotations1.CountryName = null;
            vmQuotations1.CreatedBy = 0;
            vmQuotations1.CreatedByName = null;
            vmQuotations1.CreatedDate = null;
            vmQuotations1.DesignViewName = null;
            vmQuotations1.ExpiryDate = new System.DateTime(((long)(0)));
            vmQuotations1.GrandDiscountAmount = new decimal(new int[] { 0, 0, 0, 65536 });
            vmQuotations1.GrandExpensesAmount = new decimal(new int[] { 0, 0, 0, 65536 });
            vmQuotations1.GrandSubTotal = new decimal(new int[] { 0, 0, 0, 65536 });
            vmQuotations1.GrandTaxableSubTotal = new decimal(new int[] { 0, 0, 0, 65536 });
            vmQuotations1.GrandTaxAmount = new decimal(new int[] { 0, 0, 0, 65536 });
            vmQuotations1.GrandTotal = new decimal(new int[] { 0, 0, 0, 65536 });
            vmQuotations1.HasCustomizedDiscountRules = null;
            vmQuotations1.HasCustomizedOrderTaxRules = null;
            vmQuotations1.ItemsDiscountAmount = new decimal(new int[] { 0, 0, 0, 65536 });
            vmQuotations1.ItemsSubTotal = new decimal(new int[] { 0, 0, 0, 65536 });
            vmQuotations1.ItemsTaxableSubTotal = new decimal(new int[] { 0, 0, 0, 65536 });
            vmQuotations1.ItemsTaxAmount = new decimal(new int[] { 0, 0, 0, 65536 });
            vmQuotations1.ItemsTotal = new decimal(new int[] { 0, 0, 0, 65536 });
            vmQuotations1.LangTextList = null;
            vmQuotations1.Mobile = null;
            vmQuotations1.ModifiedBy = 0;
            vmQuotations1.ModifiedByName = null;
            vmQuotations1.ModifiedDate = null;
            vmQuotations1.OfficeIdFK = 0;
            vmQuotations1.OfficeName = null;
            vmQuotations1.Ora_Rowscn = null;
            vmPaymentInfo1.Action = ElteRio.Common.enAction.None;
            vmPaymentInfo1.ApprovalAuthority = "";
            vmPaymentInfo1.ApprovalDateTime = null;
            vmPaymentInfo1.ApprovalNumber = "";
            vmPaymentInfo1.BalAmount = new decimal(new int[] { 0, 0, 0, 0 });
            vmPaymentInfo1.CardOrAccountNumber = "";
            vmPaymentInfo1.CardOrBankOrVoucherAccountId = "";
            vmPaymentInfo1.CardOrBankOrVoucherName = "";
            vmPaymentInfo1.Comments = "";
            vmPaymentInfo1.CreatedDate = null;
            vmPaymentInfo1.DueAmount = new decimal(new int[] { 0, 0, 0, 0 });
            vmPaymentInfo1.InstrumentAmount = new decimal(new int[] { 0, 0, 0, 0 });
            vmPaymentInfo1.InstrumentExpiryDate = null;
            vmPaymentInfo1.InstrumentIssueDate = null;
            vmPaymentInfo1.InstrumentNumber = "";
            vmPaymentInfo1.LangTextList = null;
            vmPaymentInfo1.LedgerIdFK = "";
            vmPaymentInfo1.NameOnCardOrAccountTitle = "";
            vmPaymentInfo1.OfficeId = 0;
            vmPaymentInfo1.PaidToOrReceiptFromAccountNumber = "";
            vmPaymentInfo1.PaidToOrReceiptFromId = "";
            vmPaymentInfo1.PaidToOrReceiptFromName = "";
            vmPaymentInfo1.PaymentMode = 0;
            vmPaymentInfo1.PaymentModeName = "";
            vmPaymentInfo1.ReceivedAmount = new decimal(new int[] { 0, 0, 0, 0 });
            vmPaymentInfo1.ReferenceNumber = "";
            vmPaymentInfo1.SaleDeskId = 1;
            vmPaymentInfo1.SettledAmount = new decimal(new int[] { 0, 0, 0, 0 });
            vmPaymentInfo1.StartEndOfDayId = "";
            vmPaymentInfo1.UserId = 0;
            vmPaymentInfo1.UserName = "";
            vmQuotations1.PaymentInfo = vmPaymentInfo1;
            vmQuotations1.PostalAddress = null;
            vmQuotations1.QuantityQuoted = new decimal(new int[] { 0, 0, 0, 65536 });
            vmQuotations1.QuotationCustomerDiscountAmount = new decimal(new int[] { 0, 0, 0, 65536 });
            vmQuotations1.QuotationDiscountAmount = new decimal(new int[] { 0, 0, 0, 65536 });
            vmQuotations1.QuotationExpensesAmount = new decimal(new int[] { 0, 0, 0, 65536 });
            vmQuotations1.QuotationIdPK = null;
            vmQuotations1.QuotationNumber = null;
            vmQuotations1.QuotationStatusIdFK = 0;
            vmQuotations1.QuotationStatusName = null;
            vmQuotations1.QuotationSubTotal = new decimal(new int[] { 0, 0, 0, 65536 });
            vmQuotations1.QuotationTaxableSubTotal = new decimal(new int[] { 0, 0, 0, 65536 });
            vmQuotations1.QuotationTaxAmount = new decimal(new int[] { 0, 0, 0, 65536 });
            vmQuotations1.QuotationTotal = new decimal(new int[] { 0, 0, 0, 65536 });
            vmQuotations1.QuotedItems = null;
            vmQuotations1.ReferenceNumber = null;
            vmQuotations1.RowCRC = null;
            vmQuotations1.RowVersion = null;
            vmQuotations1.SalesDeskIdFK = 0;
            vmQuotations1.SalesDeskName = null;
            vmQuotations1.StateOrProvince = null;
            vmQuotations1.ZipCode = null;
            this.QuotationItemsGrid.Quotation = vmQuotations1;
            this.QuotationItemsGrid.Size = new System.Drawing.Size(864, 112);
            this.QuotationItemsGrid.TabIndex = 0;
            this.QuotationItemsGrid.Tax = new decimal(new int[] { 0, 0, 0, 65536 });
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
            this.txtItemLookup.Name = "txtItemLookup";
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
            // btnConvertToSaleOrder
            // 
            this.btnConvertToSaleOrder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnConvertToSaleOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConvertToSaleOrder.Image = global::ElteRio.LinkedPOS.Properties.Resources.ok_32x25;
            this.btnConvertToSaleOrder.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnConvertToSaleOrder.Location = new System.Drawing.Point(6, 259);
            this.btnConvertToSaleOrder.Name = "btnConvertToSaleOrder";
            this.btnConvertToSaleOrder.Size = new System.Drawing.Size(80, 54);
            this.btnConvertToSaleOrder.TabIndex = 22;
            this.btnConvertToSaleOrder.Text = "CONVERT_TO_SALEORDER";
            this.btnConvertToSaleOrder.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnConvertToSaleOrder.UseVisualStyleBackColor = true;
            this.btnConvertToSaleOrder.Click += new System.EventHandler(this.btnConvertToSaleOrder_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSettings.Image = global::ElteRio.LinkedPOS.Properties.Resources.settings_32x32;
            this.btnSettings.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSettings.Location = new System.Drawing.Point(345, 259);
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
            this.btnClose.Location = new System.Drawing.Point(430, 259);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 54);
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "CLOSE";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnDelete.Enabled = false;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Image = global::ElteRio.LinkedPOS.Properties.Resources.cancel_32x32;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDelete.Location = new System.Drawing.Point(260, 259);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 54);
            this.btnDelete.TabIndex = 13;
            this.btnDelete.Text = "DELETE";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPrint.Enabled = false;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Image = global::ElteRio.LinkedPOS.Properties.Resources.print_32x32;
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPrint.Location = new System.Drawing.Point(175, 259);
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
            this.btnSave.Location = new System.Drawing.Point(90, 259);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 54);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "SAVE";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // fldCustomerSelection
            // 
            this.fldCustomerSelection._ViewSize = ElteRio.LinkedPOS.IntegrationKit.enSize.size10;
            this.fldCustomerSelection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            vmAccounts2.AccountCode = "1000.1000.2000.1000.000000000109";
            vmAccounts2.AccountIdPK = "10000000-1000-2000-1000-000000000109";
            vmAccounts2.AccountName = "Walk-In Customer";
            vmAccounts2.AccountNumber = "109";
            vmAccounts2.AccountStatusIdFK = 1;
            vmAccounts2.AccountStatusName = null;
            vmAccounts2.AccountTextId = null;
            vmAccounts2.AccountTypeIdFK = 1;
            vmAccounts2.AccountTypeName = null;
            vmAccounts2.Action = ElteRio.Common.enAction.None;
            vmAccounts2.BadgeIdFK = ((byte)(0));
            vmAccounts2.BadgeName = null;
            vmAccounts2.BalanceLoyaltyAmount = null;
            vmAccounts2.BalanceLoyaltyPoints = null;
            vmAccounts2.BankAccountNumber = null;
            vmAccounts2.BankAccountTitle = null;
            vmAccounts2.BankName = null;
            vmAccounts2.BranchAddress = null;
            vmAccounts2.BranchCode = null;
            vmAccounts2.BusinessName = null;
            vmAccounts2.City = null;
            vmAccounts2.Comments = "Walk-In Customer";
            vmAccounts2.ContactPersonMobile = null;
            vmAccounts2.ContactPersonName = null;
            vmAccounts2.CountryISOFK = "GB";
            vmAccounts2.CountryName = null;
            vmAccounts2.CreatedBy = null;
            vmAccounts2.CreatedDate = new System.DateTime(2024, 3, 25, 20, 37, 14, 360);
            vmAccounts2.CreditLimit = null;
            vmAccounts2.DefaultImage = null;
            vmAccounts2.District = null;
            vmAccounts2.Editable = ((byte)(1));
            vmAccounts2.EffectsBalanceSheet = ((byte)(1));
            vmAccounts2.Email = null;
            vmAccounts2.Email2 = null;
            vmAccounts2.Fax = null;
            vmAccounts2.GenderIdFK = 2;
            vmAccounts2.GenderName = null;
            vmAccounts2.IBAN = null;
            vmAccounts2.IdentityExpiry = null;
            vmAccounts2.IdentityNumber = null;
            vmAccounts2.IdentityTypeIdFK = 0;
            vmAccounts2.IdentityTypeName = null;
            vmAccounts2.LangauageISO = null;
            vmAccounts2.LangTextList = null;
            vmAccounts2.LinkedAccountIdFK = null;
            vmAccounts2.MainHeadIdFK = 0;
            vmAccounts2.MainHeadName = null;
            vmAccounts2.Mobile = null;
            vmAccounts2.ModifiedBy = null;
            vmAccounts2.ModifiedDate = new System.DateTime(2024, 3, 25, 20, 37, 14, 360);
            vmAccounts2.OfficeIdFK = 1;
            vmAccounts2.OfficeName = null;
            vmAccounts2.OfficeNumber = null;
            vmAccounts2.OpeningCR = new decimal(new int[] { 0, 0, 0, 65536 });
            vmAccounts2.OpeningDR = new decimal(new int[] { 0, 0, 0, 65536 });
            vmAccounts2.Ora_Rowscn = null;
            vmAccounts2.OrderReceivingReferenceTool = null;
            vmAccounts2.PaymentPeriod = null;
            vmAccounts2.PaymentReceivingMethod = null;
            vmAccounts2.PaymentReceivingMethodName = null;
            vmAccounts2.PaymentReceivingPersonName = null;
            vmAccounts2.PaymentReceivingPersonNIC = null;
            vmAccounts2.Phone = null;
            vmAccounts2.Photograph = null;
            vmAccounts2.PostalAddress = null;
            vmAccounts2.ProfileId = null;
            vmAccounts2.Rating = null;
            vmAccounts2.RegistrationNumber = ((long)(109));
            vmAccounts2.RewardedLoyaltyAmount = null;
            vmAccounts2.RewardedLoyaltyPoints = null;
            vmAccounts2.RowCRC = null;
            vmAccounts2.RowVersion = ((byte)(1));
            vmAccounts2.SaleTaxNumber = null;
            vmAccounts2.StateOrProvince = null;
            vmAccounts2.SubHeadIdFK = 102;
            vmAccounts2.SubHeadName = null;
            vmAccounts2.TaxStatus = null;
            vmAccounts2.TaxStatusName = null;
            vmAccounts2.TINNumber = null;
            vmAccounts2.Visible = ((byte)(1));
            vmAccounts2.WithHoldingTax = null;
            vmAccounts2.ZipCode = null;
            this.fldCustomerSelection.Customer = vmAccounts2;
            this.fldCustomerSelection.Location = new System.Drawing.Point(523, 260);
            this.fldCustomerSelection.Margin = new System.Windows.Forms.Padding(0);
            this.fldCustomerSelection.Name = "fldCustomerSelection";
            this.fldCustomerSelection.Size = new System.Drawing.Size(338, 55);
            this.fldCustomerSelection.TabIndex = 25;
            this.fldCustomerSelection._TextChanged += new BrowseCustomerClickHandler(this.fldCustomerSelection__TextChanged);
            // 
            // QuotationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fldCustomerSelection);
            this.Controls.Add(this.btnConvertToSaleOrder);
            this.Controls.Add(this.pnlItemBoxGroupsWrapper);
            this.Controls.Add(this.pnlItemBoxesWrapper);
            this.Controls.Add(this.pnlSaleOrderNumberWrapper);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.pnlTotalWrapper);
            this.Controls.Add(this.pnlDiscountWrapper);
            this.Controls.Add(this.pnlTaxWrapper);
            this.Controls.Add(this.pnlSubTotalWrapper);
            this.Controls.Add(this.pnlSaleOrderItemsGridWrapper);
            this.Controls.Add(this.pnlItemLookpWrapper);
            this.Name = "QuotationControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(879, 384);
            this.Load += new System.EventHandler(this.QuotationControl_Load);
            this.pnlItemBoxGroupsWrapper.ResumeLayout(false);
            this.pnlItemBoxesWrapper.ResumeLayout(false);
            this.pnlSaleOrderNumberWrapper.ResumeLayout(false);
            this.pnlTotalWrapper.ResumeLayout(false);
            this.pnlTotalDivider.ResumeLayout(false);
            this.tblTotalDivider.ResumeLayout(false);
            this.tblTotalDivider.PerformLayout();
            this.pnlDiscountWrapper.ResumeLayout(false);
            this.pnlDiscountDivider.ResumeLayout(false);
            this.tblDiscountDivider.ResumeLayout(false);
            this.tblDiscountDivider.PerformLayout();
            this.pnlTaxWrapper.ResumeLayout(false);
            this.pnlTaxDivider.ResumeLayout(false);
            this.tblTaxDivider.ResumeLayout(false);
            this.tblTaxDivider.PerformLayout();
            this.pnlSubTotalDivider.ResumeLayout(false);
            this.tblSubTotalDivider.ResumeLayout(false);
            this.tblSubTotalDivider.PerformLayout();
            this.pnlSubTotalWrapper.ResumeLayout(false);
            this.pnlSaleOrderItemsGridWrapper.ResumeLayout(false);
            this.tblQuotationItemsGrid.ResumeLayout(false);
            this.pnlItemLookpWrapper.ResumeLayout(false);
            this.tblItemLookup.ResumeLayout(false);
            this.tblItemLookup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
