/*
 * Holds localized message texts for return codes in one static two-level table: language code,
 * then text id, then text. English and Urdu are the only languages set up. The static constructor
 * fills the table through the singleton's Add methods before any other static member can be
 * reached. Its first INST access creates the singleton and the two empty per-language
 * dictionaries. Callers read texts through the singleton's two indexers, either by code or by text
 * id string. A missing language, a missing id or an id that cannot be parsed yields a fixed
 * English fallback text instead of an exception.
 */
using System;
using System.Collections.Generic;

namespace ElteRio.LinkedPOS.Exceptions
{
    /// <summary>
    /// All data sits in static fields, so the single instance from INST carries no state of its own
    /// and only gives access to the Add methods and indexers.
    /// </summary>
    public class MsgMap
    {
        #region Languages
        //Languages are maintained as LanguageISO.
        //Currently following languages are linked.
        public const string EN = "EN";
        /// <summary>
        /// These values are the outer keys of MAP, and its comparer ignores case, so "ur" and "Ur"
        /// reach the same inner dictionary. Only EN and UR get inner dictionaries. Add with any
        /// other language throws KeyNotFoundException unless an inner dictionary for it is first
        /// put into MAP.
        /// </summary>
        public const string UR = "UR";
        #endregion

        /// <summary>
        /// Guards creation of the singleton. The static constructor takes this same lock and then
        /// reaches INST, which locks it again on the same thread. Monitor locks are reentrant, so
        /// this nesting does not block.
        /// </summary>
        private static readonly Object SyncLocker = new Object();

        /// <summary>
        /// Stays null until the first INST read, which happens inside the static constructor. After
        /// that it is never replaced.
        /// </summary>
        private static MsgMap m_INSTANCE = null;

        /// <summary>
        /// Double-checked lazy creation. The outer test skips the lock once the instance exists,
        /// and the inner test stops a thread that waited on the lock from creating a second
        /// instance.
        /// </summary>
        public static MsgMap INST
        {
            get
            {
                if (m_INSTANCE == null)
                    lock (SyncLocker)
                        if (m_INSTANCE == null)
                        {
                            // The inner dictionaries are created only on this path, so they are
                            // made exactly once. Creating them outside the null test would swap
                            // the filled dictionaries for empty ones on every INST read, and every
                            // lookup would then return the fallback.
                            m_INSTANCE = new MsgMap();
                            // The inner comparer also ignores case, so a lookup with
                            // "err_record_not_found" finds the text stored under
                            // ERR_RECORD_NOT_FOUND directly, without going through the enum parse
                            // in the string indexer.
                            MAP[EN] = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
                            MAP[UR] = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
                        }

                // Never null once the static constructor has run, since its first Add forces
                // creation through this getter.
                return m_INSTANCE;
            }
        }
        /// <summary>
        /// Static field initializers run before the static constructor body. So this dictionary
        /// already exists when the first Add inside the static constructor creates the instance and
        /// puts in the EN and UR entries.
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> m_MAP = new Dictionary<string, Dictionary<string, string>>(StringComparer.InvariantCultureIgnoreCase);
        /// <summary>
        /// Returns the live shared table, not a copy. Any change made through it, such as a new
        /// language entry or a replaced text, is seen by every later lookup and Add.
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> MAP { get { return m_MAP; } }

        //Prevent instantiation
        private MsgMap()
        {
        }

