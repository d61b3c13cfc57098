/*
 * Lists debit cards in a full-size grid and lets the user create a card or rename it and change
 * its status through a modal value editor. Loading and filtering the grid share one routine: it
 * fetches view models from the LinkedPOS client service and converts them into the grid's
 * DataTable. Adding and editing wrap the editor in a retry loop, so a save the service rejects
 * shows an error and reopens the dialog with the typed name. All failures are reported by looking
 * up the return code in the message map for the current language. Double-clicking a row triggers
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
    public partial class DebitCardsControl : UserControl
    {
        public DebitCardsControl()
        {
            // Sets up the grid with DebitCardName and StatusName columns and attaches the five
            // grid handlers and the Load handler defined below.
            InitializeComponent();

        }

        #region Form Events
        private void DebitCardsControl_Load(object sender, EventArgs e)
        {
            // Returns early in the designer; at runtime no further work happens here, because the
            // grid's load event fetches the rows.
            if (this.IsDesignMode())
                return;
        }
        #endregion;
        #region Grid Events

        private void GridDebitCards__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // An initial load is treated as a filter call with no filters, so the service receives
            // null and returns the full list.
            GridDebitCards__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridDebitCards__OnGridViewFilter(List<ElteRio.Windows.CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            //Caret type    : Filter Call.
            //Discription   : On Filtering Result Grids objects.
            //Passing(s)    : filtersList List<ElteRio.Windows.CFilter> : Grids Filteriing list data;
            //                   includeImages bool : include images in results
            //                   ref dataSource DataTable : Grid list data sorce
            //Return(s)     : Grids Filteriing list data combed from server call.

            List<VMLSTDebitCards> _vmItems = new List<VMLSTDebitCards>();
            // _vmItems is filled through the ref argument; filters are transformed to the
            // service's form only when a list is given.
            enReturnCode _res = CClientContext.Current.LinkedPOS.GetDebitCardsList(ref _vmItems, (filtersList != null) ? filtersList.Transform() : null);
            if (_res == enReturnCode.OK)
            {
                // On success the converted list replaces the grid's table; on failure the table
                // passed in is left untouched.
                dataSource = _vmItems.ToDataTable(true);
            }
            else
            {
                String _message = ElteRio.LinkedPOS.Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _res];
                // A case-insensitive match on the generic "Unknown error occurred." text means
                // only the locale text named after the code is shown. Any other mapped message is
                // handed to GetTextByName as its second argument.
                if (String.Compare(_message, "Unknown error occurred.", true) == 0)
                {
                    ElteRio.Windows.Msg.Err(ElteRio.Common.CLocale.GetTextByName(_res.ToString()));
                    return;
                }
                ElteRio.Windows.Msg.Err(ElteRio.Common.CLocale.GetTextByName(_res.ToString(), _message));
            }
        }

        private void GridDebitCards__OnNewButtonClicked(ref DataRow _DataRow)
        {
            enReturnCode _res = enReturnCode.OK;
            bool _saved = false;
            // _val starts empty and later holds the last typed name, so a rejected name reappears
            // in the next editor. _status is never reassigned, so each reopened editor starts at
            // Active.
            String _val = "";
            enStatus _status = enStatus.Active;
            // One editor per pass; the loop stops after a successful save or when the dialog
            // returns anything but OK.
            while (!_saved)
            {
                using (LookUpValueEditor _editor = new LookUpValueEditor(CLocale.GetTextByName("NEW_DEBIT_CARD"), CLocale.GetTextByName("NEW_DEBIT_CARD"), enObjectMode.Add, _val, _status, false, true))
                {
                    _editor.ValueErrorMessage = CLocale.GetTextByName(enReturnCode.LST_DebitCard_EnterName.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.LST_DebitCard_EnterName]);
                    // Shown modally over the hosting form found by FindForm; execution waits here
                    // until it closes.
                    DialogResult _dr = _editor.ShowDialog(this.FindForm());
                    if (_dr == System.Windows.Forms.DialogResult.OK)
                    {
                        // The new record has no key, only the name, status and Add action.
                        VMLSTDebitCards _m = new VMLSTDebitCards() { DebitCardName = _editor.Value, StatusIdFK = (int)_editor.Status, Action = enAction.Add };
                        _val = _editor.Value;
                        _res = CClientContext.Current.LinkedPOS.SaveUpdateDebitCard(_m);
                        if (_res == enReturnCode.OK)
                        {
                            _saved = true;
                            // Nothing tells the grid to refresh after an add, so the current page
                            // is reloaded here directly.
                            GridDebitCards.RefreshCurrentPage(false);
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
                            // Continuing skips the assignment below, so _saved stays false and the
                            // editor reopens for another attempt.
                            continue;
                        }
                    }
                    // Only reached when the dialog was cancelled or closed without OK, which ends
                    // the loop with nothing saved.
                    _saved = true;
                }
            }
        }
        private void GridDebitCards__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            enReturnCode _res = enReturnCode.OK;
            // Reset at the start so the grid does not refresh after a cancelled dialog; the caller
            // reads it back through the ref parameter.
            _ShouldRefreshGrid = false;
            bool _saved = false;
            // Fills a new view model from the selected row's columns so its key and office id can
            // be sent back unchanged.
            VMLSTDebitCards _m = CValueIjector.InjectFrom<VMLSTDebitCards>(new VMLSTDebitCards(), _RowData);
            String _val = _m.DebitCardName;
            // Takes the status from the row's StatusIdFK column, with Active given as the default
            // value.
            enStatus _status = (enStatus)ElteRio.Common.CTypeHelper.ToInt32(_RowData, "StatusIdFK", (int)enStatus.Active).Value;
            while (!_saved)
            {
                using (LookUpValueEditor _editor = new LookUpValueEditor(CLocale.GetTextByName("MODIFY_DEBIT_CARD"), CLocale.GetTextByName("MODIFY_DEBIT_CARD"), enObjectMode.Edit, _val, _status, false, false))
                {
                    _editor.ValueErrorMessage = CLocale.GetTextByName(enReturnCode.LST_DebitCard_EnterName.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.LST_DebitCard_EnterName]);
                    DialogResult _dr = _editor.ShowDialog(this.FindForm());
                    if (_dr == System.Windows.Forms.DialogResult.OK)
                    {
                        // Key and office id come from the original row and name and status from
                        // the editor, so the update targets the same record.
                        VMLSTDebitCards _new_m = new VMLSTDebitCards()
                                            {
                                                DebitCardIdPK = _m.DebitCardIdPK,
                                                DebitCardName = _editor.Value,
                                                OfficeIdFK = _m.OfficeIdFK,
                                                StatusIdFK = (int)_editor.Status,
                                                Action = enAction.Update
                                            };
                        _val = _editor.Value;
                        _res = CClientContext.Current.LinkedPOS.SaveUpdateDebitCard(_new_m);
                        if (_res == enReturnCode.OK)
                        {
                            _saved = true;
                            // The edit path signals the refresh through the ref flag instead of
                            // reloading the page itself.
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
                            // The loop repeats with the edited name preloaded, while status
                            // reopens at the row's original value.
                            continue;
                        }
                    }
                    _saved = true;
                }
            }
        }
        private void GridDebitCards__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // A double-click runs the edit button's handler, giving it the same editor, save and
            // refresh behaviour.
            GridDebitCards.PerformEditButtonClick();
        }

        #endregion;
    }
}
