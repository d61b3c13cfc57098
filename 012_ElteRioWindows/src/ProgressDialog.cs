/*
 * Runs a caller-supplied procedure on a pool thread while a modal, topmost dialog is shown. The
 * procedure receives the dialog and can enqueue text on ProgressMessages, which a timer moves onto
 * the label on the UI thread. When the procedure returns, with any exception swallowed, the task
 * waits one second. It then raises OnProcedureCompleted on the UI thread, sets Result to OK and
 * closes the dialog. ShowProgressDialog is the entry point: it builds the dialog with the
 * procedure, sets title, icon and first message, and ShowDialog blocks until the close.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Threading.Tasks;
using ElteRio.Common;
using ElteRio.DbClient;
using TenTec.Windows.iGridLib;

namespace ElteRio.Windows
{
	//	---------------------------------------------------------------------------
	//
	//	ProgressDialog
	//
	//	---------------------------------------------------------------------------
	public partial class ProgressDialog : ThemedForm
	{
		//////////////////////////////////////////////////////////////////////////////////////////////////
		//	Public properties
		//////////////////////////////////////////////////////////////////////////////////////////////////
		public ConcurrentQueue<string> ProgressMessages { get { return this.m_ProgressMessages; } }
		/// <summary>
		/// Static, so it holds the outcome of the most recent dialog across all instances; it
		/// starts as DialogResult.None until a dialog sets OK or Cancel.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] static DialogResult m_Result;
		public static DialogResult Result { get { return m_Result; } }

		//////////////////////////////////////////////////////////////////////////////////////////////////
		//	Events
		//////////////////////////////////////////////////////////////////////////////////////////////////
		public event EventHandler OnProcedureCompleted;
		/// <summary>
		/// Raised only when Load finds no procedure; ShowProgressDialog never reaches that case
		/// because it returns early on null, so only a dialog built with the public constructor can
		/// raise it.
		/// </summary>
		public event EventHandler OnProcedureError;

		//////////////////////////////////////////////////////////////////////////////////////////////////
		//	Public methods
		//////////////////////////////////////////////////////////////////////////////////////////////////
		public ProgressDialog()
		{
			//	Product localization
			CLocale.SetLayout(this);

			//	Initialize components
			this.InitializeComponent();
		}

		//////////////////////////////////////////////////////////////////////////////////////////////////
		//	Private properties
		//////////////////////////////////////////////////////////////////////////////////////////////////
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private ConcurrentQueue<string> m_ProgressMessages = new ConcurrentQueue<string>();
		/// <summary>
		/// Guards the check-and-start block in Load so that a second Load while the procedure runs
		/// does not start it again.
		/// </summary>
		private readonly Object SyncLocker = new Object();
		private bool m_IsProcedureRunning = false;
		private Action<ProgressDialog> m_LongRunningProcedure;
		
		//////////////////////////////////////////////////////////////////////////////////////////////////
		//	Private methods
		//////////////////////////////////////////////////////////////////////////////////////////////////
		private ProgressDialog(Action<ProgressDialog> _LongRunningProcedure) : this()
		{
			// Chained to the public constructor so localization and InitializeComponent run before
			// the procedure is stored.
			this.m_LongRunningProcedure = _LongRunningProcedure;
		}

		private void ProgressDialog_Load(object sender, EventArgs e)
		{
			//	Ignore design mode
			if (this.DesignMode) return;

			//	Apply product icon
			this.Icon = CEnvironment.ICON;

			//	Display progress messages
			this.timerDisplayStatusMessages.Enabled = true;

			//	Always show dialog on the first plane
			CWin32NativeMethods.SetWindowPos(this.Handle, CWin32NativeMethods.HWND_TOPMOST, 0, 0, 0, 0, CWin32NativeMethods.TOPMOST_FLAGS);
			// Sets the WinForms topmost state after the native SetWindowPos call; Deactivate
			// repeats the same steps while the dialog is still running.
			this.TopMost = true;
			this.TopLevel = true;
			this.BringToFront();
			
			//	-----------------------------------------------------------------
			//	Run long procedure
			//	-----------------------------------------------------------------
			lock (this.SyncLocker)
			{
				//	Already running
				if (this.m_IsProcedureRunning) return;

				//	No procedure to run
				if (this.m_LongRunningProcedure == null)
				{
					// Both branches do the same work: raise OnProcedureError, set Result to Cancel
					// and close, without starting any task.
					if (this.InvokeRequired)
					{
						//	UI update
						this.Invoke(new MethodInvoker(() =>
						{
							try
							{
								//	Invoke error event
								if (this.OnProcedureError != null) this.OnProcedureError(this, EventArgs.Empty);

								//	Display result
								m_Result = DialogResult.Cancel;

								//	Close me
								this.Close();
							}
							catch (Exception) { }
						}));
					}
					else
					{
						//	Invoke error event
						if (this.OnProcedureError != null) this.OnProcedureError(this, EventArgs.Empty);

						//	Display result
						m_Result = DialogResult.Cancel;

						//	Close me
						this.Close();
					}

					return;
				}

				//	New thread for process
				Task.Run(() =>
				{
					//	Procedure started
					this.m_IsProcedureRunning = true;

					//	Start procedure
					try { this.m_LongRunningProcedure(this); }
					catch (Exception) { }

					//	Wait for 1 sec after procedure completed.
					Thread.Sleep(1000);

					//	UI update
					if (this.InvokeRequired)
					{
						// Invoke blocks the pool thread until the UI thread has raised the event,
						// set Result and closed the form; an exception thrown there is swallowed
						// by the inner try. With the timer's default 100 ms interval, the
						// one-second pause before this gives ticks time to show the last queued
						// messages.
						this.Invoke(new MethodInvoker(() =>
						{
							try
							{
								//	Invoke completed event
								if (this.OnProcedureCompleted != null) this.OnProcedureCompleted(this, EventArgs.Empty);

								//	Display result
								m_Result = DialogResult.OK;

								//	Close me
								this.Close();
							}
							catch (Exception) { }
						}));
					}
					else
					{
						//	Invoke completed event
						if (this.OnProcedureCompleted != null) this.OnProcedureCompleted(this, EventArgs.Empty);

						//	Display result
						m_Result = DialogResult.OK;

						//	Close me
						this.Close();
					}
				});
			}
		}

		/// <summary>
		/// Brings the dialog back to the top each time it loses activation, but only while Result
		/// is neither OK nor Cancel.
		/// </summary>
		private void ProgressDialog_Deactivate(object sender, EventArgs e)
		{
			//	Always show dialog on the first plane
			if (m_Result != DialogResult.OK && m_Result != DialogResult.Cancel)
			{
				CWin32NativeMethods.SetWindowPos(this.Handle, CWin32NativeMethods.HWND_TOPMOST, 0, 0, 0, 0, CWin32NativeMethods.TOPMOST_FLAGS);
				this.TopMost = true;
				this.TopLevel = true;
				this.BringToFront();
			}
		}

		/// <summary>
		/// Stopping the timer here keeps ticks from touching the label after the form starts
		/// closing.
		/// </summary>
		private void ProgressDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			//	Stop display log
			this.timerDisplayStatusMessages.Enabled = false;
		}

		private void timerDisplayStatusMessages_Tick(object sender, EventArgs e)
		{
			string message;
			// Drains every queued message on each tick, so only the last one stays visible; if
			// "A", "B" and "C" arrive between ticks, the label ends on "C".
			while (m_ProgressMessages.TryDequeue(out message))
			{
				this.lblMessage.Text = message;
			}
		}

		//////////////////////////////////////////////////////////////////////////////////////////////////
		//	Factory
		//////////////////////////////////////////////////////////////////////////////////////////////////
		public static void ShowProgressDialog(Action<ProgressDialog> _LongRunningProcedure, String _Title = "Progress", String _InitialMessage = null, Icon _SystemIcon = null)
		{
			//	Validate arguments
			if (_LongRunningProcedure == null) return;

			//	Prop
			using (ProgressDialog _ProgressDialog = new ProgressDialog(_LongRunningProcedure))
			{
				//	Inherit system ICON
				if (_SystemIcon != null) _ProgressDialog.Icon = _SystemIcon;
				
				//	Dialog title
				_ProgressDialog.Text = _Title;

				//	Initial message
				if (String.IsNullOrWhiteSpace(_InitialMessage))
				{
					// A null or blank initial message falls back to the localized text, with the
					// English string used when no translation is found.
					_ProgressDialog.lblMessage.Text = CLocale.GetTextByName("INFO_STARTING_PLEASE_WAIT", "Preparing to start. Please wait...");
				}
				else
				{
					_ProgressDialog.lblMessage.Text = _InitialMessage;
				}

				//	Show progress dialog
				_ProgressDialog.ShowDialog();
			}
		}
	}
}
