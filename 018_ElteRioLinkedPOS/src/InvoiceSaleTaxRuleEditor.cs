#region Using Directives

using System.Collections.Generic;

using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

#endregion

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Name: InvoiceSaleTaxRuleEditor
    /// Description: The dialog to add and modify taxes on sale invoices: on every invoice, or when the
    /// invoice amount or quantity reaches the limit.
    /// </summary>
    public class InvoiceSaleTaxRuleEditor : RuleEditorBase
    {
        #region Public Properties

        /// <summary>
        /// The rule to modify.
        /// </summary>
        public VMTaxDefinitions _TaxDefinition { get { return m_TaxDefinition; } set { m_TaxDefinition = value; } }

        #endregion

        #region Protected Properties

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected VMTaxDefinitions m_TaxDefinition;

        #endregion

        #region Rule

        protected override string HeadingNew { get { return CLocale.GetTextByName("NEW_INVOICE_SALE_TAX_RULE", "New Invoice Sale Tax Rule"); } }

        protected override string HeadingModify { get { return CLocale.GetTextByName("MODIFY_INVOICE_SALE_TAX_RULE", "Modify Invoice Sale Tax Rule"); } }

        protected override string RuleName { get { return CLocale.GetTextByName("TAX_RULE", "Tax Rule"); } }

        protected override IEnumerable<VMCacheIntItem> TypeItems { get { return CClientContext.Current.LinkedPOS.Cache.TaxTypes; } }

        protected override bool IsPercentType(int _Type) { return _Type == (int)enTaxType.PERCENT; }

        protected override IEnumerable<VMCacheIntItem> ConditionItems { get { return CClientContext.Current.LinkedPOS.Cache.InvoiceDiscountConditions; } }

        protected override void ShowRule()
        {
            if (m_TaxDefinition != null) ShowTaxRule(m_TaxDefinition);
        }

        protected override enReturnCode SaveRule(List<int> _Offices)
        {
            m_TaxDefinition = FillTaxRule(m_TaxDefinition, _Offices);
            return CClientContext.Current.LinkedPOS.SaveUpdateInvoiceTaxDefinition(m_TaxDefinition, _Offices);
        }

        #endregion
    }
}
