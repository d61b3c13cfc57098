namespace ElteRio.LinkedPOS
{
    partial class UserPaymentsControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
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
            this.GridUserPayments = new ElteRio.Windows.GridViewPaged();
            this.splitterMain = new System.Windows.Forms.SplitContainer();
            this.tblTreeView = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.tvStaff = new System.Windows.Forms.TreeView();
            this.lblItemProperties = new ElteRio.Windows.Heading1();
            this.tsItemProperties = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.splitterMain)).BeginInit();
            this.splitterMain.Panel1.SuspendLayout();
            this.splitterMain.Panel2.SuspendLayout();
            this.splitterMain.SuspendLayout();
            this.tblTreeView.SuspendLayout();
            this.SuspendLayout();
            // 
            // GridUserPayments
            // 
            this.GridUserPayments._AllowMultipleRowSelection = false;
            cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn1._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "UserName";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "USER_NAME";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 150;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn2._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "DisbursementTitle";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "PAYMENT_TITLE";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 150;
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn3._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn3._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn3._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn3.DataPropertyName = "PaymentDuePeriod";
            cGridColumn3.DisplayFormat = "";
            cGridColumn3.DisplayName = "PAYMENT_PERIOD";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 100;
            cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn4._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn4._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn4._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn4.AllowFilter = true;
            cGridColumn4.AllowSorting = true;
            cGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn4.DataPropertyName = "ReferenceNumber";
            cGridColumn4.DisplayFormat = "";
            cGridColumn4.DisplayName = "REFERENCE_NUMBER";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 100;
            cGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn5._DecimalPlaces = 2;
            cGridColumn5._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn5._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn5._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn5.AllowFilter = true;
            cGridColumn5.AllowSorting = true;
            cGridColumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn5.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn5.DataPropertyName = "DuePaymentAmount";
            cGridColumn5.DisplayFormat = "0.00";
            cGridColumn5.DisplayName = "DUE_AMOUNT";
            cGridColumn5.DisplayOrder = 4;
            cGridColumn5.Expression = "";
            cGridColumn5.ReadOnly = true;
            cGridColumn5.Visible = true;
            cGridColumn5.Width = 100;
            cGridColumn5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn6._DecimalPlaces = 2;
            cGridColumn6._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn6._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn6._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn6.AllowFilter = true;
            cGridColumn6.AllowSorting = true;
            cGridColumn6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn6.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn6.DataPropertyName = "DisbursedAmount";
            cGridColumn6.DisplayFormat = "0.00";
            cGridColumn6.DisplayName = "DISBURSED_AMOUNT";
            cGridColumn6.DisplayOrder = 5;
            cGridColumn6.Expression = "";
            cGridColumn6.ReadOnly = true;
            cGridColumn6.Visible = true;
            cGridColumn6.Width = 100;
            cGridColumn6.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn7._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn7._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn7._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn7.AllowFilter = true;
            cGridColumn7.AllowSorting = true;
            cGridColumn7.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn7.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn7.DataPropertyName = "DisbursementByUserName";
            cGridColumn7.DisplayFormat = "";
            cGridColumn7.DisplayName = "DISBURSED_BY_USER";
            cGridColumn7.DisplayOrder = 6;
            cGridColumn7.Expression = "";
            cGridColumn7.ReadOnly = true;
            cGridColumn7.Visible = true;
            cGridColumn7.Width = 100;
            cGridColumn7.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn8._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn8._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn8._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn8.AllowFilter = true;
            cGridColumn8.AllowSorting = true;
            cGridColumn8.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn8.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
            cGridColumn8.DataPropertyName = "DisbursementDateTime";
            cGridColumn8.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            cGridColumn8.DisplayName = "DISBURSEMENT_DATE";
            cGridColumn8.DisplayOrder = 7;
            cGridColumn8.Expression = "";
            cGridColumn8.ReadOnly = true;
            cGridColumn8.Visible = true;
            cGridColumn8.Width = 100;
            cGridColumn8.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridUserPayments._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn1,
        cGridColumn2,
        cGridColumn3,
        cGridColumn4,
        cGridColumn5,
        cGridColumn6,
        cGridColumn7,
        cGridColumn8};
            this.GridUserPayments._HeadingText = "STAFF_PAYMENTS";
            this.GridUserPayments._SelectedFilter = null;
            this.GridUserPayments._ShowDefaultImageButton = false;
            this.GridUserPayments._ShowDeleteButton = false;
            this.GridUserPayments._ShowEditButton = false;
            this.GridUserPayments._ShowOkButton = false;
            this.GridUserPayments._ShowOnlineButton = false;
            this.GridUserPayments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridUserPayments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridUserPayments.IsActiveAcontrol = false;
            this.GridUserPayments.Location = new System.Drawing.Point(0, 0);
            this.GridUserPayments.Margin = new System.Windows.Forms.Padding(0);
            this.GridUserPayments.MinimumSize = new System.Drawing.Size(100, 100);
            this.GridUserPayments.Name = "GridUserPayments";
            this.GridUserPayments.Size = new System.Drawing.Size(544, 448);
            this.GridUserPayments.TabIndex = 0;
            this.GridUserPayments._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.GridUserPayments__OnGridViewLoad);
            this.GridUserPayments._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.GridUserPayments__OnPageDataNeeded);
            this.GridUserPayments._OnViewButtonClicked += new ElteRio.Windows.ViewButtonClicked(this.GridUserPayments__OnViewButtonClicked);
            this.GridUserPayments._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridUserPayments__OnNewButtonClicked);
            this.GridUserPayments._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridUserPayments__OnRowDoubleClicked);
            this.GridUserPayments._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.GridUserPayments__OnGridViewFilter);
            // 
            // splitterMain
            // 
            this.splitterMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitterMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitterMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitterMain.Location = new System.Drawing.Point(0, 0);
            this.splitterMain.Name = "splitterMain";
            // 
            // splitterMain.Panel1
            // 
            this.splitterMain.Panel1.Controls.Add(this.tblTreeView);
            // 
            // splitterMain.Panel2
            // 
            this.splitterMain.Panel2.Controls.Add(this.GridUserPayments);
            this.splitterMain.Size = new System.Drawing.Size(800, 450);
            this.splitterMain.SplitterDistance = 250;
            this.splitterMain.TabIndex = 1;
            // 
            // tblTreeView
            // 
            this.tblTreeView.ColumnCount = 1;
            this.tblTreeView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTreeView.Controls.Add(this.tvStaff, 0, 2);
            this.tblTreeView.Controls.Add(this.lblItemProperties, 0, 0);
            this.tblTreeView.Controls.Add(this.tsItemProperties, 0, 1);
            this.tblTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTreeView.Location = new System.Drawing.Point(0, 0);
            this.tblTreeView.Name = "tblTreeView";
            this.tblTreeView.RowCount = 3;
            this.tblTreeView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tblTreeView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tblTreeView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTreeView.Size = new System.Drawing.Size(248, 448);
            this.tblTreeView.TabIndex = 2;
            // 
            // tvStaff
            // 
            this.tvStaff.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvStaff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvStaff.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvStaff.HideSelection = false;
            this.tvStaff.Location = new System.Drawing.Point(3, 76);
            this.tvStaff.Name = "tvStaff";
            this.tvStaff.Size = new System.Drawing.Size(242, 369);
            this.tvStaff.TabIndex = 1;
            this.tvStaff.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvStaff_NodeMouseClick);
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
            this.lblItemProperties.Size = new System.Drawing.Size(248, 37);
            this.lblItemProperties.TabIndex = 2;
            this.lblItemProperties.Text = "STAFF";
            this.lblItemProperties.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tsItemProperties
            // 
            this.tsItemProperties.AutoSize = false;
            this.tsItemProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsItemProperties.Location = new System.Drawing.Point(0, 37);
            this.tsItemProperties.Name = "tsItemProperties";
            this.tsItemProperties.Size = new System.Drawing.Size(248, 36);
            this.tsItemProperties.TabIndex = 3;
            this.tsItemProperties.Text = "toolStrip1";
            // 
            // UserPaymentsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitterMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UserPaymentsControl";
            this.Size = new System.Drawing.Size(800, 450);
            this.Load += new System.EventHandler(this.StaffSalariesControl_Load);
            this.splitterMain.Panel1.ResumeLayout(false);
            this.splitterMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitterMain)).EndInit();
            this.splitterMain.ResumeLayout(false);
            this.tblTreeView.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public ElteRio.Windows.GridViewPaged GridUserPayments;
        private System.Windows.Forms.SplitContainer splitterMain;
        private ElteRio.Windows.TableLayoutPanelEx tblTreeView;
        private System.Windows.Forms.TreeView tvStaff;
        private ElteRio.Windows.Heading1 lblItemProperties;
        private System.Windows.Forms.ToolStrip tsItemProperties;
    }
}
