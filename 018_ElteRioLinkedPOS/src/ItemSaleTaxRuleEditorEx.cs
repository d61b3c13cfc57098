namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Name: ItemSaleTaxRuleEditorEx
    /// Description: The item sale tax rule editor of the Enterprise edition: a new rule also sets the
    /// orders it applies to by itself, and the offices it is sent to.
    /// </summary>
    public class ItemSaleTaxRuleEditorEx : ItemSaleTaxRuleEditor
    {
        /// <summary>
        /// The rule to modify.
        /// </summary>
        public ElteRio.LinkedPOS.IntegrationKit.VMTaxDefinitions _TaxDefinition { get { return m_TaxDefinition; } set { m_TaxDefinition = value; } }

        public ItemSaleTaxRuleEditorEx()
            : base()
        {
            m_ExtendedOptions = true;
        }
    }
}
