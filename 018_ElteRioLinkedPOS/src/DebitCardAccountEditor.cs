/*
 * Edits one debit card account held in a shared view model, in either add or update mode. The
 * caller sets ObjectMode and, for updates, _DebitCardAccount before showing the form. Load fills
 * the status list from the client cache and then sets a default status or copies the model into
 * the fields. Save checks three fields, writes every field back into the same model, forces the
 * card type to 1 and calls SaveUpdateDebitCardAccount. The form closes with OK only when that call
 * returns Success.
 */
using ElteRio.Barcoder;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using ElteRio.LinkedPOS.Properties;
using ElteRio.Windows;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public class DebitCardAccountEditor : ThemedForm
    {
        /// <summary>
        /// Chooses between add and update in both Load and Save, so a value set after Load still
        /// decides the action sent on save.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private enObjectMode m_ObjectMode;

        /// <summary>
        /// The model shared with the caller: Load reads it and Save writes the edited values back
        /// into this same instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMCardAccounts m_DebitCardAccount;

        private System.ComponentModel.IContainer components;
        private ElteRio.Windows.Heading3 lblHeading;
        private ElteRio.Windows.MultilineField fldProviderAddress;
        private ElteRio.Windows.ButtonEx btnSave;
        private ElteRio.Windows.ButtonEx btnClose;
        private ElteRio.Windows.PanelEx pnlLeft;
        private ElteRio.Windows.ComboBoxInt64ValueField cboStatus;
        private ElteRio.Windows.Separator separator8;
        private ElteRio.Windows.Separator separator7;
        private ElteRio.Windows.Separator separator1;
        private ElteRio.Windows.TextBoxField fldCardNumber;
        private ElteRio.Windows.PanelEx pnlRight;
        private ElteRio.Windows.Separator separator13;
        private ElteRio.Windows.TextBoxField fldProviderEmail;
        private ElteRio.Windows.Separator separator14;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.TableLayoutPanelEx tblItemDetails;
        private ElteRio.Windows.TextBoxField fldCardName;
        private ElteRio.Windows.Separator separator3;
        private ElteRio.Windows.TextBoxField fldProviderName;
        private ElteRio.Windows.Separator separator11;
        private ElteRio.Windows.TextBoxField fldProviderPhone;
        private ElteRio.Windows.TextBoxField fldProviderFax;
        private ElteRio.Windows.TextBoxField fldStateOrProvince;
        private ElteRio.Windows.Separator separator15;
        private ElteRio.Windows.TextBoxField fldCity;
        private ElteRio.Windows.Separator separator2;
        private ElteRio.Windows.Separator separator4;

        public enObjectMode ObjectMode
        {
            get { return m_ObjectMode; }
            set { m_ObjectMode = value; }
        }

        public VMCardAccounts _DebitCardAccount
        {
            get { return m_DebitCardAccount; }
            set { m_DebitCardAccount = value; }
        }


        public DebitCardAccountEditor()
        {
            // Defaults to a new record marked Add, so the form works in add mode even if the
            // caller supplies no model.
            m_DebitCardAccount = new VMCardAccounts { Action = enAction.Add };

            CLocale.SetLayout(this);
            InitializeComponent();
        }

        /// <summary>
        /// The status items must be added before _SelectedValue is set in either branch, or the
        /// selection would have no matching item.
        /// </summary>
        private void DebitCardAccountEditor_Load(object sender, EventArgs e)
        {
            foreach (var itm in CClientContext.Current.LinkedPOS.Cache.Statuses)
            {
                this.cboStatus.AddItem(new CListBoxInt32Item { Text = itm.Txt, Value = itm.Val, Tag = itm });
            }

            if (ObjectMode == enObjectMode.Add)
            {
                m_DebitCardAccount.Action = enAction.Add;

                // New accounts start with status value 1.
                cboStatus._SelectedValue = 1;
            }
            else
            {
                m_DebitCardAccount.Action = enAction.Update;

                this.fldCardNumber._Value = m_DebitCardAccount.CardNumber;
                this.fldCardName._Value = m_DebitCardAccount.CardName;
                this.fldProviderName._Value = m_DebitCardAccount.ProviderName;
                this.fldProviderEmail._Value = m_DebitCardAccount.ProviderBranchEmail;
                this.fldProviderPhone._Value = m_DebitCardAccount.ProviderBranchPhone;
                this.fldProviderFax._Value = m_DebitCardAccount.ProviderBranchFax;
                this.fldProviderAddress._Value = m_DebitCardAccount.ProviderBranchAddress;
                this.fldCity._Value = m_DebitCardAccount.City;
                this.fldStateOrProvince._Value = m_DebitCardAccount.StateOrProvince;
                cboStatus._SelectedValue = m_DebitCardAccount.StatusIdFK;

                // In update mode the card number and name are shown but locked, so an update
                // cannot change them.
                this.fldCardNumber._ReadOnly = true;
                this.fldCardName._ReadOnly = true;
            }

        }

        /// <summary>
        /// Focus goes to the card number even in update mode, where that field is read-only.
        /// </summary>
        protected override void OnVisibleFirstTime(EventArgs e)
        {
            base.OnVisibleFirstTime(e);

            fldCardNumber.Focus();
        }

        /// <summary>
        /// Checks run in order (card number, card name, provider name) and stop at the first value
        /// that is null, empty or only whitespace. The message names that field and focus moves to
        /// it.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(fldCardNumber._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldCardNumber._LabelDisplayText));
                fldCardNumber.Focus();
                return;
            }

            if (string.IsNullOrWhiteSpace(fldCardName._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldCardName._LabelDisplayText));
                fldCardName.Focus();
                return;
            }

            if (string.IsNullOrWhiteSpace(fldProviderName._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldProviderName._LabelDisplayText));
                fldProviderName.Focus();
                return;
            }

            try
            {
                // Action is recomputed from ObjectMode here, so it follows the mode at save time,
                // not the value set in Load.
                m_DebitCardAccount.Action = ObjectMode == enObjectMode.Add ? enAction.Add : enAction.Update;

                // Only the card number is trimmed; every other value is stored exactly as typed.
                m_DebitCardAccount.CardNumber = (fldCardNumber._Value ?? "").Trim();
                m_DebitCardAccount.CardName = fldCardName._Value;
                m_DebitCardAccount.CardTypeIdFK = 1; //Debit
                m_DebitCardAccount.ProviderName = fldProviderName._Value;
                m_DebitCardAccount.ProviderBranchEmail = fldProviderEmail._Value;
                m_DebitCardAccount.ProviderBranchPhone = fldProviderPhone._Value;
                m_DebitCardAccount.ProviderBranchFax = fldProviderFax._Value;
                m_DebitCardAccount.ProviderBranchAddress = fldProviderAddress._Value;
                m_DebitCardAccount.City = fldCity._Value;
                m_DebitCardAccount.StateOrProvince = fldStateOrProvince._Value;
                m_DebitCardAccount.StatusIdFK = (int)cboStatus._SelectedValue;

                enReturnCode ret = CClientContext.Current.LinkedPOS.SaveUpdateDebitCardAccount(m_DebitCardAccount);

                if (ret == enReturnCode.Success)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // On a non-success code the form stays open with the model already holding the
                    // edited values.
                    ReturnCodeHandler.Handle(ret);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with no message to the user, and DialogResult is left
                // unset, so the dialog stays open.
                CLoggingHelper.INSTANCE.Write(ex);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The fields are copied into the model only by Save, so closing before any save leaves
            // the model as Load left it.
            this.DialogResult = DialogResult.Cancel;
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
        /// Fields docked to the top are added in reverse, so the last one added is docked first and
        /// appears at the top; fldCardNumber therefore heads the left panel. In tblButtons the two
        /// 50% columns centre the pair of 125-pixel button columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblHeading = new ElteRio.Windows.Heading3();
            this.tblItemDetails = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlLeft = new ElteRio.Windows.PanelEx();
            this.fldProviderFax = new ElteRio.Windows.TextBoxField();
            this.separator4 = new ElteRio.Windows.Separator();
            this.fldProviderPhone = new ElteRio.Windows.TextBoxField();
            this.separator2 = new ElteRio.Windows.Separator();
            this.fldProviderEmail = new ElteRio.Windows.TextBoxField();
            this.separator11 = new ElteRio.Windows.Separator();
            this.fldProviderName = new ElteRio.Windows.TextBoxField();
            this.separator3 = new ElteRio.Windows.Separator();
            this.fldCardName = new ElteRio.Windows.TextBoxField();
            this.separator1 = new ElteRio.Windows.Separator();
            this.fldCardNumber = new ElteRio.Windows.TextBoxField();
            this.pnlRight = new ElteRio.Windows.PanelEx();
            this.cboStatus = new ElteRio.Windows.ComboBoxInt64ValueField();
            this.separator7 = new ElteRio.Windows.Separator();
            this.fldStateOrProvince = new ElteRio.Windows.TextBoxField();
            this.separator15 = new ElteRio.Windows.Separator();
            this.fldCity = new ElteRio.Windows.TextBoxField();
            this.separator14 = new ElteRio.Windows.Separator();
            this.fldProviderAddress = new ElteRio.Windows.MultilineField();
            this.separator13 = new ElteRio.Windows.Separator();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnSave = new ElteRio.Windows.ButtonEx();
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.separator8 = new ElteRio.Windows.Separator();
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
            this.lblHeading.Text = "DEBIT_CARD_ACCOUNT";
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
            this.fldProviderFax._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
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
            this.fldProviderPhone._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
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
            this.fldProviderEmail._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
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
            this.fldProviderName._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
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
            this.fldCardName._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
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
            this.fldCardNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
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
            this.cboStatus._SelectedValue = long.MinValue;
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
            this.fldStateOrProvince._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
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
            this.fldCity._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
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
            this.fldProviderAddress._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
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
            // DebitCardAccountEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(530, 387);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DebitCardAccountEditor";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DEBIT_CARD_ACCOUNT";
            this.Load += new System.EventHandler(this.DebitCardAccountEditor_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.tblItemDetails.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
