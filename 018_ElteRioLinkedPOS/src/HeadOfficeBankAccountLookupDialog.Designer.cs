namespace ElteRio.LinkedPOS
{
    partial class HeadOfficeBankAccountLookupDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn3 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn4 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn5 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn6 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn7 = new ElteRio.Windows.CGridColumn();
            this.GridAccounts = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // GridAccounts
            // 
            this.GridAccounts._AllowMultipleRowSelection = false;
            cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn1._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "AccountNumber";
            cGridColumn1.DisplayFormat = "0";
            cGridColumn1.DisplayName = "ACCOUNT_NO";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 150;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn2._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "IBAN";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "IBAN";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 150;
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn3._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn3._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            cGridColumn3._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn3.DataPropertyName = "AccountTitle";
            cGridColumn3.DisplayFormat = "";
            cGridColumn3.DisplayName = "ACCOUNT_TITLE";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 250;
            cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn4._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn4._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            cGridColumn4._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn4.AllowFilter = true;
            cGridColumn4.AllowSorting = true;
            cGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn4.DataPropertyName = "BankName";
            cGridColumn4.DisplayFormat = "";
            cGridColumn4.DisplayName = "BANK";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 150;
            cGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn5._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn5._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            cGridColumn5._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn5.AllowFilter = true;
            cGridColumn5.AllowSorting = true;
            cGridColumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn5.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn5.DataPropertyName = "BranchName";
            cGridColumn5.DisplayFormat = "";
            cGridColumn5.DisplayName = "BRANCH";
            cGridColumn5.DisplayOrder = 4;
            cGridColumn5.Expression = "";
            cGridColumn5.ReadOnly = true;
            cGridColumn5.Visible = true;
            cGridColumn5.Width = 100;
            cGridColumn5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn6._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn6._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            cGridColumn6._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn6.AllowFilter = true;
            cGridColumn6.AllowSorting = true;
            cGridColumn6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn6.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn6.DataPropertyName = "City";
            cGridColumn6.DisplayFormat = "";
            cGridColumn6.DisplayName = "CITY";
            cGridColumn6.DisplayOrder = 5;
            cGridColumn6.Expression = "";
            cGridColumn6.ReadOnly = true;
            cGridColumn6.Visible = true;
            cGridColumn6.Width = 100;
            cGridColumn6.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn7._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn7._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            cGridColumn7._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn7.AllowFilter = true;
            cGridColumn7.AllowSorting = true;
            cGridColumn7.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn7.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn7.DataPropertyName = "StatusName";
            cGridColumn7.DisplayFormat = "";
            cGridColumn7.DisplayName = "STATUS";
            cGridColumn7.DisplayOrder = 6;
            cGridColumn7.Expression = "";
            cGridColumn7.ReadOnly = true;
            cGridColumn7.Visible = true;
            cGridColumn7.Width = 100;
            cGridColumn7.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridAccounts._Columns = new ElteRio.Windows.CGridColumn[] {
                cGridColumn1,
                cGridColumn2,
                cGridColumn3,
                cGridColumn4,
                cGridColumn5,
                cGridColumn6,
                cGridColumn7};
            this.GridAccounts._HeadingText = "BANK_ACCOUNTS";
            this.GridAccounts._ShowDefaultImageButton = false;
            this.GridAccounts._ShowDeleteButton = false;
            this.GridAccounts._ShowEditButton = false;
            this.GridAccounts._ShowNewButton = false;
            this.GridAccounts._ShowOnlineButton = false;
            this.GridAccounts._ShowViewButton = false;
            this.GridAccounts.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridAccounts.IsActiveAcontrol = false;
            this.GridAccounts.Margin = new System.Windows.Forms.Padding(0);
            this.GridAccounts.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridAccounts.Name = "GridAccounts";
            this.GridAccounts.Size = new System.Drawing.Size(700, 450);
            this.GridAccounts.TabIndex = 0;
            this.GridAccounts._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridAccounts__OnGridViewLoad);
            this.GridAccounts._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridAccounts__OnGridViewFilter);
            this.GridAccounts._OnOkButtonClicked += new ElteRio.Windows.OkButtonClicked(this.GridAccounts__OnOkButtonClicked);
            this.GridAccounts._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridAccounts__OnRowDoubleClicked);
            // 
            // HeadOfficeBankAccountLookupDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.GridAccounts);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "HeadOfficeBankAccountLookupDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BANK_ACCOUNTS";
            this.ResumeLayout(false);
        }

        #endregion

        private ElteRio.Windows.GridViewSimple GridAccounts;
    }
}
