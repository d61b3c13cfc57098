/*
 * Carries one item brand: an int id, a text id of at most 50 characters, a name, status and
 * office. It also has the concurrency-marked row fields and a selection flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMItemBrands : ViewModelBase
    {
        public int BrandIdPK { get; set; }
        [MaxLength(50)]
        public string BrandTextId { get; set; }
        public string BrandName { get; set; }
        public int StatusIdFK { get; set; }
        public string StatusName { get; set; }
        public int OfficeIdFK { get; set; }
        public string OfficeName { get; set; }

        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { get; set; }
        /// <summary>
        /// Timestamp with ConcurrencyCheck makes this the value compared during optimistic
        /// concurrency.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }
       
        /// <summary>
        /// A plain flag with no annotations and no link to the other fields; whatever sets it owns
        /// its meaning.
        /// </summary>
        public bool IsSelected { get; set; }
    }
}
