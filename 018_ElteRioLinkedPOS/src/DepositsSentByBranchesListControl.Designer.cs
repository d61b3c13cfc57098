namespace ElteRio.LinkedPOS
{
    partial class DepositsSentByBranchesListControl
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

        #region XDesigner generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ElteRio.Windows.CGridColumn CGridColumn1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn CGridColumn2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn CGridColumn3 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn CGridColumn4 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn CGridColumn5 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn CGridColumn6 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn CGridColumn7 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn CGridColumn8 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn CGridColumn9 = new ElteRio.Windows.CGridColumn();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.GridDepositsByBranches = new ElteRio.Windows.GridViewPaged();
            this.tblMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.GridDepositsByBranches, 0, 0);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(0, 0);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 1;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.Size = new System.Drawing.Size(700, 500);
            this.tblMain.TabIndex = 2;
            // 
            // GridDepositsByBranches
            // 
            this.GridDepositsByBranches._AllowMultipleRowSelection = false;
            CGridColumn1._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            CGridColumn1._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            CGridColumn1._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            CGridColumn1.AllowFilter = true;
            CGridColumn1.AllowSorting = true;
            CGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            CGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
            CGridColumn1.DataPropertyName = "CreatedDateTime";
            CGridColumn1.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            CGridColumn1.DisplayName = "DATE";
            CGridColumn1.DisplayOrder = 0;
            CGridColumn1.Expression = "";
            CGridColumn1.ReadOnly = true;
            CGridColumn1.Visible = true;
            CGridColumn1.Width = 160;
            CGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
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
            CGridColumn2.DataPropertyName = "CreatedByOfficeCode";
            CGridColumn2.DisplayFormat = "";
            CGridColumn2.DisplayName = "OFFICE_CODE";
            CGridColumn2.DisplayOrder = 1;
            CGridColumn2.Expression = "";
            CGridColumn2.ReadOnly = true;
            CGridColumn2.Visible = true;
            CGridColumn2.Width = 300;
            CGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            CGridColumn3._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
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
            CGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            CGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            CGridColumn3.DataPropertyName = "CreatedByOfficeName";
            CGridColumn3.DisplayFormat = "0.00";
            CGridColumn3.DisplayName = "OFFICE_NAME";
            CGridColumn3.DisplayOrder = 2;
            CGridColumn3.Expression = "";
            CGridColumn3.ReadOnly = true;
            CGridColumn3.Visible = true;
            CGridColumn3.Width = 125;
            CGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            CGridColumn4._DecimalPlaces = 2;
            CGridColumn4._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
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
            CGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            CGridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            CGridColumn4.DataPropertyName = "PaymentModeName";
            CGridColumn4.DisplayFormat = "";
            CGridColumn4.DisplayName = "MODE";
            CGridColumn4.DisplayOrder = 3;
            CGridColumn4.Expression = "";
            CGridColumn4.ReadOnly = true;
            CGridColumn4.Visible = true;
            CGridColumn4.Width = 125;
            CGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            CGridColumn5._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            CGridColumn5._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            CGridColumn5._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            CGridColumn5.AllowFilter = true;
            CGridColumn5.AllowSorting = true;
            CGridColumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            CGridColumn5.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            CGridColumn5.DataPropertyName = "TransactionAmount";
            CGridColumn5.DisplayFormat = "";
            CGridColumn5.DisplayName = "AMOUNT";
            CGridColumn5.DisplayOrder = 4;
            CGridColumn5.Expression = "";
            CGridColumn5.ReadOnly = true;
            CGridColumn5.Visible = true;
            CGridColumn5.Width = 100;
            CGridColumn5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            CGridColumn6._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            CGridColumn6._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            CGridColumn6._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            CGridColumn6.AllowFilter = true;
            CGridColumn6.AllowSorting = true;
            CGridColumn6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            CGridColumn6.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            CGridColumn6.DataPropertyName = "BankName";
            CGridColumn6.DisplayFormat = "";
            CGridColumn6.DisplayName = "BANK_NAME";
            CGridColumn6.DisplayOrder = 5;
            CGridColumn6.Expression = "";
            CGridColumn6.ReadOnly = true;
            CGridColumn6.Visible = true;
            CGridColumn6.Width = 100;
            CGridColumn6.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            CGridColumn7._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            CGridColumn7._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            CGridColumn7._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            CGridColumn7.AllowFilter = true;
            CGridColumn7.AllowSorting = true;
            CGridColumn7.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            CGridColumn7.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            CGridColumn7.DataPropertyName = "BranchName";
            CGridColumn7.DisplayFormat = "";
            CGridColumn7.DisplayName = "BRANCH";
            CGridColumn7.DisplayOrder = 6;
            CGridColumn7.Expression = "";
            CGridColumn7.ReadOnly = true;
            CGridColumn7.Visible = true;
            CGridColumn7.Width = 100;
            CGridColumn7.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            CGridColumn8._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            CGridColumn8._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            CGridColumn8._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            CGridColumn8.AllowFilter = true;
            CGridColumn8.AllowSorting = true;
            CGridColumn8.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            CGridColumn8.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            CGridColumn8.DataPropertyName = "City";
            CGridColumn8.DisplayFormat = "";
            CGridColumn8.DisplayName = "CITY";
            CGridColumn8.DisplayOrder = 7;
            CGridColumn8.Expression = "";
            CGridColumn8.ReadOnly = true;
            CGridColumn8.Visible = true;
            CGridColumn8.Width = 100;
            CGridColumn8.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            CGridColumn9._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            CGridColumn9._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            CGridColumn9._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            CGridColumn9.AllowFilter = true;
            CGridColumn9.AllowSorting = true;
            CGridColumn9.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            CGridColumn9.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            CGridColumn9.DataPropertyName = "TransactionStatusName";
            CGridColumn9.DisplayFormat = "";
            CGridColumn9.DisplayName = "STATUS";
            CGridColumn9.DisplayOrder = 8;
            CGridColumn9.Expression = "";
            CGridColumn9.ReadOnly = true;
            CGridColumn9.Visible = true;
            CGridColumn9.Width = 100;
            CGridColumn9.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            this.GridDepositsByBranches._Columns = new ElteRio.Windows.CGridColumn[] {
        CGridColumn1,
        CGridColumn2,
        CGridColumn3,
        CGridColumn4,
        CGridColumn5,
        CGridColumn6,
        CGridColumn7,
        CGridColumn8,
        CGridColumn9};
            this.GridDepositsByBranches._HeadingText = "DEPOSITS_SENT_BY_BRANCHES";
            this.GridDepositsByBranches._ShowDefaultImageButton = false;
            this.GridDepositsByBranches._ShowDeleteButton = false;
            this.GridDepositsByBranches._ShowEditButton = false;
            this.GridDepositsByBranches._ShowNewButton = false;
            this.GridDepositsByBranches._ShowOkButton = false;
            this.GridDepositsByBranches._ShowOnlineButton = false;
            this.GridDepositsByBranches.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridDepositsByBranches.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridDepositsByBranches.IsActiveAcontrol = false;
            this.GridDepositsByBranches.Location = new System.Drawing.Point(0, 0);
            this.GridDepositsByBranches.Margin = new System.Windows.Forms.Padding(0);
            this.GridDepositsByBranches.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridDepositsByBranches.Name = "GridDepositsByBranches";
            this.GridDepositsByBranches.Size = new System.Drawing.Size(700, 500);
            this.GridDepositsByBranches.TabIndex = 2;
            this.GridDepositsByBranches._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.GridDepositsByBranches__OnGridViewLoad);
            this.GridDepositsByBranches._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.GridDepositsByBranches__OnPageDataNeeded);
            this.GridDepositsByBranches._OnViewButtonClicked += new ElteRio.Windows.ViewButtonClicked(this.GridDepositsByBranches__OnViewButtonClicked);
            this.GridDepositsByBranches._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridDepositsByBranches__OnRowDoubleClicked);
            this.GridDepositsByBranches._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.GridDepositsByBranches__OnGridViewFilter);
            // 
            // DepositsSentByBranchesListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DepositsSentByBranchesListControl";
            this.Size = new System.Drawing.Size(700, 500);
            this.Load += new System.EventHandler(this.DepositsSentByBranchesListControl_Load);
            this.tblMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private Windows.GridViewPaged GridDepositsByBranches;
    }
}
