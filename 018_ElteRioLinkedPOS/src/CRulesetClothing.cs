/*
 * Clothing rules cap the item common code at 8 characters and the dialog code at 3, and pad
 * property codes to at least three characters.
 */
using System;

using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public class CRulesetClothing: CRulesetBase
    {
        private string m_RulesetName = "Clothing";

        public override string RulesetName { get => m_RulesetName; }

        /// <summary>
        /// This override does not call the base method, so the extended flag on the common code is
        /// left as it is.
        /// </summary>
        public override void ApplyRules(ItemEditorWithVariantsEx _ItemEditorWithVariantsEx)
        {
            if (_ItemEditorWithVariantsEx == null) { return; }
            _ItemEditorWithVariantsEx.fldItemCommonCode._ValueMaxLength = 8;
        }

        public override void ApplyRules(ItemPropertyValueDialog _ItemPropertyValueDialog)
        {
            if (_ItemPropertyValueDialog == null) { return; }
            _ItemPropertyValueDialog.fldCode._ValueMaxLength = 3;
        }

        public override void ApplyRules(VMLSTPropertyValues _PropertyValue)
        {
            if (_PropertyValue == null) { return; }
            if (string.IsNullOrWhiteSpace(_PropertyValue.PropertyCode))
            { _PropertyValue.PropertyCode = "000"; return; }

            // Trimming before padding keeps spaces out of the length, so " 7 " becomes "007".
            // Codes longer than three characters stay whole, because PadLeft never shortens.
            _PropertyValue.PropertyCode = _PropertyValue.PropertyCode.Trim();
            _PropertyValue.PropertyCode = _PropertyValue.PropertyCode.PadLeft(3, '0');
        }
    }
}
