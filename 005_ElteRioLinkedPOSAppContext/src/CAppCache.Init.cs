/*
 * Builds and holds the application's in-memory lookup cache: languages, countries, statuses, banks
 * and cards, org structure, item taxonomy, discount and tax definitions, items and products, and
 * payment types. The private constructor creates every collection empty and sets up five built-in
 * discount definitions. Init then fills the cache once per process under a double-checked lock on
 * the static IsInitialized flag and SyncLocker, calling LoadAccounts and each Refresh method in a
 * fixed sequence. Each Refresh method shown clears its own collections, opens its own CDbContext
 * and refills them from the query result. A failed query leaves a collection empty rather than
 * stale.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS.AppContext
{
    public sealed partial class CAppCache : IAppCache
    {
        /// <summary>
        /// Every collection is created here, so consumers never see null and the Refresh methods
        /// can call Clear on them without checks. Nothing is loaded from the database until Init
        /// runs.
        /// </summary>
        private CAppCache()
        {
            // Starts false; nothing in this file sets it to true.
            IsAppExisting = false;
            Languages = new List<VMLSTLanguages>();
            Countries = new List<VMCacheStrItem>();
            // Uses an ordinal case-insensitive comparer, so "kenya" and "Kenya" reach the same
            // entry. The item maps further down use the invariant-culture comparer instead.
            CountriesByName = new ConcurrentDictionary<string, VMLSTCountry>(StringComparer.OrdinalIgnoreCase);
            Genders = new List<VMCacheIntItem>();
            Statuses = new List<VMCacheIntItem>();
            LaybyStatuses = new List<VMCacheIntItem>();
            AccountStatuses = new List<VMCacheIntItem>();
            UserStatuses = new List<VMCacheIntItem>();
            UserDesignations = new List<VMCacheIntItem>();
            OrgRegions = new List<VMCacheIntItem>();
            OrgOffices = new List<VMCacheIntItem>();
            OrgOfficeTypes = new List<VMCacheIntItem>();
            UserRoles = new List<VMCacheIntItem>();
            Badges = new List<VMCacheIntItem>();
            Banks = new List<VMCacheIntItem>();
            BanksStr = new List<VMCacheStrItem>();
            CreditCards = new List<VMCacheIntItem>();
            CreditCardsStr = new List<VMCacheStrItem>();
            DebitCards = new List<VMCacheIntItem>();
            DebitCardsStr = new List<VMCacheStrItem>();
            MobileMoneyProviders = new List<VMCacheIntItem>();
            MobileMoneyProvidersStr = new List<VMCacheStrItem>();
            EFTSources = new List<VMCacheIntItem>();
            EFTSourcesStr = new List<VMCacheStrItem>();
            IdentityTypes = new List<VMCacheIntItem>();
            AppliesToItems = new List<VMCacheIntItem>();
            AppliesToInvoices = new List<VMCacheIntItem>();
            InvoiceDiscountConditions = new List<VMCacheIntItem>();
            DiscountCouponApplyFrequencies = new List<VMCacheIntItem>();
            DiscountDefinitionApplyFrequencies = new List<VMCacheIntItem>();
            TaxDefinitionApplyFrequencies = new List<VMCacheIntItem>();
            ItemConditions = new List<VMCacheIntItem>();
            CustomerConditions = new List<VMCacheIntItem>();
            VoucherConditions = new List<VMCacheIntItem>();
            DiscountTypes = new List<VMCacheIntItem>();
            TaxTypes = new List<VMCacheIntItem>();
            GiftVoucherTypes = new List<VMCacheIntItem>();
            DiscountCouponTypes = new List<VMCacheIntItem>();
            UnitOfMeasures = new List<VMCacheIntItem>();
            Departments = new List<VMCacheIntItem>();
            Sections = new List<VMCacheIntItem>();
            Categories = new List<VMCacheIntItem>();
            SubCategories = new List<VMCacheIntItem>();
            Brands = new List<VMCacheIntItem>();
            Manufacturers = new List<VMCacheIntItem>();
            PropertyValues = new List<VMCacheStrItem>();
            RestaurantDepartments = new List<VMCacheIntItem>();
            PaymentPeriodTypes = new List<VMCacheIntItem>();
            ProfitMarginDefinitions = new List<VMProfitMarginDefinition>();
            ItemDiscountDefinations = new List<VMDiscountDefinitions>();
            // Records the time of construction, not the time of a database load, because
            // ItemDiscountDefinations is still empty at this point.
            m_ItemDiscountDefinationsLastLoadedDateTime = DateTime.Now;
            // Built-in percent "special discount" for items, with key -1 and DiscountTypeIdFK 0,
            // paired with the "Percent" label. Display names come from CLocale by key, with the
            // English wording passed as the second argument. The validity window is fixed at
            // construction time to the whole current day. For example, an instance created at
            // 14:30 gets StartedAt at 00:00:00 that day and EndedAt at 23:59:59, because it adds
            // one day to midnight and then subtracts one second.
            ItemSpecialDiscountPercentDefination = new VMDiscountDefinitions()
            {
                DiscountDefinitionIdPK = -1,
                DiscountDefinitionTextId = "SPECIAL_DISCOUNT",
                DiscountDefinitionName = CLocale.GetTextByName("SPECIAL_DISCOUNT", "Special Discount"),
                DiscountTypeIdFK = 0,
                DiscountTypeName = CLocale.GetTextByName("PERCENT", "Percent"),
                DiscountEntityType = 2,
                DiscountAmountOrPercent = 0,
                AppliesToIdFK = 0,
                StartedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0),
                EndedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0).AddDays(1).AddSeconds(-1),
                ConditionIdFK = -1,
                MaxLimit = 0,
                OfficeIdFK = 1,
                AutoApplyRetailOrders = 0,
                AutoApplyRestuTakeAwayOrders = 0,
                AutoApplyRestuDineInOrders = 0,
                AutoApplyRestuDeliveryOrders = 0,
            };
            // Fixed-amount counterpart of the item special discount, with key -2 and
            // DiscountTypeIdFK 1 labelled "Fixed". All other fields match the percent entry.
            ItemSpecialDiscountFixedDefination = new VMDiscountDefinitions()
            {
                DiscountDefinitionIdPK = -2,
                DiscountDefinitionTextId = "SPECIAL_DISCOUNT",
                DiscountDefinitionName = CLocale.GetTextByName("SPECIAL_DISCOUNT", "Special Discount"),
                DiscountTypeIdFK = 1,
                DiscountTypeName = CLocale.GetTextByName("FIXED", "Fixed"),
                DiscountEntityType = 2,
                DiscountAmountOrPercent = 0,
                AppliesToIdFK = 0,
                StartedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0),
                EndedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0).AddDays(1).AddSeconds(-1),
                ConditionIdFK = -1,
                MaxLimit = 0,
                OfficeIdFK = 1,
                AutoApplyRetailOrders = 0,
                AutoApplyRestuTakeAwayOrders = 0,
                AutoApplyRestuDineInOrders = 0,
                AutoApplyRestuDeliveryOrders = 0
            };
            InvoiceDiscountDefinations = new List<VMDiscountDefinitions>();
            // Invoice-level special discounts reuse keys -1 and -2 from the item pair. They are
            // separate objects in separate properties, so the negative key only tells percent from
            // fixed within one scope.
            InvoiceSpecialDiscountPercentDefination = new VMDiscountDefinitions()
            {
                DiscountDefinitionIdPK = -1,
                DiscountDefinitionTextId = "SPECIAL_DISCOUNT",
                DiscountDefinitionName = CLocale.GetTextByName("SPECIAL_DISCOUNT", "Special Discount"),
                DiscountTypeIdFK = 0,
                DiscountTypeName = CLocale.GetTextByName("PERCENT", "Percent"),
                DiscountEntityType = 2,
                DiscountAmountOrPercent = 0,
                AppliesToIdFK = 0,
                StartedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0),
                EndedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0).AddDays(1).AddSeconds(-1),
                ConditionIdFK = -1,
                MaxLimit = 0,
                OfficeIdFK = 1,
                AutoApplyRetailOrders = 0,
                AutoApplyRestuTakeAwayOrders = 0,
                AutoApplyRestuDineInOrders = 0,
                AutoApplyRestuDeliveryOrders = 0
            };
            InvoiceSpecialDiscountFixedDefination = new VMDiscountDefinitions()
            {
                DiscountDefinitionIdPK = -2,
                DiscountDefinitionTextId = "SPECIAL_DISCOUNT",
                DiscountDefinitionName = CLocale.GetTextByName("SPECIAL_DISCOUNT", "Special Discount"),
                DiscountTypeIdFK = 1,
                DiscountTypeName = CLocale.GetTextByName("FIXED", "Fixed"),
                DiscountEntityType = 2,
                DiscountAmountOrPercent = 0,
                AppliesToIdFK = 0,
                StartedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0),
                EndedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0).AddDays(1).AddSeconds(-1),
                ConditionIdFK = -1,
                MaxLimit = 0,
                OfficeIdFK = 1,
                AutoApplyRetailOrders = 0,
                AutoApplyRestuTakeAwayOrders = 0,
                AutoApplyRestuDineInOrders = 0,
                AutoApplyRestuDeliveryOrders = 0
            };
            // Built-in fixed-amount loyalty discount, with key -3 and text id LOYALTY_AMOUNT. It
            // is the only built-in definition that is not SPECIAL_DISCOUNT.
            LoyaltySpecialDiscountFixedDefination = new VMDiscountDefinitions()
            {
                DiscountDefinitionIdPK = -3,
                DiscountDefinitionTextId = "LOYALTY_AMOUNT",
                DiscountDefinitionName = CLocale.GetTextByName("LOYALTY_AMOUNT", "Loyalty Amount"),
                DiscountTypeIdFK = 1,
                DiscountTypeName = CLocale.GetTextByName("FIXED", "Fixed"),
                DiscountEntityType = 2,
                DiscountAmountOrPercent = 0,
                AppliesToIdFK = 0,
                StartedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0),
                EndedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0).AddDays(1).AddSeconds(-1),
                ConditionIdFK = -1,
                MaxLimit = 0,
                OfficeIdFK = 1,
                AutoApplyRetailOrders = 0,
                AutoApplyRestuTakeAwayOrders = 0,
                AutoApplyRestuDineInOrders = 0,
                AutoApplyRestuDeliveryOrders = 0
            };
            CustomerDiscountDefinations = new List<VMDiscountDefinitions>();
            CustomerItemDiscountDefinations = new List<VMDiscountDefinitions>();
            ItemSaleTaxDefinations = new List<VMTaxDefinitions>();
            InvoiceTaxDefinations = new List<VMTaxDefinitions>();
            DiscountCouponDefinitions = new List<VMDiscountCouponDefinitions>();
            GiftVoucherDefinations = new List<VMGiftVoucherDefinitions>();
            ItemPurchaseTaxDefinations = new List<VMTaxDefinitions>();
            ExpenseTypes = new List<VMAccounts>();
            // WinForms suggestion list for auto-complete text boxes. It is a plain string
            // collection, separate from the keyed dictionaries below.
            ItemAndNonStockItemLookupAutoCompleteDataSource = new AutoCompleteStringCollection();
            // Item lookups are kept as parallel maps keyed by id, code and name. Ids are stored as
            // string keys, and all keys match case-insensitively under the invariant culture.
            BuyableItemsById = new ConcurrentDictionary<string, VMItem>(StringComparer.InvariantCultureIgnoreCase);
            BuyableItemsByCode = new ConcurrentDictionary<string, VMItem>(StringComparer.InvariantCultureIgnoreCase);
            BuyableItemsByName = new ConcurrentDictionary<string, VMItem>(StringComparer.InvariantCultureIgnoreCase);
            SellableItemsById = new ConcurrentDictionary<string, VMItem>(StringComparer.InvariantCultureIgnoreCase);
            SellableItemsByCode = new ConcurrentDictionary<string, VMItem>(StringComparer.InvariantCultureIgnoreCase);
            SellableItemsByName = new ConcurrentDictionary<string, VMItem>(StringComparer.InvariantCultureIgnoreCase);
            SellableItems = new ConcurrentDictionary<string, VMItem>(StringComparer.InvariantCultureIgnoreCase);
            ProductLookupAutoCompleteDataSource = new AutoCompleteStringCollection();
            SellableProductsById = new ConcurrentDictionary<string, VMItem>(StringComparer.InvariantCultureIgnoreCase);
            SellableProductsByCode = new ConcurrentDictionary<string, VMItem>(StringComparer.InvariantCultureIgnoreCase);
            SellableProductsByName = new ConcurrentDictionary<string, VMItem>(StringComparer.InvariantCultureIgnoreCase);
            SellableProducts = new ConcurrentDictionary<string, VMItem>(StringComparer.InvariantCultureIgnoreCase);
            // Each key maps to a list of combo entries rather than a single item.
            ItemsCombo = new ConcurrentDictionary<string, List<VMItemsCombo>>(StringComparer.InvariantCultureIgnoreCase);
            ItemLookupAutoCompleteDataSource = new AutoCompleteStringCollection();
            ItemAndNonStockItemAndProductLookupAutoCompleteDataSource = new AutoCompleteStringCollection();
            AllSellableItemsAndProductsById = new ConcurrentDictionary<string, VMItem>(StringComparer.InvariantCultureIgnoreCase);
            AllSellableItemsAndProductsByCode = new ConcurrentDictionary<string, VMItem>(StringComparer.InvariantCultureIgnoreCase);
            AllSellableItemsAndProductsByName = new ConcurrentDictionary<string, VMItem>(StringComparer.InvariantCultureIgnoreCase);
            // Keyed by a combined code-and-name string, alongside the separate code and name maps.
            AllSellableItemsAndProductsByCodeAndName = new ConcurrentDictionary<string, VMItem>(StringComparer.InvariantCultureIgnoreCase);
            AllComposedItemsByBaseItemId = new ConcurrentDictionary<string, VMItem>(StringComparer.InvariantCultureIgnoreCase);
            // A plain Dictionary keyed by the payment mode's integer id, unlike the concurrent
            // string-keyed maps above.
            PaymentTypes = new Dictionary<int, VMLSTPaymentModes>();
        }

        /// <summary>
        /// Loads the whole cache once and returns this instance on every call so callers can chain.
        /// If any load throws, the exception propagates, the lock is released and IsInitialized
        /// stays false, so the next call reloads everything from the start. Collections that loaded
        /// before the failure are cleared again by their Refresh method.
        /// </summary>
        public CAppCache Init(string _LanguageISO)
        {
            // A cheap check outside the lock, so calls after initialization never contend for
            // SyncLocker.
            if (CAppCache.IsInitialized == false)
            {
                lock (CAppCache.SyncLocker)
                {
                    // Second check inside the lock. A thread that blocked while another thread was
                    // loading sees the flag already true and skips a second full reload.
                    if (CAppCache.IsInitialized == false)
                    {
                        using (CDbContext _dbContext = new CDbContext())
                        {
                            // The loads run one after another on the calling thread while the lock
                            // is held. Other callers of Init block until all of them finish.
                            LoadAccounts(_LanguageISO);
                            RefreshLanguagesCache(_LanguageISO);
                            RefreshCountriesCache(_LanguageISO);
                            RefreshGendersCache(_LanguageISO);
                            RefreshStatusesCache(_LanguageISO);
                            RefreshLaybyStatusesCache(_LanguageISO);
                            RefreshAccountStatusesCache(_LanguageISO);
                            RefreshUserStatusesCache(_LanguageISO);
                            RefreshBadgesCache(_LanguageISO);
                            RefreshBanksCache(_LanguageISO);
                            RefreshBanksStrCache(_LanguageISO);
                            RefreshCreditCardsCache(_LanguageISO);
                            RefreshCreditCardsStrCache(_LanguageISO);
                            RefreshDebitCardsCache(_LanguageISO);
                            RefreshDebitCardsStrCache(_LanguageISO);
                            RefreshMobileMoneyProvidersCache(_LanguageISO);
                            RefreshMobileMoneyProvidersStrCache(_LanguageISO);
                            RefreshEFTSourcesCache(_LanguageISO);
                            RefreshEFTSourcesStrCache(_LanguageISO);
                            RefreshAppliesToConditionsCache(_LanguageISO);
                            RefreshConditionsCache(_LanguageISO);
                            RefreshDiscountCouponApplyFrequenciesCache(_LanguageISO);
                            RefreshDiscountDefinitionApplyFrequenciesCache(_LanguageISO);
                            RefresTaxDefinitionApplyFrequenciesCache(_LanguageISO);
                            RefreshItemConditionsCache(_LanguageISO);
                            RefreshCustomerConditionsCache(_LanguageISO);
                            RefreshVoucherConditionsCache(_LanguageISO);
                            RefreshDiscountTypesCache(_LanguageISO);
                            RefreshGiftVoucherTypesCache(_LanguageISO);
                            RefreshDiscountCouponTypesCache(_LanguageISO);
                            RefreshTaxTypesCache(_LanguageISO);
                            RefreshUserRolesCache(_LanguageISO);
                            RefreshUserDesignationsCache(_LanguageISO);
                            RefreshOrgRegionsCache(_LanguageISO);
                            RefreshOrgOfficesCache(_LanguageISO);
                            RefreshOrgOfficeTypesCache(_LanguageISO);
                            RefreshDepartmentsCache(_LanguageISO);
                            RefreshSectionsCache(_LanguageISO);
                            RefreshCategoriesCache(_LanguageISO);
                            RefreshSubCategoriesCache(_LanguageISO);
                            RefreshBrandsCache(_LanguageISO);
                            RefreshItemManufacturersCache(_LanguageISO);
                            RefreshItemPropertyValuesCache(_LanguageISO);
                            RefreshRestuDepartmentsCache(_LanguageISO);
                            RefreshPaymentPeriodTypesCache(_LanguageISO);
                            RefreshIdentityTypesCache(_LanguageISO);
                            RefreshUnitOfMeasuresCache(_LanguageISO);
                            RefreshExpenseTypesCache(_LanguageISO);
                            RefreshProfitMarginDefinitionsCache(_LanguageISO);
                            RefreshInvoiceTaxDefinationsCache(_LanguageISO);
                            RefreshItemSaleTaxDefinationsCache(_LanguageISO);
                            RefreshItemPurchaseTaxDefinationsCache(_LanguageISO);
                            RefreshInvoiceDiscountDefinationsCache(_LanguageISO);
                            RefreshItemDiscountDefinationsCache(_LanguageISO);
                            RefreshCustomerDiscountDefinationsCache(_LanguageISO);
                            RefreshCustomerItemDiscountDefinationsCache(_LanguageISO);
                            RefreshDiscountCouponDefinationsCache(_LanguageISO);
                            RefreshGiftVoucherDefinationsCache(_LanguageISO);
                            RefreshItemsAndProductsCache(_LanguageISO);
                            RefreshPaymentTypesCache(_LanguageISO);
                            // Set only after every load above returns without an exception.
                            // Threads that pass the outer check therefore always see a fully
                            // populated cache.
                            CAppCache.IsInitialized = true;
                            return this;
                        }
                    }
                }
            }
            // The already-initialized path touches no database. The _LanguageISO argument is
            // ignored here, so a later call with a different language returns the cache in the
            // language used the first time.
            return this;
        }

        /// <summary>
        /// Refreshes the shared walk-in customer and walk-in supplier objects in POSConstants with
        /// their database rows. The objects are updated in place, so code already holding
        /// references sees the new values.
        /// </summary>
        public void LoadAccounts(string _LanguageISO)
        {
            Accounts _DBItem = null;
            using (CDbContext _dbContext = new CDbContext())
            {
                // Lookups run with the given language and are scoped to office 1 only.
                CRequestContext _RequestContext = new CRequestContext()
                {
                    LanguageISO2 = _LanguageISO,
                    Offices = new List<int>() { 1 },
                };
                // Values are copied only when the call returns OK and produces a row. Otherwise
                // the constant keeps whatever values it already had.
                if (_dbContext.GetAccountById(_RequestContext, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, false, ref _DBItem) == enReturnCode.OK && _DBItem != null)
                {
                    // Copies the database fields onto the existing constant object. The target
                    // comes first and the source second, the same argument order used with the
                    // fresh view models below.
                    CValueIjector.InjectFrom(POSConstants.ACCOUNT_Walk_In_Customer, _DBItem);
                }

                // Reuses _DBItem from the customer lookup, passed by ref. The same OK-and-not-null
                // guard decides whether the supplier constant is overwritten.
                if (_dbContext.GetAccountById(_RequestContext, POSConstants.ACCOUNT_Walk_In_Supplier.AccountIdPK, false, ref _DBItem) == enReturnCode.OK && _DBItem != null)
                {
                    CValueIjector.InjectFrom(POSConstants.ACCOUNT_Walk_In_Supplier, _DBItem);
                }
            }
        }

        /// <summary>
        /// Replaces the language list with the rows returned for the given language.
        /// </summary>
        public void RefreshLanguagesCache(string _LanguageISO)
        {
            // Cleared before the database is opened, so a query failure or exception leaves an
            // empty list instead of stale entries.
            this.Languages.Clear();
            using (CDbContext _dbContext = new CDbContext())
            {
                List<LSTLanguages> _Items = null;
                // A return code other than OK is not raised as an error here. The list simply
                // stays empty.
                if (_dbContext.GetLanguagesList(_LanguageISO, ref _Items) == enReturnCode.OK)
                {
                    foreach (var _Item in _Items)
                    {
                        // Each row is copied into a new view model, so the cache holds its own
                        // objects rather than the rows returned by the context.
                        this.Languages.Add(CValueIjector.InjectFrom<VMLSTLanguages>(new VMLSTLanguages(), _Item));
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the country list and the name-keyed country map together from one query.
        /// </summary>
        public void RefreshCountriesCache(string _LanguageISO)
        {
            // Both collections are cleared together so the list and the map always describe the
            // same load.
            this.Countries.Clear();
            this.CountriesByName.Clear();
            using (CDbContext _dbContext = new CDbContext())
            {
                List<LSTCountry> _Items = null;
                if (_dbContext.GetCountries(_LanguageISO, ref _Items) == enReturnCode.OK)
                {
                    foreach (var _Item in _Items)
                    {
                        // Rows whose name is null, empty or whitespace, such as "  ", are left out
                        // of both collections.
                        if (!string.IsNullOrWhiteSpace(_Item.CountryName))
                        {
                            // The list entry uses the ISO key as its value and the name as its
                            // text. OfcId is always -1 for countries.
                            this.Countries.Add(new VMCacheStrItem
                            {
                                Val = _Item.CountryISOPK,
                                Txt = _Item.CountryName,
                                OfcId = -1
                            });
                            // Assignment by indexer never throws on a repeated key. If the query
                            // returns "Chad" and "CHAD", the list gets two entries, but the map
                            // keeps one entry holding the later row.
                            this.CountriesByName[_Item.CountryName] = CValueIjector.InjectFrom<VMLSTCountry>(new VMLSTCountry(), _Item);
                        }
                    }
                }
            }
        }
    }
}
