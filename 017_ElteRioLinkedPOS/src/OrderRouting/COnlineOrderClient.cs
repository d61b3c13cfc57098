using System;
using System.Collections.Generic;
using System.Net.Sockets;
using ElteRio.MessagingCommon;
using ElteRio.MessagingClient;
using ElteRio.Common;
using System.Diagnostics;


namespace ElteRio.LinkedPOS.OrderRouting
{
    /// <summary>
    /// Client that exchanges online orders with the messaging server.
    /// </summary>
    internal sealed class COnlineOrderClient
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static string m_ServerUrl = "";
        /// <summary>
        /// Post uses this address both for connecting and for each ExecuteOperation call.
        /// </summary>
        public static String ServerUrl
        {
            get { return COnlineOrderClient.m_ServerUrl; }
            set { COnlineOrderClient.m_ServerUrl = value; }
        }
        
        /// <summary>
        /// Ensures teh connection to the web service, tries for one time to connect if unable to
        /// connect it will return false, if connected returns true.
        /// </summary>
        /// <param name="_ForceNewConnection"></param>
        /// <returns></returns>
        public static bool EnsureConnection(bool _ForceNewConnection = false)
        {
            try
            {
                // The lock is taken only when a connect is needed, so a connected client checks
                // IsConnected without waiting on other threads.
                if (CMessagingClientV2.INSTANCE.IsConnected == false || _ForceNewConnection)
                {
                    lock (SyncLocker)
                    {
                        CMessagingClientV2.INSTANCE.Connect(ServerUrl, _ForceNewConnection);
                    }
                }

                bool result = CMessagingClientV2.INSTANCE.IsConnected;
                return result;
             }
            catch (Exception ex1)
            {
                // Any exception while connecting reports true, so Post goes on to call
                // ExecuteOperation even when the connect attempt failed.
                return true;
            }
        }

        /// <summary>
        /// Posts a message to the server and returns the corresponding _Action to execute in response
        /// </summary>
        /// <param name="_Action">_Action to executed in server and get the response we are looking for</param>
        /// <returns>Expected to return an _Action that needs to be executed on the server</returns>
        public static IObjAction Post(IObjAction _Action)
        {
            IObjAction lretObjAction = null;

            if (_Action != null)
            {
                // The whole exchange, including the possible reconnect and resend, runs under
                // SyncLocker so only one request at a time uses the shared messaging client.
                lock (SyncLocker)
                {
                    
                    // EnsureConnection takes SyncLocker again inside this lock; this works because
                    // Monitor locks are re-entrant for the same thread.
                    if (COnlineOrderClient.EnsureConnection() == true)
                    {
                        lretObjAction = CMessagingClientV2.INSTANCE.ExecuteOperation(m_ServerUrl, _Action);
						
					}

					// A reply with code 11 triggers one forced reconnect and a single resend of
					// the same action; a second code 11 is returned to the caller as is.
					if (lretObjAction != null && lretObjAction.Code == 11)
					{
						if (COnlineOrderClient.EnsureConnection(true) == true)
						{
							lretObjAction = CMessagingClientV2.INSTANCE.ExecuteOperation(ServerUrl, _Action);

						}
					}

                }
            }
            return lretObjAction;
            
        }

        /// <summary>
        /// Gets the response
        /// </summary>
        /// <param name="_LanguageISO"></param>
        /// <param name="_Command"></param>
        /// <param name="_CommandData"></param>
        /// <returns></returns>
        public static IObjAction GetResponse(string _LanguageISO, int _Command, byte[] _CommandData)
        {
            IObjAction lIObjAction = null;
            // The request object is disposed when this block ends, while the reply from Post is
            // handed back to the caller, who owns and disposes it.
            using (CObjAction lObjAction = new CObjAction())
            {
                try
                {

                    lObjAction.Version = 2;
                    lObjAction.LanguageCode = _LanguageISO;
                    lObjAction.Command = _Command;
                    lObjAction.CommandData = _CommandData;

                    var lRetobj = COnlineOrderClient.Post(lObjAction);

                    if (lRetobj != null)
                    {
                        lIObjAction = lRetobj;
                    }
                }
                catch (Exception ex1)
                {
                    // A cryptographic failure forces a fresh connection for later calls; this call
                    // still returns null.
                    if (ex1 is System.Security.Cryptography.CryptographicException)
                    {
                        COnlineOrderClient.EnsureConnection(true);
                    }
                }
            }

            return lIObjAction;
        }

