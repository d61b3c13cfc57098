using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// An automatic purchase order: for the items of one supplier it proposes the quantities to
    /// order so that each item gets back to its re-order level, taking the stock available into
    /// account. The proposed quantities can be changed before the order is saved or printed.
    /// </summary>
    public partial class PurchaseAutoOrderDialog : ThemedForm
    {
        public event OKDialog OnOKDialog;

        /// <summary>
        /// The order to show; null starts a new one.
        /// </summary>
        public VMPurchaseAutoOrders PurchaseAutoOrder { get; set; }

        private static List<CFilter> m_SuppliersFilters;
        private static CSelectedFilter m_SuppliersSelectedFilter;

        public PurchaseAutoOrderDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void PurchaseAutoOrderDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("PURCHASE_AUTO_ORDER", "Purchase Auto Order");
            lblHeading.Text = Text;

            if (PurchaseAutoOrder == null)
            {
                PurchaseAutoOrder = new VMPurchaseAutoOrders()
                {
                    Action = enAction.Add,
                    PurchaseAutoOrderIdPK = Guid.NewGuid().ToString(),
                    Coefficient = 1.0M,
                    PurchaseAutoOrderStatusIdFK = (int)enPurchaseAutoOrderStatus.NEW
                };
            }
            else
            {
                VMPurchaseAutoOrders order = null;
                if (CClientContext.Current.LinkedPOS.GetPurchaseAutoOrder(PurchaseAutoOrder.PurchaseAutoOrderIdPK, ref order) == enReturnCode.Success && order != null)
                {
                    PurchaseAutoOrder = order;
                }
                PurchaseAutoOrder.Action = enAction.Edit;
            }

            fldSupplier._Value = PurchaseAutoOrder.SupplierAccountName ?? "";
            fldSupplier._ValueId = PurchaseAutoOrder.SupplierAccountIdPK;
            fldReferenceNumber._Value = PurchaseAutoOrder.ReferenceNumber ?? "";
            fldOrderNumber._Value = PurchaseAutoOrder.PurchaseAutoOrderNumber > 0 ? PurchaseAutoOrder.PurchaseAutoOrderNumber.ToString() : "";
            fldLeadTime._Value = PurchaseAutoOrder.LeadTime;
            fldPeriodToCover._Value = PurchaseAutoOrder.PeriodToCover;
            fldCoefficient._DecimalPlacesMode = enDecimalPlacesMode.Custom;
            fldCoefficient._DecimalPlaces = 2;
            fldCoefficient._Value = PurchaseAutoOrder.Coefficient > 0 ? PurchaseAutoOrder.Coefficient : 1.0M;

            // Only new orders can still change.
            bool editable = PurchaseAutoOrder.PurchaseAutoOrderStatusIdFK == (int)enPurchaseAutoOrderStatus.NEW;
            fldSupplier._ReadOnly = !editable || PurchaseAutoOrder.Action == enAction.Edit;
            btnCalculate.Enabled = editable;
            btnSave.Enabled = editable;
            GridOrderItems._ReadOnly = !editable;
        }

        private void fldSupplier__OnBrowseClick(BrowseField _Field)
        {
            using (AllSupplierLookupDialog dlg = new AllSupplierLookupDialog() { _Filters = m_SuppliersFilters, _SelectedFilter = m_SuppliersSelectedFilter })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    m_SuppliersFilters = dlg._Filters;
                    m_SuppliersSelectedFilter = dlg._SelectedFilter;

                    PurchaseAutoOrder.SupplierAccount = dlg.Account;
                    PurchaseAutoOrder.SupplierAccountIdPK = dlg.Account.AccountIdPK;
                    PurchaseAutoOrder.SupplierAccountNumber = dlg.Account.AccountNumber;
                    PurchaseAutoOrder.SupplierAccountName = dlg.Account.AccountName;
                    PurchaseAutoOrder.SupplierAddress = dlg.Account.PostalAddress;
                    fldSupplier._Value = dlg.Account.AccountName;
                    fldSupplier._ValueId = dlg.Account.AccountIdPK;
                }
            }
        }

        private void GridOrderItems__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            GridOrderItems__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridOrderItems__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            if (PurchaseAutoOrder == null) return;
            dataSource = CTypeHelper.ToDataTable(PurchaseAutoOrder.OrderItems, true);
        }

        /// <summary>
        /// Fills the order with the supplier's active items. The proposed quantity of an item is
        /// what brings its available stock back to the re-order level, times the coefficient;
        /// e.g. level 20, stock 8 and coefficient 1.5 propose 18.
        /// </summary>
        private void btnCalculate_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(PurchaseAutoOrder.SupplierAccountIdPK))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Value for {0} not selected. Please select a value."), fldSupplier._LabelDisplayText), this);
                return;
            }

            DataTable items = null;
            enReturnCode rc = CClientContext.Current.LinkedPOS.GetSupplierActiveItemsList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, PurchaseAutoOrder.SupplierAccountIdPK, ref items, null, false);
            if (rc != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(rc.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, rc]), this);
                return;
            }

            decimal coefficient = fldCoefficient._Value > 0 ? fldCoefficient._Value : 1.0M;
            PurchaseAutoOrder.OrderItems.Clear();
            int serial = 0;
            foreach (DataRow row in items.Rows)
            {
                VMItem item = CValueIjector.InjectFrom<VMItem>(new VMItem(), row);

                decimal available = 0.0M;
                CClientContext.Current.LinkedPOS.GetItemAvailableStock(item.ItemIdPK, enItemType.ITEM, ref available);

                decimal proposed = Math.Max(0.0M, item.ReOrderLevel - available) * coefficient;

                PurchaseAutoOrder.OrderItems.Add(new VMPurchaseAutoOrderItems()
                {
                    PurchaseAutoOrderItemIdPK = Guid.NewGuid().ToString(),
                    PurchaseAutoOrderIdFK = PurchaseAutoOrder.PurchaseAutoOrderIdPK,
                    SerialNumber = ++serial,
                    ItemIdFK = item.ItemIdPK,
                    ItemCode = item.ItemCode,
                    InternalItemCode = item.InternalItemCode,
                    InternationalItemCode = item.InternationalItemCode,
                    ItemName = item.ItemName,
                    Coefficient = coefficient,
                    PriceNetPerUnit = item.PurchasePricePerUnit,
                    MinimumStock = item.ReOrderLevel,
                    AvailableStock = available,
                    UnitAvailableStock = available,
                    ProposedQuantity = Math.Ceiling(proposed),
                    IncrementSize = 1.0M
                });
            }

            GridOrderItems.RefreshCurrentPage(true);
        }

        /// <summary>
        /// Takes the proposed quantities as they stand in the grid, after any change by the user.
        /// </summary>
        private void ReadGridQuantities()
        {
            foreach (DataRow row in GridOrderItems._AllRows.Values)
            {
                string itemId = CTypeHelper.ToStr(row, "PurchaseAutoOrderItemIdPK", "");
                VMPurchaseAutoOrderItems orderItem = PurchaseAutoOrder.OrderItems.Find(x => x.PurchaseAutoOrderItemIdPK == itemId);
                if (orderItem != null)
                {
                    orderItem.ProposedQuantity = Math.Max(0.0M, CTypeHelper.ToDecimal(row["ProposedQuantity"], 0M).Value);
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(PurchaseAutoOrder.SupplierAccountIdPK))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Value for {0} not selected. Please select a value."), fldSupplier._LabelDisplayText), this);
                return;
            }
            if (PurchaseAutoOrder.OrderItems.Count == 0)
            {
                Msg.Err(CLocale.GetTextByName("ERR_NO_ITEMS", "There are no items in the order."), this);
                return;
            }

            ReadGridQuantities();

            DateTime now = CUtility.GetCurrentDateTime();
            PurchaseAutoOrder.ReferenceNumber = fldReferenceNumber._Value;
            PurchaseAutoOrder.LeadTime = (int)fldLeadTime._Value;
            PurchaseAutoOrder.PeriodToCover = (int)fldPeriodToCover._Value;
            PurchaseAutoOrder.Coefficient = fldCoefficient._Value > 0 ? fldCoefficient._Value : 1.0M;
            PurchaseAutoOrder.ModifiedByUserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            PurchaseAutoOrder.ModifiedByUserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
            PurchaseAutoOrder.ModifiedOnDateTime = now;
            if (PurchaseAutoOrder.Action == enAction.Add)
            {
                PurchaseAutoOrder.CreatedByUserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                PurchaseAutoOrder.CreatedByUserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
                PurchaseAutoOrder.CreatedOnDateTime = now;
            }

            enReturnCode rc = CClientContext.Current.LinkedPOS.SaveUpdatePurchaseAutoOrder(PurchaseAutoOrder);
            if (rc != enReturnCode.Success)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_SAVE_RECORD", "Error occurred while saving {0}."), CLocale.GetTextByName("PURCHASE_AUTO_ORDER", "Purchase Auto Order")), this);
                return;
            }

            // Saved once, later saves update the same order.
            PurchaseAutoOrder.Action = enAction.Edit;
            fldOrderNumber._Value = PurchaseAutoOrder.PurchaseAutoOrderNumber.ToString();
            fldSupplier._ReadOnly = true;

            OnOKDialog?.Invoke();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            ReadGridQuantities();
            CReportManagerEx.PrintPurchaseAutoOrder(PurchaseAutoOrder, this);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
