/*
 * Imports one item row from an import view model into the item tables. It either updates the item
 * found by its item code or creates a new one with the next sequence number. Changes to the item,
 * its alternate code, default image, supplier link and per-office sync rows are queued in a
 * DbEntityList and written by one SaveUpdateTransaction call at the end. Colour, size, unit,
 * department, section, category, subcategory, brand and manufacturer names that are not yet known
 * are created earlier through their own SaveUpdate methods. When the linked
 * department/section/category/subcategory setting is on, the item must map to a row of the cached
 * hierarchy list, and new items need a supplier.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ShopifySharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext
    {
        /// <summary>
        /// Returns Success only when the lookups and the final transaction succeed. Each validation
        /// failure returns its own code early, before the queued entities are saved, so no item,
        /// code, image, supplier or sync row from this call is written then. vmItem is reassigned
        /// only after a successful save, so on failure the caller keeps the value it passed in.
        /// </summary>
        public enReturnCode ImportItem(CImportItemViewModel vmItemImport, ref VMItem vmItem, bool updateExistingItem = false)
        {
            // Fallback arguments for the CTypeHelper conversions of quantity fields: 1 for an
            // updated item's default selling quantity, and 10 for maximum selling quantity and
            // reorder level in both branches.
            int MinValue = 1;
            int MaxValue = 10;

            // Carries the status of the most recent database call through the method; the save at
            // the end runs only if it still holds Success.
            enReturnCode lreturn = enReturnCode.Success;
            if (vmItemImport == null)
                return lreturn = enReturnCode.Fail_Invalid_Object_Reference;

            // In linked mode the hierarchy rows are loaded into the shared
            // ItempDeptSecCatSubCatList only when it is empty, using the request's LanguageISO2,
            // so later imports on the same context reuse that load.
            if (CRuntimeSettings.LinkedItemDeptSecCatSubCat)
            {
                if (ItempDeptSecCatSubCatList.Count == 0)
                    this.m_DbContext.GetItemSubCategoriesList(this.m_RequestContext.LanguageISO2, null, ref ItempDeptSecCatSubCatList);
            }

            // dbItems stays null when no item matches, which selects the insert branch below;
            // eAction starts as Insert and becomes Update for a found item.
            Items dbItems = null;
            enAction eAction = enAction.Insert;
            // One timestamp for the whole import, so created, modified, image and sync-tracking
            // times and the sync tick count all agree.
            DateTime CURRENTDATETIME = Common.CDT.GetCurrentDateTime();
            // Rows are queued here with their action and handed to SaveUpdateTransaction in a
            // single call at the end.
            DbEntityList dbentities = new DbEntityList();

            try
            {
                // A blank ItemCode skips the lookup, so the row goes down the insert branch; a
                // failed lookup returns its code at once.
                if (!string.IsNullOrWhiteSpace(vmItemImport.ItemCode))
                {
                    lreturn = this.m_DbContext.GetItem(this.m_RequestContext, null, vmItemImport.ItemCode, ref dbItems);
                    if (lreturn != enReturnCode.Success)
                        return lreturn;
                }

                int SequenceNumber = 0;
                // Update branch: only non-empty import cells overwrite stored values, so an empty
                // cell keeps what the item already has. ItemType, the online flags, status, office
                // and modification fields are overwritten on every update.
                if (dbItems != null)
                {
                    // When the stored and imported international codes are both present and differ
                    // ignoring case, the stored code is kept as an alternate ItemCodes row before
                    // it is replaced below. Example: stored ABC and imported XYZ give an ItemCodes
                    // row for ABC, and the item's international code becomes XYZ.
                    if (!string.IsNullOrWhiteSpace(dbItems.InternationalItemCode) && !string.IsNullOrWhiteSpace(vmItemImport.InternationalItemCode))
                    {
                        if (string.Compare(dbItems.InternationalItemCode, vmItemImport.InternationalItemCode, true) != 0)
                        {
                            ItemCodes dbItemCodes = null;
                            // Looks for an existing alternate-code row for this item and old code,
                            // so the same old code is not recorded twice for the item.
                            lreturn = this.m_DbContext.GetFirstOrDefault<ItemCodes>(ref dbItemCodes, new { ItemIdFK = dbItems.ItemIdPK, ItemCode = dbItems.InternationalItemCode }
                            );
                            if (lreturn != enReturnCode.Success)
                                return lreturn;

                            if (dbItemCodes == null)
                            {
                                dbentities.Insert(new ItemCodes()
                                {
                                    ItemIdFK = dbItems.ItemIdPK,
                                    ItemCode = dbItems.InternationalItemCode,
                                    ItemCodeType = (int)enItemCodeType.Item
                                });
                            }
                        }
                    }
                    // Keeps the stored sequence number; only new items draw a fresh one.
                    eAction = enAction.Update;
                    SequenceNumber = dbItems.SequenceNumber;

                    if (!string.IsNullOrEmpty(vmItemImport.InternationalItemCode))
                        dbItems.InternationalItemCode = vmItemImport.InternationalItemCode;

                    if (!string.IsNullOrEmpty(vmItemImport.InternalItemCode))
                        dbItems.InternalItemCode = vmItemImport.InternalItemCode;

                    if (!string.IsNullOrEmpty(vmItemImport.ItemName))
                        dbItems.ItemName = vmItemImport.ItemName;

                    if (!string.IsNullOrEmpty(vmItemImport.ItemShortName))
                        dbItems.ItemShortName = vmItemImport.ItemShortName;

                    if (!string.IsNullOrEmpty(vmItemImport.CommonSKU))
                        dbItems.CommonSKU = vmItemImport.CommonSKU;

                    // Price, discount, tax and purchase quantity are converted from text with
                    // CTypeHelper.ToDecimal without a fallback argument, unlike the quantity
                    // fields further down.
                    if (!string.IsNullOrEmpty(vmItemImport.ItemPurchasePrice))
                        dbItems.PurchasePricePerUnit = CTypeHelper.ToDecimal((object)vmItemImport.ItemPurchasePrice).Value;

                    if (!string.IsNullOrEmpty(vmItemImport.ItemPurchaseDiscountPercent))
                        dbItems.PurchasePriceDiscountPercent = CTypeHelper.ToDecimal((object)vmItemImport.ItemPurchaseDiscountPercent).Value;

                    if (!string.IsNullOrEmpty(vmItemImport.ItemPurchaseTaxPercent))
                        dbItems.PurchasePriceTaxPercent = CTypeHelper.ToDecimal((object)vmItemImport.ItemPurchaseTaxPercent).Value;

                    if (!string.IsNullOrEmpty(vmItemImport.ItemPurchaseQuantitySize))
                        dbItems.DefaultPurchaseQuantity = CTypeHelper.ToDecimal((object)vmItemImport.ItemPurchaseQuantitySize).Value;

                    if (!string.IsNullOrEmpty(vmItemImport.ItemSellingPrice))
                        dbItems.SellingPricePerUnit = CTypeHelper.ToDecimal((object)vmItemImport.ItemSellingPrice).Value;

                    // Assigned unconditionally, unlike the text fields around it.
                    dbItems.ItemType = vmItemImport.ItemType;

                    if (!string.IsNullOrEmpty(vmItemImport.Description))
                        dbItems.ItemDescription = vmItemImport.Description;

                    if (!string.IsNullOrEmpty(vmItemImport.SearchTags))
                        dbItems.ItemTags = vmItemImport.SearchTags;

                    // Each import resets online selling to No and the online status to out of
                    // stock, whatever the item had before.
                    dbItems.SellOnline = (int)enYesNo.No;
                    dbItems.OnlineStatus = (int)enProductOnlineStatus.OutOfStock;

                    // Minimum selling quantity comes from MinQty, with 0.01 as the fallback
                    // argument. Without MinQty it is reset to CGlobal.GetMinimumValue for the
                    // quantity decimal digits rather than kept.
                    if (!string.IsNullOrEmpty(vmItemImport.MinQty))
                        dbItems.MinimumSellingQuantity = CTypeHelper.ToDecimal((object)vmItemImport.MinQty, 0.01m).Value;
                    else
                        dbItems.MinimumSellingQuantity = CGlobal.GetMinimumValue(CLocale.DigitsAfterDecimalInQuantity);

                    // The same MinQty cell also sets the default selling quantity, here with
                    // MinValue (1) as the fallback; without MinQty the stored default is kept.
                    if (!string.IsNullOrEmpty(vmItemImport.MinQty))
                        dbItems.DefaultSellingQuantity = CTypeHelper.ToDecimal((object)vmItemImport.MinQty, MinValue).Value;

                    // MaxQty and ReOrderLevel share MaxValue (10) as the fallback argument;
                    // ExpiryDays uses 0.
                    if (!string.IsNullOrEmpty(vmItemImport.MaxQty))
                        dbItems.MaximumSellingQuantity = CTypeHelper.ToDecimal((object)vmItemImport.MaxQty, MaxValue).Value;

                    if (!string.IsNullOrEmpty(vmItemImport.ReOrderLevel))
                        dbItems.ReOrderLevel = CTypeHelper.ToDecimal((object)vmItemImport.ReOrderLevel, MaxValue).Value;

                    if (!string.IsNullOrEmpty(vmItemImport.ExpiryDays))
                        dbItems.ExpiryCheckDays = CTypeHelper.ToInt32((object)vmItemImport.ExpiryDays, 0).Value;

                    if (!string.IsNullOrEmpty(vmItemImport.ItemColor))
                        dbItems.ItemColor = vmItemImport.ItemColor;

                    if (!string.IsNullOrEmpty(vmItemImport.ItemSize))
                        dbItems.ItemSize = vmItemImport.ItemSize;

                    if (!string.IsNullOrEmpty(vmItemImport.Rack))
                        dbItems.ItemRack = vmItemImport.Rack;

                    // On every update the item is set live and moved to the importing user's
                    // current office, and the modifier and time are stamped.
                    dbItems.StatusIdFK = (int)enStatus.Live;

                    dbItems.OfficeIdFK = CurrentUser.CurrentOffice;
                    dbItems.ModifiedBy = CurrentUser.UserId;
                    dbItems.ModifiedDate = CURRENTDATETIME;
                }
                else
                {
                    // New item: the sequence number is the current maximum of Items.SequenceNumber
                    // plus one, so a maximum of 41 gives 42. It is also written back to
                    // vmItemImport, where the caller can read it.
                    lreturn = this.m_DbContext.GetMaxId("Items", "SequenceNumber", ref SequenceNumber);

                    vmItemImport.SequenceNumber = SequenceNumber + 1;
                    // Fields are copied as given, including empty text. The default selling
                    // quantity falls back to 1.0 and the minimum to 0.01. The record is created
                    // live in the current user's office with matching created and modified stamps.
                    dbItems = new Items()
                    {
                        ItemIdPK = Guid.NewGuid().ToString(),
                        SequenceNumber = vmItemImport.SequenceNumber,
                        ItemCode = vmItemImport.ItemCode,
                        ItemName = vmItemImport.ItemName,
                        ItemShortName = vmItemImport.ItemShortName,
                        CommonSKU = vmItemImport.CommonSKU,
                        PurchasePricePerUnit = CTypeHelper.ToDecimal((object)vmItemImport.ItemPurchasePrice).Value,
                        PurchasePriceDiscountPercent = CTypeHelper.ToDecimal((object)vmItemImport.ItemPurchaseDiscountPercent).Value,
                        PurchasePriceTaxPercent = CTypeHelper.ToDecimal((object)vmItemImport.ItemPurchaseTaxPercent).Value,
                        DefaultPurchaseQuantity = CTypeHelper.ToDecimal((object)vmItemImport.ItemPurchaseQuantitySize).Value,
                        SellingPricePerUnit = CTypeHelper.ToDecimal((object)vmItemImport.ItemSellingPrice).Value,
                        ItemType = vmItemImport.ItemType,
                        ItemDescription = vmItemImport.Description,
                        ItemTags = vmItemImport.SearchTags,
                        SellOnline = (int)enYesNo.No,
                        OnlineStatus = (int)enProductOnlineStatus.OutOfStock,
                        MinimumSellingQuantity = CTypeHelper.ToDecimal((object)vmItemImport.MinQty, 0.01m).Value,
                        DefaultSellingQuantity = CTypeHelper.ToDecimal((object)vmItemImport.MinQty, 1.0m).Value,
                        MaximumSellingQuantity = CTypeHelper.ToDecimal((object)vmItemImport.MaxQty, MaxValue).Value,
                        ReOrderLevel = CTypeHelper.ToDecimal((object)vmItemImport.ReOrderLevel, MaxValue).Value,
                        ExpiryCheckDays = CTypeHelper.ToInt32((object)vmItemImport.ExpiryDays, 0).Value,
                        ItemColor = vmItemImport.ItemColor,
                        ItemSize = vmItemImport.ItemSize,
                        ItemRack = vmItemImport.Rack,
                        StatusIdFK = (int)enStatus.Live,
                        OfficeIdFK = CurrentUser.CurrentOffice,
                        CreatedBy = CurrentUser.UserId,
                        CreatedDate = CURRENTDATETIME,

                        ModifiedBy = CurrentUser.UserId,
                        ModifiedDate = CURRENTDATETIME,
                    };

                    // A minimum selling quantity of zero or below is replaced by
                    // CGlobal.GetMinimumValue for the quantity decimal digits, the same value the
                    // update branch uses when MinQty is empty.
                    if (dbItems.MinimumSellingQuantity <= 0)
                        dbItems.MinimumSellingQuantity = CGlobal.GetMinimumValue(CLocale.DigitsAfterDecimalInQuantity);

                    // The text id mirrors the new primary key.
                    dbItems.ItemTextId = dbItems.ItemIdPK;

                    // If Items rows already carry this ItemCode, the action switches to Update for
                    // the new dbItems object. That turns off the duplicate-code checks and the
                    // default image insert below, skips the supplier-required check, and selects
                    // the Update path of the linked validation.
                    if (!string.IsNullOrWhiteSpace(vmItemImport.ItemCode))
                    {
                        List<Items> ItemsList = null;
                        lreturn = this.m_DbContext.GetList<Items>(ref ItemsList
                                , new
                                {
                                    vmItemImport.ItemCode,
                                }
                            );

                        if (ItemsList?.Count > 0)
                        {
                            eAction = enAction.Update;
                        }
                        // In linked mode the item code is replaced by the sequence number as text,
                        // so 42 becomes "42" and the imported ItemCode only serves the lookups
                        // above.
                        if (CRuntimeSettings.LinkedItemDeptSecCatSubCat)
                            dbItems.ItemCode = dbItems.SequenceNumber.ToString();
                    }
                    else
                    {
                        // Same numbering rule in linked mode when no ItemCode was imported.
                        if (CRuntimeSettings.LinkedItemDeptSecCatSubCat)
                            dbItems.ItemCode = dbItems.SequenceNumber.ToString();
                    }

                    // Only one of international code, internal code or generated internal code is
                    // applied, in that order of precedence. An imported code already used by any
                    // item fails an insert with Fail_Item_Code_Already_Exist before anything is
                    // queued for saving.
                    if (!string.IsNullOrWhiteSpace(vmItemImport.InternationalItemCode))
                    {
                        List<Items> ItemsList = null;
                        lreturn = this.m_DbContext.GetList<Items>(ref ItemsList, new { vmItemImport.InternationalItemCode }
                        );
                        if (ItemsList?.Count > 0 && eAction == enAction.Insert)
                            return enReturnCode.Fail_Item_Code_Already_Exist;
                        // Set on the item both for a true insert and for the Update case switched
                        // on above.
                        dbItems.InternationalItemCode = vmItemImport.InternationalItemCode;
                    }
                    else if (!string.IsNullOrWhiteSpace(vmItemImport.InternalItemCode))
                    {
                        // The internal code is checked only when no international code was
                        // imported.
                        List<Items> ItemsList = null;
                        lreturn = this.m_DbContext.GetList<Items>(ref ItemsList, new { vmItemImport.InternalItemCode }
                        );
                        if (ItemsList?.Count > 0 && eAction == enAction.Insert)
                            return enReturnCode.Fail_Item_Code_Already_Exist;
                        dbItems.InternalItemCode = vmItemImport.InternalItemCode;
                    }
                    else if (CRuntimeSettings.LinkedItemDeptSecCatSubCat)
                    {
                        // With neither code imported, linked mode builds an internal code: the
                        // prefix followed by the sequence number left-padded with zeros so that
                        // both together fill twelve characters. Example: a two-character prefix
                        // and sequence 42 pad to width 10, giving the prefix plus 0000000042. The
                        // code is also written back to vmItemImport.
                        var intenalCodeMaxLen = 12 - CRuntimeSettings.ItemInternalCodePrefix.Length;
                        vmItemImport.InternalItemCode = CRuntimeSettings.ItemInternalCodePrefix + (dbItems.SequenceNumber.ToString().PadLeft(intenalCodeMaxLen, '0'));
                        dbItems.InternalItemCode = vmItemImport.InternalItemCode;
                    }
                }

                // Only a value equal to Yes, ignoring case, sets tax-inclusive pricing. Any other
                // value leaves PriceInclusiveTaxes unchanged, so an import cannot switch it off.
                if (!string.IsNullOrWhiteSpace(vmItemImport.ItemSellingPriceTaxInclusive))
                {
                    if (string.Compare(vmItemImport.ItemSellingPriceTaxInclusive, enYesNo.Yes.ToString(), true) == 0)
                    {
                        dbItems.PriceInclusiveTaxes = (int)enYesNo.Yes;
                    }
                }

                // The item is queued with the chosen action here; the steps below still assign
                // unit, hierarchy, brand, manufacturer and supplier keys on the same dbItems
                // object before the save.
                dbentities.Add(dbItems, eAction);


                // A default image row is added only for inserted items; it is named 150x114 and
                // holds the imported DefaultImage.
                if (eAction == enAction.Insert)
                {
                    ItemImages dbItemImages = new ItemImages()
                    {
                        ItemImageIdPK = Guid.NewGuid().ToString(),
                        ItemIdFK = dbItems.ItemIdPK,
                        ItemImage = vmItemImport.DefaultImage,
                        ImageName = "150x114",
                        CreatedBy = CurrentUser.UserId,
                        ModifiedBy = CurrentUser.UserId,
                        CreatedDate = CURRENTDATETIME,
                        ModifiedDate = CURRENTDATETIME,
                    };
                    dbentities.Insert(dbItemImages);
                }

                // An unknown colour is matched case-insensitively against cached property values
                // whose Val is Color. If none matches, it is added through SaveUpdatePropertyValue
                // rather than through dbentities, and that call's result is not checked.
                if (!string.IsNullOrWhiteSpace(vmItemImport.ItemColor))
                {
                    VMCacheStrItem vmCache = Cache.PropertyValues.FirstOrDefault(pv => string.Compare(pv.Val, enPropertyName.Color.ToString(), true) == 0
                        && string.Compare(pv.Txt, vmItemImport.ItemColor, true) == 0);
                    if (vmCache == null)
                    {
                        // The display order is one above the current maximum, or 1 when the
                        // maximum is zero or below; a maximum of 7 gives 8.
                        var DisplayOrder = 0;
                        this.m_DbContext.GetMaxId("LSTPropertyValues", "DisplayOrder", ref DisplayOrder);
                        if (DisplayOrder <= 0)
                            DisplayOrder = 1;
                        else
                            DisplayOrder++;

                        SaveUpdatePropertyValue(new VMLSTPropertyValues()
                        {
                            PropertyName = enPropertyName.Color.ToString(),
                            PropertyValue = vmItemImport.ItemColor,
                            DisplayOrder = DisplayOrder
                        });
                    }
                }
                // Sizes follow the same rule as colours, with Val matched against Size.
                if (!string.IsNullOrWhiteSpace(vmItemImport.ItemSize))
                {
                    VMCacheStrItem vmCache = Cache.PropertyValues.FirstOrDefault(pv => string.Compare(pv.Val, enPropertyName.Size.ToString(), true) == 0
                    && string.Compare(pv.Txt, vmItemImport.ItemSize, true) == 0);
                    if (vmCache == null)
                    {
                        var DisplayOrder = 0;
                        this.m_DbContext.GetMaxId("LSTPropertyValues", "DisplayOrder", ref DisplayOrder);

                        if (DisplayOrder <= 0)
                            DisplayOrder = 1;
                        else
                            DisplayOrder++;

                        SaveUpdatePropertyValue(new VMLSTPropertyValues()
                        {
                            PropertyName = enPropertyName.Size.ToString(),
                            PropertyValue = vmItemImport.ItemSize,
                            DisplayOrder = DisplayOrder
                        });
                    }
                }

                // The unit of measure is matched by name. An unknown name is created through
                // SaveUpdateUnitOfMeasure and then read back by name to get its key. If creation
                // fails or the read-back finds nothing, UnitOfMeasureIdFK keeps its current value.
                if (!string.IsNullOrEmpty(vmItemImport.ItemUOM))
                {
                    LSTUnitOfMeasure dbLstUOM = null;
                    this.m_DbContext.GetFirstOrDefault<LSTUnitOfMeasure>(ref dbLstUOM, new { vmItemImport.ItemUOM, });
                    if (dbLstUOM != null)
                    {
                        dbItems.UnitOfMeasureIdFK = dbLstUOM.UnitOfMeasureIdPK;
                    }
                    else
                    {
                        VMLSTUnitOfMeasure vmLSTUnitOfMeasure = new VMLSTUnitOfMeasure()
                        {
                            Action = enAction.Insert,
                            UnitOfMeasureName = vmItemImport.ItemUOM,
                            StatusIdFK = (int)enStatus.Live,
                        };
                        if (SaveUpdateUnitOfMeasure(vmLSTUnitOfMeasure) == enReturnCode.Success)
                        {
                            this.m_DbContext.GetFirstOrDefault<LSTUnitOfMeasure>(ref dbLstUOM, new { vmItemImport.ItemUOM, });
                            if (dbLstUOM != null)
                            {
                                dbItems.UnitOfMeasureIdFK = dbLstUOM.UnitOfMeasureIdPK;
                            }
                        }
                    }
                }

                // Holds the hierarchy row matched in linked mode. It stays null otherwise, which
                // makes the code-based key assignments below do nothing.
                ItemSubCategories dbItemSubCategory = null;
                // Linked mode requires all four codes for inserts and updates alike; only the
                // order of the checks differs between the two paths.
                if (CRuntimeSettings.LinkedItemDeptSecCatSubCat)
                {
                    if (eAction == enAction.Update)
                    {
                        // With all four codes present, the cached list is narrowed one level at a
                        // time so the error names the first level that does not match. Codes are
                        // compared with ==, so case must match exactly. Example: department D1
                        // exists but no row pairs D1 with section S9, giving
                        // Fail_Item_Section_Not_Mapped.
                        if (!string.IsNullOrEmpty(vmItemImport.ItemDepartmentCode)
                            && !string.IsNullOrEmpty(vmItemImport.ItemSectionCode) && !string.IsNullOrEmpty(vmItemImport.ItemCategoryCode)
                            && !string.IsNullOrEmpty(vmItemImport.ItemSubCategoryCode))
                        {
                            if (ItempDeptSecCatSubCatList == null)
                                return lreturn = enReturnCode.Fail_Items_Not_Mapped_Department_Category_Selections_Failed;

                            dbItemSubCategory = ItempDeptSecCatSubCatList.FirstOrDefault(i => i.DepartmentCode == vmItemImport.ItemDepartmentCode);
                            if (dbItemSubCategory == null)
                                return lreturn = enReturnCode.Fail_Items_Not_Mapped_Department_Category_Selections_Failed;

                            dbItemSubCategory = ItempDeptSecCatSubCatList.FirstOrDefault(i => i.DepartmentCode == vmItemImport.ItemDepartmentCode
                            && i.SectionCode == vmItemImport.ItemSectionCode);
                            if (dbItemSubCategory == null)
                                return lreturn = enReturnCode.Fail_Item_Section_Not_Mapped;

                            dbItemSubCategory = ItempDeptSecCatSubCatList.FirstOrDefault(i => i.DepartmentCode == vmItemImport.ItemDepartmentCode
                            && i.SectionCode == vmItemImport.ItemSectionCode && i.CategoryCode == vmItemImport.ItemCategoryCode);
                            if (dbItemSubCategory == null)
                                return lreturn = enReturnCode.Fail_Item_Category_Not_Mapped;

                            // The final match on all four codes is the row whose department,
                            // section, category and subcategory keys are used below.
                            dbItemSubCategory = ItempDeptSecCatSubCatList.FirstOrDefault(i => i.DepartmentCode == vmItemImport.ItemDepartmentCode
                            && i.SectionCode == vmItemImport.ItemSectionCode && i.CategoryCode == vmItemImport.ItemCategoryCode && i.SubCategoryCode == vmItemImport.ItemSubCategoryCode);
                            if (dbItemSubCategory == null)
                                return lreturn = enReturnCode.Fail_Item_Mapping_Not_Available_For_Sub_Category;
                        }
                        else
                        {
                            // A missing code on an update is reported in department, section,
                            // category, subcategory order, first gap first.
                            if (string.IsNullOrEmpty(vmItemImport.ItemDepartmentCode))
                                return lreturn = enReturnCode.Fail_Item_Department_Selection_Required;

                            if (string.IsNullOrEmpty(vmItemImport.ItemSectionCode))
                                return lreturn = enReturnCode.Fail_Item_Section_Selection_Required;

                            if (string.IsNullOrEmpty(vmItemImport.ItemCategoryCode))
                                return lreturn = enReturnCode.Fail_Item_Category_Selection_Required;

                            if (string.IsNullOrEmpty(vmItemImport.ItemSubCategoryCode))
                                return lreturn = enReturnCode.Fail_Item_SubCategory_Selection_Required;
                        }

                    }
                    else
                    {
                        // Inserts report the first missing code before the list is consulted, then
                        // apply the same level-by-level matching as the update path.
                        if (string.IsNullOrEmpty(vmItemImport.ItemDepartmentCode))
                            return lreturn = enReturnCode.Fail_Item_Department_Selection_Required;

                        if (string.IsNullOrEmpty(vmItemImport.ItemSectionCode))
                            return lreturn = enReturnCode.Fail_Item_Section_Selection_Required;

                        if (string.IsNullOrEmpty(vmItemImport.ItemCategoryCode))
                            return lreturn = enReturnCode.Fail_Item_Category_Selection_Required;

                        if (string.IsNullOrEmpty(vmItemImport.ItemSubCategoryCode))
                            return lreturn = enReturnCode.Fail_Item_SubCategory_Selection_Required;

                        if (ItempDeptSecCatSubCatList == null)
                            return lreturn = enReturnCode.Fail_Items_Not_Mapped_Department_Category_Selections_Failed;

                        dbItemSubCategory = ItempDeptSecCatSubCatList.FirstOrDefault(i => i.DepartmentCode == vmItemImport.ItemDepartmentCode);
                        if (dbItemSubCategory == null)
                            return lreturn = enReturnCode.Fail_Items_Not_Mapped_Department_Category_Selections_Failed;

                        dbItemSubCategory = ItempDeptSecCatSubCatList.FirstOrDefault(i => i.DepartmentCode == vmItemImport.ItemDepartmentCode
                        && i.SectionCode == vmItemImport.ItemSectionCode);
                        if (dbItemSubCategory == null)
                            return lreturn = enReturnCode.Fail_Item_Section_Not_Mapped;

                        dbItemSubCategory = ItempDeptSecCatSubCatList.FirstOrDefault(i => i.DepartmentCode == vmItemImport.ItemDepartmentCode
                        && i.SectionCode == vmItemImport.ItemSectionCode && i.CategoryCode == vmItemImport.ItemCategoryCode);
                        if (dbItemSubCategory == null)
                            return lreturn = enReturnCode.Fail_Item_Category_Not_Mapped;

                        dbItemSubCategory = ItempDeptSecCatSubCatList.FirstOrDefault(i => i.DepartmentCode == vmItemImport.ItemDepartmentCode
                        && i.SectionCode == vmItemImport.ItemSectionCode && i.CategoryCode == vmItemImport.ItemCategoryCode && i.SubCategoryCode == vmItemImport.ItemSubCategoryCode);
                        if (dbItemSubCategory == null)
                            return lreturn = enReturnCode.Fail_Item_Mapping_Not_Available_For_Sub_Category;
                    }

                }

                // Department: with a code, the key comes from the matched hierarchy row. Without a
                // code, the ItemDepartment name is looked up, created through
                // SaveUpdateItemDepartment when unknown, and read back for its key. With neither,
                // the department stays as it is.
                if (!string.IsNullOrEmpty(vmItemImport.ItemDepartmentCode))
                {
                    if (dbItemSubCategory != null)
                        dbItems.DepartmentIdFK = dbItemSubCategory.DepartmentIdFK;
                }
                else
                {
                    if (!string.IsNullOrEmpty(vmItemImport.ItemDepartment))
                    {
                        ItemDepartments dbItemDepartments = null;
                        this.m_DbContext.GetFirstOrDefault<ItemDepartments>(ref dbItemDepartments, new { vmItemImport.ItemDepartment, });
                        if (dbItemDepartments != null)
                        {
                            dbItems.DepartmentIdFK = dbItemDepartments.DepartmentIdPK;
                        }
                        else
                        {
                            VMItemDepartments vmItemDepartments = new VMItemDepartments()
                            {
                                Action = enAction.Insert,
                                DepartmentName = vmItemImport.ItemDepartment,
                                StatusIdFK = (int)enStatus.Live,
                            };
                            // If creation fails or the read-back finds nothing, DepartmentIdFK is
                            // left unchanged.
                            if (SaveUpdateItemDepartment(vmItemDepartments) == enReturnCode.Success)
                            {
                                this.m_DbContext.GetFirstOrDefault<ItemDepartments>(ref dbItemDepartments, new
                                {
                                    vmItemImport.ItemDepartment,
                                });
                                if (dbItemDepartments != null)
                                {
                                    dbItems.DepartmentIdFK = dbItemDepartments.DepartmentIdPK;
                                }
                            }
                        }
                    }
                }

                // Section follows the department pattern, using SectionIdFK from the matched row
                // or else the ItemSection name.
                if (!string.IsNullOrEmpty(vmItemImport.ItemSectionCode))
                {
                    if (dbItemSubCategory != null)
                        dbItems.SectionIdFK = dbItemSubCategory.SectionIdFK;
                }
                else
                {
                    if (!string.IsNullOrEmpty(vmItemImport.ItemSection))
                    {
                        ItemSections dbItemSections = null;
                        this.m_DbContext.GetFirstOrDefault<ItemSections>(ref dbItemSections, new { vmItemImport.ItemSection, });
                        if (dbItemSections != null)
                        {
                            dbItems.SectionIdFK = dbItemSections.SectionIdPK;
                        }
                        else
                        {
                            VMItemSections vmItemSections = new VMItemSections()
                            {
                                Action = enAction.Insert,
                                SectionName = vmItemImport.ItemSection,
                                StatusIdFK = (int)enStatus.Live,
                            };
                            if (SaveUpdateItemSection(vmItemSections) == enReturnCode.Success)
                            {
                                this.m_DbContext.GetFirstOrDefault<ItemSections>(ref dbItemSections, new { vmItemImport.ItemSection, });
                                if (dbItemSections != null)
                                {
                                    dbItems.SectionIdFK = dbItemSections.SectionIdPK;
                                }
                            }
                        }
                    }
                }

                // Category follows the same pattern, with CategoryIdFK from the matched row or
                // else the ItemCategory name.
                if (!string.IsNullOrEmpty(vmItemImport.ItemCategoryCode))
                {
                    if (dbItemSubCategory != null)
                        dbItems.CategoryIdFK = dbItemSubCategory.CategoryIdFK;
                }
                else
                {
                    if (!string.IsNullOrEmpty(vmItemImport.ItemCategory))
                    {
                        ItemCategories dbItemCategories = null;
                        this.m_DbContext.GetFirstOrDefault<ItemCategories>(ref dbItemCategories, new { vmItemImport.ItemCategory, });
                        if (dbItemCategories != null)
                        {
                            dbItems.CategoryIdFK = dbItemCategories.CategoryIdPK;
                        }
                        else
                        {
                            VMItemCategories vmItemCategory = new VMItemCategories()
                            {
                                Action = enAction.Insert,
                                CategoryName = vmItemImport.ItemCategory,
                                StatusIdFK = (int)enStatus.Live,
                            };
                            if (SaveUpdateItemCategory(vmItemCategory) == enReturnCode.Success)
                            {
                                this.m_DbContext.GetFirstOrDefault<ItemCategories>(ref dbItemCategories, new { vmItemImport.ItemCategory, });
                                if (dbItemCategories != null)
                                {
                                    dbItems.CategoryIdFK = dbItemCategories.CategoryIdPK;
                                }
                            }
                        }
                    }
                }

                // Subcategory takes the matched row's own primary key, or else resolves the
                // ItemSubCategory name.
                if (!string.IsNullOrEmpty(vmItemImport.ItemSubCategoryCode))
                {
                    if (dbItemSubCategory != null)
                        dbItems.SubCategoryIdFK = dbItemSubCategory.SubCategoryIdPK;
                }
                else
                {
                    if (!string.IsNullOrEmpty(vmItemImport.ItemSubCategory))
                    {
                        ItemSubCategories dbItemSubCategories = null;
                        this.m_DbContext.GetFirstOrDefault<ItemSubCategories>(ref dbItemSubCategories, new { vmItemImport.ItemSubCategory, });
                        if (dbItemSubCategories != null)
                        {
                            dbItems.SubCategoryIdFK = dbItemSubCategories.SubCategoryIdPK;
                        }
                        else
                        {
                            VMItemSubCategories vmItemSubCategory = new VMItemSubCategories()
                            {
                                Action = enAction.Insert,
                                SubCategoryName = vmItemImport.ItemSubCategory,
                                StatusIdFK = (int)enStatus.Live,
                            };
                            if (SaveUpdateItemSubCategory(vmItemSubCategory) == enReturnCode.Success)
                            {
                                this.m_DbContext.GetFirstOrDefault<ItemSubCategories>(ref dbItemSubCategories, new { vmItemImport.ItemSubCategory, });
                                if (dbItemSubCategories != null)
                                {
                                    dbItems.SubCategoryIdFK = dbItemSubCategories.SubCategoryIdPK;
                                }
                            }
                        }
                    }
                }

                // Brand has no code path. The name is looked up, created through
                // SaveUpdateItemBrand when unknown, and read back for its key; a failed creation
                // leaves BrandIdFK unchanged.
                if (!string.IsNullOrEmpty(vmItemImport.ItemBrand))
                {

                    ItemBrands dbItemBrands = null;
                    this.m_DbContext.GetFirstOrDefault<ItemBrands>(ref dbItemBrands, new { vmItemImport.ItemBrand });
                    if (dbItemBrands != null)
                    {
                        dbItems.BrandIdFK = dbItemBrands.BrandIdPK;
                    }
                    else
                    {
                        VMItemBrands vmItemBrands = new VMItemBrands()
                        {
                            Action = enAction.Insert,
                            BrandName = vmItemImport.ItemBrand,
                            StatusIdFK = (int)enStatus.Live,
                        };
                        if (SaveUpdateItemBrand(vmItemBrands) == enReturnCode.Success)
                        {
                            this.m_DbContext.GetFirstOrDefault<ItemBrands>(ref dbItemBrands
                                , new { vmItemImport.ItemBrand, });
                            if (dbItemBrands != null)
                            {
                                dbItems.BrandIdFK = dbItemBrands.BrandIdPK;
                            }
                        }
                    }
                }

                // Manufacturer is resolved by name the same way as brand, through
                // SaveUpdateItemManufacturer.
                if (!string.IsNullOrEmpty(vmItemImport.ItemManufactrer))
                {
                    ItemManufacturers dbItemManufacturers = null;
                    this.m_DbContext.GetFirstOrDefault<ItemManufacturers>(ref dbItemManufacturers, new { vmItemImport.ItemManufactrer, });
                    if (dbItemManufacturers != null)
                    {
                        dbItems.ManufacturerIdFK = dbItemManufacturers.ManufacturerIdPK;
                    }
                    else
                    {
                        VMItemManufacturers vmItemManufacturers = new VMItemManufacturers()
                        {
                            Action = enAction.Insert,
                            ManufacturerName = vmItemImport.ItemManufactrer,
                            StatusIdFK = (int)enStatus.Live,
                        };
                        if (SaveUpdateItemManufacturer(vmItemManufacturers) == enReturnCode.Success)
                        {
                            this.m_DbContext.GetFirstOrDefault<ItemManufacturers>(ref dbItemManufacturers
                                , new { vmItemImport.ItemManufactrer, });
                            if (dbItemManufacturers != null)
                            {
                                dbItems.ManufacturerIdFK = dbItemManufacturers.ManufacturerIdPK;
                            }
                        }
                    }
                }

                // A blank supplier fails only new items in linked mode; otherwise supplier data is
                // left as it is.
                if (string.IsNullOrWhiteSpace(vmItemImport.SupplierAccountNumber))
                {
                    if (CRuntimeSettings.LinkedItemDeptSecCatSubCat && eAction != enAction.Update)
                        return lreturn = enReturnCode.Fail_Item_Suppplier_Info_Required;
                }
                else
                {
                    Accounts dbSuppAccounts = null;
                    // The account is found by number; an unknown number fails the whole import
                    // with Failed_Incorrect_Account_Selection.
                    this.m_DbContext.GetAccountByAccountNumber(this.m_RequestContext, vmItemImport.SupplierAccountNumber, ref dbSuppAccounts);
                    if (dbSuppAccounts == null)
                        return lreturn = enReturnCode.Failed_Incorrect_Account_Selection;

                    // For a new item the supplier becomes its default supplier, and a default link
                    // row is queued.
                    if (eAction == enAction.Insert)
                    {
                        dbItems.DefaultSupplierAccountIdFK = dbSuppAccounts.AccountIdPK;

                        dbentities.Insert(new ItemSuppliers
                        {
                            ItemIdFK = dbItems.ItemIdPK,
                            AccountIdFK = dbSuppAccounts.AccountIdPK,
                            IsDefault = (int)enYesNo.Yes,
                        }
                            );
                    }
                    else
                    {
                        // For an existing item the link for this item and account is looked up. A
                        // missing link is queued as a new default link; an existing one is marked
                        // default and queued as an update. Other supplier links of the item are
                        // not changed here.
                        ItemSuppliers dbItemSuppliers = null;
                        lreturn = this.m_DbContext.GetFirstOrDefault<ItemSuppliers>(ref dbItemSuppliers, new
                        {
                            ItemIdFK = dbItems.ItemIdPK,
                            AccountIdFK = dbSuppAccounts.AccountIdPK,
                        }
                            );
                        if (lreturn != enReturnCode.Success)
                            return lreturn;

                        if (dbItemSuppliers == null)
                        {
                            dbItems.DefaultSupplierAccountIdFK = dbSuppAccounts.AccountIdPK;

                            dbentities.Insert(new ItemSuppliers
                            {
                                ItemIdFK = dbItems.ItemIdPK,
                                AccountIdFK = dbSuppAccounts.AccountIdPK,
                                IsDefault = (int)enYesNo.Yes,
                            }
                            );
                        }
                        else
                        {
                            dbItems.DefaultSupplierAccountIdFK = dbSuppAccounts.AccountIdPK;

                            dbItemSuppliers.IsDefault = (int)enYesNo.Yes;
                            dbentities.Update(dbItemSuppliers);
                        }
                    }
                }

                // Back-office store-manager installations queue one SyncTracking row per office,
                // in Waiting state, keyed by the item id and stamped with the shared timestamp and
                // its ticks. Offices with a negative id are skipped, so offices 0, 1, 2 and -1
                // yield three rows.
                if (CLicenseInfo.INSTANCE.Edition == enEdition.BackOffice && CLicenseInfo.INSTANCE.ClientMode == enClientMode.StoreManager)
                {
                    List<VMOrgOffices> vmOrgOfficesList = new List<VMOrgOffices>();
                    GetOfficesList(ref vmOrgOfficesList, null);
                    if (vmOrgOfficesList?.Count > 0)
                    {
                        foreach (VMOrgOffices vmOrgOffices in vmOrgOfficesList)
                        {
                            if (vmOrgOffices.OfficeIdPK < 0)
                                continue;

                            dbentities.Insert(new SyncTracking()
                            {
                                EntityState = (int)enEntityState.Normal,
                                SyncEntityId = (int)enSyncEntity.Items,
                                SyncFlag = (int)enSyncFlag.Waiting,
                                RECID1CHAR36 = dbItems.ItemIdPK,
                                OfficeIdFK = vmOrgOffices.OfficeIdPK,
                                CREATEDON = CURRENTDATETIME,
                                TICKCOUNT = CURRENTDATETIME.Ticks,

                            }
                               );
                        }
                    }
                }

                // The save runs only when lreturn still holds Success. Here it reflects the last
                // status assigned above, such as the sequence lookup, the code-duplicate queries
                // or the supplier-link lookup.
                if (lreturn == enReturnCode.Success)
                {
                    // All queued rows go in one SaveUpdateTransaction call; vmItem is built from
                    // dbItems only when that call succeeds.
                    lreturn = m_DbContext.SaveUpdateTransaction(dbentities);
                    if (lreturn == enReturnCode.Success)
                        vmItem = CValueIjector.InjectFrom<VMItem>(new VMItem(), dbItems);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into Fail_Exception instead of being
                // rethrown, so the caller only ever sees a return code.
                CLoggingHelper.INSTANCE.Write(ex);
                lreturn = enReturnCode.Fail_Exception;
            }

            return lreturn;
        }

    }
}
