/*
 * A window of checkboxes and text fields whose captions are locale keys, used to pick which
 * details appear on invoice-style output. Every checkbox toggle, text box exit or field value
 * change raises OnReportOptionsChanged with no arguments, so the listener reads the public
 * controls directly. Load translates a few captions, gates the foreign-currency option on a
 * runtime setting and pins the window to the bottom-left of the primary screen. Close only hides
 * the window, so the same instance keeps its values and can be shown again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    public class ReportOptionsDialog : ElteRio.Windows.ThemedForm
    {
        /// <summary>
        /// Designer container; only disposed in Dispose when non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private ElteRio.Windows.PanelEx pnlWrapper;
        private System.Windows.Forms.TableLayoutPanel tblSplitter;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlRight;
        private ElteRio.Windows.Spacer spacer1;
        private ElteRio.Windows.Spacer spacer2;
        private ElteRio.Windows.Spacer spacer3;
        private ElteRio.Windows.Spacer spacer4;
        private ElteRio.Windows.Spacer spacer5;
        private ElteRio.Windows.Spacer spacer6;
        private ElteRio.Windows.Spacer spacer8;
        private ElteRio.Windows.Spacer spacer9;
        private ElteRio.Windows.Spacer spacer10;
        private ElteRio.Windows.Spacer spacer7;
        private ElteRio.Windows.Spacer spacer12;
        private ElteRio.Windows.Spacer spacer13;
        private ElteRio.Windows.Spacer spacer14;
        private ElteRio.Windows.Spacer spacer15;
        private System.Windows.Forms.Panel pnlShowQRCode;
        private System.Windows.Forms.GroupBox gbShowQRCodeOnInvoiceWrapper;
        private System.Windows.Forms.Panel pnlShowTaxInfo;
        private System.Windows.Forms.GroupBox gbShowTaxNumberOnInvoices;
        private System.Windows.Forms.Panel pnlShowAdditionalInfo;
        private System.Windows.Forms.GroupBox gbAdditionalInfoOnInvoices;
        private ElteRio.Windows.Spacer spacer11;
        private System.Windows.Forms.GroupBox gbGreetings;
        private ElteRio.Windows.Spacer spacer16;
        private ElteRio.Windows.Spacer spacer17;
        private System.Windows.Forms.GroupBox gbTermsAndConditions;
        /// <summary>
        /// Option controls are public so the owner can preload and read them; the dialog itself
        /// stores no copy of their values.
        /// </summary>
        public ElteRio.Windows.CheckBoxEx cbShowLogo;
        public ElteRio.Windows.CheckBoxEx cbShowBusinessName;
        public ElteRio.Windows.CheckBoxEx cbShowBusinessAddress;
        public ElteRio.Windows.CheckBoxEx cbShowBusinessPhone;
        public ElteRio.Windows.CheckBoxEx cbShowBusinessMobile;
        public ElteRio.Windows.CheckBoxEx cbShowCustomerAccount;
        public ElteRio.Windows.CheckBoxEx cbShowCustomerAddress;
        public ElteRio.Windows.CheckBoxEx cbShowCustomerMobile;
        public ElteRio.Windows.CheckBoxEx cbShowItemCode;
        public ElteRio.Windows.CheckBoxEx cbShowCustomerBalance;
        public ElteRio.Windows.CheckBoxEx cbShowTaxSlabsSummary;
        public ElteRio.Windows.CheckBoxEx cbShowInvoiceComments;
        public ElteRio.Windows.CheckBoxEx cbShowBarcode;
        public ElteRio.Windows.CheckBoxEx cbShowQRCode;
        /// <summary>
        /// Becomes read-only whenever cbShowQRCode is unchecked, but only after that box first
        /// changes state, since the designer starts it editable.
        /// </summary>
        public ElteRio.Windows.TextBoxField fldQRCodeValue;
        public ElteRio.Windows.CheckBoxEx cbShowTaxInformation;
        public ElteRio.Windows.TextBoxField fldDisplayTaxInformation;
        public ElteRio.Windows.CheckBoxEx cbShowAdditionalInformation;
        public ElteRio.Windows.TextBoxField fldAdditionalInformation;
        public ElteRio.Windows.CheckBoxEx cbShowForeignCurrencies;
        public System.Windows.Forms.TextBox txtGreetings;
        public System.Windows.Forms.TextBox txtTermsAndConditions;
        private System.Windows.Forms.TableLayoutPanel tblButtons;
        private ElteRio.Windows.ButtonEx btnClose;
        private ElteRio.Windows.Spacer spacer18;
        public ElteRio.Windows.CheckBoxEx cbShowInvoiceNumberOnTop;
        public ElteRio.Windows.CheckBoxEx cbShowMultiplePaymentDetails;
        private ElteRio.Windows.Spacer spacer19;
        private ElteRio.Windows.Separator separator1;
        private ElteRio.Windows.Spacer spacer20;
        public ElteRio.Windows.CheckBoxEx cbShowItemTax;
        private ElteRio.Windows.Spacer spacer22;
        public ElteRio.Windows.CheckBoxEx cbShowItemDiscount;
        private ElteRio.Windows.Spacer spacer21;

        /// <summary>
        /// Carries no data: subscribers must read the checkboxes and fields themselves after each
        /// notification.
        /// </summary>
        public event ReportOptionsChanged OnReportOptionsChanged;

        /// <summary>
        /// A locale key, not display text; it is looked up on Load, so it must be set before the
        /// window is first shown.
        /// </summary>
        public string Title { get; set; }

        public ReportOptionsDialog()
        {
            InitializeComponent();
        }

        private void ReportOptionsDialog_Load(object sender, EventArgs e)
        {
            // Skips locale lookups and runtime settings while the form is hosted in the designer.
            if (this.DesignMode == true)
            {
                return;
            }

            this.Text = CLocale.GetTextByName(Title);

            // Only these two group captions and the title are translated here; the Text read back
            // is the designer key.
            gbGreetings.Text = CLocale.GetTextByName(gbGreetings.Text);
            gbTermsAndConditions.Text = CLocale.GetTextByName(gbTermsAndConditions.Text);
            
            this.cbShowForeignCurrencies.Enabled = IntegrationKit.CRuntimeSettings.EnableForeignCurrencies;
            
            // Clearing the box when the feature is off keeps a stale checked value from being
            // reported; if it was checked, this fires CheckedChanged and thus the event.
            if (!this.cbShowForeignCurrencies.Enabled)
            {
                this.cbShowForeignCurrencies.Checked = false;
            }
            
            // Docks to the left edge with its bottom on the working area's bottom, e.g. a working
            // height of 1040 and form Height of 600 gives Top 440.
            this.Left   =   0;
            this.Top    =   Screen.PrimaryScreen.WorkingArea.Height - this.Height;

        }

        /// <summary>
        /// The tax field is editable only while its checkbox is checked; the listener is notified
        /// after the lock state changes.
        /// </summary>
        private void cbShowTaxInformationOnInvoices_CheckedChanged(object sender, EventArgs e)
        {
            this.fldDisplayTaxInformation._ReadOnly = !this.cbShowTaxInformation.Checked;
            if (OnReportOptionsChanged != null)
            {
                OnReportOptionsChanged();
            }
        }

        private void cbShowAdditionalInformationOnInvoices_CheckedChanged(object sender, EventArgs e)
        {
            this.fldAdditionalInformation._ReadOnly = !this.cbShowAdditionalInformation.Checked;
            if (OnReportOptionsChanged != null)
            {
                OnReportOptionsChanged();
            }
        }

        private void cbShowQRCodeOnInvoice_CheckedChanged(object sender, EventArgs e)
        {
            this.fldQRCodeValue._ReadOnly = !this.cbShowQRCode.Checked;
            if (OnReportOptionsChanged != null)
            {
                OnReportOptionsChanged();
            }
        }
        /// <summary>
        /// Shared handler for every checkbox that has no companion field.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (OnReportOptionsChanged != null)
            {
                OnReportOptionsChanged();
            }
        }

        /// <summary>
        /// Greetings and terms are multi-line, so they notify once when focus leaves rather than on
        /// each keystroke.
        /// </summary>
        private void TextBox_Leave(object sender, EventArgs e)
        {
            if (OnReportOptionsChanged != null)
            {
                OnReportOptionsChanged();
            }
        }

        /// <summary>
        /// Handler for the custom value-changed event of the three TextBoxField inputs.
        /// </summary>
        private void TextField__OnValueChanged(object _Field, string _NewValue)
        {
            if (OnReportOptionsChanged != null)
            {
                OnReportOptionsChanged();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Hiding rather than closing keeps the instance alive, so its controls still hold the
            // chosen options.
            this.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Within each panel the Top-docked controls are added bottom-first, since WinForms stacks
        /// the last added one at the top; keep this order when inserting rows.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportOptionsDialog));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnlWrapper = new ElteRio.Windows.PanelEx();
            this.tblSplitter = new System.Windows.Forms.TableLayoutPanel();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.pnlShowQRCode = new System.Windows.Forms.Panel();
            this.cbShowQRCode = new ElteRio.Windows.CheckBoxEx();
            this.gbShowQRCodeOnInvoiceWrapper = new System.Windows.Forms.GroupBox();
            this.fldQRCodeValue = new ElteRio.Windows.TextBoxField();
            this.spacer15 = new ElteRio.Windows.Spacer();
            this.cbShowBarcode = new ElteRio.Windows.CheckBoxEx();
            this.spacer14 = new ElteRio.Windows.Spacer();
            this.gbTermsAndConditions = new System.Windows.Forms.GroupBox();
            this.txtTermsAndConditions = new System.Windows.Forms.TextBox();
            this.spacer17 = new ElteRio.Windows.Spacer();
            this.gbGreetings = new System.Windows.Forms.GroupBox();
            this.txtGreetings = new System.Windows.Forms.TextBox();
            this.spacer16 = new ElteRio.Windows.Spacer();
            this.cbShowInvoiceComments = new ElteRio.Windows.CheckBoxEx();
            this.spacer13 = new ElteRio.Windows.Spacer();
            this.cbShowForeignCurrencies = new ElteRio.Windows.CheckBoxEx();
            this.spacer11 = new ElteRio.Windows.Spacer();
            this.cbShowMultiplePaymentDetails = new ElteRio.Windows.CheckBoxEx();
            this.spacer19 = new ElteRio.Windows.Spacer();
            this.cbShowTaxSlabsSummary = new ElteRio.Windows.CheckBoxEx();
            this.spacer9 = new ElteRio.Windows.Spacer();
            this.cbShowCustomerBalance = new ElteRio.Windows.CheckBoxEx();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.cbShowItemTax = new ElteRio.Windows.CheckBoxEx();
            this.spacer22 = new ElteRio.Windows.Spacer();
            this.cbShowItemDiscount = new ElteRio.Windows.CheckBoxEx();
            this.spacer21 = new ElteRio.Windows.Spacer();
            this.cbShowItemCode = new ElteRio.Windows.CheckBoxEx();
            this.spacer20 = new ElteRio.Windows.Spacer();
            this.separator1 = new ElteRio.Windows.Separator();
            this.cbShowCustomerMobile = new ElteRio.Windows.CheckBoxEx();
            this.spacer6 = new ElteRio.Windows.Spacer();
            this.cbShowCustomerAddress = new ElteRio.Windows.CheckBoxEx();
            this.spacer5 = new ElteRio.Windows.Spacer();
            this.cbShowCustomerAccount = new ElteRio.Windows.CheckBoxEx();
            this.spacer18 = new ElteRio.Windows.Spacer();
            this.cbShowInvoiceNumberOnTop = new ElteRio.Windows.CheckBoxEx();
            this.spacer12 = new ElteRio.Windows.Spacer();
            this.pnlShowAdditionalInfo = new System.Windows.Forms.Panel();
            this.cbShowAdditionalInformation = new ElteRio.Windows.CheckBoxEx();
            this.gbAdditionalInfoOnInvoices = new System.Windows.Forms.GroupBox();
            this.fldAdditionalInformation = new ElteRio.Windows.TextBoxField();
            this.spacer10 = new ElteRio.Windows.Spacer();
            this.pnlShowTaxInfo = new System.Windows.Forms.Panel();
            this.cbShowTaxInformation = new ElteRio.Windows.CheckBoxEx();
            this.gbShowTaxNumberOnInvoices = new System.Windows.Forms.GroupBox();
            this.fldDisplayTaxInformation = new ElteRio.Windows.TextBoxField();
            this.spacer7 = new ElteRio.Windows.Spacer();
            this.cbShowBusinessMobile = new ElteRio.Windows.CheckBoxEx();
            this.spacer4 = new ElteRio.Windows.Spacer();
            this.cbShowBusinessPhone = new ElteRio.Windows.CheckBoxEx();
            this.spacer3 = new ElteRio.Windows.Spacer();
            this.cbShowBusinessAddress = new ElteRio.Windows.CheckBoxEx();
            this.spacer2 = new ElteRio.Windows.Spacer();
            this.cbShowBusinessName = new ElteRio.Windows.CheckBoxEx();
            this.spacer1 = new ElteRio.Windows.Spacer();
            this.cbShowLogo = new ElteRio.Windows.CheckBoxEx();
            this.tblButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.spacer8 = new ElteRio.Windows.Spacer();
            this.tblMain.SuspendLayout();
            this.pnlWrapper.SuspendLayout();
            this.tblSplitter.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.pnlShowQRCode.SuspendLayout();
            this.gbShowQRCodeOnInvoiceWrapper.SuspendLayout();
            this.gbTermsAndConditions.SuspendLayout();
            this.gbGreetings.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlShowAdditionalInfo.SuspendLayout();
            this.gbAdditionalInfoOnInvoices.SuspendLayout();
            this.pnlShowTaxInfo.SuspendLayout();
            this.gbShowTaxNumberOnInvoices.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.pnlWrapper, 0, 0);
            this.tblMain.Controls.Add(this.tblButtons, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Margin = new System.Windows.Forms.Padding(4);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(698, 535);
            this.tblMain.TabIndex = 0;
            // 
            // pnlWrapper
            // 
            this.pnlWrapper.Controls.Add(this.tblSplitter);
            this.pnlWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWrapper.Location = new System.Drawing.Point(1, 1);
            this.pnlWrapper.Margin = new System.Windows.Forms.Padding(1);
            this.pnlWrapper.Name = "pnlWrapper";
            this.pnlWrapper.Size = new System.Drawing.Size(696, 493);
            this.pnlWrapper.TabIndex = 0;
            // 
            // tblSplitter
            // 
            this.tblSplitter.ColumnCount = 2;
            this.tblSplitter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSplitter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSplitter.Controls.Add(this.pnlRight, 1, 0);
            this.tblSplitter.Controls.Add(this.pnlLeft, 0, 0);
            this.tblSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSplitter.Location = new System.Drawing.Point(6, 6);
            this.tblSplitter.Margin = new System.Windows.Forms.Padding(0);
            this.tblSplitter.Name = "tblSplitter";
            this.tblSplitter.RowCount = 1;
            this.tblSplitter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSplitter.Size = new System.Drawing.Size(684, 481);
            this.tblSplitter.TabIndex = 0;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.pnlShowQRCode);
            this.pnlRight.Controls.Add(this.spacer15);
            this.pnlRight.Controls.Add(this.cbShowBarcode);
            this.pnlRight.Controls.Add(this.spacer14);
            this.pnlRight.Controls.Add(this.gbTermsAndConditions);
            this.pnlRight.Controls.Add(this.spacer17);
            this.pnlRight.Controls.Add(this.gbGreetings);
            this.pnlRight.Controls.Add(this.spacer16);
            this.pnlRight.Controls.Add(this.cbShowInvoiceComments);
            this.pnlRight.Controls.Add(this.spacer13);
            this.pnlRight.Controls.Add(this.cbShowForeignCurrencies);
            this.pnlRight.Controls.Add(this.spacer11);
            this.pnlRight.Controls.Add(this.cbShowMultiplePaymentDetails);
            this.pnlRight.Controls.Add(this.spacer19);
            this.pnlRight.Controls.Add(this.cbShowTaxSlabsSummary);
            this.pnlRight.Controls.Add(this.spacer9);
            this.pnlRight.Controls.Add(this.cbShowCustomerBalance);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(342, 0);
            this.pnlRight.Margin = new System.Windows.Forms.Padding(0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Padding = new System.Windows.Forms.Padding(7, 3, 7, 6);
            this.pnlRight.Size = new System.Drawing.Size(342, 481);
            this.pnlRight.TabIndex = 19;
            // 
            // pnlShowQRCode
            // 
            this.pnlShowQRCode.Controls.Add(this.cbShowQRCode);
            this.pnlShowQRCode.Controls.Add(this.gbShowQRCodeOnInvoiceWrapper);
            this.pnlShowQRCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlShowQRCode.Location = new System.Drawing.Point(7, 399);
            this.pnlShowQRCode.Name = "pnlShowQRCode";
            this.pnlShowQRCode.Padding = new System.Windows.Forms.Padding(5);
            this.pnlShowQRCode.Size = new System.Drawing.Size(328, 76);
            this.pnlShowQRCode.TabIndex = 44;
            // 
            // cbShowQRCode
            // 
            this.cbShowQRCode.AutoSize = true;
            this.cbShowQRCode.Location = new System.Drawing.Point(8, 3);
            this.cbShowQRCode.Name = "cbShowQRCode";
            this.cbShowQRCode.Size = new System.Drawing.Size(141, 20);
            this.cbShowQRCode.TabIndex = 0;
            this.cbShowQRCode.Text = "SHOW_QR_CODE";
            this.cbShowQRCode.UseVisualStyleBackColor = true;
            this.cbShowQRCode.CheckedChanged += new System.EventHandler(this.cbShowQRCodeOnInvoice_CheckedChanged);
            // 
            // gbShowQRCodeOnInvoiceWrapper
            // 
            this.gbShowQRCodeOnInvoiceWrapper.Controls.Add(this.fldQRCodeValue);
            this.gbShowQRCodeOnInvoiceWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbShowQRCodeOnInvoiceWrapper.Location = new System.Drawing.Point(5, 5);
            this.gbShowQRCodeOnInvoiceWrapper.Name = "gbShowQRCodeOnInvoiceWrapper";
            this.gbShowQRCodeOnInvoiceWrapper.Size = new System.Drawing.Size(318, 66);
            this.gbShowQRCodeOnInvoiceWrapper.TabIndex = 1;
            this.gbShowQRCodeOnInvoiceWrapper.TabStop = false;
            // 
            // fldQRCodeValue
            // 
            this.fldQRCodeValue._AllowedCahracters = "";
            this.fldQRCodeValue._BorderBottom = false;
            this.fldQRCodeValue._LabelText = "QR_CODE_VALUE";
            this.fldQRCodeValue._Mandatory = false;
            this.fldQRCodeValue._NotAllowedCahracters = "";
            this.fldQRCodeValue._ReadOnly = false;
            this.fldQRCodeValue._Value = "";
            this.fldQRCodeValue._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldQRCodeValue._ValueMaxLength = 100;
            this.fldQRCodeValue._ValueMinLength = 0;
            this.fldQRCodeValue._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldQRCodeValue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldQRCodeValue.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fldQRCodeValue.IsInputTranslateable = true;
            this.fldQRCodeValue.Location = new System.Drawing.Point(3, 23);
            this.fldQRCodeValue.Margin = new System.Windows.Forms.Padding(0);
            this.fldQRCodeValue.Name = "fldQRCodeValue";
            this.fldQRCodeValue.Size = new System.Drawing.Size(312, 40);
            this.fldQRCodeValue.TabIndex = 0;
            this.fldQRCodeValue._OnValueChanged += new ElteRio.Windows.ValueChanged(this.TextField__OnValueChanged);
            // 
            // spacer15
            // 
            this.spacer15.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer15.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer15.Location = new System.Drawing.Point(7, 393);
            this.spacer15.Margin = new System.Windows.Forms.Padding(0);
            this.spacer15.Name = "spacer15";
            this.spacer15.Size = new System.Drawing.Size(328, 6);
            this.spacer15.TabIndex = 43;
            this.spacer15.TabStop = false;
            // 
            // cbShowBarcode
            // 
            this.cbShowBarcode.AutoSize = true;
            this.cbShowBarcode.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowBarcode.Location = new System.Drawing.Point(7, 373);
            this.cbShowBarcode.Margin = new System.Windows.Forms.Padding(0);
            this.cbShowBarcode.Name = "cbShowBarcode";
            this.cbShowBarcode.Size = new System.Drawing.Size(328, 20);
            this.cbShowBarcode.TabIndex = 42;
            this.cbShowBarcode.Text = "SHOW_INVOICE_NUMBER_BARCODE";
            this.cbShowBarcode.UseVisualStyleBackColor = true;
            this.cbShowBarcode.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // spacer14
            // 
            this.spacer14.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer14.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer14.Location = new System.Drawing.Point(7, 367);
            this.spacer14.Margin = new System.Windows.Forms.Padding(0);
            this.spacer14.Name = "spacer14";
            this.spacer14.Size = new System.Drawing.Size(328, 6);
            this.spacer14.TabIndex = 41;
            this.spacer14.TabStop = false;
            // 
            // gbTermsAndConditions
            // 
            this.gbTermsAndConditions.Controls.Add(this.txtTermsAndConditions);
            this.gbTermsAndConditions.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbTermsAndConditions.Location = new System.Drawing.Point(7, 253);
            this.gbTermsAndConditions.Name = "gbTermsAndConditions";
            this.gbTermsAndConditions.Size = new System.Drawing.Size(328, 114);
            this.gbTermsAndConditions.TabIndex = 50;
            this.gbTermsAndConditions.TabStop = false;
            this.gbTermsAndConditions.Text = "TERMS_AND_CONTIONS";
            // 
            // txtTermsAndConditions
            // 
            this.txtTermsAndConditions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTermsAndConditions.Location = new System.Drawing.Point(3, 18);
            this.txtTermsAndConditions.Multiline = true;
            this.txtTermsAndConditions.Name = "txtTermsAndConditions";
            this.txtTermsAndConditions.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtTermsAndConditions.Size = new System.Drawing.Size(322, 93);
            this.txtTermsAndConditions.TabIndex = 0;
            this.txtTermsAndConditions.WordWrap = false;
            this.txtTermsAndConditions.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // spacer17
            // 
            this.spacer17.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer17.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer17.Location = new System.Drawing.Point(7, 247);
            this.spacer17.Margin = new System.Windows.Forms.Padding(0);
            this.spacer17.Name = "spacer17";
            this.spacer17.Size = new System.Drawing.Size(328, 6);
            this.spacer17.TabIndex = 49;
            this.spacer17.TabStop = false;
            // 
            // gbGreetings
            // 
            this.gbGreetings.Controls.Add(this.txtGreetings);
            this.gbGreetings.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbGreetings.Location = new System.Drawing.Point(7, 133);
            this.gbGreetings.Name = "gbGreetings";
            this.gbGreetings.Size = new System.Drawing.Size(328, 114);
            this.gbGreetings.TabIndex = 47;
            this.gbGreetings.TabStop = false;
            this.gbGreetings.Text = "GREETINGS_MESSAGE";
            // 
            // txtGreetings
            // 
            this.txtGreetings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtGreetings.Location = new System.Drawing.Point(3, 18);
            this.txtGreetings.Multiline = true;
            this.txtGreetings.Name = "txtGreetings";
            this.txtGreetings.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtGreetings.Size = new System.Drawing.Size(322, 93);
            this.txtGreetings.TabIndex = 0;
            this.txtGreetings.WordWrap = false;
            this.txtGreetings.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // spacer16
            // 
            this.spacer16.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer16.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer16.Location = new System.Drawing.Point(7, 127);
            this.spacer16.Margin = new System.Windows.Forms.Padding(0);
            this.spacer16.Name = "spacer16";
            this.spacer16.Size = new System.Drawing.Size(328, 6);
            this.spacer16.TabIndex = 48;
            this.spacer16.TabStop = false;
            // 
            // cbShowInvoiceComments
            // 
            this.cbShowInvoiceComments.AutoSize = true;
            this.cbShowInvoiceComments.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowInvoiceComments.Location = new System.Drawing.Point(7, 107);
            this.cbShowInvoiceComments.Margin = new System.Windows.Forms.Padding(0);
            this.cbShowInvoiceComments.Name = "cbShowInvoiceComments";
            this.cbShowInvoiceComments.Size = new System.Drawing.Size(328, 20);
            this.cbShowInvoiceComments.TabIndex = 40;
            this.cbShowInvoiceComments.Text = "SHOW_INVOICE_COMMENTS";
            this.cbShowInvoiceComments.UseVisualStyleBackColor = true;
            this.cbShowInvoiceComments.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // spacer13
            // 
            this.spacer13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer13.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer13.Location = new System.Drawing.Point(7, 101);
            this.spacer13.Margin = new System.Windows.Forms.Padding(0);
            this.spacer13.Name = "spacer13";
            this.spacer13.Size = new System.Drawing.Size(328, 6);
            this.spacer13.TabIndex = 39;
            this.spacer13.TabStop = false;
            // 
            // cbShowForeignCurrencies
            // 
            this.cbShowForeignCurrencies.AutoSize = true;
            this.cbShowForeignCurrencies.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowForeignCurrencies.Location = new System.Drawing.Point(7, 81);
            this.cbShowForeignCurrencies.Name = "cbShowForeignCurrencies";
            this.cbShowForeignCurrencies.Size = new System.Drawing.Size(328, 20);
            this.cbShowForeignCurrencies.TabIndex = 46;
            this.cbShowForeignCurrencies.Text = "SHOW_FOREIGN_CURRENCIES";
            this.cbShowForeignCurrencies.UseVisualStyleBackColor = true;
            this.cbShowForeignCurrencies.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // spacer11
            // 
            this.spacer11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer11.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer11.Location = new System.Drawing.Point(7, 75);
            this.spacer11.Margin = new System.Windows.Forms.Padding(0);
            this.spacer11.Name = "spacer11";
            this.spacer11.Size = new System.Drawing.Size(328, 6);
            this.spacer11.TabIndex = 45;
            this.spacer11.TabStop = false;
            // 
            // cbShowMultiplePaymentDetails
            // 
            this.cbShowMultiplePaymentDetails.AutoSize = true;
            this.cbShowMultiplePaymentDetails.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowMultiplePaymentDetails.Location = new System.Drawing.Point(7, 55);
            this.cbShowMultiplePaymentDetails.Name = "cbShowMultiplePaymentDetails";
            this.cbShowMultiplePaymentDetails.Size = new System.Drawing.Size(328, 20);
            this.cbShowMultiplePaymentDetails.TabIndex = 52;
            this.cbShowMultiplePaymentDetails.Text = "SHOW_MULTIPLE_PAYMENT_DETAILS";
            this.cbShowMultiplePaymentDetails.UseVisualStyleBackColor = true;
            this.cbShowMultiplePaymentDetails.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // spacer19
            // 
            this.spacer19.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer19.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer19.Location = new System.Drawing.Point(7, 49);
            this.spacer19.Margin = new System.Windows.Forms.Padding(0);
            this.spacer19.Name = "spacer19";
            this.spacer19.Size = new System.Drawing.Size(328, 6);
            this.spacer19.TabIndex = 51;
            this.spacer19.TabStop = false;
            // 
            // cbShowTaxSlabsSummary
            // 
            this.cbShowTaxSlabsSummary.AutoSize = true;
            this.cbShowTaxSlabsSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowTaxSlabsSummary.Location = new System.Drawing.Point(7, 29);
            this.cbShowTaxSlabsSummary.Name = "cbShowTaxSlabsSummary";
            this.cbShowTaxSlabsSummary.Size = new System.Drawing.Size(328, 20);
            this.cbShowTaxSlabsSummary.TabIndex = 38;
            this.cbShowTaxSlabsSummary.Text = "SHOW_TAX_SLABS";
            this.cbShowTaxSlabsSummary.UseVisualStyleBackColor = true;
            this.cbShowTaxSlabsSummary.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // spacer9
            // 
            this.spacer9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer9.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer9.Location = new System.Drawing.Point(7, 23);
            this.spacer9.Margin = new System.Windows.Forms.Padding(0);
            this.spacer9.Name = "spacer9";
            this.spacer9.Size = new System.Drawing.Size(328, 6);
            this.spacer9.TabIndex = 35;
            this.spacer9.TabStop = false;
            // 
            // cbShowCustomerBalance
            // 
            this.cbShowCustomerBalance.AutoSize = true;
            this.cbShowCustomerBalance.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowCustomerBalance.Location = new System.Drawing.Point(7, 3);
            this.cbShowCustomerBalance.Margin = new System.Windows.Forms.Padding(0);
            this.cbShowCustomerBalance.Name = "cbShowCustomerBalance";
            this.cbShowCustomerBalance.Size = new System.Drawing.Size(328, 20);
            this.cbShowCustomerBalance.TabIndex = 36;
            this.cbShowCustomerBalance.Text = "SHOW_CUSTOMER_BALANCE";
            this.cbShowCustomerBalance.UseVisualStyleBackColor = true;
            this.cbShowCustomerBalance.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.cbShowItemTax);
            this.pnlLeft.Controls.Add(this.spacer22);
            this.pnlLeft.Controls.Add(this.cbShowItemDiscount);
            this.pnlLeft.Controls.Add(this.spacer21);
            this.pnlLeft.Controls.Add(this.cbShowItemCode);
            this.pnlLeft.Controls.Add(this.spacer20);
            this.pnlLeft.Controls.Add(this.separator1);
            this.pnlLeft.Controls.Add(this.cbShowCustomerMobile);
            this.pnlLeft.Controls.Add(this.spacer6);
            this.pnlLeft.Controls.Add(this.cbShowCustomerAddress);
            this.pnlLeft.Controls.Add(this.spacer5);
            this.pnlLeft.Controls.Add(this.cbShowCustomerAccount);
            this.pnlLeft.Controls.Add(this.spacer18);
            this.pnlLeft.Controls.Add(this.cbShowInvoiceNumberOnTop);
            this.pnlLeft.Controls.Add(this.spacer12);
            this.pnlLeft.Controls.Add(this.pnlShowAdditionalInfo);
            this.pnlLeft.Controls.Add(this.spacer10);
            this.pnlLeft.Controls.Add(this.pnlShowTaxInfo);
            this.pnlLeft.Controls.Add(this.spacer7);
            this.pnlLeft.Controls.Add(this.cbShowBusinessMobile);
            this.pnlLeft.Controls.Add(this.spacer4);
            this.pnlLeft.Controls.Add(this.cbShowBusinessPhone);
            this.pnlLeft.Controls.Add(this.spacer3);
            this.pnlLeft.Controls.Add(this.cbShowBusinessAddress);
            this.pnlLeft.Controls.Add(this.spacer2);
            this.pnlLeft.Controls.Add(this.cbShowBusinessName);
            this.pnlLeft.Controls.Add(this.spacer1);
            this.pnlLeft.Controls.Add(this.cbShowLogo);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(7, 3, 7, 6);
            this.pnlLeft.Size = new System.Drawing.Size(342, 481);
            this.pnlLeft.TabIndex = 18;
            // 
            // cbShowItemTax
            // 
            this.cbShowItemTax.AutoSize = true;
            this.cbShowItemTax.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowItemTax.Location = new System.Drawing.Point(7, 457);
            this.cbShowItemTax.Margin = new System.Windows.Forms.Padding(0);
            this.cbShowItemTax.Name = "cbShowItemTax";
            this.cbShowItemTax.Size = new System.Drawing.Size(328, 20);
            this.cbShowItemTax.TabIndex = 49;
            this.cbShowItemTax.Text = "SHOW_ITEM_TAX";
            this.cbShowItemTax.UseVisualStyleBackColor = true;
            this.cbShowItemTax.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // spacer22
            // 
            this.spacer22.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer22.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer22.Location = new System.Drawing.Point(7, 450);
            this.spacer22.Margin = new System.Windows.Forms.Padding(0);
            this.spacer22.Name = "spacer22";
            this.spacer22.Size = new System.Drawing.Size(328, 7);
            this.spacer22.TabIndex = 50;
            this.spacer22.TabStop = false;
            // 
            // cbShowItemDiscount
            // 
            this.cbShowItemDiscount.AutoSize = true;
            this.cbShowItemDiscount.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowItemDiscount.Location = new System.Drawing.Point(7, 430);
            this.cbShowItemDiscount.Margin = new System.Windows.Forms.Padding(0);
            this.cbShowItemDiscount.Name = "cbShowItemDiscount";
            this.cbShowItemDiscount.Size = new System.Drawing.Size(328, 20);
            this.cbShowItemDiscount.TabIndex = 47;
            this.cbShowItemDiscount.Text = "SHOW_ITEM_DISCOUNT";
            this.cbShowItemDiscount.UseVisualStyleBackColor = true;
            this.cbShowItemDiscount.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // spacer21
            // 
            this.spacer21.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer21.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer21.Location = new System.Drawing.Point(7, 423);
            this.spacer21.Margin = new System.Windows.Forms.Padding(0);
            this.spacer21.Name = "spacer21";
            this.spacer21.Size = new System.Drawing.Size(328, 7);
            this.spacer21.TabIndex = 48;
            this.spacer21.TabStop = false;
            // 
            // cbShowItemCode
            // 
            this.cbShowItemCode.AutoSize = true;
            this.cbShowItemCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowItemCode.Location = new System.Drawing.Point(7, 403);
            this.cbShowItemCode.Margin = new System.Windows.Forms.Padding(0);
            this.cbShowItemCode.Name = "cbShowItemCode";
            this.cbShowItemCode.Size = new System.Drawing.Size(328, 20);
            this.cbShowItemCode.TabIndex = 34;
            this.cbShowItemCode.Text = "SHOW_ITEM_CODE";
            this.cbShowItemCode.UseVisualStyleBackColor = true;
            this.cbShowItemCode.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // spacer20
            // 
            this.spacer20.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer20.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer20.Location = new System.Drawing.Point(7, 397);
            this.spacer20.Margin = new System.Windows.Forms.Padding(0);
            this.spacer20.Name = "spacer20";
            this.spacer20.Size = new System.Drawing.Size(328, 6);
            this.spacer20.TabIndex = 46;
            this.spacer20.TabStop = false;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 3;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new System.Drawing.Point(7, 394);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator1.Size = new System.Drawing.Size(328, 3);
            this.separator1.TabIndex = 45;
            this.separator1.TabStop = false;
            // 
            // cbShowCustomerMobile
            // 
            this.cbShowCustomerMobile.AutoSize = true;
            this.cbShowCustomerMobile.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowCustomerMobile.Location = new System.Drawing.Point(7, 374);
            this.cbShowCustomerMobile.Margin = new System.Windows.Forms.Padding(0);
            this.cbShowCustomerMobile.Name = "cbShowCustomerMobile";
            this.cbShowCustomerMobile.Size = new System.Drawing.Size(328, 20);
            this.cbShowCustomerMobile.TabIndex = 32;
            this.cbShowCustomerMobile.Text = "SHOW_CUSTOMER_MOBILE";
            this.cbShowCustomerMobile.UseVisualStyleBackColor = true;
            this.cbShowCustomerMobile.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // spacer6
            // 
            this.spacer6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer6.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer6.Location = new System.Drawing.Point(7, 368);
            this.spacer6.Margin = new System.Windows.Forms.Padding(0);
            this.spacer6.Name = "spacer6";
            this.spacer6.Size = new System.Drawing.Size(328, 6);
            this.spacer6.TabIndex = 29;
            this.spacer6.TabStop = false;
            // 
            // cbShowCustomerAddress
            // 
            this.cbShowCustomerAddress.AutoSize = true;
            this.cbShowCustomerAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowCustomerAddress.Location = new System.Drawing.Point(7, 348);
            this.cbShowCustomerAddress.Margin = new System.Windows.Forms.Padding(0);
            this.cbShowCustomerAddress.Name = "cbShowCustomerAddress";
            this.cbShowCustomerAddress.Size = new System.Drawing.Size(328, 20);
            this.cbShowCustomerAddress.TabIndex = 30;
            this.cbShowCustomerAddress.Text = "SHOW_CUSTOMER_ADDRESS";
            this.cbShowCustomerAddress.UseVisualStyleBackColor = true;
            this.cbShowCustomerAddress.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // spacer5
            // 
            this.spacer5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer5.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer5.Location = new System.Drawing.Point(7, 342);
            this.spacer5.Margin = new System.Windows.Forms.Padding(0);
            this.spacer5.Name = "spacer5";
            this.spacer5.Size = new System.Drawing.Size(328, 6);
            this.spacer5.TabIndex = 27;
            this.spacer5.TabStop = false;
            // 
            // cbShowCustomerAccount
            // 
            this.cbShowCustomerAccount.AutoSize = true;
            this.cbShowCustomerAccount.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowCustomerAccount.Location = new System.Drawing.Point(7, 322);
            this.cbShowCustomerAccount.Margin = new System.Windows.Forms.Padding(0);
            this.cbShowCustomerAccount.Name = "cbShowCustomerAccount";
            this.cbShowCustomerAccount.Size = new System.Drawing.Size(328, 20);
            this.cbShowCustomerAccount.TabIndex = 28;
            this.cbShowCustomerAccount.Text = "SHOW_CUSTOMER_ACCOUNT";
            this.cbShowCustomerAccount.UseVisualStyleBackColor = true;
            this.cbShowCustomerAccount.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // spacer18
            // 
            this.spacer18.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer18.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer18.Location = new System.Drawing.Point(7, 316);
            this.spacer18.Margin = new System.Windows.Forms.Padding(0);
            this.spacer18.Name = "spacer18";
            this.spacer18.Size = new System.Drawing.Size(328, 6);
            this.spacer18.TabIndex = 43;
            this.spacer18.TabStop = false;
            // 
            // cbShowInvoiceNumberOnTop
            // 
            this.cbShowInvoiceNumberOnTop.AutoSize = true;
            this.cbShowInvoiceNumberOnTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowInvoiceNumberOnTop.Location = new System.Drawing.Point(7, 296);
            this.cbShowInvoiceNumberOnTop.Margin = new System.Windows.Forms.Padding(0);
            this.cbShowInvoiceNumberOnTop.Name = "cbShowInvoiceNumberOnTop";
            this.cbShowInvoiceNumberOnTop.Size = new System.Drawing.Size(328, 20);
            this.cbShowInvoiceNumberOnTop.TabIndex = 44;
            this.cbShowInvoiceNumberOnTop.Text = "SHOW_INVOICE_NUMBER";
            this.cbShowInvoiceNumberOnTop.UseVisualStyleBackColor = true;
            this.cbShowInvoiceNumberOnTop.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // spacer12
            // 
            this.spacer12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer12.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer12.Location = new System.Drawing.Point(7, 290);
            this.spacer12.Margin = new System.Windows.Forms.Padding(0);
            this.spacer12.Name = "spacer12";
            this.spacer12.Size = new System.Drawing.Size(328, 6);
            this.spacer12.TabIndex = 37;
            this.spacer12.TabStop = false;
            // 
            // pnlShowAdditionalInfo
            // 
            this.pnlShowAdditionalInfo.Controls.Add(this.cbShowAdditionalInformation);
            this.pnlShowAdditionalInfo.Controls.Add(this.gbAdditionalInfoOnInvoices);
            this.pnlShowAdditionalInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlShowAdditionalInfo.Location = new System.Drawing.Point(7, 215);
            this.pnlShowAdditionalInfo.Name = "pnlShowAdditionalInfo";
            this.pnlShowAdditionalInfo.Padding = new System.Windows.Forms.Padding(5);
            this.pnlShowAdditionalInfo.Size = new System.Drawing.Size(328, 75);
            this.pnlShowAdditionalInfo.TabIndex = 42;
            // 
            // cbShowAdditionalInformation
            // 
            this.cbShowAdditionalInformation.AutoSize = true;
            this.cbShowAdditionalInformation.Location = new System.Drawing.Point(8, 3);
            this.cbShowAdditionalInformation.Name = "cbShowAdditionalInformation";
            this.cbShowAdditionalInformation.Size = new System.Drawing.Size(150, 20);
            this.cbShowAdditionalInformation.TabIndex = 0;
            this.cbShowAdditionalInformation.Text = "SHOW_ADDL_INFO";
            this.cbShowAdditionalInformation.UseVisualStyleBackColor = true;
            this.cbShowAdditionalInformation.CheckedChanged += new System.EventHandler(this.cbShowAdditionalInformationOnInvoices_CheckedChanged);
            // 
            // gbAdditionalInfoOnInvoices
            // 
            this.gbAdditionalInfoOnInvoices.Controls.Add(this.fldAdditionalInformation);
            this.gbAdditionalInfoOnInvoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAdditionalInfoOnInvoices.Location = new System.Drawing.Point(5, 5);
            this.gbAdditionalInfoOnInvoices.Name = "gbAdditionalInfoOnInvoices";
            this.gbAdditionalInfoOnInvoices.Size = new System.Drawing.Size(318, 65);
            this.gbAdditionalInfoOnInvoices.TabIndex = 1;
            this.gbAdditionalInfoOnInvoices.TabStop = false;
            // 
            // fldAdditionalInformation
            // 
            this.fldAdditionalInformation._AllowedCahracters = "";
            this.fldAdditionalInformation._BorderBottom = false;
            this.fldAdditionalInformation._LabelText = "ADDITIONAL_INFO";
            this.fldAdditionalInformation._Mandatory = false;
            this.fldAdditionalInformation._NotAllowedCahracters = "";
            this.fldAdditionalInformation._ReadOnly = false;
            this.fldAdditionalInformation._Value = "";
            this.fldAdditionalInformation._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAdditionalInformation._ValueMaxLength = 100;
            this.fldAdditionalInformation._ValueMinLength = 0;
            this.fldAdditionalInformation._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldAdditionalInformation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAdditionalInformation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fldAdditionalInformation.IsInputTranslateable = true;
            this.fldAdditionalInformation.Location = new System.Drawing.Point(3, 22);
            this.fldAdditionalInformation.Margin = new System.Windows.Forms.Padding(0);
            this.fldAdditionalInformation.Name = "fldAdditionalInformation";
            this.fldAdditionalInformation.Size = new System.Drawing.Size(312, 40);
            this.fldAdditionalInformation.TabIndex = 0;
            this.fldAdditionalInformation._OnValueChanged += new ElteRio.Windows.ValueChanged(this.TextField__OnValueChanged);
            // 
            // spacer10
            // 
            this.spacer10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer10.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer10.Location = new System.Drawing.Point(7, 209);
            this.spacer10.Margin = new System.Windows.Forms.Padding(0);
            this.spacer10.Name = "spacer10";
            this.spacer10.Size = new System.Drawing.Size(328, 6);
            this.spacer10.TabIndex = 37;
            this.spacer10.TabStop = false;
            // 
            // pnlShowTaxInfo
            // 
            this.pnlShowTaxInfo.Controls.Add(this.cbShowTaxInformation);
            this.pnlShowTaxInfo.Controls.Add(this.gbShowTaxNumberOnInvoices);
            this.pnlShowTaxInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlShowTaxInfo.Location = new System.Drawing.Point(7, 133);
            this.pnlShowTaxInfo.Name = "pnlShowTaxInfo";
            this.pnlShowTaxInfo.Padding = new System.Windows.Forms.Padding(5);
            this.pnlShowTaxInfo.Size = new System.Drawing.Size(328, 76);
            this.pnlShowTaxInfo.TabIndex = 41;
            // 
            // cbShowTaxInformation
            // 
            this.cbShowTaxInformation.AutoSize = true;
            this.cbShowTaxInformation.Location = new System.Drawing.Point(8, 3);
            this.cbShowTaxInformation.Name = "cbShowTaxInformation";
            this.cbShowTaxInformation.Size = new System.Drawing.Size(140, 20);
            this.cbShowTaxInformation.TabIndex = 0;
            this.cbShowTaxInformation.Text = "SHOW_TAX_INFO";
            this.cbShowTaxInformation.UseVisualStyleBackColor = true;
            this.cbShowTaxInformation.CheckedChanged += new System.EventHandler(this.cbShowTaxInformationOnInvoices_CheckedChanged);
            // 
            // gbShowTaxNumberOnInvoices
            // 
            this.gbShowTaxNumberOnInvoices.Controls.Add(this.fldDisplayTaxInformation);
            this.gbShowTaxNumberOnInvoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbShowTaxNumberOnInvoices.Location = new System.Drawing.Point(5, 5);
            this.gbShowTaxNumberOnInvoices.Name = "gbShowTaxNumberOnInvoices";
            this.gbShowTaxNumberOnInvoices.Size = new System.Drawing.Size(318, 66);
            this.gbShowTaxNumberOnInvoices.TabIndex = 1;
            this.gbShowTaxNumberOnInvoices.TabStop = false;
            // 
            // fldDisplayTaxInformation
            // 
            this.fldDisplayTaxInformation._AllowedCahracters = "";
            this.fldDisplayTaxInformation._BorderBottom = false;
            this.fldDisplayTaxInformation._LabelText = "DISPLAY_TAX_INFO";
            this.fldDisplayTaxInformation._Mandatory = false;
            this.fldDisplayTaxInformation._NotAllowedCahracters = "";
            this.fldDisplayTaxInformation._ReadOnly = false;
            this.fldDisplayTaxInformation._Value = "VAT/GST ID: 0000000000000000";
            this.fldDisplayTaxInformation._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDisplayTaxInformation._ValueMaxLength = 100;
            this.fldDisplayTaxInformation._ValueMinLength = 0;
            this.fldDisplayTaxInformation._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldDisplayTaxInformation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDisplayTaxInformation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fldDisplayTaxInformation.IsInputTranslateable = true;
            this.fldDisplayTaxInformation.Location = new System.Drawing.Point(3, 23);
            this.fldDisplayTaxInformation.Margin = new System.Windows.Forms.Padding(0);
            this.fldDisplayTaxInformation.Name = "fldDisplayTaxInformation";
            this.fldDisplayTaxInformation.Size = new System.Drawing.Size(312, 40);
            this.fldDisplayTaxInformation.TabIndex = 0;
            this.fldDisplayTaxInformation._OnValueChanged += new ElteRio.Windows.ValueChanged(this.TextField__OnValueChanged);
            // 
            // spacer7
            // 
            this.spacer7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer7.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer7.Location = new System.Drawing.Point(7, 127);
            this.spacer7.Margin = new System.Windows.Forms.Padding(0);
            this.spacer7.Name = "spacer7";
            this.spacer7.Size = new System.Drawing.Size(328, 6);
            this.spacer7.TabIndex = 39;
            this.spacer7.TabStop = false;
            // 
            // cbShowBusinessMobile
            // 
            this.cbShowBusinessMobile.AutoSize = true;
            this.cbShowBusinessMobile.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowBusinessMobile.Location = new System.Drawing.Point(7, 107);
            this.cbShowBusinessMobile.Margin = new System.Windows.Forms.Padding(4);
            this.cbShowBusinessMobile.Name = "cbShowBusinessMobile";
            this.cbShowBusinessMobile.Size = new System.Drawing.Size(328, 20);
            this.cbShowBusinessMobile.TabIndex = 26;
            this.cbShowBusinessMobile.Text = "SHOW_BUSINESS_MOBILE";
            this.cbShowBusinessMobile.UseVisualStyleBackColor = true;
            this.cbShowBusinessMobile.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // spacer4
            // 
            this.spacer4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer4.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer4.Location = new System.Drawing.Point(7, 101);
            this.spacer4.Margin = new System.Windows.Forms.Padding(0);
            this.spacer4.Name = "spacer4";
            this.spacer4.Size = new System.Drawing.Size(328, 6);
            this.spacer4.TabIndex = 25;
            this.spacer4.TabStop = false;
            // 
            // cbShowBusinessPhone
            // 
            this.cbShowBusinessPhone.AutoSize = true;
            this.cbShowBusinessPhone.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowBusinessPhone.Location = new System.Drawing.Point(7, 81);
            this.cbShowBusinessPhone.Margin = new System.Windows.Forms.Padding(4);
            this.cbShowBusinessPhone.Name = "cbShowBusinessPhone";
            this.cbShowBusinessPhone.Size = new System.Drawing.Size(328, 20);
            this.cbShowBusinessPhone.TabIndex = 24;
            this.cbShowBusinessPhone.Text = "SHOW_BUSINESS_PHONE";
            this.cbShowBusinessPhone.UseVisualStyleBackColor = true;
            this.cbShowBusinessPhone.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // spacer3
            // 
            this.spacer3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer3.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer3.Location = new System.Drawing.Point(7, 75);
            this.spacer3.Margin = new System.Windows.Forms.Padding(0);
            this.spacer3.Name = "spacer3";
            this.spacer3.Size = new System.Drawing.Size(328, 6);
            this.spacer3.TabIndex = 23;
            this.spacer3.TabStop = false;
            // 
            // cbShowBusinessAddress
            // 
            this.cbShowBusinessAddress.AutoSize = true;
            this.cbShowBusinessAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowBusinessAddress.Location = new System.Drawing.Point(7, 55);
            this.cbShowBusinessAddress.Margin = new System.Windows.Forms.Padding(4);
            this.cbShowBusinessAddress.Name = "cbShowBusinessAddress";
            this.cbShowBusinessAddress.Size = new System.Drawing.Size(328, 20);
            this.cbShowBusinessAddress.TabIndex = 22;
            this.cbShowBusinessAddress.Text = "SHOW_BUSINESS_ADDRESS";
            this.cbShowBusinessAddress.UseVisualStyleBackColor = true;
            this.cbShowBusinessAddress.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // spacer2
            // 
            this.spacer2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer2.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer2.Location = new System.Drawing.Point(7, 49);
            this.spacer2.Margin = new System.Windows.Forms.Padding(0);
            this.spacer2.Name = "spacer2";
            this.spacer2.Size = new System.Drawing.Size(328, 6);
            this.spacer2.TabIndex = 20;
            this.spacer2.TabStop = false;
            // 
            // cbShowBusinessName
            // 
            this.cbShowBusinessName.AutoSize = true;
            this.cbShowBusinessName.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowBusinessName.Location = new System.Drawing.Point(7, 29);
            this.cbShowBusinessName.Margin = new System.Windows.Forms.Padding(4);
            this.cbShowBusinessName.Name = "cbShowBusinessName";
            this.cbShowBusinessName.Size = new System.Drawing.Size(328, 20);
            this.cbShowBusinessName.TabIndex = 19;
            this.cbShowBusinessName.Text = "SHOW_BUSINESS_NAME";
            this.cbShowBusinessName.UseVisualStyleBackColor = true;
            this.cbShowBusinessName.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // spacer1
            // 
            this.spacer1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer1.Location = new System.Drawing.Point(7, 23);
            this.spacer1.Margin = new System.Windows.Forms.Padding(0);
            this.spacer1.Name = "spacer1";
            this.spacer1.Size = new System.Drawing.Size(328, 6);
            this.spacer1.TabIndex = 18;
            this.spacer1.TabStop = false;
            // 
            // cbShowLogo
            // 
            this.cbShowLogo.AutoSize = true;
            this.cbShowLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowLogo.Location = new System.Drawing.Point(7, 3);
            this.cbShowLogo.Margin = new System.Windows.Forms.Padding(4);
            this.cbShowLogo.Name = "cbShowLogo";
            this.cbShowLogo.Size = new System.Drawing.Size(328, 20);
            this.cbShowLogo.TabIndex = 17;
            this.cbShowLogo.Text = "SHOW_LOGO";
            this.cbShowLogo.UseVisualStyleBackColor = true;
            this.cbShowLogo.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 3;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnClose, 1, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 495);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(698, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnClose.Location = new System.Drawing.Point(289, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(119, 34);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // spacer8
            // 
            this.spacer8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer8.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer8.Location = new System.Drawing.Point(7, 23);
            this.spacer8.Margin = new System.Windows.Forms.Padding(0);
            this.spacer8.Name = "spacer8";
            this.spacer8.Size = new System.Drawing.Size(330, 10);
            this.spacer8.TabIndex = 33;
            this.spacer8.TabStop = false;
            // 
            // ReportOptionsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(700, 560);
            this.ControlBox = false;
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 32);
            this.Name = "ReportOptionsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "REPORTS_SETTINGS";
            this.Load += new System.EventHandler(this.ReportOptionsDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlWrapper.ResumeLayout(false);
            this.tblSplitter.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.pnlRight.PerformLayout();
            this.pnlShowQRCode.ResumeLayout(false);
            this.pnlShowQRCode.PerformLayout();
            this.gbShowQRCodeOnInvoiceWrapper.ResumeLayout(false);
            this.gbTermsAndConditions.ResumeLayout(false);
            this.gbTermsAndConditions.PerformLayout();
            this.gbGreetings.ResumeLayout(false);
            this.gbGreetings.PerformLayout();
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            this.pnlShowAdditionalInfo.ResumeLayout(false);
            this.pnlShowAdditionalInfo.PerformLayout();
            this.gbAdditionalInfoOnInvoices.ResumeLayout(false);
            this.pnlShowTaxInfo.ResumeLayout(false);
            this.pnlShowTaxInfo.PerformLayout();
            this.gbShowTaxNumberOnInvoices.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
