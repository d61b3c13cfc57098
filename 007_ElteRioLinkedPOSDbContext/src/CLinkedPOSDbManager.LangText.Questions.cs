/*
 * Builds the point-of-sale question prompts in two languages, one English and one Urdu text under
 * each shared text id. The single static method writes into a caller-supplied dictionary keyed by
 * language. Inline entries each append an EntityAdd wrapping an LSTLanguageText to the list for
 * their language. The later entries go through AddLangText, which is given both strings at once.
 * The caller owns the dictionary and decides when the collected commands are used.
 */
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;
using System.Collections.Generic;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CLinkedPOSDbManager
    {
        /// <summary>
        /// Precondition: LangTextCommands must already hold lists under both the EN and UR keys. A
        /// Dictionary indexer throws KeyNotFoundException for a missing key, and nothing here
        /// creates the lists. No existing ids are checked, so calling this twice on the same
        /// dictionary appends every inline command a second time. Each LSTLanguageText is built
        /// with the same language key that picks its list, which keeps each row's language and list
        /// in step.
        /// </summary>
        public static void CreateQuestionLangText(Dictionary<string, List<EntityBase>> LangTextCommands)
        {


            //VALUE INCORRECT
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "QSTN_VALUE_INCORRECT",
                LangText = "Value of {0} appears to be incorrect. Do you want to continue?",
                EntrySourceId = (int)EntrySource.POS

            }));
            // The Urdu row reuses the English TextId and keeps the {0} placeholder, so one id and
            // one format argument serve both languages. If one language dropped the placeholder,
            // String.Format would ignore the extra argument and the value would not appear in that
            // language.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "QSTN_VALUE_INCORRECT",
                LangText = "ایسا ظاہر ہوتا ہے کہ {0} کی قدر درست نہیں ہے۔ کیا آپ آگے بڑھنا چاہتے ہیں؟",
                EntrySourceId = (int)EntrySource.POS

            }));

            // Inline entries are appended as EN-then-UR pairs. The order within each list follows
            // the order of these calls, one command per id per language.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "QSTN_REJECT_ORDER",
                LangText = "Are you sure, you want to reject the order?",
                EntrySourceId = (int)EntrySource.POS

            }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "QSTN_REJECT_ORDER",
                LangText = "کیا آپ واقعی اس آرڈر کو مسترد کرنا چاہتے ہیں؟",
                EntrySourceId = (int)EntrySource.POS

            }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "QSTN_CANCEL_ORDER",
                LangText = "Are you sure, you want to cancel the order?",
                EntrySourceId = (int)EntrySource.POS

            }));
            // The cancel prompt mirrors the reject prompt above it: same structure, different id
            // and verb, and no format argument in either language.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "QSTN_CANCEL_ORDER",
                LangText = "کیا آپ واقعی اس آرڈر کو منسوخ کرنا چاہتے ہیں؟",
                EntrySourceId = (int)EntrySource.POS

            }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "QSTN_ACCEPT_APPROVE_ORDER",
                LangText = "This action will update your inventory and accounts. Do you want to continue?",
                EntrySourceId = (int)EntrySource.POS

            }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "QSTN_ACCEPT_APPROVE_ORDER",
                LangText = "یہ عمل آپ کے سٹاک اور اکاؤنٹس کو اپ ڈیٹ کرے گا۔ کیا آپ جاری رکھنا چاہتے ہیں؟",
                EntrySourceId = (int)EntrySource.POS
            }));

            //CLIENT STATION
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "INCORRECT_STATION",
                LangText = "Client station is not setup on this computer. Do you want to overwrite the configurations?",
                EntrySourceId = (int)EntrySource.POS

            }));
            // This id is the only one in the method without the QSTN_ prefix. Every id is written
            // out as a literal in both the EN and UR rows, so renaming it on one side alone would
            // split the pair.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "INCORRECT_STATION",
                LangText = "کلائنٹ اسٹیشن اس کمپیوٹر پرسیٹ نہیں ہے۔ کیا آپ ترتیبات کو اوور رائٹ کرنا چاہتے ہیں؟",
                EntrySourceId = (int)EntrySource.POS
            }));


            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "QSTN_QUOTATION_EXPIRED_BEFORE_CONVERT",
                LangText = "This quotation is expired! Are you sure to convert it into Sale order?",
                EntrySourceId = (int)EntrySource.POS

            }));

            // This Urdu row pairs with the EN row just above it through the identical TextId
            // literal. A typo in either literal would leave that id with a text in only one
            // language.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "QSTN_QUOTATION_EXPIRED_BEFORE_CONVERT",
                LangText = "اس کوٹیشن کی میعاد ختم ہوگئی! کیا آپ واقعی اسے سیل آرڈر میں تبدیل کرنا چاہتے ہیں؟",
                EntrySourceId = (int)EntrySource.POS

            }));


            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "QSTN_DO_YOU_WANT_TO_EXIT",
                LangText = "Do you want to exit LinkedPOS?",
                EntrySourceId = (int)EntrySource.POS

            }));

            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "QSTN_DO_YOU_WANT_TO_EXIT",
                LangText = "کیا آپ لنکڈ  پی۔ او۔ ایس۔ سے باہر نکلنا چاہتے ہیں؟",
                EntrySourceId = (int)EntrySource.POS
            }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "QSTN_DO_YOU_WANT_TO_CLOSE_SALESTERMINAL",
                LangText = "Do you want to close Sales Terminal?",
                EntrySourceId = (int)EntrySource.POS

            }));

            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "QSTN_DO_YOU_WANT_TO_CLOSE_SALESTERMINAL",
                LangText = "کیا آپ سیلز ٹرمینل بند کرنا چاہتے ہیں؟",
                EntrySourceId = (int)EntrySource.POS
            }));


            // EntrySourceId takes an int, so the enum value EntrySource.POS is cast on every
            // entry. Every prompt in this method carries the same source.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "QSTN_DO_YOU_WANT_TO_RUN_END_OF_DAY",
                LangText = "Do you want to run End of Day accounts before exit?",
                EntrySourceId = (int)EntrySource.POS

            }));

            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "QSTN_DO_YOU_WANT_TO_RUN_END_OF_DAY",
                LangText = "کیا آپ با ہر نکلنے سے پہلے دن کا اختتامی کھاتہ بنانا چاہتے ہیں؟",
                EntrySourceId = (int)EntrySource.POS

            }));





            // {0} is a composite-format placeholder for the amount. Formatting this text with 250
            // yields "Cash 250 is short and will be booked as Loss..."; the Urdu row below takes
            // the same single argument.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "QSTN_CASH_SHORT_DO_YOU_WANT_BOOK_LOSS",
                LangText = "Cash {0} is short and will be booked as Loss.Do you want to continue?",
                EntrySourceId = (int)EntrySource.POS

            }));


            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "QSTN_CASH_SHORT_DO_YOU_WANT_BOOK_LOSS",
                LangText = "نقدی {0} کم ہے اور اس رقم کو نقصان کے طور پر بک کیا جائے گا۔ کیا آپ جاری رکھنا چاہتے ہیں؟",
                EntrySourceId = (int)EntrySource.POS
            }));


            // This is the surplus counterpart of the cash-short prompt, again with the amount as
            // its only format argument in both languages.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "QSTN_CASH_OVER_DO_YOU_WANT_BOOK_PROFIT",
                LangText = "Cash {0} is over and will be booked as profit.Do you want to continue?",
                EntrySourceId = (int)EntrySource.POS

            }));

            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "QSTN_CASH_OVER_DO_YOU_WANT_BOOK_PROFIT",
                LangText = "نقدی {0} اضافی ہے اور اس رقم کو منافع کے طور پر بک کیا جائے گا۔ کیا آپ جاری رکھنا چاہتے ہیں؟",
                EntrySourceId = (int)EntrySource.POS
            }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "QSTN_INCOMPLETE_END_OF_DAY_MUST_BE_COMPLETED",
                LangText = "Incomplete End Of Day must be completed. Canceling it without completing will exit LinkedPOS. Are you sure you want to cancel?",
                EntrySourceId = (int)EntrySource.POS
            }));
            // The EN and UR rows for this id sit back to back without a blank line, but they are
            // built the same way as the pairs above.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "QSTN_INCOMPLETE_END_OF_DAY_MUST_BE_COMPLETED",
                LangText = "دن کے نامکمل اختتام کو مکمل ہونا ضروری ہے۔ اسے مکمل کیے بغیر منسوخ کرنے سے لنکڈ پی۔ او۔ ایس۔ بند ہوجائے گا۔ کیا آپ منسوخ کرنا چاہتے ہیں؟",
                EntrySourceId = (int)EntrySource.POS
            }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "QSTN_SURE_TO_ENABLE_SECURITY_FEATURE",
                LangText = "Once enabled then Security Feature cannot be disabled. Are you sure to enable Security Feature?",
                EntrySourceId = (int)EntrySource.POS
            }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "QSTN_SURE_TO_ENABLE_SECURITY_FEATURE",
                LangText = "سیکیورٹی خصوصیات کو ایک بار فعال کر لینے کے بعد غیر فعال نہیں کیا جاسکتا۔ کیا آپ واقعی سکیورٹی خصوصیات کو فعال کرنا چاہتے ہیں؟",
                EntrySourceId = (int)EntrySource.POS
            }));

            // From here on, each id is registered in a single AddLangText call. The call is passed
            // the text id, an English string, an Urdu string, the same dictionary and the POS
            // source id, in that order.
            AddLangText("QSTN_EMAIL_EXISTS_ALLOW_DUPLICATE", "Email address already exists. Do you want to continue?", "ای میل ایڈریس پہلے ہی موجود ہے۔ کیا آپ جاری رکھنا چاہتے ہیں؟", LangTextCommands, (int)EntrySource.POS);
            AddLangText("QSTN_SURE_TO_ENABLE_FEATURE", "Once enabled then this Feature cannot be disabled. Are you sure to enable this Feature?", "ایک بار فعال ہوجانے کے بعد اس خصوصیت کو غیر فعال نہیں کیا جاسکتا ہے۔ کیا آپ واقعی اس خصوصیت کو فعال کرنا چاہتے ہیں؟", LangTextCommands, (int)EntrySource.POS);
            // The 0 in these texts is literal wording inside the prompt, not a {0} placeholder, so
            // this prompt expects no format argument.
            AddLangText("QSTN_SELLING_PRICE_ZERO", "Selling price is 0. Are you sure you want to contiune with selling price 0?", "قیمت فروخت صفر ہے۔ کیا آپ کو یقین ہے کہ آپ قیمت فروخت صفر کے سا تھ  جاری رکھنا چاہتے ہیں؟", LangTextCommands, (int)EntrySource.POS);
            AddLangText("QSTN_KOT_ALREADY_PRINTED", "KOT is already printed. Do you want to print again?", "کے۔ او۔ ٹی۔ پہلے ہی پرنٹ کیا جا چکا ہے۔ کیا آپ دوبارہ پرنٹ کرنا چاہتے ہیں؟", LangTextCommands, (int)EntrySource.POS);
            // The delete prompts that follow differ only in their id and the object named in the
            // text. None of them takes a format argument.
            AddLangText("QSTN_SURE_TO_DELETE_CHARGES", "Are you sure you want to delete charges?", "کیا آپ واقعی چارجز کو حذف کرنا چاہتے ہیں؟", LangTextCommands, (int)EntrySource.POS);
            AddLangText("QSTN_SURE_TO_DELETE_STOCK_TRANSFER", "Are you sure you want to delete transfer order?", "کیا آپ واقعی منتقلی کے آرڈر کو حذف کرنا چاہتے ہیں؟", LangTextCommands, (int)EntrySource.POS);
            AddLangText("QSTN_SURE_TO_DELETE_STOCK_RETURN", "Are you sure you want to delete return order?", "کیا آپ واقعی واپسی کے آرڈر کو حذف کرنا چاہتے ہیں؟", LangTextCommands, (int)EntrySource.POS);
            AddLangText("QSTN_SURE_TO_DELETE_SUPPLIER", "Are you sure you want to delete supplier?", "کیا آپ واقعی سپلائر کو حذف کرنا چاہتے ہیں؟", LangTextCommands, (int)EntrySource.POS);
            AddLangText("QSTN_SURE_TO_DELETE_ITEM_CODE", "Are you sure you want to delete item code?", "کیا آپ واقعی آئٹم کوڈ کو حذف کرنا چاہتے ہیں؟", LangTextCommands, (int)EntrySource.POS);
            AddLangText("QSTN_SURE_TO_DELETE_ALERT", "Are you sure you want to delete alert?", "کیا آپ واقعی الرٹ کو حذف کرنا چاہتے ہیں؟", LangTextCommands, (int)EntrySource.POS);
            AddLangText("QSTN_SURE_TO_CANCEL_AUDIT", "Are you sure you want to cancel Audit?", "کیا آپ واقعی آڈٹ کو منسوخ کرنا چاہتے ہیں؟", LangTextCommands, (int)EntrySource.POS);
            // The complete-layby and cancel-layby prompts share one shape and differ only in their
            // id and the verb used in each language.
            AddLangText("QSTN_SURE_TO_COMPLETE_LAYBY", "Are you sure you want to Complete Layby?", "کیا آپ واقعی قسطوں پر فروخت آرڈر کو مکمل کرنا چاہتے ہیں؟", LangTextCommands, (int)EntrySource.POS);
            AddLangText("QSTN_SURE_TO_CANCEL_LAYBY", "Are you sure you want to Cancel Layby?", "کیا آپ واقعی قسطوں پر فروخت آرڈر کو منسوخ کرنا چاہتے ہیں؟", LangTextCommands, (int)EntrySource.POS);
        }
    }
}
