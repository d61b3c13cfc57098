/*
 * Lets the user pick a customer for the current restaurant order and toggle or highlight an
 * invoice-notes area of the grid's table layout. Customer selection opens a lookup dialog that
 * reuses the filter state kept in m_CustomersFilters and m_CustomersSelectedFilter. An accepted,
 * active account is attached to the order, creating a new open order first if none exists. It then
 * refreshes the balance and totals, saves, and notifies OnCustomerChanged subscribers. The notes
 * label collapses or expands a table row and changes its look on hover.
 */
using ElteRio.Common;
using ElteRio.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit;
using TenTec.Windows.iGridLib;
using ElteRio.Windows;
using FastReport;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using ElteRio.MessagingCommon;
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Devices;


namespace ElteRio.LinkedPOS
{
    public partial class RestuOrderGrid : UserControl
    {
        private void btnBrowseCustomer_Click(object sender, EventArgs e)
        {
            if (!ValidateTimeStamp())
                return;
            using (CustomerLookupDialog frm = new CustomerLookupDialog()
            {
                _Filters = m_CustomersFilters
                , _SelectedFilter = m_CustomersSelectedFilter
            })
            {
                if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    // The filters are stored back before the status check, so even a rejected
                    // account keeps the user's last filter for the next lookup.
                    m_CustomersFilters = frm._Filters;
                    m_CustomersSelectedFilter = frm._SelectedFilter;
                    // Any account status other than 1 is refused with the not-active message, and
                    // the order and customer stay unchanged.
                    if (frm.Account.AccountStatusIdFK != 1)
                    {
                        Msg.Err(CLocale.GetTextByName("ERR_ACCOUNT_NOT_ACTIVE", "The Account is not active."), null);
                        return;
                    }
                    // With no order yet, a new open order is built with a fresh GUID key, the
                    // control's floor and table fields, and the current user's office, desk and
                    // id, so the customer has an order to attach to.
                    if (this.RestuOrder == null)
                    {
                        this.RestuOrder = new RestuOrderEx(this.OrderSourceType)
                        {
                            Action = ElteRio.Common.enAction.Add,
                            RestuOrderIdPK = System.Guid.NewGuid().ToString(),
                            OrderSourceTypeIdFK = (int)this.OrderSourceType,
                            OrderTypeIdFK = 0,
                            PaymentModeIdFK = 1,
                            FloorId = m_FloorId,
                            FloorName = m_FloorName,
                            TableOrRoomId = m_TableOrRoomId,
                            TableOrRoomName = m_TableOrRoomName,
                            OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                            SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                            RestuOrderStageIdFK = (int)LinkedPOS.IntegrationKit.enRestuOrderStage.Open,
                            RestuOrderStatusIdFK = (int)LinkedPOS.IntegrationKit.enRestuOrderStatus.Open,
                            CreatedDate = CUtility.GetCurrentDateTime(),
                            CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                            ModifiedDate = CUtility.GetCurrentDateTime(),
                            ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId
                        };
                    }
                    // The customer is set before the balance, totals and save run, so each of them
                    // and the event see the new account.
                    this.Customer = frm.Account;
                    lblCustomerName.Text = this.Customer.AccountName;
                    ShowCustomerBalance();
                    CalcaulteTotal();
                    btnSave_Click(sender, e);
                    // Subscribers are notified only after the save call has returned.
                    if (OnCustomerChanged != null)
                    {
                        OnCustomerChanged(this.Customer);
                    }
                }
            }
        }

        private void lblShowInvoiceNotes_Click(object sender, EventArgs e)
        {
            if (!ValidateTimeStamp())
                return;

            // The fourth row toggles between 0 (hidden) and 50; any non-zero height, not just 50,
            // counts as shown and collapses to 0.
            if (tblInvoiceGrid.RowStyles[3].Height == 0)
            {
                tblInvoiceGrid.RowStyles[3].Height = 50;
            }
            else
            {
                tblInvoiceGrid.RowStyles[3].Height = 0;
            }
        }

        private void lblShowInvoiceNotes_MouseEnter(object sender, EventArgs e)
        {
            this.lblShowInvoiceNotes.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.lblShowInvoiceNotes.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Undoes the hover look set in MouseEnter by restoring a white background and the default
        /// cursor.
        /// </summary>
        private void lblShowInvoiceNotes_MouseLeave(object sender, EventArgs e)
        {
            this.lblShowInvoiceNotes.BackColor = Color.White;
            this.lblShowInvoiceNotes.Cursor = Cursors.Default;
        }
    }
}
