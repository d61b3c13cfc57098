/*
 * Builds a printable start/end-of-day cash report with FastReport and shows it in a maximized form
 * whose left panel holds printer, paper and layout options. On load the form restores the last
 * options from a JSON file in the application directory and fills the printer list. Choosing a
 * printer refills the paper list, and changes to paper, section toggles or font sizes each rebuild
 * the whole report from scratch in PreviewEndOfDayReport. Report rows come from the owning
 * AccountingEndOfDayDialog's debit/credit table, which is lent to a temporary DataSet and detached
 * again after preparing; the totals come from that dialog's properties. At the end of each rebuild
 * the current options are written back to the same file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml.Linq;
using Newtonsoft.Json;
using FastReport;
using FastReport.Data;
using FastReport.Utils;
using ElteRio.LinkedPOS.Common;
using ElteRio.Common;
using ElteRio.LinkedPOS;
using ElteRio.Windows;
using ElteRio.Devices;
using ElteRio.LinkedPOS.Exceptions;
using FastReport.Format;
using Table = FastReport.Table;

namespace ElteRio.LinkedPOS
{

    /// <summary>
    /// Holds no report data of its own: every rebuild reads the transaction rows and all summary
    /// figures from the AccountingEndOfDayDialog passed to the constructor.
    /// </summary>
    public class AccountingEndOfDayPrintDialog : ThemedForm
    {

        /// <summary>
        /// Option set stored as JSON in EODReportPrinter.dat between sessions. Both Show flags
        /// default to true, so a new instance, or a file that lacks those keys, shows both report
        /// sections.
        /// </summary>
        public class CEODReportPrinter
        {
            /// <summary>
            /// Printer name as listed by PrinterSettings.InstalledPrinters; on load it is selected
            /// only if it is not blank.
            /// </summary>
            public string PrinterName { get; set; }
            /// <summary>
            /// Paper name (PaperSize.PaperName) for that printer; on load it is restored only when
            /// a printer name is also present.
            /// </summary>
            public string PaperName { get; set; }
            public bool UsePaperRoll { get; set; }
            public bool ShowTransactions { get; set; } = true;
            public bool ShowSummary { get; set; } = true;

        }

        /// <summary>
        /// Full path of the settings file, set in the Load handler and reused when options are
        /// saved at the end of each preview.
        /// </summary>
        private string m_SettingsFileName = "";
        /// <summary>
        /// Name of the printer Windows flags as default, found while listing printers; selected
        /// when there are no saved settings.
        /// </summary>
        private string m_SystemDefaultPrinterName = "";
        /// <summary>
        /// Scratch settings object used only to list the paper sizes of the printer picked in the
        /// combo box; the preview gets its own settings from CPrinterHelper.
        /// </summary>
        private PrinterSettings m_EndOfDayReportPrinterSetting = new PrinterSettings();
        /// <summary>
        /// Replaced by a fresh report on every rebuild, so no bands, styles or data registrations
        /// carry over from an earlier layout.
        /// </summary>
        private Report m_Report = null;
        /// <summary>
        /// Source of the debit/credit data table and of every summary total.
        /// </summary>
        private AccountingEndOfDayDialog m_AccountingEndOfDayDialog = null;

        /// <summary>
        /// User-chosen font size for the transaction headers and rows; null means use the size
        /// scaled from the content width, which is then shown in fldTransactionsFontSize.
        /// </summary>
        private float? m_TransactionsFontSize = null;
        /// <summary>
        /// User-chosen base font size for the summary; null means the scaled default. Summary
        /// titles are drawn at this value plus 2.
        /// </summary>
        private float? m_SummaryFontSize = null;

        private System.ComponentModel.IContainer components = null;
        private Heading1 lblHeading;
        private TableLayoutPanel tblMain;
        private PanelEx pnlOptionsWrapper;
        private PanelEx pnlPrintPreviewWrapper;
        private FastReport.Preview.PreviewControl ctrlPreviewEndOfDayReport;
        private Separator separator1;
        private ComboBoxStringValueField cboInvoicePrinter;
        private ComboBoxStringValueField cboInvoicePrintingPaperSize;
        private Separator separator2;
        private CheckBoxEx cbUsePaperRoll;
        private Separator separator3;
        private CheckBoxEx cblShowTransactions;
        private Spacer spacer3;
        private Spacer spacer1;
        private CheckBoxEx cbShowSummary;
        private NumericField fldTransactionsFontSize;
        private NumericField fldSummaryFontSize;
        private Separator separator4;

        public AccountingEndOfDayDialog _AccountingEndOfDayDialog { get { return m_AccountingEndOfDayDialog; } }

        /// <summary>
        /// Parameterless constructor used by the designer; it leaves the source dialog unset.
        /// </summary>
        public AccountingEndOfDayPrintDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so all controls exist before the source dialog
        /// is stored.
        /// </summary>
        public AccountingEndOfDayPrintDialog(AccountingEndOfDayDialog accountingEndOfDayDialog) : this()
        {
            m_AccountingEndOfDayDialog = accountingEndOfDayDialog;
        }

        /// <summary>
        /// Restores saved options and fills the printer list when the form loads. A missing or
        /// blank settings file leaves lEODReportPrinter null, so the Windows default printer is
        /// selected instead.
        /// </summary>
        private void AccountingEndOfDayPrintDialog_Load(object sender, EventArgs e)
        {
            // The designer also hosts this form; returning here keeps it from reading the settings
            // file and the printer list.
            if (DesignMode)
                return;

            CEODReportPrinter lEODReportPrinter = null;

            // The same path is written at the end of every preview, so whatever options were last
            // previewed are what load next time.
            m_SettingsFileName = Path.Combine(CUtility.ApplicationDirectory.FullName, "EODReportPrinter.dat");
            if (File.Exists(m_SettingsFileName))
            {
                string lEODReportPrinterJson = File.ReadAllText(m_SettingsFileName);
                if (!string.IsNullOrWhiteSpace(lEODReportPrinterJson))
                {
                    // Newtonsoft creates a CEODReportPrinter with its defaults and then sets only
                    // the keys present in the file; malformed JSON throws here and stops the rest
                    // of the load.
                    lEODReportPrinter = JsonConvert.DeserializeObject<CEODReportPrinter>(lEODReportPrinterJson);
                }
            }

            // A null or empty printer collection makes this comparison false, so then no printer
            // is selected and the saved check box states are not applied, leaving the designer
            // defaults.
            if (PrinterSettings.InstalledPrinters?.Count > 0)
            {
                // One PrinterSettings instance is reused for every name: assigning PrinterName
                // retargets it, and IsDefaultPrinter then reports on that printer.
                PrinterSettings printerSettings = new PrinterSettings();
                foreach (string printerName in PrinterSettings.InstalledPrinters)
                {
                    printerSettings.PrinterName = printerName;
                    if (printerSettings.IsDefaultPrinter)
                    {
                        m_SystemDefaultPrinterName = printerName;
                    }
                    // Text and value are both the printer name, which is what the saved settings
                    // and CPrinterHelper match on.
                    cboInvoicePrinter.AddItem(new CListBoxStringItem() { Text = printerName, Value = printerName });
                }

                if (lEODReportPrinter != null)
                {
                    if (!string.IsNullOrWhiteSpace(lEODReportPrinter.PrinterName))
                    {
                        // The paper name is applied only after the printer because the paper list
                        // is filled per printer by cboInvoicePrinter__OnSelectedItemChanged.
                        cboInvoicePrinter._SelectedValue = lEODReportPrinter.PrinterName;

                        if (!string.IsNullOrWhiteSpace(lEODReportPrinter.PaperName))
                        {
                            cboInvoicePrintingPaperSize._SelectedValue = lEODReportPrinter.PaperName;
                        }
                    }

                    // Check box states are restored even when no printer name was saved. Changing
                    // cblShowTransactions or cbShowSummary here raises CheckedChanged, which
                    // rebuilds the preview; assigning a value equal to the current one raises
                    // nothing.
                    cbUsePaperRoll.Checked = lEODReportPrinter.UsePaperRoll;
                    cblShowTransactions.Checked = lEODReportPrinter.ShowTransactions;
                    cbShowSummary.Checked = lEODReportPrinter.ShowSummary;
                }
                else
                {
                    // No saved settings: fall back to the Windows default, which stays empty if no
                    // printer was flagged as default.
                    cboInvoicePrinter._SelectedValue = m_SystemDefaultPrinterName;
                }
            }
        }

        /// <summary>
        /// Runs when the printer selection changes. It clears both font overrides, so the next
        /// preview recomputes sizes from the new page width and writes them back into the numeric
        /// fields, and then reloads the paper list.
        /// </summary>
        private void cboInvoicePrinter__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            m_TransactionsFontSize = null;
            m_SummaryFontSize = null;

            // Emptied first so papers from the previous printer never remain; for a null item or a
            // blank value the list stays empty.
            cboInvoicePrintingPaperSize.ClearItems();
            CListBoxStringItem lItemInvoicePrinter = _Item as CListBoxStringItem;
            if (lItemInvoicePrinter != null && !string.IsNullOrWhiteSpace(lItemInvoicePrinter.Value))
            {
                // Retargeting the scratch settings makes PaperSizes return the sizes this printer
                // offers.
                m_EndOfDayReportPrinterSetting.PrinterName = lItemInvoicePrinter.Value;

                foreach (PaperSize paperSize in m_EndOfDayReportPrinterSetting.PaperSizes)
                {
                    // Shown as the name followed by height x width in hundredths of an inch, for
                    // example "A4 (1169 x 827)"; the stored value is only the paper name.
                    cboInvoicePrintingPaperSize.AddItem(new CListBoxStringItem() { Text = string.Format("{0} ({1} x {2})", paperSize.PaperName, paperSize.Height, paperSize.Width), Value = paperSize.PaperName });
                }
                // Selects the first paper so the list has a selection; in the Load handler a saved
                // paper name may replace it right afterwards.
                cboInvoicePrintingPaperSize._SelectedIndex = 0;
            }
        }

        /// <summary>
        /// A paper change clears the font overrides just as a printer change does, then rebuilds so
        /// all sizes are rescaled to the new page width.
        /// </summary>
        private void cboInvoicePrintingPaperSize__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            m_TransactionsFontSize = null;
            m_SummaryFontSize = null;
            PreviewEndOfDayReport();
        }

        /// <summary>
        /// Toggling the transaction list rebuilds the preview; when it is off the data band is left
        /// out and its column headers are hidden.
        /// </summary>
        private void cblShowTransactions_CheckedChanged(object sender, EventArgs e)
        {
            PreviewEndOfDayReport();
        }
        /// <summary>
        /// Keeps the entered size as an override, which PreviewEndOfDayReport then uses for the
        /// column headers and the rows instead of the scaled size. The field accepts 2.0 to 24, as
        /// set in InitializeComponent.
        /// </summary>
        private void fldTransactionsFontSize__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            m_TransactionsFontSize = ((float)fldTransactionsFontSize._Value);
            PreviewEndOfDayReport();
        }

        /// <summary>
        /// Rebuilds so the summary band is either filled or replaced by an invisible zero-height
        /// band.
        /// </summary>
        private void cbShowSummary_CheckedChanged(object sender, EventArgs e)
        {
            PreviewEndOfDayReport();
        }

        /// <summary>
        /// Stores the base summary size; section titles are drawn two points larger, so a value of
        /// 10 gives 10 pt rows and 12 pt titles.
        /// </summary>
        private void fldSummaryFontSize__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            m_SummaryFontSize = ((float)fldSummaryFontSize._Value);
            PreviewEndOfDayReport();
        }

        /// <summary>
        /// Builds the whole report from scratch, shows it in the preview control, then saves the
        /// current options. Page size comes from the chosen printer and paper; margins and font
        /// sizes scale with page width. The title band holds the heading block and column headers,
        /// an optional data band lists transactions, and an optional summary band holds three
        /// totals tables. Every option change calls this, so the shared data table must be detached
        /// from its temporary DataSet before returning.
        /// </summary>
        private void PreviewEndOfDayReport()
        {
            // Starts as an A4 paper known by name only; it is replaced whenever printer settings
            // are found.
            PaperSize lPaperSize = new PaperSize() { PaperName = "A4" };

            PrinterSettings printerSetting = CPrinterHelper.GetPrinterOrDefaultSettings(cboInvoicePrinter._SelectedValue);

            if (printerSetting != null)
            {
                // Looks up the selected paper by name on that printer; a null result falls back to
                // the first paper the printer lists.
                PaperSize lPaperSize2 = CPrinterHelper.GetPaperSizeByNameOrDefault(printerSetting, cboInvoicePrintingPaperSize._SelectedValue, 0);
                            
                if (lPaperSize2 != null)
                {
                    lPaperSize = lPaperSize2;
                }
                else
                    lPaperSize = printerSetting.PaperSizes[0];
            }

            // Writing the chosen paper into the settings means the size read below and the size
            // read again before preparing are the same.
            printerSetting.DefaultPageSettings.PaperSize = lPaperSize;

            // PaperSize is in hundredths of an inch; dividing by pixels per millimetre and
            // multiplying by pixels per hundredth of an inch gives millimetres, the unit of
            // FastReport page sizes. For A4, 827 hundredths becomes about 210 mm.
            float pageWidth = printerSetting.DefaultPageSettings.PaperSize.Width / Units.Millimeters * Units.HundrethsOfInch;
            float pageHeight = printerSetting.DefaultPageSettings.PaperSize.Height / Units.Millimeters * Units.HundrethsOfInch;

            // A new report per call, with one page that every band below is attached to.
            m_Report = new FastReport.Report();
            ReportPage lFastReportPage = new ReportPage();
            m_Report.Pages.Add(lFastReportPage);

            // Serial numbers always start from 1
            int lNoOfRecords = m_AccountingEndOfDayDialog.EndOfDayAllDebitsCreditsDataTable.Rows.Count;
            DataRowCollection lDataRowCollection = m_AccountingEndOfDayDialog.EndOfDayAllDebitsCreditsDataTable.Rows;
            for (int lItemNo=0; lItemNo < lNoOfRecords; lItemNo++)
            {
                // The data band reads the SerNo column, so this numbering relies on SerNo being
                // column 0; rows are renumbered on every preview, so three rows get 1, 2 and 3
                // whatever they held before.
                lDataRowCollection[lItemNo][0] = (lItemNo + 1);
            }
            // Commits the renumbering so the rows do not stay marked as modified in the caller's
            // table.
            m_AccountingEndOfDayDialog.EndOfDayAllDebitsCreditsDataTable.AcceptChanges();

            // A DataTable can belong to only one DataSet at a time, so this temporary set has to
            // release the table before the next preview; see the Remove call after preparing.
            DataSet ds = new DataSet("ReportData");
            // The caller's table is renamed in place; data band expressions such as
            // [EndOfDayData.Debit] and the GetDataSource lookups depend on this name.
            m_AccountingEndOfDayDialog.EndOfDayAllDebitsCreditsDataTable.TableName = "EndOfDayData";
            ds.Tables.Add(m_AccountingEndOfDayDialog.EndOfDayAllDebitsCreditsDataTable);

            m_Report.RegisterData(ds);
            // Enabling the registered source makes it usable by the data band built further down.
            m_Report.GetDataSource("EndOfDayData").Enabled = true;

            // Margins, in millimetres on all four sides, step down with paper width: wider than
            // 200 mm gets 10.5, over 150 gets 8.5, over 100 gets 5.5, and anything narrower, such
            // as an 80 mm roll, gets 2.5.
            if (pageWidth > 200)
            {
                lFastReportPage.LeftMargin = 10.5f;
                lFastReportPage.TopMargin = 10.5f;
                lFastReportPage.RightMargin = 10.5f;
                lFastReportPage.BottomMargin = 10.5f;
            }
            else if (pageWidth > 150)
            {
                lFastReportPage.LeftMargin = 8.5f;
                lFastReportPage.TopMargin = 8.5f;
                lFastReportPage.RightMargin = 8.5f;
                lFastReportPage.BottomMargin = 8.5f;
            }
            else if (pageWidth > 100)
            {
                lFastReportPage.LeftMargin = 5.5f;
                lFastReportPage.TopMargin = 5.5f;
                lFastReportPage.RightMargin = 5.5f;
                lFastReportPage.BottomMargin = 5.5f;
            }
            else
            {
                lFastReportPage.LeftMargin = 2.5f;
                lFastReportPage.TopMargin = 2.5f;
                lFastReportPage.RightMargin = 2.5f;
                lFastReportPage.BottomMargin = 2.5f;
            }

            // The page size is set before lContentWidth is computed from the page's pixel width.
            lFastReportPage.PaperWidth = pageWidth;
            lFastReportPage.PaperHeight = pageHeight;

            // Printable width in report pixels: the page pixel width less both margins, each
            // converted at Units.Millimeters pixels per millimetre. Every column width and scaled
            // font size below derives from it.
            float lContentWidth = lFastReportPage.WidthInPixels - (lFastReportPage.LeftMargin * Units.Millimeters) - (lFastReportPage.RightMargin * Units.Millimeters);

            // Shading and font for even rows of the transaction band, applied by name through
            // EvenStyle.
            Style lAlternateRowColStyle = new Style()
            {
                Name = "AlternateRowColor",
                Fill = new SolidFill(Color.FromArgb(203, 233, 250)),
                Font = new Font("Microsoft Sans Serif", ReportMethods.GetTableDataFontSize(4, lContentWidth), FontStyle.Regular)
            };
            m_Report.Styles.Add(lAlternateRowColStyle);

            // Column header font: 10 pt for an A4-wide content area, scaled by ReportMethods for
            // other widths.
            Font lTitleFont = new Font("Microsoft Sans Serif", ReportMethods.GetPreferredFontSize(ReportMethods.A4_WIDTH, 10f, lContentWidth), FontStyle.Bold);

            LinearGradientFill lTableHeaderRowColorFill = new LinearGradientFill(
                Color.FromArgb(23, 152, 227),
                Color.FromArgb(95, 185, 239),
                90, 1f, 1f);

            // An override replaces the scaled header size. Without one the scaled size is shown in
            // the field, with the handler detached meanwhile so writing the value neither starts
            // another rebuild nor stores an override.
            if (m_TransactionsFontSize != null)
            {
                lTitleFont = new Font("Microsoft Sans Serif", (float)m_TransactionsFontSize, FontStyle.Bold);
            }
            else
            {
                fldTransactionsFontSize._OnValueChanged -= fldTransactionsFontSize__OnValueChanged;
                fldTransactionsFontSize._Value = (decimal)lTitleFont.Size;
                fldTransactionsFontSize._OnValueChanged += fldTransactionsFontSize__OnValueChanged;
            }

            // CanGrow lets the title band stretch to hold the heading block and the column headers
            // stacked below it.
            lFastReportPage.ReportTitle = new ReportTitleBand() { CanGrow = true };

            TextObject lCompanyName = null;
            // Full-width line at the top of the band holding the licensed business name, 18 pt
            // scaled to the content width.
            lFastReportPage.ReportTitle.Objects.Add(lCompanyName = new TextObject()
            {
                Name = "lblCompanyName",
                CanGrow = true,
                CanShrink = true,
                HorzAlign = HorzAlign.Center,
                VertAlign = VertAlign.Center,
                Text = CLicenseInfo.INSTANCE.BusinessName,
                Padding = new System.Windows.Forms.Padding(0),
                Bounds = ReportMethods.GetFullWidthRectangle(lFastReportPage, 0, 10),
                Font = new Font("Microsoft Sans Serif", ReportMethods.GetPreferredFontSize(ReportMethods.A4_WIDTH, 18, lContentWidth), FontStyle.Bold),
            });

            TextObject lHeading = null;
            // Placed 3 below the company name's bottom edge, so the two lines stack whatever
            // height the first one has.
            lFastReportPage.ReportTitle.Objects.Add(lHeading = new TextObject()
            {
                Name = "lblHeading",
                CanGrow = true,
                CanShrink = true,
                HorzAlign = HorzAlign.Center,
                VertAlign = VertAlign.Center,
                Text = CLocale.GetTextByName("START_END_OF_DAY_CASH", "Start/End Of Day Cash"),
                Padding = new System.Windows.Forms.Padding(0),
                Bounds = ReportMethods.GetFullWidthRectangle(lFastReportPage, (lCompanyName.AbsBottom + 3), 8),
                Font = new Font("Microsoft Sans Serif", ReportMethods.GetPreferredFontSize(ReportMethods.A4_WIDTH, 16, lContentWidth), FontStyle.Regular),
            });

            // Mind the names: font is bold and is used for labels, boldFont is regular and is used
            // for values; both start at 11 pt scaled.
            Font font = new Font("Microsoft Sans Serif", ReportMethods.GetPreferredFontSize(ReportMethods.A4_WIDTH, 11, lContentWidth), FontStyle.Bold);
            Font boldFont = new Font("Microsoft Sans Serif", ReportMethods.GetPreferredFontSize(ReportMethods.A4_WIDTH, 11, lContentWidth), FontStyle.Regular);

            SizeF lSizeMeasured;
            // The width of the "Sale Desk" label sets the first column of the heading block.
            SizeF lTextSize = DrawUtils.MeasureString(CLocale.GetTextByName("hdrSaleDesk", "Sale Desk"), font);

            // Width of fourteen digits, reserved later for the amount column of the summary
            // tables.
            SizeF lSplitPartSizeMeaured = DrawUtils.MeasureString("00000000000000", font);
            // Three label/value rows (date, cashier, sale desk) placed 2 below the heading.
            Table.TableObject lHeaderBlock = new FastReport.Table.TableObject()
            {
                Name = "tableObject",
                CanGrow = true,
                Bounds = new RectangleF(0, (lHeading.Top + lHeading.Height) + 2, lContentWidth, 18)
            };
            lFastReportPage.ReportTitle.Objects.Add(lHeaderBlock);

            // The label column is the measured label plus 10; the value column takes the rest, so
            // the two always add up to lContentWidth.
            Table.TableColumn lReportTableColumn1 = new FastReport.Table.TableColumn() { Width = (lTextSize.Width + 10) };
            Table.TableColumn lReportTableColumn2 = new FastReport.Table.TableColumn() { Width = (lContentWidth - (lTextSize.Width + 10)) };
            Table.TableColumn lReportTableColumn3 = null;
            lHeaderBlock.Columns.Add(lReportTableColumn1);
            lHeaderBlock.Columns.Add(lReportTableColumn2);

            Table.TableRow lReportTableRow = new Table.TableRow() { Height = lTextSize.Height + 2 };

            Table.TableCell lTableCell1 = new FastReport.Table.TableCell()
            {
                Text = CLocale.GetTextByName("DATE", "Date"),
                Font = font,
                Padding = new Padding(1)
            };

            // The printed date is the current date at preview time, formatted with the locale's
            // date pattern, not a date taken from the source data.
            Table.TableCell lTableCell2 = new FastReport.Table.TableCell()
            {
                Text = CFormatHelper.FormDateTime(CDT.GetCurrentDateTime(), CLocale.DateFormat),
                Font = boldFont,
                Padding = new Padding(1)
            };

            lReportTableRow.AddChild(lTableCell1);
            lReportTableRow.AddChild(lTableCell2);
            lHeaderBlock.Rows.Add(lReportTableRow);

            lReportTableRow = new Table.TableRow() { Height = lTextSize.Height + 2 };

            lTableCell1 = new Table.TableCell()
            {
                Text = CLocale.GetTextByName("CASHIER", "Cashier"),
                Font = font,
                Padding = new Padding(1)
            };

            lTableCell2 = new Table.TableCell()
            {
                Text = m_AccountingEndOfDayDialog.UserName,
                Font = boldFont,
                Padding = new Padding(1)
            };

            lReportTableRow.AddChild(lTableCell1);
            lReportTableRow.AddChild(lTableCell2);
            lHeaderBlock.Rows.Add(lReportTableRow);

            lReportTableRow = new Table.TableRow() { Height = lTextSize.Height + 2 };

            lTableCell1 = new Table.TableCell()
            {
                Text = CLocale.GetTextByName("hdrSaleDesk", "Sale Desk"),
                Font = font,
                Padding = new Padding(1)
            };

            lTableCell2 = new Table.TableCell()
            {
                Text = m_AccountingEndOfDayDialog.SaleDeskName,
                Font = boldFont,
                Padding = new Padding(1)
            };

            lReportTableRow.AddChild(lTableCell1);
            lReportTableRow.AddChild(lTableCell2);
            lHeaderBlock.Rows.Add(lReportTableRow);

            TextObject lhdrSerNo = null;
            // Column headers sit 5 below the heading block. GetObjectWidth gives each a share of
            // the content width of 7, 45, 20, 14 and 14, which adds up to 100, and each header
            // starts where the previous one ends.
            lFastReportPage.ReportTitle.Objects.Add(lhdrSerNo = new TextObject()
            {
                Name = "hdrSerNo",
                CanGrow = true,
                VertAlign = VertAlign.Center,
                Text = CLocale.GetTextByName("hdrSer#", "Serial#"),
                Padding = new System.Windows.Forms.Padding(0),
                Bounds = new RectangleF(0, lHeaderBlock.AbsBottom + 5, ReportMethods.GetObjectWidth(lContentWidth, 7), 6),
                Font = lTitleFont,
                Fill = lTableHeaderRowColorFill,
                TextColor = Color.White,
                WordWrap = false
            });
            TextObject lhdrDescription = null;
            // Left is the serial header's width because that header starts at 0.
            lFastReportPage.ReportTitle.Objects.Add(lhdrDescription = new TextObject()
            {
                Name = "hdrDescription",
                CanGrow = true,
                VertAlign = VertAlign.Center,
                Text = CLocale.GetTextByName("hdrDescription", "Description"),
                Padding = new System.Windows.Forms.Padding(0),
                Bounds = new RectangleF(lhdrSerNo.Bounds.Width, lHeaderBlock.AbsBottom + 5, ReportMethods.GetObjectWidth(lContentWidth, 45), 6),
                Font = lTitleFont,
                Fill = lTableHeaderRowColorFill,
                TextColor = Color.White,
                WordWrap = false
            });
            TextObject lhdrPaymentMode = null;
            lFastReportPage.ReportTitle.Objects.Add(lhdrPaymentMode = new TextObject()
            {
                Name = "hdrPaymentMode",
                CanGrow = true,
                VertAlign = VertAlign.Center,
                Text = CLocale.GetTextByName("PAYMENT", "Payment"),
                Padding = new System.Windows.Forms.Padding(0),
                Bounds = new RectangleF(lhdrDescription.Left + lhdrDescription.Bounds.Width, lHeaderBlock.AbsBottom + 5, ReportMethods.GetObjectWidth(lContentWidth, 20), 6),
                Font = lTitleFont,
                Fill = lTableHeaderRowColorFill,
                TextColor = Color.White,
                WordWrap = false
            });
            TextObject lhdrDebit = null;
            // Amount headers are right-aligned to match the right-aligned amounts beneath them.
            lFastReportPage.ReportTitle.Objects.Add(lhdrDebit = new TextObject()
            {
                Name = "hdrDebit",
                CanGrow = true,
                HorzAlign = HorzAlign.Right,
                VertAlign = VertAlign.Center,
                Text = CLocale.GetTextByName("hdrDebit", "Debit"),
                Padding = new System.Windows.Forms.Padding(0),
                Bounds = new RectangleF(lhdrPaymentMode.Left + lhdrPaymentMode.Bounds.Width, lHeaderBlock.AbsBottom + 5, ReportMethods.GetObjectWidth(lContentWidth, 14), 6),
                Font = lTitleFont,
                Fill = lTableHeaderRowColorFill,
                TextColor = Color.White,
                WordWrap = false
            });
            TextObject lhdrCredit = null;
            lFastReportPage.ReportTitle.Objects.Add(lhdrCredit = new TextObject()
            {
                Name = "hdrCredit",
                CanGrow = true,
                HorzAlign = HorzAlign.Right,
                VertAlign = VertAlign.Center,
                Text = CLocale.GetTextByName("hdrCredit", "Credit"),
                Padding = new System.Windows.Forms.Padding(0),
                Bounds = new RectangleF(lhdrDebit.Left + lhdrDebit.Bounds.Width, lHeaderBlock.AbsBottom + 5, ReportMethods.GetObjectWidth(lContentWidth, 14), 6),
                Font = lTitleFont,
                Fill = lTableHeaderRowColorFill,
                TextColor = Color.White,
                WordWrap = false
            });

            // The page header is hidden; the column headers live in the report title, which prints
            // once at the start of the report rather than on each page.
            lFastReportPage.PageHeader = new PageHeaderBand() { Visible = false };

            // With transactions on, a data band repeats once per row of EndOfDayData; with them
            // off, only the column headers are hidden.
            if (cblShowTransactions.Checked)
            {

                // Rows use 9 pt scaled, or the same override as the headers, so headers and rows
                // share one size whenever an override is set.
                Font detailFont = new Font("Microsoft Sans Serif", ReportMethods.GetPreferredFontSize(ReportMethods.A4_WIDTH, 9, lContentWidth), FontStyle.Regular);
                if (m_TransactionsFontSize != null)
                {
                    detailFont = new Font("Microsoft Sans Serif", (float)m_TransactionsFontSize, FontStyle.Regular);
                }

                // Height 0 with CanGrow lets each row grow to fit its text; EvenStyle shades every
                // second row with the style added above.
                FastReport.DataBand lDataBand = new FastReport.DataBand() { Height = 0, CanGrow = true, EvenStyle = lAlternateRowColStyle.Name };
                lFastReportPage.Bands.Add(lDataBand);

                lDataBand.DataSource = m_Report.GetDataSource("EndOfDayData");

                // Each cell reuses its header's Left and Width so the rows line up under the
                // headers; setting Parent places the object in the band. The serial number is
                // printed with no decimals.
                TextObject txtSerNo = new TextObject()
                {
                    CanGrow = true,
                    Parent = lDataBand,
                    Bounds = new RectangleF(0, 0, lhdrSerNo.Width, 6),
                    Font = detailFont,
                    Text = "[EndOfDayData.SerNo]",
                    Padding = new System.Windows.Forms.Padding(0),
                    Format = new NumberFormat() { DecimalDigits = 0, DecimalSeparator = ".", UseLocale = false }
                };

                TextObject txtDescription = new TextObject()
                {
                    CanGrow = true,
                    Parent = lDataBand,
                    Bounds = new RectangleF(lhdrDescription.Left, 0, lhdrDescription.Width, 6),
                    Font = detailFont,
                    Text = "[EndOfDayData.EntryDescription]",
                    Padding = new System.Windows.Forms.Padding(0)
                };

                TextObject txtPaymentMode = new TextObject()
                {
                    CanGrow = true,
                    Parent = lDataBand,
                    Bounds = new RectangleF(lhdrPaymentMode.Left, 0, lhdrPaymentMode.Width, 6),
                    Font = detailFont,
                    Text = "[EndOfDayData.PaymentModeName]",
                    Padding = new System.Windows.Forms.Padding(0)
                };

                // Amounts use the locale's count of decimal digits but a fixed "." separator with
                // UseLocale off, so the separator does not follow the Windows regional settings.
                TextObject txtDebit = new TextObject()
                {
                    CanGrow = true,
                    HorzAlign = HorzAlign.Right,
                    Parent = lDataBand,
                    Bounds = new RectangleF(lhdrDebit.Left, 0, lhdrDebit.Width, 6),
                    Font = detailFont,
                    Text = "[EndOfDayData.Debit]",
                    Padding = new System.Windows.Forms.Padding(0),
                    Format = new NumberFormat() { DecimalDigits = CLocale.DigitsAfterDecimalInAmount, DecimalSeparator = ".", UseLocale = false }
                };

                TextObject txtCredit = new TextObject()
                {
                    CanGrow = true,
                    HorzAlign = HorzAlign.Right,
                    Parent = lDataBand,
                    Bounds = new RectangleF(lhdrCredit.Left, 0, lhdrCredit.Width, 6),
                    Font = detailFont,
                    Text = "[EndOfDayData.Credit]",
                    Padding = new System.Windows.Forms.Padding(0),
                    Format = new NumberFormat() { DecimalDigits = CLocale.DigitsAfterDecimalInAmount, DecimalSeparator = ".", UseLocale = false }
                };

            }
            else
            {
                // Without a data band the headers would label nothing, so all five are hidden.
                lhdrSerNo.Visible = false;
                lhdrDescription.Visible = false;
                lhdrPaymentMode.Visible = false;
                lhdrDebit.Visible = false;
                lhdrCredit.Visible = false;
            }

            // The page footer is turned off with zero height.
            lFastReportPage.PageFooter = new PageFooterBand() { Height = 0, Visible = false };

            if (!cbShowSummary.Checked)
            {
                // An invisible zero-height band takes the summary's place when the summary is
                // turned off.
                lFastReportPage.ReportSummary = new ReportSummaryBand() { Height = 0, Visible = false };
            }
            else
            {
                // Height 10 is only a starting size; CanGrow lets the band expand to hold the
                // three tables.
                lFastReportPage.ReportSummary = new ReportSummaryBand() { Height = 10, CanGrow = true };

                // Rule across the full content width at the top of the summary.
                FastReport.LineObject lineSummary = new FastReport.LineObject() { Width = lContentWidth };
                lineSummary.Border.Width = 1;
                lFastReportPage.ReportSummary.Objects.Add(lineSummary);

                // The summary label column is sized from "Non Cash Difference" in the 11 pt label
                // font.
                lSizeMeasured = DrawUtils.MeasureString(CLocale.GetTextByName("NON_CASH_DIFFERENCE", "Non Cash Difference"), font);
                // Summary titles start at 14 pt scaled to the content width.
                Font lSummaryContentFont = new Font("Microsoft Sans Serif", ReportMethods.GetPreferredFontSize(ReportMethods.A4_WIDTH, 14, lContentWidth), FontStyle.Bold);
                SizeF lSummaryContentMeasured = DrawUtils.MeasureString(CLocale.GetTextByName("lblSummaryOfEndOfDay", "Summary Of End Of Day"), lSummaryContentFont);

                // With an override, titles use the override plus 2, labels and values use the
                // override, and the label and amount columns are measured again in the new font,
                // the label column from the "Sale Desk" text.
                if (m_SummaryFontSize != null)
                {
                    lSummaryContentFont = new Font("Microsoft Sans Serif", (float)m_SummaryFontSize + 2, FontStyle.Bold);
                    lSummaryContentMeasured = DrawUtils.MeasureString(CLocale.GetTextByName("lblSummaryOfEndOfDay", "Summary Of End Of Day"), lSummaryContentFont);

                    font = new Font("Microsoft Sans Serif", (float)m_SummaryFontSize, FontStyle.Bold);
                    boldFont = new Font("Microsoft Sans Serif", (float)m_SummaryFontSize, FontStyle.Regular);
                    lSizeMeasured = DrawUtils.MeasureString(CLocale.GetTextByName("hdrSaleDesk", "Sale Desk"), font);
                    lSplitPartSizeMeaured = DrawUtils.MeasureString("00000000000000", font);
                }
                else
                {
                    // Shows the scaled title size in the field without starting a rebuild. Because
                    // titles are drawn at the override plus 2, entering the shown value back, say
                    // 14, would give 16 pt titles and 14 pt rows.
                    fldSummaryFontSize._OnValueChanged -= fldSummaryFontSize__OnValueChanged;
                    fldSummaryFontSize._Value = (decimal)lSummaryContentFont.Size;
                    fldSummaryFontSize._OnValueChanged += fldSummaryFontSize__OnValueChanged;
                }

                // First table: end-of-day totals per payment type. The bounds height of 6 is only
                // a start; the rows added below set its real size.
                Table.TableObject lSummaryBlock1 = new FastReport.Table.TableObject()
                {
                    Name = "tblSummary",
                    CanGrow = true,
                    Bounds = new RectangleF(0, 0, lContentWidth, 6)
                };
                lFastReportPage.ReportSummary.Objects.Add(lSummaryBlock1);

                // Three columns: labels, amounts (fourteen digits plus 10) and the remaining width
                // as filler, so the three add up to lContentWidth. The second and third tables
                // repeat this split so their amounts line up.
                lReportTableColumn1 = new FastReport.Table.TableColumn() { Width = (lSizeMeasured.Width + 10) };
                lReportTableColumn2 = new FastReport.Table.TableColumn() { Width = (lSplitPartSizeMeaured.Width + 10) };
                lReportTableColumn3 = new FastReport.Table.TableColumn() { Width = (lContentWidth - (lSizeMeasured.Width + 10) - (lSplitPartSizeMeaured.Width + 10)) };
                lSummaryBlock1.Columns.Add(lReportTableColumn1);
                lSummaryBlock1.Columns.Add(lReportTableColumn2);
                lSummaryBlock1.Columns.Add(lReportTableColumn3);

                // Title row spans all three columns and is 6 taller than its measured text.
                lReportTableRow = new Table.TableRow() { Height = (lSummaryContentMeasured.Height + 6) };
                lTableCell1 = new FastReport.Table.TableCell()
                {
                    Text = CLocale.GetTextByName("lblSummaryOfEndOfDay", "Summary Of End Of Day"),
                    Font = lSummaryContentFont,
                    Padding = new Padding(1),
                    ColSpan = 3,
                };
                lReportTableRow.AddChild(lTableCell1);
                lSummaryBlock1.Rows.Add(lReportTableRow);

                lReportTableRow = new Table.TableRow() { Height = (lSizeMeasured.Height + 2) };
                lTableCell1 = new Table.TableCell()
                {
                    Text = CLocale.GetTextByName("CASH", "Cash"),
                    Font = font,
                    Padding = new Padding(1)
                };
                // The Cash row shows the notes and coins total.
                lTableCell2 = new Table.TableCell()
                {
                    Text = CFormatHelper.FormatNumber(m_AccountingEndOfDayDialog.EndOfDayNotesCoinsTotal, CLocale.DigitsAfterDecimalInAmount),
                    Font = boldFont,
                    Padding = new Padding(1),
                    HorzAlign = HorzAlign.Right
                };
                lReportTableRow.AddChild(lTableCell1);
                lReportTableRow.AddChild(lTableCell2);
                lSummaryBlock1.Rows.Add(lReportTableRow);

                // One row per payment type, labelled with PaymentTypeName. The amount is filled by
                // a case-insensitive match of that name against six known names; any other type
                // keeps an empty amount. A type named Cash repeats the notes and coins total shown
                // in the row above.
                for (int i=0; i<m_AccountingEndOfDayDialog.PaymentTypeList.Count; i++)
                {
                    lReportTableRow = new Table.TableRow() { Height = (lSizeMeasured.Height + 2) };
                    lTableCell1 = new Table.TableCell()
                    {
                        Text = m_AccountingEndOfDayDialog.PaymentTypeList[i].PaymentTypeName,
                        Font = font,
                        Padding = new Padding(1)
                    };
                    lTableCell2 = new Table.TableCell()
                    {
                        Text = "",
                        Font = boldFont,
                        Padding = new Padding(1),
                        HorzAlign = HorzAlign.Right
                    };
                    // The row is added before its amount is known; the same cell object is filled
                    // in afterwards by the matching branch.
                    lReportTableRow.AddChild(lTableCell1);
                    lReportTableRow.AddChild(lTableCell2);
                    lSummaryBlock1.Rows.Add(lReportTableRow);

                    if (string.Compare(m_AccountingEndOfDayDialog.PaymentTypeList[i].PaymentTypeName, "Cash", true) == 0)
                    {
                        lTableCell2.Text = CFormatHelper.FormatNumber(m_AccountingEndOfDayDialog.EndOfDayNotesCoinsTotal, CLocale.DigitsAfterDecimalInAmount);
                    }
                    else if (string.Compare(m_AccountingEndOfDayDialog.PaymentTypeList[i].PaymentTypeName, "DebitCard", true) == 0)
                    {
                        lTableCell2.Text = CFormatHelper.FormatNumber(m_AccountingEndOfDayDialog.EndOfDayDebitCardTotal, CLocale.DigitsAfterDecimalInAmount);
                    }
                    else if (string.Compare(m_AccountingEndOfDayDialog.PaymentTypeList[i].PaymentTypeName, "CreditCard", true) == 0)
                    {
                        lTableCell2.Text = CFormatHelper.FormatNumber(m_AccountingEndOfDayDialog.EndOfDayCreditCardTotal, CLocale.DigitsAfterDecimalInAmount);
                    }
                    else if (string.Compare(m_AccountingEndOfDayDialog.PaymentTypeList[i].PaymentTypeName, "MobileMoney", true) == 0)
                    {
                        lTableCell2.Text = CFormatHelper.FormatNumber(m_AccountingEndOfDayDialog.EndOfDayMobileMoneyTotal, CLocale.DigitsAfterDecimalInAmount);
                    }
                    else if (string.Compare(m_AccountingEndOfDayDialog.PaymentTypeList[i].PaymentTypeName, "EFT", true) == 0)
                    {
                        lTableCell2.Text = CFormatHelper.FormatNumber(m_AccountingEndOfDayDialog.EndOfDayEFTTotal, CLocale.DigitsAfterDecimalInAmount);
                    }
                    else if (string.Compare(m_AccountingEndOfDayDialog.PaymentTypeList[i].PaymentTypeName, "CHEQUE", true) == 0)
                    {
                        lTableCell2.Text = CFormatHelper.FormatNumber(m_AccountingEndOfDayDialog.EndOfDayChequeTotal, CLocale.DigitsAfterDecimalInAmount);
                    }
                }

                // The total row uses the title font for its label and is 6 taller than a normal
                // line.
                lReportTableRow = new Table.TableRow() { Height = (lSizeMeasured.Height + 6) };
                lTableCell1 = new Table.TableCell()
                {
                    Text = CLocale.GetTextByName("TOTAL", "Total"),
                    Font = lSummaryContentFont,
                    Padding = new Padding(1)
                };
                lTableCell2 = new Table.TableCell()
                {
                    Text = CFormatHelper.FormatNumber(m_AccountingEndOfDayDialog.EndOfDayCashNonCashTotal, CLocale.DigitsAfterDecimalInAmount),
                    Font = boldFont,
                    Padding = new Padding(1),
                    HorzAlign = HorzAlign.Right
                };
                lReportTableRow.AddChild(lTableCell1);
                lReportTableRow.AddChild(lTableCell2);
                lSummaryBlock1.Rows.Add(lReportTableRow);


                // Second table, the day's activity, starting 10 below the first table's bottom
                // edge.
                Table.TableObject lSummaryBlock2 = new FastReport.Table.TableObject()
                {
                    Name = "tblSummary2",
                    CanGrow = true,
                    Bounds = new RectangleF(0, lSummaryBlock1.AbsBottom + 10, lContentWidth, 6)
                };
                lFastReportPage.ReportSummary.Objects.Add(lSummaryBlock2);

                lReportTableColumn1 = new FastReport.Table.TableColumn() { Width = (lSizeMeasured.Width + 10) };
                lReportTableColumn2 = new FastReport.Table.TableColumn() { Width = (lSplitPartSizeMeaured.Width + 10) };
                lReportTableColumn3 = new FastReport.Table.TableColumn() { Width = (lContentWidth - (lSizeMeasured.Width + 10) - (lSplitPartSizeMeaured.Width + 10)) };
                lSummaryBlock2.Columns.Add(lReportTableColumn1);
                lSummaryBlock2.Columns.Add(lReportTableColumn2);
                lSummaryBlock2.Columns.Add(lReportTableColumn3);

                // The title height is measured again for this table's own title text.
                lSummaryContentMeasured = DrawUtils.MeasureString(CLocale.GetTextByName("lblSummaryOfDay", "Summary Of Day Activity"), lSummaryContentFont);
                lReportTableRow = new Table.TableRow() { Height = (lSummaryContentMeasured.Height + 6) };
                lTableCell1 = new Table.TableCell()
                {
                    Text = CLocale.GetTextByName("lblSummaryOfDay", "Summary Of Day Activity"),
                    Font = lSummaryContentFont,
                    Padding = new Padding(1),
                    ColSpan = 3,
                };
                lReportTableRow.AddChild(lTableCell1);
                lSummaryBlock2.Rows.Add(lReportTableRow);

                lReportTableRow = new Table.TableRow() { Height = (lSizeMeasured.Height + 2) };
                lTableCell1 = new Table.TableCell()
                {
                    Text = CLocale.GetTextByName("START_OF_DAY_CASH", "Start of Day Cash"),
                    Font = font,
                    Padding = new Padding(1)
                };
                lTableCell2 = new Table.TableCell()
                {
                    Text = CFormatHelper.FormatNumber(m_AccountingEndOfDayDialog.StartOfDayCash, CLocale.DigitsAfterDecimalInAmount),
                    Font = boldFont,
                    Padding = new Padding(1),
                    HorzAlign = HorzAlign.Right
                };
                lReportTableRow.AddChild(lTableCell1);
                lReportTableRow.AddChild(lTableCell2);
                lSummaryBlock2.Rows.Add(lReportTableRow);


                // Label uses the key DAY with default text Cash; the value is DayNetCash.
                lReportTableRow = new Table.TableRow() { Height = (lSizeMeasured.Height + 2) };
                lTableCell1 = new Table.TableCell()
                {
                    Text = CLocale.GetTextByName("DAY", "Cash"),
                    Font = font,
                    Padding = new Padding(1)
                };
                lTableCell2 = new Table.TableCell()
                {
                    Text = CFormatHelper.FormatNumber(m_AccountingEndOfDayDialog.DayNetCash, CLocale.DigitsAfterDecimalInAmount),
                    Font = boldFont,
                    Padding = new Padding(1),
                    HorzAlign = HorzAlign.Right
                };
                lReportTableRow.AddChild(lTableCell1);
                lReportTableRow.AddChild(lTableCell2);
                lSummaryBlock2.Rows.Add(lReportTableRow);

                // Same matching as in the first table, but labels use PaymentTypeDisplayName while
                // matching still uses PaymentTypeName, and the amounts are the day's figures
                // rather than the end-of-day totals.
                for (int i = 0; i < m_AccountingEndOfDayDialog.PaymentTypeList.Count; i++)
                {
                    lReportTableRow = new Table.TableRow() { Height = (lSizeMeasured.Height + 2) };
                    lTableCell1 = new Table.TableCell()
                    {
                        Text = m_AccountingEndOfDayDialog.PaymentTypeList[i].PaymentTypeDisplayName,
                        Font = font,
                        Padding = new Padding(1)
                    };
                    lTableCell2 = new Table.TableCell()
                    {
                        Text = "",
                        Font = boldFont,
                        Padding = new Padding(1),
                        HorzAlign = HorzAlign.Right
                    };
                    lReportTableRow.AddChild(lTableCell1);
                    lReportTableRow.AddChild(lTableCell2);
                    lSummaryBlock2.Rows.Add(lReportTableRow);

                    if (string.Compare(m_AccountingEndOfDayDialog.PaymentTypeList[i].PaymentTypeName, "Cash", true) == 0)
                    {
                        lTableCell2.Text = CFormatHelper.FormatNumber(m_AccountingEndOfDayDialog.DayNetCash, CLocale.DigitsAfterDecimalInAmount);
                    }
                    else if (string.Compare(m_AccountingEndOfDayDialog.PaymentTypeList[i].PaymentTypeName, "DebitCard", true) == 0)
                    {
                        lTableCell2.Text = CFormatHelper.FormatNumber(m_AccountingEndOfDayDialog.DayDebitCard, CLocale.DigitsAfterDecimalInAmount);
                    }
                    else if (string.Compare(m_AccountingEndOfDayDialog.PaymentTypeList[i].PaymentTypeName, "CreditCard", true) == 0)
                    {
                        lTableCell2.Text = CFormatHelper.FormatNumber(m_AccountingEndOfDayDialog.DayCreditCard, CLocale.DigitsAfterDecimalInAmount);
                    }
                    else if (string.Compare(m_AccountingEndOfDayDialog.PaymentTypeList[i].PaymentTypeName, "MobileMoney", true) == 0)
                    {
                        lTableCell2.Text = CFormatHelper.FormatNumber(m_AccountingEndOfDayDialog.DayMobileMoney, CLocale.DigitsAfterDecimalInAmount);
                    }
                    else if (string.Compare(m_AccountingEndOfDayDialog.PaymentTypeList[i].PaymentTypeName, "EFT", true) == 0)
                    {
                        lTableCell2.Text = CFormatHelper.FormatNumber(m_AccountingEndOfDayDialog.DayEFTMoney, CLocale.DigitsAfterDecimalInAmount);
                    }
                    else if (string.Compare(m_AccountingEndOfDayDialog.PaymentTypeList[i].PaymentTypeName, "CHEQUE", true) == 0)
                    {
                        lTableCell2.Text = CFormatHelper.FormatNumber(m_AccountingEndOfDayDialog.DayChequeMoney, CLocale.DigitsAfterDecimalInAmount);
                    }
                }

                // Day total row, 4 taller than the measured title text.
                lReportTableRow = new Table.TableRow() { Height = (lSummaryContentMeasured.Height + 4) };
                lTableCell1 = new Table.TableCell()
                {
                    Text = CLocale.GetTextByName("TOTAL", "Total"),
                    Font = lSummaryContentFont,
                    Padding = new Padding(1)
                };
                lTableCell2 = new Table.TableCell()
                {
                    Text = CFormatHelper.FormatNumber(m_AccountingEndOfDayDialog.DayCashNonCashTotal, CLocale.DigitsAfterDecimalInAmount),
                    Font = boldFont,
                    Padding = new Padding(1),
                    HorzAlign = HorzAlign.Right
                };
                lReportTableRow.AddChild(lTableCell1);
                lReportTableRow.AddChild(lTableCell2);
                lSummaryBlock2.Rows.Add(lReportTableRow);

                // Rule 2 below the second table; the differences table starts 5 below that table,
                // so the line falls between them.
                lineSummary = new FastReport.LineObject() { Left = 0, Top = (lSummaryBlock2.AbsBottom + 2), Width = lContentWidth };
                lineSummary.Border.Width = 1;
                lFastReportPage.ReportSummary.Objects.Add(lineSummary);

                Table.TableObject lSummaryBlock3 = new FastReport.Table.TableObject()
                {
                    Name = "tblSummary3",
                    CanGrow = true,
                    Bounds = new RectangleF(0, (lSummaryBlock2.AbsBottom + 5), lContentWidth, 6)
                };
                lFastReportPage.ReportSummary.Objects.Add(lSummaryBlock3);

                lReportTableColumn1 = new FastReport.Table.TableColumn() { Width = (lSizeMeasured.Width + 10) };
                lReportTableColumn2 = new FastReport.Table.TableColumn() { Width = (lSplitPartSizeMeaured.Width + 10) };
                lReportTableColumn3 = new FastReport.Table.TableColumn() { Width = (lContentWidth - (lSizeMeasured.Width + 10) - (lSplitPartSizeMeaured.Width + 10)) };
                lSummaryBlock3.Columns.Add(lReportTableColumn1);
                lSummaryBlock3.Columns.Add(lReportTableColumn2);
                lSummaryBlock3.Columns.Add(lReportTableColumn3);

                // Three difference rows, cash, non-cash and net, each taken as it is from the
                // source dialog.
                lReportTableRow = new Table.TableRow() { Height = (lSizeMeasured.Height + 2) };
                lTableCell1 = new Table.TableCell()
                {
                    Text = CLocale.GetTextByName("CASH_DIFFERENCE", "Cash Difference"),
                    Font = font,
                    Padding = new Padding(1)
                };
                lTableCell2 = new Table.TableCell()
                {
                    Text = CFormatHelper.FormatNumber(m_AccountingEndOfDayDialog.CashDifference, CLocale.DigitsAfterDecimalInAmount),
                    Font = boldFont,
                    Padding = new Padding(1),
                    HorzAlign = HorzAlign.Right
                };
                lReportTableRow.AddChild(lTableCell1);
                lReportTableRow.AddChild(lTableCell2);
                lSummaryBlock3.Rows.Add(lReportTableRow);

                lReportTableRow = new Table.TableRow() { Height = (lSizeMeasured.Height + 2) };
                lTableCell1 = new Table.TableCell()
                {
                    Text = CLocale.GetTextByName("NON_CASH_DIFFERENCE", "Non Cash Difference"),
                    Font = font,
                    Padding = new Padding(1)
                };
                lTableCell2 = new Table.TableCell()
                {
                    Text = CFormatHelper.FormatNumber(m_AccountingEndOfDayDialog.NonCashDifference, CLocale.DigitsAfterDecimalInAmount),
                    Font = boldFont,
                    Padding = new Padding(1),
                    HorzAlign = HorzAlign.Right
                };
                lReportTableRow.AddChild(lTableCell1);
                lReportTableRow.AddChild(lTableCell2);
                lSummaryBlock3.Rows.Add(lReportTableRow);

                lReportTableRow = new Table.TableRow() { Height = (lSizeMeasured.Height + 2) };
                lTableCell1 = new Table.TableCell()
                {
                    Text = CLocale.GetTextByName("NET_DIFFERENCE", "Net Difference"),
                    Font = font,
                    Padding = new Padding(1)
                };
                lTableCell2 = new Table.TableCell()
                {
                    Text = CFormatHelper.FormatNumber(m_AccountingEndOfDayDialog.NetDifference, CLocale.DigitsAfterDecimalInAmount),
                    Font = boldFont,
                    Padding = new Padding(1),
                    HorzAlign = HorzAlign.Right
                };
                lReportTableRow.AddChild(lTableCell1);
                lReportTableRow.AddChild(lTableCell2);
                lSummaryBlock3.Rows.Add(lReportTableRow);
            }

            // Prints on the printer's paper of this raw kind; ShowDialog keeps the print dialog
            // when printing from the preview toolbar.
            m_Report.PrintSettings.PrintOnSheetRawPaperSize = lPaperSize.RawKind;
            m_Report.PrintSettings.ShowDialog = true;

            // Recomputed from the same PaperSize as before, so the page keeps the width the layout
            // above was built for.
            lFastReportPage.PaperWidth = printerSetting.DefaultPageSettings.PaperSize.Width / Units.Millimeters * Units.HundrethsOfInch;
            lFastReportPage.PaperHeight = printerSetting.DefaultPageSettings.PaperSize.Height / Units.Millimeters * Units.HundrethsOfInch;

            // Only ever set to true; each new report starts with roll printing off. The check box
            // has no change handler, so its state is applied at the next rebuild started by
            // another option.
            if (cbUsePaperRoll.Checked)
            {
                lFastReportPage.PrintOnRollPaper = true;
            }

            // The preview control is bound before preparing, so ShowPrepared renders into it
            // rather than into a separate window.
            m_Report.Preview = ctrlPreviewEndOfDayReport;

            // To preview, the report must be prepared before ShowPrepared is called.
            if (m_Report.Prepare())
            {
                m_Report.ShowPrepared();
            }

            // Detaches the caller's table from the temporary DataSet; without this the next call's
            // ds.Tables.Add would throw, because the table would still belong to this set.
            ds.Tables.Remove(m_AccountingEndOfDayDialog.EndOfDayAllDebitsCreditsDataTable);

            // Options are saved on every rebuild; any failure to write the file is swallowed so
            // the preview already shown stays as it is.
            try
            {
                File.WriteAllText(m_SettingsFileName, JsonConvert.SerializeObject(new CEODReportPrinter()
                {
                    PrinterName = cboInvoicePrinter._SelectedValue,
                    PaperName = cboInvoicePrintingPaperSize._SelectedValue,
                    UsePaperRoll = cbUsePaperRoll.Checked,
                    ShowTransactions = cblShowTransactions.Checked,
                    ShowSummary = cbShowSummary.Checked
                }));
            }
            catch { }
        }

        /// <summary>
        /// Releases the designer components when disposing, then lets the base form dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a heading strip on top and a two-column table below: a fixed 225 px options
        /// panel on the left, the preview filling the right. The options are docked Top, and
        /// WinForms docks later-added controls first, so cboInvoicePrinter, added last, ends up at
        /// the top. Both font fields step by 1 from 2.0 to 24, starting at 6. The Load handler is
        /// wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountingEndOfDayPrintDialog));
            this.lblHeading = new Heading1();
            this.tblMain = new TableLayoutPanel();
            this.pnlPrintPreviewWrapper = new PanelEx();
            this.ctrlPreviewEndOfDayReport = new FastReport.Preview.PreviewControl();
            this.pnlOptionsWrapper = new PanelEx();
            this.fldSummaryFontSize = new NumericField();
            this.cbShowSummary = new CheckBoxEx();
            this.separator4 = new Separator();
            this.fldTransactionsFontSize = new NumericField();
            this.cblShowTransactions = new CheckBoxEx();
            this.separator3 = new Separator();
            this.spacer3 = new Spacer();
            this.spacer1 = new Spacer();
            this.cbUsePaperRoll = new CheckBoxEx();
            this.separator2 = new Separator();
            this.cboInvoicePrintingPaperSize = new ComboBoxStringValueField();
            this.separator1 = new Separator();
            this.cboInvoicePrinter = new ComboBoxStringValueField();
            this.tblMain.SuspendLayout();
            this.pnlPrintPreviewWrapper.SuspendLayout();
            this.pnlOptionsWrapper.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = Color.FromArgb(113, 186, 240);
            this.lblHeading.Dock = DockStyle.Top;
            this.lblHeading.Font = new Font("Microsoft Sans Serif", 16.5f);
            this.lblHeading.ForeColor = Color.FromArgb(247, 255, 255);
            this.lblHeading.Location = new Point(1, 24);
            this.lblHeading.Margin = new Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new Size(798, 27);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "END_OF_DAY";
            this.lblHeading.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 2;
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 225f));
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tblMain.Controls.Add(this.pnlPrintPreviewWrapper, 1, 0);
            this.tblMain.Controls.Add(this.pnlOptionsWrapper, 0, 0);
            this.tblMain.Dock = DockStyle.Fill;
            this.tblMain.Location = new Point(1, 51);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 1;
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tblMain.Size = new Size(798, 548);
            this.tblMain.TabIndex = 1;
            // 
            // pnlPrintPreviewWrapper
            // 
            this.pnlPrintPreviewWrapper.Controls.Add(this.ctrlPreviewEndOfDayReport);
            this.pnlPrintPreviewWrapper.Dock = DockStyle.Fill;
            this.pnlPrintPreviewWrapper.Location = new Point(227, 3);
            this.pnlPrintPreviewWrapper.Margin = new Padding(2, 3, 3, 3);
            this.pnlPrintPreviewWrapper.Name = "pnlPrintPreviewWrapper";
            this.pnlPrintPreviewWrapper.Size = new Size(568, 542);
            this.pnlPrintPreviewWrapper.TabIndex = 1;
            // 
            // ctrlPreviewEndOfDayReport
            // 
            this.ctrlPreviewEndOfDayReport.ActivePageBorderColor = Color.FromArgb(29, 154, 228);
            this.ctrlPreviewEndOfDayReport.BackColor = SystemColors.AppWorkspace;
            this.ctrlPreviewEndOfDayReport.Buttons = FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save | FastReport.PreviewButtons.Find
                | FastReport.PreviewButtons.Zoom | FastReport.PreviewButtons.Outline | FastReport.PreviewButtons.PageSetup
                | FastReport.PreviewButtons.Watermark | FastReport.PreviewButtons.Navigator | FastReport.PreviewButtons.Close
                | FastReport.PreviewButtons.CopyPage | FastReport.PreviewButtons.DeletePage;
            this.ctrlPreviewEndOfDayReport.Clouds = FastReport.PreviewClouds.None;
            this.ctrlPreviewEndOfDayReport.Dock = DockStyle.Fill;
            this.ctrlPreviewEndOfDayReport.Exports = FastReport.PreviewExports.PDFExport | FastReport.PreviewExports.HTMLExport | FastReport.PreviewExports.Excel2007Export
                | FastReport.PreviewExports.Excel2003Document | FastReport.PreviewExports.Word2007Export | FastReport.PreviewExports.PowerPoint2007Export
                | FastReport.PreviewExports.XPSExport | FastReport.PreviewExports.CSVExport | FastReport.PreviewExports.TextExport
                | FastReport.PreviewExports.ImageExport | FastReport.PreviewExports.JsonExport;
            this.ctrlPreviewEndOfDayReport.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ctrlPreviewEndOfDayReport.Location = new Point(6, 6);
            this.ctrlPreviewEndOfDayReport.Margin = new Padding(0);
            this.ctrlPreviewEndOfDayReport.Name = "ctrlPreviewEndOfDayReport";
            this.ctrlPreviewEndOfDayReport.Padding = new Padding(1);
            this.ctrlPreviewEndOfDayReport.PageOffset = new Point(10, 10);
            this.ctrlPreviewEndOfDayReport.RightToLeft = RightToLeft.No;
            this.ctrlPreviewEndOfDayReport.SaveInitialDirectory = null;
            this.ctrlPreviewEndOfDayReport.Size = new Size(556, 530);
            this.ctrlPreviewEndOfDayReport.TabIndex = 2;
            this.ctrlPreviewEndOfDayReport.UIStyle = FastReport.Utils.UIStyle.VistaGlass;
            // 
            // pnlOptionsWrapper
            // 
            this.pnlOptionsWrapper.Controls.Add(this.fldSummaryFontSize);
            this.pnlOptionsWrapper.Controls.Add(this.cbShowSummary);
            this.pnlOptionsWrapper.Controls.Add(this.separator4);
            this.pnlOptionsWrapper.Controls.Add(this.fldTransactionsFontSize);
            this.pnlOptionsWrapper.Controls.Add(this.cblShowTransactions);
            this.pnlOptionsWrapper.Controls.Add(this.separator3);
            this.pnlOptionsWrapper.Controls.Add(this.spacer3);
            this.pnlOptionsWrapper.Controls.Add(this.spacer1);
            this.pnlOptionsWrapper.Controls.Add(this.cbUsePaperRoll);
            this.pnlOptionsWrapper.Controls.Add(this.separator2);
            this.pnlOptionsWrapper.Controls.Add(this.cboInvoicePrintingPaperSize);
            this.pnlOptionsWrapper.Controls.Add(this.separator1);
            this.pnlOptionsWrapper.Controls.Add(this.cboInvoicePrinter);
            this.pnlOptionsWrapper.Dock = DockStyle.Fill;
            this.pnlOptionsWrapper.Location = new Point(3, 3);
            this.pnlOptionsWrapper.Margin = new Padding(3, 3, 2, 3);
            this.pnlOptionsWrapper.Name = "pnlOptionsWrapper";
            this.pnlOptionsWrapper.Size = new Size(220, 542);
            this.pnlOptionsWrapper.TabIndex = 0;
            // 
            // fldSummaryFontSize
            // 
            this.fldSummaryFontSize._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.fldSummaryFontSize._LabelText = "SUMMARY_FONT_SIZE";
            this.fldSummaryFontSize._Mandatory = false;
            this.fldSummaryFontSize._MaximumValue = new decimal(new int[] { 24, 0, 0, 0 });
            this.fldSummaryFontSize._MinimumValue = new decimal(new int[] { 20, 0, 0, 65536 });
            this.fldSummaryFontSize._Value = new decimal(new int[] { 6, 0, 0, 0 });
            this.fldSummaryFontSize._ValueForeColor = SystemColors.ControlText;
            this.fldSummaryFontSize.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldSummaryFontSize.Dock = DockStyle.Top;
            this.fldSummaryFontSize.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.fldSummaryFontSize.Location = new Point(6, 230);
            this.fldSummaryFontSize.Margin = new Padding(0);
            this.fldSummaryFontSize.Name = "fldSummaryFontSize";
            this.fldSummaryFontSize.Size = new Size(208, 40);
            this.fldSummaryFontSize.TabIndex = 36;
            this.fldSummaryFontSize._OnValueChanged += new NumericValueChanged(this.fldSummaryFontSize__OnValueChanged);
            // 
            // cbShowSummary
            // 
            this.cbShowSummary.Checked = true;
            this.cbShowSummary.CheckState = CheckState.Checked;
            this.cbShowSummary.Dock = DockStyle.Top;
            this.cbShowSummary.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbShowSummary.Location = new Point(6, 203);
            this.cbShowSummary.Name = "cbShowSummary";
            this.cbShowSummary.Size = new Size(208, 27);
            this.cbShowSummary.TabIndex = 34;
            this.cbShowSummary.Text = "SHOW_SUMMARY";
            this.cbShowSummary.UseVisualStyleBackColor = true;
            this.cbShowSummary.CheckedChanged += new EventHandler(this.cbShowSummary_CheckedChanged);
            // 
            // separator4
            // 
            this.separator4._BorderStyle3D = true;
            this.separator4._LineColor = SystemColors.ControlDark;
            this.separator4._SeparatorHeight = 3;
            this.separator4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator4.Dock = DockStyle.Top;
            this.separator4.Enabled = false;
            this.separator4.Location = new Point(6, 200);
            this.separator4.Margin = new Padding(0);
            this.separator4.Name = "separator4";
            this.separator4.Padding = new Padding(1, 0, 1, 0);
            this.separator4.Size = new Size(208, 3);
            this.separator4.TabIndex = 37;
            this.separator4.TabStop = false;
            // 
            // fldTransactionsFontSize
            // 
            this.fldTransactionsFontSize._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.fldTransactionsFontSize._LabelText = "TRANSACTIONS_FONT_SIZE";
            this.fldTransactionsFontSize._Mandatory = false;
            this.fldTransactionsFontSize._MaximumValue = new decimal(new int[] { 24, 0, 0, 0 });
            this.fldTransactionsFontSize._MinimumValue = new decimal(new int[] { 20, 0, 0, 65536 });
            this.fldTransactionsFontSize._Value = new decimal(new int[] { 6, 0, 0, 0 });
            this.fldTransactionsFontSize._ValueForeColor = SystemColors.ControlText;
            this.fldTransactionsFontSize.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldTransactionsFontSize.Dock = DockStyle.Top;
            this.fldTransactionsFontSize.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.fldTransactionsFontSize.Location = new Point(6, 160);
            this.fldTransactionsFontSize.Margin = new Padding(0);
            this.fldTransactionsFontSize.Name = "fldTransactionsFontSize";
            this.fldTransactionsFontSize.Size = new Size(208, 40);
            this.fldTransactionsFontSize.TabIndex = 35;
            this.fldTransactionsFontSize._OnValueChanged += new NumericValueChanged(this.fldTransactionsFontSize__OnValueChanged);
            // 
            // cblShowTransactions
            // 
            this.cblShowTransactions.Checked = true;
            this.cblShowTransactions.CheckState = CheckState.Checked;
            this.cblShowTransactions.Dock = DockStyle.Top;
            this.cblShowTransactions.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cblShowTransactions.Location = new Point(6, 133);
            this.cblShowTransactions.Name = "cblShowTransactions";
            this.cblShowTransactions.Size = new Size(208, 27);
            this.cblShowTransactions.TabIndex = 29;
            this.cblShowTransactions.Text = "SHOW_TRANSACTIONS";
            this.cblShowTransactions.UseVisualStyleBackColor = true;
            this.cblShowTransactions.CheckedChanged += new EventHandler(this.cblShowTransactions_CheckedChanged);
            // 
            // separator3
            // 
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 3;
            this.separator3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator3.Dock = DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Location = new Point(6, 130);
            this.separator3.Margin = new Padding(0);
            this.separator3.Name = "separator3";
            this.separator3.Padding = new Padding(1, 0, 1, 0);
            this.separator3.Size = new Size(208, 3);
            this.separator3.TabIndex = 28;
            this.separator3.TabStop = false;
            // 
            // spacer3
            // 
            this.spacer3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.spacer3.Dock = DockStyle.Top;
            this.spacer3.Location = new Point(6, 122);
            this.spacer3.Margin = new Padding(0);
            this.spacer3.Name = "spacer3";
            this.spacer3.Size = new Size(208, 8);
            this.spacer3.TabIndex = 32;
            this.spacer3.TabStop = false;
            // 
            // spacer1
            // 
            this.spacer1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.spacer1.Dock = DockStyle.Top;
            this.spacer1.Location = new Point(6, 114);
            this.spacer1.Margin = new Padding(0);
            this.spacer1.Name = "spacer1";
            this.spacer1.Size = new Size(208, 8);
            this.spacer1.TabIndex = 30;
            this.spacer1.TabStop = false;
            // 
            // cbUsePaperRoll
            // 
            this.cbUsePaperRoll.AutoSize = true;
            this.cbUsePaperRoll.Dock = DockStyle.Top;
            this.cbUsePaperRoll.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbUsePaperRoll.Location = new Point(6, 94);
            this.cbUsePaperRoll.Name = "cbUsePaperRoll";
            this.cbUsePaperRoll.Size = new Size(208, 20);
            this.cbUsePaperRoll.TabIndex = 27;
            this.cbUsePaperRoll.Text = "USE_PAPER_ROLL";
            this.cbUsePaperRoll.UseVisualStyleBackColor = true;
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 3;
            this.separator2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new Point(6, 91);
            this.separator2.Margin = new Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new Padding(1, 0, 1, 0);
            this.separator2.Size = new Size(208, 3);
            this.separator2.TabIndex = 5;
            this.separator2.TabStop = false;
            // 
            // cboInvoicePrintingPaperSize
            // 
            this.cboInvoicePrintingPaperSize._AllowNewValues = false;
            this.cboInvoicePrintingPaperSize._LabelText = "PAPER_SIZE";
            this.cboInvoicePrintingPaperSize._Mandatory = false;
            this.cboInvoicePrintingPaperSize._ReadOnly = false;
            this.cboInvoicePrintingPaperSize._SelectedIndex = -1;
            this.cboInvoicePrintingPaperSize._SelectedText = "";
            this.cboInvoicePrintingPaperSize._SelectedValue = "";
            this.cboInvoicePrintingPaperSize._Sorted = false;
            this.cboInvoicePrintingPaperSize._ValueMaxLength = 100;
            this.cboInvoicePrintingPaperSize.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cboInvoicePrintingPaperSize.Dock = DockStyle.Top;
            this.cboInvoicePrintingPaperSize.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboInvoicePrintingPaperSize.Location = new Point(6, 50);
            this.cboInvoicePrintingPaperSize.Margin = new Padding(0);
            this.cboInvoicePrintingPaperSize.Name = "cboInvoicePrintingPaperSize";
            this.cboInvoicePrintingPaperSize.Size = new Size(208, 41);
            this.cboInvoicePrintingPaperSize.TabIndex = 4;
            this.cboInvoicePrintingPaperSize._OnSelectedItemChanged += new ComboBoxField.SelectedItemChanged(this.cboInvoicePrintingPaperSize__OnSelectedItemChanged);
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 3;
            this.separator1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new Point(6, 47);
            this.separator1.Margin = new Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new Padding(1, 0, 1, 0);
            this.separator1.Size = new Size(208, 3);
            this.separator1.TabIndex = 3;
            this.separator1.TabStop = false;
            // 
            // cboInvoicePrinter
            // 
            this.cboInvoicePrinter._AllowNewValues = false;
            this.cboInvoicePrinter._LabelText = "PRINTER";
            this.cboInvoicePrinter._Mandatory = false;
            this.cboInvoicePrinter._ReadOnly = false;
            this.cboInvoicePrinter._SelectedIndex = -1;
            this.cboInvoicePrinter._SelectedText = "";
            this.cboInvoicePrinter._SelectedValue = "";
            this.cboInvoicePrinter._Sorted = false;
            this.cboInvoicePrinter._ValueMaxLength = 100;
            this.cboInvoicePrinter.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cboInvoicePrinter.Dock = DockStyle.Top;
            this.cboInvoicePrinter.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboInvoicePrinter.Location = new Point(6, 6);
            this.cboInvoicePrinter.Margin = new Padding(0);
            this.cboInvoicePrinter.Name = "cboInvoicePrinter";
            this.cboInvoicePrinter.Size = new Size(208, 41);
            this.cboInvoicePrinter.TabIndex = 2;
            this.cboInvoicePrinter._OnSelectedItemChanged += new ComboBoxField.SelectedItemChanged(this.cboInvoicePrinter__OnSelectedItemChanged);
            // 
            // AccountingEndOfDayPrintDialog
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.tblMain);
            this.Controls.Add(this.lblHeading);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AccountingEndOfDayPrintDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "END_OF_DAY";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.AccountingEndOfDayPrintDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlPrintPreviewWrapper.ResumeLayout(false);
            this.pnlOptionsWrapper.ResumeLayout(false);
            this.pnlOptionsWrapper.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
