/*
 * Event handlers for the retail invoice second-copy settings and the per-department ticket
 * printing settings of the reports layout dialog. Two checkboxes enable the second-copy group and
 * add or remove the department tickets tab. Clicking a department node reads its JSON settings,
 * picks the entry for the current sales desk into m_SelectedSaleDeskRetailDepartmentSettings, and
 * fills the printer, paper-size and print-size combos, falling back to the invoice values in
 * CAppConfig. The printer and paper-size handlers read that same field to choose what to
 * preselect, and the printer, paper-size and print-size handlers all end by calling
 * PreviewRetailDepartments.
 */
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.AppContext;

using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS;
using ElteRio.LinkedPOS.Common;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using ElteRio.Windows.Theme;
using System.Net.NetworkInformation;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.DbContext;
using System.Data.SqlClient;
using System.Data.OleDb;
using System;
using System.Linq;
using System.IO.Compression;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using Newtonsoft.Json;

namespace ElteRio.LinkedPOS {
    public partial class ReportsLayoutDialog : ThemedForm {

        /// <summary>
        /// Keeps the checkbox at x = 6 and 2 pixels above the group box top, so it follows the box
        /// when it moves; a box with Top 120 puts the checkbox at (6, 118).
        /// </summary>
        private void gbSecondCopy_LocationChanged(object sender , System.EventArgs e) {
            cbEnableSecondCopy.Location = new System.Drawing.Point(6 , gbSecondCopy.Top - 2);
        }

        private void cbEnableSecondCopy_CheckedChanged(object sender , System.EventArgs e) {
            // Controls inside the group box are disabled along with it while second-copy printing
            // is off.
            gbSecondCopy.Enabled = cbEnableSecondCopy.Checked;
        }

        /// <summary>
        /// The paper-size list is cleared first, so a null or blank printer selection leaves it
        /// empty instead of showing the previous printer's sizes.
        /// </summary>
        private void cboRetailInvoiceSecondCopyPrinter__OnSelectedItemChanged(ComboBoxField _Field , object _Item) {
            cboRetailInvoiceSecondCopyPrintingPaperSize.ClearItems();
            var item = _Item as CListBoxStringItem;
            if(item != null && !string.IsNullOrWhiteSpace(item.Value)) {
                string szPaperName = "";
                // The printer name is set on the settings object before reading PaperSizes, so the
                // list that follows belongs to the newly chosen printer.
                m_RetailInvoiceSecondCopyPrinterSetting.PrinterName = item.Value;
                foreach(PaperSize ps in m_RetailInvoiceSecondCopyPrinterSetting.PaperSizes) {
                    // Display text shows name, height and width; a size named A4 with Height 1169
                    // and Width 827 shows as "A4 (1169 x 827)", while Value keeps just "A4".
                    szPaperName = $"{ps.PaperName} ({ps.Height} x {ps.Width})";
                    cboRetailInvoiceSecondCopyPrintingPaperSize.AddItem(new CListBoxStringItem
                    {
                        Text = szPaperName,
                        Value = ps.PaperName
                    });
                }
                // Selection matches against Value, so the saved config entry must be the bare
                // paper name, not the display text.
                cboRetailInvoiceSecondCopyPrintingPaperSize._SelectedValue = CAppConfig.InvoiceSecondCopyPrintingPaperSize;
            }

        }

        /// <summary>
        /// The department tickets tab exists only while department printing is checked; the
        /// Contains test stops the tab being added twice when the box is checked again.
        /// </summary>
        private void cbRetailInvoiceDepartmentPriting_CheckedChanged(object sender , EventArgs e) {
            if(cbRetailInvoiceDepartmentPriting.Checked) {
                if(!ctrlTabRetailInvoiceSettings.TabPages.Contains(this.tabRetailDepartmentTickets)) {
                    ctrlTabRetailInvoiceSettings.TabPages.Add(this.tabRetailDepartmentTickets);
                    // Tab headers get a 200 by 35 size while the department tab is present and are
                    // shrunk to 0 by 1 when it is removed.
                    ctrlTabRetailInvoiceSettings.ItemSize = new Size(200 , 35);
                }
            }
            else {
                ctrlTabRetailInvoiceSettings.TabPages.Remove(this.tabRetailDepartmentTickets);
                ctrlTabRetailInvoiceSettings.ItemSize = new Size(0 , 1);
            }
        }

