/*
 * Shows a paged, read-only grid of stock returns from branches and opens a details dialog for a
 * chosen row. The grid's load, page-request and filter events all go through one filter handler.
 * That handler fetches a page from the client context's LinkedPOS service and turns the list into
 * a DataTable. Opening a row replaces any open details dialog, and a receive or OK in that dialog
 * reloads the grid's current page.
 */
namespace ElteRio.LinkedPOS
{
    using ElteRio.Common;
    using ElteRio.LinkedPOS.IntegrationKit;
    using ElteRio.Windows;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    public class ItemStockReturnsControlEx : UserControl
    {
        /// <summary>
        /// Holds at most one details dialog; opening another row disposes the previous one first.
        /// </summary>
        private ItemStockReturnDialogEx mItemStockReturnDetailsDialogEx;
        private IContainer components;
       
        public GridViewPaged GridStockReturns;

        //Construction
        #region  Construction
        public ItemStockReturnsControlEx()
        {
            CLocale.SetLayout(this);
            this.InitializeComponent();
        }

        private void ItemStockReturnsControl_Load(object sender, EventArgs e)
        {
            this.IsDesignMode();
        }
        #endregion

        //Private Method
        #region Private Method

        private void GridStockReturns__OnGridViewLoad(bool includeImages,ref int totalPages,ref DataTable dataSource)
        {
            // The first load asks for page 1 with no filters; totalPages and dataSource are filled
            // through the refs.
            this.GridStockReturns__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        private void GridStockReturns__OnPageDataNeeded(bool includeImages,int neededPageNumber,ref int totalPages,ref DataTable dataSource)
        {
            // Page requests use the same fetch path with a null filter list, so each page is
            // fetched with no filter conditions.
            this.GridStockReturns__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        private void GridStockReturns__OnGridViewFilter(List<CFilter> filtersList, bool includeImages,int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {

            List<VMItemStockReturns> listItemStockReturn = new List<VMItemStockReturns>();
            // A null filter list is passed on as null, not transformed. Page size comes from the
            // grid's _RecordsPerPage, and the service fills both the list and totalPages.
            CClientContext.Current.LinkedPOS.GetStockReturnsFromBranchesList(ref listItemStockReturn, (filtersList != null ? filtersList.Transform() : null),neededPageNumber,this.GridStockReturns._RecordsPerPage, ref totalPages);
            dataSource= listItemStockReturn.ToDataTable(true);
        }
        
        private void GridStockReturns__OnViewButtonClicked(int _RowIndex, DataRow _RowData)
        {
            GridStockReturns__OnRowDoubleClicked(_RowIndex, _RowData);
        }

        private void GridStockReturns__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // A row that fails IsValid opens no dialog.
            if (!_RowData.IsValid())
            {
                return;
            }

            if (this.mItemStockReturnDetailsDialogEx != null)
            {
                this.mItemStockReturnDetailsDialogEx.Dispose();
                this.mItemStockReturnDetailsDialogEx = null;
            }
 
            // Copies the row's values into a new view model that is handed to the dialog.
            VMItemStockReturns itemStockReturn = (new VMItemStockReturns()).InjectFrom<VMItemStockReturns>(_RowData);

            this.mItemStockReturnDetailsDialogEx = new ItemStockReturnDialogEx()
            {
              ItemStockReturn = itemStockReturn
            };
            
                // Both receive and OK reload the current page, so the grid shows the return's
                // latest values.
                this.mItemStockReturnDetailsDialogEx.OnReceiveDialog += delegate
            {
                this.GridStockReturns.RefreshCurrentPage();
            };

            this.mItemStockReturnDetailsDialogEx.OnOKDialog += delegate
            {
                this.GridStockReturns.RefreshCurrentPage();
            };

            // Shown modeless with the hosting form as owner, so this handler returns at once.
            this.mItemStockReturnDetailsDialogEx.Show(this.FindForm());

        }
        #endregion

        
        //Public methods
        #region Public methods
        public void RefreshListControl()
        {
            // Runs the refresh through the form's UI thread; any exception from it is caught and
            // ignored.
            CUtility.InvokeUIMethod(this.FindForm(), delegate
            {
                try
                {
                    if (GridStockReturns!=null)
                    GridStockReturns.RefreshCurrentPage();
                }
                catch
                { 
                }
            });
        }

        #endregion

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from the
            // finalizer.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.GridStockReturns = new ElteRio.Windows.GridViewPaged();
            this.SuspendLayout();
            // 
            // GridStockReturns
            // 
            this.GridStockReturns._AllowMultipleRowSelection = false;
            this.GridStockReturns._Columns = new ElteRio.Windows.CGridColumn[] {
        new ElteRio.Windows.CGridColumn { _Increment = 1m, _MaximumValue = 2147483647m, _MinimumValue = 0m, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ReturnReferenceNumber", DisplayFormat = "", DisplayName = "REFERENCE_NUMBER", DisplayOrder = 0, Expression = "", ReadOnly = true, Visible = true, Width = 150, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1m, _MaximumValue = 2147483647m, _MinimumValue = 0m, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ReturnFromOfficeCode", DisplayFormat = "", DisplayName = "RETURN_FROM_OFFICE_CODE", DisplayOrder = 1, Expression = "", ReadOnly = true, Visible = true, Width = 150, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1m, _MaximumValue = 2147483647m, _MinimumValue = 0m, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ReturnFromOfficeName", DisplayFormat = "", DisplayName = "RETURN_FROM_OFFICE_NAME", DisplayOrder = 2, Expression = "", ReadOnly = true, Visible = true, Width = 150, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1m, _MaximumValue = 2147483647m, _MinimumValue = 0m, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Date, DataPropertyName = "HeadOfficeReceivedDate", DisplayFormat = "dd-MMM-yy", DisplayName = "RECEIVED_DATE", DisplayOrder = 3, Expression = "", ReadOnly = true, Visible = true, Width = 125, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1m, _MaximumValue = 2147483647m, _MinimumValue = 0m, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "HeadOfficeReceivedByName", DisplayFormat = "", DisplayName = "RECEIVED_BY", DisplayOrder = 4, Expression = "", ReadOnly = true, Visible = true, Width = 150, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1m, _MaximumValue = 2147483647m, _MinimumValue = 0m, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Date, DataPropertyName = "HeadOfficeApprovedDate", DisplayFormat = "dd-MMM-yy", DisplayName = "APPROVED_DATE", DisplayOrder = 5, Expression = "", ReadOnly = true, Visible = true, Width = 125, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1m, _MaximumValue = 2147483647m, _MinimumValue = 0m, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "HeadOfficeApprovedByName", DisplayFormat = "", DisplayName = "APPROVED_BY", DisplayOrder = 6, Expression = "", ReadOnly = true, Visible = true, Width = 150, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed },
        new ElteRio.Windows.CGridColumn { _Increment = 1m, _MaximumValue = 2147483647m, _MinimumValue = 0m, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "HeadOfficeStockRetrnStatusName", DisplayFormat = "", DisplayName = "STATUS", DisplayOrder = 7, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed }};
            this.GridStockReturns._HeadingText = "STOCK_RETURNS";
            this.GridStockReturns._ShowDefaultImageButton = false;
            this.GridStockReturns._ShowDeleteButton = false;
            this.GridStockReturns._ShowEditButton = false;
            this.GridStockReturns._ShowNewButton = false;
            this.GridStockReturns._ShowOkButton = false;
            this.GridStockReturns._ShowOnlineButton = false;
            this.GridStockReturns.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridStockReturns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridStockReturns.IsActiveAcontrol = false;
            this.GridStockReturns.Location = new System.Drawing.Point(0, 0);
            this.GridStockReturns.Margin = new System.Windows.Forms.Padding(0);
            this.GridStockReturns.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridStockReturns.Name = "GridStockReturns";
            this.GridStockReturns.Size = new System.Drawing.Size(700, 450);
            this.GridStockReturns.TabIndex = 1;
            this.GridStockReturns._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.GridStockReturns__OnGridViewLoad);
            this.GridStockReturns._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.GridStockReturns__OnPageDataNeeded);
            this.GridStockReturns._OnViewButtonClicked += new ElteRio.Windows.ViewButtonClicked(this.GridStockReturns__OnViewButtonClicked);
            this.GridStockReturns._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridStockReturns__OnRowDoubleClicked);
            this.GridStockReturns._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.GridStockReturns__OnGridViewFilter);
            // 
            // ItemStockReturnsControlEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridStockReturns);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ItemStockReturnsControlEx";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.ItemStockReturnsControl_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
