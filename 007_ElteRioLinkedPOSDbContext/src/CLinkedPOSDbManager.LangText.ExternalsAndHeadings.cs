/*
 * Builds seed localisation records by appending EntityAdd commands, each wrapping a new
 * LSTLanguageText, to per-language lists in a dictionary the caller supplies. Both methods write
 * to the lists under the keys EN and UR, pairing each English text with an Urdu one under the same
 * TextId and marking every inline record with the Local data source. CreateExternalsLangText
 * covers prompts and progress messages around downloading a software update, while
 * CreateHeadingsLangText covers screen headings and field labels and ends with calls to the
 * AddLangText helper. The inline statements only append; what happens to the lists afterwards is
 * up to the caller. The dictionary must already hold a list under both keys, because the indexer
 * throws KeyNotFoundException for a missing key.
 */
using System;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using System.Collections.Generic;
using System.Linq;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CLinkedPOSDbManager
    {

        /// <summary>
        /// Appends eight TextIds, each once under EN and once under UR, so one call adds sixteen
        /// commands. Nothing checks for existing ids, so calling it twice on the same dictionary
        /// appends a second, identical set rather than replacing the first.
        /// </summary>
        public static void CreateExternalsLangText(Dictionary<string, List<EntityBase>> LangTextCommands)
        {

            // The language code is used twice, as the dictionary key and as the LSTLanguageText
            // constructor argument. Keep the two equal when adding lines so each list only holds
            // records built with its own key. Each English line is followed directly by its Urdu
            // counterpart, which keeps the two lists in matching order.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "QSTN_NEW_VERSION_AVAILABLE", LangText = "New version of software is available. Do you want to update?", EntrySourceId = (int)EDataSource.Local }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "QSTN_NEW_VERSION_AVAILABLE", LangText = "سافٹ ویئر کا نیا ورژن دستیاب ہے۔ کیا آپ اپ ڈیٹ کرنا چاہتے ہیں؟", EntrySourceId = (int)EDataSource.Local }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "DOWNLOADING_SOFTWARE", LangText = "Downloading software...", EntrySourceId = (int)EDataSource.Local }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "DOWNLOADING_SOFTWARE", LangText = "سافٹ ویئر ڈاؤن لوڈ کیا جا رہا ہے۔۔۔", EntrySourceId = (int)EDataSource.Local }));

            // TextId values are stored verbatim, so the three-N spelling here is exactly the id
            // this record carries. Any lookup must use the same characters.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "CONNNECTING", LangText = "Connecting to server...", EntrySourceId = (int)EDataSource.Local }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "CONNNECTING", LangText = "سرور سے رابطہ کیا جا رہا ہے۔۔۔", EntrySourceId = (int)EDataSource.Local }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "PREPARING_TO_DOWNLOAD", LangText = "Preparing to download software from server...", EntrySourceId = (int)EDataSource.Local }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "PREPARING_TO_DOWNLOAD", LangText = "سرور سے سافٹ ویئر ڈاؤن لوڈ کرنے کی تیاری کی جا رہی ہے۔۔۔", EntrySourceId = (int)EDataSource.Local }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "STARTING_TO_DOWNLOAD", LangText = "Starting to download software from server...", EntrySourceId = (int)EDataSource.Local }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "STARTING_TO_DOWNLOAD", LangText = "سرور سے سافٹ ویئر ڈاؤن لوڈ کرنا شروع کیا جا رہا ہے۔۔۔", EntrySourceId = (int)EDataSource.Local }));

            // COMPLETED_DOWNLOAD and ERROR_DOWNLOAD are separate records with no shared state.
            // Which one is shown depends entirely on the code that reads them.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "COMPLETED_DOWNLOAD", LangText = "Completed downloading software from server.", EntrySourceId = (int)EDataSource.Local }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "COMPLETED_DOWNLOAD", LangText = "سافٹ ویئر مکمل طور پر ڈاؤن لوڈ کیا جا چکا ہے۔", EntrySourceId = (int)EDataSource.Local }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERROR_DOWNLOAD", LangText = "Error downloading software from server.", EntrySourceId = (int)EDataSource.Local }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERROR_DOWNLOAD", LangText = "سافٹ ویئر ڈاؤن لوڈ کرنے میں تکنیکی خرابی واقع ھو گئی ہے۔", EntrySourceId = (int)EDataSource.Local }));

            // The composite format item {0:0.000} expects one numeric argument and renders it with
            // exactly three decimals, rounding as needed. For example, 12.5 becomes "12.500" and
            // 0.12345 becomes "0.123". Formatting this text with string.Format and no argument
            // throws FormatException.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "DOWNLOADING_PROJECT_PROGRESS", LangText = "Downloading software. {0:0.000}% completed....", EntrySourceId = (int)EDataSource.Local }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "DOWNLOADING_PROJECT_PROGRESS", LangText = "سافٹ ویئر ڈاؤن لوڈ کیا جا رہا ہے۔ {0: 0.000}٪ مکمل ہو چکا ہے۔۔۔", EntrySourceId = (int)EDataSource.Local }));
        }
        /// <summary>
        /// Follows the same contract as CreateExternalsLangText, with both keys required in the
        /// dictionary and no duplicate check. It adds twenty-three inline EN/UR pairs, which is
        /// forty-six commands, and then makes seventeen AddLangText calls. New entries can use
        /// either form, but the inline form is the only one here that shows the EntrySourceId and
        /// Editable values being set.
        /// </summary>
        public static void CreateHeadingsLangText(Dictionary<string, List<EntityBase>> LangTextCommands)
        {

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "HEADING", LangText = "Quotation saved successfully!", EntrySourceId = (int)EDataSource.Local }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "HEADING", LangText = "کوٹیوشن کامیابی سے محفوظ کر دیا گیا ہے۔", EntrySourceId = (int)EDataSource.Local }));

            // Label texts such as this one carry no placeholders, so they can be shown as stored
            // without formatting.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "APPLY_DISCOUNT_COUPON", LangText = "Apply Discount Coupon", EntrySourceId = (int)EDataSource.Local }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "APPLY_DISCOUNT_COUPON", LangText = "ڈسکاؤنٹ کوپن لاگو کریں", EntrySourceId = (int)EDataSource.Local }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "QUANTITY_SOLD", LangText = "Quantity Sold", EntrySourceId = (int)EDataSource.Local }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "QUANTITY_SOLD", LangText = "مقدار فروخت", EntrySourceId = (int)EDataSource.Local }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "QUANTITY_RETURNED", LangText = "Quantity Returned", EntrySourceId = (int)EDataSource.Local }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "QUANTITY_RETURNED", LangText = "مقدار واپس", EntrySourceId = (int)EDataSource.Local }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "UNIT_PRICE", LangText = "Unit Price", EntrySourceId = (int)EDataSource.Local }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "UNIT_PRICE", LangText = "اکائی کی قیمت", EntrySourceId = (int)EDataSource.Local }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "UNIT_TAX", LangText = "Unit Tax", EntrySourceId = (int)EDataSource.Local }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "UNIT_TAX", LangText = "اکائی کا ٹیکس", EntrySourceId = (int)EDataSource.Local }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "PRICE_TAXABLE", LangText = "Taxable Price", EntrySourceId = (int)EDataSource.Local }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "PRICE_TAXABLE", LangText = "قابل ٹیکس قیمت", EntrySourceId = (int)EDataSource.Local }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "UNIT_NET_PRICE", LangText = "Unit Net Price", EntrySourceId = (int)EDataSource.Local }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "UNIT_NET_PRICE", LangText = "اکائی کی کل قیمت", EntrySourceId = (int)EDataSource.Local }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "STOCK_RECEIVED", LangText = "Stock Received", EntrySourceId = (int)EDataSource.Local }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "STOCK_RECEIVED", LangText = "اسٹاک موصول ہوا", EntrySourceId = (int)EDataSource.Local }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "STOCK_AVAILABLE", LangText = "Stock Available", EntrySourceId = (int)EDataSource.Local }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "STOCK_AVAILABLE", LangText = "اسٹاک دستیاب ہے", EntrySourceId = (int)EDataSource.Local }));

            // The TextId on this entry and the two below it is stored exactly as written, so
            // readers of these records must match these exact strings.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "SALE_ORDER_GREETINGS_MESSAGE", LangText = "Sale Order Greetings Message", EntrySourceId = (int)EDataSource.Local }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "SALE_ORDER_GREETINGS_MESSAGE", LangText = "سیل کا شکریہ کا پیغام", EntrySourceId = (int)EDataSource.Local }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "SALE_ORDER_TERMS_AND_CONTIONS", LangText = "Sale Order Terms and Conditions", EntrySourceId = (int)EDataSource.Local }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "SALE_ORDER_TERMS_AND_CONTIONS", LangText = "سیل کے شرائط و ضوابط", EntrySourceId = (int)EDataSource.Local }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "QUOTATION_TERMS_AND_CONTIONS", LangText = "Quotations Terms and Conditions", EntrySourceId = (int)EDataSource.Local }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "QUOTATION_TERMS_AND_CONTIONS", LangText = "کوٹیشن کے شرائط و ضوابط", EntrySourceId = (int)EDataSource.Local }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ONLINE_ITEMS", LangText = "Online Items", EntrySourceId = (int)EDataSource.Local }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ONLINE_ITEMS", LangText = "آن لائن اشیاء", EntrySourceId = (int)EDataSource.Local }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ONLINE_IMAGES", LangText = "Online Images", EntrySourceId = (int)EDataSource.Local }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ONLINE_IMAGES", LangText = "آن لائن تصاویر", EntrySourceId = (int)EDataSource.Local }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "SELECT_VALUE", LangText = "Select Value", EntrySourceId = (int)EDataSource.Local }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "SELECT_VALUE", LangText = "قدر کا انتخاب", EntrySourceId = (int)EDataSource.Local }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "PROCESSING_CUSTOMER_ORDER", LangText = "Processing Customer Order", EntrySourceId = (int)EDataSource.Local }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "PROCESSING_CUSTOMER_ORDER", LangText = "پروسیسنگ کسٹمر آرڈر", EntrySourceId = (int)EDataSource.Local }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "LABEL_FIELDS", LangText = "Label Fields", EntrySourceId = (int)EDataSource.Local }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "LABEL_FIELDS", LangText = "لیبل کی مقداریں", EntrySourceId = (int)EDataSource.Local }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "FEATURES", LangText = "Features", EntrySourceId = (int)EDataSource.Local }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "FEATURES", LangText = "خصوصیات", EntrySourceId = (int)EDataSource.Local }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ITEM_INFORMATION", LangText = "Item Information", EntrySourceId = (int)EDataSource.Local }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ITEM_INFORMATION", LangText = "آئٹم کی معلومات", EntrySourceId = (int)EDataSource.Local }));


            // Two statements begin the restaurant group. The next two pairs differ only in TextId
            // and English text, so each id still gets its own record in both lists.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "RESTAURANT_SALES", LangText = "Restaurant Sales", EntrySourceId = (int)EDataSource.Local }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "RESTAURANT_SALES", LangText = "ریستوران کی فروختگیاں", EntrySourceId = (int)EDataSource.Local }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "RESTAURANT_SALES_REPORTS", LangText = "Restaurant Sales Reports", EntrySourceId = (int)EDataSource.Local }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "RESTAURANT_SALES_REPORTS", LangText = "ریستوران کی فروختگیاں", EntrySourceId = (int)EDataSource.Local }));

            // This pair and its UR partner are the only entries in this file that set Editable,
            // assigning EAssignType.NoHistory cast to int. Every other record leaves Editable at
            // whatever LSTLanguageText starts with.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "RESTAURANT_SALE_ORDERS_LIST", LangText = "Restaurant Sale Orders List", EntrySourceId = (int)EDataSource.Local, Editable = (int)EAssignType.NoHistory}));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "RESTAURANT_SALE_ORDERS_LIST", LangText = "ریستوران کے فروخت آرڈر کی فہرست", EntrySourceId = (int)EDataSource.Local, Editable = (int)EAssignType.NoHistory}));

            // From here on, entries go through AddLangText instead of inline initialisers. Its
            // arguments are passed as the TextId, then the English text, then the Urdu text, then
            // the same dictionary, matching the order of the pairs above. Keep the two strings in
            // that order when adding calls.
            AddLangText("STOCK_RETURNS", "Stock Returns", "اسٹاک کی واپسی",  LangTextCommands);
            AddLangText("STOCK_RETURN_DETAILS", "Stock Return Details", "اسٹاک کی واپسی کی تفصیلات",  LangTextCommands);
            AddLangText("IMPORT_PURCHASE_ORDER_ITEMS", "Import Purchase Order Items", "خریداری کے آرڈر کی اشیاء درآمد کریں", LangTextCommands);
            AddLangText("IMPORT_STOCK", "Import Stock", "امپورٹ سٹاک", LangTextCommands);
            AddLangText("EXPORT_STOCK", "Export Stock", "ایکسپورٹ اسٹاک", LangTextCommands);
            // The ids here and in the next two calls describe cash moving between branches and
            // head office. Each is an independent record, and nothing links them.
            AddLangText("DEPOSITS_SENT_BY_BRANCHES", "Deposits/Cash Sent By Branches", "رقوم جو برانچوں نے بھجوائے", LangTextCommands);
            AddLangText("DEPOSITS_SENT_TO_HEAD_OFFICE", "Deposits/Cash Sent to Head Office", "ہیڈ آفس کو بھیجے گئے ڈپازٹس", LangTextCommands);
            AddLangText("RECEIVE_CASH_FROM_BRANCH_OFFICE", "Receive Deposit/Cash From Branch Office", "برانچ آفس سے ڈپازٹ/کیش وصول کریں", LangTextCommands);
            AddLangText("PREPARATION_INSTRUCTIONS", "Preparation Instructions", "تیاری کی ہدایات", LangTextCommands);
            // Both texts hold a single {0} placeholder, so one argument must be supplied when
            // formatting. For example, formatting the English text with "Burger" gives "Burger
            // Preparation Instructions". In the Urdu string, {0} comes after the words in logical
            // order, which puts it at the reading end of a right-to-left line.
            AddLangText("ITEM_PREPARATION_INSTRUCTIONS", "{0} Preparation Instructions", "تیاری کی ہدایات {0}", LangTextCommands);
            AddLangText("ITEM_CODE_TEMPLATE", "Item Code Template", "آئٹم کوڈ ٹیمپلیٹ", LangTextCommands);
            // ACCOUNTING_HEADS, MAIN_HEAD and SUB_HEAD are three separate ids. Their texts are
            // looked up independently.
            AddLangText("ACCOUNTING_HEADS", "Accounting Heads", "اکاؤنٹنگ عنوانات",  LangTextCommands);
            AddLangText("MAIN_HEAD", "Main Head", "مرکزی عنوان",  LangTextCommands);
            AddLangText("SUB_HEAD", "Sub Head", "ذیلی عنوان", LangTextCommands);
            AddLangText("PRINT_PREVIEW", "Print Preview", "پرنٹ کی جھلک", LangTextCommands);

            // These last two calls sit after a blank line but use the same helper and argument
            // order as the block above.
            AddLangText("REPORT_TYPE", "Report Type", "رپورٹ کی قسم", LangTextCommands);
            AddLangText("LINKEDPOS_KDS", "LinkedPOS Kitchen Display System", "لنکڈ۔ پی۔ او۔ ایس۔ کچن ڈسپلے سسٹم", LangTextCommands);
        }
    }
}
