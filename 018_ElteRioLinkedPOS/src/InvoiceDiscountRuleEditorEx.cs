namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Name: InvoiceDiscountRuleEditorEx
    /// Description: The invoice discount rule editor of the Enterprise edition: a new rule also sets
    /// the orders it applies to by itself, its week days, and the offices it is sent to.
    /// </summary>
    public class InvoiceDiscountRuleEditorEx : InvoiceDiscountRuleEditor
    {
        public InvoiceDiscountRuleEditorEx()
            : base()
        {
            m_ExtendedOptions = true;
        }
    }
}
