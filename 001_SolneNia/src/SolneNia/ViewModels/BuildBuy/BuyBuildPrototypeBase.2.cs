/*
 * Base for catalog items backed by content metadata. It gives them a display name, search text and
 * a lazily loaded, cached thumbnail. Type comes from the constructor, Instance from the metadata,
 * and Group is always 0. The setters on these keys discard what they are given. Subclasses can
 * change which thumbnail resource is found by overriding DetermineGroupNumber and
 * DefaultThumbGroup. The Thumbnail getter combines both to query the resource provider.
 */
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.Annotations;
using SolneNia.Data.IO.Binary;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.DBPF;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Object.Slot;
using SolneNia.Data.Util;
using SolneNia.Util;
using SolneNia.Wizards;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Xceed.Wpf.Toolkit;

namespace SolneNia.ViewModels.BuildBuy {
    public abstract partial class BuyBuildPrototypeBase : IDisplayItem, IResourceKey, INotifyPropertyChanged
    {
        protected BuyBuildPrototypeBase(IResourceProvider gameFiles, SolneNia.Data.FileDb.Models.BuyBuildContentMetadata meta, StringTable stbl, uint type) {
            this.meta = meta;
            Name = stbl[meta.NameKey];
            game_files = gameFiles;
            this.type = type;
        }

        public ImageSource PackIcon => PackIconCache.GetIcon(game_files, meta.PackID);

        public bool IsDebug => false;
        public int SortIndex => 0;

        /// <summary>
        /// The hex string is parsed again on every read instead of being stored.
        /// </summary>
        public ulong PrototypeId => Convert.ToUInt64(meta.PrototypeId, 16);

        public uint Type {
            get => type;
            set { }
        }
        public uint Group {
            get => 0;
            set { }
        }

        public ulong Instance { get => (ulong)meta.Instance; set { } }

        /// <summary>
        /// The base version returns the group unchanged, so the thumbnail lookup uses
        /// DefaultThumbGroup as is.
        /// </summary>
        public virtual uint DetermineGroupNumber(uint group, ulong instance){
            return group;
        }
        /// <summary>
        /// The group used for the thumbnail lookup. Subclasses override it to search another group.
        /// </summary>
        public virtual uint DefaultThumbGroup => 3;
        public CatalogThumbnail Thumbnail
        {
            get
            {
                // Only a found resource is cached. A miss leaves the field null, so the next read
                // looks again.
                if (_thumbnail == null)
                {
                    IResourceHandle entry = game_files.Find(BuyBuildThumbnailResource.Type,
                        DetermineGroupNumber(DefaultThumbGroup, Instance), Instance);

                    if (entry != null)
                        _thumbnail = entry.Data<CatalogThumbnail>();

                }
                return _thumbnail;
            }
        }
        public ImageSource ThumbnailImage
        {
            get
            {
                // Both a missing thumbnail and a decode exception end in the default image.
                // Whatever is assigned here is kept for later reads.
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

        /// <summary>
        /// Matches on instance alone. Type and group are not compared.
        /// </summary>
        public bool Equals(IResourceKey other) => meta.Instance.Equals(other.Instance);

        /// <summary>
        /// Hashes a string made of the instance and property as 16 hex digits each, and the height
        /// as unpadded hex. For example, instance 1, property 2 and height 0 give
        /// "0000000000000001-0000000000000002-0" before hashing.
        /// </summary>
        public static uint GetMaterialNameHash(ulong catalog_instance, ulong property_id, byte height = 0) {
            return FNV.Hash32($"{catalog_instance:X16}-{property_id:X16}-{height:X}");
        }

        private static bool GetThumbnail(IResourceHandle entry, ulong instance)
        {
            if (entry.Instance != instance) {
                return false;
            }

            if (entry.Type != 0x3C2A8647)
                return false;

            return true;
        }

        public override string ToString()
        {
            // Group is always 0 here, so the middle field always prints as 00000000.
            return string.Format("{0} ({1:X8}-{2:X8}-{3:X16})", Name, Type, Group, Instance);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged(string propertyName) {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public string DisplayName => !string.IsNullOrEmpty(meta.PackageName) ? meta.PackageName : "";

        /// <summary>
        /// The pack ID is added by its enum name, so searching for a pack name matches the item.
        /// </summary>
        public string SearchText => string.Join(" ", new[] { meta.PackageName, Name, Instance.ToString("X16"), ((PackID)meta.PackID).ToString() }.Where(x => !string.IsNullOrEmpty(x)));
    }
}
