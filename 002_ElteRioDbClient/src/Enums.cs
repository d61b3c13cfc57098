/*
 * Enumerations that name authentication modes, DBMS kinds, command kinds, column and CLR data
 * types, filter, logical and bitwise operators, row states, sort orders, SQL functions and join
 * types. Members without an explicit value are numbered from 0 in declaration order, so inserting
 * one renumbers every member after it.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;

namespace ElteRio.DbClient
{
	/// <summary>
	/// Values are explicit, so Windows stays 0 and Database 1 whatever order the members are
	/// written in.
	/// </summary>
	public enum enAuthenticationType:int
	{
		Windows = 0,
		Database = 1,
	}

	/// <summary>
	/// UNKNOWN is last, so its number is 19, and it moves if a member is inserted before it.
	/// </summary>
	public enum enCLRDataType:int
	{
		BOOL,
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
		UNKNOWN,
	}

	public enum enDBMSType:int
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
	}

	public enum enDbBitwiseOperator:int
	{
		OR,
		AND,
		XOR,
	}

	public enum enDbCommandType:int
	{
		Insert,
		Select,
		Update,
		Delete,
		InsertInto,
		StoredProcedure,
	}

	public enum enDbDataType:int
	{
		/// <summary>
		/// NotSet is 0, so a default or uninitialised enDbDataType value reads as NotSet.
		/// </summary>
		NotSet,
		Bit,
		TinyInt,
		SmallInt,
		Int,
		BigInt,
		Float,
		Double,
		Decimal,
		Money,
		Date,
		DateTime,
		DateTime2,
		Time,
		Timestamp,
		Char,
		NChar,
		VarChar,
		NVarChar,
		Text,
		NText,
		Binary,
		VarBinary,
		Image,
		Xml,
		Expression,
		// Other names the table classes give these types; each stands for the type it equals.
		String = NVarChar,
		NVARCHAR = NVarChar,
		STRING = NVarChar,
		nvarchar = NVarChar,
		voc3String = NVarChar,
		voc2String = NVarChar,
		NormalizedString = NVarChar,
		OleDB_NVARCHAR = NVarChar,
		NSTRING = NVarChar,
		WideString = NVarChar,
		VARCHAR = VarChar,
		Varchar = VarChar,
		varchar = VarChar,
		VARCHAR2 = VarChar,
		AnsiString = VarChar,
		ANSIString = VarChar,
		Ansi = VarChar,
		CHAR = Char,
		AnsiStringFixedLength = Char,
		ANSIStringFixedLength = Char,
		NCHAR = NChar,
		OleDB_NCHAR = NChar,
		StringFixedLength = NChar,
		CLOB = Text,
		Clob = Text,
		ClobString = Text,
		Json = NText,
		Memo = NText,
		NClob = NText,
		Integer = Int,
		INTEGER = Int,
		Int32 = Int,
		INT32 = Int,
		Int64 = BigInt,
		LONG = BigInt,
		Byte = TinyInt,
		BYTE = TinyInt,
		Number = Decimal,
		MONEY = Money,
		DATETIME = DateTime,
		TIMESTAMP = Timestamp,
		ROWVERSION = Timestamp,
		RowVersion = Timestamp,
		BinaryVersion = Timestamp,
		RowScn = Timestamp,
		BinaryScn = Timestamp,
		Oracle_SYSTIMESTAMP = Timestamp,
		BINARY = Binary,
		OleDB_BINARY = Binary,
		VARBINARY = VarBinary,
		RAW = VarBinary,
		Raw = VarBinary,
		BYTEARRAY = VarBinary,
		ByteArray = VarBinary,
		BytesArray = VarBinary,
		Bytes = VarBinary,
		IMAGE = Image,
		image = Image,
		BLOB = Image,
		Kxml = Xml,
	}

	public enum enDbFilterOperator:int
	{
		IsNull,
		IsNotNull,
		IsEmpty,
		IsNullOrEmpty,
		EqualTo,
		NotEqualTo,
		LessThan,
		LessThanEqualTo,
		GreaterThan,
		GreaterThanEqualTo,
		Between,
		NotBetween,
		Like,
		StartsLike,
		EndsLike,
		NotLike,
		StartsNotLike,
		EndsNotLike,
		In,
		NotIn,
		Exists,
		NotExists,
		All,
		Any,
	}

	public enum enDbLogicalOperator:int
	{
		/// <summary>
		/// OR and AND take the same numbers, 0 and 1, as in enDbBitwiseOperator, and NONE is 2.
		/// </summary>
		OR,
		AND,
		NONE,
	}

	/// <summary>
	/// Unknown is 3, not 0, so default(enDbObjectState) is Insert, while EntityWrapper starts every
	/// wrapper in Unknown.
	/// </summary>
	public enum enDbObjectState:int
	{
		Insert,
		Update,
		Delete,
		Unknown,
		InsertOrUpdate,
		InsertIfNotExists,
		Skip,
	}

	/// <summary>
	/// Column type families, in the order of the DATA_TYPE_GROUP numbers that CDBMSBase.DataTypeMap gives.
	/// </summary>
	public enum enDrvDataTypeSummary:int
	{
		Boolean,
		Char,
		DateTime,
		Currency,
		Numeric,
		FloatingPoint,
		String,
	}

	public enum enDbSortOrder:int
	{
		Asc,
		Desc,
	}

	public enum enFunctions:int
	{
		Avg,
		Count,
		Min,
		Max,
		Sum,
		AddDate,
		Day,
		Month,
		Year,
		SysDateTime,
		CurrentTimeStamp,
		GetDateTime,
		GetUTCDateTime,
		Convert,
		Absolute,
		Divide,
		Modulus,
		SquareRoot,
		Ceiling,
		Floor,
		Square,
		Round,
		Exponential,
		UpperCase,
		LowerCase,
		SubString,
		CharLenght,
		Length,
		LeadTrim,
		Trim,
		TrailingTrim,
		Replace,
		Reverse,
		Repeat,
		CompareString,
		Concate,
		Insert,
		Locate,
	}

	public enum enJoinType:int
	{
		Inner,
		LeftOuter,
		RightOuter,
		FullOuter,
	}
}
