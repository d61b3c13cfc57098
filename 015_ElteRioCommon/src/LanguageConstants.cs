/*
 * Holds paired string constants for eighteen languages: a lowercase ISO 639 language code for
 * each, and an English display name under the same suffix after the LANGUAGE_ prefix (for example
 * LANGUAGE_ISO_GERMAN and LANGUAGE_GERMAN).
 */
namespace ElteRio.Common
{
    public class LanguageConstants
    {
        public const string DEFAULT = "";

        // language iso code
        public const string LANGUAGE_ISO_ENGLISH = "en";
        public const string LANGUAGE_ISO_ARABIC_ = "ar";
        public const string LANGUAGE_ISO_URDU___ = "ur";
        public const string LANGUAGE_ISO_HINDI__ = "hi";
        public const string LANGUAGE_ISO_BENGALI = "bn";
        public const string LANGUAGE_ISO_ITALIAN = "it";
        public const string LANGUAGE_ISO_MALAYSIAN = "ms";
        public const string LANGUAGE_ISO_INDONESIAN = "id";
        /// <summary>
        /// Filipino has no two-letter ISO 639-1 code, so it takes the three-letter ISO 639-2 code,
        /// and code comparisons must not assume a length of two.
        /// </summary>
        public const string LANGUAGE_ISO_FILIPINO = "fil";
        public const string LANGUAGE_ISO_JAPANESE = "ja";
        public const string LANGUAGE_ISO_FRENCH = "fr";
        public const string LANGUAGE_ISO_GERMAN = "de";
        public const string LANGUAGE_ISO_SPANISH = "es";
        public const string LANGUAGE_ISO_PORTUGUESE = "pt";
        /// <summary>
        /// Bare language codes carry no script or region subtag, so "zh" and "pt" do not tell apart
        /// variants such as Simplified and Traditional Chinese.
        /// </summary>
        public const string LANGUAGE_ISO_CHINESE = "zh";
        public const string LANGUAGE_ISO_RUSSIAN = "ru";
        public const string LANGUAGE_ISO_DUTCH = "nl";
        public const string LANGUAGE_ISO_GREEK = "el";

        // language display names
        public const string LANGUAGE_ENGLISH = "English";
        public const string LANGUAGE_ARABIC_ = "Arabic";
        public const string LANGUAGE_URDU___ = "Urdu";
        public const string LANGUAGE_HINDI__ = "Hindi";
        public const string LANGUAGE_BENGALI = "Bengali";
        public const string LANGUAGE_ITALIAN = "Italian";
        public const string LANGUAGE_MALAYSIAN = "Malaysian";
        public const string LANGUAGE_INDONESIAN = "Indonesian";
        public const string LANGUAGE_FILIPINO = "Filpino";
        public const string LANGUAGE_JAPANESE = "Japanese";
        public const string LANGUAGE_FRENCH = "French";
        public const string LANGUAGE_GERMAN = "German";
        public const string LANGUAGE_SPANISH = "Spanish";
        public const string LANGUAGE_PORTUGUESE = "Portuguese";
        public const string LANGUAGE_CHINESE = "Chinese";
        public const string LANGUAGE_RUSSIAN = "Russian";
        public const string LANGUAGE_DUTCH = "Dutch";
        public const string LANGUAGE_GREEK = "Greek";

        /// <summary>
        /// The class has no instance state, so the constants are read through the type name and an
        /// instance adds nothing.
        /// </summary>
        public LanguageConstants()
        {
        }
    }
}
