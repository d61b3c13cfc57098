/*
 * Describes how often a discount definition applies: a key, a text id of at most 50 characters,
 * optional status and office keys, a row version and a concurrency value.
 */
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
     public class VMDiscountDefnApplyFrequency:ViewModelBase
     {

          #region int ApplyFrequencyIdPK
          public int ApplyFrequencyIdPK { get; set; }
          #endregion

          #region string ApplyFrequencyTextId
          [MaxLength(50)]
          public string ApplyFrequencyTextId { get; set; }
          #endregion

          #region int? StatusIdFK
          public int? StatusIdFK { get; set; }
          #endregion

          #region int? OfficeIdFK
          /// <summary>
          /// A null OfficeIdFK leaves the entry without an office link.
          /// </summary>
          public int? OfficeIdFK { get; set; }
          #endregion

          #region byte? RowVersion
          public byte? RowVersion { get; set; }
          #endregion

          #region byte[] m_Ora_Rowscn
          [Timestamp, ConcurrencyCheck]
          public byte[] Ora_Rowscn { get; set; }
          #endregion

     }
}
