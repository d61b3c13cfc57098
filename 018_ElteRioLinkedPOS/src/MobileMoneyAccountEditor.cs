/*
 * Edits one mobile money account held in a view model that the caller reads and writes through the
 * public properties. The caller sets ObjectMode, and for updates the account, before the form
 * loads, because the load handler reads both. Loading fills the status list from the cached
 * statuses, then either preselects a default status for a new account or copies the model into the
 * fields. Saving checks three required fields, copies every field back into the same model object,
 * and sends it to SaveUpdateMobileMoneyAccount. The form closes with OK only when that call
 * returns NoError.
 */
using System;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using System.Diagnostics;

namespace ElteRio.LinkedPOS
{
    public partial class MobileMoneyAccountEditor : ThemedForm
    {
       
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private enObjectMode m_ObjectMode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMMobileMoneyAccounts m_MobileMoneyAccount;

        public enObjectMode ObjectMode
        {
            get { return m_ObjectMode; }
            set { m_ObjectMode = value; }
        }
        public VMMobileMoneyAccounts _MobileMoneyAccount
        {
            get { return m_MobileMoneyAccount; }
            set { m_MobileMoneyAccount = value; }
        }

        /// <summary>
        /// Starts with a fresh model marked Add, so a caller opening the form in add mode does not
        /// have to supply one.
        /// </summary>
        public MobileMoneyAccountEditor()
        {
           m_MobileMoneyAccount = new VMMobileMoneyAccounts() { Action = enAction.Add };
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void DebitCardAccountEditor_Load(object sender, EventArgs e)
        {

            foreach (VMCacheIntItem statusItem in CClientContext.Current.LinkedPOS.Cache.Statuses)
            {
                // Each cached status becomes an item whose Value is the status id; the cached item
                // itself is kept in Tag.
                this.cboStatus.AddItem(new CListBoxInt32Item { Text = statusItem.Txt, Value = statusItem.Val, Tag = statusItem });
            }

            if (ObjectMode == enObjectMode.Add)
            {
                this.m_MobileMoneyAccount.Action = enAction.Add;
             
                // New accounts start with status value 1 selected.
                cboStatus._SelectedValue = 1;
            }
            else
            {
                this.m_MobileMoneyAccount.Action = enAction.Update;


                fldAccountNumber._Value = this.m_MobileMoneyAccount.AccountNumber;
                fldAccountTitle._Value = this.m_MobileMoneyAccount.AccountTitle;
                fldProviderName._Value = this.m_MobileMoneyAccount.ProviderName;
                fldProviderEmail._Value = this.m_MobileMoneyAccount.ProviderBranchEmail;
                fldProviderPhone._Value = this.m_MobileMoneyAccount.ProviderBranchPhone;
                fldProviderFax._Value = this.m_MobileMoneyAccount.ProviderBranchFax;
               
                fldProviderAddress._Value = this.m_MobileMoneyAccount.ProviderBranchAddress;
                fldCity._Value = this.m_MobileMoneyAccount.City;
                fldStateOrProvince._Value = this.m_MobileMoneyAccount.StateOrProvince;
                // The combo holds Int64 values, so the int foreign key is widened to long before
                // it is selected.
                cboStatus._SelectedValue = (long)this.m_MobileMoneyAccount.StatusIdFK;
           
                // In update mode the account number and title cannot be edited, so saving writes
                // back the values that were loaded.
                fldAccountNumber._ReadOnly = true;
                fldAccountTitle._ReadOnly = true;
           
            }

        }

        protected override void OnVisibleFirstTime(EventArgs e)
        {
            base.OnVisibleFirstTime(e);
            this.fldAccountNumber.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {

            // The checks run in order, and the first empty field shows a localized error, takes
            // focus and stops the save. Whitespace-only input such as "  " counts as empty.
            if (string.IsNullOrWhiteSpace( this.fldAccountNumber._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldAccountNumber._LabelDisplayText));
                fldAccountNumber.Focus();
                return;
            }

            if (string.IsNullOrWhiteSpace(this.fldAccountTitle._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldAccountTitle._LabelDisplayText));
                fldAccountTitle.Focus();
                return;
            }

            if (string.IsNullOrWhiteSpace(this.fldProviderName._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldProviderName._LabelDisplayText));
                fldProviderName.Focus();
                return;
            }

            try
            {
             CDT.GetCurrentDateTime(); 
                decimal now = (decimal)(CDT.GetCurrentDateTime().Ticks);

                if (ObjectMode == enObjectMode.Add)
                    this.m_MobileMoneyAccount.Action = enAction.Add;
                else
                    this.m_MobileMoneyAccount.Action = enAction.Update;

                // Only the account number is trimmed. The other text fields are stored exactly as
                // typed.
                this.m_MobileMoneyAccount.AccountNumber = (fldAccountNumber._Value ?? "").Trim();
                this.m_MobileMoneyAccount.AccountTitle = fldAccountTitle._Value;
                this.m_MobileMoneyAccount.ProviderName = fldProviderName._Value;
                this.m_MobileMoneyAccount.ProviderBranchEmail = fldProviderEmail._Value;
                this.m_MobileMoneyAccount.ProviderBranchPhone = fldProviderPhone._Value;
                this.m_MobileMoneyAccount.ProviderBranchFax = fldProviderFax._Value;
                this.m_MobileMoneyAccount.ProviderBranchAddress = fldProviderAddress._Value;
                this.m_MobileMoneyAccount.City = fldCity._Value;
                this.m_MobileMoneyAccount.StateOrProvince = fldStateOrProvince._Value;
                // The selected Int64 value is narrowed back to int for the status foreign key.
                this.m_MobileMoneyAccount.StatusIdFK = (int)cboStatus._SelectedValue;

                // The model is already overwritten at this point. If the save fails, the object
                // the caller holds still carries the form's values.
                enReturnCode returnCode = CClientContext.Current.LinkedPOS.SaveUpdateMobileMoneyAccount(this.m_MobileMoneyAccount);
                switch (returnCode)
                {
                    case enReturnCode.NoError:
                   
                        this.DialogResult = DialogResult.OK;
                        break;

                    default:
                        // Any other return code goes to the shared handler. DialogResult stays
                        // unset, so the dialog remains open for corrections.
                        ReturnCodeHandler.Handle(returnCode);
                        break;
                
                }  


            }
            catch (Exception ex)
            {
                // Exceptions from the save are only logged and the dialog stays open, without a
                // message to the user.
                CLoggingHelper.INSTANCE.Write(ex);
            }



        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting Cancel closes a modal dialog without calling the save.
            this.DialogResult = DialogResult.Cancel;
        }

    }
}
