/*
 * Collects payments against a property reservation's charges on two tabs: a local-currency tab
 * and, when foreign currencies are enabled, a foreign-currency tab. The constructor styles and
 * localizes the columns of both grids, and removes the foreign tab when that setting is off. The
 * caller sets the reservation id and due amount before the form loads. Load fetches the
 * reservation, fills captions and totals, and adds one button and one grid row per foreign
 * currency. Keypad text flows through the _AmountStr setter, which cleans it up, shows it on both
 * number screens and parses it into _Amount.
 */
namespace ElteRio.LinkedPOS
{
    using ElteRio.Common;
    using ElteRio.LinkedPOS.IntegrationKit;
    using ElteRio.Windows;
    using ElteRio.Windows.Theme;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class PropertyChargesPaymentDialog : ThemedForm
    {
        public const int ROW_HEIGHT = 0x20;
        /// <summary>
        /// Column positions used by both grids. In the local grid, column 1 holds the payment
        /// amount (Load relabels it Amount) despite the QTY name.
        /// </summary>
        public const int COL_INDEX_NAME = 0;
        public const int COL_INDEX_QTY = 1;
        public const int COL_INDEX_PRICE = 2;
        /// <summary>
        /// Load collapses row 5 of tblPaymentMethods for the Zapper button and restores it, but it
        /// writes the literal 5 rather than this constant, so both must change together.
        /// </summary>
        public const int ROW_INDEX_ZAPPER = 5;
        /// <summary>
        /// Cell positions in the foreign-currency grid. They share values 0 to 2 with the COL_INDEX
        /// constants, so column 2 is both COL_INDEX_PRICE and CELL_INDEX_PAIDAMOUNT, and column 3
        /// is reached only through CELL_INDEX_LOCALAMOUNT.
        /// </summary>
        public const int CELL_INDEX_CURRENCY = 0;
        public const int CELL_INDEX_DUEAMOUNT = 1;
        public const int CELL_INDEX_PAIDAMOUNT = 2;
        public const int CELL_INDEX_LOCALAMOUNT = 3;
        /// <summary>
        /// Static, so it is shared by every instance of the dialog. Load fills it only while it is
        /// null or empty, so later dialogs reuse the currencies already loaded. SortedList makes
        /// Load's loop visit them in ascending key order.
        /// </summary>
        public static SortedList<int, VMAccountingFX> vmMultiCurrencies = null;
        /// <summary>
        /// Filled by Load through a by-ref call keyed on m_PropertyReservationId.
        /// </summary>
        private VMPropertyReservations m_PropertyReservation = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_PropertyReservationId = "";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_DueAmount = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_DecimalPlaces = 2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_Amount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_AmountStr = "0";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_PaidSettledAmount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_UnpaidUnsettledAmount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_ChangeReturnedAsCash;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_TotalAmount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_BalanceAmount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<VMPaymentInfo> m_PaymentInfoList = new List<VMPaymentInfo>();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<VMPaymentInfoFX> m_PaymentInfoFXList = new List<VMPaymentInfoFX>();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMAccounts m_Customer;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private SortedList<int, VMRestuOrderPaymentSplit> m_OrderPaymentSplitList;
        private ButtonFlat btnClearNormal;
        private TableLayoutPanelEx tblClearCloseOk;
        private ButtonFlat btnCompleteNormal;
        private ButtonFlat btnCancelNormal;
        private TableLayoutPanel tblMain;
        private TableLayoutPanel tblControls;
        private Heading1 lblHeading;
        private TabControlEx ctrlTabMain;
        private TabPage tabLocalCurrency;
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
        private Button btnZapper;
        private TabPage tabFxCurrency;
        private TableLayoutPanel tblFxLayout;
        private TableLayoutPanel tableLayoutPanel3;
        private ButtonFlat btnFxCompleteNormal;
        private TableLayoutPanelEx tableLayoutPanelEx1;
        private ButtonFlat btnFxCancelNormal;
        private ButtonFlat btnFxClearNormal;
        private PanelEx pnlFxSectionWrapper;
        private TableLayoutPanel tblFxSections;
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
        private PanelEx pnlFxSummary;
        private TableLayoutPanel tblFxSummary;
        private TableLayoutPanel tableLayoutPanel6;
        private LabelBordered lblFxTotalValue;
        private Label lblFxTotalCaption;
        private TableLayoutPanel tableLayoutPanel7;
        private LabelBordered lblFxBalanceValue;
        private Label lblFxBalCaption;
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
        /// <summary>
        /// The constructor applies HeaderFont to the header cells of both grids. Each font is
        /// created per dialog instance.
        /// </summary>
        private Font HeaderFont = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
        private Font PrimaryCellFont = new Font("Arial", 11f, FontStyle.Bold, GraphicsUnit.Point, 0);
        private Font SecondaryCellFont = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
        private Font SpcialCellFont = new Font("Arial", 12f, FontStyle.Italic, GraphicsUnit.Point, 0);
        /// <summary>
        /// Left-aligned style that the constructor assigns to the name column of both grids; the
        /// same instance serves both.
        /// </summary>
        private DataGridViewCellStyle dgvTextCellStyle = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleLeft,
            Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0),
            BackColor = Color.White,
            ForeColor = Color.Black,
            Padding = new Padding(1),
            SelectionBackColor = SystemColors.Highlight,
            SelectionForeColor = SystemColors.HighlightText,
            WrapMode = DataGridViewTriState.False
        };
        /// <summary>
        /// Right-aligned style that the constructor assigns to every amount column of both grids as
        /// one shared instance.
        /// </summary>
        private DataGridViewCellStyle dgvNumberCellStyle = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleRight,
            Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0),
            BackColor = Color.White,
            ForeColor = Color.Black,
            Padding = new Padding(1),
            SelectionBackColor = SystemColors.Highlight,
            SelectionForeColor = SystemColors.HighlightText,
            WrapMode = DataGridViewTriState.False
        };
        private Color m_RowHighlightColor = ColorTranslator.FromHtml("#75C2FF");
        private DataGridViewCellStyle HdrTextDefaultCellStyle = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleLeft,
            BackColor = SystemColors.Control,
            ForeColor = SystemColors.ControlDarkDark,
            SelectionBackColor = SystemColors.Highlight,
            SelectionForeColor = SystemColors.HighlightText,
            WrapMode = DataGridViewTriState.False
        };
        private DataGridViewCellStyle HdrNumDefaultCellStyle = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleRight,
            BackColor = SystemColors.Control,
            ForeColor = SystemColors.ControlDarkDark,
            SelectionBackColor = SystemColors.Highlight,
            SelectionForeColor = SystemColors.HighlightText,
            WrapMode = DataGridViewTriState.False
        };
        private DataGridViewCellStyle RowDefaultCellStyle = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleLeft,
            BackColor = SystemColors.ControlLightLight,
            ForeColor = SystemColors.ControlDarkDark,
            SelectionBackColor = SystemColors.Highlight,
            SelectionForeColor = SystemColors.HighlightText,
            WrapMode = DataGridViewTriState.False
        };
        private DataGridViewCellStyle RowAlternativeCellStyle = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleLeft,
            BackColor = Color.Azure,
            ForeColor = SystemColors.ControlDarkDark,
            SelectionBackColor = SystemColors.Highlight,
            SelectionForeColor = SystemColors.HighlightText,
            WrapMode = DataGridViewTriState.False
        };

        public VMPropertyReservations _PropertyReservation
        {
            get
            {
                return this.m_PropertyReservation;
            }
            set
            {
                this.m_PropertyReservation = value;
            }
        }

        /// <summary>
        /// Read by Load when it fetches the reservation, so it has to be assigned before the form
        /// is shown.
        /// </summary>
        public string _PropertyReservationId
        {
            get
            {
                return this.m_PropertyReservationId;
            }
            set
            {
                this.m_PropertyReservationId = value;
            }
        }

        /// <summary>
        /// Assign before the form is shown. Load reads it once for the due labels, the due button
        /// and the converted foreign rows.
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

        /// <summary>
        /// A value set before Load seeds both number screens and _AmountStr, so the keypad starts
        /// from it instead of zero.
        /// </summary>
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
        /// Single entry point for keypad text. The setter cleans the text, then copies it to
        /// lblNumScreen and lblFxNumScreen and parses it into _Amount, keeping both tabs' screens
        /// in step.
        /// </summary>
        private string _AmountStr
        {
            get
            {
                return this.m_AmountStr;
            }
            set
            {
                // Null, empty or blank text resets the entry to "0".
                if (string.IsNullOrWhiteSpace(value))
                {
                    this.m_AmountStr = "0";
                }
                else if ((value.IndexOf("0") == 0) && (value.IndexOf(".") == 1))
                {
                    this.m_AmountStr = value;
                }
                else if ((value.IndexOf("0") == 0) && (value.Length > 1))
                {
                    this.m_AmountStr = value.Substring(1);
                }
                else
                {
                    this.m_AmountStr = value;
                }
                // Validation runs on the text already stored. If it parses, both screens show it
                // and _Amount takes the parsed value, with the previous _Amount as the fallback.
                // If it does not parse, m_AmountStr still holds the new text while the screens and
                // _Amount keep their old values.
                if (CTypeHelper.IsDecimal(_AmountStr))
                {
                    lblNumScreen.Text = this.m_AmountStr;
                    lblFxNumScreen.Text = this.m_AmountStr;
                    this._Amount = CTypeHelper.ToDecimal(_AmountStr, this._Amount).Value;
                }
                else if (CTypeHelper.IsGreaterThanMaximum(_AmountStr, decimal.MaxValue))
                {
                    // Only text too large for decimal raises a message, and that message quotes
                    // decimal.MaxValue. Any other text that fails to parse is ignored without a
                    // message.
                    Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_MUST_BE_LT", "Value of {0} must be less than {1}."), CLocale.GetTextByName("QUANTITY", "Quantity"), decimal.MaxValue));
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
        /// Get-only, returning the live list that the dialog fills.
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
        /// Setting this also shows the account name in the heading, but only once lblHeading exists
        /// and the value is not null. Assigning null leaves the previous name on screen.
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
                // lblHeading is null until InitializeComponent has run, so this check guards
                // assignments made before the form is built.
                if ((this.lblHeading != null) && (this.m_Customer != null))
                {
                    this.lblHeading._DisplayText = this.m_Customer.AccountName;
                }
            }
        }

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

        /// <summary>
        /// CLocale.SetLayout runs before InitializeComponent, so it is applied before any designer
        /// controls exist.
        /// </summary>
        public PropertyChargesPaymentDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();

            this.dgvPayments.Columns[COL_INDEX_NAME].HeaderCell.Style.Font = this.HeaderFont;
            // The designer's header text is passed as the lookup name, so each header is replaced
            // by the localized text for that name. Load later overwrites these headers with fixed
            // keys.
            this.dgvPayments.Columns[COL_INDEX_NAME].HeaderText = CLocale.GetTextByName(this.dgvPayments.Columns[COL_INDEX_NAME].HeaderText);
            this.dgvPayments.Columns[COL_INDEX_QTY].HeaderCell.Style.Font = this.HeaderFont;
            this.dgvPayments.Columns[COL_INDEX_QTY].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvPayments.Columns[COL_INDEX_QTY].HeaderText = CLocale.GetTextByName(this.dgvPayments.Columns[COL_INDEX_QTY].HeaderText);

            this.dgvPayments.Columns[COL_INDEX_NAME].DefaultCellStyle = this.dgvTextCellStyle;
            this.dgvPayments.Columns[COL_INDEX_QTY].DefaultCellStyle = this.dgvNumberCellStyle;

            // Four payment-method buttons take their colours from the theme's title bar. btnZapper
            // is not styled here.
            btnMobileMoney.BackColor = ThemeRenderer.Theme.FormTitlebarFillGradientColor2;
            btnMobileMoney.ForeColor = ThemeRenderer.Theme.TitlebarTextColor;

            btnCreditCard.BackColor = ThemeRenderer.Theme.FormTitlebarFillGradientColor2;
            btnCreditCard.ForeColor = ThemeRenderer.Theme.TitlebarTextColor;

            btnDebitCard.BackColor = ThemeRenderer.Theme.FormTitlebarFillGradientColor2;
            btnDebitCard.ForeColor = ThemeRenderer.Theme.TitlebarTextColor;

            btnCash.BackColor = ThemeRenderer.Theme.FormTitlebarFillGradientColor2;
            btnCash.ForeColor = ThemeRenderer.Theme.TitlebarTextColor;

            this.dgvFxPayments.Columns[COL_INDEX_NAME].HeaderCell.Style.Font = this.HeaderFont;
            this.dgvFxPayments.Columns[COL_INDEX_NAME].HeaderText = CLocale.GetTextByName(this.dgvFxPayments.Columns[COL_INDEX_NAME].HeaderText);
            this.dgvFxPayments.Columns[COL_INDEX_QTY].HeaderCell.Style.Font = this.HeaderFont;
            this.dgvFxPayments.Columns[COL_INDEX_QTY].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvFxPayments.Columns[COL_INDEX_QTY].HeaderText = CLocale.GetTextByName(this.dgvFxPayments.Columns[COL_INDEX_QTY].HeaderText);
            this.dgvFxPayments.Columns[COL_INDEX_PRICE].HeaderCell.Style.Font = this.HeaderFont;
            this.dgvFxPayments.Columns[COL_INDEX_PRICE].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvFxPayments.Columns[COL_INDEX_PRICE].HeaderText = CLocale.GetTextByName(this.dgvFxPayments.Columns[COL_INDEX_PRICE].HeaderText);
            // Column 3 of the foreign grid, the local-amount column, is reached through
            // CELL_INDEX_LOCALAMOUNT because no COL_INDEX constant covers it.
            this.dgvFxPayments.Columns[CELL_INDEX_LOCALAMOUNT].HeaderCell.Style.Font = this.HeaderFont;
            this.dgvFxPayments.Columns[CELL_INDEX_LOCALAMOUNT].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvFxPayments.Columns[CELL_INDEX_LOCALAMOUNT].HeaderText = CLocale.GetTextByName(this.dgvFxPayments.Columns[CELL_INDEX_LOCALAMOUNT].HeaderText);

            this.dgvFxPayments.Columns[COL_INDEX_NAME].DefaultCellStyle = this.dgvTextCellStyle;
            this.dgvFxPayments.Columns[COL_INDEX_QTY].DefaultCellStyle = this.dgvNumberCellStyle;
            this.dgvFxPayments.Columns[COL_INDEX_PRICE].DefaultCellStyle = this.dgvNumberCellStyle;
            this.dgvFxPayments.Columns[CELL_INDEX_LOCALAMOUNT].DefaultCellStyle = this.dgvNumberCellStyle;

            // With foreign currencies off, the foreign tab is removed and the tab header size is
            // set to 0 by 1, leaving only the local tab.
            if (!CRuntimeSettings.EnableForeignCurrencies)
            {
                ctrlTabMain.TabPages.Remove(tabFxCurrency);
                ctrlTabMain.ItemSize = new Size(0, 1);
            }
        }

        private void PropertyChargesPaymentDialog_Load(object sender, EventArgs e)
        {
            // In the designer, none of the runtime lookups below run.
            if (base.DesignMode)
            {
                return;
            }
            this.Text = CLocale.GetTextByName(this.Text);
            // Zapper starts hidden with its table row at height 0. It is shown again further down
            // only when the integration manager reports Zapper enabled.
            this.btnZapper.Visible = false;
            tblPaymentMethods.RowStyles[5].Height = 0;
            this.lblDueCaption.Text = CLocale.GetTextByName(this.lblDueCaption.Text);
            this.lblTotalCaption.Text = CLocale.GetTextByName(this.lblTotalCaption.Text);
            this.lblBalCaption.Text = CLocale.GetTextByName(this.lblBalCaption.Text);
            // The chained assignment puts the same localized text into both the header and its
            // tooltip.
            this.dgvPayments.Columns[COL_INDEX_NAME].HeaderText = this.dgvPayments.Columns[COL_INDEX_NAME].ToolTipText = CLocale.GetTextByName("PAYMENT_MODE", "Payment Mode");
            this.dgvPayments.Columns[COL_INDEX_QTY].HeaderText = this.dgvPayments.Columns[COL_INDEX_QTY].ToolTipText = CLocale.GetTextByName("AMOUNT", "Amount");
            this.btnMobileMoney.Text = CLocale.GetTextByName(this.btnMobileMoney.Text);
            this.btnCreditCard.Text = CLocale.GetTextByName(this.btnCreditCard.Text);
            this.btnDebitCard.Text = CLocale.GetTextByName(this.btnDebitCard.Text);
            this.btnCash.Text = CLocale.GetTextByName(this.btnCash.Text);
            this.btnCompleteNormal.Text = CLocale.GetTextByName(this.btnCompleteNormal.Text);
            this.btnClearNormal.Text = CLocale.GetTextByName(this.btnClearNormal.Text);
            this.btnCancelNormal.Text = CLocale.GetTextByName(this.btnCancelNormal.Text);

            // The due amount is formatted with the locale's digits after the decimal point, not
            // with the DecimalPlaces property.
            this.btnDueAmount.Text = CFormatHelper.FormatNumber(this._DueAmount, CLocale.DigitsAfterDecimalInAmount);
            this.lblDueValue.Text = CFormatHelper.FormatNumber(this._DueAmount, CLocale.DigitsAfterDecimalInAmount);

            this.lblNumScreen.Text = this._Amount.ToString();
            // Sending the text back through the setter applies its rules. For example, _Amount 0
            // gives "0": it starts with "0" but has no dot and only one character, so it is stored
            // as is. _Amount 12.50 gives "12.50" unchanged.
            _AmountStr = this._Amount.ToString();

            // The reservation is fetched by reference into m_PropertyReservation before the totals
            // are calculated.
            CClientContext.Current.LinkedPOS.GetPropertyReservation(_PropertyReservationId, ref m_PropertyReservation);

            CalculateTotal();

            btn0.Focus();

            // If the Zapper integration object is null, the null-conditional operator yields null
            // and ?? treats it as disabled, so the button stays hidden.
            if (CIntegrationManager.INSTANCE.Zapper?.Enabled ?? false)
            {
                this.btnZapper.Visible = true;
                tblPaymentMethods.RowStyles[5].Height = 40;
            }

            // The local button shows the ISO code followed by the symbol in brackets; a code "EUR"
            // with symbol "€" reads "EUR (€)".
            btnLocalCurrency.Text = $"{CRuntimeSettings.CurrencyISOCode} ({CRuntimeSettings.CurrencySymbol})";
            // The local-currency row goes in first, with the unconverted due amount, zero for the
            // two other amounts and no currency record. Each foreign row passes its VMAccountingFX
            // instead.
            AddUpdateCurrencyRow(btnLocalCurrency.Text, this._DueAmount, 0, 0, null);

            // The currencies are fetched only while the shared static list is null or empty, so
            // they are usually loaded once per process.
            if (vmMultiCurrencies == null || vmMultiCurrencies.Count == 0)
            {
                CClientContext.Current.LinkedPOS.GetForeignCurrencies(ref vmMultiCurrencies);
            }

            // If the list is still null, ?.Count gives null and the comparison is false, so no
            // foreign buttons are added.
            if (vmMultiCurrencies?.Count > 0)
            {
                // Foreign buttons fill column 0 from row 3 downward. The loop breaks once row
                // passes RowCount − 2, so with 10 rows only rows 3 to 8 are used: six currencies
                // at most. Later currencies get neither a button nor a grid row.
                int row = 3;
                ButtonFlat btnFxCurrency = null;
                foreach (KeyValuePair<int, VMAccountingFX> pair in vmMultiCurrencies)
                {
                    TableLayoutControlCollection tblCtrls = tblFxPaymentMethods.Controls;
                    // Each button carries its currency record in Tag, and all of them share the
                    // btnFxCurrency_Click handler.
                    tblCtrls.Add(btnFxCurrency = new ButtonFlat()
                    {
                        _ButtonType = enButtonType.Default,
                        _BorderRadius = 0,
                        Padding = new Padding(0),
                        Margin = new Padding(0),
                        Font = new Font("Tahoma", 12f, FontStyle.Bold, GraphicsUnit.Point, 0),
                        Text = $"{pair.Value.CurrencyISOFK} ({pair.Value.CurrencySymbol})",
                        Dock = DockStyle.Fill,
                        Tag = pair.Value
                    }, 0, row);
                    btnFxCurrency.Click += btnFxCurrency_Click;
                    // The due amount is converted by multiplication, so a due of 100 at a rate of
                    // 0.8 seeds that currency's row with 80.
                    this.AddUpdateCurrencyRow(btnFxCurrency.Text, this._DueAmount * pair.Value.CurrencyExchangeRate, 0, 0, pair.Value);
                    row++;
                    if (row > tblFxPaymentMethods.RowCount - 2)
                    {
                        break;
                    }
                }
            }

            // The foreign-tab captions and buttons are localized the same way as the local tab's.
            this.lblFxDueCaption.Text = CLocale.GetTextByName(this.lblFxDueCaption.Text);
            this.lblFxTotalCaption.Text = CLocale.GetTextByName(this.lblFxTotalCaption.Text);
            this.lblFxBalCaption.Text = CLocale.GetTextByName(this.lblFxBalCaption.Text);
            this.dgvFxPayments.Columns[COL_INDEX_NAME].HeaderText = this.dgvFxPayments.Columns[COL_INDEX_NAME].ToolTipText = CLocale.GetTextByName("CURRENCY", "Currency");
            this.dgvFxPayments.Columns[COL_INDEX_PRICE].HeaderText = this.dgvFxPayments.Columns[COL_INDEX_PRICE].ToolTipText = CLocale.GetTextByName("AMOUNT", "Amount");
            // The local-amount column header shows the local ISO code and symbol, matching
            // btnLocalCurrency's text.
            this.dgvFxPayments.Columns[CELL_INDEX_LOCALAMOUNT].HeaderText = this.dgvFxPayments.Columns[CELL_INDEX_LOCALAMOUNT].ToolTipText = $"{CRuntimeSettings.CurrencyISOCode} ({CRuntimeSettings.CurrencySymbol})";
            this.dgvFxPayments.Columns[COL_INDEX_PRICE].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvFxPayments.Columns[CELL_INDEX_LOCALAMOUNT].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.btnFxCompleteNormal.Text = CLocale.GetTextByName(this.btnFxCompleteNormal.Text);
            this.btnFxClearNormal.Text = CLocale.GetTextByName(this.btnFxClearNormal.Text);
            this.btnFxCancelNormal.Text = CLocale.GetTextByName(this.btnFxCancelNormal.Text);

            // The foreign tab's due label shows the local due amount unconverted; the converted
            // figures appear only in the grid rows.
            this.lblFxDueValue.Text = CFormatHelper.FormatNumber(this._DueAmount, CLocale.DigitsAfterDecimalInAmount);

            this.lblFxNumScreen.Text = this._Amount.ToString();
            // The foreign screen is seeded the same way as the local one, and the setter rewrites
            // both screens from _Amount before the foreign totals are calculated.
            _AmountStr = this._Amount.ToString();
            CalculateTotalFx();
        }
    }
}
