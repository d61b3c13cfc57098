/*
 * Delegate signature for handlers that receive a LabelThumbnail control instance.
 */
namespace ElteRio.LinkedPOS
{
    public delegate void LabelThumbnailHighlighted(LabelThumbnail _LabelThumbnail);
}
