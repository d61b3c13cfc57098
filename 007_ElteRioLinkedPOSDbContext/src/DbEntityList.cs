/*
 * Collects pending database changes as entity/action pairs and, as each change is queued, appends
 * extra rows that travel in the same batch. Insert, Update and Delete stamp the entity's
 * EntityState and queue it. When CRuntimeSettings.RestuOrdersHistoryEnabled is on, they also queue
 * a history copy for four restaurant-order types. The one-argument overloads then queue a
 * SyncTracking row, but only when data syncing is on and the entity's exact type is registered in
 * the static table-id map. Add(entity, action) routes to those one-argument overloads, and all
 * history rows from one list share a correlation token created in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlTypes;

using ElteRio.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.IntegrationKit;

using Newtonsoft.Json;
using System.Xml.Serialization;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// Each element pairs an entity with the action to apply to it. Elements keep the order they
    /// were queued in, so an entity row always comes before the history and SyncTracking rows made
    /// for it. Calling the inherited Add(KeyValuePair) directly queues a pair without setting
    /// EntityState or creating any extra rows.
    /// </summary>
    public class DbEntityList : List<KeyValuePair<ILinkedPOSDbEntity, enAction>>
    {
        /// <summary>
        /// Maps an entity's exact runtime type to the table id stored in SyncTracking.SyncEntityId.
        /// The static constructor fills it once and later code only reads it. Lookups use
        /// GetType(), so a subclass of a registered type is not found and gets no tracking row.
        /// </summary>
        static Dictionary<Type, int> DataSyncEntities = new Dictionary<Type, int>();
        /// <summary>
        /// Cached Type objects compared with == against the entity's GetType() to choose which
        /// history class to build. These four types are the only ones that get history rows.
        /// </summary>
        static readonly Type TYPE_RESTUORDERS        = typeof(RestuOrders);
        static readonly Type TYPE_RESTUORDERITEMS     = typeof(RestuOrderItems);
        static readonly Type TYPE_RESTUORDERITEMMODIFIERS = typeof(RestuOrderItemModifiers);
        static readonly Type TYPE_RESTUORDERKOTITEMS = typeof(RestuOrderKOTItems);

        /// <summary>
        /// Per-instance switch, true by default, read only by CreateSyncTracking. Turning it off
        /// stops SyncTracking rows but not history rows, which depend only on the runtime setting.
        /// </summary>
        private bool m_SyncTrackingEnabled = true;
        public bool SyncTrackingEnabled
        {
            get { return m_SyncTrackingEnabled; }
            set { m_SyncTrackingEnabled = value; }
        }

        /// <summary>
        /// Runs once, before the class is first used. Dictionary.Add throws on a repeated key, so
        /// registering a type twice would fail type initialization and leave DbEntityList unusable.
        /// </summary>
        static DbEntityList()
        {
            DataSyncEntities.Add(typeof(LedgerGeneral)               , 1);
            DataSyncEntities.Add(typeof(LedgerStock)                 , 2);
            DataSyncEntities.Add(typeof(ItemStock)                   , 3);
            DataSyncEntities.Add(typeof(SaleOrders)                  , 4);
            // The number matters here, not the order of registration. It is passed to
            // CreateSyncTracking, whose switch compares it with enDataSyncEntity values, so it
            // must equal the enum member for the same type. Otherwise no case matches and nothing
            // is queued, or a different case casts the entity to the wrong type and throws
            // InvalidCastException.
            DataSyncEntities.Add(typeof(SaleOrderItems)              , 8);
            DataSyncEntities.Add(typeof(SaleOrderDiscounts)          , 5);
            DataSyncEntities.Add(typeof(SaleOrderDiscountCoupons)    , 6);
            DataSyncEntities.Add(typeof(SaleOrderTaxes)              , 7);
            DataSyncEntities.Add(typeof(SaleOrderItemDiscounts)      , 9);
            DataSyncEntities.Add(typeof(SaleOrderItemTaxes)          , 10);
            DataSyncEntities.Add(typeof(SaleOrdersReturned)          , 11);
            DataSyncEntities.Add(typeof(SaleOrdersReturnedItems)     , 12);
            DataSyncEntities.Add(typeof(PurchaseOrders)              , 15);
            DataSyncEntities.Add(typeof(PurchaseOrderExpenses)       , 16);
            DataSyncEntities.Add(typeof(PurchaseOrderItems)          , 17);
            DataSyncEntities.Add(typeof(PurchaseOrderItemTaxes)      , 18);
            DataSyncEntities.Add(typeof(PurchaseOrdersReturned)      , 19);
            DataSyncEntities.Add(typeof(PurchaseOrdersReturnedItems) , 20);
            DataSyncEntities.Add(typeof(Accounts)                    , 27);
            DataSyncEntities.Add(typeof(Items)                       , 30);
            DataSyncEntities.Add(typeof(ItemsCombo)                  , 31);
            DataSyncEntities.Add(typeof(OrderComments)               , 35);
            DataSyncEntities.Add(typeof(OrderDeliveryAddress)        , 36);
            DataSyncEntities.Add(typeof(OrderDeliveryDetails)        , 37);
            DataSyncEntities.Add(typeof(OrderExpenses)               , 38);
            DataSyncEntities.Add(typeof(OrderItems)                  , 39);
            DataSyncEntities.Add(typeof(OrderRoutes)                 , 40);
            DataSyncEntities.Add(typeof(Orders)                      , 41);
            DataSyncEntities.Add(typeof(OrdersReturned)              , 42);
            DataSyncEntities.Add(typeof(OrdersReturnedItems)         , 43);
            DataSyncEntities.Add(typeof(RestuOrderDiscountCoupons)   , 45);
            DataSyncEntities.Add(typeof(RestuOrderDiscounts)         , 46);
            DataSyncEntities.Add(typeof(RestuOrderItemDiscounts)     , 47);
            DataSyncEntities.Add(typeof(RestuOrderItemModifiers)     , 48);
            DataSyncEntities.Add(typeof(RestuOrderItems)             , 49);
            DataSyncEntities.Add(typeof(RestuOrderItemTaxes)         , 50);
            DataSyncEntities.Add(typeof(RestuOrders)                 , 51);
            DataSyncEntities.Add(typeof(RestuOrderTaxes)             , 52);
            DataSyncEntities.Add(typeof(AccountingStartEndOfDay)     , 57);
            DataSyncEntities.Add(typeof(AccountingStartEndOfDayCash) , 58);
            DataSyncEntities.Add(typeof(HeadOfficeTransactions)      , 70);
            // Returned restaurant orders get their own ids (92 to 94), separate from RestuOrders
            // at 51. Tracking rows for the two kinds therefore differ in SyncEntityId even though
            // both are keyed by a RestuOrderIdPK property.
            DataSyncEntities.Add(typeof(RestuOrdersReturned)         , 92);
            DataSyncEntities.Add(typeof(RestuOrderReturnedItems)     , 93);
            DataSyncEntities.Add(typeof(RestuOrderReturnedItemModifiers), 94);
        }

        /// <summary>
        /// Gives each list its own correlation token. Every history row queued through this
        /// instance carries the same token, and rows queued through another instance carry a
        /// different one.
        /// </summary>
        public DbEntityList()
        {
            m_CorrelationTokenId = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Routes the three known actions to the one-argument Insert, Update and Delete overloads.
        /// Overload resolution picks those over the overloads with an optional index, so these
        /// entities get their EntityState set plus history and sync rows. A null entity is ignored
        /// rather than queued.
        /// </summary>
        public void Add(ILinkedPOSDbEntity key, enAction value)
        {
            if (key == null) return;

            switch (value)
            {
                case enAction.Insert:
                    this.Insert(key);
                    break;
                case enAction.Update:
                    this.Update(key);
                    break;
                case enAction.Delete:
                    this.Delete(key);
                    break;
                // Values other than Insert, Update and Delete are queued as given. EntityState is
                // left unchanged and no history or tracking row is added.
                default:
                    base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(key, value));
                    break;
            }
        }

        /// <summary>
        /// The constructor sets this to a new GUID string, so the empty initializer never survives
        /// construction. It is copied into CorrelationTokenId on every history row this class
        /// builds.
        /// </summary>
        private string m_CorrelationTokenId = "";
        /// <summary>
        /// Queues the entity for insert, then its extra rows. Example with both runtime settings on
        /// and a RestuOrderItems entity: the list gains [item, Insert], then
        /// [RestuOrderItemsHistory with EntityAction "Insert", Insert], then a SyncTracking row
        /// with SyncFlag 0 and SyncEntityId 49.
        /// </summary>
        public void Insert(ILinkedPOSDbEntity _Entity)
        {
            if (_Entity == null) return;

            // The state is written on the caller's object itself, and that same object is what
            // gets queued.
            _Entity.EntityState = (int)enEntityState.Insert;
            base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(_Entity, enAction.Insert));

            // Exact runtime type, used both to choose the history class and as the key into
            // DataSyncEntities.
            Type entityType = _Entity.GetType();
            // This runtime setting alone decides whether history rows are made;
            // SyncTrackingEnabled has no effect on them.
            if (CRuntimeSettings.RestuOrdersHistoryEnabled)
            {
                if (entityType == TYPE_RESTUORDERITEMS)
                {
                    // A new history object and the entity are passed to CValueIjector.InjectFrom,
                    // and the returned object is the history row queued below.
                    RestuOrderItemsHistory history = CValueIjector.InjectFrom<RestuOrderItemsHistory>(new RestuOrderItemsHistory(), _Entity);
                    history.CorrelationTokenId = m_CorrelationTokenId;
                    // EntityAction records the change as text because the row's own enAction is
                    // always Insert.
                    history.EntityAction = "Insert";
                    // History rows are appended right after the entity row and before any
                    // SyncTracking row.
                    base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(history, enAction.Insert));
                }
                else if (entityType == TYPE_RESTUORDERITEMMODIFIERS)
                {
                    RestuOrderItemModifiersHistory history = CValueIjector.InjectFrom<RestuOrderItemModifiersHistory>(new RestuOrderItemModifiersHistory(), _Entity);
                    history.CorrelationTokenId = m_CorrelationTokenId;
                    history.EntityAction = "Insert";
                    base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(history, enAction.Insert));
                }
                else if (entityType == TYPE_RESTUORDERKOTITEMS)
                {
                    RestuOrderKOTItemsHistory history = CValueIjector.InjectFrom<RestuOrderKOTItemsHistory>(new RestuOrderKOTItemsHistory(), _Entity);
                    history.CorrelationTokenId = m_CorrelationTokenId;
                    history.EntityAction = "Insert";
                    base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(history, enAction.Insert));
                }
                else if (entityType == TYPE_RESTUORDERS)
                {
                    RestuOrdersHistory history = CValueIjector.InjectFrom<RestuOrdersHistory>(new RestuOrdersHistory(), _Entity);
                    history.CorrelationTokenId = m_CorrelationTokenId;
                    history.EntityAction = "Insert";
                    base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(history, enAction.Insert));
                }
            }

            // Both the runtime setting and registration of the exact type are required.
            // ContainsKey is tested before the indexer, so an unregistered type never reaches a
            // KeyNotFoundException.
            if (CRuntimeSettings.IsDataSyncingEnabled && DataSyncEntities.ContainsKey(entityType))
            {
                // Flag 0 marks an insert. The tracking row is appended after any history row, so
                // it is the last element this call adds.
                CreateSyncTracking(_Entity, DataSyncEntities[entityType], 0);
            }
        }

        /// <summary>
        /// Insert that can write the entity into an existing slot. If nIndex is in range, the pair
        /// at that position is overwritten and whatever was queued there is discarded; otherwise,
        /// including the default -1, the pair is appended. History rows still go to the end, not
        /// next to the slot, and this overload never creates a SyncTracking row. A call with only
        /// an entity binds to the one-argument overload, so this one runs only when an index is
        /// passed.
        /// </summary>
        public void Insert(ILinkedPOSDbEntity _Entity, int nIndex = -1)
        {
            if (_Entity == null) return;

            _Entity.EntityState = (int)enEntityState.Insert;
            // Example: with 3 queued pairs, nIndex 1 replaces the second pair, while nIndex 3 or
            // -1 appends a fourth.
            if (nIndex >= 0 && nIndex < this.Count)
            {
                this[nIndex] = new KeyValuePair<ILinkedPOSDbEntity, enAction>(_Entity, enAction.Insert);
            }
            else
            {
                base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(_Entity, enAction.Insert));
            }

            // In this overload the type is used only to choose a history class; there is no
            // DataSyncEntities lookup.
            Type entityType = _Entity.GetType();
            if (CRuntimeSettings.RestuOrdersHistoryEnabled)
            {
                if (entityType == TYPE_RESTUORDERITEMS)
                {
                    RestuOrderItemsHistory history = CValueIjector.InjectFrom<RestuOrderItemsHistory>(new RestuOrderItemsHistory(), _Entity);
                    history.CorrelationTokenId = m_CorrelationTokenId;
                    history.EntityAction = "Insert";
                    base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(history, enAction.Insert));
                }
                else if (entityType == TYPE_RESTUORDERITEMMODIFIERS)
                {
                    RestuOrderItemModifiersHistory history = CValueIjector.InjectFrom<RestuOrderItemModifiersHistory>(new RestuOrderItemModifiersHistory(), _Entity);
                    history.CorrelationTokenId = m_CorrelationTokenId;
                    history.EntityAction = "Insert";
                    base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(history, enAction.Insert));
                }
                else if (entityType == TYPE_RESTUORDERKOTITEMS)
                {
                    RestuOrderKOTItemsHistory history = CValueIjector.InjectFrom<RestuOrderKOTItemsHistory>(new RestuOrderKOTItemsHistory(), _Entity);
                    history.CorrelationTokenId = m_CorrelationTokenId;
                    history.EntityAction = "Insert";
                    base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(history, enAction.Insert));
                }
                else if (entityType == TYPE_RESTUORDERS)
                {
                    RestuOrdersHistory history = CValueIjector.InjectFrom<RestuOrdersHistory>(new RestuOrdersHistory(), _Entity);
                    history.CorrelationTokenId = m_CorrelationTokenId;
                    history.EntityAction = "Insert";
                    base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(history, enAction.Insert));
                }
            }
        }

        /// <summary>
        /// Same flow as Insert, with EntityState Update and SyncFlag 1. Example with both settings
        /// on and a RestuOrders entity: [order, Update], then [RestuOrdersHistory with EntityAction
        /// "Update", Insert], then a SyncTracking row with SyncEntityId 51 and SyncFlag 1. Its
        /// RECID1CHAR36 holds the order's RestuOrderIdPK, provided enDataSyncEntity.RestuOrders is
        /// also 51.
        /// </summary>
        public void Update(ILinkedPOSDbEntity _Entity)
        {
            if (_Entity == null) return;

            _Entity.EntityState = (int)enEntityState.Update;
            base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(_Entity, enAction.Update));

            Type entityType = _Entity.GetType();
            if (CRuntimeSettings.RestuOrdersHistoryEnabled)
            {
                if (entityType == TYPE_RESTUORDERITEMS)
                {
                    RestuOrderItemsHistory history = CValueIjector.InjectFrom<RestuOrderItemsHistory>(new RestuOrderItemsHistory(), _Entity);
                    history.CorrelationTokenId = m_CorrelationTokenId;
                    history.EntityAction = "Update";
                    // The history row is an insert even though the entity is being updated. Each
                    // update adds another history record, and updates made through the same list
                    // share one correlation token.
                    base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(history, enAction.Insert));
                }
                else if (entityType == TYPE_RESTUORDERITEMMODIFIERS)
                {
                    RestuOrderItemModifiersHistory history = CValueIjector.InjectFrom<RestuOrderItemModifiersHistory>(new RestuOrderItemModifiersHistory(), _Entity);
                    history.CorrelationTokenId = m_CorrelationTokenId;
                    history.EntityAction = "Update";
                    base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(history, enAction.Insert));
                }
                else if (entityType == TYPE_RESTUORDERKOTITEMS)
                {
                    RestuOrderKOTItemsHistory history = CValueIjector.InjectFrom<RestuOrderKOTItemsHistory>(new RestuOrderKOTItemsHistory(), _Entity);
                    history.CorrelationTokenId = m_CorrelationTokenId;
                    history.EntityAction = "Update";
                    base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(history, enAction.Insert));
                }
                else if (entityType == TYPE_RESTUORDERS)
                {
                    RestuOrdersHistory history = CValueIjector.InjectFrom<RestuOrdersHistory>(new RestuOrdersHistory(), _Entity);
                    history.CorrelationTokenId = m_CorrelationTokenId;
                    history.EntityAction = "Update";
                    base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(history, enAction.Insert));
                }
            }

            // Flag 1 marks an update in the tracking row; the row itself is still queued as an
            // insert.
            if (CRuntimeSettings.IsDataSyncingEnabled && DataSyncEntities.ContainsKey(entityType))
            {
                CreateSyncTracking(_Entity, DataSyncEntities[entityType], 1);
            }
        }
        /// <summary>
        /// Index-aware update. It replaces the pair at nIndex when 0 &lt;= nIndex &lt; Count and
        /// appends otherwise. History rows go to the end and no SyncTracking row is created.
        /// Reached only when an index argument is given.
        /// </summary>
        public void Update(ILinkedPOSDbEntity _Entity, int nIndex = -1)
        {
            if (_Entity == null) return;

            _Entity.EntityState = (int)enEntityState.Update;
            if (nIndex >= 0 && nIndex < this.Count)
            {
                this[nIndex] = new KeyValuePair<ILinkedPOSDbEntity, enAction>(_Entity, enAction.Update);
            }
            else
            {
                base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(_Entity, enAction.Update));
            }

            Type entityType = _Entity.GetType();
            if (CRuntimeSettings.RestuOrdersHistoryEnabled)
            {
                if (entityType == TYPE_RESTUORDERITEMS)
                {
                    RestuOrderItemsHistory history = CValueIjector.InjectFrom<RestuOrderItemsHistory>(new RestuOrderItemsHistory(), _Entity);
                    history.CorrelationTokenId = m_CorrelationTokenId;
                    history.EntityAction = "Update";
                    base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(history, enAction.Insert));
                }
                else if (entityType == TYPE_RESTUORDERITEMMODIFIERS)
                {
                    RestuOrderItemModifiersHistory history = CValueIjector.InjectFrom<RestuOrderItemModifiersHistory>(new RestuOrderItemModifiersHistory(), _Entity);
                    history.CorrelationTokenId = m_CorrelationTokenId;
                    history.EntityAction = "Update";
                    base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(history, enAction.Insert));
                }
                else if (entityType == TYPE_RESTUORDERKOTITEMS)
                {
                    RestuOrderKOTItemsHistory history = CValueIjector.InjectFrom<RestuOrderKOTItemsHistory>(new RestuOrderKOTItemsHistory(), _Entity);
                    history.CorrelationTokenId = m_CorrelationTokenId;
                    history.EntityAction = "Update";
                    base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(history, enAction.Insert));
                }
                else if (entityType == TYPE_RESTUORDERS)
                {
                    RestuOrdersHistory history = CValueIjector.InjectFrom<RestuOrdersHistory>(new RestuOrdersHistory(), _Entity);
                    history.CorrelationTokenId = m_CorrelationTokenId;
                    history.EntityAction = "Update";
                    base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(history, enAction.Insert));
                }
            }
       }

        /// <summary>
        /// Queues a delete. The whole entity is still queued. For the four restaurant types, a
        /// history row built from it is queued as an insert with EntityAction "Delete", so the
        /// deleted record's values appear in history.
        /// </summary>
        public void Delete(ILinkedPOSDbEntity _Entity)
        {
            if (_Entity == null) return;

            _Entity.EntityState = (int)enEntityState.Delete;
            base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(_Entity, enAction.Delete));

            Type entityType = _Entity.GetType();
            if (CRuntimeSettings.RestuOrdersHistoryEnabled)
            {
                if (entityType == TYPE_RESTUORDERITEMS)
                {
                    RestuOrderItemsHistory history = CValueIjector.InjectFrom<RestuOrderItemsHistory>(new RestuOrderItemsHistory(), _Entity);
                    history.CorrelationTokenId = m_CorrelationTokenId;
                    history.EntityAction = "Delete";
                    // Even for a delete, the history row is inserted, not deleted.
                    base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(history, enAction.Insert));
                }
                else if (entityType == TYPE_RESTUORDERITEMMODIFIERS)
                {
                    RestuOrderItemModifiersHistory history = CValueIjector.InjectFrom<RestuOrderItemModifiersHistory>(new RestuOrderItemModifiersHistory(), _Entity);
                    history.CorrelationTokenId = m_CorrelationTokenId;
                    history.EntityAction = "Delete";
                    base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(history, enAction.Insert));
                }
                else if (entityType == TYPE_RESTUORDERKOTITEMS)
                {
                    RestuOrderKOTItemsHistory history = CValueIjector.InjectFrom<RestuOrderKOTItemsHistory>(new RestuOrderKOTItemsHistory(), _Entity);
                    history.CorrelationTokenId = m_CorrelationTokenId;
                    history.EntityAction = "Delete";
                    base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(history, enAction.Insert));
                }
                else if (entityType == TYPE_RESTUORDERS)
                {
                    RestuOrdersHistory history = CValueIjector.InjectFrom<RestuOrdersHistory>(new RestuOrdersHistory(), _Entity);
                    history.CorrelationTokenId = m_CorrelationTokenId;
                    history.EntityAction = "Delete";
                    base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(history, enAction.Insert));
                }
            }
            // Flag 2 marks a delete. A new tracking row is still inserted, so the removal of the
            // entity's row is recorded in SyncTracking.
            if (CRuntimeSettings.IsDataSyncingEnabled && DataSyncEntities.ContainsKey(entityType))
            {
                CreateSyncTracking(_Entity, DataSyncEntities[entityType], 2);
            }
        }

        /// <summary>
        /// Index-aware delete. It overwrites the pair at a valid nIndex or appends otherwise,
        /// appends history rows, and creates no SyncTracking row.
        /// </summary>
        public void Delete(ILinkedPOSDbEntity _Entity, int nIndex = -1)
        {
            if (_Entity == null) return;

            _Entity.EntityState = (int)enEntityState.Delete;
            // Example: on an empty list any nIndex, even 0, fails the range test, so the pair is
            // appended.
            if (nIndex >= 0 && nIndex < this.Count)
            {
                this[nIndex] = new KeyValuePair<ILinkedPOSDbEntity, enAction>(_Entity, enAction.Delete);
            }
            else
            {
                base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(_Entity, enAction.Delete));
            }

            Type entityType = _Entity.GetType();
            if (CRuntimeSettings.RestuOrdersHistoryEnabled)
            {
                if (entityType == TYPE_RESTUORDERITEMS)
                {
                    RestuOrderItemsHistory history = CValueIjector.InjectFrom<RestuOrderItemsHistory>(new RestuOrderItemsHistory(), _Entity);
                    history.CorrelationTokenId = m_CorrelationTokenId;
                    history.EntityAction = "Delete";
                    base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(history, enAction.Insert));
                }
                else if (entityType == TYPE_RESTUORDERITEMMODIFIERS)
                {
                    RestuOrderItemModifiersHistory history = CValueIjector.InjectFrom<RestuOrderItemModifiersHistory>(new RestuOrderItemModifiersHistory(), _Entity);
                    history.CorrelationTokenId = m_CorrelationTokenId;
                    history.EntityAction = "Delete";
                    base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(history, enAction.Insert));
                }
                else if (entityType == TYPE_RESTUORDERKOTITEMS)
                {
                    RestuOrderKOTItemsHistory history = CValueIjector.InjectFrom<RestuOrderKOTItemsHistory>(new RestuOrderKOTItemsHistory(), _Entity);
                    history.CorrelationTokenId = m_CorrelationTokenId;
                    history.EntityAction = "Delete";
                    base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(history, enAction.Insert));
                }
                else if (entityType == TYPE_RESTUORDERS)
                {
                    RestuOrdersHistory history = CValueIjector.InjectFrom<RestuOrdersHistory>(new RestuOrdersHistory(), _Entity);
                    history.CorrelationTokenId = m_CorrelationTokenId;
                    history.EntityAction = "Delete";
                    base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(history, enAction.Insert));
                }
                
            }
        }


        // actionFlag: 0: Insert, 1: Update, 2: Delete
        private void CreateSyncTracking(ILinkedPOSDbEntity entity, int tableId, int actionFlag)
        {
            // Builds at most one SyncTracking row for the entity and appends it. Each case casts
            // the entity, so it must be of the type that tableId stands for. Callers derive
            // tableId from the entity's own type through DataSyncEntities, which keeps the two in
            // step. Returns at once when this instance's tracking is switched off.
            if (!SyncTrackingEnabled) return;

            // Stays false when tableId matches no case, and then nothing is appended.
            bool createSyncEntity = false;
            // The tracking row is always a new record (EntityState Insert, queued as Insert),
            // whatever the entity's action. The action is stored in SyncFlag and the table in
            // SyncEntityId.
            SyncTracking syncTracking = new SyncTracking()
            {
                EntityState = (int)enEntityState.Insert,
                SyncEntityId = tableId,
                SyncFlag = actionFlag
            };

            // Each case copies the entity's identifying key into the RECID columns. Most cases use
            // only RECID1CHAR36, and a few add a second value as noted below.
            switch (tableId)
            {
                case (int)enDataSyncEntity.LedgerGeneral:
                    // If the entity is not a LedgerGeneral, the explicit cast throws
                    // InvalidCastException rather than skipping the case; the same holds for every
                    // case below.
                    if (((LedgerGeneral)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((LedgerGeneral)entity).LedgerIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.LedgerStock:
                    if (((LedgerStock)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((LedgerStock)entity).LedgerStockIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.ItemStock:
                    if (((ItemStock)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((ItemStock)entity).ItemStockIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.SaleOrders:
                    if (((SaleOrders)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((SaleOrders)entity).SaleOrderIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.SaleOrderDiscounts:
                    if (((SaleOrderDiscounts)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((SaleOrderDiscounts)entity).SaleOrderDiscountIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.SaleOrderDiscountCoupons:
                    if (((SaleOrderDiscountCoupons)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((SaleOrderDiscountCoupons)entity).SaleOrderDiscountCouponIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.SaleOrderTaxes:
                    if (((SaleOrderTaxes)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((SaleOrderTaxes)entity).SaleOrderTaxIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.SaleOrderItems:
                    if (((SaleOrderItems)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((SaleOrderItems)entity).SaleOrderItemIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.SaleOrderItemDiscounts:
                    if (((SaleOrderItemDiscounts)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((SaleOrderItemDiscounts)entity).ItemDiscountIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.SaleOrderItemTaxes:
                    if (((SaleOrderItemTaxes)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((SaleOrderItemTaxes)entity).ItemTaxIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.SaleOrdersReturned:
                    if (((SaleOrdersReturned)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((SaleOrdersReturned)entity).SaleOrderIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.SaleOrdersReturnedItems:
                    if (((SaleOrdersReturnedItems)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((SaleOrdersReturnedItems)entity).SaleOrderItemIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.PurchaseOrders:
                    if (((PurchaseOrders)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((PurchaseOrders)entity).PurchaseOrderIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.PurchaseOrderExpenses:
                    if (((PurchaseOrderExpenses)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((PurchaseOrderExpenses)entity).PurchaseOrderExpenseIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.PurchaseOrderItems:
                    if (((PurchaseOrderItems)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((PurchaseOrderItems)entity).PurchaseOrderItemIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.PurchaseOrderItemTaxes:
                    if (((PurchaseOrderItemTaxes)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((PurchaseOrderItemTaxes)entity).ItemTaxIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.PurchaseOrdersReturned:
                    if (((PurchaseOrdersReturned)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((PurchaseOrdersReturned)entity).PurchaseOrderIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.PurchaseOrdersReturnedItems:
                    if (((PurchaseOrdersReturnedItems)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((PurchaseOrdersReturnedItems)entity).PurchaseOrderItemIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.Accounts:
                    if (((Accounts)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((Accounts)entity).AccountIdPK;
                        // Accounts also store AccountTypeIdFK in RECID1INT alongside the account
                        // key.
                        syncTracking.RECID1INT    = ((Accounts)entity).AccountTypeIdFK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.Items:
                    if (((Items)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((Items)entity).ItemIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.ItemsCombo:
                    if (((ItemsCombo)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((ItemsCombo)entity).ItemsComboIdPK;
                        // ItemsCombo records both its own key and its ItemIdFK, in RECID1CHAR36
                        // and RECID2CHAR36.
                        syncTracking.RECID2CHAR36 = ((ItemsCombo)entity).ItemIdFK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.ItemsStockAudit:
                    if (((ItemsStockAudit)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((ItemsStockAudit)entity).ItemStockAuditPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.ItemsStockAuditDetails:
                    if (((ItemsStockAuditDetails)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((ItemsStockAuditDetails)entity).ItemsStockAuditDetailPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.OrderComments:
                    if (((OrderComments)entity) != null) {
                        // The Order* types are keyed by their GlobalUniqueId properties rather
                        // than by an IdPK property.
                        syncTracking.RECID1CHAR36 = ((OrderComments)entity).CommentGlobalUniqueId;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.OrderDeliveryAddress:
                    if (((OrderDeliveryAddress)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((OrderDeliveryAddress)entity).OrderDeliveryAddressIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.OrderDeliveryDetails:
                    if (((OrderDeliveryDetails)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((OrderDeliveryDetails)entity).OrderDeliveryIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.OrderExpenses:
                    if (((OrderExpenses)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((OrderExpenses)entity).OrderExpenseGlobalUniqueId;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.OrderItems:
                    if (((OrderItems)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((OrderItems)entity).OrderItemGlobalUniqueId;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.OrderRoutes:
                    if (((OrderRoutes)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((OrderRoutes)entity).OrderRouteGlobalUniqueId;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.Orders:
                    if (((Orders)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((Orders)entity).OrderGlobalUniqueId;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.OrdersReturned:
                    if (((OrdersReturned)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((OrdersReturned)entity).OrderGlobalUniqueId;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.OrdersReturnedItems:
                    if (((OrdersReturnedItems)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((OrdersReturnedItems)entity).OrderItemGlobalUniqueId;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.RestuOrderDiscountCoupons:
                    if (((RestuOrderDiscountCoupons)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((RestuOrderDiscountCoupons)entity).RestuOrderDiscountCouponIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.RestuOrderDiscounts:
                    if (((RestuOrderDiscounts)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((RestuOrderDiscounts)entity).RestuOrderDiscountIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.RestuOrderItemDiscounts:
                    if (((RestuOrderItemDiscounts)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((RestuOrderItemDiscounts)entity).RestuOrderItemDiscountIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.RestuOrderItemModifiers:
                    if (((RestuOrderItemModifiers)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((RestuOrderItemModifiers)entity).RestuOrderItemModifierIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.RestuOrderItems:
                    if (((RestuOrderItems)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((RestuOrderItems)entity).RestuOrderItemIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.RestuOrderItemTaxes:
                    if (((RestuOrderItemTaxes)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((RestuOrderItemTaxes)entity).RestuOrderItemTaxIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.RestuOrders:
                    if (((RestuOrders)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((RestuOrders)entity).RestuOrderIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.RestuOrderTaxes:
                    if (((RestuOrderTaxes)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((RestuOrderTaxes)entity).RestuOrderTaxIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.RestuOrdersReturned:
                    if (((RestuOrdersReturned)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((RestuOrdersReturned)entity).RestuOrderIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.RestuOrderReturnedItems:
                    if (((RestuOrderReturnedItems)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((RestuOrderReturnedItems)entity).RestuOrderItemIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.RestuOrderReturnedItemModifiers:
                    if (((RestuOrderReturnedItemModifiers)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((RestuOrderReturnedItemModifiers)entity).RestuOrderItemModifierIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.AccountingStartEndOfDay:
                    if (((AccountingStartEndOfDay)entity) != null) {
                        // The start/end-of-day record is keyed only by StartEndOfDayId.
                        syncTracking.RECID1CHAR36 = ((AccountingStartEndOfDay)entity).StartEndOfDayId;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.AccountingStartEndOfDayCash:
                    if (((AccountingStartEndOfDayCash)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((AccountingStartEndOfDayCash)entity).StartEndOfDayId;
                        // Cash rows are identified by three values: StartEndOfDayId, plus
                        // EntryType in RECID1INT and DenominationId in RECID2INT.
                        syncTracking.RECID1INT    = ((AccountingStartEndOfDayCash)entity).EntryType;
                        syncTracking.RECID2INT    = ((AccountingStartEndOfDayCash)entity).DenominationId;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.ItemStockTransfers:
                    if (((ItemStockTransfers)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((ItemStockTransfers)entity).ItemStockTransferIdPK;
                        createSyncEntity = true;
                    }
                    break;
                case (int)enDataSyncEntity.HeadOfficeTransactions:
                    if (((HeadOfficeTransactions)entity) != null) {
                        syncTracking.RECID1CHAR36 = ((HeadOfficeTransactions)entity).HeadOfficeTransactionIdPK;
                        createSyncEntity = true;
                    }
                    break;
            }

            // The row goes after the entity and any history rows that the caller has already
            // queued.
            if (createSyncEntity) {
                base.Add(new KeyValuePair<ILinkedPOSDbEntity, enAction>(syncTracking, enAction.Insert));
            }
        }

    }
}
