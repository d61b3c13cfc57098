/*
 * Defines a Windows Forms editor for an item and its list of variants, shown through a tabbed form
 * with a variants grid. Field-backed properties let the caller set the working mode, item type and
 * item, and read back the variants list. The constructor must first call InitializeComponent,
 * because every later step uses dgvItemVariants and its columns. It then builds four cell styles
 * for that grid and stores each named column's position in the COL_IDX_ fields.
 */
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    ///  Item Editor form with Variants
    ///</summary>
    public partial class ItemEditorWithVariantsEx : ElteRio.Windows.ThemedForm
    {
        // Flag to determine the working mode i.e. New (Add) or Edit mode 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ElteRio.Common.enObjectMode m_ObjectMode;
        /// <summary>
        /// Backing field for ItemType; the property stores and returns it with no checks.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private enItemType m_ItemType;
        /// <summary>
        /// Backing field for _Item, which the caller may replace at any time through the property
        /// setter.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMItem m_Item;
        /// <summary>
        /// Only readable from outside through _ItemVariants, so any assignment of the list itself
        /// must happen inside this class; until then the property returns null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<VMItem> m_ItemVariants;
        /// <summary>
        /// Starts false as a field default and is not changed by the constructor.
        /// </summary>
        private bool IsItemVraiantsTabVisitedOnce;

        public event OKDialog OnOKDialog;
        public event CancelDialog OnCancelDialog;
        /// <summary>
        /// The setter only stores the value; it neither validates it nor updates any control, so
        /// controls already filled do not follow a later change of mode.
        /// </summary>
        public ElteRio.Common.enObjectMode ObjectMode 
        {
            get { return m_ObjectMode; }
            set { m_ObjectMode = value; }
        }
        public enItemType ItemType
        {
            get { return m_ItemType; }
            set { m_ItemType = value; }
        }
        public VMItem _Item
        {
            get { return m_Item; }
            set { m_Item = value; }
        }

        /// <summary>
        /// Returns the same List instance the form holds, so a caller can add or remove entries
        /// even though the property has no setter.
        /// </summary>
        public List<VMItem> _ItemVariants
        {
            get { return m_ItemVariants; }
        }

        /// <summary>
        /// These four lists start empty rather than null, so code can add to them or enumerate them
        /// without a null check.
        /// </summary>
        private List<string> ForAgeGroupList = new List<string>();
        private List<string> ForGenderGroupList = new List<string>();
        private List<string> ForSeasonList = new List<string>();
        private List<string> QualityGroupList = new List<string>();

        /// <summary>
        /// No initializer, so both lists stay null until assigned.
        /// </summary>
        private List<VMLSTPropertyValues> SizesList;
        private List<VMLSTPropertyValues> ColorsList;

        /// <summary>
        /// Created in the constructor rather than by InitializeComponent, and kept as fields so
        /// each style object stays referenced by the form as well as by the grid.
        /// </summary>
        private System.Windows.Forms.DataGridViewCellStyle columnHeadersDefaultCellStyle;
        private System.Windows.Forms.DataGridViewCellStyle defaultCellStyle;
        private System.Windows.Forms.DataGridViewCellStyle alternatingRowsDefaultCellStyle;
        private System.Windows.Forms.DataGridViewCellStyle rowsDefaultCellStyle;

        /// <summary>
        /// No initializer, so it stays null until assigned.
        /// </summary>
        private VMItemCodeTemplates m_ItemCodeTemplate;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Controls below are created by InitializeComponent; the constructor dereferences
        /// dgvItemVariants, so that call must create it or construction fails with a
        /// NullReferenceException.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.ButtonEx btnSave;
        private ElteRio.Windows.ButtonEx btnClose;
        private ElteRio.Windows.TabControlEx ctrlTab;
        private System.Windows.Forms.TabPage tabItemDetails;
        private System.Windows.Forms.TabPage tabItemVariants;
        private System.Windows.Forms.TableLayoutPanel tblItemDetails;
        private ElteRio.Windows.PanelEx pnlRow1;
        private ElteRio.Windows.PanelEx pnlRow2;
        private ElteRio.Windows.PanelEx pnlRow3;
        private ElteRio.Windows.Separator separator1;
        private ElteRio.Windows.TextBoxField fldItemName;
        private ElteRio.Windows.Separator separator2;
        private ElteRio.Windows.TextBoxField fldDescription;
        private ElteRio.Windows.Separator separator3;
        private ElteRio.Windows.ComboBoxInt32ValueField cboUnitOfMeasure;
        private ElteRio.Windows.Separator separator4;
        private ElteRio.Windows.NumericField fldSellingPricePerUnit;
        private ElteRio.Windows.CheckBoxEx cbPriceInclusiveTax;
        private ElteRio.Windows.Separator separator5;
        private ElteRio.Windows.NumericField fldMinimumSellingQuantity;
        private ElteRio.Windows.Separator separator6;
        private ElteRio.Windows.NumericField fldMaximumSellingQuantity;
        private ElteRio.Windows.Separator separator7;
        private ElteRio.Windows.NumericField fldReOrderLevel;
        private ElteRio.Windows.Separator separator8;
        private ElteRio.Windows.NumericField fldDefaultSettingQuantity;
        private ElteRio.Windows.ComboBoxInt32ValueFieldEx cboItemCategory;
        private ElteRio.Windows.Separator separator9;
        private ElteRio.Windows.ComboBoxInt32ValueFieldEx cboItemSubCategory;
        private ElteRio.Windows.Separator separator10;
        private ElteRio.Windows.ComboBoxInt32ValueFieldEx cboItemBrand;
        private ElteRio.Windows.Separator separator11;
        private ElteRio.Windows.ComboBoxInt32ValueFieldEx cboManufacturer;
        private ElteRio.Windows.Separator separator12;
        private ElteRio.Windows.ComboBoxStringValueField cboForGenderGroup;
        private ElteRio.Windows.Separator separator13;
        private ElteRio.Windows.ComboBoxStringValueField cboForAgeGroup;
        private ElteRio.Windows.Separator separator14;
        private ElteRio.Windows.ComboBoxStringValueField cboForSeason;
        private ElteRio.Windows.Separator separator15;
        private ElteRio.Windows.ComboBoxStringValueField cboQualityGroup;
        private ElteRio.Windows.PanelEx pnlSizes;
        private System.Windows.Forms.CheckedListBox lbSizes;
        private ElteRio.Windows.Separator separator16;
        private ElteRio.Windows.PanelEx pnlColor;
        private System.Windows.Forms.CheckedListBox lbColors;
        private ElteRio.Windows.Separator separator17;
        private ElteRio.Windows.TextBoxField fldSearchTags;
        private ElteRio.Windows.Separator separator18;
        private ElteRio.Windows.TextBoxField fldProperty1;
        private ElteRio.Windows.TextBoxField fldProperty2;
        private ElteRio.Windows.Separator separator20;
        private ElteRio.Windows.TextBoxField fldProperty3;
        private ElteRio.Windows.PanelEx pnlItemVariants;
        private System.Windows.Forms.DataGridView dgvItemVariants;
        private ElteRio.Windows.CheckBoxEx cbIncludePropertyNameInItemName;
        private ElteRio.Windows.CheckBoxEx cbIncludePropertyCodeInItemName;
        private ElteRio.Windows.CheckBoxEx cbIncludePropertyCodeInItemCode;
        private ElteRio.Windows.Separator separator21;
        private ElteRio.Windows.ComboBoxStringValueField cboItemSizeGroups;
        private ElteRio.Windows.Separator separator22;
        private ElteRio.Windows.Separator separator19;
        private ElteRio.Windows.Separator separator23;
        private ElteRio.Windows.ComboBoxStringValueField cboItemColorGroups;
        public ElteRio.Windows.TextBoxFieldEx fldItemCommonCode;
        private System.Windows.Forms.ToolStrip toolbarSizes;
        private System.Windows.Forms.ToolStripTextBox txtSizeLookup;
        private System.Windows.Forms.ToolStrip toolbarColors;
        private System.Windows.Forms.ToolStripTextBox txtColorLookup;
        private System.Windows.Forms.ToolStripButton btnNewSize;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnNewColor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private ElteRio.Windows.BrowseField fldImage;
        /// <summary>
        /// The constructor finds these columns by their Name property, not by these field names, so
        /// renaming a column's Name to anything other than the looked-up string (for example
        /// COL_DELETE) breaks the index lookup.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn COL_DELETE;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_CODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_UOM;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_SELL_PRICE;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_CATEGORY;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_SUBCATEGORY;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_BRAND;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_MANUFACTURER;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_SIZE;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_COLOR;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_FOR_GNDR_GP;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_FOR_AGE_GP;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_FOR_SEASON;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_QUALITY_GP;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_DESCRIPTION;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_SEARCH_TAGS;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_PROPERTY1;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_PROPERTY2;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_PROPERTY3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn COL_SKIP_DISCOUNT_RULES;


        /// <summary>
        /// Typed as the IRuleset interface and created together with the form, so it is not null
        /// once the constructor has run.
        /// </summary>
        private IRuleset m_RulesetClothing = new CRulesetBase();
        /// <summary>
        /// The OrdinalIgnoreCase comparer makes keys differing only in letter case the same entry:
        /// storing "XL" and then "xl" through the indexer leaves one entry holding the second
        /// CheckState, while calling Add with both throws ArgumentException.
        /// </summary>
        Dictionary<string, CheckState> SizesCollection = new Dictionary<string, CheckState>(StringComparer.OrdinalIgnoreCase);
        Dictionary<string, CheckState> ColorsCollection = new Dictionary<string, CheckState>(StringComparer.OrdinalIgnoreCase);

        public ItemEditorWithVariantsEx()
        {
            // Must run before anything else here, because the styling and column lookups below
            // read controls it creates.
            InitializeComponent();

            // Header style uses an 11 point font, one size above the cell font, and wraps text so
            // a long header label breaks onto more than one line instead of being cut.
            this.columnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.columnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.columnHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
            this.columnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Arial", 11F);
            this.columnHeadersDefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.columnHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.columnHeadersDefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.columnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvItemVariants.ColumnHeadersDefaultCellStyle = this.columnHeadersDefaultCellStyle;
            // Sets the header row height to 26 pixels after the header style is assigned.
            this.dgvItemVariants.ColumnHeadersHeight = 26;

            // Base style for every grid cell, with a 10 point font and wrapping off so long values
            // stay on one line.
            this.defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.defaultCellStyle.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.defaultCellStyle.Font = new System.Drawing.Font("Arial", 10F);
            this.defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvItemVariants.DefaultCellStyle = this.defaultCellStyle;

            // Applies only to rows with an odd index and takes precedence over
            // RowsDefaultCellStyle for them: row 1 shows Azure background with ControlText, while
            // row 0 keeps the dark gray text set in rowsDefaultCellStyle.
            this.alternatingRowsDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.alternatingRowsDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.alternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Azure;
            this.alternatingRowsDefaultCellStyle.Font = new System.Drawing.Font("Arial", 10F);
            this.alternatingRowsDefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.alternatingRowsDefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.alternatingRowsDefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.alternatingRowsDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvItemVariants.AlternatingRowsDefaultCellStyle = this.alternatingRowsDefaultCellStyle;

            // Applies to all rows; on even-indexed rows its values win over DefaultCellStyle, and
            // on odd-indexed rows the alternating style above overrides them.
            this.rowsDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.rowsDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.rowsDefaultCellStyle.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.rowsDefaultCellStyle.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Opaque dark gray (red, green and blue all 64), so even-indexed rows show text
            // lighter than the ControlText used in the alternating rows.
            this.rowsDefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(64,64,64);
            this.rowsDefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.rowsDefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.rowsDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvItemVariants.RowsDefaultCellStyle = this.rowsDefaultCellStyle;

            // Caches each column's position in the Columns collection so later code can address
            // cells by number; a missing Name makes the indexer return null and the .Index access
            // throw.
            COL_IDX_DELETE_IMAGE = dgvItemVariants.Columns["COL_DELETE"].Index;
            // Index is the collection position, not DisplayIndex, so it stays valid if the user
            // drags columns to a new order, but it is not recomputed if columns are added or
            // removed later.
            COL_IDX_ITEM_CODE = dgvItemVariants.Columns["COL_CODE"].Index;
            COL_IDX_ITEM_NAME = dgvItemVariants.Columns["COL_NAME"].Index;
            COL_IDX_ITEM_DESCRIPTION = dgvItemVariants.Columns["COL_DESCRIPTION"].Index;
            COL_IDX_SELLING_PRICE = dgvItemVariants.Columns["COL_SELL_PRICE"].Index;
            COL_IDX_SIZE = dgvItemVariants.Columns["COL_SIZE"].Index;
            COL_IDX_COLOR = dgvItemVariants.Columns["COL_COLOR"].Index;
            COL_IDX_FOR_GNDR_GP = dgvItemVariants.Columns["COL_FOR_GNDR_GP"].Index;
            COL_IDX_FOR_AGE_GP = dgvItemVariants.Columns["COL_FOR_AGE_GP"].Index;
            COL_IDX_FOR_SEASON = dgvItemVariants.Columns["COL_FOR_SEASON"].Index;
            COL_IDX_QUALITY_GP = dgvItemVariants.Columns["COL_QUALITY_GP"].Index;
            COL_IDX_SEARCH_TAGS = dgvItemVariants.Columns["COL_SEARCH_TAGS"].Index;
            // The three property columns are cached like the others; COL_UOM, COL_CATEGORY,
            // COL_SUBCATEGORY, COL_BRAND and COL_MANUFACTURER get no cached index in this
            // constructor.
            COL_IDX_PROPERTY1 = dgvItemVariants.Columns["COL_PROPERTY1"].Index;
            COL_IDX_PROPERTY2 = dgvItemVariants.Columns["COL_PROPERTY2"].Index;
            COL_IDX_PROPERTY3 = dgvItemVariants.Columns["COL_PROPERTY3"].Index;
            // The last lookup targets the check box column, so the cell at this index holds a
            // check box value rather than text.
            COL_IDX_SKIP_DISC_RULES = dgvItemVariants.Columns["COL_SKIP_DISCOUNT_RULES"].Index;
        }
    }
}
