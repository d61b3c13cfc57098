/*
 * Loads property-unit data (amenities, services and service taxes) and reservation data through
 * the database context, copying each entity into its view-model with CValueIjector and returning
 * an enReturnCode. Most readers take a ref output, reset it to a new empty list first, and return
 * the status of their last query. SaveUpdatePropertyUnit rewrites the whole unit setup. It queues
 * deletes of stored definition and child rows, then inserts the supplied definitions and their
 * children, and sends everything in one SaveUpdateTransaction call. GetPropertyReservation builds
 * a full reservation by calling GetPropertyReservationOnly and then attaching billing lines with
 * their taxes, loyalty discounts and payments.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ShopifySharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio, IDisposable
    {
        /// <summary>
        /// Looks up the unit's definition by floor and unit id, then the amenities linked to that
        /// definition's key. If no definition matches, the list stays empty and the first query's
        /// code is returned. The output list is replaced at the start, so it is empty when a query
        /// fails.
        /// </summary>
        public enReturnCode GetPropertyAmenities(int _PropertyFloorId, int _PropertyUnitId, ref List<VMPropertyAmenities> _PropertyAmenitiesList)
        {
            enReturnCode result = enReturnCode.Success;
            _PropertyAmenitiesList = new List<VMPropertyAmenities>();
            PropertyDefinitions propertyDefinitions = null;
            // The null check below treats a still-null propertyDefinitions as meaning no unit
            // matched this floor and unit.
            result = m_DbContext.GetFirstOrDefault<PropertyDefinitions>(ref propertyDefinitions, (Expression<Func<PropertyDefinitions, bool>>)((PropertyDefinitions x) => x.PropertyFloorId == _PropertyFloorId && x.PropertyUnitId == _PropertyUnitId));
            if (propertyDefinitions != null)
            {
                List<PropertyAmenities> list = null;
                // Amenities are linked to the definition key, not directly to floor and unit, so
                // the definition must be resolved first.
                result = m_DbContext.GetList<PropertyAmenities>(ref list, (Expression<Func<PropertyAmenities, bool>>)((PropertyAmenities x) => x.PropertyDefinitionIdFK == propertyDefinitions.PropertyDefinitionIdPK));
                if (list?.Count > 0)
                {
                    foreach (PropertyAmenities item in list)
                    {
                        _PropertyAmenitiesList.Add(CValueIjector.InjectFrom<VMPropertyAmenities>(new VMPropertyAmenities(), item));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Reads one service by key, plus its tax rows. Any nonzero code from the database context
        /// ends the method at once. If no service matches, _PropertyService is left as the caller
        /// passed it and the status is returned.
        /// </summary>
        public enReturnCode GetPropertyService(int _PropertyServiceId, ref VMLSTPropertyServices _PropertyService)
        {
            enReturnCode result = enReturnCode.Success;
            LSTPropertyServices lSTPropertyServices = null;
            result = m_DbContext.GetFirstOrDefault<LSTPropertyServices>(ref lSTPropertyServices, (Expression<Func<LSTPropertyServices, bool>>)((LSTPropertyServices x) => x.PropertyServiceIdPK == _PropertyServiceId));
            if (result != 0)
            {
                return result;
            }
            if (lSTPropertyServices != null)
            {
                // Taxes are appended to this freshly injected view-model, so the result carries
                // only the tax rows whose service key is _PropertyServiceId.
                _PropertyService = CValueIjector.InjectFrom<VMLSTPropertyServices>(new VMLSTPropertyServices(), lSTPropertyServices);
                List<PropertyServiceTaxes> list = null;
                result = m_DbContext.GetList<PropertyServiceTaxes>(ref list, (Expression<Func<PropertyServiceTaxes, bool>>)((PropertyServiceTaxes x) => x.PropertyServiceIdFK == _PropertyServiceId));
                if (result != 0)
                {
                    return result;
                }
                if (list?.Count > 0)
                {
                    foreach (PropertyServiceTaxes item in list)
                    {
                        _PropertyService.PropertyServiceTaxes.Add(CValueIjector.InjectFrom<VMPropertyServiceTaxes>(new VMPropertyServiceTaxes(), item));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the services for a definition key the caller already knows. The floor/unit
        /// overload below resolves that key first.
        /// </summary>
        public enReturnCode GetPropertyServices(int _PropertyDefinitionId, ref List<VMPropertyServices> _PropertyServicesList)
        {
            enReturnCode result = enReturnCode.Success;
            _PropertyServicesList = new List<VMPropertyServices>();
            List<PropertyServices> list = null;
            result = m_DbContext.GetList<PropertyServices>(ref list, (Expression<Func<PropertyServices, bool>>)((PropertyServices x) => x.PropertyDefinitionIdFK == _PropertyDefinitionId));
            if (list?.Count > 0)
            {
                foreach (PropertyServices item in list)
                {
                    _PropertyServicesList.Add(CValueIjector.InjectFrom<VMPropertyServices>(new VMPropertyServices(), item));
                }
            }
            return result;
        }
        /// <summary>
        /// Uses the same two-step lookup as GetPropertyAmenities: floor and unit select the
        /// definition, and its key then filters the services.
        /// </summary>
        public enReturnCode GetPropertyServices(int _PropertyFloorId, int _PropertyUnitId, ref List<VMPropertyServices> _PropertyServicesList)
        {
            enReturnCode result = enReturnCode.Success;
            _PropertyServicesList = new List<VMPropertyServices>();
            PropertyDefinitions propertyDefinitions = null;
            result = m_DbContext.GetFirstOrDefault<PropertyDefinitions>(ref propertyDefinitions, (Expression<Func<PropertyDefinitions, bool>>)((PropertyDefinitions x) => x.PropertyFloorId == _PropertyFloorId && x.PropertyUnitId == _PropertyUnitId));
            if (propertyDefinitions != null)
            {
                List<PropertyServices> list = null;
                result = m_DbContext.GetList<PropertyServices>(ref list, (Expression<Func<PropertyServices, bool>>)((PropertyServices x) => x.PropertyDefinitionIdFK == propertyDefinitions.PropertyDefinitionIdPK));
                if (list?.Count > 0)
                {
                    foreach (PropertyServices item in list)
                    {
                        _PropertyServicesList.Add(CValueIjector.InjectFrom<VMPropertyServices>(new VMPropertyServices(), item));
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Replaces the whole stored unit setup with _PropertyDefinitionsList; a null or empty list
        /// does nothing and returns Success. The caller's view-models are changed in place. Each
        /// unit gets its definition key, and its taxes, charges and services get that key as their
        /// foreign key.
        /// </summary>
        public enReturnCode SaveUpdatePropertyUnit(List<VMPropertyDefinitions> _PropertyDefinitionsList)
        {
            enReturnCode result = enReturnCode.Success;
            if (_PropertyDefinitionsList?.Count > 0)
            {
                int maxId = 0;
                // Starting point for key allocation. It is raised below to the largest stored key,
                // so new keys never reuse one already in the table.
                m_DbContext.GetMaxId("PropertyDefinitions", "PropertyDefinitionIdPK", ref maxId, 0);
                DbEntityList dbEntityList = new DbEntityList();
                PropertyDefinitions propertyDefinitions = null;
                List<PropertyDefinitions> list = null;
                List<PropertyAmenities> storedAmenities = null;
                List<PropertyServices> storedServices = null;
                List<PropertyUnitCharges> storedUnitCharges = null;
                List<PropertyUnitTaxes> storedUnitTaxes = null;
                // Null filters load every row of each table, not only rows for the units in the
                // input. All of them are queued for deletion, and units absent from the input are
                // not re-inserted.
                m_DbContext.GetList(ref list, null);
                m_DbContext.GetList(ref storedAmenities, null);
                m_DbContext.GetList(ref storedServices, null);
                m_DbContext.GetList(ref storedUnitCharges, null);
                m_DbContext.GetList(ref storedUnitTaxes, null);
                if (list?.Count > 0)
                {
                    foreach (PropertyDefinitions item in list)
                    {
                        dbEntityList.Delete(item);
                        if (item.PropertyDefinitionIdPK > maxId)
                        {
                            maxId = item.PropertyDefinitionIdPK;
                        }
                        // An input unit with the same floor and unit as a stored one takes over
                        // the stored key, even if it arrived with a negative key, so each floor
                        // and unit keeps the same definition key across saves. Example: a stored
                        // row with key 3 at floor 1 unit 2 gives the input for floor 1 unit 2 key
                        // 3.
                        foreach (VMPropertyDefinitions propertyDefinitions2 in _PropertyDefinitionsList)
                        {
                            if (propertyDefinitions2.PropertyFloorId == item.PropertyFloorId && propertyDefinitions2.PropertyUnitId == item.PropertyUnitId)
                            {
                                propertyDefinitions2.PropertyDefinitionIdPK = item.PropertyDefinitionIdPK;
                            }
                        }
                    }
                }
                // Child rows of every unit are deleted as well and re-created below from the input
                // view-models.
                if (storedUnitCharges?.Count > 0)
                {
                    foreach (PropertyUnitCharges storedUnitCharge in storedUnitCharges)
                    {
                        dbEntityList.Delete(storedUnitCharge);
                    }
                }
                if (storedUnitTaxes?.Count > 0)
                {
                    foreach (PropertyUnitTaxes storedUnitTax in storedUnitTaxes)
                    {
                        dbEntityList.Delete(storedUnitTax);
                    }
                }
                if (storedAmenities?.Count > 0)
                {
                    foreach (PropertyAmenities storedAmenity in storedAmenities)
                    {
                        dbEntityList.Delete(storedAmenity);
                    }
                }
                if (storedServices?.Count > 0)
                {
                    foreach (PropertyServices storedService in storedServices)
                    {
                        dbEntityList.Delete(storedService);
                    }
                }
                // Every input unit is inserted. A non-negative key that matched no stored unit is
                // kept as given.
                foreach (VMPropertyDefinitions unitDefinition in _PropertyDefinitionsList)
                {
                    // A negative key marks a new unit that matched nothing above, and keys are
                    // handed out in list order. Example: with 7 as the largest stored key, two new
                    // units get keys 8 and 9.
                    if (unitDefinition.PropertyDefinitionIdPK < 0)
                    {
                        maxId++;
                        unitDefinition.PropertyDefinitionIdPK = maxId;
                    }
                    // The definition is queued before its children, and its key is copied into
                    // each child below so the children point at it.
                    propertyDefinitions = CValueIjector.InjectFrom<PropertyDefinitions>(new PropertyDefinitions(), unitDefinition);
                    dbEntityList.Insert(propertyDefinitions);
                    if (unitDefinition.PropertyUnitTaxes?.Count > 0)
                    {
                        foreach (VMPropertyUnitTaxes propertyUnitTax in unitDefinition.PropertyUnitTaxes)
                        {
                            propertyUnitTax.PropertyDefinitionIdFK = unitDefinition.PropertyDefinitionIdPK;
                            dbEntityList.Insert(CValueIjector.InjectFrom<PropertyUnitTaxes>(new PropertyUnitTaxes(), propertyUnitTax));
                        }
                    }
                    if (unitDefinition.PropertyUnitCharges?.Count > 0)
                    {
                        foreach (VMPropertyUnitCharges vMPropertyUnitCharge in unitDefinition.PropertyUnitCharges)
                        {
                            vMPropertyUnitCharge.PropertyDefinitionIdFK = unitDefinition.PropertyDefinitionIdPK;
                            dbEntityList.Insert(CValueIjector.InjectFrom<PropertyUnitCharges>(new PropertyUnitCharges(), vMPropertyUnitCharge));
                        }
                    }
                    if (unitDefinition.PropertyAmenities?.Count > 0)
                    {
                        foreach (VMPropertyAmenities propertyAmenity in unitDefinition.PropertyAmenities)
                        {
                            // Amenities are built by hand with only the foreign key and the name,
                            // so other fields on the amenity view-model are not saved.
                            dbEntityList.Insert(new PropertyAmenities
                            {
                                PropertyDefinitionIdFK = unitDefinition.PropertyDefinitionIdPK,
                                PropertyAmenityName = propertyAmenity.PropertyAmenityName
                            });
                        }
                    }
                    if (unitDefinition.PropertyServices?.Count > 0)
                    {
                        foreach (VMPropertyServices propertyService in unitDefinition.PropertyServices)
                        {
                            propertyService.PropertyDefinitionIdFK = unitDefinition.PropertyDefinitionIdPK;
                            dbEntityList.Insert(CValueIjector.InjectFrom<PropertyServices>(new PropertyServices(), propertyService));
                        }
                    }
                }
                // All queued deletes and inserts go to the database in one SaveUpdateTransaction
                // call, and its code becomes the method's result.
                result = m_DbContext.SaveUpdateTransaction(dbEntityList);
            }
            return result;
        }

        /// <summary>
        /// Fills a DataTable straight from the database context's filtered reservation query,
        /// without mapping rows to view-models.
        /// </summary>
        public enReturnCode GetPropertyReservations(List<CDFilter> _FilterList, bool _IncludeImages, ref DataTable _PropertyReservationList)
        {
            return m_DbContext.GetPropertyReservations(_FilterList, ref _PropertyReservationList);
        }

        /// <summary>
        /// Runs the same filtered query as the DataTable overload, but copies each row into a
        /// VMPropertyReservations. A failing query returns its code with the list left empty.
        /// </summary>
        public enReturnCode GetPropertyReservations(List<CDFilter> _FilterList, bool _IncludeImages, ref List<VMPropertyReservations> _PropertyReservationList)
        {
            enReturnCode result = enReturnCode.Success;
            _PropertyReservationList = new List<VMPropertyReservations>();
            List<PropertyReservations> list = null;
            result = m_DbContext.GetPropertyReservations(_FilterList, ref list, "");
            if (result != 0)
            {
                return result;
            }
            if (list?.Count > 0)
            {
                foreach (PropertyReservations item in list)
                {
                    _PropertyReservationList.Add(CValueIjector.InjectFrom<VMPropertyReservations>(new VMPropertyReservations(), item));
                }
            }
            return result;
        }
        /// <summary>
        /// Paged variant: the database context applies the filters, ordering column, page number
        /// and page size, and sets totalPages. Only the rows of the requested page are mapped.
        /// </summary>
        public enReturnCode GetPropertyReservations(ref List<VMPropertyReservations> _PropertyReservationList, List<CDFilter> _FilterList, string _OrderByColumnName, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode result = enReturnCode.Success;
            _PropertyReservationList = new List<VMPropertyReservations>();
            List<PropertyReservations> list = null;
            result = m_DbContext.GetPropertyReservations(_FilterList, _OrderByColumnName, ref list, _PageNumber, _RecordsPerPage, ref totalPages);
            if (result != 0)
            {
                return result;
            }
            if (list?.Count > 0)
            {
                foreach (PropertyReservations item in list)
                {
                    _PropertyReservationList.Add(CValueIjector.InjectFrom<VMPropertyReservations>(new VMPropertyReservations(), item));
                }
            }
            return result;
        }

        /// <summary>
        /// Reads only the header of one reservation by its string key, without billing, discounts
        /// or payments. _PropertyReservation is assigned only when the call succeeds and a row is
        /// found; otherwise it keeps the caller's value.
        /// </summary>
        public enReturnCode GetPropertyReservationOnly(string _PropertyReservationId, ref VMPropertyReservations _PropertyReservation)
        {
            PropertyReservations propertyReservations = null;
            enReturnCode result = m_DbContext.GetPropertyReservation(_PropertyReservationId, ref propertyReservations);
            if (result == enReturnCode.Success && propertyReservations != null)
            {
                _PropertyReservation = CValueIjector.InjectFrom<VMPropertyReservations>(new VMPropertyReservations(), propertyReservations);
            }
            return result;
        }

        /// <summary>
        /// Finds a single reservation of a unit in the given status. It follows the same
        /// assign-only-on-success rule as the key overload.
        /// </summary>
        public enReturnCode GetPropertyReservationOnly(int _PropertyFloorId, int _PropertyUnitId, enPropertyReservationStatus _PropertyReservationStatus, ref VMPropertyReservations _PropertyReservation)
        {
            PropertyReservations propertyReservations = null;
            enReturnCode result = m_DbContext.GetPropertyReservation(_PropertyFloorId, _PropertyUnitId, _PropertyReservationStatus, ref propertyReservations);
            if (result == enReturnCode.Success && propertyReservations != null)
            {
                _PropertyReservation = CValueIjector.InjectFrom<VMPropertyReservations>(new VMPropertyReservations(), propertyReservations);
            }
            return result;
        }

        /// <summary>
        /// Lists a unit's reservations in any of the given statuses, ordered by _OrderByColumnName
        /// as the database context applies it. Rows are mapped only when the query succeeds.
        /// </summary>
        public enReturnCode GetPropertyReservationOnly(int _PropertyFloorId, int _PropertyUnitId, enPropertyReservationStatus[] _PropertyReservationStatus, ref List<VMPropertyReservations> _PropertyReservationList, string _OrderByColumnName)
        {
            enReturnCode result = enReturnCode.Success;
            if (_PropertyFloorId < 0 || _PropertyUnitId < 0)
            {
                result = enReturnCode.Invalid_Parameters;
            }
            _PropertyReservationList = new List<VMPropertyReservations>();
            List<PropertyReservations> list = null;
            result = m_DbContext.GetPropertyReservation(_PropertyFloorId, _PropertyUnitId, _PropertyReservationStatus, ref list, _OrderByColumnName);
            if (result == enReturnCode.Success && list?.Count > 0)
            {
                foreach (PropertyReservations item in list)
                {
                    _PropertyReservationList.Add(CValueIjector.InjectFrom<VMPropertyReservations>(new VMPropertyReservations(), item));
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a full reservation: the header via GetPropertyReservationOnly, then billing
        /// lines, discounts, bill taxes and payments, each read filtered by the reservation key.
        /// Any nonzero code from a step returns at once, so the view-model may be only partly
        /// filled. Callers should pass a null _PropertyReservation, because a header that is not
        /// found leaves it as passed, and the null check below decides whether to continue.
        /// </summary>
        public enReturnCode GetPropertyReservation(string _PropertyReservationId, ref VMPropertyReservations _PropertyReservation)
        {
            enReturnCode result = enReturnCode.Success;
            if (string.IsNullOrWhiteSpace(_PropertyReservationId))
            {
                result = enReturnCode.Invalid_Parameters;
            }
            result = GetPropertyReservationOnly(_PropertyReservationId, ref _PropertyReservation);
            if (result != 0)
            {
                return result;
            }
            if (_PropertyReservation == null)
            {
                return result;
            }
            // The key is taken from the loaded header and captured by every query lambda below.
            string propertyReservationIdPK = _PropertyReservation.PropertyReservationIdPK;
            List<PropertyReservationBilling> list = null;
            result = m_DbContext.GetList<PropertyReservationBilling>(ref list, (Expression<Func<PropertyReservationBilling, bool>>)((PropertyReservationBilling x) => x.PropertyReservationIdFK == propertyReservationIdPK));
            if (result != 0)
            {
                return result;
            }
            List<PropertyReservationDiscounts> reservationDiscounts = null;
            result = m_DbContext.GetList<PropertyReservationDiscounts>(ref reservationDiscounts, (Expression<Func<PropertyReservationDiscounts, bool>>)((PropertyReservationDiscounts x) => x.PropertyReservationIdFK == propertyReservationIdPK));
            if (result != 0)
            {
                return result;
            }
            // Only discounts that use the cached loyalty special discount definition become
            // applied loyalty rules. Other discount rows are read but not added.
            if (reservationDiscounts?.Count > 0)
            {
                VMDiscountDefinitionSold vMDiscountDefinitionSold = null;
                foreach (PropertyReservationDiscounts item in reservationDiscounts)
                {
                    if (item.DiscountDefinitionIdFK == Cache.LoyaltySpecialDiscountFixedDefination.DiscountDefinitionIdPK)
                    {
                        List<VMDiscountDefinitionSold> appliedLoyaltyDiscountRuleList = _PropertyReservation.AppliedLoyaltyDiscountRuleList;
                        // Each applied rule wraps a fresh view-model copy of the cached
                        // definition, with both the total and the unit calculated amount set to
                        // the stored DiscountAmount. Example: a stored 15.00 gives a total of
                        // 15.00 and a unit amount of 15.00.
                        VMDiscountDefinitionSold loyaltyDiscountRule = vMDiscountDefinitionSold = new VMDiscountDefinitionSold(CValueIjector.InjectFrom<VMDiscountDefinitions>(new VMDiscountDefinitions(), Cache.LoyaltySpecialDiscountFixedDefination))
                        {
                            TotalDiscountAmountCalculated = item.DiscountAmount.Value,
                            UnitDiscountAmountCalculated = item.DiscountAmount.Value
                        };
                        appliedLoyaltyDiscountRuleList.Add(loyaltyDiscountRule);
                    }
                }
            }
            // Taxes for the whole reservation are loaded once and split per billing line below,
            // instead of being queried for each line.
            List<PropertyReservationBillTaxes> reservationBillTaxes = null;
            result = m_DbContext.GetList(ref reservationBillTaxes, (Expression<Func<PropertyReservationBillTaxes, bool>>)((PropertyReservationBillTaxes x) => x.PropertyReservationIdFK == propertyReservationIdPK));
            if (result != 0)
            {
                return result;
            }
            if (list?.Count > 0)
            {
                VMPropertyReservationBilling propResBilling = null;
                foreach (PropertyReservationBilling billingRow in list)
                {
                    // propResBilling is assigned inside Add, so the FindAll lambda and the tax
                    // loop below work on the view-model just added.
                    _PropertyReservation.PropertyReservationBilling.Add(propResBilling = CValueIjector.InjectFrom<VMPropertyReservationBilling>(new VMPropertyReservationBilling(), billingRow));
                    if (reservationBillTaxes?.Count > 0)
                    {
                        // Taxes attach to a billing line by billing key compared ignoring letter
                        // case, so keys that differ only in case still match.
                        List<PropertyReservationBillTaxes> lineBillTaxes = reservationBillTaxes.FindAll((PropertyReservationBillTaxes prbt) => string.Compare(prbt.PropertyReservationBillingIdFK, propResBilling.PropertyReservationBillingIdPK, ignoreCase: true) == 0);
                        if (lineBillTaxes?.Count > 0)
                        {
                            foreach (PropertyReservationBillTaxes billTax in lineBillTaxes)
                            {
                                propResBilling.PropertyReservationBillTaxes.Add(CValueIjector.InjectFrom<VMPropertyReservationBillTaxes>(new VMPropertyReservationBillTaxes(), billTax));
                            }
                        }
                    }
                }
                // After all lines are added, the list is replaced by a new list ordered by
                // BillingDate. The sort is stable, so lines with equal dates keep their load
                // order.
                _PropertyReservation.PropertyReservationBilling = (from prb in _PropertyReservation.PropertyReservationBilling
                                                                   orderby prb.BillingDate
                                                                   select prb).ToList();
            }
            List<PropertyReservationPayments> reservationPayments = null;
            result = m_DbContext.GetList(ref reservationPayments, (Expression<Func<PropertyReservationPayments, bool>>)((PropertyReservationPayments x) => x.PropertyReservationIdFK == propertyReservationIdPK));
            if (result != 0)
            {
                return result;
            }
            if (reservationPayments?.Count > 0)
            {
                VMPropertyReservationPayments vMPropertyReservationPayments = null;
                foreach (PropertyReservationPayments paymentRow in reservationPayments)
                {
                    _PropertyReservation.PropertyReservationPayments.Add(vMPropertyReservationPayments = CValueIjector.InjectFrom<VMPropertyReservationPayments>(new VMPropertyReservationPayments(), paymentRow));
                    // The payment mode name is filled from the cached payment types, indexed by
                    // the row's PaymentMode.
                    vMPropertyReservationPayments.PaymentModeName = Cache.PaymentTypes[vMPropertyReservationPayments.PaymentMode].PaymentModeName;
                }
                // As with billing, payments are replaced by a new list ordered by PaymentDate, and
                // equal dates keep their load order.
                _PropertyReservation.PropertyReservationPayments = (from prp in _PropertyReservation.PropertyReservationPayments
                                                                    orderby prp.PaymentDate
                                                                    select prp).ToList();
            }
            return result;
        }

        /// <summary>
        /// Returns every bill tax row of a reservation as a flat list, not grouped by billing line.
        /// The list is replaced at the start, so it is empty on failure or when nothing matches.
        /// </summary>
        public enReturnCode GetPropertyReservationTaxes(string _PropertyReservationId, ref List<VMPropertyReservationBillTaxes> _PropertyReservationBillTaxesList)
        {
            enReturnCode result = enReturnCode.Success;
            _PropertyReservationBillTaxesList = new List<VMPropertyReservationBillTaxes>();
            if (string.IsNullOrWhiteSpace(_PropertyReservationId))
            {
                result = enReturnCode.Invalid_Parameters;
            }
            List<PropertyReservationBillTaxes> list = null;
            result = m_DbContext.GetList(ref list, (Expression<Func<PropertyReservationBillTaxes, bool>>)((PropertyReservationBillTaxes x) => x.PropertyReservationIdFK == _PropertyReservationId));
            if (result != 0)
            {
                return result;
            }
            if (list?.Count > 0)
            {
                foreach (PropertyReservationBillTaxes item in list)
                {
                    _PropertyReservationBillTaxesList.Add(CValueIjector.InjectFrom<VMPropertyReservationBillTaxes>(new VMPropertyReservationBillTaxes(), item));
                }
            }
            return result;
        }
    }
}
