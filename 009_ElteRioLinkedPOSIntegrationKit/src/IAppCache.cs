/*
 * Describes an in-memory cache of reference data and item lookups. It holds code/name lists for
 * statuses, organisation, payment and product classification, and the active discount, tax, coupon
 * and voucher definitions. It also holds string-keyed item dictionaries and autocomplete sources
 * for lookup text boxes. Almost every member is get-only, so consumers read whatever the
 * implementation fills, and IsAppExisting is the one member a caller can assign through this
 * interface.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS.IntegrationKit
{
  public interface IAppCache
  {
    bool IsAppExisting { get; set; }
    List<VMLSTLanguages> Languages { get; }
    List<VMCacheStrItem> Countries { get; }
    /// <summary>
    /// Countries is a list of VMCacheStrItem entries, while this map holds full VMLSTCountry
    /// records under a string key and can be read safely from several threads.
    /// </summary>
    ConcurrentDictionary<string, VMLSTCountry> CountriesByName { get; }
    /// <summary>
    /// Lists hold either VMCacheIntItem or VMCacheStrItem, and several categories, such as Banks
    /// and BanksStr, appear in both forms. Unlike the ConcurrentDictionary members, a List gives no
    /// thread-safety for writes made while other threads read.
    /// </summary>
    List<VMCacheIntItem> Genders { get; }
    List<VMCacheIntItem> Statuses { get; }
    List<VMCacheIntItem> LaybyStatuses { get; }
    List<VMCacheIntItem> AccountStatuses { get; }
    List<VMCacheIntItem> UserStatuses { get; }
    List<VMCacheIntItem> UserDesignations { get; }
    List<VMCacheIntItem> UserRoles { get; }
    List<VMCacheIntItem> OrgRegions { get; }
    List<VMCacheIntItem> OrgOffices { get; }
    List<VMCacheIntItem> OrgOfficeTypes { get; }
    List<VMCacheIntItem> Badges { get; }
    List<VMCacheIntItem> Banks { get; }
    List<VMCacheStrItem> BanksStr { get; }
    List<VMCacheIntItem> CreditCards { get; }
    List<VMCacheStrItem> CreditCardsStr { get; }
    List<VMCacheIntItem> DebitCards { get; }
    List<VMCacheStrItem> DebitCardsStr { get; }
    List<VMCacheIntItem> MobileMoneyProviders { get; }
    List<VMCacheStrItem> MobileMoneyProvidersStr { get; }
    List<VMCacheIntItem> EFTSources { get; }
    List<VMCacheStrItem> EFTSourcesStr { get; }
    List<VMCacheIntItem> IdentityTypes { get; }
    List<VMCacheIntItem> AppliesToItems { get; }
    List<VMCacheIntItem> AppliesToInvoices { get; }
    List<VMCacheIntItem> InvoiceDiscountConditions { get; }
    List<VMCacheIntItem> ItemConditions { get; }
    List<VMCacheIntItem> CustomerConditions { get; }
    List<VMCacheIntItem> VoucherConditions { get; }
    List<VMCacheIntItem> DiscountCouponApplyFrequencies { get; }
    List<VMCacheIntItem> DiscountDefinitionApplyFrequencies { get; }
    List<VMCacheIntItem> TaxDefinitionApplyFrequencies { get; }
    List<VMCacheIntItem> DiscountTypes { get; }
    List<VMCacheIntItem> TaxTypes { get; }
    List<VMCacheIntItem> GiftVoucherTypes { get; }
    List<VMCacheIntItem> DiscountCouponTypes { get; }
    List<VMCacheIntItem> UnitOfMeasures { get; }
    List<VMCacheIntItem> Departments { get; }
    List<VMCacheIntItem> Sections { get; }
    List<VMCacheIntItem> Categories { get; }
    List<VMCacheIntItem> SubCategories { get; }
    List<VMCacheIntItem> Brands { get; }
    List<VMCacheIntItem> Manufacturers { get; }
    List<VMCacheStrItem> PropertyValues { get; }
    List<VMCacheIntItem> RestaurantDepartments { get; }
    List<VMCacheIntItem> PaymentPeriodTypes { get; }
    List<VMProfitMarginDefinition> ProfitMarginDefinitions { get; }
    List<VMDiscountDefinitions> ItemDiscountDefinations { get; }
    /// <summary>
    /// Each special discount is a single definition rather than a list, so a caller gets one object
    /// for the percent form and one for the fixed form.
    /// </summary>
    VMDiscountDefinitions ItemSpecialDiscountPercentDefination { get; }
    VMDiscountDefinitions ItemSpecialDiscountFixedDefination { get; }
    List<VMDiscountDefinitions> CustomerDiscountDefinations { get; }
    List<VMDiscountDefinitions> CustomerItemDiscountDefinations { get; }
    List<VMDiscountDefinitions> InvoiceDiscountDefinations { get; }
    VMDiscountDefinitions InvoiceSpecialDiscountPercentDefination { get; }
    VMDiscountDefinitions InvoiceSpecialDiscountFixedDefination { get; }
    VMDiscountDefinitions LoyaltySpecialDiscountFixedDefination { get; }
    /// <summary>
    /// Built from the loyalty runtime settings on each read, so a changed setting counts at once.
    /// </summary>
    VMLoyaltyScheme LoyaltyScheme { get; }
    List<VMTaxDefinitions> ItemSaleTaxDefinations { get; }
    List<VMTaxDefinitions> InvoiceTaxDefinations { get; }
    List<VMDiscountCouponDefinitions> DiscountCouponDefinitions { get; }
    List<VMGiftVoucherDefinitions> GiftVoucherDefinations { get; }
    List<VMTaxDefinitions> ItemPurchaseTaxDefinations { get; }
    List<VMAccounts> ExpenseTypes { get; }
    /// <summary>
    /// These are four string-keyed maps over the same VMItem type. Id, code and name lookups each
    /// need their own map, and the interface does not state the key of SellableProducts.
    /// </summary>
    ConcurrentDictionary<string, VMItem> SellableProductsById { get; }
    ConcurrentDictionary<string, VMItem> SellableProductsByCode { get; }
    ConcurrentDictionary<string, VMItem> SellableProductsByName { get; }
    ConcurrentDictionary<string, VMItem> SellableProducts { get; }
    /// <summary>
    /// AutoCompleteStringCollection is a WinForms type, which ties this interface to
    /// System.Windows.Forms. Each of these can be assigned as a text box's
    /// AutoCompleteCustomSource.
    /// </summary>
    AutoCompleteStringCollection ItemLookupAutoCompleteDataSource { get; }
    AutoCompleteStringCollection ProductLookupAutoCompleteDataSource { get; }
    AutoCompleteStringCollection ItemAndNonStockItemLookupAutoCompleteDataSource { get; }
    AutoCompleteStringCollection ItemAndNonStockItemAndProductLookupAutoCompleteDataSource { get; }
    /// <summary>
    /// Buyable items are kept in maps separate from the sellable ones, so being present in one set
    /// says nothing about the other.
    /// </summary>
    ConcurrentDictionary<string, VMItem> BuyableItemsById { get; }
    ConcurrentDictionary<string, VMItem> BuyableItemsByCode { get; }
    ConcurrentDictionary<string, VMItem> BuyableItemsByName { get; }
    ConcurrentDictionary<string, VMItem> SellableItemsById { get; }
    ConcurrentDictionary<string, VMItem> SellableItemsByCode { get; }
    ConcurrentDictionary<string, VMItem> SellableItemsByName { get; }
    ConcurrentDictionary<string, VMItem> SellableItems { get; }
    /// <summary>
    /// This map holds a list of VMItemsCombo entries under each string key, unlike the other item
    /// maps, which hold one VMItem per key.
    /// </summary>
    ConcurrentDictionary<string, List<VMItemsCombo>> ItemsCombo { get; }
    ConcurrentDictionary<string, VMItem> AllSellableItemsAndProductsById { get; }
    ConcurrentDictionary<string, VMItem> AllSellableItemsAndProductsByCode { get; }
    ConcurrentDictionary<string, VMItem> AllSellableItemsAndProductsByName { get; }
    ConcurrentDictionary<string, VMItem> AllSellableItemsAndProductsByCodeAndName { get; }
    /// <summary>
    /// With one VMItem per key, this map can hold at most one composed item for each base item id.
    /// </summary>
    ConcurrentDictionary<string, VMItem> AllComposedItemsByBaseItemId { get; }
    /// <summary>
    /// This is a plain Dictionary keyed by int, not a ConcurrentDictionary like the item maps, so
    /// writes made while other threads read are not thread-safe.
    /// </summary>
    Dictionary<int, VMLSTPaymentModes> PaymentTypes { get; }
  }
}
