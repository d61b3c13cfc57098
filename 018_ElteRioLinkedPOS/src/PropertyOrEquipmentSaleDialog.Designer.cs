using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    partial class PropertyOrEquipmentSaleDialog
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
            this.components = new System.ComponentModel.Container();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnSave = new ElteRio.Windows.ButtonEx();
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.pnlControls = new ElteRio.Windows.PanelEx();
            this.fldCode = new ElteRio.Windows.TextBoxField();
            this.separator1 = new ElteRio.Windows.Separator();
            this.fldName = new ElteRio.Windows.TextBoxField();
            this.separator2 = new ElteRio.Windows.Separator();
            this.fldSerialNo = new ElteRio.Windows.TextBoxField();
            this.separator3 = new ElteRio.Windows.Separator();
            this.fldBookValue = new ElteRio.Windows.NumericField();
            this.separator4 = new ElteRio.Windows.Separator();
            this.fldSalePrice = new ElteRio.Windows.NumericField();
            this.separator5 = new ElteRio.Windows.Separator();
            this.fldSaleDate = new ElteRio.Windows.DateTimeField();
            this.separator6 = new ElteRio.Windows.Separator();
            this.fldPaymentMode = new ElteRio.LinkedPOS.PaymentMode();
            this.separator7 = new ElteRio.Windows.Separator();
            this.fldComments = new ElteRio.Windows.MultilineField();
            this.separator8 = new ElteRio.Windows.Separator();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.tblButtons, 0, 1);
            this.tblMain.Controls.Add(this.pnlControls, 0, 0);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(448, 459);
            this.tblMain.TabIndex = 0;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnSave, 1, 0);
            this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(448, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(119, 34);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.separator8);
            this.pnlControls.Controls.Add(this.fldComments);
            this.pnlControls.Controls.Add(this.separator7);
            this.pnlControls.Controls.Add(this.fldPaymentMode);
            this.pnlControls.Controls.Add(this.separator6);
            this.pnlControls.Controls.Add(this.fldSaleDate);
            this.pnlControls.Controls.Add(this.separator5);
            this.pnlControls.Controls.Add(this.fldSalePrice);
            this.pnlControls.Controls.Add(this.separator4);
            this.pnlControls.Controls.Add(this.fldBookValue);
            this.pnlControls.Controls.Add(this.separator3);
            this.pnlControls.Controls.Add(this.fldSerialNo);
            this.pnlControls.Controls.Add(this.separator2);
            this.pnlControls.Controls.Add(this.fldName);
            this.pnlControls.Controls.Add(this.separator1);
            this.pnlControls.Controls.Add(this.fldCode);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Padding = new System.Windows.Forms.Padding(6);
            this.pnlControls.Size = new System.Drawing.Size(442, 413);
            this.pnlControls.TabIndex = 0;
            // 
            // fldCode
            // 
            this.fldCode._LabelText = "CODE";
            this.fldCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCode.Margin = new System.Windows.Forms.Padding(0);
            this.fldCode.Name = "fldCode";
            this.fldCode.Size = new System.Drawing.Size(430, 40);
            this.fldCode.TabIndex = 0;
            // 
            // separator1
            // 
            this.separator1._SeparatorHeight = 5;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Name = "separator1";
            this.separator1.Size = new System.Drawing.Size(430, 5);
            this.separator1.TabStop = false;
            // 
            // fldName
            // 
            this.fldName._LabelText = "NAME";
            this.fldName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldName.Margin = new System.Windows.Forms.Padding(0);
            this.fldName.Name = "fldName";
            this.fldName.Size = new System.Drawing.Size(430, 40);
            this.fldName.TabIndex = 1;
            // 
            // separator2
            // 
            this.separator2._SeparatorHeight = 5;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Name = "separator2";
            this.separator2.Size = new System.Drawing.Size(430, 5);
            this.separator2.TabStop = false;
            // 
            // fldSerialNo
            // 
            this.fldSerialNo._LabelText = "SERIAL_OR_IDENTIFICATION_NO";
            this.fldSerialNo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSerialNo.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldSerialNo.Margin = new System.Windows.Forms.Padding(0);
            this.fldSerialNo.Name = "fldSerialNo";
            this.fldSerialNo.Size = new System.Drawing.Size(430, 40);
            this.fldSerialNo.TabIndex = 2;
            // 
            // separator3
            // 
            this.separator3._SeparatorHeight = 5;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Name = "separator3";
            this.separator3.Size = new System.Drawing.Size(430, 5);
            this.separator3.TabStop = false;
            // 
            // fldBookValue
            // 
            this.fldBookValue._LabelText = "CURRENT_BOOK_VALUE";
            this.fldBookValue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldBookValue._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldBookValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldBookValue.Margin = new System.Windows.Forms.Padding(0);
            this.fldBookValue.Name = "fldBookValue";
            this.fldBookValue.Size = new System.Drawing.Size(430, 40);
            this.fldBookValue.TabIndex = 3;
            // 
            // separator4
            // 
            this.separator4._SeparatorHeight = 5;
            this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator4.Enabled = false;
            this.separator4.Name = "separator4";
            this.separator4.Size = new System.Drawing.Size(430, 5);
            this.separator4.TabStop = false;
            // 
            // fldSalePrice
            // 
            this.fldSalePrice._LabelText = "SALE_PRICE";
            this.fldSalePrice.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSalePrice._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldSalePrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldSalePrice.Margin = new System.Windows.Forms.Padding(0);
            this.fldSalePrice.Name = "fldSalePrice";
            this.fldSalePrice.Size = new System.Drawing.Size(430, 40);
            this.fldSalePrice.TabIndex = 4;
            // 
            // separator5
            // 
            this.separator5._SeparatorHeight = 5;
            this.separator5.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator5.Enabled = false;
            this.separator5.Name = "separator5";
            this.separator5.Size = new System.Drawing.Size(430, 5);
            this.separator5.TabStop = false;
            // 
            // fldSaleDate
            // 
            this.fldSaleDate._LabelText = "SALE_DATE";
            this.fldSaleDate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSaleDate._CustomFormat = "dd/MM/yyyy";
            this.fldSaleDate._DisplayMode = ElteRio.Windows.enDateTimeDisplayMode.Date;
            this.fldSaleDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldSaleDate.Margin = new System.Windows.Forms.Padding(0);
            this.fldSaleDate.Name = "fldSaleDate";
            this.fldSaleDate.Size = new System.Drawing.Size(430, 40);
            this.fldSaleDate.TabIndex = 5;
            // 
            // separator6
            // 
            this.separator6._SeparatorHeight = 5;
            this.separator6.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator6.Enabled = false;
            this.separator6.Name = "separator6";
            this.separator6.Size = new System.Drawing.Size(430, 5);
            this.separator6.TabStop = false;
            // 
            // fldPaymentMode
            // 
            this.fldPaymentMode._LabelText = "PAYMENT_MODE";
            this.fldPaymentMode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPaymentMode._AllowNewValues = false;
            this.fldPaymentMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPaymentMode.Margin = new System.Windows.Forms.Padding(0);
            this.fldPaymentMode.Name = "fldPaymentMode";
            this.fldPaymentMode.Size = new System.Drawing.Size(430, 41);
            this.fldPaymentMode.TabIndex = 6;
            // 
            // separator7
            // 
            this.separator7._SeparatorHeight = 5;
            this.separator7.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator7.Enabled = false;
            this.separator7.Name = "separator7";
            this.separator7.Size = new System.Drawing.Size(430, 5);
            this.separator7.TabStop = false;
            // 
            // fldComments
            // 
            this.fldComments._LabelText = "COMMENTS";
            this.fldComments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldComments._LineCount = 3;
            this.fldComments.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldComments.Margin = new System.Windows.Forms.Padding(0);
            this.fldComments.Name = "fldComments";
            this.fldComments.Size = new System.Drawing.Size(430, 80);
            this.fldComments.TabIndex = 7;
            // 
            // separator8
            // 
            this.separator8._SeparatorHeight = 5;
            this.separator8.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator8.Enabled = false;
            this.separator8.Name = "separator8";
            this.separator8.Size = new System.Drawing.Size(430, 5);
            this.separator8.TabStop = false;
            // 
            // PropertyOrEquipmentSaleDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(450, 484);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PropertyOrEquipmentSaleDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SALE_PROPERTY_OR_EQUIPMENT";
            this.Load += new System.EventHandler(this.PropertyOrEquipmentSaleDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.ButtonEx btnSave;
        private ElteRio.Windows.ButtonEx btnCancel;
        private ElteRio.Windows.PanelEx pnlControls;
        private ElteRio.Windows.TextBoxField fldCode;
        private ElteRio.Windows.Separator separator1;
        private ElteRio.Windows.TextBoxField fldName;
        private ElteRio.Windows.Separator separator2;
        private ElteRio.Windows.TextBoxField fldSerialNo;
        private ElteRio.Windows.Separator separator3;
        private ElteRio.Windows.NumericField fldBookValue;
        private ElteRio.Windows.Separator separator4;
        private ElteRio.Windows.NumericField fldSalePrice;
        private ElteRio.Windows.Separator separator5;
        private ElteRio.Windows.DateTimeField fldSaleDate;
        private ElteRio.Windows.Separator separator6;
        private ElteRio.LinkedPOS.PaymentMode fldPaymentMode;
        private ElteRio.Windows.Separator separator7;
        private ElteRio.Windows.MultilineField fldComments;
        private ElteRio.Windows.Separator separator8;
    }
}
