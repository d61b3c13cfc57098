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
		ADVANCED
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
		None = 8
	}

    public enum enBackupSchedule
    {
        None,
        OnExit,
        OnStartup
    }

	public enum enBackupTime
	{
		EveryTime = 0,
		BeforeSelectedTime,
		AfterSelectedTime,
	}

	public enum enCardType
	{
		CreditCard = 0,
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
	}

	public enum enItemSalesReportType
	{
		ALL = 0,
		TAXABLE,
		TAX_EXEMPT,
	}

    public enum enItemSpecialSaleType
    {
        None = 0,
        Gift = 1,
        Sample = 2,
        Promotion = 3,
        Percent = 4,
        Fixed = 5,
    }

    public enum enItemStockAuditStatus
    {
        OPEN = 0,
        COMPLETED,
        VERIFIED,
        APPROVED,
        CANCELLED,
        RECEIVED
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
		SALE_EXCHANGE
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
		SALE_EXCHANGE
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
		OUTFORDELIVERY
	}

	/// <summary>
	/// Unnumbered members run 0 to 3 in order; reordering changes stored values.
	/// </summary>
	public enum enOrderType
	{
		OFFLINE=0,
		ONLINE,
		GRN,
		PO4GRN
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
		CANCELLED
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
		GRNCOMPLETED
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
        FREE
    }

    public enum enRestuOrderFor
    {
        CUSTOMER = 0,
        PROPERTY
    }

    public enum enRestuOrderSourceType
    {
        TakeAway=0,
        Delivery,
        TableService,
        RoomService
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
		OUT_OF_STOCK
    }

    /// <summary>
    /// ALL is 10, apart from real statuses, for use as a filter.
    /// </summary>
    public enum enRestuOrderStatus
    {
        OPEN = 0,
        COMPLETED,
        CANCELLED,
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
		LAYBYCOMPLETED
	}

	

	public enum enSignInMode
	{
		NONE = 0,
		SIGNINID,
		PINCODE,
		FINGERPRINT,
		FACE,
		MSC
	}

	public enum enView
	{
		SIMPLE = 0,
		IMAGES,
		IMAGEGROUPS
	}
}
