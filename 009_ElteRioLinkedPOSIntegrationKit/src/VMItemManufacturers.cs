/*
 * Carries one item manufacturer: an int id, a text id capped at 50 characters, a name, status and
 * office. It also has the concurrency-marked row fields and a selection flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMItemManufacturers : ViewModelBase
    {
        public int ManufacturerIdPK { get; set; }
        [MaxLength(50)]
        public string ManufacturerTextId { get; set; }
        public string ManufacturerName { get; set; }
        public int StatusIdFK { get; set; }
        public string StatusName { get; set; }
        public int OfficeIdFK { get; set; }
        public string OfficeName { get; set; }

        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { get; set; }
        /// <summary>
        /// Timestamp with ConcurrencyCheck marks this byte array as the row version that optimistic
        /// concurrency compares on update.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }
       
        /// <summary>
        /// An unannotated selection flag kept beside the data; nothing in this class reads it.
        /// </summary>
        public bool IsSelected { get; set; }
    }
}
