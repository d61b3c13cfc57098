using System;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Help > About: the program, its version and edition, and whom the licence file names. It
    /// only shows what the licence holds.
    /// </summary>
    public partial class AboutDialog : ThemedForm
    {
        public AboutDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void AboutDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("ABOUT", "About");
            lblHeading.Text = Text;
            picLogo.Image = Properties.Resources.logo_118x114;

            fldProgram._Value = POSConstants.AppInfo != null ? POSConstants.AppInfo.ProgrameName : Application.ProductName;
            fldVersion._Value = POSConstants.AppInfo != null ? POSConstants.AppInfo.ToString() : Application.ProductVersion;
            fldEdition._Value = CLocale.GetTextByName(CLicenseInfo.INSTANCE.Edition.ToString(), CLicenseInfo.INSTANCE.Edition.ToString());
            fldLicensedTo._Value = CLicenseInfo.INSTANCE.BusinessName ?? "";
            fldLicenseStatus._Value = CLicenseInfo.INSTANCE.IsValid
                ? CLocale.GetTextByName("VALID", "Valid")
                : CLocale.GetTextByName(CLicenseInfo.INSTANCE.ErrorCode.ToString(), CLicenseInfo.INSTANCE.ErrorCode.ToString());
            ActiveControl = btnClose;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
