/*
 * Handles the settings dialog's action buttons. The test-mail button checks the credential fields
 * and asks for a recipient. It then builds a fixed HTML message and sends it through an SmtpClient
 * set up from the mail fields, reporting and logging any failure. The save button checks the
 * weighing-scale prefix and gathers name/value settings from the always-saved controls and from
 * each tab whose visited flag is set. It also pushes sign-in device choices into runtime and
 * application config, saves the list for the user's offices and writes an audit entry before
 * closing with OK. Close returns Cancel, and Dispose releases the designer component container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Net;
using System.Text;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Common;
using CValidator = ElteRio.LinkedPOS.Common.CValidator;
namespace ElteRio.LinkedPOS
{
    /// <summary>
    ///     Settings dialog
    /// </summary>
    /// <seealso cref="T:ElteRio.Windows.ThemedForm" />
    public partial class SettingsDialog : ThemedForm
    {
        /// <summary>
        ///     Sends the test email click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void btnSendTestEmail_Click(object sender, EventArgs e)
        {
            // The credential fields are checked only when the credentials box is ticked. A blank
            // or malformed user name stops here, before the recipient prompt, and puts focus on
            // that field.
            if (cbUseMailServerCredentials.Checked)
            {
                if (string.IsNullOrWhiteSpace(fldMailServerUser._Value))
                {
                    Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldMailServerUser._LabelDisplayText));
                    fldMailServerUser.Focus();
                    return;
                }
                // The user name must pass CValidator.IsValidEmail, because with credentials ticked
                // it also becomes the sender address further down.
                if (CValidator.IsValidEmail(fldMailServerUser._Value) != enReturnCode.Success)
                {
                    Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_INVALID", "Entered value for {0} is invalid."), fldMailServerUser._LabelDisplayText));
                    fldMailServerUser.Focus();
                    return;
                }
            }

            // strEmail starts empty and is filled by reference from the input box. Whatever comes
            // back, an empty string included, goes through CValidator before it is used.
            string strEmail = "";
            InputBox.ShowInputBox(ref strEmail, CLocale.GetTextByName("EMAIL", "Email"), true, CLocale.GetTextByName("ENTER_EMAIL", "Please enter email address...."), CLocale.GetTextByName("EMAIL", "Email"), string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldMailServerUser._LabelDisplayText));
            if (CValidator.IsValidEmail(strEmail) != enReturnCode.Success)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_INVALID", "Entered value for {0} is invalid."), CLocale.GetTextByName("EMAIL", "Email")));
                fldMailServerUser.Focus();
                return;
            }

            // The body is a self-contained HTML page built line by line. It has a header row with
            // a linked logo, a centered bold heading, a greeting and a test sentence between two
            // rules, and a footer link.
            StringBuilder sbBody = new StringBuilder();
            sbBody.AppendLine("<!DOCTYPE html>");

            sbBody.AppendLine("<html lang=\"en\" dir=\"ltr\">");
            sbBody.AppendLine("<title>" + CLocale.GetTextByName("INVOICE", "Invoice") + "</title>");
            sbBody.AppendLine("<body style=\"margin:0;padding:0;\">");
            sbBody.AppendLine("<table border=\"0\" style=\"margin:0;padding:0;border-collapse:collapse;border:1px solid #ffffff;background-color:#ffffff;width:100%;\">");
            sbBody.AppendLine("<tr>");
            sbBody.AppendLine("<td align=\"center\">");
            sbBody.AppendLine("<table border=\"0\" style=\"margin:0;padding:0;border-collapse:collapse;border:1px solid #e0e0e0;background-color:#fcfcfc;width:700px;\">");
            sbBody.AppendLine("<tr style=\"height: 54px; border-color: #333333; background-color: #03a9f4;background-image: radial-gradient(circle farthest-side at center bottom,#29B6F6,#0277BD 125%);\">");
            sbBody.AppendLine("<td>");
            sbBody.AppendLine("<a href=\"https://www.pos-vendor.example\" style=\"border: none;\">");
            sbBody.AppendLine("&nbsp;<img style=\"margin: 10px 0px 10px 0px;\" src=\"https://www.pos-vendor.example/images/logo_small.png\" alt=\"Logo\">");

            sbBody.AppendLine("</a>");
            sbBody.AppendLine("</td>");
            sbBody.AppendLine("</tr>");
            sbBody.AppendLine("<tr>");
            sbBody.AppendLine("<td style=\"font:18px arial, sans-serif;line-height:16px;text-align:center;\">");
            sbBody.AppendLine("<b style=\"font-size:18px;\">");
            // The heading text is the business name from the license info singleton.
            sbBody.AppendLine(CLicenseInfo.INSTANCE.BusinessName);
            sbBody.AppendLine("</b>");
            sbBody.AppendLine("</td>");
            sbBody.AppendLine("</tr>");
            sbBody.AppendLine("<tr>");
            sbBody.AppendLine("<td>");
            sbBody.AppendLine("<hr style=\"display:block;unicode-bidi:isolate;margin-block-start:0.5em;margin-block-end:0.5em;margin-inline-start:auto;margin-inline-end:auto;overflow:hidden;border-style:inset;border-width:1px;border-top:1px solid #000000;width:100%;\">");
            sbBody.AppendLine("</td>");
            sbBody.AppendLine("</tr>");
            sbBody.AppendLine("<tr>");
            sbBody.AppendLine("<td style=\"font:12px arial, sans-serif;line-height:12px;\">");
            sbBody.AppendLine("&nbsp;");
            sbBody.AppendLine("</td>");
            sbBody.AppendLine("</tr>");
            sbBody.AppendLine("<tr>");
            sbBody.AppendLine("<td style=\"font:12px arial, sans-serif;line-height:12px;\">");
            sbBody.AppendLine("Dear User,");
            sbBody.AppendLine("</td>");
            sbBody.AppendLine("</tr>");
            sbBody.AppendLine("<tr>");
            sbBody.AppendLine("<td style=\"font:12px arial, sans-serif;line-height:12px;\">");
            sbBody.AppendLine("&nbsp;&nbsp;&nbsp;");
            sbBody.AppendLine("Test email sent sent from LinkedPOS!");
            sbBody.AppendLine("</td>");
            sbBody.AppendLine("</tr>");
            sbBody.AppendLine("<tr>");
            sbBody.AppendLine("<td style=\"font:12px arial, sans-serif;line-height:12px;\">");
            sbBody.AppendLine("&nbsp;");
            sbBody.AppendLine("</td>");
            sbBody.AppendLine("</tr>");
            sbBody.AppendLine("<tr>");
            sbBody.AppendLine("<td>");
            sbBody.AppendLine("<hr style=\"display:block;unicode-bidi:isolate;margin-block-start:0.5em;margin-block-end:0.5em;margin-inline-start:auto;margin-inline-end:auto;overflow:hidden;border-style:inset;border-width:1px;border-top:1px solid #000000;width:100%;\">");
            sbBody.AppendLine("</td>");
            sbBody.AppendLine("</tr>");
            sbBody.AppendLine("<tr style=\"height:25px;\">");
            sbBody.AppendLine("<td style=\"font:14px arial, sans-serif;line-height:16px;text-align:center;background-color:#b6b6b4;\">");
            sbBody.AppendLine("<label style=\"font-size:14px;\">");
            sbBody.AppendLine("<b>Powered By : </b>");
            sbBody.AppendLine("<a href=\"https://www.pos-vendor.example\" style=\"border: none;\">www.pos-vendor.example</a>");
            sbBody.AppendLine("</label>");
            sbBody.AppendLine("</td>");
            sbBody.AppendLine("</tr>");
            sbBody.AppendLine("</table>");
            sbBody.AppendLine("</td>");
            sbBody.AppendLine("</tr>");
            sbBody.AppendLine("</table>");
            sbBody.AppendLine("</body>");
            sbBody.AppendLine("</html>");
            // MailMessage and SmtpClient both sit in using blocks, so each is disposed even on the
            // early return after an invalid sender.
            using (MailMessage msg = new MailMessage())
            {
                // IsBodyHtml must be true, or mail clients would show the built markup as plain
                // text.
                msg.IsBodyHtml = true;
                msg.Subject = "LinkedPOS Test Email";
                msg.Body = sbBody.ToString();

                try
                {
                    msg.From = new MailAddress(cbUseMailServerCredentials.Checked ? fldMailServerUser._Value : fldMailFrom._Value, !string.IsNullOrWhiteSpace(fldMailFrom._Value) ? fldMailFrom._Value : fldMailServerUser._Value);
                }
                catch (Exception ex) when (ex is ArgumentException || ex is FormatException)
                {
                    // MailAddress raises ArgumentException (a null address included) or
                    // FormatException for empty or malformed input. Either one is reported against
                    // MailFrom, which gets focus, and nothing is sent.
                    Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_INVALID", "Entered value for {0} is invalid."), fldMailFrom._LabelDisplayText));
                    fldMailFrom.Focus();
                    return;
                }
                msg.To.Add(new MailAddress(strEmail));
                using (SmtpClient client = new SmtpClient())
                {
                    // Host, port and SSL are read from the current field values, not from stored
                    // settings, so the test checks exactly what is on screen, even before saving.
                    client.Host = fldMailServer._Value;
                    client.Port = (int)fldMailServerPort._Value;
                    client.EnableSsl = cbMailServerUseSSL.Checked;
                    // Network delivery sends straight to the SMTP server instead of writing the
                    // message to a pickup directory.
                    client.DeliveryMethod = SmtpDeliveryMethod.Network;

                    // The credential choice looks only at the user and password fields, not at the
                    // checkbox. A user and a password give explicit credentials, and a user with a
                    // blank password gives credentials with an empty password. A blank user falls
                    // back to default credentials. UseDefaultCredentials is set before Credentials
                    // because setting it replaces the client's credentials.
                    if (!string.IsNullOrWhiteSpace(fldMailServerUser._Value) && !string.IsNullOrWhiteSpace(fldMailServerPwd._Value))
                    {
                        client.UseDefaultCredentials = false;
                        client.Credentials = new NetworkCredential(fldMailServerUser._Value, fldMailServerPwd._Value);
                    }
                    else if (!string.IsNullOrWhiteSpace(fldMailServerUser._Value) && string.IsNullOrWhiteSpace(fldMailServerPwd._Value))
                    {
                        client.UseDefaultCredentials = false;
                        client.Credentials = new NetworkCredential(fldMailServerUser._Value, string.Empty);
                    }
                    else
                    {
                        client.UseDefaultCredentials = true;
                    }

                    // Send failures are caught, so the dialog stays open. The log line records
                    // server, port, SSL flag, sender and user name but not the password. The
                    // exception itself is written as a separate entry.
                    try
                    {
                        client.Send(msg);
                    }
                    catch(Exception ex)
                    {
                        Msg.Err("Failed to send test email");
                        CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, "Failed to send test email using details : " + "Server = " + fldMailServer._Value + ", Port = " + fldMailServerPort._Value + ", Use SSL = " + cbMailServerUseSSL.Checked + ", Mail From = " + fldMailFrom._Value + ", User Name = " + fldMailServerUser._Value);
                        CLoggingHelper.INSTANCE.Write(ex);
                    }
                }
            }
            sbBody.Clear();
            sbBody.Length = 0;
            sbBody = null;
        }

        /// <summary>
        ///     Handles the Click event of the btnSave control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">
        ///     The <see cref="EventArgs" /> instance containing the event data.
        /// </param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The weighing-scale prefix is the only check made before saving. When the feature is
            // on and the prefix is blank, nothing is saved. The Barcodes tab is brought forward,
            // only if it isn't already selected, so that the focused field is visible.
            if (cbWeighingScaleBarcodesEnable.Checked && string.IsNullOrWhiteSpace(fldWeighingScaleBarcodePrefix._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_WEIGHING_SCALE_BARCODES_ENABLED_PREFIX_EMPTY", "Weighing Scale Barcodes seting is enabled. {0} cannot be empty."), fldWeighingScaleBarcodePrefix._LabelDisplayText));
                if (ctrlTab.SelectedTab != tabBarcodes)
                {
                    ctrlTab.SelectedTab = tabBarcodes;
                }
                fldWeighingScaleBarcodePrefix.Focus();
                return;
            }
            try
            {
                // Each entry is a name/value string pair. Booleans are stored through
                // bool.ToString as "True" or "False", and numeric fields through their own
                // ToString, so the stored text follows those conversions.
                List<VMSettings> lstSettingsToSave = new List<VMSettings>();

                // Format and digit-count settings are always saved. If a combo's _SelectedText is
                // null, the ?? supplies a default: for example, no date format text stores
                // "dd-MM-yyyy".
                lstSettingsToSave.Add(new VMSettings { SettingName = "DateTimeFormat", SettingValue = cboDateTimeFormat._SelectedText ?? "dd-MM-yyyy HH:mm:ss" });
                lstSettingsToSave.Add(new VMSettings { SettingName = "DateFormat", SettingValue = cboDateFormat._SelectedText ?? "dd-MM-yyyy" });
                lstSettingsToSave.Add(new VMSettings { SettingName = "TimeFormat", SettingValue = cboTimeFormat._SelectedText ?? "HH:mm:ss" });
                lstSettingsToSave.Add(new VMSettings { SettingName = "DigitsAfterDecimalInAmount", SettingValue = fldDigitAfterDecimalInAmount._Value.ToString() });
                lstSettingsToSave.Add(new VMSettings { SettingName = "DigitsAfterDecimalInQuantity", SettingValue = fldDigitsAfterDecimalInQuantity._Value.ToString() });
                lstSettingsToSave.Add(new VMSettings { SettingName = "DigitsAfterDecimalInNumber", SettingValue = fldDigitsAfterDecimalInNumber._Value.ToString() });

                // Each group below is added only when its visited flag is set. A tab whose flag is
                // false adds no entries, so the save sends nothing under those setting names.
                if (m_IsBarcodesTabVisited)
                {
                    // These are ten weighing-scale entries. WeighingScaleBarcodeContains stores
                    // the combo's selected value rather than its display text.
                    lstSettingsToSave.Add(new VMSettings { SettingName = "IsWeighingScaleBarcodesEnabled", SettingValue = cbWeighingScaleBarcodesEnable.Checked.ToString() });
                    lstSettingsToSave.Add(new VMSettings { SettingName = "WeighingScaleBarcodePrefix", SettingValue = fldWeighingScaleBarcodePrefix._Value });
                    lstSettingsToSave.Add(new VMSettings { SettingName = "WeighingScaleBarcodeItemCodeLength", SettingValue = fldWeighingScaleBarcodeItemCodeLength._Value.ToString() });
                    lstSettingsToSave.Add(new VMSettings { SettingName = "WeighingScaleBarcodeContains", SettingValue = cboWeighingScaleBarcodeContains._SelectedValue });
                    lstSettingsToSave.Add(new VMSettings { SettingName = "WeighingScaleBarcodePriceOrQuantityStartPosition", SettingValue = fldWeighingScalePriceOrQuantityStartPosition._Value.ToString() });
                    lstSettingsToSave.Add(new VMSettings { SettingName = "WeighingBarcodeDigitsAfterDecimalInPrice", SettingValue = fldWeighingScaleBarcodeDigitsAfterDecimalInPrice._Value.ToString() });
                    lstSettingsToSave.Add(new VMSettings { SettingName = "WeighingBarcodeDigitsAfterDecimalInQuantity", SettingValue = fldWeighingScaleBarcodeDigitsAfterDecimalInQuantity._Value.ToString() });
                    lstSettingsToSave.Add(new VMSettings { SettingName = "WeighingScaleBarcodeRemoveLeadingZeros", SettingValue = cbWeighingScaleBarcodeRemoveLeadingZerosFromItemCode.Checked.ToString() });
                    lstSettingsToSave.Add(new VMSettings { SettingName = "WeighingScaleBarcodeRemoveTrailingZeros", SettingValue = cbWeighingScaleBarcodeRemoveTrailingZerosFromItemCode.Checked.ToString() });
                    lstSettingsToSave.Add(new VMSettings { SettingName = "WeighingScaleBarcodeHasLastDigitAsValidationDigit", SettingValue = cbWeighingScaleBarcodeHasLastDigitAsValidationDigit.Checked.ToString() });
                }

                if (m_IsFeaturesTabVisited)
                {
                    // Seven feature toggles, each stored as the state of its checkbox.
                    lstSettingsToSave.Add(new VMSettings { SettingName = "OnDeleteItemSupervisorOverrideRequired", SettingValue = cbOnDeleteItemSupervisorOverrideRequired.Checked.ToString() });
                    lstSettingsToSave.Add(new VMSettings { SettingName = "OnDeleteOrderSupervisorOverrideRequired", SettingValue = cbOnDeleteOrderSupervisorOverrideRequired.Checked.ToString() });
                    lstSettingsToSave.Add(new VMSettings { SettingName = "ShowCustomerBalanceOnSalesTerminal", SettingValue = cbShowCustomerBalanceOnSalesTerminal.Checked.ToString() });
                    lstSettingsToSave.Add(new VMSettings { SettingName = "AutoConsumeStockFromStoreRoom", SettingValue = cbAutoConsumeStockFromStoreroom.Checked.ToString() });
                    lstSettingsToSave.Add(new VMSettings { SettingName = "AllowDuplicateItemNames", SettingValue = cbAllowDuplicateItemNames.Checked.ToString() });
                    lstSettingsToSave.Add(new VMSettings { SettingName = "AllowItemVariants", SettingValue = cbAllowItemVariants.Checked.ToString() });
                    lstSettingsToSave.Add(new VMSettings { SettingName = "EnableOnScreenKeyboard", SettingValue = cbEnableOnScreenKeyboard.Checked.ToString() });
                }

                if (m_SignInTabVisited)
                {
                    // The PIN settings are written to CRuntimeSettings first, and the saved
                    // entries are read back from there, so the in-memory values and the saved
                    // strings match. These runtime values are set before the list itself is saved.
                    CRuntimeSettings.AllowPinCodeSignIn = cbAllowPinCodeSignIn.Checked;
                    CRuntimeSettings.PinCodeLength = (int)fldPinCodeLength._Value;
                    lstSettingsToSave.Add(new VMSettings { SettingName = "AllowPinCodeSignIn", SettingValue = CRuntimeSettings.AllowPinCodeSignIn.ToString() });
                    lstSettingsToSave.Add(new VMSettings { SettingName = "PinCodeLength", SettingValue = CRuntimeSettings.PinCodeLength.ToString() });

                        // Each license flag chooses between the user's selection and a forced off
                        // state. An unlicensed feature stores false and an empty device, or -1 for
                        // the video device, whatever the controls show. Device choices go to
                        // CAppConfig, not to the settings list, and CAppConfig.SaveUpdate runs
                        // after each one.
                        if (CLicenseInfo.INSTANCE.IsFaceRecognitionEnabled)
                        {
                            CRuntimeSettings.AllowFaceRecognitionSignIn = cbAllowFaceRecognitionSignIn.Checked;

                            CAppConfig.AllowFaceRecognitionSignIn = cbAllowFaceRecognitionSignIn.Checked;
                            // The selected video device is converted with CTypeHelper.ToInt32 with
                            // -1 passed as the fallback. -1 is also what the unlicensed branch
                            // stores.
                            CAppConfig.VideoDevice = CTypeHelper.ToInt32(cboVideoDevice._SelectedValue, -1).Value;
                            CAppConfig.SaveUpdate();
                        }
                        else
                        {
                            CRuntimeSettings.AllowFaceRecognitionSignIn = false;
                            CAppConfig.AllowFaceRecognitionSignIn = false;
                            CAppConfig.VideoDevice = -1;
                            CAppConfig.SaveUpdate();
                        }
                        if (CLicenseInfo.INSTANCE.IsFingerPrintEnabled)
                        {
                            CRuntimeSettings.AllowFingerPrintSignIn = cbAllowFingerPrintSignIn.Checked;
                            CAppConfig.AllowFingerPrintSignIn = cbAllowFingerPrintSignIn.Checked;
                            // A null fingerprint device selection is stored as an empty string
                            // through ?. and ??.
                            CAppConfig.FingerPrintDevice = cboFingerPrintDevice._SelectedValue?.ToString() ?? "";
                            CAppConfig.SaveUpdate();
                        }
                        else
                        {
                            CRuntimeSettings.AllowFingerPrintSignIn = false;
                            CAppConfig.AllowFingerPrintSignIn = false;
                            CAppConfig.FingerPrintDevice = "";
                            CAppConfig.SaveUpdate();
                        }
                        if (CLicenseInfo.INSTANCE.IsMagneticStripeReaderEnabled)
                        {
                            CRuntimeSettings.AllowMageneticStripeCardSignIn = cbAllowMagnetricStripeCardSignIn.Checked;
                            CAppConfig.AllowMageneticStripeCardSignIn = cbAllowMagnetricStripeCardSignIn.Checked;
                            CAppConfig.MageneticStripeCardDevice = cboMagneticStripeCardReader._SelectedValue.ToString();
                            CAppConfig.SaveUpdate();
                        }
                        else
                        {
                            CRuntimeSettings.AllowMageneticStripeCardSignIn = false;
                            CAppConfig.AllowMageneticStripeCardSignIn = false;
                            CAppConfig.MageneticStripeCardDevice = "";
                            CAppConfig.SaveUpdate();
                        }
                }

                // When the mail tab was visited, server, port, sender address and the SSL flag are
                // always written.
                if(m_MailSettingsTabVisited)
                {
                    lstSettingsToSave.Add(new VMSettings { SettingName = "MailServer", SettingValue = fldMailServer._Value });
                    lstSettingsToSave.Add(new VMSettings { SettingName = "MailServerPort", SettingValue = fldMailServerPort._Value.ToString() });
                    lstSettingsToSave.Add(new VMSettings { SettingName = "MailFrom", SettingValue = fldMailFrom._Value });
                    // User and password are kept only when credentials are ticked and a user is
                    // given. Otherwise both are stored as empty strings. A user with a blank
                    // password adds no MailServerPwd entry at all, so the list carries no new
                    // password in that case.
                    if(cbUseMailServerCredentials.Checked && !string.IsNullOrWhiteSpace(fldMailServerUser._Value))
                    {
                        lstSettingsToSave.Add(new VMSettings { SettingName = "MailServerUser", SettingValue = fldMailServerUser._Value });
                        if (!string.IsNullOrWhiteSpace(fldMailServerPwd._Value))
                        {
                            // The stored password is the output of ProtectSensitiveInfo, not the
                            // raw text from the field.
                            lstSettingsToSave.Add(new VMSettings { SettingName = "MailServerPwd", SettingValue = CClientContext.Current.LinkedPOS.ProtectSensitiveInfo(fldMailServerPwd._Value) });
                        }
                    }
                    else
                    {
                        lstSettingsToSave.Add(new VMSettings { SettingName = "MailServerUser", SettingValue = "" });
                        lstSettingsToSave.Add(new VMSettings { SettingName = "MailServerPwd", SettingValue = "" });
                    }
                    lstSettingsToSave.Add(new VMSettings { SettingName = "MailServerUseSSL", SettingValue = cbMailServerUseSSL.Checked.ToString() });
                }

                // All collected entries are saved in one call with the current user's office list,
                // and CAppConfig is then saved once more.
                CClientContext.Current.LinkedPOS.SaveUpdateSetting(lstSettingsToSave, CClientContext.Current.LinkedPOS.CurrentUser.Offices);
                CAppConfig.SaveUpdate();

                // The audit record has a fresh GUID key, the time from CDT, and the user's current
                // office, sales desk and login id. It records only that settings changed, not
                // which ones.
                CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry
                {
                    AuditIdPK = Guid.NewGuid().ToString(),
                    ActionDate = CDT.GetCurrentDateTime(),
                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                    AuditEntity = "BACKOFFICE",
                    Actions = "SETTINGS_CHANGES"
                });

                // OK is set only after the save and audit calls return. On a dialog shown modally,
                // setting DialogResult closes it.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any exception from collecting, saving or auditing shows a generic save error and
                // is logged. DialogResult is not set, so the dialog stays open.
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_SAVE_RECORD", "Error occurred while saving {0}."), CLocale.GetTextByName("SETTINGS", "Settings")));
                CLoggingHelper.INSTANCE.Write(ex);
            }
        }

        /// <summary>
        ///     Handles the Click event of the btnClose control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">
        ///     The <see cref="EventArgs" /> instance containing the event data.
        /// </param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Nothing is saved here. Setting DialogResult closes the form when it is shown
            // modally.
            DialogResult = DialogResult.Cancel;
        }
/// <summary>
///     Clean up any resources being used.
/// </summary>
///  
/// <param name="disposing">
///     true if managed resources should be disposed; otherwise, false.
/// </param>
        protected override void Dispose(bool disposing)
        {
            // The designer component container is disposed only on an explicit Dispose (disposing
            // true) and only when the form created one. base.Dispose runs in every case to release
            // the form itself.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
