namespace ElteRio.LinkedPOS
{
    partial class RestuDepartmentsControl
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.splitterMain = new System.Windows.Forms.SplitContainer();
            this.tblTreeView = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.tvDepartments = new System.Windows.Forms.TreeView();
            this.lblItemProperties = new ElteRio.Windows.Heading1();
            this.tsItemProperties = new System.Windows.Forms.ToolStrip();
            this.btnNewDepartment = new System.Windows.Forms.ToolStripButton();
            this.btnModifyDepartment = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteDepartment = new System.Windows.Forms.ToolStripButton();
            this.tblTaxData = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.GridDepartmentItems = new ElteRio.Windows.GridViewSimple();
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
            this.tblTreeView.Controls.Add(this.tvDepartments, 0, 2);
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
            // tvDepartments
            // 
            this.tvDepartments.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvDepartments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvDepartments.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvDepartments.HideSelection = false;
            this.tvDepartments.Location = new System.Drawing.Point(3, 69);
            this.tvDepartments.Name = "tvDepartments";
            this.tvDepartments.Size = new System.Drawing.Size(267, 420);
            this.tvDepartments.TabIndex = 1;
            this.tvDepartments.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvDepartments_NodeMouseClick);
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
            this.lblItemProperties.Text = "DEPARTMENTS";
            this.lblItemProperties.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tsItemProperties
            // 
            this.tsItemProperties.AutoSize = false;
            this.tsItemProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsItemProperties.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewDepartment,
            this.btnModifyDepartment,
            this.btnDeleteDepartment});
            this.tsItemProperties.Location = new System.Drawing.Point(0, 33);
            this.tsItemProperties.Name = "tsItemProperties";
            this.tsItemProperties.Size = new System.Drawing.Size(273, 33);
            this.tsItemProperties.TabIndex = 3;
            this.tsItemProperties.Text = "toolStrip1";
            // 
            // btnNewDepartment
            // 
            this.btnNewDepartment.AutoSize = false;
            this.btnNewDepartment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNewDepartment.Image = global::ElteRio.LinkedPOS.Properties.Resources.new_24x24;
            this.btnNewDepartment.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnNewDepartment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewDepartment.Name = "btnNewDepartment";
            this.btnNewDepartment.Size = new System.Drawing.Size(34, 30);
            this.btnNewDepartment.Click += new System.EventHandler(this.btnNewDepartment_Click);
            // 
            // btnModifyDepartment
            // 
            this.btnModifyDepartment.AutoSize = false;
            this.btnModifyDepartment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnModifyDepartment.Enabled = false;
            this.btnModifyDepartment.Image = global::ElteRio.LinkedPOS.Properties.Resources.edit_24x24;
            this.btnModifyDepartment.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnModifyDepartment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnModifyDepartment.Name = "btnModifyDepartment";
            this.btnModifyDepartment.Size = new System.Drawing.Size(34, 30);
            this.btnModifyDepartment.Click += new System.EventHandler(this.btnModifyDepartment_Click);
            // 
            // btnDeleteDepartment
            // 
            this.btnDeleteDepartment.AutoSize = false;
            this.btnDeleteDepartment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDeleteDepartment.Enabled = false;
            this.btnDeleteDepartment.Image = global::ElteRio.LinkedPOS.Properties.Resources.delete_24x24;
            this.btnDeleteDepartment.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDeleteDepartment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteDepartment.Name = "btnDeleteDepartment";
            this.btnDeleteDepartment.Size = new System.Drawing.Size(34, 30);
            this.btnDeleteDepartment.Click += new System.EventHandler(this.btnDeleteDepartment_Click);
            // 
            // tblTaxData
            // 
            this.tblTaxData.ColumnCount = 1;
            this.tblTaxData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTaxData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblTaxData.Controls.Add(this.GridDepartmentItems, 0, 0);
            this.tblTaxData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTaxData.Location = new System.Drawing.Point(0, 0);
            this.tblTaxData.Name = "tblTaxData";
            this.tblTaxData.RowCount = 1;
            this.tblTaxData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTaxData.Size = new System.Drawing.Size(513, 492);
            this.tblTaxData.TabIndex = 0;
            // 
            // GridDepartmentItems
            // 
            this.GridDepartmentItems._AllowMultipleRowSelection = false;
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
            cGridColumn1.DataPropertyName = "ItemName";
            cGridColumn1.DisplayFormat = "0.00";
            cGridColumn1.DisplayName = "ITEM_NAME";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 350;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridDepartmentItems._Columns = new ElteRio.Windows.CGridColumn[] {
            cGridColumn1};
            this.GridDepartmentItems._HeadingText = "ITEMS";
            this.GridDepartmentItems._ShowEditButton = false;
            this.GridDepartmentItems._ShowOkButton = false;
            this.GridDepartmentItems._ShowViewButton = false;
            this.GridDepartmentItems._StatusText = "Status";
            this.GridDepartmentItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridDepartmentItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridDepartmentItems.IsActiveAcontrol = false;
            this.GridDepartmentItems.Location = new System.Drawing.Point(0, 0);
            this.GridDepartmentItems.Margin = new System.Windows.Forms.Padding(0);
            this.GridDepartmentItems.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridDepartmentItems.Name = "GridDepartmentItems";
            this.GridDepartmentItems.Size = new System.Drawing.Size(513, 492);
            this.GridDepartmentItems.TabIndex = 2;
            this.GridDepartmentItems._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridDepartmentItems__OnGridViewLoad);
            this.GridDepartmentItems._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridDepartmentItems__OnNewButtonClicked);
            this.GridDepartmentItems._OnDeleteButtonClicked += new ElteRio.Windows.DeleteButtonClicked(this.GridDepartmentItems__OnDeleteButtonClicked);
            this.GridDepartmentItems._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridDepartmentItems__OnGridViewFilter);
            // 
            // RestuDepartmentsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "RestuDepartmentsControl";
            this.Size = new System.Drawing.Size(800, 500);
            this.Load += new System.EventHandler(this.RestuDepartmentsControl_Load);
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

        private ElteRio.Windows.GridViewSimple GridDepartmentItems;
        private System.Windows.Forms.SplitContainer splitterMain;
        private System.Windows.Forms.TreeView tvDepartments;
        private ElteRio.Windows.Heading1 lblItemProperties;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblTaxData;
        private ElteRio.Windows.TableLayoutPanelEx tblTreeView;
        private System.Windows.Forms.ToolStrip tsItemProperties;
        private System.Windows.Forms.ToolStripButton btnNewDepartment;
        private System.Windows.Forms.ToolStripButton btnModifyDepartment;
        private System.Windows.Forms.ToolStripButton btnDeleteDepartment;
    }
}
