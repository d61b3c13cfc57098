using ElteRio.Barcoder;
using ElteRio.Common;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.MessagingClient;
using ElteRio.MessagingCommon;
using ElteRio.Windows;
using ElteRio.Windows.Theme;
using FastReport;
using FastReport.Export.Pdf;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

namespace ElteRio.LinkedPOS
{
    public partial class AppMainWindowEx : ThemedForm
    {
        #region private fields

        /// <summary>
        /// A thread held in a field can outlive the call that starts it. Code running on it must
        /// marshal any control access back to the UI thread, because Windows Forms controls are
        /// bound to the thread that created them.
        /// </summary>
        private Thread  m_ActivityMonitorThread;
        /// <summary>
        /// Starts false, so an exit is treated as not cancelled until something sets this flag.
        /// </summary>
        private bool    m_ExitCancelled = false;

        /// <summary>
        /// Hidden from debugger variable windows so the window's many child controls do not crowd
        /// out its real state when inspecting the form. This changes only what the debugger shows,
        /// never runtime behaviour. The same attribute repeats on each screen field below.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        CWindowStateTracker m_WindowStateTracker;

        /// <summary>
        /// Each screen field below has no initializer, so it stays null until assigned. Code that
        /// reads one must handle the null case or assign it first.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        UserProfilesControl m_UserProfilesControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        UserRolesControl m_UserRolesControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        UserDesignationsListControl m_UserDesignationsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        UserTimeAndAttendanceListControl m_UserTimeAndAttendanceListControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        OrgRegionsListControl m_OrgRegionsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        OrgOfficesListControl m_OrgOfficesControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SaleOrdersListControlEx m_SalesControlEx;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ItemsSalesListControl m_ItemsSalesListControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SaleOrdersReturnsListControlEx m_SaleReturnsControlEx;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        RestuOrdersListControlEx m_RestuSalesControlEx;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        RestuOrdersReturnsListControlEx m_RestuSaleReturnsControlEx;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SuppliersListControl m_SupplierProfileControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        CustomersListControl m_CustomerControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        UnitOfMeasuresListControl m_UnitOfMeasureControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        IdentityTypesListControl m_IdentityTypeControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ItemsDepartmentsListControl m_ItemsDepartmentsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ItemsSectionsListControl m_ItemsSectionsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ItemsCategoriesListControl m_ItemsCategoriesControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ItemsSubCategoriesListControl m_ItemsSubCategoriesControl;


        /// <summary>
        /// Plain and Ex variants of a screen type are held in separate fields, so each can be null
        /// or assigned on its own. Setting one does not set the other.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ItemsSubCategoriesListControlEx m_ItemsSubCategoriesControlEx;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ItemBrandsControl m_ItemBrandsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ManufacturersListControl m_ManufacturersControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ItemVariantPropertiesListControl m_ItemPropertiesListControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        BanksControl m_BanksControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        CreditCardsControl m_CreditCardsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DebitCardsControl m_DebitCardsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        MobileMoneyProvidersControl m_MobileMoneyProvidersControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        EFTSourcesControl m_EFTSourcesControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ExpensesListControl m_ExpensesListControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        UserPaymentsControl m_UserPaymentsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        StartEndOfDayHistoryListControl m_StartEndOfDayHistoryListControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ItemsListControl m_ItemsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ItemsNonStockListControl m_ItemsNonStockControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ProductsListControl m_ProductControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DepositItemsListControl m_DepositItemsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        MenuDesignerControl m_MenuDesignerControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        RestuDepartmentsControl m_RestaurantDepartmentsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        InvoiceDiscountRulesControl m_InvoiceDiscountControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ItemDiscountRulesControl m_ItemDiscountControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        CustomerDiscountRulesControl m_CustomerDiscountControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ItemSaleTaxRulesControl m_ItemSaleTaxRulesControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        InvoiceSaleTaxRulesControl m_InvoiceSaleTaxRulesControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ItemPurchaseTaxRulesControl m_ItemPurchaseTaxRulesControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DiscountCouponRulesControl m_DiscountCouponRulesControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ChartOfAccountsControl m_ChartOfAccountsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        HeadOfficeBankAccountsControl m_HeadOfficeBankAccountsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        HeadOfficeCreditCardAccountsControl m_HeadOfficeCreditCardAccountsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        HeadOfficeDebitCardAccountsControl m_HeadOfficeDebitCardAccountsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        HeadOfficeMobileMoneyAccountsControl m_HeadOfficeMobileMoneyAccountsControl;

