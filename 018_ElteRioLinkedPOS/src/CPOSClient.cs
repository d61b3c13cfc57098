/*
 * Sends command actions to the primary server URL through one shared client object and unpacks the
 * replies. Each request becomes a version 2 action carrying a language code, a command, a
 * sub-command and a serialized payload, which is handed to the messaging client. The list helpers
 * read a serialized list of byte arrays plus an optional paging header, then deserialize each
 * element into the caller's type. The license message methods send the current license id and
 * either read a string back or send the call and discard the reply.
 */
using System;
using System.Collections.Generic;
using ElteRio.Common;
using ElteRio.MessagingClient;
using ElteRio.MessagingCommon;
using ElteRio.LinkedPOS.Common;

namespace ElteRio.LinkedPOS
{
    public sealed class CPOSClient
    {
        private CPOSClient()
        {
        }

        /// <summary>
        /// Creates the object on the first read and returns that same object on every later read.
        /// </summary>
        public static CPOSClient INSTANCE
        {
            get
            {
                if (m_INSTANCE == null)
                {
                    m_INSTANCE = new CPOSClient();
                }

                return m_INSTANCE;
            }
        }
        
        public IObjAction Post(IObjAction _Action)
        {
            return CMessagingClientV2.INSTANCE.ExecuteOperation(CGlobal.UrlPrimary, _Action);
        }

        /// <summary>
        /// The new action is disposed when the block exits, which happens after Post has returned
        /// the reply.
        /// </summary>
        public IObjAction Post(string _LanguageISO, int _Command, int _SubCommand, byte[] _CommandData)
        {
            using (var actionNew = new CObjAction())
            {
                actionNew.Version = 2;
                actionNew.LanguageCode = _LanguageISO;
                actionNew.Command = _Command;
                actionNew.SubCommand = _SubCommand;
                actionNew.CommandData = _CommandData;

                return Post(actionNew);
            }
        }
        
        /// <summary>
        /// Always sends sub-command -1. The page count starts at 1, and a paging header value below
        /// 1 (for example 0 or -3) is raised to 1, so callers always see at least one page. If the
        /// payload deserializes to null, the empty list is kept.
        /// </summary>
        public Tuple<List<byte[]>, int> GetResponseList(string _LanguageISO, int _Command, byte[] _CommandData)
        {
            var totalPages = 1;
            var result = new List<byte[]>();

            using (var action = Post(_LanguageISO, _Command, -1, _CommandData))
            {
                var dataResult = CUtility.Deserialize<List<byte[]>>( action.CommandData);
                if (dataResult != null)
                {
                    result = dataResult;
                }

                // The header is read as a page count only for Paging replies; any other header
                // type leaves the count at 1.
                if (action.HeaderType == (int)EnumHeaderType.Paging)
                {
                    totalPages = CUtility.Deserialize<int>(action.HeaderData);
                    if (totalPages < 1)
                    {
                        totalPages = 1;
                    }
                }
            }

            return new Tuple<List<byte[]>, int>(result, totalPages);
        }

        /// <summary>
        /// Each raw element is deserialized on its own, in order, so the result has the same count
        /// and order as the raw list. The page count is passed through unchanged.
        /// </summary>
        public Tuple<List<TRemoteObject>, int> GetRemotePageDataList<TRemoteObject>(string _LanguageISO, int _Command, byte[] _CommandData)
        {
            var totalPages = 1;
            var result = new List<TRemoteObject>();

            var resObjList = GetResponseList(_LanguageISO, _Command, _CommandData);
            if (resObjList != null)
            {
                for (short i = 0; i < resObjList.Item1.Count; i++)
                {
                    result.Add(CUtility.Deserialize<TRemoteObject>(resObjList.Item1[i]));
                }

                totalPages = resObjList.Item2;
            }

            return new Tuple<List<TRemoteObject>, int>(result, totalPages);
        }

        /// <summary>
        /// Returns an empty string unless a reply exists with code 0 and non-empty data; for
        /// example, a reply with code 1 yields "".
        /// </summary>
        public string ReceiveServerMessageToLicense()
        {
            string messageReceiveToLicense = "";
            using (var action = Post(CLicenseInfo.INSTANCE.LanguageISO, (int)NCommand.EnumOperationUnit.GetServerMessageToLicense, -1, CUtility.Serialize(CLicenseInfo.INSTANCE.LicenseId)))
            {
                if (action != null && action.Code == 0 && action.CommandData != null && action.CommandData.Length > 0)
                {
                    messageReceiveToLicense = CUtility.Deserialize<string>(action.CommandData);
                }
            }
            return messageReceiveToLicense;
        }

        /// <summary>
        /// The reply is disposed unread, so the caller gets no result from this call.
        /// </summary>
        public void MarkServerMessageToLicense()
        {
            using (var action = Post(CLicenseInfo.INSTANCE.LanguageISO, (int)NCommand.EnumOperationUnit.MarkServerMessageToLicense, -1, CUtility.Serialize(CLicenseInfo.INSTANCE.LicenseId)))
            {
            }
        }

        public string ReceiveServerMessageToAll()
        {
            string messageReceiveToAll = "";

            // Falls back to the locale language and stores it in the shared license info, so later
            // calls that read that language use this value too.
            if (string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.LanguageISO))
            {
                CLicenseInfo.INSTANCE.LanguageISO = CLocale.LanguageISO;
            }

            using (var action = Post(CLicenseInfo.INSTANCE.LanguageISO, (int)NCommand.EnumOperationUnit.GetServerMessageToAll, -1, CUtility.Serialize(CLicenseInfo.INSTANCE.LicenseId)))
            {
                if (action != null && action.Code == 0 && action.CommandData != null && action.CommandData.Length > 0)
                {
                    messageReceiveToAll = CUtility.Deserialize<string>(action.CommandData);
                }
            }
            return messageReceiveToAll;
        }

        public void MarkServerMessageToAll()
        {
            using (var action = Post(CLicenseInfo.INSTANCE.LanguageISO, (int)NCommand.EnumOperationUnit.MarkServerMessageToAll, -1, CUtility.Serialize(CLicenseInfo.INSTANCE.LicenseId)))
            {
            }
        }

        /// <summary>
        /// Hides the backing field from debugger views.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static CPOSClient m_INSTANCE = null;
    }
}
