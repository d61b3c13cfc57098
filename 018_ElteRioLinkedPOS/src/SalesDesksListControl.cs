using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// The sales desks of the organization, with new and edit through the sales desk editor.
    /// </summary>
    [ToolboxItem(false)]
    public class SalesDesksListControl : UserControl
    {
        private GridViewSimple GridSalesDesks;

        public SalesDesksListControl()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void GridSalesDesks__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            GridSalesDesks__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridSalesDesks__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMOrgOfficeSalesDesks> salesDesks = new List<VMOrgOfficeSalesDesks>();
            CClientContext.Current.LinkedPOS.GetClientStationsList(ref salesDesks, filtersList?.Transform());
            dataSource = CTypeHelper.ToDataTable(salesDesks, true);
        }

        private void GridSalesDesks__OnNewButtonClicked(ref DataRow _DataRow)
        {
            using (SalesDeskEditor dlg = new SalesDeskEditor { SalesDesk = new VMOrgOfficeSalesDesks { Action = enAction.Add } })
            {
                if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
                    GridSalesDesks.RefreshCurrentPage();
            }
        }

        private void GridSalesDesks__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            VMOrgOfficeSalesDesks salesDesk = CValueIjector.InjectFrom<VMOrgOfficeSalesDesks>(new VMOrgOfficeSalesDesks(), _RowData);
            salesDesk.Action = enAction.Edit;
            using (SalesDeskEditor dlg = new SalesDeskEditor { SalesDesk = salesDesk })
            {
                _ShouldRefreshGrid = dlg.ShowDialog(FindForm()) == DialogResult.OK;
            }
        }

        private void GridSalesDesks__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            GridSalesDesks.PerformEditButtonClick();
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.GridSalesDesks = new GridViewSimple();
            this.SuspendLayout();
            this.GridSalesDesks._Columns = new CGridColumn[]
            {
                SalesDeskLookupDialog.Column("SalesDeskIdPK", "SALES_DESK_ID", 0, 90),
                SalesDeskLookupDialog.Column("SalesDeskName", "SALES_DESK", 1, 200),
                SalesDeskLookupDialog.Column("OfficeName", "OFFICE", 2, 160),
                SalesDeskLookupDialog.Column("SystemName", "SYSTEM_NAME", 3, 150),
                SalesDeskLookupDialog.Column("IPAddress", "IP_ADDRESS", 4, 120),
                SalesDeskLookupDialog.Column("MacAddress", "MAC_ADDRESS", 5, 140),
                SalesDeskLookupDialog.Column("ViewName", "VIEW_NAME", 6, 200)
            };
            this.GridSalesDesks._HeadingText = "SALES_DESKS";
            this.GridSalesDesks._SettingsFileName = "SalesDesksListControl";
            this.GridSalesDesks._ShowNewButton = true;
            this.GridSalesDesks._ShowEditButton = true;
            this.GridSalesDesks._ShowDeleteButton = false;
            this.GridSalesDesks._ShowViewButton = false;
            this.GridSalesDesks._ShowOkButton = false;
            this.GridSalesDesks.Dock = DockStyle.Fill;
            this.GridSalesDesks.Name = "GridSalesDesks";
            this.GridSalesDesks._OnGridViewLoad += new GridViewLoad(this.GridSalesDesks__OnGridViewLoad);
            this.GridSalesDesks._OnGridViewFilter += new GridViewFilter(this.GridSalesDesks__OnGridViewFilter);
            this.GridSalesDesks._OnNewButtonClicked += new NewButtonClicked(this.GridSalesDesks__OnNewButtonClicked);
            this.GridSalesDesks._OnEditButtonClicked += new EditButtonClicked(this.GridSalesDesks__OnEditButtonClicked);
            this.GridSalesDesks._OnRowDoubleClicked += new RowDoubleClicked(this.GridSalesDesks__OnRowDoubleClicked);
            this.Controls.Add(this.GridSalesDesks);
            this.Name = "SalesDesksListControl";
            this.Size = new System.Drawing.Size(800, 500);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
