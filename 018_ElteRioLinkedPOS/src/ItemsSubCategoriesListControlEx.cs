/*
 * Lists item sub-categories in a grid and lets the user add or modify them through a modal editor.
 * The grid's initial load and its filtering both go through one handler. That handler asks the
 * client context's LinkedPOS service for the list and turns it into a DataTable. The add and edit
 * handlers loop around the editor dialog: each OK sends a save to the service, a failed save shows
 * an error and reopens the dialog with the user's last entries, and Cancel ends the loop. The
 * department, section and category confirmed in the last add dialog are held in static fields
 * shared by every instance, so the next add opens preset with them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public partial class ItemsSubCategoriesListControlEx : UserControl
    {
        /// <summary>
        /// All three start at -1, which is what the editor receives before any add dialog has been
        /// confirmed in this process.
        /// </summary>
        private static int _DepartmentId = -1;
        private static int _SectionId = -1;
        private static int _CategoryId = -1;

        public ItemsSubCategoriesListControlEx()
        {
            InitializeComponent();
        }

        private void ItemsSubCategoriesListControlEx_Load(object sender, EventArgs e)
        {
            if (this.IsDesignMode()) return;
        }

        /// <summary>
        /// Passing a null filter list makes the initial load run the same query path as filtering,
        /// only unfiltered.
        /// </summary>
        private void GridItemCategories__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            this.GridItemCategories__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridItemCategories__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMItemSubCategories> oItemSubCategoriesList = new List<VMItemSubCategories>();
            // A null filter list is handed on as null rather than transformed; the service fills
            // the list passed by reference.
            CClientContext.Current.LinkedPOS.GetItemSubCategoriesList(ref oItemSubCategoriesList, filtersList == null ? null : filtersList.Transform());
            // The grid's data source is replaced outright by a table built from the returned list.
            dataSource = oItemSubCategoriesList.ToDataTable(true);
        }

        private void GridItemCategories__OnNewButtonClicked(ref DataRow _DataRow)
        {
            bool isFinish = false;
            enReturnCode rc = enReturnCode.OK;

            string valueText = "";
            string title = CLocale.GetTextByName("NEW_ITEM_SUB_CATEGORY");
            string valueErrorMessage = CLocale.GetTextByName(enReturnCode.EntityNameValidationFailed.ToString(),
                        MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.EntityNameValidationFailed]);
            enStatus status = enStatus.Active;
            // Each pass builds a fresh editor from valueText and status, so after a rejected save
            // the dialog reopens with what the user last entered instead of blank fields.
            while (!isFinish)
            {
                using (SubCategoryEditor editor = new SubCategoryEditor(title, title, enObjectMode.AddNew, valueText, status, false, true)
                { 
                    ValueErrorMessage = valueErrorMessage, 
                    DepartmentId = ItemsSubCategoriesListControlEx._DepartmentId, 
                    SectionId = ItemsSubCategoriesListControlEx._SectionId, 
                    CategoryId = ItemsSubCategoriesListControlEx._CategoryId 
                })
                    if (editor.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        // These are stored before the save is attempted, so a rejected add still
                        // updates the presets used by the next add dialog.
                        ItemsSubCategoriesListControlEx._DepartmentId = editor.DepartmentId;
                        ItemsSubCategoriesListControlEx._SectionId = editor.SectionId;
                        ItemsSubCategoriesListControlEx._CategoryId = editor.CategoryId;

                        // An add carries no primary key; the editor's enStatus is converted to its
                        // integer value for the foreign key.
                        VMItemSubCategories itemSubCategories = new VMItemSubCategories() {
                            Action = enAction.Add, 
                            SubCategoryName = editor.Value, 
                            DepartmentIdFK = editor.DepartmentId, 
                            SectionIdFK = editor.SectionId, 
                            CategoryIdFK = editor.CategoryId, 
                            StatusIdFK = (Convert.ToInt32(editor.Status)) 
                        };

                        valueText = editor.Value;
                        status = editor.Status;

                        rc = CClientContext.Current.LinkedPOS.SaveUpdateItemSubCategory(itemSubCategories);

                        if (rc == enReturnCode.OK)
                        {
                            isFinish = true;
                            // The grid page is reloaded so the new row appears; the row passed by
                            // reference is left untouched.
                            this.GridItemCategories.RefreshCurrentPage(false);
                        }
                        else
                        {
                            string errMsg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, rc];

                            // When the language map returns the generic unknown-error text, only
                            // the return code's name is looked up; otherwise that map text is
                            // passed along as the second argument.
                            if (string.Compare(errMsg, "Unknown error occurred.", true) == 0)
                                Msg.Err(CLocale.GetTextByName(rc.ToString()));
                            else
                                Msg.Err(CLocale.GetTextByName(rc.ToString(), errMsg));
                        }
                    }
                    else
                        isFinish = true;
            }
        }

        private void GridItemCategories__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // Stays false on cancel and is set true only after a successful save, so the grid
            // refreshes only when something changed.
            _ShouldRefreshGrid = false;

            bool isFinish = false;
            enReturnCode rc = enReturnCode.OK;
            // The selected row is copied into a view model to seed the editor with its current
            // name, status and keys.
            VMItemSubCategories itemSubCategoryData = new VMItemSubCategories().InjectFrom<VMItemSubCategories>(_RowData);

            string valueText = itemSubCategoryData.SubCategoryName;
            // The stored integer status is cast back to enStatus, the reverse of the
            // Convert.ToInt32 used when saving.
            enStatus status = (enStatus)itemSubCategoryData.StatusIdFK;
            while (!isFinish)
            {
                string title = CLocale.GetTextByName("MODIFY_ITEM_SUB_CATEGORY");
                string valueErrorMessage = CLocale.GetTextByName(
                        enReturnCode.EntityNameValidationFailed.ToString(),
                        MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.EntityNameValidationFailed]);
                // Missing department, section or category keys are passed to the editor as -1.
                using (SubCategoryEditor editor = new SubCategoryEditor(title, title, enObjectMode.Modify, valueText, status, false, false)
                { 
                    ValueErrorMessage = valueErrorMessage, 
                    DepartmentId = (itemSubCategoryData.DepartmentIdFK == null) ? -1 : (int)itemSubCategoryData.DepartmentIdFK, 
                    SectionId = (itemSubCategoryData.SectionIdFK == null) ? -1 : (int)itemSubCategoryData.SectionIdFK, 
                    CategoryId = (itemSubCategoryData.CategoryIdFK == null) ? -1 : (int)itemSubCategoryData.CategoryIdFK 
                })
                    if (editor.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        // An update reuses the row's original primary key; every other field comes
                        // from the editor.
                        VMItemSubCategories itemSubCategories = new VMItemSubCategories() {
                            Action = enAction.Update, 
                            SubCategoryIdPK = itemSubCategoryData.SubCategoryIdPK, 
                            SubCategoryName = editor.Value, 
                            DepartmentIdFK = editor.DepartmentId, 
                            SectionIdFK = editor.SectionId, 
                            CategoryIdFK = editor.CategoryId, 
                            StatusIdFK = (Convert.ToInt32(editor.Status)) 
                        };
                        
                        valueText = editor.Value;
                        status = editor.Status;
                        // Writing the chosen keys back into itemSubCategoryData means a retry
                        // after a failed save reopens with the user's selections rather than the
                        // row's old ones.
                        itemSubCategoryData.DepartmentIdFK = editor.DepartmentId;
                        itemSubCategoryData.SectionIdFK = editor.SectionId;
                        itemSubCategoryData.CategoryIdFK = editor.CategoryId;

                        rc = CClientContext.Current.LinkedPOS.SaveUpdateItemSubCategory(itemSubCategories);

                        if (rc == enReturnCode.OK)
                        {
                            isFinish = true;
                            _ShouldRefreshGrid = true;
                        }
                        else
                        {
                            string errMsg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, rc];

                            if (string.Compare(errMsg, "Unknown error occurred.", true) == 0)
                                Msg.Err(CLocale.GetTextByName(rc.ToString()));
                            else
                                Msg.Err(CLocale.GetTextByName(rc.ToString(), errMsg));
                        }
                    }
                    else
                        isFinish = true;
            }
        }

        private void GridItemCategories__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // A double-click triggers the grid's edit-button action instead of editing here
            // directly.
            this.GridItemCategories.PerformEditButtonClick();
        }
    }
}
