namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// The editor of an item with variants opened outside the Business edition. It edits and
    /// saves the parent item and its variants as ItemEditorWithVariantsEx does.
    /// </summary>
    public class ItemEditorWithVariants : ItemEditorWithVariantsEx
    {
        public ItemEditorWithVariants()
        {
            Name = "ItemEditorWithVariants";
        }
    }
}