        /// <summary>
        /// Gets the response
        /// </summary>
        /// <param name="_LanguageISO"></param>
        /// <param name="_Command"></param>
        /// <param name="_SubCommand"></param>
        /// <param name="_CommandData"></param>
        /// <returns></returns>
        public static IObjAction GetResponse(string _LanguageISO, int _Command, int _SubCommand, byte[] _CommandData)
        {
            IObjAction lIObjAction = null;
            using (CObjAction lObjAction = new CObjAction())
            {
                try
                {

                    lObjAction.Version = 2;
                    lObjAction.LanguageCode = _LanguageISO;
                    lObjAction.Command = _Command;
                    lObjAction.SubCommand = _SubCommand;
                    lObjAction.CommandData = _CommandData;

                    var lRetobj = COnlineOrderClient.Post(lObjAction);

                    if (lRetobj != null)
                    {
                        lIObjAction = lRetobj;
                    }
                }
                catch (Exception ex1)
                {
                    if (ex1 is System.Security.Cryptography.CryptographicException)
                    {
                        COnlineOrderClient.EnsureConnection(true);
                    }
                }
            }
            return lIObjAction;
        }

        /// <summary>
        /// Gets the response
        /// </summary>
        /// <param name="_LanguageISO"></param>
        /// <param name="_Command"></param>
        /// <param name="_CommandData"></param>
        /// <returns></returns>
        public static Tuple<List<byte[]>, int> GetResponseList(string _LanguageISO, int _Command, byte[] _CommandData)
        {
            // The total defaults to 1 and is never below 1; a header of type 1 carries the real
            // total, so a header value of 0 or -3 still gives 1.
            int lTotalRecords = 1;
            List<byte[]> lresult = new List<byte[]>();
            
            using (IObjAction lObjAction = GetResponse(_LanguageISO, _Command, _CommandData))
            {
                if (lObjAction != null)
                {
                    // A null deserialized list keeps the empty list, so callers always get a
                    // non-null list.
                    List<byte[]> data = CUtility.Deserialize<List<byte[]>>(lObjAction.CommandData);
                    if (data != null)
                        lresult = data;
                    if(lObjAction.HeaderType == 1)
                    {
                        lTotalRecords = CUtility.Deserialize<int>(lObjAction.HeaderData);
                        if (lTotalRecords < 1)
                            lTotalRecords = 1;
                    }
                }
            }
            return new Tuple<List<byte[]>, int>(lresult, lTotalRecords);
        }

        /// <summary>
        /// Gets the response
        /// </summary>
        /// <param name="_LanguageISO"></param>
        /// <param name="_Command"></param>
        /// <param name="_SubCommand"></param>
        /// <param name="_CommandData"></param>
        /// <returns></returns>
        public static Tuple<List<byte[]>, int> GetResponseList(string _LanguageISO, int _Command, int _SubCommand, byte[] _CommandData)
        {
            // Same rules as the overload without a sub-command: total at least 1, list never null.
            int lTotalRecords = 1;
            List<byte[]> lresult = new List<byte[]>();
            
            using (IObjAction lObjAction = GetResponse(_LanguageISO: _LanguageISO, _Command: _Command, _SubCommand: _SubCommand, _CommandData: _CommandData))
            {
                if (lObjAction != null)
                {
                    List<byte[]> data = CUtility.Deserialize<List<byte[]>>(lObjAction.CommandData);
                    if (data != null)
                        lresult = data;

                    if (lObjAction.HeaderType == 1)
                    {
                        lTotalRecords = CUtility.Deserialize<int>(lObjAction.HeaderData);
                        if (lTotalRecords < 1)
                            lTotalRecords = 1;
                    }
                }
            }
            return new Tuple<List<byte[]>, int>(lresult, lTotalRecords);
        }

