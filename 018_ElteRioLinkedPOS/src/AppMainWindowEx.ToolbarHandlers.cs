/*
 * Handles main toolbar clicks by swapping the view shown in pnlClientArea. Most handlers first
 * call CClientContext.Current.LinkedPOS.CheckAnyPermissions with the system administrator id plus
 * one or more feature ids. Any result other than _Ok shows a localized error and returns without
 * touching the panel. On success a handler creates its list control on first use and keeps it in a
 * form field, then clears the panel, adds the control, docks it to fill and reloads its data, so
 * later clicks reuse the same instance. The menu designer handler may ask for a menu name first,
 * and it builds a new designer on every click.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Button = System.Windows.Forms.Button;

using ElteRio.Windows;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;

using ElteRio.MessagingClient;
using ElteRio.MessagingCommon;

using ElteRio.Common;
using ElteRio.Barcoder;

using ElteRio.LinkedPOS.Exceptions;
using System.Security.Cryptography;


using ElteRio.LinkedPOS.AppContext;
using System.ServiceProcess;
using Brushes = System.Drawing.Brushes;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using Pens = System.Drawing.Pens;
using Point = System.Drawing.Point;

namespace ElteRio.LinkedPOS
{
    public partial class AppMainWindowEx : ThemedForm
    {
        /// <summary>
        /// Shows the head office debit card accounts list to holders of the administrator or view
        /// accounts permission ids. The control is built once and kept in
        /// m_HeadOfficeDebitCardAccountsControl for later clicks.
        /// </summary>
        private void mainToolbar_DD_BTN_ACCOUNTS_DEBIT_CARD_ACCOUNTS_Click(object sender, EventArgs e)
        {
            // The ids are passed as ushort values. Any return other than _Ok counts as denial and
            // ends the handler before the panel changes, so the view already on screen stays
            // visible.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK) != enReturnCode._Ok)
            {
                // The denial message is looked up by the name of enReturnCode._ServerErr, with a
                // second value taken from MsgMap for the current language's ISO2 code. The other
                // permission-checking handlers below repeat this same lookup unchanged.
                Msg.Err(CLocale.GetTextByName(enReturnCode._ServerErr.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._ServerErr]), null);

                return;
            }
            // Because of this null test, the constructor runs only on the first permitted click.
            // After that the same instance, with whatever state it holds, is shown again.
            if (m_HeadOfficeDebitCardAccountsControl == null)
                m_HeadOfficeDebitCardAccountsControl = new HeadOfficeDebitCardAccountsControl();

            // In Windows Forms, Controls.Clear detaches the view currently showing but does not
            // dispose it. That is what lets the cached instances in the other fields be added back
            // later.
            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_HeadOfficeDebitCardAccountsControl);

            // Docking to Fill makes the control take the whole client area and resize with the
            // form.
            m_HeadOfficeDebitCardAccountsControl.Dock = DockStyle.Fill;
            // The list is reloaded on every visit, not only on creation, so a reused control shows
            // current data instead of what it held when last shown.
            m_HeadOfficeDebitCardAccountsControl.RefreshListControl();
        }

        /// <summary>
        /// Follows the same flow and checks the same two permission ids as the debit card handler,
        /// but shows head office mobile money accounts, cached in
        /// m_HeadOfficeMobileMoneyAccountsControl.
        /// </summary>
        private void mainToolbar_DD_BTN_ACCOUNTS_MOBILE_MONEY_ACCOUNTS_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK) != enReturnCode._Ok)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode._ServerErr.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._ServerErr]), null);

                return;
            }
            if (m_HeadOfficeMobileMoneyAccountsControl == null)
                m_HeadOfficeMobileMoneyAccountsControl = new HeadOfficeMobileMoneyAccountsControl();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_HeadOfficeMobileMoneyAccountsControl);

            m_HeadOfficeMobileMoneyAccountsControl.Dock = DockStyle.Fill;
            // This refresh runs even when the control was just created on this click.
            m_HeadOfficeMobileMoneyAccountsControl.RefreshListControl();
        }

        /// <summary>
        /// Opens the purchase orders list. The view purchase orders id checked here also gates the
        /// purchase returns and auto order handlers below.
        /// </summary>
        private void mainToolbar_BTN_PURCHASES_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_PURCHASE_ORDERS.PermissionIdPK) != enReturnCode._Ok)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode._ServerErr.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._ServerErr]), null);

                return;
            }
            // m_PurchaseControl is a PurchaseOrdersListControl. The branches purchases handler
            // uses a different type, PurchaseOrdersListControlEx, held in m_PurchaseControlEx.
            if (m_PurchaseControl == null)
                m_PurchaseControl = new PurchaseOrdersListControl();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_PurchaseControl);

            m_PurchaseControl.Dock = DockStyle.Fill;
            m_PurchaseControl.RefreshListControl();
        }

        /// <summary>
        /// Stock transfers pass five ids, the most of any handler here: administrator, plus the ids
        /// for adding, viewing, approving and verifying stock transfers.
        /// </summary>
        private void mainToolbar_BTN_INVENTORY_TRANSFERS_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_STOCK_TRANSFER.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_STOCK_TRANSFERS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_APPROVE_STOCK_TRANSFER.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VERIFY_STOCK_TRANSFER.PermissionIdPK) != enReturnCode._Ok)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode._ServerErr.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._ServerErr]), null);

                return;
            }
            // The transfers view is cached in m_ItemStockTransfersControlEx and reused on later
            // clicks, like the other list views.
            if (m_ItemStockTransfersControlEx == null)
                m_ItemStockTransfersControlEx = new ItemStockTransfersControlEx();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_ItemStockTransfersControlEx);

            m_ItemStockTransfersControlEx.Dock = DockStyle.Fill;
            m_ItemStockTransfersControlEx.RefreshListControl();
        }

        /// <summary>
        /// Stock returns pass four ids: administrator, plus the ids for viewing, modifying and
        /// approving stock returns.
        /// </summary>
        private void mainToolbar_BTN_INVENTORY_RETURNS_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_STOCK_RETURNS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_STOCK_RETURN.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_APPROVE_STOCK_RETURN.PermissionIdPK) != enReturnCode._Ok)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode._ServerErr.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._ServerErr]), null);

                return;
            }
            if (m_ItemStockReturnsControlEx == null)
                m_ItemStockReturnsControlEx = new ItemStockReturnsControlEx();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_ItemStockReturnsControlEx);

            m_ItemStockReturnsControlEx.Dock = DockStyle.Fill;
            // The refresh reloads the returns list every time the view is brought forward.
            m_ItemStockReturnsControlEx.RefreshListControl();
        }

        /// <summary>
        /// Shows the inventory view held in m_ItemStockControl. The branches inventory handler uses
        /// a separate ItemStockInventoryControlEx in m_ItemStockControlEx.
        /// </summary>
        private void mainToolbar_BTN_INVENTORY_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_INVENTORY.PermissionIdPK) != enReturnCode._Ok)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode._ServerErr.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._ServerErr]), null);

                return;
            }
            if (m_ItemStockControl == null)
                m_ItemStockControl = new ItemStockInventoryControl();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_ItemStockControl);

            m_ItemStockControl.Dock = DockStyle.Fill;
            m_ItemStockControl.RefreshListControl();
        }

        /// <summary>
        /// Purchase returns are gated by the same view purchase orders id as purchase orders, not
        /// by a returns-specific id.
        /// </summary>
        private void mainToolbar_BTN_PURCHASERETURNS_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_PURCHASE_ORDERS.PermissionIdPK) != enReturnCode._Ok)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode._ServerErr.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._ServerErr]), null);

                return;
            }
            // The purchase returns list is kept in m_PurchaseReturnsControl, apart from the
            // purchase orders list.
            if (m_PurchaseReturnsControl == null)
                m_PurchaseReturnsControl = new PurchaseReturnsListControl();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_PurchaseReturnsControl);

            m_PurchaseReturnsControl.Dock = DockStyle.Fill;
            m_PurchaseReturnsControl.RefreshListControl();
        }

        /// <summary>
        /// Auto orders also use the administrator and view purchase orders ids.
        /// </summary>
        private void mainToolbar_BTN_AUTO_ORDER_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_PURCHASE_ORDERS.PermissionIdPK) != enReturnCode._Ok)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode._ServerErr.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._ServerErr]), null);

                return;
            }
            if (m_PurchaseAutoOrdersControl == null)
                m_PurchaseAutoOrdersControl = new PurchaseAutoOrdersListControl();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_PurchaseAutoOrdersControl);

            m_PurchaseAutoOrdersControl.Dock = DockStyle.Fill;
            // This control is reloaded through RefreshAutoOrdersListControl, not
            // RefreshListControl, so a change to the other handlers' refresh call does not reach
            // this one.
            m_PurchaseAutoOrdersControl.RefreshAutoOrdersListControl();
        }

        /// <summary>
        /// Inventory audit is gated by the administrator id or the view inventory audit id, and its
        /// control is cached in m_ItemStockAuditControl.
        /// </summary>
        private void mainToolbar_BTN_INVENTORY_AUDIT_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_INVENTORY_AUDIT.PermissionIdPK) != enReturnCode._Ok)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode._ServerErr.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._ServerErr]), null);

                return;
            }
            if (m_ItemStockAuditControl == null)
                m_ItemStockAuditControl = new ItemStockAuditControl();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_ItemStockAuditControl);

            m_ItemStockAuditControl.Dock = DockStyle.Fill;
            m_ItemStockAuditControl.RefreshListControl();
        }

        /// <summary>
        /// Sale orders are gated by view sale orders. The branches sales, branches item sales and
        /// branches restaurant sales handlers reuse the same pair of ids.
        /// </summary>
        private void mainToolbar_BTN_SALES_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SALE_ORDERS.PermissionIdPK) != enReturnCode._Ok)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode._ServerErr.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._ServerErr]), null);

                return;
            }
            // m_SaleOrdersListControl holds a SaleOrdersListControl, a different type from the
            // SaleOrdersListControlEx used for branches.
            if (m_SaleOrdersListControl == null)
                m_SaleOrdersListControl = new SaleOrdersListControl();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_SaleOrdersListControl);

            m_SaleOrdersListControl.Dock = DockStyle.Fill;
            m_SaleOrdersListControl.RefreshListControl();
        }

        /// <summary>
        /// Opens sale returns, cached in m_SaleReturnsControl. The branches sale returns handler
        /// uses m_SaleReturnsControlEx instead.
        /// </summary>
        private void mainToolbar_BTN_SALE_RETURNS_Click(object sender, EventArgs e)
        {
            // Either sales history or returns management is enough to open sale returns.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SALE_ORDERS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_RETURN_SALE_ORDER_ITEM.PermissionIdPK) != enReturnCode._Ok)
            {
                // On denial the panel keeps whatever view was showing before.
                Msg.Err(CLocale.GetTextByName(enReturnCode._ServerErr.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._ServerErr]), null);

                return;
            }
            if (m_SaleReturnsControl == null)
                m_SaleReturnsControl = new SaleOrdersReturnsListControl();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_SaleReturnsControl);

            m_SaleReturnsControl.Dock = DockStyle.Fill;
            m_SaleReturnsControl.RefreshListControl();
        }

        /// <summary>
        /// Branches inventory adds the view office profiles id, so three ids are passed:
        /// administrator, office profiles and inventory.
        /// </summary>
        private void mainToolbar_DD_BTN_BRANCHES_INVENTORY_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_OFFICE_PROFILES.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_INVENTORY.PermissionIdPK) != enReturnCode._Ok)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode._ServerErr.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._ServerErr]), null);

                return;
            }
            // The branch inventory view is an ItemStockInventoryControlEx kept apart from the
            // single inventory view in m_ItemStockControl.
            if (m_ItemStockControlEx == null)
                m_ItemStockControlEx = new ItemStockInventoryControlEx();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_ItemStockControlEx);

            m_ItemStockControlEx.Dock = DockStyle.Fill;
            m_ItemStockControlEx.RefreshListControl();
        }

        /// <summary>
        /// Branches purchases pass exactly the same three ids as branches inventory and show a
        /// PurchaseOrdersListControlEx.
        /// </summary>
        private void mainToolbar_DD_BTN_BRANCHES_PURCHASES_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_OFFICE_PROFILES.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_INVENTORY.PermissionIdPK) != enReturnCode._Ok)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode._ServerErr.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._ServerErr]), null);

                return;
            }
            if (m_PurchaseControlEx == null)
                m_PurchaseControlEx = new PurchaseOrdersListControlEx();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_PurchaseControlEx);

            m_PurchaseControlEx.Dock = DockStyle.Fill;
            // The list is reloaded each time the branches purchases entry is chosen.
            m_PurchaseControlEx.RefreshListControl();
        }

        private void mainToolbar_DD_BTN_BRANCHES_PURCHASE_RETURNS_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Branches sales use the administrator and view sale orders ids and show
        /// SaleOrdersListControlEx, cached in m_SalesControlEx.
        /// </summary>
        private void mainToolbar_DD_BTN_BRANCHES_SALES_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SALE_ORDERS.PermissionIdPK) != enReturnCode._Ok)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode._ServerErr.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._ServerErr]), null);

                return;
            }
            if (m_SalesControlEx == null)
                m_SalesControlEx = new SaleOrdersListControlEx();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_SalesControlEx);

            m_SalesControlEx.Dock = DockStyle.Fill;
            m_SalesControlEx.RefreshListControl();
        }

        /// <summary>
        /// Opens the item-level sales list, gated like branches sales and cached in
        /// m_ItemsSalesListControl.
        /// </summary>
        private void mainToolbar_DD_BTN_BRANCHES_ITEMS_SALES_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SALE_ORDERS.PermissionIdPK) != enReturnCode._Ok)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode._ServerErr.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._ServerErr]), null);

                return;
            }
            if (m_ItemsSalesListControl == null)
                m_ItemsSalesListControl = new ItemsSalesListControl();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_ItemsSalesListControl);

            m_ItemsSalesListControl.Dock = DockStyle.Fill;
            m_ItemsSalesListControl.RefreshListControl();
        }

        /// <summary>
        /// Branch sale returns pass the administrator id and the literal 29 as the second id,
        /// rather than a named POSConstants value. The branch restaurant returns handler passes
        /// that same literal.
        /// </summary>
        private void mainToolbar_DD_BTN_BRANCHES_SALE_RETURNS_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, 29) != enReturnCode._Ok)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode._ServerErr.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._ServerErr]), null);

                return;
            }
            // The branch returns view is a SaleOrdersReturnsListControlEx, separate from the
            // SaleOrdersReturnsListControl behind the sale returns button.
            if (m_SaleReturnsControlEx == null)
                m_SaleReturnsControlEx = new SaleOrdersReturnsListControlEx();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_SaleReturnsControlEx);

            m_SaleReturnsControlEx.Dock = DockStyle.Fill;
            m_SaleReturnsControlEx.RefreshListControl();
        }

        /// <summary>
        /// Branch restaurant sales use the administrator and view sale orders ids and show
        /// RestuOrdersListControlEx, cached in m_RestuSalesControlEx.
        /// </summary>
        private void mainToolbar_DD_BTN_BRANCHES_RESTAURENT_SALES_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SALE_ORDERS.PermissionIdPK) != enReturnCode._Ok)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode._ServerErr.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._ServerErr]), null);

                return;
            }
            if (m_RestuSalesControlEx == null)
                m_RestuSalesControlEx = new RestuOrdersListControlEx();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_RestuSalesControlEx);

            m_RestuSalesControlEx.Dock = DockStyle.Fill;
            m_RestuSalesControlEx.RefreshListControl();
        }

        /// <summary>
        /// Branch restaurant sale returns check the same two ids as branch sale returns, including
        /// the literal 29.
        /// </summary>
        private void mainToolbar_DD_BTN_BRANCHES_RESTAURENT_SALES_RETURNS_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, 29) != enReturnCode._Ok)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode._ServerErr.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._ServerErr]), null);

                return;
            }
            if (m_RestuSaleReturnsControlEx == null)
                m_RestuSaleReturnsControlEx = new RestuOrdersReturnsListControlEx();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_RestuSaleReturnsControlEx);

            m_RestuSaleReturnsControlEx.Dock = DockStyle.Fill;
            // The returns list is reloaded on each visit, as in the other list views.
            m_RestuSaleReturnsControlEx.RefreshListControl();
        }

        /// <summary>
        /// Opens the items list, gated by the administrator or view items id and cached in
        /// m_ItemsControl.
        /// </summary>
        private void mainToolbar_BTN_ITEMS_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ITEMS.PermissionIdPK) != enReturnCode._Ok)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode._ServerErr.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._ServerErr]), null);

                return;
            }
            if (m_ItemsControl == null)
                m_ItemsControl = new ItemsListControl();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_ItemsControl);

            m_ItemsControl.Dock = DockStyle.Fill;
            m_ItemsControl.RefreshListControl();
        }

        /// <summary>
        /// Opens the products list, gated by the administrator or view products id and cached in
        /// m_ProductControl.
        /// </summary>
        private void mainToolbar_BTN_PRODUCTS_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_PRODUCTS.PermissionIdPK) != enReturnCode._Ok)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode._ServerErr.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._ServerErr]), null);

                return;
            }
            if (m_ProductControl == null)
                m_ProductControl = new ProductsListControl();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_ProductControl);

            m_ProductControl.Dock = DockStyle.Fill;
            m_ProductControl.RefreshListControl();
        }

        /// <summary>
        /// Deposit items are gated by view products, not view items, so the products permission
        /// governs both lists.
        /// </summary>
        private void mainToolbar_BTN_ITEMS_DEPOSIT_ITEMS_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_PRODUCTS.PermissionIdPK) != enReturnCode._Ok)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode._ServerErr.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._ServerErr]), null);

                return;
            }
            if (m_DepositItemsControl == null)
                m_DepositItemsControl = new DepositItemsListControl();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_DepositItemsControl);

            m_DepositItemsControl.Dock = DockStyle.Fill;
            m_DepositItemsControl.RefreshListControl();
        }

        /// <summary>
        /// Non-stock items are gated by view items, the same id as the main items list, but they
        /// use a separate ItemsNonStockListControl.
        /// </summary>
        private void mainToolbar_BTN_ITEMS_NON_STOCK_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ITEMS.PermissionIdPK) != enReturnCode._Ok)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode._ServerErr.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._ServerErr]), null);

                return;
            }
            if (m_ItemsNonStockControl == null)
                m_ItemsNonStockControl = new ItemsNonStockListControl();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_ItemsNonStockControl);

            m_ItemsNonStockControl.Dock = DockStyle.Fill;
            m_ItemsNonStockControl.RefreshListControl();
        }

        /// <summary>
        /// Menu designer access passes three ids: administrator, view menu designer and modify menu
        /// designer.
        /// </summary>
        private void mainToolbar_BTN_RESTAURANT_MENU_DESIGNER_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_MENU_DESIGNER.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_MENU_DESIGNER.PermissionIdPK) != enReturnCode._Ok)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode._ServerErr.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._ServerErr]), null);

                return;
            }
            // "Default" is the menu name used whenever the edition check below does not show the
            // dialog.
            string menuName = "Default";
            // Only the Corporate and Head editions reported by CLicenseInfo.INSTANCE get to pick a
            // menu. Every other edition goes straight to the "Default" menu.
            if (CLicenseInfo.INSTANCE.Edition == enEdition.Corporate || CLicenseInfo.INSTANCE.Edition == enEdition.Head)
            {
                // AllowCreatingNew is set before the dialog is shown, and the using block disposes
                // the dialog once MenuName has been copied out.
                using (OpenMenuDialog selectMenuDialog = new OpenMenuDialog { AllowCreatingNew = true })
                {
                    // Any result other than OK, such as cancelling or closing the dialog, returns
                    // before the panel is cleared. The current view stays on screen and no
                    // designer is built.
                    if (selectMenuDialog.ShowDialog(this) != DialogResult.OK)
                        return;
                    menuName = selectMenuDialog.MenuName;
                }
            }

            // Unlike the list handlers, this builds a new designer on every click and overwrites
            // the field. Nothing from the previous designer instance is reused; Clear only removes
            // that earlier instance from the panel.
            m_MenuDesignerControl = new MenuDesignerControl();
            // The menu name is assigned before the control is put on the panel.
            m_MenuDesignerControl.MenuName = menuName;
            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_MenuDesignerControl);

            // Unlike the list views, nothing is refreshed here after docking.
            m_MenuDesignerControl.Dock = DockStyle.Fill;
        }
    }
}
