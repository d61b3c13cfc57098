/*
 * Applies the General Store ruleset by overriding CRulesetBase hooks that limit input lengths on
 * item and property-value editors. Each ApplyRules overload takes one editor type: the item code
 * field is capped at 8 characters, the property value code at 3, and the VMLSTPropertyValues
 * overload changes nothing.
 */
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.Common;

namespace ElteRio.LinkedPOS
{
    public class CRulesetGeneralStore : CRulesetBase
    {
        //---------------------------------------------------------------------
        // Members
        //---------------------------------------------------------------------
        string m_RulesetName = "GeneralStore";

        //---------------------------------------------------------------------
        // Properties
        //---------------------------------------------------------------------
        public override string RulesetName { get { return this.m_RulesetName; } }

        //---------------------------------------------
        // Ruleset method implementations. Apply UI rules
        //---------------------------------------------
        public override void ApplyRules(ItemEditorWithVariantsEx _ItemEditorWithVariantsEx)
        {
            // A null editor returns early, so the field access below cannot throw a null reference
            // exception.
            if (_ItemEditorWithVariantsEx == null) { return; }

            // Set the maximum length of the ItemCode for General Store
            _ItemEditorWithVariantsEx.fldItemCommonCode._ValueMaxLength = 8;
        }

        public override void ApplyRules(ItemPropertyValueDialog _ItemPropertyValueDialog)
        {
            if (_ItemPropertyValueDialog == null) { return; }

            // Set the maximum length of the property value code for General Store
            _ItemPropertyValueDialog.fldCode._ValueMaxLength = 3;

        }

        /// <summary>
        /// Intentionally empty, so property value lists keep their default behaviour under this
        /// ruleset.
        /// </summary>
        public override void ApplyRules(VMLSTPropertyValues _PropertyValue)
        {

        }

    }
}
