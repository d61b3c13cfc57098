/*
 * Extension helpers for the point-of-sale context: discount filter options are filled from stored
 * name and JSON value rows and then tested against an item, schedule windows and week-based day
 * offsets are computed, and purchase auto-order lines are built from item, stock, sales and order
 * figures fetched through CClientContext.Current.LinkedPOS. LoadRuntimeSettings reads many named
 * settings through the same service into the static CRuntimeSettings and copies the Clothing
 * ruleset into CRulesets; values there keep their previous contents until it runs, and
 * WeighingScaleBarcodeContains is loaded before the decimal-digit settings that branch on it.
 * Language-text rows carrying an item's name are built for both the view model and the database
 * entity.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace ElteRio.LinkedPOS.AppContext
{
    public static class AppContextExtensionMethods
    {

        /// <summary>
        /// Fills the options from rows whose DiscountDefinitionPropertyName matches a fixed key,
        /// ignoring case. Only the first match per key is used, and a row with a blank value is
        /// skipped, so that property keeps whatever it held. Category, subcategory, brand and
        /// manufacturer values deserialize with int keys, the others with string keys. A null or
        /// empty list returns the options untouched. When a row does match, the options object must
        /// be non-null, and text that is not a JSON object of the right shape makes JsonConvert
        /// throw. The same instance is returned.
        /// </summary>
        public static CDiscountAdvancedOptions CompileDiscountDefinitionProperties(this CDiscountAdvancedOptions _DiscountAdvancedOptions, List<DiscountDefinitionProperties> discDefnPropList)
        {
            // The ?. makes a null list compare as null, and null > 0 is false, so a null list and
            // an empty list both skip every lookup.
            if (discDefnPropList?.Count > 0)
            {
                DiscountDefinitionProperties objDiscountDefintionProperty = null;

                // For ItemCategories
                objDiscountDefintionProperty = discDefnPropList.FirstOrDefault(ddp => string.Compare(ddp.DiscountDefinitionPropertyName, "ItemCategories", true) == 0);
                if (objDiscountDefintionProperty != null && !string.IsNullOrWhiteSpace(objDiscountDefintionProperty.DiscountDefinitionPropertyValu))
                {
                    // JSON object keys are text and Newtonsoft converts them to int here, so
                    // {"12":"Shoes"} becomes a dictionary with key 12; a key that is not an
                    // integer makes the call throw.
                    _DiscountAdvancedOptions.ItemCategories = JsonConvert.DeserializeObject<Dictionary<int, string>>(objDiscountDefintionProperty.DiscountDefinitionPropertyValu);
                }

                // For ItemSubCategories
                objDiscountDefintionProperty = discDefnPropList.FirstOrDefault(ddp => string.Compare(ddp.DiscountDefinitionPropertyName, "ItemSubCategories", true) == 0);
                if (objDiscountDefintionProperty != null && !string.IsNullOrWhiteSpace(objDiscountDefintionProperty.DiscountDefinitionPropertyValu))
                {
                    _DiscountAdvancedOptions.ItemSubCategories = JsonConvert.DeserializeObject<Dictionary<int, string>>(objDiscountDefintionProperty.DiscountDefinitionPropertyValu);
                }

                // For ItemBrands
                objDiscountDefintionProperty = discDefnPropList.FirstOrDefault(ddp => string.Compare(ddp.DiscountDefinitionPropertyName, "ItemBrands", true) == 0);
                if (objDiscountDefintionProperty != null && !string.IsNullOrWhiteSpace(objDiscountDefintionProperty.DiscountDefinitionPropertyValu))
                {
                    _DiscountAdvancedOptions.ItemBrands = JsonConvert.DeserializeObject<Dictionary<int, string>>(objDiscountDefintionProperty.DiscountDefinitionPropertyValu);
                }

                // For ItemManufacturers
                objDiscountDefintionProperty = discDefnPropList.FirstOrDefault(ddp => string.Compare(ddp.DiscountDefinitionPropertyName, "ItemManufacturers", true) == 0);
                if (objDiscountDefintionProperty != null && !string.IsNullOrWhiteSpace(objDiscountDefintionProperty.DiscountDefinitionPropertyValu))
                {
                    _DiscountAdvancedOptions.ItemManufacturers = JsonConvert.DeserializeObject<Dictionary<int, string>>(objDiscountDefintionProperty.DiscountDefinitionPropertyValu);
                }

                // For ItemColors
                objDiscountDefintionProperty = discDefnPropList.FirstOrDefault(ddp => string.Compare(ddp.DiscountDefinitionPropertyName, "ItemColors", true) == 0);
                if (objDiscountDefintionProperty != null && !string.IsNullOrWhiteSpace(objDiscountDefintionProperty.DiscountDefinitionPropertyValu))
                {
                    // From here on the keys stay strings, so {"Red":"Red"} keeps key Red. Lookups
                    // later compare an item's text against these keys with the default comparer
                    // JsonConvert gives the dictionary, which is case-sensitive.
                    _DiscountAdvancedOptions.ItemColors = JsonConvert.DeserializeObject<Dictionary<string, string>>(objDiscountDefintionProperty.DiscountDefinitionPropertyValu);
                }

                // For ItemSizes
                objDiscountDefintionProperty = discDefnPropList.FirstOrDefault(ddp => string.Compare(ddp.DiscountDefinitionPropertyName, "ItemSizes", true) == 0);
                if (objDiscountDefintionProperty != null && !string.IsNullOrWhiteSpace(objDiscountDefintionProperty.DiscountDefinitionPropertyValu))
                {
                    _DiscountAdvancedOptions.ItemSizes = JsonConvert.DeserializeObject<Dictionary<string, string>>(objDiscountDefintionProperty.DiscountDefinitionPropertyValu);
                }

                // For ForGenderGroup
                objDiscountDefintionProperty = discDefnPropList.FirstOrDefault(ddp => string.Compare(ddp.DiscountDefinitionPropertyName, "ForGenderGroup", true) == 0);
                if (objDiscountDefintionProperty != null && !string.IsNullOrWhiteSpace(objDiscountDefintionProperty.DiscountDefinitionPropertyValu))
                {
                    _DiscountAdvancedOptions.ForGenderGroup = JsonConvert.DeserializeObject<Dictionary<string, string>>(objDiscountDefintionProperty.DiscountDefinitionPropertyValu);
                }

                // For ForAgeGroup
                objDiscountDefintionProperty = discDefnPropList.FirstOrDefault(ddp => string.Compare(ddp.DiscountDefinitionPropertyName, "ForAgeGroup", true) == 0);
                if (objDiscountDefintionProperty != null && !string.IsNullOrWhiteSpace(objDiscountDefintionProperty.DiscountDefinitionPropertyValu))
                {
                    _DiscountAdvancedOptions.ForAgeGroup = JsonConvert.DeserializeObject<Dictionary<string, string>>(objDiscountDefintionProperty.DiscountDefinitionPropertyValu);
                }

                // For ForSeason
                objDiscountDefintionProperty = discDefnPropList.FirstOrDefault(ddp => string.Compare(ddp.DiscountDefinitionPropertyName, "ForSeason", true) == 0);
                if (objDiscountDefintionProperty != null && !string.IsNullOrWhiteSpace(objDiscountDefintionProperty.DiscountDefinitionPropertyValu))
                {
                    _DiscountAdvancedOptions.ForSeason = JsonConvert.DeserializeObject<Dictionary<string, string>>(objDiscountDefintionProperty.DiscountDefinitionPropertyValu);
                }

                // For QualityGroup
                objDiscountDefintionProperty = discDefnPropList.FirstOrDefault(ddp => string.Compare(ddp.DiscountDefinitionPropertyName, "QualityGroup", true) == 0);
                if (objDiscountDefintionProperty != null && !string.IsNullOrWhiteSpace(objDiscountDefintionProperty.DiscountDefinitionPropertyValu))
                {
                    _DiscountAdvancedOptions.QualityGroup = JsonConvert.DeserializeObject<Dictionary<string, string>>(objDiscountDefintionProperty.DiscountDefinitionPropertyValu);
                }

                // For ItemRack
                objDiscountDefintionProperty = discDefnPropList.FirstOrDefault(ddp => string.Compare(ddp.DiscountDefinitionPropertyName, "ItemRack", true) == 0);
                if (objDiscountDefintionProperty != null && !string.IsNullOrWhiteSpace(objDiscountDefintionProperty.DiscountDefinitionPropertyValu))
                {
                    _DiscountAdvancedOptions.ItemRack = JsonConvert.DeserializeObject<Dictionary<string, string>>(objDiscountDefintionProperty.DiscountDefinitionPropertyValu);
                }

                // For Property1
                objDiscountDefintionProperty = discDefnPropList.FirstOrDefault(ddp => string.Compare(ddp.DiscountDefinitionPropertyName, "Property1", true) == 0);
                if (objDiscountDefintionProperty != null && !string.IsNullOrWhiteSpace(objDiscountDefintionProperty.DiscountDefinitionPropertyValu))
                {
                    // Property1 to Property3 follow the same string-keyed pattern and are matched
                    // against the item's Property1 to Property3 text.
                    _DiscountAdvancedOptions.Property1 = JsonConvert.DeserializeObject<Dictionary<string, string>>(objDiscountDefintionProperty.DiscountDefinitionPropertyValu);
                }

                // For Property2
                objDiscountDefintionProperty = discDefnPropList.FirstOrDefault(ddp => string.Compare(ddp.DiscountDefinitionPropertyName, "Property2", true) == 0);
                if (objDiscountDefintionProperty != null && !string.IsNullOrWhiteSpace(objDiscountDefintionProperty.DiscountDefinitionPropertyValu))
                {
                    _DiscountAdvancedOptions.Property2 = JsonConvert.DeserializeObject<Dictionary<string, string>>(objDiscountDefintionProperty.DiscountDefinitionPropertyValu);
                }

                // For Property3
                objDiscountDefintionProperty = discDefnPropList.FirstOrDefault(ddp => string.Compare(ddp.DiscountDefinitionPropertyName, "Property3", true) == 0);
                if (objDiscountDefintionProperty != null && !string.IsNullOrWhiteSpace(objDiscountDefintionProperty.DiscountDefinitionPropertyValu))
                {
                    _DiscountAdvancedOptions.Property3 = JsonConvert.DeserializeObject<Dictionary<string, string>>(objDiscountDefintionProperty.DiscountDefinitionPropertyValu);
                }
            }

            return _DiscountAdvancedOptions;
        }


        /// <summary>
        /// Decides whether an item passes every filter that is set on the options. Each non-empty
        /// filter records one pass or fail entry, and the result is true only when at least one
        /// entry exists and none failed. A filter whose dictionary is null or empty adds nothing,
        /// so options with no filters at all give false, as does a null options object or a null
        /// item.
        /// </summary>
        public static bool IsDiscountAdvancedRuleApplicable(this CDiscountAdvancedOptions _DiscountAdvancedOptions, VMItem _Item)
        {
            if (_DiscountAdvancedOptions == null || _Item == null) return false;

            // Maps filter name to outcome; each name holds at most one entry, and only whether any
            // value is false matters at the end.
            Dictionary<string, bool> dicDiscountAdvancedApplicationResult = new Dictionary<string, bool>();

            // For Item Categories
            if (_DiscountAdvancedOptions.ItemCategories?.Count > 0)
            {
                // Int-keyed filters are skipped, not failed, when the item has no id of that kind:
                // an item without CategoryIdFK adds no entry for a category filter and so does not
                // fail it.
                if (_Item.CategoryIdFK.HasValue)
                {
                    // Example: with ItemCategories holding keys 3 and 7, an item whose
                    // CategoryIdFK is 7 records true and one with 5 records false.
                    dicDiscountAdvancedApplicationResult["ItemCategories"] = _DiscountAdvancedOptions.ItemCategories.ContainsKey(_Item.CategoryIdFK.Value);
                }
            }

            // For Item SubCategories
            if (_DiscountAdvancedOptions.ItemSubCategories?.Count > 0)
            {
                if (_Item.SubCategoryIdFK.HasValue)
                {
                    dicDiscountAdvancedApplicationResult["ItemSubCategories"] = _DiscountAdvancedOptions.ItemSubCategories.ContainsKey(_Item.SubCategoryIdFK.Value);
                }
            }

            // For Item Brands
            if (_DiscountAdvancedOptions.ItemBrands?.Count > 0)
            {
                if (_Item.BrandIdFK.HasValue)
                {
                    dicDiscountAdvancedApplicationResult["ItemBrands"] = _DiscountAdvancedOptions.ItemBrands.ContainsKey(_Item.BrandIdFK.Value);
                }
            }

            // For Item Manufacturers
            if (_DiscountAdvancedOptions.ItemManufacturers?.Count > 0)
            {
                if (_Item.ManufacturerIdFK.HasValue)
                {
                    dicDiscountAdvancedApplicationResult["ItemManufacturers"] = _DiscountAdvancedOptions.ItemManufacturers.ContainsKey(_Item.ManufacturerIdFK.Value);
                }
            }

            // For ItemSizes
            if (_DiscountAdvancedOptions.ItemSizes?.Count > 0)
            {
                // String-keyed filters treat a blank item value as a failure, unlike the int-keyed
                // ones above. A non-blank value must match a key exactly, so size M does not match
                // key m under a default comparer.
                dicDiscountAdvancedApplicationResult["ItemSizes"] = !(string.IsNullOrWhiteSpace(_Item.ItemSize)) && _DiscountAdvancedOptions.ItemSizes.ContainsKey(_Item.ItemSize);
            }

            // For ItemColors
            if (_DiscountAdvancedOptions.ItemColors?.Count > 0)
            {
                dicDiscountAdvancedApplicationResult["ItemColors"] = !(string.IsNullOrWhiteSpace(_Item.ItemColor)) && _DiscountAdvancedOptions.ItemColors.ContainsKey(_Item.ItemColor);
            }

            // For Gender
            if (_DiscountAdvancedOptions.ForGenderGroup?.Count > 0)
            {
                dicDiscountAdvancedApplicationResult["ForGenderGroup"] = !(string.IsNullOrWhiteSpace(_Item.ForGenderGroup)) && _DiscountAdvancedOptions.ForGenderGroup.ContainsKey(_Item.ForGenderGroup);
            }

            // For Age Range
            if (_DiscountAdvancedOptions.ForAgeGroup?.Count > 0)
            {
                dicDiscountAdvancedApplicationResult["ForAgeGroup"] = !(string.IsNullOrWhiteSpace(_Item.ForAgeGroup)) && _DiscountAdvancedOptions.ForAgeGroup.ContainsKey(_Item.ForAgeGroup);
            }

            // For Season
            if (_DiscountAdvancedOptions.ForSeason?.Count > 0)
            {
                dicDiscountAdvancedApplicationResult["ForSeason"] = !(string.IsNullOrWhiteSpace(_Item.ForSeason)) && _DiscountAdvancedOptions.ForSeason.ContainsKey(_Item.ForSeason);
            }

            // For Quality
            if (_DiscountAdvancedOptions.QualityGroup?.Count > 0)
            {
                dicDiscountAdvancedApplicationResult["QualityGroup"] = !(string.IsNullOrWhiteSpace(_Item.QualityGroup)) && _DiscountAdvancedOptions.QualityGroup.ContainsKey(_Item.QualityGroup);
            }

            // For Item Rack
            if (_DiscountAdvancedOptions.ItemRack?.Count > 0)
            {
                dicDiscountAdvancedApplicationResult["ItemRack"] = !(string.IsNullOrWhiteSpace(_Item.ItemRack)) && _DiscountAdvancedOptions.ItemRack.ContainsKey(_Item.ItemRack);
            }

            // For Property1
            if (_DiscountAdvancedOptions.Property1?.Count > 0)
            {
                dicDiscountAdvancedApplicationResult["Property1"] = !(string.IsNullOrWhiteSpace(_Item.Property1)) && _DiscountAdvancedOptions.Property1.ContainsKey(_Item.Property1);
            }

            // For Property2
            if (_DiscountAdvancedOptions.Property2?.Count > 0)
            {
                dicDiscountAdvancedApplicationResult["Property2"] = !(string.IsNullOrWhiteSpace(_Item.Property2)) && _DiscountAdvancedOptions.Property2.ContainsKey(_Item.Property2);
            }

            // For Property3
            if (_DiscountAdvancedOptions.Property3?.Count > 0)
            {
                dicDiscountAdvancedApplicationResult["Property3"] = !(string.IsNullOrWhiteSpace(_Item.Property3)) && _DiscountAdvancedOptions.Property3.ContainsKey(_Item.Property3);
            }

            // For DiscountEntities
            if (_DiscountAdvancedOptions.DiscountEntities?.Count > 0)
            {
                // DiscountEntities is not filled by CompileDiscountDefinitionProperties; it
                // matches the item's primary key against the dictionary keys, and a blank ItemIdPK
                // fails the filter.
                dicDiscountAdvancedApplicationResult["DiscountEntities"] = !(string.IsNullOrWhiteSpace(_Item.ItemIdPK)) && _DiscountAdvancedOptions.DiscountEntities.ContainsKey(_Item.ItemIdPK);
            }

            // Applicable only if at least one condition was evaluated and none failed
            if (dicDiscountAdvancedApplicationResult.Count > 0 && !(dicDiscountAdvancedApplicationResult.ContainsValue(false)))
            {
                // Example: entries ItemCategories true and ItemBrands true reach here; adding
                // ItemColors false would send the call to the false return instead.
                return true;
            }
            return false;
        }


        /// <summary>
        /// Inclusive: a start equal to dtCurrent already counts as reached. Only full date and time
        /// are compared, with no weekday or time-of-day test.
        /// </summary>
        public static bool IsStartDateReached(this DateTime dtCurrent, DateTime dtStart)
        {
            if (dtCurrent >= dtStart)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Accepts dtCurrent only when three tests pass in order: its weekday flag is on, it lies
        /// between dtStart and dtEnd as full date-times, and its time of day lies between the
        /// time-of-day parts of dtStart and dtEnd. The last test means a rule running from a start
        /// day at 09:00 to an end day at 17:30 is active only from 09:00 to 17:30 on each enabled
        /// day inside that span, not around the clock.
        /// </summary>
        public static bool IsDateTimeInRange(this DateTime dtCurrent, DateTime dtStart, DateTime dtEnd, bool sundayOn, bool mondayOn, bool tuesdayOn, bool wednesdayOn, bool thursdayOn, bool fridayOn, bool saturdayOn)
        {
            switch (dtCurrent.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    if (!sundayOn)
                        return false;
                    break;
                case DayOfWeek.Monday:
                    if (!mondayOn) return false;
                    break;

                case DayOfWeek.Tuesday:
                    if (!tuesdayOn) return false;
                    break;

                case DayOfWeek.Wednesday:
                    if (!wednesdayOn) return false;
                    break;

                case DayOfWeek.Thursday:
                    if (!thursdayOn) return false;
                    break;

                case DayOfWeek.Friday:
                    if (!fridayOn) return false;
                    break;

                case DayOfWeek.Saturday:
                    if (!saturdayOn) return false;
                    break;
            }

            // Inclusive outer bounds on the full date and time: dtCurrent equal to dtEnd is still
            // accepted here.
            if (dtCurrent < dtStart) return false;
            if (dtCurrent > dtEnd) return false;

            // Rebuilds the start and end times of day on dtCurrent's calendar day. Sub-second
            // parts are dropped, so with an end of 17:30:00 a current time of 17:30:00.4 is
            // already past dtEndHour.
            DateTime dtStartHour = new DateTime(dtCurrent.Year, dtCurrent.Month, dtCurrent.Day, dtStart.Hour, dtStart.Minute, dtStart.Second);
            DateTime dtEndHour = new DateTime(dtCurrent.Year, dtCurrent.Month, dtCurrent.Day, dtEnd.Hour, dtEnd.Minute, dtEnd.Second);
            // Both times fall on the same day, so a window whose start time of day is later than
            // its end time, such as 22:00 to 02:00, matches no moment. Example: start 09:00, end
            // 17:30, current Tuesday 18:05 with TuesdayOn set and inside the date span gives false
            // here.
            if (dtCurrent < dtStartHour || dtCurrent > dtEndHour) return false;

            return true;
        }


        /// <summary>
        /// Builds one purchase auto-order line for an item: identity and price come from the item,
        /// then stock, average sales, demanded order and received quantities are fetched for the
        /// stock-holding item and combined into ProposedQuantity. A null item returns null without
        /// any service call; _PurchaseAutoOrder must be non-null because its id is read while
        /// building the line.
        /// </summary>
        public static PurchaseAutoOrderItems ToPurchaseAutoOrderItems(this Items doItem, PurchaseAutoOrders _PurchaseAutoOrder)
        {
            PurchaseAutoOrderItems doNewItem = null;
            if (doItem != null)
            {
                // A fresh GUID string is the line id on each call. The international code is used
                // when it isn't blank, else the internal code. new Decimal(0, 0, 0, false, 1) is
                // zero with one decimal place, 0.0, the starting value for every figure filled in
                // below.
                doNewItem = new PurchaseAutoOrderItems
                {
                    PurchaseAutoOrderItemIdPK = Guid.NewGuid().ToString(),
                    PurchaseAutoOrderIdFK = _PurchaseAutoOrder.PurchaseAutoOrderIdPK,
                    ItemIdFK = doItem.ItemIdPK,
                    ItemCode = (!(string.IsNullOrWhiteSpace(doItem.InternationalItemCode))) ? doItem.InternationalItemCode : doItem.InternalItemCode,
                    ItemName = doItem.ItemName,
                    PriceNetPerUnit = doItem.SellingPricePerUnit,
                    AverageSale = new Decimal(0, 0, 0, false, 1),
                    MinimumStock = new Decimal(0, 0, 0, false, 1),
                    AvailableStock = new Decimal(0, 0, 0, false, 1),
                    PendingOrderQuantity = new Decimal(0, 0, 0, false, 1),
                    ProposedQuantity = new Decimal(0, 0, 0, false, 1),
                    IncrementSize = doItem.DefaultPurchaseQuantity,
                    PendingQuantity = new Decimal(0, 0, 0, false, 1),
                };

                VMItem objItem = null;
                VMItem objBaseItem = null;
                // Starts as the item itself; a composed item redirects the lookups to its base
                // item, and composedQtyFactor counts how many base units one item holds.
                String strOrignalItemIdPK = doItem.ItemIdPK;
                Decimal composedQtyFactor = 1.0m;
                // Resolves at most two levels: item to base, and, if the base is itself composed,
                // to the base's base with the two quantities multiplied. Example: a case holding 4
                // packs, each pack holding 6 units, looks up the unit item with factor 24.
                if (doItem.IsComposedItem)
                {
                    strOrignalItemIdPK = doItem.BaseItemIdFK;
                    composedQtyFactor = doItem.BaseItemQuantity;
                    CClientContext.Current.LinkedPOS.GetItemOnly(strOrignalItemIdPK, ref objBaseItem);
                    // If GetItemOnly leaves objBaseItem null, the first-level base id and factor
                    // stay in use.
                    if (objBaseItem != null && objBaseItem.IsComposedItem)
                    {
                        strOrignalItemIdPK = objBaseItem.BaseItemIdFK;
                        composedQtyFactor = doItem.BaseItemQuantity * objBaseItem.BaseItemQuantity;
                    }
                }

                // Stock is read for the current user's office and the resolved item id, not
                // necessarily the item passed in.
                CClientContext.Current.LinkedPOS.GetItemStock(CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice, strOrignalItemIdPK, ref objItem);
                // When no stock record comes back, UnitAvailableStock and ComposedAvailableStock
                // are not set here and AvailableStock stays 0.0.
                if (objItem != null)
                {
                    // A missing stock figure counts as 0.0. UnitAvailableStock keeps the count for
                    // the resolved item; AvailableStock is then converted into units of this item.
                    doNewItem.UnitAvailableStock = (objItem.StockAvailable.HasValue) ? objItem.StockAvailable.Value : new Decimal(0, 0, 0, false, 1);
                    doNewItem.AvailableStock = doNewItem.UnitAvailableStock;
                    // A zero or negative factor skips the division, leaving AvailableStock equal
                    // to the unconverted stock.
                    if (composedQtyFactor > 0)
                    {
                        // Example: 50 units with factor 6 give 8.33 when
                        // CLocale.DigitsAfterDecimalInQuantity is 2; Math.Round on a decimal
                        // rounds midpoints to even by default.
                        doNewItem.AvailableStock = Math.Round((doNewItem.UnitAvailableStock / composedQtyFactor), CLocale.DigitsAfterDecimalInQuantity);
                    }
                    doNewItem.ComposedAvailableStock = doNewItem.AvailableStock;
                }

                //Average Sale Calculation
                if (_PurchaseAutoOrder.PeriodToCover > 0)
                {
                    // The period handed to the lookup is PeriodToAdjust. When PeriodToCover is not
                    // positive, AverageSale stays 0.0, so the coverage term in ProposedQuantity is
                    // zero.
                    Decimal objAverageSale = 0;
                    CClientContext.Current.LinkedPOS.GetItemAverageSale(strOrignalItemIdPK, _PurchaseAutoOrder.PeriodToAdjust, ref objAverageSale);
                    doNewItem.AverageSale = objAverageSale;
                }

                //Average Sale Calculation
                if (_PurchaseAutoOrder.PeriodToAdjust > 0)
                {
                    // Stored separately as AverageSaleToAdjust, which the ProposedQuantity formula
                    // below does not use.
                    Decimal objAverageSale = 0;
                    CClientContext.Current.LinkedPOS.GetItemAverageSale(strOrignalItemIdPK, _PurchaseAutoOrder.PeriodToAdjust, ref objAverageSale);

                    doNewItem.AverageSaleToAdjust = objAverageSale;
                }

                // Demanded and received quantities are fetched for the resolved id, like the stock
                // figure, rather than for the item passed in.
                Decimal currentDemandedOrderQty = 0;
                CClientContext.Current.LinkedPOS.GetItemDemandedPurchaseOrderQuantity(strOrignalItemIdPK, ref currentDemandedOrderQty);
                doNewItem.DemandedPurchaseOrderQuantity = currentDemandedOrderQty;

                decimal currentReceivedQty = 0;
                CClientContext.Current.LinkedPOS.GetItemReceivedGRNQuantity(strOrignalItemIdPK, ref currentReceivedQty);
                doNewItem.ReceivedGRNQuantity = currentReceivedQty;

                // Outstanding quantity is what was ordered but not yet received: 20 demanded and
                // 15 received leave 5 pending.
                doNewItem.PendingOrderQuantity = doNewItem.DemandedPurchaseOrderQuantity - doNewItem.ReceivedGRNQuantity;
                // Example: AverageSale 3, PeriodToCover 10, AvailableStock 8 and 5 pending give 3
                // × 10 − 8 − 5 = 17.
                doNewItem.ProposedQuantity = (doNewItem.AverageSale * _PurchaseAutoOrder.PeriodToCover) - (doNewItem.AvailableStock) - (doNewItem.PendingOrderQuantity);
                // A negative proposal, where stock and pending orders already exceed the expected
                // sales, is clamped to zero.
                if (doNewItem.ProposedQuantity < 0)
                    doNewItem.ProposedQuantity = 0;

                // Converts a positive proposal using only the item's own BaseItemQuantity, not the
                // two-level factor, and without rounding: 17 with BaseItemQuantity 6 gives
                // 2.8333…. The test looks at BaseItemIdFK rather than IsComposedItem.
                if (doNewItem.ProposedQuantity > 0 && !string.IsNullOrWhiteSpace(doItem.BaseItemIdFK) && doItem.BaseItemQuantity > 0)
                    doNewItem.ProposedQuantity = doNewItem.ProposedQuantity / doItem.BaseItemQuantity;
            }
            return doNewItem;
        }


        /// <summary>
        /// Loads each runtime setting by key through GetSettings and stores the converted value on
        /// the static CRuntimeSettings. A key is applied only when the call returns
        /// enReturnCode.Success; otherwise the property keeps the value it already had. One
        /// VMSettings object is reused for every key, with SettingValue cleared before each call so
        /// a conversion never sees the previous key's text if a call leaves it untouched. Values
        /// pass through CTypeHelper with a per-key default, and the method ends by applying the
        /// Clothing ruleset.
        /// </summary>
        public static void LoadRuntimeSettings()
        {
            VMSettings objVMSettings = new VMSettings();
            objVMSettings.SettingValue = String.Empty;

            if (CClientContext.Current.LinkedPOS.GetSettings("IsFirstRunStepCompleted", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.IsFirstRunStepCompleted = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("CurrencyISOCode", ref objVMSettings) == enReturnCode.Success)
            {
                // IsNullOrEmpty, not IsNullOrWhiteSpace: an empty stored value falls back to GBP,
                // but whitespace is kept as the code. The fallback only applies when the key is
                // found; a missing key leaves the previous CurrencyISOCode.
                CRuntimeSettings.CurrencyISOCode = (!string.IsNullOrEmpty(objVMSettings.SettingValue)) ? objVMSettings.SettingValue : "GBP";
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("CurrencySymbol", ref objVMSettings) == enReturnCode.Success)
            {
                // The three currency values fall back independently, so a stored ISO code with an
                // empty symbol still yields the £ symbol.
                CRuntimeSettings.CurrencySymbol = (!string.IsNullOrEmpty(objVMSettings.SettingValue)) ? objVMSettings.SettingValue : "£";
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("CurrencyName", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.CurrencyName = (!string.IsNullOrEmpty(objVMSettings.SettingValue)) ? objVMSettings.SettingValue : "United Kingdom Pound";
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("RestuOrdersHistoryEnabled", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.RestuOrdersHistoryEnabled = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            // This reset serves the first read of the invoice region below.
            objVMSettings.SettingValue = String.Empty;

            #region <Invoice Sales Settings>
            // Invoice display flags. Business name, address, phone and mobile default to true;
            // logo, currency, tax information, additional information and invoice number on top
            // default to false.
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowLogoOnInvoices", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowLogoOnInvoices = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowBusinessNameOnInvoices", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowBusinessNameOnInvoices = CTypeHelper.ToBoolean(objVMSettings.SettingValue, true).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowBusinessAddressOnInvoices", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowBusinessAddressOnInvoices = CTypeHelper.ToBoolean(objVMSettings.SettingValue, true).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowBusinessPhoneOnInvoices", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowBusinessPhoneOnInvoices = CTypeHelper.ToBoolean(objVMSettings.SettingValue, true).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowBusinessMobileOnInvoices", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowBusinessMobileOnInvoices = CTypeHelper.ToBoolean(objVMSettings.SettingValue, true).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowCurrencyOnInvoices", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowCurrencyOnInvoices = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowTaxInformation", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowTaxInformation = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("DisplayTaxInformation", ref objVMSettings) == enReturnCode.Success)
            {
                // Text settings go through ToStr: the tax line gets a fixed default text, while
                // AdditionalInformation below defaults to an empty string.
                CRuntimeSettings.DisplayTaxInformation = CTypeHelper.ToStr(objVMSettings.SettingValue, "VAT/GST ID: 0000000000000000");
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowAdditionalInformation", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowAdditionalInformation = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("AdditionalInformation", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.AdditionalInformation = CTypeHelper.ToStr(objVMSettings.SettingValue, "");
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowInvoiceNumberOnTop", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowInvoiceNumberOnTop = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }
            #endregion


            #region <Tax Bands Information/>
            objVMSettings.SettingValue = String.Empty;
            // This region also carries ShowMultiplePaymentDetails, which is not a tax band
            // setting.
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowTaxSlabsSummary", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowTaxSlabsSummary = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowMultiplePaymentDetails", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowMultiplePaymentDetails = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }
            #endregion


            #region <Local Currency>
            objVMSettings.SettingValue = String.Empty;
            // ShowForeignCurrencies is a separate key from EnableForeignCurrencies, which is read
            // near the end of the method.
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowForeignCurrencies", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowForeignCurrencies = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }
            #endregion


            #region <Reports/>
            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowLogoOnReports", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowLogoOnReports = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }
            #endregion


            #region <Sales Terminal Settings>
            objVMSettings.SettingValue = String.Empty;
            // This region runs past the sales terminal keys into invoice, loyalty, SMS, sign-in
            // and restaurant lock keys. MergeSameItemsInSaleOrder and ForceRegisterStartEndOfDay
            // default to true, EnableRegisterStartEndOfDay to false.
            if (CClientContext.Current.LinkedPOS.GetSettings("MergeSameItemsInSaleOrder", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.MergeSameItemsInSaleOrder = CTypeHelper.ToBoolean(objVMSettings.SettingValue, true).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("EnableRegisterStartEndOfDay", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.EnableRegisterStartEndOfDay = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ForceRegisterStartEndOfDay", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ForceRegisterStartEndOfDay = CTypeHelper.ToBoolean(objVMSettings.SettingValue, true).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            // Weighing-scale barcode layout: enabled flag, prefix, item code length, what the
            // embedded number holds, and where that number starts.
            if (CClientContext.Current.LinkedPOS.GetSettings("IsWeighingScaleBarcodesEnabled", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.IsWeighingScaleBarcodesEnabled = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("WeighingScaleBarcodePrefix", ref objVMSettings) == enReturnCode.Success)
            {
                // The prefix is kept as text with default 20, so a stored prefix with leading
                // zeros is not turned into a number.
                CRuntimeSettings.WeighingScaleBarcodePrefix = CTypeHelper.ToStr(objVMSettings.SettingValue, "20");
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("WeighingScaleBarcodeItemCodeLength", ref objVMSettings) == enReturnCode.Success)
            {
                // The item code length default is 4; the start position read below defaults to 7.
                CRuntimeSettings.WeighingScaleBarcodeItemCodeLength = CTypeHelper.ToInt32(objVMSettings.SettingValue, 4).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("WeighingScaleBarcodeContains", ref objVMSettings) == enReturnCode.Success)
            {
                // Cast back to the enum type from ToEnum, with Price as the default. This value
                // must be loaded before the decimal-digit block below, which branches on it.
                CRuntimeSettings.WeighingScaleBarcodeContains = (enWeighingScaleBarcodeContains)CTypeHelper.ToEnum(objVMSettings.SettingValue, typeof(enWeighingScaleBarcodeContains), enWeighingScaleBarcodeContains.Price);
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("WeighingScaleBarcodePriceOrQuantityStartPosition", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.WeighingScaleBarcodePriceOrQuantityStartPosition = CTypeHelper.ToInt32(objVMSettings.SettingValue, 7).Value;
            }


            // Two layouts for decimal digits. If the price-digits key exists, price and quantity
            // digits are read from their own keys with default 2 each; existence is tested on the
            // price key only, and a missing quantity key just leaves that value unchanged.
            if (CClientContext.Current.LinkedPOS.IsSettingExists("WeighingBarcodeDigitsAfterDecimalInPrice") == enReturnCode.Success)
            {
                objVMSettings.SettingValue = String.Empty;
                if (CClientContext.Current.LinkedPOS.GetSettings("WeighingBarcodeDigitsAfterDecimalInPrice", ref objVMSettings) == enReturnCode.Success)
                {
                    CRuntimeSettings.WeighingBarcodeDigitsAfterDecimalInPrice = CTypeHelper.ToInt32(objVMSettings.SettingValue, 2).Value;
                }

                objVMSettings.SettingValue = String.Empty;
                if (CClientContext.Current.LinkedPOS.GetSettings("WeighingBarcodeDigitsAfterDecimalInQuantity", ref objVMSettings) == enReturnCode.Success)
                {
                    CRuntimeSettings.WeighingBarcodeDigitsAfterDecimalInQuantity = CTypeHelper.ToInt32(objVMSettings.SettingValue, 2).Value;
                }
            }
            else
            {
                // Otherwise one shared key is used: both digit counts first take the locale's
                // amount and quantity digits, then the count from the key replaces only the one
                // WeighingScaleBarcodeContains names. If the shared key is missing, neither count
                // is assigned.
                objVMSettings.SettingValue = String.Empty;
                if (CClientContext.Current.LinkedPOS.GetSettings("WeighingBarcodeDigitsAfterDecimal", ref objVMSettings) == enReturnCode.Success)
                {
                    Int32 objDigitsAfterDecimal = CTypeHelper.ToInt32(objVMSettings.SettingValue, 2).Value;

                    CRuntimeSettings.WeighingBarcodeDigitsAfterDecimalInPrice = CLocale.DigitsAfterDecimalInAmount;
                    CRuntimeSettings.WeighingBarcodeDigitsAfterDecimalInQuantity = CLocale.DigitsAfterDecimalInQuantity;
                    // Example: Contains is Quantity and the key holds 3, so quantity digits become
                    // 3 and price digits stay at CLocale.DigitsAfterDecimalInAmount.
                    if (CRuntimeSettings.WeighingScaleBarcodeContains == enWeighingScaleBarcodeContains.Price)
                    {
                        CRuntimeSettings.WeighingBarcodeDigitsAfterDecimalInPrice = objDigitsAfterDecimal;
                    }
                    else if (CRuntimeSettings.WeighingScaleBarcodeContains == enWeighingScaleBarcodeContains.Quantity)
                    {
                        CRuntimeSettings.WeighingBarcodeDigitsAfterDecimalInQuantity = objDigitsAfterDecimal;
                    }
                }
            }

            objVMSettings.SettingValue = String.Empty;
            // Leading and trailing zero trimming default to false; the check-digit flag read after
            // them defaults to true.
            if (CClientContext.Current.LinkedPOS.GetSettings("WeighingScaleBarcodeRemoveLeadingZeros", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.WeighingScaleBarcodeRemoveLeadingZeros = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("WeighingScaleBarcodeRemoveTrailingZeros", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.WeighingScaleBarcodeRemoveTrailingZeros = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("WeighingScaleBarcodeHasLastDigitAsValidationDigit", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.WeighingScaleBarcodeHasLastDigitAsValidationDigit = CTypeHelper.ToBoolean(objVMSettings.SettingValue, true).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("IsSecurityEnabledForExpress", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.IsSecurityEnabledForExpress = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("IsDataSyncingEnabled", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.IsDataSyncingEnabled = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            // PrintCustomerAddressOnQuotation is a separate key from
            // ShowCustomerAddressOnQuotation, read in the quotation region.
            if (CClientContext.Current.LinkedPOS.GetSettings("PrintCustomerAddressOnQuotation", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.PrintCustomerAddressOnQuotation = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            // The ShowCurrencySymbolOn keys are separate from the ShowCurrencyOn keys; both kinds
            // default to false.
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowCurrencySymbolOnInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowCurrencySymbolOnInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowCustomerBalanceOnInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowCustomerBalanceOnInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowCustomerAccountOnInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowCustomerAccountOnInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowCustomerAddressOnInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowCustomerAddressOnInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowCustomerMobileOnInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowCustomerMobileOnInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowInvoiceCommentsOnInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowInvoiceCommentsOnInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowItemCodeOnInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowItemCodeOnInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowItemDiscountOnInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowItemDiscountOnInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowItemTaxOnInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowItemTaxOnInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            // RestaurantSalesFeatureEnabled defaults to true, unlike LoyaltyProgramFeatureEnabled
            // below.
            if (CClientContext.Current.LinkedPOS.GetSettings("RestaurantSalesFeatureEnabled", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.RestaurantSalesFeatureEnabled = CTypeHelper.ToBoolean(objVMSettings.SettingValue, true).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("LoyaltyProgramFeatureEnabled", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.LoyaltyProgramFeatureEnabled = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("RewardLoyaltyPoints", ref objVMSettings) == enReturnCode.Success)
            {
                // Loyalty figures are decimals; new Decimal(0, 0, 0, false, 1) is 0.0.
                CRuntimeSettings.RewardLoyaltyPoints = CTypeHelper.ToDecimal(objVMSettings.SettingValue, new Decimal(0, 0, 0, false, (1))).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ForEveryAmountSpent", ref objVMSettings) == enReturnCode.Success)
            {
                // new Decimal(10, 0, 0, false, 1) is 10 scaled by one decimal place, that is 1.0,
                // so ForEveryAmountSpent defaults to 1.0.
                CRuntimeSettings.ForEveryAmountSpent = CTypeHelper.ToDecimal(objVMSettings.SettingValue, new Decimal(10, 0, 0, false, (1))).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ConvertRewardNumberOfPoints", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ConvertRewardNumberOfPoints = CTypeHelper.ToDecimal(objVMSettings.SettingValue, new Decimal(0, 0, 0, false, (1))).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ConvertRewardPointsToAmount", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ConvertRewardPointsToAmount = CTypeHelper.ToDecimal(objVMSettings.SettingValue, new Decimal(0, 0, 0, false, (1))).Value;
            }

            // Both figures must be positive, which also rules out dividing by zero; otherwise
            // ConversionRatePerPoint keeps its earlier value. Example: 100 points converting to
            // 5.00 gives 0.05 per point.
            if (CRuntimeSettings.ConvertRewardNumberOfPoints > 0 && CRuntimeSettings.ConvertRewardPointsToAmount > 0)
            {
                CRuntimeSettings.ConversionRatePerPoint = (CRuntimeSettings.ConvertRewardPointsToAmount) / (CRuntimeSettings.ConvertRewardNumberOfPoints);
            }
            #endregion


            #region <Restaurant Orders>
            objVMSettings.SettingValue = String.Empty;
            // Restaurant receipt flags mirror the invoice ones, but here
            // ShowBusinessMobileOnRestuInvoices defaults to false while name, address and phone
            // default to true.
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowLogoOnRestuInvoices", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowLogoOnRestuInvoices = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowBusinessNameOnRestuInvoices", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowBusinessNameOnRestuInvoices = CTypeHelper.ToBoolean(objVMSettings.SettingValue, true).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowBusinessAddressOnRestuInvoices", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowBusinessAddressOnRestuInvoices = CTypeHelper.ToBoolean(objVMSettings.SettingValue, true).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowBusinessPhoneOnRestuInvoices", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowBusinessPhoneOnRestuInvoices = CTypeHelper.ToBoolean(objVMSettings.SettingValue, true).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowBusinessMobileOnRestuInvoices", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowBusinessMobileOnRestuInvoices = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowCurrencyOnRestuInvoices", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowCurrencyOnRestuInvoices = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowTaxInformationOnRestuInvoices", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowTaxInformationOnRestuInvoices = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("DisplayTaxInformationOnRestuInvoices", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.DisplayTaxInformationOnRestuInvoices = CTypeHelper.ToStr(objVMSettings.SettingValue, "VAT/GST ID: 0000000000000000");
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowAdditionalInformationOnRestuInvoices", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowAdditionalInformationOnRestuInvoices = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("AdditionalInformationOnRestuInvoices", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.AdditionalInformationOnRestuInvoices = CTypeHelper.ToStr(objVMSettings.SettingValue, "");
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowInvoiceNumberOnTopOnRestuInvoices", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowInvoiceNumberOnTopOnRestuInvoices = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowItemCodeOnRestuInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowItemCodeOnRestuInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowItemDiscountOnRestuInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowItemDiscountOnRestuInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowItemTaxOnRestuInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowItemTaxOnRestuInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowCurrencySymbolOnRestuInvoices", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowCurrencySymbolOnRestuInvoices = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowTaxSlabsSummaryOnRestuInvoices", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowTaxSlabsSummaryOnRestuInvoices = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowMultiplePaymentDetailsOnRestuInvoices", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowMultiplePaymentDetailsOnRestuInvoices = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowForeignCurrenciesOnRestuInvoices", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowForeignCurrenciesOnRestuInvoices = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowCustomerBalanceOnRestuInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowCustomerBalanceOnRestuInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowCustomerAccountOnRestuInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowCustomerAccountOnRestuInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowCustomerMobileOnRestuInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowCustomerMobileOnRestuInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowCustomerAddressOnRestuInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowCustomerAddressOnRestuInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowInvoiceCommentsOnRestuInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowInvoiceCommentsOnRestuInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("AutoConsumeStockFromStoreRoom", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.AutoConsumeStockFromStoreRoom = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowCustomerBalanceOnSalesTerminal", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowCustomerBalanceOnSalesTerminal = CTypeHelper.ToBoolean(objVMSettings.SettingValue, true).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("OnDeleteItemSupervisorOverrideRequired", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.OnDeleteItemSupervisorOverrideRequired = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("OnDeleteOrderSupervisorOverrideRequired", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.OnDeleteOrderSupervisorOverrideRequired = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("SMSNotificationForInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                // Enabled by presence: any non-blank stored text turns invoice SMS sending on,
                // whatever the text says, and a blank value turns it off.
                CRuntimeSettings.IsIvoiceSMSSendingEnabled = (!string.IsNullOrWhiteSpace(objVMSettings.SettingValue));
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("SMSMethod", ref objVMSettings) == enReturnCode.Success)
            {
                // SMSMethod is an integer with default 0.
                CRuntimeSettings.SMSMethod = CTypeHelper.ToInt32(objVMSettings.SettingValue, 0).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("SMS_Talk_Objects_URI", ref objVMSettings) == enReturnCode.Success)
            {
                // The three SMS strings are stored as read, with null turned into an empty string;
                // no other default applies.
                CRuntimeSettings.SMS_Talk_Objects_URI = objVMSettings.SettingValue ?? String.Empty;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("SMS_Talk_Objects", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.SMS_Talk_Objects = objVMSettings.SettingValue ?? String.Empty;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("SMS_Request_Type", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.SMS_Request_Type = objVMSettings.SettingValue ?? String.Empty;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("AllowDuplicateItemNames", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.AllowDuplicateItemNames = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("AllowItemVariants", ref objVMSettings) == enReturnCode.Success)
            {
                // A blank value leaves AllowItemVariants as it was. Yes and No are matched
                // ignoring case before the generic boolean conversion, so yes, YES and no all
                // work; any other text goes to ToBoolean with default false.
                if (!string.IsNullOrWhiteSpace(objVMSettings.SettingValue))
                {
                    if (string.Compare(objVMSettings.SettingValue, "Yes", true) == 0)
                    {
                        CRuntimeSettings.AllowItemVariants = true;
                    }
                    else if (string.Compare(objVMSettings.SettingValue, "No", true) == 0)
                    {
                        CRuntimeSettings.AllowItemVariants = false;
                    }
                    else
                    {
                        CRuntimeSettings.AllowItemVariants = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
                    }
                }
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("AllowPinCodeSignIn", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.AllowPinCodeSignIn = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("PinCodeLength", ref objVMSettings) == enReturnCode.Success)
            {
                // PinCodeLength defaults to 4.
                CRuntimeSettings.PinCodeLength = CTypeHelper.ToInt32(objVMSettings.SettingValue, 4).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            // The three restaurant terminal lock flags and KeepTableOrdersPrivateToCreators all
            // default to false.
            if (CClientContext.Current.LinkedPOS.GetSettings("LockRestaurantSalesTerminalWhenOrderIsPaid", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.LockRestaurantSalesTerminalWhenOrderIsPaid = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("LockRestaurantSalesTerminalWhenOrderPushedToKitchen", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.LockRestaurantSalesTerminalWhenOrderPushedToKitchen = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("LockRestaurantSalesTerminalWhenOrderPushedToPickupServeDeliver", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.LockRestaurantSalesTerminalWhenOrderPushedToPickupServeDeliver = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("KeepTableOrdersPrivateToCreators", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.KeepTableOrdersPrivateToCreators = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("OnAddingModifierAskForQuantity", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.OnAddingModifierAskForQuantity = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("EnableOnScreenKeyboard", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.EnableOnScreenKeyboard = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowQRCodeOnInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowQRCodeOnInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            // ShowBarcodeOnInvoice defaults to true while ShowQRCodeOnInvoice defaults to false;
            // InvoiceQRCodeValue is text defaulting to empty.
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowBarcodeOnInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowBarcodeOnInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, true).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("InvoiceQRCodeValue", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.InvoiceQRCodeValue = CTypeHelper.ToStr(objVMSettings.SettingValue, "");
            }
            #endregion


            #region <Property Invoice Settings>
            objVMSettings.SettingValue = String.Empty;
            // Property invoice flags: business name, address, phone and mobile default to true
            // here, as does the barcode flag; the rest default to false.
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowLogoOnPropertyInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowLogoOnPropertyInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowBusinessNameOnPropertyInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowBusinessNameOnPropertyInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, true).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowBusinessAddressOnPropertyInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowBusinessAddressOnPropertyInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, true).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowBusinessPhoneOnPropertyInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowBusinessPhoneOnPropertyInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, true).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowBusinessMobileOnPropertyInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowBusinessMobileOnPropertyInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, true).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowTaxInformationOnPropertyInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowTaxInformationOnPropertyInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("DisplayTaxInformationOnPropertyInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.DisplayTaxInformationOnPropertyInvoice = CTypeHelper.ToStr(objVMSettings.SettingValue, "VAT/GST ID: 0000000000000000");
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowAdditionalInformationOnPropertyInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowAdditionalInformationOnPropertyInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("AdditionalInformationOnPropertyInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.AdditionalInformationOnPropertyInvoice = CTypeHelper.ToStr(objVMSettings.SettingValue, "");
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowPropertyInvoiceNumberOnTopOnPropertyInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowPropertyInvoiceNumberOnTopOnPropertyInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowCurrencyOnPropertyInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowCurrencyOnPropertyInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowCustomerAccountOnPropertyInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowCustomerAccountOnPropertyInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowCustomerAddressOnPropertyInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowCustomerAddressOnPropertyInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowCustomerMobileOnPropertyInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowCustomerMobileOnPropertyInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowItemDiscountOnPropertyInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowItemDiscountOnPropertyInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowItemTaxOnPropertyInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowItemTaxOnPropertyInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowCustomerBalanceOnPropertyInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowCustomerBalanceOnPropertyInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowCurrencySymbolOnPropertyInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowCurrencySymbolOnPropertyInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowTaxSlabsSummaryOnPropertyInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowTaxSlabsSummaryOnPropertyInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowPropertyInvoiceCommentsOnPropertyInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowPropertyInvoiceCommentsOnPropertyInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowBarcodeOnPropertyInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowBarcodeOnPropertyInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, true).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowQRCodeOnPropertyInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowQRCodeOnPropertyInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("PropertyInvoiceQRCodeValue", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.PropertyInvoiceQRCodeValue = CTypeHelper.ToStr(objVMSettings.SettingValue, "");
            }
            #endregion


            #region <Quotation Settings>
            objVMSettings.SettingValue = String.Empty;
            // Quotation flags follow the same defaults as property invoices: name, address, phone,
            // mobile and barcode true, everything else false.
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowLogoOnQuotation", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowLogoOnQuotation = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowBusinessNameOnQuotation", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowBusinessNameOnQuotation = CTypeHelper.ToBoolean(objVMSettings.SettingValue, true).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowBusinessAddressOnQuotation", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowBusinessAddressOnQuotation = CTypeHelper.ToBoolean(objVMSettings.SettingValue, true).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowBusinessPhoneOnQuotation", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowBusinessPhoneOnQuotation = CTypeHelper.ToBoolean(objVMSettings.SettingValue, true).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowBusinessMobileOnQuotation", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowBusinessMobileOnQuotation = CTypeHelper.ToBoolean(objVMSettings.SettingValue, true).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowTaxInformationOnQuotation", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowTaxInformationOnQuotation = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("DisplayTaxInformationOnQuotation", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.DisplayTaxInformationOnQuotation = CTypeHelper.ToStr(objVMSettings.SettingValue, "VAT/GST ID: 0000000000000000");
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowAdditionalInformationOnQuotation", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowAdditionalInformationOnQuotation = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("AdditionalInformationOnQuotation", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.AdditionalInformationOnQuotation = CTypeHelper.ToStr(objVMSettings.SettingValue, "");
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowQuotationNumberOnTopOnQuotation", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowQuotationNumberOnTopOnQuotation = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowCurrencyOnQuotation", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowCurrencyOnQuotation = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowCustomerAccountOnQuotation", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowCustomerAccountOnQuotation = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowCustomerAddressOnQuotation", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowCustomerAddressOnQuotation = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowCustomerMobileOnQuotation", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowCustomerMobileOnQuotation = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowItemCodeOnQuotation", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowItemCodeOnQuotation = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowItemDiscountOnQuotation", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowItemDiscountOnQuotation = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowItemTaxOnQuotation", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowItemTaxOnQuotation = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowCurrencySymbolOnQuotation", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowCurrencySymbolOnQuotation = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowTaxSlabsSummaryOnQuotation", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowTaxSlabsSummaryOnQuotation = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowQuotationCommentsOnQuotation", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowQuotationCommentsOnQuotation = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowBarcodeOnQuotation", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowBarcodeOnQuotation = CTypeHelper.ToBoolean(objVMSettings.SettingValue, true).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowQRCodeOnQuotation", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowQRCodeOnQuotation = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("QuotationQRCodeValue", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.QuotationQRCodeValue = CTypeHelper.ToStr(objVMSettings.SettingValue, "");
            }

            objVMSettings.SettingValue = String.Empty;
            // The last keys of this region concern restaurant items, orders and invoices, not
            // quotations. ShowBarcodeOnRestuInvoice defaults to false, unlike the barcode flags
            // for invoices, property invoices and quotations.
            if (CClientContext.Current.LinkedPOS.GetSettings("OnDeleteRestuItemSupervisorOverrideRequired", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.OnDeleteRestuItemSupervisorOverrideRequired = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("OnReduceRestuItemQuantitySupervisorOverrideRequired", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.OnReduceRestuItemQuantitySupervisorOverrideRequired = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("OnDeleteRestuOrderSupervisorOverrideRequired", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.OnDeleteRestuOrderSupervisorOverrideRequired = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowQRCodeOnRestuInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowQRCodeOnRestuInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("RestuInvoiceQRCodeValue", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.RestuInvoiceQRCodeValue = CTypeHelper.ToStr(objVMSettings.SettingValue, "");
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowBarcodeOnRestuInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowBarcodeOnRestuInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }
            #endregion


            objVMSettings.SettingValue = String.Empty;
            // Keys read after the regions: restaurant menu security, order timing thresholds,
            // sound files, wholesale and reference-number flags, then item, supplier, mail,
            // currency and accounting options.
            if (CClientContext.Current.LinkedPOS.GetSettings("EnableRetaurantMenuSecurity", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.EnableRetaurantMenuSecurity = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("RestuOrderWarningMinutes", ref objVMSettings) == enReturnCode.Success)
            {
                // Warning and danger thresholds are whole minutes with defaults 5 and 10, each
                // read on its own.
                CRuntimeSettings.RestuOrderWarningMinutes = CTypeHelper.ToInt32(objVMSettings.SettingValue, 5).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("RestuOrderDangerMinutes", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.RestuOrderDangerMinutes = CTypeHelper.ToInt32(objVMSettings.SettingValue, 10).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("WholeSalerModeEnabled", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.WholeSalerModeEnabled = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("SaleOrderReferenceNumberEnabled", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.SaleOrderReferenceNumberEnabled = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            // Each sound setting carries a file path in SettingValue and, optionally, the file's
            // bytes as Base64 text in SettingValueEx.
            if (CClientContext.Current.LinkedPOS.GetSettings("RestuNewOrderSoundPath", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.RestuNewOrderSoundPath = CTypeHelper.ToStr(objVMSettings.SettingValue, "");
                // Only SettingValue is cleared between reads, so SettingValueEx holds whatever the
                // latest GetSettings call left in it.
                if (!string.IsNullOrWhiteSpace(objVMSettings.SettingValueEx))
                {
                    // Convert.FromBase64String throws FormatException for text that is not valid
                    // Base64; that exception leaves LoadRuntimeSettings and stops the remaining
                    // reads.
                    var bytes = Convert.FromBase64String(objVMSettings.SettingValueEx);
                    if (bytes != null && bytes.Length > 0)
                    {
                        // Only the file name of the stored path is kept: the bytes go into a
                        // Sounds folder under the process's current directory, overwriting any
                        // file of that name. File.WriteAllBytes throws if that folder does not
                        // exist. CRuntimeSettings keeps the path as stored, not the location
                        // written here.
                        File.WriteAllBytes(Path.Combine(Environment.CurrentDirectory, "Sounds", Path.GetFileName(CRuntimeSettings.RestuNewOrderSoundPath)), bytes);
                    }
                }
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("RestuWarningSoundPath", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.RestuWarningSoundPath = CTypeHelper.ToStr(objVMSettings.SettingValue, "");
                if (!string.IsNullOrWhiteSpace(objVMSettings.SettingValueEx))
                {
                    var bytes = Convert.FromBase64String(objVMSettings.SettingValueEx);
                    if (bytes != null && bytes.Length > 0)
                    {
                        File.WriteAllBytes(Path.Combine(Environment.CurrentDirectory, "Sounds", Path.GetFileName(CRuntimeSettings.RestuWarningSoundPath)), bytes);
                    }
                }
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("RestuDangerSoundPath", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.RestuDangerSoundPath = CTypeHelper.ToStr(objVMSettings.SettingValue, "");
                if (!string.IsNullOrWhiteSpace(objVMSettings.SettingValueEx))
                {
                    var bytes = Convert.FromBase64String(objVMSettings.SettingValueEx);
                    if (bytes != null && bytes.Length > 0)
                    {
                        File.WriteAllBytes(Path.Combine(Environment.CurrentDirectory, "Sounds", Path.GetFileName(CRuntimeSettings.RestuDangerSoundPath)), bytes);
                    }
                }
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("OnCreditSaleSupervisorOverrideRequired", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.OnCreditSaleSupervisorOverrideRequired = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("PropertyManagementFeatureEnabled", ref objVMSettings) == enReturnCode.Success)
            {
                // PropertyManagementFeatureEnabled, ShowProducts, ShowNonStockItems and
                // ShowStockAvailableOnSalesTerminal all default to true.
                CRuntimeSettings.PropertyManagementFeatureEnabled = CTypeHelper.ToBoolean(objVMSettings.SettingValue, true).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowProducts", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowProducts = CTypeHelper.ToBoolean(objVMSettings.SettingValue, true).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowProducts", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowProducts = CTypeHelper.ToBoolean(objVMSettings.SettingValue, true).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowNonStockItems", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowNonStockItems = CTypeHelper.ToBoolean(objVMSettings.SettingValue, true).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("LinkedItemDeptSecCatSubCat", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.LinkedItemDeptSecCatSubCat = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ItemInternalCodePrefix", ref objVMSettings) == enReturnCode.Success)
            {
                // Item and supplier code prefixes are text defaulting to empty.
                CRuntimeSettings.ItemInternalCodePrefix = CTypeHelper.ToStr(objVMSettings.SettingValue, "");
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("SupplierAccountNumberPrefix", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.SupplierAccountNumberPrefix = CTypeHelper.ToStr(objVMSettings.SettingValue, "");
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("ShowStockAvailableOnSalesTerminal", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.ShowStockAvailableOnSalesTerminal = CTypeHelper.ToBoolean(objVMSettings.SettingValue, true).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("SupplierSpecificItemListEnabled", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.SupplierSpecificItemListEnabled = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("AutoSaveInvoiceWhenFullPaymentDone", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.AutoSaveInvoiceWhenFullPaymentDone = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            // Mail settings follow: flag, server, port, sender, user, password and SSL flag.
            if (CClientContext.Current.LinkedPOS.GetSettings("EmailInvoice", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.EmailInvoice = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("MailServer", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.MailServer = CTypeHelper.ToStr(objVMSettings.SettingValue, "");
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("MailServerPort", ref objVMSettings) == enReturnCode.Success)
            {
                // The port default is -1 rather than a real port number.
                CRuntimeSettings.MailServerPort = CTypeHelper.ToInt32(objVMSettings.SettingValue, -1).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("MailFrom", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.MailFrom = CTypeHelper.ToStr(objVMSettings.SettingValue, "");
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("MailServerUser", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.MailServerUser = CTypeHelper.ToStr(objVMSettings.SettingValue, "");
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("MailServerPwd", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.MailServerPwd = CTypeHelper.ToStr(objVMSettings.SettingValue, "");
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("MailServerUseSSL", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.MailServerUseSSL = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }


            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("EnableForeignCurrencies", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.EnableForeignCurrencies = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("EnableLaybySales", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.EnableLaybySales = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("EnableDepopsitItems", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.EnableDepopsitItems = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("EnableCustomerCreditLimitValidation", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.EnableCustomerCreditLimitValidation = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("EnableSupplierCreditLimitValidation", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.EnableSupplierCreditLimitValidation = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("AllowOverSelling", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.AllowOverSelling = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("AllowBackDatedAccountingEntries", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.AllowBackDatedAccountingEntries = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }


            objVMSettings.SettingValue = String.Empty;
            // Slide time is whole minutes, default 0.
            if (CClientContext.Current.LinkedPOS.GetSettings("SlideStartEndOfDayTimeInMinutes", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.SlideStartEndOfDayTimeInMinutes = CTypeHelper.ToInt32(objVMSettings.SettingValue, 0).Value;
            }

            objVMSettings.SettingValue = String.Empty;
            if (CClientContext.Current.LinkedPOS.GetSettings("DoNotAllowSalesAfterUserCompletedEndOfDay", ref objVMSettings) == enReturnCode.Success)
            {
                CRuntimeSettings.DoNotAllowSalesAfterUserCompletedEndOfDay = CTypeHelper.ToBoolean(objVMSettings.SettingValue, false).Value;
            }


            // Rulesets arrive in a SortedList keyed by int, so they are visited in ascending key
            // order. Each whose Ruleset name equals Clothing, ignoring case, is passed to
            // CValueIjector.InjectFrom with CRulesets.Clothing as the target; if several match,
            // the one with the highest key is applied last.
            SortedList<Int32, VMRulesets> _rulesets = new SortedList<int, VMRulesets>();
            CClientContext.Current.LinkedPOS.GetRulesets(ref _rulesets);

            // A null list after the call, or an empty one, skips the loop.
            if (_rulesets?.Count > 0)
            {
                foreach (var _data in _rulesets)
                {
                    if (String.Compare(_data.Value.Ruleset, "Clothing", true) == 0)
                    {
                        CValueIjector.InjectFrom(CRulesets.Clothing, _data.Value);
                    }
                }
            }
        }


        /// <summary>
        /// Builds an unsaved language-text row holding the item's name under the given language
        /// code, with Editable 1. Returns null for a null item or a blank code. The object
        /// initializer runs after the constructor, so LangauageISO ends as _LanguageISO2 whatever
        /// the constructor does with its EN argument.
        /// </summary>
        public static VMLSTLanguageText GetLSTLanguageText(this VMItem vmItem, string _LanguageISO2, int _EntrySourceId)
        {
            if (vmItem != null && !(string.IsNullOrWhiteSpace(_LanguageISO2)))
            {
                return new VMLSTLanguageText("EN")
                {
                    LangauageISO = _LanguageISO2,
                    TextId = vmItem.ItemTextId,
                    EntrySourceId = _EntrySourceId,
                    OfficeIdFK = vmItem.OfficeIdFK,
                    LangText = vmItem.ItemName,
                    Editable = 1
                };
            }
            return null;
        }


        /// <summary>
        /// Database-entity counterpart of the view-model overload: same fields and same null rules,
        /// built with the parameterless constructor.
        /// </summary>
        public static LSTLanguageText GetLSTLanguageText(this Items dbItem, string _LanguageISO2, int _EntrySourceId)
        {
            if (dbItem != null && !(string.IsNullOrWhiteSpace(_LanguageISO2)))
            {
                return new LSTLanguageText()
                {
                    LangauageISO = _LanguageISO2,
                    TextId = dbItem.ItemTextId,
                    EntrySourceId = _EntrySourceId,
                    OfficeIdFK = dbItem.OfficeIdFK,
                    LangText = dbItem.ItemName,
                    Editable = 1
                };
            }
            return null;
        }


        /// <summary>
        /// Returns extra days derived from the job's week flags. If EvenWeeks or OddWeeks is 1, the
        /// result is 7 when only one of them is 1 and 0 when both are. Otherwise orderWeek 1 to 4
        /// picks a week of the month and the following weeks are checked in cyclic order: three
        /// following weeks off add the days in dateTime's month, two off add 14, one off adds 7,
        /// and an enabled next week adds 0. Any other orderWeek returns 0; a null systemJob throws
        /// on the first flag read.
        /// </summary>
        public static int GetExtraDaysOfWeeks(this VMSystemJobs systemJob, int orderWeek, DateTime dateTime)
        {
            int extraDays = 0;

            // EvenWeeks and OddWeeks must equal exactly 1, while the week-of-month flags below
            // count as off only at 0, so any non-zero value means on.
            if (systemJob.EvenWeeks == 1 || systemJob.OddWeeks == 1)
            {
                // Both flags set adds nothing.
                if (!(systemJob.EvenWeeks == 1 && systemJob.OddWeeks == 1))
                {
                    extraDays = extraDays + 7;
                }
            }
            else if (orderWeek == 1)
            {
                // Example for orderWeek 1: weeks two, three and four all 0 adds the whole month,
                // 31 for a 31-day month; only weeks two and three 0 adds 14; only week two 0 adds
                // 7; week two set adds 0. Week one's own flag is not tested.
                if (systemJob.WeekTwoOfMonth == 0 && systemJob.WeekThreeOfMonth == 0 && systemJob.WeekFourOfMonth == 0)
                {
                    extraDays = extraDays + DateTime.DaysInMonth(dateTime.Year, dateTime.Month);
                }
                else if (systemJob.WeekTwoOfMonth == 0 && systemJob.WeekThreeOfMonth == 0)
                {
                    extraDays = extraDays + 14;
                }
                else if (systemJob.WeekTwoOfMonth == 0)
                {
                    extraDays = extraDays + 7;
                }
            }
            else if (orderWeek == 2)
            {
                // Same pattern shifted by one: after week two the following weeks are three, four,
                // then one.
                if (systemJob.WeekThreeOfMonth == 0 && systemJob.WeekFourOfMonth == 0 && systemJob.WeekOneOfMonth == 0)
                {
                    extraDays = extraDays + (DateTime.DaysInMonth(dateTime.Year, dateTime.Month));
                }
                else if (systemJob.WeekThreeOfMonth == 0 && systemJob.WeekFourOfMonth == 0)
                {
                    extraDays = extraDays + 14;
                }
                else if (systemJob.WeekThreeOfMonth == 0)
                {
                    extraDays = extraDays + 7;
                }
            }
            else if (orderWeek == 3)
            {
                // After week three the order is four, one, two.
                if (systemJob.WeekFourOfMonth == 0 && systemJob.WeekOneOfMonth == 0 && systemJob.WeekTwoOfMonth == 0)
                {
                    extraDays = extraDays + DateTime.DaysInMonth(dateTime.Year, dateTime.Month);
                }
                else if (systemJob.WeekFourOfMonth == 0 && systemJob.WeekOneOfMonth == 0)
                {
                    extraDays = extraDays + 14;
                }
                else if (systemJob.WeekFourOfMonth == 0)
                {
                    extraDays = extraDays + 7;
                }
            }
            else if (orderWeek == 4)
            {
                // After week four the order wraps to one, two, three. The month length always
                // comes from dateTime's own month, so February gives 28 or 29.
                if (systemJob.WeekOneOfMonth == 0 && systemJob.WeekTwoOfMonth == 0 && systemJob.WeekThreeOfMonth == 0)
                {
                    extraDays = extraDays + DateTime.DaysInMonth(dateTime.Year, dateTime.Month);
                }
                else if (systemJob.WeekOneOfMonth == 0 && systemJob.WeekTwoOfMonth == 0)
                {
                    extraDays = extraDays + 14;
                }
                else if (systemJob.WeekOneOfMonth == 0)
                {
                    extraDays = extraDays + 7;
                }
            }
            return extraDays;
        }
    }
}
