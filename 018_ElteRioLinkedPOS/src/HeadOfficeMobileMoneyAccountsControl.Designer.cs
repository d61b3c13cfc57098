namespace ElteRio.LinkedPOS
{
    partial class HeadOfficeMobileMoneyAccountsControl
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
            ElteRio.Windows.CGridColumn CGridColumn = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn CGridColumn2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn CGridColumn3 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn CGridColumn4 = new ElteRio.Windows.CGridColumn();
            this.GridAccounts = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // GridAccounts
            // 
            this.GridAccounts._AllowMultipleRowSelection = false;
            CGridColumn._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            CGridColumn._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            CGridColumn._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            CGridColumn.AllowFilter = true;
            CGridColumn.AllowSorting = true;
            CGridColumn.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            CGridColumn.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            CGridColumn.DataPropertyName = "AccountNumber";
            CGridColumn.DisplayFormat = "0";
            CGridColumn.DisplayName = "ACCOUNT_NO";
            CGridColumn.DisplayOrder = 0;
            CGridColumn.Expression = "";
            CGridColumn.ReadOnly = true;
            CGridColumn.Visible = true;
            CGridColumn.Width = 150;
            CGridColumn.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            CGridColumn2._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            CGridColumn2._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            CGridColumn2._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            CGridColumn2.AllowFilter = true;
            CGridColumn2.AllowSorting = true;
            CGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            CGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            CGridColumn2.DataPropertyName = "AccountTitle";
            CGridColumn2.DisplayFormat = "";
            CGridColumn2.DisplayName = "ACCOUNT_TITLE";
            CGridColumn2.DisplayOrder = 1;
            CGridColumn2.Expression = "";
            CGridColumn2.ReadOnly = true;
            CGridColumn2.Visible = true;
            CGridColumn2.Width = 250;
            CGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            CGridColumn3._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            CGridColumn3._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            CGridColumn3._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            CGridColumn3.AllowFilter = true;
            CGridColumn3.AllowSorting = true;
            CGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            CGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            CGridColumn3.DataPropertyName = "ProviderName";
            CGridColumn3.DisplayFormat = "";
            CGridColumn3.DisplayName = "PROVIDER_NAME";
            CGridColumn3.DisplayOrder = 2;
            CGridColumn3.Expression = "";
            CGridColumn3.ReadOnly = true;
            CGridColumn3.Visible = true;
            CGridColumn3.Width = 250;
            CGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            CGridColumn4._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            CGridColumn4._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            CGridColumn4._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            CGridColumn4.AllowFilter = true;
            CGridColumn4.AllowSorting = true;
            CGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            CGridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            CGridColumn4.DataPropertyName = "StatusName";
            CGridColumn4.DisplayFormat = "";
            CGridColumn4.DisplayName = "STATUS";
            CGridColumn4.DisplayOrder = 3;
            CGridColumn4.Expression = "";
            CGridColumn4.ReadOnly = true;
            CGridColumn4.Visible = true;
            CGridColumn4.Width = 100;
            CGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            this.GridAccounts._Columns = new ElteRio.Windows.CGridColumn[] {
        CGridColumn,
        CGridColumn2,
        CGridColumn3,
        CGridColumn4};
            this.GridAccounts._HeadingText = "MOBILE_MONEY_ACCOUNTS";
            this.GridAccounts._ShowDefaultImageButton = false;
            this.GridAccounts._ShowDeleteButton = false;
            this.GridAccounts._ShowOkButton = false;
            this.GridAccounts._ShowOnlineButton = false;
            this.GridAccounts._ShowViewButton = false;
            this.GridAccounts.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridAccounts.IsActiveAcontrol = false;
            this.GridAccounts.Location = new System.Drawing.Point(0, 0);
            this.GridAccounts.Margin = new System.Windows.Forms.Padding(0);
            this.GridAccounts.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridAccounts.Name = "GridAccounts";
            this.GridAccounts.Size = new System.Drawing.Size(700, 450);
            this.GridAccounts.TabIndex = 0;
            this.GridAccounts._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridCustomers__OnGridViewLoad);
            this.GridAccounts._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridAccounts__OnNewButtonClicked);
            this.GridAccounts._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.GridAccounts__OnEditButtonClicked);
            this.GridAccounts._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridCustomers__OnRowDoubleClicked);
            this.GridAccounts._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridCustomers__OnGridViewFilter);
            // 
            // HeadOfficeMobileMoneyAccountsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridAccounts);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "HeadOfficeMobileMoneyAccountsControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.CustomerControl_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private ElteRio.Windows.GridViewSimple GridAccounts;
    }
}
