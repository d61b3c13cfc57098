using System.Windows.Forms;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    partial class RulesetClothingItemCodeTemplateDialog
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
            var COL_NAME = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "ItemCodeTemplateName", DisplayFormat = "", DisplayName = "NAME", DisplayOrder = 0, Expression = "", ReadOnly = true, Visible = true, Width = 200, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_TEMPLATE = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "ItemCodeTemplate", DisplayFormat = "", DisplayName = "ITEM_CODE_TEMPLATE", DisplayOrder = 1, Expression = "", ReadOnly = true, Visible = true, Width = 200, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_COUNTER = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "ItemCodeTemplateCounter", DisplayFormat = "", DisplayName = "COUNTER", DisplayOrder = 2, Expression = "", ReadOnly = true, Visible = true, Width = 120, WidthStyle = enColumnWidthStyle.Fixed };
            this.DGVList = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // DGVList
            // 
            this.DGVList._Columns = new ElteRio.Windows.CGridColumn[] { COL_NAME, COL_TEMPLATE, COL_COUNTER };
            this.DGVList._HeadingText = "ITEM_CODE_TEMPLATES";
            this.DGVList._SettingsFileName = "RulesetClothingItemCodeTemplateDialog";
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
            // 
            // RulesetClothingItemCodeTemplateDialog
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.DGVList);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Name = "RulesetClothingItemCodeTemplateDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ITEM_CODE_TEMPLATES";
            this.Load += new System.EventHandler(this.RulesetClothingItemCodeTemplateDialog_Load);
            this.ResumeLayout(false);
        }
    }
}
