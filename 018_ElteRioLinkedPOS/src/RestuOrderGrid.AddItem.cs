/*
 * Adds a menu item to the restaurant order shown in the dgvRestuOrder grid. It creates the order
 * object on first use, and it refuses the add when a table-sourced order has no table chosen or an
 * edited order fails its timestamp check. It first scans the grid to total the quantity of the
 * same item already ordered. It then takes one of two paths: a weighing-scale path whose quantity
 * comes from a barcode value, or a default-quantity path that may merge into an existing row. Both
 * paths check stock on the combined quantity unless over-selling is allowed, then build or update
 * a VMRestuOrderItemSold, run discount rules and then tax rules on it, and write the grid row.
 * When the grid holds any rows at the end, the save click handler runs.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    #region RestuOrderGrid

    public partial class RestuOrderGrid : UserControl
    {
        /// <summary>
        /// Adds an item to the sale order
        /// </summary>
        public void AddItem(VMItem _Item, string _WeighingScaleBarCode = null, bool _IsWeighingScaleItem = false, decimal _WeighingScaleItemQuantityOrPrice = 0)
        {
            // A null item is ignored silently: no message is shown, no order is created and
            // nothing is saved.
            if (_Item == null)
            {
                return;
            }

            // Only table-sourced orders need a floor and a table. Other source types skip this
            // check even when the floor and table ids are negative.
            if (OrderSourceType == enRestuOrderSourceType.RestaurantTable)
            {
                // A negative floor id or table id blocks the add with an error, before any order
                // object is created.
                if (m_FloorId < 0 || m_TableOrRoomId < 0)
                {
                    Msg.Err(CLocale.GetTextByName("TABLE_NOT_SELECTED", "Table not selected. Please select a table."), null);

                    return;
                }
            }

            if (RestuOrder == null)
            {
                // The first add creates the order object, stamped with a new GUID, the current
                // user, office and sale desk, and the creation and modified times. The floor and
                // table values are copied from the fields for every source type, not just for
                // tables.
                RestuOrder = new RestuOrderEx(OrderSourceType)
                {
                    Action = enAction.Create,
                    RestuOrderIdPK = Guid.NewGuid().ToString(),
                    OrderSourceTypeIdFK = (int)OrderSourceType,
                    OrderTypeIdFK = 0,
                    PaymentModeIdFK = 1,
                    FloorId = m_FloorId,
                    FloorName = m_FloorName,
                    TableOrRoomId = m_TableOrRoomId,
                    TableOrRoomName = m_TableOrRoomName,
                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    RestuOrderStageIdFK = 0,
                    RestuOrderStatusIdFK = 0,
                    CreatedDate = CUtility.GetCurrentDateTime(),
                    CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                    ModifiedDate = CUtility.GetCurrentDateTime(),
                    ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId
                };
            }
            else if (RestuOrder.Action == enAction.Edit && !ValidateTimeStamp())
            {
                // An existing order in Edit mode that fails ValidateTimeStamp takes no item and is
                // not saved. Orders in any other action skip this check.
                return;
            }

            // The item name is captured once and used as the bracketed prefix on most stock
            // messages below.
            string itemName = _Item.ItemName;
            // This holds the last grid row whose detail matches this item. The merge path updates
            // that row.
            DataGridViewRow alreadyAddedOrderItemRow = null;
            // This is the sum of the quantities on all rows that already hold this item. Adding it
            // to the new quantity makes the stock check cover the whole order, not just this add.
            decimal alreadyAddedOrderQuantity = 0;
            // rc starts at zero. When over-selling is allowed, no stock check runs and rc keeps
            // this starting value for the comparison below.
            enReturnCode rc = 0;

            // The scan reads the VMRestuOrderItemSold that each row keeps in the Tag of cell 2.
            // The row-building code below puts it there, so the column order must stay the same.
            foreach (DataGridViewRow iGRow in dgvRestuOrder.Rows)
            {
                VMRestuOrderItemSold itemDetailIn = iGRow.Cells[2].Tag as VMRestuOrderItemSold;

                // Rows without a detail tag are skipped. The id compare ignores case.
                if (itemDetailIn != null && string.Compare(itemDetailIn.ItemIdFK, _Item.ItemIdPK, true) == 0)
                {
                    // For example, two earlier rows of the same item with quantities 2 and 1 give
                    // a total of 3, and the second row becomes the merge target.
                    alreadyAddedOrderQuantity += itemDetailIn.QuantitySold;

                    alreadyAddedOrderItemRow = iGRow;
                }
            }

            // Weighing-scale items always get a new row. They are never merged into an existing
            // one.
            if (_IsWeighingScaleItem)
            {
                // When the barcode holds a price rather than a weight, the quantity is worked back
                // from the price before the stock check below.
                decimal itemQty = CRuntimeSettings.WeighingScaleBarcodeContains == enWeighingScaleBarcodeContains.ItemPrice
                    ? Math.Round(_WeighingScaleItemQuantityOrPrice / _Item.SellingPricePerUnit, CRuntimeSettings.WeighingBarcodeDigitsAfterDecimalInQuantity)
                    : _WeighingScaleItemQuantityOrPrice;

                // The stock check fills this list. A non-empty list takes priority over every
                // return-code message below.
                List<VMItemStockDetail> itemStockDetailList = new List<VMItemStockDetail>();

                // For example, a scan of 0.750 with 1.250 of the same item already ordered is
                // checked as 2.000.
                if (CRuntimeSettings.AllowOverSelling == false)
                {
                    rc = CClientContext.Current.LinkedPOS.CheckItemStock(_Item.ItemIdPK, (enItemType)(_Item.ItemType.Value), 0, itemQty + alreadyAddedOrderQuantity, itemStockDetailList);
                }

                // Each branch below decides whether the add stops. Branches that show a message
                // without returning let the item be added anyway.
                if (rc != enReturnCode.Success)
                {
                    // When stock details came back, the detail dialog is the only feedback, and
                    // the add stops whatever rc holds.
                    if (itemStockDetailList?.Count > 0)
                    {
                        using (ItemStockErrorDialog isDialog = new ItemStockErrorDialog() { ItemStockDetailList = itemStockDetailList })
                        {
                            isDialog.ShowDialog(this.FindForm());
                        }

                        return;
                    }

                    // This reorder-level warning does not return, so the weighed item is still
                    // added after the message.
                    if (rc == enReturnCode.WarningItemStockLowerThanReOrderLevel)
                    {
                        decimal itemStock = 0.0M;

                        // The current stock is looked up to fill the message. If that lookup
                        // fails, the generic text for rc is shown instead.
                        if (CClientContext.Current.LinkedPOS.GetItemAvailableStock(_Item.ItemIdPK, (enItemType)((int)_Item.ItemType), ref itemStock) == enReturnCode.Success)
                        {
                            Msg.Warn(string.Format(CLocale.GetTextByName("WARN_ITEM_STOCK_LESS_THAN_REORDER_LEVEL", "Item Stock [{0}] is less than Re Order Level [{1}]."), Math.Round(itemStock, CLocale.DigitsAfterDecimalInQuantity), Math.Round(_Item.ReOrderLevel, CLocale.DigitsAfterDecimalInQuantity)), null);
                        }
                        else
                        {
                            // The MsgMap entry for the current language and rc is the fallback
                            // text when no localized text exists under rc's name.
                            Msg.Warn(CLocale.GetTextByName(rc.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, rc]), null);
                        }
                    }
                    else if (rc == enReturnCode.ErrorItemQuantityMoreThanStock)
                    {
                        // The error shows only this scan's quantity, not the combined quantity
                        // that was checked. The add stops.
                        decimal itemStock = 0.0M;

                        if (CClientContext.Current.LinkedPOS.GetItemAvailableStock(_Item.ItemIdPK, (enItemType)((int)_Item.ItemType), ref itemStock) == enReturnCode.Success)
                        {
                            Msg.Warn(string.Format(CLocale.GetTextByName("ERR_ITEM_QUANTITY_MORE_THAN_STOCK", "Item quantity [{0}] is more than available quantity [{1}]."), Math.Round(itemQty, CLocale.DigitsAfterDecimalInQuantity), Math.Round(itemStock, CLocale.DigitsAfterDecimalInQuantity)), null);
                        }
                        else
                        {
                            Msg.Warn(CLocale.GetTextByName(rc.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, rc]), null);
                        }

                        return;
                    }
                    else if (rc == enReturnCode.ErrItemStockNotAvailableInShop)
                    {
                        // Errors in this group prefix the message with the item name in brackets
                        // and stop the add.
                        Msg.Err("[" + itemName + "] " + CLocale.GetTextByName(rc.ToString(), "Item stock not available in shop."), null);

                        return;
                    }
                    else if (rc == enReturnCode.ErrItemStockLowerInShop)
                    {
                        Msg.Err("[" + itemName + "] " + CLocale.GetTextByName(rc.ToString(), "Item stock lower in shop."), null);

                        return;
                    }
                    else if (rc == enReturnCode.WarningItemStockInShopLessThanReOrderLevel)
                    {
                        // This in-shop reorder-level warning reads the shop stock, not the overall
                        // available stock, and does not stop the add.
                        decimal itemStock = 0.0M;

                        if (CClientContext.Current.LinkedPOS.GetItemStockInShop(_Item.ItemIdPK, (enItemType)((int)_Item.ItemType), ref itemStock) == enReturnCode.Success)
                        {
                            Msg.Warn(string.Format(CLocale.GetTextByName("WARN_ITEM_STOCK_IN_SHOP_LESS_THAN_REORDER_LEVEL", "Item Stock in shop [{0}] is less than Re Order Level [{1}]."), Math.Round(itemStock, CLocale.DigitsAfterDecimalInQuantity), Math.Round(_Item.ReOrderLevel, CLocale.DigitsAfterDecimalInQuantity)), null);
                        }
                        else
                        {
                            Msg.Warn("[" + itemName + "] " + CLocale.GetTextByName(rc.ToString(), "Item Stock in shop is below reorder level."), null);
                        }
                    }
                    else if (rc == enReturnCode.ErrorProductItemStockBelowReOrderLevel)
                    {
                        // In this weighing path, both product-stock warnings only warn and do not
                        // stop the add.
                        Msg.Warn("[" + itemName + "] " + CLocale.GetTextByName(rc.ToString(), "Product Item Stock is below reorder level."), null);
                    }
                    else if (rc == enReturnCode.ErrorProductItemStockLowerThanDemandedQuantity)
                    {
                        Msg.Warn("[" + itemName + "] " + CLocale.GetTextByName(rc.ToString(), "Product item stock lower than demanded quantity."), null);
                    }
                    else if (rc == enReturnCode.ErrProductItemStockNotAvailable)
                    {
                        Msg.Err("[" + itemName + "] " + CLocale.GetTextByName(rc.ToString(), "Product Item out of stock."), null);

                        return;
                    }
                    else if (rc == enReturnCode.ErrProductItemStockNotAvailableInShop)
                    {
                        Msg.Err("[" + itemName + "] " + CLocale.GetTextByName(rc.ToString(), "Product Item out of stock in shop."), null);

                        return;
                    }
                    else if (rc == enReturnCode.ErrProductItemStockOutInShop)
                    {
                        Msg.Err("[" + itemName + "] " + CLocale.GetTextByName(rc.ToString(), "Product Item out of stock in shop."), null);

                        return;
                    }
                    else if (rc == enReturnCode.ErrProductItemStockBelowReOrderLevelInShop)
                    {
                        Msg.Err("[" + itemName + "] " + CLocale.GetTextByName(rc.ToString(), "Product Item Stock in shop is below reorder level."), null);

                        return;
                    }
                    else if (rc == enReturnCode.ErrProductItemStockLowerThanDemandedQuantityInShop)
                    {
                        Msg.Err("[" + itemName + "] " + CLocale.GetTextByName(rc.ToString(), "Product Item stock lower in shop."), null);

                        return;
                    }
                    else
                    {
                        // Codes without their own branch use the MsgMap text for the current
                        // language. Either way the add stops.
                        string errMsg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, rc];

                        // When the map returns its generic unknown-error text, the lookup by rc's
                        // name runs without that text as a fallback.
                        if (string.Compare(errMsg, "Unknown error occurred.", true) == 0)
                        {
                            Msg.Err(CLocale.GetTextByName(rc.ToString()), null);

                            return;
                        }
                        else
                        {
                            Msg.Err(CLocale.GetTextByName(rc.ToString(), errMsg), null);

                            return;
                        }
                    }
                }

                // The detail record for the new weighed row starts from the item's selling price,
                // with every total at zero. The discount and tax calls below receive it in that
                // state.
                VMRestuOrderItemSold itemDetail = new VMRestuOrderItemSold();

                // Every row gets its own GUID, so two rows of the same item keep separate ids.
                itemDetail.RestuOrderItemIdPK = Guid.NewGuid().ToString();

                itemDetail.Item = _Item;

                itemDetail.ItemCode = _Item.ItemCode;

                itemDetail.WeighingScaleBarCode = _WeighingScaleBarCode;

                itemDetail.ItemName = _Item.ItemName;

                itemDetail.ItemIdFK = _Item.ItemIdPK;

                // The serial number is the row count before this row is added, plus one, so the
                // first row gets 1.
                itemDetail.SerialNumber = dgvRestuOrder.Rows.Count + 1;

                itemDetail.ConfiguredPricePerUnit = _Item.SellingPricePerUnit;

                itemDetail.EditedPricePerUnit = _Item.SellingPricePerUnit;

                // The configured and edited prices keep the unrounded selling price. The per-unit
                // price fields are rounded to the locale's amount digits.
                itemDetail.PricePerUnit = Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);

                itemDetail.PriceDiscountAmount = Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount);

                itemDetail.PriceTaxableAmount = Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);

                itemDetail.PriceTaxAmount = Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount);

                itemDetail.PriceNetPerUnit = Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);

                // In weight mode this rounded barcode value is the quantity. In price mode it is
                // replaced just below.
                itemDetail.QuantitySold = Math.Round(_WeighingScaleItemQuantityOrPrice, CRuntimeSettings.WeighingBarcodeDigitsAfterDecimalInQuantity);

                itemDetail.ItemSubTotal = Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount);

                itemDetail.ItemTotalDiscount = Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount);

                itemDetail.ItemTaxableSubTotal = Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount);

                itemDetail.ItemTotalTax = Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount);

                itemDetail.ItemTotal = Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount);

                VMRestuOrderItemSold newItemDetail = itemDetail;

                // In price mode the barcode value is the line total, and the quantity is derived
                // from it. For example, a price of 12.50 at a selling price of 5.00 per unit gives
                // ItemTotal 12.50 and QuantitySold 2.5, rounded to the weighing quantity digits.
                if (CRuntimeSettings.WeighingScaleBarcodeContains == enWeighingScaleBarcodeContains.ItemPrice)
                {
                    newItemDetail.ItemTotal = Math.Round(_WeighingScaleItemQuantityOrPrice, CRuntimeSettings.WeighingBarcodeDigitsAfterDecimalInPrice);

                    newItemDetail.QuantitySold = Math.Round(_WeighingScaleItemQuantityOrPrice / _Item.SellingPricePerUnit, CRuntimeSettings.WeighingBarcodeDigitsAfterDecimalInQuantity);
                }

                // Applied discount rules are cleared unless the flag is exactly 1. A null flag
                // counts as not customized.
                if (newItemDetail.HasCustomizedDiscountRules == null || newItemDetail.HasCustomizedDiscountRules != 1)
                {
                    newItemDetail.AppliedDiscountRuleList.Clear();
                }

                // Discount rules run before the tax rules, with the whole order passed along. The
                // tax calls then see the detail as the discount call left it.
                CClientContext.Current.LinkedPOS.ApplyRestuOrderItemDiscountRules(newItemDetail, this.RestuOrder);

                // Applied tax rules are cleared the same way, unless the customized-tax flag is
                // exactly 1.
                if (newItemDetail.HasCustomizedOrderTaxRules == null || newItemDetail.HasCustomizedOrderTaxRules != 1)
                {
                    newItemDetail.AppliedTaxRuleList.Clear();
                }

                // Only the lowest bit of PriceInclusiveTaxes selects the price-inclusive tax
                // calculation. Any other value uses the ordinary tax rules.
                if ((_Item.PriceInclusiveTaxes & 1) == 1)
                {
                    CClientContext.Current.LinkedPOS.ApplyRestuOrderItemPriceInclusiveTaxRules(newItemDetail, false, true);
                }
                else
                {
                    CClientContext.Current.LinkedPOS.ApplyRestuOrderItemTaxRules(newItemDetail);
                }

                var newItemRow = new DataGridViewRow();

                // Cell 0 starts as a blank image with a false tag.
                var doneCell = new DataGridViewImageCell() { Value = ElteRio.LinkedPOS.Properties.Resources.blank_transparent_16x16, Tag = false };

                newItemRow.Cells.Add(doneCell);

                // Cell 1 shows the name and tags the item with no modifier, which marks this row
                // as the main item of its group.
                var newAndMainItemCell = new DataGridViewTextBoxCell() { Value = _Item.ItemName, Style = { Font = MediumPrimaryCellFont }, Tag = new Tuple<enRestuMenuModifiers, VMItem>(enRestuMenuModifiers.None, _Item) };

                newItemRow.Cells.Add(newAndMainItemCell);

                // In this path the quantity cell holds the raw decimal. The default-quantity path
                // stores a formatted string instead.
                var newItemQtyCell = new DataGridViewTextBoxCell() { Value = newItemDetail.QuantitySold, Style = { Font = MediumPrimaryCellFont, Alignment = DataGridViewContentAlignment.MiddleRight } };

                newItemRow.Cells.Add(newItemQtyCell);

                // The total cell shows ItemTotal as it stands after the discount and tax calls,
                // formatted to the amount digits.
                var newItemTotalCell = new DataGridViewTextBoxCell() { Value = CFormatHelper.FormatNumber(newItemDetail.ItemTotal, CLocale.DigitsAfterDecimalInAmount), Style = { Font = MediumPrimaryCellFont, Alignment = DataGridViewContentAlignment.MiddleRight } };

                newItemRow.Cells.Add(newItemTotalCell);

                // The group links the item to its main row. The same group object goes in the row
                // Tag and in m_RestuOrderItems.
                RestuSaleOrderItemsGroup itemsGroup = new RestuSaleOrderItemsGroup() { Item = _Item, MainItemRow = newItemRow };

                // The row is added to the grid before its height and the current cell are set,
                // because the grid only accepts a current cell from its own rows.
                dgvRestuOrder.Rows.Add(newItemRow);

                newItemRow.Height = ROW_HEIGHT;

                dgvRestuOrder.CurrentCell = newAndMainItemCell;

                newItemRow.Tag = itemsGroup;

                // The detail must sit in the Tag of cell 2, because the row scan at the top of
                // this method reads it from there.
                newItemRow.Cells[2].Tag = newItemDetail;

                // m_RestuOrderItems gets one group for each new row.
                m_RestuOrderItems.Add(itemsGroup);

                // The new row is highlighted as the active group.
                HighlightRestuSaleOrderItemsGroup(newItemRow);
            }
            else
            {
                // A zero or negative default quantity is replaced with 1 on the passed item
                // itself, so the change stays on that item after this call.
                if (_Item.DefaultSellingQuantity <= 0.0M)
                {
                    _Item.DefaultSellingQuantity = 1.0M;
                }

                // Each non-weighed add uses the item's default quantity.
                decimal selledQty = _Item.DefaultSellingQuantity;

                List<VMItemStockDetail> itemStockDetailList = new List<VMItemStockDetail>();

                if (CRuntimeSettings.AllowOverSelling == false)
                {
                    // The check covers this add plus everything already ordered. For example, a
                    // default of 1 with 3 already ordered is checked as 4.
                    rc = CClientContext.Current.LinkedPOS.CheckItemStock(_Item.ItemIdPK, (enItemType)(_Item.ItemType.Value), 0, selledQty + alreadyAddedOrderQuantity, itemStockDetailList);
                }

                if (rc != enReturnCode.Success)
                {
                    // As in the weighing path, a non-empty stock detail list shows the dialog and
                    // stops the add before any code-specific message.
                    if (itemStockDetailList?.Count > 0)
                    {
                        using (ItemStockErrorDialog isDialog = new ItemStockErrorDialog() { ItemStockDetailList = itemStockDetailList })
                        {
                            isDialog.ShowDialog(this.FindForm());
                        }

                        return;
                    }

                    // This reorder-level warning does not return, so the item is still added.
                    if (rc == enReturnCode.WarningItemStockLowerThanReOrderLevel)
                    {
                        decimal itemStock = 0.0M;

                        if (CClientContext.Current.LinkedPOS.GetItemAvailableStock(_Item.ItemIdPK, (enItemType)((int)_Item.ItemType), ref itemStock) == enReturnCode.Success)
                        {
                            Msg.Warn(string.Format(CLocale.GetTextByName("WARN_ITEM_STOCK_LESS_THAN_REORDER_LEVEL", "Item Stock [{0}] is less than Re Order Level [{1}]."), Math.Round(itemStock, CLocale.DigitsAfterDecimalInQuantity), Math.Round(_Item.ReOrderLevel, CLocale.DigitsAfterDecimalInQuantity)), null);
                        }
                        else
                        {
                            Msg.Warn(CLocale.GetTextByName(rc.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, rc]), null);
                        }
                    }
                    else if (rc == enReturnCode.ErrorItemQuantityMoreThanStock)
                    {
                        decimal itemStock = 0.0M;

                        if (CClientContext.Current.LinkedPOS.GetItemAvailableStock(_Item.ItemIdPK, (enItemType)((int)_Item.ItemType), ref itemStock) == enReturnCode.Success)
                        {
                            // Unlike the weighing path, this message shows the combined quantity
                            // that was checked.
                            Msg.Warn(string.Format(CLocale.GetTextByName("ERR_ITEM_QUANTITY_MORE_THAN_STOCK", "Item quantity [{0}] is more than available quantity [{1}]."), Math.Round(selledQty + alreadyAddedOrderQuantity, CLocale.DigitsAfterDecimalInQuantity), Math.Round(itemStock, CLocale.DigitsAfterDecimalInQuantity)), null);
                        }
                        else
                        {
                            Msg.Warn(CLocale.GetTextByName(rc.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, rc]), null);
                        }

                        return;
                    }
                    else if (rc == enReturnCode.ErrItemStockNotAvailableInShop)
                    {
                        Msg.Err("[" + itemName + "] " + CLocale.GetTextByName(rc.ToString(), "Item stock not available in shop."), null);

                        return;
                    }
                    else if (rc == enReturnCode.ErrItemStockLowerInShop)
                    {
                        Msg.Err("[" + itemName + "] " + CLocale.GetTextByName(rc.ToString(), "Item stock lower in shop."), null);

                        return;
                    }
                    else if (rc == enReturnCode.WarningItemStockInShopLessThanReOrderLevel)
                    {
                        decimal itemStock = 0.0M;

                        // The in-shop reorder warning reads the shop stock and lets the add
                        // continue.
                        if (CClientContext.Current.LinkedPOS.GetItemStockInShop(_Item.ItemIdPK, (enItemType)((int)_Item.ItemType), ref itemStock) == enReturnCode.Success)
                        {
                            Msg.Warn(string.Format(CLocale.GetTextByName("WARN_ITEM_STOCK_IN_SHOP_LESS_THAN_REORDER_LEVEL", "Item Stock in shop [{0}] is less than Re Order Level [{1}]."), Math.Round(itemStock, CLocale.DigitsAfterDecimalInQuantity), Math.Round(_Item.ReOrderLevel, CLocale.DigitsAfterDecimalInQuantity)), null);
                        }
                        else
                        {
                            Msg.Warn("[" + itemName + "] " + CLocale.GetTextByName(rc.ToString(), "Item Stock in shop is below reorder level."), null);
                        }
                    }
                    else if (rc == enReturnCode.ErrorProductItemStockBelowReOrderLevel)
                    {
                        // The below-reorder product warning lets the add continue.
                        Msg.Warn("[" + itemName + "] " + CLocale.GetTextByName(rc.ToString(), "Product Item Stock is below reorder level."), null);
                    }
                    else if (rc == enReturnCode.ErrorProductItemStockLowerThanDemandedQuantity)
                    {
                        // In this path the lower-than-demanded product warning stops the add.
                        Msg.Warn("[" + itemName + "] " + CLocale.GetTextByName(rc.ToString(), "Product item stock lower than demanded quantity."), null);

                        return;
                    }
                    else if (rc == enReturnCode.ErrProductItemStockNotAvailable)
                    {
                        Msg.Err("[" + itemName + "] " + CLocale.GetTextByName(rc.ToString(), "Product Item out of stock."), null);

                        return;
                    }
                    else if (rc == enReturnCode.ErrProductItemStockNotAvailableInShop)
                    {
                        Msg.Err("[" + itemName + "] " + CLocale.GetTextByName(rc.ToString(), "Product Item out of stock in shop."), null);

                        return;
                    }
                    else if (rc == enReturnCode.ErrProductItemStockOutInShop)
                    {
                        Msg.Err("[" + itemName + "] " + CLocale.GetTextByName(rc.ToString(), "Product Item out of stock in shop."), null);

                        return;
                    }
                    else if (rc == enReturnCode.ErrProductItemStockBelowReOrderLevelInShop)
                    {
                        // In this path the in-shop below-reorder product error shows a message but
                        // does not return, so the item is still added.
                        Msg.Err("[" + itemName + "] " + CLocale.GetTextByName(rc.ToString(), "Product Item Stock in shop is below reorder level."), null);
                    }
                    else if (rc == enReturnCode.ErrProductItemStockLowerThanDemandedQuantityInShop)
                    {
                        Msg.Err("[" + itemName + "] " + CLocale.GetTextByName(rc.ToString(), "Product Item stock lower in shop."), null);

                        return;
                    }
                    else if (rc == enReturnCode.ErrItemStockNotFound)
                    {
                        // ErrItemStockNotFound has its own message key in this path only.
                        Msg.Err("[" + itemName + "] " + CLocale.GetTextByName("ERR_ITEM_STOCK_NOT_FOUND", "Item stock not found."), null);

                        return;
                    }
                    else
                    {
                        string errMsg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, rc];

                        if (string.Compare(errMsg, "Unknown error occurred.", true) == 0)
                        {
                            Msg.Err(CLocale.GetTextByName(rc.ToString()), null);

                            return;
                        }
                        else
                        {
                            Msg.Err(CLocale.GetTextByName(rc.ToString(), errMsg), null);

                            return;
                        }
                    }
                }

                // A new row is made when no row of this item exists yet or merging is turned off.
                // Otherwise the last matching row is updated.
                if (alreadyAddedOrderItemRow == null || CRuntimeSettings.MergeSameItemsInSaleOrder == false)
                {
                    VMRestuOrderItemSold itemDetail = new VMRestuOrderItemSold();

                    itemDetail.RestuOrderItemIdPK = Guid.NewGuid().ToString();

                    itemDetail.Item = _Item;

                    itemDetail.ItemCode = _Item.ItemCode;

                    itemDetail.ItemName = _Item.ItemName;

                    itemDetail.ItemIdFK = _Item.ItemIdPK;

                    itemDetail.SerialNumber = dgvRestuOrder.Rows.Count + 1;

                    itemDetail.ConfiguredPricePerUnit = _Item.SellingPricePerUnit;

                    itemDetail.EditedPricePerUnit = _Item.SellingPricePerUnit;

                    itemDetail.PricePerUnit = Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);

                    itemDetail.PriceDiscountAmount = Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount);

                    itemDetail.PriceTaxableAmount = Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);

                    itemDetail.PriceTaxAmount = Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount);

                    itemDetail.PriceNetPerUnit = Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);

                    // The quantity is rounded with the weighing-scale quantity digits, even for
                    // items that are not weighed.
                    itemDetail.QuantitySold = Math.Round(selledQty, CRuntimeSettings.WeighingBarcodeDigitsAfterDecimalInQuantity);

                    itemDetail.ItemSubTotal = Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount);

                    itemDetail.ItemTotalDiscount = Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount);

                    itemDetail.ItemTaxableSubTotal = Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount);

                    itemDetail.ItemTotalTax = Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount);

                    itemDetail.ItemTotal = Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount);

                    VMRestuOrderItemSold newItemDetail = itemDetail;

                    if (newItemDetail.HasCustomizedDiscountRules == null || newItemDetail.HasCustomizedDiscountRules != 1)
                    {
                        newItemDetail.AppliedDiscountRuleList.Clear();
                    }

                    CClientContext.Current.LinkedPOS.ApplyRestuOrderItemDiscountRules(newItemDetail, this.RestuOrder);

                    if (newItemDetail.HasCustomizedOrderTaxRules == null || newItemDetail.HasCustomizedOrderTaxRules != 1)
                    {
                        newItemDetail.AppliedTaxRuleList.Clear();
                    }

                    if ((_Item.PriceInclusiveTaxes & 1) == 1)
                    {
                        CClientContext.Current.LinkedPOS.ApplyRestuOrderItemPriceInclusiveTaxRules(newItemDetail, false, true);
                    }
                    else
                    {
                        CClientContext.Current.LinkedPOS.ApplyRestuOrderItemTaxRules(newItemDetail);
                    }

                    var newItemRow = new DataGridViewRow();

                    var doneCell = new DataGridViewImageCell
                    {
                        Value = ElteRio.LinkedPOS.Properties.Resources.blank_transparent_16x16,
                        Tag = false
                    };

                    newItemRow.Cells.Add(doneCell);

                    var newAndMainItemCell = new DataGridViewTextBoxCell
                    {
                        Value = _Item.ItemName,
                        Style = { Font = MediumPrimaryCellFont },
                        Tag = new Tuple<enRestuMenuModifiers, VMItem>(enRestuMenuModifiers.None, _Item)
                    };

                    newItemRow.Cells.Add(newAndMainItemCell);

                    // The quantity cell shows the default quantity formatted to the locale's
                    // quantity digits.
                    var newItemQtyCell = new DataGridViewTextBoxCell { Value = CFormatHelper.FormatNumber(selledQty, CLocale.DigitsAfterDecimalInQuantity), Style = { Font = MediumPrimaryCellFont, Alignment = DataGridViewContentAlignment.MiddleRight } };

                    newItemRow.Cells.Add(newItemQtyCell);

                    var newItemTotalCell = new DataGridViewTextBoxCell { Value = CFormatHelper.FormatNumber(newItemDetail.ItemTotal, CLocale.DigitsAfterDecimalInAmount), Style = { Font = MediumPrimaryCellFont, Alignment = DataGridViewContentAlignment.MiddleRight } };

                    newItemRow.Cells.Add(newItemTotalCell);

                    RestuSaleOrderItemsGroup itemsGroup = new RestuSaleOrderItemsGroup() { Item = _Item, MainItemRow = newItemRow };

                    dgvRestuOrder.Rows.Add(newItemRow);

                    newItemRow.Height = ROW_HEIGHT;

                    dgvRestuOrder.CurrentCell = newAndMainItemCell;

                    newItemRow.Tag = itemsGroup;

                    // This tag is what later scans and merges read back from this row.
                    newItemRow.Cells[2].Tag = newItemDetail;

                    m_RestuOrderItems.Add(itemsGroup);

                    HighlightRestuSaleOrderItemsGroup(newItemRow);
                }
                else
                {
                    // The merge target is the last matching row found by the scan.
                    VMRestuOrderItemSold newItemDetail = alreadyAddedOrderItemRow.Cells[2].Tag as VMRestuOrderItemSold;

                    // If that row has no detail tag, nothing is changed here, but the save at the
                    // end still runs.
                    if (newItemDetail != null)
                    {
                        // The row's prices are reset to the item's current selling price, so an
                        // earlier price edit on this row is replaced.
                        newItemDetail.ConfiguredPricePerUnit = _Item.SellingPricePerUnit;

                        newItemDetail.EditedPricePerUnit = _Item.SellingPricePerUnit;

                        newItemDetail.PricePerUnit = Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);

                        newItemDetail.PriceDiscountAmount = Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount);

                        newItemDetail.PriceTaxableAmount = Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);

                        newItemDetail.PriceTaxAmount = Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount);

                        newItemDetail.PriceNetPerUnit = Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);

                        // The merged quantity adds the default quantity to this row's own quantity.
                        // When several rows exist, for example when merging was off earlier, the
                        // others stay as they are.
                        newItemDetail.QuantitySold = selledQty + newItemDetail.QuantitySold;

                        // Totals are zeroed so the discount and tax calls below work them out
                        // again for the new quantity. For example, a row of 2 plus a default of 1
                        // becomes 3.
                        newItemDetail.ItemSubTotal = Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount);

                        newItemDetail.ItemTotalDiscount = Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount);

                        newItemDetail.ItemTaxableSubTotal = Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount);

                        newItemDetail.ItemTotalTax = Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount);

                        newItemDetail.ItemTotal = Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount);

                        // The discount and tax rule handling matches the new-row path, now applied
                        // to the updated row.
                        if (newItemDetail.HasCustomizedDiscountRules == null || newItemDetail.HasCustomizedDiscountRules != 1)
                        {
                            newItemDetail.AppliedDiscountRuleList.Clear();
                        }

                        CClientContext.Current.LinkedPOS.ApplyRestuOrderItemDiscountRules(newItemDetail, this.RestuOrder);

                        if (newItemDetail.HasCustomizedOrderTaxRules == null || newItemDetail.HasCustomizedOrderTaxRules != 1)
                        {
                            newItemDetail.AppliedTaxRuleList.Clear();
                        }

                        if ((_Item.PriceInclusiveTaxes & 1) == 1)
                        {
                            CClientContext.Current.LinkedPOS.ApplyRestuOrderItemPriceInclusiveTaxRules(newItemDetail, false, true);
                        }
                        else
                        {
                            CClientContext.Current.LinkedPOS.ApplyRestuOrderItemTaxRules(newItemDetail);
                        }

                        // Cells 2 and 3 are written back as formatted strings. Their tags are left
                        // as they are.
                        alreadyAddedOrderItemRow.Cells[2].Value = CFormatHelper.FormatNumber(newItemDetail.QuantitySold, CLocale.DigitsAfterDecimalInQuantity);

                        alreadyAddedOrderItemRow.Cells[3].Value = CFormatHelper.FormatNumber(newItemDetail.ItemTotal, CLocale.DigitsAfterDecimalInAmount);

                        // The quantity cell of the merged row becomes current.
                        dgvRestuOrder.CurrentCell = alreadyAddedOrderItemRow.Cells[2];

                        HighlightRestuSaleOrderItemsGroup(alreadyAddedOrderItemRow);
                    }
                }
            }

            // After any add that did not return early, the save button's click handler runs
            // directly with a null sender. The handler must not depend on the sender.
            if (dgvRestuOrder.Rows.Count > 0)
            {
                btnSave_Click(null, EventArgs.Empty);
            }
        }
    }
}
    #endregion RestuOrderGrid
