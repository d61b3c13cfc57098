using ElteRio.Common;
using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    partial class BankAccountDepositWithdrawalDialog
    {
        #region Windows Form Designer generated code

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

        #region Private Fields

        private System.ComponentModel.IContainer components;
        private NumericField fldAmount;
        private PanelEx pnlControls;
        private MultilineField fldComments;
        private ButtonEx btnComplete;
        private ButtonEx btnCancel;
        private Heading1 lblHeading;
        private TableLayoutPanelEx tblMain;
        private TableLayoutPanelEx tblButtons;
        private Separator separator3;
        private TextBoxField fldIBAN;
        private Separator separator2;
        private TextBoxField fldAccountNumber;
        private Separator separator4;
        private TextBoxField fldAccountTitle;
        private Separator separator5;
        private TextBoxField fldBankName;
        private Separator separator6;
        private TextBoxField fldBranchName;
        private Separator separator7;
        private MultilineField fldAddress;
        private Separator separator8;
        private TextBoxField fldCity;
        private Separator separator9;
        private TableLayoutPanel tblPaymentModeAmountWrapper;

        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tblMain = new TableLayoutPanelEx(this.components);
            this.pnlControls = new ElteRio.Windows.PanelEx();
            this.fldComments = new ElteRio.Windows.MultilineField();
            this.separator3 = new ElteRio.Windows.Separator();
            this.fldCity = new ElteRio.Windows.TextBoxField();
            this.separator8 = new ElteRio.Windows.Separator();
            this.fldAddress = new ElteRio.Windows.MultilineField();
            this.separator7 = new ElteRio.Windows.Separator();
            this.fldBranchName = new ElteRio.Windows.TextBoxField();
            this.separator6 = new ElteRio.Windows.Separator();
            this.fldBankName = new ElteRio.Windows.TextBoxField();
            this.separator5 = new ElteRio.Windows.Separator();
            this.fldAccountTitle = new ElteRio.Windows.TextBoxField();
            this.separator2 = new ElteRio.Windows.Separator();
            this.fldIBAN = new ElteRio.Windows.TextBoxField();
            this.separator4 = new ElteRio.Windows.Separator();
            this.fldAccountNumber = new ElteRio.Windows.TextBoxField();
            this.separator9 = new ElteRio.Windows.Separator();
            this.tblPaymentModeAmountWrapper = new System.Windows.Forms.TableLayoutPanel();
            this.fldAmount = new ElteRio.Windows.NumericField();
            this.tblButtons = new TableLayoutPanelEx(this.components);
            this.btnComplete = new ElteRio.Windows.ButtonEx();
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.tblMain.SuspendLayout();
            this.pnlControls.SuspendLayout();
            this.tblPaymentModeAmountWrapper.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.pnlControls, 0, 1);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(498, 587);
            this.tblMain.TabIndex = 0;
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.fldComments);
            this.pnlControls.Controls.Add(this.separator3);
            this.pnlControls.Controls.Add(this.fldCity);
            this.pnlControls.Controls.Add(this.separator8);
            this.pnlControls.Controls.Add(this.fldAddress);
            this.pnlControls.Controls.Add(this.separator7);
            this.pnlControls.Controls.Add(this.fldBranchName);
            this.pnlControls.Controls.Add(this.separator6);
            this.pnlControls.Controls.Add(this.fldBankName);
            this.pnlControls.Controls.Add(this.separator5);
            this.pnlControls.Controls.Add(this.fldAccountTitle);
            this.pnlControls.Controls.Add(this.separator2);
            this.pnlControls.Controls.Add(this.fldIBAN);
            this.pnlControls.Controls.Add(this.separator4);
            this.pnlControls.Controls.Add(this.fldAccountNumber);
            this.pnlControls.Controls.Add(this.separator9);
            this.pnlControls.Controls.Add(this.tblPaymentModeAmountWrapper);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControls.Location = new System.Drawing.Point(2, 32);
            this.pnlControls.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(494, 513);
            this.pnlControls.TabIndex = 0;
            // 
            // fldComments
            // 
            this.fldComments._AllowedCahracters = "";
            this.fldComments._LabelText = "COMMENTS";
            this.fldComments._LineCount = 3;
            this.fldComments._Mandatory = false;
            this.fldComments._NotAllowedCahracters = "";
            this.fldComments._ReadOnly = false;
            this.fldComments._Value = "";
            this.fldComments._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldComments._ValueMaxLength = 255;
            this.fldComments._ValueMinLength = 0;
            this.fldComments._ValueType = enTextBoxContentType.Text;
            this.fldComments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldComments.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldComments.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldComments.Location = new System.Drawing.Point(6, 412);
            this.fldComments.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.fldComments.Name = "fldComments";
            this.fldComments.Size = new System.Drawing.Size(482, 90);
            this.fldComments.TabIndex = 1;
            this.fldComments.TextAfterChange = "";
            // 
            // separator3
            // 
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 3;
            this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Location = new System.Drawing.Point(6, 409);
            this.separator3.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.separator3.Name = "separator3";
            this.separator3.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator3.Size = new System.Drawing.Size(482, 3);
            this.separator3.TabIndex = 12;
            this.separator3.TabStop = false;
            // 
            // fldCity
            // 
            this.fldCity._AllowedCahracters = "";
            this.fldCity._BorderBottom = false;
            this.fldCity._LabelText = "CITY";
            this.fldCity._Mandatory = false;
            this.fldCity._NotAllowedCahracters = "";
            this.fldCity._ReadOnly = true;
            this.fldCity._Value = "";
            this.fldCity._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCity._ValueMaxLength = 100;
            this.fldCity._ValueMinLength = 0;
            this.fldCity._ValueType = enTextBoxContentType.Text;
            this.fldCity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCity.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCity.IsInputTranslateable = true;
            this.fldCity.Location = new System.Drawing.Point(6, 365);
            this.fldCity.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.fldCity.Name = "fldCity";
            this.fldCity.Size = new System.Drawing.Size(482, 44);
            this.fldCity.TabIndex = 25;
            this.fldCity.TabStop = false;
            // 
            // separator8
            // 
            this.separator8._BorderStyle3D = true;
            this.separator8._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator8._SeparatorHeight = 3;
            this.separator8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator8.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator8.Enabled = false;
            this.separator8.Location = new System.Drawing.Point(6, 362);
            this.separator8.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.separator8.Name = "separator8";
            this.separator8.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator8.Size = new System.Drawing.Size(482, 3);
            this.separator8.TabIndex = 24;
            this.separator8.TabStop = false;
            // 
            // fldAddress
            // 
            this.fldAddress._AllowedCahracters = "";
            this.fldAddress._LabelText = "ADDRESS";
            this.fldAddress._LineCount = 2;
            this.fldAddress._Mandatory = false;
            this.fldAddress._NotAllowedCahracters = "";
            this.fldAddress._ReadOnly = true;
            this.fldAddress._Value = "";
            this.fldAddress._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAddress._ValueMaxLength = 100;
            this.fldAddress._ValueMinLength = 0;
            this.fldAddress._ValueType = enTextBoxContentType.Text;
            this.fldAddress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAddress.Location = new System.Drawing.Point(6, 296);
            this.fldAddress.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.fldAddress.Name = "fldAddress";
            this.fldAddress.Size = new System.Drawing.Size(482, 66);
            this.fldAddress.TabIndex = 23;
            this.fldAddress.TabStop = false;
            this.fldAddress.TextAfterChange = "";
            // 
            // separator7
            // 
            this.separator7._BorderStyle3D = true;
            this.separator7._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator7._SeparatorHeight = 3;
            this.separator7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator7.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator7.Enabled = false;
            this.separator7.Location = new System.Drawing.Point(6, 293);
            this.separator7.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.separator7.Name = "separator7";
            this.separator7.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator7.Size = new System.Drawing.Size(482, 3);
            this.separator7.TabIndex = 22;
            this.separator7.TabStop = false;
            // 
            // fldBranchName
            // 
            this.fldBranchName._AllowedCahracters = "";
            this.fldBranchName._BorderBottom = false;
            this.fldBranchName._LabelText = "BRANCH_NAME";
            this.fldBranchName._Mandatory = false;
            this.fldBranchName._NotAllowedCahracters = "";
            this.fldBranchName._ReadOnly = true;
            this.fldBranchName._Value = "";
            this.fldBranchName._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldBranchName._ValueMaxLength = 100;
            this.fldBranchName._ValueMinLength = 0;
            this.fldBranchName._ValueType = enTextBoxContentType.Text;
            this.fldBranchName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldBranchName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldBranchName.IsInputTranslateable = true;
            this.fldBranchName.Location = new System.Drawing.Point(6, 249);
            this.fldBranchName.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.fldBranchName.Name = "fldBranchName";
            this.fldBranchName.Size = new System.Drawing.Size(482, 44);
            this.fldBranchName.TabIndex = 21;
            this.fldBranchName.TabStop = false;
            // 
            // separator6
            // 
            this.separator6._BorderStyle3D = true;
            this.separator6._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator6._SeparatorHeight = 3;
            this.separator6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator6.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator6.Enabled = false;
            this.separator6.Location = new System.Drawing.Point(6, 246);
            this.separator6.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.separator6.Name = "separator6";
            this.separator6.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator6.Size = new System.Drawing.Size(482, 3);
            this.separator6.TabIndex = 20;
            this.separator6.TabStop = false;
            // 
            // fldBankName
            // 
            this.fldBankName._AllowedCahracters = "";
            this.fldBankName._BorderBottom = false;
            this.fldBankName._LabelText = "BANK_NAME";
            this.fldBankName._Mandatory = false;
            this.fldBankName._NotAllowedCahracters = "";
            this.fldBankName._ReadOnly = true;
            this.fldBankName._Value = "";
            this.fldBankName._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldBankName._ValueMaxLength = 100;
            this.fldBankName._ValueMinLength = 0;
            this.fldBankName._ValueType = enTextBoxContentType.Text;
            this.fldBankName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldBankName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldBankName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldBankName.IsInputTranslateable = true;
            this.fldBankName.Location = new System.Drawing.Point(6, 202);
            this.fldBankName.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.fldBankName.Name = "fldBankName";
            this.fldBankName.Size = new System.Drawing.Size(482, 44);
            this.fldBankName.TabIndex = 19;
            this.fldBankName.TabStop = false;
            // 
            // separator5
            // 
            this.separator5._BorderStyle3D = true;
            this.separator5._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator5._SeparatorHeight = 3;
            this.separator5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator5.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator5.Enabled = false;
            this.separator5.Location = new System.Drawing.Point(6, 199);
            this.separator5.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.separator5.Name = "separator5";
            this.separator5.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator5.Size = new System.Drawing.Size(482, 3);
            this.separator5.TabIndex = 18;
            this.separator5.TabStop = false;
            // 
            // fldAccountTitle
            // 
            this.fldAccountTitle._AllowedCahracters = "";
            this.fldAccountTitle._BorderBottom = false;
            this.fldAccountTitle._LabelText = "ACCOUNT_TITLE";
            this.fldAccountTitle._Mandatory = false;
            this.fldAccountTitle._NotAllowedCahracters = "";
            this.fldAccountTitle._ReadOnly = true;
            this.fldAccountTitle._Value = "";
            this.fldAccountTitle._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAccountTitle._ValueMaxLength = 100;
            this.fldAccountTitle._ValueMinLength = 0;
            this.fldAccountTitle._ValueType = enTextBoxContentType.Text;
            this.fldAccountTitle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAccountTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAccountTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAccountTitle.IsInputTranslateable = true;
            this.fldAccountTitle.Location = new System.Drawing.Point(6, 155);
            this.fldAccountTitle.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.fldAccountTitle.Name = "fldAccountTitle";
            this.fldAccountTitle.Size = new System.Drawing.Size(482, 44);
            this.fldAccountTitle.TabIndex = 17;
            this.fldAccountTitle.TabStop = false;
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 3;
            this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new System.Drawing.Point(6, 152);
            this.separator2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator2.Size = new System.Drawing.Size(482, 3);
            this.separator2.TabIndex = 14;
            this.separator2.TabStop = false;
            // 
            // fldIBAN
            // 
            this.fldIBAN._AllowedCahracters = "";
            this.fldIBAN._BorderBottom = false;
            this.fldIBAN._LabelText = "IBAN";
            this.fldIBAN._Mandatory = false;
            this.fldIBAN._NotAllowedCahracters = "";
            this.fldIBAN._ReadOnly = true;
            this.fldIBAN._Value = "";
            this.fldIBAN._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldIBAN._ValueMaxLength = 100;
            this.fldIBAN._ValueMinLength = 0;
            this.fldIBAN._ValueType = enTextBoxContentType.Text;
            this.fldIBAN.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldIBAN.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldIBAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldIBAN.IsInputTranslateable = true;
            this.fldIBAN.Location = new System.Drawing.Point(6, 108);
            this.fldIBAN.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.fldIBAN.Name = "fldIBAN";
            this.fldIBAN.Size = new System.Drawing.Size(482, 44);
            this.fldIBAN.TabIndex = 13;
            this.fldIBAN.TabStop = false;
            // 
            // separator4
            // 
            this.separator4._BorderStyle3D = true;
            this.separator4._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator4._SeparatorHeight = 3;
            this.separator4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator4.Enabled = false;
            this.separator4.Location = new System.Drawing.Point(6, 105);
            this.separator4.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.separator4.Name = "separator4";
            this.separator4.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator4.Size = new System.Drawing.Size(482, 3);
            this.separator4.TabIndex = 16;
            this.separator4.TabStop = false;
            // 
            // fldAccountNumber
            // 
            this.fldAccountNumber._AllowedCahracters = "";
            this.fldAccountNumber._BorderBottom = false;
            this.fldAccountNumber._LabelText = "ACCOUNT_NUMBER";
            this.fldAccountNumber._Mandatory = false;
            this.fldAccountNumber._NotAllowedCahracters = "";
            this.fldAccountNumber._ReadOnly = true;
            this.fldAccountNumber._Value = "";
            this.fldAccountNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAccountNumber._ValueMaxLength = 100;
            this.fldAccountNumber._ValueMinLength = 0;
            this.fldAccountNumber._ValueType = enTextBoxContentType.Text;
            this.fldAccountNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAccountNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAccountNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAccountNumber.IsInputTranslateable = true;
            this.fldAccountNumber.Location = new System.Drawing.Point(6, 61);
            this.fldAccountNumber.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.fldAccountNumber.Name = "fldAccountNumber";
            this.fldAccountNumber.Size = new System.Drawing.Size(482, 44);
            this.fldAccountNumber.TabIndex = 15;
            this.fldAccountNumber.TabStop = false;
            // 
            // separator9
            // 
            this.separator9._BorderStyle3D = true;
            this.separator9._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator9._SeparatorHeight = 3;
            this.separator9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator9.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator9.Enabled = false;
            this.separator9.Location = new System.Drawing.Point(6, 58);
            this.separator9.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.separator9.Name = "separator9";
            this.separator9.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator9.Size = new System.Drawing.Size(482, 3);
            this.separator9.TabIndex = 27;
            this.separator9.TabStop = false;
            // 
            // tblPaymentModeAmountWrapper
            // 
            this.tblPaymentModeAmountWrapper.ColumnCount = 1;
            this.tblPaymentModeAmountWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPaymentModeAmountWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblPaymentModeAmountWrapper.Controls.Add(this.fldAmount, 0, 0);
            this.tblPaymentModeAmountWrapper.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblPaymentModeAmountWrapper.Location = new System.Drawing.Point(6, 6);
            this.tblPaymentModeAmountWrapper.Name = "tblPaymentModeAmountWrapper";
            this.tblPaymentModeAmountWrapper.RowCount = 1;
            this.tblPaymentModeAmountWrapper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPaymentModeAmountWrapper.Size = new System.Drawing.Size(482, 52);
            this.tblPaymentModeAmountWrapper.TabIndex = 28;
            // 
            // fldAmount
            // 
            this.fldAmount._DecimalPlaces = 2;
            this.fldAmount._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldAmount._LabelText = "AMOUNT";
            this.fldAmount._Mandatory = true;
            this.fldAmount._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldAmount._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldAmount._NumericContentType = enDecimalContentType.Default;
            this.fldAmount._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldAmount._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAmount.Location = new System.Drawing.Point(0, 0);
            this.fldAmount.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.fldAmount.Name = "fldAmount";
            this.fldAmount.Size = new System.Drawing.Size(482, 48);
            this.fldAmount.TabIndex = 0;
            this.fldAmount._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldAmount__OnValueChanged);
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnComplete, 1, 0);
            this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 547);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(498, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnComplete
            // 
            this.btnComplete.BackColor = System.Drawing.Color.Transparent;
            this.btnComplete.DisplayText = "";
            this.btnComplete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnComplete.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnComplete.Location = new System.Drawing.Point(127, 3);
            this.btnComplete.Name = "btnComplete";
            this.btnComplete.Size = new System.Drawing.Size(119, 34);
            this.btnComplete.TabIndex = 0;
            this.btnComplete.Text = "COMPLETE";
            this.btnComplete.UseVisualStyleBackColor = false;
            this.btnComplete.Click += new System.EventHandler(this.btnComplete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DisplayText = "";
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnCancel.Location = new System.Drawing.Point(252, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.AutoSize = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.6F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(498, 30);
            this.lblHeading.TabIndex = 4;
            this.lblHeading.Text = "WITHDRAW_AMOUNT";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BankAccountDepositWithdrawalDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(500, 612);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BankAccountDepositWithdrawalDialog";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WITHDRAW_AMOUNT";
            this.Load += new System.EventHandler(this.BankAccountDepositWithdrawalDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.pnlControls.ResumeLayout(false);
            this.tblPaymentModeAmountWrapper.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
