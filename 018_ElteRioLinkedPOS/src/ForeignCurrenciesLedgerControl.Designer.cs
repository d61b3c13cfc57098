namespace ElteRio.LinkedPOS
{
    partial class ForeignCurrenciesLedgerControl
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

        #region Component Designer generated code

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
            this.GridForeignCurrencyLedger = new ElteRio.Windows.GridViewSimple();
            this.splitterMain = new System.Windows.Forms.SplitContainer();
            this.tblTreeView = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.tvForeignCurrencies = new System.Windows.Forms.TreeView();
            this.lblItemProperties = new ElteRio.Windows.Heading1();
            this.tsItemProperties = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.splitterMain)).BeginInit();
            this.splitterMain.Panel1.SuspendLayout();
            this.splitterMain.Panel2.SuspendLayout();
            this.splitterMain.SuspendLayout();
            this.tblTreeView.SuspendLayout();
            this.SuspendLayout();
            // 
            // GridForeignCurrencyLedger
            // 
            this.GridForeignCurrencyLedger._ActiveRow = null;
            cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn1._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.ComboBox;
            cGridColumn1.DataPropertyName = "CurrencyISOFK";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "CODE";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 80;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn2._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.ComboBox;
            cGridColumn2.DataPropertyName = "CurrencySymbol";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "SYMBOL";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 80;
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn3._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn3._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn3._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.ComboBox;
            cGridColumn3.DataPropertyName = "CurrencyName";
            cGridColumn3.DisplayFormat = "";
            cGridColumn3.DisplayName = "NAME";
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
            cGridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.ComboBox;
            cGridColumn4.DataPropertyName = "EntryDescription";
            cGridColumn4.DisplayFormat = "";
            cGridColumn4.DisplayName = "DESCRIPTION";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 200;
            cGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn5._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn5._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn5._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn5.AllowFilter = true;
            cGridColumn5.AllowSorting = true;
            cGridColumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn5.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
            cGridColumn5.DataPropertyName = "CreatedDate";
            cGridColumn5.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            cGridColumn5.DisplayName = "DATE";
            cGridColumn5.DisplayOrder = 4;
            cGridColumn5.Expression = "";
            cGridColumn5.ReadOnly = true;
            cGridColumn5.Visible = true;
            cGridColumn5.Width = 200;
            cGridColumn5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn6._AggregateType = ElteRio.Windows.enAggregateType.Sum;
            cGridColumn6._DecimalPlaces = 2;
            cGridColumn6._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn6._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn6._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn6.AllowFilter = true;
            cGridColumn6.AllowSorting = true;
            cGridColumn6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn6.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn6.DataPropertyName = "Debit";
            cGridColumn6.DisplayFormat = "0.00";
            cGridColumn6.DisplayName = "DEBIT";
            cGridColumn6.DisplayOrder = 5;
            cGridColumn6.Expression = "";
            cGridColumn6.ReadOnly = true;
            cGridColumn6.Visible = true;
            cGridColumn6.Width = 100;
            cGridColumn6.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn7._DecimalPlaces = 2;
            cGridColumn7._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn7._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn7._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn7.AllowFilter = true;
            cGridColumn7.AllowSorting = true;
            cGridColumn7.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn7.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn7.DataPropertyName = "Credit";
            cGridColumn7.DisplayFormat = "0.00";
            cGridColumn7.DisplayName = "CREDIT";
            cGridColumn7.DisplayOrder = 6;
            cGridColumn7.Expression = "";
            cGridColumn7.ReadOnly = true;
            cGridColumn7.Visible = true;
            cGridColumn7.Width = 100;
            cGridColumn7.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn8._DecimalPlaces = 2;
            cGridColumn8._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn8._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn8._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn8.AllowFilter = true;
            cGridColumn8.AllowSorting = true;
            cGridColumn8.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn8.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn8.DataPropertyName = "ExchangeRate";
            cGridColumn8.DisplayFormat = "0.00";
            cGridColumn8.DisplayName = "EXCHANGE_RATE";
            cGridColumn8.DisplayOrder = 7;
            cGridColumn8.Expression = "";
            cGridColumn8.ReadOnly = true;
            cGridColumn8.Visible = true;
            cGridColumn8.Width = 100;
            cGridColumn8.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridForeignCurrencyLedger._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn1,
        cGridColumn2,
        cGridColumn3,
        cGridColumn4,
        cGridColumn5,
        cGridColumn6,
        cGridColumn7,
        cGridColumn8};
            this.GridForeignCurrencyLedger._HeadingText = "FOREIGN_CURRENCY_LEDGER";
            this.GridForeignCurrencyLedger._SelectedFilter = null;
            this.GridForeignCurrencyLedger._ShowDefaultImageButton = false;
            this.GridForeignCurrencyLedger._ShowDeleteButton = false;
            this.GridForeignCurrencyLedger._ShowEditButton = false;
            this.GridForeignCurrencyLedger._ShowNewButton = false;
            this.GridForeignCurrencyLedger._ShowOkButton = false;
            this.GridForeignCurrencyLedger._ShowViewButton = false;
            this.GridForeignCurrencyLedger._StatusText = "Status";
            this.GridForeignCurrencyLedger.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridForeignCurrencyLedger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridForeignCurrencyLedger.IsActiveAcontrol = false;
            this.GridForeignCurrencyLedger.Location = new System.Drawing.Point(0, 0);
            this.GridForeignCurrencyLedger.Margin = new System.Windows.Forms.Padding(0);
            this.GridForeignCurrencyLedger.MinimumSize = new System.Drawing.Size(100, 100);
            this.GridForeignCurrencyLedger.Name = "GridForeignCurrencyAccounting";
            this.GridForeignCurrencyLedger.Size = new System.Drawing.Size(461, 448);
            this.GridForeignCurrencyLedger.TabIndex = 0;
            this.GridForeignCurrencyLedger._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridForeignCurrencyLedger__OnGridViewLoad);
            this.GridForeignCurrencyLedger._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridForeignCurrencyLedger__OnGridViewFilter);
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
            this.splitterMain.Panel2.Controls.Add(this.GridForeignCurrencyLedger);
            this.splitterMain.Size = new System.Drawing.Size(700, 450);
            this.splitterMain.SplitterDistance = 233;
            this.splitterMain.TabIndex = 1;
            // 
            // tblTreeView
            // 
            this.tblTreeView.ColumnCount = 1;
            this.tblTreeView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTreeView.Controls.Add(this.tvForeignCurrencies, 0, 2);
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
            // tvForeignCurrencies
            // 
            this.tvForeignCurrencies.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvForeignCurrencies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvForeignCurrencies.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvForeignCurrencies.HideSelection = false;
            this.tvForeignCurrencies.Location = new System.Drawing.Point(3, 76);
            this.tvForeignCurrencies.Name = "tvForeignCurrencies";
            this.tvForeignCurrencies.Size = new System.Drawing.Size(225, 369);
            this.tvForeignCurrencies.TabIndex = 1;
            this.tvForeignCurrencies.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvForeignCurrencies_NodeMouseClick);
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
            this.lblItemProperties.Text = "FOREIGN_CURRENCY";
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
            // ForeignCurrenciesLedgerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitterMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ForeignCurrenciesLedgerControl";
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

        public ElteRio.Windows.GridViewSimple GridForeignCurrencyLedger;
        private System.Windows.Forms.SplitContainer splitterMain;
        private ElteRio.Windows.TableLayoutPanelEx tblTreeView;
        private System.Windows.Forms.TreeView tvForeignCurrencies;
        private ElteRio.Windows.Heading1 lblItemProperties;
        private System.Windows.Forms.ToolStrip tsItemProperties;
    }
}
