/*
 * Lists units of measure in a grid and lets the user create units, rename them and change their
 * status. Loading and filtering both call GetUnitOfMeasureList and swap in a new data table when
 * the call succeeds. The New and Edit buttons open a LookUpValueEditor, build a VMLSTUnitOfMeasure
 * tagged Add or Update and send it to SaveUpdateUnitOfMeasure. A failed save shows the localized
 * error and loops back to the dialog, prefilled with the last typed name. A double-click on a row
 * goes through the edit-button path.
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
    [ToolboxItem(false)]
    public partial class UnitOfMeasuresListControl : UserControl
    {
        public UnitOfMeasuresListControl()
        {
            InitializeComponent();
        }

        private void UnitOfMeasureControl_Load(object sender, EventArgs e)
        {
            this.IsDesignMode();
        }

        private void GridUnitOfMeasure__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // A load is a filter request with null filters, so both grid events share one fetch
            // and one error path.
            GridUnitOfMeasure__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridUnitOfMeasure__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMLSTUnitOfMeasure> _UnitOfMeasures = new List<VMLSTUnitOfMeasure>();
            enReturnCode RC = CClientContext.Current.LinkedPOS.GetUnitOfMeasureList(ref _UnitOfMeasures, filtersList == null ? null : filtersList.Transform());
            // If the call fails, dataSource is not touched and the grid keeps its previous table.
            if (RC == enReturnCode.Success)
                dataSource = _UnitOfMeasures.ToDataTable(true);
            else
            {
                string msg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, RC];
                // This string is what the map returns for a code it has no text for, compared here
                // ignoring case. In that case only the code's name is localized; otherwise the
                // mapped text is passed to CLocale as well.
                if (String.Compare(msg, "Unknown error occurred.", true) == 0)
                    Msg.Err(CLocale.GetTextByName(RC.ToString()));
                else
                    Msg.Err(CLocale.GetTextByName(RC.ToString(), msg));
            }
        }

        void GridUnitOfMeasure__OnNewButtonClicked(ref DataRow _DataRow)
        {
            enReturnCode RC = enReturnCode.Success;
            // The loop ends once this is true: after a successful save or when the dialog closes
            // with anything other than OK.
            bool showDialog = false;
            string lastNameUsed = "";

            // This value is never reassigned from the editor, so every reopened dialog starts at
            // Active even if another status was chosen before the failed save.
            enStatus lastStatusUsed = enStatus.Active;

            do
            {
                // The last constructor argument is true here, while the Edit dialog below passes
                // false. A new editor is built and disposed on every pass of the loop.
                using (var LookUpValueEditor = new LookUpValueEditor(CLocale.GetTextByName("NEW_UNIT_OF_MEASURE"), CLocale.GetTextByName("NEW_UNIT_OF_MEASURE"), enObjectMode.AddNew, lastNameUsed, lastStatusUsed, false, true) { ValueErrorMessage = CLocale.GetTextByName(enReturnCode.Err_UOMMissing.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Err_UOMMissing]) })
                {
                    DialogResult DR = LookUpValueEditor.ShowDialog(this.FindForm());
                    if (DR == DialogResult.OK)
                    {
                        // Only the name, the status and the Add action are given; the key and
                        // office id are left unset.
                        VMLSTUnitOfMeasure _UnitOfMeasure = new VMLSTUnitOfMeasure()
                        {
                            Action = enAction.Add,
                            UnitOfMeasureName = LookUpValueEditor.Value,
                            StatusIdFK = (int)LookUpValueEditor.Status
                        };

                        // The name is kept before saving so that a rejected name reappears in the
                        // reopened dialog.
                        lastNameUsed = LookUpValueEditor.Value;

                        RC = CClientContext.Current.LinkedPOS.SaveUpdateUnitOfMeasure(_UnitOfMeasure);
                        if (RC == enReturnCode.Success)
                        {
                            showDialog = true;
                            // The grid is reloaded from the service rather than receiving the new
                            // row through _DataRow.
                            GridUnitOfMeasure.RefreshCurrentPage();
                        }
                        else
                        {
                            // showDialog stays false here, so once the error box closes the editor
                            // opens again.
                            string msg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, RC];
                            if (String.Compare(msg, "Unknown error occurred.", true) == 0)
                                Msg.Err(CLocale.GetTextByName(RC.ToString()));
                            else
                                Msg.Err(CLocale.GetTextByName(RC.ToString(), msg));
                        }
                    }
                    else
                        showDialog = true;
                }
                
            } while (!showDialog);
        }

        void GridUnitOfMeasure__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            enReturnCode RC = enReturnCode.Success;
            // The flag is reset up front; cancelling leaves it false, and only a successful update
            // sets it.
            _ShouldRefreshGrid = false;
            bool showDialog = false;
            // The grid row is copied into a view model to get the key and office id that the
            // update must carry.
            VMLSTUnitOfMeasure _UnitOfMeasure = new VMLSTUnitOfMeasure().InjectFrom<VMLSTUnitOfMeasure>(_RowData) as VMLSTUnitOfMeasure;
            string lastNameUsed = _UnitOfMeasure.UnitOfMeasureName;
            // The stored status id is cast directly to enStatus to preselect the dialog.
            enStatus lastStatusUsed = (enStatus)_UnitOfMeasure.StatusIdFK;
            do
            {
                using (var LookUpValueEditor = new LookUpValueEditor(CLocale.GetTextByName("MODIFY_UNIT_OF_MEASURE"), CLocale.GetTextByName("MODIFY_UNIT_OF_MEASURE"), enObjectMode.Edit, lastNameUsed, lastStatusUsed, false, false) { ValueErrorMessage = CLocale.GetTextByName(enReturnCode.Err_UOMMissing.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Err_UOMMissing]) })
                {
                    DialogResult DR = LookUpValueEditor.ShowDialog(this.FindForm());
                    if (DR == DialogResult.OK)
                    {
                        // The key and office id are taken from the original row; the name and
                        // status come from the editor.
                        VMLSTUnitOfMeasure _UpdatedUOM = new VMLSTUnitOfMeasure()
                        {
                            Action = enAction.Update,
                            UnitOfMeasureIdPK = _UnitOfMeasure.UnitOfMeasureIdPK,
                            UnitOfMeasureName = LookUpValueEditor.Value,
                            OfficeIdFK = _UnitOfMeasure.OfficeIdFK,
                            StatusIdFK = (int)LookUpValueEditor.Status
                        };

                        lastNameUsed = LookUpValueEditor.Value;

                        RC = CClientContext.Current.LinkedPOS.SaveUpdateUnitOfMeasure(_UpdatedUOM);
                        if (RC == enReturnCode.Success)
                        {
                            showDialog = true;
                            // No refresh happens here; the grid is asked to refresh through this
                            // flag.
                            _ShouldRefreshGrid = true;
                        }
                        else
                        {
                            string msg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, RC];
                            if (String.Compare(msg, "Unknown error occurred.", true) == 0)
                                Msg.Err(CLocale.GetTextByName(RC.ToString()));
                            else
                                Msg.Err(CLocale.GetTextByName(RC.ToString(), msg));
                        }
                    }
                    else
                        showDialog = true;
                }
                
            } while (!showDialog);
        }

        void GridUnitOfMeasure__OnRowDoubleClicked (int _RowIndex, DataRow _RowData)
        {
            // The row arguments are ignored; editing runs as if the grid's Edit button had been
            // pressed.
            GridUnitOfMeasure.PerformEditButtonClick();
        }
    } // Class
} // Namespace
