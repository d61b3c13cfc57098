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
    /// The stock audits of the user's offices. New starts an open audit and opens it in the audit
    /// dialog, where the items are added and counted; edit opens an existing audit.
    /// </summary>
    public partial class ItemStockAuditControl : UserControl
    {
        private ItemStockAuditDialog mItemStockAuditDialog;

        public ItemStockAuditControl()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void ItemStockAuditControl_Load(object sender, EventArgs e)
        {
            if (this.IsDesignMode())
            {
                return;
            }
        }

        private void GridStockAudits__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            GridStockAudits__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        private void GridStockAudits__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            GridStockAudits__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        private void GridStockAudits__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            List<VMItemsStockAudit> auditsList = new List<VMItemsStockAudit>();
            CClientContext.Current.LinkedPOS.GetItemsStockAuditList(ref auditsList, filtersList?.Transform(), neededPageNumber, GridStockAudits._RecordsPerPage, ref totalPages);
            dataSource = CTypeHelper.ToDataTable(auditsList, true);
        }

        public void RefreshListControl()
        {
            CUtility.InvokeUIMethod(CClientGlobal.MainWindowInstance, () =>
            {
                try
                {
                    if (GridStockAudits != null)
                    {
                        GridStockAudits.RefreshCurrentPage();
                    }
                }
                catch { }
            });
        }

        private void GridStockAudits__OnNewButtonClicked(ref DataRow _DataRow)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 113 }) != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ACCESS_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ACCESS_DENIED]));
                return;
            }

            // The audit starts open and empty; its items are added in the audit dialog.
            VMItemsStockAudit audit = new VMItemsStockAudit()
            {
                Action = enAction.Add,
                ItemStockAuditPK = Guid.NewGuid().ToString(),
                AuditReferenceNumber = "",
                AuditDescription = "",
                ItemStockAuditType = (int)enItemStockAuditType.ALL,
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                OfficeName = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOfficeName,
                CreatedDate = CUtility.GetCurrentDateTime(),
                CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                CreatedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName,
                ItemsStockAuditStatusIdFK = (int)enItemStockAuditStatus.OPEN,
                ItemsStockAuditStatusName = CLocale.GetTextByName(enItemStockAuditStatus.OPEN.ToString())
            };

            enReturnCode rc = CClientContext.Current.LinkedPOS.CreateItemsStockAudit(audit, new List<VMItem>());
            if (rc != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(rc.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, rc]));
                return;
            }

            GridStockAudits.RefreshCurrentPage();
            ShowAuditDialog(audit);
        }

        private void GridStockAudits__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // The dialog refreshes the list itself through its OK event.
            GridStockAudits__OnRowDoubleClicked(_RowIndex, _RowData);
        }

        private void GridStockAudits__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            if (!CTypeHelper.IsValid(_RowData))
            {
                return;
            }

            VMItemsStockAudit audit = null;
            CClientContext.Current.LinkedPOS.GetItemsStockAuditEntry(CTypeHelper.ToStr(_RowData, "ItemStockAuditPK", ""), ref audit);
            if (audit == null)
            {
                audit = CValueIjector.InjectFrom<VMItemsStockAudit>(new VMItemsStockAudit(), _RowData);
            }
            ShowAuditDialog(audit);
        }

        /// <summary>
        /// One audit dialog is kept at a time; an open one is replaced.
        /// </summary>
        private void ShowAuditDialog(VMItemsStockAudit _Audit)
        {
            if (mItemStockAuditDialog != null)
            {
                mItemStockAuditDialog.Dispose();
                mItemStockAuditDialog = null;
            }

            mItemStockAuditDialog = new ItemStockAuditDialog()
            {
                ObjectMode = enObjectMode.Edit,
                ItemsStockAudit = _Audit
            };
            mItemStockAuditDialog.OnOKDialog += () => { GridStockAudits.RefreshCurrentPage(); };
            mItemStockAuditDialog.FormClosed += (s, e) => { if (mItemStockAuditDialog != null && mItemStockAuditDialog.RefreshList) { RefreshListControl(); } };
            mItemStockAuditDialog.Show(CClientGlobal.MainWindowInstance);
        }
    }
}
