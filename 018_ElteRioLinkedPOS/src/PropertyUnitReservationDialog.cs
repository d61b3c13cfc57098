using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Books a property unit for a guest over a range of nights. OK writes the reservation with
    /// one room charge per night (the unit's charge for that weekday, with the unit's taxes),
    /// raises OnOKDialog and closes. PropertyReservation holds what was saved; a reservation passed
    /// in is changed in place (its other charges and payments are kept).
    /// </summary>
    public partial class PropertyUnitReservationDialog : ThemedForm
    {
        private VMAccounts m_Guest = null;
        private VMPropertyDefinitions m_PropertyDefinition = null;

        public event OKDialog OnOKDialog;

        public int PropertyFloorId { get; set; }
        public string PropertyFloorName { get; set; }
        public int PropertyUnitId { get; set; }
        public string PropertyUnitName { get; set; }
        public VMPropertyReservations PropertyReservation { get; set; }

        /// <summary>
        /// The status the stay is saved with: Reserved here, CheckedIn for the check-in dialog.
        /// </summary>
        protected virtual enPropertyReservationStatus ReservationStatus
        {
            get { return enPropertyReservationStatus.Reserved; }
        }

        public PropertyUnitReservationDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private bool IsCheckIn
        {
            get { return ReservationStatus == enPropertyReservationStatus.CheckedIn; }
        }

        private void PropertyUnitReservationDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            string heading = IsCheckIn ? "CHECK_IN" : "RESERVATION";
            Text = string.Format("{0}@{1} - {2}", PropertyUnitName, PropertyFloorName, CLocale.GetTextByName(heading, IsCheckIn ? "Check In" : "Reservation"));
            lblHeading.Text = Text;
            btnOK.Text = CLocale.GetTextByName(heading, IsCheckIn ? "Check In" : "Reserve");
            fldUnit._Value = string.Format("{0}@{1}", PropertyUnitName, PropertyFloorName);

            CClientContext.Current.LinkedPOS.GetPropertyUnit(PropertyFloorId, PropertyUnitId, ref m_PropertyDefinition);
            if (m_PropertyDefinition != null)
            {
                nfAdults._MaximumValue = Math.Max(1, m_PropertyDefinition.MaxGuestAllowed);
            }

            DateTime from = DateTime.Today;
            DateTime to = DateTime.Today.AddDays(1);
            if (PropertyReservation != null)
            {
                if (!string.IsNullOrWhiteSpace(PropertyReservation.AccountIdFK))
                {
                    CClientContext.Current.LinkedPOS.GetAccount(PropertyReservation.AccountIdFK, ref m_Guest);
                }
                if (PropertyReservation.ReserveFrom.Date >= DateTime.Today) from = PropertyReservation.ReserveFrom.Date;
                if (PropertyReservation.ReserveTo.Date > from) to = PropertyReservation.ReserveTo.Date;
                nfAdults._Value = Math.Max(1, PropertyReservation.GuestCountAdults);
                nfChildren._Value = PropertyReservation.GuestCountChildren;
                fldComments._Value = PropertyReservation.Comments ?? "";
            }
            // A check-in starts today.
            if (IsCheckIn)
            {
                from = DateTime.Today;
                fldReserveFrom._ReadOnly = true;
            }

            fldGuest._Value = m_Guest?.AccountName ?? PropertyReservation?.AccountName ?? "";
            fldReserveFrom._Value = from;
            fldReserveTo._Value = to > from ? to : from.AddDays(1);
            ShowCharges();
            ActiveControl = btnSelectGuest;
        }

        private void btnSelectGuest_Click(object sender, EventArgs e)
        {
            using (CustomerLookupDialog dlg = new CustomerLookupDialog())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK && dlg.Account != null)
                {
                    VMAccounts guest = null;
                    CClientContext.Current.LinkedPOS.GetAccount(dlg.Account.AccountIdPK, ref guest);
                    m_Guest = guest ?? dlg.Account;
                    fldGuest._Value = m_Guest.AccountName;
                }
            }
        }

        private void fldDates__OnValueChanged(DateTimeField _Field, DateTime _NewValue)
        {
            ShowCharges();
        }

        /// <summary>
        /// The nightly room charges of the chosen dates, one per night from the first date up to
        /// (not including) the last.
        /// </summary>
        private List<VMPropertyReservationBilling> BuildRoomCharges(string _PropertyReservationId, DateTime _From, DateTime _To)
        {
            List<VMPropertyReservationBilling> bills = new List<VMPropertyReservationBilling>();
            for (DateTime night = _From.Date; night < _To.Date; night = night.AddDays(1))
            {
                // Unit charges are kept Monday (0) to Sunday (6).
                int weekday = ((int)night.DayOfWeek + 6) % 7;
                VMPropertyUnitCharges unitCharges = m_PropertyDefinition?.PropertyUnitCharges?.FirstOrDefault(c => c.DisplayOrder == weekday);
                decimal charge = unitCharges != null ? unitCharges.Charges : (m_PropertyDefinition?.ChargesPerNight ?? 0.0M);

                VMPropertyReservationBilling bill = new VMPropertyReservationBilling()
                {
                    Action = enAction.Add,
                    PropertyReservationBillingIdPK = Guid.NewGuid().ToString(),
                    PropertyReservationIdFK = _PropertyReservationId,
                    Description = string.Format("{0} - {1}", PropertyUnitName, CFormatHelper.FormDateTime(night, CLocale.DateFormat)),
                    BillingType = (int)enBillingType.RoomBooking,
                    BillingDate = night,
                    ConfiguredBillingAmount = charge,
                    BillingAmount = charge,
                    DiscountAmount = 0.0M,
                    TaxableBillingAmount = charge,
                    TaxAmount = 0.0M,
                    NetBillingAmount = charge
                };
                m_PropertyDefinition.AppyPropertyTaxRules(bill);
                foreach (VMPropertyReservationBillTaxes tax in bill.PropertyReservationBillTaxes)
                {
                    tax.PropertyReservationIdFK = _PropertyReservationId;
                    tax.PropertyReservationBillingIdFK = bill.PropertyReservationBillingIdPK;
                }
                bills.Add(bill);
            }
            return bills;
        }

        private void ShowCharges()
        {
            if (fldReserveFrom._Value == null || fldReserveTo._Value == null)
                return;

            decimal total = BuildRoomCharges("", fldReserveFrom._Value.Value, fldReserveTo._Value.Value).Sum(b => b.NetBillingAmount);
            fldCharges._Value = CFormatHelper.FormatNumber(total, CLocale.DigitsAfterDecimalInAmount);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (m_Guest == null && string.IsNullOrWhiteSpace(PropertyReservation?.AccountIdFK))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Please select {0}."), fldGuest._LabelDisplayText), this);
                return;
            }
            if (fldReserveFrom._Value == null || fldReserveTo._Value == null || fldReserveTo._Value.Value.Date <= fldReserveFrom._Value.Value.Date)
            {
                Msg.Err(CLocale.GetTextByName("ERR_INVALID_RESERVATION_DATES", "The stay must end at least one day after it starts."), this);
                return;
            }
            if (fldReserveFrom._Value.Value.Date < DateTime.Today)
            {
                Msg.Err(CLocale.GetTextByName("ERR_RESERVATION_IN_PAST", "A stay cannot start in the past."), this);
                return;
            }
            if (m_PropertyDefinition != null && (nfAdults._Value + nfChildren._Value) > m_PropertyDefinition.MaxGuestAllowed)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_MAX_GUESTS_EXCEEDED", "This unit takes at most {0} guests."), m_PropertyDefinition.MaxGuestAllowed), this);
                return;
            }

            // The unit must be free for the chosen nights: no other checked-in or reserved stay
            // on it may overlap them.
            List<VMPropertyReservations> stays = new List<VMPropertyReservations>();
            CClientContext.Current.LinkedPOS.GetPropertyReservationOnly(PropertyFloorId, PropertyUnitId,
                new enPropertyReservationStatus[] { enPropertyReservationStatus.CheckedIn, enPropertyReservationStatus.Reserved }, ref stays, "ReservationNumber");
            VMPropertyReservations clash = stays?.FirstOrDefault(r =>
                string.Compare(r.PropertyReservationIdPK, PropertyReservation?.PropertyReservationIdPK, true) != 0
                && r.ReserveFrom.Date < fldReserveTo._Value.Value.Date
                && r.ReserveTo.Date > fldReserveFrom._Value.Value.Date);
            if (clash != null)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_UNIT_NOT_AVAILABLE", "The unit is taken from {0} to {1} (reservation {2})."),
                    CFormatHelper.FormDateTime(clash.ReserveFrom, CLocale.DateFormat), CFormatHelper.FormDateTime(clash.ReserveTo, CLocale.DateFormat), clash.ReservationNumber), this);
                return;
            }

            DateTime now = CUtility.GetCurrentDateTime();
            bool isNew = PropertyReservation == null || PropertyReservation.Action == enAction.Add;
            VMPropertyReservations reservation = PropertyReservation ?? new VMPropertyReservations();

            if (isNew)
            {
                reservation.Action = enAction.New;
                reservation.ReservationDate = now;
                reservation.CreatedDate = now;
                reservation.CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                reservation.CreatedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
                reservation.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                reservation.OfficeName = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOfficeName;
                reservation.SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
                reservation.SalesDeskName = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDeskName;
                reservation.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;
            }
            else
            {
                reservation.Action = enAction.Edit;
            }
            reservation.ModifiedDate = now;
            reservation.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            reservation.ModifiedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;

            reservation.PropertyFloorId = PropertyFloorId;
            reservation.PropertyFloorName = PropertyFloorName;
            reservation.PropertyUnitId = PropertyUnitId;
            reservation.PropertyUnitName = PropertyUnitName;

            if (m_Guest != null)
            {
                reservation.Guest = m_Guest;
                reservation.AccountIdFK = m_Guest.AccountIdPK;
                reservation.AccountCode = m_Guest.AccountCode;
                reservation.AccountName = m_Guest.AccountName;
                reservation.Phone = m_Guest.Phone;
                reservation.Mobile = m_Guest.Mobile;
                reservation.PostalAddress = m_Guest.PostalAddress;
                reservation.City = m_Guest.City;
                reservation.District = m_Guest.District;
                reservation.StateOrProvince = m_Guest.StateOrProvince;
                reservation.ZipCode = m_Guest.ZipCode;
                reservation.CountryName = m_Guest.CountryName;
            }

            // A check-in starts now; a reservation at the start of its first day.
            reservation.ReserveFrom = IsCheckIn ? now : fldReserveFrom._Value.Value.Date;
            reservation.ReserveTo = fldReserveTo._Value.Value.Date;
            reservation.GuestCountAdults = (int)nfAdults._Value;
            reservation.GuestCountChildren = (int)nfChildren._Value;
            reservation.Comments = (fldComments._Value ?? "").Trim();
            reservation.PropertyReservationStatusIdFK = (int)ReservationStatus;
            reservation.PropertyReservationStatusName = ReservationStatus.ToString();

            // The room charges follow the dates; other charges stay as they are.
            reservation.PropertyReservationBilling.RemoveAll(b => b.BillingType == (int)enBillingType.RoomBooking);
            int serial = reservation.PropertyReservationBilling.Count > 0 ? reservation.PropertyReservationBilling.Max(b => b.SerialNumber) : 0;
            foreach (VMPropertyReservationBilling bill in BuildRoomCharges(reservation.PropertyReservationIdPK, fldReserveFrom._Value.Value, reservation.ReserveTo))
            {
                bill.SerialNumber = ++serial;
                reservation.PropertyReservationBilling.Add(bill);
            }

            reservation.GrandSubTotal = Math.Round(reservation.PropertyReservationBilling.Sum(b => b.BillingAmount), CLocale.DigitsAfterDecimalInAmount);
            reservation.GrandDiscountAmount = Math.Round(reservation.PropertyReservationBilling.Sum(b => b.DiscountAmount), CLocale.DigitsAfterDecimalInAmount);
            reservation.GrandTaxableSubTotal = Math.Round(reservation.PropertyReservationBilling.Sum(b => b.TaxableBillingAmount), CLocale.DigitsAfterDecimalInAmount);
            reservation.GrandTaxAmount = Math.Round(reservation.PropertyReservationBilling.Sum(b => b.TaxAmount), CLocale.DigitsAfterDecimalInAmount);
            reservation.GrandTotal = Math.Round(reservation.PropertyReservationBilling.Sum(b => b.NetBillingAmount), CLocale.DigitsAfterDecimalInAmount);
            reservation.UnpaidUnsettled = Math.Round(reservation.GrandTotal - reservation.PaidSettled, CLocale.DigitsAfterDecimalInAmount);

            enReturnCode ret = CClientContext.Current.LinkedPOS.SaveUpdatePropertyReservation(reservation);
            if (ret != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(ret.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ret]), this);
                return;
            }

            PropertyReservation = reservation;
            if (OnOKDialog != null)
                OnOKDialog();

            DialogResult = DialogResult.OK;
            // The front desk also shows this dialog modeless; closing ends it either way.
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
