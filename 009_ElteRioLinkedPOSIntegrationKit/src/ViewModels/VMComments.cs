/*
 * Holds one comment attached to an owner record, which is identified by an id and an owner type.
 * It records the author by license key, business name and user, along with the text itself,
 * creation and modification audit fields, and row check and concurrency values. MaxLength caps the
 * ids, owner type and author fields at 36 characters, and the business name and text at 255.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
     public class VMComments:ViewModelBase
     {

          #region string CommentIdPK
          [MaxLength(36)]
          public string CommentIdPK { get; set; }
          #endregion

          #region string OwnerIDFK
          [MaxLength(36)]
          public string OwnerIdFK { get; set; }
          #endregion

          #region string OwnerType
          [MaxLength(36)]
          public string OwnerType { get; set; }
          #endregion

          #region string CommentbyLicKey
          [MaxLength(36)]
          public string CommentByLicKey { get; set; }
          #endregion

          #region string CommentByBusinessName
          [MaxLength(255)]
          public string CommentByBusinessName { get; set; }
          #endregion

          #region string CommentByUser
          [MaxLength(36)]
          public string CommentByUser { get; set; }
          #endregion

          #region string CommentText
          /// <summary>
          /// Text longer than 255 characters fails MaxLength validation wherever the annotations
          /// are checked.
          /// </summary>
          [MaxLength(255)]
          public string CommentText { get; set; }
          #endregion

          #region DateTime? CreatedDate
          public DateTime? CreatedDate { get; set; }
          #endregion

          #region int? CreatedBy
          public int? CreatedBy { get; set; }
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
          /// Concurrency token markers, the same as on the other row models.
          /// </summary>
          [Timestamp, ConcurrencyCheck]
          public byte[] Ora_Rowscn { get; set; }
          #endregion


     }
}
