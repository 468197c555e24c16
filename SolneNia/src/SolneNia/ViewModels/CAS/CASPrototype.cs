/*
 * Wraps one CAS part's metadata record as a selectable catalog item. The constructor copies the
 * record into notifying properties, and each setter that changes a value sets IsChanged and raises
 * its own notification. Some setters also notify dependent properties such as Thumbnail,
 * ThumbnailImage, SearchText or ShowName. The thumbnail is looked up lazily through the resource
 * provider by trying group ids in order, and its bitmap is cached. Clone copies the part's
 * resource into a target package and, unless the option is Override, renames it and strips flags,
 * tags and nude buffs.
 */
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.Util;
using SolneNia.Shared;
using SolneNia.ViewModels.Warehouse;
using System;
using System.ComponentModel;
using System.Linq;

namespace SolneNia.ViewModels.CAS
{
    public class CASPrototype : ViewModelBase, ICatalogItem, ISelectableItem, INotifyPropertyChanged, IAgeGenderFlags, IHasBodyType, ISpecies
    {
        /// <summary>
        /// Resource source used for thumbnail lookup, pack icons and cloning.
        /// </summary>
        private readonly IResourceProvider game_files;

        /// <summary>
        /// Kept so members can read raw record fields that are not mirrored into properties, such
        /// as tags, mesh groups, sort indices and the raw pack id.
        /// </summary>
        private readonly CASContentMetadata meta;
        /// <summary>
        /// Empty or null for parts that come from no named package, which is what IsCC and
        /// DisplayName test.
        /// </summary>
        private readonly string package_name;

        private CatalogThumbnail _thumbnail;
        private IBitmap bmp;
        private bool pia;
        private uint pib;
        private AgeGenderFlags pic;
        private PackID pie;
        private string pif;
        private ulong pig;
        private uint pih;
        private bool pii;
        private bool pij;
        private bool pik;
        private BodyType pil;
        private Species pim;

        /// <summary>
        /// Thumbnail groups for male parts, tried in this order: 0x102 first, then 0x101.
        /// </summary>
        private static readonly uint[] MaleGroups = new uint[] { 0x102, 0x101 };
        /// <summary>
        /// Thumbnail groups for female parts, tried in this order: 2 first, then 1.
        /// </summary>
        private static readonly uint[] FemaleGroups = new uint[] { 2, 1 };
        /// <summary>
        /// Buff instances that Clone clears from a copied part.
        /// </summary>
        private static readonly ulong[] NudeBuffs = new ulong[] { 128807, 157429 };

        public CASPrototype(IResourceProvider game_files, CASContentMetadata casp)
        {
            this.game_files = game_files;
            Name = casp.Name;
            HasMesh = casp.HasLods;
            // Folds both display indices into one sort key; for example, DisplayIndex 3 and
            // SecondaryDisplayIndex 2 give 32.
            SortIndex = (int)casp.DisplayIndex * 10 + casp.SecondaryDisplayIndex;
            Instance = (ulong)casp.Instance;
            // The prototype id is stored as hex text, so "1A" parses to 26, and text that is not
            // hex throws FormatException out of the constructor.
            PrototypeId = Convert.ToUInt64(casp.PrototypeId, 16);
            package_name = casp.PackageName;
            // A non-empty package name marks the part as custom content, which ShowName also
            // reports.
            IsCC = !string.IsNullOrEmpty(casp.PackageName);

            meta = casp;
            // Assigning through the properties here raises the same notifications and IsChanged
            // updates as later edits do.
            AgeGenderFlags = new AgeGenderFlags(0) { Value = meta.AgeGender };
            BodyType = (BodyType)casp.BodyType;
            // The cast to short keeps only the low 16 bits of the stored pack value before it is
            // converted to PackID.
            PackID = (PackID)(short)casp.PackID;
            Species = casp.Species;
        }

        #region Proprties

        public bool HasMesh
        {
            get => pia;
            set
            {
                if (pia == value) return;
                pia = value;
                IsChanged = true;
                OnPropertyChanged(nameof(HasMesh));
            }
        }

