using System.Collections.Generic;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.ViewModels.Generic;
using SolneNia.ViewModels.Thumbnails;

namespace SolneNia.ViewModels.CAS
{
    /// <summary>
    /// The catalog thumbnails of a CAS part's swatches. A part worn by both sexes can hold a
    /// thumbnail for each; the gender flags choose which one is read and written. The groups are
    /// those the CAS prototypes read (size groups 1 and 2, 0x100 added for the male thumbnail).
    /// </summary>
    public class CASThumbnailManager : CatalogThumbnailManager
    {
        private const uint MaleGroup = 0x100;

        // Pixel sizes as the build/buy thumbnails number their groups (unverified for CAS parts).
        private static readonly Dictionary<uint, int> sizes = new Dictionary<uint, int> { { 1, 64 }, { 2, 78 } };

        private bool? is_male;

        public CASThumbnailManager(ISims4CustomContent parent) : base(parent)
        {
        }

        public override IDictionary<uint, int> ThumbnailSizes => sizes;

        public override uint ThumbnailType => CASPartThumbnail.Type;

        public override uint DetermineGroupNumber(uint group) => IsMale ? group | MaleGroup : group;

        /// <summary>
        /// The male thumbnail is chosen until a flag is set if the part is worn by males.
        /// </summary>
        public bool IsMale
        {
            get => is_male ?? (SwatchResource as CASPartResource)?.AgeGender.Male ?? false;
            set
            {
                if (Set(ref is_male, value))
                {
                    OnPropertyChanged(nameof(IsFemale));
                    Refresh();
                }
            }
        }

        public bool IsFemale
        {
            get => !IsMale;
            set => IsMale = !value;
        }

        /// <summary>
        /// Whether the swatch's part is worn by both sexes, so it can hold a thumbnail for each.
        /// </summary>
        public bool HasOpposite => SwatchResource is CASPartResource part
            && part.AgeGender.Male && part.AgeGender.Female;

        /// <summary>
        /// The package's thumbnail of the swatch for the chosen sex; null when it has none.
        /// </summary>
        public CatalogThumbnail LocalThumbnailResource =>
            SwatchResource == null ? null : Parent.LocalPackage.FetchResource<CatalogThumbnail>(new ResourceKey(ThumbnailType, DetermineGroupNumber(2), DetermineInstanceNumber()));
    }
}
