#region Using Directives

using System.Collections.Generic;

using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

#endregion

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Name: CustomerDiscountRuleEditor
    /// Description: The dialog to add and modify customer discount rules: on every invoice, or when the
    /// customer's badge matches and the invoice reaches the limit.
    /// </summary>
    public class CustomerDiscountRuleEditor : RuleEditorBase
    {
        #region Public Properties

        /// <summary>
        /// The rule to modify.
        /// </summary>
        public VMDiscountDefinitions _DiscountDefinition { get { return m_DiscountDefinition; } set { m_DiscountDefinition = value; } }

        #endregion

        #region Private Properties

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private VMDiscountDefinitions m_DiscountDefinition;

        #endregion

        #region Rule

        protected override string HeadingNew { get { return CLocale.GetTextByName("NEW_CUSTOMER_DISCOUNT_RULE", "New Customer Discount Rule"); } }

        protected override string HeadingModify { get { return CLocale.GetTextByName("MODIFY_CUSTOMER_DISCOUNT_RULE", "Modify Customer Discount Rule"); } }

        protected override string RuleName { get { return CLocale.GetTextByName("DISCOUNT_RULE", "Discount Rule"); } }

        protected override IEnumerable<VMCacheIntItem> ConditionItems { get { return CClientContext.Current.LinkedPOS.Cache.CustomerConditions; } }

        protected override bool HasWeekDays { get { return true; } }

        protected override void ShowRule()
        {
            if (m_DiscountDefinition != null) ShowDiscountRule(m_DiscountDefinition);
        }

        protected override enReturnCode SaveRule(List<int> _Offices)
        {
            m_DiscountDefinition = FillDiscountRule(m_DiscountDefinition, _Offices);
            return CClientContext.Current.LinkedPOS.SaveUpdateCustomerDiscountDefinition(m_DiscountDefinition, _Offices);
        }

        #endregion
    }
}
