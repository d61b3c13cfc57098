/*
 * A dialog that shows one stock batch of an item and lets the user split its available quantity
 * between shop and storeroom. The caller sets Item and ItemStock before showing it. The Load
 * handler copies their values into read-only fields and the one editable shop field. Each change
 * to the shop quantity recomputes the storeroom quantity. Save writes both quantities back into
 * ItemStock and passes it to the LinkedPOS MoveStock call, and sets DialogResult to OK only when
 * that call returns OK.
 */
namespace ElteRio.LinkedPOS {
    using ElteRio.Common;
    using ElteRio.Windows;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ElteRio.LinkedPOS.Exceptions;
    using ElteRio.LinkedPOS.IntegrationKit;

    public class ItemStockMovementDialog : ThemedForm {
        private ElteRio.LinkedPOS.IntegrationKit.VMItem m_Item;
        private VMItemStock m_ItemStock;
        private IContainer components;
        private Heading1 lblHeading;
        private ButtonEx btnSave;
        private ButtonEx btnCancel;
        private PanelEx pnlMain;
        private NumericField fldStockInStoreRoom;
        private Separator separator7;
        private NumericField fldStockInShop;
        private Separator separator6;
        private NumericField fldStockAvailable;
        private Separator separator5;
        private NumericField fldPurchasedQuantity;
        private Separator separator4;
        private DateTimeField fldExpiryDate;
        private Separator separator3;
        private DateTimeField fldPurchaseDate;
        private Separator separator2;
        private TextBoxField fldItemName;
        private Separator separator1;
        private TextBoxField fldItemCode;
        private TableLayoutPanelEx tblMain;
        private TableLayoutPanelEx tblButtons;

        public ElteRio.LinkedPOS.IntegrationKit.VMItem Item {
            get {
                return this.m_Item;
            }
            set {
                this.m_Item = value;
            }
        }

        public VMItemStock ItemStock {
            get {
                return this.m_ItemStock;
            }
            set {
                this.m_ItemStock = value;
            }
        }

        public ItemStockMovementDialog() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Fills the fields only when Item is set, and then also reads ItemStock, so both must be
        /// assigned and CreatedDate must hold a value.
        /// </summary>
        private void ItemStockMovementDialog_Load(object sender, EventArgs e) {
            if (this.DesignMode) {
                return;
            }
            if (this.Item != null) {
                this.fldItemCode._Value = this.Item.ItemCode;
                this.fldItemName._Value = this.Item.ItemName;
                this.fldPurchaseDate._Value = new DateTime?(this.ItemStock.CreatedDate.Value);
                if (this.ItemStock.ExpiryDate.HasValue) {
                    this.fldExpiryDate._Value = new DateTime?(this.ItemStock.ExpiryDate.Value);
                }
                else {
                    // With no stored expiry date, the field shows one year after the batch's
                    // CreatedDate instead.
                    fldExpiryDate._Value = new DateTime?(ItemStock.CreatedDate.Value.AddYears(1));
                }
                this.fldPurchasedQuantity._Value = this.ItemStock.StockReceived;
                this.fldStockAvailable._Value = this.ItemStock.StockAvailable;
                this.fldStockInShop._Value = this.ItemStock.StockInShop;
                // Caps the shop field at the available stock only when the stored shop value fits
                // under it; otherwise the designer maximum stays.
                if (this.ItemStock.StockInShop <= this.ItemStock.StockAvailable) {
                    this.fldStockInShop._MaximumValue = this.ItemStock.StockAvailable;
                }
                this.fldStockInStoreRoom._Value = this.ItemStock.StockInStoreroom;
                // With nothing recorded in either place, all available stock is proposed for the
                // shop.
                if ((this.ItemStock.StockInShop == 0M) && (this.ItemStock.StockInStoreroom == 0M)) {
                    this.fldStockInShop._Value = this.fldStockAvailable._Value;
                }
            }
            // Focus goes to the shop quantity, the only numeric field that is neither read-only
            // nor skipped by Tab.
            this.ActiveControl = this.fldStockInShop;
        }

        /// <summary>
        /// The storeroom gets whatever the shop does not take, floored at zero: available 10 and
        /// shop 4 gives 6, while shop 12 gives 0.
        /// </summary>
        private void fldStockInShop__OnValueChanged(object _NumericBox, decimal _NewValue) {
            decimal storeRoomQuantity = this.fldStockAvailable._Value - this.fldStockInShop._Value;
            if (storeRoomQuantity < 0M) {
                this.fldStockInStoreRoom._Value = 0M;
            }
            else {
                this.fldStockInStoreRoom._Value = storeRoomQuantity;
            }
        }

