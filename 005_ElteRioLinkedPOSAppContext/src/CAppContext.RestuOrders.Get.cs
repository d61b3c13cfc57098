/*
 * Loads a saved restaurant order and builds its view model for the caller. The full loader reads
 * the order row and its item, tax and discount rows, and stops with the data layer's code on the
 * first failure. It then attaches each item's modifiers and discounts, the invoice taxes, the
 * invoice and loyalty discounts, and payments taken from ledger debits. Cached definitions from
 * CAppCache are used where they match. The table-based overload only finds the order's key and
 * hands it to the full loader, while GetRestuOrderOnly fills just the order header.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ShopifySharp;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
    {
        /// <summary>
        /// The ref vmRestuOrder is only assigned once the order and its item, tax and discount
        /// lists have all loaded, so any early return leaves the caller's object untouched.
        /// </summary>
        public enReturnCode GetRestuOrder(string _RestuOrderId, string _InvoiceNumber, ref VMRestuOrder vmRestuOrder)
        {
            enReturnCode enReturnCode = enReturnCode.Success;

            RestuOrders restuOrder = null;
            List<RestuOrderItems> restuOrderKOT = null;
            // A Success code with a null order means no match, which is turned into NotFound
            // below. The data layer decides how the id and the invoice number are combined.
            enReturnCode = m_DbContext.GetRestuOrder(ref restuOrder, _RestuOrderId, _InvoiceNumber);

            if (enReturnCode != enReturnCode.Success)
            {
                return enReturnCode;
            }

            if (restuOrder == null)
            {
                return enReturnCode.NotFound;
            }

            // The item, tax and discount lists are all keyed by the order's primary key, so they
            // can only be read after the order row itself has been found.
            enReturnCode = m_DbContext.GetRestuOrderItems(restuOrder.RestuOrderIdPK, ref restuOrderKOT);

            if (enReturnCode != enReturnCode.Success)
            {
                return enReturnCode;
            }

            List<RestuOrderTaxes> restuOrderTaxList = null;
            enReturnCode = m_DbContext.GetRestuOrderTaxes(restuOrder.RestuOrderIdPK, ref restuOrderTaxList);
            if (enReturnCode != enReturnCode.Success)
            {
                return enReturnCode;
            }

            List<RestuOrderDiscounts> restuOrderDiscList = null;
             enReturnCode = m_DbContext.GetRestuOrderDiscounts(restuOrder.RestuOrderIdPK, ref restuOrderDiscList);
            if (enReturnCode != enReturnCode.Success)
            {
                return enReturnCode;
            }

            // The view model is only created here, after every required read has succeeded, so a
            // failure never returns a half-filled order.
            vmRestuOrder = new VMRestuOrder().InjectFrom<VMRestuOrder>(restuOrder);

            // The null-conditional comparison is false for a null list, so a null list and an
            // empty one both skip the item loop.
            if (restuOrderKOT?.Count > 0)
            {
                foreach (var kotItem in restuOrderKOT)
                {
                    var vmKOT = new VMRestuOrderItemSold().InjectFrom<VMRestuOrderItemSold>(kotItem);
                    vmRestuOrder.SoldItems.Add(vmKOT);

                    List<RestuOrderItemDiscounts> restuOrderItemDiscList = null;
                    // The return code of this read is not checked. If the list comes back null,
                    // the item just gets no discount rules and loading goes on.
                    m_DbContext.GetRestuOrderItemDiscounts(vmKOT.RestuOrderItemIdPK, ref restuOrderItemDiscList);
                    if (restuOrderItemDiscList?.Count > 0)
                    {
                        foreach (var restuOrderItemDisc in restuOrderItemDiscList)
                        {
                            // The cached item definition is looked up first. The two special
                            // discount ids then replace it with a per-order copy, so the amount
                            // saved on this row never changes the shared cached template.
                            VMDiscountDefinitions discountDefinition = CAppCache.INSTANCE.ItemDiscountDefinations.FirstOrDefault(idd => idd.DiscountDefinitionIdPK == restuOrderItemDisc.DiscountDefinitionIdFK);
                            if (restuOrderItemDisc.DiscountDefinitionIdFK == CAppCache.INSTANCE.ItemSpecialDiscountPercentDefination.DiscountDefinitionIdPK)
                            {
                                discountDefinition = new VMDiscountDefinitions().InjectFrom<VMDiscountDefinitions>(CAppCache.INSTANCE.ItemSpecialDiscountPercentDefination);
                                // A row with no stored special amount gets 0.
                                discountDefinition.DiscountAmountOrPercent = restuOrderItemDisc.SpecialDiscountAmountOrPercent.HasValue ? restuOrderItemDisc.SpecialDiscountAmountOrPercent.Value : 0.0M;
                                // The copy is valid only for today. At midnight plus one day minus
                                // one second, it runs from today 00:00:00 to 23:59:59.
                                discountDefinition.StartedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0);
                                discountDefinition.EndedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0).AddDays(1).AddSeconds(-1);
                            }
                            else if (restuOrderItemDisc.DiscountDefinitionIdFK == CAppCache.INSTANCE.ItemSpecialDiscountFixedDefination.DiscountDefinitionIdPK)
                            {
                                // Same as the percent case, but built from the fixed-amount
                                // special template.
                                discountDefinition = new VMDiscountDefinitions().InjectFrom<VMDiscountDefinitions>(CAppCache.INSTANCE.ItemSpecialDiscountFixedDefination);
                                discountDefinition.DiscountAmountOrPercent = restuOrderItemDisc.SpecialDiscountAmountOrPercent.HasValue ? restuOrderItemDisc.SpecialDiscountAmountOrPercent.Value : 0.0M;
                                discountDefinition.StartedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0);
                                discountDefinition.EndedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0).AddDays(1).AddSeconds(-1);
                            }
                            vmKOT.AppliedDiscountRuleList.Add(new VMDiscountDefinitionSold(discountDefinition));
                        }
                    }

                    // Modifiers are read with the stored entity's key. vmKOT's key, used above,
                    // was copied from that same row.
                    List<RestuOrderItemModifiers> modifiersList = null;
                    m_DbContext.GetRestuOrderItemModifiers(kotItem.RestuOrderItemIdPK, ref modifiersList);
                    if (modifiersList?.Count > 0)
                    {
                        foreach (var kotMod in modifiersList)
                        {
                            var vmKOTMod = new VMRestuOrderItemModifierSold().InjectFrom<VMRestuOrderItemModifierSold>(kotMod);
                            vmKOT.ItemModifiers.Add(vmKOTMod);
                            List<RestuOrderItemDiscounts> restuOrderItemModDiscList = null;
                            // Modifier discounts come from the same item-discount query, passed
                            // the modifier's own primary key instead of an item key.
                            m_DbContext.GetRestuOrderItemDiscounts(kotMod.RestuOrderItemModifierIdPK, ref restuOrderItemModDiscList);
                            if (restuOrderItemModDiscList?.Count > 0)
                            {
                                foreach (var restuOrderItemModDisc in restuOrderItemModDiscList)
                                {
                                    // This repeats the item discount steps for each modifier: the
                                    // cached match first, then a dated per-order copy for the two
                                    // special ids.
                                    VMDiscountDefinitions discountDefinition = CAppCache.INSTANCE.ItemDiscountDefinations.FirstOrDefault(idd => idd.DiscountDefinitionIdPK == restuOrderItemModDisc.DiscountDefinitionIdFK);
                                    if (restuOrderItemModDisc.DiscountDefinitionIdFK == CAppCache.INSTANCE.ItemSpecialDiscountPercentDefination.DiscountDefinitionIdPK)
                                    {
                                        discountDefinition = new VMDiscountDefinitions().InjectFrom<VMDiscountDefinitions>(CAppCache.INSTANCE.ItemSpecialDiscountPercentDefination);
                                        discountDefinition.DiscountAmountOrPercent = restuOrderItemModDisc.SpecialDiscountAmountOrPercent.HasValue ? restuOrderItemModDisc.SpecialDiscountAmountOrPercent.Value : 0.0M;
                                        discountDefinition.StartedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0);
                                        discountDefinition.EndedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0).AddDays(1).AddSeconds(-1);
                                    }
                                    else if (restuOrderItemModDisc.DiscountDefinitionIdFK == CAppCache.INSTANCE.ItemSpecialDiscountFixedDefination.DiscountDefinitionIdPK)
                                    {
                                        discountDefinition = new VMDiscountDefinitions().InjectFrom<VMDiscountDefinitions>(CAppCache.INSTANCE.ItemSpecialDiscountFixedDefination);
                                        discountDefinition.DiscountAmountOrPercent = restuOrderItemModDisc.SpecialDiscountAmountOrPercent.HasValue ? restuOrderItemModDisc.SpecialDiscountAmountOrPercent.Value : 0.0M;
                                        discountDefinition.StartedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0);
                                        discountDefinition.EndedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0).AddDays(1).AddSeconds(-1);
                                    }
                                    // The rule goes on the modifier's own list, not on the parent
                                    // item's list.
                                    vmKOTMod.AppliedDiscountRuleList.Add(new VMDiscountDefinitionSold(discountDefinition));
                                }
                            }


                        }
                    }



                }
            }
            // Each tax row is resolved to a definition and added to the invoice tax rule list.
            if (restuOrderTaxList?.Count > 0)
            {
                foreach (var ordrTax in restuOrderTaxList)
                {
                    // The cached invoice tax definitions are checked first.
                    VMTaxDefinitions taxDefination = CAppCache.INSTANCE.InvoiceTaxDefinations.FirstOrDefault(itf => itf.TaxDefinitionIdPK == ordrTax.TaxDefinitionIdFK);
                    // On a cache miss with a known id, the definition is read from the database.
                    // If that read also finds nothing, the row adds no rule.
                    if (taxDefination == null && ordrTax.TaxDefinitionIdFK.HasValue)
                    {
                        ElteRio.LinkedPOS.DbContext.TaxDefinitions taxDefinationDbContext = null;
                        m_DbContext.GetTaxDefination(m_RequestContext, ordrTax.TaxDefinitionIdFK.Value, ref taxDefinationDbContext);
                        if (taxDefinationDbContext == null)
                        {
                            continue;
                        }
                        // The database entity is converted to a view model before it is wrapped.
                        // The continue stops the cached-path add below from running as well.
                        vmRestuOrder.AppliedInvoiceTaxRuleList.Add(new VMTaxDefinitionSold(new VMTaxDefinitions().InjectFrom<VMTaxDefinitions>(taxDefinationDbContext)));
                        continue;
                    }
                    vmRestuOrder.AppliedInvoiceTaxRuleList.Add(new VMTaxDefinitionSold(taxDefination));
                }
            }

            // Each discount row goes to exactly one list. Only the loyalty special id goes to the
            // loyalty list. Rows that match neither a special id nor a cached definition are
            // dropped.
            if (restuOrderDiscList?.Count > 0)
            {
                foreach (var ordrDisc in restuOrderDiscList)
                {
                    // The three special ids below get a per-order copy. A row matching only a
                    // cached definition adds that definition to the invoice discount list.
                    VMDiscountDefinitions discountDefinition = CAppCache.INSTANCE.InvoiceDiscountDefinations.FirstOrDefault(idd => idd.DiscountDefinitionIdPK == ordrDisc.DiscountDefinitionIdFK);
                    if (ordrDisc.DiscountDefinitionIdFK == CAppCache.INSTANCE.InvoiceSpecialDiscountPercentDefination.DiscountDefinitionIdPK)
                    {
                        discountDefinition = new VMDiscountDefinitions().InjectFrom<VMDiscountDefinitions>(CAppCache.INSTANCE.InvoiceSpecialDiscountPercentDefination);
                        discountDefinition.DiscountAmountOrPercent = ordrDisc.SpecialDiscountAmountOrPercent.HasValue ? ordrDisc.SpecialDiscountAmountOrPercent.Value : 0.0M;
                        discountDefinition.StartedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0);
                        discountDefinition.EndedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0).AddDays(1).AddSeconds(-1);
                        vmRestuOrder.AppliedInvoiceDiscountRuleList.Add(new VMDiscountDefinitionSold(discountDefinition));
                    }
                    else if (ordrDisc.DiscountDefinitionIdFK == CAppCache.INSTANCE.InvoiceSpecialDiscountFixedDefination.DiscountDefinitionIdPK)
                    {
                        discountDefinition = new VMDiscountDefinitions().InjectFrom<VMDiscountDefinitions>(CAppCache.INSTANCE.InvoiceSpecialDiscountFixedDefination);
                        discountDefinition.DiscountAmountOrPercent = ordrDisc.SpecialDiscountAmountOrPercent.HasValue ? ordrDisc.SpecialDiscountAmountOrPercent.Value : 0.0M;
                        discountDefinition.StartedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0);
                        discountDefinition.EndedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0).AddDays(1).AddSeconds(-1);
                        vmRestuOrder.AppliedInvoiceDiscountRuleList.Add(new VMDiscountDefinitionSold(discountDefinition));
                    }
                    else if (ordrDisc.DiscountDefinitionIdFK == CAppCache.INSTANCE.LoyaltySpecialDiscountFixedDefination.DiscountDefinitionIdPK)
                    {
                        discountDefinition = new VMDiscountDefinitions().InjectFrom<VMDiscountDefinitions>(CAppCache.INSTANCE.LoyaltySpecialDiscountFixedDefination);
                        discountDefinition.DiscountAmountOrPercent = ordrDisc.SpecialDiscountAmountOrPercent.HasValue ? ordrDisc.SpecialDiscountAmountOrPercent.Value : 0.0M;
                        discountDefinition.StartedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0);
                        discountDefinition.EndedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0).AddDays(1).AddSeconds(-1);
                        // The loyalty copy gets the same amount default and today-only window as
                        // the invoice specials, but it goes to the loyalty list.
                        vmRestuOrder.AppliedLoyaltyDiscountRuleList.Add(new VMDiscountDefinitionSold(discountDefinition));
                    }
                    else if (discountDefinition != null)
                    {
                        vmRestuOrder.AppliedInvoiceDiscountRuleList.Add(new VMDiscountDefinitionSold(discountDefinition));
                    }
                }
            }

            List<LedgerGeneral> ledgerList = null;

            // Payments are rebuilt from ledger entries for the order's key. This call's return
            // code is not assigned, so it never changes the final result.
            m_DbContext.GetPaymentEntries(ref ledgerList, vmRestuOrder.RestuOrderIdPK);
            if (ledgerList != null && ledgerList.Count > 0)
            {
                foreach (var add in ledgerList)
                {
                    // Only positive debits count as payments. Zero or credit-only lines are
                    // skipped.
                    if (add.Debit > 0)
                    {
                        VMPaymentInfo paymentInfo = null;
                        // Each account id is compared with the known payment accounts ignoring
                        // case. The first match picks the payment mode, and an entry whose account
                        // matches none of them adds no payment.
                        if (string.Compare(add.AccountIdFK, POSConstants.ACCOUNT_Cash.AccountIdPK, true) == 0)
                        {
                            paymentInfo = new VMPaymentInfo { PaymentMode = (int)enPaymentMode.CASH };
                        }
                        else if (string.Compare(add.AccountIdFK, POSConstants.ACCOUNT_Mobile_Money.AccountIdPK, true) == 0)
                        {
                            paymentInfo = new VMPaymentInfo { PaymentMode = (int)enPaymentMode.MOBILEMONEY };
                        }
                        else if (string.Compare(add.AccountIdFK, POSConstants.ACCOUNT_EFT.AccountIdPK, true) == 0)
                        {
                            paymentInfo = new VMPaymentInfo { PaymentMode = (int)enPaymentMode.EFT };
                        }
                        else if (string.Compare(add.AccountIdFK, POSConstants.ACCOUNT_Debit_Cards.AccountIdPK, true) == 0)
                        {
                            paymentInfo = new VMPaymentInfo { PaymentMode = (int)enPaymentMode.DEBITCARD };
                        }
                        else if (string.Compare(add.AccountIdFK, POSConstants.ACCOUNT_Credit_Cards.AccountIdPK, true) == 0)
                        {
                            paymentInfo = new VMPaymentInfo { PaymentMode = (int)enPaymentMode.CREDITCARD };
                        }
                        else if (string.Compare(add.AccountIdFK, POSConstants.ACCOUNT_Bank_Account.AccountIdPK, true) == 0)
                        {
                            // The bank account id is mapped to MOBILEMONEY here.
                            paymentInfo = new VMPaymentInfo { PaymentMode = (int)enPaymentMode.MOBILEMONEY };
                        }

                        if (paymentInfo != null)
                        {
                            // The display name comes from the payment type cache, indexed by the
                            // numeric payment mode.
                            paymentInfo.PaymentModeName = Cache.PaymentTypes[paymentInfo.PaymentMode].PaymentModeName;
                            // Each ledger debit is treated as fully settled. A cash debit of 250,
                            // for example, gives due, received and settled amounts of 250 and a
                            // balance of 0.
                            paymentInfo.DueAmount = add.Debit;
                            paymentInfo.ReceivedAmount = add.Debit;
                            paymentInfo.SettledAmount = add.Debit;
                            paymentInfo.BalAmount = 0.0M;
                            vmRestuOrder.PaymentInfoList.Add(paymentInfo);
                        }

                    }
                }
            }

            // Every earlier failure returned already, and the later reads never assign this
            // variable. So a call that gets this far returns the Success left by the discount
            // read.
            return enReturnCode;
        }

        /// <summary>
        /// Finds the open order by its source type, floor and table or room. Its primary key is
        /// then passed, with a null invoice number, to the full loader, so the order row is read
        /// twice.
        /// </summary>
        public enReturnCode GetRestuOrder(enRestuOrderSourceType _OrderSourceType, int _FloorId, int _TableOrRoomId, ref VMRestuOrder vmRestuOrder)
        {
            enReturnCode enReturnCode = enReturnCode.Success;
            RestuOrders restuOrder = null;
            // As with the id lookup, a Success code with a null order means no match and becomes
            // NotFound.
            enReturnCode = m_DbContext.GetRestuOrder(_OrderSourceType, _FloorId, _TableOrRoomId, ref restuOrder);
            if (enReturnCode != enReturnCode.Success)
            {
                return enReturnCode;
            }
            if (restuOrder == null)
            {
                return enReturnCode.NotFound;
            }
            // Whatever code the full load returns is passed back unchanged. vmRestuOrder is only
            // filled when that load succeeds.
            enReturnCode = GetRestuOrder(restuOrder.RestuOrderIdPK, null, ref vmRestuOrder);
            return enReturnCode;
        }

        /// <summary>
        /// Does the same lookup as the full loader but returns only the order header. Items,
        /// modifiers, taxes, discounts and payment info are not loaded, so those lists hold only
        /// what a new VMRestuOrder starts with.
        /// </summary>
        public enReturnCode GetRestuOrderOnly(string _RestuOrderId, string _InvoiceNumber, ref VMRestuOrder vmRestuOrder)
        {
            enReturnCode enReturnCode = enReturnCode.Success;
            RestuOrders restuOrder = null;
            enReturnCode = m_DbContext.GetRestuOrder(ref restuOrder,_RestuOrderId, _InvoiceNumber);
            if (enReturnCode != enReturnCode.Success)
            {
                return enReturnCode;
            }
            if (restuOrder == null)
            {
                return enReturnCode.NotFound;
            }
            // The view model is filled straight from the order entity, with none of the follow-up
            // reads the full loader makes.
            vmRestuOrder = new VMRestuOrder().InjectFrom<VMRestuOrder>(restuOrder);
            return enReturnCode;
        }
    }
}
