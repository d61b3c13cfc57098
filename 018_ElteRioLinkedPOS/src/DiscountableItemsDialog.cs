/*
 * Lets the user split the cached sellable items between an available grid and a selected grid,
 * then returns the selected ones as discount entities. The constructor fills two DataTables with
 * the same four columns, placing an item on the selected side when the incoming entity list
 * already holds its id, and sorts both tables by name. Each grid pulls its table through its load
 * event, and the arrow buttons move rows between the grids. OK rebuilds DiscountEntities from the
 * selected grid's rows and closes with DialogResult.OK, while Cancel only sets the dialog result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    public partial class DiscountableItemsDialog : ThemedForm
    {
        #region Private Members
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private enObjectMode m_ObjectMode;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<VMDiscountEntity> m_DiscountEntities = new List<VMDiscountEntity>();
        /// <summary>
        /// Backing tables for the two grids. The constructor may swap them for sorted copies, so
        /// the grids must read them through the load handlers below rather than hold earlier
        /// references.
        /// </summary>
        private DataTable m_DataTableAvailableItems;
        private DataTable m_DataTableSelectedItems;
        /// <summary>
        /// ItemIdPK is kept in every row but has no grid column. The other three names must match
        /// the DataPropertyName values in the designer's grid columns, or those columns bind to
        /// nothing.
        /// </summary>
        private string colNameItemId = "ItemIdPK";
        private string colNameItemCode = "ItemCode";
        private string colNameItemName = "ItemName";
        /// <summary>
        /// Holds name followed by code, e.g. "Cola" and "C01" give "ColaC01", and feeds the
        /// zero-width search-as-type column in both grids.
        /// </summary>
        private string colNameSearchAsType = "SearchAsType";
        #endregion Private Members

        #region Public Members
        public enObjectMode ObjectMode { get => m_ObjectMode; set => m_ObjectMode = value; }
        public List<VMDiscountEntity> DiscountEntities { get => m_DiscountEntities; set => m_DiscountEntities = value; }
        #endregion Public Members

        #region Constructors
        /// <summary>
        /// Builds both tables and accepts their schema before InitializeComponent runs, so the
        /// grids find them ready when their load events fire.
        /// </summary>
        protected DiscountableItemsDialog()
        {
            //AvailableItems Collection
            m_DataTableAvailableItems = new DataTable("AVAILABLE_ITEMS");
            m_DataTableAvailableItems.Columns.Add(colNameItemId);
            m_DataTableAvailableItems.Columns.Add(colNameItemName);
            m_DataTableAvailableItems.Columns.Add(colNameItemCode);
            m_DataTableAvailableItems.Columns.Add(colNameSearchAsType);
            m_DataTableAvailableItems.AcceptChanges();

            //SelectedItems Collection
            m_DataTableSelectedItems = new DataTable("SELECTED_ITEMS");
            m_DataTableSelectedItems.Columns.Add(colNameItemId);
            m_DataTableSelectedItems.Columns.Add(colNameItemName);
            m_DataTableSelectedItems.Columns.Add(colNameItemCode);
            m_DataTableSelectedItems.Columns.Add(colNameSearchAsType);
            m_DataTableSelectedItems.AcceptChanges();

            CLocale.SetLayout(this);

            InitializeComponent();

            return;
        }

        /// <summary>
        /// Takes the entities to preselect. The list reference is stored rather than copied, and
        /// btnOK_Click later replaces it.
        /// </summary>
        public DiscountableItemsDialog(List<VMDiscountEntity> _DiscountEntities) : this()
        {
            this.m_DiscountEntities = _DiscountEntities;

            var sellOnlyItems = CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsById.Values;
            if (CRuntimeSettings.AllowDuplicateItemNames)
            {
                sellOnlyItems = CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsById.Values;
            }

            // With no incoming entities every sellable item starts on the available side and the
            // selected table stays empty.
            if (m_DiscountEntities == null || m_DiscountEntities.Count == 0)
            {
                //Add all sell-able items to Available column & no discount entity to selected column
                foreach (VMItem sellOnlyItem in sellOnlyItems)
                {
                    DataRow availableRow = m_DataTableAvailableItems.NewRow();
                    availableRow[colNameItemId] = sellOnlyItem.ItemIdPK;
                    availableRow[colNameItemName] = sellOnlyItem.ItemName;
                    availableRow[colNameItemCode] = sellOnlyItem.ItemCode;
                    availableRow[colNameSearchAsType] = sellOnlyItem.ItemName + sellOnlyItem.ItemCode;
                    m_DataTableAvailableItems.Rows.Add(availableRow);
                }
                m_DataTableAvailableItems.AcceptChanges();
            }
            else
            {
                foreach (VMItem availableItem in sellOnlyItems)
                {
                    // The match is a case-sensitive string.Compare on the id. An entity whose id
                    // matches no cached item gets no row, so it is absent from the list that OK
                    // builds.
                    if (!m_DiscountEntities.Exists(ent => string.Compare(ent.DiscountEntityIdFK, availableItem.ItemIdPK) == 0))
                    {
                        DataRow availableRow = m_DataTableAvailableItems.NewRow();
                        availableRow[colNameItemId] = availableItem.ItemIdPK;
                        availableRow[colNameItemName] = availableItem.ItemName;
                        availableRow[colNameItemCode] = availableItem.ItemCode;
                        availableRow[colNameSearchAsType] = availableItem.ItemName + availableItem.ItemCode;
                        m_DataTableAvailableItems.Rows.Add(availableRow);
                    }
                    else
                    {
                        DataRow selectedRow = m_DataTableSelectedItems.NewRow();
                        selectedRow[colNameItemId] = availableItem.ItemIdPK;
                        selectedRow[colNameItemName] = availableItem.ItemName;
                        selectedRow[colNameItemCode] = availableItem.ItemCode;
                        selectedRow[colNameSearchAsType] = availableItem.ItemName + availableItem.ItemCode;
                        m_DataTableSelectedItems.Rows.Add(selectedRow);
                    }
                }
                // Accepting the changes leaves the rows Unchanged, so the tables start with no
                // pending edits.
                m_DataTableAvailableItems.AcceptChanges();
                m_DataTableSelectedItems.AcceptChanges();
            }

            //Sort
            if (m_DataTableAvailableItems?.Rows.Count > 0)
            {
                DataView dv = new DataView(m_DataTableAvailableItems);
                dv.Sort = colNameItemName;
                m_DataTableAvailableItems = dv.ToTable();
            }

            if (m_DataTableSelectedItems?.Rows.Count > 0)
            {
                DataView dv = new DataView(m_DataTableSelectedItems);
                dv.Sort = colNameItemName;
                m_DataTableSelectedItems = dv.ToTable();
            }

           return;
        }
        #endregion Constructors

        #region Overrides
        #endregion Overrides

        #region Form Load and User Actions
        private void DiscountableItemsDialog_Load(object sender, EventArgs e)
        {
            // The designer also raises Load, and there the cache and license lookups below should
            // not run.
            if (this.DesignMode) return;

            // Guards against a null list passed to the constructor, so readers of DiscountEntities
            // get an empty list even after Cancel.
            if (m_DiscountEntities == null) m_DiscountEntities = new List<VMDiscountEntity>();

            // In view mode on the Basic edition every move button and OK are disabled, so the
            // dialog can only be cancelled and the list stays unchanged.
            if (this.ObjectMode == enObjectMode.View && CLicenseInfo.INSTANCE.Edition == enEdition.Basic)
            {
                btnMoveAvailableToSelected.Enabled = false;
                btnMoveAllAvailableToSelected.Enabled = false;
                btnMoveAllSelectedToAvailable.Enabled = false;
                btnMoveSelectedToAvailable.Enabled = false;
                this.btnOK.Enabled = false;
            }

            //Grid
            this.GridAvailableItems.LinkForDragAndDrop(this.GridSelectedItems);
            return;
        }

        /// <summary>
        /// The grid passes its data source by ref, and the handler sets it to the table built in
        /// the constructor. The selected grid's handler below does the same with the other table.
        /// </summary>
        private void GridAvailableItems__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            dataSource = m_DataTableAvailableItems;
        }

        private void GridSelectedItems__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            dataSource = m_DataTableSelectedItems;
        }

        /// <summary>
        /// The single-arrow buttons move the rows chosen in one grid, and the double-arrow buttons
        /// below move the visible rows, in the direction their text shows.
        /// </summary>
        private void btnMoveAvailableToSelected_Click(object sender, EventArgs e)
        {
            GridAvailableItems.TransferSelectedRowsTo(GridSelectedItems);
        }

        private void btnMoveAllAvailableToSelected_Click(object sender, EventArgs e)
        {
            GridAvailableItems.TransferVisibleRowsTo(GridSelectedItems);
        }

        private void btnMoveAllSelectedToAvailable_Click(object sender, EventArgs e)
        {
            GridSelectedItems.TransferVisibleRowsTo(GridAvailableItems);
        }

        private void btnMoveSelectedToAvailable_Click(object sender, EventArgs e)
        {
            GridSelectedItems.TransferSelectedRowsTo(GridAvailableItems);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            VMDiscountEntity newDiscountEntity = null;
            // Keyed case-insensitively by id, so rows "A1" and "a1" yield one entity, and the
            // first row met is the one kept.
            Dictionary<string, VMDiscountEntity> discountEntities = new Dictionary<string, VMDiscountEntity>(StringComparer.OrdinalIgnoreCase);
            // The list is always replaced, so an empty selected grid returns an empty list.
            if (GridSelectedItems._AllRows?.Count > 0)
            {
                foreach (DataRow selectedRow in GridSelectedItems._AllRows.Values)
                {
                    // The row id is written both as DiscountEntityIdFK and as ItemIdPK. The code
                    // and name come straight from the row's columns.
                    newDiscountEntity = new VMDiscountEntity
                    {
                        DiscountEntityType = 3,
                        DiscountEntityIdFK = Convert.ToString(selectedRow[colNameItemId]),
                        ItemIdPK = Convert.ToString(selectedRow[colNameItemId]),
                        ItemCode = Convert.ToString(selectedRow[colNameItemCode]),
                        ItemName = Convert.ToString(selectedRow[colNameItemName]),
                    };
                    if (!discountEntities.ContainsKey(newDiscountEntity.DiscountEntityIdFK))
                    {
                        discountEntities[newDiscountEntity.DiscountEntityIdFK] = newDiscountEntity;
                    }
                }
            }
            // Replaces the stored list with a new one instead of editing it, so a list the caller
            // passed in keeps its old contents.
            m_DiscountEntities = discountEntities.Values.ToList();
            // Setting DialogResult closes the modal dialog and reports OK to the caller.
            DialogResult = DialogResult.OK;
            return;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Leaves m_DiscountEntities untouched, so it still holds the list from the
            // constructor, or the empty list set in Load.
            DialogResult = DialogResult.Cancel;
        }
        #endregion Form Load and User Actions
    }
}
