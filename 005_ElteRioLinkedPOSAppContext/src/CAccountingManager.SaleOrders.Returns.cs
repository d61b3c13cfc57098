/*
 * Posts the general-ledger entries for a customer's sale return. It adds LedgerGeneral rows to the
 * caller's DbEntityList, and every row shares one transaction number and the return's day, office,
 * desk and creator fields. Fixed-account rows come first: sale amount, discount, tax, the order's
 * own account, and any settled refund. The method then walks the same entity list for
 * SaleOrdersReturnedItems. It splits their cost into goods and services and posts a debit/credit
 * pair for each total above zero. Each row reads CAccountingManager.NextEntrySequenceNumber as it
 * is built, so reordering the blocks changes the sequence numbers the rows receive.
 */
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using System;
using System.Linq;
using ElteRio.Common;
using System.Transactions;

namespace ElteRio.LinkedPOS.AppContext
{
	public sealed partial class CAccountingManager
	{
        #region Private Funcs

        /// <summary>
        /// Returns without posting anything when the return, its ReturnedItems list or _DbEntities
        /// is missing, or when ReturnedItems is empty. _TransactionNumber values of zero or below,
        /// including the default -1, draw a fresh number. The returned items costed later are read
        /// from _DbEntities, not from _SaleOrderRet.ReturnedItems, so the caller must have added
        /// those item entities to the list before calling.
        /// </summary>
        public static void CreateSaleOrderReturnedLedgerEntries(VMSaleOrdersReturned _SaleOrderRet, DbEntityList _DbEntities, long _TransactionNumber = -1)
        {
            // The null-conditional operators add nothing after the first null test, because
            // evaluation has already stopped when _SaleOrderRet is null.
            if (_SaleOrderRet == null || _SaleOrderRet?.ReturnedItems == null || _SaleOrderRet?.ReturnedItems.Count == 0) { return; }
            if (_DbEntities == null) { return; }

            using (CDbContext _DbContext = new CDbContext())
            {
                // Example: a caller passing 0 or omitting the argument gets
                // CAccountingManager.NextTransactionNumber, while a caller passing 512 has all
                // rows posted under 512, which lets several postings share one transaction.
                long _TranNum = _TransactionNumber > 0 ? _TransactionNumber : CAccountingManager.NextTransactionNumber;

                #region Create Ledger Entry for Sale Amount

                // With no discount, only the taxable subtotal is debited to Sale Returns, and only
                // when it is positive. With a discount, the else branch below debits subtotal plus
                // discount, and the discount block later credits the discount back.
                if (_SaleOrderRet.GrandDiscountAmount <= 0)
                {
                    //-- debit = will-be-received
                    if (_SaleOrderRet.GrandTaxableSubTotal > 0)
                    {
                        LedgerGeneral _LedgerGeneral = new LedgerGeneral {
                            LedgerIdPK = Guid.NewGuid().ToString(),
                            AccountIdFK = POSConstants.ACCOUNT_Sale_Returns.AccountIdPK,
                            StartEndOfDayId = _SaleOrderRet.StartEndOfDayId,
                            EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
                            TransactionNumber = _TranNum,
                            EntryDescription = CLocale.GetTextByName("RETURNED_BY_CUSTOMER", "Merchandise returned by customer."),
                            Debit = _SaleOrderRet.GrandTaxableSubTotal,
                            Credit = 0,
                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_RETURN,
                            LedgerGeneralSourceSourceIdFK = _SaleOrderRet.SaleOrderIdPK,
                            PaymentMode = _SaleOrderRet.PaymentModeIdFK,
                            OfficeIdFK = _SaleOrderRet.OfficeIdFK,
                            SalesDeskIdFK = _SaleOrderRet.SalesDeskIdFK,
                            CreatedBy = _SaleOrderRet.CreatedBy,
                            CreatedDate = _SaleOrderRet.CreatedDate
                        };
                        // On a return not fully settled, the description is replaced with the name
                        // of the order's account from AccountNamesMap. That key must be present in
                        // the map for the lookup to succeed.
                        if (_SaleOrderRet.PaidSettled < _SaleOrderRet.GrandTotal)
                        {
                            _LedgerGeneral.EntryDescription = AccountNamesMap[_SaleOrderRet.AccountIdFK];
                        }

                        _DbEntities.Insert(_LedgerGeneral);
                    }
                }
                else if (_SaleOrderRet.GrandTaxableSubTotal + _SaleOrderRet.GrandDiscountAmount > 0)
                {
                    //-- debit = will-be-received
                    LedgerGeneral _LedgerGeneral = new LedgerGeneral {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = POSConstants.ACCOUNT_Sale_Returns.AccountIdPK,
                        StartEndOfDayId = _SaleOrderRet.StartEndOfDayId,
                        EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
                        TransactionNumber = _TranNum,
                        EntryDescription = CLocale.GetTextByName("RETURNED_BY_CUSTOMER", "Merchandise returned by customer."),
                        Debit = _SaleOrderRet.GrandTaxableSubTotal + _SaleOrderRet.GrandDiscountAmount,
                        Credit = 0,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_RETURN,
                        LedgerGeneralSourceSourceIdFK = _SaleOrderRet.SaleOrderIdPK,
                        PaymentMode = _SaleOrderRet.PaymentModeIdFK,
                        OfficeIdFK = _SaleOrderRet.OfficeIdFK,
                        SalesDeskIdFK = _SaleOrderRet.SalesDeskIdFK,
                        CreatedBy = _SaleOrderRet.CreatedBy,
                        CreatedDate = _SaleOrderRet.CreatedDate
                    };
                    // Same description rule as the no-discount branch: a partly settled return is
                    // labelled with the order account's name.
                    if (_SaleOrderRet.PaidSettled < _SaleOrderRet.GrandTotal)
                    {
                        _LedgerGeneral.EntryDescription = AccountNamesMap[_SaleOrderRet.AccountIdFK];
                    }

                    _DbEntities.Insert(_LedgerGeneral);
                }
                #endregion

                #region Create Ledger Entry for Sale Discounts

                // Credits the discount to Sale Discounts, so the gross debit posted to Sale
                // Returns nets down to the taxable subtotal.
                if (_SaleOrderRet.GrandDiscountAmount > 0)
                {
                    //-- credit this amount
                    LedgerGeneral _LedgerGeneral = new LedgerGeneral {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = POSConstants.ACCOUNT_Sale_Discounts.AccountIdPK,
                        StartEndOfDayId = _SaleOrderRet.StartEndOfDayId,
                        EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
                        TransactionNumber = _TranNum,
                        EntryDescription = CLocale.GetTextByName("RETURNED_BY_CUSTOMER", "Merchandise returned by customer."),
                        Debit = 0.0M,
                        Credit = _SaleOrderRet.GrandDiscountAmount,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_RETURN,
                        LedgerGeneralSourceSourceIdFK = _SaleOrderRet.SaleOrderIdPK,
                        PaymentMode = _SaleOrderRet.PaymentModeIdFK,
                        OfficeIdFK = _SaleOrderRet.OfficeIdFK,
                        SalesDeskIdFK = _SaleOrderRet.SalesDeskIdFK,
                        CreatedBy = _SaleOrderRet.CreatedBy,
                        CreatedDate = _SaleOrderRet.CreatedDate
                    };

                    _DbEntities.Insert(_LedgerGeneral);
                }
                #endregion

                #region Create Ledger Entry for taxes due

                // Debits the returned tax to Sales Tax Payable, reducing the tax owed by the
                // amount refunded to the customer.
                if (_SaleOrderRet.GrandTaxAmount > 0)
                {
                    //--- the tax amount due
                    LedgerGeneral _LedgerGeneral = new LedgerGeneral {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = POSConstants.ACCOUNT_Sales_Tax_Payable.AccountIdPK,
                        StartEndOfDayId = _SaleOrderRet.StartEndOfDayId,
                        EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
                        TransactionNumber = _TranNum,
                        EntryDescription = CLocale.GetTextByName("SALE_TAX_LESS_COLLECTED_FROM_CUSTOMERS", "Sale Tax less collected from customer."),
                        PaymentMode = _SaleOrderRet.PaymentModeIdFK,
                        Debit = _SaleOrderRet.GrandTaxAmount,
                        Credit = 0,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_RETURN,
                        LedgerGeneralSourceSourceIdFK = _SaleOrderRet.SaleOrderIdPK,
                        OfficeIdFK = _SaleOrderRet.OfficeIdFK,
                        SalesDeskIdFK = _SaleOrderRet.SalesDeskIdFK,
                        CreatedBy = _SaleOrderRet.CreatedBy,
                        CreatedDate = _SaleOrderRet.CreatedDate
                    };

                    _DbEntities.Insert(_LedgerGeneral);
                }
                #endregion

                #region Create Ledger Entry for Receivable Amount
                // Credits the full GrandTotal to the order's own account, the counterpart of the
                // debits above. Example: subtotal 90, discount 10, tax 9 and a GrandTotal of 99
                // give debits 100 + 9 = 109 and credits 10 + 99 = 109.
                if (_SaleOrderRet.GrandTotal > 0)
                {
                    //--- to be collected on the sale order
                    LedgerGeneral _LedgerGeneral = new LedgerGeneral {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = _SaleOrderRet.AccountIdFK,
                        StartEndOfDayId = _SaleOrderRet.StartEndOfDayId,
                        EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
                        TransactionNumber = _TranNum,
                        EntryDescription = CLocale.GetTextByName("RETURNED_BY_CUSTOMER", "Merchandise returned by customer."),
                        PaymentMode = _SaleOrderRet.PaymentModeIdFK,
                        Debit = 0.0M,
                        Credit = _SaleOrderRet.GrandTotal,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_RETURN,
                        LedgerGeneralSourceSourceIdFK = _SaleOrderRet.SaleOrderIdPK,
                        OfficeIdFK = _SaleOrderRet.OfficeIdFK,
                        SalesDeskIdFK = _SaleOrderRet.SalesDeskIdFK,
                        CreatedBy = _SaleOrderRet.CreatedBy,
                        CreatedDate = _SaleOrderRet.CreatedDate
                    };

                    // Tax definition names are appended only when tax was posted. ApplTaxRulList
                    // is enumerated in that case, and each rule's TaxDefinition is dereferenced.
                    if (_SaleOrderRet.GrandTaxAmount > 0)
                    {
                        foreach (var _TaxRul in _SaleOrderRet.ApplTaxRulList)
                        {
                            // Each rule adds ", " and its name. With two rules the text becomes
                            // the localized base text followed by two comma-separated names.
                            _LedgerGeneral.EntryDescription += ", " + _TaxRul.TaxDefinition.TaxDefinitionName;
                        }
                    }

                    _DbEntities.Insert(_LedgerGeneral);
                }
                #endregion

                #region Create Ledger Entry for Settled Amount if it exists
                // A settled amount means money went back to the customer. The order's account is
                // debited by PaidSettled, then the payment account is credited by the same amount,
                // so the pair balances on its own.
                if (_SaleOrderRet.PaidSettled > 0)
                {

                    //--- to be collected on the sale order
                    LedgerGeneral _LedgerGeneral = new LedgerGeneral {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = _SaleOrderRet.AccountIdFK,
                        StartEndOfDayId = _SaleOrderRet.StartEndOfDayId,
                        EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
                        TransactionNumber = _TranNum,
                        EntryDescription = CLocale.GetTextByName("RETURNED_BY_CUSTOMER", "Merchandise returned by customer."),
                        PaymentMode = _SaleOrderRet.PaymentModeIdFK,
                        Debit = _SaleOrderRet.PaidSettled,
                        Credit = 0,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_RETURN,
                        LedgerGeneralSourceSourceIdFK = _SaleOrderRet.SaleOrderIdPK,
                        OfficeIdFK = _SaleOrderRet.OfficeIdFK,
                        SalesDeskIdFK = _SaleOrderRet.SalesDeskIdFK,
                        CreatedBy = _SaleOrderRet.CreatedBy,
                        CreatedDate = _SaleOrderRet.CreatedDate
                    };

                    _DbEntities.Insert(_LedgerGeneral);

                    // Cash is the fallback account when no payment information exists or the
                    // payment mode has no mapping.
                    string _AccountIdPk = POSConstants.ACCOUNT_Cash.AccountIdPK;
                    // Only the first PaymentInfoList entry is consulted. A refund split across
                    // several payment modes is therefore credited entirely to the first mode's
                    // account.
                    if (_SaleOrderRet.PaymentInfoList?.Count > 0 && AccountTypeMap.ContainsKey((enPaymentMode)_SaleOrderRet.PaymentInfoList[0].PaymentMode))
                    {
                        _AccountIdPk = AccountTypeMap[(enPaymentMode)_SaleOrderRet.PaymentInfoList[0].PaymentMode];
                    }

                    #region Create Ledger Entry - SALES RETURNS AND ALLOWANCES
                    // The credit goes to the resolved payment account but is described with the
                    // Sale Returns account name from AccountNamesMap.
                    _LedgerGeneral = new LedgerGeneral {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = _AccountIdPk,
                        StartEndOfDayId = _SaleOrderRet.StartEndOfDayId,
                        EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
                        TransactionNumber = _TranNum,
                        EntryDescription = AccountNamesMap[POSConstants.ACCOUNT_Sale_Returns.AccountIdPK],
                        PaymentMode = _SaleOrderRet.PaymentModeIdFK,
                        Debit = 0.0M,
                        Credit = _SaleOrderRet.PaidSettled,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_RETURN,
                        LedgerGeneralSourceSourceIdFK = _SaleOrderRet.SaleOrderIdPK,
                        OfficeIdFK = _SaleOrderRet.OfficeIdFK,
                        SalesDeskIdFK = _SaleOrderRet.SalesDeskIdFK,
                        CreatedBy = _SaleOrderRet.CreatedBy,
                        CreatedDate = _SaleOrderRet.CreatedDate
                    };

                    _DbEntities.Insert(_LedgerGeneral);
                    #endregion

                }
                #endregion

                #region Create Ledger Entries for Returned Items
                // Running cost totals for returned stock items and for service items, each built
                // from per-line rounded amounts.
                decimal _TotalReturnCostofGood = 0.00M,  _TotalReturnCostofService = 0.00M;
               

              
             
                // The list now also holds the ledger rows inserted above. The type test below
                // skips them, so only SaleOrdersReturnedItems keys contribute cost.
                foreach (var _DbEntity in _DbEntities)
                {
                    if (_DbEntity.Key is SaleOrdersReturnedItems tRet)
                    {
                        // The database fallback below runs when the cache has no entry for the
                        // key or holds the key with a null value.
                        VMItem _VMItemn = null;
                        // TryGetValue leaves _VMItemn null on a miss, which sends the lookup to
                        // the database.
                        CAppCache.INSTANCE.AllSellableItemsAndProductsById.TryGetValue(tRet.ItemIdFK, out _VMItemn);
                        if (_VMItemn == null)
                        {
                            // A separate context is opened for each cache miss and disposed
                            // straight after the single item read.
                            using (var db = new CDbContext())
                            {
                                Items item = null;
                                db.GetItem(new CRequestContext(), tRet.ItemIdFK, null, ref item);
                                if (item != null)
                                {
                                    // Copies the database item's values into a new VMItem so the
                                    // ItemType check below works the same for cached and loaded
                                    // items.
                                    _VMItemn = CValueIjector.InjectFrom<VMItem>(new VMItem(), item);
                                }
                            }
                        }
                        // An item found neither in the cache nor in the database is costed as a
                        // good, not a service.
                        if(_VMItemn != null)
                        {
                            if (_VMItemn.ItemType == (int)enItemType.SERVICE)
                            {
                                // Each line is rounded before being summed. Example: 3 × 2.335 =
                                // 7.005 rounds to 7.00 at two digits, because Math.Round on
                                // decimal defaults to rounding half to even. The sum of rounded
                                // lines can therefore differ from rounding the overall total once.
                                _TotalReturnCostofService += (Math.Round(tRet.QuantityReturned * tRet.AverageNetCostPerUnit, CLocale.DigitsAfterDecimalInAmount));
                                // continue keeps a service line from also being added to the goods
                                // total below.
                                continue;
                            }
                        }
                        _TotalReturnCostofGood += (Math.Round(tRet.QuantityReturned * tRet.AverageNetCostPerUnit, CLocale.DigitsAfterDecimalInAmount));

                    }

                }

                // Goods going back to stock are debited to Inventories and credited to Cost of
                // Goods and Services Sold for the same amount, reversing the cost recorded at sale
                // time.
                if (_TotalReturnCostofGood > 0)
                {
                    LedgerGeneral _LedgerGeneral = new LedgerGeneral {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = POSConstants.ACCOUNT_Inventories.AccountIdPK,
                        StartEndOfDayId = _SaleOrderRet.StartEndOfDayId,
                        EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
                        TransactionNumber = _TranNum,
                        EntryDescription = CLocale.GetTextByName("RETURNED_BY_CUSTOMER", "Merchandise returned by customer."),
                        PaymentMode = _SaleOrderRet.PaymentModeIdFK,
                        Debit = _TotalReturnCostofGood,
                        Credit = 0,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_RETURN,
                        LedgerGeneralSourceSourceIdFK = _SaleOrderRet.SaleOrderIdPK,
                        OfficeIdFK = _SaleOrderRet.OfficeIdFK,
                        SalesDeskIdFK = _SaleOrderRet.SalesDeskIdFK,
                        CreatedBy = _SaleOrderRet.CreatedBy,
                        CreatedDate = _SaleOrderRet.CreatedDate
                    };

                    _DbEntities.Insert(_LedgerGeneral);

                    #region Create Ledger Entry - Cost of Goods and Services Sold
                    // The matching credit, built as a new instance so the Inventories row already
                    // passed to Insert is left unchanged.
                    _LedgerGeneral = new LedgerGeneral {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = POSConstants.ACCOUNT_Cost_Of_Goods_And_Services_Sold.AccountIdPK,
                        StartEndOfDayId = _SaleOrderRet.StartEndOfDayId,
                        EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
                        TransactionNumber = _TranNum,
                        EntryDescription = CLocale.GetTextByName("RETURNED_BY_CUSTOMER", "Merchandise returned by customer."),
                        Debit = 0.0M,
                        Credit = _TotalReturnCostofGood,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_RETURN,
                        LedgerGeneralSourceSourceIdFK = _SaleOrderRet.SaleOrderIdPK,
                        PaymentMode = _SaleOrderRet.PaymentModeIdFK,
                        OfficeIdFK = _SaleOrderRet.OfficeIdFK,
                        SalesDeskIdFK = _SaleOrderRet.SalesDeskIdFK,
                        CreatedBy = _SaleOrderRet.CreatedBy,
                        CreatedDate = _SaleOrderRet.CreatedDate
                    };                                       

                    _DbEntities.Insert(_LedgerGeneral);
                    #endregion
                }

                #region Create Ledger Entry - NON-STOCK PURCHASES
                // Service cost is posted as a pair: a debit to Cash, then a credit of the same
                // amount to Items NonStock Purchases, both labelled as a non-stock purchase
                // return.
                if (_TotalReturnCostofService > 0) {
                 

                    LedgerGeneral _LedgerGeneral = new LedgerGeneral {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = POSConstants.ACCOUNT_Cash.AccountIdPK,
                        StartEndOfDayId = _SaleOrderRet.StartEndOfDayId,
                        EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
                        TransactionNumber = _TranNum,
                        EntryDescription = CLocale.GetTextByName("ITEM_NON_STOCK_PURCHASE_RETURN", "Item (Non-Stock) Purchase Rreturn"),
                        PaymentMode = _SaleOrderRet.PaymentModeIdFK,
                        Debit = _TotalReturnCostofService,
                        Credit = 0,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_RETURN,
                        LedgerGeneralSourceSourceIdFK = _SaleOrderRet.SaleOrderIdPK,
                        OfficeIdFK = _SaleOrderRet.OfficeIdFK,
                        SalesDeskIdFK = _SaleOrderRet.SalesDeskIdFK,
                        CreatedBy = _SaleOrderRet.CreatedBy,
                        CreatedDate = _SaleOrderRet.CreatedDate
                    };
                    // The debit row is inserted before _LedgerGeneral is reassigned, so each of
                    // the two rows is its own object.
                    _DbEntities.Insert(_LedgerGeneral);
                   

                    // The credit to Items NonStock Purchases equals the Cash debit above, so this
                    // pair also balances within the transaction.
                    _LedgerGeneral = new LedgerGeneral {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = POSConstants.ACCOUNT_Items_NonStock_Purchases.AccountIdPK,
                        StartEndOfDayId = _SaleOrderRet.StartEndOfDayId,
                        EntrySequenceNumber = CAccountingManager.NextEntrySequenceNumber,
                        TransactionNumber = _TranNum,
                        EntryDescription = CLocale.GetTextByName("ITEM_NON_STOCK_PURCHASE_RETURN", "Item (Non-Stock) Purchase Rreturn"),
                        PaymentMode = _SaleOrderRet.PaymentModeIdFK,
                        Debit = 0.0M,
                        Credit = _TotalReturnCostofService,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SALE_RETURN,
                        LedgerGeneralSourceSourceIdFK = _SaleOrderRet.SaleOrderIdPK,
                        OfficeIdFK = _SaleOrderRet.OfficeIdFK,
                        SalesDeskIdFK = _SaleOrderRet.SalesDeskIdFK,
                        CreatedBy = _SaleOrderRet.CreatedBy,
                        CreatedDate = _SaleOrderRet.CreatedDate
                    };

                    // This is the last row posted. All rows added since the method began carry the
                    // same _TranNum, which ties the return's entries together.
                    _DbEntities.Insert(_LedgerGeneral);
                }
                #endregion

                #endregion
            }
        }

        #endregion
    }
}
