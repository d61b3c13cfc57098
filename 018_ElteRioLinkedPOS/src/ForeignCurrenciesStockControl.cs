using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// The foreign currency lots still in stock, with the units left and what they cost, for all
    /// currencies or the one picked in the tree.
    /// </summary>
    [ToolboxItem(false)]
    public partial class ForeignCurrenciesStockControl : UserControl
    {
        bool m_IsLoadedFirstTime = false;

        VMAccountingFX m_SelectedForeignCurrency;

        SortedList<int, VMAccountingFX> vmMultiCurrencies;

        public ForeignCurrenciesStockControl()
        {
            InitializeComponent();
        }

        void ForeignCurrenciesStockControl_Load(object sender, EventArgs e)
        {
            if (this.IsDesignMode()) return;

            LoadForeignCurrenciesTreeView();
        }

        private void tvForeignCurrencies_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The "All" node has no Tag, so it clears the currency filter.
            m_SelectedForeignCurrency = e.Node.Tag as VMAccountingFX;

            CUtility.InvokeUIMethod(this.FindForm(), () =>
            {
                try
                {
                    GridForeignCurrencyStock?.RefreshCurrentPage(false);
                }
                catch
                {
                }
            });
        }

        void GridForeignCurrencyStock__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            GridForeignCurrencyStock__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        void GridForeignCurrencyStock__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            if (m_SelectedForeignCurrency != null)
            {
                if (filtersList == null)
                {
                    filtersList = new List<CFilter>();
                }

                CFilter currencyFilter = new CFilter { ColumnName = "CurrencyISOFK", CLRDataType = typeof(string).ToString(),
                                                    ContentType = enGridColumnContentType.ComboBox, Operator = "EqualTo" };
                currencyFilter.Values.Add(m_SelectedForeignCurrency.CurrencyISOFK.ToString());
                filtersList.Add(currencyFilter);
            }

            CClientContext.Current.LinkedPOS.GetForeignCurrencyStock(filtersList?.Transform(), ref dataSource);
        }

        public void RefreshListControl()
        {
            CUtility.InvokeUIMethod(this.FindForm(), () =>
            {
                try
                {
                    if (GridForeignCurrencyStock != null)
                    {
                        LoadForeignCurrenciesTreeView();

                        GridForeignCurrencyStock.RefreshCurrentPage(false);

                        if (!m_IsLoadedFirstTime)
                        {
                            m_IsLoadedFirstTime = true;

                            splitterMain.SplitterDistance = 250;
                        }
                    }
                }
                catch
                {
                }
            });
        }

        void LoadForeignCurrenciesTreeView()
        {
            tvForeignCurrencies.Nodes.Clear();

            tvForeignCurrencies.Nodes.Add(new TreeNode() { Text = CLocale.GetTextByName("ALL", "All"), Tag = null });

            enReturnCode status = CClientContext.Current.LinkedPOS.GetForeignCurrencies(ref vmMultiCurrencies);

            if (status == enReturnCode.Success && vmMultiCurrencies?.Count > 0)
            {
                foreach (KeyValuePair<int, VMAccountingFX> pair in vmMultiCurrencies)
                {
                    tvForeignCurrencies.Nodes.Add(new TreeNode() { Text = pair.Value.CurrencyISOFK + " (" + pair.Value.CurrencySymbol + ")", Tag = pair.Value });
                }
            }
        }
    }
}
