/*
 * Shows a paged grid of cash transactions sent to head office for the current user's offices, and
 * lets the user record a new transfer or open an existing one. The grid's load, page and filter
 * events all go through one fetch handler, which asks the LinkedPOS client for a single page of
 * rows and turns it into a DataTable. The New and View actions open the same accounting-entry
 * dialog, and an OK result re-fetches the current page through RefreshListControl.
 * InitializeComponent defines the columns and wires every grid event to these handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    [System.ComponentModel.ToolboxItem(false)]
    public class DepositsSentToHeadOfficeListControl : UserControl
    {

        private System.ComponentModel.IContainer components;
        private ElteRio.Windows.GridViewPaged GridDepositsByBranches;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;

        public DepositsSentToHeadOfficeListControl()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void DepositsSentByBranchesListControl_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The first load is fetched as page 1 with no filters.
        /// </summary>
        private void GridDepositsByBranches__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            this.GridDepositsByBranches__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        /// <summary>
        /// Only the requested page number is passed on; the filter list sent to the fetch is null.
        /// </summary>
        private void GridDepositsByBranches__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            this.GridDepositsByBranches__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        /// <summary>
        /// The service fills list and totalPages by ref for one page, sized by the grid's
        /// records-per-page; a null filter list is passed on as null instead of being transformed.
        /// </summary>
        private void GridDepositsByBranches__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            List<VMHeadOfficeTransactions> list = new List<VMHeadOfficeTransactions>();

            CClientContext.Current.LinkedPOS.GetCashSentToHeadOfficeTransactions(
                CClientContext.Current.LinkedPOS.CurrentUser.Offices,
                ref list,
                filtersList != null ? filtersList.Transform() : null,
                neededPageNumber,
                this.GridDepositsByBranches._RecordsPerPage,
                ref totalPages);

            // The grid columns set up in InitializeComponent read their values from this table by
            // DataPropertyName.
            dataSource = CTypeHelper.ToDataTable(list, true);
        }

        /// <summary>
        /// _DataRow is never assigned here; the new entry reaches the grid only through the page
        /// refresh after a successful send.
        /// </summary>
        private void GridDepositsByBranches__OnNewButtonClicked(ref DataRow _DataRow)
        {
            using (SendAmountToHeadOfficeAccountingEntryDialog frm = new SendAmountToHeadOfficeAccountingEntryDialog
            {
                TitlebarText = CLocale.GetTextByName("BRANCH_OPERATIONS","Branch Operations"),
                Title = CLocale.GetTextByName("SEND_CASH_TO_HEAD_OFFICE", "Send Cash to Head Office")
            })
            {
                if (frm.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK)
                {

                    // The whole amount counts as settled: an entry of 500 gives due, received and
                    // settled amounts of 500 and a balance of 0.
                    var newAmount = new VMPaymentInfo {
                        Action = enAction.Add,
                        DueAmount = frm.Amount,
                        PaymentMode = (int)frm.PaymentMode,
                        ReceivedAmount = frm.Amount,
                        SettledAmount = frm.Amount,
                        BalAmount = 0.0M,
                        PaidToOrReceiptFromId = CLicenseInfo.INSTANCE.LicenseId,
                        ApprovalDateTime = CDT.GetCurrentDateTime(),
                        ApprovalAuthority = "",
                        Comments = frm.Comments,
                        OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                        SaleDeskId = -1,
                        CreatedDate = CDT.GetCurrentDateTime()
                    };

                    enReturnCode m_RetCode = CClientContext.Current.LinkedPOS.SendCashToHeadOffice(newAmount,frm.SelectedBankAccount);

                    if (m_RetCode == enReturnCode.Success)
                    {
                        this.RefreshListControl();
                    }
                    else
                    {
                        //the error might not exist in the eror map
                        string errorMsg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, m_RetCode];
                        // The message map returns this generic text for codes it does not know, so
                        // only the localized text named after the return code is shown; otherwise
                        // the mapped message is the fallback for that name.
                        if (string.Compare(errorMsg, "Unknown error occurred.", true) == 0)
                        {
                            Msg.Err(CLocale.GetTextByName(m_RetCode.ToString()));
                        }
                        else
                        {
                            Msg.Err(CLocale.GetTextByName(m_RetCode.ToString(), errorMsg));
                        }
                        
                    }
                }
            }
        }

        /// <summary>
        /// A double-click behaves the same as the View button.
        /// </summary>
        private void GridDepositsByBranches__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            this.GridDepositsByBranches__OnViewButtonClicked(_RowIndex,_RowData);
        }

        private void GridDepositsByBranches__OnViewButtonClicked(int _RowIndex, DataRow _RowData)
        {
            // Invalid rows are ignored and no dialog opens.
            if(!_RowData.IsValid())
            {
                return;
            }

            // The row is copied into a view model and given to the dialog, so it opens on that
            // transaction and not as a new entry.
            VMHeadOfficeTransactions newAmount = new VMHeadOfficeTransactions().InjectFrom<VMHeadOfficeTransactions>(_RowData);
            using (SendAmountToHeadOfficeAccountingEntryDialog frm = new SendAmountToHeadOfficeAccountingEntryDialog
            {
                HeadOfficeTransaction = newAmount
            })
            {
                if (frm.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK)
                {
                    this.RefreshListControl();
                }
            }
            
        }

        /// <summary>
        /// The current page is reloaded through the form's InvokeUIMethod, and any exception from
        /// the reload is swallowed without a message.
        /// </summary>
        public void RefreshListControl()
        {
            this.FindForm().InvokeUIMethod(() =>
            {
                try
                {
                    if (this.GridDepositsByBranches != null)
                    {
                        this.GridDepositsByBranches.RefreshCurrentPage();
                    }
                }
                catch
                {

                }
            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The eight columns are read-only and shown in DisplayOrder 0 to 7. The delete, edit, OK
        /// and online buttons are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            CGridColumn cGridColumn1 = new CGridColumn();
            CGridColumn cGridColumn2 = new CGridColumn();
            CGridColumn cGridColumn3 = new CGridColumn();
            CGridColumn cGridColumn4 = new CGridColumn();
            CGridColumn cGridColumn5 = new CGridColumn();
            CGridColumn cGridColumn6 = new CGridColumn();
            CGridColumn cGridColumn7 = new CGridColumn();
            CGridColumn cGridColumn8 = new CGridColumn();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.GridDepositsByBranches = new ElteRio.Windows.GridViewPaged();
            this.tblMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.GridDepositsByBranches, 0, 0);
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
            // GridDepositsByBranches
            // 
            this.GridDepositsByBranches._AllowMultipleRowSelection = false;
            cGridColumn1._Increment = 1M;
            cGridColumn1._MaximumValue = 2147483647M;
            cGridColumn1._MinimumValue = 0M;
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn1.ContentType = enGridColumnContentType.DateTime;
            cGridColumn1.DataPropertyName = "CreatedDateTime";
            cGridColumn1.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            cGridColumn1.DisplayName = "DATE";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 160;
            cGridColumn1.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = 1M;
            cGridColumn2._MaximumValue = 2147483647M;
            cGridColumn2._MinimumValue = 0M;
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "CreatedByUser";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "CREATED_BY";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 100;
            cGridColumn2.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn3._Increment = 0.05M;
            cGridColumn3._MaximumValue = 2147483647M;
            cGridColumn3._MinimumValue = 0M;
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn3.ContentType = enGridColumnContentType.Text;
            cGridColumn3.DataPropertyName = "PaymentModeName";
            cGridColumn3.DisplayFormat = "0.00";
            cGridColumn3.DisplayName = "MODE";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 125;
            cGridColumn3.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn4._Increment = 1M;
            cGridColumn4._MaximumValue = 2147483647M;
            cGridColumn4._MinimumValue = 0M;
            cGridColumn4.AllowFilter = true;
            cGridColumn4.AllowSorting = true;
            cGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn4.ContentType = enGridColumnContentType.Text;
            cGridColumn4.DataPropertyName = "TransactionAmount";
            cGridColumn4.DisplayFormat = "";
            cGridColumn4.DisplayName = "AMOUNT";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 100;
            cGridColumn4.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn5._Increment = 1M;
            cGridColumn5._MaximumValue = 2147483647M;
            cGridColumn5._MinimumValue = 0M;
            cGridColumn5.AllowFilter = true;
            cGridColumn5.AllowSorting = true;
            cGridColumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn5.ContentType = enGridColumnContentType.Text;
            cGridColumn5.DataPropertyName = "BankName";
            cGridColumn5.DisplayFormat = "";
            cGridColumn5.DisplayName = "BANK_NAME";
            cGridColumn5.DisplayOrder = 4;
            cGridColumn5.Expression = "";
            cGridColumn5.ReadOnly = true;
            cGridColumn5.Visible = true;
            cGridColumn5.Width = 100;
            cGridColumn5.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn6._Increment = 1M;
            cGridColumn6._MaximumValue = 2147483647M;
            cGridColumn6._MinimumValue = 0M;
            cGridColumn6.AllowFilter = true;
            cGridColumn6.AllowSorting = true;
            cGridColumn6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn6.ContentType = enGridColumnContentType.Text;
            cGridColumn6.DataPropertyName = "BranchName";
            cGridColumn6.DisplayFormat = "";
            cGridColumn6.DisplayName = "BRANCH";
            cGridColumn6.DisplayOrder = 5;
            cGridColumn6.Expression = "";
            cGridColumn6.ReadOnly = true;
            cGridColumn6.Visible = true;
            cGridColumn6.Width = 100;
            cGridColumn6.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn7._Increment = 1M;
            cGridColumn7._MaximumValue = 2147483647M;
            cGridColumn7._MinimumValue = 0M;
            cGridColumn7.AllowFilter = true;
            cGridColumn7.AllowSorting = true;
            cGridColumn7.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn7.ContentType = enGridColumnContentType.Text;
            cGridColumn7.DataPropertyName = "City";
            cGridColumn7.DisplayFormat = "";
            cGridColumn7.DisplayName = "CITY";
            cGridColumn7.DisplayOrder = 6;
            cGridColumn7.Expression = "";
            cGridColumn7.ReadOnly = true;
            cGridColumn7.Visible = true;
            cGridColumn7.Width = 100;
            cGridColumn7.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn8._Increment = 1M;
            cGridColumn8._MaximumValue = 2147483647M;
            cGridColumn8._MinimumValue = 0M;
            cGridColumn8.AllowFilter = true;
            cGridColumn8.AllowSorting = true;
            cGridColumn8.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn8.ContentType = enGridColumnContentType.Text;
            cGridColumn8.DataPropertyName = "TransactionStatusName";
            cGridColumn8.DisplayFormat = "";
            cGridColumn8.DisplayName = "STATUS";
            cGridColumn8.DisplayOrder = 7;
            cGridColumn8.Expression = "";
            cGridColumn8.ReadOnly = true;
            cGridColumn8.Visible = true;
            cGridColumn8.Width = 100;
            cGridColumn8.WidthStyle = enColumnWidthStyle.Fixed;
            this.GridDepositsByBranches._Columns = new CGridColumn[] {
        cGridColumn1,
        cGridColumn2,
        cGridColumn3,
        cGridColumn4,
        cGridColumn5,
        cGridColumn6,
        cGridColumn7,
        cGridColumn8};
            this.GridDepositsByBranches._HeadingText = "DEPOSITS_SENT_TO_HEAD_OFFICE";
            this.GridDepositsByBranches._ShowDefaultImageButton = false;
            this.GridDepositsByBranches._ShowDeleteButton = false;
            this.GridDepositsByBranches._ShowEditButton = false;
            this.GridDepositsByBranches._ShowOkButton = false;
            this.GridDepositsByBranches._ShowOnlineButton = false;
            this.GridDepositsByBranches.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridDepositsByBranches.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridDepositsByBranches.IsActiveAcontrol = false;
            this.GridDepositsByBranches.Location = new System.Drawing.Point(0, 0);
            this.GridDepositsByBranches.Margin = new System.Windows.Forms.Padding(0);
            this.GridDepositsByBranches.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridDepositsByBranches.Name = "GridDepositsByBranches";
            this.GridDepositsByBranches.Size = new System.Drawing.Size(700, 500);
            this.GridDepositsByBranches.TabIndex = 2;
            this.GridDepositsByBranches._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.GridDepositsByBranches__OnGridViewLoad);
            this.GridDepositsByBranches._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.GridDepositsByBranches__OnPageDataNeeded);
            this.GridDepositsByBranches._OnViewButtonClicked += new ElteRio.Windows.ViewButtonClicked(this.GridDepositsByBranches__OnViewButtonClicked);
            this.GridDepositsByBranches._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridDepositsByBranches__OnNewButtonClicked);
            this.GridDepositsByBranches._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridDepositsByBranches__OnRowDoubleClicked);
            this.GridDepositsByBranches._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.GridDepositsByBranches__OnGridViewFilter);
            // 
            // DepositsSentToHeadOfficeListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DepositsSentToHeadOfficeListControl";
            this.Size = new System.Drawing.Size(700, 500);
            this.Load += new System.EventHandler(this.DepositsSentByBranchesListControl_Load);
            this.tblMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
