/*
 * Holds the application's Urdu user-facing messages as public string constants, one per error or
 * warning condition, grouped by business area such as roles, users, inventory, purchases and
 * payment methods. Callers read them statically, as in UR_ReturnCodeMessage.ERR_UNKNOWN, so the
 * class holds no state and nothing has to be initialized or called in any order first. Because
 * they are const, the C# compiler copies each value into every assembly that references it, so an
 * edited message reaches a caller only after that caller is rebuilt. No string contains a format
 * placeholder such as {0}, so details like a name or a quantity have to be shown beside the text,
 * not inserted into it.
 */
using ElteRio.LinkedPOS.Exceptions.Properties;

namespace ElteRio.LinkedPOS.Exceptions
{
    /// <summary>
    /// Return Code Message for Urdu Language
    /// </summary>
    public class UR_ReturnCodeMessage
    {
        // Common Messages
        public const string ERR_UNKNOWN = "نامعلوم تکنیکی خرابی واقع ہوئی ہے۔";
        /// <summary>
        /// States that the user is not permitted to do the task; it names no specific permission,
        /// so one message serves every denied action.
        /// </summary>
        public const string ERR_ACCESS_DENIED = "آپ کو یہ کام کرنے کی اجازت نہیں ہے۔";
        /// <summary>
        /// Reports that unexpected data was received, whereas the ERR_INVALID_OBJECT_* constants
        /// below reuse the unknown-fault wording instead of mentioning data.
        /// </summary>
        public const string ERR_INVALID_OBJECT = "غیر متوقع  ڈیٹا موصول ہوا ہے۔";
        /// <summary>
        /// Each ERR_INVALID_OBJECT_* value repeats the exact sentence of ERR_UNKNOWN and then
        /// appends its own follow-up instruction, here to try again, so a change to the base
        /// sentence must be copied into all four variants to keep them alike.
        /// </summary>
        public const string ERR_INVALID_OBJECT_TRY_OPERATOPM_AGAIN = "نامعلوم تکنیکی خرابی واقع ہوئی ہے۔ برائے مہربانی دوبارہ کوشش کریں۔";
        /// <summary>
        /// Its follow-up asks the user to close the program and run it again, which fits failures
        /// that a retry inside the same session will not clear.
        /// </summary>
        public const string ERR_INVALID_OBJECT_CLOSE_APP_TRY_AGAIN = "نامعلوم تکنیکی خرابی واقع ہوئی ہے۔ برائے مہربانی پروگرام بند کر کے دوبارہ چلائیں۔";
        /// <summary>
        /// Differs from the vendor variant below only in whom the user is told to contact, so
        /// choose between them by who can resolve the failure.
        /// </summary>
        public const string ERR_INVALID_OBJECT_CONTACT_ADMINISTRATOR = "نامعلوم تکنیکی خرابی واقع ہوئی ہے۔ برائے مہربانی ایڈمنسٹریٹرسے رابطہ کریں۔";
        public const string ERR_INVALID_OBJECT_CONTACT_VENDOR = "نامعلوم تکنیکی خرابی واقع ہوئی ہے۔ برائے مہربانی پروگرام وینڈر سے رابطہ کریں۔";
        /// <summary>
        /// Says an invalid action request was received and the action was ignored, which fits
        /// rejections that changed nothing.
        /// </summary>
        public const string ERR_INVALID_OPERATION_REQUEST = "غلط ایکشن کی درخواست ملی ہے۔ ایکشن نظرانداز کر دیا گیا ہے۔";
        public const string ERR_RECORD_NOT_FOUND = "ریکارڈ نہیں ملا ہے۔";
        /// <summary>
        /// Says an office must be supplied; it sits among the common messages, apart from
        /// ERR_USER_OFFICE_NOT_ASSIGNED and ERR_SALES_DESK_OFFICE_NOT_SELECTED, which cover office
        /// choice for a user and for a sales desk.
        /// </summary>
        public const string ERR_OFFICE_ID_NOT_PROVIDED = "دفتر مہیا کرنا لازمی ہے۔";
        public const string ERR_LANGUAGE_NOT_FOUND = "لینگویج نہیں ملی ہے۔";

