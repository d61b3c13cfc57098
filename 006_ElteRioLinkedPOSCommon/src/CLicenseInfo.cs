using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using System;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("tests")]

namespace ElteRio.LinkedPOS.Common
{
    /// <summary>
    /// The licence of this installation, read from License.lic beside the program. The file holds
    /// one field a line, in the order the splash screen and the new licence dialog write it:
    /// 0 program unique id, 1 version, 2 licence id, 3 registration number, 4 created on,
    /// 5 valid from, 6 valid to (dates as year-month-day), 7 licence type, 8 licence period type,
    /// 9 licence status, 10 language ISO, 11 language name, 12 right to left, 13 nature of
    /// business, 14 business name, 15 email, 16 phone, 17 fax, 18 contact person, 19 mobile,
    /// 20 address, 21 city, 22 state or province, 23 zip code, 24 country ISO, 25 country name,
    /// 26 machine name, 27 processor id, 28 MAC address, 29 CRC, 30 CRC2, 31 logo (Base64).
    /// Validity is decided from the file and today's date; a file naming another edition than
    /// Express is not valid. Without a valid licence the edition is Express.
    /// </summary>
    public class CLicenseInfo : CProfile
    {
        private const string EXPRESS_PROGRAM_ID = "00000000-0000-0000-0000-000000000001";
        private const string PROFESSIONAL_PROGRAM_ID = "00000000-0000-0000-0000-000000000002";
        private const string ENTERPRISE_PROGRAM_ID = "00000000-0000-0000-0000-000000000003";

        private static readonly Object SyncLocker = new Object();
        private static CLicenseInfo m_INSTANCE = null;

        public static CLicenseInfo INSTANCE
        {
            get
            {
                if (m_INSTANCE == null)
                    lock (SyncLocker)
                        if (m_INSTANCE == null)
                            m_INSTANCE = new CLicenseInfo(Path.Combine(CUtility.ApplicationDirectory.FullName, "License.lic"));
                return m_INSTANCE;
            }
        }

        /// <summary>
        /// The mode the program runs in; CAppConfig sets it as soon as the settings are read.
        /// </summary>
        public static enClientMode CLIENT_MODE { get; set; }

        private readonly string m_LicenseFile;
        // False until a licence text has been read, from the file or from SetLicenseInfo.
        private bool m_Loaded = false;
        private enReturnCode m_LoadCode = enReturnCode.LICENSE_NOT_FOUND;
        private enEdition m_Edition = enEdition.Express;
        private DateTime m_ValidTo = DateTime.MinValue;
        private string m_MachineName = "";

        internal CLicenseInfo(string _LicenseFile)
        {
            m_LicenseFile = _LicenseFile;
            if (File.Exists(m_LicenseFile))
            {
                Load();
            }
        }

        public string LicenseId { get; private set; }
        public long RegistrationNumber { get; private set; }
        public int LicensePeriodTypeId { get; private set; }

        public bool ExistLicenseFile
        {
            get { return File.Exists(m_LicenseFile); }
        }

        public enClientMode ClientMode
        {
            get { return CLIENT_MODE; }
        }

        /// <summary>
        /// The edition the licence holds while it is valid; Express otherwise.
        /// </summary>
        public enEdition Edition
        {
            get { return IsValid ? m_Edition : enEdition.Express; }
        }

        public bool IsValid
        {
            get { return ErrorCode == enReturnCode.OK; }
        }

        public bool IsTrialExpired
        {
            get { return IsReadForThisMachine() && IsTrial && DateTime.Today > m_ValidTo; }
        }

        public bool IsLicenseExpired
        {
            get { return IsReadForThisMachine() && !IsTrial && DateTime.Today > m_ValidTo; }
        }

        /// <summary>
        /// Period type 0 is the licence the splash screen writes on first start; Trial is one the
        /// server issued for a trial period.
        /// </summary>
        private bool IsTrial
        {
            get { return LicensePeriodTypeId == 0 || LicensePeriodTypeId == (int)enLicensePeriodType.Trial; }
        }

        /// <summary>
        /// No device feature is named in the licence file, so none is licensed.
        /// </summary>
        public bool IsFaceRecognitionEnabled { get { return false; } }
        public bool IsFingerPrintEnabled { get { return false; } }
        public bool IsMagneticStripeReaderEnabled { get { return false; } }

        /// <summary>
        /// Success for a valid licence; otherwise why it is not valid. An expired trial or licence
        /// answers the code for the current client mode: back office is downgraded to Express,
        /// terminals and displays cannot run.
        /// </summary>
        public enReturnCode ErrorCode
        {
            get
            {
                EnsureLoaded();
                if (m_LoadCode != enReturnCode.OK)
                {
                    return m_LoadCode;
                }
                if (!IsReadForThisMachine())
                {
                    return enReturnCode.LICENSE_IS_NOT_VALID_FOR_THIS_MACHINE;
                }
                if (IsTrialExpired)
                {
                    switch (ClientMode)
                    {
                        case enClientMode.BackOffice:
                        case enClientMode.BackOfficeTerminal:
                            return enReturnCode.WARN_TRIAL_PERIOD_EXPIRED_DOWNGRADED_TO_EXPRESS;
                        case enClientMode.Terminal:
                            return enReturnCode.ERR_TRIAL_PERIOD_EXPIRED_TERMINAL_CANNOT_RUN;
                        case enClientMode.KitchenDisplaySystem:
                            return enReturnCode.ERR_TRIAL_PERIOD_EXPIRED_KDS_CANNOT_RUN;
                        case enClientMode.CustomerDisplaySystem:
                            return enReturnCode.ERR_TRIAL_PERIOD_EXPIRED_CDS_CANNOT_RUN;
                        default:
                            return enReturnCode.ERR_TRIAL_PERIOD_EXPIRED;
                    }
                }
                if (IsLicenseExpired)
                {
                    switch (ClientMode)
                    {
                        case enClientMode.BackOffice:
                        case enClientMode.BackOfficeTerminal:
                            return enReturnCode.ERR_LICENSE_PERIOD_EXPIRED_DOWNGRADED_TO_EXPRESS;
                        case enClientMode.Terminal:
                            return enReturnCode.ERR_LICENSE_PERIOD_EXPIRED_TERMINAL_CANNOT_RUN;
                        case enClientMode.KitchenDisplaySystem:
                            return enReturnCode.ERR_LICENSE_PERIOD_EXPIRED_KDS_CANNOT_RUN;
                        case enClientMode.CustomerDisplaySystem:
                            return enReturnCode.ERR_LICENSE_PERIOD_EXPIRED_CDS_CANNOT_RUN;
                        default:
                            return enReturnCode.ERR_LICENSE_PERIOD_EXPIRED_CANNOT_RUN;
                    }
                }
                return enReturnCode.OK;
            }
        }

