/*
 * Holds one organization record as a settable property bag: identifiers, registration details,
 * contact fields, three logo byte arrays, and audit and row-tracking columns. Length limits come
 * from MaxLength attributes, which validation or storage layers can read; the class itself
 * enforces none of them.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class Organizations : ViewModelBase
    {
        public int OrgIdPK { get; set; }
        [MaxLength(50)]
        public string OrgLongNameTextId { get; set; }
        [MaxLength(50)]
        public string OrgShortNameTextId { get; set; }
        public int? BusinessSectorIdFK { get; set; }
        public int StatusIdFK { get;  set; }
        [MaxLength(100)]
        public string OrgRegnNum { get; set; }
        [MaxLength(2)]
        public string OrgRegnCntryISO { get; set; }
        [MaxLength(255)]
        public string OrgRegnStatOrProv { get; set; }
        [MaxLength(500)]
        public string PostalAddress { get;  set; }
        [MaxLength(100)]
        public string Phone { get; set; }
        [MaxLength(255)]
        public string Fax { get; set; }
        public byte[] LogoSmall { get; set; }
        public byte[] LogoMedium { get; set; }
        public byte[] LogoLarge { get; set; }
        public DateTime? CreatedDate { get;  set; }
        public int CreatedBy { get;  set; }
        public DateTime? ModifiedDate { get;  set; }
        public int ModifiedBy { get;  set; }
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public int? RowVersion { get; set; }
        /// <summary>
        /// Timestamp and ConcurrencyCheck together mark this value as a concurrency token for
        /// data-annotation-aware stores.
        /// </summary>
        [Timestamp()]
        [ConcurrencyCheck()]
        public byte[] Ora_Rowscn { get; set; }
        public Organizations() { }

        /// <summary>
        /// Sets only the id, both name text ids and the registration number; every other property
        /// keeps its default, so the nullable dates stay null and CreatedBy and ModifiedBy stay 0.
        /// </summary>
        public Organizations(int _OrgIdPK, string _OrgLongNameTextId, string _OrgShortNameTextId, string _OrgRegnNum)
        {
            OrgIdPK = _OrgIdPK;
            OrgLongNameTextId = _OrgLongNameTextId;
            OrgShortNameTextId = _OrgShortNameTextId;
            OrgRegnNum = _OrgRegnNum;
        }
    }
}
