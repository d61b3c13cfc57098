#region Namespaces

using ElteRio.Windows;
using System;
using System.Drawing;
using System.Windows.Forms;

#endregion Namespaces

namespace ElteRio.LinkedPOS
{
    partial class RestuOrderItemModifierDiscountSelectionDialog
    {
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.
        // Do not modify it using the code editor.

        #region Windows Form Designer generated code

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlTotal = new ElteRio.Windows.PanelEx();
            this.lblTotalCaption = new System.Windows.Forms.Label();
            this.lblTotalValue = new System.Windows.Forms.Label();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.tbnOK = new ElteRio.Windows.ButtonEx();
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.GridInvoiceDiscountRules = new ElteRio.Windows.GridViewSimple();
            this.pnlSpecialDiscount = new ElteRio.Windows.PanelEx();
            this.lblSpecialDiscountCaption = new System.Windows.Forms.Label();
            this.spacer4 = new ElteRio.Windows.Spacer();
            this.rbDiscountPercent = new ElteRio.Windows.RadioButtonEx();
            this.spacer3 = new ElteRio.Windows.Spacer();
            this.rbDiscountFixed = new ElteRio.Windows.RadioButtonEx();
            this.spacer2 = new ElteRio.Windows.Spacer();
            this.fldPercentOrFixedAmount = new ElteRio.Windows.NumericBox();
            this.spacer1 = new ElteRio.Windows.Spacer();
            this.lblSpecialDiscountValue = new System.Windows.Forms.Label();
            this.tblMain.SuspendLayout();
            this.pnlTotal.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.pnlSpecialDiscount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fldPercentOrFixedAmount)).BeginInit();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.pnlTotal, 0, 2);
            this.tblMain.Controls.Add(this.tblButtons, 0, 3);
            this.tblMain.Controls.Add(this.GridInvoiceDiscountRules, 0, 0);
            this.tblMain.Controls.Add(this.pnlSpecialDiscount, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 4;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(598, 475);
            this.tblMain.TabIndex = 0;
            // 
            // pnlTotal
            // 
            this.pnlTotal.Controls.Add(this.lblTotalCaption);
            this.pnlTotal.Controls.Add(this.lblTotalValue);
            this.pnlTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTotal.Location = new System.Drawing.Point(3, 398);
            this.pnlTotal.Name = "pnlTotal";
            this.pnlTotal.Size = new System.Drawing.Size(592, 34);
            this.pnlTotal.TabIndex = 5;
            // 
            // lblTotalCaption
            // 
            this.lblTotalCaption.AutoSize = true;
            this.lblTotalCaption.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblTotalCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalCaption.Location = new System.Drawing.Point(448, 6);
            this.lblTotalCaption.Name = "lblTotalCaption";
            this.lblTotalCaption.Size = new System.Drawing.Size(80, 25);
            this.lblTotalCaption.TabIndex = 1;
            this.lblTotalCaption.Text = "TOTAL";
            this.lblTotalCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalValue
            // 
            this.lblTotalValue.AutoSize = true;
            this.lblTotalValue.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblTotalValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalValue.Location = new System.Drawing.Point(528, 6);
            this.lblTotalValue.Name = "lblTotalValue";
            this.lblTotalValue.Size = new System.Drawing.Size(58, 25);
            this.lblTotalValue.TabIndex = 0;
            this.lblTotalValue.Text = "0.00";
            this.lblTotalValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.tbnOK, 1, 0);
            this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 435);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(598, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // tbnOK
            // 
            this.tbnOK.BackColor = System.Drawing.Color.Transparent;
            this.tbnOK.DisplayText = "";
            this.tbnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbnOK.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.tbnOK.Location = new System.Drawing.Point(177, 3);
            this.tbnOK.Name = "tbnOK";
            this.tbnOK.Size = new System.Drawing.Size(119, 34);
            this.tbnOK.TabIndex = 0;
            this.tbnOK.Text = "OK";
            this.tbnOK.UseVisualStyleBackColor = false;
            this.tbnOK.Click += new System.EventHandler(this.tbnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DisplayText = "";
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnCancel.Location = new System.Drawing.Point(302, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // GridInvoiceDiscountRules
            // 
            this.GridInvoiceDiscountRules._AllowMultipleRowSelection = true;
            this.GridInvoiceDiscountRules._Columns = new ElteRio.Windows.CGridColumn[] {
        new ElteRio.Windows.CGridColumn()
        {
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
        DataPropertyName = "DiscountDefinitionName",
        DisplayFormat = "",
        DisplayName = "NAME",
        DisplayOrder = 0,
        Expression = "",
        ReadOnly = true,
        Visible = true,
        Width = 250,
        WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn()
        {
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
        DataPropertyName = "DiscountAmountOrPercentText",
        DisplayFormat = "",
        DisplayName = "TYPE",
        DisplayOrder = 1,
        Expression = "",
        ReadOnly = true,
        Visible = true,
        Width = 175,
        WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn()
        {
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
        DataPropertyName = "TotDisAmntCalc",
        DisplayFormat = "0.00",
        DisplayName = "AMOUNT",
        DisplayOrder = 2,
        Expression = "",
        ReadOnly = true,
        Visible = true,
        Width = 135,
        WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed}};
            this.GridInvoiceDiscountRules._HeadingText = "ITEM_DISCOUNT_RULES";
            this.GridInvoiceDiscountRules._ShowDefaultImageButton = false;
            this.GridInvoiceDiscountRules._ShowDeleteButton = false;
            this.GridInvoiceDiscountRules._ShowEditButton = false;
            this.GridInvoiceDiscountRules._ShowFilterControls = false;
            this.GridInvoiceDiscountRules._ShowNewButton = false;
            this.GridInvoiceDiscountRules._ShowRefreshButton = false;
            this.GridInvoiceDiscountRules._ShowViewButton = false;
            this.GridInvoiceDiscountRules._StatusText = "Status";
            this.GridInvoiceDiscountRules.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridInvoiceDiscountRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridInvoiceDiscountRules.IsActiveAcontrol = false;
            this.GridInvoiceDiscountRules.Location = new System.Drawing.Point(0, 0);
            this.GridInvoiceDiscountRules.Margin = new System.Windows.Forms.Padding(0);
            this.GridInvoiceDiscountRules.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridInvoiceDiscountRules.Name = "GridInvoiceDiscountRules";
            this.GridInvoiceDiscountRules.Size = new System.Drawing.Size(598, 355);
            this.GridInvoiceDiscountRules.TabIndex = 2;
            this.GridInvoiceDiscountRules._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridInvoiceDiscountRules__OnGridViewLoad);
            this.GridInvoiceDiscountRules._OnOkButtonClickedEx += new ElteRio.Windows.OkButtonClickedEx(this.GridInvoiceDiscountRules__OnOkButtonClickedEx);
            // 
            // pnlSpecialDiscount
            // 
            this.pnlSpecialDiscount.Controls.Add(this.lblSpecialDiscountCaption);
            this.pnlSpecialDiscount.Controls.Add(this.spacer4);
            this.pnlSpecialDiscount.Controls.Add(this.rbDiscountPercent);
            this.pnlSpecialDiscount.Controls.Add(this.spacer3);
            this.pnlSpecialDiscount.Controls.Add(this.rbDiscountFixed);
            this.pnlSpecialDiscount.Controls.Add(this.spacer2);
            this.pnlSpecialDiscount.Controls.Add(this.fldPercentOrFixedAmount);
            this.pnlSpecialDiscount.Controls.Add(this.spacer1);
            this.pnlSpecialDiscount.Controls.Add(this.lblSpecialDiscountValue);
            this.pnlSpecialDiscount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSpecialDiscount.Location = new System.Drawing.Point(2, 357);
            this.pnlSpecialDiscount.Margin = new System.Windows.Forms.Padding(2);
            this.pnlSpecialDiscount.Name = "pnlSpecialDiscount";
            this.pnlSpecialDiscount.Size = new System.Drawing.Size(594, 36);
            this.pnlSpecialDiscount.TabIndex = 6;
            // 
            // lblSpecialDiscountCaption
            // 
            this.lblSpecialDiscountCaption.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSpecialDiscountCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpecialDiscountCaption.Location = new System.Drawing.Point(20, 6);
            this.lblSpecialDiscountCaption.Name = "lblSpecialDiscountCaption";
            this.lblSpecialDiscountCaption.Size = new System.Drawing.Size(185, 24);
            this.lblSpecialDiscountCaption.TabIndex = 2;
            this.lblSpecialDiscountCaption.Text = "SPECIAL_DISCOUNT";
            this.lblSpecialDiscountCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spacer4
            // 
            this.spacer4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer4.Dock = System.Windows.Forms.DockStyle.Right;
            this.spacer4.Location = new System.Drawing.Point(205, 6);
            this.spacer4.Margin = new System.Windows.Forms.Padding(0);
            this.spacer4.Name = "spacer4";
            this.spacer4.Size = new System.Drawing.Size(12, 24);
            this.spacer4.TabIndex = 10;
            this.spacer4.TabStop = false;
            // 
            // rbDiscountPercent
            // 
            this.rbDiscountPercent.AutoSize = true;
            this.rbDiscountPercent.Checked = true;
            this.rbDiscountPercent.Dock = System.Windows.Forms.DockStyle.Right;
            this.rbDiscountPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbDiscountPercent.Location = new System.Drawing.Point(217, 6);
            this.rbDiscountPercent.Name = "rbDiscountPercent";
            this.rbDiscountPercent.Size = new System.Drawing.Size(102, 24);
            this.rbDiscountPercent.TabIndex = 3;
            this.rbDiscountPercent.TabStop = true;
            this.rbDiscountPercent.Text = "PERCENT";
            this.rbDiscountPercent.UseVisualStyleBackColor = true;
            this.rbDiscountPercent.CheckedChanged += new System.EventHandler(this.rbDiscountPercent_CheckedChanged);
            // 
            // spacer3
            // 
            this.spacer3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer3.Dock = System.Windows.Forms.DockStyle.Right;
            this.spacer3.Location = new System.Drawing.Point(319, 6);
            this.spacer3.Margin = new System.Windows.Forms.Padding(0);
            this.spacer3.Name = "spacer3";
            this.spacer3.Size = new System.Drawing.Size(12, 24);
            this.spacer3.TabIndex = 9;
            this.spacer3.TabStop = false;
            // 
            // rbDiscountFixed
            // 
            this.rbDiscountFixed.AutoSize = true;
            this.rbDiscountFixed.Dock = System.Windows.Forms.DockStyle.Right;
            this.rbDiscountFixed.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbDiscountFixed.Location = new System.Drawing.Point(331, 6);
            this.rbDiscountFixed.Name = "rbDiscountFixed";
            this.rbDiscountFixed.Size = new System.Drawing.Size(76, 24);
            this.rbDiscountFixed.TabIndex = 4;
            this.rbDiscountFixed.TabStop = true;
            this.rbDiscountFixed.Text = "FIXED";
            this.rbDiscountFixed.UseVisualStyleBackColor = true;
            this.rbDiscountFixed.CheckedChanged += new System.EventHandler(this.rbDiscountFixed_CheckedChanged);
            // 
            // spacer2
            // 
            this.spacer2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer2.Dock = System.Windows.Forms.DockStyle.Right;
            this.spacer2.Location = new System.Drawing.Point(407, 6);
            this.spacer2.Margin = new System.Windows.Forms.Padding(0);
            this.spacer2.Name = "spacer2";
            this.spacer2.Size = new System.Drawing.Size(12, 24);
            this.spacer2.TabIndex = 8;
            this.spacer2.TabStop = false;
            // 
            // fldPercentOrFixedAmount
            // 
            this.fldPercentOrFixedAmount._DecimalPlaces = 2;
            this.fldPercentOrFixedAmount._Increment = new decimal(new int[] {
        5,
        0,
        0,
        131072});
            this.fldPercentOrFixedAmount._MaximumValue = new decimal(new int[] {
        2147483647,
        0,
        0,
        0});
            this.fldPercentOrFixedAmount._MinimumValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
            this.fldPercentOrFixedAmount._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldPercentOrFixedAmount._Value = new decimal(new int[] {
        0,
        0,
        0,
        131072});
            this.fldPercentOrFixedAmount._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPercentOrFixedAmount._DecimalPlaces = 2;
            this.fldPercentOrFixedAmount.Dock = System.Windows.Forms.DockStyle.Right;
            this.fldPercentOrFixedAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPercentOrFixedAmount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPercentOrFixedAmount.Location = new System.Drawing.Point(419, 6);
            this.fldPercentOrFixedAmount.Name = "fldPercentOrFixedAmount";
            this.fldPercentOrFixedAmount.Size = new System.Drawing.Size(100, 24);
            this.fldPercentOrFixedAmount.TabIndex = 5;
            this.fldPercentOrFixedAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.fldPercentOrFixedAmount._OnValueChanged += new ElteRio.Windows.NumericBox.ValChanged(this.fldPercentOrFixedAmount__OnValueChanged);
            // 
            // spacer1
            // 
            this.spacer1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer1.Dock = System.Windows.Forms.DockStyle.Right;
            this.spacer1.Location = new System.Drawing.Point(519, 6);
            this.spacer1.Margin = new System.Windows.Forms.Padding(0);
            this.spacer1.Name = "spacer1";
            this.spacer1.Size = new System.Drawing.Size(20, 24);
            this.spacer1.TabIndex = 7;
            this.spacer1.TabStop = false;
            // 
            // lblSpecialDiscountValue
            // 
            this.lblSpecialDiscountValue.AutoSize = true;
            this.lblSpecialDiscountValue.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSpecialDiscountValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpecialDiscountValue.Location = new System.Drawing.Point(539, 6);
            this.lblSpecialDiscountValue.Name = "lblSpecialDiscountValue";
            this.lblSpecialDiscountValue.Size = new System.Drawing.Size(49, 24);
            this.lblSpecialDiscountValue.TabIndex = 6;
            this.lblSpecialDiscountValue.Text = "0.00";
            this.lblSpecialDiscountValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // RestuOrderItemModifierDiscountSelectionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(600, 500);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RestuOrderItemModifierDiscountSelectionDialog";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ITEM_DISCOUNT_RULES";
            this.Load += new System.EventHandler(this.SaleOrderItemDiscountSelectionDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlTotal.ResumeLayout(false);
            this.pnlTotal.PerformLayout();
            this.tblButtons.ResumeLayout(false);
            this.pnlSpecialDiscount.ResumeLayout(false);
            this.pnlSpecialDiscount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fldPercentOrFixedAmount)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private ButtonEx tbnOK;
        private ButtonEx btnCancel;
        private TableLayoutPanelEx tblMain;
        private TableLayoutPanelEx tblButtons;
        private GridViewSimple GridInvoiceDiscountRules;
        private PanelEx pnlTotal;
        private Label lblTotalCaption;
        private Label lblTotalValue;

        private PanelEx pnlSpecialDiscount;
        private Label lblSpecialDiscountCaption;
        private RadioButtonEx rbDiscountPercent;
        private RadioButtonEx rbDiscountFixed;
        private NumericBox fldPercentOrFixedAmount;
        private Label lblSpecialDiscountValue;
        private Spacer spacer1;
        private Spacer spacer4;
        private Spacer spacer3;
        private Spacer spacer2;
    }
}
