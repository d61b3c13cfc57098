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
    /// Clothing ruleset: picks the item code template (prefix and running counter) from which
    /// the common code of a new item with variants is made. The caller bumps the counter and
    /// saves the template with the item.
    /// </summary>
    public partial class RulesetClothingItemCodeTemplateDialog : ThemedForm
    {
        private VMItemCodeTemplates m_ItemCodeTemplate;
        public VMItemCodeTemplates ItemCodeTemplate { get { return m_ItemCodeTemplate; } }

        public RulesetClothingItemCodeTemplateDialog()
        {
            InitializeComponent();
            CLocale.SetLayout(this);
        }

        private void RulesetClothingItemCodeTemplateDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) { return; }

            Text = CLocale.GetTextByName("ITEM_CODE_TEMPLATES", "Item Code Templates");
            DGVList._ShowNewButton = false;
            DGVList._ShowEditButton = false;
        }

        private void DGVList__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            DGVList__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void DGVList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMItemCodeTemplates> templates = new List<VMItemCodeTemplates>();
            CClientContext.Current.LinkedPOS.GetItemCodeTemplates(filtersList?.Transform(), ref templates);
            if (templates == null) { return; }
            dataSource = CTypeHelper.ToDataTable(templates, true);
        }

        private void DGVList__OnOkButtonClicked(int _RowIndex, DataRow _RowData)
        {
            if (!CTypeHelper.IsValid(_RowData)) { return; }
            m_ItemCodeTemplate = CValueIjector.InjectFrom<VMItemCodeTemplates>(new VMItemCodeTemplates(), _RowData);
            // A template without a counter starts from zero.
            if (string.IsNullOrEmpty(m_ItemCodeTemplate.ItemCodeTemplateCounter))
            {
                m_ItemCodeTemplate.ItemCodeTemplateCounter = "0";
            }
            DialogResult = DialogResult.OK;
        }

        private void DGVList__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            DGVList__OnOkButtonClicked(_RowIndex, _RowData);
        }
    }
}
