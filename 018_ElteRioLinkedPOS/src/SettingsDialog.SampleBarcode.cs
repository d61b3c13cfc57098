/*
 * Adds one fixed, read-only barcode string to the settings dialog.
 */
using ElteRio.Windows;


namespace ElteRio.LinkedPOS
{
    public partial class SettingsDialog : ThemedForm
    {
        private static readonly string m_SampleBarcode = "2046800092381";
    }
}
