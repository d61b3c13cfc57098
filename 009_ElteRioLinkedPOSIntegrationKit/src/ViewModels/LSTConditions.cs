/*
 * Holds one condition lookup row with a language text id, an optional entity code, and audit and
 * concurrency fields.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class LSTConditions : ViewModelBase
    {
        public int ConditionIdPK { get; set; }
        // Name of the item [Language Specific]
        [MaxLength(50)]
        public string ConditionTextId { get; set; }
        public int? AppliesToEntity { get; set; }

        // Audit Fields
        public DateTime? CreatedDate { set; get; }
        public int? CreatedBy { set; get; }
        public DateTime? ModifiedDate { set; get; }
        public int? ModifiedBy { set; get; }
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { set; get; }
        [Timestamp]
        [ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }
    }
}
