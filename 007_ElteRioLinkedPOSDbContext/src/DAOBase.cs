using System;
using System.Data;
using ElteRio.LinkedPOS;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// Shared base for every record class. Each property here is marked IsColumn = false and
    /// IgnoreCRUD, so none is read from or written to any table. A stored field added here would
    /// reach every table built on this class.
    /// </summary>
    public class DAOBase : ILinkedPOSDbEntity
    {
        #region Constructors / Destructors

        public DAOBase()
        {
            // Set to local time when the object is built, not loaded from the database. A record
            // read back still carries the time the object was made.
            this.CREATEDON = DateTime.Now;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Working state kept only in memory. It is lost when the record is saved and loaded again.
        /// </summary>
        [ElteRio.DbClient.IgnoreCRUDAttribute]
        [ElteRio.DbClient.DataMember(IsColumn = false)] // NOTE: This is the magic setting to mark your property as NotDbField.
        public virtual int EntityState { get; set; }

        [ElteRio.DbClient.IgnoreCRUDAttribute]
        [ElteRio.DbClient.DataMember(IsColumn = false)] // NOTE: This is the magic setting to mark your property as NotDbField.
        public virtual int SyncEntityId { get; set; }

        [ElteRio.DbClient.IgnoreCRUDAttribute]
        [ElteRio.DbClient.DataMember(IsColumn = false)] // NOTE: This is the magic setting to mark your property as NotDbField.
        public virtual int SyncFlag { get; set; }

        /// <summary>
        /// The RECID slots give three spare values each for int, Int64, 36-char, 50-char and
        /// 255-char text. Callers can carry up to three extra keys without a new field. The sizes
        /// in the names are not checked, because these are not columns.
        /// </summary>
        [ElteRio.DbClient.IgnoreCRUDAttribute]
        [ElteRio.DbClient.DataMember(IsColumn = false)] // NOTE: This is the magic setting to mark your property as NotDbField.
        public virtual Nullable<Int32> RECID1INT { get; set; }

        [ElteRio.DbClient.IgnoreCRUDAttribute]
        [ElteRio.DbClient.DataMember(IsColumn = false)] // NOTE: This is the magic setting to mark your property as NotDbField.
        public virtual Nullable<Int32> RECID2INT { get; set; }

        [ElteRio.DbClient.IgnoreCRUDAttribute]
        [ElteRio.DbClient.DataMember(IsColumn = false)] // NOTE: This is the magic setting to mark your property as NotDbField.
        public virtual Nullable<Int32> RECID3INT { get; set; }

        [ElteRio.DbClient.IgnoreCRUDAttribute]
        [ElteRio.DbClient.DataMember(IsColumn = false)] // NOTE: This is the magic setting to mark your property as NotDbField.
		public virtual Nullable<Int64> RECID1INT64 { get; set; }

        [ElteRio.DbClient.IgnoreCRUDAttribute]
        [ElteRio.DbClient.DataMember(IsColumn = false)] // NOTE: This is the magic setting to mark your property as NotDbField.
		public virtual Nullable<Int64> RECID2INT64 { get; set; }

        [ElteRio.DbClient.IgnoreCRUDAttribute]
        [ElteRio.DbClient.DataMember(IsColumn = false)] // NOTE: This is the magic setting to mark your property as NotDbField.
		public virtual Nullable<Int64> RECID3INT64 { get; set; }

        [ElteRio.DbClient.IgnoreCRUDAttribute]
        [ElteRio.DbClient.DataMember(IsColumn = false)] // NOTE: This is the magic setting to mark your property as NotDbField.
		public virtual String RECID1CHAR36 { get; set; }

        [ElteRio.DbClient.IgnoreCRUDAttribute]
        [ElteRio.DbClient.DataMember(IsColumn = false)] // NOTE: This is the magic setting to mark your property as NotDbField.
		public virtual String RECID2CHAR36 { get; set; }

        [ElteRio.DbClient.IgnoreCRUDAttribute]
        [ElteRio.DbClient.DataMember(IsColumn = false)] // NOTE: This is the magic setting to mark your property as NotDbField.
		public virtual String RECID3CHAR36 { get; set; }

        [ElteRio.DbClient.IgnoreCRUDAttribute]
        [ElteRio.DbClient.DataMember(IsColumn = false)] // NOTE: This is the magic setting to mark your property as NotDbField.
		public virtual String RECID1NVARCHAR50 { get; set; }

        [ElteRio.DbClient.IgnoreCRUDAttribute]
        [ElteRio.DbClient.DataMember(IsColumn = false)] // NOTE: This is the magic setting to mark your property as NotDbField.
		public virtual String RECID2NVARCHAR50 { get; set; }

        [ElteRio.DbClient.IgnoreCRUDAttribute]
        [ElteRio.DbClient.DataMember(IsColumn = false)] // NOTE: This is the magic setting to mark your property as NotDbField.
		public virtual String RECID3NVARCHAR50 { get; set; }

        [ElteRio.DbClient.IgnoreCRUDAttribute]
        [ElteRio.DbClient.DataMember(IsColumn = false)] // NOTE: This is the magic setting to mark your property as NotDbField.
		public virtual String RECID1NVARCHAR255 { get; set; }

        [ElteRio.DbClient.IgnoreCRUDAttribute]
        [ElteRio.DbClient.DataMember(IsColumn = false)] // NOTE: This is the magic setting to mark your property as NotDbField.
		public virtual String RECID2NVARCHAR255 { get; set; }

        [ElteRio.DbClient.IgnoreCRUDAttribute]
        [ElteRio.DbClient.DataMember(IsColumn = false)] // NOTE: This is the magic setting to mark your property as NotDbField.
		public virtual String RECID3NVARCHAR255 { get; set; }
		       
        /// <summary>
        /// Working text only, never stored, and null until a caller sets it.
        /// </summary>
        [ElteRio.DbClient.IgnoreCRUDAttribute]
        [ElteRio.DbClient.DataMember(IsColumn = false)] // NOTE: This is the magic setting to mark your property as NotDbField.
		public virtual String LangISO { get; set; }

        [ElteRio.DbClient.IgnoreCRUDAttribute]
        [ElteRio.DbClient.DataMember(IsColumn = false)] // NOTE: This is the magic setting to mark your property as NotDbField.
		public virtual String TXTID { get; set; }

        /// <summary>
        /// A non-nullable Int64, so it holds 0 until set.
        /// </summary>
        [ElteRio.DbClient.IgnoreCRUDAttribute]
        [ElteRio.DbClient.DataMember(IsColumn = false)] // NOTE: This is the magic setting to mark your property as NotDbField.
		public virtual Int64 TICKCOUNT { get; set; }

        [ElteRio.DbClient.IgnoreCRUDAttribute]
        [ElteRio.DbClient.DataMember(IsColumn = false)] // NOTE: This is the magic setting to mark your property as NotDbField.
		public virtual DateTime CREATEDON { get; set; }

        #endregion
    }
}
