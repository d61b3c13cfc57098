/*
 * Shows one returned restaurant order in a read-only dialog. The Load handler fetches the order,
 * its account and any delivery details and address through the LinkedPOS client context, then
 * fills the ORDER and DELIVERY tab fields and builds the ITEMS grid. Each returned item becomes a
 * main row, followed by one indented row per modifier. The rows of one item share a
 * RestuSaleOrderItemsGroup, kept in m_RestuOrderItemsGroups. HighlightRestuSaleOrderItemsGroup
 * uses that list on load and on mouse clicks to color the clicked group and give the other groups
 * alternating colors. Print sends the loaded order to the report manager, and Close raises
 * OnCancelDialog before closing.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class RestuOrderReturnedDetailsDialog : ThemedForm
    {
        /// <summary>
        /// Grid column positions, matching the order of the columns added in InitializeComponent:
        /// name, unit price, quantity, discount, tax, total. Only COL_INDEX_QUANTITY is read here,
        /// to find the cell whose Tag holds the source item or modifier.
        /// </summary>
        public const int COL_INDEX_NAME = 0;
        public const int COL_INDEX_UNIT_PRICE = 1;
        public const int COL_INDEX_QUANTITY = 2;
        public const int COL_INDEX_DISCOUNT = 3;
        public const int COL_INDEX_TAX = 4;
        public const int COL_INDEX_TOTAL = 5;

        public const int COL_WIDTH_QUANTITY = 80;
        public const int COL_WIDTH_PRICE = 100;

        /// <summary>
        /// Height in pixels given to every main and modifier row after it is added to the grid.
        /// </summary>
        public const int ROW_HEIGHT = 30;

        /// <summary>
        /// Raised by the CLOSE button before the form closes, only when a handler is subscribed.
        /// </summary>
        public event CancelDialog OnCancelDialog;

        /// <summary>
        /// Key of the returned order to load. It stays empty unless the public constructor sets it,
        /// and Load passes it to GetRestuOrderReturned.
        /// </summary>
        private String m_RestuOrderIdPK = "";

        public String RestuOrderIdPK
        {
            get
            {
                return m_RestuOrderIdPK;
            }
        }

        /// <summary>
        /// The account of the returned order, filled by reference in Load. It stays null if the
        /// order or account lookup gives nothing, and Print retries the lookup in that case.
        /// </summary>
        private VMAccounts m_Account;
        public VMAccounts Account
        {
            get
            {
                return m_Account;
            }
        }

        /// <summary>
        /// The returned order fetched in Load. While it is null, Load fills no fields and Print
        /// does nothing.
        /// </summary>
        private VMRestuOrdersReturned m_RestuOrderReturned;
        public VMRestuOrdersReturned RestuOrderReturned
        {
            get
            {
                return m_RestuOrderReturned;
            }
        }

        /// <summary>
        /// Returned items sorted by SerialNumber, in the same order their main rows were added to
        /// the grid.
        /// </summary>
        private List<VMRestuOrderReturnedItem> m_RestuOrderItems;
        public List<VMRestuOrderReturnedItem> RestuOrderItems
        {
            get
            {
                return m_RestuOrderItems;
            }
        }

        /// <summary>
        /// Delivery details looked up by the order key for any order type. Only its presence
        /// decides whether the delivery address is fetched.
        /// </summary>
        private VMOrderDeliveryDetails m_OrderDeliveryDetails;
        public VMOrderDeliveryDetails OrderDeliveryDetails
        {
            get
            {
                return m_OrderDeliveryDetails;
            }
        }

        /// <summary>
        /// Filled only when delivery details were found. Its values are shown only for delivery
        /// orders.
        /// </summary>
        private VMOrderDeliveryAddress m_OrderDeliveryAddress;
        public VMOrderDeliveryAddress OrderDeliveryAddress
        {
            get
            {
                return m_OrderDeliveryAddress;
            }
        }

        /// <summary>
        /// One group per main item row, in the order the items were added. The position of a group
        /// in this list decides its alternating background color in
        /// HighlightRestuSaleOrderItemsGroup.
        /// </summary>
        private List<RestuSaleOrderItemsGroup> m_RestuOrderItemsGroups = new List<RestuSaleOrderItemsGroup>();

        /// <summary>
        /// Used as the selection back color of every grid style, and painted directly onto the
        /// cells of the highlighted group.
        /// </summary>
        Color m_RowHighlightColor = System.Drawing.ColorTranslator.FromHtml("#75C2FF");

        /// <summary>
        /// Column cell styles for text columns (left aligned) and number columns (right aligned).
        /// Both use the bold header font and the highlight color as their selection color.
        /// </summary>
        DataGridViewCellStyle HdrTextDefaultCellStyle;
        DataGridViewCellStyle HdrNumDefaultCellStyle;

        /// <summary>
        /// Back and fore colors for groups that are not highlighted. Even-indexed groups take the
        /// default style and odd-indexed groups take the Azure alternative.
        /// </summary>
        DataGridViewCellStyle RowDefaultCellStyle;
        DataGridViewCellStyle RowAlternativeCellStyle;

        System.Drawing.Font HeaderFont = new System.Drawing.Font("Arial", 11, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

        /// <summary>
        /// Main item rows and most cells use the primary font. The modifier name, quantity and
        /// total cells use the smaller secondary font.
        /// </summary>
        System.Drawing.Font PrimaryCellFont = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        System.Drawing.Font SecondaryCellFont = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

        protected RestuOrderReturnedDetailsDialog()
        { 
            CLocale.SetLayout(this);

            // This must run before any styling below, because dgvRestuOrder and its columns exist
            // only once InitializeComponent has created them.
            InitializeComponent();

            HdrTextDefaultCellStyle = new DataGridViewCellStyle();
            HdrTextDefaultCellStyle.Font = HeaderFont;
            HdrTextDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            HdrTextDefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
            HdrTextDefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            HdrTextDefaultCellStyle.SelectionBackColor = m_RowHighlightColor;
            HdrTextDefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            HdrTextDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            HdrNumDefaultCellStyle = new DataGridViewCellStyle();
            HdrNumDefaultCellStyle.Font = HeaderFont;
            HdrNumDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            HdrNumDefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
            HdrNumDefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            HdrNumDefaultCellStyle.SelectionBackColor = m_RowHighlightColor;
            HdrNumDefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            HdrNumDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            RowDefaultCellStyle = new DataGridViewCellStyle();
            RowDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            RowDefaultCellStyle.Font = PrimaryCellFont;
            RowDefaultCellStyle.BackColor = System.Drawing.SystemColors.ControlLightLight;
            RowDefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            RowDefaultCellStyle.SelectionBackColor = m_RowHighlightColor;
            RowDefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            RowDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            RowAlternativeCellStyle = new DataGridViewCellStyle();
            RowAlternativeCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            RowAlternativeCellStyle.Font = PrimaryCellFont;
            RowAlternativeCellStyle.BackColor = System.Drawing.Color.Azure;
            RowAlternativeCellStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            RowAlternativeCellStyle.SelectionBackColor = m_RowHighlightColor;
            RowAlternativeCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            RowAlternativeCellStyle.WrapMode = DataGridViewTriState.False;

            // Columns 0 and 1 get the left-aligned text style and columns 2 to 5 the right-aligned
            // number style. Cells built in Load also set their own alignment, which takes
            // precedence over these.
            dgvRestuOrder.Columns[0].DefaultCellStyle = HdrTextDefaultCellStyle;
            dgvRestuOrder.Columns[1].DefaultCellStyle = HdrTextDefaultCellStyle;
            dgvRestuOrder.Columns[2].DefaultCellStyle = HdrNumDefaultCellStyle;
            dgvRestuOrder.Columns[3].DefaultCellStyle = HdrNumDefaultCellStyle;
            dgvRestuOrder.Columns[4].DefaultCellStyle = HdrNumDefaultCellStyle;
            dgvRestuOrder.Columns[5].DefaultCellStyle = HdrNumDefaultCellStyle;

            // The designer header text, such as "NAME", is used as the lookup key. The translated
            // result is assigned to both HeaderText and ToolTipText through the chained
            // assignment. Only column 0 keeps a left-aligned header; columns 1 to 5 are set to
            // right alignment.
            dgvRestuOrder.Columns[0].HeaderText = dgvRestuOrder.Columns[0].ToolTipText = CLocale.GetTextByName(dgvRestuOrder.Columns[0].HeaderText);
            dgvRestuOrder.Columns[0].HeaderCell.Style.Font = HeaderFont;
            dgvRestuOrder.Columns[1].HeaderText = dgvRestuOrder.Columns[1].ToolTipText = CLocale.GetTextByName(dgvRestuOrder.Columns[1].HeaderText);
            dgvRestuOrder.Columns[1].HeaderCell.Style.Font = HeaderFont;
            dgvRestuOrder.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvRestuOrder.Columns[2].HeaderText = dgvRestuOrder.Columns[2].ToolTipText = CLocale.GetTextByName(dgvRestuOrder.Columns[2].HeaderText);
            dgvRestuOrder.Columns[2].HeaderCell.Style.Font = HeaderFont;
            dgvRestuOrder.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvRestuOrder.Columns[3].HeaderText = dgvRestuOrder.Columns[3].ToolTipText = CLocale.GetTextByName(dgvRestuOrder.Columns[3].HeaderText);
            dgvRestuOrder.Columns[3].HeaderCell.Style.Font = HeaderFont;
            dgvRestuOrder.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvRestuOrder.Columns[4].HeaderText = dgvRestuOrder.Columns[4].ToolTipText = CLocale.GetTextByName(dgvRestuOrder.Columns[4].HeaderText);
            dgvRestuOrder.Columns[4].HeaderCell.Style.Font = HeaderFont;
            dgvRestuOrder.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvRestuOrder.Columns[5].HeaderText = dgvRestuOrder.Columns[5].ToolTipText = CLocale.GetTextByName(dgvRestuOrder.Columns[5].HeaderText);
            dgvRestuOrder.Columns[5].HeaderCell.Style.Font = HeaderFont;
            dgvRestuOrder.Columns[5].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            dgvRestuOrder.DefaultCellStyle = RowDefaultCellStyle;
        }

        /// <summary>
        /// Public entry point. It runs the parameterless constructor first for layout and grid
        /// styling, then stores the order key that Load will read.
        /// </summary>
        public RestuOrderReturnedDetailsDialog(string _RestuOrderIdPK) : this()
        {
            m_RestuOrderIdPK = _RestuOrderIdPK;
        }

        private void RestaurantSaleOrderDetailsDialog_Load(object sender, EventArgs e)
        {
            // Skips all data access when the form is hosted in the designer.
            if (DesignMode)
            {
                return;
            }

            // The order is returned through the ref field. If it comes back null, the whole block
            // below is skipped and the dialog keeps its designer defaults.
            CClientContext.Current.LinkedPOS.GetRestuOrderReturned(RestuOrderIdPK, ref m_RestuOrderReturned);

            if (m_RestuOrderReturned != null)
            {
                CClientContext.Current.LinkedPOS.GetAccount(m_RestuOrderReturned.AccountIdFK, ref m_Account);
                // The delivery details are requested for every order type, but only delivery
                // orders display them. The address lookup depends on the details being found
                // first.
                CClientContext.Current.LinkedPOS.GetOrderDeliveryDetails(null, m_RestuOrderReturned.RestuOrderIdPK, ref m_OrderDeliveryDetails);

                if (m_OrderDeliveryDetails != null)
                {
                    CClientContext.Current.LinkedPOS.GetOrderDeliveryAddress(m_OrderDeliveryDetails.OrderDeliveryAddressIdFK, ref m_OrderDeliveryAddress);
                }

                // Both Text and _DisplayText receive the same "Order# : invoice" string, built
                // from the translated "Order#" label and the invoice number.
                lblHeading.Text = CLocale.GetTextByName("Order#") + " : " + m_RestuOrderReturned.InvoiceNumber;
                lblHeading._DisplayText = CLocale.GetTextByName("Order#") + " : " + m_RestuOrderReturned.InvoiceNumber;

                // Take-away and any source type that is neither take-away nor delivery (shown as
                // Dine-In) remove the DELIVERY tab entirely. Only delivery orders keep it and fill
                // its fields.
                if (m_RestuOrderReturned.OrderSourceTypeIdFK == (int)enRestuOrderSourceType.TakeAway)
                {
                    fldOrderType._Value = CLocale.GetTextByName("TAKE_AWAY", "Take Away");
                    ctrlTab.TabPages.Remove(tabDelivery);
                }
                else if (m_RestuOrderReturned.OrderSourceTypeIdFK == (int)enRestuOrderSourceType.Delivery)
                {
                    fldOrderType._Value = CLocale.GetTextByName("DELIVERY", "Delivery");
                    fldDeliveryCharges._Value = CFormatHelper.FormatNumber(m_RestuOrderReturned.DeliveryCharges, CLocale.DigitsAfterDecimalInAmount);
                    // The null-conditional leaves the rider field null when no delivery details
                    // were found. The address fields are filled only when an address was fetched.
                    fldDeliveryRider._Value = m_OrderDeliveryDetails?.DeliveredByFullName;

                    if (m_OrderDeliveryAddress != null)
                    {
                        fldPhone._Value = m_OrderDeliveryAddress.Phone;
                        fldMobile._Value = m_OrderDeliveryAddress.Mobile;
                        fldFlatOrHouse._Value = m_OrderDeliveryAddress.FlatOrHouse;
                        fldAreaOrBlock._Value = m_OrderDeliveryAddress.AreaOrBlock;
                        fldAddress._Value = m_OrderDeliveryAddress.Address;
                        fldCity._Value = m_OrderDeliveryAddress.City;
                        fldStatesOrProvince._Value = m_OrderDeliveryAddress.StateOrProvince;
                        fldZipOrPostalCode._Value = m_OrderDeliveryAddress.ZipCode;
                        fldCountry._Value = m_OrderDeliveryAddress.CountryName;
                    }
                }
                else
                {
                    fldOrderType._Value = CLocale.GetTextByName("DINE_IN", "Dine-In");
                    ctrlTab.TabPages.Remove(tabDelivery);
                }

                if (m_Account != null)
                {
                    fldAccountNumber._Value = m_Account.AccountNumber;
                    fldCustomerName._Value = m_Account.AccountName;
                }

                fldCreatedDate._Value = CFormatHelper.FormDateTime(m_RestuOrderReturned.CreatedDate, CLocale.DateTimeFormat);
                fldSubTotal._Value = CFormatHelper.FormatNumber(m_RestuOrderReturned.GrandSubTotal, CLocale.DigitsAfterDecimalInAmount);
                fldDiscount._Value = CFormatHelper.FormatNumber(m_RestuOrderReturned.GrandDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                fldTax._Value = CFormatHelper.FormatNumber(m_RestuOrderReturned.GrandTaxAmount, CLocale.DigitsAfterDecimalInAmount);
                fldTotal._Value = CFormatHelper.FormatNumber(m_RestuOrderReturned.GrandTotal, CLocale.DigitsAfterDecimalInAmount);
                fldPaid._Value = CFormatHelper.FormatNumber(m_RestuOrderReturned.PaidSettled, CLocale.DigitsAfterDecimalInAmount);
                // The numeric payment mode id is cast to the enum, and its member name is used as
                // the translation key. Print builds the same text again for the receipt.
                fldPaymentMode._Value = CLocale.GetTextByName(((LinkedPOS.Common.enPaymentMode)m_RestuOrderReturned.PaymentModeIdFK).ToString());

                // Items are shown in SerialNumber order. Sorting into a new list leaves the
                // order's ReturnedItems collection unchanged.
                m_RestuOrderItems = m_RestuOrderReturned.ReturnedItems.OrderBy(oi => oi.SerialNumber).ToList();

                if (m_RestuOrderItems?.Count > 0)
                {
                    for (int i = 0; i < m_RestuOrderItems.Count; i++)
                    {
                        VMRestuOrderReturnedItem item = m_RestuOrderItems[i];
                        // When the item is found in the cache, its current code and name are
                        // copied onto the returned item. When it is not found, the item keeps its
                        // own name, and the tag tuple and group carry a null item.
                        VMItem itemInfo = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsById(item.ItemIdFK);

                        if (itemInfo != null)
                        {
                            item.Item = itemInfo;
                            item.ItemCode = itemInfo.ItemCode;
                            item.ItemName = itemInfo.ItemName;
                        }

                        var mainRow = new DataGridViewRow();

                        DataGridViewTextBoxCell cellName = new DataGridViewTextBoxCell();
                        cellName.Value = item.ItemName;
                        cellName.Style.Font = PrimaryCellFont;
                        // The name cell's Tag pairs the modifier kind with the cached item. Main
                        // rows always use Base.
                        cellName.Tag = new Tuple<enRestuMenuModifiers, VMItem>(enRestuMenuModifiers.Base, itemInfo);
                        mainRow.Cells.Add(cellName);

                        DataGridViewTextBoxCell cellPrice = new DataGridViewTextBoxCell();
                        // Unit price is formatted with the quantity digit setting, while discount,
                        // tax and total use the amount digit setting.
                        cellPrice.Value = CFormatHelper.FormatNumber(item.PriceNetPerUnit, CLocale.DigitsAfterDecimalInQuantity);
                        cellPrice.Style.Font = PrimaryCellFont;
                        cellPrice.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        mainRow.Cells.Add(cellPrice);

                        DataGridViewTextBoxCell cellQuantity = new DataGridViewTextBoxCell();
                        cellQuantity.Value = CFormatHelper.FormatNumber(item.QuantitySold, CLocale.DigitsAfterDecimalInQuantity);
                        cellQuantity.Style.Font = PrimaryCellFont;
                        cellQuantity.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        mainRow.Cells.Add(cellQuantity);

                        DataGridViewTextBoxCell cellDiscount = new DataGridViewTextBoxCell();
                        cellDiscount.Value = CFormatHelper.FormatNumber(item.ItemTotalDiscount, CLocale.DigitsAfterDecimalInAmount);
                        cellDiscount.Style.Font = PrimaryCellFont;
                        cellDiscount.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        mainRow.Cells.Add(cellDiscount);

                        DataGridViewTextBoxCell cellTax = new DataGridViewTextBoxCell();
                        cellTax.Value = CFormatHelper.FormatNumber(item.ItemTotalTax, CLocale.DigitsAfterDecimalInAmount);
                        cellTax.Style.Font = PrimaryCellFont;
                        cellTax.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        mainRow.Cells.Add(cellTax);

                        DataGridViewTextBoxCell cellTotal = new DataGridViewTextBoxCell();
                        cellTotal.Value = CFormatHelper.FormatNumber(item.ItemTotal, CLocale.DigitsAfterDecimalInAmount);
                        cellTotal.Style.Font = PrimaryCellFont;
                        cellTotal.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        mainRow.Cells.Add(cellTotal);

                        RestuSaleOrderItemsGroup marks = new RestuSaleOrderItemsGroup()
                        {
                            Item = itemInfo,
                            MainItemRow = mainRow
                        };

                        // The main row is appended at the end. Making its name cell current is
                        // what places its modifier rows directly below it, because each insertion
                        // uses CurrentRow.Index + 1.
                        dgvRestuOrder.Rows.Add(mainRow);
                        mainRow.Height = ROW_HEIGHT;
                        dgvRestuOrder.CurrentCell = cellName;
                        // The row Tag links the row back to its group, which is what lets a click
                        // on any row find the group to highlight. The quantity cell Tag holds the
                        // source returned item.
                        mainRow.Tag = marks;

                        mainRow.Cells[COL_INDEX_QUANTITY].Tag = item;

                        m_RestuOrderItemsGroups.Add(marks);

                        if (item.ItemModifiers?.Count > 0)
                        {
                            // Modifiers are shown in SequenceNumber order beneath their main item.
                            List<VMRestuOrderReturnedItemModifier> itemModifiers = 
                                item.ItemModifiers.OrderBy(oim => oim.SequenceNumber).ToList();

                            for (int j = 0; j < itemModifiers.Count; j++)
                            {
                                VMRestuOrderReturnedItemModifier itemModifier = itemModifiers[j];
                                // The stored ModifierType is cast straight to the enum. Its member
                                // name becomes the prefix of the indented modifier label.
                                enRestuMenuModifiers modifier = (enRestuMenuModifiers)itemModifier.ModifierType;

                                // This reuses itemInfo for the modifier's cached item. The main
                                // row has already stored its own reference in the tag and the
                                // group.
                                itemInfo = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsById(itemModifier.ItemIdFK);

                                if (itemInfo != null)
                                {
                                    itemModifier.Item = itemInfo;
                                    itemModifier.ItemCode = itemInfo.ItemCode;
                                    itemModifier.ItemName = itemInfo.ItemName;
                                }

                                var modifierRow = new DataGridViewRow();

                                cellName = new DataGridViewTextBoxCell();
                                // Five leading spaces indent the modifier label under its item,
                                // for example "     <modifier> <item name>".
                                cellName.Value = string.Format("     {0} {1}", modifier.ToString(), itemModifier.ItemName);
                                cellName.Style.Font = SecondaryCellFont;
                                cellName.Tag = new Tuple<enRestuMenuModifiers, VMItem>(modifier, itemInfo);
                                modifierRow.Cells.Add(cellName);

                                cellPrice = new DataGridViewTextBoxCell();
                                cellPrice.Value = CFormatHelper.FormatNumber(itemModifier.PriceNetPerUnit, CLocale.DigitsAfterDecimalInQuantity);
                                cellPrice.Style.Font = PrimaryCellFont;
                                cellPrice.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                modifierRow.Cells.Add(cellPrice);

                                cellQuantity = new DataGridViewTextBoxCell();
                                // The quantity is shown only when the cached item has a selling
                                // price above zero. A null itemInfo makes the lifted comparison
                                // false, so the cell is left blank.
                                cellQuantity.Value = itemInfo?.SellingPricePerUnit > 0 ? 
                                    CFormatHelper.FormatNumber(itemModifier.QuantitySold, CLocale.DigitsAfterDecimalInQuantity) : "";
                                cellQuantity.Style.Font = SecondaryCellFont;
                                cellQuantity.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                modifierRow.Cells.Add(cellQuantity);

                                cellDiscount = new DataGridViewTextBoxCell();
                                cellDiscount.Value = CFormatHelper.FormatNumber(itemModifier.ItemTotalDiscount, CLocale.DigitsAfterDecimalInAmount);
                                cellDiscount.Style.Font = PrimaryCellFont;
                                cellDiscount.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                modifierRow.Cells.Add(cellDiscount);

                                cellTax = new DataGridViewTextBoxCell();
                                cellTax.Value = CFormatHelper.FormatNumber(itemModifier.ItemTotalTax, CLocale.DigitsAfterDecimalInAmount);
                                cellTax.Style.Font = PrimaryCellFont;
                                cellTax.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                modifierRow.Cells.Add(cellTax);

                                cellTotal = new DataGridViewTextBoxCell();
                                // Same rule as the quantity cell: the total is blank unless the
                                // cached item exists and has a positive selling price.
                                cellTotal.Value = itemInfo?.SellingPricePerUnit > 0 ? 
                                    CFormatHelper.FormatNumber(itemModifier.ItemTotal, CLocale.DigitsAfterDecimalInAmount) : "";
                                cellTotal.Style.Font = SecondaryCellFont;
                                cellTotal.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                modifierRow.Cells.Add(cellTotal);

                                // Worked example: with the main row at index 3, the first modifier
                                // is inserted at 4 and becomes current, so the next one goes in at
                                // 5. Modifiers therefore stay in sequence order directly under
                                // their item.
                                int insertionIndex = dgvRestuOrder.CurrentRow.Index + 1;

                                dgvRestuOrder.Rows.Insert(insertionIndex, modifierRow);
                                // The modifier row is recorded in the same group as its main row
                                // and tagged with that group, so clicking a modifier highlights
                                // the whole item.
                                marks.ModifierItemRows.Add(modifierRow);
                                modifierRow.Height = ROW_HEIGHT;
                                dgvRestuOrder.CurrentCell = cellName;
                                modifierRow.Tag = marks;

                                modifierRow.Cells[COL_INDEX_QUANTITY].Tag = itemModifier;

                                // Called without a selected index, so every row of the group,
                                // including this new one, receives the highlight color.
                                HighlightRestuSaleOrderItemsGroup(modifierRow);
                            }
                        }
                    }
                }
            }
        }

        private void dgvRestuOrder_MouseDown(object sender, MouseEventArgs e)
        {
            // Only clicks on data cells trigger highlighting. Clicks on headers or empty grid
            // space return a different hit type and are ignored.
            DataGridView.HitTestInfo hitTestInfo = dgvRestuOrder.HitTest(e.X, e.Y);

            if (hitTestInfo.Type == DataGridViewHitTestType.Cell && hitTestInfo.RowIndex >= 0)
            {
                // The clicked row index is passed so that this row is left uncolored by the
                // highlight pass and shows the grid's own full-row selection colors instead.
                HighlightRestuSaleOrderItemsGroup(dgvRestuOrder.Rows[hitTestInfo.RowIndex], hitTestInfo.RowIndex);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Printing needs a loaded order. If Load found none, the button does nothing.
            if (RestuOrderReturned != null)
            {
                // The payment mode name and account name are written onto the order object itself
                // before it is handed to the receipt printer.
                RestuOrderReturned.PaymentModeName = 
                    CLocale.GetTextByName(((LinkedPOS.Common.enPaymentMode)m_RestuOrderReturned.PaymentModeIdFK).ToString());

                // The account lookup is retried here in case Load did not obtain an account.
                // AccountName is left untouched if the account is still missing.
                if (m_Account == null)
                {
                    CClientContext.Current.LinkedPOS.GetAccount(m_RestuOrderReturned.AccountIdFK, ref m_Account);
                }
                if (m_Account != null)
                {
                    RestuOrderReturned.AccountName = m_Account.AccountName;
                }

                CReportManagerEx.PrintRestuOrderReturnedReceipt(RestuOrderReturned, this);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (OnCancelDialog != null)
            {
                OnCancelDialog();
            }

            Close();
        }

        /// <summary>
        /// Recolors every group's rows in one pass. Rows of the group tagged on _Row get the
        /// highlight color, except the row at _SelectedRowIndex; with the default of -1, no row is
        /// excluded. Each other group gets the default style when its index in
        /// m_RestuOrderItemsGroups is even and the alternative style when odd. Example: with three
        /// groups and a click on group 1, groups 0 and 2 get the default colors and group 1 is
        /// highlighted. Rows without a group Tag return immediately.
        /// </summary>
        private void HighlightRestuSaleOrderItemsGroup(DataGridViewRow _Row, int _SelectedRowIndex = -1)
        {
            if (_Row == null) return;

            RestuSaleOrderItemsGroup items = _Row.Tag as RestuSaleOrderItemsGroup;
            if (items == null) return;

            try
            {
                // WM_SETREDRAW with 0 stops the grid from repainting while many cell styles
                // change. The finally block turns painting back on even if an exception occurs.
                CWin32NativeMethods.SendMessage(dgvRestuOrder.Handle, (int)CWin32NativeMethods.WM_SETREDRAW, 0, 0);

                DataGridViewCellCollection _Cells = null;

                int _MinCellIndex = 0;
                int _MaxCellIndex = dgvRestuOrder.Columns.Count;

                // The group's row range is read from its StartIndex and EndIndex, and both ends
                // are included in the loop below.
                int _GroupMinRowIndex = items.StartIndex;
                int _GroupMaxRowIndex = items.EndIndex;

                int _Count = m_RestuOrderItemsGroups.Count;
                RestuSaleOrderItemsGroup _ItemsGroup = null;

                for (int i = 0; i < _Count; i++)
                {
                    _ItemsGroup = m_RestuOrderItemsGroups[i];

                    if (_ItemsGroup == items)
                    {
                        for (int j = _GroupMinRowIndex; j <= _GroupMaxRowIndex; j++)
                        {
                            _Cells = dgvRestuOrder.Rows[j].Cells;
                            if (j >= _GroupMinRowIndex && j <= _GroupMaxRowIndex && j != _SelectedRowIndex)
                            {
                                for (int k = _MinCellIndex; k < _MaxCellIndex; k++)
                                {
                                    _Cells[k].Style.BackColor = m_RowHighlightColor;
                                    _Cells[k].Style.ForeColor = System.Drawing.SystemColors.HighlightText;
                                }
                            }
                        }
                    }
                    else
                    {
                        if ((i % 2) == 0)
                        {
                            int _MinRowIndex = _ItemsGroup.StartIndex;
                            int _MaxRowIndex = _ItemsGroup.EndIndex;

                            for (int j = _MinRowIndex; j <= _MaxRowIndex; j++)
                            {
                                _Cells = dgvRestuOrder.Rows[j].Cells;

                                for (int k = _MinCellIndex; k < _MaxCellIndex; k++)
                                {
                                    _Cells[k].Style.BackColor = RowDefaultCellStyle.BackColor;
                                    _Cells[k].Style.ForeColor = RowDefaultCellStyle.ForeColor;
                                }
                            }
                        }
                        else
                        {
                            int _MinRowIndex = _ItemsGroup.StartIndex;
                            int _MaxRowIndex = _ItemsGroup.EndIndex;

                            for (int j = _MinRowIndex; j <= _MaxRowIndex; j++)
                            {
                                _Cells = dgvRestuOrder.Rows[j].Cells;

                                for (int k = _MinCellIndex; k < _MaxCellIndex; k++)
                                {
                                    _Cells[k].Style.BackColor = RowAlternativeCellStyle.BackColor;
                                    _Cells[k].Style.ForeColor = RowAlternativeCellStyle.ForeColor;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // Painting is re-enabled with 1. The explicit Refresh is needed because the grid
                // did not repaint while redraw was off.
                CWin32NativeMethods.SendMessage(dgvRestuOrder.Handle, (int)CWin32NativeMethods.WM_SETREDRAW, 1, 0);
                dgvRestuOrder.Refresh();
            }
        }
    }
}
