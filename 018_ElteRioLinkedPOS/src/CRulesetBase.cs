/*
 * Default rule set: for an item editor it clears the extended flag on the common-code field, while
 * dialogs and property values pass through unchanged.
 */
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public class CRulesetBase: IRuleset
    {
        private string m_RulesetName = "Base";

        public virtual string RulesetName { get => m_RulesetName; }

        public virtual void ApplyRules(ItemEditorWithVariantsEx _ItemEditorWithVariantsEx)
        {
            // A null editor is ignored rather than throwing.
            if (_ItemEditorWithVariantsEx == null) { return; }
            _ItemEditorWithVariantsEx.fldItemCommonCode._Extended = false;
        }

        public virtual void ApplyRules(ItemPropertyValueDialog _ItemPropertyValueDialog)
        { }

        public virtual void ApplyRules(VMLSTPropertyValues _PropertyValue)
        { }
    }
}
