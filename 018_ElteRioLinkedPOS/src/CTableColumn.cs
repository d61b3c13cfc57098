namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Column ids of the import column maps. Each value is the row index of the same field in the
    /// column-mapping grid of the import dialogs (ROW_INDEX_* constants), which is the key the
    /// dialogs put into colMap.
    /// </summary>
    public static class CTableColumn
    {
        public static class Import
        {
            /// <summary>
            /// Items import from text, CSV and Excel files.
            /// </summary>
            public enum CItemColIdx
            {
                ItemCode = 0,
                ItemName = 1,
                ItemUOM = 2,
                ItemCategory = 3,
                ItemBrand = 4,
                ItemManufactrer = 5,
                ItemSellingPrice = 6,
                Description = 7,
                SearchTags = 8,
                MinQty = 9,
                MaxQty = 10,
                ReOrderLevel = 11,
                ExpiryDays = 12,
                ItemColor = 13,
                ItemSize = 14,
                ItemSubCategory = 15,
                CommonSKU = 16
            }

            /// <summary>
            /// Purchase order and stock items import.
            /// </summary>
            public enum CsvItemColIdx
            {
                ItemCode = 0,
                ItemName = 1,
                ItemPrice = 2,
                ItemQuantity = 3,
                ItemExpiry = 4
            }

            /// <summary>
            /// Purchase order items import from a spreadsheet: the price column.
            /// </summary>
            public enum CsvItemSpEdtColIdx
            {
                ItemPrice = 2
            }

            /// <summary>
            /// Stock transfer items import.
            /// </summary>
            public enum CsvStkTransferColIdx
            {
                ItemCode = 0,
                ItemName = 1,
                Quantity = 2
            }

            /// <summary>
            /// Customers and suppliers import, in the row order of their mapping grids.
            /// </summary>
            public enum CsvSupplierColIdx
            {
                AccountNumber = 0,
                SupplierName = 1,
                ContactPerson = 2,
                IdentityTypeName = 3,
                RegistrationNumber = 4,
                Email = 5,
                Status = 6,
                Phone0 = 7,
                Fax = 8,
                Address = 9,
                City = 10,
                StateProvince = 11,
                ZipCode = 12,
                Country = 13
            }
        }
    }
}
