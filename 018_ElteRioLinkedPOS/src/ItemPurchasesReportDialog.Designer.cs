using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    partial class ItemPurchasesReportDialog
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
            this.btnOK = new ElteRio.Windows.ButtonEx();
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.pnlControls = new ElteRio.Windows.PanelEx();
            this.pnlReportType = new System.Windows.Forms.Panel();
            this.rbAll = new ElteRio.Windows.RadioButtonEx();
            this.rbTaxable = new ElteRio.Windows.RadioButtonEx();
            this.rbTaxExempt = new ElteRio.Windows.RadioButtonEx();
            this.separator1 = new ElteRio.Windows.Separator();
            this.fldDateFrom = new ElteRio.Windows.DateTimeField();
            this.separator2 = new ElteRio.Windows.Separator();
            this.fldDateTo = new ElteRio.Windows.DateTimeField();
            this.separator3 = new ElteRio.Windows.Separator();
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
            this.tblMain.Size = new System.Drawing.Size(398, 193);
            this.tblMain.TabIndex = 0;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnOK, 1, 0);
            this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(398, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(119, 34);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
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
            this.pnlControls.Controls.Add(this.separator3);
            this.pnlControls.Controls.Add(this.fldDateTo);
            this.pnlControls.Controls.Add(this.separator2);
            this.pnlControls.Controls.Add(this.fldDateFrom);
            this.pnlControls.Controls.Add(this.separator1);
            this.pnlControls.Controls.Add(this.pnlReportType);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Padding = new System.Windows.Forms.Padding(6);
            this.pnlControls.Size = new System.Drawing.Size(392, 147);
            this.pnlControls.TabIndex = 0;
            // 
            // pnlReportType
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Checked = true;
            this.rbAll.Location = new System.Drawing.Point(20, 10);
            this.rbAll.Name = "rbAll";
            this.rbAll.TabStop = true;
            this.rbAll.Text = "ALL";
            this.rbAll.UseVisualStyleBackColor = true;
            this.pnlReportType.Controls.Add(this.rbAll);
            this.rbTaxable.AutoSize = true;
            this.rbTaxable.Checked = false;
            this.rbTaxable.Location = new System.Drawing.Point(140, 10);
            this.rbTaxable.Name = "rbTaxable";
            this.rbTaxable.TabStop = true;
            this.rbTaxable.Text = "TAXABLE";
            this.rbTaxable.UseVisualStyleBackColor = true;
            this.pnlReportType.Controls.Add(this.rbTaxable);
            this.rbTaxExempt.AutoSize = true;
            this.rbTaxExempt.Checked = false;
            this.rbTaxExempt.Location = new System.Drawing.Point(260, 10);
            this.rbTaxExempt.Name = "rbTaxExempt";
            this.rbTaxExempt.TabStop = true;
            this.rbTaxExempt.Text = "TAX_EXEMPT";
            this.rbTaxExempt.UseVisualStyleBackColor = true;
            this.pnlReportType.Controls.Add(this.rbTaxExempt);
            this.pnlReportType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlReportType.Name = "pnlReportType";
            this.pnlReportType.Size = new System.Drawing.Size(380, 40);
            this.pnlReportType.TabIndex = 0;
            // 
            // separator1
            // 
            this.separator1._SeparatorHeight = 5;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Name = "separator1";
            this.separator1.Size = new System.Drawing.Size(380, 5);
            this.separator1.TabStop = false;
            // 
            // fldDateFrom
            // 
            this.fldDateFrom._LabelText = "FROM_DATE";
            this.fldDateFrom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDateFrom._CustomFormat = "dd/MM/yyyy";
            this.fldDateFrom._DisplayMode = ElteRio.Windows.enDateTimeDisplayMode.Date;
            this.fldDateFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldDateFrom.Margin = new System.Windows.Forms.Padding(0);
            this.fldDateFrom.Name = "fldDateFrom";
            this.fldDateFrom.Size = new System.Drawing.Size(380, 40);
            this.fldDateFrom.TabIndex = 1;
            // 
            // separator2
            // 
            this.separator2._SeparatorHeight = 5;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Name = "separator2";
            this.separator2.Size = new System.Drawing.Size(380, 5);
            this.separator2.TabStop = false;
            // 
            // fldDateTo
            // 
            this.fldDateTo._LabelText = "TO_DATE";
            this.fldDateTo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDateTo._CustomFormat = "dd/MM/yyyy";
            this.fldDateTo._DisplayMode = ElteRio.Windows.enDateTimeDisplayMode.Date;
            this.fldDateTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldDateTo.Margin = new System.Windows.Forms.Padding(0);
            this.fldDateTo.Name = "fldDateTo";
            this.fldDateTo.Size = new System.Drawing.Size(380, 40);
            this.fldDateTo.TabIndex = 2;
            // 
            // separator3
            // 
            this.separator3._SeparatorHeight = 5;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Name = "separator3";
            this.separator3.Size = new System.Drawing.Size(380, 5);
            this.separator3.TabStop = false;
            // 
            // ItemPurchasesReportDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 218);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ItemPurchasesReportDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ITEMS_PURCHASES";
            this.Load += new System.EventHandler(this.ItemPurchasesReportDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.ButtonEx btnOK;
        private ElteRio.Windows.ButtonEx btnCancel;
        private ElteRio.Windows.PanelEx pnlControls;
        private System.Windows.Forms.Panel pnlReportType;
        private ElteRio.Windows.RadioButtonEx rbAll;
        private ElteRio.Windows.RadioButtonEx rbTaxable;
        private ElteRio.Windows.RadioButtonEx rbTaxExempt;
        private ElteRio.Windows.Separator separator1;
        private ElteRio.Windows.DateTimeField fldDateFrom;
        private ElteRio.Windows.Separator separator2;
        private ElteRio.Windows.DateTimeField fldDateTo;
        private ElteRio.Windows.Separator separator3;
    }
}
