/*
 * Dialog for adding or editing one card account record held in a VMCardAccounts object. The caller
 * sets ObjectMode and, when editing, _CreditCardAccount before the form loads. On load, the status
 * combo is filled from the client cache. In add mode status 1 is preselected; in edit mode the
 * record's fields are copied into the inputs and card number and name are locked. Save checks
 * three required fields, writes every input back into the same object and passes it to
 * SaveUpdateCreditCardAccount. Only an OK return code closes the dialog with OK; other outcomes
 * leave it open.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Windows.Forms;
using System.Windows;
using System.ComponentModel;
using System.Drawing;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.Properties;
using FastReport;
using FastReport.Export.Pdf;
using FontStyle = System.Drawing.FontStyle;


namespace ElteRio.LinkedPOS
{
    public class CreditCardAccountEditor : ThemedForm
    {
        /// <summary>
        /// Defaults to Add. It is read in Load and in Save, so it must be set before the form is
        /// shown.
        /// </summary>
        private enObjectMode m_ObjectMode = enObjectMode.Add;
        public enObjectMode ObjectMode
        {
            set { m_ObjectMode = value; }
            get { return m_ObjectMode; }
        }

        private VMCardAccounts m_CreditCardAccount;
        /// <summary>
        /// The same instance is the editor's input in edit mode and its result after a successful
        /// save. The setter replaces the empty record created by the constructor.
        /// </summary>
        public VMCardAccounts _CreditCardAccount
        {
            set { m_CreditCardAccount = value; }
            get { return m_CreditCardAccount; }
        }

        public CreditCardAccountEditor()
        {
            // Gives add mode an empty record to fill, so Save never writes into a null object.
            m_CreditCardAccount = new VMCardAccounts();
            m_CreditCardAccount.Action = enAction.Add;

            CLocale.SetLayout(this);

            InitializeComponent();
        }

        private void CreditCardAccountEditor_Load(object sender, EventArgs e)
        {
            //------------------
            // Load cmbStatus
            //------------------
            foreach (var _Status in CClientContext.Current.LinkedPOS.Cache.Statuses)
            {
                // Each item's Value is the status Val. Save later stores the selected Value as
                // StatusIdFK.
                cboStatus.AddItem(new CListBoxInt32Item()
                {
                    Text = _Status.Txt,
                    Value = _Status.Val,
                    Tag = _Status
                });
            }

            //-----------------------
            // Select cboStatus.
            //-----------------------
            if (ObjectMode == enObjectMode.Add)
            {
                m_CreditCardAccount.Action = enAction.Add;
                // The literal is long because the combo holds Int64 values. The return skips the
                // edit branch.
                cboStatus._SelectedValue = 1L;
                return;
            }
            else // EditMode
            {
                m_CreditCardAccount.Action = enAction.Edit;

                fldCardNumber._Value = m_CreditCardAccount.CardNumber;
                fldCardName._Value = m_CreditCardAccount.CardName;
                fldProviderName._Value = m_CreditCardAccount.ProviderName;
                fldProviderEmail._Value = m_CreditCardAccount.ProviderBranchEmail;
                fldProviderPhone._Value = m_CreditCardAccount.ProviderBranchPhone;
                fldProviderFax._Value = m_CreditCardAccount.ProviderBranchFax;
                fldProviderAddress._Value = m_CreditCardAccount.ProviderBranchAddress;
                fldCity._Value = m_CreditCardAccount.City;
                fldStateOrProvince._Value = m_CreditCardAccount.StateOrProvince;
                // Widened to long to match the combo. Save narrows it back to int.
                cboStatus._SelectedValue = (long)m_CreditCardAccount.StatusIdFK;

                // Locked in edit mode, so Save writes back the loaded values unchanged.
                fldCardNumber._ReadOnly = true;
                fldCardName._ReadOnly = true;
            }
        }

        protected override void OnVisibleFirstTime(EventArgs e)
        {
            base.OnVisibleFirstTime(e);

            fldCardNumber.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            //----------------------------------
            // Validate Mandatory fields.
            //----------------------------------
            if (string.IsNullOrWhiteSpace(fldCardNumber._Value))
            {
                // The message comes from the locale key, with a fallback format where {0} is the
                // field label. For example, the label "Card Number" gives "Card Number is empty.
                // Please enter Card Number.". Focus then moves to the empty field.
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldCardNumber._LabelDisplayText), null);
                fldCardNumber.Focus();
                return;
            }

            // Checks run in order and stop at the first empty field. Only card number, card name
            // and provider name are checked here.
            if (string.IsNullOrWhiteSpace(fldCardName._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldCardName._LabelDisplayText), null);
                fldCardName.Focus();
                return;
            }

            if (string.IsNullOrWhiteSpace(fldProviderName._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldProviderName._LabelDisplayText), null);
                fldProviderName.Focus();
                return;
            }

            //------------------
            // Write to Object
            //------------------
            try
            {
                // Recomputed from ObjectMode rather than relying on the value set in Load.
                m_CreditCardAccount.Action = (ObjectMode == enObjectMode.Add) ? enAction.Add : enAction.Edit;
                // Only the card number is trimmed; "  1234 " becomes "1234". The other fields are
                // stored exactly as entered.
                m_CreditCardAccount.CardNumber = (fldCardNumber._Value ?? "").Trim();
                m_CreditCardAccount.CardName = fldCardName._Value;
                // The card type is always stored as 0 by this form.
                m_CreditCardAccount.CardTypeIdFK = 0;
                m_CreditCardAccount.ProviderName = fldProviderName._Value;
                m_CreditCardAccount.ProviderBranchEmail = fldProviderEmail._Value;
                m_CreditCardAccount.ProviderBranchPhone = fldProviderPhone._Value;
                m_CreditCardAccount.ProviderBranchFax = fldProviderFax._Value;
                m_CreditCardAccount.ProviderBranchAddress = fldProviderAddress._Value;
                m_CreditCardAccount.City = fldCity._Value;
                m_CreditCardAccount.StateOrProvince = fldStateOrProvince._Value;

                // The stored value is the cached status Val chosen in Load, narrowed from long to
                // int.
                m_CreditCardAccount.StatusIdFK = (int)cboStatus._SelectedValue;

                //------------------------------
                // Save In Linked POS
                //------------------------------
                enReturnCode _ReturnCode = CClientContext.Current.LinkedPOS.SaveUpdateCreditCardAccount(m_CreditCardAccount);

                if (_ReturnCode == enReturnCode.OK)
                {
                    // Setting DialogResult closes the modal form. The caller can then read the
                    // saved record from _CreditCardAccount.
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    // For a non-OK code the form stays open, and the record keeps the values just
                    // written to it.
                    ReturnCodeHandler.Handle(_ReturnCode);
                }
            }
            catch (Exception exp)
            {
                // The exception is only logged; no DialogResult is set, so the dialog remains
                // open.
                CLoggingHelper.INSTANCE.Write(exp);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The record may already hold input from an earlier failed save, because fields are
            // written before the save call.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        #region Designer Code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private TableLayoutPanelEx tblMain;
        private Heading3 lblHeading;
        private TableLayoutPanelEx tblItemDetails;
        private PanelEx pnlLeft;
        private TextBoxField fldProviderFax;
        private Separator separator4;
        private TextBoxField fldProviderPhone;
        private Separator separator2;
        private TextBoxField fldProviderEmail;
        private TableLayoutPanelEx tblButtons;
        private ButtonEx btnSave;
        private ButtonEx btnClose;
        private Separator separator11;
        private TextBoxField fldProviderName;
        private Separator separator3;
        private TextBoxField fldCardName;
        private ComboBoxInt64ValueField cboStatus;
        private Separator separator8;
        private Separator separator7;
        private Separator separator1;
        private TextBoxField fldCardNumber;
        private PanelEx pnlRight;
        private TextBoxField fldStateOrProvince;
        private Separator separator15;
        private TextBoxField fldCity;
        private Separator separator14;
        private MultilineField fldProviderAddress;
        private Separator separator13;

        /// <summary>
        /// Fields are docked Top, and the last control added to a panel ends up uppermost. That is
        /// why card number is added last to pnlLeft yet sits at the top (y=6), with fax at the
        /// bottom (y=222).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tblMain = new TableLayoutPanelEx(this.components);
            this.lblHeading = new Heading3();
            this.tblItemDetails = new TableLayoutPanelEx(this.components);
            this.pnlLeft = new PanelEx();
            this.fldProviderFax = new TextBoxField();
            this.separator4 = new Separator();
            this.fldProviderPhone = new TextBoxField();
            this.separator2 = new Separator();
            this.fldProviderEmail = new TextBoxField();
            this.separator11 = new Separator();
            this.fldProviderName = new TextBoxField();
            this.separator3 = new Separator();
            this.fldCardName = new TextBoxField();
            this.separator1 = new Separator();
            this.fldCardNumber = new TextBoxField();
            this.pnlRight = new PanelEx();
            this.cboStatus = new ComboBoxInt64ValueField();
            this.separator7 = new Separator();
            this.fldStateOrProvince = new TextBoxField();
            this.separator15 = new Separator();
            this.fldCity = new TextBoxField();
            this.separator14 = new Separator();
            this.fldProviderAddress = new MultilineField();
            this.separator13 = new Separator();
            this.tblButtons = new TableLayoutPanelEx(this.components);
            this.btnSave = new ButtonEx();
            this.btnClose = new ButtonEx();
            this.separator8 = new Separator();
            this.tblMain.SuspendLayout();
            this.tblItemDetails.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblItemDetails, 0, 1);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.Size = new System.Drawing.Size(528, 362);
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.AutoSize = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.375F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(528, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "CREDIT_CARD_ACCOUNT";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblItemDetails
            // 
            this.tblItemDetails.ColumnCount = 2;
            this.tblItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblItemDetails.Controls.Add(this.pnlLeft, 0, 0);
            this.tblItemDetails.Controls.Add(this.pnlRight, 1, 0);
            this.tblItemDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblItemDetails.Location = new System.Drawing.Point(3, 33);
            this.tblItemDetails.Name = "tblItemDetails";
            this.tblItemDetails.RowCount = 1;
            this.tblItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblItemDetails.Size = new System.Drawing.Size(522, 286);
            this.tblItemDetails.TabIndex = 0;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.fldProviderFax);
            this.pnlLeft.Controls.Add(this.separator4);
            this.pnlLeft.Controls.Add(this.fldProviderPhone);
            this.pnlLeft.Controls.Add(this.separator2);
            this.pnlLeft.Controls.Add(this.fldProviderEmail);
            this.pnlLeft.Controls.Add(this.separator11);
            this.pnlLeft.Controls.Add(this.fldProviderName);
            this.pnlLeft.Controls.Add(this.separator3);
            this.pnlLeft.Controls.Add(this.fldCardName);
            this.pnlLeft.Controls.Add(this.separator1);
            this.pnlLeft.Controls.Add(this.fldCardNumber);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(3, 3);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(255, 280);
            this.pnlLeft.TabIndex = 0;
            // 
            // fldProviderFax
            // 
            this.fldProviderFax._AllowedCahracters = "";
            this.fldProviderFax._BorderBottom = false;
            this.fldProviderFax._LabelText = "PROVIDER_FAX";
            this.fldProviderFax._Mandatory = false;
            this.fldProviderFax._NotAllowedCahracters = "";
            this.fldProviderFax._ReadOnly = false;
            this.fldProviderFax._Value = "";
            this.fldProviderFax._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldProviderFax._ValueMaxLength = 100;
            this.fldProviderFax._ValueMinLength = 0;
            this.fldProviderFax._ValueType = enTextBoxContentType.AlphaNumeric;
            this.fldProviderFax.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldProviderFax.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldProviderFax.IsInputTranslateable = true;
            this.fldProviderFax.Location = new System.Drawing.Point(6, 222);
            this.fldProviderFax.Margin = new System.Windows.Forms.Padding(0);
            this.fldProviderFax.Name = "fldProviderFax";
            this.fldProviderFax.Size = new System.Drawing.Size(243, 40);
            this.fldProviderFax.TabIndex = 5;
            // 
            // separator4
            // 
            this.separator4._BorderStyle3D = true;
            this.separator4._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator4._SeparatorHeight = 3;
            this.separator4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator4.Enabled = false;
            this.separator4.Location = new System.Drawing.Point(6, 219);
            this.separator4.Margin = new System.Windows.Forms.Padding(0);
            this.separator4.Name = "separator4";
            this.separator4.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator4.Size = new System.Drawing.Size(243, 3);
            this.separator4.TabIndex = 17;
            this.separator4.TabStop = false;
            // 
            // fldProviderPhone
            // 
            this.fldProviderPhone._AllowedCahracters = "";
            this.fldProviderPhone._BorderBottom = false;
            this.fldProviderPhone._LabelText = "PROVIDER_PHONE";
            this.fldProviderPhone._Mandatory = true;
            this.fldProviderPhone._NotAllowedCahracters = "";
            this.fldProviderPhone._ReadOnly = false;
            this.fldProviderPhone._Value = "";
            this.fldProviderPhone._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldProviderPhone._ValueMaxLength = 100;
            this.fldProviderPhone._ValueMinLength = 1;
            this.fldProviderPhone._ValueType = enTextBoxContentType.AlphaNumeric;
            this.fldProviderPhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldProviderPhone.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldProviderPhone.IsInputTranslateable = true;
            this.fldProviderPhone.Location = new System.Drawing.Point(6, 179);
            this.fldProviderPhone.Margin = new System.Windows.Forms.Padding(0);
            this.fldProviderPhone.Name = "fldProviderPhone";
            this.fldProviderPhone.Size = new System.Drawing.Size(243, 40);
            this.fldProviderPhone.TabIndex = 4;
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 3;
            this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new System.Drawing.Point(6, 176);
            this.separator2.Margin = new System.Windows.Forms.Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator2.Size = new System.Drawing.Size(243, 3);
            this.separator2.TabIndex = 16;
            this.separator2.TabStop = false;
            // 
            // fldProviderEmail
            // 
            this.fldProviderEmail._AllowedCahracters = "";
            this.fldProviderEmail._BorderBottom = false;
            this.fldProviderEmail._LabelText = "PROVIDER_EMAIL";
            this.fldProviderEmail._Mandatory = false;
            this.fldProviderEmail._NotAllowedCahracters = "";
            this.fldProviderEmail._ReadOnly = false;
            this.fldProviderEmail._Value = "";
            this.fldProviderEmail._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldProviderEmail._ValueMaxLength = 100;
            this.fldProviderEmail._ValueMinLength = 0;
            this.fldProviderEmail._ValueType = enTextBoxContentType.AlphaNumeric;
            this.fldProviderEmail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldProviderEmail.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldProviderEmail.IsInputTranslateable = true;
            this.fldProviderEmail.Location = new System.Drawing.Point(6, 136);
            this.fldProviderEmail.Margin = new System.Windows.Forms.Padding(0);
            this.fldProviderEmail.Name = "fldProviderEmail";
            this.fldProviderEmail.Size = new System.Drawing.Size(243, 40);
            this.fldProviderEmail.TabIndex = 3;
            // 
            // separator11
            // 
            this.separator11._BorderStyle3D = true;
            this.separator11._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator11._SeparatorHeight = 3;
            this.separator11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator11.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator11.Enabled = false;
            this.separator11.Location = new System.Drawing.Point(6, 133);
            this.separator11.Margin = new System.Windows.Forms.Padding(0);
            this.separator11.Name = "separator11";
            this.separator11.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator11.Size = new System.Drawing.Size(243, 3);
            this.separator11.TabIndex = 15;
            this.separator11.TabStop = false;
            // 
            // fldProviderName
            // 
            this.fldProviderName._AllowedCahracters = "";
            this.fldProviderName._BorderBottom = false;
            this.fldProviderName._LabelText = "PROVIDER_NAME";
            this.fldProviderName._Mandatory = false;
            this.fldProviderName._NotAllowedCahracters = "";
            this.fldProviderName._ReadOnly = false;
            this.fldProviderName._Value = "";
            this.fldProviderName._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldProviderName._ValueMaxLength = 100;
            this.fldProviderName._ValueMinLength = 1;
            this.fldProviderName._ValueType = enTextBoxContentType.AlphaNumeric;
            this.fldProviderName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldProviderName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldProviderName.IsInputTranslateable = true;
            this.fldProviderName.Location = new System.Drawing.Point(6, 93);
            this.fldProviderName.Margin = new System.Windows.Forms.Padding(0);
            this.fldProviderName.Name = "fldProviderName";
            this.fldProviderName.Size = new System.Drawing.Size(243, 40);
            this.fldProviderName.TabIndex = 2;
            // 
            // separator3
            // 
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 3;
            this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Location = new System.Drawing.Point(6, 90);
            this.separator3.Margin = new System.Windows.Forms.Padding(0);
            this.separator3.Name = "separator3";
            this.separator3.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator3.Size = new System.Drawing.Size(243, 3);
            this.separator3.TabIndex = 6;
            this.separator3.TabStop = false;
            // 
            // fldCardName
            // 
            this.fldCardName._AllowedCahracters = "";
            this.fldCardName._BorderBottom = false;
            this.fldCardName._LabelText = "CARD_NAME";
            this.fldCardName._Mandatory = false;
            this.fldCardName._NotAllowedCahracters = "";
            this.fldCardName._ReadOnly = false;
            this.fldCardName._Value = "";
            this.fldCardName._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCardName._ValueMaxLength = 100;
            this.fldCardName._ValueMinLength = 1;
            this.fldCardName._ValueType = enTextBoxContentType.AlphaNumeric;
            this.fldCardName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCardName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCardName.IsInputTranslateable = true;
            this.fldCardName.Location = new System.Drawing.Point(6, 50);
            this.fldCardName.Margin = new System.Windows.Forms.Padding(0);
            this.fldCardName.Name = "fldCardName";
            this.fldCardName.Size = new System.Drawing.Size(243, 40);
            this.fldCardName.TabIndex = 1;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 5;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new System.Drawing.Point(6, 46);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator1.Size = new System.Drawing.Size(243, 4);
            this.separator1.TabIndex = 2;
            this.separator1.TabStop = false;
            // 
            // fldCardNumber
            // 
            this.fldCardNumber._AllowedCahracters = "";
            this.fldCardNumber._BorderBottom = false;
            this.fldCardNumber._LabelText = "CARD_NUMBER";
            this.fldCardNumber._Mandatory = true;
            this.fldCardNumber._NotAllowedCahracters = "";
            this.fldCardNumber._ReadOnly = false;
            this.fldCardNumber._Value = "";
            this.fldCardNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCardNumber._ValueMaxLength = 100;
            this.fldCardNumber._ValueMinLength = 1;
            this.fldCardNumber._ValueType = enTextBoxContentType.AlphaNumeric;
            this.fldCardNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCardNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCardNumber.IsInputTranslateable = true;
            this.fldCardNumber.Location = new System.Drawing.Point(6, 6);
            this.fldCardNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldCardNumber.Name = "fldCardNumber";
            this.fldCardNumber.Size = new System.Drawing.Size(243, 40);
            this.fldCardNumber.TabIndex = 0;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.cboStatus);
            this.pnlRight.Controls.Add(this.separator7);
            this.pnlRight.Controls.Add(this.fldStateOrProvince);
            this.pnlRight.Controls.Add(this.separator15);
            this.pnlRight.Controls.Add(this.fldCity);
            this.pnlRight.Controls.Add(this.separator14);
            this.pnlRight.Controls.Add(this.fldProviderAddress);
            this.pnlRight.Controls.Add(this.separator13);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(264, 3);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(255, 280);
            this.pnlRight.TabIndex = 3;
            // 
            // cboStatus
            // 
            this.cboStatus._AllowNewValues = false;
            this.cboStatus._LabelText = "STATUS";
            this.cboStatus._Mandatory = true;
            this.cboStatus._ReadOnly = false;
            this.cboStatus._SelectedIndex = -1;
            this.cboStatus._SelectedText = "";
            this.cboStatus._SelectedValue = -9223372036854775808L;
            this.cboStatus._Sorted = true;
            this.cboStatus._ValueMaxLength = 100;
            this.cboStatus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboStatus.Location = new System.Drawing.Point(6, 226);
            this.cboStatus.Margin = new System.Windows.Forms.Padding(0);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(243, 41);
            this.cboStatus.TabIndex = 3;
            // 
            // separator7
            // 
            this.separator7._BorderStyle3D = true;
            this.separator7._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator7._SeparatorHeight = 5;
            this.separator7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator7.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator7.Enabled = false;
            this.separator7.Location = new System.Drawing.Point(6, 222);
            this.separator7.Margin = new System.Windows.Forms.Padding(0);
            this.separator7.Name = "separator7";
            this.separator7.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator7.Size = new System.Drawing.Size(243, 4);
            this.separator7.TabIndex = 14;
            this.separator7.TabStop = false;
            // 
            // fldStateOrProvince
            // 
            this.fldStateOrProvince._AllowedCahracters = "";
            this.fldStateOrProvince._BorderBottom = false;
            this.fldStateOrProvince._LabelText = "STATE_OR_PROVINCE";
            this.fldStateOrProvince._Mandatory = false;
            this.fldStateOrProvince._NotAllowedCahracters = "";
            this.fldStateOrProvince._ReadOnly = false;
            this.fldStateOrProvince._Value = "";
            this.fldStateOrProvince._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldStateOrProvince._ValueMaxLength = 100;
            this.fldStateOrProvince._ValueMinLength = 0;
            this.fldStateOrProvince._ValueType = enTextBoxContentType.AlphaNumeric;
            this.fldStateOrProvince.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldStateOrProvince.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldStateOrProvince.IsInputTranslateable = true;
            this.fldStateOrProvince.Location = new System.Drawing.Point(6, 182);
            this.fldStateOrProvince.Margin = new System.Windows.Forms.Padding(0);
            this.fldStateOrProvince.Name = "fldStateOrProvince";
            this.fldStateOrProvince.Size = new System.Drawing.Size(243, 40);
            this.fldStateOrProvince.TabIndex = 2;
            // 
            // separator15
            // 
            this.separator15._BorderStyle3D = true;
            this.separator15._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator15._SeparatorHeight = 3;
            this.separator15.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator15.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator15.Enabled = false;
            this.separator15.Location = new System.Drawing.Point(6, 179);
            this.separator15.Margin = new System.Windows.Forms.Padding(0);
            this.separator15.Name = "separator15";
            this.separator15.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator15.Size = new System.Drawing.Size(243, 3);
            this.separator15.TabIndex = 21;
            this.separator15.TabStop = false;
            // 
            // fldCity
            // 
            this.fldCity._AllowedCahracters = "";
            this.fldCity._BorderBottom = false;
            this.fldCity._LabelText = "CITY";
            this.fldCity._Mandatory = true;
            this.fldCity._NotAllowedCahracters = "";
            this.fldCity._ReadOnly = false;
            this.fldCity._Value = "";
            this.fldCity._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCity._ValueMaxLength = 100;
            this.fldCity._ValueMinLength = 1;
            this.fldCity._ValueType = enTextBoxContentType.AlphaNumeric;
            this.fldCity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCity.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCity.IsInputTranslateable = true;
            this.fldCity.Location = new System.Drawing.Point(6, 139);
            this.fldCity.Margin = new System.Windows.Forms.Padding(0);
            this.fldCity.Name = "fldCity";
            this.fldCity.Size = new System.Drawing.Size(243, 40);
            this.fldCity.TabIndex = 1;
            // 
            // separator14
            // 
            this.separator14._BorderStyle3D = true;
            this.separator14._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator14._SeparatorHeight = 3;
            this.separator14.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator14.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator14.Enabled = false;
            this.separator14.Location = new System.Drawing.Point(6, 136);
            this.separator14.Margin = new System.Windows.Forms.Padding(0);
            this.separator14.Name = "separator14";
            this.separator14.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator14.Size = new System.Drawing.Size(243, 3);
            this.separator14.TabIndex = 19;
            this.separator14.TabStop = false;
            // 
            // fldProviderAddress
            // 
            this.fldProviderAddress._AllowedCahracters = "";
            this.fldProviderAddress._LabelText = "ADDRESS";
            this.fldProviderAddress._LineCount = 5;
            this.fldProviderAddress._Mandatory = false;
            this.fldProviderAddress._NotAllowedCahracters = "";
            this.fldProviderAddress._ReadOnly = false;
            this.fldProviderAddress._Value = "";
            this.fldProviderAddress._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldProviderAddress._ValueMaxLength = 255;
            this.fldProviderAddress._ValueMinLength = 0;
            this.fldProviderAddress._ValueType = enTextBoxContentType.AlphaNumeric;
            this.fldProviderAddress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldProviderAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldProviderAddress.Location = new System.Drawing.Point(6, 10);
            this.fldProviderAddress.Margin = new System.Windows.Forms.Padding(0);
            this.fldProviderAddress.Name = "fldProviderAddress";
            this.fldProviderAddress.Size = new System.Drawing.Size(243, 126);
            this.fldProviderAddress.TabIndex = 0;
            this.fldProviderAddress.TextAfterChange = "";
            // 
            // separator13
            // 
            this.separator13._BorderStyle3D = true;
            this.separator13._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator13._SeparatorHeight = 5;
            this.separator13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator13.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator13.Enabled = false;
            this.separator13.Location = new System.Drawing.Point(6, 6);
            this.separator13.Margin = new System.Windows.Forms.Padding(0);
            this.separator13.Name = "separator13";
            this.separator13.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator13.Size = new System.Drawing.Size(243, 4);
            this.separator13.TabIndex = 3;
            this.separator13.TabStop = false;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnSave, 1, 0);
            this.tblButtons.Controls.Add(this.btnClose, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 322);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(528, 40);
            this.tblButtons.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.DisplayText = "";
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSave.Location = new System.Drawing.Point(142, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(119, 34);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnClose.Location = new System.Drawing.Point(267, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(119, 34);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // separator8
            // 
            this.separator8._BorderStyle3D = true;
            this.separator8._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator8._SeparatorHeight = 5;
            this.separator8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator8.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator8.Enabled = false;
            this.separator8.Location = new System.Drawing.Point(6, 358);
            this.separator8.Margin = new System.Windows.Forms.Padding(0);
            this.separator8.Name = "separator8";
            this.separator8.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator8.Size = new System.Drawing.Size(278, 4);
            this.separator8.TabIndex = 16;
            this.separator8.TabStop = false;
            // 
            // CreditCardAccountEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(530, 387);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreditCardAccountEditor";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CREDIT_CARD_ACCOUNT";
            this.Load += new System.EventHandler(this.CreditCardAccountEditor_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.tblItemDetails.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion     
    }
}
