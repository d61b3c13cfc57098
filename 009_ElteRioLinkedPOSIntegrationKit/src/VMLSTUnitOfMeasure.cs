/*
 * Describes one unit of measure: integer key, text id, two name fields, status and office id/name
 * pairs, audit fields and row markers. Ora_Rowscn carries Timestamp and ConcurrencyCheck, so
 * annotation-aware frameworks compare it on update. The class itself holds no logic.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

#pragma warning disable 1591

namespace ElteRio.LinkedPOS.IntegrationKit
{

    public class VMLSTUnitOfMeasure : ViewModelBase
    {

        public System.Int32 UnitOfMeasureIdPK { get; set; }

        [MaxLength(50)]
        public System.String UnitOfMeasureTextId { get; set; }

        public System.String UnitOfMeasureName { get; set; }

        /// <summary>
        /// A second name field with no length cap, stored beside UnitOfMeasureName and never
        /// derived from it.
        /// </summary>
        public System.String UnitOfMeasureName2 { get; set; }
        public System.Int32 StatusIdFK { get; set; }
        public System.String StatusName { get; set; }
        public System.Int32 OfficeIdFK { get; set; }
        public System.String OfficeName { get; set; }
        public System.DateTime? CreatedDate { get; set; }
        public System.Int32? CreatedBy { get; set; }
        public System.DateTime? ModifiedDate { get; set; }
        public System.Int32? ModifiedBy { get; set; }

        [MaxLength(128)]
        public System.Byte[] RowCRC { get; set; }

        public System.Byte? RowVersion { get; set; }

        [Timestamp, ConcurrencyCheck]
        public System.Byte[] Ora_Rowscn { get; set; }

    }

}
