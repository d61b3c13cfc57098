namespace ElteRio.LinkedPOS.AppContext
{
    /// <summary>
    /// SyncTracking.SyncFlag of a row queued for the other offices: 0 insert, 1 update, 2 delete,
    /// the same flags DbEntityList writes. The other names are those the business methods use.
    /// </summary>
    public enum enSyncFlag
    {
        Insert = 0,
        Update = 1,
        Deleted = 2,
        New = Insert, NEW = Insert, Create = Insert, Created = Insert, CreatedOfficForBackupOffice = Insert,
        DataEntry = Insert, SyncEntity = Insert, NotSynched = Insert, None = Insert, Waiting = Insert,
        PENDING = Insert, Accepted = Insert, FromServerToClient = Insert, IsSynced = Insert,
        Modified = Update, MODIFIED = Update, Changed = Update, UpdateEntity = Update, DataRectify = Update,
        EdittedOfficeForBackupOffice = Update,
    }

    /// <summary>
    /// SyncTracking.SyncEntityId: which table a queued row belongs to. The other names are those
    /// the business methods use for the same table.
    /// </summary>
    public enum enSyncEntity
    {
        Items = 1, ItemImages, ItemsCombo, Offices, ClientStations, HeadOfficeTransactions,
        RestaurantMenu, RestaurantMenuCategory, RestaurantMenuSecurity, RestaurantMenuSubCategory, RestaurantMenuSubCategoryItems,
        ItemStockReturns, ItemStockReturnDetails, RestuDepartments, RestuDepartmentItems, ItemsStockAudit, ItemsStockAuditDetails,
        TaxDefinitions, TaxEntities, UserDesignations, DiscountDefinitions, DiscountDefinitionProperties, DiscountEntities,
        ItemManufacturers, PropertyUnitTypes, ItemStockTransfers, ItemStockTransferDetails, UserRoles, UserRolePermissons,
        UserOffices, UserProfileRoles, UserAccounts, EFTSources, ItemDepartments, ItemSections, ItemDeptSecCatSubCat,
        ItemCategories, ItemSubCategories, LSTIdentityTypes, LSTPropertyValues, LSTUnitOfMeasure, LSTBanks, ItemBrands,
        ITEMS = Items, Item = Items, APIEntityItem = Items,
        ITEM_IMAGES = ItemImages, ItemsImage = ItemImages, APIEntityItemImage = ItemImages, ItemImageDefault = ItemImages,
        ItemCombos = ItemsCombo, ReturnStock = ItemStockReturns, ReturnStockDetail = ItemStockReturnDetails,
        SYNC_ENTITY_RESTU_DEPARTMENT = RestuDepartments, SYNC_ENTITY_RESTU_DEPT__ITEMS = RestuDepartmentItems,
        StockAudit = ItemsStockAudit, StockAuditDetail = ItemsStockAuditDetails,
        TAX_DEF = TaxDefinitions, Taxes = TaxDefinitions, TaxDefinitionSettingsEx = TaxDefinitions,
        TAX_ENTITY = TaxEntities, TaxesEntities = TaxEntities, TaxEntity = TaxEntities,
        UserDesignation = UserDesignations, itemstocktransfers = ItemStockTransfers, itemstocktransfersdetails = ItemStockTransferDetails,
        RolePermissons = UserRolePermissons, UsrAccounts = UserAccounts, ItemCategory = ItemCategories, ItemSubCategory = ItemSubCategories,
        F1071_LSTBank = LSTBanks, F1075_ItemBrand = ItemBrands,
    }

    /// <summary>
    /// Row keys of the Counters table (CDbContext.GetNextCounter/GetCurrentCounter/GetMaxCounter),
    /// one per numbering domain; the other names are those the business methods use.
    /// </summary>
    public enum enCounter
    {
        SaleOrderInvoiceNumber = 1, AccountRegistrationNo, DiscountCouponDefinitions, GiftVoucherDefinitions,
        PropertyReservationInvoiceNumber, DiscountCouponEarned, ClientStations, DeliveryOrders, Orders,
        OrganizationOffices, OrganizationRegions, PurchaseOrderNumber, Quotations, Expenses, SupplierAccountRegistrationNumber,
        Accounts, Accounts_Credit, Accounts_Debit, MobileMoneyAccounts, PropertiesAndEquipmentsPurchases,
        InvoiceNumer = SaleOrderInvoiceNumber, InvoiceNo = SaleOrderInvoiceNumber, SaleOrder = SaleOrderInvoiceNumber, OrderNumber = SaleOrderInvoiceNumber,
        ReceiptNumber = DiscountCouponEarned,
        DiscountCoupon = DiscountCouponEarned, DiscountCouponCounter = DiscountCouponEarned,
        DISCOUNT_COUPON_DEFINITION = DiscountCouponDefinitions, GIFTCARD_DEFINITION = GiftVoucherDefinitions,
        Regions = OrganizationRegions, Supplier_Account_Registration_Number = SupplierAccountRegistrationNumber,
    }

    public enum enYesNo { No = 0, Yes = 1 }

    /// <summary>
    /// AutoApply* flags of discount and tax definitions: a definition left unset applies by itself.
    /// </summary>
    public enum enRetailOptions { AutoApply = 1 }

    /// <summary>Operator names of a CDFilter.</summary>
    public enum enStringOperator { EqualTo }

    /// <summary>The head office is office 1.</summary>
    public enum enOffice { Head = 1 }

    /// <summary>ItemCodes.ItemCodeType.</summary>
    public enum enItemCodeType { Item = 0, AltCode = 1, OnScreen = 2 }

    /// <summary>Print job menu keys.</summary>
    public enum enGroupMenu { SalesDeskRetailSale = 1 }

    /// <summary>Back office permission ids (UserRolePermissons.PermissionIdFK).</summary>
    public enum enBackOfficePermissions : ushort { SystemAdministration = 1 }

    public enum enAuditActions { ITEM_ADDED, ITEM_MODIFIED }

    public enum enAuditEntity { BACKOFFICE }

    public enum enPropertyName { Color, Size }

    /// <summary>
    /// EntrySourceId values the business methods pass with their reads and saves of definitions,
    /// texts and lists.
    /// </summary>
    public enum enSQLStmtTable { DiscountDefinitionInvoice = 1, DiscountDefinitionItem, ProfitMarginDefinition, TaxDefinitionInvoice, TaxDefinitionItemPurchase, TaxDefinitionItemSale }
    public enum enDBTables { InvoiceDiscountDefinitions = 1, ItemDiscountDefinitions, CustomerDiscountDefinitions }
    public enum enJournalObjectTypes { CustomerAccount = 1 }
    public enum enEntityType { Accounts = 1 }
    public enum enPrintStringsId { SalesTaxPayableWithName = 1 }
    public enum enCacheObjects { DISSCOUNT_COUPON_DEFINITIONS = 1, GIFT_VOUCHER_DEFINITIONS }
    public enum enContentView { VMItemsPOS = 1 }
    public enum enProductType { Sku = 1 }
    public enum enLanguageCode { English = 1 }
    public enum enEntrySource { RoleMember = 1 }

    /// <summary>ProfitMarginDefinitions.ProfitMarginEntityType.</summary>
    public enum enProfitMarginEntityType { Account = 1 }

    /// <summary>Items.OnlineStatus.</summary>
    public enum enProductOnlineStatus { OutOfStock = 1 }

    /// <summary>Column lengths.</summary>
    public enum enColLen { TextIdLen = 50 }

    /// <summary>Text id prefixes.</summary>
    public enum enPluTextIdPrefix { RestuDepartment = 1 }

    /// <summary>Text id prefixes of LSTLanguageText rows.</summary>
    public enum enTextIds { RegionName = 1, UserDesignations }

    /// <summary>Which restaurant departments a read returns (CDbContext.GetRestuDepartments _IsActive).</summary>
    public enum enRec : byte { DisplayOnly = 0, Plain = 1 }

    public enum enOrderByType { END }

    /// <summary>Orders.MarkAsRead.</summary>
    public enum MarkedAsRead { MarkAsUnRead = 0 }

    /// <summary>Status of a stock return to head office.</summary>
    public enum ItemStockReturnStatus { Returned = 1 }

    /// <summary>Accounting sub head of the sales bank account.</summary>
    public enum enSubHead { SalesBank = 2 }

    /// <summary>Office ids.</summary>
    public enum enCountries { Spain = 1 }

    /// <summary>Property billing lines.</summary>
    public enum enPropertyBillingType { Debit = 0 }

    /// <summary>VMSystemJobs.NatureofSystemJobTypeIdFK.</summary>
    public enum enNatureofSystemJob { GenerateAutomatedPurchaseOrder = 1 }

    /// <summary>Modifier types that lower a restaurant line's price.</summary>
    public enum enRestuOrderItemModifierType { DiscountAmount = 100, DiscountPercentage = 101 }

    /// <summary>RestuOrders.OrderTypeIdFK.</summary>
    public enum enRestuOrderType { Standard = 0 }
}
