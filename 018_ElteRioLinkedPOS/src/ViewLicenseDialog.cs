using System;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Common;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Help > License for a valid licence: shows what the licence file holds. It changes nothing.
    /// </summary>
    public partial class ViewLicenseDialog : ThemedForm
    {
        public ViewLicenseDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void ViewLicenseDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("LICENSE", "License");
            lblHeading.Text = Text;

            CLicenseInfo license = CLicenseInfo.INSTANCE;
            fldEdition._Value = CLocale.GetTextByName(license.Edition.ToString(), license.Edition.ToString());
            fldLicenseId._Value = license.LicenseId ?? "";
            fldRegistrationNumber._Value = license.RegistrationNumber.ToString();
            string periodType = ((enLicensePeriodType)license.LicensePeriodTypeId).ToString();
            fldLicensePeriodType._Value = CLocale.GetTextByName(periodType, periodType);
            fldBusinessName._Value = license.BusinessName ?? "";
            fldEmail._Value = license.Email ?? "";
            fldPhone._Value = license.Phone ?? "";
            fldMobile._Value = license.Mobile ?? "";
            // Blank parts of the address are left out.
            fldAddress._Value = string.Join(", ", new string[] { license.Address, license.City, license.StateOrProvince, license.ZipCode }.Where(s => !string.IsNullOrWhiteSpace(s)));
            fldCountry._Value = license.CountryName ?? "";
            ActiveControl = btnClose;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
