/*
 * Seeds the English and Urdu user-facing message texts (errors, validation prompts and
 * confirmation questions) by queuing one add command per language per text id into a dictionary of
 * command lists that the caller supplies. The single static method writes nothing itself. Each
 * hand-queued text becomes an LSTLanguageText bound to the EN or UR key, is wrapped in an
 * EntityAdd and is appended to that language's list, so whoever built the dictionary decides when
 * and how the queued commands run. The first 126 ids are queued by hand as EN/UR pairs, and the
 * rest go through AddLangText with the same dictionary. Both language lists must exist in the
 * dictionary before the call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CLinkedPOSDbManager
    {
        /// <summary>
        /// Only appends to LangTextCommands[EN] and LangTextCommands[UR]. It never creates, clears
        /// or removes a list, and it never checks whether an id is already queued. The dictionary
        /// indexer throws KeyNotFoundException if a key is absent, and a null dictionary fails on
        /// the first statement. If EN is missing, nothing is queued. If only UR is missing, the EN
        /// entry for ERR_INTERNET_NOT_AVAILABLE is already added when the UR statement throws.
        /// Calling the method twice queues every text twice, because List.Add keeps duplicates.
        /// </summary>
        public static void CreateErrorLangText(Dictionary<string, List<EntityBase>> LangTextCommands)
        {
            // Each statement builds a fresh LSTLanguageText for its language key, sets TextId (the
            // lookup key), LangText (the shown text) and EntrySourceId 0, then wraps it in
            // EntityAdd before adding it. Within the hand-written block, EN is always queued
            // immediately before UR for the same id. So both lists grow by one entry per step, and
            // by the end of the block each has gained exactly 126 entries from it.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_INTERNET_NOT_AVAILABLE", LangText = "Internet facility is not available.", EntrySourceId = 0 }));
            // The UR entry is tied to the EN entry above only by the identical TextId string.
            // Nothing else links the two rows, so renaming an id means editing both statements. If
            // only one is changed, the other language's text ends up under a different key.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_INTERNET_NOT_AVAILABLE", LangText = "انٹرنیٹ کی سہولت دستیاب نہیں ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_SIGNIN_FAILED", LangText = "SignIn ID or Password is incorrect.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_SIGNIN_FAILED", LangText = "سائن ان آی ڈی یا پاس ورڈ درست نہیں ہے۔", EntrySourceId = 0 }));
            // ERROR_CONFIG_LOAD uses an ERROR_ prefix while most of its neighbours use ERR_. Ids
            // are plain strings, so a lookup must use the exact spelling queued here. Searching
            // for a common prefix would not find every error text in this method.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERROR_CONFIG_LOAD", LangText = "Error loading configuration.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERROR_CONFIG_LOAD", LangText = "ترتیبات لوڈ کرنے میں تکنیکی خرابی پیدا ہو گئی ہے۔", EntrySourceId = 0 }));
            // ERR_SAVE_RECORD carries one placeholder, {0}, in .NET composite-format style. The
            // Urdu text puts {0} at the start of the sentence, but the index, not its position,
            // picks the argument. So the same single argument serves both languages: passing
            // "Customer" gives "Error occurred while saving Customer." in English.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_SAVE_RECORD", LangText = "Error occurred while saving {0}.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_SAVE_RECORD", LangText = "{0} کو محفوظ کرنے کے دوران تکنیکی خرابی واقع ہوگئی ہے۔", EntrySourceId = 0 }));
            // Has the same one-argument shape as the save text. Whatever fills {0} in English
            // fills it in Urdu, so a caller passes exactly one argument for either language.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_DELETE_RECORD", LangText = "Error occurred while deleting {0}.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_DELETE_RECORD", LangText = "{0} کو حذف کرنے کے دوران تکنیکی خرابی واقع ہوگئی ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_SALES_DESK_NOT_ACTIVATED", LangText = "Sales Desk could not be activated.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_SALES_DESK_NOT_ACTIVATED", LangText = "سیلز ڈیسک کو چالو نہیں کیا جا ہے۔", EntrySourceId = 0 }));
            // The gift-voucher ids from here share one prefix and cover separate rejection cases:
            // already added to this order, not found, expired, already redeemed, cancelled,
            // incorrect amount, and amount not below the order amount. Apart from the last
            // question-style entry, none has a placeholder, so each is shown as written with no
            // arguments.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_GIFT_VOUCHER_ALREADY_ADDED", LangText = "Gift Voucher already added in this Sale Order.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_GIFT_VOUCHER_ALREADY_ADDED", LangText = "گفٹ واؤچر پہلے ہی اس فروخت آرڈر میں شامل کیا جا چکا ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_GIFT_VOUCHER_NOT_FOUND", LangText = "Gift Voucher not found.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_GIFT_VOUCHER_NOT_FOUND", LangText = "گفٹ واؤچر نہیں ملا ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_GIFT_VOUCHER_EXPIRED", LangText = "Gift Voucher has expired.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_GIFT_VOUCHER_EXPIRED", LangText = "گفٹ واچر کی مدت ختم ہوگئی ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_GIFT_VOUCHER_ALREADY_REDEEMED", LangText = "Gift Voucher has already been redeemed.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_GIFT_VOUCHER_ALREADY_REDEEMED", LangText = "گفٹ واؤچر پہلے ہی استعمال کیا جا چکا ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_GIFT_VOUCHER_CANCELLED", LangText = "Gift Voucher has been cancelled.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_GIFT_VOUCHER_CANCELLED", LangText = "گفٹ واؤچر کو منسوخ کیا جا چکا ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_GIFT_VOUCHER_INCORRECT_AMOUNT", LangText = "Gift Voucher has incorrect amount.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_GIFT_VOUCHER_INCORRECT_AMOUNT", LangText = "گفٹ واؤچر کی رقم غلط  ہے۔", EntrySourceId = 0 }));
            // The rule in this text is strict. A voucher amount equal to the sale order amount
            // also breaks "must be less than", just as a larger one does. The text only states the
            // rule; the comparison itself is not made in this method.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_GIFT_VOUCHER_LESS_AMOUNT", LangText = "Gift Voucher amount must be less than Sale Order amount.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_GIFT_VOUCHER_LESS_AMOUNT", LangText = "تحفہ واؤچر کی رقم فروخت آرڈر رقم سے کم ہونا ضروری ہے۔", EntrySourceId = 0 }));
            // Although its id has the ERR_ prefix, this text ends in a yes/no question, so it
            // reads as a confirmation prompt rather than a plain error. The discount-coupon id two
            // entries below has the same shape. If either text is rewritten as a statement, a
            // caller that asks the user to confirm would have no question left to show.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_GIFT_VOUCHER_CANNOT_PAY_SALE_ORDER", LangText = "Sale Order has earned Gift Voucher. If payment is made using Gift Voucher then earned Gift Voucher will be cancelled. Do you want to continue with payment?", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_GIFT_VOUCHER_CANNOT_PAY_SALE_ORDER", LangText = "فروخت آرڈر نے تحفہ واؤچر حاصل کر لیا ہے. اگر گفٹ واؤچر کا استعمال کرتے ہوئے ادائیگی کی جاتی ہے تو گفٹ واؤچر کو منسوخ کر دیا جائے گا. کیا آپ ادائیگی کے ساتھ آگے بڑھنا چاہتے ہیں؟", EntrySourceId = 0 }));
            // This pair is the discount-coupon counterpart of the voucher question above. Both
            // languages keep the question mark and the "continue" choice, so the English and Urdu
            // versions offer the user the same decision.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_DISCOUNT_COUPON_CANNOT_PAY_SALE_ORDER", LangText = "Sale Order has earned Discount Coupon. If Discount Coupon is applied then earned Discount Coupon will be cancelled. Do you want to continue?", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_DISCOUNT_COUPON_CANNOT_PAY_SALE_ORDER", LangText = "فروخت آرڈر نے ڈسکاؤنٹ کوپن حاصل کیا ہے۔ اگر ڈسکاؤنٹ کوپن لاگو کیا جاتا ہے تو حاصل کردہ ڈسکاؤنٹ کوپن منسوخ ہوجائے گا۔ کیا آپ جاری رکھنا چاہتے ہیں؟", EntrySourceId = 0 }));
            // ERR_NO_ITEM_SELECTED and ERR_MINIMUM_ONE_ITEM_REQUIRED, further down, say nearly the
            // same thing under different ids. Each id is an independent entry in both lists, so
            // editing the text of one leaves the other unchanged.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_NO_ITEM_SELECTED", LangText = "No item selected. Minimum one item must be selected.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_NO_ITEM_SELECTED", LangText = "کوئی آئٹم منتخب نہیں کیا گیا ہے۔ کم سے کم ایک آئٹم کو منتخب کرنا لازمی ہے۔", EntrySourceId = 0 }));
            // The discount-coupon ids from here mirror the gift-voucher set case for case: not
            // found, expired, already applied, cancelled, incorrect amount, amount not below the
            // order amount, and already added. A change to one set's wording does not carry over
            // to the other.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_DISCOUNT_COUPON_NOT_FOUND", LangText = "Discount Coupon not found.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_DISCOUNT_COUPON_NOT_FOUND", LangText = "رعایتی کوپن نہیں ملا ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_DISCOUNT_COUPON_EXPIRED", LangText = "Discount Coupon has expired.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_DISCOUNT_COUPON_EXPIRED", LangText = "رعایتی کوپن کی میعاد ختم ہوگئ ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_DISCOUNT_COUPON_ALREADY_APPLIED", LangText = "Discount Coupon has already been applied.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_DISCOUNT_COUPON_ALREADY_APPLIED", LangText = "رعایتی کوپن پہلے سے ہی لاگو کیا جا چکا ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_DISCOUNT_COUPON_CANCELLED", LangText = "Discount Coupon has been cancelled.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_DISCOUNT_COUPON_CANCELLED", LangText = "رعایتی کوپن منسوخ کر دیا گیا ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_DISCOUNT_COUPON_INCORRECT_AMOUNT", LangText = "Discount Coupon has incorrect amount.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_DISCOUNT_COUPON_INCORRECT_AMOUNT", LangText = "رعیتی کوپن کے لئے درج شدہ رقم درست نہیں ہے۔", EntrySourceId = 0 }));
            // As with vouchers, the coupon amount must be strictly below the sale order amount. An
            // order of 200 with a coupon of 200 falls under this text, while a coupon of 199 does
            // not.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_DISCOUNT_COUPON_LESS_AMOUNT", LangText = "Discount Coupon amount must be less than Sale Order amount.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_DISCOUNT_COUPON_LESS_AMOUNT", LangText = "رعیتی کوپن کی رقم فروخت آرڈر کی رقم سے کم ہونا ضروری ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_DISCOUNT_COUPON_ALREADY_ADDED", LangText = "Discount Coupon already added in this Sale Order.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_DISCOUNT_COUPON_ALREADY_ADDED", LangText = "رعایتی کوپن اس فروخت آرڈر میں پہلے ہی شامل کیا جا چکا ہے۔", EntrySourceId = 0 }));
            // States a strict bound: an amount of 0 is rejected, as is any negative amount. The
            // quantity rule queued a few entries below states the same bound for quantities.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_AMOUNT_MUST_BE_GREATER_THAN_ZERO", LangText = "Amount must be greater than 0.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_AMOUNT_MUST_BE_GREATER_THAN_ZERO", LangText = "رقم کا صفر سے زیادہ ہونا ضروری ہے۔", EntrySourceId = 0 }));
            // ERR_VALUE_MUST_BE_BETWEEN takes three arguments in order: the field name, the lower
            // bound and the upper bound, with the bounds shown in square brackets. For example,
            // "Discount", 0 and 100 fill {0}, {1} and {2}. The Urdu text uses the same three
            // indices, so one argument array fits both languages.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_VALUE_MUST_BE_BETWEEN", LangText = "Value of {0} must be betweem [{1}] and [{2}].", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_VALUE_MUST_BE_BETWEEN", LangText = "{0} کا قدر [{1}] اور [{2}] کے درمیان ہونا لازمی ہے۔", EntrySourceId = 0 }));
            // The five "cannot be empty" texts from here (cheque number, coupon name, coupon
            // number, voucher name, voucher number) are fixed sentences with no placeholder. The
            // generic ERR_FIELD_VALUE_EMPTY further down covers any other field by taking the
            // field name as {0}.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_CHEQUE_NUMBER_CANNOT_BE_EMPTY", LangText = "Cheque Number cannot be empty.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_CHEQUE_NUMBER_CANNOT_BE_EMPTY", LangText = "چیک نمبر خالی نہیں ہوسکتا ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_COUPON_NAME_CANNOT_BE_EMPTY", LangText = "Coupon name cannot be empty.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_COUPON_NAME_CANNOT_BE_EMPTY", LangText = "کوپن کا نام خالی نہیں ہوسکتا ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_COUPON_NUMBER_CANNOT_BE_EMPTY", LangText = "Coupon number cannot be empty.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_COUPON_NUMBER_CANNOT_BE_EMPTY", LangText = "کوپن کا نمبر خالی نہیں ہوسکتا ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_VOUCHER_NAME_CANNOT_BE_EMPTY", LangText = "Voucher name cannot be empty.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_VOUCHER_NAME_CANNOT_BE_EMPTY", LangText = "واؤچر کا نام خالی نہیں ہوسکتا ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_VOUCHER_NUMBER_CANNOT_BE_EMPTY", LangText = "Voucher number cannot be empty.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_VOUCHER_NUMBER_CANNOT_BE_EMPTY", LangText = "واؤچر کا نمبر خالی نہیں ہوسکتا ہے۔", EntrySourceId = 0 }));
            // ERR_MINIMUM_ONE_ITEM_REQUIRED sets the threshold at one: zero items fails, and one
            // or more passes. It is a separate entry from ERR_NO_ITEM_SELECTED above, even though
            // the condition is close.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_MINIMUM_ONE_ITEM_REQUIRED", LangText = "Minimum one item is required.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_MINIMUM_ONE_ITEM_REQUIRED", LangText = "کم سے کم ایک آئٹم مہیا کرنا لازمی ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_QUANTITY_MUST_BE_GREATER_THAN_ZERO", LangText = "Quantity must be greater than zero.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_QUANTITY_MUST_BE_GREATER_THAN_ZERO", LangText = "مقدارکا صفر سے زیادہ ہونا لازمی ہے۔", EntrySourceId = 0 }));
            // The wording "cannot be greater than" only forbids a start date after the end date.
            // Equal start and end dates do not fall under this text, unlike the strictly ordered
            // check-in and reservation texts queued near the end.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_START_DATE_GREATER_THAN_END_DATE", LangText = "Start Date cannot be greater than End Date.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_START_DATE_GREATER_THAN_END_DATE", LangText = "آغاز کی تاریخ اختتام کی تاریخ سے زیادہ نہیں ہو سکتی ہے۔", EntrySourceId = 0 }));
            // The customer and supplier texts have the same shape and no placeholder.
            // ERR_BORROW_INVOICE_CUSTOMEREMPTY and the walk-in texts later cover narrower customer
            // cases under their own ids.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_NO_CUSTOMER_SELECTED", LangText = "No customer selected. Please select customer.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_NO_CUSTOMER_SELECTED", LangText = "گاہک منتخب نہیں کیا گیا۔ گاہک لازمی منتخب کریں۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_NO_SUPPLIER_SELECTED", LangText = "No supplier selected. Please select supplier.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_NO_SUPPLIER_SELECTED", LangText = "سپلائر منتخب نہیں کیا گیا۔ سپلائر لازمی منتخب کریں۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_FEEDBACK_SUBMIT_FAILED", LangText = "Error occurred while submitting feedback. Please try again.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_FEEDBACK_SUBMIT_FAILED", LangText = "تاثرات بھیجتے ھوئے تکنیکی خرابی واقع ہوئی ہے۔ برائے مہربانی دوبارہ کوشش کریں۔", EntrySourceId = 0 }));
            // ERR_ENTITY_NOT_FOUND is the generic one-argument "not found" text. The Urdu sentence
            // places {0} after its other words, which does not matter for formatting because index
            // 0 still takes the first argument. For example, "Item" gives "Item not found." in
            // English.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_ENTITY_NOT_FOUND", LangText = "{0} not found.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_ENTITY_NOT_FOUND", LangText = "نہیں ملا ہے۔ {0}", EntrySourceId = 0 }));
            // ERR_FIELD_VALUE_EMPTY uses {0} twice, so a single argument appears twice in the
            // output. With "Phone", the English text becomes "Phone is empty. Please enter Phone."
            // Both languages repeat the same index, so one argument is enough for either.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_FIELD_VALUE_EMPTY", LangText = "{0} is empty. Please enter {0}.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_FIELD_VALUE_EMPTY", LangText = "{0} خالی ہے. برائے مہربانی {0} داخل کریں۔", EntrySourceId = 0 }));
            // The generic field texts from here (load failure, value not selected, value invalid,
            // amount invalid, quantity invalid) each take the field or record name as their only
            // argument, {0}. Adding a second placeholder to any of them would require every caller
            // to pass one more argument.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_LOADING_RECORD_FROM_DB", LangText = "Failed to load {0} from database.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_LOADING_RECORD_FROM_DB", LangText = "ڈیٹا بیس سے {0} لوڈ کرنے میں تکنیکی خرابی واقع ہو گئی ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_FIELD_VALUE_NOT_SELECTED", LangText = "Value for {0} not selected. Please select a value.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_FIELD_VALUE_NOT_SELECTED", LangText = "{0} کی قدر منتخب نہیں کی گئی ہے۔ براہ کرم ایک قدر منتخب کریں۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_FIELD_VALUE_INVALID", LangText = "Entered value for {0} is invalid.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_FIELD_VALUE_INVALID", LangText = "{0} کے لئے داخل کی گئی قدردرست نہیں ہے۔", EntrySourceId = 0 }));
            // ERR_INVALID_LICENSE is the short general form. ERR_INVALID_LICENSE_ID and
            // ERR_INVALID_LICENSE_FOR_ONLINE_SIGNIN further down are separate ids for narrower
            // licence cases, so the text is chosen by its id, not by matching its words.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_INVALID_LICENSE", LangText = "License is invalid.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_INVALID_LICENSE", LangText = "لائسنس درست نہیں ہے۔", EntrySourceId = 0 }));
            // ERR_SAVE_TRY_AGAIN extends ERR_SAVE_RECORD with a request to retry. Both take the
            // same single argument, so a caller can switch between the two ids without changing
            // what it passes.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_SAVE_TRY_AGAIN", LangText = "Error occurred while saving {0}. Please try again.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_SAVE_TRY_AGAIN", LangText = "{0} کو محفوظ کرنے کے دوران تکنیکی خرابی واقع ہوئی ہے۔ برائے مہربانی دوبارہ کوشش کریں۔ ", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_FIELD_AMOUNT_INVALID", LangText = "Amount for {0} not valid. Please enter valid amount.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_FIELD_AMOUNT_INVALID", LangText = "{0} کے لئے داخل کی گئی مقدار درست نہیں۔ براہ کرم درست مقدار داخل کریں۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_FIELD_QUANTITY_INVALID", LangText = "Quantity for {0} not valid. Please enter valid quantity.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_FIELD_QUANTITY_INVALID", LangText = "{0} کے لئے داخل کی گئی رقم درست نہیں۔ براہ کرم درست رقم داخل کریں۔", EntrySourceId = 0 }));
            // These two texts require at least one role and at least one office to be assigned:
            // zero fails, and one or more passes. ERR_NO_OFFICE_SELECTED near the end is a
            // separate id that covers selecting an office rather than assigning one.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_NO_ROLE_ASSIGNED", LangText = "At least one Role must be assigned to user.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_NO_ROLE_ASSIGNED", LangText = "کم سے کم ایک ذمہ داری صارف کے سپرد کرنا لازمی ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_NO_OFFICE_ASSIGNED", LangText = "At least one Office must be assigned to user.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_NO_OFFICE_ASSIGNED", LangText = "کم سے کم ایک دفتر صارف کے سپرد کرنا لازمی ہے۔", EntrySourceId = 0 }));
            // ERR_ALREADY_EXISTS and ERR_FIELD_VALUE_ALREADY_EXISTS both take the name of the
            // thing or field as {0}. The second one adds a request to enter a different value.
            // Each is its own entry, so the two can be worded independently.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_ALREADY_EXISTS", LangText = "{0} already exists.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_ALREADY_EXISTS", LangText = "{0} کے لئے قدر پہلے ہی موجود ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_FIELD_VALUE_ALREADY_EXISTS", LangText = "Value for {0} already exists. Please enter different value.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_FIELD_VALUE_ALREADY_EXISTS", LangText = "{0} کے لئے قدر پہلے ہی موجود ہے۔ براہ مہربانی مختلف قدر درج کریں۔", EntrySourceId = 0 }));
            // The comparison texts ending in _GT, _LT and _EQ share one shape: the field name as
            // {0} and the limit as {1}. With "Quantity" and 0, the _GT text reads "Value of
            // Quantity must be greater than 0." The _GT and _LT texts state strict comparisons, so
            // a value equal to the limit fails both, while _EQ accepts only that value.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_FIELD_VALUE_MUST_BE_GT", LangText = "Value of {0} must be greater than {1}.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_FIELD_VALUE_MUST_BE_GT", LangText = "{0} کی قدر کا {1} سے زیادہ ہونا لازمی ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_FIELD_VALUE_MUST_BE_LT", LangText = "Value of {0} must be less than {1}.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_FIELD_VALUE_MUST_BE_LT", LangText = "{0} کی قدر کا {1} سے کم ہونا لازمی ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_FIELD_VALUE_MUST_BE_EQ", LangText = "Value of {0} must be equal to {1}.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_FIELD_VALUE_MUST_BE_EQ", LangText = "{0} کی قدر کا {1} کے برابر ہونا لازمی ہے۔", EntrySourceId = 0 }));
            // ERR_RETURN_QUANTITY_NOT_PROVIDED has no placeholder. It covers a return attempted
            // before any return quantities have been entered, whereas the next two texts carry the
            // figures being compared.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_RETURN_QUANTITY_NOT_PROVIDED", LangText = "Return quanity of items has not been provided.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_RETURN_QUANTITY_NOT_PROVIDED", LangText = "سامان کی واپسی کی مقدار فراہم نہیں کی گئی ہے۔", EntrySourceId = 0 }));
            // This id starts with ERRP_ rather than ERR_. It takes three arguments: the quantity
            // already returned, the quantity being returned now, and the original quantity. The id
            // names their sum as the value to compare. With 2 already returned, 3 now and an
            // original of 5, the sum 2 + 3 = 5 is not below 5, so the text applies.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERRP_PREV_PLUS_CURRENT_RETURN_QUANTITY_MUST_BE_LT", LangText = "Previous Return Quanity {0} and Current Return Quanity {1} must be less than Quanity {2}.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERRP_PREV_PLUS_CURRENT_RETURN_QUANTITY_MUST_BE_LT", LangText = "پہلے واپس کی گئی مقدار {0} اور موجودہ واپسی کی مقدار {1} کو مقدار سے کم ہونا چاہئے {2}۔", EntrySourceId = 0 }));
            // Takes two arguments: the quantity being returned as {0} and the quantity still
            // available from this item's purchase as {1}. The next text covers the case where
            // nothing is available at all and needs no figures.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_RETURN_QUANTITY_MUST_BE_LT_STOCK_AVAILABLE", LangText = "Return Quanity {0} must be less than available Quanity {1} against purchase of this item.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_RETURN_QUANTITY_MUST_BE_LT_STOCK_AVAILABLE", LangText = "اس سامان کی خریداری کے مقابلے میں واپسی مقدار {0} دستیاب مقدار {1} سے کم ہونا چاہئے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_NO_STOCK_AVAILABLE_TO_RETURN", LangText = "No stock available against the purchase of this item.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_NO_STOCK_AVAILABLE_TO_RETURN", LangText = "اس شے کی خریداری کے خلاف کوئی اسٹاک دستیاب نہیں ہے۔", EntrySourceId = 0 }));
            // A borrow invoice must name a specific customer. The general ERR_NO_CUSTOMER_SELECTED
            // earlier covers ordinary selection, and this id keeps the borrow case separate.
            // ERR_BORROW_INVOICE_ACCESS_DENIED further down covers a user who may not create a
            // borrow invoice at all.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_BORROW_INVOICE_CUSTOMEREMPTY", LangText = "Borrow Invoice should be to specific customer. Please select customer.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_BORROW_INVOICE_CUSTOMEREMPTY", LangText = "اُدھار انوائس جانے پہچانے گاہک کے لئے ہونا چاہئے. برائے مہربانی گاہک منتخب کریں۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_ITEM_UNIT_PRICE_INCORRECT", LangText = "Selling Price Per Unit is incorrect.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_ITEM_UNIT_PRICE_INCORRECT", LangText = "ایک آئٹم کی قیمت فروخت درست نہیں ہے۔", EntrySourceId = 0 }));
            // The licence texts from here separate an invalid id, an invalid request, a licence
            // not found, and a missing server reply. Callers pick among them by id, so wording can
            // change without affecting which case shows which text.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_INVALID_LICENSE_ID", LangText = "Please enter valid issued License Id.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_INVALID_LICENSE_ID", LangText = "براہ کرم جاری کردہ درست لائسنس نمبر درج کریں۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_INVALID_REQUEST", LangText = "Invalid request.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_INVALID_REQUEST", LangText = "درخواست درست نہیں ہے۔", EntrySourceId = 0 }));
            // This licence text and several later ones embed a vendor contact directly in the
            // message, in both languages. Because nothing is shared between entries, changing that
            // contact means editing every affected entry in each language.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_LICENSE_NOT_FOUND", LangText = "License not found. Please visit website WWW.POSVENDOR.EXAMPLE to contact vendor.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_LICENSE_NOT_FOUND", LangText = "لائسنس نہیں ملا ہے۔برائے مہربانی رابطہ کرنے کے لئے WWW.POSVENDOR.EXAMPLE ملاحظہ کریں۔", EntrySourceId = 0 }));
            // ERR_NO_DATA_RECEIVED_FROM_SERVER covers an empty reply. ERR_INVALID_RESPONSE, queued
            // later, covers a reply that arrived but could not be used, so the two distinguish
            // "nothing came back" from "something wrong came back".
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_NO_DATA_RECEIVED_FROM_SERVER", LangText = "No data received from server.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_NO_DATA_RECEIVED_FROM_SERVER", LangText = "سرور سے کوئی ڈیٹا موصول نہیں ہوا ہے۔", EntrySourceId = 0 }));
            // Three texts here reject a second registration for the same email address: one for a
            // licence, one for an account and one for a user. Each is a separate id, so the caller
            // states which record already holds the address.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_LICENSE_ALREADY_ISSUED", LangText = "License already issued for provided email address.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_LICENSE_ALREADY_ISSUED", LangText = "فراہم کردہ ای میل ایڈریس کے لئے لائسنس پہلے ہی جاری کیا جا چکا ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_ACCOUNT_ALREADY_EXISTS", LangText = "Account already exists for provided email address.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_ACCOUNT_ALREADY_EXISTS", LangText = "فراہم کردہ ای میل ایڈریس کے لئے اکاؤنٹ پہلے ہی موجود ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_USER_ALREADY_EXISTS", LangText = "User already registered for provided email address.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_USER_ALREADY_EXISTS", LangText = "فراہم کردہ ای میل ایڈریس کے لئے صارف پہلے ہی رجسٹر ہو چکا ہے۔", EntrySourceId = 0 }));
            // The upgrade texts separate an upgrade that is not authorized, one that does not fit
            // this licence, a failure while creating or upgrading, and a wrong upgrade key. Only
            // the key case asks the user to re-enter something.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_LICENSE_UPGRADE_NOT_AUTHORIZED", LangText = "License upgrade not authorized. Please visit website WWW.POSVENDOR.EXAMPLE to contact vendor.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_LICENSE_UPGRADE_NOT_AUTHORIZED", LangText = "لائسنس کی ترقی کی ابھی اجازت نہیں ہے۔ برائے مہربانی رابطہ کرنے کے لئے WWW.POSVENDOR.EXAMPLE ملاحظہ کریں۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_LICENSE_UPGRADE_NOT_VALID_FOR_THIS_LICENSE", LangText = "License upgrade is not valid for this license. Please visit website WWW.POSVENDOR.EXAMPLE to contact vendor.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_LICENSE_UPGRADE_NOT_VALID_FOR_THIS_LICENSE", LangText = "لائسنس کی ترقی موجودہ لائسنس کے لئے نہیں دی گئی ہے۔ برائے مہربانی رابطہ کرنے کے لئے WWW.POSVENDOR.EXAMPLE ملاحظہ کریں۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_CREATING_LICENSE", LangText = "Error occurred while creating license. Please try again later.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_CREATING_LICENSE", LangText = "لائسنس بنانے کے دوران تکنیکی خرابی واقع ہوگئی ہے۔ برائے مہربانی دوبارہ کوشش کریں۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_UPGRADING_LICENSE", LangText = "Error occurred while upgrading license. Please try again later.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_UPGRADING_LICENSE", LangText = "لائسنس  کی ترقی کے دوران تکنیکی خرابی واقع ہوگئی ہے۔ برائے مہربانی دوبارہ کوشش کریں۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_LICENSE_UPGRADE_KEY_INVALID", LangText = "License upgrade key is incorrect. Please enter correct key.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_LICENSE_UPGRADE_KEY_INVALID", LangText = "لائسنس کی ترقی کے لئے فراہم کی گئی شناخت غلط ہے۔ برائے مہربانی درست شناخت فراہم درج کریں۔", EntrySourceId = 0 }));
            // ERR_DATABASE_CONNECTION_FAILED is worded as the result of a connection test, not as
            // a failure during normal work. The load and save texts earlier cover failures that
            // happen after a connection exists.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_DATABASE_CONNECTION_FAILED", LangText = "Database connection test failed.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_DATABASE_CONNECTION_FAILED", LangText = "ڈیٹا بیس کنکشن ٹیسٹ ناکام ہوگیا ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_ERROR_REPORT_SENDING_FAILED", LangText = "Error report could not be sent. Please try again.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_ERROR_REPORT_SENDING_FAILED", LangText = "تکنیکی خرابی کی رپورٹ نہیں بھیجی جاسکی ہے۔ برائے مہربانی دوبارہ کوشش کریں۔", EntrySourceId = 0 }));
            // ERR_FAILED_TO_APPROVE_DELIVERY_ORDER covers one combined step, approving a received
            // delivery and updating it, in a single message. It does not say which of the two
            // parts failed.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_FAILED_TO_APPROVE_DELIVERY_ORDER", LangText = "Failed to Approve and Update Received Delivery.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_FAILED_TO_APPROVE_DELIVERY_ORDER", LangText = "وصول شدہ ترسیلات کو منظور اور اپ ڈیٹ کرنے میں ناکامی ہوگئی ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_GIFT_CARD_AMOUNT_INVALID", LangText = "Amount provided for Gift Card is not valid.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_GIFT_CARD_AMOUNT_INVALID", LangText = "گفٹ کارڈ کے لئے فراہم کردہ رقم درست نہیں ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_IMAGE_NOT_SELECTED", LangText = "Image could not be added.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_IMAGE_NOT_SELECTED", LangText = "تصویر کو شامل نہیں کیا جا سکا ہے۔", EntrySourceId = 0 }));
            // The order texts from here cover an invalid customer order, a failed save, an
            // unselected matching item, a shipment where every line is zero, a processing failure,
            // and cancellation refused at the current stage.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_INVALID_CUSTOMER_ORDER", LangText = "Invalid Customer Order.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_INVALID_CUSTOMER_ORDER", LangText = "گاہک کا آرڈر درست نہیں۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_SAVED_ORDER_FAILED", LangText = "Failed to save order.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_SAVED_ORDER_FAILED", LangText = "آرڈر کو محفوظ کرتے ہوئے تکنیکی خرابی واقع ہو گئی ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_MATCHING_TEM_NOT_SELECTED", LangText = "Matching item not selected. Please select suitable item.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_MATCHING_TEM_NOT_SELECTED", LangText = "برابری کا آئٹم منتخب نہیں کیا گیا ہے۔ برائے مہربانی مناسب آئٹم منتخب کریں۔", EntrySourceId = 0 }));
            // ERR_ALL_ITEMS_ZERO_QUANTITY applies only when every line has a shipment quantity of
            // 0. A single line with a non-zero quantity takes the order out of this case.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_ALL_ITEMS_ZERO_QUANTITY", LangText = "All items have 0 Shipment Quantity.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_ALL_ITEMS_ZERO_QUANTITY", LangText = "تمام اشیاء کی شپمنٹ کی مقدار صفر ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_ORDER_PROCESSING_FAILED", LangText = "Failed to process order. Please try again.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_ORDER_PROCESSING_FAILED", LangText = "آرڈر پر عملدرآمد میں تکنیکی خرابی واقع ہو گئی ہے۔ برائی مہربانی دوبارہ کوشش کریں۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_CANNOT_CANCEL_ORDER", LangText = "The order cannot be cancelled at this stage.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_CANNOT_CANCEL_ORDER", LangText = "اس مرحلے پر آرڈر منسوخ نہیں کیا جا سکتا ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_PRODUCT_REGISTRATION_FAILED", LangText = "Failed to register product. Please try again later.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_PRODUCT_REGISTRATION_FAILED", LangText = "پروگرام کو رجسٹر کرنے میں تکنیکی خرابی واقع ہو گئی ہے۔ برائے مہربانی کچھ دیر بعد کوشش کریں۔", EntrySourceId = 0 }));
            // ERR_SEARCH_CRITERIA_NOT_PROVIDED and ERR_MORE_THAN_ONE_LIC_FOUND cover the two
            // failing ends of a licence search: no criteria given, and more than one match. A
            // search needs at least one criterion and must end with exactly one licence.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_SEARCH_CRITERIA_NOT_PROVIDED", LangText = "For finding existing license minimum one search criteria must be provided.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_SEARCH_CRITERIA_NOT_PROVIDED", LangText = "پہلے سے موجود لائسنس کو تلاش کرنے کے لئے کم سے کم ایک معیار لازمی فراہم کریں۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_MORE_THAN_ONE_LIC_FOUND", LangText = "More than one license found against provided criteria.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_MORE_THAN_ONE_LIC_FOUND", LangText = "فراہم کردہ معیار کی بنیاد پر ایک سے زیادہ لائسنس ملے ہیں۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_DOWNLOADING_SUPPLIER_PROFILE", LangText = "Error downloading supplier profile.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_DOWNLOADING_SUPPLIER_PROFILE", LangText = "سپلائر پروفائل ڈاؤن لوڈ کرنے میں تکنیکی خرابی واقع ہو گئی ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_LINKEDPOS_ALREADY_RUNNING", LangText = "LinkedPOS is already running.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_LINKEDPOS_ALREADY_RUNNING", LangText = "لنکڈ پی۔ او۔ ایس۔ پہلے سے ہی شُروع کیا جا چُکا ہے۔", EntrySourceId = 0 }));
            // The three file texts separate a file that was never chosen, a chosen file that does
            // not exist, and a failure while reading it. The import texts after them require Item
            // Name to be mapped before an item list import and report a failure during that
            // import.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_FILE_NOT_SELECTED", LangText = "No file selected.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_FILE_NOT_SELECTED", LangText = "کوئی فائل منتخب نہیں کی گئی۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_FILE_NOT_FOUND", LangText = "File not found.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_FILE_NOT_FOUND", LangText = "فائل نہیں ملی ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_READING_FILE", LangText = "Error reading file.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_READING_FILE", LangText = "فائل پڑھنے میں تکنیکی خرابی واقع ہو گئی ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_ITEM_NAME_NOT_MAPPED", LangText = "Item Name must be mapped for import.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_ITEM_NAME_NOT_MAPPED", LangText = "امپورٹ کے لئے آئٹم کا نام متعین کرنا ضروری ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_IMPORTING_ITEM_LIST", LangText = "Error occurred during import of Items List.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_IMPORTING_ITEM_LIST", LangText = "اشیا فہرست کی امپورٹ کے دوران تکنیکی خرابی پیش آگئی۔", EntrySourceId = 0 }));
            // ERR_BORROW_INVOICE_ACCESS_DENIED is about permission, not input. Unlike
            // ERR_BORROW_INVOICE_CUSTOMEREMPTY, choosing a customer does not clear it.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_BORROW_INVOICE_ACCESS_DENIED", LangText = "You do not have permissions to create borrow Invoice.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_BORROW_INVOICE_ACCESS_DENIED", LangText = "آپ کو ادھار انوائس بنانے کی اجازت نہیں ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_FAILED_TO_SAVE_SETTINGS", LangText = "Error saving settings. Please try again.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_FAILED_TO_SAVE_SETTINGS", LangText = "ترتیبات کو محفوظ کرنے میں تکنیکی خرابی واقع ہو گئ ہے۔ برائے مہربانی دوبارہ کوشش کریں۔", EntrySourceId = 0 }));
            // ERR_ERROR_ADDING_REGISTER_START_OR_DAY_ENTRY has no placeholder. It reports a
            // failure to record the register's start-of-day entry, as distinct from the generic
            // save texts that take a record name.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_ERROR_ADDING_REGISTER_START_OR_DAY_ENTRY", LangText = "Error adding Register Start of Day Entry.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_ERROR_ADDING_REGISTER_START_OR_DAY_ENTRY", LangText = "رجسٹر کے دن کے آغاز کا اندراج کرتے ھوئے تکنیکی خرابی واقع ہو گئی ہے۔", EntrySourceId = 0 }));
            // ERR_CASH_DIFF_COMMENTS_EMPTY ties two conditions together: there is a cash
            // difference and the comments are empty. A zero difference needs no comment, and a
            // non-zero difference with a comment passes.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_CASH_DIFF_COMMENTS_EMPTY", LangText = "There is a cash difference. Comments must be entered.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_CASH_DIFF_COMMENTS_EMPTY", LangText = "نقد رقم میں فرق ہے۔ تبصرہ درج کرنا لازمی ہے۔", EntrySourceId = 0 }));
            // Item code and item name get separate "already exists" ids, and the product code and
            // product name pair further down repeats the same split for products. Four entries
            // cover the four combinations.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_ITEM_CODE_ALREADY_EXISTS", LangText = "Item Code already exists.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_ITEM_CODE_ALREADY_EXISTS", LangText = "آئٹم کوڈ پہلے ہی موجود ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_ITEM_NAME_ALREADY_EXISTS", LangText = "Item Name already exists.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_ITEM_NAME_ALREADY_EXISTS", LangText = "آئٹم کا نام پہلے ہی موجود ہے۔", EntrySourceId = 0 }));
            // The two weighing-scale barcode texts each take one argument. The first takes the
            // name of the setting that is empty while the feature is enabled. The second takes the
            // item code read from the barcode, shown in square brackets.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_WEIGHING_SCALE_BARCODES_ENABLED_PREFIX_EMPTY", LangText = "Weighing Scale Barcodes seting is enabled. {0} cannot be empty.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_WEIGHING_SCALE_BARCODES_ENABLED_PREFIX_EMPTY", LangText = "وزن کے پیمانے والے بار کوڈز ترتیب کو لاگو کیا گیا ہے۔ {0} خالی نہیں ہوسکتے ہیں۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_WEIGHING_SCALE_ITEM_CODE_NOT_FOUND", LangText = "Weighing Scale Item Code [{0}] not found.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_WEIGHING_SCALE_ITEM_CODE_NOT_FOUND", LangText = "وزن کے پیمانے والا آئٹم کوڈ [{0}] نہیں ملا ہے۔", EntrySourceId = 0 }));
            // ERR_PASSWORD_RETYPE_PASSWORD_NOT_SAME covers two entered values that must match
            // exactly. It has no placeholder, so neither password appears in the message.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_PASSWORD_RETYPE_PASSWORD_NOT_SAME", LangText = "Password and Retype Password not same.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_PASSWORD_RETYPE_PASSWORD_NOT_SAME", LangText = "پاس ورڈ اور دوبارہ لکھا گیا پاس ورڈ ایک جیسے نہیں ہیں۔", EntrySourceId = 0 }));
            // ERR_FIELD_VALUE_LENGTH_BETWEEN has only {0} and {1}, so both bounds of the range
            // have to arrive together as the single value {1}. The neighbouring _GREATER_THAN and
            // _LESS_THAN length texts use {1} for one limit each.
            // ERR_FIELD_VALUE_LENGTH_MUST_BE_GT_N_CHARS and
            // ERR_FIELD_VALUE_LENGTH_MUST_BE_EQUAL_TO, queued later through AddLangText, follow
            // the same two-argument shape.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_FIELD_VALUE_LENGTH_BETWEEN", LangText = "{0} value length must be between {1}.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_FIELD_VALUE_LENGTH_BETWEEN", LangText = "{0} میں داخل کی گئی قدر کی لمبائی {1} کے درمیان ہونی چاہئے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_FIELD_VALUE_LENGTH_MUST_BE_GREATER_THAN", LangText = "{0} value length must be greater than {1}.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_FIELD_VALUE_LENGTH_MUST_BE_GREATER_THAN", LangText = "{0} میں داخل کی گئی قدر کی لمبائی {1} سے ذیادہ ہونی چاہئے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_FIELD_VALUE_LENGTH_MUST_BE_LESS_THAN", LangText = "{0} value length must be less than {1}.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_FIELD_VALUE_LENGTH_MUST_BE_LESS_THAN", LangText = "{0} میں داخل کی گئی قدر کی لمبائی {1} سے کم ہونی چاہئے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_PRODUCT_CODE_ALREADY_EXISTS", LangText = "Product Code already exists.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_PRODUCT_CODE_ALREADY_EXISTS", LangText = "پروڈکٹ کوڈ پہلے ہی موجود ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_PRODUCT_NAME_ALREADY_EXISTS", LangText = "Product Name already exists.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_PRODUCT_NAME_ALREADY_EXISTS", LangText = "پروڈکٹ کا نام پہلے ہی موجود ہے۔", EntrySourceId = 0 }));
            // INVALID_PIN has no prefix. ERR_PIN_CODE_INCORRECT, queued later, is a separate id
            // with a similar message, so each caller gets only the text of the id it asks for.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "INVALID_PIN", LangText = "PIN code is invalid.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "INVALID_PIN", LangText = "پن کوڈ درست نہیں ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_MOVING_STOCK", LangText = "Error occurred while moving stock.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_MOVING_STOCK", LangText = "سٹاک کو منتقل کرتے وقت تکنیکی خرابی پیش آگئی ہے۔", EntrySourceId = 0 }));
            // ERR_SALE_DESK_RESERVED_BACK_OFFICE refuses one particular sale desk and asks for
            // another one to be selected or created. ERR_SALES_DESK_NOT_ACTIVATED, near the top,
            // covers a failed activation instead.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_SALE_DESK_RESERVED_BACK_OFFICE", LangText = "Selected Sale Desk is reserved for Backoffice. Please select/create different Sale Desk.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_SALE_DESK_RESERVED_BACK_OFFICE", LangText = "منتخب سیل ڈیسک بیک آفس کے لئے مختص ہے۔ براہ کرم مختلف  سیل ڈیسک منتخب کریں۔", EntrySourceId = 0 }));
            // The three item-quantity texts each take the entered quantity as {0} and a limit as
            // {1}, both in square brackets: the minimum allowed, the maximum allowed, and the
            // available stock. For example, 12 against a maximum of 10 fills the second as "Item
            // quantity [12] is more than maximum allowed quantity [10]."
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_ITEM_QUANTITY_LESS_THAN_MIN_ALLOWED", LangText = "Item quantity [{0}] is less than minimum allowed quantity [{1}].", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_ITEM_QUANTITY_LESS_THAN_MIN_ALLOWED", LangText = "آئٹم کی مقدار [{0}] کم سے کم اجازت شدہ مقدار سے کم ہے [{1}]۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_ITEM_QUANTITY_MORE_THAN_MAX_ALLOWED", LangText = "Item quantity [{0}] is more than maximum allowed quantity [{1}].", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_ITEM_QUANTITY_MORE_THAN_MAX_ALLOWED", LangText = "آئٹم کی مقدار [{0}] زیادہ سے زیادہ اجازت شدہ مقدار سے زیادہ ہے [{1}]۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_ITEM_QUANTITY_MORE_THAN_STOCK", LangText = "Item quantity [{0}] is more than available quantity [{1}].", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_ITEM_QUANTITY_MORE_THAN_STOCK", LangText = "آئٹم کی مقدار [{0}] دستیاب مقدار سے زیادہ ہے [{1}]۔", EntrySourceId = 0 }));
            // ERR_BACKUP_TIME_NOT_SELECTED has no placeholder. It covers only a missing choice of
            // time, not a failed backup.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_BACKUP_TIME_NOT_SELECTED", LangText = "Backup time must be selected.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_BACKUP_TIME_NOT_SELECTED", LangText = "بیک اپ ٹائم کا انتخاب لازمی ہے۔", EntrySourceId = 0 }));
            // The four texts from here (delivery address, phone or mobile, table, and delivery
            // rider) have no ERR_ prefix. Ids are matched as whole strings, so lookups must use
            // these exact names. The phone text is satisfied by either number, so only the case
            // with neither fails.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "DELIVERY_ADDRESS_EMPTY", LangText = "Delivery Address must be provided.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "DELIVERY_ADDRESS_EMPTY", LangText = "ترسیل کا پتہ ضرور فراہم کرنا چاہئے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "PROVIDE_PHONE_OR_MOBILE", LangText = "Phone or Mobile must be provided.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "PROVIDE_PHONE_OR_MOBILE", LangText = "فون یا موبائل مہیا کرنا ضروری ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "TABLE_NOT_SELECTED", LangText = "Table not selected. Please select a table.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "TABLE_NOT_SELECTED", LangText = "میز منتخب نہیں کی گئی ہے۔ براہ کرم ایک میز منتخب کریں۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "DELIVERY_RIDER_NOT_SELECTED", LangText = "Delivery Rider not selected. Please select a Delivery Rider.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "DELIVERY_RIDER_NOT_SELECTED", LangText = "ترسیل کا سوار منتخب نہیں کیا۔ براہ کرم ترسیل کا سوار منتخب کریں۔", EntrySourceId = 0 }));
            // ERR_SAME_USER_CANNOT_SUPERVISOR_OVERRIDE covers an override in which the approving
            // user is the same user who asked for it. A different user performing the override
            // does not fall under this text.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_SAME_USER_CANNOT_SUPERVISOR_OVERRIDE", LangText = "Same user cannot supervisor override.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_SAME_USER_CANNOT_SUPERVISOR_OVERRIDE", LangText = "ایک ہی صارف سپروائزر اوور رائڈ نہیں کرسکتا ہے۔", EntrySourceId = 0 }));
            // ERR_INVALID_RESPONSE and ERR_AUTH_SMS_USER both report trouble with an outside
            // party: the server in the first case and the mobile operator in the second. They give
            // no detail from the reply itself.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_INVALID_RESPONSE", LangText = "Invalid response returned by server.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_INVALID_RESPONSE", LangText = "سرور سے غیر معمولی جواب موصول ہوا ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_AUTH_SMS_USER", LangText = "Error received while authenticating user with mobile operator.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_AUTH_SMS_USER", LangText = "موبائل آپریٹر کے ذریعہ صارف کی توثیق کرتے وقت خرابی موصول ہوئی ہے۔", EntrySourceId = 0 }));
            // The two online sign-in texts separate an invalid licence from any other sign-in
            // failure. The English texts end with a support contact, while the Urdu ones only ask
            // the user to contact support.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_INVALID_LICENSE_FOR_ONLINE_SIGNIN", LangText = "License is invalid. Users with valid license can signin online. Please contact support at info@posvendor.example for assistance.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_INVALID_LICENSE_FOR_ONLINE_SIGNIN", LangText = "لائسنس درست نہیں ہے۔ درست لائسنس والے صارفین آن لائن سائن ان کرسکتے ہیں۔ مدد کے لئے براہ کرم سپورٹ سے رابطہ کریں۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_FAILED_ONLINE_SIGNIN", LangText = "Failed to signin online. Please contact support at info@posvendor.example for assistance.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_FAILED_ONLINE_SIGNIN", LangText = "آن لائن سائن ان کرنے میں ناکامی ہوئی ہے۔ مدد کے لئے براہ کرم سپورٹ سے رابطہ کریں۔", EntrySourceId = 0 }));
            // The five stock texts split two ways: item versus product item, and out of stock
            // versus stock lower. "In shop" narrows the text to the shop's own stock. None of them
            // takes an argument, unlike ERR_ITEM_QUANTITY_MORE_THAN_STOCK, which shows the
            // figures.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_ITEM_OUT_OF_STOCK_IN_SHOP", LangText = "Item stock not available in shop.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_ITEM_OUT_OF_STOCK_IN_SHOP", LangText = "دکان میں آئیٹم کا سٹاک نہیں ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_PRODUCT_ITEM_OUT_OF_STOCK", LangText = "Product Item out of stock.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_PRODUCT_ITEM_OUT_OF_STOCK", LangText = "پراڈکٹ آئٹم کا اسٹاک موجود نہیں ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_PRODUCT_ITEM_OUT_OF_STOCK_IN_SHOP", LangText = "Product Item out of stock in shop.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_PRODUCT_ITEM_OUT_OF_STOCK_IN_SHOP", LangText = "دکان میں پراڈکٹ آئٹم کا اسٹاک موجود نہیں ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_PRODUCT_ITEM_STOCK_LOWER_IN_SHOP", LangText = "Product Item stock lower in shop.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_PRODUCT_ITEM_STOCK_LOWER_IN_SHOP", LangText = "دکان میں پراڈکٹ آئٹم کا اسٹاک کم ہے۔", EntrySourceId = 0 }));
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ERR_ITEM_STOCK_LOWER_IN_SHOP", LangText = "Item stock lower in shop.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ERR_ITEM_STOCK_LOWER_IN_SHOP", LangText = "دکان میں آئٹم کا اسٹاک کم ہے۔", EntrySourceId = 0 }));

            // From here AddLangText takes the id, the EN text, the UR text, the command
            // dictionary and a final 0. That 0 matches the EntrySourceId of 0 set on every entry
            // queued by hand above. Both forms queue the texts into the same lists, so an id must
            // appear in only one of the two forms.
            AddLangText("ERR_FILE_PATH_EMPTY", "File path empty. Please select a file.", "فائل کی جگہ خالی ہے۔ براہ کرم ایک فائل منتخب کریں۔", LangTextCommands, 0);
            // Exporting and importing an inventory audit have separate ids, so the message names
            // the direction that failed. ERR_PENDING_AUDIT, further down, covers an audit that has
            // not been finalized.
            AddLangText("ERR_FAILED_EXPORTING_AUDIT", "Error occurred while exporting Inventory Audit.", "انوینٹری آڈٹ ایکسپورٹ کرتے وقت تکنیکی خرابی واقع ہو گئی ہے۔", LangTextCommands, 0);

            AddLangText("ERR_FAILED_IMPORTING_AUDIT", "Error occurred while importing Inventory Audit.", "انوینٹری آڈٹ امپورٹ کرتے وقت تکنیکی خرابی واقع ہو گئی ہے۔", LangTextCommands, 0);

            // ERR_FAILED_TO_SAVE_QUOTATION is a fixed sentence. The generic ERR_SAVE_RECORD, which
            // takes the record name as {0}, is a separate id for other saves.
            AddLangText("ERR_FAILED_TO_SAVE_QUOTATION", "Error occurrec while saving quotation.", "کوٹیشن کو محفوظ کرنے کے دوران تکنیکی خرابی واقع ہو گئی ہے۔", LangTextCommands, 0);

            // ERR_ACCOUNT_NAME_NOT_MAPPED and ERR_IMPORTING_CUSTOMER_LIST repeat for customer
            // import the pair queued by hand earlier for item import: a required column must be
            // mapped, and a failure during the import is reported.
            AddLangText("ERR_ACCOUNT_NAME_NOT_MAPPED", "Account Name must be mapped for import.", "درآمد کے لئے اکاؤنٹ کا نام میپنگ کرنا ضروری ہے۔", LangTextCommands, 0);

            AddLangText("ERR_IMPORTING_CUSTOMER_LIST", "Error occurred during import of Customers List.", "صارفین کی فہرست کی درآمد کے دوران تکنیکی خرابی پیش آگئی ہے۔", LangTextCommands, 0);

            AddLangText("ERR_NO_ITEM_VARIANT_DEFINED", "No item variant defined.", "آئٹم کی کوئی قسم کی نہیں بنائی گئی ہے۔", LangTextCommands, 0);

            // ERR_FIELD_VALUE_LENGTH_MUST_BE_GT_N_CHARS takes the field name as {0} and a
            // character count as {1}, the same two-argument order as the other length texts.
            AddLangText("ERR_FIELD_VALUE_LENGTH_MUST_BE_GT_N_CHARS", "{0} length must be greater than {1} or more characters.", "{0} کی لمبائی {1} یا اس سے زیادہ حروف سے زیادہ ہونی چاہئے", LangTextCommands, 0);

            // ERR_PAYMENT_ALREADY_ENTERED_MANUALLY covers a payment amount that has already been
            // typed in. The message tells the user to finish the invoice manually rather than
            // repeat the entry.
            AddLangText("ERR_PAYMENT_ALREADY_ENTERED_MANUALLY", "Amount already entered manually. Please proceed with completion of invoice manually.", "رقم پہلے ہی داخل کی جا چکی ہے۔ براہ کرم انوائس کی تکمیل خود کریں۔", LangTextCommands, 0);

            // ERR_PRODUCT_IN_PRODUCT_LEVEL2, and ERR_COMPOSED_IN_COMPOSED_LEVEL2 further down,
            // state the same nesting limit for two kinds of item: one level of nesting is allowed,
            // and a second level is refused.
            AddLangText("ERR_PRODUCT_IN_PRODUCT_LEVEL2", "Porudct in Product is not supported at 2nd Level.", "پروڈکٹ میں پروڈکٹ دوسری سطح پر ڈالنے کی اجازت نہیں ہے۔", LangTextCommands, 0);

            // Takes the field name and the exact length. With "PIN" and 4, the English text reads
            // "PIN value length must be equal to 4.", so a length of 3 or 5 both fall under it.
            AddLangText("ERR_FIELD_VALUE_LENGTH_MUST_BE_EQUAL_TO", "{0} value length must be equal to {1}.", "{0} میں داخل کی گئی قدر کی لمبائی {1} کے برابر ہونی چاہیے۔", LangTextCommands, 0);

            // ERR_PIN_CODE_ALREADY_EXISTS covers a duplicate PIN when one is set, while
            // ERR_PIN_CODE_INCORRECT covers a PIN that does not match when it is checked. The two
            // ids are used at different steps.
            AddLangText("ERR_PIN_CODE_ALREADY_EXISTS", "Pin Code already exists. Please enter different pin code.", "پن کوڈ پہلے سے موجود ہے۔ براہ کرم مختلف پن کوڈ داخل کریں۔", LangTextCommands, 0);

            AddLangText("ERR_PIN_CODE_INCORRECT", "Pin Code incorrect.", "پن کوڈ درست نہیں ہے۔", LangTextCommands, 0);

            AddLangText("ERR_NO_OFFICE_SELECTED", "At least one Office must be selected.", "کم از کم ایک دفتر ضرور منتخب کیا جائے۔", LangTextCommands, 0);

            // ERR_FIELD_VALUE_MUST_BE_DIGITS takes the field name as {0}. By its wording, "123"
            // satisfies it, while "12a" or "-5" does not, because anything other than digits
            // breaks the rule.
            AddLangText("ERR_FIELD_VALUE_MUST_BE_DIGITS", "{0} value must be numeric digits only.", "{0} کی قدر صرف عددی ہندسوں کی ہونی چاہیے۔", LangTextCommands, 0);

            AddLangText("ERR_ITEM_CODE_TEMPLATE_NOT_SELECTED", "Item Code Template not selected. Please select a Item Code Template.", "آئٹم کوڈ ٹیمپلیٹ منتخب نہیں کیا گیا ہے۔ براہ کرم آئٹم کوڈ ٹیمپلیٹ  منتخب کریں۔", LangTextCommands, 0);

            AddLangText("ERR_FAILED_EXPORTING_ITEMS", "Error occurred while exporting items.", "آئٹمز ایکسپورٹ کرتے وقت تکنیکی خرابی پیش آگئی ہے۔", LangTextCommands, 0);

            // ERR_MOBILE_MONEY_ACCOUNT_NAME_CANNOT_BE_EMPTY is a fixed sentence for one field. The
            // generic ERR_FIELD_VALUE_EMPTY, which takes the field name, could produce a similar
            // message for others.
            AddLangText("ERR_MOBILE_MONEY_ACCOUNT_NAME_CANNOT_BE_EMPTY", "Mobile Money Name cannot be empty.", "موبائل منی کا نام خالی نہیں ہو سکتا۔", LangTextCommands, 0);

            // ERR_TRANSFER_BETWEEN_SAME_ACCOUNT_NOT_ALLOWED covers a transfer whose source and
            // destination are the same account. Any two different accounts fall outside this text.
            AddLangText("ERR_TRANSFER_BETWEEN_SAME_ACCOUNT_NOT_ALLOWED", "Transfer between the same account is not allowed.", "ایک ہی اکاؤنٹ کے درمیان منتقلی کی اجازت نہیں ہے۔", LangTextCommands, 0);

            // Three accounting load failures (main heads, sub heads and account lists) each get
            // their own id, so the message names which list failed to load.
            AddLangText("ERR_FAILED_TO_LOAD_ACCOUNTING_MAIN_HEADS", "Failed to load Accounting Main Heads.", "کھاتہ کے مرکزی عنوانات کو لانے میں تکنیکی خرابی واقع ہو گئی ہے۔", LangTextCommands, 0);

            AddLangText("ERR_FAILED_TO_LOAD_ACCOUNTING_SUB_HEADS", "Failed to load Accounting Sub Heads.", "کھاتہ کے ذیلی عنوانات کو لانے میں تکنیکی خرابی واقع ہو گئی ہے۔", LangTextCommands, 0);

            AddLangText("ERR_FAILED_TO_LOAD_ACCOUNTS_LISTS", "Failed to load Accounts Lists.", "کھاتہ جات کی فہرست لانے میں تکنیکی خرابی واقع ہو گئی ہے۔", LangTextCommands, 0);

            // ERR_NO_ITEM_SELECTED_FOR_EXCHANGE, ERR_EXCHANGE_QUANTITY_NOT_PROVIDED and
            // ERR_TOTAL_OF_EXCHANGE_ITEMS_LOW cover, in order, no item chosen, no quantity given,
            // and a total that is too low. The last one allows equality: returned items worth 500
            // permit exchange items worth 500 or more, while 499 falls under the text.
            AddLangText("ERR_NO_ITEM_SELECTED_FOR_EXCHANGE", "No item selected for exchange.", "تبادلے کے لیے کوئی آئٹم منتخب نہیں کیا گیا ہے۔", LangTextCommands, 0);

            AddLangText("ERR_EXCHANGE_QUANTITY_NOT_PROVIDED", "Exchange quanity of items has not been provided.", "سامان کے تبادلے کی مقدار فراہم نہیں کی گئی ہے۔", LangTextCommands, 0);

            AddLangText("ERR_TOTAL_OF_EXCHANGE_ITEMS_LOW", "Total of exchange items must be equal to or greater than total of returned items.", "تبدیل کرنے والے آئٹمز کی کل رقم واپس کئے گئے آئٹمز کی کل رقم کے برابر یا اس سے زیادہ ہونی چاہیے۔", LangTextCommands, 0);

            // ERR_NO_USER_SELECTED requires at least one user: zero fails, and one or more passes.
            // The user-state texts further down (not active, invalid, not found) are separate ids.
            AddLangText("ERR_NO_USER_SELECTED", "No user selected. At least one user must be selected.", "کوئی صارف منتخب نہیں کیا گیا۔ کم از کم ایک صارف کا انتخاب ہونا ضروری ہے۔", LangTextCommands, 0);

            AddLangText("ERR_ACCOUNT_NOT_ACTIVE", "The Account is not active.", "اکاؤنٹ فعال نہیں ہے۔", LangTextCommands, 0);

            // ERR_ONLY_NEW_ORDER_CAN_BE_DELETED and ERR_ORDER_CAN_BE_DELETED_BEFORE_APPROVAL state
            // two deletion conditions under separate ids. The transfer and return variants further
            // down apply the "only new" rule to those order kinds.
            AddLangText("ERR_ONLY_NEW_ORDER_CAN_BE_DELETED", "Only new orders can be deleted.", "صرف نئے آرڈرز کو حذف کیا جا سکتا ہے۔", LangTextCommands, 0);

            AddLangText("ERR_ORDER_CAN_BE_DELETED_BEFORE_APPROVAL", "Orders can be deleted before approval.", "صرف منظوری سے پہلے آرڈرز کو حذف کیا جا سکتا ہے۔", LangTextCommands, 0);

            AddLangText("ERR_RULE_PRIORITY_NOT_DEFINED", "Rule Priority must be reviewed/selected.", "اصول کی ترجیح پر نظرثانی/منتخب ہونا ضروری ہے۔", LangTextCommands, 0);

            // ERR_INVALID_ORDER and ERR_ORDER_WITHOUT_ITEMS are fixed sentences. The second covers
            // an order with zero items, the same threshold as the hand-queued item texts but
            // worded for an order.
            AddLangText("ERR_INVALID_ORDER", "Invalid order.", "آرڈر درست نہیں ہے۔", LangTextCommands, 0);

            AddLangText("ERR_ORDER_WITHOUT_ITEMS", "Order without items.", " آرڈر اشیاء کے بغیر ہے۔", LangTextCommands, 0);

            // The two "already paid" texts split the refusal by action: modifying and deleting. A
            // paid record falls under one or the other depending on what was attempted.
            AddLangText("ERR_ALREADY_PAID_CANNOT_MODIFY", "Already paid. Cannot be modified.", "پہلے ہی ادا کر دیا ہے۔ ترمیم نہیں کی جا سکتا۔", LangTextCommands, 0);

            AddLangText("ERR_ALREADY_PAID_CANNOT_DELETED", "Already paid. Cannot be deleted.", "پہلے ہی ادا کر دیا ہے۔ حذف نہیں کی جا سکتا۔", LangTextCommands, 0);

            AddLangText("ERR_USER_NOT_ACTIVE", "User not active.", "صارف فعال نہیں ہے۔", LangTextCommands, 0);

            AddLangText("ERR_INVALID_USER", "Invalid user.", "غلط صارف", LangTextCommands, 0);

            // The two purchase-order completion texts require at least one GRN to have been
            // created (zero fails, one is enough) and no GRN to be left open. By their wording,
            // both must hold before the purchase order is marked complete.
            AddLangText("ERR_NO_GRN_CREATED_FOR_PURCHASE_ORDER", "No GRN was created for the purchase order. Minimum 1 GRN order must be created.", "خریداری کے آرڈر کے لیے کوئی GRN نہیں بنایا گیا تھا۔ کم از کم 1 GRN آرڈر بنانا ضروری ہے۔", LangTextCommands, 0);

            AddLangText("ERR_ONE_OR_MORE_GRN_OPEN", "One or more GRN is open. Please dispose of open GRN and then mark the purchase order complete.", "ایک یا زیادہ GRN کھلا ہے۔ براہ کرم کھلے GRN کو مکمل کریں اور پھر خریداری کے آرڈر کو مکمل کریں۔", LangTextCommands, 0);

            // From here a group of texts concerns property units, guests and reservations: unit
            // type, guest selection, slot availability, occupancy, back-dated check-in or
            // reservation, and the order of dates.
            AddLangText("ERR_PROPERTY_UNIT_TYPE_NOT_SELECTED", "Property Unit Type must be selected.", "پراپرٹی یونٹ کی قسم کا انتخاب کرنا ضروری ہے۔", LangTextCommands, 0);

            AddLangText("ERR_NO_GUEST_SELECTED", "No guest selected. Please select guest.", "مہمان منتخب نہیں کیا گیا۔ مہمان لازمی منتخب کریں۔", LangTextCommands, 0);

            AddLangText("ERR_SELECTED_SLOT_NOT_AVAILABLE", "Selected time Date slot is not available.", "منتخب شدہ وقت کی تاریخ کی سلاٹ دستیاب نہیں ہے۔", LangTextCommands, 0);

            AddLangText("ERR_PROPERTY_UNIT_ALREADY_OCCUPIED", "Property unit already occupied.", "پراپرٹی یونٹ پہلے ہی زیر قبضہ ہے۔", LangTextCommands, 0);

            // The two back-dated texts refuse check-ins and reservations dated before the present.
            // They are separate ids, so each flow reports its own case.
            AddLangText("ERR_BACK_DATED_CHECK_IN", "Back dated Check In not allowed.", "پچھلی تاریخ میں چیک ان کی اجازت نہیں ہے۔", LangTextCommands, 0);

            // ERR_CHECKIN_DATE_MUST_BE_LESS_CHECKOUT_DATE is strict: a check-in and check-out on
            // the same date is also refused. ERR_RES_FROM_MUST_BE_LESS_THAN_TO_DATE applies the
            // same strict ordering to reservation dates.
            AddLangText("ERR_CHECKIN_DATE_MUST_BE_LESS_CHECKOUT_DATE", "Check In date must be less than Check Out date.", "چیک ان کی تاریخ چیک آؤٹ کی تاریخ سے کم ہونی چاہیے۔", LangTextCommands, 0);

            AddLangText("ERR_BACK_DATED_RESERVATION", "Back dated Reservation not allowed.", "پچھلی تاریخ میں ریزرویشن کی اجازت نہیں ہے۔", LangTextCommands, 0);

            AddLangText("ERR_RES_FROM_MUST_BE_LESS_THAN_TO_DATE", "Reservation From date must be less than Reservation To date.", "تاریخ سے ریزرویشن آج تک کی ریزرویشن سے کم ہونی چاہیے۔", LangTextCommands, 0);

            // ERR_PROPERTY_NOT_OCCUPIED is the opposite case to
            // ERR_PROPERTY_UNIT_ALREADY_OCCUPIED: one refuses an action that needs an occupant,
            // and the other refuses one that needs the unit to be free.
            AddLangText("ERR_PROPERTY_NOT_OCCUPIED", "The Property is not occupied.", "پراپرٹی پر قبضہ نہیں ہے۔", LangTextCommands, 0);

            AddLangText("ERR_BILL_NOTE_EMPTY", "Bill note empty. Please enter bill note.", "بل نوٹ خالی ہے۔ براہ کرم بل کا نوٹ درج کریں۔", LangTextCommands, 0);

            // ERR_CANNOT_DELETE_CHARGES takes one argument, shown in square brackets, naming whose
            // or which charges are meant. The Urdu text keeps the same [{0}], so the bracketed
            // value appears in both languages.
            AddLangText("ERR_CANNOT_DELETE_CHARGES", "Cannot delete charges of [{0}].", "[{0}] کے چارجز کو حذف نہیں کیا جا سکتا۔", LangTextCommands, 0);

            // Department and section each get an empty-name text and an already-exists text,
            // forming two parallel pairs. None of the four takes an argument.
            AddLangText("ERR_ITEM_DEPARTMENT_EMPTY", "Department Name cannot be empty.", "ڈیپارٹمنٹ کا نام خالی نہیں ہو سکتا۔", LangTextCommands, 0);

            AddLangText("ERR_DEPARTMENT_NAME_ALREADY_EXISTS", "Department Name already exists.", "ڈیپارٹمنٹ کا نام پہلے سے موجود ہے۔", LangTextCommands, 0);

            AddLangText("ERR_ITEM_SECTION_EMPTY", "Section Name cannot be empty.", "سیکشن کا نام خالی نہیں ہو سکتا۔", LangTextCommands, 0);

            AddLangText("ERR_SECTION_NAME_ALREADY_EXISTS", "Section Name already exists.", "سیکشن کا نام پہلے سے موجود ہے۔", LangTextCommands, 0);

            // The transfer and return variants apply the "only new" deletion rule to their own
            // order kinds. An order in any later state falls under the matching text.
            AddLangText("ERR_ONLY_NEW_TRANSFER_CAN_DELETED", "Only new transfer orders can be deleted.", "صرف نئے ٹرانسفر آرڈرز کو حذف کیا جا سکتا ہے۔", LangTextCommands, 0);

            AddLangText("ERR_ONLY_NEW_RETURN_CAN_DELETED", "Only new return orders can be deleted.", "صرف نئے واپسی کے آرڈرز کو حذف کیا جا سکتا ہے۔", LangTextCommands, 0);

            // ERR_GRN_QTY_GT_PURCH_QTY allows a GRN quantity equal to the ordered quantity: for 10
            // ordered, 10 passes and 11 is refused. ERR_NOT_PART_OF_PURCH_ORDER covers an item
            // that is not on the order at all.
            AddLangText("ERR_GRN_QTY_GT_PURCH_QTY", "GRN quantity cannot be greater than the purchase order quantity.", "جی۔ آر۔ این۔ کی مقدار خریداری آرڈر کی مقدار سے زیادہ نہیں ہو سکتی ہے۔", LangTextCommands, 0);

            AddLangText("ERR_NOT_PART_OF_PURCH_ORDER", "Item not part of purchase order.", "آئٹم خریداری کے آرڈر کا حصہ نہیں ہے۔", LangTextCommands, 0);

            AddLangText("ERR_COMPOSED_IN_COMPOSED_LEVEL2", "Composed Item in Composed Item is not supported at 2nd Level.", "کمپوزڈ آئٹم میں کمپوزڈ آئٹم دوسری سطح پر ڈالنے کی اجازت نہیں ہے۔", LangTextCommands, 0);

            AddLangText("ERR_USER_NOT_FOUND", "User not found.", "صارف نہیں ملا ہے۔", LangTextCommands, 0);

            // ERR_CARD_INFO_ALREADY_EXISTS rejects a duplicate set of card details and asks for
            // different ones. It has no placeholder, so no card data appears in the message.
            AddLangText("ERR_CARD_INFO_ALREADY_EXISTS", "Card information already exists. Please enter different card information.", "کارڈ کی معلومات پہلے سے موجود ہے۔ براہ کرم مختلف کارڈ کی معلومات داخل کریں۔", LangTextCommands, 0);

            // ERR_USER_AUTHENTICATION_FAILED and AUDIT_ACTION_USER_AUTHENTICATION_FAILED queue
            // identical texts under two ids. Each id is its own entry, so editing one leaves the
            // other as it is.
            AddLangText("ERR_USER_AUTHENTICATION_FAILED", "User Authentication Failed", "صارف کی تصدیق میں ناکام ہوگئی ہے۔", LangTextCommands, 0);

            AddLangText("AUDIT_ACTION_USER_AUTHENTICATION_FAILED", "User Authentication Failed", "صارف کی تصدیق میں ناکام ہوگئی ہے۔", LangTextCommands, 0);

            AddLangText("INVALID_PURCHASE_ORDER", "Invalid Purchase Order", "غلط پرچیز آرڈر", LangTextCommands, 0);

            // ERR_PENDING_AUDIT blocks an action while an audit is unfinished and asks for the
            // audit to be finalized first. Retrying before that falls under the same text again.
            AddLangText("ERR_PENDING_AUDIT", "Pending Audit found. Please finalize the Audit and then try again.", "زیر التواء آڈٹ ملا۔ براہ کرم آڈٹ کو حتمی شکل دیں اور پھر دوبارہ کوشش کریں۔", LangTextCommands, 0);

            // Delivery here, and layby further down, are both refused for the walk-in customer.
            // Each asks for a named customer, like the borrow-invoice text queued by hand earlier.
            AddLangText("ERR_DELIVERY_FOR_WALKIN_CUSTOMER", "Delivery for Walk-In Customer is not allowed. Please select customer.", "واک ان کسٹمر کے لیے ڈیلیوری کی اجازت نہیں ہے۔ براہ کرم کسٹمر منتخب کریں۔", LangTextCommands, 0);

            // Ids with the QSTN_ prefix hold yes/no questions, as do a few ERR_ ids such as
            // ERR_ADV_LESS_THAN_CXL_FEE and ERR_RETURN_AMOUNT_ZERO. The prefix alone does not
            // separate questions from statements.
            AddLangText("QSTN_SURE_TO_DELETE_INVOICE_ON_HOLD", "Are you sure, you want to delete the Invoice On Hold?", "کیا آپ کو یقین ہے کہ آپ انوائس آن ہولڈ کو حذف کرنا چاہتے ہیں؟", LangTextCommands, 0);

            AddLangText("ERR_SAVING_IMAGE", "Error saving image. Please try different image or image format.", "تصویر محفوظ کرنے میں تکنیکی خرابی واقع ہوئی ہے۔ براہ کرم مختلف امیج یا امیج فارمیٹ آزمائیں۔", LangTextCommands, 0);

            // ERR_CREDIT_LIMIT_REACHED takes the limit as {0}. With a limit of 5000, it reads
            // "Credit limit 5000 reached. Transaction rejected."
            AddLangText("ERR_CREDIT_LIMIT_REACHED", "Credit limit {0} reached. Transaction rejected.", "کریڈٹ کی حد {0} تک پہنچ گئی ہے۔ لین دین مسترد کر دیا گیا ہے۔", LangTextCommands, 0);

            AddLangText("QSTN_SURE_TO_DELETE_DELIVERY ORDER", "Are you sure, you want to delete the Delivery Order?", "کیا آپ کو یقین ہے کہ آپ اڈیلیوری آرڈر کو حذف کرنا چاہتے ہیں؟", LangTextCommands, 0);

            // ERR_NON_CASH_OVER_PAID_OR_RCVD names the payment method in square brackets as {0}. A
            // non-cash method is capped at the due or balance amount, so paying 120 by such a
            // method against 100 due falls under this text.
            AddLangText("ERR_NON_CASH_OVER_PAID_OR_RCVD", "[{0}] cannot be used to receive/pay more than the due/balance amount.", "[{0}] کو استعمال کر کے واجب الادا/بیلنس رقم سے زیادہ وصولی/ادائیگی نہیں کی جا سکتی۔", LangTextCommands, 0);

            AddLangText("ERR_LAYBY_FOR_WALKIN_CUSTOMER", "Layby for Walk-In Customer is not allowed. Please select customer.", "واک ان کسٹمر کے لیے قسطوں پر فروخت کی اجازت نہیں ہے۔ براہ کرم کسٹمر منتخب کریں۔", LangTextCommands, 0);

            // ERR_PAID_LESS_THAN_CANCELLATION and ERR_ADV_LESS_THAN_CXL_FEE cover the same
            // shortfall in two ways. The first states a hard rule, that the amount paid must be at
            // least the fee, with equality passing. The second asks whether to go ahead with the
            // short payment anyway.
            AddLangText("ERR_PAID_LESS_THAN_CANCELLATION", "Paid amount must be greater than or equal to cancellation fee.", "ادا شدہ رقم منسوخی فیس سے زیادہ یا اس کے برابر ہونی چاہیے۔", LangTextCommands, 0);

            // ERR_LAYBY_PAYMENT_INCOMPLETE blocks marking a layby complete while payment is short.
            // Any remaining balance above zero falls under it, and paying the full amount clears
            // it.
            AddLangText("ERR_LAYBY_PAYMENT_INCOMPLETE", "Layby payment is short. Please complete payment and then mark complete.", "قسطوں پر فروخت آرڈر ادائیگی کم ہے۔ براہ کرم ادائیگی مکمل کریں اور پھر مکمل کریں۔", LangTextCommands, 0);

            AddLangText("ERR_DEPOSIT_ITEM_RETURN_NOT_SUPPORTED", "Deposit Item [{0}] return not supported.", "جمع ہونے والا آئٹم کی واپسی کی سہولت نہیں ہے۔", LangTextCommands, 0);

            AddLangText("ERR_ADV_LESS_THAN_CXL_FEE", "Payment is less than cancellation fee. Are you sure you want to proceed with short payment?", "ادا شدہ رقم منسوخی فیس سے کم ہے۔ کیا آپ واقعی مختصر ادائیگی کے ساتھ آگے بڑھنا چاہتے ہیں؟", LangTextCommands, 0);

            // ERR_CHANGES_NOT_SAVED asks for a save before retrying. It applies while unsaved
            // edits exist, whatever the action being attempted.
            AddLangText("ERR_CHANGES_NOT_SAVED", "Please save the changes and then try again.", "براہ مہربانی ترمیمات کو محفوظ کریں اور پھر دوبارہ کوشش کریں۔", LangTextCommands, 0);

            // ERR_RETURN_AMOUNT_ZERO is a question, not a refusal: a return worth exactly 0 may
            // still go ahead if the user confirms.
            AddLangText("ERR_RETURN_AMOUNT_ZERO", "Return amount is 0. Are you sure you want to continue?", "واپسی کی رقم 0 ہے۔ کیا آپ واقعی آگے بڑ ھنا چاہتے ہیں؟", LangTextCommands, 0);

            // ERR_DIRECTORY0_NOT_FOUND and ERR_FAILED_TO_CREATE_FILE0 each take one argument, the
            // directory or the file, as {0}. The Urdu texts keep the same index.
            AddLangText("ERR_DIRECTORY0_NOT_FOUND", "Directory {0} not found.", "ڈائرکٹری {0} نہیں ملی ہے۔", LangTextCommands, 0);

            AddLangText("ERR_FAILED_TO_CREATE_FILE0", "Failed to create file {0}.", "فائل {0} بنانے میں ناکامی ہوئی ہے۔", LangTextCommands, 0);

            // ERR_NO_TAX_RULE_SELECTED is the last id queued. When the method returns, both
            // language lists hold every text from this method, and running the queued commands is
            // left to whoever owns the dictionary.
            AddLangText("ERR_NO_TAX_RULE_SELECTED", "No Tax Rule selected. Please select a Tax Rule.", "ٹیکس کا کوئی قانون منتخب نہیں کیا گیا۔ براہ کرم ٹیکس کا ایک قانون منتخب کریں۔", LangTextCommands, 0);
        }
    }
}
