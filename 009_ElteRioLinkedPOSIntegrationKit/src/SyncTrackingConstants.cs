/*
 * Maps table names to fixed integer ids: 1 through 102 with no gaps or repeats, plus 127 for the
 * command name. The values are compile-time constants, so code compiled against this class carries
 * the numbers themselves. Changing a value takes effect elsewhere only after that code is rebuilt,
 * and any id already stored under the old number no longer matches.
 */
namespace ElteRio.LinkedPOS.IntegrationKit
{
    /// <summary>
    /// As a static class it cannot be instantiated. Each const can serve as a switch case label or
    /// an attribute argument.
    /// </summary>
    public static class SyncTrackingConstants
    {
        /// <summary>
        /// Ids start at 1, so an int left at its default 0 matches no table here.
        /// </summary>
        public const int TABLE_ID_LedgerGeneral = 1;
        public const int TABLE_ID_LedgerStock = 2;
        public const int TABLE_ID_ItemStock = 3;
        /// <summary>
        /// Names with the SaleOrder prefix fill 4 through 14 in one block. The PurchaseOrder names
        /// follow at 15 through 20, and the Quotation names at 21 through 26.
        /// </summary>
        public const int TABLE_ID_SaleOrders = 4;
        public const int TABLE_ID_SaleOrderDiscounts = 5;
        public const int TABLE_ID_SaleOrderDiscountCoupons = 6;
        public const int TABLE_ID_SaleOrderTaxes = 7;
        public const int TABLE_ID_SaleOrderItems = 8;
        public const int TABLE_ID_SaleOrderItemDiscounts = 9;
        public const int TABLE_ID_SaleOrderItemTaxes = 10;
        public const int TABLE_ID_SaleOrdersReturned = 11;
        public const int TABLE_ID_SaleOrdersReturnedItems = 12;
        public const int TABLE_ID_SaleOrderOnHold = 13;
        public const int TABLE_ID_SaleOrderOnHoldItems = 14;
        public const int TABLE_ID_PurchaseOrders = 15;
        public const int TABLE_ID_PurchaseOrderExpenses = 16;
        public const int TABLE_ID_PurchaseOrderItems = 17;
        public const int TABLE_ID_PurchaseOrderItemTaxes = 18;
        public const int TABLE_ID_PurchaseOrdersReturned = 19;
        public const int TABLE_ID_PurchaseOrdersReturnedItems = 20;
        public const int TABLE_ID_Quotations = 21;
        public const int TABLE_ID_QuotationDiscounts = 22;
        public const int TABLE_ID_QuotationTaxes = 23;
        public const int TABLE_ID_QuotationItems = 24;
        public const int TABLE_ID_QuotationItemDiscounts = 25;
        public const int TABLE_ID_QuotationItemTaxes = 26;
        public const int TABLE_ID_Accounts = 27;
        public const int TABLE_ID_DiscountCouponsIssued = 28;
        public const int TABLE_ID_GiftVouchersSold = 29;
        public const int TABLE_ID_Items = 30;
        public const int TABLE_ID_ItemsCombo = 31;
        public const int TABLE_ID_ItemsStockAudit = 32;
        public const int TABLE_ID_ItemsStockAuditDetails = 33;
        public const int TABLE_ID_ItemVariants = 34;
        public const int TABLE_ID_OrderComments = 35;
        public const int TABLE_ID_OrderDeliveryAddress = 36;
        public const int TABLE_ID_OrderDeliveryDetails = 37;
        public const int TABLE_ID_OrderExpenses = 38;
        public const int TABLE_ID_OrderItems = 39;
        public const int TABLE_ID_OrderRoutes = 40;
        public const int TABLE_ID_Orders = 41;
        public const int TABLE_ID_OrdersReturned = 42;
        public const int TABLE_ID_OrdersReturnedItems = 43;
        public const int TABLE_ID_PropertiesAndEquipment = 44;
        public const int TABLE_ID_RestuOrderDiscountCoupons = 45;
        public const int TABLE_ID_RestuOrderDiscounts = 46;
        public const int TABLE_ID_RestuOrderItemDiscounts = 47;
        public const int TABLE_ID_RestuOrderItemModifiers = 48;
        public const int TABLE_ID_RestuOrderItems = 49;
        public const int TABLE_ID_RestuOrderItemTaxes = 50;
        /// <summary>
        /// The RestuOrder names take 45 through 52, but the RestuOrdersReturned names sit apart at
        /// 92 through 94. A range test on the id cannot select every table with that prefix.
        /// </summary>
        public const int TABLE_ID_RestuOrders = 51;
        public const int TABLE_ID_RestuOrderTaxes = 52;
        public const int TABLE_ID_DiscountDefinitions = 53;
        public const int TABLE_ID_TaxDefinitions = 54;
        public const int TABLE_ID_UserProfile = 55;
        public const int TABLE_ID_UserOffices = 56;
        public const int TABLE_ID_AccountingStartEndOfDay = 57;
        public const int TABLE_ID_AccountingStartEndOfDayCash = 58;
        public const int TABLE_ID_LSTLanguageText = 59;
        /// <summary>
        /// From 60 on, ids are not grouped by prefix. ItemStockTransfers is 60 and ItemBrands is
        /// 62, but ItemImages is 71 and ItemDepartments is 88.
        /// </summary>
        public const int TABLE_ID_ItemStockTransfers = 60;
        public const int TABLE_ID_ItemStockTransferDetails = 61;
        public const int TABLE_ID_ItemBrands = 62;
        public const int TABLE_ID_ItemCategories = 63;
        public const int TABLE_ID_ItemManufacturers = 64;
        public const int TABLE_ID_LSTUnitOfMeasure = 65;
        public const int TABLE_ID_OrgOffices = 66;
        public const int TABLE_ID_ItemSubCategories = 67;
        public const int TABLE_ID_LSTPropertyValues = 68;
        public const int TABLE_ID_BankAccounts = 69;
        public const int TABLE_ID_HeadOfficeTransactions = 70;
        public const int TABLE_ID_ItemImages = 71;
        public const int TABLE_ID_LSTProperties = 72;
        public const int TABLE_ID_ItemStockReturns = 73;
        public const int TABLE_ID_ItemStockReturnDetails = 74;
        public const int TABLE_ID_DiscountEntities = 75;
        public const int TABLE_ID_DiscountDefinitionProperties = 76;
        public const int TABLE_ID_TaxEntities = 77;
        public const int TABLE_ID_UserDesignations = 78;
        public const int TABLE_ID_UserProfileRoles = 79;
        public const int TABLE_ID_UserRolePermissons = 80;
        public const int TABLE_ID_UserRoles = 81;
        public const int TABLE_ID_LSTIdentityTypes = 82;
        public const int TABLE_ID_LSTBanks = 83;
        public const int TABLE_ID_LSTDebitCards = 84;
        public const int TABLE_ID_LSTCreditCards = 85;
        public const int TABLE_ID_LSTMobileMoneyProviders = 86;
        public const int TABLE_ID_LSTRoomTypes = 87;
        public const int TABLE_ID_ItemDepartments = 88;
        public const int TABLE_ID_ItemSections = 89;
        public const int TABLE_ID_ItemDeptSecCatSubCat = 90;
        public const int TABLE_ID_ProfitMarginDefinitions = 91;
        public const int TABLE_ID_RestuOrdersReturned = 92;
        public const int TABLE_ID_RestuOrderReturnedItems = 93;
        public const int TABLE_ID_RestuOrderReturnedItemModifiers = 94;
        public const int TABLE_ID_RestuMenuCategory = 95;
        public const int TABLE_ID_RestuMenu = 96;
        public const int TABLE_ID_RestuMenuSubCategory = 97;
        public const int TABLE_ID_RestuMenuSubCategoryItems = 98;
        public const int TABLE_ID_RestuMenuSecurity = 99;
        public const int TABLE_ID_RestuDepartments = 100;
        public const int TABLE_ID_RestuDepartmentMenu = 101;
        public const int TABLE_ID_LSTEFTSources = 102;

        /// <summary>
        /// Stands apart from the run 1 to 102, leaving 24 free ids, 103 to 126, for new names
        /// before they reach it.
        /// </summary>
        public const int TABLE_ID_Command = 127;
    }
}
