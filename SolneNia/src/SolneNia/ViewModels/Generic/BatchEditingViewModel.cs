namespace SolneNia.ViewModels.Generic
{
    /// <summary>
    /// The batch editing panel of a catalog item with swatches (CatalogSims4CustomContent.Batch):
    /// it holds the item its edits apply to.
    /// </summary>
    public class BatchEditingViewModel
    {
        public BatchEditingViewModel(CatalogSims4CustomContent content)
        {
            Content = content;
        }

        public CatalogSims4CustomContent Content { get; }
    }
}
