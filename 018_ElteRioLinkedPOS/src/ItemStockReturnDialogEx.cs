/*
 * Loads one stock return and shows it in an editable grid, lets the user change how much of each
 * line is returned, and moves the return through its status steps. On load the return is fetched
 * again through CClientContext.Current.LinkedPOS. Its details are kept twice: once as a snapshot
 * of what was loaded and once as the working set that the grid edits. The buttons are then enabled
 * from the status and the user's permissions. Quantity edits recompute the line amounts and the
 * header totals from the working set. Save compares the two sets so it can send each line as Add,
 * Edit or Delete, while Receive and Approve stamp status fields and save them through a separate
 * call.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Properties;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
/// <summary>
/// Dialog for one VMItemStockReturns; the caller sets ItemStockReturn and subscribes to the events
/// before showing it.
/// </summary>
public class ItemStockReturnDialogEx : ThemedForm
{
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private VMItemStockReturns m_ItemStockReturn;
  private bool m_IsDirty;
  /// <summary>
  /// Rows behind the grid; the grid's load and filter handlers read from it. Load replaces it with
  /// the fetched details, and the new-row handler appends to it.
  /// </summary>
  private DataTable m_DataTableItemStockReturnDetails = new DataTable("ItemStockReturnDetails");
  /// <summary>
  /// Snapshot of the details as loaded, keyed by ItemStockReturnDetailIdPK without regard to case.
  /// Save uses its keys to tell stored lines (Edit, or Delete when gone from the working set) from
  /// new ones.
  /// </summary>
  private Dictionary<string, VMItemStockReturnDetails> DbReturnItemStockDetails = new Dictionary<string, VMItemStockReturnDetails>((IEqualityComparer<string>) StringComparer.OrdinalIgnoreCase);
  /// <summary>
  /// Working set of detail lines, keyed like the snapshot. Totals are summed from it, Save sends
  /// its contents, and a grid row can be deleted only if its key is here.
  /// </summary>
  private Dictionary<string, VMItemStockReturnDetails> ReturnItemStockDetails = new Dictionary<string, VMItemStockReturnDetails>((IEqualityComparer<string>) StringComparer.OrdinalIgnoreCase);
  /// <summary>
  /// Static, so the item lookup's last filters carry over to the next lookup opened from any
  /// instance of this dialog in the process.
  /// </summary>
  private static List<CFilter> m_ItemsFilters = (List<CFilter>) null;
  private static CSelectedFilter m_ItemsSelectedFilter = (CSelectedFilter) null;
  private IContainer components = (IContainer) null;
  private Heading2 lblHeading;
  private ButtonEx btnClose;
  private PanelEx pnlSupplier;
  private PanelEx pnlDGVPOItems;
  private GridViewSimple GridItemStockReturnDetails;
  private PanelEx pnlTotal;
  private ButtonEx btnApproveStockReturn;
  private ButtonEx btnPrint;
  private PanelEx pnlClientArea;
  private PanelEx pnlSubTotalWrapper;
  private NumericField fldSubTotal;
  private PanelEx pnlTaxOrVATWrapper;
  private NumericField fldVatOrTax;
  private NumericField fldGrandTotal;
  private PanelEx pnlReferenceNumber;
  private TextBoxField fldReferenceNumber;
  private TableLayoutPanelEx tblMain;
  private TableLayoutPanelEx tblButtons;
  private TableLayoutPanelEx tblControl;
  private TableLayoutPanelEx tblSummary;
  private TableLayoutPanelEx tblClientArea;
  private TextBoxField fldTransferFrom;
  private ButtonEx btnSaveStockReturn;
  private ButtonEx btnReceiveStockReturn;

  /// <summary>
  /// Must hold a return with its ItemStockReturnIdPK before the form loads, because Load reads that
  /// id and then refills this object by ref.
  /// </summary>
  public VMItemStockReturns ItemStockReturn
  {
    get
    {
      return this.m_ItemStockReturn;
    }
    set
    {
      this.m_ItemStockReturn = value;
    }
  }

  /// <summary>
  /// Raised only after a successful Save, just before the dialog closes.
  /// </summary>
  public event OKDialog OnOKDialog;

  /// <summary>
  /// Raised by the Close button before the form closes.
  /// </summary>
  public event CancelDialog OnCancelDialog;

  /// <summary>
  /// Raised only after a successful Approve, not after Receive.
  /// </summary>
  public event ReceiveDialog OnReceiveDialog;

  public ItemStockReturnDialogEx()
  {
    // The locale layout is applied before InitializeComponent builds the controls.
    CLocale.SetLayout((Form) this);
    this.InitializeComponent();
  }

  private void ItemStockTransferDetailsDialog_Load(object sender, EventArgs e)
  {
    // Skips the server calls when the form is opened in the designer.
    if (this.DesignMode)
      return;
    // Replaces m_ItemStockReturn through the ref argument, so the fields read below come from the
    // fetched return.
    CClientContext.Current.LinkedPOS.GetStockReturn(this.m_ItemStockReturn.ItemStockReturnIdPK, ref this.m_ItemStockReturn);
    if (this.m_ItemStockReturn != null)
    {
      // A null details list makes the comparison false, so the snapshot, the working set and the
      // table stay empty.
      if (this.m_ItemStockReturn.ItemStockReturnDetails?.Count > 0)
      {
        foreach (VMItemStockReturnDetails stockReturnDetail in (IEnumerable<VMItemStockReturnDetails>) this.m_ItemStockReturn.ItemStockReturnDetails)
        {
          // The snapshot takes whatever InjectFrom returns for a fresh instance filled from the
          // detail, while the working set below keeps the fetched object itself; edits made later
          // through the working set are applied to the latter.
          this.DbReturnItemStockDetails[stockReturnDetail.ItemStockReturnDetailIdPK] = CValueIjector.InjectFrom<VMItemStockReturnDetails>(new VMItemStockReturnDetails(), (object) stockReturnDetail);
          this.ReturnItemStockDetails[stockReturnDetail.ItemStockReturnDetailIdPK] = stockReturnDetail;
        }
        // The second argument is passed as true; the resulting table becomes the grid's source
        // through the load and filter handlers.
        this.m_DataTableItemStockReturnDetails = CTypeHelper.ToDataTable<VMItemStockReturnDetails>((IEnumerable<VMItemStockReturnDetails>) this.m_ItemStockReturn.ItemStockReturnDetails, true);
      }
      this.ItemStockReturn.Action = enAction.Edit;
      this.fldReferenceNumber._Value = this.ItemStockReturn.ReturnReferenceNumber;
      // Shows the office as name followed by code in brackets, for example "North(N01)".
      this.fldTransferFrom._Value = string.Format("{0}({1})", (object) this.ItemStockReturn.ReturnToOfficeName, (object) this.ItemStockReturn.ReturnToOfficeCode);
      this.fldSubTotal._Value = this.ItemStockReturn.OrderSubTotal;
      this.fldVatOrTax._Value = this.ItemStockReturn.OrderTaxAmount;
      this.fldGrandTotal._Value = this.ItemStockReturn.OrderTotal;
      // Status 1 allows Receive only, status 5 allows Approve only, and each is further gated on
      // CheckAnyPermissions succeeding. Any other status disables all three actions and locks the
      // quantity column.
      if (this.m_ItemStockReturn.HeadOfficeStockRetrnStatusIdFK == 1)
      {
        this.btnReceiveStockReturn.Enabled = CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[2]
        {
          (ushort) 0,
          (ushort) 73
        }) == enReturnCode.Success;
        this.btnApproveStockReturn.Enabled = false;
        this.btnSaveStockReturn.Enabled = true;
      }
      else if (this.m_ItemStockReturn.HeadOfficeStockRetrnStatusIdFK == 5)
      {
        this.btnReceiveStockReturn.Enabled = false;
        this.btnApproveStockReturn.Enabled = CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[2]
        {
          (ushort) 0,
          (ushort) 74
        }) == enReturnCode.Success;
        this.btnSaveStockReturn.Enabled = true;
      }
      else
      {
        this.btnReceiveStockReturn.Enabled = false;
        this.btnApproveStockReturn.Enabled = false;
        this.btnSaveStockReturn.Enabled = false;
        // The StockReturned column is the only one the designer leaves editable, so making it
        // read-only stops every quantity edit.
        if (this.GridItemStockReturnDetails._Columns != null && this.GridItemStockReturnDetails._Columns.FirstOrDefault<CGridColumn>((Func<CGridColumn, bool>) (x => string.Compare(x.DataPropertyName, "StockReturned") == 0)) != null)
          this.GridItemStockReturnDetails._Columns.FirstOrDefault<CGridColumn>((Func<CGridColumn, bool>) (x => string.Compare(x.DataPropertyName, "StockReturned") == 0)).ReadOnly = true;
      }
    }
    // Restores the saved form properties for this type; the FormClosing handler stores them again.
    FormsManager.ApplyFormProperties(this.GetType(), this);
  }

  private void ItemStockReturnDialogEx_FormClosing(object sender, FormClosingEventArgs e)
  {
    FormsManager.SaveFormProperties(this.GetType(), this);
  }

  private void GridItemStockReturnDetails__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
  {
    // The first load uses an empty filter list over the same table that the filter handler uses,
    // passing "SerialNumber" as the third argument.
    dataSource = CAppExtensionMethods.GetFilteredDataTable(new List<CFilter>(), this.m_DataTableItemStockReturnDetails, "SerialNumber");
  }

  private void GridItemStockReturnDetails__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
  {
    dataSource = CAppExtensionMethods.GetFilteredDataTable(filtersList, this.m_DataTableItemStockReturnDetails, "SerialNumber");
  }

  /// <summary>
  /// Runs after a quantity cell changes. It rebuilds the line from the row, clamps the quantity,
  /// recomputes the line amounts, writes them back into the row, updates the working set and then
  /// re-sums the header totals over every line in the working set.
  /// </summary>
  private void GridItemStockReturnDetails__OnCellValueChangeCompleted(TenTec.Windows.iGridLib.iGrid _Grid, TenTec.Windows.iGridLib.iGRow _Row, int _RowIndex, int _ColumnIndex, ref object _NewValue, CGridColumn _GridColumn, DataRow _RowData)
  {
    if (!CTypeHelper.IsValid(_RowData))
      return;
    VMItemStockReturnDetails target = CValueIjector.InjectFrom<VMItemStockReturnDetails>(new VMItemStockReturnDetails(), _RowData);
    target.Action = enAction.Add;
    if (target.StockReturned <= 0M)
      target.StockReturned = 0M;
    // Each amount is the per-unit value times the quantity, rounded to
    // CLocale.DigitsAfterDecimalInAmount digits with Math.Round's default to-even rule. For
    // example, with 2 digits, a net price of 4.335 and 3 returned gives 13.005, which rounds to
    // 13.00.
    target.ItemSubTotal = Math.Round(target.PricePerUnit * target.StockReturned, CLocale.DigitsAfterDecimalInAmount);
    target.ItemTaxableSubTotal = Math.Round(target.CostTaxablePerUnit * target.StockReturned, CLocale.DigitsAfterDecimalInAmount);
    target.ItemTotalTax = Math.Round(target.PriceTaxAmount * target.StockReturned, CLocale.DigitsAfterDecimalInAmount);
    target.ItemTotal = Math.Round(target.PriceNetPerUnit * target.StockReturned, CLocale.DigitsAfterDecimalInAmount);
    CValueIjector.InjectFrom<VMItemStockReturnDetails>(_RowData, target);
    // Accepts the written values so the table keeps no pending changes before the page is redrawn.
    _RowData.Table.AcceptChanges();
    this.GridItemStockReturnDetails.RefreshCurrentPage(false);
    // A line not yet in the working set enters with Action Add. An existing line keeps its own
    // object and Action and only takes the new quantity and amounts.
    if (!this.ReturnItemStockDetails.ContainsKey(target.ItemStockReturnDetailIdPK))
    {
      this.ReturnItemStockDetails[target.ItemStockReturnDetailIdPK] = target;
    }
    else
    {
      VMItemStockReturnDetails stockReturnDetail = this.ReturnItemStockDetails[target.ItemStockReturnDetailIdPK];
      stockReturnDetail.StockReturned = target.StockReturned;
      stockReturnDetail.ItemSubTotal = target.ItemSubTotal;
      stockReturnDetail.ItemTaxableSubTotal = target.ItemTaxableSubTotal;
      stockReturnDetail.ItemTotalTax = target.ItemTotalTax;
      stockReturnDetail.ItemTotal = target.ItemTotal;
    }
    // All header totals are reset and then summed again from the whole working set, so removed or
    // changed lines are never counted twice. The discount amount is reset here and is not summed.
    this.m_ItemStockReturn.OrderSubTotal = 0.0M;
    this.m_ItemStockReturn.OrderDiscountAmount = 0.0M;
    this.m_ItemStockReturn.OrderTaxableSubTotal = 0.0M;
    this.m_ItemStockReturn.OrderTaxAmount = 0.0M;
    this.m_ItemStockReturn.OrderTotal = 0.0M;
    VMItemStockReturnDetails stockReturnDetail1 = (VMItemStockReturnDetails) null;
    foreach (string key in this.ReturnItemStockDetails.Keys)
    {
      stockReturnDetail1 = this.ReturnItemStockDetails[key];
      this.m_ItemStockReturn.OrderSubTotal += stockReturnDetail1.ItemSubTotal;
      this.m_ItemStockReturn.OrderTaxableSubTotal += stockReturnDetail1.ItemTaxableSubTotal;
      this.m_ItemStockReturn.OrderTaxAmount += stockReturnDetail1.ItemTotalTax;
      this.m_ItemStockReturn.OrderTotal += stockReturnDetail1.ItemTotal;
    }
    CUtility.InvokeUIMethod((Form) this, (UIMethodDelegate) (() =>
    {
      // The sub-total field shows OrderTaxableSubTotal here, while Load fills it from
      // OrderSubTotal.
      this.fldSubTotal._Value = this.m_ItemStockReturn.OrderTaxableSubTotal;
      this.fldVatOrTax._Value = this.m_ItemStockReturn.OrderTaxAmount;
      this.fldGrandTotal._Value = this.m_ItemStockReturn.OrderTotal;
    }));
  }

  /// <summary>
  /// Adds one row per stock batch of each item picked in the lookup. Items already in the grid,
  /// matched by ItemIdFK, are skipped.
  /// </summary>
  private void GridItemStockReturnDetails__OnNewButtonClicked(ref DataRow _DataRow)
  {
    List<VMItem> _ItemsList = (List<VMItem>) null;
    ItemLookupDialog itemLookupDialog = new ItemLookupDialog();
    itemLookupDialog._Filters = ItemStockReturnDialogEx.m_ItemsFilters;
    itemLookupDialog._SelectedFilter = ItemStockReturnDialogEx.m_ItemsSelectedFilter;
    itemLookupDialog._AllowMultipleRowSection = true;
    itemLookupDialog._ItemType = enItemType.All;
    using (ItemLookupDialog uiInstance = itemLookupDialog)
    {
      // Cancelling leaves the remembered filters unchanged. After OK they are stored even when
      // nothing was selected.
      if (!uiInstance.ShowDialog((IWin32Window) this).Equals((object) DialogResult.OK))
        return;
      ItemStockReturnDialogEx.m_ItemsFilters = uiInstance._Filters;
      ItemStockReturnDialogEx.m_ItemsSelectedFilter = uiInstance._SelectedFilter;
      if (uiInstance._SelectedItemsList == null || uiInstance._SelectedItemsList.Count == 0)
        return;
      _ItemsList = uiInstance._SelectedItemsList;
    }
    DataTable dataTable = this.GridItemStockReturnDetails.ToDataTable();
    // Serial numbers continue after the rows already in the grid: with 4 rows and one new item
    // that has 2 batches, the new rows get 5 and 6.
    int serialNumber = dataTable != null ? dataTable.Rows.Count + 1 : 1;
    foreach (VMItem vmItem in _ItemsList)
    {
      if (dataTable == null || dataTable.Rows.Count <= 0 || dataTable.Select("ItemIdFK='" + vmItem.ItemIdPK + "'") == null || ((IEnumerable<DataRow>) dataTable.Select("ItemIdFK='" + vmItem.ItemIdPK + "'")).Count<DataRow>() <= 0)
      {
        List<VMItemStock> master = (List<VMItemStock>) null;
        // A null batch list is treated as empty, so an item with no batches adds no rows.
        CClientContext.Current.LinkedPOS.GetItemStockBatchesList(vmItem.ItemIdPK, (List<CDFilter>) null, ref master);
        if (master == null)
          master = new List<VMItemStock>();
        foreach (VMItemStock vmItemStock in master)
        {
          // Each batch becomes a line with a new GUID key, priced from the batch's cost values;
          // the quantity returned starts at its default.
          VMItemStockReturnDetails targetInstance = new VMItemStockReturnDetails()
          {
            Action = enAction.Add,
            ItemStockReturnDetailIdPK = Guid.NewGuid().ToString(),
            SerialNumber = serialNumber++,
            ItemStockReturnIdFK = this.m_ItemStockReturn.ItemStockReturnIdPK,
            ItemIdFK = vmItem.ItemIdPK,
            ItemCode = vmItem.ItemCode,
            ItemName = vmItem.ItemName,
            ItemStockIdFK = vmItemStock.ItemStockIdPK,
            PricePerUnit = vmItemStock.CostPerUnit,
            PriceDiscountAmount = vmItemStock.CostDiscountPerUnit,
            PriceTaxableAmount = vmItemStock.CostTaxablePerUnit,
            PriceTaxAmount = vmItemStock.CostTaxPerUnit,
            PriceNetPerUnit = vmItemStock.CostNetPerUnit,
            StockAvailable = vmItemStock.StockAvailable
          };
          DataRow dataRow = CTypeHelper.ToDataRow<VMItemStockReturnDetails>(targetInstance);
          // When the table has no columns yet, it takes the schema of the generated row so the
          // copy below has matching columns.
          if (this.m_DataTableItemStockReturnDetails == null || this.m_DataTableItemStockReturnDetails.Columns.Count == 0)
            this.m_DataTableItemStockReturnDetails = dataRow.Table.Clone();
          // The row goes to the grid and to the backing table, but not to the working set. It is
          // saved only after its quantity cell is edited.
          this.GridItemStockReturnDetails.AddNewDataRow(dataRow);
          DataRow row = this.m_DataTableItemStockReturnDetails.NewRow();
          CValueIjector.InjectFrom<VMItemStockReturnDetails>(row, targetInstance);
          this.m_DataTableItemStockReturnDetails.Rows.Add(row);
          this.m_DataTableItemStockReturnDetails.AcceptChanges();
        }
      }
    }
  }

  /// <summary>
  /// The row is removed only if its key is in the working set. Removing the key makes a loaded line
  /// go out as Delete on Save and drops it from later totals.
  /// </summary>
  private void GridItemStockReturnDetails__OnDeleteButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldDeleteRow, ref bool _ShouldRefreshGrid)
  {
    if (!CTypeHelper.IsValid(_RowData))
      return;
    VMItemStockReturnDetails stockReturnDetail = CValueIjector.InjectFrom<VMItemStockReturnDetails>(new VMItemStockReturnDetails(), _RowData);
    if (this.ReturnItemStockDetails.ContainsKey(stockReturnDetail.ItemStockReturnDetailIdPK))
    {
      this.ReturnItemStockDetails.Remove(stockReturnDetail.ItemStockReturnDetailIdPK);
      _ShouldDeleteRow = true;
    }
    else
      _ShouldDeleteRow = false;
  }

  private void btnReceiveStockReturn_Click(object sender, EventArgs e)
  {
    if (this.m_ItemStockReturn == null)
      return;
    // One timestamp is used for both the modified and the received fields.
    DateTime currentDateTime = CUtility.GetCurrentDateTime();
    this.m_ItemStockReturn.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
    this.m_ItemStockReturn.ModifiedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
    this.m_ItemStockReturn.ModifiedDate = currentDateTime;
    // Receive moves the status to 5 and stamps the receiving user and time. On success the next
    // step, Approve, is enabled when the user holds its permission.
    this.m_ItemStockReturn.HeadOfficeStockRetrnStatusIdFK = (byte) 5;
    this.m_ItemStockReturn.HeadOfficeReceivedDate = new DateTime?(currentDateTime);
    this.m_ItemStockReturn.HeadOfficeReceivedBy = new int?(CClientContext.Current.LinkedPOS.CurrentUser.UserId);
    this.m_ItemStockReturn.HeadOfficeReceivedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
    enReturnCode stockReturnApprovalStatus = CClientContext.Current.LinkedPOS.SaveUpdateStockReturnFromBranchStatus(this.m_ItemStockReturn);
    if (stockReturnApprovalStatus == enReturnCode.Success)
    {
      this.btnReceiveStockReturn.Enabled = false;
      this.btnApproveStockReturn.Enabled = CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[2]
      {
        (ushort) 0,
        (ushort) 74
      }) == enReturnCode.Success;
    }
    else
    {
      // Looks up the message for the return code in the current language. When the map gives the
      // generic unknown-error text, the localized text named after the code is shown instead;
      // otherwise that text is used with the mapped message as fallback.
      string str = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, stockReturnApprovalStatus];
      if (string.Compare(str, "Unknown error occurred.", true) == 0)
      {
        Msg.Err(CLocale.GetTextByName(stockReturnApprovalStatus.ToString()), (IWin32Window) null);
      }
      else
      {
        string _Message = CLocale.GetTextByName(stockReturnApprovalStatus.ToString(), str);
        Msg.Err(_Message, (IWin32Window) null);
      }
    }
  }

  /// <summary>
  /// Sets status 3 with approval stamps and saves it through the same status call as Receive. On
  /// success it locks the dialog, raises OnReceiveDialog and closes.
  /// </summary>
  private void btnApproveStockReturn_Click(object sender, EventArgs e)
  {
    if (this.m_ItemStockReturn == null)
      return;
    DateTime currentDateTime = CUtility.GetCurrentDateTime();
    this.m_ItemStockReturn.ModifiedDate = currentDateTime;
    this.m_ItemStockReturn.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
    this.m_ItemStockReturn.ModifiedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
    this.m_ItemStockReturn.HeadOfficeStockRetrnStatusIdFK = (byte) 3;
    this.m_ItemStockReturn.HeadOfficeApprovedDate = new DateTime?(currentDateTime);
    this.m_ItemStockReturn.HeadOfficeApprovedBy = new int?(CClientContext.Current.LinkedPOS.CurrentUser.UserId);
    this.m_ItemStockReturn.HeadOfficeApprovedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
    enReturnCode stockReturnApprovalStatus = CClientContext.Current.LinkedPOS.SaveUpdateStockReturnFromBranchStatus(this.m_ItemStockReturn);
    if (stockReturnApprovalStatus == enReturnCode.Success)
    {
      this.btnReceiveStockReturn.Enabled = false;
      this.btnApproveStockReturn.Enabled = false;
      this.btnSaveStockReturn.Enabled = false;
      if (this.GridItemStockReturnDetails._Columns != null && this.GridItemStockReturnDetails._Columns.FirstOrDefault<CGridColumn>((Func<CGridColumn, bool>) (x => string.Compare(x.DataPropertyName, "StockReturned") == 0)) != null)
        this.GridItemStockReturnDetails._Columns.FirstOrDefault<CGridColumn>((Func<CGridColumn, bool>) (x => string.Compare(x.DataPropertyName, "StockReturned") == 0)).ReadOnly = true;
      if (this.OnReceiveDialog != null)
        this.OnReceiveDialog();
      this.Close();
    }
    else
    {
      // Same message choice as in Receive.
      string str = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, stockReturnApprovalStatus];
      if (string.Compare(str, "Unknown error occurred.", true) == 0)
      {
        Msg.Err(CLocale.GetTextByName(stockReturnApprovalStatus.ToString()), (IWin32Window) null);
      }
      else
      {
        string _Message = CLocale.GetTextByName(stockReturnApprovalStatus.ToString(), str);
        Msg.Err(_Message, (IWin32Window) null);
      }
    }
  }

  /// <summary>
  /// Rebuilds the return's detail list from the working set and the snapshot, then saves the whole
  /// return. On failure it returns silently and the dialog stays open.
  /// </summary>
  private void btnSaveStockReturn_Click(object sender, EventArgs e)
  {
    if (this.m_ItemStockReturn == null)
      return;
    this.m_ItemStockReturn.ReturnReferenceNumber = this.fldReferenceNumber._Value;
    // Working lines that are also in the snapshot are sent as Edit, and the others keep their
    // Action. Snapshot lines missing from the working set are then added as Delete. For example,
    // with A and B loaded and A and C in the working set, the list is A Edit, C Add, B Delete.
    this.m_ItemStockReturn.ItemStockReturnDetails.Clear();
    foreach (string key in this.ReturnItemStockDetails.Keys)
    {
      if (this.DbReturnItemStockDetails.ContainsKey(key))
        this.ReturnItemStockDetails[key].Action = enAction.Edit;
      this.m_ItemStockReturn.ItemStockReturnDetails.Add(this.ReturnItemStockDetails[key]);
    }
    // Counted before the Delete lines are appended, so deleted lines are not included; in the
    // example above this is 2.
    this.m_ItemStockReturn.ItemsCount = (Decimal) this.m_ItemStockReturn.ItemStockReturnDetails.Count;
    foreach (string key in this.DbReturnItemStockDetails.Keys)
    {
      if (!this.ReturnItemStockDetails.ContainsKey(key))
      {
        this.DbReturnItemStockDetails[key].Action = enAction.Delete;
        this.m_ItemStockReturn.ItemStockReturnDetails.Add(this.DbReturnItemStockDetails[key]);
      }
    }
    if (CClientContext.Current.LinkedPOS.SaveUpdateStockReturn(this.m_ItemStockReturn) != enReturnCode.Success)
      return;
    if (this.OnOKDialog != null)
      this.OnOKDialog();
    this.Close();
  }

  private void btnPrint_Click(object sender, EventArgs e)
  {
    // Writes an audit entry for the printed report before printing it.
    CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
    {
      AuditIdPK = Guid.NewGuid().ToString(),
      ActionDate = CDT.GetCurrentDateTime(),
      OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
      SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
      ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
      AuditEntity = "BACKOFFICE",
      Actions = "REPORT_PRINTED",
      Description = CLocale.GetTextByName("STOCK_RETURN", "Stock Return")
    });
    CReportManagerEx.PrintStockReturnReportEx(this.m_ItemStockReturn, (IWin32Window) this);
  }

  private void btnClose_Click(object sender, EventArgs e)
  {
    if (this.OnCancelDialog != null)
      this.OnCancelDialog();
    this.Close();
  }

  /// <summary>
  /// Disposes the container created in InitializeComponent.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing && this.components != null)
      this.components.Dispose();
    base.Dispose(disposing);
  }

  /// <summary>
  /// Builds the heading, the buttons row, the reference and office fields, the grid and the totals
  /// row. It leaves only the StockReturned grid column editable and wires the grid, Load and
  /// FormClosing handlers.
  /// </summary>
  private void InitializeComponent()
  {
    this.components = (IContainer) new Container();
    CGridColumn cgridColumn1 = new CGridColumn();
    CGridColumn cgridColumn2 = new CGridColumn();
    CGridColumn cgridColumn3 = new CGridColumn();
    CGridColumn cgridColumn4 = new CGridColumn();
    CGridColumn cgridColumn5 = new CGridColumn();
    CGridColumn cgridColumn6 = new CGridColumn();
    CGridColumn cgridColumn7 = new CGridColumn();
    CGridColumn cgridColumn8 = new CGridColumn();
    this.tblMain = new TableLayoutPanelEx(this.components);
    this.lblHeading = new Heading2();
    this.tblButtons = new TableLayoutPanelEx(this.components);
    this.btnReceiveStockReturn = new ButtonEx();
    this.btnSaveStockReturn = new ButtonEx();
    this.btnApproveStockReturn = new ButtonEx();
    this.btnClose = new ButtonEx();
    this.btnPrint = new ButtonEx();
    this.pnlClientArea = new PanelEx();
    this.tblClientArea = new TableLayoutPanelEx(this.components);
    this.tblControl = new TableLayoutPanelEx(this.components);
    this.pnlSupplier = new PanelEx();
    this.fldTransferFrom = new TextBoxField();
    this.pnlReferenceNumber = new PanelEx();
    this.fldReferenceNumber = new TextBoxField();
    this.pnlDGVPOItems = new PanelEx();
    this.GridItemStockReturnDetails = new GridViewSimple();
    this.tblSummary = new TableLayoutPanelEx(this.components);
    this.pnlTotal = new PanelEx();
    this.fldGrandTotal = new NumericField();
    this.pnlSubTotalWrapper = new PanelEx();
    this.fldSubTotal = new NumericField();
    this.pnlTaxOrVATWrapper = new PanelEx();
    this.fldVatOrTax = new NumericField();
    this.tblMain.SuspendLayout();
    this.tblButtons.SuspendLayout();
    this.pnlClientArea.SuspendLayout();
    this.tblClientArea.SuspendLayout();
    this.tblControl.SuspendLayout();
    this.pnlSupplier.SuspendLayout();
    this.pnlReferenceNumber.SuspendLayout();
    this.pnlDGVPOItems.SuspendLayout();
    this.tblSummary.SuspendLayout();
    this.pnlTotal.SuspendLayout();
    this.pnlSubTotalWrapper.SuspendLayout();
    this.pnlTaxOrVATWrapper.SuspendLayout();
    this.SuspendLayout();
    this.tblMain.BackColor = Color.White;
    this.tblMain.ColumnCount = 1;
    this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
    this.tblMain.Controls.Add((Control) this.lblHeading, 0, 0);
    this.tblMain.Controls.Add((Control) this.tblButtons, 0, 2);
    this.tblMain.Controls.Add((Control) this.pnlClientArea, 0, 1);
    this.tblMain.Dock = DockStyle.Fill;
    this.tblMain.Location = new Point(1, 24);
    this.tblMain.Margin = new Padding(0);
    this.tblMain.Name = "tblMain";
    this.tblMain.RowCount = 3;
    this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
    this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
    this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
    this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
    this.tblMain.Size = new Size(898, 575);
    this.tblMain.TabIndex = 1;
    this.lblHeading._ThemeEnabled = true;
    this.lblHeading.BackColor = Color.FromArgb(113, 186, 240);
    this.lblHeading.Dock = DockStyle.Fill;
    this.lblHeading.Font = new Font("Microsoft Sans Serif", 14.4375f);
    this.lblHeading.ForeColor = Color.FromArgb(247, 255, 255);
    this.lblHeading.Location = new Point(0, 0);
    this.lblHeading.Margin = new Padding(0);
    this.lblHeading.Name = "lblHeading";
    this.lblHeading.Size = new Size(898, 30);
    this.lblHeading.TabIndex = 0;
    this.lblHeading.Text = "STOCK_RETURN_DETAILS";
    this.lblHeading.TextAlign = ContentAlignment.MiddleCenter;
    this.tblButtons.ColumnCount = 8;
    this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
    this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 175f));
    this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 175f));
    this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
    this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125f));
    this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125f));
    this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125f));
    this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
    this.tblButtons.Controls.Add((Control) this.btnReceiveStockReturn, 1, 0);
    this.tblButtons.Controls.Add((Control) this.btnSaveStockReturn, 5, 0);
    this.tblButtons.Controls.Add((Control) this.btnApproveStockReturn, 2, 0);
    this.tblButtons.Controls.Add((Control) this.btnClose, 6, 0);
    this.tblButtons.Controls.Add((Control) this.btnPrint, 4, 0);
    this.tblButtons.Dock = DockStyle.Fill;
    this.tblButtons.Location = new Point(0, 535);
    this.tblButtons.Margin = new Padding(0);
    this.tblButtons.Name = "tblButtons";
    this.tblButtons.RowCount = 1;
    this.tblButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
    this.tblButtons.Size = new Size(898, 40);
    this.tblButtons.TabIndex = 1;
    this.btnReceiveStockReturn.BackColor = Color.Transparent;
    this.btnReceiveStockReturn.DisplayText = "";
    this.btnReceiveStockReturn.Dock = DockStyle.Fill;
    this.btnReceiveStockReturn.Font = new Font("Tahoma", 9.5f);
    this.btnReceiveStockReturn.Location = new Point(13, 3);
    this.btnReceiveStockReturn.Name = "btnReceiveStockReturn";
    this.btnReceiveStockReturn.Size = new Size(169, 34);
    this.btnReceiveStockReturn.TabIndex = 9;
    this.btnReceiveStockReturn.Text = "RECEIVE";
    this.btnReceiveStockReturn.UseVisualStyleBackColor = true;
    this.btnReceiveStockReturn.Click += new EventHandler(this.btnReceiveStockReturn_Click);
    this.btnSaveStockReturn.BackColor = Color.Transparent;
    this.btnSaveStockReturn.DisplayText = "";
    this.btnSaveStockReturn.Dock = DockStyle.Fill;
    this.btnSaveStockReturn.Font = new Font("Tahoma", 9.5f);
    this.btnSaveStockReturn.Location = new Point(641, 3);
    this.btnSaveStockReturn.Name = "btnSaveStockReturn";
    this.btnSaveStockReturn.Size = new Size(119, 34);
    this.btnSaveStockReturn.TabIndex = 8;
    this.btnSaveStockReturn.Text = "SAVE";
    this.btnSaveStockReturn.UseVisualStyleBackColor = true;
    this.btnSaveStockReturn.Click += new EventHandler(this.btnSaveStockReturn_Click);
    this.btnApproveStockReturn.BackColor = Color.Transparent;
    this.btnApproveStockReturn.DisplayText = "";
    this.btnApproveStockReturn.Dock = DockStyle.Fill;
    this.btnApproveStockReturn.Font = new Font("Tahoma", 9.5f);
    this.btnApproveStockReturn.Location = new Point(188, 3);
    this.btnApproveStockReturn.Name = "btnApproveStockReturn";
    this.btnApproveStockReturn.Size = new Size(169, 34);
    this.btnApproveStockReturn.TabIndex = 6;
    this.btnApproveStockReturn.Text = "APPROVE";
    this.btnApproveStockReturn.UseVisualStyleBackColor = true;
    this.btnApproveStockReturn.Click += new EventHandler(this.btnApproveStockReturn_Click);
    this.btnClose.BackColor = Color.Transparent;
    this.btnClose.DisplayText = "";
    this.btnClose.Dock = DockStyle.Fill;
    this.btnClose.Font = new Font("Tahoma", 9.5f);
    this.btnClose.Location = new Point(766, 3);
    this.btnClose.Name = "btnClose";
    this.btnClose.Size = new Size(119, 34);
    this.btnClose.TabIndex = 4;
    this.btnClose.Text = "CLOSE";
    this.btnClose.UseVisualStyleBackColor = true;
    this.btnClose.Click += new EventHandler(this.btnClose_Click);
    this.btnPrint.BackColor = Color.Transparent;
    this.btnPrint.DisplayText = "";
    this.btnPrint.Dock = DockStyle.Fill;
    this.btnPrint.Font = new Font("Tahoma", 9.5f);
    this.btnPrint.Location = new Point(516, 3);
    this.btnPrint.Name = "btnPrint";
    this.btnPrint.Size = new Size(119, 34);
    this.btnPrint.TabIndex = 7;
    this.btnPrint.Text = "PRINT";
    this.btnPrint.UseVisualStyleBackColor = true;
    this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
    this.pnlClientArea.Controls.Add((Control) this.tblClientArea);
    this.pnlClientArea.Dock = DockStyle.Fill;
    this.pnlClientArea.Location = new Point(3, 33);
    this.pnlClientArea.Name = "pnlClientArea";
    this.pnlClientArea.Padding = new Padding(0);
    this.pnlClientArea.Size = new Size(892, 499);
    this.pnlClientArea.TabIndex = 5;
    this.tblClientArea.ColumnCount = 1;
    this.tblClientArea.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
    this.tblClientArea.Controls.Add((Control) this.tblControl, 0, 0);
    this.tblClientArea.Controls.Add((Control) this.pnlDGVPOItems, 0, 1);
    this.tblClientArea.Controls.Add((Control) this.tblSummary, 0, 2);
    this.tblClientArea.Dock = DockStyle.Fill;
    this.tblClientArea.Location = new Point(3, 3);
    this.tblClientArea.Margin = new Padding(0);
    this.tblClientArea.Name = "tblClientArea";
    this.tblClientArea.RowCount = 3;
    this.tblClientArea.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
    this.tblClientArea.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
    this.tblClientArea.RowStyles.Add(new RowStyle(SizeType.Absolute, 52f));
    this.tblClientArea.Size = new Size(886, 493);
    this.tblClientArea.TabIndex = 0;
    this.tblControl.ColumnCount = 2;
    this.tblControl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
    this.tblControl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60f));
    this.tblControl.Controls.Add((Control) this.pnlSupplier, 1, 0);
    this.tblControl.Controls.Add((Control) this.pnlReferenceNumber, 0, 0);
    this.tblControl.Dock = DockStyle.Fill;
    this.tblControl.Location = new Point(0, 0);
    this.tblControl.Margin = new Padding(0);
    this.tblControl.Name = "tblControl";
    this.tblControl.RowCount = 1;
    this.tblControl.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
    this.tblControl.Size = new Size(886, 50);
    this.tblControl.TabIndex = 2;
    this.pnlSupplier.Controls.Add((Control) this.fldTransferFrom);
    this.pnlSupplier.Dock = DockStyle.Fill;
    this.pnlSupplier.Location = new Point(355, 1);
    this.pnlSupplier.Margin = new Padding(1);
    this.pnlSupplier.Name = "pnlSupplier";
    this.pnlSupplier.Padding = new Padding(1);
    this.pnlSupplier.Size = new Size(530, 48);
    this.pnlSupplier.TabIndex = 3;
    this.fldTransferFrom._AllowedCahracters = "";
    this.fldTransferFrom._BorderBottom = false;
    this.fldTransferFrom._LabelText = "TRANSFER_TO";
    this.fldTransferFrom._Mandatory = false;
    this.fldTransferFrom._NotAllowedCahracters = "";
    this.fldTransferFrom._ReadOnly = true;
    this.fldTransferFrom._Value = "";
    this.fldTransferFrom._ValueForeColor = SystemColors.ControlText;
    this.fldTransferFrom._ValueMaxLength = 50;
    this.fldTransferFrom._ValueMinLength = 0;
    this.fldTransferFrom._ValueType = enTextBoxContentType.AlphaNumeric;
    this.fldTransferFrom.AutoSizeMode = AutoSizeMode.GrowAndShrink;
    this.fldTransferFrom.Dock = DockStyle.Fill;
    this.fldTransferFrom.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
    this.fldTransferFrom.IsInputTranslateable = true;
    this.fldTransferFrom.Location = new Point(2, 2);
    this.fldTransferFrom.Margin = new Padding(0);
    this.fldTransferFrom.Name = "fldTransferFrom";
    this.fldTransferFrom.Size = new Size(526, 40);
    this.fldTransferFrom.TabIndex = 2;
    this.fldTransferFrom.TabStop = false;
    this.pnlReferenceNumber.Controls.Add((Control) this.fldReferenceNumber);
    this.pnlReferenceNumber.Dock = DockStyle.Fill;
    this.pnlReferenceNumber.Location = new Point(1, 1);
    this.pnlReferenceNumber.Margin = new Padding(1);
    this.pnlReferenceNumber.Name = "pnlReferenceNumber";
    this.pnlReferenceNumber.Padding = new Padding(2);
    this.pnlReferenceNumber.Size = new Size(352, 48);
    this.pnlReferenceNumber.TabIndex = 4;
    this.fldReferenceNumber._AllowedCahracters = "";
    this.fldReferenceNumber._BorderBottom = false;
    this.fldReferenceNumber._LabelText = "REFERENCE_NUMBER";
    this.fldReferenceNumber._Mandatory = false;
    this.fldReferenceNumber._NotAllowedCahracters = "";
    this.fldReferenceNumber._ReadOnly = false;
    this.fldReferenceNumber._Value = "";
    this.fldReferenceNumber._ValueForeColor = SystemColors.ControlText;
    this.fldReferenceNumber._ValueMaxLength = 50;
    this.fldReferenceNumber._ValueMinLength = 0;
    this.fldReferenceNumber._ValueType = enTextBoxContentType.AlphaNumeric;
    this.fldReferenceNumber.AutoSizeMode = AutoSizeMode.GrowAndShrink;
    this.fldReferenceNumber.Dock = DockStyle.Fill;
    this.fldReferenceNumber.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
    this.fldReferenceNumber.IsInputTranslateable = true;
    this.fldReferenceNumber.Location = new Point(3, 3);
    this.fldReferenceNumber.Margin = new Padding(0);
    this.fldReferenceNumber.Name = "fldReferenceNumber";
    this.fldReferenceNumber.Size = new Size(346, 40);
    this.fldReferenceNumber.TabIndex = 1;
    this.pnlDGVPOItems.Controls.Add((Control) this.GridItemStockReturnDetails);
    this.pnlDGVPOItems.Dock = DockStyle.Fill;
    this.pnlDGVPOItems.Location = new Point(1, 51);
    this.pnlDGVPOItems.Margin = new Padding(1);
    this.pnlDGVPOItems.Name = "pnlDGVPOItems";
    this.pnlDGVPOItems.Padding = new Padding(1);
    this.pnlDGVPOItems.Size = new Size(884, 389);
    this.pnlDGVPOItems.TabIndex = 3;
    this.GridItemStockReturnDetails._ActiveRow = (TenTec.Windows.iGridLib.iGRow) null;
    cgridColumn1._Increment = new Decimal(new int[4]
    {
      1,
      0,
      0,
      0
    });
    cgridColumn1._MaximumValue = new Decimal(new int[4]
    {
      int.MaxValue,
      0,
      0,
      0
    });
    cgridColumn1._MinimumValue = new Decimal(new int[4]);
    cgridColumn1.AllowFilter = true;
    cgridColumn1.AllowSorting = true;
    cgridColumn1.ContentAlign = HorizontalAlignment.Right;
    cgridColumn1.ContentType = enGridColumnContentType.Number;
    cgridColumn1.DataPropertyName = "SerialNumber";
    cgridColumn1.DisplayFormat = "0";
    cgridColumn1.DisplayName = "COL_SER_NO";
    cgridColumn1.DisplayOrder = 0;
    cgridColumn1.Expression = "";
    cgridColumn1.ReadOnly = true;
    cgridColumn1.Visible = true;
    cgridColumn1.Width = 70;
    cgridColumn1.WidthStyle = enColumnWidthStyle.Fixed;
    cgridColumn2._Increment = new Decimal(new int[4]
    {
      1,
      0,
      0,
      0
    });
    cgridColumn2._MaximumValue = new Decimal(new int[4]
    {
      int.MaxValue,
      0,
      0,
      0
    });
    cgridColumn2._MinimumValue = new Decimal(new int[4]);
    cgridColumn2.AllowFilter = true;
    cgridColumn2.AllowSorting = true;
    cgridColumn2.ContentAlign = HorizontalAlignment.Left;
    cgridColumn2.ContentType = enGridColumnContentType.Text;
    cgridColumn2.DataPropertyName = "ItemCode";
    cgridColumn2.DisplayFormat = "";
    cgridColumn2.DisplayName = "COL_CODE";
    cgridColumn2.DisplayOrder = 1;
    cgridColumn2.Expression = "";
    cgridColumn2.ReadOnly = true;
    cgridColumn2.Visible = true;
    cgridColumn2.Width = 125;
    cgridColumn2.WidthStyle = enColumnWidthStyle.Fixed;
    cgridColumn3._Increment = new Decimal(new int[4]
    {
      1,
      0,
      0,
      0
    });
    cgridColumn3._MaximumValue = new Decimal(new int[4]
    {
      int.MaxValue,
      0,
      0,
      0
    });
    cgridColumn3._MinimumValue = new Decimal(new int[4]);
    cgridColumn3.AllowFilter = true;
    cgridColumn3.AllowSorting = true;
    cgridColumn3.ContentAlign = HorizontalAlignment.Left;
    cgridColumn3.ContentType = enGridColumnContentType.Text;
    cgridColumn3.DataPropertyName = "ItemName";
    cgridColumn3.DisplayFormat = "";
    cgridColumn3.DisplayName = "COL_NAME";
    cgridColumn3.DisplayOrder = 2;
    cgridColumn3.Expression = "";
    cgridColumn3.ReadOnly = true;
    cgridColumn3.Visible = true;
    cgridColumn3.Width = 200;
    cgridColumn3.WidthStyle = enColumnWidthStyle.Fixed;
    cgridColumn4._DecimalPlaces = 2;
    cgridColumn4._Increment = new Decimal(new int[4]
    {
      5,
      0,
      0,
      131072
    });
    cgridColumn4._MaximumValue = new Decimal(new int[4]
    {
      int.MaxValue,
      0,
      0,
      0
    });
    cgridColumn4._MinimumValue = new Decimal(new int[4]);
    cgridColumn4.AllowFilter = true;
    cgridColumn4.AllowSorting = true;
    cgridColumn4.ContentAlign = HorizontalAlignment.Right;
    cgridColumn4.ContentType = enGridColumnContentType.Amount;
    cgridColumn4.DataPropertyName = "PriceNetPerUnit";
    cgridColumn4.DisplayFormat = "0.00";
    cgridColumn4.DisplayName = "UNIT_NET_PRICE";
    cgridColumn4.DisplayOrder = 3;
    cgridColumn4.Expression = "";
    cgridColumn4.ReadOnly = true;
    cgridColumn4.Visible = true;
    cgridColumn4.Width = 90;
    cgridColumn4.WidthStyle = enColumnWidthStyle.Fixed;
    cgridColumn5._AggregateType = enAggregateType.Sum;
    cgridColumn5._Increment = new Decimal(new int[4]
    {
      1,
      0,
      0,
      0
    });
    cgridColumn5._MaximumValue = new Decimal(new int[4]
    {
      int.MaxValue,
      0,
      0,
      0
    });
    cgridColumn5._MinimumValue = new Decimal(new int[4]);
    cgridColumn5.AllowFilter = true;
    cgridColumn5.AllowSorting = true;
    cgridColumn5.ContentAlign = HorizontalAlignment.Right;
    cgridColumn5.ContentType = enGridColumnContentType.Quantity;
    cgridColumn5.DataPropertyName = "StockReturned";
    cgridColumn5.DisplayFormat = "0";
    cgridColumn5.DisplayName = "COL_RETURN";
    cgridColumn5.DisplayOrder = 4;
    cgridColumn5.Expression = "";
    cgridColumn5.ReadOnly = false;
    cgridColumn5.Visible = true;
    cgridColumn5.Width = 90;
    cgridColumn5.WidthStyle = enColumnWidthStyle.Fixed;
    cgridColumn6._DecimalPlaces = 2;
    cgridColumn6._Increment = new Decimal(new int[4]
    {
      5,
      0,
      0,
      131072
    });
    cgridColumn6._MaximumValue = new Decimal(new int[4]
    {
      int.MaxValue,
      0,
      0,
      0
    });
    cgridColumn6._MinimumValue = new Decimal(new int[4]);
    cgridColumn6.AllowFilter = true;
    cgridColumn6.AllowSorting = true;
    cgridColumn6.ContentAlign = HorizontalAlignment.Right;
    cgridColumn6.ContentType = enGridColumnContentType.Amount;
    cgridColumn6.DataPropertyName = "ItemSubTotal";
    cgridColumn6.DisplayFormat = "0.00";
    cgridColumn6.DisplayName = "COL_SUB_TOTAL";
    cgridColumn6.DisplayOrder = 5;
    cgridColumn6.Expression = "";
    cgridColumn6.ReadOnly = true;
    cgridColumn6.Visible = true;
    cgridColumn6.Width = 100;
    cgridColumn6.WidthStyle = enColumnWidthStyle.Fixed;
    cgridColumn7._DecimalPlaces = 2;
    cgridColumn7._Increment = new Decimal(new int[4]
    {
      5,
      0,
      0,
      131072
    });
    cgridColumn7._MaximumValue = new Decimal(new int[4]
    {
      int.MaxValue,
      0,
      0,
      0
    });
    cgridColumn7._MinimumValue = new Decimal(new int[4]);
    cgridColumn7.AllowFilter = true;
    cgridColumn7.AllowSorting = true;
    cgridColumn7.ContentAlign = HorizontalAlignment.Right;
    cgridColumn7.ContentType = enGridColumnContentType.Amount;
    cgridColumn7.DataPropertyName = "ItemTotalTax";
    cgridColumn7.DisplayFormat = "0.00";
    cgridColumn7.DisplayName = "COL_TAX_VAT";
    cgridColumn7.DisplayOrder = 6;
    cgridColumn7.Expression = "";
    cgridColumn7.ReadOnly = true;
    cgridColumn7.Visible = true;
    cgridColumn7.Width = 80;
    cgridColumn7.WidthStyle = enColumnWidthStyle.Fixed;
    cgridColumn8._DecimalPlaces = 2;
    cgridColumn8._Increment = new Decimal(new int[4]
    {
      5,
      0,
      0,
      131072
    });
    cgridColumn8._MaximumValue = new Decimal(new int[4]
    {
      int.MaxValue,
      0,
      0,
      0
    });
    cgridColumn8._MinimumValue = new Decimal(new int[4]);
    cgridColumn8.AllowFilter = true;
    cgridColumn8.AllowSorting = true;
    cgridColumn8.ContentAlign = HorizontalAlignment.Right;
    cgridColumn8.ContentType = enGridColumnContentType.Amount;
    cgridColumn8.DataPropertyName = "ItemTotal";
    cgridColumn8.DisplayFormat = "0.00";
    cgridColumn8.DisplayName = "COL_ITEM_TOTAL";
    cgridColumn8.DisplayOrder = 7;
    cgridColumn8.Expression = "";
    cgridColumn8.ReadOnly = true;
    cgridColumn8.Visible = true;
    cgridColumn8.Width = 100;
    cgridColumn8.WidthStyle = enColumnWidthStyle.Fixed;
    this.GridItemStockReturnDetails._Columns = new CGridColumn[8]
    {
      cgridColumn1,
      cgridColumn2,
      cgridColumn3,
      cgridColumn4,
      cgridColumn5,
      cgridColumn6,
      cgridColumn7,
      cgridColumn8
    };
    this.GridItemStockReturnDetails._SelectedFilter = (CSelectedFilter) null;
    this.GridItemStockReturnDetails._ShowDeleteButton = false;
    this.GridItemStockReturnDetails._ShowEditButton = false;
    this.GridItemStockReturnDetails._ShowHeading = false;
    this.GridItemStockReturnDetails._ShowNewButton = false;
    this.GridItemStockReturnDetails._ShowOkButton = false;
    this.GridItemStockReturnDetails._ShowViewButton = false;
    this.GridItemStockReturnDetails._StatusText = "Status";
    this.GridItemStockReturnDetails.AutoSizeMode = AutoSizeMode.GrowAndShrink;
    this.GridItemStockReturnDetails.Dock = DockStyle.Fill;
    this.GridItemStockReturnDetails.IsActiveAcontrol = false;
    this.GridItemStockReturnDetails.Location = new Point(2, 2);
    this.GridItemStockReturnDetails.Margin = new Padding(0);
    this.GridItemStockReturnDetails.MinimumSize = new Size(177, 151);
    this.GridItemStockReturnDetails.Name = "GridItemStockReturnDetails";
    this.GridItemStockReturnDetails.Size = new Size(880, 385);
    this.GridItemStockReturnDetails.TabIndex = 4;
    this.GridItemStockReturnDetails._OnGridViewLoad += new GridViewLoad(this.GridItemStockReturnDetails__OnGridViewLoad);
    this.GridItemStockReturnDetails._OnGridViewFilter += new GridViewFilter(this.GridItemStockReturnDetails__OnGridViewFilter);
    this.GridItemStockReturnDetails._OnNewButtonClicked += new NewButtonClicked(this.GridItemStockReturnDetails__OnNewButtonClicked);
    this.GridItemStockReturnDetails._OnDeleteButtonClicked += new DeleteButtonClicked(this.GridItemStockReturnDetails__OnDeleteButtonClicked);
    this.GridItemStockReturnDetails._OnCellValueChangeCompleted += new CellValueChangeCompleted(this.GridItemStockReturnDetails__OnCellValueChangeCompleted);
    this.tblSummary.ColumnCount = 5;
    this.tblSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 275f));
    this.tblSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
    this.tblSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 175f));
    this.tblSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125f));
    this.tblSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 175f));
    this.tblSummary.Controls.Add((Control) this.pnlTotal, 4, 0);
    this.tblSummary.Controls.Add((Control) this.pnlSubTotalWrapper, 2, 0);
    this.tblSummary.Controls.Add((Control) this.pnlTaxOrVATWrapper, 3, 0);
    this.tblSummary.Dock = DockStyle.Fill;
    this.tblSummary.Location = new Point(0, 441);
    this.tblSummary.Margin = new Padding(0);
    this.tblSummary.Name = "tblSummary";
    this.tblSummary.RowCount = 1;
    this.tblSummary.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
    this.tblSummary.Size = new Size(886, 52);
    this.tblSummary.TabIndex = 2;
    this.pnlTotal.Controls.Add((Control) this.fldGrandTotal);
    this.pnlTotal.Dock = DockStyle.Fill;
    this.pnlTotal.Location = new Point(712, 1);
    this.pnlTotal.Margin = new Padding(1);
    this.pnlTotal.Name = "pnlTotal";
    this.pnlTotal.Size = new Size(173, 50);
    this.pnlTotal.TabIndex = 0;
    this.fldGrandTotal._DecimalPlaces = 2;
    this.fldGrandTotal._Increment = new Decimal(new int[4]
    {
      5,
      0,
      0,
      131072
    });
    this.fldGrandTotal._LabelText = "GRAND_TOTAL";
    this.fldGrandTotal._Mandatory = false;
    this.fldGrandTotal._MaximumValue = new Decimal(new int[4]
    {
      -1,
      -1,
      -1,
      0
    });
    this.fldGrandTotal._MinimumValue = new Decimal(new int[4]);
    this.fldGrandTotal._NumericContentType = enDecimalContentType.Default;
    this.fldGrandTotal._ReadOnly = true;
    this.fldGrandTotal._Value = new Decimal(new int[4]);
    this.fldGrandTotal._ValueForeColor = SystemColors.ControlText;
    this.fldGrandTotal.AutoSizeMode = AutoSizeMode.GrowAndShrink;
    this.fldGrandTotal.Dock = DockStyle.Fill;
    this.fldGrandTotal.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
    this.fldGrandTotal.Location = new Point(6, 6);
    this.fldGrandTotal.Margin = new Padding(0);
    this.fldGrandTotal.Name = "fldGrandTotal";
    this.fldGrandTotal.Size = new Size(161, 40);
    this.fldGrandTotal.TabIndex = 3;
    this.fldGrandTotal.TabStop = false;
    this.pnlSubTotalWrapper.Controls.Add((Control) this.fldSubTotal);
    this.pnlSubTotalWrapper.Location = new Point(412, 1);
    this.pnlSubTotalWrapper.Margin = new Padding(1);
    this.pnlSubTotalWrapper.Name = "pnlSubTotalWrapper";
    this.pnlSubTotalWrapper.Size = new Size(173, 50);
    this.pnlSubTotalWrapper.TabIndex = 8;
    this.fldSubTotal._DecimalPlaces = 2;
    this.fldSubTotal._Increment = new Decimal(new int[4]
    {
      5,
      0,
      0,
      131072
    });
    this.fldSubTotal._LabelText = "SUB_TOTAL";
    this.fldSubTotal._Mandatory = false;
    this.fldSubTotal._MaximumValue = new Decimal(new int[4]
    {
      -1,
      -1,
      -1,
      0
    });
    this.fldSubTotal._MinimumValue = new Decimal(new int[4]);
    this.fldSubTotal._NumericContentType = enDecimalContentType.Default;
    this.fldSubTotal._ReadOnly = true;
    this.fldSubTotal._Value = new Decimal(new int[4]);
    this.fldSubTotal._ValueForeColor = SystemColors.ControlText;
    this.fldSubTotal.AutoSizeMode = AutoSizeMode.GrowAndShrink;
    this.fldSubTotal.Dock = DockStyle.Fill;
    this.fldSubTotal.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
    this.fldSubTotal.Location = new Point(6, 6);
    this.fldSubTotal.Margin = new Padding(0);
    this.fldSubTotal.Name = "fldSubTotal";
    this.fldSubTotal.Size = new Size(161, 40);
    this.fldSubTotal.TabIndex = 9;
    this.fldSubTotal.TabStop = false;
    this.pnlTaxOrVATWrapper.Controls.Add((Control) this.fldVatOrTax);
    this.pnlTaxOrVATWrapper.Dock = DockStyle.Fill;
    this.pnlTaxOrVATWrapper.Location = new Point(587, 1);
    this.pnlTaxOrVATWrapper.Margin = new Padding(1);
    this.pnlTaxOrVATWrapper.Name = "pnlTaxOrVATWrapper";
    this.pnlTaxOrVATWrapper.Size = new Size(123, 50);
    this.pnlTaxOrVATWrapper.TabIndex = 9;
    this.fldVatOrTax._DecimalPlaces = 2;
    this.fldVatOrTax._Increment = new Decimal(new int[4]
    {
      5,
      0,
      0,
      131072
    });
    this.fldVatOrTax._LabelText = "TAX_VAT";
    this.fldVatOrTax._Mandatory = false;
    this.fldVatOrTax._MaximumValue = new Decimal(new int[4]
    {
      -1,
      -1,
      -1,
      0
    });
    this.fldVatOrTax._MinimumValue = new Decimal(new int[4]);
    this.fldVatOrTax._NumericContentType = enDecimalContentType.Default;
    this.fldVatOrTax._ReadOnly = true;
    this.fldVatOrTax._Value = new Decimal(new int[4]);
    this.fldVatOrTax._ValueForeColor = SystemColors.ControlText;
    this.fldVatOrTax.AutoSizeMode = AutoSizeMode.GrowAndShrink;
    this.fldVatOrTax.Dock = DockStyle.Fill;
    this.fldVatOrTax.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
    this.fldVatOrTax.Location = new Point(6, 6);
    this.fldVatOrTax.Margin = new Padding(0);
    this.fldVatOrTax.Name = "fldVatOrTax";
    this.fldVatOrTax.Size = new Size(111, 40);
    this.fldVatOrTax.TabIndex = 8;
    this.fldVatOrTax.TabStop = false;
    this.AutoScaleDimensions = new SizeF(6f, 13f);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.ClientSize = new Size(900, 600);
    this.Controls.Add((Control) this.tblMain);
    this.Icon = Resources.system_icon_16x16;
    this.Name = nameof (ItemStockReturnDialogEx);
    this.StartPosition = FormStartPosition.CenterScreen;
    this.Text = "STOCK_RETURN_DETAILS";
    this.FormClosing += new FormClosingEventHandler(this.ItemStockReturnDialogEx_FormClosing);
    this.Load += new EventHandler(this.ItemStockTransferDetailsDialog_Load);
    this.tblMain.ResumeLayout(false);
    this.tblButtons.ResumeLayout(false);
    this.pnlClientArea.ResumeLayout(false);
    this.tblClientArea.ResumeLayout(false);
    this.tblControl.ResumeLayout(false);
    this.pnlSupplier.ResumeLayout(false);
    this.pnlReferenceNumber.ResumeLayout(false);
    this.pnlDGVPOItems.ResumeLayout(false);
    this.tblSummary.ResumeLayout(false);
    this.pnlTotal.ResumeLayout(false);
    this.pnlSubTotalWrapper.ResumeLayout(false);
    this.pnlTaxOrVATWrapper.ResumeLayout(false);
    this.ResumeLayout(false);
  }
}
}
