namespace ElteRio.LinkedPOS
{
    partial class ItemDiscountRulesControl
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
            ElteRio.Windows.CGridColumn cGridColumn7 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn8 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn9 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn10 = new ElteRio.Windows.CGridColumn();
            this.GridtemDiscountDefinitions = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // GridtemDiscountDefinitions
            // 
            this.GridtemDiscountDefinitions._ActiveRow = null;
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
            cGridColumn1.DataPropertyName = "DiscountDefinitionName";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "NAME";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 200;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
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
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Center;
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "DiscountTypeName";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "TYPE";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 100;
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn3._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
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
            cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn3.DataPropertyName = "DiscAmountText";
            cGridColumn3.DisplayFormat = "";
            cGridColumn3.DisplayName = "AMOUNT";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 100;
            cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn4._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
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
            cGridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn4.DataPropertyName = "DiscPercenttText";
            cGridColumn4.DisplayFormat = "";
            cGridColumn4.DisplayName = "PERCENT";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 100;
            cGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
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
            cGridColumn5.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn5.DataPropertyName = "AppliesToText";
            cGridColumn5.DisplayFormat = "";
            cGridColumn5.DisplayName = "APPLIES_TO";
            cGridColumn5.DisplayOrder = 4;
            cGridColumn5.Expression = "";
            cGridColumn5.ReadOnly = true;
            cGridColumn5.Visible = true;
            cGridColumn5.Width = 100;
            cGridColumn5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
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
            cGridColumn6.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn6.DataPropertyName = "ConditionText";
            cGridColumn6.DisplayFormat = "";
            cGridColumn6.DisplayName = "CONDITION";
            cGridColumn6.DisplayOrder = 5;
            cGridColumn6.Expression = "";
            cGridColumn6.ReadOnly = true;
            cGridColumn6.Visible = true;
            cGridColumn6.Width = 150;
            cGridColumn6.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn7._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn7._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn7._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn7.AllowFilter = true;
            cGridColumn7.AllowSorting = true;
            cGridColumn7.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn7.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn7.DataPropertyName = "MaxLimitText";
            cGridColumn7.DisplayFormat = "";
            cGridColumn7.DisplayName = "LIMIT";
            cGridColumn7.DisplayOrder = 6;
            cGridColumn7.Expression = "";
            cGridColumn7.ReadOnly = true;
            cGridColumn7.Visible = true;
            cGridColumn7.Width = 100;
            cGridColumn7.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn8._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn8._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn8._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn8.AllowFilter = true;
            cGridColumn8.AllowSorting = true;
            cGridColumn8.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn8.ContentType = ElteRio.Windows.enGridColumnContentType.Date;
            cGridColumn8.DataPropertyName = "StartedAt";
            cGridColumn8.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            cGridColumn8.DisplayName = "START_DATE";
            cGridColumn8.DisplayOrder = 7;
            cGridColumn8.Expression = "";
            cGridColumn8.ReadOnly = true;
            cGridColumn8.Visible = true;
            cGridColumn8.Width = 100;
            cGridColumn8.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn9._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn9._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn9._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn9.AllowFilter = true;
            cGridColumn9.AllowSorting = true;
            cGridColumn9.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn9.ContentType = ElteRio.Windows.enGridColumnContentType.Date;
            cGridColumn9.DataPropertyName = "EndedAt";
            cGridColumn9.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            cGridColumn9.DisplayName = "END_DATE";
            cGridColumn9.DisplayOrder = 8;
            cGridColumn9.Expression = "";
            cGridColumn9.ReadOnly = true;
            cGridColumn9.Visible = true;
            cGridColumn9.Width = 100;
            cGridColumn9.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn10._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn10._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn10._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn10.AllowFilter = true;
            cGridColumn10.AllowSorting = true;
            cGridColumn10.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn10.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn10.DataPropertyName = "StatusName";
            cGridColumn10.DisplayFormat = "";
            cGridColumn10.DisplayName = "STATUS";
            cGridColumn10.DisplayOrder = 9;
            cGridColumn10.Expression = "";
            cGridColumn10.ReadOnly = true;
            cGridColumn10.Visible = true;
            cGridColumn10.Width = 100;
            cGridColumn10.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            this.GridtemDiscountDefinitions._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn1,
        cGridColumn2,
        cGridColumn3,
        cGridColumn4,
        cGridColumn5,
        cGridColumn6,
        cGridColumn7,
        cGridColumn8,
        cGridColumn9,
        cGridColumn10};
            this.GridtemDiscountDefinitions._HeadingText = "ITEM_DISCOUNT_RULES";
            this.GridtemDiscountDefinitions._SelectedFilter = null;
            this.GridtemDiscountDefinitions._ShowCopyButton = true;
            this.GridtemDiscountDefinitions._ShowDefaultImageButton = false;
            this.GridtemDiscountDefinitions._ShowDeleteButton = false;
            this.GridtemDiscountDefinitions._ShowOkButton = false;
            this.GridtemDiscountDefinitions._ShowViewButton = false;
            this.GridtemDiscountDefinitions._StatusText = "Status";
            this.GridtemDiscountDefinitions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridtemDiscountDefinitions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridtemDiscountDefinitions.IsActiveAcontrol = false;
            this.GridtemDiscountDefinitions.Location = new System.Drawing.Point(0, 0);
            this.GridtemDiscountDefinitions.Margin = new System.Windows.Forms.Padding(0);
            this.GridtemDiscountDefinitions.MinimumSize = new System.Drawing.Size(136, 133);
            this.GridtemDiscountDefinitions.Name = "GridtemDiscountDefinitions";
            this.GridtemDiscountDefinitions.Size = new System.Drawing.Size(700, 450);
            this.GridtemDiscountDefinitions.TabIndex = 1;
            this.GridtemDiscountDefinitions._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridtemDiscountDefinitions__OnGridViewLoad);
            this.GridtemDiscountDefinitions._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridtemDiscountDefinitions__OnGridViewFilter);
            this.GridtemDiscountDefinitions._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridtemDiscountDefinitions__OnNewButtonClicked);
            this.GridtemDiscountDefinitions._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.GridtemDiscountDefinitions__OnEditButtonClicked);
            this.GridtemDiscountDefinitions._OnCopyButtonClicked += new ElteRio.Windows.CopyButtonClicked(this.GridtemDiscountDefinitions__OnCopyButtonClicked);
            this.GridtemDiscountDefinitions._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridtemDiscountDefinitions__OnRowDoubleClicked);
            // 
            // ItemDiscountRulesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridtemDiscountDefinitions);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ItemDiscountRulesControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.ItemDiscountRulesControl_Load);
            this.ResumeLayout(false);

        }

        #endregion

        public ElteRio.Windows.GridViewSimple GridtemDiscountDefinitions;


    }
}
