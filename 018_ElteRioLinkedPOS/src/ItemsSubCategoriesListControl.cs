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
    /// <summary>
    /// The sub-categories list used when departments, sections, categories and sub-categories
    /// are not linked (ItemsSubCategoriesListControlEx serves the linked case): a sub-category is
    /// only a name and a status.
    /// </summary>
    [ToolboxItem(false)]
    public partial class ItemsSubCategoriesListControl : UserControl
    {
        public ItemsSubCategoriesListControl()
        {
            InitializeComponent();
        }

        private void ItemsSubCategoriesListControl_Load(object sender, EventArgs e)
        {
            if (this.IsDesignMode()) return;

            // Without links these columns stay empty, so they are hidden.
            GridItemCategories.ShowColumn("CategoryCode", false);
            GridItemCategories.ShowColumn("CategoryName", false);
            GridItemCategories.ShowColumn("SectionCode", false);
            GridItemCategories.ShowColumn("SectionName", false);
            GridItemCategories.ShowColumn("DepartmentCode", false);
            GridItemCategories.ShowColumn("DepartmentName", false);
        }

        private void GridItemCategories__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            this.GridItemCategories__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridItemCategories__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMItemSubCategories> oItemSubCategoriesList = new List<VMItemSubCategories>();
            CClientContext.Current.LinkedPOS.GetItemSubCategoriesList(ref oItemSubCategoriesList, filtersList == null ? null : filtersList.Transform());
            dataSource = oItemSubCategoriesList.ToDataTable(true);
        }

        private void GridItemCategories__OnNewButtonClicked(ref DataRow _DataRow)
        {
            bool isFinish = false;
            enReturnCode rc = enReturnCode.OK;

            string valueText = "";
            string title = CLocale.GetTextByName("NEW_ITEM_SUB_CATEGORY");
            enStatus status = enStatus.Active;
            // A failed save reopens the editor with the typed name; the loop ends on a successful
            // save or when the dialog is not confirmed.
            while (!isFinish)
            {
                using (LookUpValueEditor editor = new LookUpValueEditor(title, title, enObjectMode.AddNew, valueText, status, false, true)
                {
                    ValueErrorMessage = CLocale.GetTextByName(enReturnCode.EntityNameValidationFailed.ToString(),
                        MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.EntityNameValidationFailed])
                })
                    if (editor.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        VMItemSubCategories itemSubCategories = new VMItemSubCategories()
                        {
                            Action = enAction.Add,
                            SubCategoryName = editor.Value,
                            StatusIdFK = (Convert.ToInt32(editor.Status))
                        };

                        valueText = editor.Value;

                        rc = CClientContext.Current.LinkedPOS.SaveUpdateItemSubCategory(itemSubCategories);

                        if (rc == enReturnCode.OK)
                        {
                            isFinish = true;
                            this.GridItemCategories.RefreshCurrentPage(false);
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

        private void GridItemCategories__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            _ShouldRefreshGrid = false;

            bool isFinish = false;
            enReturnCode rc = enReturnCode.OK;
            VMItemSubCategories itemSubCategoryData = new VMItemSubCategories().InjectFrom<VMItemSubCategories>(_RowData);

            string valueText = itemSubCategoryData.SubCategoryName;
            enStatus status = (enStatus)itemSubCategoryData.StatusIdFK;
            while (!isFinish)
            {
                string title = CLocale.GetTextByName("MODIFY_ITEM_SUB_CATEGORY");
                using (LookUpValueEditor editor = new LookUpValueEditor(title, title, enObjectMode.Modify, valueText, status, false, false)
                {
                    ValueErrorMessage = CLocale.GetTextByName(enReturnCode.EntityNameValidationFailed.ToString(),
                        MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.EntityNameValidationFailed])
                })
                    if (editor.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        // The links a row may hold are kept as they are.
                        VMItemSubCategories itemSubCategories = new VMItemSubCategories()
                        {
                            Action = enAction.Update,
                            SubCategoryIdPK = itemSubCategoryData.SubCategoryIdPK,
                            SubCategoryName = editor.Value,
                            DepartmentIdFK = itemSubCategoryData.DepartmentIdFK,
                            SectionIdFK = itemSubCategoryData.SectionIdFK,
                            CategoryIdFK = itemSubCategoryData.CategoryIdFK,
                            OfficeIdFK = itemSubCategoryData.OfficeIdFK,
                            StatusIdFK = (Convert.ToInt32(editor.Status))
                        };

                        valueText = editor.Value;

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
            this.GridItemCategories.PerformEditButtonClick();
        }
    }
}
