using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Web;

#if (__MonoCS__)
using SystemEnvironment = System.MonoEnvironment;
#else
using SystemEnvironment = System.Environment;
#endif

using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using TenTec.Windows.iGridLib;
using System.Linq;

using ElteRio.LinkedPOS;
using ElteRio.Windows;
using ElteRio.Common;

using ElteRio.LinkedPOS.IntegrationKit;

using ElteRio.MessagingCommon;
using AppExit = System.Windows.Forms.Application;

namespace ElteRio.LinkedPOS
{
    public partial class SaleOrderControl : UserControl , ISalesTerminalView
    {
        public event ItemImageNeeded      _OnItemImageNeeded;

        public string HoldInvoiceId { get; set; } = null;

        #region Constants

        public const int ROW_INDEX_TOOLBAR = 0;
        public const int ROW_INDEX_GRID = 1;
        public const int ROW_INDEX_TXT_NOTES = 2;
        public const int ROW_INDEX_BTN_NOTES = 3;
        public const int ROW_INDEX_REF_NUMBER = 4;

        #endregion

        #region Static Fields

        protected int DGV_PAYMENTS_MARGIN = 5;

        protected readonly object SyncLocker = new object();

        #region Badge spacers

        protected Spacer spacerVerticalSubTotalWrapper  = new Spacer() { Dock = DockStyle.Right, Width = 4 };
        protected Spacer spacerVerticalDiscountWrapper  = new Spacer() { Dock = DockStyle.Right, Width = 4 };
        protected Spacer spacerVerticalTaxWrapper       = new Spacer() { Dock = DockStyle.Right, Width = 4 };

        protected Spacer spacerHorizontalSubTotalWrapper= new Spacer() { Height = 4 };
        protected Spacer spacerHorizontalDiscountWrapper= new Spacer() { Height = 4 };
        protected Spacer spacerHorizontalTaxWrapper     = new Spacer() { Height = 4 };

        #endregion

        #region Short Cutt Badges

        protected CNotification lblShortCutF1OnHold = new CNotification() { Text = "F1" };
        protected CNotification lblShortCutF2Retrieve = new CNotification() { Text = "F2" };
        protected CNotification lblShortCutF4Pay   = new CNotification() { Text = "F4" };
        protected CNotification lblShortCutF8CancelInvoice = new CNotification() { Text = "F8" };
        protected CNotification lblShortCutCtrlF4PayCash   = new CNotification() { Text = "Ctrl+F4" };
        protected CNotification lblShortCutCtrlTInvoiceTax = new CNotification { Text = "Ctrl+T", MouseHoverTracking = true };
        protected CNotification lblShortCutCtrlDInvoiceDiscounts = new CNotification() { Text = "Ctrl+D", MouseHoverTracking = true };
        protected CNotification lblShortCutCtrlGRedeemDiscountCoupons = new CNotification() { Text = "Ctrl+G", MouseHoverTracking = true };

        #endregion

        #region Pricing Badges

        protected System.Windows.Forms.Label lblSubTotalBadge = new System.Windows.Forms.Label() { Text = "S.Total", AutoSize = true,BackColor = System.Drawing.Color.Transparent };
        protected System.Windows.Forms.Label lblDiscountBadge  = new System.Windows.Forms.Label() { Text = "Disc", AutoSize = true,BackColor = System.Drawing.Color.Transparent  };
        protected System.Windows.Forms.Label lblTaxBadge = new System.Windows.Forms.Label() { Text = "Tax", AutoSize = true, BackColor = System.Drawing.Color.Transparent  };

        #endregion

        #endregion

        #region DialogFormHandles
        public IntPtr m_OwnerFormHandle = IntPtr.Zero;
        #endregion

        #region Controls

        private IContainer components;

