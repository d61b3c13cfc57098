/*
 * Lets the user choose invoice discount rules for a restaurant order, plus one special discount
 * entered as a percent or a fixed amount, and writes the choice back into the order. When the grid
 * loads, it fetches the discount definitions, marks those already applied to the order, sums their
 * calculated amounts and restores the special-discount controls. Changing the amount or the type
 * only refreshes the preview labels. OK, from either the button or the grid, rebuilds the order's
 * applied rule list from the selected rows and then adds, updates or removes the special discount.
 * RestuOrder must be set before the grid loads and before OK.
 */
namespace ElteRio.LinkedPOS
{
    using ElteRio.Common;
    using ElteRio.Windows;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using ElteRio.LinkedPOS.IntegrationKit;

    public class RestuOrderDiscountSelectionDialog : ThemedForm
    {
        /// <summary>
        /// The order that the dialog reads when loading and changes on OK; Cancel and Escape leave
        /// it untouched.
        /// </summary>
        private VMRestuOrder m_RestuOrder;
        /// <summary>
        /// Sum of UnitDiscountAmountCalculated over the rules already applied when the grid loaded,
        /// for example 5.00 + 2.50 = 7.50. The Total label adds the special discount to it; later
        /// selection changes in the grid do not update it.
        /// </summary>
        private decimal m_TotalDiscountsOfRules = (decimal)0.0M;

        public VMRestuOrder RestuOrder
        {
            get
            {
                return m_RestuOrder;
            }
            set
            {
                m_RestuOrder = value;
            }
        }

        /// <summary>
        /// The on-screen number pad follows the runtime setting, replacing the designer's fixed
        /// true.
        /// </summary>
        public RestuOrderDiscountSelectionDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
            fldPercentOrFixedAmount._ShowOnScreenNumPad = CRuntimeSettings.EnableOnScreenKeyboard;
        }

        /// <summary>
        /// Swaps the designer's caption keys for localized text followed by " : " and sets the
        /// entry's decimal places from the locale; it is skipped in the designer.
        /// </summary>
        private void SaleOrderDiscountSelectionDialog_Load(object sender, EventArgs e)
        {

            if (DesignMode)
            {
                return;
            }

            lblSpecialDiscountCaption.Text = string.Format("{0} : ", CLocale.GetTextByName("SPECIAL_DISCOUNT", "Special Discount"));
            lblTotalCaption.Text = string.Format("{0} : ", CLocale.GetTextByName("TOTAL", "Total"));

            fldPercentOrFixedAmount._DecimalPlaces = CLocale.DigitsAfterDecimalInAmount;
            fldPercentOrFixedAmount._DecimalPlaces = CLocale.DigitsAfterDecimalInAmount;
        }

        /// <summary>
        /// Escape closes the dialog as Cancel, and returning true stops further handling of the
        /// key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            bool kpress = false;

            if (keyData == Keys.Escape)
            {

                DialogResult = DialogResult.Cancel;
                kpress = true;
            }

