/*
 * Shows organisation regions in a three-column read-only grid and opens a region editor dialog to
 * add or update one. Loading and filtering share one handler, which asks the LinkedPOS service for
 * the region list and converts it into the grid's DataTable. The New and Edit paths check
 * permissions first and show an error if denied. Double-clicking a row goes through the Edit path.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Common;

namespace ElteRio.LinkedPOS {
	[ToolboxItem(false)]
	public class OrgRegionsListControl : UserControl {
		private System.ComponentModel.IContainer components;
		private ElteRio.Windows.GridViewSimple GridRegions;

		public OrgRegionsListControl() {

			// This call is required by the designer.
			InitializeComponent();
		}

		private void OrgRegionsControl_Load(
			object sender,
			EventArgs e) {
			if (DesignMode) return;

		}

		private void GridRegions__OnGridViewLoad(
			bool includeImages,
			ref System.Data.DataTable dataSource) {
			// Initial load reuses the filter handler with null filters, so the service receives
			// null rather than a filter list.
			GridRegions__OnGridViewFilter(
				null,
				includeImages,
				ref dataSource
				);
		}

		private void GridRegions__OnGridViewFilter(
			System.Collections.Generic.List<CFilter> filtersList,
			bool includeImages,
			ref System.Data.DataTable dataSource) {

			System.Collections.Generic.List<VMOrgRegions>	listProfiles = new System.Collections.Generic.List<VMOrgRegions>();
			CClientContext.Current.LinkedPOS.GetRegionsList(ref listProfiles, filtersList == null?null:filtersList.Transform());
			dataSource = CTypeHelper.ToDataTable(listProfiles, true);
		}

		private void GridRegions__OnNewButtonClicked(
			ref System.Data.DataRow _DataRow) {

			// Unless the permission check returns OK, a localized Unauthorized message is shown
			// and the editor never opens.
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 61 }) != ElteRio.LinkedPOS.Exceptions.enReturnCode.OK) {
				Msg.Err(CLocale.GetTextByName(ElteRio.LinkedPOS.Exceptions.enReturnCode.Unauthorized.ToString(), ElteRio.LinkedPOS.Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ElteRio.LinkedPOS.Exceptions.enReturnCode.Unauthorized]));
				return;
			}

			using (var f = new OrgRegionEditor { RegionProfile = new VMOrgRegions { Action = ElteRio.Common.enAction.Add } }) {
				if (f.ShowDialog(FindForm()) == DialogResult.OK) {
					// Only an OK dialog result reloads the current page, keeping its position.
					this.GridRegions.RefreshCurrentPage(false);
				}
			}
		}

		private void GridRegions__OnEditButtonClicked(
			int _RowIndex,
			System.Data.DataRow _RowData,
			ref bool _ShouldRefreshGrid) {
			// Defaults to false so a denied permission or cancelled dialog leaves the grid
			// unrefreshed.
			_ShouldRefreshGrid = false;

			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 62 }) != ElteRio.LinkedPOS.Exceptions.enReturnCode.OK) {
				Msg.Err(CLocale.GetTextByName(ElteRio.LinkedPOS.Exceptions.enReturnCode.Unauthorized.ToString(), ElteRio.LinkedPOS.Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ElteRio.LinkedPOS.Exceptions.enReturnCode.Unauthorized]));
				return;
			}

			// Row values are copied into a fresh view model, which is then marked Update so the
			// editor changes the existing region instead of adding one.
			var region = CValueIjector.InjectFrom<VMOrgRegions>(new VMOrgRegions(), _RowData);
			region.Action = ElteRio.Common.enAction.Update;
			using (var f = new OrgRegionEditor { RegionProfile = region }) {
				_ShouldRefreshGrid = f.ShowDialog(FindForm()) == DialogResult.OK;
			}
		}

		private void GridRegions__OnRowDoubleClicked(
			int _RowIndex,
			System.Data.DataRow _RowData) {
			// Routing through the edit button applies the same permission check and refresh logic
			// to double-clicks.
			GridRegions.PerformEditButtonClick();
		}

		private void RefreshPage() {
			GridRegions.RefreshCurrentPage(false);
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn3 = new ElteRio.Windows.CGridColumn();
			this.GridRegions = new ElteRio.Windows.GridViewSimple();
			this.SuspendLayout();
			// 
			// GridRegions
			// 
			cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn1._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
			cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn1.AllowFilter = true;
			cGridColumn1.AllowSorting = true;
			cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn1.DataPropertyName = "RegionIdPK";
			cGridColumn1.DisplayFormat = "";
			cGridColumn1.DisplayName = "REGION_ID";
			cGridColumn1.DisplayOrder = 0;
			cGridColumn1.Expression = "";
			cGridColumn1.ReadOnly = true;
			cGridColumn1.Visible = true;
			cGridColumn1.Width = 100;
			cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn2._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
			cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn2.AllowFilter = true;
			cGridColumn2.AllowSorting = true;
			cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn2.DataPropertyName = "RegionCode";
			cGridColumn2.DisplayFormat = "";
			cGridColumn2.DisplayName = "REGION_CODE";
			cGridColumn2.DisplayOrder = 1;
			cGridColumn2.Expression = "";
			cGridColumn2.ReadOnly = true;
			cGridColumn2.Visible = true;
			cGridColumn2.Width = 100;
			cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn3._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn3._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
			cGridColumn3._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn3.AllowFilter = true;
			cGridColumn3.AllowSorting = true;
			cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn3.DataPropertyName = "RegionName";
			cGridColumn3.DisplayFormat = "";
			cGridColumn3.DisplayName = "REGION_NAME";
			cGridColumn3.DisplayOrder = 2;
			cGridColumn3.Expression = "";
			cGridColumn3.ReadOnly = true;
			cGridColumn3.Visible = true;
			cGridColumn3.Width = 450;
			cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			this.GridRegions._Columns = new ElteRio.Windows.CGridColumn[] {
				cGridColumn1,
				cGridColumn2,
				cGridColumn3};
			this.GridRegions._HeadingText = "REGIONS";
			this.GridRegions._ShowDefaultImageButton = false;
			this.GridRegions._ShowDeleteButton = false;
			this.GridRegions._ShowOkButton = false;
			this.GridRegions._ShowViewButton = false;
			this.GridRegions._StatusText = "Status";
			this.GridRegions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.GridRegions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GridRegions.IsActiveAcontrol = false;
			this.GridRegions.Location = new System.Drawing.Point(0, 0);
			this.GridRegions.Margin = new System.Windows.Forms.Padding(0);
			this.GridRegions.MinimumSize = new System.Drawing.Size(117, 115);
			this.GridRegions.Name = "GridRegions";
			this.GridRegions.Size = new System.Drawing.Size(700, 450);
			this.GridRegions.TabIndex = 0;
			this.GridRegions._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridRegions__OnGridViewLoad);
			this.GridRegions._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridRegions__OnNewButtonClicked);
			this.GridRegions._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.GridRegions__OnEditButtonClicked);
			this.GridRegions._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridRegions__OnRowDoubleClicked);
			this.GridRegions._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridRegions__OnGridViewFilter);
			// 
			// OrgRegionsListControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.GridRegions);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "OrgRegionsListControl";
			this.Size = new System.Drawing.Size(700, 450);
			this.Load += new System.EventHandler(this.OrgRegionsControl_Load);
			this.ResumeLayout(false);
		}
	}
}
