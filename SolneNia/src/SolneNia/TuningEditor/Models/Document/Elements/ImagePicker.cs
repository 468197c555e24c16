/*
 * Image selection for the tuning editor. ImagePickerViewModel pairs a picker over the current
 * document's package with a global picker and tracks which one is active, exposing that picker's
 * selection as a resource key reference. LocalImagePickerViewModel lists every image-typed
 * resource in the document's package source and carries commands that add, replace, export and
 * delete images. Each command that changes the package calls Search(null) afterwards and then
 * reselects, because FilteredItems is only rebuilt by a search. Instances travel as decimal
 * strings in ImageReference.Instance and are parsed back with ulong.Parse before the import,
 * export and delete lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using SolneNia.Data;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using SolneNia.Shared;
using ImageResource = SolneNia.Data.IO.Images.DSTImageResource;
using ImageReference = SolneNia.Shared.ViewModels.Tuning.Data.Items.ImageReference;
using ResourceKeyReference = SolneNia.Shared.ViewModels.Tuning.Data.Items.ResourceKeyReference;
using SolneNia.Util;
using SolneNia.ViewModels;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    public class ImagePickerViewModel : ViewModels.ViewModelBase
    {
        private IEditorPickerViewModel _selectedPicker;
        private LocalImagePickerViewModel local;
        private GlobalImagePickerViewModel global;

        public ImagePickerViewModel()
        {
            Local = new LocalImagePickerViewModel();
            Global = new GlobalImagePickerViewModel();
        }

        public LocalImagePickerViewModel Local
        {
            get => local;
            set
            {
                if (object.Equals(local, value))
                {
                    return;
                }
                local = value;
                IsChanged = true;
                // Replacing Local also notifies SelectedPicker and SelectedItem, since the
                // SelectedPicker getter falls back to Local when nothing has been chosen.
                OnPropertyChanged(nameof(Pickers));
                OnPropertyChanged(nameof(SelectedPicker));
                OnPropertyChanged(nameof(SelectedItem));
                OnPropertyChanged(nameof(Local));
            }
        }

        public GlobalImagePickerViewModel Global
        {
            get => global;
            set
            {
                if (object.Equals(global, value))
                {
                    return;
                }
                global = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Pickers));
                OnPropertyChanged(nameof(Global));
            }
        }

        /// <summary>
        /// A new array is built on every read, so it always reflects the current Local and Global.
        /// </summary>
        public IEditorPickerViewModel[] Pickers => new IEditorPickerViewModel[]
        {
            Local,
            Global
        };

        public IEditorPickerViewModel SelectedPicker
        {
            get
            {
                // Lazy default: until a picker is set, the local picker is selected, and the field
                // keeps that instance from then on.
                if (_selectedPicker == null)
                {
                    _selectedPicker = Local;
                }
                return _selectedPicker;
            }
            set
            {
                if (object.Equals(_selectedPicker, value))
                {
                    return;
                }
                _selectedPicker = value;
                IsChanged = true;
                // SelectedItem is derived from the active picker, so switching pickers must also
                // refresh it.
                OnPropertyChanged(nameof(SelectedItem));
                OnPropertyChanged(nameof(SelectedPicker));
            }
        }

        /// <summary>
        /// Explicit cast of the picker's untyped selection: null passes through, while an item that
        /// is not a ResourceKeyReference throws InvalidCastException.
        /// </summary>
        public ResourceKeyReference SelectedItem => (ResourceKeyReference)SelectedPicker.SelectedItem;
    }

    public class LocalImagePickerViewModel : EditorPickerViewModel<ImageReference>
    {
        private ICommand addImage;
        private ICommand importImage;
        private ICommand exportImage;
        private ICommand deleteImage;

        public LocalImagePickerViewModel()
        {
            Title = "Current Package";
            Tooltip = "Includes all images in this package only.";
            FilterText = string.Empty;
            // Passed only an action, unlike the commands below, which also pass a check for a
            // selected item.
            AddImage = new GenericUserCommand(() =>
            {
                IFilePickerResult pickerResult = Window.GetOpenFilepath(FilePickerOptions.PngFilePicker());
                if (pickerResult.Result)
                {
                    // A fresh instance comes from hashing the file name joined with the current
                    // time, so adding the same file twice yields different keys; the OR then sets
                    // the top bit of the 64-bit value.
                    ulong instance = (FNV.Hash64(pickerResult.FileName + DateTime.Now.ToString()) | 0x8000000000000000);
                    ImageResource img = new ImageResource(new ResourceKey(ImageResource.Type, 0x00000000, instance))
                    {
                        RawImageData = TC.DDS.CompressImage(pickerResult.FileName)
                    };
                    AppModel.Instance.CurrentDocument.Package.Add(img, DBPFCompressionType.Zlib);
                    // Search(null) lists every image in the package again, so the new image can be
                    // found and selected by its instance text.
                    Search(null); // refresh after adding
                    SelectedItem = FilteredItems.FirstOrDefault(x => x.Instance == instance.ToString());
                    // Name and Path take only the file name, e.g. "C:\art\leaf.png" becomes
                    // "leaf.png".
                    SelectedItem.Name = System.IO.Path.GetFileName(pickerResult.FileName);
                    SelectedItem.Path = System.IO.Path.GetFileName(pickerResult.FileName);
                }
            });
            ImportImage = new GenericUserCommand(() => SelectedItem != null, () =>
            {
                IFilePickerResult pickerResult = Window.GetOpenFilepath(FilePickerOptions.PngFilePicker());
                if (pickerResult.Result)
                {
                    // Instance holds the decimal text written by FindItems, so it parses back to
                    // the same 64-bit value.
                    ulong instance = ulong.Parse(SelectedItem.Instance);
                    // Reuses the image already in the package source when one exists for this
                    // instance; otherwise a new resource is made with that instance, so the
                    // selected key is kept either way.
                    ImageResource img = AppModel.Instance.CurrentDocument.PackageSource.Find(ImageResource.Type, instance)?.Data<ImageResource>() ?? new ImageResource(new ResourceKey(ImageResource.Type, 0x80000000, instance));
                    img.RawImageData = TC.DDS.CompressImage(pickerResult.FileName);
                    AppModel.Instance.CurrentDocument.Package.Add(img, DBPFCompressionType.Zlib);
                    Search(null); // refresh after adding
                    SelectedItem = FilteredItems.FirstOrDefault(x => x.Instance == instance.ToString());
                    SelectedItem.Name = System.IO.Path.GetFileName(pickerResult.FileName);
                    SelectedItem.Path = System.IO.Path.GetFileName(pickerResult.FileName);
                }
            });
            ExportImage = new GenericUserCommand(() => SelectedItem != null, () =>
            {
                // Export reads the data from the package source, unlike the global picker, which
                // uses the item's preview.
                ulong instance = ulong.Parse(SelectedItem.Instance);
                ImageResource resource = AppModel.Instance.CurrentDocument.PackageSource.Find(ImageResource.Type, instance)?.Data<ImageResource>();
                if (resource == null)
                {
                    return;
                }
                FilePickerOptions fpo = FilePickerOptions.PngFilePicker();
                fpo.DefaultFilepath = System.IO.Path.GetFileName(SelectedItem.Name.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                IFilePickerResult pickerResult = Window.GetSaveFilepath(fpo);
                if (pickerResult.Result)
                {
                    // The raw stored data goes to TC.ConvertData tagged "dds", along with the
                    // chosen extension.
                    byte[] data = TC.ConvertData("dds", System.IO.Path.GetExtension(pickerResult.FileName), resource.RawImageData, true);
                    using (var fs = System.IO.File.Create(pickerResult.FileName))
                    {
                        fs.Write(data, 0, data.Length);
                    }
                    UserFileUtil.ShowFile(pickerResult.FileName);
                }
            });
            DeleteImage = new GenericUserCommand(() => SelectedItem != null, () =>
            {
                ulong instance = ulong.Parse(SelectedItem.Instance);
                IResourceHandle resource = AppModel.Instance.CurrentDocument.PackageSource.Find(ImageResource.Type, instance);
                // Nothing happens when the instance is no longer in the package source.
                if (resource != null)
                {
                    AppModel.Instance.CurrentDocument.Package.Remove(resource);
                    Search(null);
                    // After removal, the first remaining image is selected, or null when no images
                    // remain.
                    SelectedItem = FilteredItems.FirstOrDefault();
                }
            });
        }

        public ICommand AddImage
        {
            get => addImage;
            set
            {
                if (object.Equals(addImage, value))
                {
                    return;
                }
                addImage = value;
                IsChanged = true;
                OnPropertyChanged(nameof(AddImage));
            }
        }

        public ICommand ImportImage
        {
            get => importImage;
            set
            {
                if (object.Equals(importImage, value))
                {
                    return;
                }
                importImage = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ImportImage));
            }
        }

        public ICommand ExportImage
        {
            get => exportImage;
            set
            {
                if (object.Equals(exportImage, value))
                {
                    return;
                }
                exportImage = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ExportImage));
            }
        }

        public ICommand DeleteImage
        {
            get => deleteImage;
            set
            {
                if (object.Equals(deleteImage, value))
                {
                    return;
                }
                deleteImage = value;
                IsChanged = true;
                OnPropertyChanged(nameof(DeleteImage));
            }
        }

        protected override IEnumerable<ImageReference> FindItems(string str)
        {
            // The query argument is not used: every image-typed resource is listed, whatever the
            // filter text. Instance is kept as decimal text and Name as 16 hex digits; e.g.
            // instance 255 gives Instance "255" and Name "00000000000000FF".
            return AppModel.Instance.CurrentDocument.PackageSource.FindAllByType(ImageResource.Type)
                .Select(x => new ImageReference()
                {
                    Type = ImageResource.TuningType,
                    Group = x.Group,
                    Instance = x.Instance.ToString(),
                    Name = x.Instance.ToString("X16")
                });
        }
    }
}
