using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Lists the checked-in and reserved stays of one unit and lets the front desk open one, or
    /// start a new check-in or reservation on the unit. After OK the caller reads UserAction
    /// ("OPEN", "CHECK_IN" or "RESERVE") and, for OPEN, PropertyReservation.
    /// </summary>
    public partial class PropertyUnitReservationsListDialog : ThemedForm
    {
        private List<VMPropertyReservations> m_Reservations = new List<VMPropertyReservations>();

        public int PropertyFloorId { get; set; }
        public string PropertyFloorName { get; set; }
        public int PropertyUnitId { get; set; }
        public string PropertyUnitName { get; set; }

        public string UserAction { get; private set; } = "";
        public VMPropertyReservations PropertyReservation { get; private set; }

        public PropertyUnitReservationsListDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void PropertyUnitReservationsListDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = string.Format("{0}@{1} - {2}", PropertyUnitName, PropertyFloorName, CLocale.GetTextByName("RESERVATIONS", "Reservations"));
            lblHeading.Text = Text;

            dgvReservations.Columns.Add("ReservationNumber", CLocale.GetTextByName("RESERVATION_NO", "Reservation No."));
            dgvReservations.Columns.Add("AccountName", CLocale.GetTextByName("GUEST", "Guest"));
            dgvReservations.Columns.Add("ReserveFrom", CLocale.GetTextByName("FROM", "From"));
            dgvReservations.Columns.Add("ReserveTo", CLocale.GetTextByName("TO", "To"));
            dgvReservations.Columns.Add("Status", CLocale.GetTextByName("STATUS", "Status"));

            CClientContext.Current.LinkedPOS.GetPropertyReservationOnly(PropertyFloorId, PropertyUnitId,
                new enPropertyReservationStatus[] { enPropertyReservationStatus.CheckedIn, enPropertyReservationStatus.Reserved },
                ref m_Reservations, "ReservationNumber");

            if (m_Reservations != null)
            {
                foreach (VMPropertyReservations reservation in m_Reservations)
                {
                    int index = dgvReservations.Rows.Add(
                        reservation.ReservationNumber,
                        reservation.AccountName,
                        CFormatHelper.FormDateTime(reservation.ReserveFrom, CLocale.DateFormat),
                        CFormatHelper.FormDateTime(reservation.ReserveTo, CLocale.DateFormat),
                        CLocale.GetTextByName(((enPropertyReservationStatus)reservation.PropertyReservationStatusIdFK).ToString()));
                    dgvReservations.Rows[index].Tag = reservation;
                }
            }

            btnOpen.Enabled = dgvReservations.Rows.Count > 0;
            ActiveControl = dgvReservations;
        }

        private void CloseWith(string _UserAction)
        {
            UserAction = _UserAction;
            DialogResult = DialogResult.OK;
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            PropertyReservation = dgvReservations.CurrentRow?.Tag as VMPropertyReservations;
            if (PropertyReservation == null)
                return;

            CloseWith("OPEN");
        }

        private void dgvReservations_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                btnOpen_Click(sender, e);
        }

        private void btnCheckIn_Click(object sender, EventArgs e)
        {
            CloseWith("CHECK_IN");
        }

        private void btnReserve_Click(object sender, EventArgs e)
        {
            CloseWith("RESERVE");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
