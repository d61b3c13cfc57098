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
        VistaDB,
        // names the callers use
        DBMS_SQLiteConnection = SQLite,
        SQLITE_V3 = SQLite,
        DBMS_SQLSERVER = SQLServer,
        MSSQL = SQLServer,
        MSSQLServer = SQLServer,
        MsSqlServer = SQLServer,
        SQLSVR = SQLServer,
        MYSQL = MySQL,
        DBMS_SQLSERVER_CE = 9,
        Npgsql = 10,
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
        // names the callers use
        HO = HeadOffice,
        SalesTerminal = Terminal,
        Client = 5,
        ClientServer = 6,
        CLOUD_CLIENT = 7,
        Console = 8,
        Default = 9,
        En_Client = 10,
        LocalServer = 11,
        Master = 12,
        MLSERVER = 13,
        Mode1_RegisteredOffline = 14,
        Mode2_RestrictedOnline = 15,
        Mode3_UnregisteredOffline = 16,
        Multi = 17,
        NONE = 18,
        Offline = 19,
        OLTPClient = 20,
        OnPremise = 21,
        PeerToPeer = 22,
        POSAndPMSSite = 23,
        Reporting = 24,
        Server = 25,
        Server_64 = 26,
        StandAlone = 27,
        StoreManager = 28,
        Undefined = 29,
        Standalone = StandAlone,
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
        // names the callers use
        Cashier = 10,
        NotComplete = NONE, // stored as a restaurant order's status, where 0 is the open order
        Suspended = 12,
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
        // names the callers use
        Reject = REJECTED,
        Rejected = REJECTED,
        Accepted = ACCEPTED,
        Approve = APPROVED,
        Approved = APPROVED,
        Confirmed = CONFIRMED,
        Cancelled = CANCELLED,
        NA = 13,
        Pending = 14,
        Processing = 15,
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
        // names the callers use
        Cancelled = CANCELLED,
        Acknowledged = 10,
        Approved = 11,
        InTransit = 12,
        Pending = 13,
        CLOSED = 9
    }

    public enum enAction
    {
        Created = 0,
        Updated = 1,
        Deleted = 2,
        // names the callers use
        _Add = Created,
        _None = Created,
        A = Created,
        Add = Created,
        ADD = Created,
        ADD_NEW = Created,
        AddNew = Created,
        Create = Created,
        eRead = Created,
        Insert = Created,
        INSERT = Created,
        New = Created,
        NEW = Created,
        None = Created,
        none = Created,
        NONE = Created,
        Undefined = Created,
        _Edit = Updated,
        _Update = Updated,
        Change = Updated,
        Edit = Updated,
        eWrite = Updated,
        M = Updated,
        Modified = Updated,
        Modify = Updated,
        MODIFY = Updated,
        Update = Updated,
        UPDATE = Updated,
        CommandAction = Deleted,
        Delete = Deleted,
        DELETE = Deleted,
        Normal = Unknown,
        Original = Unknown,
        View = Unknown,
        VIEW = Unknown,
        // DbEntityList hands an action to the database client as its enDbObjectState, where 4
        // is InsertOrUpdate.
        InsertOrUpdate = 4,
        Completed = 5,
        Custom = 6,
        IncludeIfNoUpdate = 7,
        AddAfterDelete = 8,
        RegisterNewUserWithOrganization = 9,
        Unknown = 3
    }

    public enum enEntityState
    {
        Added = 0,
        Modified = 1,
        Deleted = 2,
        // names the callers use
        Add = Added,
        Create = Added,
        Created = Added,
        Insert = Added,
        INSERT = Added,
        Inserted = Added,
        New = Added,
        NEW = Added,
        Update = Modified,
        UPDATE = Modified,
        Updated = Modified,
        UPDATED = Modified,
        Delete = Deleted,
        DELETE = Deleted,
        DELETED = Deleted,
        InsertUpdate = Unknown,
        NoChange = Unknown,
        None = Unknown,
        NONE = Unknown,
        Normal = Unknown,
        NotModified = Unknown,
        SaveUpdate = Unknown,
        Unchanged = Unknown,
        Active = 4,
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
        // names the callers use
        InActive = Disabled,
        INACTIVE = Disabled,
        _Active = Active,
        ACTIVE = Active,
        Live = Active,
        ON = Active,
        Approved = Active, // an account's status: 1 is active
        Active = 1
    }

    public enum enGender
    {
        Female=0,
        Male =1,
        // names the callers use
        NA = Other, // the accounts of the business itself are stored with 2
        Neutral = Other,
        Other =2
    }

    public enum enAuthenticationType
    {
        Windows,
        RDBMS,
        // names the callers use
        Sql = RDBMS,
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
        // names the callers use
        Or = OR,
        And = AND,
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
        // names the callers use
        CInt = Number,
        CNum = Number,
        CONTENT_TYPE_INT = Number,
        Int = Number,
        Integer = Number,
        LongInteger = Number,
        Numerals = Number,
        Numeric = Number,
        PlainNumeric = Number,
        CONTENT_TYPE_DATE = Date,
        DateAndTime = DateTime,
        TypeDateTime = DateTime,
        _string = Text,
        NVarchar = Text,
        PlainString = Text,
        SimpleText = Text,
        SQString = Text,
        String = Text,
        text = Text,
        Varchar = Text,
        AmountNumeric = Amount,
        Currency = Amount,
        AsItIs = 14,
        b = 15,
        CLR = 16,
        CmbBoxSearch = 17,
        Code = 18,
        CTextDirect = 19,
        Custom = 20,
        DateRange = 21,
        DEFAULTS = 22,
        FixedLength = 23,
        Key = 24,
        None = 25,
        QueryOperator = 26,
        SaleOrderId = 27,
        Scalar = 28,
        Search = 29,
        Value = 30,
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
        // names the callers use
        _New = New,
        Add = New,
        ADD = New,
        AddNew = New,
        Create = New,
        CREATE = New,
        DataModeAdd = New,
        eNEW = New,
        NEW = New,
        Normal = New,
        _Edit = Edit,
        _Modify = Edit,
        _Update = Edit,
        EDIT = Edit,
        eEDIT = Edit,
        EXIST = Edit,
        Existing = Edit,
        ExistingObject = Edit,
        Modify = Edit,
        MODIFY = Edit,
        ReadWrite = Edit,
        UPDATE = Edit,
        Update = Edit,
        ReadOnly = View,
        VIEW = View,
        Clone = Copy,
        COPY = Copy,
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
        // names the callers use
        ePro = Professional,
        PROFESSIONAL = Professional,
        ENT = Enterprise,
        Enterprice = Enterprise,
        ENTERPRISE = Enterprise,
        EnterpriseEdition = Enterprise,
        EnterpriseEditionNG = Enterprise,
        AdvancePOS = 3,
        BackOffice = 4,
        Basic = 5,
        BIG = 6,
        Branch = 7,
        Business = 8,
        BusinessPlus = 9,
        Chain = 10,
        Client = 11,
        CompleteOffline = 12,
        Corporate = 13,
        DEMO = 14,
        e1 = 15,
        Edition3cMultioffice = 16,
        Elite = 17,
        ElteRio_Free = 18,
        Extended = 19,
        FOOD_BEVERAGE = 20,
        Franchise = 21,
        Free = 22,
        FullEdition = 23,
        GoldenEdition = 24,
        Head = 25,
        HeadOfficeGold = 26,
        Hub = 27,
        Inventory = 28,
        Leader = 29,
        LinkedPOS = 30,
        LinkedPOS_Plus = 31,
        Lite = 32,
        Mart = 33,
        MULTI_OFFICE = 34,
        Nationwide = 35,
        ONLINE = 36,
        POS = 37,
        POSOnly = 38,
        POSPlus = 39,
        Premium = 40,
        ProfessionalWithGA = 41,
        Restaurant = 42,
        Retail = 43,
        SaaS = 44,
        Server = 45,
        Standard = 46,
        Starter = 47,
        Trial = 48,
        Ultimate = 49,
        WEB_BROWSER = 50,
        BUSINESS = Business,
        ELITE = Elite,
        LITE = Lite,
        ULTIMATE = Ultimate,
    }


    public enum enLicenseType
    {
        Retailer,
        Wholesaler,
        // names the callers use
        Non_Registered = 2,
        Registered = 3,        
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
        Yearly,
        // names the callers use
        LifetimeFree = Unlimited,
        Annual = Yearly,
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
