namespace ElteRio.LinkedPOS
{
    partial class MyOrdersListControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn3 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn4 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn5 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn6 = new ElteRio.Windows.CGridColumn();
            this.MyOrdersGrid = new ElteRio.Windows.GridViewPaged();
            this.SuspendLayout();
            // 
            // MyOrdersGrid
            // 
            this.MyOrdersGrid._AllowMultipleRowSelection = false;
            this.MyOrdersGrid._AutoRefresh = true;
            cGridColumn1._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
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
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            cGridColumn1.DataPropertyName = "OrderNumber";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "MY_ORDER#";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 125;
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
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            cGridColumn2.DataPropertyName = "ReferenceNumber";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "REFERENCE_NUMBER";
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
            cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            cGridColumn3.DataPropertyName = "OrderForBusinessName";
            cGridColumn3.DisplayFormat = "";
            cGridColumn3.DisplayName = "SUPPLIER";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 200;
            cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn4._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn4._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn4._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn4.AllowFilter = true;
            cGridColumn4.AllowSorting = true;
            cGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
            cGridColumn4.DataPropertyName = "OrderCreatedOnDateTime";
            cGridColumn4.DisplayFormat = "";
            cGridColumn4.DisplayName = "CREATED_DATE";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 125;
            cGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn5._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn5._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn5._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn5.AllowFilter = true;
            cGridColumn5.AllowSorting = true;
            cGridColumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn5.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            cGridColumn5.DataPropertyName = "OrderDecisionName";
            cGridColumn5.DisplayFormat = "";
            cGridColumn5.DisplayName = "DECISION";
            cGridColumn5.DisplayOrder = 4;
            cGridColumn5.Expression = "";
            cGridColumn5.ReadOnly = true;
            cGridColumn5.Visible = true;
            cGridColumn5.Width = 135;
            cGridColumn5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn6._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn6._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn6._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn6.AllowFilter = true;
            cGridColumn6.AllowSorting = true;
            cGridColumn6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn6.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            cGridColumn6.DataPropertyName = "OrderStatusName";
            cGridColumn6.DisplayFormat = "";
            cGridColumn6.DisplayName = "STATUS";
            cGridColumn6.DisplayOrder = 5;
            cGridColumn6.Expression = "";
            cGridColumn6.ReadOnly = true;
            cGridColumn6.Visible = true;
            cGridColumn6.Width = 100;
            cGridColumn6.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.MyOrdersGrid._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn1,
        cGridColumn2,
        cGridColumn3,
        cGridColumn4,
        cGridColumn5,
        cGridColumn6};
            this.MyOrdersGrid._HeadingText = "MY_ORDERS";
            this.MyOrdersGrid._ShowDefaultImageButton = false;
            this.MyOrdersGrid._ShowDeleteButton = false;
            this.MyOrdersGrid._ShowOkButton = false;
            this.MyOrdersGrid._ShowOnlineButton = false;
            this.MyOrdersGrid._ShowViewButton = false;
            this.MyOrdersGrid.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MyOrdersGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MyOrdersGrid.IsActiveAcontrol = false;
            this.MyOrdersGrid.Location = new System.Drawing.Point(0, 0);
            this.MyOrdersGrid.Margin = new System.Windows.Forms.Padding(0);
            this.MyOrdersGrid.MinimumSize = new System.Drawing.Size(117, 115);
            this.MyOrdersGrid.Name = "MyOrdersGrid";
            this.MyOrdersGrid.Size = new System.Drawing.Size(700, 450);
            this.MyOrdersGrid.TabIndex = 0;
            this.MyOrdersGrid._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.MyOrdersGrid__OnGridViewLoad);
            this.MyOrdersGrid._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.MyOrdersGrid__OnPageDataNeeded);
            this.MyOrdersGrid._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.MyOrdersGrid__OnNewButtonClicked);
            this.MyOrdersGrid._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.MyOrdersGrid__OnEditButtonClicked);
            this.MyOrdersGrid._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.MyOrdersGrid__OnRowDoubleClicked);
            this.MyOrdersGrid._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.MyOrdersGrid__OnGridViewFilter);
            // 
            // MyOrdersListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MyOrdersGrid);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MyOrdersListControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.MyOrdersControl_Load);
            this.ParentChanged += new System.EventHandler(this.MyOrdersControl_ParentChanged);
            this.ResumeLayout(false);

        }

        #endregion

        private ElteRio.Windows.GridViewPaged MyOrdersGrid;
    }
}
