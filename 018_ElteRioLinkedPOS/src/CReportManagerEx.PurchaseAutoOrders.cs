/*
 * Builds and outputs two FastReport documents for automatic purchase ordering: one listing the
 * item lines of a single order, and one listing supplier order schedules from a table. Both
 * methods follow the same path. They return at once when the ReportsPrintOrPreview setting equals
 * "None" in any letter case. Otherwise they wrap the data in a DataSet, load an .frx template from
 * the Reports folder under the current directory, register the data and enable the dictionary's
 * data sources. Then they apply the shared header options, fill localized label parameters and
 * pass the report to PrintOrPreviewReport. The single-order method also writes the supplier
 * account and a composed address back onto the order object it is given.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using ElteRio.Common;
using FastReport;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using FastReport.Barcode;

namespace ElteRio.LinkedPOS
{
    public partial class CReportManagerEx
    {
        /// <summary>
        /// Prints or previews one auto order. The caller's object is changed: SupplierAccount may
        /// be looked up and SupplierAddress is rebuilt whenever an account is present.
        /// </summary>
        public static void PrintPurchaseAutoOrder(VMPurchaseAutoOrders _PurchaseAutoOrder, IWin32Window _Owner = null)
        {
            // The comparison ignores case, so "none" or "NONE" also skip all work, including the
            // supplier lookup and address changes below.
            if (String.Compare(ElteRio.LinkedPOS.CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
                return;

            //Conver OrderItems List to DataTable
            DataTable dt = _PurchaseAutoOrder.OrderItems.ToDataTable(true);
            // RegisterData exposes each table under its TableName, so the template's bindings
            // depend on this exact name.
            dt.TableName = "OrderItemsList";
            DataSet dsPurchaseAutoOrder = new DataSet();
            dsPurchaseAutoOrder.Tables.Add(dt);
            // Marks every row as unchanged before the DataSet is handed to the report.
            dsPurchaseAutoOrder.AcceptChanges();

            // The using block disposes the report after PrintOrPreviewReport returns, so output
            // must finish inside this block.
            using (var rptPurchaseAutoOrder = new FastReport.Report())
            {
                rptPurchaseAutoOrder.Load(".\\Reports\\PurchaseAutoOrder.frx");
                rptPurchaseAutoOrder.RegisterData(dsPurchaseAutoOrder);

                // Switches on every data source in the template's dictionary, so the registered
                // table can be used by the report bands.
                foreach (FastReport.Data.DataSourceBase dataSource in rptPurchaseAutoOrder.Dictionary.DataSources)
                {
                    dataSource.Enabled = true;
                }

                SetReportHeaderOptions(rptPurchaseAutoOrder);

                // Loads the account only when it is missing and an ID is known. If GetAccount
                // leaves _Account null, the next block is skipped and SupplierAddress keeps
                // whatever value it already had.
                if (_PurchaseAutoOrder.SupplierAccount == null && !string.IsNullOrWhiteSpace(_PurchaseAutoOrder.SupplierAccountIdPK))
                {
                    VMAccounts _Account = null;
                    CClientContext.Current.LinkedPOS.GetAccount(_PurchaseAutoOrder.SupplierAccountIdPK, ref _Account);
                    _PurchaseAutoOrder.SupplierAccount = _Account;
                }

                if (_PurchaseAutoOrder.SupplierAccount != null)
                {
                    // Starts from PostalAddress and appends City, StateOrProvince and CountryName
                    // with plain commas, skipping blank parts. For example, "12 Main St", "Lyon",
                    // blank, "France" gives "12 Main St,Lyon,France".
                    _PurchaseAutoOrder.SupplierAddress = _PurchaseAutoOrder.SupplierAccount.PostalAddress ?? "";
                    if (!string.IsNullOrWhiteSpace(_PurchaseAutoOrder.SupplierAccount.City))
                        _PurchaseAutoOrder.SupplierAddress += "," + _PurchaseAutoOrder.SupplierAccount.City;
                    if (!string.IsNullOrWhiteSpace(_PurchaseAutoOrder.SupplierAccount.StateOrProvince))
                        _PurchaseAutoOrder.SupplierAddress += "," + _PurchaseAutoOrder.SupplierAccount.StateOrProvince;
                    if (!string.IsNullOrWhiteSpace(_PurchaseAutoOrder.SupplierAccount.CountryName))
                        _PurchaseAutoOrder.SupplierAddress += "," + _PurchaseAutoOrder.SupplierAccount.CountryName;
                }

                // The same caption serves as the printed heading and as the caption passed to
                // PrintOrPreviewReport.
                string ReportCaption = CLocale.GetTextByName("AUTO_ORDER", "Auto Order");
                rptPurchaseAutoOrder.SetParameterValue("lblHeading", ReportCaption);

                rptPurchaseAutoOrder.SetParameterValue("lblSupplier", CLocale.GetTextByName("SUPPLIER_NAME", "Supplier Name"));
                // With a blank address, only the name is shown. Otherwise the name and address are
                // joined with ", ", a comma and a space, unlike the bare commas inside the address
                // itself.
                if (string.IsNullOrWhiteSpace(_PurchaseAutoOrder.SupplierAddress))
                {
                    rptPurchaseAutoOrder.SetParameterValue("valSupplier", _PurchaseAutoOrder.SupplierAccountName);
                }
                else
                {
                    rptPurchaseAutoOrder.SetParameterValue("valSupplier", _PurchaseAutoOrder.SupplierAccountName + ", " + _PurchaseAutoOrder.SupplierAddress);
                }

                rptPurchaseAutoOrder.SetParameterValue("lblOrderDay", CLocale.GetTextByName("ORDER_DAY", "Order Day"));
                rptPurchaseAutoOrder.SetParameterValue("valOrderDay", _PurchaseAutoOrder.OrderSchedule);

                rptPurchaseAutoOrder.SetParameterValue("lblDeliveryTime", CLocale.GetTextByName("LEAD_TIME", "Lead Time"));
                rptPurchaseAutoOrder.SetParameterValue("valDeliveryTime", _PurchaseAutoOrder.LeadTime);

                rptPurchaseAutoOrder.SetParameterValue("lblPeriodToCover", CLocale.GetTextByName("PERIOD_TO_COVER", "Period to Cover"));
                rptPurchaseAutoOrder.SetParameterValue("valPeriodToCover", _PurchaseAutoOrder.PeriodToCover);

                // Column header labels for the item table. Each one passes a locale key and
                // English text to CLocale.GetTextByName. The keys follow mixed styles, such as
                // "hdrItemCode" and "BARCODE", so any lookup must use these exact strings.
                rptPurchaseAutoOrder.SetParameterValue("hdrBarcode", CLocale.GetTextByName("BARCODE", "Barcode"));
                rptPurchaseAutoOrder.SetParameterValue("hdrItemCode", CLocale.GetTextByName("hdrItemCode", "Item Code"));
                rptPurchaseAutoOrder.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                rptPurchaseAutoOrder.SetParameterValue("hdrDepartment", CLocale.GetTextByName("DEPARTMENT", "Department"));
                rptPurchaseAutoOrder.SetParameterValue("hdrSection", CLocale.GetTextByName("SECTION", "Section"));
                rptPurchaseAutoOrder.SetParameterValue("hdrUnitPrice", CLocale.GetTextByName("hdrUnitPrice", "Unit Price"));
                rptPurchaseAutoOrder.SetParameterValue("hdrCoefficient", CLocale.GetTextByName("COEFFICIENT", "Coefficient"));
                rptPurchaseAutoOrder.SetParameterValue("hdrAvgSale", CLocale.GetTextByName("AVG_SALE", "Avg. Sale"));
                rptPurchaseAutoOrder.SetParameterValue("hdrMinStock", CLocale.GetTextByName("MIN_STOCK", "Min. Stock"));
                rptPurchaseAutoOrder.SetParameterValue("hdrStockAvailable", CLocale.GetTextByName("COL_STOCK_AVAILABLE", "Stock Available"));
                rptPurchaseAutoOrder.SetParameterValue("hdrPendingOrder", CLocale.GetTextByName("PENDING_ORDER", "Pending Order"));
                rptPurchaseAutoOrder.SetParameterValue("hdrProposedQty", CLocale.GetTextByName("PROPOSED_QTY", "Proposed Qty"));
                rptPurchaseAutoOrder.SetParameterValue("hdrIncrementSize", CLocale.GetTextByName("INCREMENT_SIZE", "Increment Size"));
                rptPurchaseAutoOrder.SetParameterValue("hdrPendingQty", CLocale.GetTextByName("PENDING_QTY", "Pending Qty"));

                // Called inside the using block so the report is still alive while it prints or
                // previews.
                PrintOrPreviewReport(rptPurchaseAutoOrder, ReportCaption, _Owner);
            }
        }

        /// <summary>
        /// Prints or previews the schedule table. The caller's DataTable itself is renamed and
        /// added to a new DataSet. A DataTable can belong to only one DataSet, so a table already
        /// held by another DataSet makes Tables.Add throw.
        /// </summary>
        public static void PrintPurchaseAutoOrderSchedule(DataTable _ScheduledJobs, IWin32Window _Owner = null)
        {
            if (String.Compare(ElteRio.LinkedPOS.CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
                return;

            // The template binds to this name, and the change stays on the caller's table after
            // the method returns.
            _ScheduledJobs.TableName = "PurchaseAutoOrderSchedule";
            DataSet dsPurchaseAutoOrder = new DataSet();
            dsPurchaseAutoOrder.Tables.Add(_ScheduledJobs);
            // Because the caller's own table is in this DataSet, AcceptChanges commits its pending
            // row changes as well.
            dsPurchaseAutoOrder.AcceptChanges();

            using (var rptPurchaseAutoOrderSchedule = new FastReport.Report())
            {
                rptPurchaseAutoOrderSchedule.Load(".\\Reports\\PurchaseAutoOrderSchedule.frx");
                rptPurchaseAutoOrderSchedule.RegisterData(dsPurchaseAutoOrder);

                foreach (FastReport.Data.DataSourceBase dataSource in rptPurchaseAutoOrderSchedule.Dictionary.DataSources)
                {
                    dataSource.Enabled = true;
                }

                SetReportHeaderOptions(rptPurchaseAutoOrderSchedule);

                // Plural caption, used for both the heading and the output caption.
                string ReportCaption = CLocale.GetTextByName("AUTO_ORDERS", "Auto Orders");
                rptPurchaseAutoOrderSchedule.SetParameterValue("lblHeading", ReportCaption);

                rptPurchaseAutoOrderSchedule.SetParameterValue("hdrAccountNumber", CLocale.GetTextByName("ACCOUNT_NUMBER", "Account Number"));
                rptPurchaseAutoOrderSchedule.SetParameterValue("hdrSupplierName", CLocale.GetTextByName("SUPPLIER_NAME", "Supplier Name"));
                rptPurchaseAutoOrderSchedule.SetParameterValue("hdrOrderingEmail", CLocale.GetTextByName("ORDERING_EMAIL", "Ordering Email"));
                rptPurchaseAutoOrderSchedule.SetParameterValue("hdrLeadTime", CLocale.GetTextByName("LEAD_TIME", "Lead Time"));
                // Seven weekday column headers, Monday through Sunday, followed by a type column.
                rptPurchaseAutoOrderSchedule.SetParameterValue("hdrMonday", CLocale.GetTextByName("MONDAY", "Monday"));
                rptPurchaseAutoOrderSchedule.SetParameterValue("hdrTuesday", CLocale.GetTextByName("TUESDAY", "Tuesday"));
                rptPurchaseAutoOrderSchedule.SetParameterValue("hdrWednesday", CLocale.GetTextByName("WEDNESDAY", "Wednesday"));
                rptPurchaseAutoOrderSchedule.SetParameterValue("hdrThursday", CLocale.GetTextByName("THURSDAY", "Thursday"));
                rptPurchaseAutoOrderSchedule.SetParameterValue("hdrFriday", CLocale.GetTextByName("FRIDAY", "Friday"));
                rptPurchaseAutoOrderSchedule.SetParameterValue("hdrSaturday", CLocale.GetTextByName("SATURDAY", "Saturday"));
                rptPurchaseAutoOrderSchedule.SetParameterValue("hdrSunday", CLocale.GetTextByName("SUNDAY", "Sunday"));
                rptPurchaseAutoOrderSchedule.SetParameterValue("hdrType", CLocale.GetTextByName("TYPE", "Type"));

                // Hands off output and disposes the report when the using block ends.
                PrintOrPreviewReport(rptPurchaseAutoOrderSchedule, ReportCaption, _Owner);
            }
        }
    }
}
