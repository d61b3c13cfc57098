/*
 * The main window's menu handlers and its status-bar refresh. Most handlers follow the same
 * sequence: ask CheckAnyPermissions about a set of permission codes, show a localized
 * permission-denied error and stop if the answer is not PERMISSION_ALLOWED, and otherwise put a
 * view control into pnlClientArea by clearing the panel, adding the control and docking it to
 * fill. List views are created on first use and kept in m_ fields, so they are reused on later
 * clicks. The two ledger handlers instead run a lookup dialog, keep its filters in fields between
 * clicks, and build a new ledger control for each chosen account. Switching user first checks the
 * register start-of-day and end-of-day state.
 */
using System;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class AppMainWindow:Windows.ThemedForm
    {
        /// <summary>
        /// Refreshes the status bar from the passed time: the current user's full name, the
        /// formatted date and time, and at most one queued status message. Each call dequeues a
        /// single message, so three queued messages take three calls to show. Any exception,
        /// including one from InvokeUIMethod itself, is caught and dropped so a failed refresh
        /// never reaches the caller.
        /// </summary>
        private void StatusBarClock(DateTime _CurrentDateTime)
        {
            try
            {
                // The update runs as a delegate handed to Common.CUtility.InvokeUIMethod with this
                // form. Inside it, the handle and disposed checks stop it from touching a form
                // that has no window yet or has already been closed.
                Common.CUtility.InvokeUIMethod(this, () =>
                {
                    if (this.IsHandleCreated && !this.IsDisposed)
                    {
                        // Each of the three label updates has its own try/catch. A failure in one,
                        // such as CurrentUser being null, does not stop the date or the status
                        // message from being updated.
                        try
                        {
                            if (lblUser != null && !lblUser.IsDisposed)
                            {
                                lblUser.Text = IntegrationKit.CClientContext.Current.LinkedPOS.CurrentUser.FullName;
                            }
                        }
                        catch { }
                        try
                        {
                            if (lblCurrentDateTime != null && !lblCurrentDateTime.IsDisposed)
                            {
                                // The time is formatted with the application's locale setting, not
                                // the thread culture, so the clock matches the format used
                                // elsewhere through CLocale.
                                lblCurrentDateTime.Text = _CurrentDateTime.ToString(Common.CLocale.DateTimeFormat);
                            }
                        }
                        catch { }
                        try
                        {
                            // The count check stops Dequeue from throwing on an empty queue. When
                            // the queue is empty, statusMessage keeps the last text it was given.
                            if (StatusMessages.Count > 0)
                            {
                                statusMessage.Text = StatusMessages.Dequeue();
                            }
                        }
                        catch { }
                    }
                });
            }
            catch { }

        }

        #region mainMenu Events

        /// <summary>
        /// Opens the user profiles view. Access needs SALES_POINT_ADMIN or USERS_EDIT; any return
        /// code other than PERMISSION_ALLOWED counts as a refusal.
        /// </summary>
        private void mainMenu_SECURITY_USERS_Click(object sender, EventArgs e)
        {
            if (IntegrationKit.CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                (ushort)Exceptions.enuAppPermissions.SALES_POINT_ADMIN,
                (ushort)Exceptions.enuAppPermissions.USERS_EDIT) != Exceptions.enReturnCode.PERMISSION_ALLOWED)
            {
                // The error text is looked up by the enum's name. The second argument is the text
                // MsgMap holds for the current language's two-letter ISO code and this return
                // code, passed in the same position where other calls here pass a default string.
                Windows.Msg.Err(Common.CLocale.GetTextByName(Exceptions.enReturnCode.ERR_PERMISSION_DENIED.ToString(), Exceptions.MsgMap.INST[IntegrationKit.CClientContext.Current.CurrentLanguage.LanguageISO2, Exceptions.enReturnCode.ERR_PERMISSION_DENIED]), this);
                return;
            }
            // When IsSecurityEnabledForExpress returns false, the handler does nothing more and
            // shows no message, even though the permission check passed.
            if (IsSecurityEnabledForExpress())
            {
                // The control is created once and kept in the field, so reopening the menu shows
                // the same instance with whatever state it had.
                if (m_UserProfilesControl == null)
                    m_UserProfilesControl = new UserProfilesControl();

                // Controls.Clear removes the previous view from the panel without disposing it,
                // which lets the cached controls in other fields be added back later.
                pnlClientArea.Controls.Clear();
                pnlClientArea.Controls.Add(m_UserProfilesControl);
                m_UserProfilesControl.Dock = DockStyle.Fill;
            }

        }
        /// <summary>
        /// Opens the user roles view. It uses the same permission check, security gate and
        /// cached-control steps as the users handler, but the non-admin permission it accepts is
        /// USERROLES_VIEW.
        /// </summary>
        private void mainMenu_SECURITY_USERROLES_Click(object sender, EventArgs e)
        {
            if (IntegrationKit.CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                (ushort)Exceptions.enuAppPermissions.SALES_POINT_ADMIN,
                (ushort)Exceptions.enuAppPermissions.USERROLES_VIEW) != Exceptions.enReturnCode.PERMISSION_ALLOWED)
            {
                Windows.Msg.Err(Common.CLocale.GetTextByName(Exceptions.enReturnCode.ERR_PERMISSION_DENIED.ToString(), Exceptions.MsgMap.INST[IntegrationKit.CClientContext.Current.CurrentLanguage.LanguageISO2, Exceptions.enReturnCode.ERR_PERMISSION_DENIED]), this);
                return;
            }
            if (IsSecurityEnabledForExpress())
            {
                if (m_UserRolesControl == null)
                    m_UserRolesControl = new UserRolesControl();

                pnlClientArea.Controls.Clear();
                pnlClientArea.Controls.Add(m_UserRolesControl);
                m_UserRolesControl.Dock = DockStyle.Fill;
            }

        }

        /// <summary>
        /// Opens the user designations list. It accepts the same permissions as the user profiles
        /// view, SALES_POINT_ADMIN or USERS_EDIT, and is also gated by IsSecurityEnabledForExpress.
        /// </summary>
        private void mainMenu_SECURITY_USERDESIGNATIONS_Click(object sender, EventArgs e)
        {
            if (IntegrationKit.CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                (ushort)Exceptions.enuAppPermissions.SALES_POINT_ADMIN,
                (ushort)Exceptions.enuAppPermissions.USERS_EDIT) != Exceptions.enReturnCode.PERMISSION_ALLOWED)
            {
                Windows.Msg.Err(Common.CLocale.GetTextByName(Exceptions.enReturnCode.ERR_PERMISSION_DENIED.ToString(), Exceptions.MsgMap.INST[IntegrationKit.CClientContext.Current.CurrentLanguage.LanguageISO2, Exceptions.enReturnCode.ERR_PERMISSION_DENIED]), this);
                return;
            }
            if (IsSecurityEnabledForExpress())
            {
                if (m_UserDesignationsControl == null)
                    m_UserDesignationsControl = new UserDesignationsListControl();

                pnlClientArea.Controls.Clear();
                pnlClientArea.Controls.Add(m_UserDesignationsControl);
                m_UserDesignationsControl.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Shows the time and attendance list, reusing the cached instance if one exists. No
        /// permission check or security gate comes before it.
        /// </summary>
        private void mainMenu_SECURITY_TIME_AND_ATTENDANCE_Click(object sender, EventArgs e)
        {
            if (m_UserTimeAndAttendanceListControl == null)
                m_UserTimeAndAttendanceListControl = new UserTimeAndAttendanceListControl();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_UserTimeAndAttendanceListControl);
            m_UserTimeAndAttendanceListControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Switches the logged-in user. When start/end-of-day registration is enabled or forced and
        /// start of day is done, end of day is dealt with first: if it is not done, the user may be
        /// offered the end-of-day dialog; if it is done and sales after it are not allowed, the
        /// application exits. The switch itself runs in every case except that exit.
        /// </summary>
        private void mainMenu_SECURITY_SWITCH_USER_Click(object sender, EventArgs e)
        {
            if (IntegrationKit.CRuntimeSettings.EnableRegisterStartEndOfDay || IntegrationKit.CRuntimeSettings.ForceRegisterStartEndOfDay)
            {
                if (IntegrationKit.CRuntimeSettings.IsStartOfDayCompleted)
                {
                    if (!IntegrationKit.CRuntimeSettings.IsEndOfDayCompleted)
                    {
                        // complete End of day
                        using (AccountingEndOfDayDialog _EndOfDayDialog = new AccountingEndOfDayDialog())
                        {
                            IntegrationKit.VMAccountingStartOfDay EndOfDay = null;
                            // The question is asked only when the lookup returns OK with an entry
                            // that has a non-blank id and no EndedOn value. If any of these fails,
                            // end of day is skipped silently and the user switch goes ahead.
                            if (IntegrationKit.CClientContext.Current.LinkedPOS.GetRegisterStartOfDayEntry(_EndOfDayDialog.StartEndOfDayId, out EndOfDay) == Exceptions.enReturnCode.OK &&
                                EndOfDay != null && !string.IsNullOrWhiteSpace(EndOfDay.StartEndOfDayId))
                            {
                                if (!EndOfDay.EndedOn.HasValue)
                                {
                                    // Answering No, or closing the dialog whatever its result,
                                    // does not block the switch. The code after this block runs
                                    // either way.
                                    if (Windows.Msg.Question(Common.CLocale.GetTextByName("QSTN_DO_YOU_WANT_TO_RUN_END_OF_DAY", "Do you want to run End of Day accounts before exit?"), null, this) == DialogResult.Yes)
                                    {
                                        _EndOfDayDialog.ShowDialog(this);
                                    }
                                }
                            }
                        }
                    }
                    else if (IntegrationKit.CRuntimeSettings.DoNotAllowSalesAfterUserCompletedEndOfDay)
                    {
                        // The message names the current user by filling their full name into {0}
                        // of the localized template.
                        Windows.Msg.Err(string.Format(Common.CLocale.GetTextByName("ERR_USER_ALREADY_COMPLETED_EOD", "User [{0}] has already completed End of Day and Sales after completing End of Day is not allowed."), IntegrationKit.CClientContext.Current.LinkedPOS.CurrentUser.FullName), this);
                        // Application.Exit closes the application, and the return keeps
                        // CUserAuth.SwitchUser from being reached on this path.
                        Application.Exit();
                        return;
                    }
                }
            }
            // SwitchUser's result is cast to enReturnCode. Only OK refreshes the label here, so
            // the new name appears at once instead of on the next StatusBarClock call.
            if ((Exceptions.enReturnCode)CUserAuth.SwitchUser(this) == Exceptions.enReturnCode.OK)
            {
                lblUser.Text = IntegrationKit.CClientContext.Current.LinkedPOS.CurrentUser.FullName;
            }
        }

        /// <summary>
        /// Opens the regions list. Any one of four permissions is enough: admin, handle region
        /// head, handle regions or view regions.
        /// </summary>
        private void mainMenu_ORGANIZATIONS_REGIONS_Click(object sender, EventArgs e)
        {
            if (IntegrationKit.CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                (ushort)Exceptions.enuAppPermissions.SALES_POINT_ADMIN,
                (ushort)Exceptions.enuAppPermissions.ORG_STRUCTURE_HANDLE_REGION_HEAD,
                (ushort)Exceptions.enuAppPermissions.ORG_STRUCTURE_HANDLE_REGIONS,
                (ushort)Exceptions.enuAppPermissions.ORG_STRUCTURE_VIEW_REGIONS) != Exceptions.enReturnCode.PERMISSION_ALLOWED)
            {
                Windows.Msg.Err(Common.CLocale.GetTextByName(Exceptions.enReturnCode.ERR_PERMISSION_DENIED.ToString(), Exceptions.MsgMap.INST[IntegrationKit.CClientContext.Current.CurrentLanguage.LanguageISO2, Exceptions.enReturnCode.ERR_PERMISSION_DENIED]), this);
                return;
            }
            if (m_OrgRegionsControl == null)
                m_OrgRegionsControl = new OrgRegionsListControl();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_OrgRegionsControl);
            m_OrgRegionsControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Opens the offices list for admins or holders of ORG_STRUCTURE_HANDLE_BRANCHES, and
        /// caches the control in m_OrgOfficesControl.
        /// </summary>
        private void mainMenu_ORGANIZATIONS_OFFICES_Click(object sender, EventArgs e)
        {
            if (IntegrationKit.CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                (ushort)Exceptions.enuAppPermissions.SALES_POINT_ADMIN,
                (ushort)Exceptions.enuAppPermissions.ORG_STRUCTURE_HANDLE_BRANCHES) != Exceptions.enReturnCode.PERMISSION_ALLOWED)
            {
                Windows.Msg.Err(Common.CLocale.GetTextByName(Exceptions.enReturnCode.ERR_PERMISSION_DENIED.ToString(), Exceptions.MsgMap.INST[IntegrationKit.CClientContext.Current.CurrentLanguage.LanguageISO2, Exceptions.enReturnCode.ERR_PERMISSION_DENIED]), this);
                return;
            }
            if (m_OrgOfficesControl == null)
                m_OrgOfficesControl = new OrgOfficesListControl();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_OrgOfficesControl);
            m_OrgOfficesControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Opens the sales desks list, which only SALES_POINT_ADMIN may open. The control is kept
        /// in m_ClientStationsControl.
        /// </summary>
        private void mainMenu_ORGANIZATIONS_SALES_DESKS_Click(object sender, EventArgs e)
        {
            if (IntegrationKit.CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                (ushort)Exceptions.enuAppPermissions.SALES_POINT_ADMIN) != Exceptions.enReturnCode.PERMISSION_ALLOWED)
            {
                Windows.Msg.Err(Common.CLocale.GetTextByName(Exceptions.enReturnCode.ERR_PERMISSION_DENIED.ToString(), Exceptions.MsgMap.INST[IntegrationKit.CClientContext.Current.CurrentLanguage.LanguageISO2, Exceptions.enReturnCode.ERR_PERMISSION_DENIED]), this);
                return;
            }
            if (m_ClientStationsControl == null)
                m_ClientStationsControl = new SalesDesksListControl();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_ClientStationsControl);
            m_ClientStationsControl.Dock = DockStyle.Fill;
        }
        
        /// <summary>
        /// Opens the chart of accounts for admins or holders of MANAGE_ACC_CHART_OF_ACCTS.
        /// </summary>
        private void mainMenu_ACCOUNTING_CHART_OF_ACCOUNTS_Click(object sender, EventArgs e)
        {
            if (IntegrationKit.CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                (ushort)Exceptions.enuAppPermissions.SALES_POINT_ADMIN,
                (ushort)Exceptions.enuAppPermissions.MANAGE_ACC_CHART_OF_ACCTS) != Exceptions.enReturnCode.PERMISSION_ALLOWED)
            {
                Windows.Msg.Err(Common.CLocale.GetTextByName(Exceptions.enReturnCode.ERR_PERMISSION_DENIED.ToString(), Exceptions.MsgMap.INST[IntegrationKit.CClientContext.Current.CurrentLanguage.LanguageISO2, Exceptions.enReturnCode.ERR_PERMISSION_DENIED]), this);
                return;
            }
            if (m_ChartOfAccountsControl == null)
                m_ChartOfAccountsControl = new ChartOfAccountsControl();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_ChartOfAccountsControl);
            m_ChartOfAccountsControl.Dock = DockStyle.Fill;
            // The list is refreshed after it is shown every time, so the cached control reloads
            // its data on each visit instead of showing what it loaded when first created.
            m_ChartOfAccountsControl.RefreshListControl();
        }

        /// <summary>
        /// Shows a supplier's ledger after the user picks an account. The filters used in the
        /// lookup are stored in fields, so the next lookup starts with the same filters and
        /// selection.
        /// </summary>
        private void mainMenu_ACCOUNTING_SUPPLIERLEDGER_Click(object sender, EventArgs e)
        {
            if (IntegrationKit.CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                (ushort)Exceptions.enuAppPermissions.SALES_POINT_ADMIN,
                (ushort)Exceptions.enuAppPermissions.ACC_SUPPLIER_LEDGER_VIEW) != Exceptions.enReturnCode.PERMISSION_ALLOWED)
            {
                Windows.Msg.Err(Common.CLocale.GetTextByName(Exceptions.enReturnCode.ERR_PERMISSION_DENIED.ToString(), Exceptions.MsgMap.INST[IntegrationKit.CClientContext.Current.CurrentLanguage.LanguageISO2, Exceptions.enReturnCode.ERR_PERMISSION_DENIED]), this);
                return;
            }
            using (AllSupplierLookupDialog _LookupDialog = new AllSupplierLookupDialog { _Filters = m_SuppliersFilters, _SelectedFilter = m_SuppliersSelectedFilter})
            {
                // Filters are saved back only when the dialog ends with OK. If it is cancelled,
                // the stored filters stay as they were and the current view is left in place.
                if (_LookupDialog.ShowDialog(this) == DialogResult.OK)
                {
                    m_SuppliersFilters = _LookupDialog._Filters;
                    m_SuppliersSelectedFilter = _LookupDialog._SelectedFilter;
                    // A new ledger control is built for each chosen supplier and is not cached.
                    // The account key, number and name are set after it is docked into the panel.
                    SupplierLedgerControl _SelectedControl = new SupplierLedgerControl();
                    pnlClientArea.Controls.Clear();
                    pnlClientArea.Controls.Add(_SelectedControl);
                    _SelectedControl.Dock = DockStyle.Fill;

                    _SelectedControl.SupplierAccountPK = _LookupDialog.Account.AccountIdPK;
                    _SelectedControl.SupplierAccountNumber = _LookupDialog.Account.AccountNumber;
                    _SelectedControl.SupplierName = _LookupDialog.Account.AccountName;
                }
            }
        }

        /// <summary>
        /// Shows a customer's ledger through the same steps as the supplier ledger. It uses the
        /// customer filter fields, the CustomerLookupDialog and the ACC_CUSTOMER_LEDGER_VIEW
        /// permission.
        /// </summary>
        private void mainMenu_ACCOUNTING_CUSTOMERLEDGER_Click(object sender, EventArgs e)
        {
            if (IntegrationKit.CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                (ushort)Exceptions.enuAppPermissions.SALES_POINT_ADMIN,
                (ushort)Exceptions.enuAppPermissions.ACC_CUSTOMER_LEDGER_VIEW) != Exceptions.enReturnCode.PERMISSION_ALLOWED)
            {
                Windows.Msg.Err(Common.CLocale.GetTextByName(Exceptions.enReturnCode.ERR_PERMISSION_DENIED.ToString(), Exceptions.MsgMap.INST[IntegrationKit.CClientContext.Current.CurrentLanguage.LanguageISO2, Exceptions.enReturnCode.ERR_PERMISSION_DENIED]), this);
                return;
            }
            using (CustomerLookupDialog _LookupDialog = new CustomerLookupDialog { _Filters = m_CustomersFilters, _SelectedFilter = m_CustomersSelectedFilter })
            {
                // Only an OK result replaces the stored customer filters and the client area.
                if (_LookupDialog.ShowDialog(this) == DialogResult.OK)
                {
                    m_CustomersFilters = _LookupDialog._Filters;
                    m_CustomersSelectedFilter = _LookupDialog._SelectedFilter;
                    CustomerLedgerControl _SelectedControl = new CustomerLedgerControl();
                    pnlClientArea.Controls.Clear();
                    pnlClientArea.Controls.Add(_SelectedControl);
                    _SelectedControl.Dock = DockStyle.Fill;

                    _SelectedControl.CustomerAccountPK = _LookupDialog.Account.AccountIdPK;
                    _SelectedControl.CustomerAccountNumber = _LookupDialog.Account.AccountNumber;
                    _SelectedControl.CustomerName = _LookupDialog.Account.AccountName;
                }
            }
        }

        /// <summary>
        /// Opens the issued discount coupons list. Admin, or any of the view, add or edit coupon
        /// permissions, is enough.
        /// </summary>
        private void mainMenu_ACCOUNTING_DISCOUNT_COUPONS_ISSUED_Click(object sender, EventArgs e)
        {
            if (IntegrationKit.CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                (ushort)Exceptions.enuAppPermissions.SALES_POINT_ADMIN,
                (ushort)Exceptions.enuAppPermissions.ACCOUNTING_DISCOUNT_COUPONS_ISSUED_VIEW,
                (ushort)Exceptions.enuAppPermissions.ACCOUNTING_DISCOUNT_COUPONS_ISSUED_ADD,
                (ushort)Exceptions.enuAppPermissions.ACCOUNTING_DISCOUNT_COUPONS_ISSUED_EDIT) != Exceptions.enReturnCode.PERMISSION_ALLOWED)
            {
                Windows.Msg.Err(Common.CLocale.GetTextByName(Exceptions.enReturnCode.ERR_PERMISSION_DENIED.ToString(), Exceptions.MsgMap.INST[IntegrationKit.CClientContext.Current.CurrentLanguage.LanguageISO2, Exceptions.enReturnCode.ERR_PERMISSION_DENIED]), this);
                return;
            }
            // The coupon list is created once and held in m_DiscountCouponsListControl for later
            // clicks.
            if (m_DiscountCouponsListControl == null)
                m_DiscountCouponsListControl = new DiscountCouponsListControl();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(_DiscountCouponsListControl);
            _DiscountCouponsListControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Opens the owner investments and drawings list for admins or holders of
        /// ACCOUNTING_OWNER_INVESTMENT_AND_DRAWINGS_VIEW.
        /// </summary>
        private void mainMenu_ACCOUNTING_OWNER_INVESTMENT_DRAWING_Click(object sender, EventArgs e)
        {
            if (IntegrationKit.CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                (ushort)Exceptions.enuAppPermissions.SALES_POINT_ADMIN,
                (ushort)Exceptions.enuAppPermissions.ACCOUNTING_OWNER_INVESTMENT_AND_DRAWINGS_VIEW) != Exceptions.enReturnCode.PERMISSION_ALLOWED)
            {
                Windows.Msg.Err(Common.CLocale.GetTextByName(Exceptions.enReturnCode.ERR_PERMISSION_DENIED.ToString(), Exceptions.MsgMap.INST[IntegrationKit.CClientContext.Current.CurrentLanguage.LanguageISO2, Exceptions.enReturnCode.ERR_PERMISSION_DENIED]), this);
                return;
            }
            if (m_OwnerInvestmentDrawingListControl == null)
                m_OwnerInvestmentDrawingListControl = new OwnerInvestmentsDrawingsListControl();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(_OwnerInvestmentDrawingListControl);
            _OwnerInvestmentDrawingListControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Opens the properties and equipment list. It is gated by the same admin or
        /// owner-investment-and-drawings view permission pair used by the handlers below it, up to
        /// salaries and wages.
        /// </summary>
        private void mainMenu_ACCOUNTING_PROPERTIES_AND_EQUIPMENT_Click(object sender, EventArgs e)
        {
            if (IntegrationKit.CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                (ushort)Exceptions.enuAppPermissions.SALES_POINT_ADMIN,
                (ushort)Exceptions.enuAppPermissions.ACCOUNTING_OWNER_INVESTMENT_AND_DRAWINGS_VIEW) != Exceptions.enReturnCode.PERMISSION_ALLOWED)
            {
                Windows.Msg.Err(Common.CLocale.GetTextByName(Exceptions.enReturnCode.ERR_PERMISSION_DENIED.ToString(), Exceptions.MsgMap.INST[IntegrationKit.CClientContext.Current.CurrentLanguage.LanguageISO2, Exceptions.enReturnCode.ERR_PERMISSION_DENIED]), this);
                return;
            }
            if (m_PropertiesAndEquipmentListControl == null)
                m_PropertiesAndEquipmentListControl = new PropertiesAndEquipmentListControl();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(_PropertiesAndEquipmentListControl);
            _PropertiesAndEquipmentListControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Shows the foreign currency stock and refreshes it after docking, so each visit reloads
        /// the cached control's data.
        /// </summary>
        private void mainMenu_ACCOUNTING_FOREIGN_CURRENCY_STOCK_Click(object sender, EventArgs e)
        {
            if (IntegrationKit.CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                (ushort)Exceptions.enuAppPermissions.SALES_POINT_ADMIN,
                (ushort)Exceptions.enuAppPermissions.ACCOUNTING_OWNER_INVESTMENT_AND_DRAWINGS_VIEW) != Exceptions.enReturnCode.PERMISSION_ALLOWED)
            {
                Windows.Msg.Err(Common.CLocale.GetTextByName(Exceptions.enReturnCode.ERR_PERMISSION_DENIED.ToString(), Exceptions.MsgMap.INST[IntegrationKit.CClientContext.Current.CurrentLanguage.LanguageISO2, Exceptions.enReturnCode.ERR_PERMISSION_DENIED]), this);
                return;
            }
            if (m_ForeignCurrenciesStockControl == null)
                m_ForeignCurrenciesStockControl = new ForeignCurrenciesStockControl();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_ForeignCurrenciesStockControl);
            m_ForeignCurrenciesStockControl.Dock = DockStyle.Fill;
            m_ForeignCurrenciesStockControl.RefreshListControl();
        }

        /// <summary>
        /// Shows the foreign currency ledger. As with the stock view, the cached control is
        /// refreshed on every visit.
        /// </summary>
        private void mainMenu_ACCOUNTING_FOREIGN_CURRENCY_LEDGER_Click(object sender, EventArgs e)
        {
            if (IntegrationKit.CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                (ushort)Exceptions.enuAppPermissions.SALES_POINT_ADMIN,
                (ushort)Exceptions.enuAppPermissions.ACCOUNTING_OWNER_INVESTMENT_AND_DRAWINGS_VIEW) != Exceptions.enReturnCode.PERMISSION_ALLOWED)
            {
                Windows.Msg.Err(Common.CLocale.GetTextByName(Exceptions.enReturnCode.ERR_PERMISSION_DENIED.ToString(), Exceptions.MsgMap.INST[IntegrationKit.CClientContext.Current.CurrentLanguage.LanguageISO2, Exceptions.enReturnCode.ERR_PERMISSION_DENIED]), this);
                return;
            }
            if (m_ForeignCurrenciesLedgerControl == null)
                m_ForeignCurrenciesLedgerControl = new ForeignCurrenciesLedgerControl();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_ForeignCurrenciesLedgerControl);
            m_ForeignCurrenciesLedgerControl.Dock = DockStyle.Fill;
            m_ForeignCurrenciesLedgerControl.RefreshListControl();
        }
 
        /// <summary>
        /// Opens the list of deposits sent to head office and calls RefreshListControl after
        /// docking, so the reused control shows current entries.
        /// </summary>
        private void mainMenu_ACCOUNTING_BRANCH_OPERATIONS_SEND_CASH_TO_HEAD_OFFICE_Click(object sender, EventArgs e)
        {
            if (IntegrationKit.CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                (ushort)Exceptions.enuAppPermissions.SALES_POINT_ADMIN,
                (ushort)Exceptions.enuAppPermissions.ACCOUNTING_OWNER_INVESTMENT_AND_DRAWINGS_VIEW) != Exceptions.enReturnCode.PERMISSION_ALLOWED)
            {
                Windows.Msg.Err(Common.CLocale.GetTextByName(Exceptions.enReturnCode.ERR_PERMISSION_DENIED.ToString(), Exceptions.MsgMap.INST[IntegrationKit.CClientContext.Current.CurrentLanguage.LanguageISO2, Exceptions.enReturnCode.ERR_PERMISSION_DENIED]), this);
                return;
            }
            if (m_DepositsSentToHeadOfficeListControl == null)
                m_DepositsSentToHeadOfficeListControl = new DepositsSentToHeadOfficeListControl();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_DepositsSentToHeadOfficeListControl);
            m_DepositsSentToHeadOfficeListControl.Dock = DockStyle.Fill;
            m_DepositsSentToHeadOfficeListControl.RefreshListControl();
        }

        /// <summary>
        /// Opens the list of tax paid on purchases, created on first use and held in
        /// m_TaxPaidOnPurchasesListControl.
        /// </summary>
        private void mainMenu_ACCOUNTING_TAX_PAID_ON_PURCHASES_Click(object sender, EventArgs e)
        {
            if (IntegrationKit.CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                (ushort)Exceptions.enuAppPermissions.SALES_POINT_ADMIN,
                (ushort)Exceptions.enuAppPermissions.ACCOUNTING_OWNER_INVESTMENT_AND_DRAWINGS_VIEW) != Exceptions.enReturnCode.PERMISSION_ALLOWED)
            {
                Windows.Msg.Err(Common.CLocale.GetTextByName(Exceptions.enReturnCode.ERR_PERMISSION_DENIED.ToString(), Exceptions.MsgMap.INST[IntegrationKit.CClientContext.Current.CurrentLanguage.LanguageISO2, Exceptions.enReturnCode.ERR_PERMISSION_DENIED]), this);
                return;
            }
            if (m_TaxPaidOnPurchasesListControl == null)
                m_TaxPaidOnPurchasesListControl = new TaxPaidOnPurchasesListControl();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(_TaxPaidOnPurchasesListControl);
            _TaxPaidOnPurchasesListControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Opens the list of sales tax or VAT collected. Its permission check is the same as for
        /// the tax paid on purchases view.
        /// </summary>
        private void mainMenu_ACCOUNTING_TAX_COLLECTED_SALES_TAX_VAT_Click(object sender, EventArgs e)
        {
            if (IntegrationKit.CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                (ushort)Exceptions.enuAppPermissions.SALES_POINT_ADMIN,
                (ushort)Exceptions.enuAppPermissions.ACCOUNTING_OWNER_INVESTMENT_AND_DRAWINGS_VIEW) != Exceptions.enReturnCode.PERMISSION_ALLOWED)
            {
                Windows.Msg.Err(Common.CLocale.GetTextByName(Exceptions.enReturnCode.ERR_PERMISSION_DENIED.ToString(), Exceptions.MsgMap.INST[IntegrationKit.CClientContext.Current.CurrentLanguage.LanguageISO2, Exceptions.enReturnCode.ERR_PERMISSION_DENIED]), this);
                return;
            }
            if (m_TaxCollectedOnSalesListControl == null)
                m_TaxCollectedOnSalesListControl = new TaxCollectedOnSalesListControl();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(_TaxCollectedOnSalesListControl);
            _TaxCollectedOnSalesListControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Opens the list of tax collected on salaries and wages, under the same admin or
        /// owner-investment-and-drawings view check.
        /// </summary>
        private void mainMenu_ACCOUNTING_TAX_COLLECTED_SALARIES_AND_WAGES_Click(object sender, EventArgs e)
        {
            if (IntegrationKit.CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                (ushort)Exceptions.enuAppPermissions.SALES_POINT_ADMIN,
                (ushort)Exceptions.enuAppPermissions.ACCOUNTING_OWNER_INVESTMENT_AND_DRAWINGS_VIEW) != Exceptions.enReturnCode.PERMISSION_ALLOWED)
            {
                Windows.Msg.Err(Common.CLocale.GetTextByName(Exceptions.enReturnCode.ERR_PERMISSION_DENIED.ToString(), Exceptions.MsgMap.INST[IntegrationKit.CClientContext.Current.CurrentLanguage.LanguageISO2, Exceptions.enReturnCode.ERR_PERMISSION_DENIED]), this);
                return;
            }
            if (m_TaxCollectedOnSalariesAndWagesListControl == null)
                m_TaxCollectedOnSalariesAndWagesListControl = new TaxCollectedOnSalariesAndWagesListControl();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(_TaxCollectedOnSalariesAndWagesListControl);
            _TaxCollectedOnSalariesAndWagesListControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Opens the expenses list. Admin, INVENTORY_VIEW_AND_EXECUTE_EXPENSES or
        /// INVENTORY_EXECUTE_EXPENSES is enough, and the cached control is not refreshed on
        /// reopening.
        /// </summary>
        private void mainMenu_ACCOUNTING_EXPENSES_Click(object sender, EventArgs e)
        {
            if (IntegrationKit.CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                (ushort)Exceptions.enuAppPermissions.SALES_POINT_ADMIN,
                (ushort)Exceptions.enuAppPermissions.INVENTORY_VIEW_AND_EXECUTE_EXPENSES,
                (ushort)Exceptions.enuAppPermissions.INVENTORY_EXECUTE_EXPENSES) != Exceptions.enReturnCode.PERMISSION_ALLOWED)
            {
                Windows.Msg.Err(Common.CLocale.GetTextByName(Exceptions.enReturnCode.ERR_PERMISSION_DENIED.ToString(), Exceptions.MsgMap.INST[IntegrationKit.CClientContext.Current.CurrentLanguage.LanguageISO2, Exceptions.enReturnCode.ERR_PERMISSION_DENIED]), this);
                return;
            }
            if (m_ExpensesListControl == null)
                m_ExpensesListControl = new ExpensesListControl();

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_ExpensesListControl);
            m_ExpensesListControl.Dock = DockStyle.Fill;

        }

 
        #endregion



    }
}
