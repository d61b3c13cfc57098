/*
 * Event handlers for the item editor form. They cover the supplier and item-code grids, the
 * cascading department, section, category and subcategory combo boxes, base-item selection, an EAN
 * check digit, online picture choice and label printing. The grid handlers build view-model
 * objects, map each existing row's DataRow Tag through CValueIjector to check for duplicates, and
 * then add rows with AddNewDataRow. Each combo handler clears the combos below it and refills the
 * next one from ItemDeptSecCatSubCatList, filtered by the selections above it. The handlers share
 * the form state m_Item, _Item, DefaultSupplier and the remembered item lookup filters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using ElteRio.Windows;

using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Common;
using System.Data;
using TenTec.Windows.iGridLib;
using System.Linq;

namespace ElteRio.LinkedPOS
{
    public partial class ItemEditor : ThemedForm
    {
        /// <summary>
        /// Opens the supplier lookup and, on OK, adds the chosen account as a supplier row unless
        /// one with the same AccountIdFK is already in the grid. A duplicate is dropped without any
        /// message. The row is added through AddNewDataRow rather than through the ref parameter.
        /// </summary>
        private void GridSuppliers__OnNewButtonClicked(ref global::System.Data.DataRow _DataRow)
        {
            using (AllSupplierLookupDialog _Dlg = new AllSupplierLookupDialog())
            {
                if (_Dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // When the item has no key yet, a fresh GUID string fills ItemIdFK so the
                    // supplier row still carries an item id.
                    VMItemSuppliers _NewItemSupplier = new VMItemSuppliers()
                    {
                        ItemIdFK = m_Item != null && !string.IsNullOrEmpty(m_Item.ItemIdPK) ? m_Item.ItemIdPK : Guid.NewGuid().ToString(),
                        AccountIdFK = _Dlg.Account.AccountIdPK,
                        AccountCode = _Dlg.Account.AccountCode,
                        AccountNumber = _Dlg.Account.AccountNumber,
                        AccountName = _Dlg.Account.AccountName
                    };

                    DataRow _RowDataTemp = null;
                    VMItemSuppliers _ItemSuppUniq = null;

                    iGRowCollection _Rows = GridSuppliers._Grid.Rows;
                    // The count is taken before the new row is added, so it later tells whether
                    // the grid was empty.
                    int _RowCount = GridSuppliers._Grid.Rows.Count;
                    for (int I = 0; I < _RowCount; I++)
                    {
                        _RowDataTemp = _Rows[I].Tag as DataRow;

                        // Rows whose Tag is not a DataRow take no part in the duplicate check.
                        if (_RowDataTemp == null)
                            continue;

                        _ItemSuppUniq = CValueIjector.InjectFrom<VMItemSuppliers>(new VMItemSuppliers(), _RowDataTemp) as VMItemSuppliers;
                        if (_NewItemSupplier.AccountIdFK == _ItemSuppUniq.AccountIdFK)
                        {
                            // Setting the candidate to null marks it as a duplicate, and the check
                            // below then skips the add.
                            _NewItemSupplier = null;
                            break;
                        }
                    }

                    if (_NewItemSupplier != null)
                    {
                        // Only the first supplier put into an empty grid is preselected. For
                        // example, the first account added gets IsSelected true, and a second one
                        // keeps the default.
                        if (_RowCount == 0)
                            _NewItemSupplier.IsSelected = true;

                        GridSuppliers.AddNewDataRow(_NewItemSupplier.ToDataRow());
                    }
                }
            }
        }

        /// <summary>
        /// Confirming a checked row that passes IsValid makes DefaultSupplier a VMItemSuppliers
        /// mapped from that row. An unchecked row leaves DefaultSupplier as it was.
        /// </summary>
        private void GridSuppliers__OnRowOkButtonClicked(int _RowIndex, DataRow _RowData, bool _IsChecked)
        {
            if (_IsChecked && _RowData.IsValid())
            {
                DefaultSupplier = CValueIjector.InjectFrom<VMItemSuppliers>(new VMItemSuppliers(), _RowData) as VMItemSuppliers;
            }
        }

        private void GridSuppliers__OnDeleteButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldDeleteRow, ref bool _ShouldRefreshGrid)
        {
            // Any answer other than Yes clears both ref flags, so the grid neither deletes the row
            // nor refreshes.
            if (Msg.Question(CLocale.GetTextByName("QSTN_SURE_TO_DELETE_SUPPLIER", "Are you sure you want to delete supplier?"), null, null) != DialogResult.Yes)
            {
                _ShouldDeleteRow = false;
                _ShouldRefreshGrid = false;
            }
        }

        private void GridItemCodes__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // Initial load reuses the filter path with no filters, and passes false for images
            // instead of forwarding includeImages.
            GridItemCodes__OnGridViewFilter(null, false, ref dataSource);
        }

        /// <summary>
        /// The filter list is not consulted, so every code for m_Item.ItemIdPK is fetched, and
        /// m_Item must be set when this runs. dataSource is replaced only when the list is
        /// non-empty, otherwise the caller's table is kept.
        /// </summary>
        private void GridItemCodes__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMItemCode> _ItemCodesList = null;
            CClientContext.Current.LinkedPOS.GetItemCodes(m_Item.ItemIdPK, null, ref _ItemCodesList);
            if (_ItemCodesList?.Count > 0)
                dataSource = CTypeHelper.ToDataTable(_ItemCodesList, true);
        }

        /// <summary>
        /// Keeps prompting until a code that is not already in the grid is added, or the user
        /// cancels the input box.
        /// </summary>
        private void GridItemCodes__OnNewButtonClicked(ref global::System.Data.DataRow _DataRow)
        {
            bool _Continue = false;

            // Passed by ref, so after a duplicate error the prompt reopens showing the text the
            // user just entered.
            string _ItemCode = "";
            while (!_Continue)
            {
                if (InputBox.ShowInputBox(ref _ItemCode, "", true, "Please enter Item Code...", CLocale.GetTextByName("ITEM_CODE"), String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), CLocale.GetTextByName("ITEM_CODE")), null, null) == DialogResult.OK)
                {
                    VMItemCode _ItemCodeNew = new VMItemCode() { Action = enAction.Custom, ItemCode = _ItemCode };

                    DataRow _RowDataTemp = null;
                    iGRowCollection _Rows = GridItemCodes._Grid.Rows;
                    int _RowCount = GridItemCodes._Grid.Rows.Count;

                    for (int I = 0; I < _RowCount; I++)
                    {
                        _RowDataTemp = _Rows[I].Tag as DataRow;

                        if (_RowDataTemp == null)
                            continue;

                        // The comparison ignores case, so "ab12" and "AB12" count as the same
                        // code.
                        if (String.Compare((CValueIjector.InjectFrom<VMItemCode>(new VMItemCode(), _RowDataTemp) as VMItemCode).ItemCode, _ItemCodeNew.ItemCode, true) == 0)
                        {
                            _ItemCodeNew = null;
                            // The error is shown, and since _Continue stays false the loop asks
                            // again.
                            Msg.Err(CLocale.GetTextByName("ERR_ITEM_CODE_ALREADY_EXISTS", "Item Code already exists."), null);
                            break;
                        }
                    }

                    if (_ItemCodeNew != null)
                    {
                        GridItemCodes.AddNewDataRow(_ItemCodeNew.ToDataRow());
                        _Continue = true;
                    }
                }
                else _Continue = true;
            }
        }

        private void GridItemCodes__OnDeleteButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldDeleteRow, ref bool _ShouldRefreshGrid)
        {
            if (Msg.Question(CLocale.GetTextByName("QSTN_SURE_TO_DELETE_ITEM_CODE", "Are you sure you want to delete item code?"), null, null) != DialogResult.Yes)
            {
                _ShouldDeleteRow = false;
                _ShouldRefreshGrid = false;
            }
        }

        /// <summary>
        /// Runs only when LinkedItemDeptSecCatSubCat is on and a department with a positive value
        /// is selected. All three lower combos are cleared so no stale children stay behind.
        /// Sections are listed only if some link row pairs them with the selected department.
        /// </summary>
        private void cboItemDepartment__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            if (!CRuntimeSettings.LinkedItemDeptSecCatSubCat)
                return;

            if (cboItemDepartment._SelectedValue <= 0)
                return;

            cboItemSection.ClearItems();
            cboItemCategory.ClearItems();
            cboItemSubCategory.ClearItems();

            List<VMItemSections> _ItemSectionsList = null;
            CClientContext.Current.LinkedPOS.GetItemSectionsList(ref _ItemSectionsList, null);

            // Stops a section from being added twice when several link rows share it. For example,
            // links (dept 3, sec 5, cat 1) and (dept 3, sec 5, cat 2) add section 5 once.
            var _SectionsTreavesed = new Dictionary<int, int>();
            var _DeptIdPK = cboItemDepartment._SelectedValue;

            if (_ItemSectionsList?.Count > 0)
            {
                // Outer loop over link rows and inner loop over sections, so the work grows with
                // links times sections.
                foreach (var _ItemDeptSecCatSubCat in ItemDeptSecCatSubCatList)
                {
                    foreach (var _ItemSection in _ItemSectionsList)
                    {
                        if (_ItemDeptSecCatSubCat.DepartmentIdFK == _DeptIdPK &&
                            _ItemDeptSecCatSubCat.SectionIdFK == _ItemSection.SectionIdPK &&
                            !_SectionsTreavesed.ContainsKey(_ItemSection.SectionIdPK))
                        {
                            // With a code the entry reads "Name(CODE)", without one it is just the
                            // name. The entity itself goes in Tag.
                            if (!string.IsNullOrWhiteSpace(_ItemSection.SectionCode))
                                cboItemSection.AddItem(new CListBoxInt32Item() { Text = _ItemSection.SectionName + "(" + _ItemSection.SectionCode + ")", Value = _ItemSection.SectionIdPK, Tag = _ItemSection as object });
                            else
                                cboItemSection.AddItem(new CListBoxInt32Item() { Text = _ItemSection.SectionName, Value = _ItemSection.SectionIdPK, Tag = _ItemSection as object });

                            _SectionsTreavesed.Add(_ItemSection.SectionIdPK, _ItemSection.SectionIdPK);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Needs positive department and section values. Clears category and subcategory, then
        /// lists categories whose link row matches both selections.
        /// </summary>
        private void cboItemSection__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            if (!CRuntimeSettings.LinkedItemDeptSecCatSubCat)
                return;

            if (cboItemDepartment._SelectedValue <= 0)
                return;

            if (cboItemSection._SelectedValue <= 0)
                return;

            cboItemCategory.ClearItems();
            cboItemSubCategory.ClearItems();

            List<VMItemCategories> _ItemCategoriesList = null;
            CClientContext.Current.LinkedPOS.GetItemCategoriesList(ref _ItemCategoriesList, null);

            var _CategoriesTreavesed = new Dictionary<int, int>();
            var _DeptIdPK = cboItemDepartment._SelectedValue;
            var _SectionIdPK = cboItemSection._SelectedValue;

            if (_ItemCategoriesList?.Count > 0)
            {
                foreach (var _ItemDeptSecCatSubCat in ItemDeptSecCatSubCatList)
                {
                    foreach (var _ItemCategory in _ItemCategoriesList)
                    {
                        if (_ItemDeptSecCatSubCat.DepartmentIdFK == _DeptIdPK &&
                            _ItemDeptSecCatSubCat.SectionIdFK == _SectionIdPK &&
                            _ItemDeptSecCatSubCat.CategoryIdFK == _ItemCategory.CategoryIdPK &&
                            !_CategoriesTreavesed.ContainsKey(_ItemCategory.CategoryIdPK))
                        {
                            if (!string.IsNullOrWhiteSpace(_ItemCategory.CategoryCode))
                                cboItemCategory.AddItem(new CListBoxInt32Item() { Text = _ItemCategory.CategoryName + "(" + _ItemCategory.CategoryCode + ")", Value = _ItemCategory.CategoryIdPK, Tag = _ItemCategory as object });
                            else
                                cboItemCategory.AddItem(new CListBoxInt32Item() { Text = _ItemCategory.CategoryName, Value = _ItemCategory.CategoryIdPK, Tag = _ItemCategory as object });

                            _CategoriesTreavesed.Add(_ItemCategory.CategoryIdPK, _ItemCategory.CategoryIdPK);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Needs all three upper selections to be positive. A subcategory is listed only when one
        /// link row matches department, section and category together.
        /// </summary>
        private void cboItemCategory__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            if (!CRuntimeSettings.LinkedItemDeptSecCatSubCat)
                return;

            if (cboItemDepartment._SelectedValue <= 0)
                return;

            if (cboItemSection._SelectedValue <= 0)
                return;

            if (cboItemCategory._SelectedValue <= 0)
                return;

            cboItemSubCategory.ClearItems();

            List<VMItemSubCategories> _ItemSubCategoriesList = null;
            CClientContext.Current.LinkedPOS.GetItemSubCategoriesList(ref _ItemSubCategoriesList, null);

            var _SubCategoriesTreavesed = new Dictionary<int, int>();
            var _DeptIdPK = cboItemDepartment._SelectedValue;
            var _SectionIdPK = cboItemSection._SelectedValue;
            var _CategoryIdPK = cboItemCategory._SelectedValue;

            if (_ItemSubCategoriesList?.Count > 0)
            {
                foreach (var _ItemDeptSecCatSubCat in ItemDeptSecCatSubCatList)
                {
                    foreach (var _ItemSubCategory in _ItemSubCategoriesList)
                    {
                        if (_ItemDeptSecCatSubCat.DepartmentIdFK == _DeptIdPK &&
                            _ItemDeptSecCatSubCat.SectionIdFK == _SectionIdPK &&
                            _ItemDeptSecCatSubCat.CategoryIdFK == _CategoryIdPK &&
                            _ItemDeptSecCatSubCat.SubCategoryIdFK == _ItemSubCategory.SubCategoryIdPK &&
                            !_SubCategoriesTreavesed.ContainsKey(_ItemSubCategory.SubCategoryIdPK))
                        {
                            if (!string.IsNullOrWhiteSpace(_ItemSubCategory.SubCategoryCode))
                                cboItemSubCategory.AddItem(new CListBoxInt32Item() { Text = _ItemSubCategory.SubCategoryName + "(" + _ItemSubCategory.SubCategoryCode + ")", Value = _ItemSubCategory.SubCategoryIdPK, Tag = _ItemSubCategory as object });
                            else
                                cboItemSubCategory.AddItem(new CListBoxInt32Item() { Text = _ItemSubCategory.SubCategoryName, Value = _ItemSubCategory.SubCategoryIdPK, Tag = _ItemSubCategory as object });

                            _SubCategoriesTreavesed.Add(_ItemSubCategory.SubCategoryIdPK, _ItemSubCategory.SubCategoryIdPK);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lets the user pick one inventory item as the base for a composed item and writes its
        /// name and id into fldBaseItem. It can end early on no selection, on existing stock, on
        /// picking the item itself, or on a composed chain that is too deep.
        /// </summary>
        private void fldBaseItem__OnBrowseClick(BrowseField _Field)
        {
            VMItem _BaseItem = null;
            List<VMItem> _Items = new List<VMItem>();

            using (ItemLookupDialog _Dlg = new ItemLookupDialog() { _Filters = m_ItemsFilters, _SelectedFilter = m_SelectedItemsFilter, _AllowMultipleRowSection = false })
            {
                _Dlg._ItemType = enItemType.InventoryItem;
                if (_Dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Filters are remembered only on OK, but the selected list below is read
                    // whatever the dialog result.
                    m_ItemsFilters = _Dlg._Filters;
                    m_SelectedItemsFilter = _Dlg._SelectedFilter;
                }

                if (_Dlg._SelectedItemsList == null || _Dlg._SelectedItemsList.Count == 0)
                    return;

                _Items = _Dlg._SelectedItemsList;
            }

            if (_Items == null || _Items.Count == 0)
                return;

            // An item with stock cannot be turned into a composed item, so its batches are
            // totalled first.
            if (_Item != null)
            {
                List<VMItemStock> _ItemStocks = new List<VMItemStock>();
                CClientContext.Current.LinkedPOS.GetItemStockBatchesList(_Item.ItemIdPK, null, ref _ItemStocks);
                if ((_ItemStocks?.Count > 0))
                {
                    // The total is across all batches. For example, batches of 4 and -4 sum to 0
                    // and pass, while 2 and 0 block.
                    if (_ItemStocks.Sum(itmStk => itmStk.StockAvailable) > 0M)
                    {
                        // The item name is part of the fallback text itself.
                        Msg.Err(CLocale.GetTextByName("ERR_ITEM_HAS_STOCK", "[" + _Item.ItemName + "] has stock available. Please clear the stock and then convert to composed item."), null);
                        return;
                    }
                }
            }

            // Single selection is requested, so only the first entry is used.
            _BaseItem = _Items[0];
            // The ids are compared ignoring case.
            if (_Item != null && String.Compare(_Item.ItemIdPK, _BaseItem.ItemIdPK, true) == 0)
            {
                Msg.Err(CLocale.GetTextByName("ERR_ITEM_NOT_ALLOWED_SEL", "[" + _Item.ItemName + "] cannot be added to itself for conversion. Please select different item."), null);
                return;
            }

            VMItem _Item2 = null;

            CClientContext.Current.LinkedPOS.GetItemOnly(_BaseItem.ItemIdPK, ref _Item2);
            // A composed base item is accepted only when its own base is not composed, so nesting
            // stops at one level.
            if (_Item2 != null && _Item2.IsComposedItem == true) // if selected item is a composed item
            {
                // _Item2 is overwritten with the selected item's base item before the second
                // check.
                CClientContext.Current.LinkedPOS.GetItemOnly(_Item2.BaseItemIdFK, ref _Item2);
                if (_Item2 != null && _Item2.IsComposedItem == true)
                {
                    Msg.Err(CLocale.GetTextByName("ERR_COMPOSED_IN_COMPOSED_LEVEL2", "Composed Item in Composed Item is not supported at 2nd Level."), null);
                    return;
                }
            }

            fldBaseItem._Value = _BaseItem.ItemName;
            fldBaseItem._ValueId = _BaseItem.ItemIdPK;
        }



        /// <summary>
        /// Computes an EAN-13 check digit from a 12-digit string. Returns "" when the length is not
        /// 12 or any character is not 0 to 9.
        /// </summary>
        public static string GetCheckSum(string eanCode)
        {
            // check length = 12
            if (eanCode.Length != 12)
                return "";

            // chack if all of them are Int
            if (!eanCode.All(x => x >= '0' && x <= '9')) return "";

            int sum = 0;
            int k = 0;

            // Positions are counted from 1 at the left. Even positions are weighted 3 and odd ones
            // 1, so the order of the loop does not change the sum.
            for (int i = eanCode.Length; i >= 1; i--)
            {
                k = Convert.ToInt32(eanCode.Substring(i - 1, 1));
                if (i % 2 == 0)
                {
                    sum += k * 3;
                }
                else
                {
                    sum += k;
                }

            }

            // The outer modulo turns a sum ending in 0 into digit 0 instead of 10. For example,
            // "400638133393" gives even digits 0,6,8,3,3,3 = 23, times 3 is 69, plus odd digits
            // 20, for a sum of 89 and a check digit of (10-9)%10 = 1.
            int x10 = (10 - (sum % 10)) % 10;
            return x10.ToString();
        }

        /// <summary>
        /// The ref image is replaced only when the dialog returns OK. Otherwise the caller's image
        /// stays unchanged.
        /// </summary>
        private void fldPicture__LoadOnlineImage(ref Image _Image)
        {
            using (OnlineItemImagesDialog _Dlg = new OnlineItemImagesDialog())
            {
                if (_Dlg.ShowDialog(this) == DialogResult.OK)
                {
                    _Image = _Dlg.SelectedImage;
                }
            }
        }

        /// <summary>
        /// First picks a label file and design mode, then opens the label designer for m_Item with
        /// them. The nested using blocks dispose both dialogs.
        /// </summary>
        private void btnBarCodePrint_Click(object sender, EventArgs e)
        {
            using (OpenLabelDialog _DLG = new OpenLabelDialog())
            {
                if (_DLG.ShowDialog(this) == DialogResult.OK)
                {
                    using (ItemLabelDesigner _Dlg = new ItemLabelDesigner()
                    {
                        LabelDesignMode = _DLG.ObjectMode,
                        LabelFilePath = _DLG.SelectedLabelFilePath,
                        _Item = m_Item
                    })
                    {
                        _Dlg.ShowDialog(this);
                    }
                }
            }
        }
    }
}
