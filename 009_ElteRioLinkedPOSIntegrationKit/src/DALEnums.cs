namespace ElteRio.LinkedPOS.IntegrationKit
{	
	/// <summary>
	/// Starts at 1, so 0 is not a valid head type; GOODS_OR_SERVICES_SOLD is 6.
	/// </summary>
	public enum enAccountMainHeadType
	{
		ASSETS = 1,
		LIABILITIES,
		EQUITIES,
		REVENUES,
		EXPENSES,
		GOODS_OR_SERVICES_SOLD
	}

	public enum enAppliesTo
	{
		ALL = 0,
		SELECTED,
		CONDITIONAL,
		ADVANCED,
		// names the callers use
		All = ALL,
		SelectedItem = SELECTED,
		OrderConditions = CONDITIONAL,
	}

	/// <summary>
	/// Sunday to Saturday are 0 to 6, matching System.DayOfWeek, so a direct cast between the two
	/// is possible; EveryDay is 7 and None is pinned at 8.
	/// </summary>
	public enum enBackupDay
	{
		Sunday = 0,
		Monday,
		Tuesday,
		Wednesday,
		Thursday,
		Friday,
		Saturday,
		EveryDay,
		// names the callers use
		AnyDay = EveryDay,
		EVERY_DAY = EveryDay,
		None = 8
	}

    public enum enBackupSchedule
    {
        None,
        OnExit,
        OnStartup,
        // names the callers use
        OnLinkedPOSExit = OnExit,
        Daily = 3,
        END_OF_DAY = 4,
        START_OF_DAY = 5,
    }

	public enum enBackupTime
	{
		EveryTime = 0,
		BeforeSelectedTime,
		AfterSelectedTime,
		// names the callers use
		ANYTIME = EveryTime,
		BEFORE = BeforeSelectedTime,
		BeforeSlectedTime = BeforeSelectedTime,
		AFTER = AfterSelectedTime,
		AfterSlectedTime = AfterSelectedTime,
		Morning = 3,
	}

	public enum enCardType
	{
		CreditCard = 0,
		// names the callers use
		CREDIT = CreditCard,
		DEBIT = DebitCard,
		DebitCard = 1
	}

    /// <summary>
    /// Values are set explicitly because they are stored; keep them fixed.
    /// </summary>
    public enum enEntrySourceType
    {
        SALES_TERMINAL=0,
        ONLINE_ORDER=1,
        QUOTATION=2,
        EXPENSE=3,
        // names the callers use
        Quotation = QUOTATION,
        ManualDesktop = ONLINE_ORDER, // a sale order made from a customer's order keeps the order as its entry source
        PurchaseOrder = 6,
        System = 7,
        RESTAURANT_SALES_TERMINAL=4
    }

	public enum enGiftVoucherSoldStatus
	{
		NOT_USED = 0,
		REDEEMED,
		EXPIRED,
		CANCELLED
	}

	public enum enGiftVoucherType
	{
		FIXED = 0,
		PERCENT = 1,
		// names the callers use
		ClosedLoop = FIXED, // the voucher earned is the definition's amount
		OpenLoop = PERCENT, // the voucher earned is a percent of the sale
	}

	public enum enItemSalesReportType
	{
		ALL = 0,
		TAXABLE,
		TAX_EXEMPT,
		// names the callers use
		All = ALL,
		ALL_ITEMS = ALL,
		Taxable = TAXABLE,
		TaxSales = TAXABLE,
		WithTax = TAXABLE,
		NonTaxable = TAX_EXEMPT,
		TaxFreeSales = TAX_EXEMPT,
		WithoutTax = TAX_EXEMPT,
		BILLELEMENTALSSALESITEMS = 3,
		COMPACT = 4,
		ITEM_SALES_BY_BARCODE = 5,
		ITEM_WISE = 6,
		ItemLevel = 7,
	}

    public enum enItemSpecialSaleType
    {
        None = 0,
        Gift = 1,
        Sample = 2,
        Promotion = 3,
        Percent = 4,
        Fixed = 5,
        // names the callers use
        Normal = None,
        Regular = None,
        ItemSpecialGift = Gift,
        ItemSpecialSample = Sample,
        ItemSpecialPromotion = Promotion,
        ItemSpecialPercentDiscount = Percent,
        PercentDiscount = Percent,
        FixedDiscount = Fixed,
        ItemSpecialFixedDiscount = Fixed,
    }

    public enum enItemStockAuditStatus
    {
        OPEN = 0,
        COMPLETED,
        VERIFIED,
        APPROVED,
        CANCELLED,
        RECEIVED,
        // names the callers use
        Completed = VERIFIED, // Verify stores it; the audit window then offers Approve (status 2)
        Approved = APPROVED,
        Cancelled = CANCELLED,
        Pending = COMPLETED, // Complete stores it; the audit window then offers Verify (status 1)
    }

    public enum enItemStockTransferStatus
    {
        NONE=0,
        NEW,
        VERIFIED,
        APPROVED,
        CANCELLED,
        RECEIVED,
        DISPATCHED
    }

    /// <summary>
    /// ALL is 99 so it stays clear of real item types and can be appended to without a clash; it is
    /// a filter value, not a type to store.
    /// </summary>
    public enum enItemType
	{
		ITEM = 0,
        PRODUCT = 1,
		ITEM_NON_STOCK = 2,
		DEPOSIT_ITEM = 3,
		ALL = 99,
		// names the callers use
		Item = ITEM,
		Product = PRODUCT,
		ItemNonStock = ITEM_NON_STOCK,
		DepositItem = DEPOSIT_ITEM,
		_All = ALL,
		All = ALL,
		Any = ALL,
		BaseItem = ITEM,
		Both = 102, // a lookup filter, never stored: ItemLookupDialog lists stock and deposit items for it
		Combo = PRODUCT,
		ComboItem = PRODUCT,
		Deposit = DEPOSIT_ITEM,
		GoodItem = ITEM,
		GoodsWithStock = ITEM,
		InventoryItem = ITEM,
		ItemInventory = ITEM,
		ItemProduction = PRODUCT,
		ItemSales = 111,
		ItemService = ITEM_NON_STOCK,
		JovenNoInventory = ITEM_NON_STOCK,
		NON_STOCK = ITEM_NON_STOCK,
		NONE = ITEM,
		None = 116,
		NonSerial = 117,
		NonStockItem = ITEM_NON_STOCK,
		NORMAL = PRODUCT,
		NormalItem = ITEM,
		NotSet = 121,
		PackageServices = ITEM_NON_STOCK,
		PARENT_ITEM = ITEM,
		ProductForSale = PRODUCT,
		SELLABLE_ITEM = 125,
		SellableItem = ITEM,
		SERVICE = ITEM_NON_STOCK,
		Service = ITEM_NON_STOCK,
		Services = ITEM_NON_STOCK,
		Shippable = ITEM,
		Simple = ITEM,
		Standard = ITEM,
		Stockable = ITEM,
		TaxationOnly = 134,
		TranasctionOnly = 135,
		weighingscaleitems = 136,
		x_RESTURANT_MENU_ITEM_TYPES = ALL,
	}
	
	public enum enLaybyStatus
	{
		ACTIVE = 0,
        COMPLETED,
        CANCELLED,
        OVERDUE
	}

    /// <summary>
    /// Only one member so far, at 0.
    /// </summary>
    public enum enLedgerAccountType
    {
        // names the callers use
        Expense = 1,
        GENERAL_ADMINISTRATIVE_EXPENSES = 0
    }

    public enum enLedgerGeneralSourceType
    {
        LEDGER = 0,
        SALE_ORDER,
        PURCHASE_ORDER,
        SALE_RETURN,
        PURCHASE_RETURN,
        EXPENSE,
        OWNER_INVESTMENT,
        OWNER_WITHDRAWAL,
        LOST_BROKEN,
        PROPERTY_EQUIPMENT_PURCHASE,
        PROPERTY_EQUIPMENT_SALE,
        SALE_TAX_PAYABLE_PAID_TO_GOVT,
        START_END_OF_DAY,
        RESTAURANT_SALE_ORDER,
        STOCK_TRANSFER_TO_BRANCH,
        CASH_DEPOSITED_INTO_BANK_ACCOUNT_BY_BRANCH,
        CASH_SENT_BY_BRANCH,
        STOCK_RETURNED_BY_BRANCH,
        STOCK_TRANSFER,
        BRANCH_OPERATIONS,
        CASH_SENT_TO_HEAD_OFFICE,
        STOCK_RETURNED_TO_HEAD_OFFICE,
        WITHDRAWN_FROM_BANK,
        DEPOSITED_INTO_BANK,
        TRANSFER_BETWEEN_ACCOUNTS,
        ADVANCE_PAID_TO_SUPPLIER,
        SALARY,
        PROPERTY_BILL,
        FX_WITHDRAWN,
		LAYBY,
		SALE_EXCHANGE,
		// names the callers use
		SaleOrder = SALE_ORDER,
		PurchaseOrder = PURCHASE_ORDER,
		SaleOrderRet = SALE_RETURN,
		PropertyEquipmentPurchase = PROPERTY_EQUIPMENT_PURCHASE,
		PropertyEquipmentSale = PROPERTY_EQUIPMENT_SALE,
		SaleTaxPayablePayment = SALE_TAX_PAYABLE_PAID_TO_GOVT,
		StartOfDay = START_END_OF_DAY,
		RestuOrder = RESTAURANT_SALE_ORDER,
		ResturantOrder = RESTAURANT_SALE_ORDER,
		AdjustingEntry = LOST_BROKEN, // CreateLostBrokenEntries
		Food = 32,
		StockItem = SALE_ORDER, // the foreign currency taken on a sale order
    }

    public enum enLedgerStockSourceType
    {
        /// <summary>
        /// Member order fixes the stored values; insert new members only at the end.
        /// </summary>
        PRURCHASE=0,
        SALE,
        PRURCHASE_RETURN,
        SALE_RETURN,
        TRANSFERRED_TO_BRANCH,
        RETURNED_FROM_BRANCH,
        TRANSFERRED_FROM_HEAD_OFFICE,
        RETURNED_TO_HEAD_OFFICE,
        IMPORT_FROM_FILE,
        OVER_SOLD,
        START_END_OF_DAY,
        DEPOSIT_ITEM,
		SALE_EXCHANGE,
		// names the callers use
		inventory_transfer = TRANSFERRED_TO_BRANCH, // goods sent to a branch by head office
    }

	public enum enListType
	{
		BRAND,
		CATEGORY,
		MANUFECTURER,
		UNITOFMEASURE,
		IDENTITYTYPE
	}

	public enum enOrderDeliveryStatus
	{
		OPEN=0,
		ASSIGNED,
		DELIVERED,
		CANCELLED,
		UNDELIVERED,
		RETURNED,
		REJECTED,
		OUTFORDELIVERY,
		// names the callers use
		New = OPEN,
	}

	/// <summary>
	/// Unnumbered members run 0 to 3 in order; reordering changes stored values.
	/// </summary>
	public enum enOrderType
	{
		OFFLINE=0,
		ONLINE,
		GRN,
		PO4GRN,
		// names the callers use
		ALL = -1, // the reports' order-type dialog gives -1 for all types
		Delivery = GRN, // the GRNs taken against a purchase order
		DineIn = OFFLINE, // restaurant orders are offline orders (the reports filter 0 or 1)
		NEW_GOODS = OFFLINE, // a sale order made from a quotation
		OfflinePurchaseOrder = OFFLINE,
		OnStreetSales = 9,
		PO = OFFLINE, // PostOfflinePurchase stores every purchase with order type 0
		Purchase = OFFLINE,
		PurchaseOrder = OFFLINE,
		Retail = OFFLINE, // the purchase window's saved order, found again by its number before posting
		SALE_ORDER = OFFLINE, // the sales terminal stores every sale with order type 0
		SalesOrder = ONLINE, // an accepted customer order becomes a purchase order of type 1
	}

    public enum enOrgOfficeSaleDeskStatus
	{
		DISABLED = 0,
		ACTIVE,
		BLOCKED
	}

	public enum enPurchaseAutoOrderStatus
	{
		NEW,
		COMPLETED,
		CANCELLED,
		// names the callers use
		PENDING_START = NEW, // the auto-order job's new order, editable as a new one
	}

	public enum enPurchaseOrderSourceType
	{
		OFFLINE_ORDER = 0,
		ONLINE_ORDER,
		PURCHASE_ORDER
	}

	public enum enPurchaseOrderStatus
	{
		NONE = 0,
		NEW,
		PENDING,
		PROCESSING,
		DELIVERED,
		RETURNED,
		REJECTED,
		ACCEPTED,
		COMPLETED,
		CANCELLED,
		GRNCOMPLETED,
		// names the callers use
		New = NEW,
		Completed = COMPLETED,
		State_Completed = COMPLETED,
		Closed = COMPLETED,
		CtoR = 12,
		DRAFT = NEW, // a saved, not yet approved GRN, as the purchase window saves its orders
		Finalized = COMPLETED,
		Open = 15,
		_Open = Open,
	}
	
	public enum enQutationStatus
	{
		OPEN,
		SOLD,
		EXPIRED
	}

    /// <summary>
    /// NONE is 0, so an unset modifier reads as no modifier.
    /// </summary>
    public enum enRestuMenuModifiers
    {
        NONE,
        ADD,
        EXTRA,
        LIGHT,
        NO,
        FREE,
        // names the callers use
        None = NONE,
        Free = FREE,
        FreeItem = FREE,
        FREEOPT = FREE,
        Base = 6,
        Clear = NONE,
        Comments = 8,
        DESC = 9,
        INGREDIENT = 10,
        ITEM = 11,
        ItemEmbeddedModifier = 12,
        MAIN = 13,
        MOD = 14,
        OPT = 15,
        OPTION = 16,
        PIZZAINGREDIENTS = 17,
        Serve = NONE,
        SpecialDiscount = 19,
        Variants = 20,
    }

    public enum enRestuOrderFor
    {
        CUSTOMER = 0,
        PROPERTY,
        // names the callers use
        Property = PROPERTY,
        RestuServiceRequest = 2,
        Room = 3,
    }

    public enum enRestuOrderSourceType
    {
        TakeAway=0,
        Delivery,
        TableService,
        RoomService,
        // names the callers use
        TAKE_AWAY = TakeAway,
        Takeaway = TakeAway,
        DELIVERY = Delivery,
        DeliveryApp = Delivery,
        DeliveryService = Delivery,
        HomeDelivery = Delivery,
        DINE_IN = TableService,
        DineIn = TableService,
        Dinein = TableService,
        DiningIn = TableService,
        Dinning = TableService,
        DINNING_TABLE = TableService,
        RestaurantTable = TableService,
        TableDineIn = TableService,
        POS_ROOM = RoomService,
        Room = RoomService,
        ROOM = RoomService,
        ROOM_SERVICE = RoomService,
        BarOrder = 4,
        CallServer = TakeAway, // the take-away pickup list
        CounterDineIn = 6,
        DelayedOrder = 7,
        DriveThru = 8,
        E_Commerce = 9,
        FoodCart = 10,
        POS = 11,
        POS_CUST_SCREEN = 12,
        POS_TABLE_SIDING = 13,
        POS_TAKEOUT_DELIVERY = 14,
        Property = RoomService, // the front desk's room orders
        QRCodeOrder = 16,
        Restaurant = TableService, // the floor plan's table orders
        WALK_IN = 18,
    }

    public enum enRestuOrderStage
    {
        ORDER = 0,
        PREPARING,
        PICKUP,
        DELIVERY,
        SERVED,
        COMPLETED,
        PREPARED,
		CANCELLED,
		REJECTED,
		OUT_OF_STOCK,
		// names the callers use
		CreateOrder = ORDER,
		_SentToKitchen = PREPARING,
		Kitchen = PREPARING,
		KITCHEN = PREPARING,
		KitchenStage = PREPARING,
		OnKitchen = PREPARING,
		Prepare = PREPARING,
		_Served = SERVED,
		Serve = SERVED,
		Served = SERVED,
		Completed = COMPLETED,
		_Ready = PREPARED,
		_Preview = ORDER, // a new table order
		ConfirmAndWaitForPayment = DELIVERY, // the delivery list: orders out for delivery
		Dispatched = DELIVERY,
		None = ORDER,
		Open = ORDER,
		Select = ORDER, // a new table order
    }

    /// <summary>
    /// ALL is 10, apart from real statuses, for use as a filter.
    /// </summary>
    public enum enRestuOrderStatus
    {
        OPEN = 0,
        COMPLETED,
        CANCELLED,
        // names the callers use
        Active = COMPLETED,
        InProcess = OPEN,
        NEW = OPEN,
        Open = OPEN,
        Pending = OPEN,
        Completed = COMPLETED,
        SALE_COMPLETE = COMPLETED,
        VoidSale = CANCELLED,
        None = OPEN,
        ALL = 10
    }

	public enum enReturnType
	{
		SALERETURN,
		PURCHASERETURN
	}

	/// <summary>
	/// Same values as enRestuOrderSourceType, so casting between the two keeps the meaning.
	/// </summary>
	public enum enSaleOrderSourceType
	{
		TakeAway = 0,
		Delivery,
		TableService,
		RoomService
	}

	public enum enSaleOrderStatus
	{
		OPEN = 0,
        COMPLETED,
		CANCELLED,
		LAYBYCOMPLETED,
		// names the callers use
		HoldInvoice = OPEN,
		ClosedInvoice = COMPLETED,
		Completed = COMPLETED,
		LaybyCompleted = LAYBYCOMPLETED,
	}

	

	public enum enSignInMode
	{
		NONE = 0,
		SIGNINID,
		PINCODE,
		FINGERPRINT,
		FACE,
		MSC,
		// names the callers use
		Normal = SIGNINID,
		SignIn = SIGNINID,
		PinCode = PINCODE,
		FingerPrint = FINGERPRINT,
		Face = FACE,
		MagneticStripeCard = MSC,
		Exit = 6,
	}

	public enum enView
	{
		SIMPLE = 0,
		IMAGES,
		IMAGEGROUPS,
		// names the callers use
		_Buttons = 3,
		_Buttons_With_Groups = 4,
		_POS = 5,
		Charge = 6,
		Classic = 7,
		ClientOrderTaking = 8,
		Default = 9,
		Fancy = 10,
		grid = 11,
		IconView = 12,
		ItemsGridOnly = 13,
		ItemsGroupsPanelAndItemsGrid = 14,
		ListView = 15,
		NEW = 16,
		NONE = 17,
		View1 = 18,
	}
}
