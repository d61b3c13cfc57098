/*
 * Turns purchasing data into FastReport documents for printing or preview. Each public method
 * follows the same order. It returns early when the configured report mode is "None". Otherwise it
 * gathers rows into a named DataTable inside a fresh DataSet, loads a .frx template, registers the
 * DataSet, enables every data source and applies the shared header options. It then sets localized
 * captions and values as report parameters and hands the report to PrintOrPreviewReport. The three
 * date-range list reports take a DataTable prepared by the caller, while the two order printouts
 * build their own item table from a VMPurchaseOrders view model.
 */
using ElteRio.Windows;
using FastReport;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using System.Windows.Forms;


namespace ElteRio.LinkedPOS
{
    public partial class CReportManagerEx
    {
        /// <summary>
        /// Prints or previews the purchase-order list for a date range. The caller's table is
        /// renamed and moved into a new DataSet, so the caller sees the changed TableName
        /// afterwards. The table must not already belong to another DataSet, because
        /// DataSet.Tables.Add throws in that case.
        /// </summary>
        public static void PurchasesOrderListReport(DateTime fromDate, DateTime toDate, DataTable dtPurchaseOrders, IWin32Window _Owner = null)
        {
            // The comparison ignores case, so "none" or "NONE" also switch reporting off; any
            // other value, including null, lets the report run. The check comes first so that no
            // template is loaded when reports are disabled.
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }

            // RegisterData exposes each table of the DataSet under its TableName, so this is the
            // name the template's data bands look up.
            dtPurchaseOrders.TableName = "PurchaseOrdersList";

            DataSet dsX = new DataSet();
            dsX.Tables.Add(dtPurchaseOrders);
            // Marks all rows as unchanged before the data reaches the report; the row values
            // themselves are not altered.
            dsX.AcceptChanges();


            // The using block disposes the report as soon as PrintOrPreviewReport returns, so
            // anything that needs the live report must happen inside this block.
            using (Report rResult = new Report())
            {
                // The relative path resolves against the process's current directory, which is not
                // necessarily the executable's folder. A missing template makes Load throw before
                // anything is printed.
                rResult.Load(@".\Reports\PurchaseOrdersList.frx");
                rResult.RegisterData(dsX);

                // Turns on every data source in the report dictionary, including the one just
                // registered, so the template's bands can read its rows.
                foreach (FastReport.Data.DataSourceBase item in rResult.Dictionary.DataSources)
                {
                    item.Enabled = true;
                }

                // Applies the common header settings shared by the reports of CReportManagerEx
                // before the report-specific parameters below are set.
                SetReportHeaderOptions(rResult);

                // The heading is kept in a local because it serves both as a report parameter and
                // as the title passed to PrintOrPreviewReport. GetTextByName takes a resource key
                // plus an English fallback used when the locale has no entry for that key.
                string _lblHeading = CLocale.GetTextByName("PURCHASE_ORDERS_LIST", "Purchase Orders List");
                rResult.SetParameterValue("lblHeading", _lblHeading);
                rResult.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
                // Date drops the time of day, so an input of 5 March 14:30 prints as 5 March in
                // the locale's date format; the same applies to the to-date below.
                rResult.SetParameterValue("valFromDate", CFormatHelper.FormDateTime(fromDate.Date, CLocale.DateFormat));
                rResult.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
                rResult.SetParameterValue("valToDate", CFormatHelper.FormDateTime(toDate.Date, CLocale.DateFormat));
                rResult.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                rResult.SetParameterValue("hdrOrderNo", CLocale.GetTextByName("hdrOrderNo", "Order#"));
                rResult.SetParameterValue("hdrSupplierName", CLocale.GetTextByName("hdrSupplierName", "Supplier Name"));
                rResult.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Order Date"));
                rResult.SetParameterValue("hdrTax", CLocale.GetTextByName("hdrTax", "Tax"));
                rResult.SetParameterValue("hdrTotal", CLocale.GetTextByName("hdrTotal", "Total"));

                // The choice between printing and previewing, and the use of the owner window, are
                // left to PrintOrPreviewReport; _Owner may stay null.
                PrintOrPreviewReport(rResult, _lblHeading, _Owner);
            }

        }


