/*
 * Handles toolbar actions on a restaurant order grid: opening the bound customer's ledger or
 * profile, deleting an item or modifier row, and editing a row's preparation instructions. The
 * ledger and profile actions check permissions first and show a localized error when they are
 * denied. Deleting from an order in the ORDER, PREPARING or PREPARED stage, or one whose temporary
 * bill was printed, needs the cancel-item permission and then a supervisor override. Deleting and
 * editing instructions both change the grid and the sold-item models held in cell tags and
 * m_RestuOrderItems, then call btnSave_Click to persist the order. Deletion also writes an audit
 * entry and recomputes totals before it saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Windows;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using TenTec.Windows.iGridLib;
using ElteRio.LinkedPOS.Exceptions;
using System.Drawing.Drawing2D;


namespace ElteRio.LinkedPOS
{
    public partial class RestuOrderGrid : UserControl
    {
        private void lblShortCutCtrlLCustLedger_Click(object sender, EventArgs e)
        {

            // Either the system administrator or the view-sales-report permission is enough; any
            // result other than OK stops here.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SALES_REPORT.PermissionIdPK)
                            != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERROR_ACCESS_RIGHT_FORBIDDEN_ACTION.ToString(),
                        MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERROR_ACCESS_RIGHT_FORBIDDEN_ACTION]), null);
                return;
            }
            // The dialog is seeded from the Customer bound to this grid, and it is disposed on
            // leaving the using block.
            using (var frm = new CustomerLedger() { CustomerAccountPK = Customer.AccountIdPK, CustomerAccountNumber = Customer.AccountNumber, CustomerName = Customer.AccountName })
            {
                // ShowDialog blocks until the ledger closes, so the balance refresh after it sees
                // whatever was posted in the ledger.
                frm.ShowDialog(FindForm());

                // Reload customer balance info 
                ShowCustomerBalance();


            }
        }

        private void lblShortCutCtrlCCustProfile_Click(object sender, EventArgs e)
        {
            // Profile editing is allowed for administrators or for users with the modify-accounts
            // permission.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_ACCOUNTS.PermissionIdPK)
                            != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERROR_ACCESS_RIGHT_FORBIDDEN_ACTION.ToString(),                     MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERROR_ACCESS_RIGHT_FORBIDDEN_ACTION]), null);
                return;
            }

            // ExistingObject mode with the account id makes the editor work on this customer
            // rather than a new one; the VMAccounts passed in carries only the key.
            using (var frm = new CustomerEditor() { ObjectMode = enObjectMode.ExistingObject, CustomerAccountId = Customer.AccountIdPK, CustomersAccount = new VMAccounts() { AccountIdPK = Customer.AccountIdPK } })
            {
                frm.ShowDialog(FindForm());
            }

        }

        /// <summary>
        /// Removes the selected row, either a main item or a modifier, from the grid and from the
        /// item tracking, audits it, recalculates totals and saves. Removing a main item also
        /// removes every modifier row attached to it.
        /// </summary>
        private void btnDeleteItemOrModifier_Click(object sender, EventArgs e)
        {
            if (dgvRestuOrder.CurrentRow == null)
            {
                return;
            }
            if (RestuOrder != null)
            {
                // Items already sent to the kitchen, or on an order with a printed temporary bill,
                // need both checks below; orders in other stages, or a null RestuOrder, skip them.
                if (RestuOrder.RestuOrderStageIdFK == (byte)enRestuOrderStage.ORDER
                    || RestuOrder.RestuOrderStageIdFK == (byte)enRestuOrderStage.PREPARING
                      || RestuOrder.RestuOrderStageIdFK == (byte)enRestuOrderStage.PREPARED
                      || (RestuOrder.IsTempBillPrinted == 1)
                    )
                {

                    if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_CANCEL_SALE_ORDER_ITEM.PermissionIdPK)
                                   != enReturnCode.OK)
                    {
                        var errCode = enReturnCode.ERROR_ACCESS_RIGHT_FORBIDDEN_ACTION;
                        Msg.Err(CLocale.GetTextByName(errCode.ToString(),
                             MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERROR_ACCESS_RIGHT_FORBIDDEN_ACTION]), null);
                        return;
                    }

                    // Any result other than OK, such as a declined override, abandons the delete
                    // before anything changes.
                    if (CUserAuth.RestuOrderItemSupervisorOverride(FindForm(), true) != enReturnCode.OK)
                    {
                        return;
                    }
                }
            }

            var selectedRow = dgvRestuOrder.CurrentRow;

            // The row leaves the grid first; the audit description below still reads cells 1 and 2
            // from the detached row object.
            dgvRestuOrder.Rows.Remove(selectedRow);

            // Add audit entry
            CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
               {
                   AuditIdPK = Guid.NewGuid().ToString(),
                   ActionDate = CDT.GetCurrentDateTime(),
                   OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                   SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                   ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                   AuditEntity = "SALES_TERMINAL",
                   Actions = "ITEM_DELETED",
                   Description = "Order# " + (RestuOrder != null ? RestuOrder.OrderNumber + ", OrderID =" + RestuOrder.RestuOrderIdPK : "") +
                   ", " + String.Format(CLocale.GetTextByName("ITEM_DELETED_DESCR", "Item {0}, Quantity {1} deleted from sale order"),
                  selectedRow.Cells[1].Value,
                  selectedRow.Cells[2].Value)

               });

            // The count is cached, which works only because each removal from m_RestuOrderItems is
            // followed at once by break.
            for (int i = 0, cCnt = m_RestuOrderItems.Count; i < cCnt; i++)
            {
                var theRestuOrder = m_RestuOrderItems[i];
                if (selectedRow == theRestuOrder.MainItemRow)
                {
                    m_RestuOrderItems.Remove(theRestuOrder);
                    for (int j = 0, m = theRestuOrder.ModifierItemRows.Count; j < m; j++)
                    {
                        // Modifier rows belong to the removed main item, so they leave the grid
                        // with it; the item's own row was removed earlier.
                        dgvRestuOrder.Rows.Remove(theRestuOrder.ModifierItemRows[j]);
                    }
                    break;
                }
                else
                {
                    var modifierRows = theRestuOrder.ModifierItemRows;
                    for (int j = 0, m = modifierRows.Count; j < m; j++)
                    {
                        if (selectedRow == modifierRows[j])
                        {
                            // A modifier match removes only that row from its parent's list and
                            // ends the inner scan; the outer loop goes on to the remaining items.
                            modifierRows.Remove(selectedRow);
                            break;
                        }
                    }
                }

            }
            // Totals are recomputed before saving so the saved order matches the reduced set of
            // items.
            CalcaulteTotal();
            btnSave_Click(sender, e);

            // With an empty grid, the pending menu modifier is cleared and every summary label is
            // reset to zero, formatted with the locale's amount decimals, for example "0.00" for
            // two digits.
            if (dgvRestuOrder.Rows.Count == 0)
            {
                m_MenuModifier = enRestuMenuModifiers.None;
                lblServiceChargesValue.Text = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);
                lblDiscountValue.Text = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);
                lblTaxValue.Text = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);
                lblTotal.Text = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);

                EnableDisableButtons();
            }
        }

        private void btnPreparationInstructions_Click(object sender, EventArgs e)
        {
            if (dgvRestuOrder.CurrentRow == null)
            {
                return;
            }

            // Cell 2's Tag holds either a main item model or a modifier model; the as-casts leave
            // the type that does not match null, and a row with neither is ignored.
            VMRestuOrderItemSold orderItemSold = dgvRestuOrder.CurrentRow.Cells[2].Tag as VMRestuOrderItemSold;
            VMRestuOrderItemModifierSold modifierSold = dgvRestuOrder.CurrentRow.Cells[2].Tag as VMRestuOrderItemModifierSold;
            if (orderItemSold == null && modifierSold == null)
            {
                return;
            }

            if (orderItemSold != null)
            {
                using (var dlg = new PreparationInstructionsDialog(orderItemSold.ItemName, orderItemSold.PreparationInstructions))
                {
                    // Cancelling the dialog leaves the instructions and the icon unchanged and
                    // does not save.
                    if (dlg.ShowDialog(FindForm()) != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }

                    // Whitespace-only input counts as clearing: the stored text becomes empty,
                    // cell 0 shows a blank icon and its Tag false marks no instructions. Otherwise
                    // the note icon and Tag true mark that instructions exist.
                    if (string.IsNullOrWhiteSpace(dlg.PreparationInstructions))
                    {
                        orderItemSold.PreparationInstructions = "";
                        dgvRestuOrder.CurrentRow.Cells[0].Value = Properties.Resources.blank_transparent_16x16;
                        dgvRestuOrder.CurrentRow.Cells[0].Tag = false;
                    }
                    else
                    {
                        orderItemSold.PreparationInstructions = dlg.PreparationInstructions;
                        dgvRestuOrder.CurrentRow.Cells[0].Value = Properties.Resources.note_24x24;
                        dgvRestuOrder.CurrentRow.Cells[0].Tag = true;
                    }
                    // Saving runs only after an OK result and persists the updated instructions.
                    btnSave_Click(sender, e);

                }
            }

            // The same flow applies to a modifier row, writing to the modifier model instead of
            // the item model.
            if (modifierSold != null)
            {
                using (var dlg = new PreparationInstructionsDialog(modifierSold.ItemName, modifierSold.PreparationInstructions))
                {
                    if (dlg.ShowDialog(FindForm()) != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }

                    if (string.IsNullOrWhiteSpace(dlg.PreparationInstructions))
                    {
                        modifierSold.PreparationInstructions = "";
                        dgvRestuOrder.CurrentRow.Cells[0].Value = Properties.Resources.blank_transparent_16x16;
                        dgvRestuOrder.CurrentRow.Cells[0].Tag = false;
                    }
                    else
                    {
                        modifierSold.PreparationInstructions = dlg.PreparationInstructions;
                        dgvRestuOrder.CurrentRow.Cells[0].Value = Properties.Resources.note_24x24;
                        dgvRestuOrder.CurrentRow.Cells[0].Tag = true;

                    }

                    btnSave_Click(sender, e);

                }

            }
        }
    }

}
