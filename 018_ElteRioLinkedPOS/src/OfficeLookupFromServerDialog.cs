/*
 * Shows a grid of offices fetched from a sync server and, when the user confirms one, reports this
 * machine's assignment to that office and stores it as the client's office. On first load in the
 * process, the form creates a .NET Remoting TCP client channel and a proxy to the sync API, using
 * the server and port read from a JSON config file. The grid load/filter handler and the OK
 * handler both ping that proxy first. If it answers, they send a CRemoteCommand through it;
 * otherwise they wrap the same command in a CMessage, POST it as JSON to HeadOfficeWebSiteUrl, and
 * decode a Base64 reply. A result Code of 0 is treated as success on every path.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.IO;

using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;

using System.Net;
using System.Net.Http;
using ElteRio.MessagingClient;
using ElteRio.MessagingCommon;
using ElteRio.LinkedPOS.DataSyncAPI;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting;


namespace ElteRio.LinkedPOS {
    /// <summary>
    /// The HTTP fallback reads HeadOfficeWebSiteUrl each time a handler runs, so callers set it
    /// before the grid loads. They read _SelectedOffice once the dialog returns.
    /// </summary>
    public class OfficeLookupFromServerDialog : ThemedForm {
        #region Interface - Remoting

        /// <summary>
        /// The command shape sent to SyncClientDataToServer directly on the remoting path, and
        /// serialized into a CMessage body on the HTTP path.
        /// </summary>
        public interface IRemoteCommand : IDisposable {
            int Version { get; set; }
            Guid CommandID { get; set; }
            DateTime TimeStampUtc { get; set; }
            int ObjectID { get; set; }
            int ObjectType { get; set; }
            int ActionType { get; set; }
            int ActionSubType { get; set; }
            int ContentType { get; set; }
            byte[] Header { get; set; }
            byte[] Body { get; set; }
        }

        /// <summary>
        /// Both handlers create these with object initializers, overriding the constructor's
        /// ActionType, ActionSubType and ContentType per request.
        /// </summary>
        public class CRemoteCommand : IRemoteCommand {
            private Boolean m_Disposed;

            public int Version { get; set; }

            public Guid CommandID { get; set; }

            public DateTime TimeStampUtc { get; set; }

            public int ObjectID { get; set; }

            public int ObjectType { get; set; }

            public int ActionType { get; set; }

            public int ActionSubType { get; set; }

            public int ContentType { get; set; }

            public byte[] Header { get; set; }

            public byte[] Body { get; set; }

            /// <summary>
            /// Each instance gets its own CommandID and a Header made from a second, separate Guid,
            /// so the two values differ.
            /// </summary>
            public CRemoteCommand() {
                Version = 1;

                CommandID = Guid.NewGuid();
                TimeStampUtc = DateTime.UtcNow;
                ObjectType = 0;
                ActionType = 3;
                ActionSubType = 4;
                ContentType = 2;
                Header = Guid.NewGuid().ToByteArray();
                // Body starts as an empty array, not null. The load request sends it empty, while
                // the OK request replaces it with the serialized log table.
                Body = new Byte[0];
            }

            /// <summary>
            /// Guarded by m_Disposed, so a second call returns at once; the first call drops the
            /// references to both byte arrays.
            /// </summary>
            public void Dispose() {
                if (m_Disposed) {
                    return;
                }

                m_Disposed = true;

                Header = null;
                Body = null;
            }
        }

        /// <summary>
        /// Handlers read Code, where 0 means success, and Body, which holds a serialized DataTable
        /// for the load command.
        /// </summary>
        public interface IRemoteCommandResult : IDisposable {
            int Version { get; set; }
            Guid CommandID { get; set; }
            DateTime TimeStampUtc { get; set; }
            int Code { get; set; }
            String Message { get; set; }
            int ObjectID { get; set; }
            int ObjectType { get; set; }
            int ActionType { get; set; }
            int ActionSubType { get; set; }
            int ContentType { get; set; }
            byte[] Header { get; set; }
            byte[] Body { get; set; }
        }

        /// <summary>
        /// Has no constructor, so Message, Header and Body stay null until a deserializer sets
        /// them.
        /// </summary>
        public class CRemoteCommandResult : IRemoteCommandResult {
            private Boolean m_Disposed;

            public int Version { get; set; }

            public Guid CommandID { get; set; }

            public DateTime TimeStampUtc { get; set; }

            public int Code { get; set; }

            public String Message { get; set; }

            public int ObjectID { get; set; }

            public int ObjectType { get; set; }

            public int ActionType { get; set; }

            public int ActionSubType { get; set; }

            public int ContentType { get; set; }

            public byte[] Header { get; set; }

            public byte[] Body { get; set; }

            /// <summary>
            /// Only sets the flag; Header and Body keep their values after disposal.
            /// </summary>
            public void Dispose() {
                if (m_Disposed) {
                    return;
                }

                m_Disposed = true;
            }
        }
        /// <summary>
        /// Static, so one channel is shared by every instance of this dialog in the process. A
        /// non-null value means the channel is registered and the proxy was created.
        /// </summary>
        public static TcpChannel m_ClientChannel = null;

        /// <summary>
        /// Taken only inside the load handler's null check, so the channel is registered once even
        /// if two dialogs load concurrently.
        /// </summary>
        private static readonly object SyncLocker = new Object();
        /// <summary>
        /// A proxy from Activator.GetObject, which makes no network call. It can therefore be
        /// non-null while the server is down, which is why IsSyncServerReachable pings it.
        /// </summary>
        private static ISyncAPI m_DataSyncAPIClient = null;

        #endregion

        private System.ComponentModel.IContainer components = null;
        private GridViewSimple DGVOffices;

        /// <summary>
        /// Runs once per dialog, but the channel and proxy are built only on the first load in the
        /// process; later loads see m_ClientChannel set and do nothing.
        /// </summary>
        private void OfficeLookupFromServerDialog_Load(object sender, System.EventArgs e) {
            if (this.DesignMode) {
                return;
            }

            if (OfficeLookupFromServerDialog.m_ClientChannel == null) {
                lock (SyncLocker) {
                    // Re-checked under the lock because another thread may have finished setup
                    // between the outer check and taking the lock.
                    if (OfficeLookupFromServerDialog.m_ClientChannel == null) {
                        String loc_Server = "";
                        String loc_ServerPort = "";
                        String loc_ConfigFile = "";
                        // Prefers the JSON config beside the application. If that directory is
                        // missing, it uses the AppDomain's own configuration file path.
                        DirectoryInfo loc_ApplicationDirectory = CUtility.ApplicationDirectory;
                        if (Directory.Exists(loc_ApplicationDirectory.FullName)) {
                            loc_ConfigFile = Path.Combine(loc_ApplicationDirectory.FullName, "LinkedPOS.exe.config.json");
                        } else {
                            loc_ConfigFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
                        }
                        // These defaults apply only when the config cannot be opened. An opened
                        // config replaces both values, even with empty ones, and only the port
                        // gets a second fallback below.
                        loc_Server = "localhost";
                        loc_ServerPort = "2468";
                        // loc_App is dynamic, so Server and ServerPort are resolved at run time
                        // against whatever the file contains.
                        var loc_App = CFileUtility.OpenDynamic(loc_ConfigFile);
                        if (loc_App != null) {
                            loc_Server = loc_App.Server;
                            loc_ServerPort = loc_App.ServerPort;
                        }

                        if (String.IsNullOrWhiteSpace(loc_ServerPort)) {
                            loc_ServerPort = "2468";
                        }

                        // The parameterless TcpChannel is client-only: it listens on no port and
                        // is used only to reach the server.
                        OfficeLookupFromServerDialog.m_ClientChannel = new TcpChannel();
                        ChannelServices.RegisterChannel(OfficeLookupFromServerDialog.m_ClientChannel, false);
                        OfficeLookupFromServerDialog.m_DataSyncAPIClient = (ISyncAPI)Activator.GetObject(typeof(ISyncAPI), @"tcp://" + loc_Server + ":" + loc_ServerPort + "/SyncAPI.rem");
                    }
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private VMOrgOffices m_SelectedOffice;
        /// <summary>
        /// Set only by the OK handler, before the server replies, so it can be non-null even when
        /// DialogResult never becomes OK.
        /// </summary>
        public VMOrgOffices _SelectedOffice { get { return m_SelectedOffice; } }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String m_HeadOfficeWebSiteUrl = "";
        /// <summary>
        /// The HTTP fallback treats null as empty and trims surrounding whitespace before use.
        /// </summary>
        public String HeadOfficeWebSiteUrl {
            get { return m_HeadOfficeWebSiteUrl; }
            set { m_HeadOfficeWebSiteUrl = value; }
        }

        public OfficeLookupFromServerDialog() {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        /// <summary>
        /// The initial load is a filter call with no filters, so both events share one fetch path.
        /// </summary>
        private void DGVOffices__OnGridViewLoad(Boolean includeImages, ref DataTable dataSource) {
            DGVOffices__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        /// <summary>
        /// Returns false when the proxy is null, the ping returns false, or the ping throws;
        /// exceptions are logged, not rethrown. Every load, filter and OK costs this extra round
        /// trip.
        /// </summary>
        private static Boolean IsSyncServerReachable() {
            try {
                return m_DataSyncAPIClient != null && m_DataSyncAPIClient.Ping();
            } catch (Exception ex) {
                ElteRio.Common.CLoggingHelper.INSTANCE.Write(ex);
                return false;
            }
        }

        /// <summary>
        /// Each filter refetches the whole office list from the server and filters it on the
        /// client. The result is written back through dataSource by ref; on any failure, the
        /// caller's table is left as passed in.
        /// </summary>
        private void DGVOffices__OnGridViewFilter(List<CFilter> filtersList, Boolean includeImages, ref DataTable dataSource) {
            if (IsSyncServerReachable()) {
                try {
                    IRemoteCommand loc_RemoteCommand = new CRemoteCommand { ObjectID = -1, ActionType = 3, ActionSubType = 4, ContentType = 2 };
                    IRemoteCommandResult loc_RemoteCMDResult = m_DataSyncAPIClient.SyncClientDataToServer(loc_RemoteCommand);
                    if (loc_RemoteCMDResult != null) {
                        if (loc_RemoteCMDResult.Code == 0) {
                            // Replaces the caller's table with the one deserialized from the reply
                            // Body.
                            dataSource = CUtility.DeserializeDataTable(loc_RemoteCMDResult.Body);
                            if (dataSource.Rows.Count > 0) {
                                // Each row is mapped to VMOrgOffices and saved locally. A row that
                                // fails is logged and skipped, so the remaining rows are still
                                // saved.
                                foreach (DataRow loc_DataRow in dataSource.Rows) {
                                    try {
                                        VMOrgOffices loc_VMOrgOffices = CValueIjector.InjectFrom(new VMOrgOffices(), loc_DataRow);
                                        CClientContext.Current.LinkedPOS.SaveUpdateOffice(loc_VMOrgOffices, true);
                                    } catch (Exception ex) {
                                        ElteRio.Common.CLoggingHelper.INSTANCE.Write(ex);
                                    }
                                }
                                // Filtering happens after the save loop, so the local store
                                // receives every office even when the grid shows only a subset.
                                if (filtersList != null && filtersList.Count > 0) {
                                    dataSource = CAppExtensionMethods.GetFilteredDataTable(filtersList, dataSource, "");
                                }
                            }
                        } else {
                            // A non-zero Code is shown to the user as its bare number.
                            Msg.Err(((Int32)loc_RemoteCMDResult.Code).ToString());
                        }
                    } else {
                        Msg.Err(CLocale.GetTextByName("ERR_INVALID_RESPONSE", "Invalid response returned by server."));
                    }
                } catch (Exception ex) {
                    ElteRio.Common.CLoggingHelper.INSTANCE.Write(ex);
                    Msg.Err(ex.Message);
                }
            } else {
                // HTTP fallback: the same command is serialized into a CMessage and POSTed as
                // JSON; the using blocks dispose the command, the client and the message.
                using (var loc_RemoteCommand = new CRemoteCommand { ObjectID = -1, ActionType = 3, ActionSubType = 4, ContentType = 2 }) {
                    using (var loc_ClientHandler = new ElteRio.MessagingCommon.WebClientEx(90)) {
                        loc_ClientHandler.Encoding = System.Text.Encoding.UTF8;
                        loc_ClientHandler.Headers["Content-type"] = "application/json";
                        using (var loc_RequestMsg = new ElteRio.MessagingCommon.CMessage {
                            Version = 2,
                            LanguageCode = "en",
                            MessageType = ElteRio.MessagingCommon.enMessageType.Normal,
                            MessageCommand = ElteRio.MessagingCommon.enMessageCommand.SyncRemoteClientCommand,
                            Body = CUtility.Serialize(loc_RemoteCommand)
                        }) {
                            String loc_ResultJSON = String.Empty;
                            try {
                                String loc_WebPeerUrl = (this.HeadOfficeWebSiteUrl ?? "").Trim();
                                if (loc_WebPeerUrl.EndsWith(@"/")) {
                                    loc_ResultJSON = loc_ClientHandler.UploadString($@"{loc_WebPeerUrl}c24b8e4f4d84c48af32edef5d75d535/2d9e767526a34b1c848a6b2be35ab461", "POST", loc_RequestMsg.ToJson());
                                } else {
                                    loc_ResultJSON = loc_ClientHandler.UploadString($@"{loc_WebPeerUrl}/c24b8e4f4d84c48af32edef5d75d535/2d9e767526a34b1c848a6b2be35ab461", "POST", loc_RequestMsg.ToJson());
                                }
                            } catch (Exception ex) {
                                Msg.Err(ex.Message);
                                return;
                            }

                            try {
                                // The reply text is Base64 of a serialized CMessage, whose Body
                                // holds a serialized CRemoteCommandResult.
                                using (var loc_ResultMsg = ElteRio.MessagingCommon.CMessage.MessageFromByteArray(Convert.FromBase64String(loc_ResultJSON))) {
                                    var loc_RemoteCMDResult = CUtility.Deserialize<CRemoteCommandResult>(loc_ResultMsg.Body);
                                    // Rows from this path are filtered but not passed to
                                    // SaveUpdateOffice, and a non-zero Code leaves dataSource
                                    // unchanged without a message.
                                    if (loc_RemoteCMDResult != null && loc_RemoteCMDResult.Code == 0) {
                                        dataSource = CUtility.DeserializeDataTable(loc_RemoteCMDResult.Body);
                                        if (filtersList != null && filtersList.Count > 0) {
                                            dataSource = CAppExtensionMethods.GetFilteredDataTable(filtersList, dataSource, "");
                                        }
                                    }
                                }
                            } catch (Exception ex) {
                                Msg.Err(ex.Message);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A double-click follows exactly the same confirmation path as the OK button.
        /// </summary>
        private void DGVOffices__OnRowDoubleClicked(Int32 _RowIndex, DataRow _RowData) {
            this.DGVOffices__OnOkButtonClicked(_RowIndex, _RowData);
        }

        private void DGVOffices__OnOkButtonClicked(Int32 _RowIndex, DataRow _RowData) {
            // Rows that fail CTypeHelper.IsValid are ignored, so nothing is sent and the dialog
            // stays open.
            if (!CTypeHelper.IsValid(_RowData)) {
                return;
            }

            this.m_SelectedOffice = CValueIjector.InjectFrom(new VMOrgOffices(), _RowData) as VMOrgOffices;

            // Clone copies only the schema, giving a one-row table that holds the chosen office
            // plus this machine's identity.
            DataTable loc_ReassignmentLogTable = _RowData.Table.Clone();
            DataRow loc_ReassignmentLogDataRow = loc_ReassignmentLogTable.NewRow();
            CValueIjector.InjectFrom(loc_ReassignmentLogDataRow, _RowData);
            // These columns must exist in the grid's table schema, because the DataRow string
            // indexer throws ArgumentException for an unknown column name.
            loc_ReassignmentLogDataRow["MachineName"] = CUtility.GetMachineName();
            loc_ReassignmentLogDataRow["ProcessorID"] = CUtility.GetProcessorId();
            loc_ReassignmentLogDataRow["IPAddress"] = CUtility.GetIPAddress();
            loc_ReassignmentLogDataRow["MacAddress"] = CUtility.GetMACAddress();
            loc_ReassignmentLogDataRow["AssignedDate"] = CUtility.GetCurrentDateTime();
            loc_ReassignmentLogTable.Rows.Add(loc_ReassignmentLogDataRow);
            // Marks the new row as Unchanged before the table is serialized into the command Body.
            loc_ReassignmentLogTable.AcceptChanges();

            if (IsSyncServerReachable()) {
                try {
                    // Uses ActionType 4 and ActionSubType 5, with the log table as Body, instead
                    // of the 3/4 pair used by the load request.
                    IRemoteCommand loc_RemoteCommand = new CRemoteCommand { ObjectID = -1, ActionType = 4, ActionSubType = 5, ContentType = 2, Body = CUtility.SerializeDataTable(loc_ReassignmentLogTable) };
                    IRemoteCommandResult loc_RemoteCMDResult = m_DataSyncAPIClient.SyncClientDataToServer(loc_RemoteCommand);
                    if (loc_RemoteCMDResult != null) {
                        if (loc_RemoteCMDResult != null && loc_RemoteCMDResult.Code == 0) {
                            // Only after the server returns Code 0 are the office id and name
                            // saved to config and the branch configured. Setting DialogResult on a
                            // modal form then closes it.
                            CAppConfig.OfficeId = m_SelectedOffice.OfficeIdPK;
                            CAppConfig.OfficeName = m_SelectedOffice.OfficeName;
                            CAppConfig.SaveUpdate();
                            CClientContext.Current.LinkedPOS.ConfigureBranchSetup(this.m_SelectedOffice);
                            this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        }
                    } else {
                        Msg.Err(CLocale.GetTextByName("ERR_INVALID_RESPONSE", "Invalid response returned by server."));
                    }
                } catch (Exception ex) {
                    ElteRio.Common.CLoggingHelper.INSTANCE.Write(ex);
                    Msg.Err(ex.Message);
                }
            } else {
                // HTTP fallback for the assignment, built the same way as the load request but
                // carrying the serialized log table.
                using (var loc_RemoteCommand = new CRemoteCommand { ObjectID = -1, ActionType = 4, ActionSubType = 5, ContentType = 2, Body = CUtility.SerializeDataTable(loc_ReassignmentLogTable) }) {
                    using (var loc_ClientHandler = new ElteRio.MessagingCommon.WebClientEx(90)) {
                        loc_ClientHandler.Encoding = System.Text.Encoding.UTF8;
                        loc_ClientHandler.Headers["Content-type"] = "application/json";
                        using (var loc_RequestMsg = new ElteRio.MessagingCommon.CMessage {
                            Version = 2,
                            LanguageCode = "en",
                            MessageType = ElteRio.MessagingCommon.enMessageType.Normal,
                            MessageCommand = ElteRio.MessagingCommon.enMessageCommand.SyncRemoteClientCommand,
                            Body = CUtility.Serialize(loc_RemoteCommand)
                        }) {
                            String loc_ResultJSON = String.Empty;
                            try {
                                String loc_WebPeerUrl = (this.HeadOfficeWebSiteUrl ?? "").Trim();
                                if (loc_WebPeerUrl.EndsWith(@"/")) {
                                    loc_ResultJSON = loc_ClientHandler.UploadString($@"{loc_WebPeerUrl}c24b8e4f4d84c48af32edef5d75d535/2d9e767526a34b1c848a6b2be35ab461", "POST", loc_RequestMsg.ToJson());
                                } else {
                                    loc_ResultJSON = loc_ClientHandler.UploadString($@"{loc_WebPeerUrl}/c24b8e4f4d84c48af32edef5d75d535/2d9e767526a34b1c848a6b2be35ab461", "POST", loc_RequestMsg.ToJson());
                                }
                            } catch (Exception ex) {
                                Msg.Err(ex.Message);
                                return;
                            }

                            try {
                                using (var loc_ResultMsg = ElteRio.MessagingCommon.CMessage.MessageFromByteArray(Convert.FromBase64String(loc_ResultJSON))) {
                                    var loc_RemoteCMDResult = CUtility.Deserialize<CRemoteCommandResult>(loc_ResultMsg.Body);
                                    // Same success handling as the remoting path. A null result or
                                    // a non-zero Code leaves the dialog open without a message.
                                    if (loc_RemoteCMDResult != null && loc_RemoteCMDResult.Code == 0) {
                                        CAppConfig.OfficeId = m_SelectedOffice.OfficeIdPK;
                                        CAppConfig.OfficeName = m_SelectedOffice.OfficeName;
                                        CAppConfig.SaveUpdate();
                                        CClientContext.Current.LinkedPOS.ConfigureBranchSetup(this.m_SelectedOffice);
                                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                                    }
                                }
                            } catch (Exception ex) {
                                Msg.Err(ex.Message);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container when present; the static remoting channel is
        /// not touched and outlives the form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds three read-only columns to OfficeIdPK, OfficeCode and OfficeName, hooks the four
        /// grid events to this form's handlers, and subscribes the Load handler last.
        /// </summary>
        private void InitializeComponent() {
            ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn3 = new ElteRio.Windows.CGridColumn();
            this.DGVOffices = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // DGVOffices
            // 
            this.DGVOffices._AllowMultipleRowSelection = false;
            this.DGVOffices._AutoRereshOnEdit = false;
            cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn1._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "OfficeIdPK";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "OFFICE_ID";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 150;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn2._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "OfficeCode";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "OFFICE_CODE";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 150;
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn3._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn3._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn3._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn3.DataPropertyName = "OfficeName";
            cGridColumn3.DisplayFormat = "";
            cGridColumn3.DisplayName = "OFFICE NAME";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 300;
            cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.DGVOffices._Columns = new ElteRio.Windows.CGridColumn[] {
                cGridColumn1,
                cGridColumn2,
                cGridColumn3};
            this.DGVOffices._HeadingText = "OFFICES";
            this.DGVOffices._ShowColumnNamesOnly = true;
            this.DGVOffices._ShowDefaultImageButton = false;
            this.DGVOffices._ShowDeleteButton = false;
            this.DGVOffices._ShowEditButton = false;
            this.DGVOffices._ShowNewButton = false;
            this.DGVOffices._ShowViewButton = false;
            this.DGVOffices._StatusText = "Status";
            this.DGVOffices.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DGVOffices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVOffices.IsActiveAcontrol = false;
            this.DGVOffices.Location = new System.Drawing.Point(1, 24);
            this.DGVOffices.Margin = new System.Windows.Forms.Padding(0);
            this.DGVOffices.MinimumSize = new System.Drawing.Size(117, 115);
            this.DGVOffices.Name = "DGVOffices";
            this.DGVOffices.Size = new System.Drawing.Size(682, 436);
            this.DGVOffices.TabIndex = 0;
            this.DGVOffices._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.DGVOffices__OnGridViewLoad);
            this.DGVOffices._OnOkButtonClicked += new ElteRio.Windows.OkButtonClicked(this.DGVOffices__OnOkButtonClicked);
            this.DGVOffices._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.DGVOffices__OnRowDoubleClicked);
            this.DGVOffices._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.DGVOffices__OnGridViewFilter);
            // 
            // OfficeLookupFromServerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this.DGVOffices);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OfficeLookupDialog";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OFFICES";
            this.Load += new System.EventHandler(this.OfficeLookupFromServerDialog_Load);
            this.ResumeLayout(false);
        }
    }
}
