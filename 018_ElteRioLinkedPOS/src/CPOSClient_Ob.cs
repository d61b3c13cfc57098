/*
 * Sends POS requests to a messaging server and unpacks the replies, through one lazily created
 * shared instance. Every request goes through Post, which holds the shared CGlobal.SyncLocker
 * lock, connects to CGlobal.UrlPrimary if needed, and retries once on a fresh connection when the
 * server answers UnauthorizedConnection. GetResponse wraps a command code, an optional sub-command
 * and a payload into a CObjAction, logs posting failures and returns null instead of throwing.
 * GetResponseList and the generic helpers turn the reply payload into a list of byte arrays and a
 * page count. The parked-workflow, update, server-message, error-report and settings methods build
 * serialized payloads, mostly keyed by the license id, and map the reply codes to booleans,
 * strings or objects.
 */
using System;
using System.Collections.Generic;
using ElteRio.Common;
using ElteRio.MessagingClient;
using ElteRio.MessagingCommon;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using System.Data.SqlClient;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Sealed, with a private constructor, so INSTANCE is the only way to get an object of this
    /// class.
    /// </summary>
    internal sealed class CPOSClient_Ob
    {
        #region  Singleton Implementation 
        
        /// <summary>
        /// Hidden from the debugger's variable views; it stays null until INSTANCE is first read.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        static CPOSClient_Ob m_INSTANCE = null;

        /// <summary>
        /// This property holds the instance of this class, instantiates it when neccessary and returns the instance.
        /// </summary>
        public static CPOSClient_Ob INSTANCE
        {
            get
            {
                // The object is created on the first read, and every later read returns that same
                // object.
                if (m_INSTANCE == null)
                {
                    m_INSTANCE = new CPOSClient_Ob();
                };
                return m_INSTANCE;
            }
        }

        /// <summary>
        ///  This is private constructure to stop any instance creation via new.
        /// </summary>
        private CPOSClient_Ob()
        {

        }

        
        #endregion

        #region Connectivity

        /// <summary>
        /// Returns whether the shared messaging client is connected after this call. Connect runs
        /// only when the client is not connected, or when true is passed, which reconnects even
        /// over a live connection. Any exception is logged by its message and reported as false
        /// instead of propagating.
        /// </summary>
        public bool EnsureConnection(bool _ForceNewConnection = false)
        {
            bool Return = false;
            try
            {
                if (CMessagingClientV1.INSTANCE.IsConnected == false || _ForceNewConnection == true)
                {
                    // Post already holds this lock when it calls here. C# monitor locks are
                    // reentrant on the same thread, so taking it again does not block.
                    lock (CGlobal.SyncLocker)
                    {
                        CMessagingClientV1.INSTANCE.Connect(CGlobal.UrlPrimary, _ForceNewConnection);
                    };
                }

                // The state is read back from the client after the attempt, so a Connect that
                // returns without connecting still yields false.
                Return = CMessagingClientV1.INSTANCE.IsConnected;
            }

            catch (Exception ex)
            {
                CLoggingHelper.INSTANCE.Write(ex.Message);
                Return = false;
            }
            return Return;
        }

        /// <summary>
        /// Returns null for a null action or when no connection can be made. The send and the
        /// possible retry both run under the lock, so concurrent callers are handled one at a time.
        /// Exceptions thrown by the messaging client's Post are not caught here; GetResponse
        /// catches them.
        /// </summary>
        public IObjAction Post(IObjAction _Action)
        {
            IObjAction Return = null;

            if (_Action != null)
            {
                lock (CGlobal.SyncLocker)
                {
                    if (EnsureConnection() == true)
                    {
                        Return = CMessagingClientV1.INSTANCE.Post(CGlobal.UrlPrimary, _Action);
                    };

                    // Retries at most once, and only if a first reply exists, its code is
                    // UnauthorizedConnection, and a forced reconnect succeeds. The second reply is
                    // returned whatever its code.
                    if (Return != null && Return.Code == ECommon.UnauthorizedConnection && EnsureConnection(true) == true)
                    {
                        Return = CMessagingClientV1.INSTANCE.Post(CGlobal.UrlPrimary, _Action);
                    };//use new connection if supervisor log out...    
                };
            };

            return Return;
        }

        /// <summary>
        /// Only the first two characters of _LanguageISO are sent, for example "en-US" becomes
        /// "en". A null or shorter string throws here, before the try block, so that exception
        /// reaches the caller.
        /// </summary>
        public IObjAction GetResponse(string _LanguageISO, int _Command, byte[] _CommandData)
        {//Only code & command data needed to net traffic...
            IObjAction Return = null;
            IObjAction objAction = new CObjAction() { LanguageCode = _LanguageISO.Substring(0, 2), Command = _Command, CommandData = _CommandData };
            // The request is disposed when this block ends. The reply is not disposed here, so
            // callers own it, which is why they wrap it in using.
            using (objAction)
            {
                try
                {
                    IObjAction RespondAction = Post(objAction);
                    if (RespondAction != null) { Return = RespondAction; };
                }

                catch (Exception Ex)
                {
                    CLoggingHelper.INSTANCE.Write(Ex);
                    // After a cryptographic failure the connection is rebuilt so the next call
                    // starts fresh. The current call still returns null.
                    if (Ex is System.Security.Cryptography.CryptographicException)
                    {
                        EnsureConnection(true);
                    }
                }
            };

            return Return;
        }

        /// <summary>
        /// Never returns null. With no reply the result is an empty list and 1 page. The page count
        /// is read only when HeaderType is DataTypePageAmount, and values below 1 are raised to 1:
        /// a header of 0 gives 1, a header of 5 gives 5.
        /// </summary>
        public Tuple<List<byte[]>, int> GetResponseList(string _LanguageISO, int _Command, byte[] _CommandData)
        {//Only code & command data needed to net traffic...
            int TotalPages = 1;
            List<byte[]> listBytes = new List<byte[]>();
            IObjAction objAction = GetResponse(_LanguageISO, _Command, _CommandData);
            // A using statement over a null reference is allowed in C#; Dispose is simply skipped.
            using (objAction)
            {
                if (objAction != null)
                {
                    List<byte[]> transDataList = CUtility.Deserialize<List<byte[]>>(objAction.CommandData);
                    if (transDataList != null)
                    {
                        listBytes = transDataList;
                    };

                    if (objAction.HeaderType == ECommon.DataTypePageAmount)
                    {//For return data will be list so need total pages to indicate...
                        TotalPages = CUtility.Deserialize<int>(objAction.HeaderData);
                        if (TotalPages < 1) { TotalPages = 1; };
                    };
                };
            };

            return new Tuple<List<byte[]>, int>(listBytes, TotalPages);
        }

        /// <summary>
        /// Unlike the overload without a sub-command, this one sends _LanguageISO unchanged,
        /// without cutting it to two letters, and also sets SubCommand.
        /// </summary>
        public IObjAction GetResponse(string _LanguageISO, int _Command, int _SubCommand, byte[] _CommandData)
        {//Only code & command data needed to net traffic...
            IObjAction Return = null;
            IObjAction objAction = new CObjAction() { LanguageCode = _LanguageISO, Command = _Command, SubCommand = _SubCommand, CommandData = _CommandData };
            using (objAction)
            {
                try
                {
                    IObjAction RespondAction = Post(objAction);
                    if (RespondAction != null) { Return = RespondAction; };
                }

                catch (Exception Ex)
                {
                    CLoggingHelper.INSTANCE.Write(Ex);
                    if (Ex is System.Security.Cryptography.CryptographicException)
                    {
                        EnsureConnection(true);
                    }
                }
            };

            return Return;
        }

        /// <summary>
        /// Same unpacking and page-count rules as the other GetResponseList, but the request goes
        /// through the sub-command overload of GetResponse.
        /// </summary>
        public Tuple<List<byte[]>, int> GetResponseList(string _LanguageISO, int _Command, int _SubCommand, byte[] _CommandData)
        {//Only code & command data needed to net traffic...
            int TotalPages = 1;
            List<byte[]> listBytes = new List<byte[]>();
            IObjAction objAction = GetResponse(_LanguageISO, _Command, _SubCommand, _CommandData);
            using (objAction)
            {
                if (objAction != null)
                {
                    List<byte[]> transDataList = CUtility.Deserialize<List<byte[]>>(objAction.CommandData);
                    if (transDataList != null)
                    {
                        listBytes = transDataList;
                    };

                    if (objAction.HeaderType == ECommon.DataTypePageAmount)
                    {//For return data will be list so need total pages to indicate...
                        TotalPages = CUtility.Deserialize<int>(objAction.HeaderData);
                        if (TotalPages < 1) { TotalPages = 1; };
                    };
                };
            };

            return new Tuple<List<byte[]>, int>(listBytes, TotalPages);
        }

        #endregion

        #region Real POS

        /// <summary>
        /// Deserializes each returned byte array into TRemoteObject and keeps the server's order,
        /// alongside the page count. Unlike GetRemoteLookupList, null results are added to the list
        /// and deserialization exceptions propagate to the caller.
        /// </summary>
        public Tuple<List<TRemoteObject>, int> GetRemotePageDataList<TRemoteObject>(string _LanguageISO, int _Command, byte[] _CommandData)
        {
            ///Got data list and total pages in one time...
            int TotalPages = 1;
            List<TRemoteObject> remoteObjects = new List<TRemoteObject>();
            Tuple<List<byte[]>, int> tupleData = GetResponseList(_LanguageISO, _Command, _CommandData);
            if (tupleData != null)
            {
                for (short j = 0; j < tupleData.Item1.Count; j++)
                {
                    remoteObjects.Add(CUtility.Deserialize<TRemoteObject>(tupleData.Item1[j]));
                };

                TotalPages = tupleData.Item2;
            };

            return new Tuple<List<TRemoteObject>, int>(remoteObjects, TotalPages);

        }

        /// <summary>
        /// Null results are skipped. If an exception occurs, it is logged and the list built so far
        /// is returned: if the third of five items fails, the first two come back.
        /// </summary>
        public List<TRemoteObject> GetRemoteLookupList<TRemoteObject>(string _LanguageISO, int _Command, int _SubCommand, byte[] _CommandData)
        {
            List<TRemoteObject> remoteObjects = new List<TRemoteObject>();
            try
            {
                Tuple<List<byte[]>, int> tupleData = GetResponseList(_LanguageISO, _Command, _SubCommand, _CommandData);
                if (tupleData != null)
                {
                    foreach (byte[] resultByte in tupleData.Item1)
                    {
                        TRemoteObject resultObject = CUtility.Deserialize<TRemoteObject>(resultByte);
                        if (resultObject != null)
                        {
                            remoteObjects.Add(resultObject);
                        };
                    };
                };
            }
            catch (Exception ex)
            {
                CLoggingHelper.INSTANCE.Write(ex);
            };

            return remoteObjects;
        }

        #endregion

        /// <summary>
        /// Returns an empty list when the license id is blank or the reply is missing. The list is
        /// also empty unless the reply code is NoError and the payload deserializes into a
        /// non-empty list.
        /// </summary>
        public List<CParkedWorkflow> ReceiveMyOnlineItemsList(string _LanguageISO)
        {
            List<CParkedWorkflow> items = new List<CParkedWorkflow>();

            if (string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.LicenseId) == false)
            {
                byte[] licenseIdBytes = CUtility.Serialize(CLicenseInfo.INSTANCE.LicenseId);
                // GetResponse cuts the language to two letters again, which leaves the two letters
                // already taken here unchanged.
                using (IObjAction actions = GetResponse(_LanguageISO.Substring(0, 2), ECommon.ParkServiceGetParkedWorkflowsList, licenseIdBytes))
                {
                    if (actions != null)
                    {
                        if (actions.Code == ECommon.NoError)
                        {
                            if (actions.CommandData != null && actions.CommandData.Length > 0)
                            {
                                List<CParkedWorkflow> datas = CUtility.Deserialize<List<CParkedWorkflow>>(actions.CommandData);
                                if (datas != null && datas.Count > 0)
                                {
                                    items = datas;
                                }
                            }
                        }
                    }
                };
            };

            return items;
        }

        /// <summary>
        /// Sends the current version and the license id, and expects back an XML string describing
        /// releases. The first release marked latest whose name matches this program is used. If
        /// its version is newer, the files for language "all" or for the current locale are
        /// collected into RemoteFiles and NewVersion is set. A blank license id returns an empty
        /// CUpdatedVersion without contacting the server.
        /// </summary>
        public CUpdatedVersion GetListOfFileToUpdate(string _LanguageISO)
        {
            CUpdatedVersion transData = new CUpdatedVersion();
            if (string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.LicenseId) == false)
            {
                try
                {
                    if (POSConstants.AppInfo.ToVersion() != null)
                    {
                        transData.CurrentVersion = new CVersion(POSConstants.AppInfo.ToVersion());
                        transData.LicenceId = CLicenseInfo.INSTANCE.LicenseId;
                    }
                    else
                    {
                        // Null is returned only when the local version is unknown. A result with
                        // NewVersion unset means no newer release was found.
                        return null;
                    }
                    // The payload is the whole serialized CUpdatedVersion, carrying both the
                    // current version and the license id.
                    byte[] licenseIdBytes = CUtility.Serialize(transData);
                    // This overload cuts _LanguageISO to its first two characters before sending.
                    using (IObjAction actions = GetResponse(_LanguageISO, ECommon.ParkServiceGetUpdateFilesList, licenseIdBytes))
                    {
                        if (actions != null)
                        {
                            if (actions.CommandData != null && actions.CommandData.Length > 0)
                            {
                                string xmlFileWithPath = CUtility.Deserialize<string>(actions.CommandData);
                                if (string.IsNullOrWhiteSpace(xmlFileWithPath) == false)
                                {
                                    System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                                    xmlDoc.LoadXml(xmlFileWithPath);
                                    foreach (System.Xml.XmlNode release in xmlDoc.DocumentElement.ChildNodes)
                                    {
                                        if (release.Attributes != null)
                                        {
                                            // A release without a latest attribute falls back to
                                            // "false" and is passed over.
                                            bool? isLatest = CTypeHelper.ToBoolean(CXmlHelper.GetAttributeValue(release.Attributes, "latest", "false"), false);
                                            if ((bool)isLatest)
                                            {
                                                // A missing name attribute defaults to this
                                                // program's own name, so an unnamed release matches.
                                                // The comparison ignores case.
                                                if (string.Compare(POSConstants.AppInfo.ProgrameName, CXmlHelper.GetAttributeValue(release.Attributes, "name", POSConstants.AppInfo.ProgrameName), true) == 0)
                                                {
                                                    Version version = new Version(CXmlHelper.GetAttributeValue(release.Attributes, "version", POSConstants.AppInfo.ToVersion().ToString()));
                                                    if (version > POSConstants.AppInfo.ToVersion())
                                                    {
                                                        string fileName = "";
                                                        string filePath = "";
                                                        // Only child nodes named File (ignoring case) count.
                                                        // A missing language attribute becomes "none", which
                                                        // matches neither "all" nor a normal locale code.
                                                        // Later entries with the same file name overwrite
                                                        // earlier ones in RemoteFiles.
                                                        foreach (System.Xml.XmlNode file in release.ChildNodes)
                                                        {
                                                            if (string.Compare(file.Name, "File", true) == 0)
                                                            {
                                                                if (string.Compare(CXmlHelper.GetAttributeValue(file.Attributes, "language", "none"), "all", true) == 0)
                                                                {
                                                                    fileName = CXmlHelper.GetAttributeValue(file.Attributes, "name", "");
                                                                    filePath = CXmlHelper.GetAttributeValue(file.Attributes, "serverpath", "");
                                                                    if (string.IsNullOrWhiteSpace(fileName) == false && string.IsNullOrWhiteSpace(filePath) == false)
                                                                    {
                                                                        transData.RemoteFiles[fileName] = filePath;
                                                                    }
                                                                }
                                                                else if (string.Compare(CXmlHelper.GetAttributeValue(file.Attributes, "language", "none"), CLocale.LanguageISO, true) == 0)
                                                                {
                                                                    fileName = CXmlHelper.GetAttributeValue(file.Attributes, "name", "");
                                                                    filePath = CXmlHelper.GetAttributeValue(file.Attributes, "serverpath", "");
                                                                    if (string.IsNullOrWhiteSpace(fileName) == false && string.IsNullOrWhiteSpace(filePath) == false)
                                                                    {
                                                                        transData.RemoteFiles[fileName] = filePath;
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        // Both branches break, so at most one matching
                                                        // latest release is ever examined, and releases
                                                        // after it are ignored.
                                                        transData.NewVersion = new CVersion(version);
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    };
                }
                catch (Exception ex)
                {
                    // Only the message is logged. transData is still returned and may hold a
                    // partly filled RemoteFiles.
                    CLoggingHelper.INSTANCE.Write(ex.Message);
                }
            }

            return transData;
        }

        /// <summary>
        /// Sends a CParkedWorkflow that pairs the license id with the item id. Returns true only
        /// when the reply code is NoError; a blank license id or a missing reply gives false.
        /// </summary>
        public bool MarkOnlineItem(string _LanguageISO, string _ItemUniqueID)
        {
            bool isMarked = false;

            if (string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.LicenseId) == false)
            {
                CParkedWorkflow item = new CParkedWorkflow()
                {
                    AssignedToUniqueID = CLicenseInfo.INSTANCE.LicenseId,
                    ObjectUniqueID = _ItemUniqueID
                };

                byte[] licenseIdBytes = item.ToBytes();
                using (IObjAction actions = GetResponse(_LanguageISO, ECommon.ParkServiceMarkParkedWorkflow, licenseIdBytes))
                {
                    if (actions != null)
                    {
                        if (actions.Code == ECommon.NoError)
                        {
                            isMarked = true;
                        }
                    }
                };
            };

            return isMarked;
        }

        /// <summary>
        /// Same request shape as MarkOnlineItem, sent with the acknowledge command; true only on a
        /// NoError reply.
        /// </summary>
        public bool AcknowledgeOnlineItem(string _LanguageISO, string _ItemUniqueID)
        {
            bool isAcknowledge = false;

            if (string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.LicenseId) == false)
            {
                CParkedWorkflow item = new CParkedWorkflow()
                {
                    AssignedToUniqueID = CLicenseInfo.INSTANCE.LicenseId,
                    ObjectUniqueID = _ItemUniqueID
                };

                byte[] licenseIdBytes = item.ToBytes();
                using (IObjAction actions = GetResponse(_LanguageISO, ECommon.ParkServiceAcknowledgeParkedWorkflow, licenseIdBytes))
                {
                    if (actions != null)
                    {
                        if (actions.Code == ECommon.NoError)
                        {
                            isAcknowledge = true;
                        }
                    }
                };
            };

            return isAcknowledge;
        }

        /// <summary>
        /// Same request shape as MarkOnlineItem, sent with the remove command; true only on a
        /// NoError reply.
        /// </summary>
        public bool RemoveOnlineItem(string _LanguageISO, string _ItemUniqueID)
        {
            bool isRemoved = false;

            if (string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.LicenseId) == false)
            {
                CParkedWorkflow item = new CParkedWorkflow()
                {
                    AssignedToUniqueID = CLicenseInfo.INSTANCE.LicenseId,
                    ObjectUniqueID = _ItemUniqueID
                };

                byte[] licenseIdBytes = item.ToBytes();
                using (IObjAction actions = GetResponse(_LanguageISO, ECommon.ParkServiceRemoveParkedWorkflow, licenseIdBytes))
                {
                    if (actions != null)
                    {
                        if (actions.Code == ECommon.NoError)
                        {
                            isRemoved = true;
                        }
                    }
                };
            };

            return isRemoved;
        }

        #region Server Message

        /// <summary>
        /// Returns "" unless the reply code is NoError and the payload is non-empty. Unlike the
        /// parked-workflow methods, the license id is sent even when it is blank.
        /// </summary>
        public string ReceiveServerMessageToAll()
        {
            string message = "";

            // Filling a blank CLicenseInfo.LanguageISO from the locale is a lasting change. Later
            // calls that read it, such as the Mark and SendErrorReport methods, then have a
            // language to send.
            if (string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.LanguageISO))
            {
                CLicenseInfo.INSTANCE.LanguageISO = CLocale.LanguageISO;
            }

            using (IObjAction actions = GetResponse(CLicenseInfo.INSTANCE.LanguageISO, ECommon.ServerMessageToAll, CUtility.Serialize(CLicenseInfo.INSTANCE.LicenseId)))
            {
                if (actions != null)
                {
                    if (actions.Code == ECommon.NoError)
                    {
                        if (actions.CommandData != null && actions.CommandData.Length > 0)
                        {
                            message = CUtility.Deserialize<string>(actions.CommandData);
                        }
                    }
                }
            };

            return message;
        }

        /// <summary>
        /// The reply is only disposed and its code is ignored, so the caller never learns whether
        /// marking worked. CLicenseInfo.LanguageISO must already hold at least two characters, or
        /// GetResponse throws.
        /// </summary>
        public void MarkServerMessageToAll()
        {
            using (IObjAction actions = GetResponse(CLicenseInfo.INSTANCE.LanguageISO, ECommon.MarkServerMessageToAll, CUtility.Serialize(CLicenseInfo.INSTANCE.LicenseId)))
            {
                if (actions != null)
                {

                }
            }
        }

        /// <summary>
        /// Same reply handling as ReceiveServerMessageToAll, but a blank CLicenseInfo.LanguageISO
        /// is not filled in first.
        /// </summary>
        public string ReceiveServerMessageToLicense()
        {
            string message = "";

            using (IObjAction actions = GetResponse(CLicenseInfo.INSTANCE.LanguageISO, ECommon.ServerMessageToLicense, CUtility.Serialize(CLicenseInfo.INSTANCE.LicenseId)))
            {
                if (actions != null)
                {
                    if (actions.Code == ECommon.NoError)
                    {
                        if (actions.CommandData != null && actions.CommandData.Length > 0)
                        {
                            message = CUtility.Deserialize<string>(actions.CommandData);
                        }
                    }
                }
            };

            return message;
        }

        public void MarkServerMessageToLicense()
        {
            using (IObjAction actions = GetResponse(CLicenseInfo.INSTANCE.LanguageISO, ECommon.MarkServerMessageToLicense, CUtility.Serialize(CLicenseInfo.INSTANCE.LicenseId)))
            {
                if (actions != null)
                {

                }
            }
        }

        #endregion

        #region Report
        /// <summary>
        /// Returns true only when a reply arrives with code NoError; a missing reply counts as not
        /// sent.
        /// </summary>
        public bool SendErrorReport(CErrorReport _ErrorReport)
        {
            bool isSent = false;

            using (IObjAction actions = GetResponse(CLicenseInfo.INSTANCE.LanguageISO, ECommon.SendErrorReport, CUtility.Serialize(_ErrorReport)))
            {
                if (actions != null)
                {
                    isSent = (actions.Code == ECommon.NoError);
                }
            };

            return isSent;
        }
        #endregion

        /// <summary>
        /// Sends a single zero byte as the payload. The reply code is not checked: any non-empty
        /// payload is deserialized as a string. Exceptions, including a too-short language string
        /// thrown by GetResponse, are logged, and "" is returned.
        /// </summary>
        public string GetSettings(string _LanguageISO)
        {
            string result = "";

            try
            {
                using (IObjAction actions = GetResponse(_LanguageISO, ECommon.GetLinkedPOSSetting, new byte[1]))
                {
                    if (actions != null)
                    {
                        if (actions.CommandData != null && actions.CommandData.Length > 0)
                        {
                            result = CUtility.Deserialize<string>(actions.CommandData);
                        }
                    }
                };
            }
            catch (Exception ex)
            {
                CLoggingHelper.INSTANCE.Write(ex);
            }

            return result;
        }
    }
}
