/*
 * Declares an empty class; unlike the other view models, it has no base class besides object.
 */
namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
     public class LSTCountry
     {

      
     }
}
