/*
 * Runs a modal dialog that creates or edits one bank account record. The caller sets ObjectMode
 * and, for an edit, _BankAccount before showing the form. Load fills the status list and, in edit
 * mode, copies the record into the fields and locks the identifying ones. Save checks five text
 * fields in order, copies every field back onto the same record object and sends it through the
 * client context, closing with OK only when the server reports success. Close returns Cancel.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Windows;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS
{
    public class BankAccountEditor : ThemedForm
    {
        /// <summary>
        /// Decides both how Load fills the form and which Action Save stamps on the record, so it
        /// must be set before the form loads.
        /// </summary>
        public enObjectMode ObjectMode { get; set; }

        /// <summary>
        /// Starts as an empty record marked Add, so a new-account dialog works without the caller
        /// supplying one. Save writes into this same instance, so after OK the caller reads the
        /// saved values through _BankAccount.
        /// </summary>
        private VMBankAccounts m_BankAccount = new VMBankAccounts() { Action = enAction.Add };
        /// <summary>
        /// Replacing the record after Load has run does not refresh the fields, which still show
        /// the values copied from the earlier record.
        /// </summary>
        public VMBankAccounts _BankAccount
        {
            get { return m_BankAccount; }
            set
            {
                m_BankAccount = value;
            }
        }
       
        public BankAccountEditor()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void ItemEditor_Load(object sender, EventArgs e)
        {
            // Status entries come from the shared client cache. Each list item keeps its cache
            // entry in Tag and its number as the value used for selection.
            foreach (VMCacheIntItem _status in CClientContext.Current.LinkedPOS.Cache.Statuses)
                cboStatus.AddItem(new CListBoxInt32Item() { Text = _status.Txt, Value = _status.Val, Tag = _status });
            
            //If we come from New button
            if (ObjectMode == enObjectMode.Add)
            {
                m_BankAccount.Action = enAction.Add;
                // A new account starts with status value 1 selected.
                this.cboStatus._SelectedValue = 1L;
            }
            //If we ciome from Edit button
            else
            {
                m_BankAccount.Action = enAction.Edit;

                // In edit mode every stored value is copied into its field, because Save reads all
                // fields back and would otherwise send blanks for values left unchanged.
                fldAccountNumber._Value = m_BankAccount.AccountNumber;
                fldIBAN._Value = m_BankAccount.IBAN;
                fldAccountTitle._Value = m_BankAccount.AccountTitle;
                fldBankName._Value = m_BankAccount.BankName;
                fldBranchCode._Value = m_BankAccount.BranchCode;
                fldBranchName._Value = m_BankAccount.BranchName;
                fldSWIFTCode._Value = m_BankAccount.SWIFTCode;
                fldEmail._Value = m_BankAccount.BranchEmail;
                fldPhone._Value = m_BankAccount.BranchPhone;
                fldFax._Value = m_BankAccount.BranchFax;
                fldAddress._Value = m_BankAccount.BranchAddress;
                fldCity._Value = m_BankAccount.City;
                fldStateOrProvince._Value = m_BankAccount.StateOrProvince;
                this.cboStatus._SelectedValue = m_BankAccount.StatusIdFK;

                this.cboStatus._SelectedValue = m_BankAccount.StatusIdFK;

                //Account Number, IBAN and Bank names are not editable
                fldAccountNumber._ReadOnly = true;
                fldIBAN._ReadOnly = true;
                fldBankName._ReadOnly = true;
            }
        }
        protected override void OnVisibleFirstTime(EventArgs e)
        {
            base.OnVisibleFirstTime(e);
            // Focus is set on first show rather than in Load, since a control can only take focus
            // once the form is visible.
            fldAccountNumber.Focus();
        }

        //Save/Update data
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Required fields are checked in form order and only the first empty one is reported.
            // For example, a filled account number with an IBAN of three spaces fails the IBAN
            // test, so the IBAN label appears in the message, that field gets focus, and the
            // method returns before anything is saved.
            if (string.IsNullOrWhiteSpace(fldAccountNumber._Value))
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldAccountNumber._LabelDisplayText));
                fldAccountNumber.Focus();
                return;
            }
            else if (string.IsNullOrWhiteSpace(fldIBAN._Value))
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldIBAN._LabelDisplayText));
                fldIBAN.Focus();
                return;
            }
            else if (string.IsNullOrWhiteSpace(fldAccountTitle._Value))
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldAccountTitle._LabelDisplayText));
                fldAccountTitle.Focus();
                return;
            }
            else if (string.IsNullOrWhiteSpace(fldBankName._Value))
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldBankName._LabelDisplayText));
                fldBankName.Focus();
                return;
            }
            else if (string.IsNullOrWhiteSpace(fldBranchName._Value))
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldBranchName._LabelDisplayText));
                fldBranchName.Focus();
                return;
            }
            
            // Action is set again from ObjectMode here, so the record is saved under the mode the
            // dialog was opened in, whatever Action it carried before.
            try
            {
                //Add or edit
                m_BankAccount.Action = ObjectMode == enObjectMode.Add ? enAction.Add : enAction.Edit;

                //Set other fields
                m_BankAccount.AccountNumber = (fldAccountNumber._Value ?? "").Trim();
                // Only account number and IBAN are trimmed, with ?? turning null into an empty
                // string before Trim. The other fields go through exactly as typed.
                m_BankAccount.IBAN = (fldIBAN._Value ?? "").Trim();
                m_BankAccount.AccountTitle = fldAccountTitle._Value;
                m_BankAccount.BankName = fldBankName._Value;
                m_BankAccount.BranchCode = fldBranchCode._Value;
                m_BankAccount.BranchName = fldBranchName._Value;
                m_BankAccount.SWIFTCode = fldSWIFTCode._Value;
                m_BankAccount.BranchEmail = fldEmail._Value;
                m_BankAccount.BranchPhone = fldPhone._Value;
                m_BankAccount.BranchFax = fldFax._Value;
                m_BankAccount.BranchAddress = fldAddress._Value;
                m_BankAccount.City = fldCity._Value;
                m_BankAccount.StateOrProvince = fldStateOrProvince._Value;
                // The combo holds a 64-bit value, which is narrowed to int for the record's status
                // key.
                m_BankAccount.StatusIdFK = (int)cboStatus._SelectedValue;

                //Save to server
                var returnCode = CClientContext.Current.LinkedPOS.SaveUpdateBankAccount(m_BankAccount);
                // On success the form closes with OK. Any other code goes to the shared handler,
                // and the dialog stays open for correction.
                if (returnCode == enReturnCode.Success)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    ReturnCodeHandler.Handle(returnCode);
                }
            }
            catch (Exception ex)
            {
                // An exception from copying or saving is only logged. DialogResult stays unset, so
                // the dialog remains open.
                CLoggingHelper.INSTANCE.Write(ex);
            }
        }
        //Close
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancel closes the dialog. A Save that failed earlier may already have written the
            // field values onto the record object.
            DialogResult = DialogResult.Cancel;
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container, which owns the table panels created with it, then lets
        /// the base class dispose the form and its controls.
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
        /// Builds a 30-pixel heading row, a filling detail row split into two equal panels, and a
        /// 40-pixel button row. In the button row, two fixed 125-pixel columns between two 50%
        /// columns centre Save and Close. Inside each panel the fields dock to the top, and docking
        /// stacks them in reverse order of adding. The last ones added therefore sit highest:
        /// account number on the left, and the phone field just under a separator on the right.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblHeading = new ElteRio.Windows.Heading3();
            this.tblItemDetails = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlLeft = new ElteRio.Windows.PanelEx();
            this.fldEmail = new ElteRio.Windows.TextBoxField();
            this.separator11 = new ElteRio.Windows.Separator();
            this.fldSWIFTCode = new ElteRio.Windows.TextBoxField();
            this.separator9 = new ElteRio.Windows.Separator();
            this.fldBranchName = new ElteRio.Windows.TextBoxField();
            this.separator6 = new ElteRio.Windows.Separator();
            this.fldBranchCode = new ElteRio.Windows.TextBoxField();
            this.separator5 = new ElteRio.Windows.Separator();
            this.separator4 = new ElteRio.Windows.Separator();
            this.fldBankName = new ElteRio.Windows.TextBoxField();
            this.separator3 = new ElteRio.Windows.Separator();
            this.fldAccountTitle = new ElteRio.Windows.TextBoxField();
            this.separator2 = new ElteRio.Windows.Separator();
            this.fldIBAN = new ElteRio.Windows.TextBoxField();
            this.separator1 = new ElteRio.Windows.Separator();
            this.fldAccountNumber = new ElteRio.Windows.TextBoxField();
            this.pnlRight = new ElteRio.Windows.PanelEx();
            this.cboStatus = new ElteRio.Windows.ComboBoxInt64ValueField();
            this.separator7 = new ElteRio.Windows.Separator();
            this.fldStateOrProvince = new ElteRio.Windows.TextBoxField();
            this.separator15 = new ElteRio.Windows.Separator();
            this.fldCity = new ElteRio.Windows.TextBoxField();
            this.separator14 = new ElteRio.Windows.Separator();
            this.fldAddress = new ElteRio.Windows.MultilineField();
            this.separator13 = new ElteRio.Windows.Separator();
            this.fldFax = new ElteRio.Windows.TextBoxField();
            this.separator12 = new ElteRio.Windows.Separator();
            this.fldPhone = new ElteRio.Windows.TextBoxField();
            this.separator10 = new ElteRio.Windows.Separator();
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
            this.tblMain.Size = new System.Drawing.Size(598, 459);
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
            this.lblHeading.Size = new System.Drawing.Size(598, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "BANK_ACCOUNT";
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
            this.tblItemDetails.Size = new System.Drawing.Size(592, 383);
            this.tblItemDetails.TabIndex = 0;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.fldEmail);
            this.pnlLeft.Controls.Add(this.separator11);
            this.pnlLeft.Controls.Add(this.fldSWIFTCode);
            this.pnlLeft.Controls.Add(this.separator9);
            this.pnlLeft.Controls.Add(this.fldBranchName);
            this.pnlLeft.Controls.Add(this.separator6);
            this.pnlLeft.Controls.Add(this.fldBranchCode);
            this.pnlLeft.Controls.Add(this.separator5);
            this.pnlLeft.Controls.Add(this.separator4);
            this.pnlLeft.Controls.Add(this.fldBankName);
            this.pnlLeft.Controls.Add(this.separator3);
            this.pnlLeft.Controls.Add(this.fldAccountTitle);
            this.pnlLeft.Controls.Add(this.separator2);
            this.pnlLeft.Controls.Add(this.fldIBAN);
            this.pnlLeft.Controls.Add(this.separator1);
            this.pnlLeft.Controls.Add(this.fldAccountNumber);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(3, 3);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(290, 377);
            this.pnlLeft.TabIndex = 0;
            // 
            // fldEmail
            // 
            this.fldEmail._AllowedCahracters = "";
            this.fldEmail._BorderBottom = false;
            this.fldEmail._LabelText = "EMAIL";
            this.fldEmail._Mandatory = false;
            this.fldEmail._NotAllowedCahracters = "";
            this.fldEmail._ReadOnly = false;
            this.fldEmail._Value = "";
            this.fldEmail._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldEmail._ValueMaxLength = 100;
            this.fldEmail._ValueMinLength = 0;
            this.fldEmail._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldEmail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldEmail.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldEmail.IsInputTranslateable = true;
            this.fldEmail.Location = new System.Drawing.Point(6, 312);
            this.fldEmail.Margin = new System.Windows.Forms.Padding(0);
            this.fldEmail.Name = "fldEmail";
            this.fldEmail.Size = new System.Drawing.Size(278, 40);
            this.fldEmail.TabIndex = 7;
            // 
            // separator11
            // 
            this.separator11._BorderStyle3D = true;
            this.separator11._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator11._SeparatorHeight = 3;
            this.separator11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator11.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator11.Enabled = false;
            this.separator11.Location = new System.Drawing.Point(6, 309);
            this.separator11.Margin = new System.Windows.Forms.Padding(0);
            this.separator11.Name = "separator11";
            this.separator11.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator11.Size = new System.Drawing.Size(278, 3);
            this.separator11.TabIndex = 15;
            this.separator11.TabStop = false;
            // 
            // fldSWIFTCode
            // 
            this.fldSWIFTCode._AllowedCahracters = "";
            this.fldSWIFTCode._BorderBottom = false;
            this.fldSWIFTCode._LabelText = "SWIFT_CODE";
            this.fldSWIFTCode._Mandatory = false;
            this.fldSWIFTCode._NotAllowedCahracters = "";
            this.fldSWIFTCode._ReadOnly = false;
            this.fldSWIFTCode._Value = "";
            this.fldSWIFTCode._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldSWIFTCode._ValueMaxLength = 100;
            this.fldSWIFTCode._ValueMinLength = 0;
            this.fldSWIFTCode._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldSWIFTCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSWIFTCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldSWIFTCode.IsInputTranslateable = true;
            this.fldSWIFTCode.Location = new System.Drawing.Point(6, 269);
            this.fldSWIFTCode.Margin = new System.Windows.Forms.Padding(0);
            this.fldSWIFTCode.Name = "fldSWIFTCode";
            this.fldSWIFTCode.Size = new System.Drawing.Size(278, 40);
            this.fldSWIFTCode.TabIndex = 6;
            // 
            // separator9
            // 
            this.separator9._BorderStyle3D = true;
            this.separator9._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator9._SeparatorHeight = 3;
            this.separator9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator9.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator9.Enabled = false;
            this.separator9.Location = new System.Drawing.Point(6, 266);
            this.separator9.Margin = new System.Windows.Forms.Padding(0);
            this.separator9.Name = "separator9";
            this.separator9.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator9.Size = new System.Drawing.Size(278, 3);
            this.separator9.TabIndex = 13;
            this.separator9.TabStop = false;
            // 
            // fldBranchName
            // 
            this.fldBranchName._AllowedCahracters = "";
            this.fldBranchName._BorderBottom = false;
            this.fldBranchName._LabelText = "BRANCH";
            this.fldBranchName._Mandatory = true;
            this.fldBranchName._NotAllowedCahracters = "";
            this.fldBranchName._ReadOnly = false;
            this.fldBranchName._Value = "";
            this.fldBranchName._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldBranchName._ValueMaxLength = 100;
            this.fldBranchName._ValueMinLength = 1;
            this.fldBranchName._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldBranchName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldBranchName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldBranchName.IsInputTranslateable = true;
            this.fldBranchName.Location = new System.Drawing.Point(6, 226);
            this.fldBranchName.Margin = new System.Windows.Forms.Padding(0);
            this.fldBranchName.Name = "fldBranchName";
            this.fldBranchName.Size = new System.Drawing.Size(278, 40);
            this.fldBranchName.TabIndex = 5;
            // 
            // separator6
            // 
            this.separator6._BorderStyle3D = true;
            this.separator6._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator6._SeparatorHeight = 3;
            this.separator6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator6.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator6.Enabled = false;
            this.separator6.Location = new System.Drawing.Point(6, 223);
            this.separator6.Margin = new System.Windows.Forms.Padding(0);
            this.separator6.Name = "separator6";
            this.separator6.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator6.Size = new System.Drawing.Size(278, 3);
            this.separator6.TabIndex = 11;
            this.separator6.TabStop = false;
            // 
            // fldBranchCode
            // 
            this.fldBranchCode._AllowedCahracters = "";
            this.fldBranchCode._BorderBottom = false;
            this.fldBranchCode._LabelText = "BRANCH_CODE";
            this.fldBranchCode._Mandatory = false;
            this.fldBranchCode._NotAllowedCahracters = "";
            this.fldBranchCode._ReadOnly = false;
            this.fldBranchCode._Value = "";
            this.fldBranchCode._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldBranchCode._ValueMaxLength = 100;
            this.fldBranchCode._ValueMinLength = 0;
            this.fldBranchCode._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldBranchCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldBranchCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldBranchCode.IsInputTranslateable = true;
            this.fldBranchCode.Location = new System.Drawing.Point(6, 183);
            this.fldBranchCode.Margin = new System.Windows.Forms.Padding(0);
            this.fldBranchCode.Name = "fldBranchCode";
            this.fldBranchCode.Size = new System.Drawing.Size(278, 40);
            this.fldBranchCode.TabIndex = 4;
            // 
            // separator5
            // 
            this.separator5._BorderStyle3D = true;
            this.separator5._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator5._SeparatorHeight = 3;
            this.separator5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator5.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator5.Enabled = false;
            this.separator5.Location = new System.Drawing.Point(6, 180);
            this.separator5.Margin = new System.Windows.Forms.Padding(0);
            this.separator5.Name = "separator5";
            this.separator5.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator5.Size = new System.Drawing.Size(278, 3);
            this.separator5.TabIndex = 9;
            this.separator5.TabStop = false;
            // 
            // separator4
            // 
            this.separator4._BorderStyle3D = true;
            this.separator4._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator4._SeparatorHeight = 3;
            this.separator4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator4.Enabled = false;
            this.separator4.Location = new System.Drawing.Point(6, 177);
            this.separator4.Margin = new System.Windows.Forms.Padding(0);
            this.separator4.Name = "separator4";
            this.separator4.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator4.Size = new System.Drawing.Size(278, 3);
            this.separator4.TabIndex = 8;
            this.separator4.TabStop = false;
            // 
            // fldBankName
            // 
            this.fldBankName._AllowedCahracters = "";
            this.fldBankName._BorderBottom = false;
            this.fldBankName._LabelText = "BANK";
            this.fldBankName._Mandatory = false;
            this.fldBankName._NotAllowedCahracters = "";
            this.fldBankName._ReadOnly = false;
            this.fldBankName._Value = "";
            this.fldBankName._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldBankName._ValueMaxLength = 100;
            this.fldBankName._ValueMinLength = 1;
            this.fldBankName._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldBankName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldBankName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldBankName.IsInputTranslateable = true;
            this.fldBankName.Location = new System.Drawing.Point(6, 137);
            this.fldBankName.Margin = new System.Windows.Forms.Padding(0);
            this.fldBankName.Name = "fldBankName";
            this.fldBankName.Size = new System.Drawing.Size(278, 40);
            this.fldBankName.TabIndex = 3;
            // 
            // separator3
            // 
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 3;
            this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Location = new System.Drawing.Point(6, 134);
            this.separator3.Margin = new System.Windows.Forms.Padding(0);
            this.separator3.Name = "separator3";
            this.separator3.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator3.Size = new System.Drawing.Size(278, 3);
            this.separator3.TabIndex = 6;
            this.separator3.TabStop = false;
            // 
            // fldAccountTitle
            // 
            this.fldAccountTitle._AllowedCahracters = "";
            this.fldAccountTitle._BorderBottom = false;
            this.fldAccountTitle._LabelText = "ACCOUNT_TITLE";
            this.fldAccountTitle._Mandatory = false;
            this.fldAccountTitle._NotAllowedCahracters = "";
            this.fldAccountTitle._ReadOnly = false;
            this.fldAccountTitle._Value = "";
            this.fldAccountTitle._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAccountTitle._ValueMaxLength = 100;
            this.fldAccountTitle._ValueMinLength = 1;
            this.fldAccountTitle._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldAccountTitle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAccountTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAccountTitle.IsInputTranslateable = true;
            this.fldAccountTitle.Location = new System.Drawing.Point(6, 94);
            this.fldAccountTitle.Margin = new System.Windows.Forms.Padding(0);
            this.fldAccountTitle.Name = "fldAccountTitle";
            this.fldAccountTitle.Size = new System.Drawing.Size(278, 40);
            this.fldAccountTitle.TabIndex = 2;
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 5;
            this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new System.Drawing.Point(6, 90);
            this.separator2.Margin = new System.Windows.Forms.Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator2.Size = new System.Drawing.Size(278, 4);
            this.separator2.TabIndex = 4;
            this.separator2.TabStop = false;
            // 
            // fldIBAN
            // 
            this.fldIBAN._AllowedCahracters = "";
            this.fldIBAN._BorderBottom = false;
            this.fldIBAN._LabelText = "IBAN";
            this.fldIBAN._Mandatory = false;
            this.fldIBAN._NotAllowedCahracters = "";
            this.fldIBAN._ReadOnly = false;
            this.fldIBAN._Value = "";
            this.fldIBAN._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldIBAN._ValueMaxLength = 100;
            this.fldIBAN._ValueMinLength = 1;
            this.fldIBAN._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldIBAN.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldIBAN.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldIBAN.IsInputTranslateable = true;
            this.fldIBAN.Location = new System.Drawing.Point(6, 50);
            this.fldIBAN.Margin = new System.Windows.Forms.Padding(0);
            this.fldIBAN.Name = "fldIBAN";
            this.fldIBAN.Size = new System.Drawing.Size(278, 40);
            this.fldIBAN.TabIndex = 1;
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
            this.separator1.Size = new System.Drawing.Size(278, 4);
            this.separator1.TabIndex = 2;
            this.separator1.TabStop = false;
            // 
            // fldAccountNumber
            // 
            this.fldAccountNumber._AllowedCahracters = "";
            this.fldAccountNumber._BorderBottom = false;
            this.fldAccountNumber._LabelText = "ACCOUNT_NUMBER";
            this.fldAccountNumber._Mandatory = true;
            this.fldAccountNumber._NotAllowedCahracters = "";
            this.fldAccountNumber._ReadOnly = false;
            this.fldAccountNumber._Value = "";
            this.fldAccountNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAccountNumber._ValueMaxLength = 100;
            this.fldAccountNumber._ValueMinLength = 1;
            this.fldAccountNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldAccountNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAccountNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAccountNumber.IsInputTranslateable = true;
            this.fldAccountNumber.Location = new System.Drawing.Point(6, 6);
            this.fldAccountNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldAccountNumber.Name = "fldAccountNumber";
            this.fldAccountNumber.Size = new System.Drawing.Size(278, 40);
            this.fldAccountNumber.TabIndex = 0;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.cboStatus);
            this.pnlRight.Controls.Add(this.separator7);
            this.pnlRight.Controls.Add(this.fldStateOrProvince);
            this.pnlRight.Controls.Add(this.separator15);
            this.pnlRight.Controls.Add(this.fldCity);
            this.pnlRight.Controls.Add(this.separator14);
            this.pnlRight.Controls.Add(this.fldAddress);
            this.pnlRight.Controls.Add(this.separator13);
            this.pnlRight.Controls.Add(this.fldFax);
            this.pnlRight.Controls.Add(this.separator12);
            this.pnlRight.Controls.Add(this.fldPhone);
            this.pnlRight.Controls.Add(this.separator10);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(299, 3);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(290, 377);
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
            this.cboStatus.Location = new System.Drawing.Point(6, 312);
            this.cboStatus.Margin = new System.Windows.Forms.Padding(0);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(278, 41);
            this.cboStatus.TabIndex = 5;
            // 
            // separator7
            // 
            this.separator7._BorderStyle3D = true;
            this.separator7._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator7._SeparatorHeight = 5;
            this.separator7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator7.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator7.Enabled = false;
            this.separator7.Location = new System.Drawing.Point(6, 308);
            this.separator7.Margin = new System.Windows.Forms.Padding(0);
            this.separator7.Name = "separator7";
            this.separator7.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator7.Size = new System.Drawing.Size(278, 4);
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
            this.fldStateOrProvince.Location = new System.Drawing.Point(6, 268);
            this.fldStateOrProvince.Margin = new System.Windows.Forms.Padding(0);
            this.fldStateOrProvince.Name = "fldStateOrProvince";
            this.fldStateOrProvince.Size = new System.Drawing.Size(278, 40);
            this.fldStateOrProvince.TabIndex = 4;
            // 
            // separator15
            // 
            this.separator15._BorderStyle3D = true;
            this.separator15._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator15._SeparatorHeight = 3;
            this.separator15.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator15.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator15.Enabled = false;
            this.separator15.Location = new System.Drawing.Point(6, 265);
            this.separator15.Margin = new System.Windows.Forms.Padding(0);
            this.separator15.Name = "separator15";
            this.separator15.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator15.Size = new System.Drawing.Size(278, 3);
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
            this.fldCity.Location = new System.Drawing.Point(6, 225);
            this.fldCity.Margin = new System.Windows.Forms.Padding(0);
            this.fldCity.Name = "fldCity";
            this.fldCity.Size = new System.Drawing.Size(278, 40);
            this.fldCity.TabIndex = 3;
            // 
            // separator14
            // 
            this.separator14._BorderStyle3D = true;
            this.separator14._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator14._SeparatorHeight = 3;
            this.separator14.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator14.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator14.Enabled = false;
            this.separator14.Location = new System.Drawing.Point(6, 222);
            this.separator14.Margin = new System.Windows.Forms.Padding(0);
            this.separator14.Name = "separator14";
            this.separator14.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator14.Size = new System.Drawing.Size(278, 3);
            this.separator14.TabIndex = 19;
            this.separator14.TabStop = false;
            // 
            // fldAddress
            // 
            this.fldAddress._AllowedCahracters = "";
            this.fldAddress._LabelText = "ADDRESS";
            this.fldAddress._LineCount = 5;
            this.fldAddress._Mandatory = false;
            this.fldAddress._NotAllowedCahracters = "";
            this.fldAddress._ReadOnly = false;
            this.fldAddress._Value = "";
            this.fldAddress._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAddress._ValueMaxLength = 255;
            this.fldAddress._ValueMinLength = 0;
            this.fldAddress._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldAddress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAddress.Location = new System.Drawing.Point(6, 96);
            this.fldAddress.Margin = new System.Windows.Forms.Padding(0);
            this.fldAddress.Name = "fldAddress";
            this.fldAddress.Size = new System.Drawing.Size(278, 126);
            this.fldAddress.TabIndex = 2;
            this.fldAddress.TextAfterChange = "";
            // 
            // separator13
            // 
            this.separator13._BorderStyle3D = true;
            this.separator13._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator13._SeparatorHeight = 5;
            this.separator13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator13.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator13.Enabled = false;
            this.separator13.Location = new System.Drawing.Point(6, 92);
            this.separator13.Margin = new System.Windows.Forms.Padding(0);
            this.separator13.Name = "separator13";
            this.separator13.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator13.Size = new System.Drawing.Size(278, 4);
            this.separator13.TabIndex = 3;
            this.separator13.TabStop = false;
            // 
            // fldFax
            // 
            this.fldFax._AllowedCahracters = "";
            this.fldFax._BorderBottom = false;
            this.fldFax._LabelText = "FAX";
            this.fldFax._Mandatory = false;
            this.fldFax._NotAllowedCahracters = "";
            this.fldFax._ReadOnly = false;
            this.fldFax._Value = "";
            this.fldFax._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldFax._ValueMaxLength = 100;
            this.fldFax._ValueMinLength = 0;
            this.fldFax._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldFax.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldFax.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldFax.IsInputTranslateable = true;
            this.fldFax.Location = new System.Drawing.Point(6, 52);
            this.fldFax.Margin = new System.Windows.Forms.Padding(0);
            this.fldFax.Name = "fldFax";
            this.fldFax.Size = new System.Drawing.Size(278, 40);
            this.fldFax.TabIndex = 1;
            // 
            // separator12
            // 
            this.separator12._BorderStyle3D = true;
            this.separator12._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator12._SeparatorHeight = 3;
            this.separator12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator12.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator12.Enabled = false;
            this.separator12.Location = new System.Drawing.Point(6, 49);
            this.separator12.Margin = new System.Windows.Forms.Padding(0);
            this.separator12.Name = "separator12";
            this.separator12.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator12.Size = new System.Drawing.Size(278, 3);
            this.separator12.TabIndex = 17;
            this.separator12.TabStop = false;
            // 
            // fldPhone
            // 
            this.fldPhone._AllowedCahracters = "";
            this.fldPhone._BorderBottom = false;
            this.fldPhone._LabelText = "PHONE";
            this.fldPhone._Mandatory = true;
            this.fldPhone._NotAllowedCahracters = "";
            this.fldPhone._ReadOnly = false;
            this.fldPhone._Value = "";
            this.fldPhone._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPhone._ValueMaxLength = 100;
            this.fldPhone._ValueMinLength = 1;
            this.fldPhone._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldPhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPhone.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPhone.IsInputTranslateable = true;
            this.fldPhone.Location = new System.Drawing.Point(6, 9);
            this.fldPhone.Margin = new System.Windows.Forms.Padding(0);
            this.fldPhone.Name = "fldPhone";
            this.fldPhone.Size = new System.Drawing.Size(278, 40);
            this.fldPhone.TabIndex = 0;
            // 
            // separator10
            // 
            this.separator10._BorderStyle3D = true;
            this.separator10._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator10._SeparatorHeight = 3;
            this.separator10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator10.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator10.Enabled = false;
            this.separator10.Location = new System.Drawing.Point(6, 6);
            this.separator10.Margin = new System.Windows.Forms.Padding(0);
            this.separator10.Name = "separator10";
            this.separator10.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator10.Size = new System.Drawing.Size(278, 3);
            this.separator10.TabIndex = 4;
            this.separator10.TabStop = false;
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
            this.tblButtons.Location = new System.Drawing.Point(0, 419);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(598, 40);
            this.tblButtons.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.DisplayText = "";
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSave.Location = new System.Drawing.Point(177, 3);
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
            this.btnClose.Location = new System.Drawing.Point(302, 3);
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
            // BankAccountEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(600, 484);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = Properties.Resources.system_icon_16x16;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BankAccountEditor";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BANK_ACCOUNT";
            this.Load += new System.EventHandler(this.ItemEditor_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.tblItemDetails.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// These controls are created in InitializeComponent. Load and Save read and write the fld
        /// fields and cboStatus through these references.
        /// </summary>
        private ElteRio.Windows.Heading3 lblHeading;
        private ElteRio.Windows.MultilineField fldAddress;
        private ElteRio.Windows.ButtonEx btnSave;
        private ElteRio.Windows.ButtonEx btnClose;
        private ElteRio.Windows.PanelEx pnlLeft;
        private ElteRio.Windows.ComboBoxInt64ValueField cboStatus;
        private ElteRio.Windows.Separator separator8;
        private ElteRio.Windows.Separator separator7;
        private ElteRio.Windows.Separator separator2;
        private ElteRio.Windows.TextBoxField fldIBAN;
        private ElteRio.Windows.Separator separator1;
        private ElteRio.Windows.TextBoxField fldAccountNumber;
        private ElteRio.Windows.PanelEx pnlRight;
        private ElteRio.Windows.Separator separator13;
        private ElteRio.Windows.Separator separator10;
        private ElteRio.Windows.TextBoxField fldEmail;
        private ElteRio.Windows.Separator separator14;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.TableLayoutPanelEx tblItemDetails;
        private ElteRio.Windows.TextBoxField fldAccountTitle;
        private ElteRio.Windows.Separator separator3;
        private ElteRio.Windows.TextBoxField fldBankName;
        private ElteRio.Windows.Separator separator4;
        private ElteRio.Windows.TextBoxField fldBranchCode;
        private ElteRio.Windows.Separator separator5;
        private ElteRio.Windows.TextBoxField fldBranchName;
        private ElteRio.Windows.Separator separator6;
        private ElteRio.Windows.TextBoxField fldSWIFTCode;
        private ElteRio.Windows.Separator separator9;
        private ElteRio.Windows.Separator separator11;
        private ElteRio.Windows.TextBoxField fldPhone;
        private ElteRio.Windows.Separator separator12;
        private ElteRio.Windows.TextBoxField fldFax;
        private ElteRio.Windows.TextBoxField fldStateOrProvince;
        private ElteRio.Windows.Separator separator15;
        private ElteRio.Windows.TextBoxField fldCity;
    }
}
