/*
 * Declares a disposable type whose constructors perform no work.
 */
namespace ElteRio.DbClient
{
    class COracle : CDisposable
    {
        private COracle()
        {
        }

        public COracle(CDbSettings _cDbSettings)
        {
        }
    }
}
