namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// A row class that can be queued in a DbEntityList. The list stamps EntityState with the
    /// enEntityState value of the action queued for it.
    /// </summary>
    public interface ILinkedPOSDbEntity
    {
        int EntityState { get; set; }
    }
}
