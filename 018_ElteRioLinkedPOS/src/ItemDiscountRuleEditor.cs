#region Using Directives

using System.Collections.Generic;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

#endregion

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Name: ItemDiscountRuleEditor
    /// Description: The dialog to add, copy and modify item discount rules: to all items, to the
    /// items picked, or to the items the advanced options match, with a condition on the line
    /// amount or quantity.
    /// </summary>
    public class ItemDiscountRuleEditor : RuleEditorBase
    {
        #region Public Properties

        /// <summary>
        /// The rule to modify or to copy.
        /// </summary>
        public VMDiscountDefinitions _DiscountDefinition { get { return m_DiscountDefinition; } set { m_DiscountDefinition = value; } }

        #endregion

        #region Private Properties

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private VMDiscountDefinitions m_DiscountDefinition;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<VMDiscountEntity> m_DiscountEntities = new List<VMDiscountEntity>();

        private CDiscountAdvancedOptions m_DiscountAdvancedOptions = new CDiscountAdvancedOptions();

        #endregion

        #region Rule

        protected override string HeadingNew { get { return CLocale.GetTextByName("NEW_ITEM_DISCOUNT_RULE", "New Item Discount Rule"); } }

        protected override string HeadingModify { get { return CLocale.GetTextByName("MODIFY_ITEM_DISCOUNT_RULE", "Modify Item Discount Rule"); } }

        protected override string RuleName { get { return CLocale.GetTextByName("DISCOUNT_RULE", "Discount Rule"); } }

        protected override IEnumerable<VMCacheIntItem> AppliesToItems { get { return CClientContext.Current.LinkedPOS.Cache.AppliesToItems; } }

        protected override IEnumerable<VMCacheIntItem> ConditionItems { get { return CClientContext.Current.LinkedPOS.Cache.ItemConditions; } }

        protected override bool HasWeekDays { get { return true; } }

        /// <summary>
        /// Only a rule for all items skips the condition on the line amount or quantity.
        /// </summary>
        protected override bool UsesCondition(int _AppliesTo) { return _AppliesTo >= 0 && _AppliesTo != (int)enAppliesTo.ALL; }

        protected override void ShowRule()
        {
            if (m_DiscountDefinition == null) return;

            // The items and advanced options of the stored rule are kept, also by a copy.
            if (m_DiscountDefinition.DiscountDefinitionIdPK >= 0)
            {
                CClientContext.Current.LinkedPOS.GetDiscountEntities(m_DiscountDefinition.DiscountDefinitionIdPK, ref m_DiscountEntities);
                CClientContext.Current.LinkedPOS.GetDiscountDefinitionProperties(m_DiscountDefinition.DiscountDefinitionIdPK, ref m_DiscountAdvancedOptions);
            }
            ShowDiscountRule(m_DiscountDefinition);
        }

        protected override void PickEntities()
        {
            if (cboAppliedTo._SelectedValue == (int)enAppliesTo.SELECTED)
            {
                using (var dlg = new DiscountableItemsDialog(m_DiscountEntities))
                {
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        m_DiscountEntities = dlg.DiscountEntities;
                    }
                }
            }
            else if (cboAppliedTo._SelectedValue == (int)enAppliesTo.ADVANCED)
            {
                using (var dlg = new DiscountAdvancedOptionsDialog() { AllowDiscountEntities = false })
                {
                    if (m_DiscountAdvancedOptions.IsValid)
                    {
                        dlg.DiscountAdvancedOptions = m_DiscountAdvancedOptions;
                    }
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        m_DiscountAdvancedOptions = dlg.DiscountAdvancedOptions;
                    }
                }
            }
        }

        protected override enReturnCode SaveRule(List<int> _Offices)
        {
            m_DiscountDefinition = FillDiscountRule(m_DiscountDefinition, _Offices);
            m_DiscountDefinition.DiscountEntities = m_DiscountEntities;
            m_DiscountDefinition.DiscountAdvancedOptions = m_DiscountAdvancedOptions;
            return CClientContext.Current.LinkedPOS.SaveUpdateItemDiscountDefinition(m_DiscountDefinition, _Offices);
        }

        #endregion
    }
}
