/*
 * Lets the user pick discount rules for one sold order item modifier and set an optional special
 * discount, then writes the choice back into that item. The grid's load handler builds the rule
 * list from the current user's offices, marks rules already applied to SoldItem, and fills the
 * labels with their amounts. Editing the special discount value or type recalculates the labels
 * through CalculateDiscountAmount. OK rebuilds SoldItem.AppliedDiscountRuleList from the grid's
 * selected rows plus the special discount; Cancel or Escape leaves it untouched. The running sum
 * in m_TotalDiscountsOfRules, set during grid load, is shared by the load and recalculation paths.
 */
#region Using Directives

using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

#endregion Using Directives

namespace ElteRio.LinkedPOS
{
    public partial class RestuOrderItemModifierDiscountSelectionDialog : ThemedForm
    {
        #region Constructors and Destructors

        /// <summary>
        /// Layout is set by CLocale before the controls are created, so InitializeComponent runs
        /// under that layout.
        /// </summary>
        protected RestuOrderItemModifierDiscountSelectionDialog()
        {
            ElteRio.Common.CLocale.SetLayout(this);
            InitializeComponent();
        }

        /// <summary>
        /// The item passed here is the one read during grid load and changed only when OK is
        /// pressed.
        /// </summary>
        public RestuOrderItemModifierDiscountSelectionDialog(VMRestuOrderItemModifierSold _SoldItem)
            : this()
        {
            m_SoldItem = _SoldItem;
        }

        #endregion Constructors and Destructors

        #region Properties

        private VMRestuOrderItemModifierSold m_SoldItem = null;

        public VMRestuOrderItemModifierSold SoldItem
        {
            get
            {
                return m_SoldItem;
            }
            set
            {
                m_SoldItem = value;
            }
        }

        /// <summary>
        /// Sum of the per-unit calculated amounts of rules already applied when the grid loaded;
        /// the special discount is added to it only for display, never stored here.
        /// </summary>
        private decimal m_TotalDiscountsOfRules = 0.0M;

        #endregion Properties

        /// <summary>
        /// Skipped in the designer because CLocale lookups need the running application.
        /// </summary>
        private void SaleOrderItemDiscountSelectionDialog_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }

            this.lblSpecialDiscountCaption.Text = string.Format("{0} : ", CLocale.GetTextByName("SPECIAL_DISCOUNT", "Special Discount"));
            this.lblTotalCaption.Text = string.Format("{0} : ", CLocale.GetTextByName("TOTAL", "Total"));

