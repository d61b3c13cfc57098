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
    /// Name: DiscountCouponRuleEditor
    /// Description: The dialog to add and modify discount coupon rules: an invoice whose amount or
    /// quantity reaches the limit earns coupons of a fixed amount or a percent of the invoice, one
    /// coupon or one for each time the limit is reached. The greetings and the terms are printed
    /// on the coupon.
    /// </summary>
    public class DiscountCouponRuleEditor : RuleEditorBase
    {
        #region Public Properties

        /// <summary>
        /// The coupon rule to modify.
        /// </summary>
        public VMDiscountCouponDefinitions _DiscountCouponDefinition { get { return m_DiscountCouponDefinition; } set { m_DiscountCouponDefinition = value; } }

        #endregion

        #region Private Properties

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private VMDiscountCouponDefinitions m_DiscountCouponDefinition;

        #endregion

        #region Controls

        private ElteRio.Windows.ComboBoxInt32ValueField cboApplyFrequency;
        private ElteRio.Windows.MultilineField fldGreetingsMessage;
        private ElteRio.Windows.MultilineField fldTermsAndCondtions;

        #endregion

        #region Constructors

        public DiscountCouponRuleEditor()
            : base()
        {
            InitializeCouponFields();
        }

        #endregion

        #region Rule

        protected override string HeadingNew { get { return CLocale.GetTextByName("NEW_DISCOUNT_COUPON", "New Discount Coupon"); } }

        protected override string HeadingModify { get { return CLocale.GetTextByName("MODIFY_DISCOUNT_COUPON", "Modify Discount Coupon"); } }

        protected override string RuleName { get { return CLocale.GetTextByName("DISCOUNT_COUPON", "Discount Coupon"); } }

        protected override IEnumerable<VMCacheIntItem> TypeItems { get { return CClientContext.Current.LinkedPOS.Cache.DiscountCouponTypes; } }

        protected override bool IsPercentType(int _Type) { return _Type == (int)enDiscountCouponType.PERCENT; }

        /// <summary>
        /// A coupon is always earned on a condition, so applies-to is not asked.
        /// </summary>
        protected override bool UsesCondition(int _AppliesTo) { return true; }

        protected override void ShowRule()
        {
            if (m_DiscountCouponDefinition == null) return;

            fldName._Value = m_DiscountCouponDefinition.DiscountCouponDefinitionName;
            cboType._SelectedValue = m_DiscountCouponDefinition.DiscountCouponTypeIdFK;
            fldAmountOrPercent._Value = m_DiscountCouponDefinition.DiscountCouponAmountOrPercent;
            cboCondition._SelectedValue = m_DiscountCouponDefinition.ConditionIdFK;
            fldMaxLimit._Value = m_DiscountCouponDefinition.MaxLimit;
            ShowPeriodAndStatus(m_DiscountCouponDefinition.StartedDate, m_DiscountCouponDefinition.EndedDate, m_DiscountCouponDefinition.StatusIdFK);
            fldGreetingsMessage._Value = m_DiscountCouponDefinition.GreetingsMessage;
            fldTermsAndCondtions._Value = m_DiscountCouponDefinition.TermsAndCondtions;

            if (m_ObjectMode == enObjectMode.Edit)
            {
                cboApplyFrequency.Enabled = false;
                fldGreetingsMessage.Enabled = false;
                fldTermsAndCondtions.Enabled = false;
            }
        }

        /// <summary>
        /// Coupons are counted by how many times the invoice reaches the limit, so the limit must
        /// be above zero.
        /// </summary>
        protected override bool ValidateRule()
        {
            if (cboApplyFrequency._SelectedValue < 0)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Value for {0} not selected. Please select a value."), cboApplyFrequency._LabelDisplayText));
                return false;
            }
            if (fldMaxLimit._Value <= 0)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_MUST_BE_GT", "Value of {0} must be greater than {1}."),
                    fldMaxLimit._LabelDisplayText,
                    CFormatHelper.FormatNumber(0m, CLocale.DigitsAfterDecimalInAmount)));
                return false;
            }
            return true;
        }

        protected override enReturnCode SaveRule(List<int> _Offices)
        {
            if (m_DiscountCouponDefinition == null || m_ObjectMode == enObjectMode.New)
            {
                m_DiscountCouponDefinition = new VMDiscountCouponDefinitions();
            }
            m_DiscountCouponDefinition.Action = m_ObjectMode == enObjectMode.Edit ? enAction.Edit : enAction.Add;

            m_DiscountCouponDefinition.DiscountCouponDefinitionName = fldName._Value;
            m_DiscountCouponDefinition.DiscountCouponTypeIdFK = cboType._SelectedValue;
            m_DiscountCouponDefinition.DiscountCouponAmountOrPercent = fldAmountOrPercent._Value;
            m_DiscountCouponDefinition.AppliesToIdFK = (int)enAppliesTo.CONDITIONAL;
            m_DiscountCouponDefinition.ConditionIdFK = cboCondition._SelectedValue;
            m_DiscountCouponDefinition.MaxLimit = fldMaxLimit._Value;
            m_DiscountCouponDefinition.ApplyFrequencyIdFK = cboApplyFrequency._SelectedValue;
            m_DiscountCouponDefinition.StartedDate = fldStartedAt._Value.Value;
            m_DiscountCouponDefinition.EndedDate = CTypeHelper.ToEndOfDay(fldEndedAt._Value).Value;
            m_DiscountCouponDefinition.StatusIdFK = cboStatus._SelectedValue;
            m_DiscountCouponDefinition.GreetingsMessage = fldGreetingsMessage._Value;
            m_DiscountCouponDefinition.TermsAndCondtions = fldTermsAndCondtions._Value;
            if (m_DiscountCouponDefinition.Action == enAction.Add)
            {
                m_DiscountCouponDefinition.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
            }

            return CClientContext.Current.LinkedPOS.SaveUpdateDiscountCouponDefinition(m_DiscountCouponDefinition, _Offices);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// The coupon's own rows go below the status; applies-to is not shown.
        /// </summary>
        private void InitializeCouponFields()
        {
            this.cboApplyFrequency = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.fldGreetingsMessage = new ElteRio.Windows.MultilineField();
            this.fldTermsAndCondtions = new ElteRio.Windows.MultilineField();
            this.pnlClient.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboApplyFrequency
            // 
            this.cboApplyFrequency._LabelText = "APPLY_FREQUENCY";
            this.cboApplyFrequency._Mandatory = true;
            this.cboApplyFrequency._SelectedValue = int.MinValue;
            this.cboApplyFrequency.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboApplyFrequency.Margin = new System.Windows.Forms.Padding(0);
            this.cboApplyFrequency.Name = "cboApplyFrequency";
            this.cboApplyFrequency.Size = new System.Drawing.Size(430, 41);
            // 
            // fldGreetingsMessage
            // 
            this.fldGreetingsMessage._LabelText = "GREETINGS_MESSAGE";
            this.fldGreetingsMessage._ValueMaxLength = 500;
            this.fldGreetingsMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldGreetingsMessage.Margin = new System.Windows.Forms.Padding(0);
            this.fldGreetingsMessage.Name = "fldGreetingsMessage";
            this.fldGreetingsMessage.Size = new System.Drawing.Size(430, 70);
            // 
            // fldTermsAndCondtions
            // 
            this.fldTermsAndCondtions._LabelText = "TERMS_AND_CONDITIONS";
            this.fldTermsAndCondtions._ValueMaxLength = 1000;
            this.fldTermsAndCondtions.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldTermsAndCondtions.Margin = new System.Windows.Forms.Padding(0);
            this.fldTermsAndCondtions.Name = "fldTermsAndCondtions";
            this.fldTermsAndCondtions.Size = new System.Drawing.Size(430, 70);
            // 
            // pnlClient: brought to the front, each new row docks below the ones before it.
            // 
            this.pnlClient.Controls.Add(this.cboApplyFrequency);
            this.cboApplyFrequency.BringToFront();
            this.pnlClient.Controls.Add(this.fldGreetingsMessage);
            this.fldGreetingsMessage.BringToFront();
            this.pnlClient.Controls.Add(this.fldTermsAndCondtions);
            this.fldTermsAndCondtions.BringToFront();
            this.cboAppliedTo.Visible = false;
            this.ClientSize = new System.Drawing.Size(450, this.ClientSize.Height + 181);
            this.Load += new System.EventHandler(this.DiscountCouponRuleEditor_Load);
            this.pnlClient.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private void DiscountCouponRuleEditor_Load(object sender, System.EventArgs e)
        {
            // Runs after the shared Load, which has filled the other lists and shown the rule; the
            // frequency is filled here and the stored one selected again.
            foreach (var eachFrequency in CClientContext.Current.LinkedPOS.Cache.DiscountCouponApplyFrequencies)
            {
                cboApplyFrequency.AddItem(new CListBoxInt32Item()
                {
                    Text = eachFrequency.Txt,
                    Value = eachFrequency.Val,
                    Tag = eachFrequency
                });
            }
            if (m_DiscountCouponDefinition != null && m_ObjectMode != enObjectMode.New)
            {
                cboApplyFrequency._SelectedValue = m_DiscountCouponDefinition.ApplyFrequencyIdFK;
            }
        }
    }
}
