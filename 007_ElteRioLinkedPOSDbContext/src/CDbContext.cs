/*
 * Declares shared fields of a partial context class deriving from CDisposable: static online-order
 * events with their own subscription flags, plus a per-instance transactional database client,
 * entity list and disposed flag.
 */
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.OrderRouting;
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using Newtonsoft.Json;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        public static bool IsSubscribedOnOnlineOrderSent;

        public static event OnlineOrderSent OnOnlineOrderSent;

        public static bool IsSubscribedOnOnlineOrderRcvd;

        public static event OnlineOrderRcvd OnOnlineOrderRcvd;

        private ElteRio.DbClient.CTransactionalDbClient m_ScopedDbClient;        
        
        private DbEntityList m_DbEntityCollection;
        /// <summary>
        /// Belongs to each instance, unlike the static events and flags that every instance shares.
        /// </summary>
        private bool m_Disposed;
    }
}
