/*
 * Thumbnail manager for buy/build catalog items whose instance and group numbers follow strategies
 * picked at construction, with the size table also supplied by the caller. DetermineInstanceNumber
 * and DetermineGroupNumber both read the swatch resource's instance, so both numbers derive from
 * the same key.
 */
using System;
using System.Collections.Generic;
using SolneNia.ViewModels.Generic;
using SolneNia.ViewModels.Thumbnails;

namespace SolneNia.Shared
{
    public class BuyBuildThumbnailManager : CatalogThumbnailManager
    {
        private readonly IDictionary<uint, int> sizes;
        private readonly ThumbnailGroupStrategy thumbnailGroupStrategy;
        private readonly ThumbnailInstanceStrategy thumbnailInstanceStrategy;

        public BuyBuildThumbnailManager(ISims4CustomContent parent
                                      , ThumbnailGroupStrategy thumbnailGroupStrategy
                                      , ThumbnailInstanceStrategy thumbnailInstanceStrategy
                                      , IDictionary<uint, int> sizes)
            : base(parent)
        {
            this.thumbnailGroupStrategy = thumbnailGroupStrategy;
            this.thumbnailInstanceStrategy = thumbnailInstanceStrategy;
            this.sizes = sizes;
        }

        public override IDictionary<uint, int> ThumbnailSizes => sizes;

        public override ulong DetermineInstanceNumber()
        {
            ulong instanceNumber;
            // Object strategy: an instance with any of its upper 32 bits set is kept whole;
            // otherwise only its low 28 bits are used, so 0x12345678 becomes 0x02345678.
            if (thumbnailInstanceStrategy == ThumbnailInstanceStrategy.Object)
                instanceNumber = (SwatchResource.Key.Instance & 0xFFFFFFFF00000000) > 0 ? SwatchResource.Key.Instance : SwatchResource.Key.Instance & 0x0FFFFFFF;
            else
                instanceNumber = SwatchResource.Key.Instance;
            return instanceNumber;
        }
        public override uint DetermineGroupNumber(uint group)
        {
            uint groupNumber;
            switch (thumbnailGroupStrategy)
            {
                case ThumbnailGroupStrategy.Size:
                    groupNumber = group;
                    break;
                case ThumbnailGroupStrategy.InstanceLeft8:
                    // The low 28 bits of the instance move up four bits and the group fills the
                    // low four, e.g. instance 0x12345678 with group 2 gives 0x23456782; a group of
                    // 16 or more overlaps the instance bits.
                    groupNumber = (uint)((SwatchResource.Key.Instance & 0x0FFFFFFF) << 4) | group;
                    break;
                default:
                    throw new NotImplementedException();
            }
            return groupNumber;
        }

        private static Dictionary<uint, int> allSizes = new Dictionary<uint, int>
        {
            {0, 32 },
            {1, 64},
            {2, 78},
            {3, 116 }
        };
    }
}
