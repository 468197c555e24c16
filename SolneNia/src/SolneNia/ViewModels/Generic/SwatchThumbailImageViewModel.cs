/*
 * Lets the user view, replace, export or clear a swatch's variant thumbnail, which is stored as a
 * DST image resource in the local package. The instance ID for that resource is kept on the swatch
 * resource. The getter finds the image by that ID and caches its bitmap. The setter is the only
 * path that changes the package: it removes the old images, assigns an ID when none exists, adds
 * the compressed new image and raises notifications. The import and clear commands both go through
 * the setter, and Dispose releases the cached bitmap.
 */
using System;
using System.Linq;
using System.Windows.Input;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using SolneNia.Resources;
using SolneNia.Util;

namespace SolneNia.ViewModels.Generic
{
    public class SwatchThumbailImageViewModel : SwatchThumbnailViewModel
    {
        /// <summary>
        /// Filled on first read by the getter, replaced by the setter, and disposed and nulled in
        /// Dispose.
        /// </summary>
        protected IBitmap cached_variant_thumbnail;
        private ICommand clear_variant_thumbnail_command;
        private ICommand export_variant_thumbnail_command;
        private ICommand import_variant_thumbnail_command;
        private const int kDefaultVariantThumbnailSize = 32;

        public SwatchThumbailImageViewModel(Sims4SwatchContent other)
            : base(other)
        {
        }

        public override string LocalizedText => Strings.warehouse_tab_image;

        public override void Dispose()
        {
            base.Dispose();
            // Can still be null here if the getter never ran or the instance ID was zero.
            if (this.cached_variant_thumbnail != null)
            {
                this.cached_variant_thumbnail.Dispose();
                this.cached_variant_thumbnail = null;
            }
        }

        /// <summary>
        /// Zero means no variant thumbnail is assigned. The getter then skips the lookup, and the
        /// setter generates a fresh ID.
        /// </summary>
        public virtual ulong VariantThumbnailResource => this.SwatchResource.VariantThumbnailInstance;

        public virtual IBitmap VariantThumbnail
        {
            get
            {
                // The lookup runs only while nothing is cached, so later package changes are not
                // reread until the setter replaces the cache.
                if (this.cached_variant_thumbnail == null && this.VariantThumbnailResource > 0UL)
                {
                    foreach (IResourceHandle all in this.LocalSource.FindAllByInstance(this.VariantThumbnailResource))
                    {
                        // If several DST image handles share the instance, the last one wins. A
                        // handle with no bitmap yields a new 32x32 image.
                        if (all.Type == DSTImageResource.Type)
                            this.cached_variant_thumbnail = all.Data<DSTImageResource>().Bitmap ?? TC.CreateImage(32, 32);
                    }
                }
                return this.cached_variant_thumbnail;
            }
            set
            {
                // Assigning the same bitmap again returns here, so the resource is not removed and
                // re-added.
                if (object.Equals((object)this.cached_variant_thumbnail, (object)value))
                    return;
                // ToArray takes a snapshot of the matches before any Remove, so the package is not
                // modified while the lookup results are enumerated.
                foreach (IResourceHandle allByInstance in this.LocalSource.FindAllByInstance(this.SwatchResource.VariantThumbnailInstance).Where<IResourceHandle>((Func<IResourceHandle, bool>)(x => x.Instance > 0UL && x.Type == DSTImageResource.Type)).ToArray<IResourceHandle>())
                    this.LocalPackage.Remove((IResourceKey)allByInstance);
                // Clearing removes the resource and zeroes the ID, which makes the getter return
                // null afterwards.
                if (value == null)
                    this.SwatchResource.VariantThumbnailInstance = 0UL;
                else
                {
                    // The new ID is a 64-bit FNV hash of the current timestamp, the swatch's own
                    // instance and a "_VARIANT" suffix, so it is tied to this swatch and this
                    // moment.
                    if (this.VariantThumbnailResource == 0UL)
                        this.SwatchResource.VariantThumbnailInstance = FNV.Hash64(CloneUtils.GetTimestamp(DateTime.Now) + this.SwatchResource.Key.Instance.ToString() + "_VARIANT");
                    // The key uses the DST image type, group 0 and the instance chosen above.
                    DSTImageResource tgi = new DSTImageResource((IResourceKey)new ResourceKey(DSTImageResource.Type, 0U, this.VariantThumbnailResource))
                    {
                        DDS = TC.DDS.CompressImage(value, false, CompressOption.None)
                    };
                    this.LocalPackage.Add((IPackedResource)tgi, DBPFCompressionType.Zlib);
                }
                // The cache is updated only after the package has been changed. The notifications
                // make the clear and export commands re-query their Can methods, which depend on
                // VariantThumbnail.
                this.cached_variant_thumbnail = value;
                this.IsChanged = true;
                this.OnPropertyChanged("ClearVariantThumbnailCommand");
                this.OnPropertyChanged("ExportVariantThumbnailCommand");
                this.OnPropertyChanged(nameof(VariantThumbnail));
            }
        }

