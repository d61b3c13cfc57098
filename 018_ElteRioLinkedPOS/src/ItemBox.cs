/*
 * A clickable tile that shows one item's price, image and name in a layout whose size is chosen by
 * _ViewSize. Changing the view size, the font or the control's size runs AdjustItemBoxSize and
 * AdjustFont. These resize the tile, rescale both labels and ask _OnItemImageNeeded subscribers
 * for an image at the matching size. Hovering over any child, or focusing the tile, highlights its
 * border. A mouse press on a child, or the Enter key, raises _OnItemSelected with this tile. Item
 * must be set before Load, since the labels are filled from it only then.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    [DefaultEvent("_OnItemSelected"), ToolboxItem(false)]
    public partial class ItemBox : UserControl
    {

        /// <summary>
        /// Default view size. The field initializer does not run the setter, so its layout is first
        /// applied in Load.
        /// </summary>
        private enSize m_ViewSize = enSize.Size120x91;
        public enSize _ViewSize
        {
            get { return m_ViewSize; }
            // Resizes first, then rescales the fonts. The same pair also runs on Load, on font
            // change and on size change.
            set
            {
                m_ViewSize = value;
                AdjustItemBoxSize();
                AdjustFont();
            }
        }

        /// <summary>
        /// Event delegate
        /// </summary>
        public delegate void ItemImageNeeded(String itemId, string imageSize,
                                             ref System.Drawing.Image itemImage,
                                             ref System.Drawing.Image itemDefaultImage);
        /// <summary>
        /// Subscribers fill itemImage and/or itemDefaultImage by ref. AdjustItemBoxSize passes a
        /// size string such as "120x91" and prefers itemImage over itemDefaultImage.
        /// </summary>
        public event ItemImageNeeded _OnItemImageNeeded;

        public delegate void ItemSelectedEventHanlder(ItemBox _ItemBox);
        public event ItemSelectedEventHanlder _OnItemSelected;

        private VMItem m_Item;
        public VMItem Item
        {
            get { return m_Item; }
            set { m_Item = value; }
        }


        /// <summary>
        /// Last image resolved by AdjustItemBoxSize. It is kept when a later request returns
        /// neither image, and a value set here is only shown on the next size adjustment.
        /// </summary>
        private Image m_ItemImage;
        public Image ItemImage
        {
            get { return m_ItemImage; }
            set { m_ItemImage = value; }
        }

        public ItemBox()
        {
            InitializeComponent();
        }

        private void ItemBoxLarge_Load(object sender, EventArgs e)
        {
            // Skips layout, image requests and label filling while the control is hosted in the
            // designer.
            if (this.IsDesignMode())
                return;

            AdjustFont();
            AdjustItemBoxSize();

            if (m_Item != null)
            {
                // Price is formatted with the locale's number of decimal digits for amounts. The
                // designer's "0.00" and "Item Name" texts stay when Item is null.
                lblItemPrice.Text = ElteRio.Common.CFormatHelper.FormatNumber(m_Item.SellingPricePerUnit, ElteRio.Common.CLocale.DigitsAfterDecimalInAmount);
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
        /// Any mouse button triggers selection, because the button is not checked. The same holds
        /// for the image and name handlers.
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
        /// Only Enter selects; other keys are ignored.
        /// </summary>
        private void ItemBoxLarge_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (_OnItemSelected != null)
                    _OnItemSelected(this);
            }
        }

        private void AdjustItemBoxSize()
        {
            Image itemImage = null;
            Image defaultImage = null;

            // Each case sets the tile's outer size and requests an image labelled with the view
            // size; for example, Size90x68 makes the tile 88x102 and asks for "90x68". Unknown
            // enum values fall to the 158x158 "150x114" layout. Setting Width and Height can raise
            // SizeChanged, which re-enters this method, so the image request may fire more than
            // once per change.
            switch (_ViewSize)
            {
                case enSize.Size90x68:
                    this.Width = 88;
                    this.Height = 102;
                    if (_OnItemImageNeeded != null && m_Item != null)
                        _OnItemImageNeeded(m_Item.ItemIdPK, "90x68", ref itemImage, ref defaultImage);
                    break;
                case enSize.Size105x80:
                    this.Width = 103;
                    this.Height = 114;
                    if (_OnItemImageNeeded != null && m_Item != null)
                        _OnItemImageNeeded(m_Item.ItemIdPK, "105x80", ref itemImage, ref defaultImage);
                    break;
                case enSize.Size120x91:
                    this.Width = 118;
                    this.Height = 125;
                    if (_OnItemImageNeeded != null && m_Item != null)
                        _OnItemImageNeeded(m_Item.ItemIdPK, "120x91", ref itemImage, ref defaultImage);
                    break;
                case enSize.Size135x103:
                    this.Width = 143;
                    this.Height = 148;
                    if (_OnItemImageNeeded != null && m_Item != null)
                        _OnItemImageNeeded(m_Item.ItemIdPK, "135x103", ref itemImage, ref defaultImage);
                    break;
                case enSize.Size150x114:
                default:
                    this.Width = 158;
                    this.Height = 158;
                    if (_OnItemImageNeeded != null && m_Item != null)
                        _OnItemImageNeeded(m_Item.ItemIdPK, "150x114", ref itemImage, ref defaultImage);
                    break;
            }

            // Priority is the item-specific image, then the handler's default, then the previously
            // stored image, and finally the built-in placeholder.
            if (itemImage != null)
            {
                m_ItemImage = itemImage;
            }
            else if (defaultImage != null)
            {
                m_ItemImage = defaultImage;
            }

            ctrlItemImage.Image = m_ItemImage != null ? m_ItemImage : Properties.Resources.noimage_64x45;
        }

        private void AdjustFont()
        {
            // The enum's numeric value is cast to byte and used directly as the point size. The
            // name label reuses the price label's font family, so both labels share one family.
            lblItemPrice.Font = new Font(lblItemPrice.Font.FontFamily, (byte)this._ViewSize, FontStyle.Bold);
            lblItemName.Font = new Font(lblItemPrice.Font.FontFamily, (byte)this._ViewSize, FontStyle.Regular);
        }

        private void HighlightItem()
        {
            ctrlItemImage.Cursor = lblItemPrice.Cursor = lblItemName.Cursor = Cursors.Hand;
            // pnlMain's 1-pixel padding leaves it visible only as a frame around the white
            // pnlItem, so its color acts as the highlight border.
            pnlMain.BackColor = System.Drawing.SystemColors.Highlight;
        }

        private void DimItem()
        {
            ctrlItemImage.Cursor = lblItemPrice.Cursor = lblItemName.Cursor = Cursors.Default;
            // Restores the frame color the designer assigns, ending the highlight.
            pnlMain.BackColor = System.Drawing.SystemColors.Control;
        }
    }
}
