/*
 * Fills the item editor when it loads, and keeps its barcode preview and supplier grid in step
 * with the item's data. ItemEditor_Load first fills the lookup combos from the client cache and
 * from lookup calls. It then branches on ObjectMode. Add mode takes a temporary sequence number,
 * may prefill the fields from m_Item, and forces Active status. Update mode fetches the stored
 * item, marks the action as Update, copies m_Item into the controls and loads suppliers and item
 * codes. The code-field handlers choose which code GS128BarcodeControl shows, and the supplier
 * grid's load and filter events share one query path that also sets DefaultSupplier.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Barcoder;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Windows;
using ElteRio.LinkedPOS.DbContext;

namespace ElteRio.LinkedPOS
{
    public partial class ItemEditor : ThemedForm
    {
        #region Private Methods
        /// <summary>
        /// Runs once when the form loads: it fills the lookups first, so that the selections made
        /// afterwards can match items already in each combo.
        /// </summary>
        private void ItemEditor_Load(object sender, EventArgs e)
        {
            // In the designer no client context or cache calls are made, so the form can be edited
            // without a running back end.
            if (DesignMode)
            {
                return;
            }

            // The lower bound of the minimum selling quantity comes from how many decimal places
            // the locale allows for quantities.
            fldMinimumSellingQuantity._MinimumValue = CGlobal.GetMinimumValue(CLocale.DigitsAfterDecimalInQuantity);

            /* Load all lookup start */
            foreach (VMCacheIntItem unitOfMeasure in CClientContext.Current.LinkedPOS.Cache.UnitOfMeasures)
            {
                // Value holds the cached id, which the _SelectedValue assignments below match
                // against; Tag keeps the whole cache entry.
                cboUnitOfMeasure.AddItem(new CListBoxInt32Item() { Text = unitOfMeasure.Txt, Value = unitOfMeasure.Val, Tag = unitOfMeasure });
            }

            // With the linked department/section/category/sub-category setting on, only
            // departments are listed here and the linked list is loaded into
            // ItemDeptSecCatSubCatList; the section, category and sub-category combos are not
            // filled in this branch.
            if (CRuntimeSettings.LinkedItemDeptSecCatSubCat)
            {
                CClientContext.Current.LinkedPOS.GetItemDeptSecCatSubCatList(ref ItemDeptSecCatSubCatList, null);
                foreach (VMCacheIntItem department in CClientContext.Current.LinkedPOS.Cache.Departments)
                {
                    cboItemDepartment.AddItem(new CListBoxInt32Item() { Text = department.Txt, Value = department.Val, Tag = department });
                }
            }
            else
            {
                // With the setting off, all four classification combos are filled independently
                // from their own cache lists.
                foreach (VMCacheIntItem department in CClientContext.Current.LinkedPOS.Cache.Departments)
                {
                    cboItemDepartment.AddItem(new CListBoxInt32Item() { Text = department.Txt, Value = department.Val, Tag = department });
                }
                foreach (VMCacheIntItem section in CClientContext.Current.LinkedPOS.Cache.Sections)
                {
                    cboItemSection.AddItem(new CListBoxInt32Item() { Text = section.Txt, Value = section.Val, Tag = section }); 
                }
                foreach (VMCacheIntItem category in CClientContext.Current.LinkedPOS.Cache.Categories)
                {
                    cboItemCategory.AddItem(new CListBoxInt32Item() { Text = category.Txt, Value = category.Val, Tag = category }); 
                }
                foreach (VMCacheIntItem subCategory in CClientContext.Current.LinkedPOS.Cache.SubCategories)
                {
                    cboItemSubCategory.AddItem(new CListBoxInt32Item() { Text = subCategory.Txt, Value = subCategory.Val, Tag = subCategory });
                }
            }
            
            foreach (VMCacheIntItem brand in CClientContext.Current.LinkedPOS.Cache.Brands)
            {
                cboItemBrand.AddItem(new CListBoxInt32Item() { Text = brand.Txt, Value = brand.Val, Tag = brand });
            }

            foreach (VMCacheIntItem manufacturer in CClientContext.Current.LinkedPOS.Cache.Manufacturers)
            {
                cboManufacturer.AddItem(new CListBoxInt32Item() { Text = manufacturer.Txt, Value = manufacturer.Val, Tag = manufacturer });
            }

            foreach (VMCacheIntItem status in CClientContext.Current.LinkedPOS.Cache.Statuses)
            {
                cboStatus.AddItem(new CListBoxInt32Item() { Text = status.Txt, Value = status.Val, Tag = status });
            }

            // Each string lookup starts as an empty list filled by reference; the null-conditional
            // check covers the list coming back null as well as empty, and either case leaves the
            // combo empty.
            List<string> ForAgeGroupList = new List<string>();
            CClientContext.Current.LinkedPOS.GetItemPropertyLookupList("ForAgeGroup", ref ForAgeGroupList);
            if (ForAgeGroupList?.Count > 0)
            {
                foreach (string s in ForAgeGroupList)
                {
                    cboForAgeGroup.AddItem(new CListBoxStringItem() { Text = s, Value = s, Tag = s });
                }
            }

            List<string> ForGenderGroupList = new List<string>();
            CClientContext.Current.LinkedPOS.GetItemPropertyLookupList("ForGenderGroup", ref ForGenderGroupList);
            if (ForGenderGroupList?.Count > 0)
            {
                foreach (string s in ForGenderGroupList)
                {
                    cboForGenderGroup.AddItem(new CListBoxStringItem() { Text = s, Value = s, Tag = s });
                }
            }

            List<string> ForSeasonList = new List<string>();
            CClientContext.Current.LinkedPOS.GetItemPropertyLookupList("ForSeason", ref ForSeasonList);
            if (ForSeasonList?.Count > 0)
            {
                foreach (string s in ForSeasonList)
                {
                    cboForSeason.AddItem(new CListBoxStringItem() { Text = s, Value = s, Tag = s });
                }
            }

            List<string> QualityGroupList = new List<string>();
            CClientContext.Current.LinkedPOS.GetItemPropertyLookupList("QualityGroup", ref QualityGroupList);
            if (QualityGroupList?.Count > 0)
            {
                foreach (string s in QualityGroupList)
                {
                    cboQualityGroup.AddItem(new CListBoxStringItem() { Text = s, Value = s, Tag = s });
                }
            }

            // Size and color entries show "value (code)" but carry the plain property value as
            // Value, so they are later selected by m_Item.ItemSize and ItemColor, not by code.
            CClientContext.Current.LinkedPOS.GetPropertyValuesList("Size", ref SizesList, null);
            if (SizesList?.Count > 0)
            {
                foreach (VMLSTPropertyValues vmLSTPropertyValues in SizesList)
                {
                    cboSize.AddItem(new CListBoxStringItem() { Text = $"{vmLSTPropertyValues.PropertyValue} ({vmLSTPropertyValues.PropertyCode})", Value = vmLSTPropertyValues.PropertyValue, Tag = vmLSTPropertyValues });
                }
            }

            CClientContext.Current.LinkedPOS.GetPropertyValuesList("Color", ref ColorsList, null);
            if (ColorsList?.Count > 0)
            {
                foreach (VMLSTPropertyValues vmLSTPropertyValues in ColorsList)
                {
                    cboColor.AddItem(new CListBoxStringItem() { Text = $"{vmLSTPropertyValues.PropertyValue} ({vmLSTPropertyValues.PropertyCode})", Value = vmLSTPropertyValues.PropertyValue, Tag = vmLSTPropertyValues });
                }
            }
            /* Load all lookup end */

            ActiveControl = fldItemCode;

            // Add mode ends with the return below, so the update-only steps after this block
            // (GetItemOnly, suppliers, item codes) never run for a new item.
            if (ObjectMode == ElteRio.Common.enObjectMode.Add)
            {
                this.Text = ElteRio.Common.CLocale.GetTextByName("NEW_ITEM");
                lblHeading.Text = "NEW_ITEM";

                // A new item carries no pending action; update mode sets enAction.Update instead.
                m_Item.Action = ElteRio.Common.enAction.None;

                // Reset before the by-ref call, so that if the call leaves it unchanged the item
                // and field show sequence number 0.
                m_SequenceNumber = 0x00;

                CClientContext.Current.LinkedPOS.GetTemporaryNextItemSequenceNumber(ref m_SequenceNumber);
                m_Item.SequenceNumber = m_SequenceNumber;
                fldSequenceNumber._Value = m_SequenceNumber.ToString();

                // Fields are prefilled from m_Item only when it already has an ItemIdPK and at
                // least a code or a name; otherwise only the sequence number and status are set.
                if (string.IsNullOrWhiteSpace(m_Item.ItemIdPK) == false)
                {
                    if ((string.IsNullOrWhiteSpace(m_Item.ItemCode) == false) || (string.IsNullOrWhiteSpace(m_Item.ItemName) == false))
                    {
                        GS128BarcodeControl.Code = m_Item.ItemCode;

                        fldItemCode._Value = m_Item.ItemCode;
                        fldInternalItemCode._Value = m_Item.InternalItemCode;
                        fldInternationalItemCode._Value = m_Item.InternationalItemCode;
                        fldItemName._Value = m_Item.ItemName;
                        fldItemShortName._Value = m_Item.ItemShortName;

                        // Foreign keys are applied only when present, so a null id leaves the
                        // combo with no selection instead of forcing a value.
                        if (m_Item.UnitOfMeasureIdFK.HasValue == true) cboUnitOfMeasure._SelectedValue = m_Item.UnitOfMeasureIdFK.Value;
                        if (m_Item.DepartmentIdFK.HasValue == true) cboItemDepartment._SelectedValue = m_Item.DepartmentIdFK.Value;
                        if (m_Item.SectionIdFK.HasValue == true) cboItemSection._SelectedValue = m_Item.SectionIdFK.Value;
                        if (m_Item.CategoryIdFK.HasValue == true) cboItemCategory._SelectedValue = m_Item.CategoryIdFK.Value;
                        if (m_Item.SubCategoryIdFK.HasValue == true) cboItemSubCategory._SelectedValue = m_Item.SubCategoryIdFK.Value;
                        if (m_Item.BrandIdFK.HasValue == true) cboItemBrand._SelectedValue = m_Item.BrandIdFK.Value;
                        if (m_Item.ManufacturerIdFK.HasValue == true) cboManufacturer._SelectedValue = m_Item.ManufacturerIdFK.Value;

                        // A null size or color is turned into an empty string before selection,
                        // which matches no value loaded from SizesList or ColorsList.
                        cboSize._SelectedValue = m_Item.ItemSize ?? "";
                        cboColor._SelectedValue = m_Item.ItemColor ?? "";
                        cboForGenderGroup._SelectedValue = m_Item.ForGenderGroup;
                        cboForAgeGroup._SelectedValue = m_Item.ForAgeGroup;
                        cboForSeason._SelectedValue = m_Item.ForSeason;
                        cboQualityGroup._SelectedValue = m_Item.QualityGroup;
                        fldItemTags._Value = m_Item.ItemTags;
                        fldRack._Value = m_Item.ItemRack;
                        fldSerialNumber1._Value = m_Item.SerialNumber1;
                        fldSerialNumber2._Value = m_Item.SerialNumber2;
                        fldProperty1._Value = m_Item.Property1;
                        fldProperty2._Value = m_Item.Property2;

                        fldSellingPricePerUnit._Value = m_Item.SellingPricePerUnit;
                        fldMinimumSellingQuantity._Value = m_Item.MinimumSellingQuantity;
                        fldMaximumSellingQuantity._Value = m_Item.MaximumSellingQuantity;
                        fldSellingQuantitySize._Value = m_Item.DefaultSellingQuantity;
                        fldExpiryCheckDays._Value = m_Item.ExpiryCheckDays;
                        fldReOrderLevel._Value = m_Item.ReOrderLevel;

                        // The box is checked only when masking PriceInclusiveTaxes with the
                        // SaleTax flag gives exactly 1.
                        cbPriceInclusiveTax.Checked = (m_Item.PriceInclusiveTaxes & (int)enPriceInclusiveTaxes.SaleTax) == 0x01;

                        if (m_Item.IsComposedItem == true)
                        {
                            // The base item is looked up in the sellable items cache by
                            // BaseItemIdFK; if it is not found, the base item name, id and
                            // quantity all stay blank.
                            VMItem baseItem = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsById(m_Item.BaseItemIdFK);
                            if (baseItem != null)
                            {
                                fldBaseItem._Value = baseItem.ItemName;
                                fldBaseItem._ValueId = baseItem.ItemIdPK;

                                fldBaseItemQuantity._Value = m_Item.BaseItemQuantity;
                            }
                        }

                        fldDiscription._Value = m_Item.ItemDescription;

                        cboStatus._SelectedValue = m_Item.StatusIdFK;

                        // Checked only when SkipDiscountRules has a value equal to 1; null or any
                        // other number leaves it unchecked.
                        cbSkipDiscountRules.Checked = m_Item.SkipDiscountRules.HasValue == false || m_Item.SkipDiscountRules.Value != 0x01 ? false : true;

                        if (m_Item.DefaultImage != null)
                        {
                            fldPicture._ImageData = m_Item.DefaultImage;
                        }
                    }
                }

                // Applied after the prefill, so a new item always starts Active even if m_Item
                // carried another StatusIdFK.
                cboStatus._SelectedValue = (int)ElteRio.Common.enStatus.Active;

                return;
            }

            Text = CLocale.GetTextByName("UPDATE_ITEM");
            lblHeading.Text = "UPDATE_ITEM";

            // The stored record goes into m_ItemFromDb; the controls below are filled from m_Item,
            // not from this fetched copy.
            CClientContext.Current.LinkedPOS.GetItemOnly(m_Item.ItemIdPK, ref m_ItemFromDb);
            m_Item.Action = ElteRio.Common.enAction.Update;
            
            // The existing sequence number is shown as is; no temporary number is requested in
            // update mode.
            fldSequenceNumber._Value = m_Item.SequenceNumber.ToString();

            fldItemCode._Value = m_Item.ItemCode;
            fldInternationalItemCode._Value = m_Item.InternationalItemCode;
            fldInternalItemCode._Value = m_Item.InternalItemCode;
            // The barcode preview starts from the item code, whatever the international or
            // internal code fields hold.
            GS128BarcodeControl.Code = m_Item.ItemCode;
            fldItemName._Value = m_Item.ItemName;
       
            fldItemShortName._Value = m_Item.ItemShortName;

            if (m_Item.UnitOfMeasureIdFK.HasValue == true) cboUnitOfMeasure._SelectedValue = m_Item.UnitOfMeasureIdFK.Value;
            if (m_Item.DepartmentIdFK.HasValue == true) cboItemDepartment._SelectedValue = m_Item.DepartmentIdFK.Value;
            if (m_Item.SectionIdFK.HasValue == true) cboItemSection._SelectedValue = m_Item.SectionIdFK.Value;
            if (m_Item.CategoryIdFK.HasValue == true) cboItemCategory._SelectedValue = m_Item.CategoryIdFK.Value;
            if (m_Item.SubCategoryIdFK.HasValue == true) cboItemSubCategory._SelectedValue = m_Item.SubCategoryIdFK.Value;
            if (m_Item.BrandIdFK.HasValue == true) cboItemBrand._SelectedValue = m_Item.BrandIdFK.Value;
            if (m_Item.ManufacturerIdFK.HasValue == true) cboManufacturer._SelectedValue = m_Item.ManufacturerIdFK.Value;

            cboSize._SelectedValue = m_Item.ItemSize ?? "";
            cboColor._SelectedValue = m_Item.ItemColor ?? "";
            cboForGenderGroup._SelectedValue = m_Item.ForGenderGroup;
            cboForAgeGroup._SelectedValue = m_Item.ForAgeGroup;
            cboForSeason._SelectedValue = m_Item.ForSeason;
            cboQualityGroup._SelectedValue = m_Item.QualityGroup;
            fldItemTags._Value = m_Item.ItemTags;
            fldRack._Value = m_Item.ItemRack;
            fldSerialNumber1._Value = m_Item.SerialNumber1;
            fldSerialNumber2._Value = m_Item.SerialNumber2;
            fldProperty1._Value = m_Item.Property1;
            fldProperty2._Value = m_Item.Property2;

            fldSellingPricePerUnit._Value = m_Item.SellingPricePerUnit;
            fldMinimumSellingQuantity._Value = m_Item.MinimumSellingQuantity;
            fldMaximumSellingQuantity._Value = m_Item.MaximumSellingQuantity;
            fldSellingQuantitySize._Value = m_Item.DefaultSellingQuantity;
            fldReOrderLevel._Value = m_Item.ReOrderLevel;

            cbPriceInclusiveTax.Checked = (m_Item.PriceInclusiveTaxes & (int)enPriceInclusiveTaxes.SaleTax) == 0x01;

            fldDiscription._Value = m_Item.ItemDescription;

            cboStatus._SelectedValue = m_Item.StatusIdFK;
            fldExpiryCheckDays._Value = m_Item.ExpiryCheckDays;
            cbSkipDiscountRules.Checked = m_Item.SkipDiscountRules.HasValue == false || m_Item.SkipDiscountRules.Value != 0x01 ? false : true;

            // A null image leaves the picture field untouched.
            if (m_Item.DefaultImage != null)
            {
                fldPicture._ImageData = m_Item.DefaultImage;
            }

            if (m_Item.IsComposedItem == true)
            {
                VMItem baseItem = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsById(m_Item.BaseItemIdFK);
                if (baseItem != null)
                {
                    fldBaseItem._Value = baseItem.ItemName;
                    fldBaseItem._ValueId = baseItem.ItemIdPK;

                    fldBaseItemQuantity._Value = m_Item.BaseItemQuantity; 
                }
            }

            // Suppliers and additional item codes are loaded into their form lists only in update
            // mode, using the item's id with no filter.
            CClientContext.Current.LinkedPOS.GetItemSuppliers(m_Item.ItemIdPK, null, ref ItemSuppliers);
            
            CClientContext.Current.LinkedPOS.GetItemCodes(m_Item.ItemIdPK, null, ref ItemCodesList);
        }

        /// <summary>
        /// Any change to the item code redraws the barcode from the item code, even when an
        /// international or internal code is filled in.
        /// </summary>
        private void fldItemCode__OnValueChanged(object _Field, string _NewValue)
        {
            GS128BarcodeControl.Code = fldItemCode._Value;
        }

        /// <summary>
        /// Centers the form on the primary screen's working area the first time it is shown; e.g. a
        /// working height of 1040 and a form height of 600 give Top = (1040 - 600) / 2 = 220.
        /// </summary>
        protected override void OnVisibleFirstTime(EventArgs e)
        {
            base.OnVisibleFirstTime(e);

            Top = (Screen.PrimaryScreen.WorkingArea.Height - Height) / 0x02;
            Left = (Screen.PrimaryScreen.WorkingArea.Width - Width) / 0x02;
        }

        /// <summary>
        /// Barcode precedence is the international code, then the internal code, then the item
        /// code, picking the first that is not blank.
        /// </summary>
        private void fldInternationalItemCode__OnValueChanged(object _Field, string _NewValue)
        {
            if ((string.IsNullOrWhiteSpace(fldInternationalItemCode._Value) == false))
            {
                GS128BarcodeControl.Code = fldInternationalItemCode._Value;
            }
            else if ((string.IsNullOrWhiteSpace(fldInternalItemCode._Value) == false))
            {
                GS128BarcodeControl.Code = fldInternalItemCode._Value;
            }
            else
            {
                GS128BarcodeControl.Code = fldItemCode._Value;
            }
        }

        /// <summary>
        /// Whatever GetCheckSum returns for the current internal code is appended when it is not
        /// blank, and the barcode is then chosen with the same precedence as the international code
        /// handler.
        /// </summary>
        private void fldInternalItemCode__OnValueChanged(object _Field, string _NewValue)
        {
            string sCheckDigit = GetCheckSum(fldInternalItemCode._Value);
            if ((string.IsNullOrWhiteSpace(sCheckDigit) == false))
            {
                // This writes back to the field whose change raised this handler.
                fldInternalItemCode._Value = fldInternalItemCode._Value + sCheckDigit;
            }

            if ((string.IsNullOrWhiteSpace(fldInternationalItemCode._Value) == false))
            {
                GS128BarcodeControl.Code = fldInternationalItemCode._Value;
            }
            else if ((string.IsNullOrWhiteSpace(fldInternalItemCode._Value) == false))
            {
                GS128BarcodeControl.Code = fldInternalItemCode._Value;
            }
            else
            {
                GS128BarcodeControl.Code = fldItemCode._Value;
            }
        }
        #endregion

        /// <summary>
        /// Tracks which tabs have been opened; only the first visit to PROPERTIES does extra work,
        /// and the other tabs just set their visited flag.
        /// </summary>
        private void ctrlTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ctrlTab.SelectedTab == PROPERTIES)
            {
                // On the first visit the property selections are applied again from m_Item, so the
                // combos on that tab show the item's values once the tab is displayed.
                if (bPropertiesTabVisited == false)
                {
                    bPropertiesTabVisited = true;
                    cboSize._SelectedValue = m_Item.ItemSize ?? "";
                    cboColor._SelectedValue = m_Item.ItemColor ?? "";
                    cboForGenderGroup._SelectedValue = m_Item.ForGenderGroup;
                    cboForAgeGroup._SelectedValue = m_Item.ForAgeGroup;
                    cboForSeason._SelectedValue = m_Item.ForSeason;
                    cboQualityGroup._SelectedValue = m_Item.QualityGroup;
                    fldItemTags._Value = m_Item.ItemTags;
                    fldRack._Value = m_Item.ItemRack;
                }
            }
            else if (ctrlTab.SelectedTab == SUPPLIERS)
            {
                if (bSuppliersTabVisited == false)
                {
                    bSuppliersTabVisited = true;
                }
            }
            else if (ctrlTab.SelectedTab == ADDITIONAL_ITEM_CODES)
            {
                if (bItemCodesTabVisited == false)
                {
                    bItemCodesTabVisited = true;
                }
            }
            else if (ctrlTab.SelectedTab == CONVERSIONS)
            {
                if (bConversionsTabVisited == false)
                {
                    bConversionsTabVisited = true;
                }
            }
        }

        /// <summary>
        /// The initial grid load is the filter path with no filters, so GetItemSuppliers receives
        /// null as its filter argument.
        /// </summary>
        private void GridSuppliers__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            GridSuppliers__OnGridViewFilter(null, false, ref dataSource);
        }

        /// <summary>
        /// Fetches the item's suppliers, transforming any grid filters first; when the result is
        /// null or empty, dataSource and DefaultSupplier keep whatever they held before.
        /// </summary>
        private void GridSuppliers__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMItemSuppliers> items = new List<VMItemSuppliers>();
            CClientContext.Current.LinkedPOS.GetItemSuppliers(m_Item.ItemIdPK, filtersList != null ? CAppExtensionMethods.Transform(filtersList) : null, ref items);
            if(items?.Count > 0)
            {
                // The first supplier with IsDefault equal to 1 becomes DefaultSupplier; with
                // several such rows, only the first is used.
                DefaultSupplier = items.FirstOrDefault(itmSup => itmSup.IsDefault == 0x01);
                if (DefaultSupplier != null)
                {
                    // Marked before the conversion below, so the selection is already set on the
                    // item that CTypeHelper.ToDataTable receives.
                    DefaultSupplier.IsSelected = true;
                }
                
                dataSource = CTypeHelper.ToDataTable(items, true);
            }
        }
    }    
}
