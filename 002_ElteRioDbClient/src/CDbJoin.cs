/*
 * Describes a join between a parent table, matched on its primary key column, and a child table,
 * matched on its foreign key column. It also stores a join type and optional aliases for each
 * table. Values are only stored and returned; nothing here checks them or builds query text.
 */
using System;

namespace ElteRio.DbClient
{
	/// <summary>
	/// Dispose here only drops references and takes no lock, unlike the CDisposable-based types.
	/// </summary>
	public class CDbJoin : IDisposable
	{
		#region Field
		[System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
		private enJoinType m_JOINTYPE;
		[System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
		private string m_PARENTTABLE = "";
		[System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
		private string m_PARENTTABLEALIAS = "";
		[System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
		private string m_PRIMARYKEYCOLUMN = "";
		[System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
		private string m_CHILDTABLE = "";
		[System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
		private string m_CHILDTABLEALIAS = "";
		[System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
		private string m_FOREIGNKEYCOLUMN = "";
		#endregion


		#region Property
		/// <summary>
		/// Every property is virtual over a plain backing field, so a subclass can change how
		/// values are read or stored.
		/// </summary>
		public virtual enJoinType JOINTYPE { get { return m_JOINTYPE; } set { m_JOINTYPE = value; } }
		public virtual string PARENTTABLE { get { return m_PARENTTABLE; } set { m_PARENTTABLE = value; } }
		public virtual string PARENTTABLEALIAS { get { return m_PARENTTABLEALIAS; } set { m_PARENTTABLEALIAS = value; } }
		public virtual string PRIMARYKEYCOLUMN { get { return m_PRIMARYKEYCOLUMN; } set { m_PRIMARYKEYCOLUMN = value; } }
		public virtual string CHILDTABLE { get { return m_CHILDTABLE; } set { m_CHILDTABLE = value; } }
		public virtual string CHILDTABLEALIAS { get { return m_CHILDTABLEALIAS; } set { m_CHILDTABLEALIAS = value; } }
		public virtual string FOREIGNKEYCOLUMN { get { return m_FOREIGNKEYCOLUMN; } set { m_FOREIGNKEYCOLUMN = value; } }
		#endregion


		#region Constructor
		public CDbJoin() : base() { }

		/// <summary>
		/// Forwards to the full constructor with empty strings for both aliases.
		/// </summary>
		public CDbJoin( enJoinType _JoinType, string _ParentTable, string _PrimaryKeyColumn, string _ChildTable, string _ForeignKeyColumn )
			: this( _JoinType, _ParentTable, "", _PrimaryKeyColumn, _ChildTable, "", _ForeignKeyColumn )
		{
		}

		/// <summary>
		/// Stores every argument as given, with no null or empty checks.
		/// </summary>
		public CDbJoin( enJoinType _JoinType, string _ParentTable, string _ParentTableAlias, string _PrimaryKeyColumn, string _ChildTable, string _ChildTableAlias, string _ForeignKeyColumn )
		{
			m_JOINTYPE = _JoinType;
			m_PARENTTABLE = _ParentTable;
			m_PARENTTABLEALIAS = _ParentTableAlias;
			m_PRIMARYKEYCOLUMN = _PrimaryKeyColumn;
			m_CHILDTABLE = _ChildTable;
			m_FOREIGNKEYCOLUMN = _ForeignKeyColumn;
			m_CHILDTABLEALIAS = _ChildTableAlias;
		}
		#endregion


		#region Destructor
		/// <summary>
		/// Nulls the two table names and two key columns only; the aliases and join type keep their
		/// values, and the object can still be read afterwards.
		/// </summary>
		public void Dispose()
		{
			m_PARENTTABLE = null;
			m_PRIMARYKEYCOLUMN = null;
			m_CHILDTABLE = null;
			m_FOREIGNKEYCOLUMN = null;
		}
		#endregion
	}
}
