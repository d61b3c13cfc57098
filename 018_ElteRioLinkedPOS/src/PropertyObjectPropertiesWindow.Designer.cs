namespace ElteRio.LinkedPOS
{
    partial class PropertyObjectPropertiesWindow
    {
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
            if (disposing && (components != null))
            {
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
            ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn3 = new ElteRio.Windows.CGridColumn();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.ctrlTab = new ElteRio.Windows.TabControlEx();
            this.tabPerNightCharges = new System.Windows.Forms.TabPage();
            this.pnlTabPerNight = new ElteRio.Windows.PanelEx();
            this.GridPerNightCharges = new ElteRio.Windows.iGridEx();
            this.lblHeadingPerNightCharges = new ElteRio.Windows.Heading1();
            this.tabTax = new System.Windows.Forms.TabPage();
            this.pnlTabTaxes = new ElteRio.Windows.PanelEx();
            this.GridTaxes = new ElteRio.Windows.GridViewSimple();
            this.tabAmenities = new System.Windows.Forms.TabPage();
            this.pnlAmenities = new ElteRio.Windows.PanelEx();
            this.tblSelectedPropertyAmenities = new System.Windows.Forms.FlowLayoutPanel();
            this.tbPropertyAmenities = new ElteRio.Windows.ToolStripEx();
            this.lblAmenities = new System.Windows.Forms.ToolStripLabel();
            this.cboAmenities = new System.Windows.Forms.ToolStripComboBox();
            this.btnAddAmenity = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.lblHeadingPropertyAmenities = new ElteRio.Windows.Heading1();
            this.tblButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnOK = new ElteRio.Windows.ButtonEx();
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.tblFloorRoom = new System.Windows.Forms.TableLayoutPanel();
            this.pnlRoom = new System.Windows.Forms.Panel();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblPropertyUnitTypeCaption = new ElteRio.Windows.Heading1();
            this.pnlFloor = new System.Windows.Forms.Panel();
            this.lblFloor = new System.Windows.Forms.Label();
            this.lblPropertyFloorCaption = new ElteRio.Windows.Heading1();
            this.tblPropertyUnitTypeGuestCount = new System.Windows.Forms.TableLayoutPanel();
            this.pnlType = new System.Windows.Forms.Panel();
            this.cboPropertyUnitTypes = new System.Windows.Forms.ComboBox();
            this.lblPropertyTypeCaption = new ElteRio.Windows.Heading1();
            this.pnlMinGuestCount = new System.Windows.Forms.Panel();
            this.nudMinGuestCount = new System.Windows.Forms.NumericUpDown();
            this.lblMinGuestCountCaption = new ElteRio.Windows.Heading1();
            this.pnlMaxGuestCount = new System.Windows.Forms.Panel();
            this.nudMaxGuestCount = new System.Windows.Forms.NumericUpDown();
            this.lblMaxGuestCountCaption = new ElteRio.Windows.Heading1();
            this.pnlAdditionalOptions = new ElteRio.Windows.PanelEx();
            this.cbPropertyChargesInclusiveOfTaxes = new ElteRio.Windows.CheckBoxEx();
            this.tblMain.SuspendLayout();
            this.ctrlTab.SuspendLayout();
            this.tabPerNightCharges.SuspendLayout();
            this.pnlTabPerNight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridPerNightCharges)).BeginInit();
            this.tabTax.SuspendLayout();
            this.pnlTabTaxes.SuspendLayout();
            this.tabAmenities.SuspendLayout();
            this.pnlAmenities.SuspendLayout();
            this.tbPropertyAmenities.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.tblFloorRoom.SuspendLayout();
            this.pnlRoom.SuspendLayout();
            this.pnlFloor.SuspendLayout();
            this.tblPropertyUnitTypeGuestCount.SuspendLayout();
            this.pnlType.SuspendLayout();
            this.pnlMinGuestCount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinGuestCount)).BeginInit();
            this.pnlMaxGuestCount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxGuestCount)).BeginInit();
            this.pnlAdditionalOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.ctrlTab, 0, 2);
            this.tblMain.Controls.Add(this.tblButtons, 0, 4);
            this.tblMain.Controls.Add(this.tblFloorRoom, 0, 0);
            this.tblMain.Controls.Add(this.tblPropertyUnitTypeGuestCount, 0, 1);
            this.tblMain.Controls.Add(this.pnlAdditionalOptions, 0, 3);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 5;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(798, 575);
            this.tblMain.TabIndex = 1;
            // 
            // ctrlTab
            // 
            this.ctrlTab._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTab._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTab.Controls.Add(this.tabPerNightCharges);
            this.ctrlTab.Controls.Add(this.tabTax);
            this.ctrlTab.Controls.Add(this.tabAmenities);
            this.ctrlTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTab.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTab.ItemSize = new System.Drawing.Size(200, 40);
            this.ctrlTab.Location = new System.Drawing.Point(0, 65);
            this.ctrlTab.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTab.Name = "ctrlTab";
            this.ctrlTab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTab.SelectedIndex = 0;
            this.ctrlTab.Size = new System.Drawing.Size(798, 430);
            this.ctrlTab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTab.TabIndex = 0;
            this.ctrlTab.SelectedIndexChanged += new System.EventHandler(this.ctrlTab_SelectedIndexChanged);
            // 
            // tabPerNightCharges
            // 
            this.tabPerNightCharges.Controls.Add(this.pnlTabPerNight);
            this.tabPerNightCharges.Location = new System.Drawing.Point(4, 44);
            this.tabPerNightCharges.Name = "tabPerNightCharges";
            this.tabPerNightCharges.Size = new System.Drawing.Size(790, 382);
            this.tabPerNightCharges.TabIndex = 0;
            this.tabPerNightCharges.Text = "PER_NIGHT_CHARGES";
            this.tabPerNightCharges.UseVisualStyleBackColor = true;
            // 
            // pnlTabPerNight
            // 
            this.pnlTabPerNight.Controls.Add(this.GridPerNightCharges);
            this.pnlTabPerNight.Controls.Add(this.lblHeadingPerNightCharges);
            this.pnlTabPerNight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTabPerNight.Location = new System.Drawing.Point(0, 0);
            this.pnlTabPerNight.Margin = new System.Windows.Forms.Padding(1);
            this.pnlTabPerNight.Name = "pnlTabPerNight";
            this.pnlTabPerNight.Padding = new System.Windows.Forms.Padding(2);
            this.pnlTabPerNight.Size = new System.Drawing.Size(790, 382);
            this.pnlTabPerNight.TabIndex = 0;
            // 
            // GridPerNightCharges
            // 
            this.GridPerNightCharges.BackColorEvenRows = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.GridPerNightCharges.BackColorOddRows = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(251)))), ((int)(((byte)(254)))));
            this.GridPerNightCharges.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
            this.GridPerNightCharges.DefaultAutoGroupRow.Height = 22;
            this.GridPerNightCharges.DefaultRow.Height = 22;
            this.GridPerNightCharges.DefaultRow.NormalCellHeight = 22;
            this.GridPerNightCharges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridPerNightCharges.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GridPerNightCharges.Header.Height = 20;
            this.GridPerNightCharges.Header.SortInfoColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.GridPerNightCharges.Location = new System.Drawing.Point(3, 45);
            this.GridPerNightCharges.Margin = new System.Windows.Forms.Padding(0);
            this.GridPerNightCharges.MinimumSize = new System.Drawing.Size(100, 100);
            this.GridPerNightCharges.Name = "GridPerNightCharges";
            this.GridPerNightCharges.SingleClickEdit = true;
            this.GridPerNightCharges.Size = new System.Drawing.Size(784, 334);
            this.GridPerNightCharges.TabIndex = 4;
            this.GridPerNightCharges.Title = "";
            this.GridPerNightCharges.OnCellValueChanged += new ElteRio.Windows.iGridEx.CellValueChanged(this.GridPerNightCharges_OnCellValueChanged);
            this.GridPerNightCharges.OnBulkUpdateCellValueChanged += new ElteRio.Windows.iGridEx.BulkUpdateCellValueChanged(this.GridPerNightCharges_OnBulkUpdateCellValueChanged);
            this.GridPerNightCharges.CellMouseUp += new TenTec.Windows.iGridLib.iGCellMouseUpEventHandler(this.GridPerNightCharges_CellMouseUp);
            this.GridPerNightCharges.CellDoubleClick += new TenTec.Windows.iGridLib.iGCellDoubleClickEventHandler(this.GridPerNightCharges_CellDoubleClick);
            // 
            // lblHeadingPerNightCharges
            // 
            this.lblHeadingPerNightCharges._ThemeEnabled = true;
            this.lblHeadingPerNightCharges.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeadingPerNightCharges.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeadingPerNightCharges.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F);
            this.lblHeadingPerNightCharges.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeadingPerNightCharges.Location = new System.Drawing.Point(3, 3);
            this.lblHeadingPerNightCharges.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeadingPerNightCharges.Name = "lblHeadingPerNightCharges";
            this.lblHeadingPerNightCharges.Size = new System.Drawing.Size(784, 42);
            this.lblHeadingPerNightCharges.TabIndex = 0;
            this.lblHeadingPerNightCharges.Text = "PER_NIGHT_CHARGES";
            this.lblHeadingPerNightCharges.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabTax
            // 
            this.tabTax.Controls.Add(this.pnlTabTaxes);
            this.tabTax.Location = new System.Drawing.Point(4, 44);
            this.tabTax.Name = "tabTax";
            this.tabTax.Size = new System.Drawing.Size(790, 382);
            this.tabTax.TabIndex = 1;
            this.tabTax.Text = "TAXES";
            this.tabTax.UseVisualStyleBackColor = true;
            // 
            // pnlTabTaxes
            // 
            this.pnlTabTaxes.Controls.Add(this.GridTaxes);
            this.pnlTabTaxes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTabTaxes.Location = new System.Drawing.Point(0, 0);
            this.pnlTabTaxes.Margin = new System.Windows.Forms.Padding(1);
            this.pnlTabTaxes.Name = "pnlTabTaxes";
            this.pnlTabTaxes.Padding = new System.Windows.Forms.Padding(2);
            this.pnlTabTaxes.Size = new System.Drawing.Size(790, 382);
            this.pnlTabTaxes.TabIndex = 1;
            // 
            // GridTaxes
            // 
            this.GridTaxes._ActiveRow = null;
            this.GridTaxes._AllowColumnGrouping = false;
            cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn1._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "TaxDefinitionName";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "NAME";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 300;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn2._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "TaxAmountText";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "AMOUNT";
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
            cGridColumn3.DataPropertyName = "TaxPercentText";
            cGridColumn3.DisplayFormat = "";
            cGridColumn3.DisplayName = "PERCENT";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 150;
            cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridTaxes._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn1,
        cGridColumn2,
        cGridColumn3};
            this.GridTaxes._HeadingText = "TAXES";
            this.GridTaxes._SelectedFilter = null;
            this.GridTaxes._ShowDefaultImageButton = false;
            this.GridTaxes._ShowEditButton = false;
            this.GridTaxes._ShowFilterControls = false;
            this.GridTaxes._ShowOkButton = false;
            this.GridTaxes._ShowRefreshButton = false;
            this.GridTaxes._ShowViewButton = false;
            this.GridTaxes._StatusText = "Status";
            this.GridTaxes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridTaxes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridTaxes.IsActiveAcontrol = false;
            this.GridTaxes.Location = new System.Drawing.Point(3, 3);
            this.GridTaxes.Margin = new System.Windows.Forms.Padding(0);
            this.GridTaxes.MinimumSize = new System.Drawing.Size(136, 171);
            this.GridTaxes.Name = "GridTaxes";
            this.GridTaxes.Size = new System.Drawing.Size(784, 376);
            this.GridTaxes.TabIndex = 1;
            this.GridTaxes._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridTaxes__OnGridViewLoad);
            this.GridTaxes._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridTaxes__OnGridViewFilter);
            this.GridTaxes._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridTaxes__OnNewButtonClicked);
            this.GridTaxes._OnDeleteButtonClicked += new ElteRio.Windows.DeleteButtonClicked(this.GridTaxes__OnDeleteButtonClicked);
            // 
            // tabAmenities
            // 
            this.tabAmenities.Controls.Add(this.pnlAmenities);
            this.tabAmenities.Location = new System.Drawing.Point(4, 44);
            this.tabAmenities.Name = "tabAmenities";
            this.tabAmenities.Size = new System.Drawing.Size(790, 382);
            this.tabAmenities.TabIndex = 2;
            this.tabAmenities.Text = "AMENITIES";
            this.tabAmenities.UseVisualStyleBackColor = true;
            // 
            // pnlAmenities
            // 
            this.pnlAmenities.Controls.Add(this.tblSelectedPropertyAmenities);
            this.pnlAmenities.Controls.Add(this.tbPropertyAmenities);
            this.pnlAmenities.Controls.Add(this.lblHeadingPropertyAmenities);
            this.pnlAmenities.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAmenities.Location = new System.Drawing.Point(0, 0);
            this.pnlAmenities.Margin = new System.Windows.Forms.Padding(1);
            this.pnlAmenities.Name = "pnlAmenities";
            this.pnlAmenities.Padding = new System.Windows.Forms.Padding(2);
            this.pnlAmenities.Size = new System.Drawing.Size(790, 382);
            this.pnlAmenities.TabIndex = 3;
            // 
            // tblSelectedPropertyAmenities
            // 
            this.tblSelectedPropertyAmenities.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSelectedPropertyAmenities.Location = new System.Drawing.Point(3, 86);
            this.tblSelectedPropertyAmenities.Name = "tblSelectedPropertyAmenities";
            this.tblSelectedPropertyAmenities.Size = new System.Drawing.Size(784, 293);
            this.tblSelectedPropertyAmenities.TabIndex = 1;
            // 
            // tbPropertyAmenities
            // 
            this.tbPropertyAmenities.AutoSize = false;
            this.tbPropertyAmenities.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
            this.tbPropertyAmenities.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblAmenities,
            this.cboAmenities,
            this.btnAddAmenity,
            this.toolStripSeparator1});
            this.tbPropertyAmenities.Location = new System.Drawing.Point(3, 46);
            this.tbPropertyAmenities.Name = "tbPropertyAmenities";
            this.tbPropertyAmenities.Size = new System.Drawing.Size(784, 40);
            this.tbPropertyAmenities.TabIndex = 0;
            this.tbPropertyAmenities.Text = "toolStripEx1";
            // 
            // lblAmenities
            // 
            this.lblAmenities.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmenities.Name = "lblAmenities";
            this.lblAmenities.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblAmenities.Size = new System.Drawing.Size(93, 37);
            this.lblAmenities.Text = "AMENITIES";
            // 
            // cboAmenities
            // 
            this.cboAmenities.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAmenities.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAmenities.Name = "cboAmenities";
            this.cboAmenities.Size = new System.Drawing.Size(200, 40);
            this.cboAmenities.Sorted = true;
            // 
            // btnAddAmenity
            // 
            this.btnAddAmenity.AutoSize = false;
            this.btnAddAmenity.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddAmenity.Image = global::ElteRio.LinkedPOS.Properties.Resources.new_24x24;
            this.btnAddAmenity.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAddAmenity.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddAmenity.Name = "btnAddAmenity";
            this.btnAddAmenity.Size = new System.Drawing.Size(30, 27);
            this.btnAddAmenity.Text = "ADD";
            this.btnAddAmenity.Click += new System.EventHandler(this.btnAddAmenity_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 40);
            // 
            // lblHeadingPropertyAmenities
            // 
            this.lblHeadingPropertyAmenities._ThemeEnabled = true;
            this.lblHeadingPropertyAmenities.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeadingPropertyAmenities.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeadingPropertyAmenities.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadingPropertyAmenities.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeadingPropertyAmenities.Location = new System.Drawing.Point(3, 3);
            this.lblHeadingPropertyAmenities.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeadingPropertyAmenities.Name = "lblHeadingPropertyAmenities";
            this.lblHeadingPropertyAmenities.Size = new System.Drawing.Size(784, 43);
            this.lblHeadingPropertyAmenities.TabIndex = 2;
            this.lblHeadingPropertyAmenities.Text = "PROPERTY_AMENITIES";
            this.lblHeadingPropertyAmenities.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnOK, 1, 0);
            this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 535);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(798, 40);
            this.tblButtons.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.DisplayText = "";
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnOK.Location = new System.Drawing.Point(277, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(119, 34);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DisplayText = "";
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnCancel.Location = new System.Drawing.Point(402, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tblFloorRoom
            // 
            this.tblFloorRoom.ColumnCount = 2;
            this.tblFloorRoom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblFloorRoom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblFloorRoom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblFloorRoom.Controls.Add(this.pnlRoom, 0, 0);
            this.tblFloorRoom.Controls.Add(this.pnlFloor, 1, 0);
            this.tblFloorRoom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblFloorRoom.Location = new System.Drawing.Point(0, 0);
            this.tblFloorRoom.Margin = new System.Windows.Forms.Padding(0);
            this.tblFloorRoom.Name = "tblFloorRoom";
            this.tblFloorRoom.RowCount = 1;
            this.tblFloorRoom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblFloorRoom.Size = new System.Drawing.Size(798, 35);
            this.tblFloorRoom.TabIndex = 1;
            // 
            // pnlRoom
            // 
            this.pnlRoom.Controls.Add(this.lblUnit);
            this.pnlRoom.Controls.Add(this.lblPropertyUnitTypeCaption);
            this.pnlRoom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRoom.Location = new System.Drawing.Point(0, 0);
            this.pnlRoom.Margin = new System.Windows.Forms.Padding(0);
            this.pnlRoom.Name = "pnlRoom";
            this.pnlRoom.Padding = new System.Windows.Forms.Padding(1);
            this.pnlRoom.Size = new System.Drawing.Size(399, 35);
            this.pnlRoom.TabIndex = 2;
            // 
            // lblUnit
            // 
            this.lblUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUnit.Font = new System.Drawing.Font("Arial Rounded MT Bold", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnit.Location = new System.Drawing.Point(121, 1);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(277, 33);
            this.lblUnit.TabIndex = 1;
            this.lblUnit.Text = "Room#";
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPropertyUnitTypeCaption
            // 
            this.lblPropertyUnitTypeCaption._ThemeEnabled = true;
            this.lblPropertyUnitTypeCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblPropertyUnitTypeCaption.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPropertyUnitTypeCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPropertyUnitTypeCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblPropertyUnitTypeCaption.Location = new System.Drawing.Point(1, 1);
            this.lblPropertyUnitTypeCaption.Margin = new System.Windows.Forms.Padding(0);
            this.lblPropertyUnitTypeCaption.Name = "lblPropertyUnitTypeCaption";
            this.lblPropertyUnitTypeCaption.Size = new System.Drawing.Size(120, 33);
            this.lblPropertyUnitTypeCaption.TabIndex = 0;
            this.lblPropertyUnitTypeCaption.Text = "UNIT";
            this.lblPropertyUnitTypeCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlFloor
            // 
            this.pnlFloor.Controls.Add(this.lblFloor);
            this.pnlFloor.Controls.Add(this.lblPropertyFloorCaption);
            this.pnlFloor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFloor.Location = new System.Drawing.Point(399, 0);
            this.pnlFloor.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFloor.Name = "pnlFloor";
            this.pnlFloor.Padding = new System.Windows.Forms.Padding(1);
            this.pnlFloor.Size = new System.Drawing.Size(399, 35);
            this.pnlFloor.TabIndex = 1;
            // 
            // lblFloor
            // 
            this.lblFloor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFloor.Font = new System.Drawing.Font("Arial Rounded MT Bold", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFloor.Location = new System.Drawing.Point(121, 1);
            this.lblFloor.Name = "lblFloor";
            this.lblFloor.Size = new System.Drawing.Size(277, 33);
            this.lblFloor.TabIndex = 2;
            this.lblFloor.Text = "Floor#";
            this.lblFloor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPropertyFloorCaption
            // 
            this.lblPropertyFloorCaption._ThemeEnabled = true;
            this.lblPropertyFloorCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblPropertyFloorCaption.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPropertyFloorCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPropertyFloorCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblPropertyFloorCaption.Location = new System.Drawing.Point(1, 1);
            this.lblPropertyFloorCaption.Margin = new System.Windows.Forms.Padding(0);
            this.lblPropertyFloorCaption.Name = "lblPropertyFloorCaption";
            this.lblPropertyFloorCaption.Size = new System.Drawing.Size(120, 33);
            this.lblPropertyFloorCaption.TabIndex = 0;
            this.lblPropertyFloorCaption.Text = "FLOOR";
            this.lblPropertyFloorCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblPropertyUnitTypeGuestCount
            // 
            this.tblPropertyUnitTypeGuestCount.ColumnCount = 3;
            this.tblPropertyUnitTypeGuestCount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.tblPropertyUnitTypeGuestCount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tblPropertyUnitTypeGuestCount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tblPropertyUnitTypeGuestCount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblPropertyUnitTypeGuestCount.Controls.Add(this.pnlType, 0, 0);
            this.tblPropertyUnitTypeGuestCount.Controls.Add(this.pnlMinGuestCount, 1, 0);
            this.tblPropertyUnitTypeGuestCount.Controls.Add(this.pnlMaxGuestCount, 2, 0);
            this.tblPropertyUnitTypeGuestCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblPropertyUnitTypeGuestCount.Location = new System.Drawing.Point(0, 35);
            this.tblPropertyUnitTypeGuestCount.Margin = new System.Windows.Forms.Padding(0);
            this.tblPropertyUnitTypeGuestCount.Name = "tblPropertyUnitTypeGuestCount";
            this.tblPropertyUnitTypeGuestCount.RowCount = 1;
            this.tblPropertyUnitTypeGuestCount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPropertyUnitTypeGuestCount.Size = new System.Drawing.Size(798, 30);
            this.tblPropertyUnitTypeGuestCount.TabIndex = 4;
            // 
            // pnlType
            // 
            this.pnlType.Controls.Add(this.cboPropertyUnitTypes);
            this.pnlType.Controls.Add(this.lblPropertyTypeCaption);
            this.pnlType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlType.Location = new System.Drawing.Point(0, 0);
            this.pnlType.Margin = new System.Windows.Forms.Padding(0);
            this.pnlType.Name = "pnlType";
            this.pnlType.Padding = new System.Windows.Forms.Padding(1);
            this.pnlType.Size = new System.Drawing.Size(271, 30);
            this.pnlType.TabIndex = 4;
            // 
            // cboPropertyUnitTypes
            // 
            this.cboPropertyUnitTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboPropertyUnitTypes.DropDownHeight = 200;
            this.cboPropertyUnitTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPropertyUnitTypes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboPropertyUnitTypes.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPropertyUnitTypes.FormattingEnabled = true;
            this.cboPropertyUnitTypes.IntegralHeight = false;
            this.cboPropertyUnitTypes.Location = new System.Drawing.Point(91, 1);
            this.cboPropertyUnitTypes.Name = "cboPropertyUnitTypes";
            this.cboPropertyUnitTypes.Size = new System.Drawing.Size(179, 28);
            this.cboPropertyUnitTypes.Sorted = true;
            this.cboPropertyUnitTypes.TabIndex = 2;
            // 
            // lblPropertyTypeCaption
            // 
            this.lblPropertyTypeCaption._ThemeEnabled = true;
            this.lblPropertyTypeCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblPropertyTypeCaption.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPropertyTypeCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPropertyTypeCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblPropertyTypeCaption.Location = new System.Drawing.Point(1, 1);
            this.lblPropertyTypeCaption.Margin = new System.Windows.Forms.Padding(0);
            this.lblPropertyTypeCaption.Name = "lblPropertyTypeCaption";
            this.lblPropertyTypeCaption.Size = new System.Drawing.Size(90, 28);
            this.lblPropertyTypeCaption.TabIndex = 1;
            this.lblPropertyTypeCaption.Text = "TYPE";
            this.lblPropertyTypeCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlMinGuestCount
            // 
            this.pnlMinGuestCount.Controls.Add(this.nudMinGuestCount);
            this.pnlMinGuestCount.Controls.Add(this.lblMinGuestCountCaption);
            this.pnlMinGuestCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMinGuestCount.Location = new System.Drawing.Point(271, 0);
            this.pnlMinGuestCount.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMinGuestCount.Name = "pnlMinGuestCount";
            this.pnlMinGuestCount.Padding = new System.Windows.Forms.Padding(1);
            this.pnlMinGuestCount.Size = new System.Drawing.Size(263, 30);
            this.pnlMinGuestCount.TabIndex = 5;
            // 
            // nudMinGuestCount
            // 
            this.nudMinGuestCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudMinGuestCount.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudMinGuestCount.Location = new System.Drawing.Point(171, 1);
            this.nudMinGuestCount.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudMinGuestCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMinGuestCount.Name = "nudMinGuestCount";
            this.nudMinGuestCount.Size = new System.Drawing.Size(91, 26);
            this.nudMinGuestCount.TabIndex = 3;
            this.nudMinGuestCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudMinGuestCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblMinGuestCountCaption
            // 
            this.lblMinGuestCountCaption._ThemeEnabled = true;
            this.lblMinGuestCountCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblMinGuestCountCaption.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblMinGuestCountCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinGuestCountCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblMinGuestCountCaption.Location = new System.Drawing.Point(1, 1);
            this.lblMinGuestCountCaption.Margin = new System.Windows.Forms.Padding(0);
            this.lblMinGuestCountCaption.Name = "lblMinGuestCountCaption";
            this.lblMinGuestCountCaption.Size = new System.Drawing.Size(170, 28);
            this.lblMinGuestCountCaption.TabIndex = 2;
            this.lblMinGuestCountCaption.Text = "MIN_GUESTS";
            this.lblMinGuestCountCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlMaxGuestCount
            // 
            this.pnlMaxGuestCount.Controls.Add(this.nudMaxGuestCount);
            this.pnlMaxGuestCount.Controls.Add(this.lblMaxGuestCountCaption);
            this.pnlMaxGuestCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMaxGuestCount.Location = new System.Drawing.Point(534, 0);
            this.pnlMaxGuestCount.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMaxGuestCount.Name = "pnlMaxGuestCount";
            this.pnlMaxGuestCount.Padding = new System.Windows.Forms.Padding(1);
            this.pnlMaxGuestCount.Size = new System.Drawing.Size(264, 30);
            this.pnlMaxGuestCount.TabIndex = 6;
            // 
            // nudMaxGuestCount
            // 
            this.nudMaxGuestCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudMaxGuestCount.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudMaxGuestCount.Location = new System.Drawing.Point(171, 1);
            this.nudMaxGuestCount.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudMaxGuestCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMaxGuestCount.Name = "nudMaxGuestCount";
            this.nudMaxGuestCount.Size = new System.Drawing.Size(92, 26);
            this.nudMaxGuestCount.TabIndex = 5;
            this.nudMaxGuestCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudMaxGuestCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblMaxGuestCountCaption
            // 
            this.lblMaxGuestCountCaption._ThemeEnabled = true;
            this.lblMaxGuestCountCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblMaxGuestCountCaption.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblMaxGuestCountCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxGuestCountCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblMaxGuestCountCaption.Location = new System.Drawing.Point(1, 1);
            this.lblMaxGuestCountCaption.Margin = new System.Windows.Forms.Padding(0);
            this.lblMaxGuestCountCaption.Name = "lblMaxGuestCountCaption";
            this.lblMaxGuestCountCaption.Size = new System.Drawing.Size(170, 28);
            this.lblMaxGuestCountCaption.TabIndex = 4;
            this.lblMaxGuestCountCaption.Text = "MAX_GUESTS";
            this.lblMaxGuestCountCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlAdditionalOptions
            // 
            this.pnlAdditionalOptions.Controls.Add(this.cbPropertyChargesInclusiveOfTaxes);
            this.pnlAdditionalOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAdditionalOptions.Location = new System.Drawing.Point(3, 498);
            this.pnlAdditionalOptions.Name = "pnlAdditionalOptions";
            this.pnlAdditionalOptions.Size = new System.Drawing.Size(792, 34);
            this.pnlAdditionalOptions.TabIndex = 5;
            // 
            // cbPropertyChargesInclusiveOfTaxes
            // 
            this.cbPropertyChargesInclusiveOfTaxes.AutoSize = true;
            this.cbPropertyChargesInclusiveOfTaxes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPropertyChargesInclusiveOfTaxes.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPropertyChargesInclusiveOfTaxes.Location = new System.Drawing.Point(6, 6);
            this.cbPropertyChargesInclusiveOfTaxes.Name = "cbPropertyChargesInclusiveOfTaxes";
            this.cbPropertyChargesInclusiveOfTaxes.Size = new System.Drawing.Size(780, 22);
            this.cbPropertyChargesInclusiveOfTaxes.TabIndex = 1;
            this.cbPropertyChargesInclusiveOfTaxes.Text = "CHARGES_INCLUSIVE_OF_TAXES";
            this.cbPropertyChargesInclusiveOfTaxes.UseVisualStyleBackColor = true;
            this.cbPropertyChargesInclusiveOfTaxes.CheckedChanged += new System.EventHandler(this.cbPropertyChargesInclusiveOfTaxes_CheckedChanged);
            // 
            // PropertyObjectPropertiesWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PropertyObjectPropertiesWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PROPERTIES";
            this.Load += new System.EventHandler(this.PropertyObjectPropertiesWindow_Load);
            this.tblMain.ResumeLayout(false);
            this.ctrlTab.ResumeLayout(false);
            this.tabPerNightCharges.ResumeLayout(false);
            this.pnlTabPerNight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridPerNightCharges)).EndInit();
            this.tabTax.ResumeLayout(false);
            this.pnlTabTaxes.ResumeLayout(false);
            this.tabAmenities.ResumeLayout(false);
            this.pnlAmenities.ResumeLayout(false);
            this.tbPropertyAmenities.ResumeLayout(false);
            this.tbPropertyAmenities.PerformLayout();
            this.tblButtons.ResumeLayout(false);
            this.tblFloorRoom.ResumeLayout(false);
            this.pnlRoom.ResumeLayout(false);
            this.pnlFloor.ResumeLayout(false);
            this.tblPropertyUnitTypeGuestCount.ResumeLayout(false);
            this.pnlType.ResumeLayout(false);
            this.pnlMinGuestCount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudMinGuestCount)).EndInit();
            this.pnlMaxGuestCount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxGuestCount)).EndInit();
            this.pnlAdditionalOptions.ResumeLayout(false);
            this.pnlAdditionalOptions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private System.Windows.Forms.TableLayoutPanel tblButtons;
        private ElteRio.Windows.ButtonEx btnOK;
        private ElteRio.Windows.ButtonEx btnCancel;
        private System.Windows.Forms.TableLayoutPanel tblFloorRoom;
        private ElteRio.Windows.Heading1 lblPropertyFloorCaption;
        private System.Windows.Forms.Panel pnlFloor;
        private System.Windows.Forms.Panel pnlRoom;
        private ElteRio.Windows.Heading1 lblPropertyUnitTypeCaption;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblFloor;
        private System.Windows.Forms.TableLayoutPanel tblPropertyUnitTypeGuestCount;
        private System.Windows.Forms.Panel pnlType;
        private System.Windows.Forms.ComboBox cboPropertyUnitTypes;
        private ElteRio.Windows.Heading1 lblPropertyTypeCaption;
        private System.Windows.Forms.Panel pnlMinGuestCount;
        private ElteRio.Windows.Heading1 lblMinGuestCountCaption;
        private System.Windows.Forms.NumericUpDown nudMinGuestCount;
        private System.Windows.Forms.Panel pnlMaxGuestCount;
        private System.Windows.Forms.NumericUpDown nudMaxGuestCount;
        private ElteRio.Windows.Heading1 lblMaxGuestCountCaption;
        private ElteRio.Windows.TabControlEx ctrlTab;
        private System.Windows.Forms.TabPage tabPerNightCharges;
        private System.Windows.Forms.TabPage tabTax;
        private System.Windows.Forms.TabPage tabAmenities;
        private ElteRio.Windows.PanelEx pnlAmenities;
        private System.Windows.Forms.FlowLayoutPanel tblSelectedPropertyAmenities;
        private ElteRio.Windows.ToolStripEx tbPropertyAmenities;
        private System.Windows.Forms.ToolStripLabel lblAmenities;
        private System.Windows.Forms.ToolStripComboBox cboAmenities;
        private System.Windows.Forms.ToolStripButton btnAddAmenity;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private ElteRio.Windows.Heading1 lblHeadingPropertyAmenities;
        private ElteRio.Windows.PanelEx pnlTabPerNight;
        private ElteRio.Windows.PanelEx pnlTabTaxes;
        private ElteRio.Windows.GridViewSimple GridTaxes;
        private ElteRio.Windows.PanelEx pnlAdditionalOptions;
        private ElteRio.Windows.CheckBoxEx cbPropertyChargesInclusiveOfTaxes;
        private ElteRio.Windows.Heading1 lblHeadingPerNightCharges;
        private ElteRio.Windows.iGridEx GridPerNightCharges;
    }
}
