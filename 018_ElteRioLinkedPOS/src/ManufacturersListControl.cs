/*
 * Shows the manufacturer list in a grid and lets the user add manufacturers, rename them and
 * change their status. The grid's load and filter events both fetch rows through
 * CClientContext.Current.LinkedPOS and replace the grid's data table. The New and Edit buttons
 * open a LookUpValueEditor dialog, build a VMItemManufacturers with an Add or Update action and
 * pass it to SaveUpdateItemManufacturer. A failed save shows an error and reopens the dialog with
 * the rejected name, so the user can correct it without retyping. Double-clicking a row runs the
 * same path as the Edit button.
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
    public partial class ManufacturersListControl : UserControl
    {
        public ManufacturersListControl()
        {
            InitializeComponent();
        }

        private void ManufacturersControl_Load(object sender, EventArgs e)
        {
            this.IsDesignMode();
        }

        private void GridManufacturers__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // A first load is a filter request with no filters, so both grid events share one
            // fetch and one error path.
            GridManufacturers__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridManufacturers__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMItemManufacturers> _Manufacturers = new List<VMItemManufacturers>();
            // A null filter list is sent to the service as null rather than transformed.
            enReturnCode RC = CClientContext.Current.LinkedPOS.GetItemManufacturersList(ref _Manufacturers, filtersList == null ? null : filtersList.Transform());
            // The data table is replaced only on success. On any other return code the grid keeps
            // the table it already had.
            if (RC == enReturnCode.Success)
                dataSource = _Manufacturers.ToDataTable(true);
            else
            {
                string msg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, RC];
                // When the language map has no specific text, it returns this exact string,
                // compared here ignoring case. In that case only the code's name is looked up in
                // CLocale; otherwise the mapped message is passed along with it.
                if (String.Compare(msg, "Unknown error occurred.", true) == 0)
                    Msg.Err(CLocale.GetTextByName(RC.ToString()));
                else
                    Msg.Err(CLocale.GetTextByName(RC.ToString(), msg));
            }
        }

        void GridManufacturers__OnNewButtonClicked(ref DataRow _DataRow)
        {
            enReturnCode RC = enReturnCode.Success;
            // The loop ends once this is true, either after a successful save or when the dialog
            // closes with anything other than OK.
            bool showDialog = false;
            string lastNameUsed = "";
            
            // This value prefills each reopened dialog but is never updated from the editor. A
            // retry after a failed save therefore starts again at Active, while the name keeps
            // what was typed.
            enStatus lastStatusUsed = enStatus.Active;

            do
            {
                // A new editor is created and disposed on every pass. ValueErrorMessage carries
                // the localized text for Err_ManufacturerNameNotFound.
                using (var LookUpValueEditor = new LookUpValueEditor(CLocale.GetTextByName("NEW_MANUFACTURER"), CLocale.GetTextByName("NEW_MANUFACTURER"), enObjectMode.AddNew, lastNameUsed, lastStatusUsed, false, false) { ValueErrorMessage = CLocale.GetTextByName(enReturnCode.Err_ManufacturerNameNotFound.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Err_ManufacturerNameNotFound]) })
                {
                    DialogResult DR = LookUpValueEditor.ShowDialog(this.FindForm());
                    if (DR == DialogResult.OK)
                    {
                        // Only the name, the status and the Add action are set; no key or office
                        // id is supplied.
                        VMItemManufacturers _Manufacturer = new VMItemManufacturers()
                        {
                            Action = enAction.Add,
                            ManufacturerName = LookUpValueEditor.Value,
                            StatusIdFK = (int)LookUpValueEditor.Status
                        };

                        // The name is stored before the save so that a failed save reopens the
                        // dialog showing the rejected name.
                        lastNameUsed = LookUpValueEditor.Value;

                        RC = CClientContext.Current.LinkedPOS.SaveUpdateItemManufacturer(_Manufacturer);
                        if (RC == enReturnCode.Success)
                        {
                            showDialog = true;
                            // _DataRow is not filled in. Instead the current page is reloaded from
                            // the service to show the new manufacturer.
                            GridManufacturers.RefreshCurrentPage();
                        }
                        else
                        {
                            // On failure showDialog stays false, so after the error box the loop
                            // opens the editor again.
                            string msg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, RC];
                            if (String.Compare(msg, "Unknown error occurred.", true) == 0)
                                Msg.Err(CLocale.GetTextByName(RC.ToString()));
                            else
                                Msg.Err(CLocale.GetTextByName(RC.ToString(),msg));
                        }
                    }
                    else
                        showDialog = true;
                }
                
            } while (!showDialog);
        }

        void GridManufacturers__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            enReturnCode RC = enReturnCode.Success;
            // The flag is cleared first, so a cancel leaves the grid as it is; only a successful
            // save sets it.
            _ShouldRefreshGrid = false;
            bool showDialog = false;
            // The row's values are copied into a view model to recover the key and office id,
            // which are not among the grid's displayed columns.
            VMItemManufacturers _Manufacturer = new VMItemManufacturers().InjectFrom<VMItemManufacturers>(_RowData) as VMItemManufacturers;
            string lastNameUsed = _Manufacturer.ManufacturerName;
            // The stored status id is cast directly to enStatus to preselect the dialog's status.
            enStatus lastStatusUsed = (enStatus)_Manufacturer.StatusIdFK;
            do
            {
                using (var LookUpValueEditor = new LookUpValueEditor(CLocale.GetTextByName("MODIFY_MANUFACTURER"), CLocale.GetTextByName("MODIFY_MANUFACTURER"), enObjectMode.Edit, lastNameUsed, lastStatusUsed, false, false) { ValueErrorMessage = CLocale.GetTextByName(enReturnCode.Err_ManufacturerNameNotFound.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Err_ManufacturerNameNotFound]) })
                {
                    DialogResult DR = LookUpValueEditor.ShowDialog(this.FindForm());
                    if (DR == DialogResult.OK)
                    {
                        // The key and office id come from the original row; only the name and the
                        // status come from the editor.
                        VMItemManufacturers _UpdatedManufacturer = new VMItemManufacturers()
                        {
                            Action = enAction.Update,
                            ManufacturerIdPK = _Manufacturer.ManufacturerIdPK,
                            ManufacturerName = LookUpValueEditor.Value,
                            OfficeIdFK = _Manufacturer.OfficeIdFK,
                            StatusIdFK = (int)LookUpValueEditor.Status
                        };

                        lastNameUsed = LookUpValueEditor.Value;

                        RC = CClientContext.Current.LinkedPOS.SaveUpdateItemManufacturer(_UpdatedManufacturer);
                        if (RC == enReturnCode.Success)
                        {
                            showDialog = true;
                            // Unlike Add, this handler does not refresh the grid itself; it sets
                            // this flag for the grid to act on.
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

        void GridManufacturerss__OnRowDoubleClicked (int _RowIndex, DataRow _RowData)
        {
            // The row arguments are ignored, and editing runs as if the grid's Edit button had
            // been pressed.
            GridManufacturers.PerformEditButtonClick();
        }
    }
}