        protected TextBox txtItemLookup;
        protected Button btnItemList;
        protected SaleOrderGrid GridSaleOrderItems;
        protected System.Windows.Forms.Label lblTaxAmount;
        protected System.Windows.Forms.Label lblDiscAmount;
        protected PanelEx pnlSaleOrderItemsGridWrapper;
        protected PanelEx pnlInvoiceNotesWrapper;
        protected System.Windows.Forms.Label lblShowHideInvoiceNotes;
        protected PanelEx pnlSubTotalWrapper;
        protected PanelEx pnlTaxWrapper;
        protected PanelEx pnlDiscountWrapper;
        protected PanelEx pnlTotalWrapper;
        protected PanelEx pnlItemLookpWrapper;
        protected Button btnVoid;
        protected Button btnHold;
        protected Button btnDeliver;
        protected Button btnPay;
        protected Button btnClose;
        protected Button btnSwitchUser;
        protected Button btnSelServicePayment;
        protected Button btnSelServiceCancel;
        protected PanelEx pnlSaleOrderNumberWrapper;
        protected System.Windows.Forms.Label lblSaleOrderNumberCaption;
        protected PanelEx pnlItemBoxesWrapper;
        protected PanelEx pnlItemBoxGroupsWrapper;
        protected FlowLayoutPanel tblItems;
        protected TabControlEx ctrlTabItems;
        protected TableLayoutPanel tblMain;
        public SplitContainer splitterMain;
        protected TableLayoutPanel tblCustomer;
        protected PanelEx pnlButtonsWrapper;
        protected PanelEx pnlSwitchUserWrapper;
        protected TableLayoutPanel tblButtons;
        protected TableLayoutPanel tblHoldRetrieve;
        protected TableLayoutPanel tblSwitchUserClose;
        protected System.Windows.Forms.Label lblSaleOrderNumber;
        protected CustomerSelectionControl fldCustomerSelection;
        protected DeliverySelectionControl fldDeliverySelection;
        protected System.Windows.Forms.Label lblTotalAmount;
        protected System.Windows.Forms.Label lblSubTotal;
        protected TextBoxFieldOSK fldOrderReference;
        protected PanelEx pnlReferenceNumber;
        protected ToolStrip tbSaleOrderItems;
        protected ToolStripButton btnDeleteItem;
        protected ToolStripButton btnAdditionalInformation;
        protected ToolStripButton btnAdjustItemQuantity;
        protected ToolStripButton btnAdjustPrice;
        protected TableLayoutPanelEx tblSaleOrderItemsGridWrapper;
        protected TableLayoutPanelEx tblItemLookup;
        private TextBox txtInvoiceNotes;
        private PanelEx pnlDeliveryChargesWrapper;
        private NumericFieldOSK fldDeliveryCharges;

        #endregion
        
