/*
 * Holds one office of an organization: code, name and text id, type, region and organization
 * links, contact people, phone and mail details, address, status, app version, audit and
 * row-tracking fields, plus an IsSelected flag. The default constructor leaves everything at its
 * default. The parameterized one sets the id, code, text id and name and starts LangTextList with
 * that name in one language, the same pattern the sales desk and region classes use.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMOrgOffices : ViewModelBase
    {
        public int OfficeIdPK { get; set; }
        [MaxLength(50)]
        public string OfficeCode { get; set; }
        [MaxLength(50)]
        public string OfficeTextId { get; set; }
        public string OfficeName { get; set; }
        public int OfficeTypeIdFK { get; set; }
        public string OfficeTypeName { get; set; }
        [MaxLength(255)]
        public string InchargeName { get; set; }
        [MaxLength(255)]
        public string ContactPersonName { get; set; }
        [MaxLength(50)]
        public string ContactPersonPhone { get; set; }
        public int OrgIdFK { get; set; }
        public int RegionIdFK { get; set; }
        public string RegionName { get; set; }
        [MaxLength(50)]
        public string Phone { get; set; }
        [MaxLength(50)]
        public string Fax { get; set; }
        [MaxLength(150)]
        public string Email { get; set; }
        [MaxLength(255)]
        public string PostalAddress { get; set; }
        [MaxLength(255)]
        public string City { get; set; }
        [MaxLength(255)]
        public string StateOrProvince { get; set; }
        [MaxLength(2)]
        public string CountryISOFK { get; set; }
        public string CountryName { get; set; }
        [MaxLength(50)]
        public string ZipCode { get; set; }
        [MaxLength(1000)]
        public string Comments { get; set; }
        public DateTime? CreatedDate { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int? ModifiedBy { get; set; }
        public int? StatusIdFK { get; set; }
        public string StatusName { get; set; }
        public string AppVersion { get; set; }
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { get; set; }
        [Timestamp()]
        [ConcurrencyCheck()]
        public byte[] Ora_Rowscn { get; set; }
        /// <summary>
        /// Carries no attribute and neither constructor sets it, so every new office starts with it
        /// false.
        /// </summary>
        public bool IsSelected { get; set; }

        public VMOrgOffices() { }

        /// <summary>
        /// The texts given are in _Language.
        /// </summary>
        public VMOrgOffices(int _OfficeIdPK, string _OfficeCode, string _OfficeTextId, string _OfficeName, VMLSTLanguages _Language)
        {
            OfficeIdPK = _OfficeIdPK;
            OfficeCode = _OfficeCode;
            OfficeTextId = _OfficeTextId;
            OfficeName = _OfficeName;
            // Replaces LangTextList with a single entry whose text id is _OfficeTextId and whose
            // text is _OfficeName, keyed by the language's ISO2 code. A null _Language throws
            // here, after the four fields above have already been assigned.
            LangTextList = new System.Collections.Generic.List<VMLSTLanguageText> { new VMLSTLanguageText(_Language.LanguageISO2) { TextId = _OfficeTextId, LangText = _OfficeName } };
        }
    }
}
