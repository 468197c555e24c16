using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// A build swatch that uses one material variant of its model (the trim, railing and platform
    /// resources).
    /// </summary>
    public abstract class BuyBuildSwatchVariantResource : BuyBuildSwatchResource, IBuyBuildCatalogVariantResource
    {
        protected BuyBuildSwatchVariantResource(IResourceKey key) : base(key) { }

        /// <summary>
        /// The material variant of the model this swatch shows.
        /// </summary>
        public abstract uint MaterialVariant { get; set; }

        /// <summary>
        /// The setter form of the pool trim's properties: an equal value changes nothing, a new
        /// one sets IsChanged and is announced.
        /// </summary>
        protected void Set<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string name = null)
        {
            if (Equals(field, value)) return;
            field = value;
            IsChanged = true;
            OnPropertyChanged(name);
        }
    }
}
