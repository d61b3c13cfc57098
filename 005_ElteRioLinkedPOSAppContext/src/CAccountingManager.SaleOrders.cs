/*
 * Turns one sale order view model into general-ledger rows and queues them, along with coupon
 * status updates, on the caller's DbEntityList. A GrandTotal of zero or more takes the sale path
 * and a negative GrandTotal takes the return path. Both paths post, in this order: the customer
 * and Sales rows, any discount, tax grouped by ledger account, the payment rows, and cost rows.
 * The cost rows are derived from the SaleOrderItems rows already queued in the same list. Every
 * row shares one transaction number, the order's day, office, desk, creator and creation date, and
 * points back to the order through the SALE_ORDER source type and SaleOrderIdPK.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;

namespace ElteRio.LinkedPOS.AppContext
{
    public sealed partial class CAccountingManager
    {
        /// <summary>
        /// Static entry point that returns nothing. Each row built below reads
        /// NextEntrySequenceNumber once, so rows get their sequence numbers in the order they are
        /// constructed. The method only calls Insert and Update on _DbEntities and issues no save
        /// of its own, so the rows take effect only when the caller commits that list. It also
        /// writes CostOfGoodsSold back onto _SaleOrder whenever a positive goods-sold total is
        /// found, so the view model is changed as a side effect.
        /// </summary>
        public static void CreateSaleOrderLedgerEntries(VMSaleOrder _SaleOrder, DbEntityList _DbEntities, long _TransactionNumber = -1)
        {
            // A null order produces no rows at all. The method returns silently rather than
            // throwing, and being void, it gives the caller no sign that nothing was posted.
            if (_SaleOrder == null) return;

            // Without a target list there is nowhere to queue rows, so the method also returns
            // silently here, before any transaction number is drawn or any context is opened.
            if (_DbEntities == null) return;

            // This context is used only to look up issued discount coupons by instrument number in
            // the two coupon branches. It is disposed when the method ends, while the coupon
            // entities it hands back are passed to _DbEntities for update.
            using (DbContext.CDbContext _DbContext = new DbContext.CDbContext())
            {
                // Every row of one call carries this number. With the default of -1, or any value
                // of zero or below, a fresh number is taken from NextTransactionNumber. A caller
                // that passes, say, 1234 gets 1234 on every row, which lets several postings share
                // one transaction.
                long? _TransactionNo = _TransactionNumber;
                if (_TransactionNo <= 0)
                    _TransactionNo = NextTransactionNumber;

                // The sign of GrandTotal picks the path: zero and above is handled as a sale,
                // anything below zero as a return. For example, GrandTotal 95 posts a sale with
                // amounts as they stand, while GrandTotal -40 posts a return whose customer and
                // Sales amounts are turned positive through Math.Abs.
                if (_SaleOrder.GrandTotal >= 0)
                {
                    #region Sales

                    //Debit Customer AR and Credit Sale

                    var _AccountLedgerDebitAccount = new DbContext.LedgerGeneral()
                    {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = _SaleOrder.AccountIdFK,
                        StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        TransactionNumber = (long)_TransactionNo,
                        EntryDescription = CLocale.GetTextByName("SOLD_TO_CUSTOMER", "Merchandise sold to customer."),
                        PaymentMode = _SaleOrder.PaymentModeIdFK,
                        Debit = _SaleOrder.GrandTotal,
                        Credit = 0m,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                        LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,

                        OfficeIdFK = _SaleOrder.OfficeIdFK,
                        SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,

                        CreatedBy = _SaleOrder.CreatedBy,
                        CreatedDate = _SaleOrder.CreatedDate,
                    };

                    // The customer row above debits the order's own account with the full
                    // GrandTotal and starts with the general sale text. For an order whose status
                    // is LAYBYCOMPLETED, that text is swapped for the layby text before the row is
                    // queued.
                    if (_SaleOrder.SaleOrderStatusIdFK == (int)enSaleOrderStatus.LAYBYCOMPLETED)
                    {
                        _AccountLedgerDebitAccount.EntryDescription = CLocale.GetTextByName("LAYBY_COMPETED", "Layby Completed");
                    }

                    // Queued first, so the customer debit takes the first entry sequence number
                    // read in this call.
                    _DbEntities.Insert(_AccountLedgerDebitAccount);

                    // Sales is credited with OrderSubTotal rather than GrandTotal. With a subtotal
                    // of 100, a discount of 10 and an invoice tax of 5, a grand total of 95 leaves
                    // debits of 95 + 10 and credits of 100 + 5, both coming to 105.
                    var _AccountLedgerCreditAccount = new DbContext.LedgerGeneral()
                    {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = IntegrationKit.POSConstants.ACCOUNT_Sales.AccountIdPK,
                        StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        TransactionNumber = (long)_TransactionNo,
                        EntryDescription = CLocale.GetTextByName("SOLD_TO_CUSTOMER", "Merchandise sold to customer."),
                        Debit = 0m,
                        Credit = _SaleOrder.OrderSubTotal,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                        LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                        PaymentMode = _SaleOrder.PaymentModeIdFK,
                        OfficeIdFK = _SaleOrder.OfficeIdFK,
                        SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,

                        CreatedBy = _SaleOrder.CreatedBy,
                        CreatedDate = _SaleOrder.CreatedDate,
                    };

                    // Same layby text swap as for the customer row, so both halves of the sale
                    // pair carry matching descriptions.
                    if (_SaleOrder.SaleOrderStatusIdFK == (int)enSaleOrderStatus.LAYBYCOMPLETED)
                    {
                        _AccountLedgerCreditAccount.EntryDescription = CLocale.GetTextByName("LAYBY_COMPETED", "Layby Completed");
                    }

                    // Queued straight after the customer debit, which keeps the sale pair adjacent
                    // in the list and in sequence numbers.
                    _DbEntities.Insert(_AccountLedgerCreditAccount);

                    // Only a positive GrandDiscountAmount posts anything; a zero or negative
                    // discount adds no row on this path.
                    if (_SaleOrder.GrandDiscountAmount > 0)
                    {
                        // Having at least one applied coupon changes only the row's description.
                        // Both branches debit the Sale Discounts account with the whole
                        // GrandDiscountAmount, whatever the coupons' own values, and a null coupon
                        // list is handled like an empty one.
                        if (_SaleOrder.AppliedDiscountCouponsList != null && _SaleOrder.AppliedDiscountCouponsList.Count > 0)
                        {
                            //Debit Discount because of coupon / Credit Customer AR Discount
                            var _AccountLedgerCreditSaleDiscountCoupon = new DbContext.LedgerGeneral()
                            {
                                LedgerIdPK = Guid.NewGuid().ToString(),
                                AccountIdFK = IntegrationKit.POSConstants.ACCOUNT_Sale_Discounts.AccountIdPK,
                                StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                                EntrySequenceNumber = NextEntrySequenceNumber,
                                TransactionNumber = (long)_TransactionNo,
                                EntryDescription = CLocale.GetTextByName("DISCOUNT_COUPON_APPLIED", "Discount Coupon Applied."),
                                PaymentMode = _SaleOrder.PaymentModeIdFK,
                                Debit = _SaleOrder.GrandDiscountAmount,
                                Credit = 0m,
                                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                                LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                                OfficeIdFK = _SaleOrder.OfficeIdFK,
                                SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                                CreatedBy = _SaleOrder.CreatedBy,
                                CreatedDate = _SaleOrder.CreatedDate,
                            };
                            // One row per order, not one per coupon: two applied coupons still
                            // produce a single debit of GrandDiscountAmount.
                            _DbEntities.Insert(_AccountLedgerCreditSaleDiscountCoupon);
                        }
                        else
                        {
                            //Debit Discount Account / Credit Customer AR Discount

                            var _AccountLedgerSalesDiscount = new DbContext.LedgerGeneral()
                            {
                                LedgerIdPK = Guid.NewGuid().ToString(),
                                AccountIdFK = IntegrationKit.POSConstants.ACCOUNT_Sale_Discounts.AccountIdPK,
                                StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                                EntrySequenceNumber = NextEntrySequenceNumber,
                                TransactionNumber = (long)_TransactionNo,
                                EntryDescription = CLocale.GetTextByName("SOLD_TO_CUSTOMER", "Merchandise sold to customer."),
                                PaymentMode = _SaleOrder.PaymentModeIdFK,
                                Debit = _SaleOrder.GrandDiscountAmount,
                                Credit = 0m,
                                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                                LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                                OfficeIdFK = _SaleOrder.OfficeIdFK,
                                SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                                CreatedBy = _SaleOrder.CreatedBy,
                                CreatedDate = _SaleOrder.CreatedDate,
                            };
                            // A discount with no coupon behind it is posted to the same Sale
                            // Discounts account as a coupon discount, under the general sale
                            // description.
                            _DbEntities.Insert(_AccountLedgerSalesDiscount);
                        }
                    }

                    // Tax rows are built only when the order-level GrandTaxAmount is positive.
                    // Individual tax lines are then grouped by the ledger account they post to, so
                    // each account gets one posting per group rather than one per tax line.
                    if (_SaleOrder.GrandTaxAmount > 0)
                    {
                        // Tax lines of items whose price includes tax, keyed by the ledger account
                        // id each line posts to. Each group of this map is posted as a credit and
                        // a debit of the same total.
                        Dictionary<string, List<VMTaxDefinitionSold>> _TaxAccountMap = new Dictionary<string, List<VMTaxDefinitionSold>>();
                        // Tax lines of items whose price excludes tax, together with invoice-level
                        // taxes, keyed the same way. Each group of this map is posted as a single
                        // one-sided row.
                        Dictionary<string, List<VMTaxDefinitionSold>> _TaxAccountMap_Invoice = new Dictionary<string, List<VMTaxDefinitionSold>>();
                        // SoldItems is enumerated directly here, so it must be non-null whenever
                        // GrandTaxAmount is positive; null entries inside it are skipped on the
                        // next line.
                        foreach (VMSaleOrderItemSold _ItemSold in _SaleOrder.SoldItems)
                        {
                            // Items with a null or empty AppliedTaxRuleList contribute nothing.
                            // The null-conditional makes a null list compare as not greater than
                            // zero, so it falls out of the test.
                            if (_ItemSold != null && _ItemSold.AppliedTaxRuleList?.Count > 0)
                            {
                                // Only bit 0 of PriceInclusiveTaxes is tested, so a value of 1 or
                                // 3 counts as tax-inclusive while 2 does not. An item whose Item
                                // is null takes the else branch and is handled as tax-exclusive.
                                if (_ItemSold.Item != null && (_ItemSold.Item.PriceInclusiveTaxes & 1) == 1)
                                {
                                    foreach (VMTaxDefinitionSold _TaxApplied in _ItemSold.AppliedTaxRuleList)
                                    {
                                        // On the sale path an item's tax line is kept only when
                                        // its calculated amount is positive; zero and negative
                                        // lines are dropped before grouping.
                                        if (_TaxApplied.TotalTaxAmountCalculated > 0m)
                                        {
                                            // Each tax line posts to the standard Sales Tax
                                            // Payable account unless its TaxDefinition names a
                                            // non-blank account of its own.
                                            string _AccountId = POSConstants.ACCOUNT_Sales_Tax_Payable.AccountIdPK;
                                            if (_TaxApplied.TaxDefinition != null && !string.IsNullOrWhiteSpace(_TaxApplied.TaxDefinition.AccountIdFK))
                                            {
                                                // A null, empty or whitespace-only AccountIdFK
                                                // counts as unset and leaves the default account in
                                                // place.
                                                _AccountId = _TaxApplied.TaxDefinition.AccountIdFK;
                                            }
                                            // The first line for an account creates its list and
                                            // later lines for that account are appended to it.
                                            // Dictionary keys compare case-sensitively, so two
                                            // definitions whose account ids differ only by case
                                            // end up in separate groups.
                                            if (!_TaxAccountMap.ContainsKey(_AccountId))
                                            {
                                                _TaxAccountMap[_AccountId] = new List<VMTaxDefinitionSold>();
                                            }
                                            _TaxAccountMap[_AccountId].Add(_TaxApplied);
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (VMTaxDefinitionSold _TaxApplied in _ItemSold.AppliedTaxRuleList)
                                    {
                                        // Same positive-only filter for tax-exclusive items, but
                                        // these lines go to the invoice map instead.
                                        if (_TaxApplied.TotalTaxAmountCalculated > 0m)
                                        {
                                            string _AccountId = POSConstants.ACCOUNT_Sales_Tax_Payable.AccountIdPK;
                                            if (_TaxApplied.TaxDefinition != null && !string.IsNullOrWhiteSpace(_TaxApplied.TaxDefinition.AccountIdFK))
                                            {
                                                _AccountId = _TaxApplied.TaxDefinition.AccountIdFK;
                                            }
                                            // Exclusive item taxes share groups with the
                                            // invoice-level taxes added below, so one row per
                                            // account covers both sources.
                                            if (!_TaxAccountMap_Invoice.ContainsKey(_AccountId))
                                            {
                                                _TaxAccountMap_Invoice[_AccountId] = new List<VMTaxDefinitionSold>();
                                            }
                                            _TaxAccountMap_Invoice[_AccountId].Add(_TaxApplied);
                                        }
                                    }
                                }
                            }
                        }
                        // Invoice-level taxes are added only when that list is non-empty; a null
                        // list is skipped through the null-conditional.
                        if (_SaleOrder.AppliedInvoiceTaxRuleList?.Count > 0)
                        {
                            foreach (VMTaxDefinitionSold _TaxApplied in _SaleOrder.AppliedInvoiceTaxRuleList)
                            {
                                // Unlike item taxes on this path, invoice taxes are kept whenever
                                // they are non-zero. A negative invoice tax can therefore enter
                                // the invoice map and lower, or even reverse, that account's
                                // total.
                                if (_TaxApplied.TotalTaxAmountCalculated != 0)
                                {
                                    // Account resolution follows the same rule as for item taxes:
                                    // the default payable account unless the definition supplies a
                                    // non-blank account id.
                                    string _AccountId = POSConstants.ACCOUNT_Sales_Tax_Payable.AccountIdPK;
                                    if (_TaxApplied.TaxDefinition != null && !string.IsNullOrWhiteSpace(_TaxApplied.TaxDefinition.AccountIdFK))
                                    {
                                        _AccountId = _TaxApplied.TaxDefinition.AccountIdFK;
                                    }
                                    if (!_TaxAccountMap_Invoice.ContainsKey(_AccountId))
                                    {
                                        _TaxAccountMap_Invoice[_AccountId] = new List<VMTaxDefinitionSold>();
                                    }
                                    _TaxAccountMap_Invoice[_AccountId].Add(_TaxApplied);
                                }
                            }
                        }
                        // Posts the inclusive-tax groups, one pair of rows per account.
                        if (_TaxAccountMap.Count > 0)
                        {
                            foreach (string _AccountId in _TaxAccountMap.Keys)
                            {
                                // Every list here holds at least one line, since each list is
                                // created only just before its first Add.
                                if (_TaxAccountMap[_AccountId].Count > 0)
                                {
                                    // Sums the group's calculated amounts. For example, two
                                    // inclusive lines of 1.50 and 2.25 under one account give
                                    // 3.75.
                                    decimal _TotalTaxAmount = 0.0m;
                                    foreach (VMTaxDefinitionSold _TaxApplied in _TaxAccountMap[_AccountId])
                                    {
                                        _TotalTaxAmount += _TaxApplied.TotalTaxAmountCalculated;
                                    }
                                    // A positive total credits and then debits the same account by
                                    // that total, so the account's net change for inclusive tax is
                                    // zero while both sides are still recorded.
                                    if (_TotalTaxAmount > 0m)
                                    {
                                        // The description names the default payable account; for
                                        // any other account it names the tax definition of the
                                        // group's first line instead. Ids are compared ignoring
                                        // case here, so an id that differs from the default only
                                        // by case still gets the default account name.
                                        string _EntryDescription = $"{CLocale.GetTextByName("SALE_TAX_COLLECTED_FROM_CUSTOMERS", "Sale Tax collected from customer.")} ({POSConstants.ACCOUNT_Sales_Tax_Payable.AccountName})";
                                        if (string.Compare(_AccountId, POSConstants.ACCOUNT_Sales_Tax_Payable.AccountIdPK, true) != 0)
                                        {
                                            // Index 0 exists because every group holds at least
                                            // one line. Its TaxDefinition is non-null because a
                                            // key other than the default can only come from a
                                            // line's own TaxDefinition.AccountIdFK.
                                            _EntryDescription = $"{CLocale.GetTextByName("SALE_TAX_COLLECTED_FROM_CUSTOMERS", "Sale Tax collected from customer.")} ({_TaxAccountMap[_AccountId][0].TaxDefinition.TaxDefinitionName})";
                                        }

                                        //Debit AR Tax / Credit Tax Payable

                                        var _AccountLedgerCreditSaleTaxPayable = new DbContext.LedgerGeneral()
                                        {
                                            LedgerIdPK = Guid.NewGuid().ToString(),
                                            AccountIdFK = _AccountId,
                                            StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                                            EntrySequenceNumber = NextEntrySequenceNumber,
                                            TransactionNumber = (long)_TransactionNo,
                                            EntryDescription = _EntryDescription,
                                            PaymentMode = _SaleOrder.PaymentModeIdFK,
                                            Debit = 0m,
                                            Credit = _TotalTaxAmount,
                                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                                            LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                                            OfficeIdFK = _SaleOrder.OfficeIdFK,
                                            SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                                            CreatedBy = _SaleOrder.CreatedBy,
                                            CreatedDate = _SaleOrder.CreatedDate,
                                        };
                                        // Credit half of the pair; the debit below uses the same
                                        // account, amount and description.
                                        _DbEntities.Insert(_AccountLedgerCreditSaleTaxPayable);

                                        var _AccountLedgerDebitSaleTaxPayable = new DbContext.LedgerGeneral()
                                        {
                                            LedgerIdPK = Guid.NewGuid().ToString(),
                                            AccountIdFK = _AccountId,
                                            StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                                            EntrySequenceNumber = NextEntrySequenceNumber,
                                            TransactionNumber = (long)_TransactionNo,
                                            EntryDescription = _EntryDescription,
                                            PaymentMode = _SaleOrder.PaymentModeIdFK,
                                            Debit = _TotalTaxAmount,
                                            Credit = 0.0m,
                                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                                            LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                                            OfficeIdFK = _SaleOrder.OfficeIdFK,
                                            SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                                            CreatedBy = _SaleOrder.CreatedBy,
                                            CreatedDate = _SaleOrder.CreatedDate,
                                        };
                                        // Debit half of the pair: a 3.75 group yields Credit 3.75
                                        // followed by Debit 3.75 on one account, both under the
                                        // same transaction number.
                                        _DbEntities.Insert(_AccountLedgerDebitSaleTaxPayable);
                                    }
                                    else if (_TotalTaxAmount < 0)
                                    {
                                        //Debit Customer AR / Credit Tax Payable

                                        string _EntryDescription = $"{CLocale.GetTextByName("SALE_TAX_RETURNED_TO_CUSTOMERS", "Sale Tax returned to customers")} ({POSConstants.ACCOUNT_Sales_Tax_Payable.AccountName})";
                                        if (string.Compare(_AccountId, POSConstants.ACCOUNT_Sales_Tax_Payable.AccountIdPK, true) != 0)
                                        {
                                            _EntryDescription = $"{CLocale.GetTextByName("SALE_TAX_RETURNED_TO_CUSTOMERS", "Sale Tax returned to customers")} ({_TaxAccountMap[_AccountId][0].TaxDefinition.TaxDefinitionName})";
                                        }

                                        var _AccountLedgerCreditSaleTaxPayable = new DbContext.LedgerGeneral()
                                        {
                                            LedgerIdPK = Guid.NewGuid().ToString(),
                                            AccountIdFK = _AccountId,
                                            StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                                            EntrySequenceNumber = NextEntrySequenceNumber,
                                            TransactionNumber = (long)_TransactionNo,
                                            EntryDescription = _EntryDescription,
                                            PaymentMode = _SaleOrder.PaymentModeIdFK,
                                            Debit = Math.Abs(_TotalTaxAmount),
                                            Credit = 0,
                                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                                            LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                                            OfficeIdFK = _SaleOrder.OfficeIdFK,
                                            SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                                            CreatedBy = _SaleOrder.CreatedBy,
                                            CreatedDate = _SaleOrder.CreatedDate,
                                        };
                                        _DbEntities.Insert(_AccountLedgerCreditSaleTaxPayable);

                                        var _AccountLedgerDebitSaleTaxPayable = new DbContext.LedgerGeneral()
                                        {
                                            LedgerIdPK = Guid.NewGuid().ToString(),
                                            AccountIdFK = _AccountId,
                                            StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                                            EntrySequenceNumber = NextEntrySequenceNumber,
                                            TransactionNumber = (long)_TransactionNo,
                                            EntryDescription = _EntryDescription,
                                            PaymentMode = _SaleOrder.PaymentModeIdFK,
                                            Debit = 0,
                                            Credit = Math.Abs(_TotalTaxAmount),
                                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                                            LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                                            OfficeIdFK = _SaleOrder.OfficeIdFK,
                                            SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                                            CreatedBy = _SaleOrder.CreatedBy,
                                            CreatedDate = _SaleOrder.CreatedDate,
                                        };
                                        _DbEntities.Insert(_AccountLedgerDebitSaleTaxPayable);
                                    }
                                }
                            }
                        }

                        // Posts the invoice map, made of exclusive item taxes plus invoice-level
                        // taxes, as one row per account whose lines sum to a non-zero total. A
                        // group that sums to exactly zero posts nothing.
                        if (_TaxAccountMap_Invoice.Count > 0)
                        {
                            foreach (string _AccountId in _TaxAccountMap_Invoice.Keys)
                            {
                                if (_TaxAccountMap_Invoice[_AccountId].Count > 0)
                                {
                                    // Sums lines of mixed sign. An exclusive item tax of 6 and an
                                    // invoice tax of -2 under one account give 4, posted as a
                                    // single credit of 4.
                                    decimal _TotalTaxAmount = 0.0m;
                                    foreach (VMTaxDefinitionSold _TaxApplied in _TaxAccountMap_Invoice[_AccountId])
                                    {
                                        _TotalTaxAmount += _TaxApplied.TotalTaxAmountCalculated;
                                    }
                                    // A positive total becomes a single credit to the tax account;
                                    // no debit row is built for it in this block.
                                    if (_TotalTaxAmount > 0m)
                                    {
                                        string _EntryDescription = $"{CLocale.GetTextByName("SALE_TAX_COLLECTED_FROM_CUSTOMERS", "Sale Tax collected from customer.")} ({POSConstants.ACCOUNT_Sales_Tax_Payable.AccountName})";
                                        if (string.Compare(_AccountId, POSConstants.ACCOUNT_Sales_Tax_Payable.AccountIdPK, true) != 0)
                                        {
                                            // Same naming rule as the inclusive groups, taking the
                                            // definition name from the first line of this map's
                                            // group.
                                            _EntryDescription = $"{CLocale.GetTextByName("SALE_TAX_COLLECTED_FROM_CUSTOMERS", "Sale Tax collected from customer.")} ({_TaxAccountMap_Invoice[_AccountId][0].TaxDefinition.TaxDefinitionName})";
                                        }

                                        //Credit Tax Payable

                                        var _AccountLedgerCreditSaleTaxPayable = new DbContext.LedgerGeneral()
                                        {
                                            LedgerIdPK = Guid.NewGuid().ToString(),
                                            AccountIdFK = _AccountId,
                                            StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                                            EntrySequenceNumber = NextEntrySequenceNumber,
                                            TransactionNumber = (long)_TransactionNo,
                                            EntryDescription = _EntryDescription,
                                            PaymentMode = _SaleOrder.PaymentModeIdFK,
                                            Debit = 0m,
                                            Credit = _TotalTaxAmount,
                                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                                            LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                                            OfficeIdFK = _SaleOrder.OfficeIdFK,
                                            SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                                            CreatedBy = _SaleOrder.CreatedBy,
                                            CreatedDate = _SaleOrder.CreatedDate,
                                        };
                                        // One credit per account, queued in the order the
                                        // dictionary enumerates its keys.
                                        _DbEntities.Insert(_AccountLedgerCreditSaleTaxPayable);
                                    }
                                    else if (_TotalTaxAmount < 0)
                                    {
                                        //Debit Tax Payable

                                        string _EntryDescription = $"{CLocale.GetTextByName("SALE_TAX_RETURNED_TO_CUSTOMERS", "Sale Tax returned to customers")} ({POSConstants.ACCOUNT_Sales_Tax_Payable.AccountName})";
                                        // A negative total, reachable here through negative
                                        // invoice taxes, posts a single debit of its absolute
                                        // value. A total of -2 becomes Debit 2 under the
                                        // returned-tax description.
                                        if (string.Compare(_AccountId, POSConstants.ACCOUNT_Sales_Tax_Payable.AccountIdPK, true) != 0)
                                        {
                                            _EntryDescription = $"{CLocale.GetTextByName("SALE_TAX_RETURNED_TO_CUSTOMERS", "Sale Tax returned to customers")} ({_TaxAccountMap_Invoice[_AccountId][0].TaxDefinition.TaxDefinitionName})";
                                        }

                                        var _AccountLedgerCreditSaleTaxPayable = new DbContext.LedgerGeneral()
                                        {
                                            LedgerIdPK = Guid.NewGuid().ToString(),
                                            AccountIdFK = _AccountId,
                                            StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                                            EntrySequenceNumber = NextEntrySequenceNumber,
                                            TransactionNumber = (long)_TransactionNo,
                                            EntryDescription = _EntryDescription,
                                            PaymentMode = _SaleOrder.PaymentModeIdFK,
                                            Debit = Math.Abs(_TotalTaxAmount),
                                            Credit = 0,
                                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                                            LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                                            OfficeIdFK = _SaleOrder.OfficeIdFK,
                                            SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                                            CreatedBy = _SaleOrder.CreatedBy,
                                            CreatedDate = _SaleOrder.CreatedDate,
                                        };
                                        // No credit row is paired with this debit in this block.
                                        _DbEntities.Insert(_AccountLedgerCreditSaleTaxPayable);
                                    }
                                }
                            }
                        }
                    }

                    // Payment rows are built only when PaidSettled is positive, so an order with
                    // nothing settled skips them. PaymentInfoList is then enumerated directly and
                    // must be non-null.
                    if (_SaleOrder.PaidSettled > 0)
                    {
                        // Every payment in the list is posted, including one whose SettledAmount
                        // is zero, because there is no per-payment amount check.
                        foreach (VMPaymentInfo _PaymentInfo in _SaleOrder.PaymentInfoList)
                        {
                            // A coupon payment debits Coupon Discounts and credits the customer
                            // account for its settled amount.
                            if (_PaymentInfo.PaymentMode == (int)enPaymentMode.COUPON)
                            {
                                //Debit Discount / Credit Customer AR
                                var _AccountLedgerCreditCouponDiscount = new DbContext.LedgerGeneral()
                                {
                                    LedgerIdPK = Guid.NewGuid().ToString(),
                                    AccountIdFK = IntegrationKit.POSConstants.ACCOUNT_Coupon_Discounts.AccountIdPK,
                                    StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                                    EntrySequenceNumber = NextEntrySequenceNumber,
                                    TransactionNumber = (long)_TransactionNo,
                                    EntryDescription = CLocale.GetTextByName("SOLD_TO_CUSTOMER", "Merchandise sold to customer."),
                                    PaymentMode = _SaleOrder.PaymentModeIdFK,
                                    Debit = _PaymentInfo.SettledAmount,
                                    Credit = 0m,
                                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                                    LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                                    OfficeIdFK = _SaleOrder.OfficeIdFK,
                                    SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                                    InstrumentNumber = _PaymentInfo.InstrumentNumber,
                                    InstrumentIssueDate = _PaymentInfo.InstrumentIssueDate,
                                    InstrumentExpiryDate = _PaymentInfo.InstrumentExpiryDate,
                                    ApprovalDateTime = _PaymentInfo.ApprovalDateTime,
                                    ApprovalAuthority = CClientContext.Current.LinkedPOS.CurrentUser.FullName,
                                    CreatedBy = _SaleOrder.CreatedBy,
                                    CreatedDate = _SaleOrder.CreatedDate,
                                };
                                // On a coupon row, the approval authority is the current user's
                                // full name taken from CClientContext rather than the payment's
                                // own ApprovalAuthority. CClientContext.Current and its LinkedPOS
                                // user therefore have to be set whenever a coupon is paid.
                                _DbEntities.Insert(_AccountLedgerCreditCouponDiscount);

                                //Check the coupon issued and mark it as used
                                DbContext.DiscountCouponsIssued _DiscountCouponIssued = null;
                                // Looks the issued coupon up by the payment's InstrumentNumber,
                                // passing null as the first argument. The result comes back
                                // through the ref variable, which starts as null and is checked
                                // right after.
                                _DbContext.GetDiscountCouponIssued(null, _PaymentInfo.InstrumentNumber, ref _DiscountCouponIssued);
                                // When no issued coupon is found, the ledger rows above are still
                                // posted and only the status update is skipped.
                                if (_DiscountCouponIssued != null)
                                {
                                    // The coupon is marked APPLIED, and both the modified and the
                                    // applied fields are stamped with the order's creator and
                                    // creation date rather than the current clock. This keeps the
                                    // coupon record in step with the dates on the ledger rows.
                                    _DiscountCouponIssued.DiscountCouponStatusIdFK = (int)enDiscountCouponStatus.APPLIED;

                                    _DiscountCouponIssued.ModifiedDate = _SaleOrder.CreatedDate;
                                    _DiscountCouponIssued.ModifiedBy = _SaleOrder.CreatedBy;

                                    _DiscountCouponIssued.AppliedDate = _SaleOrder.CreatedDate;
                                    _DiscountCouponIssued.AppliedBy = _SaleOrder.CreatedBy;

                                    // Queued on the same list as the ledger rows rather than saved
                                    // through _DbContext.
                                    _DbEntities.Update(_DiscountCouponIssued);
                                }
                            }
                            else
                            {
                                //Debit Payment / Credit Customer AR
                                var _AccountLedgerDebitPayment = new DbContext.LedgerGeneral()
                                {
                                    LedgerIdPK = Guid.NewGuid().ToString(),
                                    AccountIdFK = AccountTypeMap[(enPaymentMode)_PaymentInfo.PaymentMode],
                                    StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                                    EntrySequenceNumber = NextEntrySequenceNumber,
                                    TransactionNumber = (long)_TransactionNo,
                                    EntryDescription = CLocale.GetTextByName("SOLD_TO_CUSTOMER", "Merchandise sold to customer."),
                                    PaymentMode = _SaleOrder.PaymentModeIdFK,
                                    Debit = _PaymentInfo.SettledAmount,
                                    Credit = 0m,
                                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                                    LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                                    OfficeIdFK = _SaleOrder.OfficeIdFK,
                                    SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                                    CardOrBankOrVoucherName = _PaymentInfo.CardOrBankOrVoucherName,
                                    NameOnCardOrAccountTitle = _PaymentInfo.NameOnCardOrAccountTitle,
                                    CardOrAccountNumber = _PaymentInfo.CardOrAccountNumber,
                                    InstrumentNumber = _PaymentInfo.InstrumentNumber,
                                    InstrumentIssueDate = _PaymentInfo.InstrumentIssueDate,
                                    InstrumentExpiryDate = _PaymentInfo.InstrumentExpiryDate,
                                    InstrumentAmount = _PaymentInfo.InstrumentAmount,
                                    ApprovalNumber = _PaymentInfo.ApprovalNumber,
                                    ApprovalDateTime = _PaymentInfo.ApprovalDateTime,
                                    ApprovalAuthority = _PaymentInfo.ApprovalAuthority,
                                    CreatedBy = _SaleOrder.CreatedBy,
                                    CreatedDate = _SaleOrder.CreatedDate,
                                };
                                // The debit account comes from casting the payment mode to
                                // enPaymentMode and reading AccountTypeMap, so each non-coupon
                                // mode in use must be mapped there. The card, bank, instrument and
                                // approval details are copied onto this row only and not onto the
                                // customer credit.
                                _DbEntities.Insert(_AccountLedgerDebitPayment);
                            }

                            // Every payment, a coupon included, credits the customer account for its
                            // SettledAmount; a non-coupon payment also debits its payment account above.
                            var _AccountLedgerCreditCustomer = new DbContext.LedgerGeneral()
                            {
                                LedgerIdPK = Guid.NewGuid().ToString(),
                                AccountIdFK = _SaleOrder.AccountIdFK,
                                StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                                EntrySequenceNumber = NextEntrySequenceNumber,
                                TransactionNumber = (long)_TransactionNo,
                                EntryDescription = CLocale.GetTextByName("SOLD_TO_CUSTOMER", "Merchandise sold to customer."),
                                PaymentMode = _SaleOrder.PaymentModeIdFK,
                                Debit = 0m,
                                Credit = _PaymentInfo.SettledAmount,
                                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                                LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                                OfficeIdFK = _SaleOrder.OfficeIdFK,
                                SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                                CreatedBy = _SaleOrder.CreatedBy,
                                CreatedDate = _SaleOrder.CreatedDate,
                            };
                            // For example, a cash payment of 60 and a coupon of 35 give Debit 60
                            // on the account mapped for cash and Debit 35 on Coupon Discounts,
                            // followed by customer credits of 60 and 35.
                            _DbEntities.Insert(_AccountLedgerCreditCustomer);
                        }
                    }

                    // Cost totals are not read from the view model. They are summed from the
                    // SaleOrderItems rows the caller has already queued in _DbEntities, so if
                    // those rows are queued after this call, no cost rows are posted.
                    decimal _TotalCostOfGoodsSold = 0m;
                    decimal _TotalCostOfItemsExpense = 0m;
                    // The scan walks every queued entity, including the ledger rows added above,
                    // and keeps only SaleOrderItems. The enAction each entity is queued with is
                    // not checked.
                    foreach (KeyValuePair<DbContext.ILinkedPOSDbEntity, enAction> _DbEntityAction in _DbEntities)
                    {
                        if (_DbEntityAction.Key is DbContext.SaleOrderItems)
                        {
                            DbContext.SaleOrderItems _SaleOrderItems = (DbContext.SaleOrderItems)_DbEntityAction.Key;

                            // The item is read through the cache's indexer here, whereas the
                            // return path uses TryGetValue; a null result is handled on the next
                            // line.
                            VMItem _ItemSold = CAppCache.INSTANCE.AllSellableItemsAndProductsById[_SaleOrderItems.ItemIdFK];
                            // Non-stock items add their AverageItemTotalNetCost to the expense
                            // total. Everything else counts as cost of goods sold on this path,
                            // including service items and items the cache returns as null.
                            if (_ItemSold != null && _ItemSold.ItemType == (int)enItemType.ItemNonStock)
                            {
                                _TotalCostOfItemsExpense += _SaleOrderItems.AverageItemTotalNetCost;
                            }
                            else
                            {
                                _TotalCostOfGoodsSold += _SaleOrderItems.AverageItemTotalNetCost;
                            }
                        }
                    }

                    // Only a positive total is posted and written back to the view model. A zero
                    // or negative total leaves _SaleOrder.CostOfGoodsSold as it was.
                    if (_TotalCostOfGoodsSold > 0)
                    {
                        _SaleOrder.CostOfGoodsSold = _TotalCostOfGoodsSold;

                        var _AccountLedgerDebitCostOfGoods = new DbContext.LedgerGeneral()
                        {
                            LedgerIdPK = Guid.NewGuid().ToString(),
                            AccountIdFK = IntegrationKit.POSConstants.ACCOUNT_Cost_Of_Goods_And_Services_Sold.AccountIdPK,
                            StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                            EntrySequenceNumber = NextEntrySequenceNumber,
                            TransactionNumber = (long)_TransactionNo,
                            EntryDescription = CLocale.GetTextByName("SOLD_TO_CUSTOMER", "Merchandise sold to customer."),
                            Debit = _TotalCostOfGoodsSold,
                            Credit = 0m,
                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                            LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                            PaymentMode = _SaleOrder.PaymentModeIdFK,
                            OfficeIdFK = _SaleOrder.OfficeIdFK,
                            SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                            CreatedBy = _SaleOrder.CreatedBy,
                            CreatedDate = _SaleOrder.CreatedDate,
                        };

                        // Layby text swap, as for the sale pair.
                        if (_SaleOrder.SaleOrderStatusIdFK == (int)enSaleOrderStatus.LAYBYCOMPLETED)
                        {
                            _AccountLedgerDebitCostOfGoods.EntryDescription = CLocale.GetTextByName("LAYBY_COMPETED", "Layby Completed");
                        }

                        // Debit to Cost of Goods and Services Sold, paired with the Inventories
                        // credit below. A total cost of 42 gives Debit 42 and Credit 42.
                        _DbEntities.Insert(_AccountLedgerDebitCostOfGoods);

                        var _AccountLedgerCreditCostOfGoods = new DbContext.LedgerGeneral()
                        {
                            LedgerIdPK = Guid.NewGuid().ToString(),
                            AccountIdFK = IntegrationKit.POSConstants.ACCOUNT_Inventories.AccountIdPK,
                            StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                            EntrySequenceNumber = NextEntrySequenceNumber,
                            TransactionNumber = (long)_TransactionNo,
                            EntryDescription = CLocale.GetTextByName("SOLD_TO_CUSTOMER", "Merchandise sold to customer."),
                            Debit = 0m,
                            Credit = _TotalCostOfGoodsSold,
                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                            LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                            PaymentMode = _SaleOrder.PaymentModeIdFK,
                            OfficeIdFK = _SaleOrder.OfficeIdFK,
                            SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                            CreatedBy = _SaleOrder.CreatedBy,
                            CreatedDate = _SaleOrder.CreatedDate,
                        };

                        // The Inventories row gets the same layby text swap, so both cost rows
                        // read alike.
                        if (_SaleOrder.SaleOrderStatusIdFK == (int)enSaleOrderStatus.LAYBYCOMPLETED)
                        {
                            _AccountLedgerCreditCostOfGoods.EntryDescription = CLocale.GetTextByName("LAYBY_COMPETED", "Layby Completed");
                        }

                        // Credit to Inventories for the same total, closing the cost pair.
                        _DbEntities.Insert(_AccountLedgerCreditCostOfGoods);

                    }

                    // Non-stock item cost is posted as a credit to the Cash account and a debit to
                    // Non-Stock Item Purchases, both for the summed expense total.
                    if (_TotalCostOfItemsExpense > 0)
                    {
                        // The row built here credits the Cash account, whatever its variable name
                        // suggests.
                        var _AccountLedgerDebitAdminisExpenses = new DbContext.LedgerGeneral()
                        {
                            LedgerIdPK = Guid.NewGuid().ToString(),
                            AccountIdFK = IntegrationKit.POSConstants.ACCOUNT_Cash.AccountIdPK,
                            StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                            EntrySequenceNumber = NextEntrySequenceNumber,
                            TransactionNumber = (long)_TransactionNo,
                            EntryDescription = CLocale.GetTextByName("ITEM_NON_STOCK_PURCHASE_EXPENSE", "Item (Non-Stock) Purchase Expense"),
                            PaymentMode = _SaleOrder.PaymentModeIdFK,
                            Debit = 0m,
                            Credit = _TotalCostOfItemsExpense,
                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                            LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                            OfficeIdFK = _SaleOrder.OfficeIdFK,
                            SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                            CreatedBy = _SaleOrder.CreatedBy,
                            CreatedDate = _SaleOrder.CreatedDate,
                        };

                        // Layby text swap for the Cash row.
                        if (_SaleOrder.SaleOrderStatusIdFK == (int)enSaleOrderStatus.LAYBYCOMPLETED)
                        {
                            _AccountLedgerDebitAdminisExpenses.EntryDescription = CLocale.GetTextByName("LAYBY_COMPETED", "Layby Completed");
                        }

                        // Queued before its Non-Stock Item Purchases counterpart.
                        _DbEntities.Insert(_AccountLedgerDebitAdminisExpenses);

                        // The row built here debits Non-Stock Item Purchases with the same total,
                        // so a non-stock cost of 8 gives Credit 8 on Cash and Debit 8 on
                        // purchases.
                        var _AccountLedgerCreditCostOfGoods = new DbContext.LedgerGeneral()
                        {
                            LedgerIdPK = Guid.NewGuid().ToString(),
                            AccountIdFK = IntegrationKit.POSConstants.ACCOUNT_Items_NonStock_Purchases.AccountIdPK,
                            StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                            EntrySequenceNumber = NextEntrySequenceNumber,
                            TransactionNumber = (long)_TransactionNo,
                            EntryDescription = CLocale.GetTextByName("ITEM_NON_STOCK_PURCHASE_EXPENSE", "Item (Non-Stock) Purchase Expense"),
                            PaymentMode = _SaleOrder.PaymentModeIdFK,
                            Debit = _TotalCostOfItemsExpense,
                            Credit = 0m,
                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                            LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                            OfficeIdFK = _SaleOrder.OfficeIdFK,
                            SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                            CreatedBy = _SaleOrder.CreatedBy,
                            CreatedDate = _SaleOrder.CreatedDate,
                        };

                        // Layby text swap for the purchases row.
                        if (_SaleOrder.SaleOrderStatusIdFK == (int)enSaleOrderStatus.LAYBYCOMPLETED)
                        {
                            _AccountLedgerCreditCostOfGoods.EntryDescription = CLocale.GetTextByName("LAYBY_COMPETED", "Layby Completed");
                        }

                        // Last row of the sale path.
                        _DbEntities.Insert(_AccountLedgerCreditCostOfGoods);

                    }

                    #endregion
                }
                else
                {
                    #region Sale Return

                    // Start of the return path. The customer account is credited with the absolute
                    // GrandTotal, so -40 becomes Credit 40. Unlike the sale path, no return row
                    // gets the layby description.
                    var _AccountLedgerDebitAccount = new DbContext.LedgerGeneral()
                    {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = _SaleOrder.AccountIdFK,
                        StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        TransactionNumber = (long)_TransactionNo,
                        EntryDescription = CLocale.GetTextByName("SOLD_TO_CUSTOMER", "Merchandise sold to customer."),
                        PaymentMode = _SaleOrder.PaymentModeIdFK,
                        Debit = 0m,
                        Credit = Math.Abs(_SaleOrder.GrandTotal),
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                        LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                        OfficeIdFK = _SaleOrder.OfficeIdFK,
                        SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                        CreatedBy = _SaleOrder.CreatedBy,
                        CreatedDate = _SaleOrder.CreatedDate,
                    };

                    // Queued first on this path, as the customer row is on the sale path.
                    _DbEntities.Insert(_AccountLedgerDebitAccount);

                    // Sales is debited with the absolute OrderSubTotal, the opposite side from the
                    // sale-path credit; a subtotal of -45 gives Debit 45.
                    var _AccountLedgerCreditAccount = new DbContext.LedgerGeneral()
                    {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = IntegrationKit.POSConstants.ACCOUNT_Sales.AccountIdPK,
                        StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        TransactionNumber = (long)_TransactionNo,
                        EntryDescription = CLocale.GetTextByName("SOLD_TO_CUSTOMER", "Merchandise sold to customer."),
                        Debit = Math.Abs(_SaleOrder.OrderSubTotal),
                        Credit = 0m,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                        LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                        PaymentMode = _SaleOrder.PaymentModeIdFK,
                        OfficeIdFK = _SaleOrder.OfficeIdFK,
                        SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                        CreatedBy = _SaleOrder.CreatedBy,
                        CreatedDate = _SaleOrder.CreatedDate,
                    };
                    // Queued straight after the customer credit.
                    _DbEntities.Insert(_AccountLedgerCreditAccount);


                    // The discount keeps the sale path's sign test and amount. A positive
                    // GrandDiscountAmount is posted as a debit to Sale Discounts with no Math.Abs,
                    // and a zero or negative one adds nothing.
                    if (_SaleOrder.GrandDiscountAmount > 0)
                    {
                        // As on the sale path, applied coupons change only the row's description,
                        // not its account or amount.
                        if (_SaleOrder.AppliedDiscountCouponsList != null && _SaleOrder.AppliedDiscountCouponsList.Count > 0)
                        {
                            //Debit Customer AR Discount / Credit Discount because of coupon

                            var _AccountLedgerCreditSaleDiscountCoupon = new DbContext.LedgerGeneral()
                            {
                                LedgerIdPK = Guid.NewGuid().ToString(),
                                AccountIdFK = IntegrationKit.POSConstants.ACCOUNT_Sale_Discounts.AccountIdPK,
                                StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                                EntrySequenceNumber = NextEntrySequenceNumber,
                                TransactionNumber = (long)_TransactionNo,
                                EntryDescription = CLocale.GetTextByName("DISCOUNT_COUPON_APPLIED", "Discount Coupon Applied."),
                                PaymentMode = _SaleOrder.PaymentModeIdFK,
                                Debit = _SaleOrder.GrandDiscountAmount,
                                Credit = 0m,
                                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                                LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                                OfficeIdFK = _SaleOrder.OfficeIdFK,
                                SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                                CreatedBy = _SaleOrder.CreatedBy,
                                CreatedDate = _SaleOrder.CreatedDate,
                            };
                            // One row for the whole order discount, however many coupons were
                            // applied.
                            _DbEntities.Insert(_AccountLedgerCreditSaleDiscountCoupon);
                        }
                        else
                        {
                            //Debit Customer AR / Credit Discount

                            var _AccountLedgerSalesDiscount = new DbContext.LedgerGeneral()
                            {
                                LedgerIdPK = Guid.NewGuid().ToString(),
                                AccountIdFK = IntegrationKit.POSConstants.ACCOUNT_Sale_Discounts.AccountIdPK,
                                StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                                EntrySequenceNumber = NextEntrySequenceNumber,
                                TransactionNumber = (long)_TransactionNo,
                                EntryDescription = CLocale.GetTextByName("SOLD_TO_CUSTOMER", "Merchandise sold to customer."),
                                PaymentMode = _SaleOrder.PaymentModeIdFK,
                                Debit = _SaleOrder.GrandDiscountAmount,
                                Credit = 0m,
                                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                                LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                                OfficeIdFK = _SaleOrder.OfficeIdFK,
                                SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                                CreatedBy = _SaleOrder.CreatedBy,
                                CreatedDate = _SaleOrder.CreatedDate,
                            };
                            // Posted under the general sale description when no coupon was
                            // applied.
                            _DbEntities.Insert(_AccountLedgerSalesDiscount);
                        }
                    }

                    // Return tax rows need a negative GrandTaxAmount; a return with zero or
                    // positive tax skips the whole tax block.
                    if (_SaleOrder.GrandTaxAmount < 0)
                    {
                        // Tax-inclusive groups, built as on the sale path.
                        Dictionary<string, List<VMTaxDefinitionSold>> _TaxAccountMap = new Dictionary<string, List<VMTaxDefinitionSold>>();
                        // Tax-exclusive item taxes and invoice-level taxes, built as on the sale
                        // path.
                        Dictionary<string, List<VMTaxDefinitionSold>> _TaxAccountMap_Invoice = new Dictionary<string, List<VMTaxDefinitionSold>>();
                        // SoldItems must be non-null here as well, since it is enumerated
                        // directly.
                        foreach (VMSaleOrderItemSold _ItemSold in _SaleOrder.SoldItems)
                        {
                            if (_ItemSold != null && _ItemSold.AppliedTaxRuleList?.Count > 0)
                            {
                                // Same bit-0 test as the sale path; a null Item counts as
                                // tax-exclusive.
                                if (_ItemSold.Item != null && (_ItemSold.Item.PriceInclusiveTaxes & 1) == 1)
                                {
                                    foreach (VMTaxDefinitionSold _TaxApplied in _ItemSold.AppliedTaxRuleList)
                                    {
                                        // On the return path, an item's tax line is kept whenever
                                        // it is non-zero, so negative item taxes are grouped too.
                                        if (_TaxApplied.TotalTaxAmountCalculated != 0)
                                        {
                                            // Same account resolution: the definition's own
                                            // non-blank account, otherwise Sales Tax Payable.
                                            string _AccountId = POSConstants.ACCOUNT_Sales_Tax_Payable.AccountIdPK;
                                            if (_TaxApplied.TaxDefinition != null && !string.IsNullOrWhiteSpace(_TaxApplied.TaxDefinition.AccountIdFK))
                                            {
                                                _AccountId = _TaxApplied.TaxDefinition.AccountIdFK;
                                            }
                                            if (!_TaxAccountMap.ContainsKey(_AccountId))
                                            {
                                                _TaxAccountMap[_AccountId] = new List<VMTaxDefinitionSold>();
                                            }
                                            _TaxAccountMap[_AccountId].Add(_TaxApplied);
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (VMTaxDefinitionSold _TaxApplied in _ItemSold.AppliedTaxRuleList)
                                    {
                                        // Same non-zero filter for tax-exclusive items, feeding
                                        // the invoice map.
                                        if (_TaxApplied.TotalTaxAmountCalculated != 0)
                                        {
                                            string _AccountId = POSConstants.ACCOUNT_Sales_Tax_Payable.AccountIdPK;
                                            if (_TaxApplied.TaxDefinition != null && !string.IsNullOrWhiteSpace(_TaxApplied.TaxDefinition.AccountIdFK))
                                            {
                                                _AccountId = _TaxApplied.TaxDefinition.AccountIdFK;
                                            }
                                            if (!_TaxAccountMap_Invoice.ContainsKey(_AccountId))
                                            {
                                                _TaxAccountMap_Invoice[_AccountId] = new List<VMTaxDefinitionSold>();
                                            }
                                            _TaxAccountMap_Invoice[_AccountId].Add(_TaxApplied);
                                        }
                                    }
                                }
                            }
                        }
                        // Invoice-level taxes are added only when the list is non-empty.
                        if (_SaleOrder.AppliedInvoiceTaxRuleList?.Count > 0)
                        {
                            foreach (VMTaxDefinitionSold _TaxApplied in _SaleOrder.AppliedInvoiceTaxRuleList)
                            {
                                // Non-zero invoice taxes of either sign are grouped.
                                if (_TaxApplied.TotalTaxAmountCalculated != 0)
                                {
                                    string _AccountId = POSConstants.ACCOUNT_Sales_Tax_Payable.AccountIdPK;
                                    if (_TaxApplied.TaxDefinition != null && !string.IsNullOrWhiteSpace(_TaxApplied.TaxDefinition.AccountIdFK))
                                    {
                                        _AccountId = _TaxApplied.TaxDefinition.AccountIdFK;
                                    }
                                    if (!_TaxAccountMap_Invoice.ContainsKey(_AccountId))
                                    {
                                        _TaxAccountMap_Invoice[_AccountId] = new List<VMTaxDefinitionSold>();
                                    }
                                    _TaxAccountMap_Invoice[_AccountId].Add(_TaxApplied);
                                }
                            }
                        }

                        // Posts the inclusive groups; each account's lines are summed first.
                        if (_TaxAccountMap.Count > 0)
                        {
                            foreach (string _AccountId in _TaxAccountMap.Keys)
                            {
                                if (_TaxAccountMap[_AccountId].Count > 0)
                                {
                                    decimal _TotalTaxAmount = 0.0m;
                                    foreach (VMTaxDefinitionSold _TaxApplied in _TaxAccountMap[_AccountId])
                                    {
                                        // For example, inclusive lines of -1 and -2 under one
                                        // account give -3.
                                        _TotalTaxAmount += _TaxApplied.TotalTaxAmountCalculated;
                                    }
                                    // A positive group posts a credit and then a debit of its
                                    // total on the same account.
                                    if (_TotalTaxAmount > 0m)
                                    {
                                        string _EntryDescription = $"{CLocale.GetTextByName("SALE_TAX_COLLECTED_FROM_CUSTOMERS", "Sale Tax collected from customer.")} ({POSConstants.ACCOUNT_Sales_Tax_Payable.AccountName})";
                                        // Default account name unless the group's account differs,
                                        // ignoring case, in which case the first line's tax
                                        // definition name is used.
                                        if (string.Compare(_AccountId, POSConstants.ACCOUNT_Sales_Tax_Payable.AccountIdPK, true) != 0)
                                        {
                                            _EntryDescription = $"{CLocale.GetTextByName("SALE_TAX_COLLECTED_FROM_CUSTOMERS", "Sale Tax collected from customer.")} ({_TaxAccountMap[_AccountId][0].TaxDefinition.TaxDefinitionName})";
                                        }

                                        //Debit AR Tax / Credit Tax Payable

                                        var _AccountLedgerCreditSaleTaxPayable = new DbContext.LedgerGeneral()
                                        {
                                            LedgerIdPK = Guid.NewGuid().ToString(),
                                            AccountIdFK = _AccountId,
                                            StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                                            EntrySequenceNumber = NextEntrySequenceNumber,
                                            TransactionNumber = (long)_TransactionNo,
                                            EntryDescription = _EntryDescription,
                                            PaymentMode = _SaleOrder.PaymentModeIdFK,
                                            Debit = 0m,
                                            Credit = _TotalTaxAmount,
                                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                                            LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                                            OfficeIdFK = _SaleOrder.OfficeIdFK,
                                            SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                                            CreatedBy = _SaleOrder.CreatedBy,
                                            CreatedDate = _SaleOrder.CreatedDate,
                                        };
                                        // Credit half of the positive pair.
                                        _DbEntities.Insert(_AccountLedgerCreditSaleTaxPayable);

                                        var _AccountLedgerDebitSaleTaxPayable = new DbContext.LedgerGeneral()
                                        {
                                            LedgerIdPK = Guid.NewGuid().ToString(),
                                            AccountIdFK = _AccountId,
                                            StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                                            EntrySequenceNumber = NextEntrySequenceNumber,
                                            TransactionNumber = (long)_TransactionNo,
                                            EntryDescription = _EntryDescription,
                                            PaymentMode = _SaleOrder.PaymentModeIdFK,
                                            Debit = _TotalTaxAmount,
                                            Credit = 0.0m,
                                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                                            LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                                            OfficeIdFK = _SaleOrder.OfficeIdFK,
                                            SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                                            CreatedBy = _SaleOrder.CreatedBy,
                                            CreatedDate = _SaleOrder.CreatedDate,
                                        };
                                        // Debit half of the positive pair, same account and
                                        // amount.
                                        _DbEntities.Insert(_AccountLedgerDebitSaleTaxPayable);
                                    }
                                    else if (_TotalTaxAmount < 0)
                                    {
                                        //Debit Customer AR / Credit Tax Payable

                                        string _EntryDescription = $"{CLocale.GetTextByName("SALE_TAX_RETURNED_TO_CUSTOMERS", "Sale Tax returned to customers")} ({POSConstants.ACCOUNT_Sales_Tax_Payable.AccountName})";
                                        // A negative group posts a debit and then a credit of its
                                        // absolute value on the same account. A total of -3 gives
                                        // Debit 3 and then Credit 3, so the account nets to zero
                                        // just as in the positive case.
                                        if (string.Compare(_AccountId, POSConstants.ACCOUNT_Sales_Tax_Payable.AccountIdPK, true) != 0)
                                        {
                                            // The first line's TaxDefinition is non-null for any
                                            // non-default key, because that key came from the
                                            // definition.
                                            _EntryDescription = $"{CLocale.GetTextByName("SALE_TAX_RETURNED_TO_CUSTOMERS", "Sale Tax returned to customers")} ({_TaxAccountMap[_AccountId][0].TaxDefinition.TaxDefinitionName})";
                                        }

                                        var _AccountLedgerCreditSaleTaxPayable = new DbContext.LedgerGeneral()
                                        {
                                            LedgerIdPK = Guid.NewGuid().ToString(),
                                            AccountIdFK = _AccountId,
                                            StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                                            EntrySequenceNumber = NextEntrySequenceNumber,
                                            TransactionNumber = (long)_TransactionNo,
                                            EntryDescription = _EntryDescription,
                                            PaymentMode = _SaleOrder.PaymentModeIdFK,
                                            Debit = Math.Abs(_TotalTaxAmount),
                                            Credit = 0,
                                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                                            LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                                            OfficeIdFK = _SaleOrder.OfficeIdFK,
                                            SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                                            CreatedBy = _SaleOrder.CreatedBy,
                                            CreatedDate = _SaleOrder.CreatedDate,
                                        };
                                        // Debit half, using the absolute value of the total.
                                        _DbEntities.Insert(_AccountLedgerCreditSaleTaxPayable);

                                        var _AccountLedgerDebitSaleTaxPayable = new DbContext.LedgerGeneral()
                                        {
                                            LedgerIdPK = Guid.NewGuid().ToString(),
                                            AccountIdFK = _AccountId,
                                            StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                                            EntrySequenceNumber = NextEntrySequenceNumber,
                                            TransactionNumber = (long)_TransactionNo,
                                            EntryDescription = _EntryDescription,
                                            PaymentMode = _SaleOrder.PaymentModeIdFK,
                                            Debit = 0,
                                            Credit = Math.Abs(_TotalTaxAmount),
                                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                                            LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                                            OfficeIdFK = _SaleOrder.OfficeIdFK,
                                            SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                                            CreatedBy = _SaleOrder.CreatedBy,
                                            CreatedDate = _SaleOrder.CreatedDate,
                                        };
                                        // Credit half, same account and absolute amount.
                                        _DbEntities.Insert(_AccountLedgerDebitSaleTaxPayable);
                                    }
                                }
                            }
                        }

                        // Posts the invoice map, one one-sided row per account with a non-zero
                        // total.
                        if (_TaxAccountMap_Invoice.Count > 0)
                        {
                            foreach (string _AccountId in _TaxAccountMap_Invoice.Keys)
                            {
                                if (_TaxAccountMap_Invoice[_AccountId].Count > 0)
                                {
                                    decimal _TotalTaxAmount = 0.0m;
                                    foreach (VMTaxDefinitionSold _TaxApplied in _TaxAccountMap_Invoice[_AccountId])
                                    {
                                        // For example, an exclusive item tax of -4 and an invoice
                                        // tax of -1 under one account give -5.
                                        _TotalTaxAmount += _TaxApplied.TotalTaxAmountCalculated;
                                    }
                                    // A positive total, possible when the grouped lines sum above
                                    // zero, becomes a single credit to the tax account.
                                    if (_TotalTaxAmount > 0m)
                                    {
                                        string _EntryDescription = $"{CLocale.GetTextByName("SALE_TAX_COLLECTED_FROM_CUSTOMERS", "Sale Tax collected from customer.")} ({POSConstants.ACCOUNT_Sales_Tax_Payable.AccountName})";
                                        if (string.Compare(_AccountId, POSConstants.ACCOUNT_Sales_Tax_Payable.AccountIdPK, true) != 0)
                                        {
                                            _EntryDescription = $"{CLocale.GetTextByName("SALE_TAX_COLLECTED_FROM_CUSTOMERS", "Sale Tax collected from customer.")} ({_TaxAccountMap_Invoice[_AccountId][0].TaxDefinition.TaxDefinitionName})";
                                        }

                                        //Credit Tax Payable

                                        var _AccountLedgerCreditSaleTaxPayable = new DbContext.LedgerGeneral()
                                        {
                                            LedgerIdPK = Guid.NewGuid().ToString(),
                                            AccountIdFK = _AccountId,
                                            StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                                            EntrySequenceNumber = NextEntrySequenceNumber,
                                            TransactionNumber = (long)_TransactionNo,
                                            EntryDescription = _EntryDescription,
                                            PaymentMode = _SaleOrder.PaymentModeIdFK,
                                            Debit = 0m,
                                            Credit = _TotalTaxAmount,
                                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                                            LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                                            OfficeIdFK = _SaleOrder.OfficeIdFK,
                                            SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                                            CreatedBy = _SaleOrder.CreatedBy,
                                            CreatedDate = _SaleOrder.CreatedDate,
                                        };
                                        // Single credit, with no paired debit in this block.
                                        _DbEntities.Insert(_AccountLedgerCreditSaleTaxPayable);
                                    }
                                    else if (_TotalTaxAmount < 0)
                                    {
                                        //Debit Tax Payable

                                        string _EntryDescription = $"{CLocale.GetTextByName("SALE_TAX_RETURNED_TO_CUSTOMERS", "Sale Tax returned to customers")} ({POSConstants.ACCOUNT_Sales_Tax_Payable.AccountName})";
                                        // A negative total becomes a single debit of its absolute
                                        // value under the returned-tax description: -5 gives Debit
                                        // 5 on the tax account, with no paired credit built here.
                                        if (string.Compare(_AccountId, POSConstants.ACCOUNT_Sales_Tax_Payable.AccountIdPK, true) != 0)
                                        {
                                            _EntryDescription = $"{CLocale.GetTextByName("SALE_TAX_RETURNED_TO_CUSTOMERS", "Sale Tax returned to customers")} ({_TaxAccountMap_Invoice[_AccountId][0].TaxDefinition.TaxDefinitionName})";
                                        }

                                        var _AccountLedgerCreditSaleTaxPayable = new DbContext.LedgerGeneral()
                                        {
                                            LedgerIdPK = Guid.NewGuid().ToString(),
                                            AccountIdFK = _AccountId,
                                            StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                                            EntrySequenceNumber = NextEntrySequenceNumber,
                                            TransactionNumber = (long)_TransactionNo,
                                            EntryDescription = _EntryDescription,
                                            PaymentMode = _SaleOrder.PaymentModeIdFK,
                                            Debit = Math.Abs(_TotalTaxAmount),
                                            Credit = 0,
                                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                                            LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                                            OfficeIdFK = _SaleOrder.OfficeIdFK,
                                            SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                                            CreatedBy = _SaleOrder.CreatedBy,
                                            CreatedDate = _SaleOrder.CreatedDate,
                                        };
                                        // Last tax row on the return path.
                                        _DbEntities.Insert(_AccountLedgerCreditSaleTaxPayable);
                                    }
                                }
                            }
                        }
                    }

                    // Return payment rows need a negative PaidSettled, and PaymentInfoList must
                    // then be non-null.
                    if (_SaleOrder.PaidSettled < 0)
                    {
                        // Every payment in the list is posted, with no per-payment amount check.
                        foreach (VMPaymentInfo _PaymentInfo in _SaleOrder.PaymentInfoList)
                        {
                            // A coupon refund posts SettledAmount as it is, without Math.Abs, as a
                            // debit to Coupon Discounts. Unlike the sale path, no customer row is
                            // built for a coupon payment here.
                            if (_PaymentInfo.PaymentMode == (int)enPaymentMode.COUPON)
                            {
                                //Debit Discount / Credit Customer AR
                                var _AccountLedgerCreditCouponDiscount = new DbContext.LedgerGeneral()
                                {
                                    LedgerIdPK = Guid.NewGuid().ToString(),
                                    AccountIdFK = IntegrationKit.POSConstants.ACCOUNT_Coupon_Discounts.AccountIdPK,
                                    StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                                    EntrySequenceNumber = NextEntrySequenceNumber,
                                    TransactionNumber = (long)_TransactionNo,
                                    EntryDescription = CLocale.GetTextByName("SOLD_TO_CUSTOMER", "Merchandise sold to customer."),
                                    PaymentMode = _SaleOrder.PaymentModeIdFK,
                                    Debit = _PaymentInfo.SettledAmount,
                                    Credit = 0m,
                                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                                    LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                                    OfficeIdFK = _SaleOrder.OfficeIdFK,
                                    SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                                    InstrumentNumber = _PaymentInfo.InstrumentNumber,
                                    InstrumentIssueDate = _PaymentInfo.InstrumentIssueDate,
                                    InstrumentExpiryDate = _PaymentInfo.InstrumentExpiryDate,
                                    ApprovalDateTime = _PaymentInfo.ApprovalDateTime,
                                    ApprovalAuthority = CClientContext.Current.LinkedPOS.CurrentUser.FullName,
                                    CreatedBy = _SaleOrder.CreatedBy,
                                    CreatedDate = _SaleOrder.CreatedDate,
                                };
                                // The approval authority again comes from the current user in
                                // CClientContext.
                                _DbEntities.Insert(_AccountLedgerCreditCouponDiscount);

                                //Check the coupon issued and mark it as used
                                DbContext.DiscountCouponsIssued _DiscountCouponIssued = null;
                                // The coupon is looked up by InstrumentNumber, just as on the sale
                                // path.
                                _DbContext.GetDiscountCouponIssued(null, _PaymentInfo.InstrumentNumber, ref _DiscountCouponIssued);
                                if (_DiscountCouponIssued != null)
                                {
                                    // A coupon found on a return is still set to APPLIED, with its
                                    // modified and applied fields stamped from the order's creator
                                    // and creation date.
                                    _DiscountCouponIssued.DiscountCouponStatusIdFK = (int)enDiscountCouponStatus.APPLIED;

                                    _DiscountCouponIssued.ModifiedDate = _SaleOrder.CreatedDate;
                                    _DiscountCouponIssued.ModifiedBy = _SaleOrder.CreatedBy;
                                    _DiscountCouponIssued.AppliedDate = _SaleOrder.CreatedDate;
                                    _DiscountCouponIssued.AppliedBy = _SaleOrder.CreatedBy;

                                    // Queued as an update on the same list as the return's ledger
                                    // rows.
                                    _DbEntities.Update(_DiscountCouponIssued);
                                }
                            }
                            else
                            {
                                //Debit Payment / Credit Customer AR

                                var _AccountLedgerDebitPayment = new DbContext.LedgerGeneral()
                                {
                                    LedgerIdPK = Guid.NewGuid().ToString(),
                                    AccountIdFK = AccountTypeMap[(enPaymentMode)_PaymentInfo.PaymentMode],
                                    StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                                    EntrySequenceNumber = NextEntrySequenceNumber,
                                    TransactionNumber = (long)_TransactionNo,
                                    EntryDescription = CLocale.GetTextByName("SOLD_TO_CUSTOMER", "Merchandise sold to customer."),
                                    PaymentMode = _SaleOrder.PaymentModeIdFK,
                                    Debit = 0m,
                                    Credit = Math.Abs(_PaymentInfo.SettledAmount),
                                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                                    LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                                    OfficeIdFK = _SaleOrder.OfficeIdFK,
                                    SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                                    CardOrBankOrVoucherName = _PaymentInfo.CardOrBankOrVoucherName,
                                    NameOnCardOrAccountTitle = _PaymentInfo.NameOnCardOrAccountTitle,
                                    CardOrAccountNumber = _PaymentInfo.CardOrAccountNumber,
                                    InstrumentNumber = _PaymentInfo.InstrumentNumber,
                                    InstrumentIssueDate = _PaymentInfo.InstrumentIssueDate,
                                    InstrumentExpiryDate = _PaymentInfo.InstrumentExpiryDate,
                                    InstrumentAmount = _PaymentInfo.InstrumentAmount,
                                    ApprovalNumber = _PaymentInfo.ApprovalNumber,
                                    ApprovalDateTime = _PaymentInfo.ApprovalDateTime,
                                    ApprovalAuthority = _PaymentInfo.ApprovalAuthority,
                                    CreatedBy = _SaleOrder.CreatedBy,
                                    CreatedDate = _SaleOrder.CreatedDate,
                                };
                                // A non-coupon refund credits the mode's mapped account with the
                                // absolute amount, so a refund of -20 gives Credit 20 there. The
                                // payment details are copied onto this row only.
                                _DbEntities.Insert(_AccountLedgerDebitPayment);

                                // The customer account is then debited with the same absolute
                                // amount, so each non-coupon refund balances on its own: Credit 20
                                // on the payment account, Debit 20 on the customer.
                                var _AccountLedgerCreditCustomer = new DbContext.LedgerGeneral()
                                {
                                    LedgerIdPK = Guid.NewGuid().ToString(),
                                    AccountIdFK = _SaleOrder.AccountIdFK,
                                    StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                                    EntrySequenceNumber = NextEntrySequenceNumber,
                                    TransactionNumber = (long)_TransactionNo,
                                    EntryDescription = CLocale.GetTextByName("SOLD_TO_CUSTOMER", "Merchandise sold to customer."),
                                    PaymentMode = _SaleOrder.PaymentModeIdFK,
                                    Debit = Math.Abs(_PaymentInfo.SettledAmount),
                                    Credit = 0.0m,
                                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                                    LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                                    OfficeIdFK = _SaleOrder.OfficeIdFK,
                                    SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                                    CreatedBy = _SaleOrder.CreatedBy,
                                    CreatedDate = _SaleOrder.CreatedDate,
                                };
                                // Customer debit queued right after its payment credit, inside the
                                // non-coupon branch.
                                _DbEntities.Insert(_AccountLedgerCreditCustomer);
                            }
                        }
                    }

                    // Return costs are split three ways rather than two: goods sold, service
                    // items, and non-stock expense.
                    decimal _TotalCostOfGoodsSold = 0m;
                    // Collects service-item cost, which the sale path counts as goods sold.
                    decimal _TotalCostOfGoodsPurchased = 0m;
                    decimal _TotalCostOfItemsExpense = 0m;
                    // Same scan as the sale path: every queued entity is checked, but only
                    // SaleOrderItems rows are summed, whatever their enAction.
                    foreach (KeyValuePair<DbContext.ILinkedPOSDbEntity, enAction> _DbEntityAction in _DbEntities)
                    {
                        if (_DbEntityAction.Key is DbContext.SaleOrderItems)
                        {
                            DbContext.SaleOrderItems _SaleOrderItems = (DbContext.SaleOrderItems)_DbEntityAction.Key;

                            // TryGetValue leaves _ItemSold null for an id missing from the cache,
                            // and such an item falls through to the goods-sold total.
                            CAppCache.INSTANCE.AllSellableItemsAndProductsById.TryGetValue(_SaleOrderItems.ItemIdFK, out VMItem _ItemSold);
                            // Non-stock items go to the expense total, as on the sale path.
                            if (_ItemSold != null && _ItemSold.ItemType == (int)enItemType.ItemNonStock)
                            {
                                _TotalCostOfItemsExpense += _SaleOrderItems.AverageItemTotalNetCost;
                            }
                            else if (_ItemSold != null && _ItemSold.ItemType == (int)enItemType.ItemService)
                            {
                                // Service items are totalled separately here, in contrast to the
                                // sale path.
                                _TotalCostOfGoodsPurchased += _SaleOrderItems.AverageItemTotalNetCost;
                            }
                            else
                            {
                                // Stock items and unknown items count as goods sold.
                                _TotalCostOfGoodsSold += _SaleOrderItems.AverageItemTotalNetCost;
                            }
                        }
                    }

                    // The goods-sold pair is posted in the same direction as on the sale path,
                    // Debit Cost of Goods and Services Sold and Credit Inventories, and only for a
                    // positive total.
                    if (_TotalCostOfGoodsSold > 0)
                    {
                        // Written back to the view model only when positive, as on the sale path.
                        _SaleOrder.CostOfGoodsSold = _TotalCostOfGoodsSold;

                        var _AccountLedgerDebitCostOfGoods = new DbContext.LedgerGeneral()
                        {
                            LedgerIdPK = Guid.NewGuid().ToString(),
                            AccountIdFK = IntegrationKit.POSConstants.ACCOUNT_Cost_Of_Goods_And_Services_Sold.AccountIdPK,
                            StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                            EntrySequenceNumber = NextEntrySequenceNumber,
                            TransactionNumber = (long)_TransactionNo,
                            EntryDescription = CLocale.GetTextByName("SOLD_TO_CUSTOMER", "Merchandise sold to customer."),
                            Debit = _TotalCostOfGoodsSold,
                            Credit = 0m,
                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                            LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                            PaymentMode = _SaleOrder.PaymentModeIdFK,
                            OfficeIdFK = _SaleOrder.OfficeIdFK,
                            SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                            CreatedBy = _SaleOrder.CreatedBy,
                            CreatedDate = _SaleOrder.CreatedDate,
                        };

                        // Debit queued before its Inventories credit.
                        _DbEntities.Insert(_AccountLedgerDebitCostOfGoods);

                        // Credit to Inventories for the same goods-sold total.
                        var _AccountLedgerCreditCostOfGoods = new DbContext.LedgerGeneral()
                        {
                            LedgerIdPK = Guid.NewGuid().ToString(),
                            AccountIdFK = IntegrationKit.POSConstants.ACCOUNT_Inventories.AccountIdPK,
                            StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                            EntrySequenceNumber = NextEntrySequenceNumber,
                            TransactionNumber = (long)_TransactionNo,
                            EntryDescription = CLocale.GetTextByName("SOLD_TO_CUSTOMER", "Merchandise sold to customer."),
                            Debit = 0m,
                            Credit = _TotalCostOfGoodsSold,
                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                            LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                            PaymentMode = _SaleOrder.PaymentModeIdFK,
                            OfficeIdFK = _SaleOrder.OfficeIdFK,
                            SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                            CreatedBy = _SaleOrder.CreatedBy,
                            CreatedDate = _SaleOrder.CreatedDate,
                        };

                        // Closes the goods-sold pair.
                        _DbEntities.Insert(_AccountLedgerCreditCostOfGoods);

                    }

                    // Non-stock cost is posted exactly as on the sale path: Credit Cash, Debit
                    // Non-Stock Item Purchases, for the same total.
                    if (_TotalCostOfItemsExpense > 0)
                    {
                        // The row built here credits the Cash account.
                        var _AccountLedgerDebitAdminisExpenses = new DbContext.LedgerGeneral()
                        {
                            LedgerIdPK = Guid.NewGuid().ToString(),
                            AccountIdFK = IntegrationKit.POSConstants.ACCOUNT_Cash.AccountIdPK,
                            StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                            EntrySequenceNumber = NextEntrySequenceNumber,
                            TransactionNumber = (long)_TransactionNo,
                            EntryDescription = CLocale.GetTextByName("ITEM_NON_STOCK_PURCHASE_EXPENSE", "Item (Non-Stock) Purchase Expense"),
                            PaymentMode = _SaleOrder.PaymentModeIdFK,
                            Debit = 0m,
                            Credit = _TotalCostOfItemsExpense,
                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                            LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                            OfficeIdFK = _SaleOrder.OfficeIdFK,
                            SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                            CreatedBy = _SaleOrder.CreatedBy,
                            CreatedDate = _SaleOrder.CreatedDate,
                        };

                        // Queued before the purchases debit.
                        _DbEntities.Insert(_AccountLedgerDebitAdminisExpenses);

                        // The row built here debits Non-Stock Item Purchases.
                        var _AccountLedgerCreditCostOfGoods = new DbContext.LedgerGeneral()
                        {
                            LedgerIdPK = Guid.NewGuid().ToString(),
                            AccountIdFK = IntegrationKit.POSConstants.ACCOUNT_Items_NonStock_Purchases.AccountIdPK,
                            StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                            EntrySequenceNumber = NextEntrySequenceNumber,
                            TransactionNumber = (long)_TransactionNo,
                            EntryDescription = CLocale.GetTextByName("ITEM_NON_STOCK_PURCHASE_EXPENSE", "Item (Non-Stock) Purchase Expense"),
                            PaymentMode = _SaleOrder.PaymentModeIdFK,
                            Debit = _TotalCostOfItemsExpense,
                            Credit = 0m,
                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                            LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                            OfficeIdFK = _SaleOrder.OfficeIdFK,
                            SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                            CreatedBy = _SaleOrder.CreatedBy,
                            CreatedDate = _SaleOrder.CreatedDate,
                        };

                        // Closes the non-stock pair.
                        _DbEntities.Insert(_AccountLedgerCreditCostOfGoods);

                    }

                    // Service-item cost is posted on the opposite sides from the goods-sold pair,
                    // Credit Cost of Goods and Services Sold and Debit Inventories, under the
                    // purchased-from-customer text. Math.Abs leaves the value unchanged, since
                    // only a positive total reaches this block.
                    if (_TotalCostOfGoodsPurchased > 0)
                    {
                        // Credit row on Cost of Goods and Services Sold; a service total of 12
                        // gives Credit 12 here.
                        var _AccountLedgerDebitCostOfPurchased = new DbContext.LedgerGeneral()
                        {
                            LedgerIdPK = Guid.NewGuid().ToString(),
                            AccountIdFK = IntegrationKit.POSConstants.ACCOUNT_Cost_Of_Goods_And_Services_Sold.AccountIdPK,
                            StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                            EntrySequenceNumber = NextEntrySequenceNumber,
                            TransactionNumber = (long)_TransactionNo,
                            EntryDescription = CLocale.GetTextByName("PURCHASED_FROM_CUSTOMER", "Merchandise purchased from customer."),
                            Debit = 0.0m,
                            Credit = Math.Abs(_TotalCostOfGoodsPurchased),
                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                            LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                            PaymentMode = _SaleOrder.PaymentModeIdFK,
                            OfficeIdFK = _SaleOrder.OfficeIdFK,
                            SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                            CreatedBy = _SaleOrder.CreatedBy,
                            CreatedDate = _SaleOrder.CreatedDate,
                        };

                        // Queued before the Inventories debit.
                        _DbEntities.Insert(_AccountLedgerDebitCostOfPurchased);

                        // Debit to Inventories for the same total, so 12 gives Debit 12.
                        var _AccountLedgerCreditCostOfPurchased = new DbContext.LedgerGeneral()
                        {
                            LedgerIdPK = Guid.NewGuid().ToString(),
                            AccountIdFK = IntegrationKit.POSConstants.ACCOUNT_Inventories.AccountIdPK,
                            StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                            EntrySequenceNumber = NextEntrySequenceNumber,
                            TransactionNumber = (long)_TransactionNo,
                            EntryDescription = CLocale.GetTextByName("PURCHASED_FROM_CUSTOMER", "Merchandise purchased from customer."),
                            Debit = Math.Abs(_TotalCostOfGoodsPurchased),
                            Credit = 0m,
                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_ORDER,
                            LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                            PaymentMode = _SaleOrder.PaymentModeIdFK,
                            OfficeIdFK = _SaleOrder.OfficeIdFK,
                            SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                            CreatedBy = _SaleOrder.CreatedBy,
                            CreatedDate = _SaleOrder.CreatedDate,
                        };

                        // Final row of the return path; the context opened above is disposed once
                        // the using block ends.
                        _DbEntities.Insert(_AccountLedgerCreditCostOfPurchased);

                    }

                }

                #endregion
            }

        }
    }
}
