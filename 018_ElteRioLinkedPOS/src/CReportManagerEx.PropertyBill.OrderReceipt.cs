/*
 * Fills a FastReport receipt template for one property reservation and then prints or previews it.
 * The template is loaded from disk. Scalar parameters are set for the business header, customer,
 * reservation and the localized labels. Data rows are appended to the BillingDetails and
 * PaymentDetails tables from the reservation's lists. Tax amounts fetched for the reservation are
 * summed per tax definition into the TaxDetails table. The filled report goes to
 * PrintOrPreviewReport. Output and layout choices come from the shared static settings in
 * CAppConfig, CRuntimeSettings, CLicenseInfo and CLocale.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.MachineLearning;
using FastReport;
using FastReport.Table;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class CReportManagerEx
    {
        /// <summary>
        /// _PropertyReservations must be non-null. Its PropertyReservationBilling list is read
        /// whenever the BillingDetails or TaxDetails table exists, and its
        /// PropertyReservationPayments list whenever PaymentDetails exists. _Owner is only passed
        /// through to PrintOrPreviewReport.
        /// </summary>
        public static void PrintPropertyBill_Ob(VMPropertyReservations _PropertyReservations, IWin32Window _Owner = null)
        {
            // The comparison ignores case, so "none" or "NONE" also skips the whole method before
            // any template is loaded or any lookup is made.
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }

            // The report is disposed when this block ends, which is after PrintOrPreviewReport has
            // returned, so the report must not be kept beyond that call.
            using (Report _Report = new Report())
            {
                // The relative path is resolved against the process's current directory, not
                // necessarily the executable's folder.
                _Report.Load(@".\Reports\PropertyOrderReceipt.frx");

                // These format and precision values are handed to the template as parameters, so
                // its own expressions can use the same locale settings as the strings preformatted
                // below.
                _Report.SetParameterValue("DateFormat", CLocale.DateFormat);
                _Report.SetParameterValue("DateTimeFormat", CLocale.DateTimeFormat);
                _Report.SetParameterValue("DigitsAfterDecimalInAmount", CLocale.DigitsAfterDecimalInAmount);
                _Report.SetParameterValue("DigitsAfterDecimalInQuantity", CLocale.DigitsAfterDecimalInQuantity);

                // With an invalid license the logo is always placed. With a valid license it is
                // placed only when ShowLogoOnReports is true. A template without a "Logo" picture
                // object is tolerated by the as-cast and null check in both branches.
                if (CLicenseInfo.INSTANCE.IsValid == false)
                {
                    PictureObject Logo = _Report.FindObject("Logo") as PictureObject;
                    if (Logo != null)
                    {
                        Logo.Image = CReportManagerEx.Logo;
                    }
                }
                else
                {
                    if (CRuntimeSettings.ShowLogoOnReports == true)
                    {
                        PictureObject Logo = _Report.FindObject("Logo") as PictureObject;
                        if (Logo != null)
                        {
                            Logo.Image = CReportManagerEx.Logo;
                        }
                    }
                }

                // The business header values come straight from the license and runtime settings,
                // with no translation.
                _Report.SetParameterValue("lblBusinessName", CLicenseInfo.INSTANCE.BusinessName);
                _Report.SetParameterValue("lblBusinessAddress", CReportManagerEx.BusinessAddress);
                _Report.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Phone);
                _Report.SetParameterValue("lblTaxInformation", CRuntimeSettings.DisplayTaxInformation);
                _Report.SetParameterValue("lblAdditionalInfo", CRuntimeSettings.AdditionalInformation);

                // The printed-on stamp is the local time at printing, already formatted as a
                // string, unlike the reservation dates below.
                _Report.SetParameterValue("lblPrintedOn", CLocale.GetTextByName("lblPrintedOn", "Printed On"));
                _Report.SetParameterValue("valPrintedOn", CFormatHelper.FormDateTime(DateTime.Now, CLocale.DateTimeFormat));

                // sTranslatedLabel is kept in scope because it is also passed as the title to
                // PrintOrPreviewReport at the end.
                String sTranslatedLabel = CLocale.GetTextByName("INVOICE", "Invoice");
                _Report.SetParameterValue("lblHeading", sTranslatedLabel);

                //Invoice information
                String lblDateTime = CLocale.RightToLeft == true ? String.Format(" : {0}", CLocale.GetTextByName("DATE_TIME", "تاریخ اور وقت")) :
                        String.Format("{0} : ", CLocale.GetTextByName("DATE_TIME", "Date Time"));
                // The colon sits on the side that fits the reading direction. In left-to-right
                // mode with no translation the label becomes "Date Time : ", and in right-to-left
                // mode it becomes " : " followed by the text. The fallback text passed as the
                // second argument differs between the two modes.
                _Report.SetParameterValue("lblDateTime", lblDateTime);
                // CreatedDate is passed as the raw value, not as a preformatted string.
                _Report.SetParameterValue("valDateTime", _PropertyReservations.CreatedDate);

                _Report.SetParameterValue("lblCustomerName", GetFormattedTranslatedLabel("CUSTOMER", CLocale.RightToLeft));
                _Report.SetParameterValue("valCustomerName", _PropertyReservations.AccountName);

                _Report.SetParameterValue("lblCashier", GetFormattedTranslatedLabel("CASHIER", CLocale.RightToLeft));
                _Report.SetParameterValue("valCashier", _PropertyReservations.CreatedByName);

                _Report.SetParameterValue("lblCustomerAccount", GetFormattedTranslatedLabel("lblAccount", CLocale.RightToLeft));
                _Report.SetParameterValue("valCustomerAccount", _PropertyReservations.AccountNumber);

                _Report.SetParameterValue("lblCustomerMobile", GetFormattedTranslatedLabel("lblMobile", CLocale.RightToLeft));
                _Report.SetParameterValue("valCustomerMobile", _PropertyReservations.Mobile);

                // Each non-blank address part is followed by a comma, and every part after
                // PostalAddress gets a leading space. For example, PostalAddress "12 Main St" and
                // City "Springfield" with the rest blank give "12 Main St, Springfield,". If
                // PostalAddress is blank, the result starts with a space. If every part is blank,
                // the value is an empty string.
                StringBuilder sbAddress = new StringBuilder();

                if (!String.IsNullOrWhiteSpace(_PropertyReservations.PostalAddress))
                {
                    sbAddress.AppendFormat("{0},", _PropertyReservations.PostalAddress);
                }

                if (!String.IsNullOrWhiteSpace(_PropertyReservations.City))
                {
                    sbAddress.AppendFormat(" {0},", _PropertyReservations.City);
                }

                if (!String.IsNullOrWhiteSpace(_PropertyReservations.StateOrProvince))
                {
                    sbAddress.AppendFormat(" {0},", _PropertyReservations.StateOrProvince);
                }

                if (!String.IsNullOrWhiteSpace(_PropertyReservations.ZipCode))
                {
                    sbAddress.AppendFormat(" {0},", _PropertyReservations.ZipCode);
                }

                if (!String.IsNullOrWhiteSpace(_PropertyReservations.CountryName))
                {
                    sbAddress.AppendFormat(" {0},", _PropertyReservations.CountryName);
                }

                _Report.SetParameterValue("lblCustomerAddress", GetFormattedTranslatedLabel("lblAddress", CLocale.RightToLeft));
                _Report.SetParameterValue("valCustomerAddress", sbAddress.ToString());

                //nitfy buffers
                sbAddress.Clear(); sbAddress.Length = 0;
                // The builder is not used again after the address parameter is set.
                sbAddress = null;

                // ReserveFrom and ReserveTo, like CreatedDate, are passed unformatted. The floor
                // and unit names are passed as they are stored.
                _Report.SetParameterValue("lblReference", CLocale.GetTextByName("REFERENCE", "Reference"));
                _Report.SetParameterValue("valReference", _PropertyReservations.ReservationReference);

                _Report.SetParameterValue("lblFloor", CLocale.GetTextByName("FLOOR", "Floor"));
                _Report.SetParameterValue("valFloor", _PropertyReservations.PropertyFloorName);

                _Report.SetParameterValue("lblUnit", CLocale.GetTextByName("UNIT", "Unit"));
                _Report.SetParameterValue("valUnit", _PropertyReservations.PropertyUnitName);

                _Report.SetParameterValue("lblFrom", CLocale.GetTextByName("FROM", "From"));
                _Report.SetParameterValue("valFrom", _PropertyReservations.ReserveFrom);

                _Report.SetParameterValue("lblTo", CLocale.GetTextByName("TO", "To"));
                _Report.SetParameterValue("valTo", _PropertyReservations.ReserveTo);

                // These header texts label the columns of the three tables filled below. The order
                // of the hdr parameters matches the column order written into each table.
                _Report.SetParameterValue("hdrBillingDetails", CLocale.GetTextByName("hdrBillingDetails", "Billing Details"));
                _Report.SetParameterValue("hdrPaymentDetails", CLocale.GetTextByName("hdrPaymentDetails", "Payment Details"));
                _Report.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Date"));
                _Report.SetParameterValue("hdrDescription", CLocale.GetTextByName("hdrDescription", "Description"));

                _Report.SetParameterValue("hdrPrice", CLocale.GetTextByName("hdrPrice", "Price"));
                _Report.SetParameterValue("hdrTaxable", CLocale.GetTextByName("TAXABLE", "Taxable"));
                _Report.SetParameterValue("hdrTax", CLocale.GetTextByName("hdrTax", "Tax"));
                _Report.SetParameterValue("hdrNetPrice", CLocale.GetTextByName("hdrNetPrice", "Net Price"));

                _Report.SetParameterValue("hdrMode", CLocale.GetTextByName("MODE", "Mode"));
                _Report.SetParameterValue("hdrAmount", CLocale.GetTextByName("hdrAmount", "Amount"));

                // The table's first row is used as the header. New cells copy the font of cell
                // [0,0]. iRow starts at 0 and is incremented before each write, so the first data
                // row is row 1. The index written matches the row just appended only if the
                // template table starts with exactly one row.
                TableObject tbl = _Report.FindObject("BillingDetails") as TableObject;
                if (tbl != null)
                {
                    int iRow = 0, iCol = 0, iRowCount = 0;
                    iCol = tbl.ColumnCount;
                    Font fntForTableCell = ((TextObject)tbl[0, 0]).Font;

                    // Each billing entry becomes one row, in list order. An empty list leaves only
                    // the header row.
                    iRowCount = _PropertyReservations.PropertyReservationBilling.Count;

                    VMPropertyReservationBilling propResBill = null;

                    for (int i = 0; i < iRowCount; ++i)
                    {
                        propResBill = _PropertyReservations.PropertyReservationBilling[i];

                        iRow++;
                        // Raising RowCount by one appends a row at the end. AutoSize on the row,
                        // together with CanGrow on each cell, lets a long description wrap and
                        // make that row taller.
                        tbl.RowCount = tbl.RowCount + 1; //Add New Row
                        tbl.Rows[iRow].AutoSize = true; //This should be set to true

                        iCol = 0;
                        // The six columns are written by fixed index: date, description, price,
                        // taxable amount, tax and net price. The template table must therefore
                        // have at least six columns.
                        TableCell tc = tbl[iCol, iRow];
                        tc.CanGrow = true;
                        tc.Font = fntForTableCell;
                        // Only the date part is shown here, using DateFormat rather than
                        // DateTimeFormat.
                        tc.Text = CFormatHelper.FormDateTime(propResBill.BillingDate, CLocale.DateFormat);
                        tc.Border.Lines = BorderLines.All;

                        iCol = 1;
                        tc = tbl[iCol, iRow];
                        tc.CanGrow = true;
                        tc.Font = fntForTableCell;
                        tc.Text = propResBill.Description;
                        tc.Border.Lines = BorderLines.All;

                        iCol = 2;
                        tc = tbl[iCol, iRow];
                        tc.CanGrow = true;
                        tc.Font = fntForTableCell;
                        // The amount columns use the locale's amount precision and are
                        // right-aligned, so the figures line up in each column.
                        tc.Text = CFormatHelper.FormatNumber(propResBill.BillingAmount, CLocale.DigitsAfterDecimalInAmount);
                        tc.Border.Lines = BorderLines.All;
                        tc.HorzAlign = HorzAlign.Right;

                        iCol = 3;
                        tc = tbl[iCol, iRow];
                        tc.CanGrow = true;
                        tc.Font = fntForTableCell;
                        tc.Text = CFormatHelper.FormatNumber(propResBill.TaxableBillingAmount, CLocale.DigitsAfterDecimalInAmount);
                        tc.Border.Lines = BorderLines.All;
                        tc.HorzAlign = HorzAlign.Right;

                        iCol = 4;
                        tc = tbl[iCol, iRow];
                        tc.CanGrow = true;
                        tc.Font = fntForTableCell;
                        tc.Text = CFormatHelper.FormatNumber(propResBill.TaxAmount, CLocale.DigitsAfterDecimalInAmount);
                        tc.Border.Lines = BorderLines.All;
                        tc.HorzAlign = HorzAlign.Right;

                        iCol = 5;
                        tc = tbl[iCol, iRow];
                        tc.CanGrow = true;
                        tc.Font = fntForTableCell;
                        tc.Text = CFormatHelper.FormatNumber(propResBill.NetBillingAmount, CLocale.DigitsAfterDecimalInAmount);
                        tc.Border.Lines = BorderLines.All;
                        tc.HorzAlign = HorzAlign.Right;
                    }
                }

                // Same pattern as the billing table, with row indexing starting again from 0. This
                // table needs at least four columns: date, description, payment mode name and
                // amount.
                tbl = _Report.FindObject("PaymentDetails") as TableObject;
                if (tbl != null)
                {
                    int iRow = 0, iCol = 0, iRowCount = 0;
                    iCol = tbl.ColumnCount;
                    Font fntForTableCell = ((TextObject)tbl[0, 0]).Font;

                    // Each payment becomes one row, in list order. An empty list leaves only the
                    // header row.
                    iRowCount = _PropertyReservations.PropertyReservationPayments.Count;

                    VMPropertyReservationPayments propResPayment = null;

                    for (int i = 0; i < iRowCount; ++i)
                    {
                        propResPayment = _PropertyReservations.PropertyReservationPayments[i];

                        iRow++;
                        tbl.RowCount = tbl.RowCount + 1; //Add New Row
                        tbl.Rows[iRow].AutoSize = true; //This should be set to true

                        iCol = 0;
                        TableCell tc = tbl[iCol, iRow];
                        tc.CanGrow = true;
                        tc.Font = fntForTableCell;
                        tc.Text = CFormatHelper.FormDateTime(propResPayment.PaymentDate, CLocale.DateFormat);
                        tc.Border.Lines = BorderLines.All;

                        iCol = 1;
                        tc = tbl[iCol, iRow];
                        tc.CanGrow = true;
                        tc.Font = fntForTableCell;
                        tc.Text = propResPayment.Description;
                        tc.Border.Lines = BorderLines.All;

                        iCol = 2;
                        tc = tbl[iCol, iRow];
                        tc.CanGrow = true;
                        tc.Font = fntForTableCell;
                        // The mode name is shown as stored, with no translation or formatting.
                        tc.Text = propResPayment.PaymentModeName;
                        tc.Border.Lines = BorderLines.All;

                        iCol = 3;
                        tc = tbl[iCol, iRow];
                        tc.CanGrow = true;
                        tc.Font = fntForTableCell;
                        tc.Text = CFormatHelper.FormatNumber(propResPayment.Amount, CLocale.DigitsAfterDecimalInAmount);
                        tc.Border.Lines = BorderLines.All;
                        tc.HorzAlign = HorzAlign.Right;
                    }
                }

                // The summary labels use the same colon placement as the date-time label. Each
                // value is formatted with the amount precision before it is passed.
                // sTranslatedValue is reused for each label in turn.
                String sTranslatedValue = CLocale.RightToLeft == true ? String.Format(" : {0}", CLocale.GetTextByName("SUB_TOTAL", "ذیلی کل")) :
                        String.Format("{0} : ", CLocale.GetTextByName("SUB_TOTAL", "Sub Total"));
                _Report.SetParameterValue("lblSubTotal", sTranslatedValue);
                // The sub total shown is the reservation's GrandTaxableSubTotal.
                _Report.SetParameterValue("valSubTotal", CFormatHelper.FormatNumber(_PropertyReservations.GrandTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount));

                sTranslatedValue = CLocale.RightToLeft == true ? String.Format(" : {0}", CLocale.GetTextByName("DISCOUNT", "ڈسکاؤنٹ")) :
                        String.Format("{0} : ", CLocale.GetTextByName("DISCOUNT", "Discount"));
                _Report.SetParameterValue("lblDiscount", sTranslatedValue);
                _Report.SetParameterValue("valDiscount", CFormatHelper.FormatNumber(_PropertyReservations.GrandDiscountAmount, CLocale.DigitsAfterDecimalInAmount));

                sTranslatedValue = CLocale.RightToLeft == true ? String.Format(" : {0}", CLocale.GetTextByName("TAX", "ٹیکس")) :
                        String.Format("{0} : ", CLocale.GetTextByName("TAX", "Tax"));
                _Report.SetParameterValue("lblTax", sTranslatedValue);
                _Report.SetParameterValue("valTax", CFormatHelper.FormatNumber(_PropertyReservations.GrandTaxAmount, CLocale.DigitsAfterDecimalInAmount));

                sTranslatedValue = CLocale.RightToLeft == true ? String.Format(" : {0}", CLocale.GetTextByName("TOTAL", "کل رقم")) :
                        String.Format("{0} : ", CLocale.GetTextByName("TOTAL", "Total"));
                _Report.SetParameterValue("lblTotal", sTranslatedValue);
                _Report.SetParameterValue("valTotal", CFormatHelper.FormatNumber(_PropertyReservations.GrandTotal, CLocale.DigitsAfterDecimalInAmount));

                sTranslatedValue = CLocale.RightToLeft == true ? String.Format(" : {0}", CLocale.GetTextByName("PAID", "ادا کیا")) :
                        String.Format("{0} : ", CLocale.GetTextByName("PAID", "Paid"));
                _Report.SetParameterValue("lblPaid", sTranslatedValue);
                _Report.SetParameterValue("valPaid", CFormatHelper.FormatNumber(_PropertyReservations.PaidSettled, CLocale.DigitsAfterDecimalInAmount));

                sTranslatedValue = CLocale.RightToLeft == true ? String.Format(" : {0}", CLocale.GetTextByName("UNPAID", "ادا نہیں کیا")) :
                        String.Format("{0} : ", CLocale.GetTextByName("UNPAID", "Unpaid"));
                _Report.SetParameterValue("lblUnpaid", sTranslatedValue);
                _Report.SetParameterValue("valUnpaid", CFormatHelper.FormatNumber(_PropertyReservations.UnpaidUnsettled, CLocale.DigitsAfterDecimalInAmount));

                // When InvoiceNumber is null, empty or whitespace, the same fixed string of
                // thirteen zeros is used for all three parameters. The text, barcode and QR
                // parameters therefore always receive the same non-empty value.
                _Report.SetParameterValue("valInvoiceNumber", String.IsNullOrWhiteSpace(_PropertyReservations.InvoiceNumber) ?
                        "0000000000000" : _PropertyReservations.InvoiceNumber);
                _Report.SetParameterValue("barcodeValInvoiceNumber", String.IsNullOrWhiteSpace(_PropertyReservations.InvoiceNumber) ?
                        "0000000000000" : _PropertyReservations.InvoiceNumber);
                _Report.SetParameterValue("valQRCode", String.IsNullOrWhiteSpace(_PropertyReservations.InvoiceNumber) ?
                        "0000000000000" : _PropertyReservations.InvoiceNumber);

                // The tax name header is set even when the TaxDetails table ends up hidden.
                _Report.SetParameterValue("hdrTaxName", CLocale.GetTextByName("lblTaxName", "Tax Name"));

                // Tax rows are fetched for the whole reservation through a ref argument. They are
                // then grouped by the billing entries listed on the reservation. Billing ids are
                // matched with a case-insensitive string comparison, so tax rows whose billing id
                // matches no listed billing entry are not counted. A null or empty result leaves
                // the dictionary empty.
                tbl = _Report.FindObject("TaxDetails") as TableObject;
                if (tbl != null)
                {
                    Dictionary<int, decimal> dictTaxTotals = new Dictionary<int, decimal>();

                    List<VMPropertyReservationBillTaxes> lstPropertyReservationTaxes = null;
                    CClientContext.Current.LinkedPOS.GetPropertyReservationTaxes(_PropertyReservations.PropertyReservationIdPK, ref lstPropertyReservationTaxes);
                    if (lstPropertyReservationTaxes?.Count > 0)
                    {
                        foreach (VMPropertyReservationBilling propResBilling in _PropertyReservations.PropertyReservationBilling)
                        {
                            List<VMPropertyReservationBillTaxes> _PropertyReservationTaxes = lstPropertyReservationTaxes.FindAll(prtb =>
                                        String.Compare(propResBilling.PropertyReservationBillingIdPK, prtb.PropertyReservationBillingIdFK, true) == 0);

                            if (_PropertyReservationTaxes?.Count > 0)
                            {
                                foreach (VMPropertyReservationBillTaxes _PropertyReservationBillTaxes in _PropertyReservationTaxes)
                                {
                                    // The key is set to zero first because += on a missing
                                    // dictionary key throws. With this step, billing A having tax
                                    // definition 5 at 10.00, and billing B having definition 5 at
                                    // 15.00 and definition 7 at 2.00, yields {5: 25.00, 7: 2.00}.
                                    if (!dictTaxTotals.ContainsKey(_PropertyReservationBillTaxes.TaxDefinitionIdFK))
                                    {
                                        dictTaxTotals[_PropertyReservationBillTaxes.TaxDefinitionIdFK] = 0.0M;
                                    }

                                    dictTaxTotals[_PropertyReservationBillTaxes.TaxDefinitionIdFK] += _PropertyReservationBillTaxes.TaxAmount;
                                }
                            }
                        }
                    }

                    // With no tax totals, the table is hidden rather than printed with only its
                    // header.
                    if (dictTaxTotals.Count == 0)
                    {
                        tbl.Visible = false;
                    }
                    else
                    {
                        int iRow = 0, iCol = 0;
                        iCol = tbl.ColumnCount;
                        Font fntForTableCell = ((TextObject)tbl[0, 0]).Font;

                        VMTaxDefinitions _TaxDefinition = null;
                        // Each tax definition id triggers one GetTaxDefinition lookup. When the
                        // lookup leaves _TaxDefinition null, that total gets no row. The table can
                        // then remain visible with fewer rows than there are dictionary entries,
                        // or with none.
                        foreach (int _TaxDefinitionIdPK in dictTaxTotals.Keys)
                        {
                            CClientContext.Current.LinkedPOS.GetTaxDefinition(_TaxDefinitionIdPK, ref _TaxDefinition);
                            if (_TaxDefinition != null)
                            {
                                iRow++;
                                tbl.RowCount = tbl.RowCount + 1; //Add New Row
                                tbl.Rows[iRow].AutoSize = true; //This should be set to true

                                iCol = 0;
                                // The tax table needs at least two columns: the definition name
                                // and its summed amount, formatted with the amount precision.
                                TableCell tc = tbl[iCol, iRow];
                                tc.CanGrow = true;
                                tc.Font = fntForTableCell;
                                tc.Text = _TaxDefinition.TaxDefinitionName;
                                tc.Border.Lines = BorderLines.All;

                                iCol = 1;
                                tc = tbl[iCol, iRow];
                                tc.CanGrow = true;
                                tc.Font = fntForTableCell;
                                tc.Text = CFormatHelper.FormatNumber(dictTaxTotals[_TaxDefinitionIdPK], CLocale.DigitsAfterDecimalInAmount);
                                tc.Border.Lines = BorderLines.All;
                                tc.HorzAlign = HorzAlign.Right;
                            }
                        }
                    }
                }

                // The translated heading is used as the title. The report is disposed only after
                // this call returns.
                PrintOrPreviewReport(_Report, sTranslatedLabel, _Owner);
            }
        }
    }
}