        public uint Type
        {
            get => pib;
            set
            {
                if (pib == value) return;
                pib = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Type));
            }
        }

        public CatalogThumbnail Thumbnail
        {
            get
            {
                // Only a successful lookup is cached, so while no thumbnail is found every read
                // searches again.
                if (_thumbnail == null)
                {
                    uint[] groups =
                        AgeGenderFlags.Male ? MaleGroups : FemaleGroups;

                    // Eye colour always uses the female groups, whatever the gender flags say.
                    if (BodyType == BodyType.Eyecolor)
                    {
                        groups = FemaleGroups;
                    }

                    // the code below implies that the player has basegame
                    foreach (var group in groups)
                    {
                        // The first group that holds a thumbnail for this Instance wins, and the
                        // loop stops there.
                        var handle = game_files.Find(CASPartThumbnail.Type, group, Instance);
                        if (handle != null)
                        {
                            _thumbnail = handle.Data<CatalogThumbnail>();
                            break;
                        }
                    }
                }

                return _thumbnail;
            }
        }

        public AgeGenderFlags AgeGenderFlags
        {
            get => pic;
            set
            {
                if (Equals(pic, value)) return;
                pic = value;
                IsChanged = true;

                OnPropertyChanged(nameof(Thumbnail));
                OnPropertyChanged(nameof(ThumbnailImage));
                OnPropertyChanged(nameof(AgeGenderFlags));
            }
        }

        public int MeshGroups => meta.MeshGroups;

        public PackID PackID
        {
            get => pie;
            set
            {
                if (pie == value) return;
                pie = value;
                IsChanged = true;
                OnPropertyChanged(nameof(PackID));
            }
        }

        /// <summary>
        /// Recomputed through the cache on every read, using the record's raw pack id rather than
        /// the PackID property.
        /// </summary>
        public IBitmap PackIcon => PackIconCache.GetIcon(game_files, meta.PackID);

        public string Name
        {
            get => pif;
            set
            {
                // Uses an ordinal comparison, so a change in letter case alone counts as a change.
                // SearchText is also notified because the name is part of it.
                if (string.Equals(pif, value, StringComparison.Ordinal)) return;
                pif = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SearchText));
                OnPropertyChanged(nameof(Name));
            }
        }

        public ulong Instance
        {
            get => pig;
            set
            {
                if (pig == value) return;
                pig = value;
                IsChanged = true;

                OnPropertyChanged(nameof(Thumbnail));
                OnPropertyChanged(nameof(ThumbnailImage));
                OnPropertyChanged(nameof(SearchText));
                OnPropertyChanged(nameof(Instance));
            }
        }

        public uint Group
        {
            get => pih;
            set
            {
                if (pih == value) return;
                pih = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Group));
            }
        }

        public bool IsDebug
        {
            get => pii;
            private set
            {
                if (pii == value) return;
                pii = value;
                IsChanged = true;
                OnPropertyChanged(nameof(IsDebug));
            }
        }

        public int SortIndex { get; }

        public ulong PrototypeId { get; }

        public bool IsCC
        {
            get => pij;
            set
            {
                if (pij == value) return;
                pij = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ShowName));
                OnPropertyChanged(nameof(IsCC));
            }
        }

        public string DisplayName
        {
            get
            {
                // Gives an empty string instead of null when there is no package name.
                if (string.IsNullOrEmpty(package_name))
                {
                    return "";
                }

                return package_name;
            }
        }

        /// <summary>
        /// Joins the non-empty parts with spaces. For example: "Pkg Top 00000000000ABCDE BaseGame
        /// SortOrder:3-2 MeshGroups:1". Instance is always written as 16 uppercase hex digits.
        /// </summary>
        public string SearchText => string.Join(" ", new[]
        {
            package_name,
            Name,
            Instance.ToString("X16"),
            ((PackID) (short) meta.PackID).ToString(),
            $"SortOrder:{meta.DisplayIndex}-{meta.SecondaryDisplayIndex}",
            $"MeshGroups:{meta.MeshGroups}"
        }.Where(x => !string.IsNullOrEmpty(x)));

        public IBitmap ThumbnailImage
        {
            get
            {
                // Once a thumbnail exists, its bitmap is read once and reused.
                if (bmp == null && Thumbnail != null)
                {
                    bmp = Thumbnail.Bitmap;
                }

                return bmp;
            }
        }

        public bool ShowName => IsCC;

        public bool IsSelected
        {
            get => pik;
            set
            {
                if (pik == value) return;
                pik = value;
                IsChanged = true;
                OnPropertyChanged(nameof(IsSelected));
            }
        }

        #endregion

        public bool HasTag(TagValue tag)
        {
            // Matches by the tag's numeric value against the record's raw tag list.
            return meta.Tags.Any(x => x.Tag == (uint)tag);
        }

        public BodyType BodyType
        {
            get => pil;
            set
            {
                if (pil == value) return;
                pil = value;
                IsChanged = true;

                OnPropertyChanged(nameof(Thumbnail));
                OnPropertyChanged(nameof(ThumbnailImage));
                OnPropertyChanged(nameof(BodyType));
            }
        }

        public Species Species
        {
            get => pim;
            set
            {
                if (pim == value) return;
                pim = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Species));
            }
        }

        public void Parse(System.IO.Stream s)
        {
        }

        #region IResourceKey

        public bool Equals(IResourceKey other)
        {
            return false;
        }

        public bool Equals(IResourceKey left, IResourceKey right)
        {
            return false;
        }

        public int CompareTo(IResourceKey other)
        {
            return -1;
        }

        public int GetHashCode(IResourceKey other)
        {
            // XORs the two instances' hash codes, so two keys with the same Instance give 0.
            return Instance.GetHashCode() ^ other.Instance.GetHashCode();
        }

        #endregion

        public override string ToString()
        {
            // Returns Name as it is, which can be null.
            return Name;
        }

        public void Clone(IDBPFPackage p, CloneRenumberOption create_cas_option, string hash_salt)
        {
            // Copies the catalog resource for this part's Instance out of the game files into a
            // CASPartResource, using the global string table and the salt.
            var cpart = CloneUtils.CloneCatalogResource<CASPartResource>(game_files,
                AppModel.Instance.GlobalStringTable, p, Instance, hash_salt, create_cas_option, false);

            // Eye colour parts are always treated as AddSwatch unless the option is Override.
            if (cpart.BodyType == BodyType.Eyecolor &&
                create_cas_option != CloneRenumberOption.Override)
            {
                create_cas_option = CloneRenumberOption.AddSwatch;
            }

            if (create_cas_option == CloneRenumberOption.NewPrototype)
            {
                // The id is the 32-bit FNV hash of the salt plus "_PROTOTYPE", so cloning twice
                // with the same salt gives the same prototype id.
                cpart.PrototypeId = FNV.Hash32(hash_salt + "_PROTOTYPE");
            }

            // Every option except Override renames the clone and clears its default, gender-link,
            // tag and buff data.
            if (create_cas_option != CloneRenumberOption.Override)
            {
                // For example, creator "Creator", part "Top" and salt "abc" give
                // "Creator_Top_abc".
                cpart.Name =
                    $"{AppModel.Instance.Settings.CreatorName}_{cpart.Name}_{hash_salt}";

                // Sets ShowInUI on the clone and clears flag 0x20.
                cpart.PartFlags.ShowInUI = true;
                // 0x20
                cpart.PartFlags2.UnknownFlag0x20 = false;


                // Zero leaves the clone without a linked opposite-gender part.
                cpart.OppositeGenderPart = 0;

                // All three default-for-body-type flags are cleared.
                cpart.PartFlags.DefaultForBodyType = false;
                cpart.PartFlags2.DefaultForBodyTypeFemale = false;
                cpart.PartFlags2.DefaultForBodyTypeMale = false;

                // remove unnecessary tags
                cpart.Tags.RemoveAll(x => x.Category == TagCategory.NudePart);

                // Shoes lose both the bathing outfit category tag and the bathing appropriateness
                // tag.
                if (cpart.BodyType == BodyType.Shoes)
                {
                    cpart.Tags.RemoveAll(x => x.TagValue == TagValue.OutfitCategory_Bathing);
                    cpart.Tags.RemoveAll(x => x.TagValue == TagValue.Appropriateness_Bathing);
                }

                // Upper and lower body parts lose only the bathing outfit category tag.
                if (cpart.BodyType == BodyType.UpperBody || cpart.BodyType == BodyType.LowerBody)
                {
                    cpart.Tags.RemoveAll(x => x.TagValue == TagValue.OutfitCategory_Bathing);
                }

                // toddlers don't need that
                if (!cpart.AgeGender.Toddler)
                {
                    // The diaper-only tag is kept only when the part is marked for toddlers.
                    cpart.Tags.RemoveAll(x => x.TagValue == TagValue.Uniform_Toddler_DiaperOnly);
                }

                // omit nude buffs so the cloned part does not carry them
                if (NudeBuffs.Contains(cpart.Buff.Instance))
                {
                    // An empty key takes the place of the matched nude buff.
                    cpart.Buff = new ResourceKey();
                }


                // remove uniform/fashion tags - cloned item isn't uniform anymore
                cpart.Tags.RemoveAll(x => x.Category == TagCategory.Uniform);
                cpart.Tags.RemoveAll(x => x.Category == TagCategory.Fashion);
            }

            // This runs for every option, Override included: back attachments are stored with
            // group 0.
            if (cpart.BodyType == BodyType.AttachmentBack)
            {
                cpart.Key.Group = 0;
            }

            // The finished part is added to the target package with Zlib compression.
            p.Add(cpart, DBPFCompressionType.Zlib);
        }
    }
}
