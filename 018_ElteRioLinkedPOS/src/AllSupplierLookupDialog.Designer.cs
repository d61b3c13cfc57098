using System.Windows.Forms;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    partial class AllSupplierLookupDialog
    {
        private System.ComponentModel.IContainer components = null;
        private GridViewSimple DGVList;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var COL_ACCOUNT_NUMBER = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "AccountNumber", DisplayFormat = "", DisplayName = "ACCOUNT_NUMBER", DisplayOrder = 0, Expression = "", ReadOnly = true, Visible = true, Width = 120, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_NAME = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "AccountName", DisplayFormat = "", DisplayName = "NAME", DisplayOrder = 1, Expression = "", ReadOnly = true, Visible = true, Width = 220, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_CONTACT_PERSON = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "ContactPersonName", DisplayFormat = "", DisplayName = "CONTACT_PERSON", DisplayOrder = 2, Expression = "", ReadOnly = true, Visible = true, Width = 150, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_PHONE = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "Phone", DisplayFormat = "", DisplayName = "PHONE", DisplayOrder = 3, Expression = "", ReadOnly = true, Visible = true, Width = 120, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_MOBILE = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "Mobile", DisplayFormat = "", DisplayName = "MOBILE", DisplayOrder = 4, Expression = "", ReadOnly = true, Visible = true, Width = 120, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_EMAIL = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "Email", DisplayFormat = "", DisplayName = "EMAIL", DisplayOrder = 5, Expression = "", ReadOnly = true, Visible = true, Width = 180, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_CITY = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "City", DisplayFormat = "", DisplayName = "CITY", DisplayOrder = 6, Expression = "", ReadOnly = true, Visible = true, Width = 120, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_OFFICE = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "OfficeName", DisplayFormat = "", DisplayName = "OFFICE", DisplayOrder = 7, Expression = "", ReadOnly = true, Visible = true, Width = 120, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_STATUS = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "AccountStatusName", DisplayFormat = "", DisplayName = "STATUS", DisplayOrder = 8, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            this.DGVList = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // DGVList
            // 
            this.DGVList._Columns = new ElteRio.Windows.CGridColumn[] { COL_ACCOUNT_NUMBER, COL_NAME, COL_CONTACT_PERSON, COL_PHONE, COL_MOBILE, COL_EMAIL, COL_CITY, COL_OFFICE, COL_STATUS };
            this.DGVList._HeadingText = "SUPPLIERS";
            this.DGVList._SettingsFileName = "AllSupplierLookupDialog";
            this.DGVList._ShowDeleteButton = false;
            this.DGVList._ShowViewButton = false;
            this.DGVList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVList.Margin = new System.Windows.Forms.Padding(0);
            this.DGVList.Name = "DGVList";
            this.DGVList.TabIndex = 0;
            this.DGVList._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.DGVList__OnGridViewLoad);
            this.DGVList._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.DGVList__OnGridViewFilter);
            this.DGVList._OnOkButtonClicked += new ElteRio.Windows.OkButtonClicked(this.DGVList__OnOkButtonClicked);
            this.DGVList._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.DGVList__OnRowDoubleClicked);
            this.DGVList._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.DGVList__OnNewButtonClicked);
            this.DGVList._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.DGVList__OnEditButtonClicked);
            // 
            // AllSupplierLookupDialog
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.DGVList);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Name = "AllSupplierLookupDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SUPPLIERS";
            this.Load += new System.EventHandler(this.AllSupplierLookupDialog_Load);
            this.ResumeLayout(false);
        }
    }
}
