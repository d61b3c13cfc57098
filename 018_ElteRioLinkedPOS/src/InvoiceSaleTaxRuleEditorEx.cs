namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Name: InvoiceSaleTaxRuleEditorEx
    /// Description: The invoice sale tax rule editor of the Enterprise edition: a new rule also sets
    /// the orders it applies to by itself, and the offices it is sent to.
    /// </summary>
    public class InvoiceSaleTaxRuleEditorEx : InvoiceSaleTaxRuleEditor
    {
        public InvoiceSaleTaxRuleEditorEx()
            : base()
        {
            m_ExtendedOptions = true;
        }
    }
}
