/*
 * Holds the state behind a restaurant payment dialog and sets up its appearance. It keeps the
 * order, the due, paid, balance and change amounts, and the payment lists, mostly as plain get/set
 * pairs that other code fills and reads. Keypad input flows through the private _AmountStr setter.
 * That setter tidies the digit string, shows it on both the normal and the FX number screens, and
 * parses it into _Amount. The Customer and PropertyReservation setters write the dialog heading.
 * The constructor localizes the headers of the payments, order-item and FX grids and applies the
 * shared fonts, cell styles and theme colors to them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.MessagingClient;
using ElteRio.Windows.Theme;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.Common;
using System.Diagnostics;

namespace ElteRio.LinkedPOS
{
    public partial class RestaurantPaymentDialog : ThemedForm
    {
        /// <summary>
        /// Static, so one SortedList is shared by every instance of the dialog, and an assignment
        /// from anywhere replaces it for all of them. It stays null until some code assigns it.
        /// SortedList keeps its int keys in ascending order, so enumeration follows key order
        /// rather than insertion order.
        /// </summary>
        public static SortedList<int, VMAccountingFX> vmMultiCurrencies;

        #region Constants ...

        /// <summary>
        /// Public, so callers can read it, but nothing in the constructor applies it to a grid row.
        /// </summary>
        public const int ROW_HEIGHT = 32;

        /// <summary>
        /// Column positions used by the constructor on all three grids. dgvPayments is touched only
        /// at 0 and 1. dgvRestuOrder and dgvFxPayments are also touched at 2, and dgvFxPayments
        /// uses the literal 3 for its fourth column.
        /// </summary>
        public const int COL_INDEX_NAME = 0;
        public const int COL_INDEX_QTY = 1;
        public const int COL_INDEX_PRICE = 2;

        public const int ROW_INDEX_ZAPPER = 5;

        /// <summary>
        /// Positions of the four values in an FX row. They equal the FX grid column indexes the
        /// constructor styles: 0 gets the left-aligned text style and 1 to 3 get the right-aligned
        /// number style.
        /// </summary>
        public const int CELL_INDEX_CURRENCY = 0;
        public const int CELL_INDEX_DUEAMOUNT = 1;
        public const int CELL_INDEX_PAIDAMOUNT = 2;
        public const int CELL_INDEX_LOCALAMOUNT = 3;

        #endregion Constants ...

        #region Local variables ...

        /// <summary>
        /// Stays null until a caller assigns _RestuOrder; nothing here creates or validates an
        /// order.
        /// </summary>
        VMRestuOrder m_RestuOrder = null;

        /// <summary>
        /// DebuggerBrowsable(Never) hides these backing fields from the debugger's variable
        /// windows. The public properties that wrap them carry no such attribute, so inspect the
        /// values through those properties while debugging.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string m_RestuOrderId = "";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int m_DecimalPlaces = 2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        decimal m_DueAmount = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        decimal m_Amount = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        decimal m_PaidSettledAmount = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        decimal m_UnpaidUnsettledAmount = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        decimal m_ChangeReturnedAsCash = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        decimal m_TotalAmount = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        decimal m_BalanceAmount = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string m_AmountStr = "0";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        List<VMPaymentInfo> m_PaymentInfoList = new List<VMPaymentInfo>();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        List<VMPaymentInfoFX> m_PaymentInfoFXList = new List<VMPaymentInfoFX>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        VMAccounts m_Customer = null;

        /// <summary>
        /// Assigned through PropertyReservation, whose setter also rewrites the heading text.
        /// </summary>
        VMPropertyReservations m_PropertyReservation = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SortedList<int, VMRestuOrderPaymentSplit> m_OrderPaymentSplitList = null;

        /// <summary>
        /// Only HeaderFont is applied in the constructor, to header cells of all three grids. The
        /// final byte argument is the GDI character set, and 0 selects the ANSI set.
        /// </summary>
        Font HeaderFont = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        Font PrimaryCellFont = new Font("Arial", 11, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        Font SecondaryCellFont = new Font("Arial", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        Font SpcialCellFont = new Font("Arial", 12, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));

        /// <summary>
        /// This style object is assigned as DefaultCellStyle to several columns in dgvPayments and
        /// dgvFxPayments. A change to one of its properties therefore shows up in every column that
        /// holds it.
        /// </summary>
        DataGridViewCellStyle dgvTextCellStyle = new DataGridViewCellStyle 
        {
            Alignment = DataGridViewContentAlignment.MiddleLeft,
            Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
            BackColor = System.Drawing.Color.White,
            ForeColor = Color.Black,
            Padding = new Padding(1),
            SelectionBackColor = SystemColors.Highlight,
            SelectionForeColor = SystemColors.HighlightText,
            WrapMode = DataGridViewTriState.False
        };
        /// <summary>
        /// Identical to dgvTextCellStyle except for right alignment, so numeric amounts line up on
        /// their right edges.
        /// </summary>
        DataGridViewCellStyle dgvNumberCellStyle = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleRight,
            Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
            BackColor = System.Drawing.Color.White,
            ForeColor = Color.Black,
            Padding = new Padding(1),
            SelectionBackColor = SystemColors.Highlight,
            SelectionForeColor = SystemColors.HighlightText,
            WrapMode = DataGridViewTriState.False
        };
        /// <summary>
        /// Parsed once from an HTML color string when the form is created, rather than each time it
        /// is read.
        /// </summary>
        Color m_RowHighlightColor = ColorTranslator.FromHtml("#75C2FF");


        /// <summary>
        /// The two header styles differ only in alignment: left for text, right for numbers.
        /// Neither sets a Font, so the font comes from the grid through normal
        /// DataGridViewCellStyle inheritance.
        /// </summary>
        DataGridViewCellStyle HdrTextDefaultCellStyle = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleLeft,
            BackColor = SystemColors.Control,
            ForeColor = SystemColors.ControlDarkDark,
            SelectionBackColor = SystemColors.Highlight,
            SelectionForeColor = SystemColors.HighlightText,
            WrapMode = DataGridViewTriState.False
        };
        DataGridViewCellStyle HdrNumDefaultCellStyle = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleRight,
            BackColor = SystemColors.Control,
            ForeColor = SystemColors.ControlDarkDark,
            SelectionBackColor = SystemColors.Highlight,
            SelectionForeColor = SystemColors.HighlightText,
            WrapMode = DataGridViewTriState.False
        };
        /// <summary>
        /// Differs from RowAlternativeCellStyle only in BackColor, which gives the pair an
        /// alternating-row color scheme when applied to odd and even rows.
        /// </summary>
        DataGridViewCellStyle RowDefaultCellStyle = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleLeft,
            BackColor = SystemColors.ControlLightLight,
            ForeColor = SystemColors.ControlDarkDark,
            SelectionBackColor = SystemColors.Highlight,
            SelectionForeColor = SystemColors.HighlightText,
            WrapMode = DataGridViewTriState.False
        };
        DataGridViewCellStyle RowAlternativeCellStyle = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleLeft,
            BackColor = Color.Azure,
            ForeColor = SystemColors.ControlDarkDark,
            SelectionBackColor = SystemColors.Highlight,
            SelectionForeColor = SystemColors.HighlightText,
            WrapMode = DataGridViewTriState.False
        };


        #endregion Local variables ...

        #region Member variables ...

        /// <summary>
        /// Container for designer-created components, following the standard WinForms pattern.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ButtonFlat btnClearNormal;
        private TableLayoutPanelEx tblClearCloseOk;
        private ButtonFlat btnCompleteNormal;
        private ButtonFlat btnCancelNormal;
        private TableLayoutPanel tblMain;
        private TableLayoutPanel tblControls;
        private Heading1 lblHeading;
        private TabControlEx ctrlTabMain;
        private TabPage tabNormal;
        private TabPage tabSplit;
        private PanelEx pnlTabNormal;
        private TableLayoutPanel tblNormalPayment;
        private TableLayoutPanel tblSections;
        private PanelEx pnlNumPadWrapper;
        private TableLayoutPanelEx tblNumPad;
        private Panel pnlNumScreen;
        private LabelBordered lblNumScreen;
        private TableLayoutPanelEx tblNumKeys;
        private ButtonFlat btn10;
        private ButtonFlat btn20;
        private ButtonFlat btn50;
        private ButtonFlat btn100;
        private ButtonFlat btn500;
        private ButtonFlat btn1000;
        private ButtonFlat btn5000;
        private ButtonFlat btnDueAmount;
        private ButtonFlat btn7;
        private ButtonFlat btn4;
        private ButtonFlat btn1;
        private ButtonFlat btn9;
        private ButtonFlat btn8;
        private ButtonFlat btn6;
        private ButtonFlat btn5;
        private ButtonFlat btn3;
        private ButtonFlat btn2;
        private ButtonFlat btn00;
        private ButtonFlat btnDot;
        private ButtonFlat btn0;
        private PanelEx pnlPaymentModes;
        private TableLayoutPanel tblPaymentModes;
        private TableLayoutPanel tblPaid;
        private LabelBordered lblTotalValue;
        private Label lblTotalCaption;
        private TableLayoutPanel tblBalance;
        private LabelBordered lblBalanceValue;
        private Label lblBalCaption;
        /// <summary>
        /// Declares two columns, PaymentMode and AMOUNT. The constructor headers and styles only
        /// indexes 0 and 1 of this grid.
        /// </summary>
        private DataGridView dgvPayments;
        private DataGridViewTextBoxColumn PaymentMode;
        private DataGridViewTextBoxColumn AMOUNT;
        private TableLayoutPanel tblDueAmount;
        private LabelBordered lblDueValue;
        private Label lblDueCaption;
        private PanelEx pnlPaymentMethods;
        private TableLayoutPanel tblPaymentMethods;
        private Button btnMobileMoney;
        private Button btnCash;
        private Button btnDebitCard;
        private Button btnCreditCard;
        private TabControlEx ctrlTabEqualAndSplitPayments;
        private TabPage tabEqualSplit;
        private TabPage tabItemsSplit;
        private PanelEx pnlTabEqualSplit;
        private ToolStrip toolbarEqualSplit;
        private ToolStripLabel lblEqualSplitGuests;
        private ToolStripButton btnEqualSplitRemoveGuest;
        private ToolStripLabel lblEqualSplitGuestCount;
        private ToolStripButton btnEqualSplitAddGuest;
        private TableLayoutPanel tblEqualSplit;
        private Panel pnlEqualSplitPaymentWrapper;
        private ButtonFlat btnEqualSplitComplete;
        private TableLayoutPanel tblEqualSplitButtons;
        private ButtonFlat btnEqualSplitClose;
        private ButtonFlat btnEqualSplitClear;
        private SplittedOrderTotalControl ctrlEqualSplitSummary;
        private SplitContainer splitterItemsSplit;
        /// <summary>
        /// Three columns are declared: item name, quantity and price. The constructor sets header
        /// fonts, alignment and translated text on them but assigns no DefaultCellStyle, so their
        /// cells keep the grid's own styling.
        /// </summary>
        private DataGridView dgvRestuOrder;
        private TableLayoutPanel tblItemsSplittedBills;
        private DataGridViewTextBoxColumn colItemName;
        private DataGridViewTextBoxColumn colQuantity;
        private DataGridViewTextBoxColumn colPrice;
        private PanelEx pnlBillSplitbuttons;
        private TableLayoutPanel tblMoveLeftRightButtons;
        private Button btnAddToItemSplitPayment;
        private TabControlEx ctrlTabSplittedPayments;
        private TableLayoutPanel tblTabItemsSplitMain;
        private TableLayoutPanel tableLayoutPanel1;
        private ButtonFlat btnItemsSplitClear;
        private ButtonFlat btnItemsSplitClose;
        private ButtonFlat btnItemsSplitComplete;
        private SplittedOrderTotalControl ctrlItemsSplitSummary;
        private ToolStrip toolbarItemsSplit;
        private ToolStripLabel lblItemsSplitGuests;
        private ToolStripButton btnItemsSplitRemoveGuest;
        private ToolStripLabel lblItemsSplitGuestCount;
        private ToolStripButton btnItemsSplitAddGuest;
        private TableLayoutPanel tblRestuOrderItemListWrapper;
        private Panel pnlTipWarpper;
        private Label lblTipAmount;
        private Label lblTip;
        private Panel pnlTaxWarpper;
        private Label lblTax;
        private Label lblTaxAmount;
        private Panel pnlChargesWarpper;
        private Label lblCharges;
        private Label lblChargesAmount;
        private Button btnZapper;
        /// <summary>
        /// The FX tab has its own keypad, number screen, totals labels and payments grid, parallel
        /// to the normal tab. Because the _AmountStr setter writes both lblNumScreen and
        /// lblFxNumScreen, the two screens always show the same text.
        /// </summary>
        private TabPage tabFxCurrency;
        private TableLayoutPanel tblFxSections;
        private TableLayoutPanel tableLayoutPanel3;
        private ButtonFlat btnFxCompleteNormal;
        private TableLayoutPanelEx tableLayoutPanelEx1;
        private ButtonFlat btnFxCancelNormal;
        private ButtonFlat btnFxClearNormal;
        private PanelEx pnlFxPaymentModes;
        private TableLayoutPanel tableLayoutPanel4;
        private PanelEx panelEx2;
        private TableLayoutPanelEx tableLayoutPanelEx2;
        private Panel panel1;
        private LabelBordered lblFxNumScreen;
        private TableLayoutPanelEx tableLayoutPanelEx3;
        private ButtonFlat btnFx7;
        private ButtonFlat btnFx4;
        private ButtonFlat btnFx1;
        private ButtonFlat btnFx9;
        private ButtonFlat btnFx8;
        private ButtonFlat btnFx6;
        private ButtonFlat btnFx5;
        private ButtonFlat btnFx3;
        private ButtonFlat btnFx2;
        private ButtonFlat btnFx00;
        private ButtonFlat btnFxDot;
        private ButtonFlat btnFx0;
        private PanelEx panelEx3;
        private TableLayoutPanel tableLayoutPanel5;
        private TableLayoutPanel tableLayoutPanel6;
        private LabelBordered lblFxTotalValue;
        private Label lblFxTotalCaption;
        private TableLayoutPanel tableLayoutPanel7;
        private LabelBordered lblFxBalanceValue;
        private Label lblFxBalCaption;
        /// <summary>
        /// Four columns are declared, and the constructor styles all of them: headers at indexes 0
        /// to 3, the text style at 0 and the number style at 1 to 3.
        /// </summary>
        private DataGridView dgvFxPayments;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn DUE;
        private DataGridViewTextBoxColumn PAID;
        private DataGridViewTextBoxColumn LOCAL;
        private TableLayoutPanel tableLayoutPanel8;
        private LabelBordered lblFxDueValue;
        private Label lblFxDueCaption;
        private PanelEx panelEx4;
        private TableLayoutPanel tblFxPaymentMethods;
        private ButtonFlat btnLocalCurrency;

        #endregion Member variables ...

        #region Properties ...


        /// <summary>
        /// Created empty with the form. Holds UserControl entries, going by its declared element
        /// type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        List<UserControl> m_EqualSplitControlsList = new List<UserControl>();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        List<RestuSaleOrderItemsGroup> m_RestuOrderItemGroups = new List<RestuSaleOrderItemsGroup>();
        /// <summary>
        /// Keyed by TabPage, so each tab page maps to at most one SplitPaymentControl, and a
        /// control is found directly from the page that hosts it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<TabPage, SplitPaymentControl> m_ItemsSplitControlsList = new Dictionary<TabPage, SplitPaymentControl>();

        /// <summary>
        /// A plain pass-through to m_RestuOrder. Setting it triggers no reload or redraw.
        /// </summary>
        public VMRestuOrder _RestuOrder
        {
            get
            {
                return this.m_RestuOrder;
            }
            set
            {
                this.m_RestuOrder = value;
            }
        }
        public string _RestuOrderId
        {
            get
            {
                return this.m_RestuOrderId;
            }
            set
            {
                this.m_RestuOrderId = value;
            }
        }
        /// <summary>
        /// This and the other decimal properties below only store and return their fields. Setting
        /// one refreshes no label or grid, so any display update has to happen separately.
        /// </summary>
        public decimal _DueAmount
        {
            get
            {
                return this.m_DueAmount;
            }
            set
            {
                this.m_DueAmount = value;
            }
        }
        public int DecimalPlaces
        {
            get
            {
                return this.m_DecimalPlaces;
            }
            set
            {
                this.m_DecimalPlaces = value;
            }
        }
        public decimal _Amount
        {
            get
            {
                return this.m_Amount;
            }
            set
            {
                this.m_Amount = value;
            }
        }
        /// <summary>
        /// Normalizes the keypad string before parsing it. Blank becomes "0". A value that starts
        /// "0." is kept, so "0.5" stays "0.5". Any other value longer than one character that
        /// starts with "0" loses exactly one leading zero, so "07" becomes "7", "007" becomes "07"
        /// and "00" becomes "0". Everything else, such as "10" or "5", is stored unchanged.
        /// </summary>
        private string _AmountStr
        {
            get
            {
                return this.m_AmountStr;
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    // Using "0" instead of an empty string keeps both screens showing a digit and
                    // lets later keypad appends build on a parseable value.
                    this.m_AmountStr = "0";
                }
                else if (value.IndexOf("0") == 0 && value.IndexOf(".") == 1)
                {
                    this.m_AmountStr = value;
                }
                else if (value.IndexOf("0") == 0 && value.Length > 1)
                {
                    this.m_AmountStr = value.Substring(1);
                }
                else
                {
                    this.m_AmountStr = value;
                }

                // The normalized text is stored even when it is not a valid decimal. In that case
                // both screens and _Amount keep their previous values, so the stored string and
                // the displayed value can differ until the next valid input.
                if (CTypeHelper.IsDecimal(_AmountStr))
                {
                    lblNumScreen.Text =  m_AmountStr;
                    lblFxNumScreen.Text = m_AmountStr;
                    // Both labels must already exist when this runs, so the setter only works
                    // after InitializeComponent has created them. CTypeHelper.ToDecimal also
                    // receives the current _Amount as its second argument.
                    _Amount = CTypeHelper.ToDecimal(_AmountStr, _Amount).Value;
                }
                else if (CTypeHelper.IsGreaterThanMaximum(_AmountStr, decimal.MaxValue))
                {
                    Msg.Err(
                        string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_MUST_BE_LT", "Value of {0} must be less than {1}.")
                                        , CLocale.GetTextByName("QUANTITY", "Quantity")
                                        , decimal.MaxValue)
                        , null
                        );
                }
            }
        }
        public decimal _PaidSettledAmount
        {
            get
            {
                return this.m_PaidSettledAmount;
            }
            set
            {
                this.m_PaidSettledAmount = value;
            }
        }
        public decimal _UnpaidUnsettledAmount
        {
            get
            {
                return this.m_UnpaidUnsettledAmount;
            }
            set
            {
                this.m_UnpaidUnsettledAmount = value;
            }
        }
        public decimal _ChangeReturnedAsCash
        {
            get
            {
                return this.m_ChangeReturnedAsCash;
            }
            set
            {
                this.m_ChangeReturnedAsCash = value;
            }
        }
        public decimal _TotalAmount
        {
            get
            {
                return this.m_TotalAmount;
            }
            set
            {
                this.m_TotalAmount = value;
            }
        }
        public decimal _BalanceAmount
        {
            get
            {
                return this.m_BalanceAmount;
            }
            set
            {
                this.m_BalanceAmount = value;
            }
        }

        /// <summary>
        /// Getter only. The returned list is the dialog's own instance, so any change a caller
        /// makes to it changes the dialog's state.
        /// </summary>
        public List<VMPaymentInfo> _PaymentInfoList
        {
            get
            {
                return this.m_PaymentInfoList;
            }
        }
        public List<VMPaymentInfoFX> _PaymentInfoFXList
        {
            get
            {
                return this.m_PaymentInfoFXList;
            }
        }
        /// <summary>
        /// The heading changes only when both the heading label and the new customer are non-null.
        /// Assigning null clears the field but leaves the old name on screen.
        /// </summary>
        public VMAccounts Customer
        {
            get
            {
                return this.m_Customer;
            }
            set
            {
                this.m_Customer = value;
                if (this.lblHeading != null && this.m_Customer != null)
                {
                    this.lblHeading._DisplayText = this.m_Customer.AccountName;
                }
            }
        }
        /// <summary>
        /// This setter and the Customer setter both write lblHeading._DisplayText, so whichever is
        /// assigned last decides the heading. For example, floor "Ground" and unit "12" display as
        /// "Ground/12".
        /// </summary>
        public VMPropertyReservations PropertyReservation
        {
            get
            {
                return this.m_PropertyReservation;
            }
            set
            {
                this.m_PropertyReservation = value;
                if (this.lblHeading != null && this.m_PropertyReservation != null)
                {
                    this.lblHeading._DisplayText = this.m_PropertyReservation.PropertyFloorName + "/" + this.m_PropertyReservation.PropertyUnitName;
                }
            }
        }

        /// <summary>
        /// Stores the caller's SortedList reference as is, so later changes the caller makes to
        /// that list are seen here too.
        /// </summary>
        public SortedList<int, VMRestuOrderPaymentSplit> OrderPaymentSplitList
        {
            get
            {
                return this.m_OrderPaymentSplitList;
            }
            set
            {
                this.m_OrderPaymentSplitList = value;
            }
        }

        #endregion Properties ...

        /// <summary>
        /// CLocale.SetLayout runs before InitializeComponent, and every step after
        /// InitializeComponent relies on the grids and buttons it creates. Moving any styling line
        /// above that call would throw on a null control.
        /// </summary>
        public RestaurantPaymentDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
            
            /* Records grid header */
            dgvPayments.Columns[COL_INDEX_NAME].HeaderCell.Style.Font = HeaderFont;
            // The designer's HeaderText is passed to CLocale.GetTextByName as the lookup name and
            // then replaced by the result. The text set at design time therefore acts as the
            // translation key.
            dgvPayments.Columns[COL_INDEX_NAME].HeaderText = CLocale.GetTextByName(dgvPayments.Columns[COL_INDEX_NAME].HeaderText);
            dgvPayments.Columns[COL_INDEX_QTY].HeaderCell.Style.Font = HeaderFont;
            // Quantity and amount headers are right-aligned to match the right-aligned number
            // style of their cells.
            dgvPayments.Columns[COL_INDEX_QTY].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvPayments.Columns[COL_INDEX_QTY].HeaderText = CLocale.GetTextByName(dgvPayments.Columns[COL_INDEX_QTY].HeaderText);
            /* Records grid cells style */
            dgvPayments.Columns[COL_INDEX_NAME].DefaultCellStyle = dgvTextCellStyle;
            // dgvPayments gets the shared text style on column 0 and the shared number style on
            // column 1.
            dgvPayments.Columns[COL_INDEX_QTY].DefaultCellStyle = dgvNumberCellStyle;

            /* Payment tabs style */
            btnMobileMoney.BackColor = ThemeRenderer.Theme.FormTitlebarFillGradientColor2;
            // The four payment-method buttons take their background and text colors from the
            // current theme's titlebar colors, so they match the theme that is active when the
            // dialog is built.
            btnMobileMoney.ForeColor = ThemeRenderer.Theme.TitlebarTextColor;
            btnCreditCard.BackColor = ThemeRenderer.Theme.FormTitlebarFillGradientColor2;
            btnCreditCard.ForeColor = ThemeRenderer.Theme.TitlebarTextColor;
            btnDebitCard.BackColor = ThemeRenderer.Theme.FormTitlebarFillGradientColor2;
            btnDebitCard.ForeColor = ThemeRenderer.Theme.TitlebarTextColor;
            btnCash.BackColor = ThemeRenderer.Theme.FormTitlebarFillGradientColor2;
            btnCash.ForeColor = ThemeRenderer.Theme.TitlebarTextColor;

            /* Order list grid header */
            dgvRestuOrder.Columns[COL_INDEX_NAME].HeaderCell.Style.Font = HeaderFont;
            dgvRestuOrder.Columns[COL_INDEX_NAME].HeaderText = CLocale.GetTextByName(dgvRestuOrder.Columns[COL_INDEX_NAME].HeaderText);
            dgvRestuOrder.Columns[COL_INDEX_QTY].HeaderCell.Style.Font = HeaderFont;
            // Quantity and price headers in the order grid are right-aligned, while the item name
            // header keeps its default alignment.
            dgvRestuOrder.Columns[COL_INDEX_QTY].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvRestuOrder.Columns[COL_INDEX_QTY].HeaderText = CLocale.GetTextByName(dgvRestuOrder.Columns[COL_INDEX_QTY].HeaderText);
            dgvRestuOrder.Columns[COL_INDEX_PRICE].HeaderCell.Style.Font = HeaderFont;
            dgvRestuOrder.Columns[COL_INDEX_PRICE].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvRestuOrder.Columns[COL_INDEX_PRICE].HeaderText = CLocale.GetTextByName(dgvRestuOrder.Columns[COL_INDEX_PRICE].HeaderText);

            /* FX Multicurrency grid header */
            dgvFxPayments.Columns[COL_INDEX_NAME].HeaderCell.Style.Font = HeaderFont;
            dgvFxPayments.Columns[COL_INDEX_NAME].HeaderText = CLocale.GetTextByName(dgvFxPayments.Columns[COL_INDEX_NAME].HeaderText);
            dgvFxPayments.Columns[COL_INDEX_QTY].HeaderCell.Style.Font = HeaderFont;
            dgvFxPayments.Columns[COL_INDEX_QTY].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvFxPayments.Columns[COL_INDEX_QTY].HeaderText = CLocale.GetTextByName(dgvFxPayments.Columns[COL_INDEX_QTY].HeaderText);
            dgvFxPayments.Columns[COL_INDEX_PRICE].HeaderCell.Style.Font = HeaderFont;
            dgvFxPayments.Columns[COL_INDEX_PRICE].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvFxPayments.Columns[COL_INDEX_PRICE].HeaderText = CLocale.GetTextByName(dgvFxPayments.Columns[COL_INDEX_PRICE].HeaderText);
            // The fourth FX column has no COL_INDEX constant, so it is addressed as 3, which is
            // the same position as CELL_INDEX_LOCALAMOUNT.
            dgvFxPayments.Columns[3].HeaderCell.Style.Font = HeaderFont;
            dgvFxPayments.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvFxPayments.Columns[3].HeaderText = CLocale.GetTextByName(dgvFxPayments.Columns[3].HeaderText);
            /* FX Multicurrency grid cells style */
            dgvFxPayments.Columns[0].DefaultCellStyle = dgvTextCellStyle;
            // Currency names stay left-aligned while the due, paid and local amount columns
            // right-align, matching the CELL_INDEX layout of FX rows.
            dgvFxPayments.Columns[1].DefaultCellStyle = dgvNumberCellStyle;
            dgvFxPayments.Columns[2].DefaultCellStyle = dgvNumberCellStyle;
            dgvFxPayments.Columns[3].DefaultCellStyle = dgvNumberCellStyle;
        }
    }
}