        /// <summary>
        /// Follows the same flow as PurchasesOrderListReport but uses its own template and also
        /// shows a supplier name in the header. The caller's table gets the same name,
        /// PurchaseOrdersList, so both templates bind to a table of that name.
        /// </summary>
        public static void SupplierPurchaseOrdersReport(string supplierName, DateTime fromDate, DateTime toDate, DataTable dtPurchaseOrders, IWin32Window _Owner = null)
        {
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }

            dtPurchaseOrders.TableName = "PurchaseOrdersList";

            DataSet dsX = new DataSet();
            dsX.Tables.Add(dtPurchaseOrders);
            dsX.AcceptChanges();


            using (Report rResult = new Report())
            {
                rResult.Load(@".\Reports\PurchaseOrdersOfSupplierList.frx");
                rResult.RegisterData(dsX);

                foreach (FastReport.Data.DataSourceBase item in rResult.Dictionary.DataSources)
                {
                    item.Enabled = true;
                }

                SetReportHeaderOptions(rResult);

                string _lblHeading = CLocale.GetTextByName("PURCHASE_ORDERS_LIST", "Purchase Orders List");
                rResult.SetParameterValue("lblHeading", _lblHeading);
                // The supplier name is passed as given rather than looked up through CLocale, so
                // it prints untranslated, and a null name reaches the template as null.
                rResult.SetParameterValue("lblSupplierName", supplierName);
                rResult.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
                rResult.SetParameterValue("valFromDate", CFormatHelper.FormDateTime(fromDate.Date, CLocale.DateFormat));
                rResult.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
                rResult.SetParameterValue("valToDate", CFormatHelper.FormDateTime(toDate.Date, CLocale.DateFormat));
                rResult.SetParameterValue("hdrOrderNo", CLocale.GetTextByName("hdrOrderNo", "Order#"));
                rResult.SetParameterValue("hdrSupplierName", CLocale.GetTextByName("hdrSupplierName", "Supplier Name"));
                rResult.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Order Date"));
                rResult.SetParameterValue("hdrTotal", CLocale.GetTextByName("hdrTotal", "Total"));

                PrintOrPreviewReport(rResult, _lblHeading, _Owner);
            }

        }



        /// <summary>
        /// Prints one purchase order with its item lines. Nothing is printed when reports are off,
        /// when the order is null, or when its number is empty or whitespace. The item table is
        /// built here from the view model rather than passed in by the caller.
        /// </summary>
        public static void PrintPurchaseOrder(VMPurchaseOrders _PurchaseOrder, IWin32Window _Owner = null)
        {
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }

            if (_PurchaseOrder == null ||
                string.IsNullOrWhiteSpace(_PurchaseOrder.PurchaseOrderNumber))
                return;

            // The table is created even when there are no items, so the template always finds a
            // data source of this name.
            DataTable dtSalesBillOrderItems = new DataTable("PurchaseOrderItemsList");

            // When OrderItems is null the table gets no columns and no rows. The report is still
            // produced, showing only its header and totals.
            if (_PurchaseOrder.OrderItems != null)
            {
                // OrderBy is stable, so items sharing a serial number keep their original relative
                // order. Sorting uses the model's values before they are copied into the table.
                List<VMPurchaseOrderItemsPurchased> OrderItemsPurchased = _PurchaseOrder.OrderItems.OrderBy(si => si.SerialNumber).ToList();

                // Columns added without a type hold strings, so SerialNumber and ItemName are
                // stored as text. The money and quantity columns stay decimal for the template's
                // arithmetic and formatting.
                dtSalesBillOrderItems.Columns.Add("SerialNumber");
                dtSalesBillOrderItems.Columns.Add("ItemName");
                dtSalesBillOrderItems.Columns.Add("PricePerUnit", typeof(decimal));
                dtSalesBillOrderItems.Columns.Add("PriceTaxAmount", typeof(decimal));
                dtSalesBillOrderItems.Columns.Add("PriceNetPerUnit", typeof(decimal));
                dtSalesBillOrderItems.Columns.Add("AcceptedQuantity", typeof(decimal));
                dtSalesBillOrderItems.Columns.Add("ItemTotalTax", typeof(decimal));
                dtSalesBillOrderItems.Columns.Add("ItemTotal", typeof(decimal));
                dtSalesBillOrderItems.AcceptChanges();

                // ToList never returns null and Count is never negative, so this test only skips
                // the loop for an empty list; the columns exist either way.
                if (OrderItemsPurchased != null && OrderItemsPurchased.Count > 0)
                {

                    for (int iLoop = 0; iLoop < OrderItemsPurchased.Count; iLoop++)
                    {
                        DataRow dr = dtSalesBillOrderItems.NewRow();

                        dr["SerialNumber"] = OrderItemsPurchased[iLoop].SerialNumber;
                        dr["ItemName"] = OrderItemsPurchased[iLoop].ItemName;
                        dr["PricePerUnit"] = OrderItemsPurchased[iLoop].PricePerUnit;
                        dr["PriceTaxAmount"] = OrderItemsPurchased[iLoop].PriceTaxAmount;
                        dr["PriceNetPerUnit"] = OrderItemsPurchased[iLoop].PriceNetPerUnit;
                        // The AcceptedQuantity column is filled from the model's
                        // PurchasedQuantity, and the Accept Quantity header set below labels it.
                        dr["AcceptedQuantity"] = OrderItemsPurchased[iLoop].PurchasedQuantity;
                        dr["ItemTotalTax"] = OrderItemsPurchased[iLoop].ItemTotalTax;
                        dr["ItemTotal"] = OrderItemsPurchased[iLoop].ItemTotal;
                        dtSalesBillOrderItems.Rows.Add(dr);
                    }


                    // Commits the added rows so they are in the Unchanged state when the DataSet
                    // is built.
                    dtSalesBillOrderItems.AcceptChanges();
                }
            }

            // Reasserts the name given at construction; the template reads the item rows under
            // this name.
            dtSalesBillOrderItems.TableName = "PurchaseOrderItemsList";

            DataSet dsX = new DataSet();
            dsX.Tables.Add(dtSalesBillOrderItems);
            dsX.AcceptChanges();


            using (Report rResult = new Report())
            {
                rResult.Load(@".\Reports\PurchaseOrder.frx");
                rResult.RegisterData(dsX);

                foreach (FastReport.Data.DataSourceBase item in rResult.Dictionary.DataSources)
                {
                    item.Enabled = true;
                }

                SetReportHeaderOptions(rResult);

                string _lblHeading = CLocale.GetTextByName("PURCHASE_ORDER", "Purchase Order");
                rResult.SetParameterValue("lblHeading", _lblHeading);
                // Left-to-right layouts put the separator after the caption, as in "Purchase Order
                // Number : ", while right-to-left layouts put it first so it sits correctly when
                // read from the right. The fallback text also depends on direction: English for
                // left-to-right and a right-to-left-script fallback otherwise. The same pattern
                // repeats for every label below.
                rResult.SetParameterValue("lblPurchaseOrderNumber", (CLocale.RightToLeft == false ? (CLocale.GetTextByName("PURCHASE_ORDER_NUMBER", "Purchase Order Number") + " : ") : (" : " + CLocale.GetTextByName("PURCHASE_ORDER_NUMBER", "خریداری آرڈر نمبر"))));
                rResult.SetParameterValue("valPurchaseOrderNumber", _PurchaseOrder.PurchaseOrderNumber);
                rResult.SetParameterValue("lblPurchaseDateTime", (CLocale.RightToLeft == false ? (CLocale.GetTextByName("PURCHASE_DATE", "Purchase Date") + " : ") : (" : " + CLocale.GetTextByName("PURCHASE_DATE", "خریداری کی تاریخ"))));
                // Unlike the list reports, this uses DateTimeFormat and keeps the time at which
                // the order was created.
                rResult.SetParameterValue("valPurchaseDateTime", CFormatHelper.FormDateTime(_PurchaseOrder.CreatedOnDateTime, CLocale.DateTimeFormat));
                rResult.SetParameterValue("lblSupplierName", (CLocale.RightToLeft == false ? (CLocale.GetTextByName("SUPPLIER", "Supplier") + " : ") : (" : " + CLocale.GetTextByName("SUPPLIER", "سپلائر"))));
                rResult.SetParameterValue("valSupplierName", _PurchaseOrder.PurchasedFromAccountName);
                rResult.SetParameterValue("lblPurchasedBy", (CLocale.RightToLeft == false ? (CLocale.GetTextByName("PURCHASED_BY", "Purchased By") + " : ") : (" : " + CLocale.GetTextByName("PURCHASED_BY", "خریدار"))));
                rResult.SetParameterValue("valPurchasedBy", _PurchaseOrder.CompletedByUserName);
                rResult.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                rResult.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                rResult.SetParameterValue("hdrUnitPrice", CLocale.GetTextByName("hdrUnitPrice", "Unit Price"));
                rResult.SetParameterValue("hdrUnitTax", CLocale.GetTextByName("hdrUnitTax", "Unit Tax"));
                rResult.SetParameterValue("hdrNetUnitPrice", CLocale.GetTextByName("hdrNetUnitPrice", "Net Unit Price"));
                rResult.SetParameterValue("hdrAcceptQuantity", CLocale.GetTextByName("hdrAcceptQuantity", "Accept Quantity"));
                rResult.SetParameterValue("hdrItemTotalTax", CLocale.GetTextByName("hdrItemTotalTax", "Item Total Tax"));
                rResult.SetParameterValue("hdrItemTotal", CLocale.GetTextByName("hdrItemTotal", "Item Total"));

                rResult.SetParameterValue("lblSubTotal", (CLocale.RightToLeft == false ? (CLocale.GetTextByName("SUB_TOTAL", "Sub Total") + " : ") : (" : " + CLocale.GetTextByName("SUB_TOTAL", "ذیلی کل"))));
                // The totals come straight from the order model rather than being summed from the
                // item rows. They are passed unformatted, so how they appear is up to the
                // template.
                rResult.SetParameterValue("valSubTotal", _PurchaseOrder.GrandSubTotal);
                rResult.SetParameterValue("lblTaxTotal", (CLocale.RightToLeft == false ? (CLocale.GetTextByName("TAX", "Tax") + " : ") : (" : " + CLocale.GetTextByName("TAX", "ٹیکس"))));
                rResult.SetParameterValue("valTaxTotal", _PurchaseOrder.GrandTaxAmount);
                rResult.SetParameterValue("lblTotal", (CLocale.RightToLeft == false ? (CLocale.GetTextByName("TOTAL", "Total") + " : ") : (" : " + CLocale.GetTextByName("TOTAL", "کل رقم"))));
                rResult.SetParameterValue("valTotal", _PurchaseOrder.GrandTotal);

                PrintOrPreviewReport(rResult, _lblHeading, _Owner);
            }

        }


        /// <summary>
        /// Prints an extended purchase order with item codes, goods-received, over and short
        /// quantities, and a per-line tax rate. Its guards and overall flow match
        /// PrintPurchaseOrder, but it uses PurchaseOrderEx.frx and gives the item table a different
        /// name.
        /// </summary>
        public static void PrintPurchaseOrderEx(VMPurchaseOrders _PurchaseOrder, IWin32Window _Owner = null)
        {
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }

            if (_PurchaseOrder == null ||
                string.IsNullOrWhiteSpace(_PurchaseOrder.PurchaseOrderNumber))
                return;

            DataTable dtSalesBillOrderItems = new DataTable("PurchaseOrderItemsList");

            if (_PurchaseOrder.OrderItems != null)
            {
                List<VMPurchaseOrderItemsPurchased> OrderItemsPurchased = _PurchaseOrder.OrderItems.OrderBy(si => si.SerialNumber).ToList();

                // ItemCode, InternationalItemCode and ItemName are untyped and therefore string
                // columns, while the remaining columns are decimal. There is no SerialNumber
                // column here, although the rows are still sorted by serial number.
                dtSalesBillOrderItems.Columns.Add("ItemCode");
                dtSalesBillOrderItems.Columns.Add("InternationalItemCode");
                dtSalesBillOrderItems.Columns.Add("ItemName");
                dtSalesBillOrderItems.Columns.Add("AcceptedQuantity", typeof(decimal));
                dtSalesBillOrderItems.Columns.Add("GRNQuantity", typeof(decimal));
                dtSalesBillOrderItems.Columns.Add("OverQuantity", typeof(decimal));
                dtSalesBillOrderItems.Columns.Add("ShortQuantity", typeof(decimal));

                dtSalesBillOrderItems.Columns.Add("PricePerUnit", typeof(decimal));
                dtSalesBillOrderItems.Columns.Add("PriceTaxRate", typeof(decimal));
                dtSalesBillOrderItems.Columns.Add("PriceTaxAmount", typeof(decimal));
                dtSalesBillOrderItems.Columns.Add("PriceNetPerUnit", typeof(decimal));

                dtSalesBillOrderItems.Columns.Add("ItemTotal", typeof(decimal));
                dtSalesBillOrderItems.AcceptChanges();

                if (OrderItemsPurchased != null && OrderItemsPurchased.Count > 0)
                {

                    for (int iLoop = 0; iLoop < OrderItemsPurchased.Count; iLoop++)
                    {
                        DataRow dr = dtSalesBillOrderItems.NewRow();

                        dr["ItemCode"] = OrderItemsPurchased[iLoop].ItemCode;
                        dr["InternationalItemCode"] = OrderItemsPurchased[iLoop].InternationalItemCode;
                        dr["ItemName"] = OrderItemsPurchased[iLoop].ItemName;
                        // The over and short quantities are copied from the model rather than
                        // computed here from the purchased and goods-received quantities.
                        dr["AcceptedQuantity"] = OrderItemsPurchased[iLoop].PurchasedQuantity;
                        dr["GRNQuantity"] = OrderItemsPurchased[iLoop].GRNQuantity;
                        dr["OverQuantity"] = OrderItemsPurchased[iLoop].OverQuantity;
                        dr["ShortQuantity"] = OrderItemsPurchased[iLoop].ShortQuantity;

                        dr["PricePerUnit"] = OrderItemsPurchased[iLoop].PricePerUnit;
                        // The tax rate is a percentage of the unit price, rounded to the locale's
                        // amount precision. With price 200 and tax 34 it is 34 / 200 * 100 =
                        // 17.00, and with price 3 and tax 1 at two decimals it is 33.33. A zero
                        // price yields 0 instead, because decimal division by zero throws.
                        dr["PriceTaxRate"] = OrderItemsPurchased[iLoop].PricePerUnit != 0
                            ? Math.Round(OrderItemsPurchased[iLoop].PriceTaxAmount / OrderItemsPurchased[iLoop].PricePerUnit * 100, CLocale.DigitsAfterDecimalInAmount)
                            : 0m;
                        dr["PriceTaxAmount"] = OrderItemsPurchased[iLoop].PriceTaxAmount;
                        dr["PriceNetPerUnit"] = OrderItemsPurchased[iLoop].PriceNetPerUnit;

                        dr["ItemTotal"] = OrderItemsPurchased[iLoop].ItemTotal;
                        dtSalesBillOrderItems.Rows.Add(dr);
                    }


                    dtSalesBillOrderItems.AcceptChanges();
                }
            }

            // Renames the table, built as PurchaseOrderItemsList, to OrderItemsList; RegisterData
            // exposes it to PurchaseOrderEx.frx under this name.
            dtSalesBillOrderItems.TableName = "OrderItemsList";

            DataSet dsX = new DataSet();
            dsX.Tables.Add(dtSalesBillOrderItems);
            dsX.AcceptChanges();


            using (Report rResult = new Report())
            {
                rResult.Load(@".\Reports\PurchaseOrderEx.frx");
                rResult.RegisterData(dsX);

                foreach (FastReport.Data.DataSourceBase item in rResult.Dictionary.DataSources)
                {
                    item.Enabled = true;
                }

                SetReportHeaderOptions(rResult);

                string _lblHeading = CLocale.GetTextByName("PURCHASE_ORDER", "Purchase Order");
                rResult.SetParameterValue("lblHeading", _lblHeading);
                rResult.SetParameterValue("lblPurchaseOrderNumber", (CLocale.RightToLeft == false ? (CLocale.GetTextByName("PURCHASE_ORDER_NUMBER", "Purchase Order Number") + " : ") : (" : " + CLocale.GetTextByName("PURCHASE_ORDER_NUMBER", "خریداری آرڈر نمبر"))));
                rResult.SetParameterValue("valPurchaseOrderNumber", _PurchaseOrder.PurchaseOrderNumber);
                rResult.SetParameterValue("lblPurchaseDateTime", (CLocale.RightToLeft == false ? (CLocale.GetTextByName("PURCHASE_DATE", "Purchase Date") + " : ") : (" : " + CLocale.GetTextByName("PURCHASE_DATE", "خریداری کی تاریخ"))));
                rResult.SetParameterValue("valPurchaseDateTime", CFormatHelper.FormDateTime(_PurchaseOrder.CreatedOnDateTime, CLocale.DateTimeFormat));
                rResult.SetParameterValue("lblSupplierName", (CLocale.RightToLeft == false ? (CLocale.GetTextByName("SUPPLIER", "Supplier") + " : ") : (" : " + CLocale.GetTextByName("SUPPLIER", "سپلائر"))));
                rResult.SetParameterValue("valSupplierName", _PurchaseOrder.PurchasedFromAccountName);
                rResult.SetParameterValue("lblPurchasedBy", (CLocale.RightToLeft == false ? (CLocale.GetTextByName("PURCHASED_BY", "Purchased By") + " : ") : (" : " + CLocale.GetTextByName("PURCHASED_BY", "خریدار"))));
                rResult.SetParameterValue("valPurchasedBy", _PurchaseOrder.CompletedByUserName);
                rResult.SetParameterValue("hdrBarcode", CLocale.GetTextByName("BARCODE", "Barcode"));
                rResult.SetParameterValue("hdrItemCode", CLocale.GetTextByName("hdrItemCode", "Item Code"));
                rResult.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                rResult.SetParameterValue("hdrAcceptQuantity", CLocale.GetTextByName("hdrAcceptQuantity", "Accept Quantity"));
                rResult.SetParameterValue("hdrGRNQuantity", CLocale.GetTextByName("COL_GRN_QUANTITY", "G.R.N. Quantity"));
                rResult.SetParameterValue("hdrOverQuantity", CLocale.GetTextByName("OVER", "Over"));
                rResult.SetParameterValue("hdrShortQuantity", CLocale.GetTextByName("SHORT", "Short"));
                rResult.SetParameterValue("hdrUnitPrice", CLocale.GetTextByName("hdrUnitPrice", "Unit Price"));
                rResult.SetParameterValue("hdrUnitTax", CLocale.GetTextByName("hdrUnitTax", "Unit Tax"));
                rResult.SetParameterValue("hdrNetUnitPrice", CLocale.GetTextByName("hdrNetUnitPrice", "Net Unit Price"));
                rResult.SetParameterValue("hdrItemTotal", CLocale.GetTextByName("hdrItemTotal", "Item Total"));
                rResult.SetParameterValue("hdrItemTotal", CLocale.GetTextByName("hdrItemTotal", "Item Total"));
                // The hdrTaxRate parameter is filled from the resource key hdrTaxPct, so the
                // template parameter name and the locale key are not the same string.
                rResult.SetParameterValue("hdrTaxRate", CLocale.GetTextByName("hdrTaxPct", "Tax (%)"));

                rResult.SetParameterValue("lblSubTotal", (CLocale.RightToLeft == false ? (CLocale.GetTextByName("SUB_TOTAL", "Sub Total") + " : ") : (" : " + CLocale.GetTextByName("SUB_TOTAL", "ذیلی کل"))));
                rResult.SetParameterValue("valSubTotal", _PurchaseOrder.GrandSubTotal);
                rResult.SetParameterValue("lblTaxTotal", (CLocale.RightToLeft == false ? (CLocale.GetTextByName("TAX", "Tax") + " : ") : (" : " + CLocale.GetTextByName("TAX", "ٹیکس"))));
                rResult.SetParameterValue("valTaxTotal", _PurchaseOrder.GrandTaxAmount);
                rResult.SetParameterValue("lblTotal", (CLocale.RightToLeft == false ? (CLocale.GetTextByName("TOTAL", "Total") + " : ") : (" : " + CLocale.GetTextByName("TOTAL", "کل رقم"))));
                rResult.SetParameterValue("valTotal", _PurchaseOrder.GrandTotal);

                PrintOrPreviewReport(rResult, _lblHeading, _Owner);
            }

        }


        /// <summary>
        /// Lists returned purchase orders for a date range, with its own template and the table
        /// name PurchaseOrdersReturnedList. The flow, including the rename of the caller's table
        /// and the single-DataSet rule, matches PurchasesOrderListReport.
        /// </summary>
        public static void PurchasesOrderReturnedListReport(DateTime fromDate, DateTime toDate, DataTable dtPurchaseOrders, IWin32Window _Owner = null)
        {
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }

            dtPurchaseOrders.TableName = "PurchaseOrdersReturnedList";

            DataSet dsX = new DataSet();
            dsX.Tables.Add(dtPurchaseOrders);
            dsX.AcceptChanges();


            using (Report rResult = new Report())
            {
                rResult.Load(@".\Reports\PurchaseOrdersReturnedList.frx");
                rResult.RegisterData(dsX);

                foreach (FastReport.Data.DataSourceBase item in rResult.Dictionary.DataSources)
                {
                    item.Enabled = true;
                }

                SetReportHeaderOptions(rResult);

                string _lblHeading = CLocale.GetTextByName("PURCHASE_ORDERS_RETURNED_LIST", "Purchase Orders Returned List");
                rResult.SetParameterValue("lblHeading", _lblHeading);
                rResult.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
                rResult.SetParameterValue("valFromDate", CFormatHelper.FormDateTime(fromDate.Date, CLocale.DateFormat));
                rResult.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
                rResult.SetParameterValue("valToDate", CFormatHelper.FormDateTime(toDate.Date, CLocale.DateFormat));
                rResult.SetParameterValue("hdrOrderNo", CLocale.GetTextByName("hdrOrderNo", "Order#"));
                rResult.SetParameterValue("hdrSupplierName", CLocale.GetTextByName("hdrSupplierName", "Supplier Name"));
                rResult.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Order Date"));
                rResult.SetParameterValue("hdrTotal", CLocale.GetTextByName("hdrTotal", "Total"));

                PrintOrPreviewReport(rResult, _lblHeading, _Owner);
            }

        }



        /// <summary>
        /// Prints an item-level purchase summary for a date range. The caller supplies the
        /// aggregated table; this method only names it ItemsPurchasesList, attaches it to
        /// ItemsPurchaseReport.frx and sets the captions.
        /// </summary>
        public static void ItemsPurchasesReport(DateTime fromDate, DateTime toDate, DataTable dtItemsPurchasesList, IWin32Window _Owner = null)
        {
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }

            dtItemsPurchasesList.TableName = "ItemsPurchasesList";

            DataSet dsX = new DataSet();
            dsX.Tables.Add(dtItemsPurchasesList);
            dsX.AcceptChanges();


            using (Report rResult = new Report())
            {
                rResult.Load(@".\Reports\ItemsPurchaseReport.frx");
                rResult.RegisterData(dsX);

                foreach (FastReport.Data.DataSourceBase item in rResult.Dictionary.DataSources)
                {
                    item.Enabled = true;
                }

                SetReportHeaderOptions(rResult);

                string _lblHeading = CLocale.GetTextByName("ITEMS_PURCHASES", "Items Purchases");
                rResult.SetParameterValue("lblHeading", _lblHeading);
                rResult.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
                rResult.SetParameterValue("valFromDate", CFormatHelper.FormDateTime(fromDate.Date, CLocale.DateFormat));
                rResult.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
                rResult.SetParameterValue("valToDate", CFormatHelper.FormDateTime(toDate.Date, CLocale.DateFormat));
                rResult.SetParameterValue("hdrItemCode", CLocale.GetTextByName("hdrItemCode", "Item Code"));
                rResult.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                rResult.SetParameterValue("hdrQuantity", CLocale.GetTextByName("hdrQuantity", "Quantity"));
                rResult.SetParameterValue("hdrTaxableTotal", CLocale.GetTextByName("hdrTaxableTotal", "Taxable Total"));
                // The hdrTotalTax parameter reuses the hdrTax resource key, so it shows the same
                // caption as the Tax column of the purchase-order list.
                rResult.SetParameterValue("hdrTotalTax", CLocale.GetTextByName("hdrTax", "Tax"));
                rResult.SetParameterValue("hdrTotal", CLocale.GetTextByName("hdrTotal", "Total"));

                PrintOrPreviewReport(rResult, _lblHeading, _Owner);
            }

        }



    }
}
