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
    /// A stock transfer sent to this branch by another office. The branch first receives it and
    /// then approves it; approval books the transferred items into this branch's stock.
    /// </summary>
    public partial class ItemStockTransferDialog : ThemedForm
    {
        public event OKDialog OnOKDialog;
        public event ReceiveDialog OnReceiveDialog;
        public event ApproveDialog OnApproveDialog;

        public VMItemStockTransfers ItemStockTransfer { get; set; }

        public ItemStockTransferDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void ItemStockTransferDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("STOCK_TRANSFER", "Stock Transfer");

            // The list row holds only the header columns, so the full record is read again.
            VMItemStockTransfers transfer = null;
            if (CClientContext.Current.LinkedPOS.GetItemsStockTransferOnly(ItemStockTransfer.ItemStockTransferIdPK, ref transfer) == enReturnCode.Success && transfer != null)
            {
                ItemStockTransfer = transfer;
            }

            ShowTransfer();
        }

        private void ShowTransfer()
        {
            lblHeading.Text = string.Format("{0} {1}", CLocale.GetTextByName("STOCK_TRANSFER", "Stock Transfer"), ItemStockTransfer.TransferSerialNumber);
            fldReferenceNumber._Value = ItemStockTransfer.TransferReferenceNumber;
            fldTransferFrom._Value = string.Format("{0} {1}", ItemStockTransfer.TransferFromOfficeCode, ItemStockTransfer.TransferFromOfficeName).Trim();
            fldStatus._Value = CLocale.GetTextByName(((enItemStockTransferStatus)ItemStockTransfer.BranchStockTransferStatusIdFK).ToString());
            fldCreatedDate._Value = ItemStockTransfer.CreatedDate.ToString();
            fldReceivedBy._Value = ItemStockTransfer.BranchReceivedByName ?? "";
            fldApprovedBy._Value = ItemStockTransfer.BranchApprovedByName ?? "";

            // A transfer is received once, then approved once.
            enItemStockTransferStatus status = (enItemStockTransferStatus)ItemStockTransfer.BranchStockTransferStatusIdFK;
            btnReceive.Enabled = status != enItemStockTransferStatus.RECEIVED && status != enItemStockTransferStatus.APPROVED && status != enItemStockTransferStatus.CANCELLED;
            btnApprove.Enabled = status == enItemStockTransferStatus.RECEIVED;
        }

        private void GridTransferItems__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            GridTransferItems__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridTransferItems__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            if (ItemStockTransfer == null) return;

            List<VMItemStockTransferDetails> details = new List<VMItemStockTransferDetails>();
            CClientContext.Current.LinkedPOS.GetItemStockTransferDetails(ItemStockTransfer.ItemStockTransferIdPK, ref details);
            dataSource = CTypeHelper.ToDataTable(details ?? new List<VMItemStockTransferDetails>(), true);
        }

        private void btnReceive_Click(object sender, EventArgs e)
        {
            enReturnCode rc = CClientContext.Current.LinkedPOS.ReceiveStockTransferFromHeadOffice(ItemStockTransfer);
            if (rc != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(rc.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, rc]), this);
                return;
            }

            ShowTransfer();
            OnReceiveDialog?.Invoke();
        }

        private void btnApprove_Click(object sender, EventArgs e)
        {
            if (Msg.Question(CLocale.GetTextByName("QSTN_APPROVE_STOCK_TRANSFER", "The items of this transfer will be added to the stock. Approve the transfer?"), null, this) != DialogResult.Yes)
            {
                return;
            }

            enReturnCode rc = CClientContext.Current.LinkedPOS.ApproveStockTransferFromHeadOffice(ItemStockTransfer);
            if (rc != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(rc.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, rc]), this);
                return;
            }

            // The approval does not hand the new status back, so the record is read again.
            VMItemStockTransfers transfer = null;
            if (CClientContext.Current.LinkedPOS.GetItemsStockTransferOnly(ItemStockTransfer.ItemStockTransferIdPK, ref transfer) == enReturnCode.Success && transfer != null)
            {
                ItemStockTransfer = transfer;
            }
            ShowTransfer();
            OnApproveDialog?.Invoke();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            OnOKDialog?.Invoke();
            Close();
        }
    }
}
