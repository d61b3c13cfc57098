/*
 * Shows a modal dialog where the user either keeps all items or builds a set of item filters, and
 * returns those filters to the caller through FiltersList and FilterOptions. On Load, the six
 * combo boxes are filled from the client cache and the grid gets one row per searchable text
 * column. If the caller has already assigned a FilterOptions with Filters set, the previous
 * choices are put back into the combos and grid. The two radio buttons switch the filter area
 * between a greyed and an editable look. btnOK_Click then turns the selections into CFilter
 * objects and a fresh ItemsFilterOptions, so the caller can pass that object back in the next time
 * the dialog opens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;


namespace ElteRio.LinkedPOS
{
    public partial class ItemsFilterOptionsDialog : ThemedForm
    {
        #region [Fields]
        /// <summary>
        /// Index of the grid column holding the localized column label; its cell Tag carries the
        /// key that btnOK_Click maps to a data column name.
        /// </summary>
        private const int COL_INDEX_COL_NAME = 0;
        /// <summary>
        /// Index of the editable grid column where the user types the text to search for;
        /// btnOK_Click reads the label cell at this index minus one.
        /// </summary>
        private const int COL_INDEX_COL_VALUE = 1;
        
        /// <summary>
        /// Round-trip state: the caller may set it before showing the dialog to pre-fill the
        /// controls, and btnOK_Click replaces it with a new object, or with null when ALL is
        /// chosen.
        /// </summary>
        private ItemsFilterOptions m_FilterOptions;
        /// <summary>
        /// Filters built by the last OK click. It stays empty until then, keeps its old contents
        /// after Cancel, and becomes null after OK with ALL selected.
        /// </summary>
        private List<CFilter> m_FiltersList = new List<CFilter>();
        /// <summary>
        /// Holds the value cell's own back color as read during Load, so rbFilters_CheckedChanged
        /// can put it back after the cells were greyed out.
        /// </summary>
        private Color m_EditableCellBackColor = Color.White;
        #endregion

        #region [Properties]
        /// <summary>
        /// Read-only view of the list built by btnOK_Click; callers should expect null when the
        /// user confirmed with ALL.
        /// </summary>
        public List<CFilter> FiltersList
        {
            get { return m_FiltersList; }
        }

        /// <summary>
        /// Read before the dialog is shown to restore earlier choices, and read after OK to get the
        /// choices to store for the next time the dialog opens.
        /// </summary>
        public ItemsFilterOptions FilterOptions
        {
            get { return m_FilterOptions; }
            set { m_FilterOptions = value; }
        }
        #endregion

        #region [Constructor]
        /// <summary>
        /// Creates the designer controls; all data loading waits for the Load event.
        /// </summary>
        public ItemsFilterOptionsDialog()
        {
            // Runs on the form before InitializeComponent creates its child controls.
            CLocale.SetLayout(this);

            InitializeComponent();
        }
        #endregion

        #region [Form Events]
        /// <summary>
        /// Fills the combos and the grid, then restores any earlier choices. The order matters: the
        /// rows must exist and their colors must be captured before rbFilters is checked, because
        /// checking it raises rbFilters_CheckedChanged, which repaints every row.
        /// </summary>
        private void ItemsFilterOptionsDialog_Load(object sender, EventArgs e)
        {
            // In the designer the runtime client context is not there to read, so the method stops
            // before touching CClientContext.
            if (DesignMode) return;

            DataGridViewTextBoxCell aCell;
            // Each cache entry becomes a combo item with the display text Txt and the integer Val
            // that btnOK_Click later uses as a foreign-key value; the entry itself is kept in Tag.
            // The same pattern repeats for the other five combos below.
            foreach (VMCacheIntItem aCacheItem in CClientContext.Current.LinkedPOS.Cache.UnitOfMeasures)
            {
                cboUnitOfMeasure.AddItem(new CListBoxInt32Item()
                {
                    Text = aCacheItem.Txt,
                    Value = aCacheItem.Val,
                    Tag = aCacheItem
                });
            }
            foreach (VMCacheIntItem aCacheItem in CClientContext.Current.LinkedPOS.Cache.Categories)
            {
                cboItemCategory.AddItem(new CListBoxInt32Item()
                {
                    Text = aCacheItem.Txt,
                    Value = aCacheItem.Val,
                    Tag = aCacheItem
                });
            }
            foreach (VMCacheIntItem aCacheItem in CClientContext.Current.LinkedPOS.Cache.SubCategories)
            {
                cboItemSubCategory.AddItem(new CListBoxInt32Item()
                {
                    Text = aCacheItem.Txt,
                    Value = aCacheItem.Val,
                    Tag = aCacheItem
                });
            }
            foreach (VMCacheIntItem aCacheItem in CClientContext.Current.LinkedPOS.Cache.Brands)
            {
                cboItemBrand.AddItem(new CListBoxInt32Item()
                {
                    Text = aCacheItem.Txt,
                    Value = aCacheItem.Val,
                    Tag = aCacheItem
                });
            }
            foreach (VMCacheIntItem aCacheItem in CClientContext.Current.LinkedPOS.Cache.Manufacturers)
            {
                cboManufacturer.AddItem(new CListBoxInt32Item()
                {
                    Text = aCacheItem.Txt,
                    Value = aCacheItem.Val,
                    Tag = aCacheItem
                });
            }
            foreach (VMCacheIntItem aCacheItem in CClientContext.Current.LinkedPOS.Cache.Statuses)
            {
                cboStatus.AddItem(new CListBoxInt32Item()
                {
                    Text = aCacheItem.Txt,
                    Value = aCacheItem.Val,
                    Tag = aCacheItem
                });
            }

            // Builds 22 rows in a fixed order, from Code at index 0 to Property 6 at index 21. The
            // restore block below addresses rows by these positions, so inserting or reordering a
            // row means changing those indexes too.
            DataGridViewRow aRow;
            aRow = new DataGridViewRow();
            // The visible label comes from CLocale by key. The key itself goes into Tag, because
            // the displayed text changes with the language and cannot be used to identify the row.
            aCell = new DataGridViewTextBoxCell()
            {
                Value = CLocale.GetTextByName("COL_CODE", "Code")
            };
            // btnOK_Click switches on this Tag to pick the data column, here ItemCode, so the Tag
            // must match a case in that switch.
            aCell.Tag = "COL_CODE";
            // The label cell gets a fixed grey background; together with the read-only first
            // column, this keeps it looking like a caption rather than an input.
            aCell.Style.BackColor = System.Drawing.SystemColors.ControlLight;
            aRow.Cells.Add(aCell);
            // Second cell, left empty; this is where the user types the search text.
            aRow.Cells.Add(new DataGridViewTextBoxCell());
            // Adding the row appends it at the next index, which here is 0.
            dgvItemFilters.Rows.Add(aRow);

            aRow = new DataGridViewRow();
            aCell = new DataGridViewTextBoxCell()
            {
                Value = CLocale.GetTextByName("COL_NAME", "Name")
            };
            aCell.Tag = "COL_NAME";
            aCell.Style.BackColor = System.Drawing.SystemColors.ControlLight;
            aRow.Cells.Add(aCell);
            aRow.Cells.Add(new DataGridViewTextBoxCell());
            dgvItemFilters.Rows.Add(aRow);

            aRow = new DataGridViewRow();
            aCell = new DataGridViewTextBoxCell()
            {
                Value = CLocale.GetTextByName("COL_DESCRIPTION", "Description")
            };
            aCell.Tag = "COL_DESCRIPTION";
            aCell.Style.BackColor = System.Drawing.SystemColors.ControlLight;
            aRow.Cells.Add(aCell);
            aRow.Cells.Add(new DataGridViewTextBoxCell());
            dgvItemFilters.Rows.Add(aRow);

            aRow = new DataGridViewRow();
            aCell = new DataGridViewTextBoxCell()
            {
                Value = CLocale.GetTextByName("COL_COLOR", "Color")
            };
            aCell.Tag = "COL_COLOR";
            aCell.Style.BackColor = System.Drawing.SystemColors.ControlLight;
            aRow.Cells.Add(aCell);
            aRow.Cells.Add(new DataGridViewTextBoxCell());
            dgvItemFilters.Rows.Add(aRow);

            aRow = new DataGridViewRow();
            aCell = new DataGridViewTextBoxCell()
            {
                Value = CLocale.GetTextByName("COL_SIZE", "Size")
            };
            aCell.Tag = "COL_SIZE";
            aCell.Style.BackColor = System.Drawing.SystemColors.ControlLight;
            aRow.Cells.Add(aCell);
            aRow.Cells.Add(new DataGridViewTextBoxCell());
            dgvItemFilters.Rows.Add(aRow);

            aRow = new DataGridViewRow();
            aCell = new DataGridViewTextBoxCell()
            {
                Value = CLocale.GetTextByName("COL_FORMULA", "Formula")
            };
            aCell.Tag = "COL_FORMULA";
            aCell.Style.BackColor = System.Drawing.SystemColors.ControlLight;
            aRow.Cells.Add(aCell);
            aRow.Cells.Add(new DataGridViewTextBoxCell());
            dgvItemFilters.Rows.Add(aRow);

            aRow = new DataGridViewRow();
            aCell = new DataGridViewTextBoxCell()
            {
                Value = CLocale.GetTextByName("COL_INGREDIENTS", "Ingredients")
            };
            aCell.Tag = "COL_INGREDIENTS";
            aCell.Style.BackColor = System.Drawing.SystemColors.ControlLight;
            aRow.Cells.Add(aCell);
            aRow.Cells.Add(new DataGridViewTextBoxCell());
            dgvItemFilters.Rows.Add(aRow);

            aRow = new DataGridViewRow();
            aCell = new DataGridViewTextBoxCell()
            {
                Value = CLocale.GetTextByName("COL_RACK", "Rack")
            };
            aCell.Tag = "COL_RACK";
            aCell.Style.BackColor = System.Drawing.SystemColors.ControlLight;
            aRow.Cells.Add(aCell);
            aRow.Cells.Add(new DataGridViewTextBoxCell());
            dgvItemFilters.Rows.Add(aRow);

            aRow = new DataGridViewRow();
            aCell = new DataGridViewTextBoxCell()
            {
                Value = CLocale.GetTextByName("COL_FOR_GNDR_GP", "For Gender Group")
            };
            aCell.Tag = "COL_FOR_GNDR_GP";
            aCell.Style.BackColor = System.Drawing.SystemColors.ControlLight;
            aRow.Cells.Add(aCell);
            aRow.Cells.Add(new DataGridViewTextBoxCell());
            dgvItemFilters.Rows.Add(aRow);

            aRow = new DataGridViewRow();
            aCell = new DataGridViewTextBoxCell()
            {
                Value = CLocale.GetTextByName("COL_FOR_AGE_GP", "For Age Group")
            };
            aCell.Tag = "COL_FOR_AGE_GP";
            aCell.Style.BackColor = System.Drawing.SystemColors.ControlLight;
            aRow.Cells.Add(aCell);
            aRow.Cells.Add(new DataGridViewTextBoxCell());
            dgvItemFilters.Rows.Add(aRow);

            aRow = new DataGridViewRow();
            aCell = new DataGridViewTextBoxCell()
            {
                Value = CLocale.GetTextByName("COL_FOR_SEASON", "For Season")
            };
            aCell.Tag = "COL_FOR_SEASON";
            aCell.Style.BackColor = System.Drawing.SystemColors.ControlLight;
            aRow.Cells.Add(aCell);
            aRow.Cells.Add(new DataGridViewTextBoxCell());
            dgvItemFilters.Rows.Add(aRow);

            aRow = new DataGridViewRow();
            aCell = new DataGridViewTextBoxCell()
            {
                Value = CLocale.GetTextByName("COL_QUALITY_GP", "Quality")
            };
            aCell.Tag = "COL_QUALITY_GP";
            aCell.Style.BackColor = System.Drawing.SystemColors.ControlLight;
            aRow.Cells.Add(aCell);
            aRow.Cells.Add(new DataGridViewTextBoxCell());
            dgvItemFilters.Rows.Add(aRow);

            aRow = new DataGridViewRow();
            aCell = new DataGridViewTextBoxCell()
            {
                Value = CLocale.GetTextByName("COL_SEARCH_TAGS", "Search Tags")
            };
            aCell.Tag = "COL_SEARCH_TAGS";
            aCell.Style.BackColor = System.Drawing.SystemColors.ControlLight;
            aRow.Cells.Add(aCell);
            aRow.Cells.Add(new DataGridViewTextBoxCell());
            dgvItemFilters.Rows.Add(aRow);

            aRow = new DataGridViewRow();
            aCell = new DataGridViewTextBoxCell()
            {
                Value = CLocale.GetTextByName("COL_SER_NO1", "Serial Number 1")
            };
            aCell.Tag = "COL_SER_NO1";
            aCell.Style.BackColor = System.Drawing.SystemColors.ControlLight;
            aRow.Cells.Add(aCell);
            aRow.Cells.Add(new DataGridViewTextBoxCell());
            dgvItemFilters.Rows.Add(aRow);

            aRow = new DataGridViewRow();
            aCell = new DataGridViewTextBoxCell()
            {
                Value = CLocale.GetTextByName("COL_SER_NO2", "Serial Number 2")
            };
            aCell.Tag = "COL_SER_NO2";
            aCell.Style.BackColor = System.Drawing.SystemColors.ControlLight;
            aRow.Cells.Add(aCell);
            aRow.Cells.Add(new DataGridViewTextBoxCell());
            dgvItemFilters.Rows.Add(aRow);

            aRow = new DataGridViewRow();
            aCell = new DataGridViewTextBoxCell()
            {
                Value = CLocale.GetTextByName("COL_SER_NO3", "Serial Number 3")
            };
            aCell.Tag = "COL_SER_NO3";
            aCell.Style.BackColor = System.Drawing.SystemColors.ControlLight;
            aRow.Cells.Add(aCell);
            aRow.Cells.Add(new DataGridViewTextBoxCell());
            dgvItemFilters.Rows.Add(aRow);

            aRow = new DataGridViewRow();
            aCell = new DataGridViewTextBoxCell()
            {
                Value = CLocale.GetTextByName("COL_PROPERTY1", "Property 1")
            };
            aCell.Tag = "COL_PROPERTY1";
            aCell.Style.BackColor = System.Drawing.SystemColors.ControlLight;
            aRow.Cells.Add(aCell);
            aRow.Cells.Add(new DataGridViewTextBoxCell());
            dgvItemFilters.Rows.Add(aRow);

            aRow = new DataGridViewRow();
            aCell = new DataGridViewTextBoxCell()
            {
                Value = CLocale.GetTextByName("COL_PROPERTY2", "Property 2")
            };
            aCell.Tag = "COL_PROPERTY2";
            aCell.Style.BackColor = System.Drawing.SystemColors.ControlLight;
            aRow.Cells.Add(aCell);
            aRow.Cells.Add(new DataGridViewTextBoxCell());
            dgvItemFilters.Rows.Add(aRow);

            aRow = new DataGridViewRow();
            aCell = new DataGridViewTextBoxCell()
            {
                Value = CLocale.GetTextByName("COL_PROPERTY3", "Property 3")
            };
            aCell.Tag = "COL_PROPERTY3";
            aCell.Style.BackColor = System.Drawing.SystemColors.ControlLight;
            aRow.Cells.Add(aCell);
            aRow.Cells.Add(new DataGridViewTextBoxCell());
            dgvItemFilters.Rows.Add(aRow);

            aRow = new DataGridViewRow();
            aCell = new DataGridViewTextBoxCell()
            {
                Value = CLocale.GetTextByName("COL_PROPERTY4", "Property 4")
            };
            aCell.Tag = "COL_PROPERTY4";
            aCell.Style.BackColor = System.Drawing.SystemColors.ControlLight;
            aRow.Cells.Add(aCell);
            aRow.Cells.Add(new DataGridViewTextBoxCell());
            dgvItemFilters.Rows.Add(aRow);

            aRow = new DataGridViewRow();
            aCell = new DataGridViewTextBoxCell()
            {
                Value = CLocale.GetTextByName("COL_PROPERTY5", "Property 5")
            };
            aCell.Tag = "COL_PROPERTY5";
            aCell.Style.BackColor = System.Drawing.SystemColors.ControlLight;
            aRow.Cells.Add(aCell);
            aRow.Cells.Add(new DataGridViewTextBoxCell());
            dgvItemFilters.Rows.Add(aRow);

            aRow = new DataGridViewRow();
            aCell = new DataGridViewTextBoxCell()
            {
                Value = CLocale.GetTextByName("COL_PROPERTY6", "Property 6")
            };
            aCell.Tag = "COL_PROPERTY6";
            aCell.Style.BackColor = System.Drawing.SystemColors.ControlLight;
            aRow.Cells.Add(aCell);
            aRow.Cells.Add(new DataGridViewTextBoxCell());
            dgvItemFilters.Rows.Add(aRow);

            // Captured from the first row's value cell before it is greyed. A new cell style
            // normally has Color.Empty as its back color, so putting this value back lets the cell
            // fall back to the grid's own look.
            m_EditableCellBackColor = this.dgvItemFilters.Rows[0].Cells[COL_INDEX_COL_VALUE].Style.BackColor;
            // Greys every value cell to match ALL, which the designer checks by default;
            // rbFilters_CheckedChanged undoes this.
            foreach (DataGridViewRow aDataRow in this.dgvItemFilters.Rows)
            {
                aDataRow.Cells[COL_INDEX_COL_VALUE].Style.BackColor = System.Drawing.SystemColors.ControlLight;
            }

            // A null FilterOptions, or one with Filters false, leaves the dialog on ALL with empty
            // inputs.
            if (FilterOptions?.Filters == true)
            {
                // Selecting FILTERS here raises rbFilters_CheckedChanged, which enables the filter
                // groups and restores the value cell colors captured above.
                rbFilters.Checked = true;
                // Negative values mean no choice was stored, so the combo keeps its unselected
                // state; for example, UnitOfMeasure 3 selects the item whose Val is 3. The same
                // rule applies to the five combos below.
                if (FilterOptions.UnitOfMeasure >= 0)
                {
                    cboUnitOfMeasure._SelectedValue = FilterOptions.UnitOfMeasure;
                }
                if (FilterOptions.ItemCategory >= 0)
                {
                    cboItemCategory._SelectedValue = FilterOptions.ItemCategory;
                }
                if (FilterOptions.ItemSubCategory >= 0)
                {
                    cboItemSubCategory._SelectedValue = FilterOptions.ItemSubCategory;
                }
                if (FilterOptions.ItemBrand >= 0)
                {
                    cboItemBrand._SelectedValue = FilterOptions.ItemBrand;
                }
                if (FilterOptions.ItemManufacturer >= 0)
                {
                    cboManufacturer._SelectedValue = FilterOptions.ItemManufacturer;
                }
                if (FilterOptions.ItemStatus >= 0)
                {
                    cboStatus._SelectedValue = FilterOptions.ItemStatus;
                }

                // The keys are the data column names that btnOK_Click writes into
                // FiltersCollection, and each one goes to the row built for it above. For example,
                // a stored ItemColor of "red" lands in row 3, the Color row.
                if (FilterOptions.FiltersCollection.ContainsKey("ItemCode"))
                {
                    this.dgvItemFilters.Rows[0].Cells[COL_INDEX_COL_VALUE].Value = FilterOptions.FiltersCollection["ItemCode"];
                }
                if (FilterOptions.FiltersCollection.ContainsKey("ItemName"))
                {
                    this.dgvItemFilters.Rows[1].Cells[COL_INDEX_COL_VALUE].Value = FilterOptions.FiltersCollection["ItemName"];
                }
                if (FilterOptions.FiltersCollection.ContainsKey("ItemDescription"))
                {
                    this.dgvItemFilters.Rows[2].Cells[COL_INDEX_COL_VALUE].Value = FilterOptions.FiltersCollection["ItemDescription"];
                }
                if (FilterOptions.FiltersCollection.ContainsKey("ItemColor"))
                {
                    this.dgvItemFilters.Rows[3].Cells[COL_INDEX_COL_VALUE].Value = FilterOptions.FiltersCollection["ItemColor"];
                }
                if (FilterOptions.FiltersCollection.ContainsKey("ItemSize"))
                {
                    this.dgvItemFilters.Rows[4].Cells[COL_INDEX_COL_VALUE].Value = FilterOptions.FiltersCollection["ItemSize"];
                }
                if (FilterOptions.FiltersCollection.ContainsKey("ItemFormula"))
                {
                    this.dgvItemFilters.Rows[5].Cells[COL_INDEX_COL_VALUE].Value = FilterOptions.FiltersCollection["ItemFormula"];
                }
                if (FilterOptions.FiltersCollection.ContainsKey("ItemIngredients"))
                {
                    this.dgvItemFilters.Rows[6].Cells[COL_INDEX_COL_VALUE].Value = FilterOptions.FiltersCollection["ItemIngredients"];
                }
                if (FilterOptions.FiltersCollection.ContainsKey("ItemRack"))
                {
                    this.dgvItemFilters.Rows[7].Cells[COL_INDEX_COL_VALUE].Value = FilterOptions.FiltersCollection["ItemRack"];
                }
                if (FilterOptions.FiltersCollection.ContainsKey("ForGenderGroup"))
                {
                    this.dgvItemFilters.Rows[8].Cells[COL_INDEX_COL_VALUE].Value = FilterOptions.FiltersCollection["ForGenderGroup"];
                }
                if (FilterOptions.FiltersCollection.ContainsKey("ForAgeGroup"))
                {
                    this.dgvItemFilters.Rows[9].Cells[COL_INDEX_COL_VALUE].Value = FilterOptions.FiltersCollection["ForAgeGroup"];
                }
                if (FilterOptions.FiltersCollection.ContainsKey("ForSeason"))
                {
                    this.dgvItemFilters.Rows[10].Cells[COL_INDEX_COL_VALUE].Value = FilterOptions.FiltersCollection["ForSeason"];
                }
                if (FilterOptions.FiltersCollection.ContainsKey("QualityGroup"))
                {
                    this.dgvItemFilters.Rows[11].Cells[COL_INDEX_COL_VALUE].Value = FilterOptions.FiltersCollection["QualityGroup"];
                }
                if (FilterOptions.FiltersCollection.ContainsKey("ItemTags"))
                {
                    this.dgvItemFilters.Rows[12].Cells[COL_INDEX_COL_VALUE].Value = FilterOptions.FiltersCollection["ItemTags"];
                }
                if (FilterOptions.FiltersCollection.ContainsKey("SerialNumber1"))
                {
                    this.dgvItemFilters.Rows[13].Cells[COL_INDEX_COL_VALUE].Value = FilterOptions.FiltersCollection["SerialNumber1"];
                }
                if (FilterOptions.FiltersCollection.ContainsKey("SerialNumber2"))
                {
                    this.dgvItemFilters.Rows[14].Cells[COL_INDEX_COL_VALUE].Value = FilterOptions.FiltersCollection["SerialNumber2"];
                }
                if (FilterOptions.FiltersCollection.ContainsKey("SerialNumber3"))
                {
                    this.dgvItemFilters.Rows[15].Cells[COL_INDEX_COL_VALUE].Value = FilterOptions.FiltersCollection["SerialNumber3"];
                }
                if (FilterOptions.FiltersCollection.ContainsKey("Property1"))
                {
                    this.dgvItemFilters.Rows[16].Cells[COL_INDEX_COL_VALUE].Value = FilterOptions.FiltersCollection["Property1"];
                }
                if (FilterOptions.FiltersCollection.ContainsKey("Property2"))
                {
                    this.dgvItemFilters.Rows[17].Cells[COL_INDEX_COL_VALUE].Value = FilterOptions.FiltersCollection["Property2"];
                }
                if (FilterOptions.FiltersCollection.ContainsKey("Property3"))
                {
                    this.dgvItemFilters.Rows[18].Cells[COL_INDEX_COL_VALUE].Value = FilterOptions.FiltersCollection["Property3"];
                }
                if (FilterOptions.FiltersCollection.ContainsKey("Property4"))
                {
                    this.dgvItemFilters.Rows[19].Cells[COL_INDEX_COL_VALUE].Value = FilterOptions.FiltersCollection["Property4"];
                }
                if (FilterOptions.FiltersCollection.ContainsKey("Property5"))
                {
                    this.dgvItemFilters.Rows[20].Cells[COL_INDEX_COL_VALUE].Value = FilterOptions.FiltersCollection["Property5"];
                }
                if (FilterOptions.FiltersCollection.ContainsKey("Property6"))
                {
                    this.dgvItemFilters.Rows[21].Cells[COL_INDEX_COL_VALUE].Value = FilterOptions.FiltersCollection["Property6"];
                }
            }
        }

        /// <summary>
        /// Fires both when ALL is checked and when it is unchecked; only the checked case does
        /// anything, so rbFilters_CheckedChanged handles the opposite state.
        /// </summary>
        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAll.Checked)
            {
                // Disables the whole filter area, so neither the combos nor the grid can be edited
                // while ALL is selected.
                gbFilters.Enabled = false;
                gpDropDownFilters.Enabled = false;
                gbColumnFilters.Enabled = false;
                dgvItemFilters.Enabled = false;
                // Repaints the value cells grey to show they are inactive; any text already typed
                // stays in the cells but is ignored on OK, because btnOK_Click reads the grid only
                // when FILTERS is checked.
                foreach (DataGridViewRow aDataRow in this.dgvItemFilters.Rows)
                {
                    aDataRow.Cells[COL_INDEX_COL_VALUE].Style.BackColor = System.Drawing.SystemColors.ControlLight;
                }
            }
        }

        /// <summary>
        /// Mirror of rbAll_CheckedChanged: when FILTERS becomes checked, it enables every filter
        /// container and the grid.
        /// </summary>
        private void rbFilters_CheckedChanged(object sender, EventArgs e)
        {
            if (rbFilters.Checked)
            {
                gbFilters.Enabled = true;
                gpDropDownFilters.Enabled = true;
                gbColumnFilters.Enabled = true;
                dgvItemFilters.Enabled = true;
                foreach (DataGridViewRow aDataRow in this.dgvItemFilters.Rows)
                {
                    // Restores the value cells to the color saved during Load, which turns them
                    // back into visible input fields.
                    aDataRow.Cells[COL_INDEX_COL_VALUE].Style.BackColor = m_EditableCellBackColor;
                }
            }
        }

        /// <summary>
        /// Builds the result and closes the dialog with OK. With FILTERS checked, each chosen combo
        /// value becomes an integer EqualTo filter and each non-blank grid value becomes a text
        /// Contains filter. Every value is also recorded in a fresh ItemsFilterOptions, so passing
        /// that object back in later restores the same screen.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Starts with a new list on every click, so filters from an earlier OK never build up
            // in the result.
            m_FiltersList = new List<CFilter>();
            if (this.rbFilters.Checked)
            {
                // A new options object is created rather than changing the old one, so choices
                // that were cleared in this session do not carry over from the previous
                // FilterOptions.
                this.m_FilterOptions = new ItemsFilterOptions()
                {
                    Filters = true
                };
                // Both a selected item and a non-negative value are required. For example,
                // choosing a unit whose Val is 5 gives a filter on UnitOfMeasureIdFK EqualTo 5,
                // and UnitOfMeasure is set to 5 so the next Load selects it again.
                if (this.cboUnitOfMeasure._SelectedIndex >= 0 && this.cboUnitOfMeasure._SelectedValue >= 0)
                {
                    // The type name of int and the ComboBox content type mark this filter as a
                    // match on an integer key, unlike the text filters built from the grid.
                    CFilter aFilter = new CFilter() { CLRDataType = typeof(int).ToString(), ColumnName = "UnitOfMeasureIdFK", ContentType = enGridColumnContentType.ComboBox, Operator = "EqualTo" };
                    m_FiltersList.Add(aFilter);
                    aFilter.Values.Add(this.cboUnitOfMeasure._SelectedValue.ToString());
                    aFilter.Values.Add($"{this.cboUnitOfMeasure._SelectedValue}");
                    // Stored so the Load restore block can select this item again; the five blocks
                    // below do the same for category, subcategory, brand, manufacturer and status.
                    this.m_FilterOptions.UnitOfMeasure = this.cboUnitOfMeasure._SelectedValue;
                }
                if (this.cboItemCategory._SelectedIndex >= 0 && this.cboItemCategory._SelectedValue >= 0)
                {
                    CFilter aFilter = new CFilter() { CLRDataType = typeof(int).ToString(), ColumnName = "CategoryIdFK", ContentType = enGridColumnContentType.ComboBox, Operator = "EqualTo" };
                    m_FiltersList.Add(aFilter);
                    aFilter.Values.Add(this.cboItemCategory._SelectedValue.ToString());
                    aFilter.Values.Add($"{this.cboItemCategory._SelectedValue}");
                    this.m_FilterOptions.ItemCategory = this.cboItemCategory._SelectedValue;
                }
                if (this.cboItemSubCategory._SelectedIndex >= 0 && this.cboItemSubCategory._SelectedValue >= 0)
                {
                    CFilter aFilter = new CFilter() { CLRDataType = typeof(int).ToString(), ColumnName = "SubCategoryIdFK", ContentType = enGridColumnContentType.ComboBox, Operator = "EqualTo" };
                    m_FiltersList.Add(aFilter);
                    aFilter.Values.Add(this.cboItemSubCategory._SelectedValue.ToString());
                    aFilter.Values.Add($"{this.cboItemSubCategory._SelectedValue}");
                    this.m_FilterOptions.ItemSubCategory = this.cboItemSubCategory._SelectedValue;
                }
                if (this.cboItemBrand._SelectedIndex >= 0 && this.cboItemBrand._SelectedValue >= 0)
                {
                    CFilter aFilter = new CFilter() { CLRDataType = typeof(int).ToString(), ColumnName = "BrandIdFK", ContentType = enGridColumnContentType.ComboBox, Operator = "EqualTo" };
                    m_FiltersList.Add(aFilter);
                    aFilter.Values.Add(this.cboItemBrand._SelectedValue.ToString());
                    aFilter.Values.Add($"{this.cboItemBrand._SelectedValue}");
                    this.m_FilterOptions.ItemBrand = this.cboItemBrand._SelectedValue;
                }
                if (this.cboManufacturer._SelectedIndex >= 0 && this.cboManufacturer._SelectedValue >= 0)
                {
                    CFilter aFilter = new CFilter() { CLRDataType = typeof(int).ToString(), ColumnName = "ManufacturerIdFK", ContentType = enGridColumnContentType.ComboBox, Operator = "EqualTo" };
                    m_FiltersList.Add(aFilter);
                    aFilter.Values.Add(this.cboManufacturer._SelectedValue.ToString());
                    aFilter.Values.Add($"{this.cboManufacturer._SelectedValue}");
                    this.m_FilterOptions.ItemManufacturer = this.cboManufacturer._SelectedValue;
                }
                if (this.cboStatus._SelectedIndex >= 0 && this.cboStatus._SelectedValue >= 0)
                {
                    CFilter aFilter = new CFilter() { CLRDataType = typeof(int).ToString(), ColumnName = "StatusIdFK", ContentType = enGridColumnContentType.ComboBox, Operator = "EqualTo" };
                    m_FiltersList.Add(aFilter);
                    aFilter.Values.Add(this.cboStatus._SelectedValue.ToString());
                    aFilter.Values.Add($"{this.cboStatus._SelectedValue}");
                    this.m_FilterOptions.ItemStatus = this.cboStatus._SelectedValue;
                }

                // The grid pass turns each non-blank value cell into a filter on the column named
                // by its row's Tag.
                string aColumnName = "";
                string aColumnValue = "";
                foreach (DataGridViewRow aDataRow in this.dgvItemFilters.Rows)
                {
                    // Empty cells hold null, and those rows produce no filter.
                    if (aDataRow.Cells[COL_INDEX_COL_VALUE].Value != null)
                    {

                        // Trimmed text is what gets matched and stored: "  red " becomes "red",
                        // and a cell holding only spaces ends up blank and is skipped.
                        aColumnValue = Convert.ToString(aDataRow.Cells[COL_INDEX_COL_VALUE].Value).Trim();
                        if (!string.IsNullOrWhiteSpace(aColumnValue))
                        {
                            // Reads the Tag of the label cell in the same row; rows without a
                            // string Tag produce no filter.
                            aColumnName = aDataRow.Cells[COL_INDEX_COL_VALUE - 1].Tag as string;
                            if (!string.IsNullOrWhiteSpace(aColumnName))
                            {
                                // Grid filters always use the string type, the Text content type
                                // and the Contains operator, so they match part of a value rather
                                // than the whole value.
                                CFilter aFilter = new CFilter() { CLRDataType = typeof(string).ToString(), ContentType = enGridColumnContentType.Text, Operator = "Contains" };
                                // Translates the row key into the data column name. The same names
                                // are used as FiltersCollection keys, and the Load restore block
                                // looks them up by those keys, so both places must stay in step.
                                switch (aColumnName)
                                {
                                    case "COL_CODE":
                                        {
                                            aFilter.ColumnName = "ItemCode";
                                            break;
                                        }
                                    case "COL_NAME":
                                        {
                                            aFilter.ColumnName = "ItemName";
                                            break;
                                        }
                                    case "COL_DESCRIPTION":
                                        {
                                            aFilter.ColumnName = "ItemDescription";
                                            break;
                                        }
                                    case "COL_COLOR":
                                        {
                                            aFilter.ColumnName = "ItemColor";
                                            break;
                                        }
                                    case "COL_SIZE":
                                        {
                                            aFilter.ColumnName = "ItemSize";
                                            break;
                                        }
                                    case "COL_FORMULA":
                                        {
                                            aFilter.ColumnName = "ItemFormula";
                                            break;
                                        }
                                    case "COL_INGREDIENTS":
                                        {
                                            aFilter.ColumnName = "ItemIngredients";
                                            break;
                                        }
                                    case "COL_RACK":
                                        {
                                            aFilter.ColumnName = "ItemRack";
                                            break;
                                        }
                                    case "COL_FOR_GNDR_GP":
                                        {
                                            aFilter.ColumnName = "ForGenderGroup";
                                            break;
                                        }
                                    case "COL_FOR_AGE_GP":
                                        {
                                            aFilter.ColumnName = "ForAgeGroup";
                                            break;
                                        }
                                    case "COL_FOR_SEASON":
                                        {
                                            aFilter.ColumnName = "ForSeason";
                                            break;
                                        }
                                    case "COL_QUALITY_GP":
                                        {
                                            aFilter.ColumnName = "QualityGroup";
                                            break;
                                        }
                                    case "COL_SEARCH_TAGS":
                                        {
                                            aFilter.ColumnName = "ItemTags";
                                            break;
                                        }
                                    case "COL_SER_NO1":
                                        {
                                            aFilter.ColumnName = "SerialNumber1";
                                            break;
                                        }
                                    case "COL_SER_NO2":
                                        {
                                            aFilter.ColumnName = "SerialNumber2";
                                            break;
                                        }
                                    case "COL_SER_NO3":
                                        {
                                            aFilter.ColumnName = "SerialNumber3";
                                            break;
                                        }
                                    case "COL_PROPERTY1":
                                        {
                                            aFilter.ColumnName = "Property1";
                                            break;
                                        }
                                    case "COL_PROPERTY2":
                                        {
                                            aFilter.ColumnName = "Property2";
                                            break;
                                        }
                                    case "COL_PROPERTY3":
                                        {
                                            aFilter.ColumnName = "Property3";
                                            break;
                                        }
                                    case "COL_PROPERTY4":
                                        {
                                            aFilter.ColumnName = "Property4";
                                            break;
                                        }
                                    case "COL_PROPERTY5":
                                        {
                                            aFilter.ColumnName = "Property5";
                                            break;
                                        }
                                    case "COL_PROPERTY6":
                                        {
                                            aFilter.ColumnName = "Property6";
                                            break;
                                        }
                                }
                                // Each text filter carries exactly one value: the trimmed text
                                // from its row.
                                aFilter.Values.Add(aColumnValue);
                                this.m_FiltersList.Add(aFilter);
                                // The indexer writes or overwrites the entry, so each column name
                                // keeps one value. For example, "red" typed in the Color row is
                                // stored as FiltersCollection["ItemColor"] = "red".
                                this.m_FilterOptions.FiltersCollection[aFilter.ColumnName] = aColumnValue;
                            }
                        }
                    }
                }
            }
            else
            {
                // With ALL chosen, both results become null, so a caller reading FiltersList or
                // FilterOptions after OK must test for null before using them.
                this.m_FiltersList = null;
                this.m_FilterOptions = null;
            }
            // Setting DialogResult closes a form shown with ShowDialog and returns OK to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closes with Cancel and leaves FiltersList and FilterOptions exactly as they were before
        /// the dialog opened or after the last OK.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region [Controls Events]
        #endregion
    }
}
