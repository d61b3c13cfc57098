/*
 * Shows item departments in a grid and lets the user add or modify them through a value-editor
 * dialog. The grid's load and filter events both fetch the list from
 * CClientContext.Current.LinkedPOS and turn it into the grid's DataTable. The new and edit events
 * open LookUpValueEditor in a loop. After a failed save the loop reopens the dialog with the text
 * the user typed, and it ends when a save succeeds or the user cancels. A double-click on a row
 * takes the edit path.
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
    public partial class ItemsDepartmentsListControl : UserControl
    {
        public ItemsDepartmentsListControl()
        {
            // Builds the grid's three read-only columns and wires the five grid events to the
            // handlers below, so it has to run before the control is shown.
            InitializeComponent();
        }
        private void ItemsDepartmentsListControl_Load(object sender, EventArgs e)
        {
            this.IsDesignMode();
        }
        private void GridItemDepartments__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // The first load is a filter pass with no filters, so null goes through as the filter
            // argument of the fetch.
            GridItemDepartments__OnGridViewFilter(null, includeImages, ref dataSource);
        }
        private void GridItemDepartments__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMItemDepartments> lst = new List<VMItemDepartments>();

            // The service fills lst through the ref parameter. Filters are converted with
            // Transform only when a list was given.
            CClientContext.Current.LinkedPOS.GetItemDepartmentsList(ref lst, filtersList != null ? filtersList.Transform() : null);
            // If the call leaves lst null, dataSource keeps the table the grid passed in.
            if (null != lst)
            {
                dataSource = lst.ToDataTable();
            }
        }
        private void GridItemDepartments__OnNewButtonClicked(ref DataRow _DataRow)
        {
            // closeDialog turns true only after a successful save or a cancel, so a failed save
            // brings the dialog back for another try.
            bool closeDialog = false;
            enReturnCode ret = enReturnCode.SUCCESS;
            // name starts empty and then holds the last entered value, so a retry shows what the
            // user typed. stat stays Active on every pass.
            string name = "";
            enStatus stat = enStatus.Active;
            do
            {
                string caption = CLocale.GetTextByName("NEW_ITEM_DEPARTMENT", "New Item Department");
                string warning = CLocale.GetTextByName("ERR_ITEM_DEPARTMENT_EMPTY", "Department Name cannot be empty.");
                // The using block disposes each dialog at the end of its pass, so every retry
                // builds a fresh editor seeded with name and stat.
                using (LookUpValueEditor frm = new LookUpValueEditor(caption, caption, enObjectMode.Add, name, stat, false, true) { ValueErrorMessage = warning })
                {
                    if (DialogResult.OK == frm.ShowDialog(this.FindForm()))
                    {
                        VMItemDepartments vmsItemDepartment = new VMItemDepartments
                        {
                            Action = enAction.Add,
                            DepartmentName = frm.Value,
                            StatusIdFK = (int)frm.Status
                        };
                        name = frm.Value;
                        ret = CClientContext.Current.LinkedPOS.SaveUpdateItemDepartment(vmsItemDepartment);
                        if (ret == enReturnCode.SUCCESS)
                        {
                            closeDialog = true;
                            // Add refreshes the grid itself because this event gives it no refresh
                            // flag, unlike the edit handler.
                            GridItemDepartments.RefreshCurrentPage();
                        }
                        else
                        {
                            // Looks up the message for the current language's ISO2 code and the
                            // return code. If the result matches the generic unknown-error text
                            // (ignoring case), it shows the localized text for the enum name with
                            // no fallback. Otherwise the mapped text is the fallback.
                            string err = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ret];
                            if (0 == string.Compare(err, "Unknown error occurred.", true))
                            {
                                Msg.Err(CLocale.GetTextByName(ret.ToString()));
                            }
                            else
                            {
                                Msg.Err(CLocale.GetTextByName(ret.ToString(), err));
                            }
                        }
                    }
                    else
                    {
                        // On cancel, continue jumps straight to the while test, which now sees
                        // true and leaves without saving.
                        closeDialog = true;
                        continue;
                    }
                }
            } while (!closeDialog);
        }
        private void GridItemDepartments__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // Starts false so that a cancelled or failed edit does not reload the grid.
            _ShouldRefreshGrid = false;
            bool closeDialog = false;
            enReturnCode ret = enReturnCode.SUCCESS;


            // Builds a view model from the selected row. Its DepartmentIdPK names the record to
            // update, and its name and status seed the first dialog.
            VMItemDepartments itemDepartment = CValueIjector.InjectFrom<VMItemDepartments>(new VMItemDepartments(), _RowData);
            string name = itemDepartment.DepartmentName;
            enStatus stat = (enStatus)itemDepartment.StatusIdFK;
            do
            {
                string caption = CLocale.GetTextByName("MODIFY_ITEM_DEPARTMENT", "Modify Item Department");
                string warning = CLocale.GetTextByName("ERR_ITEM_DEPARTMENT_EMPTY", "Department Name cannot be empty.");
                using (LookUpValueEditor frm = new LookUpValueEditor(caption, caption, enObjectMode.Edit, name, stat, false, false) { ValueErrorMessage = warning })
                {
                    if (DialogResult.OK == frm.ShowDialog(this.FindForm()))
                    {
                        VMItemDepartments vmDepartment = new VMItemDepartments
                        {
                            Action = enAction.Edit,
                            DepartmentIdPK = itemDepartment.DepartmentIdPK,
                            DepartmentName = frm.Value,
                            StatusIdFK = (int)frm.Status
                        };
                        name = frm.Value;
                        ret = CClientContext.Current.LinkedPOS.SaveUpdateItemDepartment(vmDepartment);
                        if (ret == enReturnCode.SUCCESS)
                        {
                            closeDialog = true;
                            // Asks the grid to refresh after this handler returns instead of
                            // refreshing here.
                            _ShouldRefreshGrid = true;
                        }
                        else
                        {
                            string err = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ret];
                            if (0 == string.Compare(err, "Unknown error occurred.", true))
                            {
                                Msg.Err(CLocale.GetTextByName(ret.ToString()));
                            }
                            else
                            {
                                Msg.Err(CLocale.GetTextByName(ret.ToString(), err));
                            }
                        }
                    }
                    else
                    {
                        closeDialog = true;
                        continue;
                    }
                }
            } while (!closeDialog);
        }
        private void GridItemDepartments__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // Sends a double-click down the same path as pressing the edit button.
            GridItemDepartments.PerformEditButtonClick();
        }
    }
}
