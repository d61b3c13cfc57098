using System;
using System.Collections;

namespace ElteRio.Common
{
	/// <summary>
	/// disposable 구현방식을 좀 더 쉽게 제공하기 위한 base class
	/// </summary>
	public class CDisposable : IDisposable
	{
		#region Field
		/// <summary>
		/// Set to null on the first dispose. Subclasses must lock on it before calling
		/// base.Dispose.
		/// </summary>
		protected object SyncLocker = new object();
		private bool m_Disposed;
		#endregion


		#region Constructor
		public CDisposable() : base() { }
		#endregion


		#region Destructor
		public void Dispose()
		{
			Dispose( true );

			// This only has an effect if a subclass declares a finalizer.
			GC.SuppressFinalize( this );
		}

		protected virtual void Dispose( bool disposing )
		{
			if( m_Disposed == false )
			{
				if( disposing )
				{
					// The local copy lets Exit release the same object Enter took, even though
					// SyncLocker is set to null inside.
					object vLocker = SyncLocker;
					bool lockTaken = false;
					try
					{
						// lockTaken makes sure Exit runs only when the lock was actually acquired.
						System.Threading.Monitor.Enter( vLocker, ref lockTaken );
						if( m_Disposed == false )
						{
							SyncLocker = null;
						}
						m_Disposed = true;
					}
					finally
					{
						if( lockTaken == true )
						{
							System.Threading.Monitor.Exit( vLocker );
						}
					}
				}
			}
		}
		#endregion


		#region Method
		public static void DisposeSafely( object _Disposable )
		{
			// Null and non-disposable objects are skipped.
			if( _Disposable != null && _Disposable is IDisposable )
			{
				( _Disposable as IDisposable ).Dispose();
			}
			_Disposable = null;
		}

		/// <summary>
		/// The overload is chosen by static type. Only the IList and IDictionary overloads clear
		/// their container.
		/// </summary>
		public static void DisposeSafely( IList _List )
		{
			if( _List != null )
			{
				for( int i = 0; i < _List.Count; i++ )
				{
					DisposeSafely( _List[i] );
				}
				_List.Clear();
			}
		}

		public static void DisposeSafely( ICollection _Collection )
		{
			if( _Collection != null )
			{
				IEnumerator vEnum = _Collection.GetEnumerator();
				while( vEnum.MoveNext() )
				{
					DisposeSafely( vEnum.Current );
				}
			}
		}

		public static void DisposeSafely( IDictionary _Dictionary )
		{
			if( _Dictionary != null )
			{
				// Only the values are disposed. Clear runs after the loop, so the keys being
				// enumerated stay untouched.
				foreach( var Key in _Dictionary.Keys )
				{
					DisposeSafely( _Dictionary[Key] );
				}

				_Dictionary.Clear();
			}
		}
		/// <summary>
		/// LinkedList, HashSet 등 IEnumeratable을 구현한 class
		/// </summary>
		public static void DisposeSafely( IEnumerable _List )
		{
			if( _List != null )
			{
				IEnumerator vEnum = _List.GetEnumerator();
				while( vEnum.MoveNext() )
				{
					DisposeSafely( vEnum.Current );
				}
			}
		}
		#endregion
	}
}
