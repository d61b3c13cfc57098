namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Name: ItemPurchaseTaxRuleEditorEx
    /// Description: The item purchase tax rule editor of the Enterprise edition: a new rule also sets
    /// the orders it applies to by itself, and the offices it is sent to.
    /// </summary>
    public class ItemPurchaseTaxRuleEditorEx : ItemPurchaseTaxRuleEditor
    {
        public ItemPurchaseTaxRuleEditorEx()
            : base()
        {
            m_ExtendedOptions = true;
        }
    }
}
