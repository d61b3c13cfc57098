namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Name: ItemDiscountRuleEditorEx
    /// Description: The item discount rule editor of the Enterprise edition: a new rule also sets the
    /// orders it applies to by itself, its week days, and the offices it is sent to.
    /// </summary>
    public class ItemDiscountRuleEditorEx : ItemDiscountRuleEditor
    {
        public ItemDiscountRuleEditorEx()
            : base()
        {
            m_ExtendedOptions = true;
        }
    }
}
