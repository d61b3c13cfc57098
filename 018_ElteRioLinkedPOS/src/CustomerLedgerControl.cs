/*
 * Shows one customer's ledger entries in a paged grid, with debit, credit and balance totals in
 * the summary labels below it. The grid's load, page and filter events all feed one filter
 * handler. That handler checks view permission and fetches a page of entries for
 * m_CustomerAccountPK. When rows come back, it also fetches the account statement and sets Debits,
 * Credits and Balance. Toolbar buttons open a payment dialog to record money received from or paid
 * to the customer; a successful save prints a voucher and refreshes the current page, which reruns
 * that fetch. Viewing or editing a row opens a details dialog for that entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Common;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
  [ToolboxItem(false)]
  public partial class CustomerLedgerControl : UserControl
  {
    #region  Properties
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string m_CustomerAccountPK = "";
    /// <summary>
    /// Setting the key refreshes the grid's current page when the grid exists, so the entries and
    /// totals reload for the new key through the filter handler.
    /// </summary>
    public string CustomerAccountPK
    {
      get { return m_CustomerAccountPK; }
      set
      {
        m_CustomerAccountPK = value;

        if (GridCustomerLedger != null)
        {
          GridCustomerLedger.RefreshCurrentPage();
        }
      }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string m_CustomerAccountNumber = "";
    /// <summary>
    /// Only stored here; it is copied into the payment dialog each time a receipt or payment is
    /// started.
    /// </summary>
    public string CustomerAccountNumber
    {
      get { return m_CustomerAccountNumber; }
      set { m_CustomerAccountNumber = value; }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string m_CustomerName = "";
    /// <summary>
    /// Updates the grid heading at once when the grid exists; the Load handler copies the name into
    /// the heading and the control's Text again, so a name set before load still shows.
    /// </summary>
    public string CustomerName
    {
      get { return m_CustomerName; }
      set 
      { 
        m_CustomerName = value;
        if (GridCustomerLedger != null)
        {
          this.GridCustomerLedger._HeadingText = value;
        }
      }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal m_Debits = 0;
    /// <summary>
    /// The setter is private and is only assigned by the filter handler, from the account
    /// statement. Off the UI thread the label update is marshalled through Invoke, and on that path
    /// any exception from formatting is swallowed; on the UI thread it propagates.
    /// </summary>
    public decimal Debits
    {
      get { return m_Debits; }
      private set
      {
        m_Debits = value;

        if (InvokeRequired)
        {
          this.Invoke(new MethodInvoker(() =>
          {
            try
            {
              this.lblDebitValue.Text = CFormatHelper.FormatNumber(value, CLocale.DigitsAfterDecimalInAmount); 
            }
            catch { }
          }));
        }
        else
        {
          this.lblDebitValue.Text = CFormatHelper.FormatNumber(value, CLocale.DigitsAfterDecimalInAmount); 
        }
      }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal m_Credits = 0;
    /// <summary>
    /// Works the same way as Debits, but for the credit label.
    /// </summary>
    public decimal Credits
    {
      get { return m_Credits; }
      private set
      {
        m_Credits = value;

        if (InvokeRequired)
        {
          this.Invoke(new MethodInvoker(() =>
          {
            try
            {
              this.lblCreditValue.Text = CFormatHelper.FormatNumber(value, CLocale.DigitsAfterDecimalInAmount);
            }
            catch { }
          }));
        }
        else
        {
          this.lblCreditValue.Text = CFormatHelper.FormatNumber(value, CLocale.DigitsAfterDecimalInAmount);
        }
      }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal m_Balance = 0;
    /// <summary>
    /// The label always shows the magnitude, and colour and title carry the sign. Debits 150 and
    /// Credits 100 give 50, shown as 50 in red under the ADVANCE title; 100 and 150 give -50, shown
    /// as 50 in green under BALANCE. A zero turns the text black but keeps whichever title was set
    /// last.
    /// </summary>
    public decimal Balance
    {
      get { return m_Balance; }
      private set
      {
        m_Balance = value;

        if (InvokeRequired)
        {
          this.Invoke(new MethodInvoker(() =>
          {
            try
            {
              this.lblBalanceValue.Text = CFormatHelper.FormatNumber(Math.Abs(value), CLocale.DigitsAfterDecimalInAmount);
              if (value == 0)
              {
                this.lblBalanceValue.ForeColor = Color.Black;
              }
              else if (value > 0)
              {
                this.lblBalanceValue.ForeColor = Color.Red;
                this.lblBalanceTitle.Text = CLocale.GetTextByName("ADVANCE", "Advance");
              }
              else if (value < 0)
              {
                this.lblBalanceValue.ForeColor = Color.Green;
                this.lblBalanceTitle.Text = CLocale.GetTextByName("BALANCE", "Balance");
              }
            }
            catch { }
          }));
        }
        else
        {
          this.lblBalanceValue.Text = CFormatHelper.FormatNumber(Math.Abs(value), CLocale.DigitsAfterDecimalInAmount);
          if (value == 0)
          {
            this.lblBalanceValue.ForeColor = Color.Black;
          }
          else if (value > 0)
          {
            this.lblBalanceValue.ForeColor = Color.Red;
            this.lblBalanceTitle.Text = CLocale.GetTextByName("ADVANCE", "Advance");
          }
          else if (value < 0)
          {
            this.lblBalanceValue.ForeColor = Color.Green;
            this.lblBalanceTitle.Text = CLocale.GetTextByName("BALANCE", "Balance");
          }
        }
      }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private VMAccountStatement m_AccountStatement = null;
    /// <summary>
    /// Holds the last statement fetched by the filter handler; it stays null until a page with rows
    /// has loaded.
    /// </summary>
    public VMAccountStatement AccountStatement
    {
      get { return m_AccountStatement; }
    }
    #endregion

    public CustomerLedgerControl()
    {
      InitializeComponent();
    }

    private void CustomerLedgerControl_Load(object sender, EventArgs e)
    {
      // Returns early in the designer, because the steps below read the live client context and
      // localized texts.
      if (DesignMode)
      {
        return;
      }

      this.Text = m_CustomerName;
      this.GridCustomerLedger._HeadingText = m_CustomerName;

      // Finds the grid's built-in toolbar buttons by name, case-insensitively, and relabels New
      // and Remove as the receive and pay actions, each 175 pixels wide.
      foreach (ToolStripItem item in this.GridCustomerLedger.MainToolbar.Items)
      {
        if (string.Compare(item.Name, "btnNew", true) == 0)
        {
          item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
          item.Text = CLocale.GetTextByName("RECEIVE_FROM_CUSTOMER", "Receive from Customer");
          item.TextImageRelation = TextImageRelation.ImageBeforeText;
          item.Size = new System.Drawing.Size(175, item.Size.Height);
          item.ToolTipText = CLocale.GetTextByName("RECEIVE_FROM_CUSTOMER", "Receive from Customer");
        }
        else if (string.Compare(item.Name, "btnRemove", true) == 0)
        {
          item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
          item.Text = string.Format(" {0}", CLocale.GetTextByName("PAY_TO_CUSTOMER", "Pay to Customer"));
          item.ToolTipText = CLocale.GetTextByName("PAY_TO_CUSTOMER", "Pay to Customer");
          item.TextImageRelation = TextImageRelation.ImageBeforeText;
          item.Size = new System.Drawing.Size(175, item.Size.Height);
          // The designer already wires New to the receive handler; Remove gets the pay handler
          // attached here.
          item.Click += this.btnPayToCustomer__OnClicked; 
        }
      }

      // Each load writes an audit entry recording that this customer's ledger was viewed, stamped
      // with the current user, office and sales desk.
      CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
      {
        AuditIdPK = Guid.NewGuid().ToString(),
        ActionDate = CDT.GetCurrentDateTime(),
        OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
        SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
        ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
        AuditEntity = "BACKOFFICE",
        Actions = "VIEWED_CUSTOMER_LEDGER",
        Description = this.m_CustomerName
      });
    }

    #region Events and Invokes
    /// <summary>
    /// The first load always requests page 1 with no filter list.
    /// </summary>
    private void GridCustomerLedger__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
    {
      GridCustomerLedger__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
    }


    /// <summary>
    /// Paging also passes no filter list, so each requested page is fetched without filters.
    /// </summary>
    private void GridCustomerLedger__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
    {
      GridCustomerLedger__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
    }


    /// <summary>
    /// Every grid fetch comes through here. Without one of the listed permissions it shows the
    /// localized error and returns, leaving totalPages and dataSource as the grid passed them.
    /// </summary>
    private void GridCustomerLedger__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
    {
      //Check user view permission
      if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 43 }) != enReturnCode.OK)
      {
        Msg.Err(CLocale.GetTextByName(enReturnCode.InsufficientPermissionMsg.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.InsufficientPermissionMsg]));

        return;
      }

      // Load data
      List<VMLedgerGeneral> ledgerGeneralList1 = new List<VMLedgerGeneral>();

      string[] customers = new string[] { m_CustomerAccountPK };
      // Fetches one page of entries for this customer only, limited to the current user's offices,
      // with the page size taken from the grid. Filters are converted with Transform only when a
      // list is given, and the call sets totalPages through the ref.
      CClientContext.Current.LinkedPOS.GetLedgerGeneralEntriesList(customers, CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref ledgerGeneralList1, (filtersList != null ? filtersList.Transform() : null), neededPageNumber, GridCustomerLedger._RecordsPerPage, ref totalPages);

      // The page is converted to a DataTable, which the grid receives through the ref parameter.
      dataSource = ledgerGeneralList1.ToDataTable<VMLedgerGeneral>(true);
      
      //Refresh customer status
      if (dataSource != null && dataSource.Rows.Count > 0)
      {
        CClientContext.Current.LinkedPOS.GetAccountStatement(new string[] { m_CustomerAccountPK }, ref this.m_AccountStatement);
        
        this.Debits = m_AccountStatement.Debits;
        this.Credits = m_AccountStatement.Credits;
        // The balance is derived from the two fields just set rather than read from the statement:
        // Debits 200 and Credits 80 give 120.
        this.Balance = m_Debits - m_Credits;
      }
    }


    /// <summary>
    /// The designer wires this to the grid's New button. It needs one of the listed permissions and
    /// then opens the payment dialog in received-from-customer mode.
    /// </summary>
    private void btnReceiveFromCustomer__OnClicked(ref DataRow _DataRow)
    {
      if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 44 }) != enReturnCode.OK)
      {
        Msg.Err(CLocale.GetTextByName(enReturnCode.InsufficientPermissionMsg.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.InsufficientPermissionMsg]));

        return;
      }

      using (PaymentReceiptDialog frmPaymentReceipt = new PaymentReceiptDialog())
      {
        frmPaymentReceipt.PaymentReceiptMode = enPaymentReceiptMode.ReceivedFromCustomer;
        frmPaymentReceipt.AllowedPaymentTypes |= enAllowedPaymentMode.CustomerAccount;
        frmPaymentReceipt.PaymentInfo.PaymentMode = (int)enPaymentMode.Cash;
        frmPaymentReceipt.PaymentInfo.PaidToOrReceiptFromId = m_CustomerAccountPK;
        frmPaymentReceipt.PaymentInfo.PaidToOrReceiptFromAccountNumber = m_CustomerAccountNumber;
        frmPaymentReceipt.PaymentInfo.PaidToOrReceiptFromName = m_CustomerName;
        // Proposes the positive balance as the amount to collect, otherwise 0. A balance of 120
        // proposes 120, and -30 proposes 0; the user may still change it.
        frmPaymentReceipt.PaymentInfo.DueAmount = (m_Balance > 0 ? m_Balance : 0);
        frmPaymentReceipt.AllowChangingPaidAmount = true;
        frmPaymentReceipt.AllowChangingPaymentMode = true;
        frmPaymentReceipt.PaymentInfo.CreatedDate = CUtility.GetCurrentDateTime();
        frmPaymentReceipt.PaymentInfo.ApprovalDateTime = CUtility.GetCurrentDateTime();
        frmPaymentReceipt.PaymentInfo.OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
        frmPaymentReceipt.PaymentInfo.SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
        frmPaymentReceipt.PaymentInfo.UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
        frmPaymentReceipt.PaymentInfo.UserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
        frmPaymentReceipt.PaymentInfo.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;

        // Any result other than OK returns without saving.
        if (frmPaymentReceipt.ShowDialog(this.FindForm()) != DialogResult.OK)
        {
          return;
        }

        // On a successful save, the voucher is printed and the current page is refreshed. That
        // refetches the rows and, through the filter handler, the totals.
        enReturnCode retCode = CClientContext.Current.LinkedPOS.SaveCustomerLedgerEntry(frmPaymentReceipt.PaymentInfo, enPaymentReceiptMode.ReceivedFromCustomer);

        if (retCode == enReturnCode.OK)
        {
          CReportManagerEx.PrintPaymentReceivedVoucher(frmPaymentReceipt.PaymentInfo, CLocale.GetTextByName("RECEIPT_VOUCHER", "Receipt Voucher"), enPaymentReceiptMode.ReceivedFromCustomer, this.FindForm());

          GridCustomerLedger.RefreshCurrentPage();
        }
        else
        {
          // Looks up the message for the current language. If it is the generic unknown-error
          // text, the localized text for the return code is shown with no fallback; otherwise the
          // mapped text is passed as the fallback.
          string messageText = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, retCode];

          if (string.Compare(messageText, "Unknown error occurred.", true) == 0)
          {
            Msg.Err(CLocale.GetTextByName(retCode.ToString()));
          }
          else
          {
            Msg.Err(CLocale.GetTextByName(retCode.ToString(), messageText));
          }
        }
      }
    }

    /// <summary>
    /// Attached at load to the Remove toolbar button. It needs one of the listed permissions and
    /// fills the same dialog in paid-to-customer mode.
    /// </summary>
    private void btnPayToCustomer__OnClicked(object sender, EventArgs e)
    {
      if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 45 }) != enReturnCode.OK)
      {
        Msg.Err(CLocale.GetTextByName(enReturnCode.InsufficientPermissionMsg.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.InsufficientPermissionMsg]));

        return;
      }
      
      using (PaymentReceiptDialog frmPaymentReceipt = new PaymentReceiptDialog())
      {
        frmPaymentReceipt.PaymentReceiptMode = enPaymentReceiptMode.PaidToCustomer;
        frmPaymentReceipt.AllowedPaymentTypes |= enAllowedPaymentMode.CustomerAccount;
        frmPaymentReceipt.PaymentInfo.PaymentMode = (int)enPaymentMode.Cash;
        frmPaymentReceipt.PaymentInfo.PaidToOrReceiptFromId = m_CustomerAccountPK;
        frmPaymentReceipt.PaymentInfo.PaidToOrReceiptFromAccountNumber = m_CustomerAccountNumber;
        frmPaymentReceipt.PaymentInfo.PaidToOrReceiptFromName = m_CustomerName;
        // Proposes the amount owed to the customer: the size of a negative balance, otherwise 0.
        frmPaymentReceipt.PaymentInfo.DueAmount = Math.Abs(m_Balance < 0 ? m_Balance : 0);
        frmPaymentReceipt.AllowChangingPaidAmount = true;
        frmPaymentReceipt.AllowChangingPaymentMode = true;
        frmPaymentReceipt.PaymentInfo.CreatedDate = CUtility.GetCurrentDateTime();
        frmPaymentReceipt.PaymentInfo.OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
        frmPaymentReceipt.PaymentInfo.SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
        frmPaymentReceipt.PaymentInfo.UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
        frmPaymentReceipt.PaymentInfo.UserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
        frmPaymentReceipt.PaymentInfo.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;        
        
        if (frmPaymentReceipt.ShowDialog(this.FindForm()) != DialogResult.OK)
        {
          return;
        }

        enReturnCode retCode = CClientContext.Current.LinkedPOS.SaveCustomerLedgerEntry(frmPaymentReceipt.PaymentInfo, enPaymentReceiptMode.PaidToCustomer);

        if (retCode == enReturnCode.OK)
        {
          // The payment voucher gets this control as its owner, while the dialog above is shown
          // over the parent form.
          CReportManagerEx.PrintPaymentReceivedVoucher(frmPaymentReceipt.PaymentInfo, CLocale.GetTextByName("PAYMENT_VOUCHER", "Payment Voucher"), enPaymentReceiptMode.PaidToCustomer, this);

          GridCustomerLedger.RefreshCurrentPage();
        }
        else
        {
          string messageText = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, retCode];

          if (string.Compare(messageText, "Unknown error occurred.", true) == 0)
          {
            Msg.Err(CLocale.GetTextByName(retCode.ToString()));
          }
          else
          {
            Msg.Err(CLocale.GetTextByName(retCode.ToString(), messageText));
          }
        }
      }
    }

    /// <summary>
    /// Clears _ShouldRefreshGrid first, so a failed permission check or an invalid row leaves the
    /// grid unrefreshed. The flag becomes true only when the details dialog returns OK.
    /// </summary>
    private void GridCustomerLedger__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
    {
      _ShouldRefreshGrid = false;

      if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 44, 45 }) != enReturnCode.OK)
      {
        Msg.Err(CLocale.GetTextByName(enReturnCode.InsufficientPermissionMsg.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.InsufficientPermissionMsg]));

        return;
      }

      if (!CTypeHelper.IsValid(_RowData))
      {
        return;
      }

      // Copies the row's columns into a ledger model so its ids can be read.
      VMLedgerGeneral ledgerGeneral = new VMLedgerGeneral().InjectFrom<VMLedgerGeneral>(_RowData);

      // The details dialog is given only the ledger entry id; it loads the entry itself.
      using (CustomerLedgerEntryDetails customerLedgerEntryDetailsDialog = new CustomerLedgerEntryDetails() { LedgerEntryId = ledgerGeneral.LedgerIdPK })
      {
        _ShouldRefreshGrid = (customerLedgerEntryDetailsDialog.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK);
      }
    }

    /// <summary>
    /// Opens order details only for entries whose source is a sale order or a restaurant sale
    /// order, passing the source id. Entries of any other source type open nothing.
    /// </summary>
    private void GridCustomerLedger__OnViewButtonClicked(int _RowIndex, DataRow _RowData)
    {
      //Check user view permission
      if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 43 }) != enReturnCode.OK)
      {
        Msg.Err(CLocale.GetTextByName(enReturnCode.InsufficientPermissionMsg.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.InsufficientPermissionMsg]));

        return;
      }

      //Validations

      if (!CTypeHelper.IsValid(_RowData))
      {
        return;
      }

      VMLedgerGeneral ledgerGeneral = new VMLedgerGeneral().InjectFrom<VMLedgerGeneral>(_RowData);
      if (ledgerGeneral.LedgerGeneralSourceTypeIdFK == (int)enLedgerGeneralSourceType.SALE_ORDER)
      {
        using (CustomerSaleOrderDetailsDialog frmSaleOrderDetailsDialog = new CustomerSaleOrderDetailsDialog(ledgerGeneral.LedgerGeneralSourceSourceIdFK))
        {
          frmSaleOrderDetailsDialog.ShowDialog(this.FindForm());
        }
      }
      else if (ledgerGeneral.LedgerGeneralSourceTypeIdFK == (int)enLedgerGeneralSourceType.RESTAURANT_SALE_ORDER)
      {
        using (CustomerRestuOrderDetailsDialog frmRestuOrderDetailsDialog = new CustomerRestuOrderDetailsDialog(ledgerGeneral.LedgerGeneralSourceSourceIdFK))
        {
          frmRestuOrderDetailsDialog.ShowDialog(this.FindForm());
        }
      }
    }

    /// <summary>
    /// A double-click does the same as View, including its permission check.
    /// </summary>
    private void GridCustomerLedger__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
    {
      GridCustomerLedger__OnViewButtonClicked(_RowIndex, _RowData);
    }
    #endregion
  }
}
