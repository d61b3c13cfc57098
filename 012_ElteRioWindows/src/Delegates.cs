/*
 * Declares the callback signatures a grid view uses to load, page, filter, print, export and
 * import its data, and to report row-button clicks, cell edits and column changes. Data travels in
 * a DataTable; most loaders take it by ref, so the handler supplies the table, and paged loaders
 * also set the page count through ref totalPages. Several button callbacks return their decisions
 * through ref bool flags rather than a return value.
 */
using ElteRio;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

namespace ElteRio.Windows
{
    #region Public Delegates for CGridView

    // General Delegates
    public delegate void GridViewPagedDataNeeded(
        bool includeImages,
        int neededPageNumber,
        ref int totalPages,
        ref DataTable dataSource);

    /// <summary>
    /// Paged filter variant: receives the active filter list and the requested page, and writes
    /// back the total page count and the table for that page.
    /// </summary>
    public delegate void GridViewPagedFilter(
        List<CFilter> filtersList,
        bool includeImages,
        int neededPageNumber,
        ref int totalPages,
        ref DataTable dataSource);

    /// <summary>
    /// Takes no page number but still returns totalPages by ref alongside the table.
    /// </summary>
    public delegate void GridViewPagedLoad(
        bool includeImages,
        ref int totalPages,
        ref DataTable dataSource);

    public delegate void GridViewFilter(
        List<CFilter> filtersList,
        bool includeImages,
        ref DataTable dataSource);

    public delegate void GridViewLoad(
        bool includeImages,
        ref DataTable dataSource);

    /// <summary>
    /// Receives the table by value, so a handler can read it but cannot replace the caller's
    /// reference.
    /// </summary>
    public delegate void GridViewLoadCompleted(
        DataTable dataSource);

    public delegate void Export(DataTable dataSource);
    /// <summary>
    /// Import takes the table by ref, so the handler can assign a new DataTable; Export only
    /// receives it.
    /// </summary>
    public delegate void Import(ref DataTable dataSource);
    public delegate void PrintData(List<CFilter> filtersList);

    // Row Buttons Delegates
    public delegate void ViewButtonClicked(
        int _RowIndex,
        DataRow _RowData);

    public delegate void EditButtonClicked(
        int _RowIndex,
        DataRow _RowData,
        ref bool _ShouldRefreshGrid);

    /// <summary>
    /// Two separate ref flags let a handler approve removing the row and, independently, ask for a
    /// grid refresh.
    /// </summary>
    public delegate void DeleteButtonClicked(
        int _RowIndex,
        DataRow _RowData,
        ref bool _ShouldDeleteRow,
        ref bool _ShouldRefreshGrid);

    /// <summary>
    /// Like the delete callback, but without a refresh flag.
    /// </summary>
    public delegate void RemoveButtonClicked(
        int _RowIndex,
        DataRow _RowData,
        ref bool _ShouldDeleteRow);

    public delegate void CopyButtonClicked(
        int _RowIndex,
        DataRow _RowData,
        ref bool _ShouldRefreshGrid);

    /// <summary>
    /// _IsChecked arrives by value, so the handler can read the check state but cannot change it
    /// through this call.
    /// </summary>
    public delegate void RowOkButtonClicked(
        int _RowIndex,
        DataRow _RowData,
        bool _IsChecked);

    public delegate void OkButtonClicked(
        int _RowIndex,
        DataRow _RowData);

    /// <summary>
    /// Multi-select form: rows come keyed by their int index in a Dictionary, so each index appears
    /// at most once.
    /// </summary>
    public delegate void OkButtonClickedEx(
        Dictionary<int, DataRow> _SelectedRows);

    // General Action Delegates
    public delegate void NewButtonClicked(
        ref DataRow _DataRow);

    /// <summary>
    /// Both action callbacks pass the DataRow by ref, letting the handler substitute a different
    /// row object.
    /// </summary>
    public delegate void OnlineButtonClicked(
        ref DataRow _DataRow);

    // Cell Value Changed Delegates
    public delegate void CellValueChanged(
        iGrid _Grid,
        iGRow _Row,
        int _RowIndex,
        int _ColumnIndex,
        ref object _NewValue,
        CGridColumn _GridColumn,
        DataRow _RowData);

    /// <summary>
    /// _NewValue is a nullable bool passed by ref, so the handler can set it to true or false or
    /// leave it null.
    /// </summary>
    public delegate void CellValueCheckStateChanged(
        iGrid _Grid,
        iGRow _Row,
        int _RowIndex,
        int _ColumnIndex,
        bool _CurrentValue,
        ref Nullable<bool> _NewValue,
        DataRow _RowData);

    /// <summary>
    /// Same parameters as CellValueChanged, including ref _NewValue, so a handler at this stage can
    /// still replace the value.
    /// </summary>
    public delegate void CellValueChangeCompleted(
        iGrid _Grid,
        iGRow _Row,
        int _RowIndex,
        int _ColumnIndex,
        ref object _NewValue,
        CGridColumn _GridColumn,
        DataRow _RowData);

    // Column Property Change
    public delegate void OnColumnPropertyChange(
        CGridColumn gridColumn,
        string propertyName,
        object propertyValue);

    // Apply to All Cells
    public delegate void ApplyToAllCellsCompleted(
        iGrid _Grid,
        string _ColumnName,
        int _ColumnIndex,
        CGridColumn _GridColumn,
        List<int> _RowIndexes,
        List<DataRow> _DataRows);

    #endregion Public Delegates for CGridView
}
