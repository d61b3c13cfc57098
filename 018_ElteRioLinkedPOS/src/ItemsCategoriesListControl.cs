/*
 * Shows item categories in a grid and lets the user add or edit them through modal editor dialogs,
 * saving each change through the LinkedPOS client service. Loading and filtering both fetch a list
 * of VMItemCategories and convert it into the grid's DataTable. The
 * CRuntimeSettings.LinkedItemDeptSecCatSubCat flag picks between two paths throughout. When it is
 * set, categories carry a department and section and are edited with CategoryEditor; otherwise the
 * department and section columns are hidden and a LookUpValueEditor edits only name and status.
 * Add and edit each loop until a save succeeds or the dialog is cancelled, reopening the dialog
 * after a failed save with the last entered name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public partial class ItemsCategoriesListControl : UserControl
    {
        /// <summary>
        /// These are static, so they are shared by every instance of this control for the life of
        /// the process. They hold the department and section last confirmed in the linked add
        /// dialog and are preselected the next time that dialog opens. -1 is the starting value
        /// before any choice has been made.
        /// </summary>
        private static int _DepartmentId = -1;
        private static int _SectionId = -1;

        #region Constructor
        /// <summary>
        /// InitializeComponent builds the grid with five read-only columns and attaches the grid
        /// and Load event handlers defined below.
        /// </summary>
        public ItemsCategoriesListControl()
        {
            InitializeComponent();
        }
        #endregion

        #region ItemsCategoriesControl_Load
        private void ItemsCategoriesControl_Load(object sender, EventArgs e)
        {
            // The rest of this handler reads runtime settings, so it is skipped when the control
            // is hosted in the designer.
            if (this.IsDesignMode()) { return; }

            // Without linked departments a category has no section or department, so those two
            // columns are hidden; otherwise they stay visible.
            if (!CRuntimeSettings.LinkedItemDeptSecCatSubCat)
            {
                GridItemCategories.ShowColumn("SectionName", false);
                GridItemCategories.ShowColumn("DepartmentName", false);
            }
        }
        #endregion

        #region Grid: Item Categories Grid events
        #region GridItemCategories__OnGridViewLoad
        /// <summary>
        /// Loading takes the same fetch-and-convert path as filtering, passing a null filter list
        /// so the service receives null instead of transformed filters.
        /// </summary>
        private void GridItemCategories__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            /// Force grid to apply filters if there is any selected
            GridItemCategories__OnGridViewFilter(null, includeImages, ref dataSource);
        }
        #endregion

        #region GridItemCategories__OnGridViewFilter
        private void GridItemCategories__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            // The list is passed by ref, so the service may fill it or replace it, including with
            // null.
            List<VMItemCategories> lstItemCategories = new List<VMItemCategories>();

            // Filters are transformed only when a list is given; a null list goes through as null.
            CClientContext.Current.LinkedPOS.GetItemCategoriesList(ref lstItemCategories, (filtersList != null) ? filtersList.Transform() : null);

            // If the service leaves the list null, dataSource is not assigned, so the grid keeps
            // the table it passed in.
            if (lstItemCategories == null) { return; }

            dataSource = CTypeHelper.ToDataTable(lstItemCategories, true);
        }
        #endregion

        #region GridItemCategories__OnNewButtonClicked
        /// <summary>
        /// Add flow. Each pass creates and disposes a fresh dialog. The do-while ends only when
        /// exitLoop is true: a successful save sets it, a cancelled dialog reaches the assignment
        /// after the if block, and a failed save uses continue to skip that assignment so the
        /// dialog reopens. Example: a rejected name produces an error message and then reappears in
        /// the next dialog through _PreviousValue.
        /// </summary>
        private void GridItemCategories__OnNewButtonClicked(ref DataRow _DataRow)
        {
            bool exitLoop = false;
            enReturnCode returnCode = enReturnCode._Success;

            /* The name of the item may have been entered before and may have had some errors preventing it from being saved. 
             * That name has to stick around in case the user tries to enter it again after correcting the urrent error. */
            string _PreviousValue = "";

            // New categories open in the editor as active; the saved status is whatever the editor
            // returns.
            enStatus _Status = enStatus._Active;


            // TRUE if linked departments are used.
            if (CRuntimeSettings.LinkedItemDeptSecCatSubCat)
            {
                do
                {
                    // NAME
                    string _CategoryName = CLocale.GetTextByName("NEW_ITEM_CATEGORY", "New Item Category");

                    // NAME
                    string _CategoryNameErrorMessage = CLocale.GetTextByName(enReturnCode._Invalid_Category_Name.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._Invalid_Category_Name]);

                    using (CategoryEditor categoryEditor = new CategoryEditor(_CategoryName, _CategoryName, enObjectMode._New, _PreviousValue, _Status, false, true))
                    {
                        categoryEditor.ValueErrorMessage = _CategoryNameErrorMessage;
                        // Preselects the department and section remembered from the last OK in
                        // this dialog, or -1 on first use in the process.
                        categoryEditor.DepartmentId = _DepartmentId;
                        categoryEditor.SectionId = _SectionId;

                        if (categoryEditor.ShowDialog(this.FindForm()) == DialogResult.OK)
                        {
                            // These are stored before saving, so the choice is kept even when the
                            // save fails and the dialog reopens.
                            _DepartmentId = categoryEditor.DepartmentId;
                            _SectionId = categoryEditor.SectionId;

                            VMItemCategories viewModel = new VMItemCategories()
                            {
                                Action = enAction._Add,
                                CategoryName = categoryEditor.Value,
                                DepartmentIdFK = categoryEditor.DepartmentId,
                                SectionIdFK = categoryEditor.SectionId,
                                StatusIdFK = (int)categoryEditor.Status
                            };

                            _PreviousValue = categoryEditor.Value;

                            returnCode = CClientContext.Current.LinkedPOS.SaveUpdateItemCategory(viewModel);

                            if (returnCode == enReturnCode._Success)
                            {
                                exitLoop = true;

                                // After success the current page is reloaded. Continue then jumps
                                // to the loop test, which ends the loop because exitLoop is now
                                // true.
                                GridItemCategories.RefreshCurrentPage(false);

                                continue;
                            }
                            else if (string.Compare(MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, returnCode], "Unknown error occurred.", true) == 0)
                            {
                                // When the message mapped to this code for the current language
                                // equals the generic unknown-error text, ignoring case, only the
                                // localized text looked up by the code name is shown, with no
                                // mapped text as fallback.
                                Msg.Err(CLocale.GetTextByName(returnCode.ToString()));
                                continue;
                            }
                            else
                            {
                                // Otherwise the mapped message is passed as the fallback for the
                                // localized lookup.
                                Msg.Err(CLocale.GetTextByName(returnCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, returnCode]));
                                continue;
                            }
                        }

                        // Reached only when the dialog did not return OK, because every path after
                        // an OK ends in continue.
                        exitLoop = true;
                    }

                } while (!exitLoop);
            }
            else
            {
                // Unlinked add follows the same retry loop, but the view model carries only name
                // and status. The remembered department and section are neither read nor updated
                // here.
                do
                {
                    using (LookUpValueEditor CategoryEditor = new LookUpValueEditor(CLocale.GetTextByName("NEW_ITEM_CATEGORY"),
                                                                                     CLocale.GetTextByName("NEW_ITEM_CATEGORY"),
                                                                                     enObjectMode._New,
                                                                                     _PreviousValue, _Status, false, true))
                    {
                        CategoryEditor.ValueErrorMessage = CLocale.GetTextByName(enReturnCode._Invalid_Category_Name.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._Invalid_Category_Name]);

                        if (CategoryEditor.ShowDialog(this.FindForm()) == DialogResult.OK)
                        {
                            VMItemCategories viewModel = new VMItemCategories()
                            {
                                Action = enAction._Add,
                                CategoryName = CategoryEditor.Value,
                                StatusIdFK = (int)CategoryEditor.Status
                            };

                            _PreviousValue = CategoryEditor.Value;

                            returnCode = CClientContext.Current.LinkedPOS.SaveUpdateItemCategory(viewModel);

                            if (returnCode == enReturnCode._Success)
                            {
                                exitLoop = true;

                                GridItemCategories.RefreshCurrentPage(false);

                                continue;
                            }
                            else if (string.Compare(MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, returnCode], "Unknown error occurred.", true) == 0)
                            {
                                Msg.Err(CLocale.GetTextByName(returnCode.ToString()));
                                continue;
                            }
                            else
                            {
                                Msg.Err(CLocale.GetTextByName(returnCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, returnCode]));
                                continue;
                            }
                        }

                        exitLoop = true;
                    }
                } while (!exitLoop);
            }
        }
        #endregion

        #region GridItemCategories__OnEditButtonClicked
        /// <summary>
        /// Edit flow, with the same retry loop as add. The clicked row is injected into a view
        /// model whose name, status, department and section seed the first dialog.
        /// </summary>
        private void GridItemCategories__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // Set to false first, so a cancel or the linked branch leaves the caller with no
            // refresh request; only the unlinked branch sets it to true.
            _ShouldRefreshGrid = false;

            bool exitLoop = false;
            enReturnCode returnCode = enReturnCode._Success;
            VMItemCategories viewModel = CValueIjector.InjectFrom<VMItemCategories>(new VMItemCategories(), _RowData);


            // Get the original name to be used as the previous value, in case of error
            string _PreviousValue = viewModel.CategoryName;

            // Get the original Status to be shown on the edit form
            enStatus _OriginalStatus = (enStatus)viewModel.StatusIdFK;

            // TRUE if linked departments are used.
            if (CRuntimeSettings.LinkedItemDeptSecCatSubCat)
            {
                do
                {
                    // NAME
                    string _CategoryName = CLocale.GetTextByName("MODIFY_ITEM_CATEGORY", "Modify Item Category");

                    // NAME
                    string _CategoryNameErrorMessage = CLocale.GetTextByName(enReturnCode._Invalid_Category_Name.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._Invalid_Category_Name]);

                    // Only _PreviousValue is updated between retries, so a reopened dialog shows
                    // the last entered name together with the original status.
                    CategoryEditor categoryEditor = new CategoryEditor(_CategoryName, _CategoryName, enObjectMode._Update, _PreviousValue, _OriginalStatus, false, false) { ValueErrorMessage = _CategoryNameErrorMessage };
                    // Null department or section keys become -1 for the editor. The static values
                    // from the add flow are neither used nor changed by editing.
                    categoryEditor.DepartmentId = viewModel.DepartmentIdFK ?? -1;
                    categoryEditor.SectionId = viewModel.SectionIdFK ?? -1;

                    // The editor is created outside the using block so it can be configured first;
                    // the using statement still disposes it on each pass.
                    using (categoryEditor)
                    {
                        if (categoryEditor.ShowDialog(this.FindForm()) == DialogResult.OK)
                        {
                            // viewModel is replaced on every OK, yet the id and office are copied
                            // from the previous model. A retry therefore copies them from the last
                            // attempt's model, which carried them over, so they stay equal to the
                            // row's values.
                            viewModel = new VMItemCategories()
                            {
                                Action = enAction._Update,
                                CategoryIdPK = viewModel.CategoryIdPK,
                                CategoryName = categoryEditor.Value,
                                DepartmentIdFK = categoryEditor.DepartmentId,
                                SectionIdFK = categoryEditor.SectionId,
                                OfficeIdFK = viewModel.OfficeIdFK,
                                StatusIdFK = (int)categoryEditor.Status
                            };

                            _PreviousValue = categoryEditor.Value;

                            returnCode = CClientContext.Current.LinkedPOS.SaveUpdateItemCategory(viewModel);

                            if (returnCode == enReturnCode._Success)
                            {
                                exitLoop = true;

                                // This branch reloads the page directly and leaves
                                // _ShouldRefreshGrid false.
                                GridItemCategories.RefreshCurrentPage(false);

                                continue;
                            }
                            else if (string.Compare(MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, returnCode], "Unknown error occurred.", true) == 0)
                            {
                                Msg.Err(CLocale.GetTextByName(returnCode.ToString()));
                                continue;
                            }
                            else
                            {
                                Msg.Err(CLocale.GetTextByName(returnCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, returnCode]));
                                continue;
                            }
                        }

                        exitLoop = true;
                    }
                } while (!exitLoop);
            }
            else
            {
                // Unlinked edit sends no department or section, only id, name, office and status.
                do
                {
                    using (LookUpValueEditor CategoryEditor = new LookUpValueEditor(CLocale.GetTextByName("MODIFY_ITEM_CATEGORY"),
                                                                                     CLocale.GetTextByName("MODIFY_ITEM_CATEGORY"),
                                                                                     enObjectMode._Update,
                                                                                     _PreviousValue,
                                                                                     _OriginalStatus, false, false) { ValueErrorMessage = CLocale.GetTextByName(enReturnCode._Invalid_Category_Name.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._Invalid_Category_Name]) })
                    {
                        if (CategoryEditor.ShowDialog(this.FindForm()) == DialogResult.OK)
                        {
                            viewModel = new VMItemCategories()
                            {
                                Action = enAction._Update,
                                CategoryIdPK = viewModel.CategoryIdPK,
                                CategoryName = CategoryEditor.Value,
                                OfficeIdFK = viewModel.OfficeIdFK,
                                StatusIdFK = (int)CategoryEditor.Status
                            };

                            _PreviousValue = CategoryEditor.Value;

                            returnCode = CClientContext.Current.LinkedPOS.SaveUpdateItemCategory(viewModel);

                            if (returnCode == enReturnCode._Success)
                            {
                                exitLoop = true;

                                // Instead of reloading the page here, this branch asks the caller
                                // to refresh through the ref flag.
                                _ShouldRefreshGrid = true;

                                continue;
                            }
                            else if (string.Compare(MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, returnCode], "Unknown error occurred.", true) == 0)
                            {
                                Msg.Err(CLocale.GetTextByName(returnCode.ToString()));
                                continue;
                            }
                            else
                            {
                                Msg.Err(CLocale.GetTextByName(returnCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, returnCode]));
                                continue;
                            }
                        }

                        // Reached only when the dialog is cancelled, so _ShouldRefreshGrid stays
                        // false unless an earlier attempt succeeded, which would already have
                        // ended the loop.
                        exitLoop = true;
                    }
                } while (!exitLoop);
            }
        }
        #endregion

        #region GridItemCategories__OnRowDoubleClicked
        private void GridItemCategories__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // A double-click is passed to the grid's PerformEditButtonClick instead of opening an
            // editor here, with the row index and data left unused.
            GridItemCategories.PerformEditButtonClick();
        }
        #endregion
        #endregion
    }
}
