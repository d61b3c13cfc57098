#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using ElteRio.Windows;
using Newtonsoft.Json;

#endregion

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Name: RuleEditorBase
    /// Description: The dialog the discount, tax and discount coupon rule editors share: name, type
    /// and value, applies-to, condition and limit, period and status. Each editor fills the lists,
    /// shows its rule and saves it through ILinkedPOS. The Ex editors (Enterprise) also set on which
    /// orders the rule applies by itself, the week days of a discount, and the offices the rule is
    /// sent to.
    /// </summary>
    public abstract class RuleEditorBase : ThemedForm
    {
        #region Public Properties

        /// <summary>
        /// New, Edit or Copy. A copied rule is saved as a new one; once a rule exists only its
        /// status can be changed.
        /// </summary>
        public enObjectMode ObjectMode { get { return m_ObjectMode; } set { m_ObjectMode = value; } }

        public enEntityState EntityState { get { return m_EntityState; } set { m_EntityState = value; } }

        public string Title { get { return m_Title; } set { m_Title = value; } }

        public int Table { get { return m_Table; } set { m_Table = value; } }

        #endregion

        #region Protected Properties

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected enObjectMode m_ObjectMode;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected enEntityState m_EntityState;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected string m_Title = string.Empty;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected int m_Table;

        /// <summary>
        /// Set by the Ex editors.
        /// </summary>
        protected bool m_ExtendedOptions;

        /// <summary>
        /// The items a tax rule applies to; stored entities are kept when a rule is modified.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected List<VMTaxEntity> m_TaxEntities = new List<VMTaxEntity>();

        /// <summary>
        /// True while Load fills the fields, so the item pickers do not open then.
        /// </summary>
        protected bool m_Loading;

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        protected ElteRio.Windows.TableLayoutPanelEx tblMain;
        protected ElteRio.Windows.Heading3 lblHeading;
        protected ElteRio.Windows.PanelEx pnlClient;
        protected ElteRio.Windows.TextBoxField fldName;
        protected System.Windows.Forms.TableLayoutPanel tblTypeValueWrapper;
        protected ElteRio.Windows.ComboBoxInt32ValueField cboType;
        protected ElteRio.Windows.NumericField fldAmountOrPercent;
        protected ElteRio.Windows.ComboBoxInt32ValueField cboAppliedTo;
        protected System.Windows.Forms.TableLayoutPanel tblConditionLimitWrapper;
        protected ElteRio.Windows.ComboBoxInt32ValueField cboCondition;
        protected ElteRio.Windows.NumericField fldMaxLimit;
        protected System.Windows.Forms.TableLayoutPanel tblStartEndDateWrapper;
        protected ElteRio.Windows.DateTimeField fldStartedAt;
        protected ElteRio.Windows.DateTimeField fldEndedAt;
        protected ElteRio.Windows.ComboBoxInt32ValueField cboStatus;
        protected System.Windows.Forms.FlowLayoutPanel pnlOrderOptions;
        protected ElteRio.Windows.CheckBoxEx chkRetailOrders;
        protected ElteRio.Windows.CheckBoxEx chkRestuTakeAwayOrders;
        protected ElteRio.Windows.CheckBoxEx chkRestuDineInOrders;
        protected ElteRio.Windows.CheckBoxEx chkRestuDeliveryOrders;
        protected System.Windows.Forms.FlowLayoutPanel pnlWeekDays;
        protected ElteRio.Windows.CheckBoxEx[] chkWeekDays;
        protected ElteRio.Windows.TableLayoutPanelEx tblButtons;
        protected ElteRio.Windows.ButtonEx btnSave;
        protected ElteRio.Windows.ButtonEx btnCancel;

        #endregion

        #region Constructors

        protected RuleEditorBase()
            : base()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        #endregion

        #region What each editor sets

        protected abstract string HeadingNew { get; }

        protected abstract string HeadingModify { get; }

        /// <summary>
        /// Named in the message shown when the save fails.
        /// </summary>
        protected abstract string RuleName { get; }

        protected virtual IEnumerable<VMCacheIntItem> TypeItems
        {
            // The DEVICE discount type is not offered for rules.
            get { return CClientContext.Current.LinkedPOS.Cache.DiscountTypes.Where(t => t.Val != (int)enDiscountType.DEVICE); }
        }

        protected virtual IEnumerable<VMCacheIntItem> AppliesToItems { get { return CClientContext.Current.LinkedPOS.Cache.AppliesToInvoices; } }

        protected virtual IEnumerable<VMCacheIntItem> ConditionItems { get { return CClientContext.Current.LinkedPOS.Cache.InvoiceDiscountConditions; } }

        /// <summary>
        /// The week days are kept for discounts only.
        /// </summary>
        protected virtual bool HasWeekDays { get { return false; } }

        protected virtual bool IsPercentType(int _Type) { return _Type == (int)enDiscountType.PERCENT; }

        /// <summary>
        /// Invoice rules read the condition and limit only when they apply conditionally.
        /// </summary>
        protected virtual bool UsesCondition(int _AppliesTo) { return _AppliesTo == (int)enAppliesTo.CONDITIONAL; }

        /// <summary>
        /// Puts the rule given by the caller into the fields (Edit and Copy).
        /// </summary>
        protected abstract void ShowRule();

        /// <summary>
        /// Opens the items picker for the chosen applies-to value, if the rule has one.
        /// </summary>
        protected virtual void PickEntities() { }

        /// <summary>
        /// Checks of the fields an editor adds; false after showing why.
        /// </summary>
        protected virtual bool ValidateRule() { return true; }

        protected abstract enReturnCode SaveRule(List<int> _Offices);

        #endregion

        #region Events

        private void RuleEditorBase_Load(object sender, EventArgs e)
        {
            m_Loading = true;

            AddItems(cboStatus, CClientContext.Current.LinkedPOS.Cache.Statuses);
            AddItems(cboType, TypeItems);
            AddItems(cboAppliedTo, AppliesToItems);
            AddItems(cboCondition, ConditionItems);

            pnlOrderOptions.Visible = m_ExtendedOptions;
            pnlWeekDays.Visible = m_ExtendedOptions && HasWeekDays;
            if (!pnlOrderOptions.Visible) this.Height -= pnlOrderOptions.Height;
            if (!pnlWeekDays.Visible) this.Height -= pnlWeekDays.Height;

            if (m_ObjectMode == enObjectMode.New)
            {
                this.Text = this.lblHeading.Text = HeadingNew;

                cboType._SelectedValue = 0;
                cboAppliedTo._SelectedValue = (int)enAppliesTo.ALL;
                // The default period runs from today to 30 days later.
                fldStartedAt._Value = DateTime.Today;
                fldEndedAt._Value = DateTime.Today.AddDays(30);
                ShowOrderOptions(1, 1, 1, 1);
                foreach (CheckBoxEx day in chkWeekDays) day.Checked = true;
            }
            else
            {
                this.Text = this.lblHeading.Text = (m_ObjectMode == enObjectMode.Edit ? HeadingModify : HeadingNew);
                ShowRule();
            }

            if (m_ObjectMode == enObjectMode.Edit)
            {
                // Once a rule exists, only its status can be changed; an inactive rule stays
                // inactive.
                fldName.Enabled = false;
                cboType.Enabled = false;
                fldAmountOrPercent.Enabled = false;
                cboAppliedTo.Enabled = false;
                cboCondition.Enabled = false;
                fldMaxLimit.Enabled = false;
                fldStartedAt.Enabled = false;
                fldEndedAt.Enabled = false;
                pnlOrderOptions.Enabled = false;
                pnlWeekDays.Enabled = false;
                cboStatus.Enabled = cboStatus._SelectedValue != (int)enStatus.Disabled;
            }
            else
            {
                // New rules (copies too) always start active.
                cboStatus._SelectedValue = (int)enStatus.Active;
                cboStatus.Enabled = false;
            }

            ShowTypeLimits();
            ShowConditionRow();
            m_Loading = false;
        }

        private void cboType__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            ShowTypeLimits();
        }

        private void cboAppliedTo__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            ShowConditionRow();
            if (!m_Loading) PickEntities();
        }

        /// <summary>
        /// Checks run in order and stop at the first failure with a message, so nothing is saved
        /// until all pass.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(fldName._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldName._LabelDisplayText));
                return;
            }

            // The combos start at int.MinValue, so a negative value means nothing was chosen.
            if (cboType._SelectedValue < 0)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Value for {0} not selected. Please select a value."), cboType._LabelDisplayText));
                return;
            }

            if (fldAmountOrPercent._Value <= 0)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_MUST_BE_GT", "Value of {0} must be greater than {1}."),
                    fldAmountOrPercent._LabelDisplayText,
                    CFormatHelper.FormatNumber(0m, CLocale.DigitsAfterDecimalInAmount)));
                return;
            }

            if (tblConditionLimitWrapper.Visible && cboCondition._SelectedValue < 0)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Value for {0} not selected. Please select a value."), cboCondition._LabelDisplayText));
                return;
            }

            if (fldStartedAt._Value.HasValue && fldEndedAt._Value.HasValue && fldStartedAt._Value.GetValueOrDefault() > fldEndedAt._Value.GetValueOrDefault())
            {
                Msg.Err(CLocale.GetTextByName("ERR_START_DATE_GREATER_THAN_END_DATE", "Start Date cannot be greater than End Date."));
                return;
            }

            if (!ValidateRule())
            {
                return;
            }

            List<int> offices = CClientContext.Current.LinkedPOS.CurrentUser.Offices;

            // A new rule goes to the offices the user picks when there is more than one; cancelling
            // that choice leaves this dialog open.
            if (m_ObjectMode != enObjectMode.Edit && offices.Count > 1)
            {
                using (var dlg = new SelectOfficesDialog())
                {
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    offices = new List<int>(dlg.SelectedOffices);
                }
            }

            if (SaveRule(offices) == enReturnCode.Success)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_SAVE_RECORD", "Error occurred while saving {0}."), RuleName));
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region Helpers

        private static void AddItems(ComboBoxInt32ValueField _Combo, IEnumerable<VMCacheIntItem> _Items)
        {
            foreach (var eachItem in _Items)
            {
                _Combo.AddItem(new CListBoxInt32Item()
                {
                    Text = eachItem.Txt,
                    Value = eachItem.Val,
                    Tag = eachItem
                });
            }
        }

        /// <summary>
        /// An amount is capped at int.MaxValue and a percentage at 100.
        /// </summary>
        private void ShowTypeLimits()
        {
            if (cboType._SelectedValue < 0) return;
            fldAmountOrPercent._DecimalPlaces = CLocale.DigitsAfterDecimalInAmount;
            if (IsPercentType(cboType._SelectedValue))
            {
                fldAmountOrPercent._LabelText = CLocale.GetTextByName("PERCENT");
                fldAmountOrPercent._MaximumValue = 100;
            }
            else
            {
                fldAmountOrPercent._LabelText = CLocale.GetTextByName("AMOUNT");
                fldAmountOrPercent._MaximumValue = int.MaxValue;
            }
        }

        private void ShowConditionRow()
        {
            tblConditionLimitWrapper.Visible = UsesCondition(cboAppliedTo._SelectedValue);
        }

        protected void ShowOrderOptions(int _Retail, int _TakeAway, int _DineIn, int _Delivery)
        {
            chkRetailOrders.Checked = _Retail == 1;
            chkRestuTakeAwayOrders.Checked = _TakeAway == 1;
            chkRestuDineInOrders.Checked = _DineIn == 1;
            chkRestuDeliveryOrders.Checked = _Delivery == 1;
        }

        protected void ShowPeriodAndStatus(DateTime _StartedAt, DateTime _EndedAt, int _Status)
        {
            fldStartedAt._Value = _StartedAt;
            fldEndedAt._Value = _EndedAt;
            cboStatus._SelectedValue = _Status;
        }

        /// <summary>
        /// The offices a new rule is sent to, by id and name, for the Ex editors.
        /// </summary>
        protected Dictionary<int, string> AppliedToOffices(List<int> _Offices)
        {
            var offices = new Dictionary<int, string>();
            foreach (int officeId in _Offices)
            {
                offices[officeId] = CClientContext.Current.LinkedPOS.Cache.OrgOffices.FirstOrDefault(o => o.Val == officeId)?.Txt ?? officeId.ToString();
            }
            return offices;
        }

        protected void ShowDiscountRule(VMDiscountDefinitions _Definition)
        {
            fldName._Value = _Definition.DiscountDefinitionName;
            cboType._SelectedValue = _Definition.DiscountTypeIdFK;
            ShowTypeLimits();
            fldAmountOrPercent._Value = _Definition.DiscountAmountOrPercent;
            cboAppliedTo._SelectedValue = _Definition.AppliesToIdFK;
            cboCondition._SelectedValue = _Definition.ConditionIdFK;
            fldMaxLimit._Value = _Definition.MaxLimit;
            ShowPeriodAndStatus(_Definition.StartedAt, _Definition.EndedAt, _Definition.StatusIdFK ?? (int)enStatus.Active);
            ShowOrderOptions(_Definition.AutoApplyRetailOrders, _Definition.AutoApplyRestuTakeAwayOrders, _Definition.AutoApplyRestuDineInOrders, _Definition.AutoApplyRestuDeliveryOrders);

            // The week days stored with the rule win over the day flags, as in the cache.
            CDiscountDefinitionSettingsEx settingsEx = string.IsNullOrWhiteSpace(_Definition.SettingsExt) ? null : JsonConvert.DeserializeObject<CDiscountDefinitionSettingsEx>(_Definition.SettingsExt);
            bool[] dayFlags = { _Definition.SundayOn, _Definition.MondayOn, _Definition.TuesdayOn, _Definition.WednesdayOn, _Definition.ThursdayOn, _Definition.FridayOn, _Definition.SaturdayOn };
            for (int day = 0; day < chkWeekDays.Length; day++)
            {
                chkWeekDays[day].Checked = settingsEx?.WeekDays?.Count > 0 ? settingsEx.WeekDays.ContainsKey(day) : dayFlags[day];
            }
        }

        /// <summary>
        /// Copies the fields into the rule: a new one for New, the given one otherwise. The rule
        /// given by the caller is changed in place, so the values this dialog does not show are
        /// written back unchanged.
        /// </summary>
        protected VMDiscountDefinitions FillDiscountRule(VMDiscountDefinitions _Definition, List<int> _Offices)
        {
            if (_Definition == null || m_ObjectMode == enObjectMode.New)
            {
                _Definition = new VMDiscountDefinitions();
            }
            _Definition.Action = m_ObjectMode == enObjectMode.Edit ? enAction.Edit : enAction.Add;

            _Definition.DiscountDefinitionName = fldName._Value;
            _Definition.DiscountTypeIdFK = cboType._SelectedValue;
            _Definition.DiscountAmountOrPercent = fldAmountOrPercent._Value;
            _Definition.AppliesToIdFK = cboAppliedTo._SelectedValue;
            if (tblConditionLimitWrapper.Visible)
            {
                _Definition.ConditionIdFK = cboCondition._SelectedValue;
                _Definition.MaxLimit = fldMaxLimit._Value;
            }
            _Definition.StatusIdFK = cboStatus._SelectedValue;
            _Definition.StartedAt = fldStartedAt._Value.Value;
            // Only the end date goes through ToEndOfDay; the start date is saved as picked.
            _Definition.EndedAt = CTypeHelper.ToEndOfDay(fldEndedAt._Value).Value;

            if (_Definition.Action == enAction.Add)
            {
                _Definition.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                int[] orderOptions = OrderOptions();
                _Definition.AutoApplyRetailOrders = orderOptions[0];
                _Definition.AutoApplyRestuTakeAwayOrders = orderOptions[1];
                _Definition.AutoApplyRestuDineInOrders = orderOptions[2];
                _Definition.AutoApplyRestuDeliveryOrders = orderOptions[3];

                if (m_ExtendedOptions)
                {
                    var settingsEx = new CDiscountDefinitionSettingsEx() { AppliedToOffices = AppliedToOffices(_Offices) };
                    for (int day = 0; day < chkWeekDays.Length; day++)
                    {
                        if (chkWeekDays[day].Checked) settingsEx.WeekDays.Add(day, ((DayOfWeek)day).ToString());
                    }
                    _Definition.SundayOn = chkWeekDays[0].Checked;
                    _Definition.MondayOn = chkWeekDays[1].Checked;
                    _Definition.TuesdayOn = chkWeekDays[2].Checked;
                    _Definition.WednesdayOn = chkWeekDays[3].Checked;
                    _Definition.ThursdayOn = chkWeekDays[4].Checked;
                    _Definition.FridayOn = chkWeekDays[5].Checked;
                    _Definition.SaturdayOn = chkWeekDays[6].Checked;
                    _Definition.DiscountDefinitionSettingsEx = settingsEx;
                    _Definition.SettingsExt = JsonConvert.SerializeObject(settingsEx);
                }
            }
            return _Definition;
        }

        protected void ShowTaxRule(VMTaxDefinitions _Definition)
        {
            fldName._Value = _Definition.TaxDefinitionName;
            cboType._SelectedValue = _Definition.TaxTypeIdFK;
            ShowTypeLimits();
            fldAmountOrPercent._Value = _Definition.TaxAmountOrPercent;
            cboAppliedTo._SelectedValue = _Definition.AppliesToIdFK;
            cboCondition._SelectedValue = _Definition.ConditionIdFK;
            fldMaxLimit._Value = _Definition.MaxLimit;
            ShowPeriodAndStatus(_Definition.StartedAt, _Definition.EndedAt, _Definition.StatusIdFK);
            ShowOrderOptions(_Definition.AutoApplyRetailOrders, _Definition.AutoApplyRestuTakeAwayOrders, _Definition.AutoApplyRestuDineInOrders, _Definition.AutoApplyRestuDeliveryOrders);
            if (_Definition.TaxDefinitionIdPK >= 0)
            {
                CClientContext.Current.LinkedPOS.GetTaxEntities(_Definition.TaxDefinitionIdPK, ref m_TaxEntities);
            }
        }

        /// <summary>
        /// Picks the items of a tax rule that applies to the selected items.
        /// </summary>
        protected void PickTaxEntities()
        {
            if (cboAppliedTo._SelectedValue != (int)enAppliesTo.SELECTED) return;
            using (var dlg = new TaxableItemsDialog(m_TaxEntities))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    m_TaxEntities = dlg.TaxEntities;
                }
            }
        }

        /// <summary>
        /// As FillDiscountRule, for tax rules.
        /// </summary>
        protected VMTaxDefinitions FillTaxRule(VMTaxDefinitions _Definition, List<int> _Offices)
        {
            if (_Definition == null || m_ObjectMode == enObjectMode.New)
            {
                _Definition = new VMTaxDefinitions();
            }
            _Definition.Action = m_ObjectMode == enObjectMode.Edit ? enAction.Edit : enAction.Add;

            _Definition.TaxDefinitionName = fldName._Value;
            _Definition.TaxTypeIdFK = cboType._SelectedValue;
            _Definition.TaxAmountOrPercent = fldAmountOrPercent._Value;
            _Definition.AppliesToIdFK = cboAppliedTo._SelectedValue;
            if (tblConditionLimitWrapper.Visible)
            {
                _Definition.ConditionIdFK = cboCondition._SelectedValue;
                _Definition.MaxLimit = fldMaxLimit._Value;
            }
            _Definition.StatusIdFK = cboStatus._SelectedValue;
            _Definition.StartedAt = fldStartedAt._Value.Value;
            _Definition.EndedAt = CTypeHelper.ToEndOfDay(fldEndedAt._Value).Value;
            _Definition.TaxEntities = m_TaxEntities;

            if (_Definition.Action == enAction.Add)
            {
                _Definition.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                int[] orderOptions = OrderOptions();
                _Definition.AutoApplyRetailOrders = orderOptions[0];
                _Definition.AutoApplyRestuTakeAwayOrders = orderOptions[1];
                _Definition.AutoApplyRestuDineInOrders = orderOptions[2];
                _Definition.AutoApplyRestuDeliveryOrders = orderOptions[3];

                if (m_ExtendedOptions)
                {
                    _Definition.TaxDefinitionSettingsEx = new CTaxDefinitionSettingsEx() { AppliedToOffices = AppliedToOffices(_Offices) };
                    _Definition.SettingsExt = JsonConvert.SerializeObject(_Definition.TaxDefinitionSettingsEx);
                }
            }
            return _Definition;
        }

        /// <summary>
        /// Retail, take away, dine in and delivery: 1 applies the rule by itself. Without the Ex
        /// options a new rule applies to all of them, as a rule stored without them does.
        /// </summary>
        private int[] OrderOptions()
        {
            if (!m_ExtendedOptions) return new int[] { 1, 1, 1, 1 };
            return new int[] { chkRetailOrders.Checked ? 1 : 0, chkRestuTakeAwayOrders.Checked ? 1 : 0, chkRestuDineInOrders.Checked ? 1 : 0, chkRestuDeliveryOrders.Checked ? 1 : 0 };
        }

        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblHeading = new ElteRio.Windows.Heading3();
            this.pnlClient = new ElteRio.Windows.PanelEx();
            this.fldName = new ElteRio.Windows.TextBoxField();
            this.tblTypeValueWrapper = new System.Windows.Forms.TableLayoutPanel();
            this.cboType = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.fldAmountOrPercent = new ElteRio.Windows.NumericField();
            this.cboAppliedTo = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.tblConditionLimitWrapper = new System.Windows.Forms.TableLayoutPanel();
            this.cboCondition = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.fldMaxLimit = new ElteRio.Windows.NumericField();
            this.tblStartEndDateWrapper = new System.Windows.Forms.TableLayoutPanel();
            this.fldStartedAt = new ElteRio.Windows.DateTimeField();
            this.fldEndedAt = new ElteRio.Windows.DateTimeField();
            this.cboStatus = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.pnlOrderOptions = new System.Windows.Forms.FlowLayoutPanel();
            this.chkRetailOrders = new ElteRio.Windows.CheckBoxEx();
            this.chkRestuTakeAwayOrders = new ElteRio.Windows.CheckBoxEx();
            this.chkRestuDineInOrders = new ElteRio.Windows.CheckBoxEx();
            this.chkRestuDeliveryOrders = new ElteRio.Windows.CheckBoxEx();
            this.pnlWeekDays = new System.Windows.Forms.FlowLayoutPanel();
            this.chkWeekDays = new ElteRio.Windows.CheckBoxEx[7];
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnSave = new ElteRio.Windows.ButtonEx();
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.tblMain.SuspendLayout();
            this.pnlClient.SuspendLayout();
            this.tblTypeValueWrapper.SuspendLayout();
            this.tblConditionLimitWrapper.SuspendLayout();
            this.tblStartEndDateWrapper.SuspendLayout();
            this.pnlOrderOptions.SuspendLayout();
            this.pnlWeekDays.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.pnlClient, 0, 1);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Text = "RULE";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlClient: the rows are docked to the top, so the last one added shows first.
            // 
            this.pnlClient.Controls.Add(this.pnlWeekDays);
            this.pnlClient.Controls.Add(this.pnlOrderOptions);
            this.pnlClient.Controls.Add(this.cboStatus);
            this.pnlClient.Controls.Add(this.tblStartEndDateWrapper);
            this.pnlClient.Controls.Add(this.tblConditionLimitWrapper);
            this.pnlClient.Controls.Add(this.cboAppliedTo);
            this.pnlClient.Controls.Add(this.tblTypeValueWrapper);
            this.pnlClient.Controls.Add(this.fldName);
            this.pnlClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClient.Name = "pnlClient";
            this.pnlClient.TabIndex = 1;
            // 
            // fldName
            // 
            this.fldName._LabelText = "NAME";
            this.fldName._Mandatory = true;
            this.fldName._ValueMaxLength = 50;
            this.fldName._ValueMinLength = 1;
            this.fldName._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldName.Margin = new System.Windows.Forms.Padding(0);
            this.fldName.Name = "fldName";
            this.fldName.Size = new System.Drawing.Size(430, 40);
            this.fldName.TabIndex = 0;
            // 
            // tblTypeValueWrapper
            // 
            this.tblTypeValueWrapper.ColumnCount = 2;
            this.tblTypeValueWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tblTypeValueWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblTypeValueWrapper.Controls.Add(this.cboType, 0, 0);
            this.tblTypeValueWrapper.Controls.Add(this.fldAmountOrPercent, 1, 0);
            this.tblTypeValueWrapper.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblTypeValueWrapper.Name = "tblTypeValueWrapper";
            this.tblTypeValueWrapper.RowCount = 1;
            this.tblTypeValueWrapper.Size = new System.Drawing.Size(430, 45);
            this.tblTypeValueWrapper.TabIndex = 1;
            this.cboType._LabelText = "TYPE";
            this.cboType._Mandatory = true;
            this.cboType._SelectedValue = int.MinValue;
            this.cboType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboType.Margin = new System.Windows.Forms.Padding(0);
            this.cboType.Name = "cboType";
            this.cboType.TabIndex = 0;
            this.cboType._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.cboType__OnSelectedItemChanged);
            this.fldAmountOrPercent._LabelText = "AMOUNT";
            this.fldAmountOrPercent._Mandatory = true;
            this.fldAmountOrPercent._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldAmountOrPercent._MinimumValue = 0M;
            this.fldAmountOrPercent._MaximumValue = int.MaxValue;
            this.fldAmountOrPercent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldAmountOrPercent.Margin = new System.Windows.Forms.Padding(0);
            this.fldAmountOrPercent.Name = "fldAmountOrPercent";
            this.fldAmountOrPercent.TabIndex = 1;
            // 
            // cboAppliedTo
            // 
            this.cboAppliedTo._LabelText = "APPLIES_TO";
            this.cboAppliedTo._Mandatory = true;
            this.cboAppliedTo._SelectedValue = int.MinValue;
            this.cboAppliedTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboAppliedTo.Margin = new System.Windows.Forms.Padding(0);
            this.cboAppliedTo.Name = "cboAppliedTo";
            this.cboAppliedTo.Size = new System.Drawing.Size(430, 41);
            this.cboAppliedTo.TabIndex = 2;
            this.cboAppliedTo._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.cboAppliedTo__OnSelectedItemChanged);
            // 
            // tblConditionLimitWrapper
            // 
            this.tblConditionLimitWrapper.ColumnCount = 2;
            this.tblConditionLimitWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tblConditionLimitWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblConditionLimitWrapper.Controls.Add(this.cboCondition, 0, 0);
            this.tblConditionLimitWrapper.Controls.Add(this.fldMaxLimit, 1, 0);
            this.tblConditionLimitWrapper.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblConditionLimitWrapper.Name = "tblConditionLimitWrapper";
            this.tblConditionLimitWrapper.RowCount = 1;
            this.tblConditionLimitWrapper.Size = new System.Drawing.Size(430, 45);
            this.tblConditionLimitWrapper.TabIndex = 3;
            this.cboCondition._LabelText = "CONDITION";
            this.cboCondition._Mandatory = true;
            this.cboCondition._SelectedValue = int.MinValue;
            this.cboCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboCondition.Margin = new System.Windows.Forms.Padding(0);
            this.cboCondition.Name = "cboCondition";
            this.cboCondition.TabIndex = 0;
            this.fldMaxLimit._LabelText = "LIMIT";
            this.fldMaxLimit._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldMaxLimit._MinimumValue = 0M;
            this.fldMaxLimit._MaximumValue = int.MaxValue;
            this.fldMaxLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldMaxLimit.Margin = new System.Windows.Forms.Padding(0);
            this.fldMaxLimit.Name = "fldMaxLimit";
            this.fldMaxLimit.TabIndex = 1;
            // 
            // tblStartEndDateWrapper
            // 
            this.tblStartEndDateWrapper.ColumnCount = 2;
            this.tblStartEndDateWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblStartEndDateWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblStartEndDateWrapper.Controls.Add(this.fldStartedAt, 0, 0);
            this.tblStartEndDateWrapper.Controls.Add(this.fldEndedAt, 1, 0);
            this.tblStartEndDateWrapper.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblStartEndDateWrapper.Name = "tblStartEndDateWrapper";
            this.tblStartEndDateWrapper.RowCount = 1;
            this.tblStartEndDateWrapper.Size = new System.Drawing.Size(430, 44);
            this.tblStartEndDateWrapper.TabIndex = 4;
            this.fldStartedAt._CustomFormat = "dd/MM/yyyy";
            this.fldStartedAt._LabelText = "STARTED_AT";
            this.fldStartedAt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldStartedAt.Margin = new System.Windows.Forms.Padding(0);
            this.fldStartedAt.Name = "fldStartedAt";
            this.fldStartedAt.TabIndex = 0;
            this.fldEndedAt._CustomFormat = "dd/MM/yyyy";
            this.fldEndedAt._LabelText = "ENDED_AT";
            this.fldEndedAt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldEndedAt.Margin = new System.Windows.Forms.Padding(0);
            this.fldEndedAt.Name = "fldEndedAt";
            this.fldEndedAt.TabIndex = 1;
            // 
            // cboStatus
            // 
            this.cboStatus._LabelText = "STATUS";
            this.cboStatus._Mandatory = true;
            this.cboStatus._SelectedValue = int.MinValue;
            this.cboStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboStatus.Margin = new System.Windows.Forms.Padding(0);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(430, 41);
            this.cboStatus.TabIndex = 5;
            // 
            // pnlOrderOptions
            // 
            this.pnlOrderOptions.Controls.Add(this.chkRetailOrders);
            this.pnlOrderOptions.Controls.Add(this.chkRestuTakeAwayOrders);
            this.pnlOrderOptions.Controls.Add(this.chkRestuDineInOrders);
            this.pnlOrderOptions.Controls.Add(this.chkRestuDeliveryOrders);
            this.pnlOrderOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOrderOptions.Name = "pnlOrderOptions";
            this.pnlOrderOptions.Size = new System.Drawing.Size(430, 56);
            this.pnlOrderOptions.TabIndex = 6;
            this.chkRetailOrders.AutoSize = true;
            this.chkRetailOrders.Name = "chkRetailOrders";
            this.chkRetailOrders.Text = CLocale.GetTextByName("AUTO_APPLY_RETAIL_ORDERS", "Auto apply on retail orders");
            this.chkRestuTakeAwayOrders.AutoSize = true;
            this.chkRestuTakeAwayOrders.Name = "chkRestuTakeAwayOrders";
            this.chkRestuTakeAwayOrders.Text = CLocale.GetTextByName("AUTO_APPLY_TAKE_AWAY_ORDERS", "Auto apply on take away orders");
            this.chkRestuDineInOrders.AutoSize = true;
            this.chkRestuDineInOrders.Name = "chkRestuDineInOrders";
            this.chkRestuDineInOrders.Text = CLocale.GetTextByName("AUTO_APPLY_DINE_IN_ORDERS", "Auto apply on dine in orders");
            this.chkRestuDeliveryOrders.AutoSize = true;
            this.chkRestuDeliveryOrders.Name = "chkRestuDeliveryOrders";
            this.chkRestuDeliveryOrders.Text = CLocale.GetTextByName("AUTO_APPLY_DELIVERY_ORDERS", "Auto apply on delivery orders");
            // 
            // pnlWeekDays: one box a day, Sunday (0) to Saturday (6) as System.DayOfWeek.
            // 
            for (int day = 0; day < this.chkWeekDays.Length; day++)
            {
                this.chkWeekDays[day] = new ElteRio.Windows.CheckBoxEx();
                this.chkWeekDays[day].AutoSize = true;
                this.chkWeekDays[day].Name = "chk" + ((DayOfWeek)day).ToString();
                this.chkWeekDays[day].Text = CLocale.GetTextByName(((DayOfWeek)day).ToString().ToUpperInvariant(), System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DayNames[day]);
                this.pnlWeekDays.Controls.Add(this.chkWeekDays[day]);
            }
            this.pnlWeekDays.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlWeekDays.Name = "pnlWeekDays";
            this.pnlWeekDays.Size = new System.Drawing.Size(430, 56);
            this.pnlWeekDays.TabIndex = 7;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnSave, 1, 0);
            this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.TabIndex = 2;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Name = "btnSave";
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "SAVE";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // RuleEditorBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 490);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RuleEditorBase";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RULE";
            this.Load += new System.EventHandler(this.RuleEditorBase_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlClient.ResumeLayout(false);
            this.tblTypeValueWrapper.ResumeLayout(false);
            this.tblConditionLimitWrapper.ResumeLayout(false);
            this.tblStartEndDateWrapper.ResumeLayout(false);
            this.pnlOrderOptions.ResumeLayout(false);
            this.pnlOrderOptions.PerformLayout();
            this.pnlWeekDays.ResumeLayout(false);
            this.pnlWeekDays.PerformLayout();
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