        // Role
        public const string ERR_ROLE_NAME_CANNOT_BE_EMPTY = "ذمہ داری کا نام خالی نہیں ہوسکتا ہے۔";
        /// <summary>
        /// Says at least one permission must be chosen for a role, so it covers an empty selection,
        /// not a wrong one.
        /// </summary>
        public const string ERR_ROLE_NO_PERMISSION_SELECTED = "ذمہ داری کے لئے کم از کم ایک اجازت چننا لازمی ہے۔";
        public const string ERR_ROLE_NAME_ALREADY_EXISTS = "ذمہ داری کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کریں۔";
        public const string ERR_ROLE_SAVE = "ذمہ داری کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔";
        public const string ERR_ROLE_LIST_FETCH = "ذمہ داریوں کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔";
        public const string ERR_ROLE_NOT_FOUND = "ذمہ داری نہیں مل سکا ہے۔";

        // Designations
        public const string ERR_DESIGNATION_NAME_CANNOT_BE_EMPTY = "عہدہ کا نام خالی نہیں ہوسکتا ہے۔";
        /// <summary>
        /// Designations have the same five messages as most entity groups below, only in a
        /// different order.
        /// </summary>
        public const string ERR_DESIGNATION_NAME_ALREADY_EXISTS = "عہدہ کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کرہے۔";
        public const string ERR_DESIGNATION_NOT_FOUND = "عہدہ نہیں مل سکا ہے۔";
        public const string ERR_DESIGNATION_SAVE = "عہدہ کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔";
        public const string ERR_DESIGNATION_LIST_FETCH = "عہدوں کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔";

        // Users
        public const string ERR_USER_FIRST_NAME_CANNOT_BE_EMPTY = "صارف کا پہلا نام خالی نہیں ہوسکتا ہے۔";
        public const string ERR_USER_SIGN_IN_ID_CANNOT_BE_EMPTY = "سائن ان آئی ڈی خالی نہیں ہوسکتی ہے۔";
        public const string ERR_USER_PASSWORD_CANNOT_BE_EMPTY = "پاس ورڈ خالی نہیں ہوسکتا ہے۔";
        /// <summary>
        /// This value begins with a space, as does the mobile message below, and
        /// ERR_USER_EMPLOYMENT_ID_ALREADY_EXISTS begins with two; the spaces belong to each value
        /// and appear wherever the text is shown or compared.
        /// </summary>
        public const string ERR_USER_EMAIL_CANNOT_BE_EMPTY = " ای میل خالی نہیں ہوسکتی ہے۔";
        public const string ERR_USER_MOBILE_CANNOT_BE_EMPTY = " موبائل نمبر خالی نہیں ہوسکتا ہے۔";
        public const string ERR_USER_EMPLOYEE_ID_CANNOT_BE_EMPTY = "ملازمت کا نمبر خالی نہیں ہوسکتا ہے۔";
        /// <summary>
        /// Requires at least one role for a user; the next constant requires at least one office in
        /// the same way.
        /// </summary>
        public const string ERR_USER_ROLE_NOT_ASSIGNED = "صارف کے لئے کم از کم ایک ذمہ داری سونپنا لازمی ہے۔";
        public const string ERR_USER_OFFICE_NOT_ASSIGNED = "صارف کے لئے کم از کم ایک دفتر سونپنا لازمی ہے۔";
        public const string ERR_USER_EMPLOYMENT_ID_ALREADY_EXISTS = "  ملازمت کا نمبر پہلے ہی موجود ہے. براہ کرم مختلف نمبر درج کریں۔";
        /// <summary>
        /// The sign-in ID, email and mobile number each have their own duplicate message, so a
        /// caller can say which field clashed.
        /// </summary>
        public const string ERR_USER_SIGNIN_ID_ALREADY_EXISTS = "سائن ان آئی ڈی پہلے ہی موجود ہے. براہ کرم مختلف آئی ڈی درج کریں۔";
        public const string ERR_USER_EMAIL_ALREADY_EXISTS = "ای میل پہلے ہی موجود ہے. براہ کرم مختلف ای میل درج کریں۔";
        public const string ERR_USER_MOBILE_ALREADY_EXISTS = "موبائل نمبر پہلے ہی موجود ہے. براہ کرم مختلف موبائل نمبر درج کریں۔";
        public const string ERR_USER_PROFILE_NOT_FOUND = "صارف کی پروفائل نہیں مل سکی ہے۔";
        public const string ERR_USER_PROFILE_SAVE = "صارف کی پروفائل کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔";

