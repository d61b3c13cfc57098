/*
 * Lets the user choose invoice discount rules for a quotation and add one special discount, either
 * a percent or a fixed amount. When the grid asks for data, the dialog fetches the discount
 * definitions for the user's offices. It marks the ones already applied to the quotation and sums
 * their calculated amounts. It also restores any quoted special discount into the radio buttons
 * and the numeric field. Changing the value or the type recalculates the special discount and
 * total labels. OK rebuilds the quotation's applied rule list from the selected grid rows plus the
 * special discount, while Escape or Cancel close without touching the quotation.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// The caller reads DialogResult afterwards: OK means AppliedQuotationDiscountRuleList was
    /// rewritten, and Cancel means the quotation was left as it was.
    /// </summary>
    public class QuotationDiscountSelectionDialog : ElteRio.Windows.ThemedForm
    {
        #region Class Member Declarations

        /// <summary>
        /// Backing field for Quotation. The grid-load handler reads its applied rules,
        /// CalculateDiscountAmount reads its subtotal and discount amount, and
        /// ApplySelectedDiscountRules dereferences it without a null check, so it must be set
        /// before the dialog is shown.
        /// </summary>
        VMQuotations m_Quotation;
        public VMQuotations Quotation { get { return m_Quotation; } set { m_Quotation = value; } }

        /// <summary>
        /// Sum of UnitDiscountAmountCalculated for the quoted rules matched during grid load. It is
        /// only added to there, and later grid selection changes do not alter it. It is the fixed
        /// part of the total label, to which the current special discount amount is added.
        /// </summary>
        private decimal m_TotalDiscountsOfRules = 0.0M;
        #endregion
        #region Controls
        /// <summary>
        /// Container passed to the two table layout panels; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ElteRio.Windows.ButtonEx tbnOK;
        private ElteRio.Windows.ButtonEx btnCancel;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        /// <summary>
        /// Supplies its rows through _OnGridViewLoad and reports its own OK through
        /// _OnOkButtonClickedEx. SelectedRows is read when the dialog is confirmed.
        /// </summary>
        private ElteRio.Windows.GridViewSimple GridInvoiceDiscountRules;
        private ElteRio.Windows.PanelEx pnlTotal;
        private Label lblTotalCaption;
        private Label lblTotalValue;
        private ElteRio.Windows.PanelEx pnlSpecialDiscount;
        private Label lblSpecialDiscountCaption;
        /// <summary>
        /// Together with rbDiscountFixed, chooses how fldPercentOrFixedAmount is read: as a
        /// percentage of the quotation base or as an absolute amount.
        /// </summary>
        private ElteRio.Windows.RadioButtonEx rbDiscountPercent;
        private ElteRio.Windows.RadioButtonEx rbDiscountFixed;
        private System.Windows.Forms.Label lblSpecialDiscountValue;
        private ElteRio.Windows.Spacer spacer1;
        private ElteRio.Windows.Spacer spacer4;
        private ElteRio.Windows.Spacer spacer3;
        private ElteRio.Windows.Spacer spacer2;
        /// <summary>
        /// Entry for the special discount. The value is a percent or a money amount depending on
        /// which radio button is checked, and only values above zero create or keep a special
        /// discount.
        /// </summary>
        private ElteRio.Windows.NumericFieldOSK fldPercentOrFixedAmount;
        #endregion

        #region Constructors
        /// <summary>
        /// The locale layout is applied to the form before the designer controls are created.
        /// </summary>
        public QuotationDiscountSelectionDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();

            // Replaces the designer's fixed true with the runtime setting, so the on-screen number
            // pad appears only when configured.
            this.fldPercentOrFixedAmount._ShowOnScreenNumPad = CRuntimeSettings.EnableOnScreenKeyboard;
        }
        #endregion

        #region UI Event Handlers
        /// <summary>
        /// Does nothing in the designer. At run time it swaps the designer placeholder captions for
        /// localized text, with English fallbacks and a trailing " : " separator.
        /// </summary>
        private void QuotationDiscountSelectionDialog_Load (object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            this.lblSpecialDiscountCaption.Text = String.Format("{0} : ", (CLocale.GetTextByName("SPECIAL_DISCOUNT", "Special Discount")));
            this.lblTotalCaption.Text = String.Format("{0} : ", CLocale.GetTextByName("TOTAL", "Total"));

            // The amount field uses the locale's digits after the decimal point instead of the
            // designer's 2, matching how the labels are formatted.
            this.fldPercentOrFixedAmount._DecimalPlaces = (CLocale.DigitsAfterDecimalInAmount);
            fldPercentOrFixedAmount._DecimalPlaces = (CLocale.DigitsAfterDecimalInAmount);
        }

        /// <summary>
        /// Escape sets DialogResult to Cancel, which closes a modally shown form, and reports the
        /// key as handled. Every other key goes to the base processing, so normal navigation still
        /// works.
        /// </summary>
        protected override bool ProcessCmdKey (ref Message msg, Keys keyData)
        {
            bool lb_Handled = false;

            if (keyData == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                lb_Handled = true;
            }

            if (lb_Handled)
                return true;

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Called by the grid with a ref DataTable to fill. Control changes are made through
        /// CUtility.InvokeUIMethod with the owning form. The three change handlers are detached
        /// first, so that setting the radio buttons and the value here does not run
        /// CalculateDiscountAmount halfway through the restore. They are reattached at the end.
        /// Because each handler is removed before it is added, the designer's subscription plus
        /// this pair leaves one subscription per handler.
        /// </summary>
        private void GridInvoiceDiscountRules__OnGridViewLoad (bool includeImages, ref DataTable dataSource)
        {
            CUtility.InvokeUIMethod(this.FindForm(), new UIMethodDelegate(
                () =>
                {
                    // Each removal sits in its own try so that one failure does not skip the
                    // others.
                    try { this.rbDiscountPercent.CheckedChanged -= rbDiscountPercent_CheckedChanged; } catch { }
                    try { this.rbDiscountFixed.CheckedChanged -= rbDiscountFixed_CheckedChanged; } catch { }
                    try { fldPercentOrFixedAmount._OnValueChanged -= fldPercentOrFixedAmount__OnValueChanged; } catch { }
                }));

            DataTable dt = null;
            List<VMDiscountDefinitions> list = new List<VMDiscountDefinitions>();

            // Fills both the list and dt by reference, filtered by the current user's offices. The
            // list is what gets bound to the grid.
            CClientContext.Current.LinkedPOS.GetInvoiceDiscountDefinitionList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref list, null, ref dt, false);

            CAppExtensionMethods.TransformDiscountDefinitions(list, dt);

            // Definitions are matched to quoted rules by DiscountDefinitionIdPK. A quoted rule
            // whose definition is not in the fetched list is neither shown nor counted in the
            // total.
            if (this.Quotation != null)
            {
                // With a null rule list, ?.Count gives null, the comparison is false and nothing
                // is marked.
                if (this.Quotation.AppliedQuotationDiscountRuleList?.Count > 0)
                {
                    foreach (VMDiscountDefinitions invDisc in list)
                    {
                        // Only the first quoted rule with a given id is used for each definition.
                        VMDiscountDefinitionSold allowancesAppliedToDetail = this.Quotation.AppliedQuotationDiscountRuleList.FirstOrDefault(idr => idr.DiscountDefinition.DiscountDefinitionIdPK == invDisc.DiscountDefinitionIdPK);

                        if (allowancesAppliedToDetail != null)
                        {
                            // IsSelected and TotDisAmntCalc are set before the list is converted,
                            // so the bound table carries them. TotDisAmntCalc feeds the AMOUNT
                            // column. For example, two matched rules of 12.50 and 7.50 leave
                            // m_TotalDiscountsOfRules at 20.00.
                            invDisc.IsSelected = true;
                            invDisc.TotDisAmntCalc = allowancesAppliedToDetail.UnitDiscountAmountCalculated;
                            m_TotalDiscountsOfRules += allowancesAppliedToDetail.UnitDiscountAmountCalculated;
                        }
                    }
                }
            }

            // The ref assignment hands the table back to the grid as its data source.
            dataSource = CTypeHelper.ToDataTable(list, true);

            decimal specialDiscountPercentOrAmount = 0.0M;
            decimal specialDiscountCalculatedAmount = 0.0M;
            VMDiscountDefinitions specialDiscountDefinition = null;

            // The special discount is recognised by matching either the cached percent or the
            // cached fixed special definition id, and the first match wins. A null Quotation or a
            // null rule list gives null here.
            var specialDiscountQuoted = this.Quotation?.AppliedQuotationDiscountRuleList?.FirstOrDefault(adr => adr.DiscountDefinition.DiscountDefinitionIdPK ==CClientContext.Current.LinkedPOS.Cache.InvoiceSpecialDiscountPercentDefination.DiscountDefinitionIdPK|| adr.DiscountDefinition.DiscountDefinitionIdPK ==CClientContext.Current.LinkedPOS.Cache.InvoiceSpecialDiscountFixedDefination.DiscountDefinitionIdPK);

            if (specialDiscountQuoted !=null)
                specialDiscountDefinition = specialDiscountQuoted.DiscountDefinition;

            CUtility.InvokeUIMethod(this.FindForm(), new UIMethodDelegate(
                () =>
                {
                    if (specialDiscountDefinition != null)
                    {
                        // Type id 0 selects the percent radio and 1 selects fixed. Any other value
                        // leaves the designer default, which is percent.
                        if (specialDiscountDefinition.DiscountTypeIdFK == 0)
                            this.rbDiscountPercent.Checked = true;
                        else if (specialDiscountDefinition.DiscountTypeIdFK == 1)
                            this.rbDiscountFixed.Checked = true;

                        // Restores the entered value and the stored calculated amount. Without a
                        // quoted special discount both stay 0, so the field and the label show
                        // zero.
                        specialDiscountPercentOrAmount = specialDiscountDefinition.DiscountAmountOrPercent;
                        specialDiscountCalculatedAmount = specialDiscountQuoted.UnitDiscountAmountCalculated;
                    }

                    fldPercentOrFixedAmount._Value = specialDiscountPercentOrAmount;
                    this.lblSpecialDiscountValue.Text = CFormatHelper.FormatNumber(specialDiscountCalculatedAmount, CLocale.DigitsAfterDecimalInAmount);

                    // Initial total, for example 20.00 from the rules plus a quoted special amount
                    // of 5.00, shown as 25.00.
                    this.lblTotalValue.Text = CFormatHelper.FormatNumber(this.m_TotalDiscountsOfRules + specialDiscountCalculatedAmount, CLocale.DigitsAfterDecimalInAmount);

                    // Reattached only now, after every restored value is in place.
                    this.rbDiscountPercent.CheckedChanged += rbDiscountPercent_CheckedChanged;
                    this.rbDiscountFixed.CheckedChanged += rbDiscountFixed_CheckedChanged;
                    fldPercentOrFixedAmount._OnValueChanged += fldPercentOrFixedAmount__OnValueChanged;
                }));

        }

        /// <summary>
        /// Rebuilds the quotation's rule list from the grid selection. The list is cleared and
        /// HasCustomizedDiscountRules is set to 1 even when nothing is selected, so confirming with
        /// an empty grid selection and a zero value leaves an empty list marked as customized.
        /// </summary>
        private void ApplySelectedDiscountRules (Dictionary<int, DataRow> _SelectedRows)
        {
            this.Quotation.AppliedQuotationDiscountRuleList.Clear();
            this.Quotation.HasCustomizedDiscountRules = 1;

            if (_SelectedRows?.Count > 0)
            {

                foreach (DataRow _Row in _SelectedRows.Values)
                {
                    // Each selected DataRow is copied into a new VMDiscountDefinitions through
                    // InjectFrom and wrapped as a quoted rule. The quotation keeps these copies,
                    // not the rows.
                    this.Quotation.AppliedQuotationDiscountRuleList.Add(new VMDiscountDefinitionQuoted(new VMDiscountDefinitions().InjectFrom(_Row)));
                }

            }
            // The list was just rebuilt from grid rows, so this finds a special discount only if
            // one of the selected rows is itself a special definition. It is the same id test as
            // at grid load.
            var applySD = this.Quotation.AppliedQuotationDiscountRuleList.FirstOrDefault(adr => adr.DiscountDefinition.DiscountDefinitionIdPK ==CClientContext.Current.LinkedPOS.Cache.InvoiceSpecialDiscountPercentDefination.DiscountDefinitionIdPK || adr.DiscountDefinition.DiscountDefinitionIdPK ==CClientContext.Current.LinkedPOS.Cache.InvoiceSpecialDiscountFixedDefination.DiscountDefinitionIdPK);

            // Special Row
            if (fldPercentOrFixedAmount._Value>0)
            {
                VMDiscountDefinitions _SpecialDiscountRow = null;
                // Validity window covering the whole current day: midnight today through 23:59:59
                // today.
                var startedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0);
                var endedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0).AddDays(1).AddSeconds(-1);

                // An existing special row keeps its own definition, and therefore its own type.
                // The radio buttons decide the type only when a new definition is created below.
                if (applySD != null)
                {
                    _SpecialDiscountRow = applySD.DiscountDefinition;
                }


                if (_SpecialDiscountRow == null)
                {
                    // A new special definition is copied from the cached template for the checked
                    // type, so the template itself is not modified.
                    if (this.rbDiscountPercent.Checked)
                        _SpecialDiscountRow = (new VMDiscountDefinitions()).InjectFrom(CClientContext.Current.LinkedPOS.Cache.InvoiceSpecialDiscountPercentDefination)as VMDiscountDefinitions;
                    
                    else if (this.rbDiscountFixed.Checked)
                        _SpecialDiscountRow = (new VMDiscountDefinitions()).InjectFrom(CClientContext.Current.LinkedPOS.Cache.InvoiceSpecialDiscountFixedDefination)as VMDiscountDefinitions;
                }

                // The entered value, the day window and the current office are written onto the
                // definition whether it was reused or newly copied.
                _SpecialDiscountRow.DiscountAmountOrPercent = fldPercentOrFixedAmount._Value;
                _SpecialDiscountRow.StartedAt = startedAt;
                _SpecialDiscountRow.EndedAt = endedAt;
                _SpecialDiscountRow.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;

                // Only a newly created definition needs a new wrapper. A reused one already sits
                // in the list.
                if (applySD ==null)
                {
                    applySD = new VMDiscountDefinitionQuoted(_SpecialDiscountRow);
                    
                }


                // The Contains check keeps a reused special rule from being added a second time.
                if (!this.Quotation.AppliedQuotationDiscountRuleList.Contains(applySD))
                    this.Quotation.AppliedQuotationDiscountRuleList.Add(applySD);

            }
            else
            {
                // A special rule selected in the grid is dropped when the entered value is not
                // above zero.
                if(applySD !=null)
                    this.Quotation.AppliedQuotationDiscountRuleList.Remove(applySD);
            }
        }

        /// <summary>
        /// The grid's own OK takes the same path as the dialog's OK button. The passed rows are not
        /// used; tbnOK_Click reads the grid's SelectedRows itself.
        /// </summary>
        private void GridInvoiceDiscountRules__OnOkButtonClickedEx (Dictionary<int, DataRow> _SelectedRows)
        {
            this.tbnOK_Click(this.tbnOK, new EventArgs());
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// All three change handlers only recalculate the labels. A radio switch raises
        /// CheckedChanged on both buttons, so the calculation runs twice with the same result.
        /// </summary>
        private void fldPercentOrFixedAmount__OnValueChanged (object _NumericBox, decimal _NewValue)
        {
            CalculateDiscountAmount();
        }
        private void rbDiscountPercent_CheckedChanged (object sender, EventArgs e)
        {
            CalculateDiscountAmount();
        }
        private void rbDiscountFixed_CheckedChanged (object sender, EventArgs e)
        {
            CalculateDiscountAmount();
        }

        /// <summary>
        /// Updates only the special discount and total labels, never the quotation. When the value
        /// is zero, nothing is rewritten and the labels keep their previous text.
        /// </summary>
        private void CalculateDiscountAmount ()
        {
            if (this.fldPercentOrFixedAmount._Value > 0.0M)
            {
                if (this.rbDiscountPercent.Checked)
                {
                    // The percent base is QuotationTaxableSubTotal plus QuotationDiscountAmount,
                    // rounded to the locale's amount digits with Math.Round's default to-even
                    // rounding. For example, 180.00 plus 20.00 at 10 percent gives 200 / 100 * 10
                    // = 20.00, and with 20.00 from the rules the total label shows 40.00.
                    decimal discCalc = Math.Round((((Quotation.QuotationTaxableSubTotal +Quotation.QuotationDiscountAmount) / 100.0M) * fldPercentOrFixedAmount._Value), CLocale.DigitsAfterDecimalInAmount);
                    CUtility.InvokeUIMethod(this.FindForm(),
                        new UIMethodDelegate(() =>
                        {
                            this.lblSpecialDiscountValue.Text = CFormatHelper.FormatNumber(discCalc, CLocale.DigitsAfterDecimalInAmount);

                            this.lblTotalValue.Text = CFormatHelper.FormatNumber(this.m_TotalDiscountsOfRules + discCalc, CLocale.DigitsAfterDecimalInAmount);
                        }));
                }
                else if (this.rbDiscountFixed.Checked)
                {
                    // A fixed amount is shown unchanged as the special discount, and the total
                    // becomes the rule sum plus that amount.
                    CUtility.InvokeUIMethod(this.FindForm(),
                        new UIMethodDelegate(() =>
                        {
                            this.lblSpecialDiscountValue.Text = CFormatHelper.FormatNumber(fldPercentOrFixedAmount._Value, CLocale.DigitsAfterDecimalInAmount);

                            this.lblTotalValue.Text = CFormatHelper.FormatNumber(this.m_TotalDiscountsOfRules + fldPercentOrFixedAmount._Value, CLocale.DigitsAfterDecimalInAmount);
                        }));
                }
            }
        }

        /// <summary>
        /// The quotation is updated before DialogResult is set, so by the time the modal dialog
        /// closes with OK the caller sees the new rule list.
        /// </summary>
        private void tbnOK_Click (object sender, EventArgs e)
        {
            ApplySelectedDiscountRules(this.GridInvoiceDiscountRules.SelectedRows);
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Only sets the result; the quotation is left unchanged.
        /// </summary>
        private void btnCancel_Click (object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion
        #region Designer Generated Code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose (bool disposing)
        {
            // components is created in InitializeComponent, so the null check matters only if
            // disposal happens before that runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose (disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent ()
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
            // One column and four rows: the grid takes all remaining height, and the special
            // discount panel, the total panel and the button row get 40 pixels each.
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // Row indexes place the grid at 0, special discount at 1, total at 2 and buttons at 3,
            // regardless of the order of these Add calls.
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
            // Placeholder text; the Load handler replaces it with the localized caption.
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
            // Two fixed 125-pixel columns between two equal percentage columns keep OK and Cancel
            // centred in the row.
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
            // The dialog's OK button; its handler applies the selection and closes.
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
            this.GridInvoiceDiscountRules._AllowMultipleRowSelection = true;
            // The four ints are the decimal's low, middle and high bits plus a flags word. This
            // gives an increment of 1, a maximum of Int32.MaxValue and a minimum of 0.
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
            // DataPropertyName values must match property names of VMDiscountDefinitions, because
            // the grid is bound to the table CTypeHelper.ToDataTable builds from that list.
            cGridColumn1.DataPropertyName = "DiscountDefinitionName";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "NAME";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 250;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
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
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn3._DecimalPlaces = 2;
            // The flags value 131072 puts a scale of 2 in bits 16 to 23, so this increment is
            // 0.05.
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
            // Shows the amount the grid-load handler copies from each matched quoted rule; rules
            // not applied to the quotation keep whatever the fetched definition holds.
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
            // The load event is where the grid gets its data, and the OK event routes the grid's
            // own OK to the dialog's confirm path.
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
            this.lblSpecialDiscountCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F);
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
            // Percent is the default type; grid load switches to fixed only for a quoted special
            // discount of type 1.
            this.rbDiscountPercent.Checked = true;
            this.rbDiscountPercent.Dock = System.Windows.Forms.DockStyle.Right;
            this.rbDiscountPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.rbDiscountPercent.Location = new System.Drawing.Point(217, 6);
            this.rbDiscountPercent.Name = "rbDiscountPercent";
            this.rbDiscountPercent.Size = new System.Drawing.Size(102, 24);
            this.rbDiscountPercent.TabIndex = 3;
            this.rbDiscountPercent.TabStop = true;
            this.rbDiscountPercent.Text = "PERCENT";
            this.rbDiscountPercent.UseVisualStyleBackColor = true;
            // The grid-load handler detaches and reattaches this subscription around its restore.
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
            this.rbDiscountFixed.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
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
            this.fldPercentOrFixedAmount._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            // Overridden in the constructor by CRuntimeSettings.EnableOnScreenKeyboard.
            this.fldPercentOrFixedAmount._ShowOnScreenNumPad = true;
            // Zero with a scale of 2, so the field starts at 0.00 and no special discount is
            // calculated until a positive value is entered.
            this.fldPercentOrFixedAmount._Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.fldPercentOrFixedAmount._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPercentOrFixedAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPercentOrFixedAmount.Dock = System.Windows.Forms.DockStyle.Right;
            this.fldPercentOrFixedAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.fldPercentOrFixedAmount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPercentOrFixedAmount.Location = new System.Drawing.Point(419, 6);
            this.fldPercentOrFixedAmount.Margin = new System.Windows.Forms.Padding(0);
            this.fldPercentOrFixedAmount.Name = "fldPercentOrFixedAmount";
            this.fldPercentOrFixedAmount.Size = new System.Drawing.Size(100, 26);
            this.fldPercentOrFixedAmount.TabIndex = 5;
            // Like the radio handlers, this is detached and reattached by the grid-load handler.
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
            this.lblSpecialDiscountValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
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
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Icon = ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaleOrderDiscountSelectionDialog";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "INVOICE_DISCOUNT_RULES";
            // Load localizes the captions and decimal places before the user sees the form.
            this.Load += new System.EventHandler(this.QuotationDiscountSelectionDialog_Load);
            // Layout was suspended on every container before the children were configured.
            // Resuming it here and then running PerformLayout on the two docked panels positions
            // their Right-docked children once.
            this.tblMain.ResumeLayout(false);
            this.pnlTotal.ResumeLayout(false);
            this.pnlTotal.PerformLayout();
            this.tblButtons.ResumeLayout(false);
            this.pnlSpecialDiscount.ResumeLayout(false);
            this.pnlSpecialDiscount.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
