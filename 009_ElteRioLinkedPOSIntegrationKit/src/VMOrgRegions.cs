/*
 * Holds one region of an organization with a code, text id, two name fields, an optional
 * organization link, status, comments, audit and row-tracking values. Like the office and sales
 * desk classes, its parameterized constructor also seeds a one-language LangTextList.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System.ComponentModel.DataAnnotations;
using System;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMOrgRegions : ViewModelBase
    {
        public int RegionIdPK { get; set; }
        [MaxLength(50)]
        public string RegionCode { get; set; }
        [MaxLength(50)]
        public string RegionTextId { get; set; }
        public string RegionName { get; set; }
        /// <summary>
        /// A second name field that neither constructor sets, so it stays null unless assigned.
        /// </summary>
        public string RegionName2 { get; set; }
        public int? OrgIdFK { get; set; }
        public int StatusIdFK { get; set; }
        public string StatusName { get; set; }
        [MaxLength(1000)]
        public string Comments { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { get; set; }
        [Timestamp()]
        [ConcurrencyCheck()]
        public byte[] Ora_Rowscn { get; set; }

        public VMOrgRegions() { }

        /// <summary>
        /// The texts given are in _Language.
        /// </summary>
        public VMOrgRegions(int _RegionIdPK, string _RegionCode, string _RegionTextId, string _RegionName, VMLSTLanguages _Language)
        {
            RegionIdPK = _RegionIdPK;
            RegionCode = _RegionCode;
            RegionTextId = _RegionTextId;
            RegionName = _RegionName;
            // Only RegionName goes into the language text, and RegionName2 is left out. The entry
            // is keyed by _Language.LanguageISO2, so _Language must be non-null.
            LangTextList = new System.Collections.Generic.List<VMLSTLanguageText> { new VMLSTLanguageText(_Language.LanguageISO2) { TextId = _RegionTextId, LangText = _RegionName } };
        }
    }
}
