/*
 * Prints a separate order ticket for each retail department that has items in a sale order. Sold
 * items are grouped by department using m_RetailDepartmentsMap and m_RetailDepartmentItemsMap,
 * which must already be filled, or nothing prints. Each group becomes a DataTable that is
 * registered with a FastReport template. The template is chosen from the department's configured
 * print size, or else from the printer's paper width. Printer settings per department are created
 * on first use from the restaurant invoice configuration and cached in
 * RetailDepartmentPrinterSettings for later calls.
 */
using ElteRio.Common;
using ElteRio.Devices;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.IntegrationKit;
using FastReport;
using FastReport.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class CReportManagerEx
    {
        #region Public Members
        /// <summary>
        /// Returns without printing when department printing is turned off in the configuration, or
        /// when either department map is null or empty; a null SoldItems list also results in no
        /// tickets.
        /// </summary>
        public static void PrintRetailSaleDepartmentTickets(VMSaleOrder _SaleOrder, IWin32Window _Owner = null)
        {
            // Used only when default printer settings are built, as the second argument to
            // CTypeHelper.ToDecimal for the configured scaling factor.
            Int32 _Value = 100;

            if (!CAppConfig.InvoiceDepartmentPrinting)
            {
                return;
            }

            // If no departments exists - invalid condition
            if (m_RetailDepartmentsMap == null || m_RetailDepartmentsMap.Count == 0)
            {
                return;
            }

            // If department items map is not populated - invalid condition
            if (m_RetailDepartmentItemsMap == null || m_RetailDepartmentItemsMap.Count == 0)
            {
                return;
            }

            // Maps department name to the items for that department, keyed by SaleOrderItemIdPK.
            // Two departments with the same name therefore share one bucket, and a repeated item
            // key keeps only the last item.
            Dictionary<string, Dictionary<string, VMSaleOrderItemSold>> _department_items_map = new Dictionary<string, Dictionary<string, VMSaleOrderItemSold>>();
            if (_SaleOrder.SoldItems != null)
            {
                // Group sold items according to departments
                foreach (VMSaleOrderItemSold _soi in _SaleOrder.SoldItems.OrderBy(si => si.SerialNumber).ToList())
                {
                    // Every department gets an entry even if none of its items were sold. For
                    // example, with three departments and two items both in department A, there
                    // are three keys, but only A passes the Count check below and prints.
                    foreach (VMItemDepartments _department in m_RetailDepartmentsMap.Values)
                    {
                        if (!_department_items_map.ContainsKey(_department.DepartmentName))
                        {
                            _department_items_map[_department.DepartmentName] = new Dictionary<string, VMSaleOrderItemSold>();
                        }

                        // A sold item whose ItemIdFK is missing from the department items map
                        // matches no department and is left off every ticket.
                        if (m_RetailDepartmentItemsMap.ContainsKey(_soi.ItemIdFK) && m_RetailDepartmentItemsMap[_soi.ItemIdFK].DepartmentIdPK == _department.DepartmentIdPK)
                        {
                            _department_items_map[_department.DepartmentName][_soi.SaleOrderItemIdPK] = _soi;
                        }
                    }
                }
            }

            // Proceed if there are any department against sale order items exists
            DataTable _tbl = null;
            // Each department with at least one item is printed as its own ticket, with its own
            // table, dataset and report.
            foreach (string _department in _department_items_map.Keys)
            {
                if (_department_items_map[_department].Count > 0)
                {
                    _tbl = new DataTable("DOTItemsList");
                    // Dictionary enumeration order is not guaranteed, so the items are sorted by
                    // SerialNumber again before the rows are built.
                    List<VMSaleOrderItemSold> _soi = _department_items_map[_department].Values.OrderBy(si => si.SerialNumber).ToList();

                    _tbl.Columns.Add("GroupId", typeof(int));
                    _tbl.Columns.Add("ItemName");
                    _tbl.Columns.Add("QuantitySold");
                    _tbl.Columns.Add("PreparationInstructions");
                    _tbl.AcceptChanges();

                    if (_soi != null && _soi.Count > 0)
                    {
                        DataRow _dr = null;
                        VMSaleOrderItemSold _itm = null;
                        Int32 _group_id = 0;

                        for (Int32 _i = 0; _i < _soi.Count; _i++)
                        {
                            // GroupId is a running number that starts again for each department,
                            // so a ticket with three items gets 1, 2 and 3.
                            _group_id += 1;
                            _dr = null;
                            _itm = _soi[_i];
                            _dr = _tbl.NewRow();
                            _dr["GroupId"] = _group_id;
                            _dr["ItemName"] = _itm.ItemName;
                            // Quantity is stored as formatted text, with the number of decimals
                            // taken from the locale's quantity setting.
                            _dr["QuantitySold"] = CFormatHelper.FormatNumber(_itm.QuantitySold, CLocale.DigitsAfterDecimalInQuantity);
                            _dr["PreparationInstructions"] = _itm.PreparationInstructions;

                            _tbl.Rows.Add(_dr);
                        }

                        _tbl.AcceptChanges();
                    }

                    if (_tbl != null && _tbl.Rows.Count > 0)
                    {
                        string _PaperSize = "";
                        CRetailDepartmentPrinterSettings _printer_settings = null;

                        // The first time a department prints, defaults taken from the restaurant
                        // invoice printer settings are stored. Later tickets for that department
                        // reuse the stored entry, including any changes made to it elsewhere.
                        if (!RetailDepartmentPrinterSettings.ContainsKey(_department))
                        {
                            RetailDepartmentPrinterSettings[_department] = new CRetailDepartmentPrinterSettings()
                            {
                                RetailDepartmentName = _department,
                                PrinterName = CAppConfig.RestaurantInvoicePrinterName,
                                PaperSize = CAppConfig.RestaurantInvoicePrintingPaperSize,
                                PrintSize = CAppConfig.RestaurantInvoicePrintingSize,
                                ScalePrint = CTypeHelper.ToDecimal(CAppConfig.RestaurantInvoiceScalingFactor, _Value).Value
                            };
                        }

                        _printer_settings = RetailDepartmentPrinterSettings[_department];

                        _tbl.TableName = "DOTItemsList";

                        DataSet _ds = new DataSet();
                        _ds.Tables.Add(_tbl);
                        _ds.AcceptChanges();

                        using (Report _print_dot = new Report())
                        {
                            string _DOTPaperSizeName = "";
                            // With no explicit print size, the template suffix comes from the
                            // printer's paper width. If the printer settings or the named paper
                            // cannot be found, the suffix stays empty and the template name
                            // becomes "DOT".
                            if (string.IsNullOrWhiteSpace(_printer_settings.PrintSize))
                            {
                                var _printer_settings_objs = CPrinterHelper.GetPrinterSettings(_printer_settings.PrinterName);
                                if (_printer_settings_objs != null)
                                {
                                    CLoggingHelper.INSTANCE.Write("Trying to get paper size for paper [" + _printer_settings.PaperSize + "]");
                                    var _paper = CPrinterHelper.GetPaperSizeByName(_printer_settings_objs, _printer_settings.PaperSize);
                                    if (_paper != null)
                                    {
                                        CLoggingHelper.INSTANCE.Write(string.Format("Retrieved paper size having Width {0}", _paper.Width));
                                        _PaperSize = "";
                                        // Width bands map to template suffixes. For example, a
                                        // width of 280 gives "3.0Inch" and the template
                                        // DOT3.0Inch, and 350 gives "3.5Inch". A width below 200
                                        // or above 400 leaves the suffix empty.
                                        if (_paper.Width >= 200 && _paper.Width <= 300)
                                        {
                                            _PaperSize = "3.0Inch";
                                        }
                                        else if (_paper.Width > 300 && _paper.Width <= 360)
                                        {
                                            _PaperSize = "3.5Inch";
                                        }
                                        else if (_paper.Width > 360 && _paper.Width <= 400)
                                        {
                                            _PaperSize = "4.0Inch";
                                        }

                                        CLoggingHelper.INSTANCE.Write("Selected paper size is [" + _PaperSize + "]");
                                    }
                                    else
                                    {
                                        CLoggingHelper.INSTANCE.Write("Failed to get paper size for paper [" + _printer_settings.PaperSize + "]. Full size paper will be used.");
                                    }
                                }

                                _DOTPaperSizeName = "DOT" + _PaperSize;
                            }
                            else
                            {
                                // A configured print size is used as given, so "4.0Inch" selects
                                // DOT4.0Inch without querying the printer.
                                _DOTPaperSizeName = "DOT" + _printer_settings.PrintSize;
                            }

                            CLoggingHelper.INSTANCE.Write("DOT file name = " + _DOTPaperSizeName);

                            // The path is relative to the current working directory. When the
                            // size-specific template does not exist, the generic DOT.frx is loaded
                            // instead.
                            if (!System.IO.File.Exists(@".\Reports\" + _DOTPaperSizeName + ".frx"))
                            {
                                _DOTPaperSizeName = "DOT";
                            }

                            _print_dot.Load(@".\Reports\" + _DOTPaperSizeName + ".frx");
                            _print_dot.RegisterData(_ds);
                            // Every data source in the loaded template is enabled, so the
                            // registered DOTItemsList table can feed the report's bands.
                            foreach (DataSourceBase ds in _print_dot.Dictionary.DataSources)
                            {
                                ds.Enabled = true;
                            }

                            // Set custom header and footer
                            SetReportHeaderOptions(_print_dot);

                            // The heading is the department name followed by the localized word
                            // for "Order". The same text is also passed to PrintEx.
                            string _HeadingInvoiceType = string.Format("{0} {1}", _department, CLocale.GetTextByName("ORDER", "Order"));
                            _print_dot.SetParameterValue("lblHeading", _HeadingInvoiceType);
                            _print_dot.SetParameterValue("lblOrderNumber", _SaleOrder.InvoiceNumber);
                            _print_dot.SetParameterValue("lblOrderReference", CLocale.GetTextByName("REFERENCE", "Reference"));
                            _print_dot.SetParameterValue("valOrderReference", _SaleOrder.ReferenceNumber);
                            _print_dot.SetParameterValue("lblDateTime", GetFormattedTranslatedLabel("DATE_TIME", CLocale.RightToLeft, ""));
                            _print_dot.SetParameterValue("valDateTime", CDT.GetCurrentDateTime());
                            _print_dot.SetParameterValue("lblCashier", CLocale.GetTextByName("CASHIER", "Cashier"));
                            // A null cashier name is replaced by an empty string before it is set
                            // as a report parameter.
                            _print_dot.SetParameterValue("valCashier", _SaleOrder.CreatedByName ?? "");
                            _print_dot.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                            _print_dot.SetParameterValue("hdrQty", CLocale.GetTextByName("hdrQty", "Qty"));

                            _print_dot.PrintEx(_printer_settings.PrinterName, _printer_settings.PaperSize, _HeadingInvoiceType,
                                _printer_settings.UsePaperRoll, 1);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
