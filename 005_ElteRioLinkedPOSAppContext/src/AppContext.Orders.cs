/*
 * Saves a restaurant order view model, with its taxes, order and loyalty discounts, sold items,
 * item modifiers, their discounts and delivery details, as one batch of queued database changes.
 * Every change is first collected in a DbEntityList as an insert, update or delete, and that list
 * is then handed to m_DbContext.SaveUpdateTransaction in a single call. For an existing order, the
 * stored rows are read back through m_DbContext and compared by id with the incoming view model to
 * decide what to insert, update or delete. For a new order, a business day and a next order number
 * are assigned, and everything is queued as an insert. After a successful save, the order's stored
 * timestamp bytes are read back into the view model, and any exception is logged and reported as
 * DBRecordUpdateFailed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Common;
using System.Diagnostics;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Common;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
    {
        /// <summary>
        /// Returns Success only if every read and the final transactional save succeed, and it
        /// changes the passed view model as it goes (item Actions, RestuOrderIdFK, BusinessDay,
        /// OrderNumber, Ora_Rowscn), so callers see those values even when the save later fails.
        /// </summary>
        public enReturnCode SaveUpdateRestuOrder(VMRestuOrder vmRestuOrder)
        {
            // Each database read below stores its code here, and the first non-success code is
            // returned at once. Up to that point changes are only queued in memory, so an early
            // return leaves the database untouched.
            enReturnCode nReturnCode = enReturnCode.Success;
            try
            {
                // A single clock reading is taken for the whole call, so every tax, discount and
                // item-discount row created here carries the same CreatedDate.
                DateTime currentDateForRestuOrderTime = DateTime.Now;
                // Collects the queued Insert, Update and Delete entries. Nothing reaches the
                // database until this list is passed to SaveUpdateTransaction near the end.
                DbEntityList dblEntityList = new DbEntityList();
                // The five special discount definitions are read once from Cache. An applied
                // discount whose definition id matches one of them has its DiscountAmountOrPercent
                // copied into SpecialDiscountAmountOrPercent, and every other discount stores 0
                // there.
                VMDiscountDefinitions vmInvoiceSpecialFixedDiscDef = Cache.InvoiceSpecialDiscountFixedDefination;
                VMDiscountDefinitions vmInvoiceSpecialPercentDiscDef = Cache.InvoiceSpecialDiscountPercentDefination;
                VMDiscountDefinitions vmLoyaltySpecialFixedDiscDef = Cache.LoyaltySpecialDiscountFixedDefination;
                VMDiscountDefinitions vmItemSpecialFixedDiscDef = Cache.ItemSpecialDiscountFixedDefination;
                VMDiscountDefinitions vmItemSpecialPercentDiscDef = Cache.ItemSpecialDiscountPercentDefination;
                // Only an Action of Update takes the compare-with-stored path. Every other Action
                // value falls to the else branch and is saved as a new order.
                if (vmRestuOrder.Action == enAction.Update)
                {

                    //+++++++++++++++++++++++ A/R/C Existing +++++++++++++++++++++//
                    RestuOrders doRestuOrder = null;
                    // A failed read of the stored order header ends the call before anything is
                    // queued.
                    nReturnCode = m_DbContext.GetRestuOrder(ref doRestuOrder, vmRestuOrder.RestuOrderIdPK);
                    if (nReturnCode != enReturnCode.Success)
                        return nReturnCode;

                    //Retrive existing items in db
                    List<RestuOrderItems> lDoRestuOrderItems = null;
                    // The stored items read here drive the removal and matching loop further down.
                    // Each one is either deleted or paired with an incoming item.
                    nReturnCode = m_DbContext.GetRestuOrderItems(vmRestuOrder.RestuOrderIdPK, ref lDoRestuOrderItems);
                    if (nReturnCode != enReturnCode.Success)
                        return nReturnCode;

                    //Consider all exiting records for actions
                    foreach (VMRestuOrderItemSold vmRestuOrderItem in vmRestuOrder.SoldItems)
                    {
                        // Every incoming item and modifier starts out marked Insert. The matching
                        // loop below switches those that share an id with a stored row to Update,
                        // so whatever is still Insert afterwards is new to this order.
                        vmRestuOrderItem.Action = enAction.Insert;
                        foreach (var vmRestuOrderItemModifiers in vmRestuOrderItem.ItemModifiers)
                            vmRestuOrderItemModifiers.Action = enAction.Insert;
                    }

                    //Add-updated for order with remove associated items if any.
                    dblEntityList.Update(CValueIjector.InjectFrom<RestuOrders>(new RestuOrders(), vmRestuOrder));

                    //+++++++++++++++++++++ Order Discounts and Taxes +++++++++++++++++++++//
                    if (vmRestuOrder.HasCustomizedOrderTaxRules != null && vmRestuOrder.HasCustomizedOrderTaxRules == 1)
                    {
                        // Order taxes are replaced as a whole, and only when the flag is exactly
                        // 1. All stored tax rows are queued for deletion and the applied list is
                        // inserted afresh. With a null or other flag value, the stored taxes stay
                        // as they are.
                        List<RestuOrderTaxes> lDORestuOrderTaxes = null;
                        // The lookup key is the order id, so every tax row of this order is
                        // fetched.
                        nReturnCode = m_DbContext.GetRestuOrderTaxes(vmRestuOrder.RestuOrderIdPK, ref lDORestuOrderTaxes);
                        if (nReturnCode != enReturnCode.Success)
                            return nReturnCode;

                        // The null-conditional Count compares as false for a null list, so a null
                        // or empty result queues no deletes.
                        if (lDORestuOrderTaxes?.Count > 0)
                        {
                            foreach (var item in lDORestuOrderTaxes)
                                dblEntityList.Delete(item);
                        }

                        // When the flag is 1 but the applied list is null or empty, the deletes
                        // above still run, so the order ends up with no tax rows.
                        if (vmRestuOrder.AppliedInvoiceTaxRuleList?.Count > 0)
                        {
                            foreach (VMTaxDefinitionSold vmAppliedTaxOrder in vmRestuOrder.AppliedInvoiceTaxRuleList)
                            {
                                // Each new row gets a fresh GUID key, so re-saving never reuses
                                // the id of a deleted row. Stopwatch.GetTimestamp returns a
                                // high-resolution tick count that grows as rows are built, which
                                // keeps rows created later in this call from getting smaller
                                // sequence numbers.
                                RestuOrderTaxes doAppliedOrderTax = new RestuOrderTaxes
                                {
                                    RestuOrderTaxIdPK = Guid.NewGuid().ToString(),
                                    SequenceNumber = Stopwatch.GetTimestamp(),
                                    RestuOrderIdFK = vmRestuOrder.RestuOrderIdPK,
                                    TaxDefinitionIdFK = vmAppliedTaxOrder.TaxDefinition.TaxDefinitionIdPK,
                                    TaxAmount = vmAppliedTaxOrder.UnitTaxAmountCalculated,
                                    CreatedBy = CurrentUser.UserId,
                                    CreatedDate = currentDateForRestuOrderTime
                                };

                                dblEntityList.Insert(doAppliedOrderTax);
                            }
                        }
                    }

                    // Order discounts follow the same delete-all-then-insert rule as taxes, gated
                    // on their own flag. Invoice and loyalty discounts share the
                    // RestuOrderDiscounts rows, so both lists are rebuilt together.
                    if (vmRestuOrder.HasCustomizedDiscountRules != null && vmRestuOrder.HasCustomizedDiscountRules == 1)
                    {
                        List<RestuOrderDiscounts> lDORestuOrderDiscounts = null;
                        // Fetches every discount row of the order, invoice and loyalty alike, so
                        // the deletes below clear both kinds.
                        nReturnCode = m_DbContext.GetRestuOrderDiscounts(vmRestuOrder.RestuOrderIdPK, ref lDORestuOrderDiscounts);
                        if (nReturnCode != enReturnCode.Success)
                            return nReturnCode;

                        if (lDORestuOrderDiscounts?.Count > 0)
                        {
                            foreach (var item in lDORestuOrderDiscounts)
                                dblEntityList.Delete(item);
                        }

                        if (vmRestuOrder.AppliedInvoiceDiscountRuleList?.Count > 0)
                        {
                            foreach (VMDiscountDefinitionSold vmAppliedInvoiceDegOrder in vmRestuOrder.AppliedInvoiceDiscountRuleList)
                            {
                                // The definition attached to the applied discount decides both the
                                // foreign key and whether this counts as a special discount.
                                VMDiscountDefinitions vmInvoiceDeg = vmAppliedInvoiceDegOrder.DiscountDefinition;
                                // SpecialDiscountAmountOrPercent defaults to 0 and is only
                                // overwritten for the invoice special definitions checked next.
                                RestuOrderDiscounts doAppliedOrderDeg = new RestuOrderDiscounts
                                {
                                    RestuOrderDiscountIdPK = Guid.NewGuid().ToString(),
                                    SequenceNumber = Stopwatch.GetTimestamp(),
                                    RestuOrderIdFK = vmRestuOrder.RestuOrderIdPK,
                                    DiscountDefinitionIdFK = vmInvoiceDeg.DiscountDefinitionIdPK,
                                    SpecialDiscountAmountOrPercent = 0.0m,
                                    DiscountAmount = vmAppliedInvoiceDegOrder.UnitDiscountAmountCalculated,
                                    CreatedBy = CurrentUser.UserId,
                                    CreatedDate = currentDateForRestuOrderTime
                                };

                                // For example, if the applied definition is the invoice special
                                // percent one with DiscountAmountOrPercent 15, the row stores 15
                                // as its special value. A regular invoice discount keeps 0.
                                if (vmInvoiceDeg.DiscountDefinitionIdPK == vmInvoiceSpecialPercentDiscDef.DiscountDefinitionIdPK
                                    || vmInvoiceDeg.DiscountDefinitionIdPK == vmInvoiceSpecialFixedDiscDef.DiscountDefinitionIdPK)
                                {
                                    doAppliedOrderDeg.SpecialDiscountAmountOrPercent = vmInvoiceDeg.DiscountAmountOrPercent;
                                }
                                dblEntityList.Insert(doAppliedOrderDeg);
                            }
                        }

                        // Loyalty discounts are written to the same table and under the same flag
                        // as invoice discounts. Only the loyalty special fixed definition is
                        // checked for copying the special value.
                        if (vmRestuOrder.AppliedLoyaltyDiscountRuleList?.Count > 0)
                        {
                            foreach (VMDiscountDefinitionSold vmAppliedLoyaltyDeg in vmRestuOrder.AppliedLoyaltyDiscountRuleList)
                            {
                                VMDiscountDefinitions vmLoyaltyDeg = vmAppliedLoyaltyDeg.DiscountDefinition;
                                RestuOrderDiscounts doAppliedOrderDeg = new RestuOrderDiscounts
                                {
                                    RestuOrderDiscountIdPK = Guid.NewGuid().ToString(),
                                    SequenceNumber = Stopwatch.GetTimestamp(),
                                    RestuOrderIdFK = vmRestuOrder.RestuOrderIdPK,
                                    DiscountDefinitionIdFK = vmLoyaltyDeg.DiscountDefinitionIdPK,
                                    SpecialDiscountAmountOrPercent = 0.0m,
                                    DiscountAmount = vmAppliedLoyaltyDeg.UnitDiscountAmountCalculated,
                                    CreatedBy = CurrentUser.UserId,
                                    CreatedDate = currentDateForRestuOrderTime,
                                };

                                // There is no percent variant for loyalty, so only a match on the
                                // fixed special definition copies DiscountAmountOrPercent.
                                if (vmLoyaltyDeg.DiscountDefinitionIdPK == vmLoyaltySpecialFixedDiscDef.DiscountDefinitionIdPK)
                                {
                                    doAppliedOrderDeg.SpecialDiscountAmountOrPercent = vmLoyaltyDeg.DiscountAmountOrPercent;

                                }
                                dblEntityList.Insert(doAppliedOrderDeg);
                            }

                        }
                    }

                    //Remove for item modifiers and discounts and items
                    foreach (RestuOrderItems doRestuOrderItem in lDoRestuOrderItems)
                    {
                        //+++++++++++++++++++++ Removed item discounts +++++++++++++++++++++//
                        List<RestuOrderItemDiscounts> lDORestuOrderItemDiscounts = null;
                        // Every stored item's discount rows are queued for deletion whatever its
                        // flag is. The ones that should remain are re-created further down from
                        // the incoming item's applied list.
                        nReturnCode = m_DbContext.GetRestuOrderItemDiscounts(doRestuOrderItem.RestuOrderItemIdPK, ref lDORestuOrderItemDiscounts);
                        if (nReturnCode != enReturnCode.Success)
                            return nReturnCode;

                        // A null or empty result queues nothing, thanks to the null-conditional
                        // Count.
                        if (lDORestuOrderItemDiscounts?.Count > 0)
                        {
                            foreach (var item in lDORestuOrderItemDiscounts)
                                dblEntityList.Delete(item);
                        }

                        //Remove modifier discounts
                        List<RestuOrderItemModifiers> lDORestuOrderItemModifier = null;
                        // The stored modifiers are used twice: to find the discounts attached to
                        // each modifier, and to delete or match the modifiers themselves.
                        nReturnCode = m_DbContext.GetRestuOrderItemModifiers(doRestuOrderItem.RestuOrderItemIdPK, ref lDORestuOrderItemModifier);
                        if (nReturnCode != enReturnCode.Success)
                            return nReturnCode;

                        foreach (RestuOrderItemModifiers doResutOrderItemModifier in lDORestuOrderItemModifier)
                        {
                            List<RestuOrderItemDiscounts> lDORestuOrderItemModifierDiscounts = null;
                            // Modifier discounts are looked up with the modifier's id through the
                            // same item-discount query, because they are stored as
                            // RestuOrderItemDiscounts with ItemIdFK set to the modifier id, as the
                            // insert code below shows.
                            nReturnCode = m_DbContext.GetRestuOrderItemDiscounts(doResutOrderItemModifier.RestuOrderItemModifierIdPK, ref lDORestuOrderItemModifierDiscounts);
                            if (nReturnCode != enReturnCode.Success)
                                return nReturnCode;

                            // As with item discounts, all stored modifier discounts are removed
                            // here and rebuilt only from the incoming applied lists.
                            if (lDORestuOrderItemModifierDiscounts?.Count > 0)
                            {
                                foreach (var item in lDORestuOrderItemModifierDiscounts)
                                {
                                    dblEntityList.Delete(item);
                                }
                            }
                        }

                        //Associated item
                        VMRestuOrderItemSold vmRestuOrderItemSold = vmRestuOrder.SoldItems.FirstOrDefault(i => string.Compare(i.RestuOrderItemIdPK, doRestuOrderItem.RestuOrderItemIdPK, true) == 0);
                        // The match compares ids ignoring case. A stored item with no incoming
                        // counterpart has been removed from the order.
                        if (vmRestuOrderItemSold == null)//direct remove
                        {
                            // A removed item is deleted together with all its stored modifiers.
                            // Its item and modifier discounts were already queued for deletion
                            // above.
                            dblEntityList.Delete(doRestuOrderItem);

                            if (lDORestuOrderItemModifier?.Count > 0)//modifiers
                            {
                                foreach (RestuOrderItemModifiers doResutOrderItemModifier in lDORestuOrderItemModifier)
                                    dblEntityList.Delete(doResutOrderItemModifier);
                            }
                        }
                        else// update
                        {
                            // Switching the matched item to Update makes the insert loop below map
                            // it to an update instead of a new row.
                            vmRestuOrderItemSold.Action = enAction.Update;

                            //Associated item modifiers
                            if (lDORestuOrderItemModifier?.Count > 0)//modifiers
                            {
                                foreach (RestuOrderItemModifiers doResutOrderItemModifier in lDORestuOrderItemModifier)
                                {
                                    // Modifiers are matched only within the matched parent item,
                                    // again ignoring case. A stored modifier absent from the
                                    // incoming list is deleted, and a present one is switched to
                                    // Update.
                                    VMRestuOrderItemModifierSold vmRestuOrderItemModifierSold = vmRestuOrderItemSold.ItemModifiers.FirstOrDefault(itmMod => string.Compare(itmMod.RestuOrderItemModifierIdPK, doResutOrderItemModifier.RestuOrderItemModifierIdPK, true) == 0);
                                    if (vmRestuOrderItemModifierSold == null)//direct remove
                                        dblEntityList.Delete(doResutOrderItemModifier);
                                    else// update
                                        vmRestuOrderItemModifierSold.Action = enAction.Update;
                                }
                            }
                        }
                    }


                    //+++++++++++++++++++++ Added rest order items and discounts +++++++++++++++++++++//
                    //Items
                    foreach (VMRestuOrderItemSold vmRestuOrderItemSold in vmRestuOrder.SoldItems)
                    {

                        // Stamping the order id on every incoming item before it is mapped makes
                        // both inserted and updated item rows point at this order.
                        vmRestuOrderItemSold.RestuOrderIdFK = vmRestuOrder.RestuOrderIdPK;
                        if (vmRestuOrderItemSold.Action == enAction.Insert)
                        {
                            // CValueIjector.InjectFrom copies the view model's properties onto a
                            // fresh entity. A new item's modifiers are all new too, so they are
                            // inserted without checking their own Action.
                            dblEntityList.Insert(CValueIjector.InjectFrom<RestuOrderItems>(new RestuOrderItems(), vmRestuOrderItemSold));

                            foreach (VMRestuOrderItemModifierSold vmRestuOrderItemModifierSold in vmRestuOrderItemSold.ItemModifiers)
                                dblEntityList.Insert(CValueIjector.InjectFrom<RestuOrderItemModifiers>(new RestuOrderItemModifiers(), vmRestuOrderItemModifierSold));
                        }

                        else
                        {
                            // For an existing item, each modifier keeps the Action set by the
                            // matching loop. Matched modifiers are updated and unmatched ones,
                            // still Insert, are added.
                            dblEntityList.Update(CValueIjector.InjectFrom<RestuOrderItems>(new RestuOrderItems(), vmRestuOrderItemSold));

                            foreach (VMRestuOrderItemModifierSold vmRestuOrderItemModifierSold in vmRestuOrderItemSold.ItemModifiers)
                            {
                                if (vmRestuOrderItemModifierSold.Action == enAction.Insert)
                                    dblEntityList.Insert(CValueIjector.InjectFrom<RestuOrderItemModifiers>(new RestuOrderItemModifiers(), vmRestuOrderItemModifierSold));
                                else
                                    dblEntityList.Update(CValueIjector.InjectFrom<RestuOrderItemModifiers>(new RestuOrderItemModifiers(), vmRestuOrderItemModifierSold));
                            }
                        }


                        ///Operational discount for cashier
                        if (vmRestuOrderItemSold.HasCustomizedDiscountRules != null && vmRestuOrderItemSold.HasCustomizedDiscountRules == 1)
                        {
                            //Items
                            if (vmRestuOrderItemSold.AppliedDiscountRuleList?.Count > 0)
                            {
                                // Because all of the stored item's discounts were deleted above,
                                // inserting the applied list here gives the item exactly its
                                // current discounts. An item whose flag is not 1 is left with
                                // none.
                                foreach (VMDiscountDefinitionSold vmAppliedItemDeg in vmRestuOrderItemSold.AppliedDiscountRuleList)
                                {
                                    VMDiscountDefinitions vmDeg = vmAppliedItemDeg.DiscountDefinition;
                                    // ItemIdFK holds the order item's own id here, which links the
                                    // discount to that item row.
                                    RestuOrderItemDiscounts doAppliedOrderItemDeg = new RestuOrderItemDiscounts
                                    {
                                        RestuOrderItemDiscountIdPK = Guid.NewGuid().ToString(),
                                        SequenceNumber = Stopwatch.GetTimestamp(),
                                        RestuOrderIdFK = vmRestuOrder.RestuOrderIdPK,
                                        ItemIdFK = vmRestuOrderItemSold.RestuOrderItemIdPK,
                                        DiscountDefinitionIdFK = vmDeg.DiscountDefinitionIdPK,
                                        SpecialDiscountAmountOrPercent = 0.0m,
                                        DiscountAmount = vmAppliedItemDeg.UnitDiscountAmountCalculated,
                                        CreatedBy = CurrentUser.UserId,
                                        CreatedDate = currentDateForRestuOrderTime
                                    };

                                    // The item special percent and fixed definitions are checked.
                                    // For example, a fixed special of 2.50 stores 2.50 as the
                                    // special value, and any other definition stores 0.
                                    if (vmDeg.DiscountDefinitionIdPK == vmItemSpecialPercentDiscDef.DiscountDefinitionIdPK
                                        || vmDeg.DiscountDefinitionIdPK == vmItemSpecialFixedDiscDef.DiscountDefinitionIdPK)
                                    {
                                        doAppliedOrderItemDeg.SpecialDiscountAmountOrPercent = vmDeg.DiscountAmountOrPercent;

                                    }
                                    // Each applied rule becomes its own row, so two rules on one
                                    // item produce two discount rows with different GUIDs.
                                    dblEntityList.Insert(doAppliedOrderItemDeg);

                                }
                            }
                        }

                        //modifiers
                        foreach (VMRestuOrderItemModifierSold vmRestuOrderItemModifierSold in vmRestuOrderItemSold.ItemModifiers)
                        {
                            // Modifier discounts are rebuilt whether the parent item was inserted
                            // or updated, gated only by the modifier's own flag.
                            if (vmRestuOrderItemModifierSold.HasCustomizedDiscountRules != null && vmRestuOrderItemModifierSold.HasCustomizedDiscountRules == 1)
                            {
                                if (vmRestuOrderItemModifierSold.AppliedDiscountRuleList?.Count > 0)
                                {
                                    foreach (VMDiscountDefinitionSold vmAppliedItemModifierDeg in vmRestuOrderItemModifierSold.AppliedDiscountRuleList)
                                    {
                                        VMDiscountDefinitions vmDeg = vmAppliedItemModifierDeg.DiscountDefinition;
                                        // ItemIdFK holds the modifier id rather than the item id.
                                        // This is the key the deletion lookup above queries with.
                                        RestuOrderItemDiscounts doAppliedOrderItemDeg = new RestuOrderItemDiscounts
                                        {
                                            RestuOrderItemDiscountIdPK = Guid.NewGuid().ToString(),
                                            SequenceNumber = Stopwatch.GetTimestamp(),
                                            RestuOrderIdFK = vmRestuOrder.RestuOrderIdPK,
                                            ItemIdFK = vmRestuOrderItemModifierSold.RestuOrderItemModifierIdPK,
                                            DiscountDefinitionIdFK = vmDeg.DiscountDefinitionIdPK,
                                            SpecialDiscountAmountOrPercent = 0.0m,
                                            DiscountAmount = vmAppliedItemModifierDeg.UnitDiscountAmountCalculated,
                                            CreatedBy = CurrentUser.UserId,
                                            CreatedDate = currentDateForRestuOrderTime,
                                        };

                                        // Modifiers use the same item-level special definitions as
                                        // items do.
                                        if (vmDeg.DiscountDefinitionIdPK == vmItemSpecialPercentDiscDef.DiscountDefinitionIdPK
                                            || vmDeg.DiscountDefinitionIdPK == vmItemSpecialFixedDiscDef.DiscountDefinitionIdPK)
                                        {
                                            doAppliedOrderItemDeg.SpecialDiscountAmountOrPercent = vmDeg.DiscountAmountOrPercent;

                                        }
                                        // The row still carries the order id as RestuOrderIdFK, so
                                        // it stays tied to this order alongside the modifier id.
                                        dblEntityList.Insert(doAppliedOrderItemDeg);
                                    }
                                }
                            }

                        }
                    }

                    //+++++++++++++++++++++ Order Delivery Details +++++++++++++++++++++//
                    if (vmRestuOrder.OrderDeliveryDetails != null)
                    {
                        // Delivery details follow their own Action. Insert, Update and Delete are
                        // queued directly from the view model.
                        if (vmRestuOrder.OrderDeliveryDetails.Action == enAction.Insert)
                            dblEntityList.Insert(CValueIjector.InjectFrom<OrderDeliveryDetails>(new OrderDeliveryDetails(), vmRestuOrder.OrderDeliveryDetails));
                        else if (vmRestuOrder.OrderDeliveryDetails.Action == enAction.Update)
                        {

                            dblEntityList.Update(CValueIjector.InjectFrom<OrderDeliveryDetails>(new OrderDeliveryDetails(), vmRestuOrder.OrderDeliveryDetails));
                        }
                        else if (vmRestuOrder.OrderDeliveryDetails.Action == enAction.Delete)
                        {
                            // Deleting maps the view model to a fresh entity, so the delete is
                            // driven by the values copied from the view model.
                            dblEntityList.Delete(CValueIjector.InjectFrom<OrderDeliveryDetails>(new OrderDeliveryDetails(), vmRestuOrder.OrderDeliveryDetails));

                        }
                        else//Insert or update based on retrive
                        {
                            // With any other Action value, a stored record is looked up by
                            // delivery id and order id to choose between update and insert.
                            VMOrderDeliveryDetails vmOrderDeliveryDetails = null;
                            // The choice depends only on whether the lookup filled in a view
                            // model. A non-null result means a row exists and is updated,
                            // otherwise a new one is inserted.
                            GetOrderDeliveryDetails(vmRestuOrder.OrderDeliveryDetails.OrderDeliveryIdPK, vmRestuOrder.RestuOrderIdPK, ref vmOrderDeliveryDetails);
                            if (vmOrderDeliveryDetails != null)
                                dblEntityList.Update(CValueIjector.InjectFrom<OrderDeliveryDetails>(new OrderDeliveryDetails(), vmRestuOrder.OrderDeliveryDetails));
                            else
                                dblEntityList.Insert(CValueIjector.InjectFrom<OrderDeliveryDetails>(new OrderDeliveryDetails(), vmRestuOrder.OrderDeliveryDetails));
                        }
                    }

                }
                else //Add triger order number
                {

                    // The business day comes from CreatedDate shifted by the configured slide in
                    // minutes, so orders near midnight can fall on a neighbouring day. For
                    // example, a 23:30 order with a slide of 60 minutes becomes 00:30 and is
                    // counted on the following day.
                    vmRestuOrder.BusinessDay = CTypeHelper.ToStartOfDay(vmRestuOrder.CreatedDate.AddMinutes(CRuntimeSettings.SlideStartEndOfDayTimeInMinutes)).Value;
                    // Only the year, month and day of the computed value are kept, and the time is
                    // replaced with 08:00:00. So all orders of one business day share the same
                    // BusinessDay value.
                    vmRestuOrder.BusinessDay = new DateTime(vmRestuOrder.BusinessDay.Value.Year, vmRestuOrder.BusinessDay.Value.Month, vmRestuOrder.BusinessDay.Value.Day, 8, 0, 0);

                    //+++++++++++++++++++ ++++++Newly Added ++++++++++++++++++++++++++++//
                    int nLatestOrderNumber = 0;
                    // The latest order number for the business day and creation time is read into
                    // nLatestOrderNumber, which starts at 0.
                    m_DbContext.GetNextRestuOrderNumber(vmRestuOrder.BusinessDay.Value, vmRestuOrder.CreatedDate, ref nLatestOrderNumber);
                    // The new order takes the next number. If the latest stays 0, for example on
                    // the first order of a business day, the order becomes number 1.
                    vmRestuOrder.OrderNumber = nLatestOrderNumber + 1;

                    ///+++++++++++++++++++++ Order Discounts and Taxes +++++++++++++++++++++//
                    dblEntityList.Insert(CValueIjector.InjectFrom<RestuOrders>(new RestuOrders(), vmRestuOrder));
                    // A new order has no stored rows to replace, so taxes and discounts are
                    // inserted straight from the applied lists without checking the HasCustomized
                    // flags used on the update path.
                    if (vmRestuOrder.AppliedInvoiceTaxRuleList?.Count > 0)
                    {
                        foreach (VMTaxDefinitionSold vmAppliedInvoiceTaxOrder in vmRestuOrder.AppliedInvoiceTaxRuleList)
                        {
                            // The row shape matches the update path: a new GUID, a tick-count
                            // sequence number, the shared creation time and the per-unit
                            // calculated tax amount.
                            RestuOrderTaxes doAppliedOrderTax = new RestuOrderTaxes
                            {
                                RestuOrderTaxIdPK = Guid.NewGuid().ToString(),
                                SequenceNumber = Stopwatch.GetTimestamp(),
                                RestuOrderIdFK = vmRestuOrder.RestuOrderIdPK,
                                TaxDefinitionIdFK = vmAppliedInvoiceTaxOrder.TaxDefinition.TaxDefinitionIdPK,
                                TaxAmount = vmAppliedInvoiceTaxOrder.UnitTaxAmountCalculated,
                                CreatedBy = CurrentUser.UserId,
                                CreatedDate = currentDateForRestuOrderTime
                            };

                            dblEntityList.Insert(doAppliedOrderTax);
                        }
                    }

                    if (vmRestuOrder.AppliedInvoiceDiscountRuleList?.Count > 0)
                    {
                        foreach (VMDiscountDefinitionSold vmAppliedInvoiceDegOrder in vmRestuOrder.AppliedInvoiceDiscountRuleList)
                        {
                            VMDiscountDefinitions vmInvoiceDeg = vmAppliedInvoiceDegOrder.DiscountDefinition;
                            RestuOrderDiscounts doAppliedOrderDeg = new RestuOrderDiscounts
                            {
                                RestuOrderDiscountIdPK = Guid.NewGuid().ToString(),
                                SequenceNumber = Stopwatch.GetTimestamp(),
                                RestuOrderIdFK = vmRestuOrder.RestuOrderIdPK,
                                DiscountDefinitionIdFK = vmInvoiceDeg.DiscountDefinitionIdPK,
                                SpecialDiscountAmountOrPercent = 0.0m,
                                DiscountAmount = vmAppliedInvoiceDegOrder.UnitDiscountAmountCalculated,
                                CreatedBy = CurrentUser.UserId,
                                CreatedDate = currentDateForRestuOrderTime
                            };

                            // Only the two invoice special definitions copy their
                            // DiscountAmountOrPercent. Every other invoice discount keeps 0 as its
                            // special value.
                            if (vmInvoiceDeg.DiscountDefinitionIdPK == vmInvoiceSpecialPercentDiscDef.DiscountDefinitionIdPK
                                || vmInvoiceDeg.DiscountDefinitionIdPK == vmInvoiceSpecialFixedDiscDef.DiscountDefinitionIdPK)
                            {
                                doAppliedOrderDeg.SpecialDiscountAmountOrPercent = vmInvoiceDeg.DiscountAmountOrPercent;
                            }

                            dblEntityList.Insert(doAppliedOrderDeg);
                        }
                    }

                    if (vmRestuOrder.AppliedLoyaltyDiscountRuleList?.Count > 0)
                    {
                        foreach (VMDiscountDefinitionSold vmAppliedLoyaltyDeg in vmRestuOrder.AppliedLoyaltyDiscountRuleList)
                        {
                            VMDiscountDefinitions vmLoyaltyDeg = vmAppliedLoyaltyDeg.DiscountDefinition;
                            RestuOrderDiscounts doAppliedOrderDeg = new RestuOrderDiscounts
                            {
                                RestuOrderDiscountIdPK = Guid.NewGuid().ToString(),
                                SequenceNumber = Stopwatch.GetTimestamp(),
                                RestuOrderIdFK = vmRestuOrder.RestuOrderIdPK,
                                DiscountDefinitionIdFK = vmLoyaltyDeg.DiscountDefinitionIdPK,
                                SpecialDiscountAmountOrPercent = 0.0m,
                                DiscountAmount = vmAppliedLoyaltyDeg.UnitDiscountAmountCalculated,
                                CreatedBy = CurrentUser.UserId,
                                CreatedDate = currentDateForRestuOrderTime,
                            };

                            // Loyalty discounts only check the loyalty special fixed definition,
                            // as on the update path.
                            if (vmLoyaltyDeg.DiscountDefinitionIdPK == vmLoyaltySpecialFixedDiscDef.DiscountDefinitionIdPK)
                            {
                                doAppliedOrderDeg.SpecialDiscountAmountOrPercent = vmLoyaltyDeg.DiscountAmountOrPercent;

                            }
                            dblEntityList.Insert(doAppliedOrderDeg);


                        }
                    }


                    //+++++++++++++++++++++ Added rest order items and discounts +++++++++++++++++++++//
                    //Items
                    foreach (VMRestuOrderItemSold vmRestuOrderItemSold in vmRestuOrder.SoldItems)
                    {
                        // Every item of a new order is inserted. No Action values are consulted
                        // here, since nothing exists yet to match against.
                        dblEntityList.Insert(CValueIjector.InjectFrom<RestuOrderItems>(new RestuOrderItems(), vmRestuOrderItemSold));

                        //Operational discount for cashier
                        if (vmRestuOrderItemSold.HasCustomizedDiscountRules != null && vmRestuOrderItemSold.HasCustomizedDiscountRules == 1)
                        {
                            //Items
                            if (vmRestuOrderItemSold.AppliedDiscountRuleList?.Count > 0)
                            {
                                // Item discounts still depend on the item's flag being exactly 1.
                                // Items without it get no discount rows.
                                foreach (VMDiscountDefinitionSold vmAppliedItemDeg in vmRestuOrderItemSold.AppliedDiscountRuleList)
                                {
                                    VMDiscountDefinitions vmDeg = vmAppliedItemDeg.DiscountDefinition;
                                    RestuOrderItemDiscounts doAppliedOrderItemDeg = new RestuOrderItemDiscounts
                                    {
                                        RestuOrderItemDiscountIdPK = Guid.NewGuid().ToString(),
                                        SequenceNumber = Stopwatch.GetTimestamp(),
                                        RestuOrderIdFK = vmRestuOrder.RestuOrderIdPK,
                                        ItemIdFK = vmRestuOrderItemSold.RestuOrderItemIdPK,
                                        DiscountDefinitionIdFK = vmDeg.DiscountDefinitionIdPK,
                                        SpecialDiscountAmountOrPercent = 0.0m,
                                        DiscountAmount = vmAppliedItemDeg.UnitDiscountAmountCalculated,
                                        CreatedBy = CurrentUser.UserId,
                                        CreatedDate = currentDateForRestuOrderTime
                                    };

                                    // The item special percent and fixed definitions decide
                                    // whether DiscountAmountOrPercent is stored as the special
                                    // value.
                                    if (vmDeg.DiscountDefinitionIdPK == vmItemSpecialPercentDiscDef.DiscountDefinitionIdPK
                                        || vmDeg.DiscountDefinitionIdPK == vmItemSpecialFixedDiscDef.DiscountDefinitionIdPK)
                                    {
                                        doAppliedOrderItemDeg.SpecialDiscountAmountOrPercent = vmDeg.DiscountAmountOrPercent;

                                    }
                                    dblEntityList.Insert(doAppliedOrderItemDeg);

                                }
                            }
                        }

                        //modifiers
                        foreach (VMRestuOrderItemModifierSold vmRestuOrderItemModifierSold in vmRestuOrderItemSold.ItemModifiers)
                        {
                            // Each modifier row is queued before its discounts, the same order as
                            // the update path, with the modifier's discounts keyed by its own id.
                            dblEntityList.Insert(CValueIjector.InjectFrom<RestuOrderItemModifiers>(new RestuOrderItemModifiers(), vmRestuOrderItemModifierSold));
                            if (vmRestuOrderItemModifierSold.HasCustomizedDiscountRules != null && vmRestuOrderItemModifierSold.HasCustomizedDiscountRules == 1)
                            {
                                if (vmRestuOrderItemModifierSold.AppliedDiscountRuleList?.Count > 0)
                                {
                                    foreach (VMDiscountDefinitionSold vmAppliedItemModifierDeg in vmRestuOrderItemModifierSold.AppliedDiscountRuleList)
                                    {
                                        VMDiscountDefinitions vmDeg = vmAppliedItemModifierDeg.DiscountDefinition;
                                        RestuOrderItemDiscounts doAppliedOrderItemDeg = new RestuOrderItemDiscounts
                                        {
                                            RestuOrderItemDiscountIdPK = Guid.NewGuid().ToString(),
                                            SequenceNumber = Stopwatch.GetTimestamp(),
                                            RestuOrderIdFK = vmRestuOrder.RestuOrderIdPK,
                                            ItemIdFK = vmRestuOrderItemModifierSold.RestuOrderItemModifierIdPK,
                                            DiscountDefinitionIdFK = vmDeg.DiscountDefinitionIdPK,
                                            SpecialDiscountAmountOrPercent = 0.0m,
                                            DiscountAmount = vmAppliedItemModifierDeg.UnitDiscountAmountCalculated,
                                            CreatedBy = CurrentUser.UserId,
                                            CreatedDate = currentDateForRestuOrderTime,
                                        };

                                        // Modifier discounts are matched against the same
                                        // item-level special definitions as item discounts.
                                        if (vmDeg.DiscountDefinitionIdPK == vmItemSpecialPercentDiscDef.DiscountDefinitionIdPK
                                            || vmDeg.DiscountDefinitionIdPK == vmItemSpecialFixedDiscDef.DiscountDefinitionIdPK)
                                        {
                                            doAppliedOrderItemDeg.SpecialDiscountAmountOrPercent = vmDeg.DiscountAmountOrPercent;

                                        }
                                        dblEntityList.Insert(doAppliedOrderItemDeg);
                                    }
                                }
                            }

                        }
                    }

                    //+++++++++++++++++++++ Order Delivery Details +++++++++++++++++++++//
                    if (vmRestuOrder.OrderDeliveryDetails != null)
                        dblEntityList.Insert(CValueIjector.InjectFrom<OrderDeliveryDetails>(new OrderDeliveryDetails(), vmRestuOrder.OrderDeliveryDetails));

                }

                #region Save Restu order and related data
                // All queued inserts, updates and deletes for the order go to the database in this
                // single call, so a failure here reports that code instead of leaving partial
                // changes from this method.
                nReturnCode = m_DbContext.SaveUpdateTransaction(dblEntityList);
                #endregion

                // The timestamp is read back only after a successful save. Otherwise the view
                // model keeps its previous Ora_Rowscn.
                if (nReturnCode == enReturnCode.Success)
                {
                    Byte[] rowscnTemp = null;
                    // The code returned by this read is not stored, so the method's result stays
                    // the save's code.
                    GetRestuOrderTimestamp(vmRestuOrder.RestuOrderIdPK, ref rowscnTemp);

                    // Whatever byte array the read produced, including null if it was never set,
                    // replaces the view model's Ora_Rowscn.
                    vmRestuOrder.Ora_Rowscn = rowscnTemp;
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown while reading, building the batch or saving is logged here
                // and turned into a return code, so this method never throws to its callers.
                CLoggingHelper.INSTANCE.Write(ex);
                // Every exception is reported the same way, as DBRecordUpdateFailed, whatever its
                // source.
                return enReturnCode.DBRecordUpdateFailed;
            }
            // Reached on success or when the save itself returned a non-success code. Early read
            // failures have already returned on their own.
            return nReturnCode;
        }
    }
}
