/*
 * Holds the state of the application's main window, a form derived from
 * ElteRio.Windows.ThemedForm. Most of the fields are Windows Forms tool-strip items: a menu strip,
 * a toolbar and a status strip, with their menu items, drop-down buttons, status labels and
 * separators. One Panel holds a client area, and one Windows Forms timer is declared. The region
 * after them keeps one field for each of many list, rule, ledger and settings controls, plus a
 * worker Thread handle and an exit flag. No methods are declared among these members, so nothing
 * here creates, shows or disposes these objects.
 */
using System.Threading;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using ElteRio.Windows;
using ElteRio.LinkedPOS;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    public partial class AppMainWindow : ElteRio.Windows.ThemedForm
    {
        /// <summary>
        /// Menu strip of the ElteRio.Windows MenuStripEx type. The many ToolStripMenuItem fields
        /// named mainMenu_ sit beside it as separate fields; a ToolStripMenuItem can own a
        /// DropDownItems collection, which is how items nest into submenus.
        /// </summary>
        private ElteRio.Windows.MenuStripEx mainMenu;
        /// <summary>
        /// Status strip of the ElteRio.Windows StatusStripEx type. The ToolStripStatusLabel fields
        /// after it show text in a status strip; ToolStripStatusLabel also has a Spring property
        /// that lets one label absorb the strip's spare width.
        /// </summary>
        private ElteRio.Windows.StatusStripEx statusBar;
        private System.Windows.Forms.ToolStripStatusLabel statusMessage;
        private System.Windows.Forms.ToolStripStatusLabel lblSpring;
        private System.Windows.Forms.ToolStripStatusLabel lblUser;
        private System.Windows.Forms.ToolStripStatusLabel lblCurrentDateTime;
        /// <summary>
        /// Toolbar of the ElteRio.Windows ToolStripEx type. The mainToolbar_ fields come in three
        /// kinds. A ToolStripButton raises Click directly. A ToolStripDropDownButton opens a list
        /// of items when pressed. A ToolStripMenuItem is an entry that can sit inside such a list.
        /// </summary>
        private ElteRio.Windows.ToolStripEx mainToolbar;
        /// <summary>
        /// A ToolStripSeparator only draws a divider between neighbouring items and raises no
        /// action of its own. The same holds for every separator field in this class.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// A drop-down button rather than a plain button: clicking it opens its DropDownItems
        /// instead of running a single command.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDownButton mainToolbar_DD_BTN_ITEMS;
        private System.Windows.Forms.ToolStripMenuItem mainToolbar_BTN_ITEMS;
        private System.Windows.Forms.ToolStripDropDownButton mainToolbar_DD_BTN_ORDERS;
        private System.Windows.Forms.ToolStripMenuItem mainToolbar_BTN_MYORDERS;
        private System.Windows.Forms.ToolStripMenuItem mainToolbar_BTN_CUSTOMERSORDERS;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// A ToolStripButton, unlike the drop-down buttons around it, acts on a single click with
        /// no list to open.
        /// </summary>
        private System.Windows.Forms.ToolStripButton mainToolbar_BTN_SUPPLIERS;
        private System.Windows.Forms.ToolStripButton mainToolbar_BTN_CUSTOMERS;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Drop-down toolbar button whose field name marks it for reports. The mnuReports_ and
        /// *Reports menu-item fields declared after it carry the report entries as
        /// ToolStripMenuItem instances.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDownButton mainToolbar_DD_BTN_REPORTS;
        private System.Windows.Forms.ToolStripMenuItem itemsReports;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_ItemsReports_ItemListReports;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_ItemsReports_ItemsStockReports;
        private System.Windows.Forms.ToolStripMenuItem purchaseReports;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_PurchaseReports_PurchaseOrderListReport;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_PurchsesReports_SupplierPurchaseOrders;
        private System.Windows.Forms.ToolStripMenuItem mnuRepoets_PurchaseReports_SinglePurchseOrderReport;
        private System.Windows.Forms.ToolStripMenuItem salesReports;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_SaleOrderReports_SaleOrderListReport;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_SaleOrderReports_CustomerSaleOrderListReport;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_SaleOrderReports_SingleSaleOrderReport;
        private System.Windows.Forms.ToolStripMenuItem customersReports;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_CustomerReprots_CustomerStatement_Report;
        private System.Windows.Forms.ToolStripMenuItem supplierReports;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_SupplierReports_SupplierStatement_Report;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_FinancialStatements;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_ExpenseReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton mainToolbar_BTN_EXIT;
        /// <summary>
        /// The only Panel field on the form, named as the client area. It is the one plain
        /// container control declared here next to the tool strips.
        /// </summary>
        private System.Windows.Forms.Panel pnlClientArea;
        /// <summary>
        /// The mainMenu_SECURITY_ fields are ToolStripMenuItem instances. This one and the entries
        /// sharing its prefix, such as USERS, USERROLES and SWITCH_USER, are grouped only by name
        /// here.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mainMenu_SECURITY;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_SECURITY_USERS;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_SECURITY_USERROLES;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_LISTS;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_LIST_UNIt_OF_MEASURES;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_LIST_CATEGORIES;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_LIST_BRANDS;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_LIST_MANUFACTURERS;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_LIST_IDENTITY_TYPES;
        private System.Windows.Forms.ToolStripMenuItem mainToolbar_BTN_PRODUCTS;
        /// <summary>
        /// The rule-related menu items that follow split by field name into discount, tax, loyalty,
        /// coupon and profit-margin groups. Each is a plain ToolStripMenuItem.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mainMenu_RULES;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_DICOUNT_RULES;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_TAX_RULES;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_INVOICE_DICOUNT_RULES;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_ITEM_DICOUNT_RULES;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_HELP;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_HELP_ABOUT;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_LOYALTY_RULES;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_DISCOUNT_COUPON_RULES;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_SECURITY_USERDESIGNATIONS;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_ORGANIZATION;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_ORGANIZATION_REGIONS;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_ORGANIZATION_OFFICES;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_ORGANIZATION_SALES_DESKS;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_ACCOUNTING;
        private System.Windows.Forms.ToolStripSeparator separatorSalesDesks;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_ACCOUNTING_EXPENSES;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_HELP_SETTINGS;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_HELP_FEEDBACK;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_HELP_LICENSE;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_ACCOUNTING_SUPPLIERLEDGER;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_ACCOUNTING_CUSTOMERLEDGER;
        private System.Windows.Forms.ToolStripSeparator separatorDiscountCouponsIssued;
        private System.Windows.Forms.ToolStripDropDownButton mainToolbar_DD_BTN_PURCHASES;
        private System.Windows.Forms.ToolStripMenuItem mainToolbar_BTN_PURCHASES;
        private System.Windows.Forms.ToolStripMenuItem mainToolbar_BTN_INVENTORY;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_SalesTaxOnSalesReport;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_DiscountReport;
        /// <summary>
        /// Tools menu item. The colour-scheme, translation, calculator, SMS, barcode, module,
        /// integration and alert entries all carry the mainMenu_TOOLS_ prefix.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mainMenu_TOOLS;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_TOOLS_COLORSCHEME;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_TOOLS_TRANSLATION;
        /// <summary>
        /// Ten menu-item fields share the mainMenu_TOOLS_COLORSCHEME_ prefix: LINKEDPOS, BLACK,
        /// DARK, GREEN, BLUE, LIGHT, OFFICEBLUE, OFFICEGREEN, OFFICESILVER and WHITE. Their
        /// declaration order is not their display order; display order follows the order items are
        /// added to a DropDownItems collection.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mainMenu_TOOLS_COLORSCHEME_LINKEDPOS;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_TOOLS_COLORSCHEME_BLACK;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_TOOLS_COLORSCHEME_DARK;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_TOOLS_COLORSCHEME_GREEN;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_TOOLS_COLORSCHEME_BLUE;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_TOOLS_COLORSCHEME_LIGHT;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_TOOLS_COLORSCHEME_OFFICEBLUE;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_TOOLS_COLORSCHEME_OFFICEGREEN;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_TOOLS_COLORSCHEME_OFFICESILVER;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_TOOLS_COLORSCHEME_WHITE;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_TOOLS_CALCULATOR;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_HELP_DATABASE;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_ACCOUNTING_DISCOUNT_COUPONS_ISSUED;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_LIST_BANKS;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_LIST_CREDIT_CARDS;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_LIST_DEBIT_CARDS;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_ItemsReports_ProductListReports;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_ItemsReports_ItemsUnderStockReports;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_FinancialStatements_IncomeStatementReport;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_FinancialStatements_BalanceSheetReport;
        private System.Windows.Forms.ToolStripMenuItem mnuRepoets_PurchaseReports_PurchaseReturnsReport;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_SaleOrderReports_SaleReturnsReport;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_FinancialStatements_CashFlowStatementReport;
        private System.Windows.Forms.ToolStripSeparator sepTransfers;
        private System.Windows.Forms.ToolStripMenuItem mainToolbar_BTN_PURCHASERETURNS;
        private System.Windows.Forms.ToolStripDropDownButton mainToolbar_DD_BTN_SALES;
        private System.Windows.Forms.ToolStripMenuItem mainToolbar_BTN_SALES;
        private System.Windows.Forms.ToolStripMenuItem mainToolbar_BTN_SALE_RETURNS;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_ACCOUNTING_PROPERTIES_AND_EQUIPMENT;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_ACCOUNTING_OWNER_INVESTMENT_DRAWING;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_FinancialStatements_DayCashFlowStatementReport;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_SalesTaxOnPurchasesReport;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_PPEReports;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_HELP_HELP;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_ReportsOptions;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_ItemsReports_ItemsExpiry;
        private System.Windows.Forms.ToolStripDropDownButton mainToolbar_DD_BTN_TERMINAL;
        private System.Windows.Forms.ToolStripMenuItem mainToolbar_BTN_TERMINAL_SALES_TERMINAL;
        private System.Windows.Forms.ToolStripMenuItem mainToolbar_BTN_TERMINAL_SETTINGS;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_ACCOUNTING_ACCOUNTING_OPTIONS;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_ACCOUNTING_START_END_OF_DAY;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_ACCOUNTING_START_OF_DAY;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_ACCOUNTING_END_OF_DAY;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread through the message loop. Tick
        /// handlers may therefore touch controls directly, but any slow work inside a handler
        /// freezes the window until it returns. The timer does not fire until it is enabled.
        /// </summary>
        private System.Windows.Forms.Timer timerBackgroundTaskExecutor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_SaleOrderReports_ItemsSalesReport;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_SupplierReports_SupplierDetailedStatement_Report;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_CustomerReprots_CustomerDetailedStatement_Report;
        /// <summary>
        /// Sales tax rules appear as two items, for item and invoice rules, while purchase tax
        /// rules have one item, for item rules. A property tax rule item for sales is declared
        /// further down with mainMenu_RULES_SALES_PROPERTY_TAX_RULES.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mainMenu_TAX_RULES_SALES;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_RULES_SALES_ITEM_TAX_RULES;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_RULES_SALES_INVOICE_TAX_RULES;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_TAX_RULES_PURCHASES;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_RULES_PURCHASES_ITEM_TAX_RULES;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
        private System.Windows.Forms.ToolStripMenuItem mainToolbar_BTN_ITEMS_NON_STOCK;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_ACCOUNTING_START_END_OF_DAY_HISTORY;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_ItemsReports_ItemNonStockListReports;
        /// <summary>
        /// Status label named for the sale desk. Together with lblUser, lblOffice and
        /// lblCurrentDateTime it is a ToolStripStatusLabel whose Text is what the strip displays.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel lblSaleDesk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_ACCOUNTING_TAX_PAID_ON_PURCHASES;
        /// <summary>
        /// Drop-down toolbar button whose items include a menu designer, a table layout,
        /// departments, sales, sale returns and a sales terminal entry, judging by the
        /// mainToolbar_BTN_RESTAURANT_ fields.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDownButton mainToolbar_DD_BTN_RESTAURANT;
        private System.Windows.Forms.ToolStripMenuItem mainToolbar_BTN_RESTAURANT_MENU_DESIGNER;
        private System.Windows.Forms.ToolStripMenuItem mainToolbar_BTN_RESTAURANT_TABLES_LAYOUT;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorPropertyRestaurant;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator27;
        private System.Windows.Forms.ToolStripMenuItem mainToolbar_BTN_RESTAURANT_SALES;
        private System.Windows.Forms.ToolStripMenuItem restuSalesReports;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_RestuSaleOrderReports_SaleOrderListReport;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_RestuSaleOrderReports_CustomerSaleOrderListReport;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_RestuSaleOrderReports_SingleSaleOrderReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator28;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_RestuSaleOrderReports_ItemsSalesReport;
        private System.Windows.Forms.ToolStripMenuItem mainToolbar_BTN_RESTAURANT_SALES_TERMINAL;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_ActivityReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator29;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_TOOLS_SMS_TEXT_MESSAGES;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator30;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_CustomerReprots_CustomerCreditReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator31;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_SupplierReports_SuppliersCreditReport;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_ItemsReports_ItemsExpiryByDate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator32;
        private System.Windows.Forms.ToolStripMenuItem mainToolbar_BTN_INVENTORY_AUDIT;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator33;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_SECURITY_SWITCH_USER;
        private System.Windows.Forms.ToolStripMenuItem mainToolbar_BTN_INVENTORY_TRANSFERS;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_ACCOUNTING_BRANCH_OPERATIONS;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_ACCOUNTING_BRANCH_OPERATIONS_SEND_CASH_TO_HEAD_OFFICE;
        /// <summary>
        /// Declared as a ToolStripDropDownButton even though its name uses BTN rather than DD_BTN
        /// like the other drop-downs. It is a drop-down, and it has two menu-item fields under its
        /// prefix.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDownButton mainToolbar_BTN_QUOTATIONS;
        private System.Windows.Forms.ToolStripMenuItem mainToolbar_BTN_QUOTATIONS_QUOTATIONS;
        private System.Windows.Forms.ToolStripMenuItem mainToolbar_BTN_QUOTATIONS_QUOTATION_OPTIONS;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_LIST_PROPERTIES;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_LIST_SUB_CATEGORIES;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator34;
        private System.Windows.Forms.ToolStripMenuItem mnuRepoets_PurchaseReports_ItemsPurchasesReport;
        private System.Windows.Forms.ToolStripMenuItem mainToolbar_BTN_RESTAURANT_DEPARTMENTS;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_LIST_MOBILE_MONEY_PROVIDERS;
        private System.Windows.Forms.ToolStripStatusLabel lblOffice;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator35;
        private System.Windows.Forms.ToolStripMenuItem mainToolbar_BTN_INVENTORY_RETURNS;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_SECURITY_TIME_AND_ATTENDANCE;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_SaleOrderReports_SaleAndSaleReturnsReport;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_TOOLS_PRINT_BARCODES;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_TOOLS_MANAGE_MODULES;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_TOOLS_INTEGRATIONS;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_ACCOUNTING_STAFF_PAYMENTS;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_ACCOUNTING_TAX_COLLECTED;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_ACCOUNTING_TAX_COLLECTED_SALES_TAX_VAT;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_ACCOUNTING_TAX_COLLECTED_SALARIES_AND_WAGES;
        /// <summary>
        /// Drop-down toolbar button whose prefix mainToolbar_BTN_PROPERTY_ groups floor layout,
        /// front desk and sales menu items.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDownButton mainToolbar_DD_BTN_PROPERTY;
        private System.Windows.Forms.ToolStripMenuItem mainToolbar_BTN_PROPERTY_FLOOR_LAYOUT;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator36;
        private System.Windows.Forms.ToolStripMenuItem mainToolbar_BTN_PROPERTY_FRONT_DESK;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator37;
        private System.Windows.Forms.ToolStripMenuItem mainToolbar_BTN_PROPERTY_SALES;
        /// <summary>
        /// Integration menu item. The two fields under its prefix are for Shopify and Daraz,
        /// matching the ShopifyControlPanel and DarazControlPanel fields at the end of the class.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mainMenu_INTEGRATION;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_INTEGRATION_SHOPIFY;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorListsRoom;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_LIST_ROOM_TYPES;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_LIST_ROOM_AMENITIES;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_LIST_ROOM_SERVICES;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator38;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_ItemsReports_ItemsMovement;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_SaleOrderReports_ItemsSalesAndReturnsReport;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_LIST_DEPARTMENTS;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_LIST_SECTIONS;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_RULES_SALES_PROPERTY_TAX_RULES;
        private System.Windows.Forms.ToolStripMenuItem mainToolbar_BTN_RESTAURANT_SALE_RETURNS;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_LOYALTY_RULES_INVOICE_DISCOUNT_RULES;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_LOYALTY_RULES_ITEM_DISCOUNT_RULES;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_PROFIT_MARGIN_RULES;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_Accounting;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_Accounting_Transactions;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_ACCOUNTING_FOREIGN_CURRENCY;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_INTEGRATION_DARAZ;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_RestuSaleOrderReports_ItemsSalesAndReturnsReport;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_ACCOUNTING_CHART_OF_ACCOUNTS;
        private System.Windows.Forms.ToolStripSeparator separatorChartOfAccounts;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_TOOLS_ALERTS_NOTIFICATIONS;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator39;
        private System.Windows.Forms.ToolStripMenuItem propertySalesReports;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_PropertySaleOrderReports_SaleOrderListReport;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_ACCOUNTING_FOREIGN_CURRENCY_STOCK;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_ACCOUNTING_FOREIGN_CURRENCY_LEDGER;
        private System.Windows.Forms.ToolStripMenuItem mainToolbar_BTN_LAYBY_SALES;
        private System.Windows.Forms.ToolStripMenuItem mainToolbar_BTN_ITEMS_DEPOSIT_ITEMS;
        private System.Windows.Forms.ToolStripMenuItem laybyReports;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_LaybyReports_SaleOrderOnLaybyListReport;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_LaybyReports_SaleOrderOnLaybyOverdueListReport;
        private System.Windows.Forms.ToolStripMenuItem mnuReports_LaybyReports_SaleOrderOnLaybyItemsStockReport;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_LIST_EFT_SOURCES;

        #region Private Services and Controls

        /// <summary>
        /// A raw Thread handle, null until assigned. Windows Forms controls may only be touched
        /// from the thread that created them, so any code this thread runs that updates the window
        /// has to go through Invoke or BeginInvoke on a control.
        /// </summary>
        private Thread m_ActivityMonitorThread;
        /// <summary>
        /// Starts false. The explicit initializer matches the default a bool field gets anyway.
        /// </summary>
        private bool m_ExitCancelled = false;

        /// <summary>
        /// DebuggerBrowsable with DebuggerBrowsableState.Never hides the tagged field from debugger
        /// variable and watch windows. It has no effect on how the program runs.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CWindowStateTracker m_WindowStateTracker;

        /// <summary>
        /// Like every control field in this region, it has no initializer and is null until
        /// assigned. Reading a member of it before then throws NullReferenceException.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UserProfilesControl m_UserProfilesControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UserRolesControl m_UserRolesControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UserDesignationsListControl m_UserDesignationsControl;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        private UserTimeAndAttendanceListControl m_UserTimeAndAttendanceListControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private SaleOrdersListControl m_SaleOrdersListControl;

        /// <summary>
        /// Holds a SaleOrdersReturnsListControl; the field name is shorter than the type name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private SaleOrdersReturnsListControl m_SaleReturnsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private SaleOrdersOnLaybyListControl m_SaleOrdersOnLaybyListControl;

        /// <summary>
        /// Holds a RestuOrdersListControl. Its sibling m_RestuSaleReturnsControl holds the matching
        /// RestuOrderReturnsListControl.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RestuOrdersListControl m_RestuSalesControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RestuOrderReturnsListControl m_RestuSaleReturnsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PropertySaleOrdersListControl m_PropertySalesControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OrgRegionsListControl m_OrgRegionsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OrgOfficesListControl m_OrgOfficesControl;

        /// <summary>
        /// The type is SalesDesksListControl even though the field is named for client stations; go
        /// by the type when using it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private SalesDesksListControl m_ClientStationsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ChartOfAccountsControl m_ChartOfAccountsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PropertyFloorPlanControl m_PropertyFloorPlanControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MenuDesignerControl m_MenuDesignerControl;

        /// <summary>
        /// Holds a RestaurantFloorPlanControl under a name that says floor designer. It is a
        /// different type from the PropertyFloorPlanControl field above it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RestaurantFloorPlanControl m_FloorDesignerControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RestuDepartmentsControl m_RestaurantDepartmentsControl;

        /// <summary>
        /// Holds a SuppliersListControl despite the field name saying supplier profile.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private SuppliersListControl m_SupplierProfileControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BanksControl m_BanksControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CreditCardsControl m_CreditCardsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DebitCardsControl m_DebitCardsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MobileMoneyProvidersControl m_MobileMoneyProvidersControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EFTSourcesControl m_EFTSourcesControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PropertyUnitTypesControl m_PropertyUnitTypesControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PropertyAmenitiesControl m_PropertyAmenitiesControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PropertyServicesControl m_PropertyServicesControl;

        /// <summary>
        /// Holds a CustomersListControl. It is a separate field and type from
        /// CustomerOrdersListControl and the customer discount rule controls further down.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CustomersListControl m_CustomerControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UnitOfMeasuresListControl m_UnitOfMeasureControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ItemsDepartmentsListControl m_ItemsDepartmentsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ItemsSectionsListControl m_ItemsSectionsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ItemsCategoriesListControl m_ItemsCategoriesControl;

        /// <summary>
        /// Two sub-category fields exist with different types: ItemsSubCategoriesListControl here
        /// and ItemsSubCategoriesListControlEx on the next field. They are independent references,
        /// so assigning one leaves the other unchanged.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ItemsSubCategoriesListControl m_ItemsSubCategoriesControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ItemsSubCategoriesListControlEx m_ItemsSubCategoriesControlEx;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ItemBrandsControl m_ItemBrandsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ManufacturersListControl m_ManufacturersControl;

        /// <summary>
        /// Holds an ItemVariantPropertiesListControl; the field name drops the word Variant.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ItemVariantPropertiesListControl m_ItemPropertiesListControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IdentityTypesListControl m_IdentityTypeControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ExpensesListControl m_ExpensesListControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UserPaymentsControl m_UserPaymentsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ItemsListControl m_ItemsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ProductsListControl m_ProductControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DepositItemsListControl m_DepositItemsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ItemsNonStockListControl m_ItemsNonStockControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MyOrdersListControl m_MyOrdersControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CustomerOrdersListControl m_CustomerOrdersControl;

        /// <summary>
        /// The discount rule controls here are four distinct types: invoice, item, customer and
        /// customer-item. They sit beside a coupon rule control and a profit-margin item rule
        /// control, each in its own field.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private InvoiceDiscountRulesControl m_InvoiceDiscountControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ItemDiscountRulesControl m_ItemDiscountControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CustomerDiscountRulesControl m_CustomerDiscountControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CustomerItemDiscountRulesControl m_CustomerItemDiscountControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DiscountCouponRulesControl m_DiscountCouponRulesControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ProfitMarginItemRulesControl m_ProfitMarginItemRulesControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ItemSaleTaxRulesControl m_ItemSaleTaxRulesControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private InvoiceSaleTaxRulesControl m_InvoiceSaleTaxRulesControl;

        /// <summary>
        /// Holds a PropertyUnitSaleTaxRulesControl. The field name repeats Tax and omits Sale, so
        /// look up the type rather than the name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PropertyUnitSaleTaxRulesControl m_PropertyUnitTaxTaxRulesControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ItemPurchaseTaxRulesControl m_ItemPurchaseTaxRulesControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PurchaseOrdersListControl m_PurchaseOrdersListControl;

        /// <summary>
        /// Holds an ItemStockInventoryControl. The transfers, returns and audit stock controls that
        /// follow are each a separate type with a separate field.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ItemStockInventoryControl m_ItemStockControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ItemStockTransfersControl m_ItemStockTransfersControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ItemStockReturnsControl m_ItemStockReturnsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PurchaseReturnsListControl m_PurchaseReturnsControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ItemStockAuditControl m_ItemStockAuditControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private QuotationListControl m_QuotationControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private LanguageTextControl m_LanguageTextControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DiscountCouponsListControl m_DiscountCouponsListControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OwnerInvestmentsDrawingsListControl m_OwnerInvestmentDrawingListControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PropertiesAndEquipmentListControl m_PropertiesAndEquipmentListControl;

        /// <summary>
        /// Foreign currency appears as two controls, one for stock and one for the ledger, matching
        /// the two mainMenu_ACCOUNTING_FOREIGN_CURRENCY_ menu items.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ForeignCurrenciesStockControl m_ForeignCurrenciesStockControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ForeignCurrenciesLedgerControl m_ForeignCurrenciesLedgerControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DepositsSentToHeadOfficeListControl m_DepositsSentToHeadOfficeListControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TaxPaidOnPurchasesListControl m_TaxPaidOnPurchasesListControl;

        /// <summary>
        /// Tax collected is split into sales and salaries-and-wages controls, matching the two
        /// mainMenu_ACCOUNTING_TAX_COLLECTED_ menu items. Tax paid on purchases is its own control
        /// on the field above.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TaxCollectedOnSalesListControl m_TaxCollectedOnSalesListControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TaxCollectedOnSalariesAndWagesListControl m_TaxCollectedOnSalariesAndWagesListControl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private StartEndOfDayHistoryListControl m_StartEndOfDayHistoryListControl;

        /// <summary>
        /// Holds an AlertsAndNotificationsControl; unlike its neighbours, the field name has no
        /// Control suffix.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AlertsAndNotificationsControl m_AlertsAndNotifications;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private WebBrowserControl m_WebBrowserControl;

        /// <summary>
        /// Unlike the fields above it, this field and m_DarazControlPanel carry no
        /// DebuggerBrowsable attribute, so they stay visible in debugger variable windows. They are
        /// also declared outside the region.
        /// </summary>
        private ShopifyControlPanel m_ShopifyControlPanel;

        private DarazControlPanel m_DarazControlPanel;
        #endregion        

        /// <summary>
        /// An IContainer declared with no initializer, so it is null until assigned. When a
        /// Container is disposed, it disposes the components added to it.
        /// </summary>
        private System.ComponentModel.IContainer components;
    }
}
