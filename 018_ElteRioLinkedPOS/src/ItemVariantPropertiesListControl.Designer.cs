namespace ElteRio.LinkedPOS
{
    partial class ItemVariantPropertiesListControl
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
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.splitterMain = new System.Windows.Forms.SplitContainer();
            this.tblTreeView = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.tvItemProperties = new System.Windows.Forms.TreeView();
            this.lblItemProperties = new ElteRio.Windows.Heading1();
            this.tsItemProperties = new System.Windows.Forms.ToolStrip();
            this.btnNewItemProperty = new System.Windows.Forms.ToolStripButton();
            this.tblTaxData = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.GridPropertyValues = new ElteRio.Windows.GridViewSimple();
            this.tblMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitterMain)).BeginInit();
            this.splitterMain.Panel1.SuspendLayout();
            this.splitterMain.Panel2.SuspendLayout();
            this.splitterMain.SuspendLayout();
            this.tblTreeView.SuspendLayout();
            this.tsItemProperties.SuspendLayout();
            this.tblTaxData.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.splitterMain, 0, 0);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(0, 0);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 1;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.Size = new System.Drawing.Size(800, 500);
            this.tblMain.TabIndex = 2;
            // 
            // splitterMain
            // 
            this.splitterMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitterMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitterMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitterMain.Location = new System.Drawing.Point(3, 3);
            this.splitterMain.Name = "splitterMain";
            // 
            // splitterMain.Panel1
            // 
            this.splitterMain.Panel1.Controls.Add(this.tblTreeView);
            // 
            // splitterMain.Panel2
            // 
            this.splitterMain.Panel2.Controls.Add(this.tblTaxData);
            this.splitterMain.Size = new System.Drawing.Size(794, 494);
            this.splitterMain.SplitterDistance = 275;
            this.splitterMain.TabIndex = 4;
            // 
            // tblTreeView
            // 
            this.tblTreeView.ColumnCount = 1;
            this.tblTreeView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTreeView.Controls.Add(this.tvItemProperties, 0, 2);
            this.tblTreeView.Controls.Add(this.lblItemProperties, 0, 0);
            this.tblTreeView.Controls.Add(this.tsItemProperties, 0, 1);
            this.tblTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTreeView.Location = new System.Drawing.Point(0, 0);
            this.tblTreeView.Name = "tblTreeView";
            this.tblTreeView.RowCount = 3;
            this.tblTreeView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tblTreeView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tblTreeView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTreeView.Size = new System.Drawing.Size(273, 492);
            this.tblTreeView.TabIndex = 0;
            // 
            // tvItemProperties
            // 
            this.tvItemProperties.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvItemProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvItemProperties.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvItemProperties.HideSelection = false;
            this.tvItemProperties.Location = new System.Drawing.Point(3, 69);
            this.tvItemProperties.Name = "tvItemProperties";
            this.tvItemProperties.Size = new System.Drawing.Size(267, 420);
            this.tvItemProperties.TabIndex = 1;
            this.tvItemProperties.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvItemProperties_NodeMouseClick);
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
            this.lblItemProperties.Size = new System.Drawing.Size(273, 33);
            this.lblItemProperties.TabIndex = 2;
            this.lblItemProperties.Text = "ITEM_VARIANT_PROPERTY";
            this.lblItemProperties.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tsItemProperties
            // 
            this.tsItemProperties.AutoSize = false;
            this.tsItemProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsItemProperties.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewItemProperty});
            this.tsItemProperties.Location = new System.Drawing.Point(0, 33);
            this.tsItemProperties.Name = "tsItemProperties";
            this.tsItemProperties.Size = new System.Drawing.Size(273, 33);
            this.tsItemProperties.TabIndex = 3;
            this.tsItemProperties.Text = "toolStrip1";
            // 
            // btnNewItemProperty
            // 
            this.btnNewItemProperty.AutoSize = false;
            this.btnNewItemProperty.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNewItemProperty.Enabled = false;
            this.btnNewItemProperty.Image = global::ElteRio.LinkedPOS.Properties.Resources.new_24x24;
            this.btnNewItemProperty.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnNewItemProperty.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewItemProperty.Name = "btnNewItemProperty";
            this.btnNewItemProperty.Size = new System.Drawing.Size(34, 30);
            this.btnNewItemProperty.Click += new System.EventHandler(this.btnNewItemProperty_Click);
            // 
            // tblTaxData
            // 
            this.tblTaxData.ColumnCount = 1;
            this.tblTaxData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTaxData.Controls.Add(this.GridPropertyValues, 0, 0);
            this.tblTaxData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTaxData.Location = new System.Drawing.Point(0, 0);
            this.tblTaxData.Name = "tblTaxData";
            this.tblTaxData.RowCount = 1;
            this.tblTaxData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTaxData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblTaxData.Size = new System.Drawing.Size(513, 492);
            this.tblTaxData.TabIndex = 0;
            // 
            // GridPropertyValues
            // 
            this.GridPropertyValues._ActiveRow = null;
            this.GridPropertyValues._AllowColumnGrouping = false;
            cGridColumn1._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn1._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn1._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "PropertyValue";
            cGridColumn1.DisplayFormat = "0.00";
            cGridColumn1.DisplayName = "NAME";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 250;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn2._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn2._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "PropertyCode";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "CODE";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 150;
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn3._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn3._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn3._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn3.DataPropertyName = "PropertyGroup";
            cGridColumn3.DisplayFormat = "";
            cGridColumn3.DisplayName = "GROUP";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 100;
            cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridPropertyValues._Columns = new ElteRio.Windows.CGridColumn[] {
            cGridColumn1,
            cGridColumn2,
            cGridColumn3};
            this.GridPropertyValues._HeadingText = "ITEM_VARIANT_PROPERTY_VALUES";
            this.GridPropertyValues._SelectedFilter = null;
            this.GridPropertyValues._ShowDefaultImageButton = false;
            this.GridPropertyValues._ShowDeleteButton = false;
            this.GridPropertyValues._ShowEditButton = false;
            this.GridPropertyValues._ShowOkButton = false;
            this.GridPropertyValues._ShowViewButton = false;
            this.GridPropertyValues._StatusText = "Status";
            this.GridPropertyValues.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridPropertyValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridPropertyValues.IsActiveAcontrol = false;
            this.GridPropertyValues.Location = new System.Drawing.Point(0, 0);
            this.GridPropertyValues.Margin = new System.Windows.Forms.Padding(0);
            this.GridPropertyValues.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridPropertyValues.Name = "GridPropertyValues";
            this.GridPropertyValues.Size = new System.Drawing.Size(513, 492);
            this.GridPropertyValues.TabIndex = 2;
            this.GridPropertyValues._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridPropertyValues__OnGridViewLoad);
            this.GridPropertyValues._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridPropertyValues__OnGridViewFilter);
            this.GridPropertyValues._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridPropertyValues__OnNewButtonClicked);
            // 
            // ItemVariantPropertiesListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ItemVariantPropertiesListControl";
            this.Size = new System.Drawing.Size(800, 500);
            this.Load += new System.EventHandler(this.ItemPropertiesListControl_Load);
            this.tblMain.ResumeLayout(false);
            this.splitterMain.Panel1.ResumeLayout(false);
            this.splitterMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitterMain)).EndInit();
            this.splitterMain.ResumeLayout(false);
            this.tblTreeView.ResumeLayout(false);
            this.tsItemProperties.ResumeLayout(false);
            this.tsItemProperties.PerformLayout();
            this.tblTaxData.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ElteRio.Windows.GridViewSimple GridPropertyValues;
        private System.Windows.Forms.SplitContainer splitterMain;
        private System.Windows.Forms.TreeView tvItemProperties;
        private ElteRio.Windows.Heading1 lblItemProperties;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblTaxData;
        private ElteRio.Windows.TableLayoutPanelEx tblTreeView;
        private System.Windows.Forms.ToolStrip tsItemProperties;
        private System.Windows.Forms.ToolStripButton btnNewItemProperty;
    }
}
