using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Windows;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    partial class LocalSupplierLookupDialog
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
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocalSupplierLookupDialog));
            this.DGVSupplier = new ElteRio.Windows.GridViewPaged();
            this.SuspendLayout();
            // 
            // DGVSupplier
            // 
            this.DGVSupplier._Columns = new ElteRio.Windows.CGridColumn[] {
        new ElteRio.Windows.CGridColumn() {
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = ElteRio.Windows.enGridColumnContentType.Text,
            DataPropertyName = "AccNm",
            DisplayFormat = "",
            DisplayName = "NAME",
            DisplayOrder = 0,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 100,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable,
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
            0})},
        new ElteRio.Windows.CGridColumn() {
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = ElteRio.Windows.enGridColumnContentType.Text,
            DataPropertyName = "phn",
            DisplayFormat = "",
            DisplayName = "PHONE",
            DisplayOrder = 1,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 100,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable,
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
            0})},
        new ElteRio.Windows.CGridColumn() {
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = ElteRio.Windows.enGridColumnContentType.Text,
            DataPropertyName = "Eml",
            DisplayFormat = "",
            DisplayName = "EMAIL",
            DisplayOrder = 2,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 100,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable,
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
            0})},
        new ElteRio.Windows.CGridColumn() {
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = ElteRio.Windows.enGridColumnContentType.Text,
            DataPropertyName = "Cty",
            DisplayFormat = "",
            DisplayName = "CITY",
            DisplayOrder = 3,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 100,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable,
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
            0})},
        new ElteRio.Windows.CGridColumn() {
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = ElteRio.Windows.enGridColumnContentType.Image,
            DataPropertyName = "CntryISO",
            DisplayFormat = "",
            DisplayName = "COUNTRY",
            DisplayOrder = 4,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 100,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable,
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
            0})}};
            this.DGVSupplier._HeadingText = "SUPPLIERS";
            this.DGVSupplier._ShowDeleteButton = false;
            this.DGVSupplier._ShowOnlineButton = false;
            this.DGVSupplier._ShowViewButton = false;
            this.DGVSupplier.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DGVSupplier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVSupplier.IsActiveAcontrol = false;
            this.DGVSupplier.Location = new System.Drawing.Point(1, 24);
            this.DGVSupplier.Margin = new System.Windows.Forms.Padding(0);
            this.DGVSupplier.MinimumSize = new System.Drawing.Size(117, 115);
            this.DGVSupplier.Name = "DGVSupplier";
            this.DGVSupplier.Size = new System.Drawing.Size(698, 475);
            this.DGVSupplier.TabIndex = 2;
            this.DGVSupplier._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.DGVSupplier__OnGridViewLoad);
            this.DGVSupplier._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.DGVSupplier__OnPageDataNeeded);
            this.DGVSupplier._OnOkButtonClicked += new ElteRio.Windows.OkButtonClicked(this.DGVLocalSuppliers__OnOkButtonClicked);
            this.DGVSupplier._OnOnlineButtonClicked += new ElteRio.Windows.OnlineButtonClicked(this.DGVSupplier__OnOnlineButtonClicked);
            this.DGVSupplier._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.DGVSupplier__OnNewButtonClicked);
            this.DGVSupplier._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.DGVSupplier__OnEditButtonClicked);
            this.DGVSupplier._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.DGVSupplier__OnRowClicked);
            this.DGVSupplier._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.DGVSupplier__OnGridViewFilter);
            // 
            // LocalSupplierLookupDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 500);
            this.Controls.Add(this.DGVSupplier);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "LocalSupplierLookupDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SUPPLIERS";
            this.Load += new System.EventHandler(this.LocalSupplierLookupDialog_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private GridViewPaged DGVSupplier;
    }
}
