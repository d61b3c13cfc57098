using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Front desk alert of the stays due to end (checked in, leaving by tomorrow or overdue) and the
    /// bookings due to arrive (reserved, starting by tomorrow or overdue). Open returns the chosen
    /// stay's id in SelectedPropertyReservationId. However it closes, the alert stays quiet until
    /// NextAlertDisplayDateTime, the chosen number of minutes later.
    /// </summary>
    public partial class PropertyOverdueAlertDialog : ThemedForm
    {
        private static readonly int[] RemindMinutes = new int[] { 15, 30, 60, 120, 240 };
        private readonly SortedList<int, CPropertyFloor> m_PropertyFloorPlanMap;

        /// <summary>
        /// When the alert was last shown; the front desk clears it when it loads.
        /// </summary>
        public static DateTime? LastAlertDisplayDateTime { get; set; }

        /// <summary>
        /// No alert is shown before this time.
        /// </summary>
        public static DateTime? NextAlertDisplayDateTime { get; set; }

        public string SelectedPropertyReservationId { get; private set; }

        public PropertyOverdueAlertDialog(SortedList<int, CPropertyFloor> _PropertyFloorPlanMap)
        {
            m_PropertyFloorPlanMap = _PropertyFloorPlanMap ?? new SortedList<int, CPropertyFloor>();
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void PropertyOverdueAlertDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            LastAlertDisplayDateTime = DateTime.Now;
            Text = CLocale.GetTextByName("ARRIVALS_AND_DEPARTURES", "Arrivals and Departures");
            lblHeading.Text = Text;

            foreach (int minutes in RemindMinutes)
            {
                cboRemindAgainIn.AddItem(new CListBoxInt32Item() { Text = string.Format(CLocale.GetTextByName("N_MINUTES", "{0} minutes"), minutes), Value = minutes });
            }
            cboRemindAgainIn._SelectedValue = RemindMinutes[0];

            dgvReservations.Columns.Add("Due", CLocale.GetTextByName("DUE", "Due"));
            dgvReservations.Columns.Add("ReservationNumber", CLocale.GetTextByName("RESERVATION_NO", "Reservation No."));
            dgvReservations.Columns.Add("AccountName", CLocale.GetTextByName("GUEST", "Guest"));
            dgvReservations.Columns.Add("Unit", CLocale.GetTextByName("UNIT", "Unit"));
            dgvReservations.Columns.Add("ReserveFrom", CLocale.GetTextByName("FROM", "From"));
            dgvReservations.Columns.Add("ReserveTo", CLocale.GetTextByName("TO", "To"));

            AddReservations(enPropertyReservationStatus.CheckedIn, "ReserveTo", CLocale.GetTextByName("DEPARTURE", "Departure"));
            AddReservations(enPropertyReservationStatus.Reserved, "ReserveFrom", CLocale.GetTextByName("ARRIVAL", "Arrival"));

            btnOpen.Enabled = dgvReservations.Rows.Count > 0;
            ActiveControl = dgvReservations;
        }

        /// <summary>
        /// Adds the stays of the given status whose date column falls by the end of tomorrow,
        /// overdue ones included.
        /// </summary>
        private void AddReservations(enPropertyReservationStatus _Status, string _DateColumn, string _Due)
        {
            CDFilter statusFilter = new CDFilter()
            {
                FieldName = "PropertyReservationStatusIdFK",
                ContentType = enContentType.Number,
                CLRDataType = typeof(Int32).ToString(),
                Operator = CDFilter.EqualTo
            };
            statusFilter.Values.Add(((int)_Status).ToString());

            CDFilter dateFilter = new CDFilter()
            {
                FieldName = _DateColumn,
                ContentType = enContentType.DateTime,
                CLRDataType = typeof(DateTime).ToString(),
                Operator = "Between"
            };
            dateFilter.Values.Add(SqlDateTime.MinValue.Value);
            dateFilter.Values.Add(CTypeHelper.ToEndOfDay(DateTime.Today.AddDays(1)));

            List<VMPropertyReservations> reservations = new List<VMPropertyReservations>();
            CClientContext.Current.LinkedPOS.GetPropertyReservations(new List<CDFilter>() { statusFilter, dateFilter }, false, ref reservations);
            if (reservations == null)
                return;

            foreach (VMPropertyReservations reservation in reservations)
            {
                string floorName = m_PropertyFloorPlanMap.ContainsKey(reservation.PropertyFloorId) ? m_PropertyFloorPlanMap[reservation.PropertyFloorId].PropertyFloorName : reservation.PropertyFloorName;
                int index = dgvReservations.Rows.Add(
                    _Due,
                    reservation.ReservationNumber,
                    reservation.AccountName,
                    string.Format("{0}@{1}", reservation.PropertyUnitName, floorName),
                    CFormatHelper.FormDateTime(reservation.ReserveFrom, CLocale.DateFormat),
                    CFormatHelper.FormDateTime(reservation.ReserveTo, CLocale.DateFormat));
                dgvReservations.Rows[index].Tag = reservation;
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            VMPropertyReservations reservation = dgvReservations.CurrentRow?.Tag as VMPropertyReservations;
            if (reservation == null)
                return;

            SelectedPropertyReservationId = reservation.PropertyReservationIdPK;
            DialogResult = DialogResult.OK;
        }

        private void dgvReservations_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                btnOpen_Click(sender, e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            int minutes = cboRemindAgainIn._SelectedValue > 0 ? cboRemindAgainIn._SelectedValue : RemindMinutes[0];
            NextAlertDisplayDateTime = DateTime.Now.AddMinutes(minutes);
            base.OnFormClosed(e);
        }
    }
}