            if (kpress)
            {

                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Fills dataSource by reference with the discount definitions and restores the
        /// special-discount controls from the order.
        /// </summary>
        private void GridInvoiceDiscountRules__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {

            // Handlers are detached first so that setting the radio buttons and amount below does
            // not run CalculateDiscountAmount halfway through loading; they are attached again at
            // the end of the second UI block.
            CUtility.InvokeUIMethod(FindForm(), () =>
            {
                try
                {
                    rbDiscountPercent.CheckedChanged -= new EventHandler(rbDiscountPercent_CheckedChanged);
                }
                catch { }

                try
                {
                    rbDiscountFixed.CheckedChanged -= new EventHandler(rbDiscountFixed_CheckedChanged);
                }
                catch { }

                try
                {
                    fldPercentOrFixedAmount._OnValueChanged -= new NumericValueChanged(fldPercentOrFixedAmount__OnValueChanged);
                }
                catch { }

            });

            DataTable InvoiceDiscountRuleTable = null;
            List<VMDiscountDefinitions> lstAllDiscounts = new List<VMDiscountDefinitions>();
            // Fills both the definition list and the raw table by reference for the current user's
            // offices.
            CClientContext.Current.LinkedPOS.GetInvoiceDiscountDefinitionList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref lstAllDiscounts,null, ref InvoiceDiscountRuleTable);
            CAppExtensionMethods.TransformDiscountDefinitions(lstAllDiscounts, InvoiceDiscountRuleTable);

            if (RestuOrder != null)
            {
                // Rules are matched by DiscountDefinitionIdPK. Each match is flagged as selected,
                // and its calculated amount is copied into TotDisAmntCalc, which feeds the AMOUNT
                // column, and added to the running total.
                if (RestuOrder.AppliedInvoiceDiscountRuleList?.Count > 0)
                {
                    foreach (VMDiscountDefinitions invDisc in lstAllDiscounts)
                    {
                        var appliedRule = RestuOrder.AppliedInvoiceDiscountRuleList
                            .FirstOrDefault(idr => idr.DiscountDefinition.DiscountDefinitionIdPK == invDisc.DiscountDefinitionIdPK);

                        if (appliedRule != null)
                        {
                            invDisc.IsSelected = true;
                            invDisc.TotDisAmntCalc = appliedRule.UnitDiscountAmountCalculated;
                            m_TotalDiscountsOfRules += appliedRule.UnitDiscountAmountCalculated;
                        }
                    }
                }
            }

            dataSource = CTypeHelper.ToDataTable(lstAllDiscounts);

            //Handle Invoice Special Discount

            decimal specialDiscountPercentOrAmount = 0.0M;
            decimal specialDiscountCalculatedAmount = 0.0M;

            VMDiscountDefinitions specialDiscountDefinition = null;
            // The special discount is the applied entry whose id equals either cached special
            // definition, percent or fixed. The null-conditionals give null when there is no order
            // or no list.
            VMDiscountDefinitionSold specialDiscountSold = RestuOrder?.AppliedInvoiceDiscountRuleList?.FirstOrDefault(
                adr => adr.DiscountDefinition.DiscountDefinitionIdPK == CClientContext.Current.LinkedPOS.Cache.InvoiceSpecialDiscountPercentDefination.DiscountDefinitionIdPK ||
                      adr.DiscountDefinition.DiscountDefinitionIdPK == CClientContext.Current.LinkedPOS.Cache.InvoiceSpecialDiscountFixedDefination.DiscountDefinitionIdPK);

            if (specialDiscountSold != null)
            {
                specialDiscountDefinition = specialDiscountSold.DiscountDefinition;
            }

            // With a special discount, the matching radio is checked by DiscountTypeIdFK, the
            // field gets the stored percent or amount, and the labels get its calculated amount.
            // For example, 3.00 with rules of 7.50 shows a total of 10.50. Without one, the field
            // and the special-discount label show 0.
            CUtility.InvokeUIMethod(FindForm(), () =>
            {
                if (specialDiscountDefinition != null)
                {

                    if (specialDiscountDefinition.DiscountTypeIdFK == (int)enDiscountType.PERCENT)
                    {
                        rbDiscountPercent.Checked = true;
                    }
                    else if (specialDiscountDefinition.DiscountTypeIdFK == (int)enDiscountType.FIXED)
                    {
                        rbDiscountFixed.Checked = true;
                    }

                    specialDiscountPercentOrAmount = specialDiscountDefinition.DiscountAmountOrPercent;
                    specialDiscountCalculatedAmount = specialDiscountSold.UnitDiscountAmountCalculated;
                }

                fldPercentOrFixedAmount._Value = specialDiscountPercentOrAmount;
                lblSpecialDiscountValue.Text = CFormatHelper.FormatNumber(specialDiscountCalculatedAmount, CLocale.DigitsAfterDecimalInAmount);
                lblTotalValue.Text = CFormatHelper.FormatNumber(m_TotalDiscountsOfRules + specialDiscountCalculatedAmount, CLocale.DigitsAfterDecimalInAmount);

                rbDiscountPercent.CheckedChanged += new EventHandler(rbDiscountPercent_CheckedChanged);
                rbDiscountFixed.CheckedChanged += new EventHandler(rbDiscountFixed_CheckedChanged);
                fldPercentOrFixedAmount._OnValueChanged += new NumericValueChanged(fldPercentOrFixedAmount__OnValueChanged);

            });
        }

