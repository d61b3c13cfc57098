/*
 * Extension methods that keep a purchase-order grid and a dictionary from each order line to its
 * grid row in step with each other. Adding items either merges the quantity into an existing line
 * with the same item id, or builds a new line from the item and its last stock cost. Either way
 * the line is repriced by ProcessPurchaseOrderItem and drawn by AddUpdatePurchaseOrderItem.
 * Committed cell edits go through that same reprice-and-redraw path, and removing a row re-stores
 * the map entries of the rows after it. Lookups run both ways, through the map and through each
 * row's Tag, so the two must keep pointing at the same line object.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Holds no state of its own: every method works on the grid, map and line objects the caller
    /// passes in.
    /// </summary>
    public static class ExtensionMethodsPO
    {
        /// <summary>
        /// Rows are drawn inside one BeginUpdate/EndUpdate pair, so the grid repaints once for the
        /// whole batch. When _IsReadOnly is false, AddUpdatePurchaseOrderItem also marks each new
        /// row's first cell with an image.
        /// </summary>
        public static void AddItemsToPurchaseOrder(this iGridEx _Grid, Dictionary<VMPurchaseOrderItemsPurchased, iGRow> _PurchaseOrderItemRowMap, List<VMItem> _ItemsList, bool _IsReadOnly = true)
        {
            // Returning before BeginUpdate means an empty or null list leaves the grid untouched.
            if (_ItemsList == null || _ItemsList.Count == 0)
            {
                return;
            }
            // New lines are numbered on from the current line count. With 3 lines already mapped,
            // the next two new lines get 4 and 5. A merged line keeps its number and uses none.
            int lSerialNo = _PurchaseOrderItemRowMap.Count + 1;
            VMPurchaseOrderItemsPurchased lPurchaseOrderItem = null;
            _Grid.BeginUpdate();
            foreach (var lItem in _ItemsList)
            {
                lPurchaseOrderItem = null;
                // Linear scan of the map keys with a case-insensitive id compare. The first
                // matching line wins, so an item already on the order is never added as a second
                // line.
                foreach (var lOrderItem in _PurchaseOrderItemRowMap.Keys)
                {
                    if (string.Compare(lOrderItem.ItemIdFK, lItem.ItemIdPK, true) == 0)
                    {
                        lPurchaseOrderItem = lOrderItem;
                        break;
                    }
                }

                if (lPurchaseOrderItem != null)
                {
                    // Merging adds the incoming quantity, e.g. 2 already ordered plus 3 gives 5.
                    // The line is then repriced so its totals follow the new quantity.
                    lPurchaseOrderItem.PurchasedQuantity += lItem.PurchasedQuantity;
                    ProcessPurchaseOrderItem(lPurchaseOrderItem);
                    // Passing the mapped row makes AddUpdatePurchaseOrderItem rewrite that row in
                    // place instead of adding one.
                    _Grid.AddUpdatePurchaseOrderItem(lPurchaseOrderItem, _PurchaseOrderItemRowMap, _IsReadOnly, _PurchaseOrderItemRowMap[lPurchaseOrderItem]);
                    lPurchaseOrderItem = null;
                }
                else
                {
                    VMItemStock lItemStock = null;
                    // A Basic edition running as client-server, server or peer-to-peer starts from
                    // an empty stock record and skips the last-stock lookup. Every other case asks
                    // GetLastItemStock, and falls back to an empty record when that returns
                    // nothing.
                    if (CLicenseInfo.INSTANCE.Edition == enEdition.Basic)
                    {
                        if (CLicenseInfo.INSTANCE.ClientMode == enClientMode.ClientServer || CLicenseInfo.INSTANCE.ClientMode == enClientMode.Server || CLicenseInfo.INSTANCE.ClientMode == enClientMode.PeerToPeer)
                        {
                            lItemStock = new VMItemStock();
                        }
                    }
                    if (lItemStock == null)
                    {
                        CClientContext.Current.LinkedPOS.GetLastItemStock(lItem.ItemIdPK, ref lItemStock);
                        if (lItemStock == null)
                        {
                            lItemStock = new VMItemStock();
                        }
                    }

                    // The edited price is the item's own purchase price when positive, otherwise
                    // the last stock cost. For example, a purchase price of 0 with a stock cost of
                    // 12.50 gives 12.50. Totals start at zero until ProcessPurchaseOrderItem fills
                    // them. Either inclusive enum value marks the line as tax-inclusive.
                    lPurchaseOrderItem = new VMPurchaseOrderItemsPurchased
                    {
                        PurchaseOrderItemIdPK = Guid.NewGuid().ToString(),
                        SerialNumber = lSerialNo++,
                        ItemIdFK = lItem.ItemIdPK,
                        ItemCode = lItem.ItemCode,
                        ItemName = lItem.ItemName,
                        EditedPricePerUnit = lItem.PurchasePricePerUnit > 0 ? lItem.PurchasePricePerUnit : lItemStock.CostPerUnit,
                        PricePerUnit = lItemStock.CostPerUnit,
                        PriceDiscountAmount = lItemStock.CostDiscountPerUnit,
                        PriceTaxableAmount = lItemStock.CostTaxablePerUnit,
                        PriceTaxAmount = lItemStock.CostTaxPerUnit,
                        PriceNetPerUnit = lItemStock.CostNetPerUnit,
                        PurchasedQuantity = lItem.PurchasedQuantity,
                        ItemSubTotal = 0.0M,
                        ItemTotalDiscount = 0.0M,
                        ItemTaxableSubTotal = 0.0M,
                        ItemTotalTax = 0.0M,
                        ItemTotal = 0.0M,
                        IsPriceInclusiveTaxes = lItem.PriceInclusiveTaxes == (int)enPriceInclusiveTaxes.InclusiveIndividual || lItem.PriceInclusiveTaxes == (int)enPriceInclusiveTaxes.InclusiveGroup                        
                    };

                    // The caller's item object is changed here: its quantity is cleared once
                    // copied onto the new line.
                    lItem.PurchasedQuantity = 0.0M;

                    lPurchaseOrderItem.ItemDescription = lItem.ItemDescription;
                    // Each nullable foreign key is copied only when it has a value, otherwise the
                    // line keeps its own default. The matching name is copied in every case.
                    if (lItem.UnitOfMeasureIdFK != null)
                    {
                        lPurchaseOrderItem.UnitOfMeasureIdFK = lItem.UnitOfMeasureIdFK.Value;
                    }
                    lPurchaseOrderItem.UnitOfMeasureName = lItem.UnitOfMeasureName;
                    if (lItem.CategoryIdFK != null)
                    {
                        lPurchaseOrderItem.CategoryIdFK = lItem.CategoryIdFK.Value;
                    }
                    lPurchaseOrderItem.CategoryName = lItem.CategoryName;
                    if (lItem.SubCategoryIdFK != null)
                    {
                        lPurchaseOrderItem.SubCategoryIdFK = lItem.SubCategoryIdFK.Value;
                    }
                    lPurchaseOrderItem.SubCategoryName = lItem.SubCategoryName;
                    if (lItem.BrandIdFK != null)
                    {
                        lPurchaseOrderItem.BrandIdFK = lItem.BrandIdFK.Value;
                    }
                    lPurchaseOrderItem.BrandName = lItem.BrandName;
                    if (lItem.ManufacturerIdFK != null)
                    {
                        lPurchaseOrderItem.ManufacturerIdFK = lItem.ManufacturerIdFK.Value;
                    }
                    lPurchaseOrderItem.ManufacturerName = lItem.ManufacturerName;

                    // Variant, attribute, serial-number and property fields are copied across
                    // unchanged.
                    lPurchaseOrderItem.IsVariant = lItem.IsVariant;
                    lPurchaseOrderItem.SKU = lItem.SKU;
                    lPurchaseOrderItem.CommonSKU = lItem.CommonSKU;
                    lPurchaseOrderItem.ItemColor = lItem.ItemColor;
                    lPurchaseOrderItem.ItemSize = lItem.ItemSize;
                    lPurchaseOrderItem.ItemWeight = lItem.ItemWeight;
                    lPurchaseOrderItem.ItemFlavor = lItem.ItemFlavor;
                    lPurchaseOrderItem.ItemFormula = lItem.ItemFormula;
                    lPurchaseOrderItem.ItemIngredients = lItem.ItemIngredients;
                    lPurchaseOrderItem.ItemDesign = lItem.ItemDesign;
                    lPurchaseOrderItem.ItemTaste = lItem.ItemTaste;
                    lPurchaseOrderItem.ItemSmell = lItem.ItemSmell;
                    lPurchaseOrderItem.ItemTexture = lItem.ItemTexture;
                    lPurchaseOrderItem.ItemPackaging = lItem.ItemPackaging;
                    lPurchaseOrderItem.ItemRack = lItem.ItemRack;

                    lPurchaseOrderItem.ForGenderGroup = lItem.ForGenderGroup;
                    lPurchaseOrderItem.ForAgeGroup = lItem.ForAgeGroup;
                    lPurchaseOrderItem.ForSeason = lItem.ForSeason;
                    lPurchaseOrderItem.QualityGroup = lItem.QualityGroup;
                    lPurchaseOrderItem.SerialNumber1 = lItem.SerialNumber1;
                    lPurchaseOrderItem.SerialNumber2 = lItem.SerialNumber2;
                    lPurchaseOrderItem.SerialNumber3 = lItem.SerialNumber3;
                    lPurchaseOrderItem.Property1 = lItem.Property1;
                    lPurchaseOrderItem.Property2 = lItem.Property2;
                    lPurchaseOrderItem.Property3 = lItem.Property3;
                    lPurchaseOrderItem.Property4 = lItem.Property4;
                    lPurchaseOrderItem.Property5 = lItem.Property5;
                    lPurchaseOrderItem.Property6 = lItem.Property6;

                    // Pricing must run before the grid write so the row shows the computed totals.
                    lPurchaseOrderItem.ProcessPurchaseOrderItem();
                    _Grid.AddUpdatePurchaseOrderItem(lPurchaseOrderItem, _PurchaseOrderItemRowMap, _IsReadOnly);

                    // Makes the newly added line's row the current row in the grid.
                    if (_PurchaseOrderItemRowMap.ContainsKey(lPurchaseOrderItem))
                    {
                        _Grid.SetCurRow(_PurchaseOrderItemRowMap[lPurchaseOrderItem].Index);
                    }
                }
            }
            _Grid.EndUpdate();
        }

        /// <summary>
        /// Deletes the row under the mouse, drops its line from the map and re-stores the map
        /// entries for every row after it. Serial numbers of the remaining lines are left as they
        /// were.
        /// </summary>
        public static void RemoveItemFromPurchaseOrder(this iGridEx _Grid, Dictionary<VMPurchaseOrderItemsPurchased, iGRow> _PurchaseOrderItemRowMap, iGCellMouseUpEventArgs e)
        {
            int lRowIndex = e.RowIndex;
            // A negative or past-the-end index, e.g. from a header click, removes nothing.
            if (lRowIndex < 0 || lRowIndex >= _Grid.Rows.Count)
            {
                return;
            }

            // A row whose Tag is not an order line is still deleted, it just has no map entry to
            // drop.
            VMPurchaseOrderItemsPurchased lPurchaseOrderItem = _Grid.Rows[lRowIndex].Tag as VMPurchaseOrderItemsPurchased;
            if (lPurchaseOrderItem != null)
            {
                if (_PurchaseOrderItemRowMap.ContainsKey(lPurchaseOrderItem))
                {
                    _PurchaseOrderItemRowMap.Remove(lPurchaseOrderItem);
                }
            }

            _Grid.Rows.RemoveAt(lRowIndex);

            // Rows below the removed one shift up an index. Removing row 2 of 5, for instance,
            // re-stores the rows now at 2 and 3 against their lines' map keys.
            if (lRowIndex < _Grid.Rows.Count)
            {
                int lRowsCount = _Grid.Rows.Count;
                _Grid.BeginUpdate();
                for (; lRowIndex < lRowsCount; lRowIndex++)
                {
                    lPurchaseOrderItem = _Grid.Rows[lRowIndex].Tag as VMPurchaseOrderItemsPurchased;
                    if (lPurchaseOrderItem != null)
                    {
                        _PurchaseOrderItemRowMap[lPurchaseOrderItem] = _Grid.Rows[lRowIndex];
                    }
                }
                _Grid.EndUpdate();
            }
        }

        /// <summary>
        /// Reprices one line in place. It first makes sure the cached item is attached, then sets
        /// the unit price fields and runs the tax rules. Finally it rebuilds every total as
        /// quantity times the per-unit value, rounded to the locale's amount digits. It returns
        /// early, with prices untouched, on a null line or an item id not found in the cache.
        /// </summary>
        public static void ProcessPurchaseOrderItem(this VMPurchaseOrderItemsPurchased _PurchaseOrderItem)
        {
            if (_PurchaseOrderItem == null)
            {
                return;
            }
            // The cache lookup happens once. After that the Item stays on the line and later calls
            // skip it, keeping the codes and rack copied here.
            if (_PurchaseOrderItem.Item == null)
            {
                _PurchaseOrderItem.Item = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsById(_PurchaseOrderItem.ItemIdFK);
                if (_PurchaseOrderItem.Item != null)
                {
                    _PurchaseOrderItem.ItemIdFK = _PurchaseOrderItem.Item.ItemIdPK;
                    _PurchaseOrderItem.ItemCode = _PurchaseOrderItem.Item.ItemCode;
                    _PurchaseOrderItem.InternalItemCode = _PurchaseOrderItem.Item.InternalItemCode;
                    _PurchaseOrderItem.InternationalItemCode = _PurchaseOrderItem.Item.InternationalItemCode;
                    _PurchaseOrderItem.ItemRack = _PurchaseOrderItem.Item.ItemRack;
                }
            }
            // An unknown item is only logged: the line keeps whatever prices and totals it had
            // before.
            if (_PurchaseOrderItem.Item == null)
            {
                CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, string.Format("Item Id = {0} not found.", _PurchaseOrderItem.ItemIdFK));
                return;
            }

            // Default pricing treats the edited price as fully taxable, with no discount or tax
            // until tax rules run.
            _PurchaseOrderItem.PricePerUnit = _PurchaseOrderItem.EditedPricePerUnit;
            _PurchaseOrderItem.PriceDiscountAmount = 0.0M;
            _PurchaseOrderItem.PriceTaxableAmount = _PurchaseOrderItem.EditedPricePerUnit;
            _PurchaseOrderItem.PriceTaxAmount = 0.0M;
            _PurchaseOrderItem.PriceNetPerUnit = 0.0M;

            // With this setting on, the unit price comes from the item's own purchase price,
            // discount and tax percents instead of the edited price.
            if (CRuntimeSettings.LinkedItemDeptSecCatSubCat)
            {
                VMItem lItem = null;
                CClientContext.Current.LinkedPOS.GetItem(_PurchaseOrderItem.ItemIdFK, ref lItem, false);
                if (lItem != null)
                {
                    decimal lPricePerUnit = lItem.PurchasePricePerUnit;

                    decimal lDiscountPercent = lItem.PurchasePriceDiscountPercent;
                    decimal lPriceDiscountAmount = 0.0M;
                    if (lDiscountPercent > 0)
                    {
                        // For example, price 100 at a 10% discount gives a discount of 10 and a
                        // taxable amount of 90.
                        lPriceDiscountAmount = Math.Round((lPricePerUnit / 100.0M) * lDiscountPercent, CLocale.DigitsAfterDecimalInAmount);
                    }

                    decimal lPriceTaxableAmount = lPricePerUnit - lPriceDiscountAmount;

                    decimal lTaxPercent = lItem.PurchasePriceTaxPercent;
                    decimal lPriceTaxAmount = 0.0M;
                    if (lTaxPercent > 0)
                    {
                        // Tax is taken on the post-discount amount: 90 at 5% gives 4.5, so net per
                        // unit is 94.5.
                        lPriceTaxAmount = Math.Round((lPriceTaxableAmount / 100.0M) * lTaxPercent, CLocale.DigitsAfterDecimalInAmount);
                    }

                    decimal lPriceNetPerUnit = lPriceTaxableAmount + lPriceTaxAmount;

                    // The discount is folded into the unit price: PricePerUnit becomes the taxable
                    // 90 and the discount field is zeroed.
                    _PurchaseOrderItem.PricePerUnit = lPriceTaxableAmount;
                    _PurchaseOrderItem.PriceDiscountAmount = 0.0M;
                    _PurchaseOrderItem.PriceTaxableAmount = lPriceTaxableAmount;
                    _PurchaseOrderItem.PriceTaxAmount = lPriceTaxAmount;
                    _PurchaseOrderItem.PriceNetPerUnit = lPriceNetPerUnit;
                }
            }

            _PurchaseOrderItem.ItemSubTotal = 0.0M;
            _PurchaseOrderItem.ItemTotalDiscount = 0.0M;
            _PurchaseOrderItem.ItemTaxableSubTotal = 0.0M;
            _PurchaseOrderItem.ItemTotalTax = 0.0M;
            _PurchaseOrderItem.ItemTotal = 0.0M;

            // Applied rules are cleared on every call, so repricing the same line repeatedly does
            // not stack earlier rule results.
            _PurchaseOrderItem.AppliedTaxRuleList.Clear();

            // When the tax definitions list is null, the null-conditional compare is false and no
            // tax rules run.
            if (CClientContext.Current.LinkedPOS.Cache.ItemPurchaseTaxDefinations?.Count > 0)
            {
                if (_PurchaseOrderItem.IsPriceInclusiveTaxes)
                {
                    CClientContext.Current.LinkedPOS.ApplyPurchaseOrderItemPriceInclusiveTaxRules(_PurchaseOrderItem, false, true);
                }
                else
                {
                    CClientContext.Current.LinkedPOS.ApplyPurchaseOrderItemTaxRules(_PurchaseOrderItem);
                }

                _PurchaseOrderItem.StockInShop = _PurchaseOrderItem.PurchasedQuantity;
                _PurchaseOrderItem.StockInStoreroom = 0.0M;
            }

            // Net per unit is rebuilt from taxable plus tax, whichever path set those two fields.
            _PurchaseOrderItem.PriceNetPerUnit = _PurchaseOrderItem.PriceTaxableAmount + _PurchaseOrderItem.PriceTaxAmount;
            // With quantity 3, unit price 90, tax 4.5 and net 94.5, this gives a subtotal of 270,
            // total tax 13.5 and total 283.5, each rounded to the amount digits.
            _PurchaseOrderItem.ItemSubTotal = Math.Round(_PurchaseOrderItem.PurchasedQuantity * _PurchaseOrderItem.PricePerUnit, CLocale.DigitsAfterDecimalInAmount);
            _PurchaseOrderItem.ItemTotalTax = Math.Round(_PurchaseOrderItem.PurchasedQuantity * _PurchaseOrderItem.PriceTaxAmount, CLocale.DigitsAfterDecimalInAmount);
            _PurchaseOrderItem.ItemTaxableSubTotal = Math.Round(_PurchaseOrderItem.PurchasedQuantity * _PurchaseOrderItem.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
            _PurchaseOrderItem.ItemTotal = Math.Round(_PurchaseOrderItem.PurchasedQuantity * _PurchaseOrderItem.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount);
            // Quantity is rounded with the quantity digit count, not the amount one.
            _PurchaseOrderItem.StockInShop = Math.Round(_PurchaseOrderItem.PurchasedQuantity, CLocale.DigitsAfterDecimalInQuantity);
            _PurchaseOrderItem.StockInStoreroom = 0.0M;
        }

        /// <summary>
        /// The target row is chosen in order: the row passed in, then the row mapped to this line,
        /// then a newly added row. All listed columns are then rewritten from the line by column
        /// key, so calling it again simply refreshes an existing row.
        /// </summary>
        public static void AddUpdatePurchaseOrderItem(this iGridEx _Grid, VMPurchaseOrderItemsPurchased _PurchaseOrderItem, Dictionary<VMPurchaseOrderItemsPurchased, iGRow> _PurchaseOrderItemRowMap, bool _IsReadOnly = true, iGRow _GridRow = null)
        {
            if (_PurchaseOrderItem == null)
            {
                return;
            }

            if (_GridRow == null)
            {
                if (_PurchaseOrderItemRowMap.ContainsKey(_PurchaseOrderItem))
                {
                    _GridRow = _PurchaseOrderItemRowMap[_PurchaseOrderItem];
                }
                else
                {
                    _GridRow = _Grid.AddRow();
                }
            }

            // Editable grids get a taller row whose first cell shows image 0 and can be neither
            // edited nor selected.
            if (!_IsReadOnly)
            {
                _GridRow.Height = 26;
                iGCell lCell = _GridRow.Cells[0];
                lCell.ImageIndex = 0;
                lCell.ReadOnly = iGBool.True;
                lCell.Selectable = iGBool.False;
                lCell.ImageAlign = iGContentAlignment.MiddleCenter;
            }

            _Grid.SetCellValue(_GridRow, "ItemCode", _PurchaseOrderItem.ItemCode);
            _Grid.SetCellValue(_GridRow, "InternationalItemCode", _PurchaseOrderItem.InternationalItemCode);
            _Grid.SetCellValue(_GridRow, "InternalItemCode", _PurchaseOrderItem.InternalItemCode);
            _Grid.SetCellValue(_GridRow, "ItemName", _PurchaseOrderItem.ItemName);
            _Grid.SetCellValue(_GridRow, "ItemDescription", _PurchaseOrderItem.ItemDescription);
            _Grid.SetCellValue(_GridRow, "UnitOfMeasureName", _PurchaseOrderItem.UnitOfMeasureName);
            _Grid.SetCellValue(_GridRow, "PricePerUnit", _PurchaseOrderItem.PricePerUnit);
            _Grid.SetCellValue(_GridRow, "IsPriceInclusiveTaxes", _PurchaseOrderItem.IsPriceInclusiveTaxes);
            _Grid.SetCellValue(_GridRow, "PriceTaxAmount", _PurchaseOrderItem.PriceTaxAmount);
            _Grid.SetCellValue(_GridRow, "PriceNetPerUnit", _PurchaseOrderItem.PriceNetPerUnit);
            _Grid.SetCellValue(_GridRow, "PurchasedQuantity", _PurchaseOrderItem.PurchasedQuantity);
            _Grid.SetCellValue(_GridRow, "ItemSubTotal", _PurchaseOrderItem.ItemSubTotal);
            _Grid.SetCellValue(_GridRow, "ItemTaxableSubTotal", _PurchaseOrderItem.ItemTaxableSubTotal);
            _Grid.SetCellValue(_GridRow, "ItemTotalTax", _PurchaseOrderItem.ItemTotalTax);
            _Grid.SetCellValue(_GridRow, "ItemTotal", _PurchaseOrderItem.ItemTotal);
            _Grid.SetCellValue(_GridRow, "ExpiryDate", _PurchaseOrderItem.ExpiryDate);
            _Grid.SetCellValue(_GridRow, "ItemRack", _PurchaseOrderItem.ItemRack);

            // Both links are set together: the Tag serves removal and cell edits, while the map
            // serves merging on add.
            _GridRow.Tag = _PurchaseOrderItem;
            _PurchaseOrderItemRowMap[_PurchaseOrderItem] = _GridRow;
        }

        /// <summary>
        /// Same row choice, styling and cell writes as AddUpdatePurchaseOrderItem, but for branch
        /// order lines with their own map. No repricing happens here.
        /// </summary>
        public static void AddUpdateBranchPurchaseOrderItem(this iGridEx _Grid, VMBranchPurchaseOrderItems _PurchaseOrderItem, Dictionary<VMBranchPurchaseOrderItems, iGRow> _PurchaseOrderItemRowMap, bool _IsReadOnly = true, iGRow _GridRow = null)
        {
            if (_PurchaseOrderItem == null)
            {
                return;
            }

            if (_GridRow == null)
            {
                if (_PurchaseOrderItemRowMap.ContainsKey(_PurchaseOrderItem))
                {
                    _GridRow = _PurchaseOrderItemRowMap[_PurchaseOrderItem];
                }
                else
                {
                    _GridRow = _Grid.AddRow();
                }
            }

            if (!_IsReadOnly)
            {
                _GridRow.Height = 26;
                iGCell lCell = _GridRow.Cells[0];
                lCell.ImageIndex = 0;
                lCell.ReadOnly = iGBool.True;
                lCell.Selectable = iGBool.False;
                lCell.ImageAlign = iGContentAlignment.MiddleCenter;
            }

            _Grid.SetCellValue(_GridRow, "ItemCode", _PurchaseOrderItem.ItemCode);
            _Grid.SetCellValue(_GridRow, "InternationalItemCode", _PurchaseOrderItem.InternationalItemCode);
            _Grid.SetCellValue(_GridRow, "InternalItemCode", _PurchaseOrderItem.InternalItemCode);
            _Grid.SetCellValue(_GridRow, "ItemName", _PurchaseOrderItem.ItemName);
            _Grid.SetCellValue(_GridRow, "ItemDescription", _PurchaseOrderItem.ItemDescription);
            _Grid.SetCellValue(_GridRow, "UnitOfMeasureName", _PurchaseOrderItem.UnitOfMeasureName);
            _Grid.SetCellValue(_GridRow, "PricePerUnit", _PurchaseOrderItem.PricePerUnit);
            _Grid.SetCellValue(_GridRow, "IsPriceInclusiveTaxes", _PurchaseOrderItem.IsPriceInclusiveTaxes);
            _Grid.SetCellValue(_GridRow, "PriceTaxAmount", _PurchaseOrderItem.PriceTaxAmount);
            _Grid.SetCellValue(_GridRow, "PriceNetPerUnit", _PurchaseOrderItem.PriceNetPerUnit);
            _Grid.SetCellValue(_GridRow, "PurchasedQuantity", _PurchaseOrderItem.PurchasedQuantity);
            _Grid.SetCellValue(_GridRow, "ItemSubTotal", _PurchaseOrderItem.ItemSubTotal);
            _Grid.SetCellValue(_GridRow, "ItemTaxableSubTotal", _PurchaseOrderItem.ItemTaxableSubTotal);
            _Grid.SetCellValue(_GridRow, "ItemTotalTax", _PurchaseOrderItem.ItemTotalTax);
            _Grid.SetCellValue(_GridRow, "ItemTotal", _PurchaseOrderItem.ItemTotal);
            _Grid.SetCellValue(_GridRow, "ExpiryDate", _PurchaseOrderItem.ExpiryDate);
            _Grid.SetCellValue(_GridRow, "ItemRack", _PurchaseOrderItem.ItemRack);

            _GridRow.Tag = _PurchaseOrderItem;
            _PurchaseOrderItemRowMap[_PurchaseOrderItem] = _GridRow;
        }

        /// <summary>
        /// Handles a committed cell edit. The column key decides which field of the row's line
        /// takes the new value. The line is then repriced and redrawn in the same row. Any
        /// exception inside the try is swallowed, leaving the row as the grid last drew it.
        /// </summary>
        public static void CellValueChanged_Handler(this iGridEx _Grid, iGAfterCommitEditEventArgs e, Dictionary<VMPurchaseOrderItemsPurchased, iGRow> _PurchaseOrderItemRowMap, bool _IsReadOnly = true)
        {
            int lRowIndex = e.RowIndex;
            int lColIndex = e.ColIndex;

            // Edits outside the grid's row or column range are ignored.
            if (lRowIndex < 0 || lRowIndex >= _Grid.Rows.Count)
            {
                return;
            }
            if (lColIndex < 0 || lColIndex >= _Grid.Cols.Count)
            {
                return;
            }

            try
            {
                iGRow lGridRow = _Grid.Rows[lRowIndex];
                iGCell lGridCell = _Grid.Cells[lRowIndex, lColIndex];
                iGColHdr lGridColHdr = _Grid.Header.Cells[0, lColIndex];

                VMPurchaseOrderItemsPurchased lPurchaseOrderItem = lGridRow.Tag as VMPurchaseOrderItemsPurchased;
                if (lPurchaseOrderItem != null)
                {
                    if (string.Compare(lGridColHdr.Col.Key, "PricePerUnit", true) == 0)
                    {
                        // The cell value is converted with ToDecimal, given 0 as its fallback
                        // argument.
                        lPurchaseOrderItem.EditedPricePerUnit = lGridCell.Value.ToDecimal(0.0M).Value;
                    }
                    else if (string.Compare(lGridColHdr.Col.Key, "PurchasedQuantity", true) == 0)
                    {
                        lPurchaseOrderItem.PurchasedQuantity = lGridCell.Value.ToDecimal(0.0M).Value;
                    }
                    else if (string.Compare(lGridColHdr.Col.Key, "ExpiryDate", true) == 0)
                    {
                        // This date serves as the conversion fallback. Any value is moved to
                        // 23:59:59 of its own day, e.g. 15 March becomes 15 March 23:59:59. A
                        // result equal to the fallback leaves ExpiryDate unchanged, including a
                        // real entry of 1 January 2000.
                        DateTime lDateTime = new DateTime(2000, 1, 1, 23, 59, 59);
                        DateTime? lValue = lGridCell.Value.ToDateTime(lDateTime);
                        if (lValue != null)
                        {
                            lValue = new DateTime(lValue.Value.Year, lValue.Value.Month, lValue.Value.Day, 23, 59, 59);
                            if (lValue != lDateTime)
                            {
                                lPurchaseOrderItem.ExpiryDate = lValue.Value;
                            }
                        }
                    }

                    // The unit price is reset to the edited price before repricing. Edits to other
                    // columns still trigger a reprice, and the redraw overwrites those cells with
                    // the line's values.
                    lPurchaseOrderItem.PricePerUnit = lPurchaseOrderItem.EditedPricePerUnit;
                    lPurchaseOrderItem.ProcessPurchaseOrderItem();
                    // Passing the edited row redraws it in place rather than adding a new one.
                    _Grid.AddUpdatePurchaseOrderItem(lPurchaseOrderItem, _PurchaseOrderItemRowMap, _IsReadOnly, lGridRow);
                }
            }
            catch { }
        }
    }
}
