/*
 * Rebuilds the in-memory lookup lists of CAppCache from the database, one public refresh method
 * per list, each taking the language code that is handed on to the database query. Every method
 * follows the same path: clear its own list, open a new CDbContext, fetch rows into a list filled
 * through a ref argument, and copy each row into a cache item only when the call returns
 * enReturnCode.Success. Each method touches only its own list and its own context, so they can be
 * called in any order or alone. Some lists pass a status filter to the database, one filters on
 * IsActive in memory, and one reads through a raw SQL query.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System.Collections.Generic;
using System;
using System.Data.SqlClient;

namespace ElteRio.LinkedPOS.AppContext
{
    public sealed partial class CAppCache : IAppCache
    {
        /// <summary>
        /// Rebuilds VoucherConditions for the given language, turning each condition row into an
        /// int item with the condition id as Val and its name as Txt.
        /// </summary>
        public void RefreshVoucherConditionsCache(string _LanguageISO)
        {
            // The list is cleared before the fetch, so a call that does not return Success leaves
            // the list empty rather than still holding the previous entries.
            VoucherConditions.Clear();
            // The context is disposed when this block ends, so every row has to be copied into a
            // cache item inside the block.
            using (var _OldDbContext = new CDbContext())
            {
                // Starts as null; GetVoucherConditions fills it through the ref argument.
                List<LSTConditions> _VoucherConditions = null;
                // Only Success is acted on; this method returns void, so the caller cannot tell a
                // failed fetch from a fetch that found no rows.
                if (_OldDbContext.GetVoucherConditions(_LanguageISO, ref _VoucherConditions) == enReturnCode.Success)
                {
                    // Items are added in the order the rows come back, so the cache order is the
                    // database order.
                    foreach (var condition in _VoucherConditions)
                    {
                        VoucherConditions.Add(
                            new VMCacheIntItem()
                            {
                                Val = condition.ConditionIdPK,
                                Txt = condition.ConditionName,
                                OfcId = -1
                            }
                            );
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds DiscountTypes the same way as the voucher conditions, using the discount type
        /// id and name.
        /// </summary>
        public void RefreshDiscountTypesCache(string _LanguageISO)
        {
            DiscountTypes.Clear();
            using (var _OldDbContext = new CDbContext())
            {
                List<LSTDiscountTypes> _DiscountTypes = null;
                // Any result other than Success leaves DiscountTypes empty, because it was cleared
                // above.
                if (_OldDbContext.GetDiscountTypes(_LanguageISO, ref _DiscountTypes) == enReturnCode.Success)
                {
                    foreach (var discountType in _DiscountTypes)
                    {
                        DiscountTypes.Add(
                            new VMCacheIntItem()
                            {
                                Val = discountType.DiscountTypeIdPK,
                                Txt = discountType.DiscountTypeName,
                                OfcId = -1
                            }
                            );
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds GiftVoucherTypes from the gift voucher type rows, id as Val and name as Txt.
        /// </summary>
        public void RefreshGiftVoucherTypesCache(string _LanguageISO)
        {
            GiftVoucherTypes.Clear();
            using (var _OldDbContext = new CDbContext())
            {
                List<LSTGiftVoucherTypes> _GiftVoucherTypes = null;
                if (_OldDbContext.GetGiftVoucherTypes(_LanguageISO, ref _GiftVoucherTypes) == enReturnCode.Success)
                {
                    foreach (var giftVoucherType in _GiftVoucherTypes)
                    {
                        GiftVoucherTypes.Add(
                            new VMCacheIntItem()
                            {
                                Val = giftVoucherType.GiftVoucherTypeIdPK,
                                Txt = giftVoucherType.GiftVoucherTypeName,
                                OfcId = -1
                            }
                            );
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds DiscountCouponTypes from the discount coupon type rows, id as Val and name as
        /// Txt.
        /// </summary>
        public void RefreshDiscountCouponTypesCache(string _LanguageISO)
        {
            DiscountCouponTypes.Clear();
            using (var _OldDbContext = new CDbContext())
            {
                List<LSTDiscountCouponTypes> _DiscountCouponTypes = null;
                if (_OldDbContext.GetDiscountCouponTypes(_LanguageISO, ref _DiscountCouponTypes) == enReturnCode.Success)
                {
                    foreach (var disCouponType in _DiscountCouponTypes)
                    {
                        DiscountCouponTypes.Add(
                            new VMCacheIntItem()
                            {
                                Val = disCouponType.DiscountCouponTypeIdPK,
                                Txt = disCouponType.DiscountCouponTypeName,
                                OfcId = -1
                            }
                            );
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds TaxTypes from the tax type rows in the given language, id as Val and name as
        /// Txt.
        /// </summary>
        public void RefreshTaxTypesCache(string _LanguageISO)
        {
            TaxTypes.Clear();
            using (var _OldDbContext = new CDbContext())
            {
                List<LSTTaxTypes> _TaxTypes = null;
                if (_OldDbContext.GetTaxTypes(_LanguageISO, ref _TaxTypes) == enReturnCode.Success)
                {
                    foreach (var taxType in _TaxTypes)
                    {
                        TaxTypes.Add(
                            new VMCacheIntItem()
                            {
                                Val = taxType.TaxTypeIdPK,
                                Txt = taxType.TaxTypeName,
                                OfcId = -1
                            }
                            );
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds UserRoles from the role rows, role id as Val and role name as Txt.
        /// </summary>
        public void RefreshUserRolesCache(string _LanguageISO)
        {
            UserRoles.Clear();
            using (var _OldDbContext = new CDbContext())
            {
                // The entity type is written with its full namespace because inside this class the
                // plain name UserRoles resolves to the cache member cleared above, not to the
                // entity type.
                List<ElteRio.LinkedPOS.DbContext.UserRoles> _UserRoles = null;
                if (_OldDbContext.GetUserRolesList(_LanguageISO, ref _UserRoles) == enReturnCode.Success)
                {
                    foreach (var userRole in _UserRoles)
                    {
                        UserRoles.Add(
                            new VMCacheIntItem()
                            {
                                Val = userRole.RoleIdPK,
                                Txt = userRole.RoleName,
                                OfcId = -1
                            }
                            );
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds UserDesignations from the designation rows, designation id as Val and name as
        /// Txt.
        /// </summary>
        public void RefreshUserDesignationsCache(string _LanguageISO)
        {
            UserDesignations.Clear();
            using (var _OldDbContext = new CDbContext())
            {
                // Fully qualified for the same reason as in the roles refresh: the cache member
                // shares the entity's name.
                List<ElteRio.LinkedPOS.DbContext.UserDesignations> _UserDesignations = null;
                if (_OldDbContext.GetUserDesignations(_LanguageISO, ref _UserDesignations) == enReturnCode.Success)
                {
                    // Each element here is a designation row, whatever the loop variable is
                    // called.
                    foreach (var userRole in _UserDesignations)
                    {
                        UserDesignations.Add(
                         new VMCacheIntItem()
                         {
                             Val = userRole.DesignationIdPK,
                             Txt = userRole.DesignationName,
                             OfcId = -1
                         }
                         );
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds OrgRegions from the region rows, region id as Val and region name as Txt.
        /// </summary>
        public void RefreshOrgRegionsCache(string _LanguageISO)
        {
            OrgRegions.Clear();
            using (var _OldDbContext = new CDbContext())
            {
                List<ElteRio.LinkedPOS.DbContext.OrgRegions> _OrgRegions = null;
                if (_OldDbContext.GetOrgRegions(_LanguageISO, ref _OrgRegions) == enReturnCode.Success)
                {
                    // Each element is a region row; only RegionIdPK and RegionName are read.
                    foreach (var userRole in _OrgRegions)
                    {
                        OrgRegions.Add(
                         new VMCacheIntItem()
                         {
                             Val = userRole.RegionIdPK,
                             Txt = userRole.RegionName,
                             OfcId = -1
                         }
                         );
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds OrgOffices from the office rows, office id as Val and office name as Txt.
        /// </summary>
        public void RefreshOrgOfficesCache(string _LanguageISO)
        {
            OrgOffices.Clear();
            using (var _OldDbContext = new CDbContext())
            {
                List<ElteRio.LinkedPOS.DbContext.OrgOffices> _OrgOffices = null;
                if (_OldDbContext.GetOrgOffices(_LanguageISO, ref _OrgOffices) == enReturnCode.Success)
                {
                    foreach (var orgOffice in _OrgOffices)
                    {
                        // Office items get an OfcId of 1, whereas the other lists in this file use
                        // -1; code that reads OfcId sees that difference.
                        OrgOffices.Add(
                         new VMCacheIntItem()
                         {
                             Val = orgOffice.OfficeIdPK,
                             Txt = orgOffice.OfficeName,
                             OfcId = 1
                         }
                         );
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds OrgOfficeTypes from the office type rows; like the offices, these items get an
        /// OfcId of 1.
        /// </summary>
        public void RefreshOrgOfficeTypesCache(string _LanguageISO)
        {
            OrgOfficeTypes.Clear();
            using (var _OldDbContext = new CDbContext())
            {
                List<ElteRio.LinkedPOS.DbContext.LSTOfficeTypes> _OrgOfficeTypes = null;
                if (_OldDbContext.GetOrgOfficeTypes(_LanguageISO, ref _OrgOfficeTypes) == enReturnCode.Success)
                {
                    foreach (var orgOfficeType in _OrgOfficeTypes)
                    {
                        OrgOfficeTypes.Add(
                         new VMCacheIntItem()
                         {
                             Val = orgOfficeType.OfficeTypeIdPK,
                             Txt = orgOfficeType.OfficeTypeName,
                             OfcId = 1
                         }
                         );
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds Departments from the department rows, sending a status filter to the database
        /// and showing the department code next to the name when there is one.
        /// </summary>
        public void RefreshDepartmentsCache(string _LanguageISO)
        {
            Departments.Clear();
            using (var dbContext = new CDbContext())
            {
                // One filter is built on StatusIdFK with the EqualTo operator; the query method
                // receives the whole list, so any further condition would be added here as another
                // CDFilter.
                List<CDFilter> filters = new List<CDFilter>();
                filters.Add(new CDFilter()
                {
                    FieldName = "StatusIdFK",
                    ContentType = enContentType.Number,
                    CLRDataType = typeof(int).ToString(),
                    Operator = "EqualTo",
                });
                // (1).ToString() gives the string "1", and both entries added to Values are that
                // same string.
                filters[0].Values.Add((1).ToString());
                filters[0].Values.Add((1).ToString());

                List<ItemDepartments> _ItemDepartments = null;
                // Unlike the earlier refreshes, this call takes the filter list as well as the
                // language code.
                if (dbContext.GetItemDepartmentsList(_LanguageISO, filters, ref _ItemDepartments) == enReturnCode.Success)
                {
                    foreach (var _ItemDepartment in _ItemDepartments)
                    {
                        // A code that is null, empty or only spaces is left out of the text: name
                        // "Bakery" with code "BK" gives "Bakery(BK)", while the same name with
                        // code " " gives just "Bakery".
                        if (!string.IsNullOrWhiteSpace(_ItemDepartment.DepartmentCode))
                        {
                            // The code is appended with no space before the opening parenthesis.
                            Departments.Add(
                              new VMCacheIntItem()
                              {
                                  Val = _ItemDepartment.DepartmentIdPK,
                                  Txt = $"{_ItemDepartment.DepartmentName}({_ItemDepartment.DepartmentCode})",
                                  OfcId = -1
                              }
                              );
                        }
                        else
                        {
                            // With no usable code, the plain department name becomes the text.
                            Departments.Add(
                             new VMCacheIntItem()
                             {
                                 Val = _ItemDepartment.DepartmentIdPK,
                                 Txt = _ItemDepartment.DepartmentName,
                                 OfcId = -1
                             }
                             );
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds Sections with the same StatusIdFK filter as Departments and the same name and
        /// code text rule.
        /// </summary>
        public void RefreshSectionsCache(string _LanguageISO)
        {
            Sections.Clear();
            using (var dbContext = new CDbContext())
            {
                List<CDFilter> filters = new List<CDFilter>();
                filters.Add(new CDFilter()
                {
                    FieldName = "StatusIdFK",
                    ContentType = enContentType.Number,
                    CLRDataType = typeof(int).ToString(),
                    Operator = "EqualTo",
                });
                // Both entries added to the filter's Values are the string "1".
                filters[0].Values.Add((1).ToString());
                filters[0].Values.Add((1).ToString());

                List<ItemSections> _ItemSections = null;
                if (dbContext.GetItemSectionsList(_LanguageISO, filters, ref _ItemSections) == enReturnCode.Success)
                {
                    foreach (var _ItemSection in _ItemSections)
                    {
                        // As with departments, name "Hot" with code "H1" gives "Hot(H1)", and a
                        // blank code gives just "Hot".
                        if (!string.IsNullOrWhiteSpace(_ItemSection.SectionCode))
                        {
                            Sections.Add(
                              new VMCacheIntItem()
                              {
                                  Val = _ItemSection.SectionIdPK,
                                  Txt = $"{_ItemSection.SectionName}({_ItemSection.SectionCode})",
                                  OfcId = -1
                              }
                              );
                        }
                        else
                        {
                            // Blank code: the section name is used alone.
                            Sections.Add(
                             new VMCacheIntItem()
                             {
                                 Val = _ItemSection.SectionIdPK,
                                 Txt = _ItemSection.SectionName,
                                 OfcId = -1
                             }
                             );
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds Categories with a StatusIdFK filter and the same name and code text rule as
        /// departments and sections.
        /// </summary>
        public void RefreshCategoriesCache(string _LanguageISO)
        {
            Categories.Clear();
            using (var dbContext = new CDbContext())
            {
                List<CDFilter> filters = new List<CDFilter>();
                filters.Add(new CDFilter()
                {
                    FieldName = "StatusIdFK",
                    ContentType = enContentType.String,
                    CLRDataType = typeof(int).ToString(),
                    Operator = "EqualTo",
                });
                // Both entries added to the filter's Values are the string "1".
                filters[0].Values.Add((1).ToString());
                filters[0].Values.Add((1).ToString());

                List<ItemCategories> _ItemCategories = null;
                if (dbContext.GetItemCategoriesList(_LanguageISO, filters, ref _ItemCategories) == enReturnCode.Success)
                {
                    foreach (var _ItemCategory in _ItemCategories)
                    {
                        // Name "Drinks" with code "DR" gives "Drinks(DR)"; a null or whitespace
                        // code gives just "Drinks".
                        if (!string.IsNullOrWhiteSpace(_ItemCategory.CategoryCode))
                        {
                            Categories.Add(
                              new VMCacheIntItem()
                              {
                                  Val = _ItemCategory.CategoryIdPK,
                                  Txt = $"{_ItemCategory.CategoryName}({_ItemCategory.CategoryCode})",
                                  OfcId = -1
                              }
                              );
                        }
                        else
                        {
                            // Blank code: the category name is used alone.
                            Categories.Add(
                             new VMCacheIntItem()
                             {
                                 Val = _ItemCategory.CategoryIdPK,
                                 Txt = _ItemCategory.CategoryName,
                                 OfcId = -1
                             }
                             );
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds SubCategories with the StatusIdFK filter and the name and code text rule used
        /// for categories.
        /// </summary>
        public void RefreshSubCategoriesCache(string _LanguageISO)
        {
            SubCategories.Clear();
            using (var dbContext = new CDbContext())
            {
                List<CDFilter> filters = new List<CDFilter>();
                filters.Add(new CDFilter()
                {
                    FieldName = "StatusIdFK",
                    ContentType = enContentType.Number,
                    CLRDataType = typeof(int).ToString(),
                    Operator = "EqualTo",
                });
                // Both entries added to the filter's Values are the string "1".
                filters[0].Values.Add((1).ToString());
                filters[0].Values.Add((1).ToString());

                List<ItemSubCategories> _ItemSubCategories = null;
                if (dbContext.GetItemSubCategoriesList(_LanguageISO, filters, ref _ItemSubCategories) == enReturnCode.Success)
                {
                    foreach (var _ItemSubCategory in _ItemSubCategories)
                    {
                        // Name "Juice" with code "JC" gives "Juice(JC)"; a blank code gives just
                        // "Juice".
                        if (!string.IsNullOrWhiteSpace(_ItemSubCategory.SubCategoryCode))
                        {
                            SubCategories.Add(
                              new VMCacheIntItem()
                              {
                                  Val = _ItemSubCategory.SubCategoryIdPK,
                                  Txt = $"{_ItemSubCategory.SubCategoryName}({_ItemSubCategory.SubCategoryCode})",
                                  OfcId = -1
                              }
                              );
                        }
                        else
                        {
                            // Blank code: the subcategory name is used alone.
                            SubCategories.Add(
                             new VMCacheIntItem()
                             {
                                 Val = _ItemSubCategory.SubCategoryIdPK,
                                 Txt = _ItemSubCategory.SubCategoryName,
                                 OfcId = -1
                             }
                             );
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds Brands with a StatusIdFK filter; unlike departments and categories, the text is
        /// always the plain brand name, with no code added.
        /// </summary>
        public void RefreshBrandsCache(string _LanguageISO)
        {
            Brands.Clear();
            using (var dbContext = new CDbContext())
            {
                List<CDFilter> filters = new List<CDFilter>();
                filters.Add(new CDFilter()
                {
                    FieldName = "StatusIdFK",
                    ContentType = enContentType.String,
                    CLRDataType = typeof(string).ToString(),
                    Operator = "EqualTo",
                });
                // Both entries added to the filter's Values are the string "1".
                filters[0].Values.Add((1).ToString());
                filters[0].Values.Add((1).ToString());

                List<ItemBrands> _ItemBrands = null;
                if (dbContext.GetItemBrandsList(_LanguageISO, filters, ref _ItemBrands) == enReturnCode.Success)
                {
                    foreach (var _ItemBrand in _ItemBrands)
                    {
                        // Brand id becomes Val and brand name becomes Txt, with no check on either
                        // value.
                        Brands.Add(
                           new VMCacheIntItem()
                           {
                               Val = _ItemBrand.BrandIdPK,
                               Txt = _ItemBrand.BrandName,
                               OfcId = -1
                           }
                           );
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds Manufacturers with the same kind of StatusIdFK filter as Brands, using the
        /// plain manufacturer name as the text.
        /// </summary>
        public void RefreshItemManufacturersCache(string _LanguageISO)
        {
            Manufacturers.Clear();
            using (var dbContext = new CDbContext())
            {
                List<CDFilter> filters = new List<CDFilter>();

                filters.Add(new CDFilter()
                {
                    FieldName = "StatusIdFK",
                    ContentType = enContentType.String,
                    CLRDataType = typeof(string).ToString(),
                    Operator = "EqualTo",
                });
                // Both entries added to the filter's Values are the string "1".
                filters[0].Values.Add((1).ToString());
                filters[0].Values.Add((1).ToString());

                List<ItemManufacturers> _ItemManufacturers = null;
                if (dbContext.GetItemManufacturersList(_LanguageISO, filters, ref _ItemManufacturers) == enReturnCode.Success)
                {
                    foreach (var _ItemManufacturer in _ItemManufacturers)
                    {
                        Manufacturers.Add(
                           new VMCacheIntItem()
                           {
                               Val = _ItemManufacturer.ManufacturerIdPK,
                               Txt = _ItemManufacturer.ManufacturerName,
                               OfcId = -1
                           }
                           );
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds PropertyValues, the one list in this file built from string items
        /// (VMCacheStrItem) that also carry a display order.
        /// </summary>
        public void RefreshItemPropertyValuesCache(string _LanguageISO)
        {
            PropertyValues.Clear();
            using (var dbContext = new CDbContext())
            {
                List<LSTPropertyValues> LSTPropertyValues = null;
                // Starts as Fail and is replaced by the result of the call below, so only a
                // returned Success fills the list.
                enReturnCode returnCode = enReturnCode.Fail;
                // Null is passed where the other list methods take a filter list, so no status
                // filter is sent for property values.
                returnCode = dbContext.GetPropertyValuesList(_LanguageISO, null, ref LSTPropertyValues);
                if (returnCode == enReturnCode.Success)
                {
                    foreach (var _PropertyValue in LSTPropertyValues)
                    {
                        // Val holds the property name rather than an id, Txt holds the value text,
                        // and DispOrdr copies the row's DisplayOrder; the items are still added in
                        // the order the rows come back.
                        PropertyValues.Add(
                           new VMCacheStrItem()
                           {
                               Val = _PropertyValue.PropertyName,
                               Txt = _PropertyValue.PropertyValue,
                               DispOrdr = _PropertyValue.DisplayOrder,
                               OfcId = -1
                           }
                           );
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds RestaurantDepartments, keeping only rows whose IsActive flag equals 1.
        /// </summary>
        public void RefreshRestuDepartmentsCache(string _LanguageISO)
        {
            RestaurantDepartments.Clear();
            using (CDbContext dbContext = new CDbContext())
            {
                List<RestuDepartments> restuDepartments = null;
                // This query takes a request context instead of a bare language code, so the
                // language is copied into its LanguageISO2 property.
                CRequestContext _CRequestContext = new CRequestContext() { LanguageISO2 = _LanguageISO };
                enReturnCode returnCode = enReturnCode.Fail;
                // The call's result replaces the initial Fail, so anything other than Success
                // leaves the cleared list empty.
                returnCode = dbContext.GetRestuDepartments(_CRequestContext, ref restuDepartments);
                if (returnCode == enReturnCode.Success)
                {
                    foreach (var restuDepartment in restuDepartments)
                    {
                        // The filter runs in memory after the fetch, not in the query: a row with
                        // IsActive 0, or any value other than exactly 1, is skipped.
                        if (restuDepartment.IsActive == 1)
                        {
                            RestaurantDepartments.Add(
                               new VMCacheIntItem()
                               {
                                   Val = restuDepartment.RestuDepartmentIdPK,
                                   Txt = restuDepartment.RestuDepartmentName,
                                   OfcId = -1
                               }
                               );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds PaymentPeriodTypes through a raw SQL query instead of a dedicated list method,
        /// and takes no language into account.
        /// </summary>
        public void RefreshPaymentPeriodTypesCache(string _LanguageISO)
        {
            PaymentPeriodTypes.Clear();
            using (var dbContext = new CDbContext())
            {
                List<ElteRio.LinkedPOS.DbContext.LSTPaymentPeriodTypes> paymentPeriodTypes = null;

                // ORDER BY PaymentPeriodTypeIdPK fixes the cache order by ascending id, for
                // example ids 3, 1, 2 are stored as 1, 2, 3; null is passed as the third argument.
                if (dbContext.GetList<ElteRio.LinkedPOS.DbContext.LSTPaymentPeriodTypes>(ref paymentPeriodTypes, "SELECT * FROM LSTPaymentPeriodTypes ORDER BY PaymentPeriodTypeIdPK", null) == enReturnCode.Success)
                {
                    // A Success that still leaves the list null adds nothing, so the cache stays
                    // empty after the Clear above.
                    if (paymentPeriodTypes != null)
                    {
                        // Rows are read by index in query order, each giving its id as Val and its
                        // name as Txt.
                        for (int ix = 0; ix < paymentPeriodTypes.Count; ix++)
                        {
                            PaymentPeriodTypes.Add(
                            new VMCacheIntItem()
                            {
                                Val = paymentPeriodTypes[ix].PaymentPeriodTypeIdPK,
                                Txt = paymentPeriodTypes[ix].PaymentPeriodTypeName,
                                OfcId = -1
                            }
                            );
                        }
                    }
                }
            }
        }
    }
}
