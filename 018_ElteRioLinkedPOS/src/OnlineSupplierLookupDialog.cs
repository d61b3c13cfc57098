/*
 * Lets a user pick an online supplier from a paged grid and exposes the chosen account id and name
 * once the dialog closes with OK. Load, paging and filtering share one handler that fetches a page
 * of online suppliers for the current user's offices and turns it into a DataTable. OK and
 * double-click both copy AccountIdPK and AccountName into the backing fields and set DialogResult.
 * The Online button opens a SuppliersOnlineList and the Edit button a SupplierEditor, and each
 * reloads the grid only after OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Properties;

namespace ElteRio.LinkedPOS
{
    public class OnlineSupplierLookupDialog : ThemedForm
    {
        #region _Properties
        /// <summary>
        /// Set only when a valid row is chosen; read it after ShowDialog returns OK.
        /// </summary>
        public string SupplierProfileId
        {
            get { return m_SupplierProfileId; }
        }
        public string SupplierName
        {
            get { return m_SupplierName; }
        }
        public int SubheadId
        {
            get { return m_SubheadId; }
            set { m_SubheadId = value; }
        }
        private string m_SupplierProfileId = "";
        private string m_SupplierName = "";
        private int m_SubheadId = 8;

        public OnlineSupplierLookupDialog()
        {
            CLocale.SetLayout(this);
            this.InitializeComponent();
        }
        #endregion

        #region _Events
        /// <summary>
        /// Skipped in the designer; otherwise the title set in InitializeComponent is used as the
        /// lookup name for the localized title.
        /// </summary>
        private void LocalSupplierLookupDialog_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            this.Text = CLocale.GetTextByName(this.Text);
        }
        #endregion _Events

        #region _Grid _Events

        /// <summary>
        /// The initial load requests page 1 with no filters through the filter handler.
        /// </summary>
        private void DGVSupplier__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            DGVSupplier__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }
        private void DGVSupplier__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            DGVSupplier__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }
        /// <summary>
        /// The page size comes from DGVSupplier._RecordsPerPage, the service writes the page count
        /// back into totalPages, and filters are transformed only when a list is given.
        /// </summary>
        private void DGVSupplier__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            var _SuppliersList = new List<VMAccounts>();
            CClientContext.Current.LinkedPOS.GetOnlineSupplierList(CClientContext.Current.LinkedPOS.CurrentUser.Offices,
                                                             ref _SuppliersList,
                                                             (filtersList != null) ? filtersList.Transform() : null,
                                                             neededPageNumber,
                                                             DGVSupplier._RecordsPerPage,
                                                             includeImages,
                                                             ref totalPages);
            dataSource = CTypeHelper.ToDataTable(_SuppliersList, true);
        }
        /// <summary>
        /// The SuppliersOnlineList is disposed after use, and the current page reloads only when it
        /// returns OK.
        /// </summary>
        private void DGVSupplier__OnOnlineButtonClicked(ref DataRow _DataRow)
        {
            using (var _Editor = new SuppliersOnlineList())
            {
                if (_Editor.ShowDialog(this) == DialogResult.OK)
                    this.DGVSupplier.RefreshCurrentPage();
            }
        }
        /// <summary>
        /// Setting DialogResult closes the modal dialog, so the caller can read the chosen id and
        /// name once ShowDialog returns. A row that fails IsValid leaves both fields unchanged and
        /// keeps the dialog open.
        /// </summary>
        private void DGVLocalSuppliers__OnOkButtonClicked(int _RowIndex, DataRow _RowData)
        {
            if (CTypeHelper.IsValid(_RowData))
            {
                VMAccounts supplierAccount = CValueIjector.InjectFrom<VMAccounts>(new VMAccounts(), _RowData);
                m_SupplierProfileId = supplierAccount.AccountIdPK;
                m_SupplierName = supplierAccount.AccountName;
                this.DialogResult = DialogResult.OK;
            }
        }
        private void DGVSupplier__OnRowClicked(int _RowIndex, DataRow _RowData)
        {
            DGVLocalSuppliers__OnOkButtonClicked(_RowIndex, _RowData);
        }

        /// <summary>
        /// The editor gets a VMAccounts holding only AccountIdPK, read from the row by column name.
        /// The grid refreshes exactly when the editor returns OK.
        /// </summary>
        private void DGVSupplier__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            _ShouldRefreshGrid = false;
            SupplierEditor _Editor = new SupplierEditor();
            _Editor.IsModal = true;
            _Editor.ObjectMode = enObjectMode.Edit;
            _Editor.AccountType = enAccountType.Supplier;
            _Editor.SupplierAccount = new VMAccounts()
            {
                AccountIdPK = CTypeHelper.ToStr(_RowData, "AccountIdPK", ""),
            };
            // The using block disposes the editor after its modal dialog closes, whatever the
            // result.
            using (_Editor)
            {
                _ShouldRefreshGrid = (_Editor.ShowDialog(this) == DialogResult.OK);
            }
        }
        #endregion _Grid _Events

        #region Windows Form Designer generated code

        private IContainer components = null;
        private GridViewPaged DGVSupplier;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds four read-only, filterable columns for name, city, state and country, hides the
        /// New, Delete and View buttons, and wires the grid events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            CGridColumn cGridColumn1 = new CGridColumn();
            CGridColumn cGridColumn2 = new CGridColumn();
            CGridColumn cGridColumn3 = new CGridColumn();
            CGridColumn cGridColumn4 = new CGridColumn();
            this.DGVSupplier = new GridViewPaged();
            this.SuspendLayout();
            // 
            // DGVSupplier
            // 
            cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn1._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = HorizontalAlignment.Left;
            cGridColumn1.ContentType = enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "AccountName";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "NAME";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 250;
            cGridColumn1.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn2._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = HorizontalAlignment.Left;
            cGridColumn2.ContentType = enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "City";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "CITY";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 150;
            cGridColumn2.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn3._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn3._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            cGridColumn3._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = HorizontalAlignment.Left;
            cGridColumn3.ContentType = enGridColumnContentType.Text;
            cGridColumn3.DataPropertyName = "StateOrProvince";
            cGridColumn3.DisplayFormat = "";
            cGridColumn3.DisplayName = "STATE";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 150;
            cGridColumn3.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn4._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn4._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            cGridColumn4._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn4.AllowFilter = true;
            cGridColumn4.AllowSorting = true;
            cGridColumn4.ContentAlign = HorizontalAlignment.Left;
            cGridColumn4.ContentType = enGridColumnContentType.Text;
            cGridColumn4.DataPropertyName = "CountryName";
            cGridColumn4.DisplayFormat = "";
            cGridColumn4.DisplayName = "COUNTRY";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 200;
            cGridColumn4.WidthStyle = enColumnWidthStyle.Fixed;
            this.DGVSupplier._Columns = new CGridColumn[] { cGridColumn1, cGridColumn2, cGridColumn3, cGridColumn4 };
            this.DGVSupplier._HeadingText = "ONLINE SUPPLIERS";
            this.DGVSupplier._ShowDeleteButton = false;
            this.DGVSupplier._ShowNewButton = false;
            this.DGVSupplier._ShowViewButton = false;
            this.DGVSupplier.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.DGVSupplier.Dock = DockStyle.Fill;
            this.DGVSupplier.IsActiveAcontrol = false;
            this.DGVSupplier.Location = new Point(1, 24);
            this.DGVSupplier.Margin = new Padding(0);
            this.DGVSupplier.MinimumSize = new Size(117, 115);
            this.DGVSupplier.Name = "DGVSupplier";
            this.DGVSupplier.Size = new Size(698, 475);
            this.DGVSupplier.TabIndex = 2;
            this.DGVSupplier._OnGridViewLoad += new GridViewPagedLoad(this.DGVSupplier__OnGridViewLoad);
            this.DGVSupplier._OnGridViewPageDataNeeded += new GridViewPagedDataNeeded(this.DGVSupplier__OnPageDataNeeded);
            this.DGVSupplier._OnOkButtonClicked += new OkButtonClicked(this.DGVLocalSuppliers__OnOkButtonClicked);
            this.DGVSupplier._OnOnlineButtonClicked += new OnlineButtonClicked(this.DGVSupplier__OnOnlineButtonClicked);
            this.DGVSupplier._OnEditButtonClicked += new EditButtonClicked(this.DGVSupplier__OnEditButtonClicked);
            this.DGVSupplier._OnRowDoubleClicked += new RowDoubleClicked(this.DGVSupplier__OnRowClicked);
            this.DGVSupplier._OnGridViewFilter += new GridViewPagedFilter(this.DGVSupplier__OnGridViewFilter);
            // 
            // OnlineSupplierLookupDialog
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(700, 500);
            this.Controls.Add(this.DGVSupplier);
            this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = Resources.system_icon_16x16;
            this.Margin = new Padding(2);
            this.Name = "OnlineSupplierLookupDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ONLINE SUPPLIERS";
            this.Load += new EventHandler(this.LocalSupplierLookupDialog_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
