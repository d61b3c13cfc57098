/*
 * Lets the user choose item discount rules from a grid, plus at most one special treatment (gift,
 * sample, promotion, percent or fixed discount), for a single sold line that is either a sale
 * order item, a restaurant item or a restaurant modifier. A public constructor stores the line,
 * and the grid's load handler fetches the discount definitions, marks the ones already applied,
 * adds up their amounts and restores the special radio state. The radio and field handlers set
 * m_ItemSpecialSaleType and refresh the labels through CalculateDiscountAmount. OK, from the
 * button or the grid, rebuilds the applied-rule list through ApplySelectedDiscountRules, while
 * Cancel and Escape only close.
 */
namespace ElteRio.LinkedPOS
{
    using ElteRio.Common;
    using ElteRio.Windows;
    using ElteRio.LinkedPOS.IntegrationKit;
    using System.Linq;
    using System;
    using ElteRio.LinkedPOS.Properties;
    using System.Data;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class SaleOrderItemDiscountSelectionDialog : ThemedForm
    {
        /// <summary>
        /// Only one of the three line fields is expected to be set. Every method tests them in the
        /// order SoldItem, RestuSoldItem, RestuSoldItemModifier and uses the first that is not
        /// null.
        /// </summary>
        private VMSaleOrderItemSold m_SoldItem;
        private VMRestuOrderItemSold m_RestuSoldItem;
        private VMRestuOrderItemModifierSold m_RestuSoldItemModifier;
        /// <summary>
        /// Taken from the chosen line's AppliedDiscountRuleList when the grid loads.
        /// ApplySelectedDiscountRules clears it and refills it, so it must have been assigned
        /// before OK is pressed.
        /// </summary>
        private List<VMDiscountDefinitionSold> m_AppliedDiscountRuleList;
        /// <summary>
        /// The special sale choice. The grid load restores it from the line,
        /// CalculateDiscountAmount overwrites it on each radio or field change, and OK writes it
        /// back to the line as an int.
        /// </summary>
        private enItemSpecialSaleType m_ItemSpecialSaleType = enItemSpecialSaleType.Normal;

        /// <summary>
        /// Shared setup, chained by each public constructor. The on-screen numpad override must
        /// come after InitializeComponent, because the fields are created there, and it replaces
        /// the designer's fixed true with the runtime setting.
        /// </summary>
        protected SaleOrderItemDiscountSelectionDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
            fldPercentDiscount._ShowOnScreenNumPad = CRuntimeSettings.EnableOnScreenKeyboard;
            fldFixedDiscount._ShowOnScreenNumPad = CRuntimeSettings.EnableOnScreenKeyboard;
        }

        /// <summary>
        /// Edits the discounts of a sale order item line.
        /// </summary>
        public SaleOrderItemDiscountSelectionDialog(VMSaleOrderItemSold _SoldItem) : this()
        {
            SoldItem = _SoldItem;
        }

        /// <summary>
        /// Edits the discounts of a restaurant order item line.
        /// </summary>
        public SaleOrderItemDiscountSelectionDialog(VMRestuOrderItemSold _RestuSoldItem) : this()
        {
            RestuSoldItem = _RestuSoldItem;
        }

        /// <summary>
        /// Edits the discounts of a restaurant item modifier line.
        /// </summary>
        public SaleOrderItemDiscountSelectionDialog(VMRestuOrderItemModifierSold _RestuSoldItemModifier) : this()
        {
            RestuSoldItemModifier = _RestuSoldItemModifier;
        }

        /// <summary>
        /// Skipped in the designer. Both numeric fields get the locale's amount precision and start
        /// disabled; only the percent or fixed radio handlers, or the restore step in the grid
        /// load, enable one of them.
        /// </summary>
        private void SaleOrderItemDiscountSelectionDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            lblTotalCaption.Text = string.Format("{0} : ", CLocale.GetTextByName("TOTAL", "Total"));

            fldPercentDiscount._DecimalPlaces = CLocale.DigitsAfterDecimalInAmount;
            fldPercentDiscount._DecimalPlaces = CLocale.DigitsAfterDecimalInAmount;
            fldPercentDiscount._NumericContentType = enDecimalContentType.Default;
            fldPercentDiscount.Enabled = false;

