using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
namespace ElteRio.LinkedPOS
{
    partial class PropertyServicesControl : UserControl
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
            this.GridPropertyServices = new GridViewSimple();
            this.SuspendLayout();
            // GridPropertyServices
            this.GridPropertyServices._ActiveRow = null;
            this.GridPropertyServices._Columns = new CGridColumn[] {
                        new CGridColumn(){_Increment = 1M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,ContentType = enGridColumnContentType.Text,DataPropertyName = "PropertyServiceName",DisplayFormat = "",DisplayName = "NAME",DisplayOrder = 0,Expression = "",ReadOnly = true,Visible = true,Width = 300,WidthStyle = enColumnWidthStyle.Fixed },
                        new CGridColumn(){_DecimalPlaces = 2,_Increment = 0.05M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,ContentType = enGridColumnContentType.Amount,DataPropertyName = "ServiceCharges",DisplayFormat = "0.00",DisplayName = "CHARGES",DisplayOrder = 1,Expression = "",ReadOnly = true,Visible = true,Width = 120,WidthStyle = enColumnWidthStyle.Fixed },
                        new CGridColumn(){_Increment = 1M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,ContentType = enGridColumnContentType.Number,DataPropertyName = "DisplayOrder",DisplayFormat = "",DisplayName = "DISPLAY_ORDER",DisplayOrder = 2,Expression = "",ReadOnly = true,Visible = true,Width = 100,WidthStyle = enColumnWidthStyle.Fixed }
                    };
            this.GridPropertyServices._HeadingText = "PROPERTY_SERVICES";
            this.GridPropertyServices._SelectedFilter = null;
            this.GridPropertyServices._ShowDefaultImageButton = false;
            this.GridPropertyServices._ShowDeleteButton = false;
            this.GridPropertyServices._ShowEditButton = false;
            this.GridPropertyServices._ShowNewButton = false;
            this.GridPropertyServices._ShowOkButton = false;
            this.GridPropertyServices._ShowViewButton = false;
            this.GridPropertyServices.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridPropertyServices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridPropertyServices.IsActiveAcontrol = false;
            this.GridPropertyServices.Location = new System.Drawing.Point(0, 0);
            this.GridPropertyServices.Margin = new System.Windows.Forms.Padding(0);
            this.GridPropertyServices.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridPropertyServices.Name = "GridPropertyServices";
            this.GridPropertyServices.Size = new System.Drawing.Size(700, 450);
            this.GridPropertyServices.TabIndex = 0;
            this.GridPropertyServices._OnGridViewLoad += new GridViewLoad(this.GridPropertyServices__OnGridViewLoad);
            this.GridPropertyServices._OnGridViewFilter += new GridViewFilter(this.GridPropertyServices__OnGridViewFilter);

            // PropertyServicesControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridPropertyServices);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PropertyServicesControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.ResumeLayout(false);
        }
        #endregion

        private GridViewSimple GridPropertyServices;
    }
}
