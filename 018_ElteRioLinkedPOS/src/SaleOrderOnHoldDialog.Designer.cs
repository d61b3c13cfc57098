using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    partial class SaleOrderOnHoldDialog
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

        private ElteRio.Windows.GridViewSimple GDVHoldInvoices;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.GDVHoldInvoices = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // GDVHoldInvoices
            // 
            this.GDVHoldInvoices._ActiveRow = null;
            this.GDVHoldInvoices._AllowColumnGrouping = false;
            this.GDVHoldInvoices._Columns = new ElteRio.Windows.CGridColumn[] {
        new CGridColumn()
        {
            _Increment = 1M,
            _MaximumValue = int.MaxValue,
            _MinimumValue = 0M,
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,
            ContentType = enGridColumnContentType.Number,
            DataPropertyName = "OrderNumber",
            DisplayFormat = "0",
            DisplayName = "ORDER_NUMBER",
            DisplayOrder = 0,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 125,
            WidthStyle = enColumnWidthStyle.Fixed,
        },
        new CGridColumn()
        {
            _Increment = 1M,
            _MaximumValue = int.MaxValue,
            _MinimumValue = 0M,
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = enGridColumnContentType.Text,
            DataPropertyName = "DeliveryOrderNumber",
            DisplayFormat = "",
            DisplayName = "DELIVERY_ORDER_NUMBER",
            DisplayOrder = 1,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 125,
            WidthStyle = enColumnWidthStyle.Fixed,
        },
        new CGridColumn()
        {
            _Increment = 1M,
            _MaximumValue = int.MaxValue,
            _MinimumValue = 0M,
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = enGridColumnContentType.Text,
            DataPropertyName = "AccountName",
            DisplayFormat = "0",
            DisplayName = "CUSTOMER",
            DisplayOrder = 2,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 200,
            WidthStyle = enColumnWidthStyle.Fixed,
        },
        new CGridColumn()
        {
            _DecimalPlaces = 2,
            _Increment = 0.05M,
            _MaximumValue = int.MaxValue,
            _MinimumValue = 0M,
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,
            ContentType = enGridColumnContentType.Text,
            DataPropertyName = "Total",
            DisplayFormat = "0.00",
            DisplayName = "TOTAL",
            DisplayOrder = 3,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 85,
            WidthStyle = enColumnWidthStyle.Fixed,
        },
        new CGridColumn()
        {
            _Increment = 1M,
            _MaximumValue = int.MaxValue,
            _MinimumValue = 0M,
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = enGridColumnContentType.Text,
            DataPropertyName = "SalesDeskName",
            DisplayFormat = "",
            DisplayName = "SALES_DESK",
            DisplayOrder = 4,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 150,
            WidthStyle = enColumnWidthStyle.Fixed,
        }};
            this.GDVHoldInvoices._HeadingText = "INVOICES_ON_HOLD";
            this.GDVHoldInvoices._SelectedFilter = null;
            this.GDVHoldInvoices._ShowDefaultImageButton = false;
            this.GDVHoldInvoices._ShowEditButton = false;
            this.GDVHoldInvoices._ShowExportButton = false;
            this.GDVHoldInvoices._ShowFilterControls = false;
            this.GDVHoldInvoices._ShowImportButton = false;
            this.GDVHoldInvoices._ShowNewButton = false;
            this.GDVHoldInvoices._ShowViewButton = false;
            this.GDVHoldInvoices._StatusText = "Status";
            this.GDVHoldInvoices.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GDVHoldInvoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GDVHoldInvoices.IsActiveAcontrol = false;
            this.GDVHoldInvoices.Location = new System.Drawing.Point(1, 24);
            this.GDVHoldInvoices.Margin = new System.Windows.Forms.Padding(0);
            this.GDVHoldInvoices.MinimumSize = new System.Drawing.Size(117, 115);
            this.GDVHoldInvoices.Name = "GDVHoldInvoices";
            this.GDVHoldInvoices.Size = new System.Drawing.Size(748, 525);
            this.GDVHoldInvoices.TabIndex = 0;
            this.GDVHoldInvoices._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GDVHoldInvoices__OnGridViewLoad);
            this.GDVHoldInvoices._OnOkButtonClicked += new ElteRio.Windows.OkButtonClicked(this.GDVHoldInvoices__OnOkButtonClicked);
            this.GDVHoldInvoices._OnDeleteButtonClicked += new ElteRio.Windows.DeleteButtonClicked(this.GDVHoldInvoices__OnDeleteButtonClicked);
            this.GDVHoldInvoices._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GDVHoldInvoices__OnRowDoubleClicked);
            // 
            // SaleOrderOnHoldDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(750, 550);
            this.Controls.Add(this.GDVHoldInvoices);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "SaleOrderOnHoldDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "INVOICES_ON_HOLD";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SaleOrderOnHoldDialog_FormClosing);
            this.Load += new System.EventHandler(this.SaleOrderOnHoldDialog_Load);
            this.ResumeLayout(false);
        }
    }
}
