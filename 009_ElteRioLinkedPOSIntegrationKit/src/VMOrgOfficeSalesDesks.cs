/*
 * Describes one sales desk within an office: its ids and names, the machine it runs on (system
 * name, IP, MAC, processor id), view and settings strings, a status, audit fields and row-tracking
 * values. The parameterized constructor also seeds the inherited LangTextList, so the desk name
 * exists as language text from the start.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMOrgOfficeSalesDesks : ViewModelBase
    {
        public int SalesDeskIdPK { get; set; }
        public int? Counter { get; set; }
        [MaxLength(50)]
        public string SalesDeskTextId { get; set; }
        public string SalesDeskName { get; set; }
        public int OfficeIdFK { get; set; }
        public string OfficeName { get; set; }
        [MaxLength(255)]
        public string SystemName { get; set; }
        [MaxLength(50)]
        public string IPAddress { get; set; }
        [MaxLength(50)]
        public string MacAddress { get; set; }
        [MaxLength(50)]
        public string ProcessorID { get; set; }
        public string ViewName { get; set; }
        public string Settings { get; set; }
        public int OrgOfficeSaleDeskStatusIdFK { get; set; }
        public string OrgOfficeSaleDeskStatusName { get; set; }
        public DateTime? CreatedDate { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int? ModifiedBy { get; set; }
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { get; set; }
        [Timestamp()]
        [ConcurrencyCheck()]
        public byte[] Ora_Rowscn { get; set; }

        public VMOrgOfficeSalesDesks() { }

        /// <summary>
        /// The texts given are in _Language.
        /// </summary>
        public VMOrgOfficeSalesDesks(int _SalesDeskIdPK, string _SystemName, string _SalesDeskTextId, string _SalesDeskName, VMLSTLanguages _Language)
        {
            SalesDeskIdPK = _SalesDeskIdPK;
            SystemName = _SystemName;
            SalesDeskTextId = _SalesDeskTextId;
            SalesDeskName = _SalesDeskName;
            // Builds a one-entry list that pairs the text id with the name under the language's
            // ISO2 code, replacing any earlier LangTextList contents. _Language must not be null,
            // because its LanguageISO2 is read here after the four fields above are already set.
            LangTextList = new System.Collections.Generic.List<VMLSTLanguageText> { new VMLSTLanguageText(_Language.LanguageISO2) { TextId = _SalesDeskTextId, LangText = _SalesDeskName } };
        }
    }
}
