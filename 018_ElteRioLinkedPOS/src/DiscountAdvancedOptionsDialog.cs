/*
 * Lets a user choose which categories, subcategories, brands, manufacturers, string property
 * values and explicit items a discount applies to. The choices are made in a two-level set of
 * tabs, each holding one selection grid. Every grid fills itself through its load or filter event
 * by querying CClientContext.Current.LinkedPOS, and it marks the rows whose key is already in the
 * matching DiscountAdvancedOptions dictionary. The Save handler writes grid selections back into
 * those dictionaries. Per-tab visited flags limit that write-back to the category grid and the
 * tabs the user actually opened.
 */
using System;
using System.Windows.Forms;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using System.Collections.Generic;
using ElteRio.Common;
using System.Data;
using TenTec.Windows.iGridLib;
using ElteRio.LinkedPOS.Common;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Results leave the dialog only through DialogResult, which the Save and Cancel handlers set.
    /// When the form is shown with ShowDialog, setting it closes the form. Only the Save path
    /// writes to the option objects and the entity list that callers read.
    /// </summary>
    public class DiscountAdvancedOptionsDialog : ThemedForm
    {
        /// <summary>
        /// Each visited flag starts false and becomes true the first time its tab is selected, and
        /// nothing resets it. btnSave_Click clears and rebuilds a dimension's dictionary only when
        /// its flag is true. Without the flag, Save would rebuild a dimension from a grid the user
        /// never saw, replacing the passed-in values with whatever that grid reports as selected.
        /// </summary>
        bool m_SubCategoryTabVisisted = false;
        bool m_BrandTabVisisted = false;
        bool m_ManufacturerTabVisisted = false;
        bool m_ForGenderGroupTabVisisted = false;
        bool m_ForAgeGroupTabVisisted = false;
        bool m_ForSeasonTabVisisted = false;
        bool m_QualityGroupTabVisisted = false;
        bool m_SizesTabVisisted = false;
        bool m_ColorsTabVisisted = false;
        /// <summary>
        /// Set from two places: ctrlOptionGroups_SelectedIndexChanged when the Extended Options
        /// page is chosen, and ctrlOptionGroup2_SelectedIndexChanged when tabRack is chosen.
        /// tabRack is index 0 of ctrlOptionGroup2, so it is the page shown when Extended Options
        /// first opens, and the inner control raises no change event for a page that is already
        /// selected.
        /// </summary>
        bool m_RackTabVisisted = false;
        bool m_Property1TabVisisted = false;
        bool m_Property2TabVisisted = false;
        bool m_Property3TabVisisted = false;
        /// <summary>
        /// Besides gating the rebuild of DiscountEntities, this flag makes the first visit to
        /// tabSelectedItems the only time the stored entities are loaded into
        /// m_DataTableSelectedItems by the tab handler.
        /// </summary>
        bool m_SelectedItemsTabVisisted = false;
        /// <summary>
        /// Only VIEW is acted on: Load then makes the selection grids read-only and disables Save.
        /// Any other mode, including the ADD default, leaves the dialog editable.
        /// </summary>
        enObjectMode m_ObjectMode = enObjectMode.ADD;
        public enObjectMode ObjectMode
        {
            get { return m_ObjectMode; }
            set { m_ObjectMode = value; }
        }

        /// <summary>
        /// Key of the discount definition being edited. It is passed to GetDiscountEntities on the
        /// first Selected Items visit and in the New button handler, and it is copied into
        /// DiscountDefinitionIdFK of every entity Save builds. It therefore has to be set before
        /// the dialog is shown.
        /// </summary>
        public int DiscountDefinitionIdPK { get; set; }

        /// <summary>
        /// When false, Load removes tabSelectedItems from ctrlOptionGroup2, so
        /// m_SelectedItemsTabVisisted can never become true and Save leaves DiscountEntities as the
        /// caller set it.
        /// </summary>
        bool m_AllowDiscountEntities = true;
        public bool AllowDiscountEntities
        {
            get { return this.m_AllowDiscountEntities; }
            set { this.m_AllowDiscountEntities = value; }
        }

        /// <summary>
        /// Output list for the Selected Items tab. Save replaces it with a newly built list only
        /// after that tab was visited. Otherwise the getter returns the caller's list, or the empty
        /// list created here.
        /// </summary>
        List<VMDiscountEntity> m_DiscountEntities = new List<VMDiscountEntity>();
        public List<VMDiscountEntity> DiscountEntities
        {
            get { return this.m_DiscountEntities; }
            set { this.m_DiscountEntities = value; }
        }

        /// <summary>
        /// Save calls Clear and assigns entries on the dictionaries of the instance held here, so a
        /// caller that passed its own object sees the changes through that same reference. The grid
        /// filter handlers read these dictionaries to preselect rows.
        /// </summary>
        CDiscountAdvancedOptions m_DiscountAdvancedOptions = new CDiscountAdvancedOptions();
        public CDiscountAdvancedOptions DiscountAdvancedOptions
        {
            get { return this.m_DiscountAdvancedOptions; }
            set { this.m_DiscountAdvancedOptions = value; }
        }

        /// <summary>
        /// Backing table for GridSelectedItems. It starts with no columns. The first Selected Items
        /// visit and each confirmed New dialog replace it with a new instance holding ItemIdPK,
        /// ItemCode and ItemName. The grid's load and filter handlers read whichever instance is
        /// current.
        /// </summary>
        DataTable m_DataTableSelectedItems = new DataTable("SELECTED_ITEMS");

        /// <summary>
        /// CLocale.SetLayout runs on the form before InitializeComponent creates any of its
        /// controls.
        /// </summary>
        public DiscountAdvancedOptionsDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        #region "EVENTS"

        /// <summary>
        /// Applies the mode and tab settings when the form loads. The DesignMode check keeps this
        /// logic from running in the designer. In VIEW mode Save is disabled, so the option
        /// dictionaries cannot be rewritten from this dialog.
        /// </summary>
        private void DiscountAdvancedOptionsDialog_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            if (this.ObjectMode == enObjectMode.VIEW)
            {
                this.GridCategory._ReadOnly = true;
                this.GridSubCategory._ReadOnly = true;
                this.GridBrands._ReadOnly = true;
                this.GridManufacturers._ReadOnly = true;
                this.GridForGenderGroup._ReadOnly = true;
                this.GridForAgeGroup._ReadOnly = true;
                this.GridForSeason._ReadOnly = true;
                this.GridQualityGroup._ReadOnly = true;
                this.GridSizes._ReadOnly = true;
                this.GridColors._ReadOnly = true;
                this.GridRack._ReadOnly = true;
                this.GridProperty1._ReadOnly = true;
                this.GridProperty2._ReadOnly = true;
                this.GridProperty3._ReadOnly = true;
                this.btnSave.Enabled = false;
            }
            // Removing the page, rather than hiding it, takes it out of ctrlOptionGroup2 entirely.
            // It cannot be selected, and its one-time load branch never runs.
            if (!AllowDiscountEntities) this.ctrlOptionGroup2.TabPages.Remove(this.tabSelectedItems);
        }

        /// <summary>
        /// Outer tab switch. Choosing Extended Options reveals the inner control's current page,
        /// which is tabRack at first, so the rack flag is set here. Common Options needs no branch
        /// because the category grid it opens on is saved without a flag.
        /// </summary>
        private void ctrlOptionGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ctrlOptionGroups.SelectedTab == tabExtendedOptions)
            {
                if (!this.m_RackTabVisisted)
                {
                    this.m_RackTabVisisted = true;
                }
            }
        }

        /// <summary>
        /// Only records which Common Options pages were shown; row data comes from each grid's load
        /// and filter handlers, not from here. tabCategory has no branch because its grid is
        /// rebuilt on every Save.
        /// </summary>
        private void ctrlOptionGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ctrlOptionGroup1.SelectedTab == this.tabSubCategory)
            {
                if (!this.m_SubCategoryTabVisisted)
                {
                    this.m_SubCategoryTabVisisted = true;
                }
            }
            else if (this.ctrlOptionGroup1.SelectedTab == this.tabBrand)
            {
                if (!this.m_BrandTabVisisted)
                {
                    this.m_BrandTabVisisted = true;
                }
            }
            else if (this.ctrlOptionGroup1.SelectedTab == this.tabManufacturer)
            {
                if (!this.m_ManufacturerTabVisisted)
                {
                    this.m_ManufacturerTabVisisted = true;
                }
            }
            else if (this.ctrlOptionGroup1.SelectedTab == this.tabForGenderGroup)
            {
                if (!this.m_ForGenderGroupTabVisisted)
                {
                    this.m_ForGenderGroupTabVisisted = true;
                }
            }
            else if (this.ctrlOptionGroup1.SelectedTab == this.tabForAgeGroup)
            {
                if (!this.m_ForAgeGroupTabVisisted)
                {
                    this.m_ForAgeGroupTabVisisted = true;
                }
            }
            else if (this.ctrlOptionGroup1.SelectedTab == this.tabForSeason)
            {
                if (!this.m_ForSeasonTabVisisted)
                {
                    this.m_ForSeasonTabVisisted = true;
                }
            }
            else if (this.ctrlOptionGroup1.SelectedTab == this.tabQualityGroup)
            {
                if (!this.m_QualityGroupTabVisisted)
                {
                    this.m_QualityGroupTabVisisted = true;
                }
            }
            else if (this.ctrlOptionGroup1.SelectedTab == this.tabSize)
            {
                if (!this.m_SizesTabVisisted)
                {
                    this.m_SizesTabVisisted = true;
                }
            }
            else if (this.ctrlOptionGroup1.SelectedTab == this.tabColor)
            {
                if (!this.m_ColorsTabVisisted)
                {
                    this.m_ColorsTabVisisted = true;
                }
            }
        }

        /// <summary>
        /// Records which Extended Options pages were shown. The Selected Items branch also builds
        /// m_DataTableSelectedItems from the stored entities. This happens once per dialog
        /// instance, because the flag is set before loading and never cleared.
        /// </summary>
        private void ctrlOptionGroup2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ctrlOptionGroup2.SelectedTab == this.tabRack)
            {
                if (!this.m_RackTabVisisted)
                {
                    this.m_RackTabVisisted = true;
                }
            }
            else if (this.ctrlOptionGroup2.SelectedTab == this.tabProperty1)
            {
                if (!this.m_Property1TabVisisted)
                {
                    this.m_Property1TabVisisted = true;
                }
            }
            else if (this.ctrlOptionGroup2.SelectedTab == this.tabProperty2)
            {
                if (!this.m_Property2TabVisisted)
                {
                    this.m_Property2TabVisisted = true;
                }
            }
            else if (this.ctrlOptionGroup2.SelectedTab == this.tabProperty3)
            {
                if (!this.m_Property3TabVisisted)
                {
                    this.m_Property3TabVisisted = true;
                }
            }
            else if (this.ctrlOptionGroup2.SelectedTab == this.tabSelectedItems)
            {
                if (!this.m_SelectedItemsTabVisisted)
                {
                    this.m_SelectedItemsTabVisisted = true;

                    // Fetches the entities stored for DiscountDefinitionIdPK. The list filled
                    // through ref may come back null or empty, and the null-conditional count
                    // check below covers both cases.
                    List<VMDiscountEntity> lstSelectedItems = new List<VMDiscountEntity>();
                    CClientContext.Current.LinkedPOS.GetDiscountEntities(this.DiscountDefinitionIdPK, ref lstSelectedItems);
                    // A new table replaces the current one. Its column names must match the grid's
                    // DataPropertyName values (ItemName, ItemCode) and the keys Save reads.
                    // ItemIdPK is not displayed but carries the id into the saved entities.
                    // Columns added without a type hold strings, which is why Save can read them
                    // with 'as string'.
                    this.m_DataTableSelectedItems = new DataTable("SELECTED_ITEMS");
                    this.m_DataTableSelectedItems.Columns.Add("ItemIdPK");
                    this.m_DataTableSelectedItems.Columns.Add("ItemCode");
                    this.m_DataTableSelectedItems.Columns.Add("ItemName");
                    this.m_DataTableSelectedItems.AcceptChanges();
                    // A null list makes the lifted comparison false, so the loop is skipped. When
                    // nothing is returned, the new table stays empty and the grid is not refreshed
                    // here.
                    if (lstSelectedItems?.Count > 0)
                    {
                        DataRow dr = null;
                        foreach (var vm in lstSelectedItems)
                        {
                            dr = this.m_DataTableSelectedItems.NewRow();
                            dr["ItemIdPK"] = vm.ItemIdPK;
                            dr["ItemCode"] = vm.ItemCode;
                            dr["ItemName"] = vm.ItemName;
                            this.m_DataTableSelectedItems.Rows.Add(dr);
                        }
                        this.m_DataTableSelectedItems.AcceptChanges();
                        // Redisplays the grid after the field has been pointed at the new,
                        // populated table.
                        this.GridSelectedItems.RefreshCurrentPage();
                    }
                }
            }
        }

        #region "COMMON OPTIONS"

        #region " APPLICABLE FOR GRID "

        /// <summary>
        /// Loading is the filter path called with no filters. This handler passes includeImages
        /// through, while the other load handlers pass false. None of the filter handlers read that
        /// argument, so the difference has no effect.
        /// </summary>
        private void GridCategory__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            this.GridCategory__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        /// <summary>
        /// Queries categories using the grid's filters converted by Transform, or null when there
        /// are none. It flags each category whose CategoryIdPK is a key of ItemCategories, then
        /// converts the list into the grid's DataTable. With no results, dataSource is not
        /// assigned. Example: the server returns ids 5 and 7 and ItemCategories holds key 7, so
        /// only the row for 7 has IsSelected true.
        /// </summary>
        private void GridCategory__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMItemCategories> itemsCategoryList = new List<VMItemCategories>();
            CClientContext.Current.LinkedPOS.GetItemCategoriesList(ref itemsCategoryList, filtersList?.Transform());

            if (itemsCategoryList?.Count > 0)
            {
                foreach (var vm in itemsCategoryList)
                {
                    // Save fills ItemCategories with category id to name, so the lookup is by id,
                    // and a category whose name changed still shows as selected.
                    if (this.m_DiscountAdvancedOptions.ItemCategories.ContainsKey(vm.CategoryIdPK))
                        vm.IsSelected = true;
                }

                // ToDataTable turns the view models, including the IsSelected flags just set, into
                // the grid's table. Its fields are what Save later maps back into VMItemCategories
                // with CValueIjector.
                dataSource = ElteRio.Common.CTypeHelper.ToDataTable<VMItemCategories>(itemsCategoryList);
            }
        }

        private void GridSubCategory__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            this.GridSubCategory__OnGridViewFilter(null, false, ref dataSource);
        }

        /// <summary>
        /// Same pattern as the category filter: the server applies the transformed filters, and
        /// rows are preselected when SubCategoryIdPK is a key of ItemSubCategories.
        /// </summary>
        private void GridSubCategory__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMItemSubCategories> itemsSubCategoryList = new List<VMItemSubCategories>();
            CClientContext.Current.LinkedPOS.GetItemSubCategoriesList(ref itemsSubCategoryList, filtersList?.Transform());

            if (itemsSubCategoryList?.Count > 0)
            {
                foreach (var vm in itemsSubCategoryList)
                {
                    if (this.m_DiscountAdvancedOptions.ItemSubCategories.ContainsKey(vm.SubCategoryIdPK))
                        vm.IsSelected = true;
                }

                dataSource = ElteRio.Common.CTypeHelper.ToDataTable<VMItemSubCategories>(itemsSubCategoryList);
            }
        }

        private void GridBrands__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            this.GridBrands__OnGridViewFilter(null, false, ref dataSource);
        }

        /// <summary>
        /// Brands: rows are preselected when BrandIdPK is a key of ItemBrands, which Save fills
        /// with brand id to brand name.
        /// </summary>
        private void GridBrands__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMItemBrands> itemsBrandList = new List<VMItemBrands>();
            CClientContext.Current.LinkedPOS.GetItemBrandsList(ref itemsBrandList, filtersList?.Transform());

            if (itemsBrandList?.Count > 0)
            {
                foreach (var vm in itemsBrandList)
                {
                    if (this.m_DiscountAdvancedOptions.ItemBrands.ContainsKey(vm.BrandIdPK))
                        vm.IsSelected = true;
                }

                dataSource = ElteRio.Common.CTypeHelper.ToDataTable<VMItemBrands>(itemsBrandList);
            }
        }

        private void GridManufacturers__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            this.GridManufacturers__OnGridViewFilter(null, false, ref dataSource);
        }

        /// <summary>
        /// Manufacturers: rows are preselected when ManufacturerIdPK is a key of ItemManufacturers.
        /// An empty or null server result leaves dataSource untouched.
        /// </summary>
        private void GridManufacturers__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMItemManufacturers> itemsManufacturerList = new List<VMItemManufacturers>();
            CClientContext.Current.LinkedPOS.GetItemManufacturersList(ref itemsManufacturerList, filtersList?.Transform());

            if (itemsManufacturerList?.Count > 0)
            {
                foreach (var vm in itemsManufacturerList)
                {
                    if (this.m_DiscountAdvancedOptions.ItemManufacturers.ContainsKey(vm.ManufacturerIdPK))
                        vm.IsSelected = true;
                }

                dataSource = ElteRio.Common.CTypeHelper.ToDataTable<VMItemManufacturers>(itemsManufacturerList);
            }
        }


        private void GridForGenderGroup__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            this.GridForGenderGroup__OnGridViewFilter(null, false, ref dataSource);
        }

        /// <summary>
        /// The lookup-property grids share one shape. Each fetches the string values for a named
        /// property, sorts them, and builds a table with IsSelected and PropertyValue columns.
        /// filtersList is not passed to the server here, so a filter request rebuilds the same full
        /// list as a load.
        /// </summary>
        private void GridForGenderGroup__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            // Starts null and is filled through ref. A null or empty result skips the block and
            // leaves dataSource as it was.
            List<string> lstItemForGenderGroups = null;
            CClientContext.Current.LinkedPOS.GetItemPropertyLookupList("ForGenderGroup", ref lstItemForGenderGroups);

            if (lstItemForGenderGroups?.Count > 0)
            {
                dataSource = new DataTable("DataTable");
                // IsSelected is typed bool. PropertyValue, added without a type, is a string
                // column whose name matches the grid's DataPropertyName and the key Save reads.
                dataSource.Columns.Add("IsSelected", typeof(bool));
                dataSource.Columns.Add("PropertyValue");
                dataSource.AcceptChanges();

                // Sorts in place with the default string comparer, so rows appear in alphabetical
                // order regardless of the order the server returned.
                lstItemForGenderGroups.Sort();
                DataRow dr = null;
                string strPropertyValue = "";
                int iCount = lstItemForGenderGroups.Count;
                for (int iCtr = 0; iCtr < iCount; iCtr++)
                {
                    dr = dataSource.NewRow();
                    dr["IsSelected"] = false;
                    strPropertyValue = lstItemForGenderGroups[iCtr];
                    // Save stores the same string as key and value in ForGenderGroup, so the key
                    // test alone decides selection. Matching follows the dictionary's own key
                    // comparison.
                    if (this.DiscountAdvancedOptions.ForGenderGroup.ContainsKey(strPropertyValue))
                    {
                        dr["IsSelected"] = true;
                    }
                    dr["PropertyValue"] = strPropertyValue;
                    dataSource.Rows.Add(dr);
                }
                // Marks every added row as unchanged before the table is handed to the grid.
                dataSource.AcceptChanges();
            }
        }

        private void GridForAgeGroup__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            this.GridForAgeGroup__OnGridViewFilter(null, false, ref dataSource);
        }

        /// <summary>
        /// Same construction for the ForAgeGroup property, with preselection checked against
        /// ForAgeGroup keys.
        /// </summary>
        private void GridForAgeGroup__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<string> lstItemForAgeGroups = null;
            CClientContext.Current.LinkedPOS.GetItemPropertyLookupList("ForAgeGroup", ref lstItemForAgeGroups);

            if (lstItemForAgeGroups?.Count > 0)
            {
                dataSource = new DataTable("DataTable");
                dataSource.Columns.Add("IsSelected", typeof(bool));
                dataSource.Columns.Add("PropertyValue");
                dataSource.AcceptChanges();

                lstItemForAgeGroups.Sort();
                DataRow dr = null;
                string strPropertyValue = "";
                int iCount = lstItemForAgeGroups.Count;
                for (int iCtr = 0; iCtr < iCount; iCtr++)
                {
                    dr = dataSource.NewRow();
                    dr["IsSelected"] = false;
                    strPropertyValue = lstItemForAgeGroups[iCtr];
                    if (this.DiscountAdvancedOptions.ForAgeGroup.ContainsKey(strPropertyValue))
                    {
                        dr["IsSelected"] = true;
                    }
                    dr["PropertyValue"] = strPropertyValue;
                    dataSource.Rows.Add(dr);
                }
                dataSource.AcceptChanges();
            }
        }

        private void GridForSeason__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            this.GridForSeason__OnGridViewFilter(null, false, ref dataSource);
        }

        /// <summary>
        /// Season values, preselected from ForSeason keys.
        /// </summary>
        private void GridForSeason__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<string> lstItemForSeasons = null;
            CClientContext.Current.LinkedPOS.GetItemPropertyLookupList("ForSeason", ref lstItemForSeasons);

            if (lstItemForSeasons?.Count > 0)
            {
                dataSource = new DataTable("DataTable");
                dataSource.Columns.Add("IsSelected", typeof(bool));
                dataSource.Columns.Add("PropertyValue");
                dataSource.AcceptChanges();

                lstItemForSeasons.Sort();
                DataRow dr = null;
                string strPropertyValue = "";
                int iCount = lstItemForSeasons.Count;
                for (int iCtr = 0; iCtr < iCount; iCtr++)
                {
                    dr = dataSource.NewRow();
                    dr["IsSelected"] = false;
                    strPropertyValue = lstItemForSeasons[iCtr];
                    if (this.DiscountAdvancedOptions.ForSeason.ContainsKey(strPropertyValue))
                    {
                        dr["IsSelected"] = true;
                    }
                    dr["PropertyValue"] = strPropertyValue;
                    dataSource.Rows.Add(dr);
                }
                dataSource.AcceptChanges();
            }
        }

        private void GridQualityGroup__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            this.GridQualityGroup__OnGridViewFilter(null, false, ref dataSource);
        }

        /// <summary>
        /// Quality group values, preselected from QualityGroup keys.
        /// </summary>
        private void GridQualityGroup__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<string> lstItemQualityGroups = null;
            CClientContext.Current.LinkedPOS.GetItemPropertyLookupList("QualityGroup", ref lstItemQualityGroups);

            if (lstItemQualityGroups?.Count > 0)
            {
                dataSource = new DataTable("DataTable");
                dataSource.Columns.Add("IsSelected", typeof(bool));
                dataSource.Columns.Add("PropertyValue");
                dataSource.AcceptChanges();

                lstItemQualityGroups.Sort();
                DataRow dr = null;
                string strPropertyValue = "";
                int iCount = lstItemQualityGroups.Count;
                for (int iCtr = 0; iCtr < iCount; iCtr++)
                {
                    dr = dataSource.NewRow();
                    dr["IsSelected"] = false;
                    strPropertyValue = lstItemQualityGroups[iCtr];
                    if (this.DiscountAdvancedOptions.QualityGroup.ContainsKey(strPropertyValue))
                    {
                        dr["IsSelected"] = true;
                    }
                    dr["PropertyValue"] = strPropertyValue;
                    dataSource.Rows.Add(dr);
                }
                dataSource.AcceptChanges();
            }
        }

        private void GridSizes__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            this.GridSizes__OnGridViewFilter(null, false, ref dataSource);
        }

        /// <summary>
        /// Size values from the ItemSize lookup. Example: the server returns M, XL, L and ItemSizes
        /// holds key L. After sorting, the rows are L with IsSelected true, then M and XL with
        /// false.
        /// </summary>
        private void GridSizes__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<string> lstItemSizes = null;
            CClientContext.Current.LinkedPOS.GetItemPropertyLookupList("ItemSize", ref lstItemSizes);

            if (lstItemSizes?.Count > 0)
            {
                dataSource = new DataTable("DataTable");
                dataSource.Columns.Add("IsSelected", typeof(bool));
                dataSource.Columns.Add("PropertyValue");
                dataSource.AcceptChanges();

                lstItemSizes.Sort();
                DataRow dr = null;
                string strPropertyValue = "";
                int iCount = lstItemSizes.Count;
                for (int iCtr = 0; iCtr < iCount; iCtr++)
                {
                    dr = dataSource.NewRow();
                    dr["IsSelected"] = false;
                    strPropertyValue = lstItemSizes[iCtr];
                    if (this.DiscountAdvancedOptions.ItemSizes.ContainsKey(strPropertyValue))
                    {
                        dr["IsSelected"] = true;
                    }
                    dr["PropertyValue"] = strPropertyValue;
                    dataSource.Rows.Add(dr);
                }
                dataSource.AcceptChanges();
            }
        }

        private void GridColors__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            this.GridColors__OnGridViewFilter(null, false, ref dataSource);
        }

        /// <summary>
        /// Color values from the ItemColor lookup, preselected from ItemColors keys.
        /// </summary>
        private void GridColors__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<string> lstItemColors = null;
            CClientContext.Current.LinkedPOS.GetItemPropertyLookupList("ItemColor", ref lstItemColors);

            if (lstItemColors?.Count > 0)
            {
                dataSource = new DataTable("DataTable");
                dataSource.Columns.Add("IsSelected", typeof(bool));
                dataSource.Columns.Add("PropertyValue");
                dataSource.AcceptChanges();

                lstItemColors.Sort();
                DataRow dr = null;
                string strPropertyValue = "";
                int iCount = lstItemColors.Count;
                for (int iCtr = 0; iCtr < iCount; iCtr++)
                {
                    dr = dataSource.NewRow();
                    dr["IsSelected"] = false;
                    strPropertyValue = lstItemColors[iCtr];
                    if (this.DiscountAdvancedOptions.ItemColors.ContainsKey(strPropertyValue))
                    {
                        dr["IsSelected"] = true;
                    }
                    dr["PropertyValue"] = strPropertyValue;
                    dataSource.Rows.Add(dr);
                }
                dataSource.AcceptChanges();
            }
        }
        #endregion

        #endregion

        #region "EXTENDED OPTIONS"

        /// <summary>
        /// Rack grid load: the filter handler is called with null filters, like the others in this
        /// region.
        /// </summary>
        private void GridRack__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            this.GridRack__OnGridViewFilter(null, false, ref dataSource);
        }

        /// <summary>
        /// Rack values from the ItemRack lookup, preselected from ItemRack keys. Filters are not
        /// applied.
        /// </summary>
        private void GridRack__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<string> lstItemRacks = null;
            CClientContext.Current.LinkedPOS.GetItemPropertyLookupList("ItemRack", ref lstItemRacks);

            if (lstItemRacks?.Count > 0)
            {
                dataSource = new DataTable("DataTable");
                dataSource.Columns.Add("IsSelected", typeof(bool));
                dataSource.Columns.Add("PropertyValue");
                dataSource.AcceptChanges();

                lstItemRacks.Sort();
                DataRow dr = null;
                string strPropertyValue = "";
                int iCount = lstItemRacks.Count;
                for (int iCtr = 0; iCtr < iCount; iCtr++)
                {
                    dr = dataSource.NewRow();
                    dr["IsSelected"] = false;
                    strPropertyValue = lstItemRacks[iCtr];
                    if (this.DiscountAdvancedOptions.ItemRack.ContainsKey(strPropertyValue))
                    {
                        dr["IsSelected"] = true;
                    }
                    dr["PropertyValue"] = strPropertyValue;
                    dataSource.Rows.Add(dr);
                }
                dataSource.AcceptChanges();
            }
        }

        private void GridProperty1__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            this.GridProperty1__OnGridViewFilter(null, false, ref dataSource);
        }

        /// <summary>
        /// Property1 to Property3 each pass their own name as the lookup key and check a dictionary
        /// of the same name for preselection.
        /// </summary>
        private void GridProperty1__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<string> lstItemProperty1 = null;
            CClientContext.Current.LinkedPOS.GetItemPropertyLookupList("Property1", ref lstItemProperty1);

            if (lstItemProperty1?.Count > 0)
            {
                dataSource = new DataTable("DataTable");
                dataSource.Columns.Add("IsSelected", typeof(bool));
                dataSource.Columns.Add("PropertyValue");
                dataSource.AcceptChanges();

                lstItemProperty1.Sort();
                DataRow dr = null;
                string strPropertyValue = "";
                int iCount = lstItemProperty1.Count;
                for (int iCtr = 0; iCtr < iCount; iCtr++)
                {
                    dr = dataSource.NewRow();
                    dr["IsSelected"] = false;
                    strPropertyValue = lstItemProperty1[iCtr];
                    if (this.DiscountAdvancedOptions.Property1.ContainsKey(strPropertyValue))
                    {
                        dr["IsSelected"] = true;
                    }
                    dr["PropertyValue"] = strPropertyValue;
                    dataSource.Rows.Add(dr);
                }
                dataSource.AcceptChanges();
            }
        }

        private void GridProperty2__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            this.GridProperty2__OnGridViewFilter(null, false, ref dataSource);
        }

        private void GridProperty2__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<string> lstItemProperty2 = null;
            CClientContext.Current.LinkedPOS.GetItemPropertyLookupList("Property2", ref lstItemProperty2);

            if (lstItemProperty2?.Count > 0)
            {
                dataSource = new DataTable("DataTable");
                dataSource.Columns.Add("IsSelected", typeof(bool));
                dataSource.Columns.Add("PropertyValue");
                dataSource.AcceptChanges();

                lstItemProperty2.Sort();
                DataRow dr = null;
                string strPropertyValue = "";
                int iCount = lstItemProperty2.Count;
                for (int iCtr = 0; iCtr < iCount; iCtr++)
                {
                    dr = dataSource.NewRow();
                    dr["IsSelected"] = false;
                    strPropertyValue = lstItemProperty2[iCtr];
                    if (this.DiscountAdvancedOptions.Property2.ContainsKey(strPropertyValue))
                    {
                        dr["IsSelected"] = true;
                    }
                    dr["PropertyValue"] = strPropertyValue;
                    dataSource.Rows.Add(dr);
                }
                dataSource.AcceptChanges();
            }
        }

        private void GridProperty3__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            this.GridProperty3__OnGridViewFilter(null, false, ref dataSource);
        }

        /// <summary>
        /// Third of the generic property grids. An empty lookup leaves the grid's previous table in
        /// place.
        /// </summary>
        private void GridProperty3__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<string> lstItemProperty3 = null;
            CClientContext.Current.LinkedPOS.GetItemPropertyLookupList("Property3", ref lstItemProperty3);

            if (lstItemProperty3?.Count > 0)
            {
                dataSource = new DataTable("DataTable");
                dataSource.Columns.Add("IsSelected", typeof(bool));
                dataSource.Columns.Add("PropertyValue");
                dataSource.AcceptChanges();

                lstItemProperty3.Sort();
                DataRow dr = null;
                string strPropertyValue = "";
                int iCount = lstItemProperty3.Count;
                for (int iCtr = 0; iCtr < iCount; iCtr++)
                {
                    dr = dataSource.NewRow();
                    dr["IsSelected"] = false;
                    strPropertyValue = lstItemProperty3[iCtr];
                    if (this.DiscountAdvancedOptions.Property3.ContainsKey(strPropertyValue))
                    {
                        dr["IsSelected"] = true;
                    }
                    dr["PropertyValue"] = strPropertyValue;
                    dataSource.Rows.Add(dr);
                }
                dataSource.AcceptChanges();
            }
        }

        #region "SELECTED ITEMS"

        #region " APPLICABLE FOR GRID "

        /// <summary>
        /// Opens DiscountableItemsDialog seeded with the entities currently stored for this
        /// definition, not with the rows already in the grid, so an earlier New session's choices
        /// are not passed in. On OK, the backing table is rebuilt from the dialog's result. On
        /// Cancel, the handler returns before touching anything. The _DataRow parameter is never
        /// assigned.
        /// </summary>
        private void GridSelectedItems__OnNewButtonClicked(ref DataRow _DataRow)
        {
            List<VMDiscountEntity> lstNewDiscountEntities = new List<VMDiscountEntity>();

            List<VMDiscountEntity> lstDiscountEntities = new List<VMDiscountEntity>();
            CClientContext.Current.LinkedPOS.GetDiscountEntities(this.DiscountDefinitionIdPK, ref lstDiscountEntities);

            // The using block disposes the child dialog after its result list has been captured.
            using (var dlg = new DiscountableItemsDialog(lstDiscountEntities))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    lstNewDiscountEntities = dlg.DiscountEntities;
                }
                else return;
            }
            // Uses the same column layout as the first-visit load, so Save and the grid read the
            // same names. The table reflects only the child dialog's selection, so items that
            // dialog omits disappear from this grid.
            this.m_DataTableSelectedItems = new DataTable("SELECTED_ITEMS");
            this.m_DataTableSelectedItems.Columns.Add("ItemIdPK");
            this.m_DataTableSelectedItems.Columns.Add("ItemCode");
            this.m_DataTableSelectedItems.Columns.Add("ItemName");
            this.m_DataTableSelectedItems.AcceptChanges();

            DataRow dr = null;

            foreach (var vm in lstNewDiscountEntities)
            {
                dr = this.m_DataTableSelectedItems.NewRow();
                dr["ItemIdPK"] = vm.ItemIdPK;
                dr["ItemCode"] = vm.ItemCode;
                dr["ItemName"] = vm.ItemName;
                this.m_DataTableSelectedItems.Rows.Add(dr);
            }
            this.m_DataTableSelectedItems.AcceptChanges();
            this.GridSelectedItems.RefreshCurrentPage();
        }

        /// <summary>
        /// Empty handler: the ref flags keep the values the grid passed in, so the grid decides
        /// what a delete does. Whatever rows remain in _AllRows at Save time become the entity
        /// list.
        /// </summary>
        private void GridSelectedItems__OnDeleteButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldDeleteRow, ref bool _ShouldRefreshGrid)
        {
        }

        /// <summary>
        /// Hands over the current backing table instance. Before the first visit, that is the
        /// column-less table created with the field.
        /// </summary>
        private void GridSelectedItems__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            dataSource = this.m_DataTableSelectedItems;
        }

        /// <summary>
        /// Filtering starts from the full backing table each time, using the FilterDataTable
        /// extension with the grid's current filter list.
        /// </summary>
        private void GridSelectedItems__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            dataSource = this.m_DataTableSelectedItems.FilterDataTable(filtersList);
        }
        #endregion

        #endregion

        #endregion

        /// <summary>
        /// Copies grid state into DiscountAdvancedOptions and DiscountEntities, then sets
        /// DialogResult last so the form does not close before every dictionary is rebuilt. Each
        /// dimension is cleared first and refilled from the grid's SelectedRows. Deselecting
        /// everything on a visited tab therefore leaves its dictionary empty.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            #region "COMMON OPTIONS"

            // No visited check: tabCategory is the page ctrlOptionGroup1 opens on, so its grid is
            // rebuilt on every Save, and selecting nothing clears all categories.
            this.m_DiscountAdvancedOptions.ItemCategories.Clear();
            if (this.GridCategory.SelectedRows?.Count > 0)
            {
                VMItemCategories vmItemCategories = null;
                foreach (var intVal in this.GridCategory.SelectedRows.Keys)
                {
                    // Builds a VMItemCategories from the selected row through CValueIjector; the
                    // grid's rows came from the same type via ToDataTable. Only the id and name
                    // are kept. Entries are assigned by key, so one id appearing twice still
                    // yields a single entry.
                    vmItemCategories = CValueIjector.InjectFrom<VMItemCategories>(new VMItemCategories(), this.GridCategory.SelectedRows[intVal]);
                    this.m_DiscountAdvancedOptions.ItemCategories[vmItemCategories.CategoryIdPK] = vmItemCategories.CategoryName;
                }
            }

            // Skipped when the tab was never opened, so ItemSubCategories keeps the values the
            // caller supplied.
            if (this.m_SubCategoryTabVisisted)
            {
                this.m_DiscountAdvancedOptions.ItemSubCategories.Clear();
                if (this.GridSubCategory.SelectedRows?.Count > 0)
                {
                    VMItemSubCategories vmItemSubCategories = null;
                    foreach (var intVal in this.GridSubCategory.SelectedRows.Keys)
                    {
                        vmItemSubCategories = CValueIjector.InjectFrom<VMItemSubCategories>(new VMItemSubCategories(), this.GridSubCategory.SelectedRows[intVal]);
                        this.m_DiscountAdvancedOptions.ItemSubCategories[vmItemSubCategories.SubCategoryIdPK] = vmItemSubCategories.SubCategoryName;
                    }
                }
            }

            // Brands follow the same clear-and-refill rule, keyed by BrandIdPK with BrandName as
            // the value.
            if (this.m_BrandTabVisisted)
            {
                this.m_DiscountAdvancedOptions.ItemBrands.Clear();
                if (this.GridBrands.SelectedRows?.Count > 0)
                {
                    VMItemBrands vmItemBrands = null;
                    foreach (var intVal in this.GridBrands.SelectedRows.Keys)
                    {
                        vmItemBrands = CValueIjector.InjectFrom<VMItemBrands>(new VMItemBrands(), this.GridBrands.SelectedRows[intVal]);
                        this.m_DiscountAdvancedOptions.ItemBrands[vmItemBrands.BrandIdPK] = vmItemBrands.BrandName;
                    }
                }
            }

            if (this.m_ManufacturerTabVisisted)
            {
                this.m_DiscountAdvancedOptions.ItemManufacturers.Clear();
                if (this.GridManufacturers.SelectedRows?.Count > 0)
                {
                    VMItemManufacturers vmItemManufacturers = null;
                    foreach (var intVal in this.GridManufacturers.SelectedRows.Keys)
                    {
                        vmItemManufacturers = CValueIjector.InjectFrom<VMItemManufacturers>(new VMItemManufacturers(), this.GridManufacturers.SelectedRows[intVal]);
                        this.m_DiscountAdvancedOptions.ItemManufacturers[vmItemManufacturers.ManufacturerIdPK] = vmItemManufacturers.ManufacturerName;
                    }
                }
            }

            // The property-value dimensions store each chosen string as both key and value. This
            // matches how the filter handlers test ContainsKey on the raw value.
            if (this.m_ForGenderGroupTabVisisted)
            {
                this.m_DiscountAdvancedOptions.ForGenderGroup.Clear();
                if (this.GridForGenderGroup.SelectedRows?.Count > 0)
                {
                    string strPropertyValue = "";
                    foreach (var intVal in this.GridForGenderGroup.SelectedRows.Keys)
                    {
                        // Reads PropertyValue straight from the selected row, because these tables
                        // were built column by column rather than from a view-model type.
                        strPropertyValue = this.GridForGenderGroup.SelectedRows[intVal]["PropertyValue"] as string;
                        this.m_DiscountAdvancedOptions.ForGenderGroup[strPropertyValue] = strPropertyValue;
                    }
                }
            }

            if (this.m_ForAgeGroupTabVisisted)
            {
                this.m_DiscountAdvancedOptions.ForAgeGroup.Clear();
                if (this.GridForAgeGroup.SelectedRows?.Count > 0)
                {
                    string strPropertyValue = "";
                    foreach (var intVal in this.GridForAgeGroup.SelectedRows.Keys)
                    {
                        strPropertyValue = this.GridForAgeGroup.SelectedRows[intVal]["PropertyValue"] as string;
                        this.m_DiscountAdvancedOptions.ForAgeGroup[strPropertyValue] = strPropertyValue;
                    }
                }
            }

            if (this.m_ForSeasonTabVisisted)
            {
                this.m_DiscountAdvancedOptions.ForSeason.Clear();
                if (this.GridForSeason.SelectedRows?.Count > 0)
                {
                    string strPropertyValue = "";
                    foreach (var intVal in this.GridForSeason.SelectedRows.Keys)
                    {
                        strPropertyValue = this.GridForSeason.SelectedRows[intVal]["PropertyValue"] as string;
                        this.m_DiscountAdvancedOptions.ForSeason[strPropertyValue] = strPropertyValue;
                    }
                }
            }

            if (this.m_QualityGroupTabVisisted)
            {
                this.m_DiscountAdvancedOptions.QualityGroup.Clear();
                if (this.GridQualityGroup.SelectedRows?.Count > 0)
                {
                    string strPropertyValue = "";
                    foreach (var intVal in this.GridQualityGroup.SelectedRows.Keys)
                    {
                        strPropertyValue = this.GridQualityGroup.SelectedRows[intVal]["PropertyValue"] as string;
                        this.m_DiscountAdvancedOptions.QualityGroup[strPropertyValue] = strPropertyValue;
                    }
                }
            }

            if (this.m_SizesTabVisisted)
            {
                this.m_DiscountAdvancedOptions.ItemSizes.Clear();
                if (this.GridSizes.SelectedRows?.Count > 0)
                {
                    string strPropertyValue = "";
                    foreach (var intVal in this.GridSizes.SelectedRows.Keys)
                    {
                        strPropertyValue = this.GridSizes.SelectedRows[intVal]["PropertyValue"] as string;
                        this.m_DiscountAdvancedOptions.ItemSizes[strPropertyValue] = strPropertyValue;
                    }
                }
            }

            if (this.m_ColorsTabVisisted)
            {
                this.m_DiscountAdvancedOptions.ItemColors.Clear();
                if (this.GridColors.SelectedRows?.Count > 0)
                {
                    string strPropertyValue = "";
                    foreach (var intVal in this.GridColors.SelectedRows.Keys)
                    {
                        strPropertyValue = this.GridColors.SelectedRows[intVal]["PropertyValue"] as string;
                        this.m_DiscountAdvancedOptions.ItemColors[strPropertyValue] = strPropertyValue;
                    }
                }
            }
            #endregion

            #region "EXTENDED OPTIONS"

            // Extended options use the same gating. The rack flag may be set just by opening
            // Extended Options, because tabRack is the inner page shown first there.
            if (this.m_RackTabVisisted)
            {
                this.m_DiscountAdvancedOptions.ItemRack.Clear();
                if (this.GridRack.SelectedRows?.Count > 0)
                {
                    string strPropertyValue = "";
                    foreach (var intVal in this.GridRack.SelectedRows.Keys)
                    {
                        strPropertyValue = this.GridRack.SelectedRows[intVal]["PropertyValue"] as string;
                        this.m_DiscountAdvancedOptions.ItemRack[strPropertyValue] = strPropertyValue;
                    }
                }
            }

            // Property1 to Property3 mirror the rack block, each with its own flag and dictionary.
            if (this.m_Property1TabVisisted)
            {
                this.m_DiscountAdvancedOptions.Property1.Clear();
                if (this.GridProperty1.SelectedRows?.Count > 0)
                {
                    string strPropertyValue = "";
                    foreach (var intVal in this.GridProperty1.SelectedRows.Keys)
                    {
                        strPropertyValue = this.GridProperty1.SelectedRows[intVal]["PropertyValue"] as string;
                        this.m_DiscountAdvancedOptions.Property1[strPropertyValue] = strPropertyValue;
                    }
                }
            }

            if (this.m_Property2TabVisisted)
            {
                this.m_DiscountAdvancedOptions.Property2.Clear();
                if (this.GridProperty2.SelectedRows?.Count > 0)
                {
                    string strPropertyValue = "";
                    foreach (var intVal in this.GridProperty2.SelectedRows.Keys)
                    {
                        strPropertyValue = this.GridProperty2.SelectedRows[intVal]["PropertyValue"] as string;
                        this.m_DiscountAdvancedOptions.Property2[strPropertyValue] = strPropertyValue;
                    }
                }
            }

            if (this.m_Property3TabVisisted)
            {
                this.m_DiscountAdvancedOptions.Property3.Clear();
                if (this.GridProperty3.SelectedRows?.Count > 0)
                {
                    string strPropertyValue = "";
                    foreach (var intVal in this.GridProperty3.SelectedRows.Keys)
                    {
                        strPropertyValue = this.GridProperty3.SelectedRows[intVal]["PropertyValue"] as string;
                        this.m_DiscountAdvancedOptions.Property3[strPropertyValue] = strPropertyValue;
                    }
                }
            }
            #region "SELECTED ITEMS"
            // Rebuilds DiscountEntities only after the Selected Items tab was visited. Rows are
            // read from _AllRows, not SelectedRows, so every listed item is included whether or
            // not it is highlighted.
            if (this.m_SelectedItemsTabVisisted)
            {
                this.m_DiscountEntities = new List<VMDiscountEntity>();
                // Example: two rows with ItemIdPK values "10" and "11" give two entities. Both
                // carry DiscountDefinitionIdFK equal to DiscountDefinitionIdPK, and each has its
                // own item id as DiscountEntityIdFK.
                if (this.GridSelectedItems._AllRows?.Count > 0)
                {
                    string strItemIdPK = "";
                    string strItemCode = "";
                    string strItemName = "";
                    foreach (var intVal in this.GridSelectedItems._AllRows.Keys)
                    {
                        DataRow dr = this.GridSelectedItems._AllRows[intVal];
                        strItemIdPK = dr["ItemIdPK"] as string;
                        strItemCode = dr["ItemCode"] as string;
                        strItemName = dr["ItemName"] as string;
                        // The item id is stored both as the entity's foreign key and as ItemIdPK.
                        // DiscountEntityType is fixed at 3 for every entity built here.
                        this.m_DiscountEntities.Add(new VMDiscountEntity
                        {
                            DiscountDefinitionIdFK = this.DiscountDefinitionIdPK,
                            DiscountEntityType = 3,
                            DiscountEntityIdFK = strItemIdPK,
                            ItemIdPK = strItemIdPK,
                            ItemCode = strItemCode,
                            ItemName = strItemName
                        });
                    }
                }
            }
            #endregion
            #endregion

            // Set only after all rebuilding has finished, so a caller that sees OK gets the fully
            // rebuilt options and entity list.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Leaves every dictionary and DiscountEntities as they were, since only Save writes them.
        /// A table rebuilt by the New button is not copied anywhere.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        /// <summary>
        /// components is never assigned, so the null check skips that branch, and child controls
        /// are disposed through base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the form. tblMain stacks a 30-pixel heading, the tab area and a 40-pixel button
        /// row. ctrlOptionGroups holds Common Options and Extended Options pages, each containing a
        /// left-aligned TabControlEx with one panel and grid per dimension. Every grid's load and
        /// filter events are wired to the handlers above. The selection grids allow multi-row
        /// selection and hide their New and Delete buttons. GridSelectedItems shows item name and
        /// code and also wires New and Delete.
        /// </summary>
        private void InitializeComponent()
        {
            ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn3 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn4 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn5 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn6 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn7 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn8 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn9 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn10 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn11 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn12 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn13 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn14 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn15 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn16 = new ElteRio.Windows.CGridColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscountAdvancedOptionsDialog));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.tblButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnSave = new ElteRio.Windows.ButtonEx();
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.ctrlOptionGroups = new ElteRio.Windows.TabControlEx();
            this.tabCommonOptions = new System.Windows.Forms.TabPage();
            this.ctrlOptionGroup1 = new ElteRio.Windows.TabControlEx();
            this.tabCategory = new System.Windows.Forms.TabPage();
            this.pnlCategories = new ElteRio.Windows.PanelEx();
            this.GridCategory = new ElteRio.Windows.GridViewSimple();
            this.tabSubCategory = new System.Windows.Forms.TabPage();
            this.pnlSubCategory = new ElteRio.Windows.PanelEx();
            this.GridSubCategory = new ElteRio.Windows.GridViewSimple();
            this.tabBrand = new System.Windows.Forms.TabPage();
            this.pnlBrands = new ElteRio.Windows.PanelEx();
            this.GridBrands = new ElteRio.Windows.GridViewSimple();
            this.tabManufacturer = new System.Windows.Forms.TabPage();
            this.pnlManufacturers = new ElteRio.Windows.PanelEx();
            this.GridManufacturers = new ElteRio.Windows.GridViewSimple();
            this.tabForGenderGroup = new System.Windows.Forms.TabPage();
            this.pnlForGenderGroup = new ElteRio.Windows.PanelEx();
            this.GridForGenderGroup = new ElteRio.Windows.GridViewSimple();
            this.tabForAgeGroup = new System.Windows.Forms.TabPage();
            this.pnlForAgeGroup = new ElteRio.Windows.PanelEx();
            this.GridForAgeGroup = new ElteRio.Windows.GridViewSimple();
            this.tabForSeason = new System.Windows.Forms.TabPage();
            this.pnlForSeason = new ElteRio.Windows.PanelEx();
            this.GridForSeason = new ElteRio.Windows.GridViewSimple();
            this.tabQualityGroup = new System.Windows.Forms.TabPage();
            this.pnlQualityGroup = new ElteRio.Windows.PanelEx();
            this.GridQualityGroup = new ElteRio.Windows.GridViewSimple();
            this.tabSize = new System.Windows.Forms.TabPage();
            this.pnlSize = new ElteRio.Windows.PanelEx();
            this.GridSizes = new ElteRio.Windows.GridViewSimple();
            this.tabColor = new System.Windows.Forms.TabPage();
            this.pnlColors = new ElteRio.Windows.PanelEx();
            this.GridColors = new ElteRio.Windows.GridViewSimple();
            this.tabExtendedOptions = new System.Windows.Forms.TabPage();
            this.ctrlOptionGroup2 = new ElteRio.Windows.TabControlEx();
            this.tabRack = new System.Windows.Forms.TabPage();
            this.pnlRack = new ElteRio.Windows.PanelEx();
            this.GridRack = new ElteRio.Windows.GridViewSimple();
            this.tabProperty1 = new System.Windows.Forms.TabPage();
            this.pnlProperty1 = new ElteRio.Windows.PanelEx();
            this.GridProperty1 = new ElteRio.Windows.GridViewSimple();
            this.tabProperty2 = new System.Windows.Forms.TabPage();
            this.pnlProperty2 = new ElteRio.Windows.PanelEx();
            this.GridProperty2 = new ElteRio.Windows.GridViewSimple();
            this.tabProperty3 = new System.Windows.Forms.TabPage();
            this.pnlProperty3 = new ElteRio.Windows.PanelEx();
            this.GridProperty3 = new ElteRio.Windows.GridViewSimple();
            this.tabSelectedItems = new System.Windows.Forms.TabPage();
            this.panelEx1 = new ElteRio.Windows.PanelEx();
            this.GridSelectedItems = new ElteRio.Windows.GridViewSimple();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.ctrlOptionGroups.SuspendLayout();
            this.tabCommonOptions.SuspendLayout();
            this.ctrlOptionGroup1.SuspendLayout();
            this.tabCategory.SuspendLayout();
            this.pnlCategories.SuspendLayout();
            this.tabSubCategory.SuspendLayout();
            this.pnlSubCategory.SuspendLayout();
            this.tabBrand.SuspendLayout();
            this.pnlBrands.SuspendLayout();
            this.tabManufacturer.SuspendLayout();
            this.pnlManufacturers.SuspendLayout();
            this.tabForGenderGroup.SuspendLayout();
            this.pnlForGenderGroup.SuspendLayout();
            this.tabForAgeGroup.SuspendLayout();
            this.pnlForAgeGroup.SuspendLayout();
            this.tabForSeason.SuspendLayout();
            this.pnlForSeason.SuspendLayout();
            this.tabQualityGroup.SuspendLayout();
            this.pnlQualityGroup.SuspendLayout();
            this.tabSize.SuspendLayout();
            this.pnlSize.SuspendLayout();
            this.tabColor.SuspendLayout();
            this.pnlColors.SuspendLayout();
            this.tabExtendedOptions.SuspendLayout();
            this.ctrlOptionGroup2.SuspendLayout();
            this.tabRack.SuspendLayout();
            this.pnlRack.SuspendLayout();
            this.tabProperty1.SuspendLayout();
            this.pnlProperty1.SuspendLayout();
            this.tabProperty2.SuspendLayout();
            this.pnlProperty2.SuspendLayout();
            this.tabProperty3.SuspendLayout();
            this.pnlProperty3.SuspendLayout();
            this.tabSelectedItems.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Controls.Add(this.ctrlOptionGroups, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.Size = new System.Drawing.Size(748, 575);
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(748, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "ADVANCED_OPTIONS";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblButtons.Controls.Add(this.btnSave, 1, 0);
            this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 535);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(748, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.DisplayText = "";
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSave.Location = new System.Drawing.Point(481, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(119, 34);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DisplayText = "";
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnCancel.Location = new System.Drawing.Point(606, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ctrlOptionGroups
            // 
            this.ctrlOptionGroups._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlOptionGroups._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlOptionGroups.Controls.Add(this.tabCommonOptions);
            this.ctrlOptionGroups.Controls.Add(this.tabExtendedOptions);
            this.ctrlOptionGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlOptionGroups.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlOptionGroups.ItemSize = new System.Drawing.Size(225, 40);
            this.ctrlOptionGroups.Location = new System.Drawing.Point(0, 30);
            this.ctrlOptionGroups.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlOptionGroups.Name = "ctrlOptionGroups";
            this.ctrlOptionGroups.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlOptionGroups.SelectedIndex = 0;
            this.ctrlOptionGroups.Size = new System.Drawing.Size(748, 505);
            this.ctrlOptionGroups.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlOptionGroups.TabIndex = 3;
            this.ctrlOptionGroups.SelectedIndexChanged += new System.EventHandler(this.ctrlOptionGroups_SelectedIndexChanged);
            // 
            // tabCommonOptions
            // 
            this.tabCommonOptions.Controls.Add(this.ctrlOptionGroup1);
            this.tabCommonOptions.Location = new System.Drawing.Point(4, 44);
            this.tabCommonOptions.Margin = new System.Windows.Forms.Padding(0);
            this.tabCommonOptions.Name = "tabCommonOptions";
            this.tabCommonOptions.Size = new System.Drawing.Size(740, 457);
            this.tabCommonOptions.TabIndex = 0;
            this.tabCommonOptions.Text = "COMMON_OPTIONS";
            this.tabCommonOptions.UseVisualStyleBackColor = true;
            // 
            // ctrlOptionGroup1
            // 
            this.ctrlOptionGroup1._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlOptionGroup1._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlOptionGroup1.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.ctrlOptionGroup1.Controls.Add(this.tabCategory);
            this.ctrlOptionGroup1.Controls.Add(this.tabSubCategory);
            this.ctrlOptionGroup1.Controls.Add(this.tabBrand);
            this.ctrlOptionGroup1.Controls.Add(this.tabManufacturer);
            this.ctrlOptionGroup1.Controls.Add(this.tabForGenderGroup);
            this.ctrlOptionGroup1.Controls.Add(this.tabForAgeGroup);
            this.ctrlOptionGroup1.Controls.Add(this.tabForSeason);
            this.ctrlOptionGroup1.Controls.Add(this.tabQualityGroup);
            this.ctrlOptionGroup1.Controls.Add(this.tabSize);
            this.ctrlOptionGroup1.Controls.Add(this.tabColor);
            this.ctrlOptionGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlOptionGroup1.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlOptionGroup1.ItemSize = new System.Drawing.Size(40, 150);
            this.ctrlOptionGroup1.Location = new System.Drawing.Point(0, 0);
            this.ctrlOptionGroup1.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlOptionGroup1.Multiline = true;
            this.ctrlOptionGroup1.Name = "ctrlOptionGroup1";
            this.ctrlOptionGroup1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlOptionGroup1.SelectedIndex = 0;
            this.ctrlOptionGroup1.Size = new System.Drawing.Size(740, 457);
            this.ctrlOptionGroup1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlOptionGroup1.TabIndex = 2;
            this.ctrlOptionGroup1.SelectedIndexChanged += new System.EventHandler(this.ctrlOptionGroup1_SelectedIndexChanged);
            // 
            // tabCategory
            // 
            this.tabCategory.Controls.Add(this.pnlCategories);
            this.tabCategory.Location = new System.Drawing.Point(154, 4);
            this.tabCategory.Name = "tabCategory";
            this.tabCategory.Size = new System.Drawing.Size(582, 449);
            this.tabCategory.TabIndex = 0;
            this.tabCategory.Text = "COL_CATEGORY";
            this.tabCategory.UseVisualStyleBackColor = true;
            // 
            // pnlCategories
            // 
            this.pnlCategories.Controls.Add(this.GridCategory);
            this.pnlCategories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCategories.Location = new System.Drawing.Point(0, 0);
            this.pnlCategories.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlCategories.Name = "pnlCategories";
            this.pnlCategories.Padding = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.pnlCategories.Size = new System.Drawing.Size(582, 449);
            this.pnlCategories.TabIndex = 0;
            // 
            // GridCategory
            // 
            this.GridCategory._ActiveRow = null;
            this.GridCategory._AllowColumnGrouping = false;
            this.GridCategory._AllowMultipleRowSelection = true;
            cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn1._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn1._SearchAsTypeEnabled = true;
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "CategoryName";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "NAME";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 550;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridCategory._Columns = new ElteRio.Windows.CGridColumn[] { cGridColumn1 };
            this.GridCategory._HeadingText = "COL_CATEGORY";
            this.GridCategory._SelectedFilter = null;
            this.GridCategory._ShowDefaultImageButton = false;
            this.GridCategory._ShowDeleteButton = false;
            this.GridCategory._ShowEditButton = false;
            this.GridCategory._ShowExportButton = false;
            this.GridCategory._ShowImportButton = false;
            this.GridCategory._ShowNewButton = false;
            this.GridCategory._ShowViewButton = false;
            this.GridCategory._StatusText = "Status";
            this.GridCategory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridCategory.IsActiveAcontrol = false;
            this.GridCategory.Location = new System.Drawing.Point(2, 1);
            this.GridCategory.Margin = new System.Windows.Forms.Padding(0);
            this.GridCategory.MinimumSize = new System.Drawing.Size(117, 131);
            this.GridCategory.Name = "GridCategory";
            this.GridCategory.Size = new System.Drawing.Size(578, 445);
            this.GridCategory.TabIndex = 0;
            this.GridCategory._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridCategory__OnGridViewLoad);
            this.GridCategory._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridCategory__OnGridViewFilter);
            // 
            // tabSubCategory
            // 
            this.tabSubCategory.Controls.Add(this.pnlSubCategory);
            this.tabSubCategory.Location = new System.Drawing.Point(154, 4);
            this.tabSubCategory.Name = "tabSubCategory";
            this.tabSubCategory.Size = new System.Drawing.Size(582, 449);
            this.tabSubCategory.TabIndex = 1;
            this.tabSubCategory.Text = "COL_SUBCATEGORY";
            this.tabSubCategory.UseVisualStyleBackColor = true;
            // 
            // pnlSubCategory
            // 
            this.pnlSubCategory.Controls.Add(this.GridSubCategory);
            this.pnlSubCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSubCategory.Location = new System.Drawing.Point(0, 0);
            this.pnlSubCategory.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlSubCategory.Name = "pnlSubCategory";
            this.pnlSubCategory.Padding = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.pnlSubCategory.Size = new System.Drawing.Size(582, 449);
            this.pnlSubCategory.TabIndex = 1;
            // 
            // GridSubCategory
            // 
            this.GridSubCategory._ActiveRow = null;
            this.GridSubCategory._AllowColumnGrouping = false;
            this.GridSubCategory._AllowMultipleRowSelection = true;
            cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn2._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn2._SearchAsTypeEnabled = true;
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "SubCategoryName";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "NAME";
            cGridColumn2.DisplayOrder = 0;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 550;
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridSubCategory._Columns = new ElteRio.Windows.CGridColumn[] { cGridColumn2 };
            this.GridSubCategory._HeadingText = "COL_SUBCATEGORY";
            this.GridSubCategory._SelectedFilter = null;
            this.GridSubCategory._ShowDefaultImageButton = false;
            this.GridSubCategory._ShowDeleteButton = false;
            this.GridSubCategory._ShowEditButton = false;
            this.GridSubCategory._ShowExportButton = false;
            this.GridSubCategory._ShowImportButton = false;
            this.GridSubCategory._ShowNewButton = false;
            this.GridSubCategory._ShowViewButton = false;
            this.GridSubCategory._StatusText = "Status";
            this.GridSubCategory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridSubCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridSubCategory.IsActiveAcontrol = false;
            this.GridSubCategory.Location = new System.Drawing.Point(2, 1);
            this.GridSubCategory.Margin = new System.Windows.Forms.Padding(0);
            this.GridSubCategory.MinimumSize = new System.Drawing.Size(117, 131);
            this.GridSubCategory.Name = "GridSubCategory";
            this.GridSubCategory.Size = new System.Drawing.Size(578, 445);
            this.GridSubCategory.TabIndex = 0;
            this.GridSubCategory._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridSubCategory__OnGridViewLoad);
            this.GridSubCategory._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridSubCategory__OnGridViewFilter);
            // 
            // tabBrand
            // 
            this.tabBrand.Controls.Add(this.pnlBrands);
            this.tabBrand.Location = new System.Drawing.Point(154, 4);
            this.tabBrand.Name = "tabBrand";
            this.tabBrand.Size = new System.Drawing.Size(582, 449);
            this.tabBrand.TabIndex = 2;
            this.tabBrand.Text = "COL_BRAND";
            this.tabBrand.UseVisualStyleBackColor = true;
            // 
            // pnlBrands
            // 
            this.pnlBrands.Controls.Add(this.GridBrands);
            this.pnlBrands.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBrands.Location = new System.Drawing.Point(0, 0);
            this.pnlBrands.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlBrands.Name = "pnlBrands";
            this.pnlBrands.Padding = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.pnlBrands.Size = new System.Drawing.Size(582, 449);
            this.pnlBrands.TabIndex = 2;
            // 
            // GridBrands
            // 
            this.GridBrands._ActiveRow = null;
            this.GridBrands._AllowColumnGrouping = false;
            this.GridBrands._AllowMultipleRowSelection = true;
            cGridColumn3._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn3._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn3._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn3._SearchAsTypeEnabled = true;
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn3.DataPropertyName = "BrandName";
            cGridColumn3.DisplayFormat = "";
            cGridColumn3.DisplayName = "NAME";
            cGridColumn3.DisplayOrder = 0;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 550;
            cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridBrands._Columns = new ElteRio.Windows.CGridColumn[] { cGridColumn3 };
            this.GridBrands._HeadingText = "COL_BRAND";
            this.GridBrands._SelectedFilter = null;
            this.GridBrands._ShowDefaultImageButton = false;
            this.GridBrands._ShowDeleteButton = false;
            this.GridBrands._ShowEditButton = false;
            this.GridBrands._ShowExportButton = false;
            this.GridBrands._ShowImportButton = false;
            this.GridBrands._ShowNewButton = false;
            this.GridBrands._ShowViewButton = false;
            this.GridBrands._StatusText = "Status";
            this.GridBrands.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridBrands.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridBrands.IsActiveAcontrol = false;
            this.GridBrands.Location = new System.Drawing.Point(2, 1);
            this.GridBrands.Margin = new System.Windows.Forms.Padding(0);
            this.GridBrands.MinimumSize = new System.Drawing.Size(117, 131);
            this.GridBrands.Name = "GridBrands";
            this.GridBrands.Size = new System.Drawing.Size(578, 445);
            this.GridBrands.TabIndex = 0;
            this.GridBrands._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridBrands__OnGridViewLoad);
            this.GridBrands._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridBrands__OnGridViewFilter);
            // 
            // tabManufacturer
            // 
            this.tabManufacturer.Controls.Add(this.pnlManufacturers);
            this.tabManufacturer.Location = new System.Drawing.Point(154, 4);
            this.tabManufacturer.Name = "tabManufacturer";
            this.tabManufacturer.Size = new System.Drawing.Size(582, 449);
            this.tabManufacturer.TabIndex = 3;
            this.tabManufacturer.Text = "COL_MANUFACTURER";
            this.tabManufacturer.UseVisualStyleBackColor = true;
            // 
            // pnlManufacturers
            // 
            this.pnlManufacturers.Controls.Add(this.GridManufacturers);
            this.pnlManufacturers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlManufacturers.Location = new System.Drawing.Point(0, 0);
            this.pnlManufacturers.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlManufacturers.Name = "pnlManufacturers";
            this.pnlManufacturers.Padding = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.pnlManufacturers.Size = new System.Drawing.Size(582, 449);
            this.pnlManufacturers.TabIndex = 3;
            // 
            // GridManufacturers
            // 
            this.GridManufacturers._ActiveRow = null;
            this.GridManufacturers._AllowColumnGrouping = false;
            this.GridManufacturers._AllowMultipleRowSelection = true;
            cGridColumn4._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn4._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn4._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn4._SearchAsTypeEnabled = true;
            cGridColumn4.AllowFilter = true;
            cGridColumn4.AllowSorting = true;
            cGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn4.DataPropertyName = "ManufacturerName";
            cGridColumn4.DisplayFormat = "";
            cGridColumn4.DisplayName = "NAME";
            cGridColumn4.DisplayOrder = 0;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 550;
            cGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridManufacturers._Columns = new ElteRio.Windows.CGridColumn[] { cGridColumn4 };
            this.GridManufacturers._HeadingText = "COL_MANUFACTURER";
            this.GridManufacturers._SelectedFilter = null;
            this.GridManufacturers._ShowDefaultImageButton = false;
            this.GridManufacturers._ShowDeleteButton = false;
            this.GridManufacturers._ShowEditButton = false;
            this.GridManufacturers._ShowExportButton = false;
            this.GridManufacturers._ShowImportButton = false;
            this.GridManufacturers._ShowNewButton = false;
            this.GridManufacturers._ShowViewButton = false;
            this.GridManufacturers._StatusText = "Status";
            this.GridManufacturers.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridManufacturers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridManufacturers.IsActiveAcontrol = false;
            this.GridManufacturers.Location = new System.Drawing.Point(2, 1);
            this.GridManufacturers.Margin = new System.Windows.Forms.Padding(0);
            this.GridManufacturers.MinimumSize = new System.Drawing.Size(117, 131);
            this.GridManufacturers.Name = "GridManufacturers";
            this.GridManufacturers.Size = new System.Drawing.Size(578, 445);
            this.GridManufacturers.TabIndex = 0;
            this.GridManufacturers._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridManufacturers__OnGridViewLoad);
            this.GridManufacturers._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridManufacturers__OnGridViewFilter);
            // 
            // tabForGenderGroup
            // 
            this.tabForGenderGroup.Controls.Add(this.pnlForGenderGroup);
            this.tabForGenderGroup.Location = new System.Drawing.Point(154, 4);
            this.tabForGenderGroup.Name = "tabForGenderGroup";
            this.tabForGenderGroup.Size = new System.Drawing.Size(582, 449);
            this.tabForGenderGroup.TabIndex = 4;
            this.tabForGenderGroup.Text = "COL_FOR_GNDR_GP";
            this.tabForGenderGroup.UseVisualStyleBackColor = true;
            // 
            // pnlForGenderGroup
            // 
            this.pnlForGenderGroup.Controls.Add(this.GridForGenderGroup);
            this.pnlForGenderGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlForGenderGroup.Location = new System.Drawing.Point(0, 0);
            this.pnlForGenderGroup.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlForGenderGroup.Name = "pnlForGenderGroup";
            this.pnlForGenderGroup.Padding = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.pnlForGenderGroup.Size = new System.Drawing.Size(582, 449);
            this.pnlForGenderGroup.TabIndex = 1;
            // 
            // GridForGenderGroup
            // 
            this.GridForGenderGroup._ActiveRow = null;
            this.GridForGenderGroup._AllowColumnGrouping = false;
            this.GridForGenderGroup._AllowMultipleRowSelection = true;
            cGridColumn5._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn5._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn5._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn5._SearchAsTypeEnabled = true;
            cGridColumn5.AllowFilter = true;
            cGridColumn5.AllowSorting = true;
            cGridColumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn5.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn5.DataPropertyName = "PropertyValue";
            cGridColumn5.DisplayFormat = "";
            cGridColumn5.DisplayName = "PROPERTY";
            cGridColumn5.DisplayOrder = 0;
            cGridColumn5.Expression = "";
            cGridColumn5.ReadOnly = true;
            cGridColumn5.Visible = true;
            cGridColumn5.Width = 550;
            cGridColumn5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridForGenderGroup._Columns = new ElteRio.Windows.CGridColumn[] { cGridColumn5 };
            this.GridForGenderGroup._HeadingText = "COL_FOR_GNDR_GP";
            this.GridForGenderGroup._SelectedFilter = null;
            this.GridForGenderGroup._ShowDefaultImageButton = false;
            this.GridForGenderGroup._ShowDeleteButton = false;
            this.GridForGenderGroup._ShowEditButton = false;
            this.GridForGenderGroup._ShowExportButton = false;
            this.GridForGenderGroup._ShowImportButton = false;
            this.GridForGenderGroup._ShowNewButton = false;
            this.GridForGenderGroup._ShowViewButton = false;
            this.GridForGenderGroup._StatusText = "Status";
            this.GridForGenderGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridForGenderGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridForGenderGroup.IsActiveAcontrol = false;
            this.GridForGenderGroup.Location = new System.Drawing.Point(2, 1);
            this.GridForGenderGroup.Margin = new System.Windows.Forms.Padding(0);
            this.GridForGenderGroup.MinimumSize = new System.Drawing.Size(117, 131);
            this.GridForGenderGroup.Name = "GridForGenderGroup";
            this.GridForGenderGroup.Size = new System.Drawing.Size(578, 445);
            this.GridForGenderGroup.TabIndex = 0;
            this.GridForGenderGroup._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridForGenderGroup__OnGridViewLoad);
            this.GridForGenderGroup._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridForGenderGroup__OnGridViewFilter);
            // 
            // tabForAgeGroup
            // 
            this.tabForAgeGroup.Controls.Add(this.pnlForAgeGroup);
            this.tabForAgeGroup.Location = new System.Drawing.Point(154, 4);
            this.tabForAgeGroup.Name = "tabForAgeGroup";
            this.tabForAgeGroup.Size = new System.Drawing.Size(582, 449);
            this.tabForAgeGroup.TabIndex = 5;
            this.tabForAgeGroup.Text = "COL_FOR_AGE_GP";
            this.tabForAgeGroup.UseVisualStyleBackColor = true;
            // 
            // pnlForAgeGroup
            // 
            this.pnlForAgeGroup.Controls.Add(this.GridForAgeGroup);
            this.pnlForAgeGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlForAgeGroup.Location = new System.Drawing.Point(0, 0);
            this.pnlForAgeGroup.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlForAgeGroup.Name = "pnlForAgeGroup";
            this.pnlForAgeGroup.Padding = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.pnlForAgeGroup.Size = new System.Drawing.Size(582, 449);
            this.pnlForAgeGroup.TabIndex = 2;
            // 
            // GridForAgeGroup
            // 
            this.GridForAgeGroup._ActiveRow = null;
            this.GridForAgeGroup._AllowColumnGrouping = false;
            this.GridForAgeGroup._AllowMultipleRowSelection = true;
            cGridColumn6._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn6._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn6._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn6._SearchAsTypeEnabled = true;
            cGridColumn6.AllowFilter = true;
            cGridColumn6.AllowSorting = true;
            cGridColumn6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn6.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn6.DataPropertyName = "PropertyValue";
            cGridColumn6.DisplayFormat = "";
            cGridColumn6.DisplayName = "PROPERTY";
            cGridColumn6.DisplayOrder = 0;
            cGridColumn6.Expression = "";
            cGridColumn6.ReadOnly = true;
            cGridColumn6.Visible = true;
            cGridColumn6.Width = 550;
            cGridColumn6.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridForAgeGroup._Columns = new ElteRio.Windows.CGridColumn[] { cGridColumn6 };
            this.GridForAgeGroup._HeadingText = "COL_FOR_AGE_GP";
            this.GridForAgeGroup._SelectedFilter = null;
            this.GridForAgeGroup._ShowDefaultImageButton = false;
            this.GridForAgeGroup._ShowDeleteButton = false;
            this.GridForAgeGroup._ShowEditButton = false;
            this.GridForAgeGroup._ShowExportButton = false;
            this.GridForAgeGroup._ShowImportButton = false;
            this.GridForAgeGroup._ShowNewButton = false;
            this.GridForAgeGroup._ShowViewButton = false;
            this.GridForAgeGroup._StatusText = "Status";
            this.GridForAgeGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridForAgeGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridForAgeGroup.IsActiveAcontrol = false;
            this.GridForAgeGroup.Location = new System.Drawing.Point(2, 1);
            this.GridForAgeGroup.Margin = new System.Windows.Forms.Padding(0);
            this.GridForAgeGroup.MinimumSize = new System.Drawing.Size(117, 131);
            this.GridForAgeGroup.Name = "GridForAgeGroup";
            this.GridForAgeGroup.Size = new System.Drawing.Size(578, 445);
            this.GridForAgeGroup.TabIndex = 0;
            this.GridForAgeGroup._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridForAgeGroup__OnGridViewLoad);
            this.GridForAgeGroup._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridForAgeGroup__OnGridViewFilter);
            // 
            // tabForSeason
            // 
            this.tabForSeason.Controls.Add(this.pnlForSeason);
            this.tabForSeason.Location = new System.Drawing.Point(154, 4);
            this.tabForSeason.Name = "tabForSeason";
            this.tabForSeason.Size = new System.Drawing.Size(582, 449);
            this.tabForSeason.TabIndex = 6;
            this.tabForSeason.Text = "COL_FOR_SEASON";
            this.tabForSeason.UseVisualStyleBackColor = true;
            // 
            // pnlForSeason
            // 
            this.pnlForSeason.Controls.Add(this.GridForSeason);
            this.pnlForSeason.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlForSeason.Location = new System.Drawing.Point(0, 0);
            this.pnlForSeason.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlForSeason.Name = "pnlForSeason";
            this.pnlForSeason.Padding = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.pnlForSeason.Size = new System.Drawing.Size(582, 449);
            this.pnlForSeason.TabIndex = 2;
            // 
            // GridForSeason
            // 
            this.GridForSeason._ActiveRow = null;
            this.GridForSeason._AllowColumnGrouping = false;
            this.GridForSeason._AllowMultipleRowSelection = true;
            cGridColumn7._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn7._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn7._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn7._SearchAsTypeEnabled = true;
            cGridColumn7.AllowFilter = true;
            cGridColumn7.AllowSorting = true;
            cGridColumn7.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn7.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn7.DataPropertyName = "PropertyValue";
            cGridColumn7.DisplayFormat = "";
            cGridColumn7.DisplayName = "PROPERTY";
            cGridColumn7.DisplayOrder = 0;
            cGridColumn7.Expression = "";
            cGridColumn7.ReadOnly = true;
            cGridColumn7.Visible = true;
            cGridColumn7.Width = 550;
            cGridColumn7.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridForSeason._Columns = new ElteRio.Windows.CGridColumn[] { cGridColumn7 };
            this.GridForSeason._HeadingText = "COL_FOR_SEASON";
            this.GridForSeason._SelectedFilter = null;
            this.GridForSeason._ShowDefaultImageButton = false;
            this.GridForSeason._ShowDeleteButton = false;
            this.GridForSeason._ShowEditButton = false;
            this.GridForSeason._ShowExportButton = false;
            this.GridForSeason._ShowImportButton = false;
            this.GridForSeason._ShowNewButton = false;
            this.GridForSeason._ShowViewButton = false;
            this.GridForSeason._StatusText = "Status";
            this.GridForSeason.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridForSeason.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridForSeason.IsActiveAcontrol = false;
            this.GridForSeason.Location = new System.Drawing.Point(2, 1);
            this.GridForSeason.Margin = new System.Windows.Forms.Padding(0);
            this.GridForSeason.MinimumSize = new System.Drawing.Size(117, 131);
            this.GridForSeason.Name = "GridForSeason";
            this.GridForSeason.Size = new System.Drawing.Size(578, 445);
            this.GridForSeason.TabIndex = 0;
            this.GridForSeason._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridForSeason__OnGridViewLoad);
            this.GridForSeason._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridForSeason__OnGridViewFilter);
            // 
            // tabQualityGroup
            // 
            this.tabQualityGroup.Controls.Add(this.pnlQualityGroup);
            this.tabQualityGroup.Location = new System.Drawing.Point(154, 4);
            this.tabQualityGroup.Name = "tabQualityGroup";
            this.tabQualityGroup.Size = new System.Drawing.Size(582, 449);
            this.tabQualityGroup.TabIndex = 7;
            this.tabQualityGroup.Text = "COL_QUALITY_GP";
            this.tabQualityGroup.UseVisualStyleBackColor = true;
            // 
            // pnlQualityGroup
            // 
            this.pnlQualityGroup.Controls.Add(this.GridQualityGroup);
            this.pnlQualityGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlQualityGroup.Location = new System.Drawing.Point(0, 0);
            this.pnlQualityGroup.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlQualityGroup.Name = "pnlQualityGroup";
            this.pnlQualityGroup.Padding = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.pnlQualityGroup.Size = new System.Drawing.Size(582, 449);
            this.pnlQualityGroup.TabIndex = 2;
            // 
            // GridQualityGroup
            // 
            this.GridQualityGroup._ActiveRow = null;
            this.GridQualityGroup._AllowColumnGrouping = false;
            this.GridQualityGroup._AllowMultipleRowSelection = true;
            cGridColumn8._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn8._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn8._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn8._SearchAsTypeEnabled = true;
            cGridColumn8.AllowFilter = true;
            cGridColumn8.AllowSorting = true;
            cGridColumn8.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn8.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn8.DataPropertyName = "PropertyValue";
            cGridColumn8.DisplayFormat = "";
            cGridColumn8.DisplayName = "PROPERTY";
            cGridColumn8.DisplayOrder = 0;
            cGridColumn8.Expression = "";
            cGridColumn8.ReadOnly = true;
            cGridColumn8.Visible = true;
            cGridColumn8.Width = 550;
            cGridColumn8.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridQualityGroup._Columns = new ElteRio.Windows.CGridColumn[] { cGridColumn8 };
            this.GridQualityGroup._HeadingText = "COL_QUALITY_GP";
            this.GridQualityGroup._SelectedFilter = null;
            this.GridQualityGroup._ShowDefaultImageButton = false;
            this.GridQualityGroup._ShowDeleteButton = false;
            this.GridQualityGroup._ShowEditButton = false;
            this.GridQualityGroup._ShowExportButton = false;
            this.GridQualityGroup._ShowImportButton = false;
            this.GridQualityGroup._ShowNewButton = false;
            this.GridQualityGroup._ShowViewButton = false;
            this.GridQualityGroup._StatusText = "Status";
            this.GridQualityGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridQualityGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridQualityGroup.IsActiveAcontrol = false;
            this.GridQualityGroup.Location = new System.Drawing.Point(2, 1);
            this.GridQualityGroup.Margin = new System.Windows.Forms.Padding(0);
            this.GridQualityGroup.MinimumSize = new System.Drawing.Size(117, 131);
            this.GridQualityGroup.Name = "GridQualityGroup";
            this.GridQualityGroup.Size = new System.Drawing.Size(578, 445);
            this.GridQualityGroup.TabIndex = 0;
            this.GridQualityGroup._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridQualityGroup__OnGridViewLoad);
            this.GridQualityGroup._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridQualityGroup__OnGridViewFilter);
            // 
            // tabSize
            // 
            this.tabSize.Controls.Add(this.pnlSize);
            this.tabSize.Location = new System.Drawing.Point(154, 4);
            this.tabSize.Name = "tabSize";
            this.tabSize.Size = new System.Drawing.Size(582, 449);
            this.tabSize.TabIndex = 9;
            this.tabSize.Text = "COL_SIZE";
            this.tabSize.UseVisualStyleBackColor = true;
            // 
            // pnlSize
            // 
            this.pnlSize.Controls.Add(this.GridSizes);
            this.pnlSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSize.Location = new System.Drawing.Point(0, 0);
            this.pnlSize.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlSize.Name = "pnlSize";
            this.pnlSize.Padding = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.pnlSize.Size = new System.Drawing.Size(582, 449);
            this.pnlSize.TabIndex = 2;
            // 
            // GridSizes
            // 
            this.GridSizes._ActiveRow = null;
            this.GridSizes._AllowColumnGrouping = false;
            this.GridSizes._AllowMultipleRowSelection = true;
            cGridColumn9._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn9._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn9._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn9._SearchAsTypeEnabled = true;
            cGridColumn9.AllowFilter = true;
            cGridColumn9.AllowSorting = true;
            cGridColumn9.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn9.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn9.DataPropertyName = "PropertyValue";
            cGridColumn9.DisplayFormat = "";
            cGridColumn9.DisplayName = "PROPERTY";
            cGridColumn9.DisplayOrder = 0;
            cGridColumn9.Expression = "";
            cGridColumn9.ReadOnly = true;
            cGridColumn9.Visible = true;
            cGridColumn9.Width = 550;
            cGridColumn9.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridSizes._Columns = new ElteRio.Windows.CGridColumn[] { cGridColumn9 };
            this.GridSizes._HeadingText = "COL_SIZE";
            this.GridSizes._SelectedFilter = null;
            this.GridSizes._ShowDefaultImageButton = false;
            this.GridSizes._ShowDeleteButton = false;
            this.GridSizes._ShowEditButton = false;
            this.GridSizes._ShowExportButton = false;
            this.GridSizes._ShowImportButton = false;
            this.GridSizes._ShowNewButton = false;
            this.GridSizes._ShowViewButton = false;
            this.GridSizes._StatusText = "Status";
            this.GridSizes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridSizes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridSizes.IsActiveAcontrol = false;
            this.GridSizes.Location = new System.Drawing.Point(2, 1);
            this.GridSizes.Margin = new System.Windows.Forms.Padding(0);
            this.GridSizes.MinimumSize = new System.Drawing.Size(117, 131);
            this.GridSizes.Name = "GridSizes";
            this.GridSizes.Size = new System.Drawing.Size(578, 445);
            this.GridSizes.TabIndex = 0;
            this.GridSizes._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridSizes__OnGridViewLoad);
            this.GridSizes._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridSizes__OnGridViewFilter);
            // 
            // tabColor
            // 
            this.tabColor.Controls.Add(this.pnlColors);
            this.tabColor.Location = new System.Drawing.Point(154, 4);
            this.tabColor.Name = "tabColor";
            this.tabColor.Size = new System.Drawing.Size(582, 449);
            this.tabColor.TabIndex = 10;
            this.tabColor.Text = "COL_COLOR";
            this.tabColor.UseVisualStyleBackColor = true;
            // 
            // pnlColors
            // 
            this.pnlColors.Controls.Add(this.GridColors);
            this.pnlColors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlColors.Location = new System.Drawing.Point(0, 0);
            this.pnlColors.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlColors.Name = "pnlColors";
            this.pnlColors.Padding = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.pnlColors.Size = new System.Drawing.Size(582, 449);
            this.pnlColors.TabIndex = 2;
            // 
            // GridColors
            // 
            this.GridColors._ActiveRow = null;
            this.GridColors._AllowColumnGrouping = false;
            this.GridColors._AllowMultipleRowSelection = true;
            cGridColumn10._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn10._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn10._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn10._SearchAsTypeEnabled = true;
            cGridColumn10.AllowFilter = true;
            cGridColumn10.AllowSorting = true;
            cGridColumn10.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn10.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn10.DataPropertyName = "PropertyValue";
            cGridColumn10.DisplayFormat = "";
            cGridColumn10.DisplayName = "PROPERTY";
            cGridColumn10.DisplayOrder = 0;
            cGridColumn10.Expression = "";
            cGridColumn10.ReadOnly = true;
            cGridColumn10.Visible = true;
            cGridColumn10.Width = 550;
            cGridColumn10.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridColors._Columns = new ElteRio.Windows.CGridColumn[] { cGridColumn10 };
            this.GridColors._HeadingText = "COL_COLOR";
            this.GridColors._SelectedFilter = null;
            this.GridColors._ShowDefaultImageButton = false;
            this.GridColors._ShowDeleteButton = false;
            this.GridColors._ShowEditButton = false;
            this.GridColors._ShowExportButton = false;
            this.GridColors._ShowImportButton = false;
            this.GridColors._ShowNewButton = false;
            this.GridColors._ShowViewButton = false;
            this.GridColors._StatusText = "Status";
            this.GridColors.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridColors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridColors.IsActiveAcontrol = false;
            this.GridColors.Location = new System.Drawing.Point(2, 1);
            this.GridColors.Margin = new System.Windows.Forms.Padding(0);
            this.GridColors.MinimumSize = new System.Drawing.Size(117, 131);
            this.GridColors.Name = "GridColors";
            this.GridColors.Size = new System.Drawing.Size(578, 445);
            this.GridColors.TabIndex = 0;
            this.GridColors._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridColors__OnGridViewLoad);
            this.GridColors._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridColors__OnGridViewFilter);
            // 
            // tabExtendedOptions
            // 
            this.tabExtendedOptions.Controls.Add(this.ctrlOptionGroup2);
            this.tabExtendedOptions.Location = new System.Drawing.Point(4, 44);
            this.tabExtendedOptions.Margin = new System.Windows.Forms.Padding(0);
            this.tabExtendedOptions.Name = "tabExtendedOptions";
            this.tabExtendedOptions.Size = new System.Drawing.Size(740, 457);
            this.tabExtendedOptions.TabIndex = 1;
            this.tabExtendedOptions.Text = "EXTENDED_OPTIONS";
            this.tabExtendedOptions.UseVisualStyleBackColor = true;
            // 
            // ctrlOptionGroup2
            // 
            this.ctrlOptionGroup2._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlOptionGroup2._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlOptionGroup2.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.ctrlOptionGroup2.Controls.Add(this.tabRack);
            this.ctrlOptionGroup2.Controls.Add(this.tabProperty1);
            this.ctrlOptionGroup2.Controls.Add(this.tabProperty2);
            this.ctrlOptionGroup2.Controls.Add(this.tabProperty3);
            this.ctrlOptionGroup2.Controls.Add(this.tabSelectedItems);
            this.ctrlOptionGroup2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlOptionGroup2.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlOptionGroup2.ItemSize = new System.Drawing.Size(40, 150);
            this.ctrlOptionGroup2.Location = new System.Drawing.Point(0, 0);
            this.ctrlOptionGroup2.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlOptionGroup2.Multiline = true;
            this.ctrlOptionGroup2.Name = "ctrlOptionGroup2";
            this.ctrlOptionGroup2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlOptionGroup2.SelectedIndex = 0;
            this.ctrlOptionGroup2.Size = new System.Drawing.Size(740, 457);
            this.ctrlOptionGroup2.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlOptionGroup2.TabIndex = 3;
            this.ctrlOptionGroup2.SelectedIndexChanged += new System.EventHandler(this.ctrlOptionGroup2_SelectedIndexChanged);
            // 
            // tabRack
            // 
            this.tabRack.Controls.Add(this.pnlRack);
            this.tabRack.Location = new System.Drawing.Point(154, 4);
            this.tabRack.Margin = new System.Windows.Forms.Padding(0);
            this.tabRack.Name = "tabRack";
            this.tabRack.Size = new System.Drawing.Size(582, 449);
            this.tabRack.TabIndex = 8;
            this.tabRack.Text = "COL_RACK";
            this.tabRack.UseVisualStyleBackColor = true;
            // 
            // pnlRack
            // 
            this.pnlRack.Controls.Add(this.GridRack);
            this.pnlRack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRack.Location = new System.Drawing.Point(0, 0);
            this.pnlRack.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlRack.Name = "pnlRack";
            this.pnlRack.Padding = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.pnlRack.Size = new System.Drawing.Size(582, 449);
            this.pnlRack.TabIndex = 3;
            // 
            // GridRack
            // 
            this.GridRack._ActiveRow = null;
            this.GridRack._AllowColumnGrouping = false;
            this.GridRack._AllowMultipleRowSelection = true;
            cGridColumn11._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn11._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn11._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn11._SearchAsTypeEnabled = true;
            cGridColumn11.AllowFilter = true;
            cGridColumn11.AllowSorting = true;
            cGridColumn11.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn11.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn11.DataPropertyName = "PropertyValue";
            cGridColumn11.DisplayFormat = "";
            cGridColumn11.DisplayName = "PROPERTY";
            cGridColumn11.DisplayOrder = 0;
            cGridColumn11.Expression = "";
            cGridColumn11.ReadOnly = true;
            cGridColumn11.Visible = true;
            cGridColumn11.Width = 550;
            cGridColumn11.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridRack._Columns = new ElteRio.Windows.CGridColumn[] { cGridColumn11 };
            this.GridRack._HeadingText = "COL_RACK";
            this.GridRack._SelectedFilter = null;
            this.GridRack._ShowDefaultImageButton = false;
            this.GridRack._ShowDeleteButton = false;
            this.GridRack._ShowEditButton = false;
            this.GridRack._ShowExportButton = false;
            this.GridRack._ShowImportButton = false;
            this.GridRack._ShowNewButton = false;
            this.GridRack._ShowViewButton = false;
            this.GridRack._StatusText = "Status";
            this.GridRack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridRack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridRack.IsActiveAcontrol = false;
            this.GridRack.Location = new System.Drawing.Point(2, 1);
            this.GridRack.Margin = new System.Windows.Forms.Padding(0);
            this.GridRack.MinimumSize = new System.Drawing.Size(117, 131);
            this.GridRack.Name = "GridRack";
            this.GridRack.Size = new System.Drawing.Size(578, 445);
            this.GridRack.TabIndex = 0;
            this.GridRack._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridRack__OnGridViewLoad);
            this.GridRack._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridRack__OnGridViewFilter);
            // 
            // tabProperty1
            // 
            this.tabProperty1.Controls.Add(this.pnlProperty1);
            this.tabProperty1.Location = new System.Drawing.Point(154, 4);
            this.tabProperty1.Name = "tabProperty1";
            this.tabProperty1.Size = new System.Drawing.Size(582, 449);
            this.tabProperty1.TabIndex = 12;
            this.tabProperty1.Text = "COL_PROPERTY1";
            this.tabProperty1.UseVisualStyleBackColor = true;
            // 
            // pnlProperty1
            // 
            this.pnlProperty1.Controls.Add(this.GridProperty1);
            this.pnlProperty1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProperty1.Location = new System.Drawing.Point(0, 0);
            this.pnlProperty1.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlProperty1.Name = "pnlProperty1";
            this.pnlProperty1.Padding = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.pnlProperty1.Size = new System.Drawing.Size(582, 449);
            this.pnlProperty1.TabIndex = 4;
            // 
            // GridProperty1
            // 
            this.GridProperty1._ActiveRow = null;
            this.GridProperty1._AllowColumnGrouping = false;
            this.GridProperty1._AllowMultipleRowSelection = true;
            cGridColumn12._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn12._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn12._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn12._SearchAsTypeEnabled = true;
            cGridColumn12.AllowFilter = true;
            cGridColumn12.AllowSorting = true;
            cGridColumn12.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn12.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn12.DataPropertyName = "PropertyValue";
            cGridColumn12.DisplayFormat = "";
            cGridColumn12.DisplayName = "PROPERTY";
            cGridColumn12.DisplayOrder = 0;
            cGridColumn12.Expression = "";
            cGridColumn12.ReadOnly = true;
            cGridColumn12.Visible = true;
            cGridColumn12.Width = 550;
            cGridColumn12.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridProperty1._Columns = new ElteRio.Windows.CGridColumn[] { cGridColumn12 };
            this.GridProperty1._HeadingText = "COL_PROPERTY1";
            this.GridProperty1._SelectedFilter = null;
            this.GridProperty1._ShowDefaultImageButton = false;
            this.GridProperty1._ShowDeleteButton = false;
            this.GridProperty1._ShowEditButton = false;
            this.GridProperty1._ShowExportButton = false;
            this.GridProperty1._ShowImportButton = false;
            this.GridProperty1._ShowNewButton = false;
            this.GridProperty1._ShowViewButton = false;
            this.GridProperty1._StatusText = "Status";
            this.GridProperty1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridProperty1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridProperty1.IsActiveAcontrol = false;
            this.GridProperty1.Location = new System.Drawing.Point(2, 1);
            this.GridProperty1.Margin = new System.Windows.Forms.Padding(0);
            this.GridProperty1.MinimumSize = new System.Drawing.Size(117, 131);
            this.GridProperty1.Name = "GridProperty1";
            this.GridProperty1.Size = new System.Drawing.Size(578, 445);
            this.GridProperty1.TabIndex = 0;
            this.GridProperty1._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridProperty1__OnGridViewLoad);
            this.GridProperty1._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridProperty1__OnGridViewFilter);
            // 
            // tabProperty2
            // 
            this.tabProperty2.Controls.Add(this.pnlProperty2);
            this.tabProperty2.Location = new System.Drawing.Point(154, 4);
            this.tabProperty2.Name = "tabProperty2";
            this.tabProperty2.Size = new System.Drawing.Size(582, 449);
            this.tabProperty2.TabIndex = 13;
            this.tabProperty2.Text = "COL_PROPERTY2";
            this.tabProperty2.UseVisualStyleBackColor = true;
            // 
            // pnlProperty2
            // 
            this.pnlProperty2.Controls.Add(this.GridProperty2);
            this.pnlProperty2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProperty2.Location = new System.Drawing.Point(0, 0);
            this.pnlProperty2.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlProperty2.Name = "pnlProperty2";
            this.pnlProperty2.Padding = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.pnlProperty2.Size = new System.Drawing.Size(582, 449);
            this.pnlProperty2.TabIndex = 5;
            // 
            // GridProperty2
            // 
            this.GridProperty2._ActiveRow = null;
            this.GridProperty2._AllowColumnGrouping = false;
            this.GridProperty2._AllowMultipleRowSelection = true;
            cGridColumn13._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn13._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn13._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn13._SearchAsTypeEnabled = true;
            cGridColumn13.AllowFilter = true;
            cGridColumn13.AllowSorting = true;
            cGridColumn13.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn13.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn13.DataPropertyName = "PropertyValue";
            cGridColumn13.DisplayFormat = "";
            cGridColumn13.DisplayName = "PROPERTY";
            cGridColumn13.DisplayOrder = 0;
            cGridColumn13.Expression = "";
            cGridColumn13.ReadOnly = true;
            cGridColumn13.Visible = true;
            cGridColumn13.Width = 550;
            cGridColumn13.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridProperty2._Columns = new ElteRio.Windows.CGridColumn[] { cGridColumn13 };
            this.GridProperty2._HeadingText = "COL_PROPERTY2";
            this.GridProperty2._SelectedFilter = null;
            this.GridProperty2._ShowDefaultImageButton = false;
            this.GridProperty2._ShowDeleteButton = false;
            this.GridProperty2._ShowEditButton = false;
            this.GridProperty2._ShowExportButton = false;
            this.GridProperty2._ShowImportButton = false;
            this.GridProperty2._ShowNewButton = false;
            this.GridProperty2._ShowViewButton = false;
            this.GridProperty2._StatusText = "Status";
            this.GridProperty2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridProperty2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridProperty2.IsActiveAcontrol = false;
            this.GridProperty2.Location = new System.Drawing.Point(2, 1);
            this.GridProperty2.Margin = new System.Windows.Forms.Padding(0);
            this.GridProperty2.MinimumSize = new System.Drawing.Size(117, 131);
            this.GridProperty2.Name = "GridProperty2";
            this.GridProperty2.Size = new System.Drawing.Size(578, 445);
            this.GridProperty2.TabIndex = 0;
            this.GridProperty2._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridProperty2__OnGridViewLoad);
            this.GridProperty2._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridProperty2__OnGridViewFilter);
            // 
            // tabProperty3
            // 
            this.tabProperty3.Controls.Add(this.pnlProperty3);
            this.tabProperty3.Location = new System.Drawing.Point(154, 4);
            this.tabProperty3.Name = "tabProperty3";
            this.tabProperty3.Size = new System.Drawing.Size(582, 449);
            this.tabProperty3.TabIndex = 14;
            this.tabProperty3.Text = "COL_PROPERTY3";
            this.tabProperty3.UseVisualStyleBackColor = true;
            // 
            // pnlProperty3
            // 
            this.pnlProperty3.Controls.Add(this.GridProperty3);
            this.pnlProperty3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProperty3.Location = new System.Drawing.Point(0, 0);
            this.pnlProperty3.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlProperty3.Name = "pnlProperty3";
            this.pnlProperty3.Padding = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.pnlProperty3.Size = new System.Drawing.Size(582, 449);
            this.pnlProperty3.TabIndex = 6;
            // 
            // GridProperty3
            // 
            this.GridProperty3._ActiveRow = null;
            this.GridProperty3._AllowColumnGrouping = false;
            this.GridProperty3._AllowMultipleRowSelection = true;
            cGridColumn14._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn14._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn14._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn14._SearchAsTypeEnabled = true;
            cGridColumn14.AllowFilter = true;
            cGridColumn14.AllowSorting = true;
            cGridColumn14.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn14.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn14.DataPropertyName = "PropertyValue";
            cGridColumn14.DisplayFormat = "";
            cGridColumn14.DisplayName = "PROPERTY";
            cGridColumn14.DisplayOrder = 0;
            cGridColumn14.Expression = "";
            cGridColumn14.ReadOnly = true;
            cGridColumn14.Visible = true;
            cGridColumn14.Width = 550;
            cGridColumn14.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridProperty3._Columns = new ElteRio.Windows.CGridColumn[] { cGridColumn14 };
            this.GridProperty3._HeadingText = "COL_PROPERTY3";
            this.GridProperty3._SelectedFilter = null;
            this.GridProperty3._ShowDefaultImageButton = false;
            this.GridProperty3._ShowDeleteButton = false;
            this.GridProperty3._ShowEditButton = false;
            this.GridProperty3._ShowExportButton = false;
            this.GridProperty3._ShowImportButton = false;
            this.GridProperty3._ShowNewButton = false;
            this.GridProperty3._ShowViewButton = false;
            this.GridProperty3._StatusText = "Status";
            this.GridProperty3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridProperty3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridProperty3.IsActiveAcontrol = false;
            this.GridProperty3.Location = new System.Drawing.Point(2, 1);
            this.GridProperty3.Margin = new System.Windows.Forms.Padding(0);
            this.GridProperty3.MinimumSize = new System.Drawing.Size(117, 131);
            this.GridProperty3.Name = "GridProperty3";
            this.GridProperty3.Size = new System.Drawing.Size(578, 445);
            this.GridProperty3.TabIndex = 0;
            this.GridProperty3._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridProperty3__OnGridViewLoad);
            this.GridProperty3._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridProperty3__OnGridViewFilter);
            // 
            // tabSelectedItems
            // 
            this.tabSelectedItems.Controls.Add(this.panelEx1);
            this.tabSelectedItems.Location = new System.Drawing.Point(154, 4);
            this.tabSelectedItems.Name = "tabSelectedItems";
            this.tabSelectedItems.Size = new System.Drawing.Size(582, 449);
            this.tabSelectedItems.TabIndex = 15;
            this.tabSelectedItems.Text = "SELECTED_ITEMS";
            this.tabSelectedItems.UseVisualStyleBackColor = true;
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.GridSelectedItems);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.panelEx1.Size = new System.Drawing.Size(582, 449);
            this.panelEx1.TabIndex = 4;
            // 
            // GridSelectedItems
            // 
            this.GridSelectedItems._ActiveRow = null;
            this.GridSelectedItems._AllowColumnGrouping = false;
            cGridColumn15._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn15._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn15._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn15._SearchAsTypeEnabled = true;
            cGridColumn15.AllowFilter = true;
            cGridColumn15.AllowSorting = true;
            cGridColumn15.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn15.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn15.DataPropertyName = "ItemName";
            cGridColumn15.DisplayFormat = "";
            cGridColumn15.DisplayName = "NAME";
            cGridColumn15.DisplayOrder = 0;
            cGridColumn15.Expression = "";
            cGridColumn15.ReadOnly = true;
            cGridColumn15.Visible = true;
            cGridColumn15.Width = 330;
            cGridColumn15.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn16._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn16._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn16._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn16.AllowFilter = true;
            cGridColumn16.AllowSorting = true;
            cGridColumn16.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn16.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn16.DataPropertyName = "ItemCode";
            cGridColumn16.DisplayFormat = "";
            cGridColumn16.DisplayName = "CODE";
            cGridColumn16.DisplayOrder = 1;
            cGridColumn16.Expression = "";
            cGridColumn16.ReadOnly = true;
            cGridColumn16.Visible = true;
            cGridColumn16.Width = 200;
            cGridColumn16.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridSelectedItems._Columns = new ElteRio.Windows.CGridColumn[] { cGridColumn15, cGridColumn16 };
            this.GridSelectedItems._HeadingText = "SELECTED_ITEMS";
            this.GridSelectedItems._SelectedFilter = null;
            this.GridSelectedItems._ShowDefaultImageButton = false;
            this.GridSelectedItems._ShowEditButton = false;
            this.GridSelectedItems._ShowExportButton = false;
            this.GridSelectedItems._ShowImportButton = false;
            this.GridSelectedItems._ShowOkButton = false;
            this.GridSelectedItems._ShowViewButton = false;
            this.GridSelectedItems._StatusText = "Status";
            this.GridSelectedItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridSelectedItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridSelectedItems.IsActiveAcontrol = false;
            this.GridSelectedItems.Location = new System.Drawing.Point(2, 1);
            this.GridSelectedItems.Margin = new System.Windows.Forms.Padding(0);
            this.GridSelectedItems.MinimumSize = new System.Drawing.Size(117, 131);
            this.GridSelectedItems.Name = "GridSelectedItems";
            this.GridSelectedItems.Size = new System.Drawing.Size(578, 445);
            this.GridSelectedItems.TabIndex = 0;
            this.GridSelectedItems._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridSelectedItems__OnGridViewLoad);
            this.GridSelectedItems._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridSelectedItems__OnGridViewFilter);
            this.GridSelectedItems._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridSelectedItems__OnNewButtonClicked);
            this.GridSelectedItems._OnDeleteButtonClicked += new ElteRio.Windows.DeleteButtonClicked(this.GridSelectedItems__OnDeleteButtonClicked);
            // 
            // DiscountAdvancedOptionsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(750, 600);
            this.Controls.Add(this.tblMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DiscountAdvancedOptionsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ADVANCED_OPTIONS";
            this.Load += new System.EventHandler(this.DiscountAdvancedOptionsDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ctrlOptionGroups.ResumeLayout(false);
            this.tabCommonOptions.ResumeLayout(false);
            this.ctrlOptionGroup1.ResumeLayout(false);
            this.tabCategory.ResumeLayout(false);
            this.pnlCategories.ResumeLayout(false);
            this.tabSubCategory.ResumeLayout(false);
            this.pnlSubCategory.ResumeLayout(false);
            this.tabBrand.ResumeLayout(false);
            this.pnlBrands.ResumeLayout(false);
            this.tabManufacturer.ResumeLayout(false);
            this.pnlManufacturers.ResumeLayout(false);
            this.tabForGenderGroup.ResumeLayout(false);
            this.pnlForGenderGroup.ResumeLayout(false);
            this.tabForAgeGroup.ResumeLayout(false);
            this.pnlForAgeGroup.ResumeLayout(false);
            this.tabForSeason.ResumeLayout(false);
            this.pnlForSeason.ResumeLayout(false);
            this.tabQualityGroup.ResumeLayout(false);
            this.pnlQualityGroup.ResumeLayout(false);
            this.tabSize.ResumeLayout(false);
            this.pnlSize.ResumeLayout(false);
            this.tabColor.ResumeLayout(false);
            this.pnlColors.ResumeLayout(false);
            this.tabExtendedOptions.ResumeLayout(false);
            this.ctrlOptionGroup2.ResumeLayout(false);
            this.tabRack.ResumeLayout(false);
            this.pnlRack.ResumeLayout(false);
            this.tabProperty1.ResumeLayout(false);
            this.pnlProperty1.ResumeLayout(false);
            this.tabProperty2.ResumeLayout(false);
            this.pnlProperty2.ResumeLayout(false);
            this.tabProperty3.ResumeLayout(false);
            this.pnlProperty3.ResumeLayout(false);
            this.tabSelectedItems.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Stays null because nothing in this form creates it, which is why Dispose never enters
        /// its branch.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private ElteRio.Windows.Heading1 lblHeading;
        private System.Windows.Forms.TableLayoutPanel tblButtons;
        /// <summary>
        /// Disabled by Load in VIEW mode, the only path here that blocks writing options back.
        /// </summary>
        private ElteRio.Windows.ButtonEx btnSave;
        private ElteRio.Windows.ButtonEx btnCancel;
        /// <summary>
        /// Inner tab control for Common Options; its SelectedIndexChanged handler sets the common
        /// visited flags.
        /// </summary>
        private ElteRio.Windows.TabControlEx ctrlOptionGroup1;
        private System.Windows.Forms.TabPage tabCategory;
        private System.Windows.Forms.TabPage tabSubCategory;
        private System.Windows.Forms.TabPage tabBrand;
        private System.Windows.Forms.TabPage tabManufacturer;
        private System.Windows.Forms.TabPage tabForGenderGroup;
        private System.Windows.Forms.TabPage tabForAgeGroup;
        private System.Windows.Forms.TabPage tabForSeason;
        private System.Windows.Forms.TabPage tabQualityGroup;
        private System.Windows.Forms.TabPage tabSize;
        private System.Windows.Forms.TabPage tabColor;
        private ElteRio.Windows.PanelEx pnlCategories;
        /// <summary>
        /// The one selection grid whose choices Save writes back without a visited check.
        /// </summary>
        private ElteRio.Windows.GridViewSimple GridCategory;
        private ElteRio.Windows.PanelEx pnlSubCategory;
        private ElteRio.Windows.GridViewSimple GridSubCategory;
        private ElteRio.Windows.PanelEx pnlBrands;
        private ElteRio.Windows.GridViewSimple GridBrands;
        private ElteRio.Windows.PanelEx pnlManufacturers;
        private ElteRio.Windows.GridViewSimple GridManufacturers;
        private ElteRio.Windows.PanelEx pnlForGenderGroup;
        private ElteRio.Windows.GridViewSimple GridForGenderGroup;
        private ElteRio.Windows.PanelEx pnlForAgeGroup;
        private ElteRio.Windows.GridViewSimple GridForAgeGroup;
        private ElteRio.Windows.PanelEx pnlForSeason;
        private ElteRio.Windows.GridViewSimple GridForSeason;
        private ElteRio.Windows.PanelEx pnlQualityGroup;
        private ElteRio.Windows.GridViewSimple GridQualityGroup;
        private ElteRio.Windows.PanelEx pnlSize;
        private ElteRio.Windows.GridViewSimple GridSizes;
        private ElteRio.Windows.PanelEx pnlColors;
        private ElteRio.Windows.GridViewSimple GridColors;
        /// <summary>
        /// Outer tab control; its change handler reacts only to the Extended Options page.
        /// </summary>
        private ElteRio.Windows.TabControlEx ctrlOptionGroups;
        private System.Windows.Forms.TabPage tabCommonOptions;
        private System.Windows.Forms.TabPage tabExtendedOptions;
        /// <summary>
        /// Inner tab control for Extended Options, starting on tabRack. Load may remove
        /// tabSelectedItems from it.
        /// </summary>
        private ElteRio.Windows.TabControlEx ctrlOptionGroup2;
        private System.Windows.Forms.TabPage tabRack;
        private ElteRio.Windows.PanelEx pnlRack;
        private ElteRio.Windows.GridViewSimple GridRack;
        private System.Windows.Forms.TabPage tabProperty1;
        private System.Windows.Forms.TabPage tabProperty2;
        private System.Windows.Forms.TabPage tabProperty3;
        private ElteRio.Windows.PanelEx pnlProperty1;
        private ElteRio.Windows.GridViewSimple GridProperty1;
        private ElteRio.Windows.PanelEx pnlProperty2;
        private ElteRio.Windows.GridViewSimple GridProperty2;
        private ElteRio.Windows.PanelEx pnlProperty3;
        private ElteRio.Windows.GridViewSimple GridProperty3;
        /// <summary>
        /// Removed in Load when AllowDiscountEntities is false. Selecting it for the first time
        /// triggers the entity fetch.
        /// </summary>
        private System.Windows.Forms.TabPage tabSelectedItems;
        private ElteRio.Windows.PanelEx panelEx1;
        /// <summary>
        /// Holds the explicit item list; Save reads every row of it through _AllRows.
        /// </summary>
        private ElteRio.Windows.GridViewSimple GridSelectedItems;
    }
}
