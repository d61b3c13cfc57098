namespace ElteRio.LinkedPOS
{
  partial class ItemSaleTaxRulesControl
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
      ElteRio.Windows.CGridColumn colTaxDefinitionName = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn colTaxTypeName = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn colTaxAmountText = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn colTaxPercentText = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn colAppliesToText = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn colConditionText = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn colMaxLimitText = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn colStartedAt = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn colEndedAt = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn colStatusName = new ElteRio.Windows.CGridColumn();
      this.dgvItemSaleTaxRules = new ElteRio.Windows.GridViewSimple();
      this.SuspendLayout();
      // 
      // dgvItemSaleTaxRules
      // 
      this.dgvItemSaleTaxRules._AllowMultipleRowSelection = false;
      colTaxDefinitionName._Increment = new decimal(new int[] { 1, 0, 0, 0 });
      colTaxDefinitionName._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
      colTaxDefinitionName._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
      colTaxDefinitionName.AllowFilter = true;
      colTaxDefinitionName.AllowSorting = true;
      colTaxDefinitionName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
      colTaxDefinitionName.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
      colTaxDefinitionName.DataPropertyName = "TaxDefinitionName";
      colTaxDefinitionName.DisplayFormat = "";
      colTaxDefinitionName.DisplayName = "NAME";
      colTaxDefinitionName.DisplayOrder = 0;
      colTaxDefinitionName.Expression = "";
      colTaxDefinitionName.ReadOnly = true;
      colTaxDefinitionName.Visible = true;
      colTaxDefinitionName.Width = 200;
      colTaxDefinitionName.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      colTaxTypeName._Increment = new decimal(new int[] { 1, 0, 0, 0 });
      colTaxTypeName._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
      colTaxTypeName._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
      colTaxTypeName.AllowFilter = true;
      colTaxTypeName.AllowSorting = true;
      colTaxTypeName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
      colTaxTypeName.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
      colTaxTypeName.DataPropertyName = "TaxTypeName";
      colTaxTypeName.DisplayFormat = "";
      colTaxTypeName.DisplayName = "TYPE";
      colTaxTypeName.DisplayOrder = 1;
      colTaxTypeName.Expression = "";
      colTaxTypeName.ReadOnly = true;
      colTaxTypeName.Visible = true;
      colTaxTypeName.Width = 100;
      colTaxTypeName.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      colTaxAmountText._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
      colTaxAmountText._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
      colTaxAmountText._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
      colTaxAmountText.AllowFilter = true;
      colTaxAmountText.AllowSorting = true;
      colTaxAmountText.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
      colTaxAmountText.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
      colTaxAmountText.DataPropertyName = "TaxAmountText";
      colTaxAmountText.DisplayFormat = "";
      colTaxAmountText.DisplayName = "AMOUNT";
      colTaxAmountText.DisplayOrder = 2;
      colTaxAmountText.Expression = "";
      colTaxAmountText.ReadOnly = true;
      colTaxAmountText.Visible = true;
      colTaxAmountText.Width = 100;
      colTaxAmountText.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      colTaxPercentText._Increment = new decimal(new int[] { 1, 0, 0, 0 });
      colTaxPercentText._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
      colTaxPercentText._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
      colTaxPercentText.AllowFilter = true;
      colTaxPercentText.AllowSorting = true;
      colTaxPercentText.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
      colTaxPercentText.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
      colTaxPercentText.DataPropertyName = "TaxPercentText";
      colTaxPercentText.DisplayFormat = "";
      colTaxPercentText.DisplayName = "PERCENT";
      colTaxPercentText.DisplayOrder = 3;
      colTaxPercentText.Expression = "";
      colTaxPercentText.ReadOnly = true;
      colTaxPercentText.Visible = true;
      colTaxPercentText.Width = 100;
      colTaxPercentText.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      colAppliesToText._Increment = new decimal(new int[] { 1, 0, 0, 0 });
      colAppliesToText._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
      colAppliesToText._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
      colAppliesToText.AllowFilter = true;
      colAppliesToText.AllowSorting = true;
      colAppliesToText.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
      colAppliesToText.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
      colAppliesToText.DataPropertyName = "AppliesToText";
      colAppliesToText.DisplayFormat = "";
      colAppliesToText.DisplayName = "APPLIES_TO";
      colAppliesToText.DisplayOrder = 4;
      colAppliesToText.Expression = "";
      colAppliesToText.ReadOnly = true;
      colAppliesToText.Visible = true;
      colAppliesToText.Width = 100;
      colAppliesToText.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      colConditionText._Increment = new decimal(new int[] { 1, 0, 0, 0 });
      colConditionText._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
      colConditionText._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
      colConditionText.AllowFilter = true;
      colConditionText.AllowSorting = true;
      colConditionText.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
      colConditionText.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
      colConditionText.DataPropertyName = "ConditionText";
      colConditionText.DisplayFormat = "";
      colConditionText.DisplayName = "CONDITION";
      colConditionText.DisplayOrder = 5;
      colConditionText.Expression = "";
      colConditionText.ReadOnly = true;
      colConditionText.Visible = true;
      colConditionText.Width = 100;
      colConditionText.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      colMaxLimitText._Increment = new decimal(new int[] { 1, 0, 0, 0 });
      colMaxLimitText._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
      colMaxLimitText._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
      colMaxLimitText.AllowFilter = true;
      colMaxLimitText.AllowSorting = true;
      colMaxLimitText.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
      colMaxLimitText.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
      colMaxLimitText.DataPropertyName = "MaxLimitText";
      colMaxLimitText.DisplayFormat = "";
      colMaxLimitText.DisplayName = "LIMIT";
      colMaxLimitText.DisplayOrder = 6;
      colMaxLimitText.Expression = "";
      colMaxLimitText.ReadOnly = true;
      colMaxLimitText.Visible = true;
      colMaxLimitText.Width = 100;
      colMaxLimitText.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      colStartedAt._Increment = new decimal(new int[] { 1, 0, 0, 0 });
      colStartedAt._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
      colStartedAt._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
      colStartedAt.AllowFilter = true;
      colStartedAt.AllowSorting = true;
      colStartedAt.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
      colStartedAt.ContentType = ElteRio.Windows.enGridColumnContentType.Date;
      colStartedAt.DataPropertyName = "StartedAt";
      colStartedAt.DisplayFormat = "M/d/yyyy";
      colStartedAt.DisplayName = "STARTED_AT";
      colStartedAt.DisplayOrder = 7;
      colStartedAt.Expression = "";
      colStartedAt.ReadOnly = true;
      colStartedAt.Visible = true;
      colStartedAt.Width = 100;
      colStartedAt.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      colEndedAt._Increment = new decimal(new int[] { 1, 0, 0, 0 });
      colEndedAt._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
      colEndedAt._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
      colEndedAt.AllowFilter = true;
      colEndedAt.AllowSorting = true;
      colEndedAt.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
      colEndedAt.ContentType = ElteRio.Windows.enGridColumnContentType.Date;
      colEndedAt.DataPropertyName = "EndedAt";
      colEndedAt.DisplayFormat = "M/d/yyyy";
      colEndedAt.DisplayName = "ENDED_AT";
      colEndedAt.DisplayOrder = 8;
      colEndedAt.Expression = "";
      colEndedAt.ReadOnly = true;
      colEndedAt.Visible = true;
      colEndedAt.Width = 100;
      colEndedAt.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      colStatusName._Increment = new decimal(new int[] { 1, 0, 0, 0 });
      colStatusName._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
      colStatusName._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
      colStatusName.AllowFilter = true;
      colStatusName.AllowSorting = true;
      colStatusName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
      colStatusName.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
      colStatusName.DataPropertyName = "StatusName";
      colStatusName.DisplayFormat = "";
      colStatusName.DisplayName = "STATUS";
      colStatusName.DisplayOrder = 9;
      colStatusName.Expression = "";
      colStatusName.ReadOnly = true;
      colStatusName.Visible = true;
      colStatusName.Width = 100;
      colStatusName.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      this.dgvItemSaleTaxRules._Columns = new ElteRio.Windows.CGridColumn[] {
        colTaxDefinitionName,
        colTaxTypeName,
        colTaxAmountText,
        colTaxPercentText,
        colAppliesToText,
        colConditionText,
        colMaxLimitText,
        colStartedAt,
        colEndedAt,
        colStatusName};
      this.dgvItemSaleTaxRules._HeadingText = "ITEM_SALE_TAX_RULES";
      this.dgvItemSaleTaxRules._SelectedFilter = null;
      this.dgvItemSaleTaxRules._ShowDefaultImageButton = false;
      this.dgvItemSaleTaxRules._ShowDeleteButton = false;
      this.dgvItemSaleTaxRules._ShowOkButton = false;
      this.dgvItemSaleTaxRules._ShowViewButton = false;
      this.dgvItemSaleTaxRules._StatusText = "Status";
      this.dgvItemSaleTaxRules.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.dgvItemSaleTaxRules.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgvItemSaleTaxRules.IsActiveAcontrol = false;
      this.dgvItemSaleTaxRules.Location = new System.Drawing.Point(0, 0);
      this.dgvItemSaleTaxRules.Margin = new System.Windows.Forms.Padding(0);
      this.dgvItemSaleTaxRules.MinimumSize = new System.Drawing.Size(136, 133);
      this.dgvItemSaleTaxRules.Name = "dgvItemSaleTaxRules";
      this.dgvItemSaleTaxRules.Size = new System.Drawing.Size(700, 450);
      this.dgvItemSaleTaxRules.TabIndex = 1;
      this.dgvItemSaleTaxRules._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.dgvItemSaleTaxRules__OnGridViewLoad);
      this.dgvItemSaleTaxRules._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.dgvItemSaleTaxRules__OnNewButtonClicked);
      this.dgvItemSaleTaxRules._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.dgvItemSaleTaxRules__OnEditButtonClicked);
      this.dgvItemSaleTaxRules._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.dgvItemSaleTaxRules__OnRowDoubleClicked);
      this.dgvItemSaleTaxRules._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.dgvItemSaleTaxRules__OnGridViewFilter);
      // 
      // ItemSaleTaxRulesControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.dgvItemSaleTaxRules);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Margin = new System.Windows.Forms.Padding(0);
      this.Name = "ItemSaleTaxRulesControl";
      this.Size = new System.Drawing.Size(700, 450);
      this.Load += new System.EventHandler(this.ItemSaleTaxRulesControl_Load);
      this.ResumeLayout(false);
    }

    #endregion

    public ElteRio.Windows.GridViewSimple dgvItemSaleTaxRules;
  }
}
