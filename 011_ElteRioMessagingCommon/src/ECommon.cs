namespace ElteRio.MessagingCommon {
    /// <summary>
    /// Operation, header and result codes of the messaging protocol: IObjAction.Command carries an
    /// operation code, IObjAction.HeaderType a header code and IObjAction.Code a result code.
    /// </summary>
    public static class ECommon {
        // Result codes (IObjAction.Code).
        public const int NoError = 0;
        public const int UnauthorizedConnection = 401;

        // Header codes (IObjAction.HeaderType).
        public const int DataTypePageAmount = 1;

        // Operation codes (IObjAction.Command).
        public const int ServerMessageToAll = 101;
        public const int MarkServerMessageToAll = 102;
        public const int ServerMessageToLicense = 103;
        public const int MarkServerMessageToLicense = 104;
        public const int SendErrorReport = 105;
        public const int GetLinkedPOSSetting = 106;
        public const int ParkServiceGetParkedWorkflowsList = 201;
        public const int ParkServiceMarkParkedWorkflow = 202;
        public const int ParkServiceAcknowledgeParkedWorkflow = 203;
        public const int ParkServiceRemoveParkedWorkflow = 204;
        public const int ParkServiceGetUpdateFilesList = 205;
        public const int GetRemoteSupplierObject = 301;
    }

    /// <summary>
    /// Header codes as an enum, for callers that compare IObjAction.HeaderType by name.
    /// </summary>
    public enum EnumHeaderType {
        Paging = ECommon.DataTypePageAmount
    }

    /// <summary>
    /// Operation codes grouped by unit.
    /// </summary>
    public static class NCommand {
        public enum EnumOperationUnit {
            GetServerMessageToAll = ECommon.ServerMessageToAll,
            MarkServerMessageToAll = ECommon.MarkServerMessageToAll,
            GetServerMessageToLicense = ECommon.ServerMessageToLicense,
            MarkServerMessageToLicense = ECommon.MarkServerMessageToLicense
        }
    }

    /// <summary>
    /// Operation codes of the online (pull/push) services.
    /// </summary>
    public enum ENU_PP_COMMAND {
        GET_REMOTE_SUPPLIER_OBJECT = ECommon.GetRemoteSupplierObject
    }
}
