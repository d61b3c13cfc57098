/*
 * A user control that lists user designations in a grid and lets permitted users add or modify
 * them. The grid's load event delegates to the filter handler with no filters. The filter handler
 * checks view permission, fetches the list through the linked POS client context and returns it as
 * a DataTable. The new and edit handlers check modify permission and then show a LookUpValueEditor
 * dialog in a loop that reopens until a save succeeds or the dialog is cancelled. Double-clicking
 * a row goes through the grid's edit button, so it takes the same path as editing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;


namespace ElteRio.LinkedPOS
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class UserDesignationsListControl : UserControl
    {
        #region Constructor and Page events handling

        public UserDesignationsListControl()
        {
            // Layout is applied to the control before InitializeComponent creates the grid and its
            // columns, and this order is kept as is.
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void UserDesignationsControl_Load(object sender, EventArgs e)
        {
            // Outside design mode nothing more happens here; rows are loaded by the grid's own
            // load event, not by this handler.
            if (this.IsDesignMode()) return;
        }

        #endregion

        private void GridUserDesignations__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // The initial load is an unfiltered query: null filters reach the filter handler,
            // which then passes null to GetUserDesignationsList. The includeImages argument is not
            // forwarded.
            this.GridUserDesignations__OnGridViewFilter(null, false, ref dataSource);
        }

        private void GridUserDesignations__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            // Either the system administrator permission or the view-user-roles permission is
            // enough. On failure an error is shown and dataSource is left as the grid passed it
            // in.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_USER_ROLES.PermissionIdPK) != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.NoPermission.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.NoPermission]));
                return;
            }

            List<VMUserDesignations> _UserDesignationsList = new List<VMUserDesignations>();
            // A null filter list is sent as null, and a non-null one is converted with Transform
            // first. The call fills the list passed by reference.
            enReturnCode _RetCode = CClientContext.Current.LinkedPOS.GetUserDesignationsList(filtersList != null ? filtersList.Transform() : null, ref _UserDesignationsList);

            if (_RetCode == enReturnCode.Success)
            {
                // dataSource is replaced only on success, so any failure code leaves the grid's
                // table untouched.
                dataSource = _UserDesignationsList.ToDataTable(true);
            }
            else
            {
                var localizedMessage = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _RetCode];

                // When the mapped text is the generic unknown-error message, the text is looked up
                // by code name alone rather than passing that generic text as the second argument.
                // The same pattern recurs in both dialog handlers.
                if (string.Compare(localizedMessage, "Unknown error occurred.", true) == 0)
                {
                    Msg.Err(CLocale.GetTextByName(_RetCode.ToString()));
                }
                else
                {
                    Msg.Err(CLocale.GetTextByName(_RetCode.ToString(), localizedMessage));
                }
            }
        }

        /// <summary>
        /// The _DataRow argument is never assigned here. On success the grid is refreshed directly
        /// instead.
        /// </summary>
        private void GridUserDesignations__OnNewButtonClicked(ref DataRow _DataRow)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_USER_ROLE.PermissionIdPK) != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.NoPermission.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.NoPermission]));
                return;
            }

            enReturnCode _RetCode = enReturnCode.Success;

            enStatus _Status = enStatus.Active;

            // _Value is kept across loop passes, so after a rejected save the dialog reopens with
            // the text the user just typed.
            string _Value = string.Empty;
            bool _Success = false;

            // The loop exits only when _Success is set, either by a successful save or by
            // cancelling the dialog. Every failure code shows an error and reopens the dialog.
            while (true)
            {
                // A new dialog is built on each pass because the using block disposes it at the
                // end of every pass. A new entry always starts as Active.
                var editForm = new LookUpValueEditor(CLocale.GetTextByName("NEW_USER_DESIGNATION"),
                                                     CLocale.GetTextByName("NEW_USER_DESIGNATION"),
                                                     enObjectMode.New,
                                                     _Value,
                                                     _Status,
                                                     false,
                                                     true) { ValueErrorMessage = CLocale.GetTextByName(enReturnCode.InputValidationFailure.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.InputValidationFailure]) };

                using (editForm)
                {
                    if (editForm.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        _Value = editForm.Value;

                        // Only the Add action and the name are sent, so any status chosen in the
                        // dialog is ignored for new entries.
                        VMUserDesignations _IVMUserDesignations = new VMUserDesignations()
                        {
                            Action = enAction.Add,
                            DesignationName = _Value
                        };

                        _RetCode = CClientContext.Current.LinkedPOS.SaveUpdateUserDesignation(_IVMUserDesignations);

                        string _LocalizedMessage = string.Empty;

                        switch (_RetCode)
                        {
                            // The validation cases and the default case handle the message the
                            // same way, so every non-success code ends in one error box and
                            // another pass.
                            case enReturnCode.InputValidationFailure:
                            case enReturnCode.DuplicateValue:
                            case enReturnCode.DataValidationFailure:
                                _LocalizedMessage = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _RetCode];

                                if (string.Compare(_LocalizedMessage, "Unknown error occurred.", true) == 0)
                                {
                                    Msg.Err(CLocale.GetTextByName(_RetCode.ToString()));
                                }
                                else
                                {
                                    Msg.Err(CLocale.GetTextByName(_RetCode.ToString(), _LocalizedMessage));
                                }
                                break;
                                
                            case enReturnCode.Success:
                                _Success = true;

                                // This handler has no refresh flag to set, unlike the edit
                                // handler, so the current page is reloaded here after the row is
                                // added.
                                this.GridUserDesignations.RefreshCurrentPage(false);

                                break;

                            default:
                                _LocalizedMessage = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _RetCode];

                                if (string.Compare(_LocalizedMessage, "Unknown error occurred.", true) == 0)
                                {
                                    Msg.Err(CLocale.GetTextByName(_RetCode.ToString()));
                                }
                                else
                                {
                                    Msg.Err(CLocale.GetTextByName(_RetCode.ToString(), _LocalizedMessage));
                                }
                                break;
                        }
                    }
                    else
                    {
                        // Cancelling also sets _Success, but only to leave the loop; nothing is
                        // saved and no refresh happens.
                        _Success = true;
                    }
                }

                if (_Success)
                {
                    break;
                }
            }
        }

        private void GridUserDesignations__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // The flag is reset first, so an early return for missing permission, a cancel or a
            // failed save tells the grid not to refresh.
            _ShouldRefreshGrid = false;

            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_USER_ROLE.PermissionIdPK) != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.NoPermission.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.NoPermission]));
                return;
            }

            bool _Success = false;

            enReturnCode _RetCode = enReturnCode.Success;

            // The row's matching columns are copied into a fresh view model. StatusIdFK.Value is
            // then cast to enStatus, so the row must carry a status id.
            VMUserDesignations _UserDesignation = new VMUserDesignations().InjectFrom<VMUserDesignations>(_RowData) as VMUserDesignations;

            enStatus _Status = (enStatus)_UserDesignation.StatusIdFK.Value;

            while (true)
            {
                // Unlike the new-entry loop, each reopening starts from the row's original name
                // and status, not from the values just rejected.
                var editForm = new LookUpValueEditor(CLocale.GetTextByName("MODIFY_USER_DESIGNATION"),
                                                     CLocale.GetTextByName("MODIFY_USER_DESIGNATION"),
                                                     enObjectMode.Existing,
                                                     _UserDesignation.DesignationName,
                                                     _Status,
                                                     false,
                                                     true) { ValueErrorMessage = CLocale.GetTextByName(enReturnCode.InputValidationFailure.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.InputValidationFailure]) };

                using (editForm)
                {
                    if (editForm.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        // The update keeps the original primary key and sends the edited name and
                        // status; the status enum is stored back as its int value.
                        VMUserDesignations _IVMUserDesignations = new VMUserDesignations()
                        {
                            Action = enAction.Update,
                            DesignationIdPK = _UserDesignation.DesignationIdPK,
                            DesignationName = editForm.Value,
                            StatusIdFK = (int)editForm.Status
                        };

                        _RetCode = CClientContext.Current.LinkedPOS.SaveUpdateUserDesignation(_IVMUserDesignations);

                        string _LocalizedMessage = string.Empty;

                        switch (_RetCode)
                        {
                            case enReturnCode.InputValidationFailure:
                            case enReturnCode.DuplicateValue:
                            case enReturnCode.DataValidationFailure:
                                _LocalizedMessage = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _RetCode];

                                if (string.Compare(_LocalizedMessage, "Unknown error occurred.", true) == 0)
                                {
                                    Msg.Err(CLocale.GetTextByName(_RetCode.ToString()));
                                }
                                else
                                {
                                    Msg.Err(CLocale.GetTextByName(_RetCode.ToString(), _LocalizedMessage));
                                }
                                break;

                            case enReturnCode.Success:
                                _Success = true;

                                // The grid is asked to refresh itself through the ref flag, rather
                                // than this handler calling RefreshCurrentPage.
                                _ShouldRefreshGrid = true;

                                break;

                            default:
                                _LocalizedMessage = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _RetCode];

                                if (string.Compare(_LocalizedMessage, "Unknown error occurred.", true) == 0)
                                {
                                    Msg.Err(CLocale.GetTextByName(_RetCode.ToString()));
                                }
                                else
                                {
                                    Msg.Err(CLocale.GetTextByName(_RetCode.ToString(), _LocalizedMessage));
                                }
                                break;
                        }
                    }
                    else
                    {
                        _Success = true;
                    }
                }

                if (_Success)
                {
                    break;
                }
            }
        }

        private void GridUserDesignations__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // Routing through the grid's edit button means a double-click reaches
            // OnEditButtonClicked with its permission check and refresh flag, instead of a
            // separate edit path.
            GridUserDesignations.PerformEditButtonClick();
        }
    }
}
