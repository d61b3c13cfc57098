/*
 * Defines entity classes for order item discounts, order and order item taxes, purchase order item
 * taxes, a sale order item list and sync tracking records, each tagged with attributes that give
 * its table, key, column sizes and nullability. Four of the classes derive from DAOBase, and the
 * last three properties of each of those four repeat the same RowCRC, RowVersion and Ora_Rowscn
 * set. SyncTracking does not derive from DAOBase. It fills itself from an IDataReader through a
 * map of column names to ordinals. It can then build a DELETE statement whose filter matches its
 * own entity id, flag, tick count and whichever record id slots are set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlTypes;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// Maps one discount applied to an order item; the order and item links are 36-character GUID
    /// strings, while the discount definition link is an int.
    /// </summary>
    [DataContract]
    [Table("RestuOrderItemDiscounts")]
    public class RestuOrderItemDiscounts : DAOBase
    {
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string RestuOrderItemDiscountIdPK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string RestuOrderIdFK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string ItemIdFK { get; set; }

        /// <summary>
        /// The attribute allows NULL, but the property is a plain long, so it cannot hold null and
        /// defaults to 0 until set.
        /// </summary>
        [DataMember(IsNullable = true)]
        public long SequenceNumber { get; set; }

        /// <summary>
        /// A plain int despite the nullable attribute, unlike the int? TaxDefinitionIdFK on the tax
        /// classes.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int DiscountDefinitionIdFK { get; set; }

        /// <summary>
        /// The name allows either an amount or a percent, and nothing in this class says which one
        /// a given row holds.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal? SpecialDiscountAmountOrPercent { get; set; }

        [DataMember(IsNullable = true)]
        public decimal? DiscountAmount { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// Up to 128 bytes stored as VARBINARY; this class only holds the value and does not
        /// compute it.
        /// </summary>
        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.VARBINARY, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }
        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }

        /// <summary>
        /// Marked with Timestamp and ConcurrencyCheck, so it is declared as a concurrency token,
        /// and the DbClient attribute gives its database type as TIMESTAMP.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.TIMESTAMP, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }
        

	}

    /// <summary>
    /// Holds only a GUID string item key, which is also its primary key, so a table row carries no
    /// other data.
    /// </summary>
    [DataContract]
    [Table("SaleOrderItemsSync")]
    public class SaleOrderItemsSync : DAOBase
    {
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string ItemIdFK { get; set; }

	}

    /// <summary>
    /// Maps one tax line on a purchase order item, linked to both the order and the item by
    /// 36-character GUID strings.
    /// </summary>
    [DataContract]
    [Table("PurchaseOrderItemTaxes")]
    public class PurchaseOrderItemTaxes : DAOBase
    {
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string ItemTaxIdPK { get; set; }

        [DataMember(IsNullable = true)]
        public int? TaxDefinitionIdFK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string PurchaseOrderIdFK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string PurchaseOrderItemIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public long SequenceNumber { get; set; }

        [DataMember(IsNullable = true)]
        public decimal? TaxAmount { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? CreatedBy { get; set; }

        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.VARBINARY, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }
        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }

        /// <summary>
        /// Marked as a concurrency token in the same way as the other classes' Ora_Rowscn.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.TIMESTAMP, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }
        

	}

    /// <summary>
    /// Maps one tax amount at the level of a whole order, with no item link, unlike
    /// RestuOrderItemTaxes below.
    /// </summary>
    [DataContract]
    [Table("RestuOrderTaxes")]
    public class RestuOrderTaxes : DAOBase
    {
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string RestuOrderTaxIdPK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string RestuOrderIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public int? TaxDefinitionIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public long SequenceNumber { get; set; }

        [DataMember(IsNullable = true)]
        public decimal? TaxAmount { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? CreatedBy { get; set; }

        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.VARBINARY, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }
        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }

        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.TIMESTAMP, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }
        

	}

    /// <summary>
    /// Maps one tax line on an order item, linked to the order and to the item by GUID strings and
    /// to a tax definition by int id.
    /// </summary>
    [DataContract]
    [Table("RestuOrderItemTaxes")]
    public class RestuOrderItemTaxes : DAOBase
    {
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string RestuOrderItemTaxIdPK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string RestuOrderIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public int? TaxDefinitionIdFK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string ItemIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public long SequenceNumber { get; set; }

        [DataMember(IsNullable = true)]
        public decimal? TaxAmount { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? CreatedBy { get; set; }

        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.VARBINARY, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }
        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }

        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.TIMESTAMP, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }
        

	}

    /// <summary>
    /// Implements ILinkedPOSDbEntity directly instead of deriving from DAOBase, and loads itself
    /// from a data reader instead of relying on attribute mapping alone.
    /// </summary>
    [DataContract]
    [Table("SyncTracking")]
    public class SyncTracking : ILinkedPOSDbEntity
    {
        /// <summary>
        /// Excluded from CRUD and flagged as not a column, so it is never read from the reader
        /// below and is not part of the DELETE filter.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int EntityState { get; set; }

        /// <summary>
        /// Primary key in practice, though unlike the other classes it carries no Key attribute;
        /// the constructor fills it with a new GUID string.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = false)]
        public string SyncRecordIdPK { get; set; }

        [DataMember(IsNullable = false)]
        public int SyncEntityId { get; set; }

        [DataMember(IsNullable = false)]
        public int SyncFlag { get; set; }

        /// <summary>
        /// Three nullable slots exist for each of int, long, 36-char, 50-char and 255-char values,
        /// so a record key of varying shape can be stored; unset slots stay null.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? RECID1INT { get; set; }

        [DataMember(IsNullable = true)]
        public int? RECID2INT { get; set; }

        [DataMember(IsNullable = true)]
        public int? RECID3INT { get; set; }

        [DataMember(IsNullable = true)]
        public long? RECID1INT64 { get; set; }

        [DataMember(IsNullable = true)]
        public long? RECID2INT64 { get; set; }

        [DataMember(IsNullable = true)]
        public long? RECID3INT64 { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string RECID1CHAR36 { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string RECID2CHAR36 { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string RECID3CHAR36 { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
        public string RECID1NVARCHAR50 { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
        public string RECID2NVARCHAR50 { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
        public string RECID3NVARCHAR50 { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
        public string RECID1NVARCHAR255 { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
        public string RECID2NVARCHAR255 { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
        public string RECID3NVARCHAR255 { get; set; }

        [MaxLength(2)]
        [DataMember(DbType = enDbDataType.NCHAR, DbSize = 2, IsNullable = true)]
        public string LangISO { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
        public string TXTID { get; set; }

        /// <summary>
        /// Set from the same DateTime.Now as CREATEDON, so the two agree, and it is one of the
        /// three values every DELETE filter requires.
        /// </summary>
        [DataMember(IsNullable = true)]
        public long TICKCOUNT { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime CREATEDON { get; set; }

        /// <summary>
        /// Read from the reader but never used by GetDeleteCommand, so rows differing only in this
        /// column are deleted together.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int OfficeIdFK { get; set; }
        

		/// <summary>
		/// Gives each new instance a fresh GUID string key and stamps it with the local time, both
		/// as ticks and as a DateTime.
		/// </summary>
		public SyncTracking()
        {
			this.SyncRecordIdPK = Guid.NewGuid().ToString();
			this.RECID1INT = null;
			this.RECID2INT = null;
			this.RECID3INT = null;
			this.RECID1INT64 = null;
			this.RECID2INT64 = null;
			this.RECID3INT64 = null;
			this.RECID1CHAR36 = null;
			this.RECID2CHAR36 = null;
			this.RECID3CHAR36 = null;
			this.RECID1NVARCHAR50=null;
			this.RECID2NVARCHAR50=null;
			this.RECID3NVARCHAR50=null;
			this.RECID1NVARCHAR255=null;
			this.RECID2NVARCHAR255=null;
			this.RECID3NVARCHAR255=null;
			// Reading the clock once keeps TICKCOUNT and CREATEDON from drifting apart between two
			// separate calls.
			DateTime n = DateTime.Now;
			this.TICKCOUNT = n.Ticks;
			this.CREATEDON = n;
        }

        /// <summary>
        /// Chains to the default constructor first, so any column that is DB NULL keeps its
        /// default. The key keeps the new GUID, the timestamps keep the current time, the RECID
        /// slots stay null and the ints stay 0.
        /// </summary>
        public SyncTracking(IDataReader dr, Dictionary<String, int> colMap)
            : this()
        {
			// A null reader yields an object holding only the default values instead of throwing.
			if(dr == null)
				return;
    		// colMap must contain every column name used below; a missing name makes the
    		// dictionary indexer throw KeyNotFoundException before the value is read.
    		if(!dr.IsDBNull(colMap["SyncRecordIdPK"]))	{
			    	
				SyncRecordIdPK  = dr.GetString(colMap["SyncRecordIdPK"]);
		}
		
		if(!dr.IsDBNull(colMap["SyncEntityId"]))	{
			    	
				// The typed getters (GetInt32, GetInt64, GetString, GetDateTime) expect the
				// column's provider type to match the property type.
				SyncEntityId  = dr.GetInt32(colMap["SyncEntityId"]);
		}
		
		if(!dr.IsDBNull(colMap["SyncFlag"]))	{
			    	
				SyncFlag  = dr.GetInt32(colMap["SyncFlag"]);
		}
		
		if(!dr.IsDBNull(colMap["RECID1INT"]))	{
			    	
				RECID1INT  = dr.GetInt32(colMap["RECID1INT"]);
		}
		
		if(!dr.IsDBNull(colMap["RECID2INT"]))	{
			    	
				RECID2INT  = dr.GetInt32(colMap["RECID2INT"]);
		}
		
		if(!dr.IsDBNull(colMap["RECID3INT"]))	{
			    	
				RECID3INT  = dr.GetInt32(colMap["RECID3INT"]);
		}
		
		if(!dr.IsDBNull(colMap["RECID1INT64"]))	{
			    	
				RECID1INT64  = dr.GetInt64(colMap["RECID1INT64"]);
		}
		
		if(!dr.IsDBNull(colMap["RECID2INT64"]))	{
			    	
				RECID2INT64  = dr.GetInt64(colMap["RECID2INT64"]);
		}
		
		if(!dr.IsDBNull(colMap["RECID3INT64"]))	{
			    	
				RECID3INT64  = dr.GetInt64(colMap["RECID3INT64"]);
		}
		
		if(!dr.IsDBNull(colMap["RECID1CHAR36"]))	{
			    	
				RECID1CHAR36  = dr.GetString(colMap["RECID1CHAR36"]);
		}
		
		if(!dr.IsDBNull(colMap["RECID2CHAR36"]))	{
			    	
				RECID2CHAR36  = dr.GetString(colMap["RECID2CHAR36"]);
		}
		
		if(!dr.IsDBNull(colMap["RECID3CHAR36"]))	{
			    	
				RECID3CHAR36  = dr.GetString(colMap["RECID3CHAR36"]);
		}
		
		if(!dr.IsDBNull(colMap["RECID1NVARCHAR50"]))	{
			    	
				RECID1NVARCHAR50  = dr.GetString(colMap["RECID1NVARCHAR50"]);
		}
		
		if(!dr.IsDBNull(colMap["RECID2NVARCHAR50"]))	{
			    	
				RECID2NVARCHAR50  = dr.GetString(colMap["RECID2NVARCHAR50"]);
		}
		
		if(!dr.IsDBNull(colMap["RECID3NVARCHAR50"]))	{
			    	
				RECID3NVARCHAR50  = dr.GetString(colMap["RECID3NVARCHAR50"]);
		}
		
		if(!dr.IsDBNull(colMap["RECID1NVARCHAR255"]))	{
			    	
				RECID1NVARCHAR255  = dr.GetString(colMap["RECID1NVARCHAR255"]);
		}
		
		if(!dr.IsDBNull(colMap["RECID2NVARCHAR255"]))	{
			    	
				RECID2NVARCHAR255  = dr.GetString(colMap["RECID2NVARCHAR255"]);
		}
		
		if(!dr.IsDBNull(colMap["RECID3NVARCHAR255"]))	{
			    	
				RECID3NVARCHAR255  = dr.GetString(colMap["RECID3NVARCHAR255"]);
		}
		
		if(!dr.IsDBNull(colMap["LangISO"]))	{
			    	
				LangISO  = dr.GetString(colMap["LangISO"]);
		}
		
		if(!dr.IsDBNull(colMap["TXTID"]))	{
			    	
				TXTID  = dr.GetString(colMap["TXTID"]);
		}
		
		// A non-null value here replaces the constructor's tick count, which is what lets a loaded
		// row be deleted by its stored TICKCOUNT.
		if(!dr.IsDBNull(colMap["TICKCOUNT"]))	{
			    	
				TICKCOUNT  = dr.GetInt64(colMap["TICKCOUNT"]);
		}
		
		// A stored date replaces the constructor's local time, and a NULL keeps the creation time
		// of this object.
		if(!dr.IsDBNull(colMap["CREATEDON"]))	{
			    	
				CREATEDON  = dr.GetDateTime(colMap["CREATEDON"]);
		}
		
		if(!dr.IsDBNull(colMap["OfficeIdFK"]))	{
			    	
				OfficeIdFK  = dr.GetInt32(colMap["OfficeIdFK"]);
			}
        }
        /// <summary>
        /// Always filters on SyncEntityId, SyncFlag and TICKCOUNT, then adds one equality per set
        /// RECID slot. For example, entity 5, flag 1, ticks 900, RECID1INT 42 and RECID1CHAR36 a'b
        /// give DELETE FROM SyncTracking WHERE SyncEntityId=5 AND SyncFlag=1 AND TICKCOUNT=900 AND
        /// RECID1INT=42 AND RECID1CHAR36='a''b' with a trailing space.
        /// </summary>
        public string GetDeleteCommand()
        {
			string str = "";
			StringBuilder sb = new StringBuilder();
			sb.Append("DELETE FROM SyncTracking WHERE ");
			sb.AppendFormat("SyncEntityId={0} ", this.SyncEntityId);
			sb.AppendFormat("AND SyncFlag={0} ", this.SyncFlag);
			sb.AppendFormat("AND TICKCOUNT={0} ", this.TICKCOUNT);
			// Integer slots join the filter only when HasValue, so a null slot adds no condition
			// and does not match only NULL rows.
			if(this.RECID1INT.HasValue)
				sb.AppendFormat("AND RECID1INT={0} ", this.RECID1INT);
			if(this.RECID2INT.HasValue)
				sb.AppendFormat("AND RECID2INT={0} ", this.RECID2INT);
			if(this.RECID3INT.HasValue)
				sb.AppendFormat("AND RECID3INT={0} ", this.RECID3INT);
			if(this.RECID1INT64.HasValue)
				sb.AppendFormat("AND RECID1INT64={0} ", this.RECID1INT64);
			if(this.RECID2INT64.HasValue)
				sb.AppendFormat("AND RECID2INT64={0} ", this.RECID2INT64);
			if(this.RECID3INT64.HasValue)
				sb.AppendFormat("AND RECID3INT64={0} ", this.RECID3INT64);
			// Empty or whitespace-only strings are treated like null and left out of the filter.
			// Other values have each single quote doubled so the value stays inside its SQL string
			// literal.
			if(!string.IsNullOrWhiteSpace(this.RECID1CHAR36))
				sb.AppendFormat("AND RECID1CHAR36='{0}' ", this.RECID1CHAR36.Replace("'", "''"));
			if(!string.IsNullOrWhiteSpace(this.RECID2CHAR36))
				sb.AppendFormat("AND RECID2CHAR36='{0}' ", this.RECID2CHAR36.Replace("'", "''"));
			if(!string.IsNullOrWhiteSpace(this.RECID3CHAR36))
				sb.AppendFormat("AND RECID3CHAR36='{0}' ", this.RECID3CHAR36.Replace("'", "''"));
			if(!string.IsNullOrWhiteSpace(this.RECID1NVARCHAR50))
				sb.AppendFormat("AND RECID1NVARCHAR50='{0}' ", this.RECID1NVARCHAR50.Replace("'", "''"));
			if(!string.IsNullOrWhiteSpace(this.RECID2NVARCHAR50))
				sb.AppendFormat("AND RECID2NVARCHAR50='{0}' ", this.RECID2NVARCHAR50.Replace("'", "''"));
			if(!string.IsNullOrWhiteSpace(this.RECID3NVARCHAR50))
				sb.AppendFormat("AND RECID3NVARCHAR50='{0}' ", this.RECID3NVARCHAR50.Replace("'", "''"));
			if(!string.IsNullOrWhiteSpace(this.RECID1NVARCHAR255))
				sb.AppendFormat("AND RECID1NVARCHAR255='{0}' ", this.RECID1NVARCHAR255.Replace("'", "''"));
			if(!string.IsNullOrWhiteSpace(this.RECID2NVARCHAR255))
				sb.AppendFormat("AND RECID2NVARCHAR255='{0}' ", this.RECID2NVARCHAR255.Replace("'", "''"));
			if(!string.IsNullOrWhiteSpace(this.RECID3NVARCHAR255))
				sb.AppendFormat("AND RECID3NVARCHAR255='{0}' ", this.RECID3NVARCHAR255.Replace("'", "''"));
	
			// The StringBuilder is cleared and dropped after copying its text. The string returned
			// is the only result, and nothing on the instance changes.
			str = sb.ToString();
			sb.Clear();
			sb.Length = 0;
			sb = null;
			return str;
		}
    }
}
