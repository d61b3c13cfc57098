namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Kind of a reservation's billing line. The nightly room charges that check-in and
    /// reservation write are RoomBooking and cannot be deleted at the front desk; food bills and
    /// services are Debit lines (the 0 the other writers leave).
    /// </summary>
    public enum enBillingType
    {
        Debit = 0,
        RoomBooking = 1
    }
}
