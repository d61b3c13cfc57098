/*
 * Queues language-text add or modify commands into per-language lists keyed by EN and UR. Rows are
 * matched on language code, text id and entry source id, which defaults to 0. One AddLangText
 * overload queries the database and queues only missing rows, while the other queries nothing.
 * UpdateENLangText changes only the EN row.
 */
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;
using System.Collections.Generic;
namespace ElteRio.LinkedPOS.DbContext
{
public partial class CLinkedPOSDbManager
    {
        /// <summary>
        /// The dictionary must already hold lists under both EN and UR, or the indexer throws. Each
        /// language is checked on its own, so a row missing only in UR is queued only for UR.
        /// </summary>
        static void AddLangText(string _TextId, string _EN_Text, string _UR_Text, Dictionary<string, List<EntityBase>> LangTextCommands, CDbClient DbClient, int _EntrySourceId = 0)
        {
            if (DbClient.QueryFirstOrDefaultEx<LSTLanguageText>(new { LangCode = EN, TextId = _TextId, EntrySourceId = _EntrySourceId }) == null)
            {
                LangTextCommands[EN]
                    .Add(new EntityAddIfNotExists(new LSTLanguageText(EN) { TextId = _TextId, LangText = _EN_Text, EntrySourceId = _EntrySourceId }));
            }

            if (DbClient.QueryFirstOrDefaultEx<LSTLanguageText>(new { LangCode = UR, TextId = _TextId, EntrySourceId = _EntrySourceId }) == null)
            {
                LangTextCommands[UR]
                    .Add(new EntityAddIfNotExists(new LSTLanguageText(UR) { TextId = _TextId, LangText = _UR_Text, EntrySourceId = _EntrySourceId }));
            }
        }

        /// <summary>
        /// Makes no database query and always queues both commands.
        /// </summary>
        static void AddLangText(string _TextId, string _EN_Text, string _UR_Text, Dictionary<string, List<EntityBase>> LangTextCommands, int _EntrySourceId = 0)
        {
            LangTextCommands[EN]
                .Add(new EntityAddIfNotExists(new LSTLanguageText(EN) { TextId = _TextId, LangText = _EN_Text, EntrySourceId = _EntrySourceId }));
            LangTextCommands[UR]
                .Add(new EntityAddIfNotExists(new LSTLanguageText(UR) { TextId = _TextId, LangText = _UR_Text, EntrySourceId = _EntrySourceId }));
        }

        static void UpdateENLangText(string _TextId, string _EN_Old_Text, string _EN_New_Text, Dictionary<string, List<EntityBase>> LangTextCommands, CDbClient DbClient, int _EntrySourceId = 0)
        {
            LSTLanguageText lngTxt = DbClient.QueryFirstOrDefaultEx<LSTLanguageText>(new { LangCode = EN, TextId = _TextId, EntrySourceId = _EntrySourceId });
            // Case-insensitive match: a stored "Save" with old text "save" is modified, but a row
            // whose text now differs is left unchanged.
            if (lngTxt != null && string.Compare(lngTxt.LangText, _EN_Old_Text, true) == 0)
            {
                lngTxt.LangText = _EN_New_Text;
                LangTextCommands[EN].Add(new EntityModify(lngTxt));
            }
        }
    }
}
