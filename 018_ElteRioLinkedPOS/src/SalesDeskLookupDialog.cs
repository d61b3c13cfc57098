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
    /// Picks one sales desk of the organization, for binding this computer to it. The picked
    /// desk, with the computer it is bound to, is read from _SelectedSaleDesk.
    /// </summary>
    public class SalesDeskLookupDialog : ThemedForm
    {
        private VMOrgOfficeSalesDesks m_SelectedSaleDesk;
        /// <summary>
        /// Stays null unless a row is confirmed with OK or a double-click.
        /// </summary>
        public VMOrgOfficeSalesDesks _SelectedSaleDesk { get { return m_SelectedSaleDesk; } }

        private GridViewSimple DGVList;

        public SalesDeskLookupDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void DGVList__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            DGVList__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void DGVList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMOrgOfficeSalesDesks> salesDesks = new List<VMOrgOfficeSalesDesks>();
            CClientContext.Current.LinkedPOS.GetClientStationsList(ref salesDesks, filtersList?.Transform());
            dataSource = CTypeHelper.ToDataTable(salesDesks, true);
        }

        private void DGVList__OnOkButtonClicked(int _RowIndex, DataRow _RowData)
        {
            if (!CTypeHelper.IsValid(_RowData)) { return; }
            m_SelectedSaleDesk = CValueIjector.InjectFrom<VMOrgOfficeSalesDesks>(new VMOrgOfficeSalesDesks(), _RowData);
            DialogResult = DialogResult.OK;
        }

        private void DGVList__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            DGVList__OnOkButtonClicked(_RowIndex, _RowData);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region Windows Form Designer generated code

        internal static CGridColumn Column(string property, string name, int order, int width)
        {
            return new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = property, DisplayFormat = "", DisplayName = name, DisplayOrder = order, Expression = "", ReadOnly = true, Visible = true, Width = width, WidthStyle = enColumnWidthStyle.Fixed };
        }

        private void InitializeComponent()
        {
            this.DGVList = new GridViewSimple();
            this.SuspendLayout();
            this.DGVList._Columns = new CGridColumn[]
            {
                Column("SalesDeskIdPK", "SALES_DESK_ID", 0, 90),
                Column("SalesDeskName", "SALES_DESK", 1, 200),
                Column("OfficeName", "OFFICE", 2, 160),
                Column("SystemName", "SYSTEM_NAME", 3, 150),
                Column("IPAddress", "IP_ADDRESS", 4, 120),
                Column("MacAddress", "MAC_ADDRESS", 5, 140)
            };
            this.DGVList._HeadingText = "SALES_DESKS";
            this.DGVList._SettingsFileName = "SalesDeskLookupDialog";
            this.DGVList._ShowNewButton = false;
            this.DGVList._ShowEditButton = false;
            this.DGVList._ShowDeleteButton = false;
            this.DGVList._ShowViewButton = false;
            this.DGVList.Dock = DockStyle.Fill;
            this.DGVList.Margin = new Padding(0);
            this.DGVList.Name = "DGVList";
            this.DGVList._OnGridViewLoad += new GridViewLoad(this.DGVList__OnGridViewLoad);
            this.DGVList._OnGridViewFilter += new GridViewFilter(this.DGVList__OnGridViewFilter);
            this.DGVList._OnOkButtonClicked += new OkButtonClicked(this.DGVList__OnOkButtonClicked);
            this.DGVList._OnRowDoubleClicked += new RowDoubleClicked(this.DGVList__OnRowDoubleClicked);
            this.ClientSize = new System.Drawing.Size(800, 460);
            this.Controls.Add(this.DGVList);
            this.Name = "SalesDeskLookupDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SALES_DESKS";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
