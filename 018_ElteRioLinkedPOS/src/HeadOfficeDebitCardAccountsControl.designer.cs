namespace ElteRio.LinkedPOS
{
    partial class HeadOfficeDebitCardAccountsControl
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
            this.GridAccounts = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // GridAccounts
            // 
            this.GridAccounts._AllowMultipleRowSelection = false;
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
            cGridColumn1.DataPropertyName = "CardNumber";
            cGridColumn1.DisplayFormat = "0";
            cGridColumn1.DisplayName = "CARD_NUMBER";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 150;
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
            cGridColumn2.DataPropertyName = "CardName";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "CARD_NAME";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 250;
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
            cGridColumn3.DataPropertyName = "ProviderName";
            cGridColumn3.DisplayFormat = "";
            cGridColumn3.DisplayName = "PROVIDER_NAME";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 250;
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
            cGridColumn4.DataPropertyName = "StatusName";
            cGridColumn4.DisplayFormat = "";
            cGridColumn4.DisplayName = "STATUS";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 100;
            cGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridAccounts._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn1,
        cGridColumn2,
        cGridColumn3,
        cGridColumn4};
            this.GridAccounts._HeadingText = "DEBIT_CARD_ACCOUNTS";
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
            this.GridAccounts._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridAccounts__OnGridViewLoad);
            this.GridAccounts._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridAccounts__OnNewButtonClicked);
            this.GridAccounts._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.GridAccounts__OnEditButtonClicked);
            this.GridAccounts._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridAccounts__OnRowDoubleClicked);
            this.GridAccounts._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridAccounts__OnGridViewFilter);
            // 
            // HeadOfficeDebitCardAccountsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridAccounts);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "HeadOfficeDebitCardAccountsControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.HeadOfficeCreditCardAccountsControl_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private ElteRio.Windows.GridViewSimple GridAccounts;
    }
}
