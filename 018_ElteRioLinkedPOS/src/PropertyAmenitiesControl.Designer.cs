using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
namespace ElteRio.LinkedPOS
{
    partial class PropertyAmenitiesControl : UserControl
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
            this.GridPropertyAmenities = new GridViewSimple();
            this.SuspendLayout();
            // GridPropertyAmenities
            this.GridPropertyAmenities._ActiveRow = null;
            this.GridPropertyAmenities._Columns = new CGridColumn[] {
                        new CGridColumn(){_Increment = 1M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,ContentType = enGridColumnContentType.Text,DataPropertyName = "PropertyAmenityName",DisplayFormat = "",DisplayName = "NAME",DisplayOrder = 0,Expression = "",ReadOnly = true,Visible = true,Width = 300,WidthStyle = enColumnWidthStyle.Fixed },
                        new CGridColumn(){_Increment = 1M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,ContentType = enGridColumnContentType.Number,DataPropertyName = "DisplayOrder",DisplayFormat = "",DisplayName = "DISPLAY_ORDER",DisplayOrder = 1,Expression = "",ReadOnly = true,Visible = true,Width = 100,WidthStyle = enColumnWidthStyle.Fixed }
                    };
            this.GridPropertyAmenities._HeadingText = "PROPERTY_AMENITIES";
            this.GridPropertyAmenities._SelectedFilter = null;
            this.GridPropertyAmenities._ShowDefaultImageButton = false;
            this.GridPropertyAmenities._ShowDeleteButton = false;
            this.GridPropertyAmenities._ShowEditButton = false;
            this.GridPropertyAmenities._ShowNewButton = false;
            this.GridPropertyAmenities._ShowOkButton = false;
            this.GridPropertyAmenities._ShowViewButton = false;
            this.GridPropertyAmenities.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridPropertyAmenities.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridPropertyAmenities.IsActiveAcontrol = false;
            this.GridPropertyAmenities.Location = new System.Drawing.Point(0, 0);
            this.GridPropertyAmenities.Margin = new System.Windows.Forms.Padding(0);
            this.GridPropertyAmenities.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridPropertyAmenities.Name = "GridPropertyAmenities";
            this.GridPropertyAmenities.Size = new System.Drawing.Size(700, 450);
            this.GridPropertyAmenities.TabIndex = 0;
            this.GridPropertyAmenities._OnGridViewLoad += new GridViewLoad(this.GridPropertyAmenities__OnGridViewLoad);
            this.GridPropertyAmenities._OnGridViewFilter += new GridViewFilter(this.GridPropertyAmenities__OnGridViewFilter);

            // PropertyAmenitiesControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridPropertyAmenities);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PropertyAmenitiesControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.ResumeLayout(false);
        }
        #endregion

        private GridViewSimple GridPropertyAmenities;
    }
}
