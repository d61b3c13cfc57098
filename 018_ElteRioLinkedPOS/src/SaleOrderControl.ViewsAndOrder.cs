/*
 * Part of the sale-order screen that loads, resets, prints and lays out a sale held in
 * m_SaleOrder, alongside the items grid GridSaleOrderItems and the customer and delivery fields. A
 * held order arrives as JSON in SetOrder, which resets the screen, rebuilds m_SaleOrder and
 * replays its items into the grid. The print-delivery handler goes the other way: it finalizes the
 * grid, writes the form fields back onto the order, and may save it on hold before printing.
 * CreateItemsView fills the item picker from the client cache in icon or list layout. View
 * settings round-trip through a string dictionary, and RefreshGridView builds payment, total and
 * balance cells from the order's payment entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS;
using ElteRio.LinkedPOS.IntegrationKit;
using Newtonsoft.Json;
using System.Text;
using ElteRio.LinkedPOS.Exceptions;
using System.Threading.Tasks;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS {
	public partial class SaleOrderControl : UserControl, ISalesTerminalView {

		#region Events
		/// <summary>
		/// Prints a delivery order from the current sale. It does nothing unless there is an order
		/// and a delivery customer that is not the walk-in account, with both an address and
		/// delivery details chosen. The delivery customer is copied into the customer selection
		/// first, so the fields copied below come from the same account.
		/// </summary>
		protected virtual void DeliverySelectionControl_OnPrintDeliveryOrder(object sender, EventArgs e) {
			if (m_SaleOrder == null)
				return;

			if (fldDeliverySelection.Customer == null)
				return;

			// The account id comparison ignores case.
			if (string.Compare(fldDeliverySelection.Customer.AccountIdPK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) == 0)
				return;

			if (fldDeliverySelection.OrderDeliveryAddress == null)
				return;

			if (fldDeliverySelection.OrderDeliveryDetails == null)
				return;

			fldCustomerSelection.Customer = fldDeliverySelection.Customer;
			// An id is made before finalizing so the order keeps the same id when it is saved on
			// hold and printed. If the id is blank, a new GUID is stored on the order and kept in
			// the local copy.
			string _SaleOrderIdPK = m_SaleOrder.SaleOrderIdPK;
			if (string.IsNullOrWhiteSpace(_SaleOrderIdPK))
				m_SaleOrder.SaleOrderIdPK = _SaleOrderIdPK = Guid.NewGuid().ToString();

			// After finalizing, m_SaleOrder is replaced by the grid's order object. Everything set
			// on the old object before this point is lost unless it is set again below.
			GridSaleOrderItems.FinalizeSaleOrder();
			m_SaleOrder = GridSaleOrderItems.SaleOrder;

			m_SaleOrder.Comments = txtInvoiceNotes.Text;
			m_SaleOrder.AccountIdFK = fldCustomerSelection.Customer.AccountIdPK;
			m_SaleOrder.AccountName = fldCustomerSelection.Customer.AccountName;
			m_SaleOrder.Customer = fldCustomerSelection.Customer;

			m_SaleOrder.OrderDeliveryAddress = fldDeliverySelection.OrderDeliveryAddress;
			m_SaleOrder.OrderDeliveryDetails = fldDeliverySelection.OrderDeliveryDetails;
			m_SaleOrder.DeliveryOrderNumber = fldDeliverySelection.DeliveryOrderNumber;
			m_SaleOrder.DeliveryCharges = fldDeliveryCharges._Value;

			// Puts back the id kept before finalizing if the grid's order came back without one.
			if (string.IsNullOrWhiteSpace(m_SaleOrder.SaleOrderIdPK))
				m_SaleOrder.SaleOrderIdPK = _SaleOrderIdPK;

			// A blank invoice number is replaced with a fixed placeholder before printing.
			if (string.IsNullOrWhiteSpace(m_SaleOrder.InvoiceNumber))
				m_SaleOrder.InvoiceNumber = "00000000000000000000";

			// A created date older than one year before today, such as an unset default date, is
			// replaced with the current time. An order created this morning keeps its date.
			if (m_SaleOrder.CreatedDate < DateTime.Today.AddYears(-1)) {
				m_SaleOrder.CreatedDate = CUtility.GetCurrentDateTime();
			}

			// Orders without a positive order number are saved on hold before printing. Orders
			// that already have a number are printed as they are.
			if (m_SaleOrder.OrderNumber <= 0) {
				CClientContext.Current.LinkedPOS.SaveUpdateSaleOrderOnHold(m_SaleOrder);
			}

			// Builds one line of address text from the non-blank parts, in a fixed order, each as
			// "label : value," with a localized label. For example, only City "Rio" and Country
			// "Brazil" give "<CITY> : Rio,<COUNTRY> : Brazil,", which keeps the trailing comma.
			string deliveryAddr = "";
			var deliveryTextBuilder = new StringBuilder();
			if (!string.IsNullOrWhiteSpace(m_SaleOrder.OrderDeliveryAddress.FlatOrHouse))
				deliveryTextBuilder.AppendFormat("{0} : {1},", CLocale.GetTextByName("FLAT_OR_HOUSE"), m_SaleOrder.OrderDeliveryAddress.FlatOrHouse);

			if (!string.IsNullOrWhiteSpace(m_SaleOrder.OrderDeliveryAddress.AreaOrBlock))
				deliveryTextBuilder.AppendFormat("{0} : {1},", CLocale.GetTextByName("AREA_OR_BLOCK"), m_SaleOrder.OrderDeliveryAddress.AreaOrBlock);

			if (!string.IsNullOrWhiteSpace(m_SaleOrder.OrderDeliveryAddress.Address))
				deliveryTextBuilder.AppendFormat("{0} : {1},", CLocale.GetTextByName("ADDRESS"), m_SaleOrder.OrderDeliveryAddress.Address);

			if (!string.IsNullOrWhiteSpace(m_SaleOrder.OrderDeliveryAddress.City))
				deliveryTextBuilder.AppendFormat("{0} : {1},", CLocale.GetTextByName("CITY"), m_SaleOrder.OrderDeliveryAddress.City);

			if (!string.IsNullOrWhiteSpace(m_SaleOrder.OrderDeliveryAddress.StateOrProvince))
				deliveryTextBuilder.AppendFormat("{0} : {1},", CLocale.GetTextByName("STATE_OR_PROVINCE"), m_SaleOrder.OrderDeliveryAddress.StateOrProvince);

			if (!string.IsNullOrWhiteSpace(m_SaleOrder.OrderDeliveryAddress.ZipCode))
				deliveryTextBuilder.AppendFormat("{0} : {1},", CLocale.GetTextByName("ZIP_POSTAL_CODE"), m_SaleOrder.OrderDeliveryAddress.ZipCode);

			if (!string.IsNullOrWhiteSpace(m_SaleOrder.OrderDeliveryAddress.CountryName))
				deliveryTextBuilder.AppendFormat("{0} : {1},", CLocale.GetTextByName("COUNTRY"), m_SaleOrder.OrderDeliveryAddress.CountryName);
			deliveryAddr = deliveryTextBuilder.ToString();

			deliveryTextBuilder.Clear();
			deliveryTextBuilder.Length = 0;
			deliveryTextBuilder = null;

			// The receipt gets the address text and true for its third argument, with this
			// control's form as owner. Department tickets are then printed against the main
			// window.
			CReportManagerEx.PrintRetailSaleReceipt(m_SaleOrder, deliveryAddr, true, FindForm());
			CReportManagerEx.PrintRetailSaleDepartmentTickets(m_SaleOrder, CClientGlobal.MainWindowInstance);
		}
		#endregion

		#region Protected methods
		/// <summary>
		/// Sets the hosting form's DialogResult to OK and closes it. This runs inside a delegate
		/// handed to CUtility.InvokeUIMethod. The form is looked up again inside the delegate, so a
		/// control that has no form does nothing. Any exception from setting the result or closing
		/// is discarded.
		/// </summary>
		protected virtual void CloseMe() {
			CUtility.InvokeUIMethod(FindForm(), delegate () {
				var frm = FindForm();
				try {
					if (frm != null) {
						frm.DialogResult = DialogResult.OK;
						frm.Close();
					}
				} catch {
				}
			});
		}
		#endregion

		/// <summary>
		/// The panel is cleared before the cache checks, so an early return leaves it empty. The
		/// by-code cache is only required when duplicate item names are allowed. Only items with
		/// StatusIdFK 1 are shown.
		/// </summary>
		public virtual void CreateItemsView() {
			// Old item boxes are removed before the guards run, so every call starts from an empty
			// panel.
			tblItems.Controls.Clear();

			if (CClientContext.Current == null || CClientContext.Current.LinkedPOS == null)
				return;

			if (CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsByName == null)
				return;

			if (CRuntimeSettings.AllowDuplicateItemNames)
				if (CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsByCode == null)
					return;

			// These locals are assigned again inside both wait-dialog callbacks.
			int nItemCount = 0;
			ItemBox itemBox = null;
			var parentForm = FindForm();

			// Icon view shows items in the cache's own enumeration order. Each box has a margin of
			// 3 and is added to tblItems one at a time through CUtility.InvokeUIMethod, because
			// the loop runs inside the wait dialog's callback.
			if (_ViewMode == enView.IconView) {
				WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), () => {
					// The by-code cache is read when duplicate item names are allowed; otherwise
					// the by-name cache is read.
					var allItems = CRuntimeSettings.AllowDuplicateItemNames ? CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsByCode : CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsByName;
					nItemCount = 0;
					itemBox = null;
					parentForm = FindForm();
					foreach (var _KeyValue in allItems) {
						var item = _KeyValue.Value;
						if (item != null) {
							if (item.StatusIdFK == 1) {
								itemBox = null;
								itemBox = new ItemBox { Item = item };
								itemBox.Margin = new Padding(3);

								// Every box raises selection and image requests back to this
								// control's handlers.
								itemBox._OnItemSelected += ItemBox__OnItemSelected;
								itemBox._OnItemImageNeeded += ItemBox__OnItemImageNeeded;
								
								nItemCount++;

								CUtility.InvokeUIMethod(FindForm(), delegate () {
										tblItems.Controls.Add(itemBox);
								});
							}
						}
					}

				}); 

			} else if(_ViewMode == enView.ListView) {
				// List view first sorts entries by cache key and groups the boxes by category
				// text, then adds one composed control in a single UI call. The empty-string group
				// is created up front, so items without a matching category always have a bucket
				// to join.
				Dictionary<string, List<ItemBox>> itemGroups = new Dictionary<string, List<ItemBox>>();
				itemGroups[""] = new List<ItemBox>();

				WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), () => {
					IEnumerable<KeyValuePair<string, VMItem>> allItems = (CRuntimeSettings.AllowDuplicateItemNames ? CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsByCode : CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsByName).OrderBy(kv => kv.Key);

					nItemCount = 0;
					itemBox = null;
					parentForm = FindForm();

					foreach (KeyValuePair<string, VMItem> _KeyValue in allItems) {
						var item = _KeyValue.Value;
						if (item != null) {
							if (item.StatusIdFK == 1) {
								itemBox = null;
								itemBox = new ItemBox { Item = item };
								itemBox.Margin = new Padding(0);

								itemBox._OnItemSelected += ItemBox__OnItemSelected;
								itemBox._OnItemImageNeeded += ItemBox__OnItemImageNeeded;
								// The category name is the Txt of the first category whose Val
								// equals the item's CategoryIdFK. It is "" when no category
								// matches or the Txt is null.
								string productGroup = CClientContext.Current.LinkedPOS.Cache.Categories.FirstOrDefault(c => c.Val == item.CategoryIdFK)?.Txt ?? "";

								nItemCount++;
								if (!itemGroups.ContainsKey(productGroup))
									itemGroups[productGroup] = new List<ItemBox>();

								itemGroups[productGroup].Add(itemBox);
							}
						}
					}

					CUtility.InvokeUIMethod(FindForm(), delegate () {
							// The grouped boxes are laid out by ItemBox.FormatItemBoxesByMaxWidth
							// with 8 as its second argument, and the result is added as a single
							// child of tblItems.
							tblItems.Controls.Add(ItemBox.FormatItemBoxesByMaxWidth(itemGroups, 8));
					});

				});
			}

		}

		/// <summary>
		/// Returns the screen to a blank sale. The hold id is cleared, a new empty VMSaleOrderEx
		/// replaces the order, the grid and the selectors are reset, and focus moves to the item
		/// lookup box.
		/// </summary>
		public virtual void Reset() {
			HoldInvoiceId = "";
			m_SaleOrder = new VMSaleOrderEx();
			GridSaleOrderItems.Reset();
			txtItemLookup.Text = "";
			txtItemLookup.Focus();
			fldOrderReference._Value = "";
			txtInvoiceNotes.Text = "";
			// Delivery charges go back to zero and become read-only.
			fldDeliveryCharges._Value = 0.0M;
			fldDeliveryCharges._ReadOnly = true;
			fldCustomerSelection.Reset();
			fldDeliverySelection.Reset();

			// Pay, Hold and Deliver are disabled here; this method never enables them again.
			btnPay.Enabled = false;
			btnHold.Enabled = false;
			btnDeliver.Enabled = false;
		}

		/// <summary>
		/// Writes the current view size and the grid's serialized settings under the keys
		/// "_ViewSize" and "SaleOrderGridSettings", the same keys SetViewSettings reads, and then
		/// returns the _ViewSettings dictionary.
		/// </summary>
		public virtual Dictionary<string, string> GetViewSettings() {
			var gridSettings = GridSaleOrderItems.GetControlSettings();
			m_ViewSettings["_ViewSize"] = m_ViewSize.ToString();
			m_ViewSettings["SaleOrderGridSettings"] = gridSettings.GetAsString();
			return _ViewSettings;
		}

		/// <summary>
		/// A null dictionary changes nothing. A missing key leaves that setting as it is.
		/// </summary>
		public virtual void SetViewSettings(Dictionary<string, string> viewSettings) {
			if (viewSettings != null) {
				if (viewSettings.ContainsKey("_ViewSize"))
					_ViewSize = (enSize)CTypeHelper.ToEnum(viewSettings["_ViewSize"], typeof(enSize), enSize.Large);

				// The grid settings are applied only when the stored string is present and not
				// blank, so an empty entry never overwrites the grid's current layout.
				if (viewSettings.ContainsKey("SaleOrderGridSettings") && !string.IsNullOrWhiteSpace(viewSettings["SaleOrderGridSettings"])) {
					var gridSettings = new SaleOrderGridSettings();
					gridSettings.SetFromString(viewSettings["SaleOrderGridSettings"]);
					GridSaleOrderItems.SetControlSettings(gridSettings);
				}
			}
		}

		/// <summary>
		/// Loads a held order from its JSON, using the given id as its primary key. In view-only
		/// mode nothing changes. Otherwise the hold id is set and m_SaleOrder is cleared before
		/// parsing, so if the JSON yields null, the order stays null with the hold id set.
		/// </summary>
		public virtual void SetOrder(string _SaleOrderIdPK, string _SaleOrderJson) {
			if (m_ViewOnly) return;

			HoldInvoiceId = _SaleOrderIdPK;
			m_SaleOrder = null;

			var soldInvoice = JsonConvert.DeserializeObject<VMSaleOrder>(_SaleOrderJson);
			if (soldInvoice != null) {
				// Reset clears HoldInvoiceId, so the id is assigned again right after.
				Reset();
				HoldInvoiceId = _SaleOrderIdPK;

				soldInvoice.SaleOrderIdPK = _SaleOrderIdPK;
				// The simple values are copied into a new VMSaleOrderEx. The item list, rule
				// lists, coupon lists, add-on data, customer and delivery objects are then
				// assigned one by one from the parsed order.
				m_SaleOrder = CValueIjector.InjectFrom(new VMSaleOrderEx(), soldInvoice);
				m_SaleOrder.SoldItems = soldInvoice.SoldItems;
				m_SaleOrder.AppliedCustomerDiscountRuleList = soldInvoice.AppliedCustomerDiscountRuleList;
				m_SaleOrder.AppliedInvoiceDiscountRuleList = soldInvoice.AppliedInvoiceDiscountRuleList;
				m_SaleOrder.AppliedInvoiceTaxRuleList = soldInvoice.AppliedInvoiceTaxRuleList;

				m_SaleOrder.AppliedLoyaltyDiscountRuleList = soldInvoice.AppliedLoyaltyDiscountRuleList;
				m_SaleOrder.EarnedDiscountCouponsList = soldInvoice.EarnedDiscountCouponsList;
				m_SaleOrder.AppliedDiscountCouponsList = soldInvoice.AppliedDiscountCouponsList;
				m_SaleOrder.AddOnsAndIntRequestResponse = soldInvoice.AddOnsAndIntRequestResponse;

				m_SaleOrder.Customer = soldInvoice.Customer;
				m_SaleOrder.OrderDeliveryDetails = soldInvoice.OrderDeliveryDetails;
				m_SaleOrder.OrderDeliveryAddress = soldInvoice.OrderDeliveryAddress;
				
				// The notes, reference and delivery-charge fields are filled from the loaded
				// order.
				txtInvoiceNotes.Text = SaleOrder.Comments;
				fldOrderReference._Value = SaleOrder.ReferenceNumber;
				fldDeliveryCharges._Value = SaleOrder.DeliveryCharges;

				// Customer, grid and delivery fields are filled only when the order has a
				// sold-item list, and this path reads m_SaleOrder.Customer.AccountIdPK. An order
				// with a null item list stays loaded, but the grid and selectors stay as Reset
				// left them.
				if (m_SaleOrder.SoldItems != null) {
					// The local customer, the grid customer and the delivery customer each get
					// their own new VMAccounts built from the order's customer.
					m_Customer = new VMAccounts(m_SaleOrder.Customer);
					GridSaleOrderItems.Customer = new VMAccounts(m_SaleOrder.Customer);
					// The loaded order's values are copied into the grid's existing order object
					// before any items are added to the grid.
					CValueIjector.InjectFrom(GridSaleOrderItems.SaleOrder, m_SaleOrder);

					fldCustomerSelection.SetCustomer(m_SaleOrder.Customer.AccountIdPK, true);
					fldDeliverySelection.Customer =  new VMAccounts(m_SaleOrder.Customer);
					fldDeliverySelection.OrderDeliveryAddress = SaleOrder.OrderDeliveryAddress;
					fldDeliverySelection.OrderDeliveryDetails = SaleOrder.OrderDeliveryDetails;
					fldDeliverySelection.DeliveryOrderNumber = SaleOrder.DeliveryOrderNumber;

					// Each sold item is looked up in the cache by its ItemIdFK. It is re-added
					// only when a cached item is found with StatusIdFK 1; other lines are left out
					// of the grid.
					foreach (VMSaleOrderItemSold soldItem in m_SaleOrder.SoldItems) {
						var posItem = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsById(((VMSaleOrderItem)soldItem).ItemIdFK);
						if (posItem != null && posItem.StatusIdFK == 1)
							GridSaleOrderItems.AddItem(soldItem, posItem);
					}
				}
			}
		}

		/// <summary>
		/// Builds payment summary cells from SaleOrder.PaymentEntryCollection. The horizontal
		/// layout, the default, makes one 100-wide column per payment mode, then a Total column and
		/// a Balance column, with a header cell and a value cell for each. The vertical layout
		/// makes label and value pairs in rows 40 high instead.
		/// </summary>
		public void RefreshGridView(bool IsVerticalView = false) {
			if (!IsVerticalView) {
				DataGridViewRow headerRow = new DataGridViewRow();
				DataGridViewRow row = new DataGridViewRow();
				DataGridViewTextBoxCell headerCell = null;
				DataGridViewTextBoxCell cell = null;

				foreach (CPaymentSettledEntry paymentEntry in SaleOrder.PaymentEntryCollection) {
					DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
					column.SortMode = DataGridViewColumnSortMode.NotSortable;
					column.Width = 100;
					column.HeaderText = paymentEntry.PaymentMode;

					headerCell = new DataGridViewTextBoxCell();
					headerCell.Style.BackColor = SystemColors.Control;
					headerCell.Style.WrapMode = DataGridViewTriState.False;
					headerCell.Style.SelectionBackColor = SystemColors.Control;
					headerCell.Style.SelectionForeColor = SystemColors.ControlText;
					headerCell.Style.ForeColor = SystemColors.ControlText;
					headerCell.Value = paymentEntry.PaymentMode;
					headerRow.Cells.Add(headerCell);

					cell = new DataGridViewTextBoxCell();
					cell.Style.WrapMode = DataGridViewTriState.False;
					cell.Style.SelectionBackColor = SystemColors.HighlightText;
					cell.Style.SelectionForeColor = SystemColors.ControlText;
					// Amounts are formatted to CLocale.DigitsAfterDecimalInAmount decimal places.
					cell.Value = CFormatHelper.FormatNumber(paymentEntry.PaidSettled, CLocale.DigitsAfterDecimalInAmount);
					row.Cells.Add(cell);
				}

				DataGridViewTextBoxColumn totalColumn = new DataGridViewTextBoxColumn();
				totalColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
				totalColumn.Width = 100;
				totalColumn.HeaderText = CLocale.GetTextByName("TOTAL");

				headerCell = new DataGridViewTextBoxCell();
				headerCell.Style.BackColor = SystemColors.Control;
				headerCell.Style.WrapMode = DataGridViewTriState.False;
				headerCell.Style.SelectionBackColor = SystemColors.Control;
				headerCell.Style.SelectionForeColor = SystemColors.ControlText;
				headerCell.Style.ForeColor = SystemColors.ControlText;
				headerCell.Value = CLocale.GetTextByName("TOTAL");
				headerRow.Cells.Add(headerCell);

				cell = new DataGridViewTextBoxCell();
				cell.Style.ForeColor = System.Drawing.Color.Green;
				cell.Style.WrapMode = DataGridViewTriState.False;
				cell.Style.SelectionBackColor = SystemColors.HighlightText;
				cell.Style.SelectionForeColor = System.Drawing.Color.Green;
				// The total shown is the sum of received instruments, in green.
				cell.Value = CFormatHelper.FormatNumber(SaleOrder.TotalOfRcvdInstruments, CLocale.DigitsAfterDecimalInAmount);
				row.Cells.Add(cell);

				DataGridViewTextBoxColumn balanceColumn = new DataGridViewTextBoxColumn();
				balanceColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
				balanceColumn.Width = 100;
				balanceColumn.HeaderText = CLocale.GetTextByName("BALANCE");

				headerCell = new DataGridViewTextBoxCell();
				headerCell.Style.BackColor = SystemColors.Control;
				headerCell.Style.WrapMode = DataGridViewTriState.False;
				headerCell.Style.SelectionBackColor = SystemColors.Control;
				headerCell.Style.SelectionForeColor = SystemColors.ControlText;
				headerCell.Style.ForeColor = SystemColors.ControlText;
				// The header reads "Change" only when cash change is positive; otherwise it reads
				// "Balance".
				if (SaleOrder.ChangeReturnedAsCash <= 0.00M) {
					headerCell.Value = CLocale.GetTextByName("BALANCE", "Balance");
				} else {
					headerCell.Value = CLocale.GetTextByName("CHANGE", "Change");
				}
				headerRow.Cells.Add(headerCell);

				cell = new DataGridViewTextBoxCell();
				cell.Style.ForeColor = (SaleOrder.PaymentEntryCollection.TotalUnpaidUnsettled > 0.00M) ? System.Drawing.Color.Red : SystemColors.ControlText;
				cell.Style.WrapMode = DataGridViewTriState.False;
				cell.Style.SelectionBackColor = SystemColors.HighlightText;
				
				// The balance cell depends on received minus grand total. With a grand total of 50
				// and 40 received, the result is -10, so UnpaidUnsettled is shown in red. With 60
				// received, the result is +10, so ChangeReturnedAsCash is shown in green. When the
				// two are equal, 0 is shown in the normal text colour.
				if ((SaleOrder.TotalOfRcvdInstruments - SaleOrder.GrandTotal) < 0.0M) {
					cell.Style.ForeColor = System.Drawing.Color.Red;
					cell.Style.SelectionForeColor = System.Drawing.Color.Red;
					cell.Value = CFormatHelper.FormatNumber(SaleOrder.UnpaidUnsettled, CLocale.DigitsAfterDecimalInAmount);
				} else if ((SaleOrder.TotalOfRcvdInstruments - SaleOrder.GrandTotal) > 0.0M) {
					cell.Style.ForeColor = System.Drawing.Color.Green;
					cell.Style.SelectionForeColor = System.Drawing.Color.Green;
					cell.Value = CFormatHelper.FormatNumber(SaleOrder.ChangeReturnedAsCash, CLocale.DigitsAfterDecimalInAmount);
				} else {
					cell.Style.ForeColor = SystemColors.ControlText;
					cell.Style.SelectionForeColor = SystemColors.ControlText;
					cell.Value = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);
				}

				row.Cells.Add(cell);
			} else {
				// Vertical layout uses two unlabeled 100-wide columns: the payment mode or caption
				// on the left and the amount on the right, both left-aligned.
				DataGridViewTextBoxColumn labelPayment = new DataGridViewTextBoxColumn();
				DataGridViewTextBoxColumn pricePayment = new DataGridViewTextBoxColumn();

				DataGridViewRow TotalRow;
				DataGridViewRow BalanceRow;
				
				DataGridViewTextBoxCell cell = null;
				DataGridViewTextBoxCell cellVal = null;

				{ // create column content
					labelPayment.SortMode = DataGridViewColumnSortMode.NotSortable;
					labelPayment.Width = 100;
					labelPayment.HeaderText = "";

					pricePayment.SortMode = DataGridViewColumnSortMode.NotSortable;
					pricePayment.Width = 100;
					pricePayment.HeaderText = "";

					// Add rows
					foreach (CPaymentSettledEntry paymentEntry in m_SaleOrder.PaymentEntryCollection) {
						DataGridViewRow row = new DataGridViewRow();
						row.Height = 40;

						cell = new DataGridViewTextBoxCell();
						cell.Style.BackColor = SystemColors.Control;
						cell.Style.WrapMode = DataGridViewTriState.False;
						cell.Style.SelectionBackColor = SystemColors.Control;
						cell.Style.SelectionForeColor = SystemColors.ControlText;
						cell.Style.ForeColor = SystemColors.ControlText;
						cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
						cell.Value = paymentEntry.PaymentMode;
						row.Cells.Add(cell);

						cellVal = new DataGridViewTextBoxCell();
						cellVal.Style.WrapMode = DataGridViewTriState.False;
						cellVal.Style.SelectionBackColor = SystemColors.HighlightText;
						cellVal.Style.SelectionForeColor = SystemColors.ControlText;
						cellVal.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
						cellVal.Value = CFormatHelper.FormatNumber(paymentEntry.PaidSettled, CLocale.DigitsAfterDecimalInAmount);
						row.Cells.Add(cellVal);
					}

					// create total row
					TotalRow = new DataGridViewRow();
					TotalRow.Height = 40;

					cell = new DataGridViewTextBoxCell();
					cell.Style.BackColor = SystemColors.Control;
					cell.Style.WrapMode = DataGridViewTriState.False;
					cell.Style.SelectionBackColor = SystemColors.Control;
					cell.Style.SelectionForeColor = SystemColors.ControlText;
					cell.Style.ForeColor = SystemColors.ControlText;
					cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
					cell.Value = CLocale.GetTextByName("TOTAL");
					TotalRow.Cells.Add(cell);

					cellVal = new DataGridViewTextBoxCell();
					cellVal.Style.ForeColor = System.Drawing.Color.Green;
					cellVal.Style.WrapMode = DataGridViewTriState.False;
					cellVal.Style.SelectionBackColor = SystemColors.HighlightText;
					cellVal.Style.SelectionForeColor = System.Drawing.Color.Green;
					cellVal.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
					cellVal.Value = CFormatHelper.FormatNumber(m_SaleOrder.TotalOfRcvdInstruments, CLocale.DigitsAfterDecimalInAmount);
					TotalRow.Cells.Add(cellVal);

					// balance row
					BalanceRow = new DataGridViewRow();
					BalanceRow.Height = 40;

					cell = new DataGridViewTextBoxCell();
					cell.Style.BackColor = SystemColors.Control;
					cell.Style.WrapMode = DataGridViewTriState.False;
					cell.Style.SelectionBackColor = SystemColors.Control;
					cell.Style.SelectionForeColor = SystemColors.ControlText;
					cell.Style.ForeColor = SystemColors.ControlText;
					cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

					// Uses the same "Change" or "Balance" caption rule as the horizontal header.
					if (SaleOrder.ChangeReturnedAsCash <= 0.00M) {
						cell.Value = CLocale.GetTextByName("BALANCE", "Balance");
					} else {
						cell.Value = CLocale.GetTextByName("CHANGE", "Change");
					}
					
					BalanceRow.Cells.Add(cell);

					cellVal = new DataGridViewTextBoxCell();
					cellVal.Style.ForeColor = (SaleOrder.PaymentEntryCollection.TotalUnpaidUnsettled > 0.00M) ? System.Drawing.Color.Red : SystemColors.ControlText;
					cellVal.Style.WrapMode = DataGridViewTriState.False;
					cellVal.Style.SelectionBackColor = SystemColors.HighlightText;
					cellVal.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
					// Picks the value and colour by the same received-minus-grand-total rule as
					// the horizontal layout.
					if ((SaleOrder.TotalOfRcvdInstruments - SaleOrder.GrandTotal) < 0.0M) {
						cellVal.Style.ForeColor = System.Drawing.Color.Red;
						cellVal.Style.SelectionForeColor = System.Drawing.Color.Red;
						cellVal.Value = CFormatHelper.FormatNumber(SaleOrder.UnpaidUnsettled, CLocale.DigitsAfterDecimalInAmount);
					} else if ((SaleOrder.TotalOfRcvdInstruments - SaleOrder.GrandTotal) > 0.0M) {
						cellVal.Style.ForeColor = System.Drawing.Color.Green;
						cellVal.Style.SelectionForeColor = System.Drawing.Color.Green;
						cellVal.Value = CFormatHelper.FormatNumber(SaleOrder.ChangeReturnedAsCash, CLocale.DigitsAfterDecimalInAmount);
					} else {
						cellVal.Style.ForeColor = SystemColors.ControlText;
						cellVal.Style.SelectionForeColor = SystemColors.ControlText;
						cellVal.Value = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);
					}
					BalanceRow.Cells.Add(cellVal);
				}
			}
		}

		/// <summary>
		/// Disposes the designer component container when disposing explicitly, then lets the base
		/// control release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
