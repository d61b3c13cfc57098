namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// The suppliers import from an Excel sheet used in the linked Corporate set-up. The sheet,
    /// the column matching and the save are those of ImportSuppliersFromExcelSheetDialog.
    /// </summary>
    public class ImportSuppliersFromExcelSheetDialogEx : ImportSuppliersFromExcelSheetDialog
    {
    }
}
