/*
 * Holds the state and constructor of a Windows Forms editor for a single item record. The item
 * being edited sits in m_Item, with a separate slot m_ItemFromDb, plus lists for sizes, colors,
 * extra item codes, suppliers and department/section/category groupings. There are also per-tab
 * visit flags and the controls for the price, properties, suppliers, additional codes and
 * conversions tab pages. The constructor applies locale layout, builds the controls, then assigns
 * a fixed keyboard tab order. Callers subscribe to the OK and cancel events declared at the end.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using ElteRio.Common;
using ElteRio.LinkedPOS;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;


namespace ElteRio.LinkedPOS 
{
	public partial class ItemEditorEx : ElteRio.Windows.ThemedForm 
	{ 
		/// <summary>
		/// Backs the ObjectMode property; it is only read or written through that property.
		/// </summary>
		private enObjectMode m_ObjectMode;
		/// <summary>
		/// Created at construction, so _Item returns a real object until a caller assigns a
		/// different one through the setter.
		/// </summary>
		private VMItem m_Item = new VMItem();
		/// <summary>
		/// Starts as null, because nothing in this class assigns it.
		/// </summary>
		private VMItem m_ItemFromDb;

		/// <summary>
		/// These lists, the default supplier and the grouping list all start as null, because
		/// nothing in this class creates them.
		/// </summary>
		List<VMLSTPropertyValues> SizesList;
		List<VMLSTPropertyValues> ColorsList;
		List<VMItemCode> ItemCodesList;

		VMItemSuppliers DefaultSupplier;
		List<VMItemSuppliers> ItemSuppliers;
		List<VMItemDeptSecCatSubCat> ItemDeptSecCatSubCatList;

		/// <summary>
		/// Static, so every ItemEditorEx instance in the process shares the same filter list and
		/// selected filter.
		/// </summary>
		static List<ElteRio.Windows.CFilter> m_ItemsFilters;
		static ElteRio.Windows.CSelectedFilter m_SelectedItemsFilter;

		/// <summary>
		/// Each flag starts as false, because nothing in this class sets any of them.
		/// </summary>
		bool bPropertiesTabVisited;
		bool bSuppliersTabVisited;
		bool bItemCodesTabVisited;
		bool bConversionsTabVisited;

		private System.ComponentModel.IContainer components;
		private ElteRio.Windows.Heading3 lblHeading;
		private ElteRio.Windows.ButtonEx btnSave;
		private ElteRio.Windows.ButtonEx btnClose;
		private ElteRio.Windows.PanelEx pnlLeft;
		private ElteRio.Windows.Separator separator8;
		private ElteRio.Windows.ComboBoxInt32ValueField cboManufacturer;
		private ElteRio.Windows.ComboBoxInt32ValueField cboItemBrand;
		private ElteRio.Windows.ComboBoxInt32ValueField cboItemCategory;
		private ElteRio.Windows.ComboBoxInt32ValueField cboUnitOfMeasure;
		private ElteRio.Windows.Separator separator2;
		private ElteRio.Windows.Separator separator1;
		private ElteRio.Windows.TextBoxField fldItemCode;
		private ElteRio.Windows.ButtonEx btnBarCodePrint;
		private ElteRio.Windows.ImageControl fldPicture;
		private ElteRio.Windows.PanelEx pnlBarcode;
		private ElteRio.Windows.GS128BarcodeField GS128BarcodeControl;
		private ElteRio.Windows.PanelEx pnlRight;
		private ElteRio.Windows.Separator separator11;
		private ElteRio.Windows.Separator separator12;
		private ElteRio.Windows.Separator separator9;
		private ElteRio.Windows.Separator separator10;
		private ElteRio.Windows.TableLayoutPanelEx tblMain;
		private ElteRio.Windows.TableLayoutPanelEx tblButtons;
		private ElteRio.Windows.TableLayoutPanelEx tblItemDetails;
		private ElteRio.Windows.TableLayoutPanelEx tblPrintButton;
		private ElteRio.Windows.Separator separator15;
		private ElteRio.Windows.ComboBoxInt32ValueField cboItemSubCategory;
		private ElteRio.Windows.PanelEx pnlMiddle;
		private ElteRio.Windows.ComboBoxStringValueField cboColor;
		private ElteRio.Windows.Separator separator24;
		private ElteRio.Windows.ComboBoxInt32ValueField cboItemDepartment;
		private ElteRio.Windows.ComboBoxInt32ValueField cboItemSection;
		private ElteRio.Windows.TabControlEx ctrlTab;
		private TabPage PRICE;
		private TabPage PROPERTIES;
		private TableLayoutPanel tblTabPage1;
		private ElteRio.Windows.PanelEx panelEx1;
		private ElteRio.Windows.TextBoxField fldInternationalItemCode;
		private ElteRio.Windows.Separator separator3;
		private ElteRio.Windows.TextBoxField fldInternalItemCode;
		private ElteRio.Windows.Separator separator4;
		private ElteRio.Windows.TextBoxField fldItemShortName;
		private ElteRio.Windows.Separator separator5;
		private ElteRio.Windows.Separator separator29;
		private ElteRio.Windows.Separator separator30;
		private ElteRio.Windows.Separator separator31;
		private ElteRio.Windows.Separator separator32;
		private TableLayoutPanel tblTabPage2;
		private ElteRio.Windows.ComboBoxStringValueField cboSize;
		private ElteRio.Windows.PanelEx panelEx5;
		private ElteRio.Windows.PanelEx panelEx6;
		private ElteRio.Windows.Separator separator6;
		private ElteRio.Windows.Separator separator16;
		private ElteRio.Windows.Separator separator19;
		private ElteRio.Windows.TextBoxField fldRack;
		private ElteRio.Windows.TextBoxField fldItemTags;
		private ElteRio.Windows.NumericField fldSellingPricePerUnit;
		private ElteRio.Windows.NumericField fldPurchasePricePerUnit;
		private ElteRio.Windows.Separator separator7;
		private ElteRio.Windows.PanelEx panelEx7;
		private ElteRio.Windows.NumericField fldPurchaseTaxPercent;
		private ElteRio.Windows.NumericField fldPurchaseTaxAmount;
		private ElteRio.Windows.Separator separator13;
		private ElteRio.Windows.Separator separator14;
		private ElteRio.Windows.NumericField fldPurchasePricePerUnitAfterTax;
		private ElteRio.Windows.Separator separator22;
		private ElteRio.Windows.CheckBoxEx cbPriceInclusiveTax;
		private ElteRio.Windows.CheckBoxEx cbSkipDiscountRules;
		private ElteRio.Windows.Separator separator28;
		private ElteRio.Windows.PanelEx panelEx2;
		private ElteRio.Windows.NumericField fldMargin;
		private ElteRio.Windows.NumericField fldPurchaseDiscountPercent;
		private ElteRio.Windows.Separator separator27;
		private ElteRio.Windows.Separator separator35;
		private ElteRio.Windows.NumericField fldPurchasePriceAfterDiscount;
		private ElteRio.Windows.PanelEx panelEx3;
		private ElteRio.Windows.NumericField fldReOrderLevel;
		private ElteRio.Windows.Separator separator20;
		private ElteRio.Windows.NumericField fldMaximumSellingQuantity;
		private ElteRio.Windows.Separator separator23;
		private ElteRio.Windows.NumericField fldMinimumSellingQuantity;
		private ElteRio.Windows.Separator separator17;
		private ElteRio.Windows.NumericField fldExpiryCheckDays;
		private ElteRio.Windows.Separator separator18;
		private ElteRio.Windows.MultilineField fldDiscription;
		private ElteRio.Windows.Separator separator21;
		private ElteRio.Windows.NumericField fldPurchaseQuantitySize;
		private ElteRio.Windows.TextBoxField fldItemName;
		private ElteRio.Windows.NumericField fldSellingQuantitySize;
		private ElteRio.Windows.Separator separator25;
		private ElteRio.Windows.ComboBoxInt32ValueField cboStatus;
		private ElteRio.Windows.Separator separator26;
		private ElteRio.Windows.NumericField fldPurchaseDiscountAmount;
		private TabPage SUPPLIERS;
		private ElteRio.Windows.PanelEx panelEx4;
		private ElteRio.Windows.GridViewSimple GridSuppliers;
		private TabPage ADDITIONAL_ITEM_CODES;
		private ElteRio.Windows.PanelEx panelEx8;
		private ElteRio.Windows.GridViewSimple GridItemCodes;
		private TabPage CONVERSIONS;
		private TableLayoutPanel tblTabPage5;
		private ElteRio.Windows.PanelEx panelEx10;
		private ElteRio.Windows.BrowseField fldBaseItem;
		private ElteRio.Windows.Separator separator33;
		private ElteRio.Windows.NumericField fldBaseItemQuantity;

		/// <summary>
		/// A plain pass-through to m_ObjectMode, with no validation or change notification.
		/// </summary>
		public enObjectMode ObjectMode
		{
			get { return m_ObjectMode; }
			set { m_ObjectMode = value; }
		}

		/// <summary>
		/// Setting this replaces the reference held in m_Item, so later reads return the caller's
		/// object.
		/// </summary>
		public VMItem _Item
		{
			get { return m_Item;}
			set { m_Item = value;}
		}

		public ItemEditorEx()
        {
			// Runs before InitializeComponent, so at this point only the form itself exists and
			// none of the designer-created child controls have been created yet.
			CLocale.SetLayout(this);
            InitializeComponent();

			// x starts at 0, and each x++ hands out the current value before incrementing. So
			// fldItemCode gets 0, fldInternalItemCode gets 1, and so on. These assignments run
			// after InitializeComponent, so they override any TabIndex the designer set for the
			// listed controls. TabIndex only orders controls among siblings of the same parent
			// container.
			int x=0;
			this.fldItemCode.TabIndex = x++;
			this.fldInternalItemCode.TabIndex = x++;
			this.fldInternationalItemCode.TabIndex = x++;
			this.fldItemName.TabIndex = x++;
			this.fldItemShortName.TabIndex = x++;

			// The unit and classification combos continue the sequence with 5 through 11, from
			// cboUnitOfMeasure to cboManufacturer.
			this.cboUnitOfMeasure.TabIndex = x++;
			this.cboItemDepartment.TabIndex = x++;
			this.cboItemSection.TabIndex = x++;
			this.cboItemCategory.TabIndex=x++;
			this.cboItemSubCategory.TabIndex=x++;
			this.cboItemBrand.TabIndex=x++;
			this.cboManufacturer.TabIndex=x++;

			// The price controls take 12 through 20, ending with cbSkipDiscountRules. Controls not
			// listed anywhere in this sequence, such as fldPurchaseDiscountAmount,
			// fldPurchasePriceAfterDiscount, fldBaseItem and fldBaseItemQuantity, keep whatever
			// TabIndex the designer gave them.
			this.fldPurchasePricePerUnit.TabIndex=x++;
			this.fldPurchaseDiscountPercent.TabIndex=x++;
			this.fldPurchaseTaxPercent.TabIndex=x++;
			this.fldPurchaseTaxAmount.TabIndex=x++;
			this.fldPurchasePricePerUnitAfterTax.TabIndex=x++;
			this.fldPurchaseQuantitySize.TabIndex=x++;
			this.fldSellingPricePerUnit.TabIndex=x++;
			this.cbPriceInclusiveTax.TabIndex=x++;
			this.cbSkipDiscountRules.TabIndex = x++;

			// fldMargin gets 21, placing it directly after the two checkboxes.
			this.fldMargin.TabIndex=x++;

			// The remaining property fields take 22 through 32, with fldDiscription last at 32.
			this.cboStatus.TabIndex=x++;
			this.cboColor.TabIndex=x++;
			this.cboSize.TabIndex=x++;
			this.fldRack.TabIndex=x++;
			this.fldItemTags.TabIndex=x++;
			this.fldMinimumSellingQuantity.TabIndex=x++;
			this.fldMaximumSellingQuantity.TabIndex=x++;
			this.fldSellingQuantitySize.TabIndex=x++;
			this.fldReOrderLevel.TabIndex=x++;
			this.fldExpiryCheckDays.TabIndex=x++;
			this.fldDiscription.TabIndex=x++;

		}


		/// <summary>
		/// Both events are typed by the OKDialog and CancelDialog delegates. Each stays null until
		/// a handler is attached, so any code raising them has to allow for no subscribers.
		/// </summary>
		public event OKDialog OnOKDialog;
		public event CancelDialog OnCancelDialog;
	}
}
