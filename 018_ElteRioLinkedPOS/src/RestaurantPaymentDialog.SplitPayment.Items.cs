/*
 * Moves restaurant order items from the order grid onto per-guest split payment tabs, then gathers
 * one payment record per tab when the split is finished. AddItemsSplitPayment opens a tab for a
 * guest, hands that guest's split items to a SplitPaymentControl, and either removes the matching
 * rows from dgvRestuOrder or shrinks their quantities and amounts by a per-unit share.
 * LoadSoldItems builds the grid from m_RestuOrder and tags each row with its
 * RestuSaleOrderItemsGroup and sold item, which is how the split code finds the rows again.
 * m_ItemsSplitControlsList, m_RestuOrderItemGroups and the tab collection are shared state, and
 * UpdateSplitPaymentSummary recomputes paid and balance totals from the registered controls.
 * Clearing reloads the order and rebuilds the grid, while completing turns each tab holding a
 * split control into a VMPaymentInfo and closes the dialog.
 */
using ElteRio.Common;
using ElteRio.Devices;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.MessagingClient;
using ElteRio.MessagingCommon;
using ElteRio.Windows;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WPFWindows = System.Windows;
using Drawing = System.Drawing;
using FastReport;
using FastReport.Export.Image;


namespace ElteRio.LinkedPOS
{
    public partial class RestaurantPaymentDialog : ThemedForm
    {
        #region Item SplitPayment related

