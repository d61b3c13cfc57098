using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Picks one currency from the currency list, for the foreign currencies of the accounting
    /// options.
    /// </summary>
    public partial class CurrencyLookupDialog : ThemedForm
    {
        private VMLSTCurrency m_SelectedCurrency = null;

        /// <summary>
        /// Stays null unless a row is confirmed with OK or a double-click.
        /// </summary>
        public VMLSTCurrency SelectedCurrency
        {
            get { return m_SelectedCurrency; }
        }

        public CurrencyLookupDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void GridLookup__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            GridLookup__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridLookup__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            var currencies = new List<VMLSTCurrency>();
            CClientContext.Current.LinkedPOS.GetCurrencyList(ref currencies, filtersList == null ? null : filtersList.Transform());
            dataSource = CTypeHelper.ToDataTable<VMLSTCurrency>(currencies, true);
        }

        private void GridLookup__OnOkButtonClicked(int _RowIndex, DataRow _RowData)
        {
            if (!_RowData.IsValid())
                return;
            m_SelectedCurrency = CValueIjector.InjectFrom(new VMLSTCurrency(), _RowData);
            DialogResult = DialogResult.OK;
        }

        private void GridLookup__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            GridLookup__OnOkButtonClicked(_RowIndex, _RowData);
        }
    }
}
