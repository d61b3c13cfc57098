/*
 * Builds an HTML invoice for an order and emails it over SMTP, using the mail settings in
 * CRuntimeSettings. Each public EmailInvoice overload first checks the license, the EmailInvoice
 * setting, the recipient list and a sender setting, and returns quietly if any check fails. The
 * sale-order and restaurant-order overloads then append a fixed layout to a StringBuilder. That
 * layout has a header with the business name and the cached BusinessAddress, an item table, a
 * totals table whose optional rows depend on the discount, tax and payment amounts, and a footer
 * with the date, invoice number, greetings and terms. Labels come from CLocale, and totals labels
 * pass through GetFormattedLabel to place the colon for the text direction. The finished markup
 * becomes the body of a MailMessage, sent through an SmtpClient whose credentials depend on which
 * mail-server user and password settings are filled in.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Every member is static, so callers use CHtmlHelper.EmailInvoice(...) directly without
    /// creating an instance; the only state kept between calls is the cached business address.
    /// </summary>
    public class CHtmlHelper
    {
        #region For internal class use only ...
        /// <summary>
        /// Cache for the joined address line. It starts empty, and any empty or whitespace value
        /// makes BusinessAddress try to build it again. A license with no address parts therefore
        /// causes a rebuild attempt on every access.
        /// </summary>
        private static string m_BusinessAddress = string.Empty;
        /// <summary>
        /// Joins the license's Address, City and StateOrProvince with ", ", skipping blank parts,
        /// and keeps the first non-empty result in m_BusinessAddress. Example: Address "A", City
        /// blank, StateOrProvince "C" gives "A, C"; all three filled ("A", "B", "C") gives "A, B,
        /// C".
        /// </summary>
        private static string BusinessAddress
        {
            get
            {
                // Once the cache holds text it is returned unchanged, so later changes to the
                // license fields do not appear on invoices built later in the same process.
                if (string.IsNullOrWhiteSpace(m_BusinessAddress))
                {
                    // Address comes first and, when present, seeds the cache; when it is blank the
                    // next non-blank part seeds it instead.
                    if (!string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Address)) m_BusinessAddress = CLicenseInfo.INSTANCE.Address;
                    // Each later part checks whether the cache is still blank, so no leading ", "
                    // appears when earlier parts are missing; for example, City "B" alone yields
                    // "B", not ", B".
                    if (!string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.City))
                    {
                        if (string.IsNullOrWhiteSpace(m_BusinessAddress)) m_BusinessAddress = CLicenseInfo.INSTANCE.City;
                        else m_BusinessAddress += ", " + CLicenseInfo.INSTANCE.City;
                    }
                    // StateOrProvince follows the same rule and, when present, always ends up last
                    // in the joined text.
                    if (!string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.StateOrProvince))
                    {
                        if (string.IsNullOrWhiteSpace(m_BusinessAddress)) m_BusinessAddress = CLicenseInfo.INSTANCE.StateOrProvince;
                        else m_BusinessAddress += ", " + CLicenseInfo.INSTANCE.StateOrProvince;
                    }
                }
                // Can still be empty when all three license fields are blank, in which case the
                // invoice header shows an empty address row.
                return m_BusinessAddress;
            }
        }
        #endregion

        #region Public methods ...
        /// <summary>
        /// Emails the invoice for a sale order to each address in _EmailAddress. It returns without
        /// error when the license is invalid, invoice email is off, no recipients are given, or
        /// neither MailFrom nor MailServerUser is set. _SaleOrder, its SoldItems and its
        /// ModifiedDate must be non-null, because they are dereferenced without checks. Exceptions
        /// raised while building the message or from SmtpClient.Send are not caught here and reach
        /// the caller.
        /// </summary>
        public static void EmailInvoice(VMSaleOrder _SaleOrder, string[] _EmailAddress)
        {
            // The license check comes before the settings checks, so an unlicensed installation
            // never reads the mail settings or builds any markup.
            if (!CLicenseInfo.INSTANCE.IsValid) return;

            //…First check if the ‘EmailInvoice’ setting is “Y”. If it’s “Y”, then proceed. If it’s “N”, then exit subroutine
            if (!CRuntimeSettings.EmailInvoice) return;

            //..if no to addresses in ‘Send’ then also exit
            if (_EmailAddress == null || _EmailAddress.Length == 0) return;

            // At least one of MailFrom and MailServerUser is needed, because the From address
            // below is taken from whichever one is non-blank; with both blank there is no sender
            // to use.
            if (string.IsNullOrWhiteSpace(CRuntimeSettings.MailFrom) && string.IsNullOrWhiteSpace(CRuntimeSettings.MailServerUser))
            {
                return;
            }

            // The whole document is built up here one fragment at a time; each AppendLine adds a
            // newline after its fragment, which only affects whitespace in the resulting HTML.
            StringBuilder htmlEmail = new StringBuilder();
            htmlEmail.AppendLine("<!DOCTYPE html>");
            // The document is marked lang "en" and dir "ltr" whatever CLocale.RightToLeft says;
            // only the totals labels change with text direction.
            htmlEmail.AppendLine("<html lang=\"en\" dir=\"ltr\">");
            // The page title uses the localized INVOICE text, the same lookup that later prefixes
            // the mail subject.
            htmlEmail.AppendLine("<title>" + CLocale.GetTextByName(@"INVOICE", "Invoice") + "</title>");
            htmlEmail.AppendLine("<body style=\"margin:0;padding:0;\">");
            // The layout is built from nested tables with inline styles: an outer full-width table
            // centres a 700px inner table that holds each section of the invoice.
            htmlEmail.AppendLine("<table border=\"0\" style=\"margin:0;padding:0;border-collapse:collapse;border:1px solid #ffffff;background-color:#ffffff;width:100%;\">");
            htmlEmail.AppendLine("<tr>");
            htmlEmail.AppendLine("<td align=\"center\">");
            htmlEmail.AppendLine("<table border=\"0\" style=\"margin:0;padding:0;border-collapse:collapse;border:1px solid #e0e0e0;background-color:#fcfcfc;width:700px;\">");
            // Banner row with a gradient background and the linked vendor logo; its content is
            // fixed and does not depend on the order.
            htmlEmail.AppendLine("<tr style=\"height: 54px; border-color: #333333; background-color: #03a9f4;background-image: radial-gradient(circle farthest-side at center bottom,#29B6F6,#0277BD 125%);\">");
            htmlEmail.AppendLine("<td>");
            htmlEmail.AppendLine("<a href=\"https://www.vendor.example\" style=\"border: none;\">");
            htmlEmail.AppendLine("&nbsp;<img style=\"margin: 10px 0px 10px 0px;\" src=\"https://www.vendor.example/images/logo_small.png\" alt=\"Logo\">");
            htmlEmail.AppendLine("</a>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("</tr>");
            htmlEmail.AppendLine("<tr>");
            htmlEmail.AppendLine("<td style=\"font:18px arial, sans-serif;line-height:16px;text-align:center;\">");
            htmlEmail.AppendLine("<b style=\"font-size:18px;\">");
            // The business name, and the address row below it, come from license data rather than
            // from the order, so every invoice from one installation shows the same header.
            htmlEmail.AppendLine(CLicenseInfo.INSTANCE.BusinessName);
            htmlEmail.AppendLine("</b>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("</tr>");
            htmlEmail.AppendLine("<tr>");
            htmlEmail.AppendLine("<td style=\"font:14px arial, sans-serif;line-height:16px;text-align:center;\">");
            htmlEmail.AppendLine("<label style=\"font-size:14px;\">");
            htmlEmail.AppendLine(BusinessAddress);
            htmlEmail.AppendLine("</label>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("</tr>");
            htmlEmail.AppendLine("<tr>");
            htmlEmail.AppendLine("<td>");
            // Starts the item table with a header row of four columns sized 40/20/20/20 percent.
            // The item rows repeat those widths so the columns line up.
            htmlEmail.AppendLine("<table border=\"0\" style=\"margin:0;padding:0;border-collapse:collapse;background-color:#fcfcfc;width:100%;\">");
            htmlEmail.AppendLine("<tr style=\"background-color:#f5f5f5;\">");
            htmlEmail.AppendLine("<td style=\"width:40%;font:12px arial, sans-serif;line-height:20px;border:1px solid #b6b6b4;padding-left:3px;\">");
            htmlEmail.AppendLine("<label style=\"font-size:12px;\">");
            // Column headers are looked up by name in CLocale, with the English text passed as the
            // second argument.
            htmlEmail.AppendLine("<b>" + CLocale.GetTextByName("hdrItemName", "Item Name") + "</b>");
            htmlEmail.AppendLine("</label>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("<td style=\"width:20%;font:12px arial, sans-serif;line-height:20px;text-align:right;border:1px solid #b6b6b4;padding-right:3px;\">");
            htmlEmail.AppendLine("<label style=\"font-size:12px;\">");
            htmlEmail.AppendLine("<b>" + CLocale.GetTextByName("hdrPrice", "Price") + "</b>");
            htmlEmail.AppendLine("</label>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("<td style=\"width:20%;font:12px arial, sans-serif;line-height:20px;text-align:right;border:1px solid #b6b6b4;padding-right:3px;\">");
            htmlEmail.AppendLine("<label style=\"font-size:12px;\">");
            htmlEmail.AppendLine("<b>" + CLocale.GetTextByName("hdrQty", "Qty") + "</b>");
            htmlEmail.AppendLine("</label>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("<td style=\"width:20%;font:12px arial, sans-serif;line-height:20px;text-align:right;border:1px solid #b6b6b4;padding-right:3px;\">");
            htmlEmail.AppendLine("<label style=\"font-size:12px;\">");
            htmlEmail.AppendLine("<b>" + CLocale.GetTextByName("hdrItmTot", "Total") + "</b>");
            htmlEmail.AppendLine("</label>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("</tr>");

            // Count is read once before the loop and drives both the row loop and the last-item
            // test for separators, so SoldItems must not be null. With zero items the table holds
            // only its header row.
            int aCount = _SaleOrder.SoldItems.Count;
            VMSaleOrderItemSold aOrderItem = null;
            for (int i = 0; i < aCount; i++)
            {
                aOrderItem = _SaleOrder.SoldItems[i];
                htmlEmail.AppendLine("<tr>");
                htmlEmail.AppendLine("<td style=\"width:40%;font:11px arial, sans-serif;line-height:20px;padding-left:3px;\">");
                htmlEmail.AppendLine("<label style=\"font-size:11px;\">");
                htmlEmail.AppendLine(aOrderItem.ItemName);
                htmlEmail.AppendLine("</label>");
                htmlEmail.AppendLine("</td>");
                htmlEmail.AppendLine("<td style=\"width:20%;font:11px arial, sans-serif;line-height:20px;text-align:right;padding-right:3px;\">");
                htmlEmail.AppendLine("<label style=\"font-size:11px;\">");
                // Price and line total are formatted with CLocale.DigitsAfterDecimalInAmount,
                // while quantity uses DigitsAfterDecimalInQuantity, so amounts and quantities can
                // show different numbers of decimals.
                htmlEmail.AppendLine(CFormatHelper.FormatNumber(aOrderItem.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount));
                htmlEmail.AppendLine("</label>");
                htmlEmail.AppendLine("</td>");
                htmlEmail.AppendLine("<td style=\"width:20%;font:11px arial, sans-serif;line-height:20px;text-align:right;padding-right:3px;\">");
                htmlEmail.AppendLine("<label style=\"font-size:11px;\">");
                htmlEmail.AppendLine(CFormatHelper.FormatNumber(aOrderItem.QuantitySold, CLocale.DigitsAfterDecimalInQuantity));
                htmlEmail.AppendLine("</label>");
                htmlEmail.AppendLine("</td>");
                htmlEmail.AppendLine("<td style=\"width:20%;font:11px arial, sans-serif;line-height:20px;text-align:right;padding-right:3px;\">");
                htmlEmail.AppendLine("<label style=\"font-size:11px;\">");
                htmlEmail.AppendLine(CFormatHelper.FormatNumber(aOrderItem.ItemTotal, CLocale.DigitsAfterDecimalInAmount));
                htmlEmail.AppendLine("</label>");
                htmlEmail.AppendLine("</td>");
                htmlEmail.AppendLine("</tr>");
                // A light separator row goes only between items, because the test i < aCount - 1
                // fails on the last one. Three items therefore produce the rows item, separator,
                // item, separator, item.
                if (i < aCount - 1)
                {
                    htmlEmail.AppendLine("<tr style=\"height;5px;\">");
                    htmlEmail.AppendLine("<td colspan=\"4\" style=\"text-align=center;\">");
                    htmlEmail.AppendLine("<hr style=\"display:block;unicode-bidi:isolate;margin-block-start:0.5em;margin-block-end:0.5em;margin-inline-start:auto;margin-inline-end:auto;overflow:hidden;border-style:inset;border-width:1px;border-top:1px solid #ededed;width:95%;\">");
                    htmlEmail.AppendLine("</td>");
                    htmlEmail.AppendLine("</tr>");
                }
            }
            // Closes the item table; the following row holds a full-width dark rule that separates
            // the items from the totals.
            htmlEmail.AppendLine("</table>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("</tr>");
            htmlEmail.AppendLine("<tr>");
            htmlEmail.AppendLine("<td>");
            htmlEmail.AppendLine("<hr style=\"display:block;unicode-bidi:isolate;margin-block-start:0.5em;margin-block-end:0.5em;margin-inline-start:auto;margin-inline-end:auto;overflow:hidden;border-style:inset;border-width:1px;border-top:1px solid #000000;width:100%;\">");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("</tr>");
            htmlEmail.AppendLine("<tr>");
            htmlEmail.AppendLine("<td>");
            // In the totals table, label cells take 80 percent and are right-aligned, and value
            // cells take the remaining 20 percent, so amounts sit under the item Total column.
            htmlEmail.AppendLine("<table border=\"0\" style=\"margin:0;padding:0;border-collapse:collapse;background-color:#fcfcfc;width:100%;\">");

            // Sub Total, Discount and Tax rows appear only when the discount or the tax is
            // positive and the subtotal is positive; otherwise only Total is shown. Example:
            // subtotal 100, discount 10 and tax 0 give a Sub Total row of 100 and a Discount row
            // of 10, no Tax row, then Total.
            if (_SaleOrder.GrandDiscountAmount > decimal.Zero || _SaleOrder.GrandTaxAmount > decimal.Zero)
            {
                // A zero or negative GrandSubTotal suppresses the whole breakdown, including
                // Discount and Tax, even when those amounts are positive.
                if (_SaleOrder.GrandSubTotal > decimal.Zero)
                {
                    htmlEmail.AppendLine("<tr>");
                    htmlEmail.AppendLine("<td style=\"width:80%;font:14px arial, sans-serif;line-height:20px;text-align:right;\">");
                    htmlEmail.AppendLine("<label style=\"font-size:14px;font-weight:bold;\">");
                    htmlEmail.AppendLine(GetFormattedLabel(CLocale.GetTextByName(@"SUB_TOTAL", "Sub Total"), CLocale.RightToLeft));
                    htmlEmail.AppendLine("</label>");
                    htmlEmail.AppendLine("</td>");
                    htmlEmail.AppendLine("<td style=\"width:20%;font:14px arial, sans-serif;line-height:20px;text-align:right;padding-right:3px;\">");
                    htmlEmail.AppendLine("<label style=\"font-size:14px;font-weight:bold;\">");
                    htmlEmail.AppendLine(CFormatHelper.FormatNumber(_SaleOrder.GrandSubTotal, CLocale.DigitsAfterDecimalInAmount));
                    htmlEmail.AppendLine("</label>");
                    htmlEmail.AppendLine("</td>");
                    htmlEmail.AppendLine("</tr>");

                    // Inside the breakdown, Discount and Tax are each shown only if positive; the
                    // outer test guarantees at least one of them appears once this point is
                    // reached.
                    if (_SaleOrder.GrandDiscountAmount > decimal.Zero)
                    {
                        htmlEmail.AppendLine("<tr>");
                        htmlEmail.AppendLine("<td style=\"width:80%;font:14px arial, sans-serif;line-height:20px;text-align:right;\">");
                        htmlEmail.AppendLine("<label style=\"font-size:14px;font-weight:bold;\">");
                        htmlEmail.AppendLine(GetFormattedLabel(CLocale.GetTextByName(@"DISCOUNT", "Discount"), CLocale.RightToLeft));
                        htmlEmail.AppendLine("</label>");
                        htmlEmail.AppendLine("</td>");
                        htmlEmail.AppendLine("<td style=\"width:20%;font:14px arial, sans-serif;line-height:20px;text-align:right;padding-right:3px;\">");
                        htmlEmail.AppendLine("<label style=\"font-size:14px;font-weight:bold;\">");
                        htmlEmail.AppendLine(CFormatHelper.FormatNumber(_SaleOrder.GrandDiscountAmount, CLocale.DigitsAfterDecimalInAmount));
                        htmlEmail.AppendLine("</label>");
                        htmlEmail.AppendLine("</td>");
                        htmlEmail.AppendLine("</tr>");
                    }

                    if (_SaleOrder.GrandTaxAmount > decimal.Zero)
                    {
                        htmlEmail.AppendLine("<tr>");
                        htmlEmail.AppendLine("<td style=\"width:80%;font:14px arial, sans-serif;line-height:20px;text-align:right;\">");
                        htmlEmail.AppendLine("<label style=\"font-size:14px;font-weight:bold;\">");
                        htmlEmail.AppendLine(GetFormattedLabel(CLocale.GetTextByName(@"TAX", "Tax"), CLocale.RightToLeft));
                        htmlEmail.AppendLine("</label>");
                        htmlEmail.AppendLine("</td>");
                        htmlEmail.AppendLine("<td style=\"width:20%;font:14px arial, sans-serif;line-height:20px;text-align:right;padding-right:3px;\">");
                        htmlEmail.AppendLine("<label style=\"font-size:14px;font-weight:bold;\">");
                        htmlEmail.AppendLine(CFormatHelper.FormatNumber(_SaleOrder.GrandTaxAmount, CLocale.DigitsAfterDecimalInAmount));
                        htmlEmail.AppendLine("</label>");
                        htmlEmail.AppendLine("</td>");
                        htmlEmail.AppendLine("</tr>");
                    }
                }
            }
            // The Total row is unconditional. It appears even when GrandTotal is zero, and it is
            // the only totals row when there is no breakdown and no paid or unpaid amount.
            htmlEmail.AppendLine("<tr>");
            htmlEmail.AppendLine("<td style=\"width:80%;font:14px arial, sans-serif;line-height:20px;text-align:right;\">");
            htmlEmail.AppendLine("<label style=\"font-size:14px;font-weight:bold;\">");
            htmlEmail.AppendLine(GetFormattedLabel(CLocale.GetTextByName(@"TOTAL", "Total"), CLocale.RightToLeft));
            htmlEmail.AppendLine("</label>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("<td style=\"width:20%;font:14px arial, sans-serif;line-height:20px;text-align:right;padding-right:3px;\">");
            htmlEmail.AppendLine("<label style=\"font-size:14px;font-weight:bold;\">");
            htmlEmail.AppendLine(CFormatHelper.FormatNumber(_SaleOrder.GrandTotal, CLocale.DigitsAfterDecimalInAmount));
            htmlEmail.AppendLine("</label>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("</tr>");

            // Paid and Unpaid rows are independent of each other and of the breakdown. Each is
            // shown only when its amount is above zero, so an order whose UnpaidUnsettled is zero
            // gets no Unpaid row.
            if (_SaleOrder.PaidSettled > decimal.Zero)
            {
                htmlEmail.AppendLine("<tr>");
                htmlEmail.AppendLine("<td style=\"width:80%;font:14px arial, sans-serif;line-height:20px;text-align:right;\">");
                htmlEmail.AppendLine("<label style=\"font-size:14px;font-weight:bold;\">");
                htmlEmail.AppendLine(GetFormattedLabel(CLocale.GetTextByName(@"PAID", "Paid"), CLocale.RightToLeft));
                htmlEmail.AppendLine("</label>");
                htmlEmail.AppendLine("</td>");
                htmlEmail.AppendLine("<td style=\"width:20%;font:14px arial, sans-serif;line-height:20px;text-align:right;padding-right:3px;\">");
                htmlEmail.AppendLine("<label style=\"font-size:14px;font-weight:bold;\">");
                htmlEmail.AppendLine(CFormatHelper.FormatNumber(_SaleOrder.PaidSettled, CLocale.DigitsAfterDecimalInAmount));
                htmlEmail.AppendLine("</label>");
                htmlEmail.AppendLine("</td>");
                htmlEmail.AppendLine("</tr>");
            }

            if (_SaleOrder.UnpaidUnsettled > decimal.Zero)
            {
                htmlEmail.AppendLine("<tr>");
                htmlEmail.AppendLine("<td style=\"width:80%;font:14px arial, sans-serif;line-height:20px;text-align:right;\">");
                htmlEmail.AppendLine("<label style=\"font-size:14px;font-weight:bold;\">");
                htmlEmail.AppendLine(GetFormattedLabel(CLocale.GetTextByName(@"UNPAID", "Unpaid"), CLocale.RightToLeft));
                htmlEmail.AppendLine("</label>");
                htmlEmail.AppendLine("</td>");
                htmlEmail.AppendLine("<td style=\"width:20%;font:14px arial, sans-serif;line-height:20px;text-align:right;padding-right:3px;\">");
                htmlEmail.AppendLine("<label style=\"font-size:14px;font-weight:bold;\">");
                htmlEmail.AppendLine(CFormatHelper.FormatNumber(_SaleOrder.UnpaidUnsettled, CLocale.DigitsAfterDecimalInAmount));
                htmlEmail.AppendLine("</label>");
                htmlEmail.AppendLine("</td>");
                htmlEmail.AppendLine("</tr>");
            }

            htmlEmail.AppendLine("</table>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("</tr>");
            htmlEmail.AppendLine("<tr>");
            htmlEmail.AppendLine("<td>");
            htmlEmail.AppendLine("<hr style=\"display:block;unicode-bidi:isolate;margin-block-start:0.5em;margin-block-end:0.5em;margin-inline-start:auto;margin-inline-end:auto;overflow:hidden;border-style:inset;border-width:1px;border-top:1px solid #000000;width:100%;\">");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("</tr>");
            htmlEmail.AppendLine("<tr>");
            htmlEmail.AppendLine("<td>");
            // Footer table: the date row, the invoice number row, optional greeting and terms
            // rows, and the fixed powered-by row.
            htmlEmail.AppendLine("<table border=\"0\" style=\"margin:0;padding:0;border-collapse:collapse;background-color:#fcfcfc;width:100%;\">");
            htmlEmail.AppendLine("<tr>");
            htmlEmail.AppendLine("<td style=\"font:14px arial, sans-serif;line-height:16px;text-align:left;\">");
            htmlEmail.AppendLine("<label style=\"font-size:14px;\">");
            // ModifiedDate is nullable and is read through .Value, which throws
            // InvalidOperationException when it has no value, so the order must carry a
            // modification time. It is printed with CLocale.DateTimeFormat.
            htmlEmail.AppendLine(CFormatHelper.FormDateTime(_SaleOrder.ModifiedDate.Value, CLocale.DateTimeFormat));
            htmlEmail.AppendLine("</label>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("</tr>");
            htmlEmail.AppendLine("<tr>");
            htmlEmail.AppendLine("<td style=\"font:16px arial, sans-serif;line-height:20px;text-align:center;\">");
            htmlEmail.AppendLine("<label style=\"font-size:16px;\">");
            // The same invoice number is appended to the mail subject further down.
            htmlEmail.AppendLine(_SaleOrder.InvoiceNumber);
            htmlEmail.AppendLine("</label>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("</tr>");

            // Greetings and terms come from CClientGlobal rather than from the order, and each row
            // is added only when its text is not blank. The two rows differ only in their border
            // and background colours.
            if (!string.IsNullOrWhiteSpace(CClientGlobal.SALE_ORDER_GREETINGS))
            {
                htmlEmail.AppendLine("<tr style=\"height:50px;border-top:1px solid #e0e0e0;\"> ");
                htmlEmail.AppendLine("<td style=\"font:11px arial, sans-serif;line-height:14px;text-align:center;background-color:#f5f5f5;\">");
                htmlEmail.AppendLine("<label style=\"font-size:11px;\">");
                htmlEmail.AppendLine(CClientGlobal.SALE_ORDER_GREETINGS);
                htmlEmail.AppendLine("</label>");
                htmlEmail.AppendLine("</td>");
                htmlEmail.AppendLine("</tr>");
            }
            if (!string.IsNullOrWhiteSpace(CClientGlobal.SALE_ORDER_TERMS_AND_CONDITIONS))
            {
                htmlEmail.AppendLine("<tr style=\"height:50px;border-top:1px solid #000000;\">");
                htmlEmail.AppendLine("<td style=\"font:11px arial, sans-serif;line-height:14px;text-align:center;background-color:#dcdcdc;\">");
                htmlEmail.AppendLine("<label style=\"font-size:11px;\">");
                htmlEmail.AppendLine(CClientGlobal.SALE_ORDER_TERMS_AND_CONDITIONS);
                htmlEmail.AppendLine("</label>");
                htmlEmail.AppendLine("</td>");
                htmlEmail.AppendLine("</tr>");
            }
            // Fixed footer row with the vendor link, present on every invoice as the last row of
            // the footer table.
            htmlEmail.AppendLine("<tr style=\"height:25px;\">");
            htmlEmail.AppendLine("<td style=\"font:14px arial, sans-serif;line-height:16px;text-align:center;background-color:#b6b6b4;\">");
            htmlEmail.AppendLine("<label style=\"font-size:14px;\">");
            htmlEmail.AppendLine("<b>Powered By : </b>");
            htmlEmail.AppendLine("<a href=\"https://www.vendor.example\" style=\"border: none;\">www.vendor.example</a>");
            htmlEmail.AppendLine("</label>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("</tr>");
            htmlEmail.AppendLine("</table>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("</tr>");
            htmlEmail.AppendLine("</table>");
            htmlEmail.AppendLine("</table>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("</tr>");
            htmlEmail.AppendLine("</table>");
            htmlEmail.AppendLine("</body>");
            htmlEmail.AppendLine("</html>");

            // MailMessage and SmtpClient are both IDisposable, and the using blocks release them
            // whether sending succeeds or throws.
            using (MailMessage mail = new MailMessage())
            {
                mail.IsBodyHtml = true;
                // The subject is the localized INVOICE text, then " : ", then the invoice number;
                // for example, "Invoice : " followed by the number when the lookup returns
                // "Invoice".
                mail.Subject = CLocale.GetTextByName(@"INVOICE", "Invoice") + " : " + _SaleOrder.InvoiceNumber;
                mail.Body = htmlEmail.ToString();
                // The sender address is MailServerUser, or MailFrom when MailServerUser is blank.
                // MailFrom supplies the display name, and MailServerUser is used when MailFrom is
                // blank.
                mail.From = new MailAddress((!string.IsNullOrWhiteSpace(CRuntimeSettings.MailServerUser)) ? CRuntimeSettings.MailServerUser : CRuntimeSettings.MailFrom, (!string.IsNullOrWhiteSpace(CRuntimeSettings.MailFrom)) ? CRuntimeSettings.MailFrom : CRuntimeSettings.MailServerUser);
                // Each entry becomes a separate To recipient. MailAddress throws on an entry it
                // cannot parse, which ends the method before anything is sent.
                foreach (string item in _EmailAddress)
                {
                    mail.To.Add(new MailAddress(item));
                }
                // Host, port and SSL all come from CRuntimeSettings; Network delivery hands the
                // message straight to that server rather than writing it to a pickup directory.
                using (SmtpClient smtp = new SmtpClient())
                {
                    smtp.Host = CRuntimeSettings.MailServer;
                    smtp.Port = CRuntimeSettings.MailServerPort;
                    smtp.EnableSsl = CRuntimeSettings.MailServerUseSSL;
                    smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                    // Credentials follow three cases. With both user and password set, the
                    // password goes through UnProtectInfo first. With a user but no password, the
                    // user name is sent with an empty password. With no user at all, the default
                    // credentials of the running process are used.
                    if (!string.IsNullOrWhiteSpace(CRuntimeSettings.MailServerUser) && !string.IsNullOrWhiteSpace(CRuntimeSettings.MailServerPwd))
                    {
                        // UseDefaultCredentials is assigned before Credentials, because changing
                        // UseDefaultCredentials replaces whatever Credentials currently holds.
                        smtp.UseDefaultCredentials = false;
                        // MailServerPwd is not passed directly; NetworkCredential receives the
                        // result of CClientContext.Current.LinkedPOS.UnProtectInfo applied to it.
                        smtp.Credentials = new NetworkCredential(CRuntimeSettings.MailServerUser, CClientContext.Current.LinkedPOS.UnProtectInfo(CRuntimeSettings.MailServerPwd));
                    }
                    else if (!string.IsNullOrWhiteSpace(CRuntimeSettings.MailServerUser) && string.IsNullOrWhiteSpace(CRuntimeSettings.MailServerPwd))
                    {
                        smtp.UseDefaultCredentials = false;
                        smtp.Credentials = new NetworkCredential(CRuntimeSettings.MailServerUser, string.Empty);
                    }
                    else smtp.UseDefaultCredentials = true;
                    // Send is synchronous and blocks until the server accepts or rejects the
                    // message; any failure propagates out of this overload.
                    smtp.Send(mail);
                }
            }
            // The builder is emptied and released after sending; these lines are not reached if
            // anything above throws.
            htmlEmail.Clear();
            htmlEmail.Length = 0;
            htmlEmail = null;
        }

        /// <summary>
        /// Restaurant-order variant of the sale-order method: it has the same guards, header,
        /// totals and footer, plus an indented row for each modifier under its item. A failure
        /// inside SmtpClient.Send is caught and logged here instead of thrown. Earlier errors, such
        /// as an unparsable recipient or a missing ModifiedDate, still reach the caller.
        /// </summary>
        public static void EmailInvoice(VMRestuOrder _RestuOrder, string[] _EmailAddress)
        {
            if (!CLicenseInfo.INSTANCE.IsValid) return;

            //…First check if the ‘EmailInvoice’ setting is “Y”. If it’s “Y”, then proceed. If it’s “N”, then exit subroutine
            if (!CRuntimeSettings.EmailInvoice) return;

            //..if no to addresses in ‘Send’ then also exit
            if (_EmailAddress == null || _EmailAddress.Length == 0) return;

            // Same sender rule as the sale-order overload: either MailFrom or MailServerUser must
            // be set, since the From address is built from them.
            if (string.IsNullOrWhiteSpace(CRuntimeSettings.MailFrom) && string.IsNullOrWhiteSpace(CRuntimeSettings.MailServerUser))
            {
                return;
            }

            StringBuilder htmlEmail = new StringBuilder();
            htmlEmail.AppendLine("<!DOCTYPE html>");
            htmlEmail.AppendLine("<html lang=\"en\" dir=\"ltr\">");
            htmlEmail.AppendLine("<title>" + CLocale.GetTextByName(@"INVOICE", "Invoice") + "</title>");
            htmlEmail.AppendLine("<body style=\"margin:0;padding:0;\">");
            htmlEmail.AppendLine("<table border=\"0\" style=\"margin:0;padding:0;border-collapse:collapse;border:1px solid #ffffff;background-color:#ffffff;width:100%;\">");
            htmlEmail.AppendLine("<tr>");
            htmlEmail.AppendLine("<td align=\"center\">");
            htmlEmail.AppendLine("<table border=\"0\" style=\"margin:0;padding:0;border-collapse:collapse;border:1px solid #e0e0e0;background-color:#fcfcfc;width:700px;\">");
            htmlEmail.AppendLine("<tr style=\"height: 54px; border-color: #333333; background-color: #03a9f4;background-image: radial-gradient(circle farthest-side at center bottom,#29B6F6,#0277BD 125%);\">");
            htmlEmail.AppendLine("<td>");
            htmlEmail.AppendLine("<a href=\"https://www.vendor.example\" style=\"border: none;\">");
            htmlEmail.AppendLine("&nbsp;<img style=\"margin: 10px 0px 10px 0px;\" src=\"https://www.vendor.example/images/logo_small.png\" alt=\"Logo\">");
            htmlEmail.AppendLine("</a>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("</tr>");
            htmlEmail.AppendLine("<tr>");
            htmlEmail.AppendLine("<td style=\"font:18px arial, sans-serif;line-height:16px;text-align:center;\">");
            htmlEmail.AppendLine("<b style=\"font-size:18px;\">");
            htmlEmail.AppendLine(CLicenseInfo.INSTANCE.BusinessName);
            htmlEmail.AppendLine("</b>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("</tr>");
            htmlEmail.AppendLine("<tr>");
            htmlEmail.AppendLine("<td style=\"font:14px arial, sans-serif;line-height:16px;text-align:center;\">");
            htmlEmail.AppendLine("<label style=\"font-size:14px;\">");
            htmlEmail.AppendLine(BusinessAddress);
            htmlEmail.AppendLine("</label>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("</tr>");
            htmlEmail.AppendLine("<tr>");
            htmlEmail.AppendLine("<td>");
            htmlEmail.AppendLine("<table border=\"0\" style=\"margin:0;padding:0;border-collapse:collapse;background-color:#fcfcfc;width:100%;\">");
            htmlEmail.AppendLine("<tr style=\"background-color:#f5f5f5;\">");
            htmlEmail.AppendLine("<td style=\"width:40%;font:12px arial, sans-serif;line-height:20px;border:1px solid #b6b6b4;padding-left:3px;\">");
            htmlEmail.AppendLine("<label style=\"font-size:12px;\">");
            htmlEmail.AppendLine("<b>" + CLocale.GetTextByName("hdrItemName", "Item Name") + "</b>");
            htmlEmail.AppendLine("</label>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("<td style=\"width:20%;font:12px arial, sans-serif;line-height:20px;text-align:right;border:1px solid #b6b6b4;padding-right:3px;\">");
            htmlEmail.AppendLine("<label style=\"font-size:12px;\">");
            htmlEmail.AppendLine("<b>" + CLocale.GetTextByName("hdrPrice", "Price") + "</b>");
            htmlEmail.AppendLine("</label>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("<td style=\"width:20%;font:12px arial, sans-serif;line-height:20px;text-align:right;border:1px solid #b6b6b4;padding-right:3px;\">");
            htmlEmail.AppendLine("<label style=\"font-size:12px;\">");
            htmlEmail.AppendLine("<b>" + CLocale.GetTextByName("hdrQty", "Qty") + "</b>");
            htmlEmail.AppendLine("</label>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("<td style=\"width:20%;font:12px arial, sans-serif;line-height:20px;text-align:right;border:1px solid #b6b6b4;padding-right:3px;\">");
            htmlEmail.AppendLine("<label style=\"font-size:12px;\">");
            htmlEmail.AppendLine("<b>" + CLocale.GetTextByName("hdrItmTot", "Total") + "</b>");
            htmlEmail.AppendLine("</label>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("</tr>");

            // Items and their modifiers are written in one loop; aOrderItem and aModifierItem are
            // reused across iterations and reassigned before each use.
            int aCount = _RestuOrder.SoldItems.Count;
            VMRestuOrderItemSold aOrderItem = null;
            VMRestuOrderItemModifierSold aModifierItem = null;
            for (int i = 0; i < aCount; i++)
            {
                aOrderItem = _RestuOrder.SoldItems[i];
                htmlEmail.AppendLine("<tr>");
                htmlEmail.AppendLine("<td style=\"width:40%;font:11px arial, sans-serif;line-height:20px;padding-left:3px;\">");
                htmlEmail.AppendLine("<label style=\"font-size:11px;\">");
                htmlEmail.AppendLine(aOrderItem.ItemName);
                htmlEmail.AppendLine("</label>");
                htmlEmail.AppendLine("</td>");
                htmlEmail.AppendLine("<td style=\"width:20%;font:11px arial, sans-serif;line-height:20px;text-align:right;padding-right:3px;\">");
                htmlEmail.AppendLine("<label style=\"font-size:11px;\">");
                htmlEmail.AppendLine(CFormatHelper.FormatNumber(aOrderItem.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount));
                htmlEmail.AppendLine("</label>");
                htmlEmail.AppendLine("</td>");
                htmlEmail.AppendLine("<td style=\"width:20%;font:11px arial, sans-serif;line-height:20px;text-align:right;padding-right:3px;\">");
                htmlEmail.AppendLine("<label style=\"font-size:11px;\">");
                htmlEmail.AppendLine(CFormatHelper.FormatNumber(aOrderItem.QuantitySold, CLocale.DigitsAfterDecimalInQuantity));
                htmlEmail.AppendLine("</label>");
                htmlEmail.AppendLine("</td>");
                htmlEmail.AppendLine("<td style=\"width:20%;font:11px arial, sans-serif;line-height:20px;text-align:right;padding-right:3px;\">");
                htmlEmail.AppendLine("<label style=\"font-size:11px;\">");
                htmlEmail.AppendLine(CFormatHelper.FormatNumber(aOrderItem.ItemTotal, CLocale.DigitsAfterDecimalInAmount));
                htmlEmail.AppendLine("</label>");
                htmlEmail.AppendLine("</td>");
                htmlEmail.AppendLine("</tr>");
                // The null-conditional Count comparison treats a null ItemModifiers list like an
                // empty one: null?.Count yields null, and null > 0 is false, so no modifier rows
                // are written.
                if (aOrderItem.ItemModifiers?.Count > 0)
                {
                    // Modifier rows come right after their parent item row and before any
                    // separator, so separators still fall only between whole items.
                    for (int t = 0; t < aOrderItem.ItemModifiers.Count; t++)
                    {
                        aModifierItem = aOrderItem.ItemModifiers[t];
                        htmlEmail.AppendLine("<tr>");
                        htmlEmail.AppendLine("<td style=\"width:40%;font:11px arial, sans-serif;line-height:20px;padding-left:3px;\">");
                        htmlEmail.AppendLine("<label style=\"font-size:11px;\">");
                        // Five non-breaking spaces indent the modifier name so it reads as
                        // belonging to the item row above.
                        htmlEmail.AppendLine("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" + aModifierItem.ItemName);
                        htmlEmail.AppendLine("</label>");
                        htmlEmail.AppendLine("</td>");
                        htmlEmail.AppendLine("<td style=\"width:20%;font:11px arial, sans-serif;line-height:20px;text-align:right;padding-right:3px;\">");
                        htmlEmail.AppendLine("<label style=\"font-size:11px;\">");
                        htmlEmail.AppendLine(CFormatHelper.FormatNumber(aModifierItem.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount));
                        htmlEmail.AppendLine("</label>");
                        htmlEmail.AppendLine("</td>");
                        htmlEmail.AppendLine("<td style=\"width:20%;font:11px arial, sans-serif;line-height:20px;text-align:right;padding-right:3px;\">");
                        htmlEmail.AppendLine("<label style=\"font-size:11px;\">");
                        htmlEmail.AppendLine(CFormatHelper.FormatNumber(aModifierItem.QuantitySold, CLocale.DigitsAfterDecimalInQuantity));
                        htmlEmail.AppendLine("</label>");
                        htmlEmail.AppendLine("</td>");
                        htmlEmail.AppendLine("<td style=\"width:20%;font:11px arial, sans-serif;line-height:20px;text-align:right;padding-right:3px;\">");
                        htmlEmail.AppendLine("<label style=\"font-size:11px;\">");
                        // A modifier's total is printed only when positive; otherwise the cell
                        // holds a non-breaking space and shows no amount. Price and quantity are
                        // printed either way.
                        if (aModifierItem.ItemTotal > decimal.Zero) htmlEmail.AppendLine(CFormatHelper.FormatNumber(aModifierItem.ItemTotal, CLocale.DigitsAfterDecimalInAmount));
                        else htmlEmail.AppendLine("&nbsp;");
                        htmlEmail.AppendLine("</label>");
                        htmlEmail.AppendLine("</td>");
                        htmlEmail.AppendLine("</tr>");
                    }
                }

                // Separator logic matches the sale-order loop: one separator between consecutive
                // items and none after the last, counted by items rather than by modifier rows.
                if (i < aCount - 1)
                {
                    htmlEmail.AppendLine("<tr style=\"height;5px;\">");
                    htmlEmail.AppendLine("<td colspan=\"4\" style=\"text-align=center;\">");
                    htmlEmail.AppendLine("<hr style=\"display:block;unicode-bidi:isolate;margin-block-start:0.5em;margin-block-end:0.5em;margin-inline-start:auto;margin-inline-end:auto;overflow:hidden;border-style:inset;border-width:1px;border-top:1px solid #ededed;width:95%;\">");
                    htmlEmail.AppendLine("</td>");
                    htmlEmail.AppendLine("</tr>");
                }
            }
            htmlEmail.AppendLine("</table>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("</tr>");
            htmlEmail.AppendLine("<tr>");
            htmlEmail.AppendLine("<td>");
            htmlEmail.AppendLine("<hr style=\"display:block;unicode-bidi:isolate;margin-block-start:0.5em;margin-block-end:0.5em;margin-inline-start:auto;margin-inline-end:auto;overflow:hidden;border-style:inset;border-width:1px;border-top:1px solid #000000;width:100%;\">");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("</tr>");
            htmlEmail.AppendLine("<tr>");
            htmlEmail.AppendLine("<td>");
            htmlEmail.AppendLine("<table border=\"0\" style=\"margin:0;padding:0;border-collapse:collapse;background-color:#fcfcfc;width:100%;\">");

            // The totals logic, including the breakdown conditions and the Paid and Unpaid rows,
            // matches the sale-order overload, using the restaurant order's amounts.
            if (_RestuOrder.GrandDiscountAmount > decimal.Zero || _RestuOrder.GrandTaxAmount > decimal.Zero)
            {
                if (_RestuOrder.GrandSubTotal > decimal.Zero)
                {
                    htmlEmail.AppendLine("<tr>");
                    htmlEmail.AppendLine("<td style=\"width:80%;font:14px arial, sans-serif;line-height:20px;text-align:right;\">");
                    htmlEmail.AppendLine("<label style=\"font-size:14px;font-weight:bold;\">");
                    htmlEmail.AppendLine(GetFormattedLabel(CLocale.GetTextByName(@"SUB_TOTAL", "Sub Total"), CLocale.RightToLeft));
                    htmlEmail.AppendLine("</label>");
                    htmlEmail.AppendLine("</td>");
                    htmlEmail.AppendLine("<td style=\"width:20%;font:14px arial, sans-serif;line-height:20px;text-align:right;padding-right:3px;\">");
                    htmlEmail.AppendLine("<label style=\"font-size:14px;font-weight:bold;\">");
                    htmlEmail.AppendLine(CFormatHelper.FormatNumber(_RestuOrder.GrandSubTotal, CLocale.DigitsAfterDecimalInAmount));
                    htmlEmail.AppendLine("</label>");
                    htmlEmail.AppendLine("</td>");
                    htmlEmail.AppendLine("</tr>");

                    if (_RestuOrder.GrandDiscountAmount > decimal.Zero)
                    {
                        htmlEmail.AppendLine("<tr>");
                        htmlEmail.AppendLine("<td style=\"width:80%;font:14px arial, sans-serif;line-height:20px;text-align:right;\">");
                        htmlEmail.AppendLine("<label style=\"font-size:14px;font-weight:bold;\">");
                        htmlEmail.AppendLine(GetFormattedLabel(CLocale.GetTextByName(@"DISCOUNT", "Discount"), CLocale.RightToLeft));
                        htmlEmail.AppendLine("</label>");
                        htmlEmail.AppendLine("</td>");
                        htmlEmail.AppendLine("<td style=\"width:20%;font:14px arial, sans-serif;line-height:20px;text-align:right;padding-right:3px;\">");
                        htmlEmail.AppendLine("<label style=\"font-size:14px;font-weight:bold;\">");
                        htmlEmail.AppendLine(CFormatHelper.FormatNumber(_RestuOrder.GrandDiscountAmount, CLocale.DigitsAfterDecimalInAmount));
                        htmlEmail.AppendLine("</label>");
                        htmlEmail.AppendLine("</td>");
                        htmlEmail.AppendLine("</tr>");
                    }

                    if (_RestuOrder.GrandTaxAmount > decimal.Zero)
                    {
                        htmlEmail.AppendLine("<tr>");
                        htmlEmail.AppendLine("<td style=\"width:80%;font:14px arial, sans-serif;line-height:20px;text-align:right;\">");
                        htmlEmail.AppendLine("<label style=\"font-size:14px;font-weight:bold;\">");
                        htmlEmail.AppendLine(GetFormattedLabel(CLocale.GetTextByName(@"TAX", "Tax"), CLocale.RightToLeft));
                        htmlEmail.AppendLine("</label>");
                        htmlEmail.AppendLine("</td>");
                        htmlEmail.AppendLine("<td style=\"width:20%;font:14px arial, sans-serif;line-height:20px;text-align:right;padding-right:3px;\">");
                        htmlEmail.AppendLine("<label style=\"font-size:14px;font-weight:bold;\">");
                        htmlEmail.AppendLine(CFormatHelper.FormatNumber(_RestuOrder.GrandTaxAmount, CLocale.DigitsAfterDecimalInAmount));
                        htmlEmail.AppendLine("</label>");
                        htmlEmail.AppendLine("</td>");
                        htmlEmail.AppendLine("</tr>");
                    }
                }
            }
            htmlEmail.AppendLine("<tr>");
            htmlEmail.AppendLine("<td style=\"width:80%;font:14px arial, sans-serif;line-height:20px;text-align:right;\">");
            htmlEmail.AppendLine("<label style=\"font-size:14px;font-weight:bold;\">");
            htmlEmail.AppendLine(GetFormattedLabel(CLocale.GetTextByName(@"TOTAL", "Total"), CLocale.RightToLeft));
            htmlEmail.AppendLine("</label>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("<td style=\"width:20%;font:14px arial, sans-serif;line-height:20px;text-align:right;padding-right:3px;\">");
            htmlEmail.AppendLine("<label style=\"font-size:14px;font-weight:bold;\">");
            htmlEmail.AppendLine(CFormatHelper.FormatNumber(_RestuOrder.GrandTotal, CLocale.DigitsAfterDecimalInAmount));
            htmlEmail.AppendLine("</label>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("</tr>");

            if (_RestuOrder.PaidSettled > decimal.Zero)
            {
                htmlEmail.AppendLine("<tr>");
                htmlEmail.AppendLine("<td style=\"width:80%;font:14px arial, sans-serif;line-height:20px;text-align:right;\">");
                htmlEmail.AppendLine("<label style=\"font-size:14px;font-weight:bold;\">");
                htmlEmail.AppendLine(GetFormattedLabel(CLocale.GetTextByName(@"PAID", "Paid"), CLocale.RightToLeft));
                htmlEmail.AppendLine("</label>");
                htmlEmail.AppendLine("</td>");
                htmlEmail.AppendLine("<td style=\"width:20%;font:14px arial, sans-serif;line-height:20px;text-align:right;padding-right:3px;\">");
                htmlEmail.AppendLine("<label style=\"font-size:14px;font-weight:bold;\">");
                htmlEmail.AppendLine(CFormatHelper.FormatNumber(_RestuOrder.PaidSettled, CLocale.DigitsAfterDecimalInAmount));
                htmlEmail.AppendLine("</label>");
                htmlEmail.AppendLine("</td>");
                htmlEmail.AppendLine("</tr>");
            }

            if (_RestuOrder.UnpaidUnsettled > decimal.Zero)
            {
                htmlEmail.AppendLine("<tr>");
                htmlEmail.AppendLine("<td style=\"width:80%;font:14px arial, sans-serif;line-height:20px;text-align:right;\">");
                htmlEmail.AppendLine("<label style=\"font-size:14px;font-weight:bold;\">");
                htmlEmail.AppendLine(GetFormattedLabel(CLocale.GetTextByName(@"UNPAID", "Unpaid"), CLocale.RightToLeft));
                htmlEmail.AppendLine("</label>");
                htmlEmail.AppendLine("</td>");
                htmlEmail.AppendLine("<td style=\"width:20%;font:14px arial, sans-serif;line-height:20px;text-align:right;padding-right:3px;\">");
                htmlEmail.AppendLine("<label style=\"font-size:14px;font-weight:bold;\">");
                htmlEmail.AppendLine(CFormatHelper.FormatNumber(_RestuOrder.UnpaidUnsettled, CLocale.DigitsAfterDecimalInAmount));
                htmlEmail.AppendLine("</label>");
                htmlEmail.AppendLine("</td>");
                htmlEmail.AppendLine("</tr>");
            }

            htmlEmail.AppendLine("</table>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("</tr>");
            htmlEmail.AppendLine("<tr>");
            htmlEmail.AppendLine("<td>");
            htmlEmail.AppendLine("<hr style=\"display:block;unicode-bidi:isolate;margin-block-start:0.5em;margin-block-end:0.5em;margin-inline-start:auto;margin-inline-end:auto;overflow:hidden;border-style:inset;border-width:1px;border-top:1px solid #000000;width:100%;\">");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("</tr>");
            htmlEmail.AppendLine("<tr>");
            htmlEmail.AppendLine("<td>");
            htmlEmail.AppendLine("<table border=\"0\" style=\"margin:0;padding:0;border-collapse:collapse;background-color:#fcfcfc;width:100%;\">");
            htmlEmail.AppendLine("<tr>");
            htmlEmail.AppendLine("<td style=\"font:14px arial, sans-serif;line-height:16px;text-align:left;\">");
            htmlEmail.AppendLine("<label style=\"font-size:14px;\">");
            // As in the sale-order overload, ModifiedDate must have a value or .Value throws
            // before any mail object is created.
            htmlEmail.AppendLine(CFormatHelper.FormDateTime(_RestuOrder.ModifiedDate.Value, CLocale.DateTimeFormat));
            htmlEmail.AppendLine("</label>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("</tr>");
            htmlEmail.AppendLine("<tr>");
            htmlEmail.AppendLine("<td style=\"font:16px arial, sans-serif;line-height:20px;text-align:center;\">");
            htmlEmail.AppendLine("<label style=\"font-size:16px;\">");
            htmlEmail.AppendLine(_RestuOrder.InvoiceNumber);
            htmlEmail.AppendLine("</label>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("</tr>");

            if (!string.IsNullOrWhiteSpace(CClientGlobal.SALE_ORDER_GREETINGS))
            {
                htmlEmail.AppendLine("<tr style=\"height:50px;border-top:1px solid #e0e0e0;\"> ");
                htmlEmail.AppendLine("<td style=\"font:11px arial, sans-serif;line-height:14px;text-align:center;background-color:#f5f5f5;\">");
                htmlEmail.AppendLine("<label style=\"font-size:11px;\">");
                htmlEmail.AppendLine(CClientGlobal.SALE_ORDER_GREETINGS);
                htmlEmail.AppendLine("</label>");
                htmlEmail.AppendLine("</td>");
                htmlEmail.AppendLine("</tr>");
            }
            if (!string.IsNullOrWhiteSpace(CClientGlobal.SALE_ORDER_TERMS_AND_CONDITIONS))
            {
                htmlEmail.AppendLine("<tr style=\"height:50px;border-top:1px solid #000000;\">");
                htmlEmail.AppendLine("<td style=\"font:11px arial, sans-serif;line-height:14px;text-align:center;background-color:#dcdcdc;\">");
                htmlEmail.AppendLine("<label style=\"font-size:11px;\">");
                htmlEmail.AppendLine(CClientGlobal.SALE_ORDER_TERMS_AND_CONDITIONS);
                htmlEmail.AppendLine("</label>");
                htmlEmail.AppendLine("</td>");
                htmlEmail.AppendLine("</tr>");
            }
            htmlEmail.AppendLine("<tr style=\"height:25px;\">");
            htmlEmail.AppendLine("<td style=\"font:14px arial, sans-serif;line-height:16px;text-align:center;background-color:#b6b6b4;\">");
            htmlEmail.AppendLine("<label style=\"font-size:14px;\">");
            htmlEmail.AppendLine("<b>Powered By : </b>");
            htmlEmail.AppendLine("<a href=\"https://www.vendor.example\" style=\"border: none;\">www.vendor.example</a>");
            htmlEmail.AppendLine("</label>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("</tr>");
            htmlEmail.AppendLine("</table>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("</tr>");
            htmlEmail.AppendLine("</table>");
            htmlEmail.AppendLine("</table>");
            htmlEmail.AppendLine("</td>");
            htmlEmail.AppendLine("</tr>");
            htmlEmail.AppendLine("</table>");
            htmlEmail.AppendLine("</body>");
            htmlEmail.AppendLine("</html>");

            using (MailMessage mail = new MailMessage())
            {
                mail.IsBodyHtml = true;
                mail.Subject = CLocale.GetTextByName(@"INVOICE", "Invoice") + " : " + _RestuOrder.InvoiceNumber;
                mail.Body = htmlEmail.ToString();
                // The sender address is MailServerUser, or MailFrom when MailServerUser is blank,
                // and MailFrom supplies the display name.
                mail.From = new MailAddress((!string.IsNullOrWhiteSpace(CRuntimeSettings.MailServerUser)) ? CRuntimeSettings.MailServerUser : CRuntimeSettings.MailFrom, (!string.IsNullOrWhiteSpace(CRuntimeSettings.MailFrom)) ? CRuntimeSettings.MailFrom : CRuntimeSettings.MailServerUser);
                foreach (string item in _EmailAddress)
                {
                    mail.To.Add(new MailAddress(item));
                }
                using (SmtpClient smtp = new SmtpClient())
                {
                    smtp.Host = CRuntimeSettings.MailServer;
                    smtp.Port = CRuntimeSettings.MailServerPort;
                    smtp.EnableSsl = CRuntimeSettings.MailServerUseSSL;
                    smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                    if (!string.IsNullOrWhiteSpace(CRuntimeSettings.MailServerUser) && !string.IsNullOrWhiteSpace(CRuntimeSettings.MailServerPwd))
                    {
                        smtp.UseDefaultCredentials = false;
                        smtp.Credentials = new NetworkCredential(CRuntimeSettings.MailServerUser, CClientContext.Current.LinkedPOS.UnProtectInfo(CRuntimeSettings.MailServerPwd));
                    }
                    else if (!string.IsNullOrWhiteSpace(CRuntimeSettings.MailServerUser) && string.IsNullOrWhiteSpace(CRuntimeSettings.MailServerPwd))
                    {
                        smtp.UseDefaultCredentials = false;
                        smtp.Credentials = new NetworkCredential(CRuntimeSettings.MailServerUser, string.Empty);
                    }
                    else smtp.UseDefaultCredentials = true;
                    // Only the Send call is guarded. After a logged failure the method goes on to
                    // clear the builder and returns normally, so the caller sees no exception.
                    try
                    {
                        smtp.Send(mail);
                    }
                    catch (Exception ex)
                    {
                        // The warning names the server, port, SSL flag, MailFrom and
                        // MailServerUser; MailServerPwd is not part of the message.
                        CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Warning, @"Failed to send email using details : Server = " + CRuntimeSettings.MailServer + ", Port = " + CRuntimeSettings.MailServerPort + ", Use SSL = " + CRuntimeSettings.MailServerUseSSL + ", Mail From = " + CRuntimeSettings.MailFrom + ", User Name = " + CRuntimeSettings.MailServerUser);
                        // The exception itself is written as a separate log entry after the
                        // settings summary.
                        CLoggingHelper.INSTANCE.Write(ex);
                    }
                }
            }
            htmlEmail.Clear();
            htmlEmail.Length = 0;
            htmlEmail = null;
        }

        /// <summary>
        /// Property reservation overload: applies the license, EmailInvoice and recipient checks,
        /// then requires MailFrom itself to be set. Unlike the other two overloads, a
        /// MailServerUser on its own does not satisfy this check.
        /// </summary>
        public static void EmailInvoice(VMPropertyReservations _PropertyReservations, string[] _EmailAddress)
        {
            if (!CLicenseInfo.INSTANCE.IsValid) return;

            //…First check if the ‘EmailInvoice’ setting is “Y”. If it’s “Y”, then proceed. If it’s “N”, then exit subroutine
            if (!CRuntimeSettings.EmailInvoice) return;

            //..if no to addresses in ‘Send’ then also exit
            if (_EmailAddress == null || _EmailAddress.Length == 0) return;

            if (string.IsNullOrWhiteSpace(CRuntimeSettings.MailFrom))
            {
                return;
            }
        }
        #endregion

        #region Internal class methods ...
        /// <summary>
        /// Turns a totals label into its display form for the text direction. It looks up _Label by
        /// name through CLocale.GetTextByName, with _DefaultTranslation as the second argument, and
        /// places a colon around the result. With lookup result T, left-to-right gives "T :" and
        /// right-to-left gives ": T". Callers in this class pass text already returned by
        /// GetTextByName and leave _DefaultTranslation at its empty default.
        /// </summary>
        private static string GetFormattedLabel(string _Label, bool _RightToLeft, string _DefaultTranslation = "")
        {
            if (_RightToLeft) return string.Format(@": {0}", CLocale.GetTextByName(_Label, _DefaultTranslation));
            else return string.Format(@"{0} :", CLocale.GetTextByName(_Label, _DefaultTranslation));
        }
        #endregion
    }
}
