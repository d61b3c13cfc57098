/*
 * A WinForms front-desk user control that implements ISalesTerminalView and holds the shared state
 * behind the view: fonts, column positions and widths for a charges grid and a guest-payments
 * grid, the view flags, and references to the current account, reservation, property definition
 * and floor plan. Construction runs CLocale.SetLayout, then InitializeComponent, then builds four
 * reusable DataGridViewCellStyle objects and styles both grids' headers, rows and money columns.
 * Assigning _ViewSize stores the value and then calls SetViewSize, so a size change takes effect
 * at once rather than on the next layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ElteRio.LinkedPOS.IntegrationKit;

using TenTec.Windows.iGridLib;
using ElteRio.Common;
using System.Collections;
using System.Drawing.Imaging;

namespace ElteRio.LinkedPOS
{
    public partial class PropertyFrontDeskControl : UserControl, ISalesTerminalView
    {
        private Font fTaskFont;
        private Font fStaffFont;
        private Font fDayFont;
        private Font fFloorFont;
        private Font fUnitFont;

        /// <summary>
        /// Toolbar fonts come in bold-label and regular-value pairs, one pair per size step, rising
        /// 2 points from 14 to 22 in Segoe UI; each pair is created when the control is
        /// constructed, whichever size ends up in use.
        /// </summary>
        private Font SmallestToolbarLabelFont = new Font("Segoe UI", 14f, FontStyle.Bold);
        private Font SmallestToolbarValueFont = new Font("Segoe UI", 14f, FontStyle.Regular);

        private Font SmallToolbarLabelFont = new Font("Segoe UI", 16f, FontStyle.Bold);
        private Font SmallToolbarValueFont = new Font("Segoe UI", 16f, FontStyle.Regular);

        private Font MediumToolbarLabelFont = new Font("Segoe UI", 18f, FontStyle.Bold);
        private Font MediumToolbarValueFont = new Font("Segoe UI", 18f, FontStyle.Regular);

        private Font LargeToolbarLabelFont = new Font("Segoe UI", 20f, FontStyle.Bold);
        private Font LargeToolbarValueFont = new Font("Segoe UI", 20f, FontStyle.Regular);

        private Font LargestToolbarLabelFont = new Font("Segoe UI", 22f, FontStyle.Bold);
        private Font LargestToolbarValueFont = new Font("Segoe UI", 22f, FontStyle.Regular);

        private const int FIXED_COLS = 2;

        /// <summary>
        /// Row positions are zero-based. ROW_INDEX_CHARGES_TOOLBAR has the same value 0 as
        /// ROW_INDEX_MENU_NAME, so the two can only be told apart by the layout they index into.
        /// </summary>
        public const int ROW_INDEX_MENU_NAME = 0;
        public const int ROW_INDEX_TOOLBAR = 1;
        public const int ROW_INDEX_CHARGES_TOOLBAR = 0;

        /// <summary>
        /// Zero-based column positions in GridPropertyCharges. The constructor indexes Columns with
        /// these values, so they must follow the designer's column order; moving a column without
        /// updating them styles the wrong column, and an index past the last column throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public const int COL_INDEX_DATE = 0;
        public const int COL_INDEX_DESC = 1;
        public const int COL_INDEX_CHARGES = 2;
        public const int COL_INDEX_TAXABLE = 3;
        public const int COL_INDEX_TAX = 4;
        public const int COL_INDEX_NET_CHARGES = 5;

        /// <summary>
        /// Pixel widths for the charges grid; the description column is the only one of the six
        /// indexed columns without a width constant here.
        /// </summary>
        public const int COL_WIDTH_DATE = 90;
        public const int COL_WIDTH_CHARGES = 90;
        public const int COL_WIDTH_TAXABLE = 90;
        public const int COL_WIDTH_TAX = 60;
        public const int COL_WIDTH_NET_CHARGES = 110;

        /// <summary>
        /// Zero-based column positions in GridGuestPayments, used the same way as the charges
        /// indices, so they too must match the designer's order of date, description, mode and
        /// amount.
        /// </summary>
        public const int COL_INDEX_PMNT_DATE = 0;
        public const int COL_INDEX_PMNT_DESC = 1;
        public const int COL_INDEX_PMNT_MODE = 2;
        public const int COL_INDEX_PMNT_AMOUNT = 3;

        public const int COL_WIDTH_PMNT_DATE = 90;
        public const int COL_WIDTH_PMNT_MODE = 90;
        public const int COL_WIDTH_PMNT_AMOUNT = 90;

        public const int TBL_MAIN_ROW_INDEX_BUTTONS = 1;

        /// <summary>
        /// Both flags are plain stored values; setting them does not repaint or re-lay out anything
        /// in the code shown here.
        /// </summary>
        protected bool m_ViewOnly = false;
        protected enView m_ViewMode;

        /// <summary>
        /// Virtual so a derived view can replace the getter or setter; an override that skips the
        /// base setter leaves m_ViewOnly unchanged.
        /// </summary>
        public virtual bool _ViewOnly
        {
            get { return m_ViewOnly; }
            set { m_ViewOnly = value; }
        }

        public virtual enView _ViewMode
        {
            get { return m_ViewMode; }
            set { m_ViewMode = value; }
        }

        /// <summary>
        /// Readonly, so the object used as a lock cannot be replaced while another thread holds or
        /// waits on it.
        /// </summary>
        protected readonly object SyncLocker = new object();
        /// <summary>
        /// The field starts at eMediumLarge without calling SetViewSize; only an assignment through
        /// _ViewSize runs it.
        /// </summary>
        protected enSize m_ViewSize = enSize.eMediumLarge;
        public virtual enSize _ViewSize
        {
            get { return m_ViewSize; }
            // The field is written before SetViewSize is called, so anything that reads m_ViewSize
            // during that call sees the new size.
            set { m_ViewSize = value; SetViewSize(); }
        }

        /// <summary>
        /// The default dictionary uses the ordinal, case-sensitive string comparer, so keys
        /// differing only in case are separate settings; the setter replaces the whole dictionary
        /// and accepts null.
        /// </summary>
        protected Dictionary<string, string> m_ViewSettings = new Dictionary<string, string>();
        public virtual Dictionary<string, string> _ViewSettings
        {
            get { return m_ViewSettings; }
            set { m_ViewSettings = value; }
        }

        /// <summary>
        /// These auto-properties start at -1 and an empty string and have their own hidden storage,
        /// separate from the private m_PropertyFloorId, m_PropertyFloorName, m_PropertyUnitId and
        /// m_PropertyUnitName fields declared further down.
        /// </summary>
        public int PropertyFloorId { get; set; } = -1;
        public string PropertyFloorName { get; set; } = "";
        public int PropertyUnitId { get; set; } = -1;
        public string PropertyUnitName { get; set; } = "";

        private VMAccounts m_Account;
        /// <summary>
        /// Account, PropertyReservation and PropertyDefinition only store and return the reference;
        /// assigning one triggers no refresh here, so the caller must update the displayed data
        /// itself.
        /// </summary>
        public VMAccounts Account
        {
            set { m_Account = value; }
            get { return m_Account; }
        }

        private VMPropertyReservations m_PropertyReservation;
        public VMPropertyReservations PropertyReservation
        {
            set { m_PropertyReservation = value; }
            get { return m_PropertyReservation; }
        }

        private VMPropertyDefinitions m_PropertyDefinition;
        public VMPropertyDefinitions PropertyDefinition
        {
            set { m_PropertyDefinition = value; }
            get { return m_PropertyDefinition; }
        }

        private readonly System.Drawing.Color GRIDLINE_COLOR = Color.Gainsboro;

        /// <summary>
        /// Each initializer reads DateTime.Now on its own when the control is constructed, so the
        /// two values are local times that can differ by a few ticks.
        /// </summary>
        private DateTime m_MinimumMonthChart = DateTime.Now;
        private DateTime m_ActiveMonthChart = DateTime.Now;

        /// <summary>
        /// The property has no setter, so callers can change the floor plan's contents but cannot
        /// swap in a different instance.
        /// </summary>
        private CPropertyFloorPlan m_PropertyFloorPlan = new CPropertyFloorPlan();
        public CPropertyFloorPlan PropertyFloorPlan
        {
            get { return m_PropertyFloorPlan; }
        }

        /// <summary>
        /// SortedList keeps floors ordered by their integer key and throws on a duplicate key in
        /// Add; as with the floor plan, callers may edit its entries but cannot replace the list.
        /// </summary>
        private SortedList<int, CPropertyFloor> m_PropertyFloorPlanMap = new SortedList<int, CPropertyFloor>();
        public SortedList<int, CPropertyFloor> PropertyFloorPlanMap
        {
            get { return m_PropertyFloorPlanMap; }
        }

        private DataGridViewCellStyle HdrTextDefaultCellStyle;
        private DataGridViewCellStyle HdrNumDefaultCellStyle;
        private DataGridViewCellStyle RowDefaultCellStyle;
        private DataGridViewCellStyle RowAlternativeCellStyle;

        /// <summary>
        /// Arial 12-point fonts shared by the grid header and cell styles built in the constructor;
        /// the trailing byte argument is the GDI character set.
        /// </summary>
        private Font HeaderFont = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        private Font PrimaryCellFont = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

        /// <summary>
        /// Thirteen background colours; entries 0 and 8 are the same value, so two different
        /// indices give an identical shade.
        /// </summary>
        private Color[] monthColor = new Color[] {
        ColorTranslator.FromHtml("#a2cffe"),    // baby blue
        ColorTranslator.FromHtml("#efc5b5"),    // baby pink
        ColorTranslator.FromHtml("#c8fd3d"),    // light green
        ColorTranslator.FromHtml("#dfb19b"),    // peach
        ColorTranslator.FromHtml("#fae5bf"),    // light yellow
        ColorTranslator.FromHtml("#ecfcbd"),    // cream
        ColorTranslator.FromHtml("#d3b683"),    // mud brown
        ColorTranslator.FromHtml("#fddc5c"),    // bright yellow

        ColorTranslator.FromHtml("#a2cffe"),    // baby blue
        ColorTranslator.FromHtml("#eeaaff"),    // light purple
        ColorTranslator.FromHtml("#c2b2f0"),    // light lavendar
        ColorTranslator.FromHtml("#f6cefc"),    // light pink
        ColorTranslator.FromHtml("#e2c779")     // mud green
    };

        private iGButtonColumnManager btnColMgr = new iGButtonColumnManager();
        private iGHyperlinkCellManager hyperLinkMgr = new iGHyperlinkCellManager();

        private Dictionary<string, string> CellMap = new Dictionary<string, string>();

        private PropertyUnitCheckinDialog mCheckinWindow;
        private PropertyUnitReservationDialog mReservationWindow;
        /// <summary>
        /// Separate from the public PropertyFloorId, PropertyFloorName, PropertyUnitId and
        /// PropertyUnitName auto-properties; writing one of these fields does not change what those
        /// properties return.
        /// </summary>
        private int m_PropertyFloorId;
        private string m_PropertyFloorName;
        private int m_PropertyUnitId;
        private string m_PropertyUnitName;

        private IContainer components;
        private Panel pnlMain;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TabControlEx ctrlTabFrontDesk;
        private TabPage FRONT_DESK;
        private TabPage PROPERTY_CHART;
        private TabPage PROPERTY_MAP;
        private ElteRio.Windows.TabControlEx ctrlTablPropertyFloorLayout;
        private SplitContainer splitterMain;
        private TableLayoutPanel tblBillingGrid;
        private ToolStrip tbOrderInfo;
        private ToolStripLabel lblReservationNo;
        private ToolStripLabel lblUnitName;
        private ToolStripLabel lblUnit;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel lblFloorName;
        private ToolStripLabel lblFloor;
        private DataGridView GridPropertyCharges;
        private TableLayoutPanel tblMainFrontDesk;
        private TableLayoutPanel tblButtons;
        private Button btnCheckOut;
        private Button btnCheckIn;
        private Button btnPrintReservation;
        private Button btnClear;
        private Button btnVoid;
        private Button btnSwitchUser;
        private ElteRio.Windows.PanelEx pnlButtons;
        private ElteRio.Windows.PanelEx pnlDetails;
        private FlowLayoutPanel pnlServicesWrapper;
        private Button btnReserve;
        private TabPage RESERVATIONS;
        private ElteRio.Windows.GridViewSimple GridReservations;
        private ElteRio.Windows.TabControlEx ctrlBilling;
        private TabPage CHARGES;
        private TabPage PAYMENTS;
        private ElteRio.Windows.LabelBordered lblTotalValue;
        private ElteRio.Windows.LabelBordered lblCustomer;
        private TableLayoutPanel tblBillAndTotal;
        private TableLayoutPanel tblPaymentAndTotal;
        private DataGridView GridGuestPayments;
        private ElteRio.Windows.LabelBordered lblBalanceValue;
        private ToolStrip tbCharges;
        private ToolStripButton btnDeleteCharges;
        private ToolStripButton btnAdjustPrice;
        private ToolStrip tbPayments;
        private ToolStripButton btnAddGuestPayment;
        private ElteRio.Windows.PanelEx pnlRoomChartWrapper;
        private iGrid GridPropertyChart;
        private TableLayoutPanel tblTabPropertyChart;
        private TableLayoutPanel tblPropertyChartMonth;
        private ElteRio.Windows.Heading1 lblPropertyChartMonth;
        private Button btnNextMonth;
        private Button btnPrevMonth;
        private ElteRio.Windows.Heading1 lblBookingOrCheckedIn;
        private TableLayoutPanel tblSubTotalTaxTotal;
        private Label lblSubTotal;
        private Label lblTotal;
        private Label lblTax;
        private ElteRio.Windows.LabelBordered lblTaxValue;
        private Label lblTaxable;
        private ElteRio.Windows.LabelBordered lblTaxableValue;
        private ElteRio.Windows.LabelBordered lblSubTotalValue;
        private ElteRio.Windows.PanelEx pnlSubTotalTaxTotal;
        private ElteRio.Windows.PanelEx pnlPaymentSummary;
        private TableLayoutPanel tblPaymentSummary;
        private ElteRio.Windows.LabelBordered lblPaidValue;
        private ElteRio.Windows.LabelBordered lblDueValue;
        private Label lblBalance;
        private Label lblPaid;
        private Label lblDue;
        private DataGridViewTextBoxColumn DATE;
        private DataGridViewTextBoxColumn colDescription;
        private DataGridViewTextBoxColumn colCharges;
        private DataGridViewTextBoxColumn TAXABLE;
        private DataGridViewTextBoxColumn TAX;
        private DataGridViewTextBoxColumn NET_CHARGES;
        private TabPage SEARCH;
        private TableLayoutPanel tblSearch;
        private iGrid GridPropertySearchChart;
        private TableLayoutPanel tblSearchCriteria;
        private ElteRio.Windows.Heading5 lblSearchUnitType;
        private ComboBox cboSearchPropertyUnitTypes;
        private ElteRio.Windows.Heading5 lblSearchFrom;
        private ElteRio.Windows.Heading5 lblSearchTo;
        private ElteRio.Windows.Heading5 lblGuests;
        private ElteRio.Windows.DateTimePickerEx dtpSearchFrom;
        private ElteRio.Windows.DateTimePickerEx dtpSearchTo;
        private NumericUpDown nudSearchGuestCount;
        private ElteRio.Windows.ButtonEx btnSearch;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn MODE;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private Label lblDiscount;
        private ElteRio.Windows.LabelBordered lblDiscountValue;

        public PropertyFrontDeskControl()
        {
            // Called before InitializeComponent, so it acts on the control before the designer
            // adds and configures the child controls.
            CLocale.SetLayout(this);
            InitializeComponent();

            // Header style for text columns: left-aligned, bold header font, no wrapping, with
            // system highlight colours for selection.
            HdrTextDefaultCellStyle = new DataGridViewCellStyle();
            HdrTextDefaultCellStyle.Font = HeaderFont;
            HdrTextDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            HdrTextDefaultCellStyle.BackColor = SystemColors.Control;
            HdrTextDefaultCellStyle.ForeColor = SystemColors.ControlDarkDark;
            HdrTextDefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            HdrTextDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            HdrTextDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            // Same as the text header style except right-aligned, for headers above numeric
            // columns.
            HdrNumDefaultCellStyle = new DataGridViewCellStyle();
            HdrNumDefaultCellStyle.Font = HeaderFont;
            HdrNumDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            HdrNumDefaultCellStyle.BackColor = SystemColors.Control;
            HdrNumDefaultCellStyle.ForeColor = SystemColors.ControlDarkDark;
            HdrNumDefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            HdrNumDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            HdrNumDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            // 
            // RowDefaultCellStyle
            // 
            RowDefaultCellStyle = new DataGridViewCellStyle();
            RowDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            RowDefaultCellStyle.Font = PrimaryCellFont;
            // Plain rows use the system light background; with RowAlternativeCellStyle below this
            // gives alternating shading, whose only difference from this style is the Azure
            // background.
            RowDefaultCellStyle.BackColor = SystemColors.ControlLightLight;
            RowDefaultCellStyle.ForeColor = SystemColors.ControlDarkDark;
            RowDefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            RowDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            RowDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            //
            // RowAlternativeCellStyle
            // 
            RowAlternativeCellStyle = new DataGridViewCellStyle();
            RowAlternativeCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            RowAlternativeCellStyle.Font = PrimaryCellFont;
            // Azure is the only property that differs from RowDefaultCellStyle, so plain and
            // alternate rows look the same apart from their background.
            RowAlternativeCellStyle.BackColor = Color.Azure;
            RowAlternativeCellStyle.ForeColor = SystemColors.ControlDarkDark;
            RowAlternativeCellStyle.SelectionBackColor = SystemColors.Highlight;
            RowAlternativeCellStyle.SelectionForeColor = SystemColors.HighlightText;
            RowAlternativeCellStyle.WrapMode = DataGridViewTriState.False;

            // Needs InitializeComponent to have created GridPropertyCharges and GridGuestPayments
            // with at least as many columns as the highest index used, or these lookups fail.
            GridPropertyCharges.Columns[COL_INDEX_DATE].HeaderCell.Style.Font = HeaderFont;
            GridPropertyCharges.Columns[COL_INDEX_DESC].HeaderCell.Style.Font = HeaderFont;
            GridPropertyCharges.Columns[COL_INDEX_CHARGES].HeaderCell.Style.Font = HeaderFont;
            GridPropertyCharges.Columns[COL_INDEX_TAXABLE].HeaderCell.Style.Font = HeaderFont;
            GridPropertyCharges.Columns[COL_INDEX_TAX].HeaderCell.Style.Font = HeaderFont;
            GridPropertyCharges.Columns[COL_INDEX_NET_CHARGES].HeaderCell.Style.Font = HeaderFont;

            GridGuestPayments.Columns[COL_INDEX_PMNT_DATE].HeaderCell.Style.Font = HeaderFont;
            GridGuestPayments.Columns[COL_INDEX_PMNT_DESC].HeaderCell.Style.Font = HeaderFont;
            GridGuestPayments.Columns[COL_INDEX_PMNT_MODE].HeaderCell.Style.Font = HeaderFont;
            GridGuestPayments.Columns[COL_INDEX_PMNT_AMOUNT].HeaderCell.Style.Font = HeaderFont;

            // Both grids get the same two style objects, so their rows use one font, colour set
            // and selection colours.
            GridPropertyCharges.DefaultCellStyle = RowDefaultCellStyle;
            GridGuestPayments.DefaultCellStyle = RowDefaultCellStyle;
            GridPropertyCharges.AlternatingRowsDefaultCellStyle = RowAlternativeCellStyle;
            GridGuestPayments.AlternatingRowsDefaultCellStyle = RowAlternativeCellStyle;

            // Money column headers are right-aligned to line up with the right-aligned values
            // below them; date, description and payment mode headers keep their designer
            // alignment.
            GridPropertyCharges.Columns[COL_INDEX_CHARGES].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            GridPropertyCharges.Columns[COL_INDEX_TAXABLE].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            GridPropertyCharges.Columns[COL_INDEX_TAX].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            GridPropertyCharges.Columns[COL_INDEX_NET_CHARGES].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            GridGuestPayments.Columns[COL_INDEX_PMNT_AMOUNT].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Right alignment is set on each money column's own default style: charges, taxable
            // amount, tax and net charges in the charges grid, and the amount column in the
            // payments grid.
            GridPropertyCharges.Columns[COL_INDEX_CHARGES].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GridPropertyCharges.Columns[COL_INDEX_TAXABLE].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GridPropertyCharges.Columns[COL_INDEX_TAX].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GridPropertyCharges.Columns[COL_INDEX_NET_CHARGES].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GridGuestPayments.Columns[COL_INDEX_PMNT_AMOUNT].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
    }
}
