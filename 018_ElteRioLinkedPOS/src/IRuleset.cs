/*
 * Contract for a named ruleset whose ApplyRules overloads act on an item editor, a property value
 * dialog or a property value record.
 */
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public interface IRuleset
    {
        string RulesetName { get;}
        void ApplyRules(ItemEditorWithVariantsEx _ItemEditorWithVariantsEx);
        void ApplyRules(ItemPropertyValueDialog _ItemPropertyValueDialog);
        void ApplyRules(VMLSTPropertyValues _PropertyValue);
    }
}
