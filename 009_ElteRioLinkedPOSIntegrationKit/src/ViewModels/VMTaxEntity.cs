/*
 * Links a tax definition to a taxable entity, which is given by an integer entity type and a
 * string entity id with no length limit.
 */
namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
     public class VMTaxEntity : ViewModelBase
     {

          #region int TaxDefinitionIdFK
          public int TaxDefinitionIdFK { get; set; }
          #endregion

          #region int TaxableEntityType
          public int TaxableEntityType { get; set; }
          #endregion

          #region string TaxableEntityIdFK
          public string TaxableEntityIdFK { get; set; }
          #endregion


     }

}
