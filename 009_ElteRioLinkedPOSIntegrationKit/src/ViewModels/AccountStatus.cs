/*
 * Pairs an integer key with a text id of at most 50 characters for an account status entry, on top
 * of ViewModelBase.
 */
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
     public class AccountStatus:ViewModelBase
     {

          #region int AccountStatusIdPK
          public int AccountStatusIdPK { get; set; }
          #endregion

          #region string AccountStatusTextId
          [MaxLength(50)]
          public string AccountStatusTextId { get; set; }
          #endregion


     }
}
