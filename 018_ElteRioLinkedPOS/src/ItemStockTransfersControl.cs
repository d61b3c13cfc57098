/*
 * Shows a read-only, paged and filterable grid of item stock transfers, with each page fetched
 * from CClientContext.Current.LinkedPOS. The grid's load, page-request and filter events all
 * funnel into one handler, which queries the service and converts the results to a DataTable.
 * Double-clicking a row or pressing Edit opens a modeless detail dialog built from that row. When
 * the dialog reports OK, receive or approve, the grid reloads its current page.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public class ItemStockTransfersControl : UserControl
    {
        /// <summary>
        /// Holds at most one open detail dialog; opening another disposes this one first.
        /// </summary>
        private ItemStockTransferDialog mItemStockTransferDetailsDialog = null;

        #region Constructor

        public ItemStockTransfersControl()
        {
            CLocale.SetLayout(this);

            InitializeComponent();
        }

        #endregion

        #region Methods

        private void ItemStockTransfersControl_Load(object sender, EventArgs e)
        {
            if (this.IsDesignMode())
                return;
        }

        /// <summary>
        /// The initial load is page 1 with no filters.
        /// </summary>
        void GridInventory__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            GridInventory__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        void GridInventory__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            // Paging requests go through the filter handler with null filters.
            GridInventory__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        void GridInventory__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            // stock transfer data
            List<VMItemStockTransfers> itemStockTransfers = new List<VMItemStockTransfers>();
            // A null filtersList passes null through ?. to the service, which also writes
            // totalPages; page size comes from the grid's _RecordsPerPage.
            CClientContext.Current.LinkedPOS.GetItemsStockTransfersList(ref itemStockTransfers,
                                                                    filtersList?.Transform(), neededPageNumber, GridStockTransfers._RecordsPerPage, ref totalPages);
            // load data
            dataSource =  itemStockTransfers.ToDataTable(true);
        }

        public void RefreshListControl()
        {
            // Runs through the parent form's InvokeUIMethod, and any exception from the reload is
            // swallowed so it never reaches the dialog event that triggered it.
            this.FindForm().InvokeUIMethod(() =>
            {
                try
                {
                    if (GridStockTransfers != null)
                        GridStockTransfers.RefreshCurrentPage();
                }
                catch { }
            });
        }

        private void GridStockTransfers__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // Reuses the double-click path and leaves _ShouldRefreshGrid unchanged.
            GridStockTransfers__OnRowDoubleClicked(_RowIndex, _RowData);
        }

        private void GridStockTransfers__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            if (!_RowData.IsValid())
                return;

            if (mItemStockTransferDetailsDialog != null)
            {
                mItemStockTransferDetailsDialog.Dispose();
                mItemStockTransferDetailsDialog = null;
            }

            // Copies the row's columns into a fresh view model for the dialog.
            var currentItemAdjustment = new VMItemStockTransfers().InjectFrom<VMItemStockTransfers>(_RowData);
            mItemStockTransferDetailsDialog = new ItemStockTransferDialog
            {
                ItemStockTransfer = currentItemAdjustment
            };

            mItemStockTransferDetailsDialog.OnOKDialog += () => { RefreshListControl(); };
            mItemStockTransferDetailsDialog.OnReceiveDialog += () => { RefreshListControl(); };
            mItemStockTransferDetailsDialog.OnApproveDialog += () => { RefreshListControl(); };

            // Shown modeless and owned by the parent form, so this method returns immediately.
            mItemStockTransferDetailsDialog.Show(this.FindForm());
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;

        private void InitializeComponent()
        {
            this.GridStockTransfers = new GridViewPaged();
            this.SuspendLayout();
            // 
            // GridStockTransfers
            // 
            this.GridStockTransfers._AllowMultipleRowSelection = false;
            this.GridStockTransfers._Columns = new CGridColumn[] {
            new CGridColumn {
                _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}),
                _MaximumValue = new decimal(new int[] {
                    int.MaxValue,
                    0,
                    0,
                    0}),
                _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
                AllowFilter = true,
                AllowSorting = true,
                ContentAlign = HorizontalAlignment.Left,
                ContentType = enGridColumnContentType.Text,
                DataPropertyName = "TransferReferenceNumber",
                DisplayFormat = "",
                DisplayName = "REFERENCE_NUMBER",
                DisplayOrder = 0,
                Expression = "",
                ReadOnly = true,
                Visible = true,
                Width = 150,
                WidthStyle = enColumnWidthStyle.Resizable
            },
            new CGridColumn {
                _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}),
                _MaximumValue = new decimal(new int[] {
                    int.MaxValue,
                    0,
                    0,
                    0}),
                _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
                AllowFilter = true,
                AllowSorting = true,
                ContentAlign = HorizontalAlignment.Left,
                ContentType = enGridColumnContentType.Text,
                DataPropertyName = "TransferFromOfficeCode",
                DisplayFormat = "",
                DisplayName = "TRANSFER_FROM_OFFICE_CODE",
                DisplayOrder = 1,
                Expression = "",
                ReadOnly = true,
                Visible = true,
                Width = 150,
                WidthStyle = enColumnWidthStyle.Resizable
            },
            new CGridColumn {
                _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}),
                _MaximumValue = new decimal(new int[] {
                    int.MaxValue,
                    0,
                    0,
                    0}),
                _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
                AllowFilter = true,
                AllowSorting = true,
                ContentAlign = HorizontalAlignment.Left,
                ContentType = enGridColumnContentType.Text,
                DataPropertyName = "TransferFromOfficeName",
                DisplayFormat = "",
                DisplayName = "TRANSFER_FROM_OFFICE_NAME",
                DisplayOrder = 2,
                Expression = "",
                ReadOnly = true,
                Visible = true,
                Width = 150,
                WidthStyle = enColumnWidthStyle.Resizable
            },
            new CGridColumn {
                _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}),
                _MaximumValue = new decimal(new int[] {
                    int.MaxValue,
                    0,
                    0,
                    0}),
                _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
                AllowFilter = true,
                AllowSorting = true,
                ContentAlign = HorizontalAlignment.Right,
                ContentType = enGridColumnContentType.DateTime,
                DataPropertyName = "BranchReceivedDate",
                DisplayFormat = "dd-MMM-yy",
                DisplayName = "RECEIVED_DATE",
                DisplayOrder = 3,
                Expression = "",
                ReadOnly = true,
                Visible = true,
                Width = 125,
                WidthStyle = enColumnWidthStyle.Resizable
            },
            new CGridColumn {
                _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}),
                _MaximumValue = new decimal(new int[] {
                    int.MaxValue,
                    0,
                    0,
                    0}),
                _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
                AllowFilter = true,
                AllowSorting = true,
                ContentAlign = HorizontalAlignment.Left,
                ContentType = enGridColumnContentType.Text,
                DataPropertyName = "BranchReceivedByName",
                DisplayFormat = "",
                DisplayName = "RECEIVED_BY",
                DisplayOrder = 4,
                Expression = "",
                ReadOnly = true,
                Visible = true,
                Width = 150,
                WidthStyle = enColumnWidthStyle.Resizable
            },
            new CGridColumn {
                _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}),
                _MaximumValue = new decimal(new int[] {
                    int.MaxValue,
                    0,
                    0,
                    0}),
                _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
                AllowFilter = true,
                AllowSorting = true,
                ContentAlign = HorizontalAlignment.Right,
                ContentType = enGridColumnContentType.DateTime,
                DataPropertyName = "BranchApprovedDate",
                DisplayFormat = "dd-MMM-yy",
                DisplayName = "APPROVED_DATE",
                DisplayOrder = 5,
                Expression = "",
                ReadOnly = true,
                Visible = true,
                Width = 125,
                WidthStyle = enColumnWidthStyle.Resizable
            },
            new CGridColumn {
                _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}),
                _MaximumValue = new decimal(new int[] {
                    int.MaxValue,
                    0,
                    0,
                    0}),
                _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
                AllowFilter = true,
                AllowSorting = true,
                ContentAlign = HorizontalAlignment.Left,
                ContentType = enGridColumnContentType.Text,
                DataPropertyName = "BranchApprovedByName",
                DisplayFormat = "",
                DisplayName = "APPROVED_BY",
                DisplayOrder = 6,
                Expression = "",
                ReadOnly = true,
                Visible = true,
                Width = 150,
                WidthStyle = enColumnWidthStyle.Resizable
            },
            new CGridColumn {
                _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}),
                _MaximumValue = new decimal(new int[] {
                    int.MaxValue,
                    0,
                    0,
                    0}),
                _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
                AllowFilter = true,
                AllowSorting = true,
                ContentAlign = HorizontalAlignment.Left,
                ContentType = enGridColumnContentType.Text,
                DataPropertyName = "BranchStockTransferStatusName",
                DisplayFormat = "",
                DisplayName = "STATUS",
                DisplayOrder = 7,
                Expression = "",
                ReadOnly = true,
                Visible = true,
                Width = 100,
                WidthStyle = enColumnWidthStyle.Resizable
            }};
            this.GridStockTransfers._HeadingText = "STOCK_TRANSFERS";
            this.GridStockTransfers._ShowDefaultImageButton = false;
            this.GridStockTransfers._ShowDeleteButton = false;
            this.GridStockTransfers._ShowNewButton = false;
            this.GridStockTransfers._ShowOkButton = false;
            this.GridStockTransfers._ShowOnlineButton = false;
            this.GridStockTransfers._ShowViewButton = false;
            this.GridStockTransfers.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.GridStockTransfers.Dock = DockStyle.Fill;
            this.GridStockTransfers.IsActiveAcontrol = false;
            this.GridStockTransfers.Location = new System.Drawing.Point(0, 0);
            this.GridStockTransfers.Margin = new System.Windows.Forms.Padding(0);
            this.GridStockTransfers.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridStockTransfers.Name = "GridStockTransfers";
            this.GridStockTransfers.Size = new System.Drawing.Size(700, 450);
            this.GridStockTransfers.TabIndex = 1;
            this.GridStockTransfers._OnGridViewLoad += new GridViewPagedLoad(this.GridInventory__OnGridViewLoad);
            this.GridStockTransfers._OnGridViewPageDataNeeded += new GridViewPagedDataNeeded(this.GridInventory__OnPageDataNeeded);
            this.GridStockTransfers._OnEditButtonClicked += GridStockTransfers__OnEditButtonClicked;
            this.GridStockTransfers._OnRowDoubleClicked += new RowDoubleClicked(this.GridStockTransfers__OnRowDoubleClicked);
            this.GridStockTransfers._OnGridViewFilter += new GridViewPagedFilter(this.GridInventory__OnGridViewFilter);


            // 
            // ItemStockTransfersControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.GridStockTransfers);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ItemStockTransfersControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new EventHandler(this.ItemStockTransfersControl_Load);
            this.ResumeLayout(false);
        }

        #endregion
        /// <summary>
        /// Created and wired to the handlers above in InitializeComponent.
        /// </summary>
        public GridViewPaged GridStockTransfers;

    }
}
