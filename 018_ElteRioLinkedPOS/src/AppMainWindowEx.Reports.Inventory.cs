/*
 * Each menu handler builds one back-office report in a fixed sequence. It checks permissions,
 * where a check exists, and asks for an office and/or a date range. It then fetches a DataTable
 * inside a wait dialog, writes a "REPORT_PRINTED" audit entry, and shows a ReportDataWindow
 * preview whose print event passes the data on to a CReportManagerEx method. The audit entry is
 * written before the preview opens, so it is logged even if the user closes the preview without
 * printing. The branch inventory summary also reshapes the fetched rows into one row per
 * CommonCode and ItemColor, with one quantity column per distinct ItemSize.
 */
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElteRio.Common;
using System.Data;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.Common;
using ElteRio.Windows.Theme;

namespace ElteRio.LinkedPOS {
    public partial class AppMainWindowEx : ThemedForm {
        /// <summary>
        /// Restaurant item sales and returns for one chosen office. The office lookup comes first,
        /// then the report type and date range dialog.
        /// </summary>
        private void mnuReports_BRANCHES_RESTAURANT_SALES_ITEMS_SALES_ANDRETURNS_Click(object sender , EventArgs e) {

            // Any result other than SUCCESS for permission codes 0 and 100 shows the
            // not-authorized message and leaves before any dialog opens.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 100 }) != enReturnCode.SUCCESS) {
                // The MsgMap entry for the current language's ISO2 code and the return code is the
                // fallback text when CLocale has no text under the enum's name.
                Msg.Err(CLocale.GetTextByName(enReturnCode.YOU_ARE_NOT_AUTHORIZED_TO_ACCESS_THIS_PAGE.ToString() , MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.YOU_ARE_NOT_AUTHORIZED_TO_ACCESS_THIS_PAGE]) , null); return;
            }

            VMOrgOffices selectedOffice = null;

            // Cancelling the lookup ends the handler. The chosen office is read only after OK, and
            // the using block disposes the dialog.
            using(var oDlg = new OfficeLookupDialog()) {
                if(oDlg.ShowDialog(this) != DialogResult.OK)
                    return;
                selectedOffice = oDlg._SelectedOffice;
            }

            // These defaults (report type, and today from start of day to end of day) are always
            // replaced when the dialog returns OK, and cancel returns, so they never reach the
            // fetch.
            var reportType = enItemSalesReportType.BILLELEMENTALSSALESITEMS;
            DateTime fromDate = CTypeHelper.ToStartOfDay( CDT.GetCurrentDateTime() ).Value;
            DateTime toDate = CTypeHelper.ToEndOfDay( CDT.GetCurrentDateTime() ).Value;

            using ( ItemSalesReportDialog dlg = new ItemSalesReportDialog() ) {
                if ( dlg.ShowDialog( this ) != DialogResult.OK )
                    return;
                reportType = dlg.ItemSalesReportType;
                fromDate = dlg.FromDate;
                toDate = dlg.ToDate;
            }

            DataTable _dtRestuItemsSalesAndReturnsReportData = null;

