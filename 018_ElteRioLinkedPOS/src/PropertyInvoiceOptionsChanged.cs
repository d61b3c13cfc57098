namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Raised by the property invoice options dialog whenever one of its options changes.
    /// </summary>
    public delegate void PropertyInvoiceOptionsChanged();
}
