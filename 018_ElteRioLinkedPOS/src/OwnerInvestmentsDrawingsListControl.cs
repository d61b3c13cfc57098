/*
 * A Windows Forms user control that shows ledger entries for the owner-capital and
 * owner-withdrawal accounts in a paged grid, and lets the user record new owner investments or
 * withdrawals. The grid's load, page-change and filter events all go through one filter handler.
 * That handler queries the ledger for the current user's offices using the requested page and the
 * grid's page size, then turns the result into a DataTable. Two toolbar buttons added in the
 * constructor open a cash-only payment dialog in a retry loop. A successful save writes an audit
 * entry and refreshes the current page; editing or double-clicking a row opens a detail form and
 * refreshes only when it returns OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System.Collections.Generic;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Keeps the control out of the designer toolbox; it is meant to be placed from code.
    /// </summary>
    [ToolboxItem(false)]
    public class OwnerInvestmentsDrawingsListControl : UserControl
    {
        #region Private Memebers

        private ToolStripButton m_ButtonOwnerInvestment;
        private ToolStripButton m_ButtonOwnerWithdrawal;
        /// <summary>
        /// Hidden from debugger variable windows; it is only read through AccountStatement.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMAccountStatement m_AccountStatement;

        private System.ComponentModel.IContainer components;
        private GridViewPaged GridOwnerInvestmentsDrawings;
        private TableLayoutPanelEx tblMain;

        #endregion

        #region Public Properties

        /// <summary>
        /// Read-only access to the m_AccountStatement field.
        /// </summary>
        public VMAccountStatement AccountStatement {
            get { return this.m_AccountStatement; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// InitializeComponent must run first because it creates GridOwnerInvestmentsDrawings,
        /// whose MainToolbar receives the two buttons built below.
        /// </summary>
        public OwnerInvestmentsDrawingsListControl()
        {
            InitializeComponent();

            m_ButtonOwnerWithdrawal = new ToolStripButton();
            // With AutoSize off and ImageScaling None, the button stays at the fixed 36x28 size
            // and the image is drawn at its native size.
            m_ButtonOwnerWithdrawal.AutoSize = false;
            m_ButtonOwnerWithdrawal.DisplayStyle = ToolStripItemDisplayStyle.Image;
            m_ButtonOwnerWithdrawal.ImageScaling = ToolStripItemImageScaling.None;
            m_ButtonOwnerWithdrawal.Image = Properties.Resources.remove_24x24;
            m_ButtonOwnerWithdrawal.ImageTransparentColor = System.Drawing.Color.Magenta;
            m_ButtonOwnerWithdrawal.Name = "btnOwnerWithdrawal";
            m_ButtonOwnerWithdrawal.Size = new System.Drawing.Size(36, 28);
            m_ButtonOwnerWithdrawal.Text = CLocale.GetTextByName("OWNER_WITHDRAWAL", "Owner Withdrawal");
            // The withdrawal button goes in at index 4 first. The investment button is later
            // inserted at the same index, which pushes withdrawal to 5, so investment appears
            // before withdrawal on the toolbar.
            GridOwnerInvestmentsDrawings.MainToolbar.Items.Insert(4, m_ButtonOwnerWithdrawal);
            m_ButtonOwnerWithdrawal.Click += GridOwnerInvestmentsDrawings__OnButtonOwnerWithdrawalClicked;

            m_ButtonOwnerInvestment = new ToolStripButton();
            m_ButtonOwnerInvestment.AutoSize = false;
            m_ButtonOwnerInvestment.DisplayStyle = ToolStripItemDisplayStyle.Image;
            m_ButtonOwnerInvestment.ImageScaling = ToolStripItemImageScaling.None;
            m_ButtonOwnerInvestment.Image = Properties.Resources.new_24x24;
            m_ButtonOwnerInvestment.ImageTransparentColor = System.Drawing.Color.Magenta;
            m_ButtonOwnerInvestment.Name = "btnOwnerInvestment";
            m_ButtonOwnerInvestment.Size = new System.Drawing.Size(36, 28);
            m_ButtonOwnerInvestment.Text = CLocale.GetTextByName("OWNER_INVESTMENT", "Owner Investment");
            GridOwnerInvestmentsDrawings.MainToolbar.Items.Insert(4, m_ButtonOwnerInvestment);
            m_ButtonOwnerInvestment.Click += GridOwnerInvestmentsDrawings__OnButtonOwnerInvestmentClicked;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Returns early in design mode, and at runtime does nothing further. Rows arrive through
        /// the grid events wired in InitializeComponent.
        /// </summary>
        private void OwnersInvestmentDrawingListControl_Load(object sender, System.EventArgs e)
        {
            if (this.DesignMode)
                return;
        }

        #region GridOwnerInvestmentsDrawings Event Handlers

        /// <summary>
        /// The first load has no filters and always asks for page 1.
        /// </summary>
        private void GridOwnerInvestmentsDrawings__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            GridOwnerInvestmentsDrawings__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        /// <summary>
        /// Paging requests pass a null filter list with the page number the grid asks for.
        /// </summary>
        private void GridOwnerInvestmentsDrawings__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            GridOwnerInvestmentsDrawings__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        /// <summary>
        /// The single data path for the grid. It queries both owner account IDs for the current
        /// user's offices, transforms the filters when present (null otherwise), and uses the
        /// grid's _RecordsPerPage as the page size. totalPages is updated by reference, and
        /// dataSource is replaced with a fresh table.
        /// </summary>
        private void GridOwnerInvestmentsDrawings__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            List<VMLedgerGeneral> ledgerEntriesList = new List<VMLedgerGeneral>();
            CClientContext.Current.LinkedPOS.GetLedgerGeneralEntriesList(new string[] { POSConstants.ACCOUNT_Owners_Capital.AccountIdPK, POSConstants.ACCOUNT_Owners_Withdrawals.AccountIdPK }, CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref ledgerEntriesList, filtersList != null ? filtersList.Transform() : null, neededPageNumber, GridOwnerInvestmentsDrawings._RecordsPerPage, ref totalPages);
            dataSource = ledgerEntriesList.ToDataTable(true);
        }

        /// <summary>
        /// The refresh flag is cleared first, so an invalid row or a cancelled dialog leaves the
        /// grid as it is. The row is mapped into a VMLedgerGeneral only to get LedgerIdPK for the
        /// detail form, which the using block disposes.
        /// </summary>
        private void GridOwnerInvestmentsDrawings__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            _ShouldRefreshGrid = false;
            if (!_RowData.IsValid())
                return;

            VMLedgerGeneral ledgerEntry = new VMLedgerGeneral().InjectFrom<VMLedgerGeneral>(_RowData);
            using (OwnerLedgerEntryDetails frm = new OwnerLedgerEntryDetails() { LedgerEntryId = ledgerEntry.LedgerIdPK })
            {
                _ShouldRefreshGrid = frm.ShowDialog(FindForm()) == DialogResult.OK;
            }
        }

        /// <summary>
        /// The grid gets no refresh flag back from a double-click, so this handler refreshes by
        /// itself. The initial true is overwritten by the edit handler, so a refresh happens only
        /// when the detail form returns OK.
        /// </summary>
        private void GridOwnerInvestmentsDrawings__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            bool shouldRefreshGrid = true;
            GridOwnerInvestmentsDrawings__OnEditButtonClicked(_RowIndex, _RowData, ref shouldRefreshGrid);
            if (shouldRefreshGrid)
                GridOwnerInvestmentsDrawings.RefreshCurrentPage();
        }

        /// <summary>
        /// Keeps reopening the dialog until a save succeeds or the user cancels. amount carries the
        /// last settled amount into the next dialog. For example, if a 250 entry fails to save, the
        /// return code is handled and the dialog reopens with due and settled amounts of 250.
        /// </summary>
        private void GridOwnerInvestmentsDrawings__OnButtonOwnerInvestmentClicked(object sender, System.EventArgs e)
        {
            bool successful = false;
            decimal amount = 0.0M;
            while (!successful)
            {
                using (PaymentReceiptDialogSmall dlg = new PaymentReceiptDialogSmall())
                {
                    // Money mode marks this as incoming cash. The withdrawal handler uses Payment
                    // mode instead.
                    dlg.PaymentReceiptMode = enPaymentReceiptMode.Money;
                    dlg.AllowedPaymentTypes = enAllowedPaymentMode.CashOnly;
                    dlg.SelectedPaymentMode = enPaymentMode.Cash;
                    // A zero amount cannot be confirmed, so a saved entry always carries a
                    // non-zero settled amount.
                    dlg.AllowZeroPaidAmount = false;
                    dlg.PaymentInfo.PaidToOrReceiptFromId = POSConstants.ACCOUNT_Owners_Capital.AccountIdPK;
                    dlg.PaymentInfo.PaidToOrReceiptFromName = CLocale.GetTextByName("OWNER", "Owner");
                    dlg.PaymentInfo.DueAmount = amount;
                    dlg.PaymentInfo.SettledAmount = amount;
                    dlg.PaymentInfo.BalAmount = 0.0M;
                    dlg.PaymentInfo.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;
                    if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
                    {
                        amount = dlg.PaymentInfo.SettledAmount;
                        enReturnCode retCode = CClientContext.Current.LinkedPOS.SaveOwnerInvestment(CClientContext.Current.LinkedPOS.CurrentUser.Offices, dlg.PaymentInfo);
                        if (retCode != enReturnCode.Successful)
                        {
                            ReturnCodeHandler.Handle(retCode);
                        }
                        else
                        {
                            // The audit entry is written only after SaveOwnerInvestment reports
                            // success. The description joins the payment mode, the settled amount
                            // and the first non-null of name, account number or ID. With the
                            // default name it reads like "Cash = 250 (Owner)".
                            CClientContext.Current.LinkedPOS.AddAuditEntry(
                                new VMAuditEntry()
                                {
                                    AuditIdPK = Guid.NewGuid().ToString(),
                                    ActionDate = CDT.GetCurrentDateTime(),
                                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                                    Actions = "OWNER_INVESTMENT",
                                    ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                                    AuditEntity = "BACKOFFICE",
                                    Description = $"{((enPaymentMode)dlg.PaymentInfo.PaymentMode).ToString()} = {dlg.PaymentInfo.SettledAmount} ({dlg.PaymentInfo.PaidToOrReceiptFromName ?? dlg.PaymentInfo.PaidToOrReceiptFromAccountNumber ?? dlg.PaymentInfo.PaidToOrReceiptFromId})",
                                }
                            );

                            successful = true;
                            // Reloads the visible page so the new ledger row appears.
                            GridOwnerInvestmentsDrawings.RefreshCurrentPage();
                        }
                    }
                    else
                        break;
                }
            }
        }

        /// <summary>
        /// Mirrors the investment flow and differs only in Payment mode, the SaveOwnerWithdrawal
        /// call and the OWNER_WITHDRAWAL audit action. Failed saves reopen the dialog with the last
        /// amount, and cancel exits.
        /// </summary>
        private void GridOwnerInvestmentsDrawings__OnButtonOwnerWithdrawalClicked(object sender, System.EventArgs e)
        {
            bool successful = false;
            decimal amount = 0.0M;
            while (!successful)
            {
                using (PaymentReceiptDialogSmall dlg = new PaymentReceiptDialogSmall())
                {
                    dlg.PaymentReceiptMode = enPaymentReceiptMode.Payment;
                    dlg.AllowedPaymentTypes = enAllowedPaymentMode.CashOnly;
                    dlg.SelectedPaymentMode = enPaymentMode.Cash;
                    dlg.AllowZeroPaidAmount = false;
                    dlg.PaymentInfo.PaidToOrReceiptFromId = POSConstants.ACCOUNT_Owners_Capital.AccountIdPK;
                    dlg.PaymentInfo.PaidToOrReceiptFromName = CLocale.GetTextByName("OWNER", "Owner");
                    dlg.PaymentInfo.DueAmount = amount;
                    dlg.PaymentInfo.SettledAmount = amount;
                    dlg.PaymentInfo.BalAmount = 0.0M;
                    dlg.PaymentInfo.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;
                    if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
                    {
                        amount = dlg.PaymentInfo.SettledAmount;
                        enReturnCode retCode = CClientContext.Current.LinkedPOS.SaveOwnerWithdrawal(CClientContext.Current.LinkedPOS.CurrentUser.Offices, dlg.PaymentInfo);
                        if (retCode != enReturnCode.Successful)
                        {
                            ReturnCodeHandler.Handle(retCode);
                        }
                        else
                        {
                            CClientContext.Current.LinkedPOS.AddAuditEntry(
                                new VMAuditEntry()
                                {
                                    AuditIdPK = Guid.NewGuid().ToString(),
                                    ActionDate = CDT.GetCurrentDateTime(),
                                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                                    Actions = "OWNER_WITHDRAWAL",
                                    ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                                    AuditEntity = "BACKOFFICE",
                                    Description = $"{((enPaymentMode)dlg.PaymentInfo.PaymentMode).ToString()} = {dlg.PaymentInfo.SettledAmount} ({dlg.PaymentInfo.PaidToOrReceiptFromName ?? dlg.PaymentInfo.PaidToOrReceiptFromAccountNumber ?? dlg.PaymentInfo.PaidToOrReceiptFromId})",
                                }
                            );

                            // Setting successful ends the loop after this using block disposes the
                            // dialog.
                            successful = true;
                            GridOwnerInvestmentsDrawings.RefreshCurrentPage();
                        }
                    }
                    else
                        break;
                }
            }
        }

        #endregion

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Standard dispose pattern: designer components are released only on an explicit dispose,
        /// then the base class cleans up the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: a one-column table hosts the grid, which has five read-only
        /// columns. These map CreatedDate, EntryDescription, Credit (shown as INVESTMENT), Debit
        /// (shown as WITHDRAWAL) and Comments. It hides the grid's built-in new, delete, view, OK,
        /// online and default-image buttons, so new entries can only come from the two custom
        /// buttons. It also wires the grid's load, page, filter, edit and double-click events to
        /// the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn3 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn4 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn5 = new ElteRio.Windows.CGridColumn();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.GridOwnerInvestmentsDrawings = new ElteRio.Windows.GridViewPaged();
            this.tblMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.GridOwnerInvestmentsDrawings, 0, 0);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(0, 0);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 1;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.Size = new System.Drawing.Size(700, 500);
            this.tblMain.TabIndex = 2;
            // 
            // GridOwnerInvestmentsDrawings
            // 
            this.GridOwnerInvestmentsDrawings._AllowMultipleRowSelection = false;
            cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn1._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
            cGridColumn1.DataPropertyName = "CreatedDate";
            cGridColumn1.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            cGridColumn1.DisplayName = "DATE";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 160;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn2._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "EntryDescription";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "DESCRIPTION";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 300;
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn3._DecimalPlaces = 2;
            cGridColumn3._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn3._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn3._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn3.DataPropertyName = "Credit";
            cGridColumn3.DisplayFormat = "0.00";
            cGridColumn3.DisplayName = "INVESTMENT";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 125;
            cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn4._DecimalPlaces = 2;
            cGridColumn4._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn4._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn4._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn4.AllowFilter = true;
            cGridColumn4.AllowSorting = true;
            cGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn4.DataPropertyName = "Debit";
            cGridColumn4.DisplayFormat = "0.00";
            cGridColumn4.DisplayName = "WITHDRAWAL";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 125;
            cGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn5._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn5._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn5._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn5.AllowFilter = true;
            cGridColumn5.AllowSorting = true;
            cGridColumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn5.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn5.DataPropertyName = "Comments";
            cGridColumn5.DisplayFormat = "";
            cGridColumn5.DisplayName = "COMMENTS";
            cGridColumn5.DisplayOrder = 4;
            cGridColumn5.Expression = "";
            cGridColumn5.ReadOnly = true;
            cGridColumn5.Visible = true;
            cGridColumn5.Width = 200;
            cGridColumn5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridOwnerInvestmentsDrawings._Columns = new ElteRio.Windows.CGridColumn[] {
                cGridColumn1,
                cGridColumn2,
                cGridColumn3,
                cGridColumn4,
                cGridColumn5};
            this.GridOwnerInvestmentsDrawings._HeadingText = "OWNER_INVESTMENTS_AND_WITHDRAWALS";
            this.GridOwnerInvestmentsDrawings._ShowDefaultImageButton = false;
            this.GridOwnerInvestmentsDrawings._ShowDeleteButton = false;
            this.GridOwnerInvestmentsDrawings._ShowNewButton = false;
            this.GridOwnerInvestmentsDrawings._ShowOkButton = false;
            this.GridOwnerInvestmentsDrawings._ShowOnlineButton = false;
            this.GridOwnerInvestmentsDrawings._ShowViewButton = false;
            this.GridOwnerInvestmentsDrawings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridOwnerInvestmentsDrawings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridOwnerInvestmentsDrawings.IsActiveAcontrol = false;
            this.GridOwnerInvestmentsDrawings.Location = new System.Drawing.Point(0, 0);
            this.GridOwnerInvestmentsDrawings.Margin = new System.Windows.Forms.Padding(0);
            this.GridOwnerInvestmentsDrawings.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridOwnerInvestmentsDrawings.Name = "GridOwnerInvestmentsDrawings";
            this.GridOwnerInvestmentsDrawings.Size = new System.Drawing.Size(700, 500);
            this.GridOwnerInvestmentsDrawings.TabIndex = 2;
            this.GridOwnerInvestmentsDrawings._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.GridOwnerInvestmentsDrawings__OnGridViewLoad);
            this.GridOwnerInvestmentsDrawings._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.GridOwnerInvestmentsDrawings__OnPageDataNeeded);
            this.GridOwnerInvestmentsDrawings._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.GridOwnerInvestmentsDrawings__OnEditButtonClicked);
            this.GridOwnerInvestmentsDrawings._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridOwnerInvestmentsDrawings__OnRowDoubleClicked);
            this.GridOwnerInvestmentsDrawings._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.GridOwnerInvestmentsDrawings__OnGridViewFilter);
            // 
            // OwnerInvestmentsDrawingsListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "OwnerInvestmentsDrawingsListControl";
            this.Size = new System.Drawing.Size(700, 500);
            this.Load += new System.EventHandler(this.OwnersInvestmentDrawingListControl_Load);
            this.tblMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
