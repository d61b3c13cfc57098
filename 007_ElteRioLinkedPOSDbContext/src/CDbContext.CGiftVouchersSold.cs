/*
 * Reads sold gift vouchers: one voucher by its code, and a paged list with office, sales desk and
 * status names joined onto each row. Both methods pass data back through ref parameters and their
 * outcome as an enReturnCode. Any exception goes to HandleException with DBFailure, and its result
 * is returned. The list path asks GetPageCount for totalPages first, then passes that value by ref
 * to QueryPage for the same SQL text.
 */
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using ElteRio.LinkedPOS.IntegrationKit;
namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext
    {
        /// <summary>
        /// Starts from Success. If PrimaryDbSettings yields null, the code becomes
        /// SystemIsNotConfigured and no query runs, so _SoldGiftVouchers keeps whatever the caller
        /// passed in. Otherwise it takes the first row whose GiftVoucherSoldCode equals _Code.
        /// </summary>
        public enReturnCode GetSoldGiftVoucher(CRequestContext _RequestContext
                                    , string _Code
                                    , ref GiftVouchersSold _SoldGiftVouchers)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            if (PrimaryDbSettings == null)
            {
                enRetCode = enReturnCode.SystemIsNotConfigured;
            }
            try
            {
                if (enRetCode == enReturnCode.Success)
                {
                    using (var Db = new CDbClient(PrimaryDbSettings))
                    {
                        using (var sbSql = new CCmdBldr(255))
                        {
                            // GiftVoucherSoldCode is the only condition column, and the anonymous
                            // object on the next line supplies the value under that same name, so
                            // the two names must change together.
                            var cmd = CDbCmdBldr.CreateSelectCommand(typeof(GiftVouchersSold), enDbLogicalOperator.AND, new string[] { "GiftVoucherSoldCode" });
                            _SoldGiftVouchers = Db.QueryFirstOrDefault<GiftVouchersSold>(cmd, new { GiftVoucherSoldCode = _Code });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                enRetCode = HandleException(ex, enReturnCode.DBFailure);
            }
            return enRetCode;
        }

        /// <summary>
        /// Fills _SoldGiftVoucher with page _PageNumber of _RecordsPerPage vouchers and sets
        /// totalPages from the same SQL text.
        /// </summary>
        public enReturnCode GetSoldGiftVoucherList(CRequestContext _RequestContext
                                   , ref List<GiftVouchersSold> _SoldGiftVoucher
                                   , List<CDFilter> _FilterList
                                   , int _PageNumber
                                   , int _RecordsPerPage
                                   , bool includeImages
                                   , ref int totalPages)
        {
            enReturnCode enRetCode = enReturnCode.Success;

            using (var Db = new CDbClient(PrimaryDbSettings))
            {

                try
                {

                    using (var sbSql = new CCmdBldr(255))
                    {
                        sbSql.Append("SELECT");
                        sbSql.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(GiftVouchersSold)));
                        // The joined office column OfficeName is exposed as OfficeName, so the
                        // result maps onto the OfficeName property.
                        sbSql.AppendFormat(",{0}.{1} AS {2}", "OrgOffices", "OfficeName", "OfficeName");
                        sbSql.AppendFormat(",{0}.{1} AS {2}", "OrgOfficeSalesDesks", "SalesDeskName", "SalesDeskName");
                        sbSql.AppendFormat(",{0}.{1} AS {2}", "GiftVoucherSoldStatus", "GiftVoucherSoldStatusName", "GiftVoucherSoldStatusName");
                        sbSql.AppendFormat(" FROM {0}", "GiftVouchersSold");

                        // GiftVoucherDefinitions adds no selected columns. It is joined so the
                        // office restriction below can test the definition's OfficeIdFK rather
                        // than the sold row's.
                        sbSql.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "GiftVoucherDefinitions", "GiftVoucherDefinitionIdPK", "GiftVouchersSold", "GiftVoucherDefinitionIdFK");
                        sbSql.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "OrgOffices", "OfficeIdPK", "GiftVouchersSold", "OfficeIdFK");
                        sbSql.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "OrgOfficeSalesDesks", "SalesDeskIdPK", "GiftVouchersSold", "SalesDeskIdFK");
                        sbSql.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "GiftVoucherSoldStatus", "GiftVoucherSoldStatusIdPK", "GiftVouchersSold", "GiftVoucherSoldStatusIdFK");

                        // With no offices in the request context the format string is empty and no
                        // WHERE is added, so every voucher is listed. Offices 3 and 7 would
                        // instead add " WHERE GiftVoucherDefinitions.OfficeIdFK IN (3,7)".
                        sbSql.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " WHERE {0}.{1} IN ({2})",
                                            "GiftVoucherDefinitions",
                                            "OfficeIdFK",
                                            string.Join(",", _RequestContext.Offices));


                        if (_FilterList != null && _FilterList.Count > 0)
                        {

                            // Filters are applied in an outer SELECT over the built query as
                            // tempTable, so filter columns are matched against the result's column
                            // names, including aliases such as OfficeName. Count and page use
                            // identical text.
                            totalPages = Db.GetPageCount(_RecordsPerPage, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", sbSql.Text, Db.BuildWhereClause(_FilterList.ToDbFilter())));
                            _SoldGiftVoucher = Db.QueryPage<GiftVouchersSold>(_PageNumber,
                                                                     _RecordsPerPage,
                                                                     ref totalPages, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", sbSql.Text, Db.BuildWhereClause(_FilterList.ToDbFilter()))).ToList();
                        }
                        else
                        {
                            totalPages = Db.GetPageCount(_RecordsPerPage, sbSql.Text);
                            _SoldGiftVoucher = Db.QueryPage<GiftVouchersSold>(_PageNumber,
                                                                     _RecordsPerPage,
                                                                     ref totalPages, sbSql.Text).ToList();
                        }
                    }
                }
                catch (Exception ex)
                {
                    enRetCode = HandleException(ex, enReturnCode.DBFailure);
                }
            }
            return enRetCode;
        }
    }
}