        // Brands
        public const string ERR_BRAND_NAME_CANNOT_BE_EMPTY = "برانڈ کا نام خالی نہیں ہوسکتا ہے۔";
        /// <summary>
        /// Most entity groups from here on share one shape of name-empty, name-exists, not-found,
        /// save and list-fetch messages, and a new group can follow it.
        /// </summary>
        public const string ERR_BRAND_NAME_ALREADY_EXISTS = "برانڈ کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کریں۔";
        public const string ERR_BRAND_NOT_FOUND = "برانڈ نہیں مل سکا ہے۔";
        public const string ERR_BRAND_SAVE = "برانڈ کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔";
        public const string ERR_BRAND_LIST_FETCH = "برانڈز کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔";

        // Categories
        public const string ERR_CATEGORY_NAME_CANNOT_BE_EMPTY = "قسم/کیٹیگری کا نام خالی نہیں ہوسکتا ہے۔";
        public const string ERR_CATEGORY_NAME_ALREADY_EXISTS = "قسم/کیٹیگری کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کریں۔";
        public const string ERR_CATEGORY_NOT_FOUND = "قسم/کیٹیگری نہیں مل سکا ہے۔";
        public const string ERR_CATEGORY_SAVE = "قسم/کیٹیگری کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔";
        public const string ERR_CATEGORY_LIST_FETCH = "برانڈز کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔";

        // Manufacturers
        public const string ERR_MANUFACTURER_NAME_CANNOT_BE_EMPTY = "صنعت کار کا نام خالی نہیں ہوسکتا ہے۔";
        public const string ERR_MANUFACTURER_NAME_ALREADY_EXISTS = "صنعت کار کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کریں۔";
        public const string ERR_MANUFACTURER_NOT_FOUND = "صنعت کار نہیں مل سکا ہے۔";
        public const string ERR_MANUFACTURER_SAVE = "صنعت کار کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔";
        public const string ERR_MANUFACTURER_LIST_FETCH = "صنعت کاروں کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔";

        // Identity Types
        public const string ERR_IDENTITY_TYPE_NAME_CANNOT_BE_EMPTY = "شناختی دستاویز کا نام خالی نہیں ہوسکتا ہے۔";
        public const string ERR_IDENTITY_TYPE_NAME_ALREADY_EXISTS = "شناختی دستاویز کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کریں۔";
        public const string ERR_IDENTITY_TYPE_NOT_FOUND = "شناختی دستاویز نہیں مل سکا ہے۔";
        public const string ERR_IDENTITY_TYPE_SAVE = "شناختی دستاویز کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔";
        public const string ERR_IDENTITY_TYPE_LIST_FETCH = "شناختی دستاویزات کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔";

        // Units of Measurement
        public const string ERR_UOM_NAME_CANNOT_BE_EMPTY = "پیمائش کے پیمانہ کا نام خالی نہیں ہوسکتا ہے۔";
        public const string ERR_UOM_NAME_ALREADY_EXISTS = "پیمائش کے پیمانہ کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کریں۔";
        public const string ERR_UOM_NOT_FOUND = "پیمائش کے پیمانہ نہیں مل سکا ہے۔";
        public const string ERR_UOM_SAVE = "پیمائش کے پیمانہ کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔";
        public const string ERR_UOM_LIST_FETCH = "پیمائش کے پیمانوں کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔";

