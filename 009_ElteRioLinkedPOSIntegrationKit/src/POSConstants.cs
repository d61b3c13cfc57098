/*
 * Holds the fixed values shared across the point-of-sale integration: string codes for payment
 * modes, ledger entry types, order statuses and setting names, small integer ids for discount and
 * tax kinds, text entry sources and counters, and prebuilt objects for default roles,
 * designations, organisation units, order statuses, transitions, decisions, accounting heads,
 * accounts and permissions. No method is declared; const members are copied into each calling
 * assembly when that assembly is compiled, while static readonly members are built once, in the
 * order they appear, when the class is initialised. Several readonly objects pass ENGLISH to their
 * constructors, so it has to stay declared above them. AppInfo is the only member that can be
 * reassigned, and it stays null until other code stores a value.
 */
using ElteRio.Common;
using System.Collections.Generic;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public partial class POSConstants
    {
        /// <summary>
        /// Held as a const, so any other assembly that reads it gets the literal copied in at its
        /// own compile time; after a change here every dependent assembly must be rebuilt, or it
        /// keeps the old two-letter code.
        /// </summary>
        public const string COUNTRY_ISO = "GB";
        /// <summary>
        /// The application font and the button font are separate constants that hold the same
        /// family name, so either one can be changed without affecting text drawn with the other.
        /// </summary>
        public const string APP_FONT_NAME = "Microsoft Sans Serif";
        public const string BUTTON_FONT_NAME = "Microsoft Sans Serif";
        /// <summary>
        /// This is the only member here that is neither const nor readonly. It is null until some
        /// code stores an instance, and whatever is stored is shared by every caller in the
        /// process, so readers cannot assume it has been set.
        /// </summary>
        public static CAppInfo AppInfo;
        /// <summary>
        /// The GUID-shaped identifier is kept as text, not as a Guid. Comparing it with == is
        /// ordinal and case-sensitive, so the same GUID written in lower case would not be equal,
        /// whereas parsing both sides with Guid.Parse would treat them alike.
        /// </summary>
        public const string AppId = "FB25EF3D-5525-4641-AAF7-4F93744D917E";
        /// <summary>
        /// The name is matched only as an exact string, including the space between its two words
        /// and the capital letters.
        /// </summary>
        public const string LINKEDPOS_SERVICE_NAME = "LinkedPOS Service";

        /// <summary>
        /// Page size of 25. If records are split by it, 60 records need (60 + 25 - 1) / 25 = 3
        /// pages in integer arithmetic, with 10 on the last page; zero records give zero pages by
        /// the same formula.
        /// </summary>
        public const int RECORD_COUNT_PER_PAGE = 25;
        /// <summary>
        /// The default quantity of one is an int, so it cannot express a fractional amount, even
        /// though a separate setting key governs digits after the decimal in quantities.
        /// </summary>
        public const int DEFAULT_SELL_QUANTITY = 1;

        /// <summary>
        /// This fixed workflow id of 1 is unrelated to COUNTER_WORKFLOW_ID, which is 4 and selects
        /// a counter, so the two must not be swapped even though both names mention workflows.
        /// </summary>
        public const int MY_ORDER_WORKFLOW_ID = 1;

        /// <summary>
        /// A bare name with no directory or extension; any full path or resource lookup built from
        /// it has to add the directory and extension itself.
        /// </summary>
        public const string DEFAULT_IMAGE = "DefaultImage";
        /// <summary>
        /// A directory name only, with no separator, so it has to be joined to a base folder before
        /// use; Path.Combine does that without doubling separators.
        /// </summary>
        public const string DIRECTORY_QRCODES = "QRCodes";

        //trans types
        public const string PAYMENT_MOD_CASH = "Cash";
        /// <summary>
        /// The PAYMENT_MOD values are readable text with spaces, such as Debit Card, whereas the
        /// PAYMENT_TYPE values below join the words, such as DebitCard; only Cash and Cheque are
        /// spelled the same in both families.
        /// </summary>
        public const string PAYMENT_MOD_DEBITCARD = "Debit Card";
        public const string PAYMENT_MOD_CREDITCARD = "Credit Card";
        public const string PAYMENT_MOD_CHEQ = "Cheque";
        /// <summary>
        /// Voucher and Partial exist only as modes; no PAYMENT_TYPE value matches either, so a
        /// mapping from mode to type has no target for these two.
        /// </summary>
        public const string PAYMENT_MOD_VOCUHER = "Voucher";
        public const string PAYMENT_MOD_PARTIAL = "Partial";
        /// <summary>
        /// Same text as PAYMENT_MOD_CASH, so a stored Cash value compares equal to both constants
        /// and cannot show which family it came from.
        /// </summary>
        public const string PAYMENT_TYPE_CASH = "Cash";
        public const string PAYMENT_TYPE_DEBIT_CARD = "DebitCard";
        public const string PAYMENT_TYPE_CREDIT_CARD = "CreditCard";
        /// <summary>
        /// Mobile money, digital money and EFT appear only as types; the mode list above has no
        /// entries for them.
        /// </summary>
        public const string PAYMENT_TYPE_MOBILE_MONEY = "MobileMoney";
        public const string PAYMENT_TYPE_DIGITAL_MONEY = "DigitalMoney";
        public const string PAYMENT_TYPE_CHEQUE = "Cheque";
        public const string PAYMENT_TYPE_EFT = "EFT";
        /// <summary>
        /// Unlike the other type values, its text is the field name itself in upper case with
        /// underscores, so it can never equal any of the payment type values listed above it.
        /// </summary>
        public const string PAYMENT_TYPE_GROUP = "PAYMENT_TYPE_GROUP";

        //Entity types
        public const string ENTITY_TYPE_CUSTOMER = "Customer";
        /// <summary>
        /// Both entity types are singular, while the accounts named Customers and Suppliers further
        /// down are plural, so an entity type cannot be used to find those accounts by display
        /// text.
        /// </summary>
        public const string ENTITY_TYPE_SUPPLIER = "Supplier";

        //ledger entry source
        public const string LEDGER_ENTRY_SOURCE_SALEORDER = "Sale Order";
        /// <summary>
        /// Ledger sources are written in title case with spaces. LEDGER_ENTRY_SOURCE_EXPENSES is
        /// declared further down among the entry types, so a complete set of sources must include
        /// it along with these three.
        /// </summary>
        public const string LEDGER_ENTRY_SOURCE_PURCHASEORDER = "Purchase Order";
        public const string LEDGER_ENTRY_SOURCE_INTERNAL_PURCHASE = "Internal Purchase";

        public const string LEDGER_ENTRY_TYPE_NONE_SALE = "Cash Sale";
        /// <summary>
        /// From Cash Sale down to EFT Sale every sale entry type ends in the word Sale; Credit
        /// Recovery is the exception, so a suffix test would leave it out of any set of
        /// sale-related types.
        /// </summary>
        public const string LEDGER_ENTRY_TYPE_CASH_SALE = "Cash Sale";
        public const string LEDGER_ENTRY_TYPE_DEBITCARD_SALE = "Debit Card Sale";
        public const string LEDGER_ENTRY_TYPE_CREDITCARD_SALE = "Credit Card Sale";
        public const string LEDGER_ENTRY_TYPE_CHEQUE_SALE = "Cheque Sale";
        public const string LEDGER_ENTRY_TYPE_COUPON_SALE = "Coupon Sale";
        public const string LEDGER_ENTRY_TYPE_VOUCHER_SALE = "Voucher Sale";
        /// <summary>
        /// Whole-value comparison matters in this group: a substring test for Credit would match
        /// Credit Card Sale, Credit Sale, Credit Recovery, Credit Purchase and Partial Credit
        /// Purchase alike.
        /// </summary>
        public const string LEDGER_ENTRY_TYPE_CREDIT_SALE = "Credit Sale";
        public const string LEDGER_ENTRY_TYPE_PARTIAL_SALE = "Partial Sale";
        public const string LEDGER_ENTRY_TYPE_MOBILE_MONEY_SALE = "Mobile Money Sale";
        public const string LEDGER_ENTRY_TYPE_EFT_SALE = "EFT Sale";
        public const string LEDGER_ENTRY_TYPE_CREDIT_RECOVERY = "Credit Recovery";

        /// <summary>
        /// Every purchase entry type from here to Partial Credit Purchase ends in the word
        /// Purchase, and the plain Purchase value is the last word of all the others, so a suffix
        /// test for Purchase matches each of them.
        /// </summary>
        public const string LEDGER_ENTRY_TYPE_CREDIT_PURCHASE = "Credit Purchase";
        public const string LEDGER_ENTRY_TYPE_DEBIT_PURCHASE = "Debit Purchase";
        public const string LEDGER_ENTRY_TYPE_CHEQUE_PURCHASE = "Cheque Purchase";
        public const string LEDGER_ENTRY_TYPE_CASH_PURCHASE = "Cash Purchase";
        public const string LEDGER_ENTRY_TYPE_MOBILE_MONEY_PURCHASE = "Mobile Money Purchase";
        public const string LEDGER_ENTRY_TYPE_PURCHASE = "Purchase";
        public const string LEDGER_ENTRY_TYPE_PARTIAL_CREDIT_PURCHASE = "Partial Credit Purchase";
        /// <summary>
        /// Purchase Return and Sale Return end in neither Purchase nor Sale, so the suffix tests
        /// that fit the lists above do not pick up the return types.
        /// </summary>
        public const string LEDGER_ENTRY_TYPE_PURCHASE_RETURN = "Purchase Return";
        public const string LEDGER_ENTRY_TYPE_SALE_RETURN = "Sale Return";
        /// <summary>
        /// Declared among the entry types, but by its name it belongs with the three ledger entry
        /// sources above.
        /// </summary>
        public const string LEDGER_ENTRY_SOURCE_EXPENSES = "Expenses";
        /// <summary>
        /// From here to the print keys, most values are setting names in PascalCase rather than
        /// data; == compares them case-sensitively, so LanguageISO and LanguageIso would be
        /// different keys.
        /// </summary>
        public const string LANGUAGE_ISO = "LanguageISO";
        public const string LANGUAGE = "Language";
        /// <summary>
        /// Unlike its neighbours this is a value, not a key name: the text English matches the
        /// second argument given to ENGLISH further down, while the culture code en is kept
        /// separately in DEFAULT_LANGUAGE_CULTURE.
        /// </summary>
        public const string DEFAULT_LANGUAGE = "English";
        public const string LANGUAGE_RTL = "LanguageRTL";
        /// <summary>
        /// Holds only the name of the setting; no license value is stored in the class.
        /// </summary>
        public const string LICENSE_KEY = "LicenseKey";
        public const string BUSINESS_NAME = "BusinessName";
        public const string BUSINESS_PHONE = "BusinessPhone";
        public const string EMAIL = "Email";
        public const string BUSINESS_FAX = "BusinessFax";
        /// <summary>
        /// There are three separate precision keys, for plain numbers, amounts and quantities, so
        /// an amount and a quantity may be rounded to different digit counts; reading the wrong key
        /// gives the other kind's precision.
        /// </summary>
        public const string DIGITS_AFTER_DECIMAL_IN_NUMBER = "DigitsAfterDecimalInNumber";
        public const string DIGITS_AFTER_DECIMAL_IN_AMOUNT = "DigitsAfterDecimalInAmount";
        public const string DIGITS_AFTER_DECIMAL_IN_QUANTITY = "DigitsAfterDecimalInQuantity";
        /// <summary>
        /// Date-time, date and time formats are three independent keys; none of their values is
        /// derived from another within the class.
        /// </summary>
        public const string DATE_TIME_FORMAT = "DateTimeFormat";
        public const string DATE_FORMAT = "DateFormat";
        public const string TIME_FORMAT = "TimeFormat";
        /// <summary>
        /// Both inventory display keys begin with ShowInventoryItem, so a prefix search on that
        /// text returns both.
        /// </summary>
        public const string SHOW_INVENTORY_ITEMS_PER_ROW = "ShowInventoryItemsPerRow";
        public const string SHOW_INVENTORY_ITEM_ADVANCED = "ShowInventoryItemAdvanced";
        /// <summary>
        /// Discounts and taxes each have a percent key and a fixed key, four keys in all, so a
        /// percent value and a fixed value can be stored side by side for the same invoice setting.
        /// </summary>
        public const string INVOICE_DISCOUNT_PERCENT = "InvoiceDiscountPercent";
        public const string INVOICE_DISCOUNT_FIXED = "InvoiceDiscountFixed";
        public const string INVOICE_TAX_PERCENT = "InvoiceTaxPercent";
        public const string INVOICE_TAX_FIXED = "InvoiceTaxFixed";
        /// <summary>
        /// The name of the setting that holds the current user's unique id; the id itself is not
        /// kept in the class.
        /// </summary>
        public const string CURRENT_USER_UNIQUE_ID = "CurrentUserUniqueId";
        /// <summary>
        /// CustomerOrder and MyOrder are joined words, whereas the online order list types below
        /// are CUSTOMER ORDER and MY ORDER in upper case with a space, so values from one group
        /// never equal values from the other.
        /// </summary>
        public const string COMMENT_OWNER_TYPE_CUSTOMER_ORDER = "CustomerOrder";
        public const string COMMENT_OWNER_TYPE_MY_ORDER = "MyOrder";
        /// <summary>
        /// Invoice printing has four keys and report printing three: only invoices have a printing
        /// size key in addition to the paper size key.
        /// </summary>
        public const string INVOICE_PRINTER_NAME = "InvoicePrinterName";
        public const string INVOICE_PRINTING_PAPER_SIZE = "InvoicePrintingPaperSize";
        public const string INVOICE_PRINTING_SIZE = "InvoicePrintingSize";
        public const string INVOICE_PRINT_PPEVIEW_OPTION = "InvoicePrintPreviewOption";
        /// <summary>
        /// This value starts with Report, while the report keys that follow start with Reports, so
        /// the stored names cannot be derived from the field names by a rule; each literal has to
        /// be copied exactly.
        /// </summary>
        public const string REPORTS_PRINTER_NAME = "ReportPrinterName";
        public const string REPORTS_PRINTING_PAPER_SIZE = "ReportsPrintingPaperSize";
        public const string REPORTS_PRINT_PPEVIEW_OPTION = "ReportsPrintPreviewOption";
        /// <summary>
        /// Greetings and terms keys come in pairs for four kinds of document: sale order,
        /// restaurant sale order, quotation and property order; every one of the eight values ends
        /// in Text.
        /// </summary>
        public const string REPORTS_SALE_ORDER_GREETINGS = "SaleOrderGreetingsText";
        public const string REPORTS_SALE_ORDER_TERMS_AND_CONDITIONS = "SaleOrderTermsAndConditionsText";
        public const string REPORTS_RESTU_SALE_ORDER_GREETINGS = "RestaurantSaleOrderGreetingsText";
        public const string REPORTS_RESTU_SALE_ORDER_TERMS_AND_CONDITIONS = "RestaurantSaleOrderTermsAndConditionsText";
        public const string REPORTS_QUOTATION_GREETINGS = "QuotationsGreetingsText";
        public const string REPORTS_QUOTATION_TERMS_AND_CONDITIONS = "QuotationsTermsAndConditionsText";
        public const string REPORTS_PROPERTY_ORDER_GREETINGS = "PropertyOrderGreetingsText";
        public const string REPORTS_PROPERTY_ORDER_TERMS_AND_CONDITIONS = "PropertyOrderTermsAndConditionsText";
        /// <summary>
        /// The size is kept as text, two numbers joined by a lower-case x. Code that needs the
        /// numbers must split on that character and parse each side; an upper-case X would not
        /// split.
        /// </summary>
        public const string ITEM_IMAGE_STANDARD_SIZE = "150x114";
        /// <summary>
        /// Order statuses are upper-case words. Nine of them, NEW, PENDING, PROCESSING, DELIVERED,
        /// RETURNED, REJECTED, ACCEPTED, COMPLETED and OFFLINE, are also names of VMOrderStatus
        /// objects below, while the object named NONE has no string here.
        /// </summary>
        public const string ORDER_STATUS_DONE = "DONE";
        public const string ORDER_STATUS_NEW = "NEW";
        public const string ORDER_STATUS_OFFLINE = "OFFLINE";
        public const string ORDER_STATUS_PARKED = "PARKED";
        public const string ORDER_STATUS_PROCESSING = "PROCESSING";
        public const string ORDER_STATUS_PENDING = "PENDING";
        public const string ORDER_STATUS_DELIVERED = "DELIVERED";
        public const string ORDER_STATUS_RECEIVED = "RECEIVED";
        public const string ORDER_STATUS_ACCEPTED = "ACCEPTED";
        public const string ORDER_STATUS_REJECTED = "REJECTED";
        public const string ORDER_STATUS_CLOSED = "CLOSED";
        /// <summary>
        /// Spelled CANCELED with one L, while the transition status and decision objects below are
        /// built with CANCELLED, so a string comparison between this constant and those names does
        /// not match.
        /// </summary>
        public const string ORDER_STATUS_CANCELED = "CANCELED";
        /// <summary>
        /// SENDING is also the value of ORDER_TRANSITION_SENDING, so a stored SENDING alone does
        /// not show whether it came from the status set or the transition set.
        /// </summary>
        public const string ORDER_STATUS_SENDING = "SENDING";
        public const string ORDER_STATUS_CONFIRMED = "CONFIRMED";
        public const string ORDER_STATUS_APPROVED = "APPROVED";
        public const string ORDER_STATUS_RETURNED = "RETURNED";
        public const string ORDER_STATUS_SUBMITTED = "SUBMITTED";
        public const string ORDER_STATUS_UNKNOWN = "UNKNOWN";
        public const string ORDER_STATUS_SENT = "SENT";
        public const string ORDER_STATUS_WAITING = "WAITING";
        public const string ORDER_STATUS_COMPLETED = "COMPLETED";
        public const string ORDER_STATUS_ONHOLD = "ONHOLD";
        public const string ORDER_TRANSITION_SENDING = "SENDING";
        /// <summary>
        /// SAVE has no counterpart among the order statuses, transition statuses or decisions
        /// defined in the class.
        /// </summary>
        public const string ORDER_TRANSITION_SAVE = "SAVE";
        /// <summary>
        /// The list status NEW is the same text as ORDER_STATUS_NEW; REGULAR appears nowhere else
        /// in the class.
        /// </summary>
        public const string ONLINE_ORDER_LIST_STATUS_NEW = "NEW";
        public const string ONLINE_ORDER_LIST_STATUS_REGULAR = "REGULAR";
        public const string ONLINE_ORDER_LIST_TYPE_CUSTOMER_ORDER = "CUSTOMER ORDER";
        public const string ONLINE_ORDER_LIST_TYPE_MY_ORDER = "MY ORDER";
        /// <summary>
        /// FLOOR PLAN is contained in PROPERTY FLOOR PLAN, so the two can only be told apart by
        /// exact comparison; a Contains or EndsWith test with the restaurant value would also
        /// accept the property value.
        /// </summary>
        public const string PROPERTY_FLOOR_PLAN = "PROPERTY FLOOR PLAN";
        public const string RESTAURANT_FLOOR_PLAN = "FLOOR PLAN";
        /// <summary>
        /// Both update names are file names without a directory, so resolving them against the
        /// working directory or against the application folder gives different paths whenever those
        /// folders differ.
        /// </summary>
        public const string SOFT_UPDATE_EXE = "ElteRio.SoftUpd.exe";
        public const string SOFT_UPDATE_XML_NAME = "ElteRio.SoftUdp.xml";
        /// <summary>
        /// The neutral culture name en, equal to the code passed first to ENGLISH; CultureInfo
        /// accepts it as a culture with no region.
        /// </summary>
        public const string DEFAULT_LANGUAGE_CULTURE = "en";

        /// <summary>
        /// Result codes are bytes 0, 1 and 2. Zero means failure, so a byte left at its default
        /// value reads as a failed command rather than a success.
        /// </summary>
        public const byte COMMAND_RESULT_FAILS = 0;
        public const byte COMMAND_RESULT_SUCCESS = 1;
        public const byte COMMAND_RESULT_ALREADY_EXIST = 2;



        //Discount Types Local Constants to avoid support tickets and change tax-type column in Invoice gift business
        public const byte CUSTOMER_DISCOUNT_TYPE = 1;
        /// <summary>
        /// The discount codes 1 to 3, the tax codes 4 to 7 below and the codes 8 and 9 further on
        /// form one numbering with no overlaps, so a single byte tells both the kind and the
        /// specific type.
        /// </summary>
        public const byte INVOICE_DISCOUNT_TYPE = 2;
        public const byte ITEM_DISCOUNT_TYPE = 3;

        //Tax Types Local Constants to avoid support tickets and change tax-type column in Invoice gift business
        public const byte INVOICE_SALE_TAX_TYPE = 4;
        /// <summary>
        /// The sale tax codes are 4, 5 and 7, with the item purchase tax code 6 between them.
        /// </summary>
        public const byte ITEM_SALE_TAX_TYPE = 5;
        public const byte ITEM_PURCHASE_TAX_TYPE = 6;
        public const byte PROPERTY_UNIT_SALE_TAX_TYPE = 7;

        //Customer Wise Discount Type
        public const byte CUSTOMER_ITEM_DISCOUNT_TYPE = 8;
        /// <summary>
        /// Profit margin takes 9, continuing the shared discount and tax numbering after customer
        /// item discount at 8; any further code in this numbering has to avoid 1 through 9.
        /// </summary>
        public const byte ITEM_PROFIT_MARGIN_TYPE = 9;


        // Status Entity Types
        public const int STATUS_ENTITY_TYPE_ITEM = 1;
        /// <summary>
        /// Status entity types are ints 1 to 3 and form a numbering separate from the discount and
        /// tax bytes, so 2 here and INVOICE_DISCOUNT_TYPE 2 stand for unrelated things.
        /// </summary>
        public const int STATUS_ENTITY_TYPE_ORDER_STATUS = 2;
        public const int STATUS_ENTITY_TYPE_TRANSITION_STATUS = 3;

        /// <summary>
        /// The SMS configuration values are key names in PascalCase, except for the all lower-case
        /// msisdn key below.
        /// </summary>
        public const string SMS_CONFIG_COUNTRY = "Country";
        public const string SMS_CONFIG_COUNTRY_CODE = "CountryCode";
        public const string SMS_CONFIG_AUTH_URL = "AuthUrl";
        public const string SMS_CONFIG_SMS_URL = "SMSUrl";
        /// <summary>
        /// Entirely lower case, unlike the other SMS keys, so a case-sensitive lookup has to use
        /// msisdn exactly; MSISDN or Msisdn would not match.
        /// </summary>
        public const string SMS_CONFIG_MSISDN = "msisdn";
        /// <summary>
        /// Holds only the name of the setting; no password value is stored in the class.
        /// </summary>
        public const string SMS_CONFIG_PASSWORD = "Password";
        public const string SMS_CONFIG_MASK = "Mask";
        public const string SMS_CONFIG_MESSAGE_LENGTH = "MessageLength";
        public const string SMS_CONFIG_SESSION_EXPIRY = "SessionExpiry";
        /// <summary>
        /// An operator name value rather than a key. It contains parentheses and is the only
        /// operator value in the class, so it has to be matched as a whole string.
        /// </summary>
        public const string SMS_OPERATOR_TELENORPK = "Telenor(PK)";
        public const string SMS_INVOICE_NOTIFICATION = "SMSNotificationForInvoice";
        public const string SMS_OPERATOR_NAME = "SMSOperatorName";
        public const string SMS_TEMPLATE = "SMSTemplate";

        /// <summary>
        /// The send-to, customer name and invoice amount keys share the SMS prefix with the
        /// template and notification keys, so a prefix search on SMS returns all of them together,
        /// along with SMSUrl.
        /// </summary>
        public const string SMS_SEND_TO = "SMSSendTo";
        public const string SMS_CUSTOMER_NAME = "SMSCustomerName";
        public const string SMS_INVOICE_AMOUNT = "SMSInvoiceAmount";

        /// <summary>
        /// Variant property names use the spelling Color; a lookup with Colour would not match.
        /// </summary>
        public const string ITEM_VARIANT_PROPERTY_SIZE = "Size";
        public const string ITEM_VARIANT_PROPERTY_COLOR = "Color";

        /// <summary>
        /// Declared before DefaultUserProfile, DefaultUserRoleAdmin and the default region, office,
        /// sales desk and restaurant department, all of which pass ENGLISH. Static field
        /// initializers in one file run in textual order, so moving this below any of them would
        /// hand those constructors null.
        /// </summary>
        public static readonly VMLSTLanguages ENGLISH = new VMLSTLanguages("en", "English", "Norwegian", false);
        /// <summary>
        /// Passes true as the last argument where ENGLISH passes false, and gives Urdu for both
        /// names; these two are the only language objects defined here.
        /// </summary>
        public static readonly VMLSTLanguages URDU = new VMLSTLanguages("ur", "Urdu", "Urdu", true);


        //selected language text entry source ids
        public const byte LANG_TEXT_ENTRY_SOURCE_ID_UNIT_OF_MEASURE = 1;
        /// <summary>
        /// Text entry source ids run from 1 to 41 with no gap, past the report label comment and
        /// through the later additions. Some names carry ID and some do not, but all share the one
        /// numbering, so the next free id is 42.
        /// </summary>
        public const byte LANG_TEXT_ENTRY_SOURCE_ID_IDENTITY_TYPE = 2;
        public const byte LANG_TEXT_ENTRY_SOURCE_ID_ITEM_CATEGORY = 3;
        public const byte LANG_TEXT_ENTRY_SOURCE_ID_ITEM_BRAND = 4;
        public const byte LANG_TEXT_ENTRY_SOURCE_ID_MANUFACTURER = 5;
        public const byte LANG_TEXT_ENTRY_SOURCE_ID_DISCOUNT_TYPE = 6;
        public const byte LANG_TEXT_ENTRY_SOURCE_ID_TAX_TYPE = 7;
        public const byte LANG_TEXT_ENTRY_SOURCE_ID_CONDITION_TYPE = 8;
        public const byte LANG_TEXT_ENTRY_SOURCE_ID_BADGES_TYPE = 9;
        public const byte LANG_TEXT_ENTRY_SOURCE_ID_ITEM_CONDITION_TYPE = 10;
        /// <summary>
        /// The condition kinds take three ids here: CONDITION_TYPE is 8, ITEM_CONDITION_TYPE is 10
        /// and VOUCHER_CONDITION_TYPE is 11, with BADGES_TYPE at 9 between them.
        /// </summary>
        public const byte LANG_TEXT_ENTRY_SOURCE_ID_VOUCHER_CONDITION_TYPE = 11;
        //for report labels
        public const byte LANG_TEXT_ENTRY_SOURCE_ID_REPORTS = 12;
        public const byte LANG_TEXT_ENTRY_SOURCE_ID_MENUES = 13;
        public const byte LANG_TEXT_ENTRY_SOURCE_ID_ITEM_NAME = 14;
        /// <summary>
        /// Sources 15 to 19 follow the order invoice discount, item discount, customer discount,
        /// invoice sale tax, item sale tax, which differs from the discount type codes above, where
        /// customer is 1, invoice 2 and item 3.
        /// </summary>
        public const byte LANG_TEXT_ENTRY_SOURCE_INVOICE_DISCOUNT_NAME = 15;
        public const byte LANG_TEXT_ENTRY_SOURCE_ITEM_DISCOUNT_NAME = 16;
        public const byte LANG_TEXT_ENTRY_SOURCE_CUSTOMER_DISCOUNT_NAME = 17;
        public const byte LANG_TEXT_ENTRY_SOURCE_INVOICE_SALE_TAX_NAME = 18;
        public const byte LANG_TEXT_ENTRY_SOURCE_ITEM_SALE_TAX_NAME = 19;
        public const byte LANG_TEXT_ENTRY_SOURCE_ITEM_GIFT_VOUCHER_NAME = 20;
        public const byte LANG_TEXT_ENTRY_SOURCE_ORG_REGION_NAME = 21;
        public const byte LANG_TEXT_ENTRY_SOURCE_ORG_OFFICE_NAME = 22;
        public const byte LANG_TEXT_ENTRY_SOURCE_USER_DESIGNATION_NAME = 23;
        public const byte LANG_TEXT_ENTRY_SOURCE_SALES_DESK_NAME = 24;
        public const byte LANG_TEXT_ENTRY_SOURCE_ROLE_NAME = 25;
        public const byte LANG_TEXT_ENTRY_SOURCE_DISCOUNT_COUPON_NAME = 26;
        public const byte LANG_TEXT_ENTRY_SOURCE_BANK_NAME = 27;
        public const byte LANG_TEXT_ENTRY_SOURCE_CREDIT_CARD_NAME = 28;
        public const byte LANG_TEXT_ENTRY_SOURCE_DEBIT_CARD_NAME = 29;
        /// <summary>
        /// The apply-frequency sources 30 to 32 give coupon definitions, discount definitions and
        /// tax definitions each their own id.
        /// </summary>
        public const byte LANG_TEXT_ENTRY_SOURCE_DISCOUNT_COUPON_DEFINITION_APPLY_FREQUENCY = 30;
        public const byte LANG_TEXT_ENTRY_SOURCE_DISCOUNT_DEFINITION_APPLY_FREQUENCY = 31;
        public const byte LANG_TEXT_ENTRY_SOURCE_TAX_DEFINITION_APPLY_FREQUENCY = 32;
        /// <summary>
        /// The item purchase tax name source is 33, apart from the sale tax name sources at 18 and
        /// 19.
        /// </summary>
        public const byte LANG_TEXT_ENTRY_SOURCE_ITEM_PURCHASE_TAX_NAME = 33;
        public const byte LANG_TEXT_ENTRY_SOURCE_ID_ITEM_SUB_CATEGORY = 34;
        public const byte LANG_TEXT_ENTRY_SOURCE_ID_RESTAURANT_DEPARTMENT = 35;
        public const byte LANG_TEXT_ENTRY_SOURCE_MOBILE_CASH_OPERATOR_NAME = 36;
        public const byte LANG_TEXT_ENTRY_SOURCE_PROPERTY_UNIT_TYPE_NAME = 37;

        public const byte LANG_TEXT_ENTRY_SOURCE_ID_ITEM_DEPARTMENT = 38;
        public const byte LANG_TEXT_ENTRY_SOURCE_ID_ITEM_SECTION = 39;
        /// <summary>
        /// Profit margin names take source 40 here, while the profit margin type code above is 9;
        /// the two numberings are independent.
        /// </summary>
        public const byte LANG_TEXT_ENTRY_SOURCE_PROFIT_MARGIN_NAME = 40;
        public const byte LANG_TEXT_ENTRY_SOURCE_EFT_SOURCE_NAME = 41;


        //discount conditions Types
        public const byte APPLIES_TO_CUSTOMER_CONDITION = 0;
        /// <summary>
        /// Condition targets start at 0, so they do not line up with the discount type codes: ITEM
        /// is 2 here but ITEM_DISCOUNT_TYPE is 3, and CUSTOMER is 0 against CUSTOMER_DISCOUNT_TYPE
        /// 1. A byte left at its default reads as the customer condition.
        /// </summary>
        public const byte APPLIES_TO_INVOICE_CONDITION = 1;
        public const byte APPLIES_TO_ITEM_CONDITION = 2;

        //counters ids
        public const int COUNTER_USER_ROLE_ID = 0;
        /// <summary>
        /// Counter ids are ints from 0 to 53; no counter here uses 13, 15 or 20, and every name has
        /// a distinct value, so two counters never share an id.
        /// </summary>
        public const int COUNTER_USER_PROFILE_ROLE_ID = 1;
        /// <summary>
        /// The customer account registration number counter is 2, while
        /// COUNTER_CUSTOMER_ACC_REGNO_ID below is 7; the names are close, but they select different
        /// counters.
        /// </summary>
        public const int COUNTER_CUSTOMER_ACCOUNT_REGISTRATION_NUMBER = 2;
        public const int COUNTER_SUPPLIER_ACCOUNT_REGISTRATION_NUMBER = 3;
        public const int COUNTER_WORKFLOW_ID = 4;
        /// <summary>
        /// Order numbers use counter 5, while sale order numbers use 27, on-hold sale order numbers
        /// 29 and purchase order numbers 47, each a counter of its own.
        /// </summary>
        public const int COUNTER_ORDER_NUMBER_ID = 5;
        public const int COUNTER_CUSTOMER_DELIVERY_ORDER_ID = 6;
        public const int COUNTER_CUSTOMER_ACC_REGNO_ID = 7;
        public const int COUNTER_ITEM_CATEGORY_ID = 8;
        public const int COUNTER_ITEM_BRAND_ID = 9;
        public const int COUNTER_MANUFACTUER_ID = 10;
        public const int COUNTER_DISCOUNT_TYPE_ID = 11;
        /// <summary>
        /// The numbering skips here: after 12 the next id is 14, and after 14 it is 16.
        /// </summary>
        public const int COUNTER_ITEM_STOCK_ID = 12;
        public const int COUNTER_TAX_TYPE_ID = 14;
        public const int COUNTER_UNIT_OF_MEASURE_ID = 16;
        public const int COUNTER_IDENTITY_TYPE_ID = 17;
        public const int COUNTER_ITEM_DISCOUNT_TYPE_ID = 18;
        public const int COUNTER_ITEM_TAX_TYPE_ID = 19;
        public const int COUNTER_USER_REGISTRATION_NUMBER = 21;
        public const int COUNTER_PRODUCT_ID = 22;
        public const int COUNTER_GIFT_VOUCHER_ID = 23;
        public const int COUNTER_SOLD_GIFT_VOUCHER_ID = 24;
        public const int COUNTER_HOLD_INVOICE_ID = 25;
        public const int COUNTER_CLIENT_STATION_ID = 26;
        public const int COUNTER_SALE_ORDER_NUMBER_ID = 27;
        public const int COUNTER_QOUATATION_NUMBER_ID = 28;
        public const int COUNTER_ONHOLD_SALE_ORDER_NUMBER_ID = 29;
        public const int COUNTER_UNUSED_1 = 30;
        public const int COUNTER_ORG_REGION_ID = 31;
        public const int COUNTER_ORG_OFFICE_ID = 32;
        public const int COUNTER_USER_DESIGNATION_ID = 33;
        /// <summary>
        /// The invoice discount and tax type counters 34 and 35 sit beside the item ones at 18 and
        /// 19, and 36 to 39 repeat the same four kinds for quotations.
        /// </summary>
        public const int COUNTER_INVOICE_DISCOUNT_TYPE_ID = 34;
        public const int COUNTER_INVOICE_TAX_TYPE_ID = 35;
        public const int COUNTER_QUOTATION_ITEM_DISCOUNT_TYPE_ID = 36;
        public const int COUNTER_QUOTATION_ITEM_TAX_TYPE_ID = 37;
        public const int COUNTER_QUOTATION_DISCOUNT_TYPE_ID = 38;
        public const int COUNTER_QUOTATION_TAX_TYPE_ID = 39;
        /// <summary>
        /// General ledger sequence numbers have their own counter, 40, apart from every document
        /// number counter.
        /// </summary>
        public const int COUNTER_GENERAL_LEDGER_SEQUENCE_NO = 40;
        public const int COUNTER_DISCOUNT_COUPON_DEFINITION_ID = 41;
        public const int COUNTER_DISCOUNT_COUPON_EARNED_ID = 42;
        public const int COUNTER_BANK_ID = 43;
        public const int COUNTER_CREDIT_CARD_ID = 44;
        public const int COUNTER_DEBIT_CARD_ID = 45;
        public const int COUNTER_PROPERTY_OR_EQUIPMENT_ID = 46;
        public const int COUNTER_PURCHASE_ORDER_NUMBER_ID = 47;
        /// <summary>
        /// Registration counters for bank, other, expense, credit card, debit card and mobile money
        /// accounts take 48 to 53, alongside the customer (2) and supplier (3) registration
        /// counters.
        /// </summary>
        public const int COUNTER_BANK_ACCOUNT_REGISTRATION_NUMBER = 48;
        public const int COUNTER_OTHER_ACCOUNTS_REGISTRATION_NUMBER = 49;
        public const int COUNTER_EXPENSES_ACCOUNTS_REGISTRATION_NUMBER = 50;
        public const int COUNTER_CREDIT_CARD_ACCOUNTS_REGISTRATION_NUMBER = 51;
        public const int COUNTER_DEBIT_CARD_ACCOUNTS_REGISTRATION_NUMBER = 52;
        public const int COUNTER_MOBILE_MONEY_ACCOUNTS_REGISTRATION_NUMBER = 53;

        //Terminal Views
        public const string QUOTATION_TERMINAL_VIEW_NAME_CLIENT = "QuotationTerminalViewNameClient";
        /// <summary>
        /// Sales, quotation, purchase and restaurant sales terminals each have a view key, and
        /// quotation has a second, client key declared just above; all five values end in ViewName
        /// or ViewNameClient.
        /// </summary>
        public const string SALES_TERMINAL_VIEW_NAME = "SalesTerminalViewName";
        public const string QUOTATION_TERMINAL_VIEW_NAME = "QuotationTerminalViewName";
        public const string PURCAHSE_TERMINAL_VIEW_NAME = "PurchaseTerminalViewName";
        public const string RESTU_SALES_TERMINAL_VIEW_NAME = "RestaurantSalesTerminalViewName";

        //Default User Profile
        public static readonly VMUserProfile DefaultUserProfile = new VMUserProfile(
            0,
            0,
            0,
            0,
            new VMUserRoles(1, "Administrator", "System Responsible", 1, POSConstants.ENGLISH, false,
                new List<VMUserPermissions> {
                    new VMUserPermissions("P_SYSTEM_ADMINISTRATOR", "System Administrator", 1, null),
                    new VMUserPermissions("P_VIEW_USER_ROLES", "View User Rules", 2, null),
                    new VMUserPermissions("P_ADD_USER_ROLE", "Add User Role", 3, null),
                    new VMUserPermissions("P_MODIFY_USER_ROLE", "Modify User Role", 4, null),
                    new VMUserPermissions("P_VIEW_USER_PROFILES", "View User Profiles", 5, null),
                    new VMUserPermissions("P_ADD_USER_PROFILE", "Add User Profile", 6, null),
                    new VMUserPermissions("P_MODIFY_USER_PROFILE", "Modify User Profile", 7, null),
                    new VMUserPermissions("P_VIEW_OFFICE_PROFILES", "View Office Profiles", 8, null),
                    new VMUserPermissions("P_ADD_OFFICE_PROFILE", "Add Office Profiles", 9, null),
                    new VMUserPermissions("P_MODIFY_OFFICE_PROFILE", "Modify Office Profiles", 10, null),
                    new VMUserPermissions("P_VIEW_CUSTOMER_PROFILES", "View Customer Profiles", 11, null),
                    new VMUserPermissions("P_ADD_CUSTOMER_PROFILE", "Add Customer Profile", 12, null),
                    new VMUserPermissions("P_MODIFY_CUSTOMER_PROFILE", "Modify Customer Profile", 13, null),
                    new VMUserPermissions("P_VIEW_SUPPLIER_PROFILES", "View Supplier Profiles", 14, null),
                    new VMUserPermissions("P_ADD_SUPPLIER_PROFILE", "Add Supplier Profile", 15, null),
                    new VMUserPermissions("P_MODIFY_SUPPLIER_PROFILE", "Modify Supplier Profile", 16, null),
                    new VMUserPermissions("P_VIEW_PURCHASE_ORDERS", "View Purchase Invoices", 17, null),
                    new VMUserPermissions("P_ADD_PURCHASE_ORDER", "Add Purchase Invoices", 18, null),
                    new VMUserPermissions("P_MODIFY_PURCHASE_ORDER", "Modify Purchase Invoices", 19, null),
                    new VMUserPermissions("P_VIEW_ITEMS", "View Items", 20, null),
                    new VMUserPermissions("P_ADD_ITEM", "Add Items", 21, null),
                    new VMUserPermissions("P_MODIFY_ITEM", "Modify Items", 22, null),
                    new VMUserPermissions("P_VIEW_PRODUCTS", "View Products", 23, null),
                    new VMUserPermissions("P_ADD_PRODUCT", "Add Products", 24, null),
                    new VMUserPermissions("P_MODIFY_PRODUCT", "Modify Products", 25, null),
                    new VMUserPermissions("P_VIEW_SALE_ORDERS", "View Sale Invoices", 26, null),
                    new VMUserPermissions("P_RETURN_SALE_ORDER_ITEM", "Return Sale Orders Item", 27, null),
                    new VMUserPermissions("P_EXCHANGE_SALE_ORDER_ITEM", "Exchange Sale Orders Item", 28, null),
                    new VMUserPermissions("P_ADD_SALE_ORDER", "Add Sale Invoice", 29, null),
                    new VMUserPermissions("P_MODIFY_SALE_ORDER", "Modify Sale Invoice", 30, null),
                    new VMUserPermissions("P_VIEW_ONLINE_ORDERS", "View Online Orders", 31, null),
                    new VMUserPermissions("P_PROCESS_ONLINE_ORDER", "Process Online Orders", 32, null),
                    new VMUserPermissions("P_ADD_LOOKUP_LISTS", "Add Lookup Lists", 33, null),
                    new VMUserPermissions("P_MODIFY_LOOKUP_LISTS", "Modify Lookup Lists", 34, null),
                    new VMUserPermissions("P_VIEW_TAX_RULES", "View Tax Rules", 35, null),
                    new VMUserPermissions("P_ADD_TAX_RULE", "Add Tax Rule", 36, null),
                    new VMUserPermissions("P_MODIFY_TAX_RULE", "Modify Tax Rule", 37, null),
                    new VMUserPermissions("P_VIEW_DISCOUNT_RULES", "View Discount Rules", 38, null),
                    new VMUserPermissions("P_ADD_DISCOUNT_RULE", "Add Discount Rule", 39, null),
                    new VMUserPermissions("P_MODIFY_DISCOUNT_RULE", "Modify Discount Rule", 40, null),
                    new VMUserPermissions("P_VIEW_GIFT_VOUCHER_RULES", "View Gift Voucher Rules", 41, null),
                    new VMUserPermissions("P_ADD_GIFT_VOUCHER_RULE", "Add Gift Voucher Rule", 42, null),
                    new VMUserPermissions("P_MODIFY_GIFT_VOUCHER_RULE", "Modify Gift Voucher Rule", 43, null),
                    new VMUserPermissions("P_VIEW_CUSTOMER_LEDGER", "View Customer Ledger", 44, null),
                    new VMUserPermissions("P_RECIEVE_PAYMENT_FROM_CUSTOMER", "Receive Payment From Customer", 45, null),
                    new VMUserPermissions("P_MAKE_PAYMENT_TO_CUSTOMER", "Make Payment To Customer", 46, null),
                    new VMUserPermissions("P_VIEW_SUPPLIER_LEDGER", "View Supplier Ledger", 47, null),
                    new VMUserPermissions("P_RECIEVE_PAYMENT_FROM_SUPPPLIER", "Receive Payment From Supplier", 48, null),
                    new VMUserPermissions("P_MAKE_PAYMENT_TO_SUPPPLIER", "Make Payment To Supplier", 49, null),
                    new VMUserPermissions("P_VIEW_GIFT_VOUCHERS", "View Gift Voucher", 50, null),
                    new VMUserPermissions("P_ADD_GIFT_VOUCHER", "Add Gift Voucher", 51, null),
                    new VMUserPermissions("P_MODIFY_GIFT_VOUCHER", "Modify Gift Voucher", 52, null),
                    new VMUserPermissions("P_VIEW_QUOTATIONS", "View Quotations", 53, null),
                    new VMUserPermissions("P_ADD_QUOTATION", "Add Quotation", 54, null),
                    new VMUserPermissions("P_MODIFY_QUOTATION", "Modify Quotation", 55, null),
                    new VMUserPermissions("P_CREATE_SALES_ORDER", "Create Sales Order", 56, null),
                    new VMUserPermissions("P_CREATE_CREDIT_SALE_ORDER", "Create Credit Sale Order", 57, null),
                    new VMUserPermissions("P_MODIFY_PRICE_IN_SALES_ORDER", "Modify Price In Sale Order", 58, null),
                    new VMUserPermissions("P_COMPLETE_SALE_ORDER", "Complete Sale Order", 59, null),
                    new VMUserPermissions("P_CANCEL_SALE_ORDER", "Cancel Sale Order", 60, null),
                    new VMUserPermissions("P_CANCEL_SALE_ORDER_ITEM", "Cancel Sale Order Item", 61, null),
                    new VMUserPermissions("P_SUPERVISOR_OVERRIDE_SALE_ORDER_ITEM_CANCEL", "Supervisor Override Sale Order Item Cancel", 62, null),
                    new VMUserPermissions("P_SUPERVISOR_OVERRIDE_SALE_ORDER_CANCEL", "Supervisor Override Sale Order Cancel", 63, null),
                    new VMUserPermissions("P_CREATE_QUOTATION", "Create Quotation", 64, null),
                    new VMUserPermissions("P_DELETE_QUOTATION", "Delete Quotation", 65, null),
                    new VMUserPermissions("P_GRANT_CUSTOM_DISCOUNTS", "Grant Custom Discounts", 66, null),
                    new VMUserPermissions("P_VIEW_REGION_PROFILES", "View Region Profiles", 67, null),
                    new VMUserPermissions("P_ADD_REGION_PROFILE", "Add Region Profile", 68, null),
                    new VMUserPermissions("P_MODIFY_REGION_PROFILE", "Modify Region Profile", 69, null),
                    new VMUserPermissions("P_VIEW_TABLE_DESIGNER", "View Table Designer", 70, null),
                    new VMUserPermissions("P_MODIFY_TABLE_DESIGNER", "Modify Table Designer", 71, null),
                    new VMUserPermissions("P_VIEW_PROPERTY_DESIGNER", "View Property Designer", 72, null),
                    new VMUserPermissions("P_MODIFY_PROPERTY_DESIGNER", "Modify Property Designer", 73, null),
                    new VMUserPermissions("P_VIEW_STOCK_TRANSFERS", "View Stock Transfers", 74, null),
                    new VMUserPermissions("P_ADD_STOCK_TRANSFER", "Add Stock Transfer", 75, null),
                    new VMUserPermissions("P_VERIFY_STOCK_TRANSFER", "Verify Stock Transfer", 76, null),
                    new VMUserPermissions("P_APPROVE_STOCK_TRANSFER", "Approve Stock Transfer", 77, null),
                    new VMUserPermissions("P_VIEW_MENU_DESIGNER", "View Menu Designer", 78, null),
                    new VMUserPermissions("P_MODIFY_MENU_DESIGNER", "Modify Menu Designer", 79, null),
                    new VMUserPermissions("P_VIEW_INVENTORY", "View Inventory", 80, null),
                    new VMUserPermissions("P_MODIFY_STOCK", "Modify Stock", 81, null),
                    new VMUserPermissions("P_VIEW_STOCK_RETURNS", "View Stock Returns", 82, null),
                    new VMUserPermissions("P_RECEIVE_STOCK_RETURN", "Receive Stock Return", 83, null),
                    new VMUserPermissions("P_APPROVE_STOCK_RETURN", "Approve Stock Return", 84, null),
                    new VMUserPermissions("P_MODIFY_STOCK_RETURN", "Modify Stock Return", 85, null),
                    new VMUserPermissions("P_ADD_STOCK_RETURN", "Add Stock Return", 86, null),
                    new VMUserPermissions("P_VERIFY_STOCK_RETURN", "Verify Stock Return", 87, null),
                    new VMUserPermissions("P_VIEW_DISCOUNT_COUPON_RULES", "View Discount Coupon Rules", 88, null),
                    new VMUserPermissions("P_ADD_DISCOUNT_COUPON_RULE", "Add Discount Coupon Rule", 89, null),
                    new VMUserPermissions("P_MODIFY_DISCOUNT_COUPON_RULE", "Modify Discount Coupon Rule", 90, null),
                    new VMUserPermissions("P_VIEW_DISCOUNT_COUPONS", "View Discount Coupons", 91, null),
                    new VMUserPermissions("P_CREATE_DISCOUNT_COUPONS", "Create Dicount Coupons", 92, null),
                    new VMUserPermissions("P_APPLY_DISCOUNT_COUPONS", "Apply Discount Coupons", 93, null),
                    new VMUserPermissions("P_VIEW_SALES_REPORT", "View Sales Reports", 94, null),
                    new VMUserPermissions("P_VIEW_ACCOUNT_REPORT", "View Account Report", 95, null),
                    new VMUserPermissions("P_VIEW_CUSTOMER_REPORT", "View Customer Report", 96, null),
                    new VMUserPermissions("P_VIEW_SUPPLIER_REPORT", "View Supplier Report", 97, null),
                    new VMUserPermissions("P_VIEW_PURCHASE_REPORT", "View Purchase Reports", 98, null),
                    new VMUserPermissions("P_COMPLETE_START_OF_DAY_SUMMARY", "Complete Start Of Day Summary", 99, null),
                    new VMUserPermissions("P_VIEW_END_OF_DAY_SUMMARY", "View End Of Day Summary", 100, null),
                    new VMUserPermissions("P_COMPLETE_END_OF_DAY_SUMMARY", "Complete End Of Day Summary", 101, null),
                    new VMUserPermissions("P_VIEW_END_OF_DAY_SUMMAY_REPORT", "View End Of Day Summary Report", 102, null),
                    new VMUserPermissions("P_VIEW_ACTIVITY_REPORT", "View Activity Reports", 103, null),
                    new VMUserPermissions("P_MODIFY_SYSTEM_SETTINGS", "Modify System Settings", 104, null),
                    new VMUserPermissions("P_VIEW_INVENTORY_AUDIT", "View Inventory Audit", 105, null),
                    new VMUserPermissions("P_CREATE_INVENTORY_AUDIT", "Create Inventory Audit", 106, null),
                    new VMUserPermissions("P_COMPLETE_INVENTORY_AUDIT", "Complete Inventory Audit", 107, null),
                    new VMUserPermissions("P_VERIFY_INVENTORY_AUDIT", "Verify Inventory Audit", 108, null),
                    new VMUserPermissions("P_APPROVE_INVENTORY_AUDIT", "Approve Inventory Audit", 109, null),
                    new VMUserPermissions("P_VIEW_TRANSACTIONS", "View Transactions", 110, null),
                    new VMUserPermissions("P_ADD_TRANSACTIONS", "Add Transactions", 111, null),
                    new VMUserPermissions("P_MODIFY_TRANSACTIONS", "Modify Transactions", 112, null),
                    new VMUserPermissions("P_APPROVE_TRANSACTIONS", "Approve Transactions", 113, null),
                    new VMUserPermissions("P_REJECT_TRANSACTIONS", "Reject Transactions", 114, null),
                    new VMUserPermissions("P_CANCEL_TRANSACTIONS", "Cancel Transactions", 115, null),
                    new VMUserPermissions("P_VIEW_EXPENSES", "View Expenses", 116, null),
                    new VMUserPermissions("P_ADD_EXPENSES", "Add Expenses", 117, null),
                    new VMUserPermissions("P_VIEW_ACCOUNTS", "View Accounts", 118, null),
                    new VMUserPermissions("P_CREATE_ACCOUNTS", "Create Accounts", 119, null),
                    new VMUserPermissions("P_MODIFY_ACCOUNTS", "Modify Accounts", 120, null),
                    new VMUserPermissions("P_LOYALTY_ACCN_ALLOW", "Allow Loyalty Accounts", POSPermissions.LOYALTY_ACCN_ALLOW, null),

                }, false, false),
            new VMUserDesignations(1, 1, "SAMPLE RETAIL GROUP", "SAMPLE RETAIL GROUP", "SAMPLE RETAIL GROUP", null, null),
            new VMOrgRegions(1, "SAMPLE RETAIL GROUP", "SAMPLE RETAIL GROUP", "SAMPLE RETAIL GROUP", POSConstants.ENGLISH),
            new VMOrgOffices(1, "SAMPLE RETAIL GROUP", "SAMPLE RETAIL GROUP", "Head Office", POSConstants.ENGLISH),
            new VMOrgOfficeSalesDesks(1, "DOUBLES SALES COUNTER", "DOUBLES SALES COUNTER", "DOUBLES SALES COUNTER", POSConstants.ENGLISH),
            new VMRestuDepartments(1, "BARBEQUE RESTAURANT", "BARBEQUE RESTAURANT", "BARBEQUE RESTAURANT", POSConstants.ENGLISH)
            );


        /// <summary>
        /// Role for system administrator.
        /// </summary>
        public static readonly VMUserRoles DefaultUserRoleAdmin = new VMUserRoles(1, "Administrator", "System Responsible", 1, POSConstants.ENGLISH, false,
                new List<VMUserPermissions> {
                    new VMUserPermissions("P_SYSTEM_ADMINISTRATOR", "System Administrator", 1, null),
                    new VMUserPermissions("P_VIEW_USER_ROLES", "View User Rules", 2, null),
                    new VMUserPermissions("P_ADD_USER_ROLE", "Add User Role", 3, null),
                    new VMUserPermissions("P_MODIFY_USER_ROLE", "Modify User Role", 4, null),
                    new VMUserPermissions("P_VIEW_USER_PROFILES", "View User Profiles", 5, null),
                    new VMUserPermissions("P_ADD_USER_PROFILE", "Add User Profile", 6, null),
                    new VMUserPermissions("P_MODIFY_USER_PROFILE", "Modify User Profile", 7, null),
                    new VMUserPermissions("P_VIEW_OFFICE_PROFILES", "View Office Profiles", 8, null),
                    new VMUserPermissions("P_ADD_OFFICE_PROFILE", "Add Office Profiles", 9, null),
                    new VMUserPermissions("P_MODIFY_OFFICE_PROFILE", "Modify Office Profiles", 10, null),
                    new VMUserPermissions("P_VIEW_CUSTOMER_PROFILES", "View Customer Profiles", 11, null),
                    new VMUserPermissions("P_ADD_CUSTOMER_PROFILE", "Add Customer Profile", 12, null),
                    new VMUserPermissions("P_MODIFY_CUSTOMER_PROFILE", "Modify Customer Profile", 13, null),
                    new VMUserPermissions("P_VIEW_SUPPLIER_PROFILES", "View Supplier Profiles", 14, null),
                    new VMUserPermissions("P_ADD_SUPPLIER_PROFILE", "Add Supplier Profile", 15, null),
                    new VMUserPermissions("P_MODIFY_SUPPLIER_PROFILE", "Modify Supplier Profile", 16, null),
                    new VMUserPermissions("P_VIEW_PURCHASE_ORDERS", "View Purchase Invoices", 17, null),
                    new VMUserPermissions("P_ADD_PURCHASE_ORDER", "Add Purchase Invoices", 18, null),
                    new VMUserPermissions("P_MODIFY_PURCHASE_ORDER", "Modify Purchase Invoices", 19, null),
                    new VMUserPermissions("P_VIEW_ITEMS", "View Items", 20, null),
                    new VMUserPermissions("P_ADD_ITEM", "Add Items", 21, null),
                    new VMUserPermissions("P_MODIFY_ITEM", "Modify Items", 22, null),
                    new VMUserPermissions("P_VIEW_PRODUCTS", "View Products", 23, null),
                    new VMUserPermissions("P_ADD_PRODUCT", "Add Products", 24, null),
                    new VMUserPermissions("P_MODIFY_PRODUCT", "Modify Products", 25, null),
                    new VMUserPermissions("P_VIEW_SALE_ORDERS", "View Sale Invoices", 26, null),
                    new VMUserPermissions("P_RETURN_SALE_ORDER_ITEM", "Return Sale Orders Item", 27, null),
                    new VMUserPermissions("P_EXCHANGE_SALE_ORDER_ITEM", "Exchange Sale Orders Item", 28, null),
                    new VMUserPermissions("P_ADD_SALE_ORDER", "Add Sale Invoice", 29, null),
                    new VMUserPermissions("P_MODIFY_SALE_ORDER", "Modify Sale Invoice", 30, null),
                    new VMUserPermissions("P_VIEW_ONLINE_ORDERS", "View Online Orders", 31, null),
                    new VMUserPermissions("P_PROCESS_ONLINE_ORDER", "Process Online Orders", 32, null),
                    new VMUserPermissions("P_ADD_LOOKUP_LISTS", "Add Lookup Lists", 33, null),
                    new VMUserPermissions("P_MODIFY_LOOKUP_LISTS", "Modify Lookup Lists", 34, null),
                    new VMUserPermissions("P_VIEW_TAX_RULES", "View Tax Rules", 35, null),
                    new VMUserPermissions("P_ADD_TAX_RULE", "Add Tax Rule", 36, null),
                    new VMUserPermissions("P_MODIFY_TAX_RULE", "Modify Tax Rule", 37, null),
                    new VMUserPermissions("P_VIEW_DISCOUNT_RULES", "View Discount Rules", 38, null),
                    new VMUserPermissions("P_ADD_DISCOUNT_RULE", "Add Discount Rule", 39, null),
                    new VMUserPermissions("P_MODIFY_DISCOUNT_RULE", "Modify Discount Rule", 40, null),
                    new VMUserPermissions("P_VIEW_GIFT_VOUCHER_RULES", "View Gift Voucher Rules", 41, null),
                    new VMUserPermissions("P_ADD_GIFT_VOUCHER_RULE", "Add Gift Voucher Rule", 42, null),
                    new VMUserPermissions("P_MODIFY_GIFT_VOUCHER_RULE", "Modify Gift Voucher Rule", 43, null),
                    new VMUserPermissions("P_VIEW_CUSTOMER_LEDGER", "View Customer Ledger", 44, null),
                    new VMUserPermissions("P_RECIEVE_PAYMENT_FROM_CUSTOMER", "Receive Payment From Customer", 45, null),
                    new VMUserPermissions("P_MAKE_PAYMENT_TO_CUSTOMER", "Make Payment To Customer", 46, null),
                    new VMUserPermissions("P_VIEW_SUPPLIER_LEDGER", "View Supplier Ledger", 47, null),
                    new VMUserPermissions("P_RECIEVE_PAYMENT_FROM_SUPPPLIER", "Receive Payment From Supplier", 48, null),
                    new VMUserPermissions("P_MAKE_PAYMENT_TO_SUPPPLIER", "Make Payment To Supplier", 49, null),
                    new VMUserPermissions("P_VIEW_GIFT_VOUCHERS", "View Gift Voucher", 50, null),
                    new VMUserPermissions("P_ADD_GIFT_VOUCHER", "Add Gift Voucher", 51, null),
                    new VMUserPermissions("P_MODIFY_GIFT_VOUCHER", "Modify Gift Voucher", 52, null),
                    new VMUserPermissions("P_VIEW_QUOTATIONS", "View Quotations", 53, null),
                    new VMUserPermissions("P_ADD_QUOTATION", "Add Quotation", 54, null),
                    new VMUserPermissions("P_MODIFY_QUOTATION", "Modify Quotation", 55, null),
                    new VMUserPermissions("P_CREATE_SALES_ORDER", "Create Sales Order", 56, null),
                    new VMUserPermissions("P_CREATE_CREDIT_SALE_ORDER", "Create Credit Sale Order", 57, null),
                    new VMUserPermissions("P_MODIFY_PRICE_IN_SALES_ORDER", "Modify Price In Sale Order", 58, null),
                    new VMUserPermissions("P_COMPLETE_SALE_ORDER", "Complete Sale Order", 59, null),
                    new VMUserPermissions("P_CANCEL_SALE_ORDER", "Cancel Sale Order", 60, null),
                    new VMUserPermissions("P_CANCEL_SALE_ORDER_ITEM", "Cancel Sale Order Item", 61, null),
                    new VMUserPermissions("P_SUPERVISOR_OVERRIDE_SALE_ORDER_ITEM_CANCEL", "Supervisor Override Sale Order Item Cancel", 62, null),
                    new VMUserPermissions("P_SUPERVISOR_OVERRIDE_SALE_ORDER_CANCEL", "Supervisor Override Sale Order Cancel", 63, null),
                    new VMUserPermissions("P_CREATE_QUOTATION", "Create Quotation", 64, null),
                    new VMUserPermissions("P_DELETE_QUOTATION", "Delete Quotation", 65, null),
                    new VMUserPermissions("P_GRANT_CUSTOM_DISCOUNTS", "Grant Custom Discounts", 66, null),
                    new VMUserPermissions("P_VIEW_REGION_PROFILES", "View Region Profiles", 67, null),
                    new VMUserPermissions("P_ADD_REGION_PROFILE", "Add Region Profile", 68, null),
                    new VMUserPermissions("P_MODIFY_REGION_PROFILE", "Modify Region Profile", 69, null),
                    new VMUserPermissions("P_VIEW_TABLE_DESIGNER", "View Table Designer", 70, null),
                    new VMUserPermissions("P_MODIFY_TABLE_DESIGNER", "Modify Table Designer", 71, null),
                    new VMUserPermissions("P_VIEW_PROPERTY_DESIGNER", "View Property Designer", 72, null),
                    new VMUserPermissions("P_MODIFY_PROPERTY_DESIGNER", "Modify Property Designer", 73, null),
                    new VMUserPermissions("P_VIEW_STOCK_TRANSFERS", "View Stock Transfers", 74, null),
                    new VMUserPermissions("P_ADD_STOCK_TRANSFER", "Add Stock Transfer", 75, null),
                    new VMUserPermissions("P_VERIFY_STOCK_TRANSFER", "Verify Stock Transfer", 76, null),
                    new VMUserPermissions("P_APPROVE_STOCK_TRANSFER", "Approve Stock Transfer", 77, null),
                    new VMUserPermissions("P_VIEW_MENU_DESIGNER", "View Menu Designer", 78, null),
                    new VMUserPermissions("P_MODIFY_MENU_DESIGNER", "Modify Menu Designer", 79, null),
                    new VMUserPermissions("P_VIEW_INVENTORY", "View Inventory", 80, null),
                    new VMUserPermissions("P_MODIFY_STOCK", "Modify Stock", 81, null),
                    new VMUserPermissions("P_VIEW_STOCK_RETURNS", "View Stock Returns", 82, null),
                    new VMUserPermissions("P_RECEIVE_STOCK_RETURN", "Receive Stock Return", 83, null),
                    new VMUserPermissions("P_APPROVE_STOCK_RETURN", "Approve Stock Return", 84, null),
                    new VMUserPermissions("P_MODIFY_STOCK_RETURN", "Modify Stock Return", 85, null),
                    new VMUserPermissions("P_ADD_STOCK_RETURN", "Add Stock Return", 86, null),
                    new VMUserPermissions("P_VERIFY_STOCK_RETURN", "Verify Stock Return", 87, null),
                    new VMUserPermissions("P_VIEW_DISCOUNT_COUPON_RULES", "View Discount Coupon Rules", 88, null),
                    new VMUserPermissions("P_ADD_DISCOUNT_COUPON_RULE", "Add Discount Coupon Rule", 89, null),
                    new VMUserPermissions("P_MODIFY_DISCOUNT_COUPON_RULE", "Modify Discount Coupon Rule", 90, null),
                    new VMUserPermissions("P_VIEW_DISCOUNT_COUPONS", "View Discount Coupons", 91, null),
                    new VMUserPermissions("P_CREATE_DISCOUNT_COUPONS", "Create Dicount Coupons", 92, null),
                    new VMUserPermissions("P_APPLY_DISCOUNT_COUPONS", "Apply Discount Coupons", 93, null),
                    new VMUserPermissions("P_VIEW_SALES_REPORT", "View Sales Reports", 94, null),
                    new VMUserPermissions("P_VIEW_ACCOUNT_REPORT", "View Account Report", 95, null),
                    new VMUserPermissions("P_VIEW_CUSTOMER_REPORT", "View Customer Report", 96, null),
                    new VMUserPermissions("P_VIEW_SUPPLIER_REPORT", "View Supplier Report", 97, null),
                    new VMUserPermissions("P_VIEW_PURCHASE_REPORT", "View Purchase Reports", 98, null),
                    new VMUserPermissions("P_COMPLETE_START_OF_DAY_SUMMARY", "Complete Start Of Day Summary", 99, null),
                    new VMUserPermissions("P_VIEW_END_OF_DAY_SUMMARY", "View End Of Day Summary", 100, null),
                    new VMUserPermissions("P_COMPLETE_END_OF_DAY_SUMMARY", "Complete End Of Day Summary", 101, null),
                    new VMUserPermissions("P_VIEW_END_OF_DAY_SUMMAY_REPORT", "View End Of Day Summary Report", 102, null),
                    new VMUserPermissions("P_VIEW_ACTIVITY_REPORT", "View Activity Reports", 103, null),
                    new VMUserPermissions("P_MODIFY_SYSTEM_SETTINGS", "Modify System Settings", 104, null),
                    new VMUserPermissions("P_VIEW_INVENTORY_AUDIT", "View Inventory Audit", 105, null),
                    new VMUserPermissions("P_CREATE_INVENTORY_AUDIT", "Create Inventory Audit", 106, null),
                    new VMUserPermissions("P_COMPLETE_INVENTORY_AUDIT", "Complete Inventory Audit", 107, null),
                    new VMUserPermissions("P_VERIFY_INVENTORY_AUDIT", "Verify Inventory Audit", 108, null),
                    new VMUserPermissions("P_APPROVE_INVENTORY_AUDIT", "Approve Inventory Audit", 109, null),
                    new VMUserPermissions("P_VIEW_TRANSACTIONS", "View Transactions", 110, null),
                    new VMUserPermissions("P_ADD_TRANSACTIONS", "Add Transactions", 111, null),
                    new VMUserPermissions("P_MODIFY_TRANSACTIONS", "Modify Transactions", 112, null),
                    new VMUserPermissions("P_APPROVE_TRANSACTIONS", "Approve Transactions", 113, null),
                    new VMUserPermissions("P_REJECT_TRANSACTIONS", "Reject Transactions", 114, null),
                    new VMUserPermissions("P_CANCEL_TRANSACTIONS", "Cancel Transactions", 115, null),
                    new VMUserPermissions("P_VIEW_EXPENSES", "View Expenses", 116, null),
                    new VMUserPermissions("P_ADD_EXPENSES", "Add Expenses", 117, null),
                    new VMUserPermissions("P_VIEW_ACCOUNTS", "View Accounts", 118, null),
                    new VMUserPermissions("P_CREATE_ACCOUNTS", "Create Accounts", 119, null),
                    new VMUserPermissions("P_MODIFY_ACCOUNTS", "Modify Accounts", 120, null),
                    new VMUserPermissions("P_LOYALTY_ACCN_ALLOW", "Allow Loyalty Accounts", POSPermissions.LOYALTY_ACCN_ALLOW, null),

        }, false, false);

        /// <summary>
        /// Role for manager.
        /// </summary>
        public static readonly VMUserRoles DefaultUserRoleManager = new VMUserRoles(1, "Manager", "Business Manager", 1);

        /// <summary>
        /// Role for user.
        /// </summary>
        public static readonly VMUserRoles DefaultUserRoleUser = new VMUserRoles(1, "User", "Basic system user", 1);

        /// <summary>
        /// Role for supervisor.
        /// </summary>
        public static readonly VMUserRoles DefaultUserRoleSupervisor = new VMUserRoles(1, "Supervisor", "Sales Supervisor", 1);

        /// <summary>
        /// Role for delivery rider.
        /// </summary>
        public static readonly VMUserRoles DefaultUserRoleDeliveryRider = new VMUserRoles(1, "Delivery Rider", "Responsible for delivering invoices", 1);

        /// <summary>
        /// Designation ids run from 1 to 8 in order, and every designation passes 1 as its second
        /// argument. Id 1 is also the id of the designation inside DefaultUserProfile, which
        /// carries different text, so id alone does not identify one text. If any constructor in
        /// these initializers throws, the runtime raises TypeInitializationException and the class
        /// stays unusable for the rest of the process.
        /// </summary>
        public static readonly VMUserDesignations DefaultUserDesignationCEO = new VMUserDesignations(1, 1, "Chief Executive Officer", "CEO", "", null, null);

        public static readonly VMUserDesignations DefaultUserDesignationGM = new VMUserDesignations(2, 1, "General Manager", "GM", "", null, null);

        public static readonly VMUserDesignations DefaultUserDesignationSupervisor = new VMUserDesignations(3, 1, "Supervisor", "Sup", "", null, null);

        public static readonly VMUserDesignations DefaultUserDesignationAccountant = new VMUserDesignations(4, 1, "Accountant", "ACC", "", null, null);

        public static readonly VMUserDesignations DefaultUserDesignationComputerOperator = new VMUserDesignations(5, 1, "Computer Operator", "OPE", "", null, null);

        public static readonly VMUserDesignations DefaultUserDesignationCashier = new VMUserDesignations(6, 1, "Cashier", "CSH", "", null, null);

        /// <summary>
        /// Delivery rider exists both as designation 7 and as the role
        /// DefaultUserRoleDeliveryRider; they are different types, and nothing in the class links
        /// them.
        /// </summary>
        public static readonly VMUserDesignations DefaultUserDesignationDeliveryRider = new VMUserDesignations(7, 1, "Delivery Rider", "DEV", "", null, null);

        /// <summary>
        /// Waiter is the last designation, at 8, and its four-letter short code is longer than the
        /// two- or three-letter codes of the others.
        /// </summary>
        public static readonly VMUserDesignations DefaultUserDesignationWaiter = new VMUserDesignations(8, 1, "Waiter", "WAIT", "", null, null);

        /// <summary>
        /// Passes the same text three times; it is the only Organizations object here and, unlike
        /// the region and office, takes no language.
        /// </summary>
        public static readonly Organizations DefaultOrganization = new Organizations(1, "SAMPLE RETAIL GROUP", "SAMPLE RETAIL GROUP", "SAMPLE RETAIL GROUP");

        /// <summary>
        /// DefaultUserProfile constructs its own region with the same arguments, so the two are
        /// distinct objects; a reference comparison finds them unequal, and any change made to the
        /// state of one does not show in the other.
        /// </summary>
        public static readonly VMOrgRegions DefaultRegion = new VMOrgRegions(1, "SAMPLE RETAIL GROUP", "SAMPLE RETAIL GROUP", "SAMPLE RETAIL GROUP", POSConstants.ENGLISH);

        /// <summary>
        /// The office gives Head Office as its third text where the region repeats the group name;
        /// it is id 1 and, like the region, separate from the office object inside
        /// DefaultUserProfile.
        /// </summary>
        public static readonly VMOrgOffices DefaultOffice = new VMOrgOffices(1, "SAMPLE RETAIL GROUP", "SAMPLE RETAIL GROUP", "Head Office", POSConstants.ENGLISH);

        /// <summary>
        /// Sales desk id 1 with the same text given three times; DefaultUserProfile builds a desk
        /// of its own from identical arguments.
        /// </summary>
        public static readonly VMOrgOfficeSalesDesks DefaultSalesDesk = new VMOrgOfficeSalesDesks(1, "DOUBLES SALES COUNTER", "DOUBLES SALES COUNTER", "DOUBLES SALES COUNTER", POSConstants.ENGLISH);

        /// <summary>
        /// The restaurant department is the last declaration in the class that passes ENGLISH, so
        /// ENGLISH has to be initialised before this point at the latest.
        /// </summary>
        public static readonly VMRestuDepartments DefaultRestaurantDepartment = new VMRestuDepartments(1, "BARBEQUE RESTAURANT", "BARBEQUE RESTAURANT", "BARBEQUE RESTAURANT", POSConstants.ENGLISH);

        // Order Status local constants to avoid support tickets and change status column in Open orders and Process Online Orders

        public static readonly VMOrderStatus DEFAULT_ORDERSTATUS_NONE = new VMOrderStatus(1, "NONE", false);

        /// <summary>
        /// Order status ids run from 1 to 10, with NONE at 1, so NEW is 2 rather than 1 and
        /// COMPLETED is 9; every status passes false as its last argument.
        /// </summary>
        public static readonly VMOrderStatus DEFAULT_ORDERSTATUS_NEW = new VMOrderStatus(2, "NEW", false);

        public static readonly VMOrderStatus DEFAULT_ORDERSTATUS_PENDING = new VMOrderStatus(3, "PENDING", false);

        public static readonly VMOrderStatus DEFAULT_ORDERSTATUS_PROCESSING = new VMOrderStatus(4, "PROCESSING", false);

        public static readonly VMOrderStatus DEFAULT_ORDERSTATUS_DELIVERED = new VMOrderStatus(5, "DELIVERED", false);

        public static readonly VMOrderStatus DEFAULT_ORDERSTATUS_RETURNED = new VMOrderStatus(6, "RETURNED", false);

        public static readonly VMOrderStatus DEFAULT_ORDERSTATUS_REJECTED = new VMOrderStatus(7, "REJECTED", false);

        public static readonly VMOrderStatus DEFAULT_ORDERSTATUS_ACCEPTED = new VMOrderStatus(8, "ACCEPTED", false);

        /// <summary>
        /// COMPLETED is 9 here, while the transition status COMPLETED is 8 and the decision
        /// COMPLETED is 11, so ids cannot be carried from one set to another even where the names
        /// agree.
        /// </summary>
        public static readonly VMOrderStatus DEFAULT_ORDERSTATUS_COMPLETED = new VMOrderStatus(9, "COMPLETED", false);

        /// <summary>
        /// OFFLINE at 10 is the highest status id, and ORDER_STATUS_OFFLINE holds the same text.
        /// </summary>
        public static readonly VMOrderStatus DEFAULT_ORDERSTATUS_OFFLINE = new VMOrderStatus(10, "OFFLINE", false);

        // Order Transition Status local constants to avoid support tickets and change status column in Open orders and Process Online Orders

        public static readonly VMOrderTransitionStatus DEFAULT_ORDERTRANSATIONSTATUS_UNKNOWN = new VMOrderTransitionStatus(1, "UNKNOWN", false, 1);

        /// <summary>
        /// Transition status ids run from 1 to 10 and all pass false as the third argument; the
        /// last argument is 1 only for UNKNOWN, COMPLETED and CLOSED and 0 for the other seven.
        /// </summary>
        public static readonly VMOrderTransitionStatus DEFAULT_ORDERTRANSATIONSTATUS_NEW = new VMOrderTransitionStatus(2, "NEW", false, 0);

        public static readonly VMOrderTransitionStatus DEFAULT_ORDERTRANSATIONSTATUS_SENDING = new VMOrderTransitionStatus(3, "SENDING", false, 0);

        /// <summary>
        /// SENT (4) follows SENDING (3), then WAITING, RECEIVED and PROCESSING in that order; the
        /// class records only ids and names, not which transitions are allowed.
        /// </summary>
        public static readonly VMOrderTransitionStatus DEFAULT_ORDERTRANSATIONSTATUS_SENT = new VMOrderTransitionStatus(4, "SENT", false, 0);

        public static readonly VMOrderTransitionStatus DEFAULT_ORDERTRANSATIONSTATUS_WAITING = new VMOrderTransitionStatus(5, "WAITING", false, 0);

        public static readonly VMOrderTransitionStatus DEFAULT_ORDERTRANSATIONSTATUS_RECEIVED = new VMOrderTransitionStatus(6, "RECEIVED", false, 0);

        public static readonly VMOrderTransitionStatus DEFAULT_ORDERTRANSATIONSTATUS_PROCESSING = new VMOrderTransitionStatus(7, "PROCESSING", false, 0);

        public static readonly VMOrderTransitionStatus DEFAULT_ORDERTRANSATIONSTATUS_COMPLETED = new VMOrderTransitionStatus(8, "COMPLETED", false, 1);

        /// <summary>
        /// Built with CANCELLED, two Ls, so its name differs from ORDER_STATUS_CANCELED.
        /// </summary>
        public static readonly VMOrderTransitionStatus DEFAULT_ORDERTRANSATIONSTATUS_CANCELLED = new VMOrderTransitionStatus(9, "CANCELLED", false, 0);

        public static readonly VMOrderTransitionStatus DEFAULT_ORDERTRANSATIONSTATUS_CLOSED = new VMOrderTransitionStatus(10, "CLOSED", false, 1);

        // Order Decision local constants to avoid support tickets and change status column in Open orders and Process Online Orders

        public static readonly VMOrderDecisions DEFAULT_ORDERDECISION_NEW = new VMOrderDecisions(1, "NEW", false);

        /// <summary>
        /// Decision ids run from 1 to 13 and every decision passes false. SUBMITTED, ONHOLD,
        /// APPROVED and CONFIRMED are among these names and among the ORDER_STATUS strings, but not
        /// among the VMOrderStatus objects.
        /// </summary>
        public static readonly VMOrderDecisions DEFAULT_ORDERDECISION_SUBMITTED = new VMOrderDecisions(2, "SUBMITTED", false);

        public static readonly VMOrderDecisions DEFAULT_ORDERDECISION_ONHOLD = new VMOrderDecisions(3, "ONHOLD", false);

        public static readonly VMOrderDecisions DEFAULT_ORDERDECISION_DELIVERED = new VMOrderDecisions(4, "DELIVERED", false);

        public static readonly VMOrderDecisions DEFAULT_ORDERDECISION_RETURNED = new VMOrderDecisions(5, "RETURNED", false);

        public static readonly VMOrderDecisions DEFAULT_ORDERDECISION_REJECTED = new VMOrderDecisions(6, "REJECTED", false);

        public static readonly VMOrderDecisions DEFAULT_ORDERDECISION_ACCEPTED = new VMOrderDecisions(7, "ACCEPTED", false);

        public static readonly VMOrderDecisions DEFAULT_ORDERDECISION_APPROVED = new VMOrderDecisions(8, "APPROVED", false);

        public static readonly VMOrderDecisions DEFAULT_ORDERDECISION_CONFIRMED = new VMOrderDecisions(9, "CONFIRMED", false);

        public static readonly VMOrderDecisions DEFAULT_ORDERDECISION_CANCELLED = new VMOrderDecisions(10, "CANCELLED", false);

        public static readonly VMOrderDecisions DEFAULT_ORDERDECISION_COMPLETED = new VMOrderDecisions(11, "COMPLETED", false);

        /// <summary>
        /// DEFAULT_CLOSED and DEFAULT_ACCEPTED_APPROVED leave the ORDERDECISION part out of their
        /// names, but they are the same type and continue the decision ids at 12 and 13.
        /// </summary>
        public static readonly VMOrderDecisions DEFAULT_CLOSED = new VMOrderDecisions(12, "CLOSED", false);

        /// <summary>
        /// The name is the single text ACCEPTED/APPROVED, which equals neither ACCEPTED (7) nor
        /// APPROVED (8); matching it by name requires the slash exactly as written.
        /// </summary>
        public static readonly VMOrderDecisions DEFAULT_ACCEPTED_APPROVED = new VMOrderDecisions(13, "ACCEPTED/APPROVED", false);

        /// <summary>
        /// Main head ids run from 1 to 6. Each passes false for its first four flags, and the last
        /// flag is true only for ASSETS and LIABILITIES.
        /// </summary>
        public static readonly VMAccountingMainHead ACCOUNT_MAIN_HEAD_Assets = new VMAccountingMainHead(1, "ASSETS", false, false, false, false, true);

        public static readonly VMAccountingMainHead ACCOUNT_MAIN_HEAD_Liabilities = new VMAccountingMainHead(2, "LIABILITIES", false, false, false, false, true);

        public static readonly VMAccountingMainHead ACCOUNT_MAIN_HEAD_Equity = new VMAccountingMainHead(3, "OWNERS EQUITY", false, false, false, false, false);

        public static readonly VMAccountingMainHead ACCOUNT_MAIN_HEAD_Revenues = new VMAccountingMainHead(4, "REVENUES", false, false, false, false, false);

        public static readonly VMAccountingMainHead ACCOUNT_MAIN_HEAD_Expenses = new VMAccountingMainHead(5, "EXPENSES", false, false, false, false, false);

        /// <summary>
        /// COGS is main head 6, a separate object from EXPENSES at 5.
        /// </summary>
        public static readonly VMAccountingMainHead ACCOUNT_MAIN_HEAD_Goods_Or_Services_Sold = new VMAccountingMainHead(6, "COGS", false, false, false, false, false);

        /// <summary>
        /// Sub heads carry a one-letter code as their last argument: ids 1 to 15 carry A, 20 to 32
        /// carry L, 40 to 43 carry O, 60 to 63 carry R, 70 to 74 carry E, and 99 carries C; every
        /// sub head passes false.
        /// </summary>
        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Current_Assets = new VMAccountingSubHead(1, "Current Assets", false, "A");

        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Cash_and_Cash_Equivalent = new VMAccountingSubHead(2, "Cash and Cash Equivalents", false, "A");

        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Receivables = new VMAccountingSubHead(3, "Receivables", false, "A");

        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Inventories = new VMAccountingSubHead(4, "Inventory", false, "A");

        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Taxes_Receivable = new VMAccountingSubHead(5, "Taxes Receivable", false, "A");

        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Prepaid_Expenses_and_Deposits = new VMAccountingSubHead(6, "Prepaid Expenses and Deposits", false, "A");

        /// <summary>
        /// The ids move from 6 to 10 here, and 10 to 15 still carry A.
        /// </summary>
        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Non_Current_Assets = new VMAccountingSubHead(10, "Non Current Assets", false, "A");

        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Long_Term_Investments = new VMAccountingSubHead(11, "Long Term Investments", false, "A");

        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Properties_and_Equipment = new VMAccountingSubHead(12, "Properties and Equipment", false, "A");

        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Accumulated_Depreciation = new VMAccountingSubHead(13, "Accumulated Depreciation", false, "A");

        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Intangible_Assets = new VMAccountingSubHead(14, "Intangible Assets", false, "A");

        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Other_Assets = new VMAccountingSubHead(15, "Other Assets", false, "A");

        /// <summary>
        /// L runs from 20 to 32, and 22 is not assigned to any sub head.
        /// </summary>
        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Current_Liabilities = new VMAccountingSubHead(20, "Current Liabilities", false, "L");

        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Payables = new VMAccountingSubHead(21, "Payables", false, "L");

        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Taxes_Payable = new VMAccountingSubHead(23, "Taxes Payable", false, "L");

        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Notes_Payble = new VMAccountingSubHead(24, "Notes Payable", false, "L");

        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Non_Current_Liabilities = new VMAccountingSubHead(30, "Non Current Liabilities", false, "L");

        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Long_Term_Loans_Notes_and_Bonds_Payable = new VMAccountingSubHead(31, "Long Term Loans, Notes, and Bonds Payable", false, "L");

        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Other_Liabilities = new VMAccountingSubHead(32, "Other Liabilities", false, "L");

        /// <summary>
        /// Sub heads 40 to 43 carry O; their display texts are not the same as the account names
        /// Owners Capital or Dividends further down.
        /// </summary>
        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Owners_Partners_Stockholders_Capital = new VMAccountingSubHead(40, "Share Capital", false, "O");

        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Drawings = new VMAccountingSubHead(41, "Drawings", false, "O");

        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Earnings = new VMAccountingSubHead(42, "Retained Earnings", false, "O");

        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Other_Earnings = new VMAccountingSubHead(43, "Other Earnings", false, "O");

        /// <summary>
        /// The R sub heads are 60 to 63, and the E sub heads that follow are 70 to 74.
        /// </summary>
        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Sales = new VMAccountingSubHead(60, "Sales", false, "R");

        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Services = new VMAccountingSubHead(61, "Services", false, "R");

        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Advances_Unearned = new VMAccountingSubHead(62, "Advances, Unearned", false, "R");

        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Other_Revenues = new VMAccountingSubHead(63, "Other Revenues", false, "R");

        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Operating_Expenses = new VMAccountingSubHead(70, "Operating Expenses", false, "E");

        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Selling_Expenses = new VMAccountingSubHead(71, "Selling Expenses", false, "E");

        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_General_and_Administrative_Expenses = new VMAccountingSubHead(72, "General and Administrative Expenses", false, "E");

        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Non_Operating_Expenses = new VMAccountingSubHead(73, "Non Operating Expenses", false, "E");

        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Other_Expenses = new VMAccountingSubHead(74, "Other Expenses", false, "E");

        /// <summary>
        /// The only sub head marked C and the only one at 99; its display text Purchases is also
        /// the display text of account 82.
        /// </summary>
        public static readonly VMAccountingSubHead ACCOUNT_SUB_HEAD_Cost_Of_Goods_Sold = new VMAccountingSubHead(99, "Purchases", false, "C");

        //Current Assets
        public static readonly VMAccounts ACCOUNT_Current_Assets = new VMAccounts(1, "Current Assets", false);

        /// <summary>
        /// Account ids are a numbering of their own, and many accounts share display text with a
        /// sub head: Current Assets is sub head 1 and account 1, but Receivables is sub head 3 and
        /// account 11, and Inventory is sub head 4 and account 14, so objects have to be matched by
        /// field or id, never by text. Every account passes false.
        /// </summary>
        public static readonly VMAccounts ACCOUNT_Cash_and_Cash_Equivalent = new VMAccounts(2, "Cash and Cash Equivalents", false);

        public static readonly VMAccounts ACCOUNT_Cash = new VMAccounts(3, "Cash", false);

        public static readonly VMAccounts ACCOUNT_Petty_Cash = new VMAccounts(4, "Petty Cash", false);

        /// <summary>
        /// Accounts 5 to 10 cover banks, debit and credit cards, mobile money, foreign currencies
        /// and EFT; no account in the class is named for cheques.
        /// </summary>
        public static readonly VMAccounts ACCOUNT_Bank_Account = new VMAccounts(5, "Bank Accounts", false);

        public static readonly VMAccounts ACCOUNT_Debit_Cards = new VMAccounts(6, "Debit Cards", false);

        public static readonly VMAccounts ACCOUNT_Credit_Cards = new VMAccounts(7, "Credit Cards", false);

        public static readonly VMAccounts ACCOUNT_Mobile_Money = new VMAccounts(8, "Mobile Money", false);

        public static readonly VMAccounts ACCOUNT_ForeignCurrencies = new VMAccounts(9, "Foreign Currencies", false);

        public static readonly VMAccounts ACCOUNT_EFT = new VMAccounts(10, "EFT", false);

        public static readonly VMAccounts ACCOUNT_Receivables = new VMAccounts(11, "Receivables", false);

        public static readonly VMAccounts ACCOUNT_Customers = new VMAccounts(12, "Customers", false);

        /// <summary>
        /// Walk-In Customer is 13, right after Customers at 12; the supplier side is Walk-In
        /// Suppliers at 34, with a plural name.
        /// </summary>
        public static readonly VMAccounts ACCOUNT_Walk_In_Customer = new VMAccounts(13, "Walk-In Customer", false);

        public static readonly VMAccounts ACCOUNT_Inventories = new VMAccounts(14, "Inventory", false);

        public static readonly VMAccounts ACCOUNT_Inventories_Rejected_And_Returned_To_Supplier = new VMAccounts(15, "Inventory Rejected/Returned to Supplier", false);

        public static readonly VMAccounts ACCOUNT_Prepaid_Expenses_and_Deposits = new VMAccounts(16, "Prepaid Expenses and Deposits", false);

        //Taxes Receivable
        public static readonly VMAccounts ACCOUNT_Tax_Receivable = new VMAccounts(17, "Taxes Receivable", false);

        /// <summary>
        /// Account ids stop at 18 and the non-current block starts at 21, so 19 and 20 belong to no
        /// account here.
        /// </summary>
        public static readonly VMAccounts ACCOUNT_Sales_Tax_Receivable = new VMAccounts(18, "Sales Tax Receivable", false);

        //Non_Current_Assets
        public static readonly VMAccounts ACCOUNT_Non_Current_Assets = new VMAccounts(21, "Non-Current Assets", false);

        public static readonly VMAccounts ACCOUNT_Long_Term_Investments = new VMAccounts(22, "Long Term Investments", false);

        public static readonly VMAccounts ACCOUNT_Properties_Plant_and_Equipment = new VMAccounts(23, "Property, Plant, and Equipment", false);

        public static readonly VMAccounts ACCOUNT_Accumulated_Aepreciation = new VMAccounts(24, "Accumulated Depreciation", false);

        public static readonly VMAccounts ACCOUNT_Intangible_Assets = new VMAccounts(25, "Intangible Assets", false);

        public static readonly VMAccounts ACCOUNT_Goodwill_of_Acquired_Businesses = new VMAccounts(26, "Goodwill of Acquired Businesses", false);

        public static readonly VMAccounts ACCOUNT_Patents = new VMAccounts(27, "Patents", false);

        public static readonly VMAccounts ACCOUNT_Trademarks = new VMAccounts(28, "Trademarks", false);

        public static readonly VMAccounts ACCOUNT_Other_Assets = new VMAccounts(29, "Other Assets", false);

        /// <summary>
        /// Advances To Suppliers at 30 is the last id before liabilities begin at 31, while
        /// Advances From Customers sits at 51 among the liabilities.
        /// </summary>
        public static readonly VMAccounts ACCOUNT_Advances_To_Suppliers = new VMAccounts(30, "Advances To Suppliers", false);

        //Current Liabilities
        public static readonly VMAccounts ACCOUNT_Current_Liabilities = new VMAccounts(31, "Current Liabilities", false);

        //Payables
        public static readonly VMAccounts ACCOUNT_Accounts_Payable = new VMAccounts(32, "Accounts Payable", false);

        /// <summary>
        /// Suppliers is 33 and Walk-In Suppliers 34; the entity type Supplier above is singular and
        /// equals neither display text.
        /// </summary>
        public static readonly VMAccounts ACCOUNT_Suppliers = new VMAccounts(33, "Suppliers", false);

        public static readonly VMAccounts ACCOUNT_Walk_In_Supplier = new VMAccounts(34, "Walk-In Suppliers", false);

        public static readonly VMAccounts ACCOUNT_Gift_Cards_Outstanding = new VMAccounts(35, "Unredeemed Gift Cards", false);

        public static readonly VMAccounts ACCOUNT_Notes_Payble = new VMAccounts(36, "Notes Payable", false);

        //Taxes Payable
        public static readonly VMAccounts ACCOUNT_Taxes_Payable = new VMAccounts(37, "Taxes Payable", false);

        /// <summary>
        /// Sales tax payable at 38 parallels sales tax receivable at 18, twenty ids apart.
        /// </summary>
        public static readonly VMAccounts ACCOUNT_Sales_Tax_Payable = new VMAccounts(38, "Sales Tax Payable", false);

        //Non_Current_Liabilities
        public static readonly VMAccounts ACCOUNT_Non_Current_Liabilities = new VMAccounts(41, "Non-Current Liabilities", false);

        public static readonly VMAccounts ACCOUNT_Long_Term_Loans_Notes_and_Bonds_Payable = new VMAccounts(42, "Long Term Loans, Notes, and Bonds Payable", false);

        //Other_Liabilities
        public static readonly VMAccounts ACCOUNT_Other_Liabilities = new VMAccounts(43, "Other Liabilities", false);

        /// <summary>
        /// The fed, state, local body and other tax payables take 44 to 47, separate from Taxes
        /// Payable (37) and Sales Tax Payable (38).
        /// </summary>
        public static readonly VMAccounts ACCOUNT_Fed_Tax_Payable = new VMAccounts(44, "Fed Tax Payable", false);

        public static readonly VMAccounts ACCOUNT_State_Tax_Payable = new VMAccounts(45, "State Tax Payable", false);

        public static readonly VMAccounts ACCOUNT_Local_Body_Tax_Payable = new VMAccounts(46, "Local Body Tax Payable", false);

        public static readonly VMAccounts ACCOUNT_Other_Tax_Payable = new VMAccounts(47, "Other Tax Payable", false);

        /// <summary>
        /// Salaries and wages payable are 48 and 49, while the accounts named Salaries and Wages
        /// are 93 and 96.
        /// </summary>
        public static readonly VMAccounts ACCOUNT_Salaries_Payable = new VMAccounts(48, "Salaries Payable", false);

        public static readonly VMAccounts ACCOUNT_Wages_Payable = new VMAccounts(49, "Wages Payable", false);

        public static readonly VMAccounts ACCOUNT_FBR_POS_Service_Fee_Payable = new VMAccounts(50, "FBR POS Service Fee Payable", false);

        public static readonly VMAccounts ACCOUNT_Advances_From_Customers = new VMAccounts(51, "Advances From Customers", false);

        /// <summary>
        /// Customers Loyalty Points is 52, directly after Advances From Customers at 51.
        /// </summary>
        public static readonly VMAccounts ACCOUNT_Customers_Loyalty_Points = new VMAccounts(52, "Customers Loyalty Points", false);

        /// <summary>
        /// Capital accounts 53 to 56 and the head office accounts 57 and 58 continue the same
        /// numbering without a heading comment of their own; only their ids show where they sit.
        /// </summary>
        public static readonly VMAccounts ACCOUNT_Owners_Capital = new VMAccounts(53, "Owners Capital", false);

        public static readonly VMAccounts ACCOUNT_Owners_Capital_Foreign_Currencies = new VMAccounts(54, "Owners Capital (Foreign Currencies)", false);

        public static readonly VMAccounts ACCOUNT_Partners_Capital = new VMAccounts(55, "Partners Capital", false);

        public static readonly VMAccounts ACCOUNT_Stockholders_Capital = new VMAccounts(56, "Stockholders Capital", false);

        public static readonly VMAccounts ACCOUNT_Head_Office = new VMAccounts(57, "Head Office", false);

        public static readonly VMAccounts ACCOUNT_Goods_Received_From_Head_Office = new VMAccounts(58, "Goods Received From Head Office", false);

        /// <summary>
        /// Withdrawals at 59 and dividends at 60 come before retained earnings at 61 and other
        /// earnings at 62, while the sub heads Drawings, Retained Earnings and Other Earnings are
        /// 41, 42 and 43.
        /// </summary>
        public static readonly VMAccounts ACCOUNT_Owners_Withdrawals = new VMAccounts(59, "Owners Withdrawals", false);

        public static readonly VMAccounts ACCOUNT_Dividends = new VMAccounts(60, "Dividends", false);

        public static readonly VMAccounts ACCOUNT_Retained_Earnings = new VMAccounts(61, "Retained Earnings", false);

        public static readonly VMAccounts ACCOUNT_Other_Earnings = new VMAccounts(62, "Other Earnings", false);

        /// <summary>
        /// Sales at 63 opens a run that ends at 79; the sub head named Sales is 60, so the name
        /// alone does not say which object is meant.
        /// </summary>
        public static readonly VMAccounts ACCOUNT_Sales = new VMAccounts(63, "Sales", false);

        /// <summary>
        /// Each return account comes right after what it reverses: sale returns 64 after sales 63,
        /// services returns 66 after services 65, and purchase returns 83 after purchases 82.
        /// </summary>
        public static readonly VMAccounts ACCOUNT_Sale_Returns = new VMAccounts(64, "Sale Returns", false);

        public static readonly VMAccounts ACCOUNT_Services = new VMAccounts(65, "Services", false);

        public static readonly VMAccounts ACCOUNT_Services_Returns = new VMAccounts(66, "Services Returns", false);

        public static readonly VMAccounts ACCOUNT_Delivery_Services = new VMAccounts(67, "Delivery Services", false);

        /// <summary>
        /// Tip and service charges are separate accounts, 68 and 69, next to delivery services at
        /// 67.
        /// </summary>
        public static readonly VMAccounts ACCOUNT_Tip = new VMAccounts(68, "Tip", false);

        public static readonly VMAccounts ACCOUNT_ServiceCharges = new VMAccounts(69, "Service Charges", false);

        public static readonly VMAccounts ACCOUNT_Advances_Unearned = new VMAccounts(70, "Advances/Unearned", false);

        public static readonly VMAccounts ACCOUNT_Other_Revenues = new VMAccounts(71, "Other Revenues", false);

        /// <summary>
        /// Purchase discounts are 72, inside the 63 to 79 run, while sale discounts and coupon
        /// discounts are 84 and 85 among the operating expenses.
        /// </summary>
        public static readonly VMAccounts ACCOUNT_Purchase_Discounts = new VMAccounts(72, "Purchase Discounts", false);

        /// <summary>
        /// Gain on disposal is 73 and loss on disposal 112; foreign exchange gain is 78 and foreign
        /// exchange loss 121.
        /// </summary>
        public static readonly VMAccounts ACCOUNT_Gain_On_Asset_Disposal = new VMAccounts(73, "Gain on Disposal of Assets", false);

        public static readonly VMAccounts ACCOUNT_Interest_Income = new VMAccounts(74, "Interest Income", false);

        public static readonly VMAccounts ACCOUNT_Rental_Income = new VMAccounts(75, "Rental Income", false);

        public static readonly VMAccounts ACCOUNT_Commissions_Income = new VMAccounts(76, "Commissions Income", false);

        public static readonly VMAccounts ACCOUNT_Other_Income = new VMAccounts(77, "Other Operating Income", false);

        public static readonly VMAccounts ACCOUNT_ForeignExchange_Gain = new VMAccounts(78, "Foreign Exchange Gain", false);

        /// <summary>
        /// Layby Fee at 79 is the last id before the operating expenses begin at 80.
        /// </summary>
        public static readonly VMAccounts ACCOUNT_Layby_Fee = new VMAccounts(79, "Layby Fee", false);

        //Operating_Expenses
        public static readonly VMAccounts ACCOUNT_Operating_Expenses = new VMAccounts(80, "Operating Expenses", false);

        /// <summary>
        /// The account Selling Expenses is 81 and the sub head Selling Expenses is 71; they share
        /// display text but not id.
        /// </summary>
        public static readonly VMAccounts ACCOUNT_Selling_Expenses = new VMAccounts(81, "Selling Expenses", false);

        public static readonly VMAccounts ACCOUNT_Purchases = new VMAccounts(82, "Purchases", false);

        public static readonly VMAccounts ACCOUNT_Purchase_Returns = new VMAccounts(83, "Purchase Returns", false);

        public static readonly VMAccounts ACCOUNT_Sale_Discounts = new VMAccounts(84, "Sale Discounts", false);

        public static readonly VMAccounts ACCOUNT_Coupon_Discounts = new VMAccounts(85, "Coupon Discounts", false);

        public static readonly VMAccounts ACCOUNT_Bad_Debts = new VMAccounts(86, "Bad Debts", false);

        public static readonly VMAccounts ACCOUNT_Loss_Or_Theft = new VMAccounts(87, "Loss Or Theft", false);

        /// <summary>
        /// Bank charges 88 and card charges 89 and 90 are separate accounts from the bank and card
        /// accounts 5 to 7.
        /// </summary>
        public static readonly VMAccounts ACCOUNT_Bank_Charges = new VMAccounts(88, "Bank Charges", false);

        public static readonly VMAccounts ACCOUNT_Debit_Cards_Charges = new VMAccounts(89, "Debit Cards Charges", false);

        public static readonly VMAccounts ACCOUNT_Credit_Cards_Charges = new VMAccounts(90, "Credit Cards Charges", false);

        /// <summary>
        /// Depreciation is 91 and amortization 104, while Accumulated Depreciation is account 24
        /// among the non-current assets.
        /// </summary>
        public static readonly VMAccounts ACCOUNT_Depreciation = new VMAccounts(91, "Depreciation", false);

        public static readonly VMAccounts ACCOUNT_General_and_Administrative_Expenses = new VMAccounts(92, "General and Administrative Expenses", false);

        /// <summary>
        /// Salaries, commissions, bonuses and wages take 93 to 96; Commissions Income is a
        /// different account, at 76.
        /// </summary>
        public static readonly VMAccounts ACCOUNT_Salaries = new VMAccounts(93, "Salaries", false);

        public static readonly VMAccounts ACCOUNT_Commissions = new VMAccounts(94, "Commissions", false);

        public static readonly VMAccounts ACCOUNT_Bonuses = new VMAccounts(95, "Bonuses", false);

        public static readonly VMAccounts ACCOUNT_Wages = new VMAccounts(96, "Wages", false);

        public static readonly VMAccounts ACCOUNT_Rent = new VMAccounts(97, "Rent", false);

        public static readonly VMAccounts ACCOUNT_Bills = new VMAccounts(98, "Bills", false);

        public static readonly VMAccounts ACCOUNT_Repair_And_Maintenance = new VMAccounts(99, "Repairs and Maintenance", false);

        public static readonly VMAccounts ACCOUNT_Office_Supplies = new VMAccounts(100, "Office Supplies", false);

        public static readonly VMAccounts ACCOUNT_Entertainment = new VMAccounts(101, "Entertainment", false);

        public static readonly VMAccounts ACCOUNT_Utility_Expenses = new VMAccounts(102, "Utilities", false);

        public static readonly VMAccounts ACCOUNT_Advertising = new VMAccounts(103, "Advertising", false);

        public static readonly VMAccounts ACCOUNT_Amortization = new VMAccounts(104, "Amortization", false);

        /// <summary>
        /// Dues and Subscriptions at 105 is the highest operating expense id; the next block starts
        /// at 111.
        /// </summary>
        public static readonly VMAccounts ACCOUNT_Dues_and_Subscriptions = new VMAccounts(105, "Dues and Subscriptions", false);

        //Non_Operating_Expenses
        public static readonly VMAccounts ACCOUNT_Non_Operating_Expenses = new VMAccounts(111, "Non - Operating Expenses", false);

        public static readonly VMAccounts ACCOUNT_Loss_On_Asset_Disposal = new VMAccounts(112, "Losses on Disposal of Assets", false);

        public static readonly VMAccounts ACCOUNT_Interest_Paid = new VMAccounts(113, "Interest Paid", false);

        public static readonly VMAccounts ACCOUNT_Donations = new VMAccounts(114, "Donations", false);

        public static readonly VMAccounts ACCOUNT_Penalties_And_Fines = new VMAccounts(115, "Penalties and Fines", false);

        public static readonly VMAccounts ACCOUNT_Legal_Fee = new VMAccounts(116, "Legal Fee", false);

        //Taxes
        public static readonly VMAccounts ACCOUNT_Taxes = new VMAccounts(117, "Taxes", false);

        /// <summary>
        /// Other Expenses at 118 follows Taxes at 117; the sub head Other Expenses is 74.
        /// </summary>
        public static readonly VMAccounts ACCOUNT_Other_Expenses = new VMAccounts(118, "Other Expenses", false);

        public static readonly VMAccounts ACCOUNT_Cash_Short_Over = new VMAccounts(119, "Cash short over", false);

        public static readonly VMAccounts ACCOUNT_Items_NonStock_Purchases = new VMAccounts(120, "Fixed Assets Purchases", false);

        /// <summary>
        /// Foreign exchange loss at 121 is the highest id before cost of goods and services sold,
        /// which stands alone at 140.
        /// </summary>
        public static readonly VMAccounts ACCOUNT_ForeignExchange_Loss = new VMAccounts(121, "Foreign Exchange Loss", false);

        //Cost_Of_Goods_And_Services_Sold
        public static readonly VMAccounts ACCOUNT_Cost_Of_Goods_And_Services_Sold = new VMAccounts(140, "Cost Of Goods And Services Sold", false);

        /// <summary>
        /// One field per permission, ids 1 through 120 in order, each code beginning with P_.
        /// DefaultUserProfile and DefaultUserRoleAdmin each build their own permission instances
        /// from the same arguments, so these fields are equal in content to those list entries but
        /// are different objects; a reference comparison finds them unequal, while comparing by id
        /// or code finds them equal.
        /// </summary>
        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR = new VMUserPermissions("P_SYSTEM_ADMINISTRATOR", "System Administrator", 1, null);

        /// <summary>
        /// User role permissions take 2 to 4 in the order view, add, modify; that order repeats for
        /// user profiles, office profiles, customer profiles and supplier profiles, up to 16.
        /// </summary>
        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_USER_ROLES = new VMUserPermissions("P_VIEW_USER_ROLES", "View User Rules", 2, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_ADD_USER_ROLE = new VMUserPermissions("P_ADD_USER_ROLE", "Add User Role", 3, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_MODIFY_USER_ROLE = new VMUserPermissions("P_MODIFY_USER_ROLE", "Modify User Role", 4, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_USER_PROFILES = new VMUserPermissions("P_VIEW_USER_PROFILES", "View User Profiles", 5, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_ADD_USER_PROFILE = new VMUserPermissions("P_ADD_USER_PROFILE", "Add User Profile", 6, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_MODIFY_USER_PROFILE = new VMUserPermissions("P_MODIFY_USER_PROFILE", "Modify User Profile", 7, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_OFFICE_PROFILES = new VMUserPermissions("P_VIEW_OFFICE_PROFILES", "View Office Profiles", 8, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_ADD_OFFICE_PROFILE = new VMUserPermissions("P_ADD_OFFICE_PROFILE", "Add Office Profiles", 9, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_MODIFY_OFFICE_PROFILE = new VMUserPermissions("P_MODIFY_OFFICE_PROFILE", "Modify Office Profiles", 10, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_CUSTOMER_PROFILES = new VMUserPermissions("P_VIEW_CUSTOMER_PROFILES", "View Customer Profiles", 11, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_ADD_CUSTOMER_PROFILE = new VMUserPermissions("P_ADD_CUSTOMER_PROFILE", "Add Customer Profile", 12, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_MODIFY_CUSTOMER_PROFILE = new VMUserPermissions("P_MODIFY_CUSTOMER_PROFILE", "Modify Customer Profile", 13, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_SUPPLIER_PROFILES = new VMUserPermissions("P_VIEW_SUPPLIER_PROFILES", "View Supplier Profiles", 14, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_ADD_SUPPLIER_PROFILE = new VMUserPermissions("P_ADD_SUPPLIER_PROFILE", "Add Supplier Profile", 15, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_MODIFY_SUPPLIER_PROFILE = new VMUserPermissions("P_MODIFY_SUPPLIER_PROFILE", "Modify Supplier Profile", 16, null);

        /// <summary>
        /// Purchase order permissions 17 to 19 keep the view, add, modify order, and their display
        /// texts say Purchase Invoices.
        /// </summary>
        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_PURCHASE_ORDERS = new VMUserPermissions("P_VIEW_PURCHASE_ORDERS", "View Purchase Invoices", 17, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_ADD_PURCHASE_ORDER = new VMUserPermissions("P_ADD_PURCHASE_ORDER", "Add Purchase Invoices", 18, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_MODIFY_PURCHASE_ORDER = new VMUserPermissions("P_MODIFY_PURCHASE_ORDER", "Modify Purchase Invoices", 19, null);

        /// <summary>
        /// Items take 20 to 22 and products 23 to 25, again in the order view, add, modify.
        /// </summary>
        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_ITEMS = new VMUserPermissions("P_VIEW_ITEMS", "View Items", 20, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_ADD_ITEM = new VMUserPermissions("P_ADD_ITEM", "Add Items", 21, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_MODIFY_ITEM = new VMUserPermissions("P_MODIFY_ITEM", "Modify Items", 22, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_PRODUCTS = new VMUserPermissions("P_VIEW_PRODUCTS", "View Products", 23, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_ADD_PRODUCT = new VMUserPermissions("P_ADD_PRODUCT", "Add Products", 24, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_MODIFY_PRODUCT = new VMUserPermissions("P_MODIFY_PRODUCT", "Modify Products", 25, null);

        /// <summary>
        /// Sale order permissions put return (27) and exchange (28) between view (26) and add (29),
        /// so the view, add, modify pattern of the earlier groups does not hold here.
        /// </summary>
        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_SALE_ORDERS = new VMUserPermissions("P_VIEW_SALE_ORDERS", "View Sale Invoices", 26, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_RETURN_SALE_ORDER_ITEM = new VMUserPermissions("P_RETURN_SALE_ORDER_ITEM", "Return Sale Orders Item", 27, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_EXCHANGE_SALE_ORDER_ITEM = new VMUserPermissions("P_EXCHANGE_SALE_ORDER_ITEM", "Exchange Sale Orders Item", 28, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_ADD_SALE_ORDER = new VMUserPermissions("P_ADD_SALE_ORDER", "Add Sale Invoice", 29, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_MODIFY_SALE_ORDER = new VMUserPermissions("P_MODIFY_SALE_ORDER", "Modify Sale Invoice", 30, null);

        /// <summary>
        /// Online orders have only view (31) and process (32); lookup lists that follow have add
        /// and modify but no view.
        /// </summary>
        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_ONLINE_ORDERS = new VMUserPermissions("P_VIEW_ONLINE_ORDERS", "View Online Orders", 31, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_PROCESS_ONLINE_ORDER = new VMUserPermissions("P_PROCESS_ONLINE_ORDER", "Process Online Orders", 32, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_ADD_LOOKUP_LISTS = new VMUserPermissions("P_ADD_LOOKUP_LISTS", "Add Lookup Lists", 33, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_MODIFY_LOOKUP_LISTS = new VMUserPermissions("P_MODIFY_LOOKUP_LISTS", "Modify Lookup Lists", 34, null);

        /// <summary>
        /// Tax rules 35 to 37, discount rules 38 to 40 and gift voucher rules 41 to 43 return to
        /// the view, add, modify pattern.
        /// </summary>
        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_TAX_RULES = new VMUserPermissions("P_VIEW_TAX_RULES", "View Tax Rules", 35, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_ADD_TAX_RULE = new VMUserPermissions("P_ADD_TAX_RULE", "Add Tax Rule", 36, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_MODIFY_TAX_RULE = new VMUserPermissions("P_MODIFY_TAX_RULE", "Modify Tax Rule", 37, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_DISCOUNT_RULES = new VMUserPermissions("P_VIEW_DISCOUNT_RULES", "View Discount Rules", 38, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_ADD_DISCOUNT_RULE = new VMUserPermissions("P_ADD_DISCOUNT_RULE", "Add Discount Rule", 39, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_MODIFY_DISCOUNT_RULE = new VMUserPermissions("P_MODIFY_DISCOUNT_RULE", "Modify Discount Rule", 40, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_GIFT_VOUCHER_RULES = new VMUserPermissions("P_VIEW_GIFT_VOUCHER_RULES", "View Gift Voucher Rules", 41, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_ADD_GIFT_VOUCHER_RULE = new VMUserPermissions("P_ADD_GIFT_VOUCHER_RULE", "Add Gift Voucher Rule", 42, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_MODIFY_GIFT_VOUCHER_RULE = new VMUserPermissions("P_MODIFY_GIFT_VOUCHER_RULE", "Modify Gift Voucher Rule", 43, null);

        /// <summary>
        /// Customer ledger permissions 44 to 46 and supplier ledger permissions 47 to 49 run in the
        /// same order, view, receive payment, make payment, so an id on one side plus 3 gives the
        /// matching one on the other.
        /// </summary>
        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_CUSTOMER_LEDGER = new VMUserPermissions("P_VIEW_CUSTOMER_LEDGER", "View Customer Ledger", 44, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_RECIEVE_PAYMENT_FROM_CUSTOMER = new VMUserPermissions("P_RECIEVE_PAYMENT_FROM_CUSTOMER", "Receive Payment From Customer", 45, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_MAKE_PAYMENT_TO_CUSTOMER = new VMUserPermissions("P_MAKE_PAYMENT_TO_CUSTOMER", "Make Payment To Customer", 46, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_SUPPLIER_LEDGER = new VMUserPermissions("P_VIEW_SUPPLIER_LEDGER", "View Supplier Ledger", 47, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_RECIEVE_PAYMENT_FROM_SUPPPLIER = new VMUserPermissions("P_RECIEVE_PAYMENT_FROM_SUPPPLIER", "Receive Payment From Supplier", 48, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_MAKE_PAYMENT_TO_SUPPPLIER = new VMUserPermissions("P_MAKE_PAYMENT_TO_SUPPPLIER", "Make Payment To Supplier", 49, null);

        /// <summary>
        /// Gift vouchers 50 to 52 and quotations 53 to 55 follow view, add, modify, separate from
        /// the gift voucher rules at 41 to 43.
        /// </summary>
        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_GIFT_VOUCHERS = new VMUserPermissions("P_VIEW_GIFT_VOUCHERS", "View Gift Voucher", 50, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_ADD_GIFT_VOUCHER = new VMUserPermissions("P_ADD_GIFT_VOUCHER", "Add Gift Voucher", 51, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_MODIFY_GIFT_VOUCHER = new VMUserPermissions("P_MODIFY_GIFT_VOUCHER", "Modify Gift Voucher", 52, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_QUOTATIONS = new VMUserPermissions("P_VIEW_QUOTATIONS", "View Quotations", 53, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_ADD_QUOTATION = new VMUserPermissions("P_ADD_QUOTATION", "Add Quotation", 54, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_MODIFY_QUOTATION = new VMUserPermissions("P_MODIFY_QUOTATION", "Modify Quotation", 55, null);

        /// <summary>
        /// Sales order actions take 56 to 63, from creating an order to the supervisor overrides,
        /// and are separate from the add and modify sale invoice permissions at 29 and 30.
        /// </summary>
        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_CREATE_SALES_ORDER = new VMUserPermissions("P_CREATE_SALES_ORDER", "Create Sales Order", 56, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_CREATE_CREDIT_SALE_ORDER = new VMUserPermissions("P_CREATE_CREDIT_SALE_ORDER", "Create Credit Sale Order", 57, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_MODIFY_PRICE_IN_SALES_ORDER = new VMUserPermissions("P_MODIFY_PRICE_IN_SALES_ORDER", "Modify Price In Sale Order", 58, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_COMPLETE_SALE_ORDER = new VMUserPermissions("P_COMPLETE_SALE_ORDER", "Complete Sale Order", 59, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_CANCEL_SALE_ORDER = new VMUserPermissions("P_CANCEL_SALE_ORDER", "Cancel Sale Order", 60, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_CANCEL_SALE_ORDER_ITEM = new VMUserPermissions("P_CANCEL_SALE_ORDER_ITEM", "Cancel Sale Order Item", 61, null);

        /// <summary>
        /// The two supervisor overrides are 62 for an item cancel and 63 for a whole order cancel,
        /// just after the plain cancel permissions 60 and 61.
        /// </summary>
        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_SUPERVISOR_OVERRIDE_SALE_ORDER_ITEM_CANCEL = new VMUserPermissions("P_SUPERVISOR_OVERRIDE_SALE_ORDER_ITEM_CANCEL", "Supervisor Override Sale Order Item Cancel", 62, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_SUPERVISOR_OVERRIDE_SALE_ORDER_CANCEL = new VMUserPermissions("P_SUPERVISOR_OVERRIDE_SALE_ORDER_CANCEL", "Supervisor Override Sale Order Cancel", 63, null);

        /// <summary>
        /// Create (64) and delete (65) quotation are distinct from add (54) and modify (55)
        /// quotation; holding one pair does not imply the other in anything the class defines.
        /// </summary>
        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_CREATE_QUOTATION = new VMUserPermissions("P_CREATE_QUOTATION", "Create Quotation", 64, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_DELETE_QUOTATION = new VMUserPermissions("P_DELETE_QUOTATION", "Delete Quotation", 65, null);

        /// <summary>
        /// Custom discounts have a single permission, 66, with no view or modify companion.
        /// </summary>
        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_GRANT_CUSTOM_DISCOUNTS = new VMUserPermissions("P_GRANT_CUSTOM_DISCOUNTS", "Grant Custom Discounts", 66, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_REGION_PROFILES = new VMUserPermissions("P_VIEW_REGION_PROFILES", "View Region Profiles", 67, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_ADD_REGION_PROFILE = new VMUserPermissions("P_ADD_REGION_PROFILE", "Add Region Profile", 68, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_MODIFY_REGION_PROFILE = new VMUserPermissions("P_MODIFY_REGION_PROFILE", "Modify Region Profile", 69, null);

        /// <summary>
        /// Each designer has a view and a modify permission: tables 70 and 71, properties 72 and
        /// 73, and menus 78 and 79 further on.
        /// </summary>
        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_TABLE_DESIGNER = new VMUserPermissions("P_VIEW_TABLE_DESIGNER", "View Table Designer", 70, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_MODIFY_TABLE_DESIGNER = new VMUserPermissions("P_MODIFY_TABLE_DESIGNER", "Modify Table Designer", 71, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_PROPERTY_DESIGNER = new VMUserPermissions("P_VIEW_PROPERTY_DESIGNER", "View Property Designer", 72, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_MODIFY_PROPERTY_DESIGNER = new VMUserPermissions("P_MODIFY_PROPERTY_DESIGNER", "Modify Property Designer", 73, null);

        /// <summary>
        /// Stock transfers have view, add, verify and approve at 74 to 77 and no modify, while
        /// stock returns below have modify as well.
        /// </summary>
        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_STOCK_TRANSFERS = new VMUserPermissions("P_VIEW_STOCK_TRANSFERS", "View Stock Transfers", 74, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_ADD_STOCK_TRANSFER = new VMUserPermissions("P_ADD_STOCK_TRANSFER", "Add Stock Transfer", 75, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VERIFY_STOCK_TRANSFER = new VMUserPermissions("P_VERIFY_STOCK_TRANSFER", "Verify Stock Transfer", 76, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_APPROVE_STOCK_TRANSFER = new VMUserPermissions("P_APPROVE_STOCK_TRANSFER", "Approve Stock Transfer", 77, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_MENU_DESIGNER = new VMUserPermissions("P_VIEW_MENU_DESIGNER", "View Menu Designer", 78, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_MODIFY_MENU_DESIGNER = new VMUserPermissions("P_MODIFY_MENU_DESIGNER", "Modify Menu Designer", 79, null);

        /// <summary>
        /// Inventory has view at 80 and modify stock at 81, with no add permission.
        /// </summary>
        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_INVENTORY = new VMUserPermissions("P_VIEW_INVENTORY", "View Inventory", 80, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_MODIFY_STOCK = new VMUserPermissions("P_MODIFY_STOCK", "Modify Stock", 81, null);

        /// <summary>
        /// Stock return permissions take 82 to 87 in the order view, receive, approve, modify, add,
        /// verify, so their ids do not follow the add-before-modify pattern of other groups.
        /// </summary>
        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_STOCK_RETURNS = new VMUserPermissions("P_VIEW_STOCK_RETURNS", "View Stock Returns", 82, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_RECEIVE_STOCK_RETURN = new VMUserPermissions("P_RECEIVE_STOCK_RETURN", "Receive Stock Return", 83, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_APPROVE_STOCK_RETURN = new VMUserPermissions("P_APPROVE_STOCK_RETURN", "Approve Stock Return", 84, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_MODIFY_STOCK_RETURN = new VMUserPermissions("P_MODIFY_STOCK_RETURN", "Modify Stock Return", 85, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_ADD_STOCK_RETURN = new VMUserPermissions("P_ADD_STOCK_RETURN", "Add Stock Return", 86, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VERIFY_STOCK_RETURN = new VMUserPermissions("P_VERIFY_STOCK_RETURN", "Verify Stock Return", 87, null);

        /// <summary>
        /// Coupon rules 88 to 90 follow view, add, modify, and the coupons themselves take 91 to 93
        /// as view, create, apply.
        /// </summary>
        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_DISCOUNT_COUPON_RULES = new VMUserPermissions("P_VIEW_DISCOUNT_COUPON_RULES", "View Discount Coupon Rules", 88, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_ADD_DISCOUNT_COUPON_RULE = new VMUserPermissions("P_ADD_DISCOUNT_COUPON_RULE", "Add Discount Coupon Rule", 89, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_MODIFY_DISCOUNT_COUPON_RULE = new VMUserPermissions("P_MODIFY_DISCOUNT_COUPON_RULE", "Modify Discount Coupon Rule", 90, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_DISCOUNT_COUPONS = new VMUserPermissions("P_VIEW_DISCOUNT_COUPONS", "View Discount Coupons", 91, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_CREATE_DISCOUNT_COUPONS = new VMUserPermissions("P_CREATE_DISCOUNT_COUPONS", "Create Dicount Coupons", 92, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_APPLY_DISCOUNT_COUPONS = new VMUserPermissions("P_APPLY_DISCOUNT_COUPONS", "Apply Discount Coupons", 93, null);

        /// <summary>
        /// Report viewing permissions are 94 to 98, one for each report area, and they are separate
        /// from view permissions on the underlying records.
        /// </summary>
        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_SALES_REPORT = new VMUserPermissions("P_VIEW_SALES_REPORT", "View Sales Reports", 94, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_ACCOUNT_REPORT = new VMUserPermissions("P_VIEW_ACCOUNT_REPORT", "View Account Report", 95, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_CUSTOMER_REPORT = new VMUserPermissions("P_VIEW_CUSTOMER_REPORT", "View Customer Report", 96, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_SUPPLIER_REPORT = new VMUserPermissions("P_VIEW_SUPPLIER_REPORT", "View Supplier Report", 97, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_PURCHASE_REPORT = new VMUserPermissions("P_VIEW_PURCHASE_REPORT", "View Purchase Reports", 98, null);

        /// <summary>
        /// Start of day has only a complete permission, 99, while end of day has view, complete and
        /// report at 100 to 102.
        /// </summary>
        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_COMPLETE_START_OF_DAY_SUMMARY = new VMUserPermissions("P_COMPLETE_START_OF_DAY_SUMMARY", "Complete Start Of Day Summary", 99, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_END_OF_DAY_SUMMARY = new VMUserPermissions("P_VIEW_END_OF_DAY_SUMMARY", "View End Of Day Summary", 100, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_COMPLETE_END_OF_DAY_SUMMARY = new VMUserPermissions("P_COMPLETE_END_OF_DAY_SUMMARY", "Complete End Of Day Summary", 101, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_END_OF_DAY_SUMMAY_REPORT = new VMUserPermissions("P_VIEW_END_OF_DAY_SUMMAY_REPORT", "View End Of Day Summary Report", 102, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_ACTIVITY_REPORT = new VMUserPermissions("P_VIEW_ACTIVITY_REPORT", "View Activity Reports", 103, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_MODIFY_SYSTEM_SETTINGS = new VMUserPermissions("P_MODIFY_SYSTEM_SETTINGS", "Modify System Settings", 104, null);

        /// <summary>
        /// Inventory audits run view, create, complete, verify, approve at 105 to 109.
        /// </summary>
        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_INVENTORY_AUDIT = new VMUserPermissions("P_VIEW_INVENTORY_AUDIT", "View Inventory Audit", 105, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_CREATE_INVENTORY_AUDIT = new VMUserPermissions("P_CREATE_INVENTORY_AUDIT", "Create Inventory Audit", 106, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_COMPLETE_INVENTORY_AUDIT = new VMUserPermissions("P_COMPLETE_INVENTORY_AUDIT", "Complete Inventory Audit", 107, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VERIFY_INVENTORY_AUDIT = new VMUserPermissions("P_VERIFY_INVENTORY_AUDIT", "Verify Inventory Audit", 108, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_APPROVE_INVENTORY_AUDIT = new VMUserPermissions("P_APPROVE_INVENTORY_AUDIT", "Approve Inventory Audit", 109, null);

        /// <summary>
        /// Transactions have six permissions, 110 to 115: view, add, modify, approve, reject and
        /// cancel.
        /// </summary>
        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_TRANSACTIONS = new VMUserPermissions("P_VIEW_TRANSACTIONS", "View Transactions", 110, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_ADD_TRANSACTIONS = new VMUserPermissions("P_ADD_TRANSACTIONS", "Add Transactions", 111, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_MODIFY_TRANSACTIONS = new VMUserPermissions("P_MODIFY_TRANSACTIONS", "Modify Transactions", 112, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_APPROVE_TRANSACTIONS = new VMUserPermissions("P_APPROVE_TRANSACTIONS", "Approve Transactions", 113, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_REJECT_TRANSACTIONS = new VMUserPermissions("P_REJECT_TRANSACTIONS", "Reject Transactions", 114, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_CANCEL_TRANSACTIONS = new VMUserPermissions("P_CANCEL_TRANSACTIONS", "Cancel Transactions", 115, null);

        /// <summary>
        /// Expenses have view and add only, 116 and 117, with no modify permission.
        /// </summary>
        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_EXPENSES = new VMUserPermissions("P_VIEW_EXPENSES", "View Expenses", 116, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_ADD_EXPENSES = new VMUserPermissions("P_ADD_EXPENSES", "Add Expenses", 117, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS = new VMUserPermissions("P_VIEW_ACCOUNTS", "View Accounts", 118, null);

        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_CREATE_ACCOUNTS = new VMUserPermissions("P_CREATE_ACCOUNTS", "Create Accounts", 119, null);

        /// <summary>
        /// At 120 this is the highest id among the permission fields; the role lists add one
        /// further entry after it, whose id comes from POSPermissions.LOYALTY_ACCN_ALLOW and which
        /// has no field of its own here.
        /// </summary>
        public static readonly VMUserPermissions DEFAULT_USER_PERMISSION_MODIFY_ACCOUNTS = new VMUserPermissions("P_MODIFY_ACCOUNTS", "Modify Accounts", 120, null);
    }
}
