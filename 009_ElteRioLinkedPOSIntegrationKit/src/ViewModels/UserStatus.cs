/*
 * Pairs an integer key with a text id of at most 50 characters for a user status entry, on top of
 * ViewModelBase.
 */
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
     public class UserStatus:ViewModelBase
     {

          #region int UserStatusIdPK
          public int UserStatusIdPK { get; set; }
          #endregion

          #region string UserStatusTextId
          [MaxLength(50)]
          public string UserStatusTextId { get; set; }
          #endregion

     }
}
