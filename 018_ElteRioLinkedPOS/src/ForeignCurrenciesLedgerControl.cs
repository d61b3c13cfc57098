/*
 * Lists foreign currencies in a tree and shows ledger rows for the chosen one in the grid. Load
 * builds the tree. A node click stores that node's currency and refreshes the grid's current page.
 * Both grid events go through the filter handler, which adds a currency filter when a currency is
 * selected and fetches the ledger table from the client context. RefreshListControl rebuilds the
 * tree and refreshes the grid together on the form's UI thread.
 */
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
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS
{
	[ToolboxItem(false)]
	public partial class ForeignCurrenciesLedgerControl : UserControl
    {
        /// <summary>
        /// Becomes true on the first RefreshListControl, so the splitter is moved to 250 only once.
        /// </summary>
        bool m_IsLoadedFirstTime = false;

        /// <summary>
        /// Shared between the node-click handler, which sets it, and the filter handler, which
        /// reads it; null means no currency filter.
        /// </summary>
        VMAccountingFX m_SelectedForeignCurrency;

        /// <summary>
        /// Filled by GetForeignCurrencies through its ref argument. A SortedList enumerates in key
        /// order, so tree nodes follow the integer keys.
        /// </summary>
        SortedList<int, VMAccountingFX> vmMultiCurrencies;


        public ForeignCurrenciesLedgerControl()
        {
            InitializeComponent();
        }


        void StartEndOfDayHistoryListControl_Load(object sender, EventArgs e)
        {
            // Keeps the designer from reaching the client context.
            if (this.IsDesignMode()) return;

            if (GridForeignCurrencyLedger._Columns != null)
            {
                // An "OfficeName" column is shown only in the Enterprise edition; if no column has
                // that name, nothing changes.
                var column = GridForeignCurrencyLedger._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0);

                if (column != null)
                {
                    GridForeignCurrencyLedger._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName,
                         "OfficeName") == 0).Visible = CClientContext.Current.LinkedPOS.Edition == enEdition.Enterprise;
                }
            }

            LoadForeignCurrenciesTreeView();
        }


        private void tvForeignCurrencies_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The "All" node has a null Tag, so clicking it clears the selection and the next
            // fetch is unfiltered.
            m_SelectedForeignCurrency = e.Node.Tag as VMAccountingFX;

            CUtility.InvokeUIMethod(this.FindForm(), () =>
            {
                try
                {
                    if (GridForeignCurrencyLedger != null)
                    {
                        GridForeignCurrencyLedger.RefreshCurrentPage(false);
                    }
                }
                catch
                {
                }
            });
        }


        void GridForeignCurrencyLedger__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // The initial load reuses the filter path with no filters, so a currency that is
            // already selected still limits the first page.
            GridForeignCurrencyLedger__OnGridViewFilter(null, includeImages, ref dataSource);
        }


        void GridForeignCurrencyLedger__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            if(m_SelectedForeignCurrency != null)
            {
                // The list is null when the call comes from the load event, so one is created to
                // hold the currency filter.
                if(filtersList == null)
                {
                    filtersList = new List<CFilter>();
                }

                CFilter currencyFilter = new CFilter { ColumnName = "CurrencyISOFK", CLRDataType = typeof(string).ToString(), 
                                                    ContentType = enGridColumnContentType.ComboBox, Operator = "EqualTo" };

                currencyFilter.Values.Add(m_SelectedForeignCurrency.CurrencyISOFK.ToString());
                currencyFilter.Values.Add(m_SelectedForeignCurrency.CurrencyISOFK.ToString());

                filtersList.Add(currencyFilter);
            }

            // With no selection and no filters, null is passed on unchanged.
            CClientContext.Current.LinkedPOS.GetForeignCurrencyLedger(filtersList?.Transform(), ref dataSource);
        }


        public void RefreshListControl()
        {
            CUtility.InvokeUIMethod(this.FindForm(), () =>
            {
                try
                {
                    if (GridForeignCurrencyLedger != null)
                    {
                        // Rebuilding the tree does not reset m_SelectedForeignCurrency, so the
                        // grid keeps filtering by the last clicked currency.
                        LoadForeignCurrenciesTreeView();

                        GridForeignCurrencyLedger.RefreshCurrentPage(false);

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

            // Always the first node, with no currency attached.
            TreeNode allNode = new TreeNode() { Text = CLocale.GetTextByName("ALL", "All"), Tag = null };

            tvForeignCurrencies.Nodes.Add(allNode);

            enReturnCode status = CClientContext.Current.LinkedPOS.GetForeignCurrencies(ref vmMultiCurrencies);


            // If the fetch fails, the tree keeps only the "All" node.
            if (status == enReturnCode.Success)
            {
                if (vmMultiCurrencies?.Count > 0)
                {
                    foreach (KeyValuePair<int, VMAccountingFX> pair in vmMultiCurrencies)
                    {
                        // For ISO code "USD" and symbol "$" the node text is "USD ($)".
                        TreeNode node = new TreeNode() { Text = pair.Value.CurrencyISOFK + " (" +
                                    pair.Value.CurrencySymbol + ")", Tag = pair.Value };
                        
                        tvForeignCurrencies.Nodes.Add(node);
                    }
                }
            }
        }
    }
}
