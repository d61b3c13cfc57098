/*
 * Part of the item-with-variants editor: it filters and ticks the colour list, adds new colour
 * values, and saves the variant grid. The colour filter handler is the shared refresh routine; the
 * lookup text box and key-up on the group combo both re-run it, and it restores check marks from
 * ColorsCollection using keys built by GetKey. Adding a colour checks for clashes against a fresh
 * server list, saves it, then reloads ColorsList and rebuilds the group combo. Saving turns each
 * grid row into a VMItem, copies the form-level fields into every one, and sends them all in one
 * call; on success it may save the code template, raises OnOKDialog and closes.
 */
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS
{
	public partial class ItemEditorWithVariantsEx : ThemedForm
	{
		/// <summary>
		/// Rebuilds lbColors from ColorsList in one of three modes: a group is selected, only
		/// lookup text is present, or neither (the whole list is shown).
		/// </summary>
		private void cboItemColorGroups__OnSelectedItemChanged(ComboBoxField _Field, Object _Item)
		{
			lbColors.Items.Clear();

			// The box is cleared before this return, so an empty or missing list leaves it empty.
			if (ColorsList == null || ColorsList.Count == 0) return;

			if (!String.IsNullOrWhiteSpace(cboItemColorGroups._SelectedText))
			{
				foreach (VMLSTPropertyValues PropertyValue in ColorsList)
				{
					// Entries with a blank group are skipped in this branch, even when only the
					// lookup text is matched.
					if (!String.IsNullOrWhiteSpace(PropertyValue.PropertyGroup))
					{
						// When lookup text is present, it is matched instead of the group, and the
						// selected group text is not compared.
						if (!String.IsNullOrWhiteSpace(txtColorLookup.Text))
						{
							// Case-insensitive substring match on value or code; lookup "re"
							// matches value "Red" as well as code "GRE".
							if (PropertyValue.PropertyValue.IndexOf(txtColorLookup.Text, StringComparison.OrdinalIgnoreCase) >= 0 || PropertyValue.PropertyCode.IndexOf(txtColorLookup.Text, StringComparison.OrdinalIgnoreCase) >= 0)
							{
								lbColors.Items.Add(new CListBoxStringItem() { Text = string.Format("{0} ({1})", PropertyValue.PropertyValue, PropertyValue.PropertyCode), Value = PropertyValue.PropertyValue, Tag = PropertyValue });
							}
						}
						else
						{
							// Substring match, so selecting "Blue" also lists entries whose group
							// is "Light Blue".
							if (PropertyValue.PropertyGroup.IndexOf(cboItemColorGroups._SelectedText, StringComparison.OrdinalIgnoreCase) >= 0)
							{
								lbColors.Items.Add(new CListBoxStringItem() { Text = string.Format("{0} ({1})", PropertyValue.PropertyValue, PropertyValue.PropertyCode), Value = PropertyValue.PropertyValue, Tag = PropertyValue });
							}

						}
						// Check state is restored only if this iteration just added an item, which
						// is confirmed by comparing the last item's Tag by reference with the
						// current entry.
						if (lbColors.Items.Count > 0 && ReferenceEquals((lbColors.Items[lbColors.Items.Count - 1] as CListBoxStringItem)?.Tag, PropertyValue))
						{
							String strKey = GetKey(PropertyValue);
							if (ColorsCollection.ContainsKey(strKey))
							{

								// ColorsCollection holds a check state per key, so a colour keeps
								// its tick across re-filtering.
								lbColors.SetItemCheckState(lbColors.Items.Count - 1, ColorsCollection[strKey]);
							}
						}
					}
				}
			}
			else if (!String.IsNullOrWhiteSpace(txtColorLookup.Text))
			{
				foreach (var v in ColorsList)
				{
					if (v.PropertyValue.IndexOf(txtColorLookup.Text, StringComparison.OrdinalIgnoreCase) >= 0 || v.PropertyCode.IndexOf(txtColorLookup.Text, StringComparison.OrdinalIgnoreCase) >= 0)
					{
						lbColors.Items.Add(new CListBoxStringItem() { Text = string.Format("{0} ({1})", v.PropertyValue, v.PropertyCode), Value = v.PropertyValue, Tag = v });
						String strKey = GetKey(v);
						if (ColorsCollection.ContainsKey(strKey))
						{
							lbColors.SetItemCheckState(lbColors.Items.Count - 1, ColorsCollection[strKey]);
						}
					}
				}
			}
			else
			{
				foreach (var v in ColorsList)
				{
					lbColors.Items.Add(new CListBoxStringItem() { Text = string.Format("{0} ({1})", v.PropertyValue, v.PropertyCode), Value = v.PropertyValue, Tag = v });
					String strKey = GetKey(v);
					if (ColorsCollection.ContainsKey(strKey))
					{
						lbColors.SetItemCheckState(lbColors.Items.Count - 1, ColorsCollection[strKey]);
					}
				}
			}
		}

		private void cboItemColorGroups__OnKeyUp(object sender, KeyEventArgs e)
		{
			// Any key press in the group combo re-runs the filter with its current selection.
			cboItemColorGroups__OnSelectedItemChanged(cboItemColorGroups, cboItemColorGroups._SelectedItem);
		}

		private void btnNewColor_Click(object sender, EventArgs e)
		{
			var newColor = new VMLSTPropertyValues();
			// The dialog is given the property name "Color", which is also stored on the new
			// value.
			using (var frm = new ItemPropertyValueDialog() { NAME = "Color" })
			{
				if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
				{
					newColor.PropertyName = "Color";
					newColor.PropertyValue = frm.VALUE;
					newColor.PropertyCode = frm.CODE;
					newColor.PropertyGroup = frm.GROUP;
					List<VMLSTPropertyValues> oPropertyCollection = null;
					// Duplicates are checked against a fresh server list. If that call does not
					// return OK or returns no entries, no check is made and the save still runs.
					if (CClientContext.Current.LinkedPOS.GetPropertyValuesList("Color", ref oPropertyCollection, null) == enReturnCode.OK)
					{
						if (oPropertyCollection != null && oPropertyCollection.Count > 0)
						{
							// Values are compared case-insensitively first, then codes; a clash
							// shows the clashing text and stops without saving.
							var duplicate = oPropertyCollection.Exists(pv => string.Compare(pv.PropertyValue, newColor.PropertyValue, true) == 0);
							if (duplicate)
							{
								Msg.Err(string.Format(CLocale.GetTextByName("ERR_ALREADY_EXISTS", "{0} already exists."), newColor.PropertyValue));
								return;
							}
							else
							{
								duplicate = oPropertyCollection.Exists(pv => string.Compare(pv.PropertyCode, newColor.PropertyCode, true) == 0);
								if (duplicate)
								{
									Msg.Err(string.Format(CLocale.GetTextByName("ERR_ALREADY_EXISTS", "{0} already exists."), newColor.PropertyCode));
									return;
								}
							}
						}
					}
					if (CClientContext.Current.LinkedPOS.SaveUpdatePropertyValue(newColor) == enReturnCode.OK)
					{
						txtColorLookup.Text = "";
						cboItemColorGroups._SelectedValue = "";
						lbColors.Items.Clear();
						cboItemColorGroups.ClearItems();

						// Reloads straight into the ColorsList field by reference, replacing the
						// list the filter routine reads.
						enReturnCode rc = CClientContext.Current.LinkedPOS.GetPropertyValuesList("Color", ref ColorsList, null);
						if (rc == enReturnCode.OK)
						{
							if (ColorsList?.Count > 0)
							{
								// Used as a set so each non-blank group is added to the combo
								// once, in first-seen order.
								Dictionary<string, string> dict = new Dictionary<string, string>();
								foreach (var v in ColorsList)
								{
									// Unlike the filter routine, this rebuild does not restore
									// check marks from ColorsCollection.
									lbColors.Items.Add(new CListBoxStringItem() { Text = string.Format("{0} ({1})", v.PropertyValue, v.PropertyCode), Value = v.PropertyValue, Tag = v });
									if (!string.IsNullOrWhiteSpace(v.PropertyGroup))
									{
										if (!dict.ContainsKey(v.PropertyGroup))
										{
											cboItemColorGroups.AddItem(new CListBoxStringItem() { Text = v.PropertyGroup, Value = v.PropertyGroup });
											dict.Add(v.PropertyGroup, v.PropertyGroup);
										}
									}
								}
							}
						}
					}
				}
			}
		}

		private void txtColorLookup_TextChanged(object sender, EventArgs e)
		{
			cboItemColorGroups__OnSelectedItemChanged(cboItemColorGroups, cboItemColorGroups._SelectedItem);
		}

		/// <summary>
		/// For name "Color" and value "Red" the key is "Color_Red"; the code is not part of it, so
		/// entries sharing a value share a key.
		/// </summary>
		string GetKey(VMLSTPropertyValues _PropertyValue)
		{
			return _PropertyValue.PropertyName + "_" + _PropertyValue.PropertyValue;
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			VMItem vmItem = null;
			DataGridViewRow CurrentRow = null;
			List<VMItem> list = new List<VMItem>();
			byte[] bytes = null;

			// The image is read once, and the same bytes go to every variant row.
			if (!string.IsNullOrWhiteSpace(fldImage._Value) && File.Exists(fldImage._Value))
			{
				bytes = CTypeHelper.FromImage(Image.FromFile(fldImage._Value));
			}
			for (int i = 0; i < dgvItemVariants.Rows.Count; i++)
			{
				CurrentRow = dgvItemVariants.Rows[i];

				vmItem = (CurrentRow.Tag as VMItem);
				// A row with no VMItem in its Tag is new; every tagged row is marked Modified,
				// whether or not it changed.
				if (vmItem == null)
				{
					vmItem = new VMItem() { Action = enAction.New };
				}
				else
				{
					vmItem.Action = enAction.Modified;
				}

				vmItem.ItemType = (int)ItemType;
				vmItem.ItemCode = Convert.ToString(CurrentRow.Cells[COL_IDX_ITEM_CODE].Value);
				vmItem.CommonSKU = fldItemCommonCode._Value;
				vmItem.ItemName = Convert.ToString(CurrentRow.Cells[COL_IDX_ITEM_NAME].Value);
				vmItem.ItemDescription = Convert.ToString(CurrentRow.Cells[COL_IDX_ITEM_DESCRIPTION].Value);
				vmItem.UnitOfMeasureIdFK = cboUnitOfMeasure._SelectedValue;
				// A null price cell leaves the item's current price unchanged.
				if (CurrentRow.Cells[COL_IDX_SELLING_PRICE].Value != null) vmItem.SellingPricePerUnit = Convert.ToDecimal(CurrentRow.Cells[COL_IDX_SELLING_PRICE].Value);
				vmItem.PriceInclusiveTaxes = (byte)(cbPriceInclusiveTax.Checked ? 1 : 0);

				vmItem.MinimumSellingQuantity = fldMinimumSellingQuantity._Value;
				vmItem.MaximumSellingQuantity = fldMaximumSellingQuantity._Value;
				vmItem.DefaultSellingQuantity = fldDefaultSettingQuantity._Value;
				vmItem.ReOrderLevel = fldReOrderLevel._Value;
				vmItem.ExpiryCheckDays = 1000;

				vmItem.CategoryIdFK = cboItemCategory._SelectedValue;
				vmItem.SubCategoryIdFK = cboItemSubCategory._SelectedValue;
				vmItem.BrandIdFK = cboItemBrand._SelectedValue;
				vmItem.ManufacturerIdFK = cboManufacturer._SelectedValue;

				vmItem.ItemSize = CTypeHelper.ToStr(CurrentRow.Cells[COL_IDX_SIZE].Value);
				vmItem.ItemColor = CTypeHelper.ToStr(CurrentRow.Cells[COL_IDX_COLOR].Value);
				vmItem.ForGenderGroup = CTypeHelper.ToStr(CurrentRow.Cells[COL_IDX_FOR_GNDR_GP].Value);
				vmItem.ForAgeGroup = CTypeHelper.ToStr(CurrentRow.Cells[COL_IDX_FOR_AGE_GP].Value);
				vmItem.ForSeason = CTypeHelper.ToStr(CurrentRow.Cells[COL_IDX_FOR_SEASON].Value);
				vmItem.QualityGroup = CTypeHelper.ToStr(CurrentRow.Cells[COL_IDX_QUALITY_GP].Value);
				vmItem.ItemTags = CTypeHelper.ToStr(CurrentRow.Cells[COL_IDX_SEARCH_TAGS].Value);
				vmItem.Property1 = CTypeHelper.ToStr(CurrentRow.Cells[COL_IDX_PROPERTY1].Value);
				vmItem.Property2 = CTypeHelper.ToStr(CurrentRow.Cells[COL_IDX_PROPERTY2].Value);
				vmItem.Property3 = CTypeHelper.ToStr(CurrentRow.Cells[COL_IDX_PROPERTY3].Value);
				vmItem.IsVariant = 1; // mark this item as variant
				// Creator and modifier fields are both set to the current user and time, for new
				// and modified rows alike.
				vmItem.CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
				vmItem.CreatedDate = CUtility.GetCurrentDateTime();
				vmItem.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
				vmItem.ModifiedDate = CUtility.GetCurrentDateTime();
				vmItem.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
				// An empty or unreadable cell falls back to false, giving 0.
				vmItem.SkipDiscountRules = (CTypeHelper.ToBoolean(CurrentRow.Cells[COL_IDX_SKIP_DISC_RULES].Value, false).Value) ? 1 : 0;
				vmItem.DefaultImage = bytes;
				list.Add(vmItem);
			}
			// All rows go in a single call, so success or failure covers the whole set.
			var returnCode = CClientContext.Current.LinkedPOS.SaveUpdateItemVariants(list);
			if (returnCode == enReturnCode.OK)
			{
				// The code template is saved only for the clothing ruleset; a failure there is
				// logged and does not stop the form from closing.
				if (m_RulesetClothing is CRulesetClothing)
				{
					try
					{
						if (m_ItemCodeTemplate != null)
							CClientContext.Current.LinkedPOS.SaveUpdateItemCodeTemplate(m_ItemCodeTemplate);
					}
					catch (Exception ex)
					{
						CLoggingHelper.INSTANCE.Write(ex);
					}
				}

				OnOKDialog?.Invoke();
				Close();
			}
			else
			{
				// On failure the form stays open with its edits intact.
				ReturnCodeHandler.Handle(returnCode);
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			// Closing without saving raises the cancel callback before the form closes.
			OnCancelDialog?.Invoke();
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