        /// <summary>
        /// The plain and Ex purchase, stock, sale and sale-return screen fields each come in pairs.
        /// Handle each field of a pair on its own, since the two are declared as distinct types.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        PurchaseOrdersListControl   m_PurchaseControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ItemStockInventoryControl   m_ItemStockControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ItemStockInventoryControlEx   m_ItemStockControlEx;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        PurchaseOrdersListControlEx   m_PurchaseControlEx;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ItemStockTransfersControlEx m_ItemStockTransfersControlEx;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ItemStockReturnsControlEx m_ItemStockReturnsControlEx;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        PurchaseReturnsListControl  m_PurchaseReturnsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        PurchaseAutoOrdersListControl m_PurchaseAutoOrdersControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ItemStockAuditControl m_ItemStockAuditControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SaleOrdersListControl m_SaleOrdersListControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SaleOrdersReturnsListControl m_SaleReturnsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        LanguageTextControl m_LanguageTextControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        OwnerInvestmentsDrawingsListControl m_OwnerInvestmentDrawingListControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        PropertiesAndEquipmentListControl m_PropertiesAndEquipmentListControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DepositsSentByBranchesListControl m_DepositsSentByBranchesListControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        TaxPaidOnPurchasesListControl m_TaxPaidOnPurchasesListControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        TaxCollectedOnSalesListControl m_TaxCollectedOnSalesListControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        TaxCollectedOnSalariesAndWagesListControl m_TaxCollectedOnSalariesAndWagesListControl;

        /// <summary>
        /// Assigned or not, like the other screen fields, so it is null until set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        WebBrowserControl m_WebBrowserControl;

        #endregion

        #region components

