/*
 * Handles the grid's Void button in one of two ways. With no order loaded, it checks permissions
 * and lets the user find a past order by number, falling back to a lookup dialog. It then shows
 * the order's details and, if the user picks a return sale, opens the return dialog. With an open
 * order loaded, it checks permissions, asks for confirmation and a supervisor override, then sets
 * the order's status fields and saves them. On success it writes an audit entry and a log line,
 * raises the change and cancel events, and resets the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.MessagingClient;
using ElteRio.Windows;
using ElteRio.IntegrationKit;
using ElteRio.Barcoder;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using ElteRio.LinkedPOS.Common;
using System.Web;

namespace ElteRio.LinkedPOS
{
    public partial class RestuOrderGrid : UserControl
    {

        public void btnVoid_Click(object sender, EventArgs e)
        {
            enReturnCode ret;
            enReturnCode ret2;

            // With no order in the grid, this branch runs the return lookup and never reaches the
            // void code below, because every path through it returns.
            if (this.RestuOrder == null)
            {
                if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 26, 29 }) != enReturnCode.SUCCESS)
                {
                    ret2 = enReturnCode.ERR_USER_NOT_AUTH;
                    Msg.Err(CLocale.GetTextByName(ret2.ToString(),
                        MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ret2]));
                    return;
                }
                using (RestuOrderSearchDialogBox dlg = new RestuOrderSearchDialogBox())
                {
                    if (dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        string invoiceNo = string.Empty;
                        string orderNo = dlg.RestuOrderNumber;
                        VMRestuOrder vmOrder = null;
                        // Whether the order was found is judged by whether vmOrder was filled in.
                        // A null order sends the user to the lookup dialog below.
                        enReturnCode rc = CClientContext.Current.LinkedPOS.GetRestuOrder(null, orderNo, ref vmOrder);
                        List<VMRestuOrderItemSold> vmInvoiceItems = null;

                        // If it isn't found locally, let the user look it up
                        if (vmOrder == null)
                        {
                            using (RestuOrdersLookupDialog ordersDialog = new RestuOrdersLookupDialog() { OrderNumber = orderNo })
                            {
                                // Cancelling the lookup dialog ends the whole click with no
                                // message.
                                if (ordersDialog.ShowDialog() != DialogResult.OK)
                                {
                                    return;
                                }

                                vmOrder = ordersDialog.RestuOrder;
                            }

                            // Still nothing found
                            if (vmOrder == null || string.IsNullOrWhiteSpace(vmOrder.InvoiceNumber))
                            {
                                Msg.Err(string.Format(CLocale.GetTextByName("ERR_ENTITY_NOT_FOUND", "{0} not found."), this.Text));
                                return;
                            }
                        }

                        invoiceNo = string.Empty;
                        vmInvoiceItems = null;
                        // vmOrder is passed by ref, so this call may replace it before its
                        // RestuOrderIdPK is used to open the details dialog.
                        rc = CClientContext.Current.LinkedPOS.GetRestuOrder(invoiceNo, null, ref vmOrder);

                        using (RestuOrderDetailsDialog detailsDlg = new RestuOrderDetailsDialog(vmOrder.RestuOrderIdPK))
                        {
                            // The return dialog opens only when the details dialog's result is
                            // anything but None and the user chose a return sale. It uses the
                            // order and items taken from the details dialog, not the ones loaded
                            // above.
                            if (detailsDlg.ShowDialog(this.FindForm()) != DialogResult.None && detailsDlg.IsReturnSale)
                            {
                                vmOrder = detailsDlg.RestuOrder;
                                vmInvoiceItems = detailsDlg.RestuOrderItems;
                                using (RestuOrderReturnDialog returnDialog = new RestuOrderReturnDialog()
                                {
                                    RestuOrder = vmOrder,
                                    RestuOrderItems = vmInvoiceItems
                                })
                                {
                                    returnDialog.ShowDialog(this.FindForm());
                                    return;
                                }
                            }
                        }
                    }
                }

                return;
            }

            //if the grid is an OPEN order
            if (!IsRestuOrderOpen(this.RestuOrder))
            {
                this.ResetOrder();
                if (this.OnRestuOrderReset != null)
                    this.OnRestuOrderReset();
                this.FireOnRestuOrderChanged();
                return;
            }

            // The timestamp is checked only for orders whose Action is NEW. Other orders go
            // straight to the permission check.
            if (RestuOrder.Action == ElteRio.Common.enAction.NEW)
            {
                if (!ValidateTimeStamp())
                    return;
            }

            // Voiding checks a different permission set from the lookup path above. The steps run
            // in a fixed order: permission, then confirmation, then supervisor override, and any
            // refusal ends the click with the order unchanged.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 131 }) != enReturnCode.SUCCESS)
            {
                ret2 = enReturnCode.ERR_USER_NOT_AUTH;
                Msg.Err(CLocale.GetTextByName(ret2.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ret2]));
                return;
            }

            if (Msg.Question(CLocale.GetTextByName("QSTN_CANCEL_ORDER", "Are you sure, you want to cancel the order?")) != DialogResult.Yes)
                return;

            ret = CUserAuth.RestuOrderVoidSupervisorOverride(this.FindForm(), true);
            if (ret != enReturnCode.SUCCESS)
            {
                return;
            }

            // The three fields are saved before being changed, so a failed save can put the
            // in-memory order back as it was.
            int origPaymentModeIdFK = RestuOrder.PaymentModeIdFK;
            int origRestuOrderStageIdFK = RestuOrder.RestuOrderStageIdFK;
            int origOrderStatusIdFK = RestuOrder.RestuOrderStatusIdFK;

            //Void, similar to cancelled
            RestuOrder.PaymentModeIdFK = 0;
            RestuOrder.RestuOrderStageIdFK = 7;
            RestuOrder.RestuOrderStatusIdFK = 2;

            // If the save fails, the three fields are restored before HandleError reports the
            // code, so the grid still holds the open order.
            ret = CClientContext.Current.LinkedPOS.UpdateRestuOrderStatus(RestuOrder);
            if (ret != enReturnCode.SUCCESS)
            {
                RestuOrder.PaymentModeIdFK = origPaymentModeIdFK;
                RestuOrder.RestuOrderStageIdFK = origRestuOrderStageIdFK;
                RestuOrder.RestuOrderStatusIdFK = origOrderStatusIdFK;

                HandleError(ret);
                return;
            }
            else
            {
                // Each audit entry gets a new GUID as its key and records the user, the office and
                // sales desk, and the machine name and IP address it came from.
                CClientContext.Current.LinkedPOS.AddAuditEntry(
                    new VMAuditEntry
                    {
                        AuditIdPK = Guid.NewGuid().ToString(),
                        ActionDate = CDT.GetCurrentDateTime(),

                        OfficeIdFK = CAppConfig.OfficeId,
                        SalesDeskIdFK = CAppConfig.SalesDeskId,
                        
                        ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.FullName,
                        AuditEntity = "SALES_TERMINAL",
                        Actions = "ORDER_CANCELLED",
                        Description = "Order# " + RestuOrder.OrderNumber.ToString()
                            + ", OrderID " + this.RestuOrder.RestuOrderIdPK
                            + ", Cancelled from System = " + CUtility.GetComputerName()
                            + ", IP Address = " + CUtility.GetIPAddress()
                            + ", User = " + CClientContext.Current.LinkedPOS.CurrentUser.FullName
                            + ", Sales Desk Id/Name = " + CAppConfig.SalesDeskId.ToString() + "/" + CAppConfig.SalesDeskName
                    });

                CLoggingHelper.INSTANCE.Write("Order {" + this.RestuOrder.RestuOrderIdPK
                                    + "} Cancelled from System = " + CUtility.GetComputerName()
                                    + ", IP Address = " + CUtility.GetIPAddress()
                                    + ", User = " + CClientContext.Current.LinkedPOS.CurrentUser.FullName
                                    + ", Sales Desk Id/Name = " + CAppConfig.SalesDeskId.ToString() + "/" + CAppConfig.SalesDeskName);

                // Both events get the order object while it still carries the new stage and
                // status, since ResetOrder is called only after they return.
                if (this.OnRestuOrderChanged != null)
                    this.OnRestuOrderChanged(RestuOrder);

                if (this.OnRestuOrderCancelled != null)
                    this.OnRestuOrderCancelled(RestuOrder);

                // The reset and its event come last, after the audit entry, the log line and the
                // order events.
                this.ResetOrder();
                if (this.OnRestuOrderReset != null)
                    this.OnRestuOrderReset();
            }
        }
    }
    
}
