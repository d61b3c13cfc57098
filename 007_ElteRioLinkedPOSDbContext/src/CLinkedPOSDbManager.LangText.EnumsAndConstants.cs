/*
 * Builds the seed set of language-text rows for status words, account classes, tax types,
 * return-code messages, payment modes, voucher and coupon states, and a discount condition. Each
 * row is an LSTLanguageText wrapped in an EntityAdd command and appended to the list stored under
 * the matching language key, EN or UR, in the caller's dictionary. Every TextId is added once per
 * key, so the two lists grow in step with matching ids. Nothing is written to a database here; the
 * caller owns the dictionary and decides when and how the queued commands run.
 */
using System;
using System.Collections.Generic;
using ElteRio.DbClient;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using Encoding = System.Text.Encoding;

namespace ElteRio.LinkedPOS.DbContext
{ 
    public partial class CLinkedPOSDbManager
    {
        #region Methods

        /// <summary>
        /// The dictionary must already hold non-null lists under both EN and UR, or the indexer
        /// throws KeyNotFoundException before any row for the missing key is queued. Entries are
        /// only appended, in the order written, each EN row directly followed by its UR row with
        /// the same TextId. Nothing checks for ids already present, so calling this twice on the
        /// same dictionary queues every row a second time. List is not synchronised, so concurrent
        /// callers sharing one dictionary need their own locking.
        /// </summary>
        public static void CreateEnumAndConstantsLangText(Dictionary<string, List<EntityBase>> LangTextCommands)
        {
            // These TextIds are plain string literals, so any code looking them up must use
            // exactly the same upper-case spelling. EntrySourceId is a byte, which is why the
            // enLanguageSource value is cast.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "DISABLED", LangText = "Disabled", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "DISABLED", LangText = "غیر فعال", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ACTIVE", LangText = "Active", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ACTIVE", LangText = "فعال", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "LOCKED", LangText = "Locked", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "LOCKED", LangText = "مقفل", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "BLOCKED", LangText = "Blocked", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "BLOCKED", LangText = "روکا گیا", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "OPEN", LangText = "Open", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "OPEN", LangText = "ابھی کھلا ہے", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "SOLD", LangText = "Sold", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "SOLD", LangText = "فروخت کیا جا چکا", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "EXPIRED", LangText = "Expired", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "EXPIRED", LangText = "وقت ختم ہوچکا", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ASSETS", LangText = "Assets", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ASSETS", LangText = "اثاثہ", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "LIABILITIES", LangText = "Liabilities", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "LIABILITIES", LangText = "واجبات", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "EQUITIES", LangText = "Capital/Equity", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "EQUITIES", LangText = "سرمایہ/کیپٹل", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "REVENUES", LangText = "Revenue/Income", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "REVENUES", LangText = "آمدنی", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "GOODS_OR_SERVICES_SOLD", LangText = "Cost of Goods Sold", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "GOODS_OR_SERVICES_SOLD", LangText = "فروخت کردہ سامان کی قیمت", EntrySourceId = (byte)enLanguageSource.System }));
            // The id comes from the enum member name upper-cased at run time. ToUpper without
            // arguments uses the current culture, so the resulting key can differ between cultures
            // whose casing rules differ from the invariant one.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = enAccountType.SYSTEM.ToString().ToUpper(), LangText = "System Account", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = enAccountType.SYSTEM.ToString().ToUpper(), LangText = "سسٹم اکاؤنٹ", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = enAccountType.SUPPLIER.ToString().ToUpper(), LangText = "Offline Supplier", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = enAccountType.SUPPLIER.ToString().ToUpper(), LangText = "آف لائن سپلائر", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = enAccountType.SUPPLIER_OFFLINE.ToString().ToUpper(), LangText = "Offline/Online Supplier", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = enAccountType.SUPPLIER_OFFLINE.ToString().ToUpper(), LangText = "آف لائن/آن لائن سپلائیر", EntrySourceId = (byte)enLanguageSource.System }));
            // nameof is resolved at compile time and gives "FIXED" with no run-time conversion.
            // These tax-type rows set EntrySourceId to the literal 6 rather than the
            // enLanguageSource cast used above, so they carry a different source value from the
            // status rows.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = nameof(enTaxType.FIXED), LangText = "Fixed", EntrySourceId = 6 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = nameof(enTaxType.FIXED), LangText = "مقررہ/فکسڈ", EntrySourceId = 6 }));
            // For a member whose value no other member shares, ToString returns its declared name,
            // so PERCENT becomes "PERCENT" and ToUpper leaves it unchanged. The key therefore has
            // the same shape as the nameof form on the line before.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = enTaxType.PERCENT.ToString().ToUpper(), LangText = "Percent", EntrySourceId = 6 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = enTaxType.PERCENT.ToString().ToUpper(), LangText = "فیصد", EntrySourceId = 6 }));
            // Return-code ids use ToString with no ToUpper, so the key is the member name exactly
            // as declared. The message that the enum value is mapped to is what a user would see
            // for that code.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = enReturnCode.BORROW_SUPPLIER_SHOULD_SPECIFIC.ToString(), LangText = "Borrow Purchase should be to specific supplier. Please select supplier", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = enReturnCode.BORROW_SUPPLIER_SHOULD_SPECIFIC.ToString(), LangText = "اُدھار انوائس مخصوص سپلائر  کو ہونا چاہئے. سپلائر  منتخب کریں", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = enReturnCode.RECORD_DELETE_SUCCESSFULLY.ToString(), LangText = "Record deleted successfully!", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = enReturnCode.RECORD_DELETE_SUCCESSFULLY.ToString(), LangText = "ریکارڈ کامیابی سے ختم ہوگیا ہے!", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = enReturnCode.RECORD_COULD_NOT_DELETE.ToString(), LangText = "Record could not be deleted.", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = enReturnCode.RECORD_COULD_NOT_DELETE.ToString(), LangText = "ریکارڈ حذف نہیں کیا جا سکا", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = enReturnCode.CONFIRM_DELETE_QUOTATION.ToString(), LangText = "Are you sure you want to delete the Quotation?", EntrySourceId = (byte)enLanguageSource.System }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = enReturnCode.CONFIRM_DELETE_QUOTATION.ToString(), LangText = "کیا آپ واقعی کوٹیٹریشن حذف کرنا چاہتے ہیں؟", EntrySourceId = (byte)enLanguageSource.System }));
            // Payment-mode rows set EntrySourceId to the literal 0 instead of the enLanguageSource
            // cast. Every row from here to the end of the method uses 0 as well.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = enPaymentMode.NONE.ToString(), LangText = "None", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = enPaymentMode.NONE.ToString(), LangText = "کوئی بھی نہیں", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = enPaymentMode.DEBIT_CARD.ToString(), LangText = "Debit Card", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = enPaymentMode.DEBIT_CARD.ToString(), LangText = "ڈیبٹ کارڈ", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = enPaymentMode.CREDIT_CARD.ToString(), LangText = "Credit Card", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = enPaymentMode.CREDIT_CARD.ToString(), LangText = "کریڈٹ کارڈ", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = enPaymentMode.CHEQUE.ToString(), LangText = "Cheque", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = enPaymentMode.CHEQUE.ToString(), LangText = "چیک", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = enPaymentMode.VOUCHER.ToString(), LangText = "Voucher", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = enPaymentMode.VOUCHER.ToString(), LangText = "واؤچر", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = enPaymentMode.PARTIAL.ToString(), LangText = "Partial", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = enPaymentMode.PARTIAL.ToString(), LangText = "جزوی/ادهوری", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = enPaymentMode.MULTIPLE.ToString(), LangText = "Multiple", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = enPaymentMode.MULTIPLE.ToString(), LangText = "ایک سے زیادہ", EntrySourceId = 0 }));
            // Gift voucher status ids follow the same pattern: the enum member name is the key and
            // 0 is the source id.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = enGiftVoucherSoldStatus.NOT_USED.ToString(), LangText = "Not Used", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = enGiftVoucherSoldStatus.NOT_USED.ToString(), LangText = "استعمال نہیں کیا", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = enGiftVoucherSoldStatus.REDEEMED.ToString(), LangText = "Redeemed", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = enGiftVoucherSoldStatus.REDEEMED.ToString(), LangText = "استعمال کیا جا چکا ہے", EntrySourceId = 0 }));
            // Discount coupon status ids use the same scheme. Like the other enum-based ids, they
            // collide with an earlier row if a member name repeats one already added, and nothing
            // here prevents that.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = enDiscountCouponStatus.ISSUED.ToString(), LangText = "Issued", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = enDiscountCouponStatus.ISSUED.ToString(), LangText = "جاری کیا جا چکا", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = enDiscountCouponStatus.APPLIED.ToString(), LangText = "Applied", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = enDiscountCouponStatus.APPLIED.ToString(), LangText = "لاگو کیا جا چکا", EntrySourceId = 0 }));
            // paymentmode mobile money
            #region paymentmode mobile money
            string textId = enPaymentMode.MOBILE_MONEY.ToString();
            // textId, LTextEN and LTextUR are reused by each later block. Every block sets all
            // three before its call, so no value carries over by mistake.
            string LTextEN = "Mobile Money";
            string LTextUR = "موبائل رقم";

            // From here on, id and texts go to AddLangText along with the same dictionary and the
            // source value 0, instead of being built inline as two explicit Add calls.
            AddLangText(textId, LTextEN, LTextUR, LangTextCommands, 0);


            #endregion

            // discount condition for emerald members
            #region discount condition for emerald members
            textId = enDiscountCondition.EMERALD_MEMBER.ToString();
            // textId has just been switched to the EMERALD_MEMBER discount condition. Both text
            // variables are overwritten before the next call so it sees the new pair.
            LTextEN = "If Customer is Emerald Member";
            LTextUR = "اگر گاہک ایمرالڈ ممبر ہے تو";

            AddLangText(textId, LTextEN, LTextUR, LangTextCommands, 0);

            // This id is a literal and is separate from the enDiscountCondition key above. That
            // gives the bare member level its own label next to the condition sentence.
            textId = "EMERALD";
            LTextEN = "Emerald";
            LTextUR = "ایمرالڈ";

            // This is the last row queued. Because rows are appended in call order, it ends up
            // after every other entry in both language lists.
            AddLangText(textId, LTextEN, LTextUR, LangTextCommands, 0);
            #endregion

        }
        #endregion
    }
}
