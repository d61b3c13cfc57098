namespace ElteRio.LinkedPOS
{
    partial class ManufacturersListControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.GridManufacturers = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // GridManufacturers
            // 
            this.GridManufacturers._ActiveRow = null;
            this.GridManufacturers._AllowColumnGrouping = false;
            this.GridManufacturers._Columns = new ElteRio.Windows.CGridColumn[] {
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
            DataPropertyName = "ManufacturerName",
            DisplayFormat = "",
            DisplayName = "NAME",
            DisplayOrder = 0,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 400,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable},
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
            DataPropertyName = "StatusName",
            DisplayFormat = "",
            DisplayName = "STATUS",
            DisplayOrder = 1,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 100,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable}};
            this.GridManufacturers._HeadingText = "MANUFACTURERS";
            this.GridManufacturers._SelectedFilter = null;
            this.GridManufacturers._ShowDefaultImageButton = false;
            this.GridManufacturers._ShowDeleteButton = false;
            this.GridManufacturers._ShowOkButton = false;
            this.GridManufacturers._ShowViewButton = false;
            this.GridManufacturers._StatusText = "Status";
            this.GridManufacturers.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridManufacturers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridManufacturers.IsActiveAcontrol = false;
            this.GridManufacturers.Location = new System.Drawing.Point(0, 0);
            this.GridManufacturers.Margin = new System.Windows.Forms.Padding(0);
            this.GridManufacturers.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridManufacturers.Name = "GridManufacturers";
            this.GridManufacturers.Size = new System.Drawing.Size(700, 450);
            this.GridManufacturers.TabIndex = 0;
            this.GridManufacturers._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(GridManufacturers__OnGridViewLoad);
            this.GridManufacturers._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(GridManufacturers__OnGridViewFilter);
            this.GridManufacturers._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(GridManufacturers__OnNewButtonClicked);
            this.GridManufacturers._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(GridManufacturers__OnEditButtonClicked);
            this.GridManufacturers._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(GridManufacturerss__OnRowDoubleClicked);
            // 
            // ManufacturersListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Controls.Add(this.GridManufacturers);
            this.Name = "ManufacturersListControl";
            this.Size = new System.Drawing.Size(700, 450);
			this.Load += new System.EventHandler(this.ManufacturersControl_Load);
            this.ResumeLayout(false);
        }
        #endregion

        private Windows.GridViewSimple GridManufacturers;
    }
}
