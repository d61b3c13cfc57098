/*
 * Lets the user build a list of stock items and print barcode labels for them in chosen
 * quantities. Each picked item is kept twice: as a row of m_Items, which the grid shows and where
 * only the print quantity can be edited, and as a VMSaleOrderItemSold in m_LabelItems, which
 * carries the priced data for the label. Rows and objects are paired by item id, so adding and
 * removing must change both lists. Before printing or editing a label, each row's quantity is
 * copied onto its paired object, and the objects then go to the label printer or label editor.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using System.Linq;
using ElteRio.Barcoder;

namespace ElteRio.LinkedPOS {
    public partial class PrintBulkBarcodeDialog : ThemedForm {
        #region "Constants"
        /// <summary>
        /// Column names of m_Items; the grid columns in the designer bind to these names through
        /// DataPropertyName. SearchAsType holds "code_name" text for the grid's search column,
        /// which has zero width.
        /// </summary>
        private const string COL_NAME_SearchAsType = "SearchAsType";
        /// <summary>
        /// ItemIdPK has no grid column; it is the key that pairs a row with its entry in
        /// m_LabelItems and stops the same item being added twice.
        /// </summary>
        private const string COL_NAME_ItemIdPK = "ItemIdPK";
        private const string COL_NAME_ItemCode = "ItemCode";
        private const string COL_NAME_ItemName = "ItemName";
        private const string COL_NAME_ItemColor = "ItemColor";
        private const string COL_NAME_ItemSize = "ItemSize";
        private const string COL_NAME_PricePerUnit = "PricePerUnit";
        private const string COL_NAME_PriceDiscountAmount = "PriceDiscountAmount";
        /// <summary>
        /// The add handler sets neither PriceTaxableAmount nor PriceDiscountAmount on the row;
        /// label values for both come from m_LabelItems instead.
        /// </summary>
        private const string COL_NAME_PriceTaxableAmount = "PriceTaxableAmount";
        private const string COL_NAME_PriceTaxAmount = "PriceTaxAmount";
        private const string COL_NAME_PriceNetPerUnit = "PriceNetPerUnit";
        private const string COL_NAME_PrintQuantity = "PrintQuantity";
        #endregion "Constants"

        #region "Member Variables"
        /// <summary>
        /// Rows shown by the grid; the Load handler replaces this table with a fresh one that has
        /// the full schema.
        /// </summary>
        DataTable m_Items = new DataTable("ITEMS");
        /// <summary>
        /// Label data per selected item, in the order items were added; printing walks this list,
        /// so labels follow add order whatever the grid's sorting.
        /// </summary>
        List<VMSaleOrderItemSold> m_LabelItems = new List<VMSaleOrderItemSold>();
        #endregion "Member Variables"

        #region "Static-Memembers"
        /// <summary>
        /// Static, so the lookup dialog's filters and chosen filter carry over between openings of
        /// this form for the life of the process; null until a lookup is first confirmed.
        /// </summary>
        static List<CFilter> m_ItemsFilters;
        static CSelectedFilter m_ItemsSelectedFilter;
        #endregion "Static-Memembers"

        public PrintBulkBarcodeDialog() {
            CLocale.SetLayout(this);

            InitializeComponent();
        }

        /// <summary>
        /// Skips setup at design time, then builds the schema: text for identity fields, decimal
        /// for prices, Int32 for PrintQuantity. AcceptChanges leaves the empty table with no
        /// pending changes.
        /// </summary>
        private void PrintBulkBarcodeDialog_Load(object sender, EventArgs e) {
            if (DesignMode) return;

            m_Items = new DataTable("ITEMS");
            m_Items.Columns.Add(COL_NAME_SearchAsType);
            m_Items.Columns.Add(COL_NAME_ItemIdPK);
            m_Items.Columns.Add(COL_NAME_ItemCode);
            m_Items.Columns.Add(COL_NAME_ItemName);
            m_Items.Columns.Add(COL_NAME_ItemColor);
            m_Items.Columns.Add(COL_NAME_ItemSize);
            m_Items.Columns.Add(COL_NAME_PricePerUnit, typeof(decimal));
            m_Items.Columns.Add(COL_NAME_PriceDiscountAmount, typeof(decimal));
            m_Items.Columns.Add(COL_NAME_PriceTaxableAmount, typeof(decimal));
            m_Items.Columns.Add(COL_NAME_PriceTaxAmount, typeof(decimal));
            m_Items.Columns.Add(COL_NAME_PriceNetPerUnit, typeof(decimal));
            m_Items.Columns.Add(COL_NAME_PrintQuantity, typeof(Int32));
            m_Items.AcceptChanges();
        }

        #region "Ledger-Grid Event Handlers"

        /// <summary>
        /// The first load goes through the filter handler, so both hand the grid m_Items.
        /// </summary>
        private void GridItems__OnGridViewLoad(bool includeImages, ref DataTable dataSource) {
            GridItems__OnGridViewFilter(null, false, ref dataSource);
        }

        /// <summary>
        /// Filters and includeImages are ignored; the grid always gets the whole in-memory table
        /// rather than a query result.
        /// </summary>
        private void GridItems__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource) {
            dataSource = m_Items;
        }

        /// <summary>
        /// Opens a multi-select lookup over all item types, starting from the filters saved by the
        /// last confirmed lookup.
        /// </summary>
        private void GridItems__OnNewButtonClicked(ref DataRow _DataRow) {
            ItemLookupDialog dlg = new ItemLookupDialog();
            dlg._Filters = m_ItemsFilters; // Restore the filters from previous state
            dlg._SelectedFilter = m_ItemsSelectedFilter; // Restore the selected filter from previous state
            dlg._AllowMultipleRowSection = true;
            dlg._ItemType = enItemType.All;
            using (dlg) {
                if (dlg.ShowDialog(this) == DialogResult.OK) {
                    // Filters are saved only on OK; a cancelled lookup keeps the earlier state.
                    m_ItemsFilters = dlg._Filters; // Save the filters for the next time
                    m_ItemsSelectedFilter = dlg._SelectedFilter; // Save the selected filter for the next time

                    if (dlg._SelectedItemsList == null || dlg._SelectedItemsList.Count == 0) return;

                    foreach (VMItem itm in dlg._SelectedItemsList) {
                        // Looks for a row with the same id; single quotes are doubled, so an id
                        // O'B becomes 'O''B' in the filter expression. Items already listed are
                        // skipped, so picking one twice still leaves one row and one label entry.
                        DataRow[] exRows = m_Items.Select(string.Format("{0}='{1}'", COL_NAME_ItemIdPK, CTypeHelper.ToStr(itm.ItemIdPK).Replace("'", "''")));
                        if (exRows == null || exRows.Length == 0) {
                            // Starts from the selling price as unit, taxable and net price with no
                            // discount or tax, then lets ApplySaleOrderItemTaxRules adjust the
                            // object; the row copies tax and net values only afterwards, so it
                            // shows the adjusted figures.
                            VMSaleOrderItemSold itmSold = CValueIjector.InjectFrom<VMSaleOrderItemSold>(new VMSaleOrderItemSold(), itm); ;
                            itmSold.Item = itm;
                            itmSold.PricePerUnit = itm.SellingPricePerUnit;
                            itmSold.PriceDiscountAmount = 0M;
                            itmSold.PriceTaxableAmount = itm.SellingPricePerUnit;
                            itmSold.PriceTaxAmount = 0M;
                            itmSold.PriceNetPerUnit = itm.SellingPricePerUnit;
                            CClientContext.Current.LinkedPOS.ApplySaleOrderItemTaxRules(itmSold);
                            m_LabelItems.Add(itmSold);

                            DataRow dr = m_Items.NewRow();
                            dr[COL_NAME_SearchAsType] = string.Format("{0}_{1}", CTypeHelper.ToStr(itm.ItemCode), CTypeHelper.ToStr(itm.ItemName));
                            dr[COL_NAME_ItemIdPK] = itm.ItemIdPK;
                            dr[COL_NAME_ItemCode] = itm.ItemCode;
                            dr[COL_NAME_ItemName] = itm.ItemName;
                            dr[COL_NAME_ItemColor] = itm.ItemColor;
                            dr[COL_NAME_ItemSize] = itm.ItemSize;
                            dr[COL_NAME_PricePerUnit] = itm.SellingPricePerUnit;
                            dr[COL_NAME_PriceTaxAmount] = itmSold.PriceTaxAmount;
                            dr[COL_NAME_PriceNetPerUnit] = itmSold.PriceNetPerUnit;
                            // Each new item defaults to one label; this is the only grid column
                            // the user can edit.
                            dr[COL_NAME_PrintQuantity] = 1;

                            m_Items.Rows.Add(dr);
                        }
                    }
                    // Rows are committed and the grid reloaded once, after all selections are
                    // added.
                    m_Items.AcceptChanges();
                    RefreshListControl();
                }
            }
        }

        /// <summary>
        /// Removes every row with the clicked row's id and every label entry whose ItemIdFK matches
        /// that id ignoring case, so both lists stay paired. Returns at once when
        /// CTypeHelper.IsValid rejects the row data.
        /// </summary>
        private void GridItems__OnRemoveButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldDeleteRow) {
            if (!CTypeHelper.IsValid(_RowData)) return;

            string itemId = Convert.ToString(_RowData[COL_NAME_ItemIdPK]);
            DataRow[] exRows = m_Items.Select(string.Format("{0}='{1}'", COL_NAME_ItemIdPK, itemId.Replace("'", "''")));
            if (exRows != null && exRows.Length > 0) {
                foreach (DataRow dr in exRows) {
                    m_Items.Rows.Remove(dr);
                }
                m_Items.AcceptChanges();
                RefreshListControl();
            }

            // Matches are gathered with FindAll first, so the removal loop does not change the
            // list it enumerates.
            List<VMSaleOrderItemSold> exLabItems = m_LabelItems.FindAll(itm => string.Compare(itm.ItemIdFK, itemId, true) == 0);
            if (exLabItems?.Count > 0) {
                foreach (VMSaleOrderItemSold ls in exLabItems) {
                    m_LabelItems.Remove(ls);
                }
            }
        }

        #endregion "Ledger-Grid Event Handlers"

        #region "GUI Helper Methods"
        /// <summary>
        /// Reloads the current grid page through CUtility.InvokeUIMethod on the owning form; any
        /// exception from the refresh is caught and ignored.
        /// </summary>
        public void RefreshListControl() {
            CUtility.InvokeUIMethod(FindForm(), () => {
                try {
                    if (GridItems != null) {
                        GridItems.RefreshCurrentPage(false);
                    }
                } catch { }
            });
        }
        #endregion "GUI Helper Methods"

        /// <summary>
        /// Does nothing when the grid is empty. Otherwise copies each row's PrintQuantity onto the
        /// first label entry whose ItemIdFK matches the row id ignoring case, with 0 passed to
        /// ToInt32 as the fallback.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e) {
            if (m_Items.Rows.Count > 0) {
                foreach (DataRow dr in m_Items.Rows) {
                    VMSaleOrderItemSold lastItem = m_LabelItems.FirstOrDefault(itm => string.Compare(itm.ItemIdFK, Convert.ToString(dr[COL_NAME_ItemIdPK]), true) == 0);
                    if (lastItem != null) {
                        lastItem.PrintQuantity = CTypeHelper.ToInt32(dr[COL_NAME_PrintQuantity], 0).Value;
                    }
                }

                // Once a label file is chosen, each entry adds one LabelData per copy:
                // PrintQuantity 3 adds three identical labels, 0 adds none. Prices are formatted
                // to CLocale.DigitsAfterDecimalInAmount digits, and the batch ends in a print
                // preview.
                using (OpenLabelDialog dlg = new OpenLabelDialog()) {
                    if (dlg.ShowDialog(this) == DialogResult.OK) {
                        using (LabelPrinter printer = new LabelPrinter()) {
                            printer.PrintExactNumberOfLabels = true;
                            printer.OpenLabelFromFile(dlg.SelectedLabelFilePath);
                            foreach (VMSaleOrderItemSold itm in m_LabelItems) {
                                for (int i = 0; i < itm.PrintQuantity; i++) {
                                    printer.BulkLabels.Add(new LabelData() {
                                        SequenceNumber = Convert.ToString(itm.SequenceNumber),
                                        ItemCode = itm.ItemCode,
                                        InternalItemCode = itm.InternalItemCode,
                                        InternationalItemCode = itm.InternationalItemCode,
                                        ExternalItemCode = itm.ExternalItemCode,
                                        ItemName = itm.ItemName,
                                        Color = itm.ItemColor,
                                        Size = itm.ItemSize,
                                        PricePerUnit = CFormatHelper.FormatNumber(itm.PricePerUnit, CLocale.DigitsAfterDecimalInAmount),
                                        PriceDiscount = CFormatHelper.FormatNumber(itm.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount),
                                        PriceTaxable = CFormatHelper.FormatNumber(itm.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount),
                                        PriceTax = CFormatHelper.FormatNumber(itm.PriceTaxAmount, CLocale.DigitsAfterDecimalInAmount),
                                        PriceNetPerUnit = CFormatHelper.FormatNumber(itm.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount),
                                        UnitOfMeasureName = itm.UnitOfMeasureName,
                                        DepartmentName = itm.DepartmentName,
                                        SectionName = itm.SectionName,
                                        CategoryName = itm.CategoryName,
                                        SubCategoryName = itm.SubCategoryName,
                                        BrandName = itm.BrandName,
                                        ManufacturerName=itm.ManufacturerName,
                                        ForGenderGroup = itm.ForGenderGroup,
                                        ForAgeGroup = itm.ForAgeGroup,
                                        ForSeason = itm.ForSeason,
                                        ItemFormula = itm.ItemFormula,
                                        ItemIngredients = itm.ItemIngredients,
                                        QualityGroup = itm.QualityGroup,
                                        ItemRack = itm.ItemRack,
                                        SerialNumber1 = itm.SerialNumber1,
                                        SerialNumber2 = itm.SerialNumber2,
                                        SerialNumber3 = itm.SerialNumber3,
                                        ItemTags = itm.ItemTags,
                                        Property1 = itm.Property1,
                                        Property2 = itm.Property2,
                                        Property3 = itm.Property3,
                                        Property4 = itm.Property4,
                                        Property5 = itm.Property5,
                                        Property6 = itm.Property6
                                    });
                                }
                            }
                            printer.PrintPreview();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same quantity copy as printing, then opens ItemLabelPrinter with the chosen
        /// label file and m_LabelItems.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e) {
            if (m_Items.Rows.Count > 0) {
                foreach (DataRow dr in m_Items.Rows) {
                    VMSaleOrderItemSold lastItem = m_LabelItems.FirstOrDefault(itm => string.Compare(itm.ItemIdFK, Convert.ToString(dr[COL_NAME_ItemIdPK]), true) == 0);
                    if (lastItem != null) {
                        lastItem.PrintQuantity = CTypeHelper.ToInt32(dr[COL_NAME_PrintQuantity], 0).Value;
                    }
                }

                using (OpenLabelDialog dlg = new OpenLabelDialog()) {
                    if (dlg.ShowDialog(this) == DialogResult.OK) {
                        using (ItemLabelPrinter eventLab = new ItemLabelPrinter()) {
                            eventLab.LabelFilePath = dlg.SelectedLabelFilePath;
                            eventLab.LabelItems = m_LabelItems;
                            eventLab.ShowDialog(this);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Setting DialogResult on a form shown modally closes it, here with Cancel.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
        }
    }
}
