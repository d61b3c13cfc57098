/*
 * Shows property, plant and equipment records in a paged grid and adds purchase and sale buttons
 * to the grid's toolbar. The grid's load, page-request and filter events all go through one filter
 * handler. That handler asks LinkedPOS for a single page of records for the current user's offices
 * and hands them back as a DataTable. Both buttons check permissions and open a modal dialog,
 * refreshing the current page only when the dialog returns OK. Double-clicking a row takes the
 * same path as the sale button.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Keeps the control out of the Visual Studio toolbox, so it is placed from code rather than
    /// dragged onto forms.
    /// </summary>
    [ToolboxItem(false)]
    public class PropertiesAndEquipmentListControl : UserControl
    {

        #region Class Variables
        private ToolStripButton m_ButtonPurchasePropertyPlantOrEquipment = null;
        private ToolStripButton m_ButtonSalePropertyPlantOrEquipment = null;
        /// <summary>
        /// Holds a copy of the row chosen for the last sale, built from the grid row rather than
        /// fetched again.
        /// </summary>
        private VMPropertiesAndEquipment m_SelectedPropertyPlantOrEquipment = null;
        private IContainer components = null;
        private GridViewPaged GridPropertiesAndEquipment;
        #endregion


        #region Class Constructors
        public PropertiesAndEquipmentListControl()
        {
            // Must run first, because the toolbar insertions below need
            // GridPropertiesAndEquipment, which is created here.
            InitializeComponent();
            this.m_ButtonSalePropertyPlantOrEquipment = new ToolStripButton();
            this.m_ButtonSalePropertyPlantOrEquipment.AutoSize = false;
            this.m_ButtonSalePropertyPlantOrEquipment.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_ButtonSalePropertyPlantOrEquipment.ImageScaling = ToolStripItemImageScaling.None;
            this.m_ButtonSalePropertyPlantOrEquipment.Image = global::ElteRio.LinkedPOS.Properties.Resources.remove_24x24;
            this.m_ButtonSalePropertyPlantOrEquipment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_ButtonSalePropertyPlantOrEquipment.Name = "btnSale";
            this.m_ButtonSalePropertyPlantOrEquipment.Size = new System.Drawing.Size(36, 28);
            this.m_ButtonSalePropertyPlantOrEquipment.Text = CLocale.GetTextByName("SALE_PPE", "Sale of Property, Plant or Equipment");
            this.GridPropertiesAndEquipment.MainToolbar.Items.Insert(4, this.m_ButtonSalePropertyPlantOrEquipment);
            this.m_ButtonSalePropertyPlantOrEquipment.Click += GridPropertiesAndEquipment__OnSaleButtonClicked;


            this.m_ButtonPurchasePropertyPlantOrEquipment = new ToolStripButton();
            this.m_ButtonPurchasePropertyPlantOrEquipment.AutoSize = false;
            this.m_ButtonPurchasePropertyPlantOrEquipment.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_ButtonPurchasePropertyPlantOrEquipment.ImageScaling = ToolStripItemImageScaling.None;
            this.m_ButtonPurchasePropertyPlantOrEquipment.Image = global::ElteRio.LinkedPOS.Properties.Resources.new_24x24;
            this.m_ButtonPurchasePropertyPlantOrEquipment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_ButtonPurchasePropertyPlantOrEquipment.Name = "btnPurchase";
            this.m_ButtonPurchasePropertyPlantOrEquipment.Size = new System.Drawing.Size(36, 28);
            this.m_ButtonPurchasePropertyPlantOrEquipment.Text = CLocale.GetTextByName("PURCHASE_PPE", "Purchase of Property, Plant or Equipment");
            // Both buttons are inserted at index 4, and purchase goes in second, so it pushes sale
            // along: purchase ends up at 4 and sale at 5.
            this.GridPropertiesAndEquipment.MainToolbar.Items.Insert(4, this.m_ButtonPurchasePropertyPlantOrEquipment);
            this.m_ButtonPurchasePropertyPlantOrEquipment.Click += this.GridPropertiesAndEquipment__OnPurchaseButtonClicked;
        }
        #endregion


        #region Methods

        #region Event Handlers
        private void OrgRegionsControl_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
        }

        //Processing the GridView events
        private void GridPropertiesAndEquipment__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            // A first load is an unfiltered request for page 1.
            this.GridPropertiesAndEquipment__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }
        private void GridPropertiesAndEquipment__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            // A page change drops any filter and asks only for the requested page number.
            this.GridPropertiesAndEquipment__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }
        private void GridPropertiesAndEquipment__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            var records = new List<VMPropertiesAndEquipment>();
            // When filtersList is null, the ?. passes null instead of transformed filters. The
            // page size comes from the grid, and the service sets totalPages through the ref
            // argument.
            CClientContext.Current.LinkedPOS.GetPropertiesAndEquipmentsList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref records, filtersList?.Transform(), 
                neededPageNumber, this.GridPropertiesAndEquipment._RecordsPerPage, includeImages, ref totalPages);
            dataSource = records.ToDataTable(true);
        }
        private void GridPropertiesAndEquipment__OnPurchaseButtonClicked(object sender, EventArgs e)
        {
            // Any result other than Success shows a localized not-allowed message, with MsgMap
            // supplying the fallback text for the current language, and the dialog is never
            // opened.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_PROPERTY_DESIGNER.PermissionIdPK) != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.UserNotAllowedToCarryoutAction.ToString(), Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2,  enReturnCode.UserNotAllowedToCarryoutAction]), null);
                return;
            }
            using (PropertyOrEquipmentPurchaseDialog dlg = new PropertyOrEquipmentPurchaseDialog())
            {
                // The dialog is owned by the containing form, and only an OK result reloads the
                // page the user is viewing.
                if (dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    this.GridPropertiesAndEquipment.RefreshCurrentPage();
                }
            }
        }
        private void GridPropertiesAndEquipment__OnSaleButtonClicked(object sender, EventArgs e)
        {
            // With no active row there is nothing to sell, so the handler returns silently, before
            // the permission check.
            if (this.GridPropertiesAndEquipment._ActiveDataRow == null) return;
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_PROPERTY_DESIGNER.PermissionIdPK) != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.UserNotAllowedToCarryoutAction.ToString(), Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2,  enReturnCode.UserNotAllowedToCarryoutAction]), null);
                return;
            }
            // Copies the active row's values into a new view-model, which the sale dialog then
            // receives.
            this.m_SelectedPropertyPlantOrEquipment = new VMPropertiesAndEquipment().InjectFrom<VMPropertiesAndEquipment>(this.GridPropertiesAndEquipment._ActiveDataRow);
            var dlg = new PropertyOrEquipmentSaleDialog();
            dlg.PropertyOrEquipment = this.m_SelectedPropertyPlantOrEquipment;
            using (dlg)
            {
                if (dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    this.GridPropertiesAndEquipment.RefreshCurrentPage();
                }
            }
        }
        private void GridPropertiesAndEquipment__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // The sender and event arguments are not read by the sale handler, so the row index
            // and data passed in here play no part. The sale always acts on the grid's active row.
            this.GridPropertiesAndEquipment__OnSaleButtonClicked(-1, null);
        }
        #endregion


        #endregion


        #region Component Designer generated code
        /// <summary>
        /// Disposes the component container only during explicit disposal and only when one exists,
        /// then lets the base class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds eight read-only columns, each bound through DataPropertyName to a column of the
        /// DataTable that the filter handler returns. It hides every built-in grid button, so the
        /// inserted purchase and sale buttons are the only actions on the toolbar. It also wires
        /// the grid's load, page, filter and double-click events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            CGridColumn colSerial = new CGridColumn();
            CGridColumn colCode = new CGridColumn();
            CGridColumn colName = new CGridColumn();
            CGridColumn colIdentityNo = new CGridColumn();
            CGridColumn colPurchasePrice = new CGridColumn();
            CGridColumn colPurchaseDate = new CGridColumn();
            CGridColumn colSalePrice = new CGridColumn();
            CGridColumn colSaleDate = new CGridColumn();
            this.GridPropertiesAndEquipment = new GridViewPaged();
            this.SuspendLayout();
            // 
            // GridPropertiesAndEquipment
            // 
            this.GridPropertiesAndEquipment._AllowMultipleRowSelection = false;
            colSerial._Increment = 1M;
            colSerial._MaximumValue = 2147483647M;
            colSerial._MinimumValue = 0M;
            colSerial.AllowFilter = true;
            colSerial.AllowSorting = true;
            colSerial.ContentAlign = HorizontalAlignment.Left;
            colSerial.ContentType = enGridColumnContentType.Text;
            colSerial.DataPropertyName = "PropertiesAndEquipmentIdPK";
            colSerial.DisplayFormat = "";
            colSerial.DisplayName = "SERIAL";
            colSerial.DisplayOrder = 0;
            colSerial.Expression = "";
            colSerial.ReadOnly = true;
            colSerial.Visible = true;
            colSerial.Width = 65;
            colSerial.WidthStyle = enColumnWidthStyle.Fixed;
            colCode._Increment = 1M;
            colCode._MaximumValue = 2147483647M;
            colCode._MinimumValue = 0M;
            colCode.AllowFilter = true;
            colCode.AllowSorting = true;
            colCode.ContentAlign = HorizontalAlignment.Left;
            colCode.ContentType = enGridColumnContentType.Text;
            colCode.DataPropertyName = "PropertiesAndEquipmentCode";
            colCode.DisplayFormat = "";
            colCode.DisplayName = "CODE";
            colCode.DisplayOrder = 1;
            colCode.Expression = "";
            colCode.ReadOnly = true;
            colCode.Visible = true;
            colCode.Width = 100;
            colCode.WidthStyle = enColumnWidthStyle.Fixed;
            colName._Increment = 1M;
            colName._MaximumValue = 2147483647M;
            colName._MinimumValue = 0M;
            colName.AllowFilter = true;
            colName.AllowSorting = true;
            colName.ContentAlign = HorizontalAlignment.Left;
            colName.ContentType = enGridColumnContentType.Text;
            colName.DataPropertyName = "PropertiesAndEquipmentName";
            colName.DisplayFormat = "";
            colName.DisplayName = "NAME";
            colName.DisplayOrder = 2;
            colName.Expression = "";
            colName.ReadOnly = true;
            colName.Visible = true;
            colName.Width = 200;
            colName.WidthStyle = enColumnWidthStyle.Fixed;
            colIdentityNo._Increment = 1M;
            colIdentityNo._MaximumValue = 2147483647M;
            colIdentityNo._MinimumValue = 0M;
            colIdentityNo.AllowFilter = true;
            colIdentityNo.AllowSorting = true;
            colIdentityNo.ContentAlign = HorizontalAlignment.Left;
            colIdentityNo.ContentType = enGridColumnContentType.Text;
            colIdentityNo.DataPropertyName = "SerialOrIdentificationNo";
            colIdentityNo.DisplayFormat = "";
            colIdentityNo.DisplayName = "IDENTITY_NO";
            colIdentityNo.DisplayOrder = 3;
            colIdentityNo.Expression = "";
            colIdentityNo.ReadOnly = true;
            colIdentityNo.Visible = true;
            colIdentityNo.Width = 150;
            colIdentityNo.WidthStyle = enColumnWidthStyle.Fixed;
            colPurchasePrice._DecimalPlaces = 2;
            colPurchasePrice._Increment = 0.05M;
            colPurchasePrice._MaximumValue = 2147483647M;
            colPurchasePrice._MinimumValue = 0M;
            colPurchasePrice.AllowFilter = true;
            colPurchasePrice.AllowSorting = true;
            colPurchasePrice.ContentAlign = HorizontalAlignment.Right;
            colPurchasePrice.ContentType = enGridColumnContentType.NumberWithDecimal;
            colPurchasePrice.DataPropertyName = "PurchasePrice";
            colPurchasePrice.DisplayFormat = "0.00";
            colPurchasePrice.DisplayName = "PURCHASE_PRICE";
            colPurchasePrice.DisplayOrder = 4;
            colPurchasePrice.Expression = "";
            colPurchasePrice.ReadOnly = true;
            colPurchasePrice.Visible = true;
            colPurchasePrice.Width = 100;
            colPurchasePrice.WidthStyle = enColumnWidthStyle.Fixed;
            colPurchaseDate._Increment = 1M;
            colPurchaseDate._MaximumValue = 2147483647M;
            colPurchaseDate._MinimumValue = 0M;
            colPurchaseDate.AllowFilter = true;
            colPurchaseDate.AllowSorting = true;
            colPurchaseDate.ContentAlign = HorizontalAlignment.Right;
            colPurchaseDate.ContentType = enGridColumnContentType.Date;
            colPurchaseDate.DataPropertyName = "PurchaseDate";
            colPurchaseDate.DisplayFormat = "dd-MMM-yy";
            colPurchaseDate.DisplayName = "PURCHASE_DATE";
            colPurchaseDate.DisplayOrder = 5;
            colPurchaseDate.Expression = "";
            colPurchaseDate.ReadOnly = true;
            colPurchaseDate.Visible = true;
            colPurchaseDate.Width = 100;
            colPurchaseDate.WidthStyle = enColumnWidthStyle.Fixed;
            colSalePrice._DecimalPlaces = 2;
            colSalePrice._Increment = 0.05M;
            colSalePrice._MaximumValue = 2147483647M;
            colSalePrice._MinimumValue = 0M;
            colSalePrice.AllowFilter = true;
            colSalePrice.AllowSorting = true;
            colSalePrice.ContentAlign = HorizontalAlignment.Right;
            colSalePrice.ContentType = enGridColumnContentType.NumberWithDecimal;
            colSalePrice.DataPropertyName = "SalePrice";
            colSalePrice.DisplayFormat = "0.00";
            colSalePrice.DisplayName = "SALE_PRICE";
            colSalePrice.DisplayOrder = 6;
            colSalePrice.Expression = "";
            colSalePrice.ReadOnly = true;
            colSalePrice.Visible = true;
            colSalePrice.Width = 100;
            colSalePrice.WidthStyle = enColumnWidthStyle.Fixed;
            colSaleDate._Increment = 1M;
            colSaleDate._MaximumValue = 2147483647M;
            colSaleDate._MinimumValue = 0M;
            colSaleDate.AllowFilter = true;
            colSaleDate.AllowSorting = true;
            colSaleDate.ContentAlign = HorizontalAlignment.Right;
            colSaleDate.ContentType = enGridColumnContentType.Date;
            colSaleDate.DataPropertyName = "SaleDate";
            colSaleDate.DisplayFormat = "dd-MMM-yy";
            colSaleDate.DisplayName = "SALE_DATE";
            colSaleDate.DisplayOrder = 7;
            colSaleDate.Expression = "";
            colSaleDate.ReadOnly = true;
            colSaleDate.Visible = true;
            colSaleDate.Width = 100;
            colSaleDate.WidthStyle = enColumnWidthStyle.Fixed;
            this.GridPropertiesAndEquipment._Columns = new CGridColumn[] {
                colSerial,
                colCode,
                colName,
                colIdentityNo,
                colPurchasePrice,
                colPurchaseDate,
                colSalePrice,
                colSaleDate};
            this.GridPropertiesAndEquipment._HeadingText = "PROPERTIES_PLANT_AND_EQUIPMENT";
            this.GridPropertiesAndEquipment._ShowDefaultImageButton = false;
            this.GridPropertiesAndEquipment._ShowDeleteButton = false;
            this.GridPropertiesAndEquipment._ShowEditButton = false;
            this.GridPropertiesAndEquipment._ShowNewButton = false;
            this.GridPropertiesAndEquipment._ShowOkButton = false;
            this.GridPropertiesAndEquipment._ShowOnlineButton = false;
            this.GridPropertiesAndEquipment._ShowViewButton = false;
            this.GridPropertiesAndEquipment.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.GridPropertiesAndEquipment.Dock = DockStyle.Fill;
            this.GridPropertiesAndEquipment.IsActiveAcontrol = false;
            this.GridPropertiesAndEquipment.Location = new System.Drawing.Point(0, 0);
            this.GridPropertiesAndEquipment.Margin = new Padding(0);
            this.GridPropertiesAndEquipment.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridPropertiesAndEquipment.Name = "GridPropertiesAndEquipment";
            this.GridPropertiesAndEquipment.Size = new System.Drawing.Size(700, 450);
            this.GridPropertiesAndEquipment.TabIndex = 0;
            this.GridPropertiesAndEquipment._OnGridViewLoad += new GridViewPagedLoad(this.GridPropertiesAndEquipment__OnGridViewLoad);
            this.GridPropertiesAndEquipment._OnGridViewPageDataNeeded += new GridViewPagedDataNeeded(this.GridPropertiesAndEquipment__OnPageDataNeeded);
            this.GridPropertiesAndEquipment._OnRowDoubleClicked += new RowDoubleClicked(this.GridPropertiesAndEquipment__OnRowDoubleClicked);
            this.GridPropertiesAndEquipment._OnGridViewFilter += new GridViewPagedFilter(this.GridPropertiesAndEquipment__OnGridViewFilter);
            // 
            // PropertiesAndEquipmentListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.GridPropertiesAndEquipment);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(0);
            this.Name = "PropertiesAndEquipmentListControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new EventHandler(this.OrgRegionsControl_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
