/*
 * Handles the item editor's brand, manufacturer, size and color pickers and the editing of the
 * variant grid. The brand and manufacturer add-new handlers loop a lookup dialog until a save
 * succeeds or the user cancels, then refill the combo from the client cache. Checked sizes and
 * colors are kept in SizesCollection and ColorsCollection by the ItemCheck handlers.
 * cboItemSizeGroups__OnSelectedItemChanged reads SizesCollection back each time it rebuilds
 * lbSizes from SizesList under the group and lookup filters, and the key-up and text-changed
 * handlers re-run it. The selling-price column of dgvItemVariants is guarded twice: keystrokes are
 * filtered while typing, and the cell is committed, rounded and reformatted on each dirty change.
 */
using ElteRio.Barcoder;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class ItemEditorWithVariantsEx : ElteRio.Windows.ThemedForm
    {
        #region Events
        /// <summary>
        /// Repeats the add dialog until the brand saves or the dialog is cancelled. After a failed
        /// save the dialog reopens with the name just typed, so the user can correct it without
        /// retyping.
        /// </summary>
        private void cboItemBrand__OnAddNewClick(ComboBoxFieldEx _Field)
        {
            bool _continue = false;

            // _sValue carries the entered name into the next pass of the loop. _sStatus is never
            // reassigned, so each reopened dialog starts as Active again.
            string _sValue = "";
            enStatus _sStatus = enStatus.Active;
            enReturnCode ers = enReturnCode.Success;

            while (_continue == false)
            {
                using (LookUpValueEditor dlg = new LookUpValueEditor(
                    CLocale.GetTextByName("NEW_ITEM_BRAND"),
                    CLocale.GetTextByName("NEW_ITEM_BRAND"),
                    enObjectMode.Add,
                    _sValue,
                    _sStatus,
                    false,
                    true
                    )
                {
                    ValueErrorMessage = CLocale.GetTextByName(enReturnCode.ERR_INVALID_NAME.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_INVALID_NAME])
                })
                {
                    // Any result other than OK ends the loop without saving.
                    if (dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        VMItemBrands vm = new VMItemBrands
                        {
                            Action = enAction.Add,
                            BrandName = dlg.Value,
                            StatusIdFK = (int)dlg.Status
                        };
                        _sValue = dlg.Value;
                        ers = CClientContext.Current.LinkedPOS.SaveUpdateItemBrand(vm);
                        if (ers == enReturnCode.Success)
                        {
                            _continue = true;
                            // Clears and refills the combo from Cache.Brands, so after the save it
                            // mirrors the cache; each entry keeps its cache item in Tag.
                            this.cboItemBrand.ClearItems();
                            foreach (VMCacheIntItem item in CClientContext.Current.LinkedPOS.Cache.Brands)
                            {
                                this.cboItemBrand.AddItem(new CListBoxInt32Item()
                                {
                                    Text = item.Txt,
                                    Value = item.Val,
                                    Tag = item
                                });
                            }
                        }
                        else
                        {
                            // Looks up a language-specific message for the code. When the map
                            // returns only the generic unknown-error text, the localized text for
                            // the code name alone is shown; otherwise the mapped message is passed
                            // to GetTextByName as well. _continue stays false, so the dialog
                            // reopens.
                            string _erlMsg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ers];
                            if (string.Compare(_erlMsg, "Unknown error occurred.", true) == 0)
                                Msg.Err(CLocale.GetTextByName(ers.ToString()));
                            else
                                Msg.Err(CLocale.GetTextByName(ers.ToString(), _erlMsg));
                        }
                    }
                    else
                    {
                        _continue = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same save-or-cancel loop as the brand handler, for manufacturers. The validation message
        /// is the name-exists error and the combo is refilled from Cache.Manufacturers.
        /// </summary>
        private void cboManufacturer__OnAddNewClick(ComboBoxFieldEx _Field)
        {
            bool _continue = false;

            string _sValue = "";
            enStatus _sStatus = enStatus.Active;

            while (_continue == false)
            {
                using (LookUpValueEditor dlg = new LookUpValueEditor(
                    CLocale.GetTextByName("NEW_MANUFACTURER"),
                    CLocale.GetTextByName("NEW_MANUFACTURER"),
                    enObjectMode.Add,
                    _sValue,
                    _sStatus,
                    false,
                    false
                    )
                {
                    ValueErrorMessage = CLocale.GetTextByName(enReturnCode.ERR_MANUFACTURER_NAME_EXISTS.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_MANUFACTURER_NAME_EXISTS])
                })
                {
                    if (dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        VMItemManufacturers vm = new VMItemManufacturers
                        {
                            Action = enAction.Add,
                            ManufacturerName = dlg.Value,
                            StatusIdFK = (int)dlg.Status
                        };
                        _sValue = dlg.Value;
                        // A failed save leaves _continue false, so the dialog reopens holding the
                        // last name entered.
                        enReturnCode ers = CClientContext.Current.LinkedPOS.SaveUpdateItemManufacturer(vm);
                        if (ers == enReturnCode.Success)
                        {
                            _continue = true;
                            this.cboManufacturer.ClearItems();
                            foreach (VMCacheIntItem item in CClientContext.Current.LinkedPOS.Cache.Manufacturers)
                            {
                                this.cboManufacturer.AddItem(new CListBoxInt32Item()
                                {
                                    Text = item.Txt,
                                    Value = item.Val,
                                    Tag = item
                                });
                            }
                        }
                        else
                        {
                            string _erlMsg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ers];
                            if (string.Compare(_erlMsg, "Unknown error occurred.", true) == 0)
                                Msg.Err(CLocale.GetTextByName(ers.ToString()));
                            else
                                Msg.Err(CLocale.GetTextByName(ers.ToString(), _erlMsg));
                        }
                    }
                    else
                    {
                        _continue = true;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the two name options mutually exclusive. Checking one unchecks the other, while
        /// unchecking either leaves the other alone, so both may end up unchecked.
        /// </summary>
        private void cbIncludePropertyCodeInItemName_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.cbIncludePropertyCodeInItemName.Checked)
            {
                this.cbIncludePropertyNameInItemName.Checked = false;
            }
        }

        /// <summary>
        /// Mirror of the code-checkbox handler.
        /// </summary>
        private void cbIncludePropertyNameInItemName_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.cbIncludePropertyNameInItemName.Checked)
            {
                this.cbIncludePropertyCodeInItemName.Checked = false;
            }
        }

        /// <summary>
        /// DataGridView reuses its editing text box across cells, so the handlers are removed
        /// before being added to keep one subscription per control. Removing a handler that was
        /// never attached has no effect.
        /// </summary>
        private void dgvItemVariants_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewTextBoxEditingControl dtxt = e.Control as DataGridViewTextBoxEditingControl;
            if (dtxt != null)
            {
                try
                {
                    dtxt.PreviewKeyDown -= new PreviewKeyDownEventHandler(DataGridViewTextBoxEditingControl_PreviewKeyDown);
                }
                catch
                { }
                try
                {
                    dtxt.KeyPress -= new KeyPressEventHandler(DataGridViewTextBoxEditingControl_KeyPress);
                }
                catch
                { }

                try
                {
                    dtxt.PreviewKeyDown += new PreviewKeyDownEventHandler(DataGridViewTextBoxEditingControl_PreviewKeyDown);
                    dtxt.KeyPress += new KeyPressEventHandler(DataGridViewTextBoxEditingControl_KeyPress);
                }
                catch { }
            }
        }

        /// <summary>
        /// Commits each change straight to the cell value and then puts the cell back into edit
        /// mode, so the grid value tracks the typing.
        /// </summary>
        private void dgvItemVariants_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A selling-price edit whose text is not a decimal is cancelled, which restores the
            // cell's previous value, and nothing is committed.
            if (this.dgvItemVariants.CurrentCell != null && this.dgvItemVariants.CurrentCell.ColumnIndex == COL_IDX_SELLING_PRICE)
            {
                if (!CTypeHelper.IsDecimal(this.dgvItemVariants.CurrentCell.EditedFormattedValue))
                {
                    this.dgvItemVariants.CancelEdit();
                    return;
                }
            }

            this.dgvItemVariants.CommitEdit(DataGridViewDataErrorContexts.Commit);
            if (this.dgvItemVariants.CurrentCell == null)
            {
                return;
            }
            // Only text-box cells are reopened for editing; cells with other editor types stay
            // committed.
            if (this.dgvItemVariants.CurrentCell.EditType != typeof(DataGridViewTextBoxEditingControl))
            {
                return;
            }

            // Passing false resumes editing without selecting all the text in the cell.
            this.dgvItemVariants.BeginEdit(false);

            if (this.dgvItemVariants.CurrentCell.ColumnIndex == COL_IDX_SELLING_PRICE)
            {
                // Rounds to the amount precision with Math.Round's default round-half-to-even
                // rule, then stores the formatted text. With two digits, 12.345 becomes 12.34 and
                // 12.355 becomes 12.36 before formatting.
                this.dgvItemVariants.CurrentCell.Value = CFormatHelper.FormatNumber(System.Math.Round(CTypeHelper.ToDecimal(this.dgvItemVariants.CurrentCell.Value, 0).Value,
                    CLocale.DigitsAfterDecimalInAmount),
                    CLocale.DigitsAfterDecimalInAmount);
            }
        }

        /// <summary>
        /// Acts only on Enter in the selling-price column, pointing the current cell back at that
        /// row's selling-price cell.
        /// </summary>
        private void DataGridViewTextBoxEditingControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (!(sender is DataGridViewTextBoxEditingControl))
            {
                return;
            }
            if (this.dgvItemVariants.CurrentCell == null)
            {
                return;
            }
            if (e.KeyCode == Keys.Enter && this.dgvItemVariants.CurrentCell.ColumnIndex == COL_IDX_SELLING_PRICE)
            {
                this.dgvItemVariants.CurrentCell = this.dgvItemVariants.Rows[this.dgvItemVariants.CurrentCell.RowIndex].Cells[COL_IDX_SELLING_PRICE];
            }
        }

        /// <summary>
        /// Filters the characters typed into a selling-price cell; other columns get no filtering.
        /// Setting e.Handled drops the character before it reaches the text box.
        /// </summary>
        private void DataGridViewTextBoxEditingControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            DataGridViewTextBoxEditingControl txt = sender as DataGridViewTextBoxEditingControl;

            if (txt == null)
            {
                return;
            }

            if (this.dgvItemVariants.CurrentCell == null)
            {
                return;
            }
            char prsdKey = e.KeyChar;

            if (this.dgvItemVariants.CurrentCell.ColumnIndex == COL_IDX_SELLING_PRICE)
            {
                // A sign key is refused once the box holds any text, whatever the caret position.
                if (prsdKey == '+' || prsdKey == '-')
                {
                    if (txt.Text.Length > 0)
                    {
                        e.Handled = true;
                        return;
                    }
                }
                // A second decimal point is refused.
                if (prsdKey == '.' && txt.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }

                // The first '.' skips the checks below and is accepted; every other key goes
                // through them.
                if (prsdKey != '.' || txt.Text.Contains("."))
                {
                    // Letters, symbols, punctuation, surrogates and whatever IsSpecial flags are
                    // rejected outright.
                    if (char.IsLetter(prsdKey) || char.IsSymbol(prsdKey) || char.IsSurrogate(prsdKey) || char.IsPunctuation(prsdKey) || prsdKey.IsSpecial())
                    {
                        e.Handled = true;
                        return;
                    }
                    else if (Char.IsDigit(prsdKey))
                    {
                        // Builds the text as it would read after inserting the key at the caret,
                        // and rejects the key if the result is not a decimal.
                        string testString = txt.Text.Insert(txt.SelectionStart, prsdKey.ToString());
                        if (!CTypeHelper.IsDecimal(testString))
                        {
                            e.Handled = true;
                            return;
                        }
                        else
                        {
                            // Counts the digits after the point. With DigitsAfterDecimalInAmount
                            // 2, typing 5 after "12.34" gives "12.345": the point is at index 2,
                            // so period becomes 3, and 6 - 3 = 3 exceeds 2, so the key is dropped.
                            int period = testString.IndexOf(".");
                            if (period >= 0)
                            {
                                period++;
                                if (this.dgvItemVariants.CurrentCell.ColumnIndex == COL_IDX_SELLING_PRICE && testString.Length - period > CLocale.DigitsAfterDecimalInAmount)
                                {
                                    e.Handled = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lets the user pick one PNG, JPG, JPEG or BMP file in a dialog owned by the main window,
        /// and stores its full path in fldImage. Cancelling leaves the field unchanged.
        /// </summary>
        private void fldImage__OnBrowseClick(BrowseField _Field)
        {
            using (var fileDialog = new OpenFileDialog())
            {
                fileDialog.Multiselect = false;
                fileDialog.RestoreDirectory = false;
                fileDialog.Filter = "Png Image (*.png)|*.png|Jpg Image (*.jpg)|*.jpg|Jpeg Image (*.jpeg)|*.jpeg|Bmp Image (*.bmp)|*.bmp;";
                if (fileDialog.ShowDialog(CClientGlobal.MainWindowInstance) == DialogResult.OK)
                {
                    this.fldImage._Value = fileDialog.FileName;
                }
            }
        }

        /// <summary>
        /// ItemCheck fires before the box changes, so e.NewValue is the state being applied. It is
        /// stored in SizesCollection under GetKey, so a check survives the filters clearing and
        /// rebuilding the list. The indexer adds or overwrites, so toggling a size twice still
        /// keeps one entry.
        /// </summary>
        private void lbSizes_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            CListBoxStringItem itm = this.lbSizes.Items[e.Index] as CListBoxStringItem;
            if (itm != null)
            {
                VMLSTPropertyValues _sObj = itm.Tag as VMLSTPropertyValues;

                if (_sObj != null)
                {
                    this.SizesCollection[GetKey(_sObj)] = e.NewValue;
                }
            }
        }

        /// <summary>
        /// Same bookkeeping as lbSizes_ItemCheck, for colors, stored in ColorsCollection.
        /// </summary>
        private void lbColors_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            CListBoxStringItem itm = this.lbColors.Items[e.Index] as CListBoxStringItem;
            if (itm != null)
            {
                VMLSTPropertyValues _sObj = itm.Tag as VMLSTPropertyValues;

                if (_sObj != null)
                {
                    this.ColorsCollection[GetKey(_sObj)] = e.NewValue;
                }
            }
        }

        /// <summary>
        /// Shows a hand cursor over the delete column and the default cursor elsewhere. The row
        /// index is not checked, so the header cell of that column also shows the hand.
        /// </summary>
        private void dgvItemVariants_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == COL_IDX_DELETE_IMAGE)
            {
                this.dgvItemVariants.Cursor = Cursors.Hand;
            }
            else
            {
                this.dgvItemVariants.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Clicking a delete cell removes that grid row; the row-index check keeps header clicks
        /// from removing anything.
        /// </summary>
        private void dgvItemVariants_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == COL_IDX_DELETE_IMAGE && e.RowIndex >= 0)
            {
                this.dgvItemVariants.Rows.RemoveAt(e.RowIndex);
            }
        }
        #endregion

        #region Utilities
        /// <summary>
        /// Returns the longest leading text shared by every variant name, or an empty string for a
        /// null or empty list.
        /// </summary>
        private string GetCommonItemName(List<VMItem> _ItemVariants)
        {
            string _sCommonItemName = string.Empty;
            if (_ItemVariants?.Count > 0)
            {
                VMItem item = null;
                // _Max is the length of the longest non-blank name and bounds the prefix lengths
                // tried.
                int _Max = 0;
                int _cnt = _ItemVariants.Count;
                for (int _i = 0; _i < _cnt; _i++)
                {
                    item = _ItemVariants[_i];
                    if (!string.IsNullOrWhiteSpace(item.ItemName) && item.ItemName.Length > _Max)
                        _Max = item.ItemName.Length;
                }
                bool _skip = false;
                string _sTemp = "";
                // Grows the candidate prefix one character per pass and stops at the first length
                // that some name does not start with; the last length that passed is the result.
                for (int _i = 0; _i < _Max; _i++)
                {
                    for (int _j = 0; _j < _cnt; _j++)
                    {
                        item = _ItemVariants[_j];
                        // A candidate is taken only from a name strictly longer than the prefix
                        // length, otherwise the previous candidate is kept, so a name is never
                        // taken whole. A single variant "Shirt" yields "Shir".
                        if (!string.IsNullOrWhiteSpace(item.ItemName) && item.ItemName.Length > _i + 1)
                        {
                            _sTemp = item.ItemName.Substring(0, _i + 1);
                        }
                        _skip = true;
                        // StartsWith is called on every variant's name, so each ItemName must be
                        // non-null, and it compares using the current culture. Example: "Shirt
                        // Red" and "Shirt Blue" pass up to "Shirt ". At seven characters "Shirt R"
                        // fails for the second name, the loops stop and "Shirt " is returned.
                        for (int _k = 0; _k < _cnt; _k++)
                        {
                            if (!_ItemVariants[_k].ItemName.StartsWith(_sTemp))
                            {
                                _skip = false;
                                break;
                            }
                        }
                        if (_skip == false)
                            break;
                        else
                        {
                            _sCommonItemName = _sTemp;
                        }
                    }
                    if (_skip == false)
                        break;
                }
            }
            return _sCommonItemName;
        }
        #endregion

        /// <summary>
        /// Rebuilds lbSizes from SizesList. A size is kept when its group contains the selected
        /// group text and, if lookup text is present, its value or code contains that text; all
        /// matches ignore case. Check states are restored from SizesCollection, and because
        /// SetItemCheckState raises ItemCheck, the same state is written back.
        /// </summary>
        private void cboItemSizeGroups__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            // Clearing first means an empty or missing SizesList leaves the box empty.
            this.lbSizes.Items.Clear();
            if (this.SizesList == null || SizesList.Count == 0)
            {
                return;
            }

            if (!string.IsNullOrWhiteSpace(this.cboItemSizeGroups._SelectedText))
            {
                foreach (VMLSTPropertyValues item in SizesList)
                {
                    // Group matching is by substring, so the selected text "Kids" also matches a
                    // group named "Kids Shoes".
                    if (!string.IsNullOrWhiteSpace(item.PropertyGroup) && item.PropertyGroup.IndexOf(this.cboItemSizeGroups._SelectedText, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        if (!string.IsNullOrWhiteSpace(this.txtSizeLookup.Text))
                        {
                            if (item.PropertyValue.IndexOf(this.txtSizeLookup.Text, StringComparison.OrdinalIgnoreCase) >= 0 || item.PropertyCode.IndexOf(this.txtSizeLookup.Text, StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                this.lbSizes.Items.Add(new CListBoxStringItem()
                                {
                                    Text = string.Format("{0} ({1})", item.PropertyValue, item.PropertyCode),
                                    Value = item.PropertyValue,
                                    Tag = item
                                });
                            }
                        }
                        else
                        {
                            this.lbSizes.Items.Add(new CListBoxStringItem()
                            {
                                Text = string.Format("{0} ({1})", item.PropertyValue, item.PropertyCode),
                                Value = item.PropertyValue,
                                Tag = item
                            });
                        }
                        if (lbSizes.Items.Count > 0)
                        {
                            string _sKey = GetKey(item);
                            if (SizesCollection.ContainsKey(_sKey))
                                this.lbSizes.SetItemCheckState(lbSizes.Items.Count - 1, SizesCollection[_sKey]);
                        }
                    }
                }
            }
            else if (!string.IsNullOrWhiteSpace(this.txtSizeLookup.Text))
            {
                // With no group text, only the lookup text filters the sizes.
                foreach (VMLSTPropertyValues item in SizesList)
                {
                    if (item.PropertyValue.IndexOf(this.txtSizeLookup.Text, StringComparison.OrdinalIgnoreCase) >= 0 || item.PropertyCode.IndexOf(this.txtSizeLookup.Text, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        this.lbSizes.Items.Add(new CListBoxStringItem()
                        {
                            Text = string.Format("{0} ({1})", item.PropertyValue, item.PropertyCode),
                            Value = item.PropertyValue,
                            Tag = item
                        });
                        string _sKey = GetKey(item);
                        if (SizesCollection.ContainsKey(_sKey))
                            this.lbSizes.SetItemCheckState(lbSizes.Items.Count - 1, SizesCollection[_sKey]);
                    }
                }
            }
            else
            {
                // With no filters, every size is listed.
                foreach (VMLSTPropertyValues item in SizesList)
                {
                    this.lbSizes.Items.Add(new CListBoxStringItem()
                    {
                        Text = string.Format("{0} ({1})", item.PropertyValue, item.PropertyCode),
                        Value = item.PropertyValue,
                        Tag = item
                    });
                    string _sKey = GetKey(item);
                    if (SizesCollection.ContainsKey(_sKey))
                        this.lbSizes.SetItemCheckState(lbSizes.Items.Count - 1, SizesCollection[_sKey]);
                }
            }
        }

        /// <summary>
        /// Re-runs the filter on each key release, so typing in the group box narrows the list as
        /// the user types.
        /// </summary>
        private void cboItemSizeGroups__OnKeyUp(object sender, KeyEventArgs e)
        {
            this.cboItemSizeGroups__OnSelectedItemChanged(this.cboItemSizeGroups, this.cboItemSizeGroups._SelectedItem);
        }

        /// <summary>
        /// Adds a new size after checking, ignoring case, that neither its value nor its code
        /// already exists among the Size values. The check is skipped when that list cannot be read
        /// or is empty, and the value is then saved without it.
        /// </summary>
        private void btnNewSize_Click(object sender, EventArgs e)
        {
            VMLSTPropertyValues vmPropertyValue = new VMLSTPropertyValues();
            using (ItemPropertyValueDialog dlg = new ItemPropertyValueDialog() { NAME = "Size" })
            {
                if (dlg.ShowDialog(FindForm()) != DialogResult.OK)
                {
                    return;
                }
                // The property name is fixed to Size, matching the list queried for duplicates.
                vmPropertyValue.PropertyName = "Size";
                vmPropertyValue.PropertyValue = dlg.VALUE;
                vmPropertyValue.PropertyCode = dlg.CODE;
                vmPropertyValue.PropertyGroup = dlg.GROUP;

                List<VMLSTPropertyValues> _lstPropertyValues = null;
                if (CClientContext.Current.LinkedPOS.GetPropertyValuesList("Size", ref _lstPropertyValues, null) == enReturnCode.Success
                    && _lstPropertyValues?.Count > 0)
                {
                    if (_lstPropertyValues.Exists(pv => string.Compare(pv.PropertyValue, vmPropertyValue.PropertyValue, true) == 0))
                    {
                        Msg.Err(string.Format(CLocale.GetTextByName("ERR_ALREADY_EXISTS", "{0} already exists."), vmPropertyValue.PropertyValue));
                        return;
                    }
                    if (_lstPropertyValues.Exists(pv => string.Compare(pv.PropertyCode, vmPropertyValue.PropertyCode, true) == 0))
                    {
                        Msg.Err(string.Format(CLocale.GetTextByName("ERR_ALREADY_EXISTS", "{0} already exists."), vmPropertyValue.PropertyCode));
                        return;
                    }
                }
                // After a successful save, the filters are reset and both lbSizes and the group
                // combo are rebuilt from a fresh SizesList; a failed save changes nothing on
                // screen.
                if (CClientContext.Current.LinkedPOS.SaveUpdatePropertyValue(vmPropertyValue) == enReturnCode.Success)
                {
                    this.txtSizeLookup.Text = "";
                    this.cboItemSizeGroups._SelectedValue = "";
                    this.lbSizes.Items.Clear();
                    this.cboItemSizeGroups.ClearItems();
                    // SizesList is passed by ref, so the field itself is replaced by the reloaded
                    // list.
                    if (CClientContext.Current.LinkedPOS.GetPropertyValuesList("Size", ref SizesList, null) == enReturnCode.Success)
                    {
                        if (SizesList?.Count > 0)
                        {
                            // _grps acts as a set, so each non-blank group is added to the combo
                            // once, in first-seen order. Keys compare with case, so groups that
                            // differ only in case are listed separately.
                            Dictionary<string, string> _grps = new Dictionary<string, string>();
                            foreach (VMLSTPropertyValues item in SizesList)
                            {
                                this.lbSizes.Items.Add(new CListBoxStringItem()
                                {
                                    Text = string.Format("{0} ({1})", item.PropertyValue, item.PropertyCode),
                                    Value = item.PropertyValue,
                                    Tag = item
                                });
                                if (!string.IsNullOrWhiteSpace(item.PropertyGroup) && !_grps.ContainsKey(item.PropertyGroup))
                                {
                                    this.cboItemSizeGroups.AddItem(new CListBoxStringItem()
                                    {
                                        Text = item.PropertyGroup,
                                        Value = item.PropertyGroup
                                    });
                                    _grps.Add(item.PropertyGroup, item.PropertyGroup);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Re-applies the size filters whenever the lookup text changes, including when
        /// btnNewSize_Click clears it.
        /// </summary>
        private void txtSizeLookup_TextChanged(object sender, EventArgs e)
        {
            cboItemSizeGroups__OnSelectedItemChanged(this.cboItemSizeGroups, this.cboItemSizeGroups._SelectedItem);
        }
    }
}