        /// <summary>
        /// Rebuilds the applied list from scratch and flags the order as having customized rules.
        /// The special discount is looked up only after the rebuild, so an existing entry is found
        /// only if a selected row carries a special definition id; otherwise a new one is created.
        /// </summary>
        private void ApplySelectedDiscountRules(Dictionary<int, DataRow> _SelectedRows)
        {

            RestuOrder.AppliedInvoiceDiscountRuleList.Clear();
            RestuOrder.HasCustomizedDiscountRules = 1;

            if (_SelectedRows?.Count > 0)
            {

                foreach (DataRow selectedRow in _SelectedRows.Values)
                {
                    RestuOrder.AppliedInvoiceDiscountRuleList.Add(new VMDiscountDefinitionSold(CValueIjector.InjectFrom(new VMDiscountDefinitions(), selectedRow)));
                }
            }


            //Set Invoice Special Discount

            VMDiscountDefinitionSold SpecialDiscountSold = RestuOrder.AppliedInvoiceDiscountRuleList.FirstOrDefault(
                adr => adr.DiscountDefinition.DiscountDefinitionIdPK == CClientContext.Current.LinkedPOS.Cache.InvoiceSpecialDiscountPercentDefination.DiscountDefinitionIdPK
                    || adr.DiscountDefinition.DiscountDefinitionIdPK == CClientContext.Current.LinkedPOS.Cache.InvoiceSpecialDiscountFixedDefination.DiscountDefinitionIdPK);


            // A positive value keeps or creates the special discount. Zero removes it, and the
            // field's minimum is 0.
            if (fldPercentOrFixedAmount._Value > 0)
            {
                VMDiscountDefinitions SpecialDiscountDefinition = null;

                // The discount is valid for today only, from 00:00:00 through 23:59:59, because
                // one second is taken off the next midnight.
                DateTime CurrentDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0);
                DateTime NextDayBinningPont = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0).AddDays(1);
                DateTime NextDayEndtime = NextDayBinningPont.AddSeconds(-1);

                if (SpecialDiscountSold != null)
                {
                    SpecialDiscountDefinition = SpecialDiscountSold.DiscountDefinition;
                }

                if (SpecialDiscountDefinition == null)
                {
                    SpecialDiscountDefinition = new VMDiscountDefinitions();
                }
                // The cached template of the checked type is copied over the definition, and then
                // the amount and dates are set. If neither radio is checked, no template is
                // copied.
                if (rbDiscountPercent.Checked)
                {
                    CValueIjector.InjectFrom(SpecialDiscountDefinition, CClientContext.Current.LinkedPOS.Cache.InvoiceSpecialDiscountPercentDefination);
                }
                else if (rbDiscountFixed.Checked)
                {
                    CValueIjector.InjectFrom(SpecialDiscountDefinition, CClientContext.Current.LinkedPOS.Cache.InvoiceSpecialDiscountFixedDefination);
                }

                SpecialDiscountDefinition.DiscountAmountOrPercent = fldPercentOrFixedAmount._Value;
                SpecialDiscountDefinition.StartedAt = CurrentDate;
                SpecialDiscountDefinition.EndedAt = NextDayEndtime;

