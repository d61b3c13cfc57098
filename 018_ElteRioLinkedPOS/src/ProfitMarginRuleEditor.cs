/*
 * Edits one profit margin rule in a modal form, either as a new rule or as an existing one,
 * depending on ObjectMode. The caller sets ObjectMode, and for modification also
 * _ProfitMarginDefinition, before showing the form. The Load handler reads both to fill the combos
 * from the client cache and then either applies defaults or copies and locks the stored values.
 * Choosing applies-to value 1 opens an item picker whose result becomes the entity list. Save
 * validates the fields, fills the definition, gathers office ids and passes both to the LinkedPOS
 * save call, closing with DialogResult.OK only on success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Properties;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
  public class ProfitMarginRuleEditor : ThemedForm
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<VMProfitMarginEntity> m_ProfitMarginEntitiesExisting = new List<VMProfitMarginEntity>();
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<VMProfitMarginEntity> m_ProfitMarginEntities = new List<VMProfitMarginEntity>();
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private VMProfitMarginDefinition m_ProfitMarginDefinition;
    private IContainer components;
    private Heading3 lblHeading;
    private PanelEx pnlClient;
    private TextBoxField fldName;
    private NumericField fldDiscountAmountOrPercent;
    private Separator sepTypeDefinition;
    private ComboBoxInt32ValueField cboDiscountType;
    private DateTimeField fldEndedAt;
    private DateTimeField fldStartedAt;
    private ButtonEx btnSave;
    private ButtonEx btnCancel;
    private Separator sepCondition;
    private ComboBoxInt32ValueField cboAppliedTo;
    private Separator sepAppliesTo;
    private ComboBoxInt32ValueField cboStatus;
    private Spacer spacer1;
    private PanelEx panelEx1;
    private Label lblWarningMessage;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private enObjectMode m_ObjectMode;
    private TableLayoutPanelEx tblMain;
    private TableLayoutPanelEx tblButtons;
    private TableLayoutPanel tblDiscountTypeValueWrapper;
    private TableLayoutPanel tblStartEndDateWrapper;
    private Separator separator5;

    public VMProfitMarginDefinition _ProfitMarginDefinition
    {
      get => this.m_ProfitMarginDefinition;
      set => this.m_ProfitMarginDefinition = value;
    }

    public List<VMProfitMarginEntity> ProfitMarginEntitiesExisting => this.m_ProfitMarginEntitiesExisting;

    public List<VMProfitMarginEntity> ProfitMarginEntities => this.m_ProfitMarginEntities;

    public enObjectMode ObjectMode
    {
      get => this.m_ObjectMode;
      set => this.m_ObjectMode = value;
    }

    public ProfitMarginRuleEditor()
    {
      // Locale layout is applied before InitializeComponent creates the controls.
      CLocale.SetLayout((Form) this);
      this.InitializeComponent();
    }

    private void ProfitMarginRuleEditor_Load(object sender, EventArgs e)
    {
      this.Text = CLocale.GetTextByName("NEW_PROFIT_MARGIN_RULE");
      this.lblHeading.Text = CLocale.GetTextByName("NEW_PROFIT_MARGIN_RULE");
      // Status choices come straight from the cache, and each cache item is kept in the list
      // item's Tag.
      foreach (VMCacheIntItem status in CClientContext.Current.LinkedPOS.Cache.Statuses)
      {
        ComboBoxInt32ValueField boxInt32ValueField = this.cboStatus;
        CListBoxInt32Item cListBoxInt32Item = new CListBoxInt32Item();
        ((CListBoxItem) cListBoxInt32Item).Text = status.Txt;
        cListBoxInt32Item.Value = status.Val;
        ((CListBoxItem) cListBoxInt32Item).Tag = (object) status;
        ((ComboBoxField) boxInt32ValueField).AddItem((CUIDisposableBase) cListBoxInt32Item);
      }
      foreach (VMCacheIntItem discountType in CClientContext.Current.LinkedPOS.Cache.DiscountTypes)
      {
        // Discount type value 2 is left out of the type combo, so it cannot be chosen here.
        if (discountType.Val != 2)
        {
          ComboBoxInt32ValueField boxInt32ValueField = this.cboDiscountType;
          CListBoxInt32Item cListBoxInt32Item = new CListBoxInt32Item();
          ((CListBoxItem) cListBoxInt32Item).Text = discountType.Txt;
          cListBoxInt32Item.Value = discountType.Val;
          ((CListBoxItem) cListBoxInt32Item).Tag = (object) discountType;
          ((ComboBoxField) boxInt32ValueField).AddItem((CUIDisposableBase) cListBoxInt32Item);
        }
      }
      // Only applies-to values 0 and 1 are offered, added in that order when present in the cache;
      // any other cached applies-to entries are not shown.
      VMCacheIntItem vmCacheIntItem = CClientContext.Current.LinkedPOS.Cache.AppliesToItems.FirstOrDefault<VMCacheIntItem>((Func<VMCacheIntItem, bool>) (ca => ca.Val == 0));
      if (vmCacheIntItem != null)
      {
        ComboBoxInt32ValueField boxInt32ValueField = this.cboAppliedTo;
        CListBoxInt32Item cListBoxInt32Item = new CListBoxInt32Item();
        ((CListBoxItem) cListBoxInt32Item).Text = vmCacheIntItem.Txt;
        cListBoxInt32Item.Value = vmCacheIntItem.Val;
        ((CListBoxItem) cListBoxInt32Item).Tag = (object) vmCacheIntItem;
        ((ComboBoxField) boxInt32ValueField).AddItem((CUIDisposableBase) cListBoxInt32Item);
      }
      VMCacheIntItem cacheIntItem = CClientContext.Current.LinkedPOS.Cache.AppliesToItems.FirstOrDefault<VMCacheIntItem>((Func<VMCacheIntItem, bool>) (ca => ca.Val == 1));
      if (cacheIntItem != null)
      {
        ComboBoxInt32ValueField boxInt32ValueField = this.cboAppliedTo;
        CListBoxInt32Item cListBoxInt32Item = new CListBoxInt32Item();
        ((CListBoxItem) cListBoxInt32Item).Text = cacheIntItem.Txt;
        cListBoxInt32Item.Value = cacheIntItem.Val;
        ((CListBoxItem) cListBoxInt32Item).Tag = (object) cacheIntItem;
        ((ComboBoxField) boxInt32ValueField).AddItem((CUIDisposableBase) cListBoxInt32Item);
      }
      // New-mode defaults are type 0 (a percentage, per the type handler), applies-to 0 and a
      // window from today to today plus 30 days, e.g. opened on 1 March it ends on 31 March.
      // Status is set to 1 and its combo is locked.
      if (this.m_ObjectMode == enObjectMode.New)
      {
        this.Text = CLocale.GetTextByName("NEW_PROFIT_MARGIN_RULE");
        this.lblHeading.Text = CLocale.GetTextByName("NEW_PROFIT_MARGIN_RULE");
        this.cboDiscountType._SelectedValue = 0;
        this.cboAppliedTo._SelectedValue = 0;
        this.fldStartedAt._Value = new DateTime?(DateTime.Today);
        this.fldEndedAt._Value = new DateTime?(DateTime.Today.AddDays(30.0));
        this.cboStatus._SelectedValue = 1;
        ((ComboBoxField) this.cboStatus).Enabled = false;
      }
      else if (this.m_ProfitMarginDefinition != null && this.m_ObjectMode == enObjectMode.Modify)
      {
        // This branch runs only with a non-null definition. It copies the stored values into the
        // fields and disables every field except status, so status is the only value that can
        // change.
        this.Text = CLocale.GetTextByName("MODIFY_PROFIT_MARGIN_RULE");
        this.lblHeading.Text = CLocale.GetTextByName("MODIFY_PROFIT_MARGIN_RULE");
        // Existing entities are fetched only for a non-negative primary key, and they go into the
        // Existing list, not the list that Save sends.
        if (this.m_ProfitMarginDefinition != null && this.m_ProfitMarginDefinition.ProfitMarginDefinitionIdPK >= 0)
          CClientContext.Current.LinkedPOS.GetProfitMarginEntities(this.m_ProfitMarginDefinition.ProfitMarginDefinitionIdPK, ref this.m_ProfitMarginEntitiesExisting);
        this.fldDiscountAmountOrPercent._Value = this.m_ProfitMarginDefinition.ProfitMarginAmountOrPercent;
        this.fldName._Value = this.m_ProfitMarginDefinition.ProfitMarginDefinitionName;
        this.fldStartedAt._Value = new DateTime?(this.m_ProfitMarginDefinition.StartedAt);
        this.fldEndedAt._Value = new DateTime?(this.m_ProfitMarginDefinition.EndedAt);
        this.cboStatus._SelectedValue = this.m_ProfitMarginDefinition.StatusIdFK.Value;
        this.cboDiscountType._SelectedValue = this.m_ProfitMarginDefinition.ProfitMarginTypeIdFK;
        this.cboAppliedTo._SelectedValue = this.m_ProfitMarginDefinition.AppliesToIdFK;
        this.fldDiscountAmountOrPercent.Enabled = false;
        this.fldName.Enabled = false;
        this.fldStartedAt.Enabled = false;
        this.fldEndedAt.Enabled = false;
        ((ComboBoxField) this.cboDiscountType).Enabled = false;
        ((ComboBoxField) this.cboAppliedTo).Enabled = false;
        // When the stored status is 0, the status combo is locked as well, which leaves nothing on
        // the form editable.
        if (this.cboStatus._SelectedValue == 0)
          ((ComboBoxField) this.cboStatus).Enabled = false;
      }
      // The warning text is set last, replacing the designer placeholder, and is the same in both
      // modes.
      this.lblWarningMessage.Text = CLocale.GetTextByName("PROFIT_MARGIN_RULE_WARNING", "Selling price configured in item profile will be ignore. Item selling price will be calculated by adding profit margin in purchase price.");
    }

    /// <summary>
    /// Adjusts the amount field to the chosen type: value 1 means an absolute amount capped at
    /// int.MaxValue, value 0 a percentage capped at 100, and both use the locale's amount decimal
    /// places; any other value leaves the field unchanged.
    /// </summary>
    private void fldType__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
    {
      if (this.cboDiscountType._SelectedValue == 1)
      {
        this.fldDiscountAmountOrPercent._LabelText = CLocale.GetTextByName("AMOUNT");
        this.fldDiscountAmountOrPercent._DecimalPlaces = CLocale.DigitsAfterDecimalInAmount;
        this.fldDiscountAmountOrPercent._MaximumValue = new Decimal(int.MaxValue);
      }
      // The two checks are independent rather than else-if, so a value of 1 fails this test and
      // returns after the amount setup.
      if (this.cboDiscountType._SelectedValue != 0)
        return;
      this.fldDiscountAmountOrPercent._LabelText = CLocale.GetTextByName("PERCENT");
      this.fldDiscountAmountOrPercent._DecimalPlaces = CLocale.DigitsAfterDecimalInAmount;
      this.fldDiscountAmountOrPercent._MaximumValue = new Decimal(100);
    }

    /// <summary>
    /// Runs only when applies-to becomes 1. The starting selection is the rule's stored entity list
    /// when it has a non-negative key, otherwise an empty list. On OK the picker's DiscountEntities
    /// replace the list; on cancel the list is reset to that starting list, which discards any
    /// earlier pick made in this session.
    /// </summary>
    private void fldAppliedTo__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
    {
      if (this.cboAppliedTo._SelectedValue != 1)
        return;
      List<VMProfitMarginEntity> discountEntities = new List<VMProfitMarginEntity>();
      if (this.m_ProfitMarginDefinition != null && this.m_ProfitMarginDefinition.ProfitMarginDefinitionIdPK >= 0)
        CClientContext.Current.LinkedPOS.GetProfitMarginEntities(this.m_ProfitMarginDefinition.ProfitMarginDefinitionIdPK, ref discountEntities);
      // The dialog is disposed when the using block ends, after its result has been read.
      using (ProfitMarginableItemsDialog marginableItemsDialog = new ProfitMarginableItemsDialog(discountEntities))
      {
        if (marginableItemsDialog.ShowDialog((IWin32Window) this) == DialogResult.OK)
          this.m_ProfitMarginEntities = marginableItemsDialog.DiscountEntities;
        else
          this.m_ProfitMarginEntities = discountEntities;
      }
    }

    /// <summary>
    /// Validation runs in a fixed order and stops at the first failure with one error message:
    /// blank name, unselected type (any negative value, such as the designer's initial
    /// int.MinValue), an amount not above zero, then a start date after the end date.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
      if (string.IsNullOrWhiteSpace(this.fldName._Value))
      {
        Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), (object) this.fldName._LabelDisplayText));
      }
      else
      {
        if (this.cboDiscountType._SelectedValue < 0)
        {
          Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Value for {0} not selected. Please select a value."), (object) this.cboDiscountType._LabelDisplayText));
        }
        else
        {
          Decimal discountAmountOrPercent = this.fldDiscountAmountOrPercent._Value;
          // A value of exactly 0 is rejected here, and the message shows 0 formatted with the
          // locale's amount decimal places.
          if (discountAmountOrPercent <= 0M)
          {
            Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_MUST_BE_GT", "Value of {0} must be greater than {1}."), (object) this.fldDiscountAmountOrPercent._LabelDisplayText, (object) CFormatHelper.FormatNumber(0M, CLocale.DigitsAfterDecimalInAmount)));
          }
          else
          {
            DateTime? startedAt = this.fldStartedAt._Value;
            DateTime? endedAt = this.fldEndedAt._Value;
            // Dates are compared only when both are set, and equal dates pass, so a rule may start
            // and end on the same day.
            if (startedAt.HasValue && endedAt.HasValue && startedAt.Value > endedAt.Value)
            {
              Msg.Err(CLocale.GetTextByName("ERR_START_DATE_GREATER_THAN_END_DATE", "Start Date cannot be greater than End Date."));
              return;
            }
            List<int> offices = (List<int>) null;
            // A new rule gets a fresh definition marked Create. Users with more than one office
            // pick target offices in a dialog; cancelling that dialog aborts the save and keeps
            // the form open, although the definition field already holds the new instance. With
            // one office or none, the user's own office list is sent as is.
            if (this.m_ObjectMode == enObjectMode.New)
            {
              this.m_ProfitMarginDefinition = new VMProfitMarginDefinition();
              this.m_ProfitMarginDefinition.Action = enAction.Create;
              if (CClientContext.Current.LinkedPOS.CurrentUser.Offices.Count > 1)
              {
                using (SelectOfficesDialog selectOfficesDialog = new SelectOfficesDialog())
                {
                  if (selectOfficesDialog.ShowDialog((IWin32Window) this) != DialogResult.OK)
                    return;
                  offices = new List<int>((IEnumerable<int>) selectOfficesDialog.SelectedOffices);
                }
              }
              else
                offices = CClientContext.Current.LinkedPOS.CurrentUser.Offices;
            }
            else
            {
              // Modification always targets the user's full office list and reuses the loaded
              // definition object, marking it Modify.
              offices = CClientContext.Current.LinkedPOS.CurrentUser.Offices;
              this.m_ProfitMarginDefinition.Action = enAction.Modify;
            }
            // Form values are copied only after the office step has succeeded, while MaxLimit, the
            // entity type and the office id are fixed values that do not come from the form.
            this.m_ProfitMarginDefinition.ProfitMarginEntities = this.m_ProfitMarginEntities;
            this.m_ProfitMarginDefinition.ProfitMarginDefinitionName = this.fldName._Value;
            this.m_ProfitMarginDefinition.ProfitMarginTypeIdFK = this.cboDiscountType._SelectedValue;
            this.m_ProfitMarginDefinition.ProfitMarginAmountOrPercent = this.fldDiscountAmountOrPercent._Value;
            this.m_ProfitMarginDefinition.StatusIdFK = new int?(this.cboStatus._SelectedValue);
            this.m_ProfitMarginDefinition.AppliesToIdFK = this.cboAppliedTo._SelectedValue;
            this.m_ProfitMarginDefinition.MaxLimit = 0.0M;
            this.m_ProfitMarginDefinition.ProfitMarginEntityType = 9;
            this.m_ProfitMarginDefinition.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
            // StartedAt is stored as entered, while EndedAt first goes through
            // CTypeHelper.ToEndOfDay and is then unwrapped.
            this.m_ProfitMarginDefinition.StartedAt = this.fldStartedAt._Value.Value;
            this.m_ProfitMarginDefinition.EndedAt = CTypeHelper.ToEndOfDay(this.fldEndedAt._Value).Value;
            // Only a Success return code sets DialogResult.OK, which closes the modal form; any
            // other code shows a save error and leaves the form open for another try.
            if (CClientContext.Current.LinkedPOS.SaveUpdateProfitMarginDefinition(this.m_ProfitMarginDefinition, offices) == enReturnCode.Success)
            {
              this.DialogResult = DialogResult.OK;
            }
            else
            {
              object[] objArray = new object[1];
              string textByName = CLocale.GetTextByName("DISCOUNT_RULE", "Discount Rule");
              objArray[0] = (object) textByName;
              Msg.Err(string.Format(CLocale.GetTextByName("ERR_SAVE_RECORD", "Error occurred while saving {0}."), objArray));
            }
          }
        }
      }
    }

    /// <summary>
    /// Closes the modal form with Cancel without calling the save method.
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e) => this.DialogResult = DialogResult.Cancel;

    protected override void Dispose(bool disposing)
    {
      // Designer components are released only on explicit disposal, before the base form is
      // disposed.
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a fixed-size layout with three rows: a 30-pixel heading, a client panel and a
    /// 40-pixel button row. The client panel stacks top-docked name, type/amount, applies-to, date
    /// and status rows above a warning panel that fills the rest. It wires Load, both button clicks
    /// and the two combo selection handlers. The combos start with _SelectedValue set to
    /// int.MinValue until Load picks a value.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.tblMain = new TableLayoutPanelEx(this.components);
      this.lblHeading = new Heading3();
      this.pnlClient = new PanelEx();
      this.cboStatus = new ComboBoxInt32ValueField();
      this.separator5 = new Separator();
      this.tblStartEndDateWrapper = new TableLayoutPanel();
      this.fldEndedAt = new DateTimeField();
      this.fldStartedAt = new DateTimeField();
      this.sepCondition = new Separator();
      this.cboAppliedTo = new ComboBoxInt32ValueField();
      this.sepAppliesTo = new Separator();
      this.tblDiscountTypeValueWrapper = new TableLayoutPanel();
      this.fldDiscountAmountOrPercent = new NumericField();
      this.cboDiscountType = new ComboBoxInt32ValueField();
      this.sepTypeDefinition = new Separator();
      this.fldName = new TextBoxField();
      this.tblButtons = new TableLayoutPanelEx(this.components);
      this.btnSave = new ButtonEx();
      this.btnCancel = new ButtonEx();
      this.spacer1 = new Spacer();
      this.panelEx1 = new PanelEx();
      this.lblWarningMessage = new Label();
      this.tblMain.SuspendLayout();
      ((Control) this.pnlClient).SuspendLayout();
      this.tblStartEndDateWrapper.SuspendLayout();
      this.tblDiscountTypeValueWrapper.SuspendLayout();
      this.tblButtons.SuspendLayout();
      ((Control) this.panelEx1).SuspendLayout();
      this.SuspendLayout();
      this.tblMain.BackColor = Color.White;
      this.tblMain.ColumnCount = 1;
      this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
      this.tblMain.Controls.Add((Control) this.lblHeading, 0, 0);
      this.tblMain.Controls.Add((Control) this.pnlClient, 0, 1);
      this.tblMain.Controls.Add((Control) this.tblButtons, 0, 2);
      this.tblMain.Dock = DockStyle.Fill;
      this.tblMain.Location = new Point(1, 24);
      this.tblMain.Name = nameof (tblMain);
      this.tblMain.RowCount = 3;
      this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
      this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
      this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
      this.tblMain.Size = new Size(448, 470);
      this.tblMain.TabIndex = 0;
      this.lblHeading._ThemeEnabled = true;
      this.lblHeading.AutoSize = true;
      this.lblHeading.BackColor = Color.FromArgb(113, 186, 240);
      this.lblHeading.Dock = DockStyle.Fill;
      this.lblHeading.Font = new Font("Microsoft Sans Serif", 12.375f);
      this.lblHeading.ForeColor = Color.FromArgb(247, 255, 255);
      this.lblHeading.Location = new Point(0, 0);
      this.lblHeading.Margin = new Padding(0);
      this.lblHeading.Name = "lblHeading";
      this.lblHeading.Size = new Size(448, 30);
      this.lblHeading.TabIndex = 0;
      this.lblHeading.Text = "NEW_PROFIT_MARGIN_RULE";
      this.lblHeading.TextAlign = ContentAlignment.MiddleCenter;
      this.pnlClient.Controls.Add((Control) this.panelEx1);
      this.pnlClient.Controls.Add((Control) this.spacer1);
      this.pnlClient.Controls.Add((Control) this.cboStatus);
      this.pnlClient.Controls.Add((Control) this.separator5);
      this.pnlClient.Controls.Add((Control) this.tblStartEndDateWrapper);
      this.pnlClient.Controls.Add((Control) this.sepCondition);
      this.pnlClient.Controls.Add((Control) this.cboAppliedTo);
      this.pnlClient.Controls.Add((Control) this.sepAppliesTo);
      this.pnlClient.Controls.Add((Control) this.tblDiscountTypeValueWrapper);
      this.pnlClient.Controls.Add((Control) this.sepTypeDefinition);
      this.pnlClient.Controls.Add((Control) this.fldName);
      this.pnlClient.Dock = DockStyle.Fill;
      this.pnlClient.Location = new Point(3, 33);
      this.pnlClient.Name = "pnlClient";
      this.pnlClient.Size = new Size(442, 394);
      this.pnlClient.TabIndex = 0;
      this.cboStatus._AllowNewValues = false;
      this.cboStatus._LabelText = "STATUS";
      this.cboStatus._Mandatory = true;
      this.cboStatus._ReadOnly = false;
      this.cboStatus._SelectedIndex = -1;
      this.cboStatus._SelectedText = "";
      this.cboStatus._SelectedValue = int.MinValue;
      this.cboStatus._Sorted = true;
      this.cboStatus._ValueMaxLength = 100;
      this.cboStatus.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.cboStatus.Dock = DockStyle.Top;
      this.cboStatus.Location = new Point(6, 191);
      this.cboStatus.Margin = new Padding(0);
      this.cboStatus.Name = "cboStatus";
      this.cboStatus.Size = new Size(430, 41);
      this.cboStatus.TabIndex = 8;
      this.separator5._BorderStyle3D = true;
      this.separator5._LineColor = SystemColors.ControlDark;
      this.separator5._SeparatorHeight = 3;
      this.separator5.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.separator5.Dock = DockStyle.Top;
      this.separator5.Enabled = false;
      this.separator5.Location = new Point(6, 188);
      this.separator5.Margin = new Padding(0);
      this.separator5.Name = "separator5";
      this.separator5.Padding = new Padding(1, 0, 1, 0);
      this.separator5.Size = new Size(430, 3);
      this.separator5.TabIndex = 19;
      this.separator5.TabStop = false;
      this.tblStartEndDateWrapper.ColumnCount = 2;
      this.tblStartEndDateWrapper.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
      this.tblStartEndDateWrapper.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
      this.tblStartEndDateWrapper.Controls.Add((Control) this.fldEndedAt, 1, 0);
      this.tblStartEndDateWrapper.Controls.Add((Control) this.fldStartedAt, 0, 0);
      this.tblStartEndDateWrapper.Dock = DockStyle.Top;
      this.tblStartEndDateWrapper.Location = new Point(6, 144);
      this.tblStartEndDateWrapper.Name = "tblStartEndDateWrapper";
      this.tblStartEndDateWrapper.RowCount = 1;
      this.tblStartEndDateWrapper.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
      this.tblStartEndDateWrapper.Size = new Size(430, 44);
      this.tblStartEndDateWrapper.TabIndex = 17;
      this.fldEndedAt._AutoSetToday = true;
      this.fldEndedAt._CustomFormat = "dd/MM/yyyy";
      this.fldEndedAt._LabelText = "ENDED_AT";
      this.fldEndedAt._ReadOnly = false;
      this.fldEndedAt._Value = new DateTime?(new DateTime(2023, 1, 22, 0, 0, 0, 0));
      this.fldEndedAt.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.fldEndedAt.Dock = DockStyle.Fill;
      this.fldEndedAt.Location = new Point(215, 0);
      this.fldEndedAt.Margin = new Padding(0);
      this.fldEndedAt.Name = "fldEndedAt";
      this.fldEndedAt.Size = new Size(215, 40);
      this.fldEndedAt.TabIndex = 7;
      this.fldEndedAt.TextAfterChange = "";
      this.fldStartedAt._AutoSetToday = true;
      this.fldStartedAt._CustomFormat = "dd/MM/yyyy";
      this.fldStartedAt._LabelText = "STARTED_AT";
      this.fldStartedAt._ReadOnly = false;
      this.fldStartedAt._Value = new DateTime?(new DateTime(2023, 1, 22, 0, 0, 0, 0));
      this.fldStartedAt.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.fldStartedAt.Dock = DockStyle.Fill;
      this.fldStartedAt.Location = new Point(0, 0);
      this.fldStartedAt.Margin = new Padding(0);
      this.fldStartedAt.Name = "fldStartedAt";
      this.fldStartedAt.Size = new Size(215, 40);
      this.fldStartedAt.TabIndex = 6;
      this.fldStartedAt.TextAfterChange = "";
      this.sepCondition._BorderStyle3D = true;
      this.sepCondition._LineColor = SystemColors.ControlDark;
      this.sepCondition._SeparatorHeight = 5;
      this.sepCondition.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.sepCondition.Dock = DockStyle.Top;
      this.sepCondition.Enabled = false;
      this.sepCondition.Location = new Point(6, 140);
      this.sepCondition.Margin = new Padding(0);
      this.sepCondition.Name = "sepCondition";
      this.sepCondition.Padding = new Padding(0, 1, 0, 1);
      this.sepCondition.Size = new Size(430, 4);
      this.sepCondition.TabIndex = 15;
      this.sepCondition.TabStop = false;
      this.cboAppliedTo._AllowNewValues = false;
      this.cboAppliedTo._LabelText = "APPLIES_TO";
      this.cboAppliedTo._Mandatory = false;
      this.cboAppliedTo._ReadOnly = false;
      this.cboAppliedTo._SelectedIndex = -1;
      this.cboAppliedTo._SelectedText = "";
      this.cboAppliedTo._SelectedValue = int.MinValue;
      this.cboAppliedTo._Sorted = true;
      this.cboAppliedTo._ValueMaxLength = 100;
      this.cboAppliedTo.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.cboAppliedTo.Dock = DockStyle.Top;
      this.cboAppliedTo.Location = new Point(6, 99);
      this.cboAppliedTo.Margin = new Padding(0);
      this.cboAppliedTo.Name = "cboAppliedTo";
      this.cboAppliedTo.Size = new Size(430, 41);
      this.cboAppliedTo.TabIndex = 3;
      this.cboAppliedTo._OnSelectedItemChanged += new ComboBoxField.SelectedItemChanged(this.fldAppliedTo__OnSelectedItemChanged);
      this.sepAppliesTo._BorderStyle3D = true;
      this.sepAppliesTo._LineColor = SystemColors.ControlDark;
      this.sepAppliesTo._SeparatorHeight = 5;
      this.sepAppliesTo.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.sepAppliesTo.Dock = DockStyle.Top;
      this.sepAppliesTo.Enabled = false;
      this.sepAppliesTo.Location = new Point(6, 95);
      this.sepAppliesTo.Margin = new Padding(0);
      this.sepAppliesTo.Name = "sepAppliesTo";
      this.sepAppliesTo.Padding = new Padding(0, 1, 0, 1);
      this.sepAppliesTo.Size = new Size(430, 4);
      this.sepAppliesTo.TabIndex = 11;
      this.sepAppliesTo.TabStop = false;
      this.tblDiscountTypeValueWrapper.ColumnCount = 2;
      this.tblDiscountTypeValueWrapper.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 75f));
      this.tblDiscountTypeValueWrapper.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
      this.tblDiscountTypeValueWrapper.Controls.Add((Control) this.fldDiscountAmountOrPercent, 1, 0);
      this.tblDiscountTypeValueWrapper.Controls.Add((Control) this.cboDiscountType, 0, 0);
      this.tblDiscountTypeValueWrapper.Dock = DockStyle.Top;
      this.tblDiscountTypeValueWrapper.Location = new Point(6, 50);
      this.tblDiscountTypeValueWrapper.Name = "tblDiscountTypeValueWrapper";
      this.tblDiscountTypeValueWrapper.RowCount = 1;
      this.tblDiscountTypeValueWrapper.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
      this.tblDiscountTypeValueWrapper.Size = new Size(430, 45);
      this.tblDiscountTypeValueWrapper.TabIndex = 16;
      this.fldDiscountAmountOrPercent._DecimalPlaces = 2;
      this.fldDiscountAmountOrPercent._Increment = new Decimal(new int[4]
      {
        5,
        0,
        0,
        131072
      });
      this.fldDiscountAmountOrPercent._LabelText = "AMOUNT";
      this.fldDiscountAmountOrPercent._Mandatory = true;
      this.fldDiscountAmountOrPercent._MaximumValue = new Decimal(new int[4]
      {
        int.MaxValue,
        0,
        0,
        0
      });
      this.fldDiscountAmountOrPercent._MinimumValue = new Decimal(new int[4]
      {
        0,
        0,
        0,
        0
      });
      this.fldDiscountAmountOrPercent._NumericContentType = enDecimalContentType.Default;
      this.fldDiscountAmountOrPercent._Value = new Decimal(new int[4]
      {
        0,
        0,
        0,
        0
      });
      this.fldDiscountAmountOrPercent._ValueForeColor = SystemColors.ControlText;
      this.fldDiscountAmountOrPercent.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.fldDiscountAmountOrPercent.Dock = DockStyle.Fill;
      this.fldDiscountAmountOrPercent.Location = new Point(322, 0);
      this.fldDiscountAmountOrPercent.Margin = new Padding(0);
      this.fldDiscountAmountOrPercent.Name = "fldDiscountAmountOrPercent";
      this.fldDiscountAmountOrPercent.Size = new Size(108, 40);
      this.fldDiscountAmountOrPercent.TabIndex = 2;
      this.cboDiscountType._AllowNewValues = false;
      this.cboDiscountType._LabelText = "TYPE";
      this.cboDiscountType._Mandatory = true;
      this.cboDiscountType._ReadOnly = false;
      this.cboDiscountType._SelectedIndex = -1;
      this.cboDiscountType._SelectedText = "";
      this.cboDiscountType._SelectedValue = int.MinValue;
      this.cboDiscountType._Sorted = true;
      this.cboDiscountType._ValueMaxLength = 100;
      this.cboDiscountType.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.cboDiscountType.Dock = DockStyle.Fill;
      this.cboDiscountType.Location = new Point(0, 0);
      this.cboDiscountType.Margin = new Padding(0);
      this.cboDiscountType.Name = "cboDiscountType";
      this.cboDiscountType.Size = new Size(322, 41);
      this.cboDiscountType.TabIndex = 1;
      this.cboDiscountType._OnSelectedItemChanged += new ComboBoxField.SelectedItemChanged(this.fldType__OnSelectedItemChanged);
      this.sepTypeDefinition._BorderStyle3D = true;
      this.sepTypeDefinition._LineColor = SystemColors.ControlDark;
      this.sepTypeDefinition._SeparatorHeight = 5;
      this.sepTypeDefinition.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.sepTypeDefinition.Dock = DockStyle.Top;
      this.sepTypeDefinition.Enabled = false;
      this.sepTypeDefinition.Location = new Point(6, 46);
      this.sepTypeDefinition.Margin = new Padding(0);
      this.sepTypeDefinition.Name = "sepTypeDefinition";
      this.sepTypeDefinition.Padding = new Padding(0, 1, 0, 1);
      this.sepTypeDefinition.Size = new Size(430, 4);
      this.sepTypeDefinition.TabIndex = 3;
      this.sepTypeDefinition.TabStop = false;
      this.fldName._AllowedCahracters = "";
      this.fldName._BorderBottom = false;
      this.fldName._LabelText = "NAME";
      this.fldName._Mandatory = true;
      this.fldName._NotAllowedCahracters = "";
      this.fldName._ReadOnly = false;
      this.fldName._Value = "";
      this.fldName._ValueForeColor = SystemColors.ControlText;
      this.fldName._ValueMaxLength = 50;
      this.fldName._ValueMinLength = 1;
      this.fldName._ValueType = enTextBoxContentType.Text;
      this.fldName.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.fldName.Dock = DockStyle.Top;
      this.fldName.IsInputTranslateable = true;
      this.fldName.Location = new Point(6, 6);
      this.fldName.Margin = new Padding(0);
      this.fldName.Name = "fldName";
      this.fldName.Size = new Size(430, 40);
      this.fldName.TabIndex = 0;
      this.tblButtons.ColumnCount = 4;
      this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
      this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125f));
      this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125f));
      this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
      this.tblButtons.Controls.Add((Control) this.btnSave, 1, 0);
      this.tblButtons.Controls.Add((Control) this.btnCancel, 2, 0);
      this.tblButtons.Dock = DockStyle.Fill;
      this.tblButtons.Location = new Point(0, 430);
      this.tblButtons.Margin = new Padding(0);
      this.tblButtons.Name = "tblButtons";
      this.tblButtons.RowCount = 1;
      this.tblButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
      this.tblButtons.Size = new Size(448, 40);
      this.tblButtons.TabIndex = 1;
      this.btnSave.BackColor = Color.Transparent;
      this.btnSave.DisplayText = "";
      this.btnSave.Dock = DockStyle.Fill;
      this.btnSave.Font = new Font("Tahoma", 9.5f);
      this.btnSave.Location = new Point(102, 3);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new Size(119, 34);
      this.btnSave.TabIndex = 0;
      this.btnSave.Text = "SAVE";
      this.btnSave.UseVisualStyleBackColor = false;
      this.btnSave.Click += new EventHandler(this.btnSave_Click);
      this.btnCancel.BackColor = Color.Transparent;
      this.btnCancel.DisplayText = "";
      this.btnCancel.Dock = DockStyle.Fill;
      this.btnCancel.Font = new Font("Tahoma", 9.5f);
      this.btnCancel.Location = new Point(227, 3);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new Size(119, 34);
      this.btnCancel.TabIndex = 1;
      this.btnCancel.Text = "CANCEL";
      this.btnCancel.UseVisualStyleBackColor = false;
      this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
      this.spacer1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.spacer1.Dock = DockStyle.Top;
      this.spacer1.Location = new Point(6, 232);
      this.spacer1.Margin = new Padding(0);
      this.spacer1.Name = "spacer1";
      this.spacer1.Size = new Size(430, 8);
      this.spacer1.TabIndex = 20;
      this.spacer1.TabStop = false;
      this.panelEx1.Controls.Add((Control) this.lblWarningMessage);
      this.panelEx1.Dock = DockStyle.Fill;
      this.panelEx1.Location = new Point(6, 240);
      this.panelEx1.Name = "panelEx1";
      this.panelEx1.Size = new Size(430, 148);
      this.panelEx1.TabIndex = 21;
      this.lblWarningMessage.BackColor = SystemColors.Info;
      this.lblWarningMessage.Dock = DockStyle.Fill;
      this.lblWarningMessage.ForeColor = Color.OrangeRed;
      this.lblWarningMessage.Location = new Point(6, 6);
      this.lblWarningMessage.Name = "lblWarningMessage";
      this.lblWarningMessage.Padding = new Padding(5);
      this.lblWarningMessage.Size = new Size(418, 136);
      this.lblWarningMessage.TabIndex = 0;
      this.lblWarningMessage.Text = "PROFIT_MARGIN_RULE_WARNING";
      this.AutoScaleDimensions = new SizeF(8f, 16f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = SystemColors.Highlight;
      this.ClientSize = new Size(450, 495);
      this.Controls.Add((Control) this.tblMain);
      this.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.Icon = Resources.system_icon_16x16;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = nameof (ProfitMarginRuleEditor);
      this.Sizable = false;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "PROFIT_MARGIN_RULE";
      this.Load += new EventHandler(this.ProfitMarginRuleEditor_Load);
      this.tblMain.ResumeLayout(false);
      this.tblMain.PerformLayout();
      ((Control) this.pnlClient).ResumeLayout(false);
      this.tblStartEndDateWrapper.ResumeLayout(false);
      this.tblDiscountTypeValueWrapper.ResumeLayout(false);
      this.tblButtons.ResumeLayout(false);
      ((Control) this.panelEx1).ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
