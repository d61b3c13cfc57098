namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// The amount number pad used for a quantity: _Quantity is the keyed value, and the decimal
    /// places are those of quantities.
    /// </summary>
    public class QuantityNumPadDialog : AmountNumPadDialog
    {
        public QuantityNumPadDialog()
        {
            m_Caption = "QUANTITY";
        }

        public decimal _Quantity
        {
            get { return _Amount; }
            set { _Amount = value; }
        }
    }
}
