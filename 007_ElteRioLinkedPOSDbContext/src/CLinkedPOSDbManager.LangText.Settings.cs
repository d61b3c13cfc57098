/*
 * Registers one language-text entry, a key with English and translated labels for allowing
 * duplicate item names, into the caller's command dictionary.
 */
using System.Collections.Generic;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CLinkedPOSDbManager
    {
        
        public static void SettingsCommands(Dictionary<string, List<EntityBase>> LangTextCommands)
        {
            // The dictionary is passed straight through unchanged, so whatever this call adds
            // lands in the caller's map.
            AddLangText(
                "ALLOW_DUPLICATE_ITEM_NAMES",
                "Allow Duplicate Item/Product Names",
                "آئٹم/پراڈکٹ کے دوہرے ناموں کی اجازت دیں",
                LangTextCommands,
                0
            );
        }
    }
}
