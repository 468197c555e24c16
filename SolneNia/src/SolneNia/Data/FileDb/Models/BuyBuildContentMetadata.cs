namespace SolneNia.Data.FileDb.Models
{
    /// <summary>
    /// Base class for "buy build" objects.
    /// </summary>
    public abstract class BuyBuildContentMetadata : ContentMetadata
    {
        /// <summary>
        /// String table key for the display name, resolved elsewhere.
        /// </summary>
        public uint NameKey { get; set; }
        public uint DescKey { get; set; }
        public uint CatalogFlags { get; set; }
        public int Price { get; set; }
        public long ThumbnailHash { get; set; }
    }
}
