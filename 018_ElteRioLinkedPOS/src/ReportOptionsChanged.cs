/*
 * Defines a parameterless callback type with no return value, for change notifications.
 */
namespace ElteRio.LinkedPOS
{
    public delegate void ReportOptionsChanged();
}