        /// <summary>
        /// Adds one guest's split as a new tab and applies its split items to the order grid. Items
        /// are matched by RestuOrderItemIdFK against the sold item stored in Cells[1].Tag of the
        /// grid rows. A full-quantity split moves the whole row group off the grid, while a partial
        /// split leaves the rows in place with reduced figures. The sold item objects are changed
        /// in place, so a later split sees quantities and totals already reduced by earlier ones.
        /// </summary>
        private void AddItemsSplitPayment(VMRestuOrderPaymentSplit _SplitPayment)
        {
            // The tab name is built from the guest number and its caption is that number, so guest
            // 3 gets a tab named tabSplit3 captioned 3.
            TabPage _TabPage = new TabPage
            {
                Name = $"tabSplit{_SplitPayment.GuestNumber}",
                Text = Convert.ToString(_SplitPayment.GuestNumber),
                Margin = new Padding(0, 0, 0, 0),
                Padding = new Padding(0, 0, 0, 0),
                BackColor = Color.Transparent,
            };
            ctrlTabSplittedPayments.TabPages.Add(_TabPage);

            // The control receives the dialog's order, customer and due amount along with this
            // guest's number and count, so every tab works on the same order.
            SplitPaymentControl _ItemSplitPaymentControl = new SplitPaymentControl(_SplitPayment)
            {
                _RestuOrder = _RestuOrder,
                _Customer = Customer,
                _GuestCount = _SplitPayment.GuestCount,
                _GuestNumer = _SplitPayment.GuestNumber,
                _DueAmount = _DueAmount,
            };
            _TabPage.Controls.Add(_ItemSplitPaymentControl);
            _ItemSplitPaymentControl.Dock = DockStyle.Fill;
            _ItemSplitPaymentControl.OnSplitPaymentItemDeleted += new SplitPaymentItemDeleted(OnSplitPaymentItemDeleted_Handler);
            _ItemSplitPaymentControl.OnItemSplitPaymentCompleted += new ItemSplitPaymentCompleted(OnItemSplitPaymentCompleted_Handler);

            ctrlTabSplittedPayments.SelectedTab = _TabPage;
            // The indexer assignment registers the control under its tab;
            // UpdateSplitPaymentSummary and the guest count loop below reach the controls only
            // through this map.
            m_ItemsSplitControlsList[_TabPage] = _ItemSplitPaymentControl;

            // update guest count for all item split payment control
            foreach (TabPage _ItemSplitTabPage in m_ItemsSplitControlsList.Keys)
            {
                // The newest split carries the current guest count, so every registered control is
                // brought in line with it, not just the new one.
                m_ItemsSplitControlsList[_ItemSplitTabPage]._GuestCount = _SplitPayment.GuestCount;
            }

            // enable/disable various buttons
            btnItemsSplitAddGuest.Enabled = dgvRestuOrder.Rows.Count > 0;
            // Removing a guest is offered only while more than two tabs exist; adding one needs at
            // least one row still on the grid.
            btnItemsSplitRemoveGuest.Enabled = ctrlTabSplittedPayments.TabPages.Count > 2;

            VMRestuOrderItemSold _OrderItemSold = null;
            
            // Split lines that carry a modifier id are skipped at this level; modifiers are
            // handled through the ItemModifiers list of their parent item line.
            foreach (VMRestuOrderPaymentSplitItems _OrderPaymentSplitItem in _SplitPayment.OrderPaymentSplitItems)
            {
                if (string.IsNullOrWhiteSpace(_OrderPaymentSplitItem.RestuOrderItemModifierIdFK))
                {
                    for(int j = 0; j < dgvRestuOrder.Rows.Count; j++)
                    {
                        // After a group's rows are removed, j can fall below zero because it drops
                        // by one per removed row; this guard skips those iterations until j climbs
                        // back to a valid index. Example: a group at row 0 with two modifiers
                        // takes j from 0 to -3, so -2 and -1 are skipped and scanning resumes at
                        // row 0.
                        if (j >= 0 && j < dgvRestuOrder.Rows.Count)
                        {
                            DataGridViewRow _MainItemRow = dgvRestuOrder.Rows[j];
                            // Only rows whose Cells[1].Tag is a VMRestuOrderItemSold are
                            // considered; for other rows the cast yields null and the row is
                            // passed over.
                            _OrderItemSold = _MainItemRow.Cells[1].Tag as VMRestuOrderItemSold;

                            // The id comparison ignores case, and the scan does not stop at a
                            // match but runs on over the remaining rows.
                            if (_OrderItemSold != null && string.Compare(_OrderItemSold.RestuOrderItemIdPK, _OrderPaymentSplitItem.RestuOrderItemIdFK, true) == 0)
                            {
                                // The row Tag holds the group that ties the main row to its
                                // modifier rows, set in LoadSoldItems; a row without a group gets
                                // nothing applied.
                                RestuSaleOrderItemsGroup _RestuItemGroup = _MainItemRow.Tag as RestuSaleOrderItemsGroup;
                                if (_RestuItemGroup != null)
                                {
                                    _OrderPaymentSplitItem.ItemIdFK = _OrderItemSold.ItemIdFK;
                                    _OrderPaymentSplitItem.ItemName = _OrderItemSold.ItemName;

                                    // Equal quantities mean the guest takes the whole item, such
                                    // as 2 of 2 sold; any other quantity goes to the proportional
                                    // branch below.
                                    if (_OrderItemSold.QuantitySold == _OrderPaymentSplitItem.QuantitySplit)
                                    {
                                        // The whole group is handed to the control first, then its
                                        // rows leave the grid.
                                        _ItemSplitPaymentControl.AddSoldItem(_RestuItemGroup, _OrderPaymentSplitItem);

                                        // j is decremented once per removed row, main and modifier
                                        // alike, so the row that slides into the freed index is
                                        // not skipped; since the modifier rows lay after j, this
                                        // moves the scan back over rows already checked, which are
                                        // compared again.
                                        dgvRestuOrder.Rows.Remove(_RestuItemGroup.MainItemRow);
                                        j--;

                                        // The count is taken up front; removing rows from the grid
                                        // does not change the group's ModifierItemRows list, which
                                        // is only read by index here.
                                        int itemModifierCount = _RestuItemGroup.ModifierItemRows.Count;
                                        for (int i = 0; i < itemModifierCount; i++)
                                        {
                                            dgvRestuOrder.Rows.Remove(_RestuItemGroup.ModifierItemRows[i]);
                                            j--;
                                        }

                                        // The group leaves m_RestuOrderItemGroups and the sold
                                        // item's quantity and amounts are zeroed, so the order
                                        // object keeps nothing of the moved item.
                                        m_RestuOrderItemGroups.Remove(_RestuItemGroup);
                                        _OrderItemSold.QuantitySold = 0;
                                        _OrderItemSold.ItemSubTotal = 0;
                                        _OrderItemSold.ItemTotalDiscount = 0;
                                        _OrderItemSold.ItemTaxableSubTotal = 0;
                                        _OrderItemSold.ItemTotalTax = 0;
                                        _OrderItemSold.ItemTotal = 0;                                       

                                        // Matching order modifiers are found by
                                        // RestuOrderItemModifierIdPK, ignoring case, and zeroed as
                                        // well; the split's own modifier lines keep the amounts
                                        // they arrived with.
                                        if (_OrderPaymentSplitItem.ItemModifiers?.Count > 0)
                                        {
                                            foreach(VMRestuOrderPaymentSplitItems splittedItemMod in _OrderPaymentSplitItem.ItemModifiers)
                                            {
                                                VMRestuOrderItemModifierSold _OrderItemMod = _OrderItemSold.ItemModifiers.FirstOrDefault(itmMod => string.Compare(itmMod.RestuOrderItemModifierIdPK, splittedItemMod.RestuOrderItemModifierIdFK, true) == 0);
                                                if (_OrderItemMod != null)
                                                {
                                                    _OrderItemMod.QuantitySold = 0;
                                                    _OrderItemMod.ItemSubTotal = 0;
                                                    _OrderItemMod.ItemTotalDiscount = 0;
                                                    _OrderItemMod.ItemTaxableSubTotal = 0;
                                                    _OrderItemMod.ItemTotalTax = 0;
                                                    _OrderItemMod.ItemTotal = 0;
                                                }
                                            }
                                        }
                                    }

                                    else
                                    {
                                        // Both quantities are held in locals that are reused below
                                        // for each modifier.
                                        decimal _QuantitySold = _OrderItemSold.QuantitySold;
                                        decimal _QuantitySplit = _OrderPaymentSplitItem.QuantitySplit;

                                        // Each amount is prorated per unit. Example: sold 3 with
                                        // total 30 and split 1 gives SplitQuantityTotal 30 / 3 * 1
                                        // = 10; the division comes first, so the per-unit value is
                                        // what gets multiplied.
                                        _OrderPaymentSplitItem.SplitQuantitySubTotal = _OrderItemSold.ItemSubTotal / _QuantitySold * _QuantitySplit;
                                        _OrderPaymentSplitItem.SplitQuantityDiscount = _OrderItemSold.ItemTotalDiscount / _QuantitySold * _QuantitySplit;
                                        _OrderPaymentSplitItem.SplitQuantityTaxableSubTot = _OrderItemSold.ItemTaxableSubTotal / _QuantitySold * _QuantitySplit;
                                        _OrderPaymentSplitItem.SplitQuantityTax = _OrderItemSold.ItemTotalTax / _QuantitySold * _QuantitySplit;
                                        _OrderPaymentSplitItem.SplitQuantityTotal = _OrderItemSold.ItemTotal / _QuantitySold * _QuantitySplit;

                                        // The shares are subtracted from the sold item, so in the
                                        // example above it keeps quantity 2 and total 20, and the
                                        // grid and any later split work from what remains.
                                        _OrderItemSold.QuantitySold -= _OrderPaymentSplitItem.QuantitySplit;
                                        _OrderItemSold.ItemSubTotal -= _OrderPaymentSplitItem.SplitQuantitySubTotal;
                                        _OrderItemSold.ItemTotalDiscount -= _OrderPaymentSplitItem.SplitQuantityDiscount;
                                        _OrderItemSold.ItemTaxableSubTotal -= _OrderPaymentSplitItem.SplitQuantityTaxableSubTot;
                                        _OrderItemSold.ItemTotalTax -= _OrderPaymentSplitItem.SplitQuantityTax;
                                        _OrderItemSold.ItemTotal -= _OrderPaymentSplitItem.SplitQuantityTotal;

                                        // Only the quantity and total cells of the main row are
                                        // refreshed; the name cell is left as it is.
                                        _RestuItemGroup.MainItemRow.Cells[1].Value = CFormatHelper.FormatNumber(_OrderItemSold.QuantitySold, CLocale.DigitsAfterDecimalInQuantity);
                                        _RestuItemGroup.MainItemRow.Cells[2].Value = CFormatHelper.FormatNumber(_OrderItemSold.ItemTotal, CLocale.DigitsAfterDecimalInAmount);

                                        if (_OrderPaymentSplitItem.ItemModifiers?.Count > 0)
                                        {
                                            foreach (VMRestuOrderPaymentSplitItems splittedItemMod in _OrderPaymentSplitItem.ItemModifiers)
                                            {
                                                // Each split modifier line is matched to the sold
                                                // item's modifier by id, ignoring case; unmatched
                                                // lines get no item id, no name and no proration.
                                                VMRestuOrderItemModifierSold _OrderItemMod = _OrderItemSold.ItemModifiers.FirstOrDefault(itmMod => string.Compare(itmMod.RestuOrderItemModifierIdPK, splittedItemMod.RestuOrderItemModifierIdFK, true) == 0);
                                                if (_OrderItemMod != null)
                                                {
                                                    splittedItemMod.ItemIdFK = _OrderItemMod.ItemIdFK;
                                                    splittedItemMod.ItemName = _OrderItemMod.ItemName;

                                                    // Same per-unit proration as for the main item; a
                                                    // modifier sold 2 with total 4 and split 1 gives a
                                                    // share of 2 and leaves quantity 1 with total 2.
                                                    _QuantitySold = _OrderItemMod.QuantitySold;
                                                    _QuantitySplit = splittedItemMod.QuantitySplit;
                                                    // Proration runs only when sold quantity and split
                                                    // quantity are both positive. Otherwise the split
                                                    // entry keeps its incoming amounts and the order
                                                    // modifier is not reduced.
                                                    if (_QuantitySold > 0 && _QuantitySplit > 0)
                                                    {
                                                        splittedItemMod.SplitQuantitySubTotal = _OrderItemMod.ItemSubTotal / _QuantitySold * _QuantitySplit;
                                                        splittedItemMod.SplitQuantityDiscount = _OrderItemMod.ItemTotalDiscount / _QuantitySold * _QuantitySplit;
                                                        splittedItemMod.SplitQuantityTaxableSubTot = _OrderItemMod.ItemTaxableSubTotal / _QuantitySold * _QuantitySplit;
                                                        splittedItemMod.SplitQuantityTax = _OrderItemMod.ItemTotalTax / _QuantitySold * _QuantitySplit;
                                                        splittedItemMod.SplitQuantityTotal = _OrderItemMod.ItemTotal / _QuantitySold * _QuantitySplit;

                                                        _OrderItemMod.QuantitySold -= splittedItemMod.QuantitySplit;
                                                        _OrderItemMod.ItemSubTotal -= splittedItemMod.SplitQuantitySubTotal;
                                                        _OrderItemMod.ItemTotalDiscount -= splittedItemMod.SplitQuantityDiscount;
                                                        _OrderItemMod.ItemTaxableSubTotal -= splittedItemMod.SplitQuantityTaxableSubTot;
                                                        _OrderItemMod.ItemTotalTax -= splittedItemMod.SplitQuantityTax;
                                                        _OrderItemMod.ItemTotal -= splittedItemMod.SplitQuantityTotal;
                                                    }

                                                    // The grid row for this modifier is found among the
                                                    // group's rows by id and its quantity and total
                                                    // cells are refreshed to the reduced values; rows
                                                    // whose tag is not a modifier object are skipped.
                                                    if(_RestuItemGroup.ModifierItemRows?.Count > 0)
                                                    {
                                                        VMRestuOrderItemModifierSold _OrderItemModInRow = null;
                                                        int rowCount = _RestuItemGroup.ModifierItemRows.Count;

                                                        for (int i = 0; i < rowCount; i++)
                                                        {
                                                            _OrderItemModInRow = _RestuItemGroup.ModifierItemRows[i].Tag as VMRestuOrderItemModifierSold;
                                                            if (_OrderItemModInRow != null && string.Compare(_OrderItemModInRow.RestuOrderItemModifierIdPK, _OrderItemMod.RestuOrderItemModifierIdPK, true) == 0)
                                                            {
                                                                _RestuItemGroup.ModifierItemRows[i].Cells[1].Value = CFormatHelper.FormatNumber(_OrderItemMod.QuantitySold, CLocale.DigitsAfterDecimalInQuantity);
                                                                _RestuItemGroup.ModifierItemRows[i].Cells[2].Value = CFormatHelper.FormatNumber(_OrderItemMod.ItemTotal, CLocale.DigitsAfterDecimalInAmount);
                                                            }
                                                        }
                                                    }                                                    
                                                }
                                            }
                                        }

                                        //Add Item to Item split control after modifer quantity or value is updated
                                        _ItemSplitPaymentControl.AddSoldItem(_RestuItemGroup, _OrderPaymentSplitItem);                                        
                                    }

                                }
                            }
                        }
                    }                                     
                }
            }

            // The summary is recomputed from all registered controls rather than adjusted by this
            // split alone.
            UpdateSplitPaymentSummary();
            // The label shows the tab count as the number of guests.
            lblItemsSplitGuestCount.Text = ctrlTabSplittedPayments.TabPages.Count.ToString();
        }

