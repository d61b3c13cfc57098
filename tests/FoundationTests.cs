using System;
using System.IO;
using System.Text;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using Xunit;

namespace Tests
{
    public class FoundationTests
    {
        // License.lic in the layout SplashScreenRTL writes on first start (one field a line).
        static string Lic(enEdition edition, DateTime expiry, string periodType = "0", string machine = "", string path = null)
        {
            Func<DateTime, string> d = t => $"{t.Year}-{t.Month}-{t.Day}";
            var l = new string[32];
            for (int i = 0; i < l.Length; i++) l[i] = "";
            l[0] = CLicenseInfo.INSTANCE.GetProgramUniqueId(edition); l[1] = "2"; l[2] = Guid.NewGuid().ToString(); l[3] = "-1";
            l[4] = l[5] = d(DateTime.Today); l[6] = d(expiry); l[7] = "0"; l[8] = periodType; l[9] = "0"; l[10] = "EN";
            l[13] = "General Stores"; l[14] = "LinkedPOS Stores Network"; l[15] = "info@pos-helpdesk.example";
            l[21] = "Sampletown"; l[24] = "GB"; l[26] = machine;
            path = path ?? Path.GetTempFileName();
            File.WriteAllText(path, string.Join(Environment.NewLine, l) + Environment.NewLine, Encoding.UTF8);
            return path;
        }

        [Fact]
        public void ReturnCodeMessages_ByLanguage_FallBackToGenericEnglish()
        {
            Assert.Equal("You don't have permission to perform this action.", MsgMap.INST[MsgMap.EN, enReturnCode.ERR_ACCESS_DENIED]);
            Assert.Equal("آپ کو یہ کام کرنے کی اجازت نہیں ہے۔", MsgMap.INST["ur", "err_access_denied"]);
            Assert.Equal("Unknown error occurred.", MsgMap.INST["FR", enReturnCode.ERR_ACCESS_DENIED]);
            Assert.Equal("Unknown error occurred.", MsgMap.INST[MsgMap.UR, (enReturnCode)987654]);
        }

        [Fact]
        public void ReturnCodeMessages_AnyNameOfACode_FindsItsText()
        {
            Assert.Equal(MsgMap.INST[MsgMap.EN, enReturnCode.ERR_ACCESS_DENIED], MsgMap.INST[MsgMap.EN, "PermissionDenied"]);
            Assert.Equal("Bank Name cannot be empty.", MsgMap.INST[MsgMap.EN, "RetErrInvalidBankName"]);
        }

        [Fact]
        public void Validator_BoundsAndEmail()
        {
            Assert.Equal(enReturnCode.OK, CValidator.ValidateInt(10, 0, 10));
            Assert.Equal(enReturnCode.MINIMUM_VALUE_REQUIRED, CValidator.ValidateInt(-1));
            Assert.Equal(enReturnCode.MINIMUM_VALUE_REQUIRED, CValidator.ValidateInt(5, 10, 0));
            Assert.Equal(enReturnCode.EXCEED_FROM_MAX_VALUE, CValidator.ValidateDecimal(2147483648m));
            Assert.Equal(enReturnCode.EXCEED_FROM_MAX_VALUE, CValidator.ValidateString(new string('x', 256)));
            Assert.Equal(enReturnCode.OK, CValidator.IsValidEmail("info@pos-helpdesk.example"));
            Assert.Equal(enReturnCode.EMAIL_INVALID, CValidator.IsValidEmail("no-at-sign"));
            Assert.Equal(enReturnCode.EMAIL_INVALID, CValidator.IsValidEmail("  "));
        }

        [Theory]
        [InlineData("3:15 PM", 15)]
        [InlineData("12:30 PM", 12)]
        [InlineData("12:30 AM", 0)]
        [InlineData("3:15 pm", 3)]
        [InlineData("13:00 PM", -1)]
        [InlineData("3 PM", -1)]
        public void ParseTime_Gives24HourOrMinusOne(string text, int hour)
        {
            Assert.Equal(hour, CDT.ParseTime(text));
        }

