/*
 * Shows one branch purchase order read-only, with its items on one tab and its goods received
 * notes (GRNs) on another. The caller sets PurchaseOrder before the form loads. Load then builds
 * the item grid's columns, re-fetches the order by its key through
 * CClientContext.Current.LinkedPOS, copies header and totals into the fields, and passes each
 * order item to the grid. The GRN tab fills itself through the grid's load and filter callbacks,
 * and a row opens in BranchPurchaseGRNDialog. Print checks the fields, writes an audit entry and
 * may work out over or short quantities per item.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

namespace ElteRio.LinkedPOS
{
	public partial class BranchPurchaseOrderDialog : ThemedForm
	{
		/// <summary>
		/// Hidden from debugger variable views; the PurchaseOrder property exposes the same
		/// reference.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private VMBranchPurchaseOrders m_PurchaseOrder;

		/// <summary>
		/// Must be set before the form loads, because Load, the GRN callbacks and btnPrint_Click
		/// all read the backing field. After Load it may hold a different object, since the fetch
		/// passes the field by ref.
		/// </summary>
		public VMBranchPurchaseOrders PurchaseOrder
		{
			get { return m_PurchaseOrder; }
			set { m_PurchaseOrder = value; }
		}

		/// <summary>
		/// Links each order item object to its grid row and is handed to
		/// AddUpdateBranchPurchaseOrderItem on every call. It starts empty for each dialog
		/// instance.
		/// </summary>
		private Dictionary<VMBranchPurchaseOrderItems, iGRow> m_PurchaseOrderItemRowMap = new Dictionary<VMBranchPurchaseOrderItems, iGRow>();
		/// <summary>
		/// Nothing in this class sets it to false, so btnPrint_Click always checks the order status
		/// before going on.
		/// </summary>
		private bool m_IsDirty = true;
		/// <summary>
		/// Raised only by btnClose_Click. Closing the form any other way goes through FormClosing,
		/// which does not raise it.
		/// </summary>
		public event CancelDialog OnCancelDialog;

		public BranchPurchaseOrderDialog()
		{
			CLocale.SetLayout(this);
			InitializeComponent();

			// The grid gets a 24x24 image list whose only entry, at index 0, is the delete icon.
			var imgLst = new ImageList() { ImageSize = new System.Drawing.Size(24, 24) };
			imgLst.Images.Add(ElteRio.LinkedPOS.Properties.Resources.delete2_24x24);
			GridPurchaseOrderItems.ImageList = imgLst;
		}
		private void BranchPurchaseOrderDialog_Load(object sender, EventArgs e)
		{
			// Stops here in the designer, so no localisation, service fetch or grid building runs
			// at design time.
			if (DesignMode)
			{
				return;
			}

			// The heading label's designer text is used as a lookup key for the window caption;
			// print and export later use the label's own Text as the grid title.
			base.Text = CLocale.GetTextByName(lblHeading.Text);
			{
				// Each tool strip item uses its designer text as the key and shows the translated
				// result as both its text and its tooltip.
				btnOptions.Text = btnOptions.ToolTipText = CLocale.GetTextByName(btnOptions.Text);
				btnOptions_PrintGrid.Text = btnOptions_PrintGrid.ToolTipText = CLocale.GetTextByName(btnOptions_PrintGrid.Text);
				btnOptions_ExportToExcel.Text = btnOptions_ExportToExcel.ToolTipText = CLocale.GetTextByName(btnOptions_ExportToExcel.Text);
			}

			// Key and DataPropertyName match property names of VMBranchPurchaseOrderItems, which
			// the grid uses to fill cells. This first column also carries a Count summary.
			GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
			{
				HeaderText = CLocale.GetTextByName("COL_CODE")
				,
				Key = "ItemCode"
				,
				DataPropertyName = "ItemCode"
				,
				Width = 100
				,
				TextAlignment = iGContentAlignment.MiddleLeft
				,
				ReadOnly = true
				,
				Summary = iGAggregateFunction.Count
			});

			GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
			{
				HeaderText = CLocale.GetTextByName("COL_INTL_ITEM_CODE")
				,
				Key = "InternationalItemCode"
				,
				DataPropertyName = "InternationalItemCode"
				,
				Width = 100
				,
				TextAlignment = iGContentAlignment.MiddleLeft
				,
				ReadOnly = true
			});

			GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
			{
				HeaderText = CLocale.GetTextByName("COL_INT_ITEM_CODE")
				,
				Key = "InternalItemCode"
				,
				DataPropertyName = "InternalItemCode"
				,
				Width = 100
				,
				TextAlignment = iGContentAlignment.MiddleLeft
				,
				ReadOnly = true
			});

			GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
			{
				HeaderText = CLocale.GetTextByName("COL_NAME")
				,
				Key = "ItemName"
				,
				DataPropertyName = "ItemName"
				,
				Width = 200
				,
				TextAlignment = iGContentAlignment.MiddleLeft
				,
				ReadOnly = true
			});

			GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
			{
				HeaderText = CLocale.GetTextByName("COL_DESCRIPTION")
				,
				Key = "ItemDescription"
				,
				DataPropertyName = "ItemDescription"
				,
				Width = 0
				,
				TextAlignment = iGContentAlignment.MiddleLeft
				,
				ReadOnly = true
			});

			GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
			{
				HeaderText = CLocale.GetTextByName("COL_UOM")
				,
				Key = "UnitOfMeasureName"
				,
				DataPropertyName = "UnitOfMeasureName"
				,
				Width = 0
				,
				TextAlignment = iGContentAlignment.MiddleLeft
				,
				ReadOnly = true
			});

			// The format string gets one zero per configured amount digit; for example, 3 digits
			// gives "0." + "000" = "0.000".
			GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
			{
				HeaderText = CLocale.GetTextByName("COL_UNIT_PRICE")
				,
				Key = "PricePerUnit"
				,
				DataPropertyName = "PricePerUnit"
				,
				Width = 100
				,
				TextAlignment = iGContentAlignment.MiddleRight
				,
				ReadOnly = true
				,
				DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0')
				,
				ApplyToAllCellsButton = true
			});

			GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
			{
				HeaderText = CLocale.GetTextByName("COL_TAX_INCL")
				,
				Key = "IsPriceInclusiveTaxes"
				,
				DataPropertyName = "IsPriceInclusiveTaxes"
				,
				Width = 100
				,
				TextAlignment = iGContentAlignment.MiddleCenter
				,
				ReadOnly = true
				,
				ColType = iGCellType.Check
			});

			GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
			{
				HeaderText = CLocale.GetTextByName("COL_UNIT_TAX")
				,
				Key = "PriceTaxAmount"
				,
				DataPropertyName = "PriceTaxAmount"
				,
				Width = 100
				,
				TextAlignment = iGContentAlignment.MiddleRight
				,
				ReadOnly = true
				,
				DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0')
			});

			GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
			{
				HeaderText = CLocale.GetTextByName("COL_UNIT_NET_PRICE")
				,
				Key = "PriceNetPerUnit"
				,
				DataPropertyName = "PriceNetPerUnit"
				,
				Width = 100
				,
				TextAlignment = iGContentAlignment.MiddleRight
				,
				ReadOnly = true
				,
				DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0')
			});

			// Uses the quantity digit setting rather than the amount one, and adds a Sum summary
			// over all rows.
			GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
			{
				HeaderText = CLocale.GetTextByName("COL_PURCHASED_QUANTITY")
				,
				Key = "PurchasedQuantity"
				,
				DataPropertyName = "PurchasedQuantity"
				,
				Width = 100
				,
				TextAlignment = iGContentAlignment.MiddleRight
				,
				ReadOnly = true
				,
				DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInQuantity, '0')
				,
				ApplyToAllCellsButton = true
				,
				Summary = iGAggregateFunction.Sum
			});

			GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
			{
				HeaderText = CLocale.GetTextByName("COL_SUB_TOTAL")
				,
				Key = "ItemSubTotal"
				,
				DataPropertyName = "ItemSubTotal"
				,
				Width = 100
				,
				TextAlignment = iGContentAlignment.MiddleRight
				,
				ReadOnly = true
				,
				DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0')
			});

			GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
			{
				HeaderText = CLocale.GetTextByName("COL_ITEM_TAXABLE_SUBTOTAL")
				,
				Key = "ItemTaxableSubTotal"
				,
				DataPropertyName = "ItemTaxableSubTotal"
				,
				Width = 100
				,
				TextAlignment = iGContentAlignment.MiddleRight
				,
				ReadOnly = true
				,
				DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0')
			});

			GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
			{
				HeaderText = CLocale.GetTextByName("COL_TAX_VAT")
				,
				Key = "ItemTotalTax"
				,
				DataPropertyName = "ItemTotalTax"
				,
				Width = 100
				,
				TextAlignment = iGContentAlignment.MiddleRight
				,
				ReadOnly = true
				,
				DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0')
			});

			GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
			{
				HeaderText = CLocale.GetTextByName("COL_ITEM_TOTAL")
				,
				Key = "ItemTotal"
				,
				DataPropertyName = "ItemTotal"
				,
				Width = 100
				,
				TextAlignment = iGContentAlignment.MiddleRight
				,
				ReadOnly = true
				,
				DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0')
			});

			GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
			{
				HeaderText = CLocale.GetTextByName("COL_EXPIRY_DATE")
				,
				Key = "ExpiryDate"
				,
				DataPropertyName = "ExpiryDate"
				,
				Width = 100
				,
				TextAlignment = iGContentAlignment.MiddleRight
				,
				ReadOnly = true
				,
				ContentType = enGridColumnContentType.Date
			});

			GridPurchaseOrderItems.AddColumn(new iGridEx.iGridColDef()
			{
				HeaderText = CLocale.GetTextByName("COL_RACK")
				,
				Key = "ItemRack"
				,
				DataPropertyName = "ItemRack"
				,
				Width = 100
				,
				TextAlignment = iGContentAlignment.MiddleLeft
				,
				ReadOnly = true
			});

			// The columns are already built, so on a null order the dialog stays open with an
			// empty grid after the error message.
			if (m_PurchaseOrder == null)
			{
				Msg.Err(CLocale.GetTextByName("INVALID_PURCHASE_ORDER", "Invalid Purchase Order"));
				return;
			}

			// Reloads the full order, including OrderItems, by its key. Passing the field by ref
			// lets the call replace the object the caller supplied.
			CClientContext.Current.LinkedPOS.GetBranchPurchaseOrder(ref m_PurchaseOrder, m_PurchaseOrder.PurchaseOrderIdPK);

			fldOrderNumber._Value = m_PurchaseOrder.PurchaseOrderNumber;
			fldReferenceNumber._Value = m_PurchaseOrder.ReferenceNumber;
			fldSupplier._ValueId = m_PurchaseOrder.PurchasedFromAccountIdFK;
			fldSupplier._Value = m_PurchaseOrder.PurchasedFromAccountName;
			fldTotalQuantity._Value = m_PurchaseOrder.PurchasedQuantity;

			fldSubTotal._Value = m_PurchaseOrder.GrandSubTotal;
			fldTaxOrTax._Value = m_PurchaseOrder.GrandTaxAmount;
			fldGrandTotal._Value = m_PurchaseOrder.GrandTotal;

			// The designer leaves the supplier and reference fields editable; here all three
			// header fields are locked.
			fldSupplier._ReadOnly = true;
			fldOrderNumber._ReadOnly = true;
			fldReferenceNumber._ReadOnly = true;

			// The designer turns every GRN grid button off; only the view button is turned back
			// on, which is what lets _OnViewButtonClicked fire.
			GridGRN._ShowNewButton = false;
			GridGRN._ShowEditButton = false;
			GridGRN._ShowViewButton = true;

			VMBranchPurchaseOrderItems item = null;
			Int32 count = m_PurchaseOrder.OrderItems.Count;
			// Rows are added inside BeginUpdate/EndUpdate, and filters are attached only after
			// every item has been added.
			GridPurchaseOrderItems.BeginUpdate();
			for (Int32 i = 0; i < count; i++)
			{
				item = m_PurchaseOrder.OrderItems[i];
				GridPurchaseOrderItems.AddUpdateBranchPurchaseOrderItem(item, m_PurchaseOrderItemRowMap, true);
			}
			GridPurchaseOrderItems.EndUpdate();
			GridPurchaseOrderItems.AddFilters();
			// Restores saved form properties once everything is built; the FormClosing handler
			// saves them again.
			FormsManager.ApplyFormProperties(this.GetType(), this);
		}

		private void BranchPurchaseOrderDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			FormsManager.SaveFormProperties(this.GetType(), this);
		}

		private void ctrlTab_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The GRN list is refreshed on every switch to its tab, not just the first.
			if (ctrlTab.SelectedTab == tabGoodsReceivedNotes)
			{
				GridGRN.RefreshCurrentPage(false);
			}
		}

		private void btnOptions_PrintGrid_Click(object sender, EventArgs e)
		{
			// The heading text is set as the grid title before both print preview and Excel
			// export.
			GridPurchaseOrderItems.Title = lblHeading.Text;
			GridPurchaseOrderItems.PrintPreview();
		}

		private void btnOptions_ExportToExcel_Click(object sender, EventArgs e)
		{
			GridPurchaseOrderItems.Title = lblHeading.Text;
			GridPurchaseOrderItems.ExportToExcel();
		}

		/// <summary>
		/// The first load is simply a filter call with no filters; includeImages is not used by the
		/// filter handler.
		/// </summary>
		private void GridGRN__OnGridViewLoad(Boolean includeImages, ref DataTable dataSource)
		{
			GridGRN__OnGridViewFilter(null, false, ref dataSource);
		}

		private void GridGRN__OnGridViewFilter(List<CFilter> filtersList, Boolean includeImages, ref DataTable dataSource)
		{
			List<VMBranchPurchaseOrders> lstpur = new List<VMBranchPurchaseOrders>();
			// Needs m_PurchaseOrder to be non-null. A null filter list is passed on as null rather
			// than transformed.
			CClientContext.Current.LinkedPOS.GetBranchGRNList(ref lstpur, m_PurchaseOrder.PurchaseOrderIdPK, filtersList == null ? null : filtersList.Transform());

			// If the call leaves the list null, the grid's data source stays as it was.
			if (lstpur != null)
			{
				dataSource = lstpur.ToDataTable();
			}
		}
		private void GridGRN__OnViewButtonClicked(Int32 _RowIndex, DataRow _RowData)
		{
			if (!_RowData.IsValid())
			{
				return;
			}

			// Builds a fresh order object from the row's column values. The dialog is owned by
			// this form and disposed once ShowDialog returns.
			using (BranchPurchaseGRNDialog dialog = new BranchPurchaseGRNDialog()
			{
				GRN = new VMBranchPurchaseOrders().InjectFrom<VMBranchPurchaseOrders>(_RowData)
			})
			dialog.ShowDialog(this);
		}

		private void GridGRN__OnRowDoubleClicked(Int32 _RowIndex, DataRow _RowData)
		{
			// A double-click behaves exactly like the view button.
			this.GridGRN__OnViewButtonClicked(_RowIndex, _RowData);
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
			if (String.IsNullOrWhiteSpace(fldOrderNumber._Value))
			{
				Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldOrderNumber._LabelDisplayText));
				fldOrderNumber.Focus();
				return;
			}

			// Unlike the order number check, this one does not move focus to the field.
			if (String.IsNullOrWhiteSpace(fldSupplier._Value))
			{
				Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Please select {0}."), fldSupplier._LabelDisplayText));
				return;
			}

			if (m_IsDirty)
			{
				// The status must have a value, since .Value throws InvalidOperationException on
				// null. When the status id is 1, printing stops with a warning.
				Int32? status = m_PurchaseOrder.PurchaseOrderStatusIdFK;
				if (status.Value == 1)
				{
					Msg.Warn(CLocale.GetTextByName("WARN_SAVE_BEFORE_PRINT", "Please save changes and then try to print."));
					return;
				}
			}
			// Changes only the in-memory order; nothing here saves it.
			m_PurchaseOrder.PaidAmount = 0;
			String title = CLocale.GetTextByName("PURCHASE_ORDER", "Purchase Order");

			// The audit entry gets a new GUID string key and the current user's office, sales desk
			// and login. With the default title and order number "PO-7", the description is
			// "Purchase Order - PO-7".
			VMAuditEntry au = new VMAuditEntry();
			au.AuditIdPK = Guid.NewGuid().ToString();
			au.ActionDate = CDT.GetCurrentDateTime();
			au.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
			au.SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
			au.ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId;
			au.AuditEntity = "BACKOFFICE";
			au.Actions = "REPORT_PRINTED";
			au.Description = String.Format("{0} - {1}", title, fldOrderNumber._Value);
			CClientContext.Current.LinkedPOS.AddAuditEntry(au);

			// A null PurchaseOrder or OrderItems makes the comparison false, as does an empty
			// list, so the loop is skipped.
			if (CRuntimeSettings.LinkedItemDeptSecCatSubCat && PurchaseOrder?.OrderItems?.Count > 0)
			{
				// Both variables are reused across items, and grnQty is filled by ref for each
				// item in turn.
				decimal grnQty = 0;
				decimal diffQty = 0;
				foreach (VMBranchPurchaseOrderItems item in m_PurchaseOrder.OrderItems)
				{
					CClientContext.Current.LinkedPOS.GetItemReceivedGRNQuantity(PurchaseOrder.PurchaseOrderIdPK, item.ItemIdFK, ref grnQty);
					item.GRNQuantity = grnQty;
					// Rounded to the quantity digits. Purchased 10 with GRN 12.5 gives -2.5, so
					// OverQuantity is 2.5. Purchased 10 with GRN 7 gives 3, so ShortQuantity is 3.
					// A difference of 0 sets neither field.
					diffQty = Math.Round(item.PurchasedQuantity - item.GRNQuantity, CLocale.DigitsAfterDecimalInQuantity);
					if (diffQty < 0)
					{
						item.OverQuantity = Math.Abs(diffQty);
					}
					else if (diffQty > 0)
					{
						item.ShortQuantity = diffQty;
					}
				}
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			// The event is raised only if someone has subscribed, and it is raised before the form
			// closes.
			if (OnCancelDialog != null)
			{
				OnCancelDialog();
			}

			Close();
		}
	}
}
