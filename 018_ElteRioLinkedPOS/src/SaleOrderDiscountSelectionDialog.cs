/*
 * Implements a modal dialog where the user picks invoice discount rules from a grid and sets one
 * special discount, either a percent or a fixed amount, while two labels show the special amount
 * and the running total. When the grid loads, it fetches the discount definitions and marks those
 * already applied to SaleOrder. It also pre-fills the special discount controls, with their change
 * handlers detached until that is done. Editing the value or switching the radio buttons
 * recomputes the labels from m_TotalDiscountsOfRules and the order subtotals. On OK, the order's
 * applied rule list is rebuilt from the selected rows plus the special discount; Cancel or Escape
 * leaves SaleOrder untouched.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public class SaleOrderDiscountSelectionDialog : ThemedForm
    {
        /// <summary>
        /// The order being edited; the grid load and OK paths both read and write its
        /// AppliedInvoiceDiscountRuleList.
        /// </summary>
        private VMSaleOrderEx m_SaleOrder;
        /// <summary>
        /// Sum of UnitDiscountAmountCalculated over the applied rules matched during grid load;
        /// used as the base the special discount is added to in the total label.
        /// </summary>
        private decimal m_TotalDiscountsOfRules = 0.0M;
        /// <summary>
        /// Must be set before the grid loads, because the load handler reads it to pre-select rules
        /// and pre-fill the special discount.
        /// </summary>
        public VMSaleOrderEx SaleOrder
        {
            get { return m_SaleOrder; }
            set { m_SaleOrder = value; }
        }
        public SaleOrderDiscountSelectionDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();

            // Runs after InitializeComponent so the runtime setting replaces the designer's fixed
            // true for the on-screen numpad.
            fldPercentOrFixedAmount._ShowOnScreenNumPad = CRuntimeSettings.EnableOnScreenKeyboard;
        }

        private void SaleOrderDiscountSelectionDialog_Load(object sender, EventArgs e)
        {
            // Skips the locale lookups when the form is hosted in the Visual Studio designer.
            if (DesignMode)
            {
                return;
            }

            lblSpecialDiscountCaption.Text = string.Format("{0} : ", CLocale.GetTextByName("SPECIAL_DISCOUNT", "Special Discount"));
            lblTotalCaption.Text = string.Format("{0} : ", CLocale.GetTextByName("TOTAL", "Total"));
            fldPercentOrFixedAmount._DecimalPlaces = CLocale.DigitsAfterDecimalInAmount;
            fldPercentOrFixedAmount._DecimalPlaces = CLocale.DigitsAfterDecimalInAmount;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool ret = false;
            // Escape is consumed here and closes the dialog as Cancel; every other key falls
            // through to the base handling.
            if (keyData == Keys.Escape)
            {

                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                ret = true;

            }

            if (ret)
            {
                return ret;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Handler for the grid's load event, which fills the grid's data source by reference and
        /// restores the dialog's state from SaleOrder.
        /// </summary>
        void GridInvoiceDiscountRules__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // Detaches the recalculation handlers so that setting the radio buttons and the value
            // field below does not run CalculateDiscountAmount halfway through pre-filling.
            CUtility.InvokeUIMethod(FindForm(), () =>
            {
                try
                {
                    rbDiscountPercent.CheckedChanged -= new System.EventHandler(this.rbDiscountPercent_CheckedChanged);

                }
                catch
                {
                }

                try
                {
                    rbDiscountFixed.CheckedChanged -= new System.EventHandler(this.rbDiscountFixed_CheckedChanged);
                }
                catch
                {
                }

                try
                {
                    fldPercentOrFixedAmount._OnValueChanged -= fldPercentOrFixedAmount__OnValueChanged;
                }
                catch
                {
                }
            });


            // Loads the invoice discount definitions for the current user's offices, with no
            // filters, into both a list and a DataTable. It then passes both to
            // TransformDiscountDefinitions before any are marked.
            DataTable localDt = null;
            List<VMDiscountDefinitions> invDiscDefList = new List<VMDiscountDefinitions>();
            CClientContext.Current.LinkedPOS.GetInvoiceDiscountDefinitionList(
                CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref invDiscDefList, (List<CDFilter>)null, ref localDt, false);
            CAppExtensionMethods.TransformDiscountDefinitions(invDiscDefList, localDt);

            // set apply rules from sales order
            if (SaleOrder != null)
            {
                if (SaleOrder.AppliedInvoiceDiscountRuleList?.Count > 0)
                {
                    // Each definition that already appears in the order's applied list, matched by
                    // DiscountDefinitionIdPK, is flagged selected. It gets its calculated amount,
                    // and that amount is added to the rule total.
                    foreach (var invDisc in invDiscDefList)
                    {
                        VMDiscountDefinitionSold disc = SaleOrder.AppliedInvoiceDiscountRuleList.FirstOrDefault(
                            idr => idr.DiscountDefinition.DiscountDefinitionIdPK == invDisc.DiscountDefinitionIdPK);

                        if (disc != null)
                        {
                            invDisc.IsSelected = true;
                            invDisc.TotDisAmntCalc = disc.UnitDiscountAmountCalculated;
                            m_TotalDiscountsOfRules += disc.UnitDiscountAmountCalculated;
                        }
                    }
                }
            }

            // Built after the marking step so that IsSelected and TotDisAmntCalc reach the grid
            // rows.
            dataSource = CTypeHelper.ToDataTable(invDiscDefList, true);

            decimal specialDiscountPercentOrAmount = 0.0M;
            decimal specialDiscountCalculatedAmount = 0.0M;

            VMDiscountDefinitions specialDiscountDefinition = null;
            // The special discount is whichever applied rule has the ID of either the cached
            // percent definition or the cached fixed definition.
            var specialDiscountSold = SaleOrder.AppliedInvoiceDiscountRuleList.FirstOrDefault(
                adr => adr.DiscountDefinition.DiscountDefinitionIdPK == CClientContext.Current.LinkedPOS.Cache.InvoiceSpecialDiscountPercentDefination.DiscountDefinitionIdPK || adr.DiscountDefinition.DiscountDefinitionIdPK == CClientContext.Current.LinkedPOS.Cache.InvoiceSpecialDiscountFixedDefination.DiscountDefinitionIdPK);
            if (specialDiscountSold != null)
            {
                specialDiscountDefinition = specialDiscountSold.DiscountDefinition;
            }

            CUtility.InvokeUIMethod(FindForm(), () =>
            {
                if (specialDiscountDefinition != null)
                {
                    // Type 0 checks Percent and type 1 checks Fixed; any other value leaves the
                    // radio buttons as they are, with Percent checked by the designer.
                    if (specialDiscountDefinition.DiscountTypeIdFK == 0)
                    {
                        rbDiscountPercent.Checked = true;
                    }
                    else if (specialDiscountDefinition.DiscountTypeIdFK == 1)
                    {
                        rbDiscountFixed.Checked = true;
                    }

                    specialDiscountPercentOrAmount = specialDiscountDefinition.DiscountAmountOrPercent;
                    specialDiscountCalculatedAmount = specialDiscountSold.UnitDiscountAmountCalculated;
                }

                // With no special discount applied, the field shows 0 and the total label shows
                // only the rule total.
                fldPercentOrFixedAmount._Value = specialDiscountPercentOrAmount;
                lblSpecialDiscountValue.Text = specialDiscountCalculatedAmount.FormatNumber(CLocale.DigitsAfterDecimalInAmount);
                lblTotalValue.Text = (m_TotalDiscountsOfRules + specialDiscountCalculatedAmount).FormatNumber(CLocale.DigitsAfterDecimalInAmount);

                // Reattached only after the pre-fill, so later user edits trigger recalculation.
                rbDiscountPercent.CheckedChanged += new System.EventHandler(this.rbDiscountPercent_CheckedChanged);
                rbDiscountFixed.CheckedChanged += new System.EventHandler(this.rbDiscountFixed_CheckedChanged);
                fldPercentOrFixedAmount._OnValueChanged += fldPercentOrFixedAmount__OnValueChanged;
            });
        }
        /// <summary>
        /// Rebuilds AppliedInvoiceDiscountRuleList from scratch, from the grid's selected rows and
        /// then the special discount field, and marks the order as having customized rules even
        /// when nothing is selected.
        /// </summary>
        private void ApplySelectedDiscountRules(Dictionary<int, DataRow> _SelectedRows)
        {
            SaleOrder.AppliedInvoiceDiscountRuleList.Clear();
            SaleOrder.HasCustomizedDiscountRules = 1;
            if (_SelectedRows?.Count > 0)
            {
                foreach (DataRow row in _SelectedRows.Values)
                {
                    // take discount definition
                    VMDiscountDefinitions discDef = CValueIjector.InjectFrom<VMDiscountDefinitions>(new VMDiscountDefinitions(), row);
                    // Each selected row is copied into a fresh definition object and wrapped as an
                    // applied rule.
                    SaleOrder.AppliedInvoiceDiscountRuleList.Add(new VMDiscountDefinitionSold(discDef));
                }
            }
            // Looks for the special discount only among the rows just added, so it is found only
            // if the user selected its grid row.
            VMDiscountDefinitionSold specialDiscSold = SaleOrder.AppliedInvoiceDiscountRuleList.FirstOrDefault(
                adr => adr.DiscountDefinition.DiscountDefinitionIdPK == CClientContext.Current.LinkedPOS.Cache.InvoiceSpecialDiscountPercentDefination.DiscountDefinitionIdPK || adr.DiscountDefinition.DiscountDefinitionIdPK == CClientContext.Current.LinkedPOS.Cache.InvoiceSpecialDiscountFixedDefination.DiscountDefinitionIdPK);

            if (fldPercentOrFixedAmount._Value > 0.0M)
            {
                // The special discount is limited to today: for any date the window runs from
                // 00:00:00 to 23:59:59, one second before the next midnight.
                DateTime discountStartedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0);
                DateTime discountEndedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0).AddDays(1).AddSeconds(-1);


                VMDiscountDefinitions specialDiscountDefinition = null;
                if (specialDiscSold != null)
                {
                    specialDiscountDefinition = specialDiscSold.DiscountDefinition;
                    // A selected special rule whose type disagrees with the checked radio button
                    // is dropped, so the matching cached definition is used instead.
                    if ((rbDiscountPercent.Checked && specialDiscountDefinition.DiscountDefinitionIdPK != CClientContext.Current.LinkedPOS.Cache.InvoiceSpecialDiscountPercentDefination.DiscountDefinitionIdPK)
                        || (rbDiscountFixed.Checked && specialDiscountDefinition.DiscountDefinitionIdPK != CClientContext.Current.LinkedPOS.Cache.InvoiceSpecialDiscountFixedDefination.DiscountDefinitionIdPK))
                    {
                        SaleOrder.AppliedInvoiceDiscountRuleList.Remove(specialDiscSold);
                        specialDiscSold = null;
                        specialDiscountDefinition = null;
                    }
                }

                // InjectFrom copies the cached definition into a new object, so the value, dates
                // and office set below go to that copy.
                if (specialDiscountDefinition == null)
                {
                    if (rbDiscountPercent.Checked)
                    {
                        specialDiscountDefinition = CValueIjector.InjectFrom<VMDiscountDefinitions>
                            (new VMDiscountDefinitions(), CClientContext.Current.LinkedPOS.Cache.InvoiceSpecialDiscountPercentDefination);
                    }
                    else if (rbDiscountFixed.Checked)
                    {
                        specialDiscountDefinition = CValueIjector.InjectFrom<VMDiscountDefinitions>
                            (new VMDiscountDefinitions(), CClientContext.Current.LinkedPOS.Cache.InvoiceSpecialDiscountFixedDefination);
                    }
                }
                // When the rule came from a selected grid row, these assignments change that row's
                // definition in place instead of adding a second entry.
                specialDiscountDefinition.DiscountAmountOrPercent = fldPercentOrFixedAmount._Value;
                specialDiscountDefinition.StartedAt = discountStartedAt;
                specialDiscountDefinition.EndedAt = discountEndedAt;
                specialDiscountDefinition.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;

                // prepare new discount record for applied one
                if (specialDiscSold == null)
                {
                    specialDiscSold = new VMDiscountDefinitionSold(specialDiscountDefinition);
                    SaleOrder.AppliedInvoiceDiscountRuleList.Add(specialDiscSold);
                }
            }
            else
            {
                // A value of zero means no special discount, so any selected special rule is
                // removed.
                if (specialDiscSold != null)
                    SaleOrder.AppliedInvoiceDiscountRuleList.Remove(specialDiscSold);
            }
        }

        void GridInvoiceDiscountRules__OnOkButtonClickedEx(Dictionary<int, DataRow> _SelectedRows)
        {
            // The grid's own OK button takes the same path as the dialog's OK; the rows passed in
            // are ignored and SelectedRows is read again.
            tbnOK_Click(tbnOK, new EventArgs());
        }


        void fldPercentOrFixedAmount__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            // The value field and both radio buttons all route to the same recalculation.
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
        /// Updates the special amount and total labels from the current field value. When the value
        /// is zero, nothing is updated and the labels keep their previous text.
        /// </summary>
        private void CalculateDiscountAmount()
        {
            if (fldPercentOrFixedAmount._Value > 0.0M)
            {
                if (rbDiscountPercent.Checked)
                {
                    // Percent applies to the taxable subtotal plus the existing order discount: a
                    // subtotal of 900 plus a discount of 100 at 5 percent gives 1000 / 100 * 5 =
                    // 50.00 with two decimal digits.
                    decimal discCalc = Math.Round(((SaleOrder.OrderTaxableSubTotal + SaleOrder.OrderDiscountAmount) / 100.0M * fldPercentOrFixedAmount._Value), CLocale.DigitsAfterDecimalInAmount);
                    CUtility.InvokeUIMethod(FindForm(), () =>
                    {
                        lblSpecialDiscountValue.Text = discCalc.FormatNumber(CLocale.DigitsAfterDecimalInAmount);
                        lblTotalValue.Text = (m_TotalDiscountsOfRules + discCalc).FormatNumber(CLocale.DigitsAfterDecimalInAmount);
                    });
                }
                else if (rbDiscountFixed.Checked)
                {
                    // For a fixed discount, the entered value itself is the special amount.
                    CUtility.InvokeUIMethod(FindForm(), () =>
                    {
                        lblSpecialDiscountValue.Text = fldPercentOrFixedAmount._Value.FormatNumber(CLocale.DigitsAfterDecimalInAmount);
                        lblTotalValue.Text = (m_TotalDiscountsOfRules + fldPercentOrFixedAmount._Value).FormatNumber(CLocale.DigitsAfterDecimalInAmount);
                    });
                }
            }
        }

        private void tbnOK_Click(object sender, EventArgs e)
        {
            // The order is changed before DialogResult is set, and setting DialogResult closes the
            // modal dialog.
            ApplySelectedDiscountRules(GridInvoiceDiscountRules.SelectedRows);

            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without touching SaleOrder.
            DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The main table stacks the grid, which takes the remaining height, above three 40-pixel
        /// rows for the special discount, the total and the buttons. The grid-load and grid-OK
        /// events are also wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn3 = new ElteRio.Windows.CGridColumn();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlTotal = new ElteRio.Windows.PanelEx();
            this.lblTotalCaption = new System.Windows.Forms.Label();
            this.lblTotalValue = new System.Windows.Forms.Label();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.tbnOK = new ElteRio.Windows.ButtonEx();
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.GridInvoiceDiscountRules = new ElteRio.Windows.GridViewSimple();
            this.pnlSpecialDiscount = new ElteRio.Windows.PanelEx();
            this.lblSpecialDiscountCaption = new System.Windows.Forms.Label();
            this.spacer4 = new ElteRio.Windows.Spacer();
            this.rbDiscountPercent = new ElteRio.Windows.RadioButtonEx();
            this.spacer3 = new ElteRio.Windows.Spacer();
            this.rbDiscountFixed = new ElteRio.Windows.RadioButtonEx();
            this.spacer2 = new ElteRio.Windows.Spacer();
            this.fldPercentOrFixedAmount = new ElteRio.Windows.NumericFieldOSK();
            this.spacer1 = new ElteRio.Windows.Spacer();
            this.lblSpecialDiscountValue = new System.Windows.Forms.Label();
            this.tblMain.SuspendLayout();
            this.pnlTotal.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.pnlSpecialDiscount.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.pnlTotal, 0, 2);
            this.tblMain.Controls.Add(this.tblButtons, 0, 3);
            this.tblMain.Controls.Add(this.GridInvoiceDiscountRules, 0, 0);
            this.tblMain.Controls.Add(this.pnlSpecialDiscount, 0, 1);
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
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.tbnOK, 1, 0);
            this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 435);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(598, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // tbnOK
            // 
            this.tbnOK.BackColor = System.Drawing.Color.Transparent;
            this.tbnOK.DisplayText = "";
            this.tbnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbnOK.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.tbnOK.Location = new System.Drawing.Point(177, 3);
            this.tbnOK.Name = "tbnOK";
            this.tbnOK.Size = new System.Drawing.Size(119, 34);
            this.tbnOK.TabIndex = 0;
            this.tbnOK.Text = "OK";
            this.tbnOK.UseVisualStyleBackColor = false;
            this.tbnOK.Click += new System.EventHandler(this.tbnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DisplayText = "";
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnCancel.Location = new System.Drawing.Point(302, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // GridInvoiceDiscountRules
            // 
            this.GridInvoiceDiscountRules._ActiveRow = null;
            this.GridInvoiceDiscountRules._AllowColumnGrouping = false;
            this.GridInvoiceDiscountRules._AllowMultipleRowSelection = true;
            cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn1._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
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
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn2._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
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
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn3._DecimalPlaces = 2;
            cGridColumn3._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn3._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            cGridColumn3._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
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
            cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridInvoiceDiscountRules._Columns = new ElteRio.Windows.CGridColumn[] {
                cGridColumn1,
                cGridColumn2,
                cGridColumn3};
            this.GridInvoiceDiscountRules._HeadingText = "INVOICE_DISCOUNT_RULES";
            this.GridInvoiceDiscountRules._SelectedFilter = null;
            this.GridInvoiceDiscountRules._ShowDefaultImageButton = false;
            this.GridInvoiceDiscountRules._ShowDeleteButton = false;
            this.GridInvoiceDiscountRules._ShowEditButton = false;
            this.GridInvoiceDiscountRules._ShowFilterControls = false;
            this.GridInvoiceDiscountRules._ShowNewButton = false;
            this.GridInvoiceDiscountRules._ShowRefreshButton = false;
            this.GridInvoiceDiscountRules._ShowViewButton = false;
            this.GridInvoiceDiscountRules._StatusText = "Status";
            this.GridInvoiceDiscountRules.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridInvoiceDiscountRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridInvoiceDiscountRules.IsActiveAcontrol = false;
            this.GridInvoiceDiscountRules.Location = new System.Drawing.Point(0, 0);
            this.GridInvoiceDiscountRules.Margin = new System.Windows.Forms.Padding(0);
            this.GridInvoiceDiscountRules.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridInvoiceDiscountRules.Name = "GridInvoiceDiscountRules";
            this.GridInvoiceDiscountRules.Size = new System.Drawing.Size(598, 355);
            this.GridInvoiceDiscountRules.TabIndex = 2;
            this.GridInvoiceDiscountRules._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridInvoiceDiscountRules__OnGridViewLoad);
            this.GridInvoiceDiscountRules._OnOkButtonClickedEx += new ElteRio.Windows.OkButtonClickedEx(this.GridInvoiceDiscountRules__OnOkButtonClickedEx);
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
            this.pnlSpecialDiscount.TabIndex = 6;
            // 
            // lblSpecialDiscountCaption
            // 
            this.lblSpecialDiscountCaption.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSpecialDiscountCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpecialDiscountCaption.Location = new System.Drawing.Point(20, 6);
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
            this.spacer4.Location = new System.Drawing.Point(205, 6);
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
            this.rbDiscountPercent.Location = new System.Drawing.Point(217, 6);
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
            this.spacer3.Location = new System.Drawing.Point(319, 6);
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
            this.rbDiscountFixed.Location = new System.Drawing.Point(331, 6);
            this.rbDiscountFixed.Name = "rbDiscountFixed";
            this.rbDiscountFixed.Size = new System.Drawing.Size(76, 24);
            this.rbDiscountFixed.TabIndex = 4;
            this.rbDiscountFixed.TabStop = true;
            this.rbDiscountFixed.Text = "FIXED";
            this.rbDiscountFixed.UseVisualStyleBackColor = true;
            this.rbDiscountFixed.CheckedChanged += new System.EventHandler(this.rbDiscountFixed_CheckedChanged);
            // 
            // spacer2
            // 
            this.spacer2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer2.Dock = System.Windows.Forms.DockStyle.Right;
            this.spacer2.Location = new System.Drawing.Point(407, 6);
            this.spacer2.Margin = new System.Windows.Forms.Padding(0);
            this.spacer2.Name = "spacer2";
            this.spacer2.Size = new System.Drawing.Size(12, 24);
            this.spacer2.TabIndex = 8;
            this.spacer2.TabStop = false;
            // 
            // fldPercentOrFixedAmount
            // 
            this.fldPercentOrFixedAmount._DecimalPlaces = 2;
            this.fldPercentOrFixedAmount._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.fldPercentOrFixedAmount._LabelWidth = 1;
            this.fldPercentOrFixedAmount._Mandatory = false;
            this.fldPercentOrFixedAmount._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            this.fldPercentOrFixedAmount._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldPercentOrFixedAmount._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldPercentOrFixedAmount._ShowOnScreenNumPad = true;
            this.fldPercentOrFixedAmount._Value = new decimal(new int[] { 0, 0, 0, 131072 });
            this.fldPercentOrFixedAmount._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPercentOrFixedAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPercentOrFixedAmount.Dock = System.Windows.Forms.DockStyle.Right;
            this.fldPercentOrFixedAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPercentOrFixedAmount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPercentOrFixedAmount.Location = new System.Drawing.Point(419, 6);
            this.fldPercentOrFixedAmount.Margin = new System.Windows.Forms.Padding(0);
            this.fldPercentOrFixedAmount.Name = "fldPercentOrFixedAmount";
            this.fldPercentOrFixedAmount.Size = new System.Drawing.Size(100, 26);
            this.fldPercentOrFixedAmount.TabIndex = 5;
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
            // SaleOrderDiscountSelectionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(600, 500);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = Properties.Resources.system_icon_16x16;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaleOrderDiscountSelectionDialog";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "INVOICE_DISCOUNT_RULES";
            this.Load += new System.EventHandler(this.SaleOrderDiscountSelectionDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlTotal.ResumeLayout(false);
            this.pnlTotal.PerformLayout();
            this.tblButtons.ResumeLayout(false);
            this.pnlSpecialDiscount.ResumeLayout(false);
            this.pnlSpecialDiscount.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Controls created by InitializeComponent; the special discount panel docks its children
        /// right to left from caption to value label.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ElteRio.Windows.ButtonEx tbnOK;
        private ElteRio.Windows.ButtonEx btnCancel;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.GridViewSimple GridInvoiceDiscountRules;
        private ElteRio.Windows.PanelEx pnlTotal;
        private System.Windows.Forms.Label lblTotalCaption;
        private System.Windows.Forms.Label lblTotalValue;
        private ElteRio.Windows.PanelEx pnlSpecialDiscount;
        private System.Windows.Forms.Label lblSpecialDiscountCaption;
        private ElteRio.Windows.RadioButtonEx rbDiscountPercent;
        private ElteRio.Windows.RadioButtonEx rbDiscountFixed;
        private System.Windows.Forms.Label lblSpecialDiscountValue;
        private ElteRio.Windows.Spacer spacer1;
        private ElteRio.Windows.Spacer spacer4;
        private ElteRio.Windows.Spacer spacer3;
        private ElteRio.Windows.Spacer spacer2;
        /// <summary>
        /// Holds a percent or an amount depending on the checked radio button; its minimum is 0 and
        /// its step is 0.05.
        /// </summary>
        private ElteRio.Windows.NumericFieldOSK fldPercentOrFixedAmount;
    }
}
