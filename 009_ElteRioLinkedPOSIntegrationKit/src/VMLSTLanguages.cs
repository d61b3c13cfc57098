/*
 * Describes one language: two-, three- and eight-character codes, a culture number, a text id, a
 * name, and byte flags for right-to-left direction and default status. Apart from the
 * constructors, the class only holds properties.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.ComponentModel.DataAnnotations;

#pragma warning disable 1591

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMLSTLanguages : ViewModelBase
    {
        public VMLSTLanguages() : base()
        {
        }

        /// <summary>
        /// Fills only the two-letter code, name, text id and direction. LanguageISO3, LanguageISO8,
        /// the culture number and IsDefault keep their defaults. The bool becomes a byte: true
        /// stores 1 and false stores 0.
        /// </summary>
        public VMLSTLanguages(string _LanguageISO2, string _LangName, string _LangTextId, bool _RTL) : base()
        {
            LanguageISO2 = _LanguageISO2;
            LangName = _LangName;
            LangTextId = _LangTextId;
            RTL = (byte)(_RTL ? 1 : 0);
        }

        [MaxLength(2)]
        public System.String LanguageISO2 { get; set; }

        [MaxLength(3)]
        public System.String LanguageISO3 { get; set; }

        [MaxLength(8)]
        public System.String LanguageISO8 { get; set; }

        public System.Int32 LangCultureNumericCode { get; set; }

        [MaxLength(50)]
        public System.String LangTextId { get; set; }

        public System.String LangName { get; set; }
        public System.Byte RTL { get; set; }
        public System.Byte IsDefault { get; set; }


    }

}
