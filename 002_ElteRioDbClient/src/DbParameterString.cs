/*
 * Wraps a string parameter value with ANSI, fixed-length and length settings. Each new instance
 * takes IsAnsi from the static default and starts with Length -1.
 */
using System;

namespace ElteRio.DbClient
{
	public sealed class DbParameterString:IDisposable
	{
		public static bool IsAnsiDefault { get; set; }
		public const int DefaultLength = 4000;
		public string Value { get; set; }
		public DbParameterString()
		{
			Length = -1;
			IsAnsi = DbParameterString.IsAnsiDefault;
		}

		public bool IsAnsi
		{ get; set; }

		public bool IsFixedLength
		{ get; set; }

		public int Length
		{ get; set; }

		public void Dispose()
		{
			Value = null;
		}
	}
}
