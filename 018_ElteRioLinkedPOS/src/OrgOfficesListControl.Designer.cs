namespace ElteRio.LinkedPOS
{
    partial class OrgOfficesListControl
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
            ElteRio.Windows.CGridColumn colOfficeCode = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colOfficeName = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colInchargeName = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colPhone = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colEmail = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colCity = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colProvince = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colCountry = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colStatus = new ElteRio.Windows.CGridColumn();
            this.GridOffices = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // colOfficeCode
            // 
            colOfficeCode._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colOfficeCode._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colOfficeCode._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colOfficeCode.AllowFilter = true;
            colOfficeCode.AllowSorting = true;
            colOfficeCode.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colOfficeCode.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colOfficeCode.DataPropertyName = "OfficeCode";
            colOfficeCode.DisplayFormat = "";
            colOfficeCode.DisplayName = "OFFICE_CODE";
            colOfficeCode.DisplayOrder = 0;
            colOfficeCode.Expression = "";
            colOfficeCode.ReadOnly = true;
            colOfficeCode.Visible = true;
            colOfficeCode.Width = 100;
            colOfficeCode.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            // 
            // colOfficeName
            // 
            colOfficeName._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colOfficeName._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colOfficeName._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colOfficeName.AllowFilter = true;
            colOfficeName.AllowSorting = true;
            colOfficeName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colOfficeName.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colOfficeName.DataPropertyName = "OfficeName";
            colOfficeName.DisplayFormat = "";
            colOfficeName.DisplayName = "OFFICE_NAME";
            colOfficeName.DisplayOrder = 1;
            colOfficeName.Expression = "";
            colOfficeName.ReadOnly = true;
            colOfficeName.Visible = true;
            colOfficeName.Width = 100;
            colOfficeName.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            // 
            // colInchargeName
            // 
            colInchargeName._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colInchargeName._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colInchargeName._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colInchargeName.AllowFilter = true;
            colInchargeName.AllowSorting = true;
            colInchargeName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colInchargeName.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colInchargeName.DataPropertyName = "InchargeName";
            colInchargeName.DisplayFormat = "";
            colInchargeName.DisplayName = "OFFICE_INCHARGE";
            colInchargeName.DisplayOrder = 2;
            colInchargeName.Expression = "";
            colInchargeName.ReadOnly = true;
            colInchargeName.Visible = true;
            colInchargeName.Width = 100;
            colInchargeName.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            // 
            // colPhone
            // 
            colPhone._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colPhone._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colPhone._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colPhone.AllowFilter = true;
            colPhone.AllowSorting = true;
            colPhone.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colPhone.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colPhone.DataPropertyName = "Phone";
            colPhone.DisplayFormat = "";
            colPhone.DisplayName = "PHONE";
            colPhone.DisplayOrder = 3;
            colPhone.Expression = "";
            colPhone.ReadOnly = true;
            colPhone.Visible = true;
            colPhone.Width = 100;
            colPhone.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            // 
            // colEmail
            // 
            colEmail._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colEmail._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colEmail._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colEmail.AllowFilter = true;
            colEmail.AllowSorting = true;
            colEmail.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colEmail.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colEmail.DataPropertyName = "Email";
            colEmail.DisplayFormat = "";
            colEmail.DisplayName = "EMAIL";
            colEmail.DisplayOrder = 4;
            colEmail.Expression = "";
            colEmail.ReadOnly = true;
            colEmail.Visible = true;
            colEmail.Width = 100;
            colEmail.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            // 
            // colCity
            // 
            colCity._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colCity._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colCity._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colCity.AllowFilter = true;
            colCity.AllowSorting = true;
            colCity.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colCity.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colCity.DataPropertyName = "City";
            colCity.DisplayFormat = "";
            colCity.DisplayName = "CITY";
            colCity.DisplayOrder = 5;
            colCity.Expression = "";
            colCity.ReadOnly = true;
            colCity.Visible = true;
            colCity.Width = 100;
            colCity.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            // 
            // colProvince
            // 
            colProvince._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colProvince._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colProvince._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colProvince.AllowFilter = true;
            colProvince.AllowSorting = true;
            colProvince.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colProvince.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colProvince.DataPropertyName = "StateOrProvince";
            colProvince.DisplayFormat = "";
            colProvince.DisplayName = "PROVINCE";
            colProvince.DisplayOrder = 6;
            colProvince.Expression = "";
            colProvince.ReadOnly = true;
            colProvince.Visible = true;
            colProvince.Width = 100;
            colProvince.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            // 
            // colCountry
            // 
            colCountry._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colCountry._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colCountry._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colCountry.AllowFilter = true;
            colCountry.AllowSorting = true;
            colCountry.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colCountry.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colCountry.DataPropertyName = "CountryName";
            colCountry.DisplayFormat = "";
            colCountry.DisplayName = "COUNTRY";
            colCountry.DisplayOrder = 7;
            colCountry.Expression = "";
            colCountry.ReadOnly = true;
            colCountry.Visible = true;
            colCountry.Width = 100;
            colCountry.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            // 
            // colStatus
            // 
            colStatus._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colStatus._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colStatus._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colStatus.AllowFilter = true;
            colStatus.AllowSorting = true;
            colStatus.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colStatus.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colStatus.DataPropertyName = "StatusName";
            colStatus.DisplayFormat = "";
            colStatus.DisplayName = "STATUS";
            colStatus.DisplayOrder = 8;
            colStatus.Expression = "";
            colStatus.ReadOnly = true;
            colStatus.Visible = true;
            colStatus.Width = 100;
            colStatus.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            // 
            // GridOffices
            // 
            this.GridOffices._Columns = new ElteRio.Windows.CGridColumn[] {
                colOfficeCode,
                colOfficeName,
                colInchargeName,
                colPhone,
                colEmail,
                colCity,
                colProvince,
                colCountry,
                colStatus};
            this.GridOffices._HeadingText = "OFFICES";
            this.GridOffices._SelectedFilter = null;
            this.GridOffices._ShowDefaultImageButton = false;
            this.GridOffices._ShowDeleteButton = false;
            this.GridOffices._ShowNewButton = false;
            this.GridOffices._ShowOkButton = false;
            this.GridOffices._ShowViewButton = false;
            this.GridOffices._StatusText = "Status";
            this.GridOffices.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridOffices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridOffices.IsActiveAcontrol = false;
            this.GridOffices.Location = new System.Drawing.Point(0, 0);
            this.GridOffices.Margin = new System.Windows.Forms.Padding(0);
            this.GridOffices.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridOffices.Name = "GridOffices";
            this.GridOffices.Size = new System.Drawing.Size(700, 450);
            this.GridOffices.TabIndex = 0;
            this.GridOffices._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridOffices__OnGridViewLoad);
            this.GridOffices._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridOffices__OnGridViewFilter);
            this.GridOffices._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridOffices__OnNewButtonClicked);
            this.GridOffices._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.GridOffices__OnEditButtonClicked);
            this.GridOffices._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridOffices__OnRowDoubleClicked);
            // 
            // OrgOfficesListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridOffices);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "OrgOfficesListControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.OrgOfficesControl_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private ElteRio.Windows.GridViewSimple GridOffices;
    }
}
