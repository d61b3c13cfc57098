namespace ElteRio.LinkedPOS
{
    partial class UserTimeAndAttendanceListControl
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

        private void InitializeComponent()
        {
            ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn3 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn4 = new ElteRio.Windows.CGridColumn();
            this.GridTimeAndAttendance = new ElteRio.Windows.GridViewPaged();
            this.SuspendLayout();
            // 
            // GridTimeAndAttendance
            // 
            this.GridTimeAndAttendance._AllowMultipleRowSelection = false;
            cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn1._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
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
            cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn2._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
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
            cGridColumn2.Width = 300;
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn3._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn3._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn3._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn3.DataPropertyName = "TimeAndAttEntryTypeName";
            cGridColumn3.DisplayFormat = "";
            cGridColumn3.DisplayName = "TYPE";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 100;
            cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn4._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn4._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn4._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn4.AllowFilter = true;
            cGridColumn4.AllowSorting = true;
            cGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
            cGridColumn4.DataPropertyName = "EntryDateTime";
            cGridColumn4.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            cGridColumn4.DisplayName = "DATE_TIME";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 200;
            cGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridTimeAndAttendance._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn1,
        cGridColumn2,
        cGridColumn3,
        cGridColumn4};
            this.GridTimeAndAttendance._HeadingText = "TIME_AND_ATTENDANCE";
            this.GridTimeAndAttendance._SelectedFilter = null;
            this.GridTimeAndAttendance._ShowDefaultImageButton = false;
            this.GridTimeAndAttendance._ShowDeleteButton = false;
            this.GridTimeAndAttendance._ShowEditButton = false;
            this.GridTimeAndAttendance._ShowOkButton = false;
            this.GridTimeAndAttendance._ShowOnlineButton = false;
            this.GridTimeAndAttendance._ShowViewButton = false;
            this.GridTimeAndAttendance.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridTimeAndAttendance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridTimeAndAttendance.IsActiveAcontrol = false;
            this.GridTimeAndAttendance.Location = new System.Drawing.Point(0, 0);
            this.GridTimeAndAttendance.Margin = new System.Windows.Forms.Padding(0);
            this.GridTimeAndAttendance.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridTimeAndAttendance.Name = "GridTimeAndAttendance";
            this.GridTimeAndAttendance.Size = new System.Drawing.Size(700, 450);
            this.GridTimeAndAttendance.TabIndex = 0;
            this.GridTimeAndAttendance._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.GridTimeAndAttendance__OnGridViewLoad);
            this.GridTimeAndAttendance._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.GridTimeAndAttendance__OnPageDataNeeded);
            this.GridTimeAndAttendance._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.GridTimeAndAttendance__OnGridViewFilter);
            this.GridTimeAndAttendance._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridTimeAndAttendance__OnNewButtonClicked);
            // 
            // UserTimeAndAttendanceListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridTimeAndAttendance);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UserTimeAndAttendanceListControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.ResumeLayout(false);

        }

        private ElteRio.Windows.GridViewPaged GridTimeAndAttendance;
    }
}
