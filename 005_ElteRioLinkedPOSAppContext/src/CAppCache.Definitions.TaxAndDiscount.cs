/*
 * Rebuilds the in-memory lookup lists of the application cache from the database: identity types,
 * units of measure, expense accounts, profit margins, invoice, item-sale and item-purchase tax
 * definitions, and invoice and item discount definitions. Most refresh methods follow one pattern.
 * Each clears its target list, opens a fresh CDbContext, runs one language-aware query, copies
 * each row into a view model with CValueIjector.InjectFrom, rounds the amount field to
 * CLocale.DigitsAfterDecimalInAmount, and, for definitions scoped to SELECTED entities, loads
 * their child rows with further calls on the same context. Discount refreshes also read weekday
 * flags from a JSON SettingsExt column and sort the result by descending id. The time-gated item
 * discount refresh differs because it builds a separate list and assigns it at the end, instead of
 * clearing the shared list first.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using VMTaxEntity = ElteRio.LinkedPOS.IntegrationKit.ViewModels.VMTaxEntity;
namespace ElteRio.LinkedPOS.AppContext {
    public sealed partial class CAppCache : IAppCache {
        /// <summary>
        /// Clears IdentityTypes before querying. If GetIdentityTypesList does not return Success,
        /// the cache stays empty until the next refresh and no error is raised. The query is
        /// filtered to rows whose StatusIdFK equals the Active status value.
        /// </summary>
        public void RefreshIdentityTypesCache(string _LanguageISO) {
            IdentityTypes.Clear();
            using (var context = new CDbContext()) {
                List<CDFilter> Filters = new List<CDFilter>();
                // The status filter compares StatusIdFK as a string with EqualTo, so the Active
                // enum is converted to its integer text before it is added to Values.
                Filters.Add(new CDFilter() { ContentType = enContentType.CmbBoxSearch, FieldName = "StatusIdFK", CLRDataType = typeof(string).ToString(), Operator = enStringOperator.EqualTo.ToString() });
                Filters[0].Values.Add(((int)enStatus.Active).ToString());
                Filters[0].Values.Add(((int)enStatus.Active).ToString());
                List<LSTIdentityTypes> IdentityTypeList = null;
                if (context.GetIdentityTypesList(_LanguageISO, Filters, ref IdentityTypeList) == enReturnCode.Success) {
                    foreach (LSTIdentityTypes identityType in IdentityTypeList) {
                        // Only the id and display name are kept. Every item gets OfcId -1, which
                        // is the same value used for units of measure below.
                        IdentityTypes.Add(new VMCacheIntItem() { Val = identityType.IdentityTypeIdPK, Txt = identityType.IdentityTypeName, OfcId = -1 });
                    }
                }
            }
        }
        /// <summary>
        /// Follows the same pattern as the identity type refresh: clear first, filter on the Active
        /// status, and map each row's id and name into a VMCacheIntItem. A failed query leaves
        /// UnitOfMeasures empty.
        /// </summary>
        public void RefreshUnitOfMeasuresCache(string _LanguageISO) {
            UnitOfMeasures.Clear();
            using (var context = new CDbContext()) {
                List<CDFilter> Filters = new List<CDFilter>();
                Filters.Add(new CDFilter() { ContentType = enContentType.CmbBoxSearch, FieldName = "StatusIdFK", CLRDataType = typeof(string).ToString(), Operator = enStringOperator.EqualTo.ToString() });
                Filters[0].Values.Add(((int)enStatus.Active).ToString());
                Filters[0].Values.Add(((int)enStatus.Active).ToString());
                List<LSTUnitOfMeasure> qList = null;
                if (context.GetUnitOfMeasureList(_LanguageISO, Filters, ref qList) == enReturnCode.Success) {
                    foreach (LSTUnitOfMeasure unitOfMeasure in qList) {
                        UnitOfMeasures.Add(new VMCacheIntItem() { Val = unitOfMeasure.UnitOfMeasureIdPK, Txt = unitOfMeasure.UnitOfMeasureName, OfcId = -1 });
                    }
                }
            }
        }
        /// <summary>
        /// Loads expense accounts without a status filter and passes only the language code. Each
        /// Accounts row is copied property by property into a new VMAccounts. A non-success return
        /// code leaves ExpenseTypes empty.
        /// </summary>
        public void RefreshExpenseTypesCache(string _LanguageISO) {
            ExpenseTypes.Clear();
            using (var context = new CDbContext()) {
                List<Accounts> qList = null;
                if (context.GetCacheExpenseType(_LanguageISO, ref qList) == enReturnCode.Success) {
                    foreach (Accounts expenseAccount in qList) {
                        ExpenseTypes.Add(CValueIjector.InjectFrom<VMAccounts>(new VMAccounts(), expenseAccount));
                    }
                }
            }
        }
        /// <summary>
        /// Loads profit margin definitions for the Account entity type only. Each definition's
        /// amount or percent is rounded. Definitions that apply to SELECTED entities are given
        /// their entity rows through a second query per definition, so N selected definitions cost
        /// N extra queries on the same open context.
        /// </summary>
        public void RefreshProfitMarginDefinitionsCache(string _LanguageISO) {
            ProfitMarginDefinitions.Clear();
            using (var context = new CDbContext()) {
                List<ProfitMarginDefinitions> qList = null;
                if (context.GetProfitMarginDefinitions(_LanguageISO, (int)enSQLStmtTable.ProfitMarginDefinition, (int)enProfitMarginEntityType.Account, ref qList) == enReturnCode.Success) {
                    foreach (ProfitMarginDefinitions profitMarginDefinition in qList) {
                        VMProfitMarginDefinition invoiceProfitMarginDefination = CValueIjector.InjectFrom<VMProfitMarginDefinition>(new VMProfitMarginDefinition(), profitMarginDefinition);
                        // Math.Round uses banker's rounding by default. With 2 digits after the
                        // decimal, 2.125 becomes 2.12 and 2.135 becomes 2.14.
                        invoiceProfitMarginDefination.ProfitMarginAmountOrPercent = Math.Round(invoiceProfitMarginDefination.ProfitMarginAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                        // The view model is added before its entities are loaded. Entities added
                        // afterwards still show up in the cached item, because the list holds the
                        // same object.
                        ProfitMarginDefinitions.Add(invoiceProfitMarginDefination);
                        if (invoiceProfitMarginDefination.AppliesToIdFK == (int)enAppliesTo.SELECTED) {
                            List<ProfitMarginEntities> SaleCategorytaxEntities = new List<ProfitMarginEntities>();
                            // The return code is ignored, and null is passed as the first
                            // argument. The list is created beforehand, and the null-conditional
                            // count check below covers the case where the call sets it to null.
                            context.GetProfitMarginEntities(null, invoiceProfitMarginDefination.ProfitMarginDefinitionIdPK, ref SaleCategorytaxEntities);
                            if (SaleCategorytaxEntities?.Count > 0) {
                                foreach (ProfitMarginEntities taxEntityObj in SaleCategorytaxEntities) {
                                    invoiceProfitMarginDefination.ProfitMarginEntities.Add(CValueIjector.InjectFrom<VMProfitMarginEntity>(new VMProfitMarginEntity(), taxEntityObj));
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Loads invoice-level tax definitions. Before mapping, each of the four auto-apply flags
        /// (retail, restaurant take-away, dine-in and delivery) that is null in the database is set
        /// to AutoApply. A missing flag therefore means the tax is applied automatically.
        /// </summary>
        public void RefreshInvoiceTaxDefinationsCache(string _LanguageISO) {
            InvoiceTaxDefinations.Clear();
            using (var context = new CDbContext()) {
                List<TaxDefinitions> qList = null;
                if (context.GetTaxDefinitions(_LanguageISO, (int)enSQLStmtTable.TaxDefinitionInvoice, 4 /*invoice taxes*/, ref qList) == enReturnCode.Success) {
                    foreach (TaxDefinitions taxDefinition in qList) {
                        // These defaults are written onto the entity objects themselves, before
                        // InjectFrom, so the copied view model receives a value instead of null.
                        if (!taxDefinition.AutoApplyRetailOrders.HasValue) {
                            taxDefinition.AutoApplyRetailOrders = (int)enRetailOptions.AutoApply;
                        }
                        if (!taxDefinition.AutoApplyRestuTakeAwayOrders.HasValue) {
                            taxDefinition.AutoApplyRestuTakeAwayOrders = (int)enRetailOptions.AutoApply;
                        }
                        if (!taxDefinition.AutoApplyRestuDineInOrders.HasValue) {
                            taxDefinition.AutoApplyRestuDineInOrders = (int)enRetailOptions.AutoApply;
                        }
                        if (!taxDefinition.AutoApplyRestuDeliveryOrders.HasValue) {
                            taxDefinition.AutoApplyRestuDeliveryOrders = (int)enRetailOptions.AutoApply;
                        }
                        VMTaxDefinitions invoiceTaxDefination = CValueIjector.InjectFrom<VMTaxDefinitions>(new VMTaxDefinitions(), taxDefinition);
                        // The rounding runs after the copy, so it affects only the cached view
                        // model and not the entity row.
                        invoiceTaxDefination.TaxAmountOrPercent = Math.Round(invoiceTaxDefination.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                        InvoiceTaxDefinations.Add(invoiceTaxDefination);
                    }
                }
            }
        }
        /// <summary>
        /// Loads item-sale tax definitions, rounds the amounts, and for definitions that apply to
        /// SELECTED entities attaches the matching tax entity rows. Other AppliesTo values keep
        /// whatever TaxEntities the mapping produced.
        /// </summary>
        public void RefreshItemSaleTaxDefinationsCache(string _LanguageISO) {
            ItemSaleTaxDefinations.Clear();
            using (var context = new CDbContext()) {
                List<TaxDefinitions> qList = null;
                if (context.GetTaxDefinitions(_LanguageISO, (int)enSQLStmtTable.TaxDefinitionItemSale, 5 /*item sale taxes*/, ref qList) == enReturnCode.Success) {
                    foreach (TaxDefinitions taxDefinition in qList) {
                        VMTaxDefinitions ItemSaleTaxDefination = CValueIjector.InjectFrom<VMTaxDefinitions>(new VMTaxDefinitions(), taxDefinition);
                        ItemSaleTaxDefination.TaxAmountOrPercent = Math.Round(ItemSaleTaxDefination.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                        if (ItemSaleTaxDefination.AppliesToIdFK == (int)enAppliesTo.SELECTED) {
                            List<TaxEntities> taxEntities = null;
                            // The return code is ignored. When the call leaves the list null,
                            // TaxEntities on the view model is not replaced and keeps its mapped
                            // value.
                            context.GetTaxEntities(taxDefinition.TaxDefinitionIdPK, ref taxEntities);
                            if (taxEntities != null) {
                                // A new list is assigned here, so any TaxEntities value set by
                                // InjectFrom is discarded and only the rows just queried remain.
                                ItemSaleTaxDefination.TaxEntities = new List<VMTaxEntity>();
                                foreach (TaxEntities taxEntityObj in taxEntities) {
                                    ItemSaleTaxDefination.TaxEntities.Add(CValueIjector.InjectFrom<VMTaxEntity>(new VMTaxEntity(), taxEntityObj));
                                }
                            }
                        }
                        // Unlike the profit margin refresh, the definition is added only after its
                        // entities are attached.
                        ItemSaleTaxDefinations.Add(ItemSaleTaxDefination);
                    }
                }
            }
        }
        /// <summary>
        /// Uses the same steps as the item-sale tax refresh, but queries the item-purchase table
        /// with type 6. Each SELECTED definition's tax entities are again fetched with one query
        /// per definition.
        /// </summary>
        public void RefreshItemPurchaseTaxDefinationsCache(string _LanguageISO) {
            ItemPurchaseTaxDefinations.Clear();
            using (var context = new CDbContext()) {
                List<TaxDefinitions> qList = null;
                if (context.GetTaxDefinitions(_LanguageISO, (int)enSQLStmtTable.TaxDefinitionItemPurchase, 6 /*item purchase taxes*/, ref qList) == enReturnCode.Success) {
                    foreach (TaxDefinitions taxDefinition in qList) {
                        VMTaxDefinitions ItemPurchaseTaxDefination = CValueIjector.InjectFrom<VMTaxDefinitions>(new VMTaxDefinitions(), taxDefinition);
                        ItemPurchaseTaxDefination.TaxAmountOrPercent = Math.Round(ItemPurchaseTaxDefination.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                        if (ItemPurchaseTaxDefination.AppliesToIdFK == (int)enAppliesTo.SELECTED) {
                            List<TaxEntities> taxEntities = null;
                            // Here too a null result leaves TaxEntities as mapped, and a non-null
                            // result replaces it with the rows returned.
                            context.GetTaxEntities(taxDefinition.TaxDefinitionIdPK, ref taxEntities);
                            if (taxEntities != null) {
                                ItemPurchaseTaxDefination.TaxEntities = new List<VMTaxEntity>();
                                foreach (TaxEntities taxEntityObj in taxEntities) {
                                    ItemPurchaseTaxDefination.TaxEntities.Add(CValueIjector.InjectFrom<VMTaxEntity>(new VMTaxEntity(), taxEntityObj));
                                }
                            }
                        }
                        ItemPurchaseTaxDefinations.Add(ItemPurchaseTaxDefination);
                    }
                }
            }
        }
        /// <summary>
        /// Loads invoice-level discount definitions. It defaults missing auto-apply flags to
        /// AutoApply, rounds the discount value, sets weekday flags from SettingsExt, and finally
        /// reorders the list by descending DiscountDefinitionIdPK.
        /// </summary>
        public void RefreshInvoiceDiscountDefinationsCache(string _LanguageISO) {
            InvoiceDiscountDefinations.Clear();
            using (var context = new CDbContext()) {
                List<DiscountDefinitions> qList = null;
                if (context.GetDiscountDefinitions(_LanguageISO, (int)enSQLStmtTable.DiscountDefinitionInvoice, 2 /*invoice discounts*/, ref qList) == enReturnCode.Success) {
                    foreach (DiscountDefinitions discountDefinition in qList) {
                        if (!discountDefinition.AutoApplyRetailOrders.HasValue) {
                            discountDefinition.AutoApplyRetailOrders = (int)enRetailOptions.AutoApply;
                        }
                        if (!discountDefinition.AutoApplyRestuTakeAwayOrders.HasValue) {
                            discountDefinition.AutoApplyRestuTakeAwayOrders = (int)enRetailOptions.AutoApply;
                        }
                        if (!discountDefinition.AutoApplyRestuDineInOrders.HasValue) {
                            discountDefinition.AutoApplyRestuDineInOrders = (int)enRetailOptions.AutoApply;
                        }
                        if (!discountDefinition.AutoApplyRestuDeliveryOrders.HasValue) {
                            discountDefinition.AutoApplyRestuDeliveryOrders = (int)enRetailOptions.AutoApply;
                        }
                        VMDiscountDefinitions invoiceDiscountDefination = CValueIjector.InjectFrom<VMDiscountDefinitions>(new VMDiscountDefinitions(), discountDefinition);
                        invoiceDiscountDefination.DiscountAmountOrPercent = Math.Round(invoiceDiscountDefination.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                        // SettingsExt is parsed with Newtonsoft.Json. Malformed JSON throws out of
                        // this method, leaving InvoiceDiscountDefinations cleared and holding only
                        // the definitions added before the failing row.
                        if (string.IsNullOrWhiteSpace(invoiceDiscountDefination.SettingsExt) == false) {
                            CDiscountDefinitionSettingsEx discountDefinitionSettingsEx = JsonConvert.DeserializeObject<CDiscountDefinitionSettingsEx>(invoiceDiscountDefination.SettingsExt);
                            if (discountDefinitionSettingsEx != null) {
                                // WeekDays keys 0 to 6 are read as Sunday to Saturday. For
                                // example, keys {1, 5} set MondayOn and FridayOn to true and the
                                // other five flags to false. When WeekDays is null or empty, the
                                // flags keep whatever the mapping gave them.
                                if (discountDefinitionSettingsEx.WeekDays?.Count > 0) {
                                    invoiceDiscountDefination.SundayOn = discountDefinitionSettingsEx.WeekDays.ContainsKey(0);
                                    invoiceDiscountDefination.MondayOn = discountDefinitionSettingsEx.WeekDays.ContainsKey(1);
                                    invoiceDiscountDefination.TuesdayOn = discountDefinitionSettingsEx.WeekDays.ContainsKey(2);
                                    invoiceDiscountDefination.WednesdayOn = discountDefinitionSettingsEx.WeekDays.ContainsKey(3);
                                    invoiceDiscountDefination.ThursdayOn = discountDefinitionSettingsEx.WeekDays.ContainsKey(4);
                                    invoiceDiscountDefination.FridayOn = discountDefinitionSettingsEx.WeekDays.ContainsKey(5);
                                    invoiceDiscountDefination.SaturdayOn = discountDefinitionSettingsEx.WeekDays.ContainsKey(6);
                                }
                            }
                        }
                        InvoiceDiscountDefinations.Add(invoiceDiscountDefination);
                    }
                    // Sorting replaces the property with a new list, so a reference to the old
                    // list obtained earlier will not see the new order. For example, ids 3, 10, 7
                    // become 10, 7, 3.
                    if (InvoiceDiscountDefinations?.Count > 0) {
                        InvoiceDiscountDefinations = InvoiceDiscountDefinations.OrderByDescending(disc => disc.DiscountDefinitionIdPK).ToList();
                    }
                }
            }
        }
        /// <summary>
        /// Loads item-level discount definitions. The steps match the invoice discount refresh,
        /// plus loading of per-definition details. SELECTED definitions get their discount entity
        /// rows, and ADVANCED definitions get their property rows compiled into
        /// DiscountAdvancedOptions.
        /// </summary>
        public void RefreshItemDiscountDefinationsCache(string _LanguageISO) {
            ItemDiscountDefinations.Clear();
            using (var context = new CDbContext()) {
                List<DiscountDefinitions> qList = null;
                if (context.GetDiscountDefinitions(_LanguageISO, (int)enSQLStmtTable.DiscountDefinitionItem, 3 /*item discounts*/, ref qList) == enReturnCode.Success) {
                    foreach (DiscountDefinitions discountDefinition in qList) {
                        if (!discountDefinition.AutoApplyRetailOrders.HasValue) {
                            discountDefinition.AutoApplyRetailOrders = (int)enRetailOptions.AutoApply;
                        }
                        if (!discountDefinition.AutoApplyRestuTakeAwayOrders.HasValue) {
                            discountDefinition.AutoApplyRestuTakeAwayOrders = (int)enRetailOptions.AutoApply;
                        }
                        if (!discountDefinition.AutoApplyRestuDineInOrders.HasValue) {
                            discountDefinition.AutoApplyRestuDineInOrders = (int)enRetailOptions.AutoApply;
                        }
                        if (!discountDefinition.AutoApplyRestuDeliveryOrders.HasValue) {
                            discountDefinition.AutoApplyRestuDeliveryOrders = (int)enRetailOptions.AutoApply;
                        }
                        VMDiscountDefinitions itemDiscountDefination = CValueIjector.InjectFrom<VMDiscountDefinitions>(new VMDiscountDefinitions(), discountDefinition);
                        itemDiscountDefination.DiscountAmountOrPercent = Math.Round(itemDiscountDefination.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                        if (itemDiscountDefination.AppliesToIdFK == (int)enAppliesTo.SELECTED) {
                            List<DiscountEntities> itemDiscountDefEntities = null;
                            // Entity lookup takes a request context, and only its language code is
                            // set here.
                            context.GetDiscountEntities(new CRequestContext() { LanguageISO2 = _LanguageISO }, discountDefinition.DiscountDefinitionIdPK, ref itemDiscountDefEntities);
                            if (itemDiscountDefEntities != null) {
                                foreach (DiscountEntities itemDiscountDefEntityObj in itemDiscountDefEntities) {
                                    itemDiscountDefination.DiscountEntities.Add(CValueIjector.InjectFrom<VMDiscountEntity>(new VMDiscountEntity(), itemDiscountDefEntityObj));
                                }
                            }
                        } else if (itemDiscountDefination.AppliesToIdFK == (int)enAppliesTo.ADVANCED) {
                            // For ADVANCED definitions, the property rows are passed straight to
                            // CompileDiscountDefinitionProperties. If the query leaves the list
                            // null, null is what gets passed.
                            List<DiscountDefinitionProperties> itemDiscountDefProperties = null;
                            context.GetDiscountDefinitionProperties(discountDefinition.DiscountDefinitionIdPK, ref itemDiscountDefProperties);
                            itemDiscountDefination.DiscountAdvancedOptions.CompileDiscountDefinitionProperties(itemDiscountDefProperties);
                        }
                        if (string.IsNullOrWhiteSpace(itemDiscountDefination.SettingsExt) == false) {
                            // As with invoice discounts, invalid JSON here throws and stops the
                            // refresh partway through, after ItemDiscountDefinations has been
                            // cleared.
                            CDiscountDefinitionSettingsEx discountDefinitionSettingsEx = JsonConvert.DeserializeObject<CDiscountDefinitionSettingsEx>(itemDiscountDefination.SettingsExt);
                            if (discountDefinitionSettingsEx != null) {
                                if (discountDefinitionSettingsEx.WeekDays?.Count > 0) {
                                    itemDiscountDefination.SundayOn = discountDefinitionSettingsEx.WeekDays.ContainsKey(0);
                                    itemDiscountDefination.MondayOn = discountDefinitionSettingsEx.WeekDays.ContainsKey(1);
                                    itemDiscountDefination.TuesdayOn = discountDefinitionSettingsEx.WeekDays.ContainsKey(2);
                                    itemDiscountDefination.WednesdayOn = discountDefinitionSettingsEx.WeekDays.ContainsKey(3);
                                    itemDiscountDefination.ThursdayOn = discountDefinitionSettingsEx.WeekDays.ContainsKey(4);
                                    itemDiscountDefination.FridayOn = discountDefinitionSettingsEx.WeekDays.ContainsKey(5);
                                    itemDiscountDefination.SaturdayOn = discountDefinitionSettingsEx.WeekDays.ContainsKey(6);
                                }
                            }
                        }
                        ItemDiscountDefinations.Add(itemDiscountDefination);
                    }
                    // Sorts item discounts by descending id, the same as invoice discounts, and
                    // replaces the list with a new one.
                    if (ItemDiscountDefinations?.Count > 0) {
                        ItemDiscountDefinations = ItemDiscountDefinations.OrderByDescending(disc => disc.DiscountDefinitionIdPK).ToList();
                    }
                }
            }
        }
        /// <summary>
        /// Reloads item discount definitions at most once every two minutes. The first call only
        /// records the current time; elapsed time is then about zero, so it returns without
        /// loading. A call three minutes later passes the check, resets the timestamp and reloads.
        /// </summary>
        public void RefreshItemDiscountDefinationsCacheAfterElapsedTime(string _LanguageISO) {
            if (m_ItemDiscountDefinationsLastLoadedDateTime == null) {
                m_ItemDiscountDefinationsLastLoadedDateTime = DateTime.Now;
            }
            TimeSpan timeSpan = DateTime.Now - m_ItemDiscountDefinationsLastLoadedDateTime.Value;
            // For example, 1.9 minutes since the last load returns at once, while 2.0 minutes
            // proceeds.
            if (timeSpan.TotalMinutes < 2) {
                return;
            }
            else {
                // The timestamp is moved forward before the query runs. A query that fails or
                // throws still blocks the next reload for another two minutes.
                m_ItemDiscountDefinationsLastLoadedDateTime = DateTime.Now;
            }
            // Rows are collected into a local list, so the cached ItemDiscountDefinations is left
            // untouched while loading. An exception thrown partway through keeps the previous
            // cache intact.
            List<VMDiscountDefinitions> lstVMItemDiscountDefination = new List<VMDiscountDefinitions>();
            using (var context = new CDbContext()) {
                List<DiscountDefinitions> qList = null;
                if (context.GetDiscountDefinitions(_LanguageISO, (int)enSQLStmtTable.DiscountDefinitionItem, 3 /*item discounts*/, ref qList) == enReturnCode.Success) {
                    foreach (DiscountDefinitions discountDefinition in qList) {
                        if (!discountDefinition.AutoApplyRetailOrders.HasValue) {
                            discountDefinition.AutoApplyRetailOrders = (int)enRetailOptions.AutoApply;
                        }
                        if (!discountDefinition.AutoApplyRestuTakeAwayOrders.HasValue) {
                            discountDefinition.AutoApplyRestuTakeAwayOrders = (int)enRetailOptions.AutoApply;
                        }
                        if (!discountDefinition.AutoApplyRestuDineInOrders.HasValue) {
                            discountDefinition.AutoApplyRestuDineInOrders = (int)enRetailOptions.AutoApply;
                        }
                        if (!discountDefinition.AutoApplyRestuDeliveryOrders.HasValue) {
                            discountDefinition.AutoApplyRestuDeliveryOrders = (int)enRetailOptions.AutoApply;
                        }
                        VMDiscountDefinitions itemDiscountDefination = CValueIjector.InjectFrom<VMDiscountDefinitions>(new VMDiscountDefinitions(), discountDefinition);
                        itemDiscountDefination.DiscountAmountOrPercent = Math.Round(itemDiscountDefination.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                        if (itemDiscountDefination.AppliesToIdFK == (int)enAppliesTo.SELECTED) {
                            List<DiscountEntities> itemDiscountDefEntities = null;
                            // Follows the same per-definition steps as
                            // RefreshItemDiscountDefinationsCache. Entity rows for SELECTED
                            // definitions and property rows for ADVANCED definitions are queried
                            // one definition at a time.
                            context.GetDiscountEntities(new CRequestContext() { LanguageISO2 = _LanguageISO }, discountDefinition.DiscountDefinitionIdPK, ref itemDiscountDefEntities);
                            if (itemDiscountDefEntities != null) {
                                foreach (DiscountEntities itemDiscountDefEntityObj in itemDiscountDefEntities) {
                                    itemDiscountDefination.DiscountEntities.Add(CValueIjector.InjectFrom<VMDiscountEntity>(new VMDiscountEntity(), itemDiscountDefEntityObj));
                                }
                            }
                        } else if (itemDiscountDefination.AppliesToIdFK == (int)enAppliesTo.ADVANCED) {
                            List<DiscountDefinitionProperties> itemDiscountDefProperties = null;
                            context.GetDiscountDefinitionProperties(discountDefinition.DiscountDefinitionIdPK, ref itemDiscountDefProperties);
                            itemDiscountDefination.DiscountAdvancedOptions.CompileDiscountDefinitionProperties(itemDiscountDefProperties);
                        }
                        if (string.IsNullOrWhiteSpace(itemDiscountDefination.SettingsExt) == false) {
                            // Deserialization errors here propagate out of the method. Because the
                            // timestamp is already updated, the cache keeps its old contents for
                            // at least two more minutes.
                            CDiscountDefinitionSettingsEx discountDefinitionSettingsEx = JsonConvert.DeserializeObject<CDiscountDefinitionSettingsEx>(itemDiscountDefination.SettingsExt);
                            if (discountDefinitionSettingsEx != null) {
                                if (discountDefinitionSettingsEx.WeekDays?.Count > 0) {
                                    itemDiscountDefination.SundayOn = discountDefinitionSettingsEx.WeekDays.ContainsKey(0);
                                    itemDiscountDefination.MondayOn = discountDefinitionSettingsEx.WeekDays.ContainsKey(1);
                                    itemDiscountDefination.TuesdayOn = discountDefinitionSettingsEx.WeekDays.ContainsKey(2);
                                    itemDiscountDefination.WednesdayOn = discountDefinitionSettingsEx.WeekDays.ContainsKey(3);
                                    itemDiscountDefination.ThursdayOn = discountDefinitionSettingsEx.WeekDays.ContainsKey(4);
                                    itemDiscountDefination.FridayOn = discountDefinitionSettingsEx.WeekDays.ContainsKey(5);
                                    itemDiscountDefination.SaturdayOn = discountDefinitionSettingsEx.WeekDays.ContainsKey(6);
                                }
                            }
                        }
                        lstVMItemDiscountDefination.Add(itemDiscountDefination);
                    }
                    // The list is replaced whenever the query succeeds, even when it returned no
                    // definitions. A failed query keeps the previous cache.
                    if (lstVMItemDiscountDefination != null) {
                        ItemDiscountDefinations = lstVMItemDiscountDefination.OrderByDescending(disc => disc.DiscountDefinitionIdPK).ToList();
                    }
                }
            }
        }
    }
}
