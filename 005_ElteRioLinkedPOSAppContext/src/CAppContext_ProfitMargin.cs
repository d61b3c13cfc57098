/*
 * Computes item sale prices from the cached profit margin definitions and reads and writes parked
 * item stock rows through the database context. Each definition applies to every item (ALL) or to
 * listed item ids (SELECTED, compared ignoring case). ApplyProfitMarginRules adds a margin to the
 * net unit cost for each matching rule and records the rules it used. The parked stock methods
 * copy values between the view model and the entity with CValueIjector, and pass on the database
 * return codes.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using System;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.DbContext;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS
    {
        public bool IsProfitMarginRuleApplicable(string _ItemId, VMSaleOrder _SaleOrder)
        {
            // Each definition with ALL or SELECTED overwrites this flag, so the last such
            // definition in the cache decides the result. Other AppliesTo values leave it as it
            // was.
            var IsApplicable = false;

            foreach (VMProfitMarginDefinition pmdefIncluded in Cache.ProfitMarginDefinitions)
            {

                if (pmdefIncluded.AppliesToIdFK == (int)enAppliesTo.ALL)
                {
                    IsApplicable = true;

                }
                else if (pmdefIncluded.AppliesToIdFK == (int)enAppliesTo.SELECTED)
                {
                    IsApplicable = pmdefIncluded.ProfitMarginEntities
                        .Exists(pme => string.Compare(pme.ProfitMarginEntityIdFK, _ItemId,true)==0);
                }

            }
            return IsApplicable;
        }

        public enReturnCode ApplyProfitMarginRules(VMSaleOrderItemSold _ItemSold, 
            VMSaleOrder _SaleOrder, 
            VMItemStock _ItemStock)
        {
            var RC = enReturnCode.OK;

            // Unlike the check above, each definition is judged alone, so every matching rule is
            // applied in cache order.
            foreach (VMProfitMarginDefinition pmdefIncluded in Cache.ProfitMarginDefinitions)
            {
                bool IsApplicable = false;
                if (pmdefIncluded.AppliesToIdFK == (int)enAppliesTo.ALL)
                {
                    IsApplicable = true;
                }
                else if (pmdefIncluded.AppliesToIdFK == (int)enAppliesTo.SELECTED)
                {
                    IsApplicable = pmdefIncluded.ProfitMarginEntities
                        .Exists(pme => string.Compare(pme.ProfitMarginEntityIdFK, _ItemSold.ItemIdFK, true) == 0);

                }

                if (IsApplicable)
                {
                    VMSaleOrderItemProfitMarginSold itemPMSold = new VMSaleOrderItemProfitMarginSold(pmdefIncluded);

                    // An amount rule adds a fixed value per unit. A percentage rule takes that
                    // percent of the net unit cost: cost 20.00 at 15 gives 20.00 / 100 * 15 =
                    // 3.00.
                    if (pmdefIncluded.ProfitMarginTypeIdFK == (int)enProfitMarginType.ProfitMarginAmount)
                    {
                        itemPMSold.UnitProfitMarginAmountCalculated = pmdefIncluded.ProfitMarginAmountOrPercent;

                    }else if (pmdefIncluded.ProfitMarginTypeIdFK == (int)enProfitMarginType.ProfitMarginPercentage)
                    {
                        //Percentage of the net cost per unit
                        itemPMSold.UnitProfitMarginAmountCalculated = ((_ItemStock.CostNetPerUnit / 100.0m) * pmdefIncluded.ProfitMarginAmountOrPercent);

                    }
                    // Each matching rule replaces the price set by the one before rather than
                    // adding to it, so with cost 20.00 and a 3.00 margin the price is 23.00. It is
                    // rounded to the locale's amount digits.
                    _ItemSold.EditedPricePerUnit = Math.Round(_ItemStock.CostNetPerUnit + itemPMSold.UnitProfitMarginAmountCalculated,
                        CLocale.DigitsAfterDecimalInAmount);

                    // The list keeps every applied rule, even when a later rule replaced the
                    // price.
                    _ItemSold.AppliedProfitMarginRuleList.Add(itemPMSold);
                }
            }

            // No path changes RC, so this always returns OK.
            return RC;
        }

        public enReturnCode GetItemStockPark(string ItemStockId, ref VMItemStockTemp _ItemStockTemp)
        {
            ItemStockTemp oItemStockTemp = null;

            var RC = m_DbContext.GetFirstOrDefault<ItemStockTemp>(ref oItemStockTemp, a => a.ItemStockIdPK == ItemStockId);

            // If no row is found, the caller's _ItemStockTemp is left unchanged while RC may still
            // be OK.
            if (RC == enReturnCode.OK && oItemStockTemp != null)
            {
                _ItemStockTemp = CValueIjector.InjectFrom<VMItemStockTemp>(new VMItemStockTemp(), oItemStockTemp);
            }
            return RC;
        }

        public enReturnCode SaveUpdateItemStockPark(VMItemStockTemp _ItemStockTemp, enEntityState _Action = enEntityState.Modified)
        {
            var RC = enReturnCode.OK;

            ItemStockTemp oItemStockTemp = null;

            RC = m_DbContext.GetFirstOrDefault<ItemStockTemp>(ref oItemStockTemp, a => a.ItemStockIdPK == _ItemStockTemp.ItemStockIdPK);

            // If the lookup fails, its code is returned and nothing is written.
            if (RC == enReturnCode.OK)
            {

                if (oItemStockTemp == null)
                {
                    // A delete request for a row that does not exist does nothing and returns OK.
                    if (_Action != enEntityState.Deleted)
                    {
                        //Map the object for Insert/Update
                        oItemStockTemp = CValueIjector.InjectFrom<ItemStockTemp>(new ItemStockTemp(), _ItemStockTemp);

                        // A new row is saved with the default state of SaveUpdate, not an explicit
                        // Modified.
                        RC = m_DbContext.SaveUpdate<ItemStockTemp>(oItemStockTemp);
                    }
                }
                else
                {
                    // The row that was loaded only tells whether one exists. The entity written is
                    // always freshly mapped from the view model.
                    if (_Action == enEntityState.Deleted)
                    {
                        //Map the object for Delete
                        oItemStockTemp = CValueIjector.InjectFrom<ItemStockTemp>(new ItemStockTemp(), _ItemStockTemp);

                        RC = m_DbContext.SaveUpdate<ItemStockTemp>(oItemStockTemp, enEntityState.Deleted);
                    }
                    else
                    {
                        //Map the object for Insert/Update
                        oItemStockTemp = CValueIjector.InjectFrom<ItemStockTemp>(new ItemStockTemp(), _ItemStockTemp);

                        RC = m_DbContext.SaveUpdate<ItemStockTemp>(oItemStockTemp, enEntityState.Modified);
                    }
                }
            }
            return RC;
        }
    }
}
