/*
 * Prepares the item editor when it loads, then centres it on the primary screen the first time it
 * is shown. Load applies the clothing ruleset and fills the unit, category, sub-category, brand
 * and manufacturer combos from the client cache. It fills the age, gender, season and quality
 * combos from item-property lookup lists, and the size and color checked lists, with their group
 * combos, from property value lists. In Edit mode it then copies m_Item and its variants into the
 * controls. That copy has to come last, because selecting values and ticking sizes or colors only
 * finds entries that are already loaded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    public partial class ItemEditorWithVariantsEx : ThemedForm
    {
        private void ItemEiditorWithVariantsEx_Load(object sender, EventArgs e)
        {
            // Returns at once in the designer, so no ruleset, cache or service calls run while the
            // form is being laid out.
            if (DesignMode)
            {
                return;
            }

            // configure clothing ruleset
            fldMinimumSellingQuantity._MinimumValue = CGlobal.GetMinimumValue(CLocale.DigitsAfterDecimalInQuantity);
            // The enabled flag is compared against 1; only then is a new clothing ruleset placed
            // in m_RulesetClothing before the rules are applied.
            if (CRulesets.Clothing.IsEnabled == 1)
            {
                m_RulesetClothing = (IRuleset)new CRulesetClothing();
            }
            // The whole form is passed to the ruleset, and this runs before any list is filled.
            m_RulesetClothing.ApplyRules(this);

            // populate unit of measures
            foreach (VMCacheIntItem item in CClientContext.Current.LinkedPOS.Cache.UnitOfMeasures)
            {
                // Each cache entry becomes an integer list item: Text is shown, Value is the id
                // that edit mode later matches through _SelectedValue with UnitOfMeasureIdFK, and
                // Tag keeps the cache entry itself.
                cboUnitOfMeasure.AddItem((CListBoxInt32Item)new CListBoxInt32Item()
                {
                    Text = item.Txt,
                    Value = item.Val,
                    Tag = item
                });
            }

            // populate categories
            foreach (VMCacheIntItem item in CClientContext.Current.LinkedPOS.Cache.Categories)
            {
                // Same pattern as units; Value here is what CategoryIdFK is matched against in
                // edit mode.
                cboItemCategory.AddItem((CListBoxInt32Item)new CListBoxInt32Item()
                {
                    Text = item.Txt,
                    Value = item.Val,
                    Tag = item
                });
            }

            // populate sub categories
            foreach (VMCacheIntItem item in CClientContext.Current.LinkedPOS.Cache.SubCategories)
            {
                // Value is matched against SubCategoryIdFK in edit mode.
                cboItemSubCategory.AddItem((CListBoxInt32Item)new CListBoxInt32Item()
                {
                    Text = item.Txt,
                    Value = item.Val,
                    Tag = item
                });
            }

            // populate brands
            foreach (VMCacheIntItem item in CClientContext.Current.LinkedPOS.Cache.Brands)
            {
                // Value is matched against BrandIdFK in edit mode.
                cboItemBrand.AddItem((CListBoxInt32Item)new CListBoxInt32Item()
                {
                    Text = item.Txt,
                    Value = item.Val,
                    Tag = item
                });
            }

            // populate manufacturers
            foreach (VMCacheIntItem item in CClientContext.Current.LinkedPOS.Cache.Manufacturers)
            {
                // Value is matched against ManufacturerIdFK in edit mode.
                cboManufacturer.AddItem((CListBoxInt32Item)new CListBoxInt32Item()
                {
                    Text = item.Txt,
                    Value = item.Val,
                    Tag = item
                });
            }

            // populate 'For Age Group'
            CClientContext.Current.LinkedPOS.GetItemPropertyLookupList("ForAgeGroup", ref ForAgeGroupList);
            // The null-conditional comparison is false when the list is null, because null > 0 is
            // false, so a missing list and an empty list both leave the combo unfilled.
            if (ForAgeGroupList?.Count > 0)
            {
                foreach (string item in ForAgeGroupList)
                {
                    // Text, Value and Tag are the same string, so edit mode selects an entry by
                    // matching the item's ForAgeGroup text directly.
                    cboForAgeGroup.AddItem((CListBoxStringItem)new CListBoxStringItem()
                    {
                        Text = item,
                        Value = item,
                        Tag = item
                    });
                }
            }

            // populate 'For Gender Group'
            CClientContext.Current.LinkedPOS.GetItemPropertyLookupList("ForGenderGroup", ref ForGenderGroupList);
            if (ForGenderGroupList?.Count > 0)
            {
                foreach (string item in ForGenderGroupList)
                {
                    // Same string-keyed pattern; edit mode matches ForGenderGroup against Value.
                    cboForGenderGroup.AddItem((CListBoxStringItem)new CListBoxStringItem()
                    {
                        Text = item,
                        Value = item,
                        Tag = item
                    });
                }
            }


            // populate 'For Season'
            CClientContext.Current.LinkedPOS.GetItemPropertyLookupList("ForSeason", ref ForSeasonList);
            if (ForSeasonList?.Count > 0)
            {
                foreach (string item in ForSeasonList)
                {
                    // Same string-keyed pattern; edit mode matches ForSeason against Value.
                    cboForSeason.AddItem((CListBoxStringItem)new CListBoxStringItem()
                    {
                        Text = item,
                        Value = item,
                        Tag = item
                    });
                }
            }

            // populate 'Quality Group'
            CClientContext.Current.LinkedPOS.GetItemPropertyLookupList("QualityGroup", ref QualityGroupList);
            if (QualityGroupList?.Count > 0)
            {
                foreach (string item in QualityGroupList)
                {
                    // Same string-keyed pattern; edit mode matches QualityGroup against Value.
                    cboQualityGroup.AddItem((CListBoxStringItem)new CListBoxStringItem()
                    {
                        Text = item,
                        Value = item,
                        Tag = item
                    });
                }
            }

            // populate sizes
            if (CClientContext.Current.LinkedPOS.GetPropertyValuesList("Size", ref SizesList, null) == enReturnCode.Success)
            {
                // Reached only when the lookup call returns Success; any other return code leaves
                // the size list and size groups empty.
                if (SizesList?.Count > 0)
                {
                    // Used as a set so each size group is added to the group combo once, in order
                    // of first appearance. For example, sizes S and M in "Adult" and 2 and 4 in
                    // "Kids" give exactly two group entries.
                    Dictionary<string, string> sizeGroups = new Dictionary<string, string>();

                    foreach (VMLSTPropertyValues item in SizesList)
                    {
                        // Display text joins value and code: a PropertyValue of "M" with code "02"
                        // shows as "M (02)". Tag keeps the whole record, which edit mode reads
                        // back to match variant sizes.
                        lbSizes.Items.Add(new CListBoxStringItem()
                        {
                            Text = string.Format("{0} ({1})", item.PropertyValue, item.PropertyCode),
                            Value = item.PropertyValue,
                            Tag = item
                        });

                        // Every size starts Unchecked under its GetKey key. The indexer assignment
                        // means a repeated key overwrites the earlier entry instead of throwing.
                        this.SizesCollection[GetKey(item)] = CheckState.Unchecked;

                        // Sizes with a null, empty or whitespace group still appear in the list
                        // but add no group entry.
                        if (!string.IsNullOrWhiteSpace(item.PropertyGroup))
                        {
                            if (!sizeGroups.ContainsKey(item.PropertyGroup))
                            {
                                cboItemSizeGroups.AddItem((CListBoxStringItem)new CListBoxStringItem()
                                {
                                    Text = item.PropertyGroup,
                                    Value = item.PropertyGroup,
                                });
                                sizeGroups.Add(item.PropertyGroup, item.PropertyGroup);
                            }
                        }
                    }
                }
            }

            // populate colors
            if (CClientContext.Current.LinkedPOS.GetPropertyValuesList("Color", ref ColorsList, null) == enReturnCode.Success)
            {
                // Mirrors the size block; a failed call or an empty list leaves colors and color
                // groups empty.
                if (ColorsList?.Count > 0)
                {
                    Dictionary<string, string> colorGroups = new Dictionary<string, string>();

                    foreach (VMLSTPropertyValues item in ColorsList)
                    {
                        // Same "value (code)" text as sizes; Tag keeps the record that edit mode
                        // uses to match variant colors.
                        lbColors.Items.Add(new CListBoxStringItem()
                        {
                            Text = string.Format("{0} ({1})", item.PropertyValue, item.PropertyCode),
                            Value = item.PropertyValue,
                            Tag = item
                        });

                        // Every color starts Unchecked under its GetKey key, with duplicates
                        // overwriting.
                        this.ColorsCollection[GetKey(item)] = CheckState.Unchecked;

                        if (!string.IsNullOrWhiteSpace(item.PropertyGroup))
                        {
                            // Adds each non-blank color group once, in order of first appearance.
                            if (!colorGroups.ContainsKey(item.PropertyGroup))
                            {
                                cboItemColorGroups.AddItem((CListBoxStringItem)new CListBoxStringItem()
                                {
                                    Text = item.PropertyGroup,
                                    Value = item.PropertyGroup,
                                });
                                colorGroups.Add(item.PropertyGroup, item.PropertyGroup);
                            }
                        }
                    }
                }
            }

            // The existing item is loaded only in Edit mode and only when m_Item is set; otherwise
            // every control keeps its empty or default state.
            if (this.ObjectMode == enObjectMode.Edit && m_Item != null)
            {
                this.fldItemCommonCode._Value = this.m_Item.CommonSKU;
                // Fills m_ItemVariants through the ref argument with all variants that share the
                // item's CommonSKU.
                CClientContext.Current.LinkedPOS.GetItemVariants(this.m_Item.CommonSKU, ref this.m_ItemVariants);
                // With no variants the item's own name is used; otherwise the name comes from
                // GetCommonItemName over all variants.
                if (this.m_ItemVariants == null || this.m_ItemVariants.Count == 0)
                {
                    this.fldItemName._Value = this.m_Item.ItemName;
                }
                else
                {
                    this.fldItemName._Value = GetCommonItemName(this.m_ItemVariants);
                    int itemVariantsCount = this.m_ItemVariants.Count;
                    string itemSize = string.Empty;
                    string itemColor = string.Empty;
                    VMLSTPropertyValues vmProperty = null;
                    // For each variant, ticks the size and the color it uses, so the checked lists
                    // show every size and color combination that already exists.
                    for (int i = 0; i < itemVariantsCount; i++)
                    {
                        itemSize = this.m_ItemVariants[i].ItemSize;
                        itemColor = this.m_ItemVariants[i].ItemColor;
                        if (!string.IsNullOrWhiteSpace(itemSize))
                        {
                            CListBoxStringItem item = null;
                            int cnt = this.lbSizes.Items.Count;
                            for (int j = 0; j < cnt; j++)
                            {
                                item = this.lbSizes.Items[j] as CListBoxStringItem;
                                if (item != null)
                                {
                                    vmProperty = item.Tag as VMLSTPropertyValues;
                                    if (vmProperty != null)
                                    {
                                        // string.Compare here is case-sensitive, so "m" does not
                                        // match "M". The break stops at the first list entry with
                                        // that value. Variants (M, Red) and (L, Red) tick M and L,
                                        // and tick Red twice with no further effect.
                                        if (string.Compare(vmProperty.PropertyValue, itemSize) == 0)
                                        {
                                            this.lbSizes.SetItemChecked(j, true);
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        if (!string.IsNullOrWhiteSpace(itemColor))
                        {
                            CListBoxStringItem item = null;
                            int cnt = this.lbColors.Items.Count;
                            for (int j = 0; j < cnt; j++)
                            {
                                item = this.lbColors.Items[j] as CListBoxStringItem;
                                if (item != null)
                                {
                                    vmProperty = item.Tag as VMLSTPropertyValues;
                                    if (vmProperty != null)
                                    {
                                        // Same case-sensitive, first-match rule as sizes, applied
                                        // to the variant's ItemColor.
                                        if (string.Compare(vmProperty.PropertyValue, itemColor) == 0)
                                        {
                                            this.lbColors.SetItemChecked(j, true);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                }

                this.fldDescription._Value = this.m_Item.ItemDescription;
                // A unit is selected only when the foreign key has a value; otherwise the combo
                // keeps whatever it showed after loading.
                if (this.m_Item.UnitOfMeasureIdFK.HasValue)
                {
                    this.cboUnitOfMeasure._SelectedValue = this.m_Item.UnitOfMeasureIdFK.Value;
                }
                this.fldSellingPricePerUnit._Value = this.m_Item.SellingPricePerUnit;
                // The tax flag is stored as text and compared ignoring case, so "Yes" or "YES"
                // ticks the box. Any other value, or a blank one, leaves the box unchanged rather
                // than unticking it.
                if (!string.IsNullOrWhiteSpace(this.m_Item.IsPriceInclusiveSaleTaxes) && string.Compare(this.m_Item.IsPriceInclusiveSaleTaxes, "Yes", true) == 0)
                {
                    this.cbPriceInclusiveTax.Checked = true;
                }
                // The minimum quantity is assigned after its _MinimumValue was set at the start of
                // Load from the quantity decimal digits.
                this.fldMinimumSellingQuantity._Value = this.m_Item.MinimumSellingQuantity;
                this.fldMaximumSellingQuantity._Value = this.m_Item.MaximumSellingQuantity;                
                this.fldDefaultSettingQuantity._Value = this.m_Item.DefaultSellingQuantity;
                this.fldReOrderLevel._Value = this.m_Item.ReOrderLevel;

                // Like the unit, each foreign key is applied only when present.
                if (this.m_Item.CategoryIdFK.HasValue)
                {
                    this.cboItemCategory._SelectedValue = this.m_Item.CategoryIdFK.Value;
                }
                if (this.m_Item.SubCategoryIdFK.HasValue)
                {
                    this.cboItemSubCategory._SelectedValue = this.m_Item.SubCategoryIdFK.Value;
                }
                if (this.m_Item.BrandIdFK.HasValue)
                {
                    this.cboItemBrand._SelectedValue = this.m_Item.BrandIdFK.Value;
                }
                if (this.m_Item.ManufacturerIdFK.HasValue)
                {
                    this.cboManufacturer._SelectedValue = this.m_Item.ManufacturerIdFK.Value;
                }

                // These string lookups are assigned without a presence check, unlike the integer
                // keys above.
                this.cboForGenderGroup._SelectedValue = this.m_Item.ForGenderGroup;
                this.cboForAgeGroup._SelectedValue = this.m_Item.ForAgeGroup;
                this.cboForSeason._SelectedValue = this.m_Item.ForSeason;
                this.cboQualityGroup._SelectedValue = this.m_Item.QualityGroup;
                this.fldSearchTags._Value = this.m_Item.ItemTags;
                this.fldProperty1._Value = this.m_Item.Property1;
                this.fldProperty2._Value = this.m_Item.Property2;
                this.fldProperty3._Value = this.m_Item.Property3;
            }
        }

        protected override void OnVisibleFirstTime(EventArgs e)
        {
            // Runs the base first-show logic before repositioning.
            base.OnVisibleFirstTime(e);
            // Centres against the primary screen's working area, which excludes the taskbar. A
            // 1040-pixel-high area and a 600-pixel-high form give Top = (1040 - 600) / 2 = 220. A
            // form larger than the area gets a negative offset.
            this.Top = (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2;
            this.Left = (Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2;
        }
    }
}
