/*
 * Shows one restaurant order, read-only, and lets the user print it or start a return. The public
 * constructor only stores the order key; nothing is fetched until the Load handler runs. Load
 * pulls the order, its account and its delivery records through CClientContext.Current.LinkedPOS
 * and fills the summary fields. It also builds the item grid, putting each sold item in one row
 * with its modifier rows directly under it. Each item and its modifiers form a
 * RestuSaleOrderItemsGroup kept in m_RestuOrderItemsGroups. Clicks and modifier inserts recolour
 * those groups as a unit, and the buttons report back to the caller through IsReturnSale and the
 * two dialog events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    public partial class RestuOrderDetailsDialog : ThemedForm
    {
        #region Constructor

        /// <summary>
        /// Builds the grid styling and is the target every public constructor chains to. Field
        /// initializers run before this body, so HeaderFont, PrimaryCellFont and
        /// m_RowHighlightColor already hold their values when the styles below read them.
        /// </summary>
        protected RestuOrderDetailsDialog()
        {
            // Runs before InitializeComponent, so the locale layout is set on the form before the
            // designer creates and places its child controls.
            CLocale.SetLayout(this);

            // InitializeComponent must come before any access to dgvRestuOrder; the grid and its
            // six columns do not exist until it runs.
            InitializeComponent();

            // Left-aligned style without wrapping, used as the cell default for the name and unit
            // price columns. Its selection back colour is the row highlight colour, so a selected
            // cell matches a highlighted group.
            this.HdrTextDefaultCellStyle = new DataGridViewCellStyle();
            this.HdrTextDefaultCellStyle.Font = this.HeaderFont;
            this.HdrTextDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.HdrTextDefaultCellStyle.BackColor = SystemColors.Control;
            this.HdrTextDefaultCellStyle.ForeColor = SystemColors.ControlDarkDark;
            this.HdrTextDefaultCellStyle.SelectionBackColor = this.m_RowHighlightColor;
            this.HdrTextDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            this.HdrTextDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            // Same as the text style but right-aligned, used as the cell default for the quantity,
            // discount, tax and total columns.
            this.HdrNumDefaultCellStyle = new DataGridViewCellStyle();
            this.HdrNumDefaultCellStyle.Font = this.HeaderFont;
            this.HdrNumDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.HdrNumDefaultCellStyle.BackColor = SystemColors.Control;
            this.HdrNumDefaultCellStyle.ForeColor = SystemColors.ControlDarkDark;
            this.HdrNumDefaultCellStyle.SelectionBackColor = this.m_RowHighlightColor;
            this.HdrNumDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            this.HdrNumDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            // Becomes the grid-wide default cell style at the end of the constructor.
            // HighlightRestuSaleOrderItemsGroup also reads its colours for even-indexed groups.
            this.RowDefaultCellStyle = new DataGridViewCellStyle();
            this.RowDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.RowDefaultCellStyle.Font = this.PrimaryCellFont;
            this.RowDefaultCellStyle.BackColor = SystemColors.ControlLightLight;
            this.RowDefaultCellStyle.ForeColor = SystemColors.ControlDarkDark;
            this.RowDefaultCellStyle.SelectionBackColor = this.m_RowHighlightColor;
            this.RowDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            this.RowDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            // Never assigned to a column or row. HighlightRestuSaleOrderItemsGroup copies its
            // Azure back colour onto odd-indexed groups to produce alternating bands.
            this.RowAlternativeCellStyle = new DataGridViewCellStyle();
            this.RowAlternativeCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.RowAlternativeCellStyle.Font = this.PrimaryCellFont;
            this.RowAlternativeCellStyle.BackColor = Color.Azure;
            this.RowAlternativeCellStyle.ForeColor = SystemColors.ControlDarkDark;
            this.RowAlternativeCellStyle.SelectionBackColor = this.m_RowHighlightColor;
            this.RowAlternativeCellStyle.SelectionForeColor = SystemColors.HighlightText;
            this.RowAlternativeCellStyle.WrapMode = DataGridViewTriState.False;

            // Column positions follow the designer's AddRange order: name, unit price, quantity,
            // discount, tax, total, which matches the COL_INDEX_* constants. Reordering the
            // designer columns would shift every style and header assignment here.
            this.dgvRestuOrder.Columns[0].DefaultCellStyle = this.HdrTextDefaultCellStyle;
            this.dgvRestuOrder.Columns[1].DefaultCellStyle = this.HdrTextDefaultCellStyle;
            this.dgvRestuOrder.Columns[2].DefaultCellStyle = this.HdrNumDefaultCellStyle;
            this.dgvRestuOrder.Columns[3].DefaultCellStyle = this.HdrNumDefaultCellStyle;
            this.dgvRestuOrder.Columns[4].DefaultCellStyle = this.HdrNumDefaultCellStyle;
            this.dgvRestuOrder.Columns[5].DefaultCellStyle = this.HdrNumDefaultCellStyle;

            // The designer header text is a locale key such as "NAME". It is replaced with the
            // translated text, and the translation is also copied into the tooltip. Headers from
            // column 1 onward are right-aligned so they sit above right-aligned numbers.
            this.dgvRestuOrder.Columns[0].HeaderText = this.dgvRestuOrder.Columns[0].ToolTipText = CLocale.GetTextByName(this.dgvRestuOrder.Columns[0].HeaderText);
            this.dgvRestuOrder.Columns[0].HeaderCell.Style.Font = this.HeaderFont;

            this.dgvRestuOrder.Columns[1].HeaderText = this.dgvRestuOrder.Columns[1].ToolTipText = CLocale.GetTextByName(this.dgvRestuOrder.Columns[1].HeaderText);
            this.dgvRestuOrder.Columns[1].HeaderCell.Style.Font = this.HeaderFont;
            this.dgvRestuOrder.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            this.dgvRestuOrder.Columns[2].HeaderText = this.dgvRestuOrder.Columns[2].ToolTipText = CLocale.GetTextByName(this.dgvRestuOrder.Columns[2].HeaderText);
            this.dgvRestuOrder.Columns[2].HeaderCell.Style.Font = this.HeaderFont;
            this.dgvRestuOrder.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            this.dgvRestuOrder.Columns[3].HeaderText = this.dgvRestuOrder.Columns[3].ToolTipText = CLocale.GetTextByName(this.dgvRestuOrder.Columns[3].HeaderText);
            this.dgvRestuOrder.Columns[3].HeaderCell.Style.Font = this.HeaderFont;
            this.dgvRestuOrder.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            this.dgvRestuOrder.Columns[4].HeaderText = this.dgvRestuOrder.Columns[4].ToolTipText = CLocale.GetTextByName(this.dgvRestuOrder.Columns[4].HeaderText);
            this.dgvRestuOrder.Columns[4].HeaderCell.Style.Font = this.HeaderFont;
            this.dgvRestuOrder.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            this.dgvRestuOrder.Columns[5].HeaderText = this.dgvRestuOrder.Columns[5].ToolTipText = CLocale.GetTextByName(this.dgvRestuOrder.Columns[5].HeaderText);
            this.dgvRestuOrder.Columns[5].HeaderCell.Style.Font = this.HeaderFont;
            this.dgvRestuOrder.Columns[5].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Assigned after the column styles. Per-column and per-cell styles take precedence
            // over the grid default, so this style only supplies values they leave unset.
            this.dgvRestuOrder.DefaultCellStyle = this.RowDefaultCellStyle;
        }

        /// <summary>
        /// Stores only the primary key. The order and its related records are fetched in the Load
        /// handler, so the read-only properties stay null until the form has loaded.
        /// </summary>
        public RestuOrderDetailsDialog(string _RestuOrderIdPK) : this()
        {
            this.m_RestuOrderIdPK = _RestuOrderIdPK;
        }
        #endregion

        #region Constants
        /// <summary>
        /// Column indexes that match the designer column order and the hard-coded Columns[n] and
        /// Cells[2] accesses in this class.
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
        /// Height in pixels given to every item and modifier row. The designer also uses it for the
        /// heading row and the heading label height.
        /// </summary>
        public const int ROW_HEIGHT = 30;
        #endregion

        #region Public Events
        /// <summary>
        /// Raised by the return-sale button after IsReturnSale has been set to true, then the form
        /// closes.
        /// </summary>
        public event OKDialog OnOKDialog;
        /// <summary>
        /// Raised by the close button before the form closes. Closing the form any other way raises
        /// neither event.
        /// </summary>
        public event CancelDialog OnCancelDialog;
        #endregion

        #region Public Propeties
        /// <summary>
        /// Starts false. It becomes true only when the return-sale button passes the permission
        /// check, so a caller can read it after the dialog closes.
        /// </summary>
        private bool m_IsReturnSale;
        public bool IsReturnSale
        {
            get { return this.m_IsReturnSale; }
            set { this.m_IsReturnSale = value; }
        }

        public string RestuOrderIdPK
        {
            get { return this.m_RestuOrderIdPK; }
        }

        /// <summary>
        /// Filled in Load from the order's AccountIdFK. The print button fetches it again if it is
        /// still null.
        /// </summary>
        private VMAccounts m_Account;
        public VMAccounts Account
        {
            get { return this.m_Account; }
        }

        private VMRestuOrder m_RestuOrder;
        public VMRestuOrder RestuOrder
        {
            get { return this.m_RestuOrder; }
        }

        /// <summary>
        /// The order's sold items sorted by SerialNumber. Load overwrites their Item, ItemCode and
        /// ItemName from the item cache when a cache entry exists.
        /// </summary>
        private List<VMRestuOrderItemSold> m_RestuOrderItems;
        public List<VMRestuOrderItemSold> RestuOrderItems
        {
            get { return this.m_RestuOrderItems; }
        }

        private VMOrderDeliveryDetails m_OrderDeliveryDetails;
        public VMOrderDeliveryDetails OrderDeliveryDetails
        {
            get { return this.m_OrderDeliveryDetails; }
        }

        private VMOrderDeliveryAddress m_OrderDeliveryAddress;
        public VMOrderDeliveryAddress OrderDeliveryAddress
        {
            get { return this.m_OrderDeliveryAddress; }
        }
        #endregion

        #region Private Data

        #region m_RestuOrderIdPK
        /// <summary>
        /// Set once by the public constructor and passed unchanged to GetRestuOrder in Load.
        /// </summary>
        private string m_RestuOrderIdPK = "";
        #endregion

        #region m_RestuOrderItemsGroups
        /// <summary>
        /// One entry per main sold item, in the order its row was added.
        /// HighlightRestuSaleOrderItemsGroup uses each entry's list position for the even/odd band
        /// colour and the entry's StartIndex..EndIndex as the rows to paint.
        /// </summary>
        private List<RestuSaleOrderItemsGroup> m_RestuOrderItemsGroups = new List<RestuSaleOrderItemsGroup>();
        #endregion

        #region Cell Styles
        private DataGridViewCellStyle HdrTextDefaultCellStyle;
        private DataGridViewCellStyle HdrNumDefaultCellStyle;
        private DataGridViewCellStyle RowDefaultCellStyle;
        private DataGridViewCellStyle RowAlternativeCellStyle;
        #endregion

        #region m_RowHighlightColor
        /// <summary>
        /// Used both as the selection back colour in every cell style and as the paint colour for
        /// the highlighted group, so a selected row and its group share one colour.
        /// </summary>
        private Color m_RowHighlightColor = ColorTranslator.FromHtml("#75C2FF");
        #endregion
        #region HeaderFont
        /// <summary>
        /// Bold 11pt, applied to the header cells and to the two column header-named cell styles.
        /// </summary>
        private Font HeaderFont = new Font("Arial", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        #endregion

        #region PrimaryCellFont
        /// <summary>
        /// Bold 9pt, used for main item rows and for the price, discount and tax cells of modifier
        /// rows.
        /// </summary>
        private Font PrimaryCellFont = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        #endregion

        #region SecondaryCellFont
        /// <summary>
        /// Bold 8pt, used only on modifier rows for the name, quantity and total cells, so
        /// modifiers read smaller than their parent item.
        /// </summary>
        private Font SecondaryCellFont = new Font("Arial", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        #endregion

        #endregion

        #region Private Methods / Events
        /// <summary>
        /// Fills every visible field from the back end and builds the item grid. If GetRestuOrder
        /// leaves m_RestuOrder null, the method stops after that call: all fields stay blank, the
        /// delivery tab stays, and the return button keeps its designer state of disabled.
        /// </summary>
        private void RestaurantSaleOrderDetailsDialog_Load(object sender, EventArgs e)
        {
            // In the designer no client context is available, so the form is left with its
            // design-time contents.
            if (this.DesignMode)
                return;

            // The order is delivered through the ref argument, not a return value, and RestuOrder
            // reads the same field afterwards.
            CClientContext.Current.LinkedPOS.GetRestuOrder(RestuOrderIdPK, null, ref this.m_RestuOrder);
            if(RestuOrder != null)
            {
                // Returns are offered only for orders whose status is Completed. For every other
                // status the button stays disabled.
                this.btnReturnSale.Enabled = RestuOrder.RestuOrderStatusIdFK == (int)enRestuOrderStatus.Completed;
                // If the account lookup fills nothing, the account number and customer name fields
                // simply stay empty further down.
                CClientContext.Current.LinkedPOS.GetAccount(RestuOrder.AccountIdFK, ref this.m_Account);
                CClientContext.Current.LinkedPOS.GetOrderDeliveryDetails(null, RestuOrder.RestuOrderIdPK,ref this.m_OrderDeliveryDetails);
                // The delivery address is keyed by the delivery details record, so it can only be
                // fetched when details exist.
                if (this.OrderDeliveryDetails != null)
                {
                    CClientContext.Current.LinkedPOS.GetOrderDeliveryAddress(this.OrderDeliveryDetails.OrderDeliveryAddressIdFK, ref this.m_OrderDeliveryAddress);
                }

                // The heading is set through both Text and _DisplayText. For invoice 1042 both
                // become the translated "Order#" followed by " : 1042".
                this.lblHeading.Text = CLocale.GetTextByName("Order#") + " : " + RestuOrder.InvoiceNumber;
                this.lblHeading._DisplayText = CLocale.GetTextByName("Order#") + " : " + RestuOrder.InvoiceNumber;

                // TakeAway and any source type other than Delivery both remove the delivery tab,
                // so it only stays visible for delivery orders.
                if (RestuOrder.OrderSourceTypeIdFK == (int)enRestuOrderSourceType.TakeAway)
                {
                    this.fldOrderType._Value = CLocale.GetTextByName("TAKE_AWAY", "Take Away");
                    this.ctrlTab.TabPages.Remove(this.tabDelivery);
                }
                else  if(RestuOrder.OrderSourceTypeIdFK == (int)enRestuOrderSourceType.Delivery)
                {
                    this.fldOrderType._Value = CLocale.GetTextByName("DELIVERY", "Delivery");
                    this.fldDeliveryCharges._Value = CFormatHelper.FormatNumber(RestuOrder.DeliveryCharges, CLocale.DigitsAfterDecimalInAmount);
                    // The null-conditional operator leaves the rider field null instead of
                    // throwing when no delivery details were found.
                    this.fldDeliveryRider._Value = this.OrderDeliveryDetails?.DeliveredByFullName;
                    if(this.OrderDeliveryAddress != null)
                    {
                        this.fldPhone._Value = this.OrderDeliveryAddress.Phone;
                        this.fldMobile._Value = this.OrderDeliveryAddress.Mobile;
                        this.fldFlatOrHouse._Value = this.OrderDeliveryAddress.FlatOrHouse;
                        this.fldAreaOrBlock._Value = this.OrderDeliveryAddress.AreaOrBlock;
                        this.fldAddress._Value = this.OrderDeliveryAddress.Address;
                        this.fldCity._Value = this.OrderDeliveryAddress.City;
                        this.fldStatesOrProvince._Value = this.OrderDeliveryAddress.StateOrProvince;
                        this.fldZipOrPostalCode._Value = this.OrderDeliveryAddress.ZipCode;
                        this.fldCountry._Value = this.OrderDeliveryAddress.CountryName;
                    }
                }
                else
                {
                    // Every source type not matched above falls here and is shown as Dine-In.
                    this.fldOrderType._Value = CLocale.GetTextByName("DINE_IN", "Dine-In");
                    this.ctrlTab.TabPages.Remove(this.tabDelivery);
                }
                if (this.Account != null)
                {
                    this.fldAccountNumber._Value = this.Account.AccountNumber;
                    this.fldCustomerName._Value = this.Account.AccountName;
                }
                this.fldCreatedDate._Value = CFormatHelper.FormDateTime(RestuOrder.CreatedDate, CLocale.DateTimeFormat);
                this.fldSubTotal._Value = CFormatHelper.FormatNumber(RestuOrder.GrandSubTotal, CLocale.DigitsAfterDecimalInAmount);
                this.fldDiscount._Value = CFormatHelper.FormatNumber(RestuOrder.GrandDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                this.fldTax._Value = CFormatHelper.FormatNumber(RestuOrder.GrandTaxAmount, CLocale.DigitsAfterDecimalInAmount);
                this.fldTotal._Value = CFormatHelper.FormatNumber(RestuOrder.GrandTotal, CLocale.DigitsAfterDecimalInAmount);
                this.fldPaid._Value = CFormatHelper.FormatNumber(RestuOrder.PaidSettled, CLocale.DigitsAfterDecimalInAmount);
                // The payment mode id is cast to enPaymentMode and its enum name used as the
                // locale key. An id with no matching member turns into its digits, which are then
                // looked up as the key.
                this.fldPaymentMode._Value = CLocale.GetTextByName(((enPaymentMode)RestuOrder.PaymentModeIdFK).ToString());

                // Items are shown in SerialNumber order regardless of how SoldItems is stored.
                this.m_RestuOrderItems = RestuOrder.SoldItems.OrderBy(oi=>oi.SerialNumber).ToList();
                if(this.m_RestuOrderItems?.Count > 0)
                {
                   
                    for(int i = 0; i < this.m_RestuOrderItems.Count; i++)
                    {
                        VMRestuOrderItemSold restuOrderItem = this.m_RestuOrderItems[i];
                        // The cache lookup may return null. In that case the sold item keeps the
                        // code and name it already had, and the row's tag tuple carries a null
                        // item.
                        VMItem mainItem = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsById((restuOrderItem.ItemIdFK));
                        if(mainItem != null)
                        {
                            restuOrderItem.Item = mainItem;
                            restuOrderItem.ItemCode = mainItem.ItemCode;
                            restuOrderItem.ItemName = mainItem.ItemName;
                        }
                        // Cells are added in column order, so their position must follow
                        // COL_INDEX_NAME through COL_INDEX_TOTAL.
                        DataGridViewRow mainRow = new DataGridViewRow();

                        DataGridViewTextBoxCell itemNameCell = new DataGridViewTextBoxCell();
                        itemNameCell.Value = restuOrderItem.ItemName;
                        itemNameCell.Style.Font = this.PrimaryCellFont;
                        // The name cell tag pairs the modifier kind with the cached item. Main
                        // items use enRestuMenuModifiers.None to tell them apart from modifier
                        // rows.
                        itemNameCell.Tag = new Tuple<enRestuMenuModifiers, VMItem>(enRestuMenuModifiers.None, mainItem);
                        mainRow.Cells.Add(itemNameCell);

                        DataGridViewTextBoxCell priceCell = new DataGridViewTextBoxCell();
                        priceCell.Value = CFormatHelper.FormatNumber(restuOrderItem.PriceNetPerUnit, CLocale.DigitsAfterDecimalInQuantity);
                        priceCell.Style.Font = this.PrimaryCellFont;
                        priceCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        mainRow.Cells.Add(priceCell);

                        DataGridViewTextBoxCell qtyCell = new DataGridViewTextBoxCell();
                        qtyCell.Value = CFormatHelper.FormatNumber(restuOrderItem.QuantitySold, CLocale.DigitsAfterDecimalInQuantity);
                        qtyCell.Style.Font = this.PrimaryCellFont;
                        qtyCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        mainRow.Cells.Add(qtyCell);

                        DataGridViewTextBoxCell discCell = new DataGridViewTextBoxCell();
                        discCell.Value = CFormatHelper.FormatNumber(restuOrderItem.ItemTotalDiscount, CLocale.DigitsAfterDecimalInAmount);
                        discCell.Style.Font = this.PrimaryCellFont;
                        discCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        mainRow.Cells.Add(discCell);

                        DataGridViewTextBoxCell taxCell = new DataGridViewTextBoxCell();
                        taxCell.Value = CFormatHelper.FormatNumber(restuOrderItem.ItemTotalTax, CLocale.DigitsAfterDecimalInAmount);
                        taxCell.Style.Font = this.PrimaryCellFont;
                        taxCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        mainRow.Cells.Add(taxCell);

                        DataGridViewTextBoxCell totalCell = new DataGridViewTextBoxCell();
                        totalCell.Value = CFormatHelper.FormatNumber(restuOrderItem.ItemTotal, CLocale.DigitsAfterDecimalInAmount);
                        totalCell.Style.Font = this.PrimaryCellFont;
                        totalCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        mainRow.Cells.Add(totalCell);

                        // The group keeps the main item's cached entry. mainItem is reused for
                        // modifier lookups below, but the group already holds the original
                        // reference.
                        RestuSaleOrderItemsGroup restuOrderItemsGroup = new RestuSaleOrderItemsGroup() { Item = mainItem, MainItemRow = mainRow };
                        // The main row is appended at the end of the grid, so each new item group
                        // starts after all earlier groups and their modifiers.
                        this.dgvRestuOrder.Rows.Add(mainRow);
                        mainRow.Height = ROW_HEIGHT;
                        // Making the new row current is what lets the modifier loop below insert
                        // at CurrentRow.Index + 1 directly beneath it.
                        this.dgvRestuOrder.CurrentCell = itemNameCell;
                        // The row tag links the row back to its group for clicks and highlighting.
                        // Cells[2], the quantity cell, carries the sold item object itself.
                        mainRow.Tag = restuOrderItemsGroup;
                        mainRow.Cells[2].Tag = restuOrderItem;

                        this.m_RestuOrderItemsGroups.Add(restuOrderItemsGroup);

                        // Items without modifiers get a single row and never trigger a highlight
                        // call here.
                        if (restuOrderItem.ItemModifiers?.Count > 0)
                        {
                            // Modifiers are ordered by SequenceNumber, and each insert lands just
                            // below the previous one, so they appear in that order.
                            var restuOrderItemModifers = restuOrderItem.ItemModifiers.OrderBy(oim => oim.SequenceNumber).ToList();

                            for (int m = 0; m < restuOrderItemModifers.Count; m++)
                            {
                                VMRestuOrderItemModifierSold restuOrderItemModifier = restuOrderItemModifers[m];
                                // ModifierType is cast straight to the enum, and its name prefixes
                                // the displayed modifier text.
                                enRestuMenuModifiers type = (enRestuMenuModifiers)restuOrderItemModifier.ModifierType;

                                // Each modifier is looked up in the item cache on its own. A cache
                                // hit overwrites the modifier's Item, ItemCode and ItemName, the
                                // same way as for main items.
                                mainItem = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsById((restuOrderItemModifier.ItemIdFK));
                                if (mainItem != null)
                                {
                                    restuOrderItemModifier.Item = mainItem;
                                    restuOrderItemModifier.ItemCode = mainItem.ItemCode;
                                    restuOrderItemModifier.ItemName = mainItem.ItemName;
                                }

                                mainRow = new DataGridViewRow();

                                itemNameCell = new DataGridViewTextBoxCell();
                                // Five leading spaces indent the modifier under its item. If the
                                // type's name is Extra and the item is Cheese, the cell shows "
                                // Extra Cheese".
                                itemNameCell.Value = $"     {type.ToString()} {restuOrderItemModifier.ItemName}";
                                itemNameCell.Style.Font = this.SecondaryCellFont;
                                itemNameCell.Tag = new Tuple<enRestuMenuModifiers, VMItem>(type, mainItem);
                                mainRow.Cells.Add(itemNameCell);

                                priceCell = new DataGridViewTextBoxCell();
                                priceCell.Value = CFormatHelper.FormatNumber(restuOrderItemModifier.PriceNetPerUnit, CLocale.DigitsAfterDecimalInQuantity);
                                priceCell.Style.Font = this.PrimaryCellFont;
                                priceCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                mainRow.Cells.Add(priceCell);

                                qtyCell = new DataGridViewTextBoxCell();
                                // Quantity is shown only when the cached item has a selling price
                                // above zero. A missing cache entry gives null, and null > 0 is
                                // false, so the cell gets an empty string.
                                qtyCell.Value = (mainItem?.SellingPricePerUnit > 0M ? CFormatHelper.FormatNumber(restuOrderItemModifier.QuantitySold, CLocale.DigitsAfterDecimalInQuantity)  : "");
                                qtyCell.Style.Font = this.SecondaryCellFont;
                                qtyCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                mainRow.Cells.Add(qtyCell);

                                discCell = new DataGridViewTextBoxCell();
                                discCell.Value = CFormatHelper.FormatNumber(restuOrderItemModifier.ItemTotalDiscount, CLocale.DigitsAfterDecimalInAmount);
                                discCell.Style.Font = this.PrimaryCellFont;
                                discCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                mainRow.Cells.Add(discCell);

                                taxCell = new DataGridViewTextBoxCell();
                                taxCell.Value = CFormatHelper.FormatNumber(restuOrderItemModifier.ItemTotalTax, CLocale.DigitsAfterDecimalInAmount);
                                taxCell.Style.Font = this.PrimaryCellFont;
                                taxCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                mainRow.Cells.Add(taxCell);

                                totalCell = new DataGridViewTextBoxCell();
                                // Total follows the same rule as quantity. Unit price, discount
                                // and tax are still always shown for every modifier.
                                totalCell.Value = (mainItem?.SellingPricePerUnit > 0M ? CFormatHelper.FormatNumber(restuOrderItemModifier.ItemTotal, CLocale.DigitsAfterDecimalInAmount) : "");
                                totalCell.Style.Font = this.SecondaryCellFont;
                                totalCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                mainRow.Cells.Add(totalCell);

                                // Because each inserted row becomes current below, modifiers stack
                                // in order. With the main row at index 4, the first modifier goes
                                // to 5 and the second to 6.
                                int rowIndex = this.dgvRestuOrder.CurrentRow.Index + 1;
                                this.dgvRestuOrder.Rows.Insert(rowIndex, mainRow);

                                // Adding the row to the group is what makes it take part in the
                                // group's highlighting and colour banding.
                                restuOrderItemsGroup.ModifierItemRows.Add(mainRow);

                                mainRow.Height = ROW_HEIGHT;
                                this.dgvRestuOrder.CurrentCell = itemNameCell;
                                mainRow.Tag = restuOrderItemsGroup;
                                mainRow.Cells[2].Tag = restuOrderItemModifier;
                                // Called with no selected index, so every row of this group is
                                // painted with the highlight colour. After the last insert, the
                                // last item that had modifiers stays highlighted.
                                HighlightRestuSaleOrderItemsGroup(mainRow);
                            }
                        }
                    }


                }
            }
        }

        /// <summary>
        /// Highlights the whole item group under the pointer. MouseDown fires before the grid moves
        /// its selection, so the hit test is used to find the row.
        /// </summary>
        private void dgvRestuOrder_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo info = this.dgvRestuOrder.HitTest(e.X, e.Y);
            // Only data cells pass. Column headers report row index -1 and are ignored, as are
            // clicks on empty space.
            if (info.Type == DataGridViewHitTestType.Cell && info.RowIndex >= 0 )
            {
                // The clicked row's index is passed so that row is skipped when painting and its
                // own cell styles are left as they were.
                this.HighlightRestuSaleOrderItemsGroup(dgvRestuOrder.Rows[info.RowIndex], info.RowIndex);
            }
        }

        /// <summary>
        /// Closes the dialog as a request to return this order. The return itself is left to
        /// whoever handles OnOKDialog.
        /// </summary>
        private void btnReturnSale_Click(object sender, EventArgs e)
        {
            // The same permission id is passed as both arguments. Anything other than
            // enReturnCode.Ok counts as refused.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_RETURN_SALE_ORDER_ITEM.PermissionIdPK,(ushort)POSConstants.DEFAULT_USER_PERMISSION_RETURN_SALE_ORDER_ITEM.PermissionIdPK) != enReturnCode.Ok)
            {
                // Shows the localized Not_Enough_Privileges text, falling back to MsgMap for the
                // current language. The dialog stays open and IsReturnSale stays false.
                Msg.Err(CLocale.GetTextByName(enReturnCode.Not_Enough_Privileges.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Not_Enough_Privileges]));
                return;
            }

            // Set before the event is raised, so a handler of OnOKDialog already sees IsReturnSale
            // as true.
            m_IsReturnSale = true;
            OnOKDialog?.Invoke();
            this.Close();
        }
        /// <summary>
        /// Prints a receipt for the loaded order and does nothing if Load found no order. The
        /// receipt uses the order object directly, including item names that Load overwrote from
        /// the cache.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (RestuOrder != null)
            {
                // PaymentModeName and AccountName are written onto the shared order object before
                // printing, so the RestuOrder property exposes them afterwards too.
                RestuOrder.PaymentModeName = CLocale.GetTextByName(((enPaymentMode)m_RestuOrder.PaymentModeIdFK).ToString());
                // Load skips the account when the lookup fails, so printing tries once more before
                // falling back to an order without an account name.
                if (m_Account == null)
                    CClientContext.Current.LinkedPOS.GetAccount(m_RestuOrder.AccountIdFK, ref this.m_Account);
                if (this.m_Account != null)
                    RestuOrder.AccountName = m_Account.AccountName;

                CReportManagerEx.PrintRestuOrderReceipt(RestuOrder, "", this);
            }
        }

        /// <summary>
        /// Raises OnCancelDialog before closing, so handlers run while the form is still open.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            OnCancelDialog?.Invoke();
            this.Close();
        }

        /// <summary>
        /// Paints every group's rows in one pass: the group tagged on _Row gets the highlight
        /// colour, and all others alternate between the default and Azure backgrounds by their
        /// index in m_RestuOrderItemsGroups. Passing -1, the default, skips no row, since grid rows
        /// start at 0.
        /// </summary>
        private void HighlightRestuSaleOrderItemsGroup(DataGridViewRow _Row, int _SelectedRowIndex = -1)
        {
            if (_Row == null)
                return;

            // Rows without a group tag, or a null row, are left alone and no repaint happens.
            var row = _Row.Tag as RestuSaleOrderItemsGroup;
            if (row == null)
                return;

            try
            {
                const int WM_SETREDRAW = 0xB;
                // WM_SETREDRAW with 0 stops the grid from redrawing while many cell styles change.
                // The finally block turns it back on even if painting throws, so the grid is never
                // left frozen.
                CWin32NativeMethods.SendMessage(this.dgvRestuOrder.Handle, WM_SETREDRAW, 0, 0);

                DataGridViewCellCollection cells = null;
                DataGridViewRowCollection rows = this.dgvRestuOrder.Rows;
                int colCount = this.dgvRestuOrder.Columns.Count;
                int rowCount = rows.Count;

                int groupStartIndex = row.StartIndex;
                int groupEndIndex = row.EndIndex;
                int restuSaleItemsGroupCount = this.m_RestuOrderItemsGroups.Count;

                // Colours are keyed on the group's position in the list, not on row index, so an
                // item and all its modifiers share one band. With three groups and group 1
                // clicked, groups 0 and 2 get the default colours and group 1 the highlight.
                for (int index = 0; index < restuSaleItemsGroupCount; index++)
                {
                    RestuSaleOrderItemsGroup restuOrderItemGroup = this.m_RestuOrderItemsGroups[index];

                    // Groups are compared by reference, so only the group object taken from the
                    // row tag is highlighted.
                    if (restuOrderItemGroup == row)
                    {
                        for (int rindex = groupStartIndex; rindex <= groupEndIndex; rindex++)
                        {
                            cells = this.dgvRestuOrder.Rows[rindex].Cells;

                            // Within this loop the range check always holds, so this only skips
                            // the row at _SelectedRowIndex.
                            if ((rindex >= groupStartIndex && rindex <= groupEndIndex) && (rindex != _SelectedRowIndex))
                            {
                                for (int j = 0; j < colCount; j++)
                                {
                                    cells[j].Style.BackColor = m_RowHighlightColor;
                                    cells[j].Style.ForeColor = SystemColors.HighlightText;
                                }
                            }
                        }
                    }
                    else if(index % 2 == 0)
                    {
                        // Even-indexed groups take the grid's default back and fore colours.
                        for (int rindex = restuOrderItemGroup.StartIndex; rindex <= restuOrderItemGroup.EndIndex; rindex++)
                        {
                            cells = this.dgvRestuOrder.Rows[rindex].Cells;
                            for (int j = 0; j < colCount; j++)
                            {
                                cells[j].Style.BackColor = this.RowDefaultCellStyle.BackColor;
                                cells[j].Style.ForeColor = this.RowDefaultCellStyle.ForeColor;
                            }
                        }
                    }
                    else
                    {
                        // Odd-indexed groups take the Azure alternative back colour, which gives
                        // the banded look.
                        for (int rindex = restuOrderItemGroup.StartIndex; rindex <= restuOrderItemGroup.EndIndex; rindex++)
                        {
                            cells = this.dgvRestuOrder.Rows[rindex].Cells;
                            for (int j = 0; j < colCount; j++)
                            {
                                cells[j].Style.BackColor = this.RowAlternativeCellStyle.BackColor;
                                cells[j].Style.ForeColor = this.RowAlternativeCellStyle.ForeColor;
                            }
                        }
                    }
                }
            }
            finally
            {
                // Re-enables redrawing with wParam 1, then Refresh forces one repaint showing all
                // the style changes made above.
                const int WM_SETREDRAW = 0xB;
                CWin32NativeMethods.SendMessage(this.dgvRestuOrder.Handle, WM_SETREDRAW, 1, 0);
                this.dgvRestuOrder.Refresh();
            }
        }
        #endregion
    }
}
