/*
 * Edits one delivery address for an account in a modal dialog. Before showing it, the caller sets
 * AccountId, AccountNumber, AccountName and, to edit an existing address, OrderDeliveryAddress. On
 * load, the dialog fills the country list from the client cache, then either copies the given
 * address into the fields or picks a default country. Save requires a phone or a mobile number,
 * creates a new record if none was supplied, copies the fields back and saves through LinkedPOS.
 * The dialog closes with OK only when the save returns SUCCESS.
 */
using System;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;


namespace ElteRio.LinkedPOS
{
    public partial class DeliveryAddressEditorDialog : ThemedForm
    {
        #region Fields

        private string m_AccountId = "";
        private string m_AccountNumber = "";
        private string m_AccountName = "";
        /// <summary>
        /// A null value means a new address is being entered. Save then creates the record here, so
        /// after OK the caller reads the saved object from OrderDeliveryAddress.
        /// </summary>
        private VMOrderDeliveryAddress m_OrderDeliveryAddress;
        #endregion

        #region Properties
        public string AccountId
        {
            get { return m_AccountId; }
            set { m_AccountId = value; }
        }
        public string AccountNumber
        {
            get { return m_AccountNumber; }
            set { m_AccountNumber = value; }
        }
        public string AccountName
        {
            get { return m_AccountName; }
            set { m_AccountName = value; }
        }
        public VMOrderDeliveryAddress OrderDeliveryAddress
        {
            get { return m_OrderDeliveryAddress; }
            set { m_OrderDeliveryAddress = value; }
        }
        #endregion

        #region Constructors
        public DeliveryAddressEditorDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();

        }
        #endregion

        #region Event Handlers
        private void DeliveryAddressEditorDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;


            // The caption holds the resource key "DELIVERY_ADDRESS", which is replaced here by its
            // localized text.
            Text = CLocale.GetTextByName(Text);

            fldAccountNumber._Value = this.AccountNumber;
            fldCustomerName._Value = this.AccountName;

            // Countries are added before any _SelectedValue assignment below, so that the chosen
            // ISO value has an item to match.
            foreach (VMCacheStrItem oItem in CClientContext.Current.LinkedPOS.Cache.Countries)
                cboCountry.AddItem(new CListBoxStringItem {Text = oItem.Txt, Value = oItem.Val, Tag = oItem});

            if (OrderDeliveryAddress == null)
            {
                // For a new address, the default country comes from a valid license; otherwise it
                // falls back to "GB".
                if (CLicenseInfo.INSTANCE.IsValid)
                    cboCountry._SelectedValue = CLicenseInfo.INSTANCE.CountryISO;
                else
                    cboCountry._SelectedValue = "GB";
            }
            else
            {
                fldPhone._Value = OrderDeliveryAddress.Phone;
                fldMobile._Value = OrderDeliveryAddress.Mobile;
                fldFlatOrHouse._Value = OrderDeliveryAddress.FlatOrHouse;
                fldAreaOrBlock._Value = OrderDeliveryAddress.AreaOrBlock;
                fldAddress._Value = OrderDeliveryAddress.Address;
                fldCity._Value = OrderDeliveryAddress.City;
                fldStatesOrProvince._Value = OrderDeliveryAddress.StateOrProvince;
                fldZipOrPostalCode._Value = OrderDeliveryAddress.ZipCode;
                cboCountry._SelectedValue = OrderDeliveryAddress.CountryISOFK;
            }

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty. For example, Phone "  " with Mobile "" shows
            // the error and returns with nothing saved, and the dialog stays open.
            if (string.IsNullOrWhiteSpace(fldPhone._Value) && string.IsNullOrWhiteSpace(fldMobile._Value))
            {
                Msg.Err(CLocale.GetTextByName("PROVIDE_PHONE_OR_MOBILE", "Phone or Mobile must be provided."));
                return;
            }

            if (m_OrderDeliveryAddress == null)
            {
                // A fresh Guid key and the Add action mark a new record for the account the caller
                // set.
                m_OrderDeliveryAddress = new VMOrderDeliveryAddress()
                {
                    Action = enAction.Add, OrderDeliveryAddressIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = AccountId
                };
            }

            m_OrderDeliveryAddress.Phone = fldPhone._Value;
            m_OrderDeliveryAddress.Mobile = fldMobile._Value;
            m_OrderDeliveryAddress.FlatOrHouse = fldFlatOrHouse._Value;
            m_OrderDeliveryAddress.AreaOrBlock = fldAreaOrBlock._Value;
            m_OrderDeliveryAddress.Address = fldAddress._Value;
            m_OrderDeliveryAddress.City = fldCity._Value;
            m_OrderDeliveryAddress.StateOrProvince = fldStatesOrProvince._Value;
            m_OrderDeliveryAddress.ZipCode = fldZipOrPostalCode._Value;
            m_OrderDeliveryAddress.CountryISOFK = cboCountry._SelectedValue;

            // OrderDeliveryAddress returns the same object that was just filled in from
            // m_OrderDeliveryAddress.
            enReturnCode     oRC = CClientContext.Current.LinkedPOS.SaveUpdateOrderDeliveryAddress(OrderDeliveryAddress);
            if (oRC == enReturnCode.SUCCESS)
            {
                // Action is reset only after a successful save. On failure, a new record keeps Add
                // and its key, so pressing Save again resubmits the same record.
                OrderDeliveryAddress.Action = enAction.Normal;
                this.DialogResult = DialogResult.OK;
                return;
            }

            // The return code's name serves as the localization key for the error text.
            Msg.Err(CLocale.GetTextByName(oRC.ToString()));

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The dialog closes without changing OrderDeliveryAddress.
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion
    }
}
