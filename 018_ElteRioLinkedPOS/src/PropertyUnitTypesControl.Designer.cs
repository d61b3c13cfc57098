using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
namespace ElteRio.LinkedPOS
{
    partial class PropertyUnitTypesControl : UserControl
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
            this.GridPropertyUnitTypes = new GridViewSimple();
            this.SuspendLayout();
            // GridPropertyUnitTypes
            this.GridPropertyUnitTypes._ActiveRow = null;
            this.GridPropertyUnitTypes._Columns = new CGridColumn[] {
                        new CGridColumn(){_Increment = 1M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,ContentType = enGridColumnContentType.Text,DataPropertyName = "PropertyUnitTypeName",DisplayFormat = "",DisplayName = "NAME",DisplayOrder = 0,Expression = "",ReadOnly = true,Visible = true,Width = 300,WidthStyle = enColumnWidthStyle.Fixed },
                        new CGridColumn(){_Increment = 1M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,ContentType = enGridColumnContentType.Text,DataPropertyName = "StatusName",DisplayFormat = "",DisplayName = "STATUS",DisplayOrder = 1,Expression = "",ReadOnly = true,Visible = true,Width = 100,WidthStyle = enColumnWidthStyle.Fixed }
                    };
            this.GridPropertyUnitTypes._HeadingText = "PROPERTY_UNIT_TYPES";
            this.GridPropertyUnitTypes._SelectedFilter = null;
            this.GridPropertyUnitTypes._ShowDefaultImageButton = false;
            this.GridPropertyUnitTypes._ShowDeleteButton = false;
            this.GridPropertyUnitTypes._ShowEditButton = false;
            this.GridPropertyUnitTypes._ShowNewButton = false;
            this.GridPropertyUnitTypes._ShowOkButton = false;
            this.GridPropertyUnitTypes._ShowViewButton = false;
            this.GridPropertyUnitTypes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridPropertyUnitTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridPropertyUnitTypes.IsActiveAcontrol = false;
            this.GridPropertyUnitTypes.Location = new System.Drawing.Point(0, 0);
            this.GridPropertyUnitTypes.Margin = new System.Windows.Forms.Padding(0);
            this.GridPropertyUnitTypes.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridPropertyUnitTypes.Name = "GridPropertyUnitTypes";
            this.GridPropertyUnitTypes.Size = new System.Drawing.Size(700, 450);
            this.GridPropertyUnitTypes.TabIndex = 0;
            this.GridPropertyUnitTypes._OnGridViewLoad += new GridViewLoad(this.GridPropertyUnitTypes__OnGridViewLoad);
            this.GridPropertyUnitTypes._OnGridViewFilter += new GridViewFilter(this.GridPropertyUnitTypes__OnGridViewFilter);

            // PropertyUnitTypesControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridPropertyUnitTypes);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PropertyUnitTypesControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.ResumeLayout(false);
        }
        #endregion

        private GridViewSimple GridPropertyUnitTypes;
    }
}
