/*
 * Builds the settings dialog's five tabs of fields and wires their events to handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    public partial class SettingsDialog : ThemedForm
    {
        #region Initialization

        /// <summary>
        /// Container layout is suspended until every child is placed, then resumed in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.heading31 = new ElteRio.Windows.Heading3();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.btnSave = new ElteRio.Windows.ButtonEx();
            this.ctrlTab = new ElteRio.Windows.TabControlEx();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.pnlGeneral = new ElteRio.Windows.PanelEx();
            this.tblGeneral = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlDigitsAfterDecimalInNumberSample = new ElteRio.Windows.PanelEx();
            this.SampleNumber = new ElteRio.Windows.TextBoxField();
            this.pnlDigitsAfterDecimalInNumber = new ElteRio.Windows.PanelEx();
            this.fldDigitsAfterDecimalInNumber = new ElteRio.Windows.NumericField();
            this.pnlDigitsAfterDecimalInQuantitySample = new ElteRio.Windows.PanelEx();
            this.sampleQuantity = new ElteRio.Windows.TextBoxField();
            this.pnlDigitsAfterDecimalInQuantity = new ElteRio.Windows.PanelEx();
            this.fldDigitsAfterDecimalInQuantity = new ElteRio.Windows.NumericField();
            this.pnlDigitsAfterDecimalInAmount = new ElteRio.Windows.PanelEx();
            this.fldDigitAfterDecimalInAmount = new ElteRio.Windows.NumericField();
            this.pnlDigitsAfterDecimalInAmountSample = new ElteRio.Windows.PanelEx();
            this.SampleAmount = new ElteRio.Windows.TextBoxField();
            this.pnlDateTime = new ElteRio.Windows.PanelEx();
            this.cboDateTimeFormat = new ElteRio.Windows.ComboBoxStringValueField();
            this.pnlDateTimeSample = new ElteRio.Windows.PanelEx();
            this.sampleDateTime = new ElteRio.Windows.TextBoxField();
            this.pnlDate = new ElteRio.Windows.PanelEx();
            this.cboDateFormat = new ElteRio.Windows.ComboBoxStringValueField();
            this.pnlDateSample = new ElteRio.Windows.PanelEx();
            this.sampleDate = new ElteRio.Windows.TextBoxField();
            this.pnlTime = new ElteRio.Windows.PanelEx();
            this.cboTimeFormat = new ElteRio.Windows.ComboBoxStringValueField();
            this.pnlTimeSample = new ElteRio.Windows.PanelEx();
            this.sampleTime = new ElteRio.Windows.TextBoxField();
            this.tabBarcodes = new System.Windows.Forms.TabPage();
            this.tblSaleOrderTab = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlBarcodes = new ElteRio.Windows.PanelEx();
            this.cbWeighingScaleBarcodesEnable = new ElteRio.Windows.CheckBoxEx();
            this.gbBarcodes = new System.Windows.Forms.GroupBox();
            this.lblThreadCulture = new System.Windows.Forms.Label();
            this.tblTestBarcodeButton = new System.Windows.Forms.TableLayoutPanel();
            this.btnTestWeighingScaleBarcode = new ElteRio.Windows.ButtonEx();
            this.separator12 = new ElteRio.Windows.Separator();
            this.lbBarcodeParts = new System.Windows.Forms.ListView();
            this.separator8 = new ElteRio.Windows.Separator();
            this.cbWeighingScaleBarcodeHasLastDigitAsValidationDigit = new ElteRio.Windows.CheckBoxEx();
            this.separator7 = new ElteRio.Windows.Separator();
            this.cbWeighingScaleBarcodeRemoveTrailingZerosFromItemCode = new ElteRio.Windows.CheckBoxEx();
            this.separator6 = new ElteRio.Windows.Separator();
            this.cbWeighingScaleBarcodeRemoveLeadingZerosFromItemCode = new ElteRio.Windows.CheckBoxEx();
            this.separator5 = new ElteRio.Windows.Separator();
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInQuantity = new ElteRio.Windows.NumericField();
            this.separator4 = new ElteRio.Windows.Separator();
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInPrice = new ElteRio.Windows.NumericField();
            this.separator3 = new ElteRio.Windows.Separator();
            this.tblPriceOrQuantity = new System.Windows.Forms.TableLayoutPanel();
            this.fldWeighingScalePriceOrQuantityStartPosition = new ElteRio.Windows.NumericField();
            this.cboWeighingScaleBarcodeContains = new ElteRio.Windows.ComboBoxStringValueField();
            this.separator2 = new ElteRio.Windows.Separator();
            this.tblBarcodePrefix = new System.Windows.Forms.TableLayoutPanel();
            this.fldWeighingScaleBarcodeItemCodeLength = new ElteRio.Windows.NumericField();
            this.fldWeighingScaleBarcodePrefix = new ElteRio.Windows.TextBoxField();
            this.tabFeatures = new System.Windows.Forms.TabPage();
            this.pnlFeatures = new ElteRio.Windows.PanelEx();
            this.cbEnableOnScreenKeyboard = new ElteRio.Windows.CheckBoxEx();
            this.spacer6 = new ElteRio.Windows.Spacer();
            this.cbOnDeleteItemSupervisorOverrideRequired = new ElteRio.Windows.CheckBoxEx();
            this.spacer5 = new ElteRio.Windows.Spacer();
            this.cbOnDeleteOrderSupervisorOverrideRequired = new ElteRio.Windows.CheckBoxEx();
            this.spacer4 = new ElteRio.Windows.Spacer();
            this.cbAllowItemVariants = new ElteRio.Windows.CheckBoxEx();
            this.spacer3 = new ElteRio.Windows.Spacer();
            this.cbShowCustomerBalanceOnSalesTerminal = new ElteRio.Windows.CheckBoxEx();
            this.spacer2 = new ElteRio.Windows.Spacer();
            this.cbAllowDuplicateItemNames = new ElteRio.Windows.CheckBoxEx();
            this.spacer1 = new ElteRio.Windows.Spacer();
            this.cbAutoConsumeStockFromStoreroom = new ElteRio.Windows.CheckBoxEx();
            this.tabSignIn = new System.Windows.Forms.TabPage();
            this.pnlSignIn = new ElteRio.Windows.PanelEx();
            this.pnlMagnetricStripeCardReader = new System.Windows.Forms.Panel();
            this.cbAllowMagnetricStripeCardSignIn = new ElteRio.Windows.CheckBoxEx();
            this.gbMagnetricStripeCardReader = new System.Windows.Forms.GroupBox();
            this.cboMagneticStripeCardReader = new ElteRio.Windows.ComboBoxField();
            this.spacer9 = new ElteRio.Windows.Spacer();
            this.pnlAllowFingerPrintSignIn = new System.Windows.Forms.Panel();
            this.cbAllowFingerPrintSignIn = new ElteRio.Windows.CheckBoxEx();
            this.gbAllowFingerPrintSignIn = new System.Windows.Forms.GroupBox();
            this.cboFingerPrintDevice = new ElteRio.Windows.ComboBoxStringValueField();
            this.spacer8 = new ElteRio.Windows.Spacer();
            this.pnlAllowFaceRecognitionSignIn = new System.Windows.Forms.Panel();
            this.cbAllowFaceRecognitionSignIn = new ElteRio.Windows.CheckBoxEx();
            this.gbAllowFaceRecognitionSignIn = new System.Windows.Forms.GroupBox();
            this.cboVideoDevice = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.spacer7 = new ElteRio.Windows.Spacer();
            this.pnlAllowPinCodeSignIn = new System.Windows.Forms.Panel();
            this.cbAllowPinCodeSignIn = new ElteRio.Windows.CheckBoxEx();
            this.gbAllowPinCodeSignIn = new System.Windows.Forms.GroupBox();
            this.fldPinCodeLength = new ElteRio.Windows.NumericField();
            this.tabEmail = new System.Windows.Forms.TabPage();
            this.pnlEmailSettings = new ElteRio.Windows.PanelEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSendTestEmail = new ElteRio.Windows.ButtonEx();
            this.separator13 = new ElteRio.Windows.Separator();
            this.cbMailServerUseSSL = new ElteRio.Windows.CheckBoxEx();
            this.spacer10 = new ElteRio.Windows.Spacer();
            this.pnlMailSettings = new System.Windows.Forms.Panel();
            this.cbUseMailServerCredentials = new ElteRio.Windows.CheckBoxEx();
            this.gpMailServerLoginCredentials = new System.Windows.Forms.GroupBox();
            this.fldMailServerPwd = new ElteRio.Windows.PasswordField();
            this.fldMailServerUser = new ElteRio.Windows.TextBoxField();
            this.separator10 = new ElteRio.Windows.Separator();
            this.fldMailFrom = new ElteRio.Windows.TextBoxField();
            this.separator11 = new ElteRio.Windows.Separator();
            this.fldMailServerPort = new ElteRio.Windows.NumericField();
            this.separator9 = new ElteRio.Windows.Separator();
            this.fldMailServer = new ElteRio.Windows.TextBoxField();
            this.spacer11 = new ElteRio.Windows.Spacer();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.ctrlTab.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.pnlGeneral.SuspendLayout();
            this.tblGeneral.SuspendLayout();
            this.pnlDigitsAfterDecimalInNumberSample.SuspendLayout();
            this.pnlDigitsAfterDecimalInNumber.SuspendLayout();
            this.pnlDigitsAfterDecimalInQuantitySample.SuspendLayout();
            this.pnlDigitsAfterDecimalInQuantity.SuspendLayout();
            this.pnlDigitsAfterDecimalInAmount.SuspendLayout();
            this.pnlDigitsAfterDecimalInAmountSample.SuspendLayout();
            this.pnlDateTime.SuspendLayout();
            this.pnlDateTimeSample.SuspendLayout();
            this.pnlDate.SuspendLayout();
            this.pnlDateSample.SuspendLayout();
            this.pnlTime.SuspendLayout();
            this.pnlTimeSample.SuspendLayout();
            this.tabBarcodes.SuspendLayout();
            this.tblSaleOrderTab.SuspendLayout();
            this.pnlBarcodes.SuspendLayout();
            this.gbBarcodes.SuspendLayout();
            this.tblTestBarcodeButton.SuspendLayout();
            this.tblPriceOrQuantity.SuspendLayout();
            this.tblBarcodePrefix.SuspendLayout();
            this.tabFeatures.SuspendLayout();
            this.pnlFeatures.SuspendLayout();
            this.tabSignIn.SuspendLayout();
            this.pnlSignIn.SuspendLayout();
            this.pnlMagnetricStripeCardReader.SuspendLayout();
            this.gbMagnetricStripeCardReader.SuspendLayout();
            this.pnlAllowFingerPrintSignIn.SuspendLayout();
            this.gbAllowFingerPrintSignIn.SuspendLayout();
            this.pnlAllowFaceRecognitionSignIn.SuspendLayout();
            this.gbAllowFaceRecognitionSignIn.SuspendLayout();
            this.pnlAllowPinCodeSignIn.SuspendLayout();
            this.gbAllowPinCodeSignIn.SuspendLayout();
            this.tabEmail.SuspendLayout();
            this.pnlEmailSettings.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlMailSettings.SuspendLayout();
            this.gpMailServerLoginCredentials.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.heading31, 0, 0);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Controls.Add(this.ctrlTab, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(648, 575);
            this.tblMain.TabIndex = 0;
            // 
            // heading31
            // 
            this.heading31._ThemeEnabled = true;
            this.heading31.BackColor = System.Drawing.Color.FromArgb(113, ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.heading31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.heading31.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.375F);
            this.heading31.ForeColor = System.Drawing.Color.FromArgb(247, 255, 255);
            this.heading31.Location = new System.Drawing.Point(0, 0);
            this.heading31.Margin = new System.Windows.Forms.Padding(0);
            this.heading31.Name = "heading31";
            this.heading31.Size = new System.Drawing.Size(648, 30);
            this.heading31.TabIndex = 0;
            this.heading31.Text = "SETTINGS";
            this.heading31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 143F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 143F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnClose, 2, 0);
            this.tblButtons.Controls.Add(this.btnSave, 1, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 535);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(648, 40);
            this.tblButtons.TabIndex = 4;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnClose.Location = new System.Drawing.Point(327, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(137, 34);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.DisplayText = "";
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSave.Location = new System.Drawing.Point(184, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(137, 34);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ctrlTab
            // 
            this.ctrlTab._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTab._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTab._ShowBorder = false;
            this.ctrlTab.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.ctrlTab.Controls.Add(this.tabGeneral);
            this.ctrlTab.Controls.Add(this.tabBarcodes);
            this.ctrlTab.Controls.Add(this.tabFeatures);
            this.ctrlTab.Controls.Add(this.tabSignIn);
            this.ctrlTab.Controls.Add(this.tabEmail);
            this.ctrlTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTab.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTab.ItemSize = new System.Drawing.Size(50, 120);
            this.ctrlTab.Location = new System.Drawing.Point(3, 30);
            this.ctrlTab.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.ctrlTab.Multiline = true;
            this.ctrlTab.Name = "ctrlTab";
            this.ctrlTab.Padding = new System.Drawing.Point(0, 0);
            this.ctrlTab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTab.SelectedIndex = 0;
            this.ctrlTab.Size = new System.Drawing.Size(645, 502);
            this.ctrlTab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTab.TabIndex = 5;
            this.ctrlTab.SelectedIndexChanged += new System.EventHandler(this.ctrlTab_SelectedIndexChanged);
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.pnlGeneral);
            this.tabGeneral.Location = new System.Drawing.Point(124, 4);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(517, 494);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = "GENERAL";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // pnlGeneral
            // 
            this.pnlGeneral.Controls.Add(this.tblGeneral);
            this.pnlGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGeneral.Location = new System.Drawing.Point(0, 0);
            this.pnlGeneral.Name = "pnlGeneral";
            this.pnlGeneral.Size = new System.Drawing.Size(517, 494);
            this.pnlGeneral.TabIndex = 4;
            // 
            // tblGeneral
            // 
            this.tblGeneral.ColumnCount = 2;
            this.tblGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tblGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tblGeneral.Controls.Add(this.pnlDigitsAfterDecimalInNumberSample, 1, 5);
            this.tblGeneral.Controls.Add(this.pnlDigitsAfterDecimalInNumber, 0, 5);
            this.tblGeneral.Controls.Add(this.pnlDigitsAfterDecimalInQuantitySample, 1, 4);
            this.tblGeneral.Controls.Add(this.pnlDigitsAfterDecimalInQuantity, 0, 4);
            this.tblGeneral.Controls.Add(this.pnlDigitsAfterDecimalInAmount, 0, 3);
            this.tblGeneral.Controls.Add(this.pnlDigitsAfterDecimalInAmountSample, 1, 3);
            this.tblGeneral.Controls.Add(this.pnlDateTime, 0, 0);
            this.tblGeneral.Controls.Add(this.pnlDateTimeSample, 1, 0);
            this.tblGeneral.Controls.Add(this.pnlDate, 0, 1);
            this.tblGeneral.Controls.Add(this.pnlDateSample, 1, 1);
            this.tblGeneral.Controls.Add(this.pnlTime, 0, 2);
            this.tblGeneral.Controls.Add(this.pnlTimeSample, 1, 2);
            this.tblGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblGeneral.Location = new System.Drawing.Point(6, 6);
            this.tblGeneral.Name = "tblGeneral";
            this.tblGeneral.RowCount = 7;
            this.tblGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblGeneral.Size = new System.Drawing.Size(505, 482);
            this.tblGeneral.TabIndex = 3;
            // 
            // pnlDigitsAfterDecimalInNumberSample
            // 
            this.pnlDigitsAfterDecimalInNumberSample.Controls.Add(this.SampleNumber);
            this.pnlDigitsAfterDecimalInNumberSample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDigitsAfterDecimalInNumberSample.Location = new System.Drawing.Point(280, 303);
            this.pnlDigitsAfterDecimalInNumberSample.Name = "pnlDigitsAfterDecimalInNumberSample";
            this.pnlDigitsAfterDecimalInNumberSample.Size = new System.Drawing.Size(222, 54);
            this.pnlDigitsAfterDecimalInNumberSample.TabIndex = 20;
            // 
            // SampleNumber
            // 
            this.SampleNumber._AllowedCahracters = "";
            this.SampleNumber._BorderBottom = false;
            this.SampleNumber._LabelText = "SAMPLE_DISPLAY";
            this.SampleNumber._Mandatory = false;
            this.SampleNumber._NotAllowedCahracters = "";
            this.SampleNumber._ReadOnly = true;
            this.SampleNumber._Value = "";
            this.SampleNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.SampleNumber._ValueMaxLength = 100;
            this.SampleNumber._ValueMinLength = 0;
            this.SampleNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.SampleNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SampleNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SampleNumber.Font = new System.Drawing.Font("Arial", 9.75F);
            this.SampleNumber.IsInputTranslateable = true;
            this.SampleNumber.Location = new System.Drawing.Point(6, 6);
            this.SampleNumber.Margin = new System.Windows.Forms.Padding(0);
            this.SampleNumber.Name = "SampleNumber";
            this.SampleNumber.Size = new System.Drawing.Size(210, 40);
            this.SampleNumber.TabIndex = 0;
            this.SampleNumber.TabStop = false;
            // 
            // pnlDigitsAfterDecimalInNumber
            // 
            this.pnlDigitsAfterDecimalInNumber.Controls.Add(this.fldDigitsAfterDecimalInNumber);
            this.pnlDigitsAfterDecimalInNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDigitsAfterDecimalInNumber.Location = new System.Drawing.Point(3, 303);
            this.pnlDigitsAfterDecimalInNumber.Name = "pnlDigitsAfterDecimalInNumber";
            this.pnlDigitsAfterDecimalInNumber.Size = new System.Drawing.Size(271, 54);
            this.pnlDigitsAfterDecimalInNumber.TabIndex = 19;
            // 
            // fldDigitsAfterDecimalInNumber
            // 
            this.fldDigitsAfterDecimalInNumber._DecimalPlacesMode = ElteRio.Windows.enDecimalPlacesMode.Custom;
            this.fldDigitsAfterDecimalInNumber._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fldDigitsAfterDecimalInNumber._LabelText = "DIGITS_AFTER_DECIMAL_IN_NUMBER";
            this.fldDigitsAfterDecimalInNumber._Mandatory = false;
            this.fldDigitsAfterDecimalInNumber._MaximumValue = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.fldDigitsAfterDecimalInNumber._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldDigitsAfterDecimalInNumber._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldDigitsAfterDecimalInNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDigitsAfterDecimalInNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDigitsAfterDecimalInNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldDigitsAfterDecimalInNumber.Font = new System.Drawing.Font("Arial", 9.75F);
            this.fldDigitsAfterDecimalInNumber.Location = new System.Drawing.Point(6, 6);
            this.fldDigitsAfterDecimalInNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldDigitsAfterDecimalInNumber.Name = "fldDigitsAfterDecimalInNumber";
            this.fldDigitsAfterDecimalInNumber.Size = new System.Drawing.Size(259, 40);
            this.fldDigitsAfterDecimalInNumber.TabIndex = 0;
            this.fldDigitsAfterDecimalInNumber._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldDigitsAfterDecimalInNumber__OnValueChanged);
            // 
            // pnlDigitsAfterDecimalInQuantitySample
            // 
            this.pnlDigitsAfterDecimalInQuantitySample.Controls.Add(this.sampleQuantity);
            this.pnlDigitsAfterDecimalInQuantitySample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDigitsAfterDecimalInQuantitySample.Location = new System.Drawing.Point(280, 243);
            this.pnlDigitsAfterDecimalInQuantitySample.Name = "pnlDigitsAfterDecimalInQuantitySample";
            this.pnlDigitsAfterDecimalInQuantitySample.Size = new System.Drawing.Size(222, 54);
            this.pnlDigitsAfterDecimalInQuantitySample.TabIndex = 14;
            // 
            // sampleQuantity
            // 
            this.sampleQuantity._AllowedCahracters = "";
            this.sampleQuantity._BorderBottom = false;
            this.sampleQuantity._LabelText = "SAMPLE_DISPLAY";
            this.sampleQuantity._Mandatory = false;
            this.sampleQuantity._NotAllowedCahracters = "";
            this.sampleQuantity._ReadOnly = true;
            this.sampleQuantity._Value = "";
            this.sampleQuantity._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.sampleQuantity._ValueMaxLength = 100;
            this.sampleQuantity._ValueMinLength = 0;
            this.sampleQuantity._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.sampleQuantity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.sampleQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sampleQuantity.Font = new System.Drawing.Font("Arial", 9.75F);
            this.sampleQuantity.IsInputTranslateable = true;
            this.sampleQuantity.Location = new System.Drawing.Point(6, 6);
            this.sampleQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.sampleQuantity.Name = "sampleQuantity";
            this.sampleQuantity.Size = new System.Drawing.Size(210, 40);
            this.sampleQuantity.TabIndex = 0;
            this.sampleQuantity.TabStop = false;
            // 
            // pnlDigitsAfterDecimalInQuantity
            // 
            this.pnlDigitsAfterDecimalInQuantity.Controls.Add(this.fldDigitsAfterDecimalInQuantity);
            this.pnlDigitsAfterDecimalInQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDigitsAfterDecimalInQuantity.Location = new System.Drawing.Point(3, 243);
            this.pnlDigitsAfterDecimalInQuantity.Name = "pnlDigitsAfterDecimalInQuantity";
            this.pnlDigitsAfterDecimalInQuantity.Size = new System.Drawing.Size(271, 54);
            this.pnlDigitsAfterDecimalInQuantity.TabIndex = 13;
            // 
            // fldDigitsAfterDecimalInQuantity
            // 
            this.fldDigitsAfterDecimalInQuantity._DecimalPlacesMode = ElteRio.Windows.enDecimalPlacesMode.Custom;
            this.fldDigitsAfterDecimalInQuantity._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fldDigitsAfterDecimalInQuantity._LabelText = "DIGITS_AFTER_DECIMAL_IN_QUANTITY";
            this.fldDigitsAfterDecimalInQuantity._Mandatory = false;
            this.fldDigitsAfterDecimalInQuantity._MaximumValue = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.fldDigitsAfterDecimalInQuantity._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldDigitsAfterDecimalInQuantity._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldDigitsAfterDecimalInQuantity._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDigitsAfterDecimalInQuantity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDigitsAfterDecimalInQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldDigitsAfterDecimalInQuantity.Font = new System.Drawing.Font("Arial", 9.75F);
            this.fldDigitsAfterDecimalInQuantity.Location = new System.Drawing.Point(6, 6);
            this.fldDigitsAfterDecimalInQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.fldDigitsAfterDecimalInQuantity.Name = "fldDigitsAfterDecimalInQuantity";
            this.fldDigitsAfterDecimalInQuantity.Size = new System.Drawing.Size(259, 40);
            this.fldDigitsAfterDecimalInQuantity.TabIndex = 0;
            this.fldDigitsAfterDecimalInQuantity._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldDigitsAfterDecimalInQuantity__OnValueChanged);
            // 
            // pnlDigitsAfterDecimalInAmount
            // 
            this.pnlDigitsAfterDecimalInAmount.Controls.Add(this.fldDigitAfterDecimalInAmount);
            this.pnlDigitsAfterDecimalInAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDigitsAfterDecimalInAmount.Location = new System.Drawing.Point(3, 183);
            this.pnlDigitsAfterDecimalInAmount.Name = "pnlDigitsAfterDecimalInAmount";
            this.pnlDigitsAfterDecimalInAmount.Size = new System.Drawing.Size(271, 54);
            this.pnlDigitsAfterDecimalInAmount.TabIndex = 7;
            // 
            // fldDigitAfterDecimalInAmount
            // 
            this.fldDigitAfterDecimalInAmount._DecimalPlacesMode = ElteRio.Windows.enDecimalPlacesMode.Custom;
            this.fldDigitAfterDecimalInAmount._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fldDigitAfterDecimalInAmount._LabelText = "DIGITS_AFTER_DECIMAL_IN_AMOUNT";
            this.fldDigitAfterDecimalInAmount._Mandatory = false;
            this.fldDigitAfterDecimalInAmount._MaximumValue = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.fldDigitAfterDecimalInAmount._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldDigitAfterDecimalInAmount._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldDigitAfterDecimalInAmount._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDigitAfterDecimalInAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDigitAfterDecimalInAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldDigitAfterDecimalInAmount.Font = new System.Drawing.Font("Arial", 9.75F);
            this.fldDigitAfterDecimalInAmount.Location = new System.Drawing.Point(6, 6);
            this.fldDigitAfterDecimalInAmount.Margin = new System.Windows.Forms.Padding(0);
            this.fldDigitAfterDecimalInAmount.Name = "fldDigitAfterDecimalInAmount";
            this.fldDigitAfterDecimalInAmount.Size = new System.Drawing.Size(259, 40);
            this.fldDigitAfterDecimalInAmount.TabIndex = 0;
            this.fldDigitAfterDecimalInAmount._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldDigitAfterDecimalInAmount__OnValueChanged);
            // 
            // pnlDigitsAfterDecimalInAmountSample
            // 
            this.pnlDigitsAfterDecimalInAmountSample.Controls.Add(this.SampleAmount);
            this.pnlDigitsAfterDecimalInAmountSample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDigitsAfterDecimalInAmountSample.Location = new System.Drawing.Point(280, 183);
            this.pnlDigitsAfterDecimalInAmountSample.Name = "pnlDigitsAfterDecimalInAmountSample";
            this.pnlDigitsAfterDecimalInAmountSample.Size = new System.Drawing.Size(222, 54);
            this.pnlDigitsAfterDecimalInAmountSample.TabIndex = 8;
            // 
            // SampleAmount
            // 
            this.SampleAmount._AllowedCahracters = "";
            this.SampleAmount._BorderBottom = false;
            this.SampleAmount._LabelText = "SAMPLE_DISPLAY";
            this.SampleAmount._Mandatory = false;
            this.SampleAmount._NotAllowedCahracters = "";
            this.SampleAmount._ReadOnly = true;
            this.SampleAmount._Value = "";
            this.SampleAmount._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.SampleAmount._ValueMaxLength = 100;
            this.SampleAmount._ValueMinLength = 0;
            this.SampleAmount._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.SampleAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SampleAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SampleAmount.Font = new System.Drawing.Font("Arial", 9.75F);
            this.SampleAmount.IsInputTranslateable = true;
            this.SampleAmount.Location = new System.Drawing.Point(6, 6);
            this.SampleAmount.Margin = new System.Windows.Forms.Padding(0);
            this.SampleAmount.Name = "SampleAmount";
            this.SampleAmount.Size = new System.Drawing.Size(210, 40);
            this.SampleAmount.TabIndex = 0;
            this.SampleAmount.TabStop = false;
            // 
            // pnlDateTime
            // 
            this.pnlDateTime.Controls.Add(this.cboDateTimeFormat);
            this.pnlDateTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDateTime.Location = new System.Drawing.Point(3, 3);
            this.pnlDateTime.Name = "pnlDateTime";
            this.pnlDateTime.Size = new System.Drawing.Size(271, 54);
            this.pnlDateTime.TabIndex = 10;
            // 
            // cboDateTimeFormat
            // 
            this.cboDateTimeFormat._AllowNewValues = false;
            this.cboDateTimeFormat._LabelText = "DATE_TIME_FORMAT";
            this.cboDateTimeFormat._Mandatory = false;
            this.cboDateTimeFormat._ReadOnly = false;
            this.cboDateTimeFormat._SelectedIndex = -1;
            this.cboDateTimeFormat._SelectedText = "";
            this.cboDateTimeFormat._SelectedValue = "";
            this.cboDateTimeFormat._Sorted = true;
            this.cboDateTimeFormat._ValueMaxLength = 100;
            this.cboDateTimeFormat.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboDateTimeFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboDateTimeFormat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDateTimeFormat.Location = new System.Drawing.Point(6, 6);
            this.cboDateTimeFormat.Margin = new System.Windows.Forms.Padding(0);
            this.cboDateTimeFormat.Name = "cboDateTimeFormat";
            this.cboDateTimeFormat.Size = new System.Drawing.Size(259, 41);
            this.cboDateTimeFormat.TabIndex = 0;
            this.cboDateTimeFormat._OnSelectedTextChanged += new ElteRio.Windows.ComboBoxField.SelectedTextChanged(this.cbDateTimeFormat__OnSelectedTextChanged);
            // 
            // pnlDateTimeSample
            // 
            this.pnlDateTimeSample.Controls.Add(this.sampleDateTime);
            this.pnlDateTimeSample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDateTimeSample.Location = new System.Drawing.Point(280, 3);
            this.pnlDateTimeSample.Name = "pnlDateTimeSample";
            this.pnlDateTimeSample.Size = new System.Drawing.Size(222, 54);
            this.pnlDateTimeSample.TabIndex = 12;
            // 
            // sampleDateTime
            // 
            this.sampleDateTime._AllowedCahracters = "";
            this.sampleDateTime._BorderBottom = false;
            this.sampleDateTime._LabelText = "SAMPLE_DISPLAY";
            this.sampleDateTime._Mandatory = false;
            this.sampleDateTime._NotAllowedCahracters = "";
            this.sampleDateTime._ReadOnly = true;
            this.sampleDateTime._Value = "";
            this.sampleDateTime._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.sampleDateTime._ValueMaxLength = 100;
            this.sampleDateTime._ValueMinLength = 0;
            this.sampleDateTime._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.sampleDateTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.sampleDateTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sampleDateTime.Font = new System.Drawing.Font("Arial", 9.75F);
            this.sampleDateTime.IsInputTranslateable = true;
            this.sampleDateTime.Location = new System.Drawing.Point(6, 6);
            this.sampleDateTime.Margin = new System.Windows.Forms.Padding(0);
            this.sampleDateTime.Name = "sampleDateTime";
            this.sampleDateTime.Size = new System.Drawing.Size(210, 40);
            this.sampleDateTime.TabIndex = 0;
            this.sampleDateTime.TabStop = false;
            // 
            // pnlDate
            // 
            this.pnlDate.Controls.Add(this.cboDateFormat);
            this.pnlDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDate.Location = new System.Drawing.Point(3, 63);
            this.pnlDate.Name = "pnlDate";
            this.pnlDate.Size = new System.Drawing.Size(271, 54);
            this.pnlDate.TabIndex = 15;
            // 
            // cboDateFormat
            // 
            this.cboDateFormat._AllowNewValues = false;
            this.cboDateFormat._LabelText = "DATE_FORMAT";
            this.cboDateFormat._Mandatory = false;
            this.cboDateFormat._ReadOnly = false;
            this.cboDateFormat._SelectedIndex = -1;
            this.cboDateFormat._SelectedText = "";
            this.cboDateFormat._SelectedValue = "";
            this.cboDateFormat._Sorted = true;
            this.cboDateFormat._ValueMaxLength = 100;
            this.cboDateFormat.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboDateFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboDateFormat.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cboDateFormat.Location = new System.Drawing.Point(6, 6);
            this.cboDateFormat.Margin = new System.Windows.Forms.Padding(0);
            this.cboDateFormat.Name = "cboDateFormat";
            this.cboDateFormat.Size = new System.Drawing.Size(259, 41);
            this.cboDateFormat.TabIndex = 0;
            this.cboDateFormat._OnSelectedTextChanged += new ElteRio.Windows.ComboBoxField.SelectedTextChanged(this.cboDateFormat__OnSelectedTextChanged);
            // 
            // pnlDateSample
            // 
            this.pnlDateSample.Controls.Add(this.sampleDate);
            this.pnlDateSample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDateSample.Location = new System.Drawing.Point(280, 63);
            this.pnlDateSample.Name = "pnlDateSample";
            this.pnlDateSample.Size = new System.Drawing.Size(222, 54);
            this.pnlDateSample.TabIndex = 16;
            // 
            // sampleDate
            // 
            this.sampleDate._AllowedCahracters = "";
            this.sampleDate._BorderBottom = false;
            this.sampleDate._LabelText = "SAMPLE_DISPLAY";
            this.sampleDate._Mandatory = false;
            this.sampleDate._NotAllowedCahracters = "";
            this.sampleDate._ReadOnly = true;
            this.sampleDate._Value = "";
            this.sampleDate._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.sampleDate._ValueMaxLength = 100;
            this.sampleDate._ValueMinLength = 0;
            this.sampleDate._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.sampleDate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.sampleDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sampleDate.Font = new System.Drawing.Font("Arial", 9.75F);
            this.sampleDate.IsInputTranslateable = true;
            this.sampleDate.Location = new System.Drawing.Point(6, 6);
            this.sampleDate.Margin = new System.Windows.Forms.Padding(0);
            this.sampleDate.Name = "sampleDate";
            this.sampleDate.Size = new System.Drawing.Size(210, 40);
            this.sampleDate.TabIndex = 0;
            this.sampleDate.TabStop = false;
            // 
            // pnlTime
            // 
            this.pnlTime.Controls.Add(this.cboTimeFormat);
            this.pnlTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTime.Location = new System.Drawing.Point(3, 123);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Size = new System.Drawing.Size(271, 54);
            this.pnlTime.TabIndex = 17;
            // 
            // cboTimeFormat
            // 
            this.cboTimeFormat._AllowNewValues = false;
            this.cboTimeFormat._LabelText = "TIME_FORMAT";
            this.cboTimeFormat._Mandatory = false;
            this.cboTimeFormat._ReadOnly = false;
            this.cboTimeFormat._SelectedIndex = -1;
            this.cboTimeFormat._SelectedText = "";
            this.cboTimeFormat._SelectedValue = "";
            this.cboTimeFormat._Sorted = true;
            this.cboTimeFormat._ValueMaxLength = 100;
            this.cboTimeFormat.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboTimeFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboTimeFormat.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cboTimeFormat.Location = new System.Drawing.Point(6, 6);
            this.cboTimeFormat.Margin = new System.Windows.Forms.Padding(0);
            this.cboTimeFormat.Name = "cboTimeFormat";
            this.cboTimeFormat.Size = new System.Drawing.Size(259, 41);
            this.cboTimeFormat.TabIndex = 0;
            this.cboTimeFormat._OnSelectedTextChanged += new ElteRio.Windows.ComboBoxField.SelectedTextChanged(this.cboTimeFormat__OnSelectedTextChanged);
            // 
            // pnlTimeSample
            // 
            this.pnlTimeSample.Controls.Add(this.sampleTime);
            this.pnlTimeSample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTimeSample.Location = new System.Drawing.Point(280, 123);
            this.pnlTimeSample.Name = "pnlTimeSample";
            this.pnlTimeSample.Size = new System.Drawing.Size(222, 54);
            this.pnlTimeSample.TabIndex = 18;
            // 
            // sampleTime
            // 
            this.sampleTime._AllowedCahracters = "";
            this.sampleTime._BorderBottom = false;
            this.sampleTime._LabelText = "SAMPLE_DISPLAY";
            this.sampleTime._Mandatory = false;
            this.sampleTime._NotAllowedCahracters = "";
            this.sampleTime._ReadOnly = true;
            this.sampleTime._Value = "";
            this.sampleTime._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.sampleTime._ValueMaxLength = 100;
            this.sampleTime._ValueMinLength = 0;
            this.sampleTime._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.sampleTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.sampleTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sampleTime.Font = new System.Drawing.Font("Arial", 9.75F);
            this.sampleTime.IsInputTranslateable = true;
            this.sampleTime.Location = new System.Drawing.Point(6, 6);
            this.sampleTime.Margin = new System.Windows.Forms.Padding(0);
            this.sampleTime.Name = "sampleTime";
            this.sampleTime.Size = new System.Drawing.Size(210, 40);
            this.sampleTime.TabIndex = 0;
            this.sampleTime.TabStop = false;
            // 
            // tabBarcodes
            // 
            this.tabBarcodes.Controls.Add(this.tblSaleOrderTab);
            this.tabBarcodes.Location = new System.Drawing.Point(124, 4);
            this.tabBarcodes.Name = "tabBarcodes";
            this.tabBarcodes.Size = new System.Drawing.Size(517, 494);
            this.tabBarcodes.TabIndex = 2;
            this.tabBarcodes.Text = "BARCODES";
            this.tabBarcodes.UseVisualStyleBackColor = true;
            // 
            // tblSaleOrderTab
            // 
            this.tblSaleOrderTab.ColumnCount = 1;
            this.tblSaleOrderTab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSaleOrderTab.Controls.Add(this.pnlBarcodes, 0, 0);
            this.tblSaleOrderTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSaleOrderTab.Location = new System.Drawing.Point(0, 0);
            this.tblSaleOrderTab.Margin = new System.Windows.Forms.Padding(0);
            this.tblSaleOrderTab.Name = "tblSaleOrderTab";
            this.tblSaleOrderTab.RowCount = 1;
            this.tblSaleOrderTab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSaleOrderTab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 494F));
            this.tblSaleOrderTab.Size = new System.Drawing.Size(517, 494);
            this.tblSaleOrderTab.TabIndex = 0;
            // 
            // pnlBarcodes
            // 
            this.pnlBarcodes.Controls.Add(this.cbWeighingScaleBarcodesEnable);
            this.pnlBarcodes.Controls.Add(this.gbBarcodes);
            this.pnlBarcodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBarcodes.Location = new System.Drawing.Point(0, 0);
            this.pnlBarcodes.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBarcodes.Name = "pnlBarcodes";
            this.pnlBarcodes.Padding = new System.Windows.Forms.Padding(5);
            this.pnlBarcodes.Size = new System.Drawing.Size(517, 494);
            this.pnlBarcodes.TabIndex = 0;
            // 
            // cbWeighingScaleBarcodesEnable
            // 
            this.cbWeighingScaleBarcodesEnable.AutoSize = true;
            this.cbWeighingScaleBarcodesEnable.Location = new System.Drawing.Point(21, 5);
            this.cbWeighingScaleBarcodesEnable.Name = "cbWeighingScaleBarcodesEnable";
            this.cbWeighingScaleBarcodesEnable.Size = new System.Drawing.Size(270, 23);
            this.cbWeighingScaleBarcodesEnable.TabIndex = 0;
            this.cbWeighingScaleBarcodesEnable.Text = "ENABLE_WEIGHING_SCALE_BARCODES";
            this.cbWeighingScaleBarcodesEnable.UseVisualStyleBackColor = true;
            this.cbWeighingScaleBarcodesEnable.CheckedChanged += new System.EventHandler(this.cbWeighingScaleBarcodes_CheckedChanged);
            // 
            // gbBarcodes
            // 
            this.gbBarcodes.Controls.Add(this.lblThreadCulture);
            this.gbBarcodes.Controls.Add(this.tblTestBarcodeButton);
            this.gbBarcodes.Controls.Add(this.separator12);
            this.gbBarcodes.Controls.Add(this.lbBarcodeParts);
            this.gbBarcodes.Controls.Add(this.separator8);
            this.gbBarcodes.Controls.Add(this.cbWeighingScaleBarcodeHasLastDigitAsValidationDigit);
            this.gbBarcodes.Controls.Add(this.separator7);
            this.gbBarcodes.Controls.Add(this.cbWeighingScaleBarcodeRemoveTrailingZerosFromItemCode);
            this.gbBarcodes.Controls.Add(this.separator6);
            this.gbBarcodes.Controls.Add(this.cbWeighingScaleBarcodeRemoveLeadingZerosFromItemCode);
            this.gbBarcodes.Controls.Add(this.separator5);
            this.gbBarcodes.Controls.Add(this.fldWeighingScaleBarcodeDigitsAfterDecimalInQuantity);
            this.gbBarcodes.Controls.Add(this.separator4);
            this.gbBarcodes.Controls.Add(this.fldWeighingScaleBarcodeDigitsAfterDecimalInPrice);
            this.gbBarcodes.Controls.Add(this.separator3);
            this.gbBarcodes.Controls.Add(this.tblPriceOrQuantity);
            this.gbBarcodes.Controls.Add(this.separator2);
            this.gbBarcodes.Controls.Add(this.tblBarcodePrefix);
            this.gbBarcodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbBarcodes.Location = new System.Drawing.Point(5, 5);
            this.gbBarcodes.Name = "gbBarcodes";
            this.gbBarcodes.Padding = new System.Windows.Forms.Padding(10, 15, 10, 10);
            this.gbBarcodes.Size = new System.Drawing.Size(507, 484);
            this.gbBarcodes.TabIndex = 0;
            this.gbBarcodes.TabStop = false;
            // 
            // lblThreadCulture
            // 
            this.lblThreadCulture.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblThreadCulture.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThreadCulture.Location = new System.Drawing.Point(10, 461);
            this.lblThreadCulture.Name = "lblThreadCulture";
            this.lblThreadCulture.Size = new System.Drawing.Size(487, 13);
            this.lblThreadCulture.TabIndex = 25;
            this.lblThreadCulture.Text = "A";
            this.lblThreadCulture.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tblTestBarcodeButton
            // 
            this.tblTestBarcodeButton.ColumnCount = 2;
            this.tblTestBarcodeButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblTestBarcodeButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblTestBarcodeButton.Controls.Add(this.btnTestWeighingScaleBarcode, 1, 0);
            this.tblTestBarcodeButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblTestBarcodeButton.Location = new System.Drawing.Point(10, 372);
            this.tblTestBarcodeButton.Name = "tblTestBarcodeButton";
            this.tblTestBarcodeButton.RowCount = 1;
            this.tblTestBarcodeButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblTestBarcodeButton.Size = new System.Drawing.Size(487, 40);
            this.tblTestBarcodeButton.TabIndex = 19;
            // 
            // btnTestWeighingScaleBarcode
            // 
            this.btnTestWeighingScaleBarcode.DisplayText = "";
            this.btnTestWeighingScaleBarcode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTestWeighingScaleBarcode.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnTestWeighingScaleBarcode.Location = new System.Drawing.Point(246, 3);
            this.btnTestWeighingScaleBarcode.Name = "btnTestWeighingScaleBarcode";
            this.btnTestWeighingScaleBarcode.Size = new System.Drawing.Size(238, 34);
            this.btnTestWeighingScaleBarcode.TabIndex = 8;
            this.btnTestWeighingScaleBarcode.Text = "TEST_BARCODE";
            this.btnTestWeighingScaleBarcode.UseVisualStyleBackColor = true;
            this.btnTestWeighingScaleBarcode.Click += new System.EventHandler(this.btnTestWeighingScaleBarcode_Click);
            // 
            // separator12
            // 
            this.separator12._BorderStyle3D = true;
            this.separator12._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator12._SeparatorHeight = 3;
            this.separator12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator12.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator12.Enabled = false;
            this.separator12.Location = new System.Drawing.Point(10, 369);
            this.separator12.Margin = new System.Windows.Forms.Padding(0);
            this.separator12.Name = "separator12";
            this.separator12.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator12.Size = new System.Drawing.Size(487, 3);
            this.separator12.TabIndex = 17;
            this.separator12.TabStop = false;
            // 
            // lbBarcodeParts
            // 
            this.lbBarcodeParts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbBarcodeParts.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbBarcodeParts.GridLines = true;
            this.lbBarcodeParts.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lbBarcodeParts.HideSelection = false;
            this.lbBarcodeParts.Location = new System.Drawing.Point(10, 324);
            this.lbBarcodeParts.MultiSelect = false;
            this.lbBarcodeParts.Name = "lbBarcodeParts";
            this.lbBarcodeParts.Scrollable = false;
            this.lbBarcodeParts.ShowGroups = false;
            this.lbBarcodeParts.Size = new System.Drawing.Size(487, 45);
            this.lbBarcodeParts.TabIndex = 24;
            this.lbBarcodeParts.UseCompatibleStateImageBehavior = false;
            this.lbBarcodeParts.View = System.Windows.Forms.View.Details;
            // 
            // separator8
            // 
            this.separator8._BorderStyle3D = true;
            this.separator8._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator8._SeparatorHeight = 3;
            this.separator8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator8.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator8.Enabled = false;
            this.separator8.Location = new System.Drawing.Point(10, 320);
            this.separator8.Margin = new System.Windows.Forms.Padding(0);
            this.separator8.Name = "separator8";
            this.separator8.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator8.Size = new System.Drawing.Size(487, 4);
            this.separator8.TabIndex = 16;
            this.separator8.TabStop = false;
            // 
            // cbWeighingScaleBarcodeHasLastDigitAsValidationDigit
            // 
            this.cbWeighingScaleBarcodeHasLastDigitAsValidationDigit.Checked = true;
            this.cbWeighingScaleBarcodeHasLastDigitAsValidationDigit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbWeighingScaleBarcodeHasLastDigitAsValidationDigit.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbWeighingScaleBarcodeHasLastDigitAsValidationDigit.Location = new System.Drawing.Point(10, 290);
            this.cbWeighingScaleBarcodeHasLastDigitAsValidationDigit.Name = "cbWeighingScaleBarcodeHasLastDigitAsValidationDigit";
            this.cbWeighingScaleBarcodeHasLastDigitAsValidationDigit.Size = new System.Drawing.Size(487, 30);
            this.cbWeighingScaleBarcodeHasLastDigitAsValidationDigit.TabIndex = 7;
            this.cbWeighingScaleBarcodeHasLastDigitAsValidationDigit.Text = "BARCODE_HAS_LAST_DIGIT_AS_CHECK_DIGIT";
            this.cbWeighingScaleBarcodeHasLastDigitAsValidationDigit.UseVisualStyleBackColor = true;
            this.cbWeighingScaleBarcodeHasLastDigitAsValidationDigit.CheckedChanged += new System.EventHandler(this.cbWeighingScaleBarcodeHasLastDigitAsValidationDigit_CheckedChanged);
            // 
            // separator7
            // 
            this.separator7._BorderStyle3D = true;
            this.separator7._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator7._SeparatorHeight = 3;
            this.separator7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator7.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator7.Enabled = false;
            this.separator7.Location = new System.Drawing.Point(10, 287);
            this.separator7.Margin = new System.Windows.Forms.Padding(0);
            this.separator7.Name = "separator7";
            this.separator7.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator7.Size = new System.Drawing.Size(487, 3);
            this.separator7.TabIndex = 13;
            this.separator7.TabStop = false;
            // 
            // cbWeighingScaleBarcodeRemoveTrailingZerosFromItemCode
            // 
            this.cbWeighingScaleBarcodeRemoveTrailingZerosFromItemCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbWeighingScaleBarcodeRemoveTrailingZerosFromItemCode.Location = new System.Drawing.Point(10, 257);
            this.cbWeighingScaleBarcodeRemoveTrailingZerosFromItemCode.Name = "cbWeighingScaleBarcodeRemoveTrailingZerosFromItemCode";
            this.cbWeighingScaleBarcodeRemoveTrailingZerosFromItemCode.Size = new System.Drawing.Size(487, 30);
            this.cbWeighingScaleBarcodeRemoveTrailingZerosFromItemCode.TabIndex = 6;
            this.cbWeighingScaleBarcodeRemoveTrailingZerosFromItemCode.Text = "REMOVE_TRAILING_ZEROS_FROM_ITEM_CODE";
            this.cbWeighingScaleBarcodeRemoveTrailingZerosFromItemCode.UseVisualStyleBackColor = true;
            // 
            // separator6
            // 
            this.separator6._BorderStyle3D = true;
            this.separator6._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator6._SeparatorHeight = 3;
            this.separator6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator6.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator6.Enabled = false;
            this.separator6.Location = new System.Drawing.Point(10, 254);
            this.separator6.Margin = new System.Windows.Forms.Padding(0);
            this.separator6.Name = "separator6";
            this.separator6.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator6.Size = new System.Drawing.Size(487, 3);
            this.separator6.TabIndex = 11;
            this.separator6.TabStop = false;
            // 
            // cbWeighingScaleBarcodeRemoveLeadingZerosFromItemCode
            // 
            this.cbWeighingScaleBarcodeRemoveLeadingZerosFromItemCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbWeighingScaleBarcodeRemoveLeadingZerosFromItemCode.Location = new System.Drawing.Point(10, 224);
            this.cbWeighingScaleBarcodeRemoveLeadingZerosFromItemCode.Name = "cbWeighingScaleBarcodeRemoveLeadingZerosFromItemCode";
            this.cbWeighingScaleBarcodeRemoveLeadingZerosFromItemCode.Size = new System.Drawing.Size(487, 30);
            this.cbWeighingScaleBarcodeRemoveLeadingZerosFromItemCode.TabIndex = 5;
            this.cbWeighingScaleBarcodeRemoveLeadingZerosFromItemCode.Text = "REMOVE_LEADING_ZEROS_FROM_ITEM_CODE";
            this.cbWeighingScaleBarcodeRemoveLeadingZerosFromItemCode.UseVisualStyleBackColor = true;
            // 
            // separator5
            // 
            this.separator5._BorderStyle3D = true;
            this.separator5._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator5._SeparatorHeight = 3;
            this.separator5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator5.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator5.Enabled = false;
            this.separator5.Location = new System.Drawing.Point(10, 221);
            this.separator5.Margin = new System.Windows.Forms.Padding(0);
            this.separator5.Name = "separator5";
            this.separator5.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator5.Size = new System.Drawing.Size(487, 3);
            this.separator5.TabIndex = 9;
            this.separator5.TabStop = false;
            // 
            // fldWeighingScaleBarcodeDigitsAfterDecimalInQuantity
            // 
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInQuantity._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInQuantity._LabelText = "DIGITS_AFTER_DECIMAL_IN_QUANTITY";
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInQuantity._Mandatory = false;
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInQuantity._MaximumValue = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInQuantity._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInQuantity._Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInQuantity._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInQuantity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInQuantity.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInQuantity.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInQuantity.Location = new System.Drawing.Point(10, 177);
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInQuantity.Name = "fldWeighingScaleBarcodeDigitsAfterDecimalInQuantity";
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInQuantity.Size = new System.Drawing.Size(487, 44);
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInQuantity.TabIndex = 18;
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInQuantity._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldWeighingScaleBarcodeDigitsAfterDecimalInQuantity__OnValueChanged);
            // 
            // separator4
            // 
            this.separator4._BorderStyle3D = true;
            this.separator4._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator4._SeparatorHeight = 3;
            this.separator4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator4.Enabled = false;
            this.separator4.Location = new System.Drawing.Point(10, 174);
            this.separator4.Margin = new System.Windows.Forms.Padding(0);
            this.separator4.Name = "separator4";
            this.separator4.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator4.Size = new System.Drawing.Size(487, 3);
            this.separator4.TabIndex = 7;
            this.separator4.TabStop = false;
            // 
            // fldWeighingScaleBarcodeDigitsAfterDecimalInPrice
            // 
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInPrice._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInPrice._LabelText = "DIGITS_AFTER_DECIMAL_IN_PRICE";
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInPrice._Mandatory = false;
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInPrice._MaximumValue = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInPrice._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInPrice._Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInPrice._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInPrice.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInPrice.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInPrice.Location = new System.Drawing.Point(10, 130);
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInPrice.Margin = new System.Windows.Forms.Padding(0);
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInPrice.Name = "fldWeighingScaleBarcodeDigitsAfterDecimalInPrice";
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInPrice.Size = new System.Drawing.Size(487, 44);
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInPrice.TabIndex = 4;
            this.fldWeighingScaleBarcodeDigitsAfterDecimalInPrice._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldWeighingScaleBarcodeDigitsAfterDecimalInPrice__OnValueChanged);
            // 
            // separator3
            // 
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 3;
            this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Location = new System.Drawing.Point(10, 127);
            this.separator3.Margin = new System.Windows.Forms.Padding(0);
            this.separator3.Name = "separator3";
            this.separator3.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator3.Size = new System.Drawing.Size(487, 3);
            this.separator3.TabIndex = 5;
            this.separator3.TabStop = false;
            // 
            // tblPriceOrQuantity
            // 
            this.tblPriceOrQuantity.ColumnCount = 2;
            this.tblPriceOrQuantity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38F));
            this.tblPriceOrQuantity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62F));
            this.tblPriceOrQuantity.Controls.Add(this.fldWeighingScalePriceOrQuantityStartPosition, 1, 0);
            this.tblPriceOrQuantity.Controls.Add(this.cboWeighingScaleBarcodeContains, 0, 0);
            this.tblPriceOrQuantity.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblPriceOrQuantity.Location = new System.Drawing.Point(10, 81);
            this.tblPriceOrQuantity.Name = "tblPriceOrQuantity";
            this.tblPriceOrQuantity.RowCount = 1;
            this.tblPriceOrQuantity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPriceOrQuantity.Size = new System.Drawing.Size(487, 46);
            this.tblPriceOrQuantity.TabIndex = 21;
            // 
            // fldWeighingScalePriceOrQuantityStartPosition
            // 
            this.fldWeighingScalePriceOrQuantityStartPosition._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fldWeighingScalePriceOrQuantityStartPosition._LabelText = "PRICE_START_POSITION";
            this.fldWeighingScalePriceOrQuantityStartPosition._Mandatory = false;
            this.fldWeighingScalePriceOrQuantityStartPosition._MaximumValue = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.fldWeighingScalePriceOrQuantityStartPosition._MinimumValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fldWeighingScalePriceOrQuantityStartPosition._Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.fldWeighingScalePriceOrQuantityStartPosition._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldWeighingScalePriceOrQuantityStartPosition.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldWeighingScalePriceOrQuantityStartPosition.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldWeighingScalePriceOrQuantityStartPosition.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldWeighingScalePriceOrQuantityStartPosition.Location = new System.Drawing.Point(185, 0);
            this.fldWeighingScalePriceOrQuantityStartPosition.Margin = new System.Windows.Forms.Padding(0);
            this.fldWeighingScalePriceOrQuantityStartPosition.Name = "fldWeighingScalePriceOrQuantityStartPosition";
            this.fldWeighingScalePriceOrQuantityStartPosition.Size = new System.Drawing.Size(302, 44);
            this.fldWeighingScalePriceOrQuantityStartPosition.TabIndex = 3;
            this.fldWeighingScalePriceOrQuantityStartPosition._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldWeighingScalePriceOrQuantityStartPosition__OnValueChanged);
            // 
            // cboWeighingScaleBarcodeContains
            // 
            this.cboWeighingScaleBarcodeContains._AllowNewValues = false;
            this.cboWeighingScaleBarcodeContains._LabelText = "BARCODE_CONTAINS";
            this.cboWeighingScaleBarcodeContains._Mandatory = false;
            this.cboWeighingScaleBarcodeContains._ReadOnly = false;
            this.cboWeighingScaleBarcodeContains._SelectedIndex = -1;
            this.cboWeighingScaleBarcodeContains._SelectedText = "";
            this.cboWeighingScaleBarcodeContains._SelectedValue = "";
            this.cboWeighingScaleBarcodeContains._Sorted = true;
            this.cboWeighingScaleBarcodeContains._ValueMaxLength = 100;
            this.cboWeighingScaleBarcodeContains.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboWeighingScaleBarcodeContains.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboWeighingScaleBarcodeContains.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboWeighingScaleBarcodeContains.Location = new System.Drawing.Point(0, 0);
            this.cboWeighingScaleBarcodeContains.Margin = new System.Windows.Forms.Padding(0);
            this.cboWeighingScaleBarcodeContains.Name = "cboWeighingScaleBarcodeContains";
            this.cboWeighingScaleBarcodeContains.Size = new System.Drawing.Size(185, 45);
            this.cboWeighingScaleBarcodeContains.TabIndex = 2;
            this.cboWeighingScaleBarcodeContains._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.cboBarcodeContains__OnSelectedItemChanged);
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 3;
            this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new System.Drawing.Point(10, 78);
            this.separator2.Margin = new System.Windows.Forms.Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator2.Size = new System.Drawing.Size(487, 3);
            this.separator2.TabIndex = 3;
            this.separator2.TabStop = false;
            // 
            // tblBarcodePrefix
            // 
            this.tblBarcodePrefix.ColumnCount = 2;
            this.tblBarcodePrefix.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38F));
            this.tblBarcodePrefix.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62F));
            this.tblBarcodePrefix.Controls.Add(this.fldWeighingScaleBarcodeItemCodeLength, 1, 0);
            this.tblBarcodePrefix.Controls.Add(this.fldWeighingScaleBarcodePrefix, 0, 0);
            this.tblBarcodePrefix.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblBarcodePrefix.Location = new System.Drawing.Point(10, 33);
            this.tblBarcodePrefix.Name = "tblBarcodePrefix";
            this.tblBarcodePrefix.RowCount = 1;
            this.tblBarcodePrefix.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBarcodePrefix.Size = new System.Drawing.Size(487, 45);
            this.tblBarcodePrefix.TabIndex = 20;
            // 
            // fldWeighingScaleBarcodeItemCodeLength
            // 
            this.fldWeighingScaleBarcodeItemCodeLength._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fldWeighingScaleBarcodeItemCodeLength._LabelText = "ITEM_CODE_LENGTH_IN_BARCODE";
            this.fldWeighingScaleBarcodeItemCodeLength._Mandatory = false;
            this.fldWeighingScaleBarcodeItemCodeLength._MaximumValue = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.fldWeighingScaleBarcodeItemCodeLength._MinimumValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.fldWeighingScaleBarcodeItemCodeLength._Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.fldWeighingScaleBarcodeItemCodeLength._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldWeighingScaleBarcodeItemCodeLength.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldWeighingScaleBarcodeItemCodeLength.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldWeighingScaleBarcodeItemCodeLength.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldWeighingScaleBarcodeItemCodeLength.Location = new System.Drawing.Point(185, 0);
            this.fldWeighingScaleBarcodeItemCodeLength.Margin = new System.Windows.Forms.Padding(0);
            this.fldWeighingScaleBarcodeItemCodeLength.Name = "fldWeighingScaleBarcodeItemCodeLength";
            this.fldWeighingScaleBarcodeItemCodeLength.Size = new System.Drawing.Size(302, 44);
            this.fldWeighingScaleBarcodeItemCodeLength.TabIndex = 1;
            this.fldWeighingScaleBarcodeItemCodeLength._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldWeighingScaleBarcodeItemCodeLength__OnValueChanged);
            // 
            // fldWeighingScaleBarcodePrefix
            // 
            this.fldWeighingScaleBarcodePrefix._AllowedCahracters = "";
            this.fldWeighingScaleBarcodePrefix._BorderBottom = false;
            this.fldWeighingScaleBarcodePrefix._LabelText = "BARCODE_PREFIX";
            this.fldWeighingScaleBarcodePrefix._Mandatory = false;
            this.fldWeighingScaleBarcodePrefix._NotAllowedCahracters = "";
            this.fldWeighingScaleBarcodePrefix._ReadOnly = false;
            this.fldWeighingScaleBarcodePrefix._Value = "2";
            this.fldWeighingScaleBarcodePrefix._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldWeighingScaleBarcodePrefix._ValueMaxLength = 4;
            this.fldWeighingScaleBarcodePrefix._ValueMinLength = 0;
            this.fldWeighingScaleBarcodePrefix._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldWeighingScaleBarcodePrefix.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldWeighingScaleBarcodePrefix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldWeighingScaleBarcodePrefix.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldWeighingScaleBarcodePrefix.IsInputTranslateable = true;
            this.fldWeighingScaleBarcodePrefix.Location = new System.Drawing.Point(0, 0);
            this.fldWeighingScaleBarcodePrefix.Margin = new System.Windows.Forms.Padding(0);
            this.fldWeighingScaleBarcodePrefix.Name = "fldWeighingScaleBarcodePrefix";
            this.fldWeighingScaleBarcodePrefix.Size = new System.Drawing.Size(185, 44);
            this.fldWeighingScaleBarcodePrefix.TabIndex = 0;
            this.fldWeighingScaleBarcodePrefix._OnValueChanged += new ElteRio.Windows.ValueChanged(this.fldWeighingScaleBarcodePrefix__OnValueChanged);
            // 
            // tabFeatures
            // 
            this.tabFeatures.Controls.Add(this.pnlFeatures);
            this.tabFeatures.Location = new System.Drawing.Point(124, 4);
            this.tabFeatures.Name = "tabFeatures";
            this.tabFeatures.Size = new System.Drawing.Size(517, 494);
            this.tabFeatures.TabIndex = 3;
            this.tabFeatures.Text = "FEATURES";
            this.tabFeatures.UseVisualStyleBackColor = true;
            // 
            // pnlFeatures
            // 
            this.pnlFeatures.Controls.Add(this.cbEnableOnScreenKeyboard);
            this.pnlFeatures.Controls.Add(this.spacer6);
            this.pnlFeatures.Controls.Add(this.cbOnDeleteItemSupervisorOverrideRequired);
            this.pnlFeatures.Controls.Add(this.spacer5);
            this.pnlFeatures.Controls.Add(this.cbOnDeleteOrderSupervisorOverrideRequired);
            this.pnlFeatures.Controls.Add(this.spacer4);
            this.pnlFeatures.Controls.Add(this.cbAllowItemVariants);
            this.pnlFeatures.Controls.Add(this.spacer3);
            this.pnlFeatures.Controls.Add(this.cbShowCustomerBalanceOnSalesTerminal);
            this.pnlFeatures.Controls.Add(this.spacer2);
            this.pnlFeatures.Controls.Add(this.cbAllowDuplicateItemNames);
            this.pnlFeatures.Controls.Add(this.spacer1);
            this.pnlFeatures.Controls.Add(this.cbAutoConsumeStockFromStoreroom);
            this.pnlFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFeatures.Location = new System.Drawing.Point(0, 0);
            this.pnlFeatures.Name = "pnlFeatures";
            this.pnlFeatures.Padding = new System.Windows.Forms.Padding(10);
            this.pnlFeatures.Size = new System.Drawing.Size(517, 494);
            this.pnlFeatures.TabIndex = 0;
            // 
            // cbEnableOnScreenKeyboard
            // 
            this.cbEnableOnScreenKeyboard.AutoSize = true;
            this.cbEnableOnScreenKeyboard.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbEnableOnScreenKeyboard.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbEnableOnScreenKeyboard.Location = new System.Drawing.Point(13, 207);
            this.cbEnableOnScreenKeyboard.Name = "cbEnableOnScreenKeyboard";
            this.cbEnableOnScreenKeyboard.Size = new System.Drawing.Size(491, 24);
            this.cbEnableOnScreenKeyboard.TabIndex = 7;
            this.cbEnableOnScreenKeyboard.Text = "ENABLE_ON_SCREEN_KEYBOARD";
            this.cbEnableOnScreenKeyboard.UseVisualStyleBackColor = true;
            // 
            // spacer6
            // 
            this.spacer6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer6.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer6.Location = new System.Drawing.Point(13, 199);
            this.spacer6.Margin = new System.Windows.Forms.Padding(0);
            this.spacer6.Name = "spacer6";
            this.spacer6.Size = new System.Drawing.Size(491, 8);
            this.spacer6.TabIndex = 11;
            this.spacer6.TabStop = false;
            // 
            // cbOnDeleteItemSupervisorOverrideRequired
            // 
            this.cbOnDeleteItemSupervisorOverrideRequired.AutoSize = true;
            this.cbOnDeleteItemSupervisorOverrideRequired.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbOnDeleteItemSupervisorOverrideRequired.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOnDeleteItemSupervisorOverrideRequired.Location = new System.Drawing.Point(13, 175);
            this.cbOnDeleteItemSupervisorOverrideRequired.Name = "cbOnDeleteItemSupervisorOverrideRequired";
            this.cbOnDeleteItemSupervisorOverrideRequired.Size = new System.Drawing.Size(491, 24);
            this.cbOnDeleteItemSupervisorOverrideRequired.TabIndex = 0;
            this.cbOnDeleteItemSupervisorOverrideRequired.Text = "ON_DELETE_ITEM_SUPERVISOR_OVERRIDE_REQUIRED";
            this.cbOnDeleteItemSupervisorOverrideRequired.UseVisualStyleBackColor = true;
            // 
            // spacer5
            // 
            this.spacer5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer5.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer5.Location = new System.Drawing.Point(13, 167);
            this.spacer5.Margin = new System.Windows.Forms.Padding(0);
            this.spacer5.Name = "spacer5";
            this.spacer5.Size = new System.Drawing.Size(491, 8);
            this.spacer5.TabIndex = 9;
            this.spacer5.TabStop = false;
            // 
            // cbOnDeleteOrderSupervisorOverrideRequired
            // 
            this.cbOnDeleteOrderSupervisorOverrideRequired.AutoSize = true;
            this.cbOnDeleteOrderSupervisorOverrideRequired.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbOnDeleteOrderSupervisorOverrideRequired.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOnDeleteOrderSupervisorOverrideRequired.Location = new System.Drawing.Point(13, 143);
            this.cbOnDeleteOrderSupervisorOverrideRequired.Name = "cbOnDeleteOrderSupervisorOverrideRequired";
            this.cbOnDeleteOrderSupervisorOverrideRequired.Size = new System.Drawing.Size(491, 24);
            this.cbOnDeleteOrderSupervisorOverrideRequired.TabIndex = 1;
            this.cbOnDeleteOrderSupervisorOverrideRequired.Text = "ON_DELETE_ORDER_SUPERVISOR_OVERRIDE_REQUIRED";
            this.cbOnDeleteOrderSupervisorOverrideRequired.UseVisualStyleBackColor = true;
            // 
            // spacer4
            // 
            this.spacer4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer4.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer4.Location = new System.Drawing.Point(13, 135);
            this.spacer4.Margin = new System.Windows.Forms.Padding(0);
            this.spacer4.Name = "spacer4";
            this.spacer4.Size = new System.Drawing.Size(491, 8);
            this.spacer4.TabIndex = 7;
            this.spacer4.TabStop = false;
            // 
            // cbAllowItemVariants
            // 
            this.cbAllowItemVariants.AutoSize = true;
            this.cbAllowItemVariants.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbAllowItemVariants.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAllowItemVariants.Location = new System.Drawing.Point(13, 111);
            this.cbAllowItemVariants.Name = "cbAllowItemVariants";
            this.cbAllowItemVariants.Size = new System.Drawing.Size(491, 24);
            this.cbAllowItemVariants.TabIndex = 5;
            this.cbAllowItemVariants.Text = "ALLOW_ITEM_VARIANTS";
            this.cbAllowItemVariants.UseVisualStyleBackColor = true;
            // 
            // spacer3
            // 
            this.spacer3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer3.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer3.Location = new System.Drawing.Point(13, 103);
            this.spacer3.Margin = new System.Windows.Forms.Padding(0);
            this.spacer3.Name = "spacer3";
            this.spacer3.Size = new System.Drawing.Size(491, 8);
            this.spacer3.TabIndex = 5;
            this.spacer3.TabStop = false;
            // 
            // cbShowCustomerBalanceOnSalesTerminal
            // 
            this.cbShowCustomerBalanceOnSalesTerminal.AutoSize = true;
            this.cbShowCustomerBalanceOnSalesTerminal.Checked = true;
            this.cbShowCustomerBalanceOnSalesTerminal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowCustomerBalanceOnSalesTerminal.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowCustomerBalanceOnSalesTerminal.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbShowCustomerBalanceOnSalesTerminal.Location = new System.Drawing.Point(13, 79);
            this.cbShowCustomerBalanceOnSalesTerminal.Name = "cbShowCustomerBalanceOnSalesTerminal";
            this.cbShowCustomerBalanceOnSalesTerminal.Size = new System.Drawing.Size(491, 24);
            this.cbShowCustomerBalanceOnSalesTerminal.TabIndex = 2;
            this.cbShowCustomerBalanceOnSalesTerminal.Text = "SHOW_CUSTOMER_BALANCE_ON_SALES_TERMINAL";
            this.cbShowCustomerBalanceOnSalesTerminal.UseVisualStyleBackColor = true;
            // 
            // spacer2
            // 
            this.spacer2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer2.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer2.Location = new System.Drawing.Point(13, 71);
            this.spacer2.Margin = new System.Windows.Forms.Padding(0);
            this.spacer2.Name = "spacer2";
            this.spacer2.Size = new System.Drawing.Size(491, 8);
            this.spacer2.TabIndex = 3;
            this.spacer2.TabStop = false;
            // 
            // cbAllowDuplicateItemNames
            // 
            this.cbAllowDuplicateItemNames.AutoSize = true;
            this.cbAllowDuplicateItemNames.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbAllowDuplicateItemNames.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAllowDuplicateItemNames.Location = new System.Drawing.Point(13, 47);
            this.cbAllowDuplicateItemNames.Name = "cbAllowDuplicateItemNames";
            this.cbAllowDuplicateItemNames.Size = new System.Drawing.Size(491, 24);
            this.cbAllowDuplicateItemNames.TabIndex = 4;
            this.cbAllowDuplicateItemNames.Text = "ALLOW_DUPLICATE_ITEM_NAMES";
            this.cbAllowDuplicateItemNames.UseVisualStyleBackColor = true;
            this.cbAllowDuplicateItemNames.CheckedChanged += new System.EventHandler(this.cbAllowDuplicateItemNames_CheckedChanged);
            // 
            // spacer1
            // 
            this.spacer1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer1.Location = new System.Drawing.Point(13, 37);
            this.spacer1.Margin = new System.Windows.Forms.Padding(0);
            this.spacer1.Name = "spacer1";
            this.spacer1.Size = new System.Drawing.Size(491, 10);
            this.spacer1.TabIndex = 22;
            this.spacer1.TabStop = false;
            // 
            // cbAutoConsumeStockFromStoreroom
            // 
            this.cbAutoConsumeStockFromStoreroom.AutoSize = true;
            this.cbAutoConsumeStockFromStoreroom.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbAutoConsumeStockFromStoreroom.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAutoConsumeStockFromStoreroom.Location = new System.Drawing.Point(13, 13);
            this.cbAutoConsumeStockFromStoreroom.Name = "cbAutoConsumeStockFromStoreroom";
            this.cbAutoConsumeStockFromStoreroom.Size = new System.Drawing.Size(491, 24);
            this.cbAutoConsumeStockFromStoreroom.TabIndex = 3;
            this.cbAutoConsumeStockFromStoreroom.Text = "AUTO_CONSUME_STOCK_FROM_STORE_ROOM";
            this.cbAutoConsumeStockFromStoreroom.UseVisualStyleBackColor = true;
            // 
            // tabSignIn
            // 
            this.tabSignIn.Controls.Add(this.pnlSignIn);
            this.tabSignIn.Location = new System.Drawing.Point(124, 4);
            this.tabSignIn.Name = "tabSignIn";
            this.tabSignIn.Size = new System.Drawing.Size(517, 494);
            this.tabSignIn.TabIndex = 4;
            this.tabSignIn.Text = "SIGN_IN";
            this.tabSignIn.UseVisualStyleBackColor = true;
            // 
            // pnlSignIn
            // 
            this.pnlSignIn.Controls.Add(this.pnlMagnetricStripeCardReader);
            this.pnlSignIn.Controls.Add(this.spacer9);
            this.pnlSignIn.Controls.Add(this.pnlAllowFingerPrintSignIn);
            this.pnlSignIn.Controls.Add(this.spacer8);
            this.pnlSignIn.Controls.Add(this.pnlAllowFaceRecognitionSignIn);
            this.pnlSignIn.Controls.Add(this.spacer7);
            this.pnlSignIn.Controls.Add(this.pnlAllowPinCodeSignIn);
            this.pnlSignIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSignIn.Location = new System.Drawing.Point(0, 0);
            this.pnlSignIn.Name = "pnlSignIn";
            this.pnlSignIn.Padding = new System.Windows.Forms.Padding(10);
            this.pnlSignIn.Size = new System.Drawing.Size(517, 494);
            this.pnlSignIn.TabIndex = 0;
            // 
            // pnlMagnetricStripeCardReader
            // 
            this.pnlMagnetricStripeCardReader.Controls.Add(this.cbAllowMagnetricStripeCardSignIn);
            this.pnlMagnetricStripeCardReader.Controls.Add(this.gbMagnetricStripeCardReader);
            this.pnlMagnetricStripeCardReader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMagnetricStripeCardReader.Location = new System.Drawing.Point(13, 314);
            this.pnlMagnetricStripeCardReader.Name = "pnlMagnetricStripeCardReader";
            this.pnlMagnetricStripeCardReader.Size = new System.Drawing.Size(491, 95);
            this.pnlMagnetricStripeCardReader.TabIndex = 9;
            // 
            // cbAllowMagnetricStripeCardSignIn
            // 
            this.cbAllowMagnetricStripeCardSignIn.AutoSize = true;
            this.cbAllowMagnetricStripeCardSignIn.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAllowMagnetricStripeCardSignIn.Location = new System.Drawing.Point(0, 5);
            this.cbAllowMagnetricStripeCardSignIn.Name = "cbAllowMagnetricStripeCardSignIn";
            this.cbAllowMagnetricStripeCardSignIn.Size = new System.Drawing.Size(311, 24);
            this.cbAllowMagnetricStripeCardSignIn.TabIndex = 8;
            this.cbAllowMagnetricStripeCardSignIn.Text = "ALLOW_MAGNETIC_STRIPE_CARD_SIGN_IN";
            this.cbAllowMagnetricStripeCardSignIn.UseVisualStyleBackColor = true;
            this.cbAllowMagnetricStripeCardSignIn.CheckedChanged += new System.EventHandler(this.cbAllowMagnetricStripeCardSignIn_CheckedChanged);
            // 
            // gbMagnetricStripeCardReader
            // 
            this.gbMagnetricStripeCardReader.Controls.Add(this.cboMagneticStripeCardReader);
            this.gbMagnetricStripeCardReader.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbMagnetricStripeCardReader.Enabled = false;
            this.gbMagnetricStripeCardReader.Location = new System.Drawing.Point(0, 11);
            this.gbMagnetricStripeCardReader.Name = "gbMagnetricStripeCardReader";
            this.gbMagnetricStripeCardReader.Padding = new System.Windows.Forms.Padding(10, 6, 3, 3);
            this.gbMagnetricStripeCardReader.Size = new System.Drawing.Size(491, 84);
            this.gbMagnetricStripeCardReader.TabIndex = 9;
            this.gbMagnetricStripeCardReader.TabStop = false;
            // 
            // cboMagneticStripeCardReader
            // 
            this.cboMagneticStripeCardReader._AllowNewValues = false;
            this.cboMagneticStripeCardReader._LabelText = "MAGNETIC_STRIPE_CARD_READER";
            this.cboMagneticStripeCardReader._Mandatory = false;
            this.cboMagneticStripeCardReader._ReadOnly = false;
            this.cboMagneticStripeCardReader._SelectedIndex = -1;
            this.cboMagneticStripeCardReader._SelectedText = "";
            this.cboMagneticStripeCardReader._Sorted = true;
            this.cboMagneticStripeCardReader._ValueMaxLength = 100;
            this.cboMagneticStripeCardReader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMagneticStripeCardReader.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboMagneticStripeCardReader.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMagneticStripeCardReader.Location = new System.Drawing.Point(10, 24);
            this.cboMagneticStripeCardReader.Margin = new System.Windows.Forms.Padding(0);
            this.cboMagneticStripeCardReader.Name = "cboMagneticStripeCardReader";
            this.cboMagneticStripeCardReader.Size = new System.Drawing.Size(478, 50);
            this.cboMagneticStripeCardReader.TabIndex = 0;
            // 
            // spacer9
            // 
            this.spacer9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer9.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer9.Location = new System.Drawing.Point(13, 304);
            this.spacer9.Margin = new System.Windows.Forms.Padding(0);
            this.spacer9.Name = "spacer9";
            this.spacer9.Size = new System.Drawing.Size(491, 10);
            this.spacer9.TabIndex = 12;
            this.spacer9.TabStop = false;
            // 
            // pnlAllowFingerPrintSignIn
            // 
            this.pnlAllowFingerPrintSignIn.Controls.Add(this.cbAllowFingerPrintSignIn);
            this.pnlAllowFingerPrintSignIn.Controls.Add(this.gbAllowFingerPrintSignIn);
            this.pnlAllowFingerPrintSignIn.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAllowFingerPrintSignIn.Location = new System.Drawing.Point(13, 214);
            this.pnlAllowFingerPrintSignIn.Name = "pnlAllowFingerPrintSignIn";
            this.pnlAllowFingerPrintSignIn.Size = new System.Drawing.Size(491, 90);
            this.pnlAllowFingerPrintSignIn.TabIndex = 11;
            // 
            // cbAllowFingerPrintSignIn
            // 
            this.cbAllowFingerPrintSignIn.AutoSize = true;
            this.cbAllowFingerPrintSignIn.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAllowFingerPrintSignIn.Location = new System.Drawing.Point(0, 5);
            this.cbAllowFingerPrintSignIn.Name = "cbAllowFingerPrintSignIn";
            this.cbAllowFingerPrintSignIn.Size = new System.Drawing.Size(231, 24);
            this.cbAllowFingerPrintSignIn.TabIndex = 8;
            this.cbAllowFingerPrintSignIn.Text = "ALLOW_FINGERPRINT_SIGN_IN";
            this.cbAllowFingerPrintSignIn.UseVisualStyleBackColor = true;
            this.cbAllowFingerPrintSignIn.CheckedChanged += new System.EventHandler(this.cbAllowFingerPrintSignIn_CheckedChanged);
            // 
            // gbAllowFingerPrintSignIn
            // 
            this.gbAllowFingerPrintSignIn.Controls.Add(this.cboFingerPrintDevice);
            this.gbAllowFingerPrintSignIn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbAllowFingerPrintSignIn.Enabled = false;
            this.gbAllowFingerPrintSignIn.Location = new System.Drawing.Point(0, 6);
            this.gbAllowFingerPrintSignIn.Name = "gbAllowFingerPrintSignIn";
            this.gbAllowFingerPrintSignIn.Padding = new System.Windows.Forms.Padding(10, 6, 3, 3);
            this.gbAllowFingerPrintSignIn.Size = new System.Drawing.Size(491, 84);
            this.gbAllowFingerPrintSignIn.TabIndex = 9;
            this.gbAllowFingerPrintSignIn.TabStop = false;
            // 
            // cboFingerPrintDevice
            // 
            this.cboFingerPrintDevice._AllowNewValues = false;
            this.cboFingerPrintDevice._LabelText = "FINGERPRINT_READER";
            this.cboFingerPrintDevice._Mandatory = false;
            this.cboFingerPrintDevice._ReadOnly = false;
            this.cboFingerPrintDevice._SelectedIndex = -1;
            this.cboFingerPrintDevice._SelectedText = "";
            this.cboFingerPrintDevice._SelectedValue = "";
            this.cboFingerPrintDevice._Sorted = true;
            this.cboFingerPrintDevice._ValueMaxLength = 100;
            this.cboFingerPrintDevice.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboFingerPrintDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboFingerPrintDevice.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFingerPrintDevice.Location = new System.Drawing.Point(10, 24);
            this.cboFingerPrintDevice.Margin = new System.Windows.Forms.Padding(0);
            this.cboFingerPrintDevice.Name = "cboFingerPrintDevice";
            this.cboFingerPrintDevice.Size = new System.Drawing.Size(478, 50);
            this.cboFingerPrintDevice.TabIndex = 1;
            // 
            // spacer8
            // 
            this.spacer8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer8.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer8.Location = new System.Drawing.Point(13, 206);
            this.spacer8.Margin = new System.Windows.Forms.Padding(0);
            this.spacer8.Name = "spacer8";
            this.spacer8.Size = new System.Drawing.Size(491, 8);
            this.spacer8.TabIndex = 10;
            this.spacer8.TabStop = false;
            // 
            // pnlAllowFaceRecognitionSignIn
            // 
            this.pnlAllowFaceRecognitionSignIn.Controls.Add(this.cbAllowFaceRecognitionSignIn);
            this.pnlAllowFaceRecognitionSignIn.Controls.Add(this.gbAllowFaceRecognitionSignIn);
            this.pnlAllowFaceRecognitionSignIn.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAllowFaceRecognitionSignIn.Location = new System.Drawing.Point(13, 116);
            this.pnlAllowFaceRecognitionSignIn.Name = "pnlAllowFaceRecognitionSignIn";
            this.pnlAllowFaceRecognitionSignIn.Size = new System.Drawing.Size(491, 90);
            this.pnlAllowFaceRecognitionSignIn.TabIndex = 13;
            // 
            // cbAllowFaceRecognitionSignIn
            // 
            this.cbAllowFaceRecognitionSignIn.AutoSize = true;
            this.cbAllowFaceRecognitionSignIn.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAllowFaceRecognitionSignIn.Location = new System.Drawing.Point(0, 5);
            this.cbAllowFaceRecognitionSignIn.Name = "cbAllowFaceRecognitionSignIn";
            this.cbAllowFaceRecognitionSignIn.Size = new System.Drawing.Size(277, 24);
            this.cbAllowFaceRecognitionSignIn.TabIndex = 8;
            this.cbAllowFaceRecognitionSignIn.Text = "ALLOW_FACE_RECOGNITION_SIGN_IN";
            this.cbAllowFaceRecognitionSignIn.UseVisualStyleBackColor = true;
            this.cbAllowFaceRecognitionSignIn.CheckedChanged += new System.EventHandler(this.cbAllowFaceRecognitionSignIn_CheckedChanged);
            // 
            // gbAllowFaceRecognitionSignIn
            // 
            this.gbAllowFaceRecognitionSignIn.Controls.Add(this.cboVideoDevice);
            this.gbAllowFaceRecognitionSignIn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbAllowFaceRecognitionSignIn.Enabled = false;
            this.gbAllowFaceRecognitionSignIn.Location = new System.Drawing.Point(0, 5);
            this.gbAllowFaceRecognitionSignIn.Name = "gbAllowFaceRecognitionSignIn";
            this.gbAllowFaceRecognitionSignIn.Padding = new System.Windows.Forms.Padding(10, 6, 3, 3);
            this.gbAllowFaceRecognitionSignIn.Size = new System.Drawing.Size(491, 85);
            this.gbAllowFaceRecognitionSignIn.TabIndex = 9;
            this.gbAllowFaceRecognitionSignIn.TabStop = false;
            // 
            // cboVideoDevice
            // 
            this.cboVideoDevice._AllowNewValues = false;
            this.cboVideoDevice._LabelText = "VIDEO_DEVICE";
            this.cboVideoDevice._Mandatory = false;
            this.cboVideoDevice._ReadOnly = false;
            this.cboVideoDevice._SelectedIndex = -1;
            this.cboVideoDevice._SelectedText = "";
            this.cboVideoDevice._SelectedValue = int.MinValue;
            this.cboVideoDevice._Sorted = true;
            this.cboVideoDevice._ValueMaxLength = 100;
            this.cboVideoDevice.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboVideoDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboVideoDevice.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboVideoDevice.Location = new System.Drawing.Point(10, 24);
            this.cboVideoDevice.Margin = new System.Windows.Forms.Padding(0);
            this.cboVideoDevice.Name = "cboVideoDevice";
            this.cboVideoDevice.Size = new System.Drawing.Size(478, 50);
            this.cboVideoDevice.TabIndex = 1;
            // 
            // spacer7
            // 
            this.spacer7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer7.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer7.Location = new System.Drawing.Point(13, 108);
            this.spacer7.Margin = new System.Windows.Forms.Padding(0);
            this.spacer7.Name = "spacer7";
            this.spacer7.Size = new System.Drawing.Size(491, 8);
            this.spacer7.TabIndex = 8;
            this.spacer7.TabStop = false;
            // 
            // pnlAllowPinCodeSignIn
            // 
            this.pnlAllowPinCodeSignIn.Controls.Add(this.cbAllowPinCodeSignIn);
            this.pnlAllowPinCodeSignIn.Controls.Add(this.gbAllowPinCodeSignIn);
            this.pnlAllowPinCodeSignIn.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAllowPinCodeSignIn.Location = new System.Drawing.Point(13, 13);
            this.pnlAllowPinCodeSignIn.Name = "pnlAllowPinCodeSignIn";
            this.pnlAllowPinCodeSignIn.Size = new System.Drawing.Size(491, 95);
            this.pnlAllowPinCodeSignIn.TabIndex = 14;
            // 
            // cbAllowPinCodeSignIn
            // 
            this.cbAllowPinCodeSignIn.AutoSize = true;
            this.cbAllowPinCodeSignIn.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAllowPinCodeSignIn.Location = new System.Drawing.Point(0, 5);
            this.cbAllowPinCodeSignIn.Name = "cbAllowPinCodeSignIn";
            this.cbAllowPinCodeSignIn.Size = new System.Drawing.Size(210, 24);
            this.cbAllowPinCodeSignIn.TabIndex = 8;
            this.cbAllowPinCodeSignIn.Text = "ALLOW_PIN_CODE_SIGN_IN";
            this.cbAllowPinCodeSignIn.UseVisualStyleBackColor = true;
            this.cbAllowPinCodeSignIn.CheckedChanged += new System.EventHandler(this.cbAllowPinCodeSignIn_CheckedChanged);
            // 
            // gbAllowPinCodeSignIn
            // 
            this.gbAllowPinCodeSignIn.Controls.Add(this.fldPinCodeLength);
            this.gbAllowPinCodeSignIn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbAllowPinCodeSignIn.Location = new System.Drawing.Point(0, 11);
            this.gbAllowPinCodeSignIn.Name = "gbAllowPinCodeSignIn";
            this.gbAllowPinCodeSignIn.Padding = new System.Windows.Forms.Padding(10, 6, 3, 3);
            this.gbAllowPinCodeSignIn.Size = new System.Drawing.Size(491, 84);
            this.gbAllowPinCodeSignIn.TabIndex = 9;
            this.gbAllowPinCodeSignIn.TabStop = false;
            // 
            // fldPinCodeLength
            // 
            this.fldPinCodeLength._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fldPinCodeLength._LabelText = "PIN_CODE_LENGTH";
            this.fldPinCodeLength._Mandatory = false;
            this.fldPinCodeLength._MaximumValue = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.fldPinCodeLength._MinimumValue = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.fldPinCodeLength._Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.fldPinCodeLength._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPinCodeLength.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPinCodeLength.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPinCodeLength.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPinCodeLength.Location = new System.Drawing.Point(10, 24);
            this.fldPinCodeLength.Margin = new System.Windows.Forms.Padding(0);
            this.fldPinCodeLength.Name = "fldPinCodeLength";
            this.fldPinCodeLength.Size = new System.Drawing.Size(478, 49);
            this.fldPinCodeLength.TabIndex = 0;
            // 
            // tabEmail
            // 
            this.tabEmail.Controls.Add(this.pnlEmailSettings);
            this.tabEmail.Location = new System.Drawing.Point(124, 4);
            this.tabEmail.Name = "tabEmail";
            this.tabEmail.Size = new System.Drawing.Size(517, 494);
            this.tabEmail.TabIndex = 5;
            this.tabEmail.Text = "EMAIL";
            this.tabEmail.UseVisualStyleBackColor = true;
            // 
            // pnlEmailSettings
            // 
            this.pnlEmailSettings.Controls.Add(this.panel1);
            this.pnlEmailSettings.Controls.Add(this.separator13);
            this.pnlEmailSettings.Controls.Add(this.cbMailServerUseSSL);
            this.pnlEmailSettings.Controls.Add(this.spacer10);
            this.pnlEmailSettings.Controls.Add(this.pnlMailSettings);
            this.pnlEmailSettings.Controls.Add(this.separator10);
            this.pnlEmailSettings.Controls.Add(this.fldMailFrom);
            this.pnlEmailSettings.Controls.Add(this.separator11);
            this.pnlEmailSettings.Controls.Add(this.fldMailServerPort);
            this.pnlEmailSettings.Controls.Add(this.separator9);
            this.pnlEmailSettings.Controls.Add(this.fldMailServer);
            this.pnlEmailSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEmailSettings.Location = new System.Drawing.Point(0, 0);
            this.pnlEmailSettings.Name = "pnlEmailSettings";
            this.pnlEmailSettings.Padding = new System.Windows.Forms.Padding(10);
            this.pnlEmailSettings.Size = new System.Drawing.Size(517, 494);
            this.pnlEmailSettings.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSendTestEmail);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(13, 327);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(491, 52);
            this.panel1.TabIndex = 10;
            // 
            // btnSendTestEmail
            // 
            this.btnSendTestEmail.DisplayText = "";
            this.btnSendTestEmail.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSendTestEmail.Location = new System.Drawing.Point(231, 3);
            this.btnSendTestEmail.Name = "btnSendTestEmail";
            this.btnSendTestEmail.Size = new System.Drawing.Size(207, 32);
            this.btnSendTestEmail.TabIndex = 0;
            this.btnSendTestEmail.Text = "SEND_TEST_EMAIL";
            this.btnSendTestEmail.UseVisualStyleBackColor = true;
            this.btnSendTestEmail.Click += new System.EventHandler(this.btnSendTestEmail_Click);
            // 
            // separator13
            // 
            this.separator13._BorderStyle3D = true;
            this.separator13._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator13._SeparatorHeight = 3;
            this.separator13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator13.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator13.Enabled = false;
            this.separator13.Location = new System.Drawing.Point(13, 324);
            this.separator13.Margin = new System.Windows.Forms.Padding(0);
            this.separator13.Name = "separator13";
            this.separator13.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator13.Size = new System.Drawing.Size(491, 3);
            this.separator13.TabIndex = 9;
            this.separator13.TabStop = false;
            // 
            // cbMailServerUseSSL
            // 
            this.cbMailServerUseSSL.AutoSize = true;
            this.cbMailServerUseSSL.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbMailServerUseSSL.Location = new System.Drawing.Point(13, 301);
            this.cbMailServerUseSSL.Name = "cbMailServerUseSSL";
            this.cbMailServerUseSSL.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.cbMailServerUseSSL.Size = new System.Drawing.Size(491, 23);
            this.cbMailServerUseSSL.TabIndex = 6;
            this.cbMailServerUseSSL.Text = "USE_SSL";
            this.cbMailServerUseSSL.UseVisualStyleBackColor = true;
            // 
            // spacer10
            // 
            this.spacer10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer10.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer10.Location = new System.Drawing.Point(13, 293);
            this.spacer10.Margin = new System.Windows.Forms.Padding(0);
            this.spacer10.Name = "spacer10";
            this.spacer10.Size = new System.Drawing.Size(491, 8);
            this.spacer10.TabIndex = 5;
            this.spacer10.TabStop = false;
            // 
            // pnlMailSettings
            // 
            this.pnlMailSettings.Controls.Add(this.cbUseMailServerCredentials);
            this.pnlMailSettings.Controls.Add(this.gpMailServerLoginCredentials);
            this.pnlMailSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMailSettings.Location = new System.Drawing.Point(13, 160);
            this.pnlMailSettings.Name = "pnlMailSettings";
            this.pnlMailSettings.Size = new System.Drawing.Size(491, 133);
            this.pnlMailSettings.TabIndex = 4;
            // 
            // cbUseMailServerCredentials
            // 
            this.cbUseMailServerCredentials.AutoSize = true;
            this.cbUseMailServerCredentials.Location = new System.Drawing.Point(10, 3);
            this.cbUseMailServerCredentials.Name = "cbUseMailServerCredentials";
            this.cbUseMailServerCredentials.Size = new System.Drawing.Size(143, 23);
            this.cbUseMailServerCredentials.TabIndex = 0;
            this.cbUseMailServerCredentials.Text = "USE_CREDENTIALS";
            this.cbUseMailServerCredentials.UseVisualStyleBackColor = true;
            this.cbUseMailServerCredentials.CheckedChanged += new System.EventHandler(this.cbUseCredentials_CheckedChanged);
            // 
            // gpMailServerLoginCredentials
            // 
            this.gpMailServerLoginCredentials.Controls.Add(this.fldMailServerPwd);
            this.gpMailServerLoginCredentials.Controls.Add(this.fldMailServerUser);
            this.gpMailServerLoginCredentials.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gpMailServerLoginCredentials.Enabled = false;
            this.gpMailServerLoginCredentials.Location = new System.Drawing.Point(0, 3);
            this.gpMailServerLoginCredentials.Name = "gpMailServerLoginCredentials";
            this.gpMailServerLoginCredentials.Padding = new System.Windows.Forms.Padding(15, 10, 10, 10);
            this.gpMailServerLoginCredentials.Size = new System.Drawing.Size(491, 130);
            this.gpMailServerLoginCredentials.TabIndex = 1;
            this.gpMailServerLoginCredentials.TabStop = false;
            this.gpMailServerLoginCredentials.Text = "groupBox1";
            // 
            // fldMailServerPwd
            // 
            this.fldMailServerPwd._AllowedCahracters = "";
            this.fldMailServerPwd._LabelText = "PASWORD";
            this.fldMailServerPwd._Mandatory = false;
            this.fldMailServerPwd._NotAllowedCahracters = "";
            this.fldMailServerPwd._ReadOnly = false;
            this.fldMailServerPwd._Value = "";
            this.fldMailServerPwd._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldMailServerPwd._ValueMaxLength = 100;
            this.fldMailServerPwd._ValueMinLength = 0;
            this.fldMailServerPwd._ValueType = ElteRio.Windows.enTextBoxContentType.Password;
            this.fldMailServerPwd.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldMailServerPwd.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldMailServerPwd.IsInputTranslateable = true;
            this.fldMailServerPwd.Location = new System.Drawing.Point(15, 74);
            this.fldMailServerPwd.Margin = new System.Windows.Forms.Padding(0);
            this.fldMailServerPwd.Name = "fldMailServerPwd";
            this.fldMailServerPwd.Size = new System.Drawing.Size(466, 46);
            this.fldMailServerPwd.TabIndex = 2;
            // 
            // fldMailServerUser
            // 
            this.fldMailServerUser._AllowedCahracters = "";
            this.fldMailServerUser._BorderBottom = false;
            this.fldMailServerUser._LabelText = "USER";
            this.fldMailServerUser._Mandatory = false;
            this.fldMailServerUser._NotAllowedCahracters = "";
            this.fldMailServerUser._ReadOnly = false;
            this.fldMailServerUser._Value = "";
            this.fldMailServerUser._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldMailServerUser._ValueMaxLength = 100;
            this.fldMailServerUser._ValueMinLength = 0;
            this.fldMailServerUser._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldMailServerUser.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldMailServerUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldMailServerUser.IsInputTranslateable = true;
            this.fldMailServerUser.Location = new System.Drawing.Point(15, 28);
            this.fldMailServerUser.Margin = new System.Windows.Forms.Padding(0);
            this.fldMailServerUser.Name = "fldMailServerUser";
            this.fldMailServerUser.Size = new System.Drawing.Size(466, 46);
            this.fldMailServerUser.TabIndex = 1;
            // 
            // separator10
            // 
            this.separator10._BorderStyle3D = true;
            this.separator10._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator10._SeparatorHeight = 3;
            this.separator10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator10.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator10.Enabled = false;
            this.separator10.Location = new System.Drawing.Point(13, 157);
            this.separator10.Margin = new System.Windows.Forms.Padding(0);
            this.separator10.Name = "separator10";
            this.separator10.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator10.Size = new System.Drawing.Size(491, 3);
            this.separator10.TabIndex = 3;
            this.separator10.TabStop = false;
            // 
            // fldMailFrom
            // 
            this.fldMailFrom._AllowedCahracters = "";
            this.fldMailFrom._BorderBottom = false;
            this.fldMailFrom._LabelText = "FROM";
            this.fldMailFrom._Mandatory = false;
            this.fldMailFrom._NotAllowedCahracters = "";
            this.fldMailFrom._ReadOnly = false;
            this.fldMailFrom._Value = "";
            this.fldMailFrom._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldMailFrom._ValueMaxLength = 100;
            this.fldMailFrom._ValueMinLength = 0;
            this.fldMailFrom._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldMailFrom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldMailFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldMailFrom.IsInputTranslateable = true;
            this.fldMailFrom.Location = new System.Drawing.Point(13, 111);
            this.fldMailFrom.Margin = new System.Windows.Forms.Padding(0);
            this.fldMailFrom.Name = "fldMailFrom";
            this.fldMailFrom.Size = new System.Drawing.Size(491, 46);
            this.fldMailFrom.TabIndex = 8;
            // 
            // separator11
            // 
            this.separator11._BorderStyle3D = true;
            this.separator11._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator11._SeparatorHeight = 3;
            this.separator11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator11.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator11.Enabled = false;
            this.separator11.Location = new System.Drawing.Point(13, 108);
            this.separator11.Margin = new System.Windows.Forms.Padding(0);
            this.separator11.Name = "separator11";
            this.separator11.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator11.Size = new System.Drawing.Size(491, 3);
            this.separator11.TabIndex = 7;
            this.separator11.TabStop = false;
            // 
            // fldMailServerPort
            // 
            this.fldMailServerPort._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fldMailServerPort._LabelText = "PORT";
            this.fldMailServerPort._Mandatory = false;
            this.fldMailServerPort._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldMailServerPort._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldMailServerPort._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldMailServerPort._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldMailServerPort.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldMailServerPort.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldMailServerPort.Location = new System.Drawing.Point(13, 62);
            this.fldMailServerPort.Margin = new System.Windows.Forms.Padding(0);
            this.fldMailServerPort.Name = "fldMailServerPort";
            this.fldMailServerPort.Size = new System.Drawing.Size(491, 46);
            this.fldMailServerPort.TabIndex = 2;
            // 
            // separator9
            // 
            this.separator9._BorderStyle3D = true;
            this.separator9._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator9._SeparatorHeight = 3;
            this.separator9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator9.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator9.Enabled = false;
            this.separator9.Location = new System.Drawing.Point(13, 59);
            this.separator9.Margin = new System.Windows.Forms.Padding(0);
            this.separator9.Name = "separator9";
            this.separator9.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator9.Size = new System.Drawing.Size(491, 3);
            this.separator9.TabIndex = 1;
            this.separator9.TabStop = false;
            // 
            // fldMailServer
            // 
            this.fldMailServer._AllowedCahracters = "";
            this.fldMailServer._BorderBottom = false;
            this.fldMailServer._LabelText = "MAIL_SERVER";
            this.fldMailServer._Mandatory = false;
            this.fldMailServer._NotAllowedCahracters = "";
            this.fldMailServer._ReadOnly = false;
            this.fldMailServer._Value = "";
            this.fldMailServer._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldMailServer._ValueMaxLength = 100;
            this.fldMailServer._ValueMinLength = 0;
            this.fldMailServer._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldMailServer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldMailServer.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldMailServer.IsInputTranslateable = true;
            this.fldMailServer.Location = new System.Drawing.Point(13, 13);
            this.fldMailServer.Margin = new System.Windows.Forms.Padding(0);
            this.fldMailServer.Name = "fldMailServer";
            this.fldMailServer.Size = new System.Drawing.Size(491, 46);
            this.fldMailServer.TabIndex = 0;
            // 
            // spacer11
            // 
            this.spacer11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer11.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer11.Location = new System.Drawing.Point(6, 200);
            this.spacer11.Margin = new System.Windows.Forms.Padding(0);
            this.spacer11.Name = "spacer11";
            this.spacer11.Size = new System.Drawing.Size(455, 8);
            this.spacer11.TabIndex = 21;
            this.spacer11.TabStop = false;
            // 
            // SettingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(650, 600);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(343, 39);
            this.Name = "SettingsDialog";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SETTINGS";
            this.Load += new System.EventHandler(this.SettingsDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ctrlTab.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.pnlGeneral.ResumeLayout(false);
            this.tblGeneral.ResumeLayout(false);
            this.pnlDigitsAfterDecimalInNumberSample.ResumeLayout(false);
            this.pnlDigitsAfterDecimalInNumber.ResumeLayout(false);
            this.pnlDigitsAfterDecimalInQuantitySample.ResumeLayout(false);
            this.pnlDigitsAfterDecimalInQuantity.ResumeLayout(false);
            this.pnlDigitsAfterDecimalInAmount.ResumeLayout(false);
            this.pnlDigitsAfterDecimalInAmountSample.ResumeLayout(false);
            this.pnlDateTime.ResumeLayout(false);
            this.pnlDateTimeSample.ResumeLayout(false);
            this.pnlDate.ResumeLayout(false);
            this.pnlDateSample.ResumeLayout(false);
            this.pnlTime.ResumeLayout(false);
            this.pnlTimeSample.ResumeLayout(false);
            this.tabBarcodes.ResumeLayout(false);
            this.tblSaleOrderTab.ResumeLayout(false);
            this.pnlBarcodes.ResumeLayout(false);
            this.pnlBarcodes.PerformLayout();
            this.gbBarcodes.ResumeLayout(false);
            this.tblTestBarcodeButton.ResumeLayout(false);
            this.tblPriceOrQuantity.ResumeLayout(false);
            this.tblBarcodePrefix.ResumeLayout(false);
            this.tabFeatures.ResumeLayout(false);
            this.pnlFeatures.ResumeLayout(false);
            this.pnlFeatures.PerformLayout();
            this.tabSignIn.ResumeLayout(false);
            this.pnlSignIn.ResumeLayout(false);
            this.pnlMagnetricStripeCardReader.ResumeLayout(false);
            this.pnlMagnetricStripeCardReader.PerformLayout();
            this.gbMagnetricStripeCardReader.ResumeLayout(false);
            this.pnlAllowFingerPrintSignIn.ResumeLayout(false);
            this.pnlAllowFingerPrintSignIn.PerformLayout();
            this.gbAllowFingerPrintSignIn.ResumeLayout(false);
            this.pnlAllowFaceRecognitionSignIn.ResumeLayout(false);
            this.pnlAllowFaceRecognitionSignIn.PerformLayout();
            this.gbAllowFaceRecognitionSignIn.ResumeLayout(false);
            this.pnlAllowPinCodeSignIn.ResumeLayout(false);
            this.pnlAllowPinCodeSignIn.PerformLayout();
            this.gbAllowPinCodeSignIn.ResumeLayout(false);
            this.tabEmail.ResumeLayout(false);
            this.pnlEmailSettings.ResumeLayout(false);
            this.pnlEmailSettings.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnlMailSettings.ResumeLayout(false);
            this.pnlMailSettings.PerformLayout();
            this.gpMailServerLoginCredentials.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
