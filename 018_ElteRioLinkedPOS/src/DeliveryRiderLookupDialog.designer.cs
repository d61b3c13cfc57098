namespace ElteRio.LinkedPOS
{
    partial class DeliveryRiderLookupDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinkedPOS.DeliveryRiderLookupDialog));
            this.PGUserProfiles = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // PGUserProfiles
            // 
            this.PGUserProfiles._AllowMultipleRowSelection = false;
            cGridColumn1._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn1._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn1._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "EmplymentNo";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "EMPLOYEE_NO";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 125;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn2._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn2._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "FullName";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "NAME";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 200;
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn3._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn3._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn3._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn3.DataPropertyName = "Mobile";
            cGridColumn3.DisplayFormat = "";
            cGridColumn3.DisplayName = "MOBILE";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 100;
            cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn4._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn4._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn4._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn4.AllowFilter = true;
            cGridColumn4.AllowSorting = true;
            cGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn4.DataPropertyName = "Email";
            cGridColumn4.DisplayFormat = "";
            cGridColumn4.DisplayName = "EMAIL";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 150;
            cGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn5._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn5._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn5._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn5.AllowFilter = true;
            cGridColumn5.AllowSorting = true;
            cGridColumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn5.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn5.DataPropertyName = "Phone";
            cGridColumn5.DisplayFormat = "";
            cGridColumn5.DisplayName = "PHONE";
            cGridColumn5.DisplayOrder = 4;
            cGridColumn5.Expression = "";
            cGridColumn5.ReadOnly = true;
            cGridColumn5.Visible = true;
            cGridColumn5.Width = 100;
            cGridColumn5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn6._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn6._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn6._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn6.AllowFilter = true;
            cGridColumn6.AllowSorting = true;
            cGridColumn6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn6.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn6.DataPropertyName = "UserStatusName";
            cGridColumn6.DisplayFormat = "";
            cGridColumn6.DisplayName = "STATUS";
            cGridColumn6.DisplayOrder = 5;
            cGridColumn6.Expression = "";
            cGridColumn6.ReadOnly = true;
            cGridColumn6.Visible = true;
            cGridColumn6.Width = 90;
            cGridColumn6.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.PGUserProfiles._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn1,
        cGridColumn2,
        cGridColumn3,
        cGridColumn4,
        cGridColumn5,
        cGridColumn6};
            this.PGUserProfiles._HeadingText = "DELIVERY_RIDERS";
            this.PGUserProfiles._ShowDeleteButton = false;
            this.PGUserProfiles._ShowViewButton = false;
            this.PGUserProfiles._StatusText = "Status";
            this.PGUserProfiles.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PGUserProfiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PGUserProfiles.IsActiveAcontrol = false;
            this.PGUserProfiles.Location = new System.Drawing.Point(1, 24);
            this.PGUserProfiles.Margin = new System.Windows.Forms.Padding(0);
            this.PGUserProfiles.MinimumSize = new System.Drawing.Size(117, 115);
            this.PGUserProfiles.Name = "PGUserProfiles";
            this.PGUserProfiles.Size = new System.Drawing.Size(798, 425);
            this.PGUserProfiles.TabIndex = 1;
            this.PGUserProfiles._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.PGUserProfiles__OnGridViewLoad);
            this.PGUserProfiles._OnOkButtonClicked += new ElteRio.Windows.OkButtonClicked(this.PGUserProfiles__OnOkButtonClicked);
            this.PGUserProfiles._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.PGUserProfiles__OnNewButtonClicked);
            this.PGUserProfiles._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.PGUserProfiles__OnEditButtonClicked);
            this.PGUserProfiles._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.PGUserProfiles__OnRowDoubleClicked);
            this.PGUserProfiles._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.PGUserProfiles__OnGridViewFilter);
            // 
            // DeliveryRiderLookupDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.PGUserProfiles);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DeliveryRiderLookupDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DELIVERY_RIDERS";
            this.Load += new System.EventHandler(this.DeliveryRiderLookupDialog_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private ElteRio.Windows.GridViewSimple PGUserProfiles;
    }
}
