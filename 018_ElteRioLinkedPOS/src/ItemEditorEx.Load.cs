/*
 * Fills the item editor when it loads and keeps its barcode preview and supplier grid in step with
 * what the user types. On load, every lookup combo is filled from the LinkedPOS client cache, and
 * the Size and Color lists are filled from property values fetched by name. The form then takes
 * one of two paths. The create path issues a temporary sequence number, builds a prefixed internal
 * code and can prefill fields from m_Item. The update path copies every field from m_Item and also
 * fetches the stored item, its suppliers and its extra codes. The supplier grid handlers reload
 * rows through GetItemSuppliers, block duplicate accounts and track the default supplier in
 * DefaultSupplier.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using ElteRio.Windows;
using TenTec.Windows.iGridLib;

namespace ElteRio.LinkedPOS
{
	public partial class ItemEditorEx : ThemedForm
	{
		private void ItemEditor_Load(object sender, EventArgs e)
		{
			// Returning early means no cache or service calls run while the form is hosted by the
			// designer.
			if (base.DesignMode)
			{
				return;
			}
			// The minimum selling quantity's lower bound comes from the configured number of
			// decimal places for quantities, so it follows the locale setting.
			this.fldMinimumSellingQuantity._MinimumValue = CGlobal.GetMinimumValue(CLocale.DigitsAfterDecimalInQuantity);
			// Every combo entry keeps Txt as its text, Val as its integer value and the cache
			// entry as its Tag. The later _SelectedValue assignments pick entries by these integer
			// ids.
			foreach (VMCacheIntItem item in CClientContext.Current.LinkedPOS.Cache.UnitOfMeasures)
			{
				this.cboUnitOfMeasure.AddItem(new CListBoxInt32Item
				{
					Text = item.Txt,
					Value = item.Val,
					Tag = item
				});
			}
			// With this setting on, only departments are filled here and the linked
			// department/section/category/subcategory list is fetched into
			// ItemDeptSecCatSubCatList. The section, category and subcategory combos are not
			// filled by this method on that path.
			if (CRuntimeSettings.LinkedItemDeptSecCatSubCat)
			{
				CClientContext.Current.LinkedPOS.GetItemDeptSecCatSubCatList(ref this.ItemDeptSecCatSubCatList, null);
				foreach (VMCacheIntItem department in CClientContext.Current.LinkedPOS.Cache.Departments)
				{
					this.cboItemDepartment.AddItem(new CListBoxInt32Item
					{
						Text = department.Txt,
						Value = department.Val,
						Tag = department
					});
				}
			}
			else
			{
				foreach (VMCacheIntItem department in CClientContext.Current.LinkedPOS.Cache.Departments)
				{
					this.cboItemDepartment.AddItem(new CListBoxInt32Item
					{
						Text = department.Txt,
						Value = department.Val,
						Tag = department
					});
				}
				foreach (VMCacheIntItem section in CClientContext.Current.LinkedPOS.Cache.Sections)
				{
					this.cboItemSection.AddItem(new CListBoxInt32Item
					{
						Text = section.Txt,
						Value = section.Val,
						Tag = section
					});
				}
				foreach (VMCacheIntItem category in CClientContext.Current.LinkedPOS.Cache.Categories)
				{
					this.cboItemCategory.AddItem(new CListBoxInt32Item
					{
						Text = category.Txt,
						Value = category.Val,
						Tag = category
					});
				}
				foreach (VMCacheIntItem subCategory in CClientContext.Current.LinkedPOS.Cache.SubCategories)
				{
					this.cboItemSubCategory.AddItem(new CListBoxInt32Item
					{
						Text = subCategory.Txt,
						Value = subCategory.Val,
						Tag = subCategory
					});
				}
			}
			foreach (VMCacheIntItem brand in CClientContext.Current.LinkedPOS.Cache.Brands)
			{
				this.cboItemBrand.AddItem(new CListBoxInt32Item
				{
					Text = brand.Txt,
					Value = brand.Val,
					Tag = brand
				});
			}
			foreach (VMCacheIntItem manufacturer in CClientContext.Current.LinkedPOS.Cache.Manufacturers)
			{
				this.cboManufacturer.AddItem(new CListBoxInt32Item
				{
					Text = manufacturer.Txt,
					Value = manufacturer.Val,
					Tag = manufacturer
				});
			}
			foreach (VMCacheIntItem status in CClientContext.Current.LinkedPOS.Cache.Statuses)
			{
				this.cboStatus.AddItem(new CListBoxInt32Item
				{
					Text = status.Txt,
					Value = status.Val,
					Tag = status
				});
			}
			// Size and Color entries show "value (code)", so value "XL" with code "X1" displays
			// "XL (X1)". Their Value is the plain PropertyValue string, which is what ItemSize and
			// ItemColor are matched against. A null or empty list leaves the combo empty.
			CClientContext.Current.LinkedPOS.GetPropertyValuesList("Size", ref this.SizesList, null);
			if (this.SizesList?.Count > 0)
			{
				foreach (VMLSTPropertyValues size in this.SizesList)
				{
					this.cboSize.AddItem(new CListBoxStringItem
					{
						Text = string.Format("{0} ({1})", size.PropertyValue, size.PropertyCode),
						Value = size.PropertyValue,
						Tag = size
					});
				}
			}
			CClientContext.Current.LinkedPOS.GetPropertyValuesList("Color", ref this.ColorsList, null);
			if (this.ColorsList?.Count > 0)
			{
				foreach (VMLSTPropertyValues color in this.ColorsList)
				{
					this.cboColor.AddItem(new CListBoxStringItem
					{
						Text = string.Format("{0} ({1})", color.PropertyValue, color.PropertyCode),
						Value = color.PropertyValue,
						Tag = color
					});
				}
			}
			base.ActiveControl = this.fldItemCode;
			// ObjectMode 0 takes the create path, which ends in its own return. Any other value
			// falls through to the update path.
			if (this.ObjectMode == 0)
			{
				base.Text = CLocale.GetTextByName("NEW_ITEM");
				this.lblHeading.Text = "NEW_ITEM";
				this.m_Item.Action = enAction.Create;
				int nextNumber = 0;
				// nextNumber starts at 0 and keeps that value unless the call writes one back
				// through the ref parameter.
				CClientContext.Current.LinkedPOS.GetTemporaryNextItemSequenceNumber(ref nextNumber);
				this.fldItemCode._Value = nextNumber.ToString();
				// The internal code is padded to 12 characters in total. For example, prefix "IT"
				// gives padLength 10, and nextNumber 57 then gives "IT0000000057". A prefix longer
				// than 12 characters makes padLength negative, and PadLeft rejects a negative
				// width with ArgumentOutOfRangeException.
				int padLength = 12 - CRuntimeSettings.ItemInternalCodePrefix.Length;
				this.fldInternalItemCode._Value = CRuntimeSettings.ItemInternalCodePrefix + nextNumber.ToString().PadLeft(padLength, '0');
				// Prefill runs only when m_Item already has an id plus a code or a name, as when
				// starting a new item from an existing one. Otherwise the new form stays mostly
				// blank.
				if (!string.IsNullOrWhiteSpace(this.m_Item.ItemIdPK) && (!string.IsNullOrWhiteSpace(this.m_Item.ItemCode) || !string.IsNullOrWhiteSpace(this.m_Item.ItemName)))
				{
					// Item code and barcode are set from m_Item and then overwritten with
					// nextNumber, so the prefilled item ends up with the new sequence number as
					// its code.
					this.fldItemCode._Value = this.m_Item.ItemCode;
					this.GS128BarcodeControl.Code = this.m_Item.ItemCode;
					this.fldItemCode._Value = nextNumber.ToString();
					this.GS128BarcodeControl.Code = nextNumber.ToString();
					this.fldItemName._Value = this.m_Item.ItemName;
					this.fldItemShortName._Value = this.m_Item.ItemShortName;
					// Each nullable foreign key is applied only when it has a value. Missing keys
					// leave the combo on whatever it showed before.
					if (this.m_Item.UnitOfMeasureIdFK.HasValue)
					{
						this.cboUnitOfMeasure._SelectedValue = this.m_Item.UnitOfMeasureIdFK.Value;
					}
					if (this.m_Item.DepartmentIdFK.HasValue)
					{
						this.cboItemDepartment._SelectedValue = this.m_Item.DepartmentIdFK.Value;
					}
					if (this.m_Item.SectionIdFK.HasValue)
					{
						this.cboItemSection._SelectedValue = this.m_Item.SectionIdFK.Value;
					}
					if (this.m_Item.CategoryIdFK.HasValue)
					{
						this.cboItemCategory._SelectedValue = this.m_Item.CategoryIdFK.Value;
					}
					if (this.m_Item.SubCategoryIdFK.HasValue)
					{
						this.cboItemSubCategory._SelectedValue = this.m_Item.SubCategoryIdFK.Value;
					}
					if (this.m_Item.BrandIdFK.HasValue)
					{
						this.cboItemBrand._SelectedValue = this.m_Item.BrandIdFK.Value;
					}
					if (this.m_Item.ManufacturerIdFK.HasValue)
					{
						this.cboManufacturer._SelectedValue = this.m_Item.ManufacturerIdFK.Value;
					}
					// The five purchase handlers are detached while the stored purchase values are
					// written, so no per-field recalculation runs. CalculatePurchasePrice then
					// derives the after-tax price and tax amount once. The -= and += lists must
					// stay paired, or a handler would be lost or attached twice.
					this.fldPurchasePricePerUnit._OnValueChanged -= this.fldPurchasePricePerUnit__OnValueChanged;
					this.fldPurchaseDiscountPercent._OnValueChanged -= this.fldPurchaseDiscountPercent__OnValueChanged;
					this.fldPurchasePricePerUnitAfterTax._OnValueChanged -= this.fldPurchasePricePerUnitAfterTax__OnValueChanged;
					this.fldPurchaseTaxPercent._OnValueChanged -= this.fldPurchaseTaxPercent__OnValueChanged;
					this.fldPurchaseTaxAmount._OnValueChanged -= this.fldPurchaseTaxAmount__OnValueChanged;
					this.fldPurchasePricePerUnit._Value = this.m_Item.PurchasePricePerUnit;
					this.fldPurchaseDiscountPercent._Value = this.m_Item.PurchasePriceDiscountPercent;
					this.fldPurchaseTaxPercent._Value = this.m_Item.PurchasePriceTaxPercent;
					this.fldPurchaseQuantitySize._Value = this.m_Item.DefaultPurchaseQuantity;
					this.CalculatePurchasePrice(updatePriceAfterTax: true, updateTaxAmount: true);
					this.fldPurchasePricePerUnit._OnValueChanged += this.fldPurchasePricePerUnit__OnValueChanged;
					this.fldPurchaseDiscountPercent._OnValueChanged += this.fldPurchaseDiscountPercent__OnValueChanged;
					this.fldPurchasePricePerUnitAfterTax._OnValueChanged += this.fldPurchasePricePerUnitAfterTax__OnValueChanged;
					this.fldPurchaseTaxPercent._OnValueChanged += this.fldPurchaseTaxPercent__OnValueChanged;
					this.fldPurchaseTaxAmount._OnValueChanged += this.fldPurchaseTaxAmount__OnValueChanged;
					this.fldSellingPricePerUnit._Value = this.m_Item.SellingPricePerUnit;
					this.fldMinimumSellingQuantity._Value = this.m_Item.MinimumSellingQuantity;
					this.fldMaximumSellingQuantity._Value = this.m_Item.MaximumSellingQuantity;
					this.fldSellingQuantitySize._Value = this.m_Item.DefaultSellingQuantity;
					this.fldReOrderLevel._Value = this.m_Item.ReOrderLevel;
					// Only bit 0 of PriceInclusiveTaxes is tested: 3 checks the box, while 2
					// leaves it unchecked.
					this.cbPriceInclusiveTax.Checked = (this.m_Item.PriceInclusiveTaxes & 1) == 1;
					// A null size or color becomes "", which selects no list value unless one
					// equals the empty string.
					this.cboSize._SelectedValue = (this.m_Item.ItemSize ?? "");
					this.cboColor._SelectedValue = (this.m_Item.ItemColor ?? "");
					this.fldItemTags._Value = this.m_Item.ItemTags;
					this.fldRack._Value = this.m_Item.ItemRack;
					// For a composed item, the base item is looked up in the cached sellable items
					// by BaseItemIdFK. If nothing is found, the base item fields and quantity stay
					// empty.
					if (this.m_Item.IsComposedItem)
					{
						VMItem vMItem = CAppExtensionMethods.GetAllSellableItemsAndProductsById(CClientContext.Current.LinkedPOS.Cache, this.m_Item.BaseItemIdFK);
						if (vMItem != null)
						{
							this.fldBaseItem._Value = vMItem.ItemName;
							this.fldBaseItem._ValueId = vMItem.ItemIdPK;
							this.fldBaseItemQuantity._Value = this.m_Item.BaseItemQuantity;
						}
					}
					this.fldDiscription._Value = this.m_Item.ItemDescription;
					this.cboStatus._SelectedValue = this.m_Item.StatusIdFK;
					this.fldExpiryCheckDays._Value = this.m_Item.ExpiryCheckDays;
					// A null SkipDiscountRules, or any value other than 1, leaves the box
					// unchecked.
					this.cbSkipDiscountRules.Checked = (this.m_Item.SkipDiscountRules.HasValue && this.m_Item.SkipDiscountRules.Value == 1);
					if (this.m_Item.DefaultImage != null)
					{
						this.fldPicture._ImageData = this.m_Item.DefaultImage;
					}
				}
				// Every new item starts with status 1, even when a prefilled StatusIdFK was
				// applied just above.
				this.cboStatus._SelectedValue = 1;
				return;
			}
			base.Text = CLocale.GetTextByName("UPDATE_ITEM");
			this.lblHeading.Text = "UPDATE_ITEM";
			// The stored item is loaded into m_ItemFromDb, while the form fields below are filled
			// from m_Item.
			CClientContext.Current.LinkedPOS.GetItemOnly(this.m_Item.ItemIdPK, ref this.m_ItemFromDb);
			this.m_Item.Action = enAction.Edit;
			this.fldItemCode._Value = this.m_Item.ItemCode;
			this.fldInternationalItemCode._Value = this.m_Item.InternationalItemCode;
			this.fldInternalItemCode._Value = this.m_Item.InternalItemCode;
			this.GS128BarcodeControl.Code = this.m_Item.ItemCode;
			this.fldItemName._Value = this.m_Item.ItemName;
			this.fldItemShortName._Value = this.m_Item.ItemShortName;
			if (this.m_Item.UnitOfMeasureIdFK.HasValue)
			{
				this.cboUnitOfMeasure._SelectedValue = this.m_Item.UnitOfMeasureIdFK.Value;
			}
			if (this.m_Item.DepartmentIdFK.HasValue)
			{
				this.cboItemDepartment._SelectedValue = this.m_Item.DepartmentIdFK.Value;
			}
			if (this.m_Item.SectionIdFK.HasValue)
			{
				this.cboItemSection._SelectedValue = this.m_Item.SectionIdFK.Value;
			}
			if (this.m_Item.CategoryIdFK.HasValue)
			{
				this.cboItemCategory._SelectedValue = this.m_Item.CategoryIdFK.Value;
			}
			if (this.m_Item.SubCategoryIdFK.HasValue)
			{
				this.cboItemSubCategory._SelectedValue = this.m_Item.SubCategoryIdFK.Value;
			}
			if (this.m_Item.BrandIdFK.HasValue)
			{
				this.cboItemBrand._SelectedValue = this.m_Item.BrandIdFK.Value;
			}
			if (this.m_Item.ManufacturerIdFK.HasValue)
			{
				this.cboManufacturer._SelectedValue = this.m_Item.ManufacturerIdFK.Value;
			}
			// Same detach, fill, recalculate and reattach sequence as on the create path, so
			// loading stored purchase values does not trigger the interactive recalculation
			// handlers.
			this.fldPurchasePricePerUnit._OnValueChanged -= this.fldPurchasePricePerUnit__OnValueChanged;
			this.fldPurchaseDiscountPercent._OnValueChanged -= this.fldPurchaseDiscountPercent__OnValueChanged;
			this.fldPurchasePricePerUnitAfterTax._OnValueChanged -= this.fldPurchasePricePerUnitAfterTax__OnValueChanged;
			this.fldPurchaseTaxPercent._OnValueChanged -= this.fldPurchaseTaxPercent__OnValueChanged;
			this.fldPurchaseTaxAmount._OnValueChanged -= this.fldPurchaseTaxAmount__OnValueChanged;
			this.fldPurchasePricePerUnit._Value = this.m_Item.PurchasePricePerUnit;
			this.fldPurchaseDiscountPercent._Value = this.m_Item.PurchasePriceDiscountPercent;
			this.fldPurchaseTaxPercent._Value = this.m_Item.PurchasePriceTaxPercent;
			this.fldPurchaseQuantitySize._Value = this.m_Item.DefaultPurchaseQuantity;
			this.CalculatePurchasePrice(updatePriceAfterTax: true, updateTaxAmount: true);
			this.fldPurchasePricePerUnit._OnValueChanged += this.fldPurchasePricePerUnit__OnValueChanged;
			this.fldPurchaseDiscountPercent._OnValueChanged += this.fldPurchaseDiscountPercent__OnValueChanged;
			this.fldPurchasePricePerUnitAfterTax._OnValueChanged += this.fldPurchasePricePerUnitAfterTax__OnValueChanged;
			this.fldPurchaseTaxPercent._OnValueChanged += this.fldPurchaseTaxPercent__OnValueChanged;
			this.fldPurchaseTaxAmount._OnValueChanged += this.fldPurchaseTaxAmount__OnValueChanged;
			this.fldSellingPricePerUnit._Value = this.m_Item.SellingPricePerUnit;
			this.fldMinimumSellingQuantity._Value = this.m_Item.MinimumSellingQuantity;
			this.fldMaximumSellingQuantity._Value = this.m_Item.MaximumSellingQuantity;
			this.fldSellingQuantitySize._Value = this.m_Item.DefaultSellingQuantity;
			this.fldReOrderLevel._Value = this.m_Item.ReOrderLevel;
			this.cbPriceInclusiveTax.Checked = (this.m_Item.PriceInclusiveTaxes & 1) == 1;
			this.cboSize._SelectedValue = (this.m_Item.ItemSize ?? "");
			this.cboColor._SelectedValue = (this.m_Item.ItemColor ?? "");
			this.fldItemTags._Value = this.m_Item.ItemTags;
			this.fldRack._Value = this.m_Item.ItemRack;
			this.fldDiscription._Value = this.m_Item.ItemDescription;
			this.cboStatus._SelectedValue = this.m_Item.StatusIdFK;
			this.fldExpiryCheckDays._Value = this.m_Item.ExpiryCheckDays;
			this.cbSkipDiscountRules.Checked = (this.m_Item.SkipDiscountRules.HasValue && this.m_Item.SkipDiscountRules.Value == 1);
			if (this.m_Item.DefaultImage != null)
			{
				this.fldPicture._ImageData = this.m_Item.DefaultImage;
			}
			// On this path the base item is looked up after the picture, but with the same rule:
			// fields stay empty if the cache has no matching item.
			if (this.m_Item.IsComposedItem)
			{
				VMItem vMItem2 = CAppExtensionMethods.GetAllSellableItemsAndProductsById(CClientContext.Current.LinkedPOS.Cache, this.m_Item.BaseItemIdFK);
				if (vMItem2 != null)
				{
					this.fldBaseItem._Value = vMItem2.ItemName;
					this.fldBaseItem._ValueId = vMItem2.ItemIdPK;
					this.fldBaseItemQuantity._Value = this.m_Item.BaseItemQuantity;
				}
			}
			// Suppliers and extra item codes are fetched with no filter, and only on the update
			// path. A new item never fills ItemSuppliers or ItemCodesList here.
			CClientContext.Current.LinkedPOS.GetItemSuppliers(this.m_Item.ItemIdPK, null, ref this.ItemSuppliers);
			CClientContext.Current.LinkedPOS.GetItemCodes(this.m_Item.ItemIdPK, null, ref this.ItemCodesList);
		}

		private void fldItemCode__OnValueChanged(object _Field, string _NewValue)
		{
			// The barcode follows every change to the item code, regardless of any international
			// or internal code.
			this.GS128BarcodeControl.Code = this.fldItemCode._Value;
		}

		protected override void OnVisibleFirstTime(EventArgs e)
		{
			// Centring runs after the base handler, using the primary screen's working area. For
			// example, a working height of 1040 and a form height of 600 give Top = 220.
			base.OnVisibleFirstTime(e);
			base.Top = (Screen.PrimaryScreen.WorkingArea.Height - base.Height) / 2;
			base.Left = (Screen.PrimaryScreen.WorkingArea.Width - base.Width) / 2;
		}

		/// <summary>
		/// The barcode shows the first non-blank value in this order: international code, internal
		/// code, item code.
		/// </summary>
		private void fldInternationalItemCode__OnValueChanged(object _Field, string _NewValue)
		{
			if (!string.IsNullOrWhiteSpace(this.fldInternationalItemCode._Value))
			{
				this.GS128BarcodeControl.Code = this.fldInternationalItemCode._Value;
			}
			else if (!string.IsNullOrWhiteSpace(this.fldInternalItemCode._Value))
			{
				this.GS128BarcodeControl.Code = this.fldInternalItemCode._Value;
			}
			else
			{
				this.GS128BarcodeControl.Code = this.fldItemCode._Value;
			}
		}

		private void fldInternalItemCode__OnValueChanged(object _Field, string _NewValue)
		{
			// When GetCheckSum returns a non-blank result, it is appended to the internal code
			// before the barcode is chosen by the same priority as for the international code.
			string checkSum = GetCheckSum(this.fldInternalItemCode._Value);
			if (!string.IsNullOrWhiteSpace(checkSum))
			{
				this.fldInternalItemCode._Value += checkSum;
			}
			if (!string.IsNullOrWhiteSpace(this.fldInternationalItemCode._Value))
			{
				this.GS128BarcodeControl.Code = this.fldInternationalItemCode._Value;
			}
			else if (!string.IsNullOrWhiteSpace(this.fldInternalItemCode._Value))
			{
				this.GS128BarcodeControl.Code = this.fldInternalItemCode._Value;
			}
			else
			{
				this.GS128BarcodeControl.Code = this.fldItemCode._Value;
			}
		}

		private void ctrlTab_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Each tab sets its visited flag on its first selection. Only the Properties tab does
			// more: on its first visit it reapplies the size and color selections from m_Item, and
			// later visits change nothing.
			if (this.ctrlTab.SelectedTab == this.PROPERTIES)
			{
				if (!this.bPropertiesTabVisited)
				{
					this.bPropertiesTabVisited = true;
					this.cboSize._SelectedValue = (this.m_Item.ItemSize ?? "");
					this.cboColor._SelectedValue = (this.m_Item.ItemColor ?? "");
				}
			}
			else if (this.ctrlTab.SelectedTab == this.SUPPLIERS)
			{
				if (!this.bSuppliersTabVisited)
				{
					this.bSuppliersTabVisited = true;
				}
			}
			else if (this.ctrlTab.SelectedTab == this.ADDITIONAL_ITEM_CODES)
			{
				if (!this.bItemCodesTabVisited)
				{
					this.bItemCodesTabVisited = true;
				}
			}
			else if (this.ctrlTab.SelectedTab == this.CONVERSIONS && !this.bConversionsTabVisited)
			{
				this.bConversionsTabVisited = true;
			}
		}

		private void GridSuppliers__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
		{
			// Loading is filtering with no filters, so both paths share one fetch and one
			// default-supplier rule.
			this.GridSuppliers__OnGridViewFilter(null, false, ref dataSource);
		}

		private void GridSuppliers__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
		{
			List<VMItemSuppliers> list = new List<VMItemSuppliers>();
			// A null filter list is passed through as null, and a non-null one is converted with
			// Transform before the fetch.
			CClientContext.Current.LinkedPOS.GetItemSuppliers(this.m_Item.ItemIdPK, (filtersList != null) ? CAppExtensionMethods.Transform(filtersList) : null, ref list);
			// If the fetch returns null or no rows, both dataSource and DefaultSupplier are left
			// as they were.
			if (list?.Count > 0)
			{
				// DefaultSupplier becomes the first supplier with IsDefault equal to 1, or null if
				// there is none. A supplier that is found is marked selected before the rows
				// become the table.
				this.DefaultSupplier = list.FirstOrDefault((VMItemSuppliers itmSup) => itmSup.IsDefault == 1);
				if (this.DefaultSupplier != null)
				{
					this.DefaultSupplier.IsSelected = true;
				}
				dataSource = list.ToDataTable(true);
			}
		}

		private void GridSuppliers__OnNewButtonClicked(ref DataRow _DataRow)
		{
			// A supplier is added only when the lookup dialog closes with OK.
			using (AllSupplierLookupDialog allSupplierLookupDialog = new AllSupplierLookupDialog())
			{
				if (allSupplierLookupDialog.ShowDialog(this) == DialogResult.OK)
				{
					VMItemSuppliers vMItemSuppliers = new VMItemSuppliers
					{
						ItemIdFK = ((this.m_Item != null && !string.IsNullOrEmpty(this.m_Item.ItemIdPK)) ? this.m_Item.ItemIdPK : Guid.NewGuid().ToString()),
						AccountIdFK = allSupplierLookupDialog.Account.AccountIdPK,
						AccountCode = allSupplierLookupDialog.Account.AccountCode,
						AccountNumber = allSupplierLookupDialog.Account.AccountNumber,
						AccountName = allSupplierLookupDialog.Account.AccountName
					};
					DataRow dataRow = null;
					VMItemSuppliers vMItemSuppliers2 = null;
					iGRowCollection rows = this.GridSuppliers._Grid.Rows;
					// The row count is read before the loop, and a count of 0 later marks the
					// first supplier added to an empty grid as selected.
					int count = this.GridSuppliers._Grid.Rows.Count;
					for (int i = 0; i < count; i++)
					{
						dataRow = (rows[i].Tag as DataRow);
						if (dataRow != null)
						{
							// Each grid row holds its DataRow in Tag. Rows without one are
							// skipped, and an account already listed discards the new supplier, so
							// no duplicate row is added.
							vMItemSuppliers2 = new VMItemSuppliers().InjectFrom(dataRow);
							if (vMItemSuppliers.AccountIdFK == vMItemSuppliers2.AccountIdFK)
							{
								vMItemSuppliers = null;
								break;
							}
						}
					}
					if (vMItemSuppliers != null)
					{
						if (count == 0)
						{
							vMItemSuppliers.IsSelected = true;
						}
						this.GridSuppliers.AddNewDataRow(vMItemSuppliers.ToDataRow());
					}
				}
			}
		}

		private void GridSuppliers__OnRowOkButtonClicked(int _RowIndex, DataRow _RowData, bool _IsChecked)
		{
			// Only a checked, valid row replaces DefaultSupplier. Unchecking a row leaves the
			// current default unchanged.
			if (_IsChecked && _RowData.IsValid())
			{
				this.DefaultSupplier = new VMItemSuppliers().InjectFrom(_RowData);
			}
		}
	}
}