        private void tvRetailDepartments_NodeMouseClick(object sender , TreeNodeMouseClickEventArgs e) {
            // Saving starts disabled and is turned back on only for a department with an id of 1
            // or more, so a node without such a department cannot be saved.
            btnSaveRetailDepartmentSettings.Enabled = false;
            if(e.Node == null) {
                return;
            }
            // Setting the selection here makes the clicked node current for any mouse button,
            // including a right click.
            this.tvRetailDepartments.SelectedNode = e.Node;
            // The node Tag carries the department; a Tag of another type gives null and the fields
            // below are left untouched.
            m_SelectedRetailDepartment = e.Node.Tag as VMItemDepartments;
            // These are reset so the previous department's desk settings cannot leak into the
            // printer and paper-size handlers, nor its settings list into this department's save.
            m_SelectedSaleDeskRetailDepartmentSettings = null;
            m_SelectedRetailDepartmentSettingsList = null;
            //Clear the fields
            if(m_SelectedRetailDepartment != null && m_SelectedRetailDepartment.DepartmentIdPK >= 1) {
                btnSaveRetailDepartmentSettings.Enabled = true;
                cboRetailDepartmentPrinter._SelectedValue = "";
                cboRetailDepartmentPrintingPaperSize._SelectedValue = "";
                cboRetailDepartmentPrintingSize._SelectedValue = "";
                if(!string.IsNullOrWhiteSpace(m_SelectedRetailDepartment.DepartmentSettings)) {
                    try {
                        // The stored JSON is a list with one entry per sales desk. A JSON null
                        // gives a null list, which is replaced by an empty one so this desk falls
                        // back to the invoice defaults.
                        m_SelectedRetailDepartmentSettingsList = JsonConvert.DeserializeObject<List<CRetailDepartmentPrinterSettings>>(m_SelectedRetailDepartment.DepartmentSettings);
                        if(m_SelectedRetailDepartmentSettingsList == null) {
                            m_SelectedRetailDepartmentSettingsList = new List<CRetailDepartmentPrinterSettings>();
                        }
                        else {
                            // Only the first entry whose SalesDeskId equals this desk is used; any
                            // later duplicates for the same desk are ignored, and no match leaves
                            // the field null.
                            m_SelectedSaleDeskRetailDepartmentSettings = m_SelectedRetailDepartmentSettingsList.FirstOrDefault((ds) => {
                                return ds.SalesDeskId == CAppConfig.SalesDeskId;
                            });
                        }
                    }
                    catch {
                        //Backward Compatibility
                        m_SelectedRetailDepartmentSettingsList = new List<CRetailDepartmentPrinterSettings>();
                        // The older format held a single settings object with no list around it.
                        // It is taken as this desk's entry when its SalesDeskId matches;
                        // otherwise the invoice defaults are shown below.
                        CRetailDepartmentPrinterSettings _Settings = JsonConvert.DeserializeObject<CRetailDepartmentPrinterSettings>(m_SelectedRetailDepartment.DepartmentSettings);
                        if(_Settings != null) {
                            m_SelectedRetailDepartmentSettingsList.Add(_Settings);
                        }
                        m_SelectedSaleDeskRetailDepartmentSettings = m_SelectedRetailDepartmentSettingsList.FirstOrDefault((ds) => ds.SalesDeskId == CAppConfig.SalesDeskId);
                    }
                    // Each value falls back to the invoice setting on its own, so an entry with a
                    // printer but a blank paper size shows its own printer with the invoice paper
                    // size.
                    if(m_SelectedSaleDeskRetailDepartmentSettings != null) {
                        if(!string.IsNullOrWhiteSpace(m_SelectedSaleDeskRetailDepartmentSettings.PrinterName)) {
                            cboRetailDepartmentPrinter._SelectedValue = m_SelectedSaleDeskRetailDepartmentSettings.PrinterName;
                        }
                        else {
                            cboRetailDepartmentPrinter._SelectedValue = CAppConfig.InvoicePrinterName;
                        }
                        if(!string.IsNullOrWhiteSpace(m_SelectedSaleDeskRetailDepartmentSettings.PaperSize)) {
                            cboRetailDepartmentPrintingPaperSize._SelectedValue = m_SelectedSaleDeskRetailDepartmentSettings.PaperSize;
                        }
                        else {
                            cboRetailDepartmentPrintingPaperSize._SelectedValue = CAppConfig.InvoicePrintingPaperSize;
                        }
                        if(!string.IsNullOrWhiteSpace(m_SelectedSaleDeskRetailDepartmentSettings.PrintSize)) {
                            // Stored print sizes spell inches as a word, which the combo shows as
                            // a quote mark, so "3Inch" is selected as 3".
                            cboRetailDepartmentPrintingSize._SelectedValue = (!string.IsNullOrWhiteSpace(m_SelectedSaleDeskRetailDepartmentSettings.PrintSize) ? m_SelectedSaleDeskRetailDepartmentSettings.PrintSize.Replace("Inch" , "\"") : PAPER_SIZE_A4);
                        }
                        else {
                            // PAPER_SIZE_A4 is used when the configured invoice print size is
                            // blank.
                            cboRetailDepartmentPrintingSize._SelectedValue = (!string.IsNullOrWhiteSpace(CAppConfig.InvoicePrintingSize) ? CAppConfig.InvoicePrintingSize.Replace("Inch" , "\"") : PAPER_SIZE_A4);
                        }
                        // The paper-roll flag has no fallback; it is taken from the desk entry as
                        // stored.
                        cbRetailDepartmentUsePaperRoll.Checked = m_SelectedSaleDeskRetailDepartmentSettings.UsePaperRoll;
                    }
                    else {
                        // No entry for this desk: every field shows the invoice settings.
                        cboRetailDepartmentPrinter._SelectedValue = CAppConfig.InvoicePrinterName;
                        cboRetailDepartmentPrintingPaperSize._SelectedValue = CAppConfig.InvoicePrintingPaperSize;
                        cboRetailDepartmentPrintingSize._SelectedValue = (!string.IsNullOrWhiteSpace(CAppConfig.InvoicePrintingSize) ? CAppConfig.InvoicePrintingSize.Replace("Inch" , "\"") : PAPER_SIZE_A4);
                        cbRetailDepartmentUsePaperRoll.Checked = CAppConfig.InvoiceUsePaperRoll;
                    }
                }
                else {
                    // The department has no stored settings at all, so the invoice settings are
                    // shown.
                    cboRetailDepartmentPrinter._SelectedValue = CAppConfig.InvoicePrinterName;
                    cboRetailDepartmentPrintingPaperSize._SelectedValue = CAppConfig.InvoicePrintingPaperSize;
                    cboRetailDepartmentPrintingSize._SelectedValue = (!string.IsNullOrWhiteSpace(CAppConfig.InvoicePrintingSize) ? CAppConfig.InvoicePrintingSize.Replace("Inch" , "\"") : PAPER_SIZE_A4);
                    cbRetailDepartmentUsePaperRoll.Checked = CAppConfig.InvoiceUsePaperRoll;
                }
            }
        }

