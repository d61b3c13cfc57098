/*
 * Declares a delegate type that takes one object and returns an object.
 */
namespace ElteRio.DbClient
{
	public delegate object PropertyGetDelegate(object obj);
}
