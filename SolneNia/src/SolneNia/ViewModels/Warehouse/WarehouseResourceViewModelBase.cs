using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.Util;

namespace SolneNia.ViewModels.Warehouse
{
    /// <summary>
    /// The base of a warehouse row: one resource, of a package or of the game files, with what its
    /// class makes of it (image, XML, tuning...), its data read on demand, and its export to a
    /// file.
    /// </summary>
    public abstract class WarehouseResourceViewModelBase : ViewModelBase
    {
        private PackedResource data;

        /// <summary>
        /// The type ids of the tuning resource classes.
        /// </summary>
        public static readonly HashSet<uint> TuningResourceTypes = TypeIdsOf(typeof(TuningResourceBase));

        /// <summary>
        /// The type ids of the classes that add names to the package's name map when they are read.
        /// </summary>
        public static readonly HashSet<uint> ResourceNameContributorResourceTypes = TypeIdsOf(typeof(IContributeResourceNames));

        /// <summary>
        /// The type ids of the swatch resource classes (the catalog items a package's content groups by prototype).
        /// </summary>
        public static readonly uint[] SwatchResourceTypes = TypeIdsOf(typeof(ISwatchResource)).ToArray();

        public abstract IWindow Window { get; }

        public abstract IResourceKey Key { get; }

        public abstract IDBPFPackage Package { get; }

        public abstract uint Filesize { get; }

        public virtual string PackagePath => Package?.Filename;

        /// <summary>
        /// The text the warehouse filters search: the type name and the display name.
        /// </summary>
        public virtual string FilterString => $"{Type} {DisplayName}";

        /// <summary>
        /// The resource's class for its type id (UnknownResource when none is known).
        /// </summary>
        public Type ResourceType => WarehouseResourceClassMap.Instance.GetResourceType(Key.Type);

        /// <summary>
        /// The class name in words, e.g. "CAS Part Resource".
        /// </summary>
        public string Type => SplitCamelCase(ResourceType.Name);

        /// <summary>
        /// The name the resource gives itself, else the package's name for its instance.
        /// </summary>
        public string DisplayName => (Data as IDisplayName)?.DisplayName ?? Package?.GetName(Key.Instance);

        /// <summary>
        /// Read from the package on first use and kept until Refresh or Release.
        /// </summary>
        public PackedResource Data => data ??= Package?.FetchResource(ResourceType, Key) as PackedResource;

        public XmlResource XmlData => Data as XmlResource;

        public IBitmap Image => (Data as IImagePreview)?.PreviewImage;

        public bool IsTuning => TuningResourceTypes.Contains(Key.Type);

        public bool IsXml => typeof(XmlResource).IsAssignableFrom(ResourceType);

        public bool IsImage => typeof(Sims4Image).IsAssignableFrom(ResourceType);

        public bool IsImagePreview => typeof(IImagePreview).IsAssignableFrom(ResourceType);

        public bool IsSwatchResource => typeof(ISwatchResource).IsAssignableFrom(ResourceType);

        public bool IsLocale => typeof(ILocaleResource).IsAssignableFrom(ResourceType);

        /// <summary>
        /// The file name the resource exports under, from which its key is read back on import.
        /// </summary>
        public string DefaultFileName => ResourcePorter.DefaultFileName(Key, ResourceType, Package?.GetName(Key.Instance));

        /// <summary>
        /// Drops the data read, so the next use reads it again, and tells the screen.
        /// </summary>
        public void Refresh()
        {
            data = null;
            OnPropertyChanged(nameof(Data));
            OnPropertyChanged(nameof(Image));
        }

        public void RefreshImage() => OnPropertyChanged(nameof(Image));

        /// <summary>
        /// Drops the data read, to free it.
        /// </summary>
        public void Release() => data = null;

        /// <summary>
        /// Writes the resource to filename and returns the path written. With convert, an image is
        /// written in the format of the file's extension (its mask beside it as name.mask.ext) and
        /// XML as text; otherwise the resource's own binary form is written.
        /// </summary>
        public string Export(string filename, bool convert = false)
        {
            PackedResource resource = Data;
            if (convert && resource is Sims4Image image)
            {
                string ext = Path.GetExtension(filename);
                File.WriteAllBytes(filename, TC.ConvertData(image.Extension, ext, image.RawImageData, image.RequiresAlpha));
                if (image.HasMask)
                    File.WriteAllBytes(filename.Replace(ext, ".mask" + ext), TC.ConvertData(image.MaskExtension, ext, image.RawMaskData, image.RequiresAlpha));
            }
            else if (convert && resource is XmlResource xml)
            {
                File.WriteAllText(filename, xml.XmlText);
            }
            else
            {
                using FileStream stream = File.Create(filename);
                resource.Write(stream);
            }
            return filename;
        }

        /// <summary>
        /// "CASPartResource" gives "CAS Part Resource".
        /// </summary>
        public static string SplitCamelCase(string name) => name.SplitCamelCase();

        private static HashSet<uint> TypeIdsOf(Type kind)
        {
            return WarehouseResourceClassMap.Instance.Types.Where(x => kind.IsAssignableFrom(x.Type)).Select(x => x.TypeId).ToHashSet();
        }
    }
}
