/*
 * Shows a borderless right-to-left splash form with two clipped corners and a pulsing slogan while
 * a background thread runs application startup. The Load handler builds a colour ramp for the
 * slogan timer and starts LoadingThreadProc once. That thread checks for another running instance,
 * handles the license, validates or creates the database, then sets the language, writes an audit
 * entry and loads locale text and settings, showing each step in lblMessage. Every exit from the
 * thread goes through CloseSplashScreen, which stores a return code and sets DialogResult on the
 * UI thread, so ShowDialog returns with ReturnCode and MessageDisplayed already set. The worker
 * never touches controls directly; every UI access goes through Invoke, which blocks the worker
 * until the UI thread has run the delegate.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    public class SplashScreenRTL : Form
    {
        #region Member Variables

        private enEdition m_Edition;
        private enClientMode m_ClientMode;
        private string m_LanguageISO = "EN";
        /// <summary>
        /// Position in m_TextColors currently painted on both slogan labels. The timer moves it up
        /// and down and briefly lets it sit one step past either end of the list.
        /// </summary>
        private int m_ColorIndex;
        /// <summary>
        /// Direction of the colour sweep: true moves toward the lighter end of m_TextColors, false
        /// moves back toward the designed colour.
        /// </summary>
        private bool m_ContinueToFaint = true;
        /// <summary>
        /// Colour ramp built on Load: the designed slogan colour first, then each successively
        /// lighter shade. It is filled once and then only read by the timer.
        /// </summary>
        private List<Color> m_TextColors = new List<Color>();
        private Thread m_LoadingThread;
        /// <summary>
        /// Static, so the guard around thread creation is shared by every instance of this form,
        /// not only this one.
        /// </summary>
        private static object m_SyncLocker = new object();
        /// <summary>
        /// Side length in pixels of the square that bounds each corner arc in the window shape.
        /// </summary>
        private int m_Corner = 75;

        /// <summary>
        /// Outline used to build the form's Region, so only the area inside this path is drawn and
        /// receives mouse input.
        /// </summary>
        private GraphicsPath WindowShape = new GraphicsPath();
        /// <summary>
        /// Written by the worker thread just before it closes the form. It keeps its default value
        /// until CloseSplashScreen runs.
        /// </summary>
        private enReturnCode m_ReturnCode;
        /// <summary>
        /// Set to true inside the UI-thread delegates that show an error box, so a caller can tell
        /// that the user has already seen an error.
        /// </summary>
        private bool m_MessageDisplayed;

        #endregion Member Variables

        #region Methods

        /// <summary>
        /// Builds the clipped window outline. GraphicsPath joins each new segment to the end of the
        /// previous one, so the path runs as straight top and right edges, a rounded bottom-right
        /// corner, the bottom and left edges, and a rounded top-left corner. With the designed
        /// 500x350 size and m_Corner 75, the right edge stops at y=275 and the bottom-right arc
        /// lies in the square from (425,275) to (500,350).
        /// </summary>
        private SplashScreenRTL()
        {
            // Must run before the shape is built, because the path reads Width and Height, which
            // hold the designed size only after this call.
            this.InitializeComponent();

            WindowShape.AddLine(0, 0, this.Width, 0);
            WindowShape.AddLine(this.Width, 0, this.Width, this.Height - m_Corner);
            WindowShape.AddArc(this.Width - m_Corner, this.Height - m_Corner, m_Corner, m_Corner, 360, 90);
            WindowShape.AddLine(this.Width - m_Corner, this.Height, 0, this.Height);
            WindowShape.AddLine(0, this.Height, 0, 0);
            // Starts at -1,-1 and sweeps from 180 to 270 degrees, rounding the top-left corner
            // from the left edge up to the top edge.
            WindowShape.AddArc(-1, -1, m_Corner, m_Corner, 180, 90);
            this.Region = new Region(WindowShape);
        }

        /// <summary>
        /// Chains to the private constructor for layout and shape, then stores the settings the
        /// worker reads. The worker starts only on Load, after construction, so these values are
        /// already set when it reads them.
        /// </summary>
        public SplashScreenRTL(string _LanguageISO, enEdition _Edition, enClientMode _ClientMode)
            : this()
        {
            this.m_LanguageISO = _LanguageISO;
            this.m_Edition = _Edition;
            this.m_ClientMode = _ClientMode;
        }

        /// <summary>
        /// Runs once the form is about to be shown. It prepares the colour ramp and starts the
        /// startup thread.
        /// </summary>
        private void SplashScreenRTL_Load(object sender, EventArgs e)
        {
            // Skips everything in the designer, so design time neither starts the startup thread
            // nor reads application state.
            if (this.DesignMode)
            {
                return;
            }

            this.Text = string.Format("{0}.{1} لنکڈ پی۔ او۔ ایس۔ ایکسپریس ورژن ", POSConstants.AppInfo.Major, POSConstants.AppInfo.Minor);

            // Seeds the ramp with the designed colour so that index 0 restores the label's
            // original look.
            Color col = lblSlogan1.ForeColor;
            m_TextColors.Add(col);

            // Lightens step by step until the red channel passes 230 or 255 steps have been added,
            // whichever comes first. The list therefore holds at most 256 colours.
            for (int ii = 0; ii < 255; ii++)
            {
                col = ControlPaint.Light(col);
                m_TextColors.Add(col);
                if (col.R > 230)
                {
                    break;
                }
            }

            // Double-checked creation under the static lock, so this form starts at most one
            // startup thread.
            if (m_LoadingThread == null)
            {
                lock (m_SyncLocker)
                {
                    if (m_LoadingThread == null)
                    {
                        m_LoadingThread = new Thread(new ThreadStart(LoadingThreadProc));
                        // Puts the worker on the invariant culture, so number and date formatting
                        // done on that thread does not follow the user's regional settings.
                        if (!m_LoadingThread.CurrentCulture.Equals(CultureInfo.InvariantCulture))
                        {
                            m_LoadingThread.CurrentCulture = CultureInfo.InvariantCulture;
                        }
                        // Background thread, so it does not keep the process alive if the
                        // application exits while startup is still running.
                        m_LoadingThread.IsBackground = true;
                        m_LoadingThread.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Sweeps the slogan colour back and forth along m_TextColors. At either end the index
        /// steps one past the list, the direction flips, and the tick returns without painting. For
        /// example, with 5 colours the painted indices run 0,1,2,3,4,(none),4,3,2,1,0,(none),0,1,
        /// so each end colour stays on screen for three ticks.
        /// </summary>
        private void timerChangeColor_Tick(object sender, EventArgs e)
        {
            if (m_ContinueToFaint)
            {
                m_ColorIndex++;
                if (m_ColorIndex >= m_TextColors.Count)
                {
                    m_ContinueToFaint = false;
                    return;
                }
            }
            else
            {
                m_ColorIndex--;
                if (m_ColorIndex < 0)
                {
                    m_ContinueToFaint = true;
                    return;
                }
            }

            // Both slogan labels always share one colour.
            lblSlogan1.ForeColor = m_TextColors[m_ColorIndex];
            lblSlogan2.ForeColor = m_TextColors[m_ColorIndex];
        }

        #endregion Methods

        #region Properties

        /// <summary>
        /// Code chosen by the startup thread. Read it after the form has closed, because it is
        /// written just before DialogResult is set.
        /// </summary>
        public enReturnCode ReturnCode
        {
            get
            {
                return m_ReturnCode;
            }
        }

        /// <summary>
        /// True only when one of the startup error boxes was shown before the form closed.
        /// </summary>
        public bool MessageDisplayed
        {
            get { return m_MessageDisplayed; }
        }

        #endregion Properties

        #region Loading Thread

        #region Methods
        /// <summary>
        /// Shows a progress line from the worker. Null or blank text is ignored and leaves the
        /// previous message on screen.
        /// </summary>
        private void UpdateProgressMessage(string _Message)
        {
            if (string.IsNullOrWhiteSpace(_Message))
            {
                return;
            }

            // Invoke runs the update on the UI thread and blocks the worker until the label has
            // been set; errors thrown while setting the text inside the delegate are swallowed.
            if (this.InvokeRequired)
            {
                this.Invoke(
                    new MethodInvoker(
                        () =>
                        {
                            try
                            {
                                lblMessage.Text = _Message;
                            }
                            catch
                            {
                            }
                        }
                    )
                );
            }
            else
            {
                this.lblMessage.Text = _Message;
            }
        }

        /// <summary>
        /// Ends the splash. The code is stored before DialogResult is set, so it is already in
        /// place when ShowDialog returns. Setting DialogResult on a modal form closes it, always
        /// with OK; the real outcome is carried only in ReturnCode.
        /// </summary>
        private void CloseSplashScreen(enReturnCode retrunCode)
        {
            m_ReturnCode = retrunCode;
            // Errors from Invoke or from setting DialogResult are swallowed, so the worker always
            // gets back to its own return statement.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(
                        new MethodInvoker(
                            () =>
                            {
                                try
                                {
                                    this.DialogResult = DialogResult.OK;
                                }
                                catch
                                {
                                }
                            }
                    ));
                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs startup as a fixed sequence of steps. Each failing step closes the splash with its
        /// own code and returns, and only the last line closes with OK. On the full success path
        /// the pacing sleeps add up to 4.25 seconds: two of 1000 ms and nine of 250 ms.
        /// </summary>
        private void LoadingThreadProc()
        {
            enReturnCode retCode = enReturnCode.OK;
            // Sets the language before the first GetLocaleText call, so every progress message
            // uses the requested language.
            CLocale.LanguageISO = m_LanguageISO;
            UpdateProgressMessage(CClientGlobal.GetLocaleText("STARTING_POS_PLEASE_WAIT", "لنکڈ پی۔ او۔ ایس۔ شُروع ہو رہا ہے۔ برائے مہربانی انتظار فرمائیں۔۔۔"));
            // Pause so that each progress message stays readable before the next step replaces it.
            Thread.Sleep(1000);

            // The single-instance check applies to every mode except SalesTerminal.
            if (this.m_ClientMode != enClientMode.SalesTerminal)
            {
                //Check if app is already running, if it then do not allow second instance.
                bool onlyInstance = false;
                // The Global\ prefix makes the mutex visible across all sessions on the machine,
                // and onlyInstance is false when it already existed. Keeping the mutex in
                // Program.mutexSingleton keeps it referenced after this method returns.
                Program.mutexSingleton = new System.Threading.Mutex(false, @"Global\" + "LinkedPOS", out onlyInstance);

                if (!onlyInstance) // this is not first instance.
                {
                    // Looks for another process with the same name but a different id, and if one
                    // is found, hands over to it through ActivateRunningInstance.
                    bool otherInstanceIsOpen = false;
                    try
                    {
                        System.Diagnostics.Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();
                        foreach (System.Diagnostics.Process process in System.Diagnostics.Process.GetProcessesByName("LinkedPOS"))
                        {
                            if (process.Id != currentProcess.Id)
                            {
                                otherInstanceIsOpen = true;
                                break;
                            }
                        }

                        if (otherInstanceIsOpen)
                            CWin32NativeMethods.ActivateRunningInstance("LinkedPOS");
                    }
                    catch
                    {
                        // This closes the splash with E_UNKNOWN when another process was already
                        // found before the exception. Otherwise control falls through to the close
                        // below.
                        if (otherInstanceIsOpen)
                        {
                            this.CloseSplashScreen(enReturnCode.E_UNKNOWN);
                            return;
                        }

                    }
                    // Reached whether or not another process was found or activated, so this
                    // instance always stops here with AnotherInstanceRunning.
                    this.CloseSplashScreen(enReturnCode.AnotherInstanceRunning);
                    return;
                }
            }

            UpdateProgressMessage(CClientGlobal.GetLocaleText("CHECKING_LICENSE", "لائیسنس کی جانچ کی جا رہی ہے۔ برائے مہربانی انتظار فرمائیں۔۔۔"));
            Thread.Sleep(250);

            try
            {
                // Only BackOffice works with the license file directly. SalesTerminal just fixes
                // edition and mode, and any other mode skips this step.
                if (this.m_ClientMode == enClientMode.BackOffice)
                {
                    string licFile = Path.Combine(CUtility.ApplicationDirectory.FullName, "License.lic");
                    // Three cases: the file exists and is valid, so the title uses the licensed
                    // edition and the file is copied into the database; the file exists but is
                    // invalid, so the title uses Express; or there is no file, so a new one is
                    // written.
                    if (CLicenseInfo.INSTANCE.ExistLicenseFile)
                    {
                        if (CLicenseInfo.INSTANCE.IsValid)
                        {
                            // Rebuilds AppInfo with a new display name but the same Major, Minor,
                            // Build and Revision numbers.
                            POSConstants.AppInfo = new CAppInfo(
                                string.Format("{0}{1}",
                                        CClientGlobal.GetLocaleText("LINKEDPOS", "لنکڈ پی۔ او۔ ایس۔") + " ",
                                        CClientGlobal.GetLocaleText(CLicenseInfo.INSTANCE.Edition.ToString(), CLicenseInfo.INSTANCE.Edition.ToString())),
                                        POSConstants.AppInfo.Major, POSConstants.AppInfo.Minor,
                                        POSConstants.AppInfo.Build, POSConstants.AppInfo.Revision);

                            // Copies the license file into the database as the "LicenseKey"
                            // setting, with the raw bytes Base64-encoded in SettingValueEx and the
                            // current date in SettingValue. The sales-terminal steps further down
                            // decode this value back into License.lic. Any error during the copy
                            // is swallowed, so startup continues.
                            try
                            {
                                if (File.Exists(licFile))
                                {
                                    VMSettings existingSetting = null;
                                    VMSettings licenseSetting = new VMSettings
                                    {
                                        SettingName = "LicenseKey",
                                        SettingValue = CLocale.FormatDate(CDT.GetCurrentDateTime()),
                                        SettingValueEx = Convert.ToBase64String(File.ReadAllBytes(licFile)),
                                        OfficeIdFK = POSConstants.DefaultOffice.OfficeIdPK,
                                        UserId = POSConstants.DefaultUserProfile.ProfileIdPK
                                    };
                                    List<int> officeIds = new List<int> { POSConstants.DefaultOffice.OfficeIdPK };
                                    CClientContext.Current.LinkedPOS.GetSettings(licenseSetting.SettingName, ref existingSetting);
                                    // An existing setting is kept and only its SettingValueEx is
                                    // replaced, so its SettingValue date stays as it was.
                                    // Otherwise the new setting is saved. Either save goes to the
                                    // default office only.
                                    if (existingSetting != null && !string.IsNullOrWhiteSpace(existingSetting.SettingName))
                                    {
                                        existingSetting.SettingValueEx = licenseSetting.SettingValueEx;
                                        CClientContext.Current.LinkedPOS.SaveUpdateSetting(existingSetting, officeIds);
                                    }
                                    else
                                    {
                                        CClientContext.Current.LinkedPOS.SaveUpdateSetting(licenseSetting, officeIds);
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            POSConstants.AppInfo = new CAppInfo(
                                string.Format("{0}{1}",
                                        CClientGlobal.GetLocaleText("LINKEDPOS", "لنکڈ پی۔ او۔ ایس۔") + " ",
                                        CClientGlobal.GetLocaleText(enEdition.Express.ToString(), "ایکسپریس")),
                                POSConstants.AppInfo.Major, POSConstants.AppInfo.Minor,
                                POSConstants.AppInfo.Build, POSConstants.AppInfo.Revision);
                        }
                    }
                    else
                    {
                        DateTime StartingDate = DateTime.Today;
                        // Express gets an expiry 25 years from today; any other edition gets one
                        // month from today.
                        DateTime licenseExpiryOn = ((m_Edition == enEdition.Express) ? DateTime.Today.AddYears(25) : DateTime.Today.AddMonths(1));

                        // FileMode.Create replaces any existing file, and FileShare.None blocks
                        // other readers until the writer is disposed.
                        using (FileStream fs = File.Open(Path.Combine(CUtility.ApplicationDirectory.FullName, "License.lic"), FileMode.Create, FileAccess.Write, FileShare.None))
                        using (StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.UTF8))
                        {
                            // Writes one value per line. Each value is identified only by its
                            // position, as the trailing comments show, so lines must not be
                            // reordered, inserted or removed.
                            sw.Write(CLicenseInfo.INSTANCE.GetProgramUniqueId(this.m_Edition) + Environment.NewLine);          // Product identifier
                            sw.Write(2.ToString() + Environment.NewLine);  // License for application, such as, (Backoffice, SalesTerminal, etc)
                            // A new Guid is generated each time the file is created, so every
                            // generated file carries a different identifier.
                            sw.Write(Guid.NewGuid().ToString() + Environment.NewLine);         // Organization's unique identifier
                            sw.Write("-1" + Environment.NewLine);                              // License for how many computers
                            // Dates are written as year-month-day without zero padding, so month 3
                            // is written as 3, not 03. The start date is written twice, on
                            // consecutive lines.
                            sw.Write(string.Format("{0}-{1}-{2}", StartingDate.Year, StartingDate.Month, StartingDate.Day) + Environment.NewLine);       // Starting date from
                            sw.Write(string.Format("{0}-{1}-{2}", StartingDate.Year, StartingDate.Month, StartingDate.Day) + Environment.NewLine);
                            sw.Write(string.Format("{0}-{1}-{2}", licenseExpiryOn.Year, licenseExpiryOn.Month, licenseExpiryOn.Day) + Environment.NewLine);   // Expiry date of the license.
                            sw.Write(0.ToString() + Environment.NewLine);                    // Collection of features and modules in the license.
                            sw.Write(0.ToString() + Environment.NewLine);                    // Store Sales License Count
                            sw.Write(0.ToString() + Environment.NewLine);                    // Restaurant Sales License Count
                            // These three lines take the CLocale values in effect at this point;
                            // the language ISO was set from the constructor argument at the start
                            // of this method.
                            sw.Write(CLocale.LanguageISO + Environment.NewLine);    // Language iso for this license file.
                            sw.Write(CLocale.LanguageFullName + Environment.NewLine);    // Language full name for this license file.
                            sw.Write(CLocale.RightToLeft + Environment.NewLine);    // Right to left flag for this license file.
                            // Fixed organization and support lines follow, with empty lines for
                            // unused contact and reseller fields; each empty line still holds its
                            // position in the file.
                            sw.Write("General Stores" + Environment.NewLine);             // Organization name
                            sw.Write("LinkedPOS Stores Network" + Environment.NewLine);   // Licensee name
                            sw.Write("info@pos-helpdesk.example" + Environment.NewLine);       // Licensee email address
                            sw.Write(Environment.NewLine);                                      // Licensee cell.
                            sw.Write(Environment.NewLine);                                      // Licensee phone.
                            sw.Write("LinkedPOS Helpdesk" + Environment.NewLine);   // Support contact name
                            sw.Write(Environment.NewLine);                                      // Support cell
                            sw.Write("Suite 100, Sample Business Centre, Example Road " + Environment.NewLine);   // Support address
                            sw.Write("Sampletown" + Environment.NewLine);   // Support city
                            sw.Write("London" + Environment.NewLine);   // Support city
                            sw.Write("AB1 2CD" + Environment.NewLine); // Support zip code postalcode
                            sw.Write("GB" + Environment.NewLine);   // Support country ISO.
                            sw.Write(CLocale.GetTextByName("UNITED_KINGDOM", "United Kingdom") + Environment.NewLine);      // Support country name.
                            sw.Write(Environment.NewLine);                                      // Reseller name.
                            sw.Write(Environment.NewLine);                                      // Reseller cell.
                            sw.Write(Environment.NewLine);                                      // Reseller phone.
                            sw.Write(Environment.NewLine);                                      // Reseller email address.
                            sw.Write(Environment.NewLine);                                      // Reseller address address.
                            sw.Write(Environment.NewLine);
                        }
                    }
                }
                else if (this.m_ClientMode == enClientMode.SalesTerminal)
                {
                    // A sales terminal takes the Corporate edition here. Its license file is
                    // restored from the database later, after the database check.
                    CLicenseInfo.INSTANCE.SetEdition(enEdition.Corporate);
                    CLicenseInfo.INSTANCE.SetClientMode(this.m_ClientMode);
                }
            }
            catch (Exception ex)
            {
                CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, "Failed to read license file.");
                CLoggingHelper.INSTANCE.Write(ex);

                // Any exception from the license step is sorted by its message text alone. A
                // message equal, ignoring case, to the name E_INVALID_LIC counts as an invalid
                // license; anything else counts as a read error.
                if (string.Compare(ex.Message, enReturnCode.E_INVALID_LIC.ToString(), true) == 0)
                {
                    try
                    {
                        // The error box runs on the UI thread and blocks the worker until the user
                        // dismisses it, so the splash closes only afterwards. The IsDisposed check
                        // skips the box when the form is already gone.
                        if (!this.IsDisposed)
                        {
                            this.Invoke(
                                new MethodInvoker(
                                    () =>
                                    {
                                        try
                                        {
                                            Msg.Err(CClientGlobal.GetLocaleText("E_LIC_NOT_FOR_MACHINE", "لائسنس اس مشین کے لئے درست نہیں ہے۔ براہ کرم لنکڈ پی۔ او۔ ایس۔ سپورٹ سے رابطہ کریں۔"), null);
                                            this.m_MessageDisplayed = true;
                                        }
                                        catch { }
                                    }
                            ));
                        }
                    }
                    catch
                    {
                    }
                    this.CloseSplashScreen(enReturnCode.E_INVALID_LIC);
                    return;
                }
                else
                {
                    try
                    {
                        if (!this.IsDisposed)
                        {
                            this.Invoke(
                                new MethodInvoker(
                                    () =>
                                    {
                                        try
                                        {
                                            Msg.Err(CClientGlobal.GetLocaleText("E_READING_LIC_FILE", "لائسنس فائل کو پڑھنے کے دوران تکنیکی خرابی پیش آگئی ہے۔ براہ کرم لنکڈ پی۔ او۔ ایس۔ سپورٹ سے رابطہ کریں۔"), null);
                                            this.m_MessageDisplayed = true;
                                        }
                                        catch { }
                                    }
                            ));
                        }
                    }
                    catch
                    {
                    }
                    // Read errors close the splash with E_TECALRETCODE_UNKNOWN rather than
                    // E_INVALID_LIC.
                    this.CloseSplashScreen(enReturnCode.E_TECALRETCODE_UNKNOWN);
                    return;
                }
            }

            UpdateProgressMessage(CClientGlobal.GetLocaleText("CHECKING_DB_PLEASE_WAIT", "ڈیٹا بیس کی جانچ کی جا رہی ہے۔ برائے مہربانی انتظار فرمائیں۔۔۔"));
            Thread.Sleep(250);

            // OK continues to the next step. E_DB_VALIDTAION leads to creating or upgrading the
            // database. Any other code opens the connection dialog.
            retCode = CClientContext.Current.LinkedPOS.ValidateLinkedPOS();
            if (retCode != enReturnCode.OK)
            {
                if (retCode == enReturnCode.E_DB_VALIDTAION)
                {
                    UpdateProgressMessage(CClientGlobal.GetLocaleText("CREATING_DB_PLEASE_WAIT", "ڈیٹا بیس کی بنائی جا رہی ہے۔ برائے مہربانی انتظار فرمائیں۔۔۔"));
                    // When this succeeds, retCode becomes OK and startup continues. When it fails,
                    // the splash closes with that code and the check below ends the thread.
                    retCode = CClientContext.Current.LinkedPOS.CreateOrUpgradeApplication(this.m_LanguageISO);
                    if (retCode != enReturnCode.OK)
                    {
                        CloseSplashScreen(retCode);
                    }
                }
                else
                {
                    // The dialog runs on the UI thread, owned by the splash, and is prefilled from
                    // the primary connection settings; DBMS type falls back to "SQLServer" when it
                    // is blank. The lambda assigns retCode, and because Invoke is synchronous the
                    // new value is already set when the check below reads it.
                    this.Invoke(
                        new MethodInvoker(
                            () =>
                            {
                                try
                                {
                                    using (DbConnectionDialog frmDb = new DbConnectionDialog())
                                    {
                                        frmDb.DBMSType = !string.IsNullOrWhiteSpace(CAppConfig.PrimaryDBMSType) ? CAppConfig.PrimaryDBMSType : "SQLServer";
                                        frmDb.DbHost = CAppConfig.PrimaryDBMSHost;
                                        frmDb.AuthenticationType = CAppConfig.PrimaryAuthentication;
                                        frmDb.Database = CAppConfig.PrimaryDbName;
                                        frmDb.DbUser = CAppConfig.PrimaryDbUser;
                                        frmDb.DbPassword = CAppConfig.PrimaryDbPwd;
                                        DialogResult dr = frmDb.ShowDialog(this);
                                        // On OK the entered values are saved, and the splash
                                        // always closes with E_DB_AUTHENTICATING, a non-OK code,
                                        // so this run of the thread ends after the dialog. A sales
                                        // terminal first tries to rewrite License.lic from the
                                        // stored "LicenseKey" setting.
                                        if (dr == DialogResult.OK)
                                        {
                                            CAppConfig.PrimaryDBMSType = frmDb.DBMSType;
                                            CAppConfig.PrimaryDBMSHost = frmDb.DbHost;
                                            CAppConfig.PrimaryAuthentication = frmDb.AuthenticationType;
                                            CAppConfig.PrimaryDbName = frmDb.Database;
                                            CAppConfig.PrimaryDbUser = frmDb.DbUser;
                                            CAppConfig.PrimaryDbPwd = frmDb.DbPassword;
                                            CAppConfig.SaveUpdate();
                                            retCode = enReturnCode.E_DB_AUTHENTICATING;

                                            if (m_ClientMode == enClientMode.SalesTerminal)
                                            {
                                                VMSettings vmSetting = null;
                                                if (CClientContext.Current.LinkedPOS.GetSettings("LicenseKey", ref vmSetting) == enReturnCode.OK &&
                                                    vmSetting != null &&
                                                    !string.IsNullOrWhiteSpace(vmSetting.SettingName) &&
                                                    !string.IsNullOrWhiteSpace(vmSetting.SettingValueEx))
                                                {
                                                    File.WriteAllBytes(Path.Combine(CUtility.ApplicationDirectory.FullName, "License.lic"), Convert.FromBase64String(vmSetting.SettingValueEx));
                                                }
                                            }
                                            CloseSplashScreen(retCode);
                                        }
                                        else if (dr == DialogResult.Cancel)
                                        {
                                            // Cancel closes with E_DB_CONNECT_CANCELLED. Any other
                                            // dialog result, or an exception while the dialog
                                            // runs, closes with FAILED.
                                            retCode = enReturnCode.E_DB_CONNECT_CANCELLED;
                                            CloseSplashScreen(retCode);
                                        }
                                        else
                                        {
                                            retCode = enReturnCode.FAILED;
                                            CloseSplashScreen(retCode);
                                        }
                                    }
                                }
                                catch
                                {
                                    retCode = enReturnCode.FAILED;
                                    CloseSplashScreen(retCode);
                                }
                            }
                    ));
                }
            }

            // Any code left non-OK here ends the thread. Both branches have already closed the
            // splash with their own code.
            if (retCode != enReturnCode.OK)
            {
                return;
            }

            // A sales terminal must obtain its license from the database. The Base64 value of
            // "LicenseKey" is decoded and overwrites License.lic. If the setting is missing or
            // blank, the user sees an error and startup ends with E_TECALRETCODE_UNKNOWN.
            if (m_ClientMode == enClientMode.SalesTerminal)
            {
                VMSettings vmSetting = null;
                if (CClientContext.Current.LinkedPOS.GetSettings("LicenseKey", ref vmSetting) == enReturnCode.OK &&
                    vmSetting != null &&
                    !string.IsNullOrWhiteSpace(vmSetting.SettingName) &&
                    !string.IsNullOrWhiteSpace(vmSetting.SettingValueEx))
                {
                    File.WriteAllBytes(Path.Combine(CUtility.ApplicationDirectory.FullName, "License.lic"), Convert.FromBase64String(vmSetting.SettingValueEx));
                }
                else
                {
                    this.Invoke(
                        new MethodInvoker(
                            () =>
                            {
                                try
                                {
                                    Msg.Err(CClientGlobal.GetLocaleText("E_READING_LIC_FROM_DB", "ڈیٹا بیس سے لائسنس کی معلومات کو پڑھنے کے دوران تکنیکی خرابی پیش آگئی ہے۔ براہ کرم ایڈمن/لنکڈ پی۔ او۔ ایس۔ سپورٹ سے رابطہ کریں۔"), null);
                                    this.m_MessageDisplayed = true;
                                }
                                catch { }
                            }
                    ));

                    this.CloseSplashScreen(enReturnCode.E_TECALRETCODE_UNKNOWN);
                    return;
                }
            }
            else
            {


                // dont comment this else it will give error in first time setup
                retCode = CClientContext.Current.LinkedPOS.CreateOrUpgradeApplication(this.m_LanguageISO);
                if (retCode != enReturnCode.OK)
                {
                    this.Invoke(
                        new MethodInvoker(
                            () =>
                            {

                                try
                                {
                                    Msg.Err(CClientGlobal.GetLocaleText("E_CREATING_UPGRADING_DB", "ڈیٹا بیس بنانے/ اپ ڈیٹ کرتے وقت تکنیکی خرابی پیش آگئی ہے۔ براہ کرم لنکڈ پی۔ او۔ ایس۔ سپورٹ سے رابطہ کریں۔"), null);
                                    this.m_MessageDisplayed = true;
                                }
                                catch { }
                            }
                    ));

                    this.CloseSplashScreen(retCode);
                    return;
                }

                retCode = CClientContext.Current.LinkedPOS.CreateOrUpgradeApplication(CLocale.LanguageISO);
                if (retCode != enReturnCode.OK)
                {
                    this.Invoke(
                        new MethodInvoker(
                            () =>
                            {

                                try
                                {
                                    Msg.Err(CClientGlobal.GetLocaleText("E_UPGRADING_DB", "ڈیٹا اپ ڈیٹ کرتے وقت تکنیکی خرابی پیش آگئی ہے۔ براہ کرم لنکڈ پی۔ او۔ ایس۔ سپورٹ سے رابطہ کریں۔"), null);
                                    this.m_MessageDisplayed = true;
                                }
                                catch { }
                            }
                    ));

                    this.CloseSplashScreen(retCode);
                    return;
                }
            }


            // A failure here closes the splash without an error box, so MessageDisplayed stays
            // false.
            retCode = CClientContext.Current.LinkedPOS.SetLanguage(CLocale.LanguageISO);
            if (retCode != enReturnCode.OK)
            {
                this.CloseSplashScreen(retCode);
                return;
            }

            // Records the start in the audit trail; the result of the call is not checked.
            // BackOffice gets the BACKOFFICE entity and action, and every other mode gets the
            // sales-terminal ones.
            CClientContext.Current.LinkedPOS.AddAuditEntry(
                    new VMAuditEntry
                    {
                        AuditIdPK = Guid.NewGuid().ToString(),
                        ActionDate = CDT.GetCurrentDateTime(),
                        OfficeIdFK = CAppConfig.OfficeId,
                        SalesDeskIdFK = CAppConfig.SalesDeskId,
                        ActionByUser = Environment.UserName,
                        AuditEntity = (this.m_ClientMode == enClientMode.BackOffice) ? "BACKOFFICE" : "SALES_TERMINAL",
                        Actions = ((this.m_ClientMode == enClientMode.BackOffice) ? "BACKOFFICE_STARTING" : "SALESTERMINAL_STARTING")
                    }
            );

            UpdateProgressMessage(CClientGlobal.GetLocaleText("LOADING_DATA_FROM_DB", "ڈیٹا بیس سے ڈیٹا لایا جا رہا ہے۔ برائے مہربانی انتظار فرمائیں۔۔۔"));
            Thread.Sleep(250);

            // Loads the locale table for the current language from the database and makes it the
            // CLocale source for later text lookups.
            DataTable dtLocale = new DataTable();
            CClientContext.Current.LinkedPOS.GetLocaleDataTable(CLocale.LanguageISO, ref dtLocale);
            CLocale.LocaleSourceType = CLocale.enLocalSourceType.DataTable;
            CLocale.LocaleSource = dtLocale;

            // Sets the title again, now that locale text comes from the database. With an invalid
            // license, BackOffice continues under the Express name, while every other mode closes
            // with the license ErrorCode, whether the trial or the license has expired or neither.
            if (CLicenseInfo.INSTANCE.IsValid)
            {
                POSConstants.AppInfo = new CAppInfo(
                    string.Format("{0}{1}",
                            CClientGlobal.GetLocaleText("LINKEDPOS", "LinkedPOS") + " ",
                            CClientGlobal.GetLocaleText(CLicenseInfo.INSTANCE.Edition.ToString(), CLicenseInfo.INSTANCE.Edition.ToString())),
                            POSConstants.AppInfo.Major, POSConstants.AppInfo.Minor,
                            POSConstants.AppInfo.Build, POSConstants.AppInfo.Revision);
            }
            else
            {
                if (this.m_ClientMode == enClientMode.BackOffice)
                {
                    POSConstants.AppInfo = new CAppInfo(
                        string.Format("{0}{1}",
                                CClientGlobal.GetLocaleText("LINKEDPOS", "LinkedPOS") + " ",
                                CClientGlobal.GetLocaleText(enEdition.Express.ToString(), "Express")),
                        POSConstants.AppInfo.Major, POSConstants.AppInfo.Minor,
                        POSConstants.AppInfo.Build, POSConstants.AppInfo.Revision);
                }
                else
                {
                    if (CLicenseInfo.INSTANCE.IsTrialExpired)
                    {
                        CloseSplashScreen(CLicenseInfo.INSTANCE.ErrorCode);
                        return;
                    }
                    else
                    {
                        if (CLicenseInfo.INSTANCE.IsLicenseExpired)
                        {
                            CloseSplashScreen(CLicenseInfo.INSTANCE.ErrorCode);
                            return;
                        }
                    }

                    CloseSplashScreen(CLicenseInfo.INSTANCE.ErrorCode);
                    return;
                }
            }

            UpdateProgressMessage(CClientGlobal.GetLocaleText("LOADING_SETTINGS_FROM_DB", "ڈیٹا بیس سے ترتیبات کو لایا جا رہا ہے۔ برائے مہربانی انتظار فرمائیں۔۔۔"));
            Thread.Sleep(250);

            // One VMSettings object is reused for every lookup. Each global text is replaced only
            // when LoadSetting returns true; otherwise it keeps its current value.
            using (VMSettings setting = new VMSettings())
            {
                if (CAppExtensionMethods.LoadSetting(setting, "SaleOrderGreetingsText"))
                {
                    CClientGlobal.SALE_ORDER_GREETINGS = setting.SettingValue;
                }
                if (CAppExtensionMethods.LoadSetting(setting, "SaleOrderTermsAndConditionsText"))
                {
                    CClientGlobal.SALE_ORDER_TERMS_AND_CONDITIONS = setting.SettingValue;
                }

                if (CAppExtensionMethods.LoadSetting(setting, "RestaurantSaleOrderGreetingsText"))
                {
                    CClientGlobal.RESTU_ORDER_GREETINGS = setting.SettingValue;
                }
                if (CAppExtensionMethods.LoadSetting(setting, "RestaurantSaleOrderTermsAndConditionsText"))
                {
                    CClientGlobal.RESTU_ORDER_TERMS_AND_CONDITIONS = setting.SettingValue;
                }

                if (CAppExtensionMethods.LoadSetting(setting, "QuotationsGreetingsText"))
                {
                    CClientGlobal.QUOTATION_GREETINGS = setting.SettingValue;
                }
                if (CAppExtensionMethods.LoadSetting(setting, "QuotationsTermsAndConditionsText"))
                {
                    CClientGlobal.QUOTATION_TERMS_AND_CONDITIONS = setting.SettingValue;
                }
            }

            UpdateProgressMessage(CClientGlobal.GetLocaleText("CONFIG_EDITION_PLEASE_WAIT", "لنکڈ پی۔ او۔ ایس۔ کا ایڈیشن ترتیب دیا جا رہا ہے۔ برائے مہربانی انتظار فرمائیں۔۔۔"));
            Thread.Sleep(250);
            // Applies the licensed edition to the application context.
            CClientContext.Current.LinkedPOS.SetEdition(CLicenseInfo.INSTANCE.Edition);

            Thread.Sleep(250);
            UpdateProgressMessage(CClientGlobal.GetLocaleText("CONFIG_CLIENT_MODE_PLEASE_WAIT", "لنکڈ پی۔ او۔ ایس۔ کا انداز ترتیب دیا جا رہا ہے۔ برائے مہربانی انتظار فرمائیں۔۔۔"));

            Thread.Sleep(250);
            // Applies the mode again for every mode; a sales terminal already set it during the
            // license step.
            CLicenseInfo.INSTANCE.SetClientMode(this.m_ClientMode);

            UpdateProgressMessage(CClientGlobal.GetLocaleText("APPLYING_GLOBAL_SETTINGS_PLEASE_WAIT", "لنکڈ پی۔ او۔ ایس۔ کی ترتیبات لگائی جا رہی ہیں۔ برائے مہربانی انتظار فرمائیں۔۔۔"));
            Thread.Sleep(250);

            // Decimal places default to 0 for numbers and 2 for amounts and quantities. For
            // example, a missing DigitsAfterDecimalInAmount setting yields the string "2", which
            // parses to 2.
            VMSettings setting1 = new VMSettings();
            CLocale.DigitsAfterDecimalInNumber = CTypeHelper.ToInt32(CAppExtensionMethods.GetSettingValue(setting1, nameof(CLocale.DigitsAfterDecimalInNumber), "0"), 0).Value;
            CLocale.DigitsAfterDecimalInAmount = CTypeHelper.ToInt32(CAppExtensionMethods.GetSettingValue(setting1, nameof(CLocale.DigitsAfterDecimalInAmount), "2"), 2).Value;
            CLocale.DigitsAfterDecimalInQuantity = CTypeHelper.ToInt32(CAppExtensionMethods.GetSettingValue(setting1, nameof(CLocale.DigitsAfterDecimalInQuantity), "2"), 2).Value;

            // Defaults give day-month-year dates and 12-hour times with an AM/PM marker, such as
            // "dd-MM-yyyy hh:mm:ss tt".
            CLocale.DateTimeFormat = CAppExtensionMethods.GetSettingValue(setting1, nameof(CLocale.DateTimeFormat), "dd-MM-yyyy hh:mm:ss tt");
            CLocale.DateFormat = CAppExtensionMethods.GetSettingValue(setting1, nameof(CLocale.DateFormat), "dd-MM-yyyy");
            CLocale.TimeFormat = CAppExtensionMethods.GetSettingValue(setting1, nameof(CLocale.TimeFormat), "hh:mm:ss tt");

            // This step only shows its progress message and pause; it loads nothing.
            UpdateProgressMessage(CClientGlobal.GetLocaleText("APPLYING_REPORTS_SETTINGS_PLEASE_WAIT", "لنکڈ پی۔ او۔ ایس۔ کی رپرٹوں کی ترتیبات لگائی جا رہی ہیں۔ برائے مہربانی انتظار فرمائیں۔۔۔"));
            Thread.Sleep(250);

            UpdateProgressMessage(CClientGlobal.GetLocaleText("FINALIZING_PLEASE_WAIT", "حتمی شکل دی جا رہی ہے۔ برائے مہربانی انتظار فرمائیں۔۔۔"));
            Thread.Sleep(1000);
            // The only place where the splash closes with OK.
            CloseSplashScreen(enReturnCode.OK);
        }

        #endregion Methods

        #endregion Loading Thread

        #region Windows Form Designer generated code

        /// <summary>
        /// Owns the colour timer, so disposing the form also disposes the timer.
        /// </summary>
        private IContainer components;
        private Panel panel1;
        private Label lblSlogan2;
        private Label lblSlogan1;
        private Label lblMessage;
        private System.Windows.Forms.Timer timerChangeColor;
        private Label lblVersion;

        /// <summary>
        /// Disposes the designer-owned components, including the timer, before the base form
        /// releases its own resources.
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
        /// Lays out a 500x350 form filled by a panel carrying the background image and four
        /// right-aligned labels. The colour timer is enabled here with the default interval, and
        /// Load is wired to start the startup thread once the form is shown.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            panel1 = new Panel();
            lblSlogan2 = new Label();
            lblSlogan1 = new Label();
            lblMessage = new Label();
            timerChangeColor = new System.Windows.Forms.Timer(components);
            lblVersion = new Label();
            panel1.SuspendLayout();
            SuspendLayout();
            panel1.BackgroundImage = Properties.Resources.SplashScreen___RTL2;
            panel1.BackgroundImageLayout = ImageLayout.Stretch;
            panel1.Controls.Add(lblVersion);
            panel1.Controls.Add(lblSlogan2);
            panel1.Controls.Add(lblSlogan1);
            panel1.Controls.Add(lblMessage);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(500, 350);
            panel1.TabIndex = 3;
            lblSlogan2.BackColor = Color.Transparent;
            lblSlogan2.Font = new Font("Arial Black", 18f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblSlogan2.ForeColor = Color.FromArgb(66, 188, 244);
            lblSlogan2.Location = new Point(12, 154);
            lblSlogan2.Name = "lblSlogan2";
            lblSlogan2.Size = new Size(349, 40);
            lblSlogan2.TabIndex = 5;
            lblSlogan2.Text = "آپ کا کاروبار بڑھانے میں";
            lblSlogan2.TextAlign = ContentAlignment.TopRight;
            lblSlogan1.BackColor = Color.Transparent;
            lblSlogan1.Font = new Font("Arial Black", 18f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblSlogan1.ForeColor = Color.FromArgb(66, 188, 244);
            lblSlogan1.Location = new Point(12, 112);
            lblSlogan1.Name = "lblSlogan1";
            lblSlogan1.Size = new Size(349, 40);
            lblSlogan1.TabIndex = 4;
            lblSlogan1.Text = "آپ کے مددگار";
            lblSlogan1.TextAlign = ContentAlignment.TopRight;
            lblMessage.BackColor = Color.Transparent;
            lblMessage.Font = new Font("Arial", 9.75f);
            lblMessage.ForeColor = Color.FromArgb(66, 188, 244);
            lblMessage.Location = new Point(29, 302);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new Size(287, 40);
            lblMessage.TabIndex = 3;
            lblMessage.Text = "شُروع کیا جا رہا ہے۔۔۔ ";
            lblMessage.TextAlign = ContentAlignment.TopRight;
            timerChangeColor.Enabled = true;
            timerChangeColor.Tick += new EventHandler(timerChangeColor_Tick);
            lblVersion.BackColor = Color.Transparent;
            lblVersion.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblVersion.ForeColor = Color.White;
            lblVersion.Location = new Point(326, 38);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new Size(57, 17);
            lblVersion.TabIndex = 7;
            lblVersion.Text = "v6.2.0.0";
            lblVersion.TextAlign = ContentAlignment.TopRight;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(500, 350);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.None;
            Icon = Properties.Resources.system_icon_16x16;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SplashScreenRTL";
            StartPosition = FormStartPosition.CenterScreen;
            Text = ("LINKEDPOS");
            Load += new EventHandler(SplashScreenRTL_Load);
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
