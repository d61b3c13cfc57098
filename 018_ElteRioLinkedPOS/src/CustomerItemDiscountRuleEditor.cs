/*
 * Defines a modal editor that creates or modifies a customer item discount rule. On load it fills
 * its combo boxes from the LinkedPOS cache and then, depending on ObjectMode, either sets defaults
 * for a new rule or loads an existing definition with its entities and advanced options and locks
 * everything except status. The selection handlers adjust the amount field's limits, show or hide
 * the condition row, and open the item or advanced-option dialogs that fill m_DiscountEntities and
 * m_DiscountAdvancedOptions. Save validates the inputs, copies the fields into
 * m_DiscountDefinition and sends it with a list of offices to
 * SaveUpdateCustomerItemDiscountDefinition, closing with DialogResult.OK on success. Callers
 * should set ObjectMode, and for MODIFY also _DiscountDefinition, before the form loads.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Windows;

#endregion

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Name: CustomerItemDiscountRuleEditor
    /// Description: The dialog for Discount rule editor used to Add and Modify Discount Rules.
    /// </summary>

    public class CustomerItemDiscountRuleEditor : ThemedForm
    {
        #region Public Properties

        /// <summary>
        /// Filled during load in MODIFY mode from the definition's stored entities; it is not the
        /// list that gets saved.
        /// </summary>
        public List<VMDiscountEntity> DiscountEntitiesExisting { get { return m_DiscountEntitiesExisting; } }

        /// <summary>
        /// Holds the entities picked in the items dialog and is what Save attaches to the
        /// definition; it stays empty unless that dialog has run in this session.
        /// </summary>
        public List<VMDiscountEntity> DiscountEntities { get { return m_DiscountEntities; } }

        /// <summary>
        /// Replaced by the advanced-options dialog on OK and, in MODIFY mode, by the options loaded
        /// for the existing definition.
        /// </summary>
        public CDiscountAdvancedOptions DiscountAdvancedOptions { get { return m_DiscountAdvancedOptions; } set { m_DiscountAdvancedOptions = value; } }

        /// <summary>
        /// Gets or sets an enum value indicating the current mode of object i.e mode or view.
        /// </summary>
        public enObjectMode ObjectMode { get { return m_ObjectMode; } set { m_ObjectMode = value; } }

        /// <summary>
        /// Gets or sets an enum value indicating the current state of object mode.
        /// </summary>
        public enEntityState EntityState { get { return m_EntityState; } set { m_EntityState = value; } }

        /// <summary>
        /// Gets or sets Title of dialog.
        /// </summary>
        public string Title { get { return m_Title; } set { m_Title = value; } }

        /// <summary>
        /// Gets or sets TableName used to.
        /// </summary>
        public int Table { get { return m_Table; } set { m_Table = value; } }
        /// <summary>
        /// Gets or sets Discount Roles editor information
        /// </summary>
        public VMDiscountDefinitions _DiscountDefinition { get { return m_DiscountDefinition; } set { m_DiscountDefinition = value; } }
        #endregion

        #region Private Properties

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<VMDiscountEntity> m_DiscountEntitiesExisting = new List<VMDiscountEntity>();

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<VMDiscountEntity> m_DiscountEntities = new List<VMDiscountEntity>();

        /// <summary>
        /// Starts as a fresh instance so the IsValid checks in the items handler have an object to
        /// test before anything is loaded.
        /// </summary>
        private CDiscountAdvancedOptions m_DiscountAdvancedOptions = new CDiscountAdvancedOptions();

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private VMDiscountDefinitions m_DiscountDefinition;

        /// <summary>
        /// Indicates the current mode of object i.e mode or view.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private enObjectMode m_ObjectMode;

        /// <summary>
        /// Indicates the current state of the Entity within the ability of object mode.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private enEntityState m_EntityState;

        /// <summary>
        /// Indicates the title of page.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_Title = string.Empty;

        /// <summary>
        /// Indicates the table name on which object is based.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int m_Table;

        #endregion

        #region Controls

        /// <summary>
        /// Owns the non-control components created in InitializeComponent and is disposed together
        /// with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ElteRio.Windows.Heading3 lblHeading;
        private ElteRio.Windows.PanelEx pnlClient;
        private ElteRio.Windows.TextBoxField fldName;
        private ElteRio.Windows.NumericField fldDiscountAmountOrPercent;
        private ElteRio.Windows.Separator sepTypeDefinition;
        private ElteRio.Windows.ComboBoxInt32ValueField cboDiscountType;
        private ElteRio.Windows.DateTimeField fldEndedAt;
        private ElteRio.Windows.Separator sepItems;
        private ElteRio.Windows.DateTimeField fldStartedAt;
        private ElteRio.Windows.ButtonEx btnSave;
        private ElteRio.Windows.ButtonEx btnCancel;
        private ElteRio.Windows.Separator sepCondition;
        private ElteRio.Windows.ComboBoxInt32ValueField cboDiscountCondition;
        private ElteRio.Windows.ComboBoxInt32ValueField cboAppliedTo;
        private ElteRio.Windows.Separator sepAppliesTo;
        private ElteRio.Windows.ComboBoxInt32ValueField cboStatus;
        private ElteRio.Windows.Separator sepStartDateEndDate;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private System.Windows.Forms.TableLayoutPanel tblDiscountTypeValueWrapper;
        private System.Windows.Forms.TableLayoutPanel tblStartEndDateWrapper;
        private System.Windows.Forms.TableLayoutPanel tblConditionLimitWrapper;
        private ElteRio.Windows.Separator separator5;
        private ElteRio.Windows.ComboBoxInt32ValueField cboItemsCondition;

        #endregion

        #region Constructors

        /// <summary>
        /// Only builds the controls; all data loading happens later in the Load handler, so
        /// properties set after construction still take effect.
        /// </summary>
        public CustomerItemDiscountRuleEditor()
            : base()
        {
            // The locale layout is applied before InitializeComponent creates the child controls.
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The combo lists are filled before any value is selected below, because the selections
        /// refer to items added here. If the mode is neither ADD nor MODIFY with a definition, the
        /// form keeps these first titles and no defaults.
        /// </summary>
        private void CustomerItemDiscountRuleEditor_Load(object sender, EventArgs e)
        {
            this.Text = CLocale.GetTextByName("NEW_CUSTOMER_DISCOUNT_RULE");
            this.lblHeading.Text = CLocale.GetTextByName("NEW_CUSTOMER_DISCOUNT_RULE");

            foreach (var eachStatus in CClientContext.Current.LinkedPOS.Cache.Statuses)
            {
                cboStatus.AddItem(new CListBoxInt32Item()
                {
                    Text = eachStatus.Txt,
                    Value = eachStatus.Val,
                    Tag = eachStatus
                });
            }

            foreach (var eachDiscountType in CClientContext.Current.LinkedPOS.Cache.DiscountTypes)
            {
                // Every cached discount type except DEVICE becomes a choice, so a stored rule of
                // that type has no matching item in this list.
                if (eachDiscountType.Val != (int)enDiscountType.DEVICE) cboDiscountType.AddItem(new CListBoxInt32Item()
                {
                    Text = eachDiscountType.Txt,
                    Value = eachDiscountType.Val,
                    Tag = eachDiscountType
                });
                //EnDiscountType.DEVICE Discount type is not supported for IK
            }

            foreach (var eachAppliedTo in CClientContext.Current.LinkedPOS.Cache.AppliesToInvoices)
            {
                cboAppliedTo.AddItem(new CListBoxInt32Item()
                {
                    Text = eachAppliedTo.Txt,
                    Value = eachAppliedTo.Val,
                    Tag = eachAppliedTo
                });
            }

            foreach (var eachCondition in CClientContext.Current.LinkedPOS.Cache.CustomerConditions)
            {
                cboDiscountCondition.AddItem(new CListBoxInt32Item()
                {
                    Text = eachCondition.Txt,
                    Value = eachCondition.Val,
                    Tag = eachCondition
                });
            }

            //Add the items (selection of items in invoice to which the discount will be applied)
            var optionItem = CClientContext.Current.LinkedPOS.Cache.AppliesToItems.FirstOrDefault(ca => ca.Val == (int)enAppliesTo.ALL);
            // The items combo gets at most three entries, ALL, SELECTED and ADVANCED, each added
            // only if the cache has it. Because this combo is not sorted, that order is what the
            // user sees.
            if (optionItem != null)
            {
                cboItemsCondition.AddItem(new CListBoxInt32Item()
                {
                    Text = optionItem.Txt,
                    Value = optionItem.Val,
                    Tag = optionItem
                });
            }
            optionItem = CClientContext.Current.LinkedPOS.Cache.AppliesToItems.FirstOrDefault(ca => ca.Val == (int)enAppliesTo.SELECTED);
            if (optionItem != null)
            {
                cboItemsCondition.AddItem(new CListBoxInt32Item()
                {
                    Text = optionItem.Txt,
                    Value = optionItem.Val,
                    Tag = optionItem
                });
            }
            optionItem = CClientContext.Current.LinkedPOS.Cache.AppliesToItems.FirstOrDefault(ca => ca.Val == (int)enAppliesTo.ADVANCED);
            if (optionItem != null)
            {
                cboItemsCondition.AddItem(new CListBoxInt32Item()
                {
                    Text = optionItem.Txt,
                    Value = optionItem.Val,
                    Tag = optionItem
                });
            }



            // A new rule starts as a percentage discount for all customers and all items. Its
            // dates run from today to 30 days later; for example, a rule started on the 1st of a
            // 31-day month ends on the 31st.
            if (m_ObjectMode == enObjectMode.ADD)
            {
                this.Text = CLocale.GetTextByName("NEW_CUSTOMER_DISCOUNT_RULE");
                this.lblHeading.Text = CLocale.GetTextByName("NEW_CUSTOMER_DISCOUNT_RULE");

                cboDiscountType._SelectedValue = (int)enDiscountType.PERCENTAGE;
                cboAppliedTo._SelectedValue = (int)enAppliesTo.ALL;
                cboDiscountCondition._SelectedValue = (int)enDiscountCondition.ALL_CUSTOMERS;
                cboItemsCondition._SelectedValue = (int)enAppliesTo.ALL;

                fldStartedAt._Value = DateTime.Today;
                fldEndedAt._Value = DateTime.Today.AddDays(30);
                cboStatus._SelectedValue = (int)enStatus.ACTIVE;
                // New rules are always saved as ACTIVE; the status box is locked so this default
                // cannot be changed.
                cboStatus.Enabled = false;
            }
            else if (m_DiscountDefinition != null && m_ObjectMode == enObjectMode.MODIFY)
            {
                this.Text = CLocale.GetTextByName("MODIFY_CUSTOMER_DISCOUNT_RULE");
                this.lblHeading.Text = CLocale.GetTextByName("MODIFY_CUSTOMER_DISCOUNT_RULE");



                // A rule stored with the ALL_CUSTOMERS condition has its condition row hidden. The
                // cast lets the int enum value be compared with the nullable foreign key.
                if (m_DiscountDefinition.ConditionIdFK == (int?)enDiscountCondition.ALL_CUSTOMERS)
                {
                    sepCondition.Visible = false;
                    tblConditionLimitWrapper.Visible = false;
                }

                if (m_DiscountDefinition != null && m_DiscountDefinition.DiscountDefinitionIdPK >= 0)
                {
                    // This fills m_DiscountEntitiesExisting through the ref argument, and only for
                    // definitions with a non-negative id.
                    CClientContext.Current.LinkedPOS.GetDiscountEntities(m_DiscountDefinition.DiscountDefinitionIdPK, ref m_DiscountEntitiesExisting);
                }

                // The advanced options are fetched by id without the id check used for the
                // entities, and the call overwrites m_DiscountAdvancedOptions through ref.
                CClientContext.Current.LinkedPOS.GetDiscountDefinitionProperties(m_DiscountDefinition.DiscountDefinitionIdPK, ref m_DiscountAdvancedOptions);

                // Precedence is stored entities first, then valid advanced options, then ALL. The
                // stored ConditionIdFK2 assigned to this combo further down replaces whichever one
                // is picked here.
                if (m_DiscountEntitiesExisting?.Count > 0)
                {
                    cboItemsCondition._SelectedValue = (int)enAppliesTo.SELECTED;
                }
                else if (m_DiscountAdvancedOptions?.IsValid == true)
                {
                    cboItemsCondition._SelectedValue = (int)enAppliesTo.ADVANCED;
                }
                else
                    cboItemsCondition._SelectedValue = (int)enAppliesTo.ALL;


                fldDiscountAmountOrPercent._Value = m_DiscountDefinition.DiscountAmountOrPercent;
                fldName._Value = m_DiscountDefinition.DiscountDefinitionName;
                fldStartedAt._Value = m_DiscountDefinition.StartedAt;
                fldEndedAt._Value = m_DiscountDefinition.EndedAt;
                cboStatus._SelectedValue = (int)m_DiscountDefinition.StatusIdFK;
                cboDiscountType._SelectedValue = m_DiscountDefinition.DiscountTypeIdFK;
                cboAppliedTo._SelectedValue = m_DiscountDefinition.AppliesToIdFK;
                cboDiscountCondition._SelectedValue = m_DiscountDefinition.ConditionIdFK;
                cboItemsCondition._SelectedValue = m_DiscountDefinition.ConditionIdFK2;

                // In MODIFY mode only the status can be edited; name, amount, dates, type,
                // condition, applies-to and items are all locked.
                fldDiscountAmountOrPercent.Enabled = false;
                fldName.Enabled = false;
                fldStartedAt.Enabled = false;
                fldEndedAt.Enabled = false;
                cboDiscountType.Enabled = false;
                cboDiscountCondition.Enabled = false;
                cboAppliedTo.Enabled = false;
                cboItemsCondition.Enabled = false;


                // Once a rule is INACTIVE, the status box is locked too, so this dialog cannot
                // reactivate it.
                if ((int)cboStatus._SelectedValue == (int)enStatus.INACTIVE)
                {
                    cboStatus.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Adjusts the amount field for the chosen discount type. LUMPSUM allows amounts up to
        /// int.MaxValue, while PERCENTAGE caps the maximum at 100, so 12.5 is allowed and 150 is
        /// above the limit. Any other type leaves the field's current label and limits in place.
        /// </summary>
        private void fldType__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            if (cboDiscountType._SelectedValue == (int)enDiscountType.LUMPSUM)
            {
                fldDiscountAmountOrPercent._LabelText = CLocale.GetTextByName("AMOUNT");
                fldDiscountAmountOrPercent._DecimalPlaces = CLocale.DigitsAfterDecimalInAmount;
                fldDiscountAmountOrPercent._MaximumValue = int.MaxValue;
            }

            if (cboDiscountType._SelectedValue == (int)enDiscountType.PERCENTAGE)
            {
                fldDiscountAmountOrPercent._LabelText = CLocale.GetTextByName("PERCENT");
                fldDiscountAmountOrPercent._DecimalPlaces = CLocale.DigitsAfterDecimalInAmount;
                fldDiscountAmountOrPercent._MaximumValue = 100;
            }
        }

        /// <summary>
        /// Choosing CONDITIONAL resets the condition to ALL_CUSTOMERS and shows the condition row.
        /// Choosing ALL sets the condition to LIMITED_CUSTOMERS and hides the row. Any other value
        /// leaves both unchanged.
        /// </summary>
        private void fldAppliedTo__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {

            if (cboAppliedTo._SelectedValue == (int)enAppliesTo.CONDITIONAL)
            {
                cboDiscountCondition._SelectedValue = (int)enDiscountCondition.ALL_CUSTOMERS;
                sepCondition.Visible= true;
                tblConditionLimitWrapper.Visible = true;
            }
            else if (cboAppliedTo._SelectedValue == (int)enAppliesTo.ALL)
            {
                cboDiscountCondition._SelectedValue = (int)enDiscountCondition.LIMITED_CUSTOMERS;
                sepCondition.Visible = false;
                tblConditionLimitWrapper.Visible = false;
            }
        }
        /// <summary>
        /// Opens the matching sub-dialog when SELECTED or ADVANCED is chosen. Choosing ALL opens
        /// nothing and keeps any entities or options picked earlier.
        /// </summary>
        private void cboItemsCondition__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            if (cboItemsCondition._SelectedValue == (int)enAppliesTo.SELECTED)
            {
                // temp stays empty for a rule that has not been saved yet, so the items dialog
                // then opens with nothing preselected.
                List<VMDiscountEntity> temp = new List<VMDiscountEntity>();
                if (m_DiscountDefinition != null && m_DiscountDefinition.DiscountDefinitionIdPK >= 0)
                {
                    CClientContext.Current.LinkedPOS.GetDiscountEntities(m_DiscountDefinition.DiscountDefinitionIdPK, ref temp);
                }

                using (var dlg = new DiscountableItemsDialog(temp))
                {
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        m_DiscountEntities = dlg.DiscountEntities;
                    }
                    else
                    {
                        // Cancelling resets the selection to the entities stored for the
                        // definition, which also discards any picks made earlier in this session.
                        m_DiscountEntities = temp;
                    }
                }
            }
            else 
                if (cboItemsCondition._SelectedValue == (int)enAppliesTo.ADVANCED)
                {
                    // The dialog is seeded with the current options only when they are valid;
                    // otherwise it opens without them.
                    var dlg = new DiscountAdvancedOptionsDialog();
                    dlg.AllowDiscountEntities = false;
                    if (m_DiscountAdvancedOptions.IsValid)
                    {
                        dlg.DiscountAdvancedOptions = m_DiscountAdvancedOptions;
                    }

                    using (dlg)
                    {
                        if (dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            // Only OK replaces the options; a cancelled dialog keeps the previous
                            // value.
                            m_DiscountAdvancedOptions = dlg.DiscountAdvancedOptions;
                        }
                    }
                }

        }

        /// <summary>
        /// Checks name, type, amount and dates in that order. Each failure shows a message and
        /// returns with the form still open, and the definition is only built after every check
        /// passes.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(fldName._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldName._LabelDisplayText));
                return;
            }

            // An unselected combo keeps its initial value of int.MinValue, so this negative test
            // catches a missing selection.
            if (cboDiscountType._SelectedValue < 0)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Value for {0} not selected. Please select a value."), cboDiscountType._LabelDisplayText));
                return;
            }

            // The amount starts at 0, so a rule cannot be saved until a positive value is entered.
            if (fldDiscountAmountOrPercent._Value <= 0)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_MUST_BE_GT", "Value of {0} must be greater than {1}."),
                    fldDiscountAmountOrPercent._LabelDisplayText,
                    CFormatHelper.FormatNumber(0m, CLocale.DigitsAfterDecimalInAmount)));
                return;
            }

            // Dates are compared only when both are set. For example, a start on the 10th and an
            // end on the 9th is rejected, while equal dates pass.
            if (fldStartedAt._Value.HasValue && fldEndedAt._Value.HasValue && fldStartedAt._Value.GetValueOrDefault() > fldEndedAt._Value.GetValueOrDefault())
            {
                Msg.Err(CLocale.GetTextByName("ERR_START_DATE_GREATER_THAN_END_DATE", "Start Date cannot be greater than End Date."));
                return;
            }

            List<int> offices = null;

            if (m_ObjectMode == enObjectMode.ADD)
            {
                // ADD mode builds a new definition on every Save click, so nothing from an earlier
                // failed attempt carries over.
                m_DiscountDefinition = new VMDiscountDefinitions() { Action = enAction.ADD };

                // A user with several offices must pick target offices. Cancelling that picker
                // returns without saving and leaves the editor open.
                if (CClientContext.Current.LinkedPOS.CurrentUser.Offices.Count > 1)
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
                else
                {
                    // With one office or none, the user's own office list is passed as is.
                    offices = CClientContext.Current.LinkedPOS.CurrentUser.Offices;
                }
            }
            else
            {
                offices = CClientContext.Current.LinkedPOS.CurrentUser.Offices;

                // MODIFY mode needs the definition supplied by the caller; without it, nothing is
                // sent and an error is shown.
                if (m_DiscountDefinition == null)
                {
                    Msg.Err(string.Format(CLocale.GetTextByName("ERR_SAVE_RECORD", "Error occurred while saving {0}."), CLocale.GetTextByName("DISCOUNT_RULE", "Discount Rule")));
                    return;
                }

                m_DiscountDefinition.Action = enAction.MODIFY;
            }

            // These are the entities and options from the sub-dialogs in this session. In MODIFY
            // mode, m_DiscountEntities is still empty if the items dialog was never opened.
            m_DiscountDefinition.DiscountEntities = m_DiscountEntities;
            m_DiscountDefinition.DiscountAdvancedOptions = m_DiscountAdvancedOptions;

            m_DiscountDefinition.DiscountDefinitionName = fldName._Value;
            m_DiscountDefinition.DiscountTypeIdFK = cboDiscountType._SelectedValue;
            m_DiscountDefinition.DiscountAmountOrPercent = fldDiscountAmountOrPercent._Value;
            m_DiscountDefinition.StatusIdFK = cboStatus._SelectedValue;
            m_DiscountDefinition.AppliesToIdFK = cboAppliedTo._SelectedValue;      
            m_DiscountDefinition.ConditionIdFK = cboDiscountCondition._SelectedValue;
            m_DiscountDefinition.ConditionIdFK2 = cboItemsCondition._SelectedValue;
            m_DiscountDefinition.MaxLimit = 0.0m;
            m_DiscountDefinition.DiscountEntityType = 8;
            // OfficeIdFK always records the user's current office, separately from the offices
            // list passed to the save call.
            m_DiscountDefinition.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
            // The start date must hold a value here, because reading Value of an empty nullable
            // throws InvalidOperationException.
            m_DiscountDefinition.StartedAt = fldStartedAt._Value.Value;
            // The end date is passed through CTypeHelper.ToEndOfDay before being stored.
            m_DiscountDefinition.EndedAt = CTypeHelper.ToEndOfDay(fldEndedAt._Value).Value;

            // Setting DialogResult to OK closes this modal form. On failure an error is shown and
            // the form stays open, so the user can retry.
            if (CClientContext.Current.LinkedPOS.SaveUpdateCustomerItemDiscountDefinition(m_DiscountDefinition, offices) == enReturnCode.OPERATION_SUCCESS)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_SAVE_RECORD", "Error occurred while saving {0}."), CLocale.GetTextByName("DISCOUNT_RULE", "Discount Rule")));
            }
        }

        /// <summary>
        /// Closes the modal form without saving; changes made in the sub-dialogs are simply
        /// dropped.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the component container before the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree and wires the event handlers. The controls in pnlClient are
        /// docked to the top and added in reverse order; because WinForms docks later-added
        /// controls first, fldName ends up at the top and cboStatus at the bottom, and reordering
        /// the Add calls would change the on-screen order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblHeading = new ElteRio.Windows.Heading3();
            this.pnlClient = new ElteRio.Windows.PanelEx();
            this.cboStatus = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.separator5 = new ElteRio.Windows.Separator();
            this.tblStartEndDateWrapper = new System.Windows.Forms.TableLayoutPanel();
            this.fldEndedAt = new ElteRio.Windows.DateTimeField();
            this.fldStartedAt = new ElteRio.Windows.DateTimeField();
            this.sepStartDateEndDate = new ElteRio.Windows.Separator();
            this.cboItemsCondition = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.sepItems = new ElteRio.Windows.Separator();
            this.tblConditionLimitWrapper = new System.Windows.Forms.TableLayoutPanel();
            this.cboDiscountCondition = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.sepCondition = new ElteRio.Windows.Separator();
            this.cboAppliedTo = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.sepAppliesTo = new ElteRio.Windows.Separator();
            this.tblDiscountTypeValueWrapper = new System.Windows.Forms.TableLayoutPanel();
            this.fldDiscountAmountOrPercent = new ElteRio.Windows.NumericField();
            this.cboDiscountType = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.sepTypeDefinition = new ElteRio.Windows.Separator();
            this.fldName = new ElteRio.Windows.TextBoxField();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnSave = new ElteRio.Windows.ButtonEx();
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.tblMain.SuspendLayout();
            this.pnlClient.SuspendLayout();
            this.tblStartEndDateWrapper.SuspendLayout();
            this.tblConditionLimitWrapper.SuspendLayout();
            this.tblDiscountTypeValueWrapper.SuspendLayout();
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
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(498, 450);
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.AutoSize = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(113, 186, 240);
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.375F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(247, 255, 255);
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(498, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "NEW_CUSTOMER_DISCOUNT_RULE";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlClient
            // 
            this.pnlClient.Controls.Add(this.cboStatus);
            this.pnlClient.Controls.Add(this.separator5);
            this.pnlClient.Controls.Add(this.tblStartEndDateWrapper);
            this.pnlClient.Controls.Add(this.sepStartDateEndDate);
            this.pnlClient.Controls.Add(this.cboItemsCondition);
            this.pnlClient.Controls.Add(this.sepItems);
            this.pnlClient.Controls.Add(this.tblConditionLimitWrapper);
            this.pnlClient.Controls.Add(this.sepCondition);
            this.pnlClient.Controls.Add(this.cboAppliedTo);
            this.pnlClient.Controls.Add(this.sepAppliesTo);
            this.pnlClient.Controls.Add(this.tblDiscountTypeValueWrapper);
            this.pnlClient.Controls.Add(this.sepTypeDefinition);
            this.pnlClient.Controls.Add(this.fldName);
            this.pnlClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClient.Location = new System.Drawing.Point(3, 33);
            this.pnlClient.Name = "pnlClient";
            this.pnlClient.Size = new System.Drawing.Size(492, 374);
            this.pnlClient.TabIndex = 0;
            // 
            // cboStatus
            // 
            this.cboStatus._AllowNewValues = false;
            this.cboStatus._LabelText = "STATUS";
            this.cboStatus._Mandatory = true;
            this.cboStatus._ReadOnly = false;
            this.cboStatus._SelectedIndex = -1;
            this.cboStatus._SelectedText = "";
            this.cboStatus._SelectedValue = int.MinValue;
            this.cboStatus._Sorted = true;
            this.cboStatus._ValueMaxLength = 100;
            this.cboStatus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboStatus.Location = new System.Drawing.Point(6, 283);
            this.cboStatus.Margin = new System.Windows.Forms.Padding(0);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(480, 41);
            this.cboStatus.TabIndex = 8;
            // 
            // separator5
            // 
            this.separator5._BorderStyle3D = true;
            this.separator5._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator5._SeparatorHeight = 3;
            this.separator5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator5.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator5.Enabled = false;
            this.separator5.Location = new System.Drawing.Point(6, 280);
            this.separator5.Margin = new System.Windows.Forms.Padding(0);
            this.separator5.Name = "separator5";
            this.separator5.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator5.Size = new System.Drawing.Size(480, 3);
            this.separator5.TabIndex = 19;
            this.separator5.TabStop = false;
            // 
            // tblStartEndDateWrapper
            // 
            this.tblStartEndDateWrapper.ColumnCount = 2;
            this.tblStartEndDateWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblStartEndDateWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblStartEndDateWrapper.Controls.Add(this.fldEndedAt, 1, 0);
            this.tblStartEndDateWrapper.Controls.Add(this.fldStartedAt, 0, 0);
            this.tblStartEndDateWrapper.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblStartEndDateWrapper.Location = new System.Drawing.Point(6, 236);
            this.tblStartEndDateWrapper.Name = "tblStartEndDateWrapper";
            this.tblStartEndDateWrapper.RowCount = 1;
            this.tblStartEndDateWrapper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblStartEndDateWrapper.Size = new System.Drawing.Size(480, 44);
            this.tblStartEndDateWrapper.TabIndex = 17;
            // 
            // fldEndedAt
            // 
            this.fldEndedAt._AutoSetToday = true;
            this.fldEndedAt._CustomFormat = "dd/MM/yyyy";
            this.fldEndedAt._LabelText = "ENDED_AT";
            this.fldEndedAt._ReadOnly = false;
            this.fldEndedAt._Value = new System.DateTime(2023, 1, 21, 0, 0, 0, 0);
            this.fldEndedAt.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldEndedAt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldEndedAt.Location = new System.Drawing.Point(240, 0);
            this.fldEndedAt.Margin = new System.Windows.Forms.Padding(0);
            this.fldEndedAt.Name = "fldEndedAt";
            this.fldEndedAt.Size = new System.Drawing.Size(240, 40);
            this.fldEndedAt.TabIndex = 7;
            this.fldEndedAt.TextAfterChange = "";
            // 
            // fldStartedAt
            // 
            this.fldStartedAt._AutoSetToday = true;
            this.fldStartedAt._CustomFormat = "dd/MM/yyyy";
            this.fldStartedAt._LabelText = "STARTED_AT";
            this.fldStartedAt._ReadOnly = false;
            this.fldStartedAt._Value = new System.DateTime(2023, 1, 21, 0, 0, 0, 0);
            this.fldStartedAt.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldStartedAt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldStartedAt.Location = new System.Drawing.Point(0, 0);
            this.fldStartedAt.Margin = new System.Windows.Forms.Padding(0);
            this.fldStartedAt.Name = "fldStartedAt";
            this.fldStartedAt.Size = new System.Drawing.Size(240, 40);
            this.fldStartedAt.TabIndex = 6;
            this.fldStartedAt.TextAfterChange = "";
            // 
            // sepStartDateEndDate
            // 
            this.sepStartDateEndDate._BorderStyle3D = true;
            this.sepStartDateEndDate._LineColor = System.Drawing.SystemColors.ControlDark;
            this.sepStartDateEndDate._SeparatorHeight = 5;
            this.sepStartDateEndDate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.sepStartDateEndDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.sepStartDateEndDate.Enabled = false;
            this.sepStartDateEndDate.Location = new System.Drawing.Point(6, 232);
            this.sepStartDateEndDate.Margin = new System.Windows.Forms.Padding(0);
            this.sepStartDateEndDate.Name = "sepStartDateEndDate";
            this.sepStartDateEndDate.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.sepStartDateEndDate.Size = new System.Drawing.Size(480, 4);
            this.sepStartDateEndDate.TabIndex = 9;
            this.sepStartDateEndDate.TabStop = false;
            // 
            // cboItemsCondition
            // 
            this.cboItemsCondition._AllowNewValues = false;
            this.cboItemsCondition._LabelText = "ITEMS";
            this.cboItemsCondition._Mandatory = false;
            this.cboItemsCondition._ReadOnly = false;
            this.cboItemsCondition._SelectedIndex = -1;
            this.cboItemsCondition._SelectedText = "";
            this.cboItemsCondition._SelectedValue = int.MinValue;
            this.cboItemsCondition._Sorted = false;
            this.cboItemsCondition._ValueMaxLength = 100;
            this.cboItemsCondition.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboItemsCondition.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboItemsCondition.Location = new System.Drawing.Point(6, 191);
            this.cboItemsCondition.Margin = new System.Windows.Forms.Padding(0);
            this.cboItemsCondition.Name = "cboItemsCondition";
            this.cboItemsCondition.Size = new System.Drawing.Size(480, 41);
            this.cboItemsCondition.TabIndex = 20;
            this.cboItemsCondition._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.cboItemsCondition__OnSelectedItemChanged);
            // 
            // sepItems
            // 
            this.sepItems._BorderStyle3D = true;
            this.sepItems._LineColor = System.Drawing.SystemColors.ControlDark;
            this.sepItems._SeparatorHeight = 5;
            this.sepItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.sepItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.sepItems.Enabled = false;
            this.sepItems.Location = new System.Drawing.Point(6, 187);
            this.sepItems.Margin = new System.Windows.Forms.Padding(0);
            this.sepItems.Name = "sepItems";
            this.sepItems.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.sepItems.Size = new System.Drawing.Size(480, 4);
            this.sepItems.TabIndex = 4;
            this.sepItems.TabStop = false;
            // 
            // tblConditionLimitWrapper
            // 
            this.tblConditionLimitWrapper.ColumnCount = 1;
            this.tblConditionLimitWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblConditionLimitWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblConditionLimitWrapper.Controls.Add(this.cboDiscountCondition, 0, 0);
            this.tblConditionLimitWrapper.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblConditionLimitWrapper.Location = new System.Drawing.Point(6, 144);
            this.tblConditionLimitWrapper.Name = "tblConditionLimitWrapper";
            this.tblConditionLimitWrapper.RowCount = 1;
            this.tblConditionLimitWrapper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblConditionLimitWrapper.Size = new System.Drawing.Size(480, 43);
            this.tblConditionLimitWrapper.TabIndex = 18;
            // 
            // cboDiscountCondition
            // 
            this.cboDiscountCondition._AllowNewValues = false;
            this.cboDiscountCondition._LabelText = "CONDITION";
            this.cboDiscountCondition._Mandatory = false;
            this.cboDiscountCondition._ReadOnly = false;
            this.cboDiscountCondition._SelectedIndex = -1;
            this.cboDiscountCondition._SelectedText = "";
            this.cboDiscountCondition._SelectedValue = int.MinValue;
            this.cboDiscountCondition._Sorted = true;
            this.cboDiscountCondition._ValueMaxLength = 100;
            this.cboDiscountCondition.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboDiscountCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboDiscountCondition.Location = new System.Drawing.Point(0, 0);
            this.cboDiscountCondition.Margin = new System.Windows.Forms.Padding(0);
            this.cboDiscountCondition.Name = "cboDiscountCondition";
            this.cboDiscountCondition.Size = new System.Drawing.Size(480, 41);
            this.cboDiscountCondition.TabIndex = 4;
            // 
            // sepCondition
            // 
            this.sepCondition._BorderStyle3D = true;
            this.sepCondition._LineColor = System.Drawing.SystemColors.ControlDark;
            this.sepCondition._SeparatorHeight = 5;
            this.sepCondition.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.sepCondition.Dock = System.Windows.Forms.DockStyle.Top;
            this.sepCondition.Enabled = false;
            this.sepCondition.Location = new System.Drawing.Point(6, 140);
            this.sepCondition.Margin = new System.Windows.Forms.Padding(0);
            this.sepCondition.Name = "sepCondition";
            this.sepCondition.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.sepCondition.Size = new System.Drawing.Size(480, 4);
            this.sepCondition.TabIndex = 15;
            this.sepCondition.TabStop = false;
            // 
            // cboAppliedTo
            // 
            this.cboAppliedTo._AllowNewValues = false;
            this.cboAppliedTo._LabelText = "APPLIES_TO";
            this.cboAppliedTo._Mandatory = false;
            this.cboAppliedTo._ReadOnly = false;
            this.cboAppliedTo._SelectedIndex = -1;
            this.cboAppliedTo._SelectedText = "";
            this.cboAppliedTo._SelectedValue = int.MinValue;
            this.cboAppliedTo._Sorted = true;
            this.cboAppliedTo._ValueMaxLength = 100;
            this.cboAppliedTo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboAppliedTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboAppliedTo.Location = new System.Drawing.Point(6, 99);
            this.cboAppliedTo.Margin = new System.Windows.Forms.Padding(0);
            this.cboAppliedTo.Name = "cboAppliedTo";
            this.cboAppliedTo.Size = new System.Drawing.Size(480, 41);
            this.cboAppliedTo.TabIndex = 3;
            this.cboAppliedTo._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.fldAppliedTo__OnSelectedItemChanged);
            // 
            // sepAppliesTo
            // 
            this.sepAppliesTo._BorderStyle3D = true;
            this.sepAppliesTo._LineColor = System.Drawing.SystemColors.ControlDark;
            this.sepAppliesTo._SeparatorHeight = 5;
            this.sepAppliesTo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.sepAppliesTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.sepAppliesTo.Enabled = false;
            this.sepAppliesTo.Location = new System.Drawing.Point(6, 95);
            this.sepAppliesTo.Margin = new System.Windows.Forms.Padding(0);
            this.sepAppliesTo.Name = "sepAppliesTo";
            this.sepAppliesTo.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.sepAppliesTo.Size = new System.Drawing.Size(480, 4);
            this.sepAppliesTo.TabIndex = 11;
            this.sepAppliesTo.TabStop = false;
            // 
            // tblDiscountTypeValueWrapper
            // 
            this.tblDiscountTypeValueWrapper.ColumnCount = 2;
            this.tblDiscountTypeValueWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tblDiscountTypeValueWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblDiscountTypeValueWrapper.Controls.Add(this.fldDiscountAmountOrPercent, 1, 0);
            this.tblDiscountTypeValueWrapper.Controls.Add(this.cboDiscountType, 0, 0);
            this.tblDiscountTypeValueWrapper.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblDiscountTypeValueWrapper.Location = new System.Drawing.Point(6, 50);
            this.tblDiscountTypeValueWrapper.Name = "tblDiscountTypeValueWrapper";
            this.tblDiscountTypeValueWrapper.RowCount = 1;
            this.tblDiscountTypeValueWrapper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDiscountTypeValueWrapper.Size = new System.Drawing.Size(480, 45);
            this.tblDiscountTypeValueWrapper.TabIndex = 16;
            // 
            // fldDiscountAmountOrPercent
            // 
            this.fldDiscountAmountOrPercent._DecimalPlaces = 2;
            this.fldDiscountAmountOrPercent._Increment = 0.05m;
            this.fldDiscountAmountOrPercent._LabelText = "AMOUNT";
            this.fldDiscountAmountOrPercent._Mandatory = true;
            this.fldDiscountAmountOrPercent._MaximumValue = 2147483647m;
            this.fldDiscountAmountOrPercent._MinimumValue = 0m;
            this.fldDiscountAmountOrPercent._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldDiscountAmountOrPercent._Value = 0m;
            this.fldDiscountAmountOrPercent._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDiscountAmountOrPercent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDiscountAmountOrPercent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldDiscountAmountOrPercent.Location = new System.Drawing.Point(360, 0);
            this.fldDiscountAmountOrPercent.Margin = new System.Windows.Forms.Padding(0);
            this.fldDiscountAmountOrPercent.Name = "fldDiscountAmountOrPercent";
            this.fldDiscountAmountOrPercent.Size = new System.Drawing.Size(120, 40);
            this.fldDiscountAmountOrPercent.TabIndex = 2;
            // 
            // cboDiscountType
            // 
            this.cboDiscountType._AllowNewValues = false;
            this.cboDiscountType._LabelText = "TYPE";
            this.cboDiscountType._Mandatory = true;
            this.cboDiscountType._ReadOnly = false;
            this.cboDiscountType._SelectedIndex = -1;
            this.cboDiscountType._SelectedText = "";
            this.cboDiscountType._SelectedValue = int.MinValue;
            this.cboDiscountType._Sorted = true;
            this.cboDiscountType._ValueMaxLength = 100;
            this.cboDiscountType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboDiscountType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboDiscountType.Location = new System.Drawing.Point(0, 0);
            this.cboDiscountType.Margin = new System.Windows.Forms.Padding(0);
            this.cboDiscountType.Name = "cboDiscountType";
            this.cboDiscountType.Size = new System.Drawing.Size(360, 41);
            this.cboDiscountType.TabIndex = 1;
            this.cboDiscountType._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.fldType__OnSelectedItemChanged);
            // 
            // sepTypeDefinition
            // 
            this.sepTypeDefinition._BorderStyle3D = true;
            this.sepTypeDefinition._LineColor = System.Drawing.SystemColors.ControlDark;
            this.sepTypeDefinition._SeparatorHeight = 5;
            this.sepTypeDefinition.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.sepTypeDefinition.Dock = System.Windows.Forms.DockStyle.Top;
            this.sepTypeDefinition.Enabled = false;
            this.sepTypeDefinition.Location = new System.Drawing.Point(6, 46);
            this.sepTypeDefinition.Margin = new System.Windows.Forms.Padding(0);
            this.sepTypeDefinition.Name = "sepTypeDefinition";
            this.sepTypeDefinition.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.sepTypeDefinition.Size = new System.Drawing.Size(480, 4);
            this.sepTypeDefinition.TabIndex = 3;
            this.sepTypeDefinition.TabStop = false;
            // 
            // fldName
            // 
            this.fldName._AllowedCahracters = "";
            this.fldName._BorderBottom = false;
            this.fldName._LabelText = "NAME";
            this.fldName._Mandatory = true;
            this.fldName._NotAllowedCahracters = "";
            this.fldName._ReadOnly = false;
            this.fldName._Value = "";
            this.fldName._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldName._ValueMaxLength = 50;
            this.fldName._ValueMinLength = 1;
            this.fldName._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldName.IsInputTranslateable = true;
            this.fldName.Location = new System.Drawing.Point(6, 6);
            this.fldName.Margin = new System.Windows.Forms.Padding(0);
            this.fldName.Name = "fldName";
            this.fldName.Size = new System.Drawing.Size(480, 40);
            this.fldName.TabIndex = 0;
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
            this.tblButtons.Location = new System.Drawing.Point(0, 410);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(498, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.DisplayText = "";
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSave.Location = new System.Drawing.Point(127, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(119, 34);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DisplayText = "";
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnCancel.Location = new System.Drawing.Point(252, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // CustomerItemDiscountRuleEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(500, 475);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomerItemDiscountRuleEditor";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CUSTOMER_DISCOUNT_RULE";
            this.Load += new System.EventHandler(this.CustomerItemDiscountRuleEditor_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.pnlClient.ResumeLayout(false);
            this.tblStartEndDateWrapper.ResumeLayout(false);
            this.tblConditionLimitWrapper.ResumeLayout(false);
            this.tblDiscountTypeValueWrapper.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
