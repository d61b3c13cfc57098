namespace ElteRio.LinkedPOS
{
    partial class ItemEditorWithVariantsEx
    {
        private static int COL_IDX_DELETE_IMAGE = -1;
        private static int COL_IDX_ITEM_CODE = -1;
        private static int COL_IDX_ITEM_NAME = -1;
        private static int COL_IDX_ITEM_DESCRIPTION = -1;
        private static int COL_IDX_SELLING_PRICE = -1;
        private static int COL_IDX_SIZE = -1;
        private static int COL_IDX_COLOR = -1;
        private static int COL_IDX_FOR_GNDR_GP = -1;
        private static int COL_IDX_FOR_AGE_GP = -1;
        private static int COL_IDX_FOR_SEASON = -1;
        private static int COL_IDX_QUALITY_GP = -1;
        private static int COL_IDX_SEARCH_TAGS = -1;
        private static int COL_IDX_PROPERTY1 = -1;
        private static int COL_IDX_PROPERTY2 = -1;
        private static int COL_IDX_PROPERTY3 = -1;
        private static int COL_IDX_SKIP_DISC_RULES = -1;
    }
}