        /// <summary>
        /// The program unique id written as the first line of a licence for the given edition.
        /// </summary>
        public string GetProgramUniqueId(enEdition _Edition)
        {
            switch (_Edition)
            {
                case enEdition.Enterprise:
                    return ENTERPRISE_PROGRAM_ID;
                case enEdition.Professional:
                    return PROFESSIONAL_PROGRAM_ID;
                default:
                    return EXPRESS_PROGRAM_ID;
            }
        }

        public void SetEdition(enEdition _Edition)
        {
            m_Edition = _Edition;
        }

        public void SetClientMode(enClientMode _ClientMode)
        {
            CLIENT_MODE = _ClientMode;
        }

        /// <summary>
        /// Takes the licence from its text (a License.lic stored in the database) instead of the
        /// file beside the program.
        /// </summary>
        public void SetLicenseInfo(string _LicenseText)
        {
            lock (SyncLocker)
            {
                Parse(_LicenseText);
            }
        }

        /// <summary>
        /// The splash screen writes License.lic on first start after this object was made, so a
        /// file that appears later is read on the next question asked.
        /// </summary>
        private void EnsureLoaded()
        {
            if (!m_Loaded && File.Exists(m_LicenseFile))
            {
                lock (SyncLocker)
                {
                    if (!m_Loaded)
                    {
                        Load();
                    }
                }
            }
        }

        private void Load()
        {
            string l_Text;
            try
            {
                l_Text = File.ReadAllText(m_LicenseFile);
            }
            catch
            {
                m_Loaded = true;
                m_LoadCode = enReturnCode.ERR_LOADING_LICENSE;
                return;
            }
            Parse(l_Text);
        }

        private void Parse(string _LicenseText)
        {
            m_Loaded = true;
            m_LoadCode = enReturnCode.ERR_LOADING_LICENSE;
            string[] l_Lines = (_LicenseText ?? "").Split('\n');
            Func<int, string> field = (i) => i < l_Lines.Length ? l_Lines[i].Trim() : "";

            DateTime l_ValidTo;
            long l_RegistrationNumber;
            int l_LicensePeriodTypeId;
            // The fields up to the period type must all be there and readable; later ones may be
            // blank.
            if (l_Lines.Length < 9
                || !long.TryParse(field(3), NumberStyles.Integer, CultureInfo.InvariantCulture, out l_RegistrationNumber)
                || !DateTime.TryParseExact(field(6), "yyyy-M-d", CultureInfo.InvariantCulture, DateTimeStyles.None, out l_ValidTo)
                || !int.TryParse(field(8), NumberStyles.Integer, CultureInfo.InvariantCulture, out l_LicensePeriodTypeId))
            {
                return;
            }

            string l_ProgramId = field(0);
            m_Edition = string.Compare(l_ProgramId, ENTERPRISE_PROGRAM_ID, true) == 0 ? enEdition.Enterprise
                : string.Compare(l_ProgramId, PROFESSIONAL_PROGRAM_ID, true) == 0 ? enEdition.Professional
                : enEdition.Express;
            LicenseId = field(2);
            RegistrationNumber = l_RegistrationNumber;
            m_ValidTo = l_ValidTo;
            LicensePeriodTypeId = l_LicensePeriodTypeId;
            LanguageISO = field(10);
            BusinessName = field(14);
            Email = field(15);
            Phone = field(16);
            Fax = field(17);
            Mobile = field(19);
            Address = field(20);
            City = field(21);
            StateOrProvince = field(22);
            ZipCode = field(23);
            CountryISO = field(24);
            CountryName = field(25);
            m_MachineName = field(26);
            Logo = null;
            if (field(31).Length > 4)
            {
                try { Logo = Convert.FromBase64String(field(31)); }
                catch (FormatException) { }
            }
            // Only the licence server issues Professional or Enterprise, and no licence of the
            // server can be checked here: a text naming either is not valid, so the edition is Express.
            m_LoadCode = m_Edition == enEdition.Express ? enReturnCode.OK : enReturnCode.E_INVALID_LIC;
        }

        /// <summary>
        /// True once a licence has been read and it names no other machine. The licence the splash
        /// screen writes names no machine.
        /// </summary>
        private bool IsReadForThisMachine()
        {
            EnsureLoaded();
            return m_LoadCode == enReturnCode.OK
                && (string.IsNullOrWhiteSpace(m_MachineName) || string.Compare(m_MachineName, CUtility.GetComputerName(), true) == 0);
        }
    }
}
