/*
 * Drives a purchase-order entry screen. Items reach the order grid from four places: the lookup
 * box (Return looks up by code, then by name), the item-list dialog (F4 or its button), the item
 * buttons built by CreateItemsView, and the grid's own editing. The grid raises events that
 * rewrite the four total labels and switch Print, Cancel, Save and Approve on or off. Save and
 * Approve first replace m_PurchaseOrder with the grid's order, copy the header fields into it and
 * then store or post it. PurchaseOrder, ObjectMode and _ViewOnly must be set before the control
 * loads, because OnLoad reads all three.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.Barcoder;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.MessagingClient;
using ElteRio.MessagingCommon;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.IntegrationKit;
using System.Media;

#endregion Using Directives

namespace ElteRio.LinkedPOS
{
    public partial class PurchaseOrderControl : UserControl , IPurchaseTerminalView , ISalesTerminalView
    {
        /// <summary>
        /// Shared margin and padding presets, kept as static read-only values so layout code can
        /// reuse the same Padding values for spacing and for zeroing margins.
        /// </summary>
        public static readonly Padding DEFAULT_MARGIN = new Padding(0, 3, 0, 3);
        public static readonly Padding DEFAULT_PADING = new Padding(3, 0, 3, 0);
        public static readonly Padding ZERO_MARGIN = new Padding(0);
        public static readonly Padding ZERO_PADING = new Padding(0);

        /// <summary>
        /// Callback shape for asking the host for an item's pictures. The handler gets an item id
        /// and a size name and fills both images through the ref parameters, so it can hand back a
        /// real image, a fallback, or leave either untouched.
        /// </summary>
        public delegate void ItemImageNeeded(string itemId, string imageSize, ref Image itemImage, ref Image itemDefaultImage);

        public string HoldInvoiceId { get; set; }

        /// <summary>
        /// When true, OnLoad stops after building the item view, so no input, hover or grid
        /// handlers are wired. Every button handler returns at once, the app-wide F4 key is
        /// ignored, the lookup wrapper gets four extra pixels, and CreateItemsView caps how many
        /// items it loads.
        /// </summary>
        public virtual bool _ViewOnly
        {
            get
            {
                return m_ViewOnly;
            }
            set
            {
                m_ViewOnly = value;
            }
        }

        /// <summary>
        /// Chooses how CreateItemsView lays out buyable items: _Buttons puts one box per item into
        /// tblItems, and _Buttons_With_Groups puts one tab per category into ctrlTabItems.
        /// SetViewSize walks whichever container matches this mode when it pushes a new size.
        /// </summary>
        public virtual enView _ViewMode
        {
            get
            {
                return m_ViewMode;
            }
            set
            {
                m_ViewMode = value;
            }
        }

        /// <summary>
        /// Setting the size takes effect at once. It is recorded in the settings dictionary under
        /// "_ViewSize", so GetViewSettings and the close handler persist it, and SetViewSize then
        /// rescales the fonts and heights. That is also why SetViewSettings assigns through this
        /// property and not through the field.
        /// </summary>
        public virtual enSize _ViewSize
        {
            get
            {
                return m_ViewSize;
            }
            set
            {
                m_ViewSize = value;
                // The settings dictionary can be replaced through _ViewSettings, possibly with
                // null, so it is checked before the size is recorded in it.
                if (m_ViewSettings != null)
                {
                    m_ViewSettings["_ViewSize"] = m_ViewSize.ToString();
                }
                SetViewSize();
            }
        }

        /// <summary>
        /// _New makes OnLoad pick the walk-in supplier, show a temporary next order number and mark
        /// the order Open. _Edit makes OnLoad load the existing order into the grid and its header
        /// fields. A successful Save moves both this control and the grid to _Edit.
        /// </summary>
        public enObjectMode ObjectMode
        {
            get
            {
                return m_ObjectMode;
            }
            set
            {
                m_ObjectMode = value;
            }
        }

        /// <summary>
        /// The order being entered or edited. OnLoad dereferences it without a null check in the
        /// open-status test and in _New mode, so it must be assigned first. Save and Approve
        /// overwrite it with the grid's PurchaseOrder before copying the header fields in.
        /// </summary>
        [Browsable(false)]
        [ReadOnly(false)]
        public VMPurchaseOrders PurchaseOrder
        {
            get
            {
                return m_PurchaseOrder;
            }
            set
            {
                m_PurchaseOrder = value;
            }
        }

        [Browsable(false)]
        [ReadOnly(false)]
        public VMPaymentInfo PaymentInfo
        {
            get
            {
                return m_PaymentInfo;
            }
            set
            {
                m_PaymentInfo = value;
            }
        }

        /// <summary>
        /// Holds persisted view state as string pairs. The keys written here are "_ViewSize" and
        /// "PurchaseOrderGridSettings". GetViewSettings refreshes both and returns this same
        /// dictionary instance, and btnClose_Click serializes it to JSON.
        /// </summary>
        public virtual Dictionary<string, string> _ViewSettings
        {
            get
            {
                return m_ViewSettings;
            }

            set
            {
                m_ViewSettings = value;
            }
        }

        /// <summary>
        /// Each of the three display flags stores its value and then calls ApplyRuntimeSettings, so
        /// changing a flag at run time goes through the same settings path.
        /// </summary>
        public virtual bool ShowSaleOrderItemDiscountColumn
        {
            get
            {
                return m_ShowSaleOrderItemDiscountColumn;
            }
            set
            {
                m_ShowSaleOrderItemDiscountColumn = value;
                ApplyRuntimeSettings();
            }
        }

        public virtual bool ShowSaleOrderDiscountField
        {
            get
            {
                return m_ShowSaleOrderDiscountField;
            }
            set
            {
                m_ShowSaleOrderDiscountField = value;
                ApplyRuntimeSettings();
            }
        }

        public virtual bool ShowSaleOrderTaxField
        {
            get
            {
                return m_ShowSaleOrderTaxField;
            }
            set
            {
                m_ShowSaleOrderTaxField = value;
                ApplyRuntimeSettings();
            }
        }

        /// <summary>
        /// Turns on the right-to-left caret handling in txtItemLookup_KeyDown. Even when that
        /// handling is on, it applies only if the active keyboard language differs from the UI
        /// language.
        /// </summary>
        public virtual bool IsInputTranslateable
        {
            get
            {
                return _isInputTranslateable;
            }
            set
            {
                _isInputTranslateable = value;
            }
        }

        public int CurrentOffice
        {
            get
            {
                return m_CurrentOffice;
            }
            set
            {
                m_CurrentOffice = value;
            }
        }

        public int CurrentUser
        {
            get
            {
                return m_CurrentUser;
            }
            set
            {
                m_CurrentUser = value;
            }
        }

        public string CurrentLanguageCulture
        {
            get
            {
                return m_CurrentLanguageCulture;
            }
            set
            {
                m_CurrentLanguageCulture = value;
            }
        }

        /// <summary>
        /// Exposes the supplier account field under the name Customer. OnLoad fills its id and name
        /// from the walk-in supplier account in _New mode.
        /// </summary>
        public VMAccounts Customer
        {
            get
            {
                return m_Supplier;
            }
            set
            {
                m_Supplier = value;
            }
        }

        /// <summary>
        /// Follows the grand total: the grid's _OnGrandTotalChanged handler assigns every new total
        /// here, as well as to lblTotal.
        /// </summary>
        public decimal Balance
        {
            get
            {
                return m_Balance;
            }
            set
            {
                m_Balance = value;
            }
        }

        /// <summary>
        /// Raised again for every item box's image request through ItemBox__OnItemImageNeeded, so
        /// one handler on this control serves all boxes.
        /// </summary>
        public event ItemImageNeeded _OnItemImageNeeded;

        protected int DGV_PAYMENTS_MARGIN = 5;

        /// <summary>
        /// Held by btnApproveAndUpdateStock_Click for its whole run, including the modal payment
        /// dialog, so two approvals on one control cannot interleave their changes to
        /// m_PurchaseOrder.
        /// </summary>
        protected readonly object SyncLocker = new object();
        /// <summary>
        /// Handle of the hosting form. It is cached the first time an app-wide key arrives and is
        /// then compared with the foreground window, so F4 only acts while this control's form is
        /// in front.
        /// </summary>
        public IntPtr m_OwnerFormHandle = IntPtr.Zero;

        /// <summary>
        /// Four-pixel spacers for the summary boxes (sub-total, discount, tax): vertical ones
        /// docked to the right and horizontal ones set only by height.
        /// </summary>
        protected Spacer spacerVerticalSubTotalWrapper = new Spacer()
        {
            Dock = DockStyle.Right,
            Width = 4,
        };
        protected Spacer spacerVerticalDiscountWrapper = new Spacer()
        {
            Dock = DockStyle.Right,
            Width = 4,
        };
        protected Spacer spacerVerticalTaxWrapper = new Spacer()
        {
            Dock = DockStyle.Right,
            Width = 4,
        };

        protected Spacer spacerHorizontalSubTotalWrapper = new Spacer()
        {
            Height = 4,
        };
        protected Spacer spacerHorizontalDiscountWrapper = new Spacer()
        {
            Height = 4,
        };
        protected Spacer spacerHorizontalTaxWrapper = new Spacer()
        {
            Height = 4,
        };


        #region Member Variables

        /// <summary>
        /// KeyDown sets this flag for printable keys (letters, digits, space and the listed
        /// punctuation) while right-to-left handling is active. KeyPress then copies it into
        /// e.Handled, which stops the TextBox from inserting that character itself.
        /// </summary>
        private bool m_KeyStrokeHandled;
        /// <summary>
        /// The caret index tracked by hand in right-to-left mode. Arrow keys, deletions and key
        /// presses move it, and it is written back to SelectionStart. It never drops below zero,
        /// because Left and Up stop decrementing at zero.
        /// </summary>
        private int m_CaretLastPosition;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected bool m_ViewOnly;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected enView m_ViewMode;

        /// <summary>
        /// Starts at _L, the same size the designer gives the grid, so the grid and the labels
        /// begin in step before any saved settings are applied.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected enSize m_ViewSize = enSize._L;

        /// <summary>
        /// Created here so the constructor can record "_ViewSize" straight after
        /// InitializeComponent.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected Dictionary<string, string> m_ViewSettings = new Dictionary<string, string>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private enObjectMode m_ObjectMode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMPurchaseOrders m_PurchaseOrder;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMPaymentInfo m_PaymentInfo;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected bool m_ShowSaleOrderItemDiscountColumn = true;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected bool m_ShowSaleOrderDiscountField = true;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected bool m_ShowSaleOrderTaxField = true;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected bool _isInputTranslateable = true;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_CurrentOffice;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_CurrentUser;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_CurrentLanguageCulture;

        /// <summary>
        /// Created up front so OnLoad can copy the walk-in supplier's id and name into it without
        /// first creating the object.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMAccounts m_Supplier = new VMAccounts();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_Balance;

        /// <summary>
        /// A single balloon tooltip shared by the discount and tax labels. The control's MouseMove
        /// and each label's MouseLeave hide it.
        /// </summary>
        private ToolTip m_TooltipBalloon = new ToolTip();

        #endregion Member Variables

        #region Constructors

        /// <summary>
        /// InitializeComponent builds the designer controls before anything else touches them. The
        /// designer text on the item-list button, the approve button and the discount caption is a
        /// resource key such as "ITEM_LIST", which CLocale.GetTextByName swaps for the localized
        /// text.
        /// </summary>
        public PurchaseOrderControl()
        {
            InitializeComponent();

            if (m_ViewSettings != null)
            {
                m_ViewSettings["_ViewSize"] = m_ViewSize.ToString();
            }

            btnItemList.Text = CLocale.GetTextByName(btnItemList.Text);
            btnApproveAndUpdateStock.Text = CLocale.GetTextByName(btnApproveAndUpdateStock.Text);

            lblDiscountCaption.Text = CLocale.GetTextByName(lblDiscountCaption.Text);
        }

        #endregion Constructors

        /// <summary>
        /// Load-time setup runs in a fixed order: rescale, queue the item view, then, for editable
        /// views only, wire input and grid events, fill the header for new or edited orders, zero
        /// the totals and set the button states. Design mode returns before any of this, so the
        /// designer never calls the client context.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if(this.IsDesignMode())
            {
                return;
            }

            SetViewSize();

            // BeginInvoke queues the item build on the UI message loop, so it starts after load
            // handling finishes and the control has a handle for the Invoke and WM_SETREDRAW calls
            // inside CreateItemsView.
            BeginInvoke(new Action(() =>
            {
                CreateItemsView();
            }));

            // A view-only control keeps the item display but gets no lookup, tooltip or grid-event
            // wiring, and none of the order setup below.
            if(m_ViewOnly)
            {
                return;
            }

            txtItemLookup.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtItemLookup.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            // On each focus, the autocomplete list is refreshed from the shared lookup cache while
            // holding the cache's global lock. It is rebuilt only when the counts differ, or when
            // the box has no source and the cache has entries, so a cache whose entries changed
            // but whose count stayed the same is not copied again.
            txtItemLookup.GotFocus += new EventHandler((sndr , evt) =>
            {
                if (CClientContext.Current != null && CClientContext.Current.LinkedPOS != null)
                {
                    lock (CAppCache.GlobalSyncLocker)
                    {
                        bool bNeedsUpdate = false;
                        var autoCompleteCustomSource = txtItemLookup.AutoCompleteCustomSource;
                        var itemLookupAutoCompleteDataSource = CClientContext.Current.LinkedPOS.Cache.ItemLookupAutoCompleteDataSource;
                        if(autoCompleteCustomSource == null && (itemLookupAutoCompleteDataSource?.Count > 0))
                        {
                            bNeedsUpdate = true;
                        }
                        else if (
                                autoCompleteCustomSource != null &&
                                itemLookupAutoCompleteDataSource != null &&
                                autoCompleteCustomSource.Count != itemLookupAutoCompleteDataSource.Count
                                )
                        {
                            bNeedsUpdate = true;
                        }

                        if (bNeedsUpdate)
                        {
                            // A new collection is filled first and then assigned in one step, so
                            // the TextBox never sees a half-filled source.
                            var nCount = itemLookupAutoCompleteDataSource.Count;

                            AutoCompleteStringCollection newCollection = new AutoCompleteStringCollection();
                            for (int i = 0; i < nCount; i++)
                            {
                                newCollection.Add(itemLookupAutoCompleteDataSource[i]);
                            }

                            txtItemLookup.AutoCompleteCustomSource = newCollection;
                        }
                    }
                }
            });

            MouseMove += new MouseEventHandler((sndr , evt) =>
            {
                m_TooltipBalloon.Hide(this);
            });

            if (lblDiscountAmount != null)
            {
                lblDiscountAmount.MouseHover += new EventHandler(lblDiscountAmount_MouseHover);
                lblDiscountAmount.MouseLeave += new EventHandler((sndr , evt) =>
                {
                    m_TooltipBalloon.Hide(this);
                });
            }

            if (lblTaxAmount != null)
            {
                lblTaxAmount.MouseHover += new EventHandler(lblTaxAmount_MouseHover);
                lblTaxAmount.MouseLeave += new EventHandler((sndr , evt) =>
                {
                    m_TooltipBalloon.Hide(this);
                });
            }

            // The grid reports every recalculated amount through these events. Each handler
            // formats the value with the locale's amount precision and writes it into the matching
            // summary label, so the labels always show the grid's last figures.
            PurchaseOrderItemsGrid._OnSubTotalChanged += new PurchaseOrderGrid.SubTotalChanged((subTotal) =>
            {
                lblSubTotal.Text = CFormatHelper.FormatNumber(subTotal, CLocale.DigitsAfterDecimalInAmount);
            });

            PurchaseOrderItemsGrid._OnDiscountAmountChanged += new PurchaseOrderGrid.DiscountAmountChanged((discountAmount) =>
            {
                lblDiscountAmount.Text = CFormatHelper.FormatNumber(discountAmount, CLocale.DigitsAfterDecimalInAmount);
            });

            PurchaseOrderItemsGrid._OnTaxAmountChanged += new PurchaseOrderGrid.TaxAmountChanged((taxAmount) =>
            {
                lblTaxAmount.Text = CFormatHelper.FormatNumber(taxAmount, CLocale.DigitsAfterDecimalInAmount);
            });

            // The grand total also becomes Balance, and the add and remove handlers below parse
            // lblTotal to decide whether Approve may be enabled.
            PurchaseOrderItemsGrid._OnGrandTotalChanged += new PurchaseOrderGrid.GrandTotalChanged((grandTotal) =>
            {
                lblTotal.Text = CFormatHelper.FormatNumber(grandTotal, CLocale.DigitsAfterDecimalInAmount);
                Balance = grandTotal;
            });

            // After the grid resets, Print and Cancel are disabled. Save is disabled separately in
            // Reset, which calls the grid reset first.
            PurchaseOrderItemsGrid._OnPurchaseOrderReset += new PurchaseOrderGrid.PurchaseOrderReset(() =>
            {
                btnPrint.Enabled = false;
                btnCancel.Enabled = false;
            });

            // Print and Cancel follow whether any item is left. Save and Approve are first
            // disabled, then enabled again only while the store still reports the order as open.
            // Approve also needs the displayed total to parse above zero: "0.00", or text that
            // does not parse (which falls back to 0), keeps it off.
            PurchaseOrderItemsGrid._OnPurchaseOrderItemAdded += new PurchaseOrderGrid.PurchaseOrderItemAdded((row , item , itemCount) =>
            {
                btnPrint.Enabled = (itemCount > 0);
                btnCancel.Enabled = (itemCount > 0);

                btnSave.Enabled = false;
                btnApproveAndUpdateStock.Enabled = false;

                if (CClientContext.Current.LinkedPOS.IsPurchaseOrderOpen(m_PurchaseOrder.PurchaseOrderIdPK) == enReturnCode.IsPurchaseOrderOpen)
                {
                    btnApproveAndUpdateStock.Enabled = CTypeHelper.ToDecimal(lblTotal.Text , 0.0M).Value > 0.0M;
                    btnSave.Enabled = true;
                }
            });

            // Same rules as for an added item. Whatever the count, Save ends up enabled only when
            // the order is still open, and Approve only when it is open and the displayed total is
            // above zero.
            PurchaseOrderItemsGrid._OnPurchaseOrderItemRemoved += new PurchaseOrderGrid.PurchaseOrderItemRemoved((itemCount) =>
            {
                btnSave.Enabled = (itemCount > 0);

                btnPrint.Enabled = (itemCount > 0);
                btnCancel.Enabled = (itemCount > 0);

                btnSave.Enabled = false;
                btnApproveAndUpdateStock.Enabled = false;

                if (CClientContext.Current.LinkedPOS.IsPurchaseOrderOpen(m_PurchaseOrder.PurchaseOrderIdPK) == enReturnCode.IsPurchaseOrderOpen)
                {
                    btnApproveAndUpdateStock.Enabled = CTypeHelper.ToDecimal(lblTotal.Text , 0.0M).Value > 0.0M;
                    btnSave.Enabled = true;
                }
            });

            // A new order starts with the walk-in supplier, a temporary order number from the data
            // layer, and status Open.
            if (m_ObjectMode == enObjectMode._New)
            {
                VMAccounts custAccount = null;
                // GetAccount fills the account through its ref argument. The supplier fields are
                // copied only when an account with a non-blank id came back, otherwise m_Supplier
                // keeps its earlier values.
                CClientContext.Current.LinkedPOS.GetAccount(POSConstants.ACCOUNT_Walk_In_Supplier.AccountIdPK, ref custAccount);
                if (custAccount != null && !string.IsNullOrWhiteSpace(custAccount.AccountIdPK))
                {
                    m_Supplier.AccountIdPK = custAccount.AccountIdPK;
                    m_Supplier.AccountName = custAccount.AccountName;
                    fldSupplierSelection.Text = m_Supplier.AccountName;
                }

                // Starts at zero, so if the call leaves the ref value unchanged the order-number
                // field shows "0".
                int nTempPurchaseOrderId = 0;
                CClientContext.Current.LinkedPOS.GetTemporaryNextPurchaseOrderId(ref nTempPurchaseOrderId);
                fldOrderNumber._Value = nTempPurchaseOrderId.ToString();

                m_PurchaseOrder.PurchaseOrderStatusIdFK = (int)enPurchaseOrderStatus._Open;
            }

            // All four summary labels start at a formatted zero, so the Approve check below sees a
            // total of zero unless a grid event rewrites lblTotal.
            lblSubTotal.Text = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);
            lblDiscountAmount.Text = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);
            lblTaxAmount.Text = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);
            lblTotal.Text = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);


            // For an existing order, the grid is switched to edit mode before it gets the order.
            // The number, the reference and the supplier id and name are then copied into the
            // header fields, and the supplier label text is set directly.
            if (m_ObjectMode == enObjectMode._Edit && m_PurchaseOrder != null)
            {
                PurchaseOrderItemsGrid.ObjectMode = enObjectMode._Edit;
                PurchaseOrderItemsGrid.PurchaseOrder = m_PurchaseOrder;

                fldOrderNumber._Value = m_PurchaseOrder.PurchaseOrderNumber;
                fldReferenceNumber._Value = m_PurchaseOrder.ReferenceNumber;

                fldSupplierSelection.Supplier.AccountIdPK = m_PurchaseOrder.PurchasedFromAccountIdFK;
                fldSupplierSelection.Supplier.AccountName = m_PurchaseOrder.PurchasedFromAccountName;
                fldSupplierSelection.lblSupplierName.Text = m_PurchaseOrder.PurchasedFromAccountName;
            }

            // Final button state for both modes: Save needs an open order, and Approve needs an
            // open order with a displayed total above zero.
            btnApproveAndUpdateStock.Enabled = false;
            btnSave.Enabled = false;
            if (CClientContext.Current.LinkedPOS.IsPurchaseOrderOpen(m_PurchaseOrder.PurchaseOrderIdPK) == enReturnCode.IsPurchaseOrderOpen)
            {
                btnApproveAndUpdateStock.Enabled = CTypeHelper.ToDecimal(lblTotal.Text, 0.0M).Value > 0.0M;
                btnSave.Enabled = true;
            }
        }

        /// <summary>
        /// The app-wide key subscription is tied to the handle's lifetime. It is added when a
        /// handle is created and removed when it is destroyed, so a recreated handle does not add a
        /// second subscription. Removal works with a new delegate instance because delegates with
        /// the same target and method compare equal.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            _Events.OnAppKeyDown += new _Delegates.AppKeyDown(OnAppKeyDown_Handler);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            _Events.OnAppKeyDown -= new _Delegates.AppKeyDown(OnAppKeyDown_Handler);
        }

        /// <summary>
        /// Handles keys raised for the whole application. It returns unless the application is
        /// active, the view is editable and this control's form is the foreground window, and only
        /// then maps F4 to the item-list dialog.
        /// </summary>
        private void OnAppKeyDown_Handler(Keys _Key)
        {
            if(!CWin32NativeMethods.ApplicationIsActivated())
            {
                return;
            }

            if (m_ViewOnly)
            {
                return;
            }

            // Caches the form handle only once it is non-zero, so a press that comes before the
            // form has a handle is tried again on the next press.
            if (m_OwnerFormHandle == IntPtr.Zero)
            {
                var ownerForm = FindForm();
                if (ownerForm != null)
                {
                    if (ownerForm.Handle != IntPtr.Zero)
                    {
                        m_OwnerFormHandle = ownerForm.Handle;
                    }
                }
            }

            if (m_OwnerFormHandle != CWin32NativeMethods.GetForegroundWindow())
            {
                return;
            }

            if (_Key == Keys.F4)
            {
                btnItemList_Click(btnItemList, new EventArgs());
            }
        }

        /// <summary>
        /// Shows the balloon at the cursor, with the localized discount title and an info icon,
        /// while the grid holds an order. When there is no grid or order it hides the balloon
        /// instead.
        /// </summary>
        private void lblDiscountAmount_MouseHover(object sndr, EventArgs evt)
        {
            if (PurchaseOrderItemsGrid != null && PurchaseOrderItemsGrid.PurchaseOrder != null)
            {
                m_TooltipBalloon.ToolTipTitle = CLocale.GetTextByName("DISCOUNT" , "Discount");
                m_TooltipBalloon.ToolTipIcon = ToolTipIcon.Info;
                m_TooltipBalloon.IsBalloon = true;
                m_TooltipBalloon.ShowAlways = false;
                m_TooltipBalloon.UseFading = true;

                StringBuilder strMessage = new StringBuilder();

                m_TooltipBalloon.Show(strMessage.ToString() , this , new Point(Cursor.Position.X, Cursor.Position.Y));
            }
            else
            {
                m_TooltipBalloon.Hide(this);
            }
        }

        /// <summary>
        /// Does the same for the tax label, with the localized tax title.
        /// </summary>
        private void lblTaxAmount_MouseHover(object sndr , EventArgs evt)
        {
            if (PurchaseOrderItemsGrid != null && PurchaseOrderItemsGrid.PurchaseOrder != null)
            {
                m_TooltipBalloon.ToolTipTitle = CLocale.GetTextByName("TAX" , "Tax");
                m_TooltipBalloon.ToolTipIcon = ToolTipIcon.Info;
                m_TooltipBalloon.IsBalloon = true;
                m_TooltipBalloon.ShowAlways = false;
                m_TooltipBalloon.UseFading = true;

                StringBuilder strMessage = new StringBuilder();

                m_TooltipBalloon.Show(strMessage.ToString() , this , new Point(Cursor.Position.X, Cursor.Position.Y));
            }
            else
            {
                m_TooltipBalloon.Hide(this);
            }
        }

        /// <summary>
        /// Return resolves the typed text to a buyable item, by code first and by name second. A
        /// selling price of zero or less needs the user's confirmation. The lookup box is cleared
        /// and refocused afterwards, whether an item was found or not. The rest of the method
        /// emulates caret movement for right-to-left input.
        /// </summary>
        private void txtItemLookup_KeyDown(object sender , KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                VMItem item = CClientContext.Current.LinkedPOS.Cache.GetBuyableItemByCode(txtItemLookup.Text);
                if (item != null)
                {
                    // .. Validation for 'Selling Price' needs to be done here.
                    //
                    if (item.SellingPricePerUnit <= 0.0M)
                    {
                        // Declining the warning marks the key as handled and returns before the
                        // box is cleared, so the typed text stays for correction.
                        if (Msg.Question(string.Format(CLocale.GetTextByName("QSTN_VALUE_INCORRECT" , "Value of {0} appears to be incorrect. Do you want to continue?") , CLocale.GetTextByName("SELLING_PRICE" , "Selling Price")) , null , null) != DialogResult.Yes)
                        {
                            e.Handled = m_KeyStrokeHandled = true;
                            return;
                        }
                    }

                    PurchaseOrderItemsGrid.AddItem(item , 0, 0, 0);
                }
                else
                {
                    // Reached only when no item matches the text as a code, so a text that is both
                    // some item's code and another item's name resolves to the code match.
                    item = CClientContext.Current.LinkedPOS.Cache.GetBuyableItemByName(txtItemLookup.Text);

                    if (item != null)
                    {
                        // .. Validation for 'Selling Price' needs to be done here.
                        //
                        if (item.SellingPricePerUnit <= 0.0M)
                        {
                            if (Msg.Question(string.Format(CLocale.GetTextByName("QSTN_VALUE_INCORRECT" , "Value of {0} appears to be incorrect. Do you want to continue?") , CLocale.GetTextByName("SELLING_PRICE" , "Selling Price")) , null , null) != DialogResult.Yes)
                            {
                                e.Handled = m_KeyStrokeHandled = true;
                                return;
                            }
                        }

                        PurchaseOrderItemsGrid.AddItem(item , 0, 0, 0);
                    }
                }

                // Runs whether or not an item was added, so text that matches nothing is dropped
                // too.
                txtItemLookup.Text = "";
                txtItemLookup.Focus();
            }

            // The emulation runs only when the UI culture is right-to-left, translation is
            // enabled, and the active keyboard's two-letter language differs (ignoring case) from
            // the UI language. A matching keyboard returns here and leaves the TextBox to behave
            // normally.
            if (CLocale.RightToLeft && _isInputTranslateable)
            {
                if (string.Compare(InputLanguage.CurrentInputLanguage.Culture.TwoLetterISOLanguageName, CLocale.LanguageISO, true) == 0)
                {
                    return;
                }

                Keys nPressedKey = e.KeyCode;

                switch (nPressedKey)
                {
                    // Without Shift, Left and Up move the tracked caret back one place, stopping
                    // at zero. Shift is let through so selections still extend natively.
                    case Keys.Left:
                    case Keys.Up:
                        {
                            if (!e.Shift)
                            {
                                if (m_CaretLastPosition > 0)
                                {
                                    m_CaretLastPosition--;
                                }

                                txtItemLookup.SelectionStart = m_CaretLastPosition;
                                e.Handled = true;
                            }
                        }
                        break;

                    case Keys.Right:
                    case Keys.Down:
                        {
                            if (!e.Shift)
                            {
                                // The TextBox limits SelectionStart to the text length, and
                                // reading it back keeps the tracked caret within range. Example:
                                // with text "AB" and the caret at 2, Right gives 3, the box sets
                                // 2, and 2 is stored.
                                m_CaretLastPosition++;

                                txtItemLookup.SelectionStart = m_CaretLastPosition;
                                m_CaretLastPosition = txtItemLookup.SelectionStart;
                                e.Handled = true;
                            }
                        }
                        break;

                    // Escape, the print keys, Scroll Lock and the function keys except F10 are
                    // swallowed here, so they never change the lookup text in this mode.
                    case Keys.Escape:
                    case Keys.Print:
                    case Keys.Snapshot:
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
                    case Keys.Scroll:
                        {
                            e.Handled = true;
                        }
                        break;
                }

                if (e.Handled)
                {
                    return;
                }

                // Typing over a selection removes the selected text by hand and restores the
                // tracked caret. Example: in "ABCD" with "BC" selected (start 1, length 2) and the
                // caret tracked at 1, the text becomes "AD" and the caret goes back to 1. Any
                // exception from the removal is ignored.
                if (txtItemLookup.SelectionLength > 0 || txtItemLookup.SelectedText.Length > 0)
                {
                    try
                    {
                        // .. Action keys...
                        if (nPressedKey != Keys.Escape &&
                            nPressedKey != Keys.F1 && nPressedKey != Keys.F2 && nPressedKey != Keys.F3 && nPressedKey != Keys.F4 &&
                            nPressedKey != Keys.F5 && nPressedKey != Keys.F6 && nPressedKey != Keys.F7 && nPressedKey != Keys.F8 &&
                            nPressedKey != Keys.F9 && nPressedKey != Keys.F11 && nPressedKey != Keys.F12 && !e.Shift && !e.Control)
                        {
                            txtItemLookup.Text = txtItemLookup.Text.Remove(txtItemLookup.SelectionStart, txtItemLookup.SelectionLength);
                            txtItemLookup.SelectionStart = m_CaretLastPosition;

                            e.Handled = true;
                        }
                    }
                    catch { }
                }

                // Printable keys are flagged so that KeyPress stops the TextBox from inserting the
                // character itself.
                m_KeyStrokeHandled =    e.KeyCode == Keys.Space ||
                                        e.KeyCode == Keys.Oemcomma ||
                                        e.KeyCode == Keys.OemPeriod || e.KeyCode == Keys.Decimal ||
                                        e.KeyCode == Keys.OemQuestion || e.KeyCode == Keys.OemPipe || e.KeyCode == Keys.OemBackslash ||
                                        e.KeyCode == Keys.OemSemicolon || e.KeyCode == Keys.OemQuotes ||
                                        e.KeyCode == Keys.OemOpenBrackets || e.KeyCode == Keys.OemCloseBrackets ||
                                        (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) ||
                                        (e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z);

                if(m_CaretLastPosition >= 0 && m_CaretLastPosition < txtItemLookup.Text.Length)
                {
                    var nSelectionLength = txtItemLookup.Text.Length;
                    if (txtItemLookup.Text.Length > nSelectionLength)
                    {
                        m_CaretLastPosition++;
                        txtItemLookup.SelectionStart = m_CaretLastPosition;
                    }
                }
                else
                {
                    // When the tracked caret is at or past the end of the text, it moves forward
                    // one place and is applied, and the TextBox keeps it within the text length.
                    m_CaretLastPosition++;
                    txtItemLookup.SelectionStart = m_CaretLastPosition;
                }
            }
        }

        /// <summary>
        /// Counterpart of KeyDown for right-to-left input with a keyboard in another language. It
        /// puts the caret at the tracked position, or at the end of the text when that position is
        /// out of range, and suppresses the character when KeyDown flagged the key as printable.
        /// </summary>
        private void txtItemLookup_KeyPress(object sender , KeyPressEventArgs e)
        {
            if (CLocale.RightToLeft)
            {
                if (string.Compare(InputLanguage.CurrentInputLanguage.Culture.TwoLetterISOLanguageName, CLocale.LanguageISO, true) != 0)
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
        }

        /// <summary>
        /// Keeps the lookup wrapper just tall enough for the box. The height is the box height plus
        /// twice each of the wrapper's top and bottom padding and the box's top and bottom margins.
        /// Example: a 26 px box with zero padding and 3 px margins gives 26 + 6 + 6 = 38, or 42
        /// when view-only. The list button takes the box's height.
        /// </summary>
        private void txtItemLookup_SizeChanged(object sender , EventArgs e)
        {
            if (m_ViewOnly)
            {
                pnlItemLookpWrapper.Height = txtItemLookup.Height + pnlItemLookpWrapper.Padding.Top * 2 + pnlItemLookpWrapper.Padding.Bottom * 2 + txtItemLookup.Margin.Top * 2 + txtItemLookup.Margin.Bottom * 2;
                pnlItemLookpWrapper.Height += 4;
            }
            else
            {
                pnlItemLookpWrapper.Height = txtItemLookup.Height + pnlItemLookpWrapper.Padding.Top * 2 + pnlItemLookpWrapper.Padding.Bottom * 2 + txtItemLookup.Margin.Top * 2 + txtItemLookup.Margin.Bottom * 2;
            }
            btnItemList.Height = txtItemLookup.Height;
        }

        /// <summary>
        /// Each supplier change hands the grid a new VMAccounts built from the selected supplier.
        /// </summary>
        private void fldSupplierSelection__TextChanged(SupplierSelectionControl _Field)
        {
            PurchaseOrderItemsGrid.Supplier = new VMAccounts(fldSupplierSelection.Supplier);
        }

        private void fldDiscount__OnValueChanged(NumericBox _NumericBox , decimal _NewValue)
        {
        }

        private void fldTax__OnValueChanged(NumericBox _NumericBox , decimal _NewValue)
        {
        }

        #region Protected Helper Functions

        protected void ApplyRuntimeSettings()
        {
        }

        /// <summary>
        /// Rescales the control for the current size. The grid gets the size itself, then each
        /// summary box gets new fonts and heights. Sub-total, discount and tax use 2 + size points,
        /// while order number, total and the lookup box use 4 + size points. Example: if the size
        /// value were 8, they would get 10 pt and 12 pt. Finally the item boxes or group panels
        /// receive the size.
        /// </summary>
        protected void SetViewSize()
        {
            if (PurchaseOrderItemsGrid != null)
            {
                PurchaseOrderItemsGrid._ViewSize = m_ViewSize;
            }

            int lnChange = 2 + (int)_ViewSize;
            int nChange = 4 + (int)_ViewSize;

            #region SaleOrderNumber
            {
                if (lblSaleOrderNumberCaption != null)
                {
                    // Captions get their preferred height plus 5 px of headroom. The wrapper's
                    // height is caption plus value plus twice the sum of its top and bottom margin
                    // and padding. Example: 25 + 36 with margins 3 and 3 and padding 6 and 6 gives
                    // 61 + 36 = 97.
                    lblSaleOrderNumberCaption.Font = new System.Drawing.Font(lblSaleOrderNumberCaption.Font.FontFamily , nChange , lblSaleOrderNumberCaption.Font.Style , GraphicsUnit.Point , 0);
                    lblSaleOrderNumberCaption.Height = lblSaleOrderNumberCaption.PreferredHeight + 5;
                }
                if (lblSaleOrderNumber != null)
                {
                    lblSaleOrderNumber.Font = new System.Drawing.Font(lblSaleOrderNumber.Font.FontFamily , nChange , lblSaleOrderNumber.Font.Style , GraphicsUnit.Point , 0);
                    lblSaleOrderNumber.Height = lblSaleOrderNumber.PreferredHeight;
                }
                if (lblSaleOrderNumberCaption != null && lblSaleOrderNumber != null)
                {
                    pnlSaleOrderNumberWrapper.Height = (lblSaleOrderNumberCaption.Height + lblSaleOrderNumber.Height) + (pnlSaleOrderNumberWrapper.Margin.Top + pnlSaleOrderNumberWrapper.Margin.Bottom + pnlSaleOrderNumberWrapper.Padding.Top + pnlSaleOrderNumberWrapper.Padding.Bottom) * 2;
                }
            }
            #endregion

            #region SubTotal
            {
                if (lblSubTotalCaption != null)
                {
                    lblSubTotalCaption.Font = new System.Drawing.Font(lblSubTotalCaption.Font.FontFamily , lnChange , lblSubTotalCaption.Font.Style , GraphicsUnit.Point , 0);
                    lblSubTotalCaption.Height = lblSubTotalCaption.PreferredHeight + 5;
                }
                if (lblSubTotal != null)
                {
                    lblSubTotal.Font = new System.Drawing.Font(lblSubTotal.Font.FontFamily , lnChange , lblSubTotal.Font.Style , GraphicsUnit.Point , 0);
                    // The sub-total value label takes the caption's preferred height, without the
                    // extra 5 px.
                    lblSubTotal.Height = lblSubTotalCaption.PreferredHeight;
                }
                if (lblSubTotalCaption != null && lblSubTotal != null)
                {
                    pnlSubTotalWrapper.Height = (lblSubTotalCaption.Height + lblSubTotal.Height) + (pnlSubTotalWrapper.Margin.Top + pnlSubTotalWrapper.Margin.Bottom + pnlSubTotalWrapper.Padding.Top + pnlSubTotalWrapper.Padding.Bottom) * 2;
                }
            }
            #endregion

            #region Discount
            {
                if (lblDiscountCaption != null)
                {
                    lblDiscountCaption.Font = new System.Drawing.Font(lblDiscountCaption.Font.FontFamily , lnChange , lblDiscountCaption.Font.Style , GraphicsUnit.Point , 0);
                    lblDiscountCaption.Height = lblDiscountCaption.PreferredHeight + 5;
                }
                if (fldDiscount != null)
                {
                    fldDiscount.Font = new System.Drawing.Font(fldDiscount.Font.FontFamily , lnChange , fldDiscount.Font.Style , GraphicsUnit.Point , 0);
                }
                if (lblDiscountAmount != null)
                {
                    lblDiscountAmount.Font = new System.Drawing.Font(lblDiscountAmount.Font.FontFamily , lnChange , lblDiscountAmount.Font.Style , GraphicsUnit.Point , 0);
                    lblDiscountAmount.Height = lblDiscountAmount.PreferredHeight + 5;
                }
                // The discount wrapper is sized from the hidden numeric box, not from the visible
                // amount label. The divider height is that box's height plus its margins: with the
                // designer's 22 px box and 3 px margins, 22 + 3 + 3 = 28, the designer's divider
                // height.
                if (lblDiscountCaption != null && fldDiscount != null)
                {
                    pnlDiscountWrapper.Height = (lblDiscountCaption.Height + fldDiscount.Height) + (pnlDiscountWrapper.Margin.Top + pnlDiscountWrapper.Margin.Bottom + pnlDiscountWrapper.Padding.Top + pnlDiscountWrapper.Padding.Bottom) * 2;
                    pnlDiscountDivider.Height = (fldDiscount.Height + fldDiscount.Margin.Top + fldDiscount.Margin.Bottom);
                }
            }
            #endregion

            #region Tax
            {
                if (lblTaxCaption != null)
                {
                    lblTaxCaption.Font = new System.Drawing.Font(lblTaxCaption.Font.FontFamily , lnChange , lblTaxCaption.Font.Style , GraphicsUnit.Point , 0);
                    lblTaxCaption.Height = lblTaxCaption.PreferredHeight + 5;
                }
                if (fldTax != null)
                {
                    fldTax.Font = new System.Drawing.Font(fldTax.Font.FontFamily , lnChange , fldTax.Font.Style , GraphicsUnit.Point , 0);
                }
                if (lblTaxAmount != null)
                {
                    lblTaxAmount.Font = new System.Drawing.Font(lblTaxAmount.Font.FontFamily , lnChange , lblTaxAmount.Font.Style , GraphicsUnit.Point , 0);
                    lblTaxAmount.Height = lblTaxAmount.PreferredHeight + 5;
                }
                // Tax uses the same rule as discount: wrapper and divider heights come from the
                // hidden fldTax box.
                if (lblTaxCaption != null && fldTax != null)
                {
                    pnlTaxWrapper.Height = (lblTaxCaption.Height + fldTax.Height) + (pnlTaxWrapper.Margin.Top + pnlTaxWrapper.Margin.Bottom + pnlTaxWrapper.Padding.Top + pnlTaxWrapper.Padding.Bottom) * 2;
                    pnlTaxDivider.Height = (fldTax.Height + fldTax.Margin.Top + fldTax.Margin.Bottom);
                }
            }
            #endregion

            #region Total
            {
                if (lblTotalCaption != null)
                {
                    lblTotalCaption.Font = new System.Drawing.Font(lblTotalCaption.Font.FontFamily , nChange , lblTotalCaption.Font.Style , GraphicsUnit.Point , 0);
                    lblTotalCaption.Height = lblTotalCaption.PreferredHeight + 5;
                }
                if (lblTotal != null)
                {
                    lblTotal.Font = new System.Drawing.Font(lblTotal.Font.FontFamily , nChange , lblTotal.Font.Style , GraphicsUnit.Point , 0);
                    lblTotal.Height = lblTotal.PreferredHeight + 5;
                }
                if (lblTotalCaption != null && lblTotal != null)
                {
                    pnlTotalWrapper.Height = (lblTotalCaption.Height + lblTotal.Height) + (pnlTotalWrapper.Margin.Top + pnlTotalWrapper.Margin.Bottom + pnlTotalWrapper.Padding.Top + pnlTotalWrapper.Padding.Bottom) * 2;
                }
            }
            #endregion

            // A new font makes the single-line TextBox change height, which raises
            // txtItemLookup_SizeChanged and resizes the lookup wrapper and the list button.
            if (txtItemLookup != null)
            {
                txtItemLookup.Font = new System.Drawing.Font(txtItemLookup.Font.FontFamily , nChange , txtItemLookup.Font.Style , GraphicsUnit.Point , 0);
            }

            // Only controls of type ItemBox in tblItems, or ItemsGroupPanel inside each tab page,
            // receive the size, depending on the view mode. Other controls in those containers are
            // skipped.
            if (_ViewMode == enView._Buttons)
            {
                foreach (var control in tblItems.Controls)
                {
                    if (control is ItemBox)
                    {
                        ((ItemBox)control)._ViewSize = _ViewSize;
                    }
                }
            }
            else if (_ViewMode == enView._Buttons_With_Groups)
            {
                foreach (TabPage tabPage in ctrlTabItems.TabPages)
                {
                    foreach (var control in tabPage.Controls)
                    {
                        if (control is ItemsGroupPanel)
                        {
                            ((ItemsGroupPanel)control)._ViewSize = _ViewSize;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a cash payment for the walk-in customer with zero due and settled amounts, blank
        /// instrument and approval fields, timestamps set to now, and the current user, office and
        /// sale desk.
        /// </summary>
        protected VMPaymentInfo DefaultPaymentInfo()
        {
            return new VMPaymentInfo
            {
                PaidToOrReceiptFromId = POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK,
                PaidToOrReceiptFromName = POSConstants.ACCOUNT_Walk_In_Customer.AccountName,

                DueAmount = 0.0M,
                PaymentMode = (int)enPaymentMode.Cash,
                SettledAmount = 0.0M,

                CardOrBankOrVoucherName = "",
                InstrumentNumber = "",
                InstrumentIssueDate = CDT.GetCurrentDateTime(),
                InstrumentAmount = 0.0M,

                ApprovalNumber = "",
                ApprovalDateTime = CDT.GetCurrentDateTime(),

                UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
            };
        }

        /// <summary>
        /// Adds the item carried by the clicked box to the grid. A null box or a box without an
        /// item is ignored.
        /// </summary>
        protected void ItemBox__OnItemSelected(PurchaseItemBox _ItemBox)
        {
            if (_ItemBox != null && _ItemBox.Item != null)
            {
                VMItem item = new VMItem();
                item.ItemIdPK = _ItemBox.Item.ItemIdPK;
                item.ItemCode = _ItemBox.Item.ItemCode;
                item.ItemName = _ItemBox.Item.ItemName;
                item.PurchasedQuantity = 0;
                item.PriceInclusiveTaxes = _ItemBox.Item.PriceInclusiveTaxes;
                item.PurchaseOrderItemIdFK = _ItemBox.Item.PurchaseOrderItemIdFK;

                PurchaseOrderItemsGrid.AddItem(_ItemBox.Item, 0, 0, 0);
            }
        }

        /// <summary>
        /// Passes a box's image request on to this control's own event. The ref images reach the
        /// host's handler unchanged, and with no subscriber they are left as the box supplied them.
        /// </summary>
        protected void ItemBox__OnItemImageNeeded(string itemId , string imageSize , ref Image itemImage , ref Image itemDefaultImage)
        {
            if (_OnItemImageNeeded != null)
            {
                _OnItemImageNeeded(itemId, imageSize, ref itemImage, ref itemDefaultImage);
            }
        }

        private bool SaveOrder()
        {
            DateTime dtNow = CDT.GetCurrentDateTime();

            if (m_PurchaseOrder.OrderItems.Count > 0)
            {
                foreach (VMPurchaseOrderItemsPurchased _OrderItem in m_PurchaseOrder.OrderItems)
                {
                    var findItem = m_PurchaseOrder.OrderItems.FirstOrDefault(itm => string.Compare(itm.PurchaseOrderItemIdPK, _OrderItem.PurchaseOrderItemIdPK, true) == 0);
                    if (findItem == null)
                    {
                        _OrderItem.Action = enAction._Add;
                        _OrderItem.PurchaseOrderIdFK = m_PurchaseOrder.PurchaseOrderIdPK;

                        m_PurchaseOrder.OrderItems.Add(_OrderItem);
                    }
                    else
                    {
                        findItem.Action = enAction._Edit;

                        findItem.PurchasedQuantity = _OrderItem.PurchasedQuantity;
                        findItem.ItemSubTotal = _OrderItem.ItemSubTotal;
                        findItem.ItemTotalTax = _OrderItem.ItemTotalTax;
                        findItem.ItemTotal = _OrderItem.ItemTotal;
                        findItem.PricePerUnit = _OrderItem.PricePerUnit;

                        m_PurchaseOrder.OrderItems.Add(findItem);
                    }
                }
            }

            // Reports true only when the offline save returns Success.
            return (CClientContext.Current.LinkedPOS.SaveUpdateOfflinePurchaseOrder(m_PurchaseOrder) == enReturnCode.Success) ? true : false;
        }

        #endregion Protected Helper Functions

        #region Event Handlers

        // .. Staic Only.
        private static List<CFilter> m_ItemsFilters = null;
        /// <summary>
        /// Static, so the last filter list and the chosen filter are shared by every instance and
        /// come back pre-selected the next time the dialog opens anywhere.
        /// </summary>
        private static CSelectedFilter m_ItemsSelectedFilter = null;

        /// <summary>
        /// Opens the full item list modally over the hosting form. On OK it stores the dialog's
        /// filters, puts the chosen item name in the lookup box, and sends a synthetic Return, so
        /// the normal code-then-name lookup and price check add the item.
        /// </summary>
        protected virtual void btnItemList_Click(object sender, EventArgs e)
        {
            using (AllItemsLookupDialog dlgItemsLooup = new AllItemsLookupDialog())
            {
                dlgItemsLooup._Filters = m_ItemsFilters;
                dlgItemsLooup._SelectedFilter = m_ItemsSelectedFilter;

                if(dlgItemsLooup.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    m_ItemsFilters = dlgItemsLooup._Filters;
                    m_ItemsSelectedFilter = dlgItemsLooup._SelectedFilter;

                    txtItemLookup.Text = dlgItemsLooup.ItemName;
                    txtItemLookup_KeyDown(sender , new KeyEventArgs(Keys.Return));
                }
            }
        }

        /// <summary>
        /// Approves the order in this order: re-check that it is open, copy the header fields, take
        /// the payment in a modal dialog, refuse credit for the walk-in supplier, check the credit
        /// limit and post in a background task with a wait dialog, then reset and close on success
        /// or show the mapped error.
        /// </summary>
        protected virtual void btnApproveAndUpdateStock_Click(object sender, EventArgs e)
        {
            if (m_ViewOnly)
            {
                return;
            }

            enReturnCode retCode = enReturnCode.Success;

            lock (SyncLocker)
            {
                // The grid owns the live order, so it replaces the field before any header value
                // is copied in.
                m_PurchaseOrder = PurchaseOrderItemsGrid.PurchaseOrder;
                if (CClientContext.Current.LinkedPOS.IsPurchaseOrderOpen(m_PurchaseOrder.PurchaseOrderIdPK) != enReturnCode.IsPurchaseOrderOpen)
                {
                    btnSave.Enabled = false;
                    btnApproveAndUpdateStock.Enabled = false;
                    Msg.Err(CLocale.GetTextByName("ERR_ORDER_CANNOT_APPROVE" , "The order cannot be approved.") , null);
                    return;
                }

                PurchaseOrder.PurchasedFromAccountIdFK = fldSupplierSelection.Supplier.AccountIdPK;

                m_PurchaseOrder.PurchasedFromAccountName = fldSupplierSelection.Supplier.AccountName;
                m_PurchaseOrder.PurchaseOrderNumber = fldOrderNumber._Value;
                m_PurchaseOrder.ReferenceNumber = fldReferenceNumber._Value;

                m_PurchaseOrder.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;

                // An office id of zero or less falls back to office 1, so the posted order always
                // carries a positive office id.
                m_PurchaseOrder.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice <= 0 ? 1 : CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;

                using (PaymentReceiptDialog dlg = new PaymentReceiptDialog())
                {
                    dlg.PaymentReceiptMode = enPaymentReceiptMode.Payment;
                    dlg.PaymentInfo.PaymentMode = (int)enPaymentMode.Cash;
                    dlg.PaymentInfo.PaidToOrReceiptFromId = fldSupplierSelection.Supplier.AccountIdPK;
                    dlg.PaymentInfo.PaidToOrReceiptFromName = fldSupplierSelection.Supplier.AccountName;
                    // The dialog opens with the full grand total as both due and settled, and the
                    // user may change the amount and the payment mode.
                    dlg.PaymentInfo.DueAmount = PurchaseOrder.GrandTotal;
                    dlg.PaymentInfo.SettledAmount = PurchaseOrder.GrandTotal;
                    dlg.AllowChangingPaidAmount = true;
                    dlg.AllowChangingPaymentMode = true;
                    dlg.PaymentInfo.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;
                    dlg.PaymentInfo.UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                    dlg.PaymentInfo.OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                    dlg.PaymentInfo.SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;

                    if (dlg.ShowDialog(this.FindForm()) != DialogResult.OK)
                    {
                        return;
                    }

                    // The walk-in supplier may not be paid less than the total. Example: a total
                    // of 100 with 60 settled is rejected here, and the user must choose a known
                    // supplier.
                    if (string.Compare(m_PurchaseOrder.PurchasedFromAccountIdFK, POSConstants.ACCOUNT_Walk_In_Supplier.AccountIdPK, true) == 0)
                    {
                        if (dlg.PaymentInfo.SettledAmount < m_PurchaseOrder.GrandTotal)
                        {
                            Msg.Err(CLocale.GetTextByName("CREDIT_PURCHASE_SUPPLIER_EMPTY", "Credit purchase should be from known supplier. Please select supplier."), null);
                            return;
                        }
                    }

                    bool bContinue = true;
                    m_PurchaseOrder.PaymentInfo = dlg.PaymentInfo;
                    Task.Run(() =>
                    {
                        VMAccountStatement w_AccountStatement = null;
                        // The credit check runs only when less than the total has been paid,
                        // credit validation is turned on, and the order's license id is set and
                        // differs from the walk-in customer's id.
                        if (m_PurchaseOrder.PaidAmount < m_PurchaseOrder.GrandTotal)
                        {
                            if (CRuntimeSettings.EnableCustomerCreditLimitValidation)
                            {
                                if (w_AccountStatement == null
                                && !string.IsNullOrWhiteSpace(m_PurchaseOrder.PurchasedFromLicenseId)
                                && string.Compare(m_PurchaseOrder.PurchasedFromLicenseId, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0)
                                {
                                    CClientContext.Current.LinkedPOS.GetAccountStatement(new string[] { m_PurchaseOrder.PurchasedFromLicenseId }, ref w_AccountStatement);
                                }

                                if (w_AccountStatement != null)
                                {
                                    // Outstanding is debits minus credits, minus the unpaid part
                                    // of this order. Example: debits 500, credits 800, total 200
                                    // and 50 paid give −300 − 150 = −450. Against a positive limit
                                    // of 400, the absolute value 450 exceeds it, so the purchase
                                    // is rejected.
                                    decimal actualOutstanding = w_AccountStatement.Debits - w_AccountStatement.Credits;
                                    decimal nOutstanding = actualOutstanding - (m_PurchaseOrder.GrandTotal - m_PurchaseOrder.PaidAmount);

                                    VMAccounts oAccount = null;
                                    CClientContext.Current.LinkedPOS.GetAccount(m_PurchaseOrder.PurchasedFromLicenseId, ref oAccount);
                                    if (oAccount != null && oAccount.CreditLimit != null)
                                    {
                                        if (oAccount.CreditLimit > 0 && nOutstanding < 0)
                                        {
                                            var nLimit = Math.Abs(nOutstanding);
                                            if (nLimit > oAccount.CreditLimit)
                                            {
                                                CUtility.InvokeUIMethod(this.FindForm(), new UIMethodDelegate(() =>
                                                {
                                                    WaitDialog.HideWaitDialog();
                                                }));

                                                // Clears bContinue so the UI thread returns without
                                                // resetting or closing, after the wait dialog is
                                                // hidden and the error is shown.
                                                bContinue = false;

                                                CUtility.InvokeUIMethod(this.FindForm(), new UIMethodDelegate(() =>
                                                {
                                                    Msg.Err(string.Format(CLocale.GetTextByName("ERR_CREDIT_LIMIT_REACHED", "Credit limit {0} reached. Transaction rejected."), CFormatHelper.FormatNumber(oAccount.CreditLimit.Value, CLocale.DigitsAfterDecimalInAmount)), null);
                                                }));

                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The finally hides the wait dialog whether the post succeeds, fails or
                        // throws.
                        try
                        {
                            retCode = CClientContext.Current.LinkedPOS.PostOfflinePurchase(PurchaseOrder);
                        }
                        finally
                        {
                            CUtility.InvokeUIMethod(this.FindForm(), new UIMethodDelegate(() =>
                            {
                                WaitDialog.HideWaitDialog();
                            }));
                        }
                    });

                    WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));

                    if (!bContinue)
                    {
                        return;
                    }

                    // Success resets the screen and closes the hosting form with OK. On failure, a
                    // message map keyed by the UI language's two-letter code gives the text. When
                    // that text is the generic "Unknown error occurred.", only the return code's
                    // name is used as the localization key.
                    if (retCode == enReturnCode.Success)
                    {
                        Reset();
                        CloseMe();
                    }
                    else
                    {
                        string errorMsg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, retCode];
                        if (string.Compare(errorMsg, "Unknown error occurred.", true) == 0)
                        {
                            Msg.Err(CLocale.GetTextByName(retCode.ToString()), null);
                        }
                        else
                        {
                            Msg.Err(CLocale.GetTextByName(retCode.ToString(), errorMsg), null);
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Saves the grid's order as an open offline order after checking that the store still
        /// reports it as open. Each save stamps the number, reference, office, current user as
        /// creator, the current time as creation time and the supplier. It then aligns each item's
        /// tax-inclusive flag and saves.
        /// </summary>
        protected virtual void btnSave_Click(object sender, EventArgs e)
        {
            if (m_ViewOnly)
            {
                return;
            }

            {
                if (CClientContext.Current.LinkedPOS.IsPurchaseOrderOpen(m_PurchaseOrder.PurchaseOrderIdPK) != enReturnCode.IsPurchaseOrderOpen)
                {
                    Msg.Err(CLocale.GetTextByName("ORDER_NOT_OPEN", "Oder not open."), null);
                    return;
                }

                DateTime dtNow = CDT.GetCurrentDateTime();

                m_PurchaseOrder = PurchaseOrderItemsGrid.PurchaseOrder;

                m_PurchaseOrder.PurchaseOrderNumber = fldOrderNumber._Value;
                m_PurchaseOrder.ReferenceNumber = fldReferenceNumber._Value;
                m_PurchaseOrder.OrderTypeIdFK = (int)enOrderType.OFFLINE;

                m_PurchaseOrder.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;

                m_PurchaseOrder.CreatedByUserProfileId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                m_PurchaseOrder.CreatedByUserId = CClientContext.Current.LinkedPOS.CurrentUser.UserUUID;
                m_PurchaseOrder.CreatedByUserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;

                m_PurchaseOrder.CreatedOnDateTime = dtNow;

                PurchaseOrder.PurchasedFromAccountIdFK = fldSupplierSelection.Supplier.AccountIdPK;
                m_PurchaseOrder.PurchasedFromAccountName = fldSupplierSelection.Supplier.AccountName;

                #region Sometimes auto icreased to enable for tax free items enable for tax

                // For each line, the cached item's purchase tax-inclusive flag is aligned with the
                // line and the change is persisted. An inclusive line adds the purchases flag:
                // from NoTax it becomes purchases only, otherwise the purchases bit is added. A
                // non-inclusive line removes it, leaving sales-inclusive if that bit was set,
                // otherwise NoTax. Example: an item inclusive for sales only, bought on an
                // inclusive line, ends inclusive for both.
                foreach (VMPurchaseOrderItemsPurchased itm in m_PurchaseOrder.OrderItems)
                {
                    VMItem item = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsById(itm.ItemIdFK);

                    if (itm.IsPriceInclusiveTaxes)
                    {
                        if (item.PriceInclusiveTaxes == (int)enPriceInclusiveTaxes.NoTax)
                        {
                            item.PriceInclusiveTaxes = (int)enPriceInclusiveTaxes.InclusiveTaxPurchases;
                            CClientContext.Current.LinkedPOS.UpdateItemPriceInclusiveTaxFlag(item.ItemIdPK, (enPriceInclusiveTaxes)item.PriceInclusiveTaxes);
                        }
                        else if ((item.PriceInclusiveTaxes & (int)enPriceInclusiveTaxes.InclusiveTaxPurchases) != (int)enPriceInclusiveTaxes.InclusiveTaxPurchases)
                        {
                            item.PriceInclusiveTaxes = (byte)(item.PriceInclusiveTaxes | (int)enPriceInclusiveTaxes.InclusiveTaxPurchases);
                            CClientContext.Current.LinkedPOS.UpdateItemPriceInclusiveTaxFlag(item.ItemIdPK, (enPriceInclusiveTaxes)item.PriceInclusiveTaxes);
                        }
                    }
                    else
                    {
                        if ((item.PriceInclusiveTaxes & (int)enPriceInclusiveTaxes.InclusiveTaxPurchases) == (int)enPriceInclusiveTaxes.InclusiveTaxPurchases)
                        {
                            if ((item.PriceInclusiveTaxes & (int)enPriceInclusiveTaxes.InclusiveTaxSales) == (int)enPriceInclusiveTaxes.InclusiveTaxSales)
                            {
                                item.PriceInclusiveTaxes = (int)enPriceInclusiveTaxes.InclusiveTaxSales;
                                CClientContext.Current.LinkedPOS.UpdateItemPriceInclusiveTaxFlag(item.ItemIdPK, (enPriceInclusiveTaxes)item.PriceInclusiveTaxes);
                            }
                            else
                            {
                                item.PriceInclusiveTaxes = (int)enPriceInclusiveTaxes.NoTax;
                                CClientContext.Current.LinkedPOS.UpdateItemPriceInclusiveTaxFlag(item.ItemIdPK, (enPriceInclusiveTaxes)item.PriceInclusiveTaxes);
                            }
                        }
                    }
                }

                #endregion Sometimes auto icreased to enable for tax free items enable for tax

                // On success, the grid and this control switch to edit mode, the order's action
                // becomes Edit and the grid is marked clean, so later saves update this order.
                if (CClientContext.Current.LinkedPOS.SaveUpdateOfflinePurchaseOrder(m_PurchaseOrder) == enReturnCode.Success)
                {
                    PurchaseOrderItemsGrid.ObjectMode = ObjectMode = enObjectMode._Edit;
                    m_PurchaseOrder.Action = enAction._Edit;
                    PurchaseOrderItemsGrid.IsDirty = false;
                    Msg.Info(CLocale.GetTextByName(enReturnCode.RecordSaved.ToString() , "Record saved successfully!") , null);

                }
                else
                {
                    Msg.Err(CLocale.GetTextByName(enReturnCode.RecordNotSaved.ToString() , "Record could not be saved.") , null);
                }
            }
        }

        /// <summary>
        /// Printing is blocked while the grid has unsaved changes on an open order. Orders with
        /// other statuses print even when dirty. The paid amount on m_PurchaseOrder is zeroed
        /// before the grid's order is printed.
        /// </summary>
        protected virtual void btnPrint_Click(object sender, EventArgs e)
        {
            {
                if (m_ViewOnly)
                {
                    return;
                }

                if (PurchaseOrderItemsGrid.IsDirty)
                {
                    if(PurchaseOrderItemsGrid.PurchaseOrder.PurchaseOrderStatusIdFK.Value == (int)enPurchaseOrderStatus._Open)
                    {
                        Msg.Warn(CLocale.GetTextByName("WARN_SAVE_BEFORE_PRINT", "Please save changes and then try to print."), null);
                        return;
                    }
                }

                m_PurchaseOrder.PaidAmount = 0.0M;

                CReportManagerEx.PrintPurchaseOrder(PurchaseOrderItemsGrid.PurchaseOrder, this.FindForm());
            }
        }

        /// <summary>
        /// Cancel clears the screen back to a new walk-in order without saving anything.
        /// </summary>
        protected virtual void btnCancel_Click(object sender, EventArgs e)
        {
            {
                if (m_ViewOnly)
                {
                    return;
                }

                Reset();
            }
        }

        /// <summary>
        /// Opens the purchase terminal settings modally and then closes the hosting form, whatever
        /// the dialog returned.
        /// </summary>
        protected virtual void btnSettings_Click(object sender, EventArgs e)
        {
            if (m_ViewOnly)
            {
                return;
            }

            using (PurchaseTerminalSettings oSalesTerminalSettings = new PurchaseTerminalSettings())
            {
                oSalesTerminalSettings.ShowDialog(this.FindForm());

                this.CloseMe();
            }
        }

        /// <summary>
        /// Before closing, the control saves a setting named "PurchaseTerminalViewName". Its value
        /// is the runtime class name, so a derived control records its own name, and its extra
        /// value is the view settings as JSON.
        /// </summary>
        protected virtual void btnClose_Click(object sender, EventArgs e)
        {
            if (m_ViewOnly)
            {
                return;
            }

            VMSettings oSetting = new VMSettings
            {
                SettingName = "PurchaseTerminalViewName",
                SettingValue = this.GetType().Name,
                SettingValueEx = Newtonsoft.Json.JsonConvert.SerializeObject(this.GetViewSettings())
            };
            oSetting.SaveChanges();

            CloseMe();
        }

        #endregion Event Handlers

        /// <summary>
        /// Closes the hosting form with DialogResult OK through the UI-thread helper, so it can
        /// also be called from a background task. A missing form is skipped and exceptions from
        /// Close are ignored.
        /// </summary>
        protected virtual void CloseMe()
        {
            CUtility.InvokeUIMethod(this.FindForm(), new UIMethodDelegate(() =>
            {
                var frm = this.FindForm();
                try
                {
                    if (frm != null)
                    {
                        frm.DialogResult = DialogResult.OK;
                        frm.Close();
                    }
                }
                catch
                {
                }
            }));
        }

        #region Overridden Base Methods

        /// <summary>
        /// Rebuilds the item display. After clearing the flat panel, it returns when there is no
        /// client or no buyable-item cache. Otherwise a background task waits 250 ms, turns off
        /// repainting with WM_SETREDRAW, adds the controls one UI call at a time, and in its
        /// finally turns repainting back on, refreshes and hides the wait dialog shown at the end
        /// of each branch.
        /// </summary>
        public virtual void CreateItemsView()
        {
            tblItems.Controls.Clear();

            if (CClientContext.Current != null && CClientContext.Current.LinkedPOS == null)
            {
                return;
            }

            if (CClientContext.Current.LinkedPOS.Cache.BuyableItemsById == null)
            {
                return;
            }

            var nItemCount = 0;
            var itemBox = default(PurchaseItemBox);

            if (_ViewMode == enView._Buttons)
            {
                Task.Run(() =>
                {
                    try
                    {
                        Thread.Sleep(250);
                        Invoke(new MethodInvoker(() =>
                        {
                            CWin32NativeMethods.SendMessage(Handle, CWin32NativeMethods.WindowsUserMessages.WM_SETREDRAW, 0, 0);
                        }));

                        foreach (VMItem _BuyableItem in CClientContext.Current.LinkedPOS.Cache.BuyableItemsById.Values)
                        {
                            // Each item's wait message and each new box go through separate
                            // UI-thread calls, so the wait dialog shows which item is being added
                            // while the boxes fill in.
                            CUtility.InvokeUIMethod(this.FindForm(), new UIMethodDelegate(() =>
                            {
                                WaitDialog.UpdateWaitDialogMessage(string.Format(CLocale.GetTextByName("INFO_ADDING_ITEM_PLEASE_WAIT", "Adding item [{0}]. Please wait..."), _BuyableItem.ItemName));
                            }));
                            CUtility.InvokeUIMethod(this.FindForm(), new UIMethodDelegate(() =>
                            {
                                try
                                {
                                    itemBox = new PurchaseItemBox();
                                    itemBox.Item = _BuyableItem;
                                    itemBox._OnItemSelected += new PurchaseItemBox.ItemSelectedEventHanlder(ItemBox__OnItemSelected);
                                    itemBox._OnItemImageNeeded += new PurchaseItemBox.ItemImageNeeded(ItemBox__OnItemImageNeeded);

                                    tblItems.Controls.Add(itemBox);
                                    Application.DoEvents();
                                }
                                catch { }
                            }));

                            // A view-only control stops after its eleventh box: the count is
                            // raised after each box is added, and 11 is the first value above 10.
                            // The finally still restores painting.
                            if (_ViewOnly && ++nItemCount > 10)
                            {
                                return;
                            }
                        }
                    }
                    finally
                    {
                        Invoke(new MethodInvoker(() =>
                        {
                            CWin32NativeMethods.SendMessage(Handle, CWin32NativeMethods.WindowsUserMessages.WM_SETREDRAW, 1, 0);
                            Refresh();
                        }));
                        CUtility.InvokeUIMethod(this.FindForm(), new UIMethodDelegate(() =>
                        {
                            WaitDialog.HideWaitDialog();
                        }));
                    }
                });

                WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));
            }
            else if (_ViewMode == enView._Buttons_With_Groups)
            {
                // Groups are keyed by category text. Items whose category id matches no cached
                // category go under the empty key, which later gets a tab named with the localized
                // "General".
                var itemGroups = new Dictionary<string , List<PurchaseItemBox>>();

                Task.Run(() =>
                {
                    try
                    {
                        Thread.Sleep(250);
                        Invoke(new MethodInvoker(() =>
                        {
                            CWin32NativeMethods.SendMessage(Handle, CWin32NativeMethods.WindowsUserMessages.WM_SETREDRAW, 0, 0);
                        }));

                        foreach (VMItem _BuyableItem in CClientContext.Current.LinkedPOS.Cache.BuyableItemsById.Values)
                        {
                            CUtility.InvokeUIMethod(this.FindForm(), new UIMethodDelegate(() =>
                            {
                                try
                                {
                                    itemBox = new PurchaseItemBox();
                                    itemBox.Item = _BuyableItem;
                                    itemBox._OnItemSelected += new PurchaseItemBox.ItemSelectedEventHanlder(ItemBox__OnItemSelected);
                                    itemBox._OnItemImageNeeded += new PurchaseItemBox.ItemImageNeeded(ItemBox__OnItemImageNeeded);

                                    var itemCategory = new VMCacheIntItem();
                                    if ((itemCategory = CClientContext.Current.LinkedPOS.Cache.Categories.FirstOrDefault(p => p.Val == _BuyableItem.CategoryIdFK)) != null)
                                    {
                                        if (!itemGroups.ContainsKey(itemCategory.Txt.ToString()))
                                        {
                                            itemGroups[itemCategory.Txt] = new List<PurchaseItemBox>();
                                        }

                                        itemGroups[itemCategory.Txt].Add(itemBox);
                                    }
                                    else
                                    {
                                        if (!itemGroups.ContainsKey("".ToString()))
                                        {
                                            itemGroups[""] = new List<PurchaseItemBox>();
                                        }

                                        itemGroups[""].Add(itemBox);
                                    }
                                }
                                catch { }
                            }));

                            // A view-only grouped view stops loading after its twenty-first item,
                            // but unlike the flat view it still builds tabs for the groups
                            // gathered so far.
                            if (_ViewOnly && ++nItemCount > 20)
                            {
                                break;
                            }
                        }

                        // Each group becomes one tab page, named and captioned with the group
                        // name, holding a docked PurchaseItemsGroupPanel filled with that group's
                        // boxes.
                        string _GroupName = "";
                        foreach (string _ItemGroup in itemGroups.Keys)
                        {
                            _GroupName = _ItemGroup;

                            if (string.IsNullOrWhiteSpace(_GroupName))
                            {
                                _GroupName = CLocale.GetTextByName("GENERAL", "General");
                            }

                            CUtility.InvokeUIMethod(this.FindForm(), new UIMethodDelegate(() =>
                            {
                                try
                                {
                                    TabPage tabPage = new TabPage { Name = _GroupName, Text = _GroupName };
                                    ctrlTabItems.TabPages.Add(tabPage);

                                    var itemGroupPanel = new PurchaseItemsGroupPanel();
                                    tabPage.Controls.Add(itemGroupPanel);
                                    itemGroupPanel.Dock = DockStyle.Fill;
                                    itemGroupPanel.LoadItems(itemGroups[_ItemGroup]);
                                }
                                catch { }
                            }));
                        }
                    }
                    finally
                    {
                        Invoke(new MethodInvoker(() =>
                        {
                            CWin32NativeMethods.SendMessage(Handle, CWin32NativeMethods.WindowsUserMessages.WM_SETREDRAW, 1, 0);
                            Refresh();
                        }));
                        CUtility.InvokeUIMethod(this.FindForm(), new UIMethodDelegate(() =>
                        {
                            WaitDialog.HideWaitDialog();
                        }));
                    }
                });

                WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));
            }
        }

        /// <summary>
        /// Returns the screen to an empty order: grid cleared, lookup box emptied and focused, Save
        /// disabled, and the grid's supplier set back to the walk-in supplier's id. The supplier
        /// selector is reset last.
        /// </summary>
        public virtual void Reset()
        {
            PurchaseOrderItemsGrid.Reset();

            txtItemLookup.Text = "";
            txtItemLookup.Focus();

            btnSave.Enabled = false;

            #region Supplier

            VMAccounts custAccount = null;
            CClientContext.Current.LinkedPOS.GetAccount(POSConstants.ACCOUNT_Walk_In_Supplier.AccountIdPK, ref custAccount);
            if (custAccount != null && !string.IsNullOrWhiteSpace(custAccount.AccountIdPK))
            {
                // Only the account id is written to an existing grid supplier, so any other fields
                // it holds are kept.
                if (PurchaseOrderItemsGrid.Supplier != null)
                {
                    PurchaseOrderItemsGrid.Supplier.AccountIdPK = custAccount.AccountIdPK;
                }
                else
                {
                    PurchaseOrderItemsGrid.Supplier = new VMAccounts { AccountIdPK = custAccount.AccountIdPK };
                }
            }

            fldSupplierSelection.Reset();

            #endregion Supplier
        }

        /// <summary>
        /// Get most recently applied settings as Dictionary
        /// </summary>
        /// <returns>Current selected settings</returns>
        public virtual Dictionary<string , string> GetViewSettings()
        {
            // The grid's current settings are turned into a string and stored next to the view
            // size, so the same dictionary can rebuild both through SetViewSettings. The
            // dictionary instance returned is this control's own, not a copy.
            PurchaseOrderGridSettings oSaleOrderGridSettings = PurchaseOrderItemsGrid.GetControlSettings();


            m_ViewSettings["_ViewSize"] = m_ViewSize.ToString();
            m_ViewSettings["PurchaseOrderGridSettings"] = oSaleOrderGridSettings.GetAsString();

            return _ViewSettings;
        }

        /// <summary>
        /// Applies saved view state; null is ignored. The size goes through the _ViewSize property,
        /// so it is recorded and rescales at once, and unparsable text falls back to _L. Grid
        /// settings are applied only when their string is present and not blank.
        /// </summary>
        public virtual void SetViewSettings(Dictionary<string , string> viewSettings)
        {
            if (viewSettings != null)
            {
                #region General

                if (viewSettings.ContainsKey("_ViewSize"))
                {
                    _ViewSize = (enSize)CTypeHelper.ToEnum(viewSettings["_ViewSize"], typeof(enSize), enSize._L);
                }

                #endregion General

                #region ViewSettings

                if (viewSettings.ContainsKey("PurchaseOrderGridSettings") && !string.IsNullOrWhiteSpace(viewSettings["PurchaseOrderGridSettings"]))
                {
                    PurchaseOrderGridSettings settings = new PurchaseOrderGridSettings();
                    settings.SetFromString(viewSettings["PurchaseOrderGridSettings"]);

                    PurchaseOrderItemsGrid.SetControlSettings(settings);
                }

                #endregion ViewSettings
            }
        }

        #endregion Overridden Base Methods
    }
}