        private void btnSave_Click(object sender, EventArgs e) {
            // Both quantities are written into ItemStock before the call, so the object keeps the
            // edited values even when MoveStock fails.
            this.ItemStock.StockInShop = this.fldStockInShop._Value;
            this.ItemStock.StockInStoreroom = this.fldStockInStoreRoom._Value;
            if (CClientContext.Current.LinkedPOS.MoveStock(this.ItemStock) != enReturnCode.OK) {
                // The item name is passed as a format argument to the localized message, and
                // DialogResult stays unset.
                Msg.Err(string.Format(
                    CLocale.GetTextByName("ERR_MOVING_STOCK", "Error occurred while moving stock."), this.Item.ItemName), null);
            }
            else {
                base.DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            base.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The controls in pnlMain are docked to the top and added in reverse order, so
        /// fldItemCode, added last, appears first. The shop field's value-changed handler is wired
        /// here.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ElteRio.LinkedPOS.ItemStockMovementDialog));
            this.tblMain = new TableLayoutPanelEx(this.components);
            this.tblButtons = new TableLayoutPanelEx(this.components);
            this.btnSave = new ButtonEx();
            this.btnCancel = new ButtonEx();
            this.lblHeading = new Heading1();
            this.pnlMain = new PanelEx();
            this.fldStockInStoreRoom = new NumericField();
            this.separator7 = new Separator();
            this.fldStockInShop = new NumericField();
            this.separator6 = new Separator();
            this.fldStockAvailable = new NumericField();
            this.separator5 = new Separator();
            this.fldPurchasedQuantity = new NumericField();
            this.separator4 = new Separator();
            this.fldExpiryDate = new DateTimeField();
            this.separator3 = new Separator();
            this.fldPurchaseDate = new DateTimeField();
            this.separator2 = new Separator();
            this.fldItemName = new TextBoxField();
            this.separator1 = new Separator();
            this.fldItemCode = new TextBoxField();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.pnlMain.SuspendLayout();
            base.SuspendLayout();
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.pnlMain, 0, 1);
            this.tblMain.Dock = DockStyle.Fill;
            this.tblMain.Location = new Point(1, 0x18);
            this.tblMain.Margin = new Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tblMain.Size = new Size(0x18e, 0x1bd);
            this.tblMain.TabIndex = 0;
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125f));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125f));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tblButtons.Controls.Add(this.btnSave, 1, 0);
            this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tblButtons.Dock = DockStyle.Fill;
            this.tblButtons.Location = new Point(0, 0x195);
            this.tblButtons.Margin = new Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tblButtons.Size = new Size(0x18e, 40);
            this.tblButtons.TabIndex = 0;
            this.btnSave.DisplayText = "";
            this.btnSave.Dock = DockStyle.Fill;
            this.btnSave.Font = new Font("Tahoma", 9.5f);
            this.btnSave.Location = new Point(0x4e, 4);
            this.btnSave.Margin = new Padding(4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(0x75, 0x20);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.DisplayText = "";
            this.btnCancel.Dock = DockStyle.Fill;
            this.btnCancel.Font = new Font("Tahoma", 9.5f);
            this.btnCancel.Location = new Point(0xcb, 4);
            this.btnCancel.Margin = new Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x75, 0x20);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = Color.FromArgb(0x71, 0xba, 240);
            this.lblHeading.Dock = DockStyle.Fill;
            this.lblHeading.Font = new Font("Microsoft Sans Serif", 16.5f);
            this.lblHeading.ForeColor = Color.FromArgb(0xf7, 0xff, 0xff);
            this.lblHeading.Location = new Point(0, 0);
            this.lblHeading.Margin = new Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new Size(0x18e, 30);
            this.lblHeading.TabIndex = 1;
            this.lblHeading.Text = "STOCK_MOVEMENT";
            this.lblHeading.TextAlign = ContentAlignment.MiddleCenter;
            this.pnlMain.Controls.Add(this.fldStockInStoreRoom);
            this.pnlMain.Controls.Add(this.separator7);
            this.pnlMain.Controls.Add(this.fldStockInShop);
            this.pnlMain.Controls.Add(this.separator6);
            this.pnlMain.Controls.Add(this.fldStockAvailable);
            this.pnlMain.Controls.Add(this.separator5);
            this.pnlMain.Controls.Add(this.fldPurchasedQuantity);
            this.pnlMain.Controls.Add(this.separator4);
            this.pnlMain.Controls.Add(this.fldExpiryDate);
            this.pnlMain.Controls.Add(this.separator3);
            this.pnlMain.Controls.Add(this.fldPurchaseDate);
            this.pnlMain.Controls.Add(this.separator2);
            this.pnlMain.Controls.Add(this.fldItemName);
            this.pnlMain.Controls.Add(this.separator1);
            this.pnlMain.Controls.Add(this.fldItemCode);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(3, 0x21);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new Padding(5);
            this.pnlMain.Size = new Size(0x188, 0x171);
            this.pnlMain.TabIndex = 2;
            this.fldStockInStoreRoom._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.fldStockInStoreRoom._LabelText = "STOCK_IN_STOREROOM";
            this.fldStockInStoreRoom._Mandatory = false;
            this.fldStockInStoreRoom._MaximumValue = new decimal(new int[] { 0x7fffffff, 0, 0, 0 });
            this.fldStockInStoreRoom._MinimumValue = new decimal(new int[4]);
            this.fldStockInStoreRoom._NumericContentType = enDecimalContentType.Default;
            this.fldStockInStoreRoom._ReadOnly = true;
            this.fldStockInStoreRoom._Value = new decimal(new int[4]);
            this.fldStockInStoreRoom._ValueForeColor = SystemColors.ControlText;
            this.fldStockInStoreRoom.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldStockInStoreRoom.Dock = DockStyle.Top;
            this.fldStockInStoreRoom.Location = new Point(8, 0x135);
            this.fldStockInStoreRoom.Margin = new Padding(0);
            this.fldStockInStoreRoom.Name = "fldStockInStoreRoom";
            this.fldStockInStoreRoom.Size = new Size(0x178, 40);
            this.fldStockInStoreRoom.TabIndex = 7;
            this.fldStockInStoreRoom.TabStop = false;
            this.separator7._BorderStyle3D = true;
            this.separator7._LineColor = SystemColors.ControlDark;
            this.separator7._SeparatorHeight = 3;
            this.separator7.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator7.Dock = DockStyle.Top;
            this.separator7.Enabled = false;
            this.separator7.Location = new Point(8, 0x132);
            this.separator7.Margin = new Padding(0);
            this.separator7.Name = "separator7";
            this.separator7.Padding = new Padding(1, 0, 1, 0);
            this.separator7.Size = new Size(0x178, 3);
            this.separator7.TabIndex = 13;
            this.separator7.TabStop = false;
            this.fldStockInShop._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.fldStockInShop._LabelText = "STOCK_IN_SHOP";
            this.fldStockInShop._Mandatory = false;
            this.fldStockInShop._MaximumValue = new decimal(new int[] { 0x7fffffff, 0, 0, 0 });
            this.fldStockInShop._MinimumValue = new decimal(new int[4]);
            this.fldStockInShop._NumericContentType = enDecimalContentType.Default;
            this.fldStockInShop._Value = new decimal(new int[4]);
            this.fldStockInShop._ValueForeColor = SystemColors.ControlText;
            this.fldStockInShop.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldStockInShop.Dock = DockStyle.Top;
            this.fldStockInShop.Location = new Point(8, 0x10a);
            this.fldStockInShop.Margin = new Padding(0);
            this.fldStockInShop.Name = "fldStockInShop";
            this.fldStockInShop.Size = new Size(0x178, 40);
            this.fldStockInShop.TabIndex = 6;
            this.fldStockInShop._OnValueChanged += new NumericValueChanged(this.fldStockInShop__OnValueChanged);
            this.separator6._BorderStyle3D = true;
            this.separator6._LineColor = SystemColors.ControlDark;
            this.separator6._SeparatorHeight = 3;
            this.separator6.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator6.Dock = DockStyle.Top;
            this.separator6.Enabled = false;
            this.separator6.Location = new Point(8, 0x107);
            this.separator6.Margin = new Padding(0);
            this.separator6.Name = "separator6";
            this.separator6.Padding = new Padding(1, 0, 1, 0);
            this.separator6.Size = new Size(0x178, 3);
            this.separator6.TabIndex = 11;
            this.separator6.TabStop = false;
            this.fldStockAvailable._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.fldStockAvailable._LabelText = "STOCK_AVAILABLE";
            this.fldStockAvailable._Mandatory = false;
            this.fldStockAvailable._MaximumValue = new decimal(new int[] { 0x7fffffff, 0, 0, 0 });
            this.fldStockAvailable._MinimumValue = new decimal(new int[4]);
            this.fldStockAvailable._NumericContentType = enDecimalContentType.Default;
            this.fldStockAvailable._ReadOnly = true;
            this.fldStockAvailable._Value = new decimal(new int[4]);
            this.fldStockAvailable._ValueForeColor = SystemColors.ControlText;
            this.fldStockAvailable.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldStockAvailable.Dock = DockStyle.Top;
            this.fldStockAvailable.Location = new Point(8, 0xdf);
            this.fldStockAvailable.Margin = new Padding(0);
            this.fldStockAvailable.Name = "fldStockAvailable";
            this.fldStockAvailable.Size = new Size(0x178, 40);
            this.fldStockAvailable.TabIndex = 5;
            this.fldStockAvailable.TabStop = false;
            this.separator5._BorderStyle3D = true;
            this.separator5._LineColor = SystemColors.ControlDark;
            this.separator5._SeparatorHeight = 3;
            this.separator5.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator5.Dock = DockStyle.Top;
            this.separator5.Enabled = false;
            this.separator5.Location = new Point(8, 220);
            this.separator5.Margin = new Padding(0);
            this.separator5.Name = "separator5";
            this.separator5.Padding = new Padding(1, 0, 1, 0);
            this.separator5.Size = new Size(0x178, 3);
            this.separator5.TabIndex = 9;
            this.separator5.TabStop = false;
            this.fldPurchasedQuantity._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.fldPurchasedQuantity._LabelText = "STOCK_RECEIVED";
            this.fldPurchasedQuantity._Mandatory = false;
            this.fldPurchasedQuantity._MaximumValue = new decimal(new int[] { 0x7fffffff, 0, 0, 0 });
            this.fldPurchasedQuantity._MinimumValue = new decimal(new int[4]);
            this.fldPurchasedQuantity._NumericContentType = enDecimalContentType.Default;
            this.fldPurchasedQuantity._ReadOnly = true;
            this.fldPurchasedQuantity._Value = new decimal(new int[4]);
            this.fldPurchasedQuantity._ValueForeColor = SystemColors.ControlText;
            this.fldPurchasedQuantity.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldPurchasedQuantity.Dock = DockStyle.Top;
            this.fldPurchasedQuantity.Location = new Point(8, 180);
            this.fldPurchasedQuantity.Margin = new Padding(0);
            this.fldPurchasedQuantity.Name = "fldPurchasedQuantity";
            this.fldPurchasedQuantity.Size = new Size(0x178, 40);
            this.fldPurchasedQuantity.TabIndex = 4;
            this.fldPurchasedQuantity.TabStop = false;
            this.separator4._BorderStyle3D = true;
            this.separator4._LineColor = SystemColors.ControlDark;
            this.separator4._SeparatorHeight = 3;
            this.separator4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator4.Dock = DockStyle.Top;
            this.separator4.Enabled = false;
            this.separator4.Location = new Point(8, 0xb1);
            this.separator4.Margin = new Padding(0);
            this.separator4.Name = "separator4";
            this.separator4.Padding = new Padding(1, 0, 1, 0);
            this.separator4.Size = new Size(0x178, 3);
            this.separator4.TabIndex = 7;
            this.separator4.TabStop = false;
            this.fldExpiryDate._AutoSetToday = true;
            this.fldExpiryDate._CustomFormat = "dd/MM/yyyy";
            this.fldExpiryDate._DisplayFormat = enDateTimeDisplayFormat.System;
            this.fldExpiryDate._LabelText = "EXPIRY_DATE";
            this.fldExpiryDate._ReadOnly = true;
            this.fldExpiryDate._Value = new DateTime?(new DateTime(0x7e5, 9, 0x1d, 0, 0, 0, 0));
            this.fldExpiryDate.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldExpiryDate.Dock = DockStyle.Top;
            this.fldExpiryDate.Location = new Point(8, 0x89);
            this.fldExpiryDate.Margin = new Padding(0);
            this.fldExpiryDate.Name = "fldExpiryDate";
            this.fldExpiryDate.Size = new Size(0x178, 40);
            this.fldExpiryDate.TabIndex = 3;
            this.fldExpiryDate.TabStop = false;
            this.fldExpiryDate.TextAfterChange = "";
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 3;
            this.separator3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator3.Dock = DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Location = new Point(8, 0x86);
            this.separator3.Margin = new Padding(0);
            this.separator3.Name = "separator3";
            this.separator3.Padding = new Padding(1, 0, 1, 0);
            this.separator3.Size = new Size(0x178, 3);
            this.separator3.TabIndex = 5;
            this.separator3.TabStop = false;
            this.fldPurchaseDate._AutoSetToday = true;
            this.fldPurchaseDate._CustomFormat = "dd/MM/yyyy";
            this.fldPurchaseDate._DisplayFormat = enDateTimeDisplayFormat.System;
            this.fldPurchaseDate._LabelText = "PURCHASE_DATE";
            this.fldPurchaseDate._ReadOnly = true;
            this.fldPurchaseDate._Value = new DateTime?(new DateTime(0x7e5, 9, 0x1d, 0, 0, 0, 0));
            this.fldPurchaseDate.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldPurchaseDate.Dock = DockStyle.Top;
            this.fldPurchaseDate.Location = new Point(8, 0x5e);
            this.fldPurchaseDate.Margin = new Padding(0);
            this.fldPurchaseDate.Name = "fldPurchaseDate";
            this.fldPurchaseDate.Size = new Size(0x178, 40);
            this.fldPurchaseDate.TabIndex = 2;
            this.fldPurchaseDate.TabStop = false;
            this.fldPurchaseDate.TextAfterChange = "";
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 3;
            this.separator2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new Point(8, 0x5b);
            this.separator2.Margin = new Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new Padding(1, 0, 1, 0);
            this.separator2.Size = new Size(0x178, 3);
            this.separator2.TabIndex = 3;
            this.separator2.TabStop = false;
            this.fldItemName._AllowedCahracters = "";
            this.fldItemName._BorderBottom = false;
            this.fldItemName._LabelText = "ITEM_NAME";
            this.fldItemName._Mandatory = false;
            this.fldItemName._NotAllowedCahracters = "";
            this.fldItemName._ReadOnly = true;
            this.fldItemName._Value = "";
            this.fldItemName._ValueForeColor = SystemColors.ControlText;
            this.fldItemName._ValueMaxLength = 100;
            this.fldItemName._ValueMinLength = 0;
            this.fldItemName._ValueType = enTextBoxContentType.Text;
            this.fldItemName.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldItemName.Dock = DockStyle.Top;
            this.fldItemName.IsInputTranslateable = true;
            this.fldItemName.Location = new Point(8, 0x33);
            this.fldItemName.Margin = new Padding(0);
            this.fldItemName.Name = "fldItemName";
            this.fldItemName.Size = new Size(0x178, 40);
            this.fldItemName.TabIndex = 1;
            this.fldItemName.TabStop = false;
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 3;
            this.separator1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new Point(8, 0x30);
            this.separator1.Margin = new Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new Padding(1, 0, 1, 0);
            this.separator1.Size = new Size(0x178, 3);
            this.separator1.TabIndex = 1;
            this.separator1.TabStop = false;
            this.fldItemCode._AllowedCahracters = "";
            this.fldItemCode._BorderBottom = false;
            this.fldItemCode._LabelText = "ITEM_CODE";
            this.fldItemCode._Mandatory = false;
            this.fldItemCode._NotAllowedCahracters = "";
            this.fldItemCode._ReadOnly = true;
            this.fldItemCode._Value = "";
            this.fldItemCode._ValueForeColor = SystemColors.ControlText;
            this.fldItemCode._ValueMaxLength = 100;
            this.fldItemCode._ValueMinLength = 0;
            this.fldItemCode._ValueType = enTextBoxContentType.Text;
            this.fldItemCode.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldItemCode.Dock = DockStyle.Top;
            this.fldItemCode.IsInputTranslateable = true;
            this.fldItemCode.Location = new Point(8, 8);
            this.fldItemCode.Margin = new Padding(0);
            this.fldItemCode.Name = "fldItemCode";
            this.fldItemCode.Size = new Size(0x178, 40);
            this.fldItemCode.TabIndex = 0;
            this.fldItemCode.TabStop = false;
            base.AutoScaleDimensions = new SizeF(8f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(400, 470);
            base.Controls.Add(this.tblMain);
            this.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.MinimumSize = new Size(400, 400);
            base.Name = "ItemStockMovementDialog";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.Text = "STOCK_MOVEMENT";
            base.Load += new EventHandler(this.ItemStockMovementDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
