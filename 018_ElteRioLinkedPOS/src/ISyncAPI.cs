namespace ElteRio.LinkedPOS.DataSyncAPI
{
    /// <summary>
    /// Remoting interface of the data-sync server, published at tcp://server:port/SyncAPI.rem.
    /// The client only pings the server and sends it remote commands.
    /// </summary>
    public interface ISyncAPI
    {
        bool Ping();

        OfficeLookupFromServerDialog.IRemoteCommandResult SyncClientDataToServer(OfficeLookupFromServerDialog.IRemoteCommand _RemoteCommand);
    }
}