        /// <summary>
        /// Sends an online order to web service
        /// </summary>
        /// <param name="_LanguageISO">Language of the caller for language based error reporting</param>
        /// <param name="_Order">Order that was receieved</param>
        /// <returns>true if the order was successfully sent and recieved by the web service</returns>
        public static bool SendOrder(string _LanguageISO, COrders _Order)
        {
            bool result = false;
            
            // Command 30 sends a new order; only reply code 0 counts as success, and a null reply
            // gives false.
            using (IObjAction lObjRetAction = COnlineOrderClient.GetResponse(_LanguageISO, 30, CUtility.Serialize(_Order)))
            {
                if (lObjRetAction != null && lObjRetAction.Code == 0)
                {
                    result = true;
                }
            }
            
            return result;
        }


        /// <summary>
        /// Gets the order status of the specified order
        /// </summary>
        /// <param name="_LanguageISO"></param>
        /// <param name="_OrderGlobalUniqueId"></param>
        /// <returns>The enumerated order type that specifies the status of the order to the client</returns>
        public static enOrderTransitionStatus GetOrderStatus(string _LanguageISO, string _OrderGlobalUniqueId)
        {
            // NEW is returned when there is no reply, a non-zero code or empty data, so a failed
            // call looks the same as a new order.
            enOrderTransitionStatus lenOrderTransitionStatus = enOrderTransitionStatus.NEW;
            // Command 31 asks for the status of one order by its global unique identifier.
            using (IObjAction lObjRetAction = COnlineOrderClient.GetResponse(_LanguageISO, 31, CUtility.Serialize(_OrderGlobalUniqueId)))
            {
                if (lObjRetAction != null && lObjRetAction.Code == 0 && lObjRetAction.CommandData != null && lObjRetAction.CommandData.Length > 0)
                {
                    lenOrderTransitionStatus = CUtility.Deserialize<enOrderTransitionStatus>(lObjRetAction.CommandData);
                }
            }
            return lenOrderTransitionStatus;
        }

        /// <summary>
        /// Gets a list of online orders that are available for the license identifier
        /// </summary>
        /// <param name="_LanguageISO"></param>
        /// <param name="_LicenseId"></param>
        /// <returns></returns>
        public static List<String> GetOnlineOrdersList(string _LanguageISO, string _LicenseId)
        {

            List<String> lStringListRetVal = new List<string>();
            // Command 32 lists the orders waiting for this licence; on failure or empty data the
            // result is an empty list.
            using (IObjAction lObjRetAction = COnlineOrderClient.GetResponse(_LanguageISO, 32, CUtility.Serialize(_LicenseId)))
            {
                if (lObjRetAction != null && lObjRetAction.Code == 0 && lObjRetAction.CommandData != null && lObjRetAction.CommandData.Length > 0)
                {
                    lStringListRetVal = CUtility.Deserialize<List<String>>(lObjRetAction.CommandData);
                }
            }
            return lStringListRetVal;
        }

        /// <summary>
        /// Gets the online order specified by the global unique identifier
        /// </summary>
        /// <param name="_LanguageISO"></param>
        /// <param name="_OrderGlobalUniqueId"></param>
        /// <returns></returns>
        public static COrders GetOnlineOrder(string _LanguageISO, String _OrderGlobalUniqueId)
        {
            COrders lOrder = new COrders();
            // Command 33 fetches one order; on failure an empty COrders is returned instead of
            // null.
            using (IObjAction lObjRetAction = COnlineOrderClient.GetResponse(_LanguageISO, 33, CUtility.Serialize(_OrderGlobalUniqueId)))
            {
                if (lObjRetAction != null && lObjRetAction.Code == 0 && lObjRetAction.CommandData != null && lObjRetAction.CommandData.Length > 0)
                {
                    lOrder = CUtility.Deserialize<COrders>(lObjRetAction.CommandData);
                }
            }
            return lOrder;
        }

        /// <summary>
        /// Update the order
        /// </summary>
        /// <param name="_LanguageISO"></param>
        /// <param name="_Order"></param>
        /// <returns></returns>
        public static bool UpdateOrder(string _LanguageISO, COrders _Order)
        {
            bool result = false;

            // Command 34 updates an existing order; success requires reply code 0.
            using (IObjAction lObjRetAction = COnlineOrderClient.GetResponse(_LanguageISO, 34, CUtility.Serialize(_Order)))
            {
                if (lObjRetAction != null && lObjRetAction.Code == 0)
                {
                    result = true;
                }
            }
            return result;
        }
    
        /// <summary>
        /// Object used for thread synchronization of the communication with the server
        /// </summary>
        public static object SyncLocker = new object();
    }
}
