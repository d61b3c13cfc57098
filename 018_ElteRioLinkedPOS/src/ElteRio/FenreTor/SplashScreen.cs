/*
 * Shows a borderless 500 by 350 window, clipped to a shape with two rounded corners, while a
 * background thread runs the application's start-up and reports each step on a label. The thread
 * sets the language and reads or writes license data, either from the LicenseKey database setting
 * or from License.lic beside the program, creating a trial file when none exists. It then enforces
 * one running instance through a named mutex, validates or creates the primary database, asks for
 * connection details when that fails, and loads locale texts, settings and number and date formats
 * into static globals. Outcomes end in CloseSplashScreen, which records an enReturnCode and sets
 * DialogResult to close the form. ReturnCode and MessageDisplayed tell the caller which code ended
 * the run and whether an error box was already shown, and a timer fades the two slogan labels back
 * and forth through a precomputed list of lighter colors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.FenreTor;
using ElteRio.FenreTor.Common;
using ElteRio.FenreTor.Exceptions;
using ElteRio.FenreTor.IntegrationKit;
using ElteRio.FenreTor.AppContext.BLL;
using ElteRio.FenreTor.DbContext;

namespace ElteRio.FenreTor
{
    public class SplashScreen : Form
    {
        /// <summary>
        /// Static, so one lock is shared by every SplashScreen instance; it only guards creation of
        /// the loading thread in the Load handler.
        /// </summary>
        static object m_SyncLocker = new object();

        #region Member Variables
        /// <summary>
        /// Stays "EN" only when the parameterless constructor is used alone; the public constructor
        /// overwrites it, and the value is later pushed into CLocale.LanguageISO and passed to
        /// CreateOrUpgradeApplication.
        /// </summary>
        private string m_LanguageISO = "EN";
        private enEdition m_Edition;
        private enClientMode m_ClientMode;
        /// <summary>
        /// Position in m_TextColors shown on the slogans; the tick handler only reads the list
        /// after bringing this back into the range 0 to Count - 1.
        /// </summary>
        private int m_ColorIndex = 0;
        /// <summary>
        /// Direction of the fade: true steps toward the lighter end of m_TextColors, false steps
        /// back toward the designer color at index 0.
        /// </summary>
        private bool m_ContinueToFaint = true;
        /// <summary>
        /// Filled once in the Load handler: the designer color first, then successively lighter
        /// shades, so a higher index always means a paler color.
        /// </summary>
        private List<Color> m_TextColors = new List<Color>();
        /// <summary>
        /// Set once under the static lock in the Load handler; the null check there keeps a second
        /// Load from starting another thread.
        /// </summary>
        private Thread m_LoadingThread = null;
        /// <summary>
        /// Starts as Success and is overwritten by each CloseSplashScreen call, so the last code
        /// passed there is what the caller reads.
        /// </summary>
        private enReturnCode m_ReturnCode = enReturnCode.Success;
        /// <summary>
        /// Set to true inside the UI delegates right after Msg.Err shows an error, letting the
        /// caller tell whether the user has already been told why start-up stopped.
        /// </summary>
        private bool m_MessageDisplayed = false;
        #endregion

        #region Public Properties
        /// <summary>
        /// Result of the start-up run, written by CloseSplashScreen from the loading thread.
        /// </summary>
        public enReturnCode ReturnCode
        {
            get
            {
                return m_ReturnCode;
            }
        }
        /// <summary>
        /// True once an error box has been shown during start-up.
        /// </summary>
        public bool MessageDisplayed
        {
            get
            {
                return m_MessageDisplayed;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Initialize a new SplashScreen
        /// </summary>
        SplashScreen()
        {
            // Must run before the shape is built, because the path below reads Width and Height,
            // which the designer sets to 500 by 350.
            InitializeComponent();

            #region Set the shape of the splash screen
            // Traced with 500 by 350 and m_Corner 75: the top edge runs to x 426, the arc's 75 by
            // 75 box at (426, 0) sweeps clockwise from its top point to its right point and rounds
            // the top-right corner, the right and bottom edges stay square, and the box at (-1,
            // 275) starting at -270 (the bottom point) sweeps to its left point and rounds the
            // bottom-left corner.
            this.WindowShape.AddLine(0, 0, this.Width - m_Corner + 1, 0);
            this.WindowShape.AddArc(this.Width - m_Corner + 1, 0, m_Corner, m_Corner, 270, 90);
            this.WindowShape.AddLine(this.Width, m_Corner, this.Width, this.Height);
            this.WindowShape.AddLine(this.Width, this.Height, m_Corner, this.Height);
            this.WindowShape.AddArc(-1, this.Height - m_Corner, m_Corner, m_Corner, -270, 90);
            this.WindowShape.AddLine(0, this.Height - m_Corner, 0, 0);
            // Clipping the form to the path removes painting and mouse input outside it, so the
            // top-left and bottom-right corners stay square and the other two appear cut round.
            this.Region = new Region(this.WindowShape);
            #endregion
        }

        /// <summary>
        /// Initialize a new instance of SplashScreen with specified language and edition
        /// </summary>
        /// <param name="_LanguageISO">Locale to be used for SplashScreen</param>
        /// <param name="_Edition">Edition to be loaded</param>
        public SplashScreen(string _LanguageISO, enEdition _Edition, enClientMode _ClientMode)
            :
            this()
        {
            // The chained this() call has already built the shape, so only the start-up parameters
            // are stored here; they are read later on the loading thread.
            m_LanguageISO = _LanguageISO;
            m_Edition = _Edition;
            m_ClientMode = _ClientMode;
        }
        #endregion

        #region Private Helper Functions
        /// <summary>
        /// Width and height of the ellipse box used for each rounded corner. Field initializers run
        /// before any constructor body, so this and WindowShape are ready when the constructor
        /// builds the path although they are declared after it.
        /// </summary>
        private int m_Corner = 75;
        /// <summary>
        /// Outline built by the constructor and turned into the form's Region.
        /// </summary>
        private GraphicsPath WindowShape = new GraphicsPath();
        #endregion

        #region Event Handlers
        /// <summary>
        /// Sets titles, hooks start-up messages, builds the fade colors and starts the single
        /// loading thread; everything after this runs on that thread until CloseSplashScreen ends
        /// the form.
        /// </summary>
        private void SplashScreen_Load(object sender, EventArgs e)
        {
            // In the designer the form is loaded too; without this guard it would subscribe to
            // CEvents and launch the whole start-up sequence inside the design surface.
            if (this.DesignMode)
            {
                return;
            }

            #region Set the title of the Splash Screen
            // The format uses only {0} to {2}, and string.Format ignores the two trailing
            // arguments. For example, Express with major 6 and minor 2 gives "FenreTor Express
            // v6.2".
            this.Text = string.Format(
                            "FenreTor {0} v{1}.{2}",             // Format
                            m_Edition.ToString(),               // {0}
                            POSConstants.AppInfo.Major,   // {1}
                            POSConstants.AppInfo.Minor,   // {2}
                            POSConstants.AppInfo.Build,   // {3}
                            POSConstants.AppInfo.Revision // {4}
                            );

            // Shows only three parts of the version; for example major 6, minor 2 and build 15
            // give "v6.2.15", replacing the designer's placeholder text.
            this.lblVersion.Text = string.Format("v{0}.{1}.{2}",
                            POSConstants.AppInfo.Major,   // {0}
                            POSConstants.AppInfo.Minor,   // {1}
                            POSConstants.AppInfo.Build);   // {2}
            #endregion

            #region Subscribe to Start-up message event
            // Messages raised elsewhere through CEvents land on the same label as this form's own
            // progress texts; the handler is removed again in FormClosing.
            CEvents.OnStartupMessage += new StartupMessage(UpdateProgressMessage);
            #endregion

            #region Build up the colors for faint-in and faint-out
            // Color list is built from the slogan's designer color (66, 188, 244) by applying
            // ControlPaint.Light repeatedly; the loop adds at most 255 shades, so the list holds
            // between 2 and 256 entries.
            Color _CurrentColor = lblSlogan1.ForeColor;
            m_TextColors.Add(_CurrentColor);

            for (int _ColorIndex = 0; _ColorIndex < 255; _ColorIndex++)
            {
                _CurrentColor = ControlPaint.Light(_CurrentColor);
                m_TextColors.Add(_CurrentColor);
                // Only the red channel is tested; the loop stops after the first shade whose red
                // value passes 230, and that shade is already in the list.
                if (_CurrentColor.R > 230)
                {
                    break;
                }
            }
            #endregion

            this.BringToFront();

            #region Starting the Loading Thread
            // Double-checked creation: the outer test avoids the lock in the common case, and the
            // inner test inside the static lock keeps two Load events from each starting a thread.
            if (m_LoadingThread == null)
            {
                lock (m_SyncLocker)
                {
                    if (m_LoadingThread == null)
                    {
                        m_LoadingThread = new Thread(LoadingThreadProc);
                        // Formatting and parsing done on the loading thread, such as settings
                        // values and license file text, then follow the invariant culture instead
                        // of the machine's regional settings.
                        if (!m_LoadingThread.CurrentCulture.Equals(CultureInfo.InvariantCulture))
                        {
                            m_LoadingThread.CurrentCulture = CultureInfo.InvariantCulture;
                        }
                        // A background thread does not keep the process alive, so if the
                        // application exits while start-up is still running the thread is simply
                        // stopped.
                        m_LoadingThread.IsBackground = true;
                        m_LoadingThread.Start();
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Runs when DialogResult is set by CloseSplashScreen or the form is closed any other way;
        /// it detaches the form from the static event so later start-up messages no longer reach a
        /// closed form.
        /// </summary>
        private void SplashScreen_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }

            #region Unsubscribe to Start-up message event
            try
            {
                // Removing a new delegate instance works because delegate equality compares target
                // and method, so this matches the one added in the Load handler; any exception is
                // swallowed so closing is never blocked.
                CEvents.OnStartupMessage -= new StartupMessage(UpdateProgressMessage);
            }
            catch
            {
                //Eat the Exception
            }
            #endregion
        }

        /// <summary>
        /// Ping-pong fade driven by the designer timer, which keeps the default 100 ms interval.
        /// Traced with N colors: index climbs from 1 to N - 1, the tick that reaches N flips
        /// direction and returns without painting, and the next tick paints N - 1 again; the same
        /// happens at the low end with -1, so each end color stays on screen for three ticks.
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

            lblSlogan1.ForeColor = m_TextColors[m_ColorIndex];
            lblSlogan2.ForeColor = m_TextColors[m_ColorIndex];
        }
        #endregion

        #region Private Helper Functions
        /// <summary>
        /// Update the progress message on Label
        /// </summary>
        /// <param name="_Message"></param>
        private void UpdateProgressMessage(string _Message)
        {
            // Null or blank messages are dropped, so the label keeps the last real progress text.
            if (string.IsNullOrWhiteSpace(_Message))
            {
                return;
            }

            // Called from the loading thread and from CEvents raisers; like the other control
            // updates in this file, the label change is handed to CUtility.InvokeUIMethod rather
            // than made directly.
            CUtility.InvokeUIMethod(this, new UIMethodDelegate(delegate
            {
                try
                {
                    // Failures while setting the text, for example while the form is being torn
                    // down, are swallowed so a progress update can never stop start-up.
                    this.lblMessage.Text = _Message;
                }
                catch
                {
                    //Eat the Exception
                }
            }));
        }

        /// <summary>
        /// Close the SplashScreen and return to main thread.
        /// </summary>
        private void CloseSplashScreen(enReturnCode retrunCode)
        {
            // The code is stored before the disposal check, so ReturnCode reflects this call even
            // when the form can no longer be closed; with several calls the last one wins.
            m_ReturnCode = retrunCode;
            try
            {
                // A disposed form has no window to close, so the UI call is skipped.
                if (this.IsDisposed)
                {
                    return;
                }

                CUtility.InvokeUIMethod(this, new UIMethodDelegate(delegate
                {
                    try
                    {
                        // Setting DialogResult on a form shown with ShowDialog closes it, which
                        // raises FormClosing and returns control to the code that showed the
                        // splash.
                        DialogResult = DialogResult.OK;
                    }
                    catch
                    {
                        //Eat the Exception
                    }
                }));
            }
            catch
            {
                //Eat the Exception
            }
        }
        #endregion

        #region Loading Thread Procedure
        /// <summary>
        /// Loading Thread Procedure
        /// </summary>
        private void LoadingThreadProc()
        {
            // Starts as Success; the database block below relies on this value, because a failing
            // ValidateFenreTor or CreateOrUpgradeApplication leaves a non-success code that ends
            // the thread.
            enReturnCode retCode = enReturnCode.Success;

            #region Set the selected language as current language
            // Set first so the progress texts fetched through GetLocaleText below use the chosen
            // language.
            CLocale.LanguageISO = m_LanguageISO;
            #endregion

            #region Check the primary database license
            // Each step posts a progress text; the two-argument form supplies the English fallback
            // shown beside each key.
            UpdateProgressMessage(CClientGlobal.GetLocaleText("STARTING_POS_PLEASE_WAIT", "Starting FenreTor. Please wait...."));

            #region Check license for Reporting / Client mode
            // Reporting and Client installs take their license from the shared database rather
            // than a local file, but only when primary database settings are already configured.
            if (m_ClientMode == enClientMode.Reporting || m_ClientMode == enClientMode.Client)
            {
                #region Validate license if access to database is configured
                if ((CAppConfig.IsPrimaryDbSettingsValid()))
                {
                    VMSettings _vmLicenseKey = null;
                    // All four checks must pass: the call succeeded, a setting came back, and both
                    // its name and its encoded value are non-blank; otherwise the license is left
                    // untouched here.
                    if (CClientContext.Current.FenreTor.GetSettings(
                            "LicenseKey",
                            ref _vmLicenseKey) == enReturnCode.Success
                        && _vmLicenseKey != null
                        && !string.IsNullOrWhiteSpace(_vmLicenseKey.SettingName)
                        && !string.IsNullOrWhiteSpace(_vmLicenseKey.SettingValueEx))
                    {
                        string _strLicenseKey = "";
                        // SettingValueEx holds the license file's bytes as Base64, the same
                        // encoding written by the StandAlone and Client branch below; decoding and
                        // reading through StreamReader turns it back into the license text.
                        using (MemoryStream _msLicenseKey = new MemoryStream(Convert.FromBase64String(_vmLicenseKey.SettingValueEx)))
                        {
                            using (StreamReader _srLicenseKey = new StreamReader(_msLicenseKey))
                            {
                                _strLicenseKey = _srLicenseKey.ReadToEnd();
                            }
                        }

                        // Loads the decoded text into the shared license singleton, so later
                        // checks of IsValid and Edition use this database copy.
                        CLicenseInfo.INSTANCE.SetLicenseInfo(_strLicenseKey);

                        // The application name becomes "FenreTor" followed by the localized
                        // edition name, and the version numbers are carried over unchanged.
                        POSConstants.AppInfo = new CAppInfo(CClientGlobal.GetLocaleText("FENRETOR", "FenreTor")
                                        + " " + CClientGlobal.GetLocaleText(CLicenseInfo.INSTANCE.Edition.ToString(), CLicenseInfo.INSTANCE.Edition.ToString()),   // Name
                                        POSConstants.AppInfo.Major,   // Major Version
                                        POSConstants.AppInfo.Minor,   // Minor Version
                                        POSConstants.AppInfo.Build,   // Build Number
                                        POSConstants.AppInfo.Revision // Revision Number
                                        );
                    }
                }
                #endregion
            }
            #endregion

            #region Create Singleton
            // Reporting mode skips the single-instance check, so a reporting client can start
            // alongside a running instance; every other mode takes part.
            if (m_ClientMode != enClientMode.Reporting)
            {
                bool createdNew = false;

                // Case-insensitive match against one fixed machine name; on that machine the mutex
                // name is a fresh GUID, so createdNew is always true and several instances may run
                // side by side.
                if (string.Compare(CUtility.GetComputerName(), "devhost1.example", true) == 0)
                {
                    Program.mutexSingleton = new Mutex(false, Guid.NewGuid().ToString(), out createdNew);
                }
                else
                {
                    // The Global\ prefix makes the name visible across all sessions on the
                    // machine, so a second launch from another session also sees it. The mutex is
                    // not acquired (initiallyOwned is false); only createdNew is used, and the
                    // reference is kept in Program.mutexSingleton.
                    Program.mutexSingleton = new Mutex(false, "Global\\FenreTor", out createdNew);
                }

                // Another process holds the mutex. The splash is closed with
                // AnotherInstanceRunning in every case, and a second FenreTor process, when
                // found, is activated. In every case the loading thread returns here.
                if (!createdNew)
                {
                    // Becomes true only when a process named FenreTor other than this one exists;
                    // a mutex held by some other process name leaves it false and nothing is
                    // activated.
                    bool _FindRunInstance = false;
                    try
                    {
                        //----- Get Current Process -----
                        Process _CurrentProcess = Process.GetCurrentProcess();

                        // Processes are matched by name; comparing Id skips the current process,
                        // which has the same name.
                        foreach (Process _Process in Process.GetProcessesByName("FenreTor"))
                        {
                            //----- Compare ProcessId with found process -----
                            if (_Process.Id != _CurrentProcess.Id)
                            {
                                _FindRunInstance = true;
                                break;
                            }
                        }

                        if (_FindRunInstance)
                        {
                            // Brings the other instance forward so the user sees the program they
                            // already have open.
                            CWin32NativeMethods.ActivateRunningInstance("FenreTor");
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure during the process search is shown in an error report dialog
                        // owned by this form, then the splash closes with AnotherInstanceRunning.
                        using (ErrorReportDialog _dlgErrorReport = new ErrorReportDialog(ex))
                        {
                            _dlgErrorReport.ShowDialog(this.FindForm());
                            CloseSplashScreen(enReturnCode.AnotherInstanceRunning);
                        }
                    }
                    finally
                    {
                        // Runs whether or not the search threw, so the splash always ends with
                        // AnotherInstanceRunning when the mutex already existed.
                        CloseSplashScreen(enReturnCode.AnotherInstanceRunning);
                    }
                    // Stops the loading thread; none of the license or database work runs for a
                    // duplicate launch.
                    return;
                }
            }
            #endregion

            #region Validate License
            // Client mode is set on the license singleton before the license is read.
            CLicenseInfo.INSTANCE.SetClientMode(m_ClientMode);
            UpdateProgressMessage(CClientGlobal.GetLocaleText("CHECKING_LICENSE", "Loading license. Please wait...."));
            // Each progress step pauses 250 ms; on a successful run nine such pauses plus the 1000
            // ms pause in Finalize add 3250 ms in total.
            Thread.Sleep(250);
            try
            {
                #region Read license file
                // StandAlone and Client installs keep a License.lic file in the application
                // directory; Reporting only records its client mode.
                if (m_ClientMode == enClientMode.StandAlone || m_ClientMode == enClientMode.Client)
                {
                    string _LicensePath = Path.Combine(CUtility.ApplicationDirectory.FullName, "License.lic");
                    // Existence is decided by the license singleton, while _LicensePath is
                    // computed here for copying or creating the file.
                    if (CLicenseInfo.INSTANCE.ExistLicenseFile)
                    {
                        // With a valid license the product name comes from the licensed edition,
                        // and the file is copied into the database so clients can read it from
                        // there.
                        if (CLicenseInfo.INSTANCE.IsValid)
                        {
                            POSConstants.AppInfo = new CAppInfo(CClientGlobal.GetLocaleText("FENRETOR", "FenreTor")
                                // Name
                                + " " + CClientGlobal.GetLocaleText(CLicenseInfo.INSTANCE.Edition.ToString(), CLicenseInfo.INSTANCE.Edition.ToString()),
                                POSConstants.AppInfo.Major,   // Major Version
                                POSConstants.AppInfo.Minor,   // Minor Version
                                POSConstants.AppInfo.Build,   // Build Number
                                POSConstants.AppInfo.Revision // Revision Number
                                );

                            try
                            {
                                // Copies the license into the database only if the file is really
                                // present at the computed path.
                                if (File.Exists(_LicensePath))
                                {
                                    VMSettings _vmLicenseKey = null;
                                    VMSettings _vmLicenseKeyDB = null;
                                    // SettingValue records the current date formatted by CLocale,
                                    // and SettingValueEx carries the whole file as Base64, the
                                    // format decoded by the database-reading blocks in this
                                    // method.
                                    _vmLicenseKey = new VMSettings
                                    {
                                        SettingName = "LicenseKey",
                                        SettingValue = CLocale.FormatDate(CDT.GetCurrentDateTime()),
                                        SettingValueEx = Convert.ToBase64String(File.ReadAllBytes(_LicensePath)),
                                        OfficeIdFK = POSConstants.DefaultOffice.OfficeIdPK,
                                        UserId = POSConstants.DefaultUserProfile.ProfileIdPK
                                    };

                                    // The setting is saved for the default office only.
                                    List<int> _lstOffices = new List<int> { POSConstants.DefaultOffice.OfficeIdPK };

                                    // Looks up an existing LicenseKey row first; when one exists
                                    // only its encoded value is replaced, keeping its other
                                    // fields, and otherwise the new setting is inserted. If the
                                    // lookup fails nothing is saved.
                                    retCode = CClientContext.Current.FenreTor.GetSettings(
                                            _vmLicenseKey.SettingName,
                                            ref _vmLicenseKeyDB);
                                    if (retCode == enReturnCode.Success)
                                    {
                                        if (_vmLicenseKeyDB != null && !string.IsNullOrWhiteSpace(_vmLicenseKeyDB.SettingName))
                                        {
                                            _vmLicenseKeyDB.SettingValueEx = _vmLicenseKey.SettingValueEx;
                                            CClientContext.Current.FenreTor.SaveUpdateSetting(_vmLicenseKeyDB, _lstOffices);
                                        }
                                        else
                                        {
                                            CClientContext.Current.FenreTor.SaveUpdateSetting(_vmLicenseKey, _lstOffices);
                                        }
                                    }
                                }
                            }
                            catch
                            {
                                //Eat the Exception
                            }
                        }
                        else
                        {
                            // An existing but invalid license still lets start-up continue, with
                            // the product name set to the Express edition.
                            POSConstants.AppInfo = new CAppInfo(CClientGlobal.GetLocaleText("FENRETOR", "FenreTor")
                                // Name
                                + " " + CClientGlobal.GetLocaleText(enEdition.Express.ToString(), "Express"),
                                POSConstants.AppInfo.Major,   // Major Version
                                POSConstants.AppInfo.Minor,   // Minor Version
                                POSConstants.AppInfo.Build,   // Build Number
                                POSConstants.AppInfo.Revision // Revision Number
                                );
                        }
                    }
                    else
                    {
                        //Create a trial license

                        DateTime _LicenseStartDate = DateTime.Today;
                        // Express trials run 25 years from today, every other edition one month;
                        // AddMonths clamps to the last day of a shorter month when today's day
                        // does not exist there.
                        DateTime _LicenseEndDate = (m_Edition == enEdition.Express ? DateTime.Today.AddYears(25) : DateTime.Today.AddMonths(1));
                        // FileMode.Create replaces any existing file, and FileShare.None keeps
                        // other readers out while it is written.
                        using (FileStream fs = File.Open(_LicensePath, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            // Encoding.UTF8 makes StreamWriter write a byte-order mark before the
                            // first line.
                            using (StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.UTF8))
                            {
                                // One value per line in a fixed order, each line's meaning given
                                // by its trailing comment; adding, removing or reordering a write
                                // shifts every later value to another line.
                                sw.Write(CLicenseInfo.INSTANCE.GetProgramUniqueId(m_Edition) + Environment.NewLine);       //Program Unique Id
                                sw.Write(((int)(2)).ToString() + Environment.NewLine);       //Edition
                                sw.Write(Guid.NewGuid().ToString() + Environment.NewLine);             //Program Instance Unique Id
                                sw.Write("-1" + Environment.NewLine);                   //Max Terminal Count
                                // Year, month and day are joined with hyphens and no zero padding,
                                // so month 3 and day 7 come out as 3 and 7, not 03 and 07; the
                                // start date is written twice, as current and original start.
                                sw.Write(
                                    string.Format("{0}-{1}-{2}",
                                    _LicenseStartDate.Year,
                                    _LicenseStartDate.Month,
                                    _LicenseStartDate.Day) + Environment.NewLine);                                  //License Start Date
                                sw.Write(
                                    string.Format("{0}-{1}-{2}",
                                    _LicenseStartDate.Year,
                                    _LicenseStartDate.Month,
                                    _LicenseStartDate.Day) + Environment.NewLine);                                  //Original Start Date
                                sw.Write(
                                    string.Format("{0}-{1}-{2}",
                                    _LicenseEndDate.Year,
                                    _LicenseEndDate.Month,
                                    _LicenseEndDate.Day) + Environment.NewLine);                                  //Expiration Date of License

                                sw.Write(((int)(0)).ToString() + Environment.NewLine);                                  //Option-1
                                sw.Write(((int)(0)).ToString() + Environment.NewLine);                                  //Option-2
                                sw.Write(((int)(0)).ToString() + Environment.NewLine);                                  //Option-3
                                // Taken from CLocale after LanguageISO was set at the start of the
                                // thread, so the trial records the language chosen for this
                                // launch.
                                sw.Write(CLocale.LanguageISO + Environment.NewLine);                                    //Language ISO
                                sw.Write(CLocale.LanguageFullName + Environment.NewLine);                               //Language Full Name
                                // bool.ToString writes True or False on this line.
                                sw.Write(CLocale.RightToLeft.ToString() + Environment.NewLine);                         //Left-To-Right or Right-To-Left ('T' for Right-To-Left and 'F' for Left-To-Right)
                                sw.Write("General Stores" + Environment.NewLine);       //Distributor Link 1
                                sw.Write("FenreTor Stores Network" + Environment.NewLine);       //Distributor Link 2
                                sw.Write("info@pos-vendor.example" + Environment.NewLine);       //E-Mail Address
                                sw.Write(Environment.NewLine);                //All Files Symmetric key

                                // Blank lines are still written so that every following field
                                // stays on its expected line.
                                sw.Write(Environment.NewLine);                                          //Unused
                                sw.Write("FenreTor Helpdesk" + Environment.NewLine);   //Helpdesk Contact Name
                                sw.Write(Environment.NewLine);                                          //Unused
                                sw.Write("Suite 100, Example Business Park, Example Road " + Environment.NewLine);             //Address Line-1
                                sw.Write("Sampleton" + Environment.NewLine); //Address Line-2
                                sw.Write("Example City" + Environment.NewLine);      //City
                                sw.Write("EX1 1AA" + Environment.NewLine);       //Region
                                sw.Write("GB" + Environment.NewLine);  //Country Abbr
                                sw.Write(CLocale.GetTextByName("UNITED_KINGDOM","United Kingdom") + Environment.NewLine);     //Country Full Name
                                sw.Write(Environment.NewLine);                                          //ZipCode
                                sw.Write(Environment.NewLine);                             //Email
                                sw.Write(Environment.NewLine);                                      //Phone
                                sw.Write(Environment.NewLine);                 //Mobile
                                sw.Write(Environment.NewLine);                                      //Fax
                                sw.Write(Environment.NewLine);                                          //Web
                            }
                        }
                    }
                }
                else if (m_ClientMode == enClientMode.Reporting)
                {
                    CLicenseInfo.INSTANCE.SetClientMode(m_ClientMode);
                }
                #endregion
            }
            catch (Exception ex2)
            {
                // Any failure while reading, copying or creating the license file ends start-up
                // here after being logged.
                CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, "Failed to read license file.");
                CLoggingHelper.INSTANCE.Write(ex2);
                // The exception message is compared, ignoring case, with the enum name; a message
                // equal to Invalid_non_commercial_License_Period selects the machine-license
                // error, any other message the general read error.
                if (string.Compare(ex2.Message, enReturnCode.Invalid_non_commercial_License_Period.ToString(), true) == 0)
                {
                    CUtility.InvokeUIMethod(this, new UIMethodDelegate(delegate
                    {
                        try
                        {
                            Msg.Err(CClientGlobal.GetLocaleText("E_LIC_NOT_FOR_MACHINE", "License is not valid for this machine. Please contact FenreTor support."));
                            // Recorded only after Msg.Err returns, so MessageDisplayed stays false
                            // if showing the message throws.
                            m_MessageDisplayed = true;
                        }
                        catch
                        {
                            //Eat the Exception
                        }
                    }));
                    // The return code matches the branch's message, so the caller can tell the two
                    // license failures apart.
                    CloseSplashScreen(enReturnCode.Invalid_non_commercial_License_Period);
                }
                else
                {
                    CUtility.InvokeUIMethod(this, new UIMethodDelegate(delegate
                    {
                        try
                        {
                            Msg.Err(CClientGlobal.GetLocaleText("E_READING_LIC_FILE", "Error occurred while reading license file. Please contact FenreTor support."));
                            m_MessageDisplayed = true;
                        }
                        catch
                        {
                            //Eat the Exception
                        }
                    }));
                    CloseSplashScreen(enReturnCode.Fail_Read_License_File);
                }
                return;
            }
            #endregion

            #region Check whether primary database exists or needs to be created
            // ValidateFenreTor decides the path: success skips this block, Db_Open_Fail tries to
            // create the database, and any other failure asks the user for connection details.
            UpdateProgressMessage(CClientGlobal.GetLocaleText("CHECKING_DB_PLEASE_WAIT", "Checking database. Please wait...."));
            Thread.Sleep(250);
            retCode = CClientContext.Current.FenreTor.ValidateFenreTor();
            if (retCode != enReturnCode.Success)
            {
                if (retCode == enReturnCode.Db_Open_Fail)
                {
                    //Create database
                    UpdateProgressMessage(CClientGlobal.GetLocaleText("CREATING_DB_PLEASE_WAIT", "Creating database. Please wait...."));
                    // On success retCode becomes Success and start-up continues; on failure the
                    // splash closes with that code and the check after this block ends the thread.
                    retCode = CClientContext.Current.FenreTor.CreateOrUpgradeApplication(m_LanguageISO);
                    if (retCode != enReturnCode.Success)
                    {
                        CloseSplashScreen(retCode);
                    }
                }
                else
                {
                    // Only when a DBMS type is configured but both host and database name are
                    // blank is an automatic search tried, and only for SQL Server; other types go
                    // straight to the connection dialog.
                    if (!string.IsNullOrWhiteSpace(CAppConfig.PrimaryDBMSType)
                        && string.IsNullOrWhiteSpace(CAppConfig.PrimaryDBMSHost)
                        && string.IsNullOrWhiteSpace(CAppConfig.PrimaryDbName))
                    {
                        if (string.Compare(CAppConfig.PrimaryDBMSType, (enDbmsType.SQLServer).ToString(), true) == 0)
                        {
                            CUtility.InvokeUIMethod(this, new UIMethodDelegate(delegate
                            {
                                // The search runs under a wait dialog owned by the splash; when it
                                // returns a result, all six connection values are copied into
                                // CAppConfig and then pre-fill the dialog below.
                                WaitDialog.ShowWaitDialog(this,
                                CLocale.GetTextByName("FINDING_DATABASE", "Finding database..."),
                                CLocale.GetTextByName("FINDING_DATABASE_PLEASE_WAIT", "Finding database. Please wait..."),
                                    new UIMethodDelegate(delegate
                                    {
                                        Dictionary<string, string> _dicDbLocation = CDbConnectionExplorer.ExploreSqlServerDatabse(
                                            POSConstants.AppInfo.ToString(),
                                            POSConstants.AppInfo.ToString(),
                                            "FenreTor-" + CAppConfig.LangISO,
                                            "FenreTor");
                                        if (_dicDbLocation != null)
                                        {
                                            CAppConfig.PrimaryDBMSType = _dicDbLocation["DBMSType"];
                                            CAppConfig.PrimaryAuthentication = _dicDbLocation["Authentication"];
                                            CAppConfig.PrimaryDBMSHost = _dicDbLocation["DBMSHost"];
                                            CAppConfig.PrimaryDbName = _dicDbLocation["DbName"];
                                            CAppConfig.PrimaryDbUser = _dicDbLocation["DbUser"];
                                            CAppConfig.PrimaryDbPwd = _dicDbLocation["DbPwd"];
                                        }
                                    })
                                );
                                // Leaves only the delegate, not the loading thread; the connection
                                // dialog is still shown afterwards.
                                return;
                            }));
                        }
                    }

                    // Shown for any failure other than Db_Open_Fail, whether or not the search
                    // found something; fields start from CAppConfig, with SQL Server as the type
                    // when none is set.
                    CUtility.InvokeUIMethod(this, new UIMethodDelegate(delegate
                    {
                        //Any reason for not being able to connect to database, 
                        //always ask for database connection details.
                        try
                        {
                            using (DbConnectionDialog _dlgDbConnection = new DbConnectionDialog())
                            {
                                _dlgDbConnection.DBMSType = !string.IsNullOrWhiteSpace(CAppConfig.PrimaryDBMSType) ? CAppConfig.PrimaryDBMSType : enDbmsType.SQLServer.ToString();
                                _dlgDbConnection.AuthenticationType = CAppConfig.PrimaryAuthentication;
                                _dlgDbConnection.DbHost = CAppConfig.PrimaryDBMSHost;
                                _dlgDbConnection.Database = CAppConfig.PrimaryDbName;
                                _dlgDbConnection.DbUser = CAppConfig.PrimaryDbUser;
                                _dlgDbConnection.DbPassword = CAppConfig.PrimaryDbPwd;

                                // Owned by the splash so the dialog stays in front of it.
                                DialogResult _DialogResult = _dlgDbConnection.ShowDialog(this);
                                if (_DialogResult == DialogResult.OK)
                                {
                                    CAppConfig.PrimaryDBMSType = _dlgDbConnection.DBMSType;
                                    CAppConfig.PrimaryDBMSHost = _dlgDbConnection.DbHost;
                                    CAppConfig.PrimaryAuthentication = _dlgDbConnection.AuthenticationType;
                                    CAppConfig.PrimaryDbName = _dlgDbConnection.Database;
                                    CAppConfig.PrimaryDbUser = _dlgDbConnection.DbUser;
                                    CAppConfig.PrimaryDbPwd = _dlgDbConnection.DbPassword;
                                    // Persists the new connection details; start-up then ends with
                                    // DBSettings_Changed instead of retrying in this run.
                                    CAppConfig.SaveUpdate();

                                    retCode = enReturnCode.DBSettings_Changed;

                                    #region Check for clientMode == Reporting
                                    // Reporting clients re-read the license through the newly
                                    // saved connection, so the product name can reflect the
                                    // licensed edition.
                                    if (m_ClientMode == enClientMode.Reporting)
                                    {
                                        VMSettings _vmLicenseKey = null;
                                        if (CClientContext.Current.FenreTor.GetSettings(
                                                "LicenseKey",
                                                ref _vmLicenseKey) == enReturnCode.Success
                                            && _vmLicenseKey != null
                                            && !string.IsNullOrWhiteSpace(_vmLicenseKey.SettingName)
                                            && !string.IsNullOrWhiteSpace(_vmLicenseKey.SettingValueEx))
                                        {
                                            string _strLicenseKey = "";
                                            using (MemoryStream _msLicenseKey = new MemoryStream(Convert.FromBase64String(_vmLicenseKey.SettingValueEx)))
                                            {
                                                using (StreamReader _srLicenseKey = new StreamReader(_msLicenseKey))
                                                {
                                                    _strLicenseKey = _srLicenseKey.ReadToEnd();
                                                }
                                            }

                                            CLicenseInfo.INSTANCE.SetLicenseInfo(_strLicenseKey);

                                            if (CLicenseInfo.INSTANCE.IsValid)
                                            {
                                                POSConstants.AppInfo = new CAppInfo(CClientGlobal.GetLocaleText("FENRETOR", "FenreTor")
                                                                + " " + CClientGlobal.GetLocaleText(CLicenseInfo.INSTANCE.Edition.ToString(), CLicenseInfo.INSTANCE.Edition.ToString()),   // Name
                                                                POSConstants.AppInfo.Major,   // Major Version
                                                                POSConstants.AppInfo.Minor,   // Minor Version
                                                                POSConstants.AppInfo.Build,   // Build Number
                                                                POSConstants.AppInfo.Revision // Revision Number
                                                                );
                                            }
                                        }
                                    }
                                    #endregion

                                    // Closes the splash with DBSettings_Changed whether or not the
                                    // Reporting license was found.
                                    CloseSplashScreen(enReturnCode.DBSettings_Changed);
                                }
                                else if (_DialogResult == DialogResult.Cancel)
                                {
                                    // Cancel is reported separately from every other dialog
                                    // result, which falls through to DatabaseNotAvailable.
                                    retCode = enReturnCode.DbConnection_Cancelled;
                                    CloseSplashScreen(enReturnCode.DbConnection_Cancelled);
                                }
                                else
                                {
                                    retCode = enReturnCode.DatabaseNotAvailable;
                                    CloseSplashScreen(enReturnCode.DatabaseNotAvailable);
                                }
                            }
                        }
                        catch
                        {
                            //Report the database as not available
                            retCode = enReturnCode.DatabaseNotAvailable;
                            // A failure while showing or handling the dialog is reported as
                            // DatabaseNotAvailable.
                            CloseSplashScreen(enReturnCode.DatabaseNotAvailable);
                        }
                    }));
                }
            }
            // In the dialog case retCode already holds the failing ValidateFenreTor code whichever
            // dialog branch runs, so the thread ends here; a failed creation ends here too.
            if (retCode != enReturnCode.Success)
            {
                return;
            }
            #endregion

            #region Check whether License is valid in database
            // Reporting and Client installs must find a decodable LicenseKey in the database;
            // without it start-up stops with Fail_Read_License_File.
            if (m_ClientMode == enClientMode.Reporting || m_ClientMode == enClientMode.Client)
            {
                VMSettings _vmLicenseKey = null;
                if (CClientContext.Current.FenreTor.GetSettings(
                        "LicenseKey",
                        ref _vmLicenseKey) == enReturnCode.Success
                    && _vmLicenseKey != null
                    && !string.IsNullOrWhiteSpace(_vmLicenseKey.SettingName)
                    && !string.IsNullOrWhiteSpace(_vmLicenseKey.SettingValueEx))
                {
                    string _strLicenseKey = "";
                    using (MemoryStream _msLicenseKey = new MemoryStream(Convert.FromBase64String(_vmLicenseKey.SettingValueEx)))
                    {
                        using (StreamReader _srLicenseKey = new StreamReader(_msLicenseKey))
                        {
                            _strLicenseKey = _srLicenseKey.ReadToEnd();
                        }
                    }

                    CLicenseInfo.INSTANCE.SetLicenseInfo(_strLicenseKey);

                    // Only a valid license changes the product name; an invalid one is handled by
                    // the IsValid check after the locale texts load.
                    if (CLicenseInfo.INSTANCE.IsValid)
                    {
                        POSConstants.AppInfo = new CAppInfo(CClientGlobal.GetLocaleText("FENRETOR", "FenreTor")
                                        + " " + CClientGlobal.GetLocaleText(CLicenseInfo.INSTANCE.Edition.ToString(), CLicenseInfo.INSTANCE.Edition.ToString()),   // Name
                                        POSConstants.AppInfo.Major,   // Major Version
                                        POSConstants.AppInfo.Minor,   // Minor Version
                                        POSConstants.AppInfo.Build,   // Build Number
                                        POSConstants.AppInfo.Revision // Revision Number
                                        );
                    }
                }
                else
                {
                    try
                    {
                        // Skips the error box when the form is already disposed.
                        if (this.IsDisposed)
                        {
                            return;
                        }

                        CUtility.InvokeUIMethod(this, new UIMethodDelegate(delegate
                        {
                            try
                            {
                                Msg.Err(CClientGlobal.GetLocaleText("E_READING_LIC_FROM_DB", "Error occurred while reading license information from Database. Please contact Administrator/FenreTor support."));
                                m_MessageDisplayed = true;
                            }
                            catch
                            {
                                //Eat the Exception
                            }
                        }));
                    }
                    catch
                    {
                        //Eat the Exception
                    }
                    // Closes with the same code the license file failure uses, so the caller sees
                    // one code for both kinds of license read failure.
                    CloseSplashScreen(enReturnCode.Fail_Read_License_File);
                    return;
                }
            }
            else
            {
                #region Create local Database
                // StandAlone runs CreateOrUpgradeApplication here even when validation succeeded,
                // so its local database is created or brought up to date on every start.
                retCode = CClientContext.Current.FenreTor.CreateOrUpgradeApplication(m_LanguageISO);
                if (retCode != enReturnCode.Success)
                {
                    #region Database creation failed
                    // On failure the user sees the creation error and the splash closes with the
                    // code returned by CreateOrUpgradeApplication.
                    CUtility.InvokeUIMethod(this, new UIMethodDelegate(delegate
                    {
                        try
                        {
                            Msg.Err(CClientGlobal.GetLocaleText("E_CREATING_DB", "Error occurred while creating database/tables. Please contact FenreTor support."));
                            m_MessageDisplayed = true;
                        }
                        catch
                        {
                            //Eat the exception
                        }
                    }));
                    CloseSplashScreen(retCode);
                    return;
                    #endregion
                }

                #region Database Upgrade failed
                if (retCode != enReturnCode.Success)
                {
                    CUtility.InvokeUIMethod(this, new UIMethodDelegate(delegate
                    {
                        try
                        {
                            Msg.Err(CClientGlobal.GetLocaleText("E_UPGRADING_DB", "Error occurred while upgrading database/tables. Please contact FenreTor support."));
                            m_MessageDisplayed = true;
                        }
                        catch
                        {
                            //Eat the Exception
                        }
                    }));
                    CloseSplashScreen(retCode);
                    return;
                }
                #endregion
                #endregion
            }
            #endregion
            #endregion

            #region Add Audit Entry
            // Logs the start in the audit trail; StandAlone is recorded as back office and every
            // other mode as a sales terminal. The call's return value is ignored.
            CClientContext.Current.FenreTor.AddAuditEntry(
                new VMAuditEntry
                {
                    AuditIdPK = Guid.NewGuid().ToString(),
                    ActionDate = CDT.GetCurrentDateTime(),
                    OfficeIdFK = CAppConfig.OfficeId,
                    SalesDeskIdFK = CAppConfig.SalesDeskId,
                    ActionByUser = Environment.UserName,
                    AuditEntity = (m_ClientMode == enClientMode.StandAlone) ? "BACKOFFICE" : "SALES_TERMINAL",
                    Actions = (m_ClientMode == enClientMode.StandAlone) ? "BACKOFFICE_STARTING" : "SALESTERMINAL_STARTING"
                }
            );
            #endregion

            #region Set Language
            // The database is told the current language; any failure ends start-up with the
            // returned code.
            retCode = CClientContext.Current.FenreTor.SetLanguage(CLocale.LanguageISO);
            if (retCode != enReturnCode.Success)
            {
                CloseSplashScreen(retCode);
                return;
            }
            #endregion

            #region Load UI text
            UpdateProgressMessage(CClientGlobal.GetLocaleText("LOADING_DATA_FROM_DB", "Loading data from database. Please wait...."));
            Thread.Sleep(250);
            // The locale table is loaded for the current language, and CLocale is then switched to
            // use it as its text source; the progress message just above was fetched before this
            // switch.
            DataTable _dtLocales = new DataTable();
            CClientContext.Current.FenreTor.GetLocaleDataTable(CLocale.LanguageISO, ref _dtLocales);
            CLocale.LocaleSourceType = CLocale.enLocalSourceType.DataTable;
            CLocale.LocaleSource = _dtLocales;
            #endregion

            #region Load Enterprise Edition license from database
            // A valid license names the product by its edition, an invalid StandAlone license
            // falls back to Express and continues, and an invalid Client or Reporting license
            // stops here.
            if (CLicenseInfo.INSTANCE.IsValid)
            {
                POSConstants.AppInfo = new CAppInfo(CClientGlobal.GetLocaleText("FENRETOR", "FenreTor")
                                        + " " + CClientGlobal.GetLocaleText(CLicenseInfo.INSTANCE.Edition.ToString(), CLicenseInfo.INSTANCE.Edition.ToString()), // Name
                                        POSConstants.AppInfo.Major,   // Major Version
                                        POSConstants.AppInfo.Minor,   // Minor Version
                                        POSConstants.AppInfo.Build,   // Build Number
                                        POSConstants.AppInfo.Revision // Revision Number
                                        );
            }
            else if (m_ClientMode == enClientMode.StandAlone)
            {
                POSConstants.AppInfo = new CAppInfo(CClientGlobal.GetLocaleText("FENRETOR", "FenreTor")
                                // Name
                                + " " + CClientGlobal.GetLocaleText(enEdition.Express.ToString(), "Express"),
                                POSConstants.AppInfo.Major,   // Major Version
                                POSConstants.AppInfo.Minor,   // Minor Version
                                POSConstants.AppInfo.Build,   // Build Number
                                POSConstants.AppInfo.Revision // Revision Number
                                );
            }
            else
            {
                // All three branches close with the license singleton's ErrorCode; the split into
                // trial-expired, expired and other cases does not change the outcome.
                if (CLicenseInfo.INSTANCE.IsTrialExpired)
                {
                    #region License Expired
                    CloseSplashScreen(CLicenseInfo.INSTANCE.ErrorCode);
                    return;
                    #endregion
                }
                else if (CLicenseInfo.INSTANCE.IsLicenseExpired)
                {
                    #region License Renewal needed
                    CloseSplashScreen(CLicenseInfo.INSTANCE.ErrorCode);
                    return;
                    #endregion
                }
                else
                {
                    CloseSplashScreen(CLicenseInfo.INSTANCE.ErrorCode);
                    return;
                }
            }
            #endregion

            #region Load Settings
            UpdateProgressMessage(CClientGlobal.GetLocaleText("LOADING_SETTINGS_FROM_DB", "Loading settings from database. Please wait...."));
            Thread.Sleep(250);
            // One VMSettings instance is reused for each lookup; a global keeps its previous value
            // when LoadSetting returns false.
            using (VMSettings _vmSettings = new VMSettings())
            {
                if (_vmSettings.LoadSetting("SaleOrderGreetingsText"))
                {
                    CClientGlobal.SALE_ORDER_GREETINGS = _vmSettings.SettingValue;
                }
                if (_vmSettings.LoadSetting("SaleOrderTermsAndConditionsText"))
                {
                    CClientGlobal.SALE_ORDER_TERMS_AND_CONDITIONS = _vmSettings.SettingValue;
                }
                if (_vmSettings.LoadSetting("RestaurantSaleOrderGreetingsText"))
                {
                    CClientGlobal.RESTU_ORDER_GREETINGS= _vmSettings.SettingValue;
                }
                if (_vmSettings.LoadSetting("RestaurantSaleOrderTermsAndConditionsText"))
                {
                    CClientGlobal.RESTU_ORDER_TERMS_AND_CONDITIONS = _vmSettings.SettingValue;
                }
                if(_vmSettings.LoadSetting("QuotationsGreetingsText"))
                {
                    CClientGlobal.QUOTATION_GREETINGS = _vmSettings.SettingValue;
                }
                if(_vmSettings.LoadSetting("QuotationsTermsAndConditionsText"))
                {
                    CClientGlobal.QUOTATION_TERMS_AND_CONDITIONS = _vmSettings.SettingValue;
                }
            }
            #endregion

            #region Configure Edition

            UpdateProgressMessage(CClientGlobal.GetLocaleText("CONFIG_EDITION_PLEASE_WAIT", "Setting Edition. Please wait...."));
            Thread.Sleep(250);
            // The edition is set here and again in Finalize, both times from the license
            // singleton.
            CClientContext.Current.FenreTor.SetEdition(CLicenseInfo.INSTANCE.Edition);
            Thread.Sleep(250);

            #endregion

            #region Configure Client Mode
            UpdateProgressMessage(CClientGlobal.GetLocaleText("CONFIG_CLIENT_MODE_PLEASE_WAIT", "Setting Client Mode. Please wait...."));
            Thread.Sleep(250);
            // Client mode is set on the license singleton a second time; the Finalize step passes
            // the singleton's ClientMode on to the database context.
            CLicenseInfo.INSTANCE.SetClientMode(m_ClientMode);
            #endregion

            #region Apply GLOBAL_SETTINGS application wide settings
            UpdateProgressMessage(CClientGlobal.GetLocaleText("APPLYING_GLOBAL_SETTINGS_PLEASE_WAIT", "Applying global settings. Please wait...."));
            Thread.Sleep(250);
            VMSettings _vmSettings_General = new VMSettings();

            // GetSettingValue supplies a default string when the setting is missing, and ToInt32
            // takes a fallback: a stored "3" gives 3 decimal places, a missing setting gives "0",
            // "2" and "2".
            CLocale.DigitsAfterDecimalInNumber = CTypeHelper.ToInt32(_vmSettings_General.GetSettingValue("DigitsAfterDecimalInNumber", "0"), 0).Value;
            CLocale.DigitsAfterDecimalInAmount = CTypeHelper.ToInt32(_vmSettings_General.GetSettingValue("DigitsAfterDecimalInAmount", "2"), 2).Value;
            CLocale.DigitsAfterDecimalInQuantity = CTypeHelper.ToInt32(_vmSettings_General.GetSettingValue("DigitsAfterDecimalInQuantity", "2"), 2).Value;
            CLocale.DateTimeFormat = _vmSettings_General.GetSettingValue("DateTimeFormat", "dd-MM-yyyy hh:mm:ss tt");
            CLocale.DateFormat = _vmSettings_General.GetSettingValue("DateFormat", "dd-MM-yyyy");
            CLocale.TimeFormat = _vmSettings_General.GetSettingValue("TimeFormat", "hh:mm:ss tt");

            // A format stored as a blank value would pass through GetSettingValue unchanged, so
            // blank formats are reset here to the same defaults.
            if (string.IsNullOrWhiteSpace(CLocale.DateTimeFormat))
            {
                CLocale.DateTimeFormat = "dd-MM-yyyy hh:mm:ss tt";
            }
            if (string.IsNullOrWhiteSpace(CLocale.DateFormat))
            {
                CLocale.DateFormat = "dd-MM-yyyy";
            }
            if (string.IsNullOrWhiteSpace(CLocale.TimeFormat))
            {
                CLocale.TimeFormat = "hh:mm:ss tt";
            }
            #endregion

            #region Apply REPORTS_SETTINGS application wide settings
            // This step only posts its progress text and pauses; no report settings are read.
            UpdateProgressMessage(CClientGlobal.GetLocaleText("APPLYING_REPORTS_SETTINGS_PLEASE_WAIT", "Applying report settings. Please wait...."));
            Thread.Sleep(250);
            #endregion

            #region Finalize
            // The longest pause, 1000 ms, comes before the final edition and client mode are
            // pushed to the database context.
            UpdateProgressMessage(CClientGlobal.GetLocaleText("FINALIZING_PLEASE_WAIT", "Finalizing the load. Please wait...."));
            Thread.Sleep(1000);
            CClientContext.Current.FenreTor.SetEdition(CLicenseInfo.INSTANCE.Edition);
            CClientContext.Current.FenreTor.SetClientMode(CLicenseInfo.INSTANCE.ClientMode);

            // Only a run that reaches this point ends with Success.
            CloseSplashScreen(enReturnCode.Success);
            #endregion
        }
        #endregion

        #region Clean-up
        /// <summary>
        /// Disposing components also disposes the fade timer it owns, which stops further ticks.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Container created in InitializeComponent that owns the fade timer, so Dispose releases
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Label lblSlogan2;
        private System.Windows.Forms.Label lblSlogan1;
        private System.Windows.Forms.Label lblMessage;
        /// <summary>
        /// Enabled in the designer, so it ticks from creation without a Start call and drives
        /// timerChangeColor_Tick.
        /// </summary>
        private System.Windows.Forms.Timer timerChangeColor;
        /// <summary>
        /// The designer's placeholder text is replaced in the Load handler with the three-part
        /// version.
        /// </summary>
        private System.Windows.Forms.Label lblVersion;

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblSlogan2 = new System.Windows.Forms.Label();
            this.lblSlogan1 = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.timerChangeColor = new System.Windows.Forms.Timer(this.components);
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackgroundImage = global::ElteRio.FenreTor.Properties.Resources.Splash_Screen2;
            this.pnlMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlMain.Controls.Add(this.lblVersion);
            this.pnlMain.Controls.Add(this.lblSlogan2);
            this.pnlMain.Controls.Add(this.lblSlogan1);
            this.pnlMain.Controls.Add(this.lblMessage);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(500, 350);
            this.pnlMain.TabIndex = 3;
            // 
            // lblVersion
            // 
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.White;
            this.lblVersion.Location = new System.Drawing.Point(97, 49);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(57, 17);
            this.lblVersion.TabIndex = 6;
            this.lblVersion.Text = "v6.2.0.0";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSlogan2
            // 
            this.lblSlogan2.BackColor = System.Drawing.Color.Transparent;
            this.lblSlogan2.Font = new System.Drawing.Font("Arial Black", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSlogan2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(188)))), ((int)(((byte)(244)))));
            this.lblSlogan2.Location = new System.Drawing.Point(106, 168);
            this.lblSlogan2.Name = "lblSlogan2";
            this.lblSlogan2.Size = new System.Drawing.Size(329, 40);
            this.lblSlogan2.TabIndex = 5;
            this.lblSlogan2.Text = "Grow Your Business!";
            // 
            // lblSlogan1
            // 
            this.lblSlogan1.BackColor = System.Drawing.Color.Transparent;
            this.lblSlogan1.Font = new System.Drawing.Font("Arial Black", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSlogan1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(188)))), ((int)(((byte)(244)))));
            this.lblSlogan1.Location = new System.Drawing.Point(106, 126);
            this.lblSlogan1.Name = "lblSlogan1";
            this.lblSlogan1.Size = new System.Drawing.Size(329, 40);
            this.lblSlogan1.TabIndex = 4;
            this.lblSlogan1.Text = "Helping You to";
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(188)))), ((int)(((byte)(244)))));
            this.lblMessage.Location = new System.Drawing.Point(186, 302);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(287, 38);
            this.lblMessage.TabIndex = 3;
            this.lblMessage.Text = "Loading...";
            // 
            // timerChangeColor
            // 
            this.timerChangeColor.Enabled = true;
            this.timerChangeColor.Tick += new System.EventHandler(this.timerChangeColor_Tick);
            // 
            // SplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(500, 350);
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = global::ElteRio.FenreTor.Properties.Resources.system_icon_16x16;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplashScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FENRETOR";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SplashScreen_FormClosing);
            this.Load += new System.EventHandler(this.SplashScreen_Load);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
