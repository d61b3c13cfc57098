/*
 * A dialog for choosing the discount rules of one quoted item and at most one special sale type:
 * gift, sample, promotion, percent discount or fixed discount. When the grid loads, it fetches the
 * discount definitions and marks the ones already applied to the item. It adds their unit amounts
 * into a running total and restores the special-discount controls from the item's saved sale type.
 * The radio-button and numeric-field handlers all go through CalculateDiscountAmount, which
 * records the chosen sale type and updates the preview labels. OK, from the button or from the
 * grid, rebuilds the applied-rule list from the selected rows plus the special entry and then
 * closes. Cancel and Escape close without rebuilding it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    public partial class QuotationItemDiscountSelectionDialog : ThemedForm
    {
        /// <summary>
        /// The quoted item being edited; it supplies the subtotals for the preview and receives the
        /// sale type and the customized-rules flag on OK.
        /// </summary>
        VMQuotationItemsQuoted m_QuotedItem;
        /// <summary>
        /// Taken from QuotedItem.AppliedDiscountRuleList at grid load. ApplySelectedDiscountRules
        /// clears and refills this same list object, so it must be set before OK is handled.
        /// </summary>
        List<VMDiscountDefinitionQuoted> m_AppliedDiscountRuleList;
        /// <summary>
        /// The sale type last chosen, set by CalculateDiscountAmount or while restoring at grid
        /// load. ApplySelectedDiscountRules reads it to decide which special entry to add.
        /// </summary>
        enItemSpecialSaleType m_ItemSpecialSaleType;
        /// <summary>
        /// The sum of UnitDiscountAmountCalculated over the already-applied rules found at grid
        /// load. Each preview total is this value plus the special discount.
        /// </summary>
        decimal m_TotalDiscountsOfRules = 0.0M;

        public VMQuotationItemsQuoted QuotedItem
        {
            get
            {
                return m_QuotedItem;
            }
            set
            {
                m_QuotedItem = value;
            }
        }

        /// <summary>
        /// The special percent and fixed definitions are read from the client cache on every
        /// access. Their IDs tell special entries apart from ordinary rules in the applied list.
        /// </summary>
        VMDiscountDefinitions ItmSpecDiscPct { get { return CClientContext.Current.LinkedPOS.Cache.ItemSpecialDiscountPercentDefination; } }
        VMDiscountDefinitions ItmSpecDiscFxd { get { return CClientContext.Current.LinkedPOS.Cache.ItemSpecialDiscountFixedDefination; } }

        /// <summary>
        /// The parameterless constructor builds the controls. It then overrides the designer's
        /// on-screen numpad setting with the runtime keyboard setting, so both numeric fields
        /// follow CRuntimeSettings.
        /// </summary>
        protected QuotationItemDiscountSelectionDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
            fldPercentDiscount._ShowOnScreenNumPad = CRuntimeSettings.EnableOnScreenKeyboard;
            fldFixedDiscount._ShowOnScreenNumPad = CRuntimeSettings.EnableOnScreenKeyboard;
        }
        /// <summary>
        /// The public entry point: it runs the shared setup through this() and then stores the item
        /// whose discounts are being chosen.
        /// </summary>
        public QuotationItemDiscountSelectionDialog( VMQuotationItemsQuoted _QuotedItem)
            : this()
        {
            this.m_QuotedItem = _QuotedItem;
        }

        private void QuotationItemDiscountSelectionDialog_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where the locale and runtime context are not in use.
            if (DesignMode) return;

            lblTotalCaption.Text = String.Format("{0} : ", CLocale.GetTextByName("TOTAL", "Total"));

            // Both numeric fields take the locale's amount precision and start disabled; only the
            // percent or fixed radio button enables one of them.
            fldPercentDiscount._DecimalPlaces = CLocale.DigitsAfterDecimalInAmount;
            fldPercentDiscount._DecimalPlaces = CLocale.DigitsAfterDecimalInAmount;
            fldPercentDiscount._NumericContentType = enDecimalContentType.Default;
            fldPercentDiscount.Enabled = false;

            fldFixedDiscount._DecimalPlaces = CLocale.DigitsAfterDecimalInAmount;
            fldFixedDiscount._DecimalPlaces = CLocale.DigitsAfterDecimalInAmount;
            fldFixedDiscount._NumericContentType = enDecimalContentType.Default;
            fldFixedDiscount.Enabled = false;

            // The step puts a 5 in the last decimal place of the locale's precision. For example,
            // 2 digits gives 0.05 and 3 digits gives 0.005. A precision outside 1 to 6 keeps the
            // designer's increment.
            if (CLocale.DigitsAfterDecimalInAmount == 1)
            {
                fldFixedDiscount._Increment = 0.1M;
                fldPercentDiscount._Increment = 0.1M;
            }
            else if (CLocale.DigitsAfterDecimalInAmount == 2)
            {
                fldFixedDiscount._Increment = 0.05M;
                fldPercentDiscount._Increment = 0.05M;
            }
            else if (CLocale.DigitsAfterDecimalInAmount == 3)
            {
                fldFixedDiscount._Increment = 0.005M;
                fldPercentDiscount._Increment = 0.005M;
            }
            else if (CLocale.DigitsAfterDecimalInAmount == 4)
            {
                fldFixedDiscount._Increment = 0.0005M;
                fldPercentDiscount._Increment = 0.0005M;
            }
            else if (CLocale.DigitsAfterDecimalInAmount == 5)
            {
                fldFixedDiscount._Increment = 0.00005M;
                fldPercentDiscount._Increment = 0.00005M;
            }
            else if (CLocale.DigitsAfterDecimalInAmount == 6)
            {
                fldFixedDiscount._Increment = 0.000005M;
                fldPercentDiscount._Increment = 0.000005M;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape sets DialogResult to Cancel, which closes the modal dialog without applying
            // anything. Any other key goes to the base handling.
            bool handled = false;
            if (keyData == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                handled = true;
            }
            if (handled) return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Fills the grid's data source and restores the dialog's state from the quoted item.
        /// Control values set here would fire the change handlers, which would recalculate and
        /// reset fields. For example, checking the fixed radio button zeroes the fixed field. So
        /// those four handlers are detached first and attached again at the end.
        /// </summary>
        private void GridItemDiscountRules__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            (FindForm()).InvokeUIMethod(() =>
            {
                try
                {
                    rbDiscountPercent.CheckedChanged -= new EventHandler(rbDiscountPercent_CheckedChanged);
                }
                catch
                {

                }
                try
                {
                    fldPercentDiscount._OnValueChanged -= new NumericValueChanged(fldPercentDiscount__OnValueChanged);
                }
                catch
                {

                }
                try
                {
                    rbDiscountFixed.CheckedChanged -= new EventHandler(rbDiscountFixed_CheckedChanged);
                }
                catch
                {

                }
                try
                {
                    fldFixedDiscount._OnValueChanged -= new NumericValueChanged(fldFixedDiscount__OnValueChanged);
                }
                catch
                {

                }
            });

            // The item discount definitions for the current user's offices are fetched into the
            // list and then transformed together with the returned table before display.
            DataTable itemDiscountInfoReturnData = null;
            List<VMDiscountDefinitions> itemDiscountDefinitionList = new List<VMDiscountDefinitions>();
            CClientContext.Current.LinkedPOS.GetItemDiscountDefinitionList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref itemDiscountDefinitionList, null, ref itemDiscountInfoReturnData, false);
            CAppExtensionMethods.TransformDiscountDefinitions(itemDiscountDefinitionList, itemDiscountInfoReturnData);
            if (QuotedItem != null)
            {
                m_AppliedDiscountRuleList = QuotedItem.AppliedDiscountRuleList;
            }
            // Each definition already applied to the item is marked selected. It gets that rule's
            // calculated unit amount in TotDisAmntCalc, which the AMOUNT column shows, and the
            // amount is added to the rules total. For example, applied rules of 3.00 and 2.50 give
            // a total of 5.50.
            if (m_AppliedDiscountRuleList != null)
            {
                foreach (var itmDisc in itemDiscountDefinitionList)
                {
                    var rslt = (from idr in m_AppliedDiscountRuleList where idr.DiscountDefinition.DiscountDefinitionIdPK == itmDisc.DiscountDefinitionIdPK select idr).FirstOrDefault();
                    if (rslt != null)
                    {
                        itmDisc.IsSelected = true;
                        itmDisc.TotDisAmntCalc = rslt.UnitDiscountAmountCalculated;
                        m_TotalDiscountsOfRules += rslt.UnitDiscountAmountCalculated;
                    }
                }
            }
            // The marked definitions become the grid's table through the ref parameter.
            dataSource = itemDiscountDefinitionList.ToDataTable(true);
            

            decimal specialDiscountPercentOrAmount = 0.0M;
            decimal specialDiscountCalculatedAmount = 0.0M;
            VMDiscountDefinitions specialDiscountDefinition = null;
            VMDiscountDefinitionQuoted specialDiscountQuoted = null;
            if (m_AppliedDiscountRuleList != null)
            {
                // The first applied entry whose ID matches either special definition, percent or
                // fixed, is taken as the item's special discount.
                specialDiscountQuoted = (from adr in m_AppliedDiscountRuleList where adr.DiscountDefinition.DiscountDefinitionIdPK == ItmSpecDiscPct.DiscountDefinitionIdPK || adr.DiscountDefinition.DiscountDefinitionIdPK == ItmSpecDiscFxd.DiscountDefinitionIdPK select adr).FirstOrDefault();
            }
            if (specialDiscountQuoted != null)
            {
                specialDiscountDefinition = specialDiscountQuoted.DiscountDefinition;
            }
            FindForm().InvokeUIMethod(() =>
            {
                // Only an item that already has a special discount gets its sale type restored;
                // otherwise m_ItemSpecialSaleType keeps its earlier value and no radio button is
                // checked here. A missing ItemSpecialSaleType counts as Regular.
                if (specialDiscountDefinition != null)
                {
                    m_ItemSpecialSaleType = enItemSpecialSaleType.Regular;
                    if (QuotedItem != null)
                    {
                        if (QuotedItem.ItemSpecialSaleType.HasValue)
                        {
                            m_ItemSpecialSaleType = (enItemSpecialSaleType)QuotedItem.ItemSpecialSaleType.Value;
                        }
                    }
                    // Gift, sample and promotion all show a total of zero and clear and disable
                    // both numeric fields. Their own CheckedChanged handlers are still attached,
                    // so checking them also runs CalculateDiscountAmount.
                    if (m_ItemSpecialSaleType == enItemSpecialSaleType.ItemSpecialGift)
                    {
                        rbGift.Checked = true;
                        lblTotalValue.Text = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);

                        fldFixedDiscount._Value = 0.0M;
                        fldFixedDiscount.Enabled = false;
                        lblFixedDiscountValue.Enabled = false;

                        fldPercentDiscount._Value = 0.0M;
                        fldPercentDiscount.Enabled = false;
                        lblPercentDiscountValue.Enabled = false;
                    }
                    else if (m_ItemSpecialSaleType == enItemSpecialSaleType.ItemSpecialSample)
                    {
                        rbSample.Checked = true;
                        lblTotalValue.Text = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);

                        fldFixedDiscount._Value = 0.0M;
                        fldFixedDiscount.Enabled = false;
                        lblFixedDiscountValue.Enabled = false;

                        fldPercentDiscount._Value = 0.0M;
                        fldPercentDiscount.Enabled = false;
                        lblPercentDiscountValue.Enabled = false;
                    }
                    else if (m_ItemSpecialSaleType == enItemSpecialSaleType.ItemSpecialPromotion)
                    {
                        rbPromotion.Checked = true;
                        lblTotalValue.Text = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);

                        fldFixedDiscount._Value = 0.0M;
                        fldFixedDiscount.Enabled = false;
                        lblFixedDiscountValue.Enabled = false;

                        fldPercentDiscount._Value = 0.0M;
                        fldPercentDiscount.Enabled = false;
                        lblPercentDiscountValue.Enabled = false;
                    }
                    else if (m_ItemSpecialSaleType == enItemSpecialSaleType.ItemSpecialPercentDiscount)
                    {
                        specialDiscountPercentOrAmount = specialDiscountDefinition.DiscountAmountOrPercent;
                        specialDiscountCalculatedAmount = specialDiscountQuoted.UnitDiscountAmountCalculated;

                        rbDiscountPercent.Checked = true;
                        fldPercentDiscount._Value = specialDiscountPercentOrAmount;
                        lblPercentDiscountValue.Text = CFormatHelper.FormatNumber(specialDiscountCalculatedAmount, CLocale.DigitsAfterDecimalInAmount);
                        lblTotalValue.Text = CFormatHelper.FormatNumber(m_TotalDiscountsOfRules + specialDiscountCalculatedAmount, CLocale.DigitsAfterDecimalInAmount);
                        fldFixedDiscount._Value = 0.0M;
                        fldFixedDiscount.Enabled = false;
                        lblFixedDiscountValue.Enabled = false;

                        fldPercentDiscount.Enabled = true;
                        lblPercentDiscountValue.Enabled = true;
                    }
                    else if (m_ItemSpecialSaleType == enItemSpecialSaleType.ItemSpecialFixedDiscount)
                    {
                        specialDiscountPercentOrAmount = specialDiscountDefinition.DiscountAmountOrPercent;
                        specialDiscountCalculatedAmount = specialDiscountQuoted.UnitDiscountAmountCalculated;

                        rbDiscountFixed.Checked = true;
                        fldFixedDiscount._Value = specialDiscountPercentOrAmount;
                        lblFixedDiscountValue.Text = CFormatHelper.FormatNumber(specialDiscountCalculatedAmount, CLocale.DigitsAfterDecimalInAmount);
                        lblTotalValue.Text = CFormatHelper.FormatNumber(m_TotalDiscountsOfRules + specialDiscountCalculatedAmount, CLocale.DigitsAfterDecimalInAmount);
                        fldFixedDiscount.Enabled = true;
                        lblFixedDiscountValue.Enabled = true;
                        fldPercentDiscount._Value = 0.0M;
                        fldPercentDiscount.Enabled = false;
                        lblPercentDiscountValue.Enabled = false;
                    }
                }
                // Attached again only after all programmatic values are set, so later user edits
                // recalculate the preview.
                rbDiscountPercent.CheckedChanged += new EventHandler(rbDiscountPercent_CheckedChanged);
                fldPercentDiscount._OnValueChanged += new NumericValueChanged(fldPercentDiscount__OnValueChanged);
                rbDiscountFixed.CheckedChanged += new EventHandler(rbDiscountFixed_CheckedChanged);
                fldFixedDiscount._OnValueChanged += new NumericValueChanged(fldFixedDiscount__OnValueChanged);
            });
        }

        /// <summary>
        /// Runs on OK. It clears the applied list, refills it with one new entry per selected grid
        /// row and then adds, updates or removes the special entry according to the chosen sale
        /// type. The item also gets that sale type and HasCustomizedDiscountRules = 1, even when no
        /// rows are selected.
        /// </summary>
        private void ApplySelectedDiscountRules(Dictionary<int, DataRow> _SelectedRows)
        {
            m_AppliedDiscountRuleList.Clear();
            if (QuotedItem != null)
            {
                QuotedItem.ItemSpecialSaleType = (int)m_ItemSpecialSaleType;
                QuotedItem.HasCustomizedDiscountRules = 1;
            }
            // Each selected row is copied into a fresh definition through the value injector, so
            // the entries do not refer to the grid's rows.
            if (_SelectedRows?.Count > 0)
            {
                foreach (DataRow dr in _SelectedRows.Values)
                {
                    m_AppliedDiscountRuleList.Add(new VMDiscountDefinitionQuoted(CValueIjector.InjectFrom<VMDiscountDefinitions>(new VMDiscountDefinitions(), dr)));
                }
            }
            // Looks up a special percent or fixed entry among the rows just added, so a selected
            // special row is updated in place rather than added twice.
            if (m_ItemSpecialSaleType == enItemSpecialSaleType.ItemSpecialPercentDiscount || m_ItemSpecialSaleType == enItemSpecialSaleType.ItemSpecialFixedDiscount)
            {
                var pctSpecAdrTmp = (from adr in m_AppliedDiscountRuleList where adr.DiscountDefinition.DiscountDefinitionIdPK == ItmSpecDiscPct.DiscountDefinitionIdPK select adr).FirstOrDefault();
                var fxdSpecAdrTmp = (from adr in m_AppliedDiscountRuleList where adr.DiscountDefinition.DiscountDefinitionIdPK == ItmSpecDiscFxd.DiscountDefinitionIdPK select adr).FirstOrDefault();

                // A positive percent on a checked percent button either updates the matched
                // special definition or makes a copy of the cached percent definition. The value
                // is limited to today, from 00:00:00 to 23:59:59, because midnight plus one day
                // minus one second lands on the last second of today. It is also tied to the
                // user's current office. A new entry is added only if none matched.
                if (rbDiscountPercent.Checked && fldPercentDiscount._Value > 0.0M)
                {
                    VMDiscountDefinitions specAdrDefTmp = null;
                    DateTime startCDA = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0);
                    DateTime endCDA = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0).AddDays(1).AddSeconds(-1);
                    if (pctSpecAdrTmp != null)
                    {
                        specAdrDefTmp = pctSpecAdrTmp.DiscountDefinition;
                    }
                    if (specAdrDefTmp == null)
                    {
                        specAdrDefTmp = CValueIjector.InjectFrom<VMDiscountDefinitions>(new VMDiscountDefinitions(), ItmSpecDiscPct);
                    }
                    specAdrDefTmp.DiscountAmountOrPercent = fldPercentDiscount._Value;
                    specAdrDefTmp.StartedAt = startCDA;
                    specAdrDefTmp.EndedAt = endCDA;
                    specAdrDefTmp.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                    if (pctSpecAdrTmp == null)
                    {
                        pctSpecAdrTmp = new VMDiscountDefinitionQuoted(specAdrDefTmp);
                        m_AppliedDiscountRuleList.Add(pctSpecAdrTmp);
                    }
                }
                else if (rbDiscountFixed.Checked && fldFixedDiscount._Value > 0.0M)
                {
                    VMDiscountDefinitions specAdrDefTmp = null;
                    DateTime startCDA = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0);
                    DateTime endCDA = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0).AddDays(1).AddSeconds(-1);
                    if (fxdSpecAdrTmp != null)
                    {
                        specAdrDefTmp = fxdSpecAdrTmp.DiscountDefinition;
                    }
                    if (specAdrDefTmp == null)
                    {
                        specAdrDefTmp = CValueIjector.InjectFrom<VMDiscountDefinitions>(new VMDiscountDefinitions(), ItmSpecDiscFxd);
                    }
                    specAdrDefTmp.DiscountAmountOrPercent = fldFixedDiscount._Value;
                    specAdrDefTmp.StartedAt = startCDA;
                    specAdrDefTmp.EndedAt = endCDA;
                    specAdrDefTmp.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                    if (fxdSpecAdrTmp == null)
                    {
                        fxdSpecAdrTmp = new VMDiscountDefinitionQuoted(specAdrDefTmp);
                        m_AppliedDiscountRuleList.Add(fxdSpecAdrTmp);
                    }
                }
                else if (pctSpecAdrTmp != null)
                {
                    m_AppliedDiscountRuleList.Remove(pctSpecAdrTmp);
                }
                else if (fxdSpecAdrTmp != null)
                {
                    m_AppliedDiscountRuleList.Remove(fxdSpecAdrTmp);
                }
            }
            else if (m_ItemSpecialSaleType != enItemSpecialSaleType.Regular)
            {
                VMDiscountDefinitions specAdrDefTmp = CValueIjector.InjectFrom<VMDiscountDefinitions>(new VMDiscountDefinitions(), ItmSpecDiscPct);
                DateTime startCDA = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0);
                DateTime endCDA = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0).AddDays(1).AddSeconds(-1);
                specAdrDefTmp.DiscountAmountOrPercent = 100;
                specAdrDefTmp.StartedAt = startCDA;
                specAdrDefTmp.EndedAt = endCDA;
                specAdrDefTmp.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                m_AppliedDiscountRuleList.Add(new VMDiscountDefinitionQuoted(specAdrDefTmp));
            }
        }

        /// <summary>
        /// The grid's own OK goes through the same path as the OK button, so the grid's selected
        /// rows are applied the same way.
        /// </summary>
        private void GridItemDiscountRules__OnOkButtonClickedEx(Dictionary<int, DataRow> _SelectedRows)
        {
            tbnOK_Click(tbnOK, new EventArgs());
        }

        /// <summary>
        /// Checking percent caps the percent field at 100 and enables it. It clears and disables
        /// the fixed side, including its label text, so only one special amount is ever shown. It
        /// then recalculates. Unchecking does nothing here, because the button being checked
        /// handles the change.
        /// </summary>
        private void rbDiscountPercent_CheckedChanged(object sender, EventArgs e)
        {
            if (rbDiscountPercent.Checked)
            {
                fldPercentDiscount.Enabled = true;
                fldPercentDiscount._MaximumValue = 100;
                lblPercentDiscountValue.Enabled = true;

                fldFixedDiscount._Value = 0.0M;
                fldFixedDiscount.Enabled = false;
                lblFixedDiscountValue.Enabled = false;
                lblFixedDiscountValue.Text = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);

                CalculateDiscountAmount(enItemSpecialSaleType.ItemSpecialPercentDiscount);
            }
        }

        /// <summary>
        /// Value edits recalculate only while their own radio button is checked, so zeroing the
        /// field from another handler does not change the preview.
        /// </summary>
        private void fldPercentDiscount__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            if (rbDiscountPercent.Checked)
            {
                CalculateDiscountAmount(enItemSpecialSaleType.ItemSpecialPercentDiscount);
            }
        }

        /// <summary>
        /// Checking fixed zeroes and disables the percent side and resets the fixed field to 0. It
        /// caps the fixed field at the item's subtotal and then recalculates, which shows a total
        /// of 0 until a positive amount is entered.
        /// </summary>
        private void rbDiscountFixed_CheckedChanged(object sender, EventArgs e)
        {
            if (rbDiscountFixed.Checked)
            {
                fldPercentDiscount._Value = 0;
                fldPercentDiscount.Enabled = false;
                lblPercentDiscountValue.Enabled = false;
                lblPercentDiscountValue.Text = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);

                fldFixedDiscount._Value = 0.0M;
                fldFixedDiscount._MaximumValue = QuotedItem.ItemSubTotal;
                fldFixedDiscount.Enabled = true;
                lblFixedDiscountValue.Enabled = true;

                CalculateDiscountAmount(enItemSpecialSaleType.ItemSpecialFixedDiscount);
            }
        }

        private void fldFixedDiscount__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            if (rbDiscountFixed.Checked)
            {
                CalculateDiscountAmount(enItemSpecialSaleType.ItemSpecialFixedDiscount);
            }
        }

        /// <summary>
        /// Gift, sample and promotion clear and disable both numeric fields. They then record their
        /// sale type, and the total drops to zero.
        /// </summary>
        private void rbGift_CheckedChanged(object sender, EventArgs e)
        {
            if (rbGift.Checked)
            {
                fldPercentDiscount._Value = 0.0M;
                fldPercentDiscount.Enabled = false;
                lblPercentDiscountValue.Enabled = false;

                fldFixedDiscount._Value = 0.0M;
                fldFixedDiscount.Enabled = false;
                lblFixedDiscountValue.Enabled = false;

                CalculateDiscountAmount(enItemSpecialSaleType.ItemSpecialGift);
            }
        }

        private void rbSample_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSample.Checked)
            {
                fldPercentDiscount._Value = 0.0M;
                fldPercentDiscount.Enabled = false;
                lblPercentDiscountValue.Enabled = false;

                fldFixedDiscount._Value = 0.0M;
                fldFixedDiscount.Enabled = false;
                lblFixedDiscountValue.Enabled = false;

                CalculateDiscountAmount(enItemSpecialSaleType.ItemSpecialSample);
            }
        }

        private void rbPromotion_CheckedChanged(object sender, EventArgs e)
        {
            if (rbPromotion.Checked)
            {
                fldPercentDiscount._Value = 0.0M;
                fldPercentDiscount.Enabled = false;
                lblPercentDiscountValue.Enabled = false;

                fldFixedDiscount._Value = 0.0M;
                fldFixedDiscount.Enabled = false;
                lblFixedDiscountValue.Enabled = false;

                CalculateDiscountAmount(enItemSpecialSaleType.ItemSpecialPromotion);
            }
        }

        /// <summary>
        /// Records the sale type that OK will store and refreshes the preview labels. The percent
        /// discount is taken from the taxable subtotal plus the item's existing discount and
        /// rounded to the locale's precision. For example, 90 + 10 at 15% gives 100 / 100 × 15 =
        /// 15.00, and the total shows the rules total + 15.00. A fixed amount is shown as entered
        /// and added to the rules total. Every other non-Regular case, including percent or fixed
        /// with a zero value, shows a total of 0.
        /// </summary>
        void CalculateDiscountAmount(enItemSpecialSaleType _SaleType)
        {
            m_ItemSpecialSaleType = _SaleType;
            decimal unitDiscount = 0.0M;
            decimal taxableUnitSubTotal = 0.0M;
            // Without an item both bases stay 0, so any percent shows 0.
            if (QuotedItem != null)
            {
                unitDiscount = QuotedItem.ItemTotalDiscount;
                taxableUnitSubTotal = QuotedItem.ItemTaxableSubTotal;
            }
            if (_SaleType == enItemSpecialSaleType.ItemSpecialPercentDiscount && fldPercentDiscount._Value > 0.0M)
            {
                decimal discCalc = Math.Round((taxableUnitSubTotal + unitDiscount) / 100.0M * fldPercentDiscount._Value, CLocale.DigitsAfterDecimalInAmount);
                (FindForm()).InvokeUIMethod(() =>
                {
                    this.lblPercentDiscountValue.Text = CFormatHelper.FormatNumber(discCalc, CLocale.DigitsAfterDecimalInAmount);
                    this.lblTotalValue.Text = CFormatHelper.FormatNumber(m_TotalDiscountsOfRules + discCalc, CLocale.DigitsAfterDecimalInAmount);
                });
            }
            else if (_SaleType == enItemSpecialSaleType.ItemSpecialFixedDiscount && fldFixedDiscount._Value > 0.0M)
            {
                (FindForm()).InvokeUIMethod(() =>
                {
                    this.lblFixedDiscountValue.Text = CFormatHelper.FormatNumber(fldFixedDiscount._Value, CLocale.DigitsAfterDecimalInAmount);
                    this.lblTotalValue.Text = CFormatHelper.FormatNumber(m_TotalDiscountsOfRules + fldFixedDiscount._Value, CLocale.DigitsAfterDecimalInAmount);
                });

            }
            else if (_SaleType != enItemSpecialSaleType.Regular)
            {
                lblTotalValue.Text = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);
            }
        }

        /// <summary>
        /// The selected rows are applied before DialogResult is set, so the caller that reads the
        /// item after ShowDialog sees the rebuilt list.
        /// </summary>
        private void tbnOK_Click(object sender, EventArgs e)
        {
            ApplySelectedDiscountRules(GridItemDiscountRules.SelectedRows);
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closes without calling ApplySelectedDiscountRules, so the applied list and the item's
        /// sale type are left as they were at load.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
