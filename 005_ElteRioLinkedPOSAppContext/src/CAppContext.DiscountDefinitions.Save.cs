/*
 * Saves a discount definition from a view model in one of two modes, chosen by its Action. On Add
 * it takes new ids above the stored maximum and queues one definition row per selected office.
 * Each of those rows gets its entity rows, fourteen JSON-valued property rows when advanced
 * options are present, and, for the e1 edition in Multi client mode, sync-tracking rows for each
 * destination office. On Edit it updates the definition, reconciles its entity rows against the
 * stored ones, and inserts, updates or deletes the same fourteen property rows. Every change goes
 * into one DbEntityList that SaveUpdateTransaction writes at the end. Failures come back as
 * enReturnCode values, and exceptions are logged instead of thrown.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;

using ElteRio.LinkedPOS.IntegrationKit;

using Newtonsoft.Json;



using System;

using System.Collections.Generic;

using System.Linq;





namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext
    {
        /// <summary>
        /// Returns OK only when the final commit reports OK. The view model is changed in place:
        /// Add overwrites its id, type, audit fields and office, Edit overwrites its modified
        /// fields, and entity DiscountDefinitionIdFK values are overwritten too. A caller reading
        /// _DiscDef afterwards therefore sees the values of the last office processed. _Offices
        /// must be non-empty in both modes, but its values are read only by Add. _DiscountType is
        /// written only by Add.
        /// </summary>
        enReturnCode SaveUpdateDiscountDefinition(VMDiscountDefinitions _DiscDef, int _EntrySourceId, int _DiscountType,
            List<int> _Offices)
        {
            // Starts as OK. Every later assignment before the commit either returns at once or is
            // checked against OK, so a failure code seen at the end can only come from the commit
            // or from the catch block.
            enReturnCode retVal = enReturnCode.OK;
            // Count is never negative, so this test rejects only an empty list. A null list is not
            // tested: reading Count throws before the try block is entered, so that exception
            // reaches the caller instead of being logged and mapped to a code.
            if (_Offices.Count <= 0)
            {
                // The assignment inside the return hands the code back before the name is
                // validated, any id is taken or any row is queued.
                return retVal = enReturnCode.Exception_NoOfficeWasSelected;
            }
            // Read once, so every row queued by this call carries the same instant: created and
            // modified fields, and each sync row's CREATEDON and TICKCOUNT. A save that creates
            // definitions for several offices therefore shows identical timestamps on all of them.
            DateTime LocalTime = CDT.GetCurrentDateTime();
            DbEntityList dal;

            // Everything up to the commit runs inside this try. An exception from validation, a
            // read, JSON serialisation, queuing or the commit itself is logged and turned into a
            // return code. If the exception comes before the commit line, SaveUpdateTransaction is
            // never called for the rows queued so far.
            try
            {
                // One list per call collects every insert, update and delete from either branch,
                // so the single commit below sees them all together.
                dal = new DbEntityList();
                // The name goes to the validator with 1 and 1000 as its bounds. A non-OK result is
                // returned unchanged, before any id is taken or any row queued. The same validated
                // name is then used for every office's row and for every text id built from it.
                if ((retVal = CValidator.ValidateString(_DiscDef.DiscountDefinitionName, 1, 1000)) != enReturnCode.OK)
                {
                    return retVal;
                }
                    // Any Action other than Add or Edit queues nothing. The empty list is still
                    // passed to the commit, and its result is returned.
                    if (_DiscDef.Action == enAction.Add)//Create New 
                {
                    // Starts at 0, so if GetMaxId leaves it unchanged, the first office receives
                    // id 1.
                    int iMaxDiscDefId = 0;
                    // The stored maximum is read once, because the rows queued here are not yet
                    // in the table. Each pass then takes the next id. Example: if the highest
                    // stored id is 41, the offices get 42, 43 and so on.
                    m_DbContext.GetMaxId(typeof(DiscountDefinitions).Name, "DiscountDefinitionIdPK", ref iMaxDiscDefId);
                    // Offices are processed in list order, and each one gets a complete definition
                    // with its own entity, property and sync rows. A duplicate office in the list
                    // produces two definitions for that office, each with a different id.
                    foreach (int iOffice in _Offices)
                    {
                        // Pre-increment, so each pass takes one above the value read or the
                        // previous pass's id. The id is written back into the shared view model,
                        // and the rest of the pass reads it from there. For that reason every
                        // child and sync row below must be built after this line and before the
                        // next pass begins.
                        _DiscDef.DiscountDefinitionIdPK = ++iMaxDiscDefId;
                        // The type comes from the parameter, not from the model, so it overrides
                        // whatever DiscountEntityType the caller sent.
                        _DiscDef.DiscountEntityType = _DiscountType;
                        // Created and modified fields get the same timestamp and user, so a new
                        // row starts with identical created and modified values.
                        _DiscDef.CreatedDate = LocalTime;
                        _DiscDef.CreatedBy = CurrentUser.UserId;
                        _DiscDef.ModifiedDate = LocalTime;
                        _DiscDef.ModifiedBy = CurrentUser.UserId;
                        // Apart from the id and the text id derived from it, the office is the
                        // only value that differs between passes.
                        _DiscDef.OfficeIdFK = iOffice;

                        //Entity

                        DiscountDefinitions discDef = CValueIjector.InjectFrom<DiscountDefinitions>(
                                                         new DiscountDefinitions(), _DiscDef);

                        // Built only after the id is assigned, because the id is part of the
                        // input. For example, the name Summer Sale with id 42 gives Summer
                        // Sale_42, which is passed to ExtractTextId along with 50. The per-office
                        // rows of one save therefore get different inputs even though they share a
                        // name.
                        discDef.DiscountDefinitionTextId = CUtility.ExtractTextId((_DiscDef.DiscountDefinitionName + "_" + _DiscDef.DiscountDefinitionIdPK), 50);
                        // The name is set explicitly on the entity after the injected copy, so the
                        // queued row carries the model's name whatever InjectFrom transferred.
                        discDef.DiscountDefinitionName = _DiscDef.DiscountDefinitionName;
                        // A new DiscountDefinitions object is built and queued on each pass. The
                        // queued rows are therefore separate objects even though the same view
                        // model is reused for all of them.
                        dal.Insert(discDef);

                        // Entity rows are optional. A null list skips them, and an empty list
                        // queues none.
                        if (_DiscDef.DiscountEntities != null)
                        {
                            // Each view entity is processed once per office, so with three offices
                            // every entity leads to three queued rows.
                            foreach (VMDiscountEntity discEntity in _DiscDef.DiscountEntities)
                            {
                                // Points the entity at the id taken on this pass. This has to
                                // happen before the sync block further down, which reads
                                // DiscountDefinitionIdFK from these same entity objects. If this
                                // ran after that block, the entity sync rows would carry the
                                // previous pass's id.
                                discEntity.DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK;
                                // A new DiscountEntities object is built from the view entity
                                // every time. With two offices, each entity is queued twice, once
                                // under each new definition id.
                                dal.Insert(CValueIjector.InjectFrom<DiscountEntities>(new DiscountEntities(), discEntity));
                            }
                        }
                        // When the options object is present, all fourteen property rows are
                        // queued, each keyed by definition id and a fixed name, with its value
                        // stored as JSON text. A null option still gets a row, because
                        // JsonConvert.SerializeObject turns null into the text null. When the
                        // options object itself is null, no property rows are queued.
                        if (_DiscDef.DiscountAdvancedOptions != null)
                        {
                            // The Edit branch looks rows up by these same fixed names, and the
                            // sync and delete lists repeat them. A name changed here must be
                            // changed in all four places, or later edits will insert a second row
                            // instead of updating this one.
                            dal.Insert(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "ItemCategories",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.ItemCategories)
                            });
                            // The stored text follows the type of the option property. A
                            // collection holding 3 and 7, for instance, would be stored as [3,7].
                            dal.Insert(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "ItemSubCategories",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.ItemSubCategories)
                            });
                            // Each property row is independent of the others, so one option can
                            // hold a value while another holds the text null.
                            dal.Insert(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "ItemBrands",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.ItemBrands)
                            });
                            // The value is serialised from the options as they stand on this pass.
                            // They do not change between offices, so every office's definition
                            // receives identical property values.
                            dal.Insert(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "ItemManufacturers",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.ItemManufacturers)
                            });
                            dal.Insert(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "ItemColors",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.ItemColors)
                            });
                            dal.Insert(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "ItemSizes",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.ItemSizes)
                            });
                            // The group and season options are stored like the item options, one
                            // row per name, with the whole value in a single JSON text.
                            dal.Insert(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "ForGenderGroup",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.ForGenderGroup)
                            });
                            dal.Insert(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "ForAgeGroup",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.ForAgeGroup)
                            });
                            dal.Insert(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "ForSeason",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.ForSeason)
                            });
                            dal.Insert(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "QualityGroup",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.QualityGroup)
                            });
                            // ItemRack follows the same pattern: one row, the definition id, the
                            // fixed name and the serialised value.
                            dal.Insert(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "ItemRack",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.ItemRack)
                            });
                            // Property1 to Property3 are stored under those literal names and are
                            // handled like the named options in every list that follows.
                            dal.Insert(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "Property1",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.Property1)
                            });
                            dal.Insert(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "Property2",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.Property2)
                            });
                            // Last of the fourteen property inserts, so one created definition
                            // with options present contributes exactly fourteen property rows.
                            dal.Insert(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "Property3",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.Property3)
                            });






                        }
                        // Sync-tracking rows are queued only for the e1 edition in Multi client
                        // mode. With any other license setup, definitions, entities and properties
                        // are saved with no sync rows. The check sits inside the per-office loop,
                        // so it is repeated for each created definition.
                        if (CLicenseInfo.INSTANCE.Edition == enEdition.e1
                            && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Multi)
                        {
                            //Create Sync Records for all other offices
                            if (_DiscDef.DiscountDefinitionSettingsEx != null)
                            {
                                // If AppliedToOffices is null, the null-conditional yields a null
                                // count, and comparing null with 0 gives false. Null and empty
                                // collections therefore both skip the sync rows without throwing.
                                if (_DiscDef.DiscountDefinitionSettingsEx.AppliedToOffices?.Count > 0)
                                {
                                    // Destination offices are the keys of AppliedToOffices, not
                                    // the _Offices list, and the values are not read. Example: 2
                                    // selected offices, 3 destination keys, 4 entities and options
                                    // set give 2 × 3 × (1 + 4 + 14) = 114 sync rows.
                                    foreach (int iDestOffice in _DiscDef.DiscountDefinitionSettingsEx.AppliedToOffices.Keys)
                                    {
                                        // RECID1INT holds the id taken on this pass, so each
                                        // destination office gets one row per created definition.
                                        // TICKCOUNT is the Ticks of the shared timestamp, the
                                        // count of 100-nanosecond intervals since the start of
                                        // year 1, so it is the same number on every sync row of
                                        // this call.
                                        dal.Insert(new SyncTracking()
                                        {
                                            EntityState = (int)enEntityState.Added,
                                            SyncEntityId = (int)enSyncEntity.DiscountDefinitions,
                                            SyncFlag = (int)enSyncFlag.NEW,
                                            RECID1INT = _DiscDef.DiscountDefinitionIdPK,
                                            OfficeIdFK = iDestOffice,
                                            CREATEDON = LocalTime,
                                            TICKCOUNT = LocalTime.Ticks,
                                        });
                                        // Uses the same null test as the entity inserts above, so
                                        // there is one entity sync row for each entity row queued
                                        // on this pass.
                                        if (_DiscDef.DiscountEntities != null)
                                        {
                                            // Runs once per destination office, so with 3
                                            // destinations and 4 entities, 12 entity sync rows are
                                            // queued for this definition.
                                            foreach (VMDiscountEntity discEntity in _DiscDef.DiscountEntities)
                                            {
                                                // An entity sync row is identified by three values
                                                // together: the definition id in RECID1INT, the
                                                // entity type in RECID2INT and the entity id in
                                                // RECID1CHAR36.
                                                dal.Insert(new SyncTracking()
                                                {
                                                    EntityState = (int)enEntityState.Added,
                                                    SyncEntityId = (int)enSyncEntity.DiscountEntities,
                                                    SyncFlag = (int)enSyncFlag.NEW,
                                                    RECID1INT = discEntity.DiscountDefinitionIdFK,
                                                    RECID2INT = discEntity.DiscountEntityType,
                                                    RECID1CHAR36 = discEntity.DiscountEntityIdFK, // could be int (VendorId) or string (ItemId)
                                                    OfficeIdFK = iDestOffice,
                                                    CREATEDON = LocalTime,
                                                    TICKCOUNT = LocalTime.Ticks,
                                                });
                                            }
                                        }
                                        // Mirrors the property inserts: the same fourteen names in
                                        // the same order, each identified by the definition id
                                        // plus the property name in RECID1NVARCHAR50.
                                        if (_DiscDef.DiscountAdvancedOptions != null)
                                        {
                                            // Property sync rows carry only the identifying keys,
                                            // not the JSON value; the value exists only in the
                                            // property row queued earlier.
                                            dal.Insert(new SyncTracking()
                                            {
                                                EntityState = (int)enEntityState.Added,
                                                SyncEntityId = (int)enSyncEntity.DiscountDefinitionProperties,
                                                SyncFlag = (int)enSyncFlag.NEW,
                                                RECID1INT = _DiscDef.DiscountDefinitionIdPK,
                                                RECID1NVARCHAR50 = "ItemCategories",
                                                OfficeIdFK = iDestOffice,
                                                CREATEDON = LocalTime,
                                                TICKCOUNT = LocalTime.Ticks,
                                            });
                                            dal.Insert(new SyncTracking()
                                            {
                                                EntityState = (int)enEntityState.Added,
                                                SyncEntityId = (int)enSyncEntity.DiscountDefinitionProperties,
                                                SyncFlag = (int)enSyncFlag.NEW,
                                                RECID1INT = _DiscDef.DiscountDefinitionIdPK,
                                                RECID1NVARCHAR50 = "ItemSubCategories",
                                                OfficeIdFK = iDestOffice,
                                                CREATEDON = LocalTime,
                                                TICKCOUNT = LocalTime.Ticks,
                                            });
                                            dal.Insert(new SyncTracking()
                                            {
                                                EntityState = (int)enEntityState.Added,
                                                SyncEntityId = (int)enSyncEntity.DiscountDefinitionProperties,
                                                SyncFlag = (int)enSyncFlag.NEW,
                                                RECID1INT = _DiscDef.DiscountDefinitionIdPK,
                                                RECID1NVARCHAR50 = "ItemBrands",
                                                OfficeIdFK = iDestOffice,
                                                CREATEDON = LocalTime,
                                                TICKCOUNT = LocalTime.Ticks,
                                            });
                                            dal.Insert(new SyncTracking()
                                            {
                                                EntityState = (int)enEntityState.Added,
                                                SyncEntityId = (int)enSyncEntity.DiscountDefinitionProperties,
                                                SyncFlag = (int)enSyncFlag.NEW,
                                                RECID1INT = _DiscDef.DiscountDefinitionIdPK,
                                                RECID1NVARCHAR50 = "ItemManufacturers",
                                                OfficeIdFK = iDestOffice,
                                                CREATEDON = LocalTime,
                                                TICKCOUNT = LocalTime.Ticks,
                                            });
                                            // As with the inserts, each option name gets its own
                                            // sync row even when its stored value is the text
                                            // null.
                                            dal.Insert(new SyncTracking()
                                            {
                                                EntityState = (int)enEntityState.Added,
                                                SyncEntityId = (int)enSyncEntity.DiscountDefinitionProperties,
                                                SyncFlag = (int)enSyncFlag.NEW,
                                                RECID1INT = _DiscDef.DiscountDefinitionIdPK,
                                                RECID1NVARCHAR50 = "ItemColors",
                                                OfficeIdFK = iDestOffice,
                                                CREATEDON = LocalTime,
                                                TICKCOUNT = LocalTime.Ticks,
                                            });
                                            dal.Insert(new SyncTracking()
                                            {
                                                EntityState = (int)enEntityState.Added,
                                                SyncEntityId = (int)enSyncEntity.DiscountDefinitionProperties,
                                                SyncFlag = (int)enSyncFlag.NEW,
                                                RECID1INT = _DiscDef.DiscountDefinitionIdPK,
                                                RECID1NVARCHAR50 = "ItemSizes",
                                                OfficeIdFK = iDestOffice,
                                                CREATEDON = LocalTime,
                                                TICKCOUNT = LocalTime.Ticks,
                                            });
                                            dal.Insert(new SyncTracking()
                                            {
                                                EntityState = (int)enEntityState.Added,
                                                SyncEntityId = (int)enSyncEntity.DiscountDefinitionProperties,
                                                SyncFlag = (int)enSyncFlag.NEW,
                                                RECID1INT = _DiscDef.DiscountDefinitionIdPK,
                                                RECID1NVARCHAR50 = "ForGenderGroup",
                                                OfficeIdFK = iDestOffice,
                                                CREATEDON = LocalTime,
                                                TICKCOUNT = LocalTime.Ticks,
                                            });
                                            dal.Insert(new SyncTracking()
                                            {
                                                EntityState = (int)enEntityState.Added,
                                                SyncEntityId = (int)enSyncEntity.DiscountDefinitionProperties,
                                                SyncFlag = (int)enSyncFlag.NEW,
                                                RECID1INT = _DiscDef.DiscountDefinitionIdPK,
                                                RECID1NVARCHAR50 = "ForAgeGroup",
                                                OfficeIdFK = iDestOffice,
                                                CREATEDON = LocalTime,
                                                TICKCOUNT = LocalTime.Ticks,
                                            });
                                            // ForSeason and the names that follow use the same
                                            // SyncFlag NEW and EntityState Added as every other
                                            // sync row queued by Add.
                                            dal.Insert(new SyncTracking()
                                            {
                                                EntityState = (int)enEntityState.Added,
                                                SyncEntityId = (int)enSyncEntity.DiscountDefinitionProperties,
                                                SyncFlag = (int)enSyncFlag.NEW,
                                                RECID1INT = _DiscDef.DiscountDefinitionIdPK,
                                                RECID1NVARCHAR50 = "ForSeason",
                                                OfficeIdFK = iDestOffice,
                                                CREATEDON = LocalTime,
                                                TICKCOUNT = LocalTime.Ticks,
                                            });
                                            dal.Insert(new SyncTracking()
                                            {
                                                EntityState = (int)enEntityState.Added,
                                                SyncEntityId = (int)enSyncEntity.DiscountDefinitionProperties,
                                                SyncFlag = (int)enSyncFlag.NEW,
                                                RECID1INT = _DiscDef.DiscountDefinitionIdPK,
                                                RECID1NVARCHAR50 = "QualityGroup",
                                                OfficeIdFK = iDestOffice,
                                                CREATEDON = LocalTime,
                                                TICKCOUNT = LocalTime.Ticks,
                                            });
                                            dal.Insert(new SyncTracking()
                                            {
                                                EntityState = (int)enEntityState.Added,
                                                SyncEntityId = (int)enSyncEntity.DiscountDefinitionProperties,
                                                SyncFlag = (int)enSyncFlag.NEW,
                                                RECID1INT = _DiscDef.DiscountDefinitionIdPK,
                                                RECID1NVARCHAR50 = "ItemRack",
                                                OfficeIdFK = iDestOffice,
                                                CREATEDON = LocalTime,
                                                TICKCOUNT = LocalTime.Ticks,
                                            });
                                            dal.Insert(new SyncTracking()
                                            {
                                                EntityState = (int)enEntityState.Added,
                                                SyncEntityId = (int)enSyncEntity.DiscountDefinitionProperties,
                                                SyncFlag = (int)enSyncFlag.NEW,
                                                RECID1INT = _DiscDef.DiscountDefinitionIdPK,
                                                RECID1NVARCHAR50 = "Property1",
                                                OfficeIdFK = iDestOffice,
                                                CREATEDON = LocalTime,
                                                TICKCOUNT = LocalTime.Ticks,
                                            });
                                            dal.Insert(new SyncTracking()
                                            {
                                                EntityState = (int)enEntityState.Added,
                                                SyncEntityId = (int)enSyncEntity.DiscountDefinitionProperties,
                                                SyncFlag = (int)enSyncFlag.NEW,
                                                RECID1INT = _DiscDef.DiscountDefinitionIdPK,
                                                RECID1NVARCHAR50 = "Property2",
                                                OfficeIdFK = iDestOffice,
                                                CREATEDON = LocalTime,
                                                TICKCOUNT = LocalTime.Ticks,
                                            });
                                            // Last of the fourteen property sync rows, so with
                                            // options present each destination office receives
                                            // exactly fourteen of them per created definition.
                                            dal.Insert(new SyncTracking()
                                            {
                                                EntityState = (int)enEntityState.Added,
                                                SyncEntityId = (int)enSyncEntity.DiscountDefinitionProperties,
                                                SyncFlag = (int)enSyncFlag.NEW,
                                                RECID1INT = _DiscDef.DiscountDefinitionIdPK,
                                                RECID1NVARCHAR50 = "Property3",
                                                OfficeIdFK = iDestOffice,
                                                CREATEDON = LocalTime,
                                                TICKCOUNT = LocalTime.Ticks,
                                            });
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
                else if (_DiscDef.Action == enAction.Edit)//Edit Existing
                {
                    DiscountDefinitions existingDefinition = new DiscountDefinitions();
                    m_DbContext.GetDiscountDefination(m_RequestContext, _DiscDef.DiscountDefinitionIdPK, ref existingDefinition);
                    // Only the modified fields are refreshed here. CreatedDate and CreatedBy come
                    // from whatever the incoming model carries, because the whole model is copied
                    // into the update entity below.
                    _DiscDef.ModifiedDate = LocalTime;
                    _DiscDef.ModifiedBy = CurrentUser.UserId;
                    //Entity
                    DiscountDefinitions discDef = CValueIjector.InjectFrom<DiscountDefinitions>(
                                                new DiscountDefinitions(), _DiscDef);
                    // Rebuilt from the current name and the unchanged id, so renaming changes the
                    // text id. For example, renaming id 42 to Winter Sale gives the input Winter
                    // Sale_42.
                    discDef.DiscountDefinitionTextId = CUtility.ExtractTextId((_DiscDef.DiscountDefinitionName + "_" + _DiscDef.DiscountDefinitionIdPK), 50);
                    discDef.DiscountDefinitionName = _DiscDef.DiscountDefinitionName;
                    // The id and OfficeIdFK are taken from the model as received. No new id is
                    // taken, and _Offices is not used in this branch apart from the non-empty
                    // check at the start.
                    dal.Update(discDef);
                    // On edit, sync rows are queued only for the definition itself, with SyncFlag
                    // MODIFIED while EntityState stays Added. The entity and property changes
                    // queued below get no sync rows in this branch.
                    if (CLicenseInfo.INSTANCE.Edition == enEdition.e1
                        && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Multi)
                    {
                        //Create Syn Records for all other offices
                        if (_DiscDef.DiscountDefinitionSettingsEx != null)
                        {
                            // As in Add, a null or empty AppliedToOffices queues no sync rows.
                            if (_DiscDef.DiscountDefinitionSettingsEx.AppliedToOffices?.Count > 0)
                            {
                                foreach (int iDestOffice in _DiscDef.DiscountDefinitionSettingsEx.AppliedToOffices.Keys)
                                {
                                    // One row per destination key, each keyed only by the
                                    // definition id. With 3 keys, 3 rows are queued whatever else
                                    // changed.
                                    dal.Insert(new SyncTracking()
                                    {
                                        EntityState = (int)enEntityState.Added,
                                        SyncEntityId = (int)enSyncEntity.DiscountDefinitions,
                                        SyncFlag = (int)enSyncFlag.MODIFIED,
                                        RECID1INT = _DiscDef.DiscountDefinitionIdPK,
                                        OfficeIdFK = iDestOffice,
                                        CREATEDON = LocalTime,
                                        TICKCOUNT = LocalTime.Ticks,
                                    });
                                }
                            }
                        }
                    }
                    //Compare discount definition entities do following
                    // if exist in new - not in existing = Add
                    // if exist in new - exist in existing = Edit
                    // if exist in existing - not in new = Delete
                    List<DiscountEntities> existingDiscountEntities = null;
                    // The stored entities are read first, because their presence decides among
                    // three paths: delete all, insert all, or compare both ways.
                    m_DbContext.GetDiscountEntities(m_RequestContext, _DiscDef.DiscountDefinitionIdPK, ref existingDiscountEntities);
                    // A model with no entities, whether the list is null or empty, causes every
                    // stored entity of this definition to be queued for deletion.
                    if (_DiscDef.DiscountEntities == null || _DiscDef.DiscountEntities.Count == 0)
                    {
                        // A null stored list here means there is nothing to delete, so nothing is
                        // queued.
                        if (existingDiscountEntities != null)
                        {
                            // Each stored entity is passed to Delete exactly as it was read.
                            foreach (DiscountEntities existingDiscountEntity in existingDiscountEntities)
                            {
                                dal.Delete(existingDiscountEntity);
                            }
                        }
                    }
                    else
                    {
                        // Nothing is stored yet, so every incoming entity is inserted after being
                        // pointed at this definition's id.
                        if (existingDiscountEntities == null || existingDiscountEntities.Count == 0)
                        {
                            foreach (VMDiscountEntity discEntity in _DiscDef.DiscountEntities)
                            {
                                discEntity.DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK;
                                dal.Insert(CValueIjector.InjectFrom<DiscountEntities>(new DiscountEntities(), discEntity));
                            }
                        }
                        else
                        {
                            // First pass: stored entities whose DiscountEntityIdFK has no match in
                            // the model are queued for deletion.
                            foreach (DiscountEntities existingDiscountEntity in existingDiscountEntities)
                            {
                                // Matching uses only DiscountEntityIdFK and ignores case, so ABC1
                                // and abc1 count as the same entity. DiscountEntityType is not
                                // compared, so the same id under a different type still counts as
                                // a match.
                                if (!_DiscDef.DiscountEntities.Exists(te => string.Compare(te.DiscountEntityIdFK,
                                    existingDiscountEntity.DiscountEntityIdFK, true) == 0))
                                {
                                    dal.Delete(existingDiscountEntity);
                                }
                            }
                            // Second pass: model entities with no stored match are inserted.
                            // Entities found on both sides are neither deleted nor inserted, so
                            // their stored columns stay as they were. Example: stored A and B with
                            // incoming B and C queues a delete of A and an insert of C, and leaves
                            // B unchanged.
                            foreach (VMDiscountEntity discEntity in _DiscDef.DiscountEntities)
                            {
                                // Uses the same case-insensitive comparison on DiscountEntityIdFK
                                // as the delete pass, so the two passes agree on which entities
                                // count as shared.
                                if (!existingDiscountEntities.Exists(te => string.Compare(te.DiscountEntityIdFK,
                                    discEntity.DiscountEntityIdFK, true) == 0))
                                {
                                    // Only newly inserted entities get DiscountDefinitionIdFK set
                                    // here. Shared entities keep whatever value the model gave
                                    // them, which is not written anywhere.
                                    discEntity.DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK;
                                    dal.Insert(CValueIjector.InjectFrom<DiscountEntities>(new DiscountEntities(), discEntity));
                                }
                            }
                        }
                    }

                    // Filled through the ref argument with the stored property rows of this
                    // definition.
                    List<DiscountDefinitionProperties> ddpProperties = null;
                    // The rows read here are used only when advanced options are present, to
                    // choose between insert and update for each name.
                    m_DbContext.GetDiscountDefinitionProperties(_DiscDef.DiscountDefinitionIdPK, ref ddpProperties);
                    // With no advanced options, deletes are queued for all fourteen names without
                    // checking which rows exist. Each delete entity carries only the definition id
                    // and the name.
                    if (_DiscDef.DiscountAdvancedOptions == null)
                    {
                        // The names here must match the fourteen written on insert, or a row
                        // stored under a different name would be left in place.
                        dal.Delete(new DiscountDefinitionProperties()
                        {
                            DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                            DiscountDefinitionPropertyName = "ItemCategories"                           
                        });
                        dal.Delete(new DiscountDefinitionProperties()
                        {
                            DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                            DiscountDefinitionPropertyName = "ItemSubCategories"
                        });
                        dal.Delete(new DiscountDefinitionProperties()
                        {
                            DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                            DiscountDefinitionPropertyName = "ItemBrands"
                        });
                        dal.Delete(new DiscountDefinitionProperties()
                        {
                            DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                            DiscountDefinitionPropertyName = "ItemManufacturers"
                        });
                        dal.Delete(new DiscountDefinitionProperties()
                        {
                            DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                            DiscountDefinitionPropertyName = "ItemColors"
                        });
                        dal.Delete(new DiscountDefinitionProperties()
                        {
                            DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                            DiscountDefinitionPropertyName = "ItemSizes"
                        });
                        dal.Delete(new DiscountDefinitionProperties()
                        {
                            DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                            DiscountDefinitionPropertyName = "ForGenderGroup"
                        });
                        // The group and season names are removed the same way as the item names,
                        // one delete per name.
                        dal.Delete(new DiscountDefinitionProperties()
                        {
                            DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                            DiscountDefinitionPropertyName = "ForAgeGroup"
                        });
                        dal.Delete(new DiscountDefinitionProperties()
                        {
                            DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                            DiscountDefinitionPropertyName = "ForSeason"
                        });
                        dal.Delete(new DiscountDefinitionProperties()
                        {
                            DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                            DiscountDefinitionPropertyName = "QualityGroup"
                        });
                        dal.Delete(new DiscountDefinitionProperties()
                        {
                            DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                            DiscountDefinitionPropertyName = "ItemRack"
                        });
                        dal.Delete(new DiscountDefinitionProperties()
                        {
                            DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                            DiscountDefinitionPropertyName = "Property1"
                        });
                        dal.Delete(new DiscountDefinitionProperties()
                        {
                            DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                            DiscountDefinitionPropertyName = "Property2"
                        });
                        // Last of the fourteen deletes, so clearing the options always queues
                        // exactly fourteen delete operations.
                        dal.Delete(new DiscountDefinitionProperties()
                        {
                            DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                            DiscountDefinitionPropertyName = "Property3"
                        });
                    }
                    else
                    {
                        // Each name is upserted. If no stored row has that name, compared ignoring
                        // case, an insert is queued; otherwise an update is queued with the
                        // freshly serialised value. Example: with stored rows ItemCategories and
                        // ItemBrands, two updates and twelve inserts are queued.
                        if (!ddpProperties.Exists(ddp => string.Compare(ddp.DiscountDefinitionPropertyName, "ItemCategories", true) == 0))
                        {
                            dal.Insert(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "ItemCategories",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.ItemCategories)
                            });
                        }
                        else
                        {
                            // The update entity holds only the definition id, the name and the new
                            // value, so the stored value is replaced as a whole, not merged with
                            // the old one.
                            dal.Update(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "ItemCategories",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.ItemCategories)
                            });
                        }
                        // A stored name differing only in case still counts as found, so an update
                        // is queued under the name spelled as written here.
                        if (!ddpProperties.Exists(ddp => string.Compare(ddp.DiscountDefinitionPropertyName, "ItemSubCategories", true) == 0))
                        {
                            dal.Insert(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "ItemSubCategories",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.ItemSubCategories)
                            });
                        }
                        else
                        {
                            dal.Update(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "ItemSubCategories",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.ItemSubCategories)
                            });
                        }
                        if (!ddpProperties.Exists(ddp => string.Compare(ddp.DiscountDefinitionPropertyName, "ItemBrands", true) == 0))
                        {
                            dal.Insert(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "ItemBrands",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.ItemBrands)
                            });
                        }
                        else
                        {
                            dal.Update(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "ItemBrands",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.ItemBrands)
                            });
                        }
                        if (!ddpProperties.Exists(ddp => string.Compare(ddp.DiscountDefinitionPropertyName, "ItemManufacturers", true) == 0))
                        {
                            dal.Insert(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "ItemManufacturers",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.ItemManufacturers)
                            });
                        }
                        else
                        {
                            dal.Update(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "ItemManufacturers",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.ItemManufacturers)
                            });
                        }
                        // ForGenderGroup is checked before ItemColors here, a different order from
                        // the Add inserts. The queued operations come out in a different order,
                        // but each name is still handled exactly once.
                        if (!ddpProperties.Exists(ddp => string.Compare(ddp.DiscountDefinitionPropertyName, "ForGenderGroup", true) == 0))
                        {
                            dal.Insert(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "ForGenderGroup",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.ForGenderGroup)
                            });
                        }
                        else
                        {
                            dal.Update(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "ForGenderGroup",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.ForGenderGroup)
                            });
                        }
                        if (!ddpProperties.Exists(ddp => string.Compare(ddp.DiscountDefinitionPropertyName, "ItemColors", true) == 0))
                        {
                            dal.Insert(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "ItemColors",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.ItemColors)
                            });
                        }
                        else
                        {
                            dal.Update(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "ItemColors",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.ItemColors)
                            });
                        }
                        if (!ddpProperties.Exists(ddp => string.Compare(ddp.DiscountDefinitionPropertyName, "ItemSizes", true) == 0))
                        {
                            dal.Insert(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "ItemSizes",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.ItemSizes)
                            });
                        }
                        else
                        {
                            dal.Update(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "ItemSizes",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.ItemSizes)
                            });
                        }
                        // A null option value is stored as the text null whether an insert or an
                        // update is chosen, so the row is kept, not removed.
                        if (!ddpProperties.Exists(ddp => string.Compare(ddp.DiscountDefinitionPropertyName, "ForAgeGroup", true) == 0))
                        {
                            dal.Insert(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "ForAgeGroup",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.ForAgeGroup)
                            });
                        }
                        else
                        {
                            dal.Update(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "ForAgeGroup",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.ForAgeGroup)
                            });
                        }
                        if (!ddpProperties.Exists(ddp => string.Compare(ddp.DiscountDefinitionPropertyName, "ForSeason", true) == 0))
                        {
                            dal.Insert(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "ForSeason",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.ForSeason)
                            });
                        }
                        else
                        {
                            dal.Update(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "ForSeason",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.ForSeason)
                            });
                        }
                        if (!ddpProperties.Exists(ddp => string.Compare(ddp.DiscountDefinitionPropertyName, "QualityGroup", true) == 0))
                        {
                            dal.Insert(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "QualityGroup",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.QualityGroup)
                            });
                        }
                        else
                        {
                            dal.Update(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "QualityGroup",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.QualityGroup)
                            });
                        }
                        if (!ddpProperties.Exists(ddp => string.Compare(ddp.DiscountDefinitionPropertyName, "ItemRack", true) == 0))
                        {
                            dal.Insert(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "ItemRack",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.ItemRack)
                            });
                        }
                        else
                        {
                            dal.Update(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "ItemRack",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.ItemRack)
                            });
                        }
                        // Property1 to Property3 are upserted the same way as the named options,
                        // under their literal names.
                        if (!ddpProperties.Exists(ddp => string.Compare(ddp.DiscountDefinitionPropertyName, "Property1", true) == 0))
                        {
                            dal.Insert(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "Property1",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.Property1)
                            });
                        }
                        else
                        {
                            dal.Update(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "Property1",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.Property1)
                            });
                        }
                        if (!ddpProperties.Exists(ddp => string.Compare(ddp.DiscountDefinitionPropertyName, "Property2", true) == 0))
                        {
                            dal.Insert(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "Property2",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.Property2)
                            });
                        }
                        else
                        {
                            dal.Update(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "Property2",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.Property2)
                            });
                        }
                        // Last of the fourteen checks. Together they cover every name the Add
                        // branch writes, so after an edit with options present each name has
                        // exactly one queued insert or update.
                        if (!ddpProperties.Exists(ddp => string.Compare(ddp.DiscountDefinitionPropertyName, "Property3", true) == 0))
                        {
                            dal.Insert(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "Property3",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.Property3)
                            });
                        }
                        else
                        {
                            dal.Update(new DiscountDefinitionProperties()
                            {
                                DiscountDefinitionIdFK = _DiscDef.DiscountDefinitionIdPK,
                                DiscountDefinitionPropertyName = "Property3",
                                DiscountDefinitionPropertyValu = JsonConvert.SerializeObject(_DiscDef.DiscountAdvancedOptions.Property3)
                            });
                        }
                    }

                }

                // Every path that reaches this line leaves retVal at OK, so the commit runs
                // whenever no exception has been thrown, including for an empty list.
                if (retVal == enReturnCode.OK)
                {
                    // The queued rows from whichever branch ran are written here. The commit's own
                    // code becomes the method's result.
                    retVal = m_DbContext.SaveUpdateTransaction(dal);
                }
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, so callers learn of it only through
                // the return code.
                CLoggingHelper.INSTANCE.Write(e);
                // Every exception maps to this one code whatever its source, so a caller cannot
                // tell a failed read from a failed commit by the code alone.
                retVal = enReturnCode.ReadExceptionErrrr;
            }
            // Returns the commit's code, the catch block's code, or OK when the Action matched
            // neither branch and the empty commit succeeded.
            return retVal;
        }
    }
}
