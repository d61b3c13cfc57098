#region Using Directives

using System.Collections.Generic;
using System.Linq;

using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

#endregion

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Name: ItemPurchaseTaxRuleEditor
    /// Description: The dialog to add and modify taxes on items purchased: on all items, on the items
    /// picked, or when the line amount or quantity reaches the limit.
    /// </summary>
    public class ItemPurchaseTaxRuleEditor : RuleEditorBase
    {
        #region Public Properties

        /// <summary>
        /// The rule to modify.
        /// </summary>
        public VMTaxDefinitions _VMTaxDefn { get { return m_TaxDefinition; } set { m_TaxDefinition = value; } }

        #endregion

        #region Protected Properties

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected VMTaxDefinitions m_TaxDefinition;

        #endregion

        #region Rule

        protected override string HeadingNew { get { return CLocale.GetTextByName("NEW_ITEM_PURCHASE_TAX_RULE", "New Item Purchase Tax Rule"); } }

        protected override string HeadingModify { get { return CLocale.GetTextByName("MODIFY_ITEM_PURCHASE_TAX_RULE", "Modify Item Purchase Tax Rule"); } }

        protected override string RuleName { get { return CLocale.GetTextByName("TAX_RULE", "Tax Rule"); } }

        protected override IEnumerable<VMCacheIntItem> TypeItems { get { return CClientContext.Current.LinkedPOS.Cache.TaxTypes; } }

        protected override bool IsPercentType(int _Type) { return _Type == (int)enTaxType.PERCENT; }

        protected override IEnumerable<VMCacheIntItem> AppliesToItems
        {
            // Advanced options are kept for discounts; a tax rule applies to all items, the items
            // picked, or conditionally.
            get { return CClientContext.Current.LinkedPOS.Cache.AppliesToItems.Where(a => a.Val != (int)enAppliesTo.ADVANCED); }
        }

        protected override IEnumerable<VMCacheIntItem> ConditionItems { get { return CClientContext.Current.LinkedPOS.Cache.ItemConditions; } }

        /// <summary>
        /// Only a rule for all items skips the condition on the line amount or quantity.
        /// </summary>
        protected override bool UsesCondition(int _AppliesTo) { return _AppliesTo >= 0 && _AppliesTo != (int)enAppliesTo.ALL; }

        protected override void PickEntities()
        {
            PickTaxEntities();
        }

        protected override void ShowRule()
        {
            if (m_TaxDefinition != null) ShowTaxRule(m_TaxDefinition);
        }

        protected override enReturnCode SaveRule(List<int> _Offices)
        {
            m_TaxDefinition = FillTaxRule(m_TaxDefinition, _Offices);
            return CClientContext.Current.LinkedPOS.SaveUpdateItemPurchaseTaxDefinition(m_TaxDefinition, _Offices);
        }

        #endregion
    }
}
