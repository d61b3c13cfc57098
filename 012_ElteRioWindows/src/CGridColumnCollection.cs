namespace ElteRio.Windows
{
	using System;

	/// <summary>
	/// Summary description for Collections
	/// </summary>
	public sealed class CGridColumnCollection : System.Collections.Generic.List<CGridColumn>, IDisposable
	{
		#region Properties
		/// <summary>
		/// Count of available columns
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.ReadOnly(false)]
		private int ColumnCount
		{
			// Returns the last serial handed out by GetNextColumnSerial, not the number of items
			// in the list.
			get
			{
				return m_ColumnSerial;
			}
		}
		
		/// <summary>
		/// Capacity of allowed items
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public new int Capacity
		{
			get
			{
				return base.Capacity;
			}
		}
		
		/// <summary>
		/// Count of allowed items
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public new int Count
		{
			get
			{
				return base.Count;
			}
		}
		#endregion
		
		/// <summary>
		/// Class constructor
		/// </summary>
		public CGridColumnCollection()
		{
		}

		#region Public methods
		/// <summary>
		/// Releases resources
		/// </summary>
		public void Dispose()
		{
			//	Dispose Leaf
			Dispose( true );
		}

		/// <summary>
		/// Dispose virtual function
		/// </summary>
		/// <param name="disposing"></param>
		public void Dispose( bool disposing )
		{
			if ( !m_Disposed )
			{
				if ( disposing )
				{
					//	Critical code Section
					lock(SyncObject)
					{
						//	If another thread has already dispose it, just exit
						if ( !m_Disposed )
						{
							if ( disposing )
							{
								// Each column is disposed and its slot nulled before the list is
								// cleared. A failure on one column is swallowed so that the
								// remaining columns are still released.
								for(int i = 0; i < this.Count; ++i)
								{
									try
									{
										base[i].Dispose();
										base[i] = null;
									}
									catch
									{ }
								}

								// Empties the list so that nulled slots are not left behind after
								// disposal.
								base.Clear();
							}
						}

						//	Setting this bool is the last clean up action
						m_Disposed = true;
					}
				}
			}
		}

		/// <summary>
		/// Set collection with passed collection
		/// </summary>
		/// <param name="columnCollection"></param>
		public void Set(CGridColumnCollection columnCollection)
		{
			//	Clear existing
			base.Clear();

			//	Add all in new
			for(int i = 0; i < columnCollection.Count; ++i)
			{
				// The new columns are clones, so later edits to the source collection do not
				// affect this one. Only the fields copied by CGridColumn.Clone carry over.
				Add(columnCollection[i].Clone());
			}
		}

		/// <summary>
		/// Clone collection
		/// </summary>
		public CGridColumnCollection Clone()
		{
			CGridColumnCollection collection = new CGridColumnCollection();

			//	Add all in new
			for(int i = 0; i < base.Count; ++i)
			{
				collection.Add(base[i].Clone());
			}

			return collection;
		}

		/// <summary>
		/// Return next serial no
		/// </summary>
		public int GetNextColumnSerial()
		{
			// Serials start at 1 because the counter starts at 0 and is incremented before it is
			// returned. Interlocked keeps two threads from receiving the same serial.
			return System.Threading.Interlocked.Increment(ref m_ColumnSerial);
		}

		/// <summary>
		/// Return this collection as string
		/// </summary>
		public override string ToString()
		{
			return "(Collection)";
		}
		#endregion
		
		#region Member Data
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int m_ColumnSerial = 0;

		#endregion

		#region Private Data
		private bool m_Disposed;
		
		private object SyncObject = new object();
		#endregion
	}
}
