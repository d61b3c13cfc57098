namespace ElteRio.LinkedPOS
{
    partial class ItemEditorWithVariantsEx
    {
        private static int COL_IDX_DELETE_IMAGE = -1;
        private static int COL_IDX_ITEM_CODE = -1;
        private static int COL_IDX_ITEM_NAME = -1;
        private static int COL_IDX_ITEM_DESCRIPTION = -1;
        private static int COL_IDX_SELLING_PRICE = -1;
        private static int COL_IDX_SIZE = -1;
        private static int COL_IDX_COLOR = -1;
        private static int COL_IDX_FOR_GNDR_GP = -1;
        private static int COL_IDX_FOR_AGE_GP = -1;
        private static int COL_IDX_FOR_SEASON = -1;
        private static int COL_IDX_QUALITY_GP = -1;
        private static int COL_IDX_SEARCH_TAGS = -1;
        private static int COL_IDX_PROPERTY1 = -1;
        private static int COL_IDX_PROPERTY2 = -1;
        private static int COL_IDX_PROPERTY3 = -1;
        private static int COL_IDX_SKIP_DISC_RULES = -1;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnSave = new ElteRio.Windows.ButtonEx();
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.ctrlTab = new ElteRio.Windows.TabControlEx();
            this.tabItemDetails = new System.Windows.Forms.TabPage();
            this.tabItemVariants = new System.Windows.Forms.TabPage();
            this.tblItemDetails = new System.Windows.Forms.TableLayoutPanel();
            this.pnlRow1 = new ElteRio.Windows.PanelEx();
            this.pnlRow2 = new ElteRio.Windows.PanelEx();
            this.pnlRow3 = new ElteRio.Windows.PanelEx();
            this.separator1 = new ElteRio.Windows.Separator();
            this.separator2 = new ElteRio.Windows.Separator();
            this.separator3 = new ElteRio.Windows.Separator();
            this.separator4 = new ElteRio.Windows.Separator();
            this.separator5 = new ElteRio.Windows.Separator();
            this.separator6 = new ElteRio.Windows.Separator();
            this.separator7 = new ElteRio.Windows.Separator();
            this.separator8 = new ElteRio.Windows.Separator();
            this.separator9 = new ElteRio.Windows.Separator();
            this.separator10 = new ElteRio.Windows.Separator();
            this.separator11 = new ElteRio.Windows.Separator();
            this.separator12 = new ElteRio.Windows.Separator();
            this.separator13 = new ElteRio.Windows.Separator();
            this.separator14 = new ElteRio.Windows.Separator();
            this.separator15 = new ElteRio.Windows.Separator();
            this.separator16 = new ElteRio.Windows.Separator();
            this.separator17 = new ElteRio.Windows.Separator();
            this.separator18 = new ElteRio.Windows.Separator();
            this.separator19 = new ElteRio.Windows.Separator();
            this.separator20 = new ElteRio.Windows.Separator();
            this.separator21 = new ElteRio.Windows.Separator();
            this.separator22 = new ElteRio.Windows.Separator();
            this.separator23 = new ElteRio.Windows.Separator();
            this.fldItemCommonCode = new ElteRio.Windows.TextBoxFieldEx();
            this.fldItemName = new ElteRio.Windows.TextBoxField();
            this.fldDescription = new ElteRio.Windows.TextBoxField();
            this.cboUnitOfMeasure = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.fldSellingPricePerUnit = new ElteRio.Windows.NumericField();
            this.cbPriceInclusiveTax = new ElteRio.Windows.CheckBoxEx();
            this.fldMinimumSellingQuantity = new ElteRio.Windows.NumericField();
            this.fldMaximumSellingQuantity = new ElteRio.Windows.NumericField();
            this.fldReOrderLevel = new ElteRio.Windows.NumericField();
            this.fldDefaultSettingQuantity = new ElteRio.Windows.NumericField();
            this.cboItemCategory = new ElteRio.Windows.ComboBoxInt32ValueFieldEx();
            this.cboItemSubCategory = new ElteRio.Windows.ComboBoxInt32ValueFieldEx();
            this.cboItemBrand = new ElteRio.Windows.ComboBoxInt32ValueFieldEx();
            this.cboManufacturer = new ElteRio.Windows.ComboBoxInt32ValueFieldEx();
            this.cboForGenderGroup = new ElteRio.Windows.ComboBoxStringValueField();
            this.cboForAgeGroup = new ElteRio.Windows.ComboBoxStringValueField();
            this.cboForSeason = new ElteRio.Windows.ComboBoxStringValueField();
            this.cboQualityGroup = new ElteRio.Windows.ComboBoxStringValueField();
            this.fldSearchTags = new ElteRio.Windows.TextBoxField();
            this.fldProperty1 = new ElteRio.Windows.TextBoxField();
            this.fldProperty2 = new ElteRio.Windows.TextBoxField();
            this.fldProperty3 = new ElteRio.Windows.TextBoxField();
            this.fldImage = new ElteRio.Windows.BrowseField();
            this.pnlSizes = new ElteRio.Windows.PanelEx();
            this.toolbarSizes = new System.Windows.Forms.ToolStrip();
            this.txtSizeLookup = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnNewSize = new System.Windows.Forms.ToolStripButton();
            this.cboItemSizeGroups = new ElteRio.Windows.ComboBoxStringValueField();
            this.lbSizes = new System.Windows.Forms.CheckedListBox();
            this.pnlColor = new ElteRio.Windows.PanelEx();
            this.toolbarColors = new System.Windows.Forms.ToolStrip();
            this.txtColorLookup = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnNewColor = new System.Windows.Forms.ToolStripButton();
            this.cboItemColorGroups = new ElteRio.Windows.ComboBoxStringValueField();
            this.lbColors = new System.Windows.Forms.CheckedListBox();
            this.cbIncludePropertyNameInItemName = new ElteRio.Windows.CheckBoxEx();
            this.cbIncludePropertyCodeInItemName = new ElteRio.Windows.CheckBoxEx();
            this.cbIncludePropertyCodeInItemCode = new ElteRio.Windows.CheckBoxEx();
            this.pnlItemVariants = new ElteRio.Windows.PanelEx();
            this.dgvItemVariants = new System.Windows.Forms.DataGridView();
            this.COL_DELETE = new System.Windows.Forms.DataGridViewImageColumn();
            this.COL_CODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_UOM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_SELL_PRICE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_CATEGORY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_SUBCATEGORY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_BRAND = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_MANUFACTURER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_SIZE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_COLOR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_FOR_GNDR_GP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_FOR_AGE_GP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_FOR_SEASON = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_QUALITY_GP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_DESCRIPTION = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_SEARCH_TAGS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_PROPERTY1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_PROPERTY2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_PROPERTY3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_SKIP_DISCOUNT_RULES = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.ctrlTab.SuspendLayout();
            this.tabItemDetails.SuspendLayout();
            this.tabItemVariants.SuspendLayout();
            this.tblItemDetails.SuspendLayout();
            this.pnlRow1.SuspendLayout();
            this.pnlRow2.SuspendLayout();
            this.pnlRow3.SuspendLayout();
            this.pnlSizes.SuspendLayout();
            this.toolbarSizes.SuspendLayout();
            this.pnlColor.SuspendLayout();
            this.toolbarColors.SuspendLayout();
            this.pnlItemVariants.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemVariants)).BeginInit();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.ctrlTab, 0, 0);
            this.tblMain.Controls.Add(this.tblButtons, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.TabIndex = 0;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnSave, 1, 0);
            this.tblButtons.Controls.Add(this.btnClose, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Enabled = false;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSave.Name = "btnSave";
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctrlTab
            // 
            this.ctrlTab._ActiveColor = System.Drawing.Color.FromArgb(35, 168, 109);
            this.ctrlTab._BaseColor = System.Drawing.Color.FromArgb(45, 47, 49);
            this.ctrlTab.Controls.Add(this.tabItemDetails);
            this.ctrlTab.Controls.Add(this.tabItemVariants);
            this.ctrlTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTab.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTab.ItemSize = new System.Drawing.Size(175, 35);
            this.ctrlTab.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTab.Name = "ctrlTab";
            this.ctrlTab.SelectedIndex = 0;
            this.ctrlTab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTab.TabIndex = 0;
            this.ctrlTab.SelectedIndexChanged += new System.EventHandler(this.ctrlTab_SelectedIndexChanged);
            // 
            // tabItemDetails
            // 
            this.tabItemDetails.Controls.Add(this.tblItemDetails);
            this.tabItemDetails.Name = "tabItemDetails";
            this.tabItemDetails.TabIndex = 0;
            this.tabItemDetails.Text = "ITEM_DETAILS";
            // 
            // tabItemVariants
            // 
            this.tabItemVariants.Controls.Add(this.pnlItemVariants);
            this.tabItemVariants.Name = "tabItemVariants";
            this.tabItemVariants.TabIndex = 1;
            this.tabItemVariants.Text = "ITEM_VARIANTS";
            // 
            // tblItemDetails
            // 
            this.tblItemDetails.ColumnCount = 3;
            this.tblItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblItemDetails.Controls.Add(this.pnlRow1, 0, 0);
            this.tblItemDetails.Controls.Add(this.pnlRow2, 1, 0);
            this.tblItemDetails.Controls.Add(this.pnlRow3, 2, 0);
            this.tblItemDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblItemDetails.Name = "tblItemDetails";
            this.tblItemDetails.RowCount = 1;
            this.tblItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblItemDetails.TabIndex = 0;
            // 
            // pnlRow1
            // 
            this.pnlRow1.AutoScroll = true;
            this.pnlRow1.Controls.Add(this.fldDefaultSettingQuantity);
            this.pnlRow1.Controls.Add(this.separator8);
            this.pnlRow1.Controls.Add(this.fldReOrderLevel);
            this.pnlRow1.Controls.Add(this.separator7);
            this.pnlRow1.Controls.Add(this.fldMaximumSellingQuantity);
            this.pnlRow1.Controls.Add(this.separator6);
            this.pnlRow1.Controls.Add(this.fldMinimumSellingQuantity);
            this.pnlRow1.Controls.Add(this.separator5);
            this.pnlRow1.Controls.Add(this.cbPriceInclusiveTax);
            this.pnlRow1.Controls.Add(this.fldSellingPricePerUnit);
            this.pnlRow1.Controls.Add(this.separator4);
            this.pnlRow1.Controls.Add(this.cboUnitOfMeasure);
            this.pnlRow1.Controls.Add(this.separator3);
            this.pnlRow1.Controls.Add(this.fldDescription);
            this.pnlRow1.Controls.Add(this.separator2);
            this.pnlRow1.Controls.Add(this.fldItemName);
            this.pnlRow1.Controls.Add(this.separator1);
            this.pnlRow1.Controls.Add(this.fldItemCommonCode);
            this.pnlRow1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRow1.Name = "pnlRow1";
            // 
            // pnlRow2
            // 
            this.pnlRow2.AutoScroll = true;
            this.pnlRow2.Controls.Add(this.fldImage);
            this.pnlRow2.Controls.Add(this.separator22);
            this.pnlRow2.Controls.Add(this.fldProperty3);
            this.pnlRow2.Controls.Add(this.separator23);
            this.pnlRow2.Controls.Add(this.fldProperty2);
            this.pnlRow2.Controls.Add(this.separator20);
            this.pnlRow2.Controls.Add(this.fldProperty1);
            this.pnlRow2.Controls.Add(this.separator19);
            this.pnlRow2.Controls.Add(this.fldSearchTags);
            this.pnlRow2.Controls.Add(this.separator18);
            this.pnlRow2.Controls.Add(this.cboQualityGroup);
            this.pnlRow2.Controls.Add(this.separator15);
            this.pnlRow2.Controls.Add(this.cboForSeason);
            this.pnlRow2.Controls.Add(this.separator14);
            this.pnlRow2.Controls.Add(this.cboForAgeGroup);
            this.pnlRow2.Controls.Add(this.separator13);
            this.pnlRow2.Controls.Add(this.cboForGenderGroup);
            this.pnlRow2.Controls.Add(this.separator12);
            this.pnlRow2.Controls.Add(this.cboManufacturer);
            this.pnlRow2.Controls.Add(this.separator11);
            this.pnlRow2.Controls.Add(this.cboItemBrand);
            this.pnlRow2.Controls.Add(this.separator10);
            this.pnlRow2.Controls.Add(this.cboItemSubCategory);
            this.pnlRow2.Controls.Add(this.separator9);
            this.pnlRow2.Controls.Add(this.cboItemCategory);
            this.pnlRow2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRow2.Name = "pnlRow2";
            // 
            // pnlRow3
            // 
            this.pnlRow3.AutoScroll = true;
            this.pnlRow3.Controls.Add(this.cbIncludePropertyCodeInItemCode);
            this.pnlRow3.Controls.Add(this.separator21);
            this.pnlRow3.Controls.Add(this.cbIncludePropertyCodeInItemName);
            this.pnlRow3.Controls.Add(this.cbIncludePropertyNameInItemName);
            this.pnlRow3.Controls.Add(this.separator17);
            this.pnlRow3.Controls.Add(this.pnlColor);
            this.pnlRow3.Controls.Add(this.separator16);
            this.pnlRow3.Controls.Add(this.pnlSizes);
            this.pnlRow3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRow3.Name = "pnlRow3";
            // 
            // fldItemCommonCode
            // 
            this.fldItemCommonCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldItemCommonCode.Name = "fldItemCommonCode";
            this.fldItemCommonCode.TabIndex = 0;
            this.fldItemCommonCode._LabelText = "ITEM_COMMON_CODE";
            this.fldItemCommonCode.Margin = new System.Windows.Forms.Padding(0);
            this.fldItemCommonCode.Size = new System.Drawing.Size(279, 41);
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 3;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Size = new System.Drawing.Size(279, 3);
            this.separator1.TabStop = false;
            // 
            // fldItemName
            // 
            this.fldItemName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldItemName.Name = "fldItemName";
            this.fldItemName.TabIndex = 1;
            this.fldItemName._LabelText = "ITEM_NAME";
            this.fldItemName.Margin = new System.Windows.Forms.Padding(0);
            this.fldItemName.Size = new System.Drawing.Size(279, 41);
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 3;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Margin = new System.Windows.Forms.Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Size = new System.Drawing.Size(279, 3);
            this.separator2.TabStop = false;
            // 
            // fldDescription
            // 
            this.fldDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldDescription.Name = "fldDescription";
            this.fldDescription.TabIndex = 2;
            this.fldDescription._LabelText = "DESCRIPTION";
            this.fldDescription.Margin = new System.Windows.Forms.Padding(0);
            this.fldDescription.Size = new System.Drawing.Size(279, 41);
            // 
            // separator3
            // 
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 3;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Margin = new System.Windows.Forms.Padding(0);
            this.separator3.Name = "separator3";
            this.separator3.Size = new System.Drawing.Size(279, 3);
            this.separator3.TabStop = false;
            // 
            // cboUnitOfMeasure
            // 
            this.cboUnitOfMeasure.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboUnitOfMeasure.Name = "cboUnitOfMeasure";
            this.cboUnitOfMeasure.TabIndex = 3;
            this.cboUnitOfMeasure._LabelText = "UNIT_OF_MEASURE";
            this.cboUnitOfMeasure.Margin = new System.Windows.Forms.Padding(0);
            this.cboUnitOfMeasure.Size = new System.Drawing.Size(279, 41);
            // 
            // separator4
            // 
            this.separator4._BorderStyle3D = true;
            this.separator4._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator4._SeparatorHeight = 3;
            this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator4.Enabled = false;
            this.separator4.Margin = new System.Windows.Forms.Padding(0);
            this.separator4.Name = "separator4";
            this.separator4.Size = new System.Drawing.Size(279, 3);
            this.separator4.TabStop = false;
            // 
            // fldSellingPricePerUnit
            // 
            this.fldSellingPricePerUnit.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldSellingPricePerUnit.Name = "fldSellingPricePerUnit";
            this.fldSellingPricePerUnit.TabIndex = 4;
            this.fldSellingPricePerUnit._LabelText = "SELLING_PRICE_PER_UNIT";
            this.fldSellingPricePerUnit.Margin = new System.Windows.Forms.Padding(0);
            this.fldSellingPricePerUnit.Size = new System.Drawing.Size(279, 41);
            // 
            // cbPriceInclusiveTax
            // 
            this.cbPriceInclusiveTax.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbPriceInclusiveTax.Name = "cbPriceInclusiveTax";
            this.cbPriceInclusiveTax.TabIndex = 5;
            this.cbPriceInclusiveTax.Text = "PRICE_INCLUSIVE_TAX";
            this.cbPriceInclusiveTax.Size = new System.Drawing.Size(279, 24);
            // 
            // separator5
            // 
            this.separator5._BorderStyle3D = true;
            this.separator5._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator5._SeparatorHeight = 3;
            this.separator5.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator5.Enabled = false;
            this.separator5.Margin = new System.Windows.Forms.Padding(0);
            this.separator5.Name = "separator5";
            this.separator5.Size = new System.Drawing.Size(279, 3);
            this.separator5.TabStop = false;
            // 
            // fldMinimumSellingQuantity
            // 
            this.fldMinimumSellingQuantity.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldMinimumSellingQuantity.Name = "fldMinimumSellingQuantity";
            this.fldMinimumSellingQuantity.TabIndex = 6;
            this.fldMinimumSellingQuantity._LabelText = "MINIMUM_SELLING_QUANTITY";
            this.fldMinimumSellingQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.fldMinimumSellingQuantity.Size = new System.Drawing.Size(279, 41);
            // 
            // separator6
            // 
            this.separator6._BorderStyle3D = true;
            this.separator6._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator6._SeparatorHeight = 3;
            this.separator6.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator6.Enabled = false;
            this.separator6.Margin = new System.Windows.Forms.Padding(0);
            this.separator6.Name = "separator6";
            this.separator6.Size = new System.Drawing.Size(279, 3);
            this.separator6.TabStop = false;
            // 
            // fldMaximumSellingQuantity
            // 
            this.fldMaximumSellingQuantity.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldMaximumSellingQuantity.Name = "fldMaximumSellingQuantity";
            this.fldMaximumSellingQuantity.TabIndex = 7;
            this.fldMaximumSellingQuantity._LabelText = "MAXIMUM_SELLING_QUANTITY";
            this.fldMaximumSellingQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.fldMaximumSellingQuantity.Size = new System.Drawing.Size(279, 41);
            // 
            // separator7
            // 
            this.separator7._BorderStyle3D = true;
            this.separator7._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator7._SeparatorHeight = 3;
            this.separator7.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator7.Enabled = false;
            this.separator7.Margin = new System.Windows.Forms.Padding(0);
            this.separator7.Name = "separator7";
            this.separator7.Size = new System.Drawing.Size(279, 3);
            this.separator7.TabStop = false;
            // 
            // fldReOrderLevel
            // 
            this.fldReOrderLevel.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldReOrderLevel.Name = "fldReOrderLevel";
            this.fldReOrderLevel.TabIndex = 8;
            this.fldReOrderLevel._LabelText = "RE_ORDER_LEVEL";
            this.fldReOrderLevel.Margin = new System.Windows.Forms.Padding(0);
            this.fldReOrderLevel.Size = new System.Drawing.Size(279, 41);
            // 
            // separator8
            // 
            this.separator8._BorderStyle3D = true;
            this.separator8._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator8._SeparatorHeight = 3;
            this.separator8.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator8.Enabled = false;
            this.separator8.Margin = new System.Windows.Forms.Padding(0);
            this.separator8.Name = "separator8";
            this.separator8.Size = new System.Drawing.Size(279, 3);
            this.separator8.TabStop = false;
            // 
            // fldDefaultSettingQuantity
            // 
            this.fldDefaultSettingQuantity.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldDefaultSettingQuantity.Name = "fldDefaultSettingQuantity";
            this.fldDefaultSettingQuantity.TabIndex = 9;
            this.fldDefaultSettingQuantity._LabelText = "DEFAULT_SELLING_QUANTITY";
            this.fldDefaultSettingQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.fldDefaultSettingQuantity.Size = new System.Drawing.Size(279, 41);
            // 
            // cboItemCategory
            // 
            this.cboItemCategory.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboItemCategory.Name = "cboItemCategory";
            this.cboItemCategory.TabIndex = 10;
            this.cboItemCategory._LabelText = "ITEM_CATEGORY";
            this.cboItemCategory.Margin = new System.Windows.Forms.Padding(0);
            this.cboItemCategory.Size = new System.Drawing.Size(279, 41);
            // 
            // separator9
            // 
            this.separator9._BorderStyle3D = true;
            this.separator9._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator9._SeparatorHeight = 3;
            this.separator9.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator9.Enabled = false;
            this.separator9.Margin = new System.Windows.Forms.Padding(0);
            this.separator9.Name = "separator9";
            this.separator9.Size = new System.Drawing.Size(279, 3);
            this.separator9.TabStop = false;
            // 
            // cboItemSubCategory
            // 
            this.cboItemSubCategory.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboItemSubCategory.Name = "cboItemSubCategory";
            this.cboItemSubCategory.TabIndex = 11;
            this.cboItemSubCategory._LabelText = "ITEM_SUB_CATEGORY";
            this.cboItemSubCategory.Margin = new System.Windows.Forms.Padding(0);
            this.cboItemSubCategory.Size = new System.Drawing.Size(279, 41);
            // 
            // separator10
            // 
            this.separator10._BorderStyle3D = true;
            this.separator10._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator10._SeparatorHeight = 3;
            this.separator10.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator10.Enabled = false;
            this.separator10.Margin = new System.Windows.Forms.Padding(0);
            this.separator10.Name = "separator10";
            this.separator10.Size = new System.Drawing.Size(279, 3);
            this.separator10.TabStop = false;
            // 
            // cboItemBrand
            // 
            this.cboItemBrand.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboItemBrand.Name = "cboItemBrand";
            this.cboItemBrand.TabIndex = 12;
            this.cboItemBrand._LabelText = "ITEM_BRAND";
            this.cboItemBrand.Margin = new System.Windows.Forms.Padding(0);
            this.cboItemBrand.Size = new System.Drawing.Size(279, 41);
            // 
            // separator11
            // 
            this.separator11._BorderStyle3D = true;
            this.separator11._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator11._SeparatorHeight = 3;
            this.separator11.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator11.Enabled = false;
            this.separator11.Margin = new System.Windows.Forms.Padding(0);
            this.separator11.Name = "separator11";
            this.separator11.Size = new System.Drawing.Size(279, 3);
            this.separator11.TabStop = false;
            // 
            // cboManufacturer
            // 
            this.cboManufacturer.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboManufacturer.Name = "cboManufacturer";
            this.cboManufacturer.TabIndex = 13;
            this.cboManufacturer._LabelText = "MANUFACTURER";
            this.cboManufacturer.Margin = new System.Windows.Forms.Padding(0);
            this.cboManufacturer.Size = new System.Drawing.Size(279, 41);
            // 
            // separator12
            // 
            this.separator12._BorderStyle3D = true;
            this.separator12._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator12._SeparatorHeight = 3;
            this.separator12.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator12.Enabled = false;
            this.separator12.Margin = new System.Windows.Forms.Padding(0);
            this.separator12.Name = "separator12";
            this.separator12.Size = new System.Drawing.Size(279, 3);
            this.separator12.TabStop = false;
            // 
            // cboForGenderGroup
            // 
            this.cboForGenderGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboForGenderGroup.Name = "cboForGenderGroup";
            this.cboForGenderGroup.TabIndex = 14;
            this.cboForGenderGroup._LabelText = "FOR_GENDER_GROUP";
            this.cboForGenderGroup.Margin = new System.Windows.Forms.Padding(0);
            this.cboForGenderGroup.Size = new System.Drawing.Size(279, 41);
            // 
            // separator13
            // 
            this.separator13._BorderStyle3D = true;
            this.separator13._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator13._SeparatorHeight = 3;
            this.separator13.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator13.Enabled = false;
            this.separator13.Margin = new System.Windows.Forms.Padding(0);
            this.separator13.Name = "separator13";
            this.separator13.Size = new System.Drawing.Size(279, 3);
            this.separator13.TabStop = false;
            // 
            // cboForAgeGroup
            // 
            this.cboForAgeGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboForAgeGroup.Name = "cboForAgeGroup";
            this.cboForAgeGroup.TabIndex = 15;
            this.cboForAgeGroup._LabelText = "FOR_AGE_GROUP";
            this.cboForAgeGroup.Margin = new System.Windows.Forms.Padding(0);
            this.cboForAgeGroup.Size = new System.Drawing.Size(279, 41);
            // 
            // separator14
            // 
            this.separator14._BorderStyle3D = true;
            this.separator14._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator14._SeparatorHeight = 3;
            this.separator14.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator14.Enabled = false;
            this.separator14.Margin = new System.Windows.Forms.Padding(0);
            this.separator14.Name = "separator14";
            this.separator14.Size = new System.Drawing.Size(279, 3);
            this.separator14.TabStop = false;
            // 
            // cboForSeason
            // 
            this.cboForSeason.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboForSeason.Name = "cboForSeason";
            this.cboForSeason.TabIndex = 16;
            this.cboForSeason._LabelText = "FOR_SEASON";
            this.cboForSeason.Margin = new System.Windows.Forms.Padding(0);
            this.cboForSeason.Size = new System.Drawing.Size(279, 41);
            // 
            // separator15
            // 
            this.separator15._BorderStyle3D = true;
            this.separator15._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator15._SeparatorHeight = 3;
            this.separator15.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator15.Enabled = false;
            this.separator15.Margin = new System.Windows.Forms.Padding(0);
            this.separator15.Name = "separator15";
            this.separator15.Size = new System.Drawing.Size(279, 3);
            this.separator15.TabStop = false;
            // 
            // cboQualityGroup
            // 
            this.cboQualityGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboQualityGroup.Name = "cboQualityGroup";
            this.cboQualityGroup.TabIndex = 17;
            this.cboQualityGroup._LabelText = "QUALITY_GROUP";
            this.cboQualityGroup.Margin = new System.Windows.Forms.Padding(0);
            this.cboQualityGroup.Size = new System.Drawing.Size(279, 41);
            // 
            // separator18
            // 
            this.separator18._BorderStyle3D = true;
            this.separator18._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator18._SeparatorHeight = 3;
            this.separator18.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator18.Enabled = false;
            this.separator18.Margin = new System.Windows.Forms.Padding(0);
            this.separator18.Name = "separator18";
            this.separator18.Size = new System.Drawing.Size(279, 3);
            this.separator18.TabStop = false;
            // 
            // fldSearchTags
            // 
            this.fldSearchTags.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldSearchTags.Name = "fldSearchTags";
            this.fldSearchTags.TabIndex = 18;
            this.fldSearchTags._LabelText = "SEARCH_TAGS";
            this.fldSearchTags.Margin = new System.Windows.Forms.Padding(0);
            this.fldSearchTags.Size = new System.Drawing.Size(279, 41);
            // 
            // separator19
            // 
            this.separator19._BorderStyle3D = true;
            this.separator19._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator19._SeparatorHeight = 3;
            this.separator19.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator19.Enabled = false;
            this.separator19.Margin = new System.Windows.Forms.Padding(0);
            this.separator19.Name = "separator19";
            this.separator19.Size = new System.Drawing.Size(279, 3);
            this.separator19.TabStop = false;
            // 
            // fldProperty1
            // 
            this.fldProperty1.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldProperty1.Name = "fldProperty1";
            this.fldProperty1.TabIndex = 19;
            this.fldProperty1._LabelText = "PROPERTY1";
            this.fldProperty1.Margin = new System.Windows.Forms.Padding(0);
            this.fldProperty1.Size = new System.Drawing.Size(279, 41);
            // 
            // separator20
            // 
            this.separator20._BorderStyle3D = true;
            this.separator20._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator20._SeparatorHeight = 3;
            this.separator20.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator20.Enabled = false;
            this.separator20.Margin = new System.Windows.Forms.Padding(0);
            this.separator20.Name = "separator20";
            this.separator20.Size = new System.Drawing.Size(279, 3);
            this.separator20.TabStop = false;
            // 
            // fldProperty2
            // 
            this.fldProperty2.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldProperty2.Name = "fldProperty2";
            this.fldProperty2.TabIndex = 20;
            this.fldProperty2._LabelText = "PROPERTY2";
            this.fldProperty2.Margin = new System.Windows.Forms.Padding(0);
            this.fldProperty2.Size = new System.Drawing.Size(279, 41);
            // 
            // separator23
            // 
            this.separator23._BorderStyle3D = true;
            this.separator23._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator23._SeparatorHeight = 3;
            this.separator23.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator23.Enabled = false;
            this.separator23.Margin = new System.Windows.Forms.Padding(0);
            this.separator23.Name = "separator23";
            this.separator23.Size = new System.Drawing.Size(279, 3);
            this.separator23.TabStop = false;
            // 
            // fldProperty3
            // 
            this.fldProperty3.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldProperty3.Name = "fldProperty3";
            this.fldProperty3.TabIndex = 21;
            this.fldProperty3._LabelText = "PROPERTY3";
            this.fldProperty3.Margin = new System.Windows.Forms.Padding(0);
            this.fldProperty3.Size = new System.Drawing.Size(279, 41);
            // 
            // separator22
            // 
            this.separator22._BorderStyle3D = true;
            this.separator22._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator22._SeparatorHeight = 3;
            this.separator22.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator22.Enabled = false;
            this.separator22.Margin = new System.Windows.Forms.Padding(0);
            this.separator22.Name = "separator22";
            this.separator22.Size = new System.Drawing.Size(279, 3);
            this.separator22.TabStop = false;
            // 
            // fldImage
            // 
            this.fldImage.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldImage.Name = "fldImage";
            this.fldImage.TabIndex = 22;
            this.fldImage._LabelText = "IMAGE";
            this.fldImage.Margin = new System.Windows.Forms.Padding(0);
            this.fldImage.Size = new System.Drawing.Size(279, 41);
            // 
            // pnlSizes
            // 
            this.pnlSizes.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSizes.Name = "pnlSizes";
            this.pnlSizes.TabIndex = 23;
            this.pnlSizes.Size = new System.Drawing.Size(279, 200);
            // 
            // separator16
            // 
            this.separator16._BorderStyle3D = true;
            this.separator16._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator16._SeparatorHeight = 3;
            this.separator16.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator16.Enabled = false;
            this.separator16.Margin = new System.Windows.Forms.Padding(0);
            this.separator16.Name = "separator16";
            this.separator16.Size = new System.Drawing.Size(279, 3);
            this.separator16.TabStop = false;
            // 
            // pnlColor
            // 
            this.pnlColor.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlColor.Name = "pnlColor";
            this.pnlColor.TabIndex = 24;
            this.pnlColor.Size = new System.Drawing.Size(279, 200);
            // 
            // separator17
            // 
            this.separator17._BorderStyle3D = true;
            this.separator17._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator17._SeparatorHeight = 3;
            this.separator17.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator17.Enabled = false;
            this.separator17.Margin = new System.Windows.Forms.Padding(0);
            this.separator17.Name = "separator17";
            this.separator17.Size = new System.Drawing.Size(279, 3);
            this.separator17.TabStop = false;
            // 
            // cbIncludePropertyNameInItemName
            // 
            this.cbIncludePropertyNameInItemName.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbIncludePropertyNameInItemName.Name = "cbIncludePropertyNameInItemName";
            this.cbIncludePropertyNameInItemName.TabIndex = 25;
            this.cbIncludePropertyNameInItemName.Text = "INCLUDE_PROPERTY_NAME_IN_ITEM_NAME";
            this.cbIncludePropertyNameInItemName.Size = new System.Drawing.Size(279, 24);
            // 
            // cbIncludePropertyCodeInItemName
            // 
            this.cbIncludePropertyCodeInItemName.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbIncludePropertyCodeInItemName.Name = "cbIncludePropertyCodeInItemName";
            this.cbIncludePropertyCodeInItemName.TabIndex = 26;
            this.cbIncludePropertyCodeInItemName.Text = "INCLUDE_PROPERTY_CODE_IN_ITEM_NAME";
            this.cbIncludePropertyCodeInItemName.Size = new System.Drawing.Size(279, 24);
            // 
            // separator21
            // 
            this.separator21._BorderStyle3D = true;
            this.separator21._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator21._SeparatorHeight = 3;
            this.separator21.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator21.Enabled = false;
            this.separator21.Margin = new System.Windows.Forms.Padding(0);
            this.separator21.Name = "separator21";
            this.separator21.Size = new System.Drawing.Size(279, 3);
            this.separator21.TabStop = false;
            // 
            // cbIncludePropertyCodeInItemCode
            // 
            this.cbIncludePropertyCodeInItemCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbIncludePropertyCodeInItemCode.Name = "cbIncludePropertyCodeInItemCode";
            this.cbIncludePropertyCodeInItemCode.TabIndex = 27;
            this.cbIncludePropertyCodeInItemCode.Text = "INCLUDE_PROPERTY_CODE_IN_ITEM_CODE";
            this.cbIncludePropertyCodeInItemCode.Size = new System.Drawing.Size(279, 24);
            this.fldItemCommonCode._Extended = true;
            this.fldItemCommonCode._OnAddNewButtonClicked += new ElteRio.Windows.AddNewButtonClicked(this.fldItemCommonCode__OnAddNewButtonClicked);
            this.cboItemCategory._OnAddNewClick += new ElteRio.Windows.ComboBoxFieldEx.AddNewClickHandler(this.cboItemCategory__OnAddNewClick);
            this.cboItemSubCategory._OnAddNewClick += new ElteRio.Windows.ComboBoxFieldEx.AddNewClickHandler(this.cboItemSubCategory__OnAddNewClick);
            this.cboItemBrand._OnAddNewClick += new ElteRio.Windows.ComboBoxFieldEx.AddNewClickHandler(this.cboItemBrand__OnAddNewClick);
            this.cboManufacturer._OnAddNewClick += new ElteRio.Windows.ComboBoxFieldEx.AddNewClickHandler(this.cboManufacturer__OnAddNewClick);
            this.fldImage._OnBrowseClick += new ElteRio.Windows.BrowseField.BrowseClickHandler(this.fldImage__OnBrowseClick);
            this.cbIncludePropertyNameInItemName.CheckStateChanged += new System.EventHandler(this.cbIncludePropertyNameInItemName_CheckStateChanged);
            this.cbIncludePropertyCodeInItemName.CheckStateChanged += new System.EventHandler(this.cbIncludePropertyCodeInItemName_CheckStateChanged);
            // 
            // pnlSizes
            // 
            this.pnlSizes.Controls.Add(this.lbSizes);
            this.pnlSizes.Controls.Add(this.cboItemSizeGroups);
            this.pnlSizes.Controls.Add(this.toolbarSizes);
            // 
            // toolbarSizes
            // 
            this.toolbarSizes.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolbarSizes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.txtSizeLookup,
            this.toolStripSeparator1,
            this.btnNewSize});
            this.toolbarSizes.Name = "toolbarSizes";
            this.toolbarSizes.TabIndex = 0;
            // 
            // txtSizeLookup
            // 
            this.txtSizeLookup.Name = "txtSizeLookup";
            this.txtSizeLookup.Size = new System.Drawing.Size(150, 25);
            this.txtSizeLookup.TextChanged += new System.EventHandler(this.txtSizeLookup_TextChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // btnNewSize
            // 
            this.btnNewSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnNewSize.Name = "btnNewSize";
            this.btnNewSize.Text = "NEW";
            this.btnNewSize.Click += new System.EventHandler(this.btnNewSize_Click);
            // 
            // cboItemSizeGroups
            // 
            this.cboItemSizeGroups._LabelText = "SIZE_GROUP";
            this.cboItemSizeGroups.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboItemSizeGroups.Margin = new System.Windows.Forms.Padding(0);
            this.cboItemSizeGroups.Name = "cboItemSizeGroups";
            this.cboItemSizeGroups.Size = new System.Drawing.Size(279, 41);
            this.cboItemSizeGroups.TabIndex = 1;
            this.cboItemSizeGroups._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.cboItemSizeGroups__OnSelectedItemChanged);
            this.cboItemSizeGroups._OnKeyUp += new System.Windows.Forms.KeyEventHandler(this.cboItemSizeGroups__OnKeyUp);
            // 
            // lbSizes
            // 
            this.lbSizes.CheckOnClick = true;
            this.lbSizes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSizes.FormattingEnabled = true;
            this.lbSizes.Name = "lbSizes";
            this.lbSizes.TabIndex = 2;
            this.lbSizes.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lbSizes_ItemCheck);
            // 
            // pnlColor
            // 
            this.pnlColor.Controls.Add(this.lbColors);
            this.pnlColor.Controls.Add(this.cboItemColorGroups);
            this.pnlColor.Controls.Add(this.toolbarColors);
            // 
            // toolbarColors
            // 
            this.toolbarColors.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolbarColors.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.txtColorLookup,
            this.toolStripSeparator2,
            this.btnNewColor});
            this.toolbarColors.Name = "toolbarColors";
            this.toolbarColors.TabIndex = 0;
            // 
            // txtColorLookup
            // 
            this.txtColorLookup.Name = "txtColorLookup";
            this.txtColorLookup.Size = new System.Drawing.Size(150, 25);
            this.txtColorLookup.TextChanged += new System.EventHandler(this.txtColorLookup_TextChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // btnNewColor
            // 
            this.btnNewColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnNewColor.Name = "btnNewColor";
            this.btnNewColor.Text = "NEW";
            this.btnNewColor.Click += new System.EventHandler(this.btnNewColor_Click);
            // 
            // cboItemColorGroups
            // 
            this.cboItemColorGroups._LabelText = "COLOR_GROUP";
            this.cboItemColorGroups.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboItemColorGroups.Margin = new System.Windows.Forms.Padding(0);
            this.cboItemColorGroups.Name = "cboItemColorGroups";
            this.cboItemColorGroups.Size = new System.Drawing.Size(279, 41);
            this.cboItemColorGroups.TabIndex = 1;
            this.cboItemColorGroups._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.cboItemColorGroups__OnSelectedItemChanged);
            this.cboItemColorGroups._OnKeyUp += new System.Windows.Forms.KeyEventHandler(this.cboItemColorGroups__OnKeyUp);
            // 
            // lbColors
            // 
            this.lbColors.CheckOnClick = true;
            this.lbColors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbColors.FormattingEnabled = true;
            this.lbColors.Name = "lbColors";
            this.lbColors.TabIndex = 2;
            this.lbColors.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lbColors_ItemCheck);
            // 
            // pnlItemVariants
            // 
            this.pnlItemVariants.Controls.Add(this.dgvItemVariants);
            this.pnlItemVariants.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlItemVariants.Name = "pnlItemVariants";
            // 
            // dgvItemVariants
            // 
            this.dgvItemVariants.AllowUserToAddRows = false;
            this.dgvItemVariants.BackgroundColor = System.Drawing.Color.White;
            this.dgvItemVariants.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvItemVariants.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.COL_DELETE,
            this.COL_CODE,
            this.COL_NAME,
            this.COL_UOM,
            this.COL_SELL_PRICE,
            this.COL_CATEGORY,
            this.COL_SUBCATEGORY,
            this.COL_BRAND,
            this.COL_MANUFACTURER,
            this.COL_SIZE,
            this.COL_COLOR,
            this.COL_FOR_GNDR_GP,
            this.COL_FOR_AGE_GP,
            this.COL_FOR_SEASON,
            this.COL_QUALITY_GP,
            this.COL_DESCRIPTION,
            this.COL_SEARCH_TAGS,
            this.COL_PROPERTY1,
            this.COL_PROPERTY2,
            this.COL_PROPERTY3,
            this.COL_SKIP_DISCOUNT_RULES});
            this.dgvItemVariants.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvItemVariants.Name = "dgvItemVariants";
            this.dgvItemVariants.RowHeadersVisible = false;
            this.dgvItemVariants.TabIndex = 0;
            this.dgvItemVariants.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvItemVariants_CellMouseClick);
            this.dgvItemVariants.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItemVariants_CellMouseEnter);
            this.dgvItemVariants.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvItemVariants_CurrentCellDirtyStateChanged);
            this.dgvItemVariants.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvItemVariants_EditingControlShowing);
            // 
            // COL_DELETE
            // 
            this.COL_DELETE.HeaderText = "";
            this.COL_DELETE.Name = "COL_DELETE";
            this.COL_DELETE.ReadOnly = true;
            this.COL_DELETE.Width = 30;
            // 
            // COL_CODE
            // 
            this.COL_CODE.HeaderText = "ITEM_CODE";
            this.COL_CODE.Name = "COL_CODE";
            // 
            // COL_NAME
            // 
            this.COL_NAME.HeaderText = "ITEM_NAME";
            this.COL_NAME.Name = "COL_NAME";
            // 
            // COL_UOM
            // 
            this.COL_UOM.HeaderText = "UNIT_OF_MEASURE";
            this.COL_UOM.Name = "COL_UOM";
            this.COL_UOM.ReadOnly = true;
            // 
            // COL_SELL_PRICE
            // 
            this.COL_SELL_PRICE.HeaderText = "SELLING_PRICE";
            this.COL_SELL_PRICE.Name = "COL_SELL_PRICE";
            // 
            // COL_CATEGORY
            // 
            this.COL_CATEGORY.HeaderText = "ITEM_CATEGORY";
            this.COL_CATEGORY.Name = "COL_CATEGORY";
            this.COL_CATEGORY.ReadOnly = true;
            // 
            // COL_SUBCATEGORY
            // 
            this.COL_SUBCATEGORY.HeaderText = "ITEM_SUB_CATEGORY";
            this.COL_SUBCATEGORY.Name = "COL_SUBCATEGORY";
            this.COL_SUBCATEGORY.ReadOnly = true;
            // 
            // COL_BRAND
            // 
            this.COL_BRAND.HeaderText = "ITEM_BRAND";
            this.COL_BRAND.Name = "COL_BRAND";
            this.COL_BRAND.ReadOnly = true;
            // 
            // COL_MANUFACTURER
            // 
            this.COL_MANUFACTURER.HeaderText = "MANUFACTURER";
            this.COL_MANUFACTURER.Name = "COL_MANUFACTURER";
            this.COL_MANUFACTURER.ReadOnly = true;
            // 
            // COL_SIZE
            // 
            this.COL_SIZE.HeaderText = "SIZE";
            this.COL_SIZE.Name = "COL_SIZE";
            // 
            // COL_COLOR
            // 
            this.COL_COLOR.HeaderText = "COLOR";
            this.COL_COLOR.Name = "COL_COLOR";
            // 
            // COL_FOR_GNDR_GP
            // 
            this.COL_FOR_GNDR_GP.HeaderText = "FOR_GENDER_GROUP";
            this.COL_FOR_GNDR_GP.Name = "COL_FOR_GNDR_GP";
            // 
            // COL_FOR_AGE_GP
            // 
            this.COL_FOR_AGE_GP.HeaderText = "FOR_AGE_GROUP";
            this.COL_FOR_AGE_GP.Name = "COL_FOR_AGE_GP";
            // 
            // COL_FOR_SEASON
            // 
            this.COL_FOR_SEASON.HeaderText = "FOR_SEASON";
            this.COL_FOR_SEASON.Name = "COL_FOR_SEASON";
            // 
            // COL_QUALITY_GP
            // 
            this.COL_QUALITY_GP.HeaderText = "QUALITY_GROUP";
            this.COL_QUALITY_GP.Name = "COL_QUALITY_GP";
            // 
            // COL_DESCRIPTION
            // 
            this.COL_DESCRIPTION.HeaderText = "DESCRIPTION";
            this.COL_DESCRIPTION.Name = "COL_DESCRIPTION";
            // 
            // COL_SEARCH_TAGS
            // 
            this.COL_SEARCH_TAGS.HeaderText = "SEARCH_TAGS";
            this.COL_SEARCH_TAGS.Name = "COL_SEARCH_TAGS";
            // 
            // COL_PROPERTY1
            // 
            this.COL_PROPERTY1.HeaderText = "PROPERTY1";
            this.COL_PROPERTY1.Name = "COL_PROPERTY1";
            // 
            // COL_PROPERTY2
            // 
            this.COL_PROPERTY2.HeaderText = "PROPERTY2";
            this.COL_PROPERTY2.Name = "COL_PROPERTY2";
            // 
            // COL_PROPERTY3
            // 
            this.COL_PROPERTY3.HeaderText = "PROPERTY3";
            this.COL_PROPERTY3.Name = "COL_PROPERTY3";
            // 
            // COL_SKIP_DISCOUNT_RULES
            // 
            this.COL_SKIP_DISCOUNT_RULES.HeaderText = "SKIP_DISCOUNT_RULES";
            this.COL_SKIP_DISCOUNT_RULES.Name = "COL_SKIP_DISCOUNT_RULES";
            // 
            // ItemEditorWithVariantsEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(900, 650);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.Name = "ItemEditorWithVariantsEx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ITEM_WITH_VARIANTS";
            this.Load += new System.EventHandler(this.ItemEiditorWithVariantsEx_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ctrlTab.ResumeLayout(false);
            this.tabItemDetails.ResumeLayout(false);
            this.tabItemVariants.ResumeLayout(false);
            this.tblItemDetails.ResumeLayout(false);
            this.pnlRow1.ResumeLayout(false);
            this.pnlRow2.ResumeLayout(false);
            this.pnlRow3.ResumeLayout(false);
            this.toolbarSizes.ResumeLayout(false);
            this.toolbarSizes.PerformLayout();
            this.pnlSizes.ResumeLayout(false);
            this.pnlSizes.PerformLayout();
            this.toolbarColors.ResumeLayout(false);
            this.toolbarColors.PerformLayout();
            this.pnlColor.ResumeLayout(false);
            this.pnlColor.PerformLayout();
            this.pnlItemVariants.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemVariants)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