            fldFixedDiscount._DecimalPlaces = CLocale.DigitsAfterDecimalInAmount;
            fldFixedDiscount._DecimalPlaces = CLocale.DigitsAfterDecimalInAmount;
            fldFixedDiscount._NumericContentType = enDecimalContentType.Default;
            fldFixedDiscount.Enabled = false;

            // The step is one unit of the last decimal place for 1 digit (0.1) and five units for
            // 2 to 6 digits, for example 0.05 for 2 digits and 0.005 for 3. Any other digit count
            // keeps the designer's 0.05.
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


        /// <summary>
        /// Cached percent special-discount definition. Its id marks a special entry in an applied
        /// list, and it serves as the template copied for percent, gift, sample and promotion
        /// entries.
        /// </summary>
        private VMDiscountDefinitions ItmSpecDiscPct
        {
            get
            {
                return CClientContext.Current.LinkedPOS.Cache.ItemSpecialDiscountPercentDefination;
            }
        }

        /// <summary>
        /// Cached fixed special-discount definition. Its id marks a fixed special entry, and it is
        /// the template copied when no existing fixed entry is found.
        /// </summary>
        private VMDiscountDefinitions ItmSpecDiscFxd
        {
            get
            {
                return CClientContext.Current.LinkedPOS.Cache.ItemSpecialDiscountFixedDefination;
            }
        }

        public VMSaleOrderItemSold SoldItem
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

        public VMRestuOrderItemSold RestuSoldItem
        {
            get
            {
                return m_RestuSoldItem;
            }
            set
            {
                m_RestuSoldItem = value;
            }
        }

        public VMRestuOrderItemModifierSold RestuSoldItemModifier
        {
            get
            {
                return m_RestuSoldItemModifier;
            }
            set
            {
                m_RestuSoldItemModifier = value;
            }
        }

        /// <summary>
        /// Escape sets DialogResult to Cancel, which closes the modal dialog without running
        /// ApplySelectedDiscountRules. Returning true consumes the key; every other key goes to the
        /// base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool returnValue = false;
            if (keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                returnValue = true;
            }

            if (returnValue) return returnValue;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Sum of UnitDiscountAmountCalculated over the grid rules already applied when the grid
        /// loads. The total label shows this plus the special discount, for example rules of 1.50
        /// and 2.00 give 3.50, and a 2.00 special shows 5.50.
        /// </summary>
        private decimal m_TotalDiscountsOfRules = 0.00M;

        /// <summary>
        /// Supplies the grid rows through the ref dataSource and restores the special-discount
        /// controls from the line's saved state.
        /// </summary>
        private void GridItemDiscountRules__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // Detaches the percent and fixed handlers so that restoring the radios and field
            // values below does not run CalculateDiscountAmount. They are attached again at the
            // end. The gift, sample and promotion handlers stay attached, so checking those radios
            // below also runs their handlers.
            CUtility.InvokeUIMethod(FindForm(), new UIMethodDelegate(() =>
            {
                try { rbDiscountPercent.CheckedChanged -= rbDiscountPercent_CheckedChanged; } catch { }
                try { fldPercentDiscount._OnValueChanged -= fldPercentDiscount__OnValueChanged; } catch { }
                try { rbDiscountFixed.CheckedChanged -= rbDiscountFixed_CheckedChanged; } catch { }
                try { fldFixedDiscount._OnValueChanged -= fldFixedDiscount__OnValueChanged; } catch { }
            }));

            DataTable table = null;
            List<VMDiscountDefinitions> entityList = new List<VMDiscountDefinitions>();
            // Loads the item discount definitions for the current user's offices into entityList
            // and the table before they are transformed and matched against the applied list.
            CClientContext.Current.LinkedPOS.GetItemDiscountDefinitionList(CClientContext.Current.LinkedPOS.CurrentUser.Offices,
                                   ref entityList,
                                   null,
                                   ref table, false);
            CAppExtensionMethods.TransformDiscountDefinitions(entityList, table);

            // Picks the applied list of whichever line was passed in. If none was, the list stays
            // null and nothing is marked.
            if (SoldItem != null)
            {
                m_AppliedDiscountRuleList = SoldItem.AppliedDiscountRuleList;
            }
            else if (RestuSoldItem != null)
            {
                m_AppliedDiscountRuleList = RestuSoldItem.AppliedDiscountRuleList;
            }
            else if (RestuSoldItemModifier != null)
            {
                m_AppliedDiscountRuleList = RestuSoldItemModifier.AppliedDiscountRuleList;
            }

