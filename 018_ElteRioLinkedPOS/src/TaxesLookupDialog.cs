/*
 * Shows the current user's office's tax definitions in a grid and returns the row the user
 * confirms. The grid's load and filter events both go through one filter handler, which fetches
 * the list from LinkedPOS, fills display-text columns and hands the table back to the grid.
 * Confirming a row with OK or a double-click turns it into a VMTaxDefinitions and sets
 * DialogResult to OK. Callers set TaxEntityType before the grid loads and read
 * SelectedTaxDefinition afterwards.
 */
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElteRio.Windows;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    public partial class TaxesLookupDialog : ThemedForm
    {
        #region Private Variables

        /// <summary>
        /// Defaults to -1; only the value 7 makes the filter handler add an entity-type filter, so
        /// any other value leaves the query unrestricted by entity type.
        /// </summary>
        private int m_TaxEntityType = -1;
        /// <summary>
        /// Refilled on every load or filter call, and this same table instance is what the grid
        /// receives.
        /// </summary>
        private DataTable m_TaxDefinitionsDataTable = null;

        /// <summary>
        /// Stays null until a valid row is confirmed, so callers should check it even after the
        /// dialog closes.
        /// </summary>
        private VMTaxDefinitions m_SelectedTaxDefinition = null;

        #endregion

        #region Properties

        public VMTaxDefinitions SelectedTaxDefinition
        {
            get { return m_SelectedTaxDefinition; }
        }

        public int TaxEntityType
        {
            get
            {
                return m_TaxEntityType;
            }
            set
            {
                m_TaxEntityType = value;
            }
        }

        #endregion

        #region Constructor
        public TaxesLookupDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }
        #endregion

        #region Form Event

        private void TaxesLookupDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
        }

        /// <summary>
        /// The first load reuses the filter path with no user filters, so the entity-type rule
        /// applies from the start.
        /// </summary>
        private void GridAllTaxes__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            GridAllTaxes__OnGridViewFilter(null, false, ref dataSource);
        }

        #endregion

        #region Grid Event

        private void GridAllTaxes__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            // Only show those taxes where TaxEntityType is 7
            if (TaxEntityType == 7)
            {
                // A null list is replaced so the entity-type filter can be appended; a list from
                // the grid gets the filter added to it in place.
                if (filtersList == null)
                {
                    filtersList = new List<CFilter>();
                }

                CFilter taxEnityTypeCfilter = new CFilter()
                {
                    ColumnName = "TaxEntityType",
                    ContentType = enGridColumnContentType.Text,
                    CLRDataType = typeof(Int32).ToString(),
                    Operator = "EqualTo"
                };
                taxEnityTypeCfilter.Values.Add(TaxEntityType.ToString());

                filtersList.Add(taxEnityTypeCfilter);
            }

            // The query is limited to the current user's current office; with no user filters and
            // an entity type other than 7, null is passed as the filter list.
            CClientContext.Current.LinkedPOS.GetTaxDefinitionList(
           new List<int> { CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice },
            filtersList != null ? filtersList.Transform() : null,
            ref m_TaxDefinitionsDataTable);

            // A null or empty result skips the display columns, and the grid still receives that
            // table as it is.
            if (m_TaxDefinitionsDataTable != null
                && m_TaxDefinitionsDataTable.Rows.Count > 0)
            {
                // These names match the grid columns' DataPropertyName values; adding a column
                // whose name already exists throws, so the fetched table must not contain them.
                m_TaxDefinitionsDataTable.Columns.Add("TaxRuleFor");
                m_TaxDefinitionsDataTable.Columns.Add("TaxPercentText");
                m_TaxDefinitionsDataTable.Columns.Add("TaxAmountText");
                m_TaxDefinitionsDataTable.Columns.Add("MaxLimitText");
                m_TaxDefinitionsDataTable.AcceptChanges();

                foreach (DataRow row in m_TaxDefinitionsDataTable.Rows)
                {
                    VMTaxDefinitions taxDefinition = new VMTaxDefinitions().InjectFrom<VMTaxDefinitions>(row) as VMTaxDefinitions;

                    // A type id of 0 shows the value as a percent, e.g. 5 with two decimal digits
                    // gives "5.00 %"; any other type shows it as a plain amount.
                    if (taxDefinition.TaxTypeIdFK == 0)
                    {
                        row["TaxAmountText"] = "";
                        row["TaxPercentText"] = CFormatHelper.FormatNumber(taxDefinition.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount) + " %";
                    }
                    else
                    {
                        row["TaxPercentText"] = "";
                        row["TaxAmountText"] = CFormatHelper.FormatNumber(taxDefinition.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                    }
                    // Entity types other than 4 and 5 leave TaxRuleFor empty.
                    if (taxDefinition.TaxEntityType == 4)
                    {
                        row["TaxRuleFor"] = CLocale.GetTextByName("INVOICES", "Invoices");
                    }
                    else if (taxDefinition.TaxEntityType == 5)
                    {
                        row["TaxRuleFor"] = CLocale.GetTextByName("ITEMS", "Items");
                    }

                    row["MaxLimitText"] = CFormatHelper.FormatNumber(taxDefinition.MaxLimit, CLocale.DigitsAfterDecimalInAmount);
            }
                // Accepting the changes keeps the filled-in display cells from showing as pending
                // edits.
                m_TaxDefinitionsDataTable.AcceptChanges();
            }
            dataSource = m_TaxDefinitionsDataTable;
        }

        private void GridAllTaxes__OnOkButtonClicked(int _RowIndex, DataRow _RowData)
        {
            // An invalid row leaves the selection and DialogResult unchanged, so the dialog stays
            // open.
            if (CTypeHelper.IsValid(_RowData))
            {
                m_SelectedTaxDefinition = new VMTaxDefinitions().InjectFrom<VMTaxDefinitions>(_RowData) as VMTaxDefinitions;
                this.DialogResult = DialogResult.OK;
            }
        }

        private void GridAllTaxes__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
           this.GridAllTaxes__OnOkButtonClicked(_RowIndex, _RowData);
        }
        #endregion
    }
}
