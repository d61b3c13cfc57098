/*
 * Checks once, in the background, whether a server reports a newer version of an application.
 * CheckUpdates stores the app name, current version and the two URLs, then starts one background
 * thread on its first valid call; later calls overwrite the fields but never start another thread.
 * The thread downloads the check URL, parses the trimmed body as a Version and, if it is greater
 * than the current one, downloads the download URL. If that body is not blank, it replaces the
 * stored download URL, and then the thread raises OnNotifyNewVersionAvailable. Any exception ends
 * the check silently.
 */
using System;
using System.Threading;
using System.Net;

namespace ElteRio.Windows
{
	/// <summary>
	/// UpdateMonitor
	/// </summary>
	public class UpdateMonitor
	{
		/// <summary>
		/// Thread
		/// </summary>
		private Thread m_UpdateMonitorThread = null;

		/// <summary>
		/// Singleton instance
		/// </summary>
		public static UpdateMonitor INSTANCE
		{
			get
			{
				// Double-checked creation: the outer test skips the lock once the instance exists,
				// and the inner test keeps two racing callers from both constructing one.
				if (m_INSTANCE == null)
				{
					lock (SyncLocker)
					{
						if (m_INSTANCE == null)
										m_INSTANCE = new UpdateMonitor();
					}
				}
				return m_INSTANCE;
			}
		}
		/// <summary>
		/// This static lock is shared by singleton creation and by the thread start in
		/// CheckUpdates.
		/// </summary>
		private static object SyncLocker = new object();
		private static UpdateMonitor m_INSTANCE = null;

		/// <summary>
		/// Empty instance and singleton
		/// </summary>
		private UpdateMonitor() { }


		//	--------------------------------------------------------------------------
		// Local variables
		//	--------------------------------------------------------------------------
		private string m_AppName = "";
		private string m_VersionCheckUrl = "";
		private string m_VersionDownloadUrl = "";
		private string m_DownloadDirectory = "";
		private Version m_AppVersionCurrent = new Version(1, 0, 0, 0);
		private Version m_AppVersionAvailable = new Version(1, 0, 0, 0);


		//	--------------------------------------------------------------------------
		// Properties
		//	--------------------------------------------------------------------------
		public string AppName
		{
			get { return this.m_AppName; }
		}

		public string VersionCheckUrl
		{
			get { return this.m_VersionCheckUrl; }
		}

		public string VersionDownloadUrl
		{
			get { return this.m_VersionDownloadUrl; }
		}

		public string DownloadDirectory
		{
			get { return this.m_DownloadDirectory; }
		}

		public Version AppVersionCurrent
		{
			get { return this.m_AppVersionCurrent; }
		}

		public Version AppVersionAvailable
		{
			get { return this.m_AppVersionAvailable; }
		}



		//	--------------------------------------------------------------------------
		// Events
		//	--------------------------------------------------------------------------
		public delegate void NotifyNewVersionAvailable(Version _NewVersion);
		/// <summary>
		/// Raised when the server reports a newer version than the current one
		/// </summary>
		public event NotifyNewVersionAvailable OnNotifyNewVersionAvailable;

		public void CheckUpdates(string _AppName, Version _AppVersion, string _VersionCheckUrl, string _VersionDownloadUrl)
		{
			// A blank name or URL returns before any field is stored or any thread is started.
			if (String.IsNullOrWhiteSpace(_AppName)) return;
			if (String.IsNullOrWhiteSpace(_VersionCheckUrl)) return;
			if (String.IsNullOrWhiteSpace(_VersionDownloadUrl)) return;
			

			//	------------------------------------------------------------------
			//	App info
			//	------------------------------------------------------------------
			this.m_AppName = _AppName;
			this.m_AppVersionCurrent = _AppVersion;
			this.m_VersionCheckUrl = _VersionCheckUrl;
			this.m_VersionDownloadUrl = _VersionDownloadUrl;

			
			//	------------------------------------------------------------------
			//	Check thread
			//	------------------------------------------------------------------
			if (this.m_UpdateMonitorThread == null)
			{
				lock (SyncLocker)
				{
					// Re-checked under the lock so concurrent first calls start exactly one
					// thread.
					if (this.m_UpdateMonitorThread == null)
					{
						//	thread and culture
						this.m_UpdateMonitorThread = new Thread(this.UpdateMonitorThreadProc);
						// The worker thread uses the invariant culture; IsBackground lets the
						// process exit without waiting for the check to finish.
						if (this.m_UpdateMonitorThread.CurrentCulture.Equals(System.Globalization.CultureInfo.InvariantCulture) == false)
							this.m_UpdateMonitorThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
						this.m_UpdateMonitorThread.IsBackground = true;
						this.m_UpdateMonitorThread.Start();
					}
				}
			}
		}

		/// <summary>
		/// Runs once per monitor; event handlers are called on this background thread, not on a UI
		/// thread.
		/// </summary>
		private void UpdateMonitorThreadProc()
		{
			using (WebClient _WebClient = new WebClient())
			{
				// The "app" query parameter is added to the WebClient, so both downloads below
				// carry it.
				_WebClient.QueryString.Add("app", m_AppName);

				try
				{
					//	Get string data
					String _VersionText = _WebClient.DownloadString(m_VersionCheckUrl);

					//	Data invalid
					if (String.IsNullOrWhiteSpace(_VersionText)) return;

					//	Convert versioning
					this.m_AppVersionAvailable = new Version(_VersionText.Trim());

					//	server version not greater than app version -> pass
					if (this.m_AppVersionAvailable <= this.m_AppVersionCurrent) return;


					//	------------------------------------------------------
					//	Download url for newer version
					//	------------------------------------------------------
					_VersionText = _WebClient.DownloadString(this.m_VersionDownloadUrl);

					//	valid url-> overwrite
					if (String.IsNullOrWhiteSpace(_VersionText) == false)
						this.m_VersionDownloadUrl = _VersionText.Trim();


					//	------------------------------------------------------
					//	Fire an event
					//	------------------------------------------------------
					if (this.OnNotifyNewVersionAvailable != null) this.OnNotifyNewVersionAvailable(this.m_AppVersionAvailable);
				}
				catch
				{
				}
			}
		}
	}
}
