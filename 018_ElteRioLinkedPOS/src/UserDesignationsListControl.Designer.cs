namespace ElteRio.LinkedPOS
{
    partial class UserDesignationsListControl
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
            ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
            this.GridUserDesignations = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // GridUserDesignations
            // 
            this.GridUserDesignations._ActiveRow = null;
            this.GridUserDesignations._AllowColumnGrouping = false;
            cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn1._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "DesignationName";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "NAME";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 400;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn2._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "StatusName";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "STATUS";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 100;
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridUserDesignations._Columns = new ElteRio.Windows.CGridColumn[] {
                cGridColumn1,
                cGridColumn2};
            this.GridUserDesignations._HeadingText = "USER_DESIGNATIONS";
            this.GridUserDesignations._SelectedFilter = null;
            this.GridUserDesignations._ShowDefaultImageButton = false;
            this.GridUserDesignations._ShowDeleteButton = false;
            this.GridUserDesignations._ShowOkButton = false;
            this.GridUserDesignations._ShowViewButton = false;
            this.GridUserDesignations._StatusText = "Status";
            this.GridUserDesignations.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridUserDesignations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridUserDesignations.IsActiveAcontrol = false;
            this.GridUserDesignations.Location = new System.Drawing.Point(0, 0);
            this.GridUserDesignations.Margin = new System.Windows.Forms.Padding(0);
            this.GridUserDesignations.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridUserDesignations.Name = "GridUserDesignations";
            this.GridUserDesignations.Size = new System.Drawing.Size(700, 450);
            this.GridUserDesignations.TabIndex = 0;
            this.GridUserDesignations._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridUserDesignations__OnGridViewLoad);
            this.GridUserDesignations._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridUserDesignations__OnGridViewFilter);
            this.GridUserDesignations._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridUserDesignations__OnNewButtonClicked);
            this.GridUserDesignations._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.GridUserDesignations__OnEditButtonClicked);
            this.GridUserDesignations._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridUserDesignations__OnRowDoubleClicked);
            // 
            // UserDesignationsListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridUserDesignations);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UserDesignationsListControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.UserDesignationsControl_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private ElteRio.Windows.GridViewSimple GridUserDesignations;
    }
}
