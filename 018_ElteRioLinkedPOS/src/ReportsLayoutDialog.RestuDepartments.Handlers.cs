/*
 * Edits the kitchen-order printer settings of each restaurant department and part of the property
 * invoice print settings, with a live preview. Clicking a department node parses its stored JSON
 * settings, takes the entry for this sales desk, and fills the printer, paper size and print size
 * combos and the paper-roll box, falling back per field to the restaurant invoice defaults in
 * CAppConfig. A printer change refills the paper sizes, a paper size change resets the print size,
 * and each of these handlers ends by rebuilding the preview. The preview loads a .frx template
 * chosen by print size, fills it with sample rows and labels, and sizes its page to the chosen
 * paper. The combo handlers read the desk entry that the node click stores, so stored values are
 * restored only after a department has been clicked.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing.Printing;
using System.Windows.Forms;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Common;
using ElteRio.Common;
using FastReport;
using FastReport.Utils;
using ElteRio.LinkedPOS.AppContext;
using Newtonsoft.Json;

namespace ElteRio.LinkedPOS
{
    public partial class ReportsLayoutDialog : ThemedForm
    {
        #region RestuDepartments Event Handlers
        /// <summary>
        /// Loads the clicked department's settings into the editor controls. The Save button is
        /// turned off first and turned back on only for a node whose Tag is a VMRestuDepartments
        /// with a key of 1 or more. Any other node leaves the button off and the fields unchanged.
        /// </summary>
        private void tvRestuDepartments_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            btnSaveRestuDepartmentSettings.Enabled = false;
            if (e.Node == null)
            {
                return;
            }

            tvRestuDepartments.SelectedNode = e.Node;

            m_SelectedRestuDepartment = e.Node.Tag as VMRestuDepartments;

            if (m_SelectedRestuDepartment != null
                && m_SelectedRestuDepartment.RestuDepartmentIdPK >= 1)
            {
                btnSaveRestuDepartmentSettings.Enabled = true;

                // Clear the three selections and the settings list first so nothing from the
                // previously clicked department remains if a branch below leaves a field unset,
                // or is saved with a department that has no settings yet.
                cboRestuDepartmentPrinter._SelectedValue = "";
                cboRestuDepartmentPrintingPaperSize._SelectedValue = "";
                cboRestuDepartmentPrintingSize._SelectedValue = "";
                m_SelectedSaleDeskRestuDepartmentSettings = null;
                m_SelectedRestuDepartmentSettingsList = null;

                // A blank settings string skips parsing and goes straight to the config defaults
                // in the final else branch.
                if (!String.IsNullOrWhiteSpace(m_SelectedRestuDepartment.RestuDepartmentSettings))
                {
                    try
                    {
                        // The normal stored form is a JSON array with one entry per sales desk. A
                        // literal "null" parses to null and is replaced by an empty list. That
                        // leaves the desk entry null, so the defaults branch below fills the
                        // fields.
                        m_SelectedRestuDepartmentSettingsList = JsonConvert.DeserializeObject<List<CRestuDepartmentPrinterSettings>>(m_SelectedRestuDepartment.RestuDepartmentSettings);
                        if (m_SelectedRestuDepartmentSettingsList == null)
                        {
                            m_SelectedRestuDepartmentSettingsList = new List<CRestuDepartmentPrinterSettings>();
                        }
                        else
                        {
                            // Only the entry whose SalesDeskId equals this desk's id is edited. If
                            // two entries share that id, the first one wins.
                            m_SelectedSaleDeskRestuDepartmentSettings = m_SelectedRestuDepartmentSettingsList.FirstOrDefault(ds => ds.SalesDeskId == CAppConfig.SalesDeskId);
                        }
                    }
                    catch
                    {
                        // Fallback for settings stored as a single object rather than a list. It
                        // is taken as this desk's entry when its SalesDeskId matches. If this
                        // second parse also throws, the exception leaves the handler.
                        m_SelectedRestuDepartmentSettingsList = new List<CRestuDepartmentPrinterSettings>();

                        CRestuDepartmentPrinterSettings l_order = JsonConvert.DeserializeObject<CRestuDepartmentPrinterSettings>(m_SelectedRestuDepartment.RestuDepartmentSettings);
                        if (l_order != null)
                        {
                            m_SelectedRestuDepartmentSettingsList.Add(l_order);
                        }
                        m_SelectedSaleDeskRestuDepartmentSettings = m_SelectedRestuDepartmentSettingsList.FirstOrDefault(ds => ds.SalesDeskId == CAppConfig.SalesDeskId);
                    }

                    // Each stored field that is blank falls back on its own to the matching
                    // restaurant invoice default, so a partly filled entry still shows a complete
                    // selection.
                    if (m_SelectedSaleDeskRestuDepartmentSettings != null)
                    {
                        if(!String.IsNullOrWhiteSpace(m_SelectedSaleDeskRestuDepartmentSettings.PrinterName))
                        {
                            cboRestuDepartmentPrinter._SelectedValue = m_SelectedSaleDeskRestuDepartmentSettings.PrinterName;
                        }
                        else
                        {
                            cboRestuDepartmentPrinter._SelectedValue = CAppConfig.RestaurantInvoicePrinterName;
                        }

                        if (!String.IsNullOrWhiteSpace(m_SelectedSaleDeskRestuDepartmentSettings.PaperSize))
                        {
                            cboRestuDepartmentPrintingPaperSize._SelectedValue = m_SelectedSaleDeskRestuDepartmentSettings.PaperSize;
                        }
                        else
                        {
                            cboRestuDepartmentPrintingPaperSize._SelectedValue = CAppConfig.RestaurantInvoicePrintingPaperSize;
                        }

                        // Stored print sizes spell inches as "Inch" while the combo values use a
                        // double-quote mark, so "3Inch" is shown as 3". An empty config value
                        // falls back to PAPER_SIZE_A4.
                        if (!String.IsNullOrWhiteSpace(m_SelectedSaleDeskRestuDepartmentSettings.PrintSize))
                        {
                            cboRestuDepartmentPrintingSize._SelectedValue = (!String.IsNullOrWhiteSpace(m_SelectedSaleDeskRestuDepartmentSettings.PrintSize) ? m_SelectedSaleDeskRestuDepartmentSettings.PrintSize.Replace("Inch", "\"") : PAPER_SIZE_A4);
                        }
                        else
                        {
                            cboRestuDepartmentPrintingSize._SelectedValue = (!String.IsNullOrWhiteSpace(CAppConfig.RestaurantInvoicePrintingSize) ? CAppConfig.RestaurantInvoicePrintingSize.Replace("Inch", "\"") : PAPER_SIZE_A4);
                        }

                        // UsePaperRoll is a plain bool, so it is copied as stored with no fallback
                        // to the config default.
                        cbRestuDepartmentUsePaperRoll.Checked = m_SelectedSaleDeskRestuDepartmentSettings.UsePaperRoll;
                    }
                    else
                    {
                        // This desk has no entry, for example when the list holds only other
                        // desks, so every control shows the restaurant invoice defaults.
                        cboRestuDepartmentPrinter._SelectedValue = CAppConfig.RestaurantInvoicePrinterName;
                        cboRestuDepartmentPrintingPaperSize._SelectedValue = CAppConfig.RestaurantInvoicePrintingPaperSize;
                        cboRestuDepartmentPrintingSize._SelectedValue = (!String.IsNullOrWhiteSpace(CAppConfig.RestaurantInvoicePrintingSize) ? CAppConfig.RestaurantInvoicePrintingSize.Replace("Inch", "\"") : PAPER_SIZE_A4);
                        cbRestuDepartmentUsePaperRoll.Checked = CAppConfig.RestaurantInvoiceUsePaperRoll;
                    }
                }
                else
                {
                    cboRestuDepartmentPrinter._SelectedValue = CAppConfig.RestaurantInvoicePrinterName;
                    cboRestuDepartmentPrintingPaperSize._SelectedValue = CAppConfig.RestaurantInvoicePrintingPaperSize;
                    cboRestuDepartmentPrintingSize._SelectedValue = (!String.IsNullOrWhiteSpace(CAppConfig.RestaurantInvoicePrintingSize) ? CAppConfig.RestaurantInvoicePrintingSize.Replace("Inch", "\"") : PAPER_SIZE_A4);
                    cbRestuDepartmentUsePaperRoll.Checked = CAppConfig.RestaurantInvoiceUsePaperRoll;
                }
            }
        }

        /// <summary>
        /// Refills the paper size list for the newly chosen printer, reselects a size, then redraws
        /// the preview.
        /// </summary>
        private void cboRestuDepartmentPrinter__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            // The list is cleared first so sizes from the previous printer don't pile up. If the
            // item is null or blank the list stays empty, but the preview still runs.
            cboRestuDepartmentPrintingPaperSize.ClearItems();

            CListBoxStringItem l_Item = _Item as CListBoxStringItem;
            if (l_Item != null && !String.IsNullOrWhiteSpace(l_Item.Value))
            {
                String l_strPaperSize = "";
                // PrinterName is assigned before PaperSizes is read in the loop below.
                m_RestuDepartmentPrinterSetting.PrinterName = l_Item.Value;
                foreach (System.Drawing.Printing.PaperSize l_VarPaperSize in m_RestuDepartmentPrinterSetting.PaperSizes)
                {
                    // The text shows the name with Height before Width, as in "Letter (1100 x
                    // 850)". The item's value holds only the paper name, and that name is what
                    // _SelectedValue matches against.
                    l_strPaperSize = String.Format("{0} ({1} x {2})"
                                                , l_VarPaperSize.PaperName
                                                , l_VarPaperSize.Height
                                                , l_VarPaperSize.Width);


                    cboRestuDepartmentPrintingPaperSize.AddItem(new CListBoxStringItem() { Text = l_strPaperSize, Value = l_VarPaperSize.PaperName });
                }

                // Restores the stored size for this desk when the node click found one, otherwise
                // the config default. Without this the refilled list would keep no selection.
                if(m_SelectedSaleDeskRestuDepartmentSettings != null && !String.IsNullOrWhiteSpace(m_SelectedSaleDeskRestuDepartmentSettings.PaperSize))
                {
                    cboRestuDepartmentPrintingPaperSize._SelectedValue = m_SelectedSaleDeskRestuDepartmentSettings.PaperSize;
                }
                else
                {
                    cboRestuDepartmentPrintingPaperSize._SelectedValue = CAppConfig.RestaurantInvoicePrintingPaperSize;
                }
            }            

            PreviewRestuDepartments();
        }

        /// <summary>
        /// A paper change resets the print size to the desk's stored value, or to the config value,
        /// or to PAPER_SIZE_A4, using the same "Inch" to " rewrite as the node click.
        /// </summary>
        private void cboRestuDepartmentPrintingPaperSize__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            if (m_SelectedSaleDeskRestuDepartmentSettings != null && !String.IsNullOrWhiteSpace(m_SelectedSaleDeskRestuDepartmentSettings.PrintSize))
            {
                cboRestuDepartmentPrintingSize._SelectedValue = m_SelectedSaleDeskRestuDepartmentSettings.PrintSize.Replace("Inch", "\"");
            }
            else
            {
                cboRestuDepartmentPrintingSize._SelectedValue = (!String.IsNullOrWhiteSpace(CAppConfig.RestaurantInvoicePrintingSize) ? CAppConfig.RestaurantInvoicePrintingSize.Replace("Inch", "\"") : PAPER_SIZE_A4);
            }
            PreviewRestuDepartments();
        }

        /// <summary>
        /// Only the preview depends on print size, so that is all this handler redraws.
        /// </summary>
        private void cboRestuDepartmentPrintingSize__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            PreviewRestuDepartments();
        }

        /// <summary>
        /// Builds and shows a sample kitchen order in the embedded preview control. It uses the
        /// current printer, paper size and print size selections. While
        /// m_LoadRestuDepartmentPreview is false it does nothing.
        /// </summary>
        private void PreviewRestuDepartments()
        {
            if(!m_LoadRestuDepartmentPreview)
            {
                return;
            }

            // This is the fallback template when the print size is blank or has no entry in
            // KOTPaperSizeMap. Otherwise the map gives the template file for that size.
            string l_KOT_FilePath = "KOT.frx";

            if (!String.IsNullOrWhiteSpace(cboRestuDepartmentPrintingSize._SelectedValue) && KOTPaperSizeMap.ContainsKey(cboRestuDepartmentPrintingSize._SelectedValue))
            {
                l_KOT_FilePath = KOTPaperSizeMap[cboRestuDepartmentPrintingSize._SelectedValue];
            }

            // The five columns are the fields the sample rows fill. Only GroupId is typed, as
            // Int32; the rest default to string.
            DataTable l_dtRestuDepartmentItems = new DataTable("KOTItemsList");
            l_dtRestuDepartmentItems.Columns.Add("SerNo");
            l_dtRestuDepartmentItems.Columns.Add("GroupId", typeof(Int32));
            l_dtRestuDepartmentItems.Columns.Add("ItemName");
            l_dtRestuDepartmentItems.Columns.Add("QuantitySold");
            l_dtRestuDepartmentItems.Columns.Add("PreparationInstructions");

            l_dtRestuDepartmentItems.AcceptChanges();
            // Twenty numbered sample items give the preview enough rows to show how the layout
            // runs down the page.
            for (int i = 0; i < 20; i++)
            {
                DataRow l_Row = l_dtRestuDepartmentItems.NewRow();
                l_Row["SerNo"] = i + 1;
                l_Row["GroupId"] = i + 1;
                l_Row["ItemName"] = "Item Name " + (i + 1);
                // Every row shows a quantity of 3, formatted with the configured decimals for
                // quantities.
                l_Row["QuantitySold"] = CFormatHelper.FormatNumber(3, CLocale.DigitsAfterDecimalInQuantity);
                l_Row["PreparationInstructions"] = "Item Name " + (i + 1) + " Preparation Instructions.";
                l_dtRestuDepartmentItems.Rows.Add(l_Row);
            }

            l_dtRestuDepartmentItems.AcceptChanges();

            // RegisterData takes each table's name as its data source name, so the table keeps the
            // name KOTItemsList.
            l_dtRestuDepartmentItems.TableName = "KOTItemsList";
            DataSet l_DS = new DataSet();
            l_DS.Tables.Add(l_dtRestuDepartmentItems);
            l_DS.AcceptChanges();

            Report rpt = new Report();

            rpt.Load(Path.Combine(CReportManagerEx.ReportsDirectory, l_KOT_FilePath));
            rpt.SetParameterValue("DateFormat", CLocale.DateFormat);
            rpt.SetParameterValue("DateTimeFormat", CLocale.DateTimeFormat);
            rpt.SetParameterValue("DigitsAfterDecimalInAmount", CLocale.DigitsAfterDecimalInAmount);
            rpt.SetParameterValue("DigitsAfterDecimalInQuantity", CLocale.DigitsAfterDecimalInQuantity);
            rpt.RegisterData(l_DS);

            // Every data source in the report dictionary is enabled after registration, so the
            // template's bands can read the sample rows when the report is prepared.
            foreach (FastReport.Data.DataSourceBase l_Var in rpt.Dictionary.DataSources)
            {
                l_Var.Enabled = true;
            }

            rpt.SetParameterValue("lblBusinessName", CLicenseInfo.INSTANCE.BusinessName);

            rpt.SetParameterValue("lblHeading", CLocale.GetTextByName("KITCHEN_ORDER", "Kitchen Order"));

            rpt.SetParameterValue("lblOrderType", CLocale.GetTextByName("TAKE_AWAY", "Take Away"));
            // From here on the order number, floor, table and reference values are fixed sample
            // text. Only the labels are localized.
            rpt.SetParameterValue("lblOrderNumber", "123");
            rpt.SetParameterValue("lblCashier", CLocale.GetTextByName("CASHIER", "Cashier"));
            rpt.SetParameterValue("lblDateTime", GetFormattedLabel("DATE_TIME", CLocale.RightToLeft));
            rpt.SetParameterValue("valDateTime", CDT.GetCurrentDateTime());
            rpt.SetParameterValue("lblFloor", CLocale.GetTextByName("FLOOR", "Floor"));
            rpt.SetParameterValue("valFloor", "Ground Floor");
            rpt.SetParameterValue("lblTable", CLocale.GetTextByName("TABLE", "Table"));
            rpt.SetParameterValue("valTable", "Table1");
            rpt.SetParameterValue("lblOrderReference", CLocale.GetTextByName("REFERENCE", "Reference"));
            rpt.SetParameterValue("valOrderReference", "Reference Notes");

            rpt.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
            rpt.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
            rpt.SetParameterValue("hdrQty", CLocale.GetTextByName("hdrQty", "Qty"));

            // Scale mode fits the report to the printed sheet instead of splitting it.
            rpt.PrintSettings.PrintMode = PrintMode.Scale;
            rpt.PrintSettings.Printer = cboRestuDepartmentPrinter._SelectedValue;

            // The paper is resolved in steps: first the size named in the combo, then the
            // printer's first listed size. If no printer settings come back at all, a bare
            // PaperSize named PAPER_SIZE_A4 is used.
            PrinterSettings l_Setting = CPrinterHelper.GetPrinterOrDefaultSettings(cboRestuDepartmentPrinter._SelectedValue);
            
            PaperSize l_PaperSizePreview = new PaperSize() { PaperName = PAPER_SIZE_A4 };
            if (l_Setting != null)
            {
                PaperSize l_PaperSize = CPrinterHelper.GetPaperSizeByNameOrDefault(l_Setting, cboRestuDepartmentPrintingPaperSize._SelectedValue, 0);
                if (l_PaperSize != null)
                {
                    l_PaperSizePreview = l_PaperSize;
                }
                else
                {
                    l_PaperSizePreview = l_Setting.PaperSizes[0];
                }
                // The chosen size is written into DefaultPageSettings because the page width and
                // height below are read from there.
                l_Setting.DefaultPageSettings.PaperSize = l_PaperSizePreview;
            }

            rpt.PrintSettings.PrintOnSheetRawPaperSize = l_PaperSizePreview.RawKind;

            rpt.PrintSettings.ShowDialog = true;
            ReportPage rpRestuDepartment = rpt.Pages[0] as ReportPage;
            // PaperSize reports hundredths of an inch, and the page size is set in millimetres.
            // Multiplying by the pixels per hundredth and dividing by the pixels per millimetre
            // converts it. For example, 400 hundredths, which is 4 inches, gives about 101.6 mm.
            rpRestuDepartment.PaperWidth = ((l_Setting.DefaultPageSettings.PaperSize.Width / Units.Millimeters) * Units.HundrethsOfInch);
            rpRestuDepartment.PaperHeight = ((l_Setting.DefaultPageSettings.PaperSize.Height / Units.Millimeters) * Units.HundrethsOfInch);

            // Routing output to the dialog's preview control keeps the sample on the form instead
            // of opening a separate window.
            rpt.Preview = ctrlRestuDepartmentPrintPreview;

            // ShowPrepared runs only when Prepare succeeds, so a failed preparation leaves the
            // preview unchanged.
            if (rpt.Prepare())
            {
                rpt.ShowPrepared();
            }
        }
        #endregion
        #region PropertyInvoices Event Handlers
        /// <summary>
        /// This works like the department printer handler, but the paper size is always reset to
        /// the configured property invoice default, since no per-desk entry is kept here.
        /// </summary>
        private void cboPropertyInvoicePrinter__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            // Clearing first drops the old printer's sizes. A null or blank item leaves the list
            // empty, and the preview still runs.
            cboPropertyInvoicePrintingPaperSize.ClearItems();

            CListBoxStringItem l_Item = _Item as CListBoxStringItem;
            if (l_Item != null && !String.IsNullOrWhiteSpace(l_Item.Value))
            {
                String l_strPaperSize = "";
                m_PropertyInvoicePrinterSetting.PrinterName = l_Item.Value;
                foreach (System.Drawing.Printing.PaperSize l_VarPaperSize in m_PropertyInvoicePrinterSetting.PaperSizes)
                {
                    // As above, the text is the name with Height then Width, and the value is the
                    // paper name alone.
                    l_strPaperSize = String.Format("{0} ({1} x {2})"
                                                , l_VarPaperSize.PaperName
                                                , l_VarPaperSize.Height
                                                , l_VarPaperSize.Width);


                    cboPropertyInvoicePrintingPaperSize.AddItem(new CListBoxStringItem() { Text = l_strPaperSize, Value = l_VarPaperSize.PaperName });
                }

                cboPropertyInvoicePrintingPaperSize._SelectedValue = CAppConfig.PropertyInvoicePrintingPaperSize;
            }

            PreviewPropertyInvoice();
        }

        /// <summary>
        /// Both the paper size and print size changes only redraw the property invoice preview.
        /// </summary>
        private void cboPropertyInvoicePrintingPaperSize__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            PreviewPropertyInvoice();
        }

        private void cboPropertyInvoicePrintingSize__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            PreviewPropertyInvoice();
        }

        /// <summary>
        /// The copies field can be edited only when the option equals "Print", ignoring case. A
        /// blank option or any other option makes it read-only.
        /// </summary>
        private void cboPropertyInvoicePrintPreviewOptions__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            String l_SelectedOption = cboPropertyInvoicePrintPreviewOptions._SelectedValue;
            if (!String.IsNullOrWhiteSpace(l_SelectedOption))
            {
                if (String.Compare(l_SelectedOption, "Print", true) == 0)
                {
                    fldPropertyInvoicePrintNoOfCopies._ReadOnly = false;
                }
                else
                {
                    fldPropertyInvoicePrintNoOfCopies._ReadOnly = true;
                }
            }
            else
            {
                fldPropertyInvoicePrintNoOfCopies._ReadOnly = true;
            }
        }
        #endregion
    }
}
