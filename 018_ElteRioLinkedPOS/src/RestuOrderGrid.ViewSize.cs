/*
 * Sizes the restaurant order control's fonts, grid styles, table layout, icons and shortcut labels
 * to match the display size held in _ViewSize. SetViewSize reads _ViewSize once and runs a single
 * switch branch, which rewrites every size-dependent setting in one pass, so calling it again with
 * another size fully replaces the earlier look. Each branch changes the same controls in the same
 * order; only the fonts, pixel sizes and icon sizes differ. It writes the shared ROW_HEIGHT field
 * and mutates the cell-style objects it then hands to the grid. The grid columns and table row
 * styles it indexes must already exist when it runs.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.DbContext;

namespace ElteRio.LinkedPOS {
    public partial class RestuOrderGrid : UserControl {

        /// <summary>
        /// Applies one size preset to the whole control. The branches are independent: no value set
        /// in one is read by another. Grid columns are found by casting enInvoiceGrid values to
        /// int, and table rows by casting enRestuOrderRow values, so those enums must match the
        /// real column and row order. An index past the end of either collection makes the indexer
        /// throw ArgumentOutOfRangeException partway through a branch, leaving the control half
        /// resized.
        /// </summary>
        public void SetViewSize() {

            // Case order has no effect in a C# switch. Any _ViewSize value other than the four
            // named sizes, including an unlisted enum member or a cast integer, takes the default
            // branch. That branch sits between size_76x53 and size_112x84 in the source but
            // matches only when none of the named cases do.
            switch(_ViewSize) {

                // Smallest preset: 22-pixel header row, the Smallest font set, and every icon
                // scaled down to 24 pixels.
                case enSize.size_61x43:

                    // ROW_HEIGHT is written here and reused a few lines later as the grid's
                    // column-header height, so header height and this value stay equal.
                    ROW_HEIGHT = 22;

                    // Fonts go onto the shared style objects before those objects are assigned to
                    // the columns, so the grid receives styles that are already sized. Text and
                    // number headers share one font here; they are two styles so they can differ
                    // in other settings.
                    HdrTextDefaultCellStyle.Font = SmallestHeaderFont;
                    HdrNumDefaultCellStyle.Font = SmallestHeaderFont;

                    // The alternating-row style gets the same font as the primary row style, so
                    // alternate rows do not change text size when striped.
                    RowDefaultCellStyle.Font = SmallestPrimaryCellFont;
                    RowAlternativeCellStyle.Font = SmallestPrimaryCellFont;

                    // Description uses the text style, while Quantity and LineTotal both take the
                    // number style, so a font change on HdrNumDefaultCellStyle reaches both number
                    // columns at once.
                    dgvRestuOrder.Columns[(int)enInvoiceGrid.Description].DefaultCellStyle = HdrTextDefaultCellStyle;
                    dgvRestuOrder.Columns[(int)enInvoiceGrid.Quantity].DefaultCellStyle = HdrNumDefaultCellStyle;
                    dgvRestuOrder.Columns[(int)enInvoiceGrid.LineTotal].DefaultCellStyle = HdrNumDefaultCellStyle;

                    // Header cells have their own Style, separate from the column DefaultCellStyle
                    // set above, so the header font is set here as well.
                    dgvRestuOrder.Columns[(int)enInvoiceGrid.Description].HeaderCell.Style.Font = SmallestHeaderFont;
                    
                    dgvRestuOrder.Columns[(int)enInvoiceGrid.Quantity].HeaderCell.Style.Font = SmallestHeaderFont;
                    // Only the two number columns get right-aligned header text. Description's
                    // header keeps whatever alignment it already has, because this code never sets
                    // it.
                    dgvRestuOrder.Columns[(int)enInvoiceGrid.Quantity].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                    dgvRestuOrder.Columns[(int)enInvoiceGrid.LineTotal].HeaderCell.Style.Font = SmallestHeaderFont;
                    dgvRestuOrder.Columns[(int)enInvoiceGrid.LineTotal].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    
                    // This grid-wide default sits under the column styles set above. Cells in
                    // other columns fall back to it, which gives them the row font.
                    dgvRestuOrder.DefaultCellStyle                = RowDefaultCellStyle;
                    // With ROW_HEIGHT at 22 in this branch, the header row is 22 pixels tall.
                    dgvRestuOrder.ColumnHeadersHeight             = ROW_HEIGHT;

                    // Heights of the invoice layout table's rows, from the heading rows down to
                    // the line-item buttons. Across all five presets the Gap row stays at 10, and
                    // every other row grows as the preset gets larger. For example, Totals goes
                    // 56, 58, 60, 62, 64.
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.Heading1].Height = 32;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.Heading2].Height = 32;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.Toolbar].Height = 30;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.Gap].Height = 10;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.CustLedger].Height = 30;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.TextFields].Height = 30;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.Receipts].Height = 50;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.Totals].Height = 56;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.LineItemButtons].Height = 28;

                    // The order, floor and table-or-room name labels take the label font, while
                    // lblFloor and lblTable take the value font. The same pairing repeats in every
                    // branch.
                    lblOrderNo.Font                               = SmallestToolbarLabelFont;
                    lblFloor.Font                                 = SmallestToolbarValueFont;
                    lblFloorName.Font                             = SmallestToolbarLabelFont;
                    lblTable.Font                                 = SmallestToolbarValueFont;
                    lblTableOrRoomName.Font                       = SmallestToolbarLabelFont;

                    // The tip or delivery field, the service-charge caption, both service-charge
                    // radio buttons, the amount field and the order reference all share one
                    // text-field font, so they line up in height.
                    fldTipOrDeliveryCharges.Font                                = SmallestTextFieldFont;
                    lblServiceChargesCaption.Font                               = SmallestTextFieldFont;
                    rbServiceChargesPercent.Font                                = SmallestTextFieldFont;
                    rbServiceChargesFixed.Font                                  = SmallestTextFieldFont;
                    fldServiceChargesPercentOrFixedAmount.Font                  = SmallestTextFieldFont;
                    // The computed service-charge value uses its own bold font instead of the
                    // shared text-field font. It grows from 10 here to 12, 14, 16 and 17 in the
                    // larger presets.
                    lblServiceChargesValue.Font                                 = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                    fldOrderReference.Font                                      = SmallestTextFieldFont;

                    // The waiter/POS label and the totals area use fonts built in place. Captions
                    // are the smallest, values are larger, and lblTotal is the largest, at 20
                    // points in this preset.
                    lblWaiterAndPOS.Font                                        = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                    lblDiscountCaption.Font                                     = new Font("Microsoft Sans Serif", 8, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    lblDiscountValue.Font                                       = new Font("Microsoft Sans Serif", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    lblTaxCaption.Font                                          = new Font("Microsoft Sans Serif", 8, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    lblTaxValue.Font                                            = new Font("Microsoft Sans Serif", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    lblTotal.Font                                               = new Font("Microsoft Sans Serif", 20, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                    // Fixes the width of the customer wrapper table's second column, which widens
                    // from 155 here to 160, 165, 168 and 171.
                    tblCustomerWrapper.ColumnStyles[1].Width                    = 155;
                    // The customer-name wrapper's second row stays at 15 in the three smaller
                    // presets and rises to 17 and 19 in the two largest.
                    tblCustomerNameWrapper.RowStyles[1].Height                  = 15;

                    // The customer icon is scaled to the save icon's size minus 8 in each
                    // dimension. If that resource is 32 by 32, the result is 24 by 24, which
                    // matches the other toolbar icons below. The size_76x53 branch subtracts 4,
                    // giving 28.
                    btnBrowseCustomer.Image                            = CImageUtility.ResizeImage(Properties.Resources.customer_account_32x32, Properties.Resources.save_32x32.Width - 8, Properties.Resources.save_32x32.Height - 8);
                    // The browse-customer button's caption font steps 9, 10, then 11 points. All
                    // three larger presets share 11.
                    btnBrowseCustomer.Font                             = new Font("Microsoft Sans Serif", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

                    lblCustomerName.Font                               = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    lblCustomerBalance.Font                            = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                    // Each line-item button image is a resized copy of its resource at 24 by 24.
                    // The find icon is also forced to 24, so all five buttons match exactly.
                    btnDeleteItemOrModifier.Image                               = CImageUtility.ResizeImage(Properties.Resources.delete_32x32, 24, 24);
                    btnPreparationInstructions.Image                            = CImageUtility.ResizeImage(Properties.Resources.note_edit_32x32, 24, 24);
                    btnAdjustItemQuantity.Image                                 = CImageUtility.ResizeImage(Properties.Resources.num_pad_32x32, 24, 24);
                    btnAdjustPrice.Image                                        = CImageUtility.ResizeImage(Properties.Resources.dollar_32x32, 24, 24);
                    btnFind.Image                                               = CImageUtility.ResizeImage(Properties.Resources.find_24x24, 24, 24);

                    // All four keyboard-shortcut hint labels get the same font, so the hints read
                    // as one group.
                    lblShortCutCtrlDInvoiceDiscounts.Font = SmallestShortcutFont;
                    lblShortCutCtrlTInvoiceTax.Font = SmallestShortcutFont;
                    lblShortCutCtrlLCustLedger.Font = SmallestShortcutFont;
                    lblShortCutCtrlCCustProfile.Font = SmallestShortcutFont;

                    // The hint labels get an explicit pixel size instead of sizing to their text,
                    // so each preset sets a box that fits its shortcut font: 50 by 18 here.
                    lblShortCutCtrlDInvoiceDiscounts.Size = new Size(50, 18);
                    lblShortCutCtrlTInvoiceTax.Size = new Size(50, 18);
                    lblShortCutCtrlLCustLedger.Size = new Size(50, 18);
                    lblShortCutCtrlCCustProfile.Size = new Size(50, 18);

                // Ends the smallest preset. No code follows the switch, so the control is fully
                // restyled at this point.
                break;

                // Next size up. It has the same steps as the smallest preset, using the Small font
                // set, a 24-pixel header and 28-pixel icons.
                case enSize.size_76x53:

                    // The header row becomes 24 pixels, because ROW_HEIGHT is copied into
                    // ColumnHeadersHeight below.
                    ROW_HEIGHT                                    = 24;

                    HdrTextDefaultCellStyle.Font                  = SmallHeaderFont;
                    HdrNumDefaultCellStyle.Font                   = SmallHeaderFont;

                    RowDefaultCellStyle.Font                      = SmallPrimaryCellFont;
                    RowAlternativeCellStyle.Font                  = SmallPrimaryCellFont;

                    // These assignments repeat in every branch because the style objects were just
                    // given new fonts; this keeps the three columns tied to the current objects.
                    dgvRestuOrder.Columns[(int)enInvoiceGrid.Description].DefaultCellStyle = HdrTextDefaultCellStyle;
                    dgvRestuOrder.Columns[(int)enInvoiceGrid.Quantity].DefaultCellStyle = HdrNumDefaultCellStyle;
                    dgvRestuOrder.Columns[(int)enInvoiceGrid.LineTotal].DefaultCellStyle = HdrNumDefaultCellStyle;

                    // The header fonts are set directly to SmallHeaderFont, the same font placed
                    // on the header cell styles above.
                    dgvRestuOrder.Columns[(int)enInvoiceGrid.Description].HeaderCell.Style.Font = SmallHeaderFont;

                    dgvRestuOrder.Columns[(int)enInvoiceGrid.Quantity].HeaderCell.Style.Font = SmallHeaderFont;
                    dgvRestuOrder.Columns[(int)enInvoiceGrid.Quantity].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                    dgvRestuOrder.Columns[(int)enInvoiceGrid.LineTotal].HeaderCell.Style.Font = SmallHeaderFont;
                    dgvRestuOrder.Columns[(int)enInvoiceGrid.LineTotal].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                    dgvRestuOrder.DefaultCellStyle                = RowDefaultCellStyle;
                    dgvRestuOrder.ColumnHeadersHeight             = ROW_HEIGHT;
                    
                    // The toolbar row jumps from 30 in the smallest preset to 40 here, the largest
                    // single step in any row between neighbouring presets.
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.Heading1].Height = 36;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.Heading2].Height = 36;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.Toolbar].Height = 40;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.Gap].Height = 10;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.CustLedger].Height = 32;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.TextFields].Height = 32;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.Receipts].Height = 52;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.Totals].Height = 58;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.LineItemButtons].Height = 30;

                    // The toolbar labels switch to the Small label and value fonts, keeping the
                    // label-versus-value pairing used in every preset.
                    lblOrderNo.Font                               = SmallToolbarLabelFont;
                    lblFloor.Font                                 = SmallToolbarValueFont;
                    lblFloorName.Font                             = SmallToolbarLabelFont;
                    lblTable.Font                                 = SmallToolbarValueFont;
                    lblTableOrRoomName.Font                       = SmallToolbarLabelFont;

                    fldTipOrDeliveryCharges.Font                                = SmallTextFieldFont;
                    lblServiceChargesCaption.Font                               = SmallTextFieldFont;
                    rbServiceChargesPercent.Font                                = SmallTextFieldFont;
                    rbServiceChargesFixed.Font                                  = SmallTextFieldFont;
                    fldServiceChargesPercentOrFixedAmount.Font                  = SmallTextFieldFont;
                    // The service-charge value is 12-point bold here.
                    lblServiceChargesValue.Font                                 = new Font("Microsoft Sans Serif", 12, FontStyle.Bold);
                    fldOrderReference.Font                                      = SmallTextFieldFont;

                    // Each totals-area font is one point larger than in the smallest preset. For
                    // example, lblTotal goes from 20 to 21.
                    lblWaiterAndPOS.Font                                        = new Font("Microsoft Sans Serif", 11, FontStyle.Bold);
                    lblDiscountCaption.Font                                     = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    lblDiscountValue.Font                                       = new Font("Microsoft Sans Serif", 13, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    lblTaxCaption.Font                                          = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    lblTaxValue.Font                                            = new Font("Microsoft Sans Serif", 13, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    lblTotal.Font                                               = new Font("Microsoft Sans Serif", 21, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                    tblCustomerWrapper.ColumnStyles[1].Width                    = 160;
                    tblCustomerNameWrapper.RowStyles[1].Height                  = 15;

                    // Subtracting 4 instead of 8 from the save icon's size means a 32-pixel
                    // resource gives a 28-pixel customer icon, matching the 28-pixel line-item
                    // icons below.
                    btnBrowseCustomer.Image                            = CImageUtility.ResizeImage(Properties.Resources.customer_account_32x32, Properties.Resources.save_32x32.Width - 4, Properties.Resources.save_32x32.Height - 4);
                    btnBrowseCustomer.Font                             = new Font("Microsoft Sans Serif", 10.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

                    // Customer name and balance use half-point steps here, 11.5 and 9.5, sitting
                    // between the smallest and default presets.
                    lblCustomerName.Font                               = new Font("Microsoft Sans Serif", 11.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    lblCustomerBalance.Font                            = new Font("Microsoft Sans Serif", 9.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                    // Icons are resized to 28 by 28. The find icon is enlarged from its 24-pixel
                    // source.
                    btnDeleteItemOrModifier.Image                               = CImageUtility.ResizeImage(Properties.Resources.delete_32x32, 28, 28);
                    btnPreparationInstructions.Image                            = CImageUtility.ResizeImage(Properties.Resources.note_edit_32x32, 28, 28);
                    btnAdjustItemQuantity.Image                                 = CImageUtility.ResizeImage(Properties.Resources.num_pad_32x32, 28, 28);
                    btnAdjustPrice.Image                                        = CImageUtility.ResizeImage(Properties.Resources.dollar_32x32, 28, 28);
                    btnFind.Image                                               = CImageUtility.ResizeImage(Properties.Resources.find_24x24, 28, 28);

                    // The shortcut hints use the Small shortcut font.
                    lblShortCutCtrlDInvoiceDiscounts.Font = SmallShortcutFont;
                    lblShortCutCtrlTInvoiceTax.Font = SmallShortcutFont;
                    lblShortCutCtrlLCustLedger.Font = SmallShortcutFont;
                    lblShortCutCtrlCCustProfile.Font = SmallShortcutFont;

                    // Hint labels grow to 55 by 19 to fit the larger shortcut font.
                    lblShortCutCtrlDInvoiceDiscounts.Size = new Size(55, 19);
                    lblShortCutCtrlTInvoiceTax.Size = new Size(55, 19);
                    lblShortCutCtrlLCustLedger.Size = new Size(55, 19);
                    lblShortCutCtrlCCustProfile.Size = new Size(55, 19);

                break;

                // Fallback for any size not listed. Icons are used at their native resource size
                // with no resizing, and the Medium fonts are used throughout.
                default:

                    // The header is 26 pixels, the same as size_112x84 and size_128x96. The three
                    // larger presets differ elsewhere, not in header height.
                    ROW_HEIGHT                                    = 26;

                    // The default branch shares the Medium header and cell fonts with both larger
                    // presets, so grid text looks the same in all three. Only the surrounding
                    // layout grows.
                    HdrTextDefaultCellStyle.Font                  = MediumHeaderFont;
                    HdrNumDefaultCellStyle.Font                   = MediumHeaderFont;

                    RowDefaultCellStyle.Font                      = MediumPrimaryCellFont;
                    RowAlternativeCellStyle.Font                  = MediumPrimaryCellFont;

                    dgvRestuOrder.Columns[(int)enInvoiceGrid.Description].DefaultCellStyle = HdrTextDefaultCellStyle;
                    dgvRestuOrder.Columns[(int)enInvoiceGrid.Quantity].DefaultCellStyle = HdrNumDefaultCellStyle;
                    dgvRestuOrder.Columns[(int)enInvoiceGrid.LineTotal].DefaultCellStyle = HdrNumDefaultCellStyle;

                    dgvRestuOrder.Columns[(int)enInvoiceGrid.Description].HeaderCell.Style.Font = MediumHeaderFont;

                    dgvRestuOrder.Columns[(int)enInvoiceGrid.Quantity].HeaderCell.Style.Font = MediumHeaderFont;
                    dgvRestuOrder.Columns[(int)enInvoiceGrid.Quantity].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                    dgvRestuOrder.Columns[(int)enInvoiceGrid.LineTotal].HeaderCell.Style.Font = MediumHeaderFont;
                    dgvRestuOrder.Columns[(int)enInvoiceGrid.LineTotal].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                    dgvRestuOrder.DefaultCellStyle                = RowDefaultCellStyle;
                    dgvRestuOrder.ColumnHeadersHeight             = ROW_HEIGHT;

                    // Heading rows are 40 and the toolbar is 50. Toolbar height then stays at 50
                    // in both larger presets, while the heading rows keep growing.
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.Heading1].Height = 40;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.Heading2].Height = 40;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.Toolbar].Height = 50;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.Gap].Height = 10;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.CustLedger].Height = 35;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.TextFields].Height = 35;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.Receipts].Height = 54;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.Totals].Height = 60;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.LineItemButtons].Height = 33;

                    // Here the toolbar uses the Medium label and value fonts. The two larger
                    // presets move to Large and Largest, even though their grid fonts stay Medium.
                    lblOrderNo.Font                               = MediumToolbarLabelFont;
                    lblFloor.Font                                 = MediumToolbarValueFont;
                    lblFloorName.Font                             = MediumToolbarLabelFont;
                    lblTable.Font                                 = MediumToolbarValueFont;
                    lblTableOrRoomName.Font                       = MediumToolbarLabelFont;

                    // The text-field group uses MediumTextFieldFont. The service-charge value
                    // below is 14-point bold.
                    fldTipOrDeliveryCharges.Font                                = MediumTextFieldFont;
                    lblServiceChargesCaption.Font                               = MediumTextFieldFont;
                    rbServiceChargesPercent.Font                                = MediumTextFieldFont;
                    rbServiceChargesFixed.Font                                  = MediumTextFieldFont;
                    fldServiceChargesPercentOrFixedAmount.Font                  = MediumTextFieldFont;
                    lblServiceChargesValue.Font                                 = new Font("Microsoft Sans Serif", 14, FontStyle.Bold);
                    fldOrderReference.Font                                      = MediumTextFieldFont;

                    // lblTotal is 22 points here, and caption and value fonts are 10 and 14.
                    lblWaiterAndPOS.Font                                        = new Font("Microsoft Sans Serif", 12, FontStyle.Bold);
                    lblDiscountCaption.Font                                     = new Font("Microsoft Sans Serif", 10, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    lblDiscountValue.Font                                       = new Font("Microsoft Sans Serif", 14, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    lblTaxCaption.Font                                          = new Font("Microsoft Sans Serif", 10, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    lblTaxValue.Font                                            = new Font("Microsoft Sans Serif", 14, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    lblTotal.Font                                               = new Font("Microsoft Sans Serif", 22, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                    // The customer column width is 165, and the customer-name row stays at 15, the
                    // same as the two smaller presets.
                    tblCustomerWrapper.ColumnStyles[1].Width                    = 165;
                    tblCustomerNameWrapper.RowStyles[1].Height                  = 15;

                    // The customer icon is the resource itself with no resize step, unlike the two
                    // smaller presets, which scale it relative to the save icon.
                    btnBrowseCustomer.Image                            = Properties.Resources.customer_account_32x32;
                    btnBrowseCustomer.Font                             = new Font("Microsoft Sans Serif", 11.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

                    // Customer name is 12 point regular and balance is 10 point bold.
                    lblCustomerName.Font                               = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    lblCustomerBalance.Font                            = new Font("Microsoft Sans Serif", 10, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                    // The line-item icons are assigned unscaled. The images therefore take
                    // whatever pixel size the resources have, and find_24x24 may differ from the
                    // 32-named icons.
                    btnDeleteItemOrModifier.Image                               = Properties.Resources.delete_32x32;
                    btnPreparationInstructions.Image                            = Properties.Resources.note_edit_32x32;
                    btnAdjustItemQuantity.Image                                 = Properties.Resources.num_pad_32x32;
                    btnAdjustPrice.Image                                        = Properties.Resources.dollar_32x32;
                    btnFind.Image                                               = Properties.Resources.find_24x24;

                    // The shortcut hints use the Medium font.
                    lblShortCutCtrlDInvoiceDiscounts.Font = MediumShortcutFont;
                    lblShortCutCtrlTInvoiceTax.Font = MediumShortcutFont;
                    lblShortCutCtrlLCustLedger.Font = MediumShortcutFont;
                    lblShortCutCtrlCCustProfile.Font = MediumShortcutFont;

                    // Hint labels are 60 by 20.
                    lblShortCutCtrlDInvoiceDiscounts.Size = new Size(60, 20);
                    lblShortCutCtrlTInvoiceTax.Size = new Size(60, 20);
                    lblShortCutCtrlLCustLedger.Size = new Size(60, 20);
                    lblShortCutCtrlCCustProfile.Size = new Size(60, 20);

                break;

                // Second-largest preset. The grid keeps the Medium fonts and 26-pixel header,
                // while the toolbar, text fields and icons move up to the Large set.
                case enSize.size_112x84:

                    // ROW_HEIGHT matches the default branch, so the grid header height does not
                    // change between the default and this preset.
                    ROW_HEIGHT                                    = 26;

                    HdrTextDefaultCellStyle.Font                  = MediumHeaderFont;
                    HdrNumDefaultCellStyle.Font                   = MediumHeaderFont;

                    RowDefaultCellStyle.Font                      = MediumPrimaryCellFont;
                    RowAlternativeCellStyle.Font                  = MediumPrimaryCellFont;

                    dgvRestuOrder.Columns[(int)enInvoiceGrid.Description].DefaultCellStyle = HdrTextDefaultCellStyle;
                    dgvRestuOrder.Columns[(int)enInvoiceGrid.Quantity].DefaultCellStyle = HdrNumDefaultCellStyle;
                    dgvRestuOrder.Columns[(int)enInvoiceGrid.LineTotal].DefaultCellStyle = HdrNumDefaultCellStyle;

                    dgvRestuOrder.Columns[(int)enInvoiceGrid.Description].HeaderCell.Style.Font = MediumHeaderFont;

                    dgvRestuOrder.Columns[(int)enInvoiceGrid.Quantity].HeaderCell.Style.Font = MediumHeaderFont;
                    dgvRestuOrder.Columns[(int)enInvoiceGrid.Quantity].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                    dgvRestuOrder.Columns[(int)enInvoiceGrid.LineTotal].HeaderCell.Style.Font = MediumHeaderFont;
                    dgvRestuOrder.Columns[(int)enInvoiceGrid.LineTotal].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                    dgvRestuOrder.DefaultCellStyle                = RowDefaultCellStyle;
                    dgvRestuOrder.ColumnHeadersHeight             = ROW_HEIGHT;

                    // Heading rows grow to 44 and the ledger and text-field rows to 37; the
                    // toolbar stays at 50 and the gap at 10.
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.Heading1].Height = 44;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.Heading2].Height = 44;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.Toolbar].Height = 50;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.Gap].Height = 10;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.CustLedger].Height = 37;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.TextFields].Height = 37;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.Receipts].Height = 56;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.Totals].Height = 62;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.LineItemButtons].Height = 35;

                    // The toolbar labels step up to the Large fonts even though the grid fonts
                    // above remain Medium.
                    lblOrderNo.Font                               = LargeToolbarLabelFont;
                    lblFloor.Font                                 = LargeToolbarValueFont;
                    lblFloorName.Font                             = LargeToolbarLabelFont;
                    lblTable.Font                                 = LargeToolbarValueFont;
                    lblTableOrRoomName.Font                       = LargeToolbarLabelFont;

                    // The Large text-field font is applied across the tip, service-charge and
                    // order-reference controls. The service-charge value is 16-point bold.
                    fldTipOrDeliveryCharges.Font                                = LargeTextFieldFont;
                    lblServiceChargesCaption.Font                               = LargeTextFieldFont;
                    rbServiceChargesPercent.Font                                = LargeTextFieldFont;
                    rbServiceChargesFixed.Font                                  = LargeTextFieldFont;
                    fldServiceChargesPercentOrFixedAmount.Font                  = LargeTextFieldFont;
                    lblServiceChargesValue.Font                                 = new Font("Microsoft Sans Serif", 16, FontStyle.Bold);
                    fldOrderReference.Font                                      = LargeTextFieldFont;

                    // The totals fonts rise by one step over the default: lblTotal becomes 24, and
                    // caption and value become 11 and 15.
                    lblWaiterAndPOS.Font                                        = new Font("Microsoft Sans Serif", 13, FontStyle.Bold);
                    lblDiscountCaption.Font                                     = new Font("Microsoft Sans Serif", 11, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    lblDiscountValue.Font                                       = new Font("Microsoft Sans Serif", 15, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    lblTaxCaption.Font                                          = new Font("Microsoft Sans Serif", 11, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    lblTaxValue.Font                                            = new Font("Microsoft Sans Serif", 15, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    lblTotal.Font                                               = new Font("Microsoft Sans Serif", 24, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                    // The customer column is 168 wide, and the customer-name row is the first to
                    // grow past 15, reaching 17.
                    tblCustomerWrapper.ColumnStyles[1].Width                    = 168;
                    tblCustomerNameWrapper.RowStyles[1].Height                  = 17;

                    // The customer icon is again used unscaled, as in the default branch, while
                    // the line-item icons below are enlarged.
                    btnBrowseCustomer.Image                            = Properties.Resources.customer_account_32x32;
                    btnBrowseCustomer.Font                             = new Font("Microsoft Sans Serif", 11.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

                    // Customer name is 13 point and balance is 11 point bold.
                    lblCustomerName.Font                               = new Font("Microsoft Sans Serif", 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    lblCustomerBalance.Font                            = new Font("Microsoft Sans Serif", 11, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                    // Icons are resized up to 36 by 36, so each resource is scaled larger than its
                    // own size.
                    btnDeleteItemOrModifier.Image                               = CImageUtility.ResizeImage(Properties.Resources.delete_32x32, 36, 36);
                    btnPreparationInstructions.Image                            = CImageUtility.ResizeImage(Properties.Resources.note_edit_32x32, 36, 36);
                    btnAdjustItemQuantity.Image                                 = CImageUtility.ResizeImage(Properties.Resources.num_pad_32x32, 36, 36);
                    btnAdjustPrice.Image                                        = CImageUtility.ResizeImage(Properties.Resources.dollar_32x32, 36, 36);
                    btnFind.Image                                               = CImageUtility.ResizeImage(Properties.Resources.find_24x24, 36, 36);

                    // The shortcut hints use the Large font.
                    lblShortCutCtrlDInvoiceDiscounts.Font = LargeShortcutFont;
                    lblShortCutCtrlTInvoiceTax.Font = LargeShortcutFont;
                    lblShortCutCtrlLCustLedger.Font = LargeShortcutFont;
                    lblShortCutCtrlCCustProfile.Font = LargeShortcutFont;

                    // The width stays 60 as in the default branch; only the height rises to 21.
                    lblShortCutCtrlDInvoiceDiscounts.Size = new Size(60, 21);
                    lblShortCutCtrlTInvoiceTax.Size = new Size(60, 21);
                    lblShortCutCtrlLCustLedger.Size = new Size(60, 21);
                    lblShortCutCtrlCCustProfile.Size = new Size(60, 21);

                break;

                // Largest preset. Like size_112x84, it keeps the Medium grid fonts and a 26-pixel
                // header, and moves the rest of the layout to the Largest font set.
                case enSize.size_128x96:

                    // The header height is still 26, so this preset gets no taller a grid header
                    // than the default branch.
                    ROW_HEIGHT                                    = 26;

                    HdrTextDefaultCellStyle.Font                  = MediumHeaderFont;
                    HdrNumDefaultCellStyle.Font                   = MediumHeaderFont;

                    RowDefaultCellStyle.Font                      = MediumPrimaryCellFont;
                    RowAlternativeCellStyle.Font                  = MediumPrimaryCellFont;

                    dgvRestuOrder.Columns[(int)enInvoiceGrid.Description].DefaultCellStyle = HdrTextDefaultCellStyle;
                    dgvRestuOrder.Columns[(int)enInvoiceGrid.Quantity].DefaultCellStyle = HdrNumDefaultCellStyle;
                    dgvRestuOrder.Columns[(int)enInvoiceGrid.LineTotal].DefaultCellStyle = HdrNumDefaultCellStyle;

                    dgvRestuOrder.Columns[(int)enInvoiceGrid.Description].HeaderCell.Style.Font = MediumHeaderFont;

                    dgvRestuOrder.Columns[(int)enInvoiceGrid.Quantity].HeaderCell.Style.Font = MediumHeaderFont;
                    dgvRestuOrder.Columns[(int)enInvoiceGrid.Quantity].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                    dgvRestuOrder.Columns[(int)enInvoiceGrid.LineTotal].HeaderCell.Style.Font = MediumHeaderFont;
                    dgvRestuOrder.Columns[(int)enInvoiceGrid.LineTotal].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                    dgvRestuOrder.DefaultCellStyle                = RowDefaultCellStyle;
                    dgvRestuOrder.ColumnHeadersHeight             = ROW_HEIGHT;

                    // Heading rows are 48, ledger and text-field rows 40, Receipts 58, Totals 64
                    // and line-item buttons 37, the largest value for each of these rows.
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.Heading1].Height = 48;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.Heading2].Height = 48;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.Toolbar].Height = 50;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.Gap].Height = 10;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.CustLedger].Height = 40;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.TextFields].Height = 40;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.Receipts].Height = 58;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.Totals].Height = 64;
                    tblInvoiceGrid.RowStyles[(int)enRestuOrderRow.LineItemButtons].Height = 37;

                    // The toolbar labels use the Largest label and value fonts.
                    lblOrderNo.Font                               = LargestToolbarLabelFont;
                    lblFloor.Font                                 = LargestToolbarValueFont;
                    lblFloorName.Font                             = LargestToolbarLabelFont;
                    lblTable.Font                                 = LargestToolbarValueFont;
                    lblTableOrRoomName.Font                       = LargestToolbarLabelFont;

                    // The text-field group uses LargestTextFieldFont, and the service-charge value
                    // is 17-point bold.
                    fldTipOrDeliveryCharges.Font                                = LargestTextFieldFont;
                    lblServiceChargesCaption.Font                               = LargestTextFieldFont;
                    rbServiceChargesPercent.Font                                = LargestTextFieldFont;
                    rbServiceChargesFixed.Font                                  = LargestTextFieldFont;
                    fldServiceChargesPercentOrFixedAmount.Font                  = LargestTextFieldFont;
                    lblServiceChargesValue.Font                                 = new Font("Microsoft Sans Serif", 17, FontStyle.Bold);
                    fldOrderReference.Font                                      = LargestTextFieldFont;

                    // The largest totals fonts: lblTotal is 26, and caption and value are 12 and
                    // 16.
                    lblWaiterAndPOS.Font                                        = new Font("Microsoft Sans Serif", 14, FontStyle.Bold);
                    lblDiscountCaption.Font                                     = new Font("Microsoft Sans Serif", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    lblDiscountValue.Font                                       = new Font("Microsoft Sans Serif", 16, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    lblTaxCaption.Font                                          = new Font("Microsoft Sans Serif", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    lblTaxValue.Font                                            = new Font("Microsoft Sans Serif", 16, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    lblTotal.Font                                               = new Font("Microsoft Sans Serif", 26, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                    // The customer column reaches 171 and the customer-name row 19.
                    tblCustomerWrapper.ColumnStyles[1].Width                    = 171;
                    tblCustomerNameWrapper.RowStyles[1].Height                  = 19;

                    // The customer icon stays at its native size, as in the two presets above.
                    btnBrowseCustomer.Image                            = Properties.Resources.customer_account_32x32;
                    btnBrowseCustomer.Font                             = new Font("Microsoft Sans Serif", 11.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

                    // Customer name is 14 point and balance is 12 point bold.
                    lblCustomerName.Font                               = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    lblCustomerBalance.Font                            = new Font("Microsoft Sans Serif", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                    // Icons are resized to 40 by 40, the largest of the five presets.
                    btnDeleteItemOrModifier.Image                               = CImageUtility.ResizeImage(Properties.Resources.delete_32x32, 40, 40);
                    btnPreparationInstructions.Image                            = CImageUtility.ResizeImage(Properties.Resources.note_edit_32x32, 40, 40);
                    btnAdjustItemQuantity.Image                                 = CImageUtility.ResizeImage(Properties.Resources.num_pad_32x32, 40, 40);
                    btnAdjustPrice.Image                                        = CImageUtility.ResizeImage(Properties.Resources.dollar_32x32, 40, 40);
                    btnFind.Image                                               = CImageUtility.ResizeImage(Properties.Resources.find_24x24, 40, 40);

                    // The shortcut hints use the Largest font.
                    lblShortCutCtrlDInvoiceDiscounts.Font = LargestShortcutFont;
                    lblShortCutCtrlTInvoiceTax.Font = LargestShortcutFont;
                    lblShortCutCtrlLCustLedger.Font = LargestShortcutFont;
                    lblShortCutCtrlCCustProfile.Font = LargestShortcutFont;

                    // Hint labels are 65 by 22, the widest and tallest of the five presets.
                    lblShortCutCtrlDInvoiceDiscounts.Size = new Size(65, 22);
                    lblShortCutCtrlTInvoiceTax.Size = new Size(65, 22);
                    lblShortCutCtrlLCustLedger.Size = new Size(65, 22);
                    lblShortCutCtrlCCustProfile.Size = new Size(65, 22);

                // Closes the last case. Whichever branch ran has replaced all the size-dependent
                // settings listed above.
                break;
            }
        }

    }


}
