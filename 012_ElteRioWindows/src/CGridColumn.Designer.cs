namespace ElteRio.Windows
{
	using System;

	/// <summary>
	/// A column object.
	/// </summary>
	public sealed class CGridColumn : IGridColumn, IDisposable
	{
		#region Constructors / Destructor

		/// <summary>
		/// Class constructor.
		/// </summary>
		public CGridColumn()
		{
		}

		/// <summary>
		/// Releases resources held by this object.
		/// </summary>
		public void Dispose()
		{
			//	Dispose Leaf
			Dispose(true);
		}

		private void Dispose(bool disposing)
		{
			if (!m_Disposed)
			{
				if (disposing)
				{
					//	Critical code Section
					lock (SyncObject)
					{
						//	If another thread has already dispose it, just exit
						if (!m_Disposed)
						{
							//	Managed objects
							if (disposing)
							{
								//	Dispose strings created in the class
								m_DataPropertyName = null;
								m_DisplayName = null;
								m_DisplayFormat = null;
							}
						}

						//	Setting this bool is the last clean up action
						m_Disposed = true;
					}
				}
			}
		}

		#endregion

		#region Operator Overloads

		#endregion

		#region Overrides

		/// <summary>
		/// Returns the display name of this column.
		/// </summary>
		public override string ToString()
		{
			return DisplayName;
		}

		#endregion

		#region Member Data and Events

		/// <summary>
		/// Indicates when column property changes.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public event OnColumnPropertyChange _OnColumnPropertyChange = null;

		#endregion

		#region Properties

		/// <summary>
		/// A unique identifier.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.ReadOnly(true)]
		public Guid ColumnID
		{
			get
			{
				return m_ColumnID;
			}
			set
			{
				m_ColumnID = value;
			}
		}

		/// <summary>
		/// The name to be displayed on the window, optional.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		[System.ComponentModel.Category("Name")]
		public string DisplayName
		{
			get
			{
				if (string.IsNullOrWhiteSpace(m_DisplayName))
				{
					m_DisplayName = m_ContentType.ToString() + "Column";
				}

				return m_DisplayName;
			}
			set
			{
				m_DisplayName = value;
			}
		}

		/// <summary>
		/// The property path of the data source to which the column is bound.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		[System.ComponentModel.Category("Name")]
		public string DataPropertyName
		{
			get
			{
				return m_DataPropertyName;
			}
			set
			{
				m_DataPropertyName = value;
			}
		}

		/// <summary>
		/// The type of content that will appear inside the cells of this column.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		[System.ComponentModel.Category("Content")]
		public enGridColumnContentType ContentType
		{
			get
			{
				return m_ContentType;
			}
			set
			{
				m_ContentType = value;

				AdjustContentType();
			}
		}

		/// <summary>
		/// The method to be used to decide the digits after decimal.
		/// If it is set as "CGridColumn.DecimalPlaces" will be used
		/// to decide the digits after decimal.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		[System.ComponentModel.Category("Content")]
		[System.ComponentModel.DefaultValue(enDecimalPlacesMode.System)]
		public enDecimalPlacesMode _DecimalPlacesMode
		{
			get
			{
				return m_DecimalPlacesMode;
			}
			set
			{
				m_DecimalPlacesMode = value;

				AdjustContentType();
			}
		}

		/// <summary>
		/// How many digits should appear after the decimal separator,
		/// it is valid when content type is set as
		/// "enGridColumnContentType.NumberWithDecimal" or
		/// "enGridColumnContentType.Amount" or
		/// "enGridColumnContentType.Quantity".
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Category("Content")]
		public int _DecimalPlaces
		{
			get
			{
				return AllowedDigitsAfterDecimal();
			}
			set
			{
				m_DecimalPlaces = value;

				AdjustContentType();
			}
		}

		/// <summary>
		/// The position of content inside the cells of this column.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		[System.ComponentModel.Category("Content")]
		public System.Windows.Forms.HorizontalAlignment ContentAlign
		{
			get
			{
				return m_ContentAlign;
			}
			set
			{
				m_ContentAlign = value;
			}
		}

		/// <summary>
		/// The format style in which to display date and numbers.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		[System.ComponentModel.Category("Content")]
		public string DisplayFormat
		{
			get
			{
				return m_DisplayFormat;
			}
			set
			{
				m_DisplayFormat = value;
			}
		}

		/// <summary>
		/// Where this column should appear on the window.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.ReadOnly(false)]
		public int DisplayOrder
		{
			get
			{
				return m_DisplayOrder;
			}
			set
			{
				if (value < 0)
				{
					ShowInvalidPropertyValueError();
					return;
				}

				m_DisplayOrder = value;
			}
		}

		/// <summary>
		/// Defines whether this column should allow filter or not.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		public bool AllowFilter
		{
			get
			{
				return m_AllowFilter;
			}
			set
			{
				m_AllowFilter = value;
			}
		}

		/// <summary>
		/// Defines whether this column should allow sorting or not.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		public bool AllowSorting
		{
			get
			{
				return m_AllowSorting;
			}
			set
			{
				m_AllowSorting = value;
			}
		}

		/// <summary>
		/// Style of the width of this column.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		public enColumnWidthStyle WidthStyle
		{
			get
			{
				return m_WidthStyle;
			}
			set
			{
				m_WidthStyle = value;
			}
		}

		/// <summary>
		/// Width of this column, valid when width style is Percentage or Pixels.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		public int Width
		{
			get
			{
				return m_Width;
			}
			set
			{
				m_Width = value;
			}
		}

		/// <summary>
		/// Defines whether this column should be visible or not.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		public bool Visible
		{
			get
			{
				return m_Visible;
			}
			set
			{
				if (_OnColumnPropertyChange != null)
				{
					_OnColumnPropertyChange(this, "Visible", value);
				}

				m_Visible = value;
			}
		}

		/// <summary>
		/// Defines whether this column should be read only or not.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		public bool ReadOnly
		{
			get
			{
				return m_ReadOnly;
			}
			set
			{
				if (_OnColumnPropertyChange != null)
				{
					_OnColumnPropertyChange(this, "ReadOnly", value);
				}

				m_ReadOnly = value;
			}
		}

		/// <summary>
		/// Increment/decrement step for the values of this column.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		public decimal _Increment
		{
			get
			{
				return m_Increment;
			}
			set
			{
				m_Increment = value;
			}
		}

		/// <summary>
		/// Minimum value to be allowed in this column.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		public decimal _MinimumValue
		{
			get
			{
				return m_MinimumValue;
			}
			set
			{
				m_MinimumValue = value;
			}
		}

		/// <summary>
		/// Maximum value to be allowed in this column.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		public decimal _MaximumValue
		{
			get
			{
				return m_MaximumValue;
			}
			set
			{
				m_MaximumValue = value;
			}
		}
		
		/// <summary>
		/// This column will act as an expression column
		/// So keep all settings as blank or null to act as normal column.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		[System.ComponentModel.Category("Content")]
		public string Expression
		{
			get
			{
				return m_Expression;
			}
			set
			{
				m_Expression = value;
			}
		}

		/// <summary>
		/// Defines whether the "DisplayName" property translation is enabled or not.
		/// </summary>
		[System.ComponentModel.DefaultValue(true)]
		public bool _TranslationEnabled
		{
			get
			{
				return m_TranslationEnabled;
			}
			set
			{
				m_TranslationEnabled = value;
			}
		}

		/// <summary>
		/// Search as type feature is enabled or not for this column.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		public bool _SearchAsTypeEnabled
		{
			get
			{
				return m_SearchAsTypeEnabled;
			}
			set
			{
				m_SearchAsTypeEnabled = value;
			}
		}

		/// <summary>
		/// The function to whole column
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		[System.ComponentModel.DefaultValue(enAggregateType.None)]
		public enAggregateType _AggregateType
		{
			get
			{
				return m_AggregateType;
			}
			set
			{
				m_AggregateType = value;
			}
		}
		
		/// <summary>
		/// Apply to all or not feature is enabled or not for this column.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		public bool _ApplyToAllCells
		{
			get
			{
				return m_ApplyToAllCells;
			}
			set
			{
				m_ApplyToAllCells = value;
			}
		}

		/// <summary>
		/// Apply to all cells button for this column, only valid when "_ApplyToAllCells" is set.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(null)]
		public System.Windows.Forms.Button _ButtonApplyToAllCells
		{
			get
			{
				if (_ApplyToAllCells)
				{
					if (m_ButtonApplyToAllCells == null)
					{
						m_ButtonApplyToAllCells = new System.Windows.Forms.Button()
						{
							FlatStyle = System.Windows.Forms.FlatStyle.Flat,
							Size = new System.Drawing.Size(26,18),
							Padding = new System.Windows.Forms.Padding( 0 ),
							Text = "",
							Image = Properties.Resources.apply_to_all_20x20,
							ImageAlign = System.Drawing.ContentAlignment.MiddleRight,
							TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay,
							TextAlign = System.Drawing.ContentAlignment.TopCenter,
							BackColor = System.Drawing.Color.Transparent,
							ForeColor = System.Windows.Forms.ControlPaint.Light(Theme.ThemeRenderer.Theme.FormTitlebarFillGradientColor1)
						};
					}
				}

				return m_ButtonApplyToAllCells;
			}
		}
		#endregion

		#region Private Methods

		private void ShowInvalidPropertyValueError()
		{
			if (_TranslationEnabled)
			{
				System.Windows.Forms.MessageBox.Show(ElteRio.Common.CLocale.GetTextByName("INVALID_PROPERTY"), ElteRio.Common.CLocale.GetTextByName("ERROR"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("INVALID_PROPERTY", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		private void AdjustContentType()
		{
			switch (m_ContentType)
			{
				case enGridColumnContentType.NumberWithDecimal:
					m_DecimalPlaces = AllowedDigitsAfterDecimal();
					m_DisplayFormat = AllowedDigitsAfterDecimalString();
					m_Increment = ApplyIncrementDecrementPolicy();
					ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
					break;
				case enGridColumnContentType.Number:
					m_DecimalPlaces = AllowedDigitsAfterDecimal();
					m_DisplayFormat = AllowedDigitsAfterDecimalString();
					m_Increment = ApplyIncrementDecrementPolicy();
					ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
					break;
				case enGridColumnContentType.Date:
					DisplayFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
					ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
					break;
				case enGridColumnContentType.Time:
					DisplayFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
					ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
					break;
				case enGridColumnContentType.DateTime:
					DisplayFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FullDateTimePattern;
					ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
					break;
				case enGridColumnContentType.Boolean:
					ContentAlign = System.Windows.Forms.HorizontalAlignment.Center;
					break;
				case enGridColumnContentType.Amount:
					m_DecimalPlaces = AllowedDigitsAfterDecimal();
					m_DisplayFormat = AllowedDigitsAfterDecimalString();
					m_Increment = ApplyIncrementDecrementPolicy();
					ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
					break;
				case enGridColumnContentType.Quantity:
					m_DecimalPlaces = AllowedDigitsAfterDecimal();
					m_DisplayFormat = AllowedDigitsAfterDecimalString();
					m_Increment = ApplyIncrementDecrementPolicy();
					ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
					break;
			}
		}

		private int AllowedDigitsAfterDecimal()
		{
			int _AllowedDigitsAfterDecimal = 0;

			//	Check the need to use the application setting
			if (_DecimalPlacesMode == enDecimalPlacesMode.System)
			{
				switch (m_ContentType)
				{
					case enGridColumnContentType.Amount:
						_AllowedDigitsAfterDecimal = ElteRio.Common.CLocale.DigitsAfterDecimalInAmount;
						break;
					case enGridColumnContentType.Quantity:
						_AllowedDigitsAfterDecimal = ElteRio.Common.CLocale.DigitsAfterDecimalInQuantity;
						break;
					case enGridColumnContentType.NumberWithDecimal:
						_AllowedDigitsAfterDecimal = ElteRio.Common.CLocale.DigitsAfterDecimalInNumber;
						break;
					case enGridColumnContentType.Number:
						_AllowedDigitsAfterDecimal = 0;
						break;
				}
			}
			else
			{
				_AllowedDigitsAfterDecimal = m_DecimalPlaces;
			}

			return _AllowedDigitsAfterDecimal;
		}

		private string AllowedDigitsAfterDecimalString()
		{
			string _AllowedDigitsAfterDecimal = "0";

			//	Check the need to use the application setting
			if (_DecimalPlacesMode == enDecimalPlacesMode.System)
			{
				switch (m_ContentType)
				{
					case enGridColumnContentType.Amount:
						if (ElteRio.Common.CLocale.DigitsAfterDecimalInAmount > 0)
						{
							_AllowedDigitsAfterDecimal = string.Format("0.{0}", "".PadRight(ElteRio.Common.CLocale.DigitsAfterDecimalInAmount, '0'));
						}
						break;
					case enGridColumnContentType.Quantity:
						if (ElteRio.Common.CLocale.DigitsAfterDecimalInQuantity > 0)
						{
							_AllowedDigitsAfterDecimal = string.Format("0.{0}", "".PadRight(ElteRio.Common.CLocale.DigitsAfterDecimalInQuantity, '0'));
						}
						break;
					case enGridColumnContentType.NumberWithDecimal:
						if (ElteRio.Common.CLocale.DigitsAfterDecimalInNumber > 0)
						{
							_AllowedDigitsAfterDecimal = string.Format("0.{0}", "".PadRight(ElteRio.Common.CLocale.DigitsAfterDecimalInNumber, '0'));
						}
						break;
					case enGridColumnContentType.Number:
						_AllowedDigitsAfterDecimal = "0";
						break;
				}
			}
			else
			{
				if (_DecimalPlaces > 0)
				{
					_AllowedDigitsAfterDecimal = string.Format("0.{0}", "".PadRight(m_DecimalPlaces, '0'));
				}
			}

			return _AllowedDigitsAfterDecimal;
		}

		private decimal ApplyIncrementDecrementPolicy()
		{
			//	Check the need to use the application setting
			if (_DecimalPlacesMode == enDecimalPlacesMode.System)
			{
				switch (m_ContentType)
				{
					case enGridColumnContentType.Amount:
						m_Increment = GetIncrementDecrementValue(ElteRio.Common.CLocale.DigitsAfterDecimalInAmount);
						break;
					case enGridColumnContentType.Quantity:
						m_Increment = GetIncrementDecrementValue(ElteRio.Common.CLocale.DigitsAfterDecimalInQuantity);
						break;
					case enGridColumnContentType.NumberWithDecimal:
						m_Increment = GetIncrementDecrementValue(ElteRio.Common.CLocale.DigitsAfterDecimalInNumber);
						break;
					case enGridColumnContentType.Number:
						m_Increment = 1M;
						break;
				}
			}
			else
			{
				m_Increment = GetIncrementDecrementValue(_DecimalPlaces);
			}

			return m_Increment;
		}

		private decimal GetIncrementDecrementValue(int _DigitsAfterDecimal)
		{
			decimal _IncrementDecrementValue = 0.1M;

			//	Test the no of digits after the decimal
			//	and pass the appropriate value
			switch (_DigitsAfterDecimal)
			{
				case 0:
					_IncrementDecrementValue = 1M;
					break;
				case 1:
					_IncrementDecrementValue = 0.1M;
					break;
				case 2:
					_IncrementDecrementValue = 0.05M;
					break;
				case 3:
					_IncrementDecrementValue = 0.005M;
					break;
				case 4:
					_IncrementDecrementValue = 0.0005M;
					break;
				case 5:
					_IncrementDecrementValue = 0.00005M;
					break;
				case 6:
					_IncrementDecrementValue = 0.000005M;
					break;
				case 7:
					_IncrementDecrementValue = 0.0000005M;
					break;
				case 8:
					_IncrementDecrementValue = 0.00000005M;
					break;
				default:
					_IncrementDecrementValue = 1M;
					break;
			}

			return _IncrementDecrementValue;
		}

		public CGridColumn Clone()
		{
			CGridColumn _ColumnObj = new CGridColumn();

			//	Not setting the member variables which are being normalized internally
			_ColumnObj.m_ColumnID = m_ColumnID;
			_ColumnObj.m_DataPropertyName = m_DataPropertyName;
			_ColumnObj.m_DisplayName = m_DisplayName;
			_ColumnObj.m_ContentType = m_ContentType;
			_ColumnObj.m_ContentAlign = m_ContentAlign;
			_ColumnObj.m_DisplayFormat = m_DisplayFormat;
			_ColumnObj.m_DisplayOrder = m_DisplayOrder;
			_ColumnObj.m_Width = m_Width;
			_ColumnObj.m_Visible = m_Visible;
			_ColumnObj.m_AllowFilter = m_AllowFilter;
			_ColumnObj.m_AllowSorting = m_AllowSorting;
			_ColumnObj.m_ReadOnly = m_ReadOnly;
			_ColumnObj.m_Expression = m_Expression;
			_ColumnObj.m_MinimumValue = m_MinimumValue;
			_ColumnObj.m_MaximumValue = m_MaximumValue;
			_ColumnObj.m_DecimalPlacesMode = m_DecimalPlacesMode;
			_ColumnObj.m_DecimalPlaces = m_DecimalPlaces;
			_ColumnObj.m_Increment = m_Increment;

			return _ColumnObj;
		}
		#endregion

		#region Member Data

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Guid m_ColumnID = Guid.NewGuid();

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string m_DisplayName = "";

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string m_DataPropertyName = "";

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private enGridColumnContentType m_ContentType = enGridColumnContentType.Text;

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private enDecimalPlacesMode m_DecimalPlacesMode = enDecimalPlacesMode.System;

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int m_DecimalPlaces = 0;

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Windows.Forms.HorizontalAlignment m_ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string m_DisplayFormat = "";

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int m_DisplayOrder = 1;

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool m_AllowFilter = true;

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool m_AllowSorting = true;

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private enColumnWidthStyle m_WidthStyle = enColumnWidthStyle.Resizable;

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int m_Width = 100;

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool m_Visible = true;

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool m_ReadOnly = true;

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal m_Increment = 1M;

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal m_MinimumValue = 0.0M;

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal m_MaximumValue = 0x7FFFFFFF;

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string m_Expression = "";

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool m_TranslationEnabled = true;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool m_SearchAsTypeEnabled = false;

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private enAggregateType m_AggregateType = enAggregateType.None;

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool m_ApplyToAllCells = false;

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Windows.Forms.Button m_ButtonApplyToAllCells = null;

		#endregion

		#region Private Data

		private bool m_Disposed;

		private object SyncObject = new object();

		#endregion
	}
}
