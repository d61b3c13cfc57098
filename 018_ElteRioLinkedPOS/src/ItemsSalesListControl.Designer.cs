using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    partial class ItemsSalesListControl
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
            this.GridItemsSale = new ElteRio.Windows.GridViewPaged();
            this.SuspendLayout();
            // 
            // GridItemsSale
            // 
            this.GridItemsSale._ActiveRow = null;
            this.GridItemsSale._AllowMultipleRowSelection = false;
            CGridColumn _InvoiceNumber = new CGridColumn();
            _InvoiceNumber._Increment = new decimal(new int[] {1, 0, 0, 0});
            _InvoiceNumber._MaximumValue = new decimal(new int[] {2147483647, 0, 0, 0});
            _InvoiceNumber._MinimumValue = new decimal(new int[] {0, 0, 0, 0});
            _InvoiceNumber.AllowFilter = true;
            _InvoiceNumber.AllowSorting = true;
            _InvoiceNumber.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            _InvoiceNumber.ContentType = enGridColumnContentType.Text;
            _InvoiceNumber.DataPropertyName = "InvoiceNumber";
            _InvoiceNumber.DisplayFormat = "";
            _InvoiceNumber.DisplayName = "INVOICE_NUMBER";
            _InvoiceNumber.DisplayOrder = 0;
            _InvoiceNumber.Expression = "";
            _InvoiceNumber.ReadOnly = true;
            _InvoiceNumber.Visible = true;
            _InvoiceNumber.Width = 125;
            _InvoiceNumber.WidthStyle = enColumnWidthStyle.Resizable;
            CGridColumn _CreatedDate = new CGridColumn();
            _CreatedDate._Increment = new decimal(new int[] {1, 0, 0, 0});
            _CreatedDate._MaximumValue = new decimal(new int[] {2147483647, 0, 0, 0});
            _CreatedDate._MinimumValue = new decimal(new int[] {0, 0, 0, 0});
            _CreatedDate.AllowFilter = true;
            _CreatedDate.AllowSorting = true;
            _CreatedDate.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            _CreatedDate.ContentType = enGridColumnContentType.DateTime;
            _CreatedDate.DataPropertyName = "CreatedDate";
            _CreatedDate.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            _CreatedDate.DisplayName = "DATE";
            _CreatedDate.DisplayOrder = 1;
            _CreatedDate.Expression = "";
            _CreatedDate.ReadOnly = true;
            _CreatedDate.Visible = true;
            _CreatedDate.Width = 125;
            _CreatedDate.WidthStyle = enColumnWidthStyle.Resizable;
            CGridColumn _ItemCode = new CGridColumn();
            _ItemCode._Increment = new decimal(new int[] {1, 0, 0, 0});
            _ItemCode._MaximumValue = new decimal(new int[] {2147483647, 0, 0, 0});
            _ItemCode._MinimumValue = new decimal(new int[] {0, 0, 0, 0});
            _ItemCode.AllowFilter = true;
            _ItemCode.AllowSorting = true;
            _ItemCode.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            _ItemCode.ContentType = enGridColumnContentType.Text;
            _ItemCode.DataPropertyName = "ItemCode";
            _ItemCode.DisplayFormat = "";
            _ItemCode.DisplayName = "COL_CODE";
            _ItemCode.DisplayOrder = 2;
            _ItemCode.Expression = "";
            _ItemCode.ReadOnly = true;
            _ItemCode.Visible = true;
            _ItemCode.Width = 125;
            _ItemCode.WidthStyle = enColumnWidthStyle.Resizable;
            CGridColumn _ItemName = new CGridColumn();
            _ItemName._Increment = new decimal(new int[] {1, 0, 0, 0});
            _ItemName._MaximumValue = new decimal(new int[] {2147483647, 0, 0, 0});
            _ItemName._MinimumValue = new decimal(new int[] {0, 0, 0, 0});
            _ItemName.AllowFilter = true;
            _ItemName.AllowSorting = true;
            _ItemName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            _ItemName.ContentType = enGridColumnContentType.Text;
            _ItemName.DataPropertyName = "ItemName";
            _ItemName.DisplayFormat = "";
            _ItemName.DisplayName = "COL_NAME";
            _ItemName.DisplayOrder = 3;
            _ItemName.Expression = "";
            _ItemName.ReadOnly = true;
            _ItemName.Visible = true;
            _ItemName.Width = 150;
            _ItemName.WidthStyle = enColumnWidthStyle.Resizable;
            CGridColumn _ItemColor = new CGridColumn();
            _ItemColor._Increment = new decimal(new int[] {1, 0, 0, 0});
            _ItemColor._MaximumValue = new decimal(new int[] {2147483647, 0, 0, 0});
            _ItemColor._MinimumValue = new decimal(new int[] {0, 0, 0, 0});
            _ItemColor.AllowFilter = true;
            _ItemColor.AllowSorting = true;
            _ItemColor.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            _ItemColor.ContentType = enGridColumnContentType.Text;
            _ItemColor.DataPropertyName = "ItemColor";
            _ItemColor.DisplayFormat = "";
            _ItemColor.DisplayName = "COL_COLOR";
            _ItemColor.DisplayOrder = 4;
            _ItemColor.Expression = "";
            _ItemColor.ReadOnly = true;
            _ItemColor.Visible = true;
            _ItemColor.Width = 100;
            _ItemColor.WidthStyle = enColumnWidthStyle.Resizable;
            CGridColumn _ItemSize = new CGridColumn();
            _ItemSize._Increment = new decimal(new int[] {1, 0, 0, 0});
            _ItemSize._MaximumValue = new decimal(new int[] {2147483647, 0, 0, 0});
            _ItemSize._MinimumValue = new decimal(new int[] {0, 0, 0, 0});
            _ItemSize.AllowFilter = true;
            _ItemSize.AllowSorting = true;
            _ItemSize.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            _ItemSize.ContentType = enGridColumnContentType.Text;
            _ItemSize.DataPropertyName = "ItemSize";
            _ItemSize.DisplayFormat = "";
            _ItemSize.DisplayName = "COL_SIZE";
            _ItemSize.DisplayOrder = 5;
            _ItemSize.Expression = "";
            _ItemSize.ReadOnly = true;
            _ItemSize.Visible = true;
            _ItemSize.Width = 100;
            _ItemSize.WidthStyle = enColumnWidthStyle.Resizable;
            CGridColumn _CategoryName = new CGridColumn();
            _CategoryName._Increment = new decimal(new int[] {1, 0, 0, 0});
            _CategoryName._MaximumValue = new decimal(new int[] {2147483647, 0, 0, 0});
            _CategoryName._MinimumValue = new decimal(new int[] {0, 0, 0, 0});
            _CategoryName.AllowFilter = true;
            _CategoryName.AllowSorting = true;
            _CategoryName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            _CategoryName.ContentType = enGridColumnContentType.Text;
            _CategoryName.DataPropertyName = "CategoryName";
            _CategoryName.DisplayFormat = "";
            _CategoryName.DisplayName = "COL_CATEGORY";
            _CategoryName.DisplayOrder = 6;
            _CategoryName.Expression = "";
            _CategoryName.ReadOnly = true;
            _CategoryName.Visible = true;
            _CategoryName.Width = 125;
            _CategoryName.WidthStyle = enColumnWidthStyle.Resizable;
            CGridColumn _SubCategoryName = new CGridColumn();
            _SubCategoryName._Increment = new decimal(new int[] {1, 0, 0, 0});
            _SubCategoryName._MaximumValue = new decimal(new int[] {2147483647, 0, 0, 0});
            _SubCategoryName._MinimumValue = new decimal(new int[] {0, 0, 0, 0});
            _SubCategoryName.AllowFilter = true;
            _SubCategoryName.AllowSorting = true;
            _SubCategoryName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            _SubCategoryName.ContentType = enGridColumnContentType.Text;
            _SubCategoryName.DataPropertyName = "SubCategoryName";
            _SubCategoryName.DisplayFormat = "";
            _SubCategoryName.DisplayName = "COL_SUBCATEGORY";
            _SubCategoryName.DisplayOrder = 7;
            _SubCategoryName.Expression = "";
            _SubCategoryName.ReadOnly = true;
            _SubCategoryName.Visible = true;
            _SubCategoryName.Width = 125;
            _SubCategoryName.WidthStyle = enColumnWidthStyle.Resizable;
            CGridColumn _BrandName = new CGridColumn();
            _BrandName._Increment = new decimal(new int[] {1, 0, 0, 0});
            _BrandName._MaximumValue = new decimal(new int[] {2147483647, 0, 0, 0});
            _BrandName._MinimumValue = new decimal(new int[] {0, 0, 0, 0});
            _BrandName.AllowFilter = true;
            _BrandName.AllowSorting = true;
            _BrandName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            _BrandName.ContentType = enGridColumnContentType.Text;
            _BrandName.DataPropertyName = "BrandName";
            _BrandName.DisplayFormat = "";
            _BrandName.DisplayName = "COL_BRAND";
            _BrandName.DisplayOrder = 8;
            _BrandName.Expression = "";
            _BrandName.ReadOnly = true;
            _BrandName.Visible = true;
            _BrandName.Width = 100;
            _BrandName.WidthStyle = enColumnWidthStyle.Resizable;
            CGridColumn _ManufacturerName = new CGridColumn();
            _ManufacturerName._Increment = new decimal(new int[] {1, 0, 0, 0});
            _ManufacturerName._MaximumValue = new decimal(new int[] {2147483647, 0, 0, 0});
            _ManufacturerName._MinimumValue = new decimal(new int[] {0, 0, 0, 0});
            _ManufacturerName.AllowFilter = true;
            _ManufacturerName.AllowSorting = true;
            _ManufacturerName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            _ManufacturerName.ContentType = enGridColumnContentType.Text;
            _ManufacturerName.DataPropertyName = "ManufacturerName";
            _ManufacturerName.DisplayFormat = "";
            _ManufacturerName.DisplayName = "COL_MANUFACTURER";
            _ManufacturerName.DisplayOrder = 9;
            _ManufacturerName.Expression = "";
            _ManufacturerName.ReadOnly = true;
            _ManufacturerName.Visible = true;
            _ManufacturerName.Width = 100;
            _ManufacturerName.WidthStyle = enColumnWidthStyle.Resizable;
            CGridColumn _PricePerUnit = new CGridColumn();
            _PricePerUnit._AggregateType = enAggregateType.Sum;
            _PricePerUnit._DecimalPlaces = ((byte)(2));
            _PricePerUnit._Increment = new decimal(new int[] {5, 0, 0, 131072});
            _PricePerUnit._MaximumValue = new decimal(new int[] {2147483647, 0, 0, 0});
            _PricePerUnit._MinimumValue = new decimal(new int[] {0, 0, 0, 0});
            _PricePerUnit.AllowFilter = true;
            _PricePerUnit.AllowSorting = true;
            _PricePerUnit.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            _PricePerUnit.ContentType = enGridColumnContentType.NumberWithDecimal;
            _PricePerUnit.DataPropertyName = "PricePerUnit";
            _PricePerUnit.DisplayFormat = "0.00";
            _PricePerUnit.DisplayName = "COL_UNIT_PRICE";
            _PricePerUnit.DisplayOrder = 10;
            _PricePerUnit.Expression = "";
            _PricePerUnit.ReadOnly = true;
            _PricePerUnit.Visible = true;
            _PricePerUnit.Width = 100;
            _PricePerUnit.WidthStyle = enColumnWidthStyle.Resizable;
            CGridColumn _PriceDiscountAmount = new CGridColumn();
            _PriceDiscountAmount._AggregateType = enAggregateType.Sum;
            _PriceDiscountAmount._DecimalPlaces = ((byte)(2));
            _PriceDiscountAmount._Increment = new decimal(new int[] {5, 0, 0, 131072});
            _PriceDiscountAmount._MaximumValue = new decimal(new int[] {2147483647, 0, 0, 0});
            _PriceDiscountAmount._MinimumValue = new decimal(new int[] {0, 0, 0, 0});
            _PriceDiscountAmount.AllowFilter = true;
            _PriceDiscountAmount.AllowSorting = true;
            _PriceDiscountAmount.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            _PriceDiscountAmount.ContentType = enGridColumnContentType.NumberWithDecimal;
            _PriceDiscountAmount.DataPropertyName = "PriceDiscountAmount";
            _PriceDiscountAmount.DisplayFormat = "0.00";
            _PriceDiscountAmount.DisplayName = "COL_UNIT_DISCOUNT";
            _PriceDiscountAmount.DisplayOrder = 11;
            _PriceDiscountAmount.Expression = "";
            _PriceDiscountAmount.ReadOnly = true;
            _PriceDiscountAmount.Visible = true;
            _PriceDiscountAmount.Width = 100;
            _PriceDiscountAmount.WidthStyle = enColumnWidthStyle.Resizable;
            CGridColumn _PriceTaxAmount = new CGridColumn();
            _PriceTaxAmount._AggregateType = enAggregateType.Sum;
            _PriceTaxAmount._DecimalPlaces = ((byte)(2));
            _PriceTaxAmount._Increment = new decimal(new int[] {5, 0, 0, 131072});
            _PriceTaxAmount._MaximumValue = new decimal(new int[] {2147483647, 0, 0, 0});
            _PriceTaxAmount._MinimumValue = new decimal(new int[] {0, 0, 0, 0});
            _PriceTaxAmount.AllowFilter = true;
            _PriceTaxAmount.AllowSorting = true;
            _PriceTaxAmount.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            _PriceTaxAmount.ContentType = enGridColumnContentType.NumberWithDecimal;
            _PriceTaxAmount.DataPropertyName = "PriceTaxAmount";
            _PriceTaxAmount.DisplayFormat = "0.00";
            _PriceTaxAmount.DisplayName = "COL_UNIT_TAX";
            _PriceTaxAmount.DisplayOrder = 12;
            _PriceTaxAmount.Expression = "";
            _PriceTaxAmount.ReadOnly = true;
            _PriceTaxAmount.Visible = true;
            _PriceTaxAmount.Width = 100;
            _PriceTaxAmount.WidthStyle = enColumnWidthStyle.Resizable;
            CGridColumn _PriceNetPerUnit = new CGridColumn();
            _PriceNetPerUnit._AggregateType = enAggregateType.Sum;
            _PriceNetPerUnit._DecimalPlaces = ((byte)(2));
            _PriceNetPerUnit._Increment = new decimal(new int[] {5, 0, 0, 131072});
            _PriceNetPerUnit._MaximumValue = new decimal(new int[] {2147483647, 0, 0, 0});
            _PriceNetPerUnit._MinimumValue = new decimal(new int[] {0, 0, 0, 0});
            _PriceNetPerUnit.AllowFilter = true;
            _PriceNetPerUnit.AllowSorting = true;
            _PriceNetPerUnit.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            _PriceNetPerUnit.ContentType = enGridColumnContentType.NumberWithDecimal;
            _PriceNetPerUnit.DataPropertyName = "PriceNetPerUnit";
            _PriceNetPerUnit.DisplayFormat = "0.00";
            _PriceNetPerUnit.DisplayName = "UNIT_NET_PRICE";
            _PriceNetPerUnit.DisplayOrder = 13;
            _PriceNetPerUnit.Expression = "";
            _PriceNetPerUnit.ReadOnly = true;
            _PriceNetPerUnit.Visible = true;
            _PriceNetPerUnit.Width = 100;
            _PriceNetPerUnit.WidthStyle = enColumnWidthStyle.Resizable;
            CGridColumn _QuantitySold = new CGridColumn();
            _QuantitySold._AggregateType = enAggregateType.Sum;
            _QuantitySold._Increment = new decimal(new int[] {1, 0, 0, 0});
            _QuantitySold._MaximumValue = new decimal(new int[] {2147483647, 0, 0, 0});
            _QuantitySold._MinimumValue = new decimal(new int[] {0, 0, 0, 0});
            _QuantitySold.AllowFilter = true;
            _QuantitySold.AllowSorting = true;
            _QuantitySold.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            _QuantitySold.ContentType = enGridColumnContentType.Number;
            _QuantitySold.DataPropertyName = "QuantitySold";
            _QuantitySold.DisplayFormat = "0";
            _QuantitySold.DisplayName = "COL_QUANTITY_SOLD";
            _QuantitySold.DisplayOrder = 14;
            _QuantitySold.Expression = "";
            _QuantitySold.ReadOnly = true;
            _QuantitySold.Visible = true;
            _QuantitySold.Width = 100;
            _QuantitySold.WidthStyle = enColumnWidthStyle.Resizable;
            CGridColumn _ItemSubTotal = new CGridColumn();
            _ItemSubTotal._AggregateType = enAggregateType.Sum;
            _ItemSubTotal._DecimalPlaces = ((byte)(2));
            _ItemSubTotal._Increment = new decimal(new int[] {5, 0, 0, 131072});
            _ItemSubTotal._MaximumValue = new decimal(new int[] {2147483647, 0, 0, 0});
            _ItemSubTotal._MinimumValue = new decimal(new int[] {0, 0, 0, 0});
            _ItemSubTotal.AllowFilter = true;
            _ItemSubTotal.AllowSorting = true;
            _ItemSubTotal.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            _ItemSubTotal.ContentType = enGridColumnContentType.NumberWithDecimal;
            _ItemSubTotal.DataPropertyName = "ItemSubTotal";
            _ItemSubTotal.DisplayFormat = "0.00";
            _ItemSubTotal.DisplayName = "COL_SUB_TOTAL";
            _ItemSubTotal.DisplayOrder = 15;
            _ItemSubTotal.Expression = "";
            _ItemSubTotal.ReadOnly = true;
            _ItemSubTotal.Visible = true;
            _ItemSubTotal.Width = 100;
            _ItemSubTotal.WidthStyle = enColumnWidthStyle.Resizable;
            CGridColumn _ItemTotalDiscount = new CGridColumn();
            _ItemTotalDiscount._AggregateType = enAggregateType.Sum;
            _ItemTotalDiscount._DecimalPlaces = ((byte)(2));
            _ItemTotalDiscount._Increment = new decimal(new int[] {5, 0, 0, 131072});
            _ItemTotalDiscount._MaximumValue = new decimal(new int[] {2147483647, 0, 0, 0});
            _ItemTotalDiscount._MinimumValue = new decimal(new int[] {0, 0, 0, 0});
            _ItemTotalDiscount.AllowFilter = true;
            _ItemTotalDiscount.AllowSorting = true;
            _ItemTotalDiscount.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            _ItemTotalDiscount.ContentType = enGridColumnContentType.NumberWithDecimal;
            _ItemTotalDiscount.DataPropertyName = "ItemTotalDiscount";
            _ItemTotalDiscount.DisplayFormat = "0.00";
            _ItemTotalDiscount.DisplayName = "COL_DISCOUNT";
            _ItemTotalDiscount.DisplayOrder = 16;
            _ItemTotalDiscount.Expression = "";
            _ItemTotalDiscount.ReadOnly = true;
            _ItemTotalDiscount.Visible = true;
            _ItemTotalDiscount.Width = 100;
            _ItemTotalDiscount.WidthStyle = enColumnWidthStyle.Resizable;
            CGridColumn _ItemTotalTax = new CGridColumn();
            _ItemTotalTax._AggregateType = enAggregateType.Sum;
            _ItemTotalTax._DecimalPlaces = ((byte)(2));
            _ItemTotalTax._Increment = new decimal(new int[] {5, 0, 0, 131072});
            _ItemTotalTax._MaximumValue = new decimal(new int[] {2147483647, 0, 0, 0});
            _ItemTotalTax._MinimumValue = new decimal(new int[] {0, 0, 0, 0});
            _ItemTotalTax.AllowFilter = true;
            _ItemTotalTax.AllowSorting = true;
            _ItemTotalTax.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            _ItemTotalTax.ContentType = enGridColumnContentType.NumberWithDecimal;
            _ItemTotalTax.DataPropertyName = "ItemTotalTax";
            _ItemTotalTax.DisplayFormat = "0.00";
            _ItemTotalTax.DisplayName = "COL_TAX_VAT";
            _ItemTotalTax.DisplayOrder = 17;
            _ItemTotalTax.Expression = "";
            _ItemTotalTax.ReadOnly = true;
            _ItemTotalTax.Visible = true;
            _ItemTotalTax.Width = 100;
            _ItemTotalTax.WidthStyle = enColumnWidthStyle.Resizable;
            CGridColumn _ItemTotal = new CGridColumn();
            _ItemTotal._AggregateType = enAggregateType.Sum;
            _ItemTotal._DecimalPlaces = ((byte)(2));
            _ItemTotal._Increment = new decimal(new int[] {5, 0, 0, 131072});
            _ItemTotal._MaximumValue = new decimal(new int[] {2147483647, 0, 0, 0});
            _ItemTotal._MinimumValue = new decimal(new int[] {0, 0, 0, 0});
            _ItemTotal.AllowFilter = true;
            _ItemTotal.AllowSorting = true;
            _ItemTotal.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            _ItemTotal.ContentType = enGridColumnContentType.NumberWithDecimal;
            _ItemTotal.DataPropertyName = "ItemTotal";
            _ItemTotal.DisplayFormat = "0.00";
            _ItemTotal.DisplayName = "COL_TOTAL";
            _ItemTotal.DisplayOrder = 18;
            _ItemTotal.Expression = "";
            _ItemTotal.ReadOnly = true;
            _ItemTotal.Visible = true;
            _ItemTotal.Width = 100;
            _ItemTotal.WidthStyle = enColumnWidthStyle.Resizable;
            this.GridItemsSale._Columns = new CGridColumn[] {
        _InvoiceNumber,
        _CreatedDate,
        _ItemCode,
        _ItemName,
        _ItemColor,
        _ItemSize,
        _CategoryName,
        _SubCategoryName,
        _BrandName,
        _ManufacturerName,
        _PricePerUnit,
        _PriceDiscountAmount,
        _PriceTaxAmount,
        _PriceNetPerUnit,
        _QuantitySold,
        _ItemSubTotal,
        _ItemTotalDiscount,
        _ItemTotalTax,
        _ItemTotal};
            this.GridItemsSale._HeadingText = "ITEMS_SALES";
            this.GridItemsSale._SelectedFilter = null;
            this.GridItemsSale._ShowColumnsButton = true;
            this.GridItemsSale._ShowDefaultImageButton = false;
            this.GridItemsSale._ShowDeleteButton = false;
            this.GridItemsSale._ShowEditButton = false;
            this.GridItemsSale._ShowNewButton = false;
            this.GridItemsSale._ShowOkButton = false;
            this.GridItemsSale._ShowOnlineButton = false;
            this.GridItemsSale.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridItemsSale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridItemsSale.IsActiveAcontrol = false;
            this.GridItemsSale.Location = new System.Drawing.Point(0, 0);
            this.GridItemsSale.Margin = new System.Windows.Forms.Padding(0);
            this.GridItemsSale.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridItemsSale.Name = "GridSales";
            this.GridItemsSale.Size = new System.Drawing.Size(700, 450);
            this.GridItemsSale.TabIndex = 1;
            this.GridItemsSale._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.GridItemsSale__OnGridViewLoad);
            this.GridItemsSale._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.GridItemsSale__OnPageDataNeeded);
            this.GridItemsSale._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.GridItemsSale__OnGridViewFilter);
            this.GridItemsSale._OnPrintData += new ElteRio.Windows.PrintData(this.GridItemsSale__OnPrintData);
            this.GridItemsSale._OnViewButtonClicked += new ElteRio.Windows.ViewButtonClicked(this.GridItemsSale__OnViewButtonClicked);
            this.GridItemsSale._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridItemsSale__OnRowDoubleClicked);
            // 
            // ItemsSalesListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridItemsSale);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ItemsSalesListControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.SaleOrdersListControlEx_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private GridViewPaged GridItemsSale;
    }
}
