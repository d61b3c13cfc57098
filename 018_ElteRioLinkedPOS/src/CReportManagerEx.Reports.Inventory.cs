/*
 * Builds and shows four inventory reports with FastReport, each from a DataTable supplied by the
 * caller. Every method takes the same path: it returns at once when the configured
 * print-or-preview mode is "None", replaces a null table with an empty one that has the expected
 * columns, and renames the table to the name its template binds to. It then wraps the table in a
 * DataSet, loads a template from the Reports folder, registers the data, enables the template's
 * data sources, and sets header options and localized labels before handing the report to
 * PrintOrPreviewReport. The stock report also sums its rows into totals that are passed as
 * parameters, and each Report is disposed when its method returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Newtonsoft.Json;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.MessagingCommon;
using System.Windows.Forms;
using FastReport;
using ShopifySharp;


namespace ElteRio.LinkedPOS
{
    public partial class CReportManagerEx
    {


        #region Inventory Reports
        /// <summary>
        /// Prints or previews a plain product list of code, name, unit of measure and status, with
        /// no totals.
        /// </summary>
        public static void ProductsListReport(DataTable dtProductsList, IWin32Window _Owner = null)
        {
            // The comparison ignores case, so "none" or "NONE" also skip the report; in that case
            // the table is not touched and no template is loaded.
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
                return;
            if (dtProductsList == null)
            {
                dtProductsList = new DataTable("ProductsList");
                dtProductsList.Columns.Add("ItemCode");
                dtProductsList.Columns.Add("ItemName");
                dtProductsList.Columns.Add("UnitOfMeasureName");
                dtProductsList.Columns.Add("StatusName");
                dtProductsList.AcceptChanges();
            }

            // The template finds its data by this table name, so the caller's table is renamed in
            // place, and AcceptChanges also commits any pending edits on it.
            dtProductsList.TableName = "ProductsList";
            dtProductsList.AcceptChanges();

            DataSet ds1 = new DataSet();
            // ADO.NET refuses a table that already belongs to another DataSet, so callers must
            // pass a table that is not in one.
            ds1.Tables.Add(dtProductsList);
            ds1.AcceptChanges();

            using (Report report = new Report())
            {
                // The relative path is resolved against the process's current directory, not the
                // executable's folder.
                report.Load(@".\Reports\ProductsListReport.frx");
                report.RegisterData(ds1);

                SetReportHeaderOptions(report);

                string title1 = CLocale.GetTextByName("PRODUCTS_LIST", "Products List");
                report.SetParameterValue("lblHeading", title1);
                report.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Serial#"));
                report.SetParameterValue("hdrItemCode", CLocale.GetTextByName("hdrItemCode", "Item Code"));
                report.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                report.SetParameterValue("hdrUOM", CLocale.GetTextByName("hdrUOM", "UOM"));
                report.SetParameterValue("hdrStatus", CLocale.GetTextByName("hdrStatus", "Status"));

                // Each data source the template knows about is switched on so its bands can read
                // the registered rows.
                foreach (FastReport.Data.DataSourceBase item in report.Dictionary.DataSources)
                {
                    item.Enabled = true;
                }

                // The localized title is reused here so the print job or preview window carries
                // the same caption as the heading.
                PrintOrPreviewReport(report, title1, _Owner);
            }
        }


        /// <summary>
        /// Prints or previews stock per item along with stock-weighted totals for cost, sale value,
        /// discount, tax and net sale value.
        /// </summary>
        public static void ItemsStockReport(DataTable dtItemsStockData, IWin32Window _Owner = null)
        {

            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
                return;
            if (dtItemsStockData == null)
            {
                dtItemsStockData = new DataTable("ItemsStockList");
                dtItemsStockData.Columns.Add("ItemCode");
                dtItemsStockData.Columns.Add("ItemName");
                dtItemsStockData.Columns.Add("UnitOfMeasureName");
                dtItemsStockData.Columns.Add("StockAvailable", typeof(decimal));
                dtItemsStockData.Columns.Add("PurchasePricePerUnit", typeof(decimal));
                dtItemsStockData.Columns.Add("SellingPricePerUnit", typeof(decimal));
                dtItemsStockData.Columns.Add("Discount", typeof(decimal));
                dtItemsStockData.Columns.Add("Tax", typeof(decimal));
                dtItemsStockData.Columns.Add("NetSellingPricePerUnit", typeof(decimal));
                dtItemsStockData.AcceptChanges();
            }

            dtItemsStockData.TableName = "ItemsStockList";
            dtItemsStockData.AcceptChanges();

            decimal TotalStockAvailable = 0.0M;
            decimal TotalPurchasePrice = 0.0M;
            decimal TotalSalePrice = 0.0M;
            decimal TotalDiscount = 0.0M;
            decimal TotalTaxes = 0.0M;
            decimal TotalNetSalePrice = 0.0M;

            for (int r = 0; r < dtItemsStockData.Rows.Count; r++)
            {
                // A null stock is written back as 0 so that the printed column and the totals
                // agree. Other null price columns are not written back; they are only read with 0
                // passed as the default.
                if (dtItemsStockData.Rows[r]["StockAvailable"] == System.DBNull.Value)
                    dtItemsStockData.Rows[r]["StockAvailable"] = 0.0M;
                decimal StockAvailable = CTypeHelper.ToDecimal(dtItemsStockData.Rows[r]["StockAvailable"], 0.0M).Value;
                decimal PurchasePricePerUnit = CTypeHelper.ToDecimal(dtItemsStockData.Rows[r]["PurchasePricePerUnit"], 0.0M).Value;
                decimal SellingPricePerUnit = CTypeHelper.ToDecimal(dtItemsStockData.Rows[r]["SellingPricePerUnit"], 0.0M).Value;
                decimal Discount = CTypeHelper.ToDecimal(dtItemsStockData.Rows[r]["Discount"], 0.0M).Value;
                decimal Tax = CTypeHelper.ToDecimal(dtItemsStockData.Rows[r]["Tax"], 0.0M).Value;
                decimal NetSellingPricePerUnit = CTypeHelper.ToDecimal(dtItemsStockData.Rows[r]["NetSellingPricePerUnit"], 0.0M).Value;

                // Every money total is weighted by stock. For example, 10 units at purchase 2.50
                // and sale 4.00 add 25.00 and 40.00; a second row of 4 units at 3.00 and 5.00 adds
                // 12.00 and 20.00, giving stock 14, purchase 37.00 and sale 60.00. Discount and
                // Tax are multiplied the same way, so they are treated as per-unit amounts.
                TotalStockAvailable += StockAvailable;
                TotalPurchasePrice += (StockAvailable * PurchasePricePerUnit);
                TotalSalePrice += (StockAvailable * SellingPricePerUnit);
                TotalDiscount += (StockAvailable * Discount);
                TotalTaxes += (StockAvailable * Tax);
                TotalNetSalePrice += (StockAvailable * NetSellingPricePerUnit);
            }

            DataSet ds1 = new DataSet();
            ds1.Tables.Add(dtItemsStockData);
            ds1.AcceptChanges();

            using (Report report = new Report())
            {
                report.Load(@".\Reports\ItemsStockReport.frx");
                report.RegisterData(ds1);

                foreach (FastReport.Data.DataSourceBase item in report.Dictionary.DataSources)
                {
                    item.Enabled = true;
                }

                SetReportHeaderOptions(report);

                string title1 = CLocale.GetTextByName("ITEMS_STOCK", "Items Stock");
                report.SetParameterValue("lblHeading", title1);
                report.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                report.SetParameterValue("hdrItemCode", CLocale.GetTextByName("hdrItemCode", "Item Code"));
                report.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                report.SetParameterValue("hdrUOM", CLocale.GetTextByName("hdrUOM", "UOM"));
                report.SetParameterValue("hdrStockAvailable", CLocale.GetTextByName("hdrStockAvailable", "Available Stock"));
                report.SetParameterValue("hdrPurchasePrice", CLocale.GetTextByName("hdrPurchasePrice", "Purchase Price"));
                report.SetParameterValue("hdrSalePrice", CLocale.GetTextByName("hdrSalePrice", "Sale Price"));
                report.SetParameterValue("hdrDiscount", CLocale.GetTextByName("hdrDiscount", "Discount"));
                report.SetParameterValue("hdrTax", CLocale.GetTextByName("hdrTax", "Tax"));
                report.SetParameterValue("hdrNetSalePrice", CLocale.GetTextByName("hdrNetSalePrice", "Net Sale Price"));
                report.SetParameterValue("lblTotalStockAvailable", CLocale.GetTextByName("lblTotalStockAvailable", "Total Stock Available"));
                // Totals go in as decimal values, and any formatting is left to the template.
                report.SetParameterValue("valTotalStockAvailable", TotalStockAvailable);
                report.SetParameterValue("lblTotalPurchasePrice", CLocale.GetTextByName("lblTotalPurchasePrice", "Total Purchase Price"));
                report.SetParameterValue("valTotalPurchasePrice", TotalPurchasePrice);
                report.SetParameterValue("lblTotalSalePrice", CLocale.GetTextByName("lblTotalSalePrice", "Total Sale Price"));
                report.SetParameterValue("valTotalSalePrice", TotalSalePrice);
                report.SetParameterValue("lblTotalDiscount", CLocale.GetTextByName("lblTotalDiscount", "Total Discounts"));
                report.SetParameterValue("valTotalDiscount", TotalDiscount);
                report.SetParameterValue("lblTotalTaxes", CLocale.GetTextByName("lblTotalTaxes", "Total Taxes"));
                report.SetParameterValue("valTotalTaxes", TotalTaxes);
                report.SetParameterValue("lblTotalNetSalePrice", CLocale.GetTextByName("lblTotalNetSalePrice", "Total Net Sale Price"));
                report.SetParameterValue("valTotalNetSalePrice", TotalNetSalePrice);

                PrintOrPreviewReport(report, title1, _Owner);
            }
        }

        /// <summary>
        /// Lists item stock beside each reorder level. It does no filtering of its own: every row
        /// the caller passes is printed.
        /// </summary>
        public static void ItemsUnderStockReport(DataTable dtItemsUnderStockData, IWin32Window _Owner = null)
        {
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
                return;
            if (dtItemsUnderStockData == null)
            {
                dtItemsUnderStockData = new DataTable("ItemsStockList");
                dtItemsUnderStockData.Columns.Add("ItemCode");
                dtItemsUnderStockData.Columns.Add("ItemName");
                dtItemsUnderStockData.Columns.Add("UnitOfMeasureName");
                dtItemsUnderStockData.Columns.Add("StockAvailable", typeof(decimal));
                dtItemsUnderStockData.Columns.Add("ReOrderLevel", typeof(decimal));
                dtItemsUnderStockData.AcceptChanges();
            }

            // Only StockAvailable is defaulted to 0; a null ReOrderLevel stays null and prints as
            // the template renders nulls.
            for (int r = 0; r < dtItemsUnderStockData.Rows.Count; r++)
            {
                if (dtItemsUnderStockData.Rows[r]["StockAvailable"] == System.DBNull.Value)
                    dtItemsUnderStockData.Rows[r]["StockAvailable"] = 0.0M;
            }
            dtItemsUnderStockData.TableName = "ItemsStockList";

            DataSet ds1 = new DataSet();
            ds1.Tables.Add(dtItemsUnderStockData);
            // The table itself gets no AcceptChanges call, but the DataSet's AcceptChanges commits
            // all its tables, including the zeroed stock cells.
            ds1.AcceptChanges();

            using (Report report = new Report())
            {
                report.Load(@".\Reports\ItemsUnderStockReport.frx");
                report.RegisterData(ds1);

                foreach (FastReport.Data.DataSourceBase item in report.Dictionary.DataSources)
                {
                    item.Enabled = true;
                }

                SetReportHeaderOptions(report);

                string title1 = CLocale.GetTextByName("ITEMS_UNDER_STOCK", "Items Under Stock");
                report.SetParameterValue("lblHeading", title1);
                report.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                report.SetParameterValue("hdrItemCode", CLocale.GetTextByName("hdrItemCode", "Item Code"));
                report.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                report.SetParameterValue("hdrUOM", CLocale.GetTextByName("hdrUOM", "UOM"));
                report.SetParameterValue("hdrStockAvailable", CLocale.GetTextByName("hdrStockAvailable", "Available Stock"));
                report.SetParameterValue("hdrReOrderLevel", CLocale.GetTextByName("hdrReOrderLevel", "ReOrder Level"));


                PrintOrPreviewReport(report, title1, _Owner);
            }
        }

        /// <summary>
        /// Lists item stock with expiry dates. As with the under-stock report, every row passed in
        /// is printed unchanged apart from null stock.
        /// </summary>
        public static void ItemsExpiryReport(DataTable dtItemsUnderStockData, IWin32Window _Owner = null)
        {
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
                return;
            if (dtItemsUnderStockData == null)
            {
                dtItemsUnderStockData = new DataTable("ItemsExpiryList");
                dtItemsUnderStockData.Columns.Add("ItemCode");
                dtItemsUnderStockData.Columns.Add("ItemName");
                dtItemsUnderStockData.Columns.Add("UnitOfMeasureName");
                dtItemsUnderStockData.Columns.Add("StockAvailable", typeof(decimal));
                dtItemsUnderStockData.Columns.Add("ExpiryDate", typeof(DateTime));
                dtItemsUnderStockData.AcceptChanges();
            }

            for (int r = 0; r < dtItemsUnderStockData.Rows.Count; r++)
            {
                if (dtItemsUnderStockData.Rows[r]["StockAvailable"] == System.DBNull.Value)
                    dtItemsUnderStockData.Rows[r]["StockAvailable"] = 0.0M;
            }

            // The table is renamed to the name this template binds to, even when the caller built
            // it under another name.
            dtItemsUnderStockData.TableName = "ItemsExpiryList";

            DataSet ds1 = new DataSet();
            ds1.Tables.Add(dtItemsUnderStockData);
            ds1.AcceptChanges();

            using (Report report = new Report())
            {
                report.Load(@".\Reports\ItemsExpiryReport.frx");
                report.RegisterData(ds1);

                foreach (FastReport.Data.DataSourceBase item in report.Dictionary.DataSources)
                {
                    item.Enabled = true;
                }

                SetReportHeaderOptions(report);

                // The title comes from the locale by key, with the English text used as the
                // fallback.
                string title1 = CLocale.GetTextByName("ITEMS_EXPRY", "Items Expiry");
                report.SetParameterValue("lblHeading", title1);
                report.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                report.SetParameterValue("hdrItemCode", CLocale.GetTextByName("hdrItemCode", "Item Code"));
                report.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                report.SetParameterValue("hdrUOM", CLocale.GetTextByName("hdrUOM", "UOM"));
                report.SetParameterValue("hdrStockAvailable", CLocale.GetTextByName("hdrStockAvailable", "Available Stock"));
                report.SetParameterValue("hdrExpiryDate", CLocale.GetTextByName("hdrExpiryDate", "Expiry Date"));


                PrintOrPreviewReport(report, title1, _Owner);
            }
        }
        #endregion
    }
}
