using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Totals of the item sales shown in the items sales list, grouped by item, category,
    /// sub-category, brand or manufacturer: how many invoices, how much was sold and for how much.
    /// </summary>
    public partial class ItemsSaleAnalysisDialog : ThemedForm
    {
        /// <summary>
        /// The branch the sales are of; -1 for all branches.
        /// </summary>
        public int BranchId { get; set; } = -1;

        /// <summary>
        /// The sale lines to analyse, with the columns of the items sales list.
        /// </summary>
        public DataTable ItemsSalesData { get; set; }

        public ItemsSaleAnalysisDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void ItemsSaleAnalysisDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("ITEMS_SALE_ANALYSIS", "Items Sale Analysis");
            lblHeading.Text = Text;

            cboGroupBy.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName("COL_NAME", "Item"), Value = "ItemName" });
            cboGroupBy.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName("COL_CATEGORY", "Category"), Value = "CategoryName" });
            cboGroupBy.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName("COL_SUBCATEGORY", "Sub Category"), Value = "SubCategoryName" });
            cboGroupBy.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName("COL_BRAND", "Brand"), Value = "BrandName" });
            cboGroupBy.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName("COL_MANUFACTURER", "Manufacturer"), Value = "ManufacturerName" });
            cboGroupBy._SelectedValue = "ItemName";
            cboGroupBy._OnSelectedItemChanged += (f, i) => { GridAnalysis.RefreshCurrentPage(true); };
        }

        private void GridAnalysis__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            GridAnalysis__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        /// <summary>
        /// One row per value of the chosen column; lines without a value count under an empty
        /// name.
        /// </summary>
        private void GridAnalysis__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            DataTable result = new DataTable();
            result.Columns.Add("GroupName", typeof(string));
            result.Columns.Add("InvoicesCount", typeof(int));
            result.Columns.Add("QuantitySold", typeof(decimal));
            result.Columns.Add("ItemSubTotal", typeof(decimal));
            result.Columns.Add("ItemTotalDiscount", typeof(decimal));
            result.Columns.Add("ItemTotalTax", typeof(decimal));
            result.Columns.Add("ItemTotal", typeof(decimal));

            string groupColumn = string.IsNullOrEmpty(cboGroupBy._SelectedValue) ? "ItemName" : cboGroupBy._SelectedValue;
            if (ItemsSalesData != null && ItemsSalesData.Columns.Contains(groupColumn))
            {
                Dictionary<string, DataRow> groups = new Dictionary<string, DataRow>(StringComparer.CurrentCultureIgnoreCase);
                Dictionary<string, HashSet<string>> invoices = new Dictionary<string, HashSet<string>>(StringComparer.CurrentCultureIgnoreCase);
                foreach (DataRow sale in ItemsSalesData.Rows)
                {
                    string name = sale[groupColumn] == DBNull.Value ? "" : sale[groupColumn].ToString();
                    if (!groups.TryGetValue(name, out DataRow group))
                    {
                        group = result.Rows.Add(name, 0, 0M, 0M, 0M, 0M, 0M);
                        groups[name] = group;
                        invoices[name] = new HashSet<string>();
                    }

                    if (ItemsSalesData.Columns.Contains("InvoiceNumber"))
                    {
                        invoices[name].Add(sale["InvoiceNumber"].ToString());
                        group["InvoicesCount"] = invoices[name].Count;
                    }
                    foreach (string column in new[] { "QuantitySold", "ItemSubTotal", "ItemTotalDiscount", "ItemTotalTax", "ItemTotal" })
                    {
                        if (ItemsSalesData.Columns.Contains(column))
                        {
                            group[column] = (decimal)group[column] + CTypeHelper.ToDecimal(sale[column], 0M).Value;
                        }
                    }
                }
            }
            dataSource = result;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
