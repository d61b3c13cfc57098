using System;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using ElteRio.Windows.Theme;

namespace ElteRio.LinkedPOS
{
    public partial class AppMainWindowEx : ThemedForm
    {
        /// <summary>
        /// True while a close should ask first. The exit routines clear it before they close, because
        /// the user has already answered or must not be asked.
        /// </summary>
        private bool m_PromptExit = true;

        public AppMainWindowEx()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        /// <summary>
        /// The security screens open unless this is Express without its security switched on.
        /// </summary>
        private bool IsSecurityEnabledForExpress()
        {
            return !(CLicenseInfo.INSTANCE.Edition == enEdition.Express && !CRuntimeSettings.IsSecurityEnabledForExpress);
        }

        private void AppMainWindowEx_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;

            this.Text = POSConstants.AppInfo.ToLongString();

            // The menus and the toolbar translate their text codes when a theme is set. The
            // configured theme is named by its class; any other name keeps the current theme.
            Type themeType = typeof(ThemeRenderer).Assembly.GetType("ElteRio.Windows.Theme." + CAppConfig.Theme);
            ThemeRenderer.Theme = themeType != null ? (ElteRio.IntegrationKit.ITheme)Activator.CreateInstance(themeType) : ThemeRenderer.Theme;

            lblOffice.Text = !string.IsNullOrEmpty(CClientContext.Current.LinkedPOS.CurrentUser.CurrentOfficeName) ? CClientContext.Current.LinkedPOS.CurrentUser.CurrentOfficeName : CAppConfig.OfficeName;
            lblSaleDesk.Text = CAppConfig.SalesDeskName;

            // The clock fills the user, date-time and status message labels once a second.
            CClock.INSTANCE._OnTimerTick += new CClock.TimerTick(StatusBarClock);

            BackupDatabase(true);
        }

        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DesignMode) return;

            if (m_PromptExit && !ExitAppSilently)
            {
                if (Msg.Question(CLocale.GetTextByName("QSTN_DO_YOU_WANT_TO_EXIT", "Do you want to exit LinkedPOS?"), null) != DialogResult.Yes)
                {
                    e.Cancel = true;
                    m_ExitCancelled = true;
                    return;
                }
            }

            CClock.INSTANCE._OnTimerTick -= new CClock.TimerTick(StatusBarClock);

            BackupDatabase(false);
        }
    }
}