        /// <summary>
        /// The standard designer container for components. It starts null here, so disposal code
        /// must check it for null before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Menus, toolbar and status-bar items are declared as fields so that event handlers and
        /// code elsewhere in the partial class can reach them by name.
        /// </summary>
        private MenuStripEx mainMenu;
        private StatusStripEx statusBar;
        private ToolStripStatusLabel statusMessage;
        private ToolStripStatusLabel lblSpring;
        private ToolStripStatusLabel lblUser;
        private ToolStripStatusLabel lblCurrentDateTime;
        private ToolStripEx mainToolbar;
        private ToolStripDropDownButton mainToolbar_DD_BTN_ITEMS;
        private ToolStripMenuItem mainToolbar_BTN_ITEMS;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton mainToolbar_BTN_SUPPLIERS;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripDropDownButton mainToolbar_DD_BTN_REPORTS;
        private ToolStripMenuItem itemsReports;
        private ToolStripMenuItem mnuReports_ItemsReports_ItemListReports;
        private ToolStripMenuItem mnuReports_ItemsReports_ItemsStockReports;
        private ToolStripMenuItem purchaseReports;
        private ToolStripMenuItem mnuReports_PurchaseReports_PurchaseOrderListReport;
        private ToolStripMenuItem mnuReports_PurchsesReports_SupplierPurchaseOrders;
        private ToolStripMenuItem mnuRepoets_PurchaseReports_SinglePurchseOrderReport;
        private ToolStripMenuItem salesReports;
        private ToolStripMenuItem mnuReports_SaleOrderReports_SaleOrderListReport;
        private ToolStripMenuItem mnuReports_SaleOrderReports_CustomerSaleOrderListReport;
        private ToolStripMenuItem mnuReports_SaleOrderReports_SingleSaleOrderReport;
        private ToolStripMenuItem supplierReports;
        private ToolStripMenuItem mnuReports_SupplierReports_SupplierStatement_Report;
        private ToolStripMenuItem mnuReports_FinancialStatements;
        private ToolStripMenuItem mnuReports_ExpenseReport;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton mainToolbar_BTN_EXIT;
        private System.Windows.Forms.Panel pnlClientArea;
        private ToolStripMenuItem mainMenu_SECURITY;
        private ToolStripMenuItem mainMenu_SECURITY_USERS;
        private ToolStripMenuItem mainMenu_SECURITY_USERROLES;
        private ToolStripMenuItem mainMenu_LISTS;
        private ToolStripMenuItem mainMenu_LIST_UNIt_OF_MEASURES;
        private ToolStripMenuItem mainMenu_LIST_CATEGORIES;
        private ToolStripMenuItem mainMenu_LIST_BRANDS;
        private ToolStripMenuItem mainMenu_LIST_MANUFACTURERS;
        private ToolStripMenuItem mainMenu_LIST_IDENTITY_TYPES;
        private ToolStripMenuItem mainToolbar_BTN_PRODUCTS;
        private ToolStripMenuItem mainMenu_RULES;
        private ToolStripMenuItem mainMenu_DICOUNT_RULES;
        private ToolStripMenuItem mainMenu_TAX_RULES;
        private ToolStripMenuItem mainMenu_INVOICE_DICOUNT_RULES;
        private ToolStripMenuItem mainMenu_ITEM_DICOUNT_RULES;
        private ToolStripMenuItem mainMenu_HELP;
        private ToolStripMenuItem mainMenu_HELP_ABOUT;
        private ToolStripMenuItem mainMenu_LOYALTY_RULES;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem mainMenu_DISCOUNT_COUPON_RULES;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem mainMenu_SECURITY_USERDESIGNATIONS;
        private ToolStripMenuItem mainMenu_ORGANIZATION;
        private ToolStripMenuItem mainMenu_ORGANIZATION_REGIONS;
        private ToolStripMenuItem mainMenu_ORGANIZATION_OFFICES;
        private ToolStripMenuItem mainMenu_ACCOUNTING;
        private ToolStripMenuItem mainMenu_ACCOUNTING_EXPENSES;
        private ToolStripMenuItem mainMenu_HELP_SETTINGS;
        private ToolStripMenuItem mainMenu_HELP_FEEDBACK;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem mainMenu_HELP_LICENSE;
        private ToolStripMenuItem mainMenu_ACCOUNTING_SUPPLIERLEDGER;
        private ToolStripDropDownButton mainToolbar_DD_BTN_PURCHASES;
        private ToolStripMenuItem mainToolbar_BTN_PURCHASES;
        private ToolStripMenuItem mainToolbar_BTN_INVENTORY;
        private ToolStripMenuItem mnuReports_SalesTaxOnSalesReport;
        private ToolStripMenuItem mnuReports_DiscountReport;
        private ToolStripMenuItem mainMenu_TOOLS;
        private ToolStripMenuItem mainMenu_TOOLS_COLORSCHEME;
        private ToolStripMenuItem mainMenu_TOOLS_TRANSLATION;
        private ToolStripMenuItem mainMenu_TOOLS_COLORSCHEME_LINKEDPOS;
        private ToolStripMenuItem mainMenu_TOOLS_COLORSCHEME_BLACK;
        private ToolStripMenuItem mainMenu_TOOLS_COLORSCHEME_DARK;
        private ToolStripMenuItem mainMenu_TOOLS_COLORSCHEME_GREEN;
        private ToolStripMenuItem mainMenu_TOOLS_COLORSCHEME_BLUE;
        private ToolStripMenuItem mainMenu_TOOLS_COLORSCHEME_LIGHT;
        private ToolStripMenuItem mainMenu_TOOLS_COLORSCHEME_OFFICEBLUE;
        private ToolStripMenuItem mainMenu_TOOLS_COLORSCHEME_OFFICEGREEN;
        private ToolStripMenuItem mainMenu_TOOLS_COLORSCHEME_OFFICESILVER;
        private ToolStripMenuItem mainMenu_TOOLS_COLORSCHEME_WHITE;
        private ToolStripMenuItem mainMenu_TOOLS_CALCULATOR;
        private ToolStripMenuItem mainMenu_HELP_DATABASE;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem mainMenu_LIST_BANKS;
        private ToolStripMenuItem mainMenu_LIST_CREDIT_CARDS;
        private ToolStripMenuItem mainMenu_LIST_DEBIT_CARDS;
        private ToolStripMenuItem mnuReports_ItemsReports_ProductListReports;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem mnuReports_ItemsReports_ItemsUnderStockReports;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem mnuReports_FinancialStatements_IncomeStatementReport;
        private ToolStripMenuItem mnuReports_FinancialStatements_BalanceSheetReport;
        private ToolStripMenuItem mnuRepoets_PurchaseReports_PurchaseReturnsReport;
        private ToolStripMenuItem mnuReports_SaleOrderReports_SaleReturnsReport;
        private ToolStripMenuItem mnuReports_FinancialStatements_CashFlowStatementReport;
        private ToolStripMenuItem mainToolbar_BTN_PURCHASERETURNS;
        private ToolStripMenuItem mainMenu_ACCOUNTING_PROPERTIES_AND_EQUIPMENT;
        private ToolStripMenuItem mainMenu_ACCOUNTING_OWNER_INVESTMENT_DRAWING;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem mnuReports_FinancialStatements_DayCashFlowStatementReport;
        private ToolStripMenuItem mnuReports_SalesTaxOnPurchasesReport;
        private ToolStripMenuItem mnuReports_PPEReports;
        private ToolStripMenuItem mainMenu_HELP_HELP;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem mnuReports_ReportsOptions;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripMenuItem mnuReports_ItemsReports_ItemsExpiry;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripMenuItem mainMenu_ACCOUNTING_ACCOUNTING_OPTIONS;
        private ToolStripSeparator toolStripSeparator21;
        /// <summary>
        /// The name is fully qualified because both System.Threading and System.Windows.Forms are
        /// imported and each declares a Timer type, so the short name would not compile. This
        /// Windows Forms timer raises Tick on the UI thread, so its handler can touch controls
        /// directly, but a long-running handler blocks the window while it runs.
        /// </summary>
        private System.Windows.Forms.Timer timerBackgroundTaskExecutor;
        private ToolStripSeparator toolStripSeparator22;
        private ToolStripMenuItem mnuReports_SaleOrderReports_ItemsSalesReport;
        private ToolStripMenuItem mnuReports_SupplierReports_SupplierDetailedStatement_Report;
        private ToolStripMenuItem mainMenu_TAX_RULES_SALES;
        private ToolStripMenuItem mainMenu_RULES_SALES_ITEM_TAX_RULES;
        private ToolStripMenuItem mainMenu_RULES_SALES_INVOICE_TAX_RULES;
        private ToolStripMenuItem mainMenu_TAX_RULES_PURCHASES;
        private ToolStripMenuItem mainMenu_RULES_PURCHASES_ITEM_TAX_RULES;
        private ToolStripSeparator toolStripSeparator23;
        private ToolStripMenuItem mainToolbar_BTN_ITEMS_NON_STOCK;
        private ToolStripMenuItem mnuReports_ItemsReports_ItemNonStockListReports;
        /// <summary>
        /// Status-bar labels shown alongside lblUser and lblCurrentDateTime. All of them stay null
        /// until the designer code assigns them.
        /// </summary>
        private ToolStripStatusLabel lblSaleDesk;
        private ToolStripSeparator toolStripSeparator25;
        private ToolStripMenuItem mainMenu_ACCOUNTING_TAX_PAID_ON_PURCHASES;
        private ToolStripMenuItem restuSalesReports;
        private ToolStripMenuItem mnuReports_RestuSaleOrderReports_SaleOrderListReport;
        private ToolStripMenuItem mnuReports_RestuSaleOrderReports_CustomerSaleOrderListReport;
        private ToolStripMenuItem mnuReports_RestuSaleOrderReports_SingleSaleOrderReport;
        private ToolStripSeparator toolStripSeparator28;
        private ToolStripMenuItem mnuReports_RestuSaleOrderReports_ItemsSalesReport;
        private ToolStripMenuItem mnuReports_ActivityReport;
        private ToolStripSeparator toolStripSeparator29;
        private ToolStripMenuItem mainMenu_TOOLS_SMS_TEXT_MESSAGES;
        private ToolStripSeparator toolStripSeparator31;
        private ToolStripMenuItem mnuReports_SupplierReports_SuppliersCreditReport;
        private ToolStripMenuItem mnuReports_ItemsReports_ItemsExpiryByDate;
        private ToolStripSeparator toolStripSeparator32;
        private ToolStripMenuItem mainToolbar_BTN_INVENTORY_AUDIT;
        private ToolStripSeparator toolStripSeparator33;
        private ToolStripMenuItem mainMenu_SECURITY_SWITCH_USER;
        private ToolStripMenuItem mainMenu_LIST_PROPERTIES;
        private ToolStripMenuItem mainMenu_LIST_SUB_CATEGORIES;
        private ToolStripSeparator toolStripSeparator34;
        private ToolStripMenuItem mnuRepoets_PurchaseReports_ItemsPurchasesReport;
        private ToolStripMenuItem mainMenu_LIST_MOBILE_MONEY_PROVIDERS;
        /// <summary>
        /// Status-bar label declared next to lblSaleDesk. It is null until assigned, like the other
        /// status labels.
        /// </summary>
        private ToolStripStatusLabel lblOffice;
        private ToolStripSeparator toolStripSeparator35;
        private ToolStripDropDownButton mainToolbar_DD_BTN_BRANCHES;
        private ToolStripMenuItem mainToolbar_DD_BTN_BRANCHES_INVENTORY;
        private ToolStripMenuItem mainMenu_SECURITY_TIME_AND_ATTENDANCE;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem mainToolbar_DD_BTN_BRANCHES_SALES;
        private ToolStripMenuItem mainToolbar_DD_BTN_BRANCHES_SALE_RETURNS;
        private ToolStripDropDownButton mainToolbar_DD_BTN_TRANSFERS;
        private ToolStripMenuItem mainToolbar_BTN_INVENTORY_TRANSFERS;
        private ToolStripMenuItem mainToolbar_BTN_INVENTORY_RETURNS;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem mainMenu_BUSINESS_RULES;
        private ToolStripDropDownButton mainToolbar_DD_BTN_ACCOUNTS;
        private ToolStripMenuItem mainToolbar_DD_BTN_ACCOUNTS_CHART_OF_ACCOUNTS;
        private ToolStripMenuItem mainMenu_ACCOUNTS_DEPOSITS_SENT_BY_BRANCHES;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem mainToolbar_DD_BTN_ACCOUNTS_BANKS_ACCOUNTS;
        private ToolStripDropDownButton mainToolbar_DD_BTN_TERMINAL;
        private ToolStripMenuItem mainToolbar_BTN_TERMINAL_SALES_TERMINAL;
        private ToolStripMenuItem mainToolbar_BTN_TERMINAL_SETTINGS;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripButton mainToolbar_BTN_CUSTOMERS;
        private ToolStripMenuItem mainMenu_ACCOUNTING_CUSTOMERLEDGER;
        private ToolStripMenuItem mainToolbar_DD_BTN_ACCOUNTS_DEBIT_CARD_ACCOUNTS;
        private ToolStripMenuItem mainToolbar_DD_BTN_ACCOUNTS_CREDIT_CARD_ACCOUNTS;
        private ToolStripMenuItem mainToolbar_DD_BTN_ACCOUNTS_MOBILE_MONEY_ACCOUNTS;
        private ToolStripMenuItem mainMenu_TOOLS_PRINT_BARCODES;
        private ToolStripMenuItem mnuReports_SaleOrderReports_SaleAndSaleReturnsReport;
        private ToolStripDropDownButton mainToolbar_DD_BTN_SALES;
        private ToolStripMenuItem mainToolbar_BTN_SALES;
        private ToolStripSeparator toolStripSeparator24;
        private ToolStripMenuItem mainToolbar_BTN_SALE_RETURNS;
        private ToolStripMenuItem mnuReports_BRANCHES;
        private ToolStripSeparator toolStripSeparator26;
        private ToolStripMenuItem mnuReports_BRANCHES_SALES;
        private ToolStripMenuItem mnuReports_BRANCHES_SALES_SUMMARY;
        private ToolStripMenuItem mainMenu_ACCOUNTING_STAFF_PAYMENTS;
        private ToolStripMenuItem mainMenu_ACCOUNTING_TAX_COLLECTED;
        private ToolStripMenuItem mainMenu_ACCOUNTING_TAX_COLLECTED_SALES_TAX_VAT;
        private ToolStripMenuItem mainMenu_ACCOUNTING_TAX_COLLECTED_SALARIES_AND_WAGES;
        private ToolStripMenuItem mnuReports_BRANCHES_SALES_DAY_WISE;
        private ToolStripMenuItem mnuReports_BRANCHES_SALES_ITEM_WISE;
        private ToolStripSeparator toolStripSeparator27;
        private ToolStripMenuItem mnuReports_BRANCHES_INVENTORY_INVENTORY;
        private ToolStripSeparator toolStripSeparator30;
        private ToolStripMenuItem mnuReports_ItemsReports_ItemsMovement;
        private ToolStripSeparator toolStripSeparator36;
        private ToolStripMenuItem mainMenu_TOOLS_MANAGE_MODULES;
        private ToolStripMenuItem mainMenu_TOOLS_INTEGRATIONS;
        private ToolStripSeparator toolStripSeparator37;
        private ToolStripMenuItem mnuReports_BRANCHES_SALES_AND_RETURNS_DAY_WISE;
        private ToolStripMenuItem mainToolbar_DD_BTN_BRANCHES_ITEMS_SALES;
        private ToolStripMenuItem mnuReports_SaleOrderReports_ItemsSalesAndReturnsReport;
        private ToolStripMenuItem mainMenu_LIST_DEPARTMENTS;
        private ToolStripMenuItem mainMenu_LIST_SECTIONS;
        private ToolStripMenuItem mainToolbar_BTN_AUTO_ORDER;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripSeparator toolStripSeparator38;
        private ToolStripMenuItem mainMenu_TOOLS_SCHEDULED_JOBS;
        private ToolStripMenuItem mnuReports_BRANCHES_SEALES_GROUP;
        private ToolStripMenuItem mnuReports_BRANCHES_INVENTORY_GROUP;
        private ToolStripMenuItem mnuReports_BRANCHES_INVENTORY_SUMMARY;
        private ToolStripMenuItem mnuReports_BRANCHES_SALES_CATEGORY_WISE;
        private ToolStripMenuItem mnuReports_BRANCHES_RESTAURENT_SEALES_GROUP;
        private ToolStripMenuItem mnuReports_BRANCHES_RESTAURANT_SALES;
        private ToolStripMenuItem mnuReports_BRANCHES_RESTAURANT_SALES_DAY_WISE;
        private ToolStripMenuItem mnuReports_BRANCHES_RESTAURANT_SALES_ITEM_WISE;
        private ToolStripMenuItem mnuReports_BRANCHES_RESTAURANT_SALES_CATEGORY_WISE;
        private ToolStripMenuItem mnuReports_BRANCHES_RESTAURANT_SALES_SUMMARY;
        private ToolStripSeparator toolStripSeparator39;
        private ToolStripMenuItem mnuReports_BRANCHES_RESTAURANT_SALES_AND_RETURNS_DAY_WISE;
        private ToolStripDropDownButton mainToolbar_DD_BTN_RESTAURANT;
        private ToolStripMenuItem mainToolbar_BTN_RESTAURANT_MENU_DESIGNER;
        private ToolStripMenuItem mainToolbar_BTN_RESTAURANT_DEPARTMENTS;
        private ToolStripSeparator toolStripSeparator42;
        private ToolStripMenuItem mnuReports_RestuSaleOrderReports_ItemsSalesAndReturnsReport;
        private ToolStripSeparator toolStripSeparator40;
        private ToolStripMenuItem mnuReports_BRANCHES_SALES_ITEMS_SALES;
        private ToolStripMenuItem mnuReports_BRANCHES_SALES_ITEMS_SALES_AND_RETURNS;
        private ToolStripSeparator toolStripSeparator41;
        private ToolStripMenuItem mnuReports_BRANCHES_RESTAURANT_SALES_ITEMS_SALES;
        private ToolStripMenuItem mnuReports_BRANCHES_RESTAURANT_SALES_ITEMS_SALES_ANDRETURNS;
        private ToolStripSeparator toolStripSeparator43;
        private ToolStripMenuItem mainToolbar_DD_BTN_BRANCHES_RESTAURENT_SALES;
        private ToolStripMenuItem mainToolbar_DD_BTN_BRANCHES_RESTAURENT_SALES_RETURNS;
        private ToolStripMenuItem mainToolbar_DD_BTN_BRANCHES_PURCHASES;
        private ToolStripMenuItem mainToolbar_DD_BTN_BRANCHES_PURCHASE_RETURNS;
        private ToolStripMenuItem mainMenu_ACCOUNTING_START_END_OF_DAY;
        private ToolStripMenuItem mainMenu_ACCOUNTING_START_OF_DAY;
        private ToolStripMenuItem mainMenu_ACCOUNTING_END_OF_DAY;
        private ToolStripSeparator toolStripSeparator44;
        private ToolStripMenuItem mainMenu_ACCOUNTING_START_END_OF_DAY_HISTORY;
        private ToolStripSeparator toolStripSeparator45;
        private ToolStripMenuItem mainToolbar_BTN_ITEMS_DEPOSIT_ITEMS;
        private ToolStripMenuItem laybyReports;
        private ToolStripMenuItem mnuReports_LaybyReports_SaleOrderOnLaybyListReport;
        private ToolStripMenuItem mnuReports_LaybyReports_SaleOrderOnLaybyOverdueListReport;
        private ToolStripMenuItem mainMenu_LIST_EFT_SOURCES;
        #endregion               
    }
}
