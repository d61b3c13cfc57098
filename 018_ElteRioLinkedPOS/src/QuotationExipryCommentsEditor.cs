/*
 * Dialog for setting a quotation's expiry date and terms-and-conditions text, and for choosing
 * whether the customer address is printed. Callers set ObjectMode, ExpiryDate and
 * TermsAndConditions before showing it. The Load handler fills the fields from those properties;
 * for new quotations the terms come from a stored setting or a built-in default instead. On OK the
 * edited values are written back to the same properties, for the caller to read once DialogResult
 * is OK. The print-address choice goes into CRuntimeSettings and is saved as a setting.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public class QuotationExipryCommentsEditor : ThemedForm
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        enObjectMode m_ObjectMode = enObjectMode.AddNew;
        /// <summary>
        /// Read only in the Load handler: AddNew seeds the terms from settings or defaults, any
        /// other mode uses TermsAndConditions, so it must be set before the form loads.
        /// </summary>
        public enObjectMode ObjectMode
        {
            get { return m_ObjectMode; }
            set { m_ObjectMode = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime m_ExpiryDate = DateTime.Today.AddDays(3);
        public DateTime ExpiryDate
        {
            get { return m_ExpiryDate; }
            set { m_ExpiryDate = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string m_TermsAndConditions = "";
        public string TermsAndConditions
        {
            get { return m_TermsAndConditions; }
            set { m_TermsAndConditions = value; }
        }

        public QuotationExipryCommentsEditor()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void QuotationExipryCommentsEditor_Load(object sender, EventArgs e)
        {
            // Skips localisation and settings access while the form is hosted in the designer.
            if (DesignMode)
            {
                return;
            }

            Text = CLocale.GetTextByName(Text);
            lblHeading.Text = CLocale.GetTextByName(lblHeading.Text);

            VMSettings objSetting = new VMSettings();

            // Fallback terms text, chosen between two languages by whether the current locale is
            // right-to-left.
            StringBuilder defaultText = new StringBuilder();
            if (!CLocale.RightToLeft)
            {
                defaultText.AppendLine("This quotation is valid for the time period mentioned on the quotation.");
                defaultText.Append("At the time of purchase the price may change.");
            }
            else
            {
                defaultText.AppendLine("یہ کوٹیشن اس کے اندر دی گئی مدت کے لئے درست ہے۔");
                defaultText.Append("خریداری کے وقت قیمت مختلف ہو سکتی ہے۔");
            }
            objSetting.GetSettingValue("QuotationsTermsAndConditionsText", defaultText.ToString());

            if (ObjectMode == enObjectMode.AddNew)
            {
                fldExpiryDate._Value = ExpiryDate;
                // A stored setting that is empty or only whitespace falls back to the built
                // default text.
                if (!string.IsNullOrWhiteSpace(objSetting.SettingValue))
                {
                    fldTermsAndConditions._Value = objSetting.SettingValue;
                }
                else
                {
                    fldTermsAndConditions._Value = defaultText.ToString();
                }
            }
            else
            {
                fldExpiryDate._Value = ExpiryDate;
                fldTermsAndConditions._Value = TermsAndConditions;
            }

            cbPrintCustomerAddress.Checked = CRuntimeSettings.PrintCustomerAddressOnQuotation;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Empty terms need an explicit Yes; any other answer returns without setting
            // DialogResult, so the dialog stays open for editing.
            if (string.IsNullOrWhiteSpace(fldTermsAndConditions._Value)
                && Msg.Question(CLocale.GetTextByName("WARN_QUOTATION_TERMS_EMPTY", "Terms and Conditions for quotation are empty. Do you want to save it?"), null, null) != DialogResult.Yes)
            {
                return;
            }

            ExpiryDate = fldExpiryDate._Value.Value;
            TermsAndConditions = fldTermsAndConditions._Value;

            // The runtime flag is set before saving, so this session keeps the new choice even if
            // the save below fails.
            CRuntimeSettings.PrintCustomerAddressOnQuotation = cbPrintCustomerAddress.Checked;
            try
            {
                var sett = new VMSettings();
                sett.SettingName = "PrintCustomerAddressOnQuotation";
                sett.SettingValue = CRuntimeSettings.PrintCustomerAddressOnQuotation.ToString();
                sett.SaveChanges();
            }
            catch (Exception ex)
            {
                // A failed save is only logged; the dialog still closes with OK.
                CLoggingHelper.INSTANCE.Write(ex);
            }

            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private System.ComponentModel.IContainer components;
        private DateTimeField fldExpiryDate;
        private PanelEx pnlControls;
        private MultilineField fldTermsAndConditions;
        private Separator separator1;
        private ButtonEx btnOK;
        private ButtonEx btnCancel;
        private Heading1 lblHeading;
        private TableLayoutPanelEx tblMain;
        private TableLayoutPanelEx tblButtons;
        private TableLayoutPanel tblAdditionalOptions;
        private Panel pnlPrintCustomerName;
        private Panel pnlPrintCustomerAddress;
        private CheckBoxEx cbPrintCustomerAddress;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a four-row table: a 30-pixel heading, the expiry and terms fields filling the
        /// remaining height, a 30-pixel options row, and a 40-pixel button row whose two 50% outer
        /// columns centre the buttons. Terms input is capped at 2000 characters.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tblMain = new TableLayoutPanelEx(components);
            pnlControls = new PanelEx();
            fldTermsAndConditions = new MultilineField();
            separator1 = new Separator();
            fldExpiryDate = new DateTimeField();
            tblButtons = new TableLayoutPanelEx(components);
            btnOK = new ButtonEx();
            btnCancel = new ButtonEx();
            lblHeading = new Heading1();
            tblAdditionalOptions = new TableLayoutPanel();
            pnlPrintCustomerName = new Panel();
            cbPrintCustomerAddress = new CheckBoxEx();
            pnlPrintCustomerAddress = new Panel();
            tblMain.SuspendLayout();
            pnlControls.SuspendLayout();
            tblButtons.SuspendLayout();
            tblAdditionalOptions.SuspendLayout();
            pnlPrintCustomerName.SuspendLayout();
            SuspendLayout();
            // 
            // tblMain
            // 
            tblMain.BackColor = Color.White;
            tblMain.ColumnCount = 1;
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblMain.Controls.Add(pnlControls, 0, 1);
            tblMain.Controls.Add(tblButtons, 0, 3);
            tblMain.Controls.Add(lblHeading, 0, 0);
            tblMain.Controls.Add(tblAdditionalOptions, 0, 2);
            tblMain.Dock = DockStyle.Fill;
            tblMain.Location = new Point(1, 24);
            tblMain.Margin = new Padding(2);
            tblMain.Name = "tblMain";
            tblMain.RowCount = 4;
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tblMain.Size = new Size(598, 519);
            tblMain.TabIndex = 0;
            // 
            // pnlControls
            // 
            pnlControls.Controls.Add(fldTermsAndConditions);
            pnlControls.Controls.Add(separator1);
            pnlControls.Controls.Add(fldExpiryDate);
            pnlControls.Dock = DockStyle.Fill;
            pnlControls.Location = new Point(2, 32);
            pnlControls.Margin = new Padding(2);
            pnlControls.Name = "pnlControls";
            pnlControls.Size = new Size(594, 415);
            pnlControls.TabIndex = 0;
            // 
            // fldTermsAndConditions
            // 
            fldTermsAndConditions._AllowedCahracters = "";
            fldTermsAndConditions._LabelText = "TERMS_AND_CONDITIONS";
            fldTermsAndConditions._LineCount = 15;
            fldTermsAndConditions._Mandatory = false;
            fldTermsAndConditions._NotAllowedCahracters = "";
            fldTermsAndConditions._ReadOnly = false;
            fldTermsAndConditions._Value = "";
            fldTermsAndConditions._ValueForeColor = SystemColors.ControlText;
            fldTermsAndConditions._ValueMaxLength = 2000;
            fldTermsAndConditions._ValueMinLength = 0;
            fldTermsAndConditions._ValueType = enTextBoxContentType.Text;
            fldTermsAndConditions.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldTermsAndConditions.Dock = DockStyle.Top;
            fldTermsAndConditions.Location = new Point(6, 50);
            fldTermsAndConditions.Margin = new Padding(0);
            fldTermsAndConditions.Name = "fldTermsAndConditions";
            fldTermsAndConditions.Size = new Size(582, 346);
            fldTermsAndConditions.TabIndex = 1;
            fldTermsAndConditions.TextAfterChange = "";
            // 
            // separator1
            // 
            separator1._BorderStyle3D = true;
            separator1._LineColor = SystemColors.ControlDark;
            separator1._SeparatorHeight = 5;
            separator1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator1.Dock = DockStyle.Top;
            separator1.Enabled = false;
            separator1.Location = new Point(6, 46);
            separator1.Margin = new Padding(0);
            separator1.Name = "separator1";
            separator1.Padding = new Padding(0, 1, 0, 1);
            separator1.Size = new Size(582, 4);
            separator1.TabIndex = 9;
            separator1.TabStop = false;
            // 
            // fldExpiryDate
            // 
            fldExpiryDate._AutoSetToday = true;
            fldExpiryDate._CustomFormat = "dd/MM/yyyy";
            fldExpiryDate._LabelText = "EXPIRY_DATE";
            fldExpiryDate._ReadOnly = false;
            fldExpiryDate._Value = new DateTime(2024, 3, 1, 0, 0, 0, 0);
            fldExpiryDate.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldExpiryDate.Dock = DockStyle.Top;
            fldExpiryDate.Location = new Point(6, 6);
            fldExpiryDate.Margin = new Padding(0);
            fldExpiryDate.Name = "fldExpiryDate";
            fldExpiryDate.Size = new Size(582, 40);
            fldExpiryDate.TabIndex = 0;
            fldExpiryDate.TextAfterChange = "";
            // 
            // tblButtons
            // 
            tblButtons.ColumnCount = 4;
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblButtons.Controls.Add(btnOK, 1, 0);
            tblButtons.Controls.Add(btnCancel, 2, 0);
            tblButtons.Dock = DockStyle.Fill;
            tblButtons.Location = new Point(0, 479);
            tblButtons.Margin = new Padding(0);
            tblButtons.Name = "tblButtons";
            tblButtons.RowCount = 1;
            tblButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblButtons.Size = new Size(598, 40);
            tblButtons.TabIndex = 1;
            // 
            // btnOK
            // 
            btnOK.BackColor = Color.Transparent;
            btnOK.DisplayText = "";
            btnOK.Dock = DockStyle.Fill;
            btnOK.Font = new Font("Tahoma", 9.5F);
            btnOK.Location = new Point(177, 3);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(119, 34);
            btnOK.TabIndex = 0;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = false;
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // btnCancel
            // 
            btnCancel.BackColor = Color.Transparent;
            btnCancel.DisplayText = "";
            btnCancel.Dock = DockStyle.Fill;
            btnCancel.Font = new Font("Tahoma", 9.5F);
            btnCancel.Location = new Point(302, 3);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(119, 34);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "CANCEL";
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // lblHeading
            // 
            lblHeading._ThemeEnabled = true;
            lblHeading.AutoSize = true;
            lblHeading.BackColor = Color.FromArgb(113, 186, 240);
            lblHeading.Dock = DockStyle.Fill;
            lblHeading.Font = new Font("Microsoft Sans Serif", 15.6F);
            lblHeading.ForeColor = Color.FromArgb(247, 255, 255);
            lblHeading.Location = new Point(0, 0);
            lblHeading.Margin = new Padding(0);
            lblHeading.Name = "lblHeading";
            lblHeading.Size = new Size(598, 30);
            lblHeading.TabIndex = 4;
            lblHeading.Text = "EXPIRY_AND_NOTES";
            lblHeading.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tblAdditionalOptions
            // 
            tblAdditionalOptions.ColumnCount = 2;
            tblAdditionalOptions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblAdditionalOptions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblAdditionalOptions.Controls.Add(pnlPrintCustomerName, 0, 0);
            tblAdditionalOptions.Controls.Add(pnlPrintCustomerAddress, 1, 0);
            tblAdditionalOptions.Dock = DockStyle.Fill;
            tblAdditionalOptions.Location = new Point(0, 449);
            tblAdditionalOptions.Margin = new Padding(0);
            tblAdditionalOptions.Name = "tblAdditionalOptions";
            tblAdditionalOptions.RowCount = 1;
            tblAdditionalOptions.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tblAdditionalOptions.Size = new Size(598, 30);
            tblAdditionalOptions.TabIndex = 5;
            // 
            // pnlPrintCustomerName
            // 
            pnlPrintCustomerName.Controls.Add(cbPrintCustomerAddress);
            pnlPrintCustomerName.Dock = DockStyle.Fill;
            pnlPrintCustomerName.Location = new Point(0, 0);
            pnlPrintCustomerName.Margin = new Padding(0);
            pnlPrintCustomerName.Name = "pnlPrintCustomerName";
            pnlPrintCustomerName.Padding = new Padding(10, 3, 3, 3);
            pnlPrintCustomerName.Size = new Size(299, 30);
            pnlPrintCustomerName.TabIndex = 0;
            // 
            // cbPrintCustomerAddress
            // 
            cbPrintCustomerAddress.AutoSize = true;
            cbPrintCustomerAddress.Dock = DockStyle.Fill;
            cbPrintCustomerAddress.Location = new Point(10, 3);
            cbPrintCustomerAddress.Name = "cbPrintCustomerAddress";
            cbPrintCustomerAddress.Size = new Size(286, 24);
            cbPrintCustomerAddress.TabIndex = 1;
            cbPrintCustomerAddress.Text = "PRINT_CUSTOMER_ADDRESS";
            cbPrintCustomerAddress.UseVisualStyleBackColor = true;
            // 
            // pnlPrintCustomerAddress
            // 
            pnlPrintCustomerAddress.Dock = DockStyle.Fill;
            pnlPrintCustomerAddress.Location = new Point(299, 0);
            pnlPrintCustomerAddress.Margin = new Padding(0);
            pnlPrintCustomerAddress.Name = "pnlPrintCustomerAddress";
            pnlPrintCustomerAddress.Padding = new Padding(10, 3, 3, 3);
            pnlPrintCustomerAddress.Size = new Size(299, 30);
            pnlPrintCustomerAddress.TabIndex = 1;
            // 
            // QuotationExipryCommentsEditor
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = SystemColors.Highlight;
            ClientSize = new Size(600, 544);
            Controls.Add(tblMain);
            Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Icon = ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            Margin = new Padding(2);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "QuotationExipryCommentsEditor";
            Sizable = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "EXPIRY_AND_NOTES";
            Load += new EventHandler(QuotationExipryCommentsEditor_Load);
            tblMain.ResumeLayout(false);
            tblMain.PerformLayout();
            pnlControls.ResumeLayout(false);
            tblButtons.ResumeLayout(false);
            tblAdditionalOptions.ResumeLayout(false);
            pnlPrintCustomerName.ResumeLayout(false);
            pnlPrintCustomerName.PerformLayout();
            ResumeLayout(false);
        }
    }
}
