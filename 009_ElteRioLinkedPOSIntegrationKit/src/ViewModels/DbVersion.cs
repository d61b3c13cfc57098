/*
 * Describes one application version row. It holds a name of up to 255 characters, version text of
 * up to 50, who modified the row and when, a checksum of up to 128 bytes, a row version and a
 * concurrency value.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
     public class DbVersion:ViewModelBase
     {

          #region string AppName
          [MaxLength(255)]
          public string AppName { get; set; }
          #endregion

          #region string AppVersion
          [MaxLength(50)]
          public string AppVersion { get; set; }
          #endregion

          #region DateTime? ModifiedDate
          public DateTime? ModifiedDate { get; set; }
          #endregion

          #region int? ModifiedBy
          public int? ModifiedBy { get; set; }
          #endregion

          #region byte[] RowCRC
          [MaxLength(128)]
          public byte[] RowCRC { get; set; }
          #endregion

          #region byte? RowVersion
          public byte? RowVersion { get; set; }
          #endregion

          #region byte[] Ora_Rowscn
          /// <summary>
          /// Timestamp and ConcurrencyCheck mark this byte array as the concurrency token, so a
          /// data layer that honours these attributes compares it when updating the row.
          /// </summary>
          [Timestamp, ConcurrencyCheck]
          public byte[] Ora_Rowscn { get; set; }
          #endregion


     }
}