        // Expense Types
        public const string ERR_EXPENSE_TYPE_NAME_CANNOT_BE_EMPTY = "اخراجات کی قسم کا نام خالی نہیں ہوسکتا ہے۔";
        public const string ERR_EXPENSE_TYPE_NAME_ALREADY_EXISTS = "اخراجات کی قسم کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کریں۔";
        public const string ERR_EXPENSE_TYPE_NOT_FOUND = "اخراجات کی قسم نہیں مل سکا ہے۔";
        public const string ERR_EXPENSE_TYPE_SAVE = "اخراجات کی قسم کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔";
        public const string ERR_EXPENSE_TYPE_LIST_FETCH = "اخراجات کی اقسام کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔";

        // Customers
        public const string ERR_CUSTOMER_NAME_CANNOT_BE_EMPTY = "گاہک کا نام خالی نہیں ہوسکتا ہے۔";
        public const string ERR_CUSTOMER_MEMBER_ID_CANNOT_BE_EMPTY = "ممبر نمبر خالی نہیں ہوسکتا ہے۔";
        /// <summary>
        /// Has the same text as ERR_SUPPLIER_EMAIL_CANNOT_BE_EMPTY and
        /// ERR_OFFICE_EMAIL_CANNOT_BE_EMPTY, but not ERR_USER_EMAIL_CANNOT_BE_EMPTY, whose wording
        /// and leading space differ. Since several constants share a string, a displayed message
        /// cannot be traced back to one constant.
        /// </summary>
        public const string ERR_CUSTOMER_EMAIL_CANNOT_BE_EMPTY = "ای میل خالی نہیں ہوسکتا ہے۔";
        /// <summary>
        /// Separate from the empty-email message: this text says the email is not valid, so it
        /// suits input that is present but rejected.
        /// </summary>
        public const string ERR_CUSTOMER_EMAIL_IS_INVALID = "ای میل درست نہیں ہے۔";
        /// <summary>
        /// Same text as the user and supplier duplicate-email messages, so the user is not told
        /// which kind of account already holds the address.
        /// </summary>
        public const string ERR_CUSTOMER_EMAIL_ALREADY_EXISTS = "ای میل پہلے ہی موجود ہے. براہ کرم مختلف ای میل درج کریں۔";
        public const string ERR_CUSTOMER_MEMBER_ID_ALREADY_EXISTS = "ممبر نمبر پہلے ہی موجود ہے. براہ کرم مختلف ممبر نمبر درج کریں۔";
        public const string ERR_CUSTOMER_ACCOUNT_NOT_FOUND = "گاہک کا اکاؤنٹ/کھاتہ نہیں مل سکا ہے۔";

        // Suppliers
        public const string ERR_SUPPLIER_NAME_CANNOT_BE_EMPTY = "سپلائر کا نام خالی نہیں ہوسکتا ہے۔";
        /// <summary>
        /// Suppliers have both an empty-name and an empty-ID message, so each missing field can be
        /// reported separately.
        /// </summary>
        public const string ERR_SUPPLIER_ID_CANNOT_BE_EMPTY = "سپلائر نمبر خالی نہیں ہوسکتا ہے۔";
        public const string ERR_SUPPLIER_EMAIL_CANNOT_BE_EMPTY = "ای میل خالی نہیں ہوسکتا ہے۔";
        public const string ERR_SUPPLIER_EMAIL_IS_INVALID = "ای میل درست نہیں ہے۔";
        public const string ERR_SUPPLIER_EMAIL_ALREADY_EXISTS = "ای میل پہلے ہی موجود ہے. براہ کرم مختلف ای میل درج کریں۔";
        public const string ERR_SUPPLIER_ID_ALREADY_EXISTS = "سپلائر نمبر پہلے ہی موجود ہے. براہ کرم مختلف ممبر نمبر درج کریں۔";
        public const string ERR_SUPPLIER_ACCOUNT_NOT_FOUND = "سپلائر کا اکاؤنٹ/کھاتہ نہیں مل سکا ہے۔";

