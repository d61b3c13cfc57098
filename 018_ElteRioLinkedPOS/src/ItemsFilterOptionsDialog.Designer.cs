namespace ElteRio.LinkedPOS
{
    partial class ItemsFilterOptionsDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnOKt = new ElteRio.Windows.ButtonEx();
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.tblSplitter = new System.Windows.Forms.TableLayoutPanel();
            this.pnlDropDownFilters = new ElteRio.Windows.PanelEx();
            this.rbFilters = new ElteRio.Windows.RadioButtonEx();
            this.gbFilters = new System.Windows.Forms.GroupBox();
            this.tblDivider = new System.Windows.Forms.TableLayoutPanel();
            this.gbColumnFilters = new System.Windows.Forms.GroupBox();
            this.dgvItemFilters = new System.Windows.Forms.DataGridView();
            this.ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gpDropDownFilters = new System.Windows.Forms.GroupBox();
            this.cboStatus = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.separator4 = new ElteRio.Windows.Separator();
            this.cboManufacturer = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.separator3 = new ElteRio.Windows.Separator();
            this.cboItemBrand = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.separator2 = new ElteRio.Windows.Separator();
            this.cboItemSubCategory = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.separator1 = new ElteRio.Windows.Separator();
            this.cboItemCategory = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.separator5 = new ElteRio.Windows.Separator();
            this.cboUnitOfMeasure = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.rbAll = new ElteRio.Windows.RadioButtonEx();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.tblSplitter.SuspendLayout();
            this.pnlDropDownFilters.SuspendLayout();
            this.gbFilters.SuspendLayout();
            this.tblDivider.SuspendLayout();
            this.gbColumnFilters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemFilters)).BeginInit();
            this.gpDropDownFilters.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblSplitter, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(698, 575);
            this.tblMain.TabIndex = 0;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnOKt, 1, 0);
            this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 535);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(698, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnOKt
            // 
            this.btnOKt.BackColor = System.Drawing.Color.Transparent;
            this.btnOKt.DisplayText = "";
            this.btnOKt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOKt.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnOKt.Location = new System.Drawing.Point(227, 3);
            this.btnOKt.Name = "btnOKt";
            this.btnOKt.Size = new System.Drawing.Size(119, 34);
            this.btnOKt.TabIndex = 0;
            this.btnOKt.Text = "OK";
            this.btnOKt.UseVisualStyleBackColor = true;
            this.btnOKt.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DisplayText = "";
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnCancel.Location = new System.Drawing.Point(352, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(698, 30);
            this.lblHeading.TabIndex = 2;
            this.lblHeading.Text = "FILTER_OPTIONS";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblSplitter
            // 
            this.tblSplitter.ColumnCount = 1;
            this.tblSplitter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSplitter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblSplitter.Controls.Add(this.pnlDropDownFilters, 0, 0);
            this.tblSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSplitter.Location = new System.Drawing.Point(3, 33);
            this.tblSplitter.Name = "tblSplitter";
            this.tblSplitter.RowCount = 1;
            this.tblSplitter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSplitter.Size = new System.Drawing.Size(692, 499);
            this.tblSplitter.TabIndex = 3;
            // 
            // pnlDropDownFilters
            // 
            this.pnlDropDownFilters.Controls.Add(this.rbFilters);
            this.pnlDropDownFilters.Controls.Add(this.gbFilters);
            this.pnlDropDownFilters.Controls.Add(this.rbAll);
            this.pnlDropDownFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDropDownFilters.Location = new System.Drawing.Point(3, 3);
            this.pnlDropDownFilters.Name = "pnlDropDownFilters";
            this.pnlDropDownFilters.Size = new System.Drawing.Size(686, 493);
            this.pnlDropDownFilters.TabIndex = 1;
            // 
            // rbFilters
            // 
            this.rbFilters.AutoSize = true;
            this.rbFilters.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbFilters.Location = new System.Drawing.Point(19, 32);
            this.rbFilters.Name = "rbFilters";
            this.rbFilters.Size = new System.Drawing.Size(86, 22);
            this.rbFilters.TabIndex = 1;
            this.rbFilters.Text = "FILTERS";
            this.rbFilters.UseVisualStyleBackColor = true;
            this.rbFilters.CheckedChanged += new System.EventHandler(this.rbFilters_CheckedChanged);
            // 
            // gbFilters
            // 
            this.gbFilters.Controls.Add(this.tblDivider);
            this.gbFilters.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbFilters.Location = new System.Drawing.Point(6, 33);
            this.gbFilters.Name = "gbFilters";
            this.gbFilters.Size = new System.Drawing.Size(674, 454);
            this.gbFilters.TabIndex = 4;
            this.gbFilters.TabStop = false;
            // 
            // tblDivider
            // 
            this.tblDivider.ColumnCount = 2;
            this.tblDivider.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42F));
            this.tblDivider.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 58F));
            this.tblDivider.Controls.Add(this.gbColumnFilters, 1, 0);
            this.tblDivider.Controls.Add(this.gpDropDownFilters, 0, 0);
            this.tblDivider.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDivider.Location = new System.Drawing.Point(3, 18);
            this.tblDivider.Name = "tblDivider";
            this.tblDivider.RowCount = 1;
            this.tblDivider.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDivider.Size = new System.Drawing.Size(668, 433);
            this.tblDivider.TabIndex = 3;
            // 
            // gbColumnFilters
            // 
            this.gbColumnFilters.Controls.Add(this.dgvItemFilters);
            this.gbColumnFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbColumnFilters.Location = new System.Drawing.Point(283, 3);
            this.gbColumnFilters.Name = "gbColumnFilters";
            this.gbColumnFilters.Size = new System.Drawing.Size(382, 427);
            this.gbColumnFilters.TabIndex = 9;
            this.gbColumnFilters.TabStop = false;
            // 
            // dgvItemFilters
            // 
            this.dgvItemFilters.AllowUserToAddRows = false;
            this.dgvItemFilters.AllowUserToDeleteRows = false;
            this.dgvItemFilters.AllowUserToResizeRows = false;
            this.dgvItemFilters.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvItemFilters.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvItemFilters.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvItemFilters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ItemName,
            this.Price});
            this.dgvItemFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvItemFilters.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvItemFilters.Location = new System.Drawing.Point(3, 18);
            this.dgvItemFilters.Margin = new System.Windows.Forms.Padding(0);
            this.dgvItemFilters.Name = "dgvItemFilters";
            this.dgvItemFilters.RowHeadersVisible = false;
            this.dgvItemFilters.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvItemFilters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvItemFilters.Size = new System.Drawing.Size(376, 406);
            this.dgvItemFilters.TabIndex = 8;
            // 
            // ItemName
            // 
            this.ItemName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.ItemName.DefaultCellStyle = dataGridViewCellStyle1;
            this.ItemName.Frozen = true;
            this.ItemName.HeaderText = "COLUMN";
            this.ItemName.Name = "ItemName";
            this.ItemName.ReadOnly = true;
            this.ItemName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ItemName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ItemName.ToolTipText = "COLUMN";
            this.ItemName.Width = 175;
            // 
            // Price
            // 
            this.Price.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.Price.DefaultCellStyle = dataGridViewCellStyle2;
            this.Price.Frozen = true;
            this.Price.HeaderText = "VALUE";
            this.Price.Name = "Price";
            this.Price.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Price.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Price.ToolTipText = "VALUE";
            this.Price.Width = 200;
            // 
            // gpDropDownFilters
            // 
            this.gpDropDownFilters.Controls.Add(this.cboStatus);
            this.gpDropDownFilters.Controls.Add(this.separator4);
            this.gpDropDownFilters.Controls.Add(this.cboManufacturer);
            this.gpDropDownFilters.Controls.Add(this.separator3);
            this.gpDropDownFilters.Controls.Add(this.cboItemBrand);
            this.gpDropDownFilters.Controls.Add(this.separator2);
            this.gpDropDownFilters.Controls.Add(this.cboItemSubCategory);
            this.gpDropDownFilters.Controls.Add(this.separator1);
            this.gpDropDownFilters.Controls.Add(this.cboItemCategory);
            this.gpDropDownFilters.Controls.Add(this.separator5);
            this.gpDropDownFilters.Controls.Add(this.cboUnitOfMeasure);
            this.gpDropDownFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpDropDownFilters.Enabled = false;
            this.gpDropDownFilters.Location = new System.Drawing.Point(3, 3);
            this.gpDropDownFilters.Name = "gpDropDownFilters";
            this.gpDropDownFilters.Size = new System.Drawing.Size(274, 427);
            this.gpDropDownFilters.TabIndex = 2;
            this.gpDropDownFilters.TabStop = false;
            // 
            // cboStatus
            // 
            this.cboStatus._AllowNewValues = false;
            this.cboStatus._LabelText = "STATUS";
            this.cboStatus._Mandatory = false;
            this.cboStatus._ReadOnly = false;
            this.cboStatus._SelectedIndex = -1;
            this.cboStatus._SelectedText = "";
            this.cboStatus._Sorted = true;
            this.cboStatus._ValueMaxLength = 100;
            this.cboStatus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboStatus.Location = new System.Drawing.Point(3, 258);
            this.cboStatus.Margin = new System.Windows.Forms.Padding(0);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(268, 45);
            this.cboStatus.TabIndex = 27;
            // 
            // separator4
            // 
            this.separator4._BorderStyle3D = true;
            this.separator4._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator4._SeparatorHeight = 3;
            this.separator4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator4.Enabled = false;
            this.separator4.Location = new System.Drawing.Point(3, 255);
            this.separator4.Margin = new System.Windows.Forms.Padding(0);
            this.separator4.Name = "separator4";
            this.separator4.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator4.Size = new System.Drawing.Size(268, 3);
            this.separator4.TabIndex = 26;
            this.separator4.TabStop = false;
            // 
            // cboManufacturer
            // 
            this.cboManufacturer._AllowNewValues = false;
            this.cboManufacturer._LabelText = "MANUFACTURER";
            this.cboManufacturer._Mandatory = false;
            this.cboManufacturer._ReadOnly = false;
            this.cboManufacturer._SelectedIndex = -1;
            this.cboManufacturer._SelectedText = "";
            this.cboManufacturer._Sorted = true;
            this.cboManufacturer._ValueMaxLength = 100;
            this.cboManufacturer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboManufacturer.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboManufacturer.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboManufacturer.Location = new System.Drawing.Point(3, 210);
            this.cboManufacturer.Margin = new System.Windows.Forms.Padding(0);
            this.cboManufacturer.Name = "cboManufacturer";
            this.cboManufacturer.Size = new System.Drawing.Size(268, 45);
            this.cboManufacturer.TabIndex = 25;
            // 
            // separator3
            // 
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 3;
            this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Location = new System.Drawing.Point(3, 207);
            this.separator3.Margin = new System.Windows.Forms.Padding(0);
            this.separator3.Name = "separator3";
            this.separator3.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator3.Size = new System.Drawing.Size(268, 3);
            this.separator3.TabIndex = 24;
            this.separator3.TabStop = false;
            // 
            // cboItemBrand
            // 
            this.cboItemBrand._AllowNewValues = false;
            this.cboItemBrand._LabelText = "ITEM_BRAND";
            this.cboItemBrand._Mandatory = false;
            this.cboItemBrand._ReadOnly = false;
            this.cboItemBrand._SelectedIndex = -1;
            this.cboItemBrand._SelectedText = "";
            this.cboItemBrand._Sorted = true;
            this.cboItemBrand._ValueMaxLength = 100;
            this.cboItemBrand.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboItemBrand.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboItemBrand.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboItemBrand.Location = new System.Drawing.Point(3, 162);
            this.cboItemBrand.Margin = new System.Windows.Forms.Padding(0);
            this.cboItemBrand.Name = "cboItemBrand";
            this.cboItemBrand.Size = new System.Drawing.Size(268, 45);
            this.cboItemBrand.TabIndex = 23;
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 3;
            this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new System.Drawing.Point(3, 159);
            this.separator2.Margin = new System.Windows.Forms.Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator2.Size = new System.Drawing.Size(268, 3);
            this.separator2.TabIndex = 22;
            this.separator2.TabStop = false;
            // 
            // cboItemSubCategory
            // 
            this.cboItemSubCategory._AllowNewValues = false;
            this.cboItemSubCategory._LabelText = "ITEM_SUB_CATEGORY";
            this.cboItemSubCategory._Mandatory = false;
            this.cboItemSubCategory._ReadOnly = false;
            this.cboItemSubCategory._SelectedIndex = -1;
            this.cboItemSubCategory._SelectedText = "";
            this.cboItemSubCategory._Sorted = true;
            this.cboItemSubCategory._ValueMaxLength = 100;
            this.cboItemSubCategory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboItemSubCategory.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboItemSubCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboItemSubCategory.Location = new System.Drawing.Point(3, 114);
            this.cboItemSubCategory.Margin = new System.Windows.Forms.Padding(0);
            this.cboItemSubCategory.Name = "cboItemSubCategory";
            this.cboItemSubCategory.Size = new System.Drawing.Size(268, 45);
            this.cboItemSubCategory.TabIndex = 21;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 3;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new System.Drawing.Point(3, 111);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator1.Size = new System.Drawing.Size(268, 3);
            this.separator1.TabIndex = 5;
            this.separator1.TabStop = false;
            // 
            // cboItemCategory
            // 
            this.cboItemCategory._AllowNewValues = false;
            this.cboItemCategory._LabelText = "ITEM_CATEGORY";
            this.cboItemCategory._Mandatory = false;
            this.cboItemCategory._ReadOnly = false;
            this.cboItemCategory._SelectedIndex = -1;
            this.cboItemCategory._SelectedText = "";
            this.cboItemCategory._Sorted = true;
            this.cboItemCategory._ValueMaxLength = 100;
            this.cboItemCategory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboItemCategory.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboItemCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboItemCategory.Location = new System.Drawing.Point(3, 66);
            this.cboItemCategory.Margin = new System.Windows.Forms.Padding(0);
            this.cboItemCategory.Name = "cboItemCategory";
            this.cboItemCategory.Size = new System.Drawing.Size(268, 45);
            this.cboItemCategory.TabIndex = 4;
            // 
            // separator5
            // 
            this.separator5._BorderStyle3D = true;
            this.separator5._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator5._SeparatorHeight = 3;
            this.separator5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator5.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator5.Enabled = false;
            this.separator5.Location = new System.Drawing.Point(3, 63);
            this.separator5.Margin = new System.Windows.Forms.Padding(0);
            this.separator5.Name = "separator5";
            this.separator5.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator5.Size = new System.Drawing.Size(268, 3);
            this.separator5.TabIndex = 28;
            this.separator5.TabStop = false;
            // 
            // cboUnitOfMeasure
            // 
            this.cboUnitOfMeasure._AllowNewValues = false;
            this.cboUnitOfMeasure._LabelText = "UNIT_OF_MEASURE";
            this.cboUnitOfMeasure._Mandatory = false;
            this.cboUnitOfMeasure._ReadOnly = false;
            this.cboUnitOfMeasure._SelectedIndex = -1;
            this.cboUnitOfMeasure._SelectedText = "";
            this.cboUnitOfMeasure._Sorted = true;
            this.cboUnitOfMeasure._ValueMaxLength = 100;
            this.cboUnitOfMeasure.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboUnitOfMeasure.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboUnitOfMeasure.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboUnitOfMeasure.Location = new System.Drawing.Point(3, 18);
            this.cboUnitOfMeasure.Margin = new System.Windows.Forms.Padding(0);
            this.cboUnitOfMeasure.Name = "cboUnitOfMeasure";
            this.cboUnitOfMeasure.Size = new System.Drawing.Size(268, 45);
            this.cboUnitOfMeasure.TabIndex = 29;
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Checked = true;
            this.rbAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAll.Location = new System.Drawing.Point(20, 4);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(51, 22);
            this.rbAll.TabIndex = 0;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "ALL";
            this.rbAll.UseVisualStyleBackColor = true;
            this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
            // 
            // ItemsFilterOptionsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(700, 600);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(343, 28);
            this.Name = "ItemsFilterOptionsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FILTER_OPTIONS";
            this.Load += new System.EventHandler(this.ItemsFilterOptionsDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.tblSplitter.ResumeLayout(false);
            this.pnlDropDownFilters.ResumeLayout(false);
            this.pnlDropDownFilters.PerformLayout();
            this.gbFilters.ResumeLayout(false);
            this.tblDivider.ResumeLayout(false);
            this.gbColumnFilters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemFilters)).EndInit();
            this.gpDropDownFilters.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ElteRio.Windows.ButtonEx btnOKt;
        private ElteRio.Windows.ButtonEx btnCancel;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.Heading1 lblHeading;
        private System.Windows.Forms.TableLayoutPanel tblSplitter;
        private ElteRio.Windows.PanelEx pnlDropDownFilters;
        private ElteRio.Windows.RadioButtonEx rbFilters;
        private System.Windows.Forms.GroupBox gpDropDownFilters;
        private ElteRio.Windows.ComboBoxInt32ValueField cboStatus;
        private ElteRio.Windows.Separator separator4;
        private ElteRio.Windows.ComboBoxInt32ValueField cboManufacturer;
        private ElteRio.Windows.Separator separator3;
        private ElteRio.Windows.ComboBoxInt32ValueField cboItemBrand;
        private ElteRio.Windows.Separator separator2;
        private ElteRio.Windows.ComboBoxInt32ValueField cboItemSubCategory;
        private ElteRio.Windows.Separator separator1;
        private ElteRio.Windows.ComboBoxInt32ValueField cboItemCategory;
        private ElteRio.Windows.RadioButtonEx rbAll;
        private System.Windows.Forms.TableLayoutPanel tblDivider;
        private System.Windows.Forms.GroupBox gbFilters;
        private System.Windows.Forms.DataGridView dgvItemFilters;
        private System.Windows.Forms.GroupBox gbColumnFilters;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private ElteRio.Windows.Separator separator5;
        private ElteRio.Windows.ComboBoxInt32ValueField cboUnitOfMeasure;
    }
}
