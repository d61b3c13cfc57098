/*
 * Toolbar click handlers for the main window, each of which puts a screen behind a permission
 * check. After the check passes, the handler either swaps a list or designer control into
 * pnlClientArea or opens a modal dialog. Every handler passes SALE_ORDER_SEARCH plus
 * screen-specific permissions to CheckAnyPermissions. On any result other than OK it shows the
 * localized not-authorized message and returns without touching the panel. Most panel screens are
 * created once, kept in an m_ field of the form and reused on later clicks, so their state
 * survives switching screens. The panel swap order is always clear, add, dock, and list screens
 * then refresh their list.
 */
using System;

using System.Windows.Forms;

using ElteRio.LinkedPOS;
using ElteRio.Windows;
using ElteRio.Common;
using ElteRio.MessagingClient;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;

using ElteRio.Devices;
using ElteRio.LinkedPOS.Exceptions;
using Microsoft.Win32;
using FastReport;
using FastReport.Data;
using FastReport.Export.Image;

namespace ElteRio.LinkedPOS
{
	public partial class AppMainWindow : ElteRio.Windows.ThemedForm
	{
		#region Events process

		/// <summary>
		/// Shows the sale returns list. The steps here repeat in most handlers below: a permission
		/// gate, creation of a cached control on first use, then a swap into pnlClientArea and a
		/// list refresh.
		/// </summary>
		private void mainToolbar_BTN_SALE_RETURNS_Click(object sender, EventArgs e)
		{
			// The handler continues only when the returned code is exactly enReturnCode.OK, so any
			// other code blocks the screen, not just ERR_NOT_AUTHORIZED.
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)enPermission.SALE_ORDER_SEARCH, (ushort)enPermission.SALE_RETURN) != enReturnCode.OK)
			{
				// The message is looked up by the return code's name, with the MsgMap entry for
				// the current language's ISO2 code passed alongside; this window owns the error
				// box.
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NOT_AUTHORIZED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NOT_AUTHORIZED]), this);
				return;
			}

			// Created on first use only. On a later click the same instance, with whatever state
			// it held, is put back in the panel.
			if (m_SaleReturnsControl == null)
			{
				m_SaleReturnsControl = new SaleOrdersReturnsListControl();
			}
			
			// Clearing takes the previous screen out of the panel. Its cached field still holds
			// it, so that screen can be re-added later by its own handler.
			pnlClientArea.Controls.Clear();
			pnlClientArea.Controls.Add(m_SaleReturnsControl);
			// Dock is set after the add, so the control fills the panel and follows its resizes.
			m_SaleReturnsControl.Dock = System.Windows.Forms.DockStyle.Fill;
			// The refresh runs on every visit, including the first, so the list reloads each time
			// the screen is shown, not only when the control is created.
			m_SaleReturnsControl.RefreshListControl();
		}

		/// <summary>
		/// Same steps as the sale returns screen, gated on LAYBY_ORDERS_SEARCH. The property sales
		/// handler uses the identical permission pair.
		/// </summary>
		private void mainToolbar_BTN_LAYBY_SALES_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)enPermission.SALE_ORDER_SEARCH, (ushort)enPermission.LAYBY_ORDERS_SEARCH) != enReturnCode.OK)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NOT_AUTHORIZED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NOT_AUTHORIZED]), this);
				return;
			}

			if (m_SaleOrdersOnLaybyListControl == null)
			{
				// Cached separately from the property sales control, although both use the same
				// permissions.
				m_SaleOrdersOnLaybyListControl = new SaleOrdersOnLaybyListControl();
			}

			pnlClientArea.Controls.Clear();
			pnlClientArea.Controls.Add(m_SaleOrdersOnLaybyListControl);
			m_SaleOrdersOnLaybyListControl.Dock = System.Windows.Forms.DockStyle.Fill;
			m_SaleOrdersOnLaybyListControl.RefreshListControl();
		}

		/// <summary>
		/// Quotations list, allowed through a gate of four permissions covering sale and quotation
		/// search and creation. The quotation options handler below checks the identical set.
		/// </summary>
		private void mainToolbar_BTN_QUOTATIONS_QUOTATIONS_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)enPermission.SALE_ORDER_SEARCH, (ushort)enPermission.QUOTATION_ORDER_SEARCH, (ushort)enPermission.QUOTATION_ORDER_CREATION, (ushort)enPermission.SALE_ORDER_CREATION) != enReturnCode.OK)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NOT_AUTHORIZED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NOT_AUTHORIZED]), this);
				return;
			}

			if (m_QuotationControl == null)
			{
				m_QuotationControl = new QuotationListControl();
			}

			pnlClientArea.Controls.Clear();
			pnlClientArea.Controls.Add(m_QuotationControl);
			m_QuotationControl.Dock = System.Windows.Forms.DockStyle.Fill;
			m_QuotationControl.RefreshListControl();
		}

		/// <summary>
		/// Opens the quotation terminal settings as a modal dialog instead of swapping the panel,
		/// so the current screen stays in place behind it.
		/// </summary>
		private void mainToolbar_BTN_QUOTATIONS_QUOTATION_OPTIONS_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)enPermission.SALE_ORDER_SEARCH, (ushort)enPermission.QUOTATION_ORDER_SEARCH, (ushort)enPermission.QUOTATION_ORDER_CREATION, (ushort)enPermission.SALE_ORDER_CREATION) != enReturnCode.OK)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NOT_AUTHORIZED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NOT_AUTHORIZED]), this);
				return;
			}
			// The using block disposes the dialog once ShowDialog returns, so a new one is built
			// on each click.
			using (var frm = new QuotationTerminalSettings())
			{
				frm.ShowDialog(this.FindForm());
			}
		}

		/// <summary>
		/// Purchase orders list. The same two-permission check also gates purchase returns and my
		/// orders, but each of the three keeps its own cached control.
		/// </summary>
		private void mainToolbar_BTN_PURCHASES_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)enPermission.SALE_ORDER_SEARCH, (ushort)enPermission.PURCHASE_ORDER) != enReturnCode.OK)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NOT_AUTHORIZED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NOT_AUTHORIZED]), this);
				return;
			}

			if (m_PurchaseOrdersListControl == null)
			{
				m_PurchaseOrdersListControl = new PurchaseOrdersListControl();
			}
			
			pnlClientArea.Controls.Clear();
			pnlClientArea.Controls.Add(m_PurchaseOrdersListControl);
			m_PurchaseOrdersListControl.Dock = System.Windows.Forms.DockStyle.Fill;
			m_PurchaseOrdersListControl.RefreshListControl();
		}

		/// <summary>
		/// Inventory transfers, gated on search, creation and registering reception or shipment of
		/// transfers, plus SALE_ORDER_SEARCH.
		/// </summary>
		private void mainToolbar_BTN_INVENTORY_TRANSFERS_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)enPermission.SALE_ORDER_SEARCH, (ushort)enPermission.ITEM_TRANSFER_SEARCH, (ushort)enPermission.ITEM_TRANSFER_CREATION, (ushort)enPermission.ITEM_TRANSFER_REGISTER_RECEPTION, (ushort)enPermission.ITEM_TRANSFER_REGISTER_SHIPMENT) != enReturnCode.OK)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NOT_AUTHORIZED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NOT_AUTHORIZED]), this);
				return;
			}

			if (m_ItemStockTransfersControl == null)
			{
				m_ItemStockTransfersControl = new ItemStockTransfersControl();
			}

			pnlClientArea.Controls.Clear();
			pnlClientArea.Controls.Add(m_ItemStockTransfersControl);
			m_ItemStockTransfersControl.Dock = System.Windows.Forms.DockStyle.Fill;
			m_ItemStockTransfersControl.RefreshListControl();
		}

		/// <summary>
		/// Inventory returns, checked against six permissions, the longest list in this file.
		/// </summary>
		private void mainToolbar_BTN_INVENTORY_RETURNS_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)enPermission.SALE_ORDER_SEARCH, (ushort)enPermission.RETURN_ORDER_SEARCH, (ushort)enPermission.RETURN_ORDER_CREATION, (ushort)enPermission.RETURN_ORDER_REGISTER_RECEPTION, (ushort)enPermission.RETURN_ORDER, (ushort)enPermission.RETURN_ORDER_REGISTER_SHIPMENT) != enReturnCode.OK)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NOT_AUTHORIZED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NOT_AUTHORIZED]), this);
				return;
			}

			if (m_ItemStockReturnsControl == null)
			{
				m_ItemStockReturnsControl = new ItemStockReturnsControl();
			}

			pnlClientArea.Controls.Clear();
			pnlClientArea.Controls.Add(m_ItemStockReturnsControl);
			m_ItemStockReturnsControl.Dock = System.Windows.Forms.DockStyle.Fill;
			m_ItemStockReturnsControl.RefreshListControl();
		}

		/// <summary>
		/// The inventory, audit, transfers and returns screens each have their own field. Moving
		/// between them therefore keeps each one's state separately.
		/// </summary>
		private void mainToolbar_BTN_INVENTORY_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)enPermission.SALE_ORDER_SEARCH, (ushort)enPermission.INVENTORY) != enReturnCode.OK)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NOT_AUTHORIZED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NOT_AUTHORIZED]), this);
				return;
			}
			// Created lazily like the others. The field stays set for the life of the form.
			if (m_ItemStockControl == null)
			{
				m_ItemStockControl = new ItemStockInventoryControl();
			}

			pnlClientArea.Controls.Clear();
			pnlClientArea.Controls.Add(m_ItemStockControl);
			m_ItemStockControl.Dock = System.Windows.Forms.DockStyle.Fill;
			m_ItemStockControl.RefreshListControl();
		}

		/// <summary>
		/// Purchase returns pass the same check as purchases but show a different list control.
		/// </summary>
		private void mainToolbar_BTN_PURCHASERETURNS_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)enPermission.SALE_ORDER_SEARCH, (ushort)enPermission.PURCHASE_ORDER) != enReturnCode.OK)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NOT_AUTHORIZED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NOT_AUTHORIZED]), this);
				return;
			}

			if (m_PurchaseReturnsControl == null)
			{
				m_PurchaseReturnsControl = new PurchaseReturnsListControl();
			}

			pnlClientArea.Controls.Clear();
			pnlClientArea.Controls.Add(m_PurchaseReturnsControl);
			m_PurchaseReturnsControl.Dock = System.Windows.Forms.DockStyle.Fill;
			m_PurchaseReturnsControl.RefreshListControl();
		}

		/// <summary>
		/// Stock audit screen, gated on INVENTORY_AUDIT besides the common search permission.
		/// </summary>
		private void mainToolbar_BTN_INVENTORY_AUDIT_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)enPermission.SALE_ORDER_SEARCH, (ushort)enPermission.INVENTORY_AUDIT) != enReturnCode.OK)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NOT_AUTHORIZED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NOT_AUTHORIZED]), this);
				return;
			}

			if (m_ItemStockAuditControl == null)
			{
				m_ItemStockAuditControl = new ItemStockAuditControl();
			}

			pnlClientArea.Controls.Clear();
			pnlClientArea.Controls.Add(m_ItemStockAuditControl);
			m_ItemStockAuditControl.Dock = System.Windows.Forms.DockStyle.Fill;
			m_ItemStockAuditControl.RefreshListControl();
		}

		/// <summary>
		/// Items and non-stock items both require ITEM. Products and deposit items below both
		/// require STOCK_ITEM.
		/// </summary>
		private void mainToolbar_BTN_ITEMS_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)enPermission.SALE_ORDER_SEARCH, (ushort)enPermission.ITEM) != enReturnCode.OK)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NOT_AUTHORIZED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NOT_AUTHORIZED]), this);
				return;
			}

			if (m_ItemsControl == null)
			{
				m_ItemsControl = new ItemsListControl();
			}

			pnlClientArea.Controls.Clear();
			pnlClientArea.Controls.Add(m_ItemsControl);
			m_ItemsControl.Dock = System.Windows.Forms.DockStyle.Fill;
			m_ItemsControl.RefreshListControl();
		}

		/// <summary>
		/// Products list, sharing the STOCK_ITEM gate with deposit items.
		/// </summary>
		private void mainToolbar_BTN_PRODUCTS_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)enPermission.SALE_ORDER_SEARCH, (ushort)enPermission.STOCK_ITEM) != enReturnCode.OK)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NOT_AUTHORIZED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NOT_AUTHORIZED]), this);
				return;
			}

			if (m_ProductControl == null)
			{
				m_ProductControl = new ProductsListControl();
			}

			pnlClientArea.Controls.Clear();
			pnlClientArea.Controls.Add(m_ProductControl);
			m_ProductControl.Dock = System.Windows.Forms.DockStyle.Fill;
			m_ProductControl.RefreshListControl();
		}

		/// <summary>
		/// Deposit items list, cached in its own field and refreshed on each visit.
		/// </summary>
		private void mainToolbar_BTN_ITEMS_DEPOSIT_ITEMS_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)enPermission.SALE_ORDER_SEARCH, (ushort)enPermission.STOCK_ITEM) != enReturnCode.OK)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NOT_AUTHORIZED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NOT_AUTHORIZED]), this);
				return;
			}

			if (m_DepositItemsControl == null)
			{
				m_DepositItemsControl = new DepositItemsListControl();
			}

			pnlClientArea.Controls.Clear();
			pnlClientArea.Controls.Add(m_DepositItemsControl);
			m_DepositItemsControl.Dock = System.Windows.Forms.DockStyle.Fill;
			m_DepositItemsControl.RefreshListControl();
		}

		/// <summary>
		/// Non-stock items list, using the same check as the items list.
		/// </summary>
		private void mainToolbar_BTN_ITEMS_NON_STOCK_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)enPermission.SALE_ORDER_SEARCH, (ushort)enPermission.ITEM) != enReturnCode.OK)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NOT_AUTHORIZED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NOT_AUTHORIZED]), this);
				return;
			}

			if (m_ItemsNonStockControl == null)
			{
				m_ItemsNonStockControl = new ItemsNonStockListControl();
			}

			pnlClientArea.Controls.Clear();
			pnlClientArea.Controls.Add(m_ItemsNonStockControl);
			m_ItemsNonStockControl.Dock = System.Windows.Forms.DockStyle.Fill;
			m_ItemsNonStockControl.RefreshListControl();
		}

		/// <summary>
		/// My orders list, gated by the same PURCHASE_ORDER check as purchases and purchase
		/// returns.
		/// </summary>
		private void mainToolbar_BTN_MYORDERS_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)enPermission.SALE_ORDER_SEARCH, (ushort)enPermission.PURCHASE_ORDER) != enReturnCode.OK)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NOT_AUTHORIZED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NOT_AUTHORIZED]), this);
				return;
			}

			if (m_MyOrdersControl == null)
			{
				m_MyOrdersControl = new MyOrdersListControl();
			}

			pnlClientArea.Controls.Clear();
			pnlClientArea.Controls.Add(m_MyOrdersControl);
			m_MyOrdersControl.Dock = System.Windows.Forms.DockStyle.Fill;
			m_MyOrdersControl.RefreshListControl();
		}

		/// <summary>
		/// Customer orders list, gated on CUSTOMER_ORDERS_SEARCH.
		/// </summary>
		private void mainToolbar_BTN_CUSTOMERSORDERS_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)enPermission.SALE_ORDER_SEARCH, (ushort)enPermission.CUSTOMER_ORDERS_SEARCH) != enReturnCode.OK)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NOT_AUTHORIZED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NOT_AUTHORIZED]), this);
				return;
			}

			if (m_CustomerOrdersControl == null)
			{
				m_CustomerOrdersControl = new CustomerOrdersListControl();
			}

			pnlClientArea.Controls.Clear();
			pnlClientArea.Controls.Add(m_CustomerOrdersControl);
			m_CustomerOrdersControl.Dock = System.Windows.Forms.DockStyle.Fill;
			m_CustomerOrdersControl.RefreshListControl();
		}

		/// <summary>
		/// Property floor layout. Unlike the list screens, it is only swapped in and docked with no
		/// refresh call, so it shows whatever state it held when last left.
		/// </summary>
		private void mainToolbar_BTN_PROPERTY_FLOOR_LAYOUT_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)enPermission.SALE_ORDER_SEARCH, (ushort)enPermission.PROPERTY_TRANSACTIONS, (ushort)enPermission.PROPERTY_FLOOR_PLAN_SETUP) != enReturnCode.OK)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NOT_AUTHORIZED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NOT_AUTHORIZED]), this);
				return;
			}

			if (m_PropertyFloorPlanControl == null)
			{
				m_PropertyFloorPlanControl = new PropertyFloorPlanControl();
			}

			pnlClientArea.Controls.Clear();
			pnlClientArea.Controls.Add(m_PropertyFloorPlanControl);
			m_PropertyFloorPlanControl.Dock = System.Windows.Forms.DockStyle.Fill;
		}

		/// <summary>
		/// Property front desk opens modally with this window as owner. The panel and its current
		/// screen are left as they were.
		/// </summary>
		private void mainToolbar_BTN_PROPERTY_FRONT_DESK_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)enPermission.SALE_ORDER_SEARCH, (ushort)enPermission.PROPERTY_TRANSACTIONS) != enReturnCode.OK)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NOT_AUTHORIZED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NOT_AUTHORIZED]), this);
				return;
			}

			//form modal
			using (var f = new PropertyFrontDeskWindow())
			{
				// The configured sales desk id is written to the current user before the dialog
				// opens, so the front desk window has it from the start. The assignment is not
				// undone when the dialog closes.
				CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk = CAppConfig.SalesDeskId;
				f.ShowDialog(this);
			}
		}

		/// <summary>
		/// Property sales list, gated on the same pair as layby sales.
		/// </summary>
		private void mainToolbar_BTN_PROPERTY_SALES_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)enPermission.SALE_ORDER_SEARCH, (ushort)enPermission.LAYBY_ORDERS_SEARCH) != enReturnCode.OK)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NOT_AUTHORIZED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NOT_AUTHORIZED]), this);
				return;
			}

			if (m_PropertySalesControl == null)
			{
				m_PropertySalesControl = new PropertySaleOrdersListControl();
			}

			pnlClientArea.Controls.Clear();
			pnlClientArea.Controls.Add(m_PropertySalesControl);
			m_PropertySalesControl.Dock = System.Windows.Forms.DockStyle.Fill;
			m_PropertySalesControl.RefreshListControl();
		}

		/// <summary>
		/// Menu designer, the only panel screen rebuilt on every visit. A new MenuDesignerControl
		/// replaces the field each time instead of reusing the previous one.
		/// </summary>
		private void mainToolbar_BTN_RESTAURANT_MENU_DESIGNER_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)enPermission.SALE_ORDER_SEARCH, (ushort)enPermission.RESTAURANT_MENU_DESIGNER, (ushort)enPermission.RESTAURANT_MENU_SETUP) != enReturnCode.OK)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NOT_AUTHORIZED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NOT_AUTHORIZED]), this);
				return;
			}

			// Editions other than PROFESSIONAL and ULTIMATE skip the dialog and always edit the
			// menu named Default.
			string menu = "Default";
			if ((CLicenseInfo.INSTANCE.Edition == enEdition.PROFESSIONAL) ||
				(CLicenseInfo.INSTANCE.Edition == enEdition.ULTIMATE))
			{
				// The dialog also allows creating a new menu. Cancelling it returns before the
				// panel is cleared, so the screen already shown stays visible.
				using (OpenMenuDialog f = new OpenMenuDialog() { AllowCreatingNew = true })
				{
					if (f.ShowDialog(this) != DialogResult.OK)
					{
						return;
					}
					// The chosen name is read while the dialog still exists, before the using
					// block disposes it.
					menu = f.MenuName;
				}
			}
			// Built here rather than lazily, so each visit starts a fresh designer for the chosen
			// menu.
			m_MenuDesignerControl = new MenuDesignerControl();
			// MenuName is set before the control is added to the panel.
			m_MenuDesignerControl.MenuName = menu;

			pnlClientArea.Controls.Clear();
			pnlClientArea.Controls.Add(m_MenuDesignerControl);
			m_MenuDesignerControl.Dock = System.Windows.Forms.DockStyle.Fill;
		}

		/// <summary>
		/// Restaurant tables layout, cached like the list screens but, like the property floor
		/// layout, with no refresh call.
		/// </summary>
		private void mainToolbar_BTN_RESTAURANT_TABLES_LAYOUT_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)enPermission.SALE_ORDER_SEARCH, (ushort)enPermission.RESTAURANT_FLOOR_SETUP, (ushort)enPermission.RESTAURANT_FLOOR_PLAN_SETUP) != enReturnCode.OK)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NOT_AUTHORIZED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NOT_AUTHORIZED]), this);
				return;
			}

			if (m_FloorDesignerControl == null)
			{
				m_FloorDesignerControl = new RestaurantFloorPlanControl();
			}

			pnlClientArea.Controls.Clear();
			pnlClientArea.Controls.Add(m_FloorDesignerControl);
			m_FloorDesignerControl.Dock = System.Windows.Forms.DockStyle.Fill;
		}

		/// <summary>
		/// Departments need only SALE_ORDER_SEARCH, the one permission every handler in this file
		/// includes.
		/// </summary>
		private void mainToolbar_BTN_RESTAURANT_DEPARTMENTS_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)enPermission.SALE_ORDER_SEARCH) != enReturnCode.OK)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NOT_AUTHORIZED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NOT_AUTHORIZED]), this);
				return;
			}

			if (m_RestaurantDepartmentsControl == null)
			{
				m_RestaurantDepartmentsControl = new RestuDepartmentsControl();
			}

			// Swapped in and docked without a refresh, matching the other designer-style screens.
			pnlClientArea.Controls.Clear();
			pnlClientArea.Controls.Add(m_RestaurantDepartmentsControl);
			m_RestaurantDepartmentsControl.Dock = System.Windows.Forms.DockStyle.Fill;
		}
		#endregion Events process
	}
}