            // Each definition whose DiscountDefinitionIdPK matches an applied entry is marked
            // selected and shows that entry's unit calculated amount in the AMOUNT column. The
            // amount is also added to m_TotalDiscountsOfRules. Only the first matching entry per
            // definition counts.
            if (m_AppliedDiscountRuleList != null)
            {
                foreach (var itmDisc in entityList)
                {
                    var appliedDiscount = m_AppliedDiscountRuleList.FirstOrDefault(idr => idr.DiscountDefinition.DiscountDefinitionIdPK == itmDisc.DiscountDefinitionIdPK);

                    if (appliedDiscount != null)
                    {
                        itmDisc.IsSelected = true;
                        itmDisc.TotDisAmntCalc = appliedDiscount.UnitDiscountAmountCalculated;

                        m_TotalDiscountsOfRules += appliedDiscount.UnitDiscountAmountCalculated;
                    }
                }
            }

            // Built after the marking above, so the grid sees IsSelected and TotDisAmntCalc as
            // already set.
            dataSource = entityList.ToDataTable<VMDiscountDefinitions>(true);

            decimal specialDiscountPercentOrAmount = 0.00M;
            decimal specialDiscountCalculatedAmount = 0.00M;
            VMDiscountDefinitions specialDiscountDefinition = null;
            VMDiscountDefinitionSold specialDiscountSold = null;
            if (m_AppliedDiscountRuleList != null)
            {
                // The special entry is the first applied entry whose id equals either the percent
                // or the fixed special definition.
                specialDiscountSold = m_AppliedDiscountRuleList.FirstOrDefault(adr => adr.DiscountDefinition.DiscountDefinitionIdPK == ItmSpecDiscPct.DiscountDefinitionIdPK || adr.DiscountDefinition.DiscountDefinitionIdPK == ItmSpecDiscFxd.DiscountDefinitionIdPK);
            }
            if (specialDiscountSold != null)
            {
                specialDiscountDefinition = specialDiscountSold.DiscountDefinition;
            }