        // Regions
        public const string ERR_REGION_NAME_CANNOT_BE_EMPTY = "علاقہ/ریجن کا نام خالی نہیں ہوسکتا ہے۔";
        /// <summary>
        /// A region's name and its code each have their own empty and duplicate messages, so a
        /// clash on one can be reported without the other.
        /// </summary>
        public const string ERR_REGION_CODE_CANNOT_BE_EMPTY = "علاقہ/ریجن کا کوڈ خالی نہیں ہوسکتا ہے۔";
        public const string ERR_REGION_NAME_ALREADY_EXISTS = "علاقہ/ریجن کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کریں۔";
        public const string ERR_REGION_CODE_ALREADY_EXISTS = "علاقہ/ریجن کا کوڈ پہلے ہی موجود ہے. براہ کرم مختلف کوڈ درج کریں۔";
        public const string ERR_REGION_NOT_FOUND = "علاقہ/ریجن نہیں مل سکا ہے۔";
        public const string ERR_REGION_SAVE = "علاقہ/ریجن کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔";
        public const string ERR_REGION_LIST_FETCH = "علاقہ جات/ریجنز کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔";

        // Offices
        public const string ERR_OFFICE_NAME_CANNOT_BE_EMPTY = "دفتر کا نام خالی نہیں ہوسکتا ہے۔";
        /// <summary>
        /// Offices carry the most empty-field messages of any group, covering name, code,
        /// in-charge, contact person, contact phone and email.
        /// </summary>
        public const string ERR_OFFICE_CODE_CANNOT_BE_EMPTY = "دفتر کا کوڈ خالی نہیں ہوسکتا ہے۔";
        public const string ERR_OFFICE_INCHARGE_NAME_CANNOT_BE_EMPTY = "دفتر کے انچارج کا نام خالی نہیں ہوسکتا ہے۔";
        public const string ERR_OFFICE_CONTACT_PERSON_NAME_CANNOT_BE_EMPTY = "دفتر کے رابطہ شخص کا نام خالی نہیں ہوسکتا ہے۔";
        public const string ERR_OFFICE_CONTACT_PHONE_CANNOT_BE_EMPTY = "دفتر کے رابطہ شخص کا ٹیلیفون نمبر خالی نہیں ہوسکتا ہے۔";
        public const string ERR_OFFICE_EMAIL_CANNOT_BE_EMPTY = "ای میل خالی نہیں ہوسکتا ہے۔";
        public const string ERR_OFFICE_NAME_ALREADY_EXISTS = "دفتر کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کریں۔";
        public const string ERR_OFFICE_CODE_ALREADY_EXISTS = "دفتر کا کوڈ پہلے ہی موجود ہے. براہ کرم مختلف کوڈ درج کریں۔";
        public const string ERR_OFFICE_NOT_FOUND = "دفتر نہیں مل سکا ہے۔";
        public const string ERR_OFFICE_SAVE = "دفتر کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔";
        public const string ERR_OFFICE_LIST_FETCH = "دفآتر کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔";

        // Sales Desks
        public const string ERR_SALES_DESK_NAME_CANNOT_BE_EMPTY = "سیلز ڈیسک کا نام خالی نہیں ہوسکتا ہے۔";
        public const string ERR_SALES_DESK_NAME_ALREADY_EXISTS = "سیلز ڈیسک کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کریں۔";
        /// <summary>
        /// Says no office was chosen for the sales desk; a sales desk is tied to an office, unlike
        /// the other named entities here.
        /// </summary>
        public const string ERR_SALES_DESK_OFFICE_NOT_SELECTED = "سیلز ڈیسک آفس کا نام منتخب نہیں کیا گیا ہے۔";
        public const string ERR_SALES_DESK_NOT_FOUND = "سیلز ڈیسک نہیں مل سکا ہے۔";
        public const string ERR_SALES_DESK_SAVE = "سیلز ڈیسک کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔";
        public const string ERR_SALES_DESK_LIST_FETCH = "سیلز ڈیسکوں کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔";

