using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Breaks a charge down into its taxable amount, each tax and the net amount: either a
    /// billing line of a reservation (PropertyReservationBilling) or a unit's charge for one night
    /// (PropertyUnitCharges with the unit's tax definitions). It only shows; nothing is changed.
    /// </summary>
    public partial class PropertyObjectChargesDetailsDialog : ThemedForm
    {
        public bool InclusiveOfTaxes { get; set; }
        public VMPropertyReservationBilling PropertyReservationBilling { get; set; }
        public VMPropertyUnitCharges PropertyUnitCharges { get; set; }
        public List<VMPropertyUnitTaxes> PropertyUnitTaxesList { get; set; }
        public List<VMTaxDefinitions> TaxDefinitionsList { get; set; }

        public PropertyObjectChargesDetailsDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void AddRow(string _Caption, decimal _Amount)
        {
            int index = dgvDetails.Rows.Add(_Caption, CFormatHelper.FormatNumber(_Amount, CLocale.DigitsAfterDecimalInAmount));
            dgvDetails.Rows[index].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        private void PropertyObjectChargesDetailsDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("CHARGES_DETAILS", "Charges Details");
            dgvDetails.Columns.Add("Caption", "");
            dgvDetails.Columns.Add("Amount", "");

            string inclusive = InclusiveOfTaxes ? " (" + CLocale.GetTextByName("INCLUSIVE_OF_TAXES", "inclusive of taxes") + ")" : "";
            if (PropertyReservationBilling != null)
            {
                lblHeading.Text = string.Format("{0} {1}", CFormatHelper.FormDateTime(PropertyReservationBilling.BillingDate, CLocale.DateFormat), PropertyReservationBilling.Description);
                AddRow(CLocale.GetTextByName("CHARGES", "Charges") + inclusive, PropertyReservationBilling.BillingAmount);
                AddRow(CLocale.GetTextByName("DISCOUNT", "Discount"), PropertyReservationBilling.DiscountAmount);
                AddRow(CLocale.GetTextByName("TAXABLE_CHARGES", "Taxable Charges"), PropertyReservationBilling.TaxableBillingAmount);
                foreach (VMPropertyReservationBillTaxes tax in PropertyReservationBilling.PropertyReservationBillTaxes)
                {
                    AddRow(TaxName(tax), tax.TaxAmount);
                }
                AddRow(CLocale.GetTextByName("TAX", "Tax"), PropertyReservationBilling.TaxAmount);
                AddRow(CLocale.GetTextByName("NET_CHARGES", "Net Charges"), PropertyReservationBilling.NetBillingAmount);
            }
            else if (PropertyUnitCharges != null)
            {
                lblHeading.Text = CLocale.GetTextByName(PropertyUnitCharges.Night, PropertyUnitCharges.Night);
                // The taxes are worked out on a copy, so the unit's charge keeps its figures.
                VMPropertyUnitCharges charges = new VMPropertyUnitCharges() { Night = PropertyUnitCharges.Night, Charges = PropertyUnitCharges.Charges };
                List<VMPropertyReservationBillTaxes> taxes = charges.AppyPropertyTaxRules(TaxDefinitionsList, InclusiveOfTaxes);
                if (taxes.Count == 0)
                {
                    charges.TaxableCharges = charges.NetCharges = charges.Charges;
                }

                AddRow(CLocale.GetTextByName("CHARGES", "Charges") + inclusive, charges.Charges);
                AddRow(CLocale.GetTextByName("TAXABLE_CHARGES", "Taxable Charges"), charges.TaxableCharges);
                foreach (VMPropertyReservationBillTaxes tax in taxes)
                {
                    AddRow(TaxName(tax), tax.TaxAmount);
                }
                AddRow(CLocale.GetTextByName("TAX", "Tax"), charges.TotalTax);
                AddRow(CLocale.GetTextByName("NET_CHARGES", "Net Charges"), charges.NetCharges);
            }

            ActiveControl = btnClose;
        }

        /// <summary>
        /// A tax line's name, looked up among the unit's taxes or the loaded definitions when the
        /// line carries none.
        /// </summary>
        private string TaxName(VMPropertyReservationBillTaxes _Tax)
        {
            if (!string.IsNullOrWhiteSpace(_Tax.TaxDefinitionName))
                return _Tax.TaxDefinitionName;

            VMPropertyUnitTaxes unitTax = PropertyUnitTaxesList?.Find(t => t.TaxDefinitionIdFK == _Tax.TaxDefinitionIdFK);
            if (unitTax != null && !string.IsNullOrWhiteSpace(unitTax.TaxDefinitionName))
                return unitTax.TaxDefinitionName;

            VMTaxDefinitions taxDefinition = TaxDefinitionsList?.Find(t => t.TaxDefinitionIdPK == _Tax.TaxDefinitionIdFK);
            if (taxDefinition == null)
            {
                CClientContext.Current.LinkedPOS.GetTaxDefinition(_Tax.TaxDefinitionIdFK, ref taxDefinition);
            }
            return taxDefinition?.TaxDefinitionName ?? _Tax.TaxDefinitionIdFK.ToString();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
