/*
 * Tracks a WinForms form's window state, location and size, and stores them as a short key/value
 * string, either in memory or in a UTF-8 file. The constructor subscribes to the form's layout
 * events, so each change copies the form's current values into the tracker's fields. The closing
 * handler detaches those events, so the values captured just before closing stay in place for
 * saving. Deserialize parses a string, clamps the location and size to the minimums given at
 * construction, and applies the result to the bound form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using ElteRio.Common;


namespace ElteRio.Windows
{
	/// <summary>
	/// Form 位置, 大小， 窗口状态 跟踪
	/// </summary>
	public class CWindowStateTracker : CUIDisposableBase
	{
		//Member variables
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Form m_BoundForm = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private FormWindowState m_WindowState = FormWindowState.Normal;

		/// <summary>
		/// The default state and the four minimums are kept so that Deserialize can fall back to
		/// them and clamp to them.
		/// </summary>
		private FormWindowState m_DefaultWindowState = FormWindowState.Normal;
		private Int32 m_MinLocationX = 0;
		private Int32 m_MinLocationY = 0;
		private Int32 m_MinSizeWith = 0;
		private Int32 m_MinSizeHeight = 0;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Point m_Location = new Point(0, 0);
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Size m_Size = new Size(0, 0);

		private Boolean m_Disposed = false;

		#region 属性

		/// <summary>
		/// 窗口
		/// </summary>
		public Form BoundForm
		{ 
			get
			{
				return m_BoundForm;
			}
		}

		/// <summary>
		/// 窗口状态
		/// </summary>
		public System.Windows.Forms.FormWindowState WindowState
		{
			get
			{
				return m_WindowState;
			}
			set
			{
				m_WindowState = value;
			}
		}

		/// <summary>
		/// 窗口位置
		/// </summary>
		public System.Drawing.Point Location
		{
			get
			{
				return m_Location;
			}
			set
			{
				m_Location = value;
			}
		}

		/// <summary>
		/// 窗口大小
		/// </summary>
		public System.Drawing.Size Size
		{
			get
			{
				return m_Size;
			}
			set
			{
				m_Size = value;
			}
		}
		#endregion // 属性


		#region 构造函数 & 重载函数

		private CWindowStateTracker()
			: base()
		{

		}

		/// <summary>
		/// 默认构造, 默认 最小的位置为 (0, 0), 最小的大小为 (500, 400)
		/// </summary>
		public CWindowStateTracker(Form _Form, FormWindowState _DefaultWindowState = FormWindowState.Normal,
			Int32 _MinLocationX = 0, Int32 _MinLocationY = 0, Int32 _MinSizeWith = 500, Int32 _MinSizeHeight = 400)
			: base()
		{
			m_DefaultWindowState = _DefaultWindowState;
			m_MinLocationX = _MinLocationX;
			m_MinLocationY = _MinLocationY;
			m_MinSizeWith = _MinSizeWith;
			m_MinSizeHeight = _MinSizeHeight;

			// The tracked values start at the minimums, so serializing before any form event gives
			// the default state at the minimum location and size.
			m_WindowState = _DefaultWindowState;
			m_Location = new System.Drawing.Point(_MinLocationX, _MinLocationY);
			m_Size = new System.Drawing.Size(_MinSizeWith, _MinSizeHeight);

			// With a null form, nothing is tracked or applied, and the tracker only round-trips
			// its own fields.
			if (_Form != null)
			{
				m_BoundForm = _Form;
				m_BoundForm.LocationChanged += new EventHandler(FormPropertiesChanged_Handler);
				m_BoundForm.SizeChanged += new EventHandler(FormPropertiesChanged_Handler);
				m_BoundForm.StyleChanged += new EventHandler(FormPropertiesChanged_Handler);
				m_BoundForm.ClientSizeChanged += new EventHandler(FormPropertiesChanged_Handler);
				m_BoundForm.FontChanged += new EventHandler(FormPropertiesChanged_Handler);
				m_BoundForm.FormClosing += new FormClosingEventHandler(FormClosing_Handler);

			}
		}

		/// <summary>
		/// Only sets the disposed flag, once, under the base class's SyncLocker, and then always
		/// defers to the base Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!m_Disposed)
			{
				if (disposing)
				{
					lock (SyncLocker)
					{
						if (!m_Disposed)
						{

						}

						m_Disposed = true;

					}
				}
			} // End If (!m_Disposed)

			base.Dispose(disposing); // CUIDisposableBase.Dispose(disposing)
		}

		#endregion // 构造函数 & 重载函数

		public override String ToString()
		{
			return String.Format("State = {0}, Location = ({1}, {2}), Size = ({3}, {4})",
				m_WindowState, m_Location.X, m_Location.Y, m_Size.Width, m_Size.Height);
		}

		/// <summary>
		/// 序列化为一个字符串
		/// </summary>
		/// <returns></returns>
		public String Serialize()
		{
			// For example, a form that is Maximized at (10,20) with size 1024x768 gives
			// "State:Maximized;Location:10,20;Size:1024,768", which Deserialize parses back by
			// splitting on ';' and ':'.
			return String.Format("State:{0};Location:{1},{2};Size:{3},{4}", m_WindowState, m_Location.X, m_Location.Y, m_Size.Width, m_Size.Height);
		}

		public String SerializeToString()
		{
			return this.Serialize();
		}

		/// <summary>
		/// Returns false only for a blank path. FileMode.Create overwrites any existing file, and
		/// file exceptions pass to the caller.
		/// </summary>
		public Boolean SerializeToFile(String filePath, Form form = null)
		{
			if (String.IsNullOrWhiteSpace(filePath))
				return false;

			using (Stream stream = File.Open(filePath, FileMode.Create, FileAccess.Write, FileShare.None))
			{
				using (StreamWriter streamWriter = new StreamWriter(stream, System.Text.Encoding.UTF8))
				{
					// When a form is passed, its live values are written instead of the tracked
					// fields.
					if (form != null)
						streamWriter.Write(String.Format("State:{0};Location:{1},{2};Size:{3},{4}",
							form.WindowState, form.Location.X, form.Location.Y, form.Size.Width, form.Size.Height));
					else
						streamWriter.Write(this.SerializeToString());
				}//End Of using StreamWriter
			}//End Of using FileStream

			return true;
		}

		/// <summary>
		/// 从一个字符串加载, 形如 State:Normal;Location:100,100;Size:800,600;
		/// </summary>
		/// <param name="_String"></param>
		public void Deserialize(String _String)
		{
			// Each value starts at its fallback, so a key missing from the string leaves the
			// default state, minimum location or minimum size.
			FormWindowState winState = m_DefaultWindowState;
			Point location = new Point(m_MinLocationX, m_MinLocationY);
			Size size = new Size(m_MinSizeWith, m_MinSizeHeight);

			if (String.IsNullOrWhiteSpace(_String))
				return;

			Dictionary<String, String> dicProperties = CTypeHelper.ToKeyVaueDictionary(_String, ':', ';');

			if (dicProperties.ContainsKey("State")) // 有属性 状态
			{
				// A State text that cannot be parsed becomes Normal, not the configured default.
				winState = (FormWindowState)CTypeHelper.ToEnum(dicProperties["State"], typeof(FormWindowState), FormWindowState.Normal);
			}

			if (dicProperties.ContainsKey("Location")) // 有属性 位置
			{
				location = CTypeHelper.ToPoint(dicProperties["Location"], Point.Empty); // 默认 (0, 0)

				// If either coordinate is below its minimum, both are reset. With minimums (0,0),
				// "Location:-5,100" becomes (0,0).
				if (location.X < m_MinLocationX || location.Y < m_MinLocationY)
				{
					location = new Point(m_MinLocationX, m_MinLocationY); // 最小位置
				}
			} // end if (dicProperties.ContainsKey("Location")) // 有属性 位置
			if (dicProperties.ContainsKey("Size")) // 有属性 大小
			{
				size = CTypeHelper.ToSize(dicProperties["Size"], Size.Empty);

				// Same rule for size. With minimums 500x400, "Size:800,300" becomes 500x400,
				// because the height is too small.
				if (size.Width < m_MinSizeWith || size.Height < m_MinSizeHeight)
				{
					size = new Size(m_MinSizeWith, m_MinSizeHeight); // 最小大小
				}
			} // end if (dicProperties.ContainsKey("Size")) // 有属性 大小

			if (m_BoundForm != null)
			{
				// Location and size are applied only for the Normal state. For Maximized or
				// Minimized, only the state is set, and the bounds are left to the form.
				if (winState == FormWindowState.Normal) // 正常大小
				{
					// The form is restored to Normal first, so the location and size below are set
					// on the restored window.
					if (m_BoundForm.WindowState != FormWindowState.Normal)
					{
						m_BoundForm.WindowState = winState; ;
					}
					m_BoundForm.Location = new Point(location.X, location.Y);
					m_BoundForm.Size = new Size(size.Width, size.Height);
				}
				else
				{
					m_BoundForm.WindowState = winState;
				}
			}
		}

		public void DeserializeFromString(String _String)
		{
			this.Deserialize(_String);
		}

		/// <summary>
		///  从文件加载, 形如 State:Normal;Location:100,100;Size:800,600;
		/// </summary>
		/// <param name="filePath"></param>
		public void DeserializeFromFile(String filePath)
		{
			// A blank path, a missing file or a zero-length file returns silently and leaves the
			// tracker and form unchanged.
			if (String.IsNullOrWhiteSpace(filePath) || (!System.IO.File.Exists(filePath)) || (new System.IO.FileInfo(filePath).Length == 0))
				return;

			using (Stream stream = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.None))
			{
				using (StreamReader streamReader = new StreamReader(stream, System.Text.Encoding.UTF8))
				{
					this.Deserialize(streamReader.ReadToEnd());
				}//End Of using StreamReader
			}//End Of using FileStream
		}

		/// <summary>
		/// 窗口属性改变响应事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormPropertiesChanged_Handler(object sender, EventArgs e)
		{
			if (m_BoundForm != null)
			{
				// Copies whatever the form reports, even while it is maximized or minimized, so
				// the saved bounds can be the maximized ones.
				m_WindowState = m_BoundForm.WindowState;
				m_Location.X = m_BoundForm.Location.X;
				m_Location.Y = m_BoundForm.Location.Y;
				m_Size.Width = m_BoundForm.Size.Width;
				m_Size.Height = m_BoundForm.Size.Height;
			}
		}

		private void FormClosing_Handler(object sender, FormClosingEventArgs e)
		{
			if (m_BoundForm != null)
			{
				// Unsubscribing every handler on closing freezes the tracked values at their last
				// state before the close.
				m_BoundForm.LocationChanged -= FormPropertiesChanged_Handler;
				m_BoundForm.SizeChanged -= FormPropertiesChanged_Handler;
				m_BoundForm.StyleChanged -= FormPropertiesChanged_Handler;
				m_BoundForm.ClientSizeChanged -= FormPropertiesChanged_Handler;
				m_BoundForm.FontChanged -= FormPropertiesChanged_Handler;
				m_BoundForm.FormClosing -= FormClosing_Handler;
			}
		}
	} // End Of Class CWindowStateTracker : CUIDisposableBase
}// End Of Namespace ElteRio.Windows
