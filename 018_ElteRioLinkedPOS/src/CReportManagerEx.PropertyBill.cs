/*
 * Builds the bill for one property reservation with FastReport, then prints or previews it, and
 * may afterwards email it. PrintPropertyBill picks a .frx template, either from configuration or
 * from the invoice printer's paper width. It fills report parameters and rebuilds four tables from
 * the VMPropertyReservations passed in: the invoice header, the billing lines, the payments, and a
 * summary with a per-tax breakdown. The billing and payment layouts are chosen by how many
 * template rows the loaded .frx table holds, so one method serves several template designs. It
 * reads shared state in CAppConfig, CRuntimeSettings, CLicenseInfo and CLocale, writes two
 * CRuntimeSettings values from m_LicenseEx, and may store a recomputed customer balance on the
 * reservation object.
 */
using FastReport;
using System;
using FastReport.Table;
using FastReport.Data;
using System.Collections.Generic;
using System.Text;
using System.IO;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using FastReport.Utils;
using System.Drawing;
using System.Drawing.Printing;
using ElteRio.Barcoder;
using TextObject = FastReport.TextObject;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Threading.Tasks;
namespace ElteRio.LinkedPOS
{
    public partial class CReportManagerEx
    {
        /// <summary>
        /// Runs from top to bottom with no return value. The template is loaded and every table is
        /// reshaped before the single print or preview call at the end, and the optional email is
        /// started only after the report has been disposed. _PrintAsTemporary changes only the
        /// heading text. The PropertyReservationBilling and PropertyReservationPayments lists are
        /// walked by Count whenever their tables exist in the template, so they need to be
        /// non-null. CustomerBalance on the passed object can be overwritten when the balance row
        /// is enabled.
        /// </summary>
        public static void PrintPropertyBill(VMPropertyReservations _PropertyReservations, bool _PrintAsTemporary, IWin32Window _Owner = null)
        {
            // The comparison ignores case, so "none" or "NONE" also ends the method here. That
            // happens before any report is loaded, and the email block at the end is skipped as
            // well.
            if (string.Compare(CAppConfig.PropertyInvoicePrintOrPreview, "None", true) == 0)
            {
                return;
            }

            // InvoicePrinter holds only the width suffix taken from the paper, while
            // InvoicePrintingSize holds the full template base name built from it. Both start
            // empty so that every path below still yields a usable name.
            string InvoicePrintingSize = "";
            string InvoicePrinter = "";
            // A blank configured size means the size is derived from the configured printer and
            // paper name. A non-blank value is used directly in the else branch.
            if (string.IsNullOrWhiteSpace(CAppConfig.PropertyInvoicePrintingSize))
            {
                // When no printer settings come back, InvoicePrinter stays empty and the template
                // name becomes just "PropertyOrderReceipt".
                PrinterSettings _PrinterSettings = CPrinterHelper.GetPrinterSettings(CAppConfig.PropertyInvoicePrinterName);
                if (_PrinterSettings != null)
                {
                    CLoggingHelper.INSTANCE.Write("Trying to get paper size for paper [" + CAppConfig.PropertyInvoicePrintingPaperSize + "]");
                    PaperSize _PaperSize = CPrinterHelper.GetPaperSizeByName(_PrinterSettings, CAppConfig.PropertyInvoicePrintingPaperSize);
                    if (_PaperSize != null)
                    {
                        CLoggingHelper.INSTANCE.Write(string.Format("Retrieved paper size having Width {0}", _PaperSize.Width));
                        // PaperSize.Width is in hundredths of an inch, so the bands are 2.00–3.00,
                        // 3.01–3.60 and 3.61–4.00 inches. For example, a width of 315 falls in the
                        // second band and selects "3.5Inch". A width below 200 or above 400
                        // matches no band, so the suffix stays empty, which is the same result as
                        // a missing paper.
                        if (_PaperSize.Width >= 200 && _PaperSize.Width <= 300)
                        {
                            InvoicePrinter = "3.0Inch";
                        }
                        else if (_PaperSize.Width > 300 && _PaperSize.Width <= 360)
                        {
                            InvoicePrinter = "3.5Inch";
                        }
                        else if (_PaperSize.Width > 360 && _PaperSize.Width <= 400)
                        {
                            InvoicePrinter = "4.0Inch";
                        }

                        CLoggingHelper.INSTANCE.Write("Selected paper size is [" + InvoicePrinter + "]");
                    }
                    else
                    {
                        // The message calls this full size because the suffix stays empty, and
                        // that leads to the plain "PropertyOrderReceipt" template.
                        CLoggingHelper.INSTANCE.Write("Failed to get paper size for paper [" + CAppConfig.PropertyInvoicePrintingPaperSize + "]. Full size paper will be used.");

                    }
                }


                // For example, a suffix of "3.5Inch" gives "PropertyOrderReceipt3.5Inch", and an
                // empty suffix gives "PropertyOrderReceipt".
                InvoicePrintingSize = "PropertyOrderReceipt" + InvoicePrinter;
            }
            else
            {
                // The configured value is appended as it stands, so it has to match the suffix
                // part of a template file name under Reports.
                InvoicePrintingSize = "PropertyOrderReceipt" + CAppConfig.PropertyInvoicePrintingSize;
            }

            string mainBilPath = "";
            string customBilPath = "";
            // Both paths are relative, so they resolve against the process's current directory
            // rather than the executable's folder.
            mainBilPath = ".\\Reports\\" + InvoicePrintingSize + ".frx";
            customBilPath = ".\\Reports\\" + InvoicePrintingSize + ".customized.frx";
            using (var rprt = new Report())
            {
                // A ".customized.frx" copy placed next to the stock template takes precedence.
                // This lets a site keep its own layout without replacing the shipped file.
                if (File.Exists(customBilPath))
                {
                    rprt.Load(customBilPath);
                }
                else
                {
                    rprt.Load(mainBilPath);

                }
                // These locale parameters are set before any table work, so the template's own
                // expressions format dates and numbers the same way as the cells this method fills
                // in.
                rprt.SetParameterValue("DateFormat", CLocale.DateFormat);
                rprt.SetParameterValue("DateTimeFormat", CLocale.DateTimeFormat);
                rprt.SetParameterValue("DigitsAfterDecimalInAmount", CLocale.DigitsAfterDecimalInAmount);
                rprt.SetParameterValue("DigitsAfterDecimalInQuantity", CLocale.DigitsAfterDecimalInQuantity);
                CLocale.GetTextByName("INVOICE", "Invoice");
                // The header table is a FastReport table whose rows are named in the template.
                // Rows are removed by name below, and extra label/value rows are added through
                // ReportMethods.
                TableObject tblInvoiceHeaders = rprt.FindObject("tblInvoiceHeaders") as TableObject;
                // The height is read while RowInvoiceNumber still exists, because that row can be
                // removed later on. The captured value becomes the height of every header row
                // added by AddRowToInvoiceHeaderTable.
                float iInvoiceHeaderRowHeight = ReportMethods.FindTableRow(tblInvoiceHeaders, "RowInvoiceNumber").Height;
                TableRow RowEmptyRow = ReportMethods.FindTableRow(tblInvoiceHeaders, "RowEmpty");
                // The two cells of the RowEmpty template row supply the fonts for added rows: f1
                // for the label cell and f2 for the value cell. The same variables are reused
                // later for the summary and tax tables.
                Font f1 = ((TextObject)RowEmptyRow[0]).Font;
                Font f2 = ((TextObject)RowEmptyRow[1]).Font;
                // The logo row is dropped when the setting is off, the licence is invalid, or the
                // licence logo is missing or shorter than four bytes. Otherwise the row stays and
                // its picture is filled in.
                if (!CRuntimeSettings.ShowLogoOnPropertyInvoice || !CLicenseInfo.INSTANCE.IsValid || CLicenseInfo.INSTANCE.Logo == null || CLicenseInfo.INSTANCE.Logo.Length < 4)
                {
                    ReportMethods.RemoveTableRow(tblInvoiceHeaders, "RowLogo");
                }
                else
                {
                    // The image comes from the licence logo bytes through CTypeHelper.ToImage,
                    // with the bundled logo_118x114 resource passed as the second argument. The
                    // picture is left alone if the template has no object named "Logo".
                    PictureObject picLogo = rprt.FindObject("Logo") as PictureObject;
                    if (picLogo != null)
                        picLogo.Image = CTypeHelper.ToImage(CLicenseInfo.INSTANCE.Logo, Properties.Resources.logo_118x114);
                }

                // These assignments write into CRuntimeSettings itself rather than a local copy.
                // Values from m_LicenseEx therefore replace the tax and additional-information
                // text for every later reader of those settings, not only for this bill.
                if (m_LicenseEx.ContainsKey("DisplayTaxInformation"))
                    CRuntimeSettings.DisplayTaxInformationOnPropertyInvoice = m_LicenseEx["DisplayTaxInformation"];

                if (m_LicenseEx.ContainsKey("AdditionalInformation"))
                    CRuntimeSettings.AdditionalInformationOnPropertyInvoice = m_LicenseEx["AdditionalInformation"];

                // The parameter names match fields in the .frx template. The heading set here is
                // overwritten again further down, depending on _PrintAsTemporary.
                rprt.SetParameterValue("lblBusinessName", CLicenseInfo.INSTANCE.BusinessName);
                rprt.SetParameterValue("lblBusinessAddress", BusinessAddress);
                rprt.SetParameterValue("lblHeading", CLocale.GetTextByName("INVOICE", "Invoice"));
                rprt.SetParameterValue("lblTaxInformation", CRuntimeSettings.DisplayTaxInformationOnPropertyInvoice);
                rprt.SetParameterValue("lblAdditionalInfo", CRuntimeSettings.AdditionalInformationOnPropertyInvoice);

                // The order line is built from localized text plus the reservation number. With
                // the default text and a ReservationNumber of 42, it reads "Order# : 42".
                rprt.SetParameterValue("valOrderNumber", CLocale.GetTextByName("ORDER", "Order") + "# : " + _PropertyReservations.ReservationNumber.ToString());
                // A null invoice number becomes an empty string here. valInvoiceNumber is set
                // again near the end of the method, where an empty number is replaced.
                rprt.SetParameterValue("valInvoiceNumber", _PropertyReservations.InvoiceNumber ?? "");

                // Each header row is removed either when its display setting is off or when it
                // would have no text, so the printed header never shows a label with an empty
                // value.
                if (!CRuntimeSettings.ShowBusinessNameOnPropertyInvoice || string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.BusinessName))
                {
                    ReportMethods.RemoveTableRow(tblInvoiceHeaders, "RowBusinessName");
                }

                if (!CRuntimeSettings.ShowBusinessAddressOnPropertyInvoice || string.IsNullOrWhiteSpace(BusinessAddress))
                {
                    ReportMethods.RemoveTableRow(tblInvoiceHeaders, "RowBusinessAddress");
                }

                // The checks run from the most specific case to the least. Both flags and both
                // numbers print "phone, mobile". Otherwise, with the phone flag on, the phone wins
                // over the mobile. When the phone flag is on and only a mobile is on record, the
                // mobile is printed even if the mobile flag is off. With the phone flag off, the
                // row is removed.
                if (CRuntimeSettings.ShowBusinessPhoneOnPropertyInvoice && CRuntimeSettings.ShowBusinessMobileOnPropertyInvoice && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Phone) && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Mobile))
                {
                    rprt.SetParameterValue("lblBusinessPhone", string.Format("{0}, {1}", CLicenseInfo.INSTANCE.Phone, CLicenseInfo.INSTANCE.Mobile));
                }
                else if (CRuntimeSettings.ShowBusinessPhoneOnPropertyInvoice && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Phone))
                {
                    rprt.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Phone);
                }
                else if (CRuntimeSettings.ShowBusinessPhoneOnPropertyInvoice && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Mobile))
                {
                    rprt.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Mobile);
                }
                else
                {
                    ReportMethods.RemoveTableRow(tblInvoiceHeaders, "RowBusinessPhone");
                }

                // This tests the same tax text that m_LicenseEx may have replaced above, so a
                // licence value can make the row appear.
                if (!CRuntimeSettings.ShowTaxInformationOnPropertyInvoice || string.IsNullOrWhiteSpace(CRuntimeSettings.DisplayTaxInformationOnPropertyInvoice))
                    ReportMethods.RemoveTableRow(tblInvoiceHeaders, "RowTaxInformation");

                if (!CRuntimeSettings.ShowAdditionalInformationOnPropertyInvoice || string.IsNullOrWhiteSpace(CRuntimeSettings.AdditionalInformationOnPropertyInvoice))
                    ReportMethods.RemoveTableRow(tblInvoiceHeaders, "RowAdditionalInfo");

                // This overrides the heading set earlier. It can be overridden once more by the QR
                // code branch near the end.
                if (_PrintAsTemporary)
                {
                    rprt.SetParameterValue("lblHeading", CLocale.GetTextByName("TEMPORARY_BILL", "Temporary Bill"));
                }
                else
                {
                    rprt.SetParameterValue("lblHeading", CLocale.GetTextByName("INVOICE", "Invoice"));
                }

                // A reservation number of zero or less removes the row. valOrderNumber was still
                // set above, but it has no row to appear in.
                if (_PropertyReservations.ReservationNumber <= 0)
                {
                    ReportMethods.RemoveTableRow(tblInvoiceHeaders, "RowOrderNumber");
                }

                // The invoice number row at the top is shown only when its setting is on and a
                // number exists. iInvoiceHeaderRowHeight was already copied from it, so removing
                // it does not affect the rows added next.
                if (!CRuntimeSettings.ShowPropertyInvoiceNumberOnTopOnPropertyInvoice || string.IsNullOrWhiteSpace(_PropertyReservations.InvoiceNumber))
                {
                    ReportMethods.RemoveTableRow(tblInvoiceHeaders, "RowInvoiceNumber");
                }

                // The date/time row shows the moment of printing, taken from
                // CDT.GetCurrentDateTime, not when the reservation was made. The cashier is the
                // reservation's CreatedByName.
                ReportMethods.AddRowToInvoiceHeaderTable(tblInvoiceHeaders, iInvoiceHeaderRowHeight, "DATE_TIME", f1, CFormatHelper.FormDateTime(CDT.GetCurrentDateTime(), CLocale.DateTimeFormat), f2, CLocale.RightToLeft);
                ReportMethods.AddRowToInvoiceHeaderTable(tblInvoiceHeaders, iInvoiceHeaderRowHeight, "CASHIER", f1, _PropertyReservations.CreatedByName, f2, CLocale.RightToLeft);
                if (CRuntimeSettings.ShowCurrencyOnPropertyInvoice)
                {
                    ReportMethods.AddRowToInvoiceHeaderTable(tblInvoiceHeaders, iInvoiceHeaderRowHeight, "CURRENCY", f1, CRuntimeSettings.CurrencyName, f2, CLocale.RightToLeft);
                }

                // The customer row is always added, including for walk-in customers. The account,
                // address and mobile rows below are left out for the walk-in account.
                ReportMethods.AddRowToInvoiceHeaderTable(tblInvoiceHeaders, iInvoiceHeaderRowHeight, "CUSTOMER", f1, _PropertyReservations.AccountName, f2, CLocale.RightToLeft);

                // The walk-in check is a case-insensitive string comparison of the reservation's
                // account id with POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK. The same test
                // recurs for the address, mobile and balance rows and for the email.
                if (CRuntimeSettings.ShowCustomerAccountOnPropertyInvoice && string.Compare(_PropertyReservations.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0)
                {
                    ReportMethods.AddRowToInvoiceHeaderTable(tblInvoiceHeaders, iInvoiceHeaderRowHeight, "ACCOUNT", f1, _PropertyReservations.AccountNumber, f2, CLocale.RightToLeft);
                }
                // accountMobile is filled only inside the address block below. With the address
                // setting off, the mobile row prints an empty value.
                string accountMobile = "";
                if (CRuntimeSettings.ShowCustomerAddressOnPropertyInvoice && string.Compare(_PropertyReservations.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0)
                {
                    VMAccounts _account = null;

                    // The live account record is preferred. Any return code other than Success
                    // falls back to the address and mobile fields copied onto the reservation
                    // itself.
                    enReturnCode rc = CClientContext.Current.LinkedPOS.GetAccount(_PropertyReservations.AccountIdFK, ref _account);

                    StringBuilder sbAddress = new StringBuilder();
                    if (rc == enReturnCode.Success)
                    {
                        // Each non-blank part is followed by a comma, and every part after the
                        // first gets a leading space. A postal address "P" and a city "C" give "P,
                        // C,", with the trailing comma kept.
                        if (!string.IsNullOrWhiteSpace(_account.PostalAddress))
                            sbAddress.AppendFormat("{0},", _account.PostalAddress);

                        if (!string.IsNullOrWhiteSpace(_account.City))
                            sbAddress.AppendFormat(" {0},", _account.City);

                        if (!string.IsNullOrWhiteSpace(_account.StateOrProvince))
                            sbAddress.AppendFormat(" {0},", _account.StateOrProvince);

                        if (!string.IsNullOrWhiteSpace(_account.ZipCode))
                            sbAddress.AppendFormat(" {0},", _account.ZipCode);

                        if (!string.IsNullOrWhiteSpace(_account.CountryName))
                            sbAddress.AppendFormat(" {0},", _account.CountryName);

                        accountMobile = _account.Mobile;
                    }
                    else
                    {
                        // The fallback builds the same comma-joined form from the reservation's
                        // own fields, so the printed layout matches either way.
                        if (!string.IsNullOrWhiteSpace(_PropertyReservations.PostalAddress))
                            sbAddress.AppendFormat("{0},", _PropertyReservations.PostalAddress);

                        if (!string.IsNullOrWhiteSpace(_PropertyReservations.City))
                            sbAddress.AppendFormat(" {0},", _PropertyReservations.City);

                        if (!string.IsNullOrWhiteSpace(_PropertyReservations.StateOrProvince))
                            sbAddress.AppendFormat(" {0},", _PropertyReservations.StateOrProvince);

                        if (!string.IsNullOrWhiteSpace(_PropertyReservations.ZipCode))
                            sbAddress.AppendFormat(" {0},", _PropertyReservations.ZipCode);

                        if (!string.IsNullOrWhiteSpace(_PropertyReservations.CountryName))
                            sbAddress.AppendFormat(" {0},", _PropertyReservations.CountryName);

                        accountMobile = _PropertyReservations.Mobile;
                    }
                    // The address row is added only if at least one part was non-blank.
                    if (sbAddress.Length > 0)
                    {
                        ReportMethods.AddRowToInvoiceHeaderTable(tblInvoiceHeaders, iInvoiceHeaderRowHeight, "ADDRESS", f1, sbAddress.ToString(), f2, CLocale.RightToLeft);
                    }
                    sbAddress.Clear();
                    sbAddress.Length = 0;
                    sbAddress = null;
                }

                // This row depends only on its own setting and the walk-in test, not on whether a
                // mobile number exists. An empty or null accountMobile still produces a row.
                if (CRuntimeSettings.ShowCustomerMobileOnPropertyInvoice && string.Compare(_PropertyReservations.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0)
                {
                    ReportMethods.AddRowToInvoiceHeaderTable(tblInvoiceHeaders, iInvoiceHeaderRowHeight, "MOBILE", f1, accountMobile, f2, CLocale.RightToLeft);
                }

                if (!string.IsNullOrWhiteSpace(_PropertyReservations.ReservationReference))
                {
                    ReportMethods.AddRowToInvoiceHeaderTable(tblInvoiceHeaders, iInvoiceHeaderRowHeight, "REFERENCE", f1, _PropertyReservations.ReservationReference, f2, CLocale.RightToLeft);
                }
                // Floor and unit are added together, gated on the floor name only, so the unit row
                // appears only when a floor name exists.
                if (!string.IsNullOrWhiteSpace(_PropertyReservations.PropertyFloorName))
                {
                    ReportMethods.AddRowToInvoiceHeaderTable(tblInvoiceHeaders, iInvoiceHeaderRowHeight, "FLOOR", f1, _PropertyReservations.PropertyFloorName, f2, CLocale.RightToLeft);
                    ReportMethods.AddRowToInvoiceHeaderTable(tblInvoiceHeaders, iInvoiceHeaderRowHeight, "UNIT", f1, _PropertyReservations.PropertyUnitName, f2, CLocale.RightToLeft);
                }

                // The stay dates use the date-only format, unlike the date/time row at the top,
                // which uses DateTimeFormat.
                ReportMethods.AddRowToInvoiceHeaderTable(tblInvoiceHeaders, iInvoiceHeaderRowHeight, "FROM", f1, CFormatHelper.FormDateTime(_PropertyReservations.ReserveFrom, CLocale.DateFormat), f2, CLocale.RightToLeft);
                ReportMethods.AddRowToInvoiceHeaderTable(tblInvoiceHeaders, iInvoiceHeaderRowHeight, "TO", f1, CFormatHelper.FormDateTime(_PropertyReservations.ReserveTo, CLocale.DateFormat), f2, CLocale.RightToLeft);

              
                // The POS_NO row is added only when the PRAL integration exists and is enabled.
                // The null-conditional plus "?? false" treats a missing integration as disabled.
                // Its Settings object is cast to CPRAL.CPRALSettings to read POSID.
                if (CIntegrationManager.INSTANCE.PRAL?.Enabled ?? false)
                {
                    ReportMethods.AddRowToInvoiceHeaderTable(tblInvoiceHeaders, iInvoiceHeaderRowHeight, "POS_NO", f1, ((CPRAL.CPRALSettings)CIntegrationManager.INSTANCE.PRAL.Settings).POSID.ToString(), f2, CLocale.RightToLeft);
                }

                // These fill the column headings of the billing, payment and summary tables. Each
                // call passes a locale key and the English text.
                rprt.SetParameterValue("hdrBillingDetails", CLocale.GetTextByName("hdrBillingDetails", "Billing Details"));
                rprt.SetParameterValue("hdrPaymentDetails", CLocale.GetTextByName("hdrPaymentDetails", "Payment Details"));
                rprt.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Date"));
                rprt.SetParameterValue("hdrDescription", CLocale.GetTextByName("hdrDescription", "Description"));
                rprt.SetParameterValue("hdrPrice", CLocale.GetTextByName("hdrPrice", "Price"));
                rprt.SetParameterValue("hdrDisc", CLocale.GetTextByName("hdrDisc", "Disc"));
                rprt.SetParameterValue("hdrTaxable", CLocale.GetTextByName("TAXABLE", "Taxable"));
                rprt.SetParameterValue("hdrTax", CLocale.GetTextByName("hdrTax", "Tax"));
                rprt.SetParameterValue("hdrNetPrice", CLocale.GetTextByName("hdrNetPrice", "Net Price"));
                rprt.SetParameterValue("hdrMode", CLocale.GetTextByName("MODE", "Mode"));
                rprt.SetParameterValue("hdrAmount", CLocale.GetTextByName("hdrAmount", "Amount"));

                Guid gd = Guid.NewGuid();

                VMPropertyReservationBilling prResBillingobj = null;
                // The billing table is optional in the template. When it is missing, no line items
                // are printed and the method moves on to payments.
                TableObject tblItems = rprt.FindObject("BillingDetails") as TableObject;

                if (tblItems != null)
                {
                    TableColumn tColDescriptionAndSerial = null;
                    TableColumn tColQuantity = null;
                    TableColumn tColDiscount = null;
                    TableColumn tColTax = null;
                    TableColumn tColNetPrice = null;

                    // The number of rows already in the template selects the layout. With one row,
                    // that row is the heading and each billing line becomes a single grid row
                    // across six columns: date, description, price, discount, tax and net price.
                    // The column variable names do not match these roles in every layout.
                    if (tblItems.Rows.Count == 1)
                    {
                        tColDescriptionAndSerial = tblItems.Columns[1];
                        tColQuantity = tblItems.Columns[2];
                        tColDiscount = tblItems.Columns[3];
                        tColTax = tblItems.Columns[4];
                        tColNetPrice = tblItems.Columns[5];

                        if (!CRuntimeSettings.ShowItemDiscountOnPropertyInvoice && !CRuntimeSettings.ShowItemTaxOnPropertyInvoice)
                        {
                            // Hiding both discount and tax frees their combined width, which is
                            // split into six parts: four go to description, one to column 2 and
                            // one to net price, so the table width is unchanged. For example,
                            // discount 30 and tax 30 give parts of 10, so description grows by 40
                            // while the other two grow by 10 each.
                            float iRemainingSpaceSplitInto = (tColDiscount.Width + tColTax.Width) / 6;
                            tColDescriptionAndSerial.Width += (iRemainingSpaceSplitInto * 4);
                            tColQuantity.Width += iRemainingSpaceSplitInto;
                            tColDiscount.Width = 0;
                            tColTax.Width = 0;
                            tColNetPrice.Width += iRemainingSpaceSplitInto;
                        }
                        else if (!CRuntimeSettings.ShowItemDiscountOnPropertyInvoice)
                        {
                            // The freed discount width is split into seven parts: four to
                            // description and one each to columns 2, 4 and 5. For example, a width
                            // of 35 gives parts of 5, so description grows by 20.
                            float iRemainingSpaceSplitInto = tColDiscount.Width / 7;
                            tColDescriptionAndSerial.Width += (iRemainingSpaceSplitInto * 4);
                            tColQuantity.Width += iRemainingSpaceSplitInto;
                            tColDiscount.Width = 0;
                            tColTax.Width += iRemainingSpaceSplitInto;
                            tColNetPrice.Width += iRemainingSpaceSplitInto;
                        }
                        else if (!CRuntimeSettings.ShowItemTaxOnPropertyInvoice)
                        {
                            // This mirrors the discount-only case: the tax column's width is split
                            // into sevenths, and discount keeps a share instead of tax.
                            float iRemainingSpaceSplitInto = tColTax.Width / 7;
                            tColDescriptionAndSerial.Width += (iRemainingSpaceSplitInto * 4);
                            tColQuantity.Width += iRemainingSpaceSplitInto;
                            tColDiscount.Width += iRemainingSpaceSplitInto;
                            tColTax.Width = 0;
                            tColNetPrice.Width += iRemainingSpaceSplitInto;
                        }
                        // index counts table rows, and row 0 is the template heading. It is
                        // incremented before each row is used, so the first line item goes to row
                        // 1.
                        int index = 0, j = 0;
                        // Every added cell reuses the font of heading cell [0,0], so the line
                        // items follow the template's type size.
                        Font rowFont = ((TextObject)tblItems[0, 0]).Font;

                        for (int i = 0; i < _PropertyReservations.PropertyReservationBilling.Count; i++)
                        {
                            prResBillingobj = _PropertyReservations.PropertyReservationBilling[i];
                            index++;

                            // The row count is grown before the cells are indexed. FastReport's
                            // table indexer takes (column, row), so j selects the column and index
                            // the new row.
                            tblItems.RowCount = tblItems.RowCount + 1;
                            tblItems.Rows[index].AutoSize = true;

                            j = 0;
                            // The one-row layout draws full borders on every cell, which forms a
                            // grid. The amount cells are right-aligned and formatted with the
                            // locale's digits after the decimal point.
                            TableCell cell07 = tblItems[j, index];
                            cell07.CanGrow = true;
                            cell07.Font = rowFont;
                            cell07.Text = CFormatHelper.FormDateTime(prResBillingobj.BillingDate, CLocale.DateFormat);
                            cell07.Border.Lines = BorderLines.All;

                            j = 1;
                            TableCell cell0 = tblItems[j, index];
                            cell0.CanGrow = true;
                            cell0.Font = rowFont;
                            cell0.Text = prResBillingobj.Description;
                            cell0.Border.Lines = BorderLines.All;

                            j = 2;
                            TableCell cell2 = tblItems[j, index];
                            cell2.CanGrow = true;
                            cell2.Font = rowFont;
                            cell2.Text = CFormatHelper.FormatNumber(prResBillingobj.BillingAmount, CLocale.DigitsAfterDecimalInAmount);
                            cell2.Border.Lines = BorderLines.All;
                            cell2.HorzAlign = HorzAlign.Right;

                            j = 3;
                            TableCell cell3 = tblItems[j, index];
                            cell3.CanGrow = true;
                            cell3.Font = rowFont;
                            cell3.Text = CFormatHelper.FormatNumber(prResBillingobj.DiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                            cell3.Border.Lines = BorderLines.All;
                            cell3.HorzAlign = HorzAlign.Right;

                            j = 4;
                            TableCell cell4 = tblItems[j, index];
                            cell4.CanGrow = true;
                            cell4.Font = rowFont;
                            cell4.Text = CFormatHelper.FormatNumber(prResBillingobj.TaxAmount, CLocale.DigitsAfterDecimalInAmount);
                            cell4.Border.Lines = BorderLines.All;
                            cell4.HorzAlign = HorzAlign.Right;

                            j = 5;
                            TableCell cell5 = tblItems[j, index];
                            cell5.CanGrow = true;
                            cell5.Font = rowFont;
                            cell5.Text = CFormatHelper.FormatNumber(prResBillingobj.NetBillingAmount, CLocale.DigitsAfterDecimalInAmount);
                            cell5.Border.Lines = BorderLines.All;
                            cell5.HorzAlign = HorzAlign.Right;
                        }
                    }
                    else if (tblItems.Rows.Count == 2)
                    {
                        // With two template rows, both are headings and each billing line takes
                        // two rows. The first row holds the date, then the description spanning
                        // five columns. The second row holds the price spanning columns 0–1, the
                        // discount in column 2, the tax in column 3, and the net price spanning
                        // columns 4–5.
                        tColDescriptionAndSerial = tblItems.Columns[1];
                        tColQuantity = tblItems.Columns[2];
                        tColDiscount = tblItems.Columns[3];
                        tColTax = tblItems.Columns[4];
                        tColNetPrice = tblItems.Columns[5];

                        if (!CRuntimeSettings.ShowItemDiscountOnPropertyInvoice && !CRuntimeSettings.ShowItemTaxOnPropertyInvoice)
                        {
                            // In this layout, column 2 (tColQuantity) carries the discount and
                            // column 3 (tColDiscount) carries the tax, so hiding both zeros those
                            // two. Their combined width is split into fifths: three go to
                            // description and two to column 4, which keeps the total width.
                            float iRemainingSpaceSplitInto = (tColQuantity.Width + tColDiscount.Width) / 5;
                            tColDescriptionAndSerial.Width += (iRemainingSpaceSplitInto * 3);
                            tColQuantity.Width = 0;
                            tColDiscount.Width = 0;
                            tColTax.Width += (iRemainingSpaceSplitInto * 2);
                        }
                        else if (!CRuntimeSettings.ShowItemDiscountOnPropertyInvoice)
                        {
                            // Hiding only the discount zeros column 2. Its width is split into
                            // sixths: four to description and one each to columns 3 and 4.
                            float iRemainingSpaceSplitInto = tColQuantity.Width / 6;
                            tColDescriptionAndSerial.Width += (iRemainingSpaceSplitInto * 4);
                            tColQuantity.Width = 0;
                            tColDiscount.Width += iRemainingSpaceSplitInto;
                            tColTax.Width += iRemainingSpaceSplitInto;
                        }
                        else if (!CRuntimeSettings.ShowItemTaxOnPropertyInvoice)
                        {
                            // Hiding only the tax zeros column 3. Its width is split into sixths:
                            // four to description and one each to columns 2 and 4.
                            float iRemainingSpaceSplitInto = tColDiscount.Width / 6;
                            tColDescriptionAndSerial.Width += (iRemainingSpaceSplitInto * 4);
                            tColQuantity.Width += iRemainingSpaceSplitInto;
                            tColDiscount.Width = 0;
                            tColTax.Width += iRemainingSpaceSplitInto;
                        }
                        int index = 0, j = 0;
                        Font rowFont = ((TextObject)tblItems[0, 0]).Font;
                        // Two heading rows precede the data, so index starts at 1 and its first
                        // increment puts line items at row 2.
                        index = 1;
                        for (int i = 0; i < _PropertyReservations.PropertyReservationBilling.Count; i++)
                        {
                            prResBillingobj = _PropertyReservations.PropertyReservationBilling[i];
                            index++;

                            // Two rows are added per billing line, and index advances twice inside
                            // the loop. Each group therefore occupies exactly the rows just
                            // created: 2–3 for the first line, 4–5 for the second, and so on.
                            tblItems.RowCount = tblItems.RowCount + 2;
                            tblItems.Rows[index].AutoSize = true;

                            j = 0;
                            TableCell cell07 = tblItems[j, index];
                            cell07.CanGrow = true;
                            cell07.Font = rowFont;
                            cell07.Text = CFormatHelper.FormDateTime(prResBillingobj.BillingDate, CLocale.DateFormat);
                            // The first row of a group has a dotted bottom border. The second row
                            // only sets its border lines and leaves the style as it was, which
                            // separates one billing line from the next.
                            cell07.Border.Lines = BorderLines.Bottom;
                            cell07.Border.Style = LineStyle.Dot;

                            j = 1;
                            TableCell cell0 = tblItems[j, index];
                            // A span of five covers columns 1–5, so the description takes the full
                            // width after the date.
                            cell0.ColSpan = 5;
                            cell0.CanGrow = true;
                            cell0.Font = rowFont;
                            cell0.Text = prResBillingobj.Description;
                            cell0.Border.Lines = BorderLines.Bottom;
                            cell0.Border.Style = LineStyle.Dot;

                            // Advances to the second row of the group, which holds the amounts.
                            index++;
                            j = 0;
                            TableCell cell2 = tblItems[j, index];
                            cell2.ColSpan = 2;
                            cell2.CanGrow = true;
                            cell2.Font = rowFont;
                            cell2.Text = CFormatHelper.FormatNumber(prResBillingobj.BillingAmount, CLocale.DigitsAfterDecimalInAmount);
                            cell2.Border.Lines = BorderLines.Bottom;
                            cell2.HorzAlign = HorzAlign.Right;

                            j = 2;
                            TableCell cell3 = tblItems[j, index];
                            cell3.CanGrow = true;
                            cell3.Font = rowFont;
                            cell3.Text = CFormatHelper.FormatNumber(prResBillingobj.DiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                            cell3.Border.Lines = BorderLines.Bottom;
                            cell3.HorzAlign = HorzAlign.Right;

                            j = 3;
                            TableCell cell4 = tblItems[j, index];
                            cell4.CanGrow = true;
                            cell4.Font = rowFont;
                            cell4.Text = CFormatHelper.FormatNumber(prResBillingobj.TaxAmount, CLocale.DigitsAfterDecimalInAmount);
                            cell4.Border.Lines = BorderLines.Bottom;
                            cell4.HorzAlign = HorzAlign.Right;

                            j = 4;
                            TableCell cell5 = tblItems[j, index];
                            cell5.ColSpan = 2;
                            cell5.CanGrow = true;
                            cell5.Font = rowFont;
                            cell5.Text = CFormatHelper.FormatNumber(prResBillingobj.NetBillingAmount, CLocale.DigitsAfterDecimalInAmount);
                            cell5.Border.Lines = BorderLines.Bottom;
                            cell5.HorzAlign = HorzAlign.Right;
                        }
                    }
                    else if (tblItems.Rows.Count == 3)
                    {
                        // With three template rows, row 1 is the discount/tax heading row. It is
                        // removed or reshaped first, and the row count left afterwards picks one
                        // of the two loops below. The column widths are not changed in this
                        // layout.
                        tColDescriptionAndSerial = tblItems.Columns[1];
                        tColQuantity = tblItems.Columns[2];
                        tColDiscount = tblItems.Columns[3];
                        tColTax = tblItems.Columns[4];
                        tColNetPrice = tblItems.Columns[5];

                        if (!CRuntimeSettings.ShowItemDiscountOnPropertyInvoice && !CRuntimeSettings.ShowItemTaxOnPropertyInvoice)
                        {
                            // With neither discount nor tax shown, their heading row is dropped.
                            // The table then has two rows, and the shorter two-rows-per-line loop
                            // runs.
                            tblItems.Rows.RemoveAt(1);
                        }
                        else if (!CRuntimeSettings.ShowItemDiscountOnPropertyInvoice)
                        {
                            // Only tax stays visible, so the heading cell spans all six columns
                            // and its text becomes "[hdrTax]". FastReport evaluates that bracket
                            // expression to the hdrTax parameter set above.
                            tblItems.Rows[1][0].ColSpan = 6;
                            ((TextObject)tblItems.Rows[1][0]).Text = "[hdrTax]";
                        }
                        else if (!CRuntimeSettings.ShowItemTaxOnPropertyInvoice)
                        {
                            // Only discount stays visible, so the heading cell keeps its template
                            // text and spans all six columns.
                            tblItems.Rows[1][0].ColSpan = 6;
                        }
                        // This test sees the count after the possible removal above. Two rows
                        // means both values are hidden, and three rows means at least one is
                        // shown.
                        if (tblItems.Rows.Count == 2)
                        {
                            int index = 0, j = 0;
                            Font rowFont = ((TextObject)tblItems[0, 0]).Font;
                            index = 1;
                            for (int i = 0; i < _PropertyReservations.PropertyReservationBilling.Count; i++)
                            {
                                prResBillingobj = _PropertyReservations.PropertyReservationBilling[i];
                                index++;

                                tblItems.RowCount = tblItems.RowCount + 2;
                                tblItems.Rows[index].AutoSize = true;

                                j = 0;
                                TableCell cell07 = tblItems[j, index];
                                cell07.CanGrow = true;
                                cell07.Font = rowFont;
                                cell07.Text = CFormatHelper.FormDateTime(prResBillingobj.BillingDate, CLocale.DateFormat);
                                cell07.Border.Lines = BorderLines.Bottom;
                                cell07.Border.Style = LineStyle.Dot;

                                j = 1;
                                TableCell cell0 = tblItems[j, index];
                                cell0.ColSpan = 5;
                                cell0.CanGrow = true;
                                cell0.Font = rowFont;
                                cell0.Text = prResBillingobj.Description;
                                cell0.Border.Lines = BorderLines.Bottom;
                                cell0.Border.Style = LineStyle.Dot;

                                index++;
                                j = 0;
                                TableCell cell2 = tblItems[j, index];
                                // Without the discount/tax row, each line's second row holds the
                                // price in columns 0–2 and the net price in columns 3–5.
                                cell2.ColSpan = 3;
                                cell2.CanGrow = true;
                                cell2.Font = rowFont;
                                cell2.Text = CFormatHelper.FormatNumber(prResBillingobj.BillingAmount, CLocale.DigitsAfterDecimalInAmount);
                                cell2.Border.Lines = BorderLines.Bottom;
                                cell2.HorzAlign = HorzAlign.Right;

                                j = 3;
                                TableCell cell5 = tblItems[j, index];
                                cell5.ColSpan = 3;
                                cell5.CanGrow = true;
                                cell5.Font = rowFont;
                                cell5.Text = CFormatHelper.FormatNumber(prResBillingobj.NetBillingAmount, CLocale.DigitsAfterDecimalInAmount);
                                cell5.Border.Lines = BorderLines.Bottom;
                                cell5.HorzAlign = HorzAlign.Right;

                            }
                        }
                        else if (tblItems.Rows.Count == 3)
                        {
                            int index = 0, j = 0;
                            Font rowFont = ((TextObject)tblItems[0, 0]).Font;
                            // Three heading rows precede the data, so the first line item starts
                            // at row 3. Each line fills three rows: date and description, then
                            // discount/tax, then price and net price.
                            index = 2;
                            for (int i = 0; i < _PropertyReservations.PropertyReservationBilling.Count; i++)
                            {
                                prResBillingobj = _PropertyReservations.PropertyReservationBilling[i];
                                index++;

                                tblItems.RowCount = tblItems.RowCount + 3;
                                tblItems.Rows[index].AutoSize = true;

                                j = 0;
                                TableCell cell07 = tblItems[j, index];
                                cell07.CanGrow = true;
                                cell07.Font = rowFont;
                                cell07.Text = CFormatHelper.FormDateTime(prResBillingobj.BillingDate, CLocale.DateFormat);
                                cell07.Border.Lines = BorderLines.Bottom;
                                cell07.Border.Style = LineStyle.Dot;

                                j = 1;
                                TableCell cell0 = tblItems[j, index];
                                cell0.ColSpan = 5;
                                cell0.CanGrow = true;
                                cell0.Font = rowFont;
                                cell0.Text = prResBillingobj.Description;
                                cell0.Border.Lines = BorderLines.Bottom;
                                cell0.Border.Style = LineStyle.Dot;

                                index++;
                                // The middle row mirrors the heading reshaped above. With both
                                // values shown, discount spans columns 0–2 and tax spans columns
                                // 3–5. With only one shown, that value spans all six columns.
                                if (CRuntimeSettings.ShowItemDiscountOnPropertyInvoice && CRuntimeSettings.ShowItemTaxOnPropertyInvoice)
                                {
                                    j = 0;
                                    TableCell cell2 = tblItems[j, index];
                                    cell2.ColSpan = 3;
                                    cell2.CanGrow = true;
                                    cell2.Font = rowFont;
                                    cell2.Text = CFormatHelper.FormatNumber(prResBillingobj.DiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                                    cell2.Border.Lines = BorderLines.Bottom;
                                    cell2.Border.Style = LineStyle.Dot;
                                    cell2.HorzAlign = HorzAlign.Right;

                                    j = 3;
                                    TableCell cell3 = tblItems[j, index];
                                    cell3.ColSpan = 3;
                                    cell3.CanGrow = true;
                                    cell3.Font = rowFont;
                                    cell3.Text = CFormatHelper.FormatNumber(prResBillingobj.TaxAmount, CLocale.DigitsAfterDecimalInAmount);
                                    cell3.Border.Lines = BorderLines.Bottom;
                                    cell3.Border.Style = LineStyle.Dot;
                                    cell3.HorzAlign = HorzAlign.Right;
                                }
                                else if (CRuntimeSettings.ShowItemDiscountOnPropertyInvoice)
                                {
                                    j = 0;
                                    TableCell cell2 = tblItems[j, index];
                                    cell2.ColSpan = 6;
                                    cell2.CanGrow = true;
                                    cell2.Font = rowFont;
                                    cell2.Text = CFormatHelper.FormatNumber(prResBillingobj.DiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                                    cell2.Border.Lines = BorderLines.Bottom;
                                    cell2.Border.Style = LineStyle.Dot;
                                    cell2.HorzAlign = HorzAlign.Right;
                                }
                                else if (CRuntimeSettings.ShowItemTaxOnPropertyInvoice)
                                {
                                    j = 0;
                                    TableCell cell4 = tblItems[j, index];
                                    cell4.ColSpan = 6;
                                    cell4.CanGrow = true;
                                    cell4.Font = rowFont;
                                    cell4.Text = CFormatHelper.FormatNumber(prResBillingobj.TaxAmount, CLocale.DigitsAfterDecimalInAmount);
                                    cell4.Border.Lines = BorderLines.Bottom;
                                    cell4.Border.Style = LineStyle.Dot;
                                    cell4.HorzAlign = HorzAlign.Right;
                                }
                                // The third row of the group holds the price and net price, three
                                // columns each. This matches the two-row variant so totals line up
                                // across layouts.
                                index++;

                                j = 0;
                                TableCell cell5 = tblItems[j, index];
                                cell5.ColSpan = 3;
                                cell5.CanGrow = true;
                                cell5.Font = rowFont;
                                cell5.Text = CFormatHelper.FormatNumber(prResBillingobj.BillingAmount, CLocale.DigitsAfterDecimalInAmount);
                                cell5.Border.Lines = BorderLines.Bottom;
                                cell5.HorzAlign = HorzAlign.Right;

                                j = 3;
                                TableCell cell6 = tblItems[j, index];
                                cell6.ColSpan = 3;
                                cell6.CanGrow = true;
                                cell6.Font = rowFont;
                                cell6.Text = CFormatHelper.FormatNumber(prResBillingobj.NetBillingAmount, CLocale.DigitsAfterDecimalInAmount);
                                cell6.Border.Lines = BorderLines.Bottom;
                                cell6.HorzAlign = HorzAlign.Right;
                            }
                        }
                    }
                    else if (tblItems.Rows.Count == 4)
                    {
                        // The four-row template works like the three-row one, but row 2 is the
                        // discount/tax heading row. The date and the description each get their
                        // own full-width row.
                        tColDescriptionAndSerial = tblItems.Columns[1];
                        tColQuantity = tblItems.Columns[2];
                        tColDiscount = tblItems.Columns[3];
                        tColTax = tblItems.Columns[4];
                        tColNetPrice = tblItems.Columns[5];

                        if (!CRuntimeSettings.ShowItemDiscountOnPropertyInvoice && !CRuntimeSettings.ShowItemTaxOnPropertyInvoice)
                        {
                            // Dropping the discount/tax heading row leaves three rows, and the
                            // three-rows-per-line loop below runs.
                            tblItems.Rows.RemoveAt(2);
                        }
                        else if (!CRuntimeSettings.ShowItemDiscountOnPropertyInvoice)
                        {
                            tblItems.Rows[2][0].ColSpan = 6;
                            ((TextObject)tblItems.Rows[2][0]).Text = "[hdrTax]";
                        }
                        else if (!CRuntimeSettings.ShowItemTaxOnPropertyInvoice)
                        {
                            tblItems.Rows[2][0].ColSpan = 6;
                        }
                        // Three rows remain only when both values are hidden. Each line then gets
                        // a date row, a description row, and a price/net row.
                        if (tblItems.Rows.Count == 3)
                        {
                            int index = 0, j = 0;
                            Font rowFont = ((TextObject)tblItems[0, 0]).Font;
                            index = 2;
                            for (int i = 0; i < _PropertyReservations.PropertyReservationBilling.Count; i++)
                            {
                                prResBillingobj = _PropertyReservations.PropertyReservationBilling[i];
                                index++;

                                tblItems.RowCount = tblItems.RowCount + 3;
                                tblItems.Rows[index].AutoSize = true;

                                j = 0;
                                TableCell cell07 = tblItems[j, index];
                                // The date spans all six columns here because the description
                                // moves to its own full-width row just below.
                                cell07.ColSpan = 6;
                                cell07.CanGrow = true;
                                cell07.Font = rowFont;
                                cell07.Text = CFormatHelper.FormDateTime(prResBillingobj.BillingDate, CLocale.DateFormat);
                                cell07.Border.Lines = BorderLines.Bottom;
                                cell07.Border.Style = LineStyle.Dot;

                                index++;
                                j = 0;
                                TableCell cell0 = tblItems[j, index];
                                cell0.ColSpan = 6;
                                cell0.CanGrow = true;
                                cell0.Font = rowFont;
                                cell0.Text = prResBillingobj.Description;
                                cell0.Border.Lines = BorderLines.Bottom;
                                cell0.Border.Style = LineStyle.Dot;

                                index++;
                                j = 0;
                                TableCell cell2 = tblItems[j, index];
                                cell2.ColSpan = 3;
                                cell2.CanGrow = true;
                                cell2.Font = rowFont;
                                cell2.Text = CFormatHelper.FormatNumber(prResBillingobj.BillingAmount, CLocale.DigitsAfterDecimalInAmount);
                                cell2.Border.Lines = BorderLines.Bottom;
                                cell2.HorzAlign = HorzAlign.Right;

                                j = 3;
                                TableCell cell5 = tblItems[j, index];
                                cell5.ColSpan = 3;
                                cell5.CanGrow = true;
                                cell5.Font = rowFont;
                                cell5.Text = CFormatHelper.FormatNumber(prResBillingobj.NetBillingAmount, CLocale.DigitsAfterDecimalInAmount);
                                cell5.Border.Lines = BorderLines.Bottom;
                                cell5.HorzAlign = HorzAlign.Right;

                            }
                        }
                        else if (tblItems.Rows.Count == 4)
                        {
                            int index = 0, j = 0;
                            Font rowFont = ((TextObject)tblItems[0, 0]).Font;
                            // Three heading rows remain before the data, so the first line item
                            // starts at row 4, and each line takes four rows: date, description,
                            // discount/tax, then price and net price.
                            index = 3;
                            for (int i = 0; i < _PropertyReservations.PropertyReservationBilling.Count; i++)
                            {
                                prResBillingobj = _PropertyReservations.PropertyReservationBilling[i];
                                index++;

                                tblItems.RowCount = tblItems.RowCount + 4;
                                tblItems.Rows[index].AutoSize = true;

                                j = 0;
                                TableCell cell07 = tblItems[j, index];
                                cell07.ColSpan = 6;
                                cell07.CanGrow = true;
                                cell07.Font = rowFont;
                                cell07.Text = CFormatHelper.FormDateTime(prResBillingobj.BillingDate, CLocale.DateFormat);
                                cell07.Border.Lines = BorderLines.Bottom;
                                cell07.Border.Style = LineStyle.Dot;

                                index++;
                                j = 0;
                                TableCell cell0 = tblItems[j, index];
                                cell0.ColSpan = 6;
                                cell0.CanGrow = true;
                                cell0.Font = rowFont;
                                cell0.Text = prResBillingobj.Description;
                                cell0.Border.Lines = BorderLines.Bottom;
                                cell0.Border.Style = LineStyle.Dot;

                                index++;
                                if (CRuntimeSettings.ShowItemDiscountOnPropertyInvoice && CRuntimeSettings.ShowItemTaxOnPropertyInvoice)
                                {
                                    j = 0;
                                    TableCell cell2 = tblItems[j, index];
                                    cell2.ColSpan = 3;
                                    cell2.CanGrow = true;
                                    cell2.Font = rowFont;
                                    cell2.Text = CFormatHelper.FormatNumber(prResBillingobj.DiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                                    cell2.Border.Lines = BorderLines.Bottom;
                                    cell2.Border.Style = LineStyle.Dot;
                                    cell2.HorzAlign = HorzAlign.Right;

                                    j = 3;
                                    TableCell cell3 = tblItems[j, index];
                                    cell3.ColSpan = 3;
                                    cell3.CanGrow = true;
                                    cell3.Font = rowFont;
                                    cell3.Text = CFormatHelper.FormatNumber(prResBillingobj.TaxAmount, CLocale.DigitsAfterDecimalInAmount);
                                    cell3.Border.Lines = BorderLines.Bottom;
                                    cell3.Border.Style = LineStyle.Dot;
                                    cell3.HorzAlign = HorzAlign.Right;
                                }
                                else if (CRuntimeSettings.ShowItemDiscountOnPropertyInvoice)
                                {
                                    j = 0;
                                    TableCell cell2 = tblItems[j, index];
                                    cell2.ColSpan = 6;
                                    cell2.CanGrow = true;
                                    cell2.Font = rowFont;
                                    cell2.Text = CFormatHelper.FormatNumber(prResBillingobj.DiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                                    cell2.Border.Lines = BorderLines.Bottom;
                                    cell2.Border.Style = LineStyle.Dot;
                                    cell2.HorzAlign = HorzAlign.Right;
                                }
                                else if (CRuntimeSettings.ShowItemTaxOnPropertyInvoice)
                                {
                                    j = 0;
                                    TableCell cell4 = tblItems[j, index];
                                    cell4.ColSpan = 6;
                                    cell4.CanGrow = true;
                                    cell4.Font = rowFont;
                                    cell4.Text = CFormatHelper.FormatNumber(prResBillingobj.TaxAmount, CLocale.DigitsAfterDecimalInAmount);
                                    cell4.Border.Lines = BorderLines.Bottom;
                                    cell4.Border.Style = LineStyle.Dot;
                                    cell4.HorzAlign = HorzAlign.Right;
                                }
                                index++;

                                j = 0;
                                TableCell cell5 = tblItems[j, index];
                                cell5.ColSpan = 3;
                                cell5.CanGrow = true;
                                cell5.Font = rowFont;
                                cell5.Text = CFormatHelper.FormatNumber(prResBillingobj.BillingAmount, CLocale.DigitsAfterDecimalInAmount);
                                cell5.Border.Lines = BorderLines.Bottom;
                                cell5.HorzAlign = HorzAlign.Right;

                                j = 3;
                                TableCell cell6 = tblItems[j, index];
                                cell6.ColSpan = 3;
                                cell6.CanGrow = true;
                                cell6.Font = rowFont;
                                cell6.Text = CFormatHelper.FormatNumber(prResBillingobj.NetBillingAmount, CLocale.DigitsAfterDecimalInAmount);
                                cell6.Border.Lines = BorderLines.Bottom;
                                cell6.HorzAlign = HorzAlign.Right;

                            }
                        }
                    }
                }

                // Payments

                VMPropertyReservationPayments PropertyReservationPayments = null;
                // The payments table is optional, like the billing table. index and j are declared
                // once and shared by all three layouts.
                TableObject tblPayments = rprt.FindObject("PaymentDetails") as TableObject;
                if (tblPayments != null)
                {
                    int index = 0, j = 0;
                    // The template's row count picks the payment layout, as with billing. One row
                    // gives a four-column grid row per payment: date, description, mode name and
                    // amount.
                    if (tblPayments.Rows.Count == 1)
                    {
                        Font fontres = ((TextObject)tblPayments[0, 0]).Font;
                        for (int i = 0; i < _PropertyReservations.PropertyReservationPayments.Count; i++)
                        {
                            PropertyReservationPayments = _PropertyReservations.PropertyReservationPayments[i];
                            index++;
                            tblPayments.RowCount = tblPayments.RowCount + 1;
                            tblPayments.Rows[index].AutoSize = true;

                            j = 0;
                            TableCell cell07 = tblPayments[j, index];
                            cell07.CanGrow = true;
                            cell07.Font = fontres;
                            cell07.Text = CFormatHelper.FormDateTime(PropertyReservationPayments.PaymentDate, CLocale.DateFormat);
                            cell07.Border.Lines = BorderLines.All;

                            j = 1;
                            TableCell cell08 = tblPayments[j, index];
                            cell08.CanGrow = true;
                            cell08.Font = fontres;
                            cell08.Text = PropertyReservationPayments.Description;
                            cell08.Border.Lines = BorderLines.All;

                            j = 2;
                            TableCell prmodecell = tblPayments[j, index];
                            prmodecell.CanGrow = true;
                            prmodecell.Font = fontres;
                            prmodecell.Text = PropertyReservationPayments.PaymentModeName;
                            prmodecell.Border.Lines = BorderLines.All;

                            j = 3;
                            TableCell SerialNoCell = tblPayments[j, index];
                            SerialNoCell.CanGrow = true;
                            SerialNoCell.Font = fontres;
                            SerialNoCell.Text = CFormatHelper.FormatNumber(PropertyReservationPayments.Amount, CLocale.DigitsAfterDecimalInAmount);
                            SerialNoCell.Border.Lines = BorderLines.All;
                            SerialNoCell.HorzAlign = HorzAlign.Right;
                        }
                    }
                    else if (tblPayments.Rows.Count == 2)
                    {
                        // With two heading rows, payments start at row 2. Each payment takes two
                        // rows: date plus description over columns 1–3, then the mode name over
                        // columns 0–1 and the amount over columns 2–3.
                        index = 1;
                        j = 0;
                        Font fontres = ((TextObject)tblPayments[0, 0]).Font;
                        for (int i = 0; i < _PropertyReservations.PropertyReservationPayments.Count; i++)
                        {
                            PropertyReservationPayments = _PropertyReservations.PropertyReservationPayments[i];
                            index++;
                            tblPayments.RowCount = tblPayments.RowCount + 2;
                            tblPayments.Rows[index].AutoSize = true;

                            j = 0;
                            TableCell cell07 = tblPayments[j, index];
                            cell07.CanGrow = true;
                            cell07.Font = fontres;
                            cell07.Text = CFormatHelper.FormDateTime(PropertyReservationPayments.PaymentDate, CLocale.DateFormat);
                            cell07.Border.Lines = BorderLines.Bottom;
                            cell07.Border.Style = LineStyle.Dot;

                            j = 1;
                            TableCell cell0 = tblPayments[j, index];
                            cell0.ColSpan = 3;
                            cell0.CanGrow = true;
                            cell0.Font = fontres;
                            cell0.Text = PropertyReservationPayments.Description;
                            cell0.Border.Lines = BorderLines.Bottom;
                            cell0.Border.Style = LineStyle.Dot;

                            index++;
                            j = 0;
                            TableCell paymentModeCell = tblPayments[j, index];
                            paymentModeCell.ColSpan = 2;
                            paymentModeCell.CanGrow = true;
                            paymentModeCell.Font = fontres;
                            paymentModeCell.Text = PropertyReservationPayments.PaymentModeName;
                            paymentModeCell.Border.Lines = BorderLines.Bottom;
                            paymentModeCell.HorzAlign = HorzAlign.Right;

                            j = 2;
                            TableCell SerialNoCell = tblPayments[j, index];
                            SerialNoCell.ColSpan = 2;
                            SerialNoCell.CanGrow = true;
                            SerialNoCell.Font = fontres;
                            SerialNoCell.Text = CFormatHelper.FormatNumber(PropertyReservationPayments.Amount, CLocale.DigitsAfterDecimalInAmount);
                            SerialNoCell.Border.Lines = BorderLines.Bottom;
                            SerialNoCell.HorzAlign = HorzAlign.Right;
                        }
                    }
                    else if (tblPayments.Rows.Count == 3)
                    {
                        // With three heading rows, payments start at row 3. Each payment takes
                        // three rows: a full-width date, a full-width description, then the mode
                        // name and the amount, two columns each.
                        index = 2;
                        j = 0;
                        Font fontres = ((TextObject)tblPayments[0, 0]).Font;

                        for (int i = 0; i < _PropertyReservations.PropertyReservationPayments.Count; i++)
                        {
                            PropertyReservationPayments = _PropertyReservations.PropertyReservationPayments[i];
                            index++;
                            tblPayments.RowCount = tblPayments.RowCount + 3;
                            tblPayments.Rows[index].AutoSize = true;

                            j = 0;
                            TableCell cell07 = tblPayments[j, index];
                            cell07.ColSpan = 4;
                            cell07.CanGrow = true;
                            cell07.Font = fontres;
                            cell07.Text = CFormatHelper.FormDateTime(PropertyReservationPayments.PaymentDate, CLocale.DateFormat);
                            cell07.Border.Lines = BorderLines.Bottom;
                            cell07.Border.Style = LineStyle.Dot;

                            index++;
                            j = 0;
                            TableCell cell0 = tblPayments[j, index];
                            cell0.ColSpan = 4;
                            cell0.CanGrow = true;
                            cell0.Font = fontres;
                            cell0.Text = PropertyReservationPayments.Description;
                            cell0.Border.Lines = BorderLines.Bottom;
                            cell0.Border.Style = LineStyle.Dot;

                            index++;
                            j = 0;
                            TableCell paymentModeCell = tblPayments[j, index];
                            paymentModeCell.ColSpan = 2;
                            paymentModeCell.CanGrow = true;
                            paymentModeCell.Font = fontres;
                            paymentModeCell.Text = PropertyReservationPayments.PaymentModeName;
                            paymentModeCell.Border.Lines = BorderLines.Bottom;
                            paymentModeCell.HorzAlign = HorzAlign.Right;

                            j = 2;
                            TableCell SerialNoCell = tblPayments[j, index];
                            SerialNoCell.ColSpan = 2;
                            SerialNoCell.CanGrow = true;
                            SerialNoCell.Font = fontres;
                            SerialNoCell.Text = CFormatHelper.FormatNumber(PropertyReservationPayments.Amount, CLocale.DigitsAfterDecimalInAmount);
                            SerialNoCell.Border.Lines = BorderLines.Bottom;
                            SerialNoCell.HorzAlign = HorzAlign.Right;
                        }
                    }
                }
                //////////////////////////////////////////////////////Summary Report////////////////////////////////////
                TableObject tblSummary = rprt.FindObject("tblInvoiceSummary") as TableObject;
                // Row 0 of the summary table is a template. Its height and fonts are copied into
                // the header variables, and then the row is removed, so the summary holds only the
                // rows added below. The table is used without a null check, so the template needs
                // an object named tblInvoiceSummary.
                iInvoiceHeaderRowHeight = tblSummary.Rows[0].Height;
                f1 = ((TextObject)tblSummary.Rows[0][0]).Font;
                f2 = ((TextObject)tblSummary.Rows[0][1]).Font;
                tblSummary.Rows.RemoveAt(0);

                // The sub-total appears only when it adds information. For example, a sub-total of
                // 100 with a total of 100 and no discount or tax gives just TOTAL and PAID. A
                // discount of 10 adds SUB_TOTAL 100 and DISCOUNT 10 above them.
                if (_PropertyReservations.GrandSubTotal != _PropertyReservations.GrandTotal || _PropertyReservations.GrandDiscountAmount > 0 || _PropertyReservations.GrandTaxAmount > 0)
                {
                    ReportMethods.AddRowToInvoiceSummaryTable(tblSummary, iInvoiceHeaderRowHeight, "SUB_TOTAL", f1, _PropertyReservations.GrandSubTotal, f2, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnPropertyInvoice);
                }

                if (_PropertyReservations.GrandDiscountAmount > 0)
                {
                    ReportMethods.AddRowToInvoiceSummaryTable(tblSummary, iInvoiceHeaderRowHeight, "DISCOUNT", f1, _PropertyReservations.GrandDiscountAmount, f2, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnPropertyInvoice);
                }

                if (_PropertyReservations.GrandTaxAmount > 0)
                {
                    ReportMethods.AddRowToInvoiceSummaryTable(tblSummary, iInvoiceHeaderRowHeight, "TAX", f1, _PropertyReservations.GrandTaxAmount, f2, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnPropertyInvoice);
                }

                // TOTAL and PAID are always printed. UNPAID appears only when a positive amount is
                // outstanding.
                ReportMethods.AddRowToInvoiceSummaryTable(tblSummary, iInvoiceHeaderRowHeight, "TOTAL", f1, _PropertyReservations.GrandTotal, f2, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnPropertyInvoice);
                ReportMethods.AddRowToInvoiceSummaryTable(tblSummary, iInvoiceHeaderRowHeight, "PAID", f1, _PropertyReservations.PaidSettled, f2, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnPropertyInvoice);

                if (_PropertyReservations.UnpaidUnsettled > 0)
                {
                    ReportMethods.AddRowToInvoiceSummaryTable(tblSummary, iInvoiceHeaderRowHeight, "UNPAID", f1, _PropertyReservations.UnpaidUnsettled, f2, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnPropertyInvoice);
                }

                // For named accounts, the current balance is re-read from the account statement
                // rather than taken from the reservation. The previous balance is whatever the
                // caller already stored on the reservation.
                if (CRuntimeSettings.ShowCustomerBalanceOnPropertyInvoice && string.Compare(_PropertyReservations.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0)
                {
                    VMAccountStatement accstmt = null;
                    CClientContext.Current.LinkedPOS.GetAccountStatement(new string[] { _PropertyReservations.AccountIdFK }, ref accstmt);

                    // The balance is credits minus debits. With 500 in credits and 650 in debits,
                    // it is -150. When no statement comes back, the reservation's existing
                    // CustomerBalance is kept.
                    if (accstmt != null)
                        _PropertyReservations.CustomerBalance = accstmt.Credits - accstmt.Debits;

                    // Both balances are rounded to the amount precision before they are tested, so
                    // a residue such as 0.001 with two digits counts as zero and does not add
                    // rows.
                    _PropertyReservations.CustomerBalancePrev = Math.Round(_PropertyReservations.CustomerBalancePrev, CLocale.DigitsAfterDecimalInAmount);
                    _PropertyReservations.CustomerBalance = Math.Round(_PropertyReservations.CustomerBalance, CLocale.DigitsAfterDecimalInAmount);

                    // The two balance rows are added as a pair whenever either one is non-zero, so
                    // the reader always sees both previous and current.
                    if (_PropertyReservations.CustomerBalancePrev != 0 || _PropertyReservations.CustomerBalance != 0)
                    {
                        ReportMethods.AddRowToInvoiceSummaryTable(tblSummary, iInvoiceHeaderRowHeight, "lblCustomerPreviousBalance", f1, _PropertyReservations.CustomerBalancePrev, f2, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnPropertyInvoice);
                        ReportMethods.AddRowToInvoiceSummaryTable(tblSummary, iInvoiceHeaderRowHeight, "lblCustomerCurrentBalance", f1, _PropertyReservations.CustomerBalance, f2, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnPropertyInvoice);
                    }
                }
                // The key is a tax definition id. The tuple holds running sums of taxable amount,
                // tax amount and net amount, in that order, for every billing line that carries
                // that tax.
                Dictionary<int, Tuple<decimal, decimal, decimal>> TaxDefinitionIdPK_TotalOrderAmountBeforeTax = new Dictionary<int, Tuple<decimal, decimal, decimal>>();
                List<VMPropertyReservationBillTaxes> rsltPRTaxes = null;
                CClientContext.Current.LinkedPOS.GetPropertyReservationTaxes(_PropertyReservations.PropertyReservationIdPK, ref rsltPRTaxes);
                // Tax records for the whole reservation are fetched once and then matched to
                // billing lines in memory. With none returned, the dictionary stays empty and the
                // tax table is cleared below.
                if (rsltPRTaxes?.Count > 0)
                {
                    foreach (var propResBilling in _PropertyReservations.PropertyReservationBilling)
                    {
                        // Billing ids are matched case-insensitively. A line with no tax records
                        // contributes to no key.
                        List<VMPropertyReservationBillTaxes> billTaxes = rsltPRTaxes.FindAll(prtb => string.Compare(propResBilling.PropertyReservationBillingIdPK, prtb.PropertyReservationBillingIdFK, true) == 0);
                        if (billTaxes?.Count > 0)
                        {
                            foreach (var resTax in billTaxes)
                            {
                                if (!TaxDefinitionIdPK_TotalOrderAmountBeforeTax.ContainsKey(resTax.TaxDefinitionIdFK))
                                {
                                    TaxDefinitionIdPK_TotalOrderAmountBeforeTax[resTax.TaxDefinitionIdFK] = new Tuple<decimal, decimal, decimal>(0.0m, 0.0m, 0.0m);
                                }

                                Tuple<decimal, decimal, decimal> taxTotals = TaxDefinitionIdPK_TotalOrderAmountBeforeTax[resTax.TaxDefinitionIdFK];

                                // Tuples cannot be changed, so each step stores a new tuple. Each
                                // tax on a line adds that line's full amounts. A line with taxable
                                // 100, tax 15 and net 115 under taxes A and B adds (100, 15, 115)
                                // to both A and B.
                                TaxDefinitionIdPK_TotalOrderAmountBeforeTax[resTax.TaxDefinitionIdFK] = new Tuple<decimal, decimal, decimal>(
                                        taxTotals.Item1 + propResBilling.TaxableBillingAmount,
                                        taxTotals.Item2 + propResBilling.TaxAmount,
                                        taxTotals.Item3 + propResBilling.NetBillingAmount
                                    );
                            }
                        }
                    }
                }

                TableObject tblTaxSummary = rprt.FindObject("tblTaxSummary") as TableObject;
                // Row 1 of the tax table is the value template. Its font and height are captured,
                // reusing f2 and iInvoiceHeaderRowHeight, before it is removed. Row 0, the
                // heading, stays until the check below.
                f2 = ((TextObject)tblTaxSummary.Rows[1][0]).Font;
                iInvoiceHeaderRowHeight = tblTaxSummary.Rows[1].Height;
                tblTaxSummary.Rows.RemoveAt(1);

                // The tax heading is removed too when tax information is hidden or no tax was
                // found, which leaves the table empty.
                if (!CRuntimeSettings.ShowTaxInformationOnPropertyInvoice || TaxDefinitionIdPK_TotalOrderAmountBeforeTax.Count == 0)
                {
                    tblTaxSummary.Rows.RemoveAt(0);
                }
                else
                {
                    rprt.SetParameterValue("lblTaxName", CLocale.GetTextByName("lblTaxName", "Tax Name"));
                    rprt.SetParameterValue("lblBefTax", CLocale.GetTextByName("lblBefTax", "Bef. Tax"));
                    rprt.SetParameterValue("lblItemTax", CLocale.GetTextByName("lblItemTax", "Tax"));
                    rprt.SetParameterValue("lblItemTotal", CLocale.GetTextByName("lblItemTotal", "Total"));

                    VMTaxDefinitions TaxDef = null;
                    // A definition that cannot be loaded gets no row. The dictionary's key order
                    // sets the row order.
                    foreach (int TaxDefinitionIdPK in TaxDefinitionIdPK_TotalOrderAmountBeforeTax.Keys)
                    {
                        CClientContext.Current.LinkedPOS.GetTaxDefinition(TaxDefinitionIdPK, ref TaxDef);
                        if (TaxDef != null)
                        {

                            // Each tax row is built by hand with four bordered cells: name, amount
                            // before tax, tax, and total. All amounts are right-aligned.
                            TableRow trow = new TableRow { Height = iInvoiceHeaderRowHeight };

                            TableCell cell1 = new TableCell
                            {
                                Text = TaxDef.TaxDefinitionName,
                                Font = f2,
                                Padding = new Padding(2),
                                Border = new Border { Lines = BorderLines.All }
                            };

                            TableCell cell2 = new TableCell
                            {
                                Text = CFormatHelper.FormatNumber(TaxDefinitionIdPK_TotalOrderAmountBeforeTax[TaxDefinitionIdPK].Item1, CLocale.DigitsAfterDecimalInAmount),
                                Font = f2,
                                Padding = new Padding(2),
                                Border = new Border { Lines = BorderLines.All },
                                HorzAlign = HorzAlign.Right
                            };

                            TableCell cell3 = new TableCell
                            {
                                Text = CFormatHelper.FormatNumber(TaxDefinitionIdPK_TotalOrderAmountBeforeTax[TaxDefinitionIdPK].Item2, CLocale.DigitsAfterDecimalInAmount),
                                Font = f2,
                                Padding = new Padding(2),
                                Border = new Border { Lines = BorderLines.All },
                                HorzAlign = HorzAlign.Right
                            };

                            TableCell cell4;
                            // Only the total column can carry the currency symbol, which is
                            // prefixed directly to the formatted number.
                            if (CRuntimeSettings.ShowCurrencySymbolOnPropertyInvoice)
                            {
                                cell4 = new TableCell
                                {
                                    Text = CRuntimeSettings.CurrencySymbol + CFormatHelper.FormatNumber(TaxDefinitionIdPK_TotalOrderAmountBeforeTax[TaxDefinitionIdPK].Item3, CLocale.DigitsAfterDecimalInAmount),
                                    Font = f2,
                                    Padding = new Padding(2),
                                    Border = new Border { Lines = BorderLines.All },
                                    HorzAlign = HorzAlign.Right
                                };
                            }
                            else
                            {
                                cell4 = new TableCell
                                {
                                    Text = CFormatHelper.FormatNumber(TaxDefinitionIdPK_TotalOrderAmountBeforeTax[TaxDefinitionIdPK].Item3, CLocale.DigitsAfterDecimalInAmount),
                                    Font = f2,
                                    Padding = new Padding(2),
                                    Border = new Border { Lines = BorderLines.All },
                                    HorzAlign = HorzAlign.Right
                                };
                            }

                            trow.AddChild(cell1);
                            trow.AddChild(cell2);
                            trow.AddChild(cell3);
                            trow.AddChild(cell4);

                            tblTaxSummary.Rows.Add(trow);
                        }
                    }
                }

                // This optional table's template row is captured and removed, and no rows are
                // added here, so it prints empty.
                TableObject tblForeignCurrencies = rprt.FindObject("tblForeignCurrencies") as TableObject;
                if (tblForeignCurrencies != null)
                {
                    f2 = ((TextObject)tblForeignCurrencies.Rows[0][0]).Font;
                    iInvoiceHeaderRowHeight = tblForeignCurrencies.Rows[0].Height;
                    tblForeignCurrencies.Rows.RemoveAt(0);
                }
                //////////////////////////////////////////////////////Summary Report////////////////////////////////////

                if (!CRuntimeSettings.ShowPropertyInvoiceCommentsOnPropertyInvoice || string.IsNullOrWhiteSpace(_PropertyReservations.Comments))
                {
                    // Comments, greetings and terms follow the same rule: an empty value
                    // suppresses its text object so no blank block is printed. Otherwise the
                    // parameter carries the text.
                    rprt.SuppressTextObjectEx("valComments");
                }
                else
                {
                    rprt.SetParameterValue("valComments", _PropertyReservations.Comments);
                }

                if (string.IsNullOrWhiteSpace(CClientGlobal.PROPERTY_ORDER_GREETINGS))
                {
                    rprt.SuppressTextObjectEx("valGreetings");
                }
                else
                {
                    rprt.SetParameterValue("valGreetings", CClientGlobal.PROPERTY_ORDER_GREETINGS);
                }

                if (string.IsNullOrWhiteSpace(CClientGlobal.PROPERTY_ORDER_TERMS_AND_CONDITIONS))
                {
                    rprt.SuppressTextObjectEx("valTerms");
                }
                else
                {
                    rprt.SetParameterValue("valTerms", CClientGlobal.PROPERTY_ORDER_TERMS_AND_CONDITIONS);
                }

                // valInvoiceNumber is set again here. Without an invoice number, a fixed string of
                // zeros goes into both the number and the QR code, so those objects never receive
                // an empty value.
                if (string.IsNullOrWhiteSpace(_PropertyReservations.InvoiceNumber))
                {
                    rprt.SetParameterValue("valInvoiceNumber", "0000000000000");
                    rprt.SetParameterValue("valQRCode", "0000000000000");
                }
                else
                {
                    rprt.SetParameterValue("valInvoiceNumber", _PropertyReservations.InvoiceNumber);
                    rprt.SetParameterValue("valQRCode", _PropertyReservations.InvoiceNumber);
                }
               


                // With PRAL enabled, the QR code carries the external invoice number and replaces
                // the value set just above. This branch overrides every QR choice below.
                if (CIntegrationManager.INSTANCE.PRAL?.Enabled ?? false)
                {
                    rprt.SetParameterValue("valExternalInvoiceNumber", GetFormattedTranslatedLabel("EXTERNAL_INVOICE_NUMBER", CLocale.RightToLeft, CLocale.GetTextByName("EXTERNAL_INVOICE_NUMBER"), _PropertyReservations.ExternalInvoiceNumber));
                    rprt.SetParameterValue("valQRCode",  _PropertyReservations.ExternalInvoiceNumber);

                }
                else
                {
                    // Without PRAL, the external invoice number is always suppressed. What differs
                    // between the branches is the QR content.
                    if (!CRuntimeSettings.ShowQRCodeOnPropertyInvoice)
                    {
                        rprt.SuppressTextObjectEx("valExternalInvoiceNumber");
                    }
                    else if (CRuntimeSettings.ShowQRCodeOnPropertyInvoice && Country.IsCountry("SA"))
                    {
                        // When Country.IsCountry("SA") holds, the heading becomes "Invoice#: "
                        // plus the number, overriding the temporary/invoice heading. The barcode
                        // is suppressed, and the QR content comes from Country.GenerateQRCode.
                        rprt.SetParameterValue("lblHeading", "Invoice#: " + _PropertyReservations.InvoiceNumber);
                        rprt.SuppressTextObjectEx("barcodeValInvoiceNumber");
                        rprt.SuppressTextObjectEx("valExternalInvoiceNumber");
                        rprt.SetParameterValue("valQRCode", Country.GenerateQRCode(_PropertyReservations));
                    }
                    else if (CRuntimeSettings.ShowQRCodeOnPropertyInvoice)
                    {
                        rprt.SuppressTextObjectEx("valExternalInvoiceNumber");
                        // A configured QR value replaces the invoice number only when non-blank.
                        // Otherwise the QR keeps the value set above.
                        if (!string.IsNullOrWhiteSpace(CRuntimeSettings.PropertyInvoiceQRCodeValue))
                        {
                            rprt.SetParameterValue("valQRCode", CRuntimeSettings.PropertyInvoiceQRCodeValue);
                        }
                    }
                }

                // Either the text invoice number or its barcode is kept. When the barcode goes,
                // valQRCode is passed as an object to shift and ReportSummary1 as a band to
                // adjust.
                if (CRuntimeSettings.ShowBarcodeOnPropertyInvoice)
                    rprt.SuppressTextObjectEx("txtValInvoiceNumber");
                else
                    rprt.SuppressObject(_TextObjectName: "barcodeValInvoiceNumber", _ShiftObjects: new string[] { "valQRCode" },
                        _AdjustHeight: new string[] { "ReportSummary1" });

                // The QR object is removed only when QR is off and PRAL is not enabled. With PRAL
                // enabled, the QR stays even when the QR setting is off.
                if (!CRuntimeSettings.ShowQRCodeOnPropertyInvoice)
                {
                    if (!(CIntegrationManager.INSTANCE.PRAL?.Enabled ?? false))
                    {
                        rprt.SuppressObject(_TextObjectName: "valQRCode", _ShiftObjects: null, _AdjustHeight: new string[] { "ReportSummary1" });
                    }
                }

                // Any value other than "Print", compared without case, leads to a preview, since
                // "None" already returned at the start. Both calls get the same printer, paper,
                // title, roll and copy settings.
                if (string.Compare(CAppConfig.PropertyInvoicePrintOrPreview, "Print", true) == 0)
                {
                    rprt.PrintEx(CAppConfig.PropertyInvoicePrinterName, CAppConfig.PropertyInvoicePrintingPaperSize, CLocale.GetTextByName("INVOICE", "Invoice"), CAppConfig.PropertyInvoiceUsePaperRoll, CAppConfig.PropertyInvoicePrintNoOfCopies);
                }
                else
                {
                    rprt.PreviewEx(CAppConfig.PropertyInvoicePrinterName, CAppConfig.PropertyInvoicePrintingPaperSize, CLocale.GetTextByName("INVOICE", "Invoice"), CAppConfig.PropertyInvoiceUsePaperRoll, CAppConfig.PropertyInvoicePrintNoOfCopies);
                }

            }

            #region "Email Property Invoice"
            // This runs after the report is disposed and also after a preview, so emailing does
            // not depend on whether the bill was printed.
            if (CLicenseInfo.INSTANCE.IsValid)
            {
                if (CRuntimeSettings.EmailInvoice && string.Compare(_PropertyReservations.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0)
                {
                    // The task is not awaited, so the method returns before the account lookup and
                    // email finish. It uses the same reservation object the caller holds.
                    Task.Run(() =>
                    {
                        VMAccounts _account = null;

                        enReturnCode rc = CClientContext.Current.LinkedPOS.GetAccount(_PropertyReservations.AccountIdFK, ref _account);
                        // The email is sent only when the account lookup succeeds and the account
                        // has a non-blank address. Otherwise the task ends silently.
                        if (rc == enReturnCode.Success && _account != null && !string.IsNullOrWhiteSpace(_account.Email))
                        {
                            CHtmlHelper.EmailInvoice(_PropertyReservations, new string[] { _account.Email });
                        }

                    });
                }
            }
            #endregion
        }

    }
}
