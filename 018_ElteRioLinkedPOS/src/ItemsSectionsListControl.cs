/*
 * Shows item sections in a grid and lets the user add or modify them through SectionEditor, which
 * also carries a department id. Loading and filtering both fetch the list from
 * CClientContext.Current.LinkedPOS into the grid's DataTable. The add and edit handlers loop on
 * the dialog until a save succeeds or the user cancels, and reopen it with the typed name after a
 * failure. A static field keeps the department last used in a successful add dialog and preselects
 * it for the next add across all instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public partial class ItemsSectionsListControl : UserControl
    {
        /// <summary>
        /// The value is static, so every instance of this control shares it. It starts at -1 before
        /// any department has been chosen and is updated only by the add handler.
        /// </summary>
        private static int _DepartmentId = -1;

        public ItemsSectionsListControl()
        {
            // Builds the four read-only grid columns and wires the grid events to the handlers
            // below.
            InitializeComponent();
        }
        private void ItemsSectionsListControl_Load(object sender, EventArgs e)
        {
            this.IsDesignMode();
        }
        private void GridItemSections__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // The initial load reuses the filter path with a null filter list.
            GridItemSections__OnGridViewFilter(null, includeImages, ref dataSource);
        }
        private void GridItemSections__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMItemSections> lst = new List<VMItemSections>();

            // The list is filled through the ref parameter. Filters are transformed only when
            // present.
            CClientContext.Current.LinkedPOS.GetItemSectionsList(ref lst, filtersList != null ? filtersList.Transform() : null);
            // A null result leaves dataSource as the grid passed it.
            if (null != lst)
            {
                dataSource = lst.ToDataTable();
            }
        }
        private void GridItemSections__OnNewButtonClicked(ref DataRow _DataRow)
        {
            // Only a successful save or a cancel sets this to true, so an error reopens the
            // dialog.
            bool closeDialog = false;
            enReturnCode ret = enReturnCode.SUCCESS;
            // name starts empty and afterwards keeps the last typed value for retries. stat stays
            // Active throughout.
            string name = "";
            enStatus stat = enStatus.Active;
            do
            {
                string caption = CLocale.GetTextByName("NEW_ITEM_SECTION", "New Item Section");
                string warning = CLocale.GetTextByName("ERR_ITEM_SECTION_EMPTY", "Section Name cannot be empty.");
                // Preselects the shared department, which is -1 on the first add, or the last
                // department confirmed in an earlier add.
                using (SectionEditor frm = new SectionEditor(caption, caption, enObjectMode.Add, name, stat, false, true) { ValueErrorMessage = warning, DepartmentId = _DepartmentId })
                {
                    if (DialogResult.OK == frm.ShowDialog(this.FindForm()))
                    {
                        // This is stored as soon as the user presses OK, before the save. A failed
                        // save still changes the department offered on the retry and on later
                        // adds.
                        _DepartmentId = frm.DepartmentId;
                        VMItemSections vmsItemSection = new VMItemSections
                        {
                            Action = enAction.Add,
                            SectionName = frm.Value,
                            DepartmentIdFK = frm.DepartmentId,
                            StatusIdFK = (int)frm.Status
                        };
                        name = frm.Value;
                        ret = CClientContext.Current.LinkedPOS.SaveUpdateItemSection(vmsItemSection);
                        if (ret == enReturnCode.SUCCESS)
                        {
                            closeDialog = true;
                            // The add event has no refresh flag, so the grid page is refreshed
                            // directly.
                            GridItemSections.RefreshCurrentPage();
                        }
                        else
                        {
                            // Takes the message for the current language's ISO2 code and the
                            // return code. If it equals the generic unknown-error text (ignoring
                            // case), it shows the localized text for the enum name alone.
                            // Otherwise the mapped text is the fallback.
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
                        // continue goes to the while test, which now fails, so a cancel exits
                        // without saving.
                        closeDialog = true;
                        continue;
                    }
                }
            } while (!closeDialog);
        }
        private void GridItemSections__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // Starts false so a cancel or failure leaves the grid unrefreshed.
            _ShouldRefreshGrid = false;
            bool closeDialog = false;
            enReturnCode ret = enReturnCode.SUCCESS;


            // Builds a view model from the selected row. SectionIdPK identifies the record, and
            // its name, status and department seed the dialog.
            VMItemSections itemSection = CValueIjector.InjectFrom<VMItemSections>(new VMItemSections(), _RowData);
            string name = itemSection.SectionName;
            enStatus stat = (enStatus)itemSection.StatusIdFK;
            do
            {
                string caption = CLocale.GetTextByName("MODIFY_ITEM_SECTION", "Modify Item Section");
                string warning = CLocale.GetTextByName("ERR_ITEM_SECTION_EMPTY", "Section Name cannot be empty.");
                // DepartmentIdFK is nullable, and a section without a department maps to -1. The
                // edit path neither reads nor updates the shared _DepartmentId.
                using (SectionEditor frm = new SectionEditor(caption, caption, enObjectMode.Edit, name, stat, false, false) { DepartmentId = itemSection.DepartmentIdFK ?? -1, ValueErrorMessage = warning })
                {
                    if (DialogResult.OK == frm.ShowDialog(this.FindForm()))
                    {
                        VMItemSections vmSection = new VMItemSections
                        {
                            Action = enAction.Edit,
                            SectionIdPK = itemSection.SectionIdPK,
                            SectionName = frm.Value,
                            DepartmentIdFK = frm.DepartmentId,
                            StatusIdFK = (int)frm.Status
                        };
                        name = frm.Value;
                        ret = CClientContext.Current.LinkedPOS.SaveUpdateItemSection(vmSection);
                        if (ret == enReturnCode.SUCCESS)
                        {
                            closeDialog = true;
                            // The grid reloads after this handler returns, through the ref flag.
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
        private void GridItemSections__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // Sends a double-click down the same path as the edit button.
            GridItemSections.PerformEditButtonClick();
        }
    }
}
