/*
 * Event handlers for an item editor form, in three groups. The first group asks for confirmation
 * before supplier or item-code rows are deleted, loads the item's codes from the LinkedPOS client,
 * and adds new item codes that are not already in the grid. The second group is a chain of combo
 * boxes: department, then section, then category, then sub-category. Each level is refilled from
 * the lists the service returns, keeping only entries that ItemDeptSecCatSubCatList links to the
 * choices above it. The third group keeps the purchase price, discount, tax, after-tax price,
 * selling price and margin fields consistent. Each pricing handler detaches the related handlers,
 * writes the derived fields, then reattaches them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using TenTec.Windows.iGridLib;

namespace ElteRio.LinkedPOS
{
    public partial class ItemEditorEx
    {
        /// <summary>
        /// Asks the user to confirm the delete. Any answer other than Yes sets both ref flags to
        /// false, so the grid neither removes the row nor refreshes. A Yes leaves the flags as the
        /// grid passed them in.
        /// </summary>
        private void GridSuppliers__OnDeleteButtonClicked(int _RowIndex, System.Data.DataRow _RowData, ref bool _ShouldDeleteRow, ref bool _ShouldRefreshGrid)
        {
            if (Msg.Question(CLocale.GetTextByName("QSTN_SURE_TO_DELETE_SUPPLIER", "Are you sure you want to delete supplier?")) != DialogResult.Yes)
            {
                _ShouldDeleteRow = false;
                _ShouldRefreshGrid = false;
            }
        }

        /// <summary>
        /// Loading reuses the filter handler with no filters and without images, so both paths fill
        /// the grid the same way.
        /// </summary>
        private void GridItemCodes__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            GridItemCodes__OnGridViewFilter(null, false, ref dataSource);
        }

        /// <summary>
        /// The filters list and includeImages are not used here; the item codes are always fetched
        /// for m_Item.ItemIdPK.
        /// </summary>
        private void GridItemCodes__OnGridViewFilter(System.Collections.Generic.List<CFilter> filtersList, bool includeImages, ref System.Data.DataTable dataSource)
        {
            List<VMItemCode> _itemCodes = null;
            CClientContext.Current.LinkedPOS.GetItemCodes(m_Item.ItemIdPK, null, ref _itemCodes);

            // An empty or null result leaves dataSource as the caller passed it, so the grid keeps
            // whatever table it already had.
            if (_itemCodes?.Count > 0)
            {
                dataSource = CTypeHelper.ToDataTable(_itemCodes);
            }
        }

        /// <summary>
        /// Keeps prompting until a code is added or the user cancels. The new row is added through
        /// GridItemCodes.AddNewDataRow, and the ref _DataRow parameter is not assigned.
        /// </summary>
        private void GridItemCodes__OnNewButtonClicked(ref System.Data.DataRow _DataRow)
        {
            bool isDone = false;
            string newItemCode = "";

            // newItemCode is passed by ref, so each retry hands the input box the text from the
            // previous attempt.
            do
            {
                // The last argument is the "is empty" message built from the localized ITEM_CODE
                // label, for example "Item Code is empty. Please enter Item Code."
                if (InputBox.ShowInputBox(ref newItemCode, "", true, "Please enter Item Code...", 
                    CLocale.GetTextByName("ITEM_CODE"),
                    string.Format(
                        CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY",
                            "{0} is empty. Please enter {0}."), CLocale.GetTextByName("ITEM_CODE"))) == DialogResult.OK)
                {
                    // Action = enAction.Add marks the row as new, so later processing can tell it
                    // apart from codes loaded from the service.
                    VMItemCode _itemCode = new VMItemCode() { Action = enAction.Add, ItemCode = newItemCode };
                    DataRow drItemCode = null;
                    // Scans every grid row for a duplicate. Rows whose Tag is not a DataRow are
                    // skipped.
                    foreach (iGRow row in GridItemCodes._Grid.Rows)
                    {
                        drItemCode = row.Tag as DataRow;
                        if(drItemCode == null)
                            continue;

                        var itemCode = CValueIjector.InjectFrom(new VMItemCode(), drItemCode) as VMItemCode;
                        // The comparison ignores case, so "abc12" is treated as a duplicate of an
                        // existing "ABC12".
                        if (string.Compare(itemCode.ItemCode, _itemCode.ItemCode, 
                                true) == 0)
                        {
                            // Setting _itemCode to null is the duplicate flag. The check below
                            // then skips adding, isDone stays false, and the prompt is shown again
                            // after the error.
                            _itemCode = null;
                            Msg.Err(CLocale.GetTextByName("ERR_ITEM_CODE_ALREADY_EXISTS", "Item Code already exists."));
                            break;
                        }
                    }

                    if (_itemCode != null)
                    {
                        GridItemCodes.AddNewDataRow(CTypeHelper.ToDataRow(_itemCode));
                        isDone = true;
                    }
                }
                else
                {
                    // Any result other than OK ends the loop without adding a row.
                    isDone = true;
                }
            } while (!isDone);
        }

        /// <summary>
        /// Same confirmation rule as for suppliers: anything but Yes cancels both the delete and
        /// the refresh.
        /// </summary>
        private void GridItemCodes__OnDeleteButtonClicked(int _RowIndex, System.Data.DataRow _RowData, ref bool _ShouldDeleteRow, ref bool _ShouldRefreshGrid)
        {
            if (Msg.Question(CLocale.GetTextByName("QSTN_SURE_TO_DELETE_ITEM_CODE", "Are you sure you want to delete item code?")) != DialogResult.Yes)
            {
                _ShouldDeleteRow = false;
                _ShouldRefreshGrid = false;
            }
        }

        /// <summary>
        /// When the linked department/section/category/sub-category setting is off, or no
        /// department is selected, it returns before clearing, so the lower combos keep their
        /// current items.
        /// </summary>
        private void cboItemDepartment__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            if (!CRuntimeSettings.LinkedItemDeptSecCatSubCat)
                return;

            if (cboItemDepartment._SelectedValue <= 0)
                return;

            // Clears all three lower levels, because a section, category or sub-category chosen
            // under the old department may no longer be valid.
            cboItemSection.ClearItems();
            cboItemCategory.ClearItems();
            cboItemSubCategory.ClearItems();

            List<VMItemSections> res = null;
            CClientContext.Current.LinkedPOS.GetItemSectionsList(ref res, null);

            Dictionary<int, int> _itemTracker = new Dictionary<int, int>();
            int deptID = cboItemDepartment._SelectedValue;
            
            if (res?.Count > 0)
            {
                // Joins the link rows with the full section list. A section is offered only if
                // some link row has the selected department and that section. The loop is link
                // rows × sections, so its cost grows with both lists.
                foreach (VMItemDeptSecCatSubCat _itemSectionDepartment in ItemDeptSecCatSubCatList)
                {        
                    foreach (VMItemSections _ItemSection in res)
                    {

                        // _itemTracker holds the SectionIdPK values already added. Several link
                        // rows usually share one department and section (one per category or
                        // sub-category), and without the check the section would appear once per
                        // link row.
                        if (_itemSectionDepartment.DepartmentIdFK == deptID && _itemSectionDepartment.SectionIdFK == _ItemSection.SectionIdPK
                            && !_itemTracker.ContainsKey(_ItemSection.SectionIdPK))
                        {
                            // A section with a code is shown as Name(Code), for example
                            // "Bakery(BK)". A section with a blank or whitespace code shows only
                            // its name.
                            if (!string.IsNullOrWhiteSpace(_ItemSection.SectionCode))
                            {
                                cboItemSection.AddItem(new CListBoxInt32Item() { Text = _ItemSection.SectionName + "(" + _ItemSection.SectionCode + ")", Value = _ItemSection.SectionIdPK, Tag = _ItemSection });
                            }
                            else
                            {
                                cboItemSection.AddItem(new CListBoxInt32Item() { Text = _ItemSection.SectionName, Value = _ItemSection.SectionIdPK, Tag = _ItemSection });
                            }

                            _itemTracker.Add(_ItemSection.SectionIdPK, _ItemSection.SectionIdPK);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like the department handler one level down. It needs both a department and a
        /// section above zero, and clears only category and sub-category.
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

            List<VMItemCategories> res = null;
            CClientContext.Current.LinkedPOS.GetItemCategoriesList(ref res, null);

            Dictionary<int, int> _itemTracker = new Dictionary<int, int>();
            int deptID = cboItemDepartment._SelectedValue;
            int sectionID = cboItemSection._SelectedValue;
            
            if (res?.Count > 0)
            {
                foreach (VMItemDeptSecCatSubCat _itemSectionDepartment in ItemDeptSecCatSubCatList)
                {           
                    foreach (VMItemCategories _ItemCategories in res)
                    {
                        // A category is offered only when a link row matches the selected
                        // department, the selected section and that CategoryIdPK. The tracker adds
                        // each category once even if several sub-category links repeat it.
                        if (_itemSectionDepartment.DepartmentIdFK == deptID && _itemSectionDepartment.SectionIdFK == sectionID && _itemSectionDepartment.CategoryIdFK == _ItemCategories.CategoryIdPK
                           && !_itemTracker.ContainsKey(_ItemCategories.CategoryIdPK))
                        {
                            if (!string.IsNullOrWhiteSpace(_ItemCategories.CategoryCode))
                            {
                                cboItemCategory.AddItem(new CListBoxInt32Item() { Text = _ItemCategories.CategoryName + "(" + _ItemCategories.CategoryCode + ")", Value = _ItemCategories.CategoryIdPK, Tag = _ItemCategories });
                            }
                            else
                            {
                                cboItemCategory.AddItem(new CListBoxInt32Item() { Text = _ItemCategories.CategoryName, Value = _ItemCategories.CategoryIdPK,Tag=_ItemCategories });
                            }

                            _itemTracker.Add(_ItemCategories.CategoryIdPK, _ItemCategories.CategoryIdPK);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The last level of the chain. Department, section and category must all be above zero
        /// before the sub-category list is rebuilt.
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

            List<VMItemSubCategories> res = null;
            CClientContext.Current.LinkedPOS.GetItemSubCategoriesList(ref res, null);

            Dictionary<int, int> _itemTracker = new Dictionary<int, int>();
            int deptID = cboItemDepartment._SelectedValue;
            int sectionID = cboItemSection._SelectedValue;
            int categoryID = cboItemCategory._SelectedValue;
           
            if (res?.Count > 0)
            {
                foreach (VMItemDeptSecCatSubCat _itemSectionDepartment in ItemDeptSecCatSubCatList)
                {
                    foreach (VMItemSubCategories _ItemSubCategories in res)
                    {
                        // All four keys of the link row must match. The tracker drops repeats of
                        // the same SubCategoryIdPK across link rows.
                        if (_itemSectionDepartment.DepartmentIdFK == deptID && _itemSectionDepartment.SectionIdFK == sectionID 
                            && _itemSectionDepartment.CategoryIdFK == categoryID
                            && _itemSectionDepartment.SubCategoryIdFK == _ItemSubCategories.SubCategoryIdPK && !_itemTracker.ContainsKey(_ItemSubCategories.SubCategoryIdPK))
                        {
                            if (!string.IsNullOrWhiteSpace(_ItemSubCategories.SubCategoryCode))
                            {
                                cboItemSubCategory.AddItem(new CListBoxInt32Item() { Text = _ItemSubCategories.SubCategoryName + "(" + _ItemSubCategories.SubCategoryCode + ")", Value = _ItemSubCategories.SubCategoryIdPK, Tag = _ItemSubCategories });
                            }
                            else
                            {
                                cboItemSubCategory.AddItem(new CListBoxInt32Item() { Text = _ItemSubCategories.SubCategoryName, Value = _ItemSubCategories.SubCategoryIdPK, Tag = _ItemSubCategories });
                            }

                            _itemTracker.Add(_ItemSubCategories.SubCategoryIdPK, _ItemSubCategories.SubCategoryIdPK);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Detaches the purchase handlers first, so the values CalculatePurchasePrice writes into
        /// these fields do not run their handlers while this calculation is in progress. They are
        /// reattached at the end.
        /// </summary>
        private void fldPurchasePricePerUnit__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            fldPurchasePricePerUnit._OnValueChanged -= fldPurchasePricePerUnit__OnValueChanged;
            fldPurchaseDiscountPercent._OnValueChanged -= fldPurchaseDiscountPercent__OnValueChanged;
            fldPurchasePricePerUnitAfterTax._OnValueChanged -= fldPurchasePricePerUnitAfterTax__OnValueChanged;
            fldPurchaseTaxPercent._OnValueChanged -= fldPurchaseTaxPercent__OnValueChanged;
            fldPurchaseTaxAmount._OnValueChanged -= fldPurchaseTaxAmount__OnValueChanged;

            CalculatePurchasePrice();

            // Margin is the share of the selling price left after the after-tax purchase price.
            // With selling price 200 and after-tax price 150: (200 - 150) / 200 * 100 = 25. A
            // selling price of zero or less leaves the margin at 0, because dividing by it is not
            // possible.
            fldMargin._Value = 0;

            if (fldSellingPricePerUnit._Value > 0)
            {
                try
                {
                    fldMargin._Value = (fldSellingPricePerUnit._Value - fldPurchasePricePerUnitAfterTax._Value) / fldSellingPricePerUnit._Value * 100;
                }
                catch (Exception)
                {
                    fldMargin._Value = 0;
                }
            }

            fldPurchasePricePerUnit._OnValueChanged += fldPurchasePricePerUnit__OnValueChanged;
            fldPurchaseDiscountPercent._OnValueChanged += fldPurchaseDiscountPercent__OnValueChanged;
            fldPurchaseTaxPercent._OnValueChanged += fldPurchaseTaxPercent__OnValueChanged;
            fldPurchaseTaxAmount._OnValueChanged += fldPurchaseTaxAmount__OnValueChanged;
            fldPurchasePricePerUnitAfterTax._OnValueChanged += fldPurchasePricePerUnitAfterTax__OnValueChanged;
        }

        /// <summary>
        /// Same sequence as a purchase price change: recompute the purchase chain with the new
        /// discount, then recompute the margin.
        /// </summary>
        private void fldPurchaseDiscountPercent__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            fldPurchasePricePerUnit._OnValueChanged -= fldPurchasePricePerUnit__OnValueChanged;
            fldPurchaseDiscountPercent._OnValueChanged -= fldPurchaseDiscountPercent__OnValueChanged;
            fldPurchasePricePerUnitAfterTax._OnValueChanged -= fldPurchasePricePerUnitAfterTax__OnValueChanged;
            fldPurchaseTaxPercent._OnValueChanged -= fldPurchaseTaxPercent__OnValueChanged;
            fldPurchaseTaxAmount._OnValueChanged -= fldPurchaseTaxAmount__OnValueChanged;

            CalculatePurchasePrice();

            fldMargin._Value = 0;

            if (fldSellingPricePerUnit._Value > 0)
                try
                {
                    fldMargin._Value = (fldSellingPricePerUnit._Value - fldPurchasePricePerUnitAfterTax._Value) / fldSellingPricePerUnit._Value * 100;
                }
                catch (Exception)
                {
                    fldMargin._Value = 0;
                }

            fldPurchasePricePerUnit._OnValueChanged += fldPurchasePricePerUnit__OnValueChanged;
            fldPurchaseDiscountPercent._OnValueChanged += fldPurchaseDiscountPercent__OnValueChanged;
            fldPurchaseTaxPercent._OnValueChanged += fldPurchaseTaxPercent__OnValueChanged;
            fldPurchaseTaxAmount._OnValueChanged += fldPurchaseTaxAmount__OnValueChanged;
            fldPurchasePricePerUnitAfterTax._OnValueChanged += fldPurchasePricePerUnitAfterTax__OnValueChanged;
        }

        /// <summary>
        /// A new tax percent recomputes the tax amount and the after-tax price through
        /// CalculatePurchasePrice, then the margin.
        /// </summary>
        private void fldPurchaseTaxPercent__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            fldPurchasePricePerUnit._OnValueChanged -= fldPurchasePricePerUnit__OnValueChanged;
            fldPurchaseDiscountPercent._OnValueChanged -= fldPurchaseDiscountPercent__OnValueChanged;
            fldPurchasePricePerUnitAfterTax._OnValueChanged -= fldPurchasePricePerUnitAfterTax__OnValueChanged;
            fldPurchaseTaxPercent._OnValueChanged -= fldPurchaseTaxPercent__OnValueChanged;
            fldPurchaseTaxAmount._OnValueChanged -= fldPurchaseTaxAmount__OnValueChanged;

            CalculatePurchasePrice();

            fldMargin._Value = 0;

            if (fldSellingPricePerUnit._Value > 0)
                try
                {
                    fldMargin._Value = (fldSellingPricePerUnit._Value - fldPurchasePricePerUnitAfterTax._Value) / fldSellingPricePerUnit._Value * 100;
                }
                catch (Exception)
                {
                    fldMargin._Value = 0;
                }

            fldPurchasePricePerUnit._OnValueChanged += fldPurchasePricePerUnit__OnValueChanged;
            fldPurchaseDiscountPercent._OnValueChanged += fldPurchaseDiscountPercent__OnValueChanged;
            fldPurchaseTaxPercent._OnValueChanged += fldPurchaseTaxPercent__OnValueChanged;
            fldPurchaseTaxAmount._OnValueChanged += fldPurchaseTaxAmount__OnValueChanged;
            fldPurchasePricePerUnitAfterTax._OnValueChanged += fldPurchasePricePerUnitAfterTax__OnValueChanged;
        }

        /// <summary>
        /// This handler leaves fldPurchaseDiscountPercent's handler attached while it runs, unlike
        /// the other purchase handlers.
        /// </summary>
        private void fldPurchaseTaxAmount__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            fldPurchasePricePerUnit._OnValueChanged -= fldPurchasePricePerUnit__OnValueChanged;
            fldPurchasePricePerUnitAfterTax._OnValueChanged -= fldPurchasePricePerUnitAfterTax__OnValueChanged;
            fldPurchaseTaxPercent._OnValueChanged -= fldPurchaseTaxPercent__OnValueChanged;
            fldPurchaseTaxAmount._OnValueChanged -= fldPurchaseTaxAmount__OnValueChanged;

            decimal pricePerUnit = fldPurchasePricePerUnit._Value;
            decimal discountPercent = fldPurchaseDiscountPercent._Value;
            decimal discountAmount = fldPurchaseDiscountAmount._Value;
            decimal pricePerUnitAfterDiscount = fldPurchasePriceAfterDiscount._Value;
            decimal taxPercent = 0;
            decimal taxInAmount = fldPurchaseTaxAmount._Value;
            
            // The tax percent is reset to 0 and only set again when both the tax amount and the
            // price after discount are positive. That avoids dividing by zero.
            fldPurchaseTaxPercent._Value = 0;

            if (taxInAmount > 0 && pricePerUnitAfterDiscount > 0)
            {
                // Derives the percent from the amount. With price after discount 80 and tax amount
                // 6: 6 / (80 / 100) = 7.5 percent. The value is not rounded.
                taxPercent = taxInAmount / (pricePerUnitAfterDiscount / 100);
                fldPurchaseTaxPercent._Value = taxPercent;
            }

            // Passing false keeps the tax amount the user typed. The after-tax price is still
            // recomputed, here 80 + 80 / 100 * 7.5 = 86.
            CalculatePurchasePrice(false);

            fldMargin._Value = 0;

            if (fldSellingPricePerUnit._Value > 0)
                try
                {
                    fldMargin._Value = (fldSellingPricePerUnit._Value - fldPurchasePricePerUnitAfterTax._Value) / fldSellingPricePerUnit._Value * 100;
                }
                catch (Exception)
                {
                    fldMargin._Value = 0;
                }

            fldPurchasePricePerUnit._OnValueChanged += fldPurchasePricePerUnit__OnValueChanged;
            fldPurchasePricePerUnitAfterTax._OnValueChanged += fldPurchasePricePerUnitAfterTax__OnValueChanged;
            fldPurchaseTaxPercent._OnValueChanged += fldPurchaseTaxPercent__OnValueChanged;
            fldPurchaseTaxAmount._OnValueChanged += fldPurchaseTaxAmount__OnValueChanged;
        }

        /// <summary>
        /// Works backwards from an edited after-tax price to the price after discount. The purchase
        /// price and discount fields are not changed.
        /// </summary>
        private void fldPurchasePricePerUnitAfterTax__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            fldPurchasePricePerUnit._OnValueChanged -= fldPurchasePricePerUnit__OnValueChanged;
            fldPurchaseDiscountPercent._OnValueChanged -= fldPurchaseDiscountPercent__OnValueChanged;
            fldPurchasePricePerUnitAfterTax._OnValueChanged -= fldPurchasePricePerUnitAfterTax__OnValueChanged;
            fldPurchaseTaxPercent._OnValueChanged -= fldPurchaseTaxPercent__OnValueChanged;
            fldPurchaseTaxAmount._OnValueChanged -= fldPurchaseTaxAmount__OnValueChanged;

            decimal pricePerUnit = fldPurchasePricePerUnitAfterTax._Value;
            decimal discountPercent = fldPurchaseDiscountPercent._Value;
            decimal pricePerUnitAfterDiscount = fldPurchasePriceAfterDiscount._Value;
            
            decimal taxPercent = fldPurchaseTaxPercent._Value;
            decimal taxInAmount = fldPurchaseTaxAmount._Value;
            decimal pricePerUnitAfterTax = fldPurchasePricePerUnitAfterTax._Value;
            
            
            // When a tax amount is set, it is subtracted directly. With after-tax 110 and tax 10,
            // the price after discount is 100. The percent is taken from the after-tax price: 10 /
            // 110 * 100 = 9.09 when rounding to two places.
            if (taxInAmount > 0 && pricePerUnitAfterTax > 0)
            {                                                          
                pricePerUnitAfterDiscount = pricePerUnitAfterTax - taxInAmount;                
                taxPercent = Math.Round(taxInAmount / pricePerUnitAfterTax * 100, CLocale.DigitsAfterDecimalInAmount);
                
                fldPurchasePriceAfterDiscount._Value = pricePerUnitAfterDiscount;
                fldPurchaseTaxPercent._Value = taxPercent;
            }
            else if (taxPercent > 0)
            {                
                // With only a percent, the tax contained in a gross price is p / (100 + p) of it.
                // For example 115 * 15 / 115 = 15, leaving 100. Only the price-after-discount
                // field is written in this branch.
                taxInAmount = Math.Round(pricePerUnitAfterTax * taxPercent / (100.0m + taxPercent), CLocale.DigitsAfterDecimalInAmount);
                pricePerUnitAfterDiscount = pricePerUnitAfterTax - taxInAmount;

                fldPurchasePriceAfterDiscount._Value = pricePerUnitAfterDiscount;
            }else
            {                
                // With no tax amount and no tax percent, the after-tax price and the price after
                // discount are the same.
                fldPurchasePriceAfterDiscount._Value = pricePerUnitAfterTax;
            }

            fldMargin._Value = 0;

            if (fldSellingPricePerUnit._Value > 0)
                try
                {
                    fldMargin._Value = (fldSellingPricePerUnit._Value - fldPurchasePricePerUnitAfterTax._Value) / fldSellingPricePerUnit._Value * 100;
                }
                catch 
                {
                    fldMargin._Value = 0;
                }

            fldPurchasePricePerUnit._OnValueChanged += fldPurchasePricePerUnit__OnValueChanged;
            fldPurchaseDiscountPercent._OnValueChanged += fldPurchaseDiscountPercent__OnValueChanged;
            fldPurchaseTaxPercent._OnValueChanged += fldPurchaseTaxPercent__OnValueChanged;
            fldPurchaseTaxAmount._OnValueChanged += fldPurchaseTaxAmount__OnValueChanged;
            fldPurchasePricePerUnitAfterTax._OnValueChanged += fldPurchasePricePerUnitAfterTax__OnValueChanged;
        }

        /// <summary>
        /// Only the selling price and margin handlers are detached, because this path writes just
        /// the margin.
        /// </summary>
        private void fldSellingPricePerUnit__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            fldSellingPricePerUnit._OnValueChanged -= fldSellingPricePerUnit__OnValueChanged;
            fldMargin._OnValueChanged -= fldMargin__OnValueChanged;

            fldMargin._Value = 0;

            if (fldSellingPricePerUnit._Value > 0)
                try
                {
                    fldMargin._Value = (fldSellingPricePerUnit._Value - fldPurchasePricePerUnitAfterTax._Value) / fldSellingPricePerUnit._Value * 100;
                }
                catch (Exception)
                {
                    fldMargin._Value = 0;
                }

            fldSellingPricePerUnit._OnValueChanged += fldSellingPricePerUnit__OnValueChanged;
            fldMargin._OnValueChanged += fldMargin__OnValueChanged;
        }

        /// <summary>
        /// Inverse of the margin formula. With after-tax price 150 and margin 25: 150 / (1 - 0.25)
        /// = 200. A margin of exactly 100 divides by zero, which is caught and gives 0. A margin of
        /// zero or below also leaves the selling price at 0.
        /// </summary>
        private void fldMargin__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            fldSellingPricePerUnit._OnValueChanged -= fldSellingPricePerUnit__OnValueChanged;
            fldMargin._OnValueChanged -= fldMargin__OnValueChanged;

            fldSellingPricePerUnit._Value = 0;

            if (fldMargin._Value > 0)
            {
                try
                {
                    //Formula: Selling per unit (i.e SP) = PPUAT/(1-margin%/100);
                    fldSellingPricePerUnit._Value = fldPurchasePricePerUnitAfterTax._Value / (1 - fldMargin._Value / 100);
                }
                catch
                {
                    fldSellingPricePerUnit._Value = 0.0m;
                }
            }

            fldSellingPricePerUnit._OnValueChanged += fldSellingPricePerUnit__OnValueChanged;
            fldMargin._OnValueChanged += fldMargin__OnValueChanged;
        }

        /// <summary>
        /// Forward purchase chain: price, then discount, then price after discount, then tax, then
        /// after-tax price. The discount and tax amounts are each rounded to
        /// CLocale.DigitsAfterDecimalInAmount. Example: price 100 with 10 percent discount gives 10
        /// and 90; 5 percent tax on 90 gives 4.5, so the after-tax price is 94.5. The two flags let
        /// a caller keep its own tax amount or after-tax value instead of overwriting them.
        /// </summary>
        private void CalculatePurchasePrice(bool updateTaxAmount = true, bool updatePriceAfterTax = true)
        {
            decimal pricePerUnit = fldPurchasePricePerUnit._Value;
            decimal discountPercent = fldPurchaseDiscountPercent._Value;
            decimal discountAmount = 0;
            decimal pricePerUnitAfterDiscount = fldPurchasePricePerUnit._Value;
            decimal taxPercent = fldPurchaseTaxPercent._Value;
            decimal taxInAmount = 0;
            decimal pricePerUnitAfterTax = 0;

            // A discount of zero or less resets the discount amount to 0 and copies the price into
            // the price-after-discount field.
            if (discountPercent > 0)
            {
                discountAmount = Math.Round((fldPurchasePricePerUnit._Value / 100) * discountPercent, CLocale.DigitsAfterDecimalInAmount);
                pricePerUnitAfterDiscount = pricePerUnit - discountAmount;

                fldPurchaseDiscountAmount._Value = discountAmount;
                fldPurchasePriceAfterDiscount._Value = pricePerUnitAfterDiscount;
            }
            else
            {
                fldPurchaseDiscountAmount._Value = 0;
                fldPurchasePriceAfterDiscount._Value = pricePerUnit;
            }

            if (taxPercent > 0)
            {
                // Tax is computed on the discounted price, not on the original purchase price.
                taxInAmount = Math.Round((pricePerUnitAfterDiscount / 100) * taxPercent, CLocale.DigitsAfterDecimalInAmount);
                pricePerUnitAfterTax = pricePerUnitAfterDiscount + taxInAmount;

                if (updateTaxAmount)
                    fldPurchaseTaxAmount._Value = taxInAmount;

                if (updatePriceAfterTax)
                    fldPurchasePricePerUnitAfterTax._Value = pricePerUnitAfterTax;
            }
            else
            { 
                // With no tax percent, the tax amount becomes 0 and the after-tax price equals the
                // discounted price, each only when its flag allows the write.
                if (updateTaxAmount) 
                    fldPurchaseTaxAmount._Value = 0;

                if (updatePriceAfterTax) 
                    fldPurchasePricePerUnitAfterTax._Value = pricePerUnitAfterDiscount;
            }
        }
    }
}
