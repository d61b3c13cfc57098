namespace ElteRio.LinkedPOS
{
    partial class StartEndOfDayHistoryListControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        private void InitializeComponent( )
        {
            this.components = new System.ComponentModel.Container();
            ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn3 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn4 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn5 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn6 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn7 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn8 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn9 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn10 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn11 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn12 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn13 = new ElteRio.Windows.CGridColumn();
            this.GridStartEndOfDayHistory = new ElteRio.Windows.GridViewPaged();
            this.splitterMain = new System.Windows.Forms.SplitContainer();
            this.tblTreeView = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.tvUsers = new System.Windows.Forms.TreeView();
            this.lblItemProperties = new ElteRio.Windows.Heading1();
            this.tsItemProperties = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.splitterMain)).BeginInit();
            this.splitterMain.Panel1.SuspendLayout();
            this.splitterMain.Panel2.SuspendLayout();
            this.splitterMain.SuspendLayout();
            this.tblTreeView.SuspendLayout();
            this.SuspendLayout();
            // 
            // GridStartEndOfDayHistory
            // 
            this.GridStartEndOfDayHistory._ActiveRow = null;
            this.GridStartEndOfDayHistory._AllowMultipleRowSelection = false;
            cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn1._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
            cGridColumn1.DataPropertyName = "StartedOn";
            cGridColumn1.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            cGridColumn1.DisplayName = "STARTED_DATE";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 165;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn2._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            cGridColumn2.DataPropertyName = "SalesDeskIdFK";
            cGridColumn2.DisplayFormat = "0";
            cGridColumn2.DisplayName = "SALES_DESK_NO";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 100;
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn3._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn3._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn3._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn3.DataPropertyName = "SalesDeskName";
            cGridColumn3.DisplayFormat = "";
            cGridColumn3.DisplayName = "SALES_DESK_NAME";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 150;
            cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn4._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn4._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn4._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn4.AllowFilter = true;
            cGridColumn4.AllowSorting = true;
            cGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn4.DataPropertyName = "StartedByUserName";
            cGridColumn4.DisplayFormat = "";
            cGridColumn4.DisplayName = "USER_NAME";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 150;
            cGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn5._DecimalPlaces = 2;
            cGridColumn5._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn5._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn5._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn5.AllowFilter = true;
            cGridColumn5.AllowSorting = true;
            cGridColumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn5.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn5.DataPropertyName = "StartingCash";
            cGridColumn5.DisplayFormat = "0.00";
            cGridColumn5.DisplayName = "START_OF_DAY_CASH";
            cGridColumn5.DisplayOrder = 4;
            cGridColumn5.Expression = "";
            cGridColumn5.ReadOnly = true;
            cGridColumn5.Visible = true;
            cGridColumn5.Width = 125;
            cGridColumn5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn6._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn6._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn6._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn6.AllowFilter = true;
            cGridColumn6.AllowSorting = true;
            cGridColumn6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn6.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
            cGridColumn6.DataPropertyName = "EndedOn";
            cGridColumn6.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            cGridColumn6.DisplayName = "ENDED_DATE";
            cGridColumn6.DisplayOrder = 5;
            cGridColumn6.Expression = "";
            cGridColumn6.ReadOnly = true;
            cGridColumn6.Visible = true;
            cGridColumn6.Width = 166;
            cGridColumn6.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn7._DecimalPlaces = 2;
            cGridColumn7._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn7._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn7._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn7.AllowFilter = true;
            cGridColumn7.AllowSorting = true;
            cGridColumn7.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn7.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn7.DataPropertyName = "EndingCash";
            cGridColumn7.DisplayFormat = "0.00";
            cGridColumn7.DisplayName = "EOD_CASH";
            cGridColumn7.DisplayOrder = 6;
            cGridColumn7.Expression = "";
            cGridColumn7.ReadOnly = true;
            cGridColumn7.Visible = true;
            cGridColumn7.Width = 125;
            cGridColumn7.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn8._DecimalPlaces = 2;
            cGridColumn8._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn8._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn8._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn8.AllowFilter = true;
            cGridColumn8.AllowSorting = true;
            cGridColumn8.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn8.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn8.DataPropertyName = "EndingDebitCard";
            cGridColumn8.DisplayFormat = "0.00";
            cGridColumn8.DisplayName = "EOD_DEBIT_CARD";
            cGridColumn8.DisplayOrder = 7;
            cGridColumn8.Expression = "";
            cGridColumn8.ReadOnly = true;
            cGridColumn8.Visible = true;
            cGridColumn8.Width = 125;
            cGridColumn8.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn9._DecimalPlaces = 2;
            cGridColumn9._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn9._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn9._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn9.AllowFilter = true;
            cGridColumn9.AllowSorting = true;
            cGridColumn9.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn9.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn9.DataPropertyName = "EndingCreditCard";
            cGridColumn9.DisplayFormat = "0.00";
            cGridColumn9.DisplayName = "EOD_CREDIT_CARD";
            cGridColumn9.DisplayOrder = 8;
            cGridColumn9.Expression = "";
            cGridColumn9.ReadOnly = true;
            cGridColumn9.Visible = true;
            cGridColumn9.Width = 125;
            cGridColumn9.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn10._DecimalPlaces = 2;
            cGridColumn10._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn10._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn10._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn10.AllowFilter = true;
            cGridColumn10.AllowSorting = true;
            cGridColumn10.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn10.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn10.DataPropertyName = "EndingMobileMoney";
            cGridColumn10.DisplayFormat = "0.00";
            cGridColumn10.DisplayName = "EOD_MOBILE_MONEY";
            cGridColumn10.DisplayOrder = 9;
            cGridColumn10.Expression = "";
            cGridColumn10.ReadOnly = true;
            cGridColumn10.Visible = true;
            cGridColumn10.Width = 125;
            cGridColumn10.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn11._DecimalPlaces = 2;
            cGridColumn11._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn11._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn11._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn11.AllowFilter = true;
            cGridColumn11.AllowSorting = true;
            cGridColumn11.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn11.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn11.DataPropertyName = "CashDifference";
            cGridColumn11.DisplayFormat = "0.00";
            cGridColumn11.DisplayName = "CASH_DIFFERENCE";
            cGridColumn11.DisplayOrder = 10;
            cGridColumn11.Expression = "";
            cGridColumn11.ReadOnly = true;
            cGridColumn11.Visible = true;
            cGridColumn11.Width = 125;
            cGridColumn11.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn12._DecimalPlaces = 2;
            cGridColumn12._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn12._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn12._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn12.AllowFilter = true;
            cGridColumn12.AllowSorting = true;
            cGridColumn12.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn12.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn12.DataPropertyName = "NetDifference";
            cGridColumn12.DisplayFormat = "0.00";
            cGridColumn12.DisplayName = "NET_DIFFERENCE";
            cGridColumn12.DisplayOrder = 11;
            cGridColumn12.Expression = "";
            cGridColumn12.ReadOnly = true;
            cGridColumn12.Visible = true;
            cGridColumn12.Width = 125;
            cGridColumn12.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn13._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn13._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn13._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn13.AllowFilter = true;
            cGridColumn13.AllowSorting = true;
            cGridColumn13.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn13.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn13.DataPropertyName = "EndingStatus";
            cGridColumn13.DisplayFormat = "";
            cGridColumn13.DisplayName = "STATUS";
            cGridColumn13.DisplayOrder = 12;
            cGridColumn13.Expression = "";
            cGridColumn13.ReadOnly = true;
            cGridColumn13.Visible = true;
            cGridColumn13.Width = 80;
            cGridColumn13.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridStartEndOfDayHistory._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn1,
        cGridColumn2,
        cGridColumn3,
        cGridColumn4,
        cGridColumn5,
        cGridColumn6,
        cGridColumn7,
        cGridColumn8,
        cGridColumn9,
        cGridColumn10,
        cGridColumn11,
        cGridColumn12,
        cGridColumn13};
            this.GridStartEndOfDayHistory._HeadingText = "START_END_OF_DAY_HISTORY";
            this.GridStartEndOfDayHistory._SelectedFilter = null;
            this.GridStartEndOfDayHistory._ShowDefaultImageButton = false;
            this.GridStartEndOfDayHistory._ShowDeleteButton = false;
            this.GridStartEndOfDayHistory._ShowNewButton = false;
            this.GridStartEndOfDayHistory._ShowOkButton = false;
            this.GridStartEndOfDayHistory._ShowOnlineButton = false;
            this.GridStartEndOfDayHistory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridStartEndOfDayHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridStartEndOfDayHistory.IsActiveAcontrol = false;
            this.GridStartEndOfDayHistory.Location = new System.Drawing.Point(0, 0);
            this.GridStartEndOfDayHistory.Margin = new System.Windows.Forms.Padding(0);
            this.GridStartEndOfDayHistory.MinimumSize = new System.Drawing.Size(100, 100);
            this.GridStartEndOfDayHistory.Name = "GridStartEndOfDayHistory";
            this.GridStartEndOfDayHistory.Size = new System.Drawing.Size(461, 448);
            this.GridStartEndOfDayHistory.TabIndex = 0;
            this.GridStartEndOfDayHistory._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.GridStartEndOfDayHistory__OnGridViewLoad);
            this.GridStartEndOfDayHistory._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.GridStartEndOfDayHistory__OnPageDataNeeded);
            this.GridStartEndOfDayHistory._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.GridStartEndOfDayHistory__OnGridViewFilter);
            this.GridStartEndOfDayHistory._OnViewButtonClicked += new ElteRio.Windows.ViewButtonClicked(this.GridStartEndOfDayHistory__OnViewButtonClicked);
            this.GridStartEndOfDayHistory._OnOnlineButtonClicked += new ElteRio.Windows.OnlineButtonClicked(this.GridStartEndOfDayHistory__OnOnlineButtonClicked);
            this.GridStartEndOfDayHistory._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridStartEndOfDayHistory__OnNewButtonClicked);
            this.GridStartEndOfDayHistory._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.GridStartEndOfDayHistory__OnEditButtonClicked);
            this.GridStartEndOfDayHistory._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridStartEndOfDayHistory__OnRowDoubleClicked);
            // 
            // splitterMain
            // 
            this.splitterMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitterMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitterMain.Location = new System.Drawing.Point(0, 0);
            this.splitterMain.Name = "splitterMain";
            // 
            // splitterMain.Panel1
            // 
            this.splitterMain.Panel1.Controls.Add(this.tblTreeView);
            // 
            // splitterMain.Panel2
            // 
            this.splitterMain.Panel2.Controls.Add(this.GridStartEndOfDayHistory);
            this.splitterMain.Size = new System.Drawing.Size(700, 450);
            this.splitterMain.SplitterDistance = 233;
            this.splitterMain.TabIndex = 1;
            // 
            // tblTreeView
            // 
            this.tblTreeView.ColumnCount = 1;
            this.tblTreeView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTreeView.Controls.Add(this.tvUsers, 0, 2);
            this.tblTreeView.Controls.Add(this.lblItemProperties, 0, 0);
            this.tblTreeView.Controls.Add(this.tsItemProperties, 0, 1);
            this.tblTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTreeView.Location = new System.Drawing.Point(0, 0);
            this.tblTreeView.Name = "tblTreeView";
            this.tblTreeView.RowCount = 3;
            this.tblTreeView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tblTreeView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tblTreeView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTreeView.Size = new System.Drawing.Size(231, 448);
            this.tblTreeView.TabIndex = 2;
            // 
            // tvUsers
            // 
            this.tvUsers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvUsers.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvUsers.HideSelection = false;
            this.tvUsers.Location = new System.Drawing.Point(3, 76);
            this.tvUsers.Name = "tvUsers";
            this.tvUsers.Size = new System.Drawing.Size(225, 369);
            this.tvUsers.TabIndex = 1;
            this.tvUsers.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvUsers_NodeMouseClick);
            // 
            // lblItemProperties
            // 
            this.lblItemProperties._ThemeEnabled = true;
            this.lblItemProperties.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblItemProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItemProperties.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemProperties.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblItemProperties.Location = new System.Drawing.Point(0, 0);
            this.lblItemProperties.Margin = new System.Windows.Forms.Padding(0);
            this.lblItemProperties.Name = "lblItemProperties";
            this.lblItemProperties.Size = new System.Drawing.Size(231, 37);
            this.lblItemProperties.TabIndex = 2;
            this.lblItemProperties.Text = "USERS";
            this.lblItemProperties.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tsItemProperties
            // 
            this.tsItemProperties.AutoSize = false;
            this.tsItemProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsItemProperties.Location = new System.Drawing.Point(0, 37);
            this.tsItemProperties.Name = "tsItemProperties";
            this.tsItemProperties.Size = new System.Drawing.Size(231, 36);
            this.tsItemProperties.TabIndex = 3;
            this.tsItemProperties.Text = "toolStrip1";
            // 
            // StartEndOfDayHistoryListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitterMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "StartEndOfDayHistoryListControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.StartEndOfDayHistoryListControl_Load);
            this.splitterMain.Panel1.ResumeLayout(false);
            this.splitterMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitterMain)).EndInit();
            this.splitterMain.ResumeLayout(false);
            this.tblTreeView.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        public ElteRio.Windows.GridViewPaged GridStartEndOfDayHistory;
        private System.Windows.Forms.SplitContainer splitterMain;
        private ElteRio.Windows.TableLayoutPanelEx tblTreeView;
        private System.Windows.Forms.TreeView tvUsers;
        private ElteRio.Windows.Heading1 lblItemProperties;
        private System.Windows.Forms.ToolStrip tsItemProperties;
    }
}
