/*
 * Carries one command parameter: column name, parameter name, value and a data type that defaults
 * to NVarChar. It can be built from raw values, copied from another parameter or filled from a
 * CDbField. ToString shows all four parts but prints only the length of binary values.
 */
using System;
using System.Diagnostics;
using System.Data.SqlClient;

namespace ElteRio.DbClient
{
	public sealed class CDbParameter : CDisposable
	{
		#region Field
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		private object m_VALUE;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		private string m_COLUMNNAME = "";
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		private string m_PARAMETERNAME = "";
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		private enDbDataType m_DBDATATYPE = enDbDataType.NVarChar;
		private bool m_Disposed;
		#endregion


		#region Property
		public string COLUMNNAME { get { return m_COLUMNNAME; } set { m_COLUMNNAME = value; } }
		public string PARAMETERNAME { get { return m_PARAMETERNAME; } set { m_PARAMETERNAME = value; } }
		public enDbDataType DBDATATYPE { get { return m_DBDATATYPE; } set { m_DBDATATYPE = value; } }
		public object VALUE { get { return m_VALUE; } set { m_VALUE = value; } }
		#endregion


		#region Constructor
		public CDbParameter() : base() { }

		/// <summary>
		/// Without an explicit type, the parameter is typed NVarChar.
		/// </summary>
		public CDbParameter( string _COLUMNNAME, string _PARAMETERNAME, object _VALUE )
			: this( _COLUMNNAME, _PARAMETERNAME, _VALUE, enDbDataType.NVarChar )
		{
		}

		public CDbParameter( string _COLUMNNAME, string _PARAMETERNAME, object _VALUE, enDbDataType _DBDATATYPE )
		{
			m_COLUMNNAME = _COLUMNNAME;
			m_PARAMETERNAME = _PARAMETERNAME;
			m_VALUE = _VALUE;
			m_DBDATATYPE = _DBDATATYPE;
		}

		/// <summary>
		/// Copies field by field, so the VALUE object is shared, not cloned. A null source leaves
		/// empty names, a null value and NVarChar.
		/// </summary>
		public CDbParameter( CDbParameter _Parameter )
			: this()
		{
			if( _Parameter != null )
			{
				m_COLUMNNAME = _Parameter.COLUMNNAME;
				m_PARAMETERNAME = _Parameter.PARAMETERNAME;
				m_VALUE = _Parameter.VALUE;
				m_DBDATATYPE = _Parameter.DBDATATYPE;
			}
		}

		/// <summary>
		/// DbField is read without a null check, so it must not be null.
		/// </summary>
		public CDbParameter( string _PARAMETERNAME, CDbField DbField )
		{
			m_PARAMETERNAME = _PARAMETERNAME;
			m_COLUMNNAME = DbField.COLUMNNAME;
			m_VALUE = DbField.VALUEASOBJECT;
			m_DBDATATYPE = DbField.DBDATATYPE;
		}
		#endregion


		#region Destructor
		/// <summary>
		/// Clears both names and the value but keeps DBDATATYPE. The base disposal runs after the
		/// lock is released because it nulls SyncLocker.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( m_Disposed == false )
			{
				if( disposing )
				{
					lock( SyncLocker )
					{
						if( m_Disposed == false )
						{
							if( disposing )
							{
								m_COLUMNNAME = null;
								m_PARAMETERNAME = null;
								m_VALUE = null;
							}
						}
						m_Disposed = true;
					}
				}
			}

			base.Dispose( disposing );
		}
		#endregion


		#region Method
		public override string ToString()
		{
			// A byte[] value prints as its length, for example a 16-byte array shows "byte[16]".
			// Other values go through Convert.ToString, and null prints "null".
			return "Column Name = " + m_COLUMNNAME
				+ ", Parameter Name = " + m_PARAMETERNAME
				+ ", Db Data Type = " + m_DBDATATYPE.ToString()
				+ ", Value = " + ( m_VALUE == null ? "null" : ( ( m_VALUE is byte[] ) ? ( "byte[" + ( m_VALUE as byte[] ).Length + "]" ) : Convert.ToString( m_VALUE ) ) );
		}
		#endregion
	}
}
