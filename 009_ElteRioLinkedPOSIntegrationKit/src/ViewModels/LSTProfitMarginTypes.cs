/*
 * Describes a profit margin type: a key, a text id of at most 50 characters, two names with no
 * length limit, an optional type number, an optional status key and a status name.
 */
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
     public class LSTProfitMarginTypes:ViewModelBase
     {

          #region int ProfitMarginTypeIdPK
          public int ProfitMarginTypeIdPK { get; set; }
          #endregion

          #region string ProfitMarginTypeTextId
          [MaxLength(50)]
          public string ProfitMarginTypeTextId { get; set; }
          #endregion

          #region Name
          public string ProfitMarginTypeName { get; set; }
          #endregion

          #region Name 2
          public string ProfitMarginTypeName2 { get; set; }
          #endregion

          #region int? ProfitMarginType
          /// <summary>
          /// Nullable, so null means no type number was supplied rather than zero.
          /// </summary>
          public int? ProfitMarginType { get; set; }
          #endregion

          #region int? StatusIdFK
          public int? StatusIdFK { get; set; }
          #endregion

          #region string StatusName
          public string StatusName { get; set; }
          #endregion


     }
}
