/*
 * Loads product lists and creates or edits a single product, with its default image and its
 * component items, for the ILinkedPOS surface of CAppContext. The two list methods add an ItemType
 * filter when the caller has none, then hand offices, language and filters to m_DbContext.
 * SaveUpdateProduct validates the view model and checks for duplicates. It then collects every
 * insert, update and delete in one DbEntityList and writes them with a single
 * SaveUpdateTransaction call, refreshing the shared items cache only when that write succeeds. For
 * the Lite edition in OLTPClient mode it also queues SyncTracking rows per office in the same
 * list, so those rows are saved or dropped together with the product.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.AppContext;

using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Common;

using System.Windows.Forms;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
    {
        #region ILinkedPOS Members

        #region Masters & Setup

        #region Products

        /// <summary>
        /// Returns product rows for the given offices as a DataTable, with text in the current
        /// language. An empty office list returns noOrganizationOfficeIdFK before any query runs,
        /// and the DataTable is left as the caller passed it.
        /// </summary>
        public enReturnCode GetProductsList(List<int> _OfficesList, ref DataTable _DataTable, List<CDFilter> _FilterList, bool includeImages)
        {
            if (_OfficesList.Count < 1)
            {
                return enReturnCode.noOrganizationOfficeIdFK;
            }
            // A null filter list becomes a new list. A non-null list is the caller's own object,
            // so the ItemType filter added below stays in it after the call.
            if (_FilterList == null) { _FilterList = new List<CDFilter>(); }

            // The field-name match ignores case, so a caller filter on "itemtype" counts. In that
            // case it is kept unchanged and no default filter is added.
            if (!_FilterList.Exists(f => string.Compare(f.FieldName, "ItemType", true) == 0))
            {
                // The default filter is an integer EqualTo test against the numeric value of
                // enItemType.Product, stored as text.
                CDFilter iTypeFilter = new CDFilter();
                iTypeFilter.FieldName = "ItemType";
                iTypeFilter.ContentType = enContentType.CLR;
                iTypeFilter.CLRDataType = typeof(int).ToString();
                iTypeFilter.Operator = "EqualTo";
                iTypeFilter.Values.Add(((int)enItemType.Product).ToString());
                iTypeFilter.Values.Add(((int)enItemType.Product).ToString());

                _FilterList.Add(iTypeFilter);
            }

            // The request context carries only the office list and current language.
            // enItemType.PRODUCT is passed as the item type, and the table comes back through the
            // ref parameter.
            return m_DbContext.GetProductsList(new CRequestContext
            {
                Offices = _OfficesList,
                LanguageISO2 = CurrentLanguage.LanguageISO2
            }
            , (int)enItemType.PRODUCT, ref _DataTable, _FilterList, includeImages);
        }

        /// <summary>
        /// Paged variant that returns view models instead of a DataTable. The page number, page
        /// size and totalPages are passed straight through to m_DbContext, which fills totalPages
        /// by ref.
        /// </summary>
        public enReturnCode GetProductsList(List<int> _OfficesList, ref List<VMItem> _VMSku, List<CDFilter> _FilterList,
            int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode retVal = enReturnCode.Success;
            // _VMSku is replaced before any check, so the caller gets an empty list even on the
            // early return for an empty office list.
            _VMSku = new List<VMItem>();

            // This early return happens after _VMSku is replaced, so the caller still sees the
            // empty list from the line above.
            if (_OfficesList.Count < 1)
            {
                return retVal = enReturnCode.noOrganizationOfficeIdFK;
            }
            if (_FilterList == null) { _FilterList = new List<CDFilter>(); }

            // Same default ItemType filter as the DataTable overload, and it likewise stays in a
            // non-null caller list.
            if (!_FilterList.Exists(f => string.Compare(f.FieldName, "ItemType", true) == 0))
            {
                CDFilter iTypeFilter = new CDFilter();
                iTypeFilter.FieldName = "ItemType";
                iTypeFilter.ContentType = enContentType.CLR;
                iTypeFilter.CLRDataType = typeof(int).ToString();
                iTypeFilter.Operator = "EqualTo";
                iTypeFilter.Values.Add(((int)enItemType.Product).ToString());
                iTypeFilter.Values.Add(((int)enItemType.Product).ToString());

                _FilterList.Add(iTypeFilter);
            }

            // Starts null and is only filled through the ref argument below.
            List<Items> items = null;

            retVal = m_DbContext.GetProductsList(new CRequestContext
            {
                Offices = _OfficesList,
                LanguageISO2 = CurrentLanguage.LanguageISO2
            }
            , (int)enItemType.PRODUCT, ref items, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);

            // Conversion happens only when the query reported Success and returned a list. On any
            // other code, _VMSku stays empty and that code is returned unchanged.
            if (items != null && retVal == enReturnCode.Success)
            {
                foreach (Items itm in items)
                {
                    // Each Items entity is copied into a fresh VMItem, keeping the order returned
                    // by the database.
                    _VMSku.Add(CValueIjector.InjectFrom<VMItem>(new VMItem(), itm));
                }
            }

            return retVal;
        }

        /// <summary>
        /// Creates or edits one product depending on _Product.Action and returns the first
        /// non-Success code met. Any exception inside is logged and reported as
        /// GenericDatabaseError. An Action other than Create or Edit skips both branches, so an
        /// empty transaction list reaches SaveUpdateTransaction.
        /// </summary>
        public enReturnCode SaveUpdateProduct(VMItem _Product)
        {
            enReturnCode retVal = enReturnCode.Success;
            try
            {
                // The name must be 1 to 255 characters, and the unit-of-measure and category ids
                // must run from 0 to int.MaxValue. The first failing check decides the returned
                // code.
                if ((retVal = CValidator.ValidateString(_Product.ItemName, 1, 255)) != enReturnCode.Success) { return retVal; }
                if ((retVal = CValidator.ValidateInt(_Product.UnitOfMeasureIdFK.Value, 0, int.MaxValue)) != enReturnCode.Success) { return retVal; }
                if ((retVal = CValidator.ValidateInt(_Product.CategoryIdFK.Value, 0, int.MaxValue)) != enReturnCode.Success) { return retVal; }

                // A blank id, or one equal to Guid.Empty as text (compared ignoring case), is
                // replaced with a new GUID. This happens before the Action branches, so an Edit
                // with such an id looks up the new GUID.
                if (string.IsNullOrWhiteSpace(_Product.ItemIdPK) || string.Compare(_Product.ItemIdPK, Guid.Empty.ToString(), true) == 0)
                {
                    _Product.ItemIdPK = Guid.NewGuid().ToString();
                }

                // A null component list becomes empty so the loops below need no null checks.
                if (_Product.ProductItems == null) { _Product.ProductItems = new List<VMItemsCombo>(); }
                if (_Product.ProductItems.Count > 0)
                {
                    // Every component takes the product's id as its ItemsComboIdPK, so a component
                    // row is the pair of product id and component ItemIdFK.
                    foreach (VMItemsCombo vi in _Product.ProductItems)
                    {
                        vi.ItemsComboIdPK = _Product.ItemIdPK;
                    }
                }

                Items existingItem = null;
                // One timestamp is read once and stamped on every row built below. Only the edit
                // sync loop later moves it forward.
                DateTime currentTimeStamp = CDT.GetCurrentDateTime();

                // Collects all inserts, updates and deletes. Nothing reaches the database until
                // SaveUpdateTransaction applies the whole list at the end.
                DbEntityList trnList = new DbEntityList();

                // Create path: run the duplicate checks, fill in the audit fields, then queue the
                // item, its image, its components and, where licensed, sync rows.
                if (_Product.Action == enAction.Create)
                {
                    // The name check runs only when runtime settings forbid duplicate names. Any
                    // item found by name stops the create with ItemNameAlreadyExists.
                    if (!CRuntimeSettings.AllowDuplicateItemNames)
                    {
                        //check for existing Item with same name
                        if ((retVal = m_DbContext.GetFirstOrDefault<Items>(ref existingItem, new ExpressionWhere<string>(_Product.ItemName))) != enReturnCode.Success) { return retVal; }
                        if (existingItem != null) { return retVal = enReturnCode.ItemNameAlreadyExists; }
                    }

                    // Blank codes are skipped. A match on the item code, internal code or
                    // international code each returns the same DuplicateItemCode, so the caller
                    // cannot tell which code clashed.
                    if (!string.IsNullOrWhiteSpace(_Product.ItemCode))
                    {
                        if ((retVal = m_DbContext.GetFirstOrDefault<Items>(ref existingItem, new ItemByCode<string>(_Product.ItemCode))) != enReturnCode.Success) { return retVal; }
                        if (existingItem != null) { return retVal = enReturnCode.DuplicateItemCode; }
                    }

                    if (!string.IsNullOrWhiteSpace(_Product.InternalItemCode))
                    {
                        if ((retVal = m_DbContext.GetFirstOrDefault<Items>(ref existingItem, new ItemByInternalCode<string>(_Product.InternalItemCode))) != enReturnCode.Success) { return retVal; }
                        if (existingItem != null) { return retVal = enReturnCode.DuplicateItemCode; }
                    }

                    if (!string.IsNullOrWhiteSpace(_Product.InternationalItemCode))
                    {
                        if ((retVal = m_DbContext.GetFirstOrDefault<Items>(ref existingItem, new ItemByInternationalCode<string>(_Product.InternationalItemCode))) != enReturnCode.Success) { return retVal; }
                        if (existingItem != null) { return retVal = enReturnCode.DuplicateItemCode; }
                    }

                    // A new product uses its id as ItemTextId. Its owning office and both audit
                    // pairs are set here, overriding whatever the view model held.
                    _Product.ItemTextId = _Product.ItemIdPK;
                    _Product.ItemType = (int)enItemType.Product;
                    _Product.CreatedDate = currentTimeStamp;
                    _Product.CreatedBy = CurrentUser.UserId;
                    _Product.ModifiedDate = currentTimeStamp;
                    _Product.ModifiedBy = CurrentUser.UserId;
                    _Product.OfficeIdFK = CurrentUser.CurrentOffice;

                    //set sequence number
                    int maxSeqNum = 0;
                    // The return code of GetMaxId is kept in retVal and nothing after it reassigns
                    // retVal in this branch. So if the lookup fails, the check before saving skips
                    // the transaction and returns that code.
                    retVal = m_DbContext.GetMaxId("Items", "SequenceNumber", ref maxSeqNum);
                    // The next sequence number is the current maximum plus one. For example, a
                    // maximum of 41 gives 42, and a maximum left at its starting 0 gives 1.
                    _Product.SequenceNumber = maxSeqNum + 1;

                    // The entity is copied from the view model after all fields above are set, so
                    // the new id, type and audit values are included.
                    Items product = CValueIjector.InjectFrom<Items>(new Items(), _Product);
                    trnList.Insert(product);

                    ItemImages existingItmImgDefault = null;
                    // An image row is added only when DefaultImage is set, under a new GUID and
                    // the fixed ImageName "150x114".
                    if (_Product.DefaultImage != null)
                    {
                        existingItmImgDefault = new ItemImages() {
                            ItemImageIdPK = Guid.NewGuid().ToString(),
                            ItemIdFK = _Product.ItemIdPK,
                            ItemImage = _Product.DefaultImage,
                            ImageName = "150x114",//predefined
                            CreatedBy = CurrentUser.UserId,
                            ModifiedBy = CurrentUser.UserId,
                            CreatedDate = currentTimeStamp,
                            ModifiedDate = currentTimeStamp
                        };

                        trnList.Insert(existingItmImgDefault);
                    }

                    // One combo row is queued per component, keyed by the product id set earlier
                    // and the component's own ItemIdFK.
                    foreach (VMItemsCombo vm in _Product.ProductItems)
                    {
                        trnList.Insert(new ItemsCombo() {
                            ItemsComboIdPK = vm.ItemsComboIdPK,
                            ItemIdFK = vm.ItemIdFK,
                            ItemName = vm.ItemName,
                            ItemQuantity = vm.ItemQuantity,
                            CreatedDate = currentTimeStamp,
                            CreatedBy = CurrentUser.UserId,
                            ModifiedDate = currentTimeStamp,
                            ModifiedBy = CurrentUser.UserId
                        });
                    }

                    // Sync tracking rows are queued only when the license edition is Lite and the
                    // client mode is OLTPClient. Other setups save just the product rows.
                    if (CLicenseInfo.INSTANCE.Edition == enEdition.Lite && CLicenseInfo.INSTANCE.ClientMode == enClientMode.OLTPClient)
                    {
                        List<VMOrgOffices> offices = new List<VMOrgOffices>(); //do not filter
                        // A null filter asks for all offices. The return code is not checked, so a
                        // failed or empty lookup simply queues no sync rows.
                        GetOfficesList(ref offices, null);

                        if (offices?.Count > 0)
                        {
                            foreach (VMOrgOffices office in offices)
                            {
                                // Offices with a negative id are skipped and get no sync rows.
                                if (office.OfficeIdPK < 0) { continue; }

                                // Each office gets one Created row for the item, one for the image
                                // if any, and one per component. For example, three offices, an
                                // image and two components queue 3 × (1 + 1 + 2) = 12 rows.
                                trnList.Insert(new SyncTracking()
                                {
                                    EntityState = (int)enEntityState.NoChange,
                                    SyncEntityId = (int)enSyncEntity.Item,
                                    SyncFlag = (int)enSyncFlag.Created,
                                    RECID1CHAR36 = _Product.ItemIdPK,
                                    OfficeIdFK = office.OfficeIdPK,
                                    CREATEDON = currentTimeStamp,
                                    TICKCOUNT = currentTimeStamp.Ticks
                                });

                                if (_Product.DefaultImage != null && existingItmImgDefault != null)
                                {
                                    trnList.Insert(new SyncTracking()
                                    {
                                        EntityState = (int)enEntityState.NoChange,
                                        SyncEntityId = (int)enSyncEntity.ItemImageDefault,
                                        SyncFlag = (int)enSyncFlag.Created,
                                        RECID1CHAR36 = existingItmImgDefault.ItemImageIdPK,
                                        OfficeIdFK = office.OfficeIdPK,
                                        CREATEDON = currentTimeStamp,
                                        TICKCOUNT = currentTimeStamp.Ticks
                                    });
                                }

                                foreach (VMItemsCombo vm in _Product.ProductItems)
                                {
                                    // Components with a blank combo id or blank ItemIdFK get no
                                    // sync row, though their combo rows were still queued above.
                                    if (string.IsNullOrWhiteSpace(vm.ItemsComboIdPK) || string.IsNullOrWhiteSpace(vm.ItemIdFK)) { continue; }

                                    trnList.Insert(new SyncTracking()
                                    {
                                        EntityState = (int)enEntityState.NoChange,
                                        SyncEntityId = (int)enSyncEntity.ItemCombos,
                                        SyncFlag = (int)enSyncFlag.Created,
                                        RECID1CHAR36 = vm.ItemsComboIdPK,
                                        RECID2CHAR36 = vm.ItemIdFK,
                                        OfficeIdFK = office.OfficeIdPK,
                                        CREATEDON = currentTimeStamp,
                                        TICKCOUNT = currentTimeStamp.Ticks
                                    });
                                }
                            }
                        }
                    }
                }
                else if (_Product.Action == enAction.Edit)
                {
                    // On edit, ItemTextId is forced to match ItemIdPK, comparing ignoring case,
                    // before the entity is built from the view model.
                    if (string.Compare(_Product.ItemIdPK, _Product.ItemTextId, true) != 0) { _Product.ItemTextId = _Product.ItemIdPK; }

                    // The product must already exist. A failed lookup returns its own code, and a
                    // missing row returns PrimaryKeyIllegalValue.
                    if ((retVal = m_DbContext.GetFirstOrDefault<Items>(ref existingItem, new ItemById<string>(_Product.ItemIdPK))) != enReturnCode.Success) { return retVal; }
                    if (existingItem == null) { return retVal = enReturnCode.PrimaryKeyIllegalValue; }

                    if (!CRuntimeSettings.AllowDuplicateItemNames)
                    {
                        //check for existing Item with same name
                        Items duplItm = null;
                        if ((retVal = m_DbContext.GetFirstOrDefault<Items>(ref duplItm, new ExpressionWhere<string>(_Product.ItemName))) != enReturnCode.Success) { return retVal; }
                        // A name match is a conflict only when it belongs to a different item. Ids
                        // are compared ignoring case, so renaming to the product's own current
                        // name passes.
                        if (duplItm != null && string.Compare(existingItem.ItemIdPK, duplItm.ItemIdPK, true) != 0) { return retVal = enReturnCode.ItemNameAlreadyExists; }
                    }

                    // Only the modified pair, type and office are set here. CreatedDate and
                    // CreatedBy go into the update as the view model holds them.
                    _Product.ItemType = (int)enItemType.Product;
                    _Product.ModifiedDate = currentTimeStamp;
                    _Product.ModifiedBy = CurrentUser.UserId;
                    _Product.OfficeIdFK = CurrentUser.CurrentOffice;

                    // Each code check mirrors the create path, but a match on this same product's
                    // id is allowed.
                    if (!string.IsNullOrWhiteSpace(_Product.ItemCode))
                    {
                        Items duplItm = null;
                        if ((retVal = m_DbContext.GetFirstOrDefault<Items>(ref duplItm, new ItemByCode<string>(_Product.ItemCode))) != enReturnCode.Success) { return retVal; }
                        if (duplItm != null && string.Compare(duplItm.ItemIdPK, existingItem.ItemIdPK, true) != 0) { return retVal = enReturnCode.DuplicateItemCode; }
                    }

                    if (!string.IsNullOrWhiteSpace(_Product.InternalItemCode))
                    {
                        Items duplItm = null;
                        if ((retVal = m_DbContext.GetFirstOrDefault<Items>(ref duplItm, new ItemByInternalCode<string>(_Product.InternalItemCode))) != enReturnCode.Success) { return retVal; }
                        if (duplItm != null && string.Compare(duplItm.ItemIdPK, existingItem.ItemIdPK, true) != 0) { return retVal = enReturnCode.DuplicateItemCode; }
                    }

                    if (!string.IsNullOrWhiteSpace(_Product.InternationalItemCode))
                    {
                        Items duplItm = null;
                        if ((retVal = m_DbContext.GetFirstOrDefault<Items>(ref duplItm, new ItemByInternationalCode<string>(_Product.InternationalItemCode))) != enReturnCode.Success) { return retVal; }
                        if (duplItm != null && string.Compare(duplItm.ItemIdPK, existingItem.ItemIdPK, true) != 0 ) { return retVal = enReturnCode.DuplicateItemCode; }
                    }

                    Items product = CValueIjector.InjectFrom<Items>(new Items(), _Product);
                    // Queues an update of the whole Items row built from the view model.
                    trnList.Update(product);

                    //delete existing product items (IFKs)
                    List<ItemsCombo> existingProductItems = new List<ItemsCombo>();
                    // Loads the current components before the new ones are queued. Every one of
                    // them is queued for delete, so the component set is replaced wholesale rather
                    // than merged. The return code of this lookup is not checked.
                    m_DbContext.GetProductItems(m_RequestContext, (int)enItemType.PRODUCT, _Product.ItemIdPK, ref existingProductItems);
                    if (existingProductItems?.Count > 0)
                    {
                        foreach (ItemsCombo vm in existingProductItems)
                        {
                            trnList.Delete(vm);
                        }
                    }

                    // With no DefaultImage, the stored image is left untouched. With one, the
                    // existing image row is updated in place, or a new row is inserted when none
                    // is found.
                    ItemImages existingItmImgDefault = null;
                    if (_Product.DefaultImage != null)
                    {
                        m_DbContext.GetItemImage(m_RequestContext, _Product.ItemIdPK, ref existingItmImgDefault);
                        if (existingItmImgDefault != null)
                        {
                            existingItmImgDefault.ItemImage = _Product.DefaultImage;
                            existingItmImgDefault.ModifiedBy = CurrentUser.UserId;
                            existingItmImgDefault.ModifiedDate = currentTimeStamp;
                            trnList.Update(existingItmImgDefault);
                        }
                        else
                        {
                            existingItmImgDefault = new ItemImages()
                            {
                                ItemImageIdPK = Guid.NewGuid().ToString(),
                                ItemIdFK = _Product.ItemIdPK,
                                ItemImage = _Product.DefaultImage,
                                ImageName = "150x114",//predefined
                                CreatedBy = CurrentUser.UserId,
                                ModifiedBy = CurrentUser.UserId,
                                CreatedDate = currentTimeStamp,
                                ModifiedDate = currentTimeStamp,
                            };
                            trnList.Insert(existingItmImgDefault);
                        }
                    }

                    // The new components are queued as inserts after the deletes above, so the new
                    // set stands once the transaction applies the list in order.
                    foreach (VMItemsCombo vm in _Product.ProductItems)
                    {
                        trnList.Insert(new ItemsCombo()
                        {
                            ItemsComboIdPK = vm.ItemsComboIdPK,
                            ItemIdFK = vm.ItemIdFK,
                            ItemQuantity = vm.ItemQuantity,
                            CreatedDate = currentTimeStamp,
                            CreatedBy = CurrentUser.UserId,
                            ModifiedDate = currentTimeStamp,
                            ModifiedBy = CurrentUser.UserId
                        });
                    }

                    // Same license gate as the create path, but rows for the item and image are
                    // flagged Modified instead of Created.
                    if (CLicenseInfo.INSTANCE.Edition == enEdition.Lite && CLicenseInfo.INSTANCE.ClientMode == enClientMode.OLTPClient)
                    {
                        List<VMOrgOffices> offices = new List<VMOrgOffices>(); //do not filter
                        GetOfficesList(ref offices, null);

                        if (offices?.Count > 0)
                        {
                            foreach (VMOrgOffices office in offices)
                            {
                                // Negative office ids are skipped here as well.
                                if (office.OfficeIdPK < 0) { continue; }

                                trnList.Insert(new SyncTracking()
                                {
                                    EntityState = (int)enEntityState.NoChange,
                                    SyncEntityId = (int)enSyncEntity.Item,
                                    SyncFlag = (int)enSyncFlag.Modified,
                                    RECID1CHAR36 = existingItem.ItemIdPK,
                                    OfficeIdFK = office.OfficeIdPK,
                                    CREATEDON = currentTimeStamp,
                                    TICKCOUNT = currentTimeStamp.Ticks
                                });

                                if (_Product.DefaultImage != null && existingItmImgDefault != null)
                                {
                                    trnList.Insert(new SyncTracking()
                                    {
                                        EntityState = (int)enEntityState.NoChange,
                                        SyncEntityId = (int)enSyncEntity.ItemImageDefault,
                                        SyncFlag = (int)enSyncFlag.Modified,
                                        RECID1CHAR36 = existingItmImgDefault.ItemImageIdPK,
                                        OfficeIdFK = office.OfficeIdPK,
                                        CREATEDON = currentTimeStamp,
                                        TICKCOUNT = currentTimeStamp.Ticks
                                    });
                                }

                                //product components
                                List<VMItemsCombo> vmExistingProductItems = new List<VMItemsCombo>();
                                // Copies the new component list so each old component can be
                                // matched against it below.
                                foreach (VMItemsCombo vitm in _Product.ProductItems)
                                {
                                    vmExistingProductItems.Add(CValueIjector.InjectFrom<VMItemsCombo>(new VMItemsCombo(), vitm));
                                }

                                // An old component gets a Deleted sync row only when no new
                                // component has the same combo id and ItemIdFK, both compared
                                // ignoring case. Old components with a blank id are ignored.
                                foreach (ItemsCombo existingProcItm in existingProductItems)
                                {
                                    if (string.IsNullOrWhiteSpace(existingProcItm.ItemsComboIdPK) || string.IsNullOrWhiteSpace(existingProcItm.ItemIdFK)) { continue; }

                                    //old product components
                                    VMItemsCombo mtchdExistingProcItm = vmExistingProductItems.FirstOrDefault(epi => string.Compare(epi.ItemsComboIdPK, existingProcItm.ItemsComboIdPK, true) == 0
                                        && string.Compare(epi.ItemIdFK, existingProcItm.ItemIdFK, true) == 0);

                                    //if not found in new product components then soft delete
                                    if (mtchdExistingProcItm == null)
                                    {
                                        trnList.Insert(new SyncTracking()
                                        {
                                            EntityState = (int)enEntityState.NoChange,
                                            SyncEntityId = (int)enSyncEntity.ItemCombos,
                                            SyncFlag = (int)enSyncFlag.Deleted,
                                            RECID1CHAR36 = existingProcItm.ItemsComboIdPK,
                                            RECID2CHAR36 = existingProcItm.ItemIdFK,
                                            OfficeIdFK = office.OfficeIdPK,
                                            CREATEDON = currentTimeStamp,
                                            TICKCOUNT = currentTimeStamp.Ticks
                                        });
                                    }
                                }

                                // The timestamp moves forward 10 seconds inside the office loop,
                                // so it keeps growing office by office. With start time T and two
                                // offices, office 1's deletes are at T and its creates at T+10s.
                                // Office 2's item, image and deletes are at T+10s and its creates
                                // at T+20s.
                                currentTimeStamp = currentTimeStamp.AddSeconds(10); //we do this to put the new product components on the temp queue after the deleted product components
                                // A Created row is queued for every new component, not only for
                                // added ones. For example, old A,B and new B,C give Deleted for A
                                // and Created for B and C.
                                foreach (VMItemsCombo vm in _Product.ProductItems)
                                {
                                    // This skip tests the product id instead of the component's
                                    // combo id. RECID1CHAR36 below is likewise filled from the
                                    // product id.
                                    if (string.IsNullOrWhiteSpace(_Product.ItemIdPK) || string.IsNullOrWhiteSpace(vm.ItemIdFK)) { continue; }

                                    trnList.Insert(new SyncTracking()
                                    {
                                        EntityState = (int)enEntityState.NoChange,
                                        SyncEntityId = (int)enSyncEntity.ItemCombos,
                                        SyncFlag = (int)enSyncFlag.Created,
                                        RECID1CHAR36 = _Product.ItemIdPK,
                                        RECID2CHAR36 = vm.ItemIdFK,
                                        OfficeIdFK = office.OfficeIdPK,
                                        CREATEDON = currentTimeStamp,
                                        TICKCOUNT = currentTimeStamp.Ticks
                                    });
                                }
                            }
                        }
                    }
                }

                // The save runs only if nothing set a failing code after validation. In the create
                // path, that includes the GetMaxId result.
                if (retVal == enReturnCode.Success)
                {
                    retVal = m_DbContext.SaveUpdateTransaction(trnList);

                    // The cache is refreshed only after a successful transaction, and only for the
                    // current language.
                    if (retVal == enReturnCode.Success)
                    {
                        //refresh offline products cache on save/update success
                        CAppCache.INSTANCE.RefreshItemsAndProductsCache(CurrentLanguage.LanguageISO2);
                    }
                }
            }
            catch (Exception _e)
            {
                // Any exception, including one thrown by validation, a lookup or the save, is
                // logged first.
                CLoggingHelper.INSTANCE.Write(_e);
                retVal = enReturnCode.GenericDatabaseError;
            }
            // Returns Success, the first failing code, or GenericDatabaseError after an exception.
            return retVal;
        }
        #endregion Products
    }

    #endregion Masters & Setup
    #endregion ILinkedPOS Members
}
