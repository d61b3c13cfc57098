/*
 * Holds no state of its own; both constructors ignore any argument and only run the CDisposable
 * base constructor.
 */
using System.Data.Common;

namespace ElteRio.DbClient
{
	internal class CDB2 : CDisposable
	{
		private CDB2() : base()
		{

		}

		public CDB2( CDbSettings _cDbSettings ) : base()
		{
		}
	}
}
