/*
 * Builds balanced general-ledger rows for a returned restaurant order and for a lost, broken or
 * expired stock write-off, and adds each row to the caller's DbEntityList instead of saving it.
 * All rows of one call share one transaction number. Each row takes its own
 * NextEntrySequenceNumber, so the order in which rows are built is the order of those numbers. The
 * return path posts the sale side first (returns, discounts, tax, the order's account), then any
 * refund, then the cost side. It totals the cost side from the returned items and modifiers that
 * the caller has already put in the list. The write-off path always posts four rows, and its
 * cost-of-goods pair cancels out.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Linq;

namespace ElteRio.LinkedPOS.AppContext
{
    public sealed partial class CAccountingManager
    {
        /// <summary>
        /// Posts a returned order as ledger rows in _DbEntities. Callers must insert the
        /// RestuOrderReturnedItems and RestuOrderReturnedItemModifiers rows into _DbEntities first,
        /// because the cost totals near the end are read from that list; rows added later are not
        /// costed. Worked case with subtotal 90, discount 10, tax 9 and total 99: the debits are
        /// 100 returns plus 9 tax, which is 109, and the credits are 10 discount plus 99 total,
        /// which is also 109. The sale side balances only when GrandTotal equals
        /// GrandTaxableSubTotal plus GrandTaxAmount.
        /// </summary>
        public static void CreateRestuOrderReturnedLedgerEntries(VMRestuOrdersReturned _RestuOrderRet, DbEntityList _DbEntities, long _TransactionNumber = -1)
        {
            // A missing order, or one with no returned items, posts nothing and raises no error,
            // so the caller cannot tell a skipped return from a posted one.
            if (_RestuOrderRet == null || _RestuOrderRet?.ReturnedItems == null || _RestuOrderRet?.ReturnedItems.Count == 0)
            {
                return;
            }

            // A null target list is also skipped silently. Both guards run before any transaction
            // or sequence number is drawn.
            if (_DbEntities == null)
            {
                return;
            }

            // The context is opened for the span of the posting and is not referenced by name. The
            // cost loops below open their own contexts for items that are missing from the cache.
            using (new CDbContext())
            {
                // Zero and negative values both mean "start a new transaction" and only a positive
                // caller value is reused, so the default -1 or a 0 draws NextTransactionNumber.
                long iTransaction = _TransactionNumber > 0 ? _TransactionNumber : NextTransactionNumber;

                // The sale-returns debit is the gross amount before discount. With no discount it
                // is just GrandTaxableSubTotal. Otherwise the discount is added back here and
                // credited separately below, so the two rows together net to the taxable subtotal.
                if (_RestuOrderRet.GrandDiscountAmount <= 0)
                {
                    // A zero or negative subtotal posts no sale-returns row at all, rather than a
                    // zero or reversed one.
                    if (_RestuOrderRet.GrandTaxableSubTotal > 0)
                    {
                        LedgerGeneral entry = new LedgerGeneral
                        {
                            LedgerIdPK = Guid.NewGuid().ToString(),
                            AccountIdFK = POSConstants.ACCOUNT_Sale_Returns.AccountIdPK,
                            StartEndOfDayId = _RestuOrderRet.StartEndOfDayId,
                            EntrySequenceNumber = NextEntrySequenceNumber,
                            TransactionNumber = iTransaction,
                            EntryDescription = CLocale.GetTextByName("RETURNED_BY_CUSTOMER", "Merchandise returned by customer."),
                            Debit = _RestuOrderRet.GrandTaxableSubTotal,
                            Credit = 0,
                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SaleOrderRet,
                            LedgerGeneralSourceSourceIdFK = _RestuOrderRet.RestuOrderIdPK,
                            PaymentMode = _RestuOrderRet.PaymentModeIdFK,
                            OfficeIdFK = _RestuOrderRet.OfficeIdFK,
                            SalesDeskIdFK = _RestuOrderRet.SalesDeskIdFK,
                            CreatedBy = _RestuOrderRet.CreatedBy,
                            CreatedDate = _RestuOrderRet.CreatedDate,
                        };

                        // When PaidSettled is below GrandTotal, the description becomes the name
                        // of the order's own account, looked up in AccountNamesMap by AccountIdFK,
                        // instead of the localized return text. The discounted branch below
                        // applies the same rule.
                        if (_RestuOrderRet.PaidSettled < _RestuOrderRet.GrandTotal)
                        {
                            entry.EntryDescription = AccountNamesMap[_RestuOrderRet.AccountIdFK];
                        }

                        _DbEntities.Insert(entry);
                    }
                }
                else
                {
                    // Example: a taxable subtotal of 90 and a discount of 10 give a debit of 100
                    // here, matched by the 10 credit to Sale Discounts below.
                    if ((_RestuOrderRet.GrandTaxableSubTotal + _RestuOrderRet.GrandDiscountAmount) > 0)
                    {
                        LedgerGeneral entry = new LedgerGeneral
                        {
                            LedgerIdPK = Guid.NewGuid().ToString(),
                            AccountIdFK = POSConstants.ACCOUNT_Sale_Returns.AccountIdPK,
                            StartEndOfDayId = _RestuOrderRet.StartEndOfDayId,
                            EntrySequenceNumber = NextEntrySequenceNumber,
                            TransactionNumber = iTransaction,
                            EntryDescription = CLocale.GetTextByName("RETURNED_BY_CUSTOMER", "Merchandise returned by customer."),
                            Debit = _RestuOrderRet.GrandTaxableSubTotal + _RestuOrderRet.GrandDiscountAmount,
                            Credit = 0,
                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SaleOrderRet,
                            LedgerGeneralSourceSourceIdFK = _RestuOrderRet.RestuOrderIdPK,
                            PaymentMode = _RestuOrderRet.PaymentModeIdFK,
                            OfficeIdFK = _RestuOrderRet.OfficeIdFK,
                            SalesDeskIdFK = _RestuOrderRet.SalesDeskIdFK,
                            CreatedBy = _RestuOrderRet.CreatedBy,
                            CreatedDate = _RestuOrderRet.CreatedDate,
                        };

                        if (_RestuOrderRet.PaidSettled < _RestuOrderRet.GrandTotal)
                        {
                            entry.EntryDescription = AccountNamesMap[_RestuOrderRet.AccountIdFK];
                        }

                        _DbEntities.Insert(entry);
                    }
                }

                // Reverses the discount from the original sale by crediting Sale Discounts. It
                // uses the same discount > 0 test that picked the gross-debit branch above.
                if (_RestuOrderRet.GrandDiscountAmount > 0)
                {
                    LedgerGeneral entry = new LedgerGeneral
                    {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = POSConstants.ACCOUNT_Sale_Discounts.AccountIdPK,
                        StartEndOfDayId = _RestuOrderRet.StartEndOfDayId,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        TransactionNumber = iTransaction,
                        EntryDescription = CLocale.GetTextByName("RETURNED_BY_CUSTOMER", "Merchandise returned by customer."),
                        Debit = 0.0m,
                        Credit = _RestuOrderRet.GrandDiscountAmount,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SaleOrderRet,
                        LedgerGeneralSourceSourceIdFK = _RestuOrderRet.RestuOrderIdPK,
                        PaymentMode = _RestuOrderRet.PaymentModeIdFK,
                        OfficeIdFK = _RestuOrderRet.OfficeIdFK,
                        SalesDeskIdFK = _RestuOrderRet.SalesDeskIdFK,
                        CreatedBy = _RestuOrderRet.CreatedBy,
                        CreatedDate = _RestuOrderRet.CreatedDate,
                    };
                    _DbEntities.Insert(entry);
                }

                // Debits the tax payable account by the full tax on the returned order, which
                // lowers the tax owed. Its description uses a different localized key from the
                // other rows.
                if (_RestuOrderRet.GrandTaxAmount > 0)
                {
                    LedgerGeneral entry = new LedgerGeneral
                    {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = POSConstants.ACCOUNT_Sales_Tax_Payable.AccountIdPK,
                        StartEndOfDayId = _RestuOrderRet.StartEndOfDayId,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        TransactionNumber = iTransaction,
                        EntryDescription = CLocale.GetTextByName("SALE_TAX_LESS_COLLECTED_FROM_CUSTOMERS", "Sale Tax less collected from customer."),
                        PaymentMode = _RestuOrderRet.PaymentModeIdFK,
                        Debit = _RestuOrderRet.GrandTaxAmount,
                        Credit = 0,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SaleOrderRet,
                        LedgerGeneralSourceSourceIdFK = _RestuOrderRet.RestuOrderIdPK,
                        OfficeIdFK = _RestuOrderRet.OfficeIdFK,
                        SalesDeskIdFK = _RestuOrderRet.SalesDeskIdFK,
                        CreatedBy = _RestuOrderRet.CreatedBy,
                        CreatedDate = _RestuOrderRet.CreatedDate,
                    };

                    _DbEntities.Insert(entry);
                }

                // Credits the order's own account (AccountIdFK) with the full returned total, the
                // amount owed back on the order before any refund is paid.
                if (_RestuOrderRet.GrandTotal > 0)
                {
                    {
                        LedgerGeneral entry = new LedgerGeneral
                        {
                            LedgerIdPK = Guid.NewGuid().ToString(),
                            AccountIdFK = _RestuOrderRet.AccountIdFK,
                            StartEndOfDayId = _RestuOrderRet.StartEndOfDayId,
                            EntrySequenceNumber = NextEntrySequenceNumber,
                            TransactionNumber = iTransaction,
                            EntryDescription = CLocale.GetTextByName("RETURNED_BY_CUSTOMER", "Merchandise returned by customer."),
                            PaymentMode = _RestuOrderRet.PaymentModeIdFK,
                            Debit = 0,
                            Credit = _RestuOrderRet.GrandTotal,

                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SaleOrderRet,
                            LedgerGeneralSourceSourceIdFK = _RestuOrderRet.RestuOrderIdPK,
                            OfficeIdFK = _RestuOrderRet.OfficeIdFK,
                            SalesDeskIdFK = _RestuOrderRet.SalesDeskIdFK,
                            CreatedBy = _RestuOrderRet.CreatedBy,
                            CreatedDate = _RestuOrderRet.CreatedDate,
                        };
                        // When tax was reversed, each applied tax definition name is appended
                        // after ", ", so two definitions A and B give the return text followed by
                        // ", A, B". AppliedInvoiceTaxRuleList and each entry's TaxDefinition must
                        // be non-null whenever GrandTaxAmount is positive, because the loop
                        // dereferences both.
                        if (_RestuOrderRet.GrandTaxAmount > 0)
                        {
                            foreach (VMTaxDefinitionSold taxDef in _RestuOrderRet.AppliedInvoiceTaxRuleList)
                            {
                                entry.EntryDescription += ", " + taxDef.TaxDefinition.TaxDefinitionName;
                            }
                        }

                        _DbEntities.Insert(entry);
                    }
                }

                //Add paid settled entry
                if (_RestuOrderRet.PaidSettled > 0)
                {
                    // A paid refund moves PaidSettled out in two rows. One is a debit to the
                    // order's account that offsets part of the credit above; the other is a credit
                    // to the account the money leaves from. Example: a total of 99 with 99 paid
                    // nets the order account to zero, while with 50 paid, 49 stays credited.
                    LedgerGeneral entry1 = new LedgerGeneral
                    {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = _RestuOrderRet.AccountIdFK,
                        StartEndOfDayId = _RestuOrderRet.StartEndOfDayId,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        TransactionNumber = iTransaction,
                        EntryDescription = CLocale.GetTextByName("RETURNED_BY_CUSTOMER", "Merchandise returned by customer."),
                        PaymentMode = _RestuOrderRet.PaymentModeIdFK,
                        Debit = _RestuOrderRet.PaidSettled,
                        Credit = 0,

                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SaleOrderRet,
                        LedgerGeneralSourceSourceIdFK = _RestuOrderRet.RestuOrderIdPK,
                        OfficeIdFK = _RestuOrderRet.OfficeIdFK,
                        SalesDeskIdFK = _RestuOrderRet.SalesDeskIdFK,
                        CreatedBy = _RestuOrderRet.CreatedBy,
                        CreatedDate = _RestuOrderRet.CreatedDate,
                    };

                    _DbEntities.Insert(entry1);

                    // Cash is the fallback when there is no payment info or when AccountTypeMap
                    // has no entry for the first payment's mode.
                    string refunded_account = POSConstants.ACCOUNT_Cash.AccountIdPK;

                    // Only the first payment in PaymentInfoList chooses the refund account, so a
                    // split payment is refunded wholly through that one account.
                    if (_RestuOrderRet.PaymentInfoList?.Count > 0 && AccountTypeMap.ContainsKey((enPaymentMode)_RestuOrderRet.PaymentInfoList[0].PaymentMode))
                    {
                        refunded_account = AccountTypeMap[(enPaymentMode)_RestuOrderRet.PaymentInfoList[0].PaymentMode];
                    }

                    // The refund credit is described with the Sale Returns account name rather
                    // than the localized return text.
                    LedgerGeneral entry = new LedgerGeneral
                    {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = refunded_account,
                        StartEndOfDayId = _RestuOrderRet.StartEndOfDayId,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        TransactionNumber = iTransaction,
                        EntryDescription = AccountNamesMap[POSConstants.ACCOUNT_Sale_Returns.AccountIdPK],
                        PaymentMode = _RestuOrderRet.PaymentModeIdFK,
                        Debit = 0,
                        Credit = _RestuOrderRet.PaidSettled,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SaleOrderRet,
                        LedgerGeneralSourceSourceIdFK = _RestuOrderRet.RestuOrderIdPK,
                        OfficeIdFK = _RestuOrderRet.OfficeIdFK,
                        SalesDeskIdFK = _RestuOrderRet.SalesDeskIdFK,
                        CreatedBy = _RestuOrderRet.CreatedBy,
                        CreatedDate = _RestuOrderRet.CreatedDate,
                    };

                    _DbEntities.Insert(entry);
                }

                // The cost side is totalled from entities already in _DbEntities and split between
                // stocked goods (COGS) and items of type JovenNoInventory. The ledger rows
                // inserted above are passed over, because only returned item and modifier entities
                // match the type tests.
                decimal decTotalCOGS = 0.0m;
                decimal decTotalInventory = 0.0m;
                foreach (var dbEntityItem in _DbEntities)
                {
                    // Each line adds QuantityReturned times AverageNetCostPerUnit, rounded to
                    // CLocale.DigitsAfterDecimalInAmount before it is summed. With two digits, 3 ×
                    // 1.235 = 3.705 rounds to 3.70 under Math.Round's default to-even midpoint
                    // rule, so the total can differ slightly from rounding the sum once.
                    if (dbEntityItem.Key is RestuOrderReturnedItems item)
                    {
                        // The cache is tried first. Only when it yields null is the item read from
                        // the database, in its own context, and mapped onto a new VMItem.
                        VMItem vmItem = CAppCache.INSTANCE.AllSellableItemsAndProductsById[item.ItemIdFK];

                        if (vmItem == null)
                        {
                            using (CDbContext DBContext = new CDbContext())
                            {
                                Items dbItem = null;
                                DBContext.GetItem(new CRequestContext(), item.ItemIdFK, null, ref dbItem, false);
                                if (dbItem != null)
                                {
                                    vmItem = CValueIjector.InjectFrom<VMItem>(new VMItem(), dbItem);
                                }
                            }
                        }
                        // An item found neither in the cache nor in the database goes to the COGS
                        // branch, as does any item type other than JovenNoInventory.
                        if (vmItem != null && vmItem.ItemType == (int)enItemType.JovenNoInventory)
                        {
                            decTotalInventory += Math.Round(item.QuantityReturned * item.AverageNetCostPerUnit, CLocale.DigitsAfterDecimalInAmount);
                        }
                        else
                        {
                            decTotalCOGS += Math.Round(item.QuantityReturned * item.AverageNetCostPerUnit, CLocale.DigitsAfterDecimalInAmount);
                        }
                    }
                }
                // Modifiers are costed by the same rules as items, in a second pass over the same
                // list, and add into the same two totals.
                foreach (var dbEntityItem in _DbEntities)
                {
                    if (dbEntityItem.Key is RestuOrderReturnedItemModifiers modItem)
                    {
                        VMItem vmItem = CAppCache.INSTANCE.AllSellableItemsAndProductsById[modItem.ItemIdFK];
                        if (vmItem == null)
                        {
                            using (CDbContext DBContext = new CDbContext())
                            {
                                Items dbItem = null;
                                DBContext.GetItem(new CRequestContext(), modItem.ItemIdFK, null, ref dbItem, false);
                                if (dbItem != null)
                                {
                                    vmItem = CValueIjector.InjectFrom<VMItem>(new VMItem(), dbItem);
                                }
                            }
                        }
                        if (vmItem != null && vmItem.ItemType == (int)enItemType.JovenNoInventory)
                        {
                            decTotalInventory += Math.Round(modItem.QuantityReturned * modItem.AverageNetCostPerUnit, CLocale.DigitsAfterDecimalInAmount);
                        }
                        else
                        {
                            decTotalCOGS += Math.Round(modItem.QuantityReturned * modItem.AverageNetCostPerUnit, CLocale.DigitsAfterDecimalInAmount);
                        }
                    }
                }

                // Puts stocked cost back by debiting Inventories and crediting Cost of Goods and
                // Services Sold by the same amount. Go by AccountIdFK rather than the local names:
                // entryCOGS posts to Inventories and entryInventory posts to Cost of Goods and
                // Services Sold.
                if (decTotalCOGS > 0)
                {
                    //Add Inventory Entry
                    LedgerGeneral entryCOGS = new LedgerGeneral
                    {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = POSConstants.ACCOUNT_Inventories.AccountIdPK,
                        StartEndOfDayId = _RestuOrderRet.StartEndOfDayId,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        TransactionNumber = iTransaction,
                        EntryDescription = CLocale.GetTextByName("RETURNED_BY_CUSTOMER", "Merchandise returned by customer."),
                        Debit = decTotalCOGS,
                        Credit = 0,

                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SaleOrderRet,
                        LedgerGeneralSourceSourceIdFK = _RestuOrderRet.RestuOrderIdPK,
                        PaymentMode = _RestuOrderRet.PaymentModeIdFK,
                        OfficeIdFK = _RestuOrderRet.OfficeIdFK,
                        SalesDeskIdFK = _RestuOrderRet.SalesDeskIdFK,
                        CreatedBy = _RestuOrderRet.CreatedBy,
                        CreatedDate = _RestuOrderRet.CreatedDate,
                    };

                    _DbEntities.Insert(entryCOGS);

                    //Add COGS Entry
                    LedgerGeneral entryInventory = new LedgerGeneral
                    {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = POSConstants.ACCOUNT_Cost_Of_Goods_And_Services_Sold.AccountIdPK,
                        StartEndOfDayId = _RestuOrderRet.StartEndOfDayId,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        TransactionNumber = iTransaction,
                        EntryDescription = CLocale.GetTextByName("RETURNED_BY_CUSTOMER", "Merchandise returned by customer."),
                        Debit = 0,
                        Credit = decTotalCOGS,

                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SaleOrderRet,
                        LedgerGeneralSourceSourceIdFK = _RestuOrderRet.RestuOrderIdPK,
                        PaymentMode = _RestuOrderRet.PaymentModeIdFK,
                        OfficeIdFK = _RestuOrderRet.OfficeIdFK,
                        SalesDeskIdFK = _RestuOrderRet.SalesDeskIdFK,
                        CreatedBy = _RestuOrderRet.CreatedBy,
                        CreatedDate = _RestuOrderRet.CreatedDate,
                    };

                    _DbEntities.Insert(entryInventory);
                }

                // Non-stock items are reversed differently: Cash is debited and Items Non-Stock
                // Purchases is credited by decTotalInventory. A zero total posts neither row.
                if (decTotalInventory > 0)
                {
                    LedgerGeneral entryCOGS = new LedgerGeneral
                    {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = POSConstants.ACCOUNT_Cash.AccountIdPK,
                        StartEndOfDayId = _RestuOrderRet.StartEndOfDayId,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        TransactionNumber = iTransaction,
                        EntryDescription = CLocale.GetTextByName("ITEM_NON_STOCK_PURCHASE_RETURN", "Item (Non-Stock) Purchase Rreturn"),
                        PaymentMode = _RestuOrderRet.PaymentModeIdFK,
                        Debit = decTotalInventory,
                        Credit = 0.0m,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SaleOrderRet,
                        LedgerGeneralSourceSourceIdFK = _RestuOrderRet.RestuOrderIdPK,
                        OfficeIdFK = _RestuOrderRet.OfficeIdFK,
                        SalesDeskIdFK = _RestuOrderRet.SalesDeskIdFK,
                        CreatedBy = _RestuOrderRet.CreatedBy,
                        CreatedDate = _RestuOrderRet.CreatedDate,
                    };

                    _DbEntities.Insert(entryCOGS);

                    LedgerGeneral entryInventory = new LedgerGeneral
                    {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = POSConstants.ACCOUNT_Items_NonStock_Purchases.AccountIdPK,
                        StartEndOfDayId = _RestuOrderRet.StartEndOfDayId,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        TransactionNumber = iTransaction,
                        EntryDescription = CLocale.GetTextByName("ITEM_NON_STOCK_PURCHASE_RETURN", "Item (Non-Stock) Purchase Rreturn"),
                        PaymentMode = _RestuOrderRet.PaymentModeIdFK,
                        Debit = 0.0m,
                        Credit = decTotalInventory,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SaleOrderRet,
                        LedgerGeneralSourceSourceIdFK = _RestuOrderRet.RestuOrderIdPK,
                        OfficeIdFK = _RestuOrderRet.OfficeIdFK,
                        SalesDeskIdFK = _RestuOrderRet.SalesDeskIdFK,
                        CreatedBy = _RestuOrderRet.CreatedBy,
                        CreatedDate = _RestuOrderRet.CreatedDate,
                    };

                    _DbEntities.Insert(entryInventory);
                }
            }
        }

        /// <summary>
        /// Writes off _LostStolenQuantity units of one stock record at its CostNetPerUnit, as four
        /// rows in one new transaction. The first pair debits COGS and credits Inventories; the
        /// second debits Loss Or Theft and credits COGS. The COGS rows cancel, leaving a loss debit
        /// and an inventory credit. Example: 4 units at 2.50 put 10.00 on every row. Unlike the
        /// return method there are no null guards, no positive-amount check and no rounding, so a
        /// zero quantity still posts four zero rows.
        /// </summary>
        public static void CreateLostBrokenEntries(VMItemStock _ItemStock, decimal _LostStolenQuantity, DbEntityList _DbEntities)
        {
            using (CDbContext DBContext = new CDbContext())
            {
                // Always takes a fresh transaction number, so this method cannot join a caller's
                // transaction.
                long iTransaction = NextTransactionNumber;
                // The time is read once, so all four rows share the same CreatedDate rather than
                // taking the stock record's date.
                DateTime dtCurrentDate = CDT.GetCurrentDateTime();
                // The product is not rounded; for example, a cost of 0.333 times 3 puts 0.999 on
                // each row.
                decimal decTotal = _ItemStock.CostNetPerUnit * _LostStolenQuantity;
                // OfficeIdFK and SalesDeskIdFK are read with .Value, so a stock record missing
                // either throws InvalidOperationException while this first row is built, before
                // anything is inserted. These rows set no source id; only the AdjustingEntry
                // source type links them.
                LedgerGeneral entryCOGS = new LedgerGeneral
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_Cost_Of_Goods_And_Services_Sold.AccountIdPK,
                    StartEndOfDayId = _ItemStock.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = iTransaction,
                    EntryDescription = CLocale.GetTextByName("LOST_OR_BROKEN_INVENTORY", "Inventory Lost or Broken or Expired"),
                    Debit = decTotal,
                    Credit = 0,

                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.AdjustingEntry,
                    PaymentMode = (int)enPaymentMode.None,
                    OfficeIdFK = _ItemStock.OfficeIdFK.Value,
                    SalesDeskIdFK = _ItemStock.SalesDeskIdFK.Value,
                    CreatedBy = _ItemStock.CreatedBy,
                    CreatedDate = dtCurrentDate,
                };
                _DbEntities.Insert(entryCOGS);

                // Takes the written-off cost out of Inventories, balancing the COGS debit above.
                LedgerGeneral entryInventory = new LedgerGeneral
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_Inventories.AccountIdPK,
                    StartEndOfDayId = _ItemStock.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = iTransaction,
                    EntryDescription = CLocale.GetTextByName("LOST_OR_BROKEN_INVENTORY", "Inventory Lost or Broken or Expired"),
                    Debit = 0,
                    Credit = decTotal,

                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.AdjustingEntry,
                    PaymentMode = (int)enPaymentMode.None,
                    OfficeIdFK = _ItemStock.OfficeIdFK.Value,
                    SalesDeskIdFK = _ItemStock.SalesDeskIdFK.Value,
                    CreatedBy = _ItemStock.CreatedBy,
                    CreatedDate = dtCurrentDate,
                };
                _DbEntities.Insert(entryInventory);

                // Charges the same cost to Loss Or Theft.
                LedgerGeneral entryLostOrBroken = new LedgerGeneral
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_Loss_Or_Theft.AccountIdPK,
                    StartEndOfDayId = _ItemStock.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = iTransaction,
                    EntryDescription = CLocale.GetTextByName("LOST_OR_BROKEN_INVENTORY", "Inventory Lost or Broken or Expired"),
                    Debit = decTotal,
                    Credit = 0,

                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.AdjustingEntry,
                    PaymentMode = (int)enPaymentMode.None,
                    OfficeIdFK = _ItemStock.OfficeIdFK.Value,
                    SalesDeskIdFK = _ItemStock.SalesDeskIdFK.Value,
                    CreatedBy = _ItemStock.CreatedBy,
                    CreatedDate = dtCurrentDate,
                };
                _DbEntities.Insert(entryLostOrBroken);

                // Cancels the first COGS debit, so the write-off shows as a loss rather than as
                // cost of goods sold.
                LedgerGeneral entryLostOrBrokenRevert = new LedgerGeneral
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_Cost_Of_Goods_And_Services_Sold.AccountIdPK,
                    StartEndOfDayId = _ItemStock.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = iTransaction,
                    EntryDescription = CLocale.GetTextByName("LOST_OR_BROKEN_INVENTORY", "Inventory Lost or Broken or Expired"),
                    Debit = 0,
                    Credit = decTotal,

                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.AdjustingEntry,
                    PaymentMode = (int)enPaymentMode.None,
                    OfficeIdFK = _ItemStock.OfficeIdFK.Value,
                    SalesDeskIdFK = _ItemStock.SalesDeskIdFK.Value,
                    CreatedBy = _ItemStock.CreatedBy,
                    CreatedDate = dtCurrentDate,
                };
                _DbEntities.Insert(entryLostOrBrokenRevert);
            }
        }
    }
}
