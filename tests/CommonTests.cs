using System;
using System.Data;
using ElteRio.Common;
using Xunit;

namespace Tests
{
    public class CommonTests
    {
        [Fact]
        public void LocaleTextsComeFromTheLocaleTableWithFallback()
        {
            DataTable table = new DataTable();
            table.Columns.Add("TextId");
            table.Columns.Add("LangText");
            table.Rows.Add("TOTAL", "کل رقم");
            table.Rows.Add("PAID", " ");
            CLocale.LocaleSourceType = CLocale.enLocalSourceType.DataTable;
            CLocale.LocaleSource = table;
            try
            {
                Assert.True(CLocale.IsLoaded);
                Assert.Equal("کل رقم", CLocale.GetTextByName("total", "Total"));
                Assert.Equal("Paid", CLocale.GetTextByName("PAID", "Paid"));
                Assert.Equal("Missing", CLocale.GetTextByName("NO_SUCH_TEXT", "Missing"));
                Assert.Equal("SAVE", CLocale.SetControlText("SAVE"));
            }
            finally
            {
                CLocale.LocaleSource = null;
            }
            Assert.False(CLocale.IsLoaded);
            Assert.Equal("Total", CLocale.GetTextByName("TOTAL", "Total"));
        }

        [Fact]
        public void LanguageGivesDirectionAndName()
        {
            string iso = CLocale.LanguageISO;
            try
            {
                CLocale.LanguageISO = LanguageConstants.LANGUAGE_ISO_URDU___;
                Assert.True(CLocale.RightToLeft);
                Assert.Equal("Urdu", CLocale.LanguageFullName);
                CLocale.LanguageISO = "en";
                Assert.False(CLocale.RightToLeft);
                Assert.Equal("English", CLocale.LanguageFullName);
            }
            finally
            {
                CLocale.LanguageISO = iso;
            }
        }

        [Fact]
        public void AmountsRoundToLocaleDigits()
        {
            Assert.Equal(2.34m, CTypeHelper.Round(2.345m));
            Assert.Equal(2.35m, CTypeHelper.Round(2.345m, false));
            Assert.Equal("1.500", CFormatHelper.FormatNumber(1.5m, 3));
        }

        [Fact]
        public void DatesParseWithLocaleFormatWhenNoneGiven()
        {
            DateTime fallback = new DateTime(2000, 1, 1);
            Assert.Equal(new DateTime(2024, 3, 5, 13, 2, 3), CTypeHelper.ToDateTime("05-03-2024 01:02:03 PM", null, fallback));
            Assert.Equal(fallback, CTypeHelper.ToDateTime("2024/03/05", null, fallback));
        }

        [Fact]
        public void DateTimeStringKeepsAfternoonHours()
        {
            Assert.Equal("2/3/2020 15:05:00", CTypeHelper.ToDateTimeString(new DateTime(2020, 3, 2, 15, 5, 0)));
        }

        [Fact]
        public void EnumsAndKeyValuesParse()
        {
            Assert.Equal(enPENSTYLES.PS_DOT, "ps_dot".ToEnum(typeof(enPENSTYLES)));
            Assert.Null("nothing".ToEnum(typeof(enPENSTYLES)));
            Assert.Equal(enPENSTYLES.PS_DASH, CTypeHelper.ToEnum("", typeof(enPENSTYLES), enPENSTYLES.PS_DASH));
            var map = CTypeHelper.ToKeyVaueDictionary("a:1; b : 2;c");
            Assert.Equal("2", map["b"]);
            Assert.Equal("", map["c"]);
        }

        [Fact]
        public void CountryIsReadFromItsTextForm()
        {
            CCountry country = new CCountry("X:DE;EUR;Germany;Deutschland;49");
            Assert.Equal("DE", country.ISO);
            Assert.Equal("Deutschland", country.NativeName);
            Assert.Equal("49", country.Code);
            Assert.Null(new CCountry("X:DE;EUR;Germany").ISO);
        }
    }
}
