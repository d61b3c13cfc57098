/*
 * A list of commands that skips null items and null ranges when adding. It can push one value into
 * every parameter of every command, and disposal disposes each command and empties the list.
 */
using System;
using System.Collections.Generic;


namespace ElteRio.DbClient
{
	public class CDbCommandCollection : List<CDbCommand>, IDisposable
	{
		#region Field
		protected object SyncLocker = new object();
		private bool m_Disposed;
		#endregion


		#region Constructor
		public CDbCommandCollection() { }
		#endregion


		#region Destructor
		public void Dispose()
		{
			Dispose( true );
		}

		protected virtual void Dispose( bool disposing )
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
								// The IList overload is picked for this, so each command is
								// disposed and then the list is cleared.
								CDisposable.DisposeSafely( this );
							}
						}
						m_Disposed = true;
					}
				}
			}
		}
		#endregion


		#region Method
		/// <summary>
		/// Hides List.Add with new, so the null check holds only through a CDbCommandCollection
		/// reference; calls made through List or IList skip it.
		/// </summary>
		public new void Add( CDbCommand item )
		{
			if( item != null )
			{
				base.Add( item );
			}
		}

		public new void AddRange( IEnumerable<CDbCommand> collection )
		{
			// Only a null sequence is skipped; null elements inside it are still added.
			if( collection != null )
			{
				base.AddRange( collection );
			}
		}

		public void SetAllParametersValue( object _VALUE )
		{
			for( int i = 0; i < Count; i++ )
			{
				this[i].PARAMETERS.SetAllParametersValue( _VALUE );
			}
		}
		#endregion
	}
}
