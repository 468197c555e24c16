/*
 * Metadata rows for build-mode catalog resources. BuyBuildContentMetadata adds name, description,
 * flag and price columns. BuyBuildContentMetadataBase<T> fills them from any resource that has a
 * Common block. Each empty subclass below binds that mapping to one resource type.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.FileDb.Models
{
    public abstract class BuyBuildContentMetadata : ContentMetadata
    {
        public uint NameKey { get; set; }
        public uint DescKey { get; set; }
        public uint CatalogFlags { get; set; }
        public int Price { get; set; }
    }

    /// <summary>
    /// T must be a packed resource that also implements IBuyBuildCatalogResource, because
    /// DoInitialize reads its Common block.
    /// </summary>
    public abstract class BuyBuildContentMetadataBase<T> : BuyBuildContentMetadata where T : PackedResource, IBuyBuildCatalogResource
    {
        /// <summary>
        /// The resource is cast before dispatch, so a resource of any other type throws
        /// InvalidCastException.
        /// </summary>
        public override void Initialize(PackedResource resource, IResourceProvider resources, params object[] extra)
        {
            DoInitialize((T)resource, resources, extra);
        }

        /// <summary>
        /// Virtual, so a subclass can replace or extend the field mapping; none of the subclasses
        /// below does.
        /// </summary>
        protected virtual void DoInitialize(T buy_build, IResourceProvider resources, params object[] extra)
        {
            NameKey = buy_build.Common.NameHash;
            DescKey = buy_build.Common.DescriptionHash;
            Price = buy_build.Common.SimoleonPrice;
            // Stored as 16-digit uppercase hex, the same form the other metadata classes use for
            // PrototypeId.
            PrototypeId = buy_build.PrototypeId.ToString("X16");
            CatalogFlags = buy_build.Common.DevCategoryFlags;
            // Cast through short, so a pack id above 32767 wraps to a negative number.
            PackID = (short)buy_build.Common.PackID;
        }

        /// <summary>
        /// Every build-mode row type here reports version 1, since none of the subclasses overrides
        /// this method.
        /// </summary>
        public override int CurrentMetadataVersion()
        {
			return 1; 
        }
    }

    public class RoofPatternContentMetadata : BuyBuildContentMetadataBase<RoofPatternResource>
    {
    }

    public class RoofContentMetadata : BuyBuildContentMetadataBase<RoofResource>
    {
    }

    public class FloorContentMetadata : BuyBuildContentMetadataBase<FloorResource>
    {
    }

    public class TerrainContentMetadata : BuyBuildContentMetadataBase<TerrainPaintResource>
    {
    }

    public class WallContentMetadata : BuyBuildContentMetadataBase<WallResource>
    {
    }

    public class FoundationContentMetadata : BuyBuildContentMetadataBase<FoundationResource>
    {
    }
}
