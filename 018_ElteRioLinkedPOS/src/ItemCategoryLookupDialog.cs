using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Lets the user tick one or more item categories, e.g. to limit a report to them. The ticked
    /// categories are in SelectedItemCategories after OK.
    /// </summary>
    public partial class ItemCategoryLookupDialog : ThemedForm
    {
        private List<VMItemCategories> m_SelectedItemCategories = new List<VMItemCategories>();
        public List<VMItemCategories> SelectedItemCategories { get { return m_SelectedItemCategories; } }

        public ItemCategoryLookupDialog()
        {
            InitializeComponent();
            CLocale.SetLayout(this);
        }

        private void ItemCategoryLookupDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) { return; }

            Text = CLocale.GetTextByName("ITEM_CATEGORIES", "Item Categories");
            if (!CRuntimeSettings.LinkedItemDeptSecCatSubCat)
            {
                DGVList.ShowColumn("SectionName", false);
                DGVList.ShowColumn("DepartmentName", false);
            }
        }

        private void DGVList__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            DGVList__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void DGVList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMItemCategories> lstItemCategories = new List<VMItemCategories>();
            CClientContext.Current.LinkedPOS.GetItemCategoriesList(ref lstItemCategories, filtersList?.Transform());
            if (lstItemCategories == null) { return; }
            dataSource = CTypeHelper.ToDataTable(lstItemCategories, true);
        }

        private void DGVList__OnOkButtonClickedEx(Dictionary<int, DataRow> _SelectedRows)
        {
            // Nothing ticked keeps the dialog open.
            if (_SelectedRows == null || _SelectedRows.Count == 0) { return; }

            m_SelectedItemCategories.Clear();
            foreach (DataRow row in _SelectedRows.Values)
            {
                m_SelectedItemCategories.Add(CValueIjector.InjectFrom<VMItemCategories>(new VMItemCategories(), row));
            }
            DialogResult = DialogResult.OK;
        }
    }
}
