/*
 * Drives the invoice-settings tabs of the reports layout dialog for retail and restaurant sales.
 * Selecting a print-settings tab shows that sale type's options panel and enables the main Save
 * button. Selecting a department-tickets tab hides all four options panels, disables Save, and on
 * its first visit only fills the department tree and the printer and size combos. That first visit
 * also restores the stored printer choices, attaches the combo handlers and opens the first
 * department. The retail invoice combo handlers refill paper sizes and refresh the preview, and
 * the preview-mode handler locks or unlocks the copy count.
 */
using System;
using Microsoft.Win32;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using FastReport;
using FastReport.Utils;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.Barcoder;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS
{
    public partial class ReportsLayoutDialog : ThemedForm
    {
        #region Events

        /// <summary>
        /// Every tab change passes through here, so panel visibility and Save state are reset on
        /// each switch, while the loading below happens only on the first visit.
        /// </summary>
        private void ctrlTabRetailInvoiceSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ctrlTabRetailInvoiceSettings.SelectedTab == tabRetailInvoicesPrintSettings)
            {
                m_RetailSaleInvoiceOptionsDialog.Visible = true;
                m_RestuSaleInvoiceOptionsDialog.Visible = false;
                m_PropertyInvoiceOptionsDialog.Visible = false;
                m_QuotationOptionsDialog.Visible = false;

                // The main Save button applies to the sale invoice options panel shown on this
                // tab; the department tab has its own save button instead.
                btnSave.Enabled = true;
            }            
            else if (ctrlTabRetailInvoiceSettings.SelectedTab == tabRetailDepartmentTickets)
            {
                m_RetailSaleInvoiceOptionsDialog.Visible = false;
                m_RestuSaleInvoiceOptionsDialog.Visible = false;
                m_PropertyInvoiceOptionsDialog.Visible = false;
                m_QuotationOptionsDialog.Visible = false;

                btnSave.Enabled = false;

                // The flag is set before any loading, so a failed or empty department fetch is not
                // retried on later switches to this tab. Only reopening the dialog triggers
                // another load.
                if (!m_IsRetailDepartmentTabLoaded)
                {
                    m_IsRetailDepartmentTabLoaded = true;

                    List<VMItemDepartments> itemDepartmentsList = null;

                    // The sorted list is rebuilt on each load. SortedList.Add throws if two
                    // departments share the same DepartmentIdPK, so that key must be unique.
                    m_ItemDepartmentsList = new SortedList<int, VMItemDepartments>();

                    // If the call does not return Success, the tree stays empty but the printer
                    // and size combos below are still filled.
                    if (CClientContext.Current.LinkedPOS.GetItemDepartmentsList(ref itemDepartmentsList, null)==enReturnCode.Success)
                    {
                        if (itemDepartmentsList != null && itemDepartmentsList.Count > 0)
                        {
                            foreach (VMItemDepartments itemDepartments in itemDepartmentsList)
                            {
                                m_ItemDepartmentsList.Add(itemDepartments.DepartmentIdPK, itemDepartments);
                            }

                            // A SortedList enumerates in key order, so nodes appear sorted by
                            // department id rather than in service order. For example, ids 7, 2, 5
                            // become nodes 2, 5, 7.
                            foreach (KeyValuePair<int, VMItemDepartments> itemDepartmentsPair in m_ItemDepartmentsList)
                            {
                                TreeNode treeNode = new TreeNode();
                                treeNode.Text = String.Format("{0}", itemDepartmentsPair.Value.DepartmentName);
                                // The Tag holds the whole view model, so the node-click handler
                                // can read the department without another lookup.
                                treeNode.Tag = itemDepartmentsPair.Value;

                                tvRetailDepartments.Nodes.Add(treeNode);
                            }
                        }
                    }

                    // m_InstalledPrinters is used directly as display text and as the stored
                    // value. A saved printer name must match one of these strings exactly to be
                    // reselected.
                    foreach (string name in m_InstalledPrinters)
                    {
                        this.cboRetailDepartmentPrinter.AddItem(new CListBoxStringItem { Text = name, Value = name });
                    }
                    this.cboRetailDepartmentPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_2_0, Value = this.Text = PAPER_SIZE_2_0 });
                    this.cboRetailDepartmentPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_2_2, Value = this.Text = PAPER_SIZE_2_2 });
                    this.cboRetailDepartmentPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_2_5, Value = this.Text = PAPER_SIZE_2_5 });
                    this.cboRetailDepartmentPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_2_75, Value = this.Text = PAPER_SIZE_2_75 });
                    this.cboRetailDepartmentPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_3_0, Value = this.Text = PAPER_SIZE_3_0 });
                    this.cboRetailDepartmentPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_3_25, Value = this.Text = PAPER_SIZE_3_25 });
                    this.cboRetailDepartmentPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_3_5, Value = this.Text = PAPER_SIZE_3_5 });
                    this.cboRetailDepartmentPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_3_75, Value = this.Text = PAPER_SIZE_3_75 });
                    this.cboRetailDepartmentPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_4_0, Value = this.Text = PAPER_SIZE_4_0 });
                    this.cboRetailDepartmentPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_5_8, Value = this.Text = PAPER_SIZE_5_8 });
                    this.cboRetailDepartmentPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_A4, Value = this.Text = PAPER_SIZE_A4 });
                    this.cboRetailDepartmentPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_LETTER, Value = this.Text = PAPER_SIZE_LETTER });
                    this.cboRetailDepartmentPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_LEGAL, Value = this.Text = PAPER_SIZE_LEGAL });

                    // An empty or whitespace configured printer name falls back to the system
                    // default printer.
                    this.cboRetailDepartmentPrinter._SelectedValue = System.String.IsNullOrWhiteSpace(CAppConfig.InvoicePrinterName) ? m_SystemDefaultPrinterName : CAppConfig.InvoicePrinterName;
                    // The change handler is called by hand because it is only attached to the
                    // event further down. Without this call, the printer-dependent setup in that
                    // handler would not run for the initial printer.
                    cboRetailDepartmentPrinter__OnSelectedItemChanged(this.cboRetailDepartmentPrinter, this.cboRetailDepartmentPrinter._SelectedItem);

                    this.cbRetailDepartmentUsePaperRoll.Checked = CAppConfig.InvoiceUsePaperRoll;
                    // A missing size defaults to A4. Otherwise every "Inch" in the stored value is
                    // replaced with a double-quote character before the value is matched against
                    // the size items added above.
                    this.cboRetailDepartmentPrintingSize._SelectedValue = System.String.IsNullOrWhiteSpace(CAppConfig.InvoicePrintingSize) ? PAPER_SIZE_A4 : CAppConfig.InvoicePrintingSize.Replace("Inch", "\"");

                    // The department printer setting is seeded from the combo's current value, so
                    // it follows whichever name was actually selected after the fallback.
                    m_RetailDepartmentPrinterSetting.PrinterName = this.cboRetailDepartmentPrinter._SelectedValue;

                    // All three handlers are attached only here, after the initial values are in
                    // place. Because this block runs once, each handler is attached once and is
                    // not called twice per change.
                    this.cboRetailDepartmentPrinter._OnSelectedItemChanged += cboRetailDepartmentPrinter__OnSelectedItemChanged;
                    this.cboRetailDepartmentPrintingPaperSize._OnSelectedItemChanged += cboRetailDepartmentPrintingPaperSize__OnSelectedItemChanged;
                    this.cboRetailDepartmentPrintingSize._OnSelectedItemChanged += cboRetailDepartmentPrintingSize__OnSelectedItemChanged;

                    // The preview flag is raised before the first node is opened, so that opening
                    // already runs with it set.
                    m_LoadRetailDepartmentPreview = true;

                    if (tvRetailDepartments.Nodes.Count > 0)
                    {
                        tvRetailDepartments.SelectedNode = tvRetailDepartments.Nodes[0];
                        if (tvRetailDepartments.Nodes[0].Tag is VMItemDepartments)
                        {
                            // Opening the first department reuses the mouse-click handler with a
                            // synthetic left click. The department save button is enabled only
                            // when a department node actually exists.
                            tvRetailDepartments_NodeMouseClick(tvRetailDepartments, new TreeNodeMouseClickEventArgs(tvRetailDepartments.Nodes[0], System.Windows.Forms.MouseButtons.Left, 0, 0, 0));
                            btnSaveRetailDepartmentSettings.Enabled = true;
                        }
                    }
                }
            }
           
        }

        /// <summary>
        /// Restaurant counterpart of the retail handler above, with the same rules on panel
        /// visibility, Save state and one-time loading.
        /// </summary>
        private void ctrlTabRestuInvoiceSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ctrlTabRestuInvoiceSettings.SelectedTab == tabRestuInvoicesPrintSettings)
            {
                m_RetailSaleInvoiceOptionsDialog.Visible = false;
                m_RestuSaleInvoiceOptionsDialog.Visible = true;
                m_PropertyInvoiceOptionsDialog.Visible = false;
                m_QuotationOptionsDialog.Visible = false;

                btnSave.Enabled = true;
            }
            else if (ctrlTabRestuInvoiceSettings.SelectedTab == tabRestuDepartmentTickets)
            {
                m_RetailSaleInvoiceOptionsDialog.Visible = false;
                m_RestuSaleInvoiceOptionsDialog.Visible = false;
                m_PropertyInvoiceOptionsDialog.Visible = false;
                m_QuotationOptionsDialog.Visible = false;

                btnSave.Enabled = false;

                if (!m_IsRestuDepartmentTabLoaded)
                {
                    m_IsRestuDepartmentTabLoaded = true;                 

                    // Departments are requested for the current user's offices, and
                    // m_RestuDepartmentsList is filled by reference rather than rebuilt here.
                    if (CClientContext.Current.LinkedPOS.GetRestuDepartments(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref m_RestuDepartmentsList) == enReturnCode.Success)
                    {
                        // With the null-conditional operator, a null list gives null, which
                        // compares as false, so a null and an empty list both skip node creation.
                        if (m_RestuDepartmentsList?.Count > 0)
                        {                            
                            foreach (KeyValuePair<int, VMRestuDepartments> restuDepartmentsPair in m_RestuDepartmentsList)
                            {
                                TreeNode treeNode = new TreeNode();
                                treeNode.Text = String.Format("{0}", restuDepartmentsPair.Value.RestuDepartmentName);
                                treeNode.Tag = restuDepartmentsPair.Value;

                                tvRestuDepartments.Nodes.Add(treeNode);
                            }
                        }
                    }

                    foreach (string name in m_InstalledPrinters)
                    {
                        this.cboRestuDepartmentPrinter.AddItem(new CListBoxStringItem { Text = name, Value = name });
                    }
                    this.cboRestuDepartmentPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_2_0, Value = this.Text = PAPER_SIZE_2_0 });
                    this.cboRestuDepartmentPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_2_2, Value = this.Text = PAPER_SIZE_2_2 });
                    this.cboRestuDepartmentPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_2_5, Value = this.Text = PAPER_SIZE_2_5 });
                    this.cboRestuDepartmentPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_2_75, Value = this.Text = PAPER_SIZE_2_75 });
                    this.cboRestuDepartmentPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_3_0, Value = this.Text = PAPER_SIZE_3_0 });
                    this.cboRestuDepartmentPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_3_25, Value = this.Text = PAPER_SIZE_3_25 });
                    this.cboRestuDepartmentPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_3_5, Value = this.Text = PAPER_SIZE_3_5 });
                    this.cboRestuDepartmentPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_3_75, Value = this.Text = PAPER_SIZE_3_75 });
                    this.cboRestuDepartmentPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_4_0, Value = this.Text = PAPER_SIZE_4_0 });
                    this.cboRestuDepartmentPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_5_8, Value = this.Text = PAPER_SIZE_5_8 });
                    this.cboRestuDepartmentPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_A4, Value = this.Text = PAPER_SIZE_A4 });
                    this.cboRestuDepartmentPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_LETTER, Value = this.Text = PAPER_SIZE_LETTER });
                    this.cboRestuDepartmentPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_LEGAL, Value = this.Text = PAPER_SIZE_LEGAL });

                    // Restaurant printer name, paper-roll and size settings are kept separately
                    // from the retail ones. The same default-printer and A4 fallbacks apply.
                    this.cboRestuDepartmentPrinter._SelectedValue = System.String.IsNullOrWhiteSpace(CAppConfig.RestaurantInvoicePrinterName) ? m_SystemDefaultPrinterName : CAppConfig.RestaurantInvoicePrinterName;
                    cboRestuDepartmentPrinter__OnSelectedItemChanged(this.cboRestuDepartmentPrinter, this.cboRestuDepartmentPrinter._SelectedItem);

                    this.cbRestuDepartmentUsePaperRoll.Checked = CAppConfig.RestaurantInvoiceUsePaperRoll;
                    this.cboRestuDepartmentPrintingSize._SelectedValue = System.String.IsNullOrWhiteSpace(CAppConfig.RestaurantInvoicePrintingSize) ? PAPER_SIZE_A4 : CAppConfig.RestaurantInvoicePrintingSize.Replace("Inch", "\"");

                    m_RestuDepartmentPrinterSetting.PrinterName = this.cboRestuDepartmentPrinter._SelectedValue;

                    // As on the retail side, these handlers are attached once, only after the
                    // stored values have been applied.
                    this.cboRestuDepartmentPrinter._OnSelectedItemChanged += cboRestuDepartmentPrinter__OnSelectedItemChanged;
                    this.cboRestuDepartmentPrintingPaperSize._OnSelectedItemChanged += cboRestuDepartmentPrintingPaperSize__OnSelectedItemChanged;
                    this.cboRestuDepartmentPrintingSize._OnSelectedItemChanged += cboRestuDepartmentPrintingSize__OnSelectedItemChanged;

                    m_LoadRestuDepartmentPreview = true;

                    if (tvRestuDepartments.Nodes.Count > 0)
                    {
                        tvRestuDepartments.SelectedNode = tvRestuDepartments.Nodes[0];
                        if (tvRestuDepartments.Nodes[0].Tag is VMRestuDepartments)
                        {
                            // Only the first node is opened, and only when its Tag is a restaurant
                            // department. Otherwise the department save button keeps its designer
                            // state.
                            tvRestuDepartments_NodeMouseClick(tvRestuDepartments, new TreeNodeMouseClickEventArgs(tvRestuDepartments.Nodes[0], System.Windows.Forms.MouseButtons.Left, 0, 0, 0));
                            btnSaveRestuDepartmentSettings.Enabled = true;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Refills the paper-size choices for the newly chosen printer and refreshes the retail
        /// invoice preview.
        /// </summary>
        private void cboRetailInvoicePrinter__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            // The combo is cleared first so paper sizes from the previous printer never remain.
            // When no printer value is given, the combo is left empty.
            this.cboRetailInvoicePrintingPaperSize.ClearItems();

            CListBoxStringItem item = _Item as CListBoxStringItem;
            if (item != null && !String.IsNullOrWhiteSpace(item.Value))
            {
                string itemText = "";
                // Setting the printer name on this setting object determines which PaperSizes are
                // enumerated just below.
                m_RetailInvoicePrinterSetting.PrinterName = item.Value;
                foreach (PaperSize paperSize in m_RetailInvoicePrinterSetting.PaperSizes)
                {
                    // Height is listed before Width, in hundredths of an inch as
                    // System.Drawing.Printing reports them. For example, a paper named "A4" with
                    // Width 827 and Height 1169 reads "A4 (1169 x 827)". The item value is the
                    // bare paper name.
                    itemText = String.Format("{0} ({1} x {2})", paperSize.PaperName, paperSize.Height, paperSize.Width);
                    this.cboRetailInvoicePrintingPaperSize.AddItem(new CListBoxStringItem { Text = itemText, Value = paperSize.PaperName });
                }
                // The stored paper name is reselected by value, so it matches on PaperName only,
                // never on the displayed dimensions.
                this.cboRetailInvoicePrintingPaperSize._SelectedValue = CAppConfig.InvoicePrintingPaperSize;
            }

            // The preview is refreshed even when no printer was picked, so it always reflects the
            // current combo state.
            PreviewRetailInvoice();
        }

        /// <summary>
        /// Any paper-size change redraws the retail invoice preview.
        /// </summary>
        private void cboRetailInvoicePrintingPaperSize__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            PreviewRetailInvoice();
        }

        /// <summary>
        /// Any printing-size change also redraws the retail invoice preview.
        /// </summary>
        private void cboRetailInvoicePrintingSize__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            PreviewRetailInvoice();
        }

        /// <summary>
        /// Enables the copy count only for printing. The value is read from the combo itself rather
        /// than from the passed item.
        /// </summary>
        private void cboInvoicePrintPreviewOptions__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            String value = this.cboRetailInvoicePrintPreviewOptions._SelectedValue;

            if (!String.IsNullOrWhiteSpace(value))
            {
                // The comparison ignores case, so "print" and "PRINT" also unlock the copy count.
                // Any other non-empty option, and an empty selection, makes the field read-only.
                if (String.Compare(value, "Print", true) == 0)
                {
                    this.fldRetailInvoicePrintNoOfCopies._ReadOnly = false;
                }
                else
                {
                    this.fldRetailInvoicePrintNoOfCopies._ReadOnly = true;
                }
            }
            else
            {
                this.fldRetailInvoicePrintNoOfCopies._ReadOnly = true;
            }
        }
        #endregion
    }
}