            // Controls are restored only when a special entry was found. The type then comes from
            // the line's ItemSpecialSaleType and falls back to Normal when that is null.
            CUtility.InvokeUIMethod(FindForm(), new UIMethodDelegate(() =>
            {
                if (specialDiscountDefinition != null)
                {
                    m_ItemSpecialSaleType = enItemSpecialSaleType.Normal;
                    if (SoldItem != null)
                    {
                        if (SoldItem.ItemSpecialSaleType.HasValue)
                        {
                            m_ItemSpecialSaleType = (enItemSpecialSaleType)SoldItem.ItemSpecialSaleType.Value;
                        }
                    }
                    else if (RestuSoldItem != null)
                    {
                        if (RestuSoldItem.ItemSpecialSaleType.HasValue)
                        {
                            m_ItemSpecialSaleType = (enItemSpecialSaleType)RestuSoldItem.ItemSpecialSaleType.Value;
                        }
                    }
                    else if (RestuSoldItemModifier != null)
                    {
                        if (RestuSoldItemModifier.ItemSpecialSaleType.HasValue)
                        {
                            m_ItemSpecialSaleType = (enItemSpecialSaleType)RestuSoldItemModifier.ItemSpecialSaleType.Value;
                        }
                    }

                    // Gift, sample and promotion show a total of 0 and zero and disable both
                    // numeric fields.
                    if (m_ItemSpecialSaleType == enItemSpecialSaleType.Gift)
                    {
                        rbGift.Checked = true;
                        lblTotalValue.Text = CFormatHelper.FormatNumber(0.00M, CLocale.DigitsAfterDecimalInAmount);

                        fldFixedDiscount._Value = 0.00M;
                        fldFixedDiscount.Enabled = false;
                        lblFixedDiscountValue.Enabled = false;

                        fldPercentDiscount._Value = 0.00M;
                        fldPercentDiscount.Enabled = false;
                        lblPercentDiscountValue.Enabled = false;
                    }
                    else if (m_ItemSpecialSaleType == enItemSpecialSaleType.Sample)
                    {
                        rbSample.Checked = true;
                        lblTotalValue.Text = CFormatHelper.FormatNumber(0.00M, CLocale.DigitsAfterDecimalInAmount);

                        fldFixedDiscount._Value = 0.00M;
                        fldFixedDiscount.Enabled = false;
                        lblFixedDiscountValue.Enabled = false;

                        fldPercentDiscount._Value = 0.00M;
                        fldPercentDiscount.Enabled = false;
                        lblPercentDiscountValue.Enabled = false;
                    }
                    else if (m_ItemSpecialSaleType == enItemSpecialSaleType.Promotion)
                    {
                        rbPromotion.Checked = true;
                        lblTotalValue.Text = CFormatHelper.FormatNumber(0.00M, CLocale.DigitsAfterDecimalInAmount);

                        fldFixedDiscount._Value = 0.00M;
                        fldFixedDiscount.Enabled = false;
                        lblFixedDiscountValue.Enabled = false;

                        fldPercentDiscount._Value = 0.00M;
                        fldPercentDiscount.Enabled = false;
                        lblPercentDiscountValue.Enabled = false;
                    }
                    else if (m_ItemSpecialSaleType == enItemSpecialSaleType.PercentDiscount)
                    {
                        specialDiscountPercentOrAmount = specialDiscountDefinition.DiscountAmountOrPercent;
                        specialDiscountCalculatedAmount = specialDiscountSold.UnitDiscountAmountCalculated;

                        rbDiscountPercent.Checked = true;
                        fldPercentDiscount._Value = specialDiscountPercentOrAmount;
                        lblPercentDiscountValue.Text = CFormatHelper.FormatNumber(specialDiscountCalculatedAmount, CLocale.DigitsAfterDecimalInAmount);
                        lblTotalValue.Text = CFormatHelper.FormatNumber(m_TotalDiscountsOfRules + specialDiscountCalculatedAmount, CLocale.DigitsAfterDecimalInAmount);

                        fldFixedDiscount._Value = 0.00M;
                        fldFixedDiscount.Enabled = false;
                        lblFixedDiscountValue.Enabled = false;

                        fldPercentDiscount.Enabled = true;
                        lblPercentDiscountValue.Enabled = true;
                    }
                    else if (m_ItemSpecialSaleType == enItemSpecialSaleType.FixedDiscount)
                    {
                        specialDiscountPercentOrAmount = specialDiscountDefinition.DiscountAmountOrPercent;
                        specialDiscountCalculatedAmount = specialDiscountSold.UnitDiscountAmountCalculated;

                        rbDiscountFixed.Checked = true;
                        fldFixedDiscount._Value = specialDiscountPercentOrAmount;
                        lblFixedDiscountValue.Text = CFormatHelper.FormatNumber(specialDiscountCalculatedAmount, CLocale.DigitsAfterDecimalInAmount);
                        lblTotalValue.Text = CFormatHelper.FormatNumber(m_TotalDiscountsOfRules + specialDiscountCalculatedAmount, CLocale.DigitsAfterDecimalInAmount);

                        fldFixedDiscount.Enabled = true;
                        lblFixedDiscountValue.Enabled = true;

                        fldPercentDiscount._Value = 0.00M;
                        fldPercentDiscount.Enabled = false;
                        lblPercentDiscountValue.Enabled = false;
                    }
                }

                // Attached again only after the restore, so later user edits recalculate while the
                // restored values do not.
                rbDiscountPercent.CheckedChanged += rbDiscountPercent_CheckedChanged;
                fldPercentDiscount._OnValueChanged += fldPercentDiscount__OnValueChanged;
                rbDiscountFixed.CheckedChanged += rbDiscountFixed_CheckedChanged;
                fldFixedDiscount._OnValueChanged += fldFixedDiscount__OnValueChanged;
            }));
        }

        /// <summary>
        /// Rebuilds the applied list from the grid's selected rows and the special choice, and
        /// writes the type and HasCustomizedDiscountRules = 1 to the chosen line. This runs only
        /// from OK.
        /// </summary>
        private void ApplySelectedDiscountRules(Dictionary<int, DataRow> _SelectedRows)
        {
            m_AppliedDiscountRuleList.Clear();

            if (SoldItem != null)
            {
                SoldItem.ItemSpecialSaleType = (int)m_ItemSpecialSaleType;
                SoldItem.HasCustomizedDiscountRules = 1;
            }
            else if (RestuSoldItem != null)
            {
                RestuSoldItem.ItemSpecialSaleType = (int)m_ItemSpecialSaleType;
                RestuSoldItem.HasCustomizedDiscountRules = 1;
            }
            else if (RestuSoldItemModifier != null)
            {
                RestuSoldItemModifier.ItemSpecialSaleType = (int)m_ItemSpecialSaleType;
                RestuSoldItemModifier.HasCustomizedDiscountRules = 1;
            }

            // A null or empty selection adds no grid rules. Each selected row's values are
            // injected into a new definition wrapped as a sold entry.
            if (_SelectedRows?.Count > 0)
            {
                foreach (var row in _SelectedRows.Values)
                {
                    m_AppliedDiscountRuleList.Add(new VMDiscountDefinitionSold(CValueIjector.InjectFrom<VMDiscountDefinitions>(new VMDiscountDefinitions(), row)));
                }
            }

            // The list now holds only entries from the selected rows, so these lookups find a
            // special entry only if a selected row carries a special definition id.
            if (m_ItemSpecialSaleType == enItemSpecialSaleType.PercentDiscount || m_ItemSpecialSaleType == enItemSpecialSaleType.FixedDiscount)
            {
                VMDiscountDefinitionSold curOccr = m_AppliedDiscountRuleList.FirstOrDefault(adr => adr.DiscountDefinition.DiscountDefinitionIdPK == ItmSpecDiscPct.DiscountDefinitionIdPK);
                VMDiscountDefinitionSold curFixd = m_AppliedDiscountRuleList.FirstOrDefault(adr => adr.DiscountDefinition.DiscountDefinitionIdPK == ItmSpecDiscFxd.DiscountDefinitionIdPK);

                // A positive percent reuses the matching row's definition or copies the cached
                // template. It sets the percent, limits validity to today and uses the current
                // office. The entry is added unless it is already present.
                if (rbDiscountPercent.Checked && fldPercentDiscount._Value > 0.00M)
                {
                    VMDiscountDefinitions tmpdd = null;
                    DateTime startTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0);
                    // The end is midnight plus one day minus one second, so the window runs from
                    // 00:00:00 to 23:59:59 of today.
                    DateTime endTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0).AddDays(1).AddSeconds(-1);

                    if (curOccr != null) tmpdd = curOccr.DiscountDefinition;
                    if (tmpdd == null) tmpdd = CValueIjector.InjectFrom<VMDiscountDefinitions>(new VMDiscountDefinitions(), ItmSpecDiscPct);

                    tmpdd.DiscountAmountOrPercent = fldPercentDiscount._Value;
                    tmpdd.StartedAt = startTime;
                    tmpdd.EndedAt = endTime;
                    tmpdd.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;

                    if (curOccr == null) curOccr = new VMDiscountDefinitionSold(tmpdd);

                    if (!m_AppliedDiscountRuleList.Contains(curOccr)) m_AppliedDiscountRuleList.Add(curOccr);

                    // Returning here skips the removal steps below.
                    return;
                }
                else if (rbDiscountFixed.Checked && fldFixedDiscount._Value > 0.00M)
                {
                    VMDiscountDefinitions tmpdd = null;
                    DateTime startTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0);
                    DateTime endTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0).AddDays(1).AddSeconds(-1);

                    if (curFixd != null) tmpdd = curFixd.DiscountDefinition;
                    if (tmpdd == null) tmpdd = CValueIjector.InjectFrom<VMDiscountDefinitions>(new VMDiscountDefinitions(), ItmSpecDiscFxd);

                    tmpdd.DiscountAmountOrPercent = fldFixedDiscount._Value;
                    tmpdd.StartedAt = startTime;
                    tmpdd.EndedAt = endTime;
                    tmpdd.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;

                    if (curFixd == null) curFixd = new VMDiscountDefinitionSold(tmpdd);

                    if (!m_AppliedDiscountRuleList.Contains(curFixd)) m_AppliedDiscountRuleList.Add(curFixd);

                    return;
                }

                // Reached when the chosen percent or fixed value is 0. A selected-row special
                // entry is removed, the percent one first, and only one entry is removed because
                // of the return.
                if (curOccr != null)
                {
                    m_AppliedDiscountRuleList.Remove(curOccr);
                    return;
                }

                if (curFixd != null)
                {
                    m_AppliedDiscountRuleList.Remove(curFixd);
                    return;
                }
            }
            else if (m_ItemSpecialSaleType != enItemSpecialSaleType.Normal)
            {
                VMDiscountDefinitions tmpdd = CValueIjector.InjectFrom<VMDiscountDefinitions>(new VMDiscountDefinitions(), ItmSpecDiscPct);
                DateTime startTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0);
                DateTime endTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0).AddDays(1).AddSeconds(-1);

                tmpdd.DiscountAmountOrPercent = 100;
                tmpdd.StartedAt = startTime;
                tmpdd.EndedAt = endTime;
                tmpdd.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;

                m_AppliedDiscountRuleList.Add(new VMDiscountDefinitionSold(tmpdd));
            }
        }

        /// <summary>
        /// Takes the same path as the OK button. tbnOK_Click reads
        /// GridItemDiscountRules.SelectedRows itself, not the passed dictionary.
        /// </summary>
        private void GridItemDiscountRules__OnOkButtonClickedEx(Dictionary<int, DataRow> _SelectedRows)
        {
            tbnOK_Click(tbnOK, new EventArgs());
        }

        /// <summary>
        /// CheckedChanged also fires on uncheck, hence the Checked guard. Percent is capped at 100,
        /// the fixed field and label are zeroed, and the amount is recalculated.
        /// </summary>
        private void rbDiscountPercent_CheckedChanged(object sender, EventArgs e)
        {
            if (rbDiscountPercent.Checked)
            {
                fldPercentDiscount.Enabled = true;
                fldPercentDiscount._MaximumValue = 100;
                lblPercentDiscountValue.Enabled = true;

                fldFixedDiscount._Value = 0.00M;
                fldFixedDiscount.Enabled = false;
                lblFixedDiscountValue.Enabled = false;

                lblFixedDiscountValue.Text = CFormatHelper.FormatNumber(0.00M, CLocale.DigitsAfterDecimalInAmount);

                CalculateDiscountAmount(enItemSpecialSaleType.PercentDiscount);
            }
        }

        /// <summary>
        /// Recalculates only while percent is chosen, because CalculateDiscountAmount also switches
        /// m_ItemSpecialSaleType.
        /// </summary>
        private void fldPercentDiscount__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            if (rbDiscountPercent.Checked)
            {
                CalculateDiscountAmount(enItemSpecialSaleType.PercentDiscount);
            }
        }

        /// <summary>
        /// Choosing fixed zeroes both fields. The fixed maximum is set to ItemSubTotal only for a
        /// sale order item line; restaurant lines keep the current maximum.
        /// </summary>
        private void rbDiscountFixed_CheckedChanged(object sender, EventArgs e)
        {
            if (rbDiscountFixed.Checked)
            {
                fldPercentDiscount._Value = 0.00M;
                fldPercentDiscount.Enabled = false;
                lblPercentDiscountValue.Enabled = false;

                lblPercentDiscountValue.Text = CFormatHelper.FormatNumber(0.00M, CLocale.DigitsAfterDecimalInAmount);

                fldFixedDiscount._Value = 0.00M;
                if (m_SoldItem != null)
                {
                    fldFixedDiscount._MaximumValue = m_SoldItem.ItemSubTotal;
                }
                fldFixedDiscount.Enabled = true;
                lblFixedDiscountValue.Enabled = true;

                CalculateDiscountAmount(enItemSpecialSaleType.FixedDiscount);
            }
        }

        /// <summary>
        /// Recalculates only while fixed is chosen, for the same reason as the percent field.
        /// </summary>
        private void fldFixedDiscount__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            if (rbDiscountFixed.Checked)
            {
                CalculateDiscountAmount(enItemSpecialSaleType.FixedDiscount);
            }
        }

        /// <summary>
        /// Gift zeroes and disables both fields. CalculateDiscountAmount then records Gift and
        /// shows a total of 0.
        /// </summary>
        private void rbGift_CheckedChanged(object sender, EventArgs e)
        {
            if (rbGift.Checked)
            {
                fldPercentDiscount._Value = 0.00M;
                fldPercentDiscount.Enabled = false;
                lblPercentDiscountValue.Enabled = false;

                fldFixedDiscount._Value = 0.00M;
                fldFixedDiscount.Enabled = false;
                lblFixedDiscountValue.Enabled = false;

                CalculateDiscountAmount(enItemSpecialSaleType.Gift);
            }
        }

        /// <summary>
        /// Sample resets the fields the same way as gift and records Sample.
        /// </summary>
        private void rbSample_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSample.Checked)
            {
                fldPercentDiscount._Value = 0.00M;
                fldPercentDiscount.Enabled = false;
                lblPercentDiscountValue.Enabled = false;

                fldFixedDiscount._Value = 0.00M;
                fldFixedDiscount.Enabled = false;
                lblFixedDiscountValue.Enabled = false;

                CalculateDiscountAmount(enItemSpecialSaleType.Sample);
            }
        }

        /// <summary>
        /// Promotion resets the fields the same way as gift and records Promotion.
        /// </summary>
        private void rbPromotion_CheckedChanged(object sender, EventArgs e)
        {
            if (rbPromotion.Checked)
            {
                fldPercentDiscount._Value = 0.00M;
                fldPercentDiscount.Enabled = false;
                lblPercentDiscountValue.Enabled = false;

                fldFixedDiscount._Value = 0.00M;
                fldFixedDiscount.Enabled = false;
                lblFixedDiscountValue.Enabled = false;

                CalculateDiscountAmount(enItemSpecialSaleType.Promotion);
            }
        }

        /// <summary>
        /// Records the type first, then updates only the labels. The line and the applied list are
        /// not changed until OK.
        /// </summary>
        private void CalculateDiscountAmount(enItemSpecialSaleType _SaleType)
        {
            m_ItemSpecialSaleType = _SaleType;
            decimal itemDiscount = 0.00M;
            decimal itemSubTotal = 0.00M;

            if (SoldItem != null)
            {
                itemDiscount = SoldItem.ItemTotalDiscount;
                itemSubTotal = SoldItem.ItemTaxableSubTotal;
            }
            else if (RestuSoldItem != null)
            {
                itemDiscount = RestuSoldItem.ItemTotalDiscount;
                itemSubTotal = RestuSoldItem.ItemTaxableSubTotal;
            }
            else if (RestuSoldItemModifier != null)
            {
                itemDiscount = RestuSoldItemModifier.ItemTotalDiscount;
                itemSubTotal = RestuSoldItemModifier.ItemTaxableSubTotal;
            }

            if (_SaleType == enItemSpecialSaleType.PercentDiscount && fldPercentDiscount._Value > 0.00M)
            {
                // The percent base is taxable subtotal plus total discount. For example 90.00 +
                // 10.00 at 15% gives 100 / 100 * 15 = 15.00, rounded to the locale digits with
                // Math.Round's default to-even midpoint rule.
                decimal discCalc = Math.Round(((itemSubTotal + itemDiscount) / 100.00M) * fldPercentDiscount._Value, CLocale.DigitsAfterDecimalInAmount);

                CUtility.InvokeUIMethod(FindForm(), new UIMethodDelegate(() =>
                {
                    lblPercentDiscountValue.Text = CFormatHelper.FormatNumber(discCalc, CLocale.DigitsAfterDecimalInAmount);
                    lblTotalValue.Text = CFormatHelper.FormatNumber(m_TotalDiscountsOfRules + discCalc, CLocale.DigitsAfterDecimalInAmount);
                }));
            }
            else if (_SaleType == enItemSpecialSaleType.FixedDiscount && fldFixedDiscount._Value > 0.00M)
            {
                // The fixed label shows the entered amount, and the total is the rules sum plus
                // that amount.
                CUtility.InvokeUIMethod(FindForm(), new UIMethodDelegate(() =>
                {
                    lblFixedDiscountValue.Text = CFormatHelper.FormatNumber(fldFixedDiscount._Value, CLocale.DigitsAfterDecimalInAmount);
                    lblTotalValue.Text = CFormatHelper.FormatNumber(m_TotalDiscountsOfRules + fldFixedDiscount._Value, CLocale.DigitsAfterDecimalInAmount);
                }));
            }
            else if (_SaleType != enItemSpecialSaleType.Normal)
            {
                lblTotalValue.Text = CFormatHelper.FormatNumber(0.00M, CLocale.DigitsAfterDecimalInAmount);
            }
        }

        /// <summary>
        /// The list is rebuilt before DialogResult is set, so the caller sees the updated line once
        /// the modal dialog closes.
        /// </summary>
        private void tbnOK_Click(object sender, EventArgs e)
        {
            ApplySelectedDiscountRules(GridItemDiscountRules.SelectedRows);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closes without calling ApplySelectedDiscountRules.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
