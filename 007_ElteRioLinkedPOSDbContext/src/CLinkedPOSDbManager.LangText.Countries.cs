/*
 * Builds the seed set of country-name text rows for the EN and UR keys by appending add commands
 * to lists the caller owns. The one static method, CreateCountriesLangText, takes a dictionary of
 * command lists. For every TextId it creates an LSTLanguageText under EN, wraps it in EntityAdd
 * and appends it to the EN list, then does the same for UR. The two lists therefore grow in
 * lockstep and share positions. All 236 pairs set EntrySourceId to 0; 215 also set Editable to 0,
 * while 21 leave it at the type's default, and one TextId, INVSSAVERR, is a message rather than a
 * country.
 */
using System;
using System.Collections.Generic;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.OrderRouting;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using Newtonsoft.Json;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CLinkedPOSDbManager
    {
        #region Countires LangText

        #region Addition DbCommand

        /// <summary>
        /// Only appends and never removes or replaces, so a second call with the same dictionary
        /// adds every row again and leaves each list with duplicate TextIds. Both
        /// LangTextCommands[EN] and LangTextCommands[UR] must already exist and be non-null. A
        /// missing key makes the Dictionary indexer throw KeyNotFoundException, and a null
        /// dictionary or list throws NullReferenceException. Nothing is rolled back on such a
        /// failure: if UR is missing, the EN list already holds AFGHANISTAN when the throw happens.
        /// Starting from two empty lists, each ends with 236 entries, and index k in both lists
        /// holds the rows for the same TextId.
        /// </summary>
        public static void CreateCountriesLangText(Dictionary<String, List<EntityBase>> LangTextCommands)
        {
            // First append: on empty lists this AFGHANISTAN row takes EN index 0; if the EN list
            // already held n items on entry, it takes index n, and every later row shifts by the
            // same n.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "AFGHANISTAN",
                LangText = "Afghanistan",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // The LSTLanguageText is built with UR, the same key used to pick the list, so a row
            // and its list agree; AFGHANISTAN now sits at UR index 0, and each list is one row
            // longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "AFGHANISTAN",
                LangText = "افغانستان",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ALBANIA takes EN index 1 on an empty start; each later pair moves the index up by
            // exactly one.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "ALBANIA",
                LangText = "Albania",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ALBANIA at UR index 1 matches its EN partner, because each EN append is followed by
            // exactly one UR append.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "ALBANIA",
                LangText = "البانيا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ALGERIA takes EN index 2 when both lists start empty.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "ALGERIA",
                LangText = "Algeria",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ALGERIA at UR index 2; each list is now 3 rows longer than on entry.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "ALGERIA",
                LangText = "الجزائر",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // AMERICAN_SAMOA takes EN index 3; the underscore form is the key, while LangText
            // holds the spaced form shown to users.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "AMERICAN_SAMOA",
                LangText = "American Samoa",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // AMERICAN_SAMOA at UR index 3; the TextId is repeated verbatim so both rows carry the
            // same key.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "AMERICAN_SAMOA",
                LangText = "امریکی سمووا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ANDORRA takes EN index 4 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "ANDORRA",
                LangText = "Andorra",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ANDORRA at UR index 4, so both lists are now 5 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "ANDORRA",
                LangText = "انڈورا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ANGOLA takes EN index 5 when the method starts on empty lists.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "ANGOLA",
                LangText = "Angola",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ANGOLA at UR index 5; the pair keeps both counts equal at 6.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "ANGOLA",
                LangText = "انگولا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ANGUILLA takes EN index 6; like its neighbours, it sets both EntrySourceId and
            // Editable to 0.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "ANGUILLA",
                LangText = "Anguilla",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ANGUILLA at UR index 6, sharing its position with the EN row as every earlier pair
            // does.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "ANGUILLA",
                LangText = "اینگویلا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ANTARCTICA takes EN index 7 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "ANTARCTICA",
                LangText = "Antarctica",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ANTARCTICA at UR index 7; both counts are now 8.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "ANTARCTICA",
                LangText = "انٹارکٹیکا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ANTIGUA_AND_BARBUDA takes EN index 8; LangText keeps the capital in "And" exactly as
            // written.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "ANTIGUA_AND_BARBUDA",
                LangText = "Antigua And Barbuda",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ANTIGUA_AND_BARBUDA at UR index 8 under the same multi-word TextId.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "ANTIGUA_AND_BARBUDA",
                LangText = "اینٹیگوا و بار بوڈا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ARGENTINA takes EN index 9 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "ARGENTINA",
                LangText = "Argentina",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ARGENTINA at UR index 9; ten pairs are now queued, so each list is 10 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "ARGENTINA",
                LangText = "ارجنٹائن",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ARMENIA takes EN index 10.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "ARMENIA",
                LangText = "Armenia",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ARMENIA at UR index 10, which keeps the positions in the two lists aligned.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "ARMENIA",
                LangText = "آرمینیا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ARUBA takes EN index 11 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "ARUBA",
                LangText = "Aruba",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ARUBA at UR index 11; both lists are now 12 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "ARUBA",
                LangText = "اربا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ASCENSION_ISLAND takes EN index 12; it is a separate TextId from
            // SAINT_HELENA,_ASCENSION_AND_TRISTAN_DA_CUNHA at index 173, and nothing here links
            // the two rows.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "ASCENSION_ISLAND",
                LangText = "Ascension Island",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ASCENSION_ISLAND at UR index 12, the partner of the EN row above.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "ASCENSION_ISLAND",
                LangText = "جزائر ایلانڈ",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // AUSTRALIA takes EN index 13 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "AUSTRALIA",
                LangText = "Australia",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // AUSTRALIA at UR index 13; both counts are now 14.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "AUSTRALIA",
                LangText = "آسٹریلیا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // AUSTRIA takes EN index 14; its TextId differs from AUSTRALIA's, so the two stay
            // distinct keys.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "AUSTRIA",
                LangText = "Austria",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // AUSTRIA at UR index 14, so both lists are 15 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "AUSTRIA",
                LangText = "آسٹریا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // AZERBAIJAN takes EN index 15, the last pair starting with A.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "AZERBAIJAN",
                LangText = "Azerbaijan",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // AZERBAIJAN at UR index 15; sixteen pairs are queued so far.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "AZERBAIJAN",
                LangText = "آذربایجان",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // BAHAMAS takes EN index 16 and sets only EntrySourceId. Editable is not assigned, so
            // the row keeps whatever value the LSTLanguageText constructor or field default gives
            // it, not the explicit 0 used above.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "BAHAMAS",
                LangText = "Bahamas",
                EntrySourceId = 0
            }));


            // The UR row for BAHAMAS, at index 16, omits Editable in the same way, so the pair
            // matches itself but differs from the pairs that set 0.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "BAHAMAS",
                LangText = "بہاماس",
                EntrySourceId = 0
            }));


            // BAHRAIN takes EN index 17 and also leaves Editable unset; the trailing comma after
            // EntrySourceId is legal in a C# object initializer and changes nothing.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "BAHRAIN",
                LangText = "Bahrain",
                EntrySourceId = 0,
            }));


            // BAHRAIN at UR index 17, with Editable likewise left at its default.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "BAHRAIN",
                LangText = "بحرین",
                EntrySourceId = 0,
            }));


            // BANGLADESH takes EN index 18 and goes back to setting Editable = 0 explicitly.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "BANGLADESH",
                LangText = "Bangladesh",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // BANGLADESH at UR index 18; both lists are now 19 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "BANGLADESH",
                LangText = "بنگلہ دیش",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // BARBADOS takes EN index 19 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "BARBADOS",
                LangText = "Barbados",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // BARBADOS at UR index 19; after this pair each list holds 20 new rows.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "BARBADOS",
                LangText = "بارباڈوس",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // BELARUS takes EN index 20.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "BELARUS",
                LangText = "Belarus",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // BELARUS at UR index 20, with both counts now at 21.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "BELARUS",
                LangText = "بیلاروس",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // BELGIUM takes EN index 21 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "BELGIUM",
                LangText = "Belgium",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // BELGIUM at UR index 21; each list is now 22 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "BELGIUM",
                LangText = "بیلجیم",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // BELIZE takes EN index 22.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "BELIZE",
                LangText = "Belize",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // BELIZE at UR index 22, so both counts reach 23.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "BELIZE",
                LangText = "بیلیز",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // BENIN takes EN index 23 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "BENIN",
                LangText = "Benin",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // BENIN at UR index 23; each list is now 24 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "BENIN",
                LangText = "بینن",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // BERMUDA takes EN index 24.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "BERMUDA",
                LangText = "Bermuda",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // BERMUDA at UR index 24; both counts are now 25.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "BERMUDA",
                LangText = "برمودا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // BHUTAN takes EN index 25 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "BHUTAN",
                LangText = "Bhutan",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // BHUTAN at UR index 25, so each list is 26 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "BHUTAN",
                LangText = "بھوٹان",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // BOLIVIA takes EN index 26. The TextId holds a comma as well as underscores and is
            // stored verbatim, so code matching on it needs the comma too; Editable is again left
            // unset.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "BOLIVIA,_PLURINATIONAL_STATE_OF",
                LangText = "Bolivia, Plurinational State Of",
                EntrySourceId = 0
            }));


            // BOLIVIA at UR index 26, with the same comma-bearing TextId and no Editable
            // assignment.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "BOLIVIA,_PLURINATIONAL_STATE_OF",
                LangText = "بولیویا، پلورنیشنل ریاست",
                EntrySourceId = 0
            }));


            // BONAIRE,_SAINT_EUSTATIUS_AND_SABA takes EN index 27; it is another comma TextId, and
            // Editable is unset.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "BONAIRE,_SAINT_EUSTATIUS_AND_SABA",
                LangText = "Bonaire, Saint Eustatius And Saba",
                EntrySourceId = 0
            }));


            // BONAIRE at UR index 27, with the same TextId and the same omission of Editable.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "BONAIRE,_SAINT_EUSTATIUS_AND_SABA",
                LangText = "بونیر، سٹی آسٹرتیس اور صبا",
                EntrySourceId = 0
            }));


            // BOSNIA_AND_HERZEGOVINA takes EN index 28 with Editable unset; its English LangText
            // writes "and" in lowercase, and the text is stored exactly as given.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "BOSNIA_AND_HERZEGOVINA",
                LangText = "Bosnia and Herzegovina",
                EntrySourceId = 0
            }));


            // BOSNIA_AND_HERZEGOVINA at UR index 28, with Editable unset as in its EN partner.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "BOSNIA_AND_HERZEGOVINA",
                LangText = "بوسنیا اور ہرزیگوینا",
                EntrySourceId = 0
            }));


            // BOTSWANA takes EN index 29; it is the fourth pair in a row without Editable.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "BOTSWANA",
                LangText = "Botswana",
                EntrySourceId = 0,
            }));


            // BOTSWANA at UR index 29; both lists are now 30 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "BOTSWANA",
                LangText = "بوٹسوانا",
                EntrySourceId = 0,
            }));


            // BOUVET_ISLAND takes EN index 30; it is the fifth consecutive pair that leaves
            // Editable at its default.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "BOUVET_ISLAND",
                LangText = "Bouvet Island",
                EntrySourceId = 0,
            }));


            // BOUVET_ISLAND at UR index 30, also without Editable.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "BOUVET_ISLAND",
                LangText = "بولیو جزیرہ",
                EntrySourceId = 0,
            }));


            // BRAZIL takes EN index 31 and sets Editable = 0 again, as most rows do.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "BRAZIL",
                LangText = "Brazil",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // BRAZIL at UR index 31; both counts are now 32.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "BRAZIL",
                LangText = "برازیل",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // BRITISH_INDIAN_OCEAN_TERRITORY takes EN index 32 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "BRITISH_INDIAN_OCEAN_TERRITORY",
                LangText = "British Indian Ocean Territory",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // BRITISH_INDIAN_OCEAN_TERRITORY at UR index 32 under the identical TextId.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "BRITISH_INDIAN_OCEAN_TERRITORY",
                LangText = "برٹش انڈین اوقیانوس علاقہ",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // BRUNEI_DARUSSALAM takes EN index 33.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "BRUNEI_DARUSSALAM",
                LangText = "Brunei Darussalam",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // BRUNEI_DARUSSALAM at UR index 33; each list is now 34 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "BRUNEI_DARUSSALAM",
                LangText = "برونائی داراللام",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // BULGARIA takes EN index 34 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "BULGARIA",
                LangText = "Bulgaria",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // BULGARIA at UR index 34, so both counts reach 35.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "BULGARIA",
                LangText = "بلغاریہ",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // BURKINA_FASO takes EN index 35.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "BURKINA_FASO",
                LangText = "Burkina Faso",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // BURKINA_FASO at UR index 35; each list is now 36 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "BURKINA_FASO",
                LangText = "برکینا فاسو",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // BURUNDI takes EN index 36, the last pair starting with B.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "BURUNDI",
                LangText = "Burundi",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // BURUNDI at UR index 36; both counts are now 37.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "BURUNDI",
                LangText = "برونڈی",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // CAMBODIA takes EN index 37 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "CAMBODIA",
                LangText = "Cambodia",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // CAMBODIA at UR index 37, so each list is 38 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "CAMBODIA",
                LangText = "کمبوڈیا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // CAMEROON takes EN index 38.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "CAMEROON",
                LangText = "Cameroon",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // CAMEROON at UR index 38; both counts reach 39.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "CAMEROON",
                LangText = "کیمرون",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // CANADA takes EN index 39 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "CANADA",
                LangText = "Canada",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // CANADA at UR index 39; forty pairs are now queued.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "CANADA",
                LangText = "کینیڈا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // CAPE_VERDE takes EN index 40.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "CAPE_VERDE",
                LangText = "Cape Verde",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // CAPE_VERDE at UR index 40; each list is now 41 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "CAPE_VERDE",
                LangText = "کیپ وردے",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // CAYMAN_ISLANDS takes EN index 41 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "CAYMAN_ISLANDS",
                LangText = "Cayman Islands",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // CAYMAN_ISLANDS at UR index 41, so both counts are 42.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "CAYMAN_ISLANDS",
                LangText = "جزائر کیمن",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // CENTRAL_AFRICAN_REPUBLIC takes EN index 42.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "CENTRAL_AFRICAN_REPUBLIC",
                LangText = "Central African Republic",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // CENTRAL_AFRICAN_REPUBLIC at UR index 42; each list is now 43 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "CENTRAL_AFRICAN_REPUBLIC",
                LangText = "مرکزی افریقی جمہوریت",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // CHAD takes EN index 43 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "CHAD",
                LangText = "Chad",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // CHAD at UR index 43; both counts are now 44.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "CHAD",
                LangText = "چاڈ",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // CHILE takes EN index 44, leaves Editable unassigned and has no trailing comma; both
            // initializer forms compile to the same assignments.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "CHILE",
                LangText = "Chile",
                EntrySourceId = 0
            }));


            // CHILE at UR index 44, again with Editable unset.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "CHILE",
                LangText = "چلی",
                EntrySourceId = 0
            }));


            // CHINA takes EN index 45 and also omits Editable.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "CHINA",
                LangText = "China",
                EntrySourceId = 0,
            }));


            // CHINA at UR index 45 without Editable; both lists are now 46 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "CHINA",
                LangText = "چین",
                EntrySourceId = 0,
            }));


            // COCOS_(KEELING)_ISLANDS takes EN index 46. The parentheses are part of the stored
            // TextId, so a key written without them is a different string.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "COCOS_(KEELING)_ISLANDS",
                LangText = "Cocos (Keeling) Islands",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // COCOS at UR index 46, with the parenthesised TextId copied exactly.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "COCOS_(KEELING)_ISLANDS",
                LangText = "کوکوس (کیبل) جزائر",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // COLOMBIA takes EN index 47 and leaves Editable unset.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "COLOMBIA",
                LangText = "Colombia",
                EntrySourceId = 0
            }));


            // COLOMBIA at UR index 47, with Editable unset as in the EN row.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "COLOMBIA",
                LangText = "کولمبیا",
                EntrySourceId = 0
            }));


            // COMOROS takes EN index 48 and sets Editable = 0 again.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "COMOROS",
                LangText = "Comoros",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // COMOROS at UR index 48; each list is now 49 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "COMOROS",
                LangText = "کوموروس",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // COOK_ISLANDS takes EN index 49 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "COOK_ISLANDS",
                LangText = "Cook Islands",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // COOK_ISLANDS at UR index 49; both counts are now 50.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "COOK_ISLANDS",
                LangText = "کوک جزائر",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // COSTA_RICA takes EN index 50.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "COSTA_RICA",
                LangText = "Costa Rica",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // COSTA_RICA at UR index 50; each list is 51 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "COSTA_RICA",
                LangText = "کوسٹا ریکا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // COTE_D'IVOIRE takes EN index 51. The apostrophe is kept in both TextId and LangText,
            // since C# needs no escape for it inside a double-quoted string.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "COTE_D'IVOIRE",
                LangText = "Cote d'Ivoire",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // COTE_D'IVOIRE at UR index 51, using the apostrophe TextId unchanged.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "COTE_D'IVOIRE",
                LangText = "آئیوری کوسٹ",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // CROATIA takes EN index 52 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "CROATIA",
                LangText = "Croatia",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // CROATIA at UR index 52; both counts are now 53.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "CROATIA",
                LangText = "کروشیا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // CUBA takes EN index 53.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "CUBA",
                LangText = "Cuba",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // CUBA at UR index 53; each list is now 54 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "CUBA",
                LangText = "کیوبا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // CYPRUS takes EN index 54 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "CYPRUS",
                LangText = "Cyprus",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // CYPRUS at UR index 54, so both counts reach 55.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "CYPRUS",
                LangText = "قبرص",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // CZECH_REPUBLIC takes EN index 55.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "CZECH_REPUBLIC",
                LangText = "Czech Republic",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // CZECH_REPUBLIC at UR index 55; each list is now 56 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "CZECH_REPUBLIC",
                LangText = "جمہوریہ چیک",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // DEMOCRATIC_REPUBLIC_OF_CONGO takes EN index 56; REPUBLIC_OF_CONGO is a separate
            // TextId added at index 168.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "DEMOCRATIC_REPUBLIC_OF_CONGO",
                LangText = "Democratic Republic Of Congo",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // DEMOCRATIC_REPUBLIC_OF_CONGO at UR index 56; both counts are now 57.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "DEMOCRATIC_REPUBLIC_OF_CONGO",
                LangText = "کانگو جمہوری جمہوریہ",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // DENMARK takes EN index 57; the blank line inside the initializer has no effect on
            // the row.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "DENMARK",
                LangText = "Denmark",
                EntrySourceId = 0,
                Editable = 0,

            }));


            // DENMARK at UR index 57; each list is 58 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "DENMARK",
                LangText = "ڈنمارک",
                EntrySourceId = 0,
                Editable = 0,

            }));


            // DJIBOUTI takes EN index 58 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "DJIBOUTI",
                LangText = "Djibouti",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // DJIBOUTI at UR index 58; both counts are now 59.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "DJIBOUTI",
                LangText = "جبوٹی",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // DOMINICA takes EN index 59.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "DOMINICA",
                LangText = "Dominica",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // DOMINICA at UR index 59; sixty pairs are now queued.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "DOMINICA",
                LangText = "ڈومینیکا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ECUADOR takes EN index 60 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "ECUADOR",
                LangText = "Ecuador",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ECUADOR at UR index 60, so each list is 61 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "ECUADOR",
                LangText = "ایکواڈور",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // EGYPT takes EN index 61.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "EGYPT",
                LangText = "Egypt",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // EGYPT at UR index 61; both counts are now 62.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "EGYPT",
                LangText = "مصر",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // EL_SALVADOR takes EN index 62 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "EL_SALVADOR",
                LangText = "El Salvador",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // EL_SALVADOR at UR index 62; each list is now 63 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "EL_SALVADOR",
                LangText = "ایل سلواڈور",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // EQUATORIAL_GUINEA takes EN index 63; its TextId is distinct from GUINEA at 86 and
            // PAPUA_NEW_GUINEA at 160.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "EQUATORIAL_GUINEA",
                LangText = "Equatorial Guinea",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // EQUATORIAL_GUINEA at UR index 63; both counts are now 64.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "EQUATORIAL_GUINEA",
                LangText = "استوائی گنی",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ERITREA takes EN index 64.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "ERITREA",
                LangText = "Eritrea",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ERITREA at UR index 64; each list is 65 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "ERITREA",
                LangText = "ایریٹریا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ESTONIA takes EN index 65 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "ESTONIA",
                LangText = "Estonia",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ESTONIA at UR index 65, so both counts reach 66.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "ESTONIA",
                LangText = "ایسٹونیا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ETHIOPIA takes EN index 66.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "ETHIOPIA",
                LangText = "Ethiopia",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ETHIOPIA at UR index 66; each list is now 67 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "ETHIOPIA",
                LangText = "ایتھوپیا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // FALKLAND_ISLANDS takes EN index 67 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "FALKLAND_ISLANDS",
                LangText = "Falkland Islands",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // FALKLAND_ISLANDS at UR index 67; both counts are now 68.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "FALKLAND_ISLANDS",
                LangText = "فاکلینڈ جزائر",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // FAROE_ISLANDS takes EN index 68.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "FAROE_ISLANDS",
                LangText = "Faroe Islands",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // FAROE_ISLANDS at UR index 68; each list is 69 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "FAROE_ISLANDS",
                LangText = "فارو جزائر",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // FIJI takes EN index 69 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "FIJI",
                LangText = "Fiji",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // FIJI at UR index 69; seventy pairs are now queued.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "FIJI",
                LangText = "فیجی",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // FINLAND takes EN index 70.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "FINLAND",
                LangText = "Finland",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // FINLAND at UR index 70; each list is now 71 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "FINLAND",
                LangText = "فن لینڈ",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // FRANCE takes EN index 71 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "FRANCE",
                LangText = "France",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // FRANCE at UR index 71, so both counts reach 72.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "FRANCE",
                LangText = "فرانس",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // FRENCH_GUIANA takes EN index 72.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "FRENCH_GUIANA",
                LangText = "French Guiana",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // FRENCH_GUIANA at UR index 72; each list is now 73 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "FRENCH_GUIANA",
                LangText = "فرانسیسی گانا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // FRENCH_POLYNESIA takes EN index 73 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "FRENCH_POLYNESIA",
                LangText = "French Polynesia",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // FRENCH_POLYNESIA at UR index 73; both counts are now 74.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "FRENCH_POLYNESIA",
                LangText = "فرانسیسی پولینیا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // GABON takes EN index 74.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "GABON",
                LangText = "Gabon",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // GABON at UR index 74; each list is 75 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "GABON",
                LangText = "گبون",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // GAMBIA takes EN index 75 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "GAMBIA",
                LangText = "Gambia",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // GAMBIA at UR index 75, so both counts reach 76.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "GAMBIA",
                LangText = "گیمبیا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // GEORGIA takes EN index 76; SOUTH_GEORGIA_AND_THE_SOUTH_SANDWICH_ISLANDS is a
            // separate key at index 193.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "GEORGIA",
                LangText = "Georgia",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // GEORGIA at UR index 76; each list is now 77 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "GEORGIA",
                LangText = "جارجیا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // GERMANY takes EN index 77 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "GERMANY",
                LangText = "Germany",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // GERMANY at UR index 77; both counts are now 78.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "GERMANY",
                LangText = "جرمنی",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // GHANA takes EN index 78.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "GHANA",
                LangText = "Ghana",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // GHANA at UR index 78; each list is 79 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "GHANA",
                LangText = "گھانا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // GIBRALTAR takes EN index 79 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "GIBRALTAR",
                LangText = "Gibraltar",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // GIBRALTAR at UR index 79; eighty pairs are now queued.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "GIBRALTAR",
                LangText = "جبرالٹر",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // GREECE takes EN index 80.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "GREECE",
                LangText = "Greece",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // GREECE at UR index 80; each list is now 81 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "GREECE",
                LangText = "یونان",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // GREENLAND takes EN index 81 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "GREENLAND",
                LangText = "Greenland",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // GREENLAND at UR index 81, so both counts reach 82.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "GREENLAND",
                LangText = "گرین لینڈ",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // GRENADA takes EN index 82; GRENADA and the later SAINT_VINCENT_AND_THE_GRENADINES
            // are unrelated keys.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "GRENADA",
                LangText = "Grenada",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // GRENADA at UR index 82; each list is now 83 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "GRENADA",
                LangText = "گریناڈا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // GUADELOUPE takes EN index 83 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "GUADELOUPE",
                LangText = "Guadeloupe",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // GUADELOUPE at UR index 83; both counts are now 84.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "GUADELOUPE",
                LangText = "گوڈیلیوپی",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // GUAM takes EN index 84.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "GUAM",
                LangText = "Guam",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // GUAM at UR index 84; each list is 85 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "GUAM",
                LangText = "گوام",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // GUATEMALA takes EN index 85 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "GUATEMALA",
                LangText = "Guatemala",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // GUATEMALA at UR index 85, so both counts reach 86.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "GUATEMALA",
                LangText = "گواتیمالا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // GUINEA takes EN index 86.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "GUINEA",
                LangText = "Guinea",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // GUINEA at UR index 86; each list is now 87 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "GUINEA",
                LangText = "گنی",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // GUYANA takes EN index 87 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "GUYANA",
                LangText = "Guyana",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // GUYANA at UR index 87; both counts are now 88.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "GUYANA",
                LangText = "گیوانا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // HAITI takes EN index 88.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "HAITI",
                LangText = "Haiti",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // HAITI at UR index 88; each list is 89 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "HAITI",
                LangText = "ہیٹی",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // HONDURAS takes EN index 89 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "HONDURAS",
                LangText = "Honduras",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // HONDURAS at UR index 89; ninety pairs are now queued.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "HONDURAS",
                LangText = "ہنڈورس",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // HONG_KONG takes EN index 90.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "HONG_KONG",
                LangText = "Hong Kong",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // HONG_KONG at UR index 90; each list is now 91 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "HONG_KONG",
                LangText = "ہانگ کانگ",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // HUNGARY takes EN index 91 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "HUNGARY",
                LangText = "Hungary",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // HUNGARY at UR index 91, so both counts reach 92.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "HUNGARY",
                LangText = "ہنگری",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ICELAND takes EN index 92.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "ICELAND",
                LangText = "Iceland",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ICELAND at UR index 92; each list is now 93 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "ICELAND",
                LangText = "آئس لینڈ",
                EntrySourceId = 0,
                Editable = 0,
            }));



            // INDIA takes EN index 93; the extra blank lines before it do not change the order of
            // the appends.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "INDIA",
                LangText = "India",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // INDIA at UR index 93; both counts are now 94.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "INDIA",
                LangText = "بھارت",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // INDONESIA takes EN index 94 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "INDONESIA",
                LangText = "Indonesia",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // INDONESIA at UR index 94; each list is 95 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "INDONESIA",
                LangText = "انڈونیشیا",
                EntrySourceId = 0,
                Editable = 0,
            }));

            // INVSSAVERR takes EN index 95 but is not a country: its English text reports that a
            // record could not be saved. It is queued with the same EntrySourceId and Editable
            // values as the country rows, so it shifts every later index by one.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "INVSSAVERR",
                LangText = "Record could not be saved",
                EntrySourceId = 0,
                Editable = 0,
            }));



            // INVSSAVERR at UR index 95 carries the matching message text, so the message has a
            // row under both keys like every country does.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "INVSSAVERR",
                LangText = "ریکارڈ محفوظ نہیں کیا جا سکا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // IRAN takes EN index 96 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "IRAN",
                LangText = "Iran",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // IRAN at UR index 96; both counts are now 97.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "IRAN",
                LangText = "ایران",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // IRAQ takes EN index 97.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "IRAQ",
                LangText = "Iraq",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // IRAQ at UR index 97; each list is now 98 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "IRAQ",
                LangText = "عراق",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // IRELAND takes EN index 98 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "IRELAND",
                LangText = "Ireland",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // IRELAND at UR index 98, so both counts reach 99.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "IRELAND",
                LangText = "آئر لینڈ",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ISLE_OF_MAN takes EN index 99.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "ISLE_OF_MAN",
                LangText = "Isle Of Man",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ISLE_OF_MAN at UR index 99; one hundred pairs are now queued.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "ISLE_OF_MAN",
                LangText = "آئل آف مین",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ITALY takes EN index 100 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "ITALY",
                LangText = "Italy",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ITALY at UR index 100; each list is now 101 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "ITALY",
                LangText = "اٹلی",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // JAMAICA takes EN index 101.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "JAMAICA",
                LangText = "Jamaica",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // JAMAICA at UR index 101; both counts are now 102.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "JAMAICA",
                LangText = "جمیکا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // JAPAN takes EN index 102 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "JAPAN",
                LangText = "Japan",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // JAPAN at UR index 102; each list is 103 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "JAPAN",
                LangText = "جاپان",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // JERSEY takes EN index 103.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "JERSEY",
                LangText = "Jersey",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // JERSEY at UR index 103, so both counts reach 104.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "JERSEY",
                LangText = "جرسی",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // JORDAN takes EN index 104 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "JORDAN",
                LangText = "Jordan",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // JORDAN at UR index 104; each list is now 105 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "JORDAN",
                LangText = "اردن",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // KAZAKHSTAN takes EN index 105.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "KAZAKHSTAN",
                LangText = "Kazakhstan",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // KAZAKHSTAN at UR index 105; both counts are now 106.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "KAZAKHSTAN",
                LangText = "قازقستان",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // KENYA takes EN index 106 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "KENYA",
                LangText = "Kenya",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // KENYA at UR index 106; each list is 107 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "KENYA",
                LangText = "کینیا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // KIRIBATI takes EN index 107.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "KIRIBATI",
                LangText = "Kiribati",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // KIRIBATI at UR index 107, so both counts reach 108.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "KIRIBATI",
                LangText = "کرباتی",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // KUWAIT takes EN index 108 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "KUWAIT",
                LangText = "Kuwait",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // KUWAIT at UR index 108; each list is now 109 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "KUWAIT",
                LangText = "کویت",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // KYRGYZSTAN takes EN index 109.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "KYRGYZSTAN",
                LangText = "Kyrgyzstan",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // KYRGYZSTAN at UR index 109; 110 pairs are now queued.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "KYRGYZSTAN",
                LangText = "کرغیزستان",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // LATVIA takes EN index 110 and is appended before LAO_PEOPLE'S_DEMOCRATIC_REPUBLIC,
            // so list order follows the code, not an alphabetical sort of TextIds.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "LATVIA",
                LangText = "Latvia",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // LATVIA at UR index 110; each list is now 111 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "LATVIA",
                LangText = "لاتویا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // LAO_PEOPLE'S_DEMOCRATIC_REPUBLIC takes EN index 111; its TextId holds an apostrophe,
            // and Editable is left at the default.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "LAO_PEOPLE'S_DEMOCRATIC_REPUBLIC",
                LangText = "Lao People's Democratic Republic",
                EntrySourceId = 0,
            }));


            // LAO at UR index 111, with the same apostrophe TextId and no Editable assignment.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "LAO_PEOPLE'S_DEMOCRATIC_REPUBLIC",
                LangText = "لاؤ پیپلز ڈیموکریٹک جمہوریہ",
                EntrySourceId = 0,
            }));


            // LEBANON takes EN index 112 and sets Editable = 0 again.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "LEBANON",
                LangText = "Lebanon",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // LEBANON at UR index 112; both counts are now 113.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "LEBANON",
                LangText = "لبنان",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // LESOTHO takes EN index 113 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "LESOTHO",
                LangText = "Lesotho",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // LESOTHO at UR index 113; each list is 114 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "LESOTHO",
                LangText = "لیسوتھو",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // LIBERIA takes EN index 114.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "LIBERIA",
                LangText = "Liberia",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // LIBERIA at UR index 114, so both counts reach 115.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "LIBERIA",
                LangText = "لایبیریا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // LIBYA takes EN index 115 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "LIBYA",
                LangText = "Libya",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // LIBYA at UR index 115; each list is now 116 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "LIBYA",
                LangText = "لیبیا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // LIECHTENSTEIN takes EN index 116 and leaves Editable unset.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "LIECHTENSTEIN",
                LangText = "Liechtenstein",
                EntrySourceId = 0,
            }));


            // LIECHTENSTEIN at UR index 116, also without Editable.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "LIECHTENSTEIN",
                LangText = "لیچسٹنسٹین",
                EntrySourceId = 0,
            }));


            // LITHUANIA takes EN index 117 and sets Editable = 0.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "LITHUANIA",
                LangText = "Lithuania",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // LITHUANIA at UR index 117; both counts are now 118.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "LITHUANIA",
                LangText = "لیتھوانیا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // LUXEMBOURG takes EN index 118 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "LUXEMBOURG",
                LangText = "Luxembourg",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // LUXEMBOURG at UR index 118; each list is 119 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "LUXEMBOURG",
                LangText = "لیگزمبرگ",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MACAO takes EN index 119.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "MACAO",
                LangText = "Macao",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MACAO at UR index 119; 120 pairs are now queued.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "MACAO",
                LangText = "مکاؤ",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MACEDONIA,_THE_FORMER_YUGOSLAV_REPUBLIC_OF takes EN index 120; it is a comma TextId
            // with Editable unset.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "MACEDONIA,_THE_FORMER_YUGOSLAV_REPUBLIC_OF",
                LangText = "Macedonia, The Former Yugoslav Republic Of",
                EntrySourceId = 0,
            }));


            // MACEDONIA at UR index 120, with the same comma key and no Editable assignment.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "MACEDONIA,_THE_FORMER_YUGOSLAV_REPUBLIC_OF",
                LangText = "مقدونیہ، سابق یوگوسلاو جمہوریہ",
                EntrySourceId = 0,
            }));


            // MADAGASCAR takes EN index 121 and also leaves Editable at the default.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "MADAGASCAR",
                LangText = "Madagascar",
                EntrySourceId = 0,
            }));


            // MADAGASCAR at UR index 121, without Editable.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "MADAGASCAR",
                LangText = "مڈغاسکر",
                EntrySourceId = 0,
            }));


            // MALAWI takes EN index 122 and sets Editable = 0 again.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "MALAWI",
                LangText = "Malawi",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MALAWI at UR index 122; each list is now 123 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "MALAWI",
                LangText = "مالوی",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MALAYSIA takes EN index 123 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "MALAYSIA",
                LangText = "Malaysia",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MALAYSIA at UR index 123; both counts are now 124.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "MALAYSIA",
                LangText = "ملائیشیا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MALDIVES takes EN index 124.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "MALDIVES",
                LangText = "Maldives",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MALDIVES at UR index 124; each list is 125 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "MALDIVES",
                LangText = "مالدیپ",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MALI takes EN index 125 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "MALI",
                LangText = "Mali",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MALI at UR index 125, so both counts reach 126.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "MALI",
                LangText = "مالی",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MALTA takes EN index 126.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "MALTA",
                LangText = "Malta",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MALTA at UR index 126; each list is now 127 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "MALTA",
                LangText = "مالٹا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MARSHALL_ISLANDS takes EN index 127 and leaves Editable unset.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "MARSHALL_ISLANDS",
                LangText = "Marshall Islands",
                EntrySourceId = 0,
            }));


            // MARSHALL_ISLANDS at UR index 127, also without Editable.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "MARSHALL_ISLANDS",
                LangText = "مارشل جزائر",
                EntrySourceId = 0,
            }));


            // MARTINIQUE takes EN index 128 and sets Editable = 0.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "MARTINIQUE",
                LangText = "Martinique",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MARTINIQUE at UR index 128; both counts are now 129.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "MARTINIQUE",
                LangText = "مارٹنیک",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MAURITANIA takes EN index 129 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "MAURITANIA",
                LangText = "Mauritania",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MAURITANIA at UR index 129; 130 pairs are now queued.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "MAURITANIA",
                LangText = "ماریانیاہ",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MAURITIUS takes EN index 130.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "MAURITIUS",
                LangText = "Mauritius",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MAURITIUS at UR index 130; each list is now 131 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "MAURITIUS",
                LangText = "ماریشس",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MEXICO takes EN index 131 with no Editable and no trailing comma.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "MEXICO",
                LangText = "Mexico",
                EntrySourceId = 0
            }));


            // MEXICO at UR index 131, likewise without Editable.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "MEXICO",
                LangText = "میکسیکو",
                EntrySourceId = 0
            }));


            // MICRONESIA,_FEDERATED_STATES_OF takes EN index 132; it is a comma TextId and leaves
            // Editable unset.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "MICRONESIA,_FEDERATED_STATES_OF",
                LangText = "Micronesia, Federated States Of",
                EntrySourceId = 0,
            }));


            // MICRONESIA at UR index 132, with the same key and the same omission.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "MICRONESIA,_FEDERATED_STATES_OF",
                LangText = "مائکروونیسیا، وفاقی ریاستوں",
                EntrySourceId = 0,
            }));


            // MOLDOVA takes EN index 133 and returns to Editable = 0.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "MOLDOVA",
                LangText = "Moldova",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MOLDOVA at UR index 133; both counts are now 134.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "MOLDOVA",
                LangText = "مالڈووا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MONACO takes EN index 134 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "MONACO",
                LangText = "Monaco",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MONACO at UR index 134; each list is 135 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "MONACO",
                LangText = "موناکو",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MONGOLIA takes EN index 135.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "MONGOLIA",
                LangText = "Mongolia",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MONGOLIA at UR index 135, so both counts reach 136.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "MONGOLIA",
                LangText = "منگولیا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MONTENEGRO takes EN index 136 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "MONTENEGRO",
                LangText = "Montenegro",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MONTENEGRO at UR index 136; each list is now 137 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "MONTENEGRO",
                LangText = "مونٹینیگرو",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MONTSERRAT takes EN index 137.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "MONTSERRAT",
                LangText = "Montserrat",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MONTSERRAT at UR index 137; both counts are now 138.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "MONTSERRAT",
                LangText = "مونٹسیریٹ",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MOROCCO takes EN index 138 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "MOROCCO",
                LangText = "Morocco",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MOROCCO at UR index 138; each list is 139 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "MOROCCO",
                LangText = "المغرب",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MOZAMBIQUE takes EN index 139.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "MOZAMBIQUE",
                LangText = "Mozambique",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MOZAMBIQUE at UR index 139; 140 pairs are now queued.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "MOZAMBIQUE",
                LangText = "موزمبيق",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MYANMAR takes EN index 140 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "MYANMAR",
                LangText = "Myanmar",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // MYANMAR at UR index 140; each list is now 141 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "MYANMAR",
                LangText = "ميانمار",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // NAMIBIA takes EN index 141.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "NAMIBIA",
                LangText = "Namibia",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // NAMIBIA at UR index 141, so both counts reach 142.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "NAMIBIA",
                LangText = "نامیبیا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // NAURU takes EN index 142 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "NAURU",
                LangText = "Nauru",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // NAURU at UR index 142; each list is now 143 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "NAURU",
                LangText = "ناراو",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // NEPAL takes EN index 143.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "NEPAL",
                LangText = "Nepal",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // NEPAL at UR index 143; both counts are now 144.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "NEPAL",
                LangText = "نیپال",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // NETHERLANDS takes EN index 144 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "NETHERLANDS",
                LangText = "Netherlands",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // NETHERLANDS at UR index 144; each list is 145 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "NETHERLANDS",
                LangText = "نیدرلینڈز",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // NEW_CALEDONIA takes EN index 145.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "NEW_CALEDONIA",
                LangText = "New Caledonia",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // NEW_CALEDONIA at UR index 145, so both counts reach 146.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "NEW_CALEDONIA",
                LangText = "نیو کالیڈونیا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // NEW_ZEALAND takes EN index 146 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "NEW_ZEALAND",
                LangText = "New Zealand",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // NEW_ZEALAND at UR index 146; each list is now 147 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "NEW_ZEALAND",
                LangText = "نیوزی لینڈ",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // NICARAGUA takes EN index 147.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "NICARAGUA",
                LangText = "Nicaragua",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // NICARAGUA at UR index 147; both counts are now 148.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "NICARAGUA",
                LangText = "نکاراگوا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // NIGER takes EN index 148; NIGERIA is a separate, longer TextId added next.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "NIGER",
                LangText = "Niger",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // NIGER at UR index 148; each list is 149 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "NIGER",
                LangText = "نائجر",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // NIGERIA takes EN index 149 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "NIGERIA",
                LangText = "Nigeria",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // NIGERIA at UR index 149; 150 pairs are now queued.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "NIGERIA",
                LangText = "نائجیریا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // NIUE takes EN index 150.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "NIUE",
                LangText = "Niue",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // NIUE at UR index 150; each list is now 151 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "NIUE",
                LangText = "نییو",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // NORFOLK_ISLAND takes EN index 151; Editable is unset and there is no trailing comma.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "NORFOLK_ISLAND",
                LangText = "Norfolk Island",
                EntrySourceId = 0
            }));


            // NORFOLK_ISLAND at UR index 151, also without Editable.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "NORFOLK_ISLAND",
                LangText = "نورفک جزیرہ",
                EntrySourceId = 0
            }));


            // NORTH_KOREA takes EN index 152 and leaves Editable at the default.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "NORTH_KOREA",
                LangText = "North Korea",
                EntrySourceId = 0,
            }));


            // NORTH_KOREA at UR index 152, without Editable.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "NORTH_KOREA",
                LangText = "شمالی کوریا",
                EntrySourceId = 0,
            }));


            // NORTHERN_MARIANA_ISLANDS takes EN index 153; it is the third consecutive pair
            // without Editable.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "NORTHERN_MARIANA_ISLANDS",
                LangText = "Northern Mariana Islands",
                EntrySourceId = 0,
            }));


            // NORTHERN_MARIANA_ISLANDS at UR index 153, with Editable unset.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "NORTHERN_MARIANA_ISLANDS",
                LangText = "شمالی ماریانا جزائر",
                EntrySourceId = 0,
            }));


            // NORWAY takes EN index 154 and sets Editable = 0 again.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "NORWAY",
                LangText = "Norway",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // NORWAY at UR index 154; both counts are now 155.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "NORWAY",
                LangText = "ناروے",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // OMAN takes EN index 155 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "OMAN",
                LangText = "Oman",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // OMAN at UR index 155; each list is 156 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "OMAN",
                LangText = "عمان",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // PAKISTAN takes EN index 156.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "PAKISTAN",
                LangText = "Pakistan",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // PAKISTAN at UR index 156, so both counts reach 157.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "PAKISTAN",
                LangText = "پاکستان",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // PALAU takes EN index 157 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "PALAU",
                LangText = "Palau",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // PALAU at UR index 157; each list is now 158 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "PALAU",
                LangText = "پالاؤ",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // PALESTINIAN_TERRITORY,_OCCUPIED takes EN index 158; it is a comma TextId, and
            // Editable is set here.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "PALESTINIAN_TERRITORY,_OCCUPIED",
                LangText = "Palestinian Territory, Occupied",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // PALESTINIAN_TERRITORY,_OCCUPIED at UR index 158; 159 rows per list so far.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "PALESTINIAN_TERRITORY,_OCCUPIED",
                LangText = "فلسطین",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // PANAMA takes EN index 159 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "PANAMA",
                LangText = "Panama",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // PANAMA at UR index 159; 160 pairs are now queued.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "PANAMA",
                LangText = "پاناما",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // PAPUA_NEW_GUINEA takes EN index 160; Editable = 0 is set without a trailing comma,
            // which assigns the same value.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "PAPUA_NEW_GUINEA",
                LangText = "Papua New Guinea",
                EntrySourceId = 0,
                Editable = 0
            }));


            // PAPUA_NEW_GUINEA at UR index 160; each list is now 161 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "PAPUA_NEW_GUINEA",
                LangText = "پاپوا نیو گنی",
                EntrySourceId = 0,
                Editable = 0
            }));


            // PARAGUAY takes EN index 161.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "PARAGUAY",
                LangText = "Paraguay",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // PARAGUAY at UR index 161; both counts are now 162.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "PARAGUAY",
                LangText = "پیراگے",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // PERU takes EN index 162 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "PERU",
                LangText = "Peru",
                EntrySourceId = 0,
                Editable = 0
            }));


            // PERU at UR index 162; each list is 163 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "PERU",
                LangText = "پیرو",
                EntrySourceId = 0,
                Editable = 0
            }));


            // PHILIPPINES takes EN index 163.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "PHILIPPINES",
                LangText = "Philippines",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // PHILIPPINES at UR index 163, so both counts reach 164.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "PHILIPPINES",
                LangText = "فلپائن",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // PITCAIRN takes EN index 164 and leaves Editable unset, the last such pair.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "PITCAIRN",
                LangText = "Pitcairn",
                EntrySourceId = 0,
            }));


            // PITCAIRN at UR index 164, also without Editable.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "PITCAIRN",
                LangText = "پيتكيرن",
                EntrySourceId = 0,
            }));


            // POLAND takes EN index 165 and sets Editable = 0.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "POLAND",
                LangText = "Poland",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // POLAND at UR index 165; each list is now 166 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "POLAND",
                LangText = "پولینڈ",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // PUERTO_RICO takes EN index 166 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "PUERTO_RICO",
                LangText = "Puerto Rico",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // PUERTO_RICO at UR index 166; both counts are now 167.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "PUERTO_RICO",
                LangText = "پورٹو ریکو",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // QATAR takes EN index 167.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "QATAR",
                LangText = "Qatar",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // QATAR at UR index 167; each list is 168 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "QATAR",
                LangText = "قطر",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // REPUBLIC_OF_CONGO takes EN index 168; this key is distinct from
            // DEMOCRATIC_REPUBLIC_OF_CONGO at index 56.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "REPUBLIC_OF_CONGO",
                LangText = "Republic Of Congo",
                EntrySourceId = 0,
                Editable = 0

            }));


            // REPUBLIC_OF_CONGO at UR index 168; 169 rows per list so far.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "REPUBLIC_OF_CONGO",
                LangText = "کانگ جمہوريہ",
                EntrySourceId = 0,
                Editable = 0

            }));


            // ROMANIA takes EN index 169 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "ROMANIA",
                LangText = "Romania",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ROMANIA at UR index 169; 170 pairs are now queued.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "ROMANIA",
                LangText = "رومانیہ",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // RUSSIAN_FEDERATION takes EN index 170.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "RUSSIAN_FEDERATION",
                LangText = "Russian Federation",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // RUSSIAN_FEDERATION at UR index 170; each list is now 171 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "RUSSIAN_FEDERATION",
                LangText = "روسی فیڈریشن",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // RWANDA takes EN index 171 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "RWANDA",
                LangText = "Rwanda",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // RWANDA at UR index 171, so both counts reach 172.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "RWANDA",
                LangText = "روانڈا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SAINT_BARTHÉLEMY takes EN index 172. The TextId contains a non-ASCII É, so the same
            // word spelled with a plain E is a different string.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SAINT_BARTHÉLEMY",
                LangText = "Saint Barthélemy",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SAINT_BARTHÉLEMY at UR index 172, using the accented TextId unchanged.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SAINT_BARTHÉLEMY",
                LangText = "سینٹ باریٹی",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SAINT_HELENA,_ASCENSION_AND_TRISTAN_DA_CUNHA takes EN index 173; it is a comma
            // TextId and stays separate from ASCENSION_ISLAND at index 12.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SAINT_HELENA,_ASCENSION_AND_TRISTAN_DA_CUNHA",
                LangText = "Saint Helena, Ascension And Tristan Da Cunha",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SAINT_HELENA at UR index 173; each list is now 174 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SAINT_HELENA,_ASCENSION_AND_TRISTAN_DA_CUNHA",
                LangText = "سینٹ ہیلینا، اسسنشن اور ٹریستان دا کونہا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SAINT_KITTS_AND_NEVIS takes EN index 174.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SAINT_KITTS_AND_NEVIS",
                LangText = "Saint Kitts And Nevis",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SAINT_KITTS_AND_NEVIS at UR index 174; both counts are now 175.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SAINT_KITTS_AND_NEVIS",
                LangText = "سینٹ کٹس اور نیویس",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SAINT_LUCIA takes EN index 175 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SAINT_LUCIA",
                LangText = "Saint Lucia",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SAINT_LUCIA at UR index 175; each list is 176 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SAINT_LUCIA",
                LangText = "سینٹ لوسیا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SAINT_MARTIN takes EN index 176.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SAINT_MARTIN",
                LangText = "Saint Martin",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SAINT_MARTIN at UR index 176, so both counts reach 177.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SAINT_MARTIN",
                LangText = "سینٹ مارٹن",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SAINT_PIERRE_AND_MIQUELON takes EN index 177 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SAINT_PIERRE_AND_MIQUELON",
                LangText = "Saint Pierre And Miquelon",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SAINT_PIERRE_AND_MIQUELON at UR index 177; each list is now 178 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SAINT_PIERRE_AND_MIQUELON",
                LangText = "سینٹ پیئر اور وميكلون",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SAINT_VINCENT_AND_THE_GRENADINES takes EN index 178.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SAINT_VINCENT_AND_THE_GRENADINES",
                LangText = "Saint Vincent And The Grenadines",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SAINT_VINCENT_AND_THE_GRENADINES at UR index 178; both counts are now 179.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SAINT_VINCENT_AND_THE_GRENADINES",
                LangText = "سینٹ ونسنٹ اور گریناڈینز",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SAMOA takes EN index 179; AMERICAN_SAMOA at index 3 is a separate key.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SAMOA",
                LangText = "Samoa",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SAMOA at UR index 179; 180 pairs are now queued.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SAMOA",
                LangText = "ساموا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SAN_MARINO takes EN index 180 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SAN_MARINO",
                LangText = "San Marino",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SAN_MARINO at UR index 180; each list is now 181 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SAN_MARINO",
                LangText = "سان مارینو",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SAO_TOME_AND_PRINCIPE takes EN index 181.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SAO_TOME_AND_PRINCIPE",
                LangText = "Sao Tome And Principe",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SAO_TOME_AND_PRINCIPE at UR index 181, so both counts reach 182.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SAO_TOME_AND_PRINCIPE",
                LangText = "ساؤ ٹوم اور پرنسپے",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SAUDI_ARABIA takes EN index 182 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SAUDI_ARABIA",
                LangText = "Saudi Arabia",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SAUDI_ARABIA at UR index 182; each list is now 183 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SAUDI_ARABIA",
                LangText = "سعودي عرب",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SENEGAL takes EN index 183.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SENEGAL",
                LangText = "Senegal",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SENEGAL at UR index 183; both counts are now 184.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SENEGAL",
                LangText = "سینیگال",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SERBIA takes EN index 184 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SERBIA",
                LangText = "Serbia",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SERBIA at UR index 184; each list is 185 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SERBIA",
                LangText = "سربیا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SEYCHELLES takes EN index 185.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SEYCHELLES",
                LangText = "Seychelles",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SEYCHELLES at UR index 185, so both counts reach 186.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SEYCHELLES",
                LangText = "سیچیلز",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SIERRA_LEONE takes EN index 186 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SIERRA_LEONE",
                LangText = "Sierra Leone",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SIERRA_LEONE at UR index 186; each list is now 187 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SIERRA_LEONE",
                LangText = "سیرا لیون",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SINGAPORE takes EN index 187.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SINGAPORE",
                LangText = "Singapore",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SINGAPORE at UR index 187; both counts are now 188.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SINGAPORE",
                LangText = "سنگاپور",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SLOVAKIA takes EN index 188 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SLOVAKIA",
                LangText = "Slovakia",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SLOVAKIA at UR index 188; each list is 189 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SLOVAKIA",
                LangText = "سلوواکیا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SLOVENIA takes EN index 189.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SLOVENIA",
                LangText = "Slovenia",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SLOVENIA at UR index 189; 190 pairs are now queued.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SLOVENIA",
                LangText = "سلووینیا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SOLOMON_ISLANDS takes EN index 190 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SOLOMON_ISLANDS",
                LangText = "Solomon Islands",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SOLOMON_ISLANDS at UR index 190; each list is now 191 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SOLOMON_ISLANDS",
                LangText = "سلیمان جزائر",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SOMALIA takes EN index 191.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SOMALIA",
                LangText = "Somalia",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SOMALIA at UR index 191, so both counts reach 192.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SOMALIA",
                LangText = "سومالیا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SOUTH_AFRICA takes EN index 192; the blank line before the closing brace does not
            // affect the row.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SOUTH_AFRICA",
                LangText = "South Africa",
                EntrySourceId = 0,
                Editable = 0,

            }));


            // SOUTH_AFRICA at UR index 192; each list is now 193 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SOUTH_AFRICA",
                LangText = "جنوبی افریقہ",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SOUTH_GEORGIA_AND_THE_SOUTH_SANDWICH_ISLANDS takes EN index 193 and is separate from
            // GEORGIA at index 76.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SOUTH_GEORGIA_AND_THE_SOUTH_SANDWICH_ISLANDS",
                LangText = "South Georgia And The South Sandwich Islands",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SOUTH_GEORGIA at UR index 193; both counts are now 194.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SOUTH_GEORGIA_AND_THE_SOUTH_SANDWICH_ISLANDS",
                LangText = "جنوبی جارجیا اور جنوبی سینڈوچ جزائر",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SOUTH_KOREA takes EN index 194; NORTH_KOREA at index 152 is a different key.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SOUTH_KOREA",
                LangText = "South Korea",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SOUTH_KOREA at UR index 194; each list is 195 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SOUTH_KOREA",
                LangText = "جنوبی کوریا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SPAIN takes EN index 195; Editable = 0 has no trailing comma, with the same effect.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SPAIN",
                LangText = "Spain",
                EntrySourceId = 0,
                Editable = 0
            }));


            // SPAIN at UR index 195, so both counts reach 196.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SPAIN",
                LangText = "سپین",
                EntrySourceId = 0,
                Editable = 0
            }));


            // SRI_LANKA takes EN index 196 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SRI_LANKA",
                LangText = "Sri Lanka",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SRI_LANKA at UR index 196; each list is now 197 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SRI_LANKA",
                LangText = "سری لنکا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SUDAN takes EN index 197.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SUDAN",
                LangText = "Sudan",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SUDAN at UR index 197; both counts are now 198.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SUDAN",
                LangText = "سوڈان",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SURINAME takes EN index 198 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SURINAME",
                LangText = "Suriname",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SURINAME at UR index 198; each list is 199 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SURINAME",
                LangText = "سورینام",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SVALBARD_AND_JAN_MAYEN takes EN index 199.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SVALBARD_AND_JAN_MAYEN",
                LangText = "Svalbard And Jan Mayen",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SVALBARD_AND_JAN_MAYEN at UR index 199; 200 pairs are now queued.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SVALBARD_AND_JAN_MAYEN",
                LangText = "سوولبارڈ اور جان میین",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SWAZILAND takes EN index 200 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SWAZILAND",
                LangText = "Swaziland",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SWAZILAND at UR index 200; each list is now 201 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SWAZILAND",
                LangText = "سوزیلینڈ",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SWEDEN takes EN index 201.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SWEDEN",
                LangText = "Sweden",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SWEDEN at UR index 201, so both counts reach 202.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SWEDEN",
                LangText = "سویڈن",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SWITZERLAND takes EN index 202 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SWITZERLAND",
                LangText = "Switzerland",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SWITZERLAND at UR index 202; each list is now 203 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SWITZERLAND",
                LangText = "سوئٹزرلینڈ",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // SYRIAN_ARAB_REPUBLIC takes EN index 203, with Editable = 0 as the last initializer
            // member.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "SYRIAN_ARAB_REPUBLIC",
                LangText = "Syrian Arab Republic",
                EntrySourceId = 0,
                Editable = 0
            }));


            // SYRIAN_ARAB_REPUBLIC at UR index 203; both counts are now 204.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "SYRIAN_ARAB_REPUBLIC",
                LangText = "شام عرب جمہوریہ",
                EntrySourceId = 0,
                Editable = 0
            }));


            // TAIWAN,_PROVINCE_OF_CHINA takes EN index 204; it is a comma TextId, separate from
            // CHINA at index 45.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "TAIWAN,_PROVINCE_OF_CHINA",
                LangText = "Taiwan, Province Of China",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // TAIWAN at UR index 204; each list is 205 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "TAIWAN,_PROVINCE_OF_CHINA",
                LangText = "تائیوان",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // TAJIKISTAN takes EN index 205.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "TAJIKISTAN",
                LangText = "Tajikistan",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // TAJIKISTAN at UR index 205, so both counts reach 206.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "TAJIKISTAN",
                LangText = "تاجکستان",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // TANZANIA,_UNITED_REPUBLIC_OF takes EN index 206 under a comma TextId.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "TANZANIA,_UNITED_REPUBLIC_OF",
                LangText = "Tanzania, United Republic Of",
                EntrySourceId = 0,
                Editable = 0
            }));


            // TANZANIA at UR index 206; each list is now 207 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "TANZANIA,_UNITED_REPUBLIC_OF",
                LangText = "تنزانیہ، متحدہ ریاستہائے متحدہ",
                EntrySourceId = 0,
                Editable = 0
            }));


            // THAILAND takes EN index 207 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "THAILAND",
                LangText = "Thailand",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // THAILAND at UR index 207; both counts are now 208.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "THAILAND",
                LangText = "تھائی لینڈ",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // TOGO takes EN index 208.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "TOGO",
                LangText = "Togo",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // TOGO at UR index 208; each list is 209 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "TOGO",
                LangText = "جانے کے لئے",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // TOKELAU takes EN index 209 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "TOKELAU",
                LangText = "Tokelau",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // TOKELAU at UR index 209; 210 pairs are now queued.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "TOKELAU",
                LangText = "ٹوکیلو",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // TONGA takes EN index 210.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "TONGA",
                LangText = "Tonga",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // TONGA at UR index 210; each list is now 211 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "TONGA",
                LangText = "ٹونگا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // TRINIDAD_AND_TOBAGO takes EN index 211 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "TRINIDAD_AND_TOBAGO",
                LangText = "Trinidad And Tobago",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // TRINIDAD_AND_TOBAGO at UR index 211, so both counts reach 212.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "TRINIDAD_AND_TOBAGO",
                LangText = "ٹرینیڈاڈ اور ٹوباگو",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // TUNISIA takes EN index 212.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "TUNISIA",
                LangText = "Tunisia",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // TUNISIA at UR index 212; each list is now 213 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "TUNISIA",
                LangText = "تیونس",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // TURKEY takes EN index 213; TURKMENISTAN and TURKS_AND_CAICOS_ISLANDS share its
            // prefix but are separate keys.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "TURKEY",
                LangText = "Turkey",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // TURKEY at UR index 213; both counts are now 214.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "TURKEY",
                LangText = "ترکی",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // TURKMENISTAN takes EN index 214.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "TURKMENISTAN",
                LangText = "Turkmenistan",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // TURKMENISTAN at UR index 214; each list is 215 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "TURKMENISTAN",
                LangText = "ترکمنستان",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // TURKS_AND_CAICOS_ISLANDS takes EN index 215 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "TURKS_AND_CAICOS_ISLANDS",
                LangText = "Turks And Caicos Islands",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // TURKS_AND_CAICOS_ISLANDS at UR index 215, so both counts reach 216.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "TURKS_AND_CAICOS_ISLANDS",
                LangText = "ترکی اور کیکوس جزائر",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // TUVALU takes EN index 216.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "TUVALU",
                LangText = "Tuvalu",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // TUVALU at UR index 216; each list is now 217 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "TUVALU",
                LangText = "تووالو",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // UGANDA takes EN index 217 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "UGANDA",
                LangText = "Uganda",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // UGANDA at UR index 217; both counts are now 218.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "UGANDA",
                LangText = "یوگنڈا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // UKRAINE takes EN index 218.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "UKRAINE",
                LangText = "Ukraine",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // UKRAINE at UR index 218; each list is 219 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "UKRAINE",
                LangText = "یوکرین",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // UNHEARD_ISLAND_AND_MCDONALD_ISLANDS takes EN index 219; the TextId and the
            // mixed-case LangText are stored exactly as spelled.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "UNHEARD_ISLAND_AND_MCDONALD_ISLANDS",
                LangText = "UnHeard Island And McDonald Islands",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // UNHEARD_ISLAND_AND_MCDONALD_ISLANDS at UR index 219; 220 pairs are now queued.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "UNHEARD_ISLAND_AND_MCDONALD_ISLANDS",
                LangText = "سنڈ جزیرہ اور میک ڈونلڈ جزائر",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // UNITED_ARAB_EMIRATES takes EN index 220.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "UNITED_ARAB_EMIRATES",
                LangText = "United Arab Emirates",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // UNITED_ARAB_EMIRATES at UR index 220; each list is now 221 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "UNITED_ARAB_EMIRATES",
                LangText = "متحدہ عرب امارات",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // UNITED_KINGDOM takes EN index 221 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "UNITED_KINGDOM",
                LangText = "United Kingdom",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // UNITED_KINGDOM at UR index 221, so both counts reach 222.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "UNITED_KINGDOM",
                LangText = "برطانیہ",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // UNITED_STATES_OF_AMERICA takes EN index 222.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "UNITED_STATES_OF_AMERICA",
                LangText = "United States Of America",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // UNITED_STATES_OF_AMERICA at UR index 222; each list is now 223 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "UNITED_STATES_OF_AMERICA",
                LangText = "امریکہ",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // URUGUAY takes EN index 223 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "URUGUAY",
                LangText = "Uruguay",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // URUGUAY at UR index 223; both counts are now 224.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "URUGUAY",
                LangText = "یوراگوئے",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // UZBEKISTAN takes EN index 224.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "UZBEKISTAN",
                LangText = "Uzbekistan",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // UZBEKISTAN at UR index 224; each list is 225 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "UZBEKISTAN",
                LangText = "ازبکستان",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // VANUATU takes EN index 225 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "VANUATU",
                LangText = "Vanuatu",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // VANUATU at UR index 225, so both counts reach 226.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "VANUATU",
                LangText = "وانواتو",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // VATICAN_CITY_STATE takes EN index 226.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "VATICAN_CITY_STATE",
                LangText = "Vatican City State",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // VATICAN_CITY_STATE at UR index 226; each list is now 227 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "VATICAN_CITY_STATE",
                LangText = "ویٹیکن سٹی اسٹیٹ",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // VENEZUELA,_BOLIVARIAN_REPUBLIC_OF takes EN index 227; it is the last comma TextId in
            // the method.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "VENEZUELA,_BOLIVARIAN_REPUBLIC_OF",
                LangText = "Venezuela, Bolivarian Republic Of",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // VENEZUELA at UR index 227; both counts are now 228.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "VENEZUELA,_BOLIVARIAN_REPUBLIC_OF",
                LangText = "وینزویلا، بولیوالین جمہوریہ",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // VIET_NAM takes EN index 228, with an underscore between the two words of the key.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "VIET_NAM",
                LangText = "Viet Nam",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // VIET_NAM at UR index 228; each list is 229 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "VIET_NAM",
                LangText = "ویت نام",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // VIRGIN_ISLANDS_(BRITISH) takes EN index 229; the parenthesised suffix is what
            // separates it from the US key added next.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "VIRGIN_ISLANDS_(BRITISH)",
                LangText = "Virgin Islands (British)",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // VIRGIN_ISLANDS_(BRITISH) at UR index 229; 230 pairs are now queued.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "VIRGIN_ISLANDS_(BRITISH)",
                LangText = "ورجن جزائر برطانوی",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // VIRGIN_ISLANDS_(US) takes EN index 230, another TextId that includes parentheses.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "VIRGIN_ISLANDS_(US)",
                LangText = "Virgin Islands (US)",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // VIRGIN_ISLANDS_(US) at UR index 230; each list is now 231 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "VIRGIN_ISLANDS_(US)",
                LangText = "ورجن جزائرامریکہ",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // WALLIS_AND_FUTUNA takes EN index 231 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "WALLIS_AND_FUTUNA",
                LangText = "Wallis And Futuna",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // WALLIS_AND_FUTUNA at UR index 231, so both counts reach 232.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "WALLIS_AND_FUTUNA",
                LangText = "والس اوروفوتونا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // WESTERN_SAHARA takes EN index 232.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "WESTERN_SAHARA",
                LangText = "Western Sahara",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // WESTERN_SAHARA at UR index 232; each list is now 233 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "WESTERN_SAHARA",
                LangText = "مغربی صحرا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // YEMEN takes EN index 233 on an empty start.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "YEMEN",
                LangText = "Yemen",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // YEMEN at UR index 233; both counts are now 234.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "YEMEN",
                LangText = "یمن",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ZAMBIA takes EN index 234.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "ZAMBIA",
                LangText = "Zambia",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ZAMBIA at UR index 234; each list is 235 rows longer.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "ZAMBIA",
                LangText = "زامبیا",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ZIMBABWE takes EN index 235, the final EN append; with n rows present on entry, it
            // lands at n + 235.
            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN)
            {
                TextId = "ZIMBABWE",
                LangText = "Zimbabwe",
                EntrySourceId = 0,
                Editable = 0,
            }));


            // ZIMBABWE at UR index 235 is the last append, leaving each list exactly 236 rows
            // longer than on entry, with matching TextIds at matching positions.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR)
            {
                TextId = "ZIMBABWE",
                LangText = "زمبابوے",
                EntrySourceId = 0,
                Editable = 0,
            }));


        }
        #endregion


        #endregion
    }
}
