/*
 * Builds the report-text entries for two lists and appends them to a dictionary the caller
 * supplies. For each TextId, it wraps an LSTLanguageText holding an English string in an EntityAdd
 * and appends it to the EN list. It then does the same with the Urdu string under the same TextId
 * for the UR list. The method is static, so it uses no instance state; its explicit Add calls only
 * grow the two lists it is handed. The caller must have created lists under both the EN and UR
 * keys before the call. The last block hands the same work to AddLangText, which gets each TextId,
 * both strings, the dictionary and 0.
 */
using ElteRio.DbClient;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CLinkedPOSDbManager
    {
        /// <summary>
        /// Appends entries to the caller's lists and returns nothing, so all results live in those
        /// lists after the call. Both LangTextCommands[EN] and LangTextCommands[UR] must exist: the
        /// Dictionary indexer throws KeyNotFoundException for a missing key, and a null list gives
        /// NullReferenceException. The first Add targets EN, so a missing UR key fails only after
        /// one EN entry is in place, leaving EN one entry ahead. Nothing checks for existing
        /// entries, so calling twice appends a second full set. The explicit Add calls add 179
        /// entries to each list.
        /// </summary>
        public static void CreateReportsLangText(Dictionary<string, List<EntityBase>> LangTextCommands)
        {
            // Each text up to the AddLangText block follows the same two steps: the English string
            // goes to the EN list, then the Urdu string with the same TextId goes to the UR list.
            // Keeping the two Adds side by side keeps the lists in step, so the nth entry these
            // calls add to EN and the nth they add to UR share a TextId. Adding a text to only one
            // list breaks that match. The constructor argument repeats the list key, so each
            // record carries the key of the list it is added to.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblStartingDate", LangText = "Starting Date", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblStartingDate", LangText = "شروع کی تاریخ", EntrySourceId = 0 }));

            // The start and end date labels are separate TextIds. Rewording one leaves the other
            // unchanged, and both stay at the head of each list because they are added first.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblEndingDate", LangText = "Ending Date", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblEndingDate", LangText = "اختتام کی تاریخ", EntrySourceId = 0 }));

            // lblPrintDateTime, PRINTED_ON and the later lblPrintedOn carry the same English and
            // the same Urdu string. They are still three separate TextIds, so changing the
            // LangText of one leaves the other two as they are. If they must keep reading alike,
            // edit them together.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblPrintDateTime", LangText = "Printed On", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblPrintDateTime", LangText = "پرنٹ کی تاریخ", EntrySourceId = 0 }));

            // PRINTED_ON uses the upper-case id style that CASHIER and the list titles further
            // down also use. The id is stored exactly as written, casing included.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "PRINTED_ON", LangText = "Printed On", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "PRINTED_ON", LangText = "پرنٹ کی تاریخ", EntrySourceId = 0 }));

            // Revenue opens a run of income and expense labels. The order of the Add calls fixes
            // only the order of entries within each list; no entry depends on the one before it.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblRevenue", LangText = "Revenue", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblRevenue", LangText = "آمدنی", EntrySourceId = 0 }));

            // Gross Sales, Sale Returns and Net Sales are three independent TextIds. No text here
            // is derived from another, so rewording one affects only its own pair.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblGrossSales", LangText = "Gross Sales", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblGrossSales", LangText = "مجموعی فروخت", EntrySourceId = 0 }));

            // As with every pair in this method, the two Adds use the same TextId string. A typo
            // in only one of them would leave two ids that each exist in a single list.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblSaleReturns", LangText = "Sale Returns", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblSaleReturns", LangText = "فروخت کی واپسی", EntrySourceId = 0 }));

            // The Net Sales pair sits between the sales and cost labels. Its position matters only
            // for list order, not for any value, since this method computes nothing.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblNetSales", LangText = "Net Sales", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblNetSales", LangText = "خالص فروخت", EntrySourceId = 0 }));

            // The English text is what gets stored for display. The TextId is just the key, so the
            // id and its LangText are kept as two separate strings and need not match word for
            // word.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblCostOfGoodSold", LangText = "Cost Of Goods Sold", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblCostOfGoodSold", LangText = "فروخت کردہ سامان کی قیمت", EntrySourceId = 0 }));

            // The Gross Profit label is one record per list, built the same way as the rest.
            // EntrySourceId is set to 0 here as on every explicit entry in this method.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblGrossProfit", LangText = "Gross Profit", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblGrossProfit", LangText = "کل منافع", EntrySourceId = 0 }));

            // The Other Income heading is followed by its detail labels and then the Total Other
            // Income label. The heading, details and total are all independent TextIds.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblOtherIncome", LangText = "Other Income", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblOtherIncome", LangText = "دیگر آمدنی", EntrySourceId = 0 }));

            // lblGainOnAssetDisposal pairs with lblLossOnAssetDisposal further down. The two are
            // separate entries, so their wording is kept consistent only by editing both.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblGainOnAssetDisposal", LangText = "Gain On Asset Disposal", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblGainOnAssetDisposal", LangText = "اثاثہ کے فروخت پر منافع", EntrySourceId = 0 }));

            // Only the English and Urdu strings here come from the code. The two records are
            // otherwise identical apart from the list key passed to the constructor.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblInterestIncome", LangText = "Interest Income", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblInterestIncome", LangText = "بینک ڈپازٹ کی آمدنی", EntrySourceId = 0 })); ;

            // Rental Income is another detail label under Other Income. It uses the same
            // EntrySourceId of 0 and leaves Editable unset, like the entries around it.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblRentalIncome", LangText = "Rental Income", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblRentalIncome", LangText = "کرائے کی آمدن", EntrySourceId = 0 }));

            // lblCommissionsIncome and the later lblCommissions are different TextIds with
            // different English text. One would not stand in for the other if either were removed.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblCommissionsIncome", LangText = "Commissions Income", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblCommissionsIncome", LangText = "کمیشن کی آمدنی", EntrySourceId = 0 }));

            // The total label closes the Other Income group. Any sum shown beside it is computed
            // elsewhere; this entry holds only the text.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblTotalOtherIncome", LangText = "Total Other Income", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblTotalOtherIncome", LangText = "کل دیگرآمدنی", EntrySourceId = 0 }));

            // The Expenses heading opens the longest group of detail labels in this method,
            // running through to Total Expenses.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblExpenses", LangText = "Expenses", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblExpenses", LangText = "اخراجات", EntrySourceId = 0 }));

            // The sale and coupon discount labels are listed among the expenses. Each is stored as
            // a plain text record with no amount attached.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblSaleDiscounts", LangText = "Sale Discounts", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblSaleDiscounts", LangText = "فروخت کی رعایات", EntrySourceId = 0 }));

            // The Coupon Discounts label is a separate id from DISCOUNT_COUPON_APPLIED further
            // down. The later one holds a full sentence rather than a heading.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblCouponDiscounts", LangText = "Coupon Discounts", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblCouponDiscounts", LangText = "کوپن کی رعایات", EntrySourceId = 0 }));

            // Salaries, Bonuses, Commissions and Wages follow one after another. Each is its own
            // pair, so inserting a new pay label between them only shifts list positions.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblSalaries", LangText = "Salaries", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblSalaries", LangText = "تنخواہیں", EntrySourceId = 0 }));

            // As in every pair, the EN record is added first and the UR record second. Code that
            // walks both lists in step relies on that shared order.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblBonuses", LangText = "Bonuses", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblBonuses", LangText = "انعامات", EntrySourceId = 0 }));

            // The lblCommissions text is "Commissions", distinct from the "Commissions Income"
            // text above, even though the two ids share a stem.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblCommissions", LangText = "Commissions", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblCommissions", LangText = "کمیشن", EntrySourceId = 0 }));

            // The Wages pair closes the run of pay-related labels before the advertising and bank
            // charges entries.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblWages", LangText = "Wages", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblWages", LangText = "اجرت", EntrySourceId = 0 }));

            // Advertising is one more independent expense label. Nothing ties it to the totals
            // label except its position between them.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblAdvertising", LangText = "Advertising", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblAdvertising", LangText = "اشتہارات", EntrySourceId = 0 }));

            // The bank, debit card and credit card charge labels are three separate ids. Changing
            // the wording of the card pair means editing both of those entries.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblBankCharges", LangText = "Bank Charges", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblBankCharges", LangText = "بینک کی فیس", EntrySourceId = 0 }));

            // The English text reads "Debit Cards Charges" while the id uses the singular "Card".
            // The stored text, not the id, is what this entry provides.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblDebitCardCharges", LangText = "Debit Cards Charges", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblDebitCardCharges", LangText = "ڈیبٹ کارڈز کے اخراجات", EntrySourceId = 0 }));

            // This pair is built the same way as the debit card pair above it, with the same
            // EntrySourceId and no Editable value.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblCreditCardCharges", LangText = "Credit Cards Charges", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblCreditCardCharges", LangText = "کریڈٹ کارڈز کے اخراجات", EntrySourceId = 0 }));

            // The Rent expense label is a different id from lblRentalIncome in the income group.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblRent", LangText = "Rent", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblRent", LangText = "کرایہ", EntrySourceId = 0 }));

            // Bills is a one-word label. Its Urdu string is the last argument set in the UR
            // record, as for every pair.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblBills", LangText = "Bills", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblBills", LangText = "بلز", EntrySourceId = 0 }));

            // The ampersand is stored literally as part of LangText. Nothing in this method
            // escapes or changes any character of the strings it stores.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblRepairAndMaintenance", LangText = "Repair & Maintenance", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblRepairAndMaintenance", LangText = "مرمت اور بحالی", EntrySourceId = 0 }));

            // The Office Supplies and Entertainment labels are plain text records. Neither carries
            // a value beyond its strings and the fixed EntrySourceId.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblOfficeSupplies", LangText = "Office Supplies", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblOfficeSupplies", LangText = "دفتری سامان", EntrySourceId = 0 }));

            // Entertainment keeps the two-Add pattern: EN first, then UR, each constructed with
            // its own list key.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblEntertainment", LangText = "Entertainment", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblEntertainment", LangText = "تفریح", EntrySourceId = 0 }));

            // The Utility Expenses label is separate from lblBills above. The two ids share no
            // text.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblUtilityExpenses", LangText = "Utility Expenses", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblUtilityExpenses", LangText = "یوٹیلٹی اخراجات", EntrySourceId = 0 }));

            // The English text here uses an ampersand and the singular "Subscription", which
            // differs from the plural in the id. The stored string is kept as written.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblDuesAndSubscriptions", LangText = "Dues & Subscription", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblDuesAndSubscriptions", LangText = "رکنیت", EntrySourceId = 0 }));

            // The Bad Debts and Loss Or Theft labels are the last detail items before Total
            // Expenses.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblBadDebts", LangText = "Bad Debts", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblBadDebts", LangText = "ناقابل وصولی قرض", EntrySourceId = 0 }));

            // Loss Or Theft is a single label covering both words. There is no separate id for
            // each.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblLossOrTheft", LangText = "Loss Or Theft", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblLossOrTheft", LangText = "نقصان یا چوری", EntrySourceId = 0 }));

            // The total label closes the Expenses group. Like the other totals, it holds only text
            // and is computed nowhere in this method.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblTotalExpenses", LangText = "Total Expenses", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblTotalExpenses", LangText = "کل اخراجات", EntrySourceId = 0 }));

            // Other Expenses opens a second expense group, which has its own total label, Total
            // Other Expenses.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblOtherExpenses", LangText = "Other Expenses", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblOtherExpenses", LangText = "دیگر اخراجات", EntrySourceId = 0 }));

            // This is the counterpart of lblGainOnAssetDisposal in the income group. The two ids
            // are independent, so renaming one leaves the other unchanged.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblLossOnAssetDisposal", LangText = "Loss On Asset Disposal", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblLossOnAssetDisposal", LangText = "اثاثہ کے فروخت پر نقصان", EntrySourceId = 0 }));

            // The Donations, Taxes and Interest Paid labels are detail items of the Other Expenses
            // group.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblDonations", LangText = "Donations", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblDonations", LangText = "عطیات", EntrySourceId = 0 }));

            // lblTaxes shares its Urdu string with hdrTax and lblItemTax further down, while its
            // English text is the plural "Taxes".
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblTaxes", LangText = "Taxes", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblTaxes", LangText = "ٹیکس", EntrySourceId = 0 }));

            // lblInterestPaid is a separate entry from lblInterestIncome in the income group.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblInterestPaid", LangText = "Interest Paid", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblInterestPaid", LangText = "بینک قرض کا منافع", EntrySourceId = 0 }));

            // The total label closes the Other Expenses group. A separate TextId is needed because
            // its text differs from Total Expenses.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblTotalOtherExpenses", LangText = "Total Other Expenses", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblTotalOtherExpenses", LangText = "کل دیگراخراجات", EntrySourceId = 0 }));

            // The slash in "Net Profit/Loss" is part of the stored text, and the Urdu string has a
            // slash too. This entry is the last of the income and expense labels.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblNetProfitLoss", LangText = "Net Profit/Loss", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblNetProfitLoss", LangText = "خالص نفع / نقصان", EntrySourceId = 0 }));

            // Assets opens the assets-and-liabilities labels. Each group below follows the same
            // shape: a heading, detail labels, then a total label.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblAssets", LangText = "Assets", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblAssets", LangText = "اثاثے", EntrySourceId = 0 }));

            // The current assets group holds Cash, Receivables and Inventories before its total.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblCurrentAssets", LangText = "Current Assets", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblCurrentAssets", LangText = "قلیل مدتی اثاثہ جات", EntrySourceId = 0 }));

            // The lblAsset prefix keeps these ids apart from lblReceivables and lblInventories,
            // added later with identical English and Urdu strings. The two sets can be reworded
            // separately.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblAssetCash", LangText = "Cash", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblAssetCash", LangText = "نقد", EntrySourceId = 0 }));

            // lblAssetReceivables and lblReceivables store the same two strings under different
            // keys. Both records end up in the lists.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblAssetReceivables", LangText = "Receivables", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblAssetReceivables", LangText = "وصول کنندگان", EntrySourceId = 0 }));

            // lblAssetInventories matches lblInventories in both languages. Like its neighbors, it
            // is stored as a separate pair.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblAssetInventories", LangText = "Inventories", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblAssetInventories", LangText = "انوینٹریز", EntrySourceId = 0 }));

            // The total for the current assets group is added after its three detail labels.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblTotalCurrentAssets", LangText = "Total Current Assets", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblTotalCurrentAssets", LangText = "کل قلیل مدتی اثاثہ جات", EntrySourceId = 0 }));

            // The non-current assets group has two detail labels, lblPropertiesAndEquipment and
            // lblOtherNonCurrentAssets, before its total.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblNonCurrentAssets", LangText = "Non Current Assets", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblNonCurrentAssets", LangText = "طویل مدتی اثاثہ جات", EntrySourceId = 0 }));

            // The comma and ampersand are literal parts of the English text. The Urdu string has
            // its own comma.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblPropertiesAndEquipment", LangText = "Properties, Plant & Equipment", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblPropertiesAndEquipment", LangText = "جائیدادیں، مشینری اور سامان", EntrySourceId = 0 }));

            // The English text "Other Assets" is shorter than the id suggests. The stored string
            // is what this entry supplies.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblOtherNonCurrentAssets", LangText = "Other Assets", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblOtherNonCurrentAssets", LangText = "دیگر اثاثے", EntrySourceId = 0 }));

            // This total closes the non-current assets group and ends the assets side.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblTotalNonCurrentAssets", LangText = "Total Non Current Assets", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblTotalNonCurrentAssets", LangText = "کل طویل مدتی اثاثہ جات", EntrySourceId = 0 }));

            // lblLibabilities is stored exactly as spelled. Renaming it here changes the key that
            // is written, so any code that uses this id must change with it.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblLibabilities", LangText = "Liabilities", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblLibabilities", LangText = "ذمہ داریاں", EntrySourceId = 0 }));

            // The current liabilities group has Payables and Sales Tax Payable as detail labels.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblCurrentLiabilities", LangText = "Current Liabilities", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblCurrentLiabilities", LangText = "قلیل مدتی ذمہ داریاں", EntrySourceId = 0 }));

            // lblLiabilityPayables has the same English and Urdu strings as lblPayables further
            // down. The prefix keeps the two apart.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblLiabilityPayables", LangText = "Payables", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblLiabilityPayables", LangText = "ادائیگیاں", EntrySourceId = 0 }));

            // The Sales Tax Payable label is separate from the SALE_TAX_ sentence entries further
            // down, which hold full descriptions rather than a heading.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblSalesTaxPayable", LangText = "Sales Tax Payable", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblSalesTaxPayable", LangText = "قابل ادائیگی سیلز ٹیکس", EntrySourceId = 0 }));

            // The total for current liabilities follows its two detail labels.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblTotalCurrentLiabilities", LangText = "Total Current Liabilities", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblTotalCurrentLiabilities", LangText = "کل قلیل مدتی ذمہ داریاں", EntrySourceId = 0 }));

            // The non-current liabilities group has a single detail label before its total.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblNonCurrentLiabilities", LangText = "Non Current Liabilities", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblNonCurrentLiabilities", LangText = "طویل مدتی ذمہ داریاں", EntrySourceId = 0 }));

            // The English text names loans and notes, while the id also contains "Bonds". The id
            // is used as it stands, and the stored text is the part that is displayed.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblLongTermLoansBondsNotesPayable", LangText = "Long Term Loans & Notes Payable", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblLongTermLoansBondsNotesPayable", LangText = "طویل مدتی قرض اور بانڈز", EntrySourceId = 0 }));

            // This total closes the liabilities side.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblTotalNonCurrentLiabilities", LangText = "Total Non Current Liabilities", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblTotalNonCurrentLiabilities", LangText = "کل طویل مدتی ذمہ داریاں", EntrySourceId = 0 }));

            // The owners' equity labels use an apostrophe. It needs no escaping inside a C#
            // double-quoted string and is stored as is.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblOwnerEquity", LangText = "Owners' Equity", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblOwnerEquity", LangText = "مالکان کا حصہ", EntrySourceId = 0 }));

            // lblOwnersCapital matches lblOwnerCapital further down in both languages, but it is a
            // separate key with a separate record.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblOwnersCapital", LangText = "Owners' Capital", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblOwnersCapital", LangText = "مالکان کا سرمایہ", EntrySourceId = 0 }));

            // Retained Earnings and Other Earnings are detail labels in the equity group, followed
            // by Owners' Withdrawals.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblRetainedEarnings", LangText = "Retained Earnings", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblRetainedEarnings", LangText = "آمدنیاں", EntrySourceId = 0 }));

            // The Other Earnings pair is like its neighbors. Its Urdu string has no space before
            // its last word, and it is stored that way.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblOtherEarnings", LangText = "Other Earnings", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblOtherEarnings", LangText = "دیگرآمدنیاں", EntrySourceId = 0 }));

            // lblOwnersWithdrawals has the same two strings as lblOwnerWidthdrawals further down.
            // Each id keeps its own spelling and its own records.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblOwnersWithdrawals", LangText = "Owners' Withdrawals", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblOwnersWithdrawals", LangText = "مالکان کا نکلوایا گیا سرمایہ", EntrySourceId = 0 }));

            // This total closes the equity group.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblTotalOwnerEquity", LangText = "Total Owners' Equity", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblTotalOwnerEquity", LangText = "مالکان کا کل سرمایہ", EntrySourceId = 0 }));

            // lblBalance and hdrBalance, added later, share the English text "Balance" but have
            // different Urdu strings. Editing one language in one id does not align the other.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblBalance", LangText = "Balance", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblBalance", LangText = "بقایا", EntrySourceId = 0 }));

            // The cash flow labels come in three groups (operating, investing, financing), each
            // opened by its own heading id and none with a total id. The net change label follows
            // them.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblCashflowFromOperatingActivities", LangText = "Cashflow From Operating Activities", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblCashflowFromOperatingActivities", LangText = "آپریٹنگ سرگرمیوں سے نقدی کے گردش", EntrySourceId = 0 }));

            // The Net Income label is distinct from lblNetProfitLoss, even though both appear
            // among the report labels.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblNetIncome", LangText = "Net Income", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblNetIncome", LangText = "خالص آمدنی", EntrySourceId = 0 }));

            // lblInventories, lblReceivables and lblPayables repeat texts already stored under the
            // lblAsset and lblLiability ids. Keeping both sets lets each be used and reworded on
            // its own.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblInventories", LangText = "Inventories", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblInventories", LangText = "انوینٹریز", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblReceivables", LangText = "Receivables", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblReceivables", LangText = "وصول کنندگان", EntrySourceId = 0 }));

            // lblPayables matches lblLiabilityPayables in both strings.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblPayables", LangText = "Payables", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblPayables", LangText = "ادائیگیاں", EntrySourceId = 0 }));

            // The investing group has a purchase label and a sale label for property, plant and
            // equipment.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblCashflowFromInvestingActivities", LangText = "Cashflow From Investing Activities", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblCashflowFromInvestingActivities", LangText = "سرمایہ کاری کی سرگرمیوں سے نقدی کے گردش", EntrySourceId = 0 }));

            // The ids use "Or" before PPE, while the text reads as a purchase of the items. The
            // text is stored as written, ampersand included.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblPurchaseOrPPE", LangText = "Purchase Properties, Plant & Equipment", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblPurchaseOrPPE", LangText = "جائیدادیں، مشینری اور سامان کی خریداری", EntrySourceId = 0 }));

            // The sale counterpart uses the same pattern and characters as the purchase label
            // above.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblSaleOrPPE", LangText = "Sale Properties, Plant & Equipment", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblSaleOrPPE", LangText = "جائیدادیں، مشینری اور سامان کی فروخت", EntrySourceId = 0 }));

            // The financing group has the owner capital and owner withdrawal labels.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblCashflowFromFinancingActivities", LangText = "Cashflow From Financing Activities", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblCashflowFromFinancingActivities", LangText = "مالیاتی سرگرمیوں سے نقدی کی گردش", EntrySourceId = 0 }));

            // lblOwnerCapital duplicates the strings of lblOwnersCapital. Both stay in the lists
            // as separate records.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblOwnerCapital", LangText = "Owners' Capital", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblOwnerCapital", LangText = "مالکان کا سرمایہ", EntrySourceId = 0 }));

            // lblOwnerWidthdrawals is stored with its spelling as given. Its strings match
            // lblOwnersWithdrawals.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblOwnerWidthdrawals", LangText = "Owners' Withdrawals", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblOwnerWidthdrawals", LangText = "مالکان کا نکلوایا گیا سرمایہ", EntrySourceId = 0 }));

            // The slash in "Increase/Decrease" is literal in both strings. This label closes the
            // cash flow entries.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblNetIncreaseOrDecreaseInCash", LangText = "Net Increase/Decrease In Cash", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblNetIncreaseOrDecreaseInCash", LangText = "نقد میں خالص اضافہ/کمی", EntrySourceId = 0 }));

            // hdrSerNo and hdrSer# give a long and a short column header. The '#' is part of the
            // id and the English text, so the key contains a non-letter character.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrSerNo", LangText = "Serial#", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrSerNo", LangText = "نمبرشمار", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrSer#", LangText = "Ser#", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrSer#", LangText = "نمبر", EntrySourceId = 0 }));

            // hdrDate is a general date header. hdrPurchaseDate and hdrExpiryDate are separate ids
            // for more specific dates.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrDate", LangText = "Date", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrDate", LangText = "تاریخ", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrPurchaseDate", LangText = "Purchase Date", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrPurchaseDate", LangText = "خریداری کی تاریخ", EntrySourceId = 0 }));

            // The PPE headers (code, name, serial) are three separate ids. hdrPPECode's English
            // text is just "Code".
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrPPECode", LangText = "Code", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrPPECode", LangText = "کوڈ", EntrySourceId = 0 }));

            // The English header is long compared with its neighbors. Nothing here limits the
            // length of a LangText string.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrPPEName", LangText = "Property, Plant Or Equipment Name", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrPPEName", LangText = "جائیداد، مشینری یا آلے کا نام", EntrySourceId = 0 }));

            // The slash in "Serial/Machine Number" is literal, and the Urdu string contains one
            // too.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrPPESerial", LangText = "Serial/Machine Number", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrPPESerial", LangText = "سیریل / مشین نمبر", EntrySourceId = 0 }));

            // The purchase and sale price headers are paired here. hdrNetSalePrice and
            // hdrNetUnitPrice are separate ids further down.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrPurchasePrice", LangText = "Purchase Price", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrPurchasePrice", LangText = "خریداری کی قیمت", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrSalePrice", LangText = "Sale Price", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrSalePrice", LangText = "فروخت کی قیمت", EntrySourceId = 0 }));

            // The item code and item name headers come before the unit, description, status and
            // price headers.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrItemCode", LangText = "Item Code", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrItemCode", LangText = "آئٹم کوڈ", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrItemName", LangText = "Item Name", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrItemName", LangText = "آئٹم کا نام", EntrySourceId = 0 }));

            // hdrUnitOfMeasure has a short counterpart, hdrUOM, further down. Their Urdu strings
            // differ.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrUnitOfMeasure", LangText = "Unit Of Measure", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrUnitOfMeasure", LangText = "پیمائش کی اکائی", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrDescription", LangText = "Description", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrDescription", LangText = "تفصیل", EntrySourceId = 0 }));

            // Status, Price and Office are single-word headers. Each is stored as its own EN/UR
            // pair.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrStatus", LangText = "Status", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrStatus", LangText = "حیثیت", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrPrice", LangText = "Price", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrPrice", LangText = "قیمت", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrOffice", LangText = "Office", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrOffice", LangText = "دفتر", EntrySourceId = 0 }));

            // hdrQuantity and hdrQty share the Urdu string and differ only in the English length.
            // The same long/short split appears with hdrDiscount/hdrDisc and
            // hdrItemTotal/hdrItmTot.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrQuantity", LangText = "Quantity", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrQuantity", LangText = "مقدار", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrQty", LangText = "Qty", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrQty", LangText = "مقدار", EntrySourceId = 0 }));

            // hdrDiscount and hdrDisc share the same Urdu string.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrDiscount", LangText = "Discount", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrDiscount", LangText = "رعائت", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrDisc", LangText = "Disc", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrDisc", LangText = "رعائت", EntrySourceId = 0 }));

            // hdrTax shares its Urdu string with lblTaxes and lblItemTax, and its English text
            // with lblItemTax.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrTax", LangText = "Tax", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrTax", LangText = "ٹیکس", EntrySourceId = 0 }));

            // hdrItemTotal keeps the word Item in both strings, while hdrItmTot, hdrTotal and
            // lblItemTotal all store just "Total".
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrItemTotal", LangText = "Item Total", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrItemTotal", LangText = "آئٹم کا کل", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrItmTot", LangText = "Total", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrItmTot", LangText = "کل", EntrySourceId = 0 }));

            // The demand and accept quantity headers are two ids with separate strings.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrDemandQuantity", LangText = "Demand Quantity", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrDemandQuantity", LangText = "مطلوبہ مقدار", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrAcceptQuantity", LangText = "Accept Quantity", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrAcceptQuantity", LangText = "قبول کر دہ مقدار", EntrySourceId = 0 }));

            // CASHIER uses the upper-case id style with no lbl or hdr prefix.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "CASHIER", LangText = "Cashier", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "CASHIER", LangText = "خزانچی", EntrySourceId = 0 }));

            // The available stock and reorder level headers sit between CASHIER and the order
            // number header.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrStockAvailable", LangText = "Available Stock", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrStockAvailable", LangText = "دستیاب اسٹاک", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrReOrderLevel", LangText = "Re Order Level", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrReOrderLevel", LangText = "دوبارہ آرڈر کی سطح", EntrySourceId = 0 }));

            // The period in "Order No." is part of the stored English text.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrOrderNo", LangText = "Order No.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrOrderNo", LangText = "آرڈر نمبر", EntrySourceId = 0 }));

            // The English text says "Net Unit Price". The Urdu string is kept as given.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrNetUnitPrice", LangText = "Net Unit Price", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrNetUnitPrice", LangText = "ایک آیٹم کی قیمت", EntrySourceId = 0 }));

            // hdrSaleDesk's Urdu string is written in Urdu script, as its text shows.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrSaleDesk", LangText = "Sale Desk", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrSaleDesk", LangText = "سیل ڈیسک", EntrySourceId = 0 }));

            // The id says Invoice, but the stored English text is "Sale Order Number". The
            // displayed text comes from LangText, so the two need not agree.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrInvoiceNumber", LangText = "Sale Order Number", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrInvoiceNumber", LangText = "فروخت آرڈر نمبر", EntrySourceId = 0 }));

            // The Customer header is separate from the lblCustomer… label ids further down.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrCustomer", LangText = "Customer", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrCustomer", LangText = "گاهک", EntrySourceId = 0 }));

            // hdrTotal stores the same English and Urdu strings as hdrItmTot and lblItemTotal.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrTotal", LangText = "Total", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrTotal", LangText = "کل", EntrySourceId = 0 }));

            // The unit price and unit tax headers are per-unit counterparts of the item total tax
            // header that follows them.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrUnitPrice", LangText = "Unit Price", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrUnitPrice", LangText = "اکائی کی قیمت", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrUnitTax", LangText = "Unit Tax", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrUnitTax", LangText = "اکائی کا ٹیکس", EntrySourceId = 0 }));

            // The Item Total Tax header is separate from hdrTotalTax further down, whose text is
            // just "Total Tax".
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrItemTotalTax", LangText = "Item Total Tax", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrItemTotalTax", LangText = "آئٹم کا کل ٹیکس", EntrySourceId = 0 }));

            // These four pairs (hdrDebit, hdrCredit, lblTotalDebits, lblTotalCredits) are the only
            // explicit entries that set Editable, to 1. Every other explicit record leaves it at
            // whatever LSTLanguageText holds when it is not set. Both halves of each pair set it,
            // so the EN and UR records for an id agree.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrDebit", LangText = "Debit", EntrySourceId = 0, Editable = 1 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrDebit", LangText = "ڈیبٹ", EntrySourceId = 0, Editable = 1 }));

            // The Credit header repeats the Editable = 1 setting of the Debit pair. Dropping it
            // from one list only would make the two records for this id differ.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrCredit", LangText = "Credit", EntrySourceId = 0, Editable = 1 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrCredit", LangText = "کریڈٹ", EntrySourceId = 0, Editable = 1 }));

            // The total debits and total credits labels also carry Editable = 1, on both the EN
            // and UR records.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblTotalDebits", LangText = "Total Debits", EntrySourceId = 0, Editable = 1 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblTotalDebits", LangText = "کل ڈیبٹ", EntrySourceId = 0, Editable = 1 }));

            // This pair is the last to set Editable. From here on, entries go back to the plain
            // pattern.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblTotalCredits", LangText = "Total Credits", EntrySourceId = 0, Editable = 1 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblTotalCredits", LangText = "کل کریڈٹ", EntrySourceId = 0, Editable = 1 }));

            // hdrAmount is a generic column header, distinct from lblTotalAmount added through
            // AddLangText at the end.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrAmount", LangText = "Amount", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrAmount", LangText = "رقم", EntrySourceId = 0 }));

            // The SALE_TAX_ ids hold sentence-style descriptions. Where a text ends with a period,
            // or the Urdu full stop, that mark is part of the stored string.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "SALE_TAX_PAID_ON_PURCHASES", LangText = "Sale Tax Paid On Purchases", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "SALE_TAX_PAID_ON_PURCHASES", LangText = "خریداری پر ادا کیا گیا سیل ٹیکس۔", EntrySourceId = 0 }));

            // In this pair both the English and Urdu strings end with a period mark, while the
            // English text of the pair above does not.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "SALE_TAX_LESS_PAID_ON_PURCHASES", LangText = "Sale Tax Less Paid On Purchases.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "SALE_TAX_LESS_PAID_ON_PURCHASES", LangText = "خریداری پر کم ادا کیا گیا سیل ٹیکس۔", EntrySourceId = 0 }));

            // The id SALE_TAX_ON_SALES is shorter than its text, which mentions tax received. The
            // id stays as it is.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "SALE_TAX_ON_SALES", LangText = "Sale Tax Received On Sales", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "SALE_TAX_ON_SALES", LangText = "فروخت پر وصول کیا گیا سیل ٹیکس", EntrySourceId = 0 }));

            // The period in "Govt." is part of the English text.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "SALE_TAX_PAID_TO_GOVT", LangText = "Sale Tax paid to Govt.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "SALE_TAX_PAID_TO_GOVT", LangText = "حکومت کو ادا کیا گیا ٹیکس۔", EntrySourceId = 0 }));

            // DISCOUNTS_LIST and the three …_LIST ids after it hold list titles. They use the
            // upper-case id style.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "DISCOUNTS_LIST", LangText = "Discounts List", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "DISCOUNTS_LIST", LangText = "رعایت کی فہرست", EntrySourceId = 0 }));

            // The customer sale orders list title is a separate id from hdrInvoiceNumber and its
            // sale order wording.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "CUSTOMER_SALE_ORDERS_LIST", LangText = "Customer Sale Orders List", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "CUSTOMER_SALE_ORDERS_LIST", LangText = "گاہک کی فروخت آرڈرز کی فہرست", EntrySourceId = 0 }));

            // The sale-order and purchase-order returns titles are two separate ids with distinct
            // strings.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "SALE_ORDERS_RETURNED_LIST", LangText = "Sale Orders Returned List", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "SALE_ORDERS_RETURNED_LIST", LangText = "فروخت آرڈر کی واپسی کی فہرست", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "PURCHASE_ORDERS_RETURNED_LIST", LangText = "Purchase Orders Returned List", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "PURCHASE_ORDERS_RETURNED_LIST", LangText = "خریداری کی واپسیوں کی فہرست", EntrySourceId = 0 }));

            // PURCHASED_INVENTORIES has no trailing period, unlike the sentence entries that
            // follow it.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "PURCHASED_INVENTORIES", LangText = "Purchased Merchandise", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "PURCHASED_INVENTORIES", LangText = "قابل فروخت اشیاء خریدی گئیں", EntrySourceId = 0 }));

            // The sentence ids from here to SALE_TAX_LESS_COLLECTED_FROM_CUSTOMERS each store a
            // full sentence. Both languages end with a period mark, except in the
            // DISCOUNT_COUPON_APPLIED pair, where only the English text does.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "PURCHASED_FROM_SUPPLIER", LangText = "Merchandise purchased from supplier.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "PURCHASED_FROM_SUPPLIER", LangText = "سپلائر سے تجارتی سامان خریدا گیا۔", EntrySourceId = 0 }));

            // The Urdu sentence here is shorter than the English one. Each language stores its own
            // full string.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "PAID_TO_SUPPLIER_AGAINST_PURCHASES", LangText = "Paid to supplier against purchases.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "PAID_TO_SUPPLIER_AGAINST_PURCHASES", LangText = "سپلائر کو ادائیگی کی گئی۔", EntrySourceId = 0 }));

            // RETURNED_TO_SUPPLIER is the counterpart of RETURNED_BY_CUSTOMER further down.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "RETURNED_TO_SUPPLIER", LangText = "Merchandise returned to supplier.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "RETURNED_TO_SUPPLIER", LangText = "سپلائر کو تجارتی سامان واپس کیا گیا۔", EntrySourceId = 0 }));

            // SOLD_TO_CUSTOMER is independent of SALE_AGINST_FX added through AddLangText, which
            // also describes a sale.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "SOLD_TO_CUSTOMER", LangText = "Merchandise sold to customer.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "SOLD_TO_CUSTOMER", LangText = "سامان گاہک کو فروخت کیا گیا۔", EntrySourceId = 0 }));

            // In this pair only the English string ends with a period; the Urdu string has none.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "DISCOUNT_COUPON_APPLIED", LangText = "Discount Coupon Applied.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "DISCOUNT_COUPON_APPLIED", LangText = "رعایتی کوپن لاگو کیا گیا", EntrySourceId = 0 }));

            // RETURNED_BY_CUSTOMER follows the same sentence pattern as RETURNED_TO_SUPPLIER.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "RETURNED_BY_CUSTOMER", LangText = "Merchandise returned by customer.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "RETURNED_BY_CUSTOMER", LangText = "سامان جو گاہک سے واپس لیا گیا۔", EntrySourceId = 0 }));

            // This entry pairs with SALE_TAX_LESS_PAID_ON_PURCHASES above. Both end in a period in
            // each language.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "SALE_TAX_LESS_COLLECTED_FROM_CUSTOMERS", LangText = "Sale Tax less collected from customer.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "SALE_TAX_LESS_COLLECTED_FROM_CUSTOMERS", LangText = "گاہک سے کم وصول کیا گیا سیل ٹیکس۔", EntrySourceId = 0 }));

            // hdrExpiryDate is a separate date header from hdrDate and hdrPurchaseDate.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrExpiryDate", LangText = "Expiry Date", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrExpiryDate", LangText = "میعاد کی تاریخ", EntrySourceId = 0 }));

            // lblTaxName, lblBefTax, lblItemTax and lblItemTotal form a run of tax-line labels.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblTaxName", LangText = "Tax Name", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblTaxName", LangText = "ٹیکس کا نام", EntrySourceId = 0 }));

            // The English text "Bef. Tax" is abbreviated and stored with its period.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblBefTax", LangText = "Bef. Tax", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblBefTax", LangText = "ٹیکس سے پہلے", EntrySourceId = 0 }));

            // lblItemTax stores the same two strings as hdrTax under a different key.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblItemTax", LangText = "Tax", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblItemTax", LangText = "ٹیکس", EntrySourceId = 0 }));

            // lblItemTotal stores the same two strings as hdrItmTot and hdrTotal.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblItemTotal", LangText = "Total", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblItemTotal", LangText = "کل", EntrySourceId = 0 }));

            // START_OF_DAY and END_OF_DAY have cash counterparts right after them. All four are
            // separate ids.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "START_OF_DAY", LangText = "Start of Day", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "START_OF_DAY", LangText = "دن کا آغاز", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "END_OF_DAY", LangText = "End of Day", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "END_OF_DAY", LangText = "دن کا اختتام", EntrySourceId = 0 }));

            // The cash labels add the word Cash to the day labels above. Each keeps its own Urdu
            // string.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "START_OF_DAY_CASH", LangText = "Start of Day Cash", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "START_OF_DAY_CASH", LangText = "دن کے آغاز کی رقم", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "END_OF_DAY_CASH", LangText = "End of Day Cash", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "END_OF_DAY_CASH", LangText = "دن کے اختتام کی رقم", EntrySourceId = 0 }));

            // hdrUOM is the short counterpart of hdrUnitOfMeasure. The English text is the
            // three-letter form.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrUOM", LangText = "UOM", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrUOM", LangText = "اکائی", EntrySourceId = 0 }));

            // The Stock and Purchase headers are one-word labels, separate from hdrStockAvailable
            // and hdrPurchasePrice.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrStock", LangText = "Stock", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrStock", LangText = "اسٹاک", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrPurchase", LangText = "Purchase", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrPurchase", LangText = "خریداری", EntrySourceId = 0 }));

            // hdrNetSalePrice pairs with the later lblTotalNetSalePrice, which is a separate total
            // label.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrNetSalePrice", LangText = "Net Sale Price", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrNetSalePrice", LangText = "خالص قیمت فروخت", EntrySourceId = 0 }));

            // Total Due, Total Paid and Total Unpaid are three independent headers. No value is
            // computed from them here.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrTotalDue", LangText = "Total Due", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrTotalDue", LangText = "کل واجب الادا", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrTotalPaid", LangText = "Total Paid", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrTotalPaid", LangText = "کل ادا کیا", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrTotalUnpaid", LangText = "Total Unpaid", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrTotalUnpaid", LangText = "کل غیر ادا شدہ", EntrySourceId = 0 }));

            // hdrDue is the single-word counterpart of hdrTotalDue. Its Urdu string is the last
            // part of that one.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrDue", LangText = "Due", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrDue", LangText = "واجب الادا", EntrySourceId = 0 }));

            // lblShortOrOverCash is separate from hdrShortOrOverQty, the last entry in this
            // method.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblShortOrOverCash", LangText = "Short Or Over Cash", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblShortOrOverCash", LangText = "نقدی میں کمی یا بیشی", EntrySourceId = 0 }));

            // hdrTaxableTotal and hdrTotalTax are headers. lblTotalTaxes further down is a
            // separate label with different English text.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrTaxableTotal", LangText = "Taxable Total", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrTaxableTotal", LangText = "قابل ٹیکس کل", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrTotalTax", LangText = "Total Tax", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrTotalTax", LangText = "کل ٹیکس", EntrySourceId = 0 }));

            // The day summary and end-of-day summary labels are two separate ids.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblSummaryOfDay", LangText = "Summary Of Day", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblSummaryOfDay", LangText = "دن کا خلاصہ", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblSummaryOfEndOfDay", LangText = "Summary Of End Of Day", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblSummaryOfEndOfDay", LangText = "دن کے اختتام کا خلاصہ", EntrySourceId = 0 }));

            // The lblTotal… labels from here to lblTotalNetSalePrice are total captions, separate
            // from the hdr ids with similar wording.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblTotalStockAvailable", LangText = "Total Stock Available", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblTotalStockAvailable", LangText = "کل دستیاب اسٹاک", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblTotalPurchasePrice", LangText = "Total Purchase Price", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblTotalPurchasePrice", LangText = "کل قیمت خریداری", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblTotalSalePrice", LangText = "Total Sale Price", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblTotalSalePrice", LangText = "کل قیمت فروخت", EntrySourceId = 0 }));

            // The id is singular, but the English text "Total Discounts" is plural. The stored
            // text is kept as written.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblTotalDiscount", LangText = "Total Discounts", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblTotalDiscount", LangText = "کل رعایات", EntrySourceId = 0 }));

            // lblTotalTaxes and hdrTotalTax have different English texts, "Total Taxes" and "Total
            // Tax".
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblTotalTaxes", LangText = "Total Taxes", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblTotalTaxes", LangText = "کل محصولات", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblTotalNetSalePrice", LangText = "Total Net Sale Price", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblTotalNetSalePrice", LangText = "کل خالص قیمت فروخت", EntrySourceId = 0 }));

            // The customer balance, account and address labels come in general and
            // customer-specific forms, each a separate id.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblCustomerBalance", LangText = "Customer Balance", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblCustomerBalance", LangText = "کسٹمر کا بیلنس", EntrySourceId = 0 }));

            // lblAccount and lblCustomerAccount share a word in Urdu but are stored as two full
            // strings.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblAccount", LangText = "Account", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblAccount", LangText = "کھاتہ", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblCustomerAccount", LangText = "Customer Account", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblCustomerAccount", LangText = "گاہک کا کھاتہ", EntrySourceId = 0 }));

            // lblAddress is a general label. lblCustomerAddress and lblDeliveryAddress are
            // separate ids for the specific cases.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblAddress", LangText = "Address", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblAddress", LangText = "پتہ", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblCustomerAddress", LangText = "Customer Address", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblCustomerAddress", LangText = "گاہک کا پتہ", EntrySourceId = 0 }));

            // The Urdu string for hdrActionByUser is stored as given.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrActionByUser", LangText = "Action By User", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrActionByUser", LangText = "صارف کا کام", EntrySourceId = 0 }));

            // hdrBalance and lblBalance share the English "Balance" but store different Urdu
            // strings.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrBalance", LangText = "Balance", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrBalance", LangText = "بقیہ", EntrySourceId = 0 }));

            // The Supplier header is separate from hdrSupplierName, added through AddLangText.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrSupplier", LangText = "Supplier", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrSupplier", LangText = "سپلائر", EntrySourceId = 0 }));

            // hdrTotalBalance and lblTotalBalance store identical English and Urdu strings under
            // two keys.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "hdrTotalBalance", LangText = "Total Balance", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "hdrTotalBalance", LangText = "کُل بقایا", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblTotalBalance", LangText = "Total Balance", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblTotalBalance", LangText = "کُل بقایا", EntrySourceId = 0 }));

            // The legal fee and penalties labels are added here, at the end of the explicit pairs,
            // rather than beside the other expense labels. They therefore come last among the
            // explicit entries in each list.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblLegalFee", LangText = "Legal Fee", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblLegalFee", LangText = "قانونی فیس", EntrySourceId = 0 }));

            // This is the last explicit pair. The explicit Adds above put 179 records in each of
            // the EN and UR lists.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "lblPenaltiesAndFines", LangText = "Penalties & Fines", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "lblPenaltiesAndFines", LangText = "جرمانہ", EntrySourceId = 0 }));

            // Each call from here passes the TextId, the English text, the Urdu text, the same
            // dictionary and 0. This replaces the two explicit Add calls used above. What is added
            // for these ids depends on AddLangText, so each call must pass the same dictionary to
            // reach the same lists.
            AddLangText("lblDeliveryAddress", "Delivery Address", "ترسیل کا پتہ", LangTextCommands, 0);
            AddLangText("lblRemarks", "Remarks", "ریمارکس", LangTextCommands, 0);
            AddLangText("lblComments", "Comments", "رائے/تبصرہ", LangTextCommands, 0);
            // The previous and current balance labels use the lblCustomer prefix in their ids, but
            // their texts do not mention the customer.
            AddLangText("lblCustomerPreviousBalance", "Previous Balance", "پچھلا بیلنس", LangTextCommands, 0);
            AddLangText("lblCustomerCurrentBalance", "Current Balance", "موجودہ بیلنس", LangTextCommands, 0);
            // lblPrintedOn is the third id with the "Printed On" text, after lblPrintDateTime and
            // PRINTED_ON.
            AddLangText("lblPrintedOn", "Printed On", "پرنٹ کی تاریخ", LangTextCommands, 0);
            AddLangText("hdrSupplierName", "Supplier Name", "سپلائر کا نام", LangTextCommands, 0);
            // hdrOrderType and hdrType are separate headers. The shorter one is not derived from
            // the longer.
            AddLangText("hdrOrderType", "Order Type", "آرڈر کی قسم", LangTextCommands, 0);
            AddLangText("hdrType", "Type", "کی قسم", LangTextCommands, 0);
            // The slash in "Date/Time" is part of both strings.
            AddLangText("lblDateTime", "Date/Time", "تاریخ/وقت", LangTextCommands, 0);
            AddLangText("lblTotalAmount", "Total Amount", "کل رقم", LangTextCommands, 0);
            // lblTransactionNumber is separate from hdrOrderNo and hdrInvoiceNumber.
            AddLangText("lblTransactionNumber", "Transaction Number", "ٹرانزیکشن نمبر", LangTextCommands, 0);
            AddLangText("hdrReference", "Reference", "حوالہ", LangTextCommands, 0);
            AddLangText("hdrNetPrice", "Net Price", "خالص قیمت", LangTextCommands, 0);
            // The billing and payment details headers are passed as two independent calls.
            AddLangText("hdrBillingDetails", "Billing Details", "بل کی تفصیلات", LangTextCommands, 0);
            AddLangText("hdrPaymentDetails", "Payment Details", "ادائیگی کی تفصیلات", LangTextCommands, 0);
            // SALE_AGINST_FX and PROPERTY_BILL_AGINST_FX are used exactly as spelled. Each is
            // passed once with its own pair of strings.
            AddLangText("SALE_AGINST_FX", "Merchandise sold against foreign exchange", "غیر ملکی کرنسی کے عوض فروخت", LangTextCommands, 0);
            AddLangText("PROPERTY_BILL_AGINST_FX", "Property Bill against foreign exchange", "زرمبادلہ کے خلاف پراپرٹی بل", LangTextCommands, 0);
            // The four …_SETTINGS ids hold titles for quotation, retail, restaurant and property
            // invoice settings.
            AddLangText("QUOTATION_SETTINGS", "Quotation Settings", "کوٹیشن کی ترتیبات", LangTextCommands, 0);
            AddLangText("RETAIL_INVOICE_SETTINGS", "Retail Invoice Settings", "ریٹیل انوائس کی ترتیبات", LangTextCommands, 0);
            AddLangText("RESTU_INVOICE_SETTINGS", "Restaurant Invoice Settings", "ریستوران انوائس کی ترتیبات", LangTextCommands, 0);
            AddLangText("PROPERTY_INVOICE_SETTINGS", "Property Invoice Settings", "پراپرٹی انوائس کی ترتیبات", LangTextCommands, 0);
            // hdrLaybyStock and hdrShortOrOverQty are the last two entries, so they end up after
            // every other text this method adds.
            AddLangText("hdrLaybyStock", "Layby Stock", "قسطوں پر اشیاء کا سٹاک", LangTextCommands, 0);
            AddLangText("hdrShortOrOverQty", "Short/Over Quantity", "سٹاک میں کمی یا بیشی", LangTextCommands, 0);
        }
    }
}
