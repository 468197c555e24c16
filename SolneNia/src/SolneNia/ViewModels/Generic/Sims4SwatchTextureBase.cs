/*
 * Base class for the texture entries of a swatch. It provides import from a file and export to a
 * file, including a separate mask image whenever the Image reports HasMask. It also gives defaults
 * for key, locality and read-only status that subclasses override. Masks sit beside the main file
 * with ".mask" inserted before the extension.
 */
using SolneNia.Resources;
using SolneNia.Logging;
using SolneNia.Data;
using SolneNia.Data.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.UI;
using SolneNia.UI.Core;
using System;
using System.IO;
using System.Windows.Input;

namespace SolneNia.ViewModels.Generic
{
    public abstract class Sims4SwatchTextureBase : Sims4CustomContent, ISims4ShaderTexture
    {
        #region Attributes

        private string pyp;

        #endregion
        protected Sims4SwatchTextureBase(ISims4CustomContent parent) : this(parent.RemoteSource, parent.LocalPackage, parent)
        { }

        protected Sims4SwatchTextureBase(IResourceProvider remoteSource, IDBPFPackage localPackage, ISims4CustomContent parent) : base(parent.Window, remoteSource, localPackage, parent)
        { }

        #region Properties

        /// <summary>
        /// A direct cast, so the parent must be a Sims4SwatchContent or null.
        /// </summary>
        public Sims4SwatchContent SwatchParent => (Sims4SwatchContent)Parent;

        public virtual bool IsLocal => LocalSource?.Find(Key) != null;

        public virtual bool IsReadonly => !IsLocal;

        public virtual Sims4Image Image => ((CatalogSims4CustomContent)Root).FindResource<DSTImageResource>(Key);
        #endregion Properties

        #region Methods

        /// <summary>
        /// Reads and writes through the Image property each time, so a subclass Image must return
        /// the same resource on every read.
        /// </summary>
        public virtual void Import(string file)
        {
            // If the image has a mask, is specified in the transfer file, and exists, use it
            // Otherwise create a mask based on .mask being specified
            var transferFile = file;

            if (Image.HasMask)
            {
                // A chosen file containing ".mask" is treated as the mask itself. For example,
                // choosing "wood.mask.png", if it exists, makes the main file "wood.png".
                var _mask = file.IndexOf(".mask", StringComparison.Ordinal) > 0 ? file : string.Empty;
                if (File.Exists(_mask))
                {
                    file = _mask.Replace(".mask", "");
                }
                else
                {
                    // When no mask file was chosen, one is looked for beside the main file, so
                    // "wood.png" is paired with "wood.mask.png".
                    _mask = transferFile.Replace(Path.GetExtension(transferFile), ".mask" + Path.GetExtension(transferFile));
                }

                if (File.Exists(_mask))
                {
                    var ext = Image.MaskExtension;
                    Image.RawMaskData = TC.ConvertData(_mask, ext, true);
                }

                var maskdata = Image.RawMaskData;
                // When no mask data exists, one is built from the alpha of the swatch's diffuse
                // texture and resized to this image's size.
                if (maskdata == null || maskdata.Length == 0)
                {
                    // Image will be null if this is an unused MaterialOverride
                    if (SwatchParent != null)
                    {
                        var dm = SwatchParent.DefaultTexture;
                        var bitmap = dm.Image.Bitmap.ExtractAlphaMask().Resize(Image.Bitmap.Width, Image.Bitmap.Height);
                        Image.RawMaskData = bitmap.SaveBytes();
                    }
                }
            }

            var ext_ = Image.Extension;
            Image.RawImageData = TC.ConvertData(file, ext_, true);
        }

        /// <summary>
        /// When the converted data is null, bytes from DefaultTextureForType are written instead.
        /// The mask goes beside the output, so "out.png" is paired with "out.mask.png".
        /// </summary>
        public virtual void Export(string file)
        {
            var image = Image;
            var data = TC.ConvertData(image.Extension, Path.GetExtension(file), image.RawImageData, image.RequiresAlpha) ?? DefaultTextureForType();
            byte[] maskData = null;
            if (image.HasMask)
            {
                maskData = TC.ConvertData(image.MaskExtension, Path.GetExtension(file), image.RawMaskData, image.RequiresAlpha);
            }
            if (data != null)
            {
                using (var stream = File.Create(file))
                    stream.Write(data, 0, data.Length);
            }
            if (maskData != null)
            {
                using (var stream = File.Create(file.Replace(Path.GetFileName(file), Path.GetFileNameWithoutExtension(file) + ".mask" + Path.GetExtension(file))))
                    stream.Write(maskData, 0, maskData.Length);
            }
        }

        /// <summary>
        /// Null when there is no image.
        /// </summary>
        public virtual IResourceKey Key => Image?.Key;

        public virtual string BatchExportName(int index) => $"{Name}_{index}";

        /// <summary>
        /// Set by InitTextures only for texture types that occur more than once. An ordinal
        /// comparison means assigning the same text raises nothing.
        /// </summary>
        public string Prefix
        {
            get => pyp;
            set
            {
                if (string.Equals(pyp, value, StringComparison.Ordinal)) return;
                pyp = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Prefix));
            }
        }

        /// <summary>
        /// No-op in the base class. ExecuteBlankTexture calls it and relies on subclasses to supply
        /// the blanking.
        /// </summary>
        public virtual void Dereference() { }

        public virtual void MakeLocal(bool renumber)
        {
            if (IsLocal) return;
        }

        public virtual void MakeBlank()
        {}

        #region Diffuse Shortcuts

        public abstract ShaderField ShaderField { get; }

        public abstract string Name { get; }

        #endregion Diffuse Shortcuts

        #endregion Methods

        /// <summary>
        /// Diffuse textures are never offered a generated blank.
        /// </summary>
        public bool CanGenerateBlank => ShaderField != ShaderField.DiffuseMap;

        /// <summary>
        /// The fallback bytes that Export writes when the converted data is null.
        /// </summary>
        public virtual byte[] DefaultTextureForType() => TC.CreateImage(512, 512, true)!.SaveBytes();
    }
}