                // Only a new entry is added. An existing one is already in the list and is updated
                // through the definition object read from it.
                if (SpecialDiscountSold == null)
                {
                    SpecialDiscountSold = new VMDiscountDefinitionSold(SpecialDiscountDefinition);
                    RestuOrder.AppliedInvoiceDiscountRuleList.Add(SpecialDiscountSold);
                }

            }
            else
            {
                if (SpecialDiscountSold != null)
                {
                    //Remove special discounts from RestuOrder
                    RestuOrder.AppliedInvoiceDiscountRuleList.Remove(SpecialDiscountSold);
                }
            }
        }

        /// <summary>
        /// The grid's own OK takes the same path as the OK button, which reads the grid's
        /// SelectedRows rather than the argument.
        /// </summary>
        private void GridInvoiceDiscountRules__OnOkButtonClickedEx(Dictionary<int, DataRow> _SelectedRows)
        {
            tbnOK_Click(tbnOK, new EventArgs());
        }

        private void fldPercentOrFixedAmount__OnValueChanged(object _NumericBox, decimal _NewValue)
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
        /// Updates only the preview labels; the order changes on OK. For a percent, the base is
        /// OrderTaxableSubTotal plus OrderDiscountAmount, rounded to the locale's digits. For
        /// example, 90 + 10 at 5 gives 100 / 100 * 5 = 5.00. A fixed amount is shown as entered. A
        /// value of 0 leaves the labels unchanged.
        /// </summary>
        private void CalculateDiscountAmount()
        {
            if (fldPercentOrFixedAmount._Value > 0)
            {
                if (rbDiscountPercent.Checked)
                {
                    var discCalc = Math.Round((RestuOrder.OrderTaxableSubTotal + RestuOrder.OrderDiscountAmount) / 100.00M * fldPercentOrFixedAmount._Value, CLocale.DigitsAfterDecimalInAmount);

                    CUtility.InvokeUIMethod(FindForm(), () => 
                    {
                        lblSpecialDiscountValue.Text = CFormatHelper.FormatNumber(discCalc, CLocale.DigitsAfterDecimalInAmount);
                        lblTotalValue.Text = CFormatHelper.FormatNumber(m_TotalDiscountsOfRules + discCalc, CLocale.DigitsAfterDecimalInAmount);
                    });
                }
                else if (rbDiscountFixed.Checked)
                {
                    CUtility.InvokeUIMethod(FindForm(), () => 
                    {
                        lblSpecialDiscountValue.Text = CFormatHelper.FormatNumber(fldPercentOrFixedAmount._Value, CLocale.DigitsAfterDecimalInAmount);
                        lblTotalValue.Text = CFormatHelper.FormatNumber(m_TotalDiscountsOfRules + fldPercentOrFixedAmount._Value, CLocale.DigitsAfterDecimalInAmount);
                    });
                }
            }
        }

        /// <summary>
        /// The rules are applied before DialogResult is set, because setting it closes a modal
        /// dialog.
        /// </summary>
        private void tbnOK_Click(object sender, EventArgs e)
        {
            ApplySelectedDiscountRules(GridInvoiceDiscountRules.SelectedRows);
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Releases the designer's component container before the base form cleanup.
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
        /// The grid fills row 0, which takes the remaining height, and the special discount, total
        /// and buttons each take a fixed 40-pixel row. Handlers wired here are active from
        /// construction, so the load method's detach/attach pairs work against them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn3 = new ElteRio.Windows.CGridColumn();
            tblMain = new TableLayoutPanelEx(components);
            pnlSpecialDiscount = new PanelEx();
            lblSpecialDiscountCaption = new Label();
            spacer4 = new Spacer();
            rbDiscountPercent = new RadioButtonEx();
            spacer3 = new Spacer();
            rbDiscountFixed = new RadioButtonEx();
            spacer2 = new Spacer();
            fldPercentOrFixedAmount = new NumericFieldOSK();
            spacer1 = new Spacer();
            lblSpecialDiscountValue = new Label();
            pnlTotal = new PanelEx();
            lblTotalCaption = new Label();
            lblTotalValue = new Label();
            tblButtons = new TableLayoutPanelEx(components);
            tbnOK = new ButtonEx();
            btnCancel = new ButtonEx();
            GridInvoiceDiscountRules = new GridViewSimple();
            tblMain.SuspendLayout();
            this.pnlSpecialDiscount.SuspendLayout();
            this.pnlTotal.SuspendLayout();
            tblButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.pnlSpecialDiscount, 0, 1);
            this.tblMain.Controls.Add(this.pnlTotal, 0, 2);
            this.tblMain.Controls.Add(this.tblButtons, 0, 3);
            this.tblMain.Controls.Add(this.GridInvoiceDiscountRules, 0, 0);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 4;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(598, 475);
            this.tblMain.TabIndex = 0;
            // 
            // pnlSpecialDiscount
            // 
            this.pnlSpecialDiscount.Controls.Add(this.lblSpecialDiscountCaption);
            this.pnlSpecialDiscount.Controls.Add(this.spacer4);
            this.pnlSpecialDiscount.Controls.Add(this.rbDiscountPercent);
            this.pnlSpecialDiscount.Controls.Add(this.spacer3);
            this.pnlSpecialDiscount.Controls.Add(this.rbDiscountFixed);
            this.pnlSpecialDiscount.Controls.Add(this.spacer2);
            this.pnlSpecialDiscount.Controls.Add(this.fldPercentOrFixedAmount);
            this.pnlSpecialDiscount.Controls.Add(this.spacer1);
            this.pnlSpecialDiscount.Controls.Add(this.lblSpecialDiscountValue);
            this.pnlSpecialDiscount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSpecialDiscount.Location = new System.Drawing.Point(2, 357);
            this.pnlSpecialDiscount.Margin = new System.Windows.Forms.Padding(2);
            this.pnlSpecialDiscount.Name = "pnlSpecialDiscount";
            this.pnlSpecialDiscount.Size = new System.Drawing.Size(594, 36);
            this.pnlSpecialDiscount.TabIndex = 7;
            // 
            // lblSpecialDiscountCaption
            // 
            this.lblSpecialDiscountCaption.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSpecialDiscountCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpecialDiscountCaption.Location = new System.Drawing.Point(21, 6);
            this.lblSpecialDiscountCaption.Name = "lblSpecialDiscountCaption";
            this.lblSpecialDiscountCaption.Size = new System.Drawing.Size(185, 24);
            this.lblSpecialDiscountCaption.TabIndex = 2;
            this.lblSpecialDiscountCaption.Text = "SPECIAL_DISCOUNT";
            this.lblSpecialDiscountCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spacer4
            // 
            this.spacer4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer4.Dock = System.Windows.Forms.DockStyle.Right;
            this.spacer4.Location = new System.Drawing.Point(206, 6);
            this.spacer4.Margin = new System.Windows.Forms.Padding(0);
            this.spacer4.Name = "spacer4";
            this.spacer4.Size = new System.Drawing.Size(12, 24);
            this.spacer4.TabIndex = 10;
            this.spacer4.TabStop = false;
            // 
            // rbDiscountPercent
            // 
            this.rbDiscountPercent.AutoSize = true;
            this.rbDiscountPercent.Checked = true;
            this.rbDiscountPercent.Dock = System.Windows.Forms.DockStyle.Right;
            this.rbDiscountPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbDiscountPercent.Location = new System.Drawing.Point(218, 6);
            this.rbDiscountPercent.Name = "rbDiscountPercent";
            this.rbDiscountPercent.Size = new System.Drawing.Size(102, 24);
            this.rbDiscountPercent.TabIndex = 3;
            this.rbDiscountPercent.TabStop = true;
            this.rbDiscountPercent.Text = "PERCENT";
            this.rbDiscountPercent.UseVisualStyleBackColor = true;
            this.rbDiscountPercent.CheckedChanged += new System.EventHandler(this.rbDiscountPercent_CheckedChanged);
            // 
            // spacer3
            // 
            this.spacer3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer3.Dock = System.Windows.Forms.DockStyle.Right;
            this.spacer3.Location = new System.Drawing.Point(320, 6);
            this.spacer3.Margin = new System.Windows.Forms.Padding(0);
            this.spacer3.Name = "spacer3";
            this.spacer3.Size = new System.Drawing.Size(12, 24);
            this.spacer3.TabIndex = 9;
            this.spacer3.TabStop = false;
            // 
            // rbDiscountFixed
            // 
            this.rbDiscountFixed.AutoSize = true;
            this.rbDiscountFixed.Dock = System.Windows.Forms.DockStyle.Right;
            this.rbDiscountFixed.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbDiscountFixed.Location = new System.Drawing.Point(332, 6);
            this.rbDiscountFixed.Name = "rbDiscountFixed";
            this.rbDiscountFixed.Size = new System.Drawing.Size(76, 24);
            this.rbDiscountFixed.TabIndex = 4;
            this.rbDiscountFixed.Text = "FIXED";
            this.rbDiscountFixed.UseVisualStyleBackColor = true;
            this.rbDiscountFixed.CheckedChanged += new System.EventHandler(this.rbDiscountFixed_CheckedChanged);
            // 
            // spacer2
            // 
            this.spacer2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer2.Dock = System.Windows.Forms.DockStyle.Right;
            this.spacer2.Location = new System.Drawing.Point(408, 6);
            this.spacer2.Margin = new System.Windows.Forms.Padding(0);
            this.spacer2.Name = "spacer2";
            this.spacer2.Size = new System.Drawing.Size(12, 24);
            this.spacer2.TabIndex = 8;
            this.spacer2.TabStop = false;
            // 
            // fldPercentOrFixedAmount
            // 
            this.fldPercentOrFixedAmount._DecimalPlaces = 2;
            this.fldPercentOrFixedAmount._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldPercentOrFixedAmount._LabelWidth = 1;
            this.fldPercentOrFixedAmount._Mandatory = false;
            this.fldPercentOrFixedAmount._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldPercentOrFixedAmount._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldPercentOrFixedAmount._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldPercentOrFixedAmount._ShowOnScreenNumPad = true;
            this.fldPercentOrFixedAmount._Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.fldPercentOrFixedAmount._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPercentOrFixedAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPercentOrFixedAmount.Dock = System.Windows.Forms.DockStyle.Right;
            this.fldPercentOrFixedAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPercentOrFixedAmount.Location = new System.Drawing.Point(420, 6);
            this.fldPercentOrFixedAmount.Margin = new System.Windows.Forms.Padding(0);
            this.fldPercentOrFixedAmount.Name = "fldPercentOrFixedAmount";
            this.fldPercentOrFixedAmount.Size = new System.Drawing.Size(99, 26);
            this.fldPercentOrFixedAmount.TabIndex = 2;
            this.fldPercentOrFixedAmount._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldPercentOrFixedAmount__OnValueChanged);
            // 
            // spacer1
            // 
            this.spacer1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer1.Dock = System.Windows.Forms.DockStyle.Right;
            this.spacer1.Location = new System.Drawing.Point(519, 6);
            this.spacer1.Margin = new System.Windows.Forms.Padding(0);
            this.spacer1.Name = "spacer1";
            this.spacer1.Size = new System.Drawing.Size(20, 24);
            this.spacer1.TabIndex = 7;
            this.spacer1.TabStop = false;
            // 
            // lblSpecialDiscountValue
            // 
            this.lblSpecialDiscountValue.AutoSize = true;
            this.lblSpecialDiscountValue.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSpecialDiscountValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpecialDiscountValue.Location = new System.Drawing.Point(539, 6);
            this.lblSpecialDiscountValue.Name = "lblSpecialDiscountValue";
            this.lblSpecialDiscountValue.Size = new System.Drawing.Size(49, 24);
            this.lblSpecialDiscountValue.TabIndex = 6;
            this.lblSpecialDiscountValue.Text = "0.00";
            this.lblSpecialDiscountValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlTotal
            // 
            this.pnlTotal.Controls.Add(this.lblTotalCaption);
            this.pnlTotal.Controls.Add(this.lblTotalValue);
            this.pnlTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTotal.Location = new System.Drawing.Point(3, 398);
            this.pnlTotal.Name = "pnlTotal";
            this.pnlTotal.Size = new System.Drawing.Size(592, 34);
            this.pnlTotal.TabIndex = 5;
            // 
            // lblTotalCaption
            // 
            this.lblTotalCaption.AutoSize = true;
            this.lblTotalCaption.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblTotalCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalCaption.Location = new System.Drawing.Point(448, 6);
            this.lblTotalCaption.Name = "lblTotalCaption";
            this.lblTotalCaption.Size = new System.Drawing.Size(80, 25);
            this.lblTotalCaption.TabIndex = 1;
            this.lblTotalCaption.Text = "TOTAL";
            this.lblTotalCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalValue
            // 
            this.lblTotalValue.AutoSize = true;
            this.lblTotalValue.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblTotalValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalValue.Location = new System.Drawing.Point(528, 6);
            this.lblTotalValue.Name = "lblTotalValue";
            this.lblTotalValue.Size = new System.Drawing.Size(58, 25);
            this.lblTotalValue.TabIndex = 0;
            this.lblTotalValue.Text = "0.00";
            this.lblTotalValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tblButtons
            // 
            tblButtons.ColumnCount = 4;
            tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tblButtons.Controls.Add(tbnOK, 1, 0);
            tblButtons.Controls.Add(btnCancel, 2, 0);
            tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            tblButtons.Location = new System.Drawing.Point(0, 435);
            tblButtons.Margin = new System.Windows.Forms.Padding(0);
            tblButtons.Name = "tblButtons";
            tblButtons.RowCount = 1;
            tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblButtons.Size = new System.Drawing.Size(598, 40);
            tblButtons.TabIndex = 1;
            // 
            // tbnOK
            // 
            tbnOK.BackColor = System.Drawing.Color.Transparent;
            tbnOK.DisplayText = "";
            tbnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            tbnOK.Font = new System.Drawing.Font("Tahoma", 9.5F);
            tbnOK.Location = new System.Drawing.Point(177, 3);
            tbnOK.Name = "tbnOK";
            tbnOK.Size = new System.Drawing.Size(119, 34);
            tbnOK.TabIndex = 0;
            tbnOK.Text = "OK";
            tbnOK.UseVisualStyleBackColor = false;
            tbnOK.Click += new System.EventHandler(this.tbnOK_Click);
            // 
            // btnCancel
            // 
            btnCancel.BackColor = System.Drawing.Color.Transparent;
            btnCancel.DisplayText = "";
            btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            btnCancel.Location = new System.Drawing.Point(302, 3);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(119, 34);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "CANCEL";
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // GridInvoiceDiscountRules
            // 
            GridInvoiceDiscountRules._ActiveRow = null;
            GridInvoiceDiscountRules._AllowMultipleRowSelection = true;
            cGridColumn1._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn1._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn1._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "DiscountDefinitionName";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "NAME";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 250;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn2._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn2._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn2._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "DiscountAmountOrPercentText";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "TYPE";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 175;
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn3._DecimalPlaces = 2;
            cGridColumn3._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn3._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn3._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn3.DataPropertyName = "TotDisAmntCalc";
            cGridColumn3.DisplayFormat = "0.00";
            cGridColumn3.DisplayName = "AMOUNT";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 135;
            cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            GridInvoiceDiscountRules._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn1,
        cGridColumn2,
        cGridColumn3};
            GridInvoiceDiscountRules._HeadingText = "INVOICE_DISCOUNT_RULES";
            GridInvoiceDiscountRules._SelectedFilter = null;
            GridInvoiceDiscountRules._ShowDefaultImageButton = false;
            GridInvoiceDiscountRules._ShowDeleteButton = false;
            GridInvoiceDiscountRules._ShowEditButton = false;
            GridInvoiceDiscountRules._ShowFilterControls = false;
            GridInvoiceDiscountRules._ShowNewButton = false;
            GridInvoiceDiscountRules._ShowRefreshButton = false;
            GridInvoiceDiscountRules._ShowViewButton = false;
            GridInvoiceDiscountRules._StatusText = "Status";
            GridInvoiceDiscountRules.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            GridInvoiceDiscountRules.Dock = System.Windows.Forms.DockStyle.Fill;
            GridInvoiceDiscountRules.IsActiveAcontrol = false;
            GridInvoiceDiscountRules.Location = new System.Drawing.Point(0, 0);
            GridInvoiceDiscountRules.Margin = new System.Windows.Forms.Padding(0);
            GridInvoiceDiscountRules.MinimumSize = new System.Drawing.Size(117, 115);
            GridInvoiceDiscountRules.Name = "GridInvoiceDiscountRules";
            GridInvoiceDiscountRules.Size = new System.Drawing.Size(598, 355);
            GridInvoiceDiscountRules.TabIndex = 2;
            GridInvoiceDiscountRules._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridInvoiceDiscountRules__OnGridViewLoad);
            GridInvoiceDiscountRules._OnOkButtonClickedEx += new ElteRio.Windows.OkButtonClickedEx(this.GridInvoiceDiscountRules__OnOkButtonClickedEx);
            // 
            // RestuOrderDiscountSelectionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(600, 500);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RestuOrderDiscountSelectionDialog";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "INVOICE_DISCOUNT_RULES";
            this.Load += new System.EventHandler(this.SaleOrderDiscountSelectionDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlSpecialDiscount.ResumeLayout(false);
            this.pnlSpecialDiscount.PerformLayout();
            this.pnlTotal.ResumeLayout(false);
            this.pnlTotal.PerformLayout();
            tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private ElteRio.Windows.ButtonEx tbnOK;
        private ElteRio.Windows.ButtonEx btnCancel;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        /// <summary>
        /// Allows multiple selection; its SelectedRows become the order's applied rules on OK.
        /// </summary>
        private ElteRio.Windows.GridViewSimple GridInvoiceDiscountRules;
        private ElteRio.Windows.PanelEx pnlTotal;
        private System.Windows.Forms.Label lblTotalCaption;
        private System.Windows.Forms.Label lblTotalValue;
        private ElteRio.Windows.PanelEx pnlSpecialDiscount;
        private System.Windows.Forms.Label lblSpecialDiscountCaption;
        private ElteRio.Windows.Spacer spacer4;
        private ElteRio.Windows.RadioButtonEx rbDiscountPercent;
        private ElteRio.Windows.Spacer spacer3;
        private ElteRio.Windows.RadioButtonEx rbDiscountFixed;
        private ElteRio.Windows.Spacer spacer2;
        private ElteRio.Windows.Spacer spacer1;
        private System.Windows.Forms.Label lblSpecialDiscountValue;
        /// <summary>
        /// Holds either a percent or an amount, depending on which radio button is checked.
        /// </summary>
        private ElteRio.Windows.NumericFieldOSK fldPercentOrFixedAmount;
    }
}