        #region Fields
        private int m_CaretLastPosition;
        private bool m_KeyStrokeHandled;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]protected bool m_ViewOnly;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]protected bool m_ShortCutKeysEnabled = true;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]protected enView m_ViewMode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]protected enSize m_ViewSize = enSize.Medium;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]protected VMSaleOrderEx m_SaleOrder = new VMSaleOrderEx();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected Dictionary<string, string> m_ViewSettings = new Dictionary<String,String>();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected bool m_ShowSaleOrderItemDiscountColumn = true;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected bool m_ShowSaleOrderDiscountField = true;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected bool m_ShowSaleOrderTaxField = true;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected bool _isInputTranslateable = true;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private VMAccounts        m_Customer   = new VMAccounts();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private decimal            m_Tax;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private decimal            m_Discount;
        private ToolTipEx m_CustomToopTip = new ToolTipEx()
        {
            Icon = ToolTipEx.BalloonIcons.Info,
            BackColor = SystemColors.Info,
            ForeColor = SystemColors.InfoText
        };

        private SaleOrderReturnDialog mSaleOrderReturnDialog;
        private SaleOrderDetailsDialog mSaleOrderDetailsDialog;
        private SaleOrderExchangeDialog mSaleOrderExchangeDialog;
        #endregion

        #region Properties

        public virtual bool _ViewOnly { get => m_ViewOnly; set => m_ViewOnly = value; }

        public virtual bool _ShortCutKeysEnabled { get => m_ShortCutKeysEnabled; set => m_ShortCutKeysEnabled = value; }

        public virtual enView _ViewMode { get => m_ViewMode; set => m_ViewMode = value; }

        public virtual enSize _ViewSize
        {
            get => m_ViewSize;
            set
            {
                m_ViewSize = value;

                if (m_ViewSettings != null)
                {
                    m_ViewSettings["_ViewSize"] = m_ViewSize.ToString();
                }

                SetViewSize();
            }
        }

        public decimal _Tax
        {
            get => m_Tax;
            set
            {
                m_Tax = value;

                if (GridSaleOrderItems != null)
                {
                    GridSaleOrderItems.Tax = value;
                }
            }
        }

        public decimal _Discount
        {
            get => m_Discount;
            set
            {
                m_Discount = value;

                if (GridSaleOrderItems != null)
                {
                    GridSaleOrderItems.Discount = value;
                }
            }
        }

        [Browsable(false)]
        [ReadOnly(false)]
        public VMSaleOrderEx SaleOrder { get => m_SaleOrder; set => m_SaleOrder = value; }

        public virtual Dictionary<String, String> _ViewSettings { get => m_ViewSettings; set => m_ViewSettings = value; }

        public virtual bool ShowSaleOrderItemDiscountColumn
        {
            get => m_ShowSaleOrderItemDiscountColumn;
            set
            {
                m_ShowSaleOrderItemDiscountColumn = value;
                ApplyRuntimeSettings();
            }
        }

        public virtual bool ShowSaleOrderDiscountField
        {
            get => m_ShowSaleOrderDiscountField;
            set
            {
                m_ShowSaleOrderDiscountField = value;
                ApplyRuntimeSettings();
            }
        }

        public virtual bool ShowSaleOrderTaxField
        {
            get => m_ShowSaleOrderTaxField;
            set
            {
                m_ShowSaleOrderTaxField = value;
                ApplyRuntimeSettings();
            }
        }

        public virtual bool IsInputTranslateable
        {
            get => _isInputTranslateable;
            set
            {
                _isInputTranslateable = value;
            }
        }
        public VMAccounts Customer { get => m_Customer; set => m_Customer = value; }
        #endregion

        #region Constructor

        public SaleOrderControl() : base()
        {
            this.InitializeComponent();
            if (m_ViewSettings != null)
            {
                m_ViewSettings["_ViewSize"] = this.m_ViewSize.ToString();
            }

            this.btnItemList.Text = CLocale.GetTextByName(this.btnItemList.Text);
            this.btnHold.Text = CLocale.GetTextByName(this.btnHold.Text);
            this.btnDeliver.Text = CLocale.GetTextByName(this.btnDeliver.Text);

            #region Setup short cut badges
            this.btnHold.Controls.Add(this.lblShortCutF1OnHold);
            this.lblShortCutF1OnHold.Location = new Point(3, 3);
            this.lblShortCutF1OnHold.BringToFront();

            this.btnDeliver.Controls.Add(this.lblShortCutF2Retrieve);
            this.lblShortCutF2Retrieve.Location = new Point(3, 3);
            this.lblShortCutF2Retrieve.BringToFront();

            this.pnlSubTotalWrapper.Controls.Add(this.lblSubTotalBadge);
            this.lblSubTotalBadge.Location = new Point(1, this.pnlSubTotalWrapper.Height - lblSubTotalBadge.Height - 3);
            this.lblSubTotalBadge.BringToFront();
            this.pnlSubTotalWrapper.SizeChanged += (object sender, EventArgs e) =>
            {
                this.lblSubTotalBadge.Location = new Point(1, this.pnlSubTotalWrapper.Height - lblSubTotalBadge.Height - 3);
            };

            this.pnlDiscountWrapper.Controls.Add(this.lblShortCutCtrlDInvoiceDiscounts);
            this.lblShortCutCtrlDInvoiceDiscounts.Location = new Point(3, 3);
            this.lblShortCutCtrlDInvoiceDiscounts.BringToFront();
            this.pnlDiscountWrapper.Controls.Add(this.lblShortCutCtrlGRedeemDiscountCoupons);
            this.lblShortCutCtrlGRedeemDiscountCoupons.Location = new Point(this.pnlDiscountWrapper.Width - this.lblShortCutCtrlGRedeemDiscountCoupons.Width - 3, 3);
            this.lblShortCutCtrlGRedeemDiscountCoupons.BringToFront();
            this.pnlDiscountWrapper.SizeChanged += (object sender, EventArgs e) =>
            {
                this.lblShortCutCtrlGRedeemDiscountCoupons.Location = new Point(this.pnlDiscountWrapper.Width - this.lblShortCutCtrlGRedeemDiscountCoupons.Width - 3, 3);
            };
            this.pnlDiscountWrapper.Controls.Add(this.lblDiscountBadge);
            this.lblDiscountBadge.Location = new Point(1, this.pnlDiscountWrapper.Height - lblDiscountBadge.Height - 3);
            this.lblDiscountBadge.BringToFront();
            this.pnlDiscountWrapper.SizeChanged += (object sender, EventArgs e) =>
            {
                this.lblDiscountBadge.Location = new Point(1, this.pnlDiscountWrapper.Height - lblDiscountBadge.Height - 3);
            };

            this.pnlDiscountWrapper.MouseHover += (object sender, EventArgs e) =>
            {
                this.pnlDiscountWrapper.Cursor = Cursors.Hand;
            };
            this.pnlDiscountWrapper.Click += lblDiscountAmount_Click;
            this.lblShortCutCtrlDInvoiceDiscounts.Click += lblDiscountAmount_Click;
            this.lblShortCutCtrlGRedeemDiscountCoupons.Click += this.lblShortCutCtrlGRedeemDiscountCoupons_Click;

            this.pnlTaxWrapper.Controls.Add(this.lblShortCutCtrlTInvoiceTax);
            this.lblShortCutCtrlTInvoiceTax.Location = new Point(3, 3);
            this.lblShortCutCtrlTInvoiceTax.BringToFront();
            this.pnlTaxWrapper.Controls.Add(this.lblTaxBadge);
            this.lblTaxBadge.Location = new Point(1, this.pnlTaxWrapper.Height - lblTaxBadge.Height - 3);
            this.lblTaxBadge.BringToFront();
            this.pnlTaxWrapper.SizeChanged += (object sender, EventArgs e) =>
            {
                this.lblTaxBadge.Location = new Point(1, this.pnlTaxWrapper.Height - lblTaxBadge.Height - 3);
            };
            this.pnlTaxWrapper.MouseHover += (object sender, EventArgs e) =>
            {
                this.pnlTaxWrapper.Cursor = Cursors.Hand;
            };
            this.pnlTaxWrapper.Click += lblTaxAmount_Click;
            this.lblShortCutCtrlTInvoiceTax.Click += lblTaxAmount_Click;

            this.btnPay.Controls.Add(this.lblShortCutF4Pay);
            this.lblShortCutF4Pay.Location = new Point(3, 3);
            this.lblShortCutF4Pay.BringToFront();
            this.btnPay.Controls.Add(this.lblShortCutCtrlF4PayCash);
            this.lblShortCutCtrlF4PayCash.Location = new Point(this.btnPay.Width - this.lblShortCutCtrlF4PayCash.Width - 3, 3);
            this.lblShortCutCtrlF4PayCash.BringToFront();
            this.btnPay.SizeChanged += (object sender, EventArgs e) =>
             {
                 this.lblShortCutCtrlF4PayCash.Location = new Point(this.btnPay.Width - this.lblShortCutCtrlF4PayCash.Width - 3, 3);
             };

            this.btnVoid.Controls.Add(this.lblShortCutF8CancelInvoice);
            this.lblShortCutF8CancelInvoice.Location = new Point(1,1);
            this.lblShortCutF8CancelInvoice.BringToFront();
            #endregion

            this.fldDeliverySelection._TextChanged += this.fldDeliverySelection_TextChanged;
        }

        #endregion

        #region Event Handlers

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
           
            if(this.IsDesignMode())
            {
                return;
            }

            SetViewSize();

            this.BeginInvoke(new Action(() =>
            {
                // Create the Transaction Item Gallery
                this.CreateItemsView();
            }));


            // View Only
            if (m_ViewOnly == true)
            {
                return;
            }

            // Switch User Button
            this.btnSwitchUser.Enabled = CClientContext.Current.LinkedPOS.GetActiveUsersCount() > 1;

            // Display walk-in customer
            this.fldCustomerSelection.Reset();

            // Autocomplete for quick item entry
            this.txtItemLookup.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtItemLookup.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            
            this.txtItemLookup.GotFocus += (object sndr, EventArgs evt) => 
            {
                if (CClientContext.Current != null && CClientContext.Current.LinkedPOS != null)
                {
                    lock (AppContext.CAppCache.GlobalSyncLocker)
                    {
                        bool isDataSourceOutadated = false;

                        AutoCompleteStringCollection tmpAutoSource = this.txtItemLookup.AutoCompleteCustomSource;
                        AutoCompleteStringCollection cachedAutoSource = CClientContext.Current.LinkedPOS.Cache.ItemAndNonStockItemAndProductLookupAutoCompleteDataSource;

                        if (tmpAutoSource == null && cachedAutoSource?.Count > 0)
                        {
                            isDataSourceOutadated = true;
                        }
                        else if (tmpAutoSource != null && cachedAutoSource != null && tmpAutoSource.Count != cachedAutoSource.Count)
                        {
                            isDataSourceOutadated = true;
                        }

                        if (isDataSourceOutadated)
                        {
                            int count = cachedAutoSource.Count;
                            AutoCompleteStringCollection customAutoCompleteSource = new AutoCompleteStringCollection();
                            for (int i = 0; i < count; ++i)
                            {
                                customAutoCompleteSource.Add(cachedAutoSource[i]);
                            }

                            this.txtItemLookup.AutoCompleteCustomSource = customAutoCompleteSource;
                        }
                    }
                }
            };

            // Sales drawer events
            if(this.lblDiscAmount != null)
            {
                this.lblDiscAmount.MouseHover += this.lblDiscountAmount_MouseHover;
                this.lblDiscAmount.Click += this.lblDiscountAmount_Click;
            }
            if(this.lblTaxAmount != null )
            {
                this.lblTaxAmount.MouseHover += this.lblTaxAmount_MouseHover;
                this.lblTaxAmount.Click += this.lblTaxAmount_Click;
            }
            if(this.lblTotalAmount != null)
            {
                this.lblTotalAmount.MouseHover += this.lblTotal_MouseHover;
            }

            // Calculate button visibility
            this.GridSaleOrderItems._OnSubTotalChanged += (decimal subTotal) =>
            {
                this.lblSubTotal.Text = CFormatHelper.FormatNumber(Math.Round(subTotal, CLocale.DigitsAfterDecimalInAmount), CLocale.DigitsAfterDecimalInAmount);
            };
            this.GridSaleOrderItems._OnDiscountAmountChanged += (decimal discountAmount) =>
            {
                this.lblDiscAmount.Text = CFormatHelper.FormatNumber(Math.Round(discountAmount, CLocale.DigitsAfterDecimalInAmount), CLocale.DigitsAfterDecimalInAmount);
            };
            this.GridSaleOrderItems._OnTaxAmountChanged += (decimal taxAmount) =>
            {
                this.lblTaxAmount.Text = CFormatHelper.FormatNumber(Math.Round(taxAmount, CLocale.DigitsAfterDecimalInAmount), CLocale.DigitsAfterDecimalInAmount);
            };
            this.GridSaleOrderItems._OnGrandTotalChanged += (decimal grandTotal) =>
            {
                this.lblTotalAmount.Text = CFormatHelper.FormatNumber(Math.Round(grandTotal, CLocale.DigitsAfterDecimalInAmount), CLocale.DigitsAfterDecimalInAmount);
            };
            this.GridSaleOrderItems._OnSaleOrderReset += () =>
            {
                this.btnHold.Enabled = false;
                this.btnDeliver.Enabled = false;
                this.btnPay.Enabled = false;
                this.btnSelServicePayment.Enabled = false;
            };
            this.GridSaleOrderItems._OnSaleOrderItemAdded += (DataGridViewRow row, VMItem item, int itemCount) =>
            {
                this.btnPay.Enabled = itemCount > 0;
                this.btnSelServicePayment.Enabled = itemCount > 0;

                this.btnHold.Enabled = false;
                this.btnDeliver.Enabled = false;
                if (CClientContext.Current != null && CClientContext.Current.LinkedPOS != null)
                {
                    this.btnHold.Enabled = itemCount > 0;
                    this.btnDeliver.Enabled = itemCount > 0;
                }

                this.fldDeliveryCharges._ReadOnly = itemCount <= 0;
            };
            this.GridSaleOrderItems._OnSaleOrderItemRemoved += (int itemCount) =>
            {
                this.btnPay.Enabled = itemCount > 0;
                this.btnSelServicePayment.Enabled = itemCount > 0;
                this.btnHold.Enabled = false;
                this.btnDeliver.Enabled = false;
                if (CClientContext.Current != null && CClientContext.Current.LinkedPOS != null)
                {
                    this.btnHold.Enabled = itemCount > 0;
                    this.btnDeliver.Enabled = itemCount > 0;
                }

                this.fldDeliveryCharges._ReadOnly = itemCount <= 0;
            };
            this.GridSaleOrderItems._PaymentGridReset += (int itemCount) =>
            {
            };

            this.GridSaleOrderItems._OnQuantityEditCompleted += (DataGridViewRow dgvRow) =>
            {
                this.txtItemLookup.Focus();
            };

            // Initialize
            this.GridSaleOrderItems.Tax = _Tax;
            this.GridSaleOrderItems.Discount = _Discount;
            m_Customer.AccountIdPK = POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK;
            m_Customer.AccountName = POSConstants.ACCOUNT_Walk_In_Customer.AccountName;
            this.fldCustomerSelection.Text = m_Customer.AccountName;

            this.lblSubTotal.Text = CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount);
            this.lblDiscAmount.Text = CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount);
            this.lblTaxAmount.Text = CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount);
            this.lblTotalAmount.Text = CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount);
            
            this.btnHold.Enabled = false;
            this.btnDeliver.Enabled = false;
           
            this.fldDeliverySelection.OnPrintDeliveryOrder += this.DeliverySelectionControl_OnPrintDeliveryOrder;

            this.lblShowHideInvoiceNotes_Click(this.lblShowHideInvoiceNotes, EventArgs.Empty);

            this.GridSaleOrderItems.FldDeliveryCharges = this.fldDeliveryCharges;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            _Events.OnAppKeyDown += this.OnAppKeyDown_Handler;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            _Events.OnAppKeyDown -= this.OnAppKeyDown_Handler;
        }
        #endregion
    }
}
