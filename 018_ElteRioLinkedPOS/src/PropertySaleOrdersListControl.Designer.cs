using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
namespace ElteRio.LinkedPOS
{
    partial class PropertySaleOrdersListControl : UserControl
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
            this.GridPropertySales = new GridViewPaged();
            this.SuspendLayout();
            // GridPropertySales
            this.GridPropertySales._ActiveRow = null;
            this.GridPropertySales._AllowMultipleRowSelection = false;
            this.GridPropertySales._Columns = new CGridColumn[] {
                        new CGridColumn(){_Increment = 1M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,ContentType = enGridColumnContentType.Number,DataPropertyName = "ReservationNumber",DisplayFormat = "",DisplayName = "RESERVATION_NO",DisplayOrder = 0,Expression = "",ReadOnly = true,Visible = true,Width = 90,WidthStyle = enColumnWidthStyle.Fixed },
                        new CGridColumn(){_Increment = 1M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,ContentType = enGridColumnContentType.Text,DataPropertyName = "InvoiceNumber",DisplayFormat = "",DisplayName = "INVOICE_NUMBER",DisplayOrder = 1,Expression = "",ReadOnly = true,Visible = true,Width = 100,WidthStyle = enColumnWidthStyle.Fixed },
                        new CGridColumn(){_Increment = 1M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,ContentType = enGridColumnContentType.Text,DataPropertyName = "AccountName",DisplayFormat = "",DisplayName = "CUSTOMER",DisplayOrder = 2,Expression = "",ReadOnly = true,Visible = true,Width = 150,WidthStyle = enColumnWidthStyle.Fixed },
                        new CGridColumn(){_Increment = 1M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,ContentType = enGridColumnContentType.Text,DataPropertyName = "PropertyFloorName",DisplayFormat = "",DisplayName = "FLOOR",DisplayOrder = 3,Expression = "",ReadOnly = true,Visible = true,Width = 90,WidthStyle = enColumnWidthStyle.Fixed },
                        new CGridColumn(){_Increment = 1M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,ContentType = enGridColumnContentType.Text,DataPropertyName = "PropertyUnitName",DisplayFormat = "",DisplayName = "UNIT",DisplayOrder = 4,Expression = "",ReadOnly = true,Visible = true,Width = 90,WidthStyle = enColumnWidthStyle.Fixed },
                        new CGridColumn(){_Increment = 1M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,ContentType = enGridColumnContentType.DateTime,DataPropertyName = "ReserveFrom",DisplayFormat = "dd-MM-yyyy",DisplayName = "FROM",DisplayOrder = 5,Expression = "",ReadOnly = true,Visible = true,Width = 110,WidthStyle = enColumnWidthStyle.Fixed },
                        new CGridColumn(){_Increment = 1M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,ContentType = enGridColumnContentType.DateTime,DataPropertyName = "ReserveTo",DisplayFormat = "dd-MM-yyyy",DisplayName = "TO",DisplayOrder = 6,Expression = "",ReadOnly = true,Visible = true,Width = 110,WidthStyle = enColumnWidthStyle.Fixed },
                        new CGridColumn(){_DecimalPlaces = 2,_Increment = 0.05M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,ContentType = enGridColumnContentType.Amount,DataPropertyName = "GrandSubTotal",DisplayFormat = "0.00",DisplayName = "SUB_TOTAL",DisplayOrder = 7,Expression = "",ReadOnly = true,Visible = true,Width = 100,WidthStyle = enColumnWidthStyle.Fixed },
                        new CGridColumn(){_DecimalPlaces = 2,_Increment = 0.05M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,ContentType = enGridColumnContentType.Amount,DataPropertyName = "GrandTaxAmount",DisplayFormat = "0.00",DisplayName = "TAX",DisplayOrder = 8,Expression = "",ReadOnly = true,Visible = true,Width = 80,WidthStyle = enColumnWidthStyle.Fixed },
                        new CGridColumn(){_DecimalPlaces = 2,_Increment = 0.05M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,ContentType = enGridColumnContentType.Amount,DataPropertyName = "GrandTotal",DisplayFormat = "0.00",DisplayName = "GRAND_TOTAL",DisplayOrder = 9,Expression = "",ReadOnly = true,Visible = true,Width = 100,WidthStyle = enColumnWidthStyle.Fixed },
                        new CGridColumn(){_DecimalPlaces = 2,_Increment = 0.05M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,ContentType = enGridColumnContentType.Amount,DataPropertyName = "PaidSettled",DisplayFormat = "0.00",DisplayName = "PAID",DisplayOrder = 10,Expression = "",ReadOnly = true,Visible = true,Width = 100,WidthStyle = enColumnWidthStyle.Fixed },
                        new CGridColumn(){_DecimalPlaces = 2,_Increment = 0.05M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,ContentType = enGridColumnContentType.Amount,DataPropertyName = "UnpaidUnsettled",DisplayFormat = "0.00",DisplayName = "UNPAID",DisplayOrder = 11,Expression = "",ReadOnly = true,Visible = true,Width = 100,WidthStyle = enColumnWidthStyle.Fixed },
                        new CGridColumn(){_Increment = 1M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,ContentType = enGridColumnContentType.Text,DataPropertyName = "SalesDeskName",DisplayFormat = "",DisplayName = "SALES_DESK",DisplayOrder = 12,Expression = "",ReadOnly = true,Visible = true,Width = 100,WidthStyle = enColumnWidthStyle.Fixed }
                    };
            this.GridPropertySales._HeadingText = "PROPERTY_SALES";
            this.GridPropertySales._SelectedFilter = null;
            this.GridPropertySales._ShowDefaultImageButton = false;
            this.GridPropertySales._ShowDeleteButton = false;
            this.GridPropertySales._ShowEditButton = false;
            this.GridPropertySales._ShowNewButton = false;
            this.GridPropertySales._ShowOkButton = false;
            this.GridPropertySales._ShowOnlineButton = false;
            this.GridPropertySales._ShowViewButton = false;
            this.GridPropertySales.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridPropertySales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridPropertySales.IsActiveAcontrol = false;
            this.GridPropertySales.Location = new System.Drawing.Point(0, 0);
            this.GridPropertySales.Margin = new System.Windows.Forms.Padding(0);
            this.GridPropertySales.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridPropertySales.Name = "GridPropertySales";
            this.GridPropertySales.Size = new System.Drawing.Size(700, 450);
            this.GridPropertySales.TabIndex = 1;
            this.GridPropertySales._OnGridViewLoad += new GridViewPagedLoad(GridPropertySales__OnGridViewLoad);
            this.GridPropertySales._OnGridViewPageDataNeeded += new GridViewPagedDataNeeded(this.GridPropertySales__OnPageDataNeeded);
            this.GridPropertySales._OnGridViewFilter += new GridViewPagedFilter(this.GridPropertySales__OnGridViewFilter);

            // PropertySaleOrdersListControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridPropertySales);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "PropertySaleOrdersListControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.ResumeLayout(false);
        }
        #endregion

        private GridViewPaged GridPropertySales;
    }
}
