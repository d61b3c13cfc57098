/*
 * Carries two integer values, COL1 and COL2, alongside ViewModelBase's action and language list.
 */
namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class Counters : ViewModelBase
    {
        public int COL1 { get; set; }
        public int COL2 { get; set; }
    }
}
