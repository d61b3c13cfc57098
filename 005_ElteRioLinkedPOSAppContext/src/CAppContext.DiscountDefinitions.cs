/*
 * Exposes discount and profit-margin definitions to callers of the linked POS context by wrapping
 * m_DbContext reads and the shared SaveUpdateDiscountDefinition write. Save methods pick a table
 * id and a numeric kind, delegate the write, then refresh the matching CAppCache entry only after
 * an OK result. Read methods fetch database entities, fill missing auto-apply flags with 1 on the
 * discount reads and the profit-margin list, and copy the results into view models through
 * CValueIjector. List reads build a fresh CRequestContext from the caller's offices and the
 * current language, while most single-record and entity reads pass the shared m_RequestContext.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ElteRio.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS
    {
      #region "Discount"
      /// <summary>
      /// Writes through the shared saver with the invoice table id and kind 2. The invoice cache is
      /// rebuilt only when the save returns OK, so a failed save leaves the cached definitions as
      /// they were.
      /// </summary>
      public enReturnCode SaveUpdateInvoiceDiscountDefinition(VMDiscountDefinitions _VMDiscDefns, List<int> _Offices)
      {
         enReturnCode nResult = SaveUpdateDiscountDefinition(_VMDiscDefns, (int)enDBTables.InvoiceDiscountDefinitions, 2, _Offices);
         if (nResult == enReturnCode.OK)
         {
            // The refresh is keyed by the current language's ISO2 code.
            CAppCache.INSTANCE.RefreshInvoiceDiscountDefinationsCache(CurrentLanguage.LanguageISO2);
         }
         return nResult;
      }

      /// <summary>
      /// Reads one definition by id through m_RequestContext. _VMSku is replaced only when the read
      /// is OK and yields an entity; otherwise the caller's value stays as passed in, so callers
      /// should check the return code before using it.
      /// </summary>
      public enReturnCode GetInvoiceDiscountDefinition(int _DiscountDefId, ref VMDiscountDefinitions _VMSku)
      {
         DiscountDefinitions discDef = new DiscountDefinitions();
         // discDef is pre-allocated but passed by ref, so the database layer may replace it,
         // including with null, which the check below guards against.
         enReturnCode nResult = m_DbContext.GetDiscountDefination(m_RequestContext, _DiscountDefId, ref discDef);
         if ((nResult == enReturnCode.OK) && (discDef != null))
         {
            // Null auto-apply flags for the four order channels default to 1 before mapping, so
            // the view model never carries null for them. Example: a record with
            // AutoApplyRetailOrders = 0 and the other three null maps to 0, 1, 1, 1.
            if (!discDef.AutoApplyRetailOrders.HasValue) discDef.AutoApplyRetailOrders = 1;
            if (!discDef.AutoApplyRestuTakeAwayOrders.HasValue) discDef.AutoApplyRestuTakeAwayOrders = 1;
            if (!discDef.AutoApplyRestuDineInOrders.HasValue) discDef.AutoApplyRestuDineInOrders = 1;
            if (!discDef.AutoApplyRestuDeliveryOrders.HasValue) discDef.AutoApplyRestuDeliveryOrders = 1;
            // CValueIjector copies the entity's values into a new view model. The defaults were
            // written onto discDef itself above, so they are part of what gets copied.
            _VMSku = CValueIjector.InjectFrom<VMDiscountDefinitions>(new VMDiscountDefinitions(), discDef);
         }
         return nResult;
      }

      /// <summary>
      /// Appends mapped definitions to _VMDiscDefns rather than replacing it, so the list must
      /// already exist and any earlier contents are kept.
      /// </summary>
      public enReturnCode GetInvoiceDiscountDefinitionList(List<int> _OfficesList, ref List<VMDiscountDefinitions> _VMDiscDefns, List<CDFilter> _FilterList, ref DataTable _DataTable, bool _FillDataTable = false)
      {
         enReturnCode nReturnValue = enReturnCode.OK;
         // An empty office list ends the call with E_INVALID_OFFICE before any database access. A
         // null list would throw on Count.
         if (_OfficesList.Count < 1) return nReturnValue = enReturnCode.E_INVALID_OFFICE;

         List<DiscountDefinitions> discountDefinitionsList = null;
         // A new request context is built from the given offices instead of m_RequestContext, so
         // the query is scoped to _OfficesList and the current language. _FilterList, _DataTable
         // and _FillDataTable pass straight through to the database layer.
         nReturnValue = m_DbContext.GetInvoiceDiscountDefinationList(new CRequestContext
         {
            Offices = _OfficesList,
            LanguageISO2 = CurrentLanguage.LanguageISO2
         }, (int)enDBTables.InvoiceDiscountDefinitions, ref discountDefinitionsList, _FilterList, ref _DataTable, _FillDataTable);
         
         // On a non-OK result or a null list, nothing is appended and the database layer's code is
         // returned unchanged.
         if ((nReturnValue == enReturnCode.OK) && (discountDefinitionsList != null))
         {
            foreach (DiscountDefinitions def in discountDefinitionsList)
            {
               // Applies the same defaulting as the single read, row by row, so list and detail
               // views agree on unset channels.
               if (!def.AutoApplyRetailOrders.HasValue) def.AutoApplyRetailOrders = 1;
               if (!def.AutoApplyRestuTakeAwayOrders.HasValue) def.AutoApplyRestuTakeAwayOrders = 1;
               if (!def.AutoApplyRestuDineInOrders.HasValue) def.AutoApplyRestuDineInOrders = 1;
               if (!def.AutoApplyRestuDeliveryOrders.HasValue) def.AutoApplyRestuDeliveryOrders = 1;
               _VMDiscDefns.Add(CValueIjector.InjectFrom<VMDiscountDefinitions>(new VMDiscountDefinitions() { }, def));
            }
         }
         return nReturnValue;
      }

      /// <summary>
      /// Same flow as the invoice save, but with the item table id, kind 3 and the item cache.
      /// </summary>
      public enReturnCode SaveUpdateItemDiscountDefinition(VMDiscountDefinitions _VMDiscDefns, List<int> _Offices)
      {
         enReturnCode nResult = SaveUpdateDiscountDefinition(_VMDiscDefns, (int)enDBTables.ItemDiscountDefinitions, 3, _Offices);
         if (nResult == enReturnCode.OK)
         {
            CAppCache.INSTANCE.RefreshItemDiscountDefinationsCache(CurrentLanguage.LanguageISO2);
         }
         return nResult;
      }

      /// <summary>
      /// Same body as GetInvoiceDiscountDefinition: the same database call and the same defaults.
      /// Only the id selects the record, and no table id is passed.
      /// </summary>
      public enReturnCode GetItemDiscountDefinition(int _DiscountDefId, ref VMDiscountDefinitions _VMSku)
      {
         DiscountDefinitions discDef = new DiscountDefinitions();
         enReturnCode nResult = m_DbContext.GetDiscountDefination(m_RequestContext, _DiscountDefId, ref discDef);
         if ((nResult == enReturnCode.OK) && (discDef != null))
         {
            if (!discDef.AutoApplyRetailOrders.HasValue) discDef.AutoApplyRetailOrders = 1;
            if (!discDef.AutoApplyRestuTakeAwayOrders.HasValue) discDef.AutoApplyRestuTakeAwayOrders = 1;
            if (!discDef.AutoApplyRestuDineInOrders.HasValue) discDef.AutoApplyRestuDineInOrders = 1;
            if (!discDef.AutoApplyRestuDeliveryOrders.HasValue) discDef.AutoApplyRestuDeliveryOrders = 1;
            _VMSku = CValueIjector.InjectFrom<VMDiscountDefinitions>(new VMDiscountDefinitions(), discDef);
         }
         return nResult;
      }

      /// <summary>
      /// Mirrors the invoice list, but calls the item-specific database list method with the item
      /// table id.
      /// </summary>
      public enReturnCode GetItemDiscountDefinitionList(List<int> _OfficesList, ref List<VMDiscountDefinitions> _VMDiscDefns, List<CDFilter> _FilterList, ref DataTable _DataTable, bool _FillDataTable = false)
      {
         enReturnCode nReturnValue = enReturnCode.OK;
         if (_OfficesList.Count < 1) return nReturnValue = enReturnCode.E_INVALID_OFFICE;

         List<DiscountDefinitions> discountDefinitionsList = null;
         nReturnValue = m_DbContext.GetItemDiscountDefinationList(new CRequestContext
         {
            Offices = _OfficesList,
            LanguageISO2 = CurrentLanguage.LanguageISO2
         }, (int)enDBTables.ItemDiscountDefinitions, ref discountDefinitionsList, _FilterList, ref _DataTable, _FillDataTable);
         if ((nReturnValue == enReturnCode.OK) && (discountDefinitionsList != null))
         {
            foreach (DiscountDefinitions def in discountDefinitionsList)
            {
               if (!def.AutoApplyRetailOrders.HasValue) def.AutoApplyRetailOrders = 1;
               if (!def.AutoApplyRestuTakeAwayOrders.HasValue) def.AutoApplyRestuTakeAwayOrders = 1;
               if (!def.AutoApplyRestuDineInOrders.HasValue) def.AutoApplyRestuDineInOrders = 1;
               if (!def.AutoApplyRestuDeliveryOrders.HasValue) def.AutoApplyRestuDeliveryOrders = 1;
               _VMDiscDefns.Add(CValueIjector.InjectFrom<VMDiscountDefinitions>(new VMDiscountDefinitions() { }, def));
            }
         }
         return nReturnValue;
      }

      /// <summary>
      /// The customer save uses the customer table id with kind 1.
      /// </summary>
      public enReturnCode SaveUpdateCustomerDiscountDefinition(VMDiscountDefinitions _VMDiscDefns, List<int> _Offices)
      {
         enReturnCode nResult = SaveUpdateDiscountDefinition(_VMDiscDefns, (int)enDBTables.CustomerDiscountDefinitions, 1, _Offices);
         if (nResult == enReturnCode.OK)
         {
            CAppCache.INSTANCE.RefreshCustomerDiscountDefinationsCache(CurrentLanguage.LanguageISO2);
         }
         return nResult;
      }

      /// <summary>
      /// Writes to the same customer table as SaveUpdateCustomerDiscountDefinition, but with kind
      /// 8. It then refreshes the separate customer-item cache instead of the customer one.
      /// </summary>
      public enReturnCode SaveUpdateCustomerItemDiscountDefinition(VMDiscountDefinitions _VMDiscDefns, List<int> _Offices)
      {
         enReturnCode nResult = SaveUpdateDiscountDefinition(_VMDiscDefns, (int)enDBTables.CustomerDiscountDefinitions, 8, _Offices);
         if (nResult == enReturnCode.OK)
         {
            CAppCache.INSTANCE.RefreshCustomerItemDiscountDefinationsCache(CurrentLanguage.LanguageISO2);
         }
         return nResult;
      }

      /// <summary>
      /// Same body as the invoice and item single reads.
      /// </summary>
      public enReturnCode GetCustomerDiscountDefinition(int _DiscountDefId, ref VMDiscountDefinitions _VMSku)
      {
         DiscountDefinitions discDef = new DiscountDefinitions();
         enReturnCode nResult = m_DbContext.GetDiscountDefination(m_RequestContext, _DiscountDefId, ref discDef);
         if ((nResult == enReturnCode.OK) && (discDef != null))
         {
            if (!discDef.AutoApplyRetailOrders.HasValue) discDef.AutoApplyRetailOrders = 1;
            if (!discDef.AutoApplyRestuTakeAwayOrders.HasValue) discDef.AutoApplyRestuTakeAwayOrders = 1;
            if (!discDef.AutoApplyRestuDineInOrders.HasValue) discDef.AutoApplyRestuDineInOrders = 1;
            if (!discDef.AutoApplyRestuDeliveryOrders.HasValue) discDef.AutoApplyRestuDeliveryOrders = 1;
            _VMSku = CValueIjector.InjectFrom<VMDiscountDefinitions>(new VMDiscountDefinitions(), discDef);
         }
         return nResult;
      }

      /// <summary>
      /// Customer list read with the same office guard, flag defaults and append behaviour as the
      /// invoice list.
      /// </summary>
      public enReturnCode GetCustomerDiscountDefinitionList(List<int> _OfficesList, ref List<VMDiscountDefinitions> _VMDiscDefns, List<CDFilter> _FilterList, ref DataTable _DataTable, bool _FillDataTable = false)
      {
         enReturnCode nReturnValue = enReturnCode.OK;
         if (_OfficesList.Count < 1) return nReturnValue = enReturnCode.E_INVALID_OFFICE;

         List<DiscountDefinitions> discountDefinitionsList = null;
         nReturnValue = m_DbContext.GetCustomerDiscountDefinationList(new CRequestContext
         {
            Offices = _OfficesList,
            LanguageISO2 = CurrentLanguage.LanguageISO2
         }, (int)enDBTables.CustomerDiscountDefinitions, ref discountDefinitionsList, _FilterList, ref _DataTable, _FillDataTable);
         if ((nReturnValue == enReturnCode.OK) && (discountDefinitionsList != null))
         {
            foreach (DiscountDefinitions def in discountDefinitionsList)
            {
               if (!def.AutoApplyRetailOrders.HasValue) def.AutoApplyRetailOrders = 1;
               if (!def.AutoApplyRestuTakeAwayOrders.HasValue) def.AutoApplyRestuTakeAwayOrders = 1;
               if (!def.AutoApplyRestuDineInOrders.HasValue) def.AutoApplyRestuDineInOrders = 1;
               if (!def.AutoApplyRestuDeliveryOrders.HasValue) def.AutoApplyRestuDeliveryOrders = 1;
               _VMDiscDefns.Add(CValueIjector.InjectFrom<VMDiscountDefinitions>(new VMDiscountDefinitions() { }, def));
            }
         }
         return nReturnValue;
      }

      /// <summary>
      /// Retrieves the customer item discount definition list based on the provided parameters.
      /// </summary>
      /// <param name="_OfficesList">The list of offices.</param>
      /// <param name="_VMDiscDefns">The list of discount definitions for the customer item.</param>
      /// <param name="_FilterList">The list of filters to apply.</param>
      /// <param name="_DataTable">The data table containing the customer item discount definition list.</param>
      /// <param name="_FillDataTable">Indicates whether to fill the data table.</param>
      /// <returns>The return code indicating the success or failure of the operation.</returns>
      public enReturnCode GetCustomerItemDiscountDefinitionList(List<int> _OfficesList, ref List<VMDiscountDefinitions> _VMDiscDefns, List<CDFilter> _FilterList, ref DataTable _DataTable, bool _FillDataTable = false)
      {
         enReturnCode nReturnValue = enReturnCode.OK;
         if (_OfficesList.Count < 1) return nReturnValue = enReturnCode.E_INVALID_OFFICE;

         List<DiscountDefinitions> discountDefinitionsList = null;
         // Passes the customer table id, as the customer list does. Only the database method
         // called differs.
         nReturnValue = m_DbContext.GetCustomerItemDiscountDefinationList(new CRequestContext
         {
            Offices = _OfficesList,
            LanguageISO2 = CurrentLanguage.LanguageISO2
         }, (int)enDBTables.CustomerDiscountDefinitions, ref discountDefinitionsList, _FilterList, ref _DataTable, _FillDataTable);
         if ((nReturnValue == enReturnCode.OK) && (discountDefinitionsList != null))
         {
            foreach (DiscountDefinitions def in discountDefinitionsList)
            {
               if (!def.AutoApplyRetailOrders.HasValue) def.AutoApplyRetailOrders = 1;
               if (!def.AutoApplyRestuTakeAwayOrders.HasValue) def.AutoApplyRestuTakeAwayOrders = 1;
               if (!def.AutoApplyRestuDineInOrders.HasValue) def.AutoApplyRestuDineInOrders = 1;
               if (!def.AutoApplyRestuDeliveryOrders.HasValue) def.AutoApplyRestuDeliveryOrders = 1;
               _VMDiscDefns.Add(CValueIjector.InjectFrom<VMDiscountDefinitions>(new VMDiscountDefinitions() { }, def));
            }
         }
         return nReturnValue;
      }

      /// <summary>
      /// The output list is replaced with a new empty list before the fetch. Callers therefore get
      /// an empty list, not null or stale items, when the read fails or finds nothing.
      /// </summary>
      public enReturnCode GetDiscountEntities(int nDiscountDefId, ref List<VMDiscountEntity> _DiscountEntitiesList)
      {
         enReturnCode nReturnValue = enReturnCode.OK;
         _DiscountEntitiesList = new List<VMDiscountEntity>();
         List<DiscountEntities> lstDiscountEntities = new List<DiscountEntities>();
         nReturnValue = m_DbContext.GetDiscountEntities(m_RequestContext, nDiscountDefId, ref lstDiscountEntities);
         if ((nReturnValue == enReturnCode.OK) && (lstDiscountEntities != null))
         {
            foreach (DiscountEntities entity in lstDiscountEntities)
            {
               // Each database entity is copied into its own new view model.
               _DiscountEntitiesList.Add(CValueIjector.InjectFrom<VMDiscountEntity>(new VMDiscountEntity { }, entity));
            }
         }

         return nReturnValue;
      }

      /// <summary>
      /// Builds advanced options for a definition in two steps. It first compiles property rows
      /// into a fresh options object, then attaches the definition's entities. The return value
      /// reflects only the properties fetch; the result of the entities fetch is not passed back.
      /// </summary>
      public enReturnCode GetDiscountDefinitionProperties(int nDiscountDefId, ref CDiscountAdvancedOptions _DiscountAdvancedOptions)
      {
         enReturnCode nReturnValue = enReturnCode.OK;
         _DiscountAdvancedOptions = new CDiscountAdvancedOptions();

         List<DiscountDefinitionProperties> lstDiscountDefinitionProperties = new List<DiscountDefinitionProperties>();
         nReturnValue = m_DbContext.GetDiscountDefinitionProperties(nDiscountDefId, ref lstDiscountDefinitionProperties);

         // Runs whatever nReturnValue is, on the list the fetch left in place.
         AppContextExtensionMethods.CompileDiscountDefinitionProperties(_DiscountAdvancedOptions, lstDiscountDefinitionProperties);

         List<VMDiscountEntity> discountEntities = new List<VMDiscountEntity>();
         GetDiscountEntities(nDiscountDefId, ref discountEntities);
         // GetDiscountEntities always assigns a new list, so this check in practice skips the loop
         // only when no entities came back.
         if (discountEntities?.Count > 0)
         {
            foreach (VMDiscountEntity entity in discountEntities)
            {
               // Each entity is keyed by its DiscountEntityIdFK, not by its position in the
               // fetched list.
               _DiscountAdvancedOptions.DiscountEntities.Add(entity.DiscountEntityIdFK, entity);
            }
         }

         return nReturnValue;
      }
      #endregion

      #region "Profit Margin"
      /// <summary>
      /// Unlike the profit-margin list, this single read does not default null auto-apply flags, so
      /// the view model gets whatever the entity holds. _ProfitMarginDefinition is set only on an
      /// OK result with a non-null entity; otherwise it keeps the caller's value.
      /// </summary>
      public enReturnCode GetProfitMarginDefination(int _ProfitMarginDefId, ref VMProfitMarginDefinition _ProfitMarginDefinition)
      {
         ProfitMarginDefinitions pm = null;
         enReturnCode nReturnValue = m_DbContext.GetProfitMarginDefination(m_RequestContext, _ProfitMarginDefId, ref pm);

         if ((nReturnValue == enReturnCode.OK) && (pm != null))
         {
            _ProfitMarginDefinition = CValueIjector.InjectFrom<VMProfitMarginDefinition>(new VMProfitMarginDefinition { }, pm);
         }

         return nReturnValue;
      }

      /// <summary>
      /// Same contract as the discount lists: an empty office list returns E_INVALID_OFFICE, and
      /// mapped rows are appended to the caller's existing _VMSku.
      /// </summary>
      public enReturnCode GetProfitMarginDefinitionList(List<int> _OfficesList, ref List<VMProfitMarginDefinition> _VMSku, List<CDFilter> _FilterList, ref DataTable _DataTable, bool _FillDataTable = false)
      {
         enReturnCode nReturnValue = enReturnCode.OK;
         if (_OfficesList.Count < 1) return nReturnValue = enReturnCode.E_INVALID_OFFICE;

         List<ProfitMarginDefinitions> profitMarginDefinitionsList = null;
         // Passes the numeric literals 40 and 9 instead of an enDBTables value, alongside an
         // offices-and-language context built for this call.
         nReturnValue = m_DbContext.GetProfitMarginDefinationList(new CRequestContext
         {
            Offices = _OfficesList,
            LanguageISO2 = CurrentLanguage.LanguageISO2
         }, 40,
         9,
         ref profitMarginDefinitionsList, _FilterList, ref _DataTable, _FillDataTable);
         if ((nReturnValue == enReturnCode.OK) && (profitMarginDefinitionsList != null))
         {
            foreach (ProfitMarginDefinitions def in profitMarginDefinitionsList)
            {
               // Defaults null channel flags to 1, as the discount lists do, before each row is
               // mapped and appended.
               if (!def.AutoApplyRetailOrders.HasValue) def.AutoApplyRetailOrders = 1;
               if (!def.AutoApplyRestuTakeAwayOrders.HasValue) def.AutoApplyRestuTakeAwayOrders = 1;
               if (!def.AutoApplyRestuDineInOrders.HasValue) def.AutoApplyRestuDineInOrders = 1;
               if (!def.AutoApplyRestuDeliveryOrders.HasValue) def.AutoApplyRestuDeliveryOrders = 1;
               _VMSku.Add(CValueIjector.InjectFrom<VMProfitMarginDefinition>(new VMProfitMarginDefinition() { }, def));
            }
         }
         return nReturnValue;
      }

      /// <summary>
      /// Follows the GetDiscountEntities pattern: the output list is reset first, and
      /// nDiscountDefId is passed as the definition id to the profit-margin entity query.
      /// </summary>
      public enReturnCode GetProfitMarginEntities(int nDiscountDefId, ref List<VMProfitMarginEntity> _ProfitMarginEntitiesList)
      {
         enReturnCode nReturnValue = enReturnCode.OK;
         _ProfitMarginEntitiesList = new List<VMProfitMarginEntity>();
         List<ProfitMarginEntities> lstProfitMarginEntities = new List<ProfitMarginEntities>();
         nReturnValue = m_DbContext.GetProfitMarginEntities(m_RequestContext, nDiscountDefId, ref lstProfitMarginEntities);
         if ((nReturnValue == enReturnCode.OK) && (lstProfitMarginEntities != null))
         {
            foreach (ProfitMarginEntities entity in lstProfitMarginEntities)
            {
               // Each profit-margin entity is copied into its own new view model. Nothing is
               // appended when the fetch is not OK or returns null.
               _ProfitMarginEntitiesList.Add(CValueIjector.InjectFrom<VMProfitMarginEntity>(new VMProfitMarginEntity { }, entity));
            }
         }

         return nReturnValue;
      }
      #endregion
   }
}
