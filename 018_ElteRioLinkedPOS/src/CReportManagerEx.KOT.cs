/*
 * Prints kitchen order tickets, one per restaurant department, for the items of an order. The sold
 * items are first sorted into per-department dictionaries using the item-to-department map.
 * Department id 1 is filled last and also takes the items that have no department mapping. For
 * each department with items, a DataTable of item and modifier rows is built, keeping only entries
 * present in the KOT item list. It is then bound to a FastReport template chosen from that
 * department's printer settings or paper width, header parameters are set, and the ticket is sent
 * to the department's printer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using FastReport;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Barcoder;

namespace ElteRio.LinkedPOS
{
    public partial class CReportManagerEx
    {
        /// <summary>
        /// Builds and prints one ticket per department that has at least one matching row. The
        /// quantities come from restuOrderKOTItems, not from the sold items, so the caller controls
        /// what is printed by choosing which entries it passes there.
        /// </summary>
        public static void PrintKOT(string _InvoiceNumber, int _OrderNumber, string _OrderReference, int _OrderSourceType,int _FloorId,string _FloorName, 
                                    int _TableOrRoomId,string _TableOrRoomName,string _Cashier, List<VMRestuOrderItemSold> _SoldItems, List<VMRestuOrderKOTItems> restuOrderKOTItems, IWin32Window _Owner = null)
        {
            // Percent fallback used when the configured restaurant scaling factor cannot be
            // converted to a decimal.
            int DefaultScalingFactor = 100;
            // A case-insensitive "None" setting for printing or preview turns off all ticket
            // output, so nothing is grouped or printed.
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0) { return; }

            #region Printing KOT
            // Outer key is the department name and inner key is the order item id. An item
            // therefore appears at most once per department, and a later assignment replaces an
            // earlier one. Departments that share a name share one ticket.
            Dictionary<string, Dictionary<string, VMRestuOrderItemSold>> kotTable = new Dictionary<string, Dictionary<string, VMRestuOrderItemSold>>();
            
            // First pass covers every department except id 1, so that when id 1 is filled it can
            // see which items the other departments already hold.
            foreach (var RestuDept in m_RestuDepartmentsMap.Values)
            {
                if(RestuDept.RestuDepartmentIdPK != 1)
                {
                    if (!kotTable.ContainsKey(RestuDept.RestuDepartmentName))
                    {
                        kotTable[RestuDept.RestuDepartmentName] = new Dictionary<string, VMRestuOrderItemSold>();
                    }
                    foreach (var item in _SoldItems)
                    {
                        if (m_RestuDepartmentItemsMap.ContainsKey(item.ItemIdFK))
                        {
                            if (m_RestuDepartmentItemsMap[item.ItemIdFK].RestuDepartmentIdPK == RestuDept.RestuDepartmentIdPK)
                            {
                                kotTable[RestuDept.RestuDepartmentName][item.RestuOrderItemIdPK] = item;
                            }
                        }
                    }
                }
            }
            // Second pass fills department id 1 with its own mapped items plus every item that has
            // no entry in the department item map. If no department has id 1, unmapped items are
            // never printed.
            foreach (var RestuDept in m_RestuDepartmentsMap.Values)
            {
                if (RestuDept.RestuDepartmentIdPK == 1)
                {
                    if (!kotTable.ContainsKey(RestuDept.RestuDepartmentName))
                    {
                        kotTable[RestuDept.RestuDepartmentName] = new Dictionary<string, VMRestuOrderItemSold>();
                    }
                    foreach (var item in _SoldItems)
                    {
                        if (m_RestuDepartmentItemsMap.ContainsKey(item.ItemIdFK))
                        {
                            if (m_RestuDepartmentItemsMap[item.ItemIdFK].RestuDepartmentIdPK == RestuDept.RestuDepartmentIdPK)
                            {
                                kotTable[RestuDept.RestuDepartmentName][item.RestuOrderItemIdPK] = item;
                            }
                        }
                        else
                        {
                            // The item is added to department 1 when any ticket table lacks it.
                            // Unmapped items are never placed in other departments, so each one
                            // ends up in department 1; repeated adds just overwrite the same key.
                            foreach (var kotData in kotTable.Values)
                            {
                                if (!kotData.ContainsKey(item.RestuOrderItemIdPK))
                                {
                                    kotTable[RestuDept.RestuDepartmentName][item.RestuOrderItemIdPK] = item;
                                }
                            }
                        }
                    }
                }
            }
            // Replaced with a fresh table for each department below. Adding the same DataTable to
            // a second DataSet would throw, and reusing it would also mix rows between tickets.
            DataTable kotItems = new DataTable("RestuOrder");

            foreach (var dept in kotTable.Keys)
            {
                if (kotTable[dept].Count > 0)
                {
                    kotItems = new DataTable("RestuOrder");

                    // Rows print in the order's serial-number order, not in the order the items
                    // were added to the dictionary.
                    List<VMRestuOrderItemSold> salesItems = kotTable[dept].Values.OrderBy(si => si.SerialNumber).ToList();

                    // GroupId is typed as Int32; the other columns default to string, so
                    // quantities are stored already formatted.
                    kotItems.Columns.Add("GroupId", typeof(Int32));
                    kotItems.Columns.Add("ItemName");
                    kotItems.Columns.Add("QuantitySold");
                    kotItems.Columns.Add("PreparationInstructions");
                    kotItems.AcceptChanges();

                    if (salesItems != null && salesItems.Count > 0)
                    {
                        DataRow kotRow = null;
                        VMRestuOrderKOTItems sData = null;
                        VMRestuOrderItemSold soldItem = null;
                        VMRestuOrderItemModifierSold soldItemModifier = null;
                        // count increases for every sold item, even one with no KOT entry, so each
                        // modifier row shares its parent's GroupId. Example: item A with two
                        // printed modifiers, then item B, gives GroupIds 1, 1, 1, 2.
                        int count = 0;

                        for (int i = 0; i < salesItems.Count; i++)
                        {
                            count++;
                            kotRow = null;
                            soldItem = salesItems[i];

                            // Case-insensitive id match against the KOT list. A sold item with no
                            // KOT entry gets no row of its own.
                            sData = restuOrderKOTItems.FirstOrDefault(itm => string.Compare(itm.OrderItemOrModifierIdFK, soldItem.RestuOrderItemIdPK, true) == 0);
                            if (sData != null)
                            {
                                kotRow = kotItems.NewRow();
                                kotRow["GroupId"] = count;
                                kotRow["ItemName"] = soldItem.ItemName;
                                kotRow["QuantitySold"] = sData.QuantitySold.FormatNumber(CLocale.DigitsAfterDecimalInQuantity);
                                kotRow["PreparationInstructions"] = soldItem.PreparationInstructions;

                                kotItems.Rows.Add(kotRow);
                            }

                            // Modifiers are checked even when the parent item produced no row, so
                            // a modifier row can appear on its own under a GroupId.
                            if (soldItem.ItemModifiers?.Count > 0)
                            {
                                // Modifiers print in SequenceNumber order beneath their parent
                                // item.
                                List<VMRestuOrderItemModifierSold> m_Modifiers = soldItem.ItemModifiers.OrderBy(si => si.SequenceNumber).ToList();
                                for (int j = 0; j < m_Modifiers.Count; j++)
                                {
                                    soldItemModifier = m_Modifiers[j];

                                    sData = restuOrderKOTItems.FirstOrDefault(itm => string.Compare(itm.OrderItemOrModifierIdFK, soldItemModifier.RestuOrderItemModifierIdPK, true) == 0);
                                    if (sData != null)
                                    {
                                        kotRow = kotItems.NewRow();
                                        kotRow["GroupId"] = count;

                                        // Pizza ingredients show only their name after the dot
                                        // prefix; other modifier types are prefixed with the
                                        // translated name of their enum value, for example
                                        // ".....<type> - <name>".
                                        if (soldItemModifier.ModifierType == (int)enRestuMenuModifiers.PIZZAINGREDIENTS)
                                        {
                                            kotRow["ItemName"] = string.Format(".....{0}", soldItemModifier.ItemName);
                                        }
                                        else
                                        {
                                            kotRow["ItemName"] = string.Format(".....{0} - {1}", ((enRestuMenuModifiers)soldItemModifier.ModifierType).ToString().GetTextByName(), soldItemModifier.ItemName);
                                        }

                                        // A zero or negative KOT quantity on a modifier prints as
                                        // an empty cell instead of a number.
                                        if (sData.QuantitySold > 0)
                                        {
                                            kotRow["QuantitySold"] = sData.QuantitySold.FormatNumber(CLocale.DigitsAfterDecimalInQuantity);
                                        }
                                        else
                                        {
                                            kotRow["QuantitySold"] = "";
                                        }
                                        kotRow["PreparationInstructions"] = soldItemModifier.PreparationInstructions;

                                        kotItems.Rows.Add(kotRow);
                                    }
                                }
                            }
                        }
                        kotItems.AcceptChanges();
                    }

                    //check if kot items is not null or empty
                    if (kotItems != null && kotItems.Rows.Count != 0)
                    {
                        string paperFileExt = "";
                        CRestuDepartmentPrinterSettings kotPrintSettings = null;
                        // A department without saved printer settings gets the restaurant invoice
                        // printer, paper, print size and scaling. These are stored back into the
                        // shared map, so later calls reuse them instead of rebuilding them.
                        if (!RestuDepartmentPrinterSettings.ContainsKey(dept))
                        {
                            RestuDepartmentPrinterSettings[dept] = new CRestuDepartmentPrinterSettings()
                            {
                                RestuDepartmentName = dept,
                                PrinterName = CAppConfig.RestaurantInvoicePrinterName,
                                PaperSize = CAppConfig.RestaurantInvoicePrintingPaperSize,
                                PrintSize = CAppConfig.RestaurantInvoicePrintingSize,
                                ScalePrint = CAppConfig.RestaurantInvoiceScalingFactor.ToDecimal(DefaultScalingFactor).Value
                            };
                        }
                        kotPrintSettings = RestuDepartmentPrinterSettings[dept];
                        // The table is renamed before registration so the report sees it under the
                        // name KOTItemsList.
                        kotItems.TableName = "KOTItemsList";
                        DataSet ds = new DataSet();
                        ds.Tables.Add(kotItems);
                        ds.AcceptChanges();
                        using (Report report = new Report())
                        {
                            #region Loading Report
                            string strReportFile = "";
                            // With no explicit print size, the template variant is derived from
                            // the printer's paper width in hundredths of an inch. For example,
                            // width 280 gives "3.0Inch" and loads KOT3.0Inch.frx, while a width
                            // outside 200–400, an unknown paper or an unknown printer leaves the
                            // suffix empty and selects plain KOT.
                            if (string.IsNullOrWhiteSpace(kotPrintSettings.PrintSize))
                            {
                                PrinterSettings pS = CPrinterHelper.GetPrinterSettings(kotPrintSettings.PrinterName);
                                if (pS != null)
                                {
                                    CLoggingHelper.INSTANCE.Write("Trying to get paper size for paper [" + kotPrintSettings.PaperSize + "]");
                                    PaperSize paperSize = CPrinterHelper.GetPaperSizeByName(pS, kotPrintSettings.PaperSize);
                                    if (paperSize != null)
                                    {
                                        CLoggingHelper.INSTANCE.Write("Retrieved paper size having Width " + paperSize.Width);
                                        paperFileExt = "";
                                        if (paperSize.Width >= 200 && paperSize.Width <= 300)
                                        {
                                            paperFileExt = "3.0Inch";
                                        }
                                        else if (paperSize.Width > 300 && paperSize.Width <= 360)
                                        {
                                            paperFileExt = "3.5Inch";
                                        }
                                        else if (paperSize.Width > 360 && paperSize.Width <= 400)
                                        {
                                            paperFileExt = "4.0Inch";
                                        }
                                        CLoggingHelper.INSTANCE.Write("Selected paper size is [" + paperFileExt + "]");
                                    }
                                    else
                                    {
                                        CLoggingHelper.INSTANCE.Write("Failed to get paper size for paper [" + kotPrintSettings.PaperSize + "]. Full size paper will be used.");
                                    }
                                }
                                strReportFile = "KOT" + paperFileExt;
                            }
                            else
                            {
                                // An explicit print size is appended as is, for example a value
                                // "4.0Inch" selects KOT4.0Inch.frx.
                                strReportFile = "KOT" + kotPrintSettings.PrintSize;
                            }
                            CLoggingHelper.INSTANCE.Write("KOT file name = " + strReportFile);
                            // Falls back to the base KOT template if the chosen variant file does
                            // not exist. The path is relative to the process working directory.
                            if (!File.Exists(@".\Reports\" + strReportFile + ".frx"))
                            {
                                strReportFile = "KOT";
                            }

                            report.Load(@".\Reports\" + strReportFile + ".frx");
                            CLoggingHelper.INSTANCE.Write(@".\Reports\" + strReportFile + ".frx");
                            report.RegisterData(ds);

                            //Check the ReportDatasets and set state to active
                            foreach (FastReport.Data.DataSourceBase dataSource in report.Dictionary.DataSources)
                            {
                                dataSource.Enabled = true;
                            }
                            #endregion

                            // Header settings shared with other reports are applied before the
                            // ticket-specific parameters below.
                            SetReportHeaderOptions(report);

                            // The heading names the department, for example "Kitchen Order", with
                            // the word "Order" translated.
                            string lblHeading = string.Format("{0} {1}", dept, "ORDER".GetTextByName("Order"));
                            report.SetParameterValue("lblHeading", lblHeading);
                            // Delivery orders print as Delivery, table and room service both print
                            // as Dine-In, and every other source type prints as Take Away.
                            if (_OrderSourceType == (int)enRestuOrderSourceType.Delivery)
                            {
                                report.SetParameterValue("lblOrderType", "DELIVERY".GetTextByName("Delivery"));
                            }
                            else if (_OrderSourceType == (int)enRestuOrderSourceType.TableService || _OrderSourceType == (int)enRestuOrderSourceType.RoomService)
                            {
                                report.SetParameterValue("lblOrderType", "DINE_IN".GetTextByName("Dine-In"));
                            }
                            else
                            {
                                report.SetParameterValue("lblOrderType", "TAKE_AWAY".GetTextByName("Take Away"));
                            }
                            report.SetParameterValue("lblOrderNumber", _OrderNumber.ToString());

                            // A negative floor or table id means the order has no seating
                            // location, so both label and value text objects for floor and table
                            // are hidden instead of printing blanks.
                            if (_FloorId < 0 || _TableOrRoomId < 0)
                            {
                                report.SuppressTextObject("txtlblFloor");
                                report.SuppressTextObject("txtvalFloor");
                                report.SuppressTextObject("txtlblTable");
                                report.SuppressTextObject("txtvalTable");
                            }
                            else
                            {
                                report.SetParameterValue("lblFloor", "FLOOR".GetTextByName("Floor"));
                                report.SetParameterValue("valFloor", _FloorName);
                                report.SetParameterValue("lblTable", "TABLE".GetTextByName("Table"));
                                report.SetParameterValue("valTable", _TableOrRoomName);
                            }

                            report.SetParameterValue("lblOrderReference", "REFERENCE".GetTextByName("Reference"));
                            report.SetParameterValue("valOrderReference", _OrderReference);

                            // The date-time label is formatted for the current reading direction.
                            report.SetParameterValue("lblDateTime", GetFormattedTranslatedLabel("DATE_TIME", CLocale.RightToLeft));
                            // The printed time is the moment of printing, not when the order was
                            // created.
                            report.SetParameterValue("valDateTime", CDT.GetCurrentDateTime());
                            report.SetParameterValue("lblCashier", "CASHIER".GetTextByName("Cashier"));
                            // A null cashier prints as an empty value.
                            report.SetParameterValue("valCashier", _Cashier ?? "");

                            report.SetParameterValue("hdrItemName", "hdrItemName".GetTextByName("Item Name"));
                            report.SetParameterValue("hdrQty", "hdrQty".GetTextByName("Qty"));

                            // The effective printer settings are logged before printing so a
                            // misrouted ticket can be traced.
                            CLoggingHelper.INSTANCE.Write(kotPrintSettings.ToString());
                            // Sends the ticket to the department's printer with the configured
                            // paper size, using the heading as the print title and the
                            // department's paper-roll setting.
                            report.PrintEx(kotPrintSettings.PrinterName, kotPrintSettings.PaperSize, lblHeading, kotPrintSettings.UsePaperRoll);

                        }
                    }
                }
            }

            #endregion
        }
    }
}
