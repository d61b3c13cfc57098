namespace ElteRio.LinkedPOS {
    partial class ExpensesListControl {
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
            this.GridExpenses = new ElteRio.Windows.GridViewPaged();
            this.SuspendLayout();
            // 
            // GridExpenses
            // 
            this.GridExpenses._AllowMultipleRowSelection = false;
            this.GridExpenses._Columns = new ElteRio.Windows.CGridColumn[] {
                new ElteRio.Windows.CGridColumn() {
                    _Increment = new decimal(new int[] {
                            1,
                            0,
                            0,
                            0}),
                    _MaximumValue = new decimal(new int[] {
                            2147483647,
                            0,
                            0,
                            0}),
                    _MinimumValue = new decimal(new int[] {
                            0,
                            0,
                            0,
                            0}),
                    AllowFilter = true,
                    AllowSorting = true,
                    ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,
                    ContentType = ElteRio.Windows.enGridColumnContentType.DateTime,
                    DataPropertyName = "CreatedDate",
                    DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt",
                    DisplayName = "DATE",
                    DisplayOrder = 0,
                    Expression = "",
                    ReadOnly = true,
                    Visible = true,
                    Width = 150,
                    WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed
                },
                new ElteRio.Windows.CGridColumn() {
                    _Increment = new decimal(new int[] {
                            1,
                            0,
                            0,
                            0}),
                    _MaximumValue = new decimal(new int[] {
                            2147483647,
                            0,
                            0,
                            0}),
                    _MinimumValue = new decimal(new int[] {
                            0,
                            0,
                            0,
                            0}),
                    AllowFilter = true,
                    AllowSorting = true,
                    ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
                    ContentType = ElteRio.Windows.enGridColumnContentType.Text,
                    DataPropertyName = "AccountName",
                    DisplayFormat = "",
                    DisplayName = "EXPENSE_TYPE",
                    DisplayOrder = 2,
                    Expression = "",
                    ReadOnly = true,
                    Visible = true,
                    Width = 200,
                    WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed
                },
                new ElteRio.Windows.CGridColumn() {
                    _Increment = new decimal(new int[] {
                            1,
                            0,
                            0,
                            0}),
                    _MaximumValue = new decimal(new int[] {
                            2147483647,
                            0,
                            0,
                            0}),
                    _MinimumValue = new decimal(new int[] {
                            0,
                            0,
                            0,
                            0}),
                    AllowFilter = true,
                    AllowSorting = true,
                    ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
                    ContentType = ElteRio.Windows.enGridColumnContentType.Text,
                    DataPropertyName = "EntryDescription",
                    DisplayFormat = "",
                    DisplayName = "DESCRIPTION",
                    DisplayOrder = 3,
                    Expression = "",
                    ReadOnly = true,
                    Visible = true,
                    Width = 300,
                    WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed
                },
                new ElteRio.Windows.CGridColumn() {
                    _DecimalPlaces = 2,
                    _Increment = new decimal(new int[] {
                            5,
                            0,
                            0,
                            131072}),
                    _MaximumValue = new decimal(new int[] {
                            2147483647,
                            0,
                            0,
                            0}),
                    _MinimumValue = new decimal(new int[] {
                            0,
                            0,
                            0,
                            0}),
                    AllowFilter = true,
                    AllowSorting = true,
                    ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,
                    ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal,
                    DataPropertyName = "Debit",
                    DisplayFormat = "0.00",
                    DisplayName = "AMOUNT",
                    DisplayOrder = 4,
                    Expression = "",
                    ReadOnly = true,
                    Visible = true,
                    Width = 100,
                    WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed
                },
                new ElteRio.Windows.CGridColumn() {
                    _Increment = new decimal(new int[] {
                            1,
                            0,
                            0,
                            0}),
                    _MaximumValue = new decimal(new int[] {
                            2147483647,
                            0,
                            0,
                            0}),
                    _MinimumValue = new decimal(new int[] {
                            0,
                            0,
                            0,
                            0}),
                    AllowFilter = true,
                    AllowSorting = true,
                    ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
                    ContentType = ElteRio.Windows.enGridColumnContentType.Text,
                    DataPropertyName = "OfficeName",
                    DisplayFormat = "",
                    DisplayName = "OFFICE",
                    DisplayOrder = 5,
                    Expression = "",
                    ReadOnly = true,
                    Visible = true,
                    Width = 150,
                    WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed
                }};
            this.GridExpenses._HeadingText = "EXPENSES";
            this.GridExpenses._ShowDefaultImageButton = false;
            this.GridExpenses._ShowDeleteButton = false;
            this.GridExpenses._ShowEditButton = false;
            this.GridExpenses._ShowOkButton = false;
            this.GridExpenses._ShowOnlineButton = false;
            this.GridExpenses._ShowViewButton = false;
            this.GridExpenses.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridExpenses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridExpenses.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GridExpenses.IsActiveAcontrol = false;
            this.GridExpenses.Location = new System.Drawing.Point(0, 0);
            this.GridExpenses.Margin = new System.Windows.Forms.Padding(0);
            this.GridExpenses.MinimumSize = new System.Drawing.Size(100, 100);
            this.GridExpenses.Name = "GridExpenses";
            this.GridExpenses.Size = new System.Drawing.Size(700, 400);
            this.GridExpenses.TabIndex = 0;
            this.GridExpenses._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.GridExpenses__OnGridViewLoad);
            this.GridExpenses._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.GridExpenses__OnPageDataNeeded);
            this.GridExpenses._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridExpenses__OnNewButtonClicked);
            this.GridExpenses._OnRowClicked += new ElteRio.Windows.RowClicked(this.GridExpenses__OnRowClicked);
            this.GridExpenses._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.GridExpenses__OnGridViewFilter);
            // 
            // ExpensesListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridExpenses);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ExpensesListControl";
            this.Size = new System.Drawing.Size(700, 400);
            this.Load += new System.EventHandler(this.MainExpenseControl_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private Windows.GridViewPaged GridExpenses;
    }
}
