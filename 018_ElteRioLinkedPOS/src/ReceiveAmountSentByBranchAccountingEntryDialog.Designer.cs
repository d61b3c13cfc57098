using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    partial class ReceiveAmountSentByBranchAccountingEntryDialog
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
            this.btnApprove = new ElteRio.Windows.ButtonEx();
            this.btnReject = new ElteRio.Windows.ButtonEx();
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.pnlControls = new ElteRio.Windows.PanelEx();
            this.fldBranch = new ElteRio.Windows.TextBoxField();
            this.separator1 = new ElteRio.Windows.Separator();
            this.fldDate = new ElteRio.Windows.TextBoxField();
            this.separator2 = new ElteRio.Windows.Separator();
            this.fldAmount = new ElteRio.Windows.NumericField();
            this.separator3 = new ElteRio.Windows.Separator();
            this.fldPaymentMode = new ElteRio.Windows.TextBoxField();
            this.separator4 = new ElteRio.Windows.Separator();
            this.fldBankName = new ElteRio.Windows.TextBoxField();
            this.separator5 = new ElteRio.Windows.Separator();
            this.fldAccountNumber = new ElteRio.Windows.TextBoxField();
            this.separator6 = new ElteRio.Windows.Separator();
            this.fldSentBy = new ElteRio.Windows.TextBoxField();
            this.separator7 = new ElteRio.Windows.Separator();
            this.fldSenderComments = new ElteRio.Windows.MultilineField();
            this.separator8 = new ElteRio.Windows.Separator();
            this.fldStatus = new ElteRio.Windows.TextBoxField();
            this.separator9 = new ElteRio.Windows.Separator();
            this.fldComments = new ElteRio.Windows.MultilineField();
            this.separator10 = new ElteRio.Windows.Separator();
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
            this.tblMain.Size = new System.Drawing.Size(448, 588);
            this.tblMain.TabIndex = 0;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 5;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnApprove, 1, 0);
            this.tblButtons.Controls.Add(this.btnReject, 2, 0);
            this.tblButtons.Controls.Add(this.btnCancel, 3, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(448, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnApprove
            // 
            this.btnApprove.BackColor = System.Drawing.Color.Transparent;
            this.btnApprove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnApprove.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnApprove.Name = "btnApprove";
            this.btnApprove.Size = new System.Drawing.Size(119, 34);
            this.btnApprove.TabIndex = 0;
            this.btnApprove.Text = "APPROVE";
            this.btnApprove.UseVisualStyleBackColor = true;
            this.btnApprove.Click += new System.EventHandler(this.btnApprove_Click);
            // 
            // btnReject
            // 
            this.btnReject.BackColor = System.Drawing.Color.Transparent;
            this.btnReject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnReject.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnReject.Name = "btnReject";
            this.btnReject.Size = new System.Drawing.Size(119, 34);
            this.btnReject.TabIndex = 1;
            this.btnReject.Text = "REJECT";
            this.btnReject.UseVisualStyleBackColor = true;
            this.btnReject.Click += new System.EventHandler(this.btnReject_Click);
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
            this.pnlControls.Controls.Add(this.separator10);
            this.pnlControls.Controls.Add(this.fldComments);
            this.pnlControls.Controls.Add(this.separator9);
            this.pnlControls.Controls.Add(this.fldStatus);
            this.pnlControls.Controls.Add(this.separator8);
            this.pnlControls.Controls.Add(this.fldSenderComments);
            this.pnlControls.Controls.Add(this.separator7);
            this.pnlControls.Controls.Add(this.fldSentBy);
            this.pnlControls.Controls.Add(this.separator6);
            this.pnlControls.Controls.Add(this.fldAccountNumber);
            this.pnlControls.Controls.Add(this.separator5);
            this.pnlControls.Controls.Add(this.fldBankName);
            this.pnlControls.Controls.Add(this.separator4);
            this.pnlControls.Controls.Add(this.fldPaymentMode);
            this.pnlControls.Controls.Add(this.separator3);
            this.pnlControls.Controls.Add(this.fldAmount);
            this.pnlControls.Controls.Add(this.separator2);
            this.pnlControls.Controls.Add(this.fldDate);
            this.pnlControls.Controls.Add(this.separator1);
            this.pnlControls.Controls.Add(this.fldBranch);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Padding = new System.Windows.Forms.Padding(6);
            this.pnlControls.Size = new System.Drawing.Size(442, 542);
            this.pnlControls.TabIndex = 0;
            // 
            // fldBranch
            // 
            this.fldBranch._LabelText = "BRANCH";
            this.fldBranch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldBranch.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldBranch.Margin = new System.Windows.Forms.Padding(0);
            this.fldBranch.Name = "fldBranch";
            this.fldBranch.Size = new System.Drawing.Size(430, 40);
            this.fldBranch.TabIndex = 0;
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
            // fldDate
            // 
            this.fldDate._LabelText = "DATE";
            this.fldDate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldDate.Margin = new System.Windows.Forms.Padding(0);
            this.fldDate.Name = "fldDate";
            this.fldDate.Size = new System.Drawing.Size(430, 40);
            this.fldDate.TabIndex = 1;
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
            // fldAmount
            // 
            this.fldAmount._LabelText = "AMOUNT";
            this.fldAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAmount._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldAmount.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAmount.Margin = new System.Windows.Forms.Padding(0);
            this.fldAmount.Name = "fldAmount";
            this.fldAmount.Size = new System.Drawing.Size(430, 40);
            this.fldAmount.TabIndex = 2;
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
            // fldPaymentMode
            // 
            this.fldPaymentMode._LabelText = "PAYMENT_MODE";
            this.fldPaymentMode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPaymentMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPaymentMode.Margin = new System.Windows.Forms.Padding(0);
            this.fldPaymentMode.Name = "fldPaymentMode";
            this.fldPaymentMode.Size = new System.Drawing.Size(430, 40);
            this.fldPaymentMode.TabIndex = 3;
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
            // fldBankName
            // 
            this.fldBankName._LabelText = "BANK_NAME";
            this.fldBankName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldBankName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldBankName.Margin = new System.Windows.Forms.Padding(0);
            this.fldBankName.Name = "fldBankName";
            this.fldBankName.Size = new System.Drawing.Size(430, 40);
            this.fldBankName.TabIndex = 4;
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
            // fldAccountNumber
            // 
            this.fldAccountNumber._LabelText = "ACCOUNT_NO";
            this.fldAccountNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAccountNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAccountNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldAccountNumber.Name = "fldAccountNumber";
            this.fldAccountNumber.Size = new System.Drawing.Size(430, 40);
            this.fldAccountNumber.TabIndex = 5;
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
            // fldSentBy
            // 
            this.fldSentBy._LabelText = "SENT_BY";
            this.fldSentBy.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSentBy.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldSentBy.Margin = new System.Windows.Forms.Padding(0);
            this.fldSentBy.Name = "fldSentBy";
            this.fldSentBy.Size = new System.Drawing.Size(430, 40);
            this.fldSentBy.TabIndex = 6;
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
            // fldSenderComments
            // 
            this.fldSenderComments._LabelText = "COMMENTS";
            this.fldSenderComments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSenderComments._LineCount = 3;
            this.fldSenderComments.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldSenderComments.Margin = new System.Windows.Forms.Padding(0);
            this.fldSenderComments.Name = "fldSenderComments";
            this.fldSenderComments.Size = new System.Drawing.Size(430, 80);
            this.fldSenderComments.TabIndex = 7;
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
            // fldStatus
            // 
            this.fldStatus._LabelText = "STATUS";
            this.fldStatus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldStatus.Margin = new System.Windows.Forms.Padding(0);
            this.fldStatus.Name = "fldStatus";
            this.fldStatus.Size = new System.Drawing.Size(430, 40);
            this.fldStatus.TabIndex = 8;
            // 
            // separator9
            // 
            this.separator9._SeparatorHeight = 5;
            this.separator9.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator9.Enabled = false;
            this.separator9.Name = "separator9";
            this.separator9.Size = new System.Drawing.Size(430, 5);
            this.separator9.TabStop = false;
            // 
            // fldComments
            // 
            this.fldComments._LabelText = "APPROVAL_COMMENTS";
            this.fldComments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldComments._LineCount = 3;
            this.fldComments.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldComments.Margin = new System.Windows.Forms.Padding(0);
            this.fldComments.Name = "fldComments";
            this.fldComments.Size = new System.Drawing.Size(430, 80);
            this.fldComments.TabIndex = 9;
            // 
            // separator10
            // 
            this.separator10._SeparatorHeight = 5;
            this.separator10.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator10.Enabled = false;
            this.separator10.Name = "separator10";
            this.separator10.Size = new System.Drawing.Size(430, 5);
            this.separator10.TabStop = false;
            // 
            // ReceiveAmountSentByBranchAccountingEntryDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(520, 613);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReceiveAmountSentByBranchAccountingEntryDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AMOUNT_SENT_BY_BRANCH";
            this.Load += new System.EventHandler(this.ReceiveAmountSentByBranchAccountingEntryDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.ButtonEx btnApprove;
        private ElteRio.Windows.ButtonEx btnReject;
        private ElteRio.Windows.ButtonEx btnCancel;
        private ElteRio.Windows.PanelEx pnlControls;
        private ElteRio.Windows.TextBoxField fldBranch;
        private ElteRio.Windows.Separator separator1;
        private ElteRio.Windows.TextBoxField fldDate;
        private ElteRio.Windows.Separator separator2;
        private ElteRio.Windows.NumericField fldAmount;
        private ElteRio.Windows.Separator separator3;
        private ElteRio.Windows.TextBoxField fldPaymentMode;
        private ElteRio.Windows.Separator separator4;
        private ElteRio.Windows.TextBoxField fldBankName;
        private ElteRio.Windows.Separator separator5;
        private ElteRio.Windows.TextBoxField fldAccountNumber;
        private ElteRio.Windows.Separator separator6;
        private ElteRio.Windows.TextBoxField fldSentBy;
        private ElteRio.Windows.Separator separator7;
        private ElteRio.Windows.MultilineField fldSenderComments;
        private ElteRio.Windows.Separator separator8;
        private ElteRio.Windows.TextBoxField fldStatus;
        private ElteRio.Windows.Separator separator9;
        private ElteRio.Windows.MultilineField fldComments;
        private ElteRio.Windows.Separator separator10;
    }
}
