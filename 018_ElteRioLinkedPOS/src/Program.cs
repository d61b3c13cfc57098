using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    static class Program
    {
        /// <summary>
        /// Set by the splash's single-instance check; kept here so the mutex lives as long as the
        /// process.
        /// </summary>
        public static Mutex mutexSingleton;

        /// <summary>
        /// Splash (license, database, settings), then sign-in, then the back office window. Any
        /// other outcome ends the program; the splash and the sign-in have already said why.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The splash and the window titles show this name and version; the splash renames it
            // after the edition once the license is read.
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            POSConstants.AppInfo = new CAppInfo("LinkedPOS", version.Major, version.Minor, version.Build, version.Revision);

            using (SplashScreenRTL splash = new SplashScreenRTL(CAppConfig.LangISO, enEdition.Express, enClientMode.BackOffice))
            {
                splash.ShowDialog();
                if (splash.ReturnCode != enReturnCode.OK)
                {
                    return;
                }
            }

            if (CUserAuth.SignIn())
            {
                // The stored options (first-run step done, start/end of day, currency...) the
                // screens read from CRuntimeSettings.
                ElteRio.LinkedPOS.AppContext.AppContextExtensionMethods.LoadRuntimeSettings();
                // The screens reach the main window (owner of printed reports, brought to the
                // front after a dialog) through CClientGlobal.MainWindowInstance.
                CClientGlobal.MainWindowInstance = new AppMainWindowEx();
                Application.Run(CClientGlobal.MainWindowInstance);
            }
        }
    }
}
