/*
 * Edits the stored definition of one unit on a floor: the caller sets ActiveFloor and
 * ActiveFloorObject before showing the form, and Load copies the unit type, guest limits,
 * per-night charges, taxes, inclusive-of-taxes flag and amenities from PropertyDefinition into the
 * controls. Any change to a charge, to the unit's tax list or to the inclusive checkbox runs
 * CalculateCharges and then AddUpdatePerNightChargesRow, which uses the charges-to-row map to
 * update existing grid rows in place. Charge edits and tax additions or removals are applied
 * directly to the PropertyDefinition lists while the form is open. OK writes type, guest counts,
 * flag and charges back, and rewrites the tax and amenity lists only when their tabs were opened.
 */
using ElteRio.Common;
using System;
using ElteRio.Windows.Theme;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using TenTec.Windows.iGridLib;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Window to edit the properties of a property unit on a floor
    /// </summary>
    public partial class PropertyObjectPropertiesWindow :
		ThemedForm
    {
        #region Constants

        /// <summary>
        /// Image index of the view icon that the constructor places first in the grid's ImageList.
        /// </summary>
        public const int CELL_INDEX_VIEW = 0;
        /// <summary>
        /// Column index of the Night column, which comes right after the image column that Load
        /// adds first.
        /// </summary>
        public const int CELL_INDEX_NIGHT = 1;

        #endregion Constants

        #region Member Variables

        /// <summary>
        /// Supplies the floor name shown in the title and in lblFloor.
        /// </summary>
        private CPropertyFloor m_ActiveFloor = null;
        /// <summary>
        /// The unit whose PropertyDefinition is read by Load and written back by the OK handler;
        /// Load reads it without a null check, so it must be set before the form is shown.
        /// </summary>
        private IPropertyFloorCanvasObject m_ActiveFloorObject = null;
        /// <summary>
        /// Amenity catalogue filled by GetPropertyAmenitiesList; only the names are put into
        /// cboAmenities.
        /// </summary>
        private List<VMLSTPropertyAmenities> m_PropertyAmenitiesList = new List<VMLSTPropertyAmenities>();
        /// <summary>
        /// All sale tax definitions loaded in Load; CalculateCharges and ViewPerNightCharges match
        /// the unit's tax ids against this list, so it must be loaded before the first
        /// CalculateCharges call.
        /// </summary>
        private List<VMTaxDefinitions> m_PropertyTaxDefinitionsList = null;
        /// <summary>
        /// Set once the Taxes tab is opened; the OK handler rebuilds PropertyUnitTaxes from
        /// GridTaxes only when this is true.
        /// </summary>
        bool m_TaxesTabVisited = false;
        /// <summary>
        /// Set once the Amenities tab is opened; the OK handler rebuilds PropertyAmenities from the
        /// badges only when this is true.
        /// </summary>
        bool m_AmenetiesTabVisited = false;
        /// <summary>
        /// Links each charges object to its grid row so repeated refreshes update that row instead
        /// of adding a duplicate.
        /// </summary>
        private Dictionary<VMPropertyUnitCharges, iGRow> m_PropertyUnitChargesRowMap = new Dictionary<VMPropertyUnitCharges, iGRow>();

        #endregion Member Variables

        #region Properties

        public CPropertyFloor ActiveFloor
        {
            get { return m_ActiveFloor; }
            set { m_ActiveFloor = value; }
        }

        public IPropertyFloorCanvasObject ActiveFloorObject
        {
            get { return m_ActiveFloorObject; }
            set { m_ActiveFloorObject = value; }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// CLocale.SetLayout runs before InitializeComponent, and the image list is attached
        /// afterwards because GridPerNightCharges exists only after InitializeComponent.
        /// </summary>
        public PropertyObjectPropertiesWindow()
        {
            CLocale.SetLayout(this);
            InitializeComponent();

            ImageList _ImageList = new ImageList();
            _ImageList.ImageSize = new Size(24, 24); //force 24 x 24 for standardization
            // Added first, so this icon sits at index 0, the value of CELL_INDEX_VIEW.
            _ImageList.Images.Add(global::ElteRio.LinkedPOS.Properties.Resources.view_24x24);
            GridPerNightCharges.ImageList = _ImageList;
        }

        #endregion Constructors

        #region Dialog Events

        private void PropertyObjectPropertiesWindow_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            // If the permission check does not return OK, the form still opens but OK stays
            // disabled, so nothing can be saved.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 136 }) != enReturnCode.OK)
                btnOK.Enabled = false;

            // For unit text "101" on floor "Ground" the title becomes "101@Ground - Properties",
            // with the last part localized.
            if (m_ActiveFloorObject != null && m_ActiveFloorObject.PropertyUnitObject != null)
                this.Text = string.Format("{0}@{1} - {2}", m_ActiveFloorObject.PropertyUnitObject.Text, m_ActiveFloor.PropertyFloorName, CLocale.GetTextByName("PROPERTIES", "Properties"));

            lblUnit.Text = m_ActiveFloorObject.PropertyUnitObject.Text;
            lblFloor.Text = m_ActiveFloor.PropertyFloorName;

            lblAmenities.Text = CLocale.GetTextByName(lblAmenities.Text);
            // The same localized text becomes both the add button's text and the label's tooltip.
            btnAddAmenity.Text = lblAmenities.ToolTipText = CLocale.GetTextByName("ADD", "Add");

            List<VMLSTPropertyUnitTypes> propertyUnitTypeList = new List<VMLSTPropertyUnitTypes>();
            CClientContext.Current.LinkedPOS.GetPropertyUnitTypesList(ref propertyUnitTypeList, null);
            // A null or empty type list leaves the combo empty, and the OK handler then refuses to
            // save.
            if (propertyUnitTypeList?.Count > 0)
            {
                foreach (VMLSTPropertyUnitTypes t in propertyUnitTypeList)
                {
                    cboPropertyUnitTypes.Items.Add(new CListBoxInt32Item() { Text = t.PropertyUnitTypeName, Value = t.PropertyUnitTypeIdPK, Tag = t });
                }

                // An existing type id selects the item with the same value; if no item matches,
                // nothing is selected.
                if (m_ActiveFloorObject?.PropertyUnitObject?.PropertyDefinition?.PropertyUnitTypeIdFK > 0)
                {
                    int typeId = m_ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyUnitTypeIdFK;

                    foreach (CListBoxInt32Item listItem in cboPropertyUnitTypes.Items)
                    {
                        if (listItem.Value == typeId)
                        {
                            cboPropertyUnitTypes.SelectedItem = listItem;
                            break;
                        }
                    }
                }
                else
                    cboPropertyUnitTypes.SelectedIndex = 0;
            }

            // NumericUpDown rejects values outside its 1 to 1000 range with an exception, so
            // stored guest counts must fall within those limits.
            nudMinGuestCount.Value = m_ActiveFloorObject.PropertyUnitObject.PropertyDefinition.MinGuestAllowed;
            nudMaxGuestCount.Value = m_ActiveFloorObject.PropertyUnitObject.PropertyDefinition.MaxGuestAllowed;

            // The image column is added first, so columns are 0 view icon, 1 Night, 2 Charges,
            // then the computed columns; CellMouseUp relies on this order.
            GridPerNightCharges.AddImageColumn("ViewRecord", Cursors.Hand, false);
            GridPerNightCharges.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("NIGHT"),
                Key = "Night",
                DataPropertyName = "Night",
                Width = (int)(200),
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true,
            });
            // Charges is the only editable column; with two digits after the decimal point the
            // format becomes "0.00".
            GridPerNightCharges.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("CHARGES"),
                Key = "Charges",
                DataPropertyName = "Charges",
                Width = (int)(100),
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = false,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0'),
                ApplyToAllCellsButton = true
            });
            GridPerNightCharges.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("TAXABLE_CHARGES"),
                Key = "TaxableCharges",
                DataPropertyName = "TaxableCharges",
                Width = (int)(100),
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0')
            });
            GridPerNightCharges.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("TAX"),
                Key = "TotalTax",
                DataPropertyName = "TotalTax",
                Width = (int)(150),
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0')
            });
            GridPerNightCharges.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("NET_CHARGES"),
                Key = "NetCharges",
                DataPropertyName = "NetCharges",
                Width = (int)(150),
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInAmount, '0')
            });

            m_PropertyTaxDefinitionsList = null;
            DataTable _DtTaxes = null;
            // The definitions must be loaded before CalculateCharges, which looks up the unit's
            // tax ids in this list.
            CClientContext.Current.LinkedPOS.GetPropertyUnitSaleTaxDefinitionList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref m_PropertyTaxDefinitionsList, null, ref _DtTaxes, false);
       
            // When the unit has no charges yet, CalculateCharges first adds seven weekday entries,
            // so the loop below can always read indexes 0 through 6.
            CalculateCharges();

            // Seven iterations, i = 0 to 6, put one row per weekday entry into the grid.
            for (int i = 0; i <= 6; i++)
            {
                AddUpdatePerNightChargesRow(m_ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyUnitCharges[i]);
            }

            // The flag is stored as an int where 1 means inclusive; when this turns the box on,
            // CheckedChanged recalculates and refreshes the same seven rows, which the row map
            // keeps from being duplicated.
            cbPropertyChargesInclusiveOfTaxes.Checked = (m_ActiveFloorObject.PropertyUnitObject.PropertyDefinition.ChargesInclusiveOfTaxes == 1);

            CClientContext.Current.LinkedPOS.GetPropertyAmenitiesList(ref m_PropertyAmenitiesList);
            if (m_PropertyAmenitiesList?.Count > 0)
            {
                foreach (VMLSTPropertyAmenities dr in m_PropertyAmenitiesList)
                    cboAmenities.Items.Add(dr.PropertyAmenityName);
            }

            // Amenities already on the unit appear as badges, and the duplicate check in
            // btnAddAmenity_Click compares against these badges.
            if (m_ActiveFloorObject?.PropertyUnitObject?.PropertyDefinition?.PropertyAmenities?.Count > 0)
            {
                foreach (VMPropertyAmenities dr in m_ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyAmenities)
                {
                    tblSelectedPropertyAmenities.Controls.Add(
                        new BadgePropertyAmenity()
                        {
                            Text = dr.PropertyAmenityName,
                            BackColor = ThemeRenderer.Theme.FormTitlebarFillGradientColor2
                        });
                }
            }
        }

        private void ctrlTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The Taxes branch returns early because only one tab can be selected at a time.
            if (ctrlTab.SelectedTab == tabTax)
            {
                m_TaxesTabVisited = true;
                return;
            }

            if (ctrlTab.SelectedTab == tabAmenities)
            {
                m_AmenetiesTabVisited = true;
            }
        }

        /// <summary>
        /// Runs after a cell edit is committed; rows without a charges object in their Tag are
        /// ignored.
        /// </summary>
        private void GridPerNightCharges_OnCellValueChanged(object sender, iGAfterCommitEditEventArgs e)
        {
            int rowIndex = e.RowIndex;
            int colIndex = e.ColIndex;

            // Bounds checks keep the indexer lookups below from throwing on header or out-of-range
            // positions.
            if (rowIndex < 0 || rowIndex >= GridPerNightCharges.Rows.Count)
                return;

            if (colIndex < 0 || colIndex >= GridPerNightCharges.Cols.Count)
                return;

            iGRow _Row = (iGRow)GridPerNightCharges.Rows[rowIndex];
            iGCell _Cell = (iGCell)GridPerNightCharges.Cells[rowIndex, colIndex];
            iGColHdr _ColumnHeaderCell = GridPerNightCharges.Header.Cells[0, colIndex];

            VMPropertyUnitCharges _PropertyUnitCharges = _Row.Tag as VMPropertyUnitCharges;
            if (_PropertyUnitCharges == null)
                return;

            // The column key is compared case-insensitively; only the Charges column writes back
            // to the model, and the text is converted with ToDecimal using 0.0M as its default.
            if (string.Compare(_ColumnHeaderCell.Col.Key, "Charges", true) == 0)
                _PropertyUnitCharges.Charges = _Cell.Value.ToDecimal(0.0M).Value;

            // All charges are recalculated, but only the edited row is redrawn here.
            CalculateCharges();
            AddUpdatePerNightChargesRow(_PropertyUnitCharges);
        }

        /// <summary>
        /// A bulk update raises one event per cell, and each is handled like a single edit.
        /// </summary>
        private void GridPerNightCharges_OnBulkUpdateCellValueChanged(object sender, iGAfterCommitEditEventArgs e)
        {
            GridPerNightCharges_OnCellValueChanged(sender, e);
        }

        private void GridPerNightCharges_CellMouseUp(object sender, iGCellMouseUpEventArgs e)
        {
            // Clicking the view icon in column 0 moves the current cell to the Night column before
            // opening the details dialog.
            if(e.ColIndex == 0)
            {
                GridPerNightCharges.SetCurCell(e.RowIndex, 1);
                ViewPerNightCharges(GridPerNightCharges.Rows[e.RowIndex].Tag as VMPropertyUnitCharges);
            }
        }

        private void GridPerNightCharges_CellDoubleClick(object sender, iGCellDoubleClickEventArgs e)
        {
            // Double-clicking any cell opens the same details dialog for that row.
            ViewPerNightCharges(GridPerNightCharges.Rows[e.RowIndex].Tag as VMPropertyUnitCharges);
        }

        /// <summary>
        /// Reuses the row mapped to this charges object or appends a new one, then rewrites every
        /// cell from the object's current values.
        /// </summary>
        private void AddUpdatePerNightChargesRow(VMPropertyUnitCharges _PropertyUnitCharges)
        {
            iGRow _Row = null;
            if (m_PropertyUnitChargesRowMap.ContainsKey(_PropertyUnitCharges))
                _Row = m_PropertyUnitChargesRowMap[_PropertyUnitCharges];
            else
                _Row = GridPerNightCharges.AddRow();

            // Overrides the designer's default row height of 22.
            _Row.Height = 26;

            iGCell viewRecordCell = _Row.Cells[0];
            viewRecordCell.ImageIndex = CELL_INDEX_VIEW; 
            viewRecordCell.ReadOnly = iGBool.True; 
            viewRecordCell.Selectable = iGBool.False; 
            viewRecordCell.ImageAlign = iGContentAlignment.MiddleCenter;
            GridPerNightCharges.SetCellValue(_Row, "Night", _PropertyUnitCharges.Night);
            GridPerNightCharges.SetCellValue(_Row, "Charges", _PropertyUnitCharges.Charges);
            GridPerNightCharges.SetCellValue(_Row, "TaxableCharges", _PropertyUnitCharges.TaxableCharges);
            GridPerNightCharges.SetCellValue(_Row, "TotalTax", _PropertyUnitCharges.TotalTax);
            GridPerNightCharges.SetCellValue(_Row, "NetCharges", _PropertyUnitCharges.NetCharges);

            // The Tag lets the edit handlers and the OK handler recover the charges object from a
            // grid row.
            _Row.Tag = _PropertyUnitCharges;
            m_PropertyUnitChargesRowMap[_PropertyUnitCharges] = _Row;
        }

        private void ViewPerNightCharges(VMPropertyUnitCharges _PropertyUnitCharges)
        {
            if (_PropertyUnitCharges == null)
                return;

            // Builds the definition list for the unit's taxes; if the cached list holds several
            // definitions with the same id, all of them are added.
            List<VMTaxDefinitions> _TaxDefinitionsList = new List<VMTaxDefinitions>();
            if (ActiveFloorObject?.PropertyUnitObject?.PropertyDefinition?.PropertyUnitTaxes?.Count > 0)
            {
                foreach (VMPropertyUnitTaxes unitTax in ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyUnitTaxes)
                {
                    foreach (VMTaxDefinitions taxDefRecord in m_PropertyTaxDefinitionsList)
                    {
                        if (taxDefRecord.TaxDefinitionIdPK == unitTax.TaxDefinitionIdFK)
                            _TaxDefinitionsList.Add(taxDefRecord);
                    }
                }
            }

            // The dialog gets the current checkbox state rather than the stored flag, so it
            // reflects unsaved changes; the using block disposes it after the modal call returns.
            using (PropertyObjectChargesDetailsDialog _Dlg = new PropertyObjectChargesDetailsDialog()
            {
                PropertyUnitCharges = _PropertyUnitCharges,
                PropertyUnitTaxesList = ActiveFloorObject?.PropertyUnitObject?.PropertyDefinition?.PropertyUnitTaxes,
                TaxDefinitionsList = _TaxDefinitionsList,
                InclusiveOfTaxes = cbPropertyChargesInclusiveOfTaxes.Checked
            })
            {
                _Dlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// Recomputes the derived amounts of every charges entry on the unit in place; callers must
        /// refresh the grid rows afterwards.
        /// </summary>
        private void CalculateCharges()
        {
            //Add all weekdays when no charges are defined yet
            if (m_ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyUnitCharges.Count == 0)
            {
                // The seven seeded entries are Monday to Sunday with DisplayOrder 0 to 6, each
                // with a Night name taken from DayOfWeek.ToString and zero charges.
                m_ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyUnitCharges.Add(
                new VMPropertyUnitCharges()
                {
                    PropertyDefinitionIdFK = m_ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyDefinitionIdPK,
                    Night = DayOfWeek.Monday.ToString(),
                    Charges = 0.0M,
                    DisplayOrder = 0
                });
                m_ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyUnitCharges.Add(
                new VMPropertyUnitCharges()
                {
                    PropertyDefinitionIdFK = m_ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyDefinitionIdPK,
                    Night = DayOfWeek.Tuesday.ToString(),
                    Charges = 0.0M,
                    DisplayOrder = 1
                });
                m_ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyUnitCharges.Add(
                    new VMPropertyUnitCharges()
                    {
                        PropertyDefinitionIdFK = m_ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyDefinitionIdPK,
                        Night = DayOfWeek.Wednesday.ToString(),
                        Charges = 0.0M,
                        DisplayOrder = 2
                    });
                m_ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyUnitCharges.Add(
                    new VMPropertyUnitCharges()
                    {
                        PropertyDefinitionIdFK = m_ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyDefinitionIdPK,
                        Night = DayOfWeek.Thursday.ToString(),
                        Charges = 0.0M,
                        DisplayOrder = 3
                    });
                m_ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyUnitCharges.Add(
                    new VMPropertyUnitCharges()
                    {
                        PropertyDefinitionIdFK = m_ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyDefinitionIdPK,
                        Night = DayOfWeek.Friday.ToString(),
                        Charges = 0.0M,
                        DisplayOrder = 4
                    });
                m_ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyUnitCharges.Add(
                    new VMPropertyUnitCharges()
                    {
                        PropertyDefinitionIdFK = m_ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyDefinitionIdPK,
                        Night = DayOfWeek.Saturday.ToString(),
                        Charges = 0.0M,
                        DisplayOrder = 5
                    });
                m_ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyUnitCharges.Add(
                    new VMPropertyUnitCharges()
                    {
                        PropertyDefinitionIdFK = m_ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyDefinitionIdPK,
                        Night = DayOfWeek.Sunday.ToString(),
                        Charges = 0.0M,
                        DisplayOrder = 6
                    });
            }

            // Each entry is first reset to untaxed values, so with no taxes a charge of 100 gives
            // TaxableCharges 100, Tax 0 and NetCharges 100.
            foreach (VMPropertyUnitCharges charges in m_ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyUnitCharges)
            { 
                charges.TaxableCharges = charges.Charges;
                charges.Tax = 0.0M;
                charges.NetCharges = charges.Charges;
            }

            // Only when the unit has taxes are the definitions with matching ids collected and
            // passed to the tax rules, together with the inclusive flag.
            if (ActiveFloorObject?.PropertyUnitObject?.PropertyDefinition?.PropertyUnitTaxes?.Count > 0)
            {
                List<VMTaxDefinitions> _TaxDefinitionsList = new List<VMTaxDefinitions>();
                foreach (VMPropertyUnitTaxes propUnitTax in ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyUnitTaxes)
                {
                    // FindAll keeps every cached definition with the unit tax's id, so duplicates
                    // in the cache are all passed on.
                    List<VMTaxDefinitions> _MatchingTaxDefinitionList = m_PropertyTaxDefinitionsList.FindAll(pt => pt.TaxDefinitionIdPK == propUnitTax.TaxDefinitionIdFK);
                    if (_MatchingTaxDefinitionList?.Count > 0)
                        _TaxDefinitionsList.AddRange(_MatchingTaxDefinitionList);
                }
                ElteRio.LinkedPOS.CAppExtensionMethods.AppyPropertyTaxRules(m_ActiveFloorObject.PropertyUnitObject.PropertyDefinition, _TaxDefinitionsList, cbPropertyChargesInclusiveOfTaxes.Checked);

            }
        }

        /// <summary>
        /// The initial load is the same as filtering with no filters.
        /// </summary>
        private void GridTaxes__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            GridTaxes__OnGridViewFilter(null, false, ref dataSource);
        }

        /// <summary>
        /// When the unit has no taxes, dataSource is returned unchanged.
        /// </summary>
        private void GridTaxes__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            if (ActiveFloorObject?.PropertyUnitObject?.PropertyDefinition?.PropertyUnitTaxes?.Count > 0)
            {
                List<VMTaxDefinitions> _TaxOutputList = null;
                // Fetches all sale tax definitions matching the filters into dataSource, then
                // passes that table to TransformTaxDefinitions on the cached list.
                CClientContext.Current.LinkedPOS.GetPropertyUnitSaleTaxDefinitionList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref _TaxOutputList, filtersList?.Transform(), ref dataSource, true);
                m_PropertyTaxDefinitionsList.TransformTaxDefinitions(dataSource);

                // Narrows the table to the unit's taxes in the unit's order: with unit tax ids 3
                // and 8 and a table holding ids 1 to 10, the result has two rows, for 3 and then
                // 8.
                if (dataSource?.Rows?.Count > 0)
                {
                    List<VMTaxDefinitions> _TaxDefinitionsList = new List<VMTaxDefinitions>();
                    foreach (VMPropertyUnitTaxes propUnitTax in ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyUnitTaxes)
                    {
                        // Only the first matching row is used for each unit tax.
                        DataRow[] dr = dataSource.Select("TaxDefinitionIdPK=" + propUnitTax.TaxDefinitionIdFK.ToString());
                        if (dr?.Length > 0)
                            _TaxDefinitionsList.Add(new VMTaxDefinitions().InjectFrom(dr[0]) as VMTaxDefinitions);
                    }
                    dataSource = _TaxDefinitionsList.ToDataTable(true);
                }
            }
        }

        private void GridTaxes__OnNewButtonClicked(ref DataRow _DataRow)
        {
            VMTaxDefinitions selectedTaxDefinition = null;

            // Cancelling the lookup dialog leaves the grid and the unit's taxes unchanged.
            using (TaxesLookupDialog _Dlg = new TaxesLookupDialog() { TaxEntityType = 7 })
            {
                if (_Dlg.ShowDialog(this) != DialogResult.OK)
                    return;

                selectedTaxDefinition = _Dlg.SelectedTaxDefinition;
            }

            // A definition already on the unit is not added again, but the charges are still
            // recalculated below.
            if (ActiveFloorObject?.PropertyUnitObject?.PropertyDefinition?.PropertyUnitTaxes?.FirstOrDefault(pt => pt.TaxDefinitionIdFK == selectedTaxDefinition.TaxDefinitionIdPK) == null)
            {
                // The grid row and the unit tax record are added together so the grid and the
                // model stay in step.
                GridTaxes.AddNewDataRow(selectedTaxDefinition.ToDataRow());

                ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyUnitTaxes.Add(new VMPropertyUnitTaxes()
                {
                    PropertyDefinitionIdFK = ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyDefinitionIdPK,
                    TaxDefinitionIdFK = selectedTaxDefinition.TaxDefinitionIdPK,
                    TaxDefinitionName = selectedTaxDefinition.TaxDefinitionName,
                    TaxTypeIdFK = selectedTaxDefinition.TaxTypeIdFK,
                    TaxTypeName = selectedTaxDefinition.TaxTypeName,
                    TaxAmountOrPercent = selectedTaxDefinition.TaxAmountOrPercent,
                    TaxAmountText = selectedTaxDefinition.TaxAmountText,
                    TaxPercentText = selectedTaxDefinition.TaxPercentText,
                    TaxAmountOrPercentText = selectedTaxDefinition.TaxAmountOrPercentText
                });
            }

            // New taxes change taxable, tax and net amounts, so the seven weekday rows are
            // recalculated and redrawn.
            CalculateCharges();
            for (int i = 0; i <= 6; ++i)
                AddUpdatePerNightChargesRow(m_ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyUnitCharges[i]);
        }

        private void GridTaxes__OnDeleteButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldDeleteRow, ref bool _ShouldRefreshGrid)
        {
            // Rows failing IsValid are skipped before any conversion.
            if (!_RowData.IsValid())
                return;

            // Rebuilds the definition from the row data so that its id can be matched against the
            // unit's taxes.
            VMTaxDefinitions taxDef = new VMTaxDefinitions().InjectFrom(_RowData) as VMTaxDefinitions;

            if (ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyUnitTaxes?.Count > 0)
            {
                // Only the first unit tax with that definition id is removed; _ShouldDeleteRow and
                // _ShouldRefreshGrid are not changed here.
                VMPropertyUnitTaxes selectedTax = ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyUnitTaxes.FirstOrDefault(put => put.TaxDefinitionIdFK == taxDef.TaxDefinitionIdPK);
                if (selectedTax != null)
                    ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyUnitTaxes.Remove(selectedTax);
            }

            // With a tax removed, the charges are recalculated and the seven rows redrawn.
            CalculateCharges();
            for (int i = 0; i <= 6; ++i)
                AddUpdatePerNightChargesRow(m_ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyUnitCharges[i]);
        }

        private void btnAddAmenity_Click(object sender, EventArgs e)
        {
            if (cboAmenities.SelectedItem == null)
                return;

            // The combo holds plain names, so the selected item's text is the amenity name.
            string newAmenity = cboAmenities.SelectedItem.ToString();
            // Name comparison ignores case, so "Wifi" and "WIFI" count as one amenity and the
            // second is not added.
            foreach (BadgePropertyAmenity badge in tblSelectedPropertyAmenities.Controls)
            {
                if (string.Compare(badge.Text, newAmenity, true) == 0)
                    return;
            }

            tblSelectedPropertyAmenities.Controls.Add(
                new BadgePropertyAmenity()
                {
                    Text = newAmenity,
                    BackColor = ThemeRenderer.Theme.FormTitlebarFillGradientColor2
                });
        }

        /// <summary>
        /// The inclusive setting changes how tax rules split each charge, so every weekday row is
        /// recalculated.
        /// </summary>
        private void cbPropertyChargesInclusiveOfTaxes_CheckedChanged(object sender, EventArgs e)
        {
            CalculateCharges();
            for (int i = 0; i <= 6; ++i)
                AddUpdatePerNightChargesRow(m_ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyUnitCharges[i]);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A unit type is required; this is the only condition that blocks saving.
            if (cboPropertyUnitTypes.SelectedItem == null)
            {
                Msg.Err(CLocale.GetTextByName("ERR_PROPERTY_UNIT_TYPE_NOT_SELECTED", "Property Unit Type must be selected."));
                return;
            }

            ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyUnitTypeIdFK = ((CListBoxInt32Item)cboPropertyUnitTypes.SelectedItem).Value;
            ActiveFloorObject.PropertyUnitObject.PropertyDefinition.MinGuestAllowed = (int)nudMinGuestCount.Value;
            ActiveFloorObject.PropertyUnitObject.PropertyDefinition.MaxGuestAllowed = (int)nudMaxGuestCount.Value;
            m_ActiveFloorObject.PropertyUnitObject.PropertyDefinition.ChargesInclusiveOfTaxes = cbPropertyChargesInclusiveOfTaxes.Checked ? 1 : 0;

            // Charges are rebuilt from the grid rows in grid order, using the objects kept in each
            // row's Tag.
            ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyUnitCharges.Clear();
            VMPropertyUnitCharges charges = null;
            foreach (iGRow iGRow in GridPerNightCharges.Rows)
            {
                charges = iGRow.Tag as VMPropertyUnitCharges;
                if (charges != null)
                    ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyUnitCharges.Add(charges);
            }

            // Taxes are rewritten only if the Taxes tab was opened; each new record carries only
            // the definition and property ids.
            if (m_TaxesTabVisited)
            {
                ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyUnitTaxes.Clear();
                VMTaxDefinitions taxDef = null;
                foreach(int taxDefRowIndex in GridTaxes._AllRows.Keys)
                {
                    taxDef = new VMTaxDefinitions().InjectFrom(GridTaxes._AllRows[taxDefRowIndex]) as VMTaxDefinitions;
                    ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyUnitTaxes.Add(new VMPropertyUnitTaxes()
                    {
                        PropertyDefinitionIdFK = ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyDefinitionIdPK,
                        TaxDefinitionIdFK = taxDef.TaxDefinitionIdPK
                    });
                }
            }

            // Amenities are rewritten from the badges only if the Amenities tab was opened.
            if (m_AmenetiesTabVisited)
            {
                ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyAmenities.Clear();
                foreach (BadgePropertyAmenity badge in tblSelectedPropertyAmenities.Controls)
                {
                    ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyAmenities.Add(new VMPropertyAmenities()
                    {
                        PropertyDefinitionIdFK = ActiveFloorObject.PropertyUnitObject.PropertyDefinition.PropertyDefinitionIdPK,
                        PropertyAmenityName = badge.Text
                    });
                }
            }

            // Setting DialogResult closes the modal form and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel closes the form without running the write-back above, but charge edits and
            // tax changes already made to the definition lists remain.
            DialogResult = DialogResult.Cancel;
        }
        #endregion Dialog Events
    }
}
