/*
 * Holds one command's type, text and parameter list, starting as Select with empty text and an
 * empty parameter collection. Disposal clears the text and disposes the parameters under the
 * shared lock, then hands off to CDisposable.
 */
using System.Diagnostics;

namespace ElteRio.DbClient
{
	public class CDbCommand : CDisposable
	{
		#region Field
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		protected enDbCommandType m_COMMANDTYPE = enDbCommandType.Select;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		protected string m_COMMANDTEXT = "";
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		protected CDbParameterCollection m_PARAMETERS = new CDbParameterCollection();
		private bool m_Disposed;
		#endregion


		#region Property
		public virtual enDbCommandType COMMANDTYPE { get { return m_COMMANDTYPE; } set { m_COMMANDTYPE = value; } }
		public virtual string COMMANDTEXT { get { return m_COMMANDTEXT; } set { m_COMMANDTEXT = value; } }
		public virtual CDbParameterCollection PARAMETERS { get { return m_PARAMETERS; } set { m_PARAMETERS = value; } }
		#endregion


		#region Constructor
		public CDbCommand() : base() { }
		#endregion


		#region Destructor
		protected override void Dispose( bool disposing )
		{
			// The outer check avoids taking the lock once disposed; the repeat check inside the
			// lock stops two threads from both disposing the parameters.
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
								m_COMMANDTEXT = null;
								// The collection is a list, so the IList overload is chosen: each
								// parameter is disposed and the list is emptied.
								DisposeSafely( m_PARAMETERS );
							}
						}
						m_Disposed = true;
					}
				}
			}

			// Runs after the lock above is released, because the base nulls SyncLocker.
			base.Dispose( disposing );
		}
		#endregion


		#region Method
		public override string ToString()
		{
			// Returns null once the command has been disposed.
			return m_COMMANDTEXT;
		}
		#endregion
	}
}
