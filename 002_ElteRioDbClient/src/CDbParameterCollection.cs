/*
 * A list of parameters that can be built as a copy of another collection, can set one value on
 * every entry, and on disposal disposes each entry and empties itself.
 */
using System;
using System.Collections.Generic;

namespace ElteRio.DbClient
{
	public sealed class CDbParameterCollection : List<CDbParameter>, IDisposable
	{
		#region Field
		private object SyncObject = new object();
		private bool m_Disposed;
		#endregion


		#region Constructor
		public CDbParameterCollection() : base() { }
		/// <summary>
		/// A null source gives an empty collection.
		/// </summary>
		public CDbParameterCollection( CDbParameterCollection _ParameterCollection )
			: base()
		{
			Copy( _ParameterCollection );
		}
		#endregion


		#region Destructor
		public void Dispose()
		{
			if( m_Disposed == false )
			{
				lock( SyncObject )
				{
					if( m_Disposed == false )
					{
						// The IList overload is chosen, so each parameter is disposed and the list
						// is cleared.
						CDisposable.DisposeSafely( this );
					}
					m_Disposed = true;
				}
			}
		}
		#endregion


		#region Method
		/// <summary>
		/// Appends without clearing first; copying 2 parameters into a collection holding 3 leaves
		/// 5.
		/// </summary>
		public void Copy( CDbParameterCollection _ParameterCollection )
		{
			if( _ParameterCollection != null )
			{
				for( int i = 0; i < _ParameterCollection.Count; i++ )
				{
					// Each entry is a new CDbParameter, and a null entry in the source becomes a
					// default parameter. Names and type are independent copies, while VALUE
					// objects are shared.
					this.Add( new CDbParameter( _ParameterCollection[i] ) );
				}
			}
		}

		public void SetAllParametersValue( object _VALUE )
		{
			for( int i = 0; i < Count; i++ )
			{
				this[i].VALUE = _VALUE;
			}
		}
		#endregion
	}
}