        // Item Quantity
        public const string ERR_ITEM_QUANTITY_CANNOT_BE_LESS_THAN_MIN = "آئٹم کی مقدار مقررہ حد سے کم نہیں ہوسکتی ہے۔";
        public const string ERR_ITEM_QUANTITY_CANNOT_BE_MORE_THAN_MAX = "آئٹم کی مقدار مقررہ حد سے زیادہ نہیں ہوسکتی ہے۔";
        /// <summary>
        /// The only constant with the WARN_ prefix; its text reports that item stock has fallen
        /// below the set level without saying the action failed.
        /// </summary>
        public const string WARN_ITEM_STOCK_BELOW_REORDER_LEVEL = "آئٹم اسٹاک مقررہ سطح سے نیچے چلا گیا ہے۔";

        // Ledger Entries
        public const string ERR_SAVE_LEDGER_ENTRY = "لیجر/اکاؤنٹ انٹری کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔";

        // Purchase
        public const string ERR_PURCHASE_ORDER_NUMBER_CANNOT_BE_EMPTY = "خریداری کے آرڈر کا نمبر خالی نہیں ہوسکتا ہے۔";
        /// <summary>
        /// Identical in text to ERR_SUPPLIER_NAME_CANNOT_BE_EMPTY, so on screen a purchase with no
        /// supplier and a supplier record with no name look the same.
        /// </summary>
        public const string ERR_PURCHASE_SUPPLIER_CANNOT_BE_EMPTY = "سپلائر کا نام خالی نہیں ہوسکتا ہے۔";
        /// <summary>
        /// The text requires the accepted quantity of a purchased item to be greater than zero, so
        /// both 0 and negative values fall under this message.
        /// </summary>
        public const string ERR_PURCHASE_ITEM_QUANTITY_MUST_BE_GREATER_THAN_ZERO = "خریدے گئے آئٹم کی قبول کردہ مقدار صفر سے زیادہ ہونا ضروری ہے۔";

        // Banks
        public const string ERR_BANK_NAME_CANNOT_BE_EMPTY = "بینک کا نام خالی نہیں ہوسکتا ہے۔";
        public const string ERR_BANK_NAME_ALREADY_EXISTS = "بینک کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کریں۔";
        public const string ERR_BANK_NOT_FOUND = "بینک نہیں مل سکا ہے۔";
        public const string ERR_BANK_SAVE = "بینک کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔";
        public const string ERR_BANK_LIST_FETCH = "بینکوں کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔";

        // Credit Cards
        public const string ERR_CREDIT_CARD_NAME_CANNOT_BE_EMPTY = "کریڈٹ کارڈ کا نام خالی نہیں ہوسکتا ہے۔";
        /// <summary>
        /// Credit cards, debit cards and banks each repeat the common five-message entity shape
        /// with only the subject word changed.
        /// </summary>
        public const string ERR_CREDIT_CARD_NAME_ALREADY_EXISTS = "کریڈٹ کارڈ کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کریں۔";
        public const string ERR_CREDIT_CARD_NOT_FOUND = "کریڈٹ کارڈ نہیں مل سکا ہے۔";
        public const string ERR_CREDIT_CARD_SAVE = "کریڈٹ کارڈ کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔";
        public const string ERR_CREDIT_CARD_LIST_FETCH = "کریڈٹ کارڈز کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔";

        // Debit Cards
        public const string ERR_DEBIT_CARD_NAME_CANNOT_BE_EMPTY = "ڈیبٹ کارڈ کا نام خالی نہیں ہوسکتا ہے۔";
        public const string ERR_DEBIT_CARD_NAME_ALREADY_EXISTS = "ڈیبٹ کارڈ کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کریں۔";
        public const string ERR_DEBIT_CARD_NOT_FOUND = "ڈیبٹ کارڈ نہیں مل سکا ہے۔";
        public const string ERR_DEBIT_CARD_SAVE = "ڈیبٹ کارڈ کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔";
        public const string ERR_DEBIT_CARD_LIST_FETCH = "ڈیبٹ کارڈز کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔";

