using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    partial class ItemGridControl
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
            CGridColumn cGridColumn1 = new CGridColumn();
            CGridColumn cGridColumn2 = new CGridColumn();
            CGridColumn cGridColumn3 = new CGridColumn();
            CGridColumn cGridColumn4 = new CGridColumn();
            CGridColumn cGridColumn5 = new CGridColumn();
            CGridColumn cGridColumn6 = new CGridColumn();
            this.DGVItems = new GridViewPaged();
            this.SuspendLayout();
            // 
            // DGVItems
            // 
            cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn1._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn1.ContentType = enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "ItemCode";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "CODE";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 150;
            cGridColumn1.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn2._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "ItemName";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "NAME";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 200;
            cGridColumn2.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn3._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn3._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            cGridColumn3._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn3.ContentType = enGridColumnContentType.Text;
            cGridColumn3.DataPropertyName = "PurchasePricePerUnit";
            cGridColumn3.DisplayFormat = "";
            cGridColumn3.DisplayName = "BUYING PRICE";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 150;
            cGridColumn3.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn4._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn4._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            cGridColumn4._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn4.AllowFilter = true;
            cGridColumn4.AllowSorting = true;
            cGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn4.ContentType = enGridColumnContentType.Text;
            cGridColumn4.DataPropertyName = "SellingPricePerUnit";
            cGridColumn4.DisplayFormat = "";
            cGridColumn4.DisplayName = "SELLING PRICE";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = false;
            cGridColumn4.Width = 150;
            cGridColumn4.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn5._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn5._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            cGridColumn5._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn5.AllowFilter = true;
            cGridColumn5.AllowSorting = true;
            cGridColumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn5.ContentType = enGridColumnContentType.Text;
            cGridColumn5.DataPropertyName = "StatusName";
            cGridColumn5.DisplayFormat = "";
            cGridColumn5.DisplayName = "STATUS";
            cGridColumn5.DisplayOrder = 4;
            cGridColumn5.Expression = "";
            cGridColumn5.ReadOnly = true;
            cGridColumn5.Visible = true;
            cGridColumn5.Width = 100;
            cGridColumn5.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn6._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn6._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            cGridColumn6._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn6.AllowFilter = true;
            cGridColumn6.AllowSorting = true;
            cGridColumn6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn6.ContentType = enGridColumnContentType.Text;
            cGridColumn6.DataPropertyName = "OfficeName";
            cGridColumn6.DisplayFormat = "";
            cGridColumn6.DisplayName = "OFFICE";
            cGridColumn6.DisplayOrder = 5;
            cGridColumn6.Expression = "";
            cGridColumn6.ReadOnly = true;
            cGridColumn6.Visible = true;
            cGridColumn6.Width = 100;
            cGridColumn6.WidthStyle = enColumnWidthStyle.Fixed;
            this.DGVItems._Columns = new CGridColumn[] { cGridColumn1, cGridColumn2, cGridColumn3, cGridColumn4, cGridColumn5, cGridColumn6 };
            this.DGVItems._HeadingText = "ITEMS";
            this.DGVItems._ShowDeleteButton = false;
            this.DGVItems._ShowOnlineButton = false;
            this.DGVItems._ShowViewButton = false;
            this.DGVItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DGVItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVItems.IsActiveAcontrol = false;
            this.DGVItems.Location = new System.Drawing.Point(0, 0);
            this.DGVItems.Margin = new System.Windows.Forms.Padding(0);
            this.DGVItems.MinimumSize = new System.Drawing.Size(155, 142);
            this.DGVItems.Name = "DGVItems";
            this.DGVItems.Size = new System.Drawing.Size(700, 450);
            this.DGVItems.TabIndex = 1;
            this.DGVItems._OnGridViewLoad += new GridViewPagedLoad(this.DGVItems__OnGridViewLoad);
            this.DGVItems._OnGridViewPageDataNeeded += new GridViewPagedDataNeeded(this.DGVItems__OnPageDataNeeded);
            this.DGVItems._OnGridViewFilter += new GridViewPagedFilter(this.DGVItems__OnGridViewFilter);
            this.DGVItems._OnOkButtonClicked += new OkButtonClicked(this.DGVItems__OnOkButtonClicked);
            this.DGVItems._OnNewButtonClicked += new NewButtonClicked(this.DGVItems__OnNewButtonClicked);
            this.DGVItems._OnEditButtonClicked += new EditButtonClicked(this.DGVItems__OnEditButtonClicked);
            this.DGVItems._OnRowDoubleClicked += new RowDoubleClicked(this.DGVItems__OnRowDoubleClicked);
            // 
            // ItemGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DGVItems);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ItemGridControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.ResumeLayout(false);
        }

        #endregion

        private GridViewPaged DGVItems;
    }
}
