using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
namespace ElteRio.LinkedPOS
{
    partial class RestuOrderReturnsListControl:UserControl
    {
        private System.ComponentModel.IContainer components=null ;
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose() ;
            }
            base.Dispose( disposing ) ;
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.GridSaleReturns=new GridViewPaged() ;
            this.SuspendLayout() ;
            // GridSaleReturns
            this.GridSaleReturns._ActiveRow=null ;
            this.GridSaleReturns._AllowMultipleRowSelection=false ;
            this.GridSaleReturns._Columns=new CGridColumn[] {
                        new CGridColumn(){_Increment = 1M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,ContentType = enGridColumnContentType.Text,DataPropertyName = "InvoiceNumber",DisplayFormat = "",DisplayName = "INVOICE_NUMBER",DisplayOrder = 0,Expression = "",ReadOnly = true,Visible = true,Width = 100,WidthStyle = enColumnWidthStyle.Fixed },
                        new CGridColumn(){_Increment = 1M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,ContentType = enGridColumnContentType.Text,DataPropertyName = "AccountName",DisplayFormat = "",DisplayName = "CUSTOMER",DisplayOrder = 1,Expression = "",ReadOnly = true,Visible = true,Width = 100,WidthStyle = enColumnWidthStyle.Fixed },
                        new CGridColumn(){_Increment = 1M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,ContentType = enGridColumnContentType.DateTime,DataPropertyName = "CreatedDate",DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt",DisplayName = "DATE",DisplayOrder = 2,Expression = "",ReadOnly = true,Visible = true,Width = 100,WidthStyle = enColumnWidthStyle.Fixed },
                        new CGridColumn(){_DecimalPlaces = 2,_Increment = 0.05M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,ContentType = enGridColumnContentType.NumberWithDecimal,DataPropertyName = "GrandSubTotal",DisplayFormat = "0.00",DisplayName = "SUB_TOTAL",DisplayOrder = 3,Expression = "",ReadOnly = true,Visible = true,Width = 100,WidthStyle = enColumnWidthStyle.Fixed },
                        new CGridColumn(){_DecimalPlaces = 2,_Increment = 0.05M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,ContentType = enGridColumnContentType.NumberWithDecimal,DataPropertyName = "GrandDiscountAmount",DisplayFormat = "0.00",DisplayName = "DISCOUNT",DisplayOrder = 4,Expression = "",ReadOnly = true,Visible = true,Width = 85,WidthStyle = enColumnWidthStyle.Fixed },
                        new CGridColumn(){_DecimalPlaces = 2,_Increment = 0.05M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,ContentType = enGridColumnContentType.NumberWithDecimal,DataPropertyName = "GrandTaxableSubTotal",DisplayFormat = "0.00",DisplayName = "TAXABLE_SUB_TOTAL",DisplayOrder = 5,Expression = "",ReadOnly = true,Visible = true,Width = 100,WidthStyle = enColumnWidthStyle.Fixed },
                        new CGridColumn(){_DecimalPlaces = 2,_Increment = 0.05M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,ContentType = enGridColumnContentType.NumberWithDecimal,DataPropertyName = "GrandTaxAmount",DisplayFormat = "0.00",DisplayName = "TAX",DisplayOrder = 6,Expression = "",ReadOnly = true,Visible = true,Width = 75,WidthStyle = enColumnWidthStyle.Fixed },
                        new CGridColumn(){_DecimalPlaces = 2,_Increment = 0.05M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,ContentType = enGridColumnContentType.NumberWithDecimal,DataPropertyName = "GrandTotal",DisplayFormat = "0.00",DisplayName = "GRAND_TOTAL",DisplayOrder = 7,Expression = "",ReadOnly = true,Visible = true,Width = 100,WidthStyle = enColumnWidthStyle.Fixed },
                        new CGridColumn(){_DecimalPlaces = 2,_Increment = 0.05M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,ContentType = enGridColumnContentType.NumberWithDecimal,DataPropertyName = "PaidSettled",DisplayFormat = "0.00",DisplayName = "PAID",DisplayOrder = 8,Expression = "",ReadOnly = true,Visible = true,Width = 100,WidthStyle = enColumnWidthStyle.Fixed },
                        new CGridColumn(){_DecimalPlaces = 2,_Increment = 0.05M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,ContentType = enGridColumnContentType.NumberWithDecimal,DataPropertyName = "UnpaidUnsettled",DisplayFormat = "0.00",DisplayName = "UNPAID",DisplayOrder = 9,Expression = "",ReadOnly = true,Visible = true,Width = 100,WidthStyle = enColumnWidthStyle.Fixed },
                        new CGridColumn(){_Increment = 1M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,ContentType = enGridColumnContentType.Text,DataPropertyName = "PaymentModeName",DisplayFormat = "",DisplayName = "PAYMENT_MODE",DisplayOrder = 10,Expression = "",ReadOnly = true,Visible = true,Width = 100,WidthStyle = enColumnWidthStyle.Fixed },
                        new CGridColumn(){_Increment = 1M,_MaximumValue = 2147483647M,_MinimumValue = 0M,AllowFilter = true,AllowSorting = true,ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,ContentType = enGridColumnContentType.Text,DataPropertyName = "SalesDeskName",DisplayFormat = "",DisplayName = "SALES_DESK",DisplayOrder = 11,Expression = "",ReadOnly = true,Visible = true,Width = 100,WidthStyle = enColumnWidthStyle.Fixed }
                    } ;
            this.GridSaleReturns._HeadingText="SALE_RETURNS" ;
            this.GridSaleReturns._SelectedFilter=null ;
            this.GridSaleReturns._ShowDefaultImageButton=false ;
            this.GridSaleReturns._ShowDeleteButton=false ;
            this.GridSaleReturns._ShowEditButton=false ;
            this.GridSaleReturns._ShowNewButton=false ;
            this.GridSaleReturns._ShowOkButton=false ;
            this.GridSaleReturns._ShowOnlineButton=false ;
            this.GridSaleReturns.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink ;
            this.GridSaleReturns.Dock=System.Windows.Forms.DockStyle.Fill ;
            this.GridSaleReturns.IsActiveAcontrol=false ;
            this.GridSaleReturns.Location=new System.Drawing.Point( 0,0 ) ;
            this.GridSaleReturns.Margin=new System.Windows.Forms.Padding( 0 ) ;
            this.GridSaleReturns.MinimumSize=new System.Drawing.Size( 117,115 ) ;
            this.GridSaleReturns.Name="GridSaleReturns" ;
            this.GridSaleReturns.Size=new System.Drawing.Size( 700,450 ) ;
            this.GridSaleReturns.TabIndex=1 ;
            this.GridSaleReturns._OnGridViewLoad+=new GridViewPagedLoad(GridSaleReturns__OnGridViewLoad) ;
            this.GridSaleReturns._OnGridViewPageDataNeeded+=new GridViewPagedDataNeeded(this.GridSaleReturns__OnPageDataNeeded) ;
            this.GridSaleReturns._OnGridViewFilter+=new GridViewPagedFilter(this.GridSaleReturns__OnGridViewFilter) ;
            this.GridSaleReturns._OnViewButtonClicked+=new ViewButtonClicked (GridSaleReturns__OnViewButtonClicked) ;
            this.GridSaleReturns._OnRowDoubleClicked+=new RowDoubleClicked (GridSaleReturns__OnRowDoubleClicked);

            // RestuOrderReturnsListControl
            this.AutoScaleDimensions=new System.Drawing.SizeF( 7F,15F ) ;
            this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font ;
            this.Controls.Add( this.GridSaleReturns ) ;
            this.Font=new System.Drawing.Font( "Microsoft Sans Serif",9F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)( 0 )) ) ;
            this.Margin=new System.Windows.Forms.Padding( 2 ) ;
            this.Name="RestuOrderReturnsListControl" ;
            this.Size=new System.Drawing.Size( 700,450 ) ;
            Load += new System.EventHandler(this.RestuOrdersReturnsListControl_Load);
            this.ResumeLayout(false);
        }
        #endregion

        private GridViewPaged GridSaleReturns;
    }
}