        /// <summary>
        /// Runs once, before the first access to any static member, INST included, so the table is
        /// filled before any outside caller can read or add texts. The first INST.Add below creates
        /// the instance and the two language dictionaries, and each Add after it writes into those
        /// dictionaries.
        /// </summary>
        static MsgMap()
        {
            lock (SyncLocker)
            {
                // The English text stored for ERR_UNKNOWN is the same string the indexers return
                // as their fallback, so in English a real unknown-error lookup and a miss read
                // alike. For UR, only this stored entry gives a localized text, because the
                // fallback string stays English.
                INST.Add(EN, enReturnCode.ERR_UNKNOWN, "Unknown error occurred.");
                INST.Add(UR, enReturnCode.ERR_UNKNOWN, "نامعلوم تکنیکی خرابی واقع ہوئی ہے۔");

                // Entries are added in pairs: the EN text, then the UR text for the same code,
                // each stored under the name the code's ToString gives. Adding the same code and
                // language twice does not throw; the indexer assignment in Add replaces the
                // earlier text, so the later line wins.
                INST.Add(EN, enReturnCode.ERR_ACCESS_DENIED, "You don't have permission to perform this action.");
                INST.Add(UR, enReturnCode.ERR_ACCESS_DENIED, "آپ کو یہ کام کرنے کی اجازت نہیں ہے۔");

                INST.Add(EN, enReturnCode.ERR_INVALID_OBJECT, "Invalid object detected.");
                INST.Add(UR, enReturnCode.ERR_INVALID_OBJECT, "غیر متوقع  ڈیٹا موصول ہوا ہے۔");

                // The next four codes share the same English lead sentence with different
                // follow-ups. They stay separate keys, so each text can be changed without
                // touching the others.
                INST.Add(EN, enReturnCode.ERR_INVALID_OBJECT_TRY_OPERATOPM_AGAIN, "Invalid object detected. Please try again.");
                INST.Add(UR, enReturnCode.ERR_INVALID_OBJECT_TRY_OPERATOPM_AGAIN, "نامعلوم تکنیکی خرابی واقع ہوئی ہے۔ برائے مہربانی دوبارہ کوشش کریں۔");

                INST.Add(EN, enReturnCode.ERR_INVALID_OBJECT_CLOSE_APP_TRY_AGAIN, "Invalid object detected. Please close and start program again.");
                INST.Add(UR, enReturnCode.ERR_INVALID_OBJECT_CLOSE_APP_TRY_AGAIN, "نامعلوم تکنیکی خرابی واقع ہوئی ہے۔ برائے مہربانی پروگرام بند کر کے دوبارہ چلائیں۔");

                INST.Add(EN, enReturnCode.ERR_INVALID_OBJECT_CONTACT_ADMINISTRATOR, "Invalid object detected. Please contact Administrator.");
                INST.Add(UR, enReturnCode.ERR_INVALID_OBJECT_CONTACT_ADMINISTRATOR, "نامعلوم تکنیکی خرابی واقع ہوئی ہے۔ برائے مہربانی ایڈمنسٹریٹرسے رابطہ کریں۔");

                INST.Add(EN, enReturnCode.ERR_INVALID_OBJECT_CONTACT_VENDOR, "Invalid object detected. Please contact Vendor.");
                INST.Add(UR, enReturnCode.ERR_INVALID_OBJECT_CONTACT_VENDOR, "نامعلوم تکنیکی خرابی واقع ہوئی ہے۔ برائے مہربانی پروگرام وینڈر سے رابطہ کریں۔");

                INST.Add(EN, enReturnCode.ERR_INVALID_OPERATION_REQUEST, "Invalid operation request. Operation aborted.");
                INST.Add(UR, enReturnCode.ERR_INVALID_OPERATION_REQUEST, "غلط ایکشن کی درخواست ملی ہے۔ ایکشن نظرانداز کر دیا گیا ہے۔");

                // A member of enReturnCode that is never added here for a language makes both
                // indexers return the English fallback for that language rather than throw.
                INST.Add(EN, enReturnCode.ERR_RECORD_NOT_FOUND, "Record not found.");
                INST.Add(UR, enReturnCode.ERR_RECORD_NOT_FOUND, "ریکارڈ نہیں ملا ہے۔");

                INST.Add(EN, enReturnCode.ERR_OFFICE_ID_NOT_PROVIDED, "Office ID must be provided.");
                INST.Add(UR, enReturnCode.ERR_OFFICE_ID_NOT_PROVIDED, "دفتر مہیا کرنا لازمی ہے۔");

                INST.Add(EN, enReturnCode.ERR_LANGUAGE_NOT_FOUND, "Language not found.");
                INST.Add(UR, enReturnCode.ERR_LANGUAGE_NOT_FOUND, "لینگویج نہیں ملی ہے۔");

                INST.Add(EN, enReturnCode.ERR_ITEM_STOCK_NOT_FOUND, "Item stock not found");
                INST.Add(UR, enReturnCode.ERR_ITEM_STOCK_NOT_FOUND, "آئٹم کا اسٹاک نہیں ملا ہے۔");

                INST.Add(EN, enReturnCode.ERR_ITEM_OUT_OF_STOCK, "Item out of stock.");
                INST.Add(UR, enReturnCode.ERR_ITEM_OUT_OF_STOCK, "آئٹم کا اسٹاک موجود نہیں ہے۔");

                INST.Add(EN, enReturnCode.ERR_ITEM_STOCK_LOWER, "Item stock lower than demanded quantity.");
                INST.Add(UR, enReturnCode.ERR_ITEM_STOCK_LOWER, "آئٹم کا اسٹاک مطلوبہ مقدار سے کم ہے۔");

                // Keys are the enum member names exactly as declared. Renaming a member changes
                // its ToString name and so the key it is stored and found under. A caller still
                // passing the old name as a string then fails both the direct lookup and the enum
                // parse and gets the fallback.
                INST.Add(EN, enReturnCode.ERR_RPODUCT_ITEMS_NOT_FOUND, "Product items not found.");
                INST.Add(UR, enReturnCode.ERR_RPODUCT_ITEMS_NOT_FOUND, "پراڈکٹ کو بنانے والی اشیاء نہیں ملی ہیں۔");

                INST.Add(EN, enReturnCode.ERR_ITEM_ID_EMPTY, "Item ID is empty.");
                INST.Add(UR, enReturnCode.ERR_ITEM_ID_EMPTY, "آئٹم کا شناختی نمبر خالی ہے۔");

                INST.Add(EN, enReturnCode.ERR_PRODUCT_ID_EMPTY, "Product ID is empty.");
                INST.Add(UR, enReturnCode.ERR_PRODUCT_ID_EMPTY, "پراڈکٹ کا شناختی نمبر خالی ہے۔");

                INST.Add(EN, enReturnCode.ERR_PRODUCT_ITEM_NOT_FOUND, "Product item not found.");
                INST.Add(UR, enReturnCode.ERR_PRODUCT_ITEM_NOT_FOUND, "پروڈکٹ کا آئٹم نہیں مل سکا ہے۔");

                INST.Add(EN, enReturnCode.ERR_PRODUCT_ITEM_STOCK_NOT_FOUND, "Product item stock not found.");
                INST.Add(UR, enReturnCode.ERR_PRODUCT_ITEM_STOCK_NOT_FOUND, "پروڈکٹ آئٹم کا سٹاک موجود نہیں ہے۔");

                INST.Add(EN, enReturnCode.ERR_PRODUCT_ITEM_STOCK_LOWER, "Product item stock lower than demanded quantity.");
                INST.Add(UR, enReturnCode.ERR_PRODUCT_ITEM_STOCK_LOWER, "پروڈکٹ آئٹم کا اسٹاک مطلوبہ مقدار سے کم ہے۔");

                // Role, designation and the master data groups further down mostly repeat one set
                // of codes per entity: name empty, name already exists, not found, save, and list
                // fetch. Order inside a group has no effect on lookups, since each code is its own
                // key.
                INST.Add(EN, enReturnCode.ERR_ROLE_NAME_CANNOT_BE_EMPTY, "Role Name cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_ROLE_NAME_CANNOT_BE_EMPTY, "ذمہ داری کا نام خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_ROLE_NO_PERMISSION_SELECTED, "Minimum one permission must be selected for Role.");
                INST.Add(UR, enReturnCode.ERR_ROLE_NO_PERMISSION_SELECTED, "ذمہ داری کے لئے کم از کم ایک اجازت چننا لازمی ہے۔");

                INST.Add(EN, enReturnCode.ERR_ROLE_NAME_ALREADY_EXISTS, "Role Name already exists. Please enter different name.");
                INST.Add(UR, enReturnCode.ERR_ROLE_NAME_ALREADY_EXISTS, "ذمہ داری کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کریں۔");

                INST.Add(EN, enReturnCode.ERR_ROLE_NOT_FOUND, "Role not found.");
                INST.Add(UR, enReturnCode.ERR_ROLE_NOT_FOUND, "ذمہ داری نہیں مل سکا ہے۔");

                INST.Add(EN, enReturnCode.ERR_ROLE_LIST_FETCH, "Error fetching list of Roles.");
                INST.Add(UR, enReturnCode.ERR_ROLE_LIST_FETCH, "ذمہ داریوں کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                INST.Add(EN, enReturnCode.ERR_ROLE_SAVE, "Error saving Role.");
                INST.Add(UR, enReturnCode.ERR_ROLE_SAVE, "ذمہ داری کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                INST.Add(EN, enReturnCode.ERR_DESIGNATION_NAME_CANNOT_BE_EMPTY, "Designation Name cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_DESIGNATION_NAME_CANNOT_BE_EMPTY, "عہدہ کا نام خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_DESIGNATION_NAME_ALREADY_EXISTS, "Designation Name already exists. Please enter different name.");
                INST.Add(UR, enReturnCode.ERR_DESIGNATION_NAME_ALREADY_EXISTS, "عہدہ کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کرہے۔");

                INST.Add(EN, enReturnCode.ERR_DESIGNATION_NOT_FOUND, "Designation not found.");
                INST.Add(UR, enReturnCode.ERR_DESIGNATION_NOT_FOUND, "عہدہ نہیں مل سکا ہے۔");

                INST.Add(EN, enReturnCode.ERR_DESIGNATION_SAVE, "Error saving Designation.");
                INST.Add(UR, enReturnCode.ERR_DESIGNATION_SAVE, "عہدہ کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                INST.Add(EN, enReturnCode.ERR_DESIGNATION_LIST_FETCH, "Error fetching list of Designations.");
                INST.Add(UR, enReturnCode.ERR_DESIGNATION_LIST_FETCH, "عہدوں کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                INST.Add(EN, enReturnCode.ERR_USER_FIRST_NAME_CANNOT_BE_EMPTY, "User First Name cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_USER_FIRST_NAME_CANNOT_BE_EMPTY, "صارف کا پہلا نام خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_USER_SIGN_IN_ID_CANNOT_BE_EMPTY, "Sign In ID cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_USER_SIGN_IN_ID_CANNOT_BE_EMPTY, "سائن ان آئی ڈی خالی نہیں ہوسکتی ہے۔");

                INST.Add(EN, enReturnCode.ERR_USER_PASSWORD_CANNOT_BE_EMPTY, "Password cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_USER_PASSWORD_CANNOT_BE_EMPTY, "پاس ورڈ خالی نہیں ہوسکتا ہے۔");

                // The English text here matches the customer and supplier email-empty entries word
                // for word. The keys differ, so none overwrites another, but the text alone does
                // not tell which code produced it.
                INST.Add(EN, enReturnCode.ERR_USER_EMAIL_CANNOT_BE_EMPTY, "Email cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_USER_EMAIL_CANNOT_BE_EMPTY, " ای میل خالی نہیں ہوسکتی ہے۔");

                INST.Add(EN, enReturnCode.ERR_USER_MOBILE_CANNOT_BE_EMPTY, "Mobile cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_USER_MOBILE_CANNOT_BE_EMPTY, " موبائل نمبر خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_USER_EMPLOYEE_ID_CANNOT_BE_EMPTY, "Employee ID cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_USER_EMPLOYEE_ID_CANNOT_BE_EMPTY, "ملازمت کا نمبر خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_USER_ROLE_NOT_ASSIGNED, "Minimum one Role must be assigned to user.");
                INST.Add(UR, enReturnCode.ERR_USER_ROLE_NOT_ASSIGNED, "صارف کے لئے کم از کم ایک ذمہ داری سونپنا لازمی ہے۔");

                INST.Add(EN, enReturnCode.ERR_USER_OFFICE_NOT_ASSIGNED, "Minimum one Office must be assigned to user.");
                INST.Add(UR, enReturnCode.ERR_USER_OFFICE_NOT_ASSIGNED, "صارف کے لئے کم از کم ایک دفتر سونپنا لازمی ہے۔");

                INST.Add(EN, enReturnCode.ERR_USER_EMPLOYMENT_ID_ALREADY_EXISTS, "Employee ID already exists. Please enter different Employee ID.");
                INST.Add(UR, enReturnCode.ERR_USER_EMPLOYMENT_ID_ALREADY_EXISTS, "  ملازمت کا نمبر پہلے ہی موجود ہے. براہ کرم مختلف نمبر درج کریں۔");

                INST.Add(EN, enReturnCode.ERR_USER_SIGNIN_ID_ALREADY_EXISTS, "Sign In ID already exists. Please enter different Sign In ID.");
                INST.Add(UR, enReturnCode.ERR_USER_SIGNIN_ID_ALREADY_EXISTS, "سائن ان آئی ڈی پہلے ہی موجود ہے. براہ کرم مختلف آئی ڈی درج کریں۔");

                INST.Add(EN, enReturnCode.ERR_USER_EMAIL_ALREADY_EXISTS, "Email already exists. Please enter different Email.");
                INST.Add(UR, enReturnCode.ERR_USER_EMAIL_ALREADY_EXISTS, "ای میل پہلے ہی موجود ہے. براہ کرم مختلف ای میل درج کریں۔");

                INST.Add(EN, enReturnCode.ERR_USER_MOBILE_ALREADY_EXISTS, "Mobile already exists. Please enter different Mobile.");
                INST.Add(UR, enReturnCode.ERR_USER_MOBILE_ALREADY_EXISTS, "موبائل نمبر پہلے ہی موجود ہے. براہ کرم مختلف موبائل نمبر درج کریں۔");

                INST.Add(EN, enReturnCode.ERR_USER_PROFILE_NOT_FOUND, "User Profile not found.");
                INST.Add(UR, enReturnCode.ERR_USER_PROFILE_NOT_FOUND, "صارف کی پروفائل نہیں مل سکی ہے۔");

                INST.Add(EN, enReturnCode.ERR_USER_PROFILE_SAVE, "Error saving User Profile.");
                INST.Add(UR, enReturnCode.ERR_USER_PROFILE_SAVE, "صارف کی پروفائل کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                // To cover a new case, add its code to enReturnCode and then one EN and one UR
                // line here. A code with only an EN entry gives UR readers the English fallback,
                // not its English text.
                INST.Add(EN, enReturnCode.ERR_BRAND_NAME_CANNOT_BE_EMPTY, "Brand Name cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_BRAND_NAME_CANNOT_BE_EMPTY, "برانڈ کا نام خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_BRAND_NAME_ALREADY_EXISTS, "Brand Name already exists. Please enter different name.");
                INST.Add(UR, enReturnCode.ERR_BRAND_NAME_ALREADY_EXISTS, "برانڈ کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کریں۔");

                INST.Add(EN, enReturnCode.ERR_BRAND_NOT_FOUND, "Brand not found.");
                INST.Add(UR, enReturnCode.ERR_BRAND_NOT_FOUND, "برانڈ نہیں مل سکا ہے۔");

                INST.Add(EN, enReturnCode.ERR_BRAND_SAVE, "Error saving Brand.");
                INST.Add(UR, enReturnCode.ERR_BRAND_SAVE, "برانڈ کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                INST.Add(EN, enReturnCode.ERR_BRAND_LIST_FETCH, "Error fetching list of Brands.");
                INST.Add(UR, enReturnCode.ERR_BRAND_LIST_FETCH, "برانڈز کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                INST.Add(EN, enReturnCode.ERR_CATEGORY_NAME_CANNOT_BE_EMPTY, "Category Name cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_CATEGORY_NAME_CANNOT_BE_EMPTY, "قسم/کیٹیگری کا نام خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_CATEGORY_NAME_ALREADY_EXISTS, "Category Name already exists. Please enter different name.");
                INST.Add(UR, enReturnCode.ERR_CATEGORY_NAME_ALREADY_EXISTS, "قسم/کیٹیگری کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کریں۔");

                INST.Add(EN, enReturnCode.ERR_CATEGORY_NOT_FOUND, "Category not found.");
                INST.Add(UR, enReturnCode.ERR_CATEGORY_NOT_FOUND, "قسم/کیٹیگری نہیں مل سکا ہے۔");

                INST.Add(EN, enReturnCode.ERR_CATEGORY_SAVE, "Error saving Category.");
                INST.Add(UR, enReturnCode.ERR_CATEGORY_SAVE, "قسم/کیٹیگری کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                INST.Add(EN, enReturnCode.ERR_CATEGORY_LIST_FETCH, "Error fetching list of Categories.");
                INST.Add(UR, enReturnCode.ERR_CATEGORY_LIST_FETCH, "برانڈز کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                INST.Add(EN, enReturnCode.ERR_MANUFACTURER_NAME_CANNOT_BE_EMPTY, "Manufacturer Name cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_MANUFACTURER_NAME_CANNOT_BE_EMPTY, "صنعت کار کا نام خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_MANUFACTURER_NAME_ALREADY_EXISTS, "Manufacturer Name already exists. Please enter different name.");
                INST.Add(UR, enReturnCode.ERR_MANUFACTURER_NAME_ALREADY_EXISTS, "صنعت کار کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کریں۔");

                INST.Add(EN, enReturnCode.ERR_MANUFACTURER_NOT_FOUND, "Manufacturer not found.");
                INST.Add(UR, enReturnCode.ERR_MANUFACTURER_NOT_FOUND, "صنعت کار نہیں مل سکا ہے۔");

                INST.Add(EN, enReturnCode.ERR_MANUFACTURER_SAVE, "Error saving Manufacturer.");
                INST.Add(UR, enReturnCode.ERR_MANUFACTURER_SAVE, "صنعت کار کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                INST.Add(EN, enReturnCode.ERR_MANUFACTURER_LIST_FETCH, "Error fetching list of Manufacturers.");
                INST.Add(UR, enReturnCode.ERR_MANUFACTURER_LIST_FETCH, "صنعت کاروں کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                INST.Add(EN, enReturnCode.ERR_IDENTITY_TYPE_NAME_CANNOT_BE_EMPTY, "Identity Type Name cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_IDENTITY_TYPE_NAME_CANNOT_BE_EMPTY, "شناختی دستاویز کا نام خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_IDENTITY_TYPE_NAME_ALREADY_EXISTS, "Identity Type Name already exists. Please enter different name.");
                INST.Add(UR, enReturnCode.ERR_IDENTITY_TYPE_NAME_ALREADY_EXISTS, "شناختی دستاویز کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کریں۔");

                INST.Add(EN, enReturnCode.ERR_IDENTITY_TYPE_NOT_FOUND, "Identity Type not found.");
                INST.Add(UR, enReturnCode.ERR_IDENTITY_TYPE_NOT_FOUND, "شناختی دستاویز نہیں مل سکا ہے۔");

                INST.Add(EN, enReturnCode.ERR_IDENTITY_TYPE_SAVE, "Error saving Identity Type.");
                INST.Add(UR, enReturnCode.ERR_IDENTITY_TYPE_SAVE, "شناختی دستاویز کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                INST.Add(EN, enReturnCode.ERR_IDENTITY_TYPE_LIST_FETCH, "Error fetching list of Identity Types.");
                INST.Add(UR, enReturnCode.ERR_IDENTITY_TYPE_LIST_FETCH, "شناختی دستاویزات کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                INST.Add(EN, enReturnCode.ERR_UOM_NAME_CANNOT_BE_EMPTY, "Unit Of Measure Name cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_UOM_NAME_CANNOT_BE_EMPTY, "پیمائش کے پیمانہ کا نام خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_UOM_NAME_ALREADY_EXISTS, "Unit Of Measure Name already exists. Please enter different name.");
                INST.Add(UR, enReturnCode.ERR_UOM_NAME_ALREADY_EXISTS, "پیمائش کے پیمانہ کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کریں۔");

                INST.Add(EN, enReturnCode.ERR_UOM_NOT_FOUND, "Unit Of Measure not found.");
                INST.Add(UR, enReturnCode.ERR_UOM_NOT_FOUND, "پیمائش کے پیمانہ نہیں مل سکا ہے۔");

                INST.Add(EN, enReturnCode.ERR_UOM_SAVE, "Error saving Unit Of Measure.");
                INST.Add(UR, enReturnCode.ERR_UOM_SAVE, "پیمائش کے پیمانہ کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                INST.Add(EN, enReturnCode.ERR_UOM_LIST_FETCH, "Error fetching list of Unit Of Measures.");
                INST.Add(UR, enReturnCode.ERR_UOM_LIST_FETCH, "پیمائش کے پیمانوں کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                INST.Add(EN, enReturnCode.ERR_EXPENSE_TYPE_NAME_CANNOT_BE_EMPTY, "Expense Type Name cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_EXPENSE_TYPE_NAME_CANNOT_BE_EMPTY, "اخراجات کی قسم کا نام خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_EXPENSE_TYPE_NAME_ALREADY_EXISTS, "Expense Type Name already exists. Please enter different name.");
                INST.Add(UR, enReturnCode.ERR_EXPENSE_TYPE_NAME_ALREADY_EXISTS, "اخراجات کی قسم کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کریں۔");

                INST.Add(EN, enReturnCode.ERR_EXPENSE_TYPE_NOT_FOUND, "Expense Type not found.");
                INST.Add(UR, enReturnCode.ERR_EXPENSE_TYPE_NOT_FOUND, "اخراجات کی قسم نہیں مل سکا ہے۔");

                INST.Add(EN, enReturnCode.ERR_EXPENSE_TYPE_SAVE, "Error saving Expense Type.");
                INST.Add(UR, enReturnCode.ERR_EXPENSE_TYPE_SAVE, "اخراجات کی قسم کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                INST.Add(EN, enReturnCode.ERR_EXPENSE_TYPE_LIST_FETCH, "Error fetching list of Expense Types.");
                INST.Add(UR, enReturnCode.ERR_EXPENSE_TYPE_LIST_FETCH, "اخراجات کی اقسام کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                // The customer and supplier groups hold field checks, duplicate checks and an
                // account-not-found code, with no save or list fetch codes of their own.
                INST.Add(EN, enReturnCode.ERR_CUSTOMER_NAME_CANNOT_BE_EMPTY, "Customer Name cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_CUSTOMER_NAME_CANNOT_BE_EMPTY, "گاہک کا نام خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_CUSTOMER_MEMBER_ID_CANNOT_BE_EMPTY, "Member ID cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_CUSTOMER_MEMBER_ID_CANNOT_BE_EMPTY, "ممبر نمبر خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_CUSTOMER_EMAIL_CANNOT_BE_EMPTY, "Email cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_CUSTOMER_EMAIL_CANNOT_BE_EMPTY, "ای میل خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_CUSTOMER_EMAIL_IS_INVALID, "Email is invalid.");
                INST.Add(UR, enReturnCode.ERR_CUSTOMER_EMAIL_IS_INVALID, "ای میل درست نہیں ہے۔");

                INST.Add(EN, enReturnCode.ERR_CUSTOMER_EMAIL_ALREADY_EXISTS, "Email already exists. Please enter different Email.");
                INST.Add(UR, enReturnCode.ERR_CUSTOMER_EMAIL_ALREADY_EXISTS, "ای میل پہلے ہی موجود ہے. براہ کرم مختلف ای میل درج کریں۔");

                INST.Add(EN, enReturnCode.ERR_CUSTOMER_MEMBER_ID_ALREADY_EXISTS, "Member ID already exists. Please enter different Member ID.");
                INST.Add(UR, enReturnCode.ERR_CUSTOMER_MEMBER_ID_ALREADY_EXISTS, "ممبر نمبر پہلے ہی موجود ہے. براہ کرم مختلف ممبر نمبر درج کریں۔");

                INST.Add(EN, enReturnCode.ERR_CUSTOMER_ACCOUNT_NOT_FOUND, "Customer account not found.");
                INST.Add(UR, enReturnCode.ERR_CUSTOMER_ACCOUNT_NOT_FOUND, "گاہک کا اکاؤنٹ/کھاتہ نہیں مل سکا ہے۔");

                INST.Add(EN, enReturnCode.ERR_SUPPLIER_NAME_CANNOT_BE_EMPTY, "Supplier Name cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_SUPPLIER_NAME_CANNOT_BE_EMPTY, "سپلائر کا نام خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_SUPPLIER_ID_CANNOT_BE_EMPTY, "Supplier ID cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_SUPPLIER_ID_CANNOT_BE_EMPTY, "سپلائر نمبر خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_SUPPLIER_EMAIL_CANNOT_BE_EMPTY, "Email cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_SUPPLIER_EMAIL_CANNOT_BE_EMPTY, "ای میل خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_SUPPLIER_EMAIL_IS_INVALID, "Email is invalid.");
                INST.Add(UR, enReturnCode.ERR_SUPPLIER_EMAIL_IS_INVALID, "ای میل درست نہیں ہے۔");

                INST.Add(EN, enReturnCode.ERR_SUPPLIER_EMAIL_ALREADY_EXISTS, "Email already exists. Please enter different Email.");
                INST.Add(UR, enReturnCode.ERR_SUPPLIER_EMAIL_ALREADY_EXISTS, "ای میل پہلے ہی موجود ہے. براہ کرم مختلف ای میل درج کریں۔");

                INST.Add(EN, enReturnCode.ERR_SUPPLIER_ID_ALREADY_EXISTS, "Supplier ID already exists. Please enter different Member ID.");
                INST.Add(UR, enReturnCode.ERR_SUPPLIER_ID_ALREADY_EXISTS, "سپلائر نمبر پہلے ہی موجود ہے. براہ کرم مختلف ممبر نمبر درج کریں۔");

                INST.Add(EN, enReturnCode.ERR_SUPPLIER_ACCOUNT_NOT_FOUND, "Supplier account not found.");
                INST.Add(UR, enReturnCode.ERR_SUPPLIER_ACCOUNT_NOT_FOUND, "سپلائر کا اکاؤنٹ/کھاتہ نہیں مل سکا ہے۔");

                // Region and office groups have code-based duplicate checks next to name-based
                // ones. The name and code variants are separate keys, so the caller must pass the
                // code for the field that clashed.
                INST.Add(EN, enReturnCode.ERR_REGION_NAME_CANNOT_BE_EMPTY, "Region Name cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_REGION_NAME_CANNOT_BE_EMPTY, "علاقہ/ریجن کا نام خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_REGION_CODE_CANNOT_BE_EMPTY, "Region Code cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_REGION_CODE_CANNOT_BE_EMPTY, "علاقہ/ریجن کا کوڈ خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_REGION_NAME_ALREADY_EXISTS, "Region Name already exists. Please enter different name.");
                INST.Add(UR, enReturnCode.ERR_REGION_NAME_ALREADY_EXISTS, "علاقہ/ریجن کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کریں۔");

                INST.Add(EN, enReturnCode.ERR_REGION_CODE_ALREADY_EXISTS, "Region Code already exists. Please enter different name.");
                INST.Add(UR, enReturnCode.ERR_REGION_CODE_ALREADY_EXISTS, "علاقہ/ریجن کا کوڈ پہلے ہی موجود ہے. براہ کرم مختلف کوڈ درج کریں۔");

                INST.Add(EN, enReturnCode.ERR_REGION_NOT_FOUND, "Region not found.");
                INST.Add(UR, enReturnCode.ERR_REGION_NOT_FOUND, "علاقہ/ریجن نہیں مل سکا ہے۔");

                INST.Add(EN, enReturnCode.ERR_REGION_SAVE, "Error saving Region.");
                INST.Add(UR, enReturnCode.ERR_REGION_SAVE, "علاقہ/ریجن کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                INST.Add(EN, enReturnCode.ERR_REGION_LIST_FETCH, "Error fetching list of Regions.");
                INST.Add(UR, enReturnCode.ERR_REGION_LIST_FETCH, "علاقہ جات/ریجنز کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                // The office group has more required-field codes than the other groups: name,
                // code, person in charge, contact person, contact phone and email, each a separate
                // key.
                INST.Add(EN, enReturnCode.ERR_OFFICE_NAME_CANNOT_BE_EMPTY, "Office Name cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_OFFICE_NAME_CANNOT_BE_EMPTY, "دفتر کا نام خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_OFFICE_CODE_CANNOT_BE_EMPTY, "Office Code cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_OFFICE_CODE_CANNOT_BE_EMPTY, "دفتر کا کوڈ خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_OFFICE_INCHARGE_NAME_CANNOT_BE_EMPTY, "Office Head/Incharge cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_OFFICE_INCHARGE_NAME_CANNOT_BE_EMPTY, "دفتر کے انچارج کا نام خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_OFFICE_CONTACT_PERSON_NAME_CANNOT_BE_EMPTY, "Office Contact Person Name cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_OFFICE_CONTACT_PERSON_NAME_CANNOT_BE_EMPTY, "دفتر کے رابطہ شخص کا نام خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_OFFICE_CONTACT_PHONE_CANNOT_BE_EMPTY, "Office Contact Person Phone cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_OFFICE_CONTACT_PHONE_CANNOT_BE_EMPTY, "دفتر کے رابطہ شخص کا ٹیلیفون نمبر خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_OFFICE_EMAIL_CANNOT_BE_EMPTY, "Office Email cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_OFFICE_EMAIL_CANNOT_BE_EMPTY, "ای میل خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_OFFICE_NAME_ALREADY_EXISTS, "Office Name already exists. Please enter different name.");
                INST.Add(UR, enReturnCode.ERR_OFFICE_NAME_ALREADY_EXISTS, "دفتر کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کریں۔");

                INST.Add(EN, enReturnCode.ERR_OFFICE_CODE_ALREADY_EXISTS, "Office Code already exists. Please enter different name.");
                INST.Add(UR, enReturnCode.ERR_OFFICE_CODE_ALREADY_EXISTS, "دفتر کا کوڈ پہلے ہی موجود ہے. براہ کرم مختلف کوڈ درج کریں۔");

                INST.Add(EN, enReturnCode.ERR_OFFICE_NOT_FOUND, "Office not found.");
                INST.Add(UR, enReturnCode.ERR_OFFICE_NOT_FOUND, "دفتر نہیں مل سکا ہے۔");

                INST.Add(EN, enReturnCode.ERR_OFFICE_SAVE, "Error saving Office.");
                INST.Add(UR, enReturnCode.ERR_OFFICE_SAVE, "دفتر کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                INST.Add(EN, enReturnCode.ERR_OFFICE_LIST_FETCH, "Error fetching list of Offices.");
                INST.Add(UR, enReturnCode.ERR_OFFICE_LIST_FETCH, "دفآتر کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                INST.Add(EN, enReturnCode.ERR_SALES_DESK_NAME_CANNOT_BE_EMPTY, "Sales Desk Name cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_SALES_DESK_NAME_CANNOT_BE_EMPTY, "سیلز ڈیسک کا نام خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_SALES_DESK_NAME_ALREADY_EXISTS, "Sales Desk Name already exists. Please enter different name.");
                INST.Add(UR, enReturnCode.ERR_SALES_DESK_NAME_ALREADY_EXISTS, "سیلز ڈیسک کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کریں۔");

                INST.Add(EN, enReturnCode.ERR_SALES_DESK_OFFICE_NOT_SELECTED, "Sales Desk Office Name not selected.");
                INST.Add(UR, enReturnCode.ERR_SALES_DESK_OFFICE_NOT_SELECTED, "سیلز ڈیسک آفس کا نام منتخب نہیں کیا گیا ہے۔");

                INST.Add(EN, enReturnCode.ERR_SALES_DESK_NOT_FOUND, "Sales Desk not found.");
                INST.Add(UR, enReturnCode.ERR_SALES_DESK_NOT_FOUND, "سیلز ڈیسک نہیں مل سکا ہے۔");

                INST.Add(EN, enReturnCode.ERR_SALES_DESK_SAVE, "Error saving Sales Desk.");
                INST.Add(UR, enReturnCode.ERR_SALES_DESK_SAVE, "سیلز ڈیسک کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                INST.Add(EN, enReturnCode.ERR_SALES_DESK_LIST_FETCH, "Error fetching list of Sales Desks.");
                INST.Add(UR, enReturnCode.ERR_SALES_DESK_LIST_FETCH, "سیلز ڈیسکوں کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                // Only the message texts for the quantity limits live here; the limit values
                // themselves are not part of this table.
                INST.Add(EN, enReturnCode.ERR_ITEM_QUANTITY_CANNOT_BE_LESS_THAN_MIN, "Item Quanity cannot be less than minimum allowed limit.");
                INST.Add(UR, enReturnCode.ERR_ITEM_QUANTITY_CANNOT_BE_LESS_THAN_MIN, "آئٹم کی مقدار مقررہ حد سے کم نہیں ہوسکتی ہے۔");

                INST.Add(EN, enReturnCode.ERR_ITEM_QUANTITY_CANNOT_BE_MORE_THAN_MAX, "Item Quanity cannot be greater than maximum allowed limit.");
                INST.Add(UR, enReturnCode.ERR_ITEM_QUANTITY_CANNOT_BE_MORE_THAN_MAX, "آئٹم کی مقدار مقررہ حد سے زیادہ نہیں ہوسکتی ہے۔");

                // A warning code is stored in the same table as the error codes. The indexers
                // treat it no differently, so a lookup alone cannot tell a warning from an error.
                INST.Add(EN, enReturnCode.WARN_ITEM_STOCK_BELOW_REORDER_LEVEL, "Item Stock is below reorder level.");
                INST.Add(UR, enReturnCode.WARN_ITEM_STOCK_BELOW_REORDER_LEVEL, "آئٹم اسٹاک مقررہ سطح سے نیچے چلا گیا ہے۔");

                INST.Add(EN, enReturnCode.ERR_SAVE_LEDGER_ENTRY, "Error saving Ledger Transaction Entry.");
                INST.Add(UR, enReturnCode.ERR_SAVE_LEDGER_ENTRY, "لیجر/اکاؤنٹ انٹری کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                // The purchase supplier code below has the same English text as
                // ERR_SUPPLIER_NAME_CANNOT_BE_EMPTY but its own key, so changing one text leaves
                // the other as it was.
                INST.Add(EN, enReturnCode.ERR_PURCHASE_ORDER_NUMBER_CANNOT_BE_EMPTY, "Purchase Order Number cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_PURCHASE_ORDER_NUMBER_CANNOT_BE_EMPTY, "خریداری کے آرڈر کا نمبر خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_PURCHASE_SUPPLIER_CANNOT_BE_EMPTY, "Supplier Name cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_PURCHASE_SUPPLIER_CANNOT_BE_EMPTY, "سپلائر کا نام خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_PURCHASE_ITEM_QTY_MUST_BE_GREATER_THAN_ZERO, "Purchased Item Accepted Quantity must be greater than 0.");
                INST.Add(UR, enReturnCode.ERR_PURCHASE_ITEM_QTY_MUST_BE_GREATER_THAN_ZERO, "خریدے گئے آئٹم کی قبول کردہ مقدار صفر سے زیادہ ہونا ضروری ہے۔");

                // The bank, credit card, debit card, mobile money provider and property unit type
                // groups each carry the full set of name empty, name exists, not found, save and
                // list fetch, in that order.
                INST.Add(EN, enReturnCode.ERR_BANK_NAME_CANNOT_BE_EMPTY, "Bank Name cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_BANK_NAME_CANNOT_BE_EMPTY, "بینک کا نام خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_BANK_NAME_ALREADY_EXISTS, "Bank Name already exists. Please enter different name.");
                INST.Add(UR, enReturnCode.ERR_BANK_NAME_ALREADY_EXISTS, "بینک کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کریں۔");

                INST.Add(EN, enReturnCode.ERR_BANK_NOT_FOUND, "Bank not found.");
                INST.Add(UR, enReturnCode.ERR_BANK_NOT_FOUND, "بینک نہیں مل سکا ہے۔");

                INST.Add(EN, enReturnCode.ERR_BANK_SAVE, "Error saving Bank.");
                INST.Add(UR, enReturnCode.ERR_BANK_SAVE, "بینک کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                INST.Add(EN, enReturnCode.ERR_BANK_LIST_FETCH, "Error fetching list of Banks.");
                INST.Add(UR, enReturnCode.ERR_BANK_LIST_FETCH, "بینکوں کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                INST.Add(EN, enReturnCode.ERR_CREDIT_CARD_NAME_CANNOT_BE_EMPTY, "Credit Card Name cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_CREDIT_CARD_NAME_CANNOT_BE_EMPTY, "کریڈٹ کارڈ کا نام خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_CREDIT_CARD_NAME_ALREADY_EXISTS, "Credit Card Name already exists. Please enter different name.");
                INST.Add(UR, enReturnCode.ERR_CREDIT_CARD_NAME_ALREADY_EXISTS, "کریڈٹ کارڈ کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کریں۔");

                INST.Add(EN, enReturnCode.ERR_CREDIT_CARD_NOT_FOUND, "Credit Card not found.");
                INST.Add(UR, enReturnCode.ERR_CREDIT_CARD_NOT_FOUND, "کریڈٹ کارڈ نہیں مل سکا ہے۔");

                INST.Add(EN, enReturnCode.ERR_CREDIT_CARD_SAVE, "Error saving Credit Card.");
                INST.Add(UR, enReturnCode.ERR_CREDIT_CARD_SAVE, "کریڈٹ کارڈ کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                INST.Add(EN, enReturnCode.ERR_CREDIT_CARD_LIST_FETCH, "Error fetching list of Credit Cards.");
                INST.Add(UR, enReturnCode.ERR_CREDIT_CARD_LIST_FETCH, "کریڈٹ کارڈز کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                INST.Add(EN, enReturnCode.ERR_DEBIT_CARD_NAME_CANNOT_BE_EMPTY, "Debit Card Name cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_DEBIT_CARD_NAME_CANNOT_BE_EMPTY, "ڈیبٹ کارڈ کا نام خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_DEBIT_CARD_NAME_ALREADY_EXISTS, "Debit Card Name already exists. Please enter different name.");
                INST.Add(UR, enReturnCode.ERR_DEBIT_CARD_NAME_ALREADY_EXISTS, "ڈیبٹ کارڈ کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کریں۔");

                INST.Add(EN, enReturnCode.ERR_DEBIT_CARD_NOT_FOUND, "Debit Card not found.");
                INST.Add(UR, enReturnCode.ERR_DEBIT_CARD_NOT_FOUND, "ڈیبٹ کارڈ نہیں مل سکا ہے۔");

                INST.Add(EN, enReturnCode.ERR_DEBIT_CARD_SAVE, "Error saving Debit Card.");
                INST.Add(UR, enReturnCode.ERR_DEBIT_CARD_SAVE, "ڈیبٹ کارڈ کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                INST.Add(EN, enReturnCode.ERR_DEBIT_CARD_LIST_FETCH, "Error fetching list of Debit Cards.");
                INST.Add(UR, enReturnCode.ERR_DEBIT_CARD_LIST_FETCH, "ڈیبٹ کارڈز کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                INST.Add(EN, enReturnCode.ERR_MOBILE_MONEY_PROVIDER_NAME_CANNOT_BE_EMPTY, "Mobile Money Provider Name cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_MOBILE_MONEY_PROVIDER_NAME_CANNOT_BE_EMPTY, "موبائل نقدی آپریٹر کا نام خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_MOBILE_MONEY_PROVIDER_NAME_ALREADY_EXISTS, "Mobile Money Provider Name already exists. Please enter different name.");
                INST.Add(UR, enReturnCode.ERR_MOBILE_MONEY_PROVIDER_NAME_ALREADY_EXISTS, "موبائل نقدی آپریٹر کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کریں۔");

                INST.Add(EN, enReturnCode.ERR_MOBILE_MONEY_PROVIDER_NOT_FOUND, "Mobile Money Provider not found.");
                INST.Add(UR, enReturnCode.ERR_MOBILE_MONEY_PROVIDER_NOT_FOUND, "موبائل نقدی آپریٹر نہیں مل سکا ہے۔");

                INST.Add(EN, enReturnCode.ERR_MOBILE_MONEY_PROVIDER_SAVE, "Error saving Mobile Money Provider.");
                INST.Add(UR, enReturnCode.ERR_MOBILE_MONEY_PROVIDER_SAVE, "موبائل نقدی آپریٹر کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                INST.Add(EN, enReturnCode.ERR_MOBILE_MONEY_PROVIDER_LIST_FETCH, "Error fetching list of Mobile Money Providers.");
                INST.Add(UR, enReturnCode.ERR_MOBILE_MONEY_PROVIDER_LIST_FETCH, "موبائل نقدی آپریٹرز کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                INST.Add(EN, enReturnCode.ERR_PROPERTY_UNIT_TYPE_NAME_CANNOT_BE_EMPTY, "Property Unit Type cannot be empty.");
                INST.Add(UR, enReturnCode.ERR_PROPERTY_UNIT_TYPE_NAME_CANNOT_BE_EMPTY, "پراپرٹی کی قسم کا نام خالی نہیں ہوسکتا ہے۔");

                INST.Add(EN, enReturnCode.ERR_PROPERTY_UNIT_TYPE_NAME_ALREADY_EXISTS, "Property Unit Type already exists. Please enter different Property Unit Type.");
                INST.Add(UR, enReturnCode.ERR_PROPERTY_UNIT_TYPE_NAME_ALREADY_EXISTS, "پراپرٹی کی قسم کا نام پہلے ہی موجود ہے. براہ کرم مختلف نام درج کریں۔");

                INST.Add(EN, enReturnCode.ERR_PROPERTY_UNIT_TYPE_NOT_FOUND, "Property Unit Type not found.");
                INST.Add(UR, enReturnCode.ERR_PROPERTY_UNIT_TYPE_NOT_FOUND, "پراپرٹی کی قسم نہیں مل سکا ہے۔");

                INST.Add(EN, enReturnCode.ERR_PROPERTY_UNIT_TYPE_SAVE, "Error saving Property Unit Type.");
                INST.Add(UR, enReturnCode.ERR_PROPERTY_UNIT_TYPE_SAVE, "پراپرٹی کی قسم کو محفوظ کرنے میں تکنیکی خرابی ہو گئی ہے۔");

                // The last pair ends the fill. From then on, the table changes only through later
                // Add calls or writes through MAP.
                INST.Add(EN, enReturnCode.ERR_PROPERTY_UNIT_TYPE_LIST_FETCH, "Error fetching list of Property Unit Types.");
                INST.Add(UR, enReturnCode.ERR_PROPERTY_UNIT_TYPE_LIST_FETCH, "پراپرٹی کی قسم کی فہرست حاصل کرنے میں تکنیکی خرابی ہو گئی ہے۔");
            }
        }

        /// <summary>
        /// Stores a text under any string id, not only an enum name, so callers can add ids the
        /// enum lacks; the string indexer finds such ids through its direct lookup. The language
        /// must already be an outer key of MAP, or the outer indexer throws KeyNotFoundException. A
        /// null language or id throws ArgumentNullException, and writing an existing id replaces
        /// its text.
        /// </summary>
        public void Add(string _LanguageISO, string _TextId, string _Text)
        {
            MAP[_LanguageISO][_TextId] = _Text;
            return;
        }

        /// <summary>
        /// Stores under the code's ToString name, the key both indexers look up. A text added here
        /// can be read back by code, by that name in any letter case, or by the code's number
        /// written as a string. A value with no name in the enum is stored under its digits; for
        /// example, a cast of an undefined 999 is stored as "999".
        /// </summary>
        public void Add(string _LanguageISO, enReturnCode _ReturnCode, string _Text)
        {
            // Same language precondition and replace-on-duplicate behaviour as the string
            // overload.
            MAP[_LanguageISO][_ReturnCode.ToString()] = _Text;
            return;
        }

        /// <summary>
        /// Looks the id up as given, then tries it as an enReturnCode name or number, then gives
        /// the fixed English fallback. For example, ["UR", "err_unknown"] hits directly through the
        /// case-insensitive comparers. ["EN", "5"] misses directly, parses to the code with value
        /// 5, and returns its text if that value's name was stored. An empty id fails both steps
        /// and gets the fallback.
        /// </summary>
        public string this[string _LangISO, string _TextId]
        {
            get
            {
                // The language is checked first, so an unknown language never reaches the inner
                // indexer. A null language, or a null id for a known language, throws
                // ArgumentNullException from ContainsKey.
                if (MAP.ContainsKey(_LangISO) && MAP[_LangISO].ContainsKey(_TextId))
                    return MAP[_LangISO][_TextId];
                // Several names share one value (e.g. Success and OK); texts are stored under the
                // name ToString gives for the value, so any of its names finds the same text.
                else if (Enum.TryParse(_TextId, true, out enReturnCode _ReturnCode))
                    return this[_LangISO, _ReturnCode];
                else
                    return "Unknown error occurred.";
            }
        }

        /// <summary>
        /// Turns the code into its ToString name and reads it from the language's dictionary,
        /// giving the English fallback when either the language or the code is missing. An unknown
        /// language such as "FR" returns the fallback even for a code that has texts. A UR request
        /// for a code added only in EN returns the fallback, not the EN text.
        /// </summary>
        public string this[string _LangISO, enReturnCode _ReturnCode]
        {
            get
            {
                // A null language throws ArgumentNullException here. Any other language not in MAP
                // skips straight to the fallback.
                if (MAP.ContainsKey(_LangISO))
                {
                    // This must match the key Add used, which is why both sides call ToString on
                    // the code. A text stored under any other spelling is found only through the
                    // string indexer's direct lookup.
                    string TextId = _ReturnCode.ToString();
                    if (MAP[_LangISO].ContainsKey(TextId))
                        return MAP[_LangISO][TextId];
                    else
                        return "Unknown error occurred.";
                }
                else
                    return "Unknown error occurred.";
            }
        }
    }
}
