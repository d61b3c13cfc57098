namespace ElteRio.LinkedPOS
{
    partial class SuppliersListControl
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
            this.GridSupplier = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // GridSupplier
            // 
            this.GridSupplier._ActiveRow = null;
            this.GridSupplier._Columns = new ElteRio.Windows.CGridColumn[] {
        new ElteRio.Windows.CGridColumn() {_Increment=new decimal(new int[] {
                                                    1,
                                                    0,
                                                    0,
                                                    0}), _MaximumValue=new decimal(new int[] {
                                                    2147483647,
                                                    0,
                                                    0,
                                                    0}), _MinimumValue=new decimal(new int[] {
                                                    0,
                                                    0,
                                                    0,
                                                    0}), AllowFilter=true, AllowSorting=true, ContentAlign=System.Windows.Forms.HorizontalAlignment.Left, ContentType=ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName="AccountNumber", DisplayFormat="", DisplayName="ACCOUNT_NO", DisplayOrder=0, Expression="", ReadOnly=true, Visible=true, Width=100, WidthStyle=ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() {_Increment=new decimal(new int[] {
                                                    1,
                                                    0,
                                                    0,
                                                    0}), _MaximumValue=new decimal(new int[] {
                                                    2147483647,
                                                    0,
                                                    0,
                                                    0}), _MinimumValue=new decimal(new int[] {
                                                    0,
                                                    0,
                                                    0,
                                                    0}), AllowFilter=true, AllowSorting=true, ContentAlign=System.Windows.Forms.HorizontalAlignment.Left, ContentType=ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName="AccountName", DisplayFormat="", DisplayName="NAME", DisplayOrder=1, Expression="", ReadOnly=true, Visible=true, Width=200, WidthStyle=ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() {_Increment=new decimal(new int[] {
                                                    1,
                                                    0,
                                                    0,
                                                    0}), _MaximumValue=new decimal(new int[] {
                                                    2147483647,
                                                    0,
                                                    0,
                                                    0}), _MinimumValue=new decimal(new int[] {
                                                    0,
                                                    0,
                                                    0,
                                                    0}), AllowFilter=true, AllowSorting=true, ContentAlign=System.Windows.Forms.HorizontalAlignment.Left, ContentType=ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName="Phone", DisplayFormat="", DisplayName="PHONE", DisplayOrder=2, Expression="", ReadOnly=true, Visible=true, Width=100, WidthStyle=ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() {_Increment=new decimal(new int[] {
                                                    1,
                                                    0,
                                                    0,
                                                    0}), _MaximumValue=new decimal(new int[] {
                                                    2147483647,
                                                    0,
                                                    0,
                                                    0}), _MinimumValue=new decimal(new int[] {
                                                    0,
                                                    0,
                                                    0,
                                                    0}), AllowFilter=true, AllowSorting=true, ContentAlign=System.Windows.Forms.HorizontalAlignment.Left, ContentType=ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName="Mobile", DisplayFormat="", DisplayName="MOBILE", DisplayOrder=3, Expression="", ReadOnly=true, Visible=true, Width=100, WidthStyle=ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() {_Increment=new decimal(new int[] {
                                                    1,
                                                    0,
                                                    0,
                                                    0}), _MaximumValue=new decimal(new int[] {
                                                    2147483647,
                                                    0,
                                                    0,
                                                    0}), _MinimumValue=new decimal(new int[] {
                                                    0,
                                                    0,
                                                    0,
                                                    0}), AllowFilter=true, AllowSorting=true, ContentAlign=System.Windows.Forms.HorizontalAlignment.Left, ContentType=ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName="Email", DisplayFormat="", DisplayName="EMAIL", DisplayOrder=4, Expression="", ReadOnly=true, Visible=true, Width=100, WidthStyle=ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() {_Increment=new decimal(new int[] {
                                                    1,
                                                    0,
                                                    0,
                                                    0}), _MaximumValue=new decimal(new int[] {
                                                    2147483647,
                                                    0,
                                                    0,
                                                    0}), _MinimumValue=new decimal(new int[] {
                                                    0,
                                                    0,
                                                    0,
                                                    0}), AllowFilter=true, AllowSorting=true, ContentAlign=System.Windows.Forms.HorizontalAlignment.Left, ContentType=ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName="City", DisplayFormat="", DisplayName="CITY", DisplayOrder=5, Expression="", ReadOnly=true, Visible=true, Width=100, WidthStyle=ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() {_Increment=new decimal(new int[] {
                                                    5,
                                                    0,
                                                    0,
                                                    131072}), _MaximumValue=new decimal(new int[] {
                                                    2147483647,
                                                    0,
                                                    0,
                                                    0}), _MinimumValue=new decimal(new int[] {
                                                    0,
                                                    0,
                                                    0,
                                                    0}), AllowFilter=true, AllowSorting=true, ContentAlign=System.Windows.Forms.HorizontalAlignment.Left, ContentType=ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName="CountryName", DisplayFormat="0.00", DisplayName="COUNTRY", DisplayOrder=6, Expression="", ReadOnly=true, Visible=true, Width=100, WidthStyle=ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() {_Increment=new decimal(new int[] {
                                                    1,
                                                    0,
                                                    0,
                                                    0}), _MaximumValue=new decimal(new int[] {
                                                    2147483647,
                                                    0,
                                                    0,
                                                    0}), _MinimumValue=new decimal(new int[] {
                                                    0,
                                                    0,
                                                    0,
                                                    0}), AllowFilter=true, AllowSorting=true, ContentAlign=System.Windows.Forms.HorizontalAlignment.Left, ContentType=ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName="AccountTypeName", DisplayFormat="", DisplayName="TYPE", DisplayOrder=7, Expression="", ReadOnly=true, Visible=true, Width=100, WidthStyle=ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() {_Increment=new decimal(new int[] {
                                                    1,
                                                    0,
                                                    0,
                                                    0}), _MaximumValue=new decimal(new int[] {
                                                    2147483647,
                                                    0,
                                                    0,
                                                    0}), _MinimumValue=new decimal(new int[] {
                                                    0,
                                                    0,
                                                    0,
                                                    0}), AllowFilter=true, AllowSorting=true, ContentAlign=System.Windows.Forms.HorizontalAlignment.Left, ContentType=ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName="OfficeName", DisplayFormat="", DisplayName="OFFICE", DisplayOrder=8, Expression="", ReadOnly=true, Visible=true, Width=100, WidthStyle=ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() {_Increment=new decimal(new int[] {
                                                    1,
                                                    0,
                                                    0,
                                                    0}), _MaximumValue=new decimal(new int[] {
                                                    2147483647,
                                                    0,
                                                    0,
                                                    0}), _MinimumValue=new decimal(new int[] {
                                                    0,
                                                    0,
                                                    0,
                                                    0}), AllowFilter=true, AllowSorting=true, ContentAlign=System.Windows.Forms.HorizontalAlignment.Left, ContentType=ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName="AccountStatusName", DisplayFormat="", DisplayName="STATUS", DisplayOrder=9, Expression="", ReadOnly=true, Visible=true, Width=100, WidthStyle=ElteRio.Windows.enColumnWidthStyle.Fixed}};
            this.GridSupplier._HeadingText = "SUPPLIERS";
            this.GridSupplier._SelectedFilter = null;
            this.GridSupplier._ShowDeleteButton = false;
            this.GridSupplier._ShowImportExportButton = true;
            this.GridSupplier._ShowOkButton = false;
            this.GridSupplier._ShowOnlineButton = true;
            this.GridSupplier._ShowViewButton = false;
            this.GridSupplier._StatusText = "Status";
            this.GridSupplier.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridSupplier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridSupplier.IsActiveAcontrol = false;
            this.GridSupplier.Location = new System.Drawing.Point(0, 0);
            this.GridSupplier.Margin = new System.Windows.Forms.Padding(0);
            this.GridSupplier.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridSupplier.Name = "GridSupplier";
            this.GridSupplier.Size = new System.Drawing.Size(700, 450);
            this.GridSupplier.TabIndex = 1;
            this.GridSupplier._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridSupplier__OnGridViewLoad);
            this.GridSupplier._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridSupplier__OnGridViewFilter);
            this.GridSupplier._OnOnlineButtonClicked += new ElteRio.Windows.OnlineButtonClicked(this.GridSupplier__OnOnlineButtonClicked);
            this.GridSupplier._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridSupplier__OnNewButtonClicked);
            this.GridSupplier._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.GridSupplier__OnEditButtonClicked);
            this.GridSupplier._OnImport += new ElteRio.Windows.Import(this.GridSupplier__OnImport);
            this.GridSupplier._OnExport += new ElteRio.Windows.Export(this.GridSupplier__OnExport);
            this.GridSupplier._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridSupplier__OnRowDoubleClicked);
            // 
            // SuppliersListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridSupplier);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SuppliersListControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.SupplierControl_Load);
            this.ResumeLayout(false);
        }
		#endregion

        private ElteRio.Windows.GridViewSimple GridSupplier;

    }
}
