namespace ElteRio.Windows
{
    using ElteRio.Common;
    using ElteRio.Devices;
    using ElteRio.IntegrationKit;
    using ElteRio.Windows.Theme;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Globalization;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using TenTec.Windows.iGridLib;
    using TenTec.Windows.iGridLib.Filtering;
    using TenTec.Windows.iGridLib.Printing;

    /// <summary>
    /// The DefaultEvent attribute names _OnGridViewLoad, so a designer double-click wires the load
    /// handler; that handler is what fills the grid, and without one
    /// OnGridViewLoadDataFetcherThreadProc returns before starting any thread.
    /// </summary>
    [DefaultEvent("_OnGridViewLoad")]
    public class GridViewSimple : UserControl
    {
        #region Constants
        /// <summary>
        /// Width in pixels of each of the four action columns; CreateColumns sets both MaxWidth and
        /// Width to it and turns off sizing, so these columns stay exactly this wide.
        /// </summary>
        const int CELL_WIDTH             = 28;
        /// <summary>
        /// Row height used for every loaded row while the image view is off; with the image button
        /// checked, LoadDataTable and LoadNewDataRow use 116 instead so the 152-pixel-wide image
        /// column has room.
        /// </summary>
        const int CELL_HEIGHT            = 26;
        /// <summary>
        /// Grid column positions of the five fixed columns CreateColumns builds before any data
        /// column; data columns therefore start at index 5, and DGView_CellMouseUp switches on
        /// these positions to decide which action a click means.
        /// </summary>
        const int CELL_INDEX_VW          = 0;
        const int CELL_INDEX_SEL         = 1;
        const int CELL_INDEX_MOD         = 2;
        const int CELL_INDEX_DEL         = 3;
        const int CELL_INDEX_IMG         = 4;
        /// <summary>
        /// Positions in the ImageList built by the constructor, whose Add calls follow this order:
        /// view, ok, edit, delete, ok_empty. The select column stores its state only as an image
        /// index, so comparing ImageIndex with IMAGE_INDEX_SEL or IMAGE_INDEX_DE_SEL is how a mark
        /// is read back.
        /// </summary>
        const int IMAGE_INDEX_VW         = 0;
        const int IMAGE_INDEX_SEL        = 1;
        const int IMAGE_INDEX_MOD        = 2;
        const int IMAGE_INDEX_DEL        = 3;
        const int IMAGE_INDEX_DE_SEL     = 4;
        const int FROZEN_ROWS_COUNT      = 0;
        /// <summary>
        /// Column keys given to the fixed columns; ApplyCustomProperties finds the columns by these
        /// keys to show or hide them together with the matching toolbar flag.
        /// CELL_KEY_DEFAULT_IMAGE is also the DataTable column name whose value the image cell
        /// draws.
        /// </summary>
        public const string CELL_KEY_VIEW_RECORD   = "ViewRecord";
        public const string CELL_KEY_SELECT_RECORD = "SelectRecord";
        public const string CELL_KEY_NEW_RECORD    = "NewRecord";
        public const string CELL_KEY_MODIFY_RECORD = "ModifyRecord";
        public const string CELL_KEY_DELETE_RECORD = "DeleteRecord";
        public const string CELL_KEY_DEFAULT_IMAGE = "DefaultImage";
        #endregion Constants

        #region Private Fields
        private Image NO_IMAGE                                      = Properties.Resources.noimage_128x90;

        /// <summary>
        /// Bold variant of the grid font, built once in the constructor and assigned to the footer
        /// whenever a column has an aggregate.
        /// </summary>
        private Font                                                m_DGViewFontBold;
        /// <summary>
        /// Column auto-filter manager; created on demand by LoadDataTable when
        /// _AutoFilterManagerEnabled is set, or by the filter toggle button, and detached by
        /// setting its Grid to null.
        /// </summary>
        private iGAutoFilterManager                                 DGVFilterManager;
        /// <summary>
        /// Most recently started worker thread; every thread proc overwrites it, so it refers only
        /// to the last load, filter or print started.
        /// </summary>
        private Thread                                              m_ThreadDataLoader;

        /// <summary>
        /// Base name of the column settings file; when blank the control's Name is used, and both
        /// OnParentChanged and btnColumns_Click append .xml and place the file in
        /// Environment.CurrentDirectory.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string                                              m_SettingsFileName                   = "";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Version                                             m_Version                            = new Version(1, 0, 0, 0);
        /// <summary>
        /// Decides whether header texts, the placeholder filter entry, tooltips and messages pass
        /// through CLocale.GetTextByName; it is read when columns are built and at Load, so
        /// changing it later does not rewrite text already set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_TranslationEnabled                 = true;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int                                                 m_ActiveRowIndex                     = -1;
        /// <summary>
        /// Index of the one marked row in single-selection mode, set when a select cell is turned
        /// on and reset to -1 when it is turned off; multi-selection mode leaves it untouched.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int                                                 m_SelectedRowIndex                   = -1;
        /// <summary>
        /// Marked rows keyed by grid row index at the time they were marked. LoadDataTable and
        /// LoadNewDataRow fill it from an IsSelected column, select-cell clicks and Select All
        /// change it, and each reload clears it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Dictionary<int, DataRow>                            m_SelectedRows                       = new Dictionary<int, DataRow>();
        /// <summary>
        /// Table last handed over by a host handler. Load, filter and import handlers receive it by
        /// reference and may replace it; delete and remove take rows out of it, and LoadNewDataRow
        /// appends rows to it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataTable                                           m_DataSource;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_IsActiveControl;
        /// <summary>
        /// Grid row and DataRow behind m_SelectedRowIndex; btnOK_Click needs both to be non-null
        /// before raising _OnOkButtonClicked in single-selection mode.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private iGRow                                               m_SelectedRow;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataRow                                             m_SelectedDataRow;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_ShowHeading                        = true;
        /// <summary>
        /// Text pushed into lblHeading by ApplyCustomProperties; the Excel export also uses the
        /// label's text as the worksheet name and in its log messages.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string                                              m_HeadingText                        = "Heading";
        /// <summary>
        /// Display text matched exactly against the filter combo items at Load to preselect a
        /// column.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string                                              m_SelectedColumnName                 = "";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_ShowToolbar                        = true;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_ShowViewButton                     = true;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_ShowOkButton                       = true;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_ShowNewButton                      = true;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_ShowEditButton                     = true;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_ShowDeleteButton                   = true;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_ShowFilterControls                 = true;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_ShowDataFiltersButton              = true;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_ShowImportButton                   = true;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_ShowExportButton                   = true;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_ShowRefreshButton                  = true;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_ShowDefaultImageButton             = true;
        /// <summary>
        /// Whether the record counter bar is shown; hiding it also collapses the bar's row in
        /// tblMain to zero height.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_ShowPagingbar                      = true;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_ShowStatusLabel                    = true;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string                                              m_StatusText                         = "Status";
        /// <summary>
        /// Switches the select column between toggling rows independently and allowing a single
        /// marked row; it also shows btnSelectAll and chooses which OK event fires.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_AllowMultipleRowSelection;
        /// <summary>
        /// Backing store for _AllRows, replaced by a new dictionary on every read.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Dictionary<int, DataRow>                            m_AllRows;
        /// <summary>
        /// Last filter chosen by the user or set by the host; it prefills the range dialogs and
        /// lets CreateColumns restore the combo and text after a column rebuild.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CSelectedFilter                                     m_SelectedFilter;
        /// <summary>
        /// Definition of the first column with search-as-type enabled; while set, the filter text
        /// box drives DGView.SearchAsType instead of sending filters to the host.
        /// </summary>
        private CGridColumn                                         m_ColDefSearchAsType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_SearchAsTypeEnabled;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_AutoFilterManagerEnabled;
        /// <summary>
        /// When true, cell clicks, Select All and the New, Online, Remove, Remove All, Edit,
        /// Delete, Copy and Import buttons return at once, and a row click enables only the View
        /// button.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_ReadOnly;
        /// <summary>
        /// Backing value of _AllColumnsReadOnly; the setter applies it to the column styles at
        /// once.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_AllColumnsReadOnly;
        public int                                                  m_RowIndexForEdit;
        public int                                                  m_CellIndexForEdit;
        public object                                               m_CellValueBeforeEdit;
        /// <summary>
        /// Default for the refresh flag passed by reference to edit and delete handlers; when an
        /// edit handler leaves it true the grid reloads through RefreshCurrentPage.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_AutoRereshOnEdit                   = true;
        /// <summary>
        /// Whether DGView.GroupBox is visible; ApplyCustomProperties applies it whenever any custom
        /// property changes.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_AllowColumnGrouping                = true;
        /// <summary>
        /// When true, Load removes the placeholder entry so the filter combo lists only column
        /// names.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_ShowColumnNamesOnly;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int                                                 m_CurrentRecordNumber                = 1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_ShowOnlineButton;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_ShowRemoveButton;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_ShowRemoveAllButton;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_ShowCopyButton;
        /// <summary>
        /// Master flag for the import/export dropdown; the Import and Export items show only when
        /// this and their own flag are both true.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_ShowImportExportButton;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_ShowPrintButton;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_ShowColumnsButton;
        /// <summary>
        /// Only mirrored onto btnDefaultImage.Checked by ApplyCustomProperties; the checked state
        /// of that button is what loads read to decide row height and image column visibility.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool                                                m_ImagesView;
        /// <summary>
        /// Column definitions in display order; the _Columns setter rebuilds the grid from them.
        /// The same array is passed to the settings load and save helpers and to GridColumnsDialog.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CGridColumn[]                                       m_Columns;
        /// <summary>
        /// Set by the parent form's FormClosing and FormClosed handlers; IsOkToContinue and the row
        /// loaders check them so worker threads stop touching controls that are going away.
        /// </summary>
        protected bool                                              m_ParentClosing;
        protected bool                                              m_ParentClosed;
        /// <summary>
        /// Form whose closing events are hooked; the ParentChanged handler moves the subscriptions
        /// when the control is moved to another form.
        /// </summary>
        protected Form                                              m_ParentForm;
        /// <summary>
        /// Fonts created in the constructor for the three toolbar editors; ParentForm_FormClosed
        /// disposes them and then sets this to null, which also marks the cleanup as done.
        /// </summary>
        protected List<Font>                                        m_FontCache                          = new List<Font>();
        /// <summary>
        /// Hidden picker whose format is the current culture's short date pattern; DGView_Leave
        /// keeps it hidden when focus leaves the grid.
        /// </summary>
        protected DateTimePicker                                    m_DateTimePicker                     = new DateTimePicker { Visible = false, Format = DateTimePickerFormat.Custom, CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern };
        /// <summary>
        /// Static, so it counts fonts disposed across every instance; it triggers a forced
        /// collection once it passes 100.
        /// </summary>
        protected static int                                        m_FontDisposeCount;