        public ICommand ClearVariantThumbnailCommand
        {
            get
            {
                // Created on first access and reused after that.
                if (this.clear_variant_thumbnail_command == null)
                    this.clear_variant_thumbnail_command = (ICommand)new GenericUserCommand(new Func<bool>(this.CanClearVariantThumbnail), new Action(this.ExecuteClearVariantThumbnail));
                return this.clear_variant_thumbnail_command;
            }
        }

        /// <summary>
        /// Reading VariantThumbnail may trigger the package lookup in the getter.
        /// </summary>
        public bool CanClearVariantThumbnail() => this.VariantThumbnail != null;

        public void ExecuteClearVariantThumbnail() => this.VariantThumbnail = (IBitmap)null;

        public ICommand ExportVariantThumbnailCommand
        {
            get
            {
                if (this.export_variant_thumbnail_command == null)
                    this.export_variant_thumbnail_command = (ICommand)new GenericUserCommand(new Func<bool>(this.CanExportVariantThumbnail), new Action(this.ExecuteExportVariantThumbnail));
                return this.export_variant_thumbnail_command;
            }
        }

        private bool CanExportVariantThumbnail() => this.VariantThumbnail != null;

        private void ExecuteExportVariantThumbnail()
        {
            IFilePickerResult filePickerResult = Window.GetSaveFilepath(FilePickerOptions.ThumbnailFilePicker());
            // A cancelled dialog returns without writing anything.
            if (!filePickerResult.Result)
                return;
            try
            {
                (this.GlobalSource.Find(DSTImageResource.Type, this.SwatchResource.VariantThumbnailInstance)?.Data<DSTImageResource>()?.Bitmap ?? TC.CreateImage(32, 32, true)).SaveFile(filePickerResult.FileName);
                UserFileUtil.ShowFile(filePickerResult.FileName);
            }
            catch (Exception ex)
            {
                // Load and save errors are shown to the user instead of propagating.
                Window.ShowException(ex);
            }
        }

        public ICommand ImportVariantThumbnailCommand
        {
            get
            {
                if (this.import_variant_thumbnail_command == null)
                    this.import_variant_thumbnail_command = (ICommand)new GenericUserCommand(new Func<bool>(this.CanImportVariantThumbnail), new Action(this.ExecuteImportVariantThumbnail));
                return this.import_variant_thumbnail_command;
            }
        }

        private bool CanImportVariantThumbnail() => true;

        private void ExecuteImportVariantThumbnail()
        {
            IFilePickerResult filePickerResult = Window.GetOpenFilepath(FilePickerOptions.ThumbnailFilePicker());
            if (!filePickerResult.Result)
                return;
            try
            {
                // If LoadFile throws, the setter is never reached and the package stays untouched.
                IBitmap bitmap = TC.CreateImage();
                bitmap.LoadFile(filePickerResult.FileName);
                // This assignment goes through the setter, which replaces the package resource and
                // marks the view model changed.
                this.VariantThumbnail = bitmap;
            }
            catch (Exception ex)
            {
                Window.ShowException(ex);
            }
        }
    }
}
