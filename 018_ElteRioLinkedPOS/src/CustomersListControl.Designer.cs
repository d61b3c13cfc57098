using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Devices;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    public partial class CustomersListControl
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
            this.GridCustomers = new GridViewSimple();
            this.SuspendLayout();
            // 
            // GridCustomers
            // 
            this.GridCustomers.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridCustomers._ActiveRow = null;
            this.GridCustomers._Columns = new ElteRio.Windows.CGridColumn[] {
        new ElteRio.Windows.CGridColumn() {
            _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}),
            _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}),
            _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,
            ContentType = ElteRio.Windows.enGridColumnContentType.Text,
            DataPropertyName = "AccountNumber",
            DisplayFormat = "0",
            DisplayName = "ACCOUNT_NO",
            DisplayOrder = 0,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 100,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed,
        },
        new ElteRio.Windows.CGridColumn() {
            _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}),
            _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}),
            _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = ElteRio.Windows.enGridColumnContentType.Text,
            DataPropertyName = "AccountName",
            DisplayFormat = "",
            DisplayName = "NAME",
            DisplayOrder = 1,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 200,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed,
        },
        new ElteRio.Windows.CGridColumn() {
            _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}),
            _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}),
            _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = ElteRio.Windows.enGridColumnContentType.Text,
            DataPropertyName = "Phone",
            DisplayFormat = "",
            DisplayName = "PHONE",
            DisplayOrder = 2,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 100,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed,
        },
        new ElteRio.Windows.CGridColumn() {
            _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}),
            _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}),
            _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = ElteRio.Windows.enGridColumnContentType.Text,
            DataPropertyName = "Mobile",
            DisplayFormat = "",
            DisplayName = "MOBILE",
            DisplayOrder = 3,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 100,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed,
        },
        new ElteRio.Windows.CGridColumn() {
            _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}),
            _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}),
            _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = ElteRio.Windows.enGridColumnContentType.Text,
            DataPropertyName = "Email",
            DisplayFormat = "",
            DisplayName = "EMAIL",
            DisplayOrder = 4,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 100,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed,
        },
        new ElteRio.Windows.CGridColumn() {
            _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}),
            _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}),
            _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = ElteRio.Windows.enGridColumnContentType.Text,
            DataPropertyName = "IdentityTypeName",
            DisplayFormat = "",
            DisplayName = "IDENTITY_TYPE",
            DisplayOrder = 5,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 100,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed,
        },
        new ElteRio.Windows.CGridColumn() {
            _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}),
            _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}),
            _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = ElteRio.Windows.enGridColumnContentType.Text,
            DataPropertyName = "IdentityNumber",
            DisplayFormat = "",
            DisplayName = "IDENTITY_NUMBER",
            DisplayOrder = 6,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 100,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed,
        },
        new ElteRio.Windows.CGridColumn() {
            _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}),
            _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}),
            _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,
            ContentType = ElteRio.Windows.enGridColumnContentType.Number,
            DataPropertyName = "BalanceLoyaltyPoints",
            DisplayFormat = "0",
            DisplayName = "LOYALTY_POINTS",
            DisplayOrder = 7,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 100,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed,
        },
        new ElteRio.Windows.CGridColumn() {
            _DecimalPlaces = 2,
            _Increment = new decimal(new int[] {
                    5,
                    0,
                    0,
                    131072}),
            _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}),
            _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,
            ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal,
            DataPropertyName = "BalanceLoyaltyAmount",
            DisplayFormat = "0.00",
            DisplayName = "LOYALTY_AMOUNT",
            DisplayOrder = 8,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 100,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed,
        },
        new ElteRio.Windows.CGridColumn() {
            _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}),
            _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}),
            _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = ElteRio.Windows.enGridColumnContentType.Text,
            DataPropertyName = "City",
            DisplayFormat = "",
            DisplayName = "CITY",
            DisplayOrder = 9,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 100,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed,
        },
        new ElteRio.Windows.CGridColumn() {
            _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}),
            _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}),
            _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = ElteRio.Windows.enGridColumnContentType.Text,
            DataPropertyName = "CountryName",
            DisplayFormat = "",
            DisplayName = "COUNTRY",
            DisplayOrder = 10,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 100,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed,
        },
        new ElteRio.Windows.CGridColumn() {
            _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}),
            _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}),
            _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = ElteRio.Windows.enGridColumnContentType.Text,
            DataPropertyName = "OfficeName",
            DisplayFormat = "",
            DisplayName = "OFFICE",
            DisplayOrder = 11,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 100,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed,
        },
        new ElteRio.Windows.CGridColumn() {
            _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}),
            _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}),
            _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = ElteRio.Windows.enGridColumnContentType.Text,
            DataPropertyName = "AccountStatusName",
            DisplayFormat = "",
            DisplayName = "STATUS",
            DisplayOrder = 12,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 100,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed,
        }};
            this.GridCustomers._HeadingText = "CUSTOMERS";
            this.GridCustomers._SelectedFilter = null;
            this.GridCustomers._ShowDeleteButton = false;
            this.GridCustomers._ShowExportButton = false;
            this.GridCustomers._ShowImportExportButton = true;
            this.GridCustomers._ShowOkButton = false;
            this.GridCustomers._ShowViewButton = false;
            this.GridCustomers._StatusText = "Status";
            this.GridCustomers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridCustomers.IsActiveAcontrol = false;
            this.GridCustomers.Location = new System.Drawing.Point(0, 0);
            this.GridCustomers.Margin = new System.Windows.Forms.Padding(0);
            this.GridCustomers.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridCustomers.Name = "GridCustomers";
            this.GridCustomers.Size = new System.Drawing.Size(700, 450);
            this.GridCustomers.TabIndex = 0;
            this.GridCustomers._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridCustomers__OnGridViewLoad);
            this.GridCustomers._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridCustomers__OnGridViewFilter);
            this.GridCustomers._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridCustomers__OnNewButtonClicked);
            this.GridCustomers._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.GridCustomers__OnEditButtonClicked);
            this.GridCustomers._OnImport += new ElteRio.Windows.Import(this.GridCustomers__OnImport);
            this.GridCustomers._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridCustomers__OnRowDoubleClicked);
            // 
            // CustomersListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridCustomers);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CustomersListControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.CustomerControl_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private GridViewSimple GridCustomers;
    }
}
