/*
 * Handles the order-screen buttons of the restaurant sales control: save, send to kitchen, print
 * the kitchen ticket, move the order to pickup, completion or delivery, print a temporary bill,
 * and clear. Each action works on the shared RestuOrder object and on the control's customer,
 * delivery, floor and table fields, and persists through CClientContext.Current.LinkedPOS.
 * btnSave_Click is the base step: the prepare, dispatch, print and clear handlers call it first,
 * then repeat the open-order and timestamp checks because it returns nothing. After a successful
 * save the order is switched to Modify, so later saves go through the timestamp check and are
 * audited as modifications. A failing return code goes to HandleError and stops the action.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.Barcoder;
using ElteRio.LinkedPOS.Common;
using TenTec.Windows.iGridLib;
using FastReport;

namespace ElteRio.LinkedPOS
{
    public partial class RestuOrderGrid : UserControl
    {
        /// <summary>
        /// Validates and persists the current order, stamps creator and modifier, attaches
        /// customer, delivery or table data, and writes an audit entry. Other handlers call it with
        /// their own sender, which changes how the delivery-address rule below applies.
        /// </summary>
        public void btnSave_Click(object sender, EventArgs e)
        {
            if (RestuOrder == null)
            {
                Msg.Err(CLocale.GetTextByName("ERR_INVALID_ORDER", "Invalid order."));
                return;
            }

            // A closed order is not saved. Instead the control is reset and listeners are
            // notified, the same as on the clear path.
            if (!IsRestuOrderOpen(RestuOrder))
            {
                ResetOrder();
                if (OnRestuOrderReset != null)
                {
                    OnRestuOrderReset();
                }
                FireOnRestuOrderChanged();

                return;
            }

            // For an order that has already been saved, a false ValidateTimeStamp result ends the
            // save with nothing written.
            if (RestuOrder.Action == enAction.Modify && !ValidateTimeStamp())
            {
                return;
            }

            // A missing delivery address blocks only a direct click on btnSave. When
            // btnPrepare_Click or another handler passes its own sender, button is not btnSave and
            // the save goes on without an address.
            if (OrderSourceType == enRestuOrderSourceType.Delivery && OrderDeliveryAddress == null)
            {
                var button = sender as Button;

                if (button != null && button == this.btnSave)
                {
                    Msg.Err(CLocale.GetTextByName("DELIVERY_ADDRESS_EMPTY", "Delivery Address must be provided."));
                    return;
                }
            }

            // Creation fields are set only while Action is Create. After a successful save Action
            // becomes Modify, so these keep the values from the first save.
            if (RestuOrder.Action == enAction.Create)
            {
                RestuOrder.CreatedDate = CUtility.GetCurrentDateTime();
                RestuOrder.CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                RestuOrder.CreatedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
            }

            // Modifier fields are refreshed on every save, whether it creates or modifies.
            RestuOrder.ModifiedDate = CUtility.GetCurrentDateTime();
            RestuOrder.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            RestuOrder.ModifiedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;

            // With no Customer selected, AccountIdFK keeps whatever value the order already had.
            if (Customer != null)
            {
                RestuOrder.AccountIdFK = Customer.AccountIdPK;
            }
            if (OrderSourceType == enRestuOrderSourceType.Delivery)
            {
                if (OrderDeliveryAddress != null)
                {
                    // The first delivery save builds a new delivery record in OPEN status with a
                    // fresh GUID key, linked to this order and address. Later saves mark the
                    // existing record Modify and update only the address and modifier fields.
                    if (m_OrderDeliveryDetails == null)
                    {
                        m_OrderDeliveryDetails = new VMOrderDeliveryDetails();

                        m_OrderDeliveryDetails.Action = enAction.Create;
                        m_OrderDeliveryDetails.OrderDeliveryIdPK = System.Guid.NewGuid().ToString();
                        m_OrderDeliveryDetails.OrderIdFK = RestuOrder.RestuOrderIdPK;
                        m_OrderDeliveryDetails.OrderDeliveryAddressIdFK = OrderDeliveryAddress.OrderDeliveryAddressIdPK;
                        m_OrderDeliveryDetails.OrderDeliveryStatusIdFK = (int)enOrderDeliveryStatus.OPEN;
                        m_OrderDeliveryDetails.CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                        m_OrderDeliveryDetails.CreatedByFullName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
                        m_OrderDeliveryDetails.CreatedAtDateTime = CUtility.GetCurrentDateTime();
                        m_OrderDeliveryDetails.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                        m_OrderDeliveryDetails.ModifiedByFullName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
                        m_OrderDeliveryDetails.ModifiedAtDateTime = CUtility.GetCurrentDateTime();
                    }
                    else
                    {
                        m_OrderDeliveryDetails.Action = enAction.Modify;
                        m_OrderDeliveryDetails.OrderDeliveryAddressIdFK = OrderDeliveryAddress.OrderDeliveryAddressIdPK;
                        m_OrderDeliveryDetails.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                        m_OrderDeliveryDetails.ModifiedByFullName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
                        m_OrderDeliveryDetails.ModifiedAtDateTime = CUtility.GetCurrentDateTime();
                    }
                }

                // This is assigned even when no address exists, so the order carries whatever
                // OrderDeliveryDetails and OrderDeliveryAddress hold at that moment, including
                // null.
                RestuOrder.OrderDeliveryDetails = OrderDeliveryDetails;
                RestuOrder.OrderDeliveryAddress = OrderDeliveryAddress;
            }
            else if (OrderSourceType == enRestuOrderSourceType.DineIn || OrderSourceType == enRestuOrderSourceType.TakeAway)
            {
                // Dine-in and take-away orders take the floor and table chosen on the control.
                // Other source types leave these fields as they are.
                RestuOrder.FloorId = this.m_FloorId;
                RestuOrder.FloorName = this.m_FloorName;
                RestuOrder.TableOrRoomId = this.m_TableOrRoomId;
                RestuOrder.TableOrRoomName = this.m_TableOrRoomName;
            }

            // Notes and reference are read from the screen on every save, so edits made there
            // reach the order only when a save runs.
            RestuOrder.Comments = this.txtInvoiceNotes.Text;
            RestuOrder.OrderReference = this.fldOrderReference._Value;

            VMAuditEntry auditEntry;


            // Modifications are audited and logged before the save call, so this entry is written
            // even if SaveUpdateRestuOrder then returns an error code.
            if (RestuOrder.Action != enAction.Create)
            {
                auditEntry = new VMAuditEntry();
                auditEntry.AuditIdPK = Guid.NewGuid().ToString();
                auditEntry.ActionDate = CDT.GetCurrentDateTime();
                auditEntry.OfficeIdFK = CAppConfig.OfficeId;
                auditEntry.SalesDeskIdFK = CAppConfig.SalesDeskId;
                auditEntry.ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
                auditEntry.AuditEntity = "SALES_TERMINAL";
                auditEntry.Actions = "ORDER_MODIFIED";
                auditEntry.Description = "Order# " + RestuOrder.OrderNumber.ToString() + ", OrderID " + RestuOrder.RestuOrderIdPK + ", " + "Modified from System = " + CUtility.GetComputerName() + ", " + "IP Address = " + CUtility.GetIPAddress() + ", " + "User = " + CClientContext.Current.LinkedPOS.CurrentUser.FullName + ", " + "Sales Desk Id/Name = " + CAppConfig.SalesDeskId.ToString() + "/" + CAppConfig.SalesDeskName;
                CClientContext.Current.LinkedPOS.AddAuditEntry(auditEntry);

                CLoggingHelper.INSTANCE.Write("Order {" + RestuOrder.RestuOrderIdPK + "} Modified from System = " + CUtility.GetComputerName() + ", " + "IP Address = " + CUtility.GetIPAddress() + ", " + "User = " + CClientContext.Current.LinkedPOS.CurrentUser.FullName + ", " + "Sales Desk Id/Name = " + CAppConfig.SalesDeskId.ToString() + "/" + CAppConfig.SalesDeskName);
            }

            // One persistence call serves both create and modify; the order's Action field tells
            // which one is meant.
            var returnCode = CClientContext.Current.LinkedPOS.SaveUpdateRestuOrder(RestuOrder);

            if (returnCode != enReturnCode.OK)
            {
                // The handler stops after HandleError. On a failed first save, Action therefore
                // stays Create and the prepare and dispatch buttons are left as they were.
                HandleError(returnCode);
                return;
            }


            // A creation is audited only after a successful save, using the OrderNumber the order
            // holds at that point.
            if (RestuOrder.Action == enAction.Create)
            {
                auditEntry = new VMAuditEntry();
                auditEntry.AuditIdPK = Guid.NewGuid().ToString();
                auditEntry.ActionDate = CDT.GetCurrentDateTime();
                auditEntry.OfficeIdFK = CAppConfig.OfficeId;
                auditEntry.SalesDeskIdFK = CAppConfig.SalesDeskId;
                auditEntry.ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
                auditEntry.AuditEntity = "SALES_TERMINAL";
                auditEntry.Actions = "ORDER_CREATED";
                auditEntry.Description = "Order# " + RestuOrder.OrderNumber.ToString() + ", OrderID " + RestuOrder.RestuOrderIdPK + ", " + "Created from System = " + CUtility.GetComputerName() + ", " + "IP Address = " + CUtility.GetIPAddress() + ", " + "User = " + CClientContext.Current.LinkedPOS.CurrentUser.FullName + ", " + "Sales Desk Id/Name = " + CAppConfig.SalesDeskId.ToString() + "/" + CAppConfig.SalesDeskName;
                CClientContext.Current.LinkedPOS.AddAuditEntry(auditEntry);

                CLoggingHelper.INSTANCE.Write("Order# " + RestuOrder.OrderNumber.ToString() + ", OrderID " + RestuOrder.RestuOrderIdPK + ", " + "Created from System = " + CUtility.GetComputerName() + ", " + "IP Address = " + CUtility.GetIPAddress() + ", " + "User = " + CClientContext.Current.LinkedPOS.CurrentUser.FullName + ", " + "Sales Desk Id/Name = " + CAppConfig.SalesDeskId.ToString() + "/" + CAppConfig.SalesDeskName);
            }

            // This call follows each successful write in this class (save, KOT print, temp bill)
            // and pairs with the ValidateTimeStamp checks made before writes.
            FetchAndSetTimestamp(RestuOrder);

            FireOnRestuOrderChanged();

            // From here on the order follows the Modify path: later saves run the timestamp check
            // and produce ORDER_MODIFIED audit entries.
            RestuOrder.Action = enAction.Modify;

            lblOrderNo.Text = RestuOrder.OrderNumber.ToString();

            // The kitchen and dispatch buttons are enabled only once a save has fully succeeded.
            btnPrepare.Enabled = true;
            btnPickOrDeliverOrServe.Enabled = true;
        }

        /// <summary>
        /// Saves the order, moves it to the PREPARING stage, prints the kitchen ticket, and can
        /// then lock the terminal.
        /// </summary>
        public void btnPrepare_Click(object sender, EventArgs e)
        {
            // btnSave_Click returns nothing, so the open-order and timestamp checks below are
            // repeated here instead of relying on its outcome.
            btnSave_Click(sender, e);

            if (!IsRestuOrderOpen(RestuOrder))
            {
                ResetOrder();
                if (OnRestuOrderReset != null)
                {
                    OnRestuOrderReset();
                }
                FireOnRestuOrderChanged();

                return;
            }

            if (RestuOrder.Action == enAction.Modify && !ValidateTimeStamp())
            {
                return;
            }

            // Stage, notes and reference are set just before the department-wise update, so that
            // call receives the current screen values.
            RestuOrder.RestuOrderStageIdFK = (int)enRestuOrderStage.PREPARING;
            RestuOrder.Comments = this.txtInvoiceNotes.Text;
            RestuOrder.OrderReference = this.fldOrderReference._Value;

            var returnCode = CClientContext.Current.LinkedPOS.SetRestuOrderStatusDepartmentWisePreparing(RestuOrder);

            if (returnCode != enReturnCode.OK)
            {
                HandleError(returnCode);
                return;
            }

            // The ticket prints only after the stage update returns OK. A failed update leaves the
            // order without a ticket.
            btnPrintKOT_Click(sender, e);

            FireOnRestuOrderChanged();

            // When this runtime setting is on, the user is sent through CUserAuth.SwitchUserForce.
            // Only an OK result clears the screen; otherwise the current order stays loaded.
            if (CRuntimeSettings.LockRestaurantSalesTerminalWhenOrderPushedToKitchen)
            {
                var result = CUserAuth.SwitchUserForce(this.FindForm());
                if (result == enReturnCode.OK)
                {
                    btnClear_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Prints the kitchen order ticket. If ticket lines were already stored for this order, the
        /// user chooses which lines to print.
        /// </summary>
        public void btnPrintKOT_Click(object sender, EventArgs e)
        {
            // An empty grid means there is nothing to send to the kitchen.
            if (this.dgvRestuOrder.Rows.Count == 0)
            {
                return;
            }

            // A ticket printed before needs a Yes answer to be printed again; any other answer
            // cancels.
            if (RestuOrder.IsKOTPrinted == 1 && Msg.Question(CLocale.GetTextByName("QSTN_KOT_ALREADY_PRINTED", "KOT is already printed. Do you want to print again?")) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            if (RestuOrder.Action == enAction.Modify && !ValidateTimeStamp())
            {
                return;
            }

            List<VMRestuOrderKOTItems> KOTItemOld = null, KOTItemNew = null;
            // Loads the KOT lines stored for this order by earlier prints. Null or empty means
            // this is the first ticket.
            CClientContext.Current.LinkedPOS.GetRestuOrderKOTItems(RestuOrder.RestuOrderIdPK, ref KOTItemOld);

            if (KOTItemOld?.Count > 0)
            {

                // When earlier lines exist, the options dialog gets the current sold items and the
                // stored lines. Cancelling it aborts the print; OK supplies the lines to print in
                // KOTItemNew.
                using (var kOTPrintingOptions = new KOTPrintingOptionsDialog()
                {
                    RestuOrderId = RestuOrder.RestuOrderIdPK,
                    SoldItems = RestuOrder.SoldItems,
                    KOTItemsOld = KOTItemOld
                })
                {
                    if (kOTPrintingOptions.ShowDialog(this.FindForm()) != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }

                    KOTItemNew = kOTPrintingOptions.KOTItemsNew;
                }
            }

            VMRestuOrderKOTItems kOTItem = null;

            var kOTItems = new List<VMRestuOrderKOTItems>();

            // Builds one KOT line per sold item, followed by one line per modifier, each with its
            // own quantity.
            foreach (VMRestuOrderItemSold soldItem in RestuOrder.SoldItems)
            {
                kOTItem = new VMRestuOrderKOTItems();
                kOTItem.RestuOrderIdFK = RestuOrder.RestuOrderIdPK;
                kOTItem.OrderItemOrModifierIdFK = soldItem.RestuOrderItemIdPK;
                kOTItem.ItemIdFK = soldItem.ItemIdFK;
                kOTItem.QuantitySold = soldItem.QuantitySold;

                kOTItems.Add(kOTItem);

                // Modifier lines also carry ModifierType. For example, two sold items where the
                // first has one modifier give three lines: item one, its modifier, then item two.
                foreach (var itemModifer in soldItem.ItemModifiers)
                {
                    kOTItem = new VMRestuOrderKOTItems();
                    kOTItem.RestuOrderIdFK = RestuOrder.RestuOrderIdPK;
                    kOTItem.OrderItemOrModifierIdFK = itemModifer.RestuOrderItemModifierIdPK;
                    kOTItem.ItemIdFK = itemModifer.ItemIdFK;
                    kOTItem.ModifierType = itemModifer.ModifierType;
                    kOTItem.QuantitySold = itemModifer.QuantitySold;

                    kOTItems.Add(kOTItem);
                }
            }

            // On a first print there is nothing to choose from, so every built line is printed.
            if (KOTItemOld == null || KOTItemOld.Count == 0)
            {
                KOTItemNew = kOTItems;
            }

            // The full current list is saved, not only the printed subset, so a later reprint is
            // compared against every line now on the order.
            CClientContext.Current.LinkedPOS.SaveRestuOrderKOTItems(RestuOrder.RestuOrderIdPK, kOTItems);

            // All sold items are passed together with KOTItemNew, which holds the lines chosen for
            // this ticket.
            CReportManagerEx.PrintKOT(RestuOrder.InvoiceNumber, RestuOrder.OrderNumber, RestuOrder.OrderReference, RestuOrder.OrderSourceTypeIdFK, RestuOrder.FloorId, RestuOrder.FloorName, RestuOrder.TableOrRoomId, RestuOrder.TableOrRoomName, RestuOrder.CreatedByName, RestuOrder.SoldItems, KOTItemNew, this.FindForm());

            // The flag is set in memory and then persisted. It is what triggers the reprint
            // question on the next print.
            RestuOrder.IsKOTPrinted = 1;
            CClientContext.Current.LinkedPOS.SetKOTPrinted(RestuOrder);

            FetchAndSetTimestamp(RestuOrder);
        }

        /// <summary>
        /// Saves the order, then moves it to the next stage by source type: COMPLETED for food
        /// cart, PICKUP for dine-in and take-away, DELIVERY for delivery.
        /// </summary>
        public void btnPickOrDeliverOrServe_Click(object sender, EventArgs e)
        {
            btnSave_Click(sender, e);

            if (!IsRestuOrderOpen(RestuOrder))
            {
                ResetOrder();
                if (OnRestuOrderReset != null)
                {
                    OnRestuOrderReset();
                }
                FireOnRestuOrderChanged();

                return;
            }

            if (RestuOrder.Action == enAction.Modify && !ValidateTimeStamp())
            {
                return;
            }

            // The button is disabled here and each known source type re-enables it. For any other
            // source type it stays disabled and no status update is made.
            this.btnPickOrDeliverOrServe.Enabled = false;

            enReturnCode returnCode = enReturnCode.OK;

            if (OrderSourceType == enRestuOrderSourceType.FoodCart)
            {
                this.btnPickOrDeliverOrServe.Enabled = true;
                RestuOrder.RestuOrderStageIdFK = (int)enRestuOrderStage.COMPLETED;

                // Food-cart orders skip pickup and go straight to COMPLETED in a single update.
                returnCode = CClientContext.Current.LinkedPOS.UpdateRestuOrderStatus(RestuOrder);

                if (returnCode != enReturnCode.OK)
                {
                    HandleError(returnCode);
                    return;
                }
            }
            else if (OrderSourceType == enRestuOrderSourceType.DineIn || OrderSourceType == enRestuOrderSourceType.TakeAway)
            {
                this.btnPickOrDeliverOrServe.Enabled = true;
                RestuOrder.RestuOrderStageIdFK = (int)enRestuOrderStage.PICKUP;

                returnCode = CClientContext.Current.LinkedPOS.UpdateRestuOrderStatus(RestuOrder);

                if (returnCode != enReturnCode.OK)
                {
                    HandleError(returnCode);
                    return;
                }
            }
            else if (OrderSourceType == enRestuOrderSourceType.Delivery)
            {
                this.btnPickOrDeliverOrServe.Enabled = true;
                // The stage is set before the address check, so when the address is missing the
                // in-memory order is left at DELIVERY without being saved.
                RestuOrder.RestuOrderStageIdFK = (int)enRestuOrderStage.DELIVERY;

                if (OrderDeliveryAddress == null)
                {
                    Msg.Err(CLocale.GetTextByName("DELIVERY_ADDRESS_EMPTY", "Delivery Address must be provided."));
                    return;
                }

                // A rider is asked for only when none is assigned yet: there is no delivery
                // record, DeliveredBy is null, or it is zero or less.
                if (OrderDeliveryDetails == null || OrderDeliveryDetails.DeliveredBy == null || OrderDeliveryDetails.DeliveredBy <= 0)
                {
                    using (DeliveryRiderLookupDialog dlg = new DeliveryRiderLookupDialog())
                    {
                        // Closing the rider lookup without OK aborts the dispatch with an error
                        // message.
                        if (dlg.ShowDialog(this.FindForm()) != System.Windows.Forms.DialogResult.OK)
                        {
                            Msg.Err(CLocale.GetTextByName("DELIVERY_RIDER_NOT_SELECTED", "Delivery Rider not selected. Please select a Delivery Rider."));
                            return;
                        }

                        // With no existing delivery record, one is created directly in ASSIGNED
                        // status with the rider and the assignment time. Otherwise the existing
                        // record is switched to the chosen rider and ASSIGNED.
                        if (m_OrderDeliveryDetails == null)
                        {
                            m_OrderDeliveryDetails = new VMOrderDeliveryDetails();

                            m_OrderDeliveryDetails.Action = enAction.Create;
                            m_OrderDeliveryDetails.OrderDeliveryIdPK = System.Guid.NewGuid().ToString();
                            m_OrderDeliveryDetails.OrderIdFK = RestuOrder.RestuOrderIdPK;
                            m_OrderDeliveryDetails.OrderDeliveryAddressIdFK = OrderDeliveryAddress.OrderDeliveryAddressIdPK;
                            m_OrderDeliveryDetails.DeliveredByUserProfileIdFK = dlg.UserProfile.ProfileGuid;
                            m_OrderDeliveryDetails.DeliveredBy = dlg.UserProfile.ProfileIdPK;
                            m_OrderDeliveryDetails.DeliveredByFullName = dlg.UserProfile.FullName;
                            m_OrderDeliveryDetails.AssignedAtDateTime = CUtility.GetCurrentDateTime();
                            m_OrderDeliveryDetails.OrderDeliveryStatusIdFK = (int)enOrderDeliveryStatus.ASSIGNED;
                            m_OrderDeliveryDetails.CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                            m_OrderDeliveryDetails.CreatedByFullName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
                            m_OrderDeliveryDetails.CreatedAtDateTime = CUtility.GetCurrentDateTime();
                            m_OrderDeliveryDetails.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                            m_OrderDeliveryDetails.ModifiedByFullName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
                            m_OrderDeliveryDetails.ModifiedAtDateTime = CUtility.GetCurrentDateTime();
                        }
                        else
                        {
                            OrderDeliveryDetails.Action = enAction.Modify;
                            OrderDeliveryDetails.OrderDeliveryAddressIdFK = OrderDeliveryAddress.OrderDeliveryAddressIdPK;
                            OrderDeliveryDetails.DeliveredBy = dlg.UserProfile.ProfileIdPK;
                            OrderDeliveryDetails.DeliveredByFullName = dlg.UserProfile.FullName;
                            OrderDeliveryDetails.AssignedAtDateTime = CUtility.GetCurrentDateTime();
                            OrderDeliveryDetails.OrderDeliveryStatusIdFK = (int)enOrderDeliveryStatus.ASSIGNED;
                        }

                        RestuOrder.OrderDeliveryDetails = OrderDeliveryDetails;

                        // Listeners are told about the rider choice before the order is saved
                        // again.
                        if (OnOrderDeliveryRiderSelected != null)
                        {
                            OnOrderDeliveryRiderSelected(RestuOrder);
                        }
                    }
                }

                RestuOrder.Comments = this.txtInvoiceNotes.Text;
                RestuOrder.OrderReference = this.fldOrderReference._Value;

                // This second save stores the rider and delivery record before the status update;
                // the save at the top of the method ran before the rider was chosen.
                btnSave_Click(sender, e);

                // The status update uses the DELIVERY stage set above. The timestamp refresh that
                // follows happens only on this branch.
                returnCode = CClientContext.Current.LinkedPOS.UpdateRestuOrderStatus(RestuOrder);

                if (returnCode != enReturnCode.OK)
                {
                    HandleError(returnCode);
                    return;
                }

                FetchAndSetTimestamp(RestuOrder);
            }

            // This is the same optional terminal lock as in btnPrepare_Click, controlled by its
            // own runtime setting.
            if (CRuntimeSettings.LockRestaurantSalesTerminalWhenOrderPushedToPickupServeDeliver)
            {
                var result = CUserAuth.SwitchUserForce(this.FindForm());
                if (result == enReturnCode.OK)
                {
                    btnClear_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Prints a temporary bill when the order has at least one sold item. A null order or an
        /// empty item list does nothing.
        /// </summary>
        public void btnPrintOrder_Click(object sender, EventArgs e)
        {
            if (RestuOrder?.SoldItems?.Count > 0)
            {
                if (RestuOrder.Action == enAction.Modify && !ValidateTimeStamp())
                {
                    return;
                }

                // The save runs first. The checks below then fill a blank modifier name, and a
                // blank creator name on an order still marked Create, from the current user.
                btnSave_Click(sender, e);

                if (RestuOrder.Action == enAction.Create && string.IsNullOrWhiteSpace(RestuOrder.CreatedByName))
                {
                    RestuOrder.CreatedDate = CUtility.GetCurrentDateTime();
                    RestuOrder.CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                    RestuOrder.CreatedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
                }

                if (string.IsNullOrWhiteSpace(RestuOrder.ModifiedByName))
                {
                    RestuOrder.ModifiedDate = CUtility.GetCurrentDateTime();
                    RestuOrder.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                    RestuOrder.ModifiedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
                }

                // Customer details are copied onto the order before printing; btnSave_Click itself
                // copies only AccountIdFK.
                if (Customer != null)
                {
                    RestuOrder.AccountIdFK = Customer.AccountIdPK;
                    RestuOrder.AccountNumber = Customer.AccountNumber;
                    RestuOrder.AccountName = Customer.AccountName;
                    RestuOrder.PostalAddress = Customer.PostalAddress;
                    RestuOrder.City = Customer.City;
                    RestuOrder.StateOrProvince = Customer.StateOrProvince;
                    RestuOrder.ZipCode = Customer.ZipCode;
                    RestuOrder.CountryISOFK = Customer.CountryISOFK;
                    RestuOrder.CountryName = Customer.CountryName;
                    RestuOrder.Mobile = Customer.Mobile;
                }

                // The last argument is true only for dine-in orders.
                CReportManagerEx.PrintRestuOrderReceipt(RestuOrder, "", this.FindForm(), true, RestuOrder.OrderSourceTypeIdFK == (int)enRestuOrderSourceType.DineIn);

                // The flag is set in memory and persisted, then the timestamp is refreshed, as on
                // the other write paths.
                RestuOrder.IsTempBillPrinted = 1;
                CClientContext.Current.LinkedPOS.SetTempBillPrinted(RestuOrder);

                FetchAndSetTimestamp(RestuOrder);
            }
        }

        /// <summary>
        /// Saves an open order and resets the control for a new one. Any exception is logged and
        /// not rethrown, so callers see no failure.
        /// </summary>
        public void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // The button is disabled to block repeat clicks. The finally block re-enables it
                // on every path, including the early return after a failed timestamp check.
                this.btnClear.Enabled = false;
                if (RestuOrder != null)
                {
                    if (RestuOrder.Action == enAction.Modify && !ValidateTimeStamp())
                    {
                        return;
                    }
                    // Only OPEN orders are saved before clearing. An order with any other status
                    // is removed from the screen without a save.
                    if (RestuOrder.RestuOrderStatusIdFK == (int)enRestuOrderStatus.OPEN)
                    {
                        btnSave_Click(sender, e);
                    }
                }

                // Even with no order loaded, clearing still resets the control and notifies
                // listeners.
                ResetOrder();
                if (OnRestuOrderReset != null)
                {
                    OnRestuOrderReset();
                }
                FireOnRestuOrderChanged();
            }
            catch (Exception ex)
            {
                // A fixed message is logged first, then the exception itself.
                CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, "Error occurred while clearing the order.");
                CLoggingHelper.INSTANCE.Write(ex);
            }
            finally
            {
                this.btnClear.Enabled = true;
            }
        }
    }
}
