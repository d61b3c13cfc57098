namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Name: CustomerDiscountRuleEditorEx
    /// Description: The customer discount rule editor of the Enterprise edition: a new rule also sets
    /// the orders it applies to by itself, its week days, and the offices it is sent to.
    /// </summary>
    public class CustomerDiscountRuleEditorEx : CustomerDiscountRuleEditor
    {
        public CustomerDiscountRuleEditorEx()
            : base()
        {
            m_ExtendedOptions = true;
        }
    }
}
