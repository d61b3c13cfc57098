/*
 * Lists credit cards in a docked grid and lets the user add a card or change a card's name and
 * status through a modal value editor. The grid's load and filter events both fetch the list from
 * the LinkedPOS client service and turn it into a DataTable. The new and edit events reopen the
 * editor after each failed save, so the user can correct the entry. Every non-OK return code
 * becomes a localized error box in the same way. A row double-click goes through the same path as
 * the edit button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public partial class CreditCardsControl : UserControl
    {
        public CreditCardsControl()
        {
            // InitializeComponent builds the grid with the CreditCardName and StatusName columns
            // and subscribes the five grid handlers and Load below, so none of them can fire
            // before it runs.
            InitializeComponent();

        }

        #region Form Events
        private void CreditCardsControl_Load(object sender, EventArgs e)
        {
            // Returns early inside the designer; at runtime nothing else happens here, because the
            // grid's own load event fetches the data.
            if (this.IsDesignMode())
                return;
        }
        #endregion;
        #region Grid Events

        private void GridCreditCards__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // The first load is an unfiltered query. Passing null filters means both paths share
            // one fetch and error routine.
            GridCreditCards__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridCreditCards__OnGridViewFilter(List<ElteRio.Windows.CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            //Caret type    : Filter Call.
            //Discription   : On Filtering Result Grids objects.
            //Passing(s)    : filtersList List<ElteRio.Windows.CFilter> : Grids Filteriing list data;
            //                   includeImages bool : include images in results
            //                   ref dataSource DataTable : Grid list data sorce
            //Return(s)     : Grids Filteriing list data combed from server call.

            List<VMLSTCreditCards> _vmItems = new List<VMLSTCreditCards>();
            // The service fills _vmItems through the ref argument and reports the outcome as a
            // return code. A null filter list stays null instead of being transformed.
            enReturnCode _res = CClientContext.Current.LinkedPOS.GetCreditCardsList(ref _vmItems, (filtersList != null) ? filtersList.Transform() : null);
            if (_res == enReturnCode.OK)
            {
                // The grid's table is replaced only on success; on any error dataSource keeps
                // whatever table the grid passed in.
                dataSource = _vmItems.ToDataTable(true);
            }
            else
            {
                String _message = ElteRio.LinkedPOS.Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _res];
                // If the current language's map yields the generic "Unknown error occurred." text
                // (compared case-insensitively), only the locale text named after the return code
                // is shown. Otherwise the mapped message is passed as the second argument to
                // GetTextByName.
                if (String.Compare(_message, "Unknown error occurred.", true) == 0)
                {
                    ElteRio.Windows.Msg.Err(ElteRio.Common.CLocale.GetTextByName(_res.ToString()));
                    return;
                }
                ElteRio.Windows.Msg.Err(ElteRio.Common.CLocale.GetTextByName(_res.ToString(), _message));
            }
        }

        private void GridCreditCards__OnNewButtonClicked(ref DataRow _DataRow)
        {
            enReturnCode _res = enReturnCode.OK;
            bool _saved = false;
            // _val carries the last typed name across passes, so after a failed save the editor
            // reopens with the user's input. _status is not updated from the editor, so every pass
            // starts at Active.
            String _val = "";
            enStatus _status = enStatus.Active;
            // Each pass builds and disposes a fresh editor. The loop ends on a successful save or
            // when the dialog closes with anything other than OK.
            while (!_saved)
            {
                using (LookUpValueEditor _editor = new LookUpValueEditor(CLocale.GetTextByName("NEW_CREDIT_CARD"), CLocale.GetTextByName("NEW_CREDIT_CARD"), enObjectMode.Add, _val, _status, false, true))
                {
                    _editor.ValueErrorMessage = CLocale.GetTextByName(enReturnCode.LST_CreditCard_EnterName.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.LST_CreditCard_EnterName]);
                    // FindForm makes the hosting form the owner, and the call blocks until the
                    // user closes the editor.
                    DialogResult _dr = _editor.ShowDialog(this.FindForm());
                    if (_dr == System.Windows.Forms.DialogResult.OK)
                    {
                        // No key is set, only name, status and the Add action, so the service is
                        // asked to create a record.
                        VMLSTCreditCards _m = new VMLSTCreditCards() { CreditCardName = _editor.Value, StatusIdFK = (int)_editor.Status, Action = enAction.Add };
                        _val = _editor.Value;
                        _res = CClientContext.Current.LinkedPOS.SaveUpdateCreditCard(_m);
                        if (_res == enReturnCode.OK)
                        {
                            _saved = true;
                            // The add path has no refresh flag to set, so the grid's current page
                            // is reloaded here to show the new card.
                            GridCreditCards.RefreshCurrentPage(false);
                            // With _saved true the loop condition fails and the handler returns.
                            continue;
                        }
                        else
                        {
                            String _message = ElteRio.LinkedPOS.Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _res];
                            if (String.Compare(_message, "Unknown error occurred.", true) == 0)
                            {
                                ElteRio.Windows.Msg.Err(ElteRio.Common.CLocale.GetTextByName(_res.ToString()));
                                continue;
                            }
                            ElteRio.Windows.Msg.Err(ElteRio.Common.CLocale.GetTextByName(_res.ToString(), _message));
                            // Skipping the assignment below keeps _saved false, so the editor
                            // reopens with the rejected name for another try.
                            continue;
                        }
                    }
                    // Reached only when the dialog was not confirmed. Cancelling ends the loop
                    // without saving anything.
                    _saved = true;
                }
            }
        }
        private void GridCreditCards__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            enReturnCode _res = enReturnCode.OK;
            // Cleared first so a cancelled edit leaves the grid as it is; the flag goes back to
            // the grid through the ref parameter.
            _ShouldRefreshGrid = false;
            bool _saved = false;
            // Copies the selected row's column values onto a new view model; its key and office id
            // are reused when the update is sent.
            VMLSTCreditCards _m = CValueIjector.InjectFrom<VMLSTCreditCards>(new VMLSTCreditCards(), _RowData);
            String _val = _m.CreditCardName;
            // Reads the row's StatusIdFK column, with Active given as the default value.
            enStatus _status = (enStatus)ElteRio.Common.CTypeHelper.ToInt32(_RowData, "StatusIdFK", (int)enStatus.Active).Value;
            while (!_saved)
            {
                using (LookUpValueEditor _editor = new LookUpValueEditor(CLocale.GetTextByName("MODIFY_CREDIT_CARD"), CLocale.GetTextByName("MODIFY_CREDIT_CARD"), enObjectMode.Edit, _val, _status, false, false))
                {
                    _editor.ValueErrorMessage = CLocale.GetTextByName(enReturnCode.LST_CreditCard_EnterName.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.LST_CreditCard_EnterName]);
                    DialogResult _dr = _editor.ShowDialog(this.FindForm());
                    if (_dr == System.Windows.Forms.DialogResult.OK)
                    {
                        // The update keeps the original key and office id and takes only name and
                        // status from the editor, so the service changes that same record.
                        VMLSTCreditCards _new_m = new VMLSTCreditCards()
                        {
                            CreditCardIdPK = _m.CreditCardIdPK,
                            CreditCardName = _editor.Value,
                            OfficeIdFK = _m.OfficeIdFK,
                            StatusIdFK = (int)_editor.Status,
                            Action = enAction.Update
                        };
                        _val = _editor.Value;
                        _res = CClientContext.Current.LinkedPOS.SaveUpdateCreditCard(_new_m);
                        if (_res == enReturnCode.OK)
                        {
                            _saved = true;
                            // Unlike the add path, this does not refresh directly; it tells the
                            // grid through the ref flag to refresh.
                            _ShouldRefreshGrid = true;
                            continue;
                        }
                        else
                        {
                            String _message = ElteRio.LinkedPOS.Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _res];
                            if (String.Compare(_message, "Unknown error occurred.", true) == 0)
                            {
                                ElteRio.Windows.Msg.Err(ElteRio.Common.CLocale.GetTextByName(_res.ToString()));
                                continue;
                            }
                            ElteRio.Windows.Msg.Err(ElteRio.Common.CLocale.GetTextByName(_res.ToString(), _message));
                            // Skipping the assignment below repeats the loop with the edited name
                            // preloaded, while status returns to the row's original value.
                            continue;
                        }
                    }
                    _saved = true;
                }
            }
                    }
                    private void GridCreditCards__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
                    {
                        // Routes a double-click through the grid's edit button, so the same
                        // editor, save and refresh handling apply.
                        GridCreditCards.PerformEditButtonClick();
                    }

                    #endregion;
                }
            }
