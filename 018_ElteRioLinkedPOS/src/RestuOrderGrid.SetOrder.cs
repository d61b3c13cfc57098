/*
 * Loads a saved restaurant order into the order grid control, and also clears the control back to
 * a blank order. ResetOrder puts labels, input fields and collections back to their empty
 * defaults. SetRestuOrder first checks, for table and room orders, whether the current user may
 * open an order created by someone else, and then calls ResetOrder. It then fills the grid with
 * one row per sold item, each followed by indented rows for its modifiers. It restores tip or
 * delivery charges, service charges, notes and reference, and writes an audit entry and a log
 * line. Grid redraw is suspended during the load and turned back on in a finally block, and totals
 * are recalculated only after a load that finished without throwing.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ElteRio.LinkedPOS.Properties;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS
{
    public partial class RestuOrderGrid : UserControl
    {
        /// <summary>
        /// Returns the control to a blank walk-in order. SetRestuOrder calls it before loading so
        /// that no rows, item groups or charge values from a previous order survive into the new
        /// one.
        /// </summary>
        public void ResetOrder()
        {
            // Grid rows and m_RestuOrderItems are cleared in the same reset because the wrappers
            // in that list hold references to grid rows. Clearing only one would leave groups
            // pointing at rows that are no longer in the grid.
            dgvRestuOrder.Rows.Clear();

            // Customer falls back to the walk-in account and the customer panel is re-enabled,
            // since loading a room order disables it.
            Customer = POSConstants.ACCOUNT_Walk_In_Customer;
            pnlCustomerWrapper.Enabled = true;
            RestuOrder = null;
            OrderDeliveryDetails = null;
            OrderDeliveryAddress = null;
            m_RestuOrderItems.Clear();

            // m_MenuModifier goes back to 0, the same value the load loop sets after each modifier
            // row.
            m_MenuModifier = 0;
            lblOrderNo.Text = "0";
            // -1 and "N/A" mark that no floor and no table or room is selected; ids and labels are
            // reset together so they stay consistent.
            m_FloorId = -1;
            m_FloorName = "N/A";
            lblFloorName.Text = "N/A";
            m_TableOrRoomId = -1;
            m_TableOrRoomName = "N/A";
            lblTableOrRoomName.Text = "N/A";
            txtInvoiceNotes.Text = "";
            fldOrderReference._Value = "";
            // Tip or delivery charges and the service charge input become zero and read-only.
            // Percent is the default service charge mode, matching the branch SetRestuOrder takes
            // for any ServiceChargesType other than 1.
            fldTipOrDeliveryCharges._Value = 0.0M;
            fldTipOrDeliveryCharges._ReadOnly = true;
            rbServiceChargesPercent.Checked = true;
            fldServiceChargesPercentOrFixedAmount._Value = 0.0M;
            fldServiceChargesPercentOrFixedAmount._ReadOnly = true;
            // Amount labels are formatted with the locale's digits-after-decimal setting for
            // amounts, so zero shows as 0.00 when that setting is 2.
            lblServiceChargesValue.Text = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);
            lblDiscountValue.Text = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);
            lblTaxValue.Text = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);
            this.lblTotal.Text = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);
            lblWaiterAndPOS.Text = "";

            // Runs last so that button state is worked out from the already cleared order.
            EnableDisableButtons();
        }

        /// <summary>
        /// Loads _RestuOrder into the grid. Returns false only when the opening check for a table
        /// or room order is refused or fails; otherwise it returns true after totals are
        /// recalculated. _Account, _OrderDeliveryDetails and _OrderDeliveryAddress are stored as
        /// given, except that a room order replaces Customer. The order's sold-item and modifier
        /// models are changed in place: Item, ItemCode and ItemName are overwritten from the item
        /// cache whenever the item is found there.
        /// </summary>
        public bool SetRestuOrder(VMRestuOrder _RestuOrder, VMAccounts _Account = null, VMOrderDeliveryDetails _OrderDeliveryDetails = null, VMOrderDeliveryAddress _OrderDeliveryAddress = null)
        {
            // Only dining-table and room orders are subject to the creator privacy setting;
            // delivery and walk-in orders go straight to loading.
            if (OrderSourceType == enRestuOrderSourceType.DINNING_TABLE ||
                OrderSourceType == enRestuOrderSourceType.ROOM)
            {
                // When table orders are kept private and someone other than the creator opens this
                // one, the user must pass a permission check and then confirm in a dialog. All of
                // this happens before anything in the control changes.
                if (CRuntimeSettings.KeepTableOrdersPrivateToCreators && _RestuOrder.CreatedBy != CClientContext.Current.LinkedPOS.CurrentUser.UserId)
                {
                    // On SUCCESS the user is asked to confirm; any other return code shows an
                    // error and cancels the load.
                    if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)0) == enReturnCode.SUCCESS)
                    {
                        VMUserProfile user = null;
                        // The creator's profile is fetched by CreatedBy so the question can name
                        // them. A null profile switches to the generic administrator wording.
                        CClientContext.Current.LinkedPOS.GetUserProfile(_RestuOrder.CreatedBy.Value, ref user);

                        if (user != null)
                        {
                            if (DialogResult.Yes != Msg.Question(string.Format(CLocale.GetTextByName("OPEN_RESTU_ORDER_AS_ADMIN2", "Order created by [{0}]. Do you want to continue as [{1}]?"), user.FullName, CClientContext.Current.LinkedPOS.CurrentUser.FullName), null))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            // Answering anything but Yes cancels the load and leaves the control
                            // as it was.
                            if (DialogResult.Yes != Msg.Question(string.Format(CLocale.GetTextByName("OPEN_RESTU_ORDER_AS_ADMIN", "Order created by [{0}]. Do you want to continue as an Administrator?"), CClientContext.Current.LinkedPOS.CurrentUser.FullName), null))
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // The error text is looked up by the return code's name, with MsgMap's
                        // text for the current language as the fallback.
                        Msg.Err(CLocale.GetTextByName(enReturnCode.E_SALE__INSUFFICIENT_PERMISSIONS.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.E_SALE__INSUFFICIENT_PERMISSIONS]), null);
                        return false;
                    }
                }
            }

            try
            {
                // Suspends painting of the grid while rows are added and inserted one at a time.
                // The finally block sends the matching message to resume painting, so the grid is
                // not left frozen even if loading throws.
                CWin32NativeMethods.SendMessage(dgvRestuOrder.Handle, CWin32NativeMethods.WM_SETREDRAW, 0, 0);

                // ResetOrder sets RestuOrder to null, so the new order must be assigned after the
                // reset, not before.
                ResetOrder();
                RestuOrder = _RestuOrder;

                ///////////////////////////////////////////////////
                FloorId = _RestuOrder.FloorId;
                FloorName = _RestuOrder.FloorName;
                TableOrRoomId = _RestuOrder.TableOrRoomId;
                TableOrRoomName = _RestuOrder.TableOrRoomName;
                // Customer takes _Account even when it is null; the room branch further down can
                // replace it.
                Customer = _Account;
                OrderDeliveryDetails = _OrderDeliveryDetails;
                OrderDeliveryAddress = _OrderDeliveryAddress;
                // Builds the waiter label. When both names are present it reads
                // CreatedByName@SalesDeskName; a single name is shown on its own, and when neither
                // is present the label is empty.
                if (!string.IsNullOrWhiteSpace(_RestuOrder.CreatedByName) && !string.IsNullOrWhiteSpace(_RestuOrder.SalesDeskName))
                {
                    lblWaiterAndPOS.Text = string.Format("{0}@{1}", _RestuOrder.CreatedByName, _RestuOrder.SalesDeskName);
                }
                else if (!string.IsNullOrWhiteSpace(_RestuOrder.CreatedByName))
                {
                    lblWaiterAndPOS.Text = string.Format("{0}", _RestuOrder.CreatedByName);
                }
                else if (!string.IsNullOrWhiteSpace(_RestuOrder.SalesDeskName))
                {
                    lblWaiterAndPOS.Text = string.Format("{0}", _RestuOrder.SalesDeskName);
                }
                else
                {
                    lblWaiterAndPOS.Text = "";
                }

                ///////////////////////////////////////////////////
                if (_RestuOrder != null)
                {
                    // Sold items are shown in SerialNumber order. ToList materialises the sorted
                    // sequence so that indexing in the loop does not run the sort again.
                    List<VMRestuOrderItemSold> RestuSoldItems = _RestuOrder.SoldItems.OrderBy(oi => oi.SerialNumber).ToList();
                    if (RestuSoldItems?.Count > 0)
                    {
                        for (int i = 0; i < RestuSoldItems.Count; i++)
                        {
                            VMRestuOrderItemSold OrderItemRestu = RestuSoldItems[i];
                            // Looks up the item in the cache by ItemIdFK. When it is not found,
                            // the model keeps its stored code and name, and the tag tuple on the
                            // name cell carries a null item.
                            VMItem SoldItem = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsById(OrderItemRestu.ItemIdFK);
                            if (SoldItem != null)
                            {
                                OrderItemRestu.Item = SoldItem;
                                OrderItemRestu.ItemCode = SoldItem.ItemCode;
                                OrderItemRestu.ItemName = SoldItem.ItemName;
                            }
                            // Each row gets four cells in a fixed order at indexes 0 to 3: note
                            // image, name, quantity and total. The Cells[2] tag assignment below
                            // depends on this order.
                            DataGridViewRow OrderRow = new DataGridViewRow();

                            ////////////////////////////////////////////////////////////////////////////////////
                            DataGridViewImageCell noteCell = new DataGridViewImageCell();
                            // The note cell's Tag records whether preparation instructions exist,
                            // matching the icon chosen for it.
                            if (string.IsNullOrWhiteSpace(OrderItemRestu.PreparationInstructions))
                            {
                                noteCell.Value = Resources.blank_transparent_16x16;
                                noteCell.Tag = false;
                            }
                            else
                            {
                                noteCell.Value = Resources.note_24x24;
                                noteCell.Tag = true;
                            }
                            OrderRow.Cells.Add(noteCell);

                            ////////////////////////////////////////////////////////////////////////////////////
                            DataGridViewTextBoxCell nameCell = new DataGridViewTextBoxCell();
                            nameCell.Value = OrderItemRestu.ItemName;
                            nameCell.Style.Font = MediumPrimaryCellFont;
                            // Main items carry NONE as their modifier type, paired with the cached
                            // item, which may be null.
                            nameCell.Tag = Tuple.Create<enRestuMenuModifiers, VMItem>(enRestuMenuModifiers.NONE, SoldItem);
                            OrderRow.Cells.Add(nameCell);

                            ////////////////////////////////////////////////////////////////////////////////////
                            DataGridViewTextBoxCell quantityCell = new DataGridViewTextBoxCell();
                            quantityCell.Value = CFormatHelper.FormatNumber(OrderItemRestu.QuantitySold, CLocale.DigitsAfterDecimalInQuantity);
                            quantityCell.Style.Font = MediumPrimaryCellFont;
                            quantityCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                            OrderRow.Cells.Add(quantityCell);

                            ////////////////////////////////////////////////////////////////////////////////////
                            DataGridViewTextBoxCell totalCell = new DataGridViewTextBoxCell();
                            totalCell.Value = CFormatHelper.FormatNumber(OrderItemRestu.ItemTotal, CLocale.DigitsAfterDecimalInAmount);
                            totalCell.Style.Font = MediumPrimaryCellFont;
                            totalCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                            OrderRow.Cells.Add(totalCell);

                            ////////////////////////////////////////////////////////////////////////////////////
                            RestuSaleOrderItemsGroup wrapper = new RestuSaleOrderItemsGroup { Item = SoldItem, MainItemRow = OrderRow };

                            /////////////////////////////////////////////////////
                            dgvRestuOrder.Rows.Add(OrderRow);
                            OrderRow.Height = ROW_HEIGHT;
                            // Making the new main row current is what positions its modifiers,
                            // because each modifier is inserted at CurrentRow.Index + 1.
                            dgvRestuOrder.CurrentCell = nameCell;

                            OrderRow.Tag = wrapper;
                            // The quantity cell's Tag holds the sold-item model itself, so a grid
                            // row can be mapped back to its order line.
                            OrderRow.Cells[2].Tag = OrderItemRestu;
                            m_RestuOrderItems.Add(wrapper);
                            ///////////////////////////////////////////////////////////////////////////////////////////
                            /// Load Modifiers Part
                            ///////////////////////////////////////////////////////////////////////////////////////////
                            if (OrderItemRestu.ItemModifiers?.Count > 0)
                            {

                                // Modifiers are placed in SequenceNumber order under their main
                                // item.
                                List<VMRestuOrderItemModifierSold> itemModifierlist = OrderItemRestu.ItemModifiers.OrderBy(oim => oim.SequenceNumber).ToList();

                                for (int j = 0; j < itemModifierlist.Count; j++)
                                {
                                    VMRestuOrderItemModifierSold OrderItemMod = itemModifierlist[j];
                                    // The stored number is cast directly to enRestuMenuModifiers.
                                    enRestuMenuModifiers ModifierType = (enRestuMenuModifiers)OrderItemMod.ModifierType;
                                    // SoldItem is reused for the modifier's own cached item, so
                                    // after this point it no longer refers to the main item. The
                                    // wrapper still holds the main item.
                                    SoldItem = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsById(OrderItemMod.ItemIdFK);
                                    if (SoldItem != null)
                                    {
                                        OrderItemMod.Item = SoldItem;
                                        OrderItemMod.ItemCode = SoldItem.ItemCode;
                                        OrderItemMod.ItemName = SoldItem.ItemName;
                                    }
                                    OrderRow = new DataGridViewRow();

                                    ////////////////////////////////////////////////////////////////////////////////////
                                    noteCell = new DataGridViewImageCell();
                                    if (string.IsNullOrWhiteSpace(OrderItemMod.PreparationInstructions))
                                    {
                                        noteCell.Value = Resources.blank_transparent_16x16;
                                        noteCell.Tag = false;
                                    }
                                    else
                                    {
                                        noteCell.Value = Resources.note_24x24;
                                        noteCell.Tag = true;
                                    }
                                    OrderRow.Cells.Add(noteCell);

                                    ////////////////////////////////////////////////////////////////////////////////////
                                    nameCell = new DataGridViewTextBoxCell();
                                    // Modifier names are indented with five spaces and prefixed
                                    // with the modifier type name, for example "     INGREDIENT
                                    // Cheese". OPTION rows show only the indented item name.
                                    nameCell.Value = string.Format("     {0} {1}", ModifierType.ToString(), OrderItemMod.ItemName);
                                    if (ModifierType == enRestuMenuModifiers.OPTION)
                                    {
                                        nameCell.Value = string.Format("     {0}", OrderItemMod.ItemName);
                                    }
                                    nameCell.Style.Font = MediumSecondaryCellFont;
                                    nameCell.Tag = Tuple.Create<enRestuMenuModifiers, VMItem>(ModifierType, SoldItem);
                                    OrderRow.Cells.Add(nameCell);

                                    ////////////////////////////////////////////////////////////////////////////////////
                                    quantityCell = new DataGridViewTextBoxCell();
                                    quantityCell.Value = CFormatHelper.FormatNumber(OrderItemMod.QuantitySold, CLocale.DigitsAfterDecimalInQuantity);
                                    // INGREDIENT rows leave quantity and total blank instead of
                                    // showing formatted numbers.
                                    if (ModifierType == enRestuMenuModifiers.INGREDIENT)
                                    {
                                        quantityCell.Value = "";
                                    }
                                    quantityCell.Style.Font = MediumSecondaryCellFont;
                                    quantityCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                    OrderRow.Cells.Add(quantityCell);

                                    ////////////////////////////////////////////////////////////////////////////////////
                                    totalCell = new DataGridViewTextBoxCell();
                                    totalCell.Value = CFormatHelper.FormatNumber(OrderItemMod.ItemTotal, CLocale.DigitsAfterDecimalInAmount);
                                    if (ModifierType == enRestuMenuModifiers.INGREDIENT)
                                    {
                                        totalCell.Value = "";
                                    }
                                    totalCell.Style.Font = MediumSecondaryCellFont;
                                    totalCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                    OrderRow.Cells.Add(totalCell);


                                    ////////////////////////////////////////////////////////////////////////////////////
                                    int orderIndex = dgvRestuOrder.CurrentRow.Index + 1;
                                    dgvRestuOrder.Rows.Insert(orderIndex, OrderRow);
                                    wrapper.ModifierItemRows.Add(OrderRow);
                                    OrderRow.Height = ROW_HEIGHT;
                                    dgvRestuOrder.CurrentCell = nameCell;
                                    // Cleared after each modifier row, to the same value
                                    // ResetOrder sets.
                                    m_MenuModifier = 0;
                                    OrderRow.Tag = wrapper;
                                    OrderRow.Cells[2].Tag = OrderItemMod;
                                    // Called with -1 for each modifier row during the load; the
                                    // first row is highlighted with 0 once all items are in.
                                    HighlightRestuSaleOrderItemsGroup(OrderRow, -1);
                                }
                            }
                        }
                    }
                    // After all items are loaded, the first row becomes current and selected,
                    // replacing the last inserted row as the current row.
                    if (dgvRestuOrder.Rows.Count > 0)
                    {
                        dgvRestuOrder.CurrentCell = dgvRestuOrder.Rows[0].Cells[0];
                        dgvRestuOrder.Rows[0].Selected = true;
                        HighlightRestuSaleOrderItemsGroup(dgvRestuOrder.Rows[0], 0);

                    }

                    // The value-changed handler is detached while the value is set from the order,
                    // so loading does not trigger it; it is attached again right after.
                    fldTipOrDeliveryCharges._OnValueChanged -= fldTipOrDeliveryCharges__OnValueChanged;
                    // The source type decides which order value goes into the shared field:
                    // DeliveryCharges for delivery, and Tip for walk-in, dining table and room.
                    // For any other type the field keeps the zero set by ResetOrder.
                    if (OrderSourceType == enRestuOrderSourceType.DELIVERY)
                    {
                        fldTipOrDeliveryCharges._Value = _RestuOrder.DeliveryCharges;
                    }
                    else if (OrderSourceType == enRestuOrderSourceType.WALK_IN)
                    {
                        fldTipOrDeliveryCharges._Value = _RestuOrder.Tip;
                    }
                    else if (OrderSourceType == enRestuOrderSourceType.DINNING_TABLE)
                    {
                        fldTipOrDeliveryCharges._Value = _RestuOrder.Tip;
                    }
                    else if (OrderSourceType == enRestuOrderSourceType.ROOM)
                    {
                        fldTipOrDeliveryCharges._Value = _RestuOrder.Tip;

                        // Room orders bill the reservation's account. The customer panel is locked
                        // and Customer starts as walk-in, and it is replaced only if both the
                        // reservation and its account are found.
                        pnlCustomerWrapper.Enabled = false;
                        Customer = POSConstants.ACCOUNT_Walk_In_Customer;

                        if (!string.IsNullOrWhiteSpace(_RestuOrder.PropertyReservationIdFK))
                        {
                            VMPropertyReservations rsv = null;
                            CClientContext.Current.LinkedPOS.GetPropertyReservationOnly(_RestuOrder.PropertyReservationIdFK, ref rsv);
                            if (rsv != null)
                            {
                                VMAccounts account = null;
                                CClientContext.Current.LinkedPOS.GetAccount(rsv.AccountIdFK, ref account);
                                if (account != null)
                                {
                                    Customer = account;
                                }
                            }
                        }
                    }
                    fldTipOrDeliveryCharges._OnValueChanged += fldTipOrDeliveryCharges__OnValueChanged;

                    // The service charge radio buttons and input have their handlers detached for
                    // the same reason while the stored type and amount are restored.
                    rbServiceChargesFixed.CheckedChanged -= rbServiceChargesFixed_CheckedChanged;
                    rbServiceChargesPercent.CheckedChanged -= rbServiceChargesPercent_CheckedChanged;
                    fldServiceChargesPercentOrFixedAmount._OnValueChanged -= fldServiceChargesPercentOrFixedAmount__OnValueChanged;
                    // A type of 1 selects a fixed amount; any other value, including 0, selects
                    // percent.
                    if (_RestuOrder.ServiceChargesType == 1)
                    {
                        rbServiceChargesFixed.Checked = true;
                    }
                    else
                    {
                        rbServiceChargesPercent.Checked = true;
                    }
                    // The field gets the stored rate or fixed amount, while the label shows the
                    // stored total as saved with the order, not a value recalculated here.
                    fldServiceChargesPercentOrFixedAmount._Value = _RestuOrder.ServiceCharges;
                    lblServiceChargesValue.Text = CFormatHelper.FormatNumber(_RestuOrder.ServiceChargesTotal, CLocale.DigitsAfterDecimalInAmount);
                    rbServiceChargesFixed.CheckedChanged += rbServiceChargesFixed_CheckedChanged;
                    rbServiceChargesPercent.CheckedChanged += rbServiceChargesPercent_CheckedChanged;
                    fldServiceChargesPercentOrFixedAmount._OnValueChanged += fldServiceChargesPercentOrFixedAmount__OnValueChanged;

                    txtInvoiceNotes.Text = _RestuOrder.Comments;
                    fldOrderReference._Value = _RestuOrder.OrderReference;

                    ///////////////////////////////////////////////////
                    CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry
                    {
                        AuditIdPK = Guid.NewGuid().ToString(),
                        ActionDate = CDT.GetCurrentDateTime(),
                        OfficeIdFK = CAppConfig.OfficeId,
                        SalesDeskIdFK = CAppConfig.SalesDeskId,
                        ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.FullName,
                        AuditEntity = "SALES_TERMINAL",
                        Actions = "ORDER_OPENED",
                        Description = "Order# "
                                    + RestuOrder.OrderNumber
                                    + ", OrderID "
                                    + RestuOrder.RestuOrderIdPK
                                    + " Opened on System = "
                                    + CUtility.GetComputerName()
                                    + ", IP Address = "
                                    + CUtility.GetIPAddress()
                                    + ", User = "
                                    + CClientContext.Current.LinkedPOS.CurrentUser.FullName
                                    + ", Sales Desk Id/Name = "
                                    + CAppConfig.SalesDeskId
                                    + "/"
                                    + CAppConfig.SalesDeskName
                    });
                    // The audit entry just above, which has a new GUID, and this log line both
                    // record who opened the order, from which computer and IP address, and at
                    // which sales desk.
                    CLoggingHelper.INSTANCE.Write("Order {"
                                    + RestuOrder.RestuOrderIdPK
                                    + "} Opened from System = "
                                    + CUtility.GetComputerName()
                                    + ", IP Address = "
                                    + CUtility.GetIPAddress()
                                    + ", User = "
                                    + CClientContext.Current.LinkedPOS.CurrentUser.FullName
                                    + ", Sales Desk Id/Name = "
                                    + CAppConfig.SalesDeskId
                                    + "/"
                                    + CAppConfig.SalesDeskName);

                    ///////////////////////////////////////////////////
                }
            }
            finally
            {
                // Runs whether or not loading threw: redraw is turned back on, and Refresh
                // repaints the grid with every row added while painting was suspended.
                CWin32NativeMethods.SendMessage(dgvRestuOrder.Handle, CWin32NativeMethods.WM_SETREDRAW, 1, 0);
                dgvRestuOrder.Refresh();
            }
            // Totals are recalculated from the loaded rows only after redraw resumes. If the try
            // block throws, the exception passes this call by and it does not run.
            CalcaulteTotal();

            return true;
        }

    }
}
