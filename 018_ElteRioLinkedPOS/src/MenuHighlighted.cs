/*
 * Delegate signature for handlers that receive a MenuThumbnail control instance.
 */
namespace ElteRio.LinkedPOS
{
    public delegate void MenuHighlighted(MenuThumbnail _MenuThumbnail);
}