            // The locale's amount decimals replace the designer value of 2, so the box matches the
            // labels' formatting.
            this.fldPercentOrFixedAmount._DecimalPlaces = CLocale.DigitsAfterDecimalInAmount;
        }

        /// <summary>
        /// Escape cancels the dialog and is reported as handled, so the base class never sees it;
        /// every other key goes to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool noExit = false;

            if (keyData == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                noExit = true;
            }

            if (noExit)
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Detaches the three recalculation handlers first, because the setup below checks a radio
        /// button and sets the amount box, which would otherwise fire CalculateDiscountAmount part
        /// way through.
        /// </summary>
        private void GridInvoiceDiscountRules__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            CUtility.InvokeUIMethod(this.FindForm(), () =>
            {
                try
                {
                    this.rbDiscountPercent.CheckedChanged -= rbDiscountPercent_CheckedChanged;
                }
                catch { }

                try
                {
                    this.rbDiscountFixed.CheckedChanged -= rbDiscountFixed_CheckedChanged;
                }
                catch { }

                try
                {
                    this.fldPercentOrFixedAmount._OnValueChanged -= fldPercentOrFixedAmount__OnValueChanged;
                }
                catch { }
            });

            DataTable oRowDescriptor = null;

            List<VMDiscountDefinitions> voDiscountDefinitionList = new List<VMDiscountDefinitions>();

            // Fetches the item discount definitions for all offices of the current user;
            // oRowDescriptor comes back by reference and is then used to transform the list.
            CClientContext.Current.LinkedPOS.GetItemDiscountDefinitionList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref voDiscountDefinitionList, null, ref oRowDescriptor, false);

            voDiscountDefinitionList.TransformDiscountDefinitions(oRowDescriptor);

            // A rule counts as already applied when its DiscountDefinitionIdPK matches one in
            // SoldItem.AppliedDiscountRuleList; for example, applied amounts of 1.50 and 2.00
            // leave m_TotalDiscountsOfRules at 3.50.
            if (SoldItem.AppliedDiscountRuleList?.Count > 0)
            {
                foreach (var invDisc in voDiscountDefinitionList)
                {
                    var vmInvoiceDiscount = SoldItem.AppliedDiscountRuleList.FirstOrDefault(idr => idr.DiscountDefinition.DiscountDefinitionIdPK == invDisc.DiscountDefinitionIdPK);
                    if (vmInvoiceDiscount != null)
                    {
                        invDisc.IsSelected = true;
                        // TotDisAmntCalc is the property the AMOUNT column of the grid is bound
                        // to.
                        invDisc.TotDisAmntCalc = vmInvoiceDiscount.UnitDiscountAmountCalculated;
                        m_TotalDiscountsOfRules += vmInvoiceDiscount.UnitDiscountAmountCalculated;
                    }
                }
            }

            // The grid gets its rows through the ref dataSource parameter.
            dataSource = CTypeHelper.ToDataTable(voDiscountDefinitionList, true);

            decimal specialDiscountPercentOrAmount = 0.0M;
            decimal specialDiscountCalculatedAmount = 0.0M;
            VMDiscountDefinitions specialDiscountDefinition = null;

            // The special discount is the applied rule whose id matches either the cached percent
            // or the cached fixed special definition.
            var specialDiscountSold = SoldItem.AppliedDiscountRuleList.FirstOrDefault(adr => adr.DiscountDefinition.DiscountDefinitionIdPK == CClientContext.Current.LinkedPOS.Cache.InvoiceSpecialDiscountPercentDefination.DiscountDefinitionIdPK
                    || adr.DiscountDefinition.DiscountDefinitionIdPK == CClientContext.Current.LinkedPOS.Cache.InvoiceSpecialDiscountFixedDefination.DiscountDefinitionIdPK);

            if (specialDiscountSold != null)
            {
                specialDiscountDefinition = specialDiscountSold.DiscountDefinition;
            }

            // With no special discount applied, the box shows 0 and the percent radio keeps its
            // designer default of checked.
            CUtility.InvokeUIMethod(this.FindForm(), () =>
            {
                if (specialDiscountDefinition != null)
                {
                    if (specialDiscountDefinition.DiscountTypeIdFK == (int)enDiscountType.PERCENT)
                    {
                        this.rbDiscountPercent.Checked = true;
                    }
                    else if (specialDiscountDefinition.DiscountTypeIdFK == (int)enDiscountType.FIXED)
                    {
                        this.rbDiscountFixed.Checked = true;
                    }

                    specialDiscountPercentOrAmount = specialDiscountDefinition.DiscountAmountOrPercent;
                    specialDiscountCalculatedAmount = specialDiscountSold.UnitDiscountAmountCalculated;
                }

                this.fldPercentOrFixedAmount._Value = specialDiscountPercentOrAmount;
                this.lblSpecialDiscountValue.Text = CFormatHelper.FormatNumber(specialDiscountCalculatedAmount, CLocale.DigitsAfterDecimalInAmount);
                // The total shown is the rule sum plus the special discount's stored calculated
                // amount.
                this.lblTotalValue.Text = CFormatHelper.FormatNumber(m_TotalDiscountsOfRules + specialDiscountCalculatedAmount, CLocale.DigitsAfterDecimalInAmount);

                // Handlers are reattached only after all values are set, so later user edits
                // recalculate.
                this.rbDiscountPercent.CheckedChanged += rbDiscountPercent_CheckedChanged;
                this.rbDiscountFixed.CheckedChanged += rbDiscountFixed_CheckedChanged;
                this.fldPercentOrFixedAmount._OnValueChanged += fldPercentOrFixedAmount__OnValueChanged;
            });
        }

        /// <summary>
        /// Rebuilds the applied list from scratch: anything not among the selected rows is dropped,
        /// and HasCustomizedDiscountRules is set to 1 even when nothing is selected.
        /// </summary>
        private void ApplySelectedDiscountRules(Dictionary<int, DataRow> _SelectedRows)
        {
            this.SoldItem.AppliedDiscountRuleList.Clear();

            this.SoldItem.HasCustomizedDiscountRules = 1;

            if (_SelectedRows?.Count > 0)
            {
                foreach (DataRow row in _SelectedRows.Values)
                {
                    // Each selected row is copied into a new VMDiscountDefinitions by
                    // CValueIjector and wrapped as a sold rule.
                    this.SoldItem.AppliedDiscountRuleList.Add(new VMDiscountDefinitionSold(CValueIjector.InjectFrom<VMDiscountDefinitions>(new VMDiscountDefinitions(), row)));
                }
            }

            // Only found if a selected grid row carries one of the two special definition ids.
            VMDiscountDefinitionSold specialDiscountSold = SoldItem.AppliedDiscountRuleList.FirstOrDefault(adr => adr.DiscountDefinition.DiscountDefinitionIdPK == CClientContext.Current.LinkedPOS.Cache.InvoiceSpecialDiscountPercentDefination.DiscountDefinitionIdPK
                    || adr.DiscountDefinition.DiscountDefinitionIdPK == CClientContext.Current.LinkedPOS.Cache.InvoiceSpecialDiscountFixedDefination.DiscountDefinitionIdPK);

            // A value of zero or less means no special discount, which removes any matching entry
            // in the else branch.
            if (fldPercentOrFixedAmount._Value > 0.0M)
            {
                VMDiscountDefinitions specialDiscount = null;

                if (specialDiscountSold != null)
                {
                    // An existing special entry has its definition changed in place below, so it
                    // is not added again.
                    specialDiscount = specialDiscountSold.DiscountDefinition;
                }

                if (specialDiscount == null)
                {
                    specialDiscount = new VMDiscountDefinitions();
                }

                // The special discount is rewritten with id -1 and fixed settings whatever it held
                // before.
                specialDiscount.DiscountDefinitionIdPK = -1;
                specialDiscount.DiscountDefinitionTextId = "SPECIAL_DISCOUNT";
                specialDiscount.DiscountDefinitionName = CLocale.GetTextByName("SPECIAL_DISCOUNT", "Special Discount");
                specialDiscount.DiscountAmountOrPercent = this.fldPercentOrFixedAmount._Value;
                specialDiscount.AppliesToIdFK = 0;
                specialDiscount.ConditionIdFK = -1;
                specialDiscount.MaxLimit = 0.0M;
                // Valid for today only: from 00:00:00 to 23:59:59, built by going to the next
                // midnight and back one second.
                specialDiscount.StartedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 00, 00, 00);
                specialDiscount.EndedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 00, 00, 00).AddDays(1).AddSeconds(-1);
                specialDiscount.DiscountEntityType = 3;
                specialDiscount.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                specialDiscount.AutoApplyRetailOrders = 1;
                specialDiscount.AutoApplyRestuTakeAwayOrders = 0;
                specialDiscount.AutoApplyRestuDineInOrders = 0;
                specialDiscount.AutoApplyRestuDeliveryOrders = 0;

                // If neither radio is checked, DiscountTypeIdFK and DiscountTypeName keep whatever
                // the definition already held.
                if (this.rbDiscountPercent.Checked)
                {
                    specialDiscount.DiscountTypeIdFK = (int)enDiscountType.PERCENT;
                    specialDiscount.DiscountTypeName = CLocale.GetTextByName("PERCENT", "Percent");
                }
                else
                if (this.rbDiscountFixed.Checked)
                {
                    specialDiscount.DiscountTypeIdFK = (int)enDiscountType.FIXED;
                    specialDiscount.DiscountTypeName = CLocale.GetTextByName("FIXED", "Fixed");
                }

                if (specialDiscountSold == null)
                {
                    specialDiscountSold = new VMDiscountDefinitionSold(specialDiscount);
                    SoldItem.AppliedDiscountRuleList.Add(specialDiscountSold);
                }
            }
            else
            {
                if (specialDiscountSold != null)
                {
                    SoldItem.AppliedDiscountRuleList.Remove(specialDiscountSold);
                }
            }
        }

        /// <summary>
        /// The grid's own argument is ignored; tbnOK_Click reads the grid's SelectedRows instead,
        /// so both paths apply the same selection.
        /// </summary>
        private void GridInvoiceDiscountRules__OnOkButtonClickedEx(Dictionary<int, DataRow> _SelectedRows)
        {
            tbnOK_Click(this.tbnOK, new EventArgs());
        }

        private void fldPercentOrFixedAmount__OnValueChanged(NumericBox _NumericBox, decimal _NewValue)
        {
            CalculateDiscountAmount();
        }

        private void rbDiscountPercent_CheckedChanged(object sender, EventArgs e)
        {
            CalculateDiscountAmount();
        }

        private void rbDiscountFixed_CheckedChanged(object sender, EventArgs e)
        {
            CalculateDiscountAmount();
        }

        /// <summary>
        /// Only updates the two labels; SoldItem is changed only by ApplySelectedDiscountRules.
        /// When the value is zero or less the labels are left as they are.
        /// </summary>
        private void CalculateDiscountAmount()
        {
            if (this.fldPercentOrFixedAmount._Value > 0)
            {
                if (this.rbDiscountPercent.Checked)
                {
                    // Percent base is ItemTaxableSubTotal plus ItemTotalDiscount; e.g. 90 + 10 =
                    // 100, and 15 percent gives 100 / 100 * 15 = 15.00 after rounding to the
                    // locale decimals.
                    var discCalc = Math.Round(((SoldItem.ItemTaxableSubTotal + SoldItem.ItemTotalDiscount) / 100.0M) * this.fldPercentOrFixedAmount._Value, CLocale.DigitsAfterDecimalInAmount);

                    CUtility.InvokeUIMethod(this.FindForm(), () =>
                    {
                        lblSpecialDiscountValue.Text = CFormatHelper.FormatNumber(discCalc, CLocale.DigitsAfterDecimalInAmount);
                        lblTotalValue.Text = CFormatHelper.FormatNumber(m_TotalDiscountsOfRules + discCalc, CLocale.DigitsAfterDecimalInAmount);
                    });
                }
                else
                if (this.rbDiscountFixed.Checked)
                {
                    CUtility.InvokeUIMethod(this.FindForm(), () =>
                    {
                        // A fixed discount is shown as the entered amount itself.
                        lblSpecialDiscountValue.Text = CFormatHelper.FormatNumber(fldPercentOrFixedAmount._Value, CLocale.DigitsAfterDecimalInAmount);
                        lblTotalValue.Text = CFormatHelper.FormatNumber(m_TotalDiscountsOfRules + fldPercentOrFixedAmount._Value, CLocale.DigitsAfterDecimalInAmount);
                    });
                }
            }
        }

        /// <summary>
        /// Rules are applied before DialogResult is set, so the caller sees the updated item once
        /// the dialog returns OK.
        /// </summary>
        private void tbnOK_Click(object sender, EventArgs e)
        {
            this.ApplySelectedDiscountRules(this.GridInvoiceDiscountRules.SelectedRows);

            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
