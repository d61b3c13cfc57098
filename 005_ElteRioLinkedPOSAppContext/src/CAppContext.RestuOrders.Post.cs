/*
 * Posts a restaurant order pushed by the POS. The order's identifiers and amounts are validated
 * first. Rows for sold items, modifiers, discounts, taxes, coupons, loyalty, billing and ledgers
 * are then queued on a per-call transactional CDbContext and committed by one
 * SaveTransactionDbContext call. Counter, coupon and reservation-bill lookups go through the
 * instance's m_DbContext instead. When the database needs locking, stock items are locked before
 * any entries are built, and the invoice number is drawn only after every row is queued. Failures
 * come back as an enReturnCode, and stock failures also leave localized text in
 * m_LastErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using Counters = ElteRio.LinkedPOS.DbContext.Counters;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext
    {
        /// <summary>
        ///     For Restu POS to push order in database
        /// </summary>
        /// <param name="_RestuOrder"> Restaurant order object </param>
        /// <returns> Success, or the failure code </returns>
        public enReturnCode PostRestuOrder(VMRestuOrder _RestuOrder)
        {
            var retCode = enReturnCode.Success;
            // Cleared first so a caller reading m_LastErrorMessage after this call never sees text
            // left over from an earlier call.
            m_LastErrorMessage = string.Empty;
            // One timestamp is taken and reused for creation, modification, billing and payment
            // dates and for the year/month/day parts of the invoice and coupon codes, so all of
            // them agree. The special loyalty ledger row is the one exception: it reads
            // CUtility.GetCurrentDateTime itself.
            var now = CDT.GetCurrentDateTime();

            // The account and reservation keys are optional; they are checked only when non-blank.
            // Both minimum and maximum are 36, so a present key must be exactly 36 characters, the
            // length of the Guid.NewGuid().ToString() identifiers this method creates.
            if (!string.IsNullOrWhiteSpace(_RestuOrder.AccountIdFK))
            {
                if (( retCode = CValidator.ValidateString( _RestuOrder.AccountIdFK, 36, 36 ) ) != enReturnCode.Success )
                {
                    return retCode;
                }
            }
            if (!string.IsNullOrWhiteSpace(_RestuOrder.PropertyReservationIdFK))
            {
                if (( retCode = CValidator.ValidateString( _RestuOrder.PropertyReservationIdFK, 36, 36 ) ) != enReturnCode.Success )
                {
                    return retCode;
                }
            }

            // The subtotal and grand total are checked against the bounds 0.0001 to
            // 2147483647.999999. The first validator result that is not Success is returned
            // unchanged and nothing is written.
            if (( retCode = CValidator.ValidateDecimal( _RestuOrder.OrderSubTotal, 0.0001M, 2147483647.999999M ) ) != enReturnCode.Success )
            {
                return retCode;
            }

            if (( retCode = CValidator.ValidateDecimal( _RestuOrder.GrandTotal, 0.0001M, 2147483647.999999M ) ) != enReturnCode.Success )
            {
                return retCode;
            }
            // Every sold item is checked before any database work begins. Its item key must be 1
            // to 36 characters and its quantity must pass the same decimal bounds as the totals. A
            // price check failure returns FailValue rather than the validator's own code.
            foreach (var itemSold in _RestuOrder.SoldItems)
            {
                if (( retCode = CValidator.ValidateString( itemSold.Item.ItemIdPK, 1, 36 ) ) != enReturnCode.Success )
                {
                    return retCode;
                }

                if (( retCode = CValidator.ValidateDecimal( itemSold.QuantitySold, 0.0001M, 2147483647.999999M ) ) != enReturnCode.Success )
                {
                    return retCode;
                }

                if (( retCode = CValidator.ValidateDecimal( itemSold.PricePerUnit, 0.0001M, 2147483647.999999M ) ) != enReturnCode.Success )
                {
                    return retCode = enReturnCode.FailValue;
                }
            }
            // The counter stays 0 and the number stays empty when locking is required. In that
            // case the real number is drawn only after all rows are queued.
            var invoiceCounter = 0;
            var invoiceNumber = string.Empty;

            // Without locking, the invoice counter is advanced through the shared m_DbContext
            // before the transaction opens, so the number is taken even if the order later fails.
            // The format is a two-digit year, then month and day padded to two digits, office and
            // desk, then the counter padded to eight digits. For example, month 3 and day 7 give
            // 0307 and counter 42 gives 00000042.
            if (!this.m_DbContext.IsLockRequired())
            {
                this.m_DbContext.GetNextCounter((int) enCounter.InvoiceNumer, ref invoiceCounter);
                invoiceNumber = string.Format("{0}{1:00}{2:00}{3:000}{4:000}{5:00000000}", now.Year.ToString().Substring(2), now.Month, now.Day, CurrentUser.CurrentOffice, CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk, invoiceCounter);
            }

            // A value of -1 means no coupon counter has been read yet. Only the Free edition reads
            // the current counter here, before the transaction, and only when the order earned
            // coupons. Other editions fetch it inside the transaction at the first earned coupon.
            int discountCouponSeqCounter = -1;
            var issuedCoupons = new List<DiscountCouponsIssued>();
            var orderSaved = false;
            if (_RestuOrder.EarnedDiscountCouponsList?.Count > 0)
            {
                if (CLicenseInfo.INSTANCE.Edition == enEdition.ElteRio_Free)
                {
                    this.m_DbContext.GetCurrentCounter((int) enCounter.DiscountCouponCounter, ref discountCouponSeqCounter);
                }
            }

            // A fresh context is used for this order's transaction and is disposed by the using
            // block. Once it is open, every return inside the try still passes through finally,
            // which closes the transaction without SaveTransactionDbContext having been called.
            using (var dbContext = new CDbContext())
            {
                try
                {
                    retCode = dbContext.OpenTransactionDbContext();
                    if (retCode != enReturnCode.Success)
                    {
                        return retCode;
                    }
                    // Locks are requested only for stock items. Items typed as Service are
                    // skipped, while items whose Item is null are still included. If the list ends
                    // up empty, no lock call is made and retCode keeps the Success from opening
                    // the transaction.
                    if (dbContext.IsLockRequired())
                    {
                        var syncItems = new List<SaleOrderItemsSync>();
                        foreach (var itemSold in _RestuOrder.SoldItems)
                        {
                            if (itemSold.Item != null && itemSold.Item.ItemType == (int) enItemType.Service)
                            {
                                continue;
                            }
                            else
                            {
                                syncItems.Add(new SaleOrderItemsSync { ItemIdFK = itemSold.ItemIdFK });
                            }
                        }
                        if (syncItems.Count > 0)
                        {
                            retCode = dbContext.AcquireLock(syncItems);
                        }
                    }
                    if (retCode != enReturnCode.Success)
                    {
                        return retCode;
                    }
                    // The order type is always forced to Standard. When locking is required, the
                    // invoice number assigned here is still the empty string.
                    _RestuOrder.OrderTypeIdFK = (int) enRestuOrderType.Standard;
                    _RestuOrder.InvoiceNumber = invoiceNumber;

                    // Creation stamps are set only for new orders. For other actions the incoming
                    // CreatedDate and CreatedBy are kept, and the coupon-applied dates below reuse
                    // them.
                    if (_RestuOrder.Action == enAction.Add)
                    {
                        _RestuOrder.CreatedDate = now;
                        _RestuOrder.CreatedBy = CurrentUser.UserId;
                    }

                    // Each line is costed one of two ways. Service items are costed straight from
                    // their purchase price; all other items go through the inventory manager,
                    // which queues stock entries in the same entity collection. For a service,
                    // discount and tax per unit are zero, so taxable and net cost equal the
                    // rounded purchase price.
                    foreach (var itemSold in _RestuOrder.SoldItems)
                    {
                        if (itemSold.Item != null && itemSold.Item.ItemType == (int) enItemType.Service)
                        {
                            itemSold.AverageCostPerUnit = Math.Round(itemSold.Item.PurchasePricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                            itemSold.AverageCostDiscountPerUnit = 0.0M;
                            itemSold.AverageCostTaxablePerUnit = Math.Round(itemSold.Item.PurchasePricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                            itemSold.AverageCostTaxPerUnit = 0.0M;
                            itemSold.AverageNetCostPerUnit = Math.Round(itemSold.Item.PurchasePricePerUnit, CLocale.DigitsAfterDecimalInAmount);

                            // Totals multiply quantity by the already-rounded per-unit cost, and
                            // decimal Math.Round uses banker's rounding by default. For example, a
                            // price of 12.345 with two amount digits rounds to 12.34, and a
                            // quantity of 3 then gives a total of 37.02.
                            itemSold.AverageItemTotalCost = Math.Round(itemSold.QuantitySold*itemSold.AverageCostPerUnit, CLocale.DigitsAfterDecimalInAmount);
                            itemSold.AverageItemTotalCostDiscount = Math.Round(itemSold.QuantitySold*itemSold.AverageCostDiscountPerUnit, CLocale.DigitsAfterDecimalInAmount);
                            itemSold.AverageItemTotalCostTaxable = Math.Round(itemSold.QuantitySold*itemSold.AverageCostTaxablePerUnit, CLocale.DigitsAfterDecimalInAmount);
                            itemSold.AverageItemTotalCostTax = Math.Round(itemSold.QuantitySold*itemSold.AverageCostTaxPerUnit, CLocale.DigitsAfterDecimalInAmount);
                            itemSold.AverageItemTotalNetCost = Math.Round(itemSold.QuantitySold*itemSold.AverageNetCostPerUnit, CLocale.DigitsAfterDecimalInAmount);
                        }
                        else
                        {
                            // Any stock failure aborts the whole order. The five known stock codes
                            // each get a localized message prefixed with the item name in
                            // brackets, any other code leaves the message empty, and the code
                            // itself is returned.
                            retCode = CInventoryManager.CreateRestuOrderEntries(dbContext, _RestuOrder, itemSold, dbContext.DbEntityCollection, Edition);
                            if (retCode != enReturnCode.Success)
                            {
                                if (retCode == enReturnCode.FailItemStockNotFound)
                                {
                                    m_LastErrorMessage = "[" + itemSold.ItemName + "] " + CLocale.GetTextByName("ERR_ITEM_STOCK_NOT_FOUND", "Item stock not found.");
                                }
                                else if (retCode == enReturnCode.FailItemOutOfStockInShop)
                                {
                                    m_LastErrorMessage = "[" + itemSold.ItemName + "] " + CLocale.GetTextByName("ERR_ITEM_OUT_OF_STOCK_IN_SHOP", "Item stock not available in shop.");
                                }
                                else if (retCode == enReturnCode.FailItemStockLowerThanWarehouse)
                                {
                                    m_LastErrorMessage = "[" + itemSold.ItemName + "] " + CLocale.GetTextByName("ERR_ITEM_STOCK_LOWER_IN_SHOP", "Item stock lower in shop.");
                                }
                                else if (retCode == enReturnCode.FailProductItemOutOfStockInShop)
                                {
                                    m_LastErrorMessage = "[" + itemSold.ItemName + "] " + CLocale.GetTextByName("ERR_PRODUCT_ITEM_OUT_OF_STOCK_IN_SHOP", "Product Item out of stock in shop.");
                                }
                                else if (retCode == enReturnCode.FailProductItemStockLowerThanWarehouse)
                                {
                                    m_LastErrorMessage = "[" + itemSold.ItemName + "] " + CLocale.GetTextByName("ERR_PRODUCT_ITEM_STOCK_LOWER_IN_SHOP", "Product Item stock lower in shop.");
                                }
                                return retCode;
                            }
                        }

                        // The order line entity is built from the view model after its cost fields
                        // have been filled, so those fields reach the queued update.
                        var saleItem = CValueIjector.InjectFrom(new RestuOrderItems(), (object) itemSold);
                        dbContext.DbEntityCollection.Update(saleItem);

                        if (itemSold.AppliedDiscountRuleList?.Count > 0)
                        {
                            foreach (var discountRule in itemSold.AppliedDiscountRuleList)
                            {
                                // Per-line discount and tax rows point at the order line's own
                                // key, RestuOrderItemIdPK, not at the catalog item. They store the
                                // per-unit calculated amount. Stopwatch.GetTimestamp gives each
                                // row a rising sequence value in the order the rows are created.
                                var saleItemDiscount = new RestuOrderItemDiscounts
                                    {
                                        RestuOrderItemDiscountIdPK = Guid.NewGuid().ToString(),
                                        SequenceNumber = Stopwatch.GetTimestamp(),
                                        RestuOrderIdFK = _RestuOrder.RestuOrderIdPK,
                                        ItemIdFK = saleItem.RestuOrderItemIdPK,
                                        DiscountDefinitionIdFK = discountRule.DiscountDefinition.DiscountDefinitionIdPK,
                                        DiscountAmount = discountRule.UnitDiscountAmountCalculated,
                                        CreatedBy = CurrentUser.UserId,
                                        CreatedDate = now
                                    };
                                dbContext.DbEntityCollection.Insert(saleItemDiscount);
                            }
                        }

                        if (itemSold.AppliedTaxRuleList?.Count > 0)
                        {
                            foreach (var taxRule in itemSold.AppliedTaxRuleList)
                            {
                                var saleItemTax = new RestuOrderItemTaxes
                                    {
                                        RestuOrderItemTaxIdPK = Guid.NewGuid().ToString(),
                                        SequenceNumber = Stopwatch.GetTimestamp(),
                                        RestuOrderIdFK = _RestuOrder.RestuOrderIdPK,
                                        ItemIdFK = saleItem.RestuOrderItemIdPK,
                                        TaxDefinitionIdFK = taxRule.TaxDefinition.TaxDefinitionIdPK,
                                        TaxAmount = taxRule.UnitTaxAmountCalculated,
                                        CreatedBy = CurrentUser.UserId,
                                        CreatedDate = now
                                    };
                                dbContext.DbEntityCollection.Insert(saleItemTax);
                            }
                        }

                        // Modifiers follow the same pattern as their parent line. A non-service
                        // modifier with a non-null Item goes through the inventory manager; any
                        // other modifier is costed from its purchase price. A modifier's inventory
                        // failure returns its code without setting m_LastErrorMessage.
                        if (itemSold.ItemModifiers?.Count > 0)
                        {
                            foreach (var itemModSold in itemSold.ItemModifiers)
                            {
                                if (itemModSold.Item != null && itemModSold.Item.ItemType != (int) enItemType.Service)
                                {
                                    retCode = CInventoryManager.CreateRestuOrderEntries(dbContext, _RestuOrder, itemModSold, dbContext.DbEntityCollection, Edition);
                                    if (retCode != enReturnCode.Success)
                                    {
                                        return retCode;
                                    }
                                }
                                else
                                {
                                    itemModSold.AverageCostPerUnit = Math.Round(itemModSold.Item.PurchasePricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                                    itemModSold.AverageCostDiscountPerUnit = 0.0M;

                                    itemModSold.AverageCostTaxablePerUnit = Math.Round(itemModSold.Item.PurchasePricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                                    itemModSold.AverageCostTaxPerUnit = 0.0M;

                                    itemModSold.AverageNetCostPerUnit = Math.Round(itemModSold.Item.PurchasePricePerUnit, CLocale.DigitsAfterDecimalInAmount);

                                    itemModSold.AverageItemTotalCost = Math.Round(itemModSold.QuantitySold*itemModSold.AverageCostPerUnit, CLocale.DigitsAfterDecimalInAmount);
                                    itemModSold.AverageItemTotalCostDiscount = Math.Round(itemModSold.QuantitySold*itemModSold.AverageCostDiscountPerUnit, CLocale.DigitsAfterDecimalInAmount);
                                    itemModSold.AverageItemTotalCostTaxable = Math.Round(itemModSold.QuantitySold*itemModSold.AverageCostTaxablePerUnit, CLocale.DigitsAfterDecimalInAmount);
                                    itemModSold.AverageItemTotalCostTax = Math.Round(itemModSold.QuantitySold*itemModSold.AverageCostTaxPerUnit, CLocale.DigitsAfterDecimalInAmount);
                                    itemModSold.AverageItemTotalNetCost = Math.Round(itemModSold.QuantitySold*itemModSold.AverageNetCostPerUnit, CLocale.DigitsAfterDecimalInAmount);
                                }

                                // The discount and tax rows of a modifier use
                                // RestuOrderItemModifierIdPK as their ItemIdFK, so they share
                                // tables with line rows but reference the modifier entity.
                                var itemMod = CValueIjector.InjectFrom(new RestuOrderItemModifiers(), (object) itemModSold);
                                dbContext.DbEntityCollection.Update(itemMod);

                                if (itemModSold.AppliedDiscountRuleList?.Count > 0)
                                {
                                    foreach (var discountRule in itemModSold.AppliedDiscountRuleList)
                                    {
                                        var saleItemModDiscount = new RestuOrderItemDiscounts
                                            {
                                                RestuOrderItemDiscountIdPK = Guid.NewGuid().ToString(),
                                                SequenceNumber = Stopwatch.GetTimestamp(),
                                                RestuOrderIdFK = _RestuOrder.RestuOrderIdPK,
                                                ItemIdFK = itemMod.RestuOrderItemModifierIdPK,
                                                DiscountDefinitionIdFK = discountRule.DiscountDefinition.DiscountDefinitionIdPK,
                                                DiscountAmount = discountRule.UnitDiscountAmountCalculated,
                                                CreatedBy = CurrentUser.UserId,
                                                CreatedDate = now
                                            };
                                        dbContext.DbEntityCollection.Insert(saleItemModDiscount);
                                    }
                                }

                                if (itemModSold.AppliedTaxRuleList?.Count > 0)
                                {
                                    foreach (var taxRule in itemModSold.AppliedTaxRuleList)
                                    {
                                        var saleItemModTax = new RestuOrderItemTaxes
                                            {
                                                RestuOrderItemTaxIdPK = Guid.NewGuid().ToString(),
                                                SequenceNumber = Stopwatch.GetTimestamp(),
                                                RestuOrderIdFK = _RestuOrder.RestuOrderIdPK,
                                                ItemIdFK = itemMod.RestuOrderItemModifierIdPK,
                                                TaxDefinitionIdFK = taxRule.TaxDefinition.TaxDefinitionIdPK,
                                                TaxAmount = taxRule.UnitTaxAmountCalculated,
                                                CreatedBy = CurrentUser.UserId,
                                                CreatedDate = now
                                            };
                                        dbContext.DbEntityCollection.Insert(saleItemModTax);
                                    }
                                }
                            }
                        }
                    }

                    // An order either applies coupons or uses rule discounts. With coupons, the
                    // customer and invoice discount rules are cleared and the whole rule branch
                    // below is skipped, so no order-level discount rows are written. In that case
                    // the loyalty rules are neither cleared nor posted.
                    if (_RestuOrder.AppliedDiscountCouponsList?.Count > 0)
                    {
                        _RestuOrder.AppliedCustomerDiscountRuleList?.Clear();
                        _RestuOrder.AppliedInvoiceDiscountRuleList?.Clear();

                        foreach (var discountCoupon in _RestuOrder.AppliedDiscountCouponsList)
                        {
                            DiscountCouponsIssued discountCouponIssued = null;
                            // The issued coupon is looked up by code through the shared
                            // m_DbContext. When none is found, no status update is queued, but the
                            // link row to the order below is still inserted with the coupon's
                            // amount.
                            this.m_DbContext.GetDiscountCouponIssued(null, discountCoupon.DiscountCouponCode, ref discountCouponIssued);
                            if (discountCouponIssued != null)
                            {
                                discountCouponIssued.DiscountCouponStatusIdFK = (int) enDiscountCouponStatus.Applied;
                                discountCouponIssued.ModifiedDate = _RestuOrder.CreatedDate;
                                discountCouponIssued.ModifiedBy = _RestuOrder.CreatedBy;

                                discountCouponIssued.AppliedDate = _RestuOrder.CreatedDate;
                                discountCouponIssued.AppliedBy = _RestuOrder.CreatedBy;
                                dbContext.DbEntityCollection.Update(discountCouponIssued);
                            }
                            RestuOrderDiscountCoupons saleInvoiceDiscCoup = new RestuOrderDiscountCoupons()
                                {
                                    RestuOrderDiscountCouponIdPK = Guid.NewGuid().ToString(),
                                    SequenceNumber = Stopwatch.GetTimestamp(),
                                    RestuOrderIdFK = _RestuOrder.RestuOrderIdPK,
                                    DiscountCouponIdFK = discountCoupon.DiscountCouponIdPK,
                                    DiscountAmount = discountCoupon.DiscountCouponAmount,
                                    CreatedBy = CurrentUser.UserId,
                                    CreatedDate = now
                                };
                            dbContext.DbEntityCollection.Insert(saleInvoiceDiscCoup);
                        }
                    }
                    else
                    {
                        // Customer, invoice and loyalty discounts all become RestuOrderDiscounts
                        // rows. The discount definition is the only field telling them apart.
                        if (_RestuOrder.AppliedCustomerDiscountRuleList?.Count > 0)
                        {
                            foreach (var discountRule in _RestuOrder.AppliedCustomerDiscountRuleList)
                            {
                                RestuOrderDiscounts saleInvoiceDisc = new RestuOrderDiscounts
                                    {
                                        RestuOrderDiscountIdPK = Guid.NewGuid().ToString(),
                                        SequenceNumber = Stopwatch.GetTimestamp(),
                                        RestuOrderIdFK = _RestuOrder.RestuOrderIdPK,
                                        DiscountDefinitionIdFK = discountRule.DiscountDefinition.DiscountDefinitionIdPK,
                                        DiscountAmount = discountRule.UnitDiscountAmountCalculated,
                                        CreatedBy = CurrentUser.UserId,
                                        CreatedDate = now
                                    };
                                dbContext.DbEntityCollection.Insert(saleInvoiceDisc);
                            }
                        }

                        if (_RestuOrder.AppliedInvoiceDiscountRuleList?.Count > 0)
                        {
                            foreach (var discountRule in _RestuOrder.AppliedInvoiceDiscountRuleList)
                            {
                                RestuOrderDiscounts saleInvoiceDisc = new RestuOrderDiscounts
                                    {
                                        RestuOrderDiscountIdPK = Guid.NewGuid().ToString(),
                                        SequenceNumber = Stopwatch.GetTimestamp(),
                                        RestuOrderIdFK = _RestuOrder.RestuOrderIdPK,
                                        DiscountDefinitionIdFK = discountRule.DiscountDefinition.DiscountDefinitionIdPK,
                                        DiscountAmount = discountRule.UnitDiscountAmountCalculated,
                                        CreatedBy = CurrentUser.UserId,
                                        CreatedDate = now
                                    };
                                dbContext.DbEntityCollection.Insert(saleInvoiceDisc);
                            }
                        }

                        if (_RestuOrder.AppliedLoyaltyDiscountRuleList?.Count > 0)
                        {
                            foreach (var discountRule in _RestuOrder.AppliedLoyaltyDiscountRuleList)
                            {
                                RestuOrderDiscounts saleInvoiceDisc = new RestuOrderDiscounts
                                    {
                                        RestuOrderDiscountIdPK = Guid.NewGuid().ToString(),
                                        SequenceNumber = Stopwatch.GetTimestamp(),
                                        RestuOrderIdFK = _RestuOrder.RestuOrderIdPK,
                                        DiscountDefinitionIdFK = discountRule.DiscountDefinition.DiscountDefinitionIdPK,
                                        DiscountAmount = discountRule.UnitDiscountAmountCalculated,
                                        CreatedBy = CurrentUser.UserId,
                                        CreatedDate = now
                                    };

                                // The special fixed loyalty discount gets extra handling. It also
                                // records its amount-or-percent on the discount row and queues a
                                // loyalty ledger entry, with the definition's loyalty points as
                                // Credit and its amount-or-percent as CreditAmount, stamped with
                                // the current runtime conversion settings.
                                if (discountRule.DiscountDefinition.DiscountDefinitionIdPK == Cache.LoyaltySpecialDiscountFixedDefination.DiscountDefinitionIdPK)
                                {
                                    saleInvoiceDisc.SpecialDiscountAmountOrPercent = discountRule.DiscountDefinition.DiscountAmountOrPercent;

                                    dbContext.DbEntityCollection.Insert(new LedgerLoyalty
                                        {
                                            LedgerLoyaltyIdPK = Guid.NewGuid().ToString(),
                                            AccountIdFK = _RestuOrder.AccountIdFK,
                                            Debit = 0.0M,
                                            Credit = discountRule.DiscountDefinition.LoyaltyPoints,

                                            ConvertRewardNumberOfPoints = CRuntimeSettings.ConvertRewardNumberOfPoints,
                                            ConvertRewardPointsToAmount = CRuntimeSettings.ConvertRewardPointsToAmount,
                                            ConversionRatePerPoint = CRuntimeSettings.ConversionRatePerPoint,

                                            DebitAmount = 0.0M,
                                            CreditAmount = discountRule.DiscountDefinition.DiscountAmountOrPercent,

                                            OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                                            SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,

                                            CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                            CreatedDate = CUtility.GetCurrentDateTime(),
                                            LedgerSourceIdFK = _RestuOrder.RestuOrderIdPK
                                        });
                                }

                                dbContext.DbEntityCollection.Insert(saleInvoiceDisc);
                            }
                        }
                    }

                    // Order-level taxes are written whichever discount path was taken.
                    if (_RestuOrder.AppliedInvoiceTaxRuleList?.Count > 0)
                    {
                        foreach (var taxRule in _RestuOrder.AppliedInvoiceTaxRuleList)
                        {
                            RestuOrderTaxes invoiceTax = new RestuOrderTaxes
                                {
                                    RestuOrderTaxIdPK = Guid.NewGuid().ToString(),
                                    SequenceNumber = Stopwatch.GetTimestamp(),
                                    RestuOrderIdFK = _RestuOrder.RestuOrderIdPK,
                                    TaxDefinitionIdFK = taxRule.TaxDefinition.TaxDefinitionIdPK,
                                    TaxAmount = taxRule.UnitTaxAmountCalculated,
                                    CreatedBy = CurrentUser.UserId,
                                    CreatedDate = now
                                };
                            dbContext.DbEntityCollection.Insert(invoiceTax);
                        }
                    }

                    // Applying coupons cancels earning them: the earned list is emptied, so no new
                    // coupons are issued and the list the caller sees is cleared too.
                    if (_RestuOrder.AppliedDiscountCouponsList?.Count > 0)
                    {
                        _RestuOrder.EarnedDiscountCouponsList?.Clear();
                    }
                    else if (_RestuOrder.EarnedDiscountCouponsList?.Count > 0)
                    {
                        foreach (var discountCoupon in _RestuOrder.EarnedDiscountCouponsList)
                        {
                            // Non-Free editions fetch the next counter inside the transaction only
                            // while the counter is still at or below zero, which in practice means
                            // the first earned coupon. After that the value is incremented locally
                            // for each coupon.
                            if (CLicenseInfo.INSTANCE.Edition != enEdition.ElteRio_Free && discountCouponSeqCounter <= 0)
                            {
                                dbContext.GetNextCounterInTransaction((int) enCounter.DiscountCouponCounter, ref discountCouponSeqCounter);
                            }

                            discountCouponSeqCounter++;
                            discountCoupon.DiscountCouponIdPK = Guid.NewGuid().ToString();
                            // The coupon code is built as two-digit year, two-digit month,
                            // registration number right-padded with '0' to six characters, counter
                            // right-padded to six, then an eight-digit random number. PadRight
                            // appends zeros, so counter 7 becomes 700000.
                            discountCoupon.DiscountCouponCode = string.Format("{0}{1:00}{2}{3}{4}", now.Year.ToString().Substring(2), now.Month, CLicenseInfo.INSTANCE.RegistrationNumber.ToString().PadRight(6, '0'),
                                                                              discountCouponSeqCounter.ToString().PadRight(6, '0'),
                                                                              GetCouponRandomNumber());

                            DiscountCouponsIssued discountCouponIssued = new DiscountCouponsIssued
                                {
                                    DiscountCouponIdPK = discountCoupon.DiscountCouponIdPK,
                                    DiscountCouponCode = discountCoupon.DiscountCouponCode,
                                    DiscountCouponDefinitionIdFK = discountCoupon.DiscountCouponDefinitionIdFK,
                                    InvoiceNumber = _RestuOrder.InvoiceNumber,
                                    SaleOrderIdFK = _RestuOrder.RestuOrderIdPK,
                                    DiscountCouponAmount = discountCoupon.DiscountCouponAmount,
                                    DiscountCouponExpiryDate = discountCoupon.DiscountCouponDefinition.EndedDate,
                                    CreatedBy = CurrentUser.UserId,
                                    CreatedDate = now,
                                    ModifiedBy = CurrentUser.UserId,
                                    ModifiedDate = now,
                                    OfficeIdFK = _RestuOrder.OfficeIdFK,
                                    SalesDeskIdFK = _RestuOrder.SalesDeskIdFK,
                                    PaymentMode = _RestuOrder.PaymentModeIdFK,
                                    DiscountCouponStatusIdFK = discountCoupon.DiscountCouponStatusIdFK
                                };
                            // Each issued coupon is kept in issuedCoupons so its invoice number
                            // can be rewritten once a locked invoice number exists. The counter
                            // row is queued for update with the latest value after every coupon.
                            dbContext.DbEntityCollection.Insert(discountCouponIssued);
                            issuedCoupons.Add(discountCouponIssued);

                            dbContext.DbEntityCollection.Update(new Counters {COL1 = (int) enCounter.DiscountCouponCounter, COL2 = discountCouponSeqCounter, EntityState = (int)enEntityState.Updated});
                        }
                    }

                    // Service requests are billed to the property reservation instead of getting
                    // order ledger entries. Existing bills are read through m_DbContext, and a
                    // non-success read aborts the order.
                    if (_RestuOrder.RestuOrderFor == enRestuOrderFor.RestuServiceRequest)
                    {
                        List<PropertyReservationBilling> propertyReservationBillingList = null;
                        retCode = this.m_DbContext.GetList(ref propertyReservationBillingList, new GetBufferRequest<string>(_RestuOrder.PropertyReservationIdFK));
                        if (retCode != enReturnCode.Success)
                        {
                            return retCode;
                        }

                        // The new bill's serial number is one more than the highest existing
                        // serial, or 1 when there are none. For example, existing serials 1, 2 and
                        // 4 give 5.
                        int serialNumber = 0;
                        if (propertyReservationBillingList?.Count > 0)
                        {
                            foreach (var propertyReservationBilling in propertyReservationBillingList)
                            {
                                if (propertyReservationBilling.SerialNumber > serialNumber)
                                {
                                    serialNumber = propertyReservationBilling.SerialNumber;
                                }
                            }
                        }
                        serialNumber++;

                        PropertyReservationBilling propertyReservationBill = new PropertyReservationBilling
                            {
                                PropertyReservationBillingIdPK = Guid.NewGuid().ToString(),
                                PropertyReservationIdFK = _RestuOrder.PropertyReservationIdFK,
                                PropertyBillingSourceIdFK = _RestuOrder.RestuOrderIdPK,
                                SerialNumber = serialNumber,
                                Description = (!string.IsNullOrWhiteSpace(_RestuOrder.PropertyBillNote)) ? _RestuOrder.PropertyBillNote : CLocale.GetTextByName("FOOD_BILL", "Food bill"),
                                BillingType = (int) enPropertyBillingType.Debit,
                                BillingDate = now,
                                ConfiguredBillingAmount = _RestuOrder.GrandSubTotal,
                                BillingAmount = _RestuOrder.GrandSubTotal,
                                DiscountAmount = _RestuOrder.GrandDiscountAmount,
                                TaxableBillingAmount = _RestuOrder.GrandTaxableSubTotal,
                                TaxAmount = _RestuOrder.GrandTaxAmount,
                                NetBillingAmount = _RestuOrder.GrandTotal,
                            };
                        dbContext.DbEntityCollection.Add(propertyReservationBill, enAction.Add);

                        if (_RestuOrder.PaymentInfoList?.Count > 0)
                        {
                            PropertyReservationPayments propertyReservationPayment = null;
                            // Each payment gets two things: ledger entries in
                            // advance-receipt-and-billing mode, and a reservation payment row
                            // linked to the ledger key carried on the payment info. The payment
                            // mode for every row comes from the order, not from the individual
                            // payment.
                            foreach (var propertyPayment in _RestuOrder.PaymentInfoList)
                            {
                                CAccountingManager.CreatePropertyReservationPaymentLedgerEntries(_RestuOrder.PropertyReservation, propertyPayment, null, enPaymentReceiptMode.AdvanceReceiptAndPropertyBilling, dbContext.DbEntityCollection);

                                propertyReservationPayment = new PropertyReservationPayments
                                    {
                                        PropertyReservationPaymentIdPK = Guid.NewGuid().ToString(),
                                        PropertyReservationIdFK = _RestuOrder.PropertyReservationIdFK,
                                        Description = _RestuOrder.PropertyBillNote,
                                        PaymentDate = now,
                                        PaymentMode = _RestuOrder.PaymentModeIdFK,
                                        Amount = propertyPayment.SettledAmount,
                                        LedgerIdFK = propertyPayment.LedgerIdFK
                                    };
                                dbContext.DbEntityCollection.Add(propertyReservationPayment, enAction.Add);
                            }
                        }
                    }
                    else
                    {
                        CAccountingManager.CreateRestuOrderLedgerEntries(_RestuOrder, dbContext.DbEntityCollection);
                    }
                    // Foreign currency entries are queued on both paths, using the accounting
                    // manager's LastTransactionNumber as it stands after the ledger calls above.
                    CAccountingManager.CreateForeignCurrencyPurchaseLedgerEntries(_RestuOrder, CAccountingManager.LastTransactionNumber, dbContext.DbEntityCollection);

                    _RestuOrder.ModifiedDate = now;
                    _RestuOrder.ModifiedBy = CurrentUser.UserId;
                    // Office and desk are overwritten with the current user's values. This happens
                    // after the issued-coupon rows were built, and those rows copied the incoming
                    // order's office and desk.
                    _RestuOrder.OfficeIdFK = CurrentUser.CurrentOffice;
                    _RestuOrder.SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;

                    _RestuOrder.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;
                    _RestuOrder.RestuOrderStageIdFK = 5;
                    _RestuOrder.RestuOrderStatusIdFK = (int) enRestuOrderStatus.Active;

                    if (retCode == enReturnCode.Success)
                    {
                        // With locking, the invoice counter is advanced only now, inside the open
                        // transaction and after every entry is queued. The number is then copied
                        // onto each coupon issued in this call, since those rows were built with
                        // the empty number.
                        if (dbContext.IsLockRequired())
                        {
                            dbContext.GetNextCounter((int) enCounter.InvoiceNumer, ref invoiceCounter);
                            _RestuOrder.InvoiceNumber = _RestuOrder.InvoiceNumber = string.Format("{0}{1:00}{2:00}{3:000}{4:000}{5:00000000}", now.Year.ToString().Substring(2), now.Month, now.Day, CurrentUser.CurrentOffice, CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk, invoiceCounter);
                            foreach (var issuedCoupon in issuedCoupons)
                            {
                                issuedCoupon.InvoiceNumber = _RestuOrder.InvoiceNumber;
                            }
                        }
                        if (_RestuOrder.AddOnsAndIntRequestResponse != null)
                        {
                            _RestuOrder.AddOnsAndIntRequestResponse.RequestsResponseId = _RestuOrder.RestuOrderIdPK;
                            _RestuOrder.AddOnsAndIntRequestResponse.SalesDeskIdFK = _RestuOrder.SalesDeskIdFK;
                            var saleOrderAddOns = CValueIjector.InjectFrom(new AddOnsAndIntRequestsResponses(), (object) _RestuOrder.AddOnsAndIntRequestResponse);
                            dbContext.DbEntityCollection.Insert(saleOrderAddOns);
                        }

                        // The order's loyalty points are written as a ledger row only when no
                        // loyalty discount rule was applied, and the row is tied to this order
                        // through LedgerSourceIdFK.
                        if (_RestuOrder.LoyaltyPoints != null)
                        {
                            if (_RestuOrder.AppliedLoyaltyDiscountRuleList == null || _RestuOrder.AppliedLoyaltyDiscountRuleList.Count == 0)
                            {
                                _RestuOrder.LoyaltyPoints.LedgerSourceIdFK = _RestuOrder.RestuOrderIdPK;
                                var saleLedgerLoyalty = CValueIjector.InjectFrom(new LedgerLoyalty(), (object) _RestuOrder.LoyaltyPoints);
                                dbContext.DbEntityCollection.Insert(saleLedgerLoyalty);
                            }
                        }
                        // The order entity is built from the view model last, so it carries the
                        // invoice number, stamps and status set above.
                        var restuOrderDAO = CValueIjector.InjectFrom(new RestuOrders(), (object) _RestuOrder);
                        dbContext.DbEntityCollection.Update(restuOrderDAO);

                        // orderSaved becomes true only when the commit succeeds.
                        // UpdateLoyaltyPoints on the shared context then runs whatever the commit
                        // result was.
                        retCode = dbContext.SaveTransactionDbContext();
                        orderSaved = retCode == enReturnCode.Success;
                        this.m_DbContext.UpdateLoyaltyPoints(null);
                    }
                }
                catch (Exception ex)
                {
                    // An exception is logged. When the order was not saved, a Success retCode is
                    // turned into a failure.
                    CLoggingHelper.INSTANCE.Write(ex);
                    if (!orderSaved && retCode == enReturnCode.Success)
                    {
                        retCode = enReturnCode.FailValue;
                    }
                }
                finally
                {
                    // Closing runs on every exit from the try, including early returns and
                    // exceptions, so the per-call transaction is never left open.
                    dbContext.CloseTransactionDbContext();
                }
            }
            return retCode;
        }

        /// <summary>
        /// Returns an eight-digit number drawn from a cryptographic generator. Four random bytes
        /// become an unsigned value, and taking it modulo 89999998 then adding 10000001 keeps the
        /// result between 10000001 and 99999998.
        /// </summary>
        private static int GetCouponRandomNumber()
        {
            var bytes = new byte[4];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }
            return 10000001 + (int) (BitConverter.ToUInt32(bytes, 0) % 89999998u);
        }
    }
}
