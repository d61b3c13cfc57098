using System;
using System.Collections.Generic;
using System.IO;
using ElteRio.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using Xunit;

namespace Tests
{
    [Collection("Database")]
    public class DbContextTests
    {
        /// <summary>
        /// Points the program at a new, empty SQLite file the way CAppConfig does: through the
        /// settings file beside the application config file.
        /// </summary>
        static void UseNewDbFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "dbcontext-" + Guid.NewGuid().ToString("N") + ".db");
            File.WriteAllBytes(path, new byte[0]);
            File.WriteAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile + ".json",
                "{\"PrimaryDBMSType\":\"SQLite\",\"PrimaryDbName\":\"" + path.Replace("\\", "\\\\") + "\"}");
        }

        [Fact]
        public void FirstStartCreatesTheDatabaseThatValidationThenAccepts()
        {
            UseNewDbFile();
            using (CDbContext db = new CDbContext())
            {
                Assert.Equal(enReturnCode.E_DB_VALIDTAION, db.Validate());
                Assert.Equal(enReturnCode.Success, CLinkedPOSDbManager.CreateOrUpdateDbTables("UR"));
                Assert.Equal(enReturnCode.Success, db.Validate());

                List<LSTLanguages> languages = null;
                Assert.Equal(enReturnCode.Success, db.GetLanguagesList("UR", ref languages));
                Assert.Equal(new[] { "en:0", "ur:1" }, languages.ConvertAll(l => l.LanguageISO2 + ":" + l.IsDefault));
                List<LSTLanguageText> texts = null;
                Assert.Equal(enReturnCode.Success, db.GetLanguageText("EN", ref texts, -1, -1, "ACTIVE"));
                Assert.Equal("Active", Assert.Single(texts).LangText);

                // DbVersion is now current, so the next start leaves the database as it is.
                Assert.Equal(enReturnCode.Success, CLinkedPOSDbManager.CreateOrUpdateDbTables("UR"));
            }
        }

        [Fact]
        public void SavesUpdatesAndDeletesARowThroughTheContext()
        {
            UseNewDbFile();
            Assert.Equal(enReturnCode.Success, CLinkedPOSDbManager.CreateDbTables());
            using (CDbContext db = new CDbContext())
            {
                Assert.Equal(enReturnCode.Success, db.SaveUpdate(new LSTBanks { BankIdPK = 7, BankName = "Habib Bank" }));
                Assert.Equal(enReturnCode.Success, db.SaveUpdate(new LSTBanks { BankIdPK = 7, BankName = "HBL" }));

                LSTBanks bank = null;
                Assert.Equal(enReturnCode.Success, db.GetFirstOrDefault(ref bank, new { BankIdPK = 7 }));
                Assert.Equal("HBL", bank.BankName);

                Assert.Equal(enReturnCode.Success, db.SaveUpdate(bank, enEntityState.Deleted));
                Assert.Equal(enReturnCode.Success, db.GetFirstOrDefault(ref bank, new { BankIdPK = 7 }));
                Assert.Null(bank);
            }
        }

        [Fact]
        public void ADatabaseOfANewerVersionIsNotTouched()
        {
            UseNewDbFile();
            Assert.Equal(enReturnCode.Success, CLinkedPOSDbManager.CreateDbTables());
            using (CDbContext db = new CDbContext())
            {
                Assert.Equal(enReturnCode.Success, db.SaveUpdate(new Settings { SettingName = "DbVersion", SettingValue = "99.0.0.0" }));
                Assert.NotEqual(enReturnCode.Success, CLinkedPOSDbManager.CreateOrUpdateDbTables("EN"));

                List<LSTLanguages> languages = null;
                Assert.Equal(enReturnCode.Success, db.GetLanguagesList("EN", ref languages));
                Assert.Empty(languages);
            }
        }
    }
}
