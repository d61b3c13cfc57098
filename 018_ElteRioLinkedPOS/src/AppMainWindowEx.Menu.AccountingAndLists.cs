/*
 * Menu click handlers for the main window's accounting and lookup-list entries, each putting its
 * screen behind a permission check. Each handler sends an array of permission ids to
 * CClientContext.Current.LinkedPOS.CheckAnyPermissions. If the result, cast to enReturnCode, is
 * not OK, it shows a localized Access_Denied error and returns. List screens are created once into
 * their own field, then swapped into pnlClientArea after it is cleared and docked to fill, so one
 * screen shows at a time and reopening brings back the same instance. The start-of-day, end-of-day
 * and options entries open a modal dialog instead, and end-of-day also resets
 * CRuntimeSettings.StartEndOfDayId when the completed flag goes from false to true.
 */
#region LinkedPhysicalPOSOnly import directives

using ElteRio.LinkedPOS;
using ElteRio.Windows;
using System;
using System.Windows.Forms;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Common;
using ElteRio.Barcoder;
using System.Runtime.Remoting.Lifetime;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Net.Http.Headers;

#endregion

#region LinkedPhysicalPOSOnly

#region LinkedPhysicalPOSOnly.MainWindow

#region LinkedPhysicalPOSOnly.MainWindow.AppMainWindowEx

namespace ElteRio.LinkedPOS
{
	public partial class AppMainWindowEx : ThemedForm
	{
        /// <summary>
        /// Shows the owner investments and drawings list to users accepted under the system
        /// administrator or view accounts permission ids.
        /// </summary>
        private void mainMenu_ACCOUNTING_OWNER_INVESTMENT_DRAWING_Click(object sender, EventArgs e)
        {
            // The ids are PermissionIdPK values narrowed to ushort to fit the array type
            // CheckAnyPermissions takes, and its result is cast back to enReturnCode so it can be
            // compared with enReturnCode.OK.
            enReturnCode returnCode = (enReturnCode)CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK});

