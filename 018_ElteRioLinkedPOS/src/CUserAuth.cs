/*
 * Runs the interactive sign-in flows of the point-of-sale client: the opening sign-in, switching
 * the signed-in user, and supervisor overrides for item deletes, order voids and credit sales.
 * Each sign-in loop shows either a password dialog or a PIN-code dialog. The dialog's result, or
 * its SignInMode, then moves the loop between the two dialogs or ends it. A successful sign-in or
 * switch stores the user in the shared client context and ties that user to the office and sales
 * desk from the application config. Every override goes through one private validator, runs a
 * permission check on the user it returns, and leaves that user in the static SupervisorUser field
 * for the caller to read.
 */
using System;
using System.Windows.Forms;

using ElteRio.LinkedPOS;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.Common;

using ElteRio.Common;
using ElteRio.Windows;
using System.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Holds no instance state because every member is static, so the supervisor field and the
    /// context-backed current user are shared by all callers in the process.
    /// </summary>
    class CUserAuth
    {
        /// <summary>
        /// Supervisor who approved the latest override. Each public override method sets it to null
        /// before prompting, keeps the validated supervisor here on success, and clears it again
        /// when the permission check fails. It stays null when the override setting is off, or when
        /// the Express shortcut in ValidateSupervisor returns OK without prompting.
        /// </summary>
        public static VMCurrentUser SupervisorUser = null;

        /// <summary>
        /// Reads the user from the client context on every access rather than caching it, so it
        /// always reflects whatever SignIn or a switch last stored through SetAutnenticatedUser.
        /// </summary>
        public static VMCurrentUser CurrentUser
        {
            get
            {
                return CClientContext.Current.LinkedPOS.CurrentUser;
            }
        }

        /// <summary>
        /// Returns true only when a user authenticated and was set up for this office, and false
        /// once the user cancels or the dialog hands back the Exit mode. Each continue in the loop
        /// jumps to the while test, and leaving the using block disposes the dialog before the next
        /// pass shows a new one.
        /// </summary>
        public static bool SignIn()//Application Open
        {
            bool isOk = false;
            bool isExit = false;
            // Starts with the PIN dialog when the runtime setting allows PIN sign-in, and
            // otherwise with the password dialog; either dialog can switch the mode later.
            enSignInMode loginMode = enSignInMode.Normal;

            if (CRuntimeSettings.AllowPinCodeSignIn)
            {
                loginMode = enSignInMode.PinCode;
            }

            DialogResult result = DialogResult.None;
            // The do-while tests isExit only after the body, so cancelling costs one more pass.
            // Cancel sets the mode to Exit, continue reaches the test with isExit still false, and
            // the next pass skips both dialog branches and hits the Exit check at the end of the
            // body.
            do
            {
                if (loginMode == enSignInMode.Normal)
                {
                    // AllowClosingDialog is true for the opening sign-in, whereas the supervisor
                    // prompt sets it to false.
                    using (UserAuthenticationDialog frm = new UserAuthenticationDialog() { AllowClosingDialog = true})
                    {
                        result = frm.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            // The dialog's user goes into the context first, and IsAuthenticated
                            // is then read back from the context. When it is false, continue
                            // repeats the loop in the same mode and the password dialog is shown
                            // again.
                            CClientContext.Current.LinkedPOS.SetAutnenticatedUser(frm.AuthenticatedUser);

                            if (!CClientContext.Current.LinkedPOS.CurrentUser.IsAuthenticated)
                            {
                                continue;
                            }

                            VMOrgOffices office = null;
                            // The lookup only fills in the office code and name, and only when it
                            // returns OK with a non-null office. If it fails, the sign-in still
                            // succeeds and those two fields are simply not set here.
                            enReturnCode rc1 = CClientContext.Current.LinkedPOS.GetOffice(CAppConfig.OfficeId, ref office);
                            if (rc1 == enReturnCode.OK && office != null)
                            {
                                CClientContext.Current.LinkedPOS.CurrentUser.CurrentOfficeCode = office.OfficeCode;
                                CClientContext.Current.LinkedPOS.CurrentUser.CurrentOfficeName = office.OfficeName;
                            }

                            // The office and sales-desk ids are taken from the application config
                            // whatever the lookup returned. The user's office list is then cleared
                            // and reduced to that single office, tying the user to this terminal's
                            // office.
                            CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice = CAppConfig.OfficeId;
                            CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk = CAppConfig.SalesDeskId;

                            CClientContext.Current.LinkedPOS.CurrentUser.Offices.Clear();
                            CClientContext.Current.LinkedPOS.CurrentUser.Offices.Add(CAppConfig.OfficeId);

                            
                            // Setting both flags ends the loop at the next while test; the method
                            // then returns true.
                            isOk = true;
                            isExit = true;
                            continue;
                        }
                        else if (result == DialogResult.Cancel)
                        {
                            // Cancel ends the sign-in with isOk still false, so the caller
                            // receives false.
                            loginMode = enSignInMode.Exit;
                            continue;
                        }
                        else
                        {
                            // Any other result adopts the dialog's SignInMode for the next pass,
                            // which opens the PIN dialog, reopens this one, or stops if the mode
                            // is Exit.
                            loginMode = frm.SignInMode;
                            continue;
                        }
                    }
                }
                else if (loginMode == enSignInMode.PinCode)
                {
                    using (PinCodeLoginDialog frm = new PinCodeLoginDialog() { DialogTitle = CLocale.GetTextByName("SIGN_IN", "Sign In"), AllowClosingDialog = true})
                    {
                        result = frm.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            // Unlike the password branch, this check reads the dialog's own user
                            // before anything is stored. A failed PIN attempt therefore leaves the
                            // context untouched, and the PIN dialog is shown again.
                            if (!frm.AuthenticatedUser.IsAuthenticated)
                            {
                                continue;
                            }

                            // From here the setup matches the password branch step for step: the
                            // office lookup, the office and desk ids from config, then the
                            // single-office list.
                            CClientContext.Current.LinkedPOS.SetAutnenticatedUser(frm.AuthenticatedUser);

                            VMOrgOffices office = null;
                            enReturnCode rc1 = CClientContext.Current.LinkedPOS.GetOffice(CAppConfig.OfficeId, ref office);
                            if (rc1 == enReturnCode.OK && office != null)
                            {
                                CClientContext.Current.LinkedPOS.CurrentUser.CurrentOfficeCode = office.OfficeCode;
                                CClientContext.Current.LinkedPOS.CurrentUser.CurrentOfficeName = office.OfficeName;
                            }

                            CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice = CAppConfig.OfficeId;
                            CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk = CAppConfig.SalesDeskId;

                            CClientContext.Current.LinkedPOS.CurrentUser.Offices.Clear();
                            CClientContext.Current.LinkedPOS.CurrentUser.Offices.Add(CAppConfig.OfficeId);

                            isOk = true;
                            isExit = true;

                            continue;
                        }
                        else if (result == DialogResult.Cancel)
                        {
                            loginMode = enSignInMode.Exit;
                            continue;
                        }
                        else
                        {
                            // A mode of Normal makes the next pass open the password dialog, while
                            // Exit ends the loop on that next pass.
                            loginMode = frm.SignInMode;
                            continue;
                        }
                    }

                }

                // Every dialog branch above ends in continue, so this check is only reached on a
                // pass that showed no dialog, which is the pass after the mode became Exit.
                if (loginMode == enSignInMode.Exit)
                {
                    isExit = true;
                }

            } while (!isExit);

            // True only after an authenticated pass; a cancelled or exited sign-in returns false.
            return isOk;
        }

        //Sales Item Delete Supervisor Override
        public static enReturnCode RetailSaleOrderItemSupervisorOverride(IWin32Window _Owner, bool _ShowErrorMessage = true)
        {
            // Returns OK when the setting is off, when the Express shortcut yields OK without a
            // user, or when a supervisor signs in and passes the permission check. A cancelled or
            // same-user prompt returns ValidateSupervisor's failure code straight back, with no
            // further message from this method.
            enReturnCode rc = enReturnCode.OK;

            // Cleared first so that a supervisor from an earlier override never carries into this
            // one, including when the setting below is off.
            SupervisorUser = null;
            if (CRuntimeSettings.OnDeleteItemSupervisorOverrideRequired)
            {
                // ValidateSupervisor writes through ref into the shared static field, so the field
                // holds the supervisor as soon as sign-in succeeds and before any permission is
                // checked.
                rc = ValidateSupervisor(_Owner, ref SupervisorUser);
                // The permission check runs only for a non-null supervisor after an OK sign-in.
                // With the Express shortcut the result is OK and SupervisorUser is null, so the
                // check is skipped and OK is returned. ScreenAction and
                // MultiItemDeleteRetalePermission are passed to CheckAnyPermissions, and any
                // result other than OK counts as a lack of permission.
                if (rc == enReturnCode.OK && SupervisorUser != null && CClientContext.Current.LinkedPOS.CheckAnyPermissions(SupervisorUser, new ushort[] { (ushort)enSystemSecurityLinkedPOS.ScreenAction, (ushort)enSystemSecurityLinkedPOS.MultiItemDeleteRetalePermission }) != enReturnCode.OK)
                {
                    // The message can be turned off so that callers can report the error
                    // themselves. The text is looked up by the enum's name, with the MsgMap entry
                    // for the current LanguageISO2 and that code as the second argument.
                    if (_ShowErrorMessage)
                        Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_LACK_OF_SUPERVISOR_PERMISSION.ToString(),
                                                      MsgMap.INST[
                                                          CClientContext.Current.CurrentLanguage.LanguageISO2,
                                                          enReturnCode.ERR_LACK_OF_SUPERVISOR_PERMISSION]));
                    // The supervisor is dropped before returning, so a caller never finds a user
                    // who failed the check.
                    SupervisorUser = null;
                    return rc = enReturnCode.ERR_LACK_OF_SUPERVISOR_PERMISSION;
                }
            }

            return rc;
        }

        //Sales Order Void Supervisor Override
        public static enReturnCode RetailSaleOrderVoidSupervisorOverride(IWin32Window _Owner, bool _ShowErrorMessage = true)
        {
            // Same flow as the item override, but gated by
            // OnDeleteOrderSupervisorOverrideRequired.
            enReturnCode rc = enReturnCode.OK;

            SupervisorUser = null;
            if (CRuntimeSettings.OnDeleteOrderSupervisorOverrideRequired)
            {
                rc = ValidateSupervisor(_Owner, ref SupervisorUser);
                // Checks ScreenAction and ModifySaleOrderAfterDocked rather than the multi-item
                // delete permission. As before, the check runs only when sign-in returned OK with
                // a non-null supervisor.
                if (rc == enReturnCode.OK && SupervisorUser != null && CClientContext.Current.LinkedPOS.CheckAnyPermissions(SupervisorUser, new ushort[] { (ushort)enSystemSecurityLinkedPOS.ScreenAction, (ushort)enSystemSecurityLinkedPOS.ModifySaleOrderAfterDocked }) != enReturnCode.OK)
                {
                    if (_ShowErrorMessage)
                        Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_LACK_OF_SUPERVISOR_PERMISSION.ToString(),
                                                      MsgMap.INST[
                                                          CClientContext.Current.CurrentLanguage.LanguageISO2,
                                                          enReturnCode.ERR_LACK_OF_SUPERVISOR_PERMISSION]));
                    // Cleared so the caller sees no supervisor after a failed permission check.
                    SupervisorUser = null;
                    return rc = enReturnCode.ERR_LACK_OF_SUPERVISOR_PERMISSION;
                }
            }

            return rc;
        }

        //Restaurant Kitchen Order Item Delete & Qty Reduce Supervisor Override
        public static enReturnCode RestuOrderItemSupervisorOverride(IWin32Window _Owner, bool _ShowErrorMessage = true)
        {
            // Same flow as the other overrides, with its own settings and permission pair.
            enReturnCode rc = enReturnCode.OK;

            SupervisorUser = null;
            // Either the delete setting or the quantity-reduce setting triggers the prompt, so one
            // call covers both actions. When both settings are off, the method returns OK without
            // prompting.
            if (CRuntimeSettings.OnDeleteRestuItemSupervisorOverrideRequired || CRuntimeSettings.OnReduceRestuItemQuantitySupervisorOverrideRequired)
            {
                rc = ValidateSupervisor(_Owner, ref SupervisorUser);
                // Checks the same ScreenAction and MultiItemDeleteRetalePermission pair as the
                // retail item override.
                if (rc == enReturnCode.OK && SupervisorUser != null && CClientContext.Current.LinkedPOS.CheckAnyPermissions(SupervisorUser, new ushort[] { (ushort)enSystemSecurityLinkedPOS.ScreenAction, (ushort)enSystemSecurityLinkedPOS.MultiItemDeleteRetalePermission }) != enReturnCode.OK)
                {
                    if (_ShowErrorMessage)
                        Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_LACK_OF_SUPERVISOR_PERMISSION.ToString(),
                                                      MsgMap.INST[
                                                          CClientContext.Current.CurrentLanguage.LanguageISO2,
                                                          enReturnCode.ERR_LACK_OF_SUPERVISOR_PERMISSION]));
                    SupervisorUser = null;
                    return rc = enReturnCode.ERR_LACK_OF_SUPERVISOR_PERMISSION;
                }
            }

            return rc;
        }

        //Restaurant Kitchen Order Void Supervisor Override
        public static enReturnCode RestuOrderVoidSupervisorOverride(IWin32Window _Owner, bool _ShowErrorMessage = true)
        {
            enReturnCode rc = enReturnCode.OK;

            SupervisorUser = null;
            // Gated only by the restaurant order delete setting.
            if (CRuntimeSettings.OnDeleteRestuOrderSupervisorOverrideRequired)
            {
                rc = ValidateSupervisor(_Owner, ref SupervisorUser);
                // Checks the same ScreenAction and ModifySaleOrderAfterDocked pair as the retail
                // void override.
                if (rc == enReturnCode.OK && SupervisorUser != null && CClientContext.Current.LinkedPOS.CheckAnyPermissions(SupervisorUser, new ushort[] { (ushort)enSystemSecurityLinkedPOS.ScreenAction, (ushort)enSystemSecurityLinkedPOS.ModifySaleOrderAfterDocked }) != enReturnCode.OK)
                {
                    if (_ShowErrorMessage)
                        Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_LACK_OF_SUPERVISOR_PERMISSION.ToString(),
                                                      MsgMap.INST[
                                                          CClientContext.Current.CurrentLanguage.LanguageISO2,
                                                          enReturnCode.ERR_LACK_OF_SUPERVISOR_PERMISSION]));
                    SupervisorUser = null;
                    return rc = enReturnCode.ERR_LACK_OF_SUPERVISOR_PERMISSION;
                }
            }

            return rc;
        }

        //Sales Order Credit & Cash Sales(Balance Zero) Supervisor Override
        public static enReturnCode CreditSaleSupervisorOverride(IWin32Window _Owner, bool _ShowErrorMessage = true)
        {
            enReturnCode rc = enReturnCode.OK;

            SupervisorUser = null;
            // Gated by OnCreditSaleSupervisorOverrideRequired.
            if (CRuntimeSettings.OnCreditSaleSupervisorOverrideRequired)
            {
                rc = ValidateSupervisor(_Owner, ref SupervisorUser);
                // The permission pair is ScreenAction and ModifySaleOrderAfterDocked, the same as
                // for the two void overrides.
                if (rc == enReturnCode.OK && SupervisorUser != null && CClientContext.Current.LinkedPOS.CheckAnyPermissions(SupervisorUser, new ushort[] { (ushort)enSystemSecurityLinkedPOS.ScreenAction, (ushort)enSystemSecurityLinkedPOS.ModifySaleOrderAfterDocked }) != enReturnCode.OK)
                {
                    if (_ShowErrorMessage)
                        Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_LACK_OF_SUPERVISOR_PERMISSION.ToString(),
                                                      MsgMap.INST[
                                                          CClientContext.Current.CurrentLanguage.LanguageISO2,
                                                          enReturnCode.ERR_LACK_OF_SUPERVISOR_PERMISSION]));
                    SupervisorUser = null;
                    return rc = enReturnCode.ERR_LACK_OF_SUPERVISOR_PERMISSION;
                }
            }

            return rc;
        }

        /// <summary>
        /// Prompts for a supervisor until one authenticates or the prompt is cancelled. On success
        /// it returns OK with the user in _SupervisorUser; otherwise it returns
        /// ERR_SUPERVISOR_SIGN_IN_FAILED with _SupervisorUser null. After the loop, a supervisor
        /// with the same LoginId as the current user is rejected.
        /// </summary>
        private static enReturnCode ValidateSupervisor(IWin32Window _Owner, ref VMCurrentUser _SupervisorUser)
        {
            // The Express edition without security enabled returns OK at once, before
            // _SupervisorUser is reset. The public callers have already nulled that field, so they
            // get OK with no supervisor and skip the permission check.
            if (CLicenseInfo.INSTANCE.Edition == enEdition.Express && !(CRuntimeSettings.IsSecurityEnabledForExpress))
            {
                return enReturnCode.OK;
            }
            // Here isOk only means the loop is done, and it is also set on cancel. The outcome is
            // carried by rc, which starts as the failure code and becomes OK only after an
            // authenticated sign-in.
            bool isOk = false;
            enReturnCode rc = enReturnCode.ERR_SUPERVISOR_SIGN_IN_FAILED;

            _SupervisorUser = null;
            // Chooses the starting dialog from CRuntimeSettings.AllowPinCodeSignIn, as SignIn
            // does, whereas the switch-user flows read CClientGlobal.PinCodeLoginMode.
            enSignInMode loginMode = CRuntimeSettings.AllowPinCodeSignIn ? enSignInMode.PinCode : enSignInMode.Normal;

            DialogResult result = DialogResult.None;
            do
            {
                if (loginMode == enSignInMode.Normal)
                {
                    // The supervisor prompt uses the localized Supervisor Sign In title and sets
                    // AllowClosingDialog to false.
                    using (UserAuthenticationDialog frm = 
                        new UserAuthenticationDialog() { DialogTitle = CLocale.GetTextByName("SUPERVISOR_SIGN_IN", "Supervisor Sign In"), AllowClosingDialog = false })
                    {
                        result = frm.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            // The dialog's user is checked before it is stored, so an
                            // unauthenticated attempt leaves _SupervisorUser null and shows the
                            // dialog again.
                            if (!frm.AuthenticatedUser.IsAuthenticated)
                            {
                                continue;
                            }

                            // There is no continue after success. Control falls through to the
                            // Exit check, which does not match, and the loop then ends on isOk.
                            _SupervisorUser = frm.AuthenticatedUser;
                            rc = enReturnCode.OK;
                            isOk = true;
                        }
                        else if (result == DialogResult.Cancel)
                        {
                            // Cancel in the password branch has no continue, so the Exit check
                            // runs on this same pass and ends the loop with rc still the failure
                            // code.
                            loginMode = enSignInMode.Exit;
                        }
                        else
                        {
                            // Any other result adopts the dialog's SignInMode for the next pass.
                            loginMode = frm.SignInMode;
                            continue;
                        }
                    }
                }
                else if (loginMode == enSignInMode.PinCode)
                {
                    using (PinCodeLoginDialog frm = 
                        new PinCodeLoginDialog() { DialogTitle = CLocale.GetTextByName("SUPERVISOR_SIGN_IN", "Supervisor Sign In"), AllowClosingDialog = false })
                    {
                        result = frm.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            if (!frm.AuthenticatedUser.IsAuthenticated)
                            {
                                continue;
                            }

                            // The PIN branch stores the supervisor and sets OK exactly as the
                            // password branch does.
                            _SupervisorUser = frm.AuthenticatedUser;
                            rc = enReturnCode.OK;

                            isOk = true;
                        }
                        else if (result == DialogResult.Cancel)
                        {
                            // The PIN branch does continue after Cancel, so it takes one extra
                            // pass without a dialog before the Exit check ends the loop. The
                            // returned failure code is the same.
                            loginMode = enSignInMode.Exit;
                            continue;
                        }
                        else
                        {
                            loginMode = frm.SignInMode;
                            continue;
                        }
                    }

                }

                // Exit ends the loop by setting isOk without touching rc, so the method returns
                // the sign-in failure.
                if (loginMode == enSignInMode.Exit)
                {
                    isOk = true;
                }

            } while (!isOk);

            // A supervisor cannot approve their own action. LoginIds are compared ignoring case,
            // so for example Admin and admin count as the same user, and the override fails with a
            // message. This test runs after the dialogs close, so the supervisor is not prompted
            // again.
            if (_SupervisorUser != null && String.Compare(CurrentUser.LoginId, _SupervisorUser.LoginId, true) == 0)
            {
                _SupervisorUser = null;

                Msg.Err(CLocale.GetTextByName("ERR_SAME_USER_CANNOT_SUPERVISOR_OVERRIDE", "Same user cannot supervisor override."));
                rc = enReturnCode.ERR_SUPERVISOR_SIGN_IN_FAILED;
                return rc;
            }

            return rc;
        }

        /// <summary>
        /// Replaces the signed-in user in a running session. It returns OK, or
        /// ERR_SWITCH_USER_FAILED when the user backs out. The context changes only on success, and
        /// each success also resets the start-of-day and end-of-day state and reloads the day's
        /// date and id into runtime settings.
        /// </summary>
        public static enReturnCode SwitchUser(IWin32Window _Owner)
        {
            // The Express edition without security enabled skips the switch and reports OK,
            // leaving the current user in place.
            if (CLicenseInfo.INSTANCE.Edition == enEdition.Express && !(CRuntimeSettings.IsSecurityEnabledForExpress))
            {
                return enReturnCode.OK;
            }
            enReturnCode rc = enReturnCode.ERR_SWITCH_USER_FAILED;

            bool isExit = false;
            // The starting dialog comes from CClientGlobal.PinCodeLoginMode, not from the runtime
            // setting that SignIn uses.
            enSignInMode loginMode = CClientGlobal.PinCodeLoginMode ? enSignInMode.PinCode : enSignInMode.Normal;
            do
            {
                // Every path inside each case ends in continue, which in a switch nested in a
                // do-while goes to the while test. That is why the Normal case needs no break: its
                // end is never reached.
                switch (loginMode)
                {
                    case enSignInMode.Normal:
                        using (UserAuthenticationDialog frm = new UserAuthenticationDialog())
                        {
                            // Shown modal to _Owner, whereas the sign-in and supervisor dialogs
                            // are shown without an owner.
                            DialogResult result = frm.ShowDialog(_Owner);
                            if (result == DialogResult.OK)
                            {
                                if (!frm.AuthenticatedUser.IsAuthenticated)
                                {
                                    // An unauthenticated result reopens the same dialog without
                                    // changing the context.
                                    continue;
                                }

                                CClientContext.Current.LinkedPOS.SetAutnenticatedUser(frm.AuthenticatedUser);

                                VMOrgOffices office = null;
                                // Unlike SignIn, only a non-null office is needed to copy the code
                                // and name. The office id, the single-office list and the sales
                                // desk are set either way.
                                enReturnCode rc1 = CClientContext.Current.LinkedPOS.GetOffice(CAppConfig.OfficeId, ref office);
                                CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice = CAppConfig.OfficeId;
                                CClientContext.Current.LinkedPOS.CurrentUser.Offices.Clear();
                                CClientContext.Current.LinkedPOS.CurrentUser.Offices.Add(CAppConfig.OfficeId);
                                if (office != null)
                                {
                                    CClientContext.Current.LinkedPOS.CurrentUser.CurrentOfficeCode = office.OfficeCode;
                                    CClientContext.Current.LinkedPOS.CurrentUser.CurrentOfficeName = office.OfficeName;
                                }
                                CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk = CAppConfig.SalesDeskId;
                                // The start-of-day and end-of-day completion flags are reset for
                                // the new user before the day's values are read.
                                CRuntimeSettings.ReSetStartOfDayCompleted();
                                CRuntimeSettings.ReSetEndOfDayCompleted();
                                // The start-of-day dialog is built but never shown. Only its
                                // StartEndOfDayDate and StartEndOfDayId are copied into runtime
                                // settings, and the form is disposed when this block ends.
                                using (AccountingStartOfDayDialog frm1 = new AccountingStartOfDayDialog())
                                {
                                    CRuntimeSettings.StartEndOfDayDate = frm1.StartEndOfDayDate;
                                    CRuntimeSettings.StartEndOfDayId = frm1.StartEndOfDayId;
                                }
                                // Called after that form has been disposed.
                                AccountingStartOfDayDialog.ResetInstanceCount();

                                // Both values are set together, so the next while test ends the
                                // loop with OK.
                                rc = enReturnCode.OK;
                                isExit = true;
                                continue;
                            }
                            else if (result == DialogResult.Yes)
                            {
                                // In the password dialog, Yes is the signal to move to PIN entry.
                                // rc is set back to the failure code so that backing out later
                                // still reports failure.
                                loginMode = enSignInMode.PinCode;
                                rc = enReturnCode.ERR_SWITCH_USER_FAILED;
                                isExit = false;
                                continue;
                            }
                            else
                            {
                                // Any other result, including Cancel, ends the switch with the
                                // failure code and the previous user still in the context.
                                rc = enReturnCode.ERR_SWITCH_USER_FAILED;
                                isExit = true;
                                continue;
                            }
                        }
                    case enSignInMode.PinCode:
                    // PinCode and any other mode value both open the PIN dialog, so every pass
                    // that reaches the switch shows a dialog.
                    default:
                        using (PinCodeLoginDialog frm = new PinCodeLoginDialog() { DialogTitle = CLocale.GetTextByName("SWITCH_USER", "Switch User") })
                        {
                            DialogResult result = frm.ShowDialog(_Owner);
                            if (result == DialogResult.OK)
                            {
                                // The PIN branch checks IsAuthenticated before setting the user,
                                // like the password branch.
                                if (!frm.AuthenticatedUser.IsAuthenticated)
                                {
                                    continue;
                                }

                                // From here the setup and the day reset repeat the password branch
                                // step for step.
                                CClientContext.Current.LinkedPOS.SetAutnenticatedUser(frm.AuthenticatedUser);

                                VMOrgOffices office = null;
                                enReturnCode rc1 = CClientContext.Current.LinkedPOS.GetOffice(CAppConfig.OfficeId, ref office);
                                CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice = CAppConfig.OfficeId;
                                CClientContext.Current.LinkedPOS.CurrentUser.Offices.Clear();
                                CClientContext.Current.LinkedPOS.CurrentUser.Offices.Add(CAppConfig.OfficeId);
                                if (office != null)
                                {
                                    CClientContext.Current.LinkedPOS.CurrentUser.CurrentOfficeCode = office.OfficeCode;
                                    CClientContext.Current.LinkedPOS.CurrentUser.CurrentOfficeName = office.OfficeName;
                                }
                                CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk = CAppConfig.SalesDeskId;

                                CRuntimeSettings.ReSetStartOfDayCompleted();
                                CRuntimeSettings.ReSetEndOfDayCompleted();
                                using (AccountingStartOfDayDialog frm1 = new AccountingStartOfDayDialog())
                                {
                                    CRuntimeSettings.StartEndOfDayDate = frm1.StartEndOfDayDate;
                                    CRuntimeSettings.StartEndOfDayId = frm1.StartEndOfDayId;
                                }
                                AccountingStartOfDayDialog.ResetInstanceCount();

                                rc = enReturnCode.OK;
                                isExit = true;
                                continue;
                            }
                            else if (result == DialogResult.Retry)
                            {
                                // In the PIN dialog, Retry is the signal to move to the password
                                // dialog, the reverse of Yes in the password dialog.
                                loginMode = enSignInMode.Normal;
                                rc = enReturnCode.ERR_SWITCH_USER_FAILED;
                                isExit = false;
                                continue;
                            }
                            else
                            {
                                // Any other PIN result ends the switch with the failure code,
                                // leaving the context as it was.
                                rc = enReturnCode.ERR_SWITCH_USER_FAILED;
                                isExit = true;
                                continue;
                            }
                        }
                }
            } while (!isExit);

            // OK only after a completed switch; every other way out of the loop carries the
            // failure code.
            return rc;
        }

        /// <summary>
        /// Same switch as SwitchUser, except that both dialogs are shown with ControlBox false,
        /// which removes the title-bar control box and its close button. The outcome still depends
        /// on what the dialog returns, so any result other than OK, Yes or Retry ends with
        /// ERR_SWITCH_USER_FAILED.
        /// </summary>
        public static enReturnCode SwitchUserForce(IWin32Window _Owner)
        {
            if (CLicenseInfo.INSTANCE.Edition == enEdition.Express && !(CRuntimeSettings.IsSecurityEnabledForExpress))
            {
                return enReturnCode.OK;
            }
            enReturnCode rc = enReturnCode.ERR_SWITCH_USER_FAILED;

            bool isExit = false;
            // Takes its starting mode from CClientGlobal.PinCodeLoginMode, as SwitchUser does.
            enSignInMode loginMode = CClientGlobal.PinCodeLoginMode ? enSignInMode.PinCode : enSignInMode.Normal;
            do
            {
                switch (loginMode)
                {
                    case enSignInMode.Normal:
                        // ControlBox is set in the initializer here and as a separate statement
                        // for the PIN dialog; in both cases it takes effect before ShowDialog.
                        using (UserAuthenticationDialog frm = new UserAuthenticationDialog() { ControlBox = false })
                        {
                            DialogResult result = frm.ShowDialog(_Owner);
                            if (result == DialogResult.OK)
                            {
                                // An unauthenticated result reopens the password dialog without
                                // changing the context.
                                if (!frm.AuthenticatedUser.IsAuthenticated)
                                {
                                    continue;
                                }

                                CClientContext.Current.LinkedPOS.SetAutnenticatedUser(frm.AuthenticatedUser);

                                VMOrgOffices office = null;
                                // Only a non-null office is needed to copy the code and name; the
                                // ids and the single-office list are set either way.
                                enReturnCode rc1 = CClientContext.Current.LinkedPOS.GetOffice(CAppConfig.OfficeId, ref office);
                                CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice = CAppConfig.OfficeId;
                                CClientContext.Current.LinkedPOS.CurrentUser.Offices.Clear();
                                CClientContext.Current.LinkedPOS.CurrentUser.Offices.Add(CAppConfig.OfficeId);
                                if (office != null)
                                {
                                    CClientContext.Current.LinkedPOS.CurrentUser.CurrentOfficeCode = office.OfficeCode;
                                    CClientContext.Current.LinkedPOS.CurrentUser.CurrentOfficeName = office.OfficeName;
                                }
                                CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk = CAppConfig.SalesDeskId;

                                // Same day reset as in SwitchUser: the flags are cleared, then the
                                // date and id are taken from a start-of-day dialog that is never
                                // shown.
                                CRuntimeSettings.ReSetStartOfDayCompleted();
                                CRuntimeSettings.ReSetEndOfDayCompleted();
                                using (AccountingStartOfDayDialog frm1 = new AccountingStartOfDayDialog())
                                {
                                    CRuntimeSettings.StartEndOfDayDate = frm1.StartEndOfDayDate;
                                    CRuntimeSettings.StartEndOfDayId = frm1.StartEndOfDayId;
                                }
                                AccountingStartOfDayDialog.ResetInstanceCount();

                                rc = enReturnCode.OK;
                                isExit = true;
                                continue;
                            }
                            else if (result == DialogResult.Yes)
                            {
                                // Yes moves to the PIN dialog while keeping the failure code until
                                // a switch completes.
                                loginMode = enSignInMode.PinCode;
                                rc = enReturnCode.ERR_SWITCH_USER_FAILED;
                                isExit = false;
                                continue;
                            }
                            else
                            {
                                rc = enReturnCode.ERR_SWITCH_USER_FAILED;
                                isExit = true;
                                continue;
                            }
                        }
                    case enSignInMode.PinCode:
                    default:
                        using (PinCodeLoginDialog frm = new PinCodeLoginDialog() { DialogTitle = CLocale.GetTextByName("SWITCH_USER", "Switch User") })
                        {
                            // Set before ShowDialog so that the PIN dialog also opens without a
                            // control box.
                            frm.ControlBox = false;
                            DialogResult result = frm.ShowDialog(_Owner);
                            if (result == DialogResult.OK)
                            {
                                // An unauthenticated PIN result reopens the PIN dialog with the
                                // context unchanged.
                                if (!frm.AuthenticatedUser.IsAuthenticated)
                                {
                                    continue;
                                }

                                CClientContext.Current.LinkedPOS.SetAutnenticatedUser(frm.AuthenticatedUser);

                                VMOrgOffices office = null;
                                enReturnCode rc1 = CClientContext.Current.LinkedPOS.GetOffice(CAppConfig.OfficeId, ref office);
                                CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice = CAppConfig.OfficeId;
                                CClientContext.Current.LinkedPOS.CurrentUser.Offices.Clear();
                                CClientContext.Current.LinkedPOS.CurrentUser.Offices.Add(CAppConfig.OfficeId);
                                if (office != null)
                                {
                                    CClientContext.Current.LinkedPOS.CurrentUser.CurrentOfficeCode = office.OfficeCode;
                                    CClientContext.Current.LinkedPOS.CurrentUser.CurrentOfficeName = office.OfficeName;
                                }
                                CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk = CAppConfig.SalesDeskId;

                                CRuntimeSettings.ReSetStartOfDayCompleted();
                                CRuntimeSettings.ReSetEndOfDayCompleted();
                                using (AccountingStartOfDayDialog frm1 = new AccountingStartOfDayDialog())
                                {
                                    CRuntimeSettings.StartEndOfDayDate = frm1.StartEndOfDayDate;
                                    CRuntimeSettings.StartEndOfDayId = frm1.StartEndOfDayId;
                                }
                                AccountingStartOfDayDialog.ResetInstanceCount();

                                rc = enReturnCode.OK;
                                isExit = true;
                                continue;
                            }
                            else if (result == DialogResult.Retry)
                            {
                                // Retry moves to the password dialog, again keeping the failure
                                // code until a switch completes.
                                loginMode = enSignInMode.Normal;
                                rc = enReturnCode.ERR_SWITCH_USER_FAILED;
                                isExit = false;
                                continue;
                            }
                            else
                            {
                                // Any other result ends the forced switch with the failure code
                                // and the previous user still signed in.
                                rc = enReturnCode.ERR_SWITCH_USER_FAILED;
                                isExit = true;
                                continue;
                            }
                        }
                }
            } while (!isExit);

            // Returns OK only after an authenticated switch, and the failure code on every other
            // way out.
            return rc;
        }
    }
}
