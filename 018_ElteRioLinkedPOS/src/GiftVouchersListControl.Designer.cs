namespace ElteRio.LinkedPOS
{
    partial class GiftVouchersListControl : System.Windows.Forms.UserControl
    {
        //UserControl overrides dispose to clean up the component list.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            ElteRio.Windows.CGridColumn _GiftVouchersSold_Col1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn _GiftVouchersSold_Col_Name = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn _GiftVouchersSold_Col_Amnt = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn _GiftVouchersSold_Col_ExpryDt = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn _GiftVouchersSold_Col_CrtdDt = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn _GiftVouchersSold_Col_InvcNo = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn _GiftVouchersSold_Col_OfficeName = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn _GiftVouchersSold_Col_Desk = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn _GiftVouchersSold_Col_Stts_Nm = new ElteRio.Windows.CGridColumn();
            this.GridGiftVouchersSold = new ElteRio.Windows.GridViewPaged();
            this.SuspendLayout();
            // 
            // _GiftVouchersSold_Col1
            // 
            _GiftVouchersSold_Col1._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            _GiftVouchersSold_Col1._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            _GiftVouchersSold_Col1._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            _GiftVouchersSold_Col1.AllowFilter = true;
            _GiftVouchersSold_Col1.AllowSorting = true;
            _GiftVouchersSold_Col1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            _GiftVouchersSold_Col1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            _GiftVouchersSold_Col1.DataPropertyName = "SldGftVchrCod";
            _GiftVouchersSold_Col1.DisplayFormat = "0";
            _GiftVouchersSold_Col1.DisplayName = "CODE";
            _GiftVouchersSold_Col1.DisplayOrder = 0;
            _GiftVouchersSold_Col1.Expression = "";
            _GiftVouchersSold_Col1.ReadOnly = true;
            _GiftVouchersSold_Col1.Visible = true;
            _GiftVouchersSold_Col1.Width = 100;
            _GiftVouchersSold_Col1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;

            // 
            // _GiftVouchersSold_Col_Name
            // 
            _GiftVouchersSold_Col_Name._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            _GiftVouchersSold_Col_Name._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            _GiftVouchersSold_Col_Name._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            _GiftVouchersSold_Col_Name.AllowFilter = true;
            _GiftVouchersSold_Col_Name.AllowSorting = true;
            _GiftVouchersSold_Col_Name.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            _GiftVouchersSold_Col_Name.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            _GiftVouchersSold_Col_Name.DataPropertyName = "GftVchrDefnNm";
            _GiftVouchersSold_Col_Name.DisplayFormat = "";
            _GiftVouchersSold_Col_Name.DisplayName = "NAME";
            _GiftVouchersSold_Col_Name.DisplayOrder = 1;
            _GiftVouchersSold_Col_Name.Expression = "";
            _GiftVouchersSold_Col_Name.ReadOnly = true;
            _GiftVouchersSold_Col_Name.Visible = true;
            _GiftVouchersSold_Col_Name.Width = 100;
            _GiftVouchersSold_Col_Name.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;

            // 
            // _GiftVouchersSold_Col_Amnt
            // 
            _GiftVouchersSold_Col_Amnt._DecimalPlaces = 2;
            _GiftVouchersSold_Col_Amnt._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            _GiftVouchersSold_Col_Amnt._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            _GiftVouchersSold_Col_Amnt._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            _GiftVouchersSold_Col_Amnt.AllowFilter = true;
            _GiftVouchersSold_Col_Amnt.AllowSorting = true;
            _GiftVouchersSold_Col_Amnt.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            _GiftVouchersSold_Col_Amnt.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            _GiftVouchersSold_Col_Amnt.DataPropertyName = "Amnt";
            _GiftVouchersSold_Col_Amnt.DisplayFormat = "0.00";
            _GiftVouchersSold_Col_Amnt.DisplayName = "AMOUNT";
            _GiftVouchersSold_Col_Amnt.DisplayOrder = 2;
            _GiftVouchersSold_Col_Amnt.Expression = "";
            _GiftVouchersSold_Col_Amnt.ReadOnly = true;
            _GiftVouchersSold_Col_Amnt.Visible = true;
            _GiftVouchersSold_Col_Amnt.Width = 100;
            _GiftVouchersSold_Col_Amnt.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;

            // 
            // _GiftVouchersSold_Col_ExpryDt
            // 
            _GiftVouchersSold_Col_ExpryDt._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            _GiftVouchersSold_Col_ExpryDt._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            _GiftVouchersSold_Col_ExpryDt._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            _GiftVouchersSold_Col_ExpryDt.AllowFilter = true;
            _GiftVouchersSold_Col_ExpryDt.AllowSorting = true;
            _GiftVouchersSold_Col_ExpryDt.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            _GiftVouchersSold_Col_ExpryDt.ContentType = ElteRio.Windows.enGridColumnContentType.Date;
            _GiftVouchersSold_Col_ExpryDt.DataPropertyName = "ExpryDt";
            _GiftVouchersSold_Col_ExpryDt.DisplayFormat = "dd-MMM-yy";
            _GiftVouchersSold_Col_ExpryDt.DisplayName = "EXPIRY_DATE";
            _GiftVouchersSold_Col_ExpryDt.DisplayOrder = 3;
            _GiftVouchersSold_Col_ExpryDt.Expression = "";
            _GiftVouchersSold_Col_ExpryDt.ReadOnly = true;
            _GiftVouchersSold_Col_ExpryDt.Visible = true;
            _GiftVouchersSold_Col_ExpryDt.Width = 100;
            _GiftVouchersSold_Col_ExpryDt.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;

            // 
            // _GiftVouchersSold_Col_CrtdDt
            // 
            _GiftVouchersSold_Col_CrtdDt._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            _GiftVouchersSold_Col_CrtdDt._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            _GiftVouchersSold_Col_CrtdDt._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            _GiftVouchersSold_Col_CrtdDt.AllowFilter = true;
            _GiftVouchersSold_Col_CrtdDt.AllowSorting = true;
            _GiftVouchersSold_Col_CrtdDt.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            _GiftVouchersSold_Col_CrtdDt.ContentType = ElteRio.Windows.enGridColumnContentType.Date;
            _GiftVouchersSold_Col_CrtdDt.DataPropertyName = "CrtdDt";
            _GiftVouchersSold_Col_CrtdDt.DisplayFormat = "dd-MMM-yy";
            _GiftVouchersSold_Col_CrtdDt.DisplayName = "ISSUE_DATE";
            _GiftVouchersSold_Col_CrtdDt.DisplayOrder = 4;
            _GiftVouchersSold_Col_CrtdDt.Expression = "";
            _GiftVouchersSold_Col_CrtdDt.ReadOnly = true;
            _GiftVouchersSold_Col_CrtdDt.Visible = true;
            _GiftVouchersSold_Col_CrtdDt.Width = 100;
            _GiftVouchersSold_Col_CrtdDt.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;

            // 
            // _GiftVouchersSold_Col_InvcNo
            // 
            _GiftVouchersSold_Col_InvcNo._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            _GiftVouchersSold_Col_InvcNo._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            _GiftVouchersSold_Col_InvcNo._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            _GiftVouchersSold_Col_InvcNo.AllowFilter = true;
            _GiftVouchersSold_Col_InvcNo.AllowSorting = true;
            _GiftVouchersSold_Col_InvcNo.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            _GiftVouchersSold_Col_InvcNo.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            _GiftVouchersSold_Col_InvcNo.DataPropertyName = "InvcNo";
            _GiftVouchersSold_Col_InvcNo.DisplayFormat = "";
            _GiftVouchersSold_Col_InvcNo.DisplayName = "INVOICE_NO";
            _GiftVouchersSold_Col_InvcNo.DisplayOrder = 5;
            _GiftVouchersSold_Col_InvcNo.Expression = "";
            _GiftVouchersSold_Col_InvcNo.ReadOnly = true;
            _GiftVouchersSold_Col_InvcNo.Visible = true;
            _GiftVouchersSold_Col_InvcNo.Width = 100;
            _GiftVouchersSold_Col_InvcNo.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;

            // 
            // _GiftVouchersSold_Col_OfficeName
            // 
            _GiftVouchersSold_Col_OfficeName._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            _GiftVouchersSold_Col_OfficeName._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            _GiftVouchersSold_Col_OfficeName._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            _GiftVouchersSold_Col_OfficeName.AllowFilter = true;
            _GiftVouchersSold_Col_OfficeName.AllowSorting = true;
            _GiftVouchersSold_Col_OfficeName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            _GiftVouchersSold_Col_OfficeName.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            _GiftVouchersSold_Col_OfficeName.DataPropertyName = "OfficeName";
            _GiftVouchersSold_Col_OfficeName.DisplayFormat = "";
            _GiftVouchersSold_Col_OfficeName.DisplayName = "OFFICE";
            _GiftVouchersSold_Col_OfficeName.DisplayOrder = 6;
            _GiftVouchersSold_Col_OfficeName.Expression = "";
            _GiftVouchersSold_Col_OfficeName.ReadOnly = true;
            _GiftVouchersSold_Col_OfficeName.Visible = true;
            _GiftVouchersSold_Col_OfficeName.Width = 100;
            _GiftVouchersSold_Col_OfficeName.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;

            // 
            // _GiftVouchersSold_Col_Desk
            // 
            _GiftVouchersSold_Col_Desk._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            _GiftVouchersSold_Col_Desk._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            _GiftVouchersSold_Col_Desk._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            _GiftVouchersSold_Col_Desk.AllowFilter = true;
            _GiftVouchersSold_Col_Desk.AllowSorting = true;
            _GiftVouchersSold_Col_Desk.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            _GiftVouchersSold_Col_Desk.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            _GiftVouchersSold_Col_Desk.DataPropertyName = "SaleDeskNm";
            _GiftVouchersSold_Col_Desk.DisplayFormat = "";
            _GiftVouchersSold_Col_Desk.DisplayName = "SALES_DESK";
            _GiftVouchersSold_Col_Desk.DisplayOrder = 7;
            _GiftVouchersSold_Col_Desk.Expression = "";
            _GiftVouchersSold_Col_Desk.ReadOnly = true;
            _GiftVouchersSold_Col_Desk.Visible = true;
            _GiftVouchersSold_Col_Desk.Width = 100;
            _GiftVouchersSold_Col_Desk.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;

            // 
            // _GiftVouchersSold_Col_Stts_Nm
            // 
            _GiftVouchersSold_Col_Stts_Nm._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            _GiftVouchersSold_Col_Stts_Nm._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            _GiftVouchersSold_Col_Stts_Nm._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            _GiftVouchersSold_Col_Stts_Nm.AllowFilter = true;
            _GiftVouchersSold_Col_Stts_Nm.AllowSorting = true;
            _GiftVouchersSold_Col_Stts_Nm.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            _GiftVouchersSold_Col_Stts_Nm.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            _GiftVouchersSold_Col_Stts_Nm.DataPropertyName = "StatusName";
            _GiftVouchersSold_Col_Stts_Nm.DisplayFormat = "";
            _GiftVouchersSold_Col_Stts_Nm.DisplayName = "STATUS";
            _GiftVouchersSold_Col_Stts_Nm.DisplayOrder = 8;
            _GiftVouchersSold_Col_Stts_Nm.Expression = "";
            _GiftVouchersSold_Col_Stts_Nm.ReadOnly = true;
            _GiftVouchersSold_Col_Stts_Nm.Visible = true;
            _GiftVouchersSold_Col_Stts_Nm.Width = 100;
            _GiftVouchersSold_Col_Stts_Nm.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;


            this.GridGiftVouchersSold._Columns = new ElteRio.Windows.CGridColumn[] {
        _GiftVouchersSold_Col1,
        _GiftVouchersSold_Col_Name,
        _GiftVouchersSold_Col_Amnt,
        _GiftVouchersSold_Col_ExpryDt,
        _GiftVouchersSold_Col_CrtdDt,
        _GiftVouchersSold_Col_InvcNo,
        _GiftVouchersSold_Col_OfficeName,
        _GiftVouchersSold_Col_Desk,
        _GiftVouchersSold_Col_Stts_Nm };
            this.GridGiftVouchersSold._HeadingText = "GIFT_VOUCHERS";
            this.GridGiftVouchersSold._ShowDefaultImageButton = false;
            this.GridGiftVouchersSold._ShowDeleteButton = false;
            this.GridGiftVouchersSold._ShowEditButton = false;
            this.GridGiftVouchersSold._ShowNewButton = false;
            this.GridGiftVouchersSold._ShowOkButton = false;
            this.GridGiftVouchersSold._ShowOnlineButton = false;
            this.GridGiftVouchersSold.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridGiftVouchersSold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridGiftVouchersSold.IsActiveAcontrol = false;
            this.GridGiftVouchersSold.Location = new System.Drawing.Point(0, 0);
            this.GridGiftVouchersSold.Margin = new System.Windows.Forms.Padding(0);
            this.GridGiftVouchersSold.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridGiftVouchersSold.Name = "GridGiftVouchersSold";
            this.GridGiftVouchersSold.Size = new System.Drawing.Size(700, 450);
            this.GridGiftVouchersSold.TabIndex = 0;

            this.GridGiftVouchersSold._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.GridGiftVouchersSold__OnGridViewLoad);
            this.GridGiftVouchersSold._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.GridGiftVouchersSold__OnPageDataNeeded);
            this.GridGiftVouchersSold._OnViewButtonClicked += new ElteRio.Windows.ViewButtonClicked(this.GridGiftVouchersSold__OnViewButtonClicked);
            this.GridGiftVouchersSold._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridGiftVouchersSold__OnRowDoubleClicked);
            this.GridGiftVouchersSold._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.GridGiftVouchersSold__OnGridViewFilter);

            // 
            // GiftVouchersListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridGiftVouchersSold);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "GiftVouchersListControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.GiftVouchersListControl_Load);
            this.ResumeLayout(false);

        }

        private ElteRio.Windows.GridViewPaged GridGiftVouchersSold;
    }
}
