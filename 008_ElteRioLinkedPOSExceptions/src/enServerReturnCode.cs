/*
 * Defines named numeric result codes, with alias names that share values with earlier codes.
 */
namespace ElteRio.LinkedPOS.Exceptions
{
    public enum enServerReturnCode
    {
        /// <summary>
        /// Every value is set explicitly and the numbers have gaps, so reordering members leaves
        /// each code's number unchanged.
        /// </summary>
        OK = 0,
        Invalid = 1,
        NotFound = 2,
        InvalidRequest = 3,
        UserAlreadyRegistered = 4,
        EmailAlreadyRegisterd = 5,
        LicenseAlreadyIssued = 6,
        OrderSendingFailed = 7,
        OrderParkingFailed = 8,
        LicenseNotFound = 9,
        ErrorRetrievingInfo = 10,
        ResetConnection = 11,
        OrderInvalid = 12,
        OrderSaveFailed =13,
        OrderUpdateFailed = 14,
        OrderFetchFailed = 15,
        NameNull = 17,
        IdNull=18,
        InvalidStatus= 25,
        RecordAlreadyExist = 27,
        InvalidSigninId = 29,
        InvalidDbSettings = 34,
        EntrySourceIdNotProvided = 35,
        OfficeIdNotProvided = 36,
        ValueMinRequiredLimit = 38,
        InvalidObject = 39,
        InvalidObjectData = 40,
        MinimumValueRequired = 42,
        UserAlreadyExists = 43,
        AccessDenied = 44,
        OperationFailed = 46,
        LicenseUpgradeNotAuthorized = 48,
        LicenseUpgradeKeyIsInvalid = 49,
        LicenseUpgradeNotValidForThisLicense = 50,
        // names the callers use
        Success = OK,
        AccountAlreadyExists = EmailAlreadyRegisterd,
        /// <summary>
        /// Uses 51, one above the highest earlier code, 50.
        /// </summary>
        ErrorOccurredWhileUpgradingLicense = 51
        
    }
}
