/*
 * Reads stock return records through m_DbContext and maps each database entity onto a view-model
 * copy with CValueIjector, returning the data context's code as the result. The two paged list
 * readers differ only in which data-context query they call. The single-record reader loads the
 * header first and then appends its detail rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElteRio.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.AppContext {
    public partial class CAppContext {

        public enReturnCode GetItemStockReturnsList(ref List<VMItemStockReturns> _ItemStockReturnsList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, ref int totalPages) {
            enReturnCode rc = enReturnCode.Success;

            // The output list is replaced before the query runs, so after a failed query the
            // caller gets an empty list rather than its old contents, while totalPages holds
            // whatever the data context left in it.
            _ItemStockReturnsList = new List<VMItemStockReturns>();
            List<ItemStockReturns> itemStockReturnsList = null;

            // Paging and filtering happen in the data context; this method only converts each
            // returned entity, and a null list with Success yields an empty result.
            rc = m_DbContext.GetItemsStockReturnsList( m_RequestContext, ref itemStockReturnsList, _FilterList, _PageNumber, _RecordsPerPage, ref totalPages);
            if (rc == enReturnCode.Success && itemStockReturnsList != null) {
                foreach (var stockReturn in itemStockReturnsList) {
                    _ItemStockReturnsList.Add(CValueIjector.InjectFrom(new VMItemStockReturns(), stockReturn) as VMItemStockReturns);
                }
            }
            return rc;
        }

        public enReturnCode GetStockReturnsFromBranchesList(ref List<VMItemStockReturns> _ItemStockReturnsList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, ref int totalPages) {
            enReturnCode rc = enReturnCode.Success;

            _ItemStockReturnsList = new List<VMItemStockReturns>();
            List<ItemStockReturns> itemStockReturnsList = null;

            // Same flow as GetItemStockReturnsList, but against the returns-from-branches query.
            rc = m_DbContext.GetItemsStockReturnsFromBranchesList(m_RequestContext, ref itemStockReturnsList, _FilterList, _PageNumber, _RecordsPerPage, ref totalPages);
            if (rc == enReturnCode.Success && itemStockReturnsList != null) {
                foreach (var stockReturn in itemStockReturnsList) {
                    _ItemStockReturnsList.Add(CValueIjector.InjectFrom(new VMItemStockReturns(), stockReturn) as VMItemStockReturns);
                }
            }
            return rc;
        }

        public enReturnCode GetStockReturn(string _ItemStockReturnId, ref VMItemStockReturns _ItemStockReturn) {
            enReturnCode rc = enReturnCode.Success;
            ItemStockReturns itemStockReturns = null;

            rc = m_DbContext.GetItemsStockReturn(m_RequestContext, _ItemStockReturnId, ref itemStockReturns);

            if (rc == enReturnCode.Success) {
                // The view model is built only after a successful header read; on failure
                // _ItemStockReturn keeps the value the caller passed in.
                _ItemStockReturn = CValueIjector.InjectFrom(new VMItemStockReturns(), itemStockReturns) as VMItemStockReturns;

                List<ItemStockReturnDetails> itemStockReturnDetails = null;
                // The detail query's code becomes the method's result, so a header that loads but
                // whose details fail still returns that failure, with the header already mapped.
                rc = m_DbContext.GetItemsStockReturnDetails(m_RequestContext, _ItemStockReturnId, ref itemStockReturnDetails);
                if (rc == enReturnCode.Success && itemStockReturnDetails?.Count > 0) {
                    // Details are appended in the order the data context returned them.
                    for (int Counter1 = itemStockReturnDetails.Count, Counter = 0; Counter < Counter1; Counter++) {
                        _ItemStockReturn.ItemStockReturnDetails.Add(CValueIjector.InjectFrom(new VMItemStockReturnDetails(), itemStockReturnDetails[Counter]) as VMItemStockReturnDetails);
                    }
                }
            }
            return rc;
        }
    }
}
