/*
 * Reads and writes quotations for the application context. GetQuotation builds a view model from
 * the quotation header, its item lines, and the discounts and taxes applied at quotation level and
 * at item level. SaveUpdateQuotation turns such a view model back into database entities. Reads go
 * through m_DbContext with m_RequestContext, and discount and tax definitions come from CAppCache
 * first, with the definition getters used when the cache gives none. Saving queues every change in
 * one DbEntityList and hands it to SaveUpdateTransaction only at the end, so an early validation
 * return saves no entities.
 */
namespace ElteRio.LinkedPOS.AppContext
{
    using ElteRio.Common;
    using ElteRio.LinkedPOS.DbContext;
    using ElteRio.LinkedPOS.Exceptions;
    using ElteRio.LinkedPOS.Common;
    using ElteRio.LinkedPOS.IntegrationKit;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    public partial class CAppContext
    {
        /// <summary>
        /// Fills _Quotation only when the header is found; if the header lookup succeeds but yields
        /// null, Success is returned and _Quotation is left as the caller passed it. Each later
        /// section runs only while every earlier database call has returned Success, so one failure
        /// skips the rest and leaves a partly filled view model.
        /// </summary>
        public enReturnCode GetQuotation(string _QuotationId, ref VMQuotations _Quotation)
        {
            enReturnCode l_ReturnCode = enReturnCode.Success;

            Quotations l_Quotation = null;

            l_ReturnCode = m_DbContext.GetQuotation(m_RequestContext, _QuotationId, ref l_Quotation);
            if (l_ReturnCode == enReturnCode.Success && l_Quotation != null)
            {
                // The caller's object is replaced by a fresh view model copied from the entity,
                // and the item, discount and tax lists below are appended to this new object.
                _Quotation = CValueIjector.InjectFrom<VMQuotations>(new VMQuotations(), l_Quotation);

                //-- items
                List<QuotationItems> l_QuotationItemList = null;
                l_ReturnCode = m_DbContext.GetQuotationItems(m_RequestContext, _QuotationId, ref l_QuotationItemList);
                if (l_ReturnCode == enReturnCode.Success && l_QuotationItemList != null)
                {
                    foreach (QuotationItems l_QuotationItem in l_QuotationItemList)
                    {
                        VMQuotationItemsQuoted l_QuotedItem = CValueIjector.InjectFrom<VMQuotationItemsQuoted>(new VMQuotationItemsQuoted(), l_QuotationItem);

                        VMItem l_Item = null;
                        // The return code of GetItem is ignored, so a line whose item can't be
                        // loaded keeps l_Item as GetItem left it, null if it was never set, and
                        // loading continues with the next line.
                        GetItem(l_QuotationItem.ItemIdFK, ref l_Item, false);
                        l_QuotedItem.Item = l_Item;

                        _Quotation.QuotedItems.Add(l_QuotedItem);
                    }
                }

                //-- Quotation Discount L1
                if (l_ReturnCode == enReturnCode.Success)
                {
                    List<QuotationDiscounts> l_QuotationDiscountList = null;
                    // Quotation-level discounts are resolved against the invoice discount
                    // definitions in the cache; only when that gives no definition is
                    // GetInvoiceDiscountDefinition called, and its result is stored even if it is
                    // null.
                    l_ReturnCode = m_DbContext.GetAppliedQuotationDiscounts(m_RequestContext, _QuotationId, ref l_QuotationDiscountList);
                    if (l_ReturnCode == enReturnCode.Success && l_QuotationDiscountList != null)
                    {
                        foreach (QuotationDiscounts l_QuotationDiscount in l_QuotationDiscountList)
                        {
                            VMDiscountDefinitionQuoted l_QuotedDiscount = new VMDiscountDefinitionQuoted(CAppCache.INSTANCE.InvoiceDiscountDefinations.FirstOrDefault(disc => disc.DiscountDefinitionIdPK == l_QuotationDiscount.DiscountDefinitionIdFK))
                            {
                                UnitDiscountAmountCalculated = l_QuotationDiscount.DiscountAmount
                            };

                            if (l_QuotedDiscount.DiscountDefinition == null)
                            {
                                VMDiscountDefinitions l_InvoiceDiscountDefination = null;

                                GetInvoiceDiscountDefinition(l_QuotationDiscount.DiscountDefinitionIdFK, ref l_InvoiceDiscountDefination);

                                l_QuotedDiscount.DiscountDefinition = l_InvoiceDiscountDefination;
                            }

                            _Quotation.AppliedQuotationDiscountRuleList.Add(l_QuotedDiscount);
                        }
                    }
                }

                //-- Quotation Tax L1
                if (l_ReturnCode == enReturnCode.Success)
                {
                    List<QuotationTaxes> l_QuotationTaxList = null;
                    // Quotation-level taxes follow the same pattern as the discounts above, using
                    // the invoice tax definitions cache with GetInvoiceTaxDefinition as the
                    // fallback.
                    l_ReturnCode = m_DbContext.GetAppliedQuotationTaxes(m_RequestContext, _QuotationId, ref l_QuotationTaxList);
                    if (l_ReturnCode == enReturnCode.Success && l_QuotationTaxList != null)
                    {
                        foreach (QuotationTaxes l_QuotationTax in l_QuotationTaxList)
                        {
                            VMTaxDefinitionQuoted l_QuotedTax = new VMTaxDefinitionQuoted(CAppCache.INSTANCE.InvoiceTaxDefinations.FirstOrDefault(disc => disc.TaxDefinitionIdPK == l_QuotationTax.TaxDefinitionIdFK))
                            {
                                UnitTaxAmountCalculated = l_QuotationTax.TaxAmount
                            };

                            if (l_QuotedTax.TaxDefinition == null)
                            {
                                VMTaxDefinitions l_TaxDefination = null;

                                GetInvoiceTaxDefinition(l_QuotationTax.TaxDefinitionIdFK, ref l_TaxDefination);

                                l_QuotedTax.TaxDefinition = l_TaxDefination;
                            }

                            _Quotation.AppliedQuotationTaxRuleList.Add(l_QuotedTax);
                        }
                    }
                }

                #region "Applied Rule"
                //-- Quotation Item Discounts
                if (l_ReturnCode == enReturnCode.Success)
                {
                    List<QuotationItemDiscounts> l_QuotationItemDiscounts = null;
                    // Item discounts are fetched once for the whole quotation and then shared out
                    // to the lines; a successful but empty result leaves every line's list
                    // untouched.
                    l_ReturnCode = m_DbContext.GetAppliedQuotationItemDiscounts(m_RequestContext, _QuotationId, ref l_QuotationItemDiscounts);
                    if (l_ReturnCode == enReturnCode.Success && l_QuotationItemDiscounts != null && l_QuotationItemDiscounts.Count > 0)
                    {
                        foreach (VMQuotationItemsQuoted soldItem in _Quotation.QuotedItems)
                        {
                            // A row belongs to a line when its QuotationItemIdFK equals the line's
                            // key, ignoring case. Each line scans the whole list, so the work
                            // grows with lines times rows, and a row whose key matches no line is
                            // dropped.
                            List<QuotationItemDiscounts> l_DiscountList = l_QuotationItemDiscounts.FindAll(itm => string.Compare(itm.QuotationItemIdFK, soldItem.QuotationItemIdPK, true) == 0);
                            if (l_DiscountList != null && l_DiscountList.Count > 0)
                            {
                                foreach (QuotationItemDiscounts itemDisc in l_DiscountList)
                                {
                                    // Item discounts are looked up in the same invoice discount
                                    // definitions cache as quotation discounts, but the fallback
                                    // here is GetItemDiscountDefinition.
                                    VMDiscountDefinitionQuoted l_QuotedDiscount = new VMDiscountDefinitionQuoted(CAppCache.INSTANCE.InvoiceDiscountDefinations.FirstOrDefault(disc => disc.DiscountDefinitionIdPK == itemDisc.DiscountDefinitionIdFK))
                                    {
                                        UnitDiscountAmountCalculated = itemDisc.DiscountAmount
                                    };

                                    if (l_QuotedDiscount.DiscountDefinition == null)
                                    {
                                        VMDiscountDefinitions l_InvoiceDiscountDefination = null;

                                        GetItemDiscountDefinition(itemDisc.DiscountDefinitionIdFK, ref l_InvoiceDiscountDefination);

                                        l_QuotedDiscount.DiscountDefinition = l_InvoiceDiscountDefination;
                                    }

                                    soldItem.AppliedDiscountRuleList.Add(l_QuotedDiscount);
                                }
                            }
                        }
                    }
                }

                //-- Quotation Item Taxes
                if (l_ReturnCode == enReturnCode.Success)
                {
                    List<QuotationItemTaxes> l_QuotationItemTaxes = null;
                    // Item taxes are fetched once and matched to lines by key, ignoring case, in
                    // the same way as the item discounts above.
                    l_ReturnCode = m_DbContext.GetAppliedQuotationItemTaxes(m_RequestContext, _QuotationId, ref l_QuotationItemTaxes);
                    if (l_ReturnCode == enReturnCode.Success && l_QuotationItemTaxes != null && l_QuotationItemTaxes.Count > 0)
                    {
                        foreach (VMQuotationItemsQuoted soldItem in _Quotation.QuotedItems)
                        {
                            List<QuotationItemTaxes> l_TaxList = l_QuotationItemTaxes.FindAll(itm => string.Compare(itm.QuotationItemIdFK, soldItem.QuotationItemIdPK, true) == 0);
                            if (l_TaxList != null && l_TaxList.Count > 0)
                            {
                                foreach (QuotationItemTaxes itemTax in l_TaxList)
                                {
                                    // Item taxes use the item sale tax definitions cache, with
                                    // GetItemSaleTaxDefinition as the fallback.
                                    VMTaxDefinitionQuoted l_QuotedTax = new VMTaxDefinitionQuoted(CAppCache.INSTANCE.ItemSaleTaxDefinations.FirstOrDefault(disc => disc.TaxDefinitionIdPK == itemTax.TaxDefinitionIdFK))
                                    {
                                        UnitTaxAmountCalculated = itemTax.TaxAmount
                                    };

                                    if (l_QuotedTax.TaxDefinition == null)
                                    {
                                        VMTaxDefinitions l_TaxDefination = null;

                                        GetItemSaleTaxDefinition(itemTax.TaxDefinitionIdFK, ref l_TaxDefination);

                                        l_QuotedTax.TaxDefinition = l_TaxDefination;
                                    }

                                    soldItem.AppliedTaxRuleList.Add(l_QuotedTax);
                                }
                            }
                        }
                    }
                }
                #endregion "Applied Rule"
            }

            // The code returned is that of the last database call that ran, so a missing header
            // with a successful lookup still returns Success.
            return l_ReturnCode;
        }

        /// <summary>
        /// Appends converted lines to the list the caller supplies, without clearing it first; the
        /// list must not be null when lines are found, and it is left unchanged if the call fails
        /// or yields no list. Unlike GetQuotation, no item, discount or tax detail is attached to
        /// the lines.
        /// </summary>
        public enReturnCode GetQuotationItems(string _QuotationId, ref List<VMQuotationItems> _QuotationItems)
        {
            enReturnCode l_ReturnCode = enReturnCode.Success;

            List<QuotationItems> l_QuotationItemList = null;
            l_ReturnCode = m_DbContext.GetQuotationItems(m_RequestContext, _QuotationId, ref l_QuotationItemList);
            if (l_ReturnCode == enReturnCode.Success && l_QuotationItemList != null)
            {
                foreach (QuotationItems l_QuotationItem in l_QuotationItemList)
                {
                    _QuotationItems.Add(CValueIjector.InjectFrom<VMQuotationItems>(new VMQuotationItems(), l_QuotationItem));
                }
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Validates, stamps and converts the view model, queuing every change in l_DbEntityList.
        /// _Quotation itself is modified along the way, getting its key, number and audit fields,
        /// and these changes stay in place even when a later validation returns early.
        /// </summary>
        public enReturnCode SaveUpdateQuotation(VMQuotations _Quotation)
        {
            enReturnCode l_ReturnCode = enReturnCode.Success;

            DateTime l_CurrentDT = ElteRio.LinkedPOS.Common.CDT.GetCurrentDateTime();
            int l_UserId = CurrentUser.UserId;
            // An office or sale desk of zero or less is replaced by 1 before it is stored; for
            // example, a CurrentOffice of 0 becomes office 1 in both OfficeIdFK and the quotation
            // number.
            int l_OfficeId = (this.CurrentUser.CurrentOffice <= 0) ? 1 : this.CurrentUser.CurrentOffice;
            int l_SaleDesk = (CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk <= 0) ? 1 : CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;

            DbEntityList l_DbEntityList = new DbEntityList();

            // GrandTotal must lie between 0.0001 and 2147483647.999999. Outside that range the
            // validator's code is returned at once, before any key, number or entity is created.
            if ((l_ReturnCode = CValidator.ValidateDecimal(_Quotation.GrandTotal, 0.0001m, 2147483647.999999m)) != enReturnCode.Success)
            {
                return l_ReturnCode;
            }

            if (_Quotation.Action == enAction.Add)
            {
                // A new quotation gets a fresh GUID key, and GetNextCounter supplies the running
                // number for the Quotations counter.
                _Quotation.QuotationIdPK = Guid.NewGuid().ToString();
                int l_Counter = 0;
                m_DbContext.GetNextCounter((int)enCounter.Quotations, ref l_Counter);
                // The number joins the last two digits of the year, then the two-digit month and
                // day, the three-digit office, the three-digit sale desk taken directly from
                // CurrentSaleDesk, and an eight-digit counter. With office 2, desk 7 and counter
                // 42, the six date digits are followed by 00200700000042.
                _Quotation.QuotationNumber = string.Format("{0}{1:00}{2:00}{3:000}{4:000}{5:00000000}",
                                                                                                      l_CurrentDT.Year.ToString().Substring(2),
                                                                                                      l_CurrentDT.Month,
                                                                                                      l_CurrentDT.Day,
                                                                                                      l_OfficeId,
                                                                                                      CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                                                                                                      l_Counter);
                _Quotation.CreatedBy = CurrentUser.UserId;
                _Quotation.CreatedDate = l_CurrentDT;
            }
            else
            {
                // Update
                List<QuotationDiscounts> l_AppliedQuotationDiscounts = null;
                // For an update, the existing quotation discounts, quotation taxes, item lines,
                // item discounts and item taxes are all loaded and queued for deletion, so the
                // rows written below replace them completely. The return codes of these reads are
                // ignored, and a read that yields no list queues nothing for its table.
                m_DbContext.GetAppliedQuotationDiscounts(m_RequestContext, _Quotation.QuotationIdPK, ref l_AppliedQuotationDiscounts);
                if (l_AppliedQuotationDiscounts?.Count > 0)
                {
                    foreach (QuotationDiscounts l_QuotationDiscount in l_AppliedQuotationDiscounts)
                    {
                        l_DbEntityList.Delete(l_QuotationDiscount);
                    }
                }

                List<QuotationTaxes> l_AppliedQuotationTaxes = null;
                m_DbContext.GetAppliedQuotationTaxes(m_RequestContext, _Quotation.QuotationIdPK, ref l_AppliedQuotationTaxes);
                if (l_AppliedQuotationTaxes?.Count > 0)
                {
                    foreach (QuotationTaxes l_QuotationTax in l_AppliedQuotationTaxes)
                    {
                        l_DbEntityList.Delete(l_QuotationTax);
                    }
                }

                List<QuotationItems> l_QuotationItemList = null;
                m_DbContext.GetQuotationItems(m_RequestContext, _Quotation.QuotationIdPK, ref l_QuotationItemList);
                if (l_QuotationItemList?.Count > 0)
                {
                    foreach (QuotationItems l_QuotationItem in l_QuotationItemList)
                    {
                        l_DbEntityList.Delete(l_QuotationItem);
                    }
                }

                List<QuotationItemDiscounts> l_QuotationItemDiscounts = null;
                m_DbContext.GetAppliedQuotationItemDiscounts(m_RequestContext, _Quotation.QuotationIdPK, ref l_QuotationItemDiscounts);
                if (l_QuotationItemDiscounts?.Count > 0)
                {
                    foreach (QuotationItemDiscounts l_ItemDiscount in l_QuotationItemDiscounts)
                    {
                        l_DbEntityList.Delete(l_ItemDiscount);
                    }
                }

                List<QuotationItemTaxes> l_QuotationItemTaxes = null;
                m_DbContext.GetAppliedQuotationItemTaxes(m_RequestContext, _Quotation.QuotationIdPK, ref l_QuotationItemTaxes);
                if (l_QuotationItemTaxes?.Count > 0)
                {
                    foreach (QuotationItemTaxes l_ItemTax in l_QuotationItemTaxes)
                    {
                        l_DbEntityList.Delete(l_ItemTax);
                    }
                }
            }

            // These fields must be set before the copy into the entity just below, because the
            // copy takes the values present at that moment. CreatedBy and CreatedDate are set only
            // for Add, so an update keeps whatever the view model carries.
            _Quotation.ModifiedDate = l_CurrentDT;
            _Quotation.ModifiedBy = l_UserId;
            _Quotation.OfficeIdFK = l_OfficeId;
            _Quotation.SalesDeskIdFK = l_SaleDesk;

            Quotations l_Quotation = CValueIjector.InjectFrom<Quotations>(new Quotations(), _Quotation);
            // The header is queued with the quotation's own Action, which is Add for a new
            // quotation and otherwise whatever action the caller set.
            l_DbEntityList.Add(l_Quotation, _Quotation.Action);

            //-- Quotation Item
            foreach (VMQuotationItemsQuoted itemQuoted in _Quotation.QuotedItems)
            {
                // Only lines whose Item is not marked Delete are validated, and a line with a null
                // Item counts as not deleted. QuantityQuoted must lie in the same range as
                // GrandTotal. On failure nothing is saved, but GetNextCounter has already been
                // called for a new quotation, and earlier lines already carry their new keys.
                if (itemQuoted.Item?.Action != enAction.Delete && (l_ReturnCode = CValidator.ValidateDecimal(itemQuoted.QuantityQuoted, 0.0001m, 2147483647.999999m)) != enReturnCode.Success)
                {
                    return l_ReturnCode;
                }

                // Deleted lines are skipped instead of being deleted here. In an update the old
                // rows are already queued for deletion, so leaving a line out removes it together
                // with its discounts and taxes.
                if (itemQuoted.Item?.Action == enAction.Delete)
                {
                    continue;
                }

                // Every line not marked for deletion is saved as a new row with a fresh key. This
                // works for updates only because the existing lines and their discounts and taxes
                // were all queued for deletion above.
                if (itemQuoted.Item != null)
                {
                    // This also changes the Action on the caller's item object.
                    itemQuoted.Item.Action = enAction.Add;
                }
                // The key and audit stamps are set before the copy below, because the discount and
                // tax rows for this line take their QuotationItemIdFK from the copied entity.
                itemQuoted.QuotationItemIdPK = Guid.NewGuid().ToString();
                itemQuoted.QuotationIdFK = _Quotation.QuotationIdPK;
                itemQuoted.CreatedBy = l_UserId;
                itemQuoted.CreatedDate = l_CurrentDT;
                itemQuoted.ModifiedBy = l_UserId;
                itemQuoted.ModifiedDate = l_CurrentDT;

                QuotationItems l_QuotationItem = CValueIjector.InjectFrom<QuotationItems>(new QuotationItems(), itemQuoted);
                l_DbEntityList.Add(l_QuotationItem, enAction.Add);

                //-- Quotation Item Discounts
                if (itemQuoted.AppliedDiscountRuleList != null && itemQuoted.AppliedDiscountRuleList.Count > 0)
                {
                    foreach (VMDiscountDefinitionQuoted discountQuoted in itemQuoted.AppliedDiscountRuleList)
                    {
                        // Each applied discount must have a non-null DiscountDefinition, since its
                        // key is read here, and the stored amount is the per-unit figure.
                        // SequenceNumber records build order as a Stopwatch tick count, which
                        // never decreases between calls, though two rows built close together may
                        // share a value.
                        QuotationItemDiscounts l_QuotationItemDiscounts = new QuotationItemDiscounts()
                        {
                            ItemDiscountIdPK = Guid.NewGuid().ToString(),
                            QuotationIdFK = _Quotation.QuotationIdPK,
                            QuotationItemIdFK = l_QuotationItem.QuotationItemIdPK,
                            DiscountDefinitionIdFK = discountQuoted.DiscountDefinition.DiscountDefinitionIdPK,
                            SequenceNumber = System.Diagnostics.Stopwatch.GetTimestamp(),
                            DiscountAmount = discountQuoted.UnitDiscountAmountCalculated,
                            CreatedBy = l_UserId,
                            CreatedDate = l_CurrentDT
                        };
                        l_DbEntityList.Insert(l_QuotationItemDiscounts);
                    }
                }

                //-- Quotation Item Taxes
                if (itemQuoted.AppliedTaxRuleList != null && itemQuoted.AppliedTaxRuleList.Count > 0)
                {
                    foreach (VMTaxDefinitionQuoted taxQuoted in itemQuoted.AppliedTaxRuleList)
                    {
                        // Item tax rows follow the same pattern: TaxDefinition must not be null,
                        // and UnitTaxAmountCalculated is stored as the amount.
                        QuotationItemTaxes l_QuotationItemTaxes = new QuotationItemTaxes()
                        {
                            ItemTaxIdPK = Guid.NewGuid().ToString(),
                            QuotationIdFK = _Quotation.QuotationIdPK,
                            QuotationItemIdFK = l_QuotationItem.QuotationItemIdPK,
                            TaxDefinitionIdFK = taxQuoted.TaxDefinition.TaxDefinitionIdPK,
                            SequenceNumber = System.Diagnostics.Stopwatch.GetTimestamp(),
                            TaxAmount = taxQuoted.UnitTaxAmountCalculated,
                            CreatedBy = l_UserId,
                            CreatedDate = l_CurrentDT
                        };
                        l_DbEntityList.Insert(l_QuotationItemTaxes);
                    }
                }
            }

            //-- Applied Rules
            #region "Applied Rule"
            if (_Quotation.AppliedQuotationDiscountRuleList != null && _Quotation.AppliedQuotationDiscountRuleList.Count > 0)
            {
                foreach (VMDiscountDefinitionQuoted discountQuoted in _Quotation.AppliedQuotationDiscountRuleList)
                {
                    // Quotation-level discounts become QuotationDiscounts rows linked only to the
                    // quotation and not to any line.
                    QuotationDiscounts l_QuotationDiscounts = new QuotationDiscounts()
                    {
                        QuotationDiscountsDiscountIdPK = Guid.NewGuid().ToString(),
                        QuotationIdFK = _Quotation.QuotationIdPK,
                        DiscountDefinitionIdFK = discountQuoted.DiscountDefinition.DiscountDefinitionIdPK,
                        SequenceNumber = System.Diagnostics.Stopwatch.GetTimestamp(),
                        DiscountAmount = discountQuoted.UnitDiscountAmountCalculated,
                        CreatedBy = l_UserId,
                        CreatedDate = l_CurrentDT
                    };
                    l_DbEntityList.Insert(l_QuotationDiscounts);
                }
            }

            if (_Quotation.AppliedCustomerDiscountRuleList?.Count > 0)
            {
                foreach (VMDiscountDefinitionQuoted discountQuoted in _Quotation.AppliedCustomerDiscountRuleList)
                {
                    // Customer discounts go into the same QuotationDiscounts table. GetQuotation
                    // loads that table through GetAppliedQuotationDiscounts into
                    // AppliedQuotationDiscountRuleList, and nothing stored here marks a row as a
                    // customer discount.
                    QuotationDiscounts l_QuotationDiscounts = new QuotationDiscounts()
                    {
                        QuotationDiscountsDiscountIdPK = Guid.NewGuid().ToString(),
                        QuotationIdFK = _Quotation.QuotationIdPK,
                        DiscountDefinitionIdFK = discountQuoted.DiscountDefinition.DiscountDefinitionIdPK,
                        SequenceNumber = System.Diagnostics.Stopwatch.GetTimestamp(),
                        DiscountAmount = discountQuoted.UnitDiscountAmountCalculated,
                        CreatedBy = l_UserId,
                        CreatedDate = l_CurrentDT
                    };
                    l_DbEntityList.Insert(l_QuotationDiscounts);
                }
            }

            //-- Quotation Taxes
            if (_Quotation.AppliedQuotationTaxRuleList != null && _Quotation.AppliedQuotationTaxRuleList.Count > 0)
            {
                foreach (VMTaxDefinitionQuoted taxQuoted in _Quotation.AppliedQuotationTaxRuleList)
                {
                    // Quotation taxes are stored the same way, as one QuotationTaxes row per
                    // applied rule with its per-unit tax amount.
                    QuotationTaxes l_QuotationTaxes = new QuotationTaxes()
                    {
                        QuotationTaxIdPK = Guid.NewGuid().ToString(),
                        QuotationIdFK = _Quotation.QuotationIdPK,
                        TaxDefinitionIdFK = taxQuoted.TaxDefinition.TaxDefinitionIdPK,
                        SequenceNumber = System.Diagnostics.Stopwatch.GetTimestamp(),
                        TaxAmount = taxQuoted.UnitTaxAmountCalculated,
                        CreatedBy = l_UserId,
                        CreatedDate = l_CurrentDT
                    };
                    l_DbEntityList.Insert(l_QuotationTaxes);
                }
            }

            #endregion "Applied Rule"

            if (l_ReturnCode == enReturnCode.Success)
            {
                // All queued deletes, the header, the lines and the rule rows are passed to
                // SaveUpdateTransaction in one call, and its result is what the caller receives.
                l_ReturnCode = m_DbContext.SaveUpdateTransaction(l_DbEntityList);
            }

            return l_ReturnCode;
        }
    }
}
