/*
 * Holds one translated text entry, identified by a two-character language code and a text id, with
 * the language name, office, entry source, text and an editable flag. The private parameterless
 * constructor sets defaults, and the public constructor chains to it before overriding the
 * language. The eight numbered subclasses differ only in their type name and in a static Alias
 * string that joins the base and subclass names with AS.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.ComponentModel.DataAnnotations;

#pragma warning disable 1591

namespace ElteRio.LinkedPOS.IntegrationKit
{

    public class VMLSTLanguageText : ViewModelBase
    {
        /// <summary>
        /// Private, so every instance is built through the public constructor below, which runs
        /// this first. TextId and LangText start as empty strings rather than null. LangauageName
        /// and OfficeName are left null.
        /// </summary>
        private VMLSTLanguageText()
            : base()
        {
            LangauageISO = "EN";
            OfficeIdFK = -1;
            EntrySourceId = 0;
            Editable = 0;

            TextId = "";
            LangText = "";
        }

        /// <summary>
        /// Runs the private defaults first, then replaces the language, storing whatever is passed
        /// without a check, null included. For example, new VMLSTLanguageText("FR") ends with
        /// LangauageISO "FR", OfficeIdFK -1 and the other defaults unchanged.
        /// </summary>
        public VMLSTLanguageText(String _LangauageISO = "EN")
            : this()
        {
            LangauageISO = _LangauageISO;
        }

        [MaxLength(2)]
        public System.String LangauageISO { get; set; }

        [MaxLength(50)]
        public System.String TextId { get; set; }

        public System.String LangauageName { get; set; }
        public System.Int32 OfficeIdFK { get; set; }
        public System.String OfficeName { get; set; }
        public System.Int32 EntrySourceId { get; set; }

        [MaxLength(1000)]
        public System.String LangText { get; set; }
        /// <summary>
        /// Stored as a byte flag, which the private constructor starts at 0.
        /// </summary>
        public System.Byte Editable { get; set; }

    }

    /// <summary>
    /// Adds no data: the constructor only passes "EN" to the base, and the class only supplies an
    /// Alias.
    /// </summary>
    public class VMLSTLanguageText2 : VMLSTLanguageText
    {
        public VMLSTLanguageText2()
        : base("EN")
        { }

        /// <summary>
        /// Static and computed once for the type. The value is "VMLSTLanguageText AS
        /// VMLSTLanguageText2". nameof keeps both parts in step if either class is renamed.
        /// </summary>
        public static readonly String Alias = String.Format("{0} AS {1}", nameof(VMLSTLanguageText), nameof(VMLSTLanguageText2));
    }

    public class VMLSTLanguageText3 : VMLSTLanguageText
    {
        public VMLSTLanguageText3()
        : base("EN")
        { }

        /// <summary>
        /// Same pattern as the subclass above, giving "VMLSTLanguageText AS VMLSTLanguageText3";
        /// the later subclasses follow it with their own numbers.
        /// </summary>
        public static readonly String Alias = String.Format("{0} AS {1}", nameof(VMLSTLanguageText), nameof(VMLSTLanguageText3));
    }

    public class VMLSTLanguageText4 : VMLSTLanguageText
    {
        public VMLSTLanguageText4()
        : base("EN")
        { }

        public static readonly String Alias = String.Format("{0} AS {1}", nameof(VMLSTLanguageText), nameof(VMLSTLanguageText4));
    }

    public class VMLSTLanguageText5 : VMLSTLanguageText
    {
        public VMLSTLanguageText5()
        : base("EN")
        { }

        public static readonly String Alias = String.Format("{0} AS {1}", nameof(VMLSTLanguageText), nameof(VMLSTLanguageText5));
    }

    public class VMLSTLanguageText6 : VMLSTLanguageText
    {
        public VMLSTLanguageText6()
         : base("EN")
        { }

        public static readonly String Alias = String.Format("{0} AS {1}", nameof(VMLSTLanguageText), nameof(VMLSTLanguageText6));
    }

    public class VMLSTLanguageText7 : VMLSTLanguageText
    {
        public VMLSTLanguageText7()
        : base("EN")
        { }

        public static readonly String Alias = String.Format("{0} AS {1}", nameof(VMLSTLanguageText), nameof(VMLSTLanguageText7));
    }

    public class VMLSTLanguageText8 : VMLSTLanguageText
    {
        public VMLSTLanguageText8()
        : base("EN")
        { }

        public static readonly String Alias = String.Format("{0} AS {1}", nameof(VMLSTLanguageText), nameof(VMLSTLanguageText8));
    }

    public class VMLSTLanguageText9 : VMLSTLanguageText
    {
        public VMLSTLanguageText9()
        : base("EN")
        { }

        public static readonly String Alias = String.Format("{0} AS {1}", nameof(VMLSTLanguageText), nameof(VMLSTLanguageText9));
    }

}
