/*
 * An attribute with a single flag, Value, which is true for [IgnoreAutoInject] and takes the given
 * value for [IgnoreAutoInject(false)].
 */
using System;
using System.Diagnostics;

namespace ElteRio.DbClient
{
	/// <summary>
	/// 자동 컬럼 바인딩시 제외하기 위한 Attribute
	/// </summary>
	public class IgnoreAutoInjectAttribute : Attribute
	{
		#region Field
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		private bool m_Value = true;
		#endregion


		#region Property
		public bool Value { get { return m_Value; } set { m_Value = value; } }
		#endregion


		#region Constructor
		/// <summary>
		/// Forwards to the bool constructor so the default true is assigned in one place.
		/// </summary>
		public IgnoreAutoInjectAttribute()
			: this( true )
		{
		}

		public IgnoreAutoInjectAttribute( bool _Value )
			: base()
		{
			m_Value = _Value;
		}
		#endregion
	}
}
