/*
 * Shows a saved restaurant order in a three-tab dialog and lets the user build a return against
 * it. The Load handler fetches the account, the delivery details and the earlier returns, fills
 * the read-only fields, and writes one grid row per sold item followed by its modifier rows; each
 * row is tagged with its item group and its sold line. When a cell edit starts, key handlers are
 * hooked onto the edit box, and every key release runs Calculate. Calculate checks the typed
 * quantity, tags the row with a returned-line object and rebuilds the return totals from every
 * tagged row. The Complete button takes payment when the total is positive, links the tagged lines
 * to new ids and posts the return; RestuOrder must be set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using ElteRio.Common;

using ElteRio.Windows;
using ElteRio.Barcoder;

using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public partial class RestuOrderReturnDialog : ThemedForm
    {
        #region variables

        /// <summary>
        /// One group per sold main item, in the order the rows were loaded; each group holds its
        /// main row and its modifier rows. HighlightRestuSaleOrderItemsGroup uses a group's
        /// position in this list to pick its colors: even positions get the default background and
        /// odd positions get the alternate one.
        /// </summary>
        private List<RestuSaleOrderItemsGroup> m_RestuOrderItemsGroups = new List<RestuSaleOrderItemsGroup>();
        /// <summary>
        /// Column positions used to index grid cells. They must match the order in which the
        /// designer adds the columns: name, unit price, sold, returned, sub total, discount, tax,
        /// total. Index 3, the returned quantity, is also written as a literal in the key handlers,
        /// so moving that column means changing those handlers too.
        /// </summary>
        public const int COL_INDEX_NAME = 0;
        public const int COL_INDEX_UNIT_PRICE = 1;
        public const int COL_INDEX_QUANTITY_SOLD = 2;
        public const int COL_INDEX_QUANTITY_RETURNED = 3;
        public const int COL_INDEX_SUB_TOTAL = 4;
        public const int COL_INDEX_DISCOUNT = 5;
        public const int COL_INDEX_TAX = 6;
        public const int COL_INDEX_TOTAL = 7;

        #region Row and Cell Height & Width

        public const int COL_WIDTH_QUANTITY = 80;
        public const int COL_WIDTH_PRICE = 100;
        /// <summary>
        /// Height in pixels given to every main row and every modifier row as Load adds it.
        /// </summary>
        public const int ROW_HEIGHT = 30;

        #endregion

        #region Row and Cell style related variables

        /// <summary>
        /// Row and column of the cell whose edit began. dgvRestuOrder_CellBeginEdit records them
        /// together with the cell's value before the edit, which goes into m_CellValueBeforeEdit.
        /// </summary>
        public int m_RowIndexForEdit;
        public int m_CellIndexForEdit;
        public object m_CellValueBeforeEdit;

        /// <summary>
        /// The grid's text editing control for the cell being edited, captured in
        /// dgvRestuOrder_EditingControlShowing. Calculate reads its Text and
        /// EditingControlRowIndex, writes corrected quantities back into it, and returns at once
        /// while it is null.
        /// </summary>
        public DataGridViewTextBoxEditingControl m_EditTextBox;

        /// <summary>
        /// Highlight color. Every cell style built in the constructor uses it as
        /// SelectionBackColor, and HighlightRestuSaleOrderItemsGroup paints the chosen group's rows
        /// with it.
        /// </summary>
        private Color m_RowHighlightColor = ColorTranslator.FromHtml("#75C2FF");

        /// <summary>
        /// Column cell styles for left-aligned text columns and right-aligned numeric columns. Both
        /// use HeaderFont and share the same colors.
        /// </summary>
        private DataGridViewCellStyle HdrTextDefaultCellStyle;
        private DataGridViewCellStyle HdrNumDefaultCellStyle;

        private System.Drawing.Font HeaderFont = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

        /// <summary>
        /// HighlightRestuSaleOrderItemsGroup reads the back and fore colors of this style and the
        /// alternate style to repaint groups at even and odd positions. This style also becomes the
        /// grid's DefaultCellStyle at the end of the constructor.
        /// </summary>
        private DataGridViewCellStyle RowDefaultCellStyle;
        private System.Drawing.Font PrimaryCellFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

        private DataGridViewCellStyle RowAlternativeCellStyle;
        /// <summary>
        /// Smaller font for a modifier row's name, quantity and total cells, so they read as
        /// subordinate to the main item row above them.
        /// </summary>
        private System.Drawing.Font SecondaryCellFont = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Customer account of the order, fetched by AccountIdFK in the Load handler. If the lookup
        /// leaves it null, the account number and customer name fields stay empty.
        /// </summary>
        private VMAccounts m_Account;
        public VMAccounts Account
        {
            get { return m_Account; }
        }

        /// <summary>
        /// The sold order being returned. The caller sets it before showing the dialog. Load,
        /// Calculate and btnComplete_Click all read it, and Load does nothing when it is null.
        /// </summary>
        private VMRestuOrder m_RestuOrder;
        public VMRestuOrder RestuOrder
        {
            get { return m_RestuOrder; }
            set { m_RestuOrder = value; }
        }

        /// <summary>
        /// Sold lines of the order. Load replaces this with the order's SoldItems sorted by
        /// SerialNumber.
        /// </summary>
        private List<VMRestuOrderItemSold> m_RestuOrderItems;
        public List<VMRestuOrderItemSold> RestuOrderItems
        {
            get { return m_RestuOrderItems; }
            set { m_RestuOrderItems = value; }
        }

        /// <summary>
        /// The return document under construction. Load seeds it from the order, Calculate rebuilds
        /// its amounts, and btnComplete_Click fills in its ids, payment and lines before posting
        /// it.
        /// </summary>
        private VMRestuOrdersReturned m_RestuOrdersReturned;
        public VMRestuOrdersReturned RestuOrdersReturned
        {
            get { return m_RestuOrdersReturned; }
            set { m_RestuOrdersReturned = value; }
        }

        /// <summary>
        /// Delivery record of the order, fetched in Load. OrderDeliveryAddress is looked up through
        /// this record's address id, and only when this record is found.
        /// </summary>
        private VMOrderDeliveryDetails m_OrderDeliveryDetails;
        public VMOrderDeliveryDetails OrderDeliveryDetails
        {
            get { return m_OrderDeliveryDetails; }
        }

        private VMOrderDeliveryAddress m_OrderDeliveryAddress;
        public VMOrderDeliveryAddress OrderDeliveryAddress
        {
            get { return m_OrderDeliveryAddress; }
        }


        /// <summary>
        /// Returns already posted against this order, fetched at the end of Load. For each line,
        /// Calculate adds up their QuantityReturned by SerialNumber so that a line cannot be
        /// returned past its sold quantity.
        /// </summary>
        private List<VMRestuOrdersReturned> m_ExistingRestuOrdesReturned;
        public List<VMRestuOrdersReturned> ExistingRestuOrdesReturned
        {
            get { return m_ExistingRestuOrdesReturned; }
        }

        #endregion

        #region Ctor

        /// <summary>
        /// Builds the header and row cell styles, applies them to the grid columns and localizes
        /// the column headers. CLocale.SetLayout runs before InitializeComponent, and all the
        /// column work runs after it.
        /// </summary>
        public RestuOrderReturnDialog()
        {
            CLocale.SetLayout(this);

            // Must run before any grid access below, because the columns indexed by the COL_INDEX
            // constants are created here.
            InitializeComponent();

            #region Header Row Cell Style

            #region Column Header Text with 'Left' alignment

            // Left-aligned style, set below as the default cell style of the name and unit price
            // columns.
            HdrTextDefaultCellStyle = new DataGridViewCellStyle();
            HdrTextDefaultCellStyle.Font = HeaderFont;
            HdrTextDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            HdrTextDefaultCellStyle.BackColor = SystemColors.Control;
            HdrTextDefaultCellStyle.ForeColor = SystemColors.ControlDarkDark;
            HdrTextDefaultCellStyle.SelectionBackColor = m_RowHighlightColor;
            HdrTextDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            HdrTextDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            #endregion

            #region Column Header Text with 'Right' alignment

            // Right-aligned style, set below as the default cell style of the six numeric columns.
            HdrNumDefaultCellStyle = new DataGridViewCellStyle();
            HdrNumDefaultCellStyle.Font = HeaderFont;
            HdrNumDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            HdrNumDefaultCellStyle.BackColor = SystemColors.Control;
            HdrNumDefaultCellStyle.ForeColor = SystemColors.ControlDarkDark;
            HdrNumDefaultCellStyle.SelectionBackColor = m_RowHighlightColor;
            HdrNumDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            HdrNumDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            #endregion

            #endregion

            #region Row Cell Style

            #region Single Item Row Cell Style
            // Default row style. It becomes the grid's DefaultCellStyle at the end of the
            // constructor, and it supplies the colors for groups at even positions.
            RowDefaultCellStyle = new DataGridViewCellStyle();
            RowDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            RowDefaultCellStyle.Font = PrimaryCellFont;
            RowDefaultCellStyle.BackColor = SystemColors.ControlLightLight;
            RowDefaultCellStyle.ForeColor = SystemColors.ControlDarkDark;
            RowDefaultCellStyle.SelectionBackColor = m_RowHighlightColor;
            RowDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            RowDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            #endregion

            #region Alternate Item Row Cell Style

            // The same as the default row style except for its Azure background. Groups at odd
            // positions in m_RestuOrderItemsGroups use it.
            RowAlternativeCellStyle = new DataGridViewCellStyle();
            RowAlternativeCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            RowAlternativeCellStyle.Font = PrimaryCellFont;
            RowAlternativeCellStyle.BackColor = Color.Azure;
            RowAlternativeCellStyle.ForeColor = SystemColors.ControlDarkDark;
            RowAlternativeCellStyle.SelectionBackColor = m_RowHighlightColor;
            RowAlternativeCellStyle.SelectionForeColor = SystemColors.HighlightText;
            RowAlternativeCellStyle.WrapMode = DataGridViewTriState.False;

            #endregion

            #endregion

            #region Assign Text Header Left Style

            // Column default styles set how body cells in these columns align. Cells created in
            // Load also set their own font and alignment, and a cell's own Style overrides the
            // column default.
            dgvRestuOrder.Columns[COL_INDEX_NAME].DefaultCellStyle = HdrTextDefaultCellStyle;
            dgvRestuOrder.Columns[COL_INDEX_UNIT_PRICE].DefaultCellStyle = HdrTextDefaultCellStyle;

            #endregion

            #region Assign Numeric Header Right Style

            dgvRestuOrder.Columns[COL_INDEX_QUANTITY_SOLD].DefaultCellStyle = HdrNumDefaultCellStyle;
            dgvRestuOrder.Columns[COL_INDEX_QUANTITY_RETURNED].DefaultCellStyle = HdrNumDefaultCellStyle;
            dgvRestuOrder.Columns[COL_INDEX_SUB_TOTAL].DefaultCellStyle = HdrNumDefaultCellStyle;
            dgvRestuOrder.Columns[COL_INDEX_DISCOUNT].DefaultCellStyle = HdrNumDefaultCellStyle;
            dgvRestuOrder.Columns[COL_INDEX_TAX].DefaultCellStyle = HdrNumDefaultCellStyle;
            dgvRestuOrder.Columns[COL_INDEX_TOTAL].DefaultCellStyle = HdrNumDefaultCellStyle;

            #endregion

            #region Localize Grid Header Title

            // The header text from the designer is used as a localization key.
            // CLocale.GetTextByName looks it up, and the result is written to both the header and
            // its tooltip, so changing a header in the designer changes the key that is looked up.
            dgvRestuOrder.Columns[COL_INDEX_NAME].HeaderText = dgvRestuOrder.Columns[COL_INDEX_NAME].ToolTipText = CLocale.GetTextByName(dgvRestuOrder.Columns[COL_INDEX_NAME].HeaderText);
            dgvRestuOrder.Columns[COL_INDEX_NAME].HeaderCell.Style.Font = HeaderFont;

            dgvRestuOrder.Columns[COL_INDEX_UNIT_PRICE].HeaderText = dgvRestuOrder.Columns[COL_INDEX_UNIT_PRICE].ToolTipText = CLocale.GetTextByName(dgvRestuOrder.Columns[COL_INDEX_UNIT_PRICE].HeaderText);
            dgvRestuOrder.Columns[COL_INDEX_UNIT_PRICE].HeaderCell.Style.Font = HeaderFont;
            // The unit price header and every header after it are right-aligned to sit over
            // right-aligned numbers. The name header keeps its left alignment.
            dgvRestuOrder.Columns[COL_INDEX_UNIT_PRICE].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            dgvRestuOrder.Columns[COL_INDEX_QUANTITY_SOLD].HeaderText = dgvRestuOrder.Columns[COL_INDEX_QUANTITY_SOLD].ToolTipText = CLocale.GetTextByName(dgvRestuOrder.Columns[COL_INDEX_QUANTITY_SOLD].HeaderText);
            dgvRestuOrder.Columns[COL_INDEX_QUANTITY_SOLD].HeaderCell.Style.Font = HeaderFont;
            dgvRestuOrder.Columns[COL_INDEX_QUANTITY_SOLD].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            dgvRestuOrder.Columns[COL_INDEX_QUANTITY_RETURNED].HeaderText = dgvRestuOrder.Columns[COL_INDEX_QUANTITY_RETURNED].ToolTipText = CLocale.GetTextByName(dgvRestuOrder.Columns[COL_INDEX_QUANTITY_RETURNED].HeaderText);
            dgvRestuOrder.Columns[COL_INDEX_QUANTITY_RETURNED].HeaderCell.Style.Font = HeaderFont;
            dgvRestuOrder.Columns[COL_INDEX_QUANTITY_RETURNED].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            dgvRestuOrder.Columns[COL_INDEX_SUB_TOTAL].HeaderText = dgvRestuOrder.Columns[COL_INDEX_SUB_TOTAL].ToolTipText = CLocale.GetTextByName(dgvRestuOrder.Columns[COL_INDEX_SUB_TOTAL].HeaderText);
            dgvRestuOrder.Columns[COL_INDEX_SUB_TOTAL].HeaderCell.Style.Font = HeaderFont;
            dgvRestuOrder.Columns[COL_INDEX_SUB_TOTAL].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            dgvRestuOrder.Columns[COL_INDEX_DISCOUNT].HeaderText = dgvRestuOrder.Columns[COL_INDEX_DISCOUNT].ToolTipText = CLocale.GetTextByName(dgvRestuOrder.Columns[COL_INDEX_DISCOUNT].HeaderText);
            dgvRestuOrder.Columns[COL_INDEX_DISCOUNT].HeaderCell.Style.Font = HeaderFont;
            dgvRestuOrder.Columns[COL_INDEX_DISCOUNT].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            dgvRestuOrder.Columns[COL_INDEX_TAX].HeaderText = dgvRestuOrder.Columns[COL_INDEX_TAX].ToolTipText = CLocale.GetTextByName(dgvRestuOrder.Columns[COL_INDEX_TAX].HeaderText);
            dgvRestuOrder.Columns[COL_INDEX_TAX].HeaderCell.Style.Font = HeaderFont;
            dgvRestuOrder.Columns[COL_INDEX_TAX].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            dgvRestuOrder.Columns[COL_INDEX_TOTAL].HeaderText = dgvRestuOrder.Columns[COL_INDEX_TOTAL].ToolTipText = CLocale.GetTextByName(dgvRestuOrder.Columns[COL_INDEX_TOTAL].HeaderText);
            dgvRestuOrder.Columns[COL_INDEX_TOTAL].HeaderCell.Style.Font = HeaderFont;
            dgvRestuOrder.Columns[COL_INDEX_TOTAL].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            #endregion

            #region Assign Default Rows Cell Style

            // Replaces the grid's default cell style from the designer with the row style built
            // above.
            dgvRestuOrder.DefaultCellStyle = RowDefaultCellStyle;

            #endregion
        }

        #endregion

        #region Events

        /// <summary>
        /// Fills the dialog from m_RestuOrder and builds the grid. It does nothing in the designer
        /// or when no order has been set. Each lookup through CClientContext.Current.LinkedPOS
        /// writes its result into the field passed by ref.
        /// </summary>
        private void RestaurantSaleOrderDetailsDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            if (m_RestuOrder != null)
            {
                CClientContext.Current.LinkedPOS.GetAccount(m_RestuOrder.AccountIdFK, ref m_Account);
                // The delivery record is fetched for every order type. Its address is fetched only
                // when a record comes back.
                CClientContext.Current.LinkedPOS.GetOrderDeliveryDetails(null, m_RestuOrder.RestuOrderIdPK, ref m_OrderDeliveryDetails);
                if (m_OrderDeliveryDetails != null)
                {
                    CClientContext.Current.LinkedPOS.GetOrderDeliveryAddress(m_OrderDeliveryDetails.OrderDeliveryAddressIdFK, ref m_OrderDeliveryAddress);
                }

                // Both Text and _DisplayText of the heading get the localized "Order#" label
                // followed by the invoice number.
                lblHeading.Text = CLocale.GetTextByName("Order#") + " : " + m_RestuOrder.InvoiceNumber;
                lblHeading._DisplayText = CLocale.GetTextByName("Order#") + " : " + m_RestuOrder.InvoiceNumber;

                // The order source sets the order type label and decides whether the Delivery tab
                // stays. Take-away orders and any source other than delivery remove the tab, so
                // only delivery orders show delivery charges, the rider and the address.
                if (m_RestuOrder.OrderSourceTypeIdFK == (int)enRestuOrderSourceType.TakeAway)
                {
                    fldOrderType._Value = CLocale.GetTextByName("TAKE_AWAY", "Take Away");
                    ctrlTab.TabPages.Remove(tabDelivery);
                }
                else if (m_RestuOrder.OrderSourceTypeIdFK == (int)enRestuOrderSourceType.Delivery)
                {
                    fldOrderType._Value = CLocale.GetTextByName("DELIVERY", "Delivery");

                    fldDeliveryCharges._Value = CFormatHelper.FormatNumber(m_RestuOrder.DeliveryCharges, CLocale.DigitsAfterDecimalInAmount);
                    // The rider name is read with a null-conditional, because the delivery record
                    // can be missing even for a delivery order; the address fields below are
                    // filled only when an address was found.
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

                // Summary fields on the Order tab hold formatted strings. The date uses the
                // locale's date-time format, and the amounts use the locale's number of digits
                // after the decimal point.
                fldCreatedDate._Value = CFormatHelper.FormDateTime(m_RestuOrder.CreatedDate, CLocale.DateTimeFormat);
                fldSubTotal._Value = CFormatHelper.FormatNumber(m_RestuOrder.GrandSubTotal, CLocale.DigitsAfterDecimalInAmount);
                fldDiscount._Value = CFormatHelper.FormatNumber(m_RestuOrder.GrandDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                fldTax._Value = CFormatHelper.FormatNumber(m_RestuOrder.GrandTaxAmount, CLocale.DigitsAfterDecimalInAmount);
                fldTotal._Value = CFormatHelper.FormatNumber(m_RestuOrder.GrandTotal, CLocale.DigitsAfterDecimalInAmount);
                fldPaid._Value = CFormatHelper.FormatNumber(m_RestuOrder.PaidSettled, CLocale.DigitsAfterDecimalInAmount);

                // The payment mode id is cast to enPaymentMode, and the enum member's name is used
                // as the localization key.
                fldPaymentMode._Value = CLocale.GetTextByName(((enPaymentMode)m_RestuOrder.PaymentModeIdFK).ToString());


                //load items
                m_RestuOrderItems = m_RestuOrder.SoldItems.OrderBy(oi => oi.SerialNumber).ToList();
                // Each sold line becomes one main row followed by its modifier rows. Every row
                // starts with a returned quantity of zero and zero amounts until Calculate fills
                // it.
                if (m_RestuOrderItems != null && m_RestuOrderItems.Count > 0)
                {
                    for (int rowIndex = 0; rowIndex < m_RestuOrderItems.Count; rowIndex++)
                    {
                        VMRestuOrderItemSold item = (VMRestuOrderItemSold)m_RestuOrderItems[rowIndex];

                        // When the cached catalog item is found, it overrides the line's item,
                        // code and name. Otherwise the name stored on the sold line is shown.
                        VMItem productItem = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsById(item.ItemIdFK);
                        if (productItem != null)
                        {
                            item.Item = productItem;
                            item.ItemCode = productItem.ItemCode;
                            item.ItemName = productItem.ItemName;
                        }

                        //row
                        DataGridViewRow dgvRow = new DataGridViewRow();

                        //column 1
                        DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
                        cell1.Value = productItem != null ? productItem.ItemName : item.ItemName;
                        cell1.Style.Font = PrimaryCellFont;
                        // The name cell carries the modifier type, which is None for a main item,
                        // and the catalog item, which may be null.
                        cell1.Tag = new Tuple<enRestuMenuModifiers, VMItem>(enRestuMenuModifiers.None, productItem);
                        dgvRow.Cells.Add(cell1);

                        //column 2
                        DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                        // Unit price and both quantity columns use the locale's quantity digits.
                        // The discount, tax and total columns use the amount digits.
                        cell2.Value = CFormatHelper.FormatNumber(item.PriceNetPerUnit, CLocale.DigitsAfterDecimalInQuantity);
                        cell2.Style.Font = PrimaryCellFont;
                        cell2.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dgvRow.Cells.Add(cell2);

                        //column 3
                        DataGridViewTextBoxCell cell3 = new DataGridViewTextBoxCell();
                        cell3.Value = CFormatHelper.FormatNumber(item.QuantitySold, CLocale.DigitsAfterDecimalInQuantity);
                        cell3.Style.Font = PrimaryCellFont;
                        cell3.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dgvRow.Cells.Add(cell3);

                        //column 4
                        DataGridViewTextBoxCell cell4 = new DataGridViewTextBoxCell();
                        // The returned quantity starts at zero. This is the only column the
                        // designer leaves editable, so it is the one cell a user can type into.
                        cell4.Value = CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInQuantity);
                        cell4.Style.Font = PrimaryCellFont;
                        cell4.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dgvRow.Cells.Add(cell4);

                        //column 5
                        DataGridViewTextBoxCell cell5 = new DataGridViewTextBoxCell();
                        cell5.Value = CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInQuantity);
                        cell5.Style.Font = PrimaryCellFont;
                        cell5.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dgvRow.Cells.Add(cell5);

                        //column 6
                        DataGridViewTextBoxCell cell6 = new DataGridViewTextBoxCell();
                        cell6.Value = CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount);
                        cell6.Style.Font = PrimaryCellFont;
                        cell6.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dgvRow.Cells.Add(cell6);

                        //column 7
                        DataGridViewTextBoxCell cell7 = new DataGridViewTextBoxCell();
                        cell7.Value = CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount);
                        cell7.Style.Font = PrimaryCellFont;
                        cell7.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dgvRow.Cells.Add(cell7);

                        //column 8
                        DataGridViewTextBoxCell cell8 = new DataGridViewTextBoxCell();
                        cell8.Value = CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount);
                        cell8.Style.Font = PrimaryCellFont;
                        cell8.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dgvRow.Cells.Add(cell8);

                        //add is ItemGroup 
                        RestuSaleOrderItemsGroup itemsGroup = new RestuSaleOrderItemsGroup()
                        {
                            Item = productItem,
                            MainItemRow = dgvRow
                        };

                        //add row
                        dgvRestuOrder.Rows.Add(dgvRow);

                        //set row height
                        dgvRow.Height = (int)ROW_HEIGHT;

                        //asign secondary attributes
                        dgvRestuOrder.CurrentCell = cell1;
                        // The current cell was moved to this main row just above, so the first
                        // modifier is inserted directly under it. The row tag holds the group, the
                        // sold-quantity cell tag holds the sold line, and Calculate later puts the
                        // returned line in the returned-quantity cell tag.
                        dgvRow.Tag = itemsGroup;
                        dgvRow.Cells[COL_INDEX_QUANTITY_SOLD].Tag = item;
                        // Groups are appended in row order, and that order drives the alternate
                        // coloring.
                        m_RestuOrderItemsGroups.Add(itemsGroup);

                        //load item modifiers if any
                        if (item.ItemModifiers?.Count > 0)
                        {
                            // Modifiers are shown in SequenceNumber order.
                            List<VMRestuOrderItemModifierSold> modifiers = item.ItemModifiers.OrderBy(oim => oim.SequenceNumber).ToList();
                            for (int mdrIndex = 0; mdrIndex < modifiers.Count; mdrIndex++)
                            {
                                VMRestuOrderItemModifierSold modifier = modifiers[mdrIndex];

                                enRestuMenuModifiers modifierType = (enRestuMenuModifiers)modifier.ModifierType;
                                // productItem is reused for the modifier's catalog item, so from
                                // here on it no longer refers to the main item.
                                productItem = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsById(modifier.ItemIdFK);
                                if (productItem != null)
                                {
                                    modifier.Item = productItem;
                                    modifier.ItemCode = productItem.ItemCode;
                                    modifier.ItemName = productItem.ItemName;
                                }

                                //row
                                dgvRow = new DataGridViewRow();

                                //column 1
                                cell1 = new DataGridViewTextBoxCell();
                                // The modifier name is indented with leading spaces and prefixed
                                // with the name of the modifier type, so a modifier of type X on
                                // item Y shows as the spaces followed by "X Y".
                                cell1.Value = string.Format("     {0} {1}", modifierType.ToString(), productItem != null ? productItem.ItemName : modifier.ItemName);
                                cell1.Style.Font = SecondaryCellFont;
                                cell1.Tag = new Tuple<enRestuMenuModifiers, VMItem>(modifierType, productItem);
                                dgvRow.Cells.Add(cell1);

                                //column 2
                                cell2 = new DataGridViewTextBoxCell();
                                cell2.Value = CFormatHelper.FormatNumber(modifier.PriceNetPerUnit, CLocale.DigitsAfterDecimalInQuantity);
                                cell2.Style.Font = PrimaryCellFont;
                                cell2.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                dgvRow.Cells.Add(cell2);

                                //column 3
                                cell3 = new DataGridViewTextBoxCell();
                                // Sold quantity, returned quantity, sub total and total are left
                                // blank when the modifier's catalog item is missing from the cache
                                // or has no positive selling price. Calculate later reads a
                                // modifier's return quantity from this sold cell.
                                cell3.Value = productItem?.SellingPricePerUnit > 0 ? CFormatHelper.FormatNumber(modifier.QuantitySold, CLocale.DigitsAfterDecimalInQuantity) : "";
                                cell3.Style.Font = SecondaryCellFont;
                                cell3.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                dgvRow.Cells.Add(cell3);

                                //column 4
                                cell4 = new DataGridViewTextBoxCell();
                                cell4.Value = productItem?.SellingPricePerUnit > 0 ? CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInQuantity) : "";
                                cell4.Style.Font = SecondaryCellFont;
                                cell4.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                dgvRow.Cells.Add(cell4);

                                //column 5
                                cell5 = new DataGridViewTextBoxCell();
                                cell5.Value = productItem?.SellingPricePerUnit > 0 ? CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInQuantity) : "";
                                cell5.Style.Font = SecondaryCellFont;
                                cell5.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                dgvRow.Cells.Add(cell5);

                                //column 6
                                cell6 = new DataGridViewTextBoxCell();
                                cell6.Value = CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount);
                                cell6.Style.Font = PrimaryCellFont;
                                cell6.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                dgvRow.Cells.Add(cell6);

                                //column 7
                                cell7 = new DataGridViewTextBoxCell();
                                cell7.Value = CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount);
                                cell7.Style.Font = PrimaryCellFont;
                                cell7.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                dgvRow.Cells.Add(cell7);

                                //column 8
                                cell8 = new DataGridViewTextBoxCell();
                                cell8.Value = productItem?.SellingPricePerUnit > 0 ? CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount) : "";
                                cell8.Style.Font = SecondaryCellFont;
                                cell8.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                dgvRow.Cells.Add(cell8);

                                //insert row at specific index
                                int rowIndexToInsert = dgvRestuOrder.CurrentRow.Index + 1;
                                // Each modifier is inserted after the current row, and the new row
                                // is then made current, so each modifier is chained under the
                                // previous one and the group keeps SequenceNumber order directly
                                // beneath its main item.
                                dgvRestuOrder.Rows.Insert(rowIndexToInsert, dgvRow);
                                itemsGroup.ModifierItemRows.Add(dgvRow);

                                //set row height
                                dgvRow.Height = (int)ROW_HEIGHT;

                                //asign secondary attributes
                                dgvRestuOrder.CurrentCell = cell1;
                                dgvRow.Tag = itemsGroup;
                                // The sold modifier held in this tag is how Calculate and
                                // btnComplete_Click tell modifier rows apart from main rows.
                                dgvRow.Cells[COL_INDEX_QUANTITY_SOLD].Tag = modifier;
                                // A modifier row's returned-quantity cell is read-only, so only
                                // main rows accept typed quantities.
                                cell4.ReadOnly = true;

                                // Repaints the groups after each modifier row. No selected row
                                // index is passed, so every row of the current group gets the
                                // highlight.
                                HighlightRestuSaleOrderItemsGroup(dgvRow);
                            }
                        }
                    }
                }

                //prepare return
                m_RestuOrdersReturned = CValueIjector.InjectFrom(new VMRestuOrdersReturned(), m_RestuOrder);

                //load old returns
                CClientContext.Current.LinkedPOS.GetRestuOrderReturns(m_RestuOrder.RestuOrderIdPK, ref m_ExistingRestuOrdesReturned);
            }
        }

        /// <summary>
        /// Highlights the group of the clicked body cell. Clicks on headers (row -1) or outside
        /// cells are ignored. The clicked row index is passed so that this row keeps the grid's own
        /// selection colors instead of the group color.
        /// </summary>
        private void dgvRestuOrder_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = dgvRestuOrder.HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.Cell && hit.RowIndex >= 0)
            {
                HighlightRestuSaleOrderItemsGroup(dgvRestuOrder.Rows[hit.RowIndex], hit.RowIndex);
            }
        }

        private void dgvRestuOrder_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // this line stops double calls
                m_CellValueBeforeEdit = null;

                // ensure that the click is within the cells range 
                if (e.ColumnIndex < this.dgvRestuOrder.ColumnCount && e.RowIndex < this.dgvRestuOrder.Rows.Count)
                {
                    // save the value of the clicked cell 
                    // need to keep the row and column index for which we are going to modfiy the value from the validatecell
                    m_RowIndexForEdit = e.RowIndex;
                    m_CellIndexForEdit = e.ColumnIndex;

                    m_CellValueBeforeEdit = this.dgvRestuOrder[m_CellIndexForEdit, m_RowIndexForEdit].Value;
                }
            }
            catch
            {
                m_CellValueBeforeEdit = null;
            }
        }

        /// <summary>
        /// Hooks the key handlers onto the text editing control each time an edit starts. The grid
        /// can hand back the same editing control for later edits, so the handlers are removed
        /// before they are added; otherwise every edit would add another subscription and Calculate
        /// would run several times per key. Removing a handler that is not attached does nothing.
        /// An editor that is not a text box leaves m_EditTextBox null, and Calculate then returns
        /// at once.
        /// </summary>
        private void dgvRestuOrder_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            m_EditTextBox = null;

            DataGridViewCell cur = this.dgvRestuOrder.CurrentCell;
            if (cur == null)
                return;

            m_EditTextBox = e.Control as DataGridViewTextBoxEditingControl;
            if (m_EditTextBox != null)
            {
                try { m_EditTextBox.PreviewKeyDown -= dgvRestuOrder_PreviewKeyDown; }
                catch { }

                try { m_EditTextBox.KeyPress -= dgvRestuOrder_KeyPress; }
                catch { }

                try { m_EditTextBox.KeyUp -= dgvRestuOrder_KeyUp; }
                catch { }

                try
                {
                    m_EditTextBox.PreviewKeyDown += dgvRestuOrder_PreviewKeyDown;
                    m_EditTextBox.KeyPress += dgvRestuOrder_KeyPress;
                    m_EditTextBox.KeyUp += dgvRestuOrder_KeyUp;
                }
                catch { }
            }
        }

        /// <summary>
        /// When Enter is pressed while editing the returned-quantity column (index 3), sets that
        /// same cell on the edited row as the current cell again.
        /// </summary>
        private void dgvRestuOrder_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            DataGridViewCell cur = this.dgvRestuOrder.CurrentCell;
            if (cur == null)
                return;

            if (!(sender is DataGridViewTextBoxEditingControl))
                return;

            int row = cur.RowIndex;
            int col = cur.ColumnIndex;

            if (e.KeyCode == Keys.Return && col == 3)
            {
                dgvRestuOrder.CurrentCell = dgvRestuOrder.Rows[row].Cells[3];
            }
        }

        /// <summary>
        /// Filters keystrokes typed into the edit box. Digits and backspace always pass. A decimal
        /// point passes when the column allows decimals and the text has none yet, or when the
        /// whole text is selected and is about to be replaced. The control characters for Ctrl+A,
        /// Ctrl+C, Ctrl+V and Ctrl+X pass. Any other character is marked handled and never reaches
        /// the box.
        /// </summary>
        private void dgvRestuOrder_KeyPress(object sender, KeyPressEventArgs e)
        {
            DataGridViewCell cur = this.dgvRestuOrder.CurrentCell;
            if (cur == null)
                return;

            DataGridViewTextBoxEditingControl txtCtrl = sender as DataGridViewTextBoxEditingControl;
            if (txtCtrl == null)
                return;

            int col = cur.ColumnIndex;

            decimal nagExponent = 0;
            // Decimals allowed: the quantity digit count for column 3 (returned quantity), the
            // amount digit count for any other column. Only a count of zero blocks the decimal
            // point.
            decimal posDecimalPlaces = CLocale.DigitsAfterDecimalInAmount;
            if (col == 3)
                posDecimalPlaces = CLocale.DigitsAfterDecimalInQuantity;

            // nagExponent is set to the smallest step for the quantity digit count, for example
            // 0.01 for two digits, and stays 0 for counts outside one to six.
            if (CLocale.DigitsAfterDecimalInQuantity == 1)
                nagExponent = (decimal)(0.1M);
            else if (CLocale.DigitsAfterDecimalInQuantity == 2)
                nagExponent = (decimal)(0.01M);
            else if (CLocale.DigitsAfterDecimalInQuantity == 3)
                nagExponent = (decimal)(0.001M);
            else if (CLocale.DigitsAfterDecimalInQuantity == 4)
                nagExponent = (decimal)(0.0001M);
            else if (CLocale.DigitsAfterDecimalInQuantity == 5)
                nagExponent = (decimal)(0.00001M);
            else if (CLocale.DigitsAfterDecimalInQuantity == 6)
                nagExponent = (decimal)(0.000001M);

            char c = e.KeyChar;
            if (!char.IsDigit(c) && (c != (char)Keys.Back))
            {
                if (!(c == '.' && posDecimalPlaces > 0 && txtCtrl.Text.IndexOf('.') == -1))
                {
                    if (!(c == '.' && posDecimalPlaces > 0 && txtCtrl.Text.Length > 0 && txtCtrl.Text.Length == txtCtrl.SelectionLength))
                    {
                        if (!(c == '-' && nagExponent < 0 && txtCtrl.Text.IndexOf('-') == -1 && txtCtrl.SelectionStart == 0))
                        {
                            // Codes 1, 3, 22 and 24 are the characters that Ctrl+A, Ctrl+C, Ctrl+V
                            // and Ctrl+X produce, so selection and clipboard shortcuts keep
                            // working while the Control key is held.
                            if (!(Control.ModifierKeys == Keys.Control && (c == '\u0001' || c == '\u0003' || c == '\u0016' || c == '\u0018')))
                                e.Handled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recalculates after every key release in the edit box. Totals and corrections therefore
        /// follow each keystroke instead of waiting for the edit to be committed.
        /// </summary>
        private void dgvRestuOrder_KeyUp(object sender, KeyEventArgs e)
        {
            Calculate();
        }

        /// <summary>
        /// Paints the group that owns _Row with the highlight color and repaints every other group
        /// in the default or alternate colors by its position in m_RestuOrderItemsGroups. The row
        /// at _SelectedRowIndex is skipped so it keeps its selection colors; -1 skips no row. Rows
        /// without a group tag are ignored. Redraw is turned off with WM_SETREDRAW while cells
        /// change, and the finally block turns it back on and refreshes even if painting throws, so
        /// the grid is not left with redraw off.
        /// </summary>
        private void HighlightRestuSaleOrderItemsGroup(DataGridViewRow _Row, int _SelectedRowIndex = -1)
        {
            if (_Row == null)
                return;

            RestuSaleOrderItemsGroup itemsGroup = _Row.Tag as RestuSaleOrderItemsGroup;
            if (itemsGroup == null)
                return;

            try
            {
                CWin32NativeMethods.SendMessage(dgvRestuOrder.Handle, CWin32NativeMethods.WM_SETREDRAW, 0, 0);

                DataGridViewCellCollection cells = null;

                int totalColumns = dgvRestuOrder.Columns.Count;

                // The group's StartIndex and EndIndex give the inclusive range of rows painted for
                // it.
                int startRowIndex = itemsGroup.StartIndex;
                int endRowIndex = itemsGroup.EndIndex;
                int totalItemsGroups = m_RestuOrderItemsGroups.Count;

                for (int i = 0; i < totalItemsGroups; i++)
                {
                    RestuSaleOrderItemsGroup _itemsGroup = m_RestuOrderItemsGroups[i];

                    if (_itemsGroup == itemsGroup)
                    {
                        for (int rowIndex = startRowIndex; rowIndex <= endRowIndex; rowIndex++)
                        {
                            cells = dgvRestuOrder.Rows[rowIndex].Cells;

                            if (rowIndex >= startRowIndex && rowIndex <= endRowIndex && rowIndex != _SelectedRowIndex)
                            {
                                for (int columnIndex = 0; columnIndex < totalColumns; columnIndex++)
                                {
                                    cells[columnIndex].Style.BackColor = m_RowHighlightColor;
                                    cells[columnIndex].Style.ForeColor = SystemColors.HighlightText;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Even list positions get the default row colors and odd positions the
                        // alternate colors, so neighbouring groups alternate. For example, groups
                        // at positions 0, 1 and 2 get default, Azure and default.
                        if (i % 2 == 0)
                        {
                            int _startRowIndex = _itemsGroup.StartIndex;
                            int _endRowIndex = _itemsGroup.EndIndex;

                            for (int rowIndex = _startRowIndex; rowIndex <= _endRowIndex; rowIndex++)
                            {
                                cells = dgvRestuOrder.Rows[rowIndex].Cells;

                                for (int columnIndex = 0; columnIndex < totalColumns; columnIndex++)
                                {
                                    cells[columnIndex].Style.BackColor = RowDefaultCellStyle.BackColor;
                                    cells[columnIndex].Style.ForeColor = RowDefaultCellStyle.ForeColor;
                                }
                            }
                        }
                        else
                        {
                            int _startRowIndex = _itemsGroup.StartIndex;
                            int _endRowIndex = _itemsGroup.EndIndex;

                            for (int rowIndex = _startRowIndex; rowIndex <= _endRowIndex; rowIndex++)
                            {
                                cells = dgvRestuOrder.Rows[rowIndex].Cells;

                                for (int columnIndex = 0; columnIndex < totalColumns; columnIndex++)
                                {
                                    cells[columnIndex].Style.BackColor = RowAlternativeCellStyle.BackColor;
                                    cells[columnIndex].Style.ForeColor = RowAlternativeCellStyle.ForeColor;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                CWin32NativeMethods.SendMessage(dgvRestuOrder.Handle, CWin32NativeMethods.WM_SETREDRAW, 1, 0);
                dgvRestuOrder.Refresh();
            }
        }

        /// <summary>
        /// Validates the quantity typed into the edited returned-quantity cell, then writes the
        /// returned line and its modifiers into the group's rows and tags. It then rebuilds every
        /// total of m_RestuOrdersReturned from all tagged rows and shows them in the summary
        /// fields. A negative value, or an edit on a row that has no group or no sold line, is
        /// ignored without a message.
        /// </summary>
        private void Calculate()
        {
            #region validate

            if (m_EditTextBox == null)
                return;

            // Text that CTypeHelper.IsDecimal rejects leaves everything as it was until a later
            // key makes the text valid.
            if (!CTypeHelper.IsDecimal(m_EditTextBox.Text))
                return;

            string text = m_EditTextBox.Text;

            decimal returnQuantity = CTypeHelper.ToDecimal(text, 0).Value;
            if (returnQuantity < 0)
                return;

            //get selected row
            DataGridViewRow row = dgvRestuOrder.Rows[m_EditTextBox.EditingControlRowIndex];
            if (row == null)
                return;

            //get group
            RestuSaleOrderItemsGroup itemGroup = row.Tag as RestuSaleOrderItemsGroup;
            if (itemGroup == null)
                return;

            //is modifier
            VMRestuOrderItemModifierSold mdrOrigional = row.Cells[COL_INDEX_QUANTITY_SOLD].Tag as VMRestuOrderItemModifierSold;
            // A modifier row's tag is checked first, so an edit on a modifier row is refused with
            // a message and never reaches the totals.
            if (mdrOrigional != null)
            {
                ElteRio.Windows.Msg.Err(CLocale.GetTextByName("ERR_CANNOT_RETURN_MODIFIER", "Only modifier cannot be returned. Please return main item."));
                return;
            }

            VMRestuOrderItemSold itemOrigional = row.Cells[COL_INDEX_QUANTITY_SOLD].Tag as VMRestuOrderItemSold;
            if (itemOrigional == null)
                return;

            //check valid returnQuantity
            if (Math.Round(returnQuantity, CLocale.DigitsAfterDecimalInQuantity) != Math.Round(itemOrigional.QuantitySold, CLocale.DigitsAfterDecimalInQuantity))
            {
                // The rule kept here is all or nothing: a typed quantity that differs from the
                // sold quantity at the quantity digit count is replaced by the sold quantity. For
                // example, with 3 sold, typing 1 shows the error, the box is reset to the
                // formatted 3, and 3 is used from here on.
                ElteRio.Windows.Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_MUST_BE_EQ", "Value of {0} must be equal to {1}."),CLocale.GetTextByName("QUANTITY_RETURNED"), CFormatHelper.FormatNumber(itemOrigional.QuantitySold, CLocale.DigitsAfterDecimalInQuantity)));
                m_EditTextBox.Text = CFormatHelper.FormatNumber(itemOrigional.QuantitySold, CLocale.DigitsAfterDecimalInQuantity);
                returnQuantity = itemOrigional.QuantitySold;
            }

            // Earlier returns of the same line, matched by SerialNumber across every earlier
            // return record, are added up. If that sum plus this quantity is more than the sold
            // quantity, the box and the quantity fall back to 0. Example: 3 sold and 3 already
            // returned, so typing 3 gives 6 > 3 and the line returns nothing.
            if (m_ExistingRestuOrdesReturned != null)
            {
                decimal totalPreviousReturn = 0;
                foreach (VMRestuOrdersReturned _ror in m_ExistingRestuOrdesReturned)
                {
                    if (_ror.ReturnedItems != null)
                    {
                        VMRestuOrderReturnedItem item = _ror.ReturnedItems.FirstOrDefault(ordr => ordr.SerialNumber == itemOrigional.SerialNumber);
                        if (item != null)
                            totalPreviousReturn += item.QuantityReturned;
                    }
                }


                if (totalPreviousReturn + returnQuantity > itemOrigional.QuantitySold)
                {
                    ElteRio.Windows.Msg.Err(string.Format(CLocale.GetTextByName("ERRP_PREV_PLUS_CURRENT_RETURN_QUANTITY_MUST_BE_LT", "Previous Return Quanity {0} and Current Return Quanity {1} must be less than Quanity {2}."),
                                                              CFormatHelper.FormatNumber(totalPreviousReturn, CLocale.DigitsAfterDecimalInQuantity),
                                                              CFormatHelper.FormatNumber(returnQuantity, CLocale.DigitsAfterDecimalInQuantity),
                                                              CFormatHelper.FormatNumber(itemOrigional.QuantitySold, CLocale.DigitsAfterDecimalInQuantity)));
                    m_EditTextBox.Text = CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInQuantity);
                    returnQuantity = 0;
                }
            }

            #endregion

            //clear amount first
            m_RestuOrdersReturned.QuantityReturned = 0;
            // Every amount is zeroed before the rebuild, so the loop over rows below sums from
            // scratch. Otherwise the values from the previous keystroke would be added in again.
            m_RestuOrdersReturned.ItemsSubTotal = 0;
            m_RestuOrdersReturned.ItemsDiscountAmount = 0;
            m_RestuOrdersReturned.ItemsTaxableSubTotal = 0;
            m_RestuOrdersReturned.ItemsTaxAmount = 0;
            m_RestuOrdersReturned.ItemsTotal = 0;

            m_RestuOrdersReturned.OrderSubTotal = 0;
            m_RestuOrdersReturned.OrderCustomerDiscountAmount = 0;
            m_RestuOrdersReturned.OrderDiscountAmount = 0;
            m_RestuOrdersReturned.OrderTaxableSubTotal = 0;
            m_RestuOrdersReturned.OrderTaxAmount = 0;
            m_RestuOrdersReturned.OrderExpensesAmount = 0;
            m_RestuOrdersReturned.OrderTotal = 0;

            m_RestuOrdersReturned.GrandSubTotal = 0;
            m_RestuOrdersReturned.GrandDiscountAmount = 0;
            m_RestuOrdersReturned.GrandTaxableSubTotal = 0;
            m_RestuOrdersReturned.GrandTaxAmount = 0;
            m_RestuOrdersReturned.GrandExpensesAmount = 0;
            m_RestuOrdersReturned.DeliveryCharges = 0;
            m_RestuOrdersReturned.ServiceCharges = 0;
            m_RestuOrdersReturned.ServiceChargesTotal = 0;
            m_RestuOrdersReturned.Tip = 0;
            m_RestuOrdersReturned.GrandTotal = 0;

            m_RestuOrdersReturned.CostOfGoodsSold = 0;

            VMRestuOrderReturnedItemModifier mdrReturned = null;

            // A new returned line is copied from the sold line with CValueIjector.InjectFrom and
            // given the new quantity. The sub total, discount, tax and total shown below are
            // whatever this object reports after that.
            VMRestuOrderReturnedItem itemReturned = CValueIjector.InjectFrom(new VMRestuOrderReturnedItem(), itemOrigional);
            itemReturned.QuantityReturned = returnQuantity;

            // Results go to the group's main row, which is the edited row because edits on
            // modifier rows are refused above.
            itemGroup.MainItemRow.Cells[COL_INDEX_QUANTITY_RETURNED].Value = CFormatHelper.FormatNumber(returnQuantity, CLocale.DigitsAfterDecimalInQuantity);

            itemGroup.MainItemRow.Cells[COL_INDEX_SUB_TOTAL].Value = CFormatHelper.FormatNumber(itemReturned.ItemSubTotal, CLocale.DigitsAfterDecimalInAmount);
            itemGroup.MainItemRow.Cells[COL_INDEX_DISCOUNT].Value = CFormatHelper.FormatNumber(itemReturned.ItemTotalDiscount, CLocale.DigitsAfterDecimalInAmount);
            itemGroup.MainItemRow.Cells[COL_INDEX_TAX].Value = CFormatHelper.FormatNumber(itemReturned.ItemTotalTax, CLocale.DigitsAfterDecimalInAmount);
            itemGroup.MainItemRow.Cells[COL_INDEX_TOTAL].Value = CFormatHelper.FormatNumber(itemReturned.ItemTotal, CLocale.DigitsAfterDecimalInAmount);

            //always set it again bcz here it hold old values; a line that returns nothing is
            // left untagged, so it is neither refunded nor posted.
            itemGroup.MainItemRow.Cells[COL_INDEX_QUANTITY_RETURNED].Tag = returnQuantity > 0 ? itemReturned : null;


            #region Modifiers

            // Each modifier row of the group gets its own returned object, built the same way as
            // the main line.
            if (itemGroup.ModifierItemRows?.Count > 0)
            {
                foreach (DataGridViewRow _dgvRow in itemGroup.ModifierItemRows)
                {
                    mdrOrigional = _dgvRow.Cells[COL_INDEX_QUANTITY_SOLD].Tag as VMRestuOrderItemModifierSold;

                    if (mdrOrigional != null)
                    {
                        object val = _dgvRow.Cells[COL_INDEX_QUANTITY_SOLD].Value;

                        // A modifier's return quantity is read from its own sold-quantity cell,
                        // not from typed input, so modifiers go back in full whenever their main
                        // item is returned, and not at all when it returns nothing.
                        returnQuantity = itemReturned.QuantityReturned > 0 ? CTypeHelper.ToDecimal(val, 0).Value : 0;
                        // If the quantity read from the cell is negative, the modifier is skipped
                        // and its row stays as it was.
                        if (returnQuantity < 0)
                                continue;

                        mdrReturned = CValueIjector.InjectFrom(new VMRestuOrderReturnedItemModifier(), mdrOrigional);
                        mdrReturned.QuantityReturned = returnQuantity;

                        _dgvRow.Cells[COL_INDEX_QUANTITY_RETURNED].Value = CFormatHelper.FormatNumber(returnQuantity, CLocale.DigitsAfterDecimalInQuantity);

                        _dgvRow.Cells[COL_INDEX_SUB_TOTAL].Value = CFormatHelper.FormatNumber(mdrReturned.ItemSubTotal, CLocale.DigitsAfterDecimalInAmount);
                        _dgvRow.Cells[COL_INDEX_DISCOUNT].Value = CFormatHelper.FormatNumber(mdrReturned.ItemTotalDiscount, CLocale.DigitsAfterDecimalInAmount);
                        _dgvRow.Cells[COL_INDEX_TAX].Value = CFormatHelper.FormatNumber(mdrReturned.ItemTotalTax, CLocale.DigitsAfterDecimalInAmount);
                        _dgvRow.Cells[COL_INDEX_TOTAL].Value = CFormatHelper.FormatNumber(mdrReturned.ItemTotal, CLocale.DigitsAfterDecimalInAmount);

                        // Modifier tags follow the main line: they are set when the main line
                        // returns something and cleared when it returns nothing, so a modifier is
                        // counted only together with its item.
                        _dgvRow.Cells[COL_INDEX_QUANTITY_RETURNED].Tag = itemReturned.QuantityReturned > 0 ? mdrReturned : null;
                    }

                }
            }


            #endregion

            //recalculate
            foreach (DataGridViewRow _dgvRow in this.dgvRestuOrder.Rows)
            {
                // Totals are summed over every row of the grid, not only the edited group, so
                // lines returned in earlier edits stay in the return. A row counts only while its
                // returned-quantity tag holds a returned item or modifier.
                itemReturned = _dgvRow.Cells[COL_INDEX_QUANTITY_RETURNED].Tag as VMRestuOrderReturnedItem;
                mdrReturned = _dgvRow.Cells[COL_INDEX_QUANTITY_RETURNED].Tag as VMRestuOrderReturnedItemModifier;
                if (itemReturned != null)
                {
                    m_RestuOrdersReturned.QuantityReturned += itemReturned.QuantityReturned;
                    m_RestuOrdersReturned.ItemsSubTotal += itemReturned.ItemSubTotal;
                    m_RestuOrdersReturned.ItemsDiscountAmount += itemReturned.ItemTotalDiscount;
                    m_RestuOrdersReturned.ItemsTaxableSubTotal += itemReturned.ItemTaxableSubTotal;
                    m_RestuOrdersReturned.ItemsTaxAmount += itemReturned.ItemTotalTax;
                    m_RestuOrdersReturned.ItemsTotal += itemReturned.ItemTotal;

                    m_RestuOrdersReturned.GrandSubTotal += itemReturned.ItemSubTotal;
                    m_RestuOrdersReturned.GrandDiscountAmount += itemReturned.ItemTotalDiscount;
                    m_RestuOrdersReturned.GrandTaxableSubTotal += itemReturned.ItemTaxableSubTotal;
                    m_RestuOrdersReturned.GrandTaxAmount += itemReturned.ItemTotalTax;
                    // Expenses, delivery charges, service charges and tip are not returned through
                    // lines. They add 0 here and stay 0 after rounding.
                    m_RestuOrdersReturned.GrandExpensesAmount += 0;
                    m_RestuOrdersReturned.DeliveryCharges += 0;
                    m_RestuOrdersReturned.ServiceCharges += 0;
                    m_RestuOrdersReturned.ServiceChargesTotal += 0;
                    m_RestuOrdersReturned.Tip += 0;
                    m_RestuOrdersReturned.GrandTotal += itemReturned.ItemTotal;
                }
                else if (mdrReturned != null)
                {
                    m_RestuOrdersReturned.QuantityReturned += mdrReturned.QuantityReturned;
                    m_RestuOrdersReturned.ItemsSubTotal += mdrReturned.ItemSubTotal;
                    m_RestuOrdersReturned.ItemsDiscountAmount += mdrReturned.ItemTotalDiscount;
                    m_RestuOrdersReturned.ItemsTaxableSubTotal += mdrReturned.ItemTaxableSubTotal;
                    m_RestuOrdersReturned.ItemsTaxAmount += mdrReturned.ItemTotalTax;
                    m_RestuOrdersReturned.ItemsTotal += mdrReturned.ItemTotal;

                    m_RestuOrdersReturned.GrandSubTotal += mdrReturned.ItemSubTotal;
                    m_RestuOrdersReturned.GrandDiscountAmount += mdrReturned.ItemTotalDiscount;
                    m_RestuOrdersReturned.GrandTaxableSubTotal += mdrReturned.ItemTaxableSubTotal;
                    m_RestuOrdersReturned.GrandTaxAmount += mdrReturned.ItemTotalTax;
                    m_RestuOrdersReturned.GrandExpensesAmount += 0;
                    m_RestuOrdersReturned.DeliveryCharges += 0;
                    m_RestuOrdersReturned.ServiceCharges += 0;
                    m_RestuOrdersReturned.ServiceChargesTotal += 0;
                    m_RestuOrdersReturned.Tip += 0;
                    m_RestuOrdersReturned.GrandTotal += mdrReturned.ItemTotal;
                }
            }

            // Order-level discounts and tax are spread over the returned lines by their share of
            // the sold order's OrderSubTotal.
            decimal orderDiscountWeightage = 0;
            decimal orderCustomerDiscountWeightage = 0;
            decimal orderTaxWeightage = 0;

            decimal singleDecimalTaxAmount = 0;
            
            // Each weightage is the order amount divided by the order sub total. For example, an
            // order discount of 20 on a sub total of 200 gives 0.1, so returned lines with a sub
            // total of 50 carry an order discount of 5. A weightage stays 0 when the order had no
            // such amount.
            if (m_RestuOrder.OrderCustomerDiscountAmount > 0)
                orderCustomerDiscountWeightage = m_RestuOrder.OrderCustomerDiscountAmount / m_RestuOrder.OrderSubTotal;
            if (m_RestuOrder.OrderDiscountAmount > 0)
                orderDiscountWeightage = m_RestuOrder.OrderDiscountAmount / m_RestuOrder.OrderSubTotal;

            decimal orderTaxAmount = m_RestuOrder.OrderTaxAmount;
            if (orderTaxAmount > 0)
            {
                // When the PRAL integration is enabled and the order tax is at least 1, one unit
                // of tax is held out of the proportional share and added back whole. Example: a
                // tax of 16 on a sub total of 200 gives (16 - 1) / 200 = 0.075, so a returned sub
                // total of 50 gets 3.75 plus the held 1.
                if ((CIntegrationManager.INSTANCE?.PRAL?.Enabled ?? false) && orderTaxAmount >= (decimal)1.0)
                {
                    singleDecimalTaxAmount = 1;
                    orderTaxAmount -= singleDecimalTaxAmount;
                }

                orderTaxWeightage = orderTaxAmount / m_RestuOrder.OrderSubTotal;
            }

            // Order-level figures for the return. The taxable sub total is the items' taxable sub
            // total less both proportional discounts, and the order total adds the proportional
            // tax and the held unit.
            m_RestuOrdersReturned.OrderSubTotal = m_RestuOrdersReturned.ItemsSubTotal;
            m_RestuOrdersReturned.OrderCustomerDiscountAmount = m_RestuOrdersReturned.ItemsSubTotal * orderCustomerDiscountWeightage;
            m_RestuOrdersReturned.OrderDiscountAmount = m_RestuOrdersReturned.ItemsSubTotal * orderDiscountWeightage;
            m_RestuOrdersReturned.OrderTaxableSubTotal = m_RestuOrdersReturned.ItemsTaxableSubTotal - m_RestuOrdersReturned.OrderCustomerDiscountAmount - m_RestuOrdersReturned.OrderDiscountAmount;

            m_RestuOrdersReturned.OrderTaxAmount = m_RestuOrdersReturned.ItemsSubTotal * orderTaxWeightage;
            m_RestuOrdersReturned.OrderTotal = m_RestuOrdersReturned.OrderTaxableSubTotal + m_RestuOrdersReturned.OrderTaxAmount + singleDecimalTaxAmount;


            // Grand figures combine the line and order levels. Worked through: items sub total 50,
            // item discounts 2 and order discounts 5 give a grand discount of 7 and a taxable sub
            // total of 43; item tax 4 plus order tax 3.75 plus the held 1 gives 8.75; the grand
            // total is 51.75.
            m_RestuOrdersReturned.GrandSubTotal = m_RestuOrdersReturned.ItemsSubTotal;
            m_RestuOrdersReturned.GrandDiscountAmount = m_RestuOrdersReturned.ItemsDiscountAmount + m_RestuOrdersReturned.OrderDiscountAmount + m_RestuOrdersReturned.OrderCustomerDiscountAmount;
            m_RestuOrdersReturned.GrandTaxableSubTotal = m_RestuOrdersReturned.ItemsSubTotal - m_RestuOrdersReturned.GrandDiscountAmount;

            m_RestuOrdersReturned.GrandTaxAmount = m_RestuOrdersReturned.ItemsTaxAmount + m_RestuOrdersReturned.OrderTaxAmount + singleDecimalTaxAmount;
            m_RestuOrdersReturned.GrandExpensesAmount = 0.0M;

            m_RestuOrdersReturned.GrandTotal = m_RestuOrdersReturned.GrandTaxableSubTotal + m_RestuOrdersReturned.GrandTaxAmount;


            // Rounding to the amount digit count happens only after all sums and products, so
            // intermediate values such as 3.75 keep full precision. The Order fields are not
            // rounded here.
            m_RestuOrdersReturned.ItemsSubTotal = Math.Round(m_RestuOrdersReturned.ItemsSubTotal, CLocale.DigitsAfterDecimalInAmount);
            m_RestuOrdersReturned.ItemsDiscountAmount = Math.Round(m_RestuOrdersReturned.ItemsDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
            m_RestuOrdersReturned.ItemsTaxableSubTotal = Math.Round(m_RestuOrdersReturned.ItemsTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount);
            m_RestuOrdersReturned.ItemsTaxAmount = Math.Round(m_RestuOrdersReturned.ItemsTaxAmount, CLocale.DigitsAfterDecimalInAmount);
            m_RestuOrdersReturned.ItemsTotal = Math.Round(m_RestuOrdersReturned.ItemsTotal, CLocale.DigitsAfterDecimalInAmount);

            m_RestuOrdersReturned.GrandSubTotal = Math.Round(m_RestuOrdersReturned.GrandSubTotal, CLocale.DigitsAfterDecimalInAmount);
            m_RestuOrdersReturned.GrandDiscountAmount = Math.Round(m_RestuOrdersReturned.GrandDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
            m_RestuOrdersReturned.GrandTaxableSubTotal = Math.Round(m_RestuOrdersReturned.GrandTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount);
            m_RestuOrdersReturned.GrandTaxAmount = Math.Round(m_RestuOrdersReturned.GrandTaxAmount, CLocale.DigitsAfterDecimalInAmount);
            m_RestuOrdersReturned.GrandExpensesAmount = Math.Round(m_RestuOrdersReturned.GrandExpensesAmount, CLocale.DigitsAfterDecimalInAmount);
            m_RestuOrdersReturned.DeliveryCharges = Math.Round(m_RestuOrdersReturned.DeliveryCharges, CLocale.DigitsAfterDecimalInAmount);
            m_RestuOrdersReturned.ServiceCharges = Math.Round(m_RestuOrdersReturned.ServiceCharges, CLocale.DigitsAfterDecimalInAmount);
            m_RestuOrdersReturned.ServiceChargesTotal = Math.Round(m_RestuOrdersReturned.ServiceChargesTotal, CLocale.DigitsAfterDecimalInAmount);
            m_RestuOrdersReturned.Tip = Math.Round(m_RestuOrdersReturned.Tip, CLocale.DigitsAfterDecimalInAmount);
            m_RestuOrdersReturned.GrandTotal = Math.Round(m_RestuOrdersReturned.GrandTotal, CLocale.DigitsAfterDecimalInAmount);


            // The summary panel shows the grand figures. btnComplete_Click later reads
            // fldGrandTotal to decide whether to take payment.
            fldSubTotal2._Value = m_RestuOrdersReturned.GrandSubTotal;
            fldDiscount2._Value = m_RestuOrdersReturned.GrandDiscountAmount;
            fldTaxableSubTotal._Value = m_RestuOrdersReturned.GrandTaxableSubTotal;
            fldTaxOrVAT._Value = m_RestuOrdersReturned.GrandTaxAmount;
            fldGrandTotal._Value = m_RestuOrdersReturned.GrandTotal;
        }

        /// <summary>
        /// Finishes the return. It refuses while an audit is pending, then stamps the return with
        /// new ids, the day id, office, desk, time and user. It collects payment when the total is
        /// positive, gathers every tagged line and modifier, and posts. The dialog closes only when
        /// the post returns OK; otherwise an error naming the dialog title is shown and the user
        /// can press Complete again.
        /// </summary>
        private void btnComplete_Click(object sender, EventArgs e)
        {
            if (m_RestuOrder == null)
                return;

            // The pending-audit check comes before any field is changed, so a refused click leaves
            // the return untouched.
            if (CClientContext.Current.LinkedPOS.IsPendingAuditExists())
            {
                Msg.Err(CLocale.GetTextByName("ERR_PENDING_AUDIT", "Pending Audit found. Please finalize the Audit and then try again."));
                return;
            }

            DateTime createdDate = CDT.GetCurrentDateTime();

            // The return gets a new id of its own each time Complete is pressed, and the sold
            // order's id goes into RestuOrderIdFK.
            m_RestuOrdersReturned.RestuOrderIdPK = Guid.NewGuid().ToString();
            m_RestuOrdersReturned.RestuOrderIdFK = m_RestuOrder.RestuOrderIdPK;
            m_RestuOrdersReturned.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;

            m_RestuOrdersReturned.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
            m_RestuOrdersReturned.SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
            m_RestuOrdersReturned.CreatedDate = createdDate;
            m_RestuOrdersReturned.CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;

            // Both lists are cleared first, so pressing Complete again after a cancelled payment
            // or a failed post does not add payments or lines twice.
            m_RestuOrdersReturned.PaymentInfoList.Clear();
            m_RestuOrdersReturned.ReturnedItems.Clear();

            // Payment is taken only when the total is positive. The payment dialog opens in
            // Payment mode with the due and settled amounts set to the total and cash chosen as
            // the mode. Cancelling it ends the click before anything is posted. A zero total posts
            // with no payment.
            if (fldGrandTotal._Value > 0)
            {
                using (PaymentReceiptDialog frm = new PaymentReceiptDialog())
                {
                    frm.PaymentReceiptMode = enPaymentReceiptMode.Payment;
                    frm.PaymentInfo.PaidToOrReceiptFromId = m_RestuOrder.AccountIdFK;
                    frm.PaymentInfo.PaidToOrReceiptFromName = m_RestuOrder.AccountName;
                    frm.PaymentInfo.DueAmount = fldGrandTotal._Value;
                    frm.PaymentInfo.SettledAmount = fldGrandTotal._Value;
                    frm.PaymentInfo.PaymentMode = (int)enPaymentMode.CASH;

                    if (frm.ShowDialog(this) != DialogResult.OK)
                        return;

                    // The payment's settled amount and balance amount become the return's paid and
                    // unpaid amounts.
                    m_RestuOrdersReturned.PaymentInfoList.Add(frm.PaymentInfo);
                    m_RestuOrdersReturned.PaidSettled = frm.PaymentInfo.SettledAmount;
                    m_RestuOrdersReturned.UnpaidUnsettled = frm.PaymentInfo.BalAmount;
                }
            }


            #region add items

            RestuSaleOrderItemsGroup itemsGroup = null;
            VMRestuOrderReturnedItem item = null;
            VMRestuOrderReturnedItemModifier mdr = null;

            // Only rows whose returned-quantity cell holds a returned item become returned lines;
            // these are main rows that Calculate accepted with a positive quantity. Modifier rows
            // are reached through their main row's group.
            foreach (DataGridViewRow _dgvRow in this.dgvRestuOrder.Rows)
            {
                item = _dgvRow.Cells[COL_INDEX_QUANTITY_RETURNED].Tag as VMRestuOrderReturnedItem;
                if (item != null)
                {
                    itemsGroup = _dgvRow.Tag as RestuSaleOrderItemsGroup;
                    // A tagged row without a group ends the whole click, and nothing is posted.
                    if (itemsGroup == null)
                            return;

                    // The sold line's id, read from the sold-quantity tag, goes into
                    // RestuOrderItemIdFK, and the line gets a new id of its own.
                    item.RestuOrderItemIdFK = ((VMRestuOrderItemSold)_dgvRow.Cells[COL_INDEX_QUANTITY_SOLD].Tag).RestuOrderItemIdPK;
                    // The line is pointed at the id given to the return above.
                    item.RestuOrderIdFK = m_RestuOrdersReturned.RestuOrderIdPK;
                    item.RestuOrderItemIdPK = Guid.NewGuid().ToString();
                    m_RestuOrdersReturned.ReturnedItems.Add(item);


                    if (itemsGroup.ModifierItemRows?.Count > 0)
                    {
                        foreach (DataGridViewRow _mdrDgvRow in itemsGroup.ModifierItemRows)
                        {
                            mdr = _mdrDgvRow.Cells[COL_INDEX_QUANTITY_RETURNED].Tag as VMRestuOrderReturnedItemModifier;
                            if (mdr != null)
                            {
                                // Each returned modifier is linked to its sold modifier, given a
                                // new id, and attached to the returned line's new id.
                                mdr.RestuOrderItemModifierIdFK = ((VMRestuOrderItemModifierSold)_mdrDgvRow.Cells[COL_INDEX_QUANTITY_SOLD].Tag).RestuOrderItemModifierIdPK;
                                mdr.RestuOrderItemModifierIdPK = Guid.NewGuid().ToString();
                                mdr.RestuOrderItemIdFK = item.RestuOrderItemIdPK;

                                // The Contains check stops a modifier from being added twice to
                                // the same line when Complete is pressed more than once, because
                                // the tagged objects and their modifier lists outlast a single
                                // click.
                                if (!item.ItemModifiers.Contains(mdr))
                                    item.ItemModifiers.Add(mdr);
                            }
                        }
                    }
                }
            }

            #endregion

            // The return, with its payment and lines, is sent in one call. Only enReturnCode.OK
            // closes the dialog.
            if (CClientContext.Current.LinkedPOS.PostRestuOrderReturn(m_RestuOrdersReturned) == enReturnCode.OK)
            {
                Close();
            }
            else
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_SAVE_RECORD", "Error occurred while saving {0}."), Text));
            }
        }

        /// <summary>
        /// Closes the dialog without posting anything.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