        // Items/Item Stocks
        public const string ERR_ITEM_STOCK_NOT_FOUND = "آئٹم کا اسٹاک نہیں ملا ہے۔";
        /// <summary>
        /// Says the item has no stock at all, while ERR_ITEM_STOCK_LOWER says stock is below the
        /// required amount; with 5 requested and 3 on hand the second wording fits, and with 0 on
        /// hand the first does.
        /// </summary>
        public const string ERR_ITEM_OUT_OF_STOCK = "آئٹم کا اسٹاک موجود نہیں ہے۔";
        public const string ERR_ITEM_STOCK_LOWER = "آئٹم کا اسٹاک مطلوبہ مقدار سے کم ہے۔";
        /// <summary>
        /// Says the items that make up a product were not found, which concerns the product's parts
        /// rather than its own record.
        /// </summary>
        public const string ERR_RPODUCT_ITEMS_NOT_FOUND = "پراڈکٹ کو بنانے والی اشیاء نہیں ملی ہیں۔";

        // Products/Product Stocks
        public const string ERR_ITEM_ID_EMPTY = "آئٹم کا شناختی نمبر خالی ہے۔";
        /// <summary>
        /// Like ERR_ITEM_ID_EMPTY above, it reports a missing identifier, not a lookup that found
        /// nothing, which ERR_PRODUCT_ITEM_NOT_FOUND covers.
        /// </summary>
        public const string ERR_PRODUCT_ID_EMPTY = "پراڈکٹ کا شناختی نمبر خالی ہے۔";
        public const string ERR_PRODUCT_ITEM_NOT_FOUND = "پروڈکٹ کا آئٹم نہیں مل سکا ہے۔";
        public const string ERR_PRODUCT_ITEM_STOCK_NOT_FOUND = "پروڈکٹ آئٹم کا سٹاک موجود نہیں ہے۔";
        /// <summary>
        /// Mirrors ERR_ITEM_STOCK_LOWER for a product's component item, so the stock comparison is
        /// worded for the part rather than the product.
        /// </summary>
        public const string ERR_PRODUCT_ITEM_STOCK_LOWER = "پروڈکٹ آئٹم کا اسٹاک مطلوبہ مقدار سے کم ہے۔";

        // MobileMoneyProvider
        public const string ERR_MOBILE_MONEY_PROVIDER_NAME_CANNOT_BE_EMPTY = "موبائل نقدی آپریٹر کا نام خالی نہیں ہوسکتا ہے۔";
        /// <summary>
        /// Mobile money providers follow the common five-message shape, with the plural form of the
        /// subject used only in the list-fetch message.
        /// </summary>
        public const string ERR_MOBILE_MONEY_PROVIDER_NAME_ALREADY_EXISTS = "موبائل نقدی آپریٹر کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کریں۔";
        public const string ERR_MOBILE_MONEY_PROVIDER_NOT_FOUND = "موبائل نقدی آپریٹر نہیں مل سکا ہے۔";
        public const string ERR_MOBILE_MONEY_PROVIDER_SAVE = "موبائل نقدی آپریٹر کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔";
        public const string ERR_MOBILE_MONEY_PROVIDER_LIST_FETCH = "موبائل نقدی آپریٹرز کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔";

        // Property Unit Types
        public const string ERR_PROPERTY_UNIT_TYPE_NAME_CANNOT_BE_EMPTY = "پراپرٹی کی قسم کا نام خالی نہیں ہوسکتا ہے۔";
        public const string ERR_PROPERTY_UNIT_TYPE_NAME_ALREADY_EXISTS = "پراپرٹی کی قسم کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کریں۔";
        public const string ERR_PROPERTY_UNIT_TYPE_NOT_FOUND = "پراپرٹی کی قسم نہیں مل سکا ہے۔";
        public const string ERR_PROPERTY_UNIT_TYPE_SAVE = "پراپرٹی کی قسم کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔";
        /// <summary>
        /// Property unit types also follow that shape, but their list-fetch text keeps the singular
        /// subject rather than a plural as the other groups use.
        /// </summary>
        public const string ERR_PROPERTY_UNIT_TYPE_LIST_FETCH = "پراپرٹی کی قسم کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔";
    }
}
