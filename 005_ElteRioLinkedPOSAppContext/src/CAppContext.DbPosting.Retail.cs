using System;
using System.Collections.Generic;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using System.Linq;
using System.Security.Cryptography;
using ElteRio.LinkedPOS.Common;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext
    {
        public enReturnCode PostRetailSaleOrder(CDbContext ctx, VMSaleOrder _SaleOrder, string strInvoiceNumber, ref int nSaleOrderNumber, ref int nCounterValueDiscountCouponEarnedId, string _HoldInvoiceId, VMQuotations _Quotation = null)
        {
            enReturnCode rc = enReturnCode.Success;
            m_LastErrorMessage = string.Empty;
            DateTime _CurrentDateTime = CDT.GetCurrentDateTime();

            // The customer account id must be exactly 36 characters, the length of a GUID string.
            if ((rc = CValidator.ValidateString(_SaleOrder.AccountIdFK, 36, 36)) != enReturnCode.Success)
            {
                return rc;
            }

            foreach (VMSaleOrderItemSold item in _SaleOrder.SoldItems)
            {
                if ((rc = CValidator.ValidateString(item.Item.ItemIdPK, 1, 36)) != enReturnCode.Success)
                {
                    return rc;
                }

                // Quantity must be between 0.0001 and about int.MaxValue. Exchanged items skip
                // this check because their quantity can be zero or negative.
                if ((rc = CValidator.ValidateDecimal(item.QuantitySold, 0.0001M, 2147483647.999999M)) != enReturnCode.Success
                    && item.IsExchangedItem != 1) //qty can be negative for exchange items
                {
                    rc = enReturnCode.ItemSoldQtyInvalid;
                    return rc;
                }
            }

            // Deleting the held order clears the hold that this sale completes. The second delete
            // also removes any hold stored under the sale's own id.
            if (!string.IsNullOrWhiteSpace(_HoldInvoiceId))
            {
                ctx.DbEntityCollection.Delete(new SaleOrderOnHold() { SaleOrderOnHoldIdPK = _HoldInvoiceId });
            }
            ctx.DbEntityCollection.Delete(new SaleOrderOnHold() { SaleOrderOnHoldIdPK = _SaleOrder.SaleOrderIdPK });

            if (_Quotation != null)
            {
                _Quotation.QuotationStatusIdFK = (int)enQutationStatus.SOLD;
                ctx.DbEntityCollection.Update(_Quotation.InjectTo<Quotations>(new Quotations()));
            }


            SaleOrderItems _EntitySaleOrderItem;


            // Exchanged items are written before the sale order row so their exchange entries and
            // counters exist when the order is created. Bundles are skipped because they carry no
            // stock of their own.
            if (_SaleOrder.SoldItems.Exists(si => si.IsExchangedItem == 1)) //has exchange items
            {
                //Insert sale order items first before creating sale order as counters to be required for sale order and items
                foreach (VMSaleOrderItemSold itemRet in _SaleOrder.SoldItems)
                {
                    if (itemRet.IsExchangedItem == 1) //exchanged items
                    {
                        // The item is looked up again from the cache, first among sellable items
                        // and then among products, matching ids case-insensitively. If neither
                        // holds it, the item passed in is kept.
                        var itemPassed = itemRet.Item;
                        itemRet.Item = Cache.SellableItemsById.FirstOrDefault(itm => string.Compare(itm.Value.ItemIdPK, itemRet.ItemIdFK, true) == 0).Value;
                        if (itemRet.Item == null)
                        {
                            itemRet.Item = Cache.SellableProductsById.FirstOrDefault(prod => string.Compare(prod.Value.ItemIdPK, itemRet.ItemIdFK, true) == 0).Value;
                        }
                        if (itemRet.Item == null)
                        {
                            itemRet.Item = itemPassed;
                        }
                        if (itemRet.Item?.ItemType == (int)enItemType.PRODUCT)
                        {
                            continue;
                        }
                        CInventoryManager.CreateSaleOrderExchangeEntries(ctx, _SaleOrder, itemRet, ctx.DbEntityCollection);

                        _EntitySaleOrderItem = itemRet.InjectTo<SaleOrderItems>(new SaleOrderItems());
                        if (string.IsNullOrWhiteSpace(_EntitySaleOrderItem.SaleOrderItemIdPK))
                        {
                            _EntitySaleOrderItem.SaleOrderItemIdPK = Guid.NewGuid().ToString();
                        }
                        _EntitySaleOrderItem.ItemIdFK = itemRet.Item.ItemIdPK;
                        _EntitySaleOrderItem.SaleOrderIdFK = _SaleOrder.SaleOrderIdPK;

                        ctx.DbEntityCollection.Insert(_EntitySaleOrderItem);
                    }
                }
            }

            if (string.IsNullOrWhiteSpace(_SaleOrder.SaleOrderIdPK))
            {
                _SaleOrder.SaleOrderIdPK = Guid.NewGuid().ToString();
            }
            _SaleOrder.OrderTypeIdFK = (int)enOrderType.OFFLINE;
            _SaleOrder.InvoiceNumber = strInvoiceNumber;
            _SaleOrder.OrderNumber = nSaleOrderNumber;
            // A created date older than a year is treated as unset and replaced with the posting
            // time. Newer dates are kept, so a sale keeps its original time when it is restored
            // from hold.
            if (_SaleOrder.CreatedDate < DateTime.Today.AddYears(-1))
            {
                _SaleOrder.CreatedDate = _CurrentDateTime;
            }
            _SaleOrder.CreatedBy = CurrentUser.UserId;
            _SaleOrder.ModifiedDate = _CurrentDateTime;
            _SaleOrder.ModifiedBy = CurrentUser.UserId;
            _SaleOrder.OfficeIdFK = CurrentUser.CurrentOffice;
            _SaleOrder.SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
            _SaleOrder.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;
            // An order marked as a hold invoice keeps that status. Every other order is closed.
            if (_SaleOrder.SaleOrderStatusIdFK != (int)enSaleOrderStatus.OPEN)
                _SaleOrder.SaleOrderStatusIdFK = (int)enSaleOrderStatus.COMPLETED;

            SaleOrders _Entity = _SaleOrder.InjectTo<SaleOrders>(new SaleOrders());
            ctx.DbEntityCollection.Insert(_Entity);

            foreach (VMSaleOrderItemSold _itemSold in _SaleOrder.SoldItems)
            {
                if (_itemSold.IsExchangedItem != 1)
                {
                    if (_itemSold.Item.ItemType == (int)enItemType.Service)
                    {
                        rc = CInventoryManager.CreateSaleOrderEntries(ctx, _SaleOrder, _itemSold, ctx.DbEntityCollection, Edition);
                    }
                    else if (_itemSold.Item.ItemType != (int)enItemType.PRODUCT)
                    {
                        // A temporary stock reservation is checked against the live stock row.
                        // When no stock is left, the reservation is deleted at once through
                        // m_DbContext, outside ctx, and an error message is set for the user.
                        if (_itemSold.ItemStockTemp != null)
                        {
                            ItemStock dboStock = null;
                            rc = m_DbContext.GetFirstOrDefault(ref dboStock, new { ItemStockIdPK = _itemSold.ItemStockTemp.ItemStockIdPK });
                            if (dboStock != null && dboStock.StockAvailable <= 0)
                            {
                                m_DbContext.SaveUpdate(_itemSold.ItemStockTemp.InjectTo<ItemStockTemp>(new ItemStockTemp()), enEntityState.Deleted);

                                rc = enReturnCode.ItemStockTempHasChanged; // Item stock has been changed. Please create invoice again.
                                m_LastErrorMessage = "[" + _itemSold.ItemName + "] " + CLocale.GetTextByName(@"ERR_ITEM_STOCK_CHANGED", @"Item stock has been changed. Please create invoice again.");
                                return rc;
                            }
                        }
                        // A stock shortfall aborts the whole posting, and the message names the
                        // item. Rows already queued in ctx are not inserted by this method.
                        rc = CInventoryManager.CreateSaleOrderEntries(ctx, _SaleOrder, _itemSold, ctx.DbEntityCollection, Edition);
                        if (rc != enReturnCode.Success)
                        {
                            if (rc == enReturnCode.Fail_OperationFailed)
                            {
                                m_LastErrorMessage = "[" + _itemSold.ItemName + "] " + CLocale.GetTextByName(@"ERR_ITEM_OUT_OF_STOCK_IN_SHOP", @"Item stock not available in shop.");
                            }
                            else if (rc == enReturnCode.ItemLimitedStockQtyLow)
                            {
                                m_LastErrorMessage = "[" + _itemSold.ItemName + "] " + CLocale.GetTextByName(@"ERR_ITEM_STOCK_LOWER_IN_SHOP", @"Item stock lower in shop.");
                            }
                            else if (rc == enReturnCode.ItemLimitedProductStockProductOutOfStock)
                            {
                                m_LastErrorMessage = "[" + _itemSold.ItemName + "] " + CLocale.GetTextByName(@"ERR_PRODUCT_ITEM_OUT_OF_STOCK_IN_SHOP", @"Product Item out of stock in shop.");
                            }
                            else if (rc == enReturnCode.ItemLimitedProductStockProductLow)
                            {
                                m_LastErrorMessage = "[" + _itemSold.ItemName + "] " + CLocale.GetTextByName(@"ERR_PRODUCT_ITEM_STOCK_LOWER_IN_SHOP", @"Product Item stock lower in shop.");
                            }
                            return rc;
                        }
                    }
                    else //Bundle
                    {
                        //We can not find stock in bundle so we are using average cost.
                        _itemSold.AverageCostPerUnit = Math.Round(_itemSold.Item.PurchasePricePerUnit, CLocale.DigitsAfterDecimalInAmount); //Average Cost Per Unit of at time of Sales Order Creation
                        _itemSold.AverageCostDiscountPerUnit = 0.0M;
                        _itemSold.AverageCostTaxablePerUnit = Math.Round(_itemSold.Item.PurchasePricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                        _itemSold.AverageCostTaxPerUnit = 0.0M;
                        _itemSold.AverageNetCostPerUnit = Math.Round(_itemSold.Item.PurchasePricePerUnit, CLocale.DigitsAfterDecimalInAmount);

                        _itemSold.AverageItemTotalCost = Math.Round(_itemSold.QuantitySold * _itemSold.AverageCostPerUnit, CLocale.DigitsAfterDecimalInAmount); //Net Cost Price after applying cost price rule and including tax to find profit, since profit tax is to be paied, net profit is net sales minus net cost
                        _itemSold.AverageItemTotalCostDiscount = Math.Round(_itemSold.QuantitySold * _itemSold.AverageCostDiscountPerUnit, CLocale.DigitsAfterDecimalInAmount);
                        _itemSold.AverageItemTotalCostTaxable = Math.Round(_itemSold.QuantitySold * _itemSold.AverageCostTaxablePerUnit, CLocale.DigitsAfterDecimalInAmount);
                        _itemSold.AverageItemTotalCostTax = Math.Round(_itemSold.QuantitySold * _itemSold.AverageCostTaxPerUnit, CLocale.DigitsAfterDecimalInAmount);
                        _itemSold.AverageItemTotalNetCost = Math.Round(_itemSold.QuantitySold * _itemSold.AverageNetCostPerUnit, CLocale.DigitsAfterDecimalInAmount);
                    }

                    _EntitySaleOrderItem = _itemSold.InjectTo<SaleOrderItems>(new SaleOrderItems());
                    if (string.IsNullOrWhiteSpace(_EntitySaleOrderItem.SaleOrderItemIdPK))
                    {
                        _EntitySaleOrderItem.SaleOrderItemIdPK = Guid.NewGuid().ToString();
                    }
                    _EntitySaleOrderItem.ItemIdFK = _itemSold.Item.ItemIdPK;
                    _EntitySaleOrderItem.SaleOrderIdFK = _SaleOrder.SaleOrderIdPK;
                    ctx.DbEntityCollection.Insert(_EntitySaleOrderItem);

                    //Save Discount
                    if (_itemSold.AppliedDiscountRuleList?.Count > 0)
                    {
                        SaleOrderItemDiscounts _EntitySaleOrderItemDiscounts;
                        foreach (VMDiscountDefinitionSold _itemDiscount in _itemSold.AppliedDiscountRuleList)
                        {
                            // Discount and tax rows are keyed to the sale order item id, not to
                            // the catalogue item id, even though the field is named ItemIdFK. The
                            // Stopwatch timestamp orders rows created within the same posting.
                            _EntitySaleOrderItemDiscounts = new SaleOrderItemDiscounts()
                            {
                                ItemDiscountIdPK = Guid.NewGuid().ToString(),
                                SequenceNumber = System.Diagnostics.Stopwatch.GetTimestamp(),
                                SaleOrderIdFK = _SaleOrder.SaleOrderIdPK,
                                ItemIdFK = _EntitySaleOrderItem.SaleOrderItemIdPK,

                                DiscountDefinitionIdFK = _itemDiscount.DiscountDefinition.DiscountDefinitionIdPK,
                                SpecialDiscountAmountOrPercent = 0.0M,
                                DiscountAmount = _itemDiscount.UnitDiscountAmountCalculated,

                                CreatedBy = CurrentUser.UserId,
                                CreatedDate = _CurrentDateTime
                            };
                            // Only the special percent and fixed discounts store the entered
                            // amount or percent. For all other rules it stays zero.
                            if (_itemDiscount.DiscountDefinition.DiscountDefinitionIdPK == (Cache.ItemSpecialDiscountPercentDefination.DiscountDefinitionIdPK) ||
                                _itemDiscount.DiscountDefinition.DiscountDefinitionIdPK == (Cache.ItemSpecialDiscountFixedDefination.DiscountDefinitionIdPK))
                            {
                                _EntitySaleOrderItemDiscounts.SpecialDiscountAmountOrPercent = _itemDiscount.DiscountDefinition.DiscountAmountOrPercent;
                            }
                            ctx.DbEntityCollection.Insert(_EntitySaleOrderItemDiscounts);
                        }
                    }

                    //Save Item Tax
                    if (_itemSold.AppliedTaxRuleList?.Count > 0)
                    {
                        SaleOrderItemTaxes _EntitySaleOrderItemTaxes;
                        foreach (VMTaxDefinitionSold _itemTax in _itemSold.AppliedTaxRuleList)
                        {
                            _EntitySaleOrderItemTaxes = new SaleOrderItemTaxes()
                            {
                                ItemTaxIdPK = Guid.NewGuid().ToString(),
                                SequenceNumber = System.Diagnostics.Stopwatch.GetTimestamp(),
                                SaleOrderIdFK = _SaleOrder.SaleOrderIdPK,
                                ItemIdFK = _EntitySaleOrderItem.SaleOrderItemIdPK,

                                TaxDefinitionIdFK = _itemTax.TaxDefinition.TaxDefinitionIdPK,
                                TaxAmount = _itemTax.UnitTaxAmountCalculated,

                                CreatedBy = CurrentUser.UserId,
                                CreatedDate = _CurrentDateTime
                            };
                            ctx.DbEntityCollection.Insert(_EntitySaleOrderItemTaxes);
                        }
                    }
                }
            }


            // Applied coupons replace the customer and invoice discounts, so both lists are
            // cleared and no rows are saved for them. Loyalty discounts are also not saved in this
            // case, because they are handled in the else branch.
            if (_SaleOrder.AppliedDiscountCouponsList?.Count > 0)
            {
                _SaleOrder.AppliedCustomerDiscountRuleList?.Clear();
                _SaleOrder.AppliedInvoiceDiscountRuleList?.Clear();

                SaleOrderDiscountCoupons _EntitySaleOrderDiscountCoupons;

                foreach (VMDiscountCouponApplied _DiscountCoupon in _SaleOrder.AppliedDiscountCouponsList)
                {
                    DiscountCouponsIssued couponIssued = null;
                    // A coupon that is not found in the issued table still gets a sale order
                    // coupon row. Only its issued status is left unchanged.
                    m_DbContext.GetDiscountCouponIssued(null, _DiscountCoupon.DiscountCouponCode, ref couponIssued);
                    if (couponIssued != null)
                    {
                        couponIssued.DiscountCouponStatusIdFK = (int)enDiscountCouponStatus.APPLIED;
                        couponIssued.ModifiedDate = _SaleOrder.CreatedDate;
                        couponIssued.ModifiedBy = _SaleOrder.CreatedBy;
                        couponIssued.AppliedDate = _SaleOrder.CreatedDate;
                        couponIssued.AppliedBy = _SaleOrder.CreatedBy;
                        ctx.DbEntityCollection.Update(couponIssued);
                    }

                    _EntitySaleOrderDiscountCoupons = new SaleOrderDiscountCoupons()
                    {
                        SaleOrderDiscountCouponIdPK = Guid.NewGuid().ToString(),
                        SequenceNumber = System.Diagnostics.Stopwatch.GetTimestamp(),
                        SaleOrderIdFK = _SaleOrder.SaleOrderIdPK,

                        DiscountCouponIdFK = _DiscountCoupon.DiscountCouponIdPK,
                        DiscountAmount = _DiscountCoupon.DiscountCouponAmount,

                        CreatedBy = CurrentUser.UserId,
                        CreatedDate = _CurrentDateTime
                    };
                    ctx.DbEntityCollection.Insert(_EntitySaleOrderDiscountCoupons);
                }
            }
            else
            {
                //Save Regular Discount
                if (_SaleOrder.AppliedCustomerDiscountRuleList?.Count > 0)
                {
                    SaleOrderDiscounts _EntitySaleOrderDiscounts;
                    foreach (VMDiscountDefinitionSold _Discount in _SaleOrder.AppliedCustomerDiscountRuleList)
                    {
                        _EntitySaleOrderDiscounts = new SaleOrderDiscounts()
                        {
                            SaleOrderDiscountIdPK = Guid.NewGuid().ToString(),
                            SequenceNumber = System.Diagnostics.Stopwatch.GetTimestamp(),
                            SaleOrderIdFK = _SaleOrder.SaleOrderIdPK,

                            DiscountDefinitionIdFK = _Discount.DiscountDefinition.DiscountDefinitionIdPK,
                            DiscountAmount = _Discount.UnitDiscountAmountCalculated,

                            CreatedBy = CurrentUser.UserId,
                            CreatedDate = _CurrentDateTime
                        };
                        ctx.DbEntityCollection.Insert(_EntitySaleOrderDiscounts);
                    }
                }
                //Save Special Discount
                if (_SaleOrder.AppliedInvoiceDiscountRuleList?.Count > 0)
                {
                    SaleOrderDiscounts _EntitySaleOrderDiscounts;
                    foreach (VMDiscountDefinitionSold _Discount in _SaleOrder.AppliedInvoiceDiscountRuleList)
                    {
                        _EntitySaleOrderDiscounts = new SaleOrderDiscounts()
                        {
                            SaleOrderDiscountIdPK = Guid.NewGuid().ToString(),
                            SequenceNumber = System.Diagnostics.Stopwatch.GetTimestamp(),
                            SaleOrderIdFK = _SaleOrder.SaleOrderIdPK,

                            DiscountDefinitionIdFK = _Discount.DiscountDefinition.DiscountDefinitionIdPK,
                            SpecialDiscountAmountOrPercent = 0.0M,
                            DiscountAmount = _Discount.UnitDiscountAmountCalculated,

                            CreatedBy = CurrentUser.UserId,
                            CreatedDate = _CurrentDateTime
                        };
                        if (_Discount.DiscountDefinition.DiscountDefinitionIdPK == (Cache.InvoiceSpecialDiscountPercentDefination.DiscountDefinitionIdPK) ||
                            _Discount.DiscountDefinition.DiscountDefinitionIdPK == (Cache.InvoiceSpecialDiscountFixedDefination.DiscountDefinitionIdPK))
                        {
                            _EntitySaleOrderDiscounts.SpecialDiscountAmountOrPercent = _Discount.DiscountDefinition.DiscountAmountOrPercent;
                        }
                        ctx.DbEntityCollection.Insert(_EntitySaleOrderDiscounts);
                    }
                }
                //Save Loyalty Rewards Discount
                if (_SaleOrder.AppliedLoyaltyDiscountRuleList?.Count > 0)
                {
                    SaleOrderDiscounts _EntitySaleOrderDiscounts;
                    foreach (VMDiscountDefinitionSold _Discount in _SaleOrder.AppliedLoyaltyDiscountRuleList)
                    {
                        _EntitySaleOrderDiscounts = new SaleOrderDiscounts()
                        {
                            SaleOrderDiscountIdPK = Guid.NewGuid().ToString(),
                            SequenceNumber = System.Diagnostics.Stopwatch.GetTimestamp(),
                            SaleOrderIdFK = _SaleOrder.SaleOrderIdPK,

                            DiscountDefinitionIdFK = _Discount.DiscountDefinition.DiscountDefinitionIdPK,
                            SpecialDiscountAmountOrPercent = 0.0M,
                            DiscountAmount = _Discount.UnitDiscountAmountCalculated,

                            CreatedBy = CurrentUser.UserId,
                            CreatedDate = _CurrentDateTime
                        };
                        // Only the fixed loyalty discount redeems points. It credits the points
                        // and the amount to the customer's loyalty ledger, along with the current
                        // conversion settings.
                        if (_Discount.DiscountDefinition.DiscountDefinitionIdPK == (Cache.LoyaltySpecialDiscountFixedDefination.DiscountDefinitionIdPK))
                        {
                            _EntitySaleOrderDiscounts.SpecialDiscountAmountOrPercent = _Discount.DiscountDefinition.DiscountAmountOrPercent;

                            //Redeem Loyalty Points
                            ctx.DbEntityCollection.Insert(new LedgerLoyalty()
                            {
                                LedgerLoyaltyIdPK = Guid.NewGuid().ToString(),
                                AccountIdFK = _SaleOrder.AccountIdFK,
                                Debit = 0.0M,
                                Credit = _Discount.DiscountDefinition.LoyaltyPoints,
                                ConvertRewardNumberOfPoints = CRuntimeSettings.ConvertRewardNumberOfPoints,
                                ConvertRewardPointsToAmount = CRuntimeSettings.ConvertRewardPointsToAmount,
                                ConversionRatePerPoint = CRuntimeSettings.ConversionRatePerPoint,
                                DebitAmount = 0.0M,
                                CreditAmount = _Discount.DiscountDefinition.DiscountAmountOrPercent,
                                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                                CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                CreatedDate = CUtility.GetCurrentDateTime(),
                                LedgerSourceIdFK = _SaleOrder.SaleOrderIdPK
                            });
                        }
                        ctx.DbEntityCollection.Insert(_EntitySaleOrderDiscounts);
                    }
                }
            }

            //Save Special Tax
            if (_SaleOrder.AppliedInvoiceTaxRuleList?.Count > 0)
            {
                SaleOrderTaxes _EntitySaleOrderTaxes;
                foreach (VMTaxDefinitionSold _Tax in _SaleOrder.AppliedInvoiceTaxRuleList)
                {
                    _EntitySaleOrderTaxes = new SaleOrderTaxes()
                    {
                        SaleOrderTaxIdPK = Guid.NewGuid().ToString(),
                        SequenceNumber = System.Diagnostics.Stopwatch.GetTimestamp(),
                        SaleOrderIdFK = _SaleOrder.SaleOrderIdPK,

                        TaxDefinitionIdFK = _Tax.TaxDefinition.TaxDefinitionIdPK,
                        TaxAmount = _Tax.UnitTaxAmountCalculated,

                        CreatedBy = CurrentUser.UserId,
                        CreatedDate = _CurrentDateTime
                    };
                    ctx.DbEntityCollection.Insert(_EntitySaleOrderTaxes);
                }
            }

            // A sale that used coupons earns none, so the earned list is cleared before anything
            // is issued.
            var issuedCoupons = new List<DiscountCouponsIssued>();
            if (_SaleOrder.AppliedDiscountCouponsList?.Count > 0)
            {
                _SaleOrder.EarnedDiscountCouponsList?.Clear();
            }
            else if (_SaleOrder.EarnedDiscountCouponsList?.Count > 0)
            {
                DiscountCouponsIssued _EntityDiscountCouponsIssued;
                foreach (VMDiscountCouponsIssuedEarned _DiscountCouponEarned in _SaleOrder.EarnedDiscountCouponsList)
                {
                    //Make counter value available for next transaction
                    if (CLicenseInfo.INSTANCE.Edition != enEdition.Free && nCounterValueDiscountCouponEarnedId <= 0)
                    {
                        ctx.GetNextCounterInTransaction((int)enCounter.DiscountCouponEarned, ref nCounterValueDiscountCouponEarnedId);
                    }
                    nCounterValueDiscountCouponEarnedId++;

                    //Generate Issued Discount Coupon Code and Insert
                    _DiscountCouponEarned.DiscountCouponIdPK = Guid.NewGuid().ToString();
                    // The coupon code is built from the two-digit year, the two-digit month, the
                    // registration number and the counter, followed by an eight-digit random
                    // number. PadRight appends zeros, so a counter of 42 becomes "420000" rather
                    // than "000042". Codes are unique only while the counter keeps rising.
                    _DiscountCouponEarned.DiscountCouponCode = string.Format("{0}{1:00}{2}{3}{4}",
                        _CurrentDateTime.Year.ToString().Substring(2), _CurrentDateTime.Month, CLicenseInfo.INSTANCE.RegistrationNumber.ToString().PadRight(6, '0'), nCounterValueDiscountCouponEarnedId.ToString().PadRight(6, '0'), GetSecureRandomNumber(10000001, 99999999));

                    _EntityDiscountCouponsIssued = new DiscountCouponsIssued()
                    {
                        DiscountCouponIdPK = _DiscountCouponEarned.DiscountCouponIdPK,
                        DiscountCouponCode = _DiscountCouponEarned.DiscountCouponCode,
                        DiscountCouponDefinitionIdFK = _DiscountCouponEarned.DiscountCouponDefinitionIdFK,
                        InvoiceNumber = _SaleOrder.InvoiceNumber,
                        SaleOrderIdFK = _SaleOrder.SaleOrderIdPK,
                        DiscountCouponAmount = _DiscountCouponEarned.DiscountCouponAmount,
                        DiscountCouponExpiryDate = _DiscountCouponEarned.DiscountCouponDefinition.EndedDate,
                        CreatedBy = CurrentUser.UserId,
                        CreatedDate = _CurrentDateTime,
                        ModifiedBy = CurrentUser.UserId,
                        ModifiedDate = _CurrentDateTime,
                        OfficeIdFK = _SaleOrder.OfficeIdFK,
                        SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                        PaymentMode = _SaleOrder.PaymentModeIdFK,
                        DiscountCouponStatusIdFK = _DiscountCouponEarned.DiscountCouponStatusIdFK
                    };
                    ctx.DbEntityCollection.Insert(_EntityDiscountCouponsIssued);
                    issuedCoupons.Add(_EntityDiscountCouponsIssued);

                    //Update Counter Value for Discount Coupon - required in case of out of transaction
                    ctx.DbEntityCollection.Update(new Counters()
                    {
                        COL1 = (int)enCounter.DiscountCouponEarned,
                        COL2 = nCounterValueDiscountCouponEarnedId,
                        EntityState = (int)enEntityState.Updated
                    });
                }
            }



            // A sale with items posts ledger entries under the last transaction number. An empty,
            // non-hold sale passes -1, which removes earlier ledger transactions for the order.
            if (_SaleOrder?.SoldItems?.Count > 0)
            {
                CAccountingManager.CreateSaleOrderLedgerEntries(_SaleOrder, ctx.DbEntityCollection, CAccountingManager.LastTransactionNumber);
            }
            else if (_SaleOrder.SaleOrderStatusIdFK != (int)enSaleOrderStatus.OPEN)
            {
                CAccountingManager.CreateSaleOrderLedgerEntries(_SaleOrder, ctx.DbEntityCollection, -1); //To delete earlier ledger transactions
            }

            CAccountingManager.CreateForeignCurrencyPurchaseLedgerEntries(_SaleOrder, CAccountingManager.LastTransactionNumber, ctx.DbEntityCollection);


            if (_SaleOrder.OrderDeliveryDetails != null)
            {
                _SaleOrder.OrderDeliveryDetails.OrderIdFK = _SaleOrder.SaleOrderIdPK;
                VMOrderDeliveryDetails _OrderDeliveryDetails = null;
                // The delivery row is updated if it already exists for this order and inserted
                // otherwise, so posting the same order twice does not duplicate it.
                GetOrderDeliveryDetails(_SaleOrder.OrderDeliveryDetails.OrderDeliveryIdPK, _SaleOrder.SaleOrderIdPK, ref _OrderDeliveryDetails);
                if (_OrderDeliveryDetails != null)
                {
                    ctx.DbEntityCollection.Update(_SaleOrder.OrderDeliveryDetails.InjectTo<OrderDeliveryDetails>(new OrderDeliveryDetails()));
                }
                else
                {
                    ctx.DbEntityCollection.Insert(_SaleOrder.OrderDeliveryDetails.InjectTo<OrderDeliveryDetails>(new OrderDeliveryDetails()));
                }
            }

            // The print and price-change jobs below go to a job pool (Jobs, CDbContext.SaveInJobPool,
            // IAppCache.PrinterMapping, CPricingManager) that no part of LinkedPOS holds; the block is
            // built only where that pool exists.
#if LINKEDPOS_JOB_POOL
            //Jobs for item
            foreach (VMSaleOrderItemSold _VMItemSold in _SaleOrder.SoldItems)
            {
                // Label and receipt print jobs are queued only for service items that are not
                // exchanged. A failed job save ends the transaction and returns at once.
                if (_VMItemSold.IsExchangedItem != 1 && _VMItemSold.Item.ItemType == (int)enItemType.Service)
                {

                    if (CRuntimeSettings.PrintWashAndIronLabels)
                    {
                        //insert job
                        Jobs.CPrintWashAndIronLabelsJob _Job = new CPrintWashAndIronLabelsJob();
                        _Job.Header.JobRefNum = _Job.Header.JobIdPK;
                        _Job.Header.InvoiceNumber = strInvoiceNumber;
                        // The menu key is kept exactly as the job consumer expects.
                        _Job.Header.MenuKey = 63;
                        _Job.Header.FromSaleDesk = _SaleOrder.SalesDeskIdFK;
                        _Job.Header.DateOfJob = CDateTime.Now;
                        _Job.Header.UserCreated = ElteRio.LinkedPOS.IntegrationKit.CClientContext.Current.LinkedPOS.CurrentUser.UserId.ToString();
                        _Job.Header.DtCreated = CDT.Now;
                        // The detail job must be created before JobKeyId is read from it, because
                        // the header takes its key from the detail.
                        _Job.Header.JobKeyId = _Job.Detail.CreateDetailJob().JobKeyId;

                        _Job.Detail.InvoiceNumber = _SaleOrder.InvoiceNumber;
                        _Job.Detail.ItemIdFK = _VMItemSold.Item.ItemIdPK;
                        _Job.Detail.DateCompletionExpected = CDateTime.Now;
                        _Job.Detail.Barcode = _VMItemSold.ItemBarcode.BarCode;
                        _Job.Detail.ItemName = _VMItemSold.Item.ItemTitle;
                        if (!string.IsNullOrWhiteSpace(_VMItemSold.Item.ItemSecondName))
                        {
                            _Job.Detail.ItemName += " - " + _VMItemSold.Item.ItemSecondName;
                        }
                        _Job.Detail.SalesDeskIdFk = ElteRio.LinkedPOS.IntegrationKit.CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
                        _Job.Detail.OfficeIdFk = CurrentUser.CurrentOffice;
                        _Job.Detail.JobCounter = Cache.PrinterMapping.Counter;
                        _Job.Detail.PrinterIdFk = Cache.PrinterMapping.CounterPrinterIdFk;
                        _Job.Detail.PrinterProfileIdFk = Cache.PrinterMapping.PrinterProfileIdFk;
                        _Job.Detail.JobDescription = CLocale.GetTextByName(@"LBL_JOB_TYPE_PRINT_WASH_AND_IRON_LABELS", @"Print Wash and Iron Labels");
                        _Job.Detail.TemplateData = _VMItemSold.Item.ItemWashLabels;

                        rc = m_DbContext.SaveInJobPool(_Job, ctx);
                        if (rc != enReturnCode.Success)
                        {
                            m_DbContext.EndTransaction();
                            CUtility.WriteIfDebug(m_DbContext.LastErrorMessage);
                            return rc;
                        }
                    }

                    if (CRuntimeSettings.RetailSaleOrderPrintJobs)
                    {
                        //insert job
                        Jobs.CPrintRetailSaleOrderJob _Job = new CPrintRetailSaleOrderJob();
                        _Job.Header.JobRefNum = _Job.Header.JobIdPK;
                        _Job.Header.InvoiceNumber = strInvoiceNumber;
                        _Job.Header.MenuKey = (int)enGroupMenu.SalesDeskRetailSale;
                        _Job.Header.FromSaleDesk = _SaleOrder.SalesDeskIdFK;
                        _Job.Header.DateOfJob = CDateTime.Now;
                        _Job.Header.UserCreated = ElteRio.LinkedPOS.IntegrationKit.CClientContext.Current.LinkedPOS.CurrentUser.UserId.ToString();
                        _Job.Header.DtCreated = CDT.Now;
                        _Job.Header.JobKeyId = _Job.Detail.CreateDetailJob().JobKeyId;

                        _Job.Detail.InvoiceNumber = _SaleOrder.InvoiceNumber;
                        _Job.Detail.ItemIdFK = _VMItemSold.ItemIdFK;
                        _Job.Detail.DateCompletionExpected = CDateTime.Now;
                        _Job.Detail.Barcode = _VMItemSold.ItemBarcode.BarCode;
                        _Job.Detail.ItemName = _VMItemSold.Item.ItemTitle;
                        if (!string.IsNullOrWhiteSpace(_VMItemSold.Item.ItemSecondName))
                        {
                            _Job.Detail.ItemName += " - " + _VMItemSold.Item.ItemSecondName;
                        }
                        _Job.Detail.SalesDeskIdFk = ElteRio.LinkedPOS.IntegrationKit.CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
                        _Job.Detail.OfficeIdFk = CurrentUser.CurrentOffice;
                        _Job.Detail.JobCounter = Cache.PrinterMapping.Counter;
                        _Job.Detail.PrinterIdFk = Cache.PrinterMapping.CounterPrinterIdFk;
                        _Job.Detail.PrinterProfileIdFk = Cache.PrinterMapping.PrinterProfileIdFk;
                        _Job.Detail.JobDescription = CLocale.GetTextByName(@"LBL_JOB_TYPE_PRINT_RETAIL_SALE_ORDER", @"Retail Sale Order");
                        _Job.Detail.TemplateData = m_JSONHelper.Encode(_SaleOrder);

                        rc = m_DbContext.SaveInJobPool(_Job, ctx);
                        if (rc != enReturnCode.Success)
                        {
                            m_DbContext.EndTransaction();
                            CUtility.WriteIfDebug(m_DbContext.LastErrorMessage);
                            return rc;
                        }
                    }
                }

                // A price-change job is queued for every sold, non-exchanged item whose price was
                // changed at the till.
                if (_VMItemSold.IsExchangedItem != 1 && _VMItemSold.Item.ChangePrice)
                {
                    CPricingManager.CreateItemPriceChangeJob(ctx, _VMItemSold);
                }
            }
#endif



            if (rc == enReturnCode.Success)
            {
                // The passed-in invoice number is replaced only when the context needs a lock.
                // Otherwise strInvoiceNumber stays as given.
                if (ctx.IsLockRequired())
                {
                    ctx.GetNextCounter((int)enCounter.SaleOrderInvoiceNumber, ref nSaleOrderNumber);
                    // The invoice number is the two-digit year, month and day, then the office as
                    // three digits, the sales desk as three digits and the counter as eight
                    // digits. For example, office 4, desk 12 and counter 57 give "004", "012" and
                    // "00000057". The value is written to both the entity and the view model, and
                    // the entity was already queued for insert earlier.
                    _Entity.OrderNumber = _SaleOrder.OrderNumber = nSaleOrderNumber;
                    _Entity.InvoiceNumber = _SaleOrder.InvoiceNumber = string.Format("{0}{1:00}{2:00}{3:000}{4:000}{5:00000000}",
                        _CurrentDateTime.Year.ToString().Substring(2), _CurrentDateTime.Month, _CurrentDateTime.Day, CurrentUser.CurrentOffice, ElteRio.LinkedPOS.IntegrationKit.CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk, nSaleOrderNumber);
                    foreach (var issuedCoupon in issuedCoupons)
                    {
                        issuedCoupon.InvoiceNumber = _SaleOrder.InvoiceNumber;
                    }
                }

                // Add-on request and response data is stored under the sale order id so it can be
                // found from the order.
                if (_SaleOrder.AddOnsAndIntRequestResponse != null) //IBTP Req, addons
                {
                    _SaleOrder.AddOnsAndIntRequestResponse.RequestsResponseId = _SaleOrder.SaleOrderIdPK;
                    _SaleOrder.AddOnsAndIntRequestResponse.SalesDeskIdFK = _SaleOrder.SalesDeskIdFK;
                    ctx.DbEntityCollection.Insert(_SaleOrder.AddOnsAndIntRequestResponse.InjectTo<AddOnsAndIntRequestsResponses>(new AddOnsAndIntRequestsResponses()));
                }

                // Earned points are recorded only when no loyalty discount was redeemed in this
                // sale. Redeeming and earning points do not happen together.
                if (_SaleOrder.EarnedLoyaltyPoints != null)
                {
                    if (_SaleOrder.AppliedLoyaltyDiscountRuleList == null || _SaleOrder.AppliedLoyaltyDiscountRuleList.Count == 0) //Add Accrual Points, No loyalty discount rule applied
                    {
                        _SaleOrder.EarnedLoyaltyPoints.LedgerSourceIdFK = _SaleOrder.SaleOrderIdPK;
                        ctx.DbEntityCollection.Insert(_SaleOrder.EarnedLoyaltyPoints.InjectTo<LedgerLoyalty>(new LedgerLoyalty()));
                    }
                }
            }
            return rc;
        }

        /// <summary>
        /// Returns a value from minValue up to but not including maxValue. With 10000001 and
        /// 99999999 the range is 89999998, so the result lies between 10000001 and 99999998 and
        /// always has eight digits.
        /// </summary>
        private static int GetSecureRandomNumber(int minValue, int maxValue)
        {
            byte[] randomBytes = new byte[4];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(randomBytes);
            }
            // maxValue must be greater than minValue. If they are equal the range is zero and the
            // modulo throws.
            uint range = (uint)(maxValue - minValue);
            return minValue + (int)(BitConverter.ToUInt32(randomBytes, 0) % range);
        }
    }
}
