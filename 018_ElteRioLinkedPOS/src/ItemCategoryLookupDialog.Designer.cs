using System.Windows.Forms;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    partial class ItemCategoryLookupDialog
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
            var COL_CODE = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "CategoryCode", DisplayFormat = "", DisplayName = "CODE", DisplayOrder = 0, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_NAME = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "CategoryName", DisplayFormat = "", DisplayName = "NAME", DisplayOrder = 1, Expression = "", ReadOnly = true, Visible = true, Width = 250, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_SECTION = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "SectionName", DisplayFormat = "", DisplayName = "SECTION", DisplayOrder = 2, Expression = "", ReadOnly = true, Visible = true, Width = 150, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_DEPARTMENT = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "DepartmentName", DisplayFormat = "", DisplayName = "DEPARTMENT", DisplayOrder = 3, Expression = "", ReadOnly = true, Visible = true, Width = 150, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_STATUS = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "StatusName", DisplayFormat = "", DisplayName = "STATUS", DisplayOrder = 4, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            this.DGVList = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // DGVList
            // 
            this.DGVList._Columns = new ElteRio.Windows.CGridColumn[] { COL_CODE, COL_NAME, COL_SECTION, COL_DEPARTMENT, COL_STATUS };
            this.DGVList._HeadingText = "ITEM_CATEGORIES";
            this.DGVList._SettingsFileName = "ItemCategoryLookupDialog";
            this.DGVList._AllowMultipleRowSelection = true;
            this.DGVList._ShowNewButton = false;
            this.DGVList._ShowEditButton = false;
            this.DGVList._ShowDeleteButton = false;
            this.DGVList._ShowViewButton = false;
            this.DGVList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVList.Margin = new System.Windows.Forms.Padding(0);
            this.DGVList.Name = "DGVList";
            this.DGVList.TabIndex = 0;
            this.DGVList._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.DGVList__OnGridViewLoad);
            this.DGVList._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.DGVList__OnGridViewFilter);
            this.DGVList._OnOkButtonClickedEx += new ElteRio.Windows.OkButtonClickedEx(this.DGVList__OnOkButtonClickedEx);
            // 
            // ItemCategoryLookupDialog
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.DGVList);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Name = "ItemCategoryLookupDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ITEM_CATEGORIES";
            this.Load += new System.EventHandler(this.ItemCategoryLookupDialog_Load);
            this.ResumeLayout(false);
        }
    }
}
