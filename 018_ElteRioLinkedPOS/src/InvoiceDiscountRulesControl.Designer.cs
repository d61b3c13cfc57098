namespace ElteRio.LinkedPOS
{
	partial class InvoiceDiscountRulesControl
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
			ElteRio.Windows.CGridColumn cGridColumn11 = new ElteRio.Windows.CGridColumn();
			this.GridInvoiceDiscountDefinitions = new ElteRio.Windows.GridViewSimple();
			this.SuspendLayout();
			// 
			// GridInvoiceDiscountDefinitions
			// 
			this.GridInvoiceDiscountDefinitions._AllowMultipleRowSelection = false;
			cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn1._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
			cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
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
			cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn2._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
			cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn2.AllowFilter = true;
			cGridColumn2.AllowSorting = true;
			cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn2.DataPropertyName = "DiscountTypeName";
			cGridColumn2.DisplayFormat = "";
			cGridColumn2.DisplayName = "TYPE";
			cGridColumn2.DisplayOrder = 1;
			cGridColumn2.Expression = "";
			cGridColumn2.ReadOnly = true;
			cGridColumn2.Visible = true;
			cGridColumn2.Width = 100;
			cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn3._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
			cGridColumn3._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
			cGridColumn3._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn3.AllowFilter = true;
			cGridColumn3.AllowSorting = true;
			cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
			cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn3.DataPropertyName = "DiscAmountText";
			cGridColumn3.DisplayFormat = "0.00";
			cGridColumn3.DisplayName = "AMOUNT";
			cGridColumn3.DisplayOrder = 2;
			cGridColumn3.Expression = "";
			cGridColumn3.ReadOnly = true;
			cGridColumn3.Visible = true;
			cGridColumn3.Width = 100;
			cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn4._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn4._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
			cGridColumn4._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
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
			cGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn5._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn5._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
			cGridColumn5._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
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
			cGridColumn5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn6._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn6._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
			cGridColumn6._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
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
			cGridColumn6.Width = 100;
			cGridColumn6.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn7._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
			cGridColumn7._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
			cGridColumn7._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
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
			cGridColumn7.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn8._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn8._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
			cGridColumn8._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn8.AllowFilter = true;
			cGridColumn8.AllowSorting = true;
			cGridColumn8.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
			cGridColumn8.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
			cGridColumn8.DataPropertyName = "StartedAt";
			cGridColumn8.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
			cGridColumn8.DisplayName = "STARTED_AT";
			cGridColumn8.DisplayOrder = 7;
			cGridColumn8.Expression = "";
			cGridColumn8.ReadOnly = true;
			cGridColumn8.Visible = true;
			cGridColumn8.Width = 100;
			cGridColumn8.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn9._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn9._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
			cGridColumn9._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn9.AllowFilter = true;
			cGridColumn9.AllowSorting = true;
			cGridColumn9.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
			cGridColumn9.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
			cGridColumn9.DataPropertyName = "EndedAt";
			cGridColumn9.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
			cGridColumn9.DisplayName = "ENDED_AT";
			cGridColumn9.DisplayOrder = 8;
			cGridColumn9.Expression = "";
			cGridColumn9.ReadOnly = true;
			cGridColumn9.Visible = true;
			cGridColumn9.Width = 100;
			cGridColumn9.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn10._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn10._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
			cGridColumn10._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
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
			cGridColumn10.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn11._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn11._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
			cGridColumn11._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn11.AllowFilter = true;
			cGridColumn11.AllowSorting = true;
			cGridColumn11.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn11.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn11.DataPropertyName = "OfficeName";
			cGridColumn11.DisplayFormat = "";
			cGridColumn11.DisplayName = "OFFICE";
			cGridColumn11.DisplayOrder = 10;
			cGridColumn11.Expression = "";
			cGridColumn11.ReadOnly = true;
			cGridColumn11.Visible = true;
			cGridColumn11.Width = 100;
			cGridColumn11.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			this.GridInvoiceDiscountDefinitions._Columns = new ElteRio.Windows.CGridColumn[] {
				cGridColumn1,
				cGridColumn2,
				cGridColumn3,
				cGridColumn4,
				cGridColumn5,
				cGridColumn6,
				cGridColumn7,
				cGridColumn8,
				cGridColumn9,
				cGridColumn10,
				cGridColumn11};
			this.GridInvoiceDiscountDefinitions._HeadingText = "INVOICE_DISCOUNT_RULES";
			this.GridInvoiceDiscountDefinitions._SelectedFilter = null;
			this.GridInvoiceDiscountDefinitions._ShowDefaultImageButton = false;
			this.GridInvoiceDiscountDefinitions._ShowDeleteButton = false;
			this.GridInvoiceDiscountDefinitions._ShowOkButton = false;
			this.GridInvoiceDiscountDefinitions._ShowViewButton = false;
			this.GridInvoiceDiscountDefinitions._StatusText = "Status";
			this.GridInvoiceDiscountDefinitions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.GridInvoiceDiscountDefinitions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GridInvoiceDiscountDefinitions.IsActiveAcontrol = false;
			this.GridInvoiceDiscountDefinitions.Location = new System.Drawing.Point(0, 0);
			this.GridInvoiceDiscountDefinitions.Margin = new System.Windows.Forms.Padding(0);
			this.GridInvoiceDiscountDefinitions.MinimumSize = new System.Drawing.Size(136, 133);
			this.GridInvoiceDiscountDefinitions.Name = "GridInvoiceDiscountDefinitions";
			this.GridInvoiceDiscountDefinitions.Size = new System.Drawing.Size(700, 450);
			this.GridInvoiceDiscountDefinitions.TabIndex = 1;
			this.GridInvoiceDiscountDefinitions._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridInvoiceDiscountDefinitions__OnGridViewLoad);
			this.GridInvoiceDiscountDefinitions._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridInvoiceDiscountDefinitions__OnNewButtonClicked);
			this.GridInvoiceDiscountDefinitions._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.GridInvoiceDiscountDefinitions__OnEditButtonClicked);
			this.GridInvoiceDiscountDefinitions._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridInvoiceDiscountDefinitions__OnRowDoubleClicked);
			this.GridInvoiceDiscountDefinitions._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridInvoiceDiscountDefinitions__OnGridViewFilter);
			// 
			// InvoiceDiscountRulesControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.GridInvoiceDiscountDefinitions);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "InvoiceDiscountRulesControl";
			this.Size = new System.Drawing.Size(700, 450);
			this.Load += new System.EventHandler(this.InvoiceDiscountControl_Load);
			this.ResumeLayout(false);

		}

		public ElteRio.Windows.GridViewSimple GridInvoiceDiscountDefinitions;
	}
}
