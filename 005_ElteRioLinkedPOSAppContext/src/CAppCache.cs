/*
 * Holds one process-wide instance of in-memory lookup data, so callers can read reference lists,
 * discount and tax definitions, item indexes and autocomplete sources without querying storage
 * again. The single instance is reached through INSTANCE, which creates it lazily on first read.
 * Nearly every collection has a private setter, so only code inside this partial class can replace
 * one. Callers still receive the live references and can read or change their contents. Item
 * lookups use ConcurrentDictionary so several threads can use them at once, and the loyalty scheme
 * is computed fresh on each read from runtime settings.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows.Forms;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.AppContext
{
    /// <summary>
    ///     This Cache is a singleton class, Meant to hold the memory data of vital Data to improve the reqsponse time.
    ///     For example, If we mantian an App Country cache here, When applicaition require to query country table for
    ///     Name and Iso codes, It doesn't need to query the database that take sama time.
    /// </summary>
    public sealed partial class CAppCache : IAppCache
    {
        /// <summary>
        /// Uses double-checked locking. The outer null test skips the lock once the instance
        /// exists. The inner test under SyncLocker stops two threads that both saw null from each
        /// building an instance, which would otherwise let the second overwrite the first.
        /// </summary>
        public static CAppCache INSTANCE
        {
            get
            {
                if (m_INSTANCE == null)
                {
                    lock (SyncLocker)
                    {
                        if (m_INSTANCE == null)
                        {
                            m_INSTANCE = new CAppCache();
                        }
                    }
                }

                return m_INSTANCE;
            }
        }

        #region Validation Props
        /// <summary>
        /// A public read-write flag with no logic of its own; it holds false until some caller sets
        /// it.
        /// </summary>
        public bool IsAppExisting { get; set; }
        #endregion

        #region Lookup Data Caches

        #region Common
        public List<VMLSTLanguages> Languages { get; private set; }
        public List<VMCacheStrItem> Countries { get; private set; }
        /// <summary>
        /// A string-keyed concurrent dictionary kept apart from the Countries list, so a country
        /// record is found in one lookup instead of a list scan. TryGetValue returns false for a
        /// missing key, where the indexer would throw.
        /// </summary>
        public ConcurrentDictionary<string, VMLSTCountry> CountriesByName { get; private set; } 
        public List<VMCacheIntItem> Genders { get; private set; }
        public List<VMCacheIntItem> Statuses { get; private set; }
        public List<VMCacheIntItem> LaybyStatuses { get; private set; }
        public List<VMCacheIntItem> AccountStatuses { get; private set; }
        
        public List<VMCacheIntItem> UserStatuses { get; private set; }
        public List<VMCacheIntItem> UserDesignations { get; private set; }
        public List<VMCacheIntItem> UserRoles { get; private set; }
        public List<VMCacheIntItem> OrgRegions { get; private set; }
        public List<VMCacheIntItem> OrgOffices { get; private set; }
        public List<VMCacheIntItem> OrgOfficeTypes { get; private set; }
        public List<VMCacheIntItem> Badges { get; private set; }
        public List<VMCacheIntItem> Banks { get; private set; }
        /// <summary>
        /// Several lookups come in pairs, one list of VMCacheIntItem and one of VMCacheStrItem, so
        /// callers can pick whichever item type their binding needs.
        /// </summary>
        public List<VMCacheStrItem> BanksStr { get; private set; }
        public List<VMCacheIntItem> CreditCards { get; private set; }
        public List<VMCacheStrItem> CreditCardsStr { get; private set; }
        public List<VMCacheIntItem> DebitCards { get; private set; }
        public List<VMCacheStrItem> DebitCardsStr { get; private set; }
        public List<VMCacheIntItem> MobileMoneyProviders { get; private set; }
        public List<VMCacheStrItem> MobileMoneyProvidersStr { get; private set; }
        public List<VMCacheIntItem> EFTSources { get; private set; }
        public List<VMCacheStrItem> EFTSourcesStr { get; private set; }
        public List<VMCacheIntItem> IdentityTypes { get; private set; }
        public List<VMCacheIntItem> AppliesToItems { get; private set; }
        public List<VMCacheIntItem> AppliesToInvoices { get; private set; }
        public List<VMCacheIntItem> InvoiceDiscountConditions { get; private set; }
        public List<VMCacheIntItem> ItemConditions { get; private set; }
        public List<VMCacheIntItem> CustomerConditions { get; private set; }
        public List<VMCacheIntItem> VoucherConditions { get; private set; }
        public List<VMCacheIntItem> DiscountCouponApplyFrequencies { get; private set; }
        public List<VMCacheIntItem> DiscountDefinitionApplyFrequencies { get; private set; }
        public List<VMCacheIntItem> DiscountTypes { get; private set; }
        public List<VMCacheIntItem> TaxDefinitionApplyFrequencies { get; private set; }
        public List<VMCacheIntItem> TaxTypes { get; private set; }
        public List<VMCacheIntItem> GiftVoucherTypes { get; private set; }
        /// <summary>
        /// Declared get-only, so unlike its neighbours it can be assigned only in a constructor or
        /// initializer of this class. After that the reference stays fixed, though the list
        /// contents can still change.
        /// </summary>
        public List<VMCacheIntItem> DiscountCouponTypes { get; }
        public List<VMCacheIntItem> UnitOfMeasures { get; private set; }
        public List<VMCacheIntItem> Departments { get; private set; }
        public List<VMCacheIntItem> Sections { get; private set; }
        public List<VMCacheIntItem> Categories { get; private set; }
        public List<VMCacheIntItem> SubCategories { get; private set; }
        public List<VMCacheIntItem> Brands { get; private set; }
        public List<VMCacheIntItem> Manufacturers { get; private set; }
        public List<VMCacheStrItem> PropertyValues { get; private set; }
        public List<VMCacheIntItem> RestaurantDepartments { get; private set; }
        public List<VMCacheIntItem> PaymentPeriodTypes { get; private set; }
        #endregion Common

        #region POSCache

        public List<VMProfitMarginDefinition> ProfitMarginDefinitions { get; private set; }

        /// <summary>
        /// A private auto-property that starts as null, so no load time is recorded for the item
        /// discount definitions until code in this class assigns one.
        /// </summary>
        private DateTime? m_ItemDiscountDefinationsLastLoadedDateTime { get; set; } = (DateTime?)null;
        public List<VMDiscountDefinitions> ItemDiscountDefinations { get; private set; }

        /// <summary>
        /// These are single definitions rather than lists. They have no initializer, so they read
        /// as null until assigned, and readers should test for null first.
        /// </summary>
        public VMDiscountDefinitions ItemSpecialDiscountPercentDefination { get; private set; }
        public VMDiscountDefinitions ItemSpecialDiscountFixedDefination { get; private set; }



        public List<VMDiscountDefinitions> CustomerDiscountDefinations { get; private set; }
        public List<VMDiscountDefinitions> CustomerItemDiscountDefinations { get; private set; }
        public List<VMDiscountDefinitions> InvoiceDiscountDefinations { get; private set; }
        public VMDiscountDefinitions InvoiceSpecialDiscountPercentDefination { get; private set; }
        public VMDiscountDefinitions InvoiceSpecialDiscountFixedDefination { get; private set; }
        public VMDiscountDefinitions LoyaltySpecialDiscountFixedDefination { get; private set; }
        /// <summary>
        /// A new scheme is built on every read, so a change to the runtime settings shows up at the
        /// next read. For example, RewardLoyaltyPoints 5 and ForEveryAmountSpent 100 give a factor
        /// of 5 / 100 = 0.05. When ForEveryAmountSpent is 0, the factor is 0 instead of a
        /// DivideByZeroException from decimal division.
        /// </summary>
        public VMLoyaltyScheme LoyaltyScheme
        {
            get
            {
                // RewardLoyaltyPoints points for every ForEveryAmountSpent spent; no points while
                // ForEveryAmountSpent is not positive.
                return new VMLoyaltyScheme
                {
                    SchemeType = 0,
                    SchemeTypeName = ElteRio.Common.CLocale.GetTextByName("LOYALTY_POINTS", "Loyalty Points"),
                    AmountSpentToEarnPointsFactor = CRuntimeSettings.ForEveryAmountSpent > 0.0M ? CRuntimeSettings.RewardLoyaltyPoints / CRuntimeSettings.ForEveryAmountSpent : 0.0M
                };
            }
        }

        public List<VMTaxDefinitions> ItemSaleTaxDefinations { get; private set; }
        public List<VMTaxDefinitions> InvoiceTaxDefinations { get; private set; }
        public List<VMDiscountCouponDefinitions> DiscountCouponDefinitions { get; private set; }

        public List<VMGiftVoucherDefinitions> GiftVoucherDefinations { get; private set; }


        public List<VMTaxDefinitions> ItemPurchaseTaxDefinations { get; private set; }

        //accounts
        public List<VMAccounts> ExpenseTypes { get; private set; }

        /// <summary>
        /// WinForms AutoCompleteStringCollection instances, the type a TextBox or ComboBox takes as
        /// its AutoCompleteCustomSource.
        /// </summary>
        public AutoCompleteStringCollection ProductLookupAutoCompleteDataSource { get; private set; }
        public AutoCompleteStringCollection ItemLookupAutoCompleteDataSource { get; private set; }
        public AutoCompleteStringCollection ItemAndNonStockItemLookupAutoCompleteDataSource { get; private set; }
        public AutoCompleteStringCollection ItemAndNonStockItemAndProductLookupAutoCompleteDataSource { get; private set; }


        /// <summary>
        /// The item indexes are string-keyed ConcurrentDictionary instances, so one thread can look
        /// up entries while another adds or replaces them without an explicit lock. Each dictionary
        /// is a separate object, so finding a key in one index says nothing about whether it is in
        /// another.
        /// </summary>
        public ConcurrentDictionary<string, VMItem> BuyableItemsById { get; private set; }
        public ConcurrentDictionary<string, VMItem> BuyableItemsByCode { get; private set; }
        public ConcurrentDictionary<string, VMItem> BuyableItemsByName { get; private set; }


        public ConcurrentDictionary<string, VMItem> SellableItemsById { get; private set; }
        public ConcurrentDictionary<string, VMItem> SellableItemsByCode { get; private set; }
        public ConcurrentDictionary<string, VMItem> SellableItemsByName { get; private set; }
        public ConcurrentDictionary<string, VMItem> SellableItems { get; private set; }

        public ConcurrentDictionary<string, VMItem> SellableProductsById { get; private set; }
        public ConcurrentDictionary<string, VMItem> SellableProductsByCode { get; private set; }
        public ConcurrentDictionary<string, VMItem> SellableProductsByName { get; private set; }
        public ConcurrentDictionary<string, VMItem> SellableProducts { get; private set; }

        /// <summary>
        /// Each key maps to a list of combo entries. The concurrent dictionary guards only the
        /// mapping from key to list, not the List itself, so changing one list's contents from
        /// several threads at once needs its own locking.
        /// </summary>
        public ConcurrentDictionary<string, List<VMItemsCombo>> ItemsCombo { get; private set; }

        public ConcurrentDictionary<string, VMItem> AllSellableItemsAndProductsById { get; private set; }
        public ConcurrentDictionary<string, VMItem> AllSellableItemsAndProductsByCode { get; private set; }
        public ConcurrentDictionary<string, VMItem> AllSellableItemsAndProductsByName { get; private set; }
        public ConcurrentDictionary<string, VMItem> AllSellableItemsAndProductsByCodeAndName { get; private set; }
        public ConcurrentDictionary<string, VMItem> AllComposedItemsByBaseItemId { get; private set; }
    

    #endregion POSCache


        /// <summary>
        /// A plain Dictionary keyed by int, unlike the string-keyed concurrent indexes above. Its
        /// indexer throws KeyNotFoundException for an unknown id, so TryGetValue fits ids that may
        /// be absent.
        /// </summary>
        public Dictionary<int, VMLSTPaymentModes> PaymentTypes { get; private set; }

        #endregion Lookup Data Caches
    }
}