        /// <summary>
        /// Recomputes paid and balance totals from scratch, counting _SplitTotal only for controls
        /// reporting IsPaid. Example: due 50 with paid tabs of 20 and 30 gives paid 50, balance 0
        /// and enables completion; with only the 20 paid, balance is 30 and completion stays
        /// disabled.
        /// </summary>
        private void UpdateSplitPaymentSummary()
        {
            // Reset first so repeated calls do not accumulate.
            m_PaidSettledAmount = 0;
            foreach (TabPage _SplitTabPage in m_ItemsSplitControlsList.Keys)
            {
                if (m_ItemsSplitControlsList[_SplitTabPage].IsPaid)
                {
                    m_PaidSettledAmount += m_ItemsSplitControlsList[_SplitTabPage]._SplitTotal;
                }
            }

            ctrlItemsSplitSummary.PaidAmount = m_PaidSettledAmount;
            ctrlItemsSplitSummary.BalanceAmount = m_DueAmount - m_PaidSettledAmount;
            // Completion is enabled once the paid amount reaches or exceeds the due amount.
            btnItemsSplitComplete.Enabled = m_PaidSettledAmount >= _DueAmount;
        }

        /// <summary>
        /// Rebuilds dgvRestuOrder from m_RestuOrder: one main row per sold item in SerialNumber
        /// order, each followed by its modifier rows in SequenceNumber order. Rows are tagged so
        /// AddItemsSplitPayment can locate them: the row Tag is the shared
        /// RestuSaleOrderItemsGroup, Cells[1].Tag the sold item or modifier, and Cells[0].Tag a
        /// tuple of modifier type and catalog item. Without a loaded order the grid is left
        /// untouched.
        /// </summary>
        private void LoadSoldItems()
        {
            if (m_RestuOrder == null) return;

            // Clearing first keeps a reload from duplicating rows.
            dgvRestuOrder.Rows.Clear();
            var orderItems = m_RestuOrder.SoldItems.OrderBy(oi => oi.SerialNumber).ToList();
            if (orderItems?.Count > 0)
            {
                for (int itemCounter = 0; itemCounter < orderItems.Count; ++itemCounter)
                {
                    var orderItem = orderItems[itemCounter];

                    // Item data is refreshed from the cache by ItemIdFK; when no item is found the
                    // sold item keeps its stored code and name and the name cell's tuple holds
                    // null.
                    var item = CAppExtensionMethods.GetAllSellableItemsAndProductsById(CClientContext.Current.LinkedPOS.Cache, orderItem.ItemIdFK);
                    if (item != null)
                    {
                        orderItem.Item = item;
                        orderItem.ItemCode = item.ItemCode;
                        orderItem.ItemName = item.ItemName;
                    }

                    var mainItemRow = new DataGridViewRow();

                    var itemNameCell = new DataGridViewTextBoxCell();
                    itemNameCell.Value = orderItem.ItemName;
                    itemNameCell.Style.Font = PrimaryCellFont;
                    itemNameCell.Tag = new Tuple<enRestuMenuModifiers, VMItem>(enRestuMenuModifiers.None, item);
                    mainItemRow.Cells.Add(itemNameCell);

                    var quantityCell = new DataGridViewTextBoxCell();
                    quantityCell.Value = CFormatHelper.FormatNumber(orderItem.QuantitySold, CLocale.DigitsAfterDecimalInQuantity);
                    quantityCell.Style.Font = PrimaryCellFont;
                    quantityCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    mainItemRow.Cells.Add(quantityCell);

                    var totalCell = new DataGridViewTextBoxCell();
                    totalCell.Value = CFormatHelper.FormatNumber(orderItem.ItemTotal, CLocale.DigitsAfterDecimalInAmount);
                    totalCell.Style.Font = PrimaryCellFont;
                    totalCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    mainItemRow.Cells.Add(totalCell);

                    // One group per main item; its modifier rows are appended to ModifierItemRows
                    // below so a split can move or remove them together.
                    RestuSaleOrderItemsGroup restuOrderItemGroup = new RestuSaleOrderItemsGroup()
                    {
                        Item = item,
                        MainItemRow = mainItemRow,
                    };
                    dgvRestuOrder.Rows.Add(mainItemRow);
                    mainItemRow.Height = ROW_HEIGHT;

                    // Making the new row current matters because modifier rows are inserted right
                    // after the current row.
                    dgvRestuOrder.CurrentCell = itemNameCell;
                    mainItemRow.Tag = restuOrderItemGroup;
                    mainItemRow.Cells[1].Tag = orderItem;

                    m_RestuOrderItemGroups.Add(restuOrderItemGroup);

                    HighlightRestuSaleOrderItemsGroup(mainItemRow, -1);

                    if (orderItem.ItemModifiers?.Count > 0)
                    {
                        var orderItemModifiersSold = orderItem.ItemModifiers.OrderBy(oim => oim.SequenceNumber).ToList();
                        for(var modCounter = 0; modCounter < orderItemModifiersSold.Count; ++modCounter)
                        {
                            var orderItemModifier = orderItemModifiersSold[modCounter];

                            var modifierType = (enRestuMenuModifiers)orderItemModifier.ModifierType;

                            item = CAppExtensionMethods.GetAllSellableItemsAndProductsById(CClientContext.Current.LinkedPOS.Cache, orderItemModifier.ItemIdFK);
                            if (item != null)
                            {
                                orderItemModifier.Item = item;
                                orderItemModifier.ItemCode = item.ItemCode;
                                orderItemModifier.ItemName = item.ItemName;
                            }

                            mainItemRow = new DataGridViewRow();

                            itemNameCell = new DataGridViewTextBoxCell();
                            // Modifier rows are indented by five spaces and show the type name
                            // before the item name, except variants, which show the item name
                            // alone.
                            itemNameCell.Value = $"{"     "}{modifierType.ToString()} {orderItemModifier.ItemName}";
                            if (modifierType == enRestuMenuModifiers.Variants)
                            {
                                itemNameCell.Value = $"{"     "}{orderItemModifier.ItemName}";
                            }
                            itemNameCell.Style.Font = SecondaryCellFont;
                            itemNameCell.Tag = new Tuple<enRestuMenuModifiers, VMItem>(modifierType, item);
                            mainItemRow.Cells.Add(itemNameCell);

                            quantityCell = new DataGridViewTextBoxCell();
                            quantityCell.Value = CFormatHelper.FormatNumber(orderItemModifier.QuantitySold, CLocale.DigitsAfterDecimalInQuantity);
                            // Comment modifiers show an empty quantity and, below, an empty total.
                            if (modifierType == enRestuMenuModifiers.Comments)
                            {
                                quantityCell.Value = "";
                            }

                            quantityCell.Style.Font = SecondaryCellFont;
                            quantityCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                            mainItemRow.Cells.Add(quantityCell);

                            totalCell = new DataGridViewTextBoxCell();
                            totalCell.Value = CFormatHelper.FormatNumber(orderItemModifier.ItemTotal, CLocale.DigitsAfterDecimalInAmount);
                            if (modifierType == enRestuMenuModifiers.Comments)
                            {
                                totalCell.Value = "";
                            }

                            totalCell.Style.Font = SecondaryCellFont;
                            totalCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                            mainItemRow.Cells.Add(totalCell);

                            // Each inserted modifier row becomes current, so the next one goes
                            // directly beneath it and the modifiers keep their SequenceNumber
                            // order under the main row.
                            int insertionIndex = dgvRestuOrder.CurrentRow.Index + 1;
                            dgvRestuOrder.Rows.Insert(insertionIndex, mainItemRow);
                            restuOrderItemGroup.ModifierItemRows.Add(mainItemRow);
                            mainItemRow.Height = ROW_HEIGHT;
                            dgvRestuOrder.CurrentCell = itemNameCell;

                            // Modifier rows share the main row's group, so any row of an item
                            // leads back to the same group.
                            mainItemRow.Tag = restuOrderItemGroup;
                            mainItemRow.Cells[1].Tag = orderItemModifier;

                            HighlightRestuSaleOrderItemsGroup(mainItemRow, -1);
                            btnAddToItemSplitPayment.Enabled = true;
                        }
                    }                    
                }
            }

            // Tax, tip and delivery rows of the totals table appear only for positive amounts;
            // otherwise their RowStyles height is set to 0 to collapse them, so indices 1 to 3
            // must match the table's layout.
            if (m_RestuOrder.OrderTaxAmount > 0)
            {
                lblTax.Text = CLocale.GetTextByName("TAX", "Tax");
                lblTaxAmount.Text = CFormatHelper.FormatNumber(m_RestuOrder.OrderTaxAmount, CLocale.DigitsAfterDecimalInAmount);
            }
            else
            {
                tblRestuOrderItemListWrapper.RowStyles[1].Height = 0;
            }
            if (m_RestuOrder.Tip > 0)
            {
                lblTip.Text = CLocale.GetTextByName("TIP", "Tip");
                lblTipAmount.Text = CFormatHelper.FormatNumber(m_RestuOrder.Tip, CLocale.DigitsAfterDecimalInAmount);
            }
            else
            {
                tblRestuOrderItemListWrapper.RowStyles[2].Height = 0;
            }
            if (m_RestuOrder.DeliveryCharges > 0)
            {
                lblCharges.Text = CLocale.GetTextByName("DELIVERY_CHARGES", "Delivery Charges");
                lblChargesAmount.Text = CFormatHelper.FormatNumber(m_RestuOrder.DeliveryCharges, CLocale.DigitsAfterDecimalInAmount);
            }
            else
            {
                tblRestuOrderItemListWrapper.RowStyles[3].Height = 0;
            }

            // Once loading is done, the first row is selected and highlighted with index 0,
            // whereas rows were highlighted with -1 while being added.
            if(dgvRestuOrder.Rows.Count > 0)
            {
                dgvRestuOrder.CurrentCell = dgvRestuOrder.Rows[0].Cells[0];
                dgvRestuOrder.Rows[0].Selected = true;
                HighlightRestuSaleOrderItemsGroup(dgvRestuOrder.Rows[0], 0);
            }
        }

