/*
 * Shows purchase orders in a paged grid and opens a purchase-order dialog to create, edit or copy
 * one. The grid's load and page requests both go through the filter handler, which checks a
 * permission and fetches one page of orders for the current user's offices. The new, edit and copy
 * handlers check a permission and then dispose whichever dialog the two fields still hold. They
 * then build the head-office dialog on the enterprise edition, or the plain dialog otherwise, and
 * show it owned by the hosting form. On OK, or on cancel when the dialog's RefreshList is set, the
 * dialog's callbacks bring the main window forward and reload the grid's current page through
 * RefreshListControl.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElteRio.Windows;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Common;
using FastReport;

namespace ElteRio.LinkedPOS
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class PurchaseOrdersListControl : UserControl
    {
        /// <summary>
        /// At most one of these two dialogs is live at a time. Each new, edit or copy action
        /// disposes both and sets both to null before building one again, so a dialog from an
        /// earlier action is closed when another action starts.
        /// </summary>
        PurchaseOfflineDialog mPurchaseOfflineDialog = null;
        PurchaseOfflineDialogHeadOffice mPurchaseOfflineDialogHeadOffice = null;
        #region Construction & Finalization

        ///
        /// Construction
        /// 

        public PurchaseOrdersListControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the grid and its columns already exist when
            // CLocale adjusts the layout.
            CLocale.SetLayout(this);
        }
        ///
        /// Method triggered when the form is just about to be returned
        /// to its caller. This method is automatically invoked before
        /// OnShown
        /// 
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
        #endregion


        #region GridView

        ///
        /// GridView loads data through this method.
        /// May be called by a new thread. Please do not access any
        /// User Interface control within this function.
        /// 
        private void PurchasesGrid__OnGridViewLoad(
            bool includeImages,
            ref int    totalPages,
            ref System.Data.DataTable dataSource)
        {
            // The first load is just a request for page 1 with no filters, so it gets the same
            // permission check and data path as every other fetch.
            PurchasesGrid__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }
        ///
        /// Loads the specified page of data
        /// May be called by a new thread. Please do not access any
        /// User Interface control within this function.
        /// 
        private void PurchasesGrid__OnPageDataNeeded(
            bool includeImages,
            int neededPageNumber,
            ref int totalPages,
            ref System.Data.DataTable dataSource)
        {
            // Page changes pass a null filter list, so the requested page is fetched with no
            // filters applied.
            PurchasesGrid__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        ///
        /// Load filtered list
        /// 
        private void PurchasesGrid__OnGridViewFilter(
            List<CFilter> filtersList,
            bool includeImages,
            int neededPageNumber,
            ref int totalPages,
            ref System.Data.DataTable dataSource)
        {
            // A result other than SUCCESS for the two permission codes stops the fetch. dataSource
            // and totalPages are then left as they were passed in.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions
                (new ushort[] { 0, 16 })
                != ElteRio.LinkedPOS.Exceptions.enReturnCode.SUCCESS)
            {
                // The message text is looked up by the return code's name, and the message map
                // gives the default text for the current language and that code.
                Msg.Err(CLocale.GetTextByName(ElteRio.LinkedPOS.Exceptions.enReturnCode.ERR_ACCESS_DENIED.ToString(), ElteRio.LinkedPOS.Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ElteRio.LinkedPOS.Exceptions.enReturnCode.ERR_ACCESS_DENIED]), null);
                return;
            }
            // Both dataSource and totalPages are filled by reference for the grid. A null filter
            // list is passed on as null, and any other list is converted with Transform first. The
            // page size comes from the grid's own _RecordsPerPage, so the fetch and the grid agree
            // on how rows split into pages.
            CClientContext.Current.LinkedPOS.GetPurchaseOrdersList(CClientContext.Current.LinkedPOS.CurrentUser.Offices,
                ref dataSource,
                filtersList!=null?filtersList.Transform():null,
                neededPageNumber,
                PurchasesGrid._RecordsPerPage,
                includeImages,
                ref totalPages);
        }


        ///
        /// Creates a new row of data
        /// 
        private void PurchasesGrid__OnNewButtonClicked(ref System.Data.DataRow _DataRow)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions
                (new ushort[] { 0, 17 })
                != ElteRio.LinkedPOS.Exceptions.enReturnCode.SUCCESS)
            {
                Msg.Err(CLocale.GetTextByName(ElteRio.LinkedPOS.Exceptions.enReturnCode.ERR_ACCESS_DENIED.ToString(), ElteRio.LinkedPOS.Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ElteRio.LinkedPOS.Exceptions.enReturnCode.ERR_ACCESS_DENIED]), null);
                return;
            }

            // Disposing both dialogs first keeps the fields pointing only at the dialog this click
            // creates, so the callbacks below read RefreshList from the right instance.
            if (mPurchaseOfflineDialog != null)
            {
                mPurchaseOfflineDialog.Dispose();
                mPurchaseOfflineDialog = null;
            }
            if (mPurchaseOfflineDialogHeadOffice != null)
            {
                mPurchaseOfflineDialogHeadOffice.Dispose();
                mPurchaseOfflineDialogHeadOffice = null;
            }
            // The edition picks the dialog type. ENTERPRISE gets the head-office dialog and every
            // other edition gets the plain one. Both are opened in CREATE mode with no order set.
            if (CLicenseInfo.INSTANCE.Edition == ElteRio.Common.enEdition.ENTERPRISE)
            {
                mPurchaseOfflineDialogHeadOffice = new PurchaseOfflineDialogHeadOffice()
                {
                    ObjectMode = ElteRio.Common.enObjectMode.CREATE
                };
                // After OK the main window is brought forward and the current grid page is
                // reloaded, so the saved order shows up in the list.
                mPurchaseOfflineDialogHeadOffice.OnOKDialog += () => {
                    CClientGlobal.MainWindowInstance.BringToFront();
                    RefreshListControl();
                };
                // Cancel refreshes only when the dialog reports RefreshList. The callback reads
                // the field at run time, so it depends on the field still holding this dialog.
                mPurchaseOfflineDialogHeadOffice.OnCancelDialog += () => {
                    if (mPurchaseOfflineDialogHeadOffice.RefreshList)
                    {
                        CClientGlobal.MainWindowInstance.BringToFront();
                        RefreshListControl();
                    }
                };
                // Show is non-modal, so this handler returns at once. Any refresh then comes only
                // from the callbacks above. FindForm supplies the hosting form as owner.
                mPurchaseOfflineDialogHeadOffice.Show(this.FindForm());
            }
            else
            {
                mPurchaseOfflineDialog = new PurchaseOfflineDialog()
                {
                    ObjectMode = ElteRio.Common.enObjectMode.CREATE
                };
                mPurchaseOfflineDialog.OnOKDialog += () => {
                    CClientGlobal.MainWindowInstance.BringToFront();
                    RefreshListControl();
                };
                mPurchaseOfflineDialog.OnCancelDialog += () => {
                    if (mPurchaseOfflineDialog.RefreshList)
                    {
                        CClientGlobal.MainWindowInstance.BringToFront();
                        RefreshListControl();
                    }
                };
                mPurchaseOfflineDialog.Show(this.FindForm());
            }
        }

        ///
        /// Perform exactly the same function as edit when double clicked
        /// 
        private void PurchasesGrid__OnRowDoubleClicked(
            int _RowIndex,
            System.Data.DataRow _RowData)
        {
            // A double click reuses the edit path through the grid, so the edit permission check
            // and row validation run the same way as for the edit button.
            PurchasesGrid.PerformEditButtonClick();
        }


        ///
        /// Performs editing on the currently selected row
        /// 
        private void PurchasesGrid__OnEditButtonClicked(
            int _RowIndex,
            System.Data.DataRow _RowData,
            ref bool _ShouldRefreshGrid)
        {
            // The grid is never asked to refresh here. A refresh happens later, only through the
            // dialog callbacks.
            _ShouldRefreshGrid = false;
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions
                (new ushort[] { 0, 18 })
                != ElteRio.LinkedPOS.Exceptions.enReturnCode.SUCCESS)
            {
                Msg.Err(CLocale.GetTextByName(ElteRio.LinkedPOS.Exceptions.enReturnCode.ERR_ACCESS_DENIED.ToString(), ElteRio.LinkedPOS.Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ElteRio.LinkedPOS.Exceptions.enReturnCode.ERR_ACCESS_DENIED]), null);
                return;
            }

            // A row that fails IsValid opens nothing and leaves the current dialogs as they are.
            if (_RowData.IsValid() == false) { return; }

            if (mPurchaseOfflineDialog != null)
            {
                mPurchaseOfflineDialog.Dispose();
                mPurchaseOfflineDialog = null;
            }
            if (mPurchaseOfflineDialogHeadOffice != null)
            {
                mPurchaseOfflineDialogHeadOffice.Dispose();
                mPurchaseOfflineDialogHeadOffice = null;
            }
            _ShouldRefreshGrid = false;
            // The row's columns are copied into a new VMPurchaseOrders by InjectFrom, and the
            // dialog gets that object rather than the DataRow.
            VMPurchaseOrders tVMPurchaseOrders = (new VMPurchaseOrders()).InjectFrom(_RowData) as VMPurchaseOrders;
            // An empty or whitespace key opens no dialog, even though the previous dialogs have
            // already been disposed above.
            if (!string.IsNullOrWhiteSpace(tVMPurchaseOrders.PurchaseOrderIdPK))
            {
                if (CLicenseInfo.INSTANCE.Edition == ElteRio.Common.enEdition.ENTERPRISE)
                {
                    mPurchaseOfflineDialogHeadOffice = new PurchaseOfflineDialogHeadOffice()
                    {
                        PurchaseOrder = tVMPurchaseOrders,
                        ObjectMode = ElteRio.Common.enObjectMode.EDIT
                    };
                    mPurchaseOfflineDialogHeadOffice.OnOKDialog += () => {
                        CClientGlobal.MainWindowInstance.BringToFront();
                        RefreshListControl();
                    };
                    mPurchaseOfflineDialogHeadOffice.OnCancelDialog += () => {
                        if (mPurchaseOfflineDialogHeadOffice.RefreshList)
                        {
                            CClientGlobal.MainWindowInstance.BringToFront();
                            RefreshListControl();
                        }
                    };
                    mPurchaseOfflineDialogHeadOffice.Show(this.FindForm());
                }
                else
                {
                    // The plain dialog gets the same mode and order as the head-office branch
                    // above, set in the other order.
                    mPurchaseOfflineDialog = new PurchaseOfflineDialog() { ObjectMode = ElteRio.Common.enObjectMode.EDIT,PurchaseOrder  = tVMPurchaseOrders};
                    mPurchaseOfflineDialog.OnOKDialog += () => { CClientGlobal.MainWindowInstance.BringToFront(); RefreshListControl(); };
                    mPurchaseOfflineDialog.OnCancelDialog += () => {
                        if (mPurchaseOfflineDialog.RefreshList)
                        {
                            CClientGlobal.MainWindowInstance.BringToFront();
                            RefreshListControl();
                        }
                    };
                    mPurchaseOfflineDialog.Show(this.FindForm());
                }
            }
        }
        ///
        /// Performs deletion on the currently selected row
        /// 
        private void PurchasesGrid__OnDeleteButtonClicked(
             int _RowIndex,
             System.Data.DataRow _RowData,
             ref bool _ShouldDeleteRow,
             ref bool _ShouldRefreshGrid)
        {
            // The row stays in the grid unless deletion succeeds below.
            _ShouldDeleteRow = false;
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions
                (new ushort[] { 0, 18 })
                != ElteRio.LinkedPOS.Exceptions.enReturnCode.SUCCESS)
            {
                Msg.Err(CLocale.GetTextByName(ElteRio.LinkedPOS.Exceptions.enReturnCode.ERR_ACCESS_DENIED.ToString(), ElteRio.LinkedPOS.Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ElteRio.LinkedPOS.Exceptions.enReturnCode.ERR_ACCESS_DENIED]), null);
                return;
            }

            if (_RowData.IsValid() == false) { return; }

            VMPurchaseOrders tVMPurchaseOrders = (new VMPurchaseOrders()).InjectFrom(_RowData) as VMPurchaseOrders;
            // Only status 1 can be deleted. GetValueOrDefault turns a null status into 0, so an
            // order with no status is refused as well. For example, status 2 shows the error and
            // returns with _ShouldDeleteRow false.
            if (tVMPurchaseOrders.PurchaseOrderStatusIdFK.GetValueOrDefault() != 1)
            {
                Msg.Err(CLocale.GetTextByName("ERR_ONLY_NEW_ORDER_CAN_BE_DELETED", "Only new orders can be deleted."), null);
                return;
            }


            // The grid row is removed only when this call returns SUCCESS. Any other code is shown
            // as its enum name and the row is kept.
            ElteRio.LinkedPOS.Exceptions.enReturnCode tRetCode = CClientContext.Current.LinkedPOS.DeleteOfflinePurchaseOrder(tVMPurchaseOrders);
            if (tRetCode == ElteRio.LinkedPOS.Exceptions.enReturnCode.SUCCESS)
            {
                _ShouldDeleteRow = true;
                return;
            }
            else
            {
                Msg.Err(tRetCode.ToString(), null);
                return;
            }
        }

        private void PurchasesGrid__OnCopyButtonClicked(
            int _RowIndex,
            System.Data.DataRow _RowData,
            ref bool _ShouldRefreshGrid)
        {
            // This handler uses the same permission code as creating a new order, not the one used
            // for editing.
            _ShouldRefreshGrid = false;
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions
                (new ushort[] { 0, 17 })
                != ElteRio.LinkedPOS.Exceptions.enReturnCode.SUCCESS)
            {
                Msg.Err(CLocale.GetTextByName(ElteRio.LinkedPOS.Exceptions.enReturnCode.ERR_ACCESS_DENIED.ToString(), ElteRio.LinkedPOS.Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ElteRio.LinkedPOS.Exceptions.enReturnCode.ERR_ACCESS_DENIED]), null);
                return;
            }
            if (_RowData.IsValid() == false) { return; }

            if (mPurchaseOfflineDialog != null)
            {
                mPurchaseOfflineDialog.Dispose();
                mPurchaseOfflineDialog = null;
            }
            if (mPurchaseOfflineDialogHeadOffice != null)
            {
                mPurchaseOfflineDialogHeadOffice.Dispose();
                mPurchaseOfflineDialogHeadOffice = null;
            }
            // The selected row becomes the source order, and CreateCopyOfPurchaseOrder fills the
            // separate object passed by reference. The dialogs then work on that copy, so the
            // source order is not handed to them.
            VMPurchaseOrders tPurchaseOrders = (new VMPurchaseOrders()).InjectFrom(_RowData) as VMPurchaseOrders;
            VMPurchaseOrders tPurchaseOrdersNewCopy = new VMPurchaseOrders();
            // Create a copy
            CClientContext.Current.LinkedPOS.CreateCopyOfPurchaseOrder(tPurchaseOrders, ref tPurchaseOrdersNewCopy);

            // The copy opens in EDIT mode, not CREATE, and the same edition rule picks which
            // dialog shows it.
            if (CLicenseInfo.INSTANCE.Edition == ElteRio.Common.enEdition.ENTERPRISE)
            {
                mPurchaseOfflineDialogHeadOffice = new PurchaseOfflineDialogHeadOffice()
                {
                    PurchaseOrder = tPurchaseOrdersNewCopy,
                    ObjectMode = ElteRio.Common.enObjectMode.EDIT
                };
                mPurchaseOfflineDialogHeadOffice.OnOKDialog += () => {
                    CClientGlobal.MainWindowInstance.BringToFront();
                    RefreshListControl();
                };
                mPurchaseOfflineDialogHeadOffice.OnCancelDialog += () => {
                    if (mPurchaseOfflineDialogHeadOffice.RefreshList)
                    {
                        CClientGlobal.MainWindowInstance.BringToFront();
                        RefreshListControl();
                    }
                };
                mPurchaseOfflineDialogHeadOffice.Show(this.FindForm());
            }
            else
            {
                mPurchaseOfflineDialog = new PurchaseOfflineDialog() { ObjectMode = ElteRio.Common.enObjectMode.EDIT, PurchaseOrder = tPurchaseOrdersNewCopy };
                mPurchaseOfflineDialog.OnOKDialog += () => {
                    CClientGlobal.MainWindowInstance.BringToFront();
                    RefreshListControl();
                };
                mPurchaseOfflineDialog.OnCancelDialog += () => {
                    if (mPurchaseOfflineDialog.RefreshList)
                    {
                        CClientGlobal.MainWindowInstance.BringToFront();
                        RefreshListControl();
                    }
                };
                mPurchaseOfflineDialog.Show(this.FindForm());
            }
        }

        /// <summary>
        /// Public, so dialog callbacks and outside callers can reload the grid's current page
        /// without changing the page number or the filter.
        /// </summary>
        public void RefreshListControl()
        {
            // The refresh is not run directly. It is passed as a delegate to
            // CUtility.InvokeUIMethod together with the form that hosts this control.
            CUtility.InvokeUIMethod(this.FindForm(),
            delegate()
            {
                // Any exception thrown by the refresh is caught and dropped, so a failed reload
                // never reaches the dialog callback that asked for it.
                try
                {
                    if (PurchasesGrid != null)
                    {
                        PurchasesGrid.RefreshCurrentPage();
                    }
                }
                catch { }
            });
        }
        #endregion


        #region Overrides

        ///
        /// Clean up any resources being used
        /// 
        protected override void Dispose(bool disposing)
        {
            // Only the designer's components container is disposed here. The two dialog fields are
            // not touched by this override.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
