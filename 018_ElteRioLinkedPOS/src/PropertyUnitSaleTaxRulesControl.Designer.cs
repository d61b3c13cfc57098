using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
namespace ElteRio.LinkedPOS
{
    partial class PropertyUnitSaleTaxRulesControl : UserControl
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

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.GridPropertyUnitTaxes = new GridViewSimple();
            this.SuspendLayout();
            // GridPropertyUnitTaxes
            this.GridPropertyUnitTaxes._ActiveRow = null;
            this.GridPropertyUnitTaxes._Columns = new CGridColumn[] {
                        new CGridColumn(){_Increment = 1M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,ContentType = enGridColumnContentType.Text,DataPropertyName = "TaxDefinitionName",DisplayFormat = "",DisplayName = "NAME",DisplayOrder = 0,Expression = "",ReadOnly = true,Visible = true,Width = 250,WidthStyle = enColumnWidthStyle.Fixed },
                        new CGridColumn(){_Increment = 1M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,ContentType = enGridColumnContentType.Text,DataPropertyName = "TaxTypeName",DisplayFormat = "",DisplayName = "TAX_TYPE",DisplayOrder = 1,Expression = "",ReadOnly = true,Visible = true,Width = 120,WidthStyle = enColumnWidthStyle.Fixed },
                        new CGridColumn(){_DecimalPlaces = 2,_Increment = 0.05M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,ContentType = enGridColumnContentType.Amount,DataPropertyName = "TaxAmountOrPercent",DisplayFormat = "0.00",DisplayName = "AMOUNT_OR_PERCENT",DisplayOrder = 2,Expression = "",ReadOnly = true,Visible = true,Width = 120,WidthStyle = enColumnWidthStyle.Fixed },
                        new CGridColumn(){_Increment = 1M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,ContentType = enGridColumnContentType.Text,DataPropertyName = "StatusName",DisplayFormat = "",DisplayName = "STATUS",DisplayOrder = 3,Expression = "",ReadOnly = true,Visible = true,Width = 100,WidthStyle = enColumnWidthStyle.Fixed }
                    };
            this.GridPropertyUnitTaxes._HeadingText = "PROPERTY_UNIT_SALE_TAX_RULES";
            this.GridPropertyUnitTaxes._SelectedFilter = null;
            this.GridPropertyUnitTaxes._ShowDefaultImageButton = false;
            this.GridPropertyUnitTaxes._ShowDeleteButton = false;
            this.GridPropertyUnitTaxes._ShowEditButton = false;
            this.GridPropertyUnitTaxes._ShowNewButton = false;
            this.GridPropertyUnitTaxes._ShowOkButton = false;
            this.GridPropertyUnitTaxes._ShowViewButton = false;
            this.GridPropertyUnitTaxes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridPropertyUnitTaxes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridPropertyUnitTaxes.IsActiveAcontrol = false;
            this.GridPropertyUnitTaxes.Location = new System.Drawing.Point(0, 0);
            this.GridPropertyUnitTaxes.Margin = new System.Windows.Forms.Padding(0);
            this.GridPropertyUnitTaxes.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridPropertyUnitTaxes.Name = "GridPropertyUnitTaxes";
            this.GridPropertyUnitTaxes.Size = new System.Drawing.Size(700, 450);
            this.GridPropertyUnitTaxes.TabIndex = 0;
            this.GridPropertyUnitTaxes._OnGridViewLoad += new GridViewLoad(this.GridPropertyUnitTaxes__OnGridViewLoad);
            this.GridPropertyUnitTaxes._OnGridViewFilter += new GridViewFilter(this.GridPropertyUnitTaxes__OnGridViewFilter);

            // PropertyUnitSaleTaxRulesControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridPropertyUnitTaxes);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PropertyUnitSaleTaxRulesControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.ResumeLayout(false);
        }
        #endregion

        private GridViewSimple GridPropertyUnitTaxes;
    }
}
