/*
 * Wraps one object's catalog metadata as a list item with a name, search text, debug flag and
 * lazily loaded thumbnail. The constructor copies fields out of the metadata and the string table
 * and works out IsDebug once, up front. ObjectName and PackageName read and write the wrapped
 * metadata directly, so edits go back to it. Thumbnail looks up a resource through the resource
 * provider using a group number built from the instance. ThumbnailImage then decodes that resource
 * into an image, or uses a default image.
 */
using SolneNia.App;
using SolneNia.Data;
using SolneNia.Data.Annotations;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.Util;
using SolneNia.Util;
using SolneNia.ViewModels;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace SolneNia.Core {
    public partial class OBJItem : IDisplayItem, IResourceKey, INotifyPropertyChanged
    {
        public OBJItem(IResourceProvider game_files, SolneNia.Data.FileDb.Models.ObjectContentMetadata obj, StringTable stbl)
        {
            meta = obj;
            this.game_files = game_files;
            Instance = (ulong)obj.Instance;
            // The display name is looked up in the string table by the metadata's name key.
            Name = stbl[obj.NameKey];
            // PrototypeId is stored as a hexadecimal string, so it is parsed in base 16. Convert
            // throws FormatException if the string is not valid hex.
            PrototypeId = Convert.ToUInt64(obj.PrototypeId, 16);

            // Only the first matching bit in this chain decides the result, in the order 0x02
            // through 0x80. For example, flags 0x24 hit 0x04 before 0x20 is tested, so IsDebug
            // becomes true.
            if ((obj.CatalogFlags & 0x00000002) != 0)
            {
                IsDebug = true;
            }
            else if ((obj.CatalogFlags & 0x00000004) != 0)
            {
                IsDebug = true;
            }
            else if ((obj.CatalogFlags & 0x00000008) != 0)
            {
                IsDebug = true;
            }
            else if ((obj.CatalogFlags & 0x00000010) != 0)
            {
                IsDebug = true;
            }
            else if ((obj.CatalogFlags & 0x00000020) != 0)
            {
                IsDebug = false;
            }
            else if ((obj.CatalogFlags & 0x00000040) != 0)
            {
                IsDebug = true;
            }
            else if ((obj.CatalogFlags & 0x00000080) != 0)
            {
                IsDebug = false;
            }
            else
            {
                IsDebug = false;
            }

            // This runs after the chain and can only turn IsDebug on, whatever the chain decided.
            if ((obj.CatalogFlags & 0x00000200) != 0)
                IsDebug = true;

            // An item with a price of zero is also marked debug. For example, flags 0x20 with
            // price 0 give false from the chain and then true here.
            if (!IsDebug && obj.Price == 0)
                IsDebug = true;
        }

        public string ObjectName {
            get => meta.ObjectName;
            set => meta.ObjectName = value;
        }
        public string PackageName {
            get => meta.PackageName;
            set => meta.PackageName = value;
        }

        public bool IsStudioRecolorable => meta.StudioRecolorable;

        public bool HasMesh => true;

        public void Parse(Stream s)
        {
        }

        public string DisplayName => !string.IsNullOrEmpty(PackageName) ? PackageName : "";

        /// <summary>
        /// Empty or null parts are dropped, so there are no doubled spaces. The instance is added
        /// as 16 upper-case hex digits so searching for the raw ID finds the item.
        /// </summary>
        public string SearchText => string.Join(" ", new[] { PackageName, Name, meta.ObjectName, Instance.ToString("X16") }.Where(x => !string.IsNullOrEmpty(x)));

        public event PropertyChangedEventHandler PropertyChanged;

        public override string ToString() {
            return $"{Name ?? ""} {meta.ObjectName ?? ""} {meta.PackageName ?? ""} ({Instance:X16}) - {(PackID)meta.PackID}";
        }

        public ImageSource PackIcon => PackIconCache.GetIcon(game_files, meta.PackID);

        /// <summary>
        /// Keeps the low 28 bits of the instance, shifts them up 4 bits and puts the group in the
        /// low bits. For example, instance 0x123456789ABCDEF0 gives 0x0ABCDEF0, then 0xABCDEF00,
        /// and with group 3 the result is 0xABCDEF03. The 28-bit mask means the shifted value
        /// always fits in 32 bits.
        /// </summary>
        public uint DetermineGroupNumber(uint group, ulong instance) {
            return (uint)((instance & 0x0FFFFFFF) << 4) | group;
        }
        public CatalogThumbnail Thumbnail {
            get {
                // The result is cached only once a resource is found. When none exists, every read
                // searches the provider again.
                if (_thumbnail == null)
                {
                    IResourceHandle entry = game_files.Find(BuyBuildThumbnailResource.Type, DetermineGroupNumber(3, Instance), Instance);


                    if (entry != null)
                        _thumbnail = entry.Data<CatalogThumbnail>();
                    
                }
                return _thumbnail;
            }
        }
        public ImageSource ThumbnailImage
        {
            get {
                // Once set, the image is never rebuilt, including when it is the default image.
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
                        BRADATO.Logger.Log(ex);
                        thumbnail_image = DefaultThumbnail.INA;
                    }
                }
                return thumbnail_image;
            }
        }
        static OBJItem()
        {
            ThumbnailTypes = new[] {
                BuyBuildThumbnailResource.Type,
            };

        }
        public bool Equals(IResourceKey other) => false;

        public bool Equals(IResourceKey left, IResourceKey right) => false;

        public int CompareTo(IResourceKey other) => -1;

        public int GetHashCode(IResourceKey other) => Instance.GetHashCode() ^ other.Instance.GetHashCode();

        #region INotifyPropertyChanged Member

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged(string propertyName) {
            // The handler is copied to a local first, so a subscriber removed after the null check
            // cannot cause a null call.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
