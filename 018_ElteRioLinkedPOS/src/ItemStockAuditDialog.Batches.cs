using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using TenTec.Windows.iGridLib;

namespace ElteRio.LinkedPOS {
  public partial class ItemStockAuditDialog : ThemedForm {

    /// <summary>
    /// Batch-grid counterpart of AddUpdateStockAuditSummaryItem: fills a row of
    /// GridStockItemBatches from one audit detail and records the detail-to-row pairing. With no
    /// row passed, the row already mapped to the detail is reused, or a new one is added.
    /// </summary>
    private void AddUpdateStockAuditDetailItem(VMItemsStockAuditDetails _ItemStockAuditDetail, iGRow _GridRow = null) {

      if (_ItemStockAuditDetail == null) { return; }

      if (_GridRow == null) {
        if (m_ItemStockAuditDetailRowMap.ContainsKey(_ItemStockAuditDetail)) {
          _GridRow = m_ItemStockAuditDetailRowMap[_ItemStockAuditDetail];
        } else {
          _GridRow = GridStockItemBatches.AddRow();
        }
      }

      GridStockItemBatches.SetCellValue(_GridRow, "ItemCode", _ItemStockAuditDetail.ItemCode);
      GridStockItemBatches.SetCellValue(_GridRow, "InternationalItemCode", _ItemStockAuditDetail.InternationalItemCode);
      GridStockItemBatches.SetCellValue(_GridRow, "InternalItemCode", _ItemStockAuditDetail.InternalItemCode);
      GridStockItemBatches.SetCellValue(_GridRow, "ItemName", _ItemStockAuditDetail.ItemName);
      GridStockItemBatches.SetCellValue(_GridRow, "ItemDescription", _ItemStockAuditDetail.ItemDescription);
      GridStockItemBatches.SetCellValue(_GridRow, "PurchaseReferenceNumber", _ItemStockAuditDetail.PurchaseReferenceNumber);
      GridStockItemBatches.SetCellValue(_GridRow, "PurchaseDate", _ItemStockAuditDetail.PurchaseDate);
      GridStockItemBatches.SetCellValue(_GridRow, "UnitOfMeasureName", _ItemStockAuditDetail.UnitOfMeasureName);
      GridStockItemBatches.SetCellValue(_GridRow, "StockAvailable", _ItemStockAuditDetail.StockAvailable);
      GridStockItemBatches.SetCellValue(_GridRow, "StockInShop", _ItemStockAuditDetail.StockInShop);
      GridStockItemBatches.SetCellValue(_GridRow, "StockInStoreroom", _ItemStockAuditDetail.StockInStoreroom);
      GridStockItemBatches.SetCellValue(_GridRow, "StockCounted", _ItemStockAuditDetail.StockCounted);
      GridStockItemBatches.SetCellValue(_GridRow, "StockShort", _ItemStockAuditDetail.StockShort);
      GridStockItemBatches.SetCellValue(_GridRow, "StockOver", _ItemStockAuditDetail.StockOver);
      GridStockItemBatches.SetCellValue(_GridRow, "CashDifference", _ItemStockAuditDetail.CashDifference);
      GridStockItemBatches.SetCellValue(_GridRow, "StockAuditComments", _ItemStockAuditDetail.StockAuditComments);
      _GridRow.Tag = _ItemStockAuditDetail;
      m_ItemStockAuditDetailRowMap[_ItemStockAuditDetail] = _GridRow;
    }

    /// <summary>
    /// Reloads the audit's details from the database into the batch grid, one row per batch in
    /// serial-number order, and rebuilds the summary grid with one row per item whose quantities
    /// and cash difference are the sums over that item's batches.
    /// </summary>
    private void RefreshSummaryAndInventoryGrids() {
      if (m_ItemsStockAudit != null && !string.IsNullOrWhiteSpace(m_ItemsStockAudit.ItemStockAuditPK)) {
        List<VMItemsStockAuditDetails> details = null;
        if (CClientContext.Current.LinkedPOS.GetItemsStockAuditDetails(m_ItemsStockAudit.ItemStockAuditPK, ref details) == enReturnCode.Success && details != null) {
          m_ItemStockAuditDetailsList = details.OrderBy(isad => isad.ItemStockAuditSerialNumber).ToList();
        }
      }

      GridStockItemBatches.BeginUpdate();
      GridStockItemSummary.BeginUpdate();
      GridStockItemBatches.Rows.Clear();
      GridStockItemSummary.Rows.Clear();
      m_ItemStockAuditDetailRowMap.Clear();
      m_ItemStockAuditSummaryRowMap.Clear();

      Dictionary<string, VMItemsStockAuditDetails> summaries = new Dictionary<string, VMItemsStockAuditDetails>(StringComparer.OrdinalIgnoreCase);
      List<VMItemsStockAuditDetails> summaryOrder = new List<VMItemsStockAuditDetails>();
      foreach (VMItemsStockAuditDetails detail in m_ItemStockAuditDetailsList) {
        AddUpdateStockAuditDetailItem(detail, null);

        VMItemsStockAuditDetails summary;
        if (!summaries.TryGetValue(detail.ItemIdFK ?? "", out summary)) {
          summary = CValueIjector.InjectFrom<VMItemsStockAuditDetails>(new VMItemsStockAuditDetails(), detail);
          summaries[detail.ItemIdFK ?? ""] = summary;
          summaryOrder.Add(summary);
        } else {
          summary.StockAvailable += detail.StockAvailable;
          summary.StockInShop += detail.StockInShop;
          summary.StockInStoreroom += detail.StockInStoreroom;
          summary.StockCounted += detail.StockCounted;
          summary.StockShort += detail.StockShort;
          summary.StockOver += detail.StockOver;
          summary.StockDifference += detail.StockDifference;
          summary.CashDifference += detail.CashDifference;
        }
      }
      foreach (VMItemsStockAuditDetails summary in summaryOrder) {
        AddUpdateStockAuditSummaryItem(summary, null);
      }

      GridStockItemSummary.EndUpdate();
      GridStockItemBatches.EndUpdate();
    }

    private void btnPrintGridStockItemBatches_Click(object sender, EventArgs e) {
      GridStockItemBatches.PrintPreview();
    }

    private void btnExportGridStockItemBatches_Click(object sender, EventArgs e) {
      GridStockItemBatches.ExportToExcel();
    }
  }
}
