/*
 * Wraps one wall's content metadata as a list item. The constructor fixes its resource key as the
 * wall type, group 0 and the metadata's instance, and looks up the name in the string table.
 * Thumbnail searches the catalog thumbnail type in group 3 under the same instance and caches a
 * hit. ThumbnailImage decodes it once, using the default image when there is none or decoding
 * fails.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using Newtonsoft.Json;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.Annotations;
using SolneNia.Data.IO.Binary;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.CASP;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.DBPF;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Object;
using SolneNia.Data.IO.STBL;
using SolneNia.Data.IO.Object.Shapes;
using SolneNia.Data.IO.Locale;
using SolneNia.App;
using SolneNia.Data.MeshExpImp;
using SolneNia.Data.S3PI.Interfaces;
using SolneNia.Data.S3PI.WrapperDealer;
using SolneNia.Data.Util;
using SolneNia.Util;
using Xceed.Wpf.Toolkit;
using Task = System.Threading.Tasks.Task;

namespace SolneNia.ViewModels {
    public partial class WallCloneItem : IDisplayItem, IResourceKey, INotifyPropertyChanged
    {
        public WallCloneItem(IResourceProvider game_files, SolneNia.Data.FileDb.Models.WallContentMetadata handle, StringTable stbl)
        {
            this.game_files = game_files;
            Instance = (ulong)handle.Instance;
            // The group is always 0, so ToString prints 00000000 in the middle field.
            Group = 0;
            // The type is fixed to the wall resource type, not taken from the metadata.
            Type = WallResource.Type;
            Name = stbl[handle.NameKey];
            // Parsed as base 16. A string that is not valid hex makes Convert throw, and the item
            // is not created.
            PrototypeId = Convert.ToUInt64(handle.PrototypeId, 16);
            PackageName = handle.PackageName;
            meta = handle;
        }

        public ImageSource PackIcon => PackIconCache.GetIcon(game_files, meta.PackID);

        /// <summary>
        /// Unlike the other items, this falls back to the name, so a wall without a package name
        /// still shows a label.
        /// </summary>
        public string DisplayName => !string.IsNullOrEmpty(PackageName) ? PackageName : Name;

        /// <summary>
        /// Null or empty parts are skipped before joining. The instance appears as 16 hex digits
        /// and the pack as its enum name.
        /// </summary>
        public string SearchText => string.Join(" ", new[] { PackageName, Name, Instance.ToString("X16"), ((PackID)meta.PackID).ToString() }.Where(x => !string.IsNullOrEmpty(x)));

        public bool HasMesh => true;
        public void Parse(Stream s)
        {
        }


        private static bool GetThumbnail(IResourceHandle entry, ulong instance)
        {
            if (entry.Instance != instance) {
                return false;
            }

            if (entry.Type != BuyBuildThumbnailResource.Type)
                return false;

            return true;
        }

        public override string ToString()
        {
            return $"{Name} ({Type:X8}-{Group:X8}-{Instance:X16})";
        }

        public CatalogThumbnail Thumbnail {
            get
            {
                if (_thumbnail == null)
                {
                    // The lookup uses a fixed group 3 and the wall's instance. Unlike the object
                    // item, the instance is not folded into the group.
                    IResourceHandle entry = game_files.Find(BuyBuildThumbnailResource.Type, 3u, Instance);

                    // Only a found resource is cached. A miss leaves the field null, so every read
                    // searches again.
                    if (entry != null)
                        _thumbnail = entry.Data<CatalogThumbnail>();
                }
                return _thumbnail;
            }
        }

        public ImageSource ThumbnailImage
        {
            get {
                // The image is built once, and a fallback default image is kept as well.
                if (thumbnail_image == null)
                {
                    try
                    {
                        thumbnail_image = Thumbnail != null
                            ? WPFUtil.ToImageSource(Thumbnail.RawImageData)
                            : DefaultThumbnail.INA;
                    }
                    catch (Exception ex)
                    {
                        App.BRADATO.Logger.Log(ex);
                        thumbnail_image = DefaultThumbnail.INA;
                    }
                }
                return thumbnail_image;
            }
        }
        public bool Equals(IResourceKey other) => false;

        public bool Equals(IResourceKey left, IResourceKey right) => false;

        public int CompareTo(IResourceKey other) => -1;

        public int GetHashCode(IResourceKey other) => Instance.GetHashCode() ^ other.Instance.GetHashCode();

        #region INotifyPropertyChanged Member

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged(string propertyName) {
            // A local copy of the handler stops a concurrent unsubscribe from causing a null call.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
