namespace ElteRio.LinkedPOS
{
    partial class ProfitMarginItemRulesControl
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
            this.GridProfitMarginDefinitions = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // GridProfitMarginDefinitions
            // 
            this.GridProfitMarginDefinitions._ActiveRow = null;
            cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn1._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "ProfitMarginDefinitionName";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "NAME";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 200;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn2._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "ProfitMarginTypeName";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "TYPE";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 100;
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn3._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn3._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn3._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn3.DataPropertyName = "ProfitMarginAmountText";
            cGridColumn3.DisplayFormat = "";
            cGridColumn3.DisplayName = "AMOUNT";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 100;
            cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn4._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn4._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn4._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn4.AllowFilter = true;
            cGridColumn4.AllowSorting = true;
            cGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn4.DataPropertyName = "ProfitMarginPercenttText";
            cGridColumn4.DisplayFormat = "";
            cGridColumn4.DisplayName = "PERCENT";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 100;
            cGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn5._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn5._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn5._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn5.AllowFilter = true;
            cGridColumn5.AllowSorting = true;
            cGridColumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn5.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
            cGridColumn5.DataPropertyName = "StartedAt";
            cGridColumn5.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            cGridColumn5.DisplayName = "STARTED_AT";
            cGridColumn5.DisplayOrder = 4;
            cGridColumn5.Expression = "";
            cGridColumn5.ReadOnly = true;
            cGridColumn5.Visible = true;
            cGridColumn5.Width = 100;
            cGridColumn5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn6._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn6._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn6._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn6.AllowFilter = true;
            cGridColumn6.AllowSorting = true;
            cGridColumn6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn6.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
            cGridColumn6.DataPropertyName = "EndedAt";
            cGridColumn6.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            cGridColumn6.DisplayName = "ENDED_AT";
            cGridColumn6.DisplayOrder = 5;
            cGridColumn6.Expression = "";
            cGridColumn6.ReadOnly = true;
            cGridColumn6.Visible = true;
            cGridColumn6.Width = 100;
            cGridColumn6.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn7._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn7._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn7._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn7.AllowFilter = true;
            cGridColumn7.AllowSorting = true;
            cGridColumn7.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn7.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn7.DataPropertyName = "StatusName";
            cGridColumn7.DisplayFormat = "";
            cGridColumn7.DisplayName = "STATUS";
            cGridColumn7.DisplayOrder = 6;
            cGridColumn7.Expression = "";
            cGridColumn7.ReadOnly = true;
            cGridColumn7.Visible = true;
            cGridColumn7.Width = 100;
            cGridColumn7.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridProfitMarginDefinitions._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn1,
        cGridColumn2,
        cGridColumn3,
        cGridColumn4,
        cGridColumn5,
        cGridColumn6,
        cGridColumn7};
            this.GridProfitMarginDefinitions._HeadingText = "PROFIT_MARGIN_RULES";
            this.GridProfitMarginDefinitions._SelectedFilter = null;
            this.GridProfitMarginDefinitions._ShowDefaultImageButton = false;
            this.GridProfitMarginDefinitions._ShowDeleteButton = false;
            this.GridProfitMarginDefinitions._ShowOkButton = false;
            this.GridProfitMarginDefinitions._ShowViewButton = false;
            this.GridProfitMarginDefinitions._StatusText = "Status";
            this.GridProfitMarginDefinitions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridProfitMarginDefinitions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridProfitMarginDefinitions.IsActiveAcontrol = false;
            this.GridProfitMarginDefinitions.Location = new System.Drawing.Point(0, 0);
            this.GridProfitMarginDefinitions.Margin = new System.Windows.Forms.Padding(0);
            this.GridProfitMarginDefinitions.MinimumSize = new System.Drawing.Size(136, 133);
            this.GridProfitMarginDefinitions.Name = "GridProfitMarginDefinitions";
            this.GridProfitMarginDefinitions.Size = new System.Drawing.Size(700, 450);
            this.GridProfitMarginDefinitions.TabIndex = 1;
            this.GridProfitMarginDefinitions._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridProfitMarginDefinitions__OnGridViewLoad);
            this.GridProfitMarginDefinitions._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridProfitMarginDefinitions__OnGridViewFilter);
            this.GridProfitMarginDefinitions._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridProfitMarginDefinitions__OnNewButtonClicked);
            this.GridProfitMarginDefinitions._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.GridProfitMarginDefinitions__OnEditButtonClicked);
            this.GridProfitMarginDefinitions._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridProfitMarginDefinitions__OnRowDoubleClicked);
            // 
            // ProfitMarginItemRulesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridProfitMarginDefinitions);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ProfitMarginItemRulesControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.ProfitMarginItemRulesControl_Load);
            this.ResumeLayout(false);

        }

        #endregion

        public ElteRio.Windows.GridViewSimple GridProfitMarginDefinitions;
    }
}
