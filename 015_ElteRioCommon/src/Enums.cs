using System;

namespace ElteRio.Common
{
    public enum enDBMSType
    {
        SQLite,
        SQLServer,
        Oracle,
        MySQL,
        MSAccess,
        DB2,
        Sybase,        
        Memory,
        VistaDB
    }

    public enum enClientMode
    {
        /// <summary>
        /// Values may be stored or compared as integers; keep the numbers fixed when adding
        /// members.
        /// </summary>
        HeadOffice = -1,
        BackOffice = 0,
        Terminal = 1,
        BackOfficeTerminal = 2,
        KitchenDisplaySystem = 3,
        CustomerDisplaySystem = 4
    }

    /// <summary>
    /// Row-to-object injection only sets enum values that are defined members, so undefined stored
    /// numbers are skipped.
    /// </summary>
    public enum enOrderStatus
    {
        NONE = 0,
        NEW = 1,
        PENDING =2,
        PROCESSING = 3,
        DELIVERED = 4,
        RETURNED = 5,
        REJECTED = 6,
        ACCEPTED = 7,
        COMPLETED = 8,
        OFFLINE = 9
    }

    public enum enOrderDecision
    {
        NEW = 0,
        SUBMITTED = 1,
        ONHOLD = 2,
        DELIVERED = 3,
        RETURNED = 4,
        REJECTED = 5,
        ACCEPTED = 6,
        APPROVED = 7,
        CONFIRMED = 8,
        CANCELLED = 9,
        COMPLETED = 10,
        CLOSED = 11,
        ACCEPTED_APPROVED = 12
    }

    public enum enOrderTransitionStatus
    {
        UNKNOWN = 0,
        NEW = 1,
        SENDING =2,
        SENT=3,
        WAITING=4,
        RECEIVED = 5,
        PROCESSING = 6,
        COMPLETED = 7,
        CANCELLED = 8,
        CLOSED = 9
    }

    public enum enAction
    {
        Created = 0,
        Updated = 1,
        Deleted = 2,
        Unknown = 3
    }

    public enum enEntityState
    {
        Added = 0,
        Modified = 1,
        Deleted = 2,
        Unknown = 3
    }

    public enum enCLRDataType
    {
        BOOL = 0,
        BYTE,
        SBYTE,
        BYTEARRAY,
        CHAR,
        CHARARRAY,
        INT16,
        UINT16,
        INT32,
        UINT32,
        INT64,
        UINT64,
        FLOAT,
        DOUBLE,
        DECIMAL,
        DATETIME,
        STRING,
        STRUCT,
        CLASS,
        UNKNOWN
    }

    public enum enStatus
    {
        Disabled =0,
        Active = 1
    }

    public enum enGender
    {
        Female=0,
        Male =1,
        Other =2
    }

    public enum enAuthenticationType
    {
        Windows,
        RDBMS,
    }

    public enum enPENSTYLES
    {
        PS_SOLID = 0,
        PS_DASH = 1,
        PS_DOT = 2,
        PS_DASHDOT = 3,
        PS_DASHDOTDOT = 4
    }

    public enum enOSFAMILY { X86, X64, Unknown };

    public enum enLogicalOperators
    {
        OR = 0,
        AND = 1
    }

    public enum enContentType
    {
        Boolean,
        Number,
        NumberWithDecimal,
        Date,
        Time,
        DateTime,
        DateAsTicks,
        DateTimeAsTicks,
        Text,
        Image,
        Amount,
        UnitOfMeasure,
        Quantity,
        Translated,
    }

    public enum enParkedWorkflowStatus
    {
        Read = 0,
        Unread = 1,
        Acknowledge = 2
    } 

    public enum enObjectMode
    {
        New,
        Edit,
        View,
        Copy,
    }

    public enum enUpdateStrategy
    {
        None =0,
        Now =1,
        OnExit =2,
        Later =3
    }

    public enum enEdition
    {
        Express,
        Professional,
        Enterprise,
    }


    public enum enLicenseType
    {
        Retailer,
        Wholesaler,        
    }

    public enum enLicensePeriodType
    {
        Temporary,
        Trial,
        OneYear,
        FiveYears,
        TenYears,
        TwentyFiveYears,
        Unlimited,
        Monthly,
        Yearly
    }

    public enum enLicenseStatus
    {
        Active,
        Expired,
        Suspended,
        TemporaryBlocked,
        TemperedBlocked
    }

    public enum enImageSize
    {
        Smallest =0,
        Small=1,
        Medium=2,
        Large=3,
        Largest=4,
        Jumbo=5,
        Original =6
    }
}