        [Fact]
        public void License_ExpressWrittenOnFirstStart_IsValid()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".lic");
            var lic = new CLicenseInfo(path);
            Assert.False(lic.ExistLicenseFile);
            Assert.Equal(enReturnCode.LICENSE_NOT_FOUND, lic.ErrorCode);
            Lic(enEdition.Express, DateTime.Today.AddYears(25), path: path); // the splash writes it after asking
            Assert.True(lic.IsValid);
            Assert.Equal(enEdition.Express, lic.Edition);
            Assert.Equal("LinkedPOS Stores Network", lic.BusinessName);
            Assert.Equal("GB", ((CProfile)lic).CountryISO);
            Assert.Equal(-1, lic.RegistrationNumber);
            Assert.Equal(0, lic.LicensePeriodTypeId);
            File.Delete(path);
        }

        [Fact]
        public void License_Expiry_StopsTerminalsAndDowngradesBackOffice()
        {
            enClientMode mode = CLicenseInfo.CLIENT_MODE;
            try
            {
                var trial = new CLicenseInfo(Lic(enEdition.Express, DateTime.Today.AddDays(-1)));
                var lastDay = new CLicenseInfo(Lic(enEdition.Express, DateTime.Today));
                var paid = new CLicenseInfo(Lic(enEdition.Express, DateTime.Today.AddDays(-1), "2"));
                trial.SetClientMode(enClientMode.Terminal);
                Assert.True(trial.IsTrialExpired);
                Assert.False(trial.IsValid);
                Assert.Equal(enEdition.Express, trial.Edition);
                Assert.Equal(enReturnCode.ERR_TRIAL_PERIOD_EXPIRED_TERMINAL_CANNOT_RUN, trial.ErrorCode);
                Assert.True(lastDay.IsValid);
                Assert.True(paid.IsLicenseExpired && !paid.IsTrialExpired);
                Assert.Equal(enReturnCode.ERR_LICENSE_PERIOD_EXPIRED_TERMINAL_CANNOT_RUN, paid.ErrorCode);
                trial.SetClientMode(enClientMode.BackOffice);
                Assert.Equal(enReturnCode.WARN_TRIAL_PERIOD_EXPIRED_DOWNGRADED_TO_EXPRESS, trial.ErrorCode);
                Assert.Equal(enReturnCode.ERR_LICENSE_PERIOD_EXPIRED_DOWNGRADED_TO_EXPRESS, paid.ErrorCode);
            }
            finally { CLicenseInfo.CLIENT_MODE = mode; }
        }

        [Fact]
        public void License_MalformedOtherMachineOrFromDatabase()
        {
            string bad = Path.GetTempFileName();
            File.WriteAllText(bad, "not a licence\n");
            var malformed = new CLicenseInfo(bad);
            Assert.True(malformed.ExistLicenseFile);
            Assert.Equal(enReturnCode.ERR_LOADING_LICENSE, malformed.ErrorCode);
            Assert.Equal(enEdition.Express, malformed.Edition);

            var other = new CLicenseInfo(Lic(enEdition.Express, DateTime.Today.AddYears(1), "2", "NOT-" + Environment.MachineName));
            Assert.Equal(enReturnCode.LICENSE_IS_NOT_VALID_FOR_THIS_MACHINE, other.ErrorCode);

            // A terminal takes the licence text stored in the database.
            malformed.SetLicenseInfo(File.ReadAllText(Lic(enEdition.Express, DateTime.Today.AddYears(1), "2")));
            Assert.True(malformed.IsValid);
        }

        [Fact]
        public void License_HandMadeEnterpriseFile_IsNotValidAndRunsAsExpress()
        {
            // Only the licence server issues a paid edition; a file naming one passes for none.
            var lic = new CLicenseInfo(Lic(enEdition.Enterprise, DateTime.Today.AddYears(5)));
            Assert.False(lic.IsValid);
            Assert.Equal(enEdition.Express, lic.Edition);
        }
    }
}
