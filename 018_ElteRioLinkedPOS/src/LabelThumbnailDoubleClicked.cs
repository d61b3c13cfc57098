/*
 * Delegate signature for handlers that receive a LabelThumbnail control instance.
 */
namespace ElteRio.LinkedPOS
{
    public delegate void LabelThumbnailDoubleClicked(LabelThumbnail _LabelThumbnail);
}
