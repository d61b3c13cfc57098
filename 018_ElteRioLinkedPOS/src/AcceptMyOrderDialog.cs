/*
 * Loads one linked order by its global unique id and shows its header, totals, items and comments,
 * then lets the user set accepted quantities, save edits or accept a delivered order. Load fetches
 * the order into m_Order and builds m_DataTableOrderItems, which the items grid pulls in through
 * its load event, and cell edits rerun the quantity check on that table. Save and Accept both
 * merge the grid rows and the comment box back into m_Order, set Action flags, and send it through
 * CClientContext.Current.LinkedPOS. Accept first fetches the order again and calls SaveOrder, and
 * it sends the accepted order only after the payment dialog returns OK. If OrderGlobalUniqueId is
 * empty when the form loads, nothing is fetched and the fields stay blank.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS {
	public class AcceptMyOrderDialog : ThemedForm {

		#region Properties

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string m_OrderGlobalUniqueId = "";
		/// <summary>
		/// Key used by Load to fetch the order and by the comments grid to fetch its comments.
		/// </summary>
		public string OrderGlobalUniqueId {
			get {
				return m_OrderGlobalUniqueId;
			}
			set {
				m_OrderGlobalUniqueId = value;
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private VMOrders m_Order;
		/// <summary>
		/// Filled by ref in Load; btnAccept_Click replaces it with a freshly fetched copy before
		/// saving.
		/// </summary>
		public VMOrders Order {
			get {
				return m_Order;
			}
			set {
				m_Order = value;
			}
		}//Property: Order

		/// <summary>
		/// Snapshots of the summary fields taken in btnAccept_Click just before the payment dialog
		/// opens; the subtotal and total are written back to the order if payment is confirmed.
		/// </summary>
		private decimal m_SubTotal;
		private decimal m_Expenses;
		private decimal m_Total;
		#endregion

		public AcceptMyOrderDialog() {
			CLocale.SetLayout(this);
			InitializeComponent();
		}

		/// <summary>
		/// Shared item table built in Load, handed to the grid by
		/// DGVDeliveredItems__OnGridViewLoad, and rechecked by CalculateSubTotal after each cell
		/// edit.
		/// </summary>
		private DataTable m_DataTableOrderItems;
		private void AcceptMyOrderDialog_Load(object sender, EventArgs e) {
			// Returns early in the designer so that no service calls run at design time.
			if(DesignMode) {
				return;
			}

			this.Text = CLocale.GetTextByName(this.Text, "Received Delivery");
			this.lblHeading.Text = CLocale.GetTextByName(this.lblHeading.Text, "Received Delivery");

			this.tabPageOrderItems.Text = CLocale.GetTextByName(this.tabPageOrderItems.Text);
			this.tabPageComments.Text = CLocale.GetTextByName(this.tabPageComments.Text);

			// Accept stays hidden unless the order's decision turns out to be DELIVERED below.
			btnAccept.Visible = false;
			if(false == string.IsNullOrWhiteSpace(this.OrderGlobalUniqueId)) {
				// GetMyOrder fills m_Order by ref; if it stays null, everything below is skipped
				// and the form keeps its empty designer values.
				CClientContext.Current.LinkedPOS.GetMyOrder(this.OrderGlobalUniqueId, ref m_Order);
				if(null != m_Order) {
					fldPurchaseOrderNumber._Value = m_Order.OrderNumber;
					fldReferenceNumber._Value = m_Order.ReferenceNumber;
					fldSupplier._Value = m_Order.OrderForBusinessName;
					fldDeliveryOrderNumber._Value = m_Order.DeliveryOrderNumber;

					fldSubTotal._Value = m_Order.GrandSubTotal;
					fldDiscount._Value = m_Order.GrandDiscountAmount;
					fldTaxableSubTotal._Value = m_Order.GrandTaxableSubTotal;
					fldTaxOrVat._Value = m_Order.GrandTaxAmount;
					fldTotal._Value = m_Order.GrandTotal;

					this.GridDeliveredItems._StatusText = m_Order.OrderStatus;

					fldDeliveryOrderNumber._Value = m_Order.DeliveryOrderNumber;

					fldSubTotal._Value = m_Order.GrandSubTotal;
					fldTotal._Value = m_Order.GrandTotal;

					// This comes after the GrandDiscountAmount assignment, so the discount field
					// ends up showing GrandExpensesAmount.
					fldDiscount._Value = m_Order.GrandExpensesAmount;
					this.GridDeliveredItems._StatusText = m_Order.OrderStatus;

					// DELIVERED shows Accept and makes AcceptedQuantity editable, and ACCEPTED
					// locks that column; any other decision leaves the column as the designer set
					// it, which is writable.
					if(m_Order.OrderDecisionId == (int)ElteRio.Common.enOrderDecision.DELIVERED) {
						btnAccept.Visible = true;

						var acceptQuantity = this.GridDeliveredItems._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "AcceptedQuantity") == 0);
						acceptQuantity.ReadOnly = false;
					} else if(m_Order.OrderDecisionId == (int)ElteRio.Common.enOrderDecision.ACCEPTED) {
						var acceptQuantity = this.GridDeliveredItems._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "AcceptedQuantity") == 0);
						acceptQuantity.ReadOnly = true;
					}

					if(m_Order.OrderComments?.Count > 0) {
						// The order's own comment is the one whose OrderGlobalUniqueId equals its
						// CommentOwnerGlobalUniqueId, compared case-insensitively; it fills the
						// editable box, while all other comments go to DGVComments.
						var comment = m_Order.OrderComments?.FirstOrDefault(oc => string.Compare(oc.OrderGlobalUniqueId, oc.CommentOwnerGlobalUniqueId, true) == 0);
						if(comment != null) {
							fldComments._Value = comment.CommentsText;
						}
					}

					m_DataTableOrderItems = m_Order.OrderItems.ToDataTable(true);
					// Adds the image column only when the converted table lacks it, so the per-row
					// assignment below always has a target.
					if(false == m_DataTableOrderItems.Columns.Contains("DefaultImage")) {
						m_DataTableOrderItems.Columns.Add("DefaultImage", typeof(byte[]));
					}

					foreach(DataRow dr in m_DataTableOrderItems.Rows) {
						VMOrderItems item = CValueIjector.InjectFrom<VMOrderItems>(new VMOrderItems(), dr);
						VMItemImages viewModel = null;
						CClientContext.Current.LinkedPOS.GetImage(item.ItemId, ref viewModel);
						// Only image arrays longer than 4 bytes are stored; rows with no image or
						// a shorter one keep DBNull in DefaultImage.
						if(null != viewModel && viewModel.ItemImage.Length > 4) {
							dr["DefaultImage"] = viewModel.ItemImage;
						}
					}

					// Resets every row to Unchanged so the image writes above are not tracked as
					// edits.
					m_DataTableOrderItems.AcceptChanges();
					CalculateSubTotal(m_DataTableOrderItems);
					GridDeliveredItems.RefreshCurrentPage(false);
				}
			}
		}

		/// <summary>
		/// Hands the grid the shared table instead of building a new one; includeImages is not
		/// used.
		/// </summary>
		private void DGVDeliveredItems__OnGridViewLoad(bool includeImages, ref System.Data.DataTable dataSource) {
			dataSource = m_DataTableOrderItems;
			CalculateSubTotal(dataSource);
		}

		private void DGVDeliveredItems__GridViewLoadCompleted(DataTable dataSource) {
			// The load-complete event may arrive off the UI thread, so the check is marshalled
			// with Invoke and any exception inside it is swallowed.
			if(this.InvokeRequired) {
				this.Invoke((MethodInvoker)(() => {
					try {
						this.CalculateSubTotal();
					} catch { }
				}));
			} else {
				this.CalculateSubTotal();
			}
		}

		private void GridDeliveredItems__OnCellValueChangeCompleted(TenTec.Windows.iGridLib.iGrid _Grid, TenTec.Windows.iGridLib.iGRow _Row, int _RowIndex, int _ColumnIndex, ref object _NewValue, ElteRio.Windows.CGridColumn _GridColumn, DataRow _RowData) {
			CalculateSubTotal(m_DataTableOrderItems);
		}

		/// <summary>
		/// Computes no totals; it checks each row's AcceptedQuantity against
		/// DeliveredReceivedQuantity. For example, with 10 received and 12 accepted it warns with
		/// both numbers formatted to the locale's quantity decimals, sets AcceptedQuantity to 0 and
		/// refreshes the grid. With no table passed, it reads the grid's current rows through
		/// Invoke in both branches, and a failed read leaves the table null so that no check runs.
		/// </summary>
		private void CalculateSubTotal(DataTable dataTable = null) {
			if(null == dataTable) {
				if(InvokeRequired) {
					this.Invoke((MethodInvoker)(() => {
						try {
							dataTable = GridDeliveredItems.ToDataTable();
						} catch {
						}
					}));
				} else {
					this.Invoke((MethodInvoker)(() => {
						try {
							dataTable = GridDeliveredItems.ToDataTable();
						} catch {
						}
					}));
				}
			}

			if(dataTable != null && dataTable.Rows.Count > 0) {
				VMOrderItems viewModel;
				foreach(DataRow dr in dataTable.Rows) {
					viewModel = CValueIjector.InjectFrom<VMOrderItems>(new VMOrderItems(), dr);
					if(viewModel.AcceptedQuantity > viewModel.DeliveredReceivedQuantity) {
						Msg.Warn(String.Format(CLocale.GetTextByName("WARN_ACCEPTED_QUANTITY_GT_RECEIVED_QUANTITY", "Accepted quantity [{0}] must be less than or equal to received quantity [{1}]."), CFormatHelper.FormatNumber(viewModel.AcceptedQuantity, CLocale.DigitsAfterDecimalInQuantity), CFormatHelper.FormatNumber(viewModel.DeliveredReceivedQuantity, CLocale.DigitsAfterDecimalInQuantity)), null);
						dr["AcceptedQuantity"] = 0;
						this.GridDeliveredItems.RefreshCurrentPage(false);
					}
				}
			}
		}

		/// <summary>
		/// Checks that the order number, supplier and delivery order number are filled, stamps the
		/// modified time as both ticks and DateTime, merges the grid rows and the comment box into
		/// m_Order, and sends it with SaveCustomerOrderOnline. The dialog closes with OK only when
		/// the call returns Success; otherwise it stays open and no message is shown here.
		/// </summary>
		private void SaveOrder() {
			if(string.IsNullOrWhiteSpace(fldPurchaseOrderNumber._Value)) {
				Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldPurchaseOrderNumber._LabelDisplayText), null);
				fldPurchaseOrderNumber.Focus();
				return;
			}

			if(string.IsNullOrWhiteSpace(fldSupplier._Value)) {
				Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Please select {0}."), fldSupplier._LabelDisplayText), null);
				return;
			}

			if(string.IsNullOrWhiteSpace(fldDeliveryOrderNumber._Value)) {
				Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldDeliveryOrderNumber._LabelDisplayText), null);
				fldDeliveryOrderNumber.Focus();
				return;
			}

			var currentDateTime = Common.CDT.GetCurrentDateTime();
			m_Order.Action = enAction.Edit;
			m_Order.OrderModifiedOnCTime = currentDateTime.Ticks;
			m_Order.OrderModifiedOnDateTime = currentDateTime;

			DataTable dataTable = GridDeliveredItems.ToDataTable();
			if(dataTable?.Rows.Count > 0) {
				foreach(DataRow dr in dataTable.Rows) {
					var _OrderItem = CValueIjector.InjectFrom<VMOrderItems>(new VMOrderItems(), dr);
					// Grid rows are matched to order items by OrderItemGlobalUniqueId,
					// case-insensitively. An unmatched row is appended as a Create under this
					// order, and a matched item is flagged Edit, with only its item id and its
					// accepted and rejected values copied over.
					var _Order = m_Order.OrderItems?.FirstOrDefault(itm => string.Compare(itm.OrderItemGlobalUniqueId, _OrderItem.OrderItemGlobalUniqueId, true) == 0);
					if(_Order == null) {
						_OrderItem.Action = enAction.Create;
						_OrderItem.OrderGlobalUniqueId = m_Order.OrderGlobalUniqueId;
						m_Order.OrderItems.Add(_OrderItem);
					} else {
						_Order.Action = enAction.Edit;
						_Order.ItemId = _OrderItem.ItemId;
						_Order.AcceptedQuantity = _OrderItem.AcceptedQuantity;
						_Order.AcceptedTotal = _OrderItem.AcceptedTotal;
						_Order.RejectedQuantity = _OrderItem.RejectedQuantity;
						_Order.RejectedTotal = _OrderItem.RejectedTotal;
						_Order.RejectionReason = _OrderItem.RejectionReason;
					}
				}
			}

			// With an existing own comment, an empty box flags it Delete and any other text flags
			// it Edit with the new text. Without one, non-empty text creates a comment with a new
			// Guid, owned by the order itself, whose author fields are copied from the order's
			// OrderBy fields.
			if(m_Order.OrderComments?.Count > 0) {
				var comment = m_Order.OrderComments?.FirstOrDefault(oc => string.Compare(oc.OrderGlobalUniqueId, oc.CommentOwnerGlobalUniqueId, true) == 0);
				if(comment != null) {
					if(string.IsNullOrWhiteSpace(fldComments._Value)) {
						comment.Action = enAction.Delete;
					} else {
						comment.Action = enAction.Edit;
						comment.CommentsText = fldComments._Value;
					}
				} else {
					if(false == string.IsNullOrWhiteSpace(fldComments._Value)) {
						var commented = new VMOrderComments {
							Action = enAction.Create,
							CommentGlobalUniqueId = Guid.NewGuid().ToString(),
							OrderGlobalUniqueId = m_Order.OrderGlobalUniqueId,
							CommentOwnerGlobalUniqueId = m_Order.OrderGlobalUniqueId,
							CommentByLanguageISO = m_Order.OrderByLanguageISO,
							CommentByLicenseId = m_Order.OrderByLicenseId,
							CommentByBusinessName = m_Order.OrderByBusinessName,
							CommentByUserId = m_Order.OrderByUserId,
							CommentByUserName = m_Order.OrderByUserName,
							CommentsText = fldComments._Value,
							CommentCreatedOnDateTime = m_Order.OrderCreatedOnDateTime
						};
						m_Order.OrderComments.Add(commented);
					}
				}
			} else {
				if(false == string.IsNullOrWhiteSpace(fldComments._Value)) {
					var commented = new VMOrderComments {
						Action = enAction.Create,
						CommentGlobalUniqueId = Guid.NewGuid().ToString(),
						OrderGlobalUniqueId = m_Order.OrderGlobalUniqueId,
						CommentOwnerGlobalUniqueId = m_Order.OrderGlobalUniqueId,
						CommentByLanguageISO = m_Order.OrderByLanguageISO,
						CommentByLicenseId = m_Order.OrderByLicenseId,
						CommentByBusinessName = m_Order.OrderByBusinessName,
						CommentByUserId = m_Order.OrderByUserId,
						CommentByUserName = m_Order.OrderByUserName,
						CommentsText = fldComments._Value,
						CommentCreatedOnDateTime = m_Order.OrderCreatedOnDateTime
					};
					m_Order.OrderComments.Add(commented);
				}
			}

			// Only Success closes the dialog; any other return code leaves it open.
			Exceptions.enReturnCode returnCode = CClientContext.Current.LinkedPOS.SaveCustomerOrderOnline(this.m_Order);
			if(Exceptions.enReturnCode.Success == returnCode) {
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
			}
		}//SaveOrder

		/// <summary>
		/// Fetches every comment for the order, removes the order's own comment because fldComments
		/// already shows it, and binds the rest. If none come back, dataSource is left as it was.
		/// </summary>
		private void DGVComments__OnGridViewLoad(bool includeImages, ref DataTable dataSource) {
			List<VMOrderComments> viewModelCollection = null;
			CClientContext.Current.LinkedPOS.GetOrderComments(this.OrderGlobalUniqueId, ref viewModelCollection);
			if(viewModelCollection?.Count > 0) {
				var itm = viewModelCollection.FirstOrDefault(oc => string.Compare(oc.OrderGlobalUniqueId, oc.CommentOwnerGlobalUniqueId, true) == 0);
				if(itm != null) {
					viewModelCollection.Remove(itm);
				}
				dataSource = viewModelCollection.ToDataTable(true);
			}
		}

		private void btnAccept_Click(object sender, EventArgs e) {
			// Stops unless the user answers Yes to the inventory and accounts warning.
			if(DialogResult.Yes != Msg.Question(CLocale.GetTextByName("QSTN_ACCEPT_APPROVE_ORDER", "This action will update your inventory and accounts. Do you want to continue?"), Properties.Resources.update_48x48, null)) {
				return;
			}

			bool IsPaymentModeSelect = false;

			// Replaces m_Order with the latest server copy so that the save and acceptance below
			// work from current data; on failure an error is shown and nothing is sent.
			var returnCode = CClientContext.Current.LinkedPOS.GetCustomerOrder(m_Order.OrderGlobalUniqueId, ref m_Order);
			if(enReturnCode.Success != returnCode) {
				Msg.Err(CLocale.GetTextByName("ERR_ORDER_PROCESSING_FAILED", "Failed to process order. Please try again."), null);
				return;
			}

			// Merges the grid rows and the comment into the fresh copy and sends them before any
			// payment step.
			SaveOrder();

			m_SubTotal = this.fldSubTotal._Value;
			m_Expenses = this.fldDiscount._Value;
			m_Total = this.fldTotal._Value;

			// The payment dialog is prefilled with the shown total as both due and settled amount;
			// on OK the order takes the snapshotted totals, the chosen payment mode and the amount
			// actually paid or received.
			using(var dlgPaymentReceipt = new PaymentReceiptDialog()) {
				dlgPaymentReceipt.PaymentReceiptMode = enPaymentReceiptMode.ReceivedFrom;
				dlgPaymentReceipt.PaymentInfo.PaymentMode = m_Order.PaymentType;
				dlgPaymentReceipt.PaymentInfo.PaidToOrReceiptFromId = m_Order.OrderByLicenseId;
				dlgPaymentReceipt.PaymentInfo.PaidToOrReceiptFromName = m_Order.OrderByBusinessName;
				dlgPaymentReceipt.PaymentInfo.DueAmount = this.fldTotal._Value;
				dlgPaymentReceipt.PaymentInfo.SettledAmount = this.fldTotal._Value;

				if(dlgPaymentReceipt.ShowDialog(this) == DialogResult.OK) {
					m_Order.GrandSubTotal = m_SubTotal;
					m_Order.GrandTotal = m_Total;
					m_Order.PaymentType = dlgPaymentReceipt.PaymentInfo.PaymentMode;
					m_Order.PaidAmount = dlgPaymentReceipt.PaidOrReceivedAmount;

					IsPaymentModeSelect = true;
				}
			}

			// Cancelling payment ends here, though the SaveOrder call above has already sent its
			// changes.
			if(false == IsPaymentModeSelect) {
				return;
			}

			// Same comment merge as in SaveOrder. If SaveOrder already appended a new own comment,
			// this pass finds it by the id match and changes its Action from Create to Edit.
			if(m_Order.OrderComments?.Count > 0) {
				var comment = m_Order.OrderComments?.FirstOrDefault(oc => string.Compare(oc.OrderGlobalUniqueId, oc.CommentOwnerGlobalUniqueId, true) == 0);
				if(comment != null) {
					if(string.IsNullOrWhiteSpace(fldComments._Value)) {
						comment.Action = enAction.Delete;
					} else {
						comment.Action = enAction.Edit;
						comment.CommentsText = fldComments._Value;
					}
				} else {
					if(false == string.IsNullOrWhiteSpace(fldComments._Value)) {
						var commented = new VMOrderComments {
							Action = enAction.Create,
							CommentGlobalUniqueId = Guid.NewGuid().ToString(),
							OrderGlobalUniqueId = m_Order.OrderGlobalUniqueId,
							CommentOwnerGlobalUniqueId = m_Order.OrderGlobalUniqueId,
							CommentByLanguageISO = m_Order.OrderByLanguageISO,
							CommentByLicenseId = m_Order.OrderByLicenseId,
							CommentByBusinessName = m_Order.OrderByBusinessName,
							CommentByUserId = m_Order.OrderByUserId,
							CommentByUserName = m_Order.OrderByUserName,
							CommentsText = fldComments._Value,
							CommentCreatedOnDateTime = m_Order.OrderCreatedOnDateTime
						};
						m_Order.OrderComments.Add(commented);
					}
				}
			} else {
				if(false == string.IsNullOrWhiteSpace(fldComments._Value)) {
					var commented = new VMOrderComments {
						Action = enAction.Create,
						CommentGlobalUniqueId = Guid.NewGuid().ToString(),
						OrderGlobalUniqueId = m_Order.OrderGlobalUniqueId,
						CommentOwnerGlobalUniqueId = m_Order.OrderGlobalUniqueId,
						CommentByLanguageISO = m_Order.OrderByLanguageISO,
						CommentByLicenseId = m_Order.OrderByLicenseId,
						CommentByBusinessName = m_Order.OrderByBusinessName,
						CommentByUserId = m_Order.OrderByUserId,
						CommentByUserName = m_Order.OrderByUserName,
						CommentsText = fldComments._Value,
						CommentCreatedOnDateTime = m_Order.OrderCreatedOnDateTime
					};
					m_Order.OrderComments.Add(commented);
				}
			}

			if(IsPaymentModeSelect) {
				// The accepted order is sent only once payment was confirmed; on failure an error
				// is shown and the dialog stays open.
				returnCode = CClientContext.Current.LinkedPOS.SendAcceptedOnlineOrder(m_Order);
				if(Exceptions.enReturnCode.Success == returnCode) {
					this.DialogResult = System.Windows.Forms.DialogResult.OK;
				} else {
					Msg.Err(CLocale.GetTextByName("ERR_SAVED_ORDER_FAILED", "Failed to save order."), null);
					return;
				}
			}

			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		/// <summary>
		/// Saves without the acceptance or payment steps; Accept is not required for saving.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e) {
			SaveOrder();
		}

		private void btnClose_Click(object sender, EventArgs e) {
			// Cancel closes a modal dialog without sending anything further.
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		protected override void Dispose(bool disposing) {
			// Releases the designer's component container, which owns the layout panels created
			// with it, before the base form disposes its controls.
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;


		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn3 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn4 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn5 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn6 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn7 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn8 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn9 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn10 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn11 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn12 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn13 = new ElteRio.Windows.CGridColumn();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblHeading = new ElteRio.Windows.Heading2();
            this.tblDetails = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlDetailsRight = new ElteRio.Windows.PanelEx();
            this.spacer3 = new ElteRio.Windows.Spacer();
            this.fldDeliveryOrderNumber = new ElteRio.Windows.TextBoxField();
            this.spacer2 = new ElteRio.Windows.Spacer();
            this.fldSupplier = new ElteRio.Windows.TextBoxField();
            this.pnlDetailsLeft = new ElteRio.Windows.PanelEx();
            this.fldReferenceNumber = new ElteRio.Windows.TextBoxField();
            this.spacer1 = new ElteRio.Windows.Spacer();
            this.fldPurchaseOrderNumber = new ElteRio.Windows.TextBoxField();
            this.tblSummary = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlTotal = new ElteRio.Windows.PanelEx();
            this.fldTotal = new ElteRio.Windows.NumericField();
            this.pnlSubTotal = new ElteRio.Windows.PanelEx();
            this.fldSubTotal = new ElteRio.Windows.NumericField();
            this.pnlExpenses = new ElteRio.Windows.PanelEx();
            this.fldDiscount = new ElteRio.Windows.NumericField();
            this.pnlTaxableSubTotal = new ElteRio.Windows.PanelEx();
            this.fldTaxableSubTotal = new ElteRio.Windows.NumericField();
            this.pnlTaxOrVAT = new ElteRio.Windows.PanelEx();
            this.fldTaxOrVat = new ElteRio.Windows.NumericField();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.btnSave = new ElteRio.Windows.ButtonEx();
            this.btnAccept = new ElteRio.Windows.ButtonEx();
            this.ctrlTab = new ElteRio.Windows.TabControlEx();
            this.tabPageOrderItems = new System.Windows.Forms.TabPage();
            this.tblMainDetails = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlItems = new ElteRio.Windows.PanelEx();
            this.GridDeliveredItems = new ElteRio.Windows.GridViewSimple();
            this.tabPageComments = new System.Windows.Forms.TabPage();
            this.tblMainComments = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.fldComments = new ElteRio.Windows.MultilineField();
            this.DGVComments = new ElteRio.Windows.GridViewSimple();
            this.tblMain.SuspendLayout();
            this.tblDetails.SuspendLayout();
            this.pnlDetailsRight.SuspendLayout();
            this.pnlDetailsLeft.SuspendLayout();
            this.tblSummary.SuspendLayout();
            this.pnlTotal.SuspendLayout();
            this.pnlSubTotal.SuspendLayout();
            this.pnlExpenses.SuspendLayout();
            this.pnlTaxableSubTotal.SuspendLayout();
            this.pnlTaxOrVAT.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.ctrlTab.SuspendLayout();
            this.tabPageOrderItems.SuspendLayout();
            this.tblMainDetails.SuspendLayout();
            this.pnlItems.SuspendLayout();
            this.tabPageComments.SuspendLayout();
            this.tblMainComments.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblDetails, 0, 1);
            this.tblMain.Controls.Add(this.tblSummary, 0, 3);
            this.tblMain.Controls.Add(this.tblButtons, 0, 4);
            this.tblMain.Controls.Add(this.ctrlTab, 0, 2);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 5;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(798, 540);
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.4375F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(798, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "RECEIVED_DELIVERY";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblDetails
            // 
            this.tblDetails.ColumnCount = 2;
            this.tblDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblDetails.Controls.Add(this.pnlDetailsRight, 1, 0);
            this.tblDetails.Controls.Add(this.pnlDetailsLeft, 0, 0);
            this.tblDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDetails.Location = new System.Drawing.Point(0, 30);
            this.tblDetails.Margin = new System.Windows.Forms.Padding(0);
            this.tblDetails.Name = "tblDetails";
            this.tblDetails.RowCount = 1;
            this.tblDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tblDetails.Size = new System.Drawing.Size(798, 110);
            this.tblDetails.TabIndex = 0;
            // 
            // pnlDetailsRight
            // 
            this.pnlDetailsRight.Controls.Add(this.spacer3);
            this.pnlDetailsRight.Controls.Add(this.fldDeliveryOrderNumber);
            this.pnlDetailsRight.Controls.Add(this.spacer2);
            this.pnlDetailsRight.Controls.Add(this.fldSupplier);
            this.pnlDetailsRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDetailsRight.Location = new System.Drawing.Point(402, 3);
            this.pnlDetailsRight.Name = "pnlDetailsRight";
            this.pnlDetailsRight.Size = new System.Drawing.Size(393, 104);
            this.pnlDetailsRight.TabIndex = 3;
            // 
            // spacer3
            // 
            this.spacer3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer3.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer3.Location = new System.Drawing.Point(6, 94);
            this.spacer3.Margin = new System.Windows.Forms.Padding(0);
            this.spacer3.Name = "spacer3";
            this.spacer3.Size = new System.Drawing.Size(381, 8);
            this.spacer3.TabIndex = 5;
            this.spacer3.TabStop = false;
            // 
            // fldDeliveryOrderNumber
            // 
            this.fldDeliveryOrderNumber._AllowedCahracters = "";
            this.fldDeliveryOrderNumber._BorderBottom = false;
            this.fldDeliveryOrderNumber._LabelText = "DELIVERY_ORDER_NUMBER";
            this.fldDeliveryOrderNumber._Mandatory = true;
            this.fldDeliveryOrderNumber._NotAllowedCahracters = "";
            this.fldDeliveryOrderNumber._ReadOnly = true;
            this.fldDeliveryOrderNumber._Value = "";
            this.fldDeliveryOrderNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDeliveryOrderNumber._ValueMaxLength = 100;
            this.fldDeliveryOrderNumber._ValueMinLength = 1;
            this.fldDeliveryOrderNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldDeliveryOrderNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDeliveryOrderNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldDeliveryOrderNumber.IsInputTranslateable = true;
            this.fldDeliveryOrderNumber.Location = new System.Drawing.Point(6, 54);
            this.fldDeliveryOrderNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldDeliveryOrderNumber.Name = "fldDeliveryOrderNumber";
            this.fldDeliveryOrderNumber.Size = new System.Drawing.Size(381, 40);
            this.fldDeliveryOrderNumber.TabIndex = 4;
            this.fldDeliveryOrderNumber.TabStop = false;
            // 
            // spacer2
            // 
            this.spacer2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer2.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer2.Location = new System.Drawing.Point(6, 46);
            this.spacer2.Margin = new System.Windows.Forms.Padding(0);
            this.spacer2.Name = "spacer2";
            this.spacer2.Size = new System.Drawing.Size(381, 8);
            this.spacer2.TabIndex = 3;
            this.spacer2.TabStop = false;
            // 
            // fldSupplier
            // 
            this.fldSupplier._AllowedCahracters = "";
            this.fldSupplier._BorderBottom = false;
            this.fldSupplier._LabelText = "SUPPLIER";
            this.fldSupplier._Mandatory = true;
            this.fldSupplier._NotAllowedCahracters = "";
            this.fldSupplier._ReadOnly = true;
            this.fldSupplier._Value = "";
            this.fldSupplier._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldSupplier._ValueMaxLength = 100;
            this.fldSupplier._ValueMinLength = 1;
            this.fldSupplier._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldSupplier.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSupplier.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldSupplier.IsInputTranslateable = true;
            this.fldSupplier.Location = new System.Drawing.Point(6, 6);
            this.fldSupplier.Margin = new System.Windows.Forms.Padding(0);
            this.fldSupplier.Name = "fldSupplier";
            this.fldSupplier.Size = new System.Drawing.Size(381, 40);
            this.fldSupplier.TabIndex = 2;
            this.fldSupplier.TabStop = false;
            // 
            // pnlDetailsLeft
            // 
            this.pnlDetailsLeft.Controls.Add(this.fldReferenceNumber);
            this.pnlDetailsLeft.Controls.Add(this.spacer1);
            this.pnlDetailsLeft.Controls.Add(this.fldPurchaseOrderNumber);
            this.pnlDetailsLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDetailsLeft.Location = new System.Drawing.Point(3, 3);
            this.pnlDetailsLeft.Name = "pnlDetailsLeft";
            this.pnlDetailsLeft.Size = new System.Drawing.Size(393, 104);
            this.pnlDetailsLeft.TabIndex = 2;
            // 
            // fldReferenceNumber
            // 
            this.fldReferenceNumber._AllowedCahracters = "";
            this.fldReferenceNumber._BorderBottom = false;
            this.fldReferenceNumber._LabelText = "REFERENCE_NUMBER";
            this.fldReferenceNumber._Mandatory = false;
            this.fldReferenceNumber._NotAllowedCahracters = "";
            this.fldReferenceNumber._ReadOnly = true;
            this.fldReferenceNumber._Value = "";
            this.fldReferenceNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldReferenceNumber._ValueMaxLength = 100;
            this.fldReferenceNumber._ValueMinLength = 0;
            this.fldReferenceNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldReferenceNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldReferenceNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldReferenceNumber.IsInputTranslateable = true;
            this.fldReferenceNumber.Location = new System.Drawing.Point(6, 54);
            this.fldReferenceNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldReferenceNumber.Name = "fldReferenceNumber";
            this.fldReferenceNumber.Size = new System.Drawing.Size(381, 40);
            this.fldReferenceNumber.TabIndex = 3;
            this.fldReferenceNumber.TabStop = false;
            // 
            // spacer1
            // 
            this.spacer1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer1.Location = new System.Drawing.Point(6, 46);
            this.spacer1.Margin = new System.Windows.Forms.Padding(0);
            this.spacer1.Name = "spacer1";
            this.spacer1.Size = new System.Drawing.Size(381, 8);
            this.spacer1.TabIndex = 2;
            this.spacer1.TabStop = false;
            // 
            // fldPurchaseOrderNumber
            // 
            this.fldPurchaseOrderNumber._AllowedCahracters = "";
            this.fldPurchaseOrderNumber._BorderBottom = false;
            this.fldPurchaseOrderNumber._LabelText = "ORDER_NUMBER";
            this.fldPurchaseOrderNumber._Mandatory = true;
            this.fldPurchaseOrderNumber._NotAllowedCahracters = "";
            this.fldPurchaseOrderNumber._ReadOnly = true;
            this.fldPurchaseOrderNumber._Value = "";
            this.fldPurchaseOrderNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPurchaseOrderNumber._ValueMaxLength = 100;
            this.fldPurchaseOrderNumber._ValueMinLength = 1;
            this.fldPurchaseOrderNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldPurchaseOrderNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPurchaseOrderNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPurchaseOrderNumber.IsInputTranslateable = true;
            this.fldPurchaseOrderNumber.Location = new System.Drawing.Point(6, 6);
            this.fldPurchaseOrderNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldPurchaseOrderNumber.Name = "fldPurchaseOrderNumber";
            this.fldPurchaseOrderNumber.Size = new System.Drawing.Size(381, 40);
            this.fldPurchaseOrderNumber.TabIndex = 1;
            this.fldPurchaseOrderNumber.TabStop = false;
            // 
            // tblSummary
            // 
            this.tblSummary.ColumnCount = 5;
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.tblSummary.Controls.Add(this.pnlTotal, 4, 0);
            this.tblSummary.Controls.Add(this.pnlSubTotal, 0, 0);
            this.tblSummary.Controls.Add(this.pnlExpenses, 1, 0);
            this.tblSummary.Controls.Add(this.pnlTaxableSubTotal, 2, 0);
            this.tblSummary.Controls.Add(this.pnlTaxOrVAT, 3, 0);
            this.tblSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSummary.Location = new System.Drawing.Point(0, 435);
            this.tblSummary.Margin = new System.Windows.Forms.Padding(0);
            this.tblSummary.Name = "tblSummary";
            this.tblSummary.RowCount = 1;
            this.tblSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSummary.Size = new System.Drawing.Size(798, 65);
            this.tblSummary.TabIndex = 1;
            // 
            // pnlTotal
            // 
            this.pnlTotal.Controls.Add(this.fldTotal);
            this.pnlTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTotal.Location = new System.Drawing.Point(623, 3);
            this.pnlTotal.Name = "pnlTotal";
            this.pnlTotal.Size = new System.Drawing.Size(172, 59);
            this.pnlTotal.TabIndex = 0;
            // 
            // fldTotal
            // 
            this.fldTotal._DecimalPlaces = 2;
            this.fldTotal._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldTotal._LabelText = "TOTAL";
            this.fldTotal._Mandatory = false;
            this.fldTotal._MaximumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.fldTotal._MinimumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.fldTotal._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldTotal._ReadOnly = true;
            this.fldTotal._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldTotal._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldTotal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldTotal.Location = new System.Drawing.Point(6, 6);
            this.fldTotal.Margin = new System.Windows.Forms.Padding(0);
            this.fldTotal.Name = "fldTotal";
            this.fldTotal.Size = new System.Drawing.Size(160, 48);
            this.fldTotal.TabIndex = 3;
            this.fldTotal.TabStop = false;
            // 
            // pnlSubTotal
            // 
            this.pnlSubTotal.Controls.Add(this.fldSubTotal);
            this.pnlSubTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSubTotal.Location = new System.Drawing.Point(3, 3);
            this.pnlSubTotal.Name = "pnlSubTotal";
            this.pnlSubTotal.Size = new System.Drawing.Size(169, 59);
            this.pnlSubTotal.TabIndex = 1;
            // 
            // fldSubTotal
            // 
            this.fldSubTotal._DecimalPlaces = 2;
            this.fldSubTotal._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldSubTotal._LabelText = "SUB_TOTAL";
            this.fldSubTotal._Mandatory = false;
            this.fldSubTotal._MaximumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.fldSubTotal._MinimumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.fldSubTotal._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldSubTotal._ReadOnly = true;
            this.fldSubTotal._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldSubTotal._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldSubTotal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSubTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldSubTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.fldSubTotal.Location = new System.Drawing.Point(6, 6);
            this.fldSubTotal.Margin = new System.Windows.Forms.Padding(0);
            this.fldSubTotal.Name = "fldSubTotal";
            this.fldSubTotal.Size = new System.Drawing.Size(157, 44);
            this.fldSubTotal.TabIndex = 4;
            this.fldSubTotal.TabStop = false;
            // 
            // pnlExpenses
            // 
            this.pnlExpenses.Controls.Add(this.fldDiscount);
            this.pnlExpenses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExpenses.Location = new System.Drawing.Point(178, 3);
            this.pnlExpenses.Name = "pnlExpenses";
            this.pnlExpenses.Size = new System.Drawing.Size(129, 59);
            this.pnlExpenses.TabIndex = 2;
            // 
            // fldDiscount
            // 
            this.fldDiscount._DecimalPlaces = 2;
            this.fldDiscount._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldDiscount._LabelText = "DISCOUNT";
            this.fldDiscount._Mandatory = false;
            this.fldDiscount._MaximumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.fldDiscount._MinimumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.fldDiscount._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldDiscount._ReadOnly = true;
            this.fldDiscount._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldDiscount._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDiscount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDiscount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.fldDiscount.Location = new System.Drawing.Point(6, 6);
            this.fldDiscount.Margin = new System.Windows.Forms.Padding(0);
            this.fldDiscount.Name = "fldDiscount";
            this.fldDiscount.Size = new System.Drawing.Size(117, 44);
            this.fldDiscount.TabIndex = 4;
            this.fldDiscount.TabStop = false;
            // 
            // pnlTaxableSubTotal
            // 
            this.pnlTaxableSubTotal.Controls.Add(this.fldTaxableSubTotal);
            this.pnlTaxableSubTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTaxableSubTotal.Location = new System.Drawing.Point(313, 3);
            this.pnlTaxableSubTotal.Name = "pnlTaxableSubTotal";
            this.pnlTaxableSubTotal.Size = new System.Drawing.Size(169, 59);
            this.pnlTaxableSubTotal.TabIndex = 3;
            // 
            // fldTaxableSubTotal
            // 
            this.fldTaxableSubTotal._DecimalPlaces = 2;
            this.fldTaxableSubTotal._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldTaxableSubTotal._LabelText = "TAXABLE_SUB_TOTAL";
            this.fldTaxableSubTotal._Mandatory = false;
            this.fldTaxableSubTotal._MaximumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.fldTaxableSubTotal._MinimumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.fldTaxableSubTotal._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldTaxableSubTotal._ReadOnly = true;
            this.fldTaxableSubTotal._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldTaxableSubTotal._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldTaxableSubTotal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldTaxableSubTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldTaxableSubTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.fldTaxableSubTotal.Location = new System.Drawing.Point(6, 6);
            this.fldTaxableSubTotal.Margin = new System.Windows.Forms.Padding(0);
            this.fldTaxableSubTotal.Name = "fldTaxableSubTotal";
            this.fldTaxableSubTotal.Size = new System.Drawing.Size(157, 44);
            this.fldTaxableSubTotal.TabIndex = 5;
            this.fldTaxableSubTotal.TabStop = false;
            // 
            // pnlTaxOrVAT
            // 
            this.pnlTaxOrVAT.Controls.Add(this.fldTaxOrVat);
            this.pnlTaxOrVAT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTaxOrVAT.Location = new System.Drawing.Point(488, 3);
            this.pnlTaxOrVAT.Name = "pnlTaxOrVAT";
            this.pnlTaxOrVAT.Size = new System.Drawing.Size(129, 59);
            this.pnlTaxOrVAT.TabIndex = 4;
            // 
            // fldTaxOrVat
            // 
            this.fldTaxOrVat._DecimalPlaces = 2;
            this.fldTaxOrVat._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldTaxOrVat._LabelText = "TAX_VAT";
            this.fldTaxOrVat._Mandatory = false;
            this.fldTaxOrVat._MaximumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.fldTaxOrVat._MinimumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.fldTaxOrVat._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldTaxOrVat._ReadOnly = true;
            this.fldTaxOrVat._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldTaxOrVat._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldTaxOrVat.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldTaxOrVat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldTaxOrVat.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.fldTaxOrVat.Location = new System.Drawing.Point(6, 6);
            this.fldTaxOrVat.Margin = new System.Windows.Forms.Padding(0);
            this.fldTaxOrVat.Name = "fldTaxOrVat";
            this.fldTaxOrVat.Size = new System.Drawing.Size(117, 44);
            this.fldTaxOrVat.TabIndex = 5;
            this.fldTaxOrVat.TabStop = false;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 5;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblButtons.Controls.Add(this.btnClose, 3, 0);
            this.tblButtons.Controls.Add(this.btnSave, 2, 0);
            this.tblButtons.Controls.Add(this.btnAccept, 0, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 500);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(798, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnClose.Location = new System.Drawing.Point(666, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(119, 34);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.DisplayText = "";
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSave.Location = new System.Drawing.Point(541, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(119, 34);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.BackColor = System.Drawing.Color.Transparent;
            this.btnAccept.DisplayText = "";
            this.btnAccept.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAccept.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnAccept.Location = new System.Drawing.Point(3, 3);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(194, 34);
            this.btnAccept.TabIndex = 2;
            this.btnAccept.Text = "ACCEPT_DELIVERY";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Visible = false;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // ctrlTab
            // 
            this.ctrlTab._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTab._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTab.Controls.Add(this.tabPageOrderItems);
            this.ctrlTab.Controls.Add(this.tabPageComments);
            this.ctrlTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTab.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTab.ItemSize = new System.Drawing.Size(150, 40);
            this.ctrlTab.Location = new System.Drawing.Point(0, 140);
            this.ctrlTab.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTab.Name = "ctrlTab";
            this.ctrlTab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTab.SelectedIndex = 0;
            this.ctrlTab.Size = new System.Drawing.Size(798, 295);
            this.ctrlTab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTab.TabIndex = 5;
            // 
            // tabPageOrderItems
            // 
            this.tabPageOrderItems.Controls.Add(this.tblMainDetails);
            this.tabPageOrderItems.Location = new System.Drawing.Point(4, 44);
            this.tabPageOrderItems.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageOrderItems.Name = "tabPageOrderItems";
            this.tabPageOrderItems.Size = new System.Drawing.Size(790, 247);
            this.tabPageOrderItems.TabIndex = 0;
            this.tabPageOrderItems.Text = "Order Items";
            this.tabPageOrderItems.UseVisualStyleBackColor = true;
            // 
            // tblMainDetails
            // 
            this.tblMainDetails.ColumnCount = 1;
            this.tblMainDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMainDetails.Controls.Add(this.pnlItems, 0, 0);
            this.tblMainDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMainDetails.Location = new System.Drawing.Point(0, 0);
            this.tblMainDetails.Margin = new System.Windows.Forms.Padding(0);
            this.tblMainDetails.Name = "tblMainDetails";
            this.tblMainDetails.RowCount = 1;
            this.tblMainDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMainDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 247F));
            this.tblMainDetails.Size = new System.Drawing.Size(790, 247);
            this.tblMainDetails.TabIndex = 0;
            // 
            // pnlItems
            // 
            this.pnlItems.Controls.Add(this.GridDeliveredItems);
            this.pnlItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlItems.Location = new System.Drawing.Point(3, 3);
            this.pnlItems.Name = "pnlItems";
            this.pnlItems.Size = new System.Drawing.Size(784, 241);
            this.pnlItems.TabIndex = 6;
            // 
            // GridDeliveredItems
            // 
            this.GridDeliveredItems._AllowMultipleRowSelection = false;
            cGridColumn1._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn1._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn1._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "ItemCode";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "CODE";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 125;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn2._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn2._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "ItemName";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "ITEM_NAME";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 200;
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn3._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn3._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn3._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            cGridColumn3.DataPropertyName = "DemandedQuantity";
            cGridColumn3.DisplayFormat = "0";
            cGridColumn3.DisplayName = "DEMANDED_QUANTITY";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 150;
            cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn4._DecimalPlaces = 2;
            cGridColumn4._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn4._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn4._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn4.AllowFilter = true;
            cGridColumn4.AllowSorting = true;
            cGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn4.DataPropertyName = "PricePerUnit";
            cGridColumn4.DisplayFormat = "0.00";
            cGridColumn4.DisplayName = "PRICE";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 80;
            cGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn5._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn5._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn5._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn5.AllowFilter = true;
            cGridColumn5.AllowSorting = true;
            cGridColumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn5.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            cGridColumn5.DataPropertyName = "DeliveredReceivedQuantity";
            cGridColumn5.DisplayFormat = "0";
            cGridColumn5.DisplayName = "RECEIVED_QUANTITY";
            cGridColumn5.DisplayOrder = 4;
            cGridColumn5.Expression = "";
            cGridColumn5.ReadOnly = true;
            cGridColumn5.Visible = true;
            cGridColumn5.Width = 150;
            cGridColumn5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn6._DecimalPlaces = 2;
            cGridColumn6._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn6._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn6._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn6.AllowFilter = true;
            cGridColumn6.AllowSorting = true;
            cGridColumn6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn6.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn6.DataPropertyName = "ItemSubTotal";
            cGridColumn6.DisplayFormat = "0.00";
            cGridColumn6.DisplayName = "SUB_TOTAL";
            cGridColumn6.DisplayOrder = 5;
            cGridColumn6.Expression = "";
            cGridColumn6.ReadOnly = true;
            cGridColumn6.Visible = true;
            cGridColumn6.Width = 100;
            cGridColumn6.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn7._DecimalPlaces = 2;
            cGridColumn7._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn7._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn7._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn7.AllowFilter = true;
            cGridColumn7.AllowSorting = true;
            cGridColumn7.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn7.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn7.DataPropertyName = "ItemTotalDiscount";
            cGridColumn7.DisplayFormat = "0.00";
            cGridColumn7.DisplayName = "DISCOUNT";
            cGridColumn7.DisplayOrder = 6;
            cGridColumn7.Expression = "";
            cGridColumn7.ReadOnly = true;
            cGridColumn7.Visible = true;
            cGridColumn7.Width = 100;
            cGridColumn7.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn8._DecimalPlaces = 2;
            cGridColumn8._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn8._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn8._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn8.AllowFilter = true;
            cGridColumn8.AllowSorting = true;
            cGridColumn8.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn8.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn8.DataPropertyName = "ItemTaxableSubTotal";
            cGridColumn8.DisplayFormat = "0.00";
            cGridColumn8.DisplayName = "TAXABLE_SUB_TOTAL";
            cGridColumn8.DisplayOrder = 7;
            cGridColumn8.Expression = "";
            cGridColumn8.ReadOnly = true;
            cGridColumn8.Visible = true;
            cGridColumn8.Width = 100;
            cGridColumn8.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn9._DecimalPlaces = 2;
            cGridColumn9._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn9._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn9._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn9.AllowFilter = true;
            cGridColumn9.AllowSorting = true;
            cGridColumn9.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn9.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn9.DataPropertyName = "ItemTotalTax";
            cGridColumn9.DisplayFormat = "0.00";
            cGridColumn9.DisplayName = "TAX";
            cGridColumn9.DisplayOrder = 8;
            cGridColumn9.Expression = "";
            cGridColumn9.ReadOnly = true;
            cGridColumn9.Visible = true;
            cGridColumn9.Width = 100;
            cGridColumn9.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn10._DecimalPlaces = 2;
            cGridColumn10._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn10._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn10._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn10.AllowFilter = true;
            cGridColumn10.AllowSorting = true;
            cGridColumn10.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn10.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn10.DataPropertyName = "ItemGrandTotal";
            cGridColumn10.DisplayFormat = "0.00";
            cGridColumn10.DisplayName = "ITEM_TOTAL";
            cGridColumn10.DisplayOrder = 9;
            cGridColumn10.Expression = "";
            cGridColumn10.ReadOnly = true;
            cGridColumn10.Visible = true;
            cGridColumn10.Width = 100;
            cGridColumn10.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn11._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn11._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn11._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn11.AllowFilter = true;
            cGridColumn11.AllowSorting = true;
            cGridColumn11.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn11.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            cGridColumn11.DataPropertyName = "AcceptedQuantity";
            cGridColumn11.DisplayFormat = "0";
            cGridColumn11.DisplayName = "ACCEPTED_QUANTITY";
            cGridColumn11.DisplayOrder = 10;
            cGridColumn11.Expression = "";
            cGridColumn11.ReadOnly = false;
            cGridColumn11.Visible = true;
            cGridColumn11.Width = 100;
            cGridColumn11.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridDeliveredItems._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn1,
        cGridColumn2,
        cGridColumn3,
        cGridColumn4,
        cGridColumn5,
        cGridColumn6,
        cGridColumn7,
        cGridColumn8,
        cGridColumn9,
        cGridColumn10,
        cGridColumn11};
            this.GridDeliveredItems._HeadingText = "ITEMS";
            this.GridDeliveredItems._ShowDeleteButton = false;
            this.GridDeliveredItems._ShowEditButton = false;
            this.GridDeliveredItems._ShowHeading = false;
            this.GridDeliveredItems._ShowNewButton = false;
            this.GridDeliveredItems._ShowOkButton = false;
            this.GridDeliveredItems._ShowPagingbar = false;
            this.GridDeliveredItems._ShowRefreshButton = false;
            this.GridDeliveredItems._ShowViewButton = false;
            this.GridDeliveredItems._StatusText = "Status";
            this.GridDeliveredItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridDeliveredItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridDeliveredItems.IsActiveAcontrol = false;
            this.GridDeliveredItems.Location = new System.Drawing.Point(6, 6);
            this.GridDeliveredItems.Margin = new System.Windows.Forms.Padding(0);
            this.GridDeliveredItems.MinimumSize = new System.Drawing.Size(177, 151);
            this.GridDeliveredItems.Name = "GridDeliveredItems";
            this.GridDeliveredItems.Size = new System.Drawing.Size(772, 229);
            this.GridDeliveredItems.TabIndex = 4;
            this.GridDeliveredItems._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.DGVDeliveredItems__OnGridViewLoad);
            this.GridDeliveredItems._OnCellValueChangeCompleted += new ElteRio.Windows.CellValueChangeCompleted(this.GridDeliveredItems__OnCellValueChangeCompleted);
            this.GridDeliveredItems._OnGridViewLoadCompleted += new ElteRio.Windows.GridViewLoadCompleted(this.DGVDeliveredItems__GridViewLoadCompleted);
            // 
            // tabPageComments
            // 
            this.tabPageComments.Controls.Add(this.tblMainComments);
            this.tabPageComments.Location = new System.Drawing.Point(4, 44);
            this.tabPageComments.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageComments.Name = "tabPageComments";
            this.tabPageComments.Size = new System.Drawing.Size(790, 247);
            this.tabPageComments.TabIndex = 2;
            this.tabPageComments.Text = "COMMENTS";
            this.tabPageComments.UseVisualStyleBackColor = true;
            // 
            // tblMainComments
            // 
            this.tblMainComments.ColumnCount = 1;
            this.tblMainComments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMainComments.Controls.Add(this.fldComments, 0, 1);
            this.tblMainComments.Controls.Add(this.DGVComments, 0, 0);
            this.tblMainComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMainComments.Location = new System.Drawing.Point(0, 0);
            this.tblMainComments.Margin = new System.Windows.Forms.Padding(0);
            this.tblMainComments.Name = "tblMainComments";
            this.tblMainComments.RowCount = 2;
            this.tblMainComments.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMainComments.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tblMainComments.Size = new System.Drawing.Size(790, 247);
            this.tblMainComments.TabIndex = 1;
            // 
            // fldComments
            // 
            this.fldComments._AllowedCahracters = "";
            this.fldComments._LabelText = "Comments";
            this.fldComments._LineCount = 3;
            this.fldComments._Mandatory = false;
            this.fldComments._NotAllowedCahracters = "";
            this.fldComments._ReadOnly = false;
            this.fldComments._Value = "";
            this.fldComments._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldComments._ValueMaxLength = 100;
            this.fldComments._ValueMinLength = 0;
            this.fldComments._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldComments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldComments.Location = new System.Drawing.Point(0, 147);
            this.fldComments.Margin = new System.Windows.Forms.Padding(0);
            this.fldComments.Name = "fldComments";
            this.fldComments.Size = new System.Drawing.Size(790, 94);
            this.fldComments.TabIndex = 6;
            this.fldComments.TextAfterChange = "";
            // 
            // DGVComments
            // 
            this.DGVComments._AllowMultipleRowSelection = false;
            cGridColumn12._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn12._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn12._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn12.AllowFilter = true;
            cGridColumn12.AllowSorting = true;
            cGridColumn12.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn12.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn12.DataPropertyName = "CommentByUserName";
            cGridColumn12.DisplayFormat = "";
            cGridColumn12.DisplayName = "COMMENTED_BY";
            cGridColumn12.DisplayOrder = 0;
            cGridColumn12.Expression = "";
            cGridColumn12.ReadOnly = true;
            cGridColumn12.Visible = true;
            cGridColumn12.Width = 200;
            cGridColumn12.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn13._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn13._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn13._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn13.AllowFilter = true;
            cGridColumn13.AllowSorting = true;
            cGridColumn13.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn13.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn13.DataPropertyName = "CommentsText";
            cGridColumn13.DisplayFormat = "";
            cGridColumn13.DisplayName = "COMMENTS";
            cGridColumn13.DisplayOrder = 1;
            cGridColumn13.Expression = "";
            cGridColumn13.ReadOnly = true;
            cGridColumn13.Visible = true;
            cGridColumn13.Width = 600;
            cGridColumn13.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.DGVComments._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn12,
        cGridColumn13};
            this.DGVComments._HeadingText = "Order Comment";
            this.DGVComments._ShowDefaultImageButton = false;
            this.DGVComments._ShowDeleteButton = false;
            this.DGVComments._ShowEditButton = false;
            this.DGVComments._ShowHeading = false;
            this.DGVComments._ShowNewButton = false;
            this.DGVComments._ShowOkButton = false;
            this.DGVComments._ShowPagingbar = false;
            this.DGVComments._ShowRefreshButton = false;
            this.DGVComments._ShowStatusLabel = false;
            this.DGVComments._ShowToolbar = false;
            this.DGVComments._ShowViewButton = false;
            this.DGVComments._StatusText = "Status";
            this.DGVComments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DGVComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVComments.ImeMode = System.Windows.Forms.ImeMode.AlphaFull;
            this.DGVComments.IsActiveAcontrol = false;
            this.DGVComments.Location = new System.Drawing.Point(0, 0);
            this.DGVComments.Margin = new System.Windows.Forms.Padding(0);
            this.DGVComments.MinimumSize = new System.Drawing.Size(200, 100);
            this.DGVComments.Name = "DGVComments";
            this.DGVComments.Size = new System.Drawing.Size(790, 147);
            this.DGVComments.TabIndex = 0;
            this.DGVComments._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.DGVComments__OnGridViewLoad);
            // 
            // AcceptMyOrderDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 565);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "AcceptMyOrderDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RECEIVED_DELIVERY";
            this.Load += new System.EventHandler(this.AcceptMyOrderDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblDetails.ResumeLayout(false);
            this.pnlDetailsRight.ResumeLayout(false);
            this.pnlDetailsLeft.ResumeLayout(false);
            this.tblSummary.ResumeLayout(false);
            this.pnlTotal.ResumeLayout(false);
            this.pnlSubTotal.ResumeLayout(false);
            this.pnlExpenses.ResumeLayout(false);
            this.pnlTaxableSubTotal.ResumeLayout(false);
            this.pnlTaxOrVAT.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ctrlTab.ResumeLayout(false);
            this.tabPageOrderItems.ResumeLayout(false);
            this.tblMainDetails.ResumeLayout(false);
            this.pnlItems.ResumeLayout(false);
            this.tabPageComments.ResumeLayout(false);
            this.tblMainComments.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private TableLayoutPanelEx tblMain;
		private Heading2 lblHeading;
		private TextBoxField fldPurchaseOrderNumber;
		private TextBoxField fldSupplier;
		private PanelEx pnlDetailsRight;
		private PanelEx pnlDetailsLeft;
		private Spacer spacer1;
		private Spacer spacer2;
		private TextBoxField fldDeliveryOrderNumber;
		private Spacer spacer3;
		private TextBoxField fldReferenceNumber;
		private PanelEx pnlTotal;
		private NumericField fldTotal;
		private PanelEx pnlSubTotal;
		private PanelEx pnlExpenses;
		private NumericField fldSubTotal;
		/// <summary>
		/// Sits in the expenses panel and is labelled DISCOUNT; Load fills it, and btnAccept_Click
		/// reads it into m_Expenses.
		/// </summary>
		private NumericField fldDiscount;
		private TabControlEx ctrlTab;
		private System.Windows.Forms.TabPage tabPageOrderItems;
		private PanelEx pnlItems;
		/// <summary>
		/// Of its eleven columns only AcceptedQuantity is writable by design, and Load may lock it
		/// again for accepted orders.
		/// </summary>
		private GridViewSimple GridDeliveredItems;
		private TabPage tabPageComments;
		private ButtonEx btnClose;
		private ButtonEx btnSave;
		private ButtonEx btnAccept;
		private GridViewSimple DGVComments;
		private TableLayoutPanelEx tblDetails;
		private TableLayoutPanelEx tblSummary;
		private TableLayoutPanelEx tblMainDetails;
		private TableLayoutPanelEx tblMainComments;
		private TableLayoutPanelEx tblButtons;
		/// <summary>
		/// Holds the order's own comment, up to 100 characters; an empty value on save deletes an
		/// existing own comment.
		/// </summary>
		private MultilineField fldComments;
		private PanelEx pnlTaxableSubTotal;
		private NumericField fldTaxableSubTotal;
		private PanelEx pnlTaxOrVAT;
		private NumericField fldTaxOrVat;
		#endregion
	}
}
