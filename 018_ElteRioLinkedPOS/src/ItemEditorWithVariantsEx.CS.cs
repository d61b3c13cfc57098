/*
 * Validates the item details and rebuilds the variants grid each time the user switches to the
 * variants tab. Existing variants from m_ItemVariants are listed first, followed by one generated
 * row per checked size, per checked color, or per size × color pair. Generated rows are skipped
 * when their item code (compared case-insensitively) is already in the grid. The other handlers
 * fill the common item code from a code template with an incremented counter, and add a new
 * category or sub-category through a lookup dialog that reopens until the save succeeds or the
 * user cancels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Barcoder;
using ElteRio.Windows.Theme;
using iGrid = TenTec.Windows.iGridLib.iGrid;
using static ElteRio.LinkedPOS.IntegrationKit.CClientContext;
using ElteRio.MessagingClient;

namespace ElteRio.LinkedPOS
{
    public partial class ItemEditorWithVariantsEx : ThemedForm
	{
		#region Events

		/// <summary>
		/// The details tab disables Save, and the variants tab enables it. Each validation failure
		/// below sets SelectedTab back to the details tab, which raises this event again and runs
		/// the details branch, so Save ends up disabled again.
		/// </summary>
		private void ctrlTab_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (ctrlTab.SelectedTab == tabItemDetails)
			{
				btnSave.Enabled = false;
			}
			else if(ctrlTab.SelectedTab == tabItemVariants)
			{
				// This setup runs once per form instance. Each design-time header text is used as
				// a locale key and replaced with its translation, so running it a second time
				// would look up the translated text as if it were a key.
				if(!IsItemVraiantsTabVisitedOnce)
				{
					dgvItemVariants.Columns[COL_IDX_SELLING_PRICE].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
					dgvItemVariants.Columns[COL_IDX_SELLING_PRICE].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

					int msLen = dgvItemVariants.Columns.Count;

					for (int nn = 0; nn < msLen; nn++)
					{
						dgvItemVariants.Columns[nn].HeaderText = CLocale.GetTextByName(dgvItemVariants.Columns[nn].HeaderText);
					}

					IsItemVraiantsTabVisitedOnce = true;
				}

				btnSave.Enabled = true;
				// The name must hold at least one non-whitespace character before any variant can
				// be built from it.
				if (string.IsNullOrWhiteSpace(fldItemName._Value))
				{
					var code = enReturnCode.E0001_NameLengthTooSort;
					Msg.Err(CLocale.GetTextByName(code.ToString(), string.Format("[{0}] must contain more than {1} characters.", fldItemName._LabelText, 1)));

					ctrlTab.SelectedTab = tabItemDetails;
					fldItemName.Focus();

					return;
				}
				// Zero and negative prices are rejected, because each generated row copies this
				// price.
				if(fldSellingPricePerUnit._Value <= 0.0m)
				{
					var code = enReturnCode.E0001_SellingPriceTooShort;
					Msg.Err(CLocale.GetTextByName(code.ToString(), string.Format("[{0}] value must be greater than {1}.", fldSellingPricePerUnit._LabelText, 0)));

					ctrlTab.SelectedTab = tabItemDetails;
					fldSellingPricePerUnit.Focus();

					return;
				}
				// The upper bound is inclusive: 2147483647.999999 passes and any larger value is
				// rejected. The message shows the bound as a double.
				if (fldSellingPricePerUnit._Value > 2147483647.999999m)
				{
					var code = enReturnCode.E0001_SellingPriceTooLong;
					Msg.Err(CLocale.GetTextByName(code.ToString(), string.Format("[{0}] must contain less than {1} characters.", fldSellingPricePerUnit._LabelText, 2147483647.999999)));

					ctrlTab.SelectedTab = tabItemDetails;
					fldSellingPricePerUnit.Focus();

					return;
				}

				// The grid is rebuilt from scratch on every visit, so generated rows always
				// reflect the current detail-tab values and check boxes.
				dgvItemVariants.Rows.Clear();

				// This maps item code to item name with case-insensitive keys. It is seeded with
				// the existing variants, so a generated code such as "ts1" is dropped when "TS1"
				// already exists.
				Dictionary<string, string> cachedCodes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

				DataGridViewRow row = null;
				DataGridViewImageCell imgCell = null;
				DataGridViewTextBoxCell txtCell = null;
				DataGridViewCheckBoxCell chkCell = null;

				// Existing variants are added first, so they take precedence over generated rows
				// in the duplicate check below. A null or empty list simply adds no rows here.
				if (m_ItemVariants?.Count > 0)
				{
					int len = m_ItemVariants.Count;

					for (int nn = 0; nn < len; nn++)
					{
						VMItem m_ItemVariant = m_ItemVariants[nn];
						cachedCodes[m_ItemVariant.ItemCode] = m_ItemVariant.ItemName;

						row = new DataGridViewRow();

						//Column is UNSAVED
						imgCell = new DataGridViewImageCell();
						imgCell.Value = Properties.Resources.cancel_16x16;
						row.Cells.Add(imgCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = m_ItemVariant.ItemCode;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = m_ItemVariant.ItemName;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = m_ItemVariant.UnitOfMeasureName;
						// Each lookup-backed cell keeps the display name in Value and the foreign
						// key id in Tag.
						txtCell.Tag = m_ItemVariant.UnitOfMeasureIdFK;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
						// The price is stored as formatted text, using the locale's number of
						// decimal digits for amounts.
						txtCell.Value = CFormatHelper.FormatNumber(m_ItemVariant.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = m_ItemVariant.CategoryName;
						txtCell.Tag = m_ItemVariant.CategoryIdFK;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = m_ItemVariant.SubCategoryName;
						txtCell.Tag = m_ItemVariant.SubCategoryIdFK;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = m_ItemVariant.BrandName;
						txtCell.Tag = m_ItemVariant.BrandIdFK;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = m_ItemVariant.ManufacturerName;
						txtCell.Tag = m_ItemVariant.ManufacturerIdFK;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = m_ItemVariant.ItemSize;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = m_ItemVariant.ItemColor;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = m_ItemVariant.ForGenderGroup;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = m_ItemVariant.ForAgeGroup;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = m_ItemVariant.ForSeason;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = m_ItemVariant.QualityGroup;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = m_ItemVariant.ItemDescription;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = m_ItemVariant.ItemTags;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = m_ItemVariant.Property1;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = m_ItemVariant.Property2;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = m_ItemVariant.Property3;
						row.Cells.Add(txtCell);

						chkCell = new DataGridViewCheckBoxCell();
						// Only a stored value of 1 shows the box as checked. Any other value shows
						// it unchecked.
						chkCell.Value = (m_ItemVariant.SkipDiscountRules == 1 ? true : false);
						row.Cells.Add(chkCell);

						dgvItemVariants.Rows.Add(row);
						// The Tag holds the source VMItem, and only existing-variant rows get one.
						// Generated rows have a null Tag.
						row.Tag = m_ItemVariant;
					}
				}

				// Selected sizes and colors are gathered in the order their check-state
				// dictionaries yield their keys. Each checked key is matched case-insensitively
				// against GetKey of the list entries, and the first match is taken. A checked key
				// with no matching entry contributes nothing.
				List<VMLSTPropertyValues> SelectedSize = new List<VMLSTPropertyValues>();
				List<VMLSTPropertyValues> SelectedColor = new List<VMLSTPropertyValues>();

				// Tuple fields are: generated code, generated name, size code, size value, color
				// code, color value.
				List<Tuple<string, string, string,string,string,string>> uniqueVariantCodes = new List<Tuple<string, string, string, string, string, string>>();

				foreach (var key in SizesCollection.Keys)
				{
					if (SizesCollection[key] == CheckState.Checked)
					{
						foreach (VMLSTPropertyValues var in this.SizesList)
						{
							if (string.Compare(GetKey(var), key, true) == 0)
							{
								SelectedSize.Add(var);
								break;
							}
						}
					}
				}

				foreach (var key in ColorsCollection.Keys)
				{
					if (ColorsCollection[key] == CheckState.Checked)
					{
						foreach (VMLSTPropertyValues var in this.ColorsList)
						{
							if (string.Compare(GetKey(var), key, true) == 0)
							{
								SelectedColor.Add(var);
								break;
							}
						}
					}
				}

				// The counter starts at 1 and is shared across all combinations. It only advances
				// when codes are numbered rather than built from property codes.
				int defaultValueCounter = 1;
				string tempItemGroupCode = fldItemCommonCode._Value;
				// The name starts as the plain item name. If neither name check box is checked,
				// every variant keeps this same name.
				string tempItemGroupName = fldItemName._Value;

				// Sizes form the outer loop, giving a full size × color product. Example: common
				// code "TS" with sizes S, M and colors RED, BLUE gives TS-S-RED, TS-S-BLUE,
				// TS-M-RED, TS-M-BLUE, or TS1 to TS4 without property codes.
				if (SelectedSize.Count > 0 && SelectedColor.Count > 0)
				{
					for (int nn = 0; nn < SelectedSize.Count; nn++)
					{
						for (int mm = 0; mm < SelectedColor.Count; mm++)
						{
							if(cbIncludePropertyCodeInItemCode.Checked)
							{
								tempItemGroupCode = string.Format("{0}-{1}-{2}", fldItemCommonCode._Value, SelectedSize[nn].PropertyCode, SelectedColor[mm].PropertyCode);
							}
							else
							{
								tempItemGroupCode = string.Format("{0}{1}", fldItemCommonCode._Value, defaultValueCounter);

								defaultValueCounter++;
							}

							// Putting the property code in the name wins over putting the property
							// name in the name when both boxes are checked.
							if (cbIncludePropertyCodeInItemName.Checked)
							{
								tempItemGroupName = string.Format("{0} {1} {2}", fldItemName._Value, SelectedSize[nn].PropertyCode, SelectedColor[mm].PropertyCode);
							}
							else if (cbIncludePropertyNameInItemName.Checked)
							{
								tempItemGroupName = string.Format("{0} {1} {2}", fldItemName._Value, SelectedSize[nn].PropertyValue, SelectedColor[mm].PropertyValue);
							}

							uniqueVariantCodes.Add(new Tuple<string, string, string, string, string, string>(tempItemGroupCode, tempItemGroupName, SelectedSize[nn].PropertyCode, SelectedSize[nn].PropertyValue, SelectedColor[mm].PropertyCode, SelectedColor[mm].PropertyValue));
						}
					}
				}
				else if (SelectedSize.Count > 0)
				{
					// Example: code "TS" with sizes S, M gives TS-S, TS-M, or TS1, TS2 when
					// numbered.
					for (int nn = 0; nn < SelectedSize.Count; nn++)
					{
						if (cbIncludePropertyCodeInItemCode.Checked)
						{
							tempItemGroupCode = string.Format("{0}-{1}", fldItemCommonCode._Value, SelectedSize[nn].PropertyCode);
						}
						else
						{
							tempItemGroupCode = string.Format("{0}{1}", fldItemCommonCode._Value, defaultValueCounter);

							defaultValueCounter++;
						}

						if (cbIncludePropertyCodeInItemName.Checked)
						{
							tempItemGroupName = string.Format("{0} {1}", fldItemName._Value, SelectedSize[nn].PropertyCode);
						}
						else if (cbIncludePropertyNameInItemName.Checked)
						{
							tempItemGroupName = string.Format("{0} {1}", fldItemName._Value, SelectedSize[nn].PropertyValue);
						}

						uniqueVariantCodes.Add(new Tuple<string, string, string, string, string, string>(tempItemGroupCode, tempItemGroupName, SelectedSize[nn].PropertyCode, SelectedSize[nn].PropertyValue, string.Empty, string.Empty));
					}
				}
				else if (SelectedColor.Count > 0)
				{
					for (int nn = 0; nn < SelectedColor.Count; nn++)
					{
						if (cbIncludePropertyCodeInItemCode.Checked)
						{
							tempItemGroupCode = string.Format("{0}-{1}", fldItemCommonCode._Value, SelectedColor[nn].PropertyCode);
						}
						else
						{
							tempItemGroupCode = string.Format("{0}{1}", fldItemCommonCode._Value, defaultValueCounter);

							defaultValueCounter++;
						}

						if (cbIncludePropertyCodeInItemName.Checked)
						{
							tempItemGroupName = string.Format("{0} {1}", fldItemName._Value, SelectedColor[nn].PropertyCode);
						}
						else if (cbIncludePropertyNameInItemName.Checked)
						{
							tempItemGroupName = string.Format("{0} {1}", fldItemName._Value, SelectedColor[nn].PropertyValue);
						}

						uniqueVariantCodes.Add(new Tuple<string, string, string, string, string, string>(tempItemGroupCode, tempItemGroupName, string.Empty, string.Empty, SelectedColor[nn].PropertyCode, SelectedColor[nn].PropertyValue));
					}
				}

				Tuple<string, string, string, string, string, string> tuple = null;

				// Duplicates are removed here. The first occurrence of a code wins, whether it
				// came from an existing variant or an earlier generated combination, and each
				// added code is recorded so later ones collide with it.
				for (int nn = 0; nn < uniqueVariantCodes.Count; nn++)
				{
					tuple = uniqueVariantCodes[nn];

					//We need to remove the duplicates
					if (!cachedCodes.ContainsKey(tuple.Item1))
					{
						cachedCodes[tuple.Item1] = tuple.Item2;

						row = new DataGridViewRow();

						//Column is UNSAVED
						imgCell = new DataGridViewImageCell();
						imgCell.Value = Properties.Resources.cancel_16x16;
						row.Cells.Add(imgCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = tuple.Item1;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = tuple.Item2;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						// Generated rows copy the current detail-tab selections, keeping the text
						// in Value and the selected value in Tag, the same way existing rows do.
						txtCell.Value = cboUnitOfMeasure._SelectedText;
						txtCell.Tag = cboUnitOfMeasure._SelectedValue;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
						txtCell.Value = CFormatHelper.FormatNumber(fldSellingPricePerUnit._Value, CLocale.DigitsAfterDecimalInAmount);
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = cboItemCategory._SelectedText;
						txtCell.Tag = cboItemCategory._SelectedValue;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = cboItemSubCategory._SelectedText;
						txtCell.Tag = cboItemSubCategory._SelectedValue;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = cboItemBrand._SelectedText;
						txtCell.Tag = cboItemBrand._SelectedValue;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = cboManufacturer._SelectedText;
						txtCell.Tag = cboManufacturer._SelectedValue;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						// The size and color columns take the property values (Item4 and Item6),
						// not the property codes.
						txtCell.Value = tuple.Item4;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = tuple.Item6;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						// These four group columns show the combo's selected value, not its text.
						txtCell.Value = cboForGenderGroup._SelectedValue;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = cboForAgeGroup._SelectedValue;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = cboForSeason._SelectedValue;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = cboQualityGroup._SelectedValue;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = fldDescription._Value;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = fldSearchTags._Value;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = fldProperty1._Value;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = fldProperty2._Value;
						row.Cells.Add(txtCell);

						txtCell = new DataGridViewTextBoxCell();
						txtCell.Value = fldProperty3._Value;
						row.Cells.Add(txtCell);

						chkCell = new DataGridViewCheckBoxCell();
						// New variants start with discount rules applied.
						chkCell.Value = false;
						row.Cells.Add(chkCell);

						// No Tag is set, which is how these unsaved generated rows differ from
						// existing-variant rows.
						dgvItemVariants.Rows.Add(row);
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// When a template is chosen in the dialog, its counter is advanced and the common item
		/// code becomes the template prefix followed by the new counter.
		/// </summary>
		private void fldItemCommonCode__OnAddNewButtonClicked(TextBoxFieldEx _Field)
		{
			using (RulesetClothingItemCodeTemplateDialog frm = new RulesetClothingItemCodeTemplateDialog())
			{
				if (frm.ShowDialog(this) == DialogResult.OK)
				{
					m_ItemCodeTemplate = frm.ItemCodeTemplate;

					// The original counter string length sets the zero-padding width for the new
					// counter.
					int totalTemplateLength = m_ItemCodeTemplate.ItemCodeTemplateCounter.Length;

					int templateCounter = CTypeHelper.ToInt32(m_ItemCodeTemplate.ItemCodeTemplateCounter, 0).Value;
					templateCounter = templateCounter + 1;

					m_ItemCodeTemplate.Action = enAction.Edit;
					// Example: "0041" becomes 42 and then "0042". PadLeft never truncates, so
					// "999" becomes "1000" and grows one character longer. The template is marked
					// as edited so the new counter can be stored.
					m_ItemCodeTemplate.ItemCodeTemplateCounter = templateCounter.ToString().PadLeft(totalTemplateLength, '0');

					fldItemCommonCode._Value = m_ItemCodeTemplate.ItemCodeTemplate + m_ItemCodeTemplate.ItemCodeTemplateCounter;
				}
			}
		}

		/// <summary>
		/// The dialog reopens until a save succeeds or the user cancels. The last entered value is
		/// passed back in, so a retry starts from the rejected text.
		/// </summary>
		private void cboItemCategory__OnAddNewClick(ComboBoxFieldEx _Field)
		{
			bool _continue = false;
			var retCode = enReturnCode.S0000_OK;
			string value = "";
			var status = enStatus.Active;

			do
			{
				// The editor starts as Active and shows the localized empty-category message when
				// the value is left blank.
				using (var Editor = new LookUpValueEditor(CLocale.GetTextByName("NEW_ITEM_CATEGORY"), CLocale.GetTextByName("NEW_ITEM_CATEGORY"), enObjectMode.Normal, value, status, false, true) { ValueErrorMessage = CLocale.GetTextByName(enReturnCode.E1001_ItemCategoryCannotBeEmpty.ToString(), MsgMap.INST[Current.CurrentLanguage.LanguageISO2, enReturnCode.E1001_ItemCategoryCannotBeEmpty]) })
				{
					if (Editor.ShowDialog(FindForm()) == DialogResult.OK)
					{
						VMItemCategories model = new VMItemCategories { Action = enAction.Add, CategoryName = Editor.Value, StatusIdFK = (int)Editor.Status };
						VMItemCategories newModel = model;
						value = Editor.Value;
						// The new category is saved through the shared LinkedPOS context before
						// the combo is touched, so a failed save leaves the combo items unchanged.
						retCode = Current.LinkedPOS.SaveUpdateItemCategory(newModel);
						if (retCode == enReturnCode.S0000_OK)
						{
							_continue = true;
							// On success the combo is cleared and refilled from the cached
							// category list rather than appending the single new entry.
							cboItemCategory.ClearItems();
							foreach (VMCacheIntItem cacheItem in Current.LinkedPOS.Cache.Categories)
							{
								cboItemCategory.AddItem(new CListBoxInt32Item() { Text = cacheItem.Txt, Value = cacheItem.Val, Tag = cacheItem });
							}
						}
						else
						{
							string str = MsgMap.INST[Current.CurrentLanguage.LanguageISO2, retCode];
							// When the mapped text is the generic unknown-error message, the
							// locale lookup is called without it as fallback text. Otherwise the
							// mapped text is passed as the fallback.
							if (string.Compare(str, "Unknown error occurred.", true) == 0)
							{
								Msg.Err(CLocale.GetTextByName(retCode.ToString()));
							}
							else
							{
								Msg.Err(CLocale.GetTextByName(retCode.ToString(), str));
							}
							// Inside a do-while, continue jumps to the loop test. Because
							// _continue is still false, the dialog opens again.
							continue;
						}
					}
					else
					{
						// Cancelling ends the loop without saving.
						_continue = true;
					}
				}
			}
			while (!_continue);
		}
		/// <summary>
		/// This mirrors the category handler, but saves a sub-category and refills this combo from
		/// the cached sub-category list. It uses the same retry, prefill and error-message rules.
		/// </summary>
		private void cboItemSubCategory__OnAddNewClick(ComboBoxFieldEx _Field)
		{
			bool _continue = false;
			var retCode = enReturnCode.S0000_OK;
			string value = "";
			var status = enStatus.Active;

			do
			{
				using (var Editor = new LookUpValueEditor(CLocale.GetTextByName("NEW_ITEM_SUB_CATEGORY"), CLocale.GetTextByName("NEW_ITEM_SUB_CATEGORY"), enObjectMode.Normal, value, status, false, true) { ValueErrorMessage = CLocale.GetTextByName(enReturnCode.E1001_ItemCategoryCannotBeEmpty.ToString(), MsgMap.INST[Current.CurrentLanguage.LanguageISO2, enReturnCode.E1001_ItemCategoryCannotBeEmpty]) })
				{
					if (Editor.ShowDialog(FindForm()) == DialogResult.OK)
					{
						VMItemSubCategories model = new VMItemSubCategories { Action = enAction.Add, SubCategoryName = Editor.Value, StatusIdFK = (int)Editor.Status };
						VMItemSubCategories newModel = model;
						value = Editor.Value;
						// Only the returned code decides between reloading the combo and showing
						// the error and reopening the dialog.
						retCode = Current.LinkedPOS.SaveUpdateItemSubCategory(newModel);
						if (retCode == enReturnCode.S0000_OK)
						{
							_continue = true;
							cboItemSubCategory.ClearItems();
							foreach (VMCacheIntItem cacheItem in Current.LinkedPOS.Cache.SubCategories)
							{
								cboItemSubCategory.AddItem(new CListBoxInt32Item() { Text = cacheItem.Txt, Value = cacheItem.Val, Tag = cacheItem });
							}
						}
						else
						{
							string str = MsgMap.INST[Current.CurrentLanguage.LanguageISO2, retCode];
							if (string.Compare(str, "Unknown error occurred.", true) == 0)
							{
								Msg.Err(CLocale.GetTextByName(retCode.ToString()));
							}
							else
							{
								Msg.Err(CLocale.GetTextByName(retCode.ToString(), str));
							}
							// This reopens the dialog with the rejected value, because _continue
							// is still false.
							continue;
						}
					}
					else
					{
						_continue = true;
					}
				}
			}
			while (!_continue);
		}
	}
}
