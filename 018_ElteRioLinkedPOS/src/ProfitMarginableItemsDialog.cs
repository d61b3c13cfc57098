/*
 * Splits the cached sellable items into two grids, available and selected, depending on whether
 * each item's id already appears in the profit margin entity list given to the constructor. The
 * constructor builds two DataTables with the same four string columns, fills them, sorts each by
 * item name and keeps them in fields. The grids fetch those tables through their _OnGridViewLoad
 * handlers. The arrow buttons move rows between the grids, and OK rebuilds DiscountEntities from
 * the selected grid's rows before setting DialogResult.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
  public class ProfitMarginableItemsDialog : ThemedForm
  {
    private System.ComponentModel.IContainer components;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private enObjectMode m_ObjectMode;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private List<VMProfitMarginEntity> m_DiscountEntities = new List<VMProfitMarginEntity>();
    private System.Data.DataTable m_DataTableAvailableItems;
    private System.Data.DataTable m_DataTableSelectedItems;
    private ButtonEx btnCancel;
    private ButtonEx btnOK;
    private PanelEx pnlAvailableItems;
    private PanelEx pnlSelectedItems;
    private GridViewSimple GridAvailableItems;
    private GridViewSimple GridSelectedItems;
    private Button btnMoveAvailableToSelected;
    private Button btnMoveSelectedToAvailable;
    private Button btnMoveAllSelectedToAvailable;
    private Button btnMoveAllAvailableToSelected;
    private TableLayoutPanelEx tblMain;
    private TableLayoutPanelEx tblButtons;
    private TableLayoutPanelEx tblClientArea;
    private TableLayoutPanelEx tblMoveItemsLeftRight;

    public enObjectMode ObjectMode
    {
      get { return m_ObjectMode; }
      set { m_ObjectMode = value; }
    }

    public List<VMProfitMarginEntity> DiscountEntities
    {
      get { return m_DiscountEntities; }
      set { m_DiscountEntities = value; }
    }

    /// <summary>
    /// These names are shared by both tables and must match the DataPropertyName strings in
    /// InitializeComponent, or the grid columns bind to nothing.
    /// </summary>
    private string colNameItemId = "ItemIdPK";
    private string colNameItemCode = "ItemCode";
    private string colNameItemName = "ItemName";
    private string colNameSearchAsType = "SearchAsType";

    /// <summary>
    /// Only builds the two empty schemas. Columns added by name alone are string columns, so ids
    /// and codes are stored as text.
    /// </summary>
    protected ProfitMarginableItemsDialog()
    {
      m_DataTableAvailableItems = new System.Data.DataTable("AVAILABLE_ITEMS");
      m_DataTableAvailableItems.Columns.Add(colNameItemId);
      m_DataTableAvailableItems.Columns.Add(colNameItemName);
      m_DataTableAvailableItems.Columns.Add(colNameItemCode);
      m_DataTableAvailableItems.Columns.Add(colNameSearchAsType);
      m_DataTableAvailableItems.AcceptChanges();

      m_DataTableSelectedItems = new System.Data.DataTable("SELECTED_ITEMS");
      m_DataTableSelectedItems.Columns.Add(colNameItemId);
      m_DataTableSelectedItems.Columns.Add(colNameItemName);
      m_DataTableSelectedItems.Columns.Add(colNameItemCode);
      m_DataTableSelectedItems.Columns.Add(colNameSearchAsType);
      m_DataTableSelectedItems.AcceptChanges();

      CLocale.SetLayout(this);
      InitializeComponent();
    }

    public ProfitMarginableItemsDialog(List<VMProfitMarginEntity> _DiscountEntities) : this()
    {
      m_DiscountEntities = _DiscountEntities;

      // The item source is the by-name cache by default and the by-code cache when duplicate item
      // names are allowed.
      ICollection<VMItem> allItems = ElteRio.LinkedPOS.IntegrationKit.CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsByName.Values;
      if (CRuntimeSettings.AllowDuplicateItemNames)
      {
        allItems = ElteRio.LinkedPOS.IntegrationKit.CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsByCode.Values;
      }

      // With a null or empty list, every item goes to the available table and the selected table
      // stays empty.
      if (m_DiscountEntities == null || m_DiscountEntities.Count == 0)
      {
        foreach (VMItem eachAvailableItem in allItems)
        {
          System.Data.DataRow dataRowAvailable = m_DataTableAvailableItems.NewRow();
          dataRowAvailable[colNameItemId] = eachAvailableItem.ItemIdPK;
          dataRowAvailable[colNameItemName] = eachAvailableItem.ItemName;
          dataRowAvailable[colNameItemCode] = eachAvailableItem.ItemCode;
          // The search text is the name and the code joined with no separator. For example, "Cola"
          // and "C01" give "ColaC01". It feeds the zero-width SEARCH column that has
          // search-as-type enabled.
          dataRowAvailable[colNameSearchAsType] = eachAvailableItem.ItemName + eachAvailableItem.ItemCode;
          m_DataTableAvailableItems.Rows.Add(dataRowAvailable);
        }

        m_DataTableAvailableItems.AcceptChanges();
      }
      else
      {
        foreach (VMItem eachAvailableItem in allItems)
        {
          // Each item scans the whole entity list using string.Compare, which is case-sensitive.
          // An entity id "A1" moves item "A1" to the selected table, but item "a1" stays
          // available.
          if (!m_DiscountEntities.Exists(delegate (VMProfitMarginEntity ent)
                  { return string.Compare(ent.ProfitMarginEntityIdFK, eachAvailableItem.ItemIdPK) == 0; }))
          {
            System.Data.DataRow dataRowAvailable = m_DataTableAvailableItems.NewRow();
            dataRowAvailable[colNameItemId] = eachAvailableItem.ItemIdPK;
            dataRowAvailable[colNameItemName] = eachAvailableItem.ItemName;
            dataRowAvailable[colNameItemCode] = eachAvailableItem.ItemCode;
            dataRowAvailable[colNameSearchAsType] = eachAvailableItem.ItemName + eachAvailableItem.ItemCode;
            m_DataTableAvailableItems.Rows.Add(dataRowAvailable);
          }
          else
          {
            System.Data.DataRow dataRowSelected = m_DataTableSelectedItems.NewRow();
            dataRowSelected[colNameItemId] = eachAvailableItem.ItemIdPK;
            dataRowSelected[colNameItemName] = eachAvailableItem.ItemName;
            dataRowSelected[colNameItemCode] = eachAvailableItem.ItemCode;
            dataRowSelected[colNameSearchAsType] = eachAvailableItem.ItemName + eachAvailableItem.ItemCode;
            m_DataTableSelectedItems.Rows.Add(dataRowSelected);
          }
        }

        m_DataTableAvailableItems.AcceptChanges();
        m_DataTableSelectedItems.AcceptChanges();
      }

      // Sorting builds a new table from a sorted DataView and replaces the field's reference. This
      // must finish before the grids load, because the load handlers hand out whatever table the
      // field holds at that moment.
      if (m_DataTableAvailableItems?.Rows.Count > 0)
      {
        System.Data.DataView dataView = new System.Data.DataView(m_DataTableAvailableItems);
        dataView.Sort = colNameItemName;
        m_DataTableAvailableItems = dataView.ToTable();
      }

      if (m_DataTableSelectedItems?.Rows.Count > 0)
      {
        System.Data.DataView dataView = new System.Data.DataView(m_DataTableSelectedItems);
        dataView.Sort = colNameItemName;
        m_DataTableSelectedItems = dataView.ToTable();
      }
    }

    /// <summary>
    /// Returns early in the designer, where no cache or license is available to read.
    /// </summary>
    private void DiscountableItemsDialog_Load(object sender, EventArgs e)
    {
      if (DesignMode)
      {
        return;
      }

      if (m_DiscountEntities == null)
      {
        m_DiscountEntities = new List<VMProfitMarginEntity>();
      }

      if (ObjectMode == enObjectMode.COPY && CLicenseInfo.INSTANCE.Edition == enEdition.DEMO &&
          CLicenseInfo.INSTANCE.ClientMode == enClientMode.Undefined)
      {
        btnMoveAvailableToSelected.Enabled = false;
        btnMoveAllAvailableToSelected.Enabled = false;
        btnMoveAllSelectedToAvailable.Enabled = false;
        btnMoveSelectedToAvailable.Enabled = false;
        btnOK.Enabled = false;
      }

      GridAvailableItems.LinkForDragAndDrop(GridSelectedItems);
    }

    /// <summary>
    /// Hands the grid the current table reference, so a grid that loads before the sorting step
    /// would show the unsorted table.
    /// </summary>
    private void GridAvailableItems__OnGridViewLoad(bool includeImages, ref System.Data.DataTable dataSource)
    {
      dataSource = m_DataTableAvailableItems;
    }

    private void GridSelectedItems__OnGridViewLoad(bool includeImages, ref System.Data.DataTable dataSource)
    {
      dataSource = m_DataTableSelectedItems;
    }

    /// <summary>
    /// Moves only the rows selected in the available grid. The "&gt;&gt;" and "&lt;&lt;" buttons
    /// use the visible-rows transfer instead.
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

    /// <summary>
    /// Builds the result from every row the selected grid holds in _AllRows, not from the original
    /// tables. Each row gives an entity of type 0, with both ProfitMarginEntityIdFK and ItemIdPK
    /// taken from the id column.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e)
    {
      VMProfitMarginEntity discountEntity = null;
      System.Collections.Generic.Dictionary<string, VMProfitMarginEntity> discountentitydict = new System.Collections.Generic.Dictionary<string, VMProfitMarginEntity>(StringComparer.OrdinalIgnoreCase);

      System.Collections.Generic.Dictionary<int, System.Data.DataRow> rows = GridSelectedItems._AllRows;

      if (rows?.Count > 0)
      {
        foreach (var eachRow in rows.Values)
        {
          discountEntity = new VMProfitMarginEntity()
          {
            ProfitMarginEntityType = 0,
            ProfitMarginEntityIdFK = Convert.ToString(eachRow[colNameItemId]),
            ItemIdPK = Convert.ToString(eachRow[colNameItemId]),
            ItemCode = Convert.ToString(eachRow[colNameItemCode]),
            ItemName = Convert.ToString(eachRow[colNameItemName]) ,
          };

          // The dictionary ignores case, so the first row wins. For example, rows with ids "A1"
          // and "a1" produce a single entity.
          if (!discountentitydict.ContainsKey(discountEntity.ProfitMarginEntityIdFK))
          {
            discountentitydict[discountEntity.ProfitMarginEntityIdFK] = discountEntity;
          }

        }
      }

      // Assigns a new list instead of editing the one passed to the constructor, so callers must
      // read DiscountEntities afterwards. An empty selected grid gives an empty list.
      this.m_DiscountEntities = discountentitydict.Values.ToList();

      // On a dialog shown modally, setting DialogResult closes the form.
      this.DialogResult = DialogResult.OK;
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// Disposes the designer container, which owns the table layout panels created with it.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: a 50-pixel column of arrow buttons sits between two grids that split the
    /// remaining width equally. Each grid shows NAME, CODE and a zero-width SEARCH column bound to
    /// the column-name strings above.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn cGridColumn3 = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn cGridColumn4 = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn cGridColumn5 = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn cGridColumn6 = new ElteRio.Windows.CGridColumn();
      this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
      this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
      this.btnCancel = new ElteRio.Windows.ButtonEx();
      this.btnOK = new ElteRio.Windows.ButtonEx();
      this.tblClientArea = new ElteRio.Windows.TableLayoutPanelEx(this.components);
      this.pnlAvailableItems = new ElteRio.Windows.PanelEx();
      this.GridAvailableItems = new ElteRio.Windows.GridViewSimple();
      this.pnlSelectedItems = new ElteRio.Windows.PanelEx();
      this.GridSelectedItems = new ElteRio.Windows.GridViewSimple();
      this.tblMoveItemsLeftRight = new ElteRio.Windows.TableLayoutPanelEx(this.components);
      this.btnMoveSelectedToAvailable = new System.Windows.Forms.Button();
      this.btnMoveAllSelectedToAvailable = new System.Windows.Forms.Button();
      this.btnMoveAllAvailableToSelected = new System.Windows.Forms.Button();
      this.btnMoveAvailableToSelected = new System.Windows.Forms.Button();
      this.tblMain.SuspendLayout();
      this.tblButtons.SuspendLayout();
      this.tblClientArea.SuspendLayout();
      this.pnlAvailableItems.SuspendLayout();
      this.pnlSelectedItems.SuspendLayout();
      this.tblMoveItemsLeftRight.SuspendLayout();
      this.SuspendLayout();
      // 
      // tblMain
      // 
      this.tblMain.ColumnCount = 1;
      this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblMain.Controls.Add(this.tblButtons, 0, 1);
      this.tblMain.Controls.Add(this.tblClientArea, 0, 0);
      this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tblMain.Location = new System.Drawing.Point(1, 24);
      this.tblMain.Name = "tblMain";
      this.tblMain.RowCount = 2;
      this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
      this.tblMain.Size = new System.Drawing.Size(848, 575);
      this.tblMain.TabIndex = 0;
      // 
      // tblButtons
      // 
      this.tblButtons.ColumnCount = 6;
      this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
      this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
      this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
      this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tblButtons.Controls.Add(this.btnCancel, 4, 0);
      this.tblButtons.Controls.Add(this.btnOK, 3, 0);
      this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tblButtons.Location = new System.Drawing.Point(0, 535);
      this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
      this.tblButtons.Name = "tblButtons";
      this.tblButtons.RowCount = 1;
      this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblButtons.Size = new System.Drawing.Size(848, 40);
      this.tblButtons.TabIndex = 0;
      // 
      // btnCancel
      // 
      this.btnCancel.DisplayText = "";
      this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
      this.btnCancel.Location = new System.Drawing.Point(716, 3);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(119, 34);
      this.btnCancel.TabIndex = 1;
      this.btnCancel.Text = "CANCEL";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // btnOK
      // 
      this.btnOK.DisplayText = "";
      this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnOK.Font = new System.Drawing.Font("Tahoma", 9.5F);
      this.btnOK.Location = new System.Drawing.Point(591, 3);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(119, 34);
      this.btnOK.TabIndex = 0;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // tblClientArea
      // 
      this.tblClientArea.ColumnCount = 3;
      this.tblClientArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tblClientArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
      this.tblClientArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tblClientArea.Controls.Add(this.pnlAvailableItems, 0, 0);
      this.tblClientArea.Controls.Add(this.pnlSelectedItems, 2, 0);
      this.tblClientArea.Controls.Add(this.tblMoveItemsLeftRight, 1, 0);
      this.tblClientArea.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tblClientArea.Location = new System.Drawing.Point(0, 0);
      this.tblClientArea.Margin = new System.Windows.Forms.Padding(0);
      this.tblClientArea.Name = "tblClientArea";
      this.tblClientArea.RowCount = 1;
      this.tblClientArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblClientArea.Size = new System.Drawing.Size(848, 535);
      this.tblClientArea.TabIndex = 0;
      // 
      // pnlAvailableItems
      // 
      this.pnlAvailableItems.Controls.Add(this.GridAvailableItems);
      this.pnlAvailableItems.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlAvailableItems.Location = new System.Drawing.Point(1, 1);
      this.pnlAvailableItems.Margin = new System.Windows.Forms.Padding(1);
      this.pnlAvailableItems.Name = "pnlAvailableItems";
      this.pnlAvailableItems.Padding = new System.Windows.Forms.Padding(1);
      this.pnlAvailableItems.Size = new System.Drawing.Size(397, 533);
      this.pnlAvailableItems.TabIndex = 0;
      // 
      // GridAvailableItems
      // 
      this.GridAvailableItems._ActiveRow = null;
      this.GridAvailableItems._AllowColumnGrouping = false;
      cGridColumn1._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
      cGridColumn1._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      cGridColumn1._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      cGridColumn1.AllowFilter = true;
      cGridColumn1.AllowSorting = true;
      cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
      cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
      cGridColumn1.DataPropertyName = "ItemName";
      cGridColumn1.DisplayFormat = "";
      cGridColumn1.DisplayName = "NAME";
      cGridColumn1.DisplayOrder = 0;
      cGridColumn1.Expression = "";
      cGridColumn1.ReadOnly = true;
      cGridColumn1.Visible = true;
      cGridColumn1.Width = 200;
      cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      cGridColumn2._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
      cGridColumn2._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      cGridColumn2._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      cGridColumn2.AllowFilter = true;
      cGridColumn2.AllowSorting = true;
      cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
      cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
      cGridColumn2.DataPropertyName = "ItemCode";
      cGridColumn2.DisplayFormat = "";
      cGridColumn2.DisplayName = "CODE";
      cGridColumn2.DisplayOrder = 1;
      cGridColumn2.Expression = "";
      cGridColumn2.ReadOnly = true;
      cGridColumn2.Visible = true;
      cGridColumn2.Width = 140;
      cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      cGridColumn3._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
      cGridColumn3._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      cGridColumn3._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      cGridColumn3._SearchAsTypeEnabled = true;
      cGridColumn3.AllowFilter = true;
      cGridColumn3.AllowSorting = true;
      cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
      cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
      cGridColumn3.DataPropertyName = "SearchAsType";
      cGridColumn3.DisplayFormat = "";
      cGridColumn3.DisplayName = "SEARCH";
      cGridColumn3.DisplayOrder = 2;
      cGridColumn3.Expression = "";
      cGridColumn3.ReadOnly = true;
      cGridColumn3.Visible = true;
      cGridColumn3.Width = 0;
      cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      this.GridAvailableItems._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn1,
        cGridColumn2,
        cGridColumn3};
      this.GridAvailableItems._HeadingText = "AVAILABLE";
      this.GridAvailableItems._SelectedFilter = null;
      this.GridAvailableItems._ShowDefaultImageButton = false;
      this.GridAvailableItems._ShowDeleteButton = false;
      this.GridAvailableItems._ShowEditButton = false;
      this.GridAvailableItems._ShowNewButton = false;
      this.GridAvailableItems._ShowOkButton = false;
      this.GridAvailableItems._ShowRefreshButton = false;
      this.GridAvailableItems._ShowStatusLabel = false;
      this.GridAvailableItems._ShowViewButton = false;
      this.GridAvailableItems._StatusText = "Status";
      this.GridAvailableItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.GridAvailableItems.Dock = System.Windows.Forms.DockStyle.Fill;
      this.GridAvailableItems.IsActiveAcontrol = false;
      this.GridAvailableItems.Location = new System.Drawing.Point(2, 2);
      this.GridAvailableItems.Margin = new System.Windows.Forms.Padding(0);
      this.GridAvailableItems.MinimumSize = new System.Drawing.Size(100, 100);
      this.GridAvailableItems.Name = "GridAvailableItems";
      this.GridAvailableItems.Size = new System.Drawing.Size(393, 529);
      this.GridAvailableItems.TabIndex = 0;
      this.GridAvailableItems._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridAvailableItems__OnGridViewLoad);
      // 
      // pnlSelectedItems
      // 
      this.pnlSelectedItems.Controls.Add(this.GridSelectedItems);
      this.pnlSelectedItems.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlSelectedItems.Location = new System.Drawing.Point(450, 1);
      this.pnlSelectedItems.Margin = new System.Windows.Forms.Padding(1);
      this.pnlSelectedItems.Name = "pnlSelectedItems";
      this.pnlSelectedItems.Padding = new System.Windows.Forms.Padding(1);
      this.pnlSelectedItems.Size = new System.Drawing.Size(397, 533);
      this.pnlSelectedItems.TabIndex = 1;
      // 
      // GridSelectedItems
      // 
      this.GridSelectedItems._ActiveRow = null;
      this.GridSelectedItems._AllowColumnGrouping = false;
      cGridColumn4._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
      cGridColumn4._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      cGridColumn4._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      cGridColumn4.AllowFilter = true;
      cGridColumn4.AllowSorting = true;
      cGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
      cGridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
      cGridColumn4.DataPropertyName = "ItemName";
      cGridColumn4.DisplayFormat = "";
      cGridColumn4.DisplayName = "NAME";
      cGridColumn4.DisplayOrder = 0;
      cGridColumn4.Expression = "";
      cGridColumn4.ReadOnly = true;
      cGridColumn4.Visible = true;
      cGridColumn4.Width = 200;
      cGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      cGridColumn5._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
      cGridColumn5._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      cGridColumn5._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      cGridColumn5.AllowFilter = true;
      cGridColumn5.AllowSorting = true;
      cGridColumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
      cGridColumn5.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
      cGridColumn5.DataPropertyName = "ItemCode";
      cGridColumn5.DisplayFormat = "";
      cGridColumn5.DisplayName = "CODE";
      cGridColumn5.DisplayOrder = 1;
      cGridColumn5.Expression = "";
      cGridColumn5.ReadOnly = true;
      cGridColumn5.Visible = true;
      cGridColumn5.Width = 140;
      cGridColumn5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      cGridColumn6._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
      cGridColumn6._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      cGridColumn6._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      cGridColumn6._SearchAsTypeEnabled = true;
      cGridColumn6.AllowFilter = true;
      cGridColumn6.AllowSorting = true;
      cGridColumn6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
      cGridColumn6.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
      cGridColumn6.DataPropertyName = "SearchAsType";
      cGridColumn6.DisplayFormat = "";
      cGridColumn6.DisplayName = "SEARCH";
      cGridColumn6.DisplayOrder = 2;
      cGridColumn6.Expression = "";
      cGridColumn6.ReadOnly = true;
      cGridColumn6.Visible = true;
      cGridColumn6.Width = 0;
      cGridColumn6.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      this.GridSelectedItems._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn4,
        cGridColumn5,
        cGridColumn6};
      this.GridSelectedItems._HeadingText = "SELECTED";
      this.GridSelectedItems._SelectedFilter = null;
      this.GridSelectedItems._ShowDefaultImageButton = false;
      this.GridSelectedItems._ShowDeleteButton = false;
      this.GridSelectedItems._ShowEditButton = false;
      this.GridSelectedItems._ShowImportButton = false;
      this.GridSelectedItems._ShowNewButton = false;
      this.GridSelectedItems._ShowOkButton = false;
      this.GridSelectedItems._ShowRefreshButton = false;
      this.GridSelectedItems._ShowViewButton = false;
      this.GridSelectedItems._StatusText = "Status";
      this.GridSelectedItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.GridSelectedItems.Dock = System.Windows.Forms.DockStyle.Fill;
      this.GridSelectedItems.IsActiveAcontrol = false;
      this.GridSelectedItems.Location = new System.Drawing.Point(2, 2);
      this.GridSelectedItems.Margin = new System.Windows.Forms.Padding(0);
      this.GridSelectedItems.MinimumSize = new System.Drawing.Size(100, 100);
      this.GridSelectedItems.Name = "GridSelectedItems";
      this.GridSelectedItems.Size = new System.Drawing.Size(393, 529);
      this.GridSelectedItems.TabIndex = 0;
      this.GridSelectedItems._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridSelectedItems__OnGridViewLoad);
      // 
      // tblMoveItemsLeftRight
      // 
      this.tblMoveItemsLeftRight.ColumnCount = 1;
      this.tblMoveItemsLeftRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblMoveItemsLeftRight.Controls.Add(this.btnMoveSelectedToAvailable, 0, 4);
      this.tblMoveItemsLeftRight.Controls.Add(this.btnMoveAllSelectedToAvailable, 0, 3);
      this.tblMoveItemsLeftRight.Controls.Add(this.btnMoveAllAvailableToSelected, 0, 2);
      this.tblMoveItemsLeftRight.Controls.Add(this.btnMoveAvailableToSelected, 0, 1);
      this.tblMoveItemsLeftRight.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tblMoveItemsLeftRight.Location = new System.Drawing.Point(399, 0);
      this.tblMoveItemsLeftRight.Margin = new System.Windows.Forms.Padding(0);
      this.tblMoveItemsLeftRight.Name = "tblMoveItemsLeftRight";
      this.tblMoveItemsLeftRight.RowCount = 6;
      this.tblMoveItemsLeftRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tblMoveItemsLeftRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
      this.tblMoveItemsLeftRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
      this.tblMoveItemsLeftRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
      this.tblMoveItemsLeftRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
      this.tblMoveItemsLeftRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tblMoveItemsLeftRight.Size = new System.Drawing.Size(50, 535);
      this.tblMoveItemsLeftRight.TabIndex = 2;
      // 
      // btnMoveSelectedToAvailable
      // 
      this.btnMoveSelectedToAvailable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btnMoveSelectedToAvailable.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnMoveSelectedToAvailable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnMoveSelectedToAvailable.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnMoveSelectedToAvailable.Location = new System.Drawing.Point(1, 318);
      this.btnMoveSelectedToAvailable.Margin = new System.Windows.Forms.Padding(1);
      this.btnMoveSelectedToAvailable.Name = "btnMoveSelectedToAvailable";
      this.btnMoveSelectedToAvailable.Size = new System.Drawing.Size(48, 48);
      this.btnMoveSelectedToAvailable.TabIndex = 3;
      this.btnMoveSelectedToAvailable.Text = "<";
      this.btnMoveSelectedToAvailable.UseVisualStyleBackColor = true;
      this.btnMoveSelectedToAvailable.Click += new System.EventHandler(this.btnMoveSelectedToAvailable_Click);
      // 
      // btnMoveAllSelectedToAvailable
      // 
      this.btnMoveAllSelectedToAvailable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btnMoveAllSelectedToAvailable.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnMoveAllSelectedToAvailable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnMoveAllSelectedToAvailable.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnMoveAllSelectedToAvailable.Location = new System.Drawing.Point(1, 268);
      this.btnMoveAllSelectedToAvailable.Margin = new System.Windows.Forms.Padding(1);
      this.btnMoveAllSelectedToAvailable.Name = "btnMoveAllSelectedToAvailable";
      this.btnMoveAllSelectedToAvailable.Size = new System.Drawing.Size(48, 48);
      this.btnMoveAllSelectedToAvailable.TabIndex = 2;
      this.btnMoveAllSelectedToAvailable.Text = "<<";
      this.btnMoveAllSelectedToAvailable.UseVisualStyleBackColor = true;
      this.btnMoveAllSelectedToAvailable.Click += new System.EventHandler(this.btnMoveAllSelectedToAvailable_Click);
      // 
      // btnMoveAllAvailableToSelected
      // 
      this.btnMoveAllAvailableToSelected.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btnMoveAllAvailableToSelected.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnMoveAllAvailableToSelected.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnMoveAllAvailableToSelected.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnMoveAllAvailableToSelected.Location = new System.Drawing.Point(1, 218);
      this.btnMoveAllAvailableToSelected.Margin = new System.Windows.Forms.Padding(1);
      this.btnMoveAllAvailableToSelected.Name = "btnMoveAllAvailableToSelected";
      this.btnMoveAllAvailableToSelected.Size = new System.Drawing.Size(48, 48);
      this.btnMoveAllAvailableToSelected.TabIndex = 1;
      this.btnMoveAllAvailableToSelected.Text = ">>";
      this.btnMoveAllAvailableToSelected.UseVisualStyleBackColor = true;
      this.btnMoveAllAvailableToSelected.Click += new System.EventHandler(this.btnMoveAllAvailableToSelected_Click);
      // 
      // btnMoveAvailableToSelected
      // 
      this.btnMoveAvailableToSelected.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btnMoveAvailableToSelected.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnMoveAvailableToSelected.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnMoveAvailableToSelected.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnMoveAvailableToSelected.Location = new System.Drawing.Point(1, 168);
      this.btnMoveAvailableToSelected.Margin = new System.Windows.Forms.Padding(1);
      this.btnMoveAvailableToSelected.Name = "btnMoveAvailableToSelected";
      this.btnMoveAvailableToSelected.Size = new System.Drawing.Size(48, 48);
      this.btnMoveAvailableToSelected.TabIndex = 0;
      this.btnMoveAvailableToSelected.Text = ">";
      this.btnMoveAvailableToSelected.UseVisualStyleBackColor = true;
      this.btnMoveAvailableToSelected.Click += new System.EventHandler(this.btnMoveAvailableToSelected_Click);
      // 
      // ProfitMarginableItemsDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(850, 600);
      this.Controls.Add(this.tblMain);
      this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
      this.Name = "ProfitMarginableItemsDialog";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "PROFIT_MARGIN_ITEMS";
      this.Load += new System.EventHandler(this.DiscountableItemsDialog_Load);
      this.tblMain.ResumeLayout(false);
      this.tblButtons.ResumeLayout(false);
      this.tblClientArea.ResumeLayout(false);
      this.pnlAvailableItems.ResumeLayout(false);
      this.pnlSelectedItems.ResumeLayout(false);
      this.tblMoveItemsLeftRight.ResumeLayout(false);
      this.ResumeLayout(false);

    }
  }
}
