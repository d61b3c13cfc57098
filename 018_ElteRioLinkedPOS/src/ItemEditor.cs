/*
 * Provides a themed item-editing form that exposes OK and cancel events, keeps the item being
 * edited in a view-model property alongside an object mode, and declares the grids, combo boxes
 * and fields spread over its tab pages. The constructor applies the locale layout, then builds the
 * controls, then numbers their tab order from one running counter so keyboard focus follows the
 * listed sequence. The ObjectMode and _Item properties only read and write their backing fields,
 * so whatever a caller assigns is stored exactly as given.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.MachineLearning;
using ElteRio.MessagingCommon;
using ElteRio.Windows;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class ItemEditor : ThemedForm
    {
        /// <summary>
        /// Handlers must match the OKDialog delegate signature; an event with no subscribers is
        /// null, so any code raising it has to check for that first.
        /// </summary>
        public event OKDialog OnOKDialog;

        public event CancelDialog OnCancelDialog;

        /// <summary>
        /// These are static, so the filter list and the selected filter are shared by every
        /// ItemEditor instance rather than being reset for each new form.
        /// </summary>
        static List<CFilter> m_ItemsFilters;
        static CSelectedFilter m_SelectedItemsFilter;

        /// <summary>
        /// DebuggerBrowsableState.Never hides this backing field from the debugger's variable
        /// windows, leaving the ObjectMode property as the visible entry.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private enObjectMode m_ObjectMode;
        /// <summary>
        /// No validation or change notification happens here, so setting a mode does not by itself
        /// update any control on the form.
        /// </summary>
        public enObjectMode ObjectMode
        {
            get
            {
                return this.m_ObjectMode;
            }
            set
            {
                this.m_ObjectMode = value;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private VMItem m_Item = new VMItem() { };
        public VMItem _Item
        {
            get
            {
                return this.m_Item;
            }
            set
            {
                this.m_Item = value;
            }
        }

        /// <summary>
        /// Both start empty, null and zero, and the constructor leaves them at those values.
        /// </summary>
        VMItem m_ItemFromDb = null;
        int m_SequenceNumber = 0;
        private List<VMLSTPropertyValues> SizesList;
        private List<VMLSTPropertyValues> ColorsList;
        private List<VMItemCode> ItemCodesList;
        private VMItemSuppliers DefaultSupplier;
        private List<VMItemSuppliers> ItemSuppliers;
        private List<VMItemDeptSecCatSubCat> ItemDeptSecCatSubCatList;
        private bool bPropertiesTabVisited;
        private bool bSuppliersTabVisited;
        private bool bItemCodesTabVisited;
        private bool bConversionsTabVisited;

        private System.ComponentModel.IContainer components;
        private Heading3 lblHeading;
        private ButtonEx btnSave;
        private ButtonEx btnClose;
        private PanelEx pnlLeft;
        private Separator separator8;
        private ComboBoxInt32ValueField cboManufacturer;
        private ComboBoxInt32ValueField cboItemBrand;
        private ComboBoxInt32ValueField cboItemCategory;
        private ComboBoxInt32ValueField cboUnitOfMeasure;
        private Separator separator2;
        private Separator separator1;
        private TextBoxField fldItemCode;
        private ButtonEx btnBarCodePrint;
        private ImageControl fldPicture;
        private PanelEx pnlBarcode;
        private GS128BarcodeField GS128BarcodeControl;
        private PanelEx pnlRight;
        private Separator separator11;
        private Separator separator12;
        private Separator separator9;
        private Separator separator10;
        private TableLayoutPanelEx tblMain;
        private TableLayoutPanelEx tblButtons;
        private TableLayoutPanelEx tblItemDetails;
        private TableLayoutPanelEx tblPrintButton;
        private Separator separator15;
        private ComboBoxInt32ValueField cboItemSubCategory;
        private PanelEx pnlMiddle;
        private ComboBoxStringValueField cboColor;
        private Separator separator24;
        private ComboBoxInt32ValueField cboItemDepartment;
        private ComboBoxInt32ValueField cboItemSection;
        private TabControlEx ctrlTab;
        private TabPage GENERAL;
        private TabPage PROPERTIES;
        private TableLayoutPanel tblTabPage1;
        private TextBoxField fldInternationalItemCode;
        private Separator separator3;
        private TextBoxField fldInternalItemCode;
        private Separator separator4;
        private TextBoxField fldItemShortName;
        private Separator separator5;
        private Separator separator29;
        private Separator separator30;
        private Separator separator31;
        private Separator separator32;
        private TableLayoutPanel tblTabPage2;
        private ComboBoxStringValueField cboSize;
        private PanelEx panelEx5;
        private PanelEx panelEx6;
        private Separator separator6;
        private Separator separator16;
        private Separator separator19;
        private TextBoxField fldRack;
        private TextBoxField fldItemTags;
        private NumericField fldSellingPricePerUnit;
        private PanelEx panelEx7;
        private Separator separator14;
        private CheckBoxEx cbPriceInclusiveTax;
        private CheckBoxEx cbSkipDiscountRules;
        private Separator separator28;
        private PanelEx panelEx3;
        private NumericField fldReOrderLevel;
        private Separator separator20;
        private NumericField fldMaximumSellingQuantity;
        private Separator separator23;
        private NumericField fldMinimumSellingQuantity;
        private Separator separator17;
        private NumericField fldExpiryCheckDays;
        private Separator separator18;
        private MultilineField fldDiscription;
        private TextBoxField fldItemName;
        private NumericField fldSellingQuantitySize;
        private Separator separator25;
        private ComboBoxInt32ValueField cboStatus;
        private TabPage SUPPLIERS;
        private PanelEx panelEx4;
        private GridViewSimple GridSuppliers;
        private TabPage ADDITIONAL_ITEM_CODES;
        private PanelEx panelEx8;
        private GridViewSimple GridItemCodes;
        private TabPage CONVERSIONS;
        private TableLayoutPanel tblTabPage5;
        private PanelEx panelEx10;
        private BrowseField fldBaseItem;
        private Separator separator33;
        private NumericField fldBaseItemQuantity;
        private PanelEx panelEx1;
        private PanelEx panelEx2;
        private ComboBoxStringValueField cboForGenderGroup;
        private Separator separator7;
        private ComboBoxStringValueField cboForAgeGroup;
        private ComboBoxStringValueField cboForSeason;
        private Separator separator13;
        private ComboBoxStringValueField cboQualityGroup;
        private Separator separator21;
        private Separator separator22;
        private Separator separator26;
        private Separator separator27;
        private TextBoxField fldSequenceNumber;
        private TextBoxField fldSerialNumber1;
        private Separator separator34;
        private TextBoxField fldSerialNumber2;
        private Separator separator35;
        private TextBoxField fldProperty1;
        private Separator separator36;
        private TextBoxField fldProperty2;

        public ItemEditor()
        {
            // SetLayout receives the form before InitializeComponent runs, so it acts on the form
            // before the tab-order code below touches any control field.
            CLocale.SetLayout(this);
            // This must come before the TabIndex assignments: the control fields have no
            // initializers, so reading them while still unassigned would throw a
            // NullReferenceException.
            this.InitializeComponent();

            // Post-increment gives each control the current value and then advances it.
            // fldSequenceNumber gets 0, fldItemCode gets 1, and so on down to cboStatus at 22.
            // TabIndex only orders focus among siblings in the same parent, so these numbers rank
            // controls within each panel or tab page, and one continuous count keeps that order
            // consistent wherever a control sits.
            int nTabIndex = 0;
            fldSequenceNumber.TabIndex = nTabIndex++;
            fldItemCode.TabIndex = nTabIndex++;
            fldInternalItemCode.TabIndex = nTabIndex++;
            fldInternationalItemCode.TabIndex = nTabIndex++;
            fldItemName.TabIndex = nTabIndex++;
            fldItemShortName.TabIndex = nTabIndex++;
            cboUnitOfMeasure.TabIndex = nTabIndex++;
            cboItemDepartment.TabIndex = nTabIndex++;
            cboItemSection.TabIndex = nTabIndex++;
            cboItemCategory.TabIndex = nTabIndex++;
            cboItemSubCategory.TabIndex = nTabIndex++;
            cboItemBrand.TabIndex = nTabIndex++;
            cboManufacturer.TabIndex = nTabIndex++;
            fldSellingPricePerUnit.TabIndex = nTabIndex++;
            cbPriceInclusiveTax.TabIndex = nTabIndex++;
            cbSkipDiscountRules.TabIndex = nTabIndex++;
            fldExpiryCheckDays.TabIndex = nTabIndex++;
            fldReOrderLevel.TabIndex = nTabIndex++;
            fldMinimumSellingQuantity.TabIndex = nTabIndex++;
            fldMaximumSellingQuantity.TabIndex = nTabIndex++;
            fldSellingQuantitySize.TabIndex = nTabIndex++;
            fldDiscription.TabIndex = nTabIndex++;
            cboStatus.TabIndex = nTabIndex++;

            // The counter carries on from 23 rather than restarting, so cboColor through
            // fldProperty2 take 23 to 34 and come after every field above; inserting a control
            // anywhere in the list shifts each later number up by one.
            cboColor.TabIndex = nTabIndex++;
            cboSize.TabIndex = nTabIndex++;
            cboForGenderGroup.TabIndex = nTabIndex++;
            cboForAgeGroup.TabIndex = nTabIndex++;
            cboForSeason.TabIndex = nTabIndex++;
            cboQualityGroup.TabIndex = nTabIndex++;
            fldRack.TabIndex = nTabIndex++;
            fldItemTags.TabIndex = nTabIndex++;
            fldSerialNumber1.TabIndex = nTabIndex++;
            fldSerialNumber2.TabIndex = nTabIndex++;
            fldProperty1.TabIndex = nTabIndex++;
            fldProperty2.TabIndex = nTabIndex++;
        }
    }
}
