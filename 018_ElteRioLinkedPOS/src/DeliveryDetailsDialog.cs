/*
 * Collects the customer, delivery address, delivery rider, delivery order number and note for a
 * delivery order, and keeps them in the m_ fields shared by every handler. The caller may preset
 * these through the properties. Load copies the customer name and any existing note into the
 * fields, and SetProperties redraws the address and rider fields from the current state after
 * every change. The steps must run in order: a non-walk-in customer, then an address, then a
 * rider. Print and OK run the same three checks, copy the typed order number and note back into
 * the state, and raise their events for the caller to read the properties.
 */
using ElteRio.Barcoder;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class DeliveryDetailsDialog : ThemedForm
    {
        /// <summary>
        /// Starts as the walk-in account, so until another customer is chosen, address selection
        /// does nothing and Print and OK refuse.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        VMAccounts m_Customer = new VMAccounts(POSConstants.ACCOUNT_Walk_In_Customer);
        /// <summary>
        /// Null until an address is chosen or preset; while null, SetProperties shows blank address
        /// fields and the rider browse refuses to open.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        VMOrderDeliveryAddress m_OrderDeliveryAddress;
        /// <summary>
        /// Built when a rider is picked, and set to null when a different customer is chosen;
        /// Comments is filled only by Print and OK.
        /// </summary>
        VMOrderDeliveryDetails m_OrderDeliveryDetails;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string m_DeliveryOrderNumber = String.Empty;

        /// <summary>
        /// Static, so the customer lookup reopens with the last filters accepted by any instance of
        /// this dialog in the process.
        /// </summary>
        static List<CFilter> m_CustomersFilters;
        static CSelectedFilter m_CustomersSelectedFilter;

        /// <summary>
        /// Raised by btnPrint_Click only after its checks pass and the order number and note have
        /// been written back.
        /// </summary>
        public event EventHandler OnPrintDeliveryOrder;
        public event EventHandler OnSendOrderForDelivery;

        [Browsable(false)]
        public VMAccounts Customer
        {
            get
            {
                return m_Customer;
            }
            set
            {
                m_Customer = value;
            }
        }
        [Browsable(false)]
        public VMOrderDeliveryAddress OrderDeliveryAddress
        {
            get
            {
                return m_OrderDeliveryAddress;
            }
            set
            {
                m_OrderDeliveryAddress = value;
            }
        }

        [DefaultValue(null)]
        public VMOrderDeliveryDetails OrderDeliveryDetails
        {
            get
            {
                return m_OrderDeliveryDetails;
            }
            set
            {
                m_OrderDeliveryDetails = value;
            }
        }
        [Browsable(false)]
        public string DeliveryOrderNumber
        {
            get
            {
                return m_DeliveryOrderNumber;
            }
            set
            {
                // Setting this refreshes every displayed address and rider field at once, not just
                // the order number field.
                m_DeliveryOrderNumber = value;
                SetProperties();
            }
        }

        public DeliveryDetailsDialog()
        {
            InitializeComponent();
        }

        private void DeliveryDetailsDialog_Load(object sender, EventArgs e)
        {
            // In the designer, Customer and the locale lookups are not used.
            if (this.DesignMode == true)
            {
                return;
            }

            // The button's current text serves as the locale key, so this runs once per load.
            btnSelectAddress.Text = CLocale.GetTextByName(btnSelectAddress.Text);

            fldCustomer._Value = Customer.AccountName;
            if (m_OrderDeliveryDetails != null)
            {
                fldDeliveryNote._Value = m_OrderDeliveryDetails.Comments;
            }

            SetProperties();
        }

        /// <summary>
        /// The chosen account replaces the customer only after the lookup returns OK and the
        /// account is active.
        /// </summary>
        private void fldCustomer__OnBrowseClick(BrowseField _Field)
        {
            using (CustomerLookupDialog _Lookup = new CustomerLookupDialog())
            {
                _Lookup._Filters = m_CustomersFilters;
                _Lookup._SelectedFilter = m_CustomersSelectedFilter;

                if (_Lookup.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    // Filters are kept even when the chosen account is then rejected as inactive.
                    m_CustomersFilters = _Lookup._Filters;
                    m_CustomersSelectedFilter = _Lookup._SelectedFilter;

                    if (_Lookup.Account.AccountStatusIdFK != (int)enAccountStatus.Active)
                    {
                        Msg.Err(CLocale.GetTextByName("ERR_ACCOUNT_NOT_ACTIVE", "The Account is not active."));
                        return;
                    }

                    // Compares the account ids case-insensitively. A different account drops the
                    // address and rider details, which belonged to the old account; picking the
                    // same account again keeps them.
                    if (m_Customer == null || String.Compare(m_Customer.AccountIdPK, _Lookup.Account.AccountIdPK, true) != 0)
                    {
                        m_OrderDeliveryAddress = null;
                        m_OrderDeliveryDetails = null;
                    }
                    m_Customer = _Lookup.Account;
                    fldCustomer._Value = m_Customer.AccountName;
                    SetProperties();
                }
            }
        }

        private void btnSelectAddress_Click(object sender, EventArgs e)
        {
            // For no customer or the walk-in account, returns without a message.
            if (Customer == null || String.Compare(Customer.AccountIdPK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) == 0)
            {
                return;
            }

            using (DeliveryAddressListDialog _DeliveryAddress = new DeliveryAddressListDialog())
            {
                _DeliveryAddress.AccountId = Customer.AccountIdPK;
                _DeliveryAddress.AccountNumber = Customer.AccountNumber;
                _DeliveryAddress.AccountName = Customer.AccountName;

                // On cancel, the previous address stays and nothing is redrawn.
                if (_DeliveryAddress.ShowDialog(this.FindForm()) != DialogResult.OK)
                {
                    return;
                }
                // The rider details already built are left as they are.
                m_OrderDeliveryAddress = _DeliveryAddress.OrderDeliveryAddress;
            }

            SetProperties();
        }

        /// <summary>
        /// A rider can only be picked once an address exists, because the new details take their
        /// address id from OrderDeliveryAddress.
        /// </summary>
        private void fldDeliveryRider__OnBrowseClick(BrowseField _Field)
        {
            if (OrderDeliveryAddress == null)
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Value for {0} not selected. Please select a value."), CLocale.GetTextByName("DELIVERY_ADDRESS")));
                return;
            }

            using (DeliveryRiderLookupDialog _DeliveryRider = new DeliveryRiderLookupDialog())
            {
                // Cancelling the rider lookup also clears the address, so the user must select
                // both again; any earlier details object is kept.
                if (_DeliveryRider.ShowDialog(this.FindForm()) != DialogResult.OK)
                {
                    Msg.Err(CLocale.GetTextByName("DELIVERY_RIDER_NOT_SELECTED", "Delivery Rider not selected. Please select a Delivery Rider."));
                    OrderDeliveryAddress = null;
                    SetProperties();
                    return;
                }

                // Each pick makes a new details object with a fresh Guid id and status New, with
                // OrderIdFK as the empty Guid string. Assigned, created and modified times are
                // read by separate calls, and the current user is recorded as creator and
                // modifier.
                m_OrderDeliveryDetails = new VMOrderDeliveryDetails()
                {
                    Action = enAction.None,

                    OrderDeliveryIdPK = Guid.NewGuid().ToString(),
                    OrderIdFK = Guid.Empty.ToString(),

                    OrderDeliveryAddressIdFK = OrderDeliveryAddress.OrderDeliveryAddressIdPK,
                    DeliveredByUserProfileIdFK = _DeliveryRider.UserProfile.ProfileGuid,
                    DeliveredBy = _DeliveryRider.UserProfile.ProfileIdPK,
                    DeliveredByFullName = _DeliveryRider.UserProfile.FullName,

                    AssignedAtDateTime = CUtility.GetCurrentDateTime(),

                    OrderDeliveryStatusIdFK = (int)enOrderDeliveryStatus.New,

                    CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                    CreatedByFullName = CClientContext.Current.LinkedPOS.CurrentUser.FullName,
                    CreatedAtDateTime = CUtility.GetCurrentDateTime(),

                    ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                    ModifiedByFullName = CClientContext.Current.LinkedPOS.CurrentUser.FullName,
                    ModifiedAtDateTime = CUtility.GetCurrentDateTime(),
                };
            }

            SetProperties();
        }

        /// <summary>
        /// Blanks every address field first, so a null address leaves empty fields rather than
        /// values from an earlier address.
        /// </summary>
        private void SetProperties()
        {
            fldPhone._Value = "";
            fldMobile._Value = "";
            fldFlatOrHouse._Value = "";
            fldAreaOrBlock._Value = "";
            fldAddress._Value = "";
            fldCity._Value = "";
            fldStatesOrProvince._Value = "";
            fldZipOrPostalCode._Value = "";
            fldCountry._Value = "";

            if (OrderDeliveryAddress != null)
            {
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

            // With no details, the rider shows empty text and an empty id, not null.
            fldDeliveryRider._Value = "";
            fldDeliveryRider._ValueId = "";
            if (OrderDeliveryDetails != null)
            {
                fldDeliveryRider._Value = OrderDeliveryDetails.DeliveredByFullName;
                fldDeliveryRider._ValueId = OrderDeliveryDetails.DeliveredByUserProfileIdFK;
            }

            // A null order number shows as empty text.
            fldDeliveryOrderNumber._Value = DeliveryOrderNumber ?? "";
        }

        /// <summary>
        /// Runs the same checks as btnPrint_Click's sibling btnOK_Click but leaves the dialog open,
        /// so printing can happen before sending.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (Customer == null || String.Compare(Customer.AccountIdPK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) == 0)
            {
                Msg.Err(CLocale.GetTextByName("ERR_DELIVERY_FOR_WALKIN_CUSTOMER"));
                return;
            }

            if (OrderDeliveryAddress == null)
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Value for {0} not selected. Please select a value."), CLocale.GetTextByName("DELIVERY_ADDRESS")));
                return;
            }

            if (OrderDeliveryDetails == null)
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Value for {0} not selected. Please select a value."), fldDeliveryRider._LabelDisplayText));
                return;
            }

            // Written back before the event so its handlers see the text as typed.
            m_DeliveryOrderNumber = fldDeliveryOrderNumber._Value;
            OrderDeliveryDetails.Comments = fldDeliveryNote._Value;

            if (OnPrintDeliveryOrder != null)
            {
                OnPrintDeliveryOrder.Invoke(sender, e);
            }
        }

        /// <summary>
        /// Order of checks: customer, then address, then rider; the first failure shows one message
        /// and stops.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Customer == null || String.Compare(Customer.AccountIdPK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) == 0)
            {
                Msg.Err(CLocale.GetTextByName("ERR_DELIVERY_FOR_WALKIN_CUSTOMER"));
                return;
            }

            if (OrderDeliveryAddress == null)
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Value for {0} not selected. Please select a value."), CLocale.GetTextByName("DELIVERY_ADDRESS")));
                return;
            }

            if (OrderDeliveryDetails == null)
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Value for {0} not selected. Please select a value."), fldDeliveryRider._LabelDisplayText));
                return;
            }

            m_DeliveryOrderNumber = fldDeliveryOrderNumber._Value;
            // Same object as OrderDeliveryDetails, which was checked for null just above.
            m_OrderDeliveryDetails.Comments = fldDeliveryNote._Value;

            if (OnSendOrderForDelivery != null)
            {
                OnSendOrderForDelivery.Invoke(sender, e);
            }

            // Set after the event handlers return, which closes the modal dialog with OK.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Anything chosen through the browse buttons stays in the properties; callers tell a
        /// cancel apart only by DialogResult.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
