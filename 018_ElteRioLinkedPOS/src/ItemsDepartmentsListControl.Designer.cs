namespace ElteRio.LinkedPOS
{
    partial class ItemsDepartmentsListControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary> 
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.GridItemDepartments = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // GridItemDepartments
            // 
            this.GridItemDepartments._ActiveRow = null;
            this.GridItemDepartments._AllowColumnGrouping = false;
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
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "DepartmentCode";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "CODE";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 60;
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
            cGridColumn2.DataPropertyName = "DepartmentName";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "NAME";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 400;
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
            cGridColumn3.DataPropertyName = "StatusName";
            cGridColumn3.DisplayFormat = "";
            cGridColumn3.DisplayName = "STATUS";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 100;
            cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridItemDepartments._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn1,
        cGridColumn2,
        cGridColumn3};
            this.GridItemDepartments._HeadingText = "ITEM_DEPARTMENTS";
            this.GridItemDepartments._SelectedFilter = null;
            this.GridItemDepartments._ShowDefaultImageButton = false;
            this.GridItemDepartments._ShowDeleteButton = false;
            this.GridItemDepartments._ShowOkButton = false;
            this.GridItemDepartments._ShowViewButton = false;
            this.GridItemDepartments._StatusText = "Status";
            this.GridItemDepartments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridItemDepartments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridItemDepartments.IsActiveAcontrol = false;
            this.GridItemDepartments.Location = new System.Drawing.Point(0, 0);
            this.GridItemDepartments.Margin = new System.Windows.Forms.Padding(0);
            this.GridItemDepartments.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridItemDepartments.Name = "GridItemDepartments";
            this.GridItemDepartments.Size = new System.Drawing.Size(700, 450);
            this.GridItemDepartments.TabIndex = 0;
            this.GridItemDepartments._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridItemDepartments__OnGridViewLoad);
            this.GridItemDepartments._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridItemDepartments__OnGridViewFilter);
            this.GridItemDepartments._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridItemDepartments__OnNewButtonClicked);
            this.GridItemDepartments._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.GridItemDepartments__OnEditButtonClicked);
            this.GridItemDepartments._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridItemDepartments__OnRowDoubleClicked);
            // 
            // ItemsDepartmentsListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridItemDepartments);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ItemsDepartmentsListControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.ItemsDepartmentsListControl_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private ElteRio.Windows.GridViewSimple GridItemDepartments;

    }
}
