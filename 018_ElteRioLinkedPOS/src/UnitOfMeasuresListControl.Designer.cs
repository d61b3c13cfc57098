namespace ElteRio.LinkedPOS
{
    partial class UnitOfMeasuresListControl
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
            this.GridUnitOfMeasure = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // GridUnitOfMeasure
            // 
            this.GridUnitOfMeasure._ActiveRow = null;
            this.GridUnitOfMeasure._AllowColumnGrouping = false;
            this.GridUnitOfMeasure._Columns = new ElteRio.Windows.CGridColumn[] {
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
            DataPropertyName = "UnitOfMeasureName",
            DisplayFormat = "",
            DisplayName = "NAME",
            DisplayOrder = 0,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 300,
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
            this.GridUnitOfMeasure._HeadingText = "UNIT_OF_MEASURE";
            this.GridUnitOfMeasure._SelectedFilter = null;
            this.GridUnitOfMeasure._ShowDefaultImageButton = false;
            this.GridUnitOfMeasure._ShowDeleteButton = false;
            this.GridUnitOfMeasure._ShowOkButton = false;
            this.GridUnitOfMeasure._ShowViewButton = false;
            this.GridUnitOfMeasure._StatusText = "Status";
            this.GridUnitOfMeasure.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridUnitOfMeasure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridUnitOfMeasure.IsActiveAcontrol = false;
            this.GridUnitOfMeasure.Location = new System.Drawing.Point(0, 0);
            this.GridUnitOfMeasure.Margin = new System.Windows.Forms.Padding(0);
            this.GridUnitOfMeasure.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridUnitOfMeasure.Name = "GridUnitOfMeasure";
            this.GridUnitOfMeasure.Size = new System.Drawing.Size(700, 450);
            this.GridUnitOfMeasure.TabIndex = 0;
            this.GridUnitOfMeasure._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(GridUnitOfMeasure__OnGridViewLoad);
            this.GridUnitOfMeasure._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(GridUnitOfMeasure__OnGridViewFilter);
            this.GridUnitOfMeasure._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(GridUnitOfMeasure__OnNewButtonClicked);
            this.GridUnitOfMeasure._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(GridUnitOfMeasure__OnEditButtonClicked);
            this.GridUnitOfMeasure._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(GridUnitOfMeasure__OnRowDoubleClicked);
            // 
            // UnitOfMeasuresListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Controls.Add(this.GridUnitOfMeasure);
            this.Name = "UnitOfMeasuresListControl";
            this.Size = new System.Drawing.Size(700, 450);
			this.Load += new System.EventHandler(this.UnitOfMeasureControl_Load);
            this.ResumeLayout(false);
        }
        #endregion

        private Windows.GridViewSimple GridUnitOfMeasure;

    } // Class
} // Namespace
