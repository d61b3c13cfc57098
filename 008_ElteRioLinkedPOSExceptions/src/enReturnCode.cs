namespace ElteRio.LinkedPOS.Exceptions
{
    /// <summary>
    /// Numeric values are the contract here: code that compares, stores or exchanges these codes as
    /// integers depends on each number staying fixed. Renaming a member is harmless to those
    /// integers; renumbering one is not. The default underlying type is int, so a cast from any int
    /// compiles even when no member has that value; check with Enum.IsDefined before trusting a
    /// cast value.
    /// </summary>
    public enum enReturnCode
    {
        /// <summary>
        /// Sign convention: negative values are client-side errors, 0 is success and positive
        /// values are the later outcome codes. New entity-specific codes are added further down in
        /// the negative range (more negative) without shifting existing numbers.
        /// </summary>
        ERR_EFT_SOURCE_LIST_FETCH = -1169,
        ERR_EFT_SOURCE_SAVE =-1168,
        ERR_EFT_SOURCE_NOT_FOUND = -1167,
        ERR_EFT_SOURCE_NAME_ALREADY_EXISTS = -1166,
        ERR_EFT_SOURCE_NAME_CANNOT_BE_EMPTY = -1165,
        ERR_SETTING_NOT_FOUND = -1164,
        ERR_BASE_ITEM_NOT_FOUND = -1163,
        /// <summary>
        /// FX stock codes sit beside the general item stock codes (-16, -15) under their own
        /// numbers, so callers have to test for each separately.
        /// </summary>
        ERR_FX_STOCK_NOT_AVAILABE = -1162,
        ERR_FX_STOCK_LOWER = -1161,
        ERR_ITEM_STOCK_CHANGED = -1160,
        ERR_SYSTEM_JOB_NOT_FOUND = -1159,
        ERR_SYSTEM_JOB_TYPE_NOT_AUTO = -1158,
        ERR_AUTO_ORDER_NOT_FOUND = -1157,
        ERR_PROPERTY_SERVICE_NOT_FOUND = -1156,
        ERR_PROPERTY_SERVICE_ALREADY_EXISTS = -1155,
        ERR_DEPARTMENT_NOT_FOUND = -1154,
        ERR_DEPARTMENT_NAME_CANNOT_BE_EMPTY = -1153,
        ERR_SUPPLIER_ACCOUNT_CANNOT_BE_EMPTY = -1152,
        ERR_SUBCATEGORY_NOT_FOUND = -1151,
        ERR_SUBCATEGORY_CODE_EMPTY = -1150,
        ERR_CATEGORY_CODE_EMPTY = -1149,
        ERR_SECTION_CODE_EMPTY = -1148,
        ERR_DEPARTMENT_CODE_EMPTY = -1147,
        ERR_SECTION_LIST_FETCH = -1146,
        ERR_SECTION_SAVE = -1145,
        ERR_SECTION_NAME_ALREADY_EXISTS = -1144,
        ERR_SECTION_NOT_FOUND = -1143,
        ERR_SECTION_NAME_CANNOT_BE_EMPTY = -1142,
        ERR_DEPARTMENT_LIST_FETCH = -1141,
        ERR_DEPARTMENT_SAVE = -1140,
        ERR_PROPERTY_UNIT_TYPE_LIST_FETCH = -1139,
        ERR_PROPERTY_UNIT_TYPE_SAVE = -1138,
        ERR_PROPERTY_UNIT_TYPE_NOT_FOUND = -1137,
        ERR_PROPERTY_UNIT_TYPE_NAME_ALREADY_EXISTS = -1136,
        ERR_PROPERTY_UNIT_TYPE_NAME_CANNOT_BE_EMPTY = -1135,
        ERR_MOBILE_MONEY_ACCOUNT_NAME_CANNOT_BE_EMPTY = -1134,
        ERR_MOBILE_MONEY_PROVIDER_LIST_FETCH = -1133,
        ERR_MOBILE_MONEY_PROVIDER_SAVE = -1132,
        ERR_MOBILE_MONEY_PROVIDER_NOT_FOUND = -1131,
        ERR_MOBILE_MONEY_PROVIDER_NAME_ALREADY_EXISTS = -1130,
        ERR_MOBILE_MONEY_PROVIDER_NAME_CANNOT_BE_EMPTY = -1129,
        ERR_DEPARTMENT_NAME_ALREADY_EXISTS = -1128,
        ERR_ORDER_NUMBER_EXISTS = -1125,
        ERR_PROPERTY_VALUE_CODE_CANNOT_BE_EMPTY =-1127,
        ERR_PROPERTY_VALUE_NAME_CANNOT_BE_EMPTY = -1126,
        ERR_PROPERTY_NAME_CANNOT_BE_EMPTY = -1125,
        ERR_PRODUCT_LIST_FETCH = -1124,
        ERR_PRODUCT_SAVE = -1123,
        ERR_PRODUCT_NOT_FOUND = -1122,
        ERR_PRODUCT_NAME_ALREADY_EXISTS = -1121,
        ERR_PRODUCT_NAME_CANNOT_BE_EMPTY = -1120,
        ERR_ITEM_LIST_FETCH = -1119,
        ERR_ITEM_SAVE = -1118,
        ERR_ITEM_NOT_FOUND = -1117,
        ERR_ITEM_NAME_ALREADY_EXISTS = -1116,
        ERR_ITEM_NAME_CANNOT_BE_EMPTY = -1115,
        ERR_DEBIT_CARD_LIST_FETCH = -1114,
        ERR_DEBIT_CARD_SAVE = -1113,
        ERR_DEBIT_CARD_NOT_FOUND = -1112,
        ERR_DEBIT_CARD_NAME_ALREADY_EXISTS = -1111,
        ERR_DEBIT_CARD_NAME_CANNOT_BE_EMPTY = -1110,
        ERR_CREDIT_CARD_LIST_FETCH = -1109,
        ERR_CREDIT_CARD_SAVE = -1108,
        ERR_CREDIT_CARD_NOT_FOUND = -1107,
        ERR_CREDIT_CARD_NAME_ALREADY_EXISTS = -1106,
        ERR_CREDIT_CARD_NAME_CANNOT_BE_EMPTY = -1105,
        ERR_BANK_LIST_FETCH = -1104,
        ERR_BANK_SAVE = -1103,
        ERR_BANK_NOT_FOUND = -1102,
        ERR_BANK_NAME_ALREADY_EXISTS = -1101,
        ERR_BANK_NAME_CANNOT_BE_EMPTY = -1100,
        /// <summary>
        /// Purchase validation codes are separate from the general quantity and amount checks (-24,
        /// -25), so a purchase screen can report which field failed.
        /// </summary>
        ERR_PURCHASE_ITEM_QTY_MUST_BE_GREATER_THAN_ZERO = -1099,
        ERR_PURCHASE_SUPPLIER_CANNOT_BE_EMPTY = -1098,
        ERR_PURCHASE_ORDER_NUMBER_CANNOT_BE_EMPTY = -1097,
        ERR_SAVE_LEDGER_ENTRY = -1096,
        ERR_ITEM_QUANTITY_CANNOT_BE_MORE_THAN_MAX = -1095,
        ERR_ITEM_QUANTITY_CANNOT_BE_LESS_THAN_MIN = -1094,
        ERR_SALES_DESK_LIST_FETCH = -1093,
        ERR_SALES_DESK_SAVE = -1092,
        ERR_SALES_DESK_NOT_FOUND = -1091,
        ERR_SALES_DESK_OFFICE_NOT_SELECTED = -1090,
        ERR_SALES_DESK_NAME_ALREADY_EXISTS = -1089,
        ERR_SALES_DESK_NAME_CANNOT_BE_EMPTY = -1088,
        ERR_OFFICE_LIST_FETCH = -1087,
        ERR_OFFICE_SAVE = -1086,
        ERR_OFFICE_NOT_FOUND = -1085,
        ERR_OFFICE_CODE_ALREADY_EXISTS = -1084,
        ERR_OFFICE_NAME_ALREADY_EXISTS = -1083,
        ERR_OFFICE_EMAIL_CANNOT_BE_EMPTY = -1082,
        ERR_OFFICE_CONTACT_PHONE_CANNOT_BE_EMPTY = -1081,
        ERR_OFFICE_CONTACT_PERSON_NAME_CANNOT_BE_EMPTY = -1080,
        ERR_OFFICE_INCHARGE_NAME_CANNOT_BE_EMPTY = -1079,
        ERR_OFFICE_CODE_CANNOT_BE_EMPTY = -1078,
        ERR_OFFICE_NAME_CANNOT_BE_EMPTY = -1077,
        ERR_REGION_LIST_FETCH = -1076,
        ERR_REGION_SAVE = -1075,
        ERR_REGION_NOT_FOUND = -1074,
        ERR_REGION_CODE_ALREADY_EXISTS = -1073,
        ERR_REGION_NAME_ALREADY_EXISTS = -1072,
        ERR_REGION_CODE_CANNOT_BE_EMPTY = -1071,
        ERR_REGION_NAME_CANNOT_BE_EMPTY = -1070,
        ERR_SUPPLIER_ACCOUNT_NOT_FOUND = -1069,
        ERR_SUPPLIER_ID_ALREADY_EXISTS = -1068,
        ERR_SUPPLIER_EMAIL_ALREADY_EXISTS = -1067,
        ERR_SUPPLIER_EMAIL_IS_INVALID = -1066,
        ERR_SUPPLIER_EMAIL_CANNOT_BE_EMPTY = -1065,
        ERR_SUPPLIER_ID_CANNOT_BE_EMPTY = -1064,
        ERR_SUPPLIER_NAME_CANNOT_BE_EMPTY = -1063,
        ERR_CUSTOMER_ACCOUNT_NOT_FOUND = -1062,
        ERR_CUSTOMER_MEMBER_ID_ALREADY_EXISTS = -1061,
        ERR_CUSTOMER_EMAIL_ALREADY_EXISTS = -1060,
        ERR_CUSTOMER_EMAIL_IS_INVALID = -1059,
        ERR_CUSTOMER_EMAIL_CANNOT_BE_EMPTY = -1058,
        ERR_CUSTOMER_MEMBER_ID_CANNOT_BE_EMPTY = -1057,
        ERR_CUSTOMER_NAME_CANNOT_BE_EMPTY = -1056,
        ERR_EXPENSE_TYPE_LIST_FETCH = -1055,
        ERR_EXPENSE_TYPE_SAVE = -1054,
        ERR_EXPENSE_TYPE_NOT_FOUND = -1053,
        ERR_EXPENSE_TYPE_NAME_ALREADY_EXISTS = -1052,
        ERR_EXPENSE_TYPE_NAME_CANNOT_BE_EMPTY = -1051,
        ERR_UOM_LIST_FETCH = -1050,
        ERR_UOM_SAVE = -1049,
        ERR_UOM_NOT_FOUND = -1048,
        ERR_UOM_NAME_ALREADY_EXISTS = -1047,
        ERR_UOM_NAME_CANNOT_BE_EMPTY = -1046,
        ERR_IDENTITY_TYPE_LIST_FETCH = -1045,
        ERR_IDENTITY_TYPE_SAVE = -1044,
        ERR_IDENTITY_TYPE_NOT_FOUND = -1043,
        ERR_IDENTITY_TYPE_NAME_ALREADY_EXISTS = -1042,
        ERR_IDENTITY_TYPE_NAME_CANNOT_BE_EMPTY = -1041,
        ERR_MANUFACTURER_LIST_FETCH = -1040,
        ERR_MANUFACTURER_SAVE = -1039,
        ERR_MANUFACTURER_NOT_FOUND = -1038,
        ERR_MANUFACTURER_NAME_ALREADY_EXISTS = -1037,
        ERR_MANUFACTURER_NAME_CANNOT_BE_EMPTY = -1036,
        ERR_CATEGORY_LIST_FETCH = -1035,
        ERR_CATEGORY_SAVE = -1034,
        ERR_CATEGORY_NOT_FOUND = -1033,
        ERR_CATEGORY_NAME_ALREADY_EXISTS = -1032,
        ERR_CATEGORY_NAME_CANNOT_BE_EMPTY = -1031,
        ERR_BRAND_LIST_FETCH = -1030,
        ERR_BRAND_SAVE = -1029,
        ERR_BRAND_NOT_FOUND = -1028,
        ERR_BRAND_NAME_ALREADY_EXISTS = -1027,
        ERR_BRAND_NAME_CANNOT_BE_EMPTY = -1026,
        /// <summary>
        /// Transfer order codes are placed after the brand block but numbered in the -1140s. Before
        /// adding a code in that range, check which numbers are already taken.
        /// </summary>
        ERR_TRANSFER_LOW_STOCK = -1142,
        ERR_TRANSFER_ORDER_ITEMS_NOT_FOUND = -1141,
        ERR_TRANSFER_ORDER_NOT_FOUND = -1140,

        /// <summary>
        /// User and role codes start at -1000 and count down. Every -1000-and-below block follows
        /// the same five-step pattern per entity: name empty, name already exists, not found, save,
        /// list fetch.
        /// </summary>
        ERR_USER_PROFILE_LIST_FETCH = -1025,
        ERR_USER_PROFILE_SAVE = -1024,
        ERR_USER_PROFILE_NOT_FOUND = -1023,
        ERR_USER_MOBILE_ALREADY_EXISTS = -1022,
        ERR_USER_EMAIL_ALREADY_EXISTS = -1021,
        ERR_USER_SIGNIN_ID_ALREADY_EXISTS = -1020,
        ERR_USER_EMPLOYMENT_ID_ALREADY_EXISTS = -1019,
        ERR_USER_OFFICE_NOT_ASSIGNED = -1018,
        ERR_USER_ROLE_NOT_ASSIGNED = -1017,
        ERR_USER_EMPLOYEE_ID_CANNOT_BE_EMPTY = -1016,
        ERR_USER_MOBILE_CANNOT_BE_EMPTY = -1015,
        ERR_USER_EMAIL_CANNOT_BE_EMPTY = -1014,
        ERR_USER_PASSWORD_CANNOT_BE_EMPTY = -1013,
        ERR_USER_SIGN_IN_ID_CANNOT_BE_EMPTY = -1012,
        ERR_USER_FIRST_NAME_CANNOT_BE_EMPTY = -1011,
        ERR_DESIGNATION_LIST_FETCH = -1010,
        ERR_DESIGNATION_SAVE = -1009,
        ERR_DESIGNATION_NOT_FOUND = -1008,
        ERR_DESIGNATION_NAME_ALREADY_EXISTS = -1007,
        ERR_DESIGNATION_NAME_CANNOT_BE_EMPTY = -1006,
        ERR_ROLE_LIST_FETCH = -1005,
        ERR_ROLE_SAVE = -1004,
        ERR_ROLE_NOT_FOUND = -1003,
        ERR_ROLE_NAME_ALREADY_EXISTS = -1002,
        ERR_ROLE_NO_PERMISSION_SELECTED = -1001,
        ERR_ROLE_NAME_CANNOT_BE_EMPTY = -1000,
        /// <summary>
        /// Codes from -42 to -1 are the general client errors. This range skips -38, so the gap is
        /// free only if nothing else already uses it.
        /// </summary>
        ERR_TIMESTAMP_UPDATED = -42,
        ERR_ITEM_PURCHASE_PRICE_INVALID = -41,
        ERR_ITEM_AVAILABLE_STOCK_IS_LESS_THAN_SHORT = -40,
        /// <summary>
        /// Item and product stock outcomes at -14 to -24 are ordered from "no stock record" through
        /// "out of stock" to "stock lower than requested". Callers that branch on ranges rely on
        /// that grouping.
        /// </summary>
        ERR_ITEM_ID_EMPTY = -39,
        ERR_ITEM_OUT_OF_STOCK_IN_SHOP = -37,
        ERR_EXCEPTION = -36,

        /// <summary>
        /// Network and transport failures, from no connection (-31) to an unreadable response
        /// (-34). These report the transport, not what the server decided.
        /// </summary>
        ERR_FAILED_TO_PROCESS_REQUEST = -35,
        ERR_FAILED_TO_DESERIALIZE_RESPONSE = -34,
        ERR_FAILED_TO_SEND_REQUEST = -33,
        ERR_REQUEST_FAILED_ON_INTERNET = -32,
        ERR_INTERNET_NOT_AVAILABLE = -31,
        ERR_VOUCHER_NUMBER_CANNOT_BE_EMPTY = -30,
        ERR_VOUCHER_NAME_CANNOT_BE_EMPTY = -29,
        ERR_COUPON_NUMBER_CANNOT_BE_EMPTY = -28,
        ERR_COUPON_NAME_CANNOT_BE_EMPTY = -27,
        ERR_CHEQUE_NUMBER_CANNOT_BE_EMPTY = -26,
        ERR_AMOUNT_MUST_BE_GREATER_THAN_ZERO = -25,
        ERR_QUANTITY_GREATER_THAN_AVAILABLE_STOCK = -24,
        ERR_ITEM_DEMANDED_QUANTITY_LOWER = -23,
        ERR_PRODUCT_ITEM_STOCK_LOWER = -22,
        ERR_PRODUCT_ITEM_STOCK_NOT_FOUND = -21,
        ERR_PRODUCT_ITEM_NOT_FOUND = -20,
        ERR_PRODUCT_ID_EMPTY = -19,
        ERR_PRODUCT_ITEM_OUT_OF_STOCK = -18,
        ERR_RPODUCT_ITEMS_NOT_FOUND = -17,
        ERR_ITEM_STOCK_LOWER = -16,
        ERR_ITEM_OUT_OF_STOCK = -15,
        ERR_ITEM_STOCK_NOT_FOUND = -14,
        /// <summary>
        /// Codes -1 to -13 are the oldest, most generic failures. The INVALID_OBJECT variants
        /// differ only in what the user is told to do next.
        /// </summary>
        ERR_SIGNIN_FAILED = -13,
        ERR_INITIALIZATION_FAILED = -12,
        ERR_LANGUAGE_NOT_FOUND = -11,
        ERR_OFFICE_ID_NOT_PROVIDED = -10,
        ERR_RECORD_NOT_FOUND = -9,
        ERR_INVALID_OPERATION_REQUEST = -8,
        ERR_INVALID_OBJECT_CONTACT_VENDOR = -7,
        ERR_INVALID_OBJECT_CONTACT_ADMINISTRATOR = -6,
        ERR_INVALID_OBJECT_CLOSE_APP_TRY_AGAIN = -5,
        ERR_INVALID_OBJECT_TRY_OPERATOPM_AGAIN = -4,
        ERR_INVALID_OBJECT = -3,
        ERR_ACCESS_DENIED = -2,
        ERR_UNKNOWN = -1,

        /// <summary>
        /// OK must stay 0. default(enReturnCode) and an unset field both read as OK, so any check
        /// for zero treats them as success.
        /// </summary>
        OK = 0,
        /// <summary>
        /// Not every positive value is an error: WARN_ codes report a condition while the operation
        /// still goes through, and SAVE_SUCCESS and DELETE_SUCCESS report success. A simple
        /// "nonzero means failure" test would therefore treat warnings and these success codes as
        /// failures.
        /// </summary>
        WARN_ITEM_STOCK_BELOW_REORDER_LEVEL = 1,
        /// <summary>
        /// Values 3 to 15 use the same numbers as the matching enServerReturnCode members, so a
        /// cast by number keeps the meaning there. For example,
        /// (enReturnCode)enServerReturnCode.LicenseNotFound gives LICENSE_NOT_FOUND (9).
        /// </summary>
        INVALID_REQUEST = 3,
        USER_ALREADY_REGISTERED = 4,
        EMAIL_ALREADY_REGISTERED = 5,
        LICENSE_ALREADY_ISSUED = 6,
        ORDER_SENDING_FAILED = 7,
        ORDER_PARKING_FAILED = 8,
        LICENSE_NOT_FOUND = 9,
        ERROR_RETRIEVING_INFO = 10,
        RESET_CONNECTION = 11,
        ORDER_INVALID = 12,
        ORDER_SAVE_FAILED = 13,
        ORDER_UPDATE_FAILED = 14,
        ORDER_FETCH_FAILED = 15,
        DATABASE_COMM_FAILED = 16,
        /// <summary>
        /// 17, 18, 25, 27, 29, 34, 38 to 40, 42, 43 and 46 also match enServerReturnCode by number.
        /// 1, 44 and 48 to 51 do not: 1 is a stock warning here but Invalid on the server, and 48
        /// is COUNTRY_EMPTY here but LicenseUpgradeNotAuthorized there. Map those by name rather
        /// than by cast.
        /// </summary>
        NAME_NULL= 17,
        ID_NULL=18,
        DB_UPGRADE_ALREADY_DONE = 19,
        DB_UPGRADE_NOT_REQUIRED = 20,
        DB_UPGRADE_SUCCESSFUL = 21,
        DB_UPGRADE_FAILED = 22,
        DB_CREATION_SUCCESSFULL = 23,
        DB_CREATION_FAILED= 24,
        INVALID_STATUS= 25,
        TRANSLATION_NOT_PROVIDED = 26,
        RECORD_ALREADY_EXIST = 27,
        EXCEED_FROM_MAX_VALUE = 28,
        INVALID_SIGN_IN_ID = 29,
        INVALID_PASSWORD = 30,
        USER_NOT_FOUND = 31,
        DB_CONNECTION_ERROR = 32,
        DB_OPERATION_ERROR = 33,
        INVALID_DB_SETTINGS = 34,
        /// <summary>
        /// 35 has a paired server code under a related name; 36 has no client member even though
        /// the server defines OfficeIdNotProvided with that number.
        /// </summary>
        ENTRYSOURCE_ID_NOT_FOUND = 35,
        SAVE_RECORD_ERROR = 37,
        VALUE_MIN_REQUIRED_LIMIT = 38,
        /// <summary>
        /// The underscore-prefixed names keep their numbers reserved. Reusing 39 or 41 under a new
        /// name would change what existing integer values mean.
        /// </summary>
        ________INVALID_OBJECT = 39,
        INVALID_OBJECT_DATA = 40,
        ________PERMISSION_NOT_ASSIGNED = 41,
        MINIMUM_VALUE_REQUIRED = 42,
        USER_ALREADY_EXISTS = 43,
        LIST_NAME_CANNOT_BE_UPDATE = 45,
        OPERATION_FAILED = 46,
        LICENSE_IS_NOT_VALID_FOR_THIS_MACHINE = 47,
        COUNTRY_EMPTY = 48,
        EMAIL_EMPTY = 49,
        REGISTRATION_EMPTY = 50,
        ACCOUNT_EMPTY = 51,
        ACTION_EMPTY = 52,
        MEMBER_ID_EXCEED_FROM_MAX_VALUE = 53,
        MEMBER_ID_MINIMUM_VALUE_REQUIRED = 54,
        CUSTOMER_NAME_EXCEED_FROM_MAX_VALUE = 55,
        CUSTOMER_NAME_MINIMUM_VALUE_REQUIRED = 56,
        EMAIL_EXCEED_FROM_MAX_VALUE = 57,
        EMAIL_MINIMUM_VALUE_REQUIRED = 58,
        OFFICE_EMPTY = 59,
        EMAIL_INVALID = 60,
        SUPPLIER_ID_EXCEED_FROM_MAX_VALUE = 61,
        SUPPLIER_ID_MINIMUM_VALUE_REQUIRED = 62,
        SUPPLIER_NAME_EXCEED_FROM_MAX_VALUE = 63,
        SUPPLIER_NAME_MINIMUM_VALUE_REQUIRED = 64,
        ITEM_NAME_EXCEED_FROM_MAX_VALUE = 65,
        ITEM_NAME_MINIMUM_VALUE_REQUIRED = 66,
        SELLING_PRICE_EXCEED_FROM_MAX_VALUE = 67,
        SELLING_PRICE_MINIMUM_VALUE_REQUIRED = 68,
        PRODUCT_NAME_EXCEED_FROM_MAX_VALUE = 69,
        PRODUCT_NAME_MINIMUM_VALUE_REQUIRED = 70,
        EXPENSE_TYPE_NAME_EXCEED_FROM_MAX_VALUE = 71,
        EXPENSE_TYPE_MINIMUM_VALUE_REQUIRED = 72,
        SAVE_SUCCESS=73,
        ALREADY_EXIST = 74,
        ACCESS_DENIES = 75,
        SELECT_CUSTOMER = 76,
        SELECT_SUPPLIER = 77,
        INVALID_SALE_ORDER_ITEM = 78,
        INVALID_SALE_ORDER_ITEM_QUANTITY = 79,
        INVALID_SALE_ORDER = 80,
        QUOTATION_EXPIRED = 81,
        QUOTATION_SOLD = 82,
        QUOTATION_DELETE_MSG = 83,
        DELETE_SUCCESS = 84,
        DELETE_FAILED = 85,
        /// <summary>
        /// Startup and licence outcomes from 86 onward decide whether the program keeps running,
        /// restarts, shuts down or continues in reduced mode.
        /// </summary>
        DB_NEW_LINKEDPOS_OLD = 86,
        LINKEDPOS_ALREADY_RUNNING = 87,
        ERR_LOADING_LICENSE = 88,
        RESTART_PROGRAM = 89,
        DB_SETTINGS_TABLE_NOT_EXISTS = 90,
        SHUT_DOWN_PROGRAM = 91,
        WARN_TRIAL_PERIOD_EXPIRED_DOWNGRADED_TO_EXPRESS = 92,
        ERR_TRIAL_PERIOD_EXPIRED_TERMINAL_CANNOT_RUN = 93,
        ERR_ITEM_CODE_ALREADY_EXISTS = 94,
        ERR_PRODUCT_CODE_ALREADY_EXISTS = 95,
        ERR_FAILED_OPEN_DB_TRANSACTION = 96,
        ERR_BACKUP_DIRECTORY_NAME_EMPTY = 97,
        ERR_BACKUP_DIRECTORY_NOT_FOUND = 98,
        ERR_INVALID_DATABASE_CONNECTION = 99,
        ERR_ERROR_OCCURRED_DURING_DATABASE_BACKUP = 100,
        ERR_ORDER_NOT_FOUND = 101,
        /// <summary>
        /// Stock checks distinguish the shop from the storeroom: a shop-only shortage (103) is an
        /// error, while a shortage in both places (104) is a WARN_ code.
        /// </summary>
        ERR_ITEM_STOCK_LOWER_IN_SHOP = 103,
        WARN_ITEM_STOCK_LOWER_IN_SHOP_AND_STOREROOM = 104,
        INVALID_ITEM_ID = 105,
        INVALID_ITEM_QUANTITY = 106,
        WARN_ITEM_STOCK_BELOW_REORDER_LEVEL_IN_SHOP = 107,
        WARN_PROD_ITEM_STOCK_BELOW_REORDER_LEVEL_IN_SHOP = 108,
        ERR_PRODUCT_ITEM_STOCK_LOWER_IN_SHOP = 109,
        WARN_PRODUCT_ITEM_STOCK_BELOW_REORDER_LEVEL = 110,
        ERR_PRODUCT_ITEM_OUT_OF_STOCK_IN_SHOP = 111,
        WARN_TRIAL_PERIOD_EXPIRED_CANNOT_RUN = 112,
        ERR_NO_ITEM_VARIANT_DEFINED = 113,
        ERR_PRODUCT_IN_PRODUCT_LEVEL2 = 114,
        ERR_PIN_CODE_ALREADY_EXISTS = 115,
        INVALID_SUPERVISOR = 116,
        ERR_SWITCH_USER_CANCELLED = 117,
        ERR_SWITCH_USER_FAILED = 118,
        SELLING_QUANTITY_MINIMUM_VALUE_REQUIRED = 119,
        ERR_ACCOUNT_NUMBER_ALREADY_EXISTS = 120,
        ERR_IBAN_ALREADY_EXISTS = 121,
        ERR_TRANSFER_BETWEEN_SAME_ACCOUNT_NOT_ALLOWED = 122,
        ERR_USER_NOT_ACTIVE = 123,
        ERR_INVALID_USER = 124,
        ERR_CARD_INFO_ALREADY_EXISTS = 125,
        /// <summary>
        /// ORDER_IS_* report an order's current state when it is looked up, whereas
        /// ERR_ORDER_IS_NOT_OPEN and ORDER_ALREADY_COPMPLETED reject an operation because of that
        /// state.
        /// </summary>
        ORDER_DOES_NOT_EXIST = 126,
        ORDER_EXISTS = 127,
        ORDER_IS_NEW = 128,
        ORDER_IS_OPEN = 129,
        ORDER_IS_CANCELLED = 130,
        ORDER_IS_COPMPLETED = 131,
        ERR_ORDER_IS_NOT_OPEN = 132,
        ORDER_ALREADY_COPMPLETED = 133,
        ERR_INVALID_USER_OR_PASSWORD = 134,
        /// <summary>
        /// Trial and licence expiry codes are split per terminal kind (KDS, CDS, terminal), so each
        /// kind can be stopped or downgraded separately.
        /// </summary>
        ERR_TRIAL_PERIOD_EXPIRED_KDS_CANNOT_RUN = 135,
        ERR_TRIAL_PERIOD_EXPIRED_CDS_CANNOT_RUN = 136,
        ERR_LICENSE_PERIOD_EXPIRED_CANNOT_RUN = 137,
        ERR_LICENSE_PERIOD_EXPIRED_KDS_CANNOT_RUN = 138,
        ERR_LICENSE_PERIOD_EXPIRED_CDS_CANNOT_RUN = 139,
        ERR_LICENSE_PERIOD_EXPIRED_DOWNGRADED_TO_EXPRESS = 140,
        ERR_LICENSE_PERIOD_EXPIRED_TERMINAL_CANNOT_RUN = 141,
        ERR_TRIAL_PERIOD_EXPIRED = 142,
        
    }
}
