/*
 * Builds localized text rows for a language table and holds small database helpers around them.
 * CreateTextFieldsLangText and CreateWarningLangText append EntityAdd commands, each wrapping an
 * LSTLanguageText, to per-language lists in a caller-supplied dictionary; the caller must already
 * have lists under the EN and UR keys. The resulting EntityBase lists have the type that the
 * Enqueue extension accepts, which hands each wrapped entity and its state to
 * CTransactionalDbClient.Entry. The other extensions run raw command strings in order and append a
 * paging clause suited to the configured DBMS. CRequestContext carries a request's language and
 * office list, and AccountStatement is a plain record of account totals.
 */
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;
using System;
using System.Collections.Generic;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CLinkedPOSDbManager
    {
        /// <summary>
        /// Starts as null and nothing in this file assigns it, so any reader of this static must
        /// handle the unset case before comparing versions.
        /// </summary>
        private static System.Version DBVersionExisting = null;
        private static readonly System.Version DBVersionCurrent = new System.Version(25, 3, 0, 0);

        #region CreateLangText

        /// <summary>
        /// Appends one EN row and one UR row for each text id, EN first, by indexing the dictionary
        /// directly; a missing EN or UR key throws KeyNotFoundException, and calling the method
        /// twice adds a second identical set of commands rather than replacing the first.
        /// </summary>
        public static void CreateTextFieldsLangText(
             Dictionary<string, List<EntityBase>> LangTextCommands)
        {
            // Each row is built with the same key that selects its list, so the LSTLanguageText
            // constructor argument and the dictionary bucket always agree; EntrySourceId is set to
            // 0 on every explicit row in this file.
            LangTextCommands[EN].Add(new EntityAdd(
                   new LSTLanguageText(EN)
                   {
                       TextId = "DISCOUNT_COUPON_CODE",
                       LangText = "Coupen Code",
                       EntrySourceId = 0
                   }));

            // Shares the TextId of the preceding EN row, so the two rows pair up by id; renaming
            // one id without the other would leave a text that exists in only one list.
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR)
                {
                    TextId = "DISCOUNT_COUPON_CODE",
                    LangText = "کوپن کوڈ",
                    EntrySourceId = 0
                }));

            LangTextCommands[EN].Add(new EntityAdd(
                   new LSTLanguageText(EN)
                   {
                       TextId = "ZIP_CODE",
                       LangText = "Zip/Postal Code",
                       EntrySourceId = 0
                   }));

            LangTextCommands[UR].Add(new EntityAdd(
                   new LSTLanguageText(UR)
                   {
                       TextId = "ZIP_CODE",
                       LangText = "زپ/پوسٹل کوڈ",
                       EntrySourceId = 0
                   }));
        }
        /// <summary>
        /// Follows the same pattern as CreateTextFieldsLangText with the same requirement that the
        /// EN and UR lists already exist; the later ids go through AddLangText instead of writing
        /// out both EntityAdd blocks by hand.
        /// </summary>
        public static void CreateWarningLangText(
            Dictionary<string, List<EntityBase>> LangTextCommands)
        {
            LangTextCommands[EN].Add(new EntityAdd(
                   new LSTLanguageText(EN)
                   {
                       TextId = "WARN_ITEM_ALREADY_ADDED",
                       LangText = "Item already added.",
                       EntrySourceId = 0
                   }));

            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR)
                {
                    TextId = "WARN_ITEM_ALREADY_ADDED",
                    LangText = "آئٹم پہلے سے شامل ہے.",
                    EntrySourceId = 0
                }));

            LangTextCommands[EN].Add(new EntityAdd(
                   new LSTLanguageText(EN)
                   {
                       TextId = "WARN_QUOTATION_TERMS_EMPTY",
                       LangText = "Terms and Conditions for quotation are empty. Do you want to save it?",
                       EntrySourceId = 0
                   }));

            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR)
                {
                    TextId = "WARN_QUOTATION_TERMS_EMPTY",
                    LangText = "کوٹیشن کے لئے شرائط و ضوابط خالی ہیں. کیا آپ اسے محفوظ کرنا چاہتے ہیں؟",
                    EntrySourceId = 0
                }));

            LangTextCommands[EN].Add(new EntityAdd(
                   new LSTLanguageText(EN)
                   {
                       TextId = "WARN_QUOTATION_NOT_OPEN_ITEM_NOT_ADDED",
                       LangText = "Item cannot be added because Quotation is not Open.",
                       EntrySourceId = 0
                   }));

            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR)
                {
                    TextId = "WARN_QUOTATION_NOT_OPEN_ITEM_NOT_ADDED",
                    LangText = "آئٹم کو شامل نہیں کیا جاسکتا کیونکہ کوٹیوشن کھلی نہیں ہے۔",
                    EntrySourceId = 0
                }));

            LangTextCommands[EN].Add(new EntityAdd(
                   new LSTLanguageText(EN)
                   {
                       TextId = "WARN_QUOTATION_NOT_OPEN_ITEM_NOT_MODIFIED",
                       LangText = "Item cannot be modified because Quotation is not Open.",
                       EntrySourceId = 0
                   }));

            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR)
                {
                    TextId = "WARN_QUOTATION_NOT_OPEN_ITEM_NOT_MODIFIED",
                    LangText = "آئٹم کو تبدیل نہیں کیا جاسکتا کیونکہ کوٹیوشن کھلی نہیں ہے۔",
                    EntrySourceId = 0
                }));

            // The {0} and {1} placeholders are composite-format slots, so formatting with 8 and 2
            // gives "8 Items added successfully and 2 items could not be added."; the UR text
            // keeps both indices, so the same two arguments serve either language.
            LangTextCommands[EN].Add(new EntityAdd(
                   new LSTLanguageText(EN)
                   {
                       TextId = "WARN_FEW_ONLINE_ITEMS_ADDED",
                       LangText = "{0} Items added successfully and {1} items could not be added.",
                       EntrySourceId = 0
                   }));

            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR)
                {
                    TextId = "WARN_FEW_ONLINE_ITEMS_ADDED",
                    LangText = "{0} اشیاء کو  کامیابی سے شامل کر لیا گیا ہے جبکہ {1} اشیاء کو شامل  نہیں کیا جا سکا ہے۔",
                    EntrySourceId = 0
                }));


            // Takes a single argument in slot {0}, which sits in a different position in the UR
            // sentence but is bound by index, not by position.
            LangTextCommands[EN].Add(new EntityAdd(
                   new LSTLanguageText(EN)
                   {
                       TextId = "WARN_REDIRECTING",
                       LangText = "You shall be redirected to {0}. Do you want to continue?",
                       EntrySourceId = 0
                   }));

            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR)
                {
                    TextId = "WARN_REDIRECTING",
                    LangText = "آپ کو {0} میں منتقل کیا جائے گا. کیا آپ آگے بڑھنا چاہتے ہیں؟",
                    EntrySourceId = 0
                }));

            LangTextCommands[EN].Add(new EntityAdd(
                  new LSTLanguageText(EN)
                  {
                      TextId = "WARN_BORROW_INVOICE",
                      LangText = "This is a borrow invoice. Do you want to continue?",
                      EntrySourceId = 0
                  }));

            LangTextCommands[UR].Add(new EntityAdd(
               new LSTLanguageText(UR)
               {
                   TextId = "WARN_BORROW_INVOICE",
                   LangText = "یہ اُدھار کی انوائس ہے. کیا آپ آگے بڑھنا چاہتے ہیں؟",
                   EntrySourceId = 0
               }));

            LangTextCommands[EN].Add(new EntityAdd(
                  new LSTLanguageText(EN)
                  {
                      TextId = "WARN_PPE_ALREADY_SOLD",
                      LangText = "This Property, Plant Or Equipment is already sold.",
                      EntrySourceId = 0
                  }));

            LangTextCommands[UR].Add(new EntityAdd(
               new LSTLanguageText(UR)
               {
                   TextId = "WARN_PPE_ALREADY_SOLD",
                   LangText = "یہ جائیداد، مشینری یا سامان پہلے ہی فروخت کیا جا چکا ہے۔",
                   EntrySourceId = 0
               }));

            LangTextCommands[EN].Add(new EntityAdd(
                  new LSTLanguageText(EN)
                  {
                      TextId = "WARN_FEATURE_FOR_REGISTERED_USERS",
                      LangText = "This feature is available for registered users only. Please create license and enjoy this feature.",
                      EntrySourceId = 0
                  }));

            LangTextCommands[UR].Add(new EntityAdd(
               new LSTLanguageText(UR)
               {
                   TextId = "WARN_FEATURE_FOR_REGISTERED_USERS",
                   LangText = "یہ خصوصیت صرف رجسٹرڈ صارفین کیلئے دستیاب ہے۔ برائے مہربانی لائسنس بنائیں اور اس خصوصیت سے لطف اندوز کریں۔",
                   EntrySourceId = 0
               }));

            // Formatting with 12 and 10 gives "Accepted quantity [12] must be less than or equal
            // to received quantity [10]."; the brackets are literal text around the slots.
            LangTextCommands[EN].Add(new EntityAdd(
                  new LSTLanguageText(EN)
                  {
                      TextId = "WARN_ACCEPTED_QUANTITY_GT_RECEIVED_QUANTITY",
                      LangText = "Accepted quantity [{0}] must be less than or equal to received quantity [{1}].",
                      EntrySourceId = 0
                  }));

            LangTextCommands[UR].Add(new EntityAdd(
               new LSTLanguageText(UR)
               {
                   TextId = "WARN_ACCEPTED_QUANTITY_GT_RECEIVED_QUANTITY",
                   LangText = "قبول شدہ مقدار [{0}] وصول کردہ مقدار سے کم یا برابر ہونا چاہئے [{1}]۔",
                   EntrySourceId = 0
               }));

            LangTextCommands[EN].Add(new EntityAdd(
                   new LSTLanguageText(EN)
                   {
                       TextId = "WARN_SAVE_BEFORE_PRINT",
                       LangText = "Please save changes and then try to print.",
                       EntrySourceId = 0
                   }));

            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR)
                {
                    TextId = "WARN_SAVE_BEFORE_PRINT",
                    LangText = "براہ کرم تبدیلیاں محفوظ کریں اور پھر پرنٹ کرنے کی کوشش کریں۔",
                    EntrySourceId = 0
                }));

            LangTextCommands[EN].Add(new EntityAdd(
                   new LSTLanguageText(EN)
                   {
                       TextId = "NO_PHOTO_TAKEN",
                       LangText = "The photo is not taken.",
                       EntrySourceId = 0
                   }));

            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR)
                {
                    TextId = "NO_PHOTO_TAKEN",
                    LangText = "تصویر نہیں لی گئی ہے۔",
                    EntrySourceId = 0
                }));

            LangTextCommands[EN].Add(new EntityAdd(
                   new LSTLanguageText(EN)
                   {
                       TextId = "INCORRECT_STATION_PROMPT_CONFIGURE",
                       LangText = "Client station is not setup on this computer. Please configure client station to proceed?",
                       EntrySourceId = 0
                   }));

            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR)
                {
                    TextId = "INCORRECT_STATION_PROMPT_CONFIGURE",
                    LangText = "اس کمپیوٹر پر کلائنٹ اسٹیشن سیٹ اپ نہیں ہے۔ براہ کرم آگے بڑھنے کے لئے کلائنٹ اسٹیشن سیٹ اپ کریں؟",
                    EntrySourceId = 0
                }));

            LangTextCommands[EN].Add(new EntityAdd(
                   new LSTLanguageText(EN)
                   {
                       TextId = "WARN_SAVE_BEFORE_CONVERT",
                       LangText = "Please save changes and then try to convert.",
                       EntrySourceId = 0
                   }));

            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR)
                {
                    TextId = "WARN_SAVE_BEFORE_CONVERT",
                    LangText = "براہ کرم پہلے محفوظ کریں اور پھر تبدیل کرنے کی کوشش کریں۔",
                    EntrySourceId = 0
                }));

            LangTextCommands[EN].Add(new EntityAdd(
                   new LSTLanguageText(EN)
                   {
                       TextId = "WARN_ITEMS_EXPIRY",
                       LangText = "Items Expiry",
                       EntrySourceId = 0
                   }));

            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR)
                {
                    TextId = "WARN_ITEMS_EXPIRY",
                    LangText = "اشیاّ کی میعاد",
                    EntrySourceId = 0
                }));

            // Slot {0} takes the item count and {1} the number of days, so 4 and 30 give "Expiry
            // of 4 items is approaching in next 30 days."
            LangTextCommands[EN].Add(new EntityAdd(
                   new LSTLanguageText(EN)
                   {
                       TextId = "WARN_ITEMS_EXPIRY_APPROACHING",
                       LangText = "Expiry of {0} items is approaching in next {1} days.",
                       EntrySourceId = 0
                   }));

            // The UR sentence places {1} before {0}; because placeholders bind by index, callers
            // still pass the count first and the days second for both languages.
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR)
                {
                    TextId = "WARN_ITEMS_EXPIRY_APPROACHING",
                    LangText = "اگلے {1} دنوں میں {0} اشیاّ کی میعاد ختم ہونے والی ہے۔",
                    EntrySourceId = 0
                }));

            LangTextCommands[EN].Add(new EntityAdd(
                   new LSTLanguageText(EN)
                   {
                       TextId = "WARN_ITEMS_EXPIRY_APPROACHING_NOTIFICATION",
                       LangText = "Expiry of items is approaching. Please check items expiry report for more details.",
                       EntrySourceId = 0
                   }));

            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR)
                {
                    TextId = "WARN_ITEMS_EXPIRY_APPROACHING_NOTIFICATION",
                    LangText = "اشیا٘ کی میعاد ختم ہونے والی ہے۔ براہ کرم مزید تفصیلات کے لئے رپورٹ چیک کریں۔",
                    EntrySourceId = 0
                }));

            // SELECT_ENTRY_TO_REVERSE
            LangTextCommands[EN].Add(new EntityAdd(
                   new LSTLanguageText(EN)
                   {
                       TextId = "SELECT_ENTRY_TO_REVERSE",
                       LangText = "Please select an entry to add reverse entry.",
                       EntrySourceId = 0
                   }));

            // Paired with the EN row just above by the shared TextId SELECT_ENTRY_TO_REVERSE.
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR)
                {
                    TextId = "SELECT_ENTRY_TO_REVERSE",
                    LangText = "براہ مہر بانی درست اندراج شامل کرنے کیلئے موجودہ غلط اندراج منتخب کریں۔",
                    EntrySourceId = 0
                }));

            // WARN_REGISTER_START_OR_DAY_ENTRY_ALREADY_ADDED
            LangTextCommands[EN].Add(new EntityAdd(
                   new LSTLanguageText(EN)
                   {
                       TextId = "WARN_REGISTER_START_OR_DAY_ENTRY_ALREADY_ADDED",
                       LangText = "Start of Day entry has already been added for {0}.",
                       EntrySourceId = 0
                   }));

            // Takes one argument in slot {0}, placed at the start of the UR sentence and at the
            // end of the EN one.
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR)
                {
                    TextId = "WARN_REGISTER_START_OR_DAY_ENTRY_ALREADY_ADDED",
                    LangText = "{0} کے لئے دن کے آغاز کا اندراج پہلے ہی کیا جا چکا ہے۔",
                    EntrySourceId = 0
                }));

            LangTextCommands[EN].Add(new EntityAdd(
                   new LSTLanguageText(EN)
                   {
                       TextId = "WARN_INCOMPLETE_END_OF_DAY",
                       LangText = "An incomplete End Of Day found for this desk that must be completed before starting next Start Of Day.",
                       EntrySourceId = 0
                   }));

            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR)
                {
                    TextId = "WARN_INCOMPLETE_END_OF_DAY",
                    LangText = "اس سیل ڈیسک کیلئے دن کا ایک نامکمل اختتام پایا گیا ہے جسے اگلی دن کی شروعات سے پہلے مکمل کرنا ضروری ہے۔",
                    EntrySourceId = 0
                }));

            // WARN_SECURITY_FEATURE_NOT_ENABLED_BY_DEFAULT
            LangTextCommands[EN].Add(new EntityAdd(
                   new LSTLanguageText(EN)
                   {
                       TextId = "WARN_SECURITY_FEATURE_NOT_ENABLED_BY_DEFAULT",
                       LangText = "Security Feature is not enabled for this version by Default. Do you want to enable it now?",
                       EntrySourceId = 0
                   }));

            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR)
                {
                    TextId = "WARN_SECURITY_FEATURE_NOT_ENABLED_BY_DEFAULT",
                    LangText = "اس ورژن کیلئے سیکیورٹی خصوصیت فعال نہیں ہے۔ کیا آپ ابھی سیکیورٹی خصوصیت فعال بنانا چاہتے ہیں؟",
                    EntrySourceId = 0
                }));

            // WARN_ITEM_STOCK_LESS_THAN_REORDER_LEVEL
            LangTextCommands[EN].Add(new EntityAdd(
                   new LSTLanguageText(EN)
                   {
                       TextId = "WARN_ITEM_STOCK_LESS_THAN_REORDER_LEVEL",
                       LangText = "Item Stock [{0}] is less than Re Order Level [{1}].",
                       EntrySourceId = 0
                   }));

            // Slot {0} receives the current stock and {1} the reorder level, so 3 and 10 give
            // "Item Stock [3] is less than Re Order Level [10]." in EN.
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR)
                {
                    TextId = "WARN_ITEM_STOCK_LESS_THAN_REORDER_LEVEL",
                    LangText = "آئٹم اسٹاک [{0}] دوبارہ آرڈر کی حد سے کم ہے [{1}]۔",
                    EntrySourceId = 0
                }));

            // WARN_LABEL_NAME_EMPTY
            LangTextCommands[EN].Add(new EntityAdd(
                   new LSTLanguageText(EN)
                   {
                       TextId = "WARN_LABEL_NAME_EMPTY",
                       LangText = "Label Name must be provided.",
                       EntrySourceId = 0
                   }));

            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR)
                {
                    TextId = "WARN_LABEL_NAME_EMPTY",
                    LangText = "لیبل کا نام ضرور فراہم کرنا لازمی ہے۔",
                    EntrySourceId = 0
                }));

            // WARN_LABEL_NAME_ALREADY_EXISTS
            LangTextCommands[EN].Add(new EntityAdd(
                   new LSTLanguageText(EN)
                   {
                       TextId = "WARN_LABEL_NAME_ALREADY_EXISTS",
                       LangText = "Label Name already exists. Please enter different name.",
                       EntrySourceId = 0
                   }));

            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR)
                {
                    TextId = "WARN_LABEL_NAME_ALREADY_EXISTS",
                    LangText = "لیبل کا نام پہلے ہی موجود ہے۔ براہ کرم مختلف نام درج کریں۔",
                    EntrySourceId = 0
                }));

            LangTextCommands[EN].Add(new EntityAdd(
                   new LSTLanguageText(EN)
                   {
                       TextId = "WARN_ITEM_STOCK_LOWER_IN_SHOP_AND_STOREROOM",
                       LangText = "Item total stock lower in shop and storeroom is lower.",
                       EntrySourceId = 0
                   }));

            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR)
                {
                    TextId = "WARN_ITEM_STOCK_LOWER_IN_SHOP_AND_STOREROOM",
                    LangText = "دکان اور اسٹور روم میں آئٹم کا کُل اسٹاک کم ہے۔",
                    EntrySourceId = 0
                }));

            LangTextCommands[EN].Add(new EntityAdd(
                   new LSTLanguageText(EN)
                   {
                       TextId = "WARN_ITEM_STOCK_BELOW_REORDER_LEVEL_IN_SHOP",
                       LangText = "Item Stock in shop is below reorder level.",
                       EntrySourceId = 0
                   }));

            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR)
                {
                    TextId = "WARN_ITEM_STOCK_BELOW_REORDER_LEVEL_IN_SHOP",
                    LangText = "دکان میں آئٹم کا اسٹاک کم ہے۔",
                    EntrySourceId = 0
                }));

            // WARN_ITEM_STOCK_IN_SHOP_LESS_THAN_REORDER_LEVEL
            LangTextCommands[EN].Add(new EntityAdd(
                   new LSTLanguageText(EN)
                   {
                       TextId = "WARN_ITEM_STOCK_IN_SHOP_LESS_THAN_REORDER_LEVEL",
                       LangText = "Item Stock in shop [{0}] is less than Re Order Level [{1}].",
                       EntrySourceId = 0
                   }));

            // Same two-slot layout as the general reorder warning, in the same order, so callers
            // can pass their arguments unchanged when switching between the two ids.
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR)
                {
                    TextId = "WARN_ITEM_STOCK_IN_SHOP_LESS_THAN_REORDER_LEVEL",
                    LangText = "دکان میں آئٹم اسٹاک [{0}] دوبارہ آرڈر کی حد سے کم ہے [{1}]۔",
                    EntrySourceId = 0
                }));

            LangTextCommands[EN].Add(new EntityAdd(
                   new LSTLanguageText(EN)
                   {
                       TextId = "WARN_PROD_ITEM_STOCK_BELOW_REORDER_LEVEL_IN_SHOP",
                       LangText = "Product Item Stock in shop is below reorder level.",
                       EntrySourceId = 0
                   }));

            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR)
                {
                    TextId = "WARN_PROD_ITEM_STOCK_BELOW_REORDER_LEVEL_IN_SHOP",
                    LangText = "دکان میں پراڈکٹ آئٹم کا اسٹاک کم ہے۔",
                    EntrySourceId = 0
                }));


            LangTextCommands[EN].Add(new EntityAdd(
                   new LSTLanguageText(EN)
                   {
                       TextId = "WARN_PRODUCT_ITEM_STOCK_BELOW_REORDER_LEVEL",
                       LangText = "Product Item Stock is below reorder level.",
                       EntrySourceId = 0
                   }));

            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR)
                {
                    TextId = "WARN_PRODUCT_ITEM_STOCK_BELOW_REORDER_LEVEL",
                    LangText = "پراڈکٹ آئٹم اسٹاک مقررہ سطح سے نیچے چلا گیا ہے۔",
                    EntrySourceId = 0
                }));

            // Each of these calls passes the id, two texts in the same order as the hand-written
            // pairs above, the same dictionary and a trailing 0, which is the value every explicit
            // entry here uses for EntrySourceId.
            AddLangText("WARN_PERMISSION_REVOKE_DENIED",
                "Permission cannot be revoked from this user.", "اس صارف سے اجازت واپس نہیں لی جا سکتی۔", LangTextCommands, 0);

            AddLangText("WARN_FILE_NOT_FOUND_OR_ACCESSIBLE",
                "File not found or not enough permissions to access the file.",
                "فائل نہیں ملی یا فائل تک رسائی کے لیے اجازت نہیں ہے۔", LangTextCommands, 0);

            AddLangText("WARN_FINALIZE_BEFORE_SPLIT",
                "The invoice must be finalized before split billing. Any changes after split billing can result in an incorrect split.",
                "اسپلٹ بلنگ سے پہلے انوائس کو حتمی شکل دینا ضروری ہے۔ اسپلٹ بلنگ کے بعد کسی بھی تبدیلی کے نتیجے میں غلط تقسیم ہو سکتی ہے۔",
                LangTextCommands, 0);

            // This id and WARN_MUST_AGREE_MULTI_CURRENCY_DISCLAIMER carry identical text pairs but
            // are separate rows, so editing the wording of one leaves the other unchanged.
            AddLangText("WARN_MUST_AGREE_LOYALTY_DISCLAIMER",
                "You must agree to terms and conditions.",
                "آپ کو شرائط و ضوابط سے اتفاق کرنا ضروری ہے۔", LangTextCommands, 0);

            AddLangText("WARN_MUST_AGREE_MULTI_CURRENCY_DISCLAIMER",
                "You must agree to terms and conditions.",
                "آپ کو شرائط و ضوابط سے اتفاق کرنا ضروری ہے۔", LangTextCommands, 0);

            AddLangText("WARN_PAYMENT_TYPE_CASH_CANNOT_DISABLE",
                "Payment Type Cash cannot be disabled.",
                "ادائیگی کی قسم کیش کو غیر فعال نہیں کیا جا سکتا۔", LangTextCommands, 0);
        }
        #endregion CreateLangText

        /// <summary>
        /// A shared static map keyed by System.Type with string values; it starts empty here and is
        /// not readonly, so its contents and the reference itself are process-wide state.
        /// </summary>
        private static Dictionary<Type, string> m_CLR2SQLTypes = new Dictionary<Type, string>();

        /// <summary>
        /// Image and the classes after it declare no members, so only their System.Type identity
        /// can be used, which matches the Type keys of m_CLR2SQLTypes.
        /// </summary>
        private class Image
        {
        }

        private class CRC
        {
        }

        private class TimeStamp
        {
        }

        private class Char2
        {
        }

        private class Char36
        {
        }

        private class NVarChar50
        {
        }

        private class NVarChar150
        {
        }

        private class NVarChar255
        {
        }

        private class NVarChar1000
        {
        }

    }

    /// <summary>
    /// Extension methods that add queueing, batch command execution and paging to
    /// CTransactionalDbClient and CDbSettings; they are internal, so only this assembly can call
    /// them.
    /// </summary>
    internal static class CExtensionMethods
    {

        /// <summary>
        /// Hands one wrapped entity to DbClient.Entry together with the state stored alongside it.
        /// </summary>
        internal static void Enqueue(this CTransactionalDbClient DbClient, EntityBase _Entity)
        {
            // A wrapper whose Entity is null is skipped without error, but a null _Entity itself
            // throws NullReferenceException on this access.
            if (_Entity.Entity != null)
            {
                DbClient.Entry(_Entity.Entity, _Entity.EntityState);
            }
        }

        /// <summary>
        /// Queues every wrapper in list order, so the client receives entries in the order the
        /// lists were built, for example EN text before its UR partner.
        /// </summary>
        internal static void Enqueue(this CTransactionalDbClient DbClient, List<EntityBase> _EntityList)
        {
            // A null list is ignored entirely, which lets callers pass a language bucket that was
            // never filled.
            if (_EntityList != null)
            {
                foreach (EntityBase _Entity in _EntityList)
                {
                    // Null Entity values are skipped one by one, but a null element in the list
                    // throws NullReferenceException on this access and stops the loop partway
                    // through.
                    if (_Entity.Entity != null)
                    {
                        DbClient.Entry(_Entity.Entity, _Entity.EntityState);
                    }
                }
            }
        }
        /// <summary>
        /// Runs each command string through DbClient.Query in list order, one call per string; a
        /// null list throws at the Count check, and an exception from one Query stops the commands
        /// after it.
        /// </summary>
        internal static void DbCreationCammands(this CTransactionalDbClient DbClient, List<string> _Command)
        {
            if (_Command.Count > 0)
            {
                foreach (string Command in _Command)
                {
                    DbClient.Query(Command);
                }
            }
        }

        /// <summary>
        /// Appends a paging clause after whatever the builder already holds; pages are 1-based, and
        /// the offset is written as an arithmetic expression for the database to evaluate rather
        /// than computed here.
        /// </summary>
        internal static void AppendFetchPageClause(this CDbSettings DbSettings, CCmdBldr sb, int _PageNumber, int _RecordsPerPage)
        {
            // MySQL and SQLite take the LIMIT/OFFSET form; every other DBMSType value falls
            // through to the OFFSET/FETCH form.
            if (DbSettings.DBMSType == enDBMSType.MySQL || DbSettings.DBMSType == enDBMSType.SQLite)
            {
                // For page 3 with 20 records per page this appends " LIMIT 20 OFFSET (3 - 1)*20",
                // skipping 40 rows and returning rows 41 to 60; page 1 yields an offset of 0.
                sb.AppendFormat($" LIMIT {_RecordsPerPage} OFFSET ({_PageNumber} - 1)*{_RecordsPerPage}");
            }
            else
            {
                // For page 3 with 20 per page this appends " OFFSET (3-1)*20 ROWS FETCH NEXT 20
                // ROWS ONLY"; in SQL Server this form is only accepted after an ORDER BY clause,
                // so the builder must already end with one.
                sb.AppendFormat($" OFFSET ({_PageNumber}-1)*{_RecordsPerPage} ROWS FETCH NEXT {_RecordsPerPage} ROWS ONLY");
            }
        }
    }

    /// <summary>
    /// Per-request settings built on CDisposable: the language code and the office list are plain
    /// mutable properties, and disposal only records that the object has been disposed.
    /// </summary>
    public class CRequestContext : ElteRio.Common.CDisposable
    {
        /// <summary>
        /// Set once under SyncLocker during disposal and used to make repeated managed disposal a
        /// no-op for this class.
        /// </summary>
        bool m_Disposed = false;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_LanguageISO2 = CConstants.Languages.English;

        /// <summary>
        /// Defaults to CConstants.Languages.English; the setter stores any value unchecked,
        /// including null or an empty string.
        /// </summary>
        public string LanguageISO2
        {
            get
            {

                return m_LanguageISO2;
            }

            set
            {
                m_LanguageISO2 = value;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<int> m_Offices = new List<int>();
        /// <summary>
        /// The getter returns the live list, so callers that add or remove ids change the context
        /// itself; the setter swaps the reference and accepts null, after which readers of Offices
        /// receive null.
        /// </summary>
        public List<int> Offices
        {
            get
            {
                return m_Offices;
            }

            set
            {
                m_Offices = value;
            }
        }
        /// <summary>
        /// Marks the object disposed only when called from Dispose (disposing true) and only the
        /// first time; a finalizer path with disposing false leaves the flag untouched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && !m_Disposed)
            {
                // The flag is written inside SyncLocker, the lock inherited from CDisposable, so
                // concurrent Dispose calls set it under the same lock.
                lock (SyncLocker)
                {
                    m_Disposed = true;
                }
            }
            // Runs on every call, including repeated ones and the disposing-false path, so the
            // base class receives each dispose request whether or not the flag was already set.
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A flat data holder for one account's totals; nothing in it links the three amounts together.
    /// </summary>
    public class AccountStatement
    {
        public string AccountIdPK { get; set; }
        public string AccountNumber { get; set; }
        public string AccountCode { get; set; }
        public string AccountName { get; set; }
        public decimal Debits { get; set; }
        public decimal Credits { get; set; }
        /// <summary>
        /// Stored independently of Debits and Credits, so whoever fills the object decides how the
        /// balance relates to them; setting Debits alone does not update it.
        /// </summary>
        public decimal Balance { get; set; }

    }
}