        private ToolStripTextBox                                    txtFilterText;
        private ToolStripComboBox                                   cboFilterColumns;
        private ToolStripTextBox                                    txtCurrentRecordNumber;
        /// <summary>
        /// Copy entry of the right-click menu; its Tag holds the iGCellMouseUpEventArgs of the last
        /// right-click, which its Click handler uses to find the cell.
        /// </summary>
        private ToolStripMenuItem                                   m_ContextMenuItemCopy                = new ToolStripMenuItem { AutoSize = true, Text = "COPY", Size = new Size(199, 30), Name = "ContextMenuItemCopy", Image = Properties.Resources.copy_16x16, Font = new Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(204))) };
        private ContextMenuStrip                                    m_ContextMenu                        = new ContextMenuStrip { AutoSize = true, Name = "ContextMenu", Size = new Size(200, 30), Font = new Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(204))) };
        /// <summary>
        /// Last non-blank text of the record number box, captured on each key press.
        /// </summary>
        private string                                              m_TextBeforeChange                   = "";
        /// <summary>
        /// Cell last committed through DGView_AfterCommitEdit; the apply-to-all handler falls back
        /// to its row when the grid has no current row.
        /// </summary>
        private iGCell                                              iCurCell;
        /// <summary>
        /// Drag-and-drop manager; once created, later LinkForDragAndDrop calls return without
        /// linking another grid.
        /// </summary>
        private iGDragDropManager                                   m_DragDropManager;
        /// <summary>
        /// Height of tblMain's second row, saved when the paging bar is hidden and put back when it
        /// is shown again. Example: the row starts at 31; hiding stores 31 and sets 0; showing sets
        /// 31 again.
        /// </summary>
        private float                                               m_PagingbarHeight                    = 31;
        /// <summary>
        /// Date range the date filter dialog opens with until the user confirms a range; both start
        /// as the date returned by CUtility.GetCurrentDateTime.
        /// </summary>
        private DateTime                                            m_StartDate                          = CUtility.GetCurrentDateTime();
        private DateTime                                            m_EndtDate                           = CUtility.GetCurrentDateTime();
        #endregion Private Fields

        #region Custom Events
        /// <summary>
        /// Raised on a worker thread, not the UI thread, with the image button's checked state and
        /// m_DataSource by reference; the handler fills or replaces the table that LoadDataTable
        /// then shows.
        /// </summary>
        public event GridViewLoad _OnGridViewLoad;
        /// <summary>
        /// Raised on a worker thread with a one-item filter list built by btnFilter_Click; like the
        /// load event it fills m_DataSource by reference.
        /// </summary>
        public event GridViewFilter _OnGridViewFilter;
        /// <summary>
        /// Raised at the end of LoadDataTable with the table just shown, which may be empty or
        /// null.
        /// </summary>
        public event GridViewLoadCompleted _OnGridViewLoadCompleted;
        /// <summary>
        /// Raised on a worker thread; the argument is null for an unfiltered print and a one-item
        /// list when a filter is active.
        /// </summary>
        public event PrintData _OnPrintData;
        public event ViewButtonClicked _OnViewButtonClicked;
        /// <summary>
        /// _OnOkButtonClicked serves single-selection mode with one row; _OnOkButtonClickedEx
        /// serves multi-selection mode with all visible marked rows keyed by grid index.
        /// </summary>
        public event OkButtonClicked _OnOkButtonClicked;
        public event OkButtonClickedEx _OnOkButtonClickedEx;
        public event OnlineButtonClicked _OnOnlineButtonClicked;
        public event NewButtonClicked _OnNewButtonClicked;
        public event RemoveButtonClicked _OnRemoveButtonClicked;
        public event EditButtonClicked _OnEditButtonClicked;
        public event DeleteButtonClicked _OnDeleteButtonClicked;
        public event CopyButtonClicked _OnCopyButtonClicked;
        public event Import _OnImport;
        public event Export _OnExport;
        /// <summary>
        /// Raised from a cell click only when the grid is not read-only; double clicks raise
        /// _OnRowDoubleClicked in both modes.
        /// </summary>
        public event RowClicked _OnRowClicked;
        public event RowDoubleClicked _OnRowDoubleClicked;
        /// <summary>
        /// Raised for every text change while a cell's text box is being edited;
        /// _OnCellValueChangeCompleted follows the commit, except for Boolean columns, which raise
        /// _OnCellValueCheckStateChanged instead.
        /// </summary>
        public event CellValueChanged _OnCellValueChanged;
        public event CellValueChangeCompleted _OnCellValueChangeCompleted;
        public event CellValueCheckStateChanged _OnCellValueCheckStateChanged;
        public event ApplyToAllCellsCompleted _OnApplyToAllCellsCompleted;
        /// <summary>
        /// Raised each time a select cell changes state, with true when a row is marked and false
        /// when the mark is cleared.
        /// </summary>
        public event RowOkButtonClicked _OnRowOkButtonClicked;
        #endregion Custom Events

        #region Custom Properties
        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue("")]
        public string _SettingsFileName
        {
            get
            {
                return m_SettingsFileName;
            }

            set
            {
                m_SettingsFileName = value;
            }
        }

        /// <summary>
        /// Exposes the inner iGrid so hosts can read and change rows and columns directly; changes
        /// made this way bypass m_DataSource and m_SelectedRows.
        /// </summary>
        [Browsable(false)]
        public iGrid _Grid
        {
            get
            {
                return DGView;
            }
        }

        /// <summary>
        /// Table currently behind the grid; it is replaced whenever a handler assigns a new table
        /// by reference.
        /// </summary>
        public DataTable DataSource
        {
            get
            {
                return m_DataSource;
            }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        public Version _Version
        {
            get
            {
                return m_Version;
            }
        }

        [DefaultValue(true)]
        public bool _TranslationEnabled
        {
            set 
            { 
                m_TranslationEnabled = value;
            }

            get
            {
                return m_TranslationEnabled;
            }
        }

        [Browsable(false)]
        public bool IsActiveAcontrol
        {
            set 
            { 
                m_IsActiveControl = value;
            }

            get
            {
                return m_IsActiveControl;
            }
        }

        /// <summary>
        /// The setter ignores negative values and clamps an index past the end to the last row.
        /// Example: with 10 rows, 15 makes row 9 current. The getter reads the grid's current row,
        /// not a stored field, and gives -1 when there is none.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(-1)]
        public int _ActiveRowIndex
        {
            set
            {
                if (value >= 0)
                {
                    if (_Grid != null && _Grid.Rows.Count >  value)
                    {
                        _Grid.SetCurRow(value);
                    }
                    else
                    {
                        _Grid.SetCurRow(_Grid.Rows.Count - 1);
                    }
                }
            }

            get
            {
                if (_Grid != null && _Grid.CurRow != null)
                {
                    return _Grid.CurRow.Index;
                }
                else
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Moves the current row to the given row's index; null is ignored.
        /// </summary>
        [Browsable(false)]
        public iGRow _ActiveRow
        {
            set
            {
                if (value != null && _Grid != null)
                {
                    _Grid.SetCurRow(value.Index);
                }
            }

            get
            {
                if (_Grid != null && _Grid.CurRow != null)
                {
                    return _Grid.CurRow;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// DataRow kept in the current row's Tag, or null when there is no current row or its Tag
        /// is not a DataRow.
        /// </summary>
        [Browsable(false)]
        public DataRow _ActiveDataRow
        {
            get
            {
                if (_Grid != null && _Grid.CurRow != null)
                {
                    return _Grid.CurRow.Tag as DataRow;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Read-only views of the single-selection state kept by the select-cell handler; they do
        /// not follow the grid's current row.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(-1)]
        public int _SelectedRowIndex { get { return m_SelectedRowIndex; } }

        [Browsable(false)]
        public iGRow _SelectedRow { get { return m_SelectedRow; } }

        [Browsable(false)]
        public DataRow _SelectedDataRow { get { return m_SelectedDataRow; } }

        /// <summary>
        /// Setting a filter also updates the combo and filter text on the UI thread so the toolbar
        /// shows it; the getter just returns what was stored.
        /// </summary>
        [Browsable(false)]
        public CSelectedFilter _SelectedFilter 
        {
            set
            {
                m_SelectedFilter = value;

                if (_SelectedFilter != null && cboFilterColumns != null)
                {
                    CUtility.InvokeUIMethod(this.FindForm(), delegate
                    {
                        // Re-read inside the delegate because the property may have changed
                        // between queuing and running the call.
                        if (_SelectedFilter != null)
                        {
                            var columnDataPropertyName = _SelectedFilter.ColumnDataPropertyName;
                            var columnDisplayName = _SelectedFilter.ColumnDisplayName;
                            var filterText = _SelectedFilter.FilterText ?? "";
                            var numRange = _SelectedFilter.NumRange;
                            var dateRange = _SelectedFilter.DateRange;
                            var clrType = _SelectedFilter.CLRType;

                            var selectedIndex = -1;

                            // First match is by data property name, compared case-insensitively,
                            // against the CGridColumn stored in each combo item's Tag.
                            if (!string.IsNullOrWhiteSpace(columnDataPropertyName))
                            {
                                for (int i = 0, nCount = cboFilterColumns.Items.Count; i < nCount; i++)
                                {
                                    var itm = cboFilterColumns.Items[i] as CListBoxItem;
                                    if (itm != null)
                                    {
                                        var colDefn = itm.Tag as CGridColumn;
                                        if (colDefn != null)
                                        {
                                            if (string.Compare(colDefn.DataPropertyName, columnDataPropertyName, true) == 0)
                                            {
                                                selectedIndex = i;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }

                            // Fallback by exact display text, first as given and then as returned
                            // by CLocale.GetTextByName, since combo items carry whichever text
                            // CreateColumns gave them.
                            if (selectedIndex < 0)
                            {
                                if (!string.IsNullOrWhiteSpace(columnDisplayName))
                                {
                                    selectedIndex = cboFilterColumns.FindStringExact(columnDisplayName);

                                    if (selectedIndex < 0)
                                    {
                                        selectedIndex = cboFilterColumns.FindStringExact(CLocale.GetTextByName(columnDisplayName));
                                    }
                                }
                            }

                            if (selectedIndex >= 0)
                            {
                                // The change handler is detached while the index is set, because
                                // for date and numeric columns it calls btnFilter_Click, which
                                // would open a range dialog.
                                cboFilterColumns.SelectedIndexChanged -= cboFilterColumns_SelectedIndexChanged;
                                cboFilterColumns.SelectedIndex = selectedIndex;
                                cboFilterColumns.SelectedIndexChanged += cboFilterColumns_SelectedIndexChanged;

                                // The text shown depends on the stored range. Example: NumRange
                                // {10, 250} shows "10 - 250"; a two-date range shows both dates
                                // through CLocale.FormatDate; otherwise the plain FilterText is
                                // shown, with null shown as empty.
                                if (numRange != null && numRange.Length == 2)
                                {
                                    txtFilterText.Text = numRange[0].ToString() + " - " + numRange[1].ToString();
                                }
                                else if (dateRange != null && dateRange.Length == 2)
                                {
                                    txtFilterText.Text = CLocale.FormatDate(dateRange[0]) + " - " + CLocale.FormatDate(dateRange[1]);
                                }
                                else
                                {
                                    txtFilterText.Text = filterText;
                                }
                            }
                        }
                    });
                }
            }
            
            get
            {
                return m_SelectedFilter;
            }
        }

        /// <summary>
        /// Changing the mode reapplies visibility, which shows btnSelectAll only in multi-selection
        /// mode; marks already set in the grid are kept.
        /// </summary>
        [DefaultValue(false)]
        public bool _AllowMultipleRowSelection
        {
            set
            {
                m_AllowMultipleRowSelection = value;

                ApplyCustomProperties();
            }

            get
            {
                return m_AllowMultipleRowSelection;
            }
        }

        /// <summary>
        /// Live dictionary of marked rows; it is the same instance the control updates, so hosts
        /// see later changes.
        /// </summary>
        [Browsable(false)]
        public Dictionary<int, DataRow> SelectedRows
        {
            get
            {
                return m_SelectedRows;
            }
        }

        /// <summary>
        /// Builds a new dictionary on each read, keyed by current grid row index and holding each
        /// row whose Tag is a DataRow; rows without one are skipped, so keys can have gaps. Hidden
        /// rows are included.
        /// </summary>
        [Browsable(false)]
        public Dictionary<int, DataRow> _AllRows
        {
            get
            {
                m_AllRows = new Dictionary<int, DataRow>();

                DataRow dr = null;

                var rows = DGView.Rows;
                var nCount = DGView.Rows.Count;
                for (int i = 0; i < nCount; i++)
                {
                    dr = rows[i].Tag as DataRow;
                    if (dr != null)
                    {
                        m_AllRows.Add(i, dr);
                    }
                }

                return m_AllRows;
            }
        }

        /// <summary>
        /// Set only by CreateColumns, true when some column definition enables search-as-type.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(false)]
        public bool _SearchAsTypeEnabled
        {
            get
            {
                return m_SearchAsTypeEnabled ;
            }
        }

        /// <summary>
        /// When true, LoadDataTable detaches the auto-filter manager while rows are rebuilt and
        /// attaches it, creating it if needed, once rows are loaded.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(false)]
        public bool _AutoFilterManagerEnabled
        {
            set
            {
                m_AutoFilterManagerEnabled = value;
            }

            get
            {
                return m_AutoFilterManagerEnabled;
            }
        }

        /// <summary>
        /// Checked by click handlers rather than applied to the grid; see m_ReadOnly for what it
        /// blocks.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(false)]
        public bool _ReadOnly
        {
            set
            {
                m_ReadOnly = value;
            }

            get
            {
                return m_ReadOnly;
            }
        }

        /// <summary>
        /// True marks every column style read-only; false restores each column from its
        /// CGridColumn.ReadOnly. Columns with no definition in their Tag, such as the five fixed
        /// ones, are left as they are on false, and those are already read-only from CreateColumns.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(false)]
        public bool _AllColumnsReadOnly
        {
            set
            {
                m_AllColumnsReadOnly = value;

                if (_Grid != null && _Grid.Header != null && _Grid.Header.Cells != null)
                {
                    for (int i = 0; i < _Grid.Cols.Count; i++)
                    {
                        if (value && _Grid.Header.Cells[0, i].Col.CellStyle.ReadOnly == iGBool.False)
                        {
                            _Grid.Header.Cells[0, i].Col.CellStyle.ReadOnly = iGBool.True;
                        }
                        else if (!value)
                        {
                            var colDef = _Grid.Header.Cells[0, i].Col.Tag as CGridColumn;
                            if (colDef != null)
                            {
                                _Grid.Header.Cells[0, i].Col.CellStyle.ReadOnly = colDef.ReadOnly ? iGBool.True : iGBool.False;
                            }
                        }
                    }
                }
            }

            get
            {
                return m_AllColumnsReadOnly;
            }
        }

        /// <summary>
        /// This and the other Show and text setters below store the flag and call
        /// ApplyCustomProperties, which rewrites the visibility of every toolbar element at once
        /// rather than only the one that changed.
        /// </summary>
        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(true)]
        public bool _ShowHeading
        {
            set
            {
                m_ShowHeading = value;

                ApplyCustomProperties();
            }

            get
            {
                return m_ShowHeading;
            }
        }

        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue("Heading")]
        public string _HeadingText
        {
            set
            {
                m_HeadingText = value;

                ApplyCustomProperties();
            }

            get
            {
                return m_HeadingText;
            }
        }

        /// <summary>
        /// Read only at Load, so it must be set before the control loads to take effect.
        /// </summary>
        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(false)]
        public bool _ShowColumnNamesOnly
        {
            set
            {
                m_ShowColumnNamesOnly = value;
            }

            get
            {
                return m_ShowColumnNamesOnly;
            }
        }

        /// <summary>
        /// Must equal the combo item text exactly, including any text CLocale.GetTextByName gave
        /// it, for the Load preselection to find it.
        /// </summary>
        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue("")]
        public string _SelectedColumnName
        {
            set
            {
                m_SelectedColumnName = value;
            }

            get
            {
                return m_SelectedColumnName;
            }
        }

        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(true)]
        public bool _ShowToolbar
        {
            set
            {
                m_ShowToolbar = value;

                ApplyCustomProperties();
            }

            get
            {
                return m_ShowToolbar;
            }
        }

        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(true)]
        public bool _ShowViewButton
        {
            set
            {
                m_ShowViewButton = value;

                ApplyCustomProperties();
            }

            get
            {
                return m_ShowViewButton;
            }
        }

        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(true)]
        public bool _ShowOkButton
        {
            set
            {
                m_ShowOkButton = value;

                ApplyCustomProperties();
            }

            get
            {
                return m_ShowOkButton;
            }
        }

        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(false)]
        public bool _ShowOnlineButton
        {
            set
            {
                m_ShowOnlineButton = value;

                ApplyCustomProperties();
            }

            get
            {
                return m_ShowOnlineButton;
            }
        }

        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(true)]
        public bool _ShowNewButton
        {
            set
            {
                m_ShowNewButton = value;

                ApplyCustomProperties();
            }

            get
            {
                return m_ShowNewButton;
            }
        }

        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(false)]
        public bool _ShowRemoveButton
        {
            set
            {
                m_ShowRemoveButton = value;

                ApplyCustomProperties();
            }

            get
            {
                return m_ShowRemoveButton;
            }
        }

        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(false)]
        public bool _ShowRemoveAllButton
        {
            set
            {
                m_ShowRemoveAllButton = value;

                ApplyCustomProperties();
            }

            get
            {
                return m_ShowRemoveAllButton;
            }
        }

        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(true)]
        public bool _ShowEditButton
        {
            set
            {
                m_ShowEditButton = value;

                ApplyCustomProperties();
            }

            get
            {
                return m_ShowEditButton;
            }
        }

        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(true)]
        public bool _ShowDeleteButton
        {
            set
            {
                m_ShowDeleteButton = value;

                ApplyCustomProperties();
            }

            get
            {
                return m_ShowDeleteButton;
            }
        }

        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(false)]
        public bool _ShowCopyButton
        {
            set
            {
                m_ShowCopyButton = value;

                ApplyCustomProperties();
            }

            get
            {
                return m_ShowCopyButton;
            }
        }

        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(true)]
        public bool _ShowFilterControls
        {
            set
            {
                m_ShowFilterControls = value;

                ApplyCustomProperties();
            }

            get
            {
                return m_ShowFilterControls;
            }
        }

        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(true)]
        public bool _ShowDataFiltersButton
        {
            set
            {
                m_ShowDataFiltersButton = value;

                ApplyCustomProperties();
            }

            get
            {
                return m_ShowDataFiltersButton;
            }
        }

        /// <summary>
        /// Also gates btnImport and btnExport: with this false they stay hidden whatever their own
        /// flags say.
        /// </summary>
        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(false)]
        public bool _ShowImportExportButton
        {
            set
            {
                m_ShowImportExportButton = value;

                ApplyCustomProperties();
            }

            get
            {
                return m_ShowImportExportButton;
            }
        }

        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(true)]
        public bool _ShowImportButton
        {
            set
            {
                m_ShowImportButton = value;

                ApplyCustomProperties();
            }

            get
            {
                return m_ShowImportButton;
            }
        }

        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(true)]
        public bool _ShowExportButton
        {
            set
            {
                m_ShowExportButton = value;

                ApplyCustomProperties();
            }

            get
            {
                return m_ShowExportButton;
            }
        }

        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(false)]
        public bool _ShowPrintButton
        {
            set
            {
                m_ShowPrintButton = value;

                ApplyCustomProperties();
            }

            get
            {
                return m_ShowPrintButton;
            }
        }

        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(false)]
        public bool _ShowColumnsButton
        {
            set
            {
                m_ShowColumnsButton = value;

                ApplyCustomProperties();
            }

            get
            {
                return m_ShowColumnsButton;
            }
        }

        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(true)]
        public bool _ShowRefreshButton
        {
            set
            {
                m_ShowRefreshButton = value;

                ApplyCustomProperties();
            }

            get
            {
                return m_ShowRefreshButton;
            }
        }

        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(true)]
        public bool _ShowDefaultImageButton
        {
            set
            {
                m_ShowDefaultImageButton = value;

                ApplyCustomProperties();
            }

            get
            {
                return m_ShowDefaultImageButton;
            }
        }

        /// <summary>
        /// Sets the checked state of the image button; the grid only changes at the next load,
        /// which reads that button.
        /// </summary>
        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(false)]
        public bool _ImagesView
        {
            set
            {
                m_ImagesView = value;

                ApplyCustomProperties();
            }

            get
            {
                return m_ImagesView;
            }
        }

        /// <summary>
        /// Gives hosts the main toolbar so they can add their own items.
        /// </summary>
        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        public ToolStrip MainToolbar
        {
            get
            {
                return tbMainToolbar;
            }
        }

        /// <summary>
        /// Hiding collapses tblMain's second row to zero and remembers its height; showing restores
        /// the remembered height.
        /// </summary>
        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(true)]
        public bool _ShowPagingbar
        {
            set
            {
                m_ShowPagingbar = value;

                ApplyCustomProperties();
            }

            get
            {
                return m_ShowPagingbar;
            }
        }

        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(true)]
        public bool _ShowStatusLabel
        {
            set
            {
                m_ShowStatusLabel = value;

                ApplyCustomProperties();
            }

            get
            {
                return m_ShowStatusLabel;
            }
        }

        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(true)]
        public string _StatusText
        {
            set
            {
                m_StatusText = value;

                ApplyCustomProperties();
            }

            get
            {
                return m_StatusText;
            }
        }

        /// <summary>
        /// Assigning columns rebuilds the grid at once and clears every row, so data must be loaded
        /// after columns are set.
        /// </summary>
        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        public CGridColumn[] _Columns
        {
            set
            {
                m_Columns = value;

                CreateColumns();
            }

            get
            {
                return m_Columns;
            }
        }

        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(true)]
        public bool _AutoRereshOnEdit
        {
            set
            {
                m_AutoRereshOnEdit = value;
            }

            get
            {
                return m_AutoRereshOnEdit;
            }
        }

        [Category("Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(true)]
        public bool _AllowColumnGrouping
        {
            set
            {
                m_AllowColumnGrouping = value;

                ApplyCustomProperties();
            }

            get
            {
                return m_AllowColumnGrouping;
            }
        }
        #endregion Custom Properties

        #region Public Properties
        [Browsable(false)]
        public int CurrentRecordNumber
        {
            get{ return m_CurrentRecordNumber; }
        }

        /// <summary>
        /// True from the moment a worker has taken the lock until its finally block; new loads,
        /// filters and prints return early while it is set.
        /// </summary>
        public bool IsLoading
        {
            get { return m_IsLoading; }
        }

        /// <summary>
        /// True only while the control sits on a form, is neither disposing nor disposed, and the
        /// parent form has not begun closing; workers check it before and after long steps so they
        /// do not touch controls that are going away.
        /// </summary>
        public bool IsOkToContinue
        {
            get
            {
                return (FindForm() != null) && (this.Disposing == false) && (this.IsDisposed == false) &&
                    (m_ParentClosing == false) && (m_ParentClosed == false);
            }
        }

        /// <summary>
        /// Set by RefreshCurrentPage; a refresh worker that ends with it true clears it and starts
        /// one more refresh.
        /// </summary>
        public bool ForceRefresh
        {
            get { return m_ForceRefresh; }
        }
        #endregion Public Properties

        #region Constructors
        public GridViewSimple()
        {
            // CLocale.SetLayout runs before InitializeComponent, so it acts on the control before
            // any child control exists.
            CLocale.SetLayout(this);

            InitializeComponent();

            // Bold copy of the grid's designer font, used by the footer when aggregate columns
            // exist.
            this.m_DGViewFontBold = new System.Drawing.Font(this.DGView.Font, FontStyle.Bold);

            // Images are added in the order the IMAGE_INDEX constants expect; the list's 24x24
            // size applies to every entry, including the no-image picture.
            var imageList = new ImageList();
            imageList.ImageSize = new Size(24, 24);
            imageList.Images.Add(Properties.Resources.view_24x24);
            imageList.Images.Add(Properties.Resources.ok_24x24);
            imageList.Images.Add(Properties.Resources.edit_24x24);
            imageList.Images.Add(Properties.Resources.delete_24x24);
            imageList.Images.Add(Properties.Resources.ok_empty_24x24);
            imageList.Images.Add(Properties.Resources.noimage_128x90);
            this.DGView.ImageList = imageList;

            // Inserted at index 10, right after btnCopy and before toolStripSeparator1 in the
            // designer's item order; the text box inserted at 11 then lands between the combo and
            // the separator, next to btnFilter.
            cboFilterColumns = new ToolStripComboBox();
            cboFilterColumns.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFilterColumns.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            cboFilterColumns.Name = "cboFilterColumns";
            cboFilterColumns.Size = new System.Drawing.Size(125, 31);
            cboFilterColumns.SelectedIndexChanged += cboFilterColumns_SelectedIndexChanged;

            this.tbMainToolbar.Items.Insert(10, cboFilterColumns);
            // Each font created here is recorded so ParentForm_FormClosed can dispose it.
            m_FontCache.Add(cboFilterColumns.Font);

            txtFilterText = new ToolStripTextBox();
            txtFilterText.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtFilterText.Name = "txtFilterText";
            txtFilterText.Size = new System.Drawing.Size(150, 31);
            txtFilterText.KeyDown += txtFilterText_KeyDown;
            txtFilterText.KeyPress += txtFilterText_KeyPress;
            txtFilterText.TextChanged += txtFilterText_TextChanged;

            this.tbMainToolbar.Items.Insert(11, txtFilterText);
            m_FontCache.Add(txtFilterText.Font);

            // The record number box goes at index 0 of the paging bar, in front of
            // lblTotalRecords, so together they read as "5" and "/12".
            txtCurrentRecordNumber = new ToolStripTextBox();
            txtCurrentRecordNumber.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtCurrentRecordNumber.Name = "txtCurrentRecordNumber";
            txtCurrentRecordNumber.Size = new System.Drawing.Size(50, 31);
            txtCurrentRecordNumber.Text = "0";
            txtCurrentRecordNumber.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtCurrentRecordNumber.Leave += txtCurrentRecordNumber_Leave;
            txtCurrentRecordNumber.KeyDown += txtCurrentRecordNumber_KeyDown;
            txtCurrentRecordNumber.KeyPress += txtCurrentRecordNumber_KeyPress;
            txtCurrentRecordNumber.MouseDown += txtCurrentRecordNumber_MouseDown;

            this.tbPagingToolbar.Items.Insert(0, txtCurrentRecordNumber);
            m_FontCache.Add(txtCurrentRecordNumber.Font);

            // Footer colours come from the current theme; ApplyTheme repeats the colour part when
            // the theme changes.
            this.DGView.Footer.SeparatingLine.Width = 2;
            this.DGView.Footer.SeparatingLine.Color = ThemeRenderer.Theme.FormTitlebarFillGradientColor2;

            this.DGView.Footer.BackColor = ThemeRenderer.Theme.GridFooterBackColor;
            this.DGView.Footer.ForeColor = ThemeRenderer.Theme.GridFooterForeColor;

            // Moves the FormClosing and FormClosed subscriptions from the previous form to the
            // current one; unsubscribing first keeps a re-parented control from being hooked twice
            // or still holding the old form. FindForm can return null while the control is
            // detached, in which case nothing is hooked.
            this.ParentChanged += delegate(object sender, EventArgs e)
            {
                if(m_ParentForm != null)
                {
                    m_ParentForm.FormClosing -= ParentForm_FormClosing;
                    m_ParentForm.FormClosed -= ParentForm_FormClosed;
                }

                m_ParentForm = this.FindForm();
                
                if(m_ParentForm != null)
                {
                    m_ParentForm.FormClosing += ParentForm_FormClosing;
                    m_ParentForm.FormClosed += ParentForm_FormClosed;
                }
            };

            // ThemeRenderer.OnThemeChanged is reached through the type, so it is a static event;
            // Dispose unsubscribes from it.
            ThemeRenderer.OnThemeChanged += ThemeRenderer_OnThemeChanged;

            m_ContextMenuItemCopy.Text = CLocale.GetTextByName("COPY", "Copy");
            // Copies the right-clicked cell's value as text. Empty text is skipped because
            // Clipboard.SetText rejects empty strings, and any clipboard failure is swallowed.
            m_ContextMenuItemCopy.Click += delegate (object sndr, EventArgs evt)
            {
                var menuItem = sndr as ToolStripMenuItem;

                if (menuItem != null)
                {
                    // CellMouseUp stores its event args in the item's Tag before showing the menu,
                    // which is how this handler knows the cell.
                    var e = menuItem.Tag as iGCellMouseUpEventArgs;

                    if (e != null)
                    {
                        try
                        {
                            var txt = Convert.ToString(DGView.Cells[e.RowIndex, e.ColIndex].Value);
                            if (!string.IsNullOrEmpty(txt))
                            {
                                Clipboard.SetText(txt);
                            }
                        }
                        catch { }
                    }
                }
            };

            m_ContextMenu.Items.Add(m_ContextMenuItemCopy);
        }
        #endregion Constructors

        #region Event Methods
        /// <summary>
        /// From here on IsOkToContinue is false, so running workers stop at their next check.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_ParentClosing = true;
        }

        /// <summary>
        /// ApplyTheme does its work through Invoke, so it still runs on the UI thread if this event
        /// is raised on another thread.
        /// </summary>
        private void ThemeRenderer_OnThemeChanged(ITheme Theme)
        {
            ApplyTheme();
        }

        /// <summary>
        /// When the form closes, the record box and the filter combo and text box are removed and
        /// disposed before the cached toolbar fonts they use are disposed; m_FontCache is then
        /// null. The Count check keeps this from running on an empty cache.
        /// </summary>
        private void ParentForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_ParentClosed = true;

            if (m_FontCache != null && m_FontCache.Count > 0)
            {
                this.tbPagingToolbar.Items.Remove(this.txtCurrentRecordNumber);

                this.txtCurrentRecordNumber.DisposeSafely();

                this.tbMainToolbar.Items.Remove(this.txtFilterText);
                this.tbMainToolbar.Items.Remove(this.cboFilterColumns);

                this.txtFilterText.DisposeSafely();
                this.cboFilterColumns.DisposeSafely();

                var nCount = m_FontCache.Count;
                m_FontDisposeCount += nCount;
                for (int i = 0; i < nCount; i++)
                {
                    m_FontCache[i].DisposeSafely();
                }

                m_FontCache.Clear();
                m_FontCache = null;

                // The counter is shared by all instances. Example: each instance disposes three
                // cached fonts, so after 34 parent forms have closed the total reaches 102, a full
                // collection runs and the count resets to 0.
                if (m_FontDisposeCount > 100)
                {
                    m_FontDisposeCount = 0;

                    GC.Collect();
                }
            }
        }

        /// <summary>
        /// ApplyTheme needs a window handle for Invoke and returns without one, so colours are
        /// applied again here once the handle exists.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            ApplyTheme();
        }

        /// <summary>
        /// Load handler: does nothing in the designer, then adjusts the heading and filter combo,
        /// translates tooltips, and finally starts the first data load on a worker thread.
        /// </summary>
        private void GridViewPaged_Load(object sender, EventArgs e)
        {
            if (this.IsDesignMode())
            {
                return;
            }

            if (_TranslationEnabled)
            {
                lblHeading.Text = CLocale.GetTextByName(lblHeading.Text);
            }

            // The placeholder was added by CreateColumns with either its translated or its raw
            // text, so it is searched the same way before being removed.
            if (m_ShowColumnNamesOnly)
            {
                if (_TranslationEnabled)
                {
                    var selectIndex = cboFilterColumns.FindStringExact(CLocale.GetTextByName("<Select>"));
                    if (selectIndex >= 0)
                    {
                        cboFilterColumns.Items.RemoveAt(selectIndex);
                    }
                }
                else
                {
                    var selectIndex = cboFilterColumns.FindStringExact("<Select>");
                    if (selectIndex >= 0)
                    {
                        cboFilterColumns.Items.RemoveAt(selectIndex);
                    }
                }
            }

            // Setting the index raises cboFilterColumns_SelectedIndexChanged, so preselecting a
            // date or numeric column opens its range dialog during Load.
            if(!string.IsNullOrWhiteSpace(m_SelectedColumnName))
            {
                var selectedIndex = cboFilterColumns.FindStringExact(m_SelectedColumnName);

                if(selectedIndex >= 0)
                {
                    cboFilterColumns.SelectedIndex = selectedIndex;
                }
            }

            if (_TranslationEnabled)
            {
                lblHeading.Text = CLocale.GetTextByName(lblHeading.Text);
                btnView.ToolTipText = CLocale.SetControlText(btnView.ToolTipText);
                btnOK.ToolTipText = CLocale.SetControlText(btnOK.ToolTipText);
                btnSelectAll.ToolTipText = CLocale.SetControlText(btnSelectAll.ToolTipText);
                btnOnline.ToolTipText = CLocale.SetControlText(btnOnline.ToolTipText);
                btnNew.ToolTipText = CLocale.SetControlText(btnNew.ToolTipText);
                btnRemove.ToolTipText = CLocale.SetControlText(btnRemove.ToolTipText);
                btnRemoveAll.ToolTipText = CLocale.SetControlText(btnRemoveAll.ToolTipText);
                btnEdit.ToolTipText = CLocale.SetControlText(btnEdit.ToolTipText);
                btnCopy.ToolTipText = CLocale.SetControlText(btnCopy.ToolTipText);
                btnImportExport.ToolTipText = CLocale.SetControlText(btnImportExport.ToolTipText);
                btnImport.ToolTipText = CLocale.SetControlText(btnImport.ToolTipText);
                btnExport.ToolTipText = CLocale.SetControlText(btnExport.ToolTipText);
                btnRefresh.ToolTipText = CLocale.SetControlText(btnRefresh.ToolTipText);
                btnPrint.ToolTipText = CLocale.SetControlText(btnRefresh.ToolTipText);
                btnDefaultImage.ToolTipText = CLocale.SetControlText(btnDefaultImage.ToolTipText);
                btnFilter.ToolTipText = CLocale.SetControlText(btnFilter.ToolTipText);
            }

            // Started last so the combo and tooltips are final before a worker can disable the
            // toolbar.
            OnGridViewLoadDataFetcherThreadProc();
        }

        /// <summary>
        /// Rebuilds toolbar fonts at the control's font size, keeping each family and style. The
        /// toolbars, filter combo and filter text always follow the new size; the heading, record
        /// box, total label and progress bar only grow. Example: going from 12 to 9 points shrinks
        /// the combo but leaves the 14.25-point heading as it is.
        /// </summary>
        private void GridViewPaged_FontChanged(object sender, EventArgs e)
        {
            if (this.tbMainToolbar != null && this.tbMainToolbar.Font != null)
            {
                this.tbMainToolbar.Font = new Font(this.tblMain.Font.FontFamily, this.Font.Size, this.tblMain.Font.Style);
            }

            if (this.tbPagingToolbar != null && this.tbPagingToolbar.Font != null)
            {
                this.tbPagingToolbar.Font = new Font(this.tbPagingToolbar.Font.FontFamily, this.Font.Size, this.tbPagingToolbar.Font.Style);
            }

            if (this.lblHeading != null && this.lblHeading.Font != null && this.Font.Size > this.lblHeading.Font.Size)
            {
                this.lblHeading.Font = new Font(this.lblHeading.Font.FontFamily, this.Font.Size, this.lblHeading.Font.Style);
            }

            if (this.cboFilterColumns != null && this.cboFilterColumns.Font != null)
            {
                this.cboFilterColumns.Font = new Font(this.cboFilterColumns.Font.FontFamily, this.Font.Size, this.cboFilterColumns.Font.Style);
            }

            if (this.txtFilterText != null && this.txtFilterText.Font != null)
            {
                this.txtFilterText.Font = new Font(this.txtFilterText.Font.FontFamily, this.Font.Size, this.txtFilterText.Font.Style);
            }

            if (this.txtCurrentRecordNumber != null && this.txtCurrentRecordNumber.Font != null && this.Font.Size > this.txtCurrentRecordNumber.Font.Size)
            {
                this.txtCurrentRecordNumber.Font = new Font(this.txtCurrentRecordNumber.Font.FontFamily, this.Font.Size, this.txtCurrentRecordNumber.Font.Style);
            }

            if (this.lblTotalRecords != null && this.lblTotalRecords.Font != null && this.Font.Size > this.lblTotalRecords.Font.Size)
            {
                this.lblTotalRecords.Font = new Font(this.lblTotalRecords.Font.FontFamily, this.Font.Size, this.lblTotalRecords.Font.Style);
            }

            if (this.pbLoadingData != null && this.pbLoadingData.Font != null && this.Font.Size > this.pbLoadingData.Font.Size)
            {
                this.pbLoadingData.Font = new Font(this.pbLoadingData.Font.FontFamily, this.Font.Size, this.pbLoadingData.Font.Style);
            }
        }

        private void DGView_Leave(object sender, EventArgs e)
        {
            m_DateTimePicker.Visible = false;
        }

        /// <summary>
        /// When the control gets a parent, column visibility saved by btnColumns_Click is read back
        /// from the current directory. Example: a control named gvItems with no settings name reads
        /// gvItems.xml. When that file exists, _Columns must already be set.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            if (this.Parent != null)
            {
                var settingsFileName = Path.Combine(
                    Environment.CurrentDirectory,
                    (string.IsNullOrWhiteSpace(_SettingsFileName) ? this.Name : _SettingsFileName)  + ".xml"
                );
                if (File.Exists(settingsFileName))
                {
                    // After LoadColumnSettings updates the definitions, each column's Visible is
                    // pushed to the grid column found by its data property name key; _Columns
                    // returns this same array.
                    m_Columns.LoadColumnSettings(settingsFileName);

                    iGColHdr colHeader = null;
                    for (int i = 0; i < m_Columns.Length; i++)
                    {
                        m_Columns[i].Visible = _Columns[i].Visible;
                        colHeader = DGView.Header.Cells[ 0, _Columns[i].DataPropertyName];
                        if (colHeader != null)
                        {
                            colHeader.Col.Visible = _Columns[i].Visible;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Focuses and selects the whole number so the next digit replaces it.
        /// </summary>
        private void txtCurrentRecordNumber_MouseDown(object sender, MouseEventArgs e)
        {
            this.txtCurrentRecordNumber.Focus();
            this.txtCurrentRecordNumber.SelectAll();
        }

        /// <summary>
        /// Up and Down step the record number by one within 1 to the row count and select that row.
        /// Example: with 10 rows, Up on "3" selects record 4, while Up on "10" would give 11 and is
        /// ignored. e.Handled keeps the box from handling the arrow itself.
        /// </summary>
        private void txtCurrentRecordNumber_KeyDown(object sender, KeyEventArgs e)
        {
            var nRecordNumber = 0;

            switch (e.KeyCode)
            {
                case Keys.Up:
                    e.Handled = true;

                    nRecordNumber = CTypeHelper.ToInt32(this.txtCurrentRecordNumber.Text, 0).Value + 1;
                    if (nRecordNumber >= 1 && nRecordNumber <= this.DGView.Rows.Count)
                    {
                        this.txtCurrentRecordNumber.Text = CFormatHelper.FormatNumber(nRecordNumber, 0);
                        this.SelectRecordNumber(nRecordNumber);
                    }

                    break;

                case Keys.Down:
                    e.Handled = true;

                    nRecordNumber = CTypeHelper.ToInt32(this.txtCurrentRecordNumber.Text, 0).Value - 1;
                    if (nRecordNumber >= 1 && nRecordNumber <= this.DGView.Rows.Count)
                    {
                        this.txtCurrentRecordNumber.Text = CFormatHelper.FormatNumber(nRecordNumber, 0);
                        this.SelectRecordNumber(nRecordNumber);
                    }

                    break;
            }
        }

        /// <summary>
        /// Filters typing so the box only takes a record number from 1 to the row count: Enter
        /// jumps to the typed record, Backspace passes, other non-digits are dropped, and a digit
        /// is accepted only if the resulting number is in range.
        /// </summary>
        private void txtCurrentRecordNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.m_TextBeforeChange = !string.IsNullOrWhiteSpace(this.txtCurrentRecordNumber.Text) ? this.txtCurrentRecordNumber.Text : this.m_TextBeforeChange;

            Char c = e.KeyChar;

            var nRecordNumber = 0;

            // Enter selects the parsed record; text that does not parse leaves Enter unhandled.
            if (c == '\r')
            {
                if (int.TryParse(this.txtCurrentRecordNumber.Text, out nRecordNumber))
                {
                    this.SelectRecordNumber(nRecordNumber);

                    e.Handled = true;
                }
            }

            else if (c == 8) // backspace
            {
            }

            else if (Char.IsDigit(c) == false)
            {
                e.Handled = true;
            }

            else
            {
                // A selection would be replaced by the typed digit, so it is removed here first to
                // build the text the digit will land in. Example: in "1234" with "23" selected
                // (start 1, length 2) the text becomes "14" with the caret at 1, so typing 5 is
                // checked as "154".
                if (txtCurrentRecordNumber.SelectionLength > 0)
                {
                    var nCurrentSelectionStart = txtCurrentRecordNumber.SelectionStart;
                    var nCurrentSelectionLength = txtCurrentRecordNumber.SelectionLength;
                    var currentText = txtCurrentRecordNumber.Text;

                    // With the whole text selected the box is emptied, so the digit alone is
                    // checked.
                    if (nCurrentSelectionLength == currentText.Length)
                    {
                        txtCurrentRecordNumber.Text = "";
                        txtCurrentRecordNumber.SelectionStart = 0;
                        txtCurrentRecordNumber.SelectionLength = 0;
                    }
                    else if (nCurrentSelectionLength < currentText.Length)
                    {
                        if (nCurrentSelectionStart == 0)
                        {
                            txtCurrentRecordNumber.Text = currentText.Substring(nCurrentSelectionStart + nCurrentSelectionLength);
                        }
                        else if (nCurrentSelectionStart > 0)
                        {
                            txtCurrentRecordNumber.Text = currentText.Substring(0, nCurrentSelectionStart);

                            if (nCurrentSelectionStart + nCurrentSelectionLength < currentText.Length)
                            {
                                txtCurrentRecordNumber.Text += currentText.Substring(nCurrentSelectionStart + nCurrentSelectionLength);
                            }
                        }

                        txtCurrentRecordNumber.SelectionLength = 0;

                        if (nCurrentSelectionStart <= txtCurrentRecordNumber.Text.Length)
                        {
                            txtCurrentRecordNumber.SelectionStart = nCurrentSelectionStart;
                        }
                    }
                }

                // The candidate is the text with the digit inserted at the caret; one that cannot
                // parse, including a value too large for int, is rejected. Example: "12" with the
                // caret at the end and 20 rows; typing 5 gives 125, which fails the range check
                // below.
                if (int.TryParse(txtCurrentRecordNumber.Text.Insert(this.txtCurrentRecordNumber.SelectionStart, c.ToString()), out nRecordNumber) == false)
                {
                    e.Handled = true;

                    return;
                }

                if (nRecordNumber < 1 || nRecordNumber > this.DGView.Rows.Count)
                {
                    e.Handled = true;
                }
            }
        }

        private void txtCurrentRecordNumber_Leave(object sender, EventArgs e)
        {
        }
        #endregion Event Methods

        #region Private Methods
        /// <summary>
        /// Converts a 1-based record number to a row index and marks that row Selected;
        /// out-of-range numbers, including 0, are ignored. The current row is not moved.
        /// </summary>
        private void SelectRecordNumber(int nRecordNumber)
        {
            if (nRecordNumber > 0 && nRecordNumber <= this.DGView.Rows.Count)
            {
                var index = (nRecordNumber - 1);

                this.DGView.Rows[index].Selected = true;
            }
        }


        /// <summary>
        /// Rebuilds all grid columns and the filter combo from m_Columns, discarding every row.
        /// Columns 0 to 3 are the view, select, modify and delete buttons, 4 is the hidden image
        /// column, and each definition follows from 5 on. It runs between BeginUpdate and EndUpdate
        /// so the grid redraws once.
        /// </summary>
        private void CreateColumns()
        {
            if (DGView == null)
            {
                return;
            }

            DGView.BeginUpdate();

            try
            {
                DGView.Rows.Clear();
                DGView.Cols.Clear();

                // The combo is cleared and re-enabled and search-as-type is reset, because the new
                // definitions decide both again; the placeholder item at index 0 stands for no
                // column.
                this.cboFilterColumns.Enabled = true;
                this.cboFilterColumns.Items.Clear();
                this.m_ColDefSearchAsType = null;
                this.m_SearchAsTypeEnabled = false;

                if (_TranslationEnabled)
                {
                    this.cboFilterColumns.Items.Add(new CListBoxItem { Text = CLocale.GetTextByName("<Select>"), Value = CLocale.GetTextByName("<Select>") });
                }
                else
                {
                    this.cboFilterColumns.Items.Add(new CListBoxItem { Text = "<Select>", Value = "<Select>" });
                }

                if (m_Columns?.Length > 0)
                {
                    // Four action columns plus the image column come before the data. Example:
                    // three definitions give 3 + 4 + 1 = 8 columns, with data in 5, 6 and 7.
                    DGView.Cols.Count = m_Columns.Length + 4 + 1;

                    // View Row Button
                    var nColIndex = 0;
                    // Each fixed column is keyed, held at CELL_WIDTH, cannot be moved, sized or
                    // grouped, is read-only and unselectable, and draws its own header background.
                    var iGColHdr_ColViewRowButton = DGView.Header.Cells[0, nColIndex];
                    iGColHdr_ColViewRowButton.SortInfoVisible = iGBool.False;
                    iGColHdr_ColViewRowButton.Col.Key = CELL_KEY_VIEW_RECORD;
                    iGColHdr_ColViewRowButton.Col.AllowSizing = false;
                    iGColHdr_ColViewRowButton.Col.AllowMoving = false;
                    iGColHdr_ColViewRowButton.Col.AllowGrouping = false;
                    iGColHdr_ColViewRowButton.Col.MaxWidth = CELL_WIDTH;
                    iGColHdr_ColViewRowButton.Col.MaxWidth = CELL_WIDTH;
                    iGColHdr_ColViewRowButton.Col.Width = CELL_WIDTH;
                    iGColHdr_ColViewRowButton.CustomDrawFlags = iGCustomDrawFlags.Background;
                    iGColHdr_ColViewRowButton.Col.CellStyle.ReadOnly = iGBool.True;
                    iGColHdr_ColViewRowButton.Col.CellStyle.Selectable = iGBool.False;

                    // Select Row Button
                    nColIndex = 1;
                    var iGColHdr_ColActionButton = DGView.Header.Cells[0, nColIndex];
                    iGColHdr_ColActionButton.SortInfoVisible = iGBool.False;
                    iGColHdr_ColActionButton.Col.Key = CELL_KEY_SELECT_RECORD;
                    iGColHdr_ColActionButton.Col.AllowSizing = false;
                    iGColHdr_ColActionButton.Col.AllowMoving = false;
                    iGColHdr_ColActionButton.Col.AllowGrouping = false;
                    iGColHdr_ColActionButton.Col.MaxWidth = CELL_WIDTH;
                    iGColHdr_ColActionButton.Col.MaxWidth = CELL_WIDTH;
                    iGColHdr_ColActionButton.Col.Width = CELL_WIDTH;
                    iGColHdr_ColActionButton.CustomDrawFlags = iGCustomDrawFlags.Background;
                    iGColHdr_ColActionButton.Col.CellStyle.ReadOnly = iGBool.True;
                    iGColHdr_ColActionButton.Col.CellStyle.Selectable = iGBool.False;

                    // Modify Row Button
                    nColIndex = 2;
                    var iGColHdr_ColModifyButton = DGView.Header.Cells[0, nColIndex];
                    iGColHdr_ColModifyButton.SortInfoVisible = iGBool.False;
                    iGColHdr_ColModifyButton.Col.Key = CELL_KEY_MODIFY_RECORD;
                    iGColHdr_ColModifyButton.Col.AllowSizing = false;
                    iGColHdr_ColModifyButton.Col.AllowMoving = false;
                    iGColHdr_ColModifyButton.Col.AllowGrouping = false;
                    iGColHdr_ColModifyButton.Col.MaxWidth = CELL_WIDTH;
                    iGColHdr_ColModifyButton.Col.MaxWidth = CELL_WIDTH;
                    iGColHdr_ColModifyButton.Col.Width = CELL_WIDTH;
                    iGColHdr_ColModifyButton.CustomDrawFlags = iGCustomDrawFlags.Background;
                    iGColHdr_ColModifyButton.Col.CellStyle.ReadOnly = iGBool.True;
                    iGColHdr_ColModifyButton.Col.CellStyle.Selectable = iGBool.False;

                    // Delete Row Button
                    nColIndex = 3;
                    var iGColHdr_ColDeleteButton = DGView.Header.Cells[0, nColIndex];
                    iGColHdr_ColDeleteButton.SortInfoVisible = iGBool.False;
                    iGColHdr_ColDeleteButton.Col.Key = CELL_KEY_DELETE_RECORD;
                    iGColHdr_ColDeleteButton.Col.AllowSizing = false;
                    iGColHdr_ColDeleteButton.Col.AllowMoving = false;
                    iGColHdr_ColDeleteButton.Col.AllowGrouping = false;
                    iGColHdr_ColDeleteButton.Col.MaxWidth = CELL_WIDTH;
                    iGColHdr_ColDeleteButton.Col.MaxWidth = CELL_WIDTH;
                    iGColHdr_ColDeleteButton.Col.Width = CELL_WIDTH;
                    iGColHdr_ColDeleteButton.CustomDrawFlags = iGCustomDrawFlags.Background;
                    iGColHdr_ColDeleteButton.Col.CellStyle.ReadOnly = iGBool.True;
                    iGColHdr_ColDeleteButton.Col.CellStyle.Selectable = iGBool.False;

                    // Image Column
                    nColIndex = 4;
                    // The image column is 152 pixels wide and hidden until LoadDataTable finds the
                    // image button checked; its cells are custom drawn in both background and
                    // foreground.
                    var iGColHdr_ColImage = DGView.Header.Cells[0, nColIndex];
                    iGColHdr_ColImage.SortInfoVisible = iGBool.False;
                    iGColHdr_ColImage.Col.Key = CELL_KEY_DEFAULT_IMAGE;
                    iGColHdr_ColImage.Col.AllowSizing = false;
                    iGColHdr_ColImage.Col.AllowMoving = false;
                    iGColHdr_ColImage.Col.AllowGrouping = false;
                    iGColHdr_ColImage.Col.MaxWidth = 152;
                    iGColHdr_ColImage.Col.MaxWidth = 152;
                    iGColHdr_ColImage.Col.Width = 152;
                    iGColHdr_ColImage.CustomDrawFlags = iGCustomDrawFlags.Background;
                    iGColHdr_ColImage.Col.CellStyle.ReadOnly = iGBool.True;
                    iGColHdr_ColImage.Col.CellStyle.Selectable = iGBool.False;
                    iGColHdr_ColImage.Col.CellStyle.CustomDrawFlags = iGCustomDrawFlags.Background | iGCustomDrawFlags.Foreground;
                    iGColHdr_ColImage.Col.Visible = false;

                    CGridColumn colDef = null;

                    var displayName = "";

                    // nColIndex is 4 here and is raised before use, so the first non-null
                    // definition lands in column 5; DisplayOrder records the definition's array
                    // position.
                    for (int i = 0; i < m_Columns.Length; i++)
                    {
                        colDef = m_Columns[i];

                        if (colDef != null)
                        {
                            nColIndex++;

                            colDef.DisplayOrder = i;

                            displayName = _TranslationEnabled ? CLocale.GetTextByName(colDef.DisplayName) : colDef.DisplayName;

                            var headerCell = DGView.Header.Cells[0, nColIndex];

                            headerCell.Col.Text = displayName;

                            // Only filterable columns get a combo item, storing the display text,
                            // the data property name and the definition itself, which the filter
                            // handlers read back from Tag.
                            if (colDef.AllowFilter)
                            {
                                this.cboFilterColumns.Items.Add(new CListBoxItem { Text = displayName, Value = colDef.DataPropertyName, Tag = colDef });
                            }

                            headerCell.Col.Width = colDef.Width;
                            // The key is the data property name; LoadDataTable matches it against
                            // DataTable column names, and the header lookups by name in
                            // ShowColumn, OnParentChanged and btnColumns_Click rely on it.
                            headerCell.Col.Key = colDef.DataPropertyName;
                            headerCell.Col.CellStyle.ReadOnly = colDef.ReadOnly ? iGBool.True : iGBool.False;
                            headerCell.CustomDrawFlags = iGCustomDrawFlags.Background;
                            headerCell.Col.Visible = colDef.Visible;
                            headerCell.Col.Tag = colDef;

                            // Alignment here applies to the header text; LoadDataTable and
                            // LoadNewDataRow align each data cell the same way.
                            switch (colDef.ContentAlign)
                            {
                                case System.Windows.Forms.HorizontalAlignment.Left:
                                    break;

                                case System.Windows.Forms.HorizontalAlignment.Right:
                                    headerCell.TextAlign = iGContentAlignment.MiddleRight;
                                    break;

                                case System.Windows.Forms.HorizontalAlignment.Center:
                                    headerCell.TextAlign = iGContentAlignment.MiddleCenter;
                                    break;
                            }

                            switch (colDef.ContentType)
                            {
                                case enGridColumnContentType.Text:
                                    break;

                                // Date and DateTime columns get a display format from CLocale, and
                                // editable ones a date picker editor with no default value.
                                // Example: a DateFormat of dd/MM/yyyy gives the format string
                                // {0:dd/MM/yyyy}.
                                case enGridColumnContentType.Date:
                                    headerCell.Col.CellStyle.FormatString = "{0:" + CLocale.DateFormat + "}";

                                    if (!colDef.ReadOnly)
                                    {
                                        var colEditor = new DateTimePickerCellEditor();
                                        colEditor._DateTimePicker.CustomFormat = CLocale.DateFormat;
                                        headerCell.Col.DefaultCellValue = null;
                                        headerCell.Col.CellStyle.CustomEditor = colEditor;
                                    }
                                    break;

                                case enGridColumnContentType.DateTime:
                                    headerCell.Col.CellStyle.FormatString = "{0:" + CLocale.DateTimeFormat + "}";

                                    if (!colDef.ReadOnly)
                                    {
                                        var colEditor = new DateTimePickerCellEditor();
                                        colEditor._DateTimePicker.CustomFormat = CLocale.DateTimeFormat;
                                        headerCell.Col.DefaultCellValue = null;
                                        headerCell.Col.CellStyle.CustomEditor = colEditor;
                                    }
                                    break;

                                // Numeric formats carry as many zero digits after the point as
                                // CLocale sets for the kind. Example: two digits give {0:0.00}, so
                                // 3.5 displays with two decimals; zero or fewer give {0:0}.
                                case enGridColumnContentType.Amount:
                                    if (CLocale.DigitsAfterDecimalInAmount <= 0)
                                    {
                                        headerCell.Col.CellStyle.FormatString = "{0:" + ("0") + "}";
                                    }
                                    else
                                    {
                                        headerCell.Col.CellStyle.FormatString = "{0:" + ("0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0')) + "}";
                                    }
                                    break;

                                case enGridColumnContentType.Quantity:
                                    if (CLocale.DigitsAfterDecimalInQuantity <= 0)
                                    {
                                        headerCell.Col.CellStyle.FormatString = "{0:" + ("0") + "}";
                                    }
                                    else
                                    {
                                        headerCell.Col.CellStyle.FormatString = "{0:" + ("0." + "".PadLeft(CLocale.DigitsAfterDecimalInQuantity, '0')) + "}";
                                    }

                                    break;

                                case enGridColumnContentType.Number:
                                    if (CLocale.DigitsAfterDecimalInNumber <= 0)
                                    {
                                        headerCell.Col.CellStyle.FormatString = "{0:" + ("0") + "}";
                                    }
                                    else
                                    {
                                        headerCell.Col.CellStyle.FormatString = "{0:" + ("0." + "".PadLeft(CLocale.DigitsAfterDecimalInNumber, '0')) + "}";
                                    }
                                    break;

                                // Boolean columns become check-box cells centred in the column;
                                // commits on them take the Boolean branch of
                                // DGView_AfterCommitEdit.
                                case enGridColumnContentType.Boolean:
                                    headerCell.Col.CellStyle.Type = iGCellType.Check;
                                    headerCell.Col.CellStyle.ImageAlign = iGContentAlignment.MiddleCenter;
                                    headerCell.Col.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;

                                    break;

                                case enGridColumnContentType.NumberWithDecimal:
                                    break;

                                case enGridColumnContentType.Time:
                                    break;

                                default:
                                    break;
                            }

                            // Only the first definition with search-as-type enabled is used; it
                            // puts the grid's search-as-type into filter mode matching at the
                            // start of that column's text, with the search text fed from
                            // txtFilterText_TextChanged and no hint or search text drawn by the
                            // grid.
                            if (colDef._SearchAsTypeEnabled && !m_SearchAsTypeEnabled)
                            {
                                m_SearchAsTypeEnabled = colDef._SearchAsTypeEnabled;

                                DGView.SearchAsType.Mode = iGSearchAsTypeMode.AsTypeFilter;
                                DGView.SearchAsType.MatchRule = iGMatchRule.Beginning;
                                DGView.SearchAsType.SearchCol = headerCell.Col;
                                DGView.SearchAsType.AutoCancel = false;
                                DGView.SearchAsType.FilterKeepCurRow = true;
                                DGView.SearchAsType.DisplayKeyboardHint = false;
                                DGView.SearchAsType.DisplaySearchText = false;

                                m_ColDefSearchAsType = colDef;
                            }

                            // Any aggregate makes the footer visible in bold and sets the function
                            // for this column's footer cell, right aligned; an unlisted type
                            // leaves the cell without a function.
                            if (colDef._AggregateType != enAggregateType.None)
                            {
                                DGView.Footer.Visible = true;
                                DGView.Footer.Font = m_DGViewFontBold;
                                switch (colDef._AggregateType)
                                {
                                    case enAggregateType.Count:
                                        DGView.Footer.Cells[0, nColIndex].AggregateFunction = iGAggregateFunction.Count;
                                        break;

                                    case enAggregateType.Sum:
                                        DGView.Footer.Cells[0, nColIndex].AggregateFunction = iGAggregateFunction.Sum;
                                        break;

                                    case enAggregateType.Average:
                                        DGView.Footer.Cells[0, nColIndex].AggregateFunction = iGAggregateFunction.Avg;
                                        break;

                                    case enAggregateType.Minimum:
                                        DGView.Footer.Cells[0, nColIndex].AggregateFunction = iGAggregateFunction.Min;
                                        break;

                                    case enAggregateType.Maximum:
                                        DGView.Footer.Cells[0, nColIndex].AggregateFunction = iGAggregateFunction.Max;
                                        break;

                                    default:
                                        break;
                                }
                                DGView.Footer.Cells[0, nColIndex].TextAlign = iGContentAlignment.MiddleRight;
                            }

                            // The apply-to-all button is hosted inside the grid with its header
                            // cell in Tag, which the click handler uses to find the column;
                            // removing the handler before adding it keeps a single subscription
                            // when columns are rebuilt with the same definition.
                            // DGView_CustomDrawColHdrBackground positions the button.
                            if (colDef._ApplyToAllCells)
                            {
                                try
                                {
                                    colDef._ButtonApplyToAllCells.Click -= ButtonApplyToAllCells_Handler;
                                }
                                catch { }

                                _Grid.Controls.Add(colDef._ButtonApplyToAllCells);
                                colDef._ButtonApplyToAllCells.Tag = headerCell;
                                colDef._ButtonApplyToAllCells.BringToFront();

                                try
                                {
                                    colDef._ButtonApplyToAllCells.Click += ButtonApplyToAllCells_Handler;
                                }
                                catch { }
                            }
                        }
                    }

                    // Header and row colours are set here too so a rebuild picks up the current
                    // theme without waiting for a theme change.
                    foreach (iGColHdr cellHeader in DGView.Header.Cells)
                    {
                        cellHeader.BackColor = ThemeRenderer.Theme.GridHeaderBackColor;
                        cellHeader.ForeColor = ThemeRenderer.Theme.GridHeaderForeColor;
                        cellHeader.Col.CellStyle.ForeColor = ThemeRenderer.Theme.GridRowForeColor;
                    }

                    DGView.BackColorOddRows = ThemeRenderer.Theme.GridOddRowBackColor;
                    DGView.BackColorEvenRows = ThemeRenderer.Theme.GridEvenRowBackColor;

                    // With search-as-type the combo is locked to that column; it is disabled only
                    // when a real column, at an index above the placeholder, was found.
                    if (m_SearchAsTypeEnabled && m_ColDefSearchAsType != null)
                    {
                        this.cboFilterColumns.SelectedIndex = this.cboFilterColumns.FindStringExact(m_ColDefSearchAsType.DisplayName);
                        
                        if(this.cboFilterColumns.SelectedIndex > 0)
                        {
                            this.cboFilterColumns.Enabled = false;
                        }
                    }
                }

                // Called inside the update block so the fixed columns are shown or hidden to match
                // the toolbar flags before the grid redraws.
                ApplyCustomProperties();
            }
            finally
            {
                DGView.EndUpdate();
            }

            // Without search-as-type the combo goes back to the placeholder unless a stored filter
            // names a column still in the list, in which case that column and its filter text are
            // restored. Setting SelectedIndex raises the change handler.
            if (!m_SearchAsTypeEnabled || m_ColDefSearchAsType == null)
            {
                var selIndex = 0;
                if(_SelectedFilter != null)
                {
                    var dataPropertyName = _SelectedFilter.ColumnDisplayName ?? "";

                    var nCboSelIndex = this.cboFilterColumns.FindStringExact(dataPropertyName);
                    if (nCboSelIndex >= 0)
                    {
                        selIndex = nCboSelIndex;
                        this.txtFilterText.Text = _SelectedFilter.FilterText;
                    }
                    else
                    {
                        nCboSelIndex = this.cboFilterColumns.FindStringExact(CLocale.GetTextByName(dataPropertyName));
                        if (nCboSelIndex >= 0)
                        {
                            selIndex = nCboSelIndex;
                            this.txtFilterText.Text = _SelectedFilter.FilterText;
                        }
                    }
                }

                this.cboFilterColumns.SelectedIndex = selIndex;
            }
        }

        /// <summary>
        /// Pushes every show flag onto its control. Each control is tested for null before use and
        /// the fixed grid columns are looked up by key, so the method also runs when columns have
        /// not been built yet.
        /// </summary>
        private void ApplyCustomProperties()
        {
            if (pnlHeading != null) pnlHeading.Visible = m_ShowHeading;
            if (lblHeading != null) lblHeading.Text = m_HeadingText;

            if (pnlToolbarMain != null) pnlToolbarMain.Visible = m_ShowToolbar;
            if (tbMainToolbar != null && btnView != null) btnView.Visible = _ShowViewButton;
            if (tbMainToolbar != null && btnOK != null) btnOK.Visible = _ShowOkButton;

            if (tbMainToolbar != null && btnOnline != null) btnOnline.Visible = _ShowOnlineButton;
            if (tbMainToolbar != null && btnNew != null) btnNew.Visible = _ShowNewButton;
            if (tbMainToolbar != null && btnRemove != null) btnRemove.Visible = _ShowRemoveButton;
            if (tbMainToolbar != null && btnRemoveAll != null) btnRemoveAll.Visible = _ShowRemoveAllButton;
            if (tbMainToolbar != null && btnEdit != null) btnEdit.Visible = _ShowEditButton;
            if (tbMainToolbar != null && btnDelete != null) btnDelete.Visible = _ShowDeleteButton;
            if (tbMainToolbar != null && btnCopy != null) btnCopy.Visible = _ShowCopyButton;

            if (tbMainToolbar != null && btnColumnsFilter != null) btnColumnsFilter.Visible = _ShowDataFiltersButton;

            if (tbMainToolbar != null && btnImportExport != null) btnImportExport.Visible = _ShowImportExportButton;
            // Import and Export are items of the import/export dropdown and show only when that
            // dropdown's flag is also true.
            if (tbMainToolbar != null && btnImport != null) btnImport.Visible = _ShowImportButton && _ShowImportExportButton;
            if (tbMainToolbar != null && btnExport != null) btnExport.Visible = _ShowExportButton && _ShowImportExportButton;

            if (tbMainToolbar != null && btnPrint != null) btnPrint.Visible = _ShowPrintButton;
            if (tbMainToolbar != null && btnColumns != null) btnColumns.Visible = _ShowColumnsButton;
            if (tbMainToolbar != null && btnRefresh != null) btnRefresh.Visible = _ShowRefreshButton;

            if (tbMainToolbar != null && btnDefaultImage != null)
            {
                btnDefaultImage.Visible = _ShowDefaultImageButton;
                btnDefaultImage.Checked = _ImagesView;
            }

            // The second separator is tied to the refresh button's visibility.
            if (toolStripSeparator2 != null) toolStripSeparator2.Visible = _ShowRefreshButton;

            // Select All only appears when several rows can be marked.
            if (btnSelectAll != null) btnSelectAll.Visible = _AllowMultipleRowSelection;

            // Hiding stores the current height of tblMain's second row and sets it to zero so the
            // grid takes the space; showing restores the stored height.
            if (this.tbPagingToolbar != null)
            {
                this.tbPagingToolbar.Visible = _ShowPagingbar;
                if (_ShowPagingbar)
                {
                    this.tblMain.RowStyles[1].Height = m_PagingbarHeight;
                }
                else
                {
                    m_PagingbarHeight = this.tblMain.RowStyles[1].Height;
                    this.tblMain.RowStyles[1].Height = 0;
                }
            }

            if (tbMainToolbar != null)
            {
                if (cboFilterColumns != null) cboFilterColumns.Visible = this._ShowFilterControls;
                if (txtFilterText != null) txtFilterText.Visible = this._ShowFilterControls;
                if (btnFilter != null) btnFilter.Visible = this._ShowFilterControls;
                if (toolStripSeparator1 != null) toolStripSeparator1.Visible = this._ShowFilterControls;

                // Hidden filter controls are also taken out of the toolbar's item collection, not
                // only made invisible.
                if (!this._ShowFilterControls)
                {
                    this.tbMainToolbar.Items.Remove(cboFilterColumns);
                    this.tbMainToolbar.Items.Remove(txtFilterText);
                    this.tbMainToolbar.Items.Remove(btnFilter);
                    this.tbMainToolbar.Items.Remove(toolStripSeparator1);
                }
            }

            if (this.DGView != null)
            {
                this.DGView.GroupBox.Visible = this._AllowColumnGrouping;
            }

            // Each fixed column follows a toolbar button: view with View, select with OK, modify
            // with Edit, delete with Delete.
            if (this.DGView != null && this.DGView.Cols?.Count > 0 && this.DGView.Cols.KeyExists(CELL_KEY_VIEW_RECORD))
                this.DGView.Cols[CELL_KEY_VIEW_RECORD].Visible = this._ShowViewButton;
            if (this.DGView != null && this.DGView.Cols?.Count > 0 && this.DGView.Cols.KeyExists(CELL_KEY_SELECT_RECORD))
                this.DGView.Cols[CELL_KEY_SELECT_RECORD].Visible = this._ShowOkButton;
            if (this.DGView != null && this.DGView.Cols?.Count > 0 && this.DGView.Cols.KeyExists(CELL_KEY_NEW_RECORD))
                this.DGView.Cols[CELL_KEY_NEW_RECORD].Visible = this._ShowNewButton;
            if (this.DGView != null && this.DGView.Cols?.Count > 0 && this.DGView.Cols.KeyExists(CELL_KEY_MODIFY_RECORD))
                this.DGView.Cols[CELL_KEY_MODIFY_RECORD].Visible = this._ShowEditButton;
            if (this.DGView != null && this.DGView.Cols?.Count > 0 && this.DGView.Cols.KeyExists(CELL_KEY_DELETE_RECORD))
                this.DGView.Cols[CELL_KEY_DELETE_RECORD].Visible = this._ShowDeleteButton;
        }

        /// <summary>
        /// Recolours headers, rows and footer from the current theme. It returns when there is no
        /// handle because Invoke needs one; Invoke runs the body on the UI thread and waits for it.
        /// Exceptions in both layers are swallowed, so a theme change never reaches the caller as
        /// an error.
        /// </summary>
        private void ApplyTheme()
        {
            try
            {
                if (this.IsHandleCreated == false)
                {
                    return;
                }

                this.Invoke(new MethodInvoker(delegate
                {
                    try
                    {
                        foreach (iGColHdr cellHeader in DGView.Header.Cells)
                        {
                            cellHeader.BackColor = ThemeRenderer.Theme.GridHeaderBackColor;
                            cellHeader.ForeColor = ThemeRenderer.Theme.GridHeaderForeColor;
                            cellHeader.Col.CellStyle.ForeColor = ThemeRenderer.Theme.GridRowForeColor;
                        }
                        DGView.BackColorOddRows = ThemeRenderer.Theme.GridOddRowBackColor;
                        DGView.BackColorEvenRows = ThemeRenderer.Theme.GridEvenRowBackColor;
                        DGView.Header.SortInfoColor = ThemeRenderer.Theme.GridHeaderForeColor;
                        DGView.Footer.BackColor = ThemeRenderer.Theme.GridFooterBackColor;
                        DGView.Footer.ForeColor = ThemeRenderer.Theme.GridFooterForeColor;
                    }
                    catch { }
                }));
            }
            catch { }
        }

        private void ShowInvalidPropertyValueError()
        {
            if (_TranslationEnabled)
            {
                MessageBox.Show(CLocale.GetTextByName("INVALID_PROPERTY"), CLocale.GetTextByName("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("INVALID_PROPERTY", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Replaces all grid rows with the rows of dataTable and makes it m_DataSource. Workers
        /// call it through Invoke, so it runs on the UI thread. A null or empty table leaves the
        /// grid empty with the counter at 0 and still raises _OnGridViewLoadCompleted.
        /// </summary>
        private void LoadDataTable(DataTable dataTable)
        {
            CUtility.InvokeUIMethod(this.FindForm(), delegate { DGView.BeginUpdate(); });

            try
            {
                // The auto-filter manager is detached while rows are rebuilt and attached again
                // below once rows exist.
                if (this._AutoFilterManagerEnabled && DGVFilterManager != null)
                {
                    DGVFilterManager.Grid = null;
                }

                // The image column's visibility and the row height both follow the image button's
                // checked state at load time.
                var bImageViewColumn = false;
                if (this.btnDefaultImage != null)
                {
                    this.DGView.Header.Cells[0, 4].Col.Visible = bImageViewColumn = this.btnDefaultImage.Checked;
                }

                // Marks are cleared with the rows because m_SelectedRows is keyed by row index.
                DGView.Rows.Clear();
                m_SelectedRows.Clear();
                CUtility.InvokeUIMethod(this.FindForm(), delegate
                {
                    this.lblTotalRecords.Text = "/" + 0.ToString();
                    this.txtCurrentRecordNumber.Text = "0";
                });

                m_DataSource = dataTable;

                if (dataTable?.Rows.Count > 0)
                {
                    var bIsSelectableRow = false;

                    // An IsSelected column lets the data decide which rows start marked.
                    bIsSelectableRow = dataTable.Columns.Contains("IsSelected");

                    var nDataRowCount = dataTable.Rows.Count;
                    var iRows = dataTable.Rows;

                    // All rows are created at once from the row count and then filled by index.
                    DGView.Rows.Count = nDataRowCount;

                    var nColCount = DGView.Cols.Count;
                    // Maps grid column j to a DataTable ordinal, or -1 when the table has no
                    // column with that key. Four -1 entries stand for the action columns and the
                    // loop appends one entry per column from 4, so the list index equals the grid
                    // column index. Example: keys DefaultImage, Code, Name at 4, 5, 6 and a table
                    // with Name at 0 and Code at 1 give [-1,-1,-1,-1,-1,1,0].
                    var columnIndices = new List<int> { -1, -1, -1, -1 };
                    CGridColumn colDef = null;
                    var dictColDef = new Dictionary<int, CGridColumn>();

                    for (int i = 4; i < nColCount; i++)
                    {
                        if (dataTable.Columns.Contains(DGView.Cols[i].Key))
                        {
                            columnIndices.Add(dataTable.Columns[DGView.Cols[i].Key].Ordinal);

                            // Definitions are collected only for mapped columns; a mapped column
                            // without one, such as the image column, gets raw values.
                            colDef = DGView.Cols[i].Tag as CGridColumn;
                            if (colDef != null)
                            {
                                dictColDef[i] = colDef;
                            }
                        }
                        else
                        {
                            columnIndices.Add(-1);
                        }
                    }

                    var nRowIndex = -1;

                    for (int i = 0; i < nDataRowCount; i++)
                    {
                        nRowIndex++;

                        DGView.Rows[nRowIndex].Height = CELL_HEIGHT;

                        // Create View Row Button
                        var cell_ViewRowButton = DGView.Cells[nRowIndex, CELL_INDEX_VW];
                        cell_ViewRowButton.ImageIndex = IMAGE_INDEX_VW;
                        cell_ViewRowButton.ReadOnly = iGBool.True;
                        cell_ViewRowButton.Selectable = iGBool.False;

                        // Create Select Row Button
                        var cell_ActionRowButton = DGView.Cells[nRowIndex, CELL_INDEX_SEL];
                        // A true IsSelected value shows the ok image and records the row in
                        // m_SelectedRows; without that column every row starts unmarked.
                        cell_ActionRowButton.ImageIndex = !bIsSelectableRow ? IMAGE_INDEX_DE_SEL : CTypeHelper.ToBoolean(iRows[i]["IsSelected"], false).Value ? IMAGE_INDEX_SEL : IMAGE_INDEX_DE_SEL;
                        cell_ActionRowButton.ReadOnly = iGBool.True;
                        cell_ActionRowButton.Selectable = iGBool.False;

                        if(cell_ActionRowButton.ImageIndex == IMAGE_INDEX_SEL)
                        {
                            m_SelectedRows[i] = iRows[i];
                        }

                        // Create Modify Row Button
                        var cell_ModifyRowButton = DGView.Cells[nRowIndex, CELL_INDEX_MOD];
                        cell_ModifyRowButton.ImageIndex = IMAGE_INDEX_MOD;
                        cell_ModifyRowButton.ReadOnly = iGBool.True;
                        cell_ModifyRowButton.Selectable = iGBool.False;

                        // Create Delete Row Button
                        var cell_DeleteRowButton = DGView.Cells[nRowIndex, CELL_INDEX_DEL];
                        cell_DeleteRowButton.ImageIndex = IMAGE_INDEX_DEL;
                        cell_DeleteRowButton.ReadOnly = iGBool.True;
                        cell_DeleteRowButton.Selectable = iGBool.False;

                        // Create Image View Cell
                        var cell_ImageCell = DGView.Cells[nRowIndex, CELL_INDEX_IMG];
                        // Image rows are 116 pixels tall, others CELL_HEIGHT.
                        if (bImageViewColumn)
                        {
                            DGView.Rows[nRowIndex].Height = 116;
                        }
                        else
                        {
                            DGView.Rows[nRowIndex].Height = CELL_HEIGHT;
                        }

                        // Date, DateTime, Amount, Quantity and Number values are stored raw so the
                        // column's FormatString from CreateColumns shapes their display; other
                        // columns with a definition get the text CFormatHelper.Format returns.
                        // Unmapped columns stay empty.
                        for (int j = 4; j < nColCount; j++)
                        {
                            if (columnIndices[j] != -1)
                            {
                                if (dictColDef.ContainsKey(j))
                                {
                                    colDef = dictColDef[j];
                                    switch (colDef.ContentAlign)
                                    {
                                        case System.Windows.Forms.HorizontalAlignment.Left:
                                            break;

                                        case System.Windows.Forms.HorizontalAlignment.Right:
                                            DGView.Cells[nRowIndex, j].TextAlign = iGContentAlignment.MiddleRight;
                                            break;

                                        case System.Windows.Forms.HorizontalAlignment.Center:
                                            DGView.Cells[nRowIndex, j].TextAlign = iGContentAlignment.MiddleCenter;
                                            break;
                                    }
                                    if (colDef.ContentType == enGridColumnContentType.Date || colDef.ContentType == enGridColumnContentType.DateTime || colDef.ContentType == enGridColumnContentType.Amount || colDef.ContentType == enGridColumnContentType.Quantity || colDef.ContentType == enGridColumnContentType.Number)
                                    {
                                        DGView.Cells[nRowIndex, j].Value = iRows[i][columnIndices[j]];
                                    }
                                    else
                                    {
                                        DGView.Cells[nRowIndex, j].Value = CFormatHelper.Format(colDef, iRows[i][columnIndices[j]], null);
                                    }
                                }
                                else
                                {
                                    DGView.Cells[nRowIndex, j].Value = iRows[i][columnIndices[j]];
                                }
                            }

                            // Every grid row keeps its source DataRow in Tag; click handlers,
                            // edits and ToDataTable reach the data through it. The assignment sits
                            // in the column loop and repeats the same reference for each column.
                            DGView.Rows[nRowIndex].Tag = iRows[i];
                        }
                    }

                    // The counter shows the first record of the total, e.g. "1" and "/250" for 250
                    // rows.
                    CUtility.InvokeUIMethod(this.FindForm(), delegate
                    {
                        this.lblTotalRecords.Text = "/" + nDataRowCount.ToString();
                        this.txtCurrentRecordNumber.Text = "1";
                    });

                    if (this.m_AutoFilterManagerEnabled)
                    {
                        if (this.DGVFilterManager == null)
                        {
                            this.DGVFilterManager = new iGAutoFilterManager();
                        }

                        this.DGVFilterManager.Grid = this.DGView;
                    }
                }

                if (this._OnGridViewLoadCompleted != null)
                {
                    this._OnGridViewLoadCompleted(dataTable);
                }
            }
            finally
            {
                // EndUpdate is in finally so an exception while filling does not leave the grid
                // frozen.
                CUtility.InvokeUIMethod(this.FindForm(), delegate { DGView.EndUpdate(); });
            }
        }

        /// <summary>
        /// Appends one DataRow as a new last grid row with the same cell setup as LoadDataTable and
        /// returns its index, or -1 when the parent form is closing, no columns are defined, the
        /// row is empty, or an exception was logged.
        /// </summary>
        private int LoadNewDataRow(DataRow dataRow, Dictionary<int, int> Grid2DataColMap = null, int rowIndex = -1)
        {
            var nNewRowCount = 0;
            var nExistingRowIndex = -1;
            try
            {
                if (this.m_ParentClosing || this.m_ParentClosed)
                {
                    return -1;
                }

                if (m_Columns == null || m_Columns.Length == 0)
                {
                    return -1;
                }

                if (dataRow == null || dataRow.ItemArray == null || dataRow.ItemArray.Length == 0)
                {
                    return -1;
                }

                var dataTable = dataRow.Table;

                var bIsSelectableRow = false;

                bIsSelectableRow = dataTable.Columns.Contains("IsSelected");

                // Example: with 7 rows the grid grows to 8, the new row is index 7 and the counter
                // shows "/8".
                nNewRowCount = DGView.Rows.Count + 1;

                DGView.Rows.Count = nNewRowCount;

                var nColCount = DGView.Cols.Count;
                // The column map is rebuilt from the new row's own table, so a row from a table
                // other than m_DataSource still maps by column name.
                var columnIndices = new List<int> { -1, -1, -1, -1 };
                CGridColumn colDef = null;
                var dictColDef = new Dictionary<int, CGridColumn>();

                for (int i = 4; i < nColCount; i++)
                {
                    if (dataTable.Columns.Contains(DGView.Cols[i].Key))
                    {
                        columnIndices.Add(dataTable.Columns[DGView.Cols[i].Key].Ordinal);

                        colDef = DGView.Cols[i].Tag as CGridColumn;
                        if (colDef != null)
                        {
                            dictColDef[i] = colDef;
                        }
                    }
                    else
                    {
                        columnIndices.Add(-1);
                    }
                }

                var nRowIndex = nNewRowCount - 1;

                DGView.Rows[nRowIndex].Height = CELL_HEIGHT;

                // Create View Row Button
                var cell_ViewRowButton = DGView.Cells[nRowIndex, CELL_INDEX_VW];
                cell_ViewRowButton.ImageIndex = IMAGE_INDEX_VW;
                cell_ViewRowButton.ReadOnly = iGBool.True;
                cell_ViewRowButton.Selectable = iGBool.False;

                // Create Select Row Button
                var cell_ActionRowButton = DGView.Cells[nRowIndex, CELL_INDEX_SEL];
                cell_ActionRowButton.ImageIndex = !bIsSelectableRow ? IMAGE_INDEX_DE_SEL : CTypeHelper.ToBoolean(dataRow["IsSelected"], false).Value ? IMAGE_INDEX_SEL : IMAGE_INDEX_DE_SEL;
                cell_ActionRowButton.ReadOnly = iGBool.True;
                cell_ActionRowButton.Selectable = iGBool.False;

                if (cell_ActionRowButton.ImageIndex == IMAGE_INDEX_SEL)
                {
                    m_SelectedRows[nRowIndex] = dataRow;
                }

                // Create Modify Row Button
                var cell_ModifyRowButton = DGView.Cells[nRowIndex, CELL_INDEX_MOD];
                cell_ModifyRowButton.ImageIndex = IMAGE_INDEX_MOD;
                cell_ModifyRowButton.ReadOnly = iGBool.True;
                cell_ModifyRowButton.Selectable = iGBool.False;

                // Create Delete Row Button
                var cell_DeleteRowButton = DGView.Cells[nRowIndex, CELL_INDEX_DEL];
                cell_DeleteRowButton.ImageIndex = IMAGE_INDEX_DEL;
                cell_DeleteRowButton.ReadOnly = iGBool.True;
                cell_DeleteRowButton.Selectable = iGBool.False;

                // Create Image View Cell
                var cell_ImageCell = DGView.Cells[nRowIndex, CELL_INDEX_IMG];
                if (this.btnDefaultImage.Checked)
                {
                    DGView.Rows[nRowIndex].Height = 116;
                }
                else
                {
                    DGView.Rows[nRowIndex].Height = CELL_HEIGHT;
                }

                for (int j = 4; j < nColCount; j++)
                {
                    if (columnIndices[j] != -1)
                    {
                        if (dictColDef.ContainsKey(j))
                        {
                            colDef = dictColDef[j];
                            switch (colDef.ContentAlign)
                            {
                                case System.Windows.Forms.HorizontalAlignment.Left:
                                    break;

                                case System.Windows.Forms.HorizontalAlignment.Right:
                                    DGView.Cells[nRowIndex, j].TextAlign = iGContentAlignment.MiddleRight;
                                    break;

                                case System.Windows.Forms.HorizontalAlignment.Center:
                                    DGView.Cells[nRowIndex, j].TextAlign = iGContentAlignment.MiddleCenter;
                                    break;
                            }
                            if (colDef.ContentType == enGridColumnContentType.Date || colDef.ContentType == enGridColumnContentType.DateTime || colDef.ContentType == enGridColumnContentType.Amount || colDef.ContentType == enGridColumnContentType.Quantity || colDef.ContentType == enGridColumnContentType.Number)
                            {
                                DGView.Cells[nRowIndex, j].Value = dataRow[columnIndices[j]];
                            }
                            else
                            {
                                DGView.Cells[nRowIndex, j].Value = CFormatHelper.Format(colDef, dataRow[columnIndices[j]], null);
                            }
                        }
                        else
                        {
                            DGView.Cells[nRowIndex, j].Value = dataRow[columnIndices[j]];
                        }
                    }

                    DGView.Rows[nRowIndex].Tag = dataRow;
                }

                CUtility.InvokeUIMethod(this.FindForm(), delegate
                {
                    this.lblTotalRecords.Text = "/" + nNewRowCount.ToString();
                    this.txtCurrentRecordNumber.Text = "1";
                });

                // A new row of m_DataSource receives the values through InjectFrom, is added to
                // it, and the grid row is re-tagged with it, so later deletes and edits act on the
                // row held by m_DataSource; with no source yet, the incoming row's table becomes
                // it.
                if (m_DataSource != null)
                {
                    var newDataRow = m_DataSource.NewRow();

                    newDataRow.InjectFrom(dataRow);

                    m_DataSource.Rows.Add(newDataRow);

                    DGView.Rows[nRowIndex].Tag = newDataRow;
                }
                else
                {
                    m_DataSource = dataRow.Table;
                }

                // Set last, so an exception anywhere above leaves the -1 return value.
                nExistingRowIndex = nRowIndex;
            }
            catch (Exception ex)
            {
                CLoggingHelper.INSTANCE.Write(ex);
            }

            return nExistingRowIndex;
        }

        private void UpdateDataRow(DataGridViewRow existingDGViewRow, DataRow dataRow, Dictionary<int, int> Grid2DataColMap = null)
        {
            var nColIndex = 0;
            try
            {
                if (this.m_ParentClosing || this.m_ParentClosed)
                {
                    return;
                }

                if (m_Columns == null || m_Columns.Length == 0)
                {
                    return;
                }

                if (dataRow == null || dataRow.ItemArray == null || dataRow.ItemArray.Length == 0)
                {
                    return;
                }

                if (Grid2DataColMap == null)
                {
                    Grid2DataColMap = new Dictionary<int, int>();
                }

                nColIndex = 4;

                if (this.IsDisposed) return;
                if (this.m_ParentClosing || this.m_ParentClosed) return;

                this.Invoke(new MethodInvoker(() => 
                {
                    try
                    {
                        if (this.btnDefaultImage != null)
                        {
                            if (this.btnDefaultImage.Checked)
                            {
                                existingDGViewRow.Height = 116;

                                var blnRowDataSourceColumns = dataRow.Table.Columns.Contains(CELL_KEY_DEFAULT_IMAGE);
                                var b = CFormatHelper.FormatImage(blnRowDataSourceColumns, null);

                                existingDGViewRow.Cells[nColIndex].Value = CFormatHelper.FormatImage((dataRow.Table.Columns.Contains(CELL_KEY_DEFAULT_IMAGE) ? dataRow[CELL_KEY_DEFAULT_IMAGE] : null), null);

                                nColIndex++;
                            }
                            else
                            {
                                existingDGViewRow.Height = 20;
                            }
                        }
                    }
                    catch { }
                }));

                existingDGViewRow.Tag = dataRow;
            }
            catch (Exception ex)
            {
                CLoggingHelper.INSTANCE.Write(ex);
            }
        }

        private void EvalExpressions(DataRow _RowData, string _ColumnName)
        {
        }

        /// <summary>
        /// Hand cursor over the four action columns always, and over any cell when the grid is not
        /// read-only.
        /// </summary>
        private void DGView_CellMouseEnter(object sender, iGCellMouseEnterLeaveEventArgs e)
        {
            if (_ReadOnly == false || e.ColIndex == 0 || e.ColIndex == 1 || e.ColIndex == 2 || e.ColIndex == 3)
            {
                this.DGView.Cursor = Cursors.Hand;
            }
            else
            {
                this.DGView.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Dispatches a released click by column: view, select, modify and delete cells act on
        /// their row, and a right-click elsewhere opens the copy menu. Nothing happens while
        /// read-only.
        /// </summary>
        private void DGView_CellMouseUp(object sender, iGCellMouseUpEventArgs e)
        {
            if (_ReadOnly)
            {
                return;
            }

            // Cleared first so the copy item never uses args from an earlier right-click.
            m_ContextMenuItemCopy.Tag = null;

            var nRowIndex = e.RowIndex;

            switch (e.ColIndex)
            {
                // Each action makes the clicked row current and selected before raising its event,
                // so handlers and _ActiveRow agree on the row.
                case CELL_INDEX_VW:
                    DGView.SetCurRow(nRowIndex);
                    DGView.Rows[nRowIndex].Selected = true;

                    if (_OnViewButtonClicked != null)
                    {
                        _OnViewButtonClicked(nRowIndex, _Grid.Rows[nRowIndex].Tag as DataRow);
                    }

                    break;

                case CELL_INDEX_SEL:
                    DGView.SetCurRow(nRowIndex);
                    DGView.Rows[nRowIndex].Selected = true;

                    // Multi-selection: the clicked row toggles on its own, and m_SelectedRows and
                    // the event follow the new state.
                    if (m_AllowMultipleRowSelection)
                    {
                        if (DGView.Cells[nRowIndex, CELL_INDEX_SEL].ImageIndex == IMAGE_INDEX_DE_SEL)
                        {
                            DGView.Cells[nRowIndex, CELL_INDEX_SEL].ImageIndex = IMAGE_INDEX_SEL;

                            m_SelectedRows[nRowIndex] = DGView.Rows[nRowIndex].Tag as DataRow;

                            if (_OnRowOkButtonClicked != null)
                            {
                                _OnRowOkButtonClicked(nRowIndex, DGView.Rows[nRowIndex].Tag as DataRow, true);
                            }
                        }
                        else
                        {
                            DGView.Cells[nRowIndex, CELL_INDEX_SEL].ImageIndex = IMAGE_INDEX_DE_SEL;

                            if(m_SelectedRows.ContainsKey(nRowIndex))
                            {
                                m_SelectedRows.Remove(nRowIndex);
                            }

                            if (_OnRowOkButtonClicked != null)
                            {
                                _OnRowOkButtonClicked(nRowIndex, DGView.Rows[nRowIndex].Tag as DataRow, false);
                            }
                        }
                    }
                    else
                    {
                        // Single selection works like a radio button. Example: row 2 is marked and
                        // row 5 is clicked; row 2 is cleared with the event (2, false), row 5 is
                        // marked with (5, true) and becomes m_SelectedRow. Clicking row 5 again
                        // clears it and resets the single-selection fields.
                        m_SelectedRows.Clear();
                        if (DGView.Cells[nRowIndex, CELL_INDEX_SEL].ImageIndex == IMAGE_INDEX_DE_SEL)
                        {
                            var nVisibleRowCount = DGView.Rows.Count;
                            for (int i = 0; i < nVisibleRowCount; i++)
                            {
                                if (DGView.Cells[i, CELL_INDEX_SEL].ImageIndex == IMAGE_INDEX_SEL)
                                {
                                    DGView.Cells[i, CELL_INDEX_SEL].ImageIndex = IMAGE_INDEX_DE_SEL;

                                    if (_OnRowOkButtonClicked != null)
                                    {
                                        _OnRowOkButtonClicked(i, DGView.Rows[i].Tag as DataRow, false);
                                    }
                                }
                            }

                            DGView.Cells[nRowIndex, CELL_INDEX_SEL].ImageIndex = IMAGE_INDEX_SEL;

                            m_SelectedRowIndex = nRowIndex;
                            m_SelectedRow = DGView.Rows[nRowIndex];
                            m_SelectedDataRow = _Grid.Rows[nRowIndex].Tag as DataRow;

                            m_SelectedRows[nRowIndex] = _Grid.Rows[nRowIndex].Tag as DataRow;

                            if (_OnRowOkButtonClicked != null)
                            {
                                _OnRowOkButtonClicked(nRowIndex, DGView.Rows[nRowIndex].Tag as DataRow, true);
                            }
                        }
                        else
                        {
                            DGView.Cells[nRowIndex, CELL_INDEX_SEL].ImageIndex = IMAGE_INDEX_DE_SEL;

                            m_SelectedRowIndex = -1;
                            m_SelectedRow = null;
                            m_SelectedDataRow = null;

                            if (_OnRowOkButtonClicked != null)
                            {
                                _OnRowOkButtonClicked(nRowIndex, _Grid.Rows[nRowIndex].Tag as DataRow, false);
                            }
                        }
                    }
                    break;

                case CELL_INDEX_MOD:
                    DGView.SetCurRow(nRowIndex);
                    DGView.Rows[nRowIndex].Selected = true;

                    // The edit handler may turn off the refresh; otherwise the whole grid reloads
                    // on a worker thread.
                    if (_OnEditButtonClicked != null)
                    {
                        var autoRefreshOnEdit = _AutoRereshOnEdit;
                        _OnEditButtonClicked(nRowIndex, _Grid.Rows[nRowIndex].Tag as DataRow, ref autoRefreshOnEdit);
                        if (autoRefreshOnEdit)
                        {
                            RefreshCurrentPage();
                        }
                    }

                    break;

                case CELL_INDEX_DEL:
                    DGView.SetCurRow(nRowIndex);
                    DGView.Rows[nRowIndex].Selected = true;

                    // Deletion goes ahead unless the handler sets bDelete to false. The DataRow is
                    // removed from m_DataSource first, with any failure swallowed, and then the
                    // grid row.
                    var bDelete = true;
                    if (_OnDeleteButtonClicked != null)
                    {
                        var autoRefreshOnEdit = _AutoRereshOnEdit;
                        _OnDeleteButtonClicked(nRowIndex, _Grid.Rows[nRowIndex].Tag as DataRow, ref bDelete, ref autoRefreshOnEdit);
                    }

                    if (bDelete)
                    {
                        try
                        {
                            m_DataSource.Rows.Remove(_Grid.Rows[nRowIndex].Tag as DataRow);
                        }
                        catch { }
                        DGView.Rows.RemoveAt(nRowIndex);
                    }
                    break;

                default:
                    // A host-assigned ContextMenuStrip takes precedence; only without one is the
                    // built-in copy menu shown at the mouse position.
                    if (e.Button == MouseButtons.Right)
                    {
                        if(base.ContextMenuStrip == null)
                        {
                            m_ContextMenuItemCopy.Tag = e;
                            m_ContextMenu.Show(DGView, e.MousePos);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Paints each column header with a vertical gradient of the theme's title bar colours, one
        /// pixel shorter than the cell, and keeps any apply-to-all button sitting on its header;
        /// the button's height and location are only assigned when they differ from the header
        /// bounds.
        /// </summary>
        private void DGView_CustomDrawColHdrBackground(object sender, iGCustomDrawColHdrEventArgs e)
        {
            var nRowIndex = e.RowIndex;
            var nColIndex = e.ColIndex;

            Rectangle rc1 = new Rectangle(e.Bounds.Location, e.Bounds.Size);
            rc1.Height = rc1.Height - 1;
            using (var br = new LinearGradientBrush(rc1, ThemeRenderer.Theme.FormTitlebarFillGradientColor2, ThemeRenderer.Theme.FormTitlebarFillGradientColor1, 90f))
            {
                e.Graphics.FillRectangle(br, rc1);
            }

            var colDef = DGView.Cols[nColIndex].Tag as CGridColumn;

            if (colDef != null && colDef._ApplyToAllCells)
            {
                var rcHeader = this.DGView.Header.Cells[nRowIndex, nColIndex].Bounds;
                var btnApplyToAll = colDef._ButtonApplyToAllCells;
                var nHeight = rcHeader.Height;
                var nX = rcHeader.X;
                var nY = rcHeader.Y;

                if (btnApplyToAll.Height != nHeight)
                {
                    btnApplyToAll.Height = nHeight;
                }

                if (btnApplyToAll.Location.X != nX || btnApplyToAll.Location.Y != nY)
                {
                    btnApplyToAll.Location = new Point(nX, nY);
                }
            }
        }

        /// <summary>
        /// A read-only grid enables only View and stops there; otherwise the row is made current,
        /// the row actions are enabled, the counter shows the 1-based position, e.g. "5" and "/12"
        /// for index 4 of 12 rows, and _OnRowClicked is raised.
        /// </summary>
        private void DGView_CellClick(object sender, iGCellClickEventArgs e)
        {
            var nRowIndex = e.RowIndex;

            if (_ReadOnly)
            {
                btnView.Enabled = true;
                btnOK.Enabled = false;
                btnEdit.Enabled = false;
                btnRemove.Enabled = false;
                btnDelete.Enabled = false;
                btnCopy.Enabled = false;

                return;
            }
            else
            {
                this.DGView.SetCurRow(nRowIndex);

                btnView.Enabled = true;
                btnOK.Enabled = true;
                btnEdit.Enabled = true;
                btnRemove.Enabled = true;
                btnDelete.Enabled = true;
                btnCopy.Enabled = true;
            }

            this.txtCurrentRecordNumber.Text = (nRowIndex + 1).ToString();
            lblTotalRecords.Text = "/" + DGView.Rows.Count.ToString();

            if (_OnRowClicked != null)
            {
                _OnRowClicked(nRowIndex, _Grid.Rows[nRowIndex].Tag as DataRow);
            }
        }

        /// <summary>
        /// Raised in read-only mode as well, after making the row current.
        /// </summary>
        private void DGView_CellDoubleClick(object sender, iGCellDoubleClickEventArgs e)
        {
            var nRowIndex = e.RowIndex;

            this.DGView.SetCurRow(nRowIndex);

            if (_OnRowDoubleClicked != null)
            {
                _OnRowDoubleClicked(nRowIndex, _Grid.Rows[nRowIndex].Tag as DataRow);
            }
        }

        /// <summary>
        /// Numeric columns accept only digits and a single '.'; any other character, including a
        /// minus sign or a second point, is replaced by '\0', which drops it. Example: with "12.5"
        /// in the editor a further '.' is dropped.
        /// </summary>
        private void DGView_TextBoxFilterChar(object sender, iGTextBoxFilterCharEventArgs e)
        {
            var nRowIndex = e.RowIndex;
            var nColIndex = e.ColIndex;
            var colDef = DGView.Cols[nColIndex].Tag as CGridColumn;

            if (colDef != null)
            {
                // Custom Filtering for Amount/Quantity/Number/NumberWithDecimal
                var dataGridViewCellStyle = colDef.ContentType;
                if (dataGridViewCellStyle == enGridColumnContentType.Number || dataGridViewCellStyle == enGridColumnContentType.NumberWithDecimal ||
                    dataGridViewCellStyle == enGridColumnContentType.Amount || dataGridViewCellStyle == enGridColumnContentType.Quantity)
                {
                    if (!char.IsDigit(e.Char))
                    {
                        if (e.Char == '.')
                        {
                            if (DGView.TextBox.Text.IndexOf(".") >= 0)
                            {
                                e.Char = '\0';
                            }
                        }
                        else
                        {
                            e.Char = '\0';
                        }
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Fires on every keystroke in the cell editor with the editor's current text, the column
        /// definition and the row's DataRow.
        /// </summary>
        private void DGView_TextBoxTextChanged(object sender, iGTextBoxTextChangedEventArgs e)
        {
            var nRowIndex = e.RowIndex;
            var nColIndex = e.ColIndex;

            if (_OnCellValueChanged != null)
            {
                object objValue = DGView.TextBox.Text;
                _OnCellValueChanged(_Grid, _Grid.Rows[nRowIndex], nRowIndex, nColIndex, ref objValue, DGView.Cols[nColIndex].Tag as CGridColumn, _Grid.Rows[nRowIndex].Tag as DataRow);
            }
        }

        /// <summary>
        /// Writes a committed cell value back into the row's DataRow and accepts the change, which
        /// leaves the row Unchanged. Columns other than date and numeric kinds are reformatted in
        /// the cell first; the value captured before that is what the conversions below use.
        /// </summary>
        private void DGView_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            var nRowIndex = e.RowIndex;
            var nColIndex = e.ColIndex;

            iCurCell = DGView.Cells[nRowIndex, nColIndex];
            var value = iCurCell.Value;
            var strValue = CTypeHelper.ToStr(value, "");

            DataRow dataRow = DGView.Rows[nRowIndex].Tag as DataRow;
            CGridColumn colDef = DGView.Cols[nColIndex].Tag as CGridColumn;

            if (colDef != null)
            {
                if (colDef.ContentType != enGridColumnContentType.Date && colDef.ContentType != enGridColumnContentType.DateTime && colDef.ContentType != enGridColumnContentType.Amount && colDef.ContentType != enGridColumnContentType.Quantity && colDef.ContentType != enGridColumnContentType.Number)
                {
                    iCurCell.Value = CFormatHelper.Format(colDef, iCurCell.Value, null);
                }

                try
                {
                    if (dataRow != null && dataRow.Table.Columns.Contains(colDef.DataPropertyName))
                    {

                        // Numeric kinds are stored as decimals, and an empty value as 0.
                        if (colDef.ContentType == enGridColumnContentType.Number || colDef.ContentType == enGridColumnContentType.NumberWithDecimal || colDef.ContentType == enGridColumnContentType.Amount || colDef.ContentType == enGridColumnContentType.Quantity)
                        {
                            if (value == null)
                            {
                                dataRow[colDef.DataPropertyName] = 0;
                            }
                            else
                            {
                                dataRow[colDef.DataPropertyName] = CTypeHelper.ToDecimal(value, 0M).Value;
                            }
                        }
                        else
                        {
                            // Boolean commits store and accept the value, then let the check-state
                            // handler override it through newChkValue; the method returns here, so
                            // _OnCellValueChangeCompleted is not raised for check columns.
                            if (colDef.ContentType == enGridColumnContentType.Boolean)
                            {
                                dataRow[colDef.DataPropertyName] = iCurCell.Value;
                                dataRow.AcceptChanges();
                                dataRow.Table.AcceptChanges();

                                if (_OnCellValueCheckStateChanged != null)
                                {
                                    var chkValue = Convert.ToBoolean(iCurCell.Value);
                                    bool? newChkValue = null;
                                    _OnCellValueCheckStateChanged(DGView, DGView.Rows[nRowIndex], nRowIndex, nColIndex, chkValue, ref newChkValue, dataRow);
                                    if (newChkValue.HasValue && chkValue != newChkValue.Value)
                                    {
                                        iCurCell.Value = newChkValue.Value;
                                        dataRow[colDef.DataPropertyName] = iCurCell.Value;
                                        dataRow.AcceptChanges();
                                        dataRow.Table.AcceptChanges();
                                    }
                                }
                                return;
                            }
                            else
                            {
                                // Empty values become DBNull; dates are parsed with CLocale's date
                                // or date-time format and become DBNull when no date comes back;
                                // anything else is stored as committed.
                                if (value == null)
                                {
                                    dataRow[colDef.DataPropertyName] = DBNull.Value;
                                }
                                else if (colDef.ContentType == enGridColumnContentType.Date)
                                {
                                    DateTime? dateValue = CTypeHelper.ToDateTimeNullable(value, CLocale.DateFormat, null);
                                    if (dateValue.HasValue)
                                    {
                                        dataRow[colDef.DataPropertyName] = dateValue.Value;
                                    }
                                    else
                                    {
                                        dataRow[colDef.DataPropertyName] = DBNull.Value;
                                    }
                                }
                                else if (colDef.ContentType == enGridColumnContentType.DateTime)
                                {
                                    DateTime? dateValue = CTypeHelper.ToDateTimeNullable(value, CLocale.DateTimeFormat, null);
                                    if (dateValue.HasValue)
                                    {
                                        dataRow[colDef.DataPropertyName] = dateValue.Value;
                                    }
                                    else
                                    {
                                        dataRow[colDef.DataPropertyName] = DBNull.Value;
                                    }
                                }
                                else
                                {
                                    dataRow[colDef.DataPropertyName] = value;
                                }
                            }
                        }

                        // Accepting on the table as well commits every other pending change in
                        // that table, not only this row's.
                        dataRow.AcceptChanges();
                        dataRow.Table.AcceptChanges();
                    }
                }
                catch (Exception ex)
                {
                    CLoggingHelper.INSTANCE.Write(ex);
                }
            }

            // Raised for every non-Boolean commit, including commits on columns without a
            // definition.
            if (_OnCellValueChangeCompleted != null)
            {
                _OnCellValueChangeCompleted(DGView, DGView.Rows[nRowIndex], nRowIndex, nColIndex, ref value, colDef, dataRow);
            }
        }

        /// <summary>
        /// Draws the row's DefaultImage value over the image cell background while the image button
        /// is checked; the bitmap from CFormatHelper.FormatImage is disposed after drawing. Rows
        /// without a DataRow or without that column draw nothing.
        /// </summary>
        private void DGView_CustomDrawCellBackground(object sender, iGCustomDrawCellEventArgs e)
        {
            if (this.btnDefaultImage.Checked == false)
            {
                return;
            }

            var nRowIndex = e.RowIndex;

            if (e.ColIndex != CELL_INDEX_IMG)
            {
                return;
            }
            var dataRow = DGView.Rows[nRowIndex].Tag as DataRow;

            if (dataRow == null)
            {
                return;
            }

            var bDataColumnsExists = dataRow.Table.Columns.Contains(CELL_KEY_DEFAULT_IMAGE);

            if (bDataColumnsExists && dataRow[CELL_KEY_DEFAULT_IMAGE] != null)
            {
                using (var bmp = CFormatHelper.FormatImage(dataRow[CELL_KEY_DEFAULT_IMAGE], null))
                {
                    if (bmp != null)
                    {
                        e.Graphics.DrawImage(bmp, e.Bounds);
                    }
                }
            }
        }

        /// <summary>
        /// The same drawing on the foreground layer, without the image button check; the image
        /// column is hidden unless that button was checked at load.
        /// </summary>
        private void DGView_CustomDrawCellForeground(object sender, iGCustomDrawCellEventArgs e)
        {
            var nRowIndex = e.RowIndex;

            if (e.ColIndex != 4)
            {
                return;
            }

            var dataRow = DGView.Rows[nRowIndex].Tag as DataRow;

            if (dataRow == null)
            {
                return;
            }

            var bDataColumnsExists = dataRow.Table.Columns.Contains(CELL_KEY_DEFAULT_IMAGE);

            if (bDataColumnsExists && dataRow[CELL_KEY_DEFAULT_IMAGE] != null)
            {
                using (var bmp = CFormatHelper.FormatImage(dataRow[CELL_KEY_DEFAULT_IMAGE], null))
                {
                    if (bmp != null)
                    {
                        e.Graphics.DrawImage(bmp, e.Bounds);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the value in this button's column from the start row into every visible row below
        /// it. The start row is the grid's current row, or else the row of the last committed cell.
        /// Example: current row 2 of 6 with row 4 hidden updates rows 3 and 5, and the event gets
        /// [3, 5].
        /// </summary>
        private void ButtonApplyToAllCells_Handler(object sender, EventArgs e)
        {
            if(DGView.CurRow == null && iCurCell == null)
            {
                return;
            }

            var btnSender = sender as Button;
            if(btnSender == null)
            {
                return;
            }

            var colHeader = btnSender.Tag as iGColHdr;
            if(colHeader == null)
            {
                return;
            }

            var colDef = colHeader.Col.Tag as CGridColumn;

            var affectedRowIndices = new List<int>();
            var affectedRows = new List<DataRow>();

            var nRowIndex = -1;
            var nColIndex = colHeader.ColIndex;
            // The column key, which CreateColumns set to the data property name, so it is also the
            // DataRow column written below.
            var strColName = colHeader.Col.Key;

            if(DGView.CurRow != null)
            {
                nRowIndex = DGView.CurRow.Index;
            }
            else if (iCurCell != null)
            {
                nRowIndex = iCurCell.RowIndex;
            }
            else
            {
                return;
            }

            var dataRow = DGView.Rows[nRowIndex].Tag as DataRow;

            var iRows = DGView.Rows;
            var iCols = DGView.Cols[nColIndex].Cells;

            var nCount = iCols.Count;

            // value is the start row's grid cell value and valueOrg its DataRow field; the loop
            // writes value into grid cells and valueOrg into DataRows.
            var value = iCols[nRowIndex].Value;
            var valueOrg = dataRow[strColName];

            DGView.BeginUpdate();

            try
            {
                // Starts one below the start row; rows above it are not changed.
                nRowIndex = nRowIndex + 1;

                for (; nRowIndex < nCount; nRowIndex++)
                {
                    if(iRows[nRowIndex].Visible)
                    {
                        iCols[nRowIndex].Value = value;
                        dataRow = iCols[nRowIndex].Row.Tag as DataRow;
                        if (dataRow != null)
                        {
                            dataRow[strColName] = valueOrg;
                        }

                        affectedRowIndices.Add(nRowIndex);
                        affectedRows.Add(dataRow);
                    }
                }
            }
            finally
            {
                DGView.EndUpdate();
            }

            dataRow.Table.AcceptChanges();

            // Handlers receive the column name and index, its definition, and the affected rows in
            // the same order as their indices.
            if (_OnApplyToAllCellsCompleted != null)
            {
                _OnApplyToAllCellsCompleted(DGView, strColName, nColIndex, colDef, affectedRowIndices, affectedRows);
            }
        }

        /// <summary>
        /// Enter or Tab commits the cell, closes the editor and then sends F2 through SendKeys to
        /// the focused control.
        /// </summary>
        private void DGView_TextBoxKeyDown(object sender, iGTextBoxKeyDownEventArgs  e)
        {
            if(e.KeyValue == Keys.Return || e.KeyValue == Keys.Tab)
            {
                this.DGView.CommitEditCurCell();
                this.DGView.PerformAction(iGActions.ExitEditor);
                SendKeys.Send("{F2}");
            }
        }

        /// <summary>
        /// Leaves the four action columns out of prints; the image column and data columns are left
        /// to the print manager.
        /// </summary>
        private void DGVPrintManager_FilterCol(object sender, iGFilterColEventArgs e)
        {
            var nColIndex = e.ColIndex;

            if (nColIndex >= 0 && nColIndex <= 3)
            {
                e.PrintCol = false;
            }
        }

        private void DGVPrintManager_FilterRow(object sender, iGFilterRowEventArgs e)
        {
        }
        #endregion Private Methods

        #region Public Methods
        /// <summary>
        /// Copies every grid row that carries a DataRow into a new table with the schema of the
        /// first row's table, named GridViewSimpleDataTable. ImportRow copies values and row state,
        /// so the result shares no rows with the source. Hidden rows are included; an empty grid
        /// gives an empty table with no columns.
        /// </summary>
        public DataTable ToDataTable()
        {
            var dataTable = new DataTable("GridViewSimpleDataTable");

            if (DGView != null && DGView.Rows.Count > 0)
            {
                dataTable = (DGView.Rows[0].Tag as DataRow).Table.Clone();
                dataTable.TableName = "GridViewSimpleDataTable";

                for (int i = 0; i < DGView.Rows.Count; i++)
                {
                    if (DGView.Rows[i].Tag is DataRow)
                    {
                        dataTable.ImportRow(DGView.Rows[i].Tag as DataRow);
                    }
                }
            }

            return dataTable;
        }

        /// <summary>
        /// Appends the row through LoadNewDataRow and, on success, puts the current cell in its
        /// first visible column and selects the row; fixed columns count, so with the view column
        /// shown that is column 0.
        /// </summary>
        public void AddNewDataRow(DataRow _DataRow)
        {
            if (_DataRow == null)
            {
                return;
            }

            if (this.m_ParentClosing || this.m_ParentClosed)
            {
                return;
            }

            var nNewRowIndex = LoadNewDataRow(_DataRow);

            if (nNewRowIndex >= 0)
            {
                for (int i = 0; i < DGView.Cols.Count; i++)
                {
                    if (DGView.Cols[i].Visible)
                    {
                        DGView.CurCell = DGView.Cells[nNewRowIndex, i];
                        DGView.Rows[nNewRowIndex].Selected = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Puts this grid and another under one drag-and-drop manager, allowing moves between them
        /// and within one grid; the manager is created once, so a second call returns without
        /// change.
        /// </summary>
        public void LinkForDragAndDrop(GridViewSimple _GridViewExtreme)
        {
            if (m_DragDropManager != null)
            {
                return;
            }

            m_DragDropManager = new iGDragDropManager();
            m_DragDropManager.AllowMoveWithinOneGrid = true;
            m_DragDropManager.Manage(_Grid, true, true);
            m_DragDropManager.Manage(_GridViewExtreme._Grid, true, true);
        }

        /// <summary>
        /// Moves the selected rows to the top of the destination grid, then removes them here.
        /// Iterating from the last selection and always inserting at 0 keeps their order. Example:
        /// selected rows 1, 4 and 6 are inserted as 6, then 4, then 1, so the destination starts 1,
        /// 4, 6.
        /// </summary>
        public void TransferSelectedRowsTo(GridViewSimple _DestinationGridViewExtreme)
        {
            if (_DestinationGridViewExtreme == null)
            {
                return;
            }

            if (_Grid.SelectedRows == null || _Grid.SelectedRows.Count == 0)
            {
                return;
            }

            var nInsertAt = 0;

            var srcGrid = _Grid;
            var dstGrid = _DestinationGridViewExtreme._Grid;

            dstGrid.PerformAction(iGActions.RemovingRows);

            for (int i = (srcGrid.SelectedRows.Count - 1); i >= 0; i--)
            {
                var newRow = dstGrid.Rows.Insert(nInsertAt);
                newRow.Selected = true;

                var srcRowIndex = srcGrid.SelectedRows[i].Index;

                // Copies as many columns as the destination has, so both grids need the same
                // column layout; the Tag is copied by reference, so the same DataRow now backs the
                // destination row.
                for (int j = 0; j < dstGrid.Cols.Count; j++)
                {
                    newRow.Cells[j].Value = srcGrid.Cells[srcRowIndex, j].Value;
                    newRow.Tag = srcGrid.Cells[srcRowIndex, j].Row.Tag;
                }
            }

            // Removal goes from the last selection down so earlier selected indices stay valid
            // after each RemoveAt.
            for (int i = (srcGrid.SelectedRows.Count - 1); i >= 0; i--)
            {
                srcGrid.Rows.RemoveAt(srcGrid.SelectedRows[i].Index);
            }
        }

        /// <summary>
        /// Same transfer for every visible row, e.g. the rows left after filtering; hidden rows
        /// stay behind.
        /// </summary>
        public void TransferVisibleRowsTo(GridViewSimple _DestinationGridViewExtreme)
        {
            if (_DestinationGridViewExtreme == null)
            {
                return;
            }

            if (_Grid.Rows == null || _Grid.Rows.Count == 0)
            {
                return;
            }

            var nInsertAt = 0;

            var srcGrid = _Grid;
            var dstGrid = _DestinationGridViewExtreme._Grid;

            dstGrid.PerformAction(iGActions.RemovingRows);

            for (int i = (srcGrid.Rows.Count - 1); i >= 0; i--)
            {
                if (srcGrid.Rows[i].Visible)
                {
                    var newRow = dstGrid.Rows.Insert(nInsertAt);
                    newRow.Selected = true;

                    var srcRowIndex = srcGrid.Rows[i].Index;

                    for (int j = 0; j < dstGrid.Cols.Count; j++)
                    {
                        newRow.Cells[j].Value = srcGrid.Cells[srcRowIndex, j].Value;
                        newRow.Tag = srcGrid.Cells[srcRowIndex, j].Row.Tag;
                    }
                }
            }

            for (int i = (srcGrid.Rows.Count - 1); i >= 0; i--)
            {
                if (srcGrid.Rows[i].Visible)
                {
                    srcGrid.Rows.RemoveAt(srcGrid.Rows[i].Index);
                }
            }
        }

        /// <summary>
        /// Same transfer for every row, leaving this grid empty; the DataRows in m_DataSource are
        /// not moved.
        /// </summary>
        public void TransferAllRowsTo(GridViewSimple _DestinationGridViewExtreme)
        {
            if (_DestinationGridViewExtreme == null)
            {
                return;
            }

            if (_Grid.Rows == null || _Grid.Rows.Count == 0)
            {
                return;
            }

            var nInsertAt = 0;

            var srcGrid = _Grid;
            var dstGrid = _DestinationGridViewExtreme._Grid;

            dstGrid.PerformAction(iGActions.RemovingRows);

            for (int i = (srcGrid.Rows.Count - 1); i >= 0; i--)
            {
                var newRow = dstGrid.Rows.Insert(nInsertAt);
                newRow.Selected = true;

                var srcRowIndex = srcGrid.Rows[i].Index;

                for (int j = 0; j < dstGrid.Cols.Count; j++)
                {
                    newRow.Cells[j].Value = srcGrid.Cells[srcRowIndex, j].Value;
                    newRow.Tag = srcGrid.Cells[srcRowIndex, j].Row.Tag;
                }
            }


            for (int i = (srcGrid.Rows.Count - 1); i >= 0; i--)
            {
                srcGrid.Rows.RemoveAt(srcGrid.Rows[i].Index);
            }
        }

        /// <summary>
        /// Shows or hides the column keyed by this data property name and keeps its definition's
        /// Visible and the filter combo in step. Shown filterable columns are appended to the
        /// combo; on hide the item is found by raw, then translated, display name, and index 0, the
        /// placeholder, is never removed.
        /// </summary>
        public void ShowColumn(string _DataPropertyName, bool _Show = true)
        {
            if (!string.IsNullOrWhiteSpace(_DataPropertyName))
            {
                var headerCell = DGView.Header.Cells[0, _DataPropertyName];
                if (headerCell != null)
                {
                    headerCell.Col.Visible = _Show;

                    var colDef = headerCell.Col.Tag as CGridColumn;

                    if (colDef != null)
                    {
                        colDef.Visible = _Show;
                    }

                    if (_Show)
                    {
                        if (colDef.AllowFilter)
                        {
                            this.cboFilterColumns.Items.Add(new CListBoxItem { Text = CLocale.GetTextByName(colDef.DisplayName), Value = colDef.DataPropertyName, Tag = colDef });
                        }
                    }
                    else
                    {
                        var nRemoveAt = cboFilterColumns.FindStringExact(colDef.DisplayName);
                        if (nRemoveAt < 0)
                        {
                            nRemoveAt = cboFilterColumns.FindStringExact(CLocale.GetTextByName(colDef.DisplayName));
                        }

                        if(nRemoveAt > 0)
                        {
                            this.cboFilterColumns.Items.RemoveAt(nRemoveAt);
                        }
                    }
                }
            }
        }
        #endregion Public Methods

        #region Misc
        /// <summary>
        /// Unsubscribing from the static theme event matters because the event would otherwise keep
        /// a reference to this control after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ThemeRenderer.OnThemeChanged -= ThemeRenderer_OnThemeChanged;
            }

            if (disposing && (components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private ElteRio.Windows.ToolStripEx tbMainToolbar;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlHeading;
        private System.Windows.Forms.Panel pnlToolbarMain;
        private System.Windows.Forms.Panel pnlDGView;
        private ElteRio.Windows.ToolStripEx tbPagingToolbar;
        private System.Windows.Forms.ToolStripLabel lblTotalRecords;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private ElteRio.Windows.Heading3 lblHeading;
        protected System.Windows.Forms.ToolStripButton btnNew;
        protected System.Windows.Forms.ToolStripButton btnEdit;
        protected System.Windows.Forms.ToolStripButton btnDelete;
        protected System.Windows.Forms.ToolStripButton btnRefresh;
        protected System.Windows.Forms.ToolStripButton btnFilter;
        protected System.Windows.Forms.ToolStripButton btnOK;
        protected System.Windows.Forms.ToolStripButton btnView;
        protected System.Windows.Forms.ToolStripButton btnDefaultImage;
        protected System.Windows.Forms.ToolStripButton btnPrint;
        protected System.Windows.Forms.ToolStripButton btnOnline;
        protected System.Windows.Forms.ToolStripButton btnSelectAll;
        protected System.Windows.Forms.ToolStripButton btnRemove;
        /// <summary>
        /// Two-row layout: row 0 holds the grid at 100 percent and row 1 the paging bar at an
        /// absolute 31 pixels; ApplyCustomProperties collapses row 1 to hide the bar.
        /// </summary>
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private System.Windows.Forms.ToolStripProgressBar pbLoadingData;
        protected System.Windows.Forms.ToolStripButton btnColumns;
        protected System.Windows.Forms.ToolStripButton btnCopy;
        private System.Windows.Forms.ToolStripDropDownButton btnImportExport;
        private System.Windows.Forms.ToolStripMenuItem btnExport;
        private System.Windows.Forms.ToolStripMenuItem btnImport;
        /// <summary>
        /// The grid itself; InitializeComponent sets RowMode and SingleClickEdit on it and wires
        /// its draw, edit and click handlers.
        /// </summary>
        private TenTec.Windows.iGridLib.iGrid DGView;
        private TenTec.Windows.iGridLib.iGCellStyle iGrid1DefaultCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle iGrid1DefaultColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle iGrid1RowTextColCellStyle;
        private System.Windows.Forms.ToolStripDropDownButton btnOptions;
        private System.Windows.Forms.ToolStripMenuItem btnOptions_PrintGrid;
        /// <summary>
        /// Print manager bound to the grid in InitializeComponent; its FilterCol handler leaves out
        /// the action columns.
        /// </summary>
        private TenTec.Windows.iGridLib.Printing.iGPrintManager DGVPrintManager;
        private System.Windows.Forms.ToolStripMenuItem btnOptions_ExportToExcel;
        protected System.Windows.Forms.ToolStripButton btnColumnsFilter;
        protected System.Windows.Forms.ToolStripButton btnRemoveAll;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbMainToolbar = new ElteRio.Windows.ToolStripEx();
            this.btnView = new System.Windows.Forms.ToolStripButton();
            this.btnOK = new System.Windows.Forms.ToolStripButton();
            this.btnSelectAll = new System.Windows.Forms.ToolStripButton();
            this.btnOnline = new System.Windows.Forms.ToolStripButton();
            this.btnNew = new System.Windows.Forms.ToolStripButton();
            this.btnRemove = new System.Windows.Forms.ToolStripButton();
            this.btnRemoveAll = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnColumnsFilter = new System.Windows.Forms.ToolStripButton();
            this.btnImportExport = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnImport = new System.Windows.Forms.ToolStripMenuItem();
            this.btnExport = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.btnDefaultImage = new System.Windows.Forms.ToolStripButton();
            this.btnColumns = new System.Windows.Forms.ToolStripButton();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.btnOptions = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnOptions_PrintGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOptions_ExportToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.pbLoadingData = new System.Windows.Forms.ToolStripProgressBar();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlDGView = new System.Windows.Forms.Panel();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.tbPagingToolbar = new ElteRio.Windows.ToolStripEx();
            this.lblTotalRecords = new System.Windows.Forms.ToolStripLabel();
            this.DGView = new TenTec.Windows.iGridLib.iGrid();
            this.iGrid1DefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1DefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.pnlToolbarMain = new System.Windows.Forms.Panel();
            this.pnlHeading = new System.Windows.Forms.Panel();
            this.lblHeading = new ElteRio.Windows.Heading3();
            this.DGVPrintManager = new TenTec.Windows.iGridLib.Printing.iGPrintManager();
            this.iGrid1RowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.tbMainToolbar.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlDGView.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.tbPagingToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGView)).BeginInit();
            this.pnlToolbarMain.SuspendLayout();
            this.pnlHeading.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbMainToolbar
            // 
            this.tbMainToolbar.AutoSize = false;
            this.tbMainToolbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbMainToolbar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
            this.tbMainToolbar.GripMargin = new System.Windows.Forms.Padding(0);
            this.tbMainToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbMainToolbar.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.tbMainToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnView,
            this.btnOK,
            this.btnSelectAll,
            this.btnOnline,
            this.btnNew,
            this.btnRemove,
            this.btnRemoveAll,
            this.btnEdit,
            this.btnDelete,
            this.btnCopy,
            this.toolStripSeparator1,
            this.btnFilter,
            this.toolStripSeparator2,
            this.btnColumnsFilter,
            this.btnImportExport,
            this.btnPrint,
            this.btnDefaultImage,
            this.btnColumns,
            this.btnRefresh,
            this.btnOptions});
            this.tbMainToolbar.Location = new System.Drawing.Point(0, 0);
            this.tbMainToolbar.Name = "tbMainToolbar";
            this.tbMainToolbar.Padding = new System.Windows.Forms.Padding(0);
            this.tbMainToolbar.Size = new System.Drawing.Size(650, 31);
            this.tbMainToolbar.TabIndex = 2;
            // 
            // btnView
            // 
            this.btnView.AutoSize = false;
            this.btnView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnView.Enabled = false;
            this.btnView.Image = global::ElteRio.Windows.Properties.Resources.view_24x24;
            this.btnView.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(36, 28);
            this.btnView.Text = "View";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnOK
            // 
            this.btnOK.AutoSize = false;
            this.btnOK.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOK.Enabled = false;
            this.btnOK.Image = global::ElteRio.Windows.Properties.Resources.ok_24x24;
            this.btnOK.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnOK.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(36, 28);
            this.btnOK.Text = "Select";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.AutoSize = false;
            this.btnSelectAll.CheckOnClick = true;
            this.btnSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSelectAll.Image = global::ElteRio.Windows.Properties.Resources.select_all_24x24;
            this.btnSelectAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(36, 28);
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.Visible = false;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnOnline
            // 
            this.btnOnline.AutoSize = false;
            this.btnOnline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOnline.Image = global::ElteRio.Windows.Properties.Resources.globe_24x24;
            this.btnOnline.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnOnline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOnline.Name = "btnOnline";
            this.btnOnline.Size = new System.Drawing.Size(36, 28);
            this.btnOnline.Text = "Online";
            this.btnOnline.Visible = false;
            this.btnOnline.Click += new System.EventHandler(this.btnOnline_Click);
            // 
            // btnNew
            // 
            this.btnNew.AutoSize = false;
            this.btnNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNew.Image = global::ElteRio.Windows.Properties.Resources.new_24x24;
            this.btnNew.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(36, 28);
            this.btnNew.Text = "New";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.AutoSize = false;
            this.btnRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRemove.Image = global::ElteRio.Windows.Properties.Resources.remove_24x24;
            this.btnRemove.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(36, 28);
            this.btnRemove.Text = "Remove";
            this.btnRemove.Visible = false;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnRemoveAll 
            // 
            this.btnRemoveAll.AutoSize = false;
            this.btnRemoveAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRemoveAll.Image = global::ElteRio.Windows.Properties.Resources.remove_all_24x24;
            this.btnRemoveAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRemoveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new System.Drawing.Size(36, 28);
            this.btnRemoveAll.Text = "Remove All";
            this.btnRemoveAll.Visible = false;
            this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AutoSize = false;
            this.btnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEdit.Enabled = false;
            this.btnEdit.Image = global::ElteRio.Windows.Properties.Resources.edit_24x24;
            this.btnEdit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(36, 28);
            this.btnEdit.Text = "Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AutoSize = false;
            this.btnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDelete.Enabled = false;
            this.btnDelete.Image = global::ElteRio.Windows.Properties.Resources.delete_24x24;
            this.btnDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(36, 28);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.AutoSize = false;
            this.btnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCopy.Enabled = false;
            this.btnCopy.Image = global::ElteRio.Windows.Properties.Resources.copy_22x22;
            this.btnCopy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(36, 28);
            this.btnCopy.Text = "Copy";
            this.btnCopy.Visible = false;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // btnFilter
            // 
            this.btnFilter.AutoSize = false;
            this.btnFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFilter.Image = global::ElteRio.Windows.Properties.Resources.find_24x24;
            this.btnFilter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(36, 28);
            this.btnFilter.Text = "Find";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // toolStripSeparator2 
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // btnColumnsFilter
            // 
            this.btnColumnsFilter.AutoSize = false;
            this.btnColumnsFilter.CheckOnClick = true;
            this.btnColumnsFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnColumnsFilter.Image = global::ElteRio.Windows.Properties.Resources.filter_24x24;
            this.btnColumnsFilter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnColumnsFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnColumnsFilter.Name = "btnColumnsFilter";
            this.btnColumnsFilter.Size = new System.Drawing.Size(36, 28);
            this.btnColumnsFilter.Text = "Filter";
            this.btnColumnsFilter.Visible = false;
            this.btnColumnsFilter.CheckedChanged += new System.EventHandler(this.btnColumnsFilter_CheckedChanged);
            // 
            // btnImportExport
            // 
            this.btnImportExport.AutoSize = false;
            this.btnImportExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnImportExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnImport,
            this.btnExport});
            this.btnImportExport.Image = global::ElteRio.Windows.Properties.Resources.excel_24x24;
            this.btnImportExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnImportExport.Name = "btnImportExport";
            this.btnImportExport.Size = new System.Drawing.Size(37, 28);
            this.btnImportExport.Text = "Import Export";
            this.btnImportExport.Visible = false;
            //
            // btnImport
            // 
            this.btnImport.AutoSize = false;
            this.btnImport.Image = global::ElteRio.Windows.Properties.Resources.import_32x32;
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(188, 30);
            this.btnImport.Text = "Import";
            this.btnImport.ToolTipText = "Import";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            this.btnExport.AutoSize = false;
            this.btnExport.Image = global::ElteRio.Windows.Properties.Resources.export_32x32;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(188, 30);
            this.btnExport.Text = "Export";
            this.btnExport.ToolTipText = "Export";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            //
            // btnPrint
            // 
            this.btnPrint.AutoSize = false;
            this.btnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPrint.Image = Properties.Resources.printer_24x24;
            this.btnPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(36, 28);
            this.btnPrint.Text = "Print";
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnDefaultImage
            // 
            this.btnDefaultImage.AutoSize = false;
            this.btnDefaultImage.CheckOnClick = true;
            this.btnDefaultImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDefaultImage.Image = global::ElteRio.Windows.Properties.Resources.picture_24x24;
            this.btnDefaultImage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDefaultImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDefaultImage.Name = "btnDefaultImage";
            this.btnDefaultImage.Size = new System.Drawing.Size(36, 28);
            this.btnDefaultImage.Text = "Images";
            this.btnDefaultImage.Click += new System.EventHandler(this.btnDefaultImage_Click);
            // 
            // btnColumns
            // 
            this.btnColumns.AutoSize = false;
            this.btnColumns.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnColumns.Image = global::ElteRio.Windows.Properties.Resources.columns_24x24;
            this.btnColumns.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnColumns.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnColumns.Name = "btnColumns";
            this.btnColumns.Size = new System.Drawing.Size(36, 28);
            this.btnColumns.Text = "Columns";
            this.btnColumns.Visible = false;
            this.btnColumns.Click += new System.EventHandler(this.btnColumns_Click);
            // 
            // btnRefresh 
            // 
            this.btnRefresh.AutoSize = false;
            this.btnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRefresh.Image = global::ElteRio.Windows.Properties.Resources.refresh_24x24;
            this.btnRefresh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(36, 28);
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnOptions
            // 
            this.btnOptions.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnOptions_PrintGrid,
            this.btnOptions_ExportToExcel});
            this.btnOptions.Image = global::ElteRio.Windows.Properties.Resources.options_dots_10x18;
            this.btnOptions.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new System.Drawing.Size(23, 28);
            this.btnOptions.Text = "Options";
            //
            // btnOptions_PrintGrid
            // 
            this.btnOptions_PrintGrid.Image = global::ElteRio.Windows.Properties.Resources.printer_24x24;
            this.btnOptions_PrintGrid.Name = "btnOptions_PrintGrid";
            this.btnOptions_PrintGrid.Size = new System.Drawing.Size(108, 22);
            this.btnOptions_PrintGrid.Text = "Print";
            this.btnOptions_PrintGrid.ToolTipText = "Print";
            this.btnOptions_PrintGrid.Click += new System.EventHandler(this.btnOptions_PrintGrid_Click);
            // 
            // btnOptions_ExportToExcel
            // 
            this.btnOptions_ExportToExcel.Image = global::ElteRio.Windows.Properties.Resources.excel_24x24;
            this.btnOptions_ExportToExcel.Name = "btnOptions_ExportToExcel";
            this.btnOptions_ExportToExcel.Size = new System.Drawing.Size(108, 22);
            this.btnOptions_ExportToExcel.Text = "Export";
            this.btnOptions_ExportToExcel.ToolTipText = "Print";
            this.btnOptions_ExportToExcel.Click += new System.EventHandler(this.btnOptions_ExportToExcel_Click);
            // 
            // pbLoadingData
            // 
            this.pbLoadingData.Alignment = ToolStripItemAlignment.Right;
            this.pbLoadingData.AutoSize = false;
            this.pbLoadingData.Name = "pbLoadingData";
            this.pbLoadingData.Size = new System.Drawing.Size(100, 20);
            this.pbLoadingData.Style = ProgressBarStyle.Marquee;
            this.pbLoadingData.Visible = false;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlDGView);
            this.pnlMain.Controls.Add(this.pnlToolbarMain);
            this.pnlMain.Controls.Add(this.pnlHeading);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(650, 350);
            this.pnlMain.TabIndex = 1;
            // 
            // pnlDGView
            // 
            this.pnlDGView.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlDGView.Controls.Add(this.tblMain);
            this.pnlDGView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDGView.Location = new System.Drawing.Point(0, 64);
            this.pnlDGView.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDGView.Name = "pnlDGView";
            this.pnlDGView.Size = new System.Drawing.Size(650, 286);
            this.pnlDGView.TabIndex = 2;
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.tbPagingToolbar, 0, 1);
            this.tblMain.Controls.Add(this.DGView, 0, 0);
            this.tblMain.Dock = DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(0, 0);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tblMain.Size = new System.Drawing.Size(650, 286);
            this.tblMain.TabIndex = 2;
            // 
            // tbPagingToolbar
            // 
            this.tbPagingToolbar.AutoSize = false;
            this.tbPagingToolbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPagingToolbar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
            this.tbPagingToolbar.GripMargin = new System.Windows.Forms.Padding(0);
            this.tbPagingToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbPagingToolbar.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.tbPagingToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblTotalRecords,
            this.pbLoadingData});
            this.tbPagingToolbar.Location = new System.Drawing.Point(0, 255);
            this.tbPagingToolbar.Name = "tbPagingToolbar";
            this.tbPagingToolbar.Padding = new System.Windows.Forms.Padding(0);
            this.tbPagingToolbar.Size = new System.Drawing.Size(650, 31);
            this.tbPagingToolbar.TabIndex = 1;
            // 
            // lblTotalRecords
            // 
            this.lblTotalRecords.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblTotalRecords.Name = "lblTotalRecords";
            this.lblTotalRecords.Size = new System.Drawing.Size(25, 28);
            this.lblTotalRecords.Text = "/0";
            this.lblTotalRecords.ToolTipText = "Total Pages";
            // 
            // DGView
            // 
            this.DGView.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.None;
            this.DGView.DefaultAutoGroupRow.Height = 20;
            this.DGView.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.DGView.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            this.DGView.DefaultRow.Height = 20;
            this.DGView.DefaultRow.NormalCellHeight = 20;
            this.DGView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGView.FocusRect = false;
            this.DGView.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.DGView.Footer.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.DGView.Footer.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.DGView.Footer.SeparatingLine = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlDark, 2, System.Drawing.Drawing2D.DashStyle.Solid);
            this.DGView.GroupBox.ColHdrSpace = 5;
            this.DGView.GroupBox.Visible = true;
            this.DGView.Header.Height = 21;
            this.DGView.HotTracking = false;
            this.DGView.Location = new System.Drawing.Point(0, 0);
            this.DGView.Margin = new Padding(0);
            this.DGView.Name = "DGView";
            this.DGView.RowMode = true;
            this.DGView.SingleClickEdit = true;
            this.DGView.Size = new System.Drawing.Size(650, 255);
            this.DGView.TabIndex = 2;
            this.DGView.CustomDrawColHdrBackground += new TenTec.Windows.iGridLib.iGCustomDrawColHdrEventHandler(this.DGView_CustomDrawColHdrBackground);
            this.DGView.CustomDrawCellForeground += new TenTec.Windows.iGridLib.iGCustomDrawCellEventHandler(this.DGView_CustomDrawCellForeground);
            this.DGView.CustomDrawCellBackground += new TenTec.Windows.iGridLib.iGCustomDrawCellEventHandler(this.DGView_CustomDrawCellBackground);
            this.DGView.AfterCommitEdit += new TenTec.Windows.iGridLib.iGAfterCommitEditEventHandler(this.DGView_AfterCommitEdit);
            this.DGView.TextBoxKeyDown += new TenTec.Windows.iGridLib.iGTextBoxKeyDownEventHandler(this.DGView_TextBoxKeyDown);
            this.DGView.TextBoxTextChanged += new TenTec.Windows.iGridLib.iGTextBoxTextChangedEventHandler(this.DGView_TextBoxTextChanged);
            this.DGView.TextBoxFilterChar += new TenTec.Windows.iGridLib.iGTextBoxFilterCharEventHandler(this.DGView_TextBoxFilterChar);
            this.DGView.CellMouseUp += new TenTec.Windows.iGridLib.iGCellMouseUpEventHandler(this.DGView_CellMouseUp);
            this.DGView.CellMouseEnter += new TenTec.Windows.iGridLib.iGCellMouseEnterLeaveEventHandler(this.DGView_CellMouseEnter);
            this.DGView.CellDoubleClick += new TenTec.Windows.iGridLib.iGCellDoubleClickEventHandler(this.DGView_CellDoubleClick);
            this.DGView.CellClick += new TenTec.Windows.iGridLib.iGCellClickEventHandler(this.DGView_CellClick);
            // 
            // iGrid1DefaultCellStyle
            // 
            this.iGrid1DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9.75F);
            // 
            // iGrid1DefaultColHdrStyle
            // 
            this.iGrid1DefaultColHdrStyle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            // 
            // pnlToolbarMain
            // 
            this.pnlToolbarMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlToolbarMain.Controls.Add(this.tbMainToolbar);
            this.pnlToolbarMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlToolbarMain.Location = new System.Drawing.Point(0, 33);
            this.pnlToolbarMain.Name = "pnlToolbarMain";
            this.pnlToolbarMain.Size = new System.Drawing.Size(650, 31);
            this.pnlToolbarMain.TabIndex = 1;
            // 
            // pnlHeading
            // 
            this.pnlHeading.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlHeading.Controls.Add(this.lblHeading);
            this.pnlHeading.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeading.Location = new System.Drawing.Point(0, 0);
            this.pnlHeading.Name = "pnlHeading";
            this.pnlHeading.Size = new System.Drawing.Size(650, 33);
            this.pnlHeading.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(650, 33);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "Heading";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DGVPrintManager
            // 
            this.DGVPrintManager.FitColsOnPage = iGFitColsOnPage.None;
            this.DGVPrintManager.Grid = this.DGView;
            this.DGVPrintManager.PrintCellControls = iGPrintCellControls.Image | iGPrintCellControls.CheckBox | iGPrintCellControls.ComboBox | iGPrintCellControls.Button;
            this.DGVPrintManager.PrintingOptions = iGPrintingOptions.PrintImages | iGPrintingOptions.PrintCheckBoxes | iGPrintingOptions.PrintComboBoxes | iGPrintingOptions.PrintButtons;
            this.DGVPrintManager.FilterRow += new TenTec.Windows.iGridLib.Printing.iGFilterRowEventHandler(this.DGVPrintManager_FilterRow);
            this.DGVPrintManager.FilterCol += new TenTec.Windows.iGridLib.Printing.iGFilterColEventHandler(this.DGVPrintManager_FilterCol);
            // 
            // GridViewSimple
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "GridViewSimple";
            this.Size = new System.Drawing.Size(650, 350);
            this.Load += new System.EventHandler(this.GridViewPaged_Load);
            this.FontChanged += new System.EventHandler(this.GridViewPaged_FontChanged);
            this.tbMainToolbar.ResumeLayout(false);
            this.tbMainToolbar.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlDGView.ResumeLayout(false);
            this.tblMain.ResumeLayout(false);
            this.tbPagingToolbar.ResumeLayout(false);
            this.tbPagingToolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGView)).EndInit();
            this.pnlToolbarMain.ResumeLayout(false);
            this.pnlHeading.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Component Designer generated code
        #endregion Misc

        #region Thread Methods


        /// <summary>
        /// Set by a worker once it holds SyncLocker and cleared in its finally; each thread proc
        /// checks it before starting a worker.
        /// </summary>
        private bool m_IsLoading;
        /// <summary>
        /// Pending extra refresh; RefreshCurrentPage sets it even while a refresh is running, and
        /// that refresh's finally then starts the extra pass.
        /// </summary>
        private bool m_ForceRefresh;
        /// <summary>
        /// Never assigned, so the right-to-left key press handler always leaves keys unhandled.
        /// </summary>
        private bool handled;
        #region OnDataFetcherThreadProc
        /// <summary>
        /// One lock per control for all five workers. Each worker waits at most 100 ms for it and
        /// exits without doing anything when it does not get it, which drops a request that arrives
        /// while another worker holds the lock.
        /// </summary>
        private object SyncLocker = new object();

        /// <summary>
        /// Starts the first load and is called from the Load event. Unlike the refresh path, it
        /// checks IsOkToContinue only when it ends, and it never reruns on m_ForceRefresh. It
        /// returns without loading when no host handler is attached or a load is already flagged.
        /// </summary>
        private void OnGridViewLoadDataFetcherThreadProc()
        {
            if (_OnGridViewLoad == null)
            {
                return;
            }

            if (m_IsLoading)
            {
                return;
            }

            if (this.IsDisposed)
            {
                return;
            }

            // Worker: takes the lock, marks loading, puts the UI in a busy state, lets the host
            // fill m_DataSource, then loads it into the grid on the UI thread; finally releases
            // everything and restores the UI if the control is still usable.
            m_ThreadDataLoader = new Thread(delegate()
            {
                var isLockTaken = false;
                var timeout = TimeSpan.FromMilliseconds(100);
                try
                {
                    Trace.WriteLine("Before Monitor.TryEnter  isLockTaken=" + isLockTaken.ToString());
                    Monitor.TryEnter(SyncLocker, timeout, ref isLockTaken);
                    Trace.WriteLine("After Monitor.TryEnter  isLockTaken=" + isLockTaken.ToString());
                    // Another worker holds the lock, so this request is dropped.
                    if (!isLockTaken) return;

                    m_IsLoading = true;

                    if (this.IsDisposed)
                    {
                        return;
                    }

                    // Invoke waits until the progress bar is shown and both toolbars are disabled;
                    // SuspendLayout here is paired with ResumeLayout in finally.
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        try
                        {
                            pbLoadingData.Visible = true;
                            tbMainToolbar.Enabled = false;
                            tbPagingToolbar.Enabled = false;
                            this.SuspendLayout();
                        }
                        catch { }
                    }));

                    // Runs on this worker thread; the handler may replace m_DataSource through the
                    // reference.
                    _OnGridViewLoad(btnDefaultImage.Checked, ref m_DataSource);

                    // The record box shows 1 when rows came back and 0 otherwise.
                    if (m_DataSource != null && m_DataSource.Rows.Count > 0)
                    {
                        if (this.IsDisposed)
                        {
                            return;
                        }

                        this.Invoke(new MethodInvoker(delegate()
                        {
                            try
                            {
                                txtCurrentRecordNumber.Text = "1";
                            }
                            catch { }
                        }));
                    }
                    else
                    {
                        if (this.IsDisposed)
                        {
                            return;
                        }

                        this.Invoke(new MethodInvoker(delegate()
                        {
                            try
                            {
                                txtCurrentRecordNumber.Text = "0";
                            }
                            catch { }
                        }));
                    }

                    // LoadDataTable touches the grid and so runs on the UI thread; exceptions from
                    // it are swallowed here.
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        try
                        {
                            LoadDataTable(m_DataSource);
                        }
                        catch { }
                    }));
                }
                catch (Exception ex)
                {
                    CLoggingHelper.INSTANCE.Write(ex);
                }
                finally
                {
                    m_IsLoading = false;
                    if (isLockTaken) Monitor.Exit(SyncLocker);

                    // The UI is restored only while the form is still open; a closing form's
                    // controls are left alone.
                    if (this.IsOkToContinue)
                    {
                        this.Invoke(new MethodInvoker(delegate()
                        {
                            try
                            {
                                pbLoadingData.Visible = false;
                                tbMainToolbar.Enabled = true;
                                tbPagingToolbar.Enabled = true;
                                this.ResumeLayout();
                            }
                            catch { }
                        }));
                    }
                }
            });

            // The worker runs with the invariant culture, so culture-sensitive formatting and
            // parsing in host handlers gives the same result whatever the user's regional
            // settings.
            if (!m_ThreadDataLoader.CurrentCulture.Equals(CultureInfo.InvariantCulture))
            {
                m_ThreadDataLoader.CurrentCulture = CultureInfo.InvariantCulture;
            }

            // A background thread, so an unfinished load does not keep the process running after
            // the last foreground thread ends.
            m_ThreadDataLoader.IsBackground = true;
            m_ThreadDataLoader.Start();
        }

        /// <summary>
        /// Refresh worker: like the first load, but it checks IsOkToContinue before starting, after
        /// taking the lock and after the host handler returns, posts the busy state without
        /// waiting, and ends by starting one more refresh when m_ForceRefresh is set.
        /// </summary>
        private void OnDataFetcherThreadProc()
        {
            if (_OnGridViewLoad == null)
            {
                return;
            }

            if (m_IsLoading)
            {
                return;
            }

            if (this.IsOkToContinue == false)
            {
                return;
            }

            m_ThreadDataLoader = new Thread(delegate()
            {
                var isLockTaken = false;
                var timeout = TimeSpan.FromMilliseconds(100);
                try
                {
                    Trace.WriteLine("Before Monitor.TryEnter  isLockTaken=" + isLockTaken.ToString());
                    Monitor.TryEnter(SyncLocker, timeout, ref isLockTaken);
                    Trace.WriteLine("After Monitor.TryEnter  isLockTaken=" + isLockTaken.ToString());
                    if (!isLockTaken) return;

                    m_IsLoading = true;

                    if (this.IsOkToContinue == false)
                    {
                        return;
                    }

                    // BeginInvoke posts the busy state without waiting, so the host handler may
                    // start before the toolbars are disabled.
                    this.BeginInvoke(new MethodInvoker(delegate()
                    {
                        try
                        {
                            pbLoadingData.Visible = true;
                            tbMainToolbar.Enabled = false;
                            tbPagingToolbar.Enabled = false;
                            this.SuspendLayout();
                        }
                        catch { }
                    }));

                    _OnGridViewLoad(btnDefaultImage.Checked, ref m_DataSource);

                    // A long fetch may outlast the form; once it has begun closing, nothing more
                    // is shown.
                    if (this.IsOkToContinue == false)
                    {
                        return;
                    }

                    if (m_DataSource != null && m_DataSource.Rows.Count > 0)
                    {
                        this.Invoke(new MethodInvoker(delegate()
                        {
                            try
                            {
                                txtCurrentRecordNumber.Text = "1";
                            }
                            catch { }
                        }));
                    }
                    else
                    {
                        this.Invoke(new MethodInvoker(delegate()
                        {
                            try
                            {
                                txtCurrentRecordNumber.Text = "0";
                            }
                            catch { }
                        }));
                    }

                    this.Invoke(new MethodInvoker(delegate()
                    {
                        try
                        {
                            LoadDataTable(m_DataSource);
                        }
                        catch { }
                    }));
                }
                catch (Exception ex)
                {
                    CLoggingHelper.INSTANCE.Write(ex);
                }
                finally
                {
                    m_IsLoading = false;

                    if (isLockTaken) Monitor.Exit(SyncLocker);

                    if (this.IsOkToContinue)
                    {
                        this.BeginInvoke(new MethodInvoker(delegate()
                        {
                            try
                            {
                                pbLoadingData.Visible = false;
                                tbMainToolbar.Enabled = true;
                                tbPagingToolbar.Enabled = true;
                                this.ResumeLayout();
                            }
                            catch { }
                        }));
                    }

                    // The extra refresh starts after the lock and m_IsLoading are released, so its
                    // own checks pass. Example: RefreshCurrentPage(true) during a running refresh
                    // returns at once, and this block then runs the refresh that was asked for.
                    if (m_ForceRefresh)
                    {
                        m_ForceRefresh = false;
                        OnDataFetcherThreadProc();
                    }
                }
            });

            if (!m_ThreadDataLoader.CurrentCulture.Equals(CultureInfo.InvariantCulture))
            {
                m_ThreadDataLoader.CurrentCulture = CultureInfo.InvariantCulture;
            }

            m_ThreadDataLoader.IsBackground = true;
            m_ThreadDataLoader.Start();
        }

        /// <summary>
        /// Filter worker: the refresh steps, but it raises _OnGridViewFilter with the single filter
        /// and posts every UI step with BeginInvoke, so it does not wait for the grid to load;
        /// posted calls run in the order queued. Its finish restores the toolbars and focuses the
        /// filter box. It expects _OnGridViewFilter to be set, as btnFilter_Click checks before
        /// calling.
        /// </summary>
        private void OnFindDataFetcherThreadProc(object _Param)
        {
            var columnFilter = _Param as CFilter;

            // A filter without a column name is ignored.
            if(columnFilter == null || string.IsNullOrWhiteSpace(columnFilter.ColumnName))
            {
                return;
            }

            if (m_IsLoading)
            {
                return;
            }

            if (this.IsOkToContinue == false)
            {
                return;
            }

            m_ThreadDataLoader = new Thread(delegate()
            {
                var isLockTaken = false;
                var timeout = TimeSpan.FromMilliseconds(100);
                try
                {
                    Trace.WriteLine("Before Monitor.TryEnter  isLockTaken=" + isLockTaken.ToString());
                    Monitor.TryEnter(SyncLocker, timeout, ref isLockTaken);
                    Trace.WriteLine("After Monitor.TryEnter  isLockTaken=" + isLockTaken.ToString());
                    if (!isLockTaken) return;

                    m_IsLoading = true;

                    if (this.IsOkToContinue == false)
                    {
                        return;
                    }

                    this.BeginInvoke(new MethodInvoker(delegate()
                    {
                        try
                        {
                            pbLoadingData.Visible = true;
                            tbMainToolbar.Enabled = false;
                            tbPagingToolbar.Enabled = false;
                            this.SuspendLayout();
                        }
                        catch { }
                    }));

                    _OnGridViewFilter(new List<CFilter> { columnFilter }, btnDefaultImage.Checked, ref m_DataSource);

                    if (this.IsOkToContinue == false)
                    {
                        return;
                    }

                    if (m_DataSource != null && m_DataSource.Rows.Count > 0)
                    {
                        this.BeginInvoke(new MethodInvoker(delegate()
                        {
                            try
                            {
                                txtCurrentRecordNumber.Text = "1";
                            }
                            catch { }
                        }));
                    }
                    else
                    {
                        this.BeginInvoke(new MethodInvoker(delegate()
                        {
                            try
                            {
                                txtCurrentRecordNumber.Text = "0";
                            }
                            catch { }
                        }));
                    }

                    this.BeginInvoke(new MethodInvoker(delegate()
                    {
                        try
                        {
                            LoadDataTable(m_DataSource);
                        }
                        catch { }
                    }));
                }
                catch (Exception ex)
                {
                    CLoggingHelper.INSTANCE.Write(ex);
                }
                finally
                {
                    m_IsLoading = false;

                    if (isLockTaken) Monitor.Exit(SyncLocker);

                    if (this.IsOkToContinue)
                    {
                        this.Invoke(new MethodInvoker(delegate()
                        {
                            try
                            {
                                pbLoadingData.Visible = false;
                                tbMainToolbar.Enabled = true;
                                tbPagingToolbar.Enabled = true;
                                this.ResumeLayout();
                                txtFilterText.Focus();
                            }
                            catch { }
                        }));
                    }
                }
            });

            if (!m_ThreadDataLoader.CurrentCulture.Equals(CultureInfo.InvariantCulture))
            {
                m_ThreadDataLoader.CurrentCulture = CultureInfo.InvariantCulture;
            }

            m_ThreadDataLoader.IsBackground = true;
            m_ThreadDataLoader.Start();
        }


        /// <summary>
        /// Print worker: shows the busy state, raises _OnPrintData with null for an unfiltered
        /// print and restores the UI; the grid is not reloaded.
        /// </summary>
        private void OnPrintDataThreadProc()
        {
            if (_OnPrintData == null)
            {
                return;
            }

            if (m_IsLoading)
            {
                return;
            }

            if (this.IsOkToContinue == false)
            {
                return;
            }

            m_ThreadDataLoader = new Thread(delegate()
            {
                var isLockTaken = false;
                var timeout = TimeSpan.FromMilliseconds(100);
                try
                {
                    Trace.WriteLine("Before Monitor.TryEnter  isLockTaken=" + isLockTaken.ToString());
                    Monitor.TryEnter(SyncLocker, timeout, ref isLockTaken);
                    Trace.WriteLine("After Monitor.TryEnter  isLockTaken=" + isLockTaken.ToString());
                    if (!isLockTaken) return;

                    m_IsLoading = true;

                    if (this.IsOkToContinue == false)
                    {
                        return;
                    }

                    this.Invoke(new MethodInvoker(delegate()
                    {
                        try
                        {
                            pbLoadingData.Visible = true;
                            tbMainToolbar.Enabled = false;
                            tbPagingToolbar.Enabled = false;
                            this.SuspendLayout();
                        }
                        catch { }
                    }));

                    _OnPrintData(null);
                }
                catch (Exception ex)
                {
                    CLoggingHelper.INSTANCE.Write(ex);
                }
                finally
                {
                    m_IsLoading = false;

                    if (isLockTaken) Monitor.Exit(SyncLocker);

                    if (this.IsOkToContinue)
                    {
                        this.Invoke(new MethodInvoker(delegate()
                        {
                            try
                            {
                                pbLoadingData.Visible = false;
                                tbMainToolbar.Enabled = true;
                                tbPagingToolbar.Enabled = true;
                                this.ResumeLayout();
                            }
                            catch { }
                        }));
                    }
                }
            });

            if (!m_ThreadDataLoader.CurrentCulture.Equals(CultureInfo.InvariantCulture))
            {
                m_ThreadDataLoader.CurrentCulture = CultureInfo.InvariantCulture;
            }

            m_ThreadDataLoader.IsBackground = true;
            m_ThreadDataLoader.Start();
        }

        /// <summary>
        /// Filtered print: the same steps as OnPrintDataThreadProc, but it passes the active filter
        /// in a one-item list and focuses the filter box when done.
        /// </summary>
        private void OnPrintFilteredDataThreadProc(object _Param)
        {
            var columnFilter = _Param as CFilter;

            if(columnFilter == null || string.IsNullOrWhiteSpace(columnFilter.ColumnName))
            {
                return;
            }

            if (m_IsLoading)
            {
                return;
            }

            if (this.IsOkToContinue == false)
            {
                return;
            }

            m_ThreadDataLoader = new Thread(delegate()
            {
                var isLockTaken = false;
                var timeout = TimeSpan.FromMilliseconds(100);
                try
                {
                    Trace.WriteLine("Before Monitor.TryEnter  isLockTaken=" + isLockTaken.ToString());
                    Monitor.TryEnter(SyncLocker, timeout, ref isLockTaken);
                    Trace.WriteLine("After Monitor.TryEnter  isLockTaken=" + isLockTaken.ToString());
                    if (!isLockTaken) return;

                    m_IsLoading = true;

                    if (this.IsOkToContinue == false)
                    {
                        return;
                    }

                    this.Invoke(new MethodInvoker(delegate()
                    {
                        try
                        {
                            pbLoadingData.Visible = true;
                            tbMainToolbar.Enabled = false;
                            tbPagingToolbar.Enabled = false;
                            this.SuspendLayout();
                        }
                        catch { }
                    }));

                    _OnPrintData(new List<CFilter> { columnFilter });
                }
                catch (Exception ex)
                {
                    CLoggingHelper.INSTANCE.Write(ex);
                }
                finally
                {
                    m_IsLoading = false;

                    if (isLockTaken) Monitor.Exit(SyncLocker);

                    if (this.IsOkToContinue)
                    {
                        this.Invoke(new MethodInvoker(delegate()
                        {
                            try
                            {
                                pbLoadingData.Visible = false;
                                tbMainToolbar.Enabled = true;
                                tbPagingToolbar.Enabled = true;
                                this.ResumeLayout();
                                txtFilterText.Focus();
                            }
                            catch { }
                        }));
                    }
                }
            });

            if (!m_ThreadDataLoader.CurrentCulture.Equals(CultureInfo.InvariantCulture))
            {
                m_ThreadDataLoader.CurrentCulture = CultureInfo.InvariantCulture;
            }

            m_ThreadDataLoader.IsBackground = true;
            m_ThreadDataLoader.Start();
        }
        #endregion OnDataFetcherThreadProc
        #endregion Thread Methods

        #region toolstrip events
        /// <summary>
        /// View acts on the first selected row; nothing happens without a selection.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            if (DGView.SelectedRows == null || DGView.SelectedRows.Count == 0)
            {
                return;
            }

            var nRowIndex = DGView.SelectedRows[0].Index;
            if (_OnViewButtonClicked != null)
            {
                _OnViewButtonClicked(nRowIndex, _Grid.Rows[nRowIndex].Tag as DataRow);
            }
        }

        /// <summary>
        /// Multi-selection sends every marked row that is visible, keyed by grid index; single
        /// selection sends the row last marked through the select column. Example: rows 1 and 3
        /// marked with row 3 hidden by a filter sends only row 1.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (m_AllowMultipleRowSelection)
            {
                if (_OnOkButtonClickedEx != null)
                {
                    var dictRowDataActions = new Dictionary<int, DataRow>();
                    var nVisibleRowCount = DGView.Rows.Count;
                    for (int i = 0; i < nVisibleRowCount; i++)
                    {
                        if (DGView.Cells[i, CELL_INDEX_SEL].ImageIndex == IMAGE_INDEX_SEL)
                        {
                            if(_Grid.Rows[i].Visible)
                            {
                                dictRowDataActions[i] = _Grid.Rows[i].Tag as DataRow;
                            }
                        }
                    }
                    
                    _OnOkButtonClickedEx(dictRowDataActions);
                }
            }
            else
            {
                if (m_SelectedRow == null || m_SelectedDataRow == null)
                {
                    return;
                }

                if (_OnOkButtonClicked != null)
                {
                    _OnOkButtonClicked(m_SelectedRow.Index, m_SelectedDataRow);
                }
            }
        }

        /// <summary>
        /// Select All is a check button: checked marks every visible row, fills m_SelectedRows and
        /// raises a row event for each; unchecked clears every mark without events. m_SelectedRows
        /// is emptied either way.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            if (_ReadOnly)
            {
                return;
            }

            m_SelectedRows.Clear();
            DataRow row = null;

            if (btnSelectAll.Checked)
            {
                var nVisibleRowCount = DGView.Rows.Count;
                for (int i = 0; i < nVisibleRowCount; i++)
                {
                    if (DGView.Rows[i].Visible)
                    {
                        DGView.Cells[i, CELL_INDEX_SEL].ImageIndex = IMAGE_INDEX_SEL;

                        if (_OnRowOkButtonClicked != null)
                        {
                            _OnRowOkButtonClicked(i, row, true);
                        }

                        m_SelectedRows[i] = DGView.Rows[i].Tag as DataRow;
                    }
                }

                // OK is enabled whenever the grid has rows.
                btnOK.Enabled = (DGView.Rows.Count > 0);
            }
            else
            {
                var nVisibleRowCount = DGView.Rows.Count;
                for (int i = 0; i < nVisibleRowCount; i++)
                {
                    DGView.Cells[i, CELL_INDEX_SEL].ImageIndex = IMAGE_INDEX_DE_SEL;
                }
            }
        }

        /// <summary>
        /// The online handler returns a row by reference; a non-null row is appended and made
        /// current.
        /// </summary>
        private void btnOnline_Click(object sender, EventArgs e)
        {
            if (_ReadOnly)
            {
                return;
            }

            if (_OnOnlineButtonClicked != null)
            {
                DataRow newDataRow = null;
                _OnOnlineButtonClicked(ref newDataRow);

                if (newDataRow == null)
                {
                    return;
                }

                var nNewRowIndex = LoadNewDataRow(newDataRow);

                if (nNewRowIndex >= 0 && nNewRowIndex < DGView.Rows.Count)
                {
                    DGView.SetCurRow(nNewRowIndex);
                }
            }
        }

        /// <summary>
        /// Like the online button, but the returned row must also belong to a table with columns,
        /// since LoadNewDataRow maps cells by that table's column names.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (_ReadOnly)
            {
                return;
            }

            if (_OnNewButtonClicked != null)
            {
                DataRow newDataRow = null;
                _OnNewButtonClicked(ref newDataRow);

                if (newDataRow == null)
                {
                    return;
                }

                if (newDataRow.Table == null || newDataRow.Table.Columns == null || newDataRow.Table.Columns.Count == 0)
                {
                    return;
                }

                var nNewRowIndex = LoadNewDataRow(newDataRow);

                if (nNewRowIndex >= 0 && nNewRowIndex < DGView.Rows.Count)
                {
                    DGView.SetCurRow(nNewRowIndex);
                }
            }
        }

        /// <summary>
        /// Removes the first selected row unless the handler sets bRefresh to false; the DataRow
        /// leaves m_DataSource and the change is accepted, then the grid row goes. Row actions are
        /// disabled afterwards until the next cell click enables them.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (_ReadOnly)
            {
                return;
            }

            if (DGView.SelectedRows == null || DGView.SelectedRows.Count == 0)
            {
                return;
            }

            var nRowIndex = DGView.SelectedRows[0].Index;

            var bRefresh = true;
            if (_OnRemoveButtonClicked != null)
            {
                _OnRemoveButtonClicked(nRowIndex, _Grid.Rows[nRowIndex].Tag as DataRow, ref bRefresh);
            }

            if (bRefresh)
            {
                var dr = _Grid.Rows[nRowIndex].Tag as DataRow;
                if (dr != null)
                {
                    try
                    {
                        m_DataSource.Rows.Remove(dr);
                        m_DataSource.AcceptChanges();
                    } 
                    catch { }
                }

                DGView.Rows.RemoveAt(nRowIndex);
            }

            this.btnView.Enabled = false;
            this.btnOK.Enabled = false;
            this.btnRemove.Enabled = false;
            this.btnEdit.Enabled = false;
            this.btnDelete.Enabled = false;
        }

        /// <summary>
        /// Empties both the grid and m_DataSource, accepting the change, and disables the row
        /// actions.
        /// </summary>
        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
            if (_ReadOnly)
            {
                return;
            }

            if (DGView.Rows == null || DGView.Rows.Count == 0)
            {
                return;
            }

            try
            {
                this.DGView.Rows.Clear();

                if (this.m_DataSource != null && this.m_DataSource.Rows.Count > 0)
                {
                    this.m_DataSource.Rows.Clear();
                    m_DataSource.AcceptChanges();
                }
            }
            catch { }

            this.btnView.Enabled = false;
            this.btnOK.Enabled = false;
            this.btnRemove.Enabled = false;
            this.btnEdit.Enabled = false;
            this.btnDelete.Enabled = false;
        }

        /// <summary>
        /// Same edit flow as the modify cell, for the first selected row.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (_ReadOnly)
            {
                return;
            }

            if (DGView.SelectedRows == null || DGView.SelectedRows.Count == 0)
            {
                return;
            }

            var nRowIndex = DGView.SelectedRows[0].Index;
            if (_OnEditButtonClicked != null)
            {
                var autoRefreshOnEdit = _AutoRereshOnEdit;
                _OnEditButtonClicked(nRowIndex, _Grid.Rows[nRowIndex].Tag as DataRow, ref autoRefreshOnEdit);
                if (autoRefreshOnEdit)
                {
                    RefreshCurrentPage();
                }
            }
        }

        /// <summary>
        /// Same delete flow as the delete cell, for the first selected row, followed by disabling
        /// the row actions.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (_ReadOnly)
            {
                return;
            }

            if (DGView.SelectedRows == null || DGView.SelectedRows.Count == 0)
            {
                return;
            }

            var nRowIndex = DGView.SelectedRows[0].Index;

            var bRefresh = true;
            if (_OnDeleteButtonClicked != null)
            {
                var autoRefreshOnEdit = _AutoRereshOnEdit;
                _OnDeleteButtonClicked(nRowIndex, _Grid.Rows[nRowIndex].Tag as DataRow, ref bRefresh, ref autoRefreshOnEdit);
            }

            if (bRefresh)
            {
                var dr = _Grid.Rows[nRowIndex].Tag as DataRow;
                if (dr != null)
                {
                    try
                    {
                        m_DataSource.Rows.Remove(dr);
                        m_DataSource.AcceptChanges();
                    }
                    catch { }
                }

                DGView.Rows.RemoveAt(nRowIndex);
            }

            this.btnView.Enabled = false;
            this.btnOK.Enabled = false;
            this.btnRemove.Enabled = false;
            this.btnEdit.Enabled = false;
            this.btnDelete.Enabled = false;
        }

        /// <summary>
        /// The refresh is skipped when the handler closed or disposed the control, or cleared the
        /// flag.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (_ReadOnly)
            {
                return;
            }

            if (DGView.SelectedRows == null || DGView.SelectedRows.Count == 0)
            {
                return;
            }

            var nRowIndex = DGView.SelectedRows[0].Index;
            if (_OnCopyButtonClicked != null)
            {
                var refresh = true;
                _OnCopyButtonClicked(nRowIndex, _Grid.Rows[nRowIndex].Tag as DataRow, ref refresh);

                if (IsOkToContinue)
                {
                    if (refresh)
                    {
                        RefreshCurrentPage();
                    }
                }
            }
        }

        /// <summary>
        /// Index 0 is the placeholder, and choosing it clears m_Filter and the text box. Date and
        /// numeric columns disable the text box and open their range dialog at once; Translated
        /// columns hide the box; other columns take free text sent on Enter or the Find button.
        /// </summary>
        private void cboFilterColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboFilterColumns.SelectedIndex > 0)
            {
                var colDef = (this.cboFilterColumns.SelectedItem as CListBoxItem).Tag as CGridColumn;

                if (colDef != null)
                {
                    switch (colDef.ContentType)
                    {
                        case enGridColumnContentType.Date:
                        case enGridColumnContentType.Time:
                        case enGridColumnContentType.DateTime:
                        case enGridColumnContentType.DateAsTicks:
                        case enGridColumnContentType.DateTimeAsTicks:
                            this.txtFilterText.Visible = true;
                            this.txtFilterText.Enabled = false;
                            this.btnFilter_Click(sender, e);
                            break;


                        case enGridColumnContentType.Number:
                        case enGridColumnContentType.NumberWithDecimal:
                        case enGridColumnContentType.Amount:
                        case enGridColumnContentType.Quantity:
                            this.txtFilterText.Visible = true;
                            this.txtFilterText.Enabled = false;
                            this.btnFilter_Click(sender, e);
                            break;

                        case enGridColumnContentType.Translated:
                            this.txtFilterText.Visible = false;
                            break;

                        default:
                            this.txtFilterText.Visible = true;
                            this.txtFilterText.Enabled = true;
                            break;
                    }
                }
                else
                {
                    m_Filter = null;
                    this.txtFilterText.Text = "";
                    this.txtFilterText.Visible = true;
                }
            }
            else
            {
                m_Filter = null;
                this.txtFilterText.Text = "";
                this.txtFilterText.Visible = true;
            }
        }

        /// <summary>
        /// Enter sends the typed filter, except in search-as-type mode, where typing already
        /// filters.
        /// </summary>
        private void txtFilterText_KeyDown(object sender, KeyEventArgs e)
        {
            if(m_SearchAsTypeEnabled == false && e.KeyCode == Keys.Return)
            {
                this.btnFilter_Click(sender, e);
            }
        }

        /// <summary>
        /// With right-to-left layout the caret is moved to the end before each key press.
        /// </summary>
        private void txtFilterText_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (CLocale.RightToLeft)
            {
                this.txtFilterText.SelectionStart = this.txtFilterText.Text.Length;
                e.Handled = handled;
            }
        }

        /// <summary>
        /// In search-as-type mode the grid filters itself on every change; no worker is involved.
        /// </summary>
        private void txtFilterText_TextChanged(object sender, EventArgs e)
        {
            if(m_SearchAsTypeEnabled)
            {
                DGView.SearchAsType.SearchText = txtFilterText.Text;
            }
        }

        private decimal m_StartValue  = 0;
        private decimal m_EndValue = 0;
        /// <summary>
        /// Filter last sent to the host; Print uses it to choose the filtered print, and choosing
        /// the placeholder clears it.
        /// </summary>
        private CFilter m_Filter;
        /// <summary>
        /// Builds a CFilter for the selected column and starts the filter worker; nothing happens
        /// without a filter handler or a real column. Example: an Amount range of 10 to 250 gives
        /// CLRDataType System.Decimal, Operator Between and Values "10" and "250"; a Text column
        /// with "abc" gives System.String, Contains and "abc".
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            if (_OnGridViewFilter == null)
            {
                return;
            }

            if(this.cboFilterColumns.SelectedItem == null)
            {
                return;
            }

            var objListBoxItem = this.cboFilterColumns.SelectedItem as CListBoxItem;
            if(objListBoxItem == null || objListBoxItem.Value == null)
            {
                return;
            }

            var colDef = objListBoxItem.Tag as CGridColumn;
            if (colDef == null)
            {
                return;
            }

            switch (colDef.ContentType)
            {
                case enGridColumnContentType.Date:
                case enGridColumnContentType.Time:
                case enGridColumnContentType.DateTime:
                case enGridColumnContentType.DateAsTicks:
                case enGridColumnContentType.DateTimeAsTicks:
                    // The date dialog opens on the last confirmed range, or on the stored filter's
                    // range when it holds two dates; cancelling sends nothing.
                    using (var dlgDateRange = new DateRangeDialog())
                    {
                        dlgDateRange.StartDate = m_StartDate;
                        dlgDateRange.EndDate = m_EndtDate;

                        if (_SelectedFilter != null)
                        {
                            if (_SelectedFilter.DateRange?.Length == 2)
                            {
                                dlgDateRange.StartDate = _SelectedFilter.DateRange[0];
                                dlgDateRange.EndDate = _SelectedFilter.DateRange[1];
                            }
                        }

                        if (dlgDateRange.ShowDialog() == DialogResult.OK)
                        {
                            m_StartDate = dlgDateRange.StartDate;
                            m_EndtDate = dlgDateRange.EndDate;

                            txtFilterText.Text = CLocale.FormatDate(m_StartDate) + " - " + CLocale.FormatDate(m_EndtDate);

                            // Date bounds go into Values as DateTime objects, not strings.
                            m_Filter = new CFilter { ColumnName = colDef.DataPropertyName, CLRDataType = GetCLRDataType(colDef), ContentType = colDef.ContentType, Operator = GetOperator(colDef) };
                            m_Filter.Values.Add(m_StartDate);
                            m_Filter.Values.Add(m_EndtDate);

                            m_SelectedFilter = new CSelectedFilter { ColumnDisplayName = colDef.DisplayName, ColumnDataPropertyName = colDef.DataPropertyName, CLRType = typeof(DateTime) };
                            m_SelectedFilter.DateRange = new DateTime[] { m_StartDate, m_EndtDate };

                            OnFindDataFetcherThreadProc(m_Filter);
                        }
                    }

                    break;

                case enGridColumnContentType.Number:
                case enGridColumnContentType.NumberWithDecimal:
                case enGridColumnContentType.Amount:
                case enGridColumnContentType.Quantity:

                    using (var dlgNumericRange = new NumericRangeDialog(colDef._DecimalPlaces))
                    {
                        if (_SelectedFilter != null)
                        {
                            if (_SelectedFilter.NumRange?.Length == 2)
                            {
                                dlgNumericRange.StartValue = _SelectedFilter.NumRange[0];
                                dlgNumericRange.EndValue = _SelectedFilter.NumRange[1];
                            }
                        }

                        if (dlgNumericRange.ShowDialog() == DialogResult.OK)
                        {
                            m_StartValue = dlgNumericRange.StartValue;
                            m_EndValue = dlgNumericRange.EndValue;

                            txtFilterText.Text = m_StartValue.ToString() + " - " + m_EndValue.ToString();

                            m_Filter = new CFilter { ColumnName = colDef.DataPropertyName, CLRDataType = GetCLRDataType(colDef), ContentType = colDef.ContentType, Operator = GetOperator(colDef) };
                            // Numeric bounds are sent as invariant strings, matching the
                            // invariant culture the worker thread runs under. Example: 12.5 stays
                            // "12.5" under a culture that uses a decimal comma.
                            m_Filter.Values.Add(m_StartValue.ToString(CultureInfo.InvariantCulture));
                            m_Filter.Values.Add(m_EndValue.ToString(CultureInfo.InvariantCulture));

                            m_SelectedFilter = new CSelectedFilter { ColumnDisplayName = colDef.DisplayName, ColumnDataPropertyName = colDef.DataPropertyName, CLRType = typeof(decimal) };
                            m_SelectedFilter.NumRange = new decimal[] { m_StartValue, m_EndValue };

                            OnFindDataFetcherThreadProc(m_Filter);
                        }
                    }

                    break;

                // Translated columns cannot be filtered from here.
                case enGridColumnContentType.Translated:
                    break;

                default:
                    m_Filter = new CFilter { ColumnName = colDef.DataPropertyName, CLRDataType = GetCLRDataType(colDef), ContentType = colDef.ContentType, Operator = GetOperator(colDef) };
                    m_Filter.Values.Add(txtFilterText.Text);

                    m_SelectedFilter = new CSelectedFilter { ColumnDisplayName = colDef.DisplayName, ColumnDataPropertyName = colDef.DataPropertyName, CLRType = typeof(string) };
                    m_SelectedFilter.FilterText = txtFilterText.Text;

                    OnFindDataFetcherThreadProc(m_Filter);
                    break;
            }
        }

        /// <summary>
        /// Checking creates a new auto-filter manager on the grid; unchecking detaches and drops
        /// it.
        /// </summary>
        private void btnColumnsFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (this.btnColumnsFilter.Checked)
            {
                this.DGVFilterManager = new iGAutoFilterManager();
                this.DGVFilterManager.Grid = this.DGView;
            }
            else
            {
                if (this.DGVFilterManager != null)
                {
                    this.DGVFilterManager.Grid = null;
                    this.DGVFilterManager = null;
                }
            }
        }

        /// <summary>
        /// Operator name sent with a filter: Between for numeric and date kinds, EqualTo for
        /// Boolean or a null definition, Contains for everything else, such as Text.
        /// </summary>
        private string GetOperator(CGridColumn _ColumnDef)
        {
            var strOperator = "EqualTo";

            if (_ColumnDef != null)
            {
                switch (_ColumnDef.ContentType)
                {
                    case enGridColumnContentType.Boolean:
                        strOperator = "EqualTo";
                        break;

                    case enGridColumnContentType.Number:
                    case enGridColumnContentType.NumberWithDecimal:
                    case enGridColumnContentType.Date:
                    case enGridColumnContentType.Time:
                    case enGridColumnContentType.DateTime:
                    case enGridColumnContentType.DateAsTicks:
                    case enGridColumnContentType.DateTimeAsTicks:
                    case enGridColumnContentType.Amount:
                    case enGridColumnContentType.Quantity:
                        strOperator = "Between";
                        break;

                    default:
                        strOperator = "Contains";
                        break;
                }
            }

            return strOperator;
        }

        /// <summary>
        /// Lets the user toggle column visibility in GridColumnsDialog, applies it to the grid
        /// columns by key and saves it to the file OnParentChanged reads. Example: a control named
        /// gvItems with no settings name saves gvItems.xml in the current directory.
        /// </summary>
        private void btnColumns_Click(object sender, EventArgs e)
        {
            if (m_Columns == null || m_Columns.Length == 0)
            {
                return;
            }

            using (var dlg = new GridColumnsDialog { Columns = m_Columns })
            {
                if (dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    iGColHdr colHeader = null;

                    for (int i = 0; i < m_Columns.Length; i++)
                    {
                        m_Columns[i].Visible = _Columns[i].Visible;
                        colHeader = DGView.Header.Cells[0, _Columns[i].DataPropertyName];
                        if (colHeader != null)
                        {
                            colHeader.Col.Visible = _Columns[i].Visible;
                        }
                    }

                    var fileName = string.IsNullOrWhiteSpace(_SettingsFileName) ? this.Name : _SettingsFileName;
                    m_Columns.SaveColumnSettings(Path.Combine(Environment.CurrentDirectory, fileName + ".xml"));
                }
            }
        }

        /// <summary>
        /// Reload without asking for an extra pass.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            OnDataFetcherThreadProc();
        }

        /// <summary>
        /// Prints filtered data when a filter has been sent, otherwise all data.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (this.m_Filter == null)
            {
                this.OnPrintDataThreadProc();
            }
            else
            {
                this.OnPrintFilteredDataThreadProc(m_Filter);
            }
        }

        /// <summary>
        /// The import handler may replace m_DataSource, and the grid then reloads from it; Invoke
        /// called on the UI thread runs the delegate directly.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (_ReadOnly)
            {
                return;
            }

            if (this._OnImport != null)
            {
                this._OnImport(ref m_DataSource);

                this.Invoke(new MethodInvoker(delegate()
                {
                    try
                    {
                        LoadDataTable(m_DataSource);
                    }
                    catch { }
                }));
            }
        }

        /// <summary>
        /// Hands the current table to the export handler; the grid is not changed.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (this._OnExport != null)
            {
                this._OnExport(m_DataSource);
            }
        }

        /// <summary>
        /// The image toggle reloads through the worker so row heights and the image column follow
        /// the new state, and the load handler receives it.
        /// </summary>
        private void btnDefaultImage_Click(object sender, EventArgs e)
        {
            this.RefreshCurrentPage();
        }

        /// <summary>
        /// Starts a reload on a worker thread; true asks for one extra refresh after the current
        /// one, see m_ForceRefresh.
        /// </summary>
        public void RefreshCurrentPage(bool _ForceRefresh = false)
        {
            m_ForceRefresh = _ForceRefresh;
            OnDataFetcherThreadProc();
        }

        /// <summary>
        /// These methods go through the toolbar buttons, so the same read-only and selection checks
        /// apply as for a user click.
        /// </summary>
        public void PerformViewButtonClick()
        {
            this.btnView.PerformClick();
        }

        public void PerformEditButtonClick()
        {
            this.btnEdit.PerformClick();
        }

        public void PerformCopyButtonClick()
        {
            this.btnCopy.PerformClick();
        }

        /// <summary>
        /// Shows a print preview of the grid as displayed, without the action columns.
        /// </summary>
        private void btnOptions_PrintGrid_Click(object sender, EventArgs e)
        {
            this.DGVPrintManager.PrintPreview();
        }

        /// <summary>
        /// Exports the grid's cell values to an .xlsx file with the OfficeOpenXml package, then
        /// starts the file's folder path with a /select argument and reports success. The file is
        /// created before the export, so an unwritable path fails early with a message.
        /// </summary>
        private void btnOptions_ExportToExcel_Click(object sender, EventArgs e)
        {
            string filePath = "";
            bool importExportCompletedSunccessfully = false;
            using (var saveDlg = new SaveFileDialog())
            {
                saveDlg.RestoreDirectory = false;
                saveDlg.Filter = "Excel Sheet (*.xlsx)|*.xlsx;";

                if (saveDlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                filePath = saveDlg.FileName;
            }

            FileStream excelStream = null;
            try
            {
                excelStream = File.Create(filePath);
            }
            catch (Exception ex)
            {
                CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, "Failed to export data of " + lblHeading.Text + ".");
                CLoggingHelper.INSTANCE.Write(ex);

                CUtility.InvokeUIMethod(this.FindForm(), delegate
                {
                    Msg.Err(CLocale.GetTextByName("ERR_FAILED_EXPORTING_DATA", "Error occurred while exporting data."));
                });
                return;
            }

            var nColCount = DGView.Cols.Count;
            var nRowCount = DGView.Rows.Count;

            if (nRowCount <= 0)
            {
                return;
            }

            WaitDialog.ShowWaitDialog
            (
                 CLocale.GetTextByName("INFO_EXPORTING_DATA", "Exporting data. Please wait..."),
                 CLocale.GetTextByName("INFO_EXPORTING_DATA", "Exporting data. Please wait..."),
                 delegate
                 {
                     try
                     {
                         using (OfficeOpenXml.ExcelPackage oXLPackage = new OfficeOpenXml.ExcelPackage())
                         {
                             OfficeOpenXml.ExcelWorksheet oXLWorksheet = oXLPackage.Workbook.Worksheets.Add(lblHeading.Text);

                             oXLWorksheet.DefaultColWidth = 25;

                             var strColName = "";

                             int cellRowIndex = 1;
                             int cellColIndex = 1;

                             var nGridCol2ExcelCol = new Dictionary<int, int>();

                             // Only columns with header text are exported, so the action and image
                             // columns are skipped while hidden columns with text are still
                             // included. Example: text only in columns 5 and 6 maps them to sheet
                             // columns 1 and 2.
                             for (int cGrid = 0; cGrid < nColCount; cGrid++)
                             {
                                 strColName = System.Convert.ToString(DGView.Cols[cGrid].Text ?? "");
                                 if (string.IsNullOrWhiteSpace(strColName))
                                 {
                                     continue;
                                 }
                                 else
                                 {
                                     nGridCol2ExcelCol.Add(cGrid, cellColIndex);

                                     oXLWorksheet.Cells[cellRowIndex, cellColIndex].Value = strColName;
                                     oXLWorksheet.Cells[cellRowIndex, cellColIndex].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                                     oXLWorksheet.Cells[cellRowIndex, cellColIndex].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                                     oXLWorksheet.Cells[cellRowIndex, cellColIndex].Style.Font.Bold = true;
                                     oXLWorksheet.Cells[cellRowIndex, cellColIndex].Style.Font.Color.SetColor(System.Drawing.Color.White);
                                     oXLWorksheet.Cells[cellRowIndex, cellColIndex].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
                                     cellColIndex++;
                                 }
                             }

                             // Grid row r lands on sheet row r + 2, below the header; DoEvents
                             // lets the wait dialog repaint its progress message.
                             for (int rGrid = 0; rGrid < nRowCount; rGrid++)
                             {
                                 cellRowIndex++;
                                 WaitDialog.UpdateWaitDialogMessage(string.Format("Exporting {0}/{1}...", (rGrid + 1), nRowCount));
                                 System.Windows.Forms.Application.DoEvents();

                                 foreach (var key in nGridCol2ExcelCol.Keys)
                                 {
                                     oXLWorksheet.Cells[cellRowIndex, nGridCol2ExcelCol[key]].Value = DGView.Cells[rGrid, key].Value;
                                 }
                             }

                             try
                             {
                                 // Write File
                                 oXLPackage.SaveAs(excelStream);
                             }
                             catch (Exception ex)
                             {
                                 CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, "Failed to export data of " + lblHeading.Text + ".");
                                 CLoggingHelper.INSTANCE.Write(ex);

                                 CUtility.InvokeUIMethod(this.FindForm(), delegate
                                 {
                                     Msg.Err(CLocale.GetTextByName("ERR_FAILED_EXPORTING_DATA", "Error occurred while exporting data."));
                                 });
                             }

                             System.Diagnostics.Process.Start(Path.GetDirectoryName(filePath), "/select, \"" + filePath + "\"");
                             importExportCompletedSunccessfully = true;
                         }
                     }
                     catch (Exception ex)
                     {
                         CLoggingHelper.INSTANCE.Write(ex);

                         CUtility.InvokeUIMethod(this.FindForm(), delegate
                         {
                             Msg.Err(CLocale.GetTextByName("ERR_FAILED_EXPORTING_DATA", "Error occurred while exporting data."));
                         });
                     }
                     finally
                     {
                         // The file stream is closed whether or not the export succeeded.
                         if (excelStream != null)
                         {
                             excelStream.DisposeSafely();
                         }
                     }
                 }
             );
            // Success is reported after the wait dialog returns.
            if (importExportCompletedSunccessfully)
            {
                Msg.Info(CLocale.GetTextByName("INFO_SUCCESS_EXPORTING_DATA", "Data exported successfully!"));
            }
        }
        #endregion toolstrip events

        /// <summary>
        /// Full CLR type name sent with a filter: System.Int32 for Number, System.Decimal for
        /// NumberWithDecimal, Amount and Quantity, System.DateTime for the date and time kinds, and
        /// System.String otherwise, including Boolean and a null definition.
        /// </summary>
        private string GetCLRDataType(CGridColumn _ColumnDef)
        {
            var strCLRDataType = typeof(string).ToString();

            if (_ColumnDef != null)
            {
                switch (_ColumnDef.ContentType)
                {
                    case enGridColumnContentType.Boolean:
                        strCLRDataType = typeof(string).ToString();
                        break;

                    case enGridColumnContentType.Number:
                        strCLRDataType = typeof(Int32).ToString();
                        break;

                    case enGridColumnContentType.NumberWithDecimal:
                    case enGridColumnContentType.Amount:
                    case enGridColumnContentType.Quantity:
                        strCLRDataType = typeof(Decimal).ToString();
                        break;

                    case enGridColumnContentType.Date:
                    case enGridColumnContentType.Time:
                    case enGridColumnContentType.DateTime:
                    case enGridColumnContentType.DateAsTicks:
                    case enGridColumnContentType.DateTimeAsTicks:
                        strCLRDataType = typeof(DateTime).ToString();
                        break;

                    default:
                        strCLRDataType = typeof(string).ToString();
                        break;
                }
            }

            return strCLRDataType;
        }

    }
}
