/*
 * Carries one item category with its codes, names, status and office, plus concurrency-marked row
 * fields. It also holds an optional department and section, each given as an id, a code and a
 * name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMItemCategories : ViewModelBase
    {
        public int CategoryIdPK { get; set; }
        /// <summary>
        /// Validation caps CategoryCode at 16 characters, shorter than the 50 allowed for
        /// CategoryTextId.
        /// </summary>
        [MaxLength(16)]
        public string CategoryCode { get; set; }
        [MaxLength(50)]
        public string CategoryTextId { get; set; }
        public string CategoryName { get; set; }
        public string CategoryName2 { get; set; }
        public int StatusIdFK { get; set; }
        public string StatusName { get; set; }
        public int OfficeIdFK { get; set; }
        public string OfficeName { get; set; }

        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { get; set; }
        [Timestamp]
        [ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }
      
        /// <summary>
        /// A selection flag with no annotations, set and read outside this class.
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// Nullable ids let a category have no department or no section; their code and name
        /// strings are then expected to be empty or null too, though nothing here enforces it.
        /// </summary>
        public Int32? DepartmentIdFK { get; set; }
        public string DepartmentCode { get; set; }
        public string DepartmentName { get; set; }

        public Int32? SectionIdFK { get; set; }
        public string SectionCode { get; set; }
        public string SectionName { get; set; }
    }
}
