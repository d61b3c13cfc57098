namespace ElteRio.LinkedPOS
{
    partial class DiscountCouponsListControl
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
            ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn3 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn4 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn5 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn6 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn7 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn8 = new ElteRio.Windows.CGridColumn();
            this.GridDiscountCouponsIssued = new ElteRio.Windows.GridViewPaged();
            this.SuspendLayout();
            // 
            // GridDiscountCouponsIssued
            // 
            cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn1._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "DiscountCouponCode";
            cGridColumn1.DisplayFormat = "0";
            cGridColumn1.DisplayName = "CODE";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 100;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn2._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "DiscountCouponDefinitionName";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "NAME";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 100;
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn3._DecimalPlaces = 2;
            cGridColumn3._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn3._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn3._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn3.DataPropertyName = "DiscountCouponAmount";
            cGridColumn3.DisplayFormat = "0.00";
            cGridColumn3.DisplayName = "AMOUNT";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 100;
            cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn4._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn4._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn4._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn4.AllowFilter = true;
            cGridColumn4.AllowSorting = true;
            cGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.Date;
            cGridColumn4.DataPropertyName = "CreatedDate";
            cGridColumn4.DisplayFormat = "dd-MMM-yy";
            cGridColumn4.DisplayName = "ISSUE_DATE";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 100;
            cGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn5._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn5._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn5._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn5.AllowFilter = true;
            cGridColumn5.AllowSorting = true;
            cGridColumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn5.ContentType = ElteRio.Windows.enGridColumnContentType.Date;
            cGridColumn5.DataPropertyName = "DiscountCouponExpiryDate";
            cGridColumn5.DisplayFormat = "dd-MMM-yy";
            cGridColumn5.DisplayName = "EXPIRY_DATE";
            cGridColumn5.DisplayOrder = 4;
            cGridColumn5.Expression = "";
            cGridColumn5.ReadOnly = true;
            cGridColumn5.Visible = true;
            cGridColumn5.Width = 100;
            cGridColumn5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn6._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn6._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn6._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn6.AllowFilter = true;
            cGridColumn6.AllowSorting = true;
            cGridColumn6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn6.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn6.DataPropertyName = "InvoiceNumber";
            cGridColumn6.DisplayFormat = "";
            cGridColumn6.DisplayName = "INVOICE_NO";
            cGridColumn6.DisplayOrder = 5;
            cGridColumn6.Expression = "";
            cGridColumn6.ReadOnly = true;
            cGridColumn6.Visible = true;
            cGridColumn6.Width = 100;
            cGridColumn6.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn7._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn7._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn7._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn7.AllowFilter = true;
            cGridColumn7.AllowSorting = true;
            cGridColumn7.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn7.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn7.DataPropertyName = "OfficeName";
            cGridColumn7.DisplayFormat = "";
            cGridColumn7.DisplayName = "OFFICE";
            cGridColumn7.DisplayOrder = 6;
            cGridColumn7.Expression = "";
            cGridColumn7.ReadOnly = true;
            cGridColumn7.Visible = true;
            cGridColumn7.Width = 100;
            cGridColumn7.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn8._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn8._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn8._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn8.AllowFilter = true;
            cGridColumn8.AllowSorting = true;
            cGridColumn8.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn8.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn8.DataPropertyName = "DiscountCouponStatusName";
            cGridColumn8.DisplayFormat = "";
            cGridColumn8.DisplayName = "STATUS";
            cGridColumn8.DisplayOrder = 7;
            cGridColumn8.Expression = "";
            cGridColumn8.ReadOnly = true;
            cGridColumn8.Visible = true;
            cGridColumn8.Width = 100;
            cGridColumn8.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            this.GridDiscountCouponsIssued._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn1,
        cGridColumn2,
        cGridColumn3,
        cGridColumn4,
        cGridColumn5,
        cGridColumn6,
        cGridColumn7,
        cGridColumn8};
            this.GridDiscountCouponsIssued._HeadingText = "DISCOUNT_COUPONS_ISSUED";
            this.GridDiscountCouponsIssued._ShowDefaultImageButton = false;
            this.GridDiscountCouponsIssued._ShowDeleteButton = false;
            this.GridDiscountCouponsIssued._ShowEditButton = false;
            this.GridDiscountCouponsIssued._ShowNewButton = false;
            this.GridDiscountCouponsIssued._ShowOkButton = false;
            this.GridDiscountCouponsIssued._ShowOnlineButton = false;
            this.GridDiscountCouponsIssued._ShowViewButton = false;
            this.GridDiscountCouponsIssued.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridDiscountCouponsIssued.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridDiscountCouponsIssued.IsActiveAcontrol = false;
            this.GridDiscountCouponsIssued.Location = new System.Drawing.Point(0, 0);
            this.GridDiscountCouponsIssued.Margin = new System.Windows.Forms.Padding(0);
            this.GridDiscountCouponsIssued.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridDiscountCouponsIssued.Name = "GridDiscountCouponsIssued";
            this.GridDiscountCouponsIssued.Size = new System.Drawing.Size(700, 450);
            this.GridDiscountCouponsIssued.TabIndex = 0;
            this.GridDiscountCouponsIssued._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.GridDiscountCouponsIssued__OnGridViewLoad);
            this.GridDiscountCouponsIssued._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.GridDiscountCouponsIssued__OnPageDataNeeded);
            this.GridDiscountCouponsIssued._OnViewButtonClicked += new ElteRio.Windows.ViewButtonClicked(this.GridDiscountCouponsIssued__OnViewButtonClicked);
            this.GridDiscountCouponsIssued._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridDiscountCouponsIssued__OnRowDoubleClicked);
            this.GridDiscountCouponsIssued._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.GridDiscountCouponsIssued__OnGridViewFilter);
            // 
            // DiscountCouponsListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridDiscountCouponsIssued);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DiscountCouponsListControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.DiscountCouponsListControl_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private Windows.GridViewPaged GridDiscountCouponsIssued;
    }
}
