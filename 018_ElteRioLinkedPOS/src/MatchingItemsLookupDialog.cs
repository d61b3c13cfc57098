    /*
     * Modal picker that lists active items for the current user's offices in a paged grid. Load,
     * page and filter requests all go through one fetch handler, which also passes the grid's
     * image flag. Choosing a row with the OK button or a double-click rebuilds a VMItem into _Item
     * and sets DialogResult to OK, which closes the dialog. The caller reads _Item once ShowDialog
     * returns OK.
     */
    using ElteRio.Barcoder;
    using ElteRio.Common;
    using ElteRio.Devices;
    using ElteRio.LinkedPOS.Common;
    using ElteRio.LinkedPOS.IntegrationKit;
    using ElteRio.Windows;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    namespace ElteRio.LinkedPOS
    {
        public class MatchingItemsLookupDialog : ThemedForm
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string m_OrderItemGlobalUniqueId = "";
            public string _OrderItemGlobalUniqueId
            {
                set
                {
                    this.m_OrderItemGlobalUniqueId = value;
                }
            }

            /// <summary>
            /// Stays at whatever the caller set, or null, until a row is chosen.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] private VMItem m_Item;
            public VMItem _Item
            {
                get
                {
                    return this.m_Item;
                }
                set
                {
                    this.m_Item = value;
                }
            }

            private IContainer components = null;
            private GridViewPaged DGVItems;

            public MatchingItemsLookupDialog()
            {
                CLocale.SetLayout(this);
                InitializeComponent();
            }

            private void ItemLookupDialog_Load(object sender, EventArgs e)
            {
                // Localizing the title is skipped in the designer.
                if (base.DesignMode)
                {
                    return;
                }

                // The title is passed through the locale helper at load time, after
                // InitializeComponent has set it.
                this.Text = CLocale.SetControlText(this.Text);
            }

            private void DGVItems__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
            {
                this.DGVItems__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
            }

            private void DGVItems__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
            {
                this.DGVItems__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
            }

            /// <summary>
            /// Unlike the orders list, there is no license check here. Null filters stay null, and
            /// the page size comes from the grid.
            /// </summary>
            private void DGVItems__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
            {
                List<VMItem> tempList = new List<VMItem>();

                CClientContext.Current.LinkedPOS.GetActiveItemsList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref tempList, filtersList != null ? filtersList.Transform() : null, neededPageNumber, DGVItems._RecordsPerPage, includeImages, ref totalPages);
                dataSource = CTypeHelper.ToDataTable<VMItem>(tempList, true);
            }

            private void DGVItems__OnOkButtonClicked(int _RowIndex, DataRow _RowData)
            {
                // An invalid row leaves the dialog open and _Item unchanged.
                if (CTypeHelper.IsValid(_RowData))
                {
                    this.m_Item = new VMItem().InjectFrom(_RowData);
                    this.DialogResult = DialogResult.OK;
                }
            }

            private void DGVItems__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
            {
                // A double-click behaves exactly like the OK button.
                DGVItems__OnOkButtonClicked(_RowIndex, _RowData);
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            /// <summary>
            /// Three read-only columns show code, name and price; price uses two decimal places.
            /// Edit, delete, new, view, online and default-image buttons are hidden, so selection
            /// happens through OK or a double-click.
            /// </summary>
            private void InitializeComponent()
            {
                CGridColumn cGridColumn1 = new CGridColumn();
                CGridColumn cGridColumn2 = new CGridColumn();
                CGridColumn cGridColumn3 = new CGridColumn();
                ComponentResourceManager resources = new ComponentResourceManager(typeof(MatchingItemsLookupDialog));
                this.DGVItems = new GridViewPaged();
                this.SuspendLayout();
                cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
                cGridColumn1._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
                cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
                cGridColumn1.AllowFilter = true;
                cGridColumn1.AllowSorting = true;
                cGridColumn1.ContentAlign = HorizontalAlignment.Left;
                cGridColumn1.ContentType = enGridColumnContentType.Text;
                cGridColumn1.DataPropertyName = "ItemCode";
                cGridColumn1.DisplayFormat = "";
                cGridColumn1.DisplayName = "CODE";
                cGridColumn1.DisplayOrder = 0;
                cGridColumn1.Expression = "";
                cGridColumn1.ReadOnly = true;
                cGridColumn1.Visible = true;
                cGridColumn1.Width = 150;
                cGridColumn1.WidthStyle = enColumnWidthStyle.Fixed;
                cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
                cGridColumn2._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
                cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
                cGridColumn2.AllowFilter = true;
                cGridColumn2.AllowSorting = true;
                cGridColumn2.ContentAlign = HorizontalAlignment.Left;
                cGridColumn2.ContentType = enGridColumnContentType.Text;
                cGridColumn2.DataPropertyName = "ItemName";
                cGridColumn2.DisplayFormat = "";
                cGridColumn2.DisplayName = "ITEM_NAME";
                cGridColumn2.DisplayOrder = 1;
                cGridColumn2.Expression = "";
                cGridColumn2.ReadOnly = true;
                cGridColumn2.Visible = true;
                cGridColumn2.Width = 350;
                cGridColumn2.WidthStyle = enColumnWidthStyle.Fixed;
                cGridColumn3._DecimalPlaces = 2;
                cGridColumn3._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
                cGridColumn3._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
                cGridColumn3._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
                cGridColumn3.AllowFilter = true;
                cGridColumn3.AllowSorting = true;
                cGridColumn3.ContentAlign = HorizontalAlignment.Right;
                cGridColumn3.ContentType = enGridColumnContentType.NumberWithDecimal;
                cGridColumn3.DataPropertyName = "SellingPricePerUnit";
                cGridColumn3.DisplayFormat = "0.00";
                cGridColumn3.DisplayName = "PRICE";
                cGridColumn3.DisplayOrder = 2;
                cGridColumn3.Expression = "";
                cGridColumn3.ReadOnly = true;
                cGridColumn3.Visible = true;
                cGridColumn3.Width = 150;
                cGridColumn3.WidthStyle = enColumnWidthStyle.Fixed;
                this.DGVItems._Columns = new CGridColumn[] {
                    cGridColumn1,
                    cGridColumn2,
                    cGridColumn3};
                this.DGVItems._HeadingText = "ITEMS";
                this.DGVItems._ShowDefaultImageButton = false;
                this.DGVItems._ShowDeleteButton = false;
                this.DGVItems._ShowEditButton = false;
                this.DGVItems._ShowNewButton = false;
                this.DGVItems._ShowOnlineButton = false;
                this.DGVItems._ShowViewButton = false;
                this.DGVItems.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                this.DGVItems.Dock = DockStyle.Fill;
                this.DGVItems.IsActiveAcontrol = false;
                this.DGVItems.Location = new Point(1, 24);
                this.DGVItems.Margin = new Padding(0);
                this.DGVItems.MinimumSize = new Size(116, 115);
                this.DGVItems.Name = "DGVItems";
                this.DGVItems.Size = new Size(698, 475);
                this.DGVItems.TabIndex = 0;
                this.DGVItems._OnGridViewLoad += new GridViewPagedLoad(this.DGVItems__OnGridViewLoad);
                this.DGVItems._OnGridViewPageDataNeeded += new GridViewPagedDataNeeded(this.DGVItems__OnPageDataNeeded);
                this.DGVItems._OnOkButtonClicked += new OkButtonClicked(this.DGVItems__OnOkButtonClicked);
                this.DGVItems._OnRowDoubleClicked += new RowDoubleClicked(this.DGVItems__OnRowDoubleClicked);
                this.DGVItems._OnGridViewFilter += new GridViewPagedFilter(this.DGVItems__OnGridViewFilter);
                this.AutoScaleDimensions = new SizeF(7F, 15F);
                this.AutoScaleMode = AutoScaleMode.Font;
                this.ClientSize = new Size(700, 500);
                this.Controls.Add(this.DGVItems);
                this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                this.Icon = Properties.Resources.system_icon_16x16;
                this.Margin = new Padding(4);
                this.Name = "MatchingCustomerItemsLookupDialog";
                this.StartPosition = FormStartPosition.CenterScreen;
                this.Text = "ITEMS";
                this.Load += new EventHandler(this.ItemLookupDialog_Load);
                this.ResumeLayout(false);
            }
        }
    }
