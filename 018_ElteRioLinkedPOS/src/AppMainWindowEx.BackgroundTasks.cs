/*
 * A timer tick drives the register's day cycle. On each tick, unless the edition is the web
 * browser one, and only while start/end of day is enabled or forced, it walks the user through the
 * first-run owner investment, any pending end-of-day entries and start of day; later it runs end
 * of day once the date has changed, or shuts the application down when sales after end of day are
 * barred. The cycle's state lives in the CRuntimeSettings flags and StartEndOfDayId, which each
 * tick reads and each dialog outcome changes, so every tick picks its branch from what earlier
 * ticks left behind. BackupDatabase decides from CAppConfig whether a backup is due and runs it
 * off the UI thread behind a wait dialog. Status text queued by SetStatusMessage is shown one item
 * per StatusBarClock call, and the menu handlers check permissions before swapping a control into
 * pnlClientArea.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    public partial class AppMainWindowEx : ThemedForm
    {
        /// <summary>
        /// Modal dialogs opened here run their own message loop, so the timer can tick again while
        /// one is showing; OpLocked and the dialogs' InstanceCount checks keep a later tick from
        /// opening the same flow a second time. The outer catch swallows any exception, so nothing
        /// leaves the handler and the next tick simply tries again.
        /// </summary>
        private void timerBackgroundTaskExecutor_Tick (object sender, EventArgs e)
        {
            try
            {
                if (CLicenseInfo.INSTANCE.Edition != enEdition.WEB_BROWSER)
                {
                    // Nothing happens unless start/end of day is enabled or forced; either flag
                    // alone is enough.
                    if (CRuntimeSettings.EnableRegisterStartEndOfDay || CRuntimeSettings.ForceRegisterStartEndOfDay)
                    {
                        // Every service call below overwrites this; it starts as OK so a branch
                        // that makes no call leaves no error behind.
                        enReturnCode ReturnCode = enReturnCode.OK;

                        // Three exclusive branches follow: start of day not done; start done but
                        // end not done; both done.
                        if (!CRuntimeSettings.IsStartOfDayCompleted)
                        {
                            // The permission ids are handed to CheckAnyPermissions; unless it
                            // returns OK, the start-of-day flow does not run on this tick.
                            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions (new ushort[] { 0, 128 }) == enReturnCode.OK)
                            {
                                // Skips the whole flow while a start-of-day dialog is already
                                // open, for instance one from an earlier tick still sitting in
                                // ShowDialog.
                                if (AccountingStartOfDayDialog.InstanceCount == 0)
                                {
                                    // The first-run step asks for the owner's opening cash. It is
                                    // marked completed whether the user pays or cancels, as long
                                    // as the setting saves.
                                    if (!CRuntimeSettings.IsFirstRunStepCompleted)
                                    {
                                        // Guards against re-entry from a tick raised while the
                                        // welcome or payment dialog is modal.
                                        if (OpLocked) return;

                                        try
                                        {
                                            OpLocked = true;

                                            // The welcome screen's result is not checked, so the
                                            // payment step always follows it.
                                            using (FirstRunWelcomeScreen _FirstRunWelcomeScreen = new FirstRunWelcomeScreen ())
                                            {
                                                _FirstRunWelcomeScreen.ShowDialog (this);

                                                using (PaymentReceiptDialogSmall _PaymentReceiptDialogSmall = new PaymentReceiptDialogSmall ())
                                                {
                                                    // The payment dialog is fixed to a cash receipt, and
                                                    // a zero paid amount is not accepted.
                                                    _PaymentReceiptDialogSmall.PaymentReceiptMode = enPaymentReceiptMode.RECEIVE;
                                                    _PaymentReceiptDialogSmall.AllowedPaymentTypes = enAllowedPaymentMode.CASH;
                                                    _PaymentReceiptDialogSmall.SelectedPaymentMode = enPaymentMode.CASH;
                                                    _PaymentReceiptDialogSmall.AllowZeroPaidAmount = false;

                                                    // The receipt comes from the owner's capital account
                                                    // under the localized OWNER name, with every amount
                                                    // starting at zero.
                                                    _PaymentReceiptDialogSmall.PaymentInfo.PaidToOrReceiptFromId = POSConstants.ACCOUNT_Owners_Capital.AccountIdPK;
                                                    _PaymentReceiptDialogSmall.PaymentInfo.PaidToOrReceiptFromName = CLocale.GetTextByName ("OWNER", "Owner");
                                                    _PaymentReceiptDialogSmall.PaymentInfo.DueAmount = 0.0M;
                                                    _PaymentReceiptDialogSmall.PaymentInfo.SettledAmount = 0.0M;
                                                    _PaymentReceiptDialogSmall.PaymentInfo.BalAmount = 0.0M;

                                                    // Ties the investment to the current day's register
                                                    // id.
                                                    _PaymentReceiptDialogSmall.PaymentInfo.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;

                                                    // On cancel the step is still recorded as completed,
                                                    // so the welcome screen does not come back. The tick
                                                    // then ends before the start-of-day dialog, which
                                                    // the next tick reaches.
                                                    if (_PaymentReceiptDialogSmall.ShowDialog (this) != DialogResult.OK)
                                                    {
                                                        if (CAppExtensionMethods.SaveChanges (new VMSettings ()
                                                        {
                                                            SettingName = "IsFirstRunStepCompleted",
                                                            SettingValue = Convert.ToString (true)
                                                        }) == true)
                                                        {
                                                            // The runtime flag is set only when the setting was
                                                            // saved, so a failed save brings the first-run step
                                                            // back on the next tick.
                                                            CRuntimeSettings.IsFirstRunStepCompleted = true;
                                                        }

                                                        return;
                                                    }

                                                    // Saves the entered investment for the current
                                                    // user's offices. The result decides both the audit
                                                    // entry and whether the application keeps running.
                                                    ReturnCode = CClientContext.Current.LinkedPOS.SaveOwnerInvestment (CClientContext.Current.LinkedPOS.CurrentUser.Offices, _PaymentReceiptDialogSmall.PaymentInfo);

                                                    // if successful, log an audit entry for the change
                                                    if (ReturnCode == enReturnCode.OK && _PaymentReceiptDialogSmall.PaymentInfo.SettledAmount > Decimal.Zero)
                                                    {
                                                        // An audit entry is written only for a positive
                                                        // settled amount. The description reads like CASH =
                                                        // 500 (Owner); when the name is null it falls back
                                                        // to the account number, and then to the id.
                                                        CClientContext.Current.LinkedPOS.AddAuditEntry (new VMAuditEntry ()
                                                        {
                                                            AuditIdPK = Guid.NewGuid ().ToString (),
                                                            ActionDate = CDT.GetCurrentDateTime (),
                                                            OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                                                            SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                                                            ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                                                            AuditEntity = "BACKOFFICE",
                                                            Actions = "OWNER_INVESTMENT",
                                                            Description = $"{(enPaymentMode) _PaymentReceiptDialogSmall.PaymentInfo.PaymentMode} = {_PaymentReceiptDialogSmall.PaymentInfo.SettledAmount} ({_PaymentReceiptDialogSmall.PaymentInfo.PaidToOrReceiptFromName ?? _PaymentReceiptDialogSmall.PaymentInfo.PaidToOrReceiptFromAccountNumber ?? _PaymentReceiptDialogSmall.PaymentInfo.PaidToOrReceiptFromId})"
                                                        });
                                                    }

                                                    // A failed save is reported through
                                                    // ReturnCodeHandler and the application is then shut
                                                    // down. The tick returns at once, so nothing else
                                                    // runs against a closing window.
                                                    if (ReturnCode != enReturnCode.OK)
                                                    {
                                                        ReturnCodeHandler.Handle (ReturnCode);

                                                        try
                                                        {
                                                            // ExitAppSilently and m_PromptExit are set before
                                                            // Close and Application.Exit run. The finally puts
                                                            // m_PromptExit back to true even if either call
                                                            // throws.
                                                            AppMainWindowEx.ExitAppSilently = true;
                                                            this.m_PromptExit = false;
                                                            this.Close ();
                                                            Application.Exit ();
                                                        }
                                                        catch { }
                                                        finally
                                                        {
                                                            this.m_PromptExit = true;
                                                        }

                                                        return;
                                                    }
                                                }

                                                // Reached after a saved investment; marks the
                                                // first-run step done in the same way as the cancel
                                                // path.
                                                if (CAppExtensionMethods.SaveChanges (new VMSettings ()
                                                {
                                                    SettingName = "IsFirstRunStepCompleted",
                                                    SettingValue = Convert.ToString (true)
                                                }) == true)
                                                {
                                                    CRuntimeSettings.IsFirstRunStepCompleted = true;
                                                }
                                            }
                                        }
                                        finally
                                        {
                                            // The early returns above also leave through this
                                            // finally, so the lock is always released.
                                            OpLocked = false;
                                        }
                                    }

                                    // IsStartOfDayCompleted was false at the outer check, so in
                                    // practice this runs when start of day is forced or the user
                                    // has not cancelled it. A user who cancelled an unforced start
                                    // of day is not asked on this tick.
                                    if (CRuntimeSettings.IsStartOfDayCompleted ||
                                        CRuntimeSettings.ForceRegisterStartEndOfDay ||
                                        !CRuntimeSettings.IsStartOfDayCancelledByUser)
                                    {
                                        // The dialog is created first so its StartEndOfDayId can
                                        // key the lookups below. It is shown at the end only if
                                        // start of day is still not completed.
                                        using (var _AccountingStartOfDayDialog = new AccountingStartOfDayDialog ())
                                        {
                                            var _PendingEndOfDayEntries = new List<VMAccountingEndOfDay> ();

                                            // The returned code is not checked here. The
                                            // null-conditional Count test below treats a null list
                                            // the same as an empty one.
                                            ReturnCode = CClientContext.Current.LinkedPOS.GetCurrentUserPendingEndOfDayEntry (_AccountingStartOfDayDialog.StartEndOfDayId,
                                                                                                                              CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                                                                                                              CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                                                                                                                              ref _PendingEndOfDayEntries);

                                            if (_PendingEndOfDayEntries?.Count > 0)
                                            {
                                                // Each pending entry gets a warning and then an
                                                // end-of-day dialog preset to that entry's id and
                                                // start time. Closing one without OK starts shutting
                                                // the application down.
                                                foreach (var _PendingEndOfDayEntry in _PendingEndOfDayEntries)
                                                {
                                                    Msg.Warn (CLocale.GetTextByName ("WARN_INCOMPLETE_END_OF_DAY", "An incomplete End Of Day found for this desk that must be completed before starting next Start Of Day."), null);

                                                    using (var _AccountingEndOfDayDialog = new AccountingEndOfDayDialog ())
                                                    {
                                                        _AccountingEndOfDayDialog.SetIcompleteEndOfDay (_PendingEndOfDayEntry.StartEndOfDayId, _PendingEndOfDayEntry.StartedOn);

                                                        if (_AccountingEndOfDayDialog.ShowDialog (this) != DialogResult.OK)
                                                        {
                                                            // m_PromptExit is false while Close and Exit run,
                                                            // and the finally sets it back to true.
                                                            this.m_PromptExit = false;

                                                            try
                                                            {
                                                                this.Close ();
                                                                this.m_PromptExit = false;
                                                                Application.Exit ();
                                                            }
                                                            catch { }
                                                            finally
                                                            {
                                                                this.m_PromptExit = true;
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            VMAccountingStartOfDay _AccountingStartEndOfDayRegister = null;

                                            // Looks up the register entry for the dialog's id; an
                                            // entry that is found can settle the day state without
                                            // the dialog being shown.
                                            ReturnCode = CClientContext.Current.LinkedPOS.GetRegisterStartOfDayEntry (_AccountingStartOfDayDialog.StartEndOfDayId, ref _AccountingStartEndOfDayRegister);

                                            if (ReturnCode == enReturnCode.OK)
                                            {
                                                if (_AccountingStartEndOfDayRegister != null)
                                                {
                                                    // An entry with an id becomes the current day and
                                                    // marks start of day done.
                                                    if (!String.IsNullOrWhiteSpace (_AccountingStartEndOfDayRegister.StartEndOfDayId))
                                                    {
                                                        CRuntimeSettings.StartEndOfDayId = _AccountingStartEndOfDayRegister.StartEndOfDayId;
                                                        CRuntimeSettings.SetStartOfDayCompleted ();
                                                    }

                                                    // If the entry has also ended, end of day is marked
                                                    // done and the id is cleared. For example, an entry
                                                    // that both started and ended leaves both flags set
                                                    // and an empty StartEndOfDayId.
                                                    if (_AccountingStartEndOfDayRegister.EndedOn.HasValue)
                                                    {
                                                        CRuntimeSettings.SetEndOfDayCompleted ();
                                                        CRuntimeSettings.StartEndOfDayId = String.Empty;
                                                    }
                                                }

                                                // The && short-circuits, so the start-of-day dialog
                                                // opens only when the lookup did not complete start
                                                // of day. A result other than OK ends the tick.
                                                if (!(CRuntimeSettings.IsStartOfDayCompleted) && _AccountingStartOfDayDialog.ShowDialog (this) != DialogResult.OK)
                                                {
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (!(CRuntimeSettings.IsEndOfDayCompleted))
                        {
                            // Runs only when start of day is done, end of day is not, and the
                            // day's date has changed since start.
                            if (CRuntimeSettings.IsStartEndOfDayDateChanged)
                            {
                                // A separate permission list gates the end-of-day flow, and the
                                // InstanceCount check keeps a second end-of-day dialog from
                                // opening while one is up.
                                if (CClientContext.Current.LinkedPOS.CheckAnyPermissions (new ushort[] { 0, 105, 106 }) == enReturnCode.OK)
                                {
                                    if (AccountingEndOfDayDialog.InstanceCount == 0)
                                    {
                                        using (var _AccountingEndOfDayDialog = new AccountingEndOfDayDialog ())
                                        {
                                            VMAccountingStartOfDay _StartEndOfDayRegister = null;

                                            // Uses the stored StartEndOfDayId. The dialog is shown
                                            // only for an entry that exists, has an id and has not
                                            // ended.
                                            ReturnCode = CClientContext.Current.LinkedPOS.GetRegisterStartOfDayEntry (CRuntimeSettings.StartEndOfDayId, ref _StartEndOfDayRegister);

                                            if (ReturnCode == enReturnCode.OK && _StartEndOfDayRegister != null)
                                            {
                                                if (!String.IsNullOrWhiteSpace (_StartEndOfDayRegister.StartEndOfDayId))
                                                {
                                                    if (!(_StartEndOfDayRegister.EndedOn.HasValue))
                                                    {
                                                        _AccountingEndOfDayDialog.StartEndOfDayId = _StartEndOfDayRegister.StartEndOfDayId;

                                                        if (_AccountingEndOfDayDialog.ShowDialog (this) == DialogResult.OK)
                                                        {
                                                            // A completed end of day clears both flags, so the
                                                            // next tick goes back into the start-of-day branch
                                                            // for a new day.
                                                            CRuntimeSettings.ReSetStartOfDayCompleted ();
                                                            CRuntimeSettings.ReSetEndOfDayCompleted ();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (CRuntimeSettings.DoNotAllowSalesAfterUserCompletedEndOfDay)
                        {
                            // Both days are done and sales after end of day are barred. The lock
                            // is taken and not released, because the application exits right after
                            // the error message.
                            if (OpLocked) return;
                            OpLocked = true;

                            Msg.Err (String.Format (CLocale.GetTextByName ("ERR_USER_ALREADY_COMPLETED_EOD", "User [{0}] has already completed End of Day and Sales after completing End of Day is not allowed."), CClientContext.Current.LinkedPOS.CurrentUser.FullName), this);

                            // Unlike the other exit paths, m_PromptExit is not restored here and
                            // Close is not called before Application.Exit.
                            this.m_PromptExit = false;

                            AppMainWindowEx.ExitAppSilently = true;
                            System.Windows.Forms.Application.Exit ();

                        }
                    }                    
                }
            }
            catch { }
        }

        /// <summary>
        /// isStarting picks which schedule counts: true matches START_OF_DAY and false matches
        /// END_OF_DAY. Nothing runs unless AutoBackup is on.
        /// </summary>
        private void BackupDatabase (bool isStarting)
        {
            if (CAppConfig.AutoBackup)
            {
                if ((isStarting && (CAppConfig.BackupSchedule == enBackupSchedule.START_OF_DAY)) || (!isStarting && (CAppConfig.BackupSchedule == enBackupSchedule.END_OF_DAY)))
                {
                    bool oKtoRun = false;

                    // Compares the enum's numeric value with DayOfWeek, where Sunday is 0. A
                    // BackupDay whose value is 3 matches only on Wednesday, and EVERY_DAY matches
                    // any day.
                    if (CAppConfig.BackupDay == enBackupDay.EVERY_DAY || (int) CAppConfig.BackupDay == (int) DateTime.Today.DayOfWeek)
                    {
                        if (CAppConfig.BackupTime == enBackupTime.ANYTIME)
                        {
                            oKtoRun = true;
                        }
                        else if (CAppConfig.BackupTime == enBackupTime.BEFORE)
                        {
                            // Strictly compares the current hour with what ParseTime returns for
                            // BackupSelectedTime. If that value is 14, then at 14:30 Hour is 14
                            // and neither BEFORE nor AFTER starts a backup.
                            if (DateTime.Now.Hour < CDT.ParseTime (CAppConfig.BackupSelectedTime)) oKtoRun = true;
                        }
                        else if (CAppConfig.BackupTime == enBackupTime.AFTER)
                        {
                            if (DateTime.Now.Hour > CDT.ParseTime (CAppConfig.BackupSelectedTime)) oKtoRun = true;
                        }
                    }

                    if (oKtoRun)
                    {
                        // Carries the backup settings into CreateDatabaseBackup.
                        var _Properties = new System.Collections.Hashtable
                        {
                            ["AutoBackup"] = CAppConfig.AutoBackup,
                            ["BackupDirectory"] = CAppConfig.BackupDirectory,
                            ["BackupSchedule"] = CAppConfig.BackupSchedule,
                            ["BackupDay"] = CAppConfig.BackupDay
                        };

                        // The handlers are attached before the backup task starts, so no early
                        // event is missed. TEXT_CODE serves as its own fallback text, and table
                        // progress fills the table name and row count into the localized format.
                        CClientContext.Current.LinkedPOS.OnDatabaseBackupProgress += (string TEXT_CODE, int Percent) =>
                        {
                            WaitDialog.UpdateWaitDialogMessage (CLocale.GetTextByName (TEXT_CODE, TEXT_CODE));
                        };

                        CClientContext.Current.LinkedPOS.OnTableBackupProgress += (string TEXT_CODE, string TableName, int RowCount, int OverallPercent) =>
                        {
                            WaitDialog.UpdateWaitDialogMessage (String.Format (CLocale.GetTextByName (TEXT_CODE, TEXT_CODE), TableName, RowCount));
                        };

                        // Completion hides the wait dialog whatever the return code.
                        CClientContext.Current.LinkedPOS.OnDatabaseBackupCompleted += (enReturnCode _ReturnCode) =>
                        {
                            WaitDialog.HideWaitDialog ();
                        };


                        // The backup runs on a pool thread so the UI thread can go on to show the
                        // wait dialog that the handlers update and close.
                        Task.Run (() =>
                        {
                            CClientContext.Current.LinkedPOS.CreateDatabaseBackup (_Properties);
                        });

                        WaitDialog.ShowWaitDialog ("Creating Database Backup", "Preparing for backup. Please wait....");
                    }
                }
            }
        }

        /// <summary>
        /// Status text is queued rather than shown at once. StatusBarClock shows one item per call,
        /// so three quick messages appear over three clock updates.
        /// </summary>
        public static void SetStatusMessage (string _StatusMessageText)
        {
            StatusMessages.Enqueue (_StatusMessageText);
        }

        /// <summary>
        /// Each call refreshes the user name and the clock and shows at most one queued status
        /// message.
        /// </summary>
        private void StatusBarClock (DateTime _CurrentDateTime)
        {
            try
            {
                CUtility.InvokeUIMethod (this, () =>
                {
                    // Controls are touched only while the form's handle exists and the form is not
                    // disposed.
                    if (this.IsHandleCreated == true && this.IsDisposed == false)
                    {
                        // Each update has its own try, so a failure in one still lets the others
                        // run.
                        try
                        {
                            if (this.lblUser != null && this.lblUser.IsDisposed == false)
                            {
                                this.lblUser.Text = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
                            }
                        }
                        catch { }

                        try
                        {
                            if (this.lblCurrentDateTime != null && this.lblCurrentDateTime.IsDisposed == false)
                            {
                                this.lblCurrentDateTime.Text = _CurrentDateTime.ToString (CLocale.DateTimeFormat);
                            }
                        }
                        catch { }

                        try
                        {
                            // Takes only one message, leaving the rest for later calls.
                            if (StatusMessages.Count > 0)
                            {
                                statusMessage.Text = StatusMessages.Dequeue ();
                            }
                        }
                        catch { }
                    }
                });
            }
            catch { }
        }
        #region AppMainWindowInstr
        /// <summary>
        /// The security screens share one pattern. CheckAnyPermissions must return OK, or else a
        /// localized restricted-action error is shown, looked up by name with MsgMap's entry for
        /// the current language as the fallback. Then, if IsSecurityEnabledForExpress allows it,
        /// the screen's control replaces whatever is in pnlClientArea.
        /// </summary>
        private void mainMenu_SECURITY_USERS_Click (object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions (new ushort[] { 0, 4 }) != enReturnCode.OK)
            {
                Msg.Err (CLocale.GetTextByName (enReturnCode.ERR_RESTRICTED_ACTION.ToString (), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_RESTRICTED_ACTION]));
                return;
            }

            if (IsSecurityEnabledForExpress ())
            {
                // Built once and cached in the field, so going back to the screen reuses the same
                // control and its state. Controls.Clear removes controls without disposing them,
                // which keeps a cached control usable.
                if (this.m_UserProfilesControl == null)
                {
                    this.m_UserProfilesControl = new UserProfilesControl ();
                }

                this.pnlClientArea.Controls.Clear ();
                this.pnlClientArea.Controls.Add (this.m_UserProfilesControl);
                this.m_UserProfilesControl.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Same pattern as the users screen, with its own permission list and its own cached
        /// control.
        /// </summary>
        private void mainMenu_SECURITY_USERROLES_Click (object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions (new ushort[] { 0, 1 }) != enReturnCode.OK)
            {
                Msg.Err (CLocale.GetTextByName (enReturnCode.ERR_RESTRICTED_ACTION.ToString (), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_RESTRICTED_ACTION]));
                return;
            }

            if (IsSecurityEnabledForExpress ())
            {
                if (this.m_UserRolesControl == null)
                {
                    this.m_UserRolesControl = new UserRolesControl ();
                }

                this.pnlClientArea.Controls.Clear ();
                this.pnlClientArea.Controls.Add (this.m_UserRolesControl);
                this.m_UserRolesControl.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Uses the same permission list as the users screen.
        /// </summary>
        private void mainMenu_SECURITY_USERDESIGNATIONS_Click (object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions (new ushort[] { 0, 4 }) != enReturnCode.OK)
            {
                Msg.Err (CLocale.GetTextByName (enReturnCode.ERR_RESTRICTED_ACTION.ToString (), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_RESTRICTED_ACTION]));
                return;
            }

            if (IsSecurityEnabledForExpress ())
            {
                if (this.m_UserDesignationsControl == null)
                {
                    this.m_UserDesignationsControl = new UserDesignationsListControl ();
                }

                this.pnlClientArea.Controls.Clear ();
                this.pnlClientArea.Controls.Add (this.m_UserDesignationsControl);
                this.m_UserDesignationsControl.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Opens with no permission check and no express security gate, reusing the cached control.
        /// </summary>
        private void mainMenu_SECURITY_TIME_AND_ATTENDANCE_Click (object sender, EventArgs e)
        {
            if (this.m_UserTimeAndAttendanceListControl == null)
            {
                this.m_UserTimeAndAttendanceListControl = new UserTimeAndAttendanceListControl ();
            }

            this.pnlClientArea.Controls.Clear ();
            this.pnlClientArea.Controls.Add (this.m_UserTimeAndAttendanceListControl);
            this.m_UserTimeAndAttendanceListControl.Dock = DockStyle.Fill;
        }
        /// <summary>
        /// When start/end of day is in use and a day is open but not ended, the user is offered end
        /// of day before switching. The lookup uses the id the new dialog carries, and the dialog
        /// is shown only for an entry that has an id and no EndedOn. The switch itself goes ahead
        /// whatever the answer.
        /// </summary>
        private void mainMenu_SECURITY_SWITCH_USER_Click (object sender, EventArgs e)
        {
            if (CRuntimeSettings.EnableRegisterStartEndOfDay || CRuntimeSettings.ForceRegisterStartEndOfDay)
            {
                if ((CRuntimeSettings.IsStartOfDayCompleted) && (!CRuntimeSettings.IsEndOfDayCompleted))
                {
                    using (var _AccountingEndOfDayDialog = new AccountingEndOfDayDialog ())
                    {
                        VMAccountingStartOfDay _StartEndOfDayRegister = null;

                        if (CClientContext.Current.LinkedPOS.GetRegisterStartOfDayEntry (_AccountingEndOfDayDialog.StartEndOfDayId, ref _StartEndOfDayRegister) == enReturnCode.OK
                            && _StartEndOfDayRegister != null)
                        {
                            if (!String.IsNullOrWhiteSpace (_StartEndOfDayRegister.StartEndOfDayId))
                            {
                                if (!(_StartEndOfDayRegister.EndedOn.HasValue))
                                {
                                    if (Msg.Question (CLocale.GetTextByName ("QSTN_DO_YOU_WANT_TO_RUN_END_OF_DAY", "Do you want to run End of Day accounts before exit?")) == DialogResult.Yes)
                                    {
                                        _AccountingEndOfDayDialog.ShowDialog (this);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (CUserAuth.SwitchUser (this) == enReturnCode.OK)
            {
                // Only a successful switch updates the label here; StatusBarClock also refreshes
                // it on its next call.
                this.lblUser.Text = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
            }
        }
        #endregion
        /// <summary>
        /// Regions and offices follow the permission-then-cached-control pattern, without the
        /// express security gate.
        /// </summary>
        private void mainMenu_ORGANIZATIONS_REGIONS_Click (object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions (new ushort[] { 0, 60, 61, 62 }) != enReturnCode.OK)
            {
                Msg.Err (CLocale.GetTextByName (enReturnCode.ERR_RESTRICTED_ACTION.ToString (), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_RESTRICTED_ACTION]));
                return;
            }

            if (this.m_OrgRegionsControl == null)
            {
                this.m_OrgRegionsControl = new OrgRegionsListControl ();
            }

            this.pnlClientArea.Controls.Clear ();
            this.pnlClientArea.Controls.Add (this.m_OrgRegionsControl);
            this.m_OrgRegionsControl.Dock = DockStyle.Fill;
        }

        private void mainMenu_ORGANIZATIONS_OFFICES_Click (object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions (new ushort[] { 0, 7 }) != enReturnCode.OK)
            {
                Msg.Err (CLocale.GetTextByName (enReturnCode.ERR_RESTRICTED_ACTION.ToString (), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_RESTRICTED_ACTION]));
                return;
            }

            if (this.m_OrgOfficesControl == null)
            {
                this.m_OrgOfficesControl = new OrgOfficesListControl ();
            }

            this.pnlClientArea.Controls.Clear ();
            this.pnlClientArea.Controls.Add (this.m_OrgOfficesControl);
            this.m_OrgOfficesControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// The lookup dialog receives the filters from the previous lookup and, on OK, hands them
        /// back to be kept for next time. A cancel leaves the saved filters and the client area
        /// unchanged.
        /// </summary>
        private void mainMenu_ACCOUNTING_SUPPLIERLEDGER_Click (object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions (new ushort[] { 0, 46 }) != enReturnCode.OK)
            {
                Msg.Err (CLocale.GetTextByName (enReturnCode.ERR_RESTRICTED_ACTION.ToString (), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_RESTRICTED_ACTION]));
                return;
            }

            using (var _AllSupplierLookupDialog = new AllSupplierLookupDialog () { _Filters = m_SuppliersFilters, _SelectedFilter = m_SuppliersSelectedFilter })
            {
                if (_AllSupplierLookupDialog.ShowDialog (this) == DialogResult.OK)
                {
                    m_SuppliersFilters = _AllSupplierLookupDialog._Filters;
                    m_SuppliersSelectedFilter = _AllSupplierLookupDialog._SelectedFilter;

                    // Unlike the cached screens, a new ledger control is built for each pick, and
                    // the chosen supplier's account is set on it after it is docked.
                    var _OpenChildControl = new SupplierLedgerControl ();
                    this.pnlClientArea.Controls.Clear ();
                    this.pnlClientArea.Controls.Add (_OpenChildControl);
                    _OpenChildControl.Dock = DockStyle.Fill;

                    _OpenChildControl.SupplierAccountPK = _AllSupplierLookupDialog.Account.AccountIdPK;
                    _OpenChildControl.SupplierAccountNumber = _AllSupplierLookupDialog.Account.AccountNumber;
                    _OpenChildControl.SupplierName = _AllSupplierLookupDialog.Account.AccountName;
                }
            }
        }

        /// <summary>
        /// Same flow as the supplier ledger, using the customer lookup and its own saved filters.
        /// </summary>
        private void mainMenu_ACCOUNTING_CUSTOMERLEDGER_Click (object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions (new ushort[] { 0, 43 }) != enReturnCode.OK)
            {
                Msg.Err (CLocale.GetTextByName (enReturnCode.ERR_RESTRICTED_ACTION.ToString (), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_RESTRICTED_ACTION]));
                return;
            }

            using (var _CustomerLookupDialog = new CustomerLookupDialog () { _Filters = m_CustomersFilters, _SelectedFilter = m_CustomersSelectedFilter })
            {
                if (_CustomerLookupDialog.ShowDialog (this) == DialogResult.OK)
                {
                    m_CustomersFilters = _CustomerLookupDialog._Filters;
                    m_CustomersSelectedFilter = _CustomerLookupDialog._SelectedFilter;

                    // A fresh ledger control is built for each chosen customer, and the account
                    // fields are set once it is docked.
                    var _OpenChildControl = new CustomerLedgerControl ();
                    this.pnlClientArea.Controls.Clear ();
                    this.pnlClientArea.Controls.Add (_OpenChildControl);
                    _OpenChildControl.Dock = DockStyle.Fill;

                    _OpenChildControl.CustomerAccountPK = _CustomerLookupDialog.Account.AccountIdPK;
                    _OpenChildControl.CustomerAccountNumber = _CustomerLookupDialog.Account.AccountNumber;
                    _OpenChildControl.CustomerName = _CustomerLookupDialog.Account.AccountName;
                }
            }
        }
    }
}
