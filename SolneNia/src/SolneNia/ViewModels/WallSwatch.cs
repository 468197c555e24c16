/*
 * Presents one wall resource from a package as an editable swatch for a WPF view. The constructor
 * reads the wall's materials, corner textures, up to three swatch colors and its tags into
 * bindable properties. Color edits are written back to the wall as soon as they happen. Tag edits
 * stay in the tag view models until Save rebuilds the wall's tag list. Setting Thumbnail encodes
 * the new image and adds it to the package at several sizes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;
using SolneNia.Annotations;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;

namespace SolneNia.ViewModels
{
    public class WallSwatch : INotifyPropertyChanged
    {
        private ICommand clear_color_a;
        private ICommand clear_color_b;
        private ICommand clear_color_c;
        private DBPFPackage package;
        private List<TagEntry> unknown_tags;
        private List<WallCornerTexture> corner_textures;
        private ICommand export_all_corners;
        private List<WallEntry> _wallEntries;
        private WallEntry _selectedWallEntry;
        private WallCornerTexture _selectedCornerTexture;
        private Color _colorA = Colors.Transparent;
        private Color _colorB = Colors.Transparent;
        private Color _colorC = Colors.Transparent;

        /// <summary>
        /// Maps thumbnail resource group to the square pixel size stored under that group.
        /// </summary>
        private static Dictionary<uint, int> ThumbnailSizes = new Dictionary<uint, int>
        {
            {3u, 116},
            {2u, 78},
            {1u, 64},
            {0u, 32},
        };

        public WallSwatch(WallResource wall, IResourceKey tgi, DBPFPackage package)
        {
            Wall = wall;
            TGI = tgi;

            // Each clear command is tied to its HasColor check and resets the color to
            // Transparent, which this class treats as "no color".
            clear_color_a = new GenericUserCommand(() => HasColorA, () => ColorA = Colors.Transparent);
            clear_color_b = new GenericUserCommand(() => HasColorB, () => ColorB = Colors.Transparent);
            clear_color_c = new GenericUserCommand(() => HasColorC, () => ColorC = Colors.Transparent);

            this.package = package;

            // Materials are ordered by WallHeight, so the first entry, selected next, is the
            // lowest height; selecting it also selects that entry's first texture.
            WallEntries = Wall.WallMaterials.OrderBy(x => x.WallHeight).Select(x => new WallEntry(this.package, x)).ToList();
            SelectedWallEntry = WallEntries.FirstOrDefault();

            // Writes the backing fields directly rather than through the setters, so loading does
            // not call UpdateColors and rewrite Wall.SwatchColors; colors beyond the third are not
            // shown.
            if (Wall.SwatchColors.Count > 0)
            {
                _colorA = wall.SwatchColors.ElementAtOrDefault(0);
            }

            if (Wall.SwatchColors.Count > 1)
            {
                _colorB = wall.SwatchColors.ElementAtOrDefault(1);
            }

            if (Wall.SwatchColors.Count > 2)
            {
                _colorC = wall.SwatchColors.ElementAtOrDefault(2);
            }

            WallStyleTags = TagViewModel.WallPatternTags;

            foreach (var wallStyleTag in WallStyleTags)
            {
                wallStyleTag.IsChecked = Wall.Common.Tags.Any(x => (int) x.Tag == wallStyleTag.Tag);
            }

            ColorTags = TagViewModel.ColorTags.OrderBy(x => x.Name).ToArray();

            foreach (var tagViewModel in ColorTags)
            {
                tagViewModel.IsChecked = Wall.Common.Tags.Any(x => (int) x.Tag == tagViewModel.Tag);
            }

            // Tags in neither list are kept aside so Save can write them back unchanged instead of
            // dropping them.
            var unknown_tags = Wall.Common.Tags.ToList();

            unknown_tags.RemoveAll(x => WallStyleTags.Any(y => y.Tag == (int) x.Tag));
            unknown_tags.RemoveAll(x => ColorTags.Any(y => y.Tag == (int) x.Tag));

            this.unknown_tags = unknown_tags;

            corner_textures = new List<WallCornerTexture>();

            // Indexed by WallHeight: heights 0 to 2 give an empty prefix, 3 to 5 give short,
            // medium and tall, and any height above 5 throws IndexOutOfRangeException.
            var wall_heights = new[]
            {
                "", "", "",
                "editor_wall_short",
                "editor_wall_medium",
                "editor_wall_tall"
            };

            // Example: a corner at height 4 with LeftSide and BumpSpec set yields
            // "editor_wall_medium:editor_wall_left:material_diffuse", then the matching
            // material_normal and material_specular entries; with both side flags set, both
            // suffixes are appended.
            foreach (var item in Wall.WallCorners.OrderBy(x => x.WallHeight))
            {
                var name = wall_heights[item.WallHeight];

                if (item.Flags.LeftSide)
                {
                    name += ":editor_wall_left";
                }

                if (item.Flags.RightSide)
                {
                    name += ":editor_wall_right";
                }

                corner_textures.Add(new WallCornerTexture(name+":material_diffuse", item.TextureDiffuse.Key, this.package, this));

                if (item.Flags.BumpSpec)
                {
                    corner_textures.Add(new WallCornerTexture(name+":material_normal", item.TextureNormal.Key, this.package, this));
                    corner_textures.Add(new WallCornerTexture(name+":material_specular", item.TextureSpecular.Key, this.package, this));
                }
            }

            SelectedCornerTexture = corner_textures.FirstOrDefault();
        }

        public List<WallCornerTexture> CornerTextures
        {
            get { return corner_textures; }
            set
            {
                corner_textures = value;
                OnPropertyChanged(nameof(CornerTextures));
            }
        }

        /// <summary>
        /// True when at least one corner texture was built, which needs at least one corner in the
        /// wall.
        /// </summary>
        public bool HasCorners
        {
            get { return CornerTextures.Any(); }
        }

        public ICommand ClearColorC
        {
            get
            {
                return clear_color_c;
            }
        }

        public ICommand ClearColorB
        {
            get
            {
                return clear_color_b;
            }
        }

        public ICommand ClearColorA
        {
            get
            {
                return clear_color_a;
            }
        }

        /// <summary>
        /// Equal values return early. UpdateColors runs before the notifications, so listeners
        /// already see the rewritten Wall.SwatchColors.
        /// </summary>
        public Color ColorC
        {
            get { return _colorC; }
            set
            {
                if (value.Equals(_colorC)) return;

                _colorC = value;
                UpdateColors();
                OnPropertyChanged(nameof(HasColorC));
                OnPropertyChanged(nameof(ColorC));
            }
        }

        public bool HasColorC
        {
            get { return ColorC != Colors.Transparent; }
        }

        public Color ColorB
        {
            get { return _colorB; }
            set
            {
                if (value.Equals(_colorB)) return;

                _colorB = value;
                UpdateColors();
                OnPropertyChanged(nameof(HasColorB));
                OnPropertyChanged(nameof(ColorB));
            }
        }

        public bool HasColorB
        {
            get { return ColorB != Colors.Transparent; }
        }

        public Color ColorA
        {
            get { return _colorA; }
            set
            {
                if (value.Equals(_colorA)) return;

                _colorA = value;
                UpdateColors();
                OnPropertyChanged(nameof(HasColorA));
                OnPropertyChanged(nameof(ColorA));
            }
        }

        public bool HasColorA
        {
            get { return ColorA != Colors.Transparent; }
        }

        /// <summary>
        /// Rebuilds the wall's tags from scratch: unknown tags first, then checked wall style tags,
        /// then checked color tags. Colors and thumbnails are not handled here because they are
        /// written when set.
        /// </summary>
        public void Save()
        {
            Wall.Common.Tags.Clear();
            Wall.Common.Tags.AddRange(unknown_tags.Select(x => new TagEntry(x.Tag)));
            Wall.Common.Tags.AddRange(WallStyleTags.Where(x => x.IsChecked).Select(x => new TagEntry((uint) x.Tag)));
            Wall.Common.Tags.AddRange(ColorTags.Where(x => x.IsChecked).Select(x => new TagEntry((uint) x.Tag)));
        }

        public WallResource Wall { get; set; }
        public IResourceKey TGI { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public IEnumerable<TagViewModel> WallStyleTags { get; set; }
        public IEnumerable<TagViewModel> ColorTags { get; set; }
        public IEnumerable<TagViewModel> StyleTags { get; set; }

        /// <summary>
        /// Only colors that equal Transparent exactly are dropped; the rest are forced fully
        /// opaque. Example: A red, B Transparent, C blue gives [red, blue], so after a reload blue
        /// appears as ColorB.
        /// </summary>
        private void UpdateColors()
        {
            Wall.SwatchColors = new[]
            {
                ColorA, ColorB, ColorC
            }
            .Where(x => x != Colors.Transparent)
            .Select(x => Color.FromArgb(0xFF, x.R, x.G, x.B))
            .ToList();
        }

        public System.Drawing.Bitmap Thumbnail
        {
            get
            {
                // A new provider is built on every read, so the result always reflects the
                // package's current contents.
                var provider = new PackageResourceProvider(package);

                // Picks the thumbnail with the highest group among those matching this wall's
                // instance; per ThumbnailSizes that is the largest size present. Returns null when
                // there is none.
                var thumbnail = provider.FindAll(BuyBuildThumbnailResource.Type, instance: TGI.Instance)
                    .OrderByDescending(x => x.Group)
                    .FirstOrDefault();

                if (thumbnail != null)
                {
                    return new System.Drawing.Bitmap(
                        new System.IO.MemoryStream(thumbnail.Data<BuyBuildThumbnailResource>().Data));
                }

                return null;
            }

            set
            {
                // The source image is scaled to a dim by dim square for each group, so a
                // non-square image is stretched rather than cropped.
                foreach (var tgi_group in ThumbnailSizes.Keys)
                {
                    var dim = ThumbnailSizes[tgi_group];
                    var thumb = new System.Drawing.Bitmap(value, dim, dim);

                    var resource = new BuyBuildThumbnailResource();
                    resource.Key.Instance = TGI.Instance;
                    resource.Key.Group = tgi_group;

                    using (var temp_stream = new System.IO.MemoryStream())
                    {
                        thumb.Save(temp_stream, System.Drawing.Imaging.ImageFormat.Jpeg);
                        // ToArray copies the whole buffer whatever Position is, so the rewind is
                        // not what makes the data complete.
                        temp_stream.Position = 0;
                        resource.Data = temp_stream.ToArray();
                    }

                    package.Add(resource, DBPFCompressionType.DeflateCompressed);
                }

                OnPropertyChanged(nameof(Thumbnail));
            }
        }

        public List<WallEntry> WallEntries
        {
            get { return _wallEntries; }
            set
            {
                if (Equals(value, _wallEntries)) return;
                _wallEntries = value;
                OnPropertyChanged(nameof(WallEntries));
            }
        }

        public WallEntry SelectedWallEntry
        {
            get { return _selectedWallEntry; }
            set
            {
                // Selecting an entry resets its SelectedTexture to its first texture every time,
                // so a texture chosen earlier is not remembered. A null selection skips this step.
                if (Equals(value, _selectedWallEntry)) return;

                _selectedWallEntry = value;

                if (_selectedWallEntry != null)
                {
                    _selectedWallEntry.SelectedTexture = _selectedWallEntry.Textures.FirstOrDefault();
                }

                OnPropertyChanged(nameof(SelectedWallEntry));
            }
        }

        public WallCornerTexture SelectedCornerTexture
        {
            get { return _selectedCornerTexture; }
            set
            {
                if (Equals(value, _selectedCornerTexture)) return;
                _selectedCornerTexture = value;
                OnPropertyChanged(nameof(SelectedCornerTexture));
            }
        }

        [NotifyPropertyChangedInvocator]
        public virtual void OnPropertyChanged(string propertyName)
        {
            // The null-conditional call makes raising with no subscribers a no-op.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
