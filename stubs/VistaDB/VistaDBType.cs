// Stand-in for VistaDB's VistaDBType (the real VistaDB is not served here). Only the type is used
// (as a cast); the SQLite engine behind the stand-in binds values by their own type.
namespace VistaDB
{
    public enum VistaDBType
    {
    }
}