            // Any code other than OK, not only Access_Denied, ends the handler here, so a failed
            // check never creates or swaps in a screen.
            if (returnCode != enReturnCode.OK)
            {
                // The error text is looked up by the enum member's name, "Access_Denied", and the
                // MsgMap entry for the current language's two-letter ISO code and the same return
                // code is passed as the second argument.
                Msg.Err(CLocale.GetTextByName(enReturnCode.Access_Denied.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Access_Denied]));
                return;
            }

            // Created only on the first permitted click and kept in the field afterwards, so
            // filters, scroll position and selection on the list survive switching to another menu
            // entry and back.
            if (m_OwnerInvestmentDrawingListControl == null)
            {
                m_OwnerInvestmentDrawingListControl = new OwnerInvestmentsDrawingsListControl();
            }
            // Clearing first keeps exactly one screen in the client area. In WinForms,
            // Controls.Clear removes the child controls without disposing them, which is what lets
            // the cached instances be added again later.
            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_OwnerInvestmentDrawingListControl);
            // Dock is set after the control is added, so Fill applies against pnlClientArea's
            // current size and the list follows the panel when the window is resized.
            m_OwnerInvestmentDrawingListControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Same check as the owner investments entry (administrator or view accounts), then shows
        /// the cached properties and equipment list.
        /// </summary>
        private void mainMenu_ACCOUNTING_PROPERTIES_AND_EQUIPMENT_Click(object sender, EventArgs e)
        {
            enReturnCode returnCode = (enReturnCode)CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK});

            if (returnCode != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.Access_Denied.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Access_Denied]));
                return;
            }

            // Null only before the first permitted click, because nothing in these handlers sets
            // the field back to null.
            if (m_PropertiesAndEquipmentListControl == null)
            {
                m_PropertiesAndEquipmentListControl = new PropertiesAndEquipmentListControl();
            }
            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_PropertiesAndEquipmentListControl);
            m_PropertiesAndEquipmentListControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Tax paid on purchases list, with the same administrator or view accounts permission ids
        /// as the other accounting lists.
        /// </summary>
        private void mainMenu_ACCOUNTING_TAX_PAID_ON_PURCHASES_Click(object sender, EventArgs e)
        {
            enReturnCode returnCode = (enReturnCode)CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK});

            if (returnCode != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.Access_Denied.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Access_Denied]));
                return;
            }

            // Lazy creation here means a denied user never causes the control to be built.
            if (m_TaxPaidOnPurchasesListControl == null)
            {
                m_TaxPaidOnPurchasesListControl = new TaxPaidOnPurchasesListControl();
            }
            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_TaxPaidOnPurchasesListControl);
            m_TaxPaidOnPurchasesListControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Sales tax and VAT collected list, gated by the administrator or view accounts permission
        /// ids.
        /// </summary>
        private void mainMenu_ACCOUNTING_TAX_COLLECTED_SALES_TAX_VAT_Click(object sender, EventArgs e)
        {
            enReturnCode returnCode = (enReturnCode)CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK});

            if (returnCode != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.Access_Denied.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Access_Denied]));
                return;
            }

            // If another screen was showing, the Clear call below only removes it from the panel,
            // and it stays cached in its own field.
            if (m_TaxCollectedOnSalesListControl == null)
            {
                m_TaxCollectedOnSalesListControl = new TaxCollectedOnSalesListControl();
            }
            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_TaxCollectedOnSalesListControl);
            m_TaxCollectedOnSalesListControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Tax collected on salaries and wages list, with the same administrator or view accounts
        /// permission ids.
        /// </summary>
        private void mainMenu_ACCOUNTING_TAX_COLLECTED_SALARIES_AND_WAGES_Click(object sender, EventArgs e)
        {
            enReturnCode returnCode = (enReturnCode)CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK});

            if (returnCode != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.Access_Denied.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Access_Denied]));
                return;
            }

            if (m_TaxCollectedOnSalariesAndWagesListControl == null)
            {
                m_TaxCollectedOnSalariesAndWagesListControl = new TaxCollectedOnSalariesAndWagesListControl();
            }
            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_TaxCollectedOnSalariesAndWagesListControl);
            m_TaxCollectedOnSalariesAndWagesListControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// The expenses list accepts a wider set of ids: administrator, making payments to
        /// suppliers, or viewing expenses.
        /// </summary>
        private void mainMenu_ACCOUNTING_EXPENSES_Click(object sender, EventArgs e)
        {
            enReturnCode returnCode = (enReturnCode)CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_MAKE_PAYMENT_TO_SUPPPLIER.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_EXPENSES.PermissionIdPK});

            if (returnCode != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.Access_Denied.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Access_Denied]));
                return;
            }

            // Cached like the other lists, so returning to expenses shows the existing control
            // rather than a new one.
            if (m_ExpensesListControl == null)
            {
                m_ExpensesListControl = new ExpensesListControl();
            }
            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_ExpensesListControl);
            m_ExpensesListControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Staff payments screen, checked against the administrator and view expenses permission
        /// ids before UserPaymentsControl is shown.
        /// </summary>
        private void mainMenu_ACCOUNTING_STAFF_PAYMENTS_Click(object sender, EventArgs e)
        {
            enReturnCode returnCode = (enReturnCode)CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_EXPENSES.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_EXPENSES.PermissionIdPK});

            if (returnCode != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.Access_Denied.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Access_Denied]));
                return;
            }

            // The control type here is UserPaymentsControl, reused across clicks through
            // m_UserPaymentsControl.
            if (m_UserPaymentsControl == null)
            {
                m_UserPaymentsControl = new UserPaymentsControl();
            }
            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_UserPaymentsControl);
            m_UserPaymentsControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Opens the start-of-day dialog modally for users accepted under the administrator,
        /// complete start-of-day summary or view end-of-day summary ids, and leaves the client area
        /// unchanged.
        /// </summary>
        private void mainMenu_ACCOUNTING_START_OF_DAY_Click(object sender, EventArgs e)
        {
            enReturnCode returnCode = (enReturnCode)CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                    new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_COMPLETE_START_OF_DAY_SUMMARY.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_END_OF_DAY_SUMMARY.PermissionIdPK});

            if (returnCode != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.Access_Denied.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Access_Denied]));
                return;
            }

            // Unlike the list screens, the dialog is created on each click and disposed when the
            // using block ends, so no dialog state carries over between openings. Its DialogResult
            // is ignored.
            using (AccountingStartOfDayDialog d = new AccountingStartOfDayDialog())
            {
                d.ShowDialog(this);
            }
        }

        /// <summary>
        /// Opens the end-of-day dialog with the same three permission ids as start of day, then
        /// updates runtime settings from the dialog's outcome.
        /// </summary>
        private void mainMenu_ACCOUNTING_END_OF_DAY_Click(object sender, EventArgs e)
        {
            enReturnCode returnCode = (enReturnCode)CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                    new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_COMPLETE_START_OF_DAY_SUMMARY.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_END_OF_DAY_SUMMARY.PermissionIdPK});
            if (returnCode != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.Access_Denied.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Access_Denied]));
                return;
            }

            // Read before the dialog opens, so the value after OK can be compared with it to tell
            // whether this dialog run changed it.
            bool OldIsEndOfDayCompleted = CRuntimeSettings.IsEndOfDayCompleted;

            using (AccountingEndOfDayDialog d = new AccountingEndOfDayDialog())
            {
                DialogResult dr = d.ShowDialog(this);
                // Cancelling or closing the dialog any other way leaves StartEndOfDayId untouched,
                // even if the flag changed while the dialog was open.
                if (dr == DialogResult.OK)
                {
                    bool NewIsEndOfDayCompleted = CRuntimeSettings.IsEndOfDayCompleted;

                    // True only for the change from false to true, that is old false and new true.
                    // If end of day was already completed before the dialog opened, or is still
                    // not completed after OK, nothing is reset.
                    if (OldIsEndOfDayCompleted == false &&
                        OldIsEndOfDayCompleted != NewIsEndOfDayCompleted)
                    {
                        // Cleared to an empty string, not null, once end of day has been completed
                        // by this dialog run.
                        CRuntimeSettings.StartEndOfDayId = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Start and end-of-day history list, using the same permission ids as the two day dialogs.
        /// </summary>
        private void mainMenu_ACCOUNTING_START_END_OF_DAY_HISTORY_Click(object sender, EventArgs e)
        {
            enReturnCode returnCode = (enReturnCode)CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_COMPLETE_START_OF_DAY_SUMMARY.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_END_OF_DAY_SUMMARY.PermissionIdPK});

            if (returnCode != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.Access_Denied.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Access_Denied]));
                return;
            }

            // The history control is cached like the others, but unlike them it is refreshed on
            // every visit below.
            if (m_StartEndOfDayHistoryListControl == null)
            {
                m_StartEndOfDayHistoryListControl = new StartEndOfDayHistoryListControl();
            }
            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_StartEndOfDayHistoryListControl);
            m_StartEndOfDayHistoryListControl.Dock = DockStyle.Fill;

            // Called after the control is added and docked, on each permitted click, so the cached
            // control reloads its list each time it is shown, including records from a day
            // completed since the last visit.
            m_StartEndOfDayHistoryListControl.RefreshListControl();
        }

        /// <summary>
        /// Accounting options dialog, accepted for the administrator or modify system settings
        /// permission ids.
        /// </summary>
        private void mainMenu_ACCOUNTING_ACCOUNTING_OPTIONS_Click(object sender, EventArgs e)
        {
            enReturnCode returnCode = (enReturnCode)CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_SYSTEM_SETTINGS.PermissionIdPK});

            if (returnCode != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.Access_Denied.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Access_Denied]));
                return;
            }

            // Shown modally with this window as owner and disposed on return. The dialog result is
            // not inspected, so the main window takes no further action on close.
            using (AccountingOptionsDialog d = new AccountingOptionsDialog())
            {
                d.ShowDialog(this);
            }
        }

        /// <summary>
        /// Units of measure list. This and the lookup lists after it all accept the administrator,
        /// add lookup lists or modify lookup lists ids.
        /// </summary>
        private void mainMenu_LIST_UNIT_OF_MEASURES_Click(object sender, EventArgs e)
        {
            enReturnCode returnCode = (enReturnCode)CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_LOOKUP_LISTS.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_LOOKUP_LISTS.PermissionIdPK});

            if (returnCode != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.Access_Denied.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Access_Denied]));
                return;
            }

            // Built at most once per window, then re-added to the cleared panel on later clicks.
            if (m_UnitOfMeasureControl == null)
            {
                m_UnitOfMeasureControl = new UnitOfMeasuresListControl();
            }
            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_UnitOfMeasureControl);
            m_UnitOfMeasureControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Item departments list, with the lookup-list permission ids.
        /// </summary>
        private void mainMenu_LIST_DEPARTMENTS_Click(object sender, EventArgs e)
        {
            enReturnCode returnCode = (enReturnCode)CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_LOOKUP_LISTS.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_LOOKUP_LISTS.PermissionIdPK});

            if (returnCode != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.Access_Denied.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Access_Denied]));
                return;
            }

            // The field is named m_ItemsDepartmentsControl, and the type created here is
            // ItemsDepartmentsListControl.
            if (m_ItemsDepartmentsControl == null)
            {
                m_ItemsDepartmentsControl = new ItemsDepartmentsListControl();
            }
            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_ItemsDepartmentsControl);
            m_ItemsDepartmentsControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Item sections list, with the lookup-list permission ids.
        /// </summary>
        private void mainMenu_LIST_SECTIONS_Click(object sender, EventArgs e)
        {
            enReturnCode returnCode = (enReturnCode)CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_LOOKUP_LISTS.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_LOOKUP_LISTS.PermissionIdPK});

            if (returnCode != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.Access_Denied.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Access_Denied]));
                return;
            }

            if (m_ItemsSectionsControl == null)
            {
                m_ItemsSectionsControl = new ItemsSectionsListControl();
            }
            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_ItemsSectionsControl);
            m_ItemsSectionsControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Item categories list, with the lookup-list permission ids.
        /// </summary>
        private void mainMenu_LIST_CATEGORIES_Click(object sender, EventArgs e)
        {
            enReturnCode returnCode = (enReturnCode)CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_LOOKUP_LISTS.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_LOOKUP_LISTS.PermissionIdPK});

            if (returnCode != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.Access_Denied.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Access_Denied]));
                return;
            }

            if (m_ItemsCategoriesControl == null)
            {
                m_ItemsCategoriesControl = new ItemsCategoriesListControl();
            }
            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_ItemsCategoriesControl);
            m_ItemsCategoriesControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Sub-categories list. Which of two controls is shown depends on a runtime setting read at
        /// the moment of the click.
        /// </summary>
        private void mainMenu_LIST_SUB_CATEGORIES_Click(object sender, EventArgs e)
        {
            enReturnCode returnCode = (enReturnCode)CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_LOOKUP_LISTS.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_LOOKUP_LISTS.PermissionIdPK});

            if (returnCode != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.Access_Denied.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Access_Denied]));
                return;
            }

            // When LinkedItemDeptSecCatSubCat is true the Ex control is used, otherwise the plain
            // one. Each has its own cached field, so flipping the setting between clicks creates
            // the other control once and keeps both instances alive.
            if (CRuntimeSettings.LinkedItemDeptSecCatSubCat == true)
            {
                if (m_ItemsSubCategoriesControlEx == null)
                {
                    m_ItemsSubCategoriesControlEx = new ItemsSubCategoriesListControlEx();
                }
                // Each branch clears and docks on its own, so only the chosen control ends up in
                // the panel.
                pnlClientArea.Controls.Clear();
                pnlClientArea.Controls.Add(m_ItemsSubCategoriesControlEx);
                m_ItemsSubCategoriesControlEx.Dock = DockStyle.Fill;
            }
            else
            {
                // This plain control is created only the first time the click happens while the
                // setting is false.
                if (m_ItemsSubCategoriesControl == null)
                {
                    m_ItemsSubCategoriesControl = new ItemsSubCategoriesListControl();
                }
                pnlClientArea.Controls.Clear();
                pnlClientArea.Controls.Add(m_ItemsSubCategoriesControl);
                m_ItemsSubCategoriesControl.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Item brands list, with the lookup-list permission ids.
        /// </summary>
        private void mainMenu_LIST_BRANDS_Click(object sender, EventArgs e)
        {
            enReturnCode returnCode = (enReturnCode)CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_LOOKUP_LISTS.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_LOOKUP_LISTS.PermissionIdPK});

            if (returnCode != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.Access_Denied.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Access_Denied]));
                return;
            }

            if (m_ItemBrandsControl == null)
            {
                m_ItemBrandsControl = new ItemBrandsControl();
            }
            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_ItemBrandsControl);
            m_ItemBrandsControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Manufacturers list, with the lookup-list permission ids.
        /// </summary>
        private void mainMenu_LIST_MANUFACTURERS_Click(object sender, EventArgs e)
        {
            enReturnCode returnCode = (enReturnCode)CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_LOOKUP_LISTS.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_LOOKUP_LISTS.PermissionIdPK});

            if (returnCode != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.Access_Denied.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Access_Denied]));
                return;
            }

            if (m_ManufacturersControl == null)
            {
                m_ManufacturersControl = new ManufacturersListControl();
            }
            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_ManufacturersControl);
            m_ManufacturersControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// The properties entry shows ItemVariantPropertiesListControl, held in
        /// m_ItemPropertiesListControl.
        /// </summary>
        private void mainMenu_LIST_PROPERTIES_Click(object sender, EventArgs e)
        {
            enReturnCode returnCode = (enReturnCode)CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_LOOKUP_LISTS.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_LOOKUP_LISTS.PermissionIdPK});

            if (returnCode != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.Access_Denied.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Access_Denied]));
                return;
            }

            if (m_ItemPropertiesListControl == null)
            {
                m_ItemPropertiesListControl = new ItemVariantPropertiesListControl();
            }
            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_ItemPropertiesListControl);
            m_ItemPropertiesListControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Identity types list, with the lookup-list permission ids.
        /// </summary>
        private void mainMenu_LIST_IDENTITY_TYPES_Click(object sender, EventArgs e)
        {
            enReturnCode returnCode = (enReturnCode)CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_LOOKUP_LISTS.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_LOOKUP_LISTS.PermissionIdPK});

            if (returnCode != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.Access_Denied.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Access_Denied]));
                return;
            }

            if (m_IdentityTypeControl == null)
            {
                m_IdentityTypeControl = new IdentityTypesListControl();
            }
            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_IdentityTypeControl);
            m_IdentityTypeControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Banks list, with the lookup-list permission ids.
        /// </summary>
        private void mainMenu_LIST_BANKS_Click(object sender, EventArgs e)
        {
            enReturnCode returnCode = (enReturnCode)CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_LOOKUP_LISTS.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_LOOKUP_LISTS.PermissionIdPK});

            if (returnCode != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.Access_Denied.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Access_Denied]));
                return;
            }

            if (m_BanksControl == null)
            {
                m_BanksControl = new BanksControl();
            }
            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_BanksControl);
            m_BanksControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Credit cards list, with the lookup-list permission ids.
        /// </summary>
        private void mainMenu_LIST_CREDIT_CARDS_Click(object sender, EventArgs e)
        {
            enReturnCode returnCode = (enReturnCode)CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_LOOKUP_LISTS.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_LOOKUP_LISTS.PermissionIdPK});

            if (returnCode != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.Access_Denied.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Access_Denied]));
                return;
            }

            if (m_CreditCardsControl == null)
            {
                m_CreditCardsControl = new CreditCardsControl();
            }
            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_CreditCardsControl);
            m_CreditCardsControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Debit cards list, the last of the lookup lists, with the same permission ids and the
        /// same create-once, clear, add and dock sequence.
        /// </summary>
        private void mainMenu_LIST_DEBIT_CARDS_Click(object sender, EventArgs e)
        {
            enReturnCode returnCode = (enReturnCode)CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_LOOKUP_LISTS.PermissionIdPK
                        , (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_LOOKUP_LISTS.PermissionIdPK});

            if (returnCode != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.Access_Denied.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Access_Denied]));
                return;
            }

            if (m_DebitCardsControl == null)
            {
                m_DebitCardsControl = new DebitCardsControl();
            }
            // As in every list handler, the panel is emptied before adding, so the debit cards
            // control replaces whatever screen was shown.
            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_DebitCardsControl);
            m_DebitCardsControl.Dock = DockStyle.Fill;
        }
    }
}
#endregion

#endregion

#endregion
