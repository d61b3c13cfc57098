/*
 * Shows one delivery address in read-only fields and lets the user either choose it or edit it.
 * The caller sets the account properties and OrderDeliveryAddress before the control loads. Load
 * copies nine address values into the fields once. Select raises OnOrderDeliveryAddressSelected
 * with the stored address. Modify opens an editor dialog, and on OK it swaps in the edited address
 * and copies the same nine values again.
 */
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class DeliveryAddressControl : UserControl
    {
        private string m_AccountId = "";
        private string m_AccountNumber = "";
        private string m_AccountName = "";
        /// <summary>
        /// Holds the address on display. It may stay null, and btnModify_Click replaces it only
        /// when the editor returns OK.
        /// </summary>
        private VMOrderDeliveryAddress m_OrderDeliveryAddress;
        public event OrderDeliveryAddressSelected OnOrderDeliveryAddressSelected;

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

        public DeliveryAddressControl()
        {
            InitializeComponent();
        }

        private void DeliveryAddressControl_Load(object sender, EventArgs e)
        {
            // With no address set, every field keeps the empty value the designer gave it.
            if (OrderDeliveryAddress == null)
                return;

            fldPhone._Value = OrderDeliveryAddress.Phone;
            fldMobile._Value = OrderDeliveryAddress.Mobile;
            fldFlatOrHouse._Value = OrderDeliveryAddress.FlatOrHouse;
            fldAreaOrBlock._Value = OrderDeliveryAddress.AreaOrBlock;
            fldAddress._Value = OrderDeliveryAddress.Address;
            fldCity._Value = OrderDeliveryAddress.City;
            fldStatesOrProvince._Value = OrderDeliveryAddress.StateOrProvince;
            fldZipOrPostalCode._Value = OrderDeliveryAddress.ZipCode;
            fldCountry._Value = OrderDeliveryAddress.CountryName;
        }

        private void tbnSelect_Click(object sender, EventArgs e)
        {
            // With no subscribers the click does nothing. The handler gets the stored reference,
            // which may be null.
            if (OnOrderDeliveryAddressSelected != null)
                OnOrderDeliveryAddressSelected(OrderDeliveryAddress);
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog once it closes, whatever result it returns.
            using (var dlg = new DeliveryAddressEditorDialog())
            {
                dlg.AccountId = AccountId;
                dlg.AccountNumber = AccountNumber;
                dlg.AccountName = AccountName;
                dlg.OrderDeliveryAddress = OrderDeliveryAddress;

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The fields are refilled from the dialog's address with the same nine
                    // assignments Load makes, so the two lists must change together.
                    OrderDeliveryAddress = dlg.OrderDeliveryAddress;

                    fldPhone._Value = OrderDeliveryAddress.Phone;
                    fldMobile._Value = OrderDeliveryAddress.Mobile;
                    fldFlatOrHouse._Value = OrderDeliveryAddress.FlatOrHouse;
                    fldAreaOrBlock._Value = OrderDeliveryAddress.AreaOrBlock;
                    fldAddress._Value = OrderDeliveryAddress.Address;
                    fldCity._Value = OrderDeliveryAddress.City;
                    fldStatesOrProvince._Value = OrderDeliveryAddress.StateOrProvince;
                    fldZipOrPostalCode._Value = OrderDeliveryAddress.ZipCode;
                    fldCountry._Value = OrderDeliveryAddress.CountryName;
                }
            }
        }
    }
}
