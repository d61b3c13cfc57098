/*
 * Holds the main window's click handlers for importing suppliers and customers, the tax and
 * discount rule screens, help, license, database and program settings, the cashier terminal and
 * account lists. Most handlers first call CheckAnyPermissions with a pair of permission codes and
 * stop with a localized error unless it returns OK. After that, a handler either opens a modal
 * dialog or shows a user control in pnlClientArea. Those controls are created on first use, kept
 * in m_ fields and reused on later clicks. The database and settings handlers end by closing the
 * program through the exit toolbar handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.Common;
using ElteRio.Windows;
using ElteRio.Barcoder;
using ElteRio.MachineLearning;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS
{
    public partial class AppMainWindowEx : ThemedForm
    {
        #region Import Suppliers
        /// <summary>
        /// Importing suppliers takes two dialogs and checks permission codes 0 and 14 first. The
        /// Step1 dialog chooses a source type and a file, and a second dialog that matches the
        /// source then does the import. The second dialog opens only when Step1 returns OK and the
        /// chosen file exists on disk.
        /// </summary>
        private void mainMenu_LIST_IMPORT_SUPPLIERS_Click(object sender, EventArgs e)
        {
            //check permission
            enReturnCode rc = CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 14 });
            // Any return code other than OK stops the handler, not only the
            // insufficient-permission one. The message shown is always the Insufficent_Permission
            // text, looked up by name in CLocale. The MsgMap entry for the current language's ISO2
            // code is passed as the second argument, the same slot that elsewhere carries literal
            // English text.
            if (rc != enReturnCode.OK)
            {
                //Insufficient permission
                Msg.Err(CLocale.GetTextByName(enReturnCode.Insufficent_Permission.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Insufficent_Permission]));
                return;
            }

            // Both values are copied out of the Step1 dialog before its using block disposes it,
            // so the second dialog can still receive them.
            string selSource = "";
            string selFileName = "";
            using (ImportSuppliersStep1Dialog dlg = new ImportSuppliersStep1Dialog())
            {
                // Cancel, or any result other than OK, ends the import with nothing else shown.
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                selSource = dlg.SelectedSourceType;
                selFileName = dlg.SelectedFileName;
            }

            // File.Exists returns false for a null, empty or invalid path. If Step1 left no usable
            // file, the handler ends silently without a message.
            if (File.Exists(selFileName))
            {
                // The third argument makes the match case-insensitive, so "csv_file" selects the
                // CSV dialog just as "CSV_FILE" does. A source type that matches none of the three
                // names falls through, and no dialog opens.
                if (string.Compare(selSource, "CSV_FILE", true) == 0)
                {
                    // The source type and file name are set through the object initializer, so
                    // they are in place before ShowDialog. The result of this dialog is not
                    // checked, and the import's outcome is left to the dialog itself.
                    using (ImportSuppliersFromCSVFileDialog dlg = new ImportSuppliersFromCSVFileDialog()
                    {
                        SelectedSourceType = selSource,
                        SelectedFileName = selFileName
                    })
                    {
                        dlg.ShowDialog(this);
                    }
                }
                else if (string.Compare(selSource, "TEXT_FILE", true) == 0)
                {
                    using (ImportSuppliersFromTextFileDialog dlg = new ImportSuppliersFromTextFileDialog()
                    {
                        SelectedSourceType = selSource,
                        SelectedFileName = selFileName
                    })
                    {
                        dlg.ShowDialog(this);
                    }
                }
                else if (string.Compare(selSource, "EXCEL_SHEET", true) == 0)
                {
                    using (ImportSuppliersFromExcelSheetDialog dlg = new ImportSuppliersFromExcelSheetDialog()
                    {
                        SelectedSourceType = selSource,
                        SelectedFileName = selFileName
                    })
                    {
                        dlg.ShowDialog(this);
                    }
                }
            }
        }
        #endregion

        #region Import Customers
        /// <summary>
        /// Importing customers follows the same two-dialog flow as suppliers, but checks permission
        /// codes 0 and 11 and uses the customer versions of the Step1, CSV, text and Excel dialogs.
        /// </summary>
        private void mainMenu_LIST_IMPORT_CUSTOMERS_Click(object sender, EventArgs e)
        {
            //check permission
            enReturnCode rc = CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 11 });
            if (rc != enReturnCode.OK)
            {
                //Insufficient permission
                Msg.Err(CLocale.GetTextByName(enReturnCode.Insufficent_Permission.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Insufficent_Permission]));
                return;
            }

            string selSource = "";
            string selFileName = "";
            using (ImportCustomersStep1Dialog dlg = new ImportCustomersStep1Dialog())
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                selSource = dlg.SelectedSourceType;
                selFileName = dlg.SelectedFileName;
            }

            // As with suppliers, a missing or empty file from Step1 ends the handler without any
            // message.
            if (File.Exists(selFileName))
            {
                // The comparison ignores case, and an unknown source type opens nothing.
                if (string.Compare(selSource, "CSV_FILE", true) == 0)
                {
                    using (ImportCustomersFromCSVFileDialog dlg = new ImportCustomersFromCSVFileDialog()
                    {
                        SelectedSourceType = selSource,
                        SelectedFileName = selFileName
                    })
                    {
                        dlg.ShowDialog(this);
                    }
                }
                else if (string.Compare(selSource, "TEXT_FILE", true) == 0)
                {
                    using (ImportCustomersFromTextFileDialog dlg = new ImportCustomersFromTextFileDialog()
                    {
                        SelectedSourceType = selSource,
                        SelectedFileName = selFileName
                    })
                    {
                        dlg.ShowDialog(this);
                    }
                }
                else if (string.Compare(selSource, "EXCEL_SHEET", true) == 0)
                {
                    using (ImportCustomersFromExcelSheetDialog dlg = new ImportCustomersFromExcelSheetDialog()
                    {
                        SelectedSourceType = selSource,
                        SelectedFileName = selFileName
                    })
                    {
                        dlg.ShowDialog(this);
                    }
                }
            }
        }
        #endregion

        #region Rules - Item/Service Sale Tax Rules
        /// <summary>
        /// This handler and the two tax-rule handlers below all check permission codes 0 and 34.
        /// The control is built only on the first click and then kept in m_ItemSaleTaxRulesControl.
        /// Later clicks show that same instance with whatever state it had.
        /// </summary>
        private void mainMenu_RULES_SALES_ITEM_TAX_RULES_Click(object sender, EventArgs e)
        {
            //check permission
            enReturnCode rc = CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 34 });
            if (rc != enReturnCode.OK)
            {
                //Insufficient permission
                Msg.Err(CLocale.GetTextByName(enReturnCode.Insufficent_Permission.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Insufficent_Permission]));
                return;
            }

            if (m_ItemSaleTaxRulesControl == null)
            {
                m_ItemSaleTaxRulesControl = new ItemSaleTaxRulesControl();
            }

            // Controls.Clear removes the view shown before but does not dispose it. The cached m_
            // field still holds that view, so it can be added back later.
            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_ItemSaleTaxRulesControl);
            // Fill makes the control take up the whole client area of the panel it was just added
            // to.
            m_ItemSaleTaxRulesControl.Dock = DockStyle.Fill;
        }
        #endregion

        #region Rules - Invoice Sale Tax Rules
        /// <summary>
        /// Shows the invoice sale tax rules view, cached in m_InvoiceSaleTaxRulesControl, with the
        /// same permission codes as the item tax rules.
        /// </summary>
        private void mainMenu_RULES_SALES_INVOICE_TAX_RULES_Click(object sender, EventArgs e)
        {
            //check permission
            enReturnCode rc = CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 34 });
            if (rc != enReturnCode.OK)
            {
                //Insufficient permission
                Msg.Err(CLocale.GetTextByName(enReturnCode.Insufficent_Permission.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Insufficent_Permission]));
                return;
            }

            if (m_InvoiceSaleTaxRulesControl == null)
            {
                m_InvoiceSaleTaxRulesControl = new InvoiceSaleTaxRulesControl();
            }

            // The same clear, add and dock steps replace whatever view the panel held.
            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_InvoiceSaleTaxRulesControl);
            m_InvoiceSaleTaxRulesControl.Dock = DockStyle.Fill;
        }
        #endregion

        #region Rules - Item/Service Purchase Tax Rules
        /// <summary>
        /// Shows the item purchase tax rules view, built once into m_ItemPurchaseTaxRulesControl
        /// and reused afterwards.
        /// </summary>
        private void mainMenu_RULES_PURCHASES_ITEM_TAX_RULES_Click(object sender, EventArgs e)
        {
            //check permission
            enReturnCode rc = CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 34 });
            if (rc != enReturnCode.OK)
            {
                //Insufficient permission
                Msg.Err(CLocale.GetTextByName(enReturnCode.Insufficent_Permission.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Insufficent_Permission]));
                return;
            }

            if (m_ItemPurchaseTaxRulesControl == null)
            {
                m_ItemPurchaseTaxRulesControl = new ItemPurchaseTaxRulesControl();
            }

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_ItemPurchaseTaxRulesControl);
            m_ItemPurchaseTaxRulesControl.Dock = DockStyle.Fill;
        }
        #endregion

        #region Rules - Invoice Discount Rules
        /// <summary>
        /// This handler and the three discount handlers after it all check permission codes 0 and
        /// 37. This one shows the invoice discount rules view, cached in m_InvoiceDiscountControl.
        /// </summary>
        private void mainMenu_INVOICE_DICOUNT_RULES_Click(object sender, EventArgs e)
        {
            enReturnCode rc = CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 37 });
            if (rc != enReturnCode.OK)
            {
                //Insufficient permission
                Msg.Err(CLocale.GetTextByName(enReturnCode.Insufficent_Permission.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Insufficent_Permission]));
                return;
            }

            if (m_InvoiceDiscountControl == null)
            {
                m_InvoiceDiscountControl = new InvoiceDiscountRulesControl();
            }

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_InvoiceDiscountControl);
            m_InvoiceDiscountControl.Dock = DockStyle.Fill;
        }
        #endregion

        #region Rules - Item Discount Rules
        /// <summary>
        /// Shows the item discount rules view, built on first use and kept in
        /// m_ItemDiscountControl.
        /// </summary>
        private void mainMenu_ITEM_DICOUNT_RULES_Click(object sender, EventArgs e)
        {
            //check permission
            enReturnCode rc = CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 37 });
            if (rc != enReturnCode.OK)
            {
                //Insufficient permission
                Msg.Err(CLocale.GetTextByName(enReturnCode.Insufficent_Permission.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Insufficent_Permission]));
                return;
            }

            if (m_ItemDiscountControl == null)
            {
                m_ItemDiscountControl = new ItemDiscountRulesControl();
            }

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_ItemDiscountControl);
            m_ItemDiscountControl.Dock = DockStyle.Fill;
        }
        #endregion

        #region Rules - Customer Discount Rules
        /// <summary>
        /// Shows CustomerDiscountRulesControl, cached in m_CustomerDiscountControl, behind
        /// permission codes 0 and 37.
        /// </summary>
        private void mainMenu_LOYALTY_RULES_Click(object sender, EventArgs e)
        {
            //check permission
            enReturnCode rc = CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 37 });
            if (rc != enReturnCode.OK)
            {
                //Insufficient permission
                Msg.Err(CLocale.GetTextByName(enReturnCode.Insufficent_Permission.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Insufficent_Permission]));
                return;
            }

            if (m_CustomerDiscountControl == null)
            {
                m_CustomerDiscountControl = new CustomerDiscountRulesControl();
            }

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_CustomerDiscountControl);
            m_CustomerDiscountControl.Dock = DockStyle.Fill;
        }
        #endregion

        #region Rules - Discount Coupon Rules
        /// <summary>
        /// Shows the discount coupon rules view, cached in m_DiscountCouponRulesControl.
        /// </summary>
        private void mainMenu_DISCOUNT_COUPON_RULES_Click(object sender, EventArgs e)
        {
            //check permission
            enReturnCode rc = CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 37 });
            if (rc != enReturnCode.OK)
            {
                //Insufficient permission
                Msg.Err(CLocale.GetTextByName(enReturnCode.Insufficent_Permission.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Insufficent_Permission]));
                return;
            }

            if (m_DiscountCouponRulesControl == null)
            {
                m_DiscountCouponRulesControl = new DiscountCouponRulesControl();
            }

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_DiscountCouponRulesControl);
            m_DiscountCouponRulesControl.Dock = DockStyle.Fill;
        }
        #endregion

        #region Rules - Business Logic
        /// <summary>
        /// Checks permission codes 0 and 110, the same codes used by the database, settings and
        /// terminal settings handlers. Instead of a panel view it opens RulesetSelectionDialog
        /// modally and ignores the result.
        /// </summary>
        private void mainMenu_BUSINESS_RULES_Click(object sender, EventArgs e)
        {
            //check permission
            enReturnCode rc = CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 110 });
            if (rc != enReturnCode.OK)
            {
                //Insufficient permission
                Msg.Err(CLocale.GetTextByName(enReturnCode.Insufficent_Permission.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Insufficent_Permission]));
                return;
            }

            using (RulesetSelectionDialog dlg = new RulesetSelectionDialog())
            {
                dlg.ShowDialog(this);
            }
        }
        #endregion

        #region Help - Documentation
        /// <summary>
        /// Help has no permission check. It first tries to open Help/Index.html under the
        /// application directory through CUtility.OpenWebsite. If that throws, it falls back to the
        /// embedded browser control in the client panel.
        /// </summary>
        private void mainMenu_HELP_HELP_Click(object sender, EventArgs e)
        {
            try
            {
                // Path.Combine joins the three parts with the platform separator. For example, an
                // application directory of C:\App gives C:\App\Help\Index.html.
                CUtility.OpenWebsite(Path.Combine(CUtility.ApplicationDirectory.FullName, "Help", "Index.html"), "", "", "");
            }
            catch (Exception ex)
            {
                // Two log entries are written, a warning with a fixed text and then the exception
                // itself.
                CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Warning, "Failed to open help (documentation).");
                CLoggingHelper.INSTANCE.Write(ex);

                // The fallback browser control is cached like the other views, so later failures
                // reuse the same instance.
                if (m_WebBrowserControl == null)
                {
                    m_WebBrowserControl = new WebBrowserControl();
                }

                pnlClientArea.Controls.Clear();
                pnlClientArea.Controls.Add(m_WebBrowserControl);
                m_WebBrowserControl.Dock = DockStyle.Fill;
                // LoadHelp is called after docking, each time the fallback runs.
                m_WebBrowserControl.LoadHelp();
            }
        }
        #endregion

        #region Help - Database
        /// <summary>
        /// Checks permission codes 0 and 110, then loads DbSettingsDialog from CAppConfig. On OK it
        /// writes the values back and saves them, stores the office id, code and name as settings,
        /// and closes the program. Cancelling changes nothing.
        /// </summary>
        private void mainMenu_HELP_DATABASE_Click(object sender, EventArgs e)
        {
            //check permission
            enReturnCode rc = CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 110 });
            if (rc != enReturnCode.OK)
            {
                //Insufficient permission
                Msg.Err(CLocale.GetTextByName(enReturnCode.Insufficent_Permission.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Insufficent_Permission]));
                return;
            }

            using (DbSettingsDialog dlg = new DbSettingsDialog())
            {
                // A blank or whitespace PrimaryDBMSType shows in the dialog as "SQLServer".
                // Because OK writes the dialog's value back, accepting with a blank config saves
                // "SQLServer".
                dlg.DBMSType = string.IsNullOrWhiteSpace(CAppConfig.PrimaryDBMSType) ? "SQLServer" : CAppConfig.PrimaryDBMSType;
                dlg.AuthenticationType = CAppConfig.PrimaryAuthentication;
                dlg.DbHost = CAppConfig.PrimaryDBMSHost;
                dlg.Database = CAppConfig.PrimaryDbName;
                dlg.DbUser = CAppConfig.PrimaryDbUser;
                dlg.DbPassword = CAppConfig.PrimaryDbPwd;
                dlg.HeadOfficeWebsite = CAppConfig.SyncUrl;
                dlg.AutoBackup = CAppConfig.AutoBackup;
                dlg.BackupDirectory = CAppConfig.BackupDirectory;
                dlg.BackupSchedule = CAppConfig.BackupSchedule;
                dlg.BackupDay = CAppConfig.BackupDay;
                dlg.BackupTime = CAppConfig.BackupTime;
                dlg.BackupSelectedTime = CAppConfig.BackupSelectedTime;

                dlg.OfficeId = CAppConfig.OfficeId;
                dlg.OfficeName = CAppConfig.OfficeName;

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    //save DB info
                    CAppConfig.PrimaryDBMSType = dlg.DBMSType;
                    CAppConfig.PrimaryDBMSHost = dlg.DbHost;
                    CAppConfig.PrimaryAuthentication = dlg.AuthenticationType;
                    CAppConfig.PrimaryDbName = dlg.Database;
                    CAppConfig.PrimaryDbUser = dlg.DbUser;
                    CAppConfig.PrimaryDbPwd = dlg.DbPassword;
                    CAppConfig.SyncUrl = dlg.HeadOfficeWebsite;
                    CAppConfig.AutoBackup = dlg.AutoBackup;
                    CAppConfig.BackupDirectory = dlg.BackupDirectory;
                    CAppConfig.BackupSchedule = dlg.BackupSchedule;
                    CAppConfig.BackupDay = dlg.BackupDay;
                    CAppConfig.BackupTime = dlg.BackupTime;
                    CAppConfig.BackupSelectedTime = dlg.BackupSelectedTime;

                    CAppConfig.OfficeId = dlg.OfficeId;
                    CAppConfig.OfficeCode = dlg.OfficeCode;
                    CAppConfig.OfficeName = dlg.OfficeName;
                    // SaveUpdate runs after every CAppConfig property is assigned. The settings
                    // written below read OfficeId, OfficeCode and OfficeName back from CAppConfig,
                    // so those must be set above first.
                    CAppConfig.SaveUpdate();

                    // One VMSettings object is reused for three name and value pairs. Each
                    // SaveChanges call writes the pair current at that moment, so every pair must
                    // be assigned before its own save. OfficeId is converted with ToString.
                    VMSettings setting = new VMSettings()
                    {
                        SettingName = "SyncOfficeId",
                        SettingValue = CAppConfig.OfficeId.ToString()
                    };
                    setting.SaveChanges();

                    setting.SettingName = "SyncOfficeCode";
                    setting.SettingValue = CAppConfig.OfficeCode;
                    setting.SaveChanges();

                    setting.SettingName = "SyncOfficeName";
                    setting.SettingValue = CAppConfig.OfficeName;
                    setting.SaveChanges();

                    // The user is told the program will exit. ExitAppSilently and m_PromptExit are
                    // set before the exit toolbar handler is called directly, so that handler sees
                    // them. The exit button is passed as sender, along with this click's event
                    // args.
                    Msg.Info(CLocale.GetTextByName("RESTART_PROGRAM", "Program will exit now. Please launch it again."));
                    ExitAppSilently = true;
                    this.m_PromptExit = false;
                    this.mainToolbar_BTN_EXIT_Click(this.mainToolbar_BTN_EXIT, e);
                }
            }
        }
        #endregion

        #region Help - Settings
        /// <summary>
        /// Program settings checks permission codes 0 and 110. When SettingsDialog returns OK, the
        /// same restart message and exit call follow. Unlike the database handler, this one sets
        /// only ExitAppSilently and leaves m_PromptExit as it is.
        /// </summary>
        private void mainMenu_HELP_SETTINGS_Click(object sender, EventArgs e)
        {
            //check permission
            enReturnCode rc = CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 110 });
            if (rc != enReturnCode.OK)
            {
                //Insufficient permission
                Msg.Err(CLocale.GetTextByName(enReturnCode.Insufficent_Permission.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Insufficent_Permission]));
                return;
            }

            using (SettingsDialog dlg = new SettingsDialog())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    Msg.Info(CLocale.GetTextByName("RESTART_PROGRAM", "Program will exit now. Please launch it again."));
                    ExitAppSilently = true;
                    this.mainToolbar_BTN_EXIT_Click(this.mainToolbar_BTN_EXIT, e);
                }
            }
        }
        #endregion

        #region Help - Feedback
        /// <summary>
        /// Feedback has no permission check; it opens a modal dialog and ignores the result.
        /// </summary>
        private void mainMenu_HELP_FEEDBACK_Click(object sender, EventArgs e)
        {
            using (FeedbackDialog dlg = new FeedbackDialog())
            {
                dlg.ShowDialog(this);
            }
        }
        #endregion

        #region Help - License
        /// <summary>
        /// ViewLicenseDialog opens only when all three conditions hold: the license file exists, it
        /// is valid, and LicensePeriodTypeId is not 0. If any one fails, NewLicenseDialog opens
        /// instead. For example, a valid existing file with period type 0 still leads to
        /// NewLicenseDialog.
        /// </summary>
        private void mainMenu_HELP_LICENSE_Click(object sender, EventArgs e)
        {
            if (CLicenseInfo.INSTANCE.ExistLicenseFile && CLicenseInfo.INSTANCE.IsValid && CLicenseInfo.INSTANCE.LicensePeriodTypeId != 0)
            {
                using (ViewLicenseDialog dlg = new ViewLicenseDialog())
                {
                    dlg.ShowDialog(this);
                }
            }
            else
            {
                using (NewLicenseDialog dlg = new NewLicenseDialog())
                {
                    dlg.ShowDialog(this);
                }
            }
        }
        #endregion

        #region Help - About
        /// <summary>
        /// About has no permission check; it shows a modal dialog and ignores the result.
        /// </summary>
        private void mainMenu_HELP_ABOUT_Click(object sender, EventArgs e)
        {
            using (AboutDialog dlg = new AboutDialog())
            {
                dlg.ShowDialog(this);
            }
        }
        #endregion

        #region Terminal - Cashier
        /// <summary>
        /// The cashier terminal checks permission codes 0 and 55. It then opens SalesTerminalWindow
        /// modally and reactivates the main window once the terminal closes.
        /// </summary>
        private void mainToolbar_BTN_TERMINAL_Click(object sender, EventArgs e)
        {
            //check permission
            enReturnCode rc = CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 55 });
            if (rc != enReturnCode.OK)
            {
                //Insufficient permission
                Msg.Err(CLocale.GetTextByName(enReturnCode.Insufficent_Permission.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Insufficent_Permission]));
                return;
            }

            using (SalesTerminalWindow dlg = new SalesTerminalWindow())
            {
                // The current user's sale desk is set from CAppConfig.SalesDeskId before
                // ShowDialog, so the value is in place for as long as the terminal is open.
                CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk = CAppConfig.SalesDeskId;
                dlg.ShowDialog(this);

                //must be called when dlg is closed because ElteRio.Devices.CCustomerDisplay might hide this window. This happens in
                //2 cases: 1) Weighing is finished, either the item/service weight has been fetched or operator manually enter weight. 
                //2) This window regains focus. That we should activate again when dlg is closed.
                this.Activate();
            }
        }
        #endregion

        #region Terminal - Cashier Settings
        /// <summary>
        /// Terminal settings checks permission codes 0 and 110 and opens SalesTerminalSettings
        /// modally; its result is not used.
        /// </summary>
        private void mainToolbar_BTN_TERMINAL_SETTINGS_Click(object sender, EventArgs e)
        {
            //check permission
            enReturnCode rc = CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 110 });
            if (rc != enReturnCode.OK)
            {
                //Insufficient permission
                Msg.Err(CLocale.GetTextByName(enReturnCode.Insufficent_Permission.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Insufficent_Permission]));
                return;
            }

            using (SalesTerminalSettings dlg = new SalesTerminalSettings())
            {
                dlg.ShowDialog(this);
            }
        }
        #endregion

        #region Accounts - Chart Of Accounts
        /// <summary>
        /// This handler and the bank and credit card handlers below check permission codes 0 and
        /// 123. Unlike the rule views, the account views call RefreshListControl after docking on
        /// every click. That means a cached control reloads its list each time it is shown.
        /// </summary>
        private void mainToolbar_DD_BTN_ACCOUNTS_CHART_OF_ACCOUNTS_Click(object sender, EventArgs e)
        {
            //check permission
            enReturnCode rc = CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 123 });
            if (rc != enReturnCode.OK)
            {
                //Insufficient permission
                Msg.Err(CLocale.GetTextByName(enReturnCode.Insufficent_Permission.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Insufficent_Permission]));
                return;
            }

            if (m_ChartOfAccountsControl == null)
            {
                m_ChartOfAccountsControl = new ChartOfAccountsControl();
            }

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_ChartOfAccountsControl);
            m_ChartOfAccountsControl.Dock = DockStyle.Fill;
            m_ChartOfAccountsControl.RefreshListControl();
        }
        #endregion

        #region Accounts - Deposits Sent By Branches List
        /// <summary>
        /// Shows the deposits-sent-by-branches list, which checks its own permission codes 0 and
        /// 116. The control is cached in its m_ field and refreshed on every click.
        /// </summary>
        private void mainMenu_ACCOUNTS_DEPOSITS_SENT_BY_BRANCHES_Click(object sender, EventArgs e)
        {
            //check permission
            enReturnCode rc = CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 116 });
            if (rc != enReturnCode.OK)
            {
                //Insufficient permission
                Msg.Err(CLocale.GetTextByName(enReturnCode.Insufficent_Permission.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Insufficent_Permission]));
                return;
            }

            if (m_DepositsSentByBranchesListControl == null)
            {
                m_DepositsSentByBranchesListControl = new DepositsSentByBranchesListControl();
            }

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_DepositsSentByBranchesListControl);
            m_DepositsSentByBranchesListControl.Dock = DockStyle.Fill;
            m_DepositsSentByBranchesListControl.RefreshListControl();
        }
        #endregion
        
        #region Accounts - Head Office Bank Accounts
        /// <summary>
        /// Shows the head office bank accounts view, built once, then docked and refreshed each
        /// time it is opened.
        /// </summary>
        private void mainToolbar_DD_BTN_ACCOUNTS_BANKS_ACCOUNTS_Click(object sender, EventArgs e)
        {
            //check permission
            enReturnCode rc = CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 123 });
            if (rc != enReturnCode.OK)
            {
                //Insufficient permission
                Msg.Err(CLocale.GetTextByName(enReturnCode.Insufficent_Permission.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Insufficent_Permission]));
                return;
            }

            if (m_HeadOfficeBankAccountsControl == null)
            {
                m_HeadOfficeBankAccountsControl = new HeadOfficeBankAccountsControl();
            }

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_HeadOfficeBankAccountsControl);
            m_HeadOfficeBankAccountsControl.Dock = DockStyle.Fill;
            m_HeadOfficeBankAccountsControl.RefreshListControl();
        }
        #endregion

        #region Accounts - Credit Card Accounts
        /// <summary>
        /// Shows the head office credit card accounts view, built once, then docked and refreshed
        /// each time it is opened.
        /// </summary>
        private void mainToolbar_DD_BTN_ACCOUNTS_CREDIT_CARD_ACCOUNTS_Click(object sender, EventArgs e)
        {
            //check permission
            enReturnCode rc = CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 123 });
            if (rc != enReturnCode.OK)
            {
                //Insufficient permission
                Msg.Err(CLocale.GetTextByName(enReturnCode.Insufficent_Permission.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Insufficent_Permission]));
                return;
            }

            if (m_HeadOfficeCreditCardAccountsControl == null)
            {
                m_HeadOfficeCreditCardAccountsControl = new HeadOfficeCreditCardAccountsControl();
            }

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_HeadOfficeCreditCardAccountsControl);
            m_HeadOfficeCreditCardAccountsControl.Dock = DockStyle.Fill;
            m_HeadOfficeCreditCardAccountsControl.RefreshListControl();
        }
        #endregion
    }
}
