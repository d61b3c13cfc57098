namespace ElteRio.LinkedPOS {
    partial class DiscountableItemsDialog {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.btnOK = new ElteRio.Windows.ButtonEx();
            this.tblClientArea = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlAvailableItems = new ElteRio.Windows.PanelEx();
            this.GridAvailableItems = new ElteRio.Windows.GridViewSimple();
            this.pnlSelectedItems = new ElteRio.Windows.PanelEx();
            this.GridSelectedItems = new ElteRio.Windows.GridViewSimple();
            this.tblMoveItemsLeftRight = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnMoveSelectedToAvailable = new System.Windows.Forms.Button();
            this.btnMoveAllSelectedToAvailable = new System.Windows.Forms.Button();
            this.btnMoveAllAvailableToSelected = new System.Windows.Forms.Button();
            this.btnMoveAvailableToSelected = new System.Windows.Forms.Button();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.tblClientArea.SuspendLayout();
            this.pnlAvailableItems.SuspendLayout();
            this.pnlSelectedItems.SuspendLayout();
            this.tblMoveItemsLeftRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.tblButtons, 0, 1);
            this.tblMain.Controls.Add(this.tblClientArea, 0, 0);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(848, 575);
            this.tblMain.TabIndex = 0;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 6;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblButtons.Controls.Add(this.btnCancel, 4, 0);
            this.tblButtons.Controls.Add(this.btnOK, 3, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 535);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(848, 40);
            this.tblButtons.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.DisplayText = null;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnCancel.Location = new System.Drawing.Point(716, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.DisplayText = null;
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnOK.Location = new System.Drawing.Point(591, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(119, 34);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tblClientArea
            // 
            this.tblClientArea.ColumnCount = 3;
            this.tblClientArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblClientArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblClientArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblClientArea.Controls.Add(this.pnlAvailableItems, 0, 0);
            this.tblClientArea.Controls.Add(this.pnlSelectedItems, 2, 0);
            this.tblClientArea.Controls.Add(this.tblMoveItemsLeftRight, 1, 0);
            this.tblClientArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblClientArea.Location = new System.Drawing.Point(0, 0);
            this.tblClientArea.Margin = new System.Windows.Forms.Padding(0);
            this.tblClientArea.Name = "tblClientArea";
            this.tblClientArea.RowCount = 1;
            this.tblClientArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblClientArea.Size = new System.Drawing.Size(848, 535);
            this.tblClientArea.TabIndex = 0;
            // 
            // pnlAvailableItems
            // 
            this.pnlAvailableItems.Controls.Add(this.GridAvailableItems);
            this.pnlAvailableItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAvailableItems.Location = new System.Drawing.Point(1, 1);
            this.pnlAvailableItems.Margin = new System.Windows.Forms.Padding(1);
            this.pnlAvailableItems.Name = "pnlAvailableItems";
            this.pnlAvailableItems.Padding = new System.Windows.Forms.Padding(1);
            this.pnlAvailableItems.Size = new System.Drawing.Size(397, 533);
            this.pnlAvailableItems.TabIndex = 0;
            // 
            // GridAvailableItems
            // 
            this.GridAvailableItems._AllowColumnGrouping = false;
            this.GridAvailableItems._Columns = new ElteRio.Windows.CGridColumn[] {
        new ElteRio.Windows.CGridColumn() {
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
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = ElteRio.Windows.enGridColumnContentType.Text,
            DataPropertyName = "ItemName",
            DisplayFormat = "",
            DisplayName = "NAME",
            DisplayOrder = 0,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 200,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() {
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
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = ElteRio.Windows.enGridColumnContentType.Text,
            DataPropertyName = "ItemCode",
            DisplayFormat = "",
            DisplayName = "CODE",
            DisplayOrder = 1,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 140,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() {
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
            _SearchAsTypeEnabled = true,
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = ElteRio.Windows.enGridColumnContentType.Text,
            DataPropertyName = "SearchAsType",
            DisplayFormat = "",
            DisplayName = "SEARCH",
            DisplayOrder = 2,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 0,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed}};
            this.GridAvailableItems._HeadingText = "AVAILABLE";
            this.GridAvailableItems._SelectedFilter = null;
            this.GridAvailableItems._ShowDefaultImageButton = false;
            this.GridAvailableItems._ShowDeleteButton = false;
            this.GridAvailableItems._ShowEditButton = false;
            this.GridAvailableItems._ShowNewButton = false;
            this.GridAvailableItems._ShowOkButton = false;
            this.GridAvailableItems._ShowRefreshButton = false;
            this.GridAvailableItems._ShowStatusLabel = false;
            this.GridAvailableItems._ShowViewButton = false;
            this.GridAvailableItems._StatusText = "Status";
            this.GridAvailableItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridAvailableItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridAvailableItems.IsActiveAcontrol = false;
            this.GridAvailableItems.Location = new System.Drawing.Point(2, 2);
            this.GridAvailableItems.Margin = new System.Windows.Forms.Padding(0);
            this.GridAvailableItems.MinimumSize = new System.Drawing.Size(100, 100);
            this.GridAvailableItems.Name = "GridAvailableItems";
            this.GridAvailableItems.Size = new System.Drawing.Size(393, 529);
            this.GridAvailableItems.TabIndex = 0;
            this.GridAvailableItems._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridAvailableItems__OnGridViewLoad);
            // 
            // pnlSelectedItems
            // 
            this.pnlSelectedItems.Controls.Add(this.GridSelectedItems);
            this.pnlSelectedItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelectedItems.Location = new System.Drawing.Point(450, 1);
            this.pnlSelectedItems.Margin = new System.Windows.Forms.Padding(1);
            this.pnlSelectedItems.Name = "pnlSelectedItems";
            this.pnlSelectedItems.Padding = new System.Windows.Forms.Padding(1);
            this.pnlSelectedItems.Size = new System.Drawing.Size(397, 533);
            this.pnlSelectedItems.TabIndex = 1;
            // 
            // GridSelectedItems
            // 
            this.GridSelectedItems._AllowColumnGrouping = false;
            this.GridSelectedItems._Columns = new ElteRio.Windows.CGridColumn[] {
        new ElteRio.Windows.CGridColumn() {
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
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = ElteRio.Windows.enGridColumnContentType.Text,
            DataPropertyName = "ItemName",
            DisplayFormat = "",
            DisplayName = "NAME",
            DisplayOrder = 0,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 200,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() {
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
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = ElteRio.Windows.enGridColumnContentType.Text,
            DataPropertyName = "ItemCode",
            DisplayFormat = "",
            DisplayName = "CODE",
            DisplayOrder = 1,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 140,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() {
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
            _SearchAsTypeEnabled = true,
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = ElteRio.Windows.enGridColumnContentType.Text,
            DataPropertyName = "SearchAsType",
            DisplayFormat = "",
            DisplayName = "SEARCH",
            DisplayOrder = 2,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 0,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed}};
            this.GridSelectedItems._HeadingText = "SELECTED";
            this.GridSelectedItems._SelectedFilter = null;
            this.GridSelectedItems._ShowDefaultImageButton = false;
            this.GridSelectedItems._ShowDeleteButton = false;
            this.GridSelectedItems._ShowEditButton = false;
            this.GridSelectedItems._ShowImportButton = false;
            this.GridSelectedItems._ShowNewButton = false;
            this.GridSelectedItems._ShowOkButton = false;
            this.GridSelectedItems._ShowRefreshButton = false;
            this.GridSelectedItems._ShowViewButton = false;
            this.GridSelectedItems._StatusText = "Status";
            this.GridSelectedItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridSelectedItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridSelectedItems.IsActiveAcontrol = false;
            this.GridSelectedItems.Location = new System.Drawing.Point(2, 2);
            this.GridSelectedItems.Margin = new System.Windows.Forms.Padding(0);
            this.GridSelectedItems.MinimumSize = new System.Drawing.Size(100, 100);
            this.GridSelectedItems.Name = "GridSelectedItems";
            this.GridSelectedItems.Size = new System.Drawing.Size(393, 529);
            this.GridSelectedItems.TabIndex = 0;
            this.GridSelectedItems._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridSelectedItems__OnGridViewLoad);
            // 
            // tblMoveItemsLeftRight
            // 
            this.tblMoveItemsLeftRight.ColumnCount = 1;
            this.tblMoveItemsLeftRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMoveItemsLeftRight.Controls.Add(this.btnMoveSelectedToAvailable, 0, 4);
            this.tblMoveItemsLeftRight.Controls.Add(this.btnMoveAllSelectedToAvailable, 0, 3);
            this.tblMoveItemsLeftRight.Controls.Add(this.btnMoveAllAvailableToSelected, 0, 2);
            this.tblMoveItemsLeftRight.Controls.Add(this.btnMoveAvailableToSelected, 0, 1);
            this.tblMoveItemsLeftRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMoveItemsLeftRight.Location = new System.Drawing.Point(399, 0);
            this.tblMoveItemsLeftRight.Margin = new System.Windows.Forms.Padding(0);
            this.tblMoveItemsLeftRight.Name = "tblMoveItemsLeftRight";
            this.tblMoveItemsLeftRight.RowCount = 6;
            this.tblMoveItemsLeftRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblMoveItemsLeftRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblMoveItemsLeftRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblMoveItemsLeftRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblMoveItemsLeftRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblMoveItemsLeftRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblMoveItemsLeftRight.Size = new System.Drawing.Size(50, 535);
            this.tblMoveItemsLeftRight.TabIndex = 2;
            // 
            // btnMoveSelectedToAvailable
            // 
            this.btnMoveSelectedToAvailable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnMoveSelectedToAvailable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMoveSelectedToAvailable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMoveSelectedToAvailable.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoveSelectedToAvailable.Location = new System.Drawing.Point(1, 318);
            this.btnMoveSelectedToAvailable.Margin = new System.Windows.Forms.Padding(1);
            this.btnMoveSelectedToAvailable.Name = "btnMoveSelectedToAvailable";
            this.btnMoveSelectedToAvailable.Size = new System.Drawing.Size(48, 48);
            this.btnMoveSelectedToAvailable.TabIndex = 3;
            this.btnMoveSelectedToAvailable.Text = "<";
            this.btnMoveSelectedToAvailable.UseVisualStyleBackColor = true;
            this.btnMoveSelectedToAvailable.Click += new System.EventHandler(this.btnMoveSelectedToAvailable_Click);
            // 
            // btnMoveAllSelectedToAvailable
            // 
            this.btnMoveAllSelectedToAvailable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnMoveAllSelectedToAvailable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMoveAllSelectedToAvailable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMoveAllSelectedToAvailable.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoveAllSelectedToAvailable.Location = new System.Drawing.Point(1, 268);
            this.btnMoveAllSelectedToAvailable.Margin = new System.Windows.Forms.Padding(1);
            this.btnMoveAllSelectedToAvailable.Name = "btnMoveAllSelectedToAvailable";
            this.btnMoveAllSelectedToAvailable.Size = new System.Drawing.Size(48, 48);
            this.btnMoveAllSelectedToAvailable.TabIndex = 2;
            this.btnMoveAllSelectedToAvailable.Text = "<<";
            this.btnMoveAllSelectedToAvailable.UseVisualStyleBackColor = true;
            this.btnMoveAllSelectedToAvailable.Click += new System.EventHandler(this.btnMoveAllSelectedToAvailable_Click);
            // 
            // btnMoveAllAvailableToSelected
            // 
            this.btnMoveAllAvailableToSelected.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnMoveAllAvailableToSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMoveAllAvailableToSelected.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMoveAllAvailableToSelected.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoveAllAvailableToSelected.Location = new System.Drawing.Point(1, 218);
            this.btnMoveAllAvailableToSelected.Margin = new System.Windows.Forms.Padding(1);
            this.btnMoveAllAvailableToSelected.Name = "btnMoveAllAvailableToSelected";
            this.btnMoveAllAvailableToSelected.Size = new System.Drawing.Size(48, 48);
            this.btnMoveAllAvailableToSelected.TabIndex = 1;
            this.btnMoveAllAvailableToSelected.Text = ">>";
            this.btnMoveAllAvailableToSelected.UseVisualStyleBackColor = true;
            this.btnMoveAllAvailableToSelected.Click += new System.EventHandler(this.btnMoveAllAvailableToSelected_Click);
            // 
            // btnMoveAvailableToSelected
            // 
            this.btnMoveAvailableToSelected.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnMoveAvailableToSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMoveAvailableToSelected.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMoveAvailableToSelected.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoveAvailableToSelected.Location = new System.Drawing.Point(1, 168);
            this.btnMoveAvailableToSelected.Margin = new System.Windows.Forms.Padding(1);
            this.btnMoveAvailableToSelected.Name = "btnMoveAvailableToSelected";
            this.btnMoveAvailableToSelected.Size = new System.Drawing.Size(48, 48);
            this.btnMoveAvailableToSelected.TabIndex = 0;
            this.btnMoveAvailableToSelected.Text = ">";
            this.btnMoveAvailableToSelected.UseVisualStyleBackColor = true;
            this.btnMoveAvailableToSelected.Click += new System.EventHandler(this.btnMoveAvailableToSelected_Click);
            // 
            // DiscountableItemsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(850, 600);
            this.Controls.Add(this.tblMain);
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Name = "DiscountableItemsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DISCOUNTED_ITEMS";
            this.Load += new System.EventHandler(this.DiscountableItemsDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.tblClientArea.ResumeLayout(false);
            this.pnlAvailableItems.ResumeLayout(false);
            this.pnlSelectedItems.ResumeLayout(false);
            this.tblMoveItemsLeftRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Windows.ButtonEx btnCancel;
        private Windows.ButtonEx btnOK;
        private Windows.PanelEx pnlAvailableItems;
        private Windows.PanelEx pnlSelectedItems;
        private Windows.GridViewSimple GridAvailableItems;
        private Windows.GridViewSimple GridSelectedItems;
        private System.Windows.Forms.Button btnMoveAvailableToSelected;
        private System.Windows.Forms.Button btnMoveSelectedToAvailable;
        private System.Windows.Forms.Button btnMoveAllSelectedToAvailable;
        private System.Windows.Forms.Button btnMoveAllAvailableToSelected;
        private Windows.TableLayoutPanelEx tblMain;
        private Windows.TableLayoutPanelEx tblButtons;
        private Windows.TableLayoutPanelEx tblClientArea;
        private Windows.TableLayoutPanelEx tblMoveItemsLeftRight;
    }
}
