/*
 * Shows one sale item as a clickable tile, with the price on top, the picture in the middle and
 * the name at the bottom. It raises _OnItemSelected when any of the three is pressed, or when
 * Enter is hit while the tile has focus. The tile's pixel size and picture come from _ViewSize:
 * AdjustItemBoxSize picks fixed dimensions and asks the owner, through _OnItemImageNeeded, for an
 * image of that size, while AdjustFont derives both label fonts from the same value. Both run on
 * load, on font or size changes and whenever _ViewSize is set. Item should be assigned before the
 * tile loads, because the labels are filled only then.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    [DefaultEvent("_OnItemSelected")]
    public class PurchaseItemBox : UserControl
    {
        #region User Defined Events & Delegates

        /// <summary>
        /// Handlers receive the item id and a size string such as "120x91" and may fill either ref
        /// image; the tile prefers itemImage, then itemDefaultImage.
        /// </summary>
        public delegate void ItemImageNeeded(string itemId, String imageSize, ref Image itemImage, ref Image itemDefaultImage);
        /// <summary>
        /// Passes the tile itself so the handler can read its Item.
        /// </summary>
        public delegate void ItemSelectedEventHanlder(PurchaseItemBox _ItemBox);

        public event ItemImageNeeded _OnItemImageNeeded;
        public event ItemSelectedEventHanlder _OnItemSelected;

        #endregion

        #region User Defined Properties

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private enSize m_ViewSize = enSize.Size120x91_Large;

        /// <summary>
        /// Setting this resizes the tile and requests its picture again, then rebuilds the label
        /// fonts, so a change on a tile already shown takes effect at once.
        /// </summary>
        public enSize _ViewSize
        {
            get { return m_ViewSize; }
            set 
            {
                m_ViewSize = value;
                AdjustItemBoxSize();
                AdjustFont();
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMItem m_Item;

        /// <summary>
        /// Setting Item alone changes neither the labels nor the picture; the labels are filled in
        /// the Load handler and the picture on the next AdjustItemBoxSize call.
        /// </summary>
        public VMItem Item
        {
            get { return m_Item; }
            set { m_Item = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Image m_ItemImage;

        /// <summary>
        /// Holds the last picture chosen; AdjustItemBoxSize overwrites it only when the owner
        /// supplies an image, so an earlier one survives a size change where the handler returns
        /// none.
        /// </summary>
        public Image ItemImage
        {
            get { return m_ItemImage; }
            set { m_ItemImage = value; }
        }

        #endregion

        #region Component Designer generated code

        public PurchaseItemBox()
            : base()
        {
            //This call is required by the Component Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Skipped in the designer so no owner events or item data are touched there; the price
        /// uses the locale's count of digits after the decimal point for amounts.
        /// </summary>
        private void ItemBoxLarge_Load(object sender, EventArgs e)
        {
            if (this.IsDesignMode())
                return;

            AdjustFont();
            AdjustItemBoxSize();

            if (m_Item != null)
            {
                lblItemPrice.Text = CFormatHelper.FormatNumber(m_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                lblItemName.Text = m_Item.ItemName;
            }
        }

        private void ItemBoxLarge_FontChanged(object sender, EventArgs e)
        {
            AdjustFont();
            AdjustItemBoxSize();
        }

        private void ItemBoxLarge_SizeChanged(object sender, EventArgs e)
        {
            AdjustFont();
            AdjustItemBoxSize();
        }

        private void lblItemPrice_MouseEnter(object sender, EventArgs e)
        {
            HighlightItem();
        }

        private void lblItemPrice_MouseLeave(object sender, EventArgs e)
        {
            DimItem();
        }

        private void lblItemName_MouseEnter(object sender, EventArgs e)
        {
            HighlightItem();
        }

        private void lblItemName_MouseLeave(object sender, EventArgs e)
        {
            DimItem();
        }

        private void ctrlItemImage_MouseEnter(object sender, EventArgs e)
        {
            HighlightItem();
        }

        private void ctrlItemImage_MouseLeave(object sender, EventArgs e)
        {
            DimItem();
        }

        private void ItemBoxLarge_Enter(object sender, EventArgs e)
        {
            HighlightItem();
        }

        private void ItemBoxLarge_Leave(object sender, EventArgs e)
        {
            DimItem();
        }

        /// <summary>
        /// Pressing any of the three inner controls raises the same selection event; the null check
        /// avoids a call when no handler is attached.
        /// </summary>
        private void lblItemPrice_MouseDown(object sender, MouseEventArgs e)
        {
            if (_OnItemSelected != null)
                _OnItemSelected(this);
        }

        private void ctrlItemImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (_OnItemSelected != null)
                _OnItemSelected(this);
        }

        private void lblItemName_MouseDown(object sender, MouseEventArgs e)
        {
            if (_OnItemSelected != null)
                _OnItemSelected(this);
        }

        /// <summary>
        /// Gives keyboard users the same selection as a click, but only for Enter while the tile
        /// itself receives the key.
        /// </summary>
        private void ItemBoxLarge_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (_OnItemSelected != null)
                    _OnItemSelected(this);
            }
        }

        /// <summary>
        /// The outer size is the image size plus the frame: in the large case 128 = 120 + 3 padding
        /// + 1 border on each side, and 135 = 91 + two 18-pixel label rows + 8.
        /// </summary>
        private void AdjustItemBoxSize()
        {
            Image tempItemImage = null;
            Image tempItemDefaultImage = null;

            switch (_ViewSize)
            {
                case enSize.Size90x68_Small:

                    // Changing Width or Height raises SizeChanged, which calls this method again;
                    // the nested call assigns the same values and stops there, but the image
                    // request can run more than once.
                    this.Width = 98;
                    this.Height = 112;

                    //Set the image in the ctrlItemImage
                    if (_OnItemImageNeeded != null && m_Item != null)
                        _OnItemImageNeeded(m_Item.ItemIdPK, "90x68", ref tempItemImage, ref tempItemDefaultImage);

                    break;

                case enSize.Size105x80_Medium:

                    this.Width = 113;
                    this.Height = 124;

                    //Set the image in the ctrlItemImage
                    if (_OnItemImageNeeded != null && m_Item != null)
                        _OnItemImageNeeded(m_Item.ItemIdPK, "105x80", ref tempItemImage, ref tempItemDefaultImage);

                    break;

                case enSize.Size120x91_Large:

                    this.Width = 128;
                    this.Height = 135;

                    //Set the image in the ctrlItemImage
                    if (_OnItemImageNeeded != null && m_Item != null)
                        _OnItemImageNeeded(m_Item.ItemIdPK, "120x91", ref tempItemImage, ref tempItemDefaultImage);

                    break;

                case enSize.Size135x103_ExtraLarge:

                    this.Width = 143;
                    this.Height = 148;

                    //Set the image in the ctrlItemImage
                    if (_OnItemImageNeeded != null && m_Item != null)
                        _OnItemImageNeeded(m_Item.ItemIdPK, "135x103", ref tempItemImage, ref tempItemDefaultImage);

                    break;

                // Unknown enum values fall through to the jumbo layout, so the tile always gets a
                // size.
                case enSize.Size150x114_Jumbo:
                default:

                    this.Width = 158;
                    this.Height = 158;

                    //Set the image in the ctrlItemImage
                    if (_OnItemImageNeeded != null && m_Item != null)
                        _OnItemImageNeeded(m_Item.ItemIdPK, "150x114", ref tempItemImage, ref tempItemDefaultImage);

                    break;
            }

            // The owner's picture wins over its default; if both stay null, m_ItemImage keeps
            // whatever it held before.
            if (tempItemImage != null)
                m_ItemImage = tempItemImage;
            else if (tempItemDefaultImage != null)
                m_ItemImage = tempItemDefaultImage;

            // With no picture at all, the bundled placeholder is shown; the PictureBox stretches
            // whichever image it gets to fill the cell.
            ctrlItemImage.Image = (m_ItemImage != null ? m_ItemImage : Properties.Resources.noimage_64x45);
        }

        /// <summary>
        /// The font size in points is the integer value behind _ViewSize, so the price and the name
        /// scale with the chosen tile size; the name reuses the price label's font family.
        /// </summary>
        private void AdjustFont()
        {
            lblItemPrice.Font = new Font(lblItemPrice.Font.FontFamily, (int)this._ViewSize, FontStyle.Bold);
            lblItemName.Font = new Font(lblItemPrice.Font.FontFamily, (int)this._ViewSize, FontStyle.Regular);
        }

        /// <summary>
        /// Only the 1-pixel padding ring of pnlMain stays visible around the white inner panel, so
        /// recolouring pnlMain draws a highlight border.
        /// </summary>
        private void HighlightItem()
        {
            lblItemPrice.Cursor = ctrlItemImage.Cursor = lblItemName.Cursor = Cursors.Hand;
            pnlMain.BackColor = SystemColors.Highlight;
        }

        /// <summary>
        /// Undoes HighlightItem by restoring the control colour and the default cursor.
        /// </summary>
        private void DimItem()
        {
            lblItemPrice.Cursor = ctrlItemImage.Cursor = lblItemName.Cursor = Cursors.Default;
            pnlMain.BackColor = SystemColors.Control;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlItem = new System.Windows.Forms.Panel();
            this.tblItemDetails = new ElteRio.Windows.TableLayoutPanelEx();
            this.lblItemPrice = new System.Windows.Forms.Label();
            this.lblItemName = new System.Windows.Forms.Label();
            this.ctrlItemImage = new System.Windows.Forms.PictureBox();
            this.pnlMain.SuspendLayout();
            this.pnlItem.SuspendLayout();
            this.tblItemDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlItemImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.SystemColors.Control;
            this.pnlMain.Controls.Add(this.pnlItem);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(3, 3);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(1);
            this.pnlMain.Size = new System.Drawing.Size(152, 152);
            this.pnlMain.TabIndex = 0;
            // 
            // pnlItem
            // 
            this.pnlItem.BackColor = System.Drawing.Color.White;
            this.pnlItem.Controls.Add(this.tblItemDetails);
            this.pnlItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlItem.Location = new System.Drawing.Point(1, 1);
            this.pnlItem.Margin = new System.Windows.Forms.Padding(0);
            this.pnlItem.Name = "pnlItem";
            this.pnlItem.Size = new System.Drawing.Size(150, 150);
            this.pnlItem.TabIndex = 0;
            // 
            // tblItemDetails
            // 
            this.tblItemDetails.ColumnCount = 1;
            this.tblItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblItemDetails.Controls.Add(this.lblItemPrice, 0, 0);
            this.tblItemDetails.Controls.Add(this.lblItemName, 0, 2);
            this.tblItemDetails.Controls.Add(this.ctrlItemImage, 0, 1);
            this.tblItemDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblItemDetails.Location = new System.Drawing.Point(0, 0);
            this.tblItemDetails.Margin = new System.Windows.Forms.Padding(0);
            this.tblItemDetails.Name = "tblItemDetails";
            this.tblItemDetails.RowCount = 3;
            this.tblItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tblItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tblItemDetails.Size = new System.Drawing.Size(150, 150);
            this.tblItemDetails.TabIndex = 0;
            // 
            // lblItemPrice
            // 
            this.lblItemPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItemPrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblItemPrice.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemPrice.Location = new System.Drawing.Point(3, 0);
            this.lblItemPrice.Name = "lblItemPrice";
            this.lblItemPrice.Size = new System.Drawing.Size(144, 18);
            this.lblItemPrice.TabIndex = 0;
            this.lblItemPrice.Text = "0.00";
            this.lblItemPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblItemPrice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblItemPrice_MouseDown);
            this.lblItemPrice.MouseEnter += new System.EventHandler(this.lblItemPrice_MouseEnter);
            this.lblItemPrice.MouseLeave += new System.EventHandler(this.lblItemPrice_MouseLeave);
            // 
            // lblItemName
            // 
            this.lblItemName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItemName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemName.Location = new System.Drawing.Point(3, 132);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(144, 18);
            this.lblItemName.TabIndex = 1;
            this.lblItemName.Text = "Item Name";
            this.lblItemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblItemName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblItemName_MouseDown);
            this.lblItemName.MouseEnter += new System.EventHandler(this.lblItemName_MouseEnter);
            this.lblItemName.MouseLeave += new System.EventHandler(this.lblItemName_MouseLeave);
            // 
            // ctrlItemImage
            // 
            this.ctrlItemImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlItemImage.Image = global::ElteRio.LinkedPOS.Properties.Resources.noimage_64x45;
            this.ctrlItemImage.Location = new System.Drawing.Point(0, 18);
            this.ctrlItemImage.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlItemImage.Name = "ctrlItemImage";
            this.ctrlItemImage.Size = new System.Drawing.Size(150, 114);
            this.ctrlItemImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ctrlItemImage.TabIndex = 2;
            this.ctrlItemImage.TabStop = false;
            this.ctrlItemImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ctrlItemImage_MouseDown);
            this.ctrlItemImage.MouseEnter += new System.EventHandler(this.ctrlItemImage_MouseEnter);
            this.ctrlItemImage.MouseLeave += new System.EventHandler(this.ctrlItemImage_MouseLeave);
            // 
            // ItemBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ItemBox";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(158, 158);
            this.Load += new System.EventHandler(this.ItemBoxLarge_Load);
            this.FontChanged += new System.EventHandler(this.ItemBoxLarge_FontChanged);
            this.SizeChanged += new System.EventHandler(this.ItemBoxLarge_SizeChanged);
            this.Enter += new System.EventHandler(this.ItemBoxLarge_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ItemBoxLarge_KeyDown);
            this.Leave += new System.EventHandler(this.ItemBoxLarge_Leave);
            this.pnlMain.ResumeLayout(false);
            this.pnlItem.ResumeLayout(false);
            this.tblItemDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlItemImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlItem;
        private TableLayoutPanel tblItemDetails;
        private Label lblItemPrice;
        private Label lblItemName;
        private PictureBox ctrlItemImage;

        #endregion
    }
}
