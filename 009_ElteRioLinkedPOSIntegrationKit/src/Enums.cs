/*
 * Defines the integer codes for accounting heads and entries, payment modes, discounts, taxes,
 * reservations, users, dialogs and display sizes. What gets stored and compared is each member's
 * number. Many members share a number with an earlier one, so they compare equal to it, Enum.Parse
 * accepts either name, and ToString on a shared value may return any of its names.
 * enAllowedPaymentMode and enPriceInclusiveTaxes are [Flags] bit sets combined with |. The three
 * account sub head enums set fresh values under each group comment, so a number only means
 * something within the group it came from.
 */
using System;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    /// <summary>
    /// DEBIT is 0, so a field of this type left at its default reads as a debit.
    /// </summary>
    public enum enAccountingEntryType
    {
        DEBIT = 0,
        CREDIT
    }

	public enum enAccountingStartEndOfDayEntryType
	{
		START = 0,
        END
	}

	/// <summary>
	/// Values restart at 1 under each group comment, so 1 is CURRENT_ASSETS, CURRENT_LIABILITIES,
	/// OWNERS_PARTNERS_STOCKHOLDERS_CAPITAL and more at once. The number only identifies a sub head
	/// beside the group it came from. No member is 0, so a default value names nothing here.
	/// </summary>
	public enum enAccountSubHeadType
	{
		//ASSETS
		CURRENT_ASSETS = 1,
		NON_CURRENT_ASSETS = 2,
		OTHER_ASSETS = 3,

		//LIABILITIES
		CURRENT_LIABILITIES = 1,
		NON_CURRENT_LIABILITIES = 2,
		/// <summary>
		/// Has no explicit value, so it follows NON_CURRENT_LIABILITIES at 2 and is 3, the same
		/// number as OTHER_ASSETS.
		/// </summary>
		OTHER_LIABILITIES,

		//EQUITIES
		OWNERS_PARTNERS_STOCKHOLDERS_CAPITAL = 1,
		DRAWINGS = 2,
		EARNINGS = 3,
		OTHER_EARNINGS = 4,

		//REVENUES
		SALES_OR_SERVICE_REVENUES = 1,
		ADVANCES_UNEARNED_REVENUES = 2,
		OTHER_REVENUES = 3,

		//EXPENSES
		OPERATING_EXPENSES = 1,
		NON_OPERATING_EXPENSES = 2,
		OTHER_EXPENSES = 3,

		//GOODS OR SERVICES SOLD
		COST_OF_GOODS_OR_SERVICES_SOLD = 1,
	}

	/// <summary>
	/// Runs 1 to 8 in declaration order, with no member at 0.
	/// </summary>
	public enum enAccountSubHeadTypeBranchAccount
	{
		BRANCH_STOCK_ACCOUNT = 1,
		GOODS_SENT_TO_BRANCH_ACCOUNT,
		BRANCH_CASH_ACCOUNT,
		BRANCH_DEBTORS_ACCOUNT,
		BRANCH_EXPENSES_ACCOUNT,
		BRANCH_FIXED_ASSETS_ACCOUNT,
		BRANCH_ADJUSTMENTS_ACCOUNT,
		PROFIT_AND_LOSS_ACCOUNT
	}

	/// <summary>
	/// Values restart at 1 under most group comments, and each unassigned member counts on from the
	/// one above it. NONE is the only 0. For example, CASH_AND_CASH_EQUIVALENT is 1 and
	/// TAXES_RECEIVABLE is 5, while LONG_TERM_INVESTMENTS is 1 again, so OTHER_ASSETS ends that run
	/// at 5.
	/// </summary>
	public enum enAccountSubHeadTypeSubType
	{
		NONE,
		//CURRENT ASSETS
		CASH_AND_CASH_EQUIVALENT,
		RECEIVABLES,
		INVENTORIES,
		PREPAID_EXPENSES_AND_DEPOSITS,
		TAXES_RECEIVABLE,

		//NON CURRENT ASSETS
		LONG_TERM_INVESTMENTS = 1,
		PROPERTIES_AND_EQUIPMENT,
		/// <summary>
		/// Is 3 here but 1 in enAccountSubHeadTypeSubTypeGroup, so the two members of the same name
		/// do not meet by integer cast.
		/// </summary>
		ACCUMULATED_DEPRECIATION,
		INTANGIBLE_ASSETS,
		
		//OTHER ASSETS
		OTHER_ASSETS,


		//CURRENT LIABILITIES
		PAYABLES = 1,
		ONLINE_PAYABLES,
		TAXES_PAYABLE,
		NOTES_PAYBLE,
		/// <summary>
		/// Closes the payables run at 5, with PAYABLES at 1.
		/// </summary>
		GIFT_CARDS_OUTSTANDING,

		//NON CURRENT LIABILITIES
		LONG_TERM_LOANS_NOTES_AND_BONDS_PAYABLE = 1,

		//OWNERS/PARTNERS/STOCKHOLDERS CAPITAL
		OWNERS_CAPITAL = 1,
		PARTNERS_CAPITAL,
		STOCKHOLDERS_CAPITAL,
		HEAD_OFFICE,
		GOODS_RECEIVED_FROM_HEAD_OFFICE,

		//DRAWINGS
		OWNERS_DRAWINGS = 1,

		//EARNINGS
		RETAINED_EARNINGS,
		/// <summary>
		/// RETAINED_EARNINGS has no explicit value, so it carries on from OWNERS_DRAWINGS as 2
		/// rather than starting a fresh run, and DIVIDENDS is 3.
		/// </summary>
		DIVIDENDS,

		//REVENUES
		PURCHASE_DISCOUNTS = 1,
		GAIN_ON_ASSET_DISPOSAL,
		INTEREST_INCOME,
		RENTAL_INCOME,
		COMMISSION_INCOME,
		OTHER_INCOME,
		/// <summary>
		/// Restarts at 1 although the run above reaches OTHER_INCOME at 6. From here SALES_RETURNS
		/// is 2 through LAYBY_FEE at 9, so each number from 1 to 6 names two members in this block.
		/// </summary>
		SALES = 1,
		SALES_RETURNS,
		SERVICES,
		SERVICES_RETURNS,
		DELIVERY_SERVICES,
		TIPS,
		SERVICE_CHARGES,
		FOREIGN_EXCHANGE_GAIN,
		LAYBY_FEE,

		/// <summary>
		/// Set to 5 explicitly, the same number as COMMISSION_INCOME and DELIVERY_SERVICES above.
		/// </summary>
		ADVANCES_UNEARNED = 5,

		//EXPENSES
		
		//BUSINESS
		SELLING_EXPENSES = 1,
		GENERAL_AND_ADMINISTRATIVE_EXPENSES,
		OTHER_EXPENSES,

		//NON BUSINESS
		PURCHASE_RETURNS = 2,
		/// <summary>
		/// PURCHASE_RETURNS starts at 2, not 1, so FINISHED_GOODS is 3.
		/// </summary>
		FINISHED_GOODS,

		//NON OPERATING
		LOSS_ON_ASSET_DISPOSAL = 1,
		INTEREST_PAID,
		DONATIONS,
		PENALTIES_AND_FINES,
		LEGAL_FEES,
		/// <summary>
		/// Is 6, counting on from LOSS_ON_ASSET_DISPOSAL at 1.
		/// </summary>
		TAXES
	}
	
	/// <summary>
	/// Values restart under the group comments and overlap across runs. NONE is 0, while
	/// OWNDER_CAPITAL_FOREIGN_CURRENCIES, CASH, CUSTOMERS, SUPPLIERS, PURCHASES and SALARIES are
	/// all 1. No member is 10, so a stored 10 fails Enum.IsDefined and prints as its digits.
	/// </summary>
	public enum enAccountSubHeadTypeSubTypeGroup
	{		
		NONE = 0,
		OWNDER_CAPITAL_FOREIGN_CURRENCIES = 1,
		//CURRENT ASSETS

		//CASH_AND_CASH_EQUIVALENT
		CASH = 1,
		PETTY_CASH,
		BANK_ACCOUNT,
		DEBIT_CARDS,
		CREDIT_CARDS,
		GIFT_VOUCHERS,
		MOBILE_MONEY,
		FOREIGN_CURRENCIES,
		/// <summary>
		/// Ends the run that starts with CASH at 1 at 9, with FOREIGN_CURRENCIES at 8 before it.
		/// </summary>
		EFT,

		//RECEIVABLES
		CUSTOMERS = 1,
		BRANCHES,

		//INVENTORIES		
		ADVANCES_TO_SUPPLIERS = 1,

		//PROPERTY AND EQUIPMENT
		ACCUMULATED_DEPRECIATION = 1,

		//OTHER ASSETS
		INVENTORIES_RETURNED_TO_SUPPLIERS = 1,
		
		//TAXES RECEIVABLE
		SALES_TAX_RECEIVABLE = 1,

		//INTANGIBLE ASSETS
		GOODWILL_OF_ACQUIRED_BUSINESSES = 1,
		PATENTS = 2,
		TRADEMARKS = 3,

		//CURRENT LIABILITIES

		//PAYABLES
		SUPPLIERS = 1,
		ONLINE_SUPPLIERS,
		SALARIES_PAYABLE,
		WAGES_PAYABLE,
		ADVANCES_FROM_CUSTOMERS,
		CUSTOMERS_LOYALTY_POINTS,

		//TAX PAYABLE
		SALES_TAX_PAYABLE = 3,
		FED_TAX_PAYABLE,
		STATE_TAX_PAYABLE,
		LOCAL_BODY_TAX_PAYABLE,
		OTHER_TAX_PAYABLE,

		//REVENUES

		//SALES_OR_SERVICE_REVENUES
		PURCHASES = 1,
		PURCHASE_RETURNS,
		SALE_DISCOUNTS,
		COUPON_DISCOUNTS,
		
		//OTHER_REVENUES
		BAD_DEBTS = 7,
		LOSS_OR_THEFT,
		BANK_CHARGES,
		DEBIT_CARD_CHARGES = 11,
		CREDIT_CARD_CHARGES,
		DEPRECIATION,
		CASH_SHORT_OVER,
		ITEM_NON_STOCK_PURCHASES,
		FOREIGN_EXCHANGE_LOSS,

		//EXPENSES

		//OPERATING EXPENSES
		SALARIES = 1,
		COMMISSIONS,
		BONUSES,
		WAGES,
		RENT,
		BILLS,
		REPAIR_AND_MAINTENANCE,
		OFFICE_SUPPLIES,
		ENTERTAINMENT,
		/// <summary>
		/// ENTERTAINMENT reaches 9 from SALARIES at 1. This jump to 11 leaves 10 unassigned, and
		/// DUES_AND_SUBSCRIPTIONS ends the run at 14.
		/// </summary>
		UTILITIES_EXPENSES = 11,
		ADVERTISING,
		AMORTIZATION,
		DUES_AND_SUBSCRIPTIONS,
	}

	/// <summary>
	/// ACTIVE is declared last, but Activated and Active can name it earlier because enum members
	/// may refer to later ones. All three are 1. AccountStatusIdPK (2) and AccountStatusName (3)
	/// are separate values.
	/// </summary>
	public enum enAccountStatus
	{
		DISABLED=0,
		// names the callers use
		Activated = ACTIVE,
		Active = ACTIVE,
		AccountStatusIdPK = 2,
		AccountStatusName = 3,
		ACTIVE=1
	}

	public enum enAccountType
	{
		SYSTEMACCOUNT=0,
		CUSTOMER=1,
		OFFLINESUPPLIER=2,
		// names the callers use
		SYSTEM = SYSTEMACCOUNT,
		Customer = CUSTOMER,
		SUPPLIER = OFFLINESUPPLIER,
		Supplier = OFFLINESUPPLIER,
		/// <summary>
		/// Unlike SUPPLIER and Supplier at 2, this alias is 3, the value of
		/// OFFLINESUPPLIER_AND_ONLINESUPPLIER, which is declared at the end.
		/// </summary>
		SUPPLIER_OFFLINE = OFFLINESUPPLIER_AND_ONLINESUPPLIER,
		AccountReceivable = 4,
		Clearance = 5,
		SalesBank = SYSTEMACCOUNT, // a mobile money account, stored as the bank accounts are
		Vendor = SYSTEMACCOUNT, // the sales tax payable account, stored with type 0 by the tax definition save too
		OFFLINESUPPLIER_AND_ONLINESUPPLIER=3
	}

	/// <summary>
	/// Each base mode is a single bit from 1 to 256, so modes combine with | and are tested with
	/// &amp; or HasFlag. None is 0, and HasFlag(None) is true for every value, so test it by
	/// equality.
	/// </summary>
	[Flags]
	public enum enAllowedPaymentMode
	{
		None=0,
        Cash = 1,
        DebitCard = 2,
        CreditCard = 4,
        Cheque = 8,
        Coupon = 16,
        Voucher = 32,
        MobileMoney = 64,
		Online = 128,
		EFT = 256,
		/// <summary>
		/// Defult, 327, is Cash, DebitCard, CreditCard, MobileMoney and EFT (1+2+4+64+256).
		/// DefultEx, 479, adds Cheque, Coupon and Online but not Voucher. All, 511, sets the nine
		/// bits from Cash to EFT.
		/// </summary>
		Defult = 327,
		DefultEx = 479,
		All = 511,
		// names the callers use
		cash = Cash,
		CASH = Cash,
		CASH_ONLY = Cash,
		CashAllowed = Cash,
		CashOnly = Cash,
		DebitCardAllowed = DebitCard,
		CreditCardAllowed = CreditCard,
		BankCheque = Cheque,
		CouponAllowed = Coupon,
		VoucherAllowed = Voucher,
		WalletAllowed = MobileMoney,
		OnlinePayment = Online,
		EFT_POS_Allowed = EFT,
		/// <summary>
		/// From here each new name takes a bit above All's nine, from 512 up to 524288. Masking
		/// with All drops these bits.
		/// </summary>
		BankAllowed = 512,
		BankDraft = 1024,
		BankTransfer = 2048,
		BankWire = 4096,
		BillToAccount = 8192,
		Card = 16384,
		ChangeReservationAmount = 32768,
		CustomerAccount = 65536,
		Nil = 131072,
		OnAccount = 262144,
		OtherFee = 524288,
		/// <summary>
		/// Shares Nil's bit, 131072, rather than None's 0, so HasFlag(Zero) is true only when that
		/// bit is set.
		/// </summary>
		Zero = Nil,
	}

	public enum enApplyFrequency
	{
		REPEAT = 0,
		ONETIME = 1
	}

    /// <summary>
    /// ApplyAllRules is 0 and so the default. The values 3 to 10 are each distinct, and none
    /// repeats 0 to 2.
    /// </summary>
    public enum enApplyPriority
    {
        ApplyAllRules = 0,
        ApplyThisRuleOnly,
        SkipThisApplyAllOtherRules,
        // names the callers use
        Exclusive = 3,
        FIRST = 4,
        FIRST_PRIORITY_RULES = 5,
        FirstApplyPriority = 6,
        Ineligible = 7,
        LAST = 8,
        SECOND_PRIORITY_RULES = 9,
        SecondApplyPriority = 10,
    }

    public enum enBadge
	{
		SILVER = 0,
		GOLD,
		PLATINUM,
		// names the callers use
		EndCustomer = 3,
		Reseller = 4,
		SuperReseller = 5,
		WholeSaler = 6,
	}
	
	public enum enCreationMode
	{
		AUTO = 0,
		MANUAL = 1,
	}

    public enum enCustomerType
    {
        OFFLINE = 0,
        ONLINE
    }

	/// <summary>
	/// Cancel is -1, so the default 0 reads as None, not a cancel. Layby is declared last but fills
	/// 5, between FxPayment (4) and PAYMENT_SPLIT_FX (6).
	/// </summary>
	public enum enDialogResult
	{
		Cancel = -1,
		None = 0,
		OK = 1,
        Payment = 2,
        SplitPayment = 3,
		FxPayment = 4,
		// names the callers use
		PAYMENT = Payment,
		Split = SplitPayment,
		Foreign = FxPayment,
		FX = FxPayment,
		PAYMENT_SPLIT_FX = 6,
		SaleOrder = 7,
		Layby = 5
	}

    public enum enDiscountCondition
	{
		/// <summary>
		/// The first three are 0 to 2, the same numbers as enBadge's SILVER, GOLD and PLATINUM, so
		/// a badge cast to this enum lands on its matching condition.
		/// </summary>
		IF_CUSTOMER_BADGE_IS_SILVER = 0,
		IF_CUSTOMER_BADGE_IS_GOLD = 1,
		IF_CUSTOMER_BADGE_IS_PLATINUM = 2,
		/// <summary>
		/// Has no explicit value and follows PLATINUM's 2, so it is 3. The next three members are 4
		/// to 6.
		/// </summary>
		IF_INVOICE_AMOUNT_IS_GREATER_THAN,
		IF_INVOICE_ITEMS_QUANTITY_IS_GREATER_THAN,
		IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN,
		IF_ITEM_QUANTITY_IS_GREATER_THAN,

		// names the callers use
		InvoiceAmountExceeds = IF_INVOICE_AMOUNT_IS_GREATER_THAN,
		OrderAmount = IF_INVOICE_AMOUNT_IS_GREATER_THAN,
		OrderQuantity = IF_INVOICE_ITEMS_QUANTITY_IS_GREATER_THAN,
		MinimumItemAmount = IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN,
		MinimumItemQuantity = IF_ITEM_QUANTITY_IS_GREATER_THAN,
		/// <summary>
		/// Refers ahead to IF_CUSTOMER_BADGE_IS_EMERALD, which is declared last as 7, so both are
		/// 7, one past IF_ITEM_QUANTITY_IS_GREATER_THAN at 6.
		/// </summary>
		EMERALD_MEMBER = IF_CUSTOMER_BADGE_IS_EMERALD,
		AdvancedConditions = 8,
		ALL_CUSTOMERS = 9,
		AmountEqualOrMore = 10,
		Distributor = 11,
		ForAllBadgesBasedOnPurchaseValueAfterDiscount = 12,
		ForBadgeEndCustomer = 13,
		ForBadgeReseller = 14,
		ForBadgeWholeSaler = 15,
		ForeignItem = 16,
		GreaterOrEquel = 17,
		ItemRetailGroup = 18,
		LIMITED_CUSTOMERS = 19,
		NotCustomerBased = 20,
		Over = 21,
		ProductQuantityExceeds = 22,
		QuantityEqualsOrMore = 23,
		QuantityOnly = 24,
		Retailer = 25,
		TotalOnly = 26,
		Wholesaler = 27,
		WithoutStampCard = 28,
		WithStampCard = 29,
		IF_CUSTOMER_BADGE_IS_EMERALD = 7
	}

	public enum enDiscountCouponStatus
	{
		ISSUED=0,
		APPLIED,
		EXPIRED,
		CANCELLED,
		// names the callers use
		Applied = APPLIED,
		/// <summary>
		/// Used is its own value, 4, not an alias of APPLIED at 1.
		/// </summary>
		Used = 4,
	}

	/// <summary>
	/// FIXED is 0 and PERCENT is 1 here, the reverse of enDiscountType. Converting between the two
	/// by integer swaps percent and fixed.
	/// </summary>
	public enum enDiscountCouponType
	{
		FIXED = 0,
		PERCENT = 1
	}

	/// <summary>
	/// PERCENT is 0 and so the default. FIXED_PRICE is declared last as 2, between FIXED (1) and
	/// DEVICE (3).
	/// </summary>
	public enum enDiscountType
	{
		PERCENT = 0,
		FIXED = 1,
		// names the callers use
		Percent = PERCENT,
		Percentage = PERCENT,
		PERCENTAGE = PERCENT,
		PercentageOff = PERCENT,
		Absolute = FIXED,
		Amount = FIXED,
		AmountOff = FIXED,
		Fixed = FIXED,
		LUMPSUM = FIXED,
		DEVICE = 3,
		Minus = 4,
		Plus = 5,
		FIXED_PRICE=2
	}

	public enum enDocumentType
	{
		CNIC,
		PASSPORT,
		DRIVING_LICENSE
	}

	public enum enItemStockAuditType
	{
		ALL = 0,
		IN_SHOP,
		IN_STOREROOM
	}

	public enum enJobExecType
	{
		AUTO = 0,
		// names the callers use
		Scheduled = AUTO, // the jobs RunSystemJobAuto runs (the job list shows 1 as Manual, else Auto)
		MANUAL = 1
	}

	/// <summary>
	/// The aliases from Paid to ReceiveFromSupplier fall onto PAYMENT (1) or RECEIPT (2) whatever
	/// party they name, so a comparison cannot tell PaidToCustomer from PaymentToSupplier. Only
	/// AdvanceReceiptAndPropertyBilling through SaleAdvancePayment, 3 to 11, are new values.
	/// </summary>
	public enum enPaymentReceiptMode
	{
		NONE = 0,
		PAYMENT,
		RECEIPT,
		// names the callers use
		Paid = PAYMENT,
		PAID_TO_CUSTOMER = PAYMENT,
		PAID_TO_SUPPLIER = PAYMENT,
		PaidToCustomer = PAYMENT,
		Payment = PAYMENT,
		payment = PAYMENT,
		PaymentPaid = PAYMENT,
		PaymentToCustomer = PAYMENT,
		PaymentToSupplier = PAYMENT,
		PaymentVoucher = PAYMENT,
		JustReceipt = RECEIPT,
		Receipt = RECEIPT,
		ReceiptFromCustomer = RECEIPT,
		ReceiptReceived = RECEIPT,
		ReceiptVoucher = RECEIPT,
		RECEIVE = RECEIPT,
		Received = RECEIPT,
		RECEIVED = RECEIPT,
		RECEIVED_FROM_CUSTOMER = RECEIPT,
		RECEIVED_FROM_SUPPLIER = RECEIPT,
		ReceivedAmount = RECEIPT,
		ReceivedFrom = RECEIPT,
		ReceivedFromCustomer = RECEIPT,
		ReceiveFromSupplier = RECEIPT,
		AdvanceReceiptAndPropertyBilling = 3,
		COMPLETE = 4,
		Customer = 5,
		Money = 6,
		PaymentReceipt = 7,
		PaymentReceiptVoucher = 8,
		PaymentToOrReceiptFromDialog = 9,
		ReceiveFromMe = 10,
		SaleAdvancePayment = 11,
	}

	public enum enPaymentReceiptParty
	{
		CUSTOMER = 0,
		SUPPLIER
	}

	public enum enPaymentReceivingMethod
	{
		CHEQUE=0,
		ONLINE_TRANSFER,
		// names the callers use
		Cheque = CHEQUE,
		OnlineTransfer = ONLINE_TRANSFER,
		EmployeeAccount = 2,
	}

	/// <summary>
	/// SaleTax and PurchaseTax are separate bits, and SalePurchaseTax (3) is both, so
	/// HasFlag(SaleTax) and HasFlag(PurchaseTax) are both true for it. Aliases can name
	/// SalePurchaseTax although it is declared last.
	/// </summary>
	[Flags]
	public enum enPriceInclusiveTaxes
    {
        None = 0,
        SaleTax = 1,
		PurchaseTax = 2,
		// names the callers use
		NoTax = None,
		InclusiveTaxSales = SaleTax,
		Sale = SaleTax,
		Sales = SaleTax,
		InclusiveTaxPurchases = PurchaseTax,
		Purchase = PurchaseTax,
		PurchasedPriceInclusiveTaxes = PurchaseTax,
		PurchaseAndSales = SalePurchaseTax,
		// the purchase price bit, the sale price bit, both or none, as the purchase window keeps them
		AdjustPrice = PurchaseTax,
		BothInclusiveExclusive = SalePurchaseTax,
		DoNotAdjustPrice = SaleTax,
		EnablePriceIncludesTaxes = SaleTax,
		InclusiveGroup = SalePurchaseTax,
		InclusiveIndividual = PurchaseTax,
		NoTaxesAdjustment = None,
		PriceInclusiveTaxes = SaleTax,
		Yes = SaleTax,
		SalePurchaseTax = 3
	}

	public enum enProfitMarginType
    {
        PERCENT = 0,
        FIXED = 1,
        // names the callers use
        ProfitMarginPercentage = PERCENT,
        ProfitMarginAmount = FIXED,
    }

	/// <summary>
	/// NotArrived and Open share RESERVED's 1, and Seated and the check-in names share OCCUPIED's
	/// 2, so comparing against them cannot tell them apart.
	/// </summary>
	public enum enPropertyReservationStatus
	{
		NONE=0,
		RESERVED,
		OCCUPIED,
		COMPLETED,
		CANCELLED,
		// names the callers use
		BookingConfirmed = RESERVED,
		Reserved = RESERVED,
		CheckedIn = OCCUPIED,
		CheckIn = OCCUPIED,
		STATUS_CHECKED_IN = OCCUPIED,
		CHECKED_OUT = COMPLETED,
		CheckedOut = COMPLETED,
		NotArrived = RESERVED,
		Open = RESERVED, // the floor plan marks these rooms reserved
		Seated = OCCUPIED, // the floor plan marks these rooms occupied
	}

	public enum enPropertyServiceFrequency
	{
		NONE=0,
		HOURLY,
		DAILY,
		WEEKLY,
		MONTHLY
	}

	public enum enPropertyUnitStatus
	{
		INACTIVE=0,
		ACTIVE
	}

	public enum enServiceChargesType
	{
		PERCENT = 0,
		FIXED = 1
	}

	/// <summary>
	/// Numbering starts at 8, so SMALLEST to LARGEST are 8 to 12 and match the digits in aliases
	/// such as _8, Size10 and Twelve. A default 0 names no size. Members from _100p to
	/// WindowsMedium are distinct values, 13 to 64.
	/// </summary>
	public enum enSize
	{
		SMALLEST=8,
		SMALL,
		MEDIUM,
		LARGE,
		LARGEST,
		// names the callers use
		_8 = SMALLEST,
		Eight = SMALLEST,
		enSize8 = SMALLEST,
		Size08 = SMALLEST,
		Size8 = SMALLEST,
		Smallest = SMALLEST,
		_9 = SMALL,
		enSize9 = SMALL,
		Nine = SMALL,
		Size09 = SMALL,
		Size9 = SMALL,
		Small = SMALL,
		_10 = MEDIUM,
		enSize10 = MEDIUM,
		Medium = MEDIUM,
		Size10 = MEDIUM,
		size10 = MEDIUM,
		Ten = MEDIUM,
		_11 = LARGE,
		Eleven = LARGE,
		enSize11 = LARGE,
		Large = LARGE,
		Size11 = LARGE,
		_12 = LARGEST,
		enSize12 = LARGEST,
		Largest = LARGEST,
		Size12 = LARGEST,
		Twelve = LARGEST,
		_100p = 13,
		_1024x768Pro = 14,
		_1024x768ProV6 = 15,
		_120p = 16,
		_1300x780Pro = 17,
		_1366x768Win8 = 18,
		_70p = 19,
		_800x600 = 20,
		_80p = 21,
		_90p = 22,
		_L = 23,
		Base = 24,
		eMediumLarge = 25,
		ExtraLarge = 26,
		extraLarge10x7 = 27,
		ExtraSmall = 28,
		Huge = 29,
		larger9x7 = 30,
		Middle = 31,
		MidLarge = 32,
		MidSmall = 33,
		Normal = 34,
		S110 = 35,
		S120 = 36,
		S130 = 37,
		S140 = 38,
		S150 = 39,
		SIZE100 = 40,
		Size105x80 = 41,
		Size105x80_Medium = 42,
		Size120x91 = 43,
		Size120x91_Large = 44,
		Size135x103 = 45,
		Size135x103_ExtraLarge = 46,
		Size150x114 = 47,
		Size150x114_Jumbo = 48,
		Size7 = 49,
		Size90x68 = 50,
		Size90x68_Small = 51,
		size_112x84 = 52,
		size_128x96 = 53,
		size_61x43 = 54,
		size_76x53 = 55,
		small8x6 = 56,
		smaller7x5 = 57,
		standard = 58,
		VSizeLarge = 59,
		VSizeLargest = 60,
		VSizeMedium = 61,
		VSizeSmall = 62,
		VSizeSmallest = 63,
		WindowsMedium = 64,
		NORMAL = Normal,
		normal = Normal,
	}

    /// <summary>
    /// EqualSplit has no explicit value, so it is 0 and the default.
    /// </summary>
    public enum enSplitPaymentType
    {
        EqualSplit,
        ItemSplit,
        // names the callers use
        EQUAL_SPLIT = EqualSplit,
        ITEM_SPLIT = ItemSplit,
    }

    public enum enTaxDefinationType
	{
		PERCENT = 0,
		FIXED = 1
	}

    /// <summary>
    /// ITEM (0) and PRODUCT (1) carry the same numbers as enItemType's ITEM and PRODUCT. InvoiceTax
    /// through Property are 2 to 6 and do not line up with enItemType's 2 and 3.
    /// </summary>
    public enum enTaxEntityType
	{
		ITEM = 0,
        PRODUCT = 1,
		// names the callers use
		InvoiceTax = 2,
		ItemTax = 3,
		Order = 4,
		OrderItem = 5,
		Property = 6,
	}

	/// <summary>
	/// PERCENT is 0 and FIXED is 1, as in enTaxDefinationType. The aliases name FIXED before its
	/// declaration at the end.
	/// </summary>
	public enum enTaxType
	{
		PERCENT = 0,
		// names the callers use
		Percent = PERCENT,
		Percentage = PERCENT,
		Rate = PERCENT,
		Amount = FIXED,
		Fixed = FIXED,
		FixedAmount = FIXED,
		IncludeAmount = FIXED, // the front desk adds the amount as it is
		IncludePercent = PERCENT, // the front desk adds a percent of the charge
		FIXED = 1
	}

	public enum enTimeAndAttendanceEntryType
	{		
		CLOCK_IN = 0,
		CLOCK_OUT,
		START_BREAK,
		END_BREAK
	}

	public enum enTransactionStatus
	{
		NEW = 0,
		APPROVED,
		REJECTED,
		CANCELLED
	}
	
	/// <summary>
	/// DISABLED is 0, so an unset value reads as disabled. DELETED is 4.
	/// </summary>
	public enum enUserStatus
	{
		DISABLED = 0,
		ACTIVE,
		LOCKED,
		BLOCKED,
		DELETED,
		// names the callers use
		Active = ACTIVE,
		Locked = LOCKED,
	}
	
	/// <summary>
	/// Price is 0 and so the default. ItemCodeAndPrice and ItemPrice equal it, and
	/// ItemCodeAndQuantity equals Quantity (1). PriceOrTotal (2) and TotalPrice (3) are distinct.
	/// </summary>
	public enum enWeighingScaleBarcodeContains
	{
		Price,
		Quantity,
		// names the callers use
		ItemCodeAndPrice = Price,
		ItemPrice = Price,
		ItemCodeAndQuantity = Quantity,
		PriceOrTotal = 2,
		TotalPrice = 3,
	}
}
