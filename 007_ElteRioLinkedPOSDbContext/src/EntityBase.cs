using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// One row change queued while the database is created or upgraded: the row object and the
    /// state the transactional client saves it with.
    /// </summary>
    public class EntityBase
    {
        public object Entity { get; private set; }

        public enDbObjectState EntityState { get; private set; }

        public EntityBase(object _Entity, enDbObjectState _EntityState)
        {
            Entity = _Entity;
            EntityState = _EntityState;
        }
    }

    public class EntityAdd : EntityBase
    {
        public EntityAdd(object _Entity) : base(_Entity, enDbObjectState.Insert) { }
    }

    public class EntityAddIfNotExists : EntityBase
    {
        public EntityAddIfNotExists(object _Entity) : base(_Entity, enDbObjectState.InsertIfNotExists) { }
    }

    public class EntityModify : EntityBase
    {
        public EntityModify(object _Entity) : base(_Entity, enDbObjectState.Update) { }
    }
}
