using System;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Shown once, the first time the back office starts a day: welcomes the user and tells that
    /// the opening cash the owner puts into the business is asked for next.
    /// </summary>
    public partial class FirstRunWelcomeScreen : ThemedForm
    {
        public FirstRunWelcomeScreen()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void FirstRunWelcomeScreen_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("WELCOME", "Welcome");
            lblHeading.Text = string.Format(CLocale.GetTextByName("WELCOME_TO", "Welcome to {0}"),
                POSConstants.AppInfo != null ? POSConstants.AppInfo.ProgrameName : Application.ProductName);
            lblMessage.Text = CLocale.GetTextByName("INFO_FIRST_RUN_WELCOME",
                "Before the first sale, enter the cash the owner puts into the business. It becomes the opening cash in hand.");
            ActiveControl = btnContinue;
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