        /// <summary>
        /// Works like the second-copy printer handler, but the paper size preselected after filling
        /// the list is the desk entry's saved one when present, else the invoice paper size.
        /// </summary>
        private void cboRetailDepartmentPrinter__OnSelectedItemChanged(ComboBoxField _Field , object _Item) {
            cboRetailDepartmentPrintingPaperSize.ClearItems();
            var item = _Item as CListBoxStringItem;
            if(item != null && !string.IsNullOrWhiteSpace(item.Value)) {
                string szPaperName = "";
                m_RetailDepartmentPrinterSetting.PrinterName = item.Value;
                foreach(PaperSize ps in m_RetailDepartmentPrinterSetting.PaperSizes) {
                    szPaperName = $"{ps.PaperName} ({ps.Height} x {ps.Width})";
                    cboRetailDepartmentPrintingPaperSize.AddItem(new CListBoxStringItem
                    {
                        Text = szPaperName,
                        Value = ps.PaperName
                    });
                }
                if(m_SelectedSaleDeskRetailDepartmentSettings != null && !string.IsNullOrWhiteSpace(m_SelectedSaleDeskRetailDepartmentSettings.PaperSize)) {
                    cboRetailDepartmentPrintingPaperSize._SelectedValue = m_SelectedSaleDeskRetailDepartmentSettings.PaperSize;
                }
                else {
                    cboRetailDepartmentPrintingPaperSize._SelectedValue = CAppConfig.InvoicePrintingPaperSize;
                }
            }
            // The preview is refreshed even when the selection is blank and the paper-size list
            // stays empty.
            PreviewRetailDepartments();

        }

        /// <summary>
        /// A paper-size change puts the print size back to the desk entry's saved value, else the
        /// invoice print size, else PAPER_SIZE_A4, before the preview is redrawn.
        /// </summary>
        private void cboRetailDepartmentPrintingPaperSize__OnSelectedItemChanged(ComboBoxField _Field , object _Item) {
            if(m_SelectedSaleDeskRetailDepartmentSettings != null && !string.IsNullOrWhiteSpace(m_SelectedSaleDeskRetailDepartmentSettings.PrintSize)) {
                cboRetailDepartmentPrintingSize._SelectedValue = m_SelectedSaleDeskRetailDepartmentSettings.PrintSize.Replace("Inch" , "\"");
            }
            else {
                cboRetailDepartmentPrintingSize._SelectedValue = (!string.IsNullOrWhiteSpace(CAppConfig.InvoicePrintingSize) ? CAppConfig.InvoicePrintingSize.Replace("Inch" , "\"") : PAPER_SIZE_A4);
            }
            PreviewRetailDepartments();
        }

        private void cboRetailDepartmentPrintingSize__OnSelectedItemChanged(ComboBoxField _Field , object _Item) {
            // Only the preview depends on the print size; nothing else is reset here.
            PreviewRetailDepartments();
        }
    }
}
