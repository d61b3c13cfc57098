/*
 * Turns a finished restaurant order into general-ledger rows and records each one in the caller's
 * DbEntityList, which pairs each entity with an action. One call builds the rows in a fixed order:
 * the order total, any discount, sales, delivery charges, tips and service charges, then tax
 * grouped by payable account, then one pair of rows for each settled payment, then cost-of-goods
 * rows. The cost rows are priced from the order-item and modifier rows already in that same list.
 * All rows share one transaction number, and every row points back to the order through its source
 * type and source ID. Apart from building rows, the method writes the order's CostOfGoodsSold and
 * updates any coupon used as payment.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS.AppContext
{
    public sealed partial class CAccountingManager
    {

        /// <summary>
        /// Builds every ledger row for one order and adds it to _DbEntities. The caller must
        /// already have put the order's RestuOrderItems and RestuOrderItemModifiers rows into
        /// _DbEntities, because the cost-of-goods step near the end reads them from there. Each row
        /// copies office, sales desk, day ID, payment mode, creator and created date from the
        /// order, so all rows of one order carry the same timestamp. Rows are only added to the
        /// list here; the only database read is the coupon lookup.
        /// </summary>
        public static void CreateRestuOrderLedgerEntries(VMRestuOrder _RestuOrder, DbEntityList _DbEntities)
        {
            // A null order or a null list returns at once and records nothing, with no error
            // raised.
            if (_RestuOrder == null) return;
            if (_DbEntities == null) return;    

            DateTime _CreatedOn = CUtility.GetCurrentDateTime();

            // This context is used only to look up a coupon that was used as payment. Its using
            // block keeps it open until every row has been built.
            using (CDbContext _DbContext = new CDbContext())
            {
                // The transaction number is read once, so every row of this order shares it.
                // EntrySequenceNumber is read again for each row.
                long _TransactionNumber = NextTransactionNumber;

                // Debits the order's own account with the grand total. The payment rows further
                // down credit the same account once for each settled payment. For example, a grand
                // total of 100 paid with 60 cash and a 40 coupon gives a debit of 100 here and
                // credits of 60 and 40 later, so the order account nets to zero when the order is
                // fully settled.
                LedgerGeneral _LedgerEntryCash = new LedgerGeneral
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = _RestuOrder.AccountIdFK,
                    StartEndOfDayId = _RestuOrder.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = _TransactionNumber,
                    EntryDescription = CLocale.GetTextByName("FOOD_ORDER", "Food Order"),
                    PaymentMode = _RestuOrder.PaymentModeIdFK,
                    Debit = _RestuOrder.GrandTotal,
                    Credit = 0,
                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.RestuOrder,
                    LedgerGeneralSourceSourceIdFK = _RestuOrder.RestuOrderIdPK,
                    OfficeIdFK = _RestuOrder.OfficeIdFK,
                    SalesDeskIdFK = _RestuOrder.SalesDeskIdFK,
                    CreatedBy = _RestuOrder.CreatedBy,
                    CreatedDate = _RestuOrder.CreatedDate
                };


                _DbEntities.Insert(_LedgerEntryCash);

                // A discount of zero or less posts nothing. A positive discount always debits the
                // sale-discount account with the full GrandDiscountAmount.
                if (_RestuOrder.GrandDiscountAmount > 0)
                {
                    // Both branches post to the same account with the same amount. The only
                    // difference is the description: coupon wording when at least one applied
                    // coupon is listed, and sale wording when the list is null or empty.
                    if (_RestuOrder.AppliedDiscountCouponsList?.Count > 0)
                    {
                        LedgerGeneral _LedgerEntryDebitAccountCouponDiscount = new LedgerGeneral
                        {
                            LedgerIdPK = Guid.NewGuid().ToString(),
                            AccountIdFK = POSConstants.ACCOUNT_Sale_Discounts.AccountIdPK,
                            StartEndOfDayId = _RestuOrder.StartEndOfDayId,
                            EntrySequenceNumber = NextEntrySequenceNumber,
                            TransactionNumber = _TransactionNumber,
                            EntryDescription = CLocale.GetTextByName("DISCOUNT_COUPON_APPLIED", "Discount Coupon Applied."),
                            PaymentMode = _RestuOrder.PaymentModeIdFK,
                            Debit = _RestuOrder.GrandDiscountAmount,
                            Credit = 0,
                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.RestuOrder,
                            LedgerGeneralSourceSourceIdFK = _RestuOrder.RestuOrderIdPK,
                            OfficeIdFK = _RestuOrder.OfficeIdFK,
                            SalesDeskIdFK = _RestuOrder.SalesDeskIdFK,
                            CreatedBy = _RestuOrder.CreatedBy,
                            CreatedDate = _RestuOrder.CreatedDate
                        };


                        _DbEntities.Insert(_LedgerEntryDebitAccountCouponDiscount);
                    }
                    else
                    {
                        LedgerGeneral _LedgerEntryCreditAccountSalesDiscounts = new LedgerGeneral
                        {
                            LedgerIdPK = Guid.NewGuid().ToString(),
                            AccountIdFK = POSConstants.ACCOUNT_Sale_Discounts.AccountIdPK,
                            StartEndOfDayId = _RestuOrder.StartEndOfDayId,
                            EntrySequenceNumber = NextEntrySequenceNumber,
                            TransactionNumber = _TransactionNumber,
                            EntryDescription = CLocale.GetTextByName("SOLD_TO_CUSTOMER", "Merchandise sold to customer."),
                            PaymentMode = _RestuOrder.PaymentModeIdFK,
                            Debit = _RestuOrder.GrandDiscountAmount,
                            Credit = 0,
                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.RestuOrder,
                            LedgerGeneralSourceSourceIdFK = _RestuOrder.RestuOrderIdPK,
                            OfficeIdFK = _RestuOrder.OfficeIdFK,
                            SalesDeskIdFK = _RestuOrder.SalesDeskIdFK,
                            CreatedBy = _RestuOrder.CreatedBy,
                            CreatedDate = _RestuOrder.CreatedDate
                        };

                        _DbEntities.Insert(_LedgerEntryCreditAccountSalesDiscounts);
                    }
                }


                // Credits the sales account with OrderSubTotal. This row is posted for every
                // order, even when the subtotal is zero.
                LedgerGeneral _LedgerEntryDebitAccountSales = new LedgerGeneral
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_Sales.AccountIdPK,
                    StartEndOfDayId = _RestuOrder.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = _TransactionNumber,
                    EntryDescription = CLocale.GetTextByName("FOOD_ORDER", "Food Order"),
                    Debit = 0,
                    Credit = _RestuOrder.OrderSubTotal,
                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.RestuOrder,
                    LedgerGeneralSourceSourceIdFK = _RestuOrder.RestuOrderIdPK,
                    PaymentMode = _RestuOrder.PaymentModeIdFK,
                    OfficeIdFK = _RestuOrder.OfficeIdFK,
                    SalesDeskIdFK = _RestuOrder.SalesDeskIdFK,
                    CreatedBy = _RestuOrder.CreatedBy,
                    CreatedDate = _RestuOrder.CreatedDate
                };

                _DbEntities.Insert(_LedgerEntryDebitAccountSales);

                // Delivery charges, tip and service charges each get their own credit row, and
                // only when the amount is above zero. A zero or negative value posts nothing for
                // that part.
                if (_RestuOrder.DeliveryCharges > 0)
                {
                    LedgerGeneral _LedgerEntryCreditAccountDeliveryCharges = new LedgerGeneral
                    {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = POSConstants.ACCOUNT_Delivery_Services.AccountIdPK,
                        StartEndOfDayId = _RestuOrder.StartEndOfDayId,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        TransactionNumber = _TransactionNumber,
                        EntryDescription = CLocale.GetTextByName("DELIVERY_CHARGES", "Delivery Charges"),
                        Debit = 0,
                        Credit = _RestuOrder.DeliveryCharges,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.RestuOrder,
                        LedgerGeneralSourceSourceIdFK = _RestuOrder.RestuOrderIdPK,
                        PaymentMode = _RestuOrder.PaymentModeIdFK,
                        OfficeIdFK = _RestuOrder.OfficeIdFK,
                        SalesDeskIdFK = _RestuOrder.SalesDeskIdFK,
                        CreatedBy = _RestuOrder.CreatedBy,
                        CreatedDate = _RestuOrder.CreatedDate
                    };

                    _DbEntities.Insert(_LedgerEntryCreditAccountDeliveryCharges);

                }

                if (_RestuOrder.Tip > 0)
                {
                    LedgerGeneral _LedgerEntryCreditAccountTip = new LedgerGeneral
                    {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = POSConstants.ACCOUNT_Tip.AccountIdPK,
                        StartEndOfDayId = _RestuOrder.StartEndOfDayId,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        TransactionNumber = _TransactionNumber,
                        EntryDescription = CLocale.GetTextByName("TIP", "Tip"),
                        Debit = 0,
                        Credit = _RestuOrder.Tip,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.RestuOrder,
                        LedgerGeneralSourceSourceIdFK = _RestuOrder.RestuOrderIdPK,
                        PaymentMode = _RestuOrder.PaymentModeIdFK,
                        OfficeIdFK = _RestuOrder.OfficeIdFK,
                        SalesDeskIdFK = _RestuOrder.SalesDeskIdFK,
                        CreatedBy = _RestuOrder.CreatedBy,
                        CreatedDate = _RestuOrder.CreatedDate
                    };

                    _DbEntities.Insert(_LedgerEntryCreditAccountTip);
                }

                if (_RestuOrder.ServiceChargesTotal > 0)
                {

                    LedgerGeneral _LedgerEntryCreditAccountServiceCharges = new LedgerGeneral
                    {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = POSConstants.ACCOUNT_ServiceCharges.AccountIdPK,
                        StartEndOfDayId = _RestuOrder.StartEndOfDayId,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        TransactionNumber = _TransactionNumber,
                        EntryDescription = CLocale.GetTextByName("SERVICE_CHARGES", "Service Charges"),
                        Debit = 0,
                        Credit = _RestuOrder.ServiceChargesTotal,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.RestuOrder,
                        LedgerGeneralSourceSourceIdFK = _RestuOrder.RestuOrderIdPK,
                        PaymentMode = _RestuOrder.PaymentModeIdFK,
                        OfficeIdFK = _RestuOrder.OfficeIdFK,
                        SalesDeskIdFK = _RestuOrder.SalesDeskIdFK,
                        CreatedBy = _RestuOrder.CreatedBy,
                        CreatedDate = _RestuOrder.CreatedDate
                    };

                    _DbEntities.Insert(_LedgerEntryCreditAccountServiceCharges);
                }

                // Tax rows depend on the order-level GrandTaxAmount. If it is zero or less, no tax
                // rows are posted, even when individual rules carry amounts. Otherwise every rule
                // amount is collected from three places, grouped by account and posted as one
                // credit per account.
                if (_RestuOrder.GrandTaxAmount > 0)
                {
                    // Maps an account ID to the tax rules that pay into it. It uses the default
                    // string comparer, so keys that differ only in letter case form separate
                    // groups.
                    Dictionary<string, List<VMTaxDefinitionSold>> _TaxesToPayGroupedWithAccounts = new Dictionary<string, List<VMTaxDefinitionSold>>();

                    // Item-level rules come first. An item whose rule list is null or empty adds
                    // nothing here.
                    foreach (VMRestuOrderItemSold _Item in _RestuOrder.SoldItems)
                    {
                        if (_Item?.AppliedTaxRuleList?.Count > 0)
                        {
                            foreach (VMTaxDefinitionSold _TaxRule in _Item.AppliedTaxRuleList)
                            {
                                // Rules with a zero or negative calculated amount are skipped, so
                                // they never create a group or add to a total.
                                if (_TaxRule.TotalTaxAmountCalculated <= 0) continue;

                                // The account starts as the standard sales-tax-payable account. It
                                // is replaced only when the rule's tax definition names a
                                // non-blank account of its own.
                                string _AccountToPayTax = POSConstants.ACCOUNT_Sales_Tax_Payable.AccountIdPK;

                                if (_TaxRule.TaxDefinition != null && !String.IsNullOrWhiteSpace(_TaxRule.TaxDefinition.AccountIdFK))
                                {
                                    _AccountToPayTax = _TaxRule.TaxDefinition.AccountIdFK;
                                }

                                // A group list is created the first time its account appears, so
                                // every list in the dictionary holds at least one rule.
                                if (!_TaxesToPayGroupedWithAccounts.ContainsKey(_AccountToPayTax))
                                {
                                    _TaxesToPayGroupedWithAccounts[_AccountToPayTax] = new List<VMTaxDefinitionSold>();
                                }

                                _TaxesToPayGroupedWithAccounts[_AccountToPayTax].Add(_TaxRule);
                            }
                        }

                        // Modifier-level rules are collected next, using the same account
                        // resolution as for items.
                        if (_Item.ItemModifiers?.Count > 0)
                        {
                            foreach (VMRestuOrderItemModifierSold _Modifier in _Item.ItemModifiers)
                            {
                                // Discount modifiers, both the fixed-amount and the percentage
                                // kind, contribute no tax.
                                if (_Modifier.ModifierType == (int)enRestuOrderItemModifierType.DiscountAmount ||
                                    _Modifier.ModifierType == (int)enRestuOrderItemModifierType.DiscountPercentage)
                                {
                                    continue;
                                }

                                if (_Modifier?.AppliedTaxRuleList?.Count > 0)
                                {
                                    foreach (VMTaxDefinitionSold _TaxRule in _Modifier.AppliedTaxRuleList)
                                    {
                                        if (_TaxRule.TotalTaxAmountCalculated <= 0) continue;

                                        string _AccountToPayTax = POSConstants.ACCOUNT_Sales_Tax_Payable.AccountIdPK;

                                        if (_TaxRule.TaxDefinition != null && !String.IsNullOrWhiteSpace(_TaxRule.TaxDefinition.AccountIdFK))
                                        {
                                            _AccountToPayTax = _TaxRule.TaxDefinition.AccountIdFK;
                                        }

                                        if (!_TaxesToPayGroupedWithAccounts.ContainsKey(_AccountToPayTax))
                                        {
                                            _TaxesToPayGroupedWithAccounts[_AccountToPayTax] = new List<VMTaxDefinitionSold>();
                                        }

                                        _TaxesToPayGroupedWithAccounts[_AccountToPayTax].Add(_TaxRule);
                                    }
                                }
                            }
                        }
                    }


                    // Invoice-level rules that apply to the whole order are added last, into the
                    // same groups.
                    if (_RestuOrder.AppliedInvoiceTaxRuleList?.Count > 0)
                    {
                        foreach (VMTaxDefinitionSold _TaxRule in _RestuOrder.AppliedInvoiceTaxRuleList)
                        {
                            if (_TaxRule.TotalTaxAmountCalculated <= 0) continue;

                            string _AccountToPayTax = POSConstants.ACCOUNT_Sales_Tax_Payable.AccountIdPK;

                            if (_TaxRule.TaxDefinition != null && !String.IsNullOrWhiteSpace(_TaxRule.TaxDefinition.AccountIdFK))
                            {
                                _AccountToPayTax = _TaxRule.TaxDefinition.AccountIdFK;
                            }

                            if (!_TaxesToPayGroupedWithAccounts.ContainsKey(_AccountToPayTax))
                            {
                                _TaxesToPayGroupedWithAccounts[_AccountToPayTax] = new List<VMTaxDefinitionSold>();
                            }

                            _TaxesToPayGroupedWithAccounts[_AccountToPayTax].Add(_TaxRule);
                        }
                    }


                    if (_TaxesToPayGroupedWithAccounts.Count > 0)
                    {
                        // Each group is summed and posted as a single credit. For example, item
                        // rules of 1.50 and 0.50 with no account of their own, plus an invoice
                        // rule of 2.00 whose definition names account X, give a credit of 2.00 to
                        // sales-tax-payable and a credit of 2.00 to X.
                        foreach (string _AccountId in _TaxesToPayGroupedWithAccounts.Keys)
                        {
                            if (_TaxesToPayGroupedWithAccounts[_AccountId].Count > 0)
                            {
                                decimal _AmountToPayForCurrenctAccount = 0.0M;
                                foreach (VMTaxDefinitionSold _TaxDefinition in _TaxesToPayGroupedWithAccounts[_AccountId])
                                {
                                    _AmountToPayForCurrenctAccount += _TaxDefinition.TotalTaxAmountCalculated;
                                }

                                // Every collected amount is above zero, so a group total normally
                                // passes this check. A group that sums to zero or less posts
                                // nothing.
                                if (_AmountToPayForCurrenctAccount <= 0) continue;


                                // The description ends with the standard payable account's name by
                                // default. When the group's account ID is a different one,
                                // compared without regard to case, the first rule's tax definition
                                // name is used instead.
                                string _CustomerNote = $"{CLocale.GetTextByName("SALE_TAX_COLLECTED_FROM_CUSTOMERS", "Sale Tax collected from customer.")} ({POSConstants.ACCOUNT_Sales_Tax_Payable.AccountName})";

                                if (String.Compare(_AccountId, POSConstants.ACCOUNT_Sales_Tax_Payable.AccountIdPK, true) != 0)
                                {
                                    // A group under a non-default key only holds rules whose
                                    // TaxDefinition is non-null, because only those can change the
                                    // account. That is why indexing the first rule's TaxDefinition
                                    // is reached only with a definition present.
                                    _CustomerNote = $"{CLocale.GetTextByName("SALE_TAX_COLLECTED_FROM_CUSTOMERS", "Sale Tax collected from customer.")} ({_TaxesToPayGroupedWithAccounts[_AccountId][0].TaxDefinition.TaxDefinitionName})";
                                }


                                // Credits the resolved account with the summed tax for that group.
                                LedgerGeneral _LedgerEntryTax = new LedgerGeneral
                                {
                                    LedgerIdPK = Guid.NewGuid().ToString(),
                                    AccountIdFK = _AccountId,
                                    StartEndOfDayId = _RestuOrder.StartEndOfDayId,
                                    EntrySequenceNumber = NextEntrySequenceNumber,
                                    TransactionNumber = _TransactionNumber,
                                    EntryDescription = _CustomerNote,
                                    PaymentMode = _RestuOrder.PaymentModeIdFK,
                                    Debit = 0,
                                    Credit = _AmountToPayForCurrenctAccount,
                                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.RestuOrder,
                                    LedgerGeneralSourceSourceIdFK = _RestuOrder.RestuOrderIdPK,
                                    OfficeIdFK = _RestuOrder.OfficeIdFK,
                                    SalesDeskIdFK = _RestuOrder.SalesDeskIdFK,
                                    CreatedBy = _RestuOrder.CreatedBy,
                                    CreatedDate = _RestuOrder.CreatedDate
                                };

                                _DbEntities.Insert(_LedgerEntryTax);
                            }
                        }
                    }

                }

                // Payment rows are posted only when PaidSettled is above zero. In that case every
                // entry in PaymentInfoList produces two rows: a debit that depends on the payment
                // mode and a credit to the order account.
                if (_RestuOrder.PaidSettled > 0)
                {
                    foreach (VMPaymentInfo _PaymentInfo in _RestuOrder.PaymentInfoList)
                    {
                        // A coupon payment debits the coupon-discount account and credits the
                        // order's account. Every other payment mode posts a
                        // debit to the asset account and a credit to the order account.
                        if (_PaymentInfo.PaymentMode == (int)enPaymentMode.Coupon)
                        {
                            // A coupon payment debits the coupon-discount account with the settled
                            // amount. It records the coupon's instrument details, and its approval
                            // authority is the full name of the current user, not a value taken
                            // from the payment.
                            LedgerGeneral _LedgerEntryCreditAccountCouponDiscount = new LedgerGeneral
                            {
                                LedgerIdPK = Guid.NewGuid().ToString(),
                                AccountIdFK = POSConstants.ACCOUNT_Coupon_Discounts.AccountIdPK,
                                StartEndOfDayId = _RestuOrder.StartEndOfDayId,
                                EntrySequenceNumber = NextEntrySequenceNumber,
                                TransactionNumber = _TransactionNumber,
                                EntryDescription = CLocale.GetTextByName("FOOD_ORDER", "Food Order"),
                                PaymentMode = _RestuOrder.PaymentModeIdFK,
                                Debit = _PaymentInfo.SettledAmount,
                                Credit = 0,
                                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.RestuOrder,
                                LedgerGeneralSourceSourceIdFK = _RestuOrder.RestuOrderIdPK,
                                OfficeIdFK = _RestuOrder.OfficeIdFK,
                                SalesDeskIdFK = _RestuOrder.SalesDeskIdFK,
                                InstrumentNumber = _PaymentInfo.InstrumentNumber,
                                InstrumentIssueDate = _PaymentInfo.InstrumentIssueDate,
                                InstrumentExpiryDate = _PaymentInfo.InstrumentExpiryDate,
                                ApprovalDateTime = _PaymentInfo.ApprovalDateTime,
                                ApprovalAuthority = CClientContext.Current.LinkedPOS.CurrentUser.FullName,
                                CreatedBy = _RestuOrder.CreatedBy,
                                CreatedDate = _RestuOrder.CreatedDate
                            };

                            _DbEntities.Insert(_LedgerEntryCreditAccountCouponDiscount);

                            DiscountCouponsIssued _DiscountCouponsIssued = null;

                            // Looks up the issued coupon by the payment's instrument number
                            // through the ref argument. If no coupon is found, the variable stays
                            // null and only the ledger rows are recorded.
                            _DbContext.GetDiscountCouponIssued(null, _PaymentInfo.InstrumentNumber, ref _DiscountCouponsIssued);
                            if (_DiscountCouponsIssued != null)
                            {
                                // Sets the coupon's status to 1 and stamps both its modified and
                                // applied fields with the order's creator and created date. The
                                // change is added to _DbEntities as an Update, not written here.
                                _DiscountCouponsIssued.DiscountCouponStatusIdFK = 1;
                                _DiscountCouponsIssued.ModifiedDate = _RestuOrder.CreatedDate;
                                _DiscountCouponsIssued.ModifiedBy = _RestuOrder.CreatedBy;
                                _DiscountCouponsIssued.AppliedDate = _RestuOrder.CreatedDate;
                                _DiscountCouponsIssued.AppliedBy = _RestuOrder.CreatedBy;

                                _DbEntities.Update(_DiscountCouponsIssued);
                            }
                        }
                        else
                        {
                            // For any other payment mode, the debit account is looked up in
                            // AccountTypeMap by payment mode. The row carries the card, bank or
                            // voucher details and the approval data copied from the payment.
                            LedgerGeneral _LedgerEntryCreditAccountAssets = new LedgerGeneral
                            {
                                LedgerIdPK = Guid.NewGuid().ToString(),
                                AccountIdFK = AccountTypeMap[(enPaymentMode)_PaymentInfo.PaymentMode],
                                StartEndOfDayId = _RestuOrder.StartEndOfDayId,
                                EntrySequenceNumber = NextEntrySequenceNumber,
                                TransactionNumber = _TransactionNumber,
                                EntryDescription = CLocale.GetTextByName("FOOD_ORDER", "Food Order"),
                                PaymentMode = _RestuOrder.PaymentModeIdFK,
                                Debit = _PaymentInfo.SettledAmount,
                                Credit = 0,
                                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.RestuOrder,
                                LedgerGeneralSourceSourceIdFK = _RestuOrder.RestuOrderIdPK,
                                OfficeIdFK = _RestuOrder.OfficeIdFK,
                                SalesDeskIdFK = _RestuOrder.SalesDeskIdFK,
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
                                CreatedBy = _RestuOrder.CreatedBy,
                                CreatedDate = _RestuOrder.CreatedDate
                            };

                            _DbEntities.Insert(_LedgerEntryCreditAccountAssets);
                        }

                        // Offsets the grand-total debit posted at the start, one credit for
                        // each payment, a coupon included.
                        LedgerGeneral _LedgerEntryDebitAccountReceives = new LedgerGeneral
                        {
                            LedgerIdPK = Guid.NewGuid().ToString(),
                            AccountIdFK = _RestuOrder.AccountIdFK,
                            StartEndOfDayId = _RestuOrder.StartEndOfDayId,
                            EntrySequenceNumber = NextEntrySequenceNumber,
                            TransactionNumber = _TransactionNumber,
                            EntryDescription = CLocale.GetTextByName("FOOD_ORDER", "Food Order"),
                            PaymentMode = _RestuOrder.PaymentModeIdFK,
                            Debit = 0,
                            Credit = _PaymentInfo.SettledAmount,
                            LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.RestuOrder,
                            LedgerGeneralSourceSourceIdFK = _RestuOrder.RestuOrderIdPK,
                            OfficeIdFK = _RestuOrder.OfficeIdFK,
                            SalesDeskIdFK = _RestuOrder.SalesDeskIdFK,
                            CreatedBy = _RestuOrder.CreatedBy,
                            CreatedDate = _RestuOrder.CreatedDate
                        };

                        _DbEntities.Insert(_LedgerEntryDebitAccountReceives);
                    }
                }

                // Cost is split in two. Items typed ProductForSale add to the purchase total, and
                // everything else adds to the sale total. The sale total is posted as cost of
                // goods sold against inventory, and the purchase total as a non-stock purchase
                // paid from cash.
                decimal _NetCostToSaleItems = 0.0M;
                decimal _NetCostToPurchaseItems = 0.0M;

                // Walks every entry in _DbEntities, including the caller's rows and the ledger
                // rows added above, and ignores each entry's action. Only RestuOrderItems and
                // RestuOrderItemModifiers entries affect the totals. No rows are added until this
                // loop has finished, so the list stays unchanged while it is being enumerated.
                foreach (KeyValuePair<ILinkedPOSDbEntity, enAction> _Entry in _DbEntities)
                {
                    if (_Entry.Key is RestuOrderItems)
                    {
                        RestuOrderItems _ItemEntry = (RestuOrderItems)_Entry.Key;

                        // The item's type is taken from the application cache by the row's item
                        // ID.
                        VMItem _Item = CAppCache.INSTANCE.AllSellableItemsAndProductsById[_ItemEntry.ItemIdFK];

                        // An item the cache does not return counts toward the sale total, the same
                        // as any item that is not ProductForSale.
                        if (_Item != null && _Item.ItemType == (int)enItemType.ProductForSale)
                        {
                            _NetCostToPurchaseItems += _ItemEntry.AverageItemTotalNetCost;
                        }
                        else
                        {
                            _NetCostToSaleItems += _ItemEntry.AverageItemTotalNetCost;
                        }

                    }
                    else if (_Entry.Key is RestuOrderItemModifiers)
                    {
                        RestuOrderItemModifiers _ModifierEntry = (RestuOrderItemModifiers)_Entry.Key;

                        // Here only fixed-amount discount modifiers are left out. A
                        // percentage-discount modifier's AverageItemTotalNetCost is counted,
                        // unlike in the tax step above.
                        if (_ModifierEntry.ModifierType != (int)enRestuOrderItemModifierType.DiscountAmount)
                        {
                            VMItem _Item = CAppCache.INSTANCE.AllSellableItemsAndProductsById[_ModifierEntry.ItemIdFK];

                            if (_Item != null && _Item.ItemType == (int)enItemType.ProductForSale)
                            {
                                _NetCostToPurchaseItems += _ModifierEntry.AverageItemTotalNetCost;
                            }
                            else
                            {
                                _NetCostToSaleItems += _ModifierEntry.AverageItemTotalNetCost;
                            }
                        }
                    }
                }

                // The order's CostOfGoodsSold is written only when the sale total is above zero.
                // Otherwise it keeps whatever value it already had. For example, an item costing
                // 5.00 plus a modifier costing 1.00, neither typed ProductForSale, give 6.00 here.
                if (_NetCostToSaleItems > 0)
                {
                    _RestuOrder.CostOfGoodsSold = _NetCostToSaleItems;

                    // Debits cost of goods and services sold with the sale total.
                    LedgerGeneral _LedgerEntryDebitCostOfGoodsSold = new LedgerGeneral
                    {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = POSConstants.ACCOUNT_Cost_Of_Goods_And_Services_Sold.AccountIdPK,
                        StartEndOfDayId = _RestuOrder.StartEndOfDayId,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        TransactionNumber = _TransactionNumber,
                        EntryDescription = CLocale.GetTextByName("FOOD_ORDER", "Food Order"),
                        Debit = _NetCostToSaleItems,
                        Credit = 0,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.RestuOrder,
                        LedgerGeneralSourceSourceIdFK = _RestuOrder.RestuOrderIdPK,
                        PaymentMode = _RestuOrder.PaymentModeIdFK,
                        OfficeIdFK = _RestuOrder.OfficeIdFK,
                        SalesDeskIdFK = _RestuOrder.SalesDeskIdFK,
                        CreatedBy = _RestuOrder.CreatedBy,
                        CreatedDate = _RestuOrder.CreatedDate
                    };

                    _DbEntities.Insert(_LedgerEntryDebitCostOfGoodsSold);


                    // Credits inventories with the same amount, so this pair always balances.
                    LedgerGeneral _LedgerEntryCreditAssetInventories = new LedgerGeneral
                    {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = POSConstants.ACCOUNT_Inventories.AccountIdPK,
                        StartEndOfDayId = _RestuOrder.StartEndOfDayId,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        TransactionNumber = _TransactionNumber,
                        EntryDescription = CLocale.GetTextByName("FOOD_ORDER", "Food Order"),
                        Debit = 0,
                        Credit = _NetCostToSaleItems,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.RestuOrder,
                        LedgerGeneralSourceSourceIdFK = _RestuOrder.RestuOrderIdPK,
                        PaymentMode = _RestuOrder.PaymentModeIdFK,
                        OfficeIdFK = _RestuOrder.OfficeIdFK,
                        SalesDeskIdFK = _RestuOrder.SalesDeskIdFK,
                        CreatedBy = _RestuOrder.CreatedBy,
                        CreatedDate = _RestuOrder.CreatedDate
                    };

                    _DbEntities.Insert(_LedgerEntryCreditAssetInventories);
                }

                // Posted only when the purchase total is above zero. For example, a ProductForSale
                // item with an average net cost of 3.00 produces a credit of 3.00 to cash and a
                // debit of 3.00 to non-stock purchases.
                if (_NetCostToPurchaseItems > 0)
                {

                    // Credits the cash account with the purchase total, whatever payment modes the
                    // order itself used.
                    LedgerGeneral _LedgerEntryCreditCashAccount = new LedgerGeneral
                    {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = POSConstants.ACCOUNT_Cash.AccountIdPK,
                        StartEndOfDayId = _RestuOrder.StartEndOfDayId,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        TransactionNumber = _TransactionNumber,
                        EntryDescription = CLocale.GetTextByName("ITEM_NON_STOCK_PURCHASE_EXPENSE", "Item (Non-Stock) Purchase Expense"),
                        PaymentMode = _RestuOrder.PaymentModeIdFK,
                        Debit = 0,
                        Credit = _NetCostToPurchaseItems,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.RestuOrder,
                        LedgerGeneralSourceSourceIdFK = _RestuOrder.RestuOrderIdPK,
                        OfficeIdFK = _RestuOrder.OfficeIdFK,
                        SalesDeskIdFK = _RestuOrder.SalesDeskIdFK,
                        CreatedBy = _RestuOrder.CreatedBy,
                        CreatedDate = _RestuOrder.CreatedDate
                    };

                    _DbEntities.Insert(_LedgerEntryCreditCashAccount);


                    // Debits the non-stock purchases account with the same amount, balancing the
                    // cash credit above.
                    LedgerGeneral _LedgerEntryCreditAccountItemsNonStockPurchases = new LedgerGeneral
                    {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = POSConstants.ACCOUNT_Items_NonStock_Purchases.AccountIdPK,
                        StartEndOfDayId = _RestuOrder.StartEndOfDayId,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        TransactionNumber = _TransactionNumber,
                        EntryDescription = CLocale.GetTextByName("ITEM_NON_STOCK_PURCHASE_EXPENSE", "Item (Non-Stock) Purchase Expense"),
                        PaymentMode = _RestuOrder.PaymentModeIdFK,
                        Debit = _NetCostToPurchaseItems,
                        Credit = 0,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.RestuOrder,
                        LedgerGeneralSourceSourceIdFK = _RestuOrder.RestuOrderIdPK,
                        OfficeIdFK = _RestuOrder.OfficeIdFK,
                        SalesDeskIdFK = _RestuOrder.SalesDeskIdFK,
                        CreatedBy = _RestuOrder.CreatedBy,
                        CreatedDate = _RestuOrder.CreatedDate
                    };

                    _DbEntities.Insert(_LedgerEntryCreditAccountItemsNonStockPurchases);
                }
            }
        }

    }
}
