namespace ElteRio.LinkedPOS
{
    partial class TaxesLookupDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaxesLookupDialog));
            this.GridAllTaxes = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // GridAllTaxes
            // 
            this.GridAllTaxes._AllowMultipleRowSelection = false;
            this.GridAllTaxes._AutoRereshOnEdit = false;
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
            cGridColumn1.Width = 200;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn2._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "TaxRuleFor";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "RULE_FOR";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 100;
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn3._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn3._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn3._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn3.DataPropertyName = "TaxTypeName";
            cGridColumn3.DisplayFormat = "";
            cGridColumn3.DisplayName = "TYPE";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 150;
            cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn4._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn4._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn4._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn4.AllowFilter = true;
            cGridColumn4.AllowSorting = true;
            cGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn4.DataPropertyName = "TaxAmountText";
            cGridColumn4.DisplayFormat = "";
            cGridColumn4.DisplayName = "AMOUNT";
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
            cGridColumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn5.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn5.DataPropertyName = "TaxPercentText";
            cGridColumn5.DisplayFormat = "";
            cGridColumn5.DisplayName = "PERCENT";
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
            cGridColumn6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn6.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn6.DataPropertyName = "AppliesToText";
            cGridColumn6.DisplayFormat = "";
            cGridColumn6.DisplayName = "APPLIES_TO";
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
            cGridColumn7.DataPropertyName = "ConditionText";
            cGridColumn7.DisplayFormat = "";
            cGridColumn7.DisplayName = "CONDITION";
            cGridColumn7.DisplayOrder = 6;
            cGridColumn7.Expression = "";
            cGridColumn7.ReadOnly = true;
            cGridColumn7.Visible = true;
            cGridColumn7.Width = 100;
            cGridColumn7.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn8._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn8._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn8._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn8.AllowFilter = true;
            cGridColumn8.AllowSorting = true;
            cGridColumn8.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn8.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn8.DataPropertyName = "MaxLimitText";
            cGridColumn8.DisplayFormat = "";
            cGridColumn8.DisplayName = "LIMIT";
            cGridColumn8.DisplayOrder = 7;
            cGridColumn8.Expression = "";
            cGridColumn8.ReadOnly = true;
            cGridColumn8.Visible = true;
            cGridColumn8.Width = 100;
            cGridColumn8.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn9._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn9._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn9._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn9.AllowFilter = true;
            cGridColumn9.AllowSorting = true;
            cGridColumn9.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn9.ContentType = ElteRio.Windows.enGridColumnContentType.Date;
            cGridColumn9.DataPropertyName = "StartedAt";
            cGridColumn9.DisplayFormat = "dd-MMM-yy";
            cGridColumn9.DisplayName = "STARTED_AT";
            cGridColumn9.DisplayOrder = 8;
            cGridColumn9.Expression = "";
            cGridColumn9.ReadOnly = true;
            cGridColumn9.Visible = true;
            cGridColumn9.Width = 100;
            cGridColumn9.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn10._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn10._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn10._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn10.AllowFilter = true;
            cGridColumn10.AllowSorting = true;
            cGridColumn10.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn10.ContentType = ElteRio.Windows.enGridColumnContentType.Date;
            cGridColumn10.DataPropertyName = "EndedAt";
            cGridColumn10.DisplayFormat = "dd-MMM-yy";
            cGridColumn10.DisplayName = "ENDED_AT";
            cGridColumn10.DisplayOrder = 9;
            cGridColumn10.Expression = "";
            cGridColumn10.ReadOnly = true;
            cGridColumn10.Visible = true;
            cGridColumn10.Width = 100;
            cGridColumn10.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn11._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn11._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn11._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn11.AllowFilter = true;
            cGridColumn11.AllowSorting = true;
            cGridColumn11.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn11.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn11.DataPropertyName = "StatusName";
            cGridColumn11.DisplayFormat = "";
            cGridColumn11.DisplayName = "STATUS";
            cGridColumn11.DisplayOrder = 10;
            cGridColumn11.Expression = "";
            cGridColumn11.ReadOnly = true;
            cGridColumn11.Visible = true;
            cGridColumn11.Width = 100;
            cGridColumn11.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridAllTaxes._Columns = new ElteRio.Windows.CGridColumn[] {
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
            this.GridAllTaxes._HeadingText = "TAX_RULES";
            this.GridAllTaxes._ShowDefaultImageButton = false;
            this.GridAllTaxes._ShowDeleteButton = false;
            this.GridAllTaxes._ShowEditButton = false;
            this.GridAllTaxes._ShowNewButton = false;
            this.GridAllTaxes._ShowViewButton = false;
            this.GridAllTaxes._StatusText = "Status";
            this.GridAllTaxes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridAllTaxes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridAllTaxes.IsActiveAcontrol = false;
            this.GridAllTaxes.Location = new System.Drawing.Point(1, 24);
            this.GridAllTaxes.Margin = new System.Windows.Forms.Padding(0);
            this.GridAllTaxes.MinimumSize = new System.Drawing.Size(100, 100);
            this.GridAllTaxes.Name = "GridAllTaxes";
            this.GridAllTaxes.Size = new System.Drawing.Size(798, 425);
            this.GridAllTaxes.TabIndex = 0;
            this.GridAllTaxes._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridAllTaxes__OnGridViewLoad);
            this.GridAllTaxes._OnOkButtonClicked += new ElteRio.Windows.OkButtonClicked(this.GridAllTaxes__OnOkButtonClicked);
            this.GridAllTaxes._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridAllTaxes__OnRowDoubleClicked);
            this.GridAllTaxes._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridAllTaxes__OnGridViewFilter);
            // 
            // TaxesLookupDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.GridAllTaxes);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TaxesLookupDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TAX_RULES";
            this.Load += new System.EventHandler(this.TaxesLookupDialog_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private ElteRio.Windows.GridViewSimple GridAllTaxes;
    }
}