            // The fetch runs inside the wait dialog. Its result comes back through the ref
            // argument into the captured local, which is read after ShowWaitDialog returns.
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data...") , CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait...") , () => {
                // The single office id is wrapped in a list. The dialog's report type and dates go
                // through unchanged.
                CClientContext.Current.LinkedPOS.RestuItemsSalesAndReturnsReportData(new List<int>() { selectedOffice.OfficeIdPK } , fromDate , toDate
                    , null , reportType , null
                    , ref _dtRestuItemsSalesAndReturnsReportData);
            });

            string description = "";

            // The audit description is the clicked menu item's text, or empty when the sender is
            // not a ToolStripMenuItem. In that case it starts with " - (".
            var o = sender as ToolStripMenuItem;
            if ( o != null ) description = o.Text;
            // Each audit entry gets a new GUID key and records the current user's office, sales
            // desk and login. Both dates are formatted with CLocale.DateFormat, for example "Sales
            // - (01/02/2024 TO 05/02/2024)" under a dd/MM/yyyy format.
            CClientContext.Current.LinkedPOS.AddAuditEntry( new VMAuditEntry() {
                AuditIdPK = Guid.NewGuid().ToString() ,
                ActionDate = CDT.GetCurrentDateTime() ,
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice ,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk ,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId ,
                AuditEntity = "BACKOFFICE" ,
                Actions = "REPORT_PRINTED" ,
                Description = $"{description} - ({fromDate.ToString( CLocale.DateFormat )} TO {toDate.ToString(CLocale.DateFormat)})" ,
            } );

            // HideColumns names the id, classification and pricing columns that the preview does
            // not show.
            using ( ReportDataWindow _dlg = new ReportDataWindow() {
                ReportTitle = CLocale.GetTextByName( "RESTAURANT_ITEMS_SALES_AND_RETURNS" , "Restaurant Items Sales And Sale Returns" ) ,
                ReportData = _dtRestuItemsSalesAndReturnsReportData ,
                HideColumns = new[] { "OrderType" , "CategoryIdFK" , "SubCategoryIdFK" , "BrandIdFK" , "StatusIdFK" , "ManufacturerIdFK" , "UnitOfMeasureIdFK" , "ItemType" , "PriceInclusiveTaxes" , "SaleOrderIdPK" , "SaleOrderItemIdPK" , "ItemIdFK" },
            } ) {
                // The print handler receives the data from the preview window and reuses the
                // captured fromDate and toDate for the printed report.
                _dlg.OnPrintReportData += new PrintReportData( (_ReportData) => {
                    CReportManagerEx.RestuItemsSalesAndReturnsReport( fromDate , toDate , _ReportData , CClientGlobal.MainWindowInstance );
                } );
                _dlg.ShowDialog( this );
            }

        }

        /// <summary>
        /// Branch sales summary, with permission codes 0 or 26. There is no office lookup; the
        /// order type and dates come from one dialog, and the filters are built from them.
        /// </summary>
        private void mnuReports_BRANCHES_SALES_SUMMARY_Click(object sender , EventArgs e) {
            if(CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 26 }) != enReturnCode.SUCCESS) {
                Msg.Err(CLocale.GetTextByName(enReturnCode.YOU_ARE_NOT_AUTHORIZED_TO_ACCESS_THIS_PAGE.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.YOU_ARE_NOT_AUTHORIZED_TO_ACCESS_THIS_PAGE]), null); return;
            }
            // -1 means no order type was chosen, and it stays -1 unless the dialog supplies one.
            int _OrderType = -1;
            DateTime fromDate = CTypeHelper.ToStartOfDay(CDT.GetCurrentDateTime()).Value;
            DateTime toDate = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;

            using(SalePurchaseOrdersReportDialog dlg = new SalePurchaseOrdersReportDialog()) {
                if(dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                _OrderType = dlg.OrderType;
                fromDate = dlg.FromDate;
                toDate = dlg.ToDate;
                List<CFilter> filtersList = new List<CFilter>();
                // CreatedDate uses a Between filter whose two values are added in order: first
                // fromDate, then toDate.
                var fltr = new CFilter() { CLRDataType = typeof(DateTime).ToString() , ColumnName = "CreatedDate" , ContentType = enGridColumnContentType.DateTime , Operator = "Between" };
                fltr.Values.Add(fromDate);
                fltr.Values.Add(toDate);
                filtersList.Add(fltr);
                // An OrderTypeIdFK EqualTo filter is added only when the dialog returned a type
                // other than -1. Its value is sent as text, for example "3".
                if(_OrderType != -1) {
                    fltr = new CFilter() { CLRDataType = typeof(int).ToString() , ColumnName = "OrderTypeIdFK" , ContentType = enGridColumnContentType.Number , Operator = "EqualTo" };
                    fltr.Values.Add(_OrderType.ToString());
                    filtersList.Add(fltr);
                }
                // The fetch, audit and report all run inside the using block, so the order dialog
                // is disposed only after the report call returns.
                DataTable _dtSaleAndReturnSummaryData = null;
                WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."), CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."), () => {
                    // The filter list is converted with Transform before it is sent to
                    // GetBranchSaleOrdersSummary.
                    CClientContext.Current.LinkedPOS.GetBranchSaleOrdersSummary(filtersList.Transform(), ref _dtSaleAndReturnSummaryData);
                });

                var _Description = "";
                var o = sender as ToolStripMenuItem;
                if ( o != null ) _Description = o.Text;
                CClientContext.Current.LinkedPOS.AddAuditEntry( new VMAuditEntry() {
                    AuditIdPK = Guid.NewGuid().ToString() ,
                    ActionDate = CDT.GetCurrentDateTime() ,
                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice ,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk ,
                    ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId ,
                    AuditEntity = "BACKOFFICE" ,
                    Actions = "REPORT_PRINTED" ,
                    Description = $"{_Description} - ({fromDate.ToString( CLocale.DateFormat )} TO {toDate.ToString(CLocale.DateFormat)})"
                } );
                // This report has no preview window; the fetched table goes straight to
                // BranchSalesSummaryReport with the chosen dates.
                CReportManagerEx.BranchSalesSummaryReport( fromDate , toDate , _dtSaleAndReturnSummaryData , CClientGlobal.MainWindowInstance );

            }
        }

        /// <summary>
        /// Detailed inventory for one chosen office, guarded by permission codes 0 or 26. The
        /// office name is used in place of dates in both the audit text and the window title.
        /// </summary>
        private void mnuReports_BRANCHES_INVENTORY_INVENTORY_Click(object sender , EventArgs e) {
            if(CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 26 }) != enReturnCode.SUCCESS) {
                Msg.Err(CLocale.GetTextByName(enReturnCode.YOU_ARE_NOT_AUTHORIZED_TO_ACCESS_THIS_PAGE.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.YOU_ARE_NOT_AUTHORIZED_TO_ACCESS_THIS_PAGE]), null); return;
            }
            VMOrgOffices selectedOffice = null;

            using(var oDlg = new OfficeLookupDialog()) {
                if(oDlg.ShowDialog(this) != DialogResult.OK)
                    return;
                selectedOffice = oDlg._SelectedOffice;
            }

            DataTable _dtBranchInventoryData = null;
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA","Fetching data...")
                , CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT","Fetching data. Please wait...")
                , () => {
                    // The chosen office id is passed twice, once as a one-element list and once as
                    // its own argument. The summary handler makes the same call.
                    CClientContext.Current.LinkedPOS.GetBranchInventorySummaryData(new List<int>() { selectedOffice.OfficeIdPK }, selectedOffice.OfficeIdPK
                        , null
                        , ref _dtBranchInventoryData
                    );
                });
            string _Description = "";
            var o = sender as ToolStripMenuItem;
            if (o != null) _Description = o.Text;
            // The audit description here ends with the office name, for example "Inventory - Main
            // Branch", instead of a date range.
            CClientContext.Current.LinkedPOS.AddAuditEntry( new VMAuditEntry() {
                AuditIdPK = Guid.NewGuid().ToString() ,
                ActionDate = CDT.GetCurrentDateTime() ,
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice ,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk ,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId ,
                AuditEntity = "BACKOFFICE" ,
                Actions = "REPORT_PRINTED" ,
                Description = $"{_Description} - {selectedOffice.OfficeName}",
            } );

            // The title is the office name followed by the localized "Inventory" text.
            using (ReportDataWindow _dlg = new ReportDataWindow() { ReportTitle = selectedOffice.OfficeName + " - " + CLocale.GetTextByName("INVENTORY", "Inventory"), ReportData = _dtBranchInventoryData }) {
                _dlg.OnPrintReportData += new PrintReportData( ( _ReportData) => {
                    CReportManagerEx.BranchInventoryReport(_ReportData, selectedOffice.OfficeName, CClientGlobal.MainWindowInstance );
                });
                _dlg.ShowDialog( this );
            }
        }

        /// <summary>
        /// Inventory summary for one office: the same fetch as the detailed report, regrouped so
        /// that each item and colour pair becomes one row with quantities spread across size
        /// columns.
        /// </summary>
        private void mnuReports_BRANCHES_INVENTORY_SUMMARY_Click(object sender , EventArgs e) {
            // Declared at method scope because the print handler below passes it to
            // BranchItemsStockReportEx as the report description.
            string _Description = "";
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 26 }) != enReturnCode.SUCCESS) {
                Msg.Err(CLocale.GetTextByName(enReturnCode.YOU_ARE_NOT_AUTHORIZED_TO_ACCESS_THIS_PAGE.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.YOU_ARE_NOT_AUTHORIZED_TO_ACCESS_THIS_PAGE]), null); return;
            }
            VMOrgOffices selectedOffice = null;

            using(var oDlg = new OfficeLookupDialog()) {
                if(oDlg.ShowDialog(this) != DialogResult.OK)
                    return;
                selectedOffice = oDlg._SelectedOffice;
            }
            DataTable _dtBranchInventoryData = null;
            WaitDialog.ShowWaitDialog( CLocale.GetTextByName( "INFO_FETCHING_DATA" , "Fetching data..." )
                , CLocale.GetTextByName( "INFO_FETCHING_DATA_PLEASE_WAIT" , "Fetching data. Please wait..." )
                , () => {
                    // The fetched table must contain CommonCode, ItemColor, ItemSize, ItemCode,
                    // StockAvailable and SellingPricePerUnit columns, which the reshaping below
                    // reads or removes.
                    CClientContext.Current.LinkedPOS.GetBranchInventorySummaryData( new List<int>() { selectedOffice.OfficeIdPK } , selectedOffice.OfficeIdPK
                        , null
                        , ref _dtBranchInventoryData
                    );
                } );
            var o = sender as ToolStripMenuItem;
            if ( o != null ) _Description = o.Text;
            CClientContext.Current.LinkedPOS.AddAuditEntry( new VMAuditEntry() {
                AuditIdPK = Guid.NewGuid().ToString() ,
                ActionDate = CDT.GetCurrentDateTime() ,
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice ,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk ,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId ,
                AuditEntity = "BACKOFFICE" ,
                Actions = "REPORT_PRINTED" ,
                Description = $"{_Description} - {selectedOffice.OfficeName}" ,
            } );
            // If the fetch leaves the table null, this empty table with no columns is what the
            // preview shows.
            var dtBranchInvSummaryReportData = new DataTable();
            if (_dtBranchInventoryData != null) {
                // Clone copies only the schema, not the rows. ItemCode and ItemSize are dropped
                // because sizes become columns, and SerNo is moved to the first position.
                dtBranchInvSummaryReportData = _dtBranchInventoryData.Clone();
                dtBranchInvSummaryReportData.Columns.Remove("ItemCode");
                dtBranchInvSummaryReportData.Columns.Remove("ItemSize");
                dtBranchInvSummaryReportData.Columns.Add("SerNo", typeof(int)).SetOrdinal(0);
                // ToTable with distinct set to true keeps one row per ItemSize value. Each value
                // becomes a decimal column, appended after the copied columns.
                DataView view = new DataView(_dtBranchInventoryData);
                DataTable distinctValues = view.ToTable(true, "ItemSize");
                if (distinctValues?.Rows.Count > 0) {
                    string sizeName = "";
                    // Comparing keys while ignoring case means sizes such as "XL" and "xl" yield a
                    // single column, and the first spelling seen names it.
                    Dictionary<string, int> itemSizeWithDecimalQtyDigits = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                    foreach (DataRow dataRow in distinctValues.Rows) {
                        // Null, DBNull, empty and blank sizes all map to ".", so items without a
                        // size share one "." column.
                        sizeName = Convert.ToString(dataRow[0]) ?? ".";
                        if (String.IsNullOrWhiteSpace(sizeName)) sizeName = ".";
                        if (itemSizeWithDecimalQtyDigits.ContainsKey(sizeName)) continue;
                        dtBranchInvSummaryReportData.Columns.Add(sizeName, typeof(decimal));
                        itemSizeWithDecimalQtyDigits.Add(sizeName, CLocale.DigitsAfterDecimalInQuantity);
                    }
                }
                // The totals go after every size column, giving the order SerNo, copied columns,
                // sizes, TotalQuantity, ItemTotal.
                dtBranchInvSummaryReportData.Columns.Add("TotalQuantity", typeof(decimal));
                dtBranchInvSummaryReportData.Columns.Add("ItemTotal", typeof(decimal));

                string _CommonCode = "";
                string _ItemSize = "";
                string _ItemColor = "";
                decimal _itemQty = 0, _itemAvgRate = 0, _itemQTYPrevValue = 0, _itemAvgRatePrevValue = 0;
                DataRow dr = null;
                // Maps each group key to its output row, so later source rows for the same item
                // and colour add into that row.
                Dictionary<string, DataRow> dictCommCodeVsDr = new Dictionary<string, DataRow>();

                foreach (DataRow dtr in _dtBranchInventoryData.Rows) {
                    // The group key is CommonCode, then "_", then ItemColor, with null values
                    // taken as empty; for example "TS01" in "Red" gives "TS01_Red", and "TS01"
                    // with no colour gives "TS01_".
                    _CommonCode = dtr["CommonCode"] as string ?? "";
                    // This uses the same "." fallback as the column step, so a blank size writes
                    // into the "." column created above.
                    _ItemSize = dtr["ItemSize"] as string ?? ".";
                    _ItemColor = dtr["ItemColor"] as string ?? "";
                    if (String.IsNullOrWhiteSpace(_ItemSize)) _ItemSize = ".";
                    _CommonCode += "_" + _ItemColor;

                    // The first source row of a group creates the output row and copies its shared
                    // fields with CValueIjector. SerNo is the row count just after adding, so it
                    // is 1-based in order of first appearance.
                    if ( !dictCommCodeVsDr.ContainsKey( _CommonCode ) ) {
                        dtBranchInvSummaryReportData.Rows.Add( dr = dtBranchInvSummaryReportData.NewRow() );
                        CValueIjector.InjectFrom(dr, dtr);
                        dictCommCodeVsDr.Add( _CommonCode , dr );
                        dr["SerNo"] = dtBranchInvSummaryReportData.Rows.Count;
                    }
                    // Non-numeric or missing stock and price values count as 0.
                    _itemQty = CTypeHelper.ToDecimal(dtr["StockAvailable"], 0).Value;
                    _itemAvgRate = CTypeHelper.ToDecimal( dtr["SellingPricePerUnit"] , 0 ).Value;
                    // The row's stock goes into the cell named after its size, for example 3 under
                    // "M".
                    dictCommCodeVsDr[_CommonCode][_ItemSize] = _itemQty;
                    // The first time a group's totals are read they are DBNull, which ToDecimal
                    // turns into 0 before the new amount is added.
                    _itemQTYPrevValue = CTypeHelper.ToDecimal(dictCommCodeVsDr[_CommonCode]["TotalQuantity"], 0).Value;
                    dictCommCodeVsDr[_CommonCode]["TotalQuantity"] = _itemQTYPrevValue + _itemQty;
                    _itemAvgRatePrevValue = CTypeHelper.ToDecimal( dictCommCodeVsDr[_CommonCode]["ItemTotal"], 0 ).Value;
                    // ItemTotal adds price times quantity; for example S with 3 at 10.00 and M
                    // with 2 at 12.00 give TotalQuantity 5 and ItemTotal 30.00 + 24.00 = 54.00.
                    dictCommCodeVsDr[_CommonCode]["ItemTotal"] = _itemAvgRatePrevValue + (_itemAvgRate * _itemQty);
                }
                // AcceptChanges marks every built row as unchanged before the table is handed to
                // the preview.
                dtBranchInvSummaryReportData.AcceptChanges();
            }
            using (ReportDataWindow _dlg = new ReportDataWindow() { ReportTitle = selectedOffice.OfficeName + " - " + CLocale.GetTextByName("INVENTORY", "Inventory"), ReportData = dtBranchInvSummaryReportData }) {
                _dlg.OnPrintReportData += new PrintReportData((_ReportData) => {
                    // The 0 is passed unchanged to BranchItemsStockReportEx, together with the
                    // menu text captured as _Description.
                    CReportManagerEx.BranchItemsStockReportEx( _Description, _ReportData, CClientGlobal.MainWindowInstance, 0);
                });
                _dlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// Items list for the offices returned by GetSelectedOffices. There is no permission check
        /// or dialog, and the audit description is only the menu text.
        /// </summary>
        private void mnuReports_ItemsReports_ItemListReports_Click(object sender , EventArgs e) {
            DataTable _itemsListReportData = null;
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."), CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."), () => {
                // GetSelectedOffices is called on the wait dialog's action, so the office list is
                // built when the fetch runs.
                CClientContext.Current.LinkedPOS.GetItemsListReportData(GetSelectedOffices(), null, ref _itemsListReportData);
            });
            var description = "";
            var o = sender as ToolStripMenuItem;
            if (o != null) description = o.Text;
            CClientContext.Current.LinkedPOS.AddAuditEntry( new VMAuditEntry() {
                AuditIdPK = Guid.NewGuid().ToString() ,
                ActionDate = CDT.GetCurrentDateTime() ,
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice ,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk ,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId ,
                AuditEntity = "BACKOFFICE" ,
                Actions = "REPORT_PRINTED" ,
                Description = description
            } );

            using (ReportDataWindow _dlg = new ReportDataWindow() { ReportTitle = CLocale.GetTextByName( "ITEMS_LIST","Items List" ), ReportData = _itemsListReportData }) {
                _dlg.OnPrintReportData += new PrintReportData((_ReportData) => {
                    CReportManagerEx.ItemsListReport(_ReportData, CClientGlobal.MainWindowInstance);
                });
                _dlg.ShowDialog(this);
            }
        }
        /// <summary>
        /// Non-stock items list. It follows the items list flow, but its window title uses the
        /// PRODUCTS_LIST text key.
        /// </summary>
        private void mnuReports_ItemsReports_ItemNonStockListReports_Click(object sender , EventArgs e) {
            DataTable _itemsListReportData = null;
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."), CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."), () => {
                CClientContext.Current.LinkedPOS.GetItemsNonStockListReportData(GetSelectedOffices(), null, ref _itemsListReportData);
            });
            var description = "";
            var o = sender as ToolStripMenuItem;
            if (o != null) description = o.Text;
            CClientContext.Current.LinkedPOS.AddAuditEntry( new VMAuditEntry() {
                AuditIdPK = Guid.NewGuid().ToString() ,
                ActionDate = CDT.GetCurrentDateTime() ,
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice ,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk ,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId ,
                AuditEntity = "BACKOFFICE" ,
                Actions = "REPORT_PRINTED" ,
                Description = description
            } );

            // The printed output comes from ItemsNonStockListReport, even though the window title
            // says "Products List".
            using (ReportDataWindow _dlg = new ReportDataWindow() { ReportTitle = CLocale.GetTextByName("PRODUCTS_LIST", "Products List"), ReportData = _itemsListReportData }) {
                _dlg.OnPrintReportData += new PrintReportData((_ReportData) => {
                    CReportManagerEx.ItemsNonStockListReport(_ReportData, CClientGlobal.MainWindowInstance);
                });
                _dlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// Products list for the selected offices. It follows the same fetch, audit and preview
        /// flow, with no permission check and no dialog.
        /// </summary>
        private void mnuReports_ItemsReports_ProductListReports_Click(object sender , EventArgs e) {
            DataTable _itemsListReportData = null;
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."), CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."), () => {
                CClientContext.Current.LinkedPOS.GetProductsListReportData(GetSelectedOffices(), null, ref _itemsListReportData);
            });
            var description = "";
            var o = sender as ToolStripMenuItem;
            if(o != null) description = o.Text;
            CClientContext.Current.LinkedPOS.AddAuditEntry( new VMAuditEntry() {
                AuditIdPK = Guid.NewGuid().ToString() ,
                ActionDate = CDT.GetCurrentDateTime() ,
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice ,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk ,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId ,
                AuditEntity = "BACKOFFICE" ,
                Actions = "REPORT_PRINTED" ,
                Description = description
            } );

            // This shares its title key with the non-stock list; only the fetch and the print call
            // differ.
            using(ReportDataWindow _dlg = new ReportDataWindow() { ReportTitle = CLocale.GetTextByName("PRODUCTS_LIST", "Products List"), ReportData = _itemsListReportData }) {
                _dlg.OnPrintReportData += new PrintReportData((_ReportData) => {
                    CReportManagerEx.ProductsListReport(_ReportData, CClientGlobal.MainWindowInstance);
                });
                _dlg.ShowDialog(this);
            }
        }
    }
}
