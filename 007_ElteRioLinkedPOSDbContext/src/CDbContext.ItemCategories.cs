/*
 * Reads the item classification hierarchy from the primary database: departments, sections,
 * categories, and the ItemDeptSecCatSubCat rows that link a department, section, category and
 * sub-category. Each list method builds a SELECT over its table with LEFT JOINs for the status
 * name and related codes and names. It runs that text directly or wrapped in a filtered subquery,
 * and returns the rows through a ref list. The single-item getters build a one-entry EqualTo
 * filter on the primary key, call the matching list method and take its first row. Every method
 * maps exceptions through HandleException as ErrItemDepartments.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Collections.Generic;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext
    {

        /// <summary>
        /// Fills _ItemDepartmentsList with ItemDepartments rows and their status name. It does not
        /// test PrimaryDbSettings before opening the CDbClient; the single-item getters make that
        /// check before calling it.
        /// </summary>
        public enReturnCode GetItemDepartmentsList(string _LanguageISO, List<CDFilter> _FilterList, ref List<ItemDepartments> _ItemDepartmentsList)
        {
            enReturnCode _Status = enReturnCode.Success;

            using (CDbClient _DbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr _DcmdBldr = new CCmdBldr())
                    {
                        _DcmdBldr.Append("SELECT ");
                        _DcmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(ItemDepartments)));
                        // StatusName is aliased to its own name so the filtered outer query can
                        // use it without the LSTStatus prefix. A department with no matching
                        // status row gets a null StatusName.
                        _DcmdBldr.AppendFormat(",{0}.{1} AS {2}", Tables.LSTStatus, LST_Columns.StatusName, LST_Columns.StatusName);
                        _DcmdBldr.AppendFormat(" FROM {0}", Tables.ItemDepartments);
                        _DcmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.LSTStatus, Columns.StatusIdPK, Tables.ItemDepartments, Columns.StatusIdFK);

                        // A null or empty filter list fails this test, so both run the unfiltered
                        // query. Neither branch has an ORDER BY, so row order is whatever the
                        // database returns.
                        if (_FilterList?.Count > 0)
                        {
                            // The derived table tempTable lets the generated WHERE clause name any
                            // selected column, including the joined StatusName, by its bare name.
                            _ItemDepartmentsList = _DbClient.QueryList<ItemDepartments>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", _DcmdBldr.Text, _DbClient.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null)));
                        }
                        else
                        {
                            _ItemDepartmentsList = _DbClient.QueryList<ItemDepartments>(_DcmdBldr.Text);
                        }
                    }
                }
                catch (Exception _Exception)
                {
                    _Status = HandleException(_Exception, enReturnCode.ErrItemDepartments);
                }
            }
            return _Status;
        }

        /// <summary>
        /// Sets _ItemDepartment to the department whose DepartmentIdPK equals _DepartmentId. When
        /// no row matches, the status stays Success and _ItemDepartment keeps the value it had on
        /// entry, so callers must check it themselves.
        /// </summary>
        public enReturnCode GetItemDepartment(string _LanguageISO, int _DepartmentId, ref ItemDepartments _ItemDepartment)
        {
            enReturnCode _Status = enReturnCode.Success;

            if (CDbContext.PrimaryDbSettings == null)
            {
                return _Status = enReturnCode.ErrDbSettings;
            }

            try
            {
                List<ItemDepartments> _ItemDepartments = null;

                List<CDFilter> _FilterList = new List<CDFilter>();
                // FieldName is the bare column name, which resolves against the tempTable subquery
                // in GetItemDepartmentsList. The id reaches the filter as text through ToString.
                _FilterList.Add(new CDFilter { FieldName = "DepartmentIdPK", ContentType = enContentType.Number, CLRDataType = typeof(int).ToString(), Operator = "EqualTo" });
                _FilterList[0].Values.Add(_DepartmentId.ToString());
                _FilterList[0].Values.Add(_DepartmentId.ToString());

                // A non-empty filter list guarantees the filtered path in GetItemDepartmentsList.
                // Any failure status it returns is passed back unchanged, since its exceptions are
                // already handled there.
                _Status = GetItemDepartmentsList(_LanguageISO, _FilterList, ref _ItemDepartments);
                if (_Status == enReturnCode.Success)
                {
                    if (_ItemDepartments != null && _ItemDepartments.Count > 0)
                    {
                        // Only the first returned row is used.
                        _ItemDepartment = _ItemDepartments[0];
                    }
                }
            }
            catch (Exception _Exception)
            {
                _Status = HandleException(_Exception, enReturnCode.ErrItemDepartments);
            }

            return _Status;
        }

        /// <summary>
        /// Fills _ItemSectionsList with sections plus the department id, code and name reached
        /// through ItemDeptSecCatSubCat, and the section's status name.
        /// </summary>
        public enReturnCode GetItemSectionsList(string _LanguageISO, List<CDFilter> _FilterList, ref List<ItemSections> _ItemSectionsList)
        {
            enReturnCode _Status = enReturnCode.Success;

            using (CDbClient _DbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr _DcmdBldr = new CCmdBldr())
                    {
                        // DISTINCT collapses the repeated rows the link-table join produces. If
                        // section 5 appears in link rows (department 1, category 10), (department
                        // 1, category 11) and (department 2, category 12), the join yields three
                        // rows, two of them identical. DISTINCT then returns two, one per
                        // department, so a section linked to several departments still appears
                        // more than once.
                        _DcmdBldr.Append("SELECT DISTINCT ");
                        _DcmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(ItemSections)));
                        _DcmdBldr.AppendFormat(",{0}.{1}", Tables.ItemDeptSecCatSubCat, Columns.DepartmentIdFK);
                        _DcmdBldr.AppendFormat(",{0}.{1}", Tables.ItemDepartments, Columns.DepartmentCode);
                        _DcmdBldr.AppendFormat(",{0}.{1}", Tables.ItemDepartments, Columns.DepartmentName);
                        _DcmdBldr.AppendFormat(",{0}.{1}", Tables.LSTStatus, LST_Columns.StatusName);

                        _DcmdBldr.AppendFormat(" FROM {0}", Tables.ItemSections);
                        // LEFT JOINs keep sections with no link row; their DepartmentIdFK,
                        // DepartmentCode and DepartmentName come back null.
                        _DcmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", Tables.ItemDeptSecCatSubCat, Columns.SectionIdFK, Tables.ItemSections, Columns.SectionIdPK);
                        _DcmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", Tables.ItemDepartments, Columns.DepartmentIdPK, Tables.ItemDeptSecCatSubCat, Columns.DepartmentIdFK);
                        // Status is joined on the section's own StatusIdFK, not on the
                        // department's.
                        _DcmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.LSTStatus, Columns.StatusIdPK, Tables.ItemSections, Columns.StatusIdFK);

                        if (_FilterList?.Count > 0)
                        {
                            _ItemSectionsList = _DbClient.QueryList<ItemSections>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", _DcmdBldr.Text, _DbClient.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null)));
                        }
                        else
                        {
                            _ItemSectionsList = _DbClient.QueryList<ItemSections>(_DcmdBldr.Text);
                        }
                    }
                }
                catch (Exception _Exception)
                {
                    _Status = HandleException(_Exception, enReturnCode.ErrItemDepartments);
                }
            }
            return _Status;
        }

        /// <summary>
        /// Sets _ItemSection to the first row whose SectionIdPK equals _SectionId. The list query
        /// returns one row per linked department and has no ORDER BY, so the department fields come
        /// from whichever such row the database returns first. With no match, _ItemSection is left
        /// unchanged and Success is returned.
        /// </summary>
        public enReturnCode GetItemSection(string _LanguageISO, int _SectionId, ref ItemSections _ItemSection)
        {
            enReturnCode _Status = enReturnCode.Success;
            if (PrimaryDbSettings == null)
            {
                return _Status = enReturnCode.ErrDbSettings;
            }
            try
            {
                List<ItemSections> _ItemSectionsList = null;

                List<CDFilter> _FilterList = new List<CDFilter>();
                _FilterList.Add(new CDFilter { FieldName = "SectionIdPK", ContentType = enContentType.Number, CLRDataType = typeof(int).ToString(), Operator = "EqualTo" });
                _FilterList[0].Values.Add(_SectionId.ToString());
                _FilterList[0].Values.Add(_SectionId.ToString());

                // The list call sees a one-entry filter, so it always takes its filtered subquery
                // path.
                _Status = GetItemSectionsList(_LanguageISO, _FilterList, ref _ItemSectionsList);
                if (_Status == enReturnCode.Success)
                {
                    if (_ItemSectionsList != null && _ItemSectionsList.Count > 0)
                    {
                        _ItemSection = _ItemSectionsList[0];
                    }
                }
            }
            catch (Exception _Exception)
            {
                _Status = HandleException(_Exception, enReturnCode.ErrItemDepartments);
            }

            return _Status;
        }


        /// <summary>
        /// Fills the category list with the department and section ids, codes and names reached
        /// through ItemDeptSecCatSubCat, plus the category's status name. As with sections,
        /// DISTINCT leaves one row per distinct department and section pair a category is linked
        /// to. Categories with no link row come back with nulls in those columns.
        /// </summary>
        public enReturnCode GetItemCategoriesList(string _LanguageISO, List<CDFilter> _FilterList, ref List<ItemCategories> _LSTItemCategoriesList)
        {
            enReturnCode _Status = enReturnCode.Success;

            using (CDbClient _DbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr _DcmdBldr = new CCmdBldr())
                    {
                        _DcmdBldr.Append("SELECT DISTINCT ");
                        _DcmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(ItemCategories)));
                        _DcmdBldr.AppendFormat(",{0}.{1}", Tables.ItemDeptSecCatSubCat, Columns.DepartmentIdFK);
                        _DcmdBldr.AppendFormat(",{0}.{1}", Tables.ItemDepartments, Columns.DepartmentCode);
                        _DcmdBldr.AppendFormat(",{0}.{1}", Tables.ItemDepartments, Columns.DepartmentName);
                        _DcmdBldr.AppendFormat(",{0}.{1}", Tables.ItemDeptSecCatSubCat, Columns.SectionIdFK);
                        _DcmdBldr.AppendFormat(",{0}.{1}", Tables.ItemSections, Columns.SectionCode);
                        _DcmdBldr.AppendFormat(",{0}.{1}", Tables.ItemSections, Columns.SectionName);
                        _DcmdBldr.AppendFormat(",{0}.{1}", Tables.LSTStatus, LST_Columns.StatusName);

                        _DcmdBldr.AppendFormat(" FROM {0}", Tables.ItemCategories);
                        _DcmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", Tables.ItemDeptSecCatSubCat, Columns.CategoryIdFK, Tables.ItemCategories, Columns.CategoryIdPK);
                        _DcmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", Tables.ItemDepartments, Columns.DepartmentIdPK, Tables.ItemDeptSecCatSubCat, Columns.DepartmentIdFK);
                        // Departments and sections are both joined from the link row, not from
                        // each other, so each row's department and section come from the same
                        // ItemDeptSecCatSubCat entry.
                        _DcmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", Tables.ItemSections, Columns.SectionIdPK, Tables.ItemDeptSecCatSubCat, Columns.SectionIdFK);
                        // Status comes from the category's own StatusIdFK.
                        _DcmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.LSTStatus, Columns.StatusIdPK, Tables.ItemCategories, Columns.StatusIdFK);

                        if (_FilterList?.Count > 0)
                        {
                            _LSTItemCategoriesList = _DbClient.QueryList<ItemCategories>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", _DcmdBldr.Text, _DbClient.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null)));
                        }
                        else
                        {
                            _LSTItemCategoriesList = _DbClient.QueryList<ItemCategories>(_DcmdBldr.Text);
                        }
                    }
                }
                catch (Exception _Exception)
                {
                    _Status = HandleException(_Exception, enReturnCode.ErrItemDepartments);
                }
            }
            return _Status;
        }

        /// <summary>
        /// Sets _ItemCategory to the first row whose CategoryIdPK equals _CategoryId. A successful
        /// call with no match leaves _ItemCategory as it was.
        /// </summary>
        public enReturnCode GetItemCategory(string _LanguageISO, int _CategoryId, ref ItemCategories _ItemCategory)
        {
            enReturnCode _Status = enReturnCode.Success;

            if (PrimaryDbSettings == null)
            {
                return _Status = enReturnCode.ErrDbSettings;
            }

            try
            {
                List<ItemCategories> _LSTItemCategories = null;

                List<CDFilter> _FilterList = new List<CDFilter>();
                _FilterList.Add(new CDFilter { FieldName = "CategoryIdPK", ContentType = enContentType.Number, CLRDataType = typeof(int).ToString(), Operator = "EqualTo" });
                _FilterList[0].Values.Add(_CategoryId.ToString());
                _FilterList[0].Values.Add(_CategoryId.ToString());

                _Status = GetItemCategoriesList(_LanguageISO, _FilterList, ref _LSTItemCategories);
                // All three conditions guard the assignment, so a failed or empty result never
                // overwrites _ItemCategory.
                if (_Status == enReturnCode.Success && _LSTItemCategories != null && _LSTItemCategories.Count > 0)
                {
                    _ItemCategory = _LSTItemCategories[0];
                }
            }
            catch (Exception _Exception)
            {
                _Status = HandleException(_Exception, enReturnCode.ErrItemDepartments);
            }

            return _Status;
        }



        /// <summary>
        /// Lists ItemDeptSecCatSubCat link rows, each with the codes and names of its department,
        /// section, category and sub-category and a status name.
        /// </summary>
        public enReturnCode GetItemDeptSecCatSubCatList(string _LanguageISO, List<CDFilter> _FilterList, ref List<ItemDeptSecCatSubCat> _LSTItemSubCategoriesList)
        {
            enReturnCode _Status = enReturnCode.Success;

            using (CDbClient _DbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr _DcmdBldr = new CCmdBldr())
                    {
                        _DcmdBldr.Append("SELECT DISTINCT ");
                        _DcmdBldr.AppendFormat("{0}", CDbCmdBldr.GetColumnsList(typeof(ItemDeptSecCatSubCat)));
                        _DcmdBldr.AppendFormat(",{0}.{1}", Tables.ItemDepartments, Columns.DepartmentCode);
                        _DcmdBldr.AppendFormat(",{0}.{1}", Tables.ItemDepartments, Columns.DepartmentName);
                        _DcmdBldr.AppendFormat(",{0}.{1}", Tables.ItemSections, Columns.SectionCode);
                        _DcmdBldr.AppendFormat(",{0}.{1}", Tables.ItemSections, Columns.SectionName);
                        _DcmdBldr.AppendFormat(",{0}.{1}", Tables.ItemCategories, Columns.CategoryCode);
                        _DcmdBldr.AppendFormat(",{0}.{1}", Tables.ItemCategories, Columns.CategoryName);
                        _DcmdBldr.AppendFormat(",{0}.{1}", Tables.ItemSubCategories, Columns.SubCategoryCode);
                        _DcmdBldr.AppendFormat(",{0}.{1}", Tables.ItemSubCategories, Columns.SubCategoryName);
                        _DcmdBldr.AppendFormat(",{0}.{1}", Tables.LSTStatus, LST_Columns.StatusName);
                        _DcmdBldr.AppendFormat(" FROM {0}", Tables.ItemDeptSecCatSubCat);
                        // Each LEFT JOIN keeps a link row whose referenced department, section,
                        // category or sub-category has no matching row. That level's code and name
                        // are then null.
                        _DcmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.ItemDepartments, Columns.DepartmentIdPK, Tables.ItemDeptSecCatSubCat, Columns.DepartmentIdFK);
                        _DcmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.ItemSections, Columns.SectionIdPK, Tables.ItemDeptSecCatSubCat, Columns.SectionIdFK);
                        _DcmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.ItemCategories, Columns.CategoryIdPK, Tables.ItemDeptSecCatSubCat, Columns.CategoryIdFK);
                        _DcmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.ItemSubCategories, Columns.SubCategoryIdPK, Tables.ItemDeptSecCatSubCat, Columns.SubCategoryIdFK);
                        // The status is joined from ItemSubCategories, not from the link table.
                        // StatusName therefore reflects the sub-category and is null when the row
                        // has no matching sub-category.
                        _DcmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.LSTStatus, Columns.StatusIdPK, Tables.ItemSubCategories, Columns.StatusIdFK);

                        // Same rule as the other list methods: null or empty filters run the
                        // unfiltered query, and neither path orders the rows.
                        if (_FilterList?.Count > 0)
                        {
                            _LSTItemSubCategoriesList = _DbClient.QueryList<ItemDeptSecCatSubCat>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", _DcmdBldr.Text, _DbClient.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null)));
                        }
                        else
                        {
                            _LSTItemSubCategoriesList = _DbClient.QueryList<ItemDeptSecCatSubCat>(_DcmdBldr.Text);
                        }
                    }
                }
                catch (Exception _Exception)
                {
                    _Status = HandleException(_Exception, enReturnCode.ErrItemDepartments);
                }
            }
            return _Status;
        }
    }
}
