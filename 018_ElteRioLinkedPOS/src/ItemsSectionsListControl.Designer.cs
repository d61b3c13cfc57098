namespace ElteRio.LinkedPOS
{
    partial class ItemsSectionsListControl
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
            ElteRio.Windows.CGridColumn cGridColumn4 = new ElteRio.Windows.CGridColumn();
            this.GridItemSections = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // GridItemSections
            // 
            this.GridItemSections._ActiveRow = null;
            this.GridItemSections._AllowColumnGrouping = false;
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
            cGridColumn1.DataPropertyName = "SectionCode";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "CODE";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 100;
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
            cGridColumn2.DataPropertyName = "SectionName";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "NAME";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 250;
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
            cGridColumn3.DataPropertyName = "DepartmentName";
            cGridColumn3.DisplayFormat = "";
            cGridColumn3.DisplayName = "DEPARTMENT";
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
            cGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn4.DataPropertyName = "StatusName";
            cGridColumn4.DisplayFormat = "";
            cGridColumn4.DisplayName = "STATUS";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 100;
            cGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridItemSections._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn1,
        cGridColumn2,
        cGridColumn3,
        cGridColumn4};
            this.GridItemSections._HeadingText = "ITEM_SECTIONS";
            this.GridItemSections._SelectedFilter = null;
            this.GridItemSections._ShowDefaultImageButton = false;
            this.GridItemSections._ShowDeleteButton = false;
            this.GridItemSections._ShowOkButton = false;
            this.GridItemSections._ShowViewButton = false;
            this.GridItemSections._StatusText = "Status";
            this.GridItemSections.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridItemSections.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridItemSections.IsActiveAcontrol = false;
            this.GridItemSections.Location = new System.Drawing.Point(0, 0);
            this.GridItemSections.Margin = new System.Windows.Forms.Padding(0);
            this.GridItemSections.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridItemSections.Name = "GridItemSections";
            this.GridItemSections.Size = new System.Drawing.Size(700, 450);
            this.GridItemSections.TabIndex = 0;
            this.GridItemSections._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridItemSections__OnGridViewLoad);
            this.GridItemSections._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridItemSections__OnGridViewFilter);
            this.GridItemSections._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridItemSections__OnNewButtonClicked);
            this.GridItemSections._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.GridItemSections__OnEditButtonClicked);
            this.GridItemSections._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridItemSections__OnRowDoubleClicked);
            // 
            // ItemsSectionsListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridItemSections);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ItemsSectionsListControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.ItemsSectionsListControl_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private ElteRio.Windows.GridViewSimple GridItemSections;

    }
}
