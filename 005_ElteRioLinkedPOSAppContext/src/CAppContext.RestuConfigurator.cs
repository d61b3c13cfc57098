/*
 * Keeps restaurant departments, the links between departments and items, and menu lookups for
 * CAppContext. The write methods queue their inserts, updates and deletes in one DbEntityList and
 * hand it to m_DbContext.SaveUpdateTransaction, so a call's changes are committed together. On an
 * Enterprise edition running in Server client mode, they also queue SyncTracking rows: one per
 * change for each office whose id is not negative, all stamped with one timestamp. The read
 * methods copy database rows into view models keyed by OrderId, and department create, modify and
 * delete refresh the department cache after a successful commit.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ElteRio.LinkedPOS.AppContext
{
  public partial class CAppContext : CDisposable, ILinkedPOS
  {
    #region ILinkedPOS Members

    /// <summary>
    /// Link restaurant departments to items.
    /// </summary>
    /// <param name="_RestuDepartmentId"></param>
    /// <param name="_ItemsIdList"></param>
    /// <param name="_AddItems"></param>
    /// <returns></returns>
    public enReturnCode SaveUpdateRestuDepartmentItems(int _RestuDepartmentId, List<string> _ItemsIdList, bool _AddItems)
    {
      enReturnCode returnCode = enReturnCode.Successful;
      // Read once, so every SyncTracking row queued by this call carries the same CREATEDON and
      // TICKCOUNT.
      DateTime currentDateTime = CUtility.GetCurrentDateTime();
      DbEntityList dbEntityList = new DbEntityList();
      // deletedAssignments gathers the links queued for deletion, which are synced with a Delete
      // flag. deletedItems gathers the links queued for insertion, which are synced with a Create
      // flag.
      List<RestuDepartmentMenu> deletedAssignments = new List<RestuDepartmentMenu>();
      List<RestuDepartmentMenu> deletedItems = new List<RestuDepartmentMenu>();

      // A null or empty id list queues nothing, so the method returns Successful without touching
      // the database.
      if (_ItemsIdList?.Count > 0)
      {
        if (_AddItems)
        {
          List<Items> assignedItems = null;
          // Items already linked to the target department, used below to avoid inserting a link
          // that exists.
          m_DbContext.GetRestuDepartmentItems(m_RequestContext, _RestuDepartmentId, false, null, ref assignedItems);

          foreach (string itemId in _ItemsIdList)
          {
            List<RestuDepartmentMenu> itemRestuDepartmentList = null;
            // Every department this item is currently linked to.
            m_DbContext.GetItemRestuDepartments(m_RequestContext, itemId, ref itemRestuDepartmentList);
            if (itemRestuDepartmentList?.Count > 0)
            {
              foreach (RestuDepartmentMenu department in itemRestuDepartmentList)
              {
                // Links to any other department are deleted, so adding an item moves it rather
                // than sharing it. Example: adding item A to department 5 while A sits in
                // department 3 deletes (3, A) and inserts (5, A).
                if (department.RestuDepartmentIdFK != _RestuDepartmentId)
                {
                  dbEntityList.Delete(department);
                  deletedAssignments.Add(department);
                }
              }
            }
            // Item ids are compared case-insensitively. An item already in the target department
            // gets no insert and no Create sync row.
            if (!assignedItems.Exists(
              (Items itm) =>
              {
                return string.Compare(itm.ItemIdPK, itemId, true) == 0;
              }))
            {
              dbEntityList.Insert(
                new RestuDepartmentMenu()
                {
                  RestuDepartmentIdFK = _RestuDepartmentId,
                  ItemIdFK = itemId
                });
              // A separate entity with the same key is recorded for the sync rows, apart from the
              // one queued for insert.
              deletedItems.Add(new RestuDepartmentMenu()
              {
                RestuDepartmentIdFK = _RestuDepartmentId,
                ItemIdFK = itemId
              });
            }
          }
        }
        else       // Remove
        {
          // Removal builds key-only entities from the given ids without checking that the links
          // exist. Each id is queued for deletion and for a Delete sync row.
          foreach (string itemId in _ItemsIdList)
          {
            dbEntityList.Delete(new RestuDepartmentMenu()
            {
              RestuDepartmentIdFK = _RestuDepartmentId,
              ItemIdFK = itemId
            });
            deletedAssignments.Add(new RestuDepartmentMenu()
            {
              RestuDepartmentIdFK = _RestuDepartmentId,
              ItemIdFK = itemId
            });
          }
        }

        // Sync Tracking
        if (CLicenseInfo.INSTANCE.Edition == enEdition.Enterprise
          && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Server)
        {
          // Example: with offices 1 and 2, one moved item and one new link, each office gets one
          // Delete row and one Create row, so four rows in all.
          List<VMOrgOffices> orgOffices = new List<VMOrgOffices>();
          GetOfficesList(ref orgOffices, null);
          if (orgOffices?.Count > 0)
          {
            foreach (VMOrgOffices office in orgOffices)
            {
              // Offices with a negative id get no sync rows.
              if (office.OfficeIdPK >= 0)
              {
                foreach (RestuDepartmentMenu assignment in deletedAssignments)
                {
                  dbEntityList.Insert(new SyncTracking()
                  {
                    EntityState = (int)enEntityState.Created,
                    SyncEntityId = (byte)enSyncEntity.SYNC_ENTITY_RESTU_DEPT__ITEMS,
                    SyncFlag = (byte)enAction.Delete,
                    RECID1INT = assignment.RestuDepartmentIdFK,
                    RECID1CHAR36 = assignment.ItemIdFK,
                    OfficeIdFK = office.OfficeIdPK,
                    CREATEDON = currentDateTime,
                    TICKCOUNT = currentDateTime.Ticks
                  });
                }
                foreach (RestuDepartmentMenu item in deletedItems)
                {
                  dbEntityList.Insert(new SyncTracking()
                  {
                    EntityState = (int)enEntityState.Created,
                    SyncEntityId = (byte)enSyncEntity.SYNC_ENTITY_RESTU_DEPT__ITEMS,
                    SyncFlag = (byte)enAction.Create,
                    RECID1INT = item.RestuDepartmentIdFK,
                    RECID1CHAR36 = item.ItemIdFK,
                    OfficeIdFK = office.OfficeIdPK,
                    CREATEDON = currentDateTime,
                    TICKCOUNT = currentDateTime.Ticks
                  });
                }
              }
            }
          }
        }
      }

      // Nothing queued means no transaction is opened, and Successful is returned.
      if (dbEntityList.Count > 0)
      {
        returnCode = m_DbContext.SaveUpdateTransaction(dbEntityList);
      }
      return returnCode;
    }

    /// <summary>
    /// Creates, modifies or deletes a restaurant department.
    /// </summary>
    /// <param name="_Offices"></param>
    /// <param name="_RestuDepartment"></param>
    /// <returns></returns>
    public enReturnCode SaveUpdateRestuDepartment(List<int> _Offices,
                                              VMRestuDepartments _RestuDepartment)
    {
      enReturnCode returnCode = enReturnCode.Successful;

      DbEntityList dbEntityList = new DbEntityList();
      // The argument checks run before any database read, and each returns its own code.
      if (_RestuDepartment == null)
      {
        return (returnCode = enReturnCode.OneOfTheArgumentsIsInvalid);
      }

      if (string.IsNullOrWhiteSpace(_RestuDepartment.RestuDepartmentName))
      {
        return (returnCode = enReturnCode.RestuDepartmentNameRequired);
      }

      DateTime currentDateTime = CUtility.GetCurrentDateTime();

      List<RestuDepartments> departments = new List<RestuDepartments>();
      // All departments are loaded once and serve both the name-uniqueness check and the lookup by
      // id in each branch below.
      m_DbContext.GetRestuDepartments(m_RequestContext, ref departments, (byte)enRec.Plain);

      int memberTextId = (int)enPluTextIdPrefix.RestuDepartment;
      if (_RestuDepartment.Action == enAction.Create)
      {
        // The name match ignores case, so creating "bar" fails when "Bar" exists.
        if (departments.FirstOrDefault((RestuDepartments dep) => { return string.Compare(dep.RestuDepartmentName, _RestuDepartment.RestuDepartmentName, true) == 0; }) != null)
        {
          return (returnCode = enReturnCode.SameDepartmentNameExists);
        }

        int departmentId = 0;
        // The new id comes from the RestuDepartmentIdPK column of the RestuDepartments table. On
        // failure the method returns before anything is queued.
        returnCode = m_DbContext.GetNextMaxId("RestuDepartments", "RestuDepartmentIdPK", ref departmentId);
        if (returnCode != enReturnCode.Successful)
        {
          return returnCode;
        }

        // Departments hold no office, so the row is inserted on the first office's pass alone
        // (more would repeat its id); an empty list inserts nothing yet still commits the sync
        // rows.
        foreach (int officeId in _Offices)
        {
          // The new id is written back onto the caller's view model, which the Create sync rows
          // below read for RECID1INT.
          _RestuDepartment.RestuDepartmentIdPK = departmentId;
          RestuDepartments department;
          // The text id is built from the department prefix, the name and the new id, within
          // TextIdLen. The department starts active with OrderId equal to its id.
          dbEntityList.Insert(department = new RestuDepartments
          {
            RestuDepartmentIdPK = departmentId,
            RestuDepartmentTextId = CUtility.ExtractTextId(memberTextId.ToString(), _RestuDepartment.RestuDepartmentName, _RestuDepartment.RestuDepartmentIdPK.ToString(), (int)enColLen.TextIdLen),
            RestuDepartmentName = _RestuDepartment.RestuDepartmentName,
            OrderId = departmentId,
            IsActive = (byte)enYesNo.Yes
          });
          break;
        }

        // Sync Entity
        if (CLicenseInfo.INSTANCE.Edition == enEdition.Enterprise
          && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Server)
        {
          List<VMOrgOffices> orgOffices = new List<VMOrgOffices>();
          GetOfficesList(ref orgOffices, null);
          if (orgOffices?.Count > 0)
          {
            foreach (VMOrgOffices office in orgOffices)
            {
              if (office.OfficeIdPK >= 0)
              {
                dbEntityList.Insert(new SyncTracking()
                {
                  EntityState = (int)enEntityState.Created,
                  SyncEntityId = (byte)enSyncEntity.SYNC_ENTITY_RESTU_DEPARTMENT,
                  SyncFlag = (byte)enAction.Create,
                  RECID1INT = _RestuDepartment.RestuDepartmentIdPK,
                  OfficeIdFK = office.OfficeIdPK,
                  CREATEDON = currentDateTime,
                  TICKCOUNT = currentDateTime.Ticks
                });
              }
            }
          }
        }
      }
      else if (_RestuDepartment.Action == enAction.Modify)
      {
        // Modify needs an existing department with the same id, or it returns DataNotFound.
        RestuDepartments department = departments.FirstOrDefault((RestuDepartments dep) => { return dep.RestuDepartmentIdPK == _RestuDepartment.RestuDepartmentIdPK; });
        if (department == null)
        {
          return (returnCode = enReturnCode.DataNotFound);
        }
        // A department may keep its own name, but not take the name of another department,
        // ignoring case.
        if (departments.FirstOrDefault((RestuDepartments dep) => { return dep.RestuDepartmentIdPK != _RestuDepartment.RestuDepartmentIdPK && string.Compare(dep.RestuDepartmentName, _RestuDepartment.RestuDepartmentName, true) == 0; }) != null)
        {
          return (returnCode = enReturnCode.SameDepartmentNameExists);
        }

        // The text id is rebuilt from the new name so that it follows the rename.
        department.RestuDepartmentTextId = CUtility.ExtractTextId(memberTextId.ToString(), _RestuDepartment.RestuDepartmentName, department.RestuDepartmentIdPK.ToString(), (int)enColLen.TextIdLen);
        department.RestuDepartmentName = _RestuDepartment.RestuDepartmentName;
        dbEntityList.Update(department);

        // Sync Entity
        if (CLicenseInfo.INSTANCE.Edition == enEdition.Enterprise
          && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Server)
        {
          List<VMOrgOffices> orgOffices = new List<VMOrgOffices>();
          GetOfficesList(ref orgOffices, null);
          if (orgOffices?.Count > 0)
          {
            foreach (VMOrgOffices office in orgOffices)
            {
              if (office.OfficeIdPK >= 0)
              {
                dbEntityList.Insert(new SyncTracking()
                {
                  EntityState = (int)enEntityState.Created,
                  SyncEntityId = (byte)enSyncEntity.SYNC_ENTITY_RESTU_DEPARTMENT,
                  SyncFlag = (byte)enAction.Modify,
                  RECID1INT = department.RestuDepartmentIdPK,
                  OfficeIdFK = office.OfficeIdPK,
                  CREATEDON = currentDateTime,
                  TICKCOUNT = currentDateTime.Ticks
                });
              }
            }
          }
        }
      }
      else if (_RestuDepartment.Action == enAction.Delete)
      {
        RestuDepartments deleteDepartment = departments.FirstOrDefault((RestuDepartments dep) => { return dep.RestuDepartmentIdPK == _RestuDepartment.RestuDepartmentIdPK; });
        if (deleteDepartment == null)
        {
          return (returnCode = enReturnCode.DataNotFound);
        }
        // The department and its item links are deleted in the same transaction.
        dbEntityList.Delete(deleteDepartment);

        List<Items> assignedItems = null;
        // The linked items are read before the commit so that a link delete can be queued for each
        // one.
        m_DbContext.GetRestuDepartmentItems(m_RequestContext, deleteDepartment.RestuDepartmentIdPK, false, null, ref assignedItems);
        if (assignedItems?.Count > 0)
        {
          foreach (Items itm in assignedItems)
          {
            // Links are deleted through key-only entities made from the department id and item id.
            dbEntityList.Delete(new RestuDepartmentMenu()
            {
              RestuDepartmentIdFK = deleteDepartment.RestuDepartmentIdPK,
              ItemIdFK = itm.ItemIdPK
            });
          }
        }

        // Sync Entity
        if (CLicenseInfo.INSTANCE.Edition == enEdition.Enterprise
          && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Server)
        {
          List<VMOrgOffices> orgOffices = new List<VMOrgOffices>();
          GetOfficesList(ref orgOffices, null);
          if (orgOffices?.Count > 0)
          {
            foreach (VMOrgOffices office in orgOffices)
            {
              if (office.OfficeIdPK >= 0)
              {
                dbEntityList.Insert(new SyncTracking()
                {
                  EntityState = (int)enEntityState.Created,
                  SyncEntityId = (byte)enSyncEntity.SYNC_ENTITY_RESTU_DEPARTMENT,
                  SyncFlag = (byte)enAction.Delete,
                  RECID1INT = deleteDepartment.RestuDepartmentIdPK,
                  OfficeIdFK = office.OfficeIdPK,
                  CREATEDON = currentDateTime,
                  TICKCOUNT = currentDateTime.Ticks
                });

                // For each office, one department Delete row is queued, plus one link Delete row
                // per item that was linked.
                if (assignedItems?.Count > 0)
                {
                  foreach (Items itm in assignedItems)
                  {
                    dbEntityList.Insert(new SyncTracking()
                    {
                      EntityState = (int)enEntityState.Created,
                      SyncEntityId = (byte)enSyncEntity.SYNC_ENTITY_RESTU_DEPT__ITEMS,
                      SyncFlag = (byte)enAction.Delete,
                      RECID1INT = deleteDepartment.RestuDepartmentIdPK,
                      RECID1CHAR36 = itm.ItemIdPK,
                      OfficeIdFK = office.OfficeIdPK,
                      CREATEDON = currentDateTime,
                      TICKCOUNT = currentDateTime.Ticks
                    });
                  }
                }
              }
            }
          }
        }
      }

      // The commit runs for any Action. An Action other than Create, Modify or Delete reaches this
      // point with an empty list.
      returnCode = m_DbContext.SaveUpdateTransaction(dbEntityList);

      //If we succeeded, we need to refresh the cache
      if (returnCode == enReturnCode.Successful)
      {
        // The cache is refreshed only after a successful commit, for the current language's
        // two-letter code.
        CAppCache.INSTANCE.RefreshRestuDepartmentsCache(CurrentLanguage.LanguageISO2);
      }

      return returnCode;
    }

    /// <summary>
    /// Gets the restaurant menus.
    /// </summary>
    /// <param name="_MenuCategoryId"></param>
    /// <param name="_RestuManuItemsList"></param>
    /// <returns></returns>
    public enReturnCode GetRestuMenuItems(int _MenuCategoryId, ref SortedList<int, VMRestuMenu> _RestuManuItemsList)
    {
      enReturnCode returnCode = enReturnCode.Successful;
      // The output is replaced before the query, so callers get an empty list when the query fails
      // or returns no rows.
      _RestuManuItemsList = new SortedList<int, VMRestuMenu>();

      List<RestuMenu> list = null;
      returnCode = m_DbContext.GetRestuMenuItems(m_RequestContext, _MenuCategoryId, ref list);

      if (returnCode == enReturnCode.Successful && list != null)
      {
        foreach (RestuMenu pmi in list)
        {
          // Entries are keyed by OrderId. SortedList.Add throws an ArgumentException if two rows
          // share an OrderId in this category.
          _RestuManuItemsList.Add(pmi.OrderId, (VMRestuMenu)CValueIjector.InjectFrom(new VMRestuMenu(), pmi));
        }
      }
      return returnCode;
    }

    /// <summary>
    /// Gets the restaurant menus.
    /// </summary>
    /// <param name="_MenuName"></param>
    /// <param name="_RestuManuList"></param>
    /// <returns></returns>
    public enReturnCode GetRestuMenuItems(string _MenuName, ref Dictionary<int, SortedList<int, VMRestuMenu>> _RestuManuList)
    {
      enReturnCode returnCode = enReturnCode.Successful;
      // The output is a fresh dictionary even when the query fails.
      _RestuManuList = new Dictionary<int, SortedList<int, VMRestuMenu>>();

      List<RestuMenu> list = null;
      returnCode = m_DbContext.GetRestuMenuItems(m_RequestContext, _MenuName, ref list);
      if (returnCode == enReturnCode.Successful && list != null)
      {
        foreach (RestuMenu pmi in list)
        {
          // Rows are grouped by MenuCategoryIdFK, and each group is sorted by OrderId. Example:
          // rows (cat 2, order 5) and (cat 2, order 1) yield the key 2 holding orders 1 and 5.
          if (!_RestuManuList.ContainsKey(pmi.MenuCategoryIdFK))
          {
            _RestuManuList[pmi.MenuCategoryIdFK] = new SortedList<int, VMRestuMenu>();
          }
          // A repeated OrderId within one category throws from SortedList.Add.
          _RestuManuList[pmi.MenuCategoryIdFK].Add(pmi.OrderId, (VMRestuMenu)CValueIjector.InjectFrom(new VMRestuMenu(), pmi));
        }
      }
      return returnCode;
    }

    /// <summary>
    /// Gets the restaurant menu category items.
    /// </summary>
    /// <param name="_MenuCategoryId"></param>
    /// <param name="_MenuSubCategoryId"></param>
    /// <param name="_RestuManuSubCategoryItemsList"></param>
    /// <returns></returns>
    public enReturnCode GetRestuMenuSubCategoryItems(int _MenuCategoryId, int _MenuSubCategoryId, ref SortedList<int, VMRestuMenuSubCategoryItems> _RestuManuSubCategoryItemsList)
    {
      enReturnCode returnCode = enReturnCode.Successful;
      // Cleared first, so a failed query still leaves an empty list.
      _RestuManuSubCategoryItemsList = new SortedList<int, VMRestuMenuSubCategoryItems>();

      List<RestuMenuSubCategoryItems> list = null;
      returnCode = m_DbContext.GetRestuMenuSubCategoryItems(m_RequestContext, _MenuCategoryId, _MenuSubCategoryId, ref list);

      if (returnCode == enReturnCode.Successful && list != null)
      {
        foreach (RestuMenuSubCategoryItems scItems in list)
        {
          // Keyed by OrderId, with the same duplicate-key rule as the menu lookups above.
          _RestuManuSubCategoryItemsList.Add(scItems.OrderId, (VMRestuMenuSubCategoryItems)CValueIjector.InjectFrom(new VMRestuMenuSubCategoryItems(), scItems));
        }
      }
      return returnCode;
    }

    /// <summary>
    /// Save the settings of the department.
    /// </summary>
    /// <param name="_RestuDepartmentId"></param>
    /// <param name="_RestuDepartmentSettings"></param>
    /// <returns></returns>
    public enReturnCode SaveUpdateRestuDepartmentSettings(int _RestuDepartmentId, string _RestuDepartmentSettings)
    {
      enReturnCode returnCode = enReturnCode.Successful;
      List<RestuDepartments> departments = null;
      // The departments are read with the DisplayOnly record flag, unlike the Plain flag used when
      // saving a department.
      returnCode = m_DbContext.GetRestuDepartments(m_RequestContext, ref departments, (byte)enRec.DisplayOnly);

      if (departments?.Count > 0)
      {
        // An unknown department id saves nothing, and the method returns whatever code the
        // department read produced.
        RestuDepartments department = departments.FirstOrDefault((RestuDepartments dpt) => { return dpt.RestuDepartmentIdPK == _RestuDepartmentId; });
        if (department != null)
        {
          department.RestuDepartmentSettings = _RestuDepartmentSettings;
          // Only this one entity is saved, as Modified. No sync rows are queued and no cache is
          // refreshed.
          returnCode = m_DbContext.SaveUpdate<RestuDepartments>(department, enEntityState.Modified);
        }
      }

      return returnCode;
    }

    /// <summary>
    /// Update the menu name.
    /// </summary>
    /// <param name="_OldMenuName"></param>
    /// <param name="_NewMenuName"></param>
    /// <returns></returns>
    public enReturnCode UpdateMenuName(string _OldMenuName, string _NewMenuName)
    {
      enReturnCode returnCode = enReturnCode.Successful;
      // Blank names, or names that differ only in case, make this a no-op that returns Successful.
      if (!string.IsNullOrWhiteSpace(_OldMenuName) && !string.IsNullOrWhiteSpace(_NewMenuName) && (string.Compare(_OldMenuName, _NewMenuName, true) != 0))
      {
        DbEntityList dbEntityList = new DbEntityList();
        List<RestuMenuCategory> restuMenuCategories = null;
        returnCode = m_DbContext.GetRestuMenuCategories(m_RequestContext, _OldMenuName, ref restuMenuCategories);
        if (returnCode == enReturnCode.Successful && restuMenuCategories != null)
        {
          foreach (RestuMenuCategory restuMenuCategory in restuMenuCategories)
          {
            // Every menu category under the old menu name is renamed and queued for update.
            restuMenuCategory.MenuName = _NewMenuName;
            dbEntityList.Update(restuMenuCategory);
          }
        }

        // The Settings row whose SettingName equals the old menu name is deleted by key in the
        // same transaction as the renames.
        dbEntityList.Delete(new Settings() { SettingName = _OldMenuName });
        // The commit runs even when the category read failed, and its result replaces that read's
        // return code.
        returnCode = m_DbContext.SaveUpdateTransaction(dbEntityList);
      }
      return returnCode;
    }

    #endregion
  }
}
