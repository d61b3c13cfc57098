using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Checks a guest into a property unit from today: the reservation dialog, saving the stay as
    /// checked in. A reservation passed in (an arriving booking) is checked in with its charges
    /// made again from today's date.
    /// </summary>
    public class PropertyUnitCheckinDialog : PropertyUnitReservationDialog
    {
        protected override enPropertyReservationStatus ReservationStatus
        {
            get { return enPropertyReservationStatus.CheckedIn; }
        }
    }
}
