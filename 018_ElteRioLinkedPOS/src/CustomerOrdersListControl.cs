    /*
     * Shows a paged grid of customer orders and opens the right order dialog for the selected row.
     * The grid's load, page and filter events all end in one handler. That handler fetches a
     * single page of orders for the current user's offices and turns the list into a DataTable for
     * the grid. After a valid license check on Load, the control also listens for orders being
     * sent or received and refreshes the current page. Dispose removes those handlers. The edit
     * button and row double-click share one path: permission check, then the order is rebuilt from
     * the row and one of three dialogs is chosen from its decision and status.
     */
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Linq;
    using ElteRio.Common;
    using ElteRio.Windows;
    using ElteRio.LinkedPOS.IntegrationKit;
    using ElteRio.LinkedPOS.Exceptions;
    using ElteRio.LinkedPOS.Common;

    namespace ElteRio.LinkedPOS
    {
        /// <summary>
        /// Hosted inside a parent form and not offered in the designer toolbox.
        /// </summary>
        [ToolboxItem(false)]
        public class CustomerOrdersListControl : UserControl, IPOSDataControl
        {
            /// <summary>
            /// Order rebuilt from the last row whose edit passed the permission and row checks;
            /// each edit replaces it, and Order exposes it.
            /// </summary>
            private VMOrders m_Order;
            private IContainer components = null;
            private GridViewPaged CustomerOrdersGrid;

            public VMOrders Order
            {
                get
                {
                    return m_Order;
                }
            }

            public CustomerOrdersListControl()
            {
                CLocale.SetLayout(this);

                InitializeComponent();
            }

            private void CustomerOrdersControl_Load(object sender, EventArgs e)
            {
                // Without a valid license, auto refresh is turned off and the method returns
                // before subscribing, so order events never refresh this control.
                if (!CLicenseInfo.INSTANCE.IsValid)
                {
                    this.CustomerOrdersGrid._AutoRefresh = false;
                    Msg.Warn(CLocale.GetTextByName("WARN_FEATURE_FOR_REGISTERED_USERS", "This feature is available for registered users only. Please create license and enjoy this feature."));
                    return;
                }

                // Sent and received orders share one handler. Both subscriptions are removed in
                // Dispose.
                CEvents.OnOnlineOrderSent += CEvents_OnOnlineOrderChanged;

                CEvents.OnOnlineOrderRcvd += CEvents_OnOnlineOrderChanged;
            }

            private void CEvents_OnOnlineOrderChanged(VMOrders _Order)
            {
                // RefreshListControl runs through the containing form, so an event that arrives
                // before the window handle exists is ignored rather than refreshed.
                if (this.IsHandleCreated)
                {
                    this.RefreshListControl();
                }
            }

            private void CustomerOrdersControl_ParentChanged(object sender, EventArgs e)
            {
                // The grid counts as active only while the license is valid and the control sits
                // inside a parent; removing it from its parent deactivates the grid.
                if (!CLicenseInfo.INSTANCE.IsValid)
                {
                    CustomerOrdersGrid.IsActiveAcontrol = false;
                    return;
                }

                CustomerOrdersGrid.IsActiveAcontrol = (this.Parent != null);
            }

            /// <summary>
            /// The first load always asks for page 1 with no filters.
            /// </summary>
            private void CustomerOrdersGrid__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
            {
                CustomerOrdersGrid__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
            }

            private void CustomerOrdersGrid__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
            {
                CustomerOrdersGrid__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
            }

            /// <summary>
            /// Shared by load, paging and filtering. Null filters stay null, and the page size
            /// comes from the grid. totalPages is updated by reference. When the license is
            /// invalid, a warning is shown and dataSource and totalPages are left as they came in.
            /// </summary>
            private void CustomerOrdersGrid__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
            {
                if (ValidateLicense())
                {
                    List<VMOrders> tempList = new List<VMOrders>();

                    CClientContext.Current.LinkedPOS.GetCustomerOrdersPage(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref tempList, filtersList != null ? filtersList.Transform() : null, neededPageNumber, CustomerOrdersGrid._RecordsPerPage, ref totalPages);
                    dataSource = CTypeHelper.ToDataTable<VMOrders>(tempList, true);
                }
            }

            private void CustomerOrdersGrid__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
            {
                // The permission check comes first, so a user without rights sees an error and no
                // dialog opens.
                if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, 31) != enReturnCode.SUCCESS)
                {
                    Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_INSUFFICIENT_PRIVLEDGE.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_INSUFFICIENT_PRIVLEDGE]));
                    return;
                }

                // An invalid row, or an order with a blank global id, returns with
                // _ShouldRefreshGrid left as the grid passed it.
                if (CTypeHelper.IsValid(_RowData))
                {
                    m_Order = new VMOrders().InjectFrom(_RowData);
                    if (string.IsNullOrWhiteSpace(m_Order.OrderGlobalUniqueId))
                    {
                        return;
                    }

                    // Cleared here so that a cancelled or read-only dialog does not reload the
                    // grid; only an OK result sets it back to true.
                    _ShouldRefreshGrid = false;

                    // Processing with status 5 opens the processing dialog, and SUBMITTED with
                    // status 5 opens the confirm dialog. Any other pair, such as a SUBMITTED order
                    // whose status is not 5, falls through to the completed dialog.
                    if (m_Order.OrderDecisionId == (int)ElteRio.Common.enOrderDecision.Processing && m_Order.OrderStatusId == 5)
                    {
                        using (ProcessingCustomerOrderDialog dialog = new ProcessingCustomerOrderDialog())
                        {
                            dialog.OrderGlobalUniqueId = m_Order.OrderGlobalUniqueId;
                            if (dialog.ShowDialog(this.FindForm()) == DialogResult.OK)
                            {
                                // The row is updated in place from the dialog's order, so the grid
                                // shows the new values.
                                _RowData.InjectFrom(dialog.Order);
                                _ShouldRefreshGrid = true;
                            }
                        }
                    }
                    else if (m_Order.OrderDecisionId == (int)ElteRio.Common.enOrderDecision.SUBMITTED && m_Order.OrderStatusId == 5)
                    {
                        using (ConfirmCustomerOrderDialog dialog = new ConfirmCustomerOrderDialog())
                        {
                            dialog.OrderGlobalUniqueId = m_Order.OrderGlobalUniqueId;
                            if (dialog.ShowDialog(this.FindForm()) == DialogResult.OK)
                            {
                                _RowData.InjectFrom(dialog.Order);
                                _ShouldRefreshGrid = true;
                            }
                        }
                    }
                    else
                    {
                        // The completed dialog's result is ignored; nothing is written back and
                        // the grid is not refreshed.
                        using (CompletedCustomerOrderDialog dialog = new CompletedCustomerOrderDialog())
                        {
                            dialog.OrderGlobalUniqueId = m_Order.OrderGlobalUniqueId;
                            dialog.ShowDialog(this.FindForm());
                        }
                    }
                }
            }

            private void CustomerOrdersGrid__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
            {
                if (!CTypeHelper.IsValid(_RowData))
                {
                    return;
                }

                // Routes through the grid's edit button, so the permission and status rules of the
                // edit handler apply here too.
                this.CustomerOrdersGrid.PerformEditButtonClick();
            }

            private bool ValidateLicense()
            {
                // The warning is shown on every call, so each page or filter request without a
                // license shows it again.
                if (!CLicenseInfo.INSTANCE.IsValid)
                {
                    Msg.Warn(CLocale.GetTextByName("WARN_FEATURE_FOR_REGISTERED_USERS", "This feature is available for registered users only. Please create license and enjoy this feature."));
                    return false;
                }

                return true;
            }

            public void RefreshListControl()
            {
                // The refresh is run through the containing form; any exception from the grid is
                // swallowed.
                CUtility.InvokeUIMethod(this.FindForm(), () =>
                {
                    try
                    {
                        CustomerOrdersGrid.RefreshCurrentPage();
                    }
                    catch
                    {
                    }
                });
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    // Handlers are removed before the base dispose, so order events no longer
                    // reach the disposed control.
                    CEvents.OnOnlineOrderSent -= CEvents_OnOnlineOrderChanged;
                    CEvents.OnOnlineOrderRcvd -= CEvents_OnOnlineOrderChanged;
                }
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            /// <summary>
            /// Builds seven read-only, sortable and filterable columns bound to VMOrders property
            /// names. Only the edit action stays visible among the buttons. The grid starts
            /// inactive until ParentChanged turns it on.
            /// </summary>
            private void InitializeComponent()
            {
                CGridColumn cGridColumn1 = new CGridColumn();
                CGridColumn cGridColumn2 = new CGridColumn();
                CGridColumn cGridColumn3 = new CGridColumn();
                CGridColumn cGridColumn4 = new CGridColumn();
                CGridColumn cGridColumn5 = new CGridColumn();
                CGridColumn cGridColumn6 = new CGridColumn();
                CGridColumn cGridColumn7 = new CGridColumn();
                this.CustomerOrdersGrid = new GridViewPaged();
                this.SuspendLayout();
                this.CustomerOrdersGrid._AllowMultipleRowSelection = false;
                this.CustomerOrdersGrid._AutoRefresh = true;
                cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
                cGridColumn1._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
                cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
                cGridColumn1.AllowFilter = true;
                cGridColumn1.AllowSorting = true;
                cGridColumn1.ContentAlign = HorizontalAlignment.Left;
                cGridColumn1.ContentType = enGridColumnContentType.Text;
                cGridColumn1.DataPropertyName = "DeliveryOrderNumber";
                cGridColumn1.DisplayFormat = "";
                cGridColumn1.DisplayName = "DELIVERY_ORDER#";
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
                cGridColumn2.DataPropertyName = "OrderNumber";
                cGridColumn2.DisplayFormat = "";
                cGridColumn2.DisplayName = "CUSTOMER_ORDER#";
                cGridColumn2.DisplayOrder = 1;
                cGridColumn2.Expression = "";
                cGridColumn2.ReadOnly = true;
                cGridColumn2.Visible = true;
                cGridColumn2.Width = 125;
                cGridColumn2.WidthStyle = enColumnWidthStyle.Fixed;
                cGridColumn3._Increment = new decimal(new int[] { 1, 0, 0, 0 });
                cGridColumn3._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
                cGridColumn3._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
                cGridColumn3.AllowFilter = true;
                cGridColumn3.AllowSorting = true;
                cGridColumn3.ContentAlign = HorizontalAlignment.Left;
                cGridColumn3.ContentType = enGridColumnContentType.Text;
                cGridColumn3.DataPropertyName = "ReferenceNumber";
                cGridColumn3.DisplayFormat = "";
                cGridColumn3.DisplayName = "CUSTOMER_REFERENCE#";
                cGridColumn3.DisplayOrder = 2;
                cGridColumn3.Expression = "";
                cGridColumn3.ReadOnly = true;
                cGridColumn3.Visible = true;
                cGridColumn3.Width = 125;
                cGridColumn3.WidthStyle = enColumnWidthStyle.Fixed;
                cGridColumn4._Increment = new decimal(new int[] { 1, 0, 0, 0 });
                cGridColumn4._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
                cGridColumn4._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
                cGridColumn4.AllowFilter = true;
                cGridColumn4.AllowSorting = true;
                cGridColumn4.ContentAlign = HorizontalAlignment.Left;
                cGridColumn4.ContentType = enGridColumnContentType.Text;
                cGridColumn4.DataPropertyName = "OrderByBusinessName";
                cGridColumn4.DisplayFormat = "";
                cGridColumn4.DisplayName = "CUSTOMER_NAME";
                cGridColumn4.DisplayOrder = 3;
                cGridColumn4.Expression = "";
                cGridColumn4.ReadOnly = true;
                cGridColumn4.Visible = true;
                cGridColumn4.Width = 200;
                cGridColumn4.WidthStyle = enColumnWidthStyle.Fixed;
                cGridColumn5._Increment = new decimal(new int[] { 1, 0, 0, 0 });
                cGridColumn5._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
                cGridColumn5._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
                cGridColumn5.AllowFilter = true;
                cGridColumn5.AllowSorting = true;
                cGridColumn5.ContentAlign = HorizontalAlignment.Right;
                cGridColumn5.ContentType = enGridColumnContentType.DateTime;
                cGridColumn5.DataPropertyName = "OrderCreatedOnDateTime";
                cGridColumn5.DisplayFormat = "";
                cGridColumn5.DisplayName = "CREATED_DATE";
                cGridColumn5.DisplayOrder = 4;
                cGridColumn5.Expression = "";
                cGridColumn5.ReadOnly = true;
                cGridColumn5.Visible = true;
                cGridColumn5.Width = 125;
                cGridColumn5.WidthStyle = enColumnWidthStyle.Fixed;
                cGridColumn6._Increment = new decimal(new int[] { 1, 0, 0, 0 });
                cGridColumn6._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
                cGridColumn6._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
                cGridColumn6.AllowFilter = true;
                cGridColumn6.AllowSorting = true;
                cGridColumn6.ContentAlign = HorizontalAlignment.Left;
                cGridColumn6.ContentType = enGridColumnContentType.Text;
                cGridColumn6.DataPropertyName = "OrderDecisionName";
                cGridColumn6.DisplayFormat = "";
                cGridColumn6.DisplayName = "DECISION";
                cGridColumn6.DisplayOrder = 5;
                cGridColumn6.Expression = "";
                cGridColumn6.ReadOnly = true;
                cGridColumn6.Visible = true;
                cGridColumn6.Width = 135;
                cGridColumn6.WidthStyle = enColumnWidthStyle.Fixed;
                cGridColumn7._Increment = new decimal(new int[] { 1, 0, 0, 0 });
                cGridColumn7._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
                cGridColumn7._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
                cGridColumn7.AllowFilter = true;
                cGridColumn7.AllowSorting = true;
                cGridColumn7.ContentAlign = HorizontalAlignment.Left;
                cGridColumn7.ContentType = enGridColumnContentType.Text;
                cGridColumn7.DataPropertyName = "OrderStatusName";
                cGridColumn7.DisplayFormat = "";
                cGridColumn7.DisplayName = "STATUS";
                cGridColumn7.DisplayOrder = 6;
                cGridColumn7.Expression = "";
                cGridColumn7.ReadOnly = true;
                cGridColumn7.Visible = true;
                cGridColumn7.Width = 100;
                cGridColumn7.WidthStyle = enColumnWidthStyle.Fixed;
                this.CustomerOrdersGrid._Columns = new CGridColumn[] {
                    cGridColumn1,
                    cGridColumn2,
                    cGridColumn3,
                    cGridColumn4,
                    cGridColumn5,
                    cGridColumn6,
                    cGridColumn7};
                this.CustomerOrdersGrid._HeadingText = "CUSTOMER_ORDERS";
                this.CustomerOrdersGrid._ShowDefaultImageButton = false;
                this.CustomerOrdersGrid._ShowDeleteButton = false;
                this.CustomerOrdersGrid._ShowNewButton = false;
                this.CustomerOrdersGrid._ShowOkButton = false;
                this.CustomerOrdersGrid._ShowOnlineButton = false;
                this.CustomerOrdersGrid._ShowViewButton = false;
                this.CustomerOrdersGrid.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                this.CustomerOrdersGrid.Dock = DockStyle.Fill;
                this.CustomerOrdersGrid.IsActiveAcontrol = false;
                this.CustomerOrdersGrid.Location = new Point(0, 0);
                this.CustomerOrdersGrid.Margin = new Padding(0);
                this.CustomerOrdersGrid.MinimumSize = new Size(117, 115);
                this.CustomerOrdersGrid.Name = "CustomerOrdersGrid";
                this.CustomerOrdersGrid.Size = new Size(700, 450);
                this.CustomerOrdersGrid.TabIndex = 0;
                this.CustomerOrdersGrid._OnGridViewLoad += new GridViewPagedLoad(this.CustomerOrdersGrid__OnGridViewLoad);
                this.CustomerOrdersGrid._OnGridViewPageDataNeeded += new GridViewPagedDataNeeded(this.CustomerOrdersGrid__OnPageDataNeeded);
                this.CustomerOrdersGrid._OnEditButtonClicked += new EditButtonClicked(this.CustomerOrdersGrid__OnEditButtonClicked);
                this.CustomerOrdersGrid._OnRowDoubleClicked += new RowDoubleClicked(this.CustomerOrdersGrid__OnRowDoubleClicked);
                this.CustomerOrdersGrid._OnGridViewFilter += new GridViewPagedFilter(this.CustomerOrdersGrid__OnGridViewFilter);
                this.AutoScaleDimensions = new SizeF(7F, 15F);
                this.AutoScaleMode = AutoScaleMode.Font;
                this.Controls.Add(this.CustomerOrdersGrid);
                this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                this.Margin = new Padding(0);
                this.Name = "CustomerOrdersListControl";
                this.Size = new Size(700, 450);
                this.Load += new EventHandler(this.CustomerOrdersControl_Load);
                this.ParentChanged += new EventHandler(this.CustomerOrdersControl_ParentChanged);
                this.ResumeLayout(false);
            }
        }
    }
