using System;

namespace ElteRio.LinkedPOS.IntegrationKit
{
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
	/// Values repeat for each main head, e.g. CURRENT_ASSETS and CURRENT_LIABILITIES are both 1; a
	/// sub head means something only together with enAccountMainHeadType, and Enum.ToString on 1
	/// may return either name.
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
		/// Follows NON_CURRENT_LIABILITIES, so it is 3.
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
	/// Values restart under each sub head; the group comments mark which sub head a value belongs
	/// to. NONE is 0 and CASH_AND_CASH_EQUIVALENT 1.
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
		ACCUMULATED_DEPRECIATION,
		INTANGIBLE_ASSETS,
		
		//OTHER ASSETS
		OTHER_ASSETS,


		//CURRENT LIABILITIES
		PAYABLES = 1,
		ONLINE_PAYABLES,
		TAXES_PAYABLE,
		NOTES_PAYBLE,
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
		DIVIDENDS,

		//REVENUES
		PURCHASE_DISCOUNTS = 1,
		GAIN_ON_ASSET_DISPOSAL,
		INTEREST_INCOME,
		RENTAL_INCOME,
		COMMISSION_INCOME,
		OTHER_INCOME,
		/// <summary>
		/// Restarts at 1 after OTHER_INCOME at 6; LAYBY_FEE ends up at 9.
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
		/// Shares 5 with COMMISSION_INCOME and SERVICE_CHARGES; the value is read only alongside
		/// its sub head.
		/// </summary>
		ADVANCES_UNEARNED = 5,

		//EXPENSES
		
		//BUSINESS
		SELLING_EXPENSES = 1,
		GENERAL_AND_ADMINISTRATIVE_EXPENSES,
		OTHER_EXPENSES,

		//NON BUSINESS
		PURCHASE_RETURNS = 2,
		FINISHED_GOODS,

		//NON OPERATING
		LOSS_ON_ASSET_DISPOSAL = 1,
		INTEREST_PAID,
		DONATIONS,
		PENALTIES_AND_FINES,
		LEGAL_FEES,
		TAXES
	}
	
	/// <summary>
	/// Values restart per sub-type, so many names share a number; look them up only together with
	/// the sub-type. OWNDER_CAPITAL_FOREIGN_CURRENCIES and CASH are both 1.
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
		/// Pinned at 11 after ENTERTAINMENT at 9, so 10 is unused here.
		/// </summary>
		UTILITIES_EXPENSES = 11,
		ADVERTISING,
		AMORTIZATION,
		DUES_AND_SUBSCRIPTIONS,
	}

	public enum enAccountStatus
	{
		DISABLED=0,
		ACTIVE=1
	}

	public enum enAccountType
	{
		SYSTEMACCOUNT=0,
		CUSTOMER=1,
		OFFLINESUPPLIER=2,
		OFFLINESUPPLIER_AND_ONLINESUPPLIER=3
	}

	/// <summary>
	/// Bit flags; combine with bitwise OR and test with HasFlag or a mask. All is 511, every bit
	/// from Cash to EFT.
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
		/// 327 is Cash, DebitCard, CreditCard, MobileMoney and EFT (1+2+4+64+256).
		/// </summary>
		Defult = 327,
		/// <summary>
		/// 479 is Defult plus Coupon, Voucher and Online (327+16+32+128); only Cheque is left out
		/// of All.
		/// </summary>
		DefultEx = 479,
		All = 511,
	}

	public enum enApplyFrequency
	{
		REPEAT = 0,
		ONETIME = 1
	}

    public enum enApplyPriority
    {
        ApplyAllRules = 0,
        ApplyThisRuleOnly,
        SkipThisApplyAllOtherRules
    }

    public enum enBadge
	{
		SILVER = 0,
		GOLD,
		PLATINUM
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

	public enum enDialogResult
	{
		/// <summary>
		/// Cancel is -1 so 0 stays None and positive values are outcomes to act on.
		/// </summary>
		Cancel = -1,
		None = 0,
		OK = 1,
        Payment = 2,
        SplitPayment = 3,
		FxPayment = 4,
		Layby = 5
	}

    /// <summary>
    /// The three badge checks are 0 to 2 and the amount and quantity checks 3 to 6; EMERALD is
    /// appended at 7 rather than beside the other badges so stored values do not shift.
    /// </summary>
    public enum enDiscountCondition
	{
		IF_CUSTOMER_BADGE_IS_SILVER = 0,
		IF_CUSTOMER_BADGE_IS_GOLD = 1,
		IF_CUSTOMER_BADGE_IS_PLATINUM = 2,
		IF_INVOICE_AMOUNT_IS_GREATER_THAN,
		IF_INVOICE_ITEMS_QUANTITY_IS_GREATER_THAN,
		IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN,
		IF_ITEM_QUANTITY_IS_GREATER_THAN,

		IF_CUSTOMER_BADGE_IS_EMERALD = 7
	}

	public enum enDiscountCouponStatus
	{
		ISSUED=0,
		APPLIED,
		EXPIRED,
		CANCELLED
	}

	public enum enDiscountCouponType
	{
		FIXED = 0,
		PERCENT = 1
	}

	public enum enDiscountType
	{
		PERCENT = 0,
		FIXED = 1,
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
		MANUAL = 1
	}

	public enum enPaymentReceiptMode
	{
		NONE = 0,
		PAYMENT,
		RECEIPT
	}

	public enum enPaymentReceiptParty
	{
		CUSTOMER = 0,
		SUPPLIER
	}

	public enum enPaymentReceivingMethod
	{
		CHEQUE=0,
		ONLINE_TRANSFER
	}

	/// <summary>
	/// SalePurchaseTax is 3, the union of SaleTax and PurchaseTax, so HasFlag(SaleTax) is true for
	/// it.
	/// </summary>
	[Flags]
	public enum enPriceInclusiveTaxes
    {
        None = 0,
        SaleTax = 1,
		PurchaseTax = 2,
		SalePurchaseTax = 3
	}

	public enum enProfitMarginType
    {
        PERCENT = 0,
        FIXED = 1,
    }

	public enum enPropertyReservationStatus
	{
		NONE=0,
		RESERVED,
		OCCUPIED,
		COMPLETED,
		CANCELLED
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
	/// Starts at 8, so SMALLEST to LARGEST are 8 to 12; 0 is not a member.
	/// </summary>
	public enum enSize
	{
		SMALLEST=8,
		SMALL,
		MEDIUM,
		LARGE,
		LARGEST
	}

    public enum enSplitPaymentType
    {
        EqualSplit,
        ItemSplit
    }

    public enum enTaxDefinationType
	{
		PERCENT = 0,
		FIXED = 1
	}

    public enum enTaxEntityType
	{
		ITEM = 0,
        PRODUCT = 1,
	}

	public enum enTaxType
	{
		PERCENT = 0,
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
	
	public enum enUserStatus
	{
		DISABLED = 0,
		ACTIVE,
		LOCKED,
		BLOCKED,
		DELETED
	}
	
	public enum enWeighingScaleBarcodeContains
	{
		Price,
		Quantity
	}
}
