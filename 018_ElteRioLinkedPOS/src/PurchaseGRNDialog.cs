/*
 * Dialog that creates or edits a GRN linked to an existing purchase order, kept in a grid whose
 * rows carry VMPurchaseOrderItemsPurchased objects in their Tag. The caller sets ObjectMode,
 * PurchaseOrder and, for editing, GRN before the form loads; the Load handler decides whether the
 * grid is editable, builds the columns and fills the rows. Every grid change, whether from the
 * toolbar, a barcode queue drained by a timer, an import or a cell edit, goes through
 * ExtensionMethodsPO helpers and then CalculateTotal, which rewrites the totals on m_GRN and the
 * summary fields. Save writes the GRN through SaveUpdateGRN without changing its status. Approval
 * checks quantities against the purchase order, takes payment, marks it COMPLETED and posts it
 * with PostGRN on a background task.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using ElteRio.Windows;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using System.Threading.Tasks;
using TenTec.Windows.iGridLib;

namespace ElteRio.LinkedPOS
{
	public partial class PurchaseGRNDialog : ThemedForm
	{
		/// <summary>
		/// Column index of the delete image column. Load adds that column first, and only when the
		/// grid is editable; in read-only mode index 0 is the item code column, but CellMouseUp
		/// returns before this index is tested.
		/// </summary>
		public const int CELL_INDEX_DEL = 0;

		/// <summary>
		/// Compared with the int value returned by IsPurchaseOrderOpen for the GRN in EDIT mode;
		/// only a match makes an existing GRN editable.
		/// </summary>
		private const int PURCHASE_ORDER_OPEN_DRAFT = 129;

		/// <summary>
		/// Static, so the filters and selected filter from the item and supplier lookups are shared
		/// by every instance of this dialog and reopen with the last choice; they start null.
		/// </summary>
		static private List<CFilter> m_ItemsFilters;
		static private CSelectedFilter m_ItemsSelectedFilter;
		static private List<CFilter> m_SuppliersFilters;
		static private CSelectedFilter m_SuppliersSelectedFilter;

		/// <summary>
		/// Supplier id and name taken from the purchase order (ADD) or the GRN (EDIT) at load; the
		/// id is passed to QuickItemListDialog. A supplier picked later through the browse field
		/// updates only fldSupplier, not these fields.
		/// </summary>
		private string m_SupplierAccountIdFK;
		private string m_SupplierAccountName;
		/// <summary>
		/// Defaults to ADD and must be set before the form loads, because Load branches on it; a
		/// successful Save switches it to EDIT.
		/// </summary>
		private enObjectMode m_ObjectMode = enObjectMode.ADD;
		public enObjectMode ObjectMode
		{
			get { return m_ObjectMode; }
			set { m_ObjectMode = value; }
		}

		/// <summary>
		/// Source purchase order. It must be set before Load in both modes, because its id is used
		/// to fetch order lines and the quantities already received on GRNs.
		/// </summary>
		private VMPurchaseOrders m_PurchaseOrder = null;
		public VMPurchaseOrders PurchaseOrder
		{
			get { return m_PurchaseOrder; }
			set { m_PurchaseOrder = value; }
		}
		/// <summary>
		/// The GRN being built or edited. In ADD mode Load replaces it with a new object; in EDIT
		/// mode the caller must supply it. CalculateTotal, Save, Print and approval all write to
		/// it.
		/// </summary>
		private VMPurchaseOrders m_GRN = null;
		public VMPurchaseOrders GRN
		{
			get { return m_GRN; }
			set { m_GRN = value; }
		}

		/// <summary>
		/// Set only in ADD mode when LinkedItemDeptSecCatSubCat is on and the order has lines. Keys
		/// and values are both item ids, matched case-insensitively, and the map is handed to
		/// QuickItemListDialog; otherwise it stays null.
		/// </summary>
		private Dictionary<string, string> m_LimitedItemsList = null;

		/// <summary>
		/// SetLayout runs before InitializeComponent. The image list holds one 24x24 delete icon at
		/// index 0, which the delete image column draws.
		/// </summary>
		public PurchaseGRNDialog()
		{
			CLocale.SetLayout(this);
			InitializeComponent();

			ImageList imgList = new ImageList();
			imgList.ImageSize = new Size(24, 24);
			imgList.Images.Add(ElteRio.LinkedPOS.Properties.Resources.delete2_24x24);

			GridGRNItems.ImageList = imgList;

			// Field initializers have already created the timer in the enabled state, so ticks
			// every 250 ms start as soon as this handler is attached.
			timerAddItem.Tick += new EventHandler(timerAddItems_Tick);
		}

		/// <summary>
		/// Holds lookup text typed into txtItemLookup. The KeyDown handler only enqueues;
		/// timerAddItems_Tick does the lookup and the grid insert.
		/// </summary>
		Queue<string> ItemsQueue = new Queue<string>();
		System.Windows.Forms.Timer timerAddItem = new System.Windows.Forms.Timer() { Enabled = true, Interval = 250 };

		/// <summary>
		/// Starts true, so the grid stays read-only unless Load finds ADD mode or an editable
		/// draft. It sets column ReadOnly flags, the delete column, row removal and Save
		/// enablement.
		/// </summary>
		bool m_IsReadOnly = true;
		/// <summary>
		/// Maps each line object to its grid row; it is passed to every ExtensionMethodsPO call
		/// that adds, updates or removes rows.
		/// </summary>
		Dictionary<VMPurchaseOrderItemsPurchased, iGRow> m_PurchaseOrderItemRowMap = new Dictionary<VMPurchaseOrderItemsPurchased, iGRow>();
		/// <summary>
		/// Purchase order lines keyed by item id, case-insensitively. Approval uses them as the
		/// per-item quantity ceiling and as the template for the saved line. In ADD mode without
		/// LinkedItemDeptSecCatSubCat each entry is the same object whose PurchasedQuantity Load
		/// then reduces; in EDIT mode entries are the order lines as fetched.
		/// </summary>
		Dictionary<string, VMPurchaseOrderItemsPurchased> m_PurchaseOrderItemsMasterList = new Dictionary<string, VMPurchaseOrderItemsPurchased>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// Starts true and is set again by every CalculateTotal; only a successful Save clears it,
		/// and Print refuses a dirty draft.
		/// </summary>
		bool m_IsDirty = true;

		/// <summary>
		/// Order matters: the editable state is decided before any column is added, because several
		/// column ReadOnly flags read m_IsReadOnly at creation time.
		/// </summary>
		private void PurchaseGRNDialog_Load(object sender, EventArgs e)
		{
			if (DesignMode)
			{
				return;
			}

			// Captions in the designer hold resource keys; each is replaced by its localized text,
			// and toolbar items get the same text as their tooltip.
			this.Text = CLocale.GetTextByName(lblHeading.Text);

			this.btnAddItems.Text = this.btnAddItems.ToolTipText = CLocale.GetTextByName(this.btnAddItems.Text);
			this.ddImportExport.Text = this.ddImportExport.ToolTipText = CLocale.GetTextByName(this.ddImportExport.Text);
			this.btnImportItems.Text = this.btnImportItems.ToolTipText = CLocale.GetTextByName(this.btnImportItems.Text);

			this.btnOptions.Text = this.btnOptions.ToolTipText = CLocale.GetTextByName(this.btnOptions.Text);
			this.btnOptions_PrintGrid.Text = this.btnOptions_PrintGrid.ToolTipText = CLocale.GetTextByName(this.btnOptions_PrintGrid.Text);
			this.btnOptions_ExportToExcel.Text = this.btnOptions_ExportToExcel.ToolTipText = CLocale.GetTextByName(this.btnOptions_ExportToExcel.Text);

			// In ADD mode the grid is always editable; the delete column is added here so it lands
			// at CELL_INDEX_DEL.
			if (m_ObjectMode == enObjectMode.ADD)
			{
				m_IsReadOnly = false;
				GridGRNItems.AddImageColumn("DeleteRecord", System.Windows.Forms.Cursors.Hand, false);
			}
			else if (m_ObjectMode == enObjectMode.EDIT)
			{
				// EDIT mode needs m_GRN set by the caller, since its id is read here.
				if ((int)CClientContext.Current.LinkedPOS.IsPurchaseOrderOpen(m_GRN.PurchaseOrderIdPK) == PURCHASE_ORDER_OPEN_DRAFT)
				{
					m_IsReadOnly = false;
					GridGRNItems.AddImageColumn("DeleteRecord", System.Windows.Forms.Cursors.Hand, false);
				}
			}

			GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_CODE"), Key = "ItemCode", DataPropertyName = "ItemCode", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
			GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_INTL_ITEM_CODE"), Key = "InternationalItemCode", DataPropertyName = "InternationalItemCode", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
			GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_INT_ITEM_CODE"), Key = "InternalItemCode", DataPropertyName = "InternalItemCode", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
			GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_NAME"), Key = "ItemName", DataPropertyName = "ItemName", Width = 200, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
			GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_DESCRIPTION"), Key = "ItemDescription", DataPropertyName = "ItemDescription", Width = 0, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
			GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_UOM"), Key = "UnitOfMeasureName", DataPropertyName = "UnitOfMeasureName", Width = 0, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });

			// With LinkedItemDeptSecCatSubCat on, the unit price is always read-only; otherwise it
			// follows m_IsReadOnly. The format is "0." followed by DigitsAfterDecimalInAmount
			// zeros, so 2 digits gives "0.00".
			if (CRuntimeSettings.LinkedItemDeptSecCatSubCat == true)
			{
				GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_UNIT_PRICE"), Key = "PricePerUnit", DataPropertyName = "PricePerUnit", Width = 100, TextAlignment = iGContentAlignment.MiddleRight, ReadOnly = true,
					DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0'), ApplyToAllCellsButton = true });
			}
			else
			{
				GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_UNIT_PRICE"), Key = "PricePerUnit", DataPropertyName = "PricePerUnit", Width = 100, TextAlignment = iGContentAlignment.MiddleRight, ReadOnly = m_IsReadOnly,
					DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0'), ApplyToAllCellsButton = true });
			}
			// Check column bound to IsPriceInclusiveTaxes; GridGRNItems_OnCellCheckStateChanged
			// reads this cell's value as a boolean.
			GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_TAX_INCL"), Key = "IsPriceInclusiveTaxes", DataPropertyName = "IsPriceInclusiveTaxes", Width = 100, TextAlignment = iGContentAlignment.MiddleCenter, ReadOnly = m_IsReadOnly, ColType = iGCellType.Check });

			GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_UNIT_TAX"), Key = "PriceTaxAmount", DataPropertyName = "PriceTaxAmount", Width = 100, TextAlignment = iGContentAlignment.MiddleRight, ReadOnly = true,
				DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0') });
			GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_UNIT_NET_PRICE"), Key = "PriceNetPerUnit", DataPropertyName = "PriceNetPerUnit", Width = 100, TextAlignment = iGContentAlignment.MiddleRight, ReadOnly = true,
				DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0') });

			// The only editable quantity column; its Sum summary totals the grid, and it is
			// formatted with DigitsAfterDecimalInQuantity rather than the amount digits.
			GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_PURCHASED_QUANTITY"), Key = "PurchasedQuantity", DataPropertyName = "PurchasedQuantity", Width = 100, TextAlignment = iGContentAlignment.MiddleRight, ReadOnly = m_IsReadOnly,
				DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInQuantity, '0'), ApplyToAllCellsButton = true, Summary = iGAggregateFunction.Sum });

			GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_SUB_TOTAL"), Key = "ItemSubTotal", DataPropertyName = "ItemSubTotal", Width = 100, TextAlignment = iGContentAlignment.MiddleRight, ReadOnly = true,
				DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0') });
			GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_ITEM_TAXABLE_SUBTOTAL"), Key = "ItemTaxableSubTotal", DataPropertyName = "ItemTaxableSubTotal", Width = 100, TextAlignment = iGContentAlignment.MiddleRight, ReadOnly = true,
				DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0') });
			GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_TAX_VAT"), Key = "ItemTotalTax", DataPropertyName = "ItemTotalTax", Width = 100, TextAlignment = iGContentAlignment.MiddleRight, ReadOnly = true,
				DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0') });
			GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_ITEM_TOTAL"), Key = "ItemTotal", DataPropertyName = "ItemTotal", Width = 100, TextAlignment = iGContentAlignment.MiddleRight, ReadOnly = true,
				DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0') });

			// Expiry date is editable along with the grid; approval copies it from the row onto
			// the saved line.
			GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_EXPIRY_DATE"), Key = "ExpiryDate", DataPropertyName = "ExpiryDate", Width = 100, TextAlignment = iGContentAlignment.MiddleRight, ReadOnly = m_IsReadOnly, ContentType = enGridColumnContentType.DateTime });

			GridGRNItems.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_RACK"), Key = "ItemRack", DataPropertyName = "ItemRack", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });

			// ADD mode starts a new GRN from the purchase order; EDIT mode loads an existing one.
			if (m_ObjectMode == enObjectMode.ADD)
			{
				this.btnPurchaseReturn.Enabled = false;

				int newId = 0;
				CClientContext.Current.LinkedPOS.GetTemporaryNextPurchaseOrderId(ref newId);
				this.fldOrderNumber._Value = newId.ToString();

				// A new GRN gets a temporary number from GetTemporaryNextPurchaseOrderId, a GUID
				// id, DRAFT status and EntrySourceId pointing at the purchase order; the lines
				// below set the id again to a second new GUID and repeat the type and source
				// fields.
				m_GRN = new VMPurchaseOrders()
				{
					Action = enAction.None,
					PurchaseOrderStatusIdFK = (int)enPurchaseOrderStatus.DRAFT,
					PurchaseOrderIdPK = Guid.NewGuid().ToString(),
					OrderTypeIdFK = (int)enOrderType.GRN,
					EntrySourceTypeId = (int)enEntrySourceType.PurchaseOrder,
					EntrySourceId = m_PurchaseOrder.PurchaseOrderIdPK,
					PurchaseOrderNumber = fldOrderNumber._Value,
				};

				m_GRN.PurchaseOrderIdPK = Guid.NewGuid().ToString();

				m_GRN.OrderTypeIdFK = (int)enOrderType.GRN;
				m_GRN.EntrySourceTypeId = (int)enEntrySourceType.PurchaseOrder;
				m_GRN.EntrySourceId = m_PurchaseOrder.PurchaseOrderIdPK;

				// Supplier comes from the purchase order; the browse field is read-only, so Save
				// and approval use this id unless the browse dialog changes it.
				this.fldSupplier._ValueId = m_SupplierAccountIdFK = m_PurchaseOrder.PurchasedFromAccountIdFK;
				this.fldSupplier._Value = m_SupplierAccountName = m_PurchaseOrder.PurchasedFromAccountName;

				// Approval stays off until CalculateTotal finds a DRAFT with a positive subtotal.
				this.btnApprovedAndUpdateStock.Enabled = false;

				VMPurchaseOrderItemsPurchased item = null;
				// With LinkedItemDeptSecCatSubCat on, the order lines are not put in the grid;
				// they only get new line ids and fill m_LimitedItemsList, which is passed to
				// QuickItemListDialog.
				if (CRuntimeSettings.LinkedItemDeptSecCatSubCat == true)
				{
					CClientContext.Current.LinkedPOS.GetPuchaseOrderItems(m_PurchaseOrder.PurchaseOrderIdPK, ref m_PurchaseOrder.OrderItems);

					int itemsCount = m_PurchaseOrder.OrderItems.Count;
					if (itemsCount > 0)
					{
						// Created only when there are lines, so for an empty order it stays null.
						m_LimitedItemsList = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
					}

					for (int index = 0; index < itemsCount; ++index)
					{
						item = m_PurchaseOrder.OrderItems[index];
						// Each line gets a new GUID so the GRN line has its own id, not the
						// purchase order line's.
						item.PurchaseOrderItemIdPK = Guid.NewGuid().ToString();
						m_LimitedItemsList[item.ItemIdFK] = item.ItemIdFK;
					}
				}
				else
				{
					CClientContext.Current.LinkedPOS.GetPuchaseOrderItems(m_PurchaseOrder.PurchaseOrderIdPK, ref m_PurchaseOrder.OrderItems);
					int itemsCount = m_PurchaseOrder.OrderItems.Count;

					// BeginUpdate and EndUpdate bracket the loop so the grid redraws once.
					GridGRNItems.BeginUpdate();
					for (int index = 0; index < itemsCount; ++index)
					{
						item = m_PurchaseOrder.OrderItems[index];
						item.PurchaseOrderItemIdPK = Guid.NewGuid().ToString();
						// Stored before the quantity is reduced, but the dictionary holds the same
						// object, so this entry ends up with the remaining quantity.
						m_PurchaseOrderItemsMasterList[item.ItemIdFK] = item;

						//Edit - 25-11-2018 Fix case 500135 - This code will now subtract the purchased quantity from GRN and creates new grn items
						//which are less then the purchased items.  However, if the user wants to make a linked po again then this will also be cumulative
						//already purchased quantity

						decimal itemGRNReceiptQty = 0;
						CClientContext.Current.LinkedPOS.GetItemReceivedGRNQuantity(PurchaseOrder.PurchaseOrderIdPK, item.ItemIdFK, ref itemGRNReceiptQty);

						// Shows only what is still to be received: ordered 10 with 4 already
						// received on GRNs for this order gives 6. If more was received than
						// ordered, the result is negative.
						item.PurchasedQuantity = item.PurchasedQuantity - (itemGRNReceiptQty);
						//Edit - 25-11-2018 Fix case 500135 - This code will now subtract the purchased quantity from GRN and creates new grn items
						//which are less then the purchased items.  However, if the user wants to make a linked po again then this will also be cumulative
						//already purchased quantity
						ExtensionMethodsPO.ProcessPurchaseOrderItem(item);
						// The line is processed first and then added as a new row; the check-state
						// handler passes the existing row in this last argument instead of null.
						ExtensionMethodsPO.AddUpdatePurchaseOrderItem(GridGRNItems, item, m_PurchaseOrderItemRowMap, m_IsReadOnly, null);
					}
					GridGRNItems.EndUpdate();

					// In this branch Save is enabled at once; in the other branch it waits for
					// CalculateTotal at the end of Load.
					this.btnSave.Enabled = !m_IsReadOnly;
				}
			}
			else if (m_ObjectMode == enObjectMode.EDIT)
			{
				// Without a GRN there is nothing to edit; Load stops here, so columns exist but no
				// filters, totals or saved form properties are applied.
				if (m_GRN == null)
				{
					Msg.Err(CLocale.GetTextByName("INVALID_PURCHASE_ORDER", "Invalid GRN Order"));
					return;
				}
				m_GRN.Action = enAction.Update;

				// Approval and Save depend on status; later assignments in this block, and
				// CalculateTotal when the grid is editable, set these buttons again.
				this.btnApprovedAndUpdateStock.Enabled = (m_GRN.PurchaseOrderStatusIdFK == (int)enPurchaseOrderStatus.DRAFT) && (m_GRN.GrandTotal > 0);
				this.btnSave.Enabled = (m_GRN.PurchaseOrderStatusIdFK == (int)enPurchaseOrderStatus.DRAFT);
				// Returns are offered only for a COMPLETED GRN.
				this.btnPurchaseReturn.Enabled = (m_GRN.PurchaseOrderStatusIdFK == (int)enPurchaseOrderStatus.COMPLETED);
				m_GRN.Action = enAction.Update;

				// The stored totals are shown first; when the grid is editable, CalculateTotal
				// recomputes them from the rows at the end of Load.
				this.fldOrderNumber._Value = m_GRN.PurchaseOrderNumber;
				this.fldReferenceNumber._Value = m_GRN.ReferenceNumber;
				this.fldSupplier._ValueId = m_SupplierAccountIdFK = m_GRN.PurchasedFromAccountIdFK;
				this.fldSupplier._Value = m_SupplierAccountName = m_GRN.PurchasedFromAccountName;
				fldTotalQuantity._Value = m_GRN.PurchasedQuantity;
				fldSubTotal._Value = m_GRN.GrandSubTotal;
				fldTaxOrTax._Value = m_GRN.GrandTaxAmount;
				fldGrandTotal._Value = m_GRN.GrandTotal;
				// Header edits and the item-changing tools are allowed only for a GRN-type order
				// in DRAFT status.
				this.fldReferenceNumber._ReadOnly = ((m_GRN.OrderTypeIdFK == (int)enOrderType.GRN) && (m_GRN.PurchaseOrderStatusIdFK != (int)enPurchaseOrderStatus.DRAFT));
				this.btnAddItems.Enabled = ((m_GRN.OrderTypeIdFK == (int)enOrderType.GRN) && (m_GRN.PurchaseOrderStatusIdFK == (int)enPurchaseOrderStatus.DRAFT));
				this.ddImportExport.Enabled = ((m_GRN.OrderTypeIdFK == (int)enOrderType.GRN) && (m_GRN.PurchaseOrderStatusIdFK == (int)enPurchaseOrderStatus.DRAFT));
				this.btnImportItems.Enabled = ((m_GRN.OrderTypeIdFK == (int)enOrderType.GRN) && (m_GRN.PurchaseOrderStatusIdFK == (int)enPurchaseOrderStatus.DRAFT));
				this.btnSave.Enabled = ((m_GRN.OrderTypeIdFK == (int)enOrderType.GRN) && (m_GRN.PurchaseOrderStatusIdFK == (int)enPurchaseOrderStatus.DRAFT));
				this.btnApprovedAndUpdateStock.Enabled = ((m_GRN.OrderTypeIdFK == (int)enOrderType.GRN) && (m_GRN.PurchaseOrderStatusIdFK == (int)enPurchaseOrderStatus.DRAFT));
				this.txtItemLookup.Enabled = ((m_GRN.OrderTypeIdFK == (int)enOrderType.GRN) && (m_GRN.PurchaseOrderStatusIdFK == (int)enPurchaseOrderStatus.DRAFT));

				// The purchase order lines become the master list that approval uses as the
				// per-item ceiling; here they keep their ordered quantities, not the remaining
				// ones.
				CClientContext.Current.LinkedPOS.GetPuchaseOrderItems(m_PurchaseOrder.PurchaseOrderIdPK, ref m_PurchaseOrder.OrderItems);

				int itemCount = m_PurchaseOrder.OrderItems.Count;
				for (int index = 0; index < itemCount; ++index)
				{
					m_PurchaseOrderItemsMasterList[m_PurchaseOrder.OrderItems[index].ItemIdFK] = m_PurchaseOrder.OrderItems[index];
				}

				// The GRN's own saved lines fill the grid.
				CClientContext.Current.LinkedPOS.GetPuchaseOrderItems(m_GRN.PurchaseOrderIdPK, ref m_GRN.OrderItems);

				VMPurchaseOrderItemsPurchased item = null;
				itemCount = m_GRN.OrderItems.Count;
				GridGRNItems.BeginUpdate();
				for (int index = 0; index < itemCount; ++index)
				{
					item = m_GRN.OrderItems[index];
					// For an editable draft, each line's price fields are reset from
					// EditedPricePerUnit, the inclusive-tax tick is derived from the item's
					// PriceInclusiveTaxes (AdjustPrice or BothInclusiveExclusive), and
					// ProcessPurchaseOrderItem recomputes the line; read-only lines keep their
					// stored values.
					if (!m_IsReadOnly)
					{
						item.IsPriceInclusiveTaxes = (item.PriceInclusiveTaxes == (int)enPriceInclusiveTaxes.AdjustPrice)
							|| (item.PriceInclusiveTaxes == (int)enPriceInclusiveTaxes.BothInclusiveExclusive);

						item.PricePerUnit = item.EditedPricePerUnit;

						item.PriceDiscountAmount = 0.0m;

						item.PriceTaxableAmount = item.EditedPricePerUnit;

						item.PriceTaxAmount = 0.0m;
						item.PriceNetPerUnit = System.Decimal.Zero;

						ExtensionMethodsPO.ProcessPurchaseOrderItem(item);
					}

					ExtensionMethodsPO.AddUpdatePurchaseOrderItem(GridGRNItems, item, m_PurchaseOrderItemRowMap, m_IsReadOnly, null);

				}
				GridGRNItems.EndUpdate();
			}

			// Filters are added after all columns and rows exist.
			GridGRNItems.AddFilters();
			if (m_IsReadOnly == false)
			{
				// Totals are recalculated only when editable. This also sets m_IsDirty, so an
				// editable GRN must be saved before printing even if nothing changed.
				CalculateTotal();
			}

			// Restores saved form properties; FormClosing saves them back.
			FormsManager.ApplyFormProperties(GetType(), this);
		}

		private void PurchaseGRNDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			FormsManager.SaveFormProperties(GetType(), this);
		}

		/// <summary>
		/// Opens the supplier lookup seeded with the static filters. On OK the filters are kept for
		/// the next lookup, and the chosen account's name and id go into fldSupplier, which Save
		/// and approval read.
		/// </summary>
		private void fldSupplier__OnBrowseClick(BrowseField _Field)
		{
			if (_Field != null)
			{
				using (AllSupplierLookupDialog lookup = new AllSupplierLookupDialog()
				{
					_Filters = m_SuppliersFilters,
					_SelectedFilter = m_SuppliersSelectedFilter
				})
				{
					if (lookup.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
					{
						m_SuppliersFilters = lookup._Filters;
						m_SuppliersSelectedFilter = lookup._SelectedFilter;

						this.fldSupplier._Value = lookup.Account.AccountName;
						this.fldSupplier._ValueId = lookup.Account.AccountIdPK;
					}
				}
			}
		}

		/// <summary>
		/// Both summary handlers keep the grand total equal to subtotal plus tax; for example,
		/// 100.00 and 16.00 give 116.00.
		/// </summary>
		private void fldSubTotal__OnValueChanged(object _NumericBox, decimal _NewValue)
		{
			this.fldGrandTotal._Value = this.fldSubTotal._Value + this.fldTaxOrTax._Value;
		}

		private void fldTaxOrTax__OnValueChanged(object _NumericBox, decimal _NewValue)
		{
			this.fldGrandTotal._Value = this.fldSubTotal._Value + this.fldTaxOrTax._Value;
		}
		/// <summary>
		/// Enter queues the typed text and clears the box so scanning can go on; the lookup happens
		/// on the next timer tick.
		/// </summary>
		private void txtItemLookup_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				ItemsQueue.Enqueue(txtItemLookup.Text);
				txtItemLookup.Text = "";
				txtItemLookup.Focus();
			}
		}

		/// <summary>
		/// Drains the whole queue on each tick. Text is trimmed, blank entries are skipped, and an
		/// item is looked up first by code, then by name; if neither matches, an error names the
		/// text.
		/// </summary>
		private void timerAddItems_Tick(object sender, EventArgs e)
		{
			VMItem item = null;
			string barCode = string.Empty;

			while (ItemsQueue.Count > 0)
			{
				barCode = ItemsQueue.Dequeue();

				barCode = barCode.Trim();

				item = null;

				if (!string.IsNullOrWhiteSpace(barCode))
				{
					if (CClientContext.Current.LinkedPOS.Cache.GetSellableItemsByCode(barCode) != null)
					{
						item = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsByCode(barCode);
					}
					else if (CClientContext.Current.LinkedPOS.Cache.GetSellableItemsByName(barCode) != null)
					{
						item = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsByName(barCode);
					}

					if (item != null)
					{
						List<VMItem> m_SelectedItemsList = new List<VMItem>();
						// The item is replaced by what CValueIjector.InjectFrom returns for a new
						// VMItem, and that object receives the quantity below.
						m_SelectedItemsList.Add(item = CValueIjector.InjectFrom<VMItem>(new VMItem(), item));


						// Default purchase quantity wins when positive; otherwise the default
						// selling quantity is used, so 0 and 1 give 1.
						item.PurchasedQuantity = item.DefaultPurchaseQuantity > 0 ? item.DefaultPurchaseQuantity : item.DefaultSellingQuantity;

						ExtensionMethodsPO.AddItemsToPurchaseOrder(GridGRNItems, m_PurchaseOrderItemRowMap, m_SelectedItemsList, m_IsReadOnly);

						// Totals are recalculated after each found item, not once per tick.
						CalculateTotal();
					}

					else
					{
						Msg.Err(string.Format("{0} not found.",barCode));
					}
				}
			}
		}

		/// <summary>
		/// In the Mart edition, a cancelled or empty pick returns early; in the other branch a
		/// cancel passes an empty list on to AddItemsToPurchaseOrder.
		/// </summary>
		private void btnAddItems_Click(object sender, EventArgs e)
		{
			List<VMItem> m_SelectedItemsList = new List<VMItem>();
			// The Mart edition opens QuickItemListDialog pre-filled with the items already in the
			// grid, each carrying its grid quantity in Quantity, and gives it the supplier id and
			// m_LimitedItemsList.
			if (CLicenseInfo.INSTANCE.Edition == enEdition.Mart)
			{
				VMItem itemDetails = null;

				VMPurchaseOrderItemsPurchased itemInGrid = null;
				foreach (iGRow row in GridGRNItems.Rows)
				{
					itemInGrid = row.Tag as VMPurchaseOrderItemsPurchased;
					if (itemInGrid != null)
					{
						if (!string.IsNullOrWhiteSpace(itemInGrid.ItemIdFK))
						{
							// Rows whose item is not found in the sellable cache are left out of
							// the pre-filled list.
							itemDetails = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsById(itemInGrid.ItemIdFK);
							if (itemDetails != null)
							{
								itemDetails = CValueIjector.InjectFrom<VMItem>(new VMItem(), itemDetails);

								itemDetails.Quantity = itemInGrid.PurchasedQuantity;

								m_SelectedItemsList.Add(itemDetails);
							}
						}
					}
				}

				QuickItemListDialog lookup = new QuickItemListDialog()
				{
					_SupplierAccountIDFK = m_SupplierAccountIdFK,
					_SelectedItemsList = m_SelectedItemsList,
					_LimitedItemsList = m_LimitedItemsList
				};

				using (lookup)
				{
					if (lookup.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
					{
						return;
					}

					if (lookup._SelectedItemsList == null || (lookup._SelectedItemsList.Count == 0))
					{
						return;
					}

					m_SelectedItemsList = lookup._SelectedItemsList;
					if (m_SelectedItemsList.Count > 0)
					{
						int msCount = m_SelectedItemsList.Count;
						for (int index = 0; index < msCount; ++index)
						{
							// The quick list returns quantities in Quantity; they are copied into
							// PurchasedQuantity, the field the barcode path also sets.
							m_SelectedItemsList[index].PurchasedQuantity = m_SelectedItemsList[index].Quantity;
						}
					}
				}
			}
			else
			{
				// Other editions use the general lookup with multiple selection and new-item
				// creation, limited to base items; filters are kept in the static fields only on
				// OK.
				ItemLookupDialog lookup = new ItemLookupDialog()
				{
					_Filters = m_ItemsFilters,
					_SelectedFilter = m_ItemsSelectedFilter,
					_AllowMultipleRowSection = true,
					_AllowAddingNewItem = true,
					_ItemType = enItemType.BaseItem
				};

				using (lookup)
				{
					if (lookup.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
					{
						m_ItemsFilters = lookup._Filters;
						m_ItemsSelectedFilter = lookup._SelectedFilter;

						m_SelectedItemsList = lookup._SelectedItemsList;
					}
				}
			}

			ExtensionMethodsPO.AddItemsToPurchaseOrder(GridGRNItems, m_PurchaseOrderItemRowMap, m_SelectedItemsList, m_IsReadOnly);

			CalculateTotal();
		}

		/// <summary>
		/// A two-step import: the first dialog picks source type, file and matching options, then a
		/// dialog for that type reads the file into a list of items.
		/// </summary>
		private void btnImportItems_Click(object sender, EventArgs e)
		{
			string selectedSourceType = "";
			string selectedFileName = "";
			bool findItemByItemCode = false;
			bool findItemByItemName = false;
			bool incItemsWithZeroQuantity = false;
			bool mergeRepeatedItems = false;

			using (ImportPurchaseOrderItemsStep1Dialog dialog = new ImportPurchaseOrderItemsStep1Dialog())
			{
				if (dialog.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
				{
					return;
				}

				selectedSourceType = dialog.SelectedSourceType;

				selectedFileName = dialog.SelectedFileName;

				findItemByItemCode = dialog.FindItemByItemCode;

				findItemByItemName = dialog.FindItemByItemName;

				incItemsWithZeroQuantity = dialog.IncludeItemsWithZeroQuantity;

				mergeRepeatedItems = dialog.MergeRepeatedItems;
			}

			#region Import the Source File

			List<VMItem> itemsList = null;
			// A missing file, or a source type other than CSV_FILE, TEXT_FILE or EXCEL_SHEET
			// (compared case-insensitively), leaves itemsList null. The source dialog's result is
			// not checked; whatever _ItemsList holds is used.
			if (File.Exists(selectedFileName))
			{
				if (string.Compare(selectedSourceType, "CSV_FILE", true) == 0)
				{
					using (ImportPurchaseOrderItemsFromCSVFileDialog dialog = new ImportPurchaseOrderItemsFromCSVFileDialog()
					{
						SelectedSourceType = selectedSourceType,
						SelectedFileName = selectedFileName,
						FindItemByItemCode = findItemByItemCode,
						FindItemByItemName = findItemByItemName,
						IncludeItemsWithZeroQuantity = incItemsWithZeroQuantity,
						MergeRepeatedItems = mergeRepeatedItems
					})
					{
						dialog.ShowDialog(this);
						itemsList = dialog._ItemsList;
					}
				}
				else if (string.Compare(selectedSourceType, "TEXT_FILE", true) == 0)
				{
					using (ImportPurchaseOrderItemsFromTextFileDialog dialog = new ImportPurchaseOrderItemsFromTextFileDialog()
					{
						SelectedSourceType = selectedSourceType,
						SelectedFileName = selectedFileName,
						FindItemByItemCode = findItemByItemCode,
						FindItemByItemName = findItemByItemName,
						IncludeItemsWithZeroQuantity = incItemsWithZeroQuantity,
						MergeRepeatedItems = mergeRepeatedItems
					})
					{
						dialog.ShowDialog(this);
						itemsList = dialog._ItemsList;
					}
				}
				else if (string.Compare(selectedSourceType, "EXCEL_SHEET", true) == 0)
				{
					using (ImportPurchaseOrderItemsFromExcelSheetDialog dialog = new ImportPurchaseOrderItemsFromExcelSheetDialog()
					{
						SelectedSourceType = selectedSourceType,
						SelectedFileName = selectedFileName,
						FindItemByItemCode = findItemByItemCode,
						FindItemByItemName = findItemByItemName,
						IncludeItemsWithZeroQuantity = incItemsWithZeroQuantity,
						MergeRepeatedItems = mergeRepeatedItems
					})
					{
						dialog.ShowDialog(this);
						itemsList = dialog._ItemsList;
					}
				}
			}
			#endregion

			// Once the first step is confirmed, all rows, the row map and the purchase order
			// master list are cleared, so imported items replace the grid and approval no longer
			// checks them against order quantities.
			GridGRNItems.Rows.Clear();
			m_PurchaseOrderItemRowMap.Clear();
			m_PurchaseOrderItemsMasterList.Clear();

			ExtensionMethodsPO.AddItemsToPurchaseOrder(GridGRNItems, m_PurchaseOrderItemRowMap, itemsList, m_IsReadOnly);

			CalculateTotal();
		}

		/// <summary>
		/// Clicks in the delete column remove that row's line through the row map, then
		/// recalculate.
		/// </summary>
		private void GridGRNItems_CellMouseUp(object sender, iGCellMouseUpEventArgs e)
		{
			if (m_IsReadOnly == true)
			{
				return;
			}
			// Remove Items
			if (e.ColIndex == CELL_INDEX_DEL)
			{
				ExtensionMethodsPO.RemoveItemFromPurchaseOrder(GridGRNItems, m_PurchaseOrderItemRowMap, e);

				CalculateTotal();
			}
		}

		/// <summary>
		/// During a bulk edit, the per-cell handler runs without totals; totals are computed once
		/// here when the bulk update ends.
		/// </summary>
		private void GridGRNItems_OnBulkUpdateCompleted()
		{
			CalculateTotal();
		}

		/// <summary>
		/// Single-cell edits go through the shared handler, then totals are recomputed.
		/// </summary>
		private void GridGRNItems_OnCellValueChanged(object sender, iGAfterCommitEditEventArgs e)
		{
			ExtensionMethodsPO.CellValueChanged_Handler(GridGRNItems, e, m_PurchaseOrderItemRowMap, m_IsReadOnly);
			CalculateTotal();
		}

		/// <summary>
		/// Toggling the tax-inclusive check resets the unit price from EditedPricePerUnit, stores
		/// the new tick (a value that cannot be read as boolean counts as false), reprocesses the
		/// line and updates the same row.
		/// </summary>
		private void GridGRNItems_OnCellCheckStateChanged(object sender, iGAfterCommitEditEventArgs e)
		{
			int rowIndex = e.RowIndex;
			int colIndex = e.ColIndex;

			VMPurchaseOrderItemsPurchased itemRow = GridGRNItems.Rows[rowIndex].Tag as VMPurchaseOrderItemsPurchased;
			if (itemRow != null)
			{
				itemRow.PricePerUnit = itemRow.EditedPricePerUnit;

				itemRow.IsPriceInclusiveTaxes = CTypeHelper.ToBoolean(GridGRNItems.Rows[rowIndex].Cells[colIndex].Value, false).Value;

				ExtensionMethodsPO.ProcessPurchaseOrderItem(itemRow);

				ExtensionMethodsPO.AddUpdatePurchaseOrderItem(GridGRNItems, itemRow, m_PurchaseOrderItemRowMap, m_IsReadOnly, GridGRNItems.Rows[rowIndex]);

				CalculateTotal();
			}
		}

		private void GridGRNItems_OnBulkUpdateCellValueChanged(object sender, iGAfterCommitEditEventArgs e)
		{
			ExtensionMethodsPO.CellValueChanged_Handler(GridGRNItems, e, m_PurchaseOrderItemRowMap, m_IsReadOnly);
		}

		/// <summary>
		/// Both grid options title their output with the heading label's text.
		/// </summary>
		private void btnOptions_PrintGrid_Click(object sender, EventArgs e)
		{
			GridGRNItems.Title = lblHeading.Text;
			GridGRNItems.PrintPreview();
		}

		private void btnOptions_ExportToExcel_Click(object sender, EventArgs e)
		{
			GridGRNItems.Title = lblHeading.Text;
			GridGRNItems.ExportToExcel();
		}

		/// <summary>
		/// Zeroes every total on m_GRN and rebuilds them from the line objects in the row tags;
		/// rows without such a tag are skipped. Order-level discount and tax stay zero, and the
		/// taxable subtotal is taken as the item subtotal.
		/// </summary>
		private void CalculateTotal()
		{
			m_GRN.PurchasedQuantity = 0;

			m_GRN.ItemsSubTotal = 0;
			m_GRN.ItemsDiscountAmount = 0;
			m_GRN.ItemsTaxableSubTotal = 0;
			m_GRN.ItemsTaxAmount = 0;
			m_GRN.ItemsTotal = 0;

			m_GRN.OrderSubTotal = 0;
			m_GRN.OrderCustomerDiscountAmount = 0;
			m_GRN.OrderDiscountAmount = 0;
			m_GRN.OrderTaxableSubTotal = 0;
			m_GRN.OrderTaxAmount = 0;
			m_GRN.OrderExpensesAmount = 0;
			m_GRN.OrderTotal = 0;

			m_GRN.GrandSubTotal = 0;
			m_GRN.GrandDiscountAmount = 0;
			m_GRN.GrandTaxableSubTotal = 0;
			m_GRN.GrandTaxAmount = 0;
			m_GRN.GrandExpensesAmount = 0;
			m_GRN.GrandTotal = 0;

			VMPurchaseOrderItemsPurchased itemRow = null;
			int count = GridGRNItems.Rows.Count;

			for (int i = 0; i < count; i++)
			{
				itemRow = GridGRNItems.Rows[i].Tag as VMPurchaseOrderItemsPurchased;
				if (itemRow != null)
				{
					m_GRN.PurchasedQuantity += itemRow.PurchasedQuantity;

					m_GRN.ItemsSubTotal += itemRow.ItemSubTotal;
					m_GRN.ItemsDiscountAmount = 0;
					m_GRN.ItemsTaxableSubTotal += itemRow.ItemSubTotal;
					m_GRN.ItemsTaxAmount += itemRow.ItemTotalTax;
					m_GRN.ItemsTotal += itemRow.ItemTotal;
				}
			}
			m_GRN.OrderSubTotal = m_GRN.ItemsSubTotal;
			m_GRN.OrderCustomerDiscountAmount = 0;
			m_GRN.OrderDiscountAmount = 0;
			m_GRN.OrderTaxableSubTotal = m_GRN.ItemsTaxableSubTotal;
			m_GRN.OrderTaxAmount = 0;
			m_GRN.OrderTotal = m_GRN.ItemsTotal;

			// Grand values are rounded with Math.Round to DigitsAfterDecimalInAmount, which rounds
			// midpoints to even: with 2 digits, a subtotal of 100.125 becomes 100.12, and with tax
			// 16.02 the total is 116.14.
			m_GRN.GrandSubTotal = Math.Round(m_GRN.ItemsSubTotal, CLocale.DigitsAfterDecimalInAmount);
			m_GRN.GrandDiscountAmount = Math.Round(m_GRN.ItemsDiscountAmount + m_GRN.OrderCustomerDiscountAmount + m_GRN.OrderDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
			m_GRN.GrandTaxableSubTotal = Math.Round(m_GRN.GrandSubTotal - m_GRN.GrandDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
			m_GRN.GrandTaxAmount = Math.Round(m_GRN.ItemsTaxAmount + m_GRN.OrderTaxAmount, CLocale.DigitsAfterDecimalInAmount);
			m_GRN.GrandTotal = Math.Round(m_GRN.GrandTaxableSubTotal + m_GRN.GrandTaxAmount, CLocale.DigitsAfterDecimalInAmount);

			// Summary fields and buttons are updated through CUtility.InvokeUIMethod.
			CUtility.InvokeUIMethod(this, () =>
			{
				fldTotalQuantity._Value = m_GRN.PurchasedQuantity;
				fldSubTotal._Value = m_GRN.GrandSubTotal;
				fldTaxOrTax._Value = m_GRN.GrandTaxAmount;
				fldGrandTotal._Value = m_GRN.GrandTotal;

				this.btnSave.Enabled = !m_IsReadOnly;

				// Approval needs a DRAFT with a subtotal above zero, so an empty grid disables it.
				this.btnApprovedAndUpdateStock.Enabled = (m_GRN.PurchaseOrderStatusIdFK == (int)enPurchaseOrderStatus.DRAFT) && (fldSubTotal._Value > 0.0m);

			});

			// Any recalculation marks the GRN as changed.
			m_IsDirty = true;
		}

		/// <summary>
		/// Checks the header, copies it onto m_GRN and rebuilds OrderItems from the grid with
		/// checks against the purchase order. It then asks for payment, marks the GRN COMPLETED and
		/// posts it. An early return before the status change leaves the status as it was, but
		/// OrderItems has already been rebuilt by then.
		/// </summary>
		private void btnApprovedAndUpdateStock_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrWhiteSpace(fldOrderNumber._Value))
			{
				Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldOrderNumber._LabelDisplayText));
				fldOrderNumber.Focus();
				return;
			}
			if (string.IsNullOrWhiteSpace(fldSupplier._Value))
			{
				Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Please select {0}."), fldSupplier._LabelDisplayText));
				return;
			}

			// This first capture is taken again just before the status changes.
			enPurchaseOrderStatus oldStatus = (enPurchaseOrderStatus)m_GRN.PurchaseOrderStatusIdFK;

			// The supplier id is stored as both license id and account id; the license id later
			// drives the credit-limit check.
			m_GRN.PurchasedFromLicenseId = fldSupplier._ValueId.ToString();
			m_GRN.PurchasedFromAccountIdFK = fldSupplier._ValueId.ToString();
			m_GRN.PurchasedFromAccountName = fldSupplier._Value;
			m_GRN.PurchaseOrderNumber = fldOrderNumber._Value;
			m_GRN.ReferenceNumber = fldReferenceNumber._Value;
			m_GRN.GrandSubTotal = fldSubTotal._Value;
			m_GRN.GrandTaxAmount = fldTaxOrTax._Value;
			m_GRN.GrandTotal = fldGrandTotal._Value;
			m_GRN.OrderTypeIdFK = (int)enOrderType.GRN;
			m_GRN.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
			m_GRN.SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
			m_GRN.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;

			// OrderItems is cleared and rebuilt in grid order, with SerialNumber 1, 2, 3 and so on
			// matching row position.
			m_GRN.OrderItems.Clear();

			var sbItemsNotUploadedToPRA = new StringBuilder();

			Dictionary<string, VMItem> itemsFiscalInfo = new Dictionary<string, VMItem>(StringComparer.OrdinalIgnoreCase);
			// Items without an external code are loaded only when the PRAL integration is enabled;
			// otherwise the dictionary stays empty and no row is blocked.
			if (CIntegrationManager.INSTANCE?.PRAL?.Enabled == true)
			{
				CClientContext.Current.LinkedPOS.GetItemsWithoutExternalCode(ref itemsFiscalInfo);
			}

			var itemsById = CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsById;
			var items = CClientContext.Current.LinkedPOS.Cache.AllComposedItemsByBaseItemId;
			int count = GridGRNItems.Rows.Count;
			for (int i = 0; i < count; i++)
			{
				VMPurchaseOrderItemsPurchased itemRow = GridGRNItems.Rows[i].Tag as VMPurchaseOrderItemsPurchased;
				if (itemRow != null)
				{
					itemRow.Action = enAction.None;
					itemRow.SerialNumber = (i + 1);
					itemRow.PriceDiscountAmount = 0.0m;
					itemRow.PurchaseOrderIdFK = m_GRN.PurchaseOrderIdPK;
					itemRow.StockInShop = itemRow.PurchasedQuantity;

					// For composed items, the base item and its quantity are copied onto the row.
					if (itemsById.ContainsKey(itemRow.ItemIdFK))
					{
						var item = itemsById[itemRow.ItemIdFK];
						if (item.IsComposedItem)
						{
							itemRow.BaseItemIdFK = item.BaseItemIdFK;
							itemRow.BaseItemQuantity = item.BaseItemQuantity;
						}
					}

					// An item found in the purchase order is saved as a copy of the order line
					// carrying this GRN's id, serial, expiry and received quantity; an item added
					// by hand is saved as the grid object itself.
					if (m_PurchaseOrderItemsMasterList.ContainsKey(itemRow.ItemIdFK))
					{
						VMPurchaseOrderItemsPurchased purchaseOrderItem = CValueIjector.InjectFrom<VMPurchaseOrderItemsPurchased>(new VMPurchaseOrderItemsPurchased(), m_PurchaseOrderItemsMasterList[itemRow.ItemIdFK]);

						// Rejects a row quantity above the master entry's PurchasedQuantity and
						// stops approval at the first such row.
						if (itemRow.PurchasedQuantity > purchaseOrderItem.PurchasedQuantity)
						{
							Msg.Err("[" + purchaseOrderItem.ItemName + "] " + CLocale.GetTextByName("ERR_GRN_QTY_GT_PURCH_QTY", "GRN quantity cannot be greater than the purchase order quantity."));
							return;
						}

						decimal itemGRNReceiptQty = 0;
						CClientContext.Current.LinkedPOS.GetItemReceivedGRNQuantity(PurchaseOrder.PurchaseOrderIdPK, purchaseOrderItem.ItemIdFK,
							ref itemGRNReceiptQty);
						// A second check fetches the quantity already received for this item on
						// GRNs of the order and stops if it exceeds the master entry's quantity;
						// the current row's quantity is not added to it.
						if (itemGRNReceiptQty > purchaseOrderItem.PurchasedQuantity)
						{
							Msg.Err("[" + purchaseOrderItem.ItemName + "] " + CLocale.GetTextByName("ERR_GRN_QTY_GT_PURCH_QTY", "GRN quantity greater than the purchase order quantity."));
							return;
						}

						purchaseOrderItem.PurchaseOrderItemIdPK = itemRow.PurchaseOrderItemIdPK;
						purchaseOrderItem.PurchaseOrderIdFK = m_GRN.PurchaseOrderIdPK;
						purchaseOrderItem.SerialNumber = itemRow.SerialNumber;
						purchaseOrderItem.PurchasedQuantity = itemRow.PurchasedQuantity;
						purchaseOrderItem.StockInShop = itemRow.PurchasedQuantity;
						purchaseOrderItem.StockInStoreroom = 0;
						purchaseOrderItem.ExpiryDate = itemRow.ExpiryDate;
						m_GRN.OrderItems.Add(purchaseOrderItem);
					}
					else
					{
						m_GRN.OrderItems.Add(itemRow);
					}

					// Rows whose item lacks an external code are collected rather than stopping at
					// once, so the user sees all of them.
					if (itemsFiscalInfo.ContainsKey(itemRow.ItemIdFK))
					{
						sbItemsNotUploadedToPRA.AppendLine(string.Format("{0}, {1}", itemsFiscalInfo[itemRow.ItemIdFK].ItemCode ?? "", itemsFiscalInfo[itemRow.ItemIdFK].ItemName ?? ""));
					}
				}
			}

			// If any were found, the list is shown and approval stops.
			if (sbItemsNotUploadedToPRA.Length > 0)
			{
				using (ViewLogDialog dlg = new ViewLogDialog())
				{
					dlg.LogText = "Following items do not have External Code. Cannot be purchased." + Environment.NewLine + sbItemsNotUploadedToPRA.ToString();
					dlg.ShowDialog(this);
				}

				return;
			}

			// The payment dialog starts with due and settled amounts equal to the grand total and
			// lets the user change the amount and mode or pay zero; cancelling stops approval.
			using (PaymentReceiptDialog dlg = new PaymentReceiptDialog())
			{
				dlg.PaymentReceiptMode = enPaymentReceiptMode.Payment;
				dlg.PaymentInfo.PaymentMode = 1;
				dlg.PaymentInfo.PaidToOrReceiptFromId = fldSupplier._ValueId.ToString();
				dlg.PaymentInfo.PaidToOrReceiptFromName = fldSupplier._Value;
				dlg.PaymentInfo.DueAmount = GRN.GrandTotal;
				dlg.PaymentInfo.SettledAmount = GRN.GrandTotal;
				dlg.AllowChangingPaidAmount = true;
				dlg.AllowChangingPaymentMode = true;
				dlg.AllowZeroPaidAmount = true;
				dlg.PaymentInfo.OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
				dlg.PaymentInfo.SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
				dlg.PaymentInfo.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;
				dlg.PaymentInfo.UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;

				if (dlg.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
				{
					return;
				}

				// A walk-in supplier must be paid in full, compared by id case-insensitively:
				// settling 80 of a 100 total is refused.
				if ((string.Compare(m_GRN.PurchasedFromAccountIdFK, POSConstants.ACCOUNT_Walk_In_Supplier.AccountIdPK, true) == 0)
					&& (dlg.PaymentInfo.SettledAmount < m_GRN.GrandTotal))
				{
					Msg.Err(CLocale.GetTextByName("CREDIT_PURCHASE_SUPPLIER_EMPTY", "Credit purchase should be from known supplier. Please select supplier."));
					return;
				}
				m_GRN.PaymentInfo = dlg.PaymentInfo;
			}

			m_GRN.GrandSubTotal = fldSubTotal._Value;
			m_GRN.GrandDiscountAmount = 0.0m;
			m_GRN.GrandTaxableSubTotal = fldSubTotal._Value;
			m_GRN.GrandTaxAmount = fldTaxOrTax._Value;
			m_GRN.GrandTotal = fldGrandTotal._Value;
			m_GRN.OrderTypeIdFK = (int)enOrderType.GRN;

			// The status before COMPLETED is kept so failure codes can put it back.
			oldStatus = (enPurchaseOrderStatus)m_GRN.PurchaseOrderStatusIdFK;
			m_GRN.PurchaseOrderStatusIdFK = (int)enPurchaseOrderStatus.COMPLETED;

			m_GRN.CompletedOnDateTime = CDT.GetCurrentDateTime();
			m_GRN.CompletedByUserId = CClientContext.Current.LinkedPOS.CurrentUser.UserUUID;
			m_GRN.CompletedByUserProfileId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
			m_GRN.CompletedByUserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;

			bool bContinue = true;
			enReturnCode retCode = enReturnCode.OK;
			// Posting runs on a task while the wait dialog is shown; the task hides it in finally,
			// and bContinue and retCode are read after ShowWaitDialog returns.
			Task.Run(() =>
			{
				try
				{
					VMAccountStatement custStatement = null;
					// The credit check runs only when the paid amount is below the grand total,
					// EnableCustomerCreditLimitValidation is on, and the license id is set and is
					// not the walk-in customer account.
					if ((m_GRN.PaidAmount < m_GRN.GrandTotal) && (CRuntimeSettings.EnableCustomerCreditLimitValidation))
					{
						if ((custStatement == null) && (!string.IsNullOrWhiteSpace(m_GRN.PurchasedFromLicenseId)) && (string.Compare(m_GRN.PurchasedFromLicenseId, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0))
						{
							CClientContext.Current.LinkedPOS.GetAccountStatement(new string[] { m_GRN.PurchasedFromLicenseId }, ref custStatement);
						}

						if (custStatement != null)
						{
							// Balance after this purchase: debits 500, credits 200, total 1000 and
							// paid 200 give 300 - 800 = -500. With a credit limit of 400, the
							// magnitude 500 exceeds it and the post is skipped; a limit of zero or
							// none skips the check.
							decimal remainingBalance = (custStatement.Debits - custStatement.Credits) - (m_GRN.GrandTotal - m_GRN.PaidAmount);

							VMAccounts oAccount = null;
							CClientContext.Current.LinkedPOS.GetAccount(m_GRN.PurchasedFromLicenseId, ref oAccount);

							if (oAccount != null)
							{
								if (oAccount.CreditLimit.HasValue)
								{
									if ((oAccount.CreditLimit.Value > 0) && (remainingBalance < 0) && (System.Math.Abs(remainingBalance) > oAccount.CreditLimit))
									{
										CUtility.InvokeUIMethod(this, () => { WaitDialog.HideWaitDialog(); });

										// With bContinue false, the UI thread returns at the
										// bContinue check, before the switch that handles return
										// codes.
										bContinue = false;
										CUtility.InvokeUIMethod(this, () => { Msg.Err(string.Format(CLocale.GetTextByName("ERR_CREDIT_LIMIT_REACHED", "Credit limit {0} reached. Transaction rejected."), CFormatHelper.FormatNumber(oAccount.CreditLimit.Value, CLocale.DigitsAfterDecimalInAmount))); });
										return;
									}
								}
							}
						}
					}

					retCode = CClientContext.Current.LinkedPOS.PostGRN(m_GRN);
				}
				finally
				{
					CUtility.InvokeUIMethod(this, () => { WaitDialog.HideWaitDialog(); });
				}
			});

			WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));

			if (!bContinue)
			{
				return;
			}

			// A missing office or company key restores the old status and focuses a field; OK
			// closes the dialog with OK; any other code restores the status and shows a localized
			// message.
			switch (retCode)
			{
				case enReturnCode.Error_Missing_OfficeKey:
					m_GRN.PurchaseOrderStatusIdFK = (int)oldStatus;
					this.fldSupplier.Focus();
					return;

				case enReturnCode.Err_Missing_CompanyKey:
					m_GRN.PurchaseOrderStatusIdFK = (int)oldStatus;
					this.fldOrderNumber.Focus();
					return;

				case enReturnCode.OK:
					DialogResult = System.Windows.Forms.DialogResult.OK;
					break;

				default:
					m_GRN.PurchaseOrderStatusIdFK = (int)oldStatus;

					string sStatusDescr = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, retCode];
					// When the message map returns only the generic text, the code name alone is
					// used as the locale key; otherwise the map text serves as the fallback.
					if (string.Compare(sStatusDescr, "Unknown error occurred.", true) == 0)
					{
						Msg.Err(CLocale.GetTextByName(retCode.ToString()));
					}
					else
					{
						Msg.Err(CLocale.GetTextByName(retCode.ToString(), sStatusDescr));
					}
					break;
			}
		}

		/// <summary>
		/// Works only for a COMPLETED GRN, otherwise the button is turned off. A pending audit
		/// blocks it, and any result but Cancel from the return dialog closes this one with OK.
		/// </summary>
		private void btnPurchaseReturn_Click(object sender, EventArgs e)
		{
			if (m_GRN.PurchaseOrderStatusIdFK.Value != (int)enPurchaseOrderStatus.COMPLETED)
			{
				btnPurchaseReturn.Enabled = false;
				return;
			}

			if (CAppExtensionMethods.IsPendingAuditExists(CClientContext.Current.LinkedPOS))
			{
				Msg.Err(CLocale.GetTextByName("ERR_PENDING_AUDIT", "Pending Audit found. Please finalize the Audit and then try again."));
				return;
			}

			PurchaseOrderReturnDialog dialog = new PurchaseOrderReturnDialog() { PurchaseOrder = m_GRN };
			using (dialog)
			{
				if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel) { return; }

				this.DialogResult = System.Windows.Forms.DialogResult.OK;
			}
		}

		/// <summary>
		/// Requires an order number and a supplier; a dirty DRAFT must be saved first, while a
		/// dirty GRN in another status prints as it is.
		/// </summary>
		private void btnPrint_Click(object sender, EventArgs e)
		{
			#region Validation
			if (string.IsNullOrWhiteSpace(fldOrderNumber._Value))
			{
				Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldOrderNumber._LabelDisplayText));
				fldOrderNumber.Focus();
				return;
			}
			if (string.IsNullOrWhiteSpace(fldSupplier._Value))
			{
				Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Please select {0}."), fldSupplier._LabelDisplayText));
				return;
			}
			#endregion

			#region Dirty Check
			if (m_IsDirty)
			{
				if (m_GRN.PurchaseOrderStatusIdFK.Value == (int)enPurchaseOrderStatus.DRAFT)
				{
					Msg.Warn(CLocale.GetTextByName("WARN_SAVE_BEFORE_PRINT", "Please save changes and then try to print."));
					return;
				}
			}
			#endregion

			#region Report Printing
			// The paid amount on m_GRN is zeroed before printing. The audit entry's description is
			// the localized purchase order label plus the order number.
			m_GRN.PaidAmount = 0.0m;

			string sPayment = CLocale.GetTextByName("PURCHASE_ORDER", "Purchase Order");
			CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
			{
				AuditIdPK = Guid.NewGuid().ToString(),
				ActionDate = CDT.GetCurrentDateTime(),
				OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
				SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
				ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
				AuditEntity = "BACKOFFICE",
				Actions = "REPORT_PRINTED",
				Description = string.Format("{0} - {1}", sPayment, fldOrderNumber._Value)
			});

			// The extended report is used when LinkedItemDeptSecCatSubCat is on.
			if (CRuntimeSettings.LinkedItemDeptSecCatSubCat == true)
			{
				CReportManagerEx.PrintPurchaseOrderEx(m_GRN, this);
			}
			else
			{
				CReportManagerEx.PrintPurchaseOrder(m_GRN, this);
			}
			#endregion
		}

		/// <summary>
		/// After header checks, writes the GRN through SaveUpdateGRN, leaving its status unchanged.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			#region Validation
			if (string.IsNullOrWhiteSpace(fldOrderNumber._Value))
			{
				Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldOrderNumber._LabelDisplayText));
				fldOrderNumber.Focus();
				return;
			}
			if (string.IsNullOrWhiteSpace(fldSupplier._Value))
			{
				Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Please select {0}."), fldSupplier._LabelDisplayText));
				return;
			}
			#endregion

			// In ADD mode a number already used by an offline purchase order is replaced by a
			// fresh temporary number, and the creation fields are stamped.
			if (m_ObjectMode == enObjectMode.ADD)
			{
				if (!string.IsNullOrWhiteSpace(fldOrderNumber._Value))
				{
					VMPurchaseOrders existingPO = null;
					CClientContext.Current.LinkedPOS.GetOfflinePurchaseOrder(ref existingPO, null, fldOrderNumber._Value);
					if (existingPO != null)
					{
						int newId = 0;
						CClientContext.Current.LinkedPOS.GetTemporaryNextPurchaseOrderId(ref newId);
						this.fldOrderNumber._Value = newId.ToString();
						m_GRN.PurchaseOrderNumber = fldOrderNumber._Value;
					}
				}

				m_GRN.CreatedOnDateTime = CDT.GetCurrentDateTime();
				m_GRN.CreatedByUserProfileId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
				m_GRN.CreatedByUserId = CClientContext.Current.LinkedPOS.CurrentUser.UserUUID;
				m_GRN.CreatedByUserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
			}

			m_GRN.PurchasedFromLicenseId = fldSupplier._ValueId.ToString();
			m_GRN.PurchasedFromAccountIdFK = fldSupplier._ValueId.ToString();
			m_GRN.PurchasedFromAccountName = fldSupplier._Value;
			m_GRN.PurchasedFromLanguageISO = CLocale.LanguageISO;
			m_GRN.PurchaseOrderNumber = fldOrderNumber._Value;

			m_GRN.ReferenceNumber = fldReferenceNumber._Value;
			m_GRN.OrderTypeIdFK = (int)enOrderType.GRN;
			m_GRN.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;


			DateTime dtCurrentDateTime = CDT.GetCurrentDateTime();

			VMPurchaseOrderItemsPurchased item = null;

			// OrderItems is rebuilt from the grid objects themselves, with serials 1, 2, 3 and so
			// on in row order.
			m_GRN.OrderItems.Clear();

			int count = GridGRNItems.Rows.Count;
			for (int i = 0; i < count; i++)
			{
				item = GridGRNItems.Rows[i].Tag as VMPurchaseOrderItemsPurchased;
				if (item != null)
				{
					item.Action = enAction.None;
					item.SerialNumber = (i + 1);
					item.PriceDiscountAmount = 0.0m;
					item.PurchaseOrderIdFK = m_GRN.PurchaseOrderIdPK;

					m_GRN.OrderItems.Add(item);

					// Syncs the item's tax-inclusive setting with the row tick through
					// UpdateItemPriceInclusiveTaxFlag. Ticked: NoTaxesAdjustment becomes
					// AdjustPrice, and any other value without the AdjustPrice bit gets that bit
					// added. Unticked with the AdjustPrice bit set: the result is DoNotAdjustPrice
					// alone if that bit was also set, else NoTaxesAdjustment. Every row's item
					// must be found in this cache, since its fields are used directly.
					VMItem it = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsById(item.ItemIdFK);
					if (item.IsPriceInclusiveTaxes == true)
					{
						if (it.PriceInclusiveTaxes == (int)enPriceInclusiveTaxes.NoTaxesAdjustment)
						{
							it.PriceInclusiveTaxes = (int)enPriceInclusiveTaxes.AdjustPrice;
							CClientContext.Current.LinkedPOS.UpdateItemPriceInclusiveTaxFlag(it.ItemIdPK, (enPriceInclusiveTaxes)it.PriceInclusiveTaxes);
						}
						else if ((it.PriceInclusiveTaxes & (byte)enPriceInclusiveTaxes.AdjustPrice) != (byte)enPriceInclusiveTaxes.AdjustPrice)
						{
							it.PriceInclusiveTaxes = (byte)(it.PriceInclusiveTaxes | (byte)enPriceInclusiveTaxes.AdjustPrice);
							CClientContext.Current.LinkedPOS.UpdateItemPriceInclusiveTaxFlag(it.ItemIdPK, (enPriceInclusiveTaxes)it.PriceInclusiveTaxes);
						}
					}
					else
					{
						if ((it.PriceInclusiveTaxes & (byte)enPriceInclusiveTaxes.AdjustPrice) == (byte)enPriceInclusiveTaxes.AdjustPrice)
						{
							if ((it.PriceInclusiveTaxes & (byte)enPriceInclusiveTaxes.DoNotAdjustPrice) == (byte)enPriceInclusiveTaxes.DoNotAdjustPrice)
							{
								it.PriceInclusiveTaxes = (int)enPriceInclusiveTaxes.DoNotAdjustPrice;
								CClientContext.Current.LinkedPOS.UpdateItemPriceInclusiveTaxFlag(it.ItemIdPK, (enPriceInclusiveTaxes)it.PriceInclusiveTaxes);
							}
							else
							{
								it.PriceInclusiveTaxes = (int)enPriceInclusiveTaxes.NoTaxesAdjustment;
								CClientContext.Current.LinkedPOS.UpdateItemPriceInclusiveTaxFlag(it.ItemIdPK, (enPriceInclusiveTaxes)it.PriceInclusiveTaxes);
							}
						}
					}
				}
			}

			// Header totals are copied from the summary fields; the taxable subtotal equals the
			// subtotal with no discount, and the paid amount is zero.
			m_GRN.GrandSubTotal = fldSubTotal._Value;
			m_GRN.GrandDiscountAmount = 0.0m;
			m_GRN.GrandTaxableSubTotal = fldSubTotal._Value;
			m_GRN.GrandTaxAmount = fldTaxOrTax._Value;
			m_GRN.GrandTotal = fldGrandTotal._Value;
			m_GRN.PaidAmount = 0.0m;

			// On success the dialog switches to EDIT with Action Update and m_IsDirty cleared, so
			// printing is allowed; the order number shown is refreshed from m_GRN.
			if (CClientContext.Current.LinkedPOS.SaveUpdateGRN(m_GRN) == enReturnCode.OK)
			{
				m_GRN.Action = enAction.Update;
				m_ObjectMode = enObjectMode.EDIT;
				m_IsDirty = false;
				this.fldOrderNumber._Value = m_GRN.PurchaseOrderNumber;
			}
			else
			{
				Msg.Err(string.Format(CLocale.GetTextByName("ERR_SAVE_RECORD", "Error occurred while saving {0}."), this.Text));
			}
		}

		/// <summary>
		/// Closes with Cancel without saving.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

	}
}
