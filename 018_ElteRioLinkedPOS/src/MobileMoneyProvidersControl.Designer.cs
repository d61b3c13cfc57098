namespace ElteRio.LinkedPOS
{
	partial class MobileMoneyProvidersControl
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
			this.GridMobileMoneyProviders = new ElteRio.Windows.GridViewSimple();
			this.SuspendLayout();
			// 
			// GridMobileMoneyProviders
			// 
			this.GridMobileMoneyProviders._ActiveRow = null;
			this.GridMobileMoneyProviders._AllowColumnGrouping = false;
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
			cGridColumn1.DataPropertyName = "MobileMoneyProviderName";
			cGridColumn1.DisplayFormat = "";
			cGridColumn1.DisplayName = "NAME";
			cGridColumn1.DisplayOrder = 0;
			cGridColumn1.Expression = "";
			cGridColumn1.ReadOnly = true;
			cGridColumn1.Visible = true;
			cGridColumn1.Width = 400;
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
			cGridColumn2.DataPropertyName = "StatusName";
			cGridColumn2.DisplayFormat = "";
			cGridColumn2.DisplayName = "STATUS";
			cGridColumn2.DisplayOrder = 1;
			cGridColumn2.Expression = "";
			cGridColumn2.ReadOnly = true;
			cGridColumn2.Visible = true;
			cGridColumn2.Width = 100;
			cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			this.GridMobileMoneyProviders._Columns = new ElteRio.Windows.CGridColumn[] {
			cGridColumn1,
			cGridColumn2};
			this.GridMobileMoneyProviders._HeadingText = "MOBILE_MONEY_PROVIDERS";
			this.GridMobileMoneyProviders._SelectedFilter = null;
			this.GridMobileMoneyProviders._ShowDefaultImageButton = false;
			this.GridMobileMoneyProviders._ShowDeleteButton = false;
			this.GridMobileMoneyProviders._ShowOkButton = false;
			this.GridMobileMoneyProviders._ShowViewButton = false;
			this.GridMobileMoneyProviders._StatusText = "Status";
			this.GridMobileMoneyProviders.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.GridMobileMoneyProviders.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GridMobileMoneyProviders.IsActiveAcontrol = false;
			this.GridMobileMoneyProviders.Location = new System.Drawing.Point(0, 0);
			this.GridMobileMoneyProviders.Margin = new System.Windows.Forms.Padding(0);
			this.GridMobileMoneyProviders.MinimumSize = new System.Drawing.Size(117, 115);
			this.GridMobileMoneyProviders.Name = "GridMobileMoneyProviders";
			this.GridMobileMoneyProviders.Size = new System.Drawing.Size(700, 450);
			this.GridMobileMoneyProviders.TabIndex = 0;
			this.GridMobileMoneyProviders._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridMobileMoneyProviders__OnGridViewLoad);
			this.GridMobileMoneyProviders._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridMobileMoneyProviders__OnGridViewFilter);
			this.GridMobileMoneyProviders._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridMobileMoneyProviders__OnNewButtonClicked);
			this.GridMobileMoneyProviders._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.GridMobileMoneyProviders__OnEditButtonClicked);
			this.GridMobileMoneyProviders._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridMobileMoneyProviders__OnRowDoubleClicked);
			// 
			// MobileMoneyProvidersControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.GridMobileMoneyProviders);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "MobileMoneyProvidersControl";
			this.Size = new System.Drawing.Size(700, 450);
			this.Load += new System.EventHandler(this.MobileCashOperatorsControl_Load);
			this.ResumeLayout(false);

		}

		#endregion

		private ElteRio.Windows.GridViewSimple GridMobileMoneyProviders;
	}
}