        /// <summary>
        /// Builds m_PaymentInfoList afresh with one entry per tab whose first control is a
        /// SplitPaymentControl, then sets DialogResult to OK, which closes the dialog when it is
        /// shown modally. Due, settled and received amounts all equal the tab's SplitTotal, and the
        /// payer falls back to the walk-in customer account when no customer is set.
        /// </summary>
        private void btnItemsSplitComplete_Click(object sender, EventArgs e)
        {
            m_PaymentInfoList.Clear();
            SplitPaymentControl _ItemSplitPaymentControl = null;

            #region Multiple Payment Mode

            foreach (TabPage _SplitTabPage in ctrlTabSplittedPayments.TabPages)
            {
                // Controls[0] is the split control added in AddItemsSplitPayment; tabs holding
                // anything else contribute no entry.
                _ItemSplitPaymentControl = _SplitTabPage.Controls[0] as SplitPaymentControl;
                if (_ItemSplitPaymentControl != null)
                {
                    m_PaymentInfoList.Add(new VMPaymentInfo
                    {
                        PaidToOrReceiptFromId = (Customer != null ? Customer.AccountIdPK : POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK),
                        PaidToOrReceiptFromName = (Customer != null ? Customer.AccountName : POSConstants.ACCOUNT_Walk_In_Customer.AccountName),
                        DueAmount = _ItemSplitPaymentControl.SplitPayment.SplitTotal,
                        PaymentMode = _ItemSplitPaymentControl.SplitPayment.PaymentModeIdFK,
                        SettledAmount = _ItemSplitPaymentControl.SplitPayment.SplitTotal,
                        ReceivedAmount = _ItemSplitPaymentControl.SplitPayment.SplitTotal,
                        CardOrBankOrVoucherName = "",
                        InstrumentNumber = "",
                        InstrumentIssueDate = CDT.GetCurrentDateTime(),
                        InstrumentAmount = 0,
                        ApprovalNumber = "",
                        ApprovalDateTime = CDT.GetCurrentDateTime(),
                        UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                        OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                        SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    });
                }
            }

            #endregion

            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Resets the split: empties every split control, reloads the order by _RestuOrderId into
        /// m_RestuOrder, rebuilds the grid and resets the summary. The tabs themselves stay.
        /// </summary>
        private void btnItemsSplitClear_Click(object sender, EventArgs e)
        {
            // Cleared before LoadSoldItems adds a fresh group per main item; otherwise the old
            // groups would stay next to the new ones.
            m_RestuOrderItemGroups.Clear();

            foreach (TabPage _SplitPaymentTab in ctrlTabSplittedPayments.TabPages)
            {
                var _ItemSplitPaymentControl = _SplitPaymentTab.Controls[0] as SplitPaymentControl;
                if (_ItemSplitPaymentControl != null)
                {
                    _ItemSplitPaymentControl.ClearSplittedOrder();
                }
            }

            // The order is fetched again because splitting reduced or zeroed the sold item objects
            // in place.
            CClientContext.Current.LinkedPOS.GetRestuOrder(_RestuOrderId, null, ref m_RestuOrder);
            LoadSoldItems();

            // Nothing counts as paid after a clear, so balance equals the full due amount.
            m_PaidSettledAmount = 0;
            ctrlItemsSplitSummary.TotalAmount = m_DueAmount;
            ctrlItemsSplitSummary.PaidAmount = 0;
            ctrlItemsSplitSummary.BalanceAmount = m_DueAmount;
            // With nothing paid, completion stays enabled only when _DueAmount is zero or less.
            btnItemsSplitComplete.Enabled = m_PaidSettledAmount >= _DueAmount;
        }

        /// <summary>
        /// Cancel leaves m_PaymentInfoList untouched and closes the dialog when it is shown
        /// modally.
        /// </summary>
        private void btnItemsSplitClose_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        #endregion
    }
}
