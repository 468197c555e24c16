/*
 * Picker over every image that IconRepository returns, with an ExportImage command that writes the
 * selected image's preview data to a file the user chooses and then shows that file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using SolneNia.Data.IO.Images;
using ImageReference = SolneNia.Shared.ViewModels.Tuning.Data.Items.ImageReference;
using SolneNia.Util;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    public class GlobalImagePickerViewModel : EditorPickerViewModel<ImageReference>
    {
        private ICommand exportImage;

        public GlobalImagePickerViewModel()
        {
            Title = "All";
            FilterText = string.Empty;
            Tooltip = "Includes all images in this package, packages in the same folder, and packages in your game files..";
            ExportImage = new ViewModels.GenericUserCommand(() => SelectedItem != null, () =>
            {
                // Without preview data there is nothing to export, so the command ends silently.
                Sims4Image img = SelectedItem.Preview;
                if(img == null)
                {
                    return;
                }
                FilePickerOptions fpo = FilePickerOptions.PngFilePicker();
                // Backslashes become the platform separator before GetFileName, so only the last
                // path segment is proposed; e.g. a name "ui\icons\leaf.png" gives "leaf.png".
                fpo.DefaultFilepath = System.IO.Path.GetFileName(SelectedItem.Name.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                IFilePickerResult pickerResult = Window.GetSaveFilepath(fpo);
                if (pickerResult.Result)
                {
                    // TC.ConvertData receives "dds" and the chosen extension, e.g. ".png", and
                    // File.Create then overwrites any existing file at that path.
                    byte[] data = TC.ConvertData("dds", System.IO.Path.GetExtension(pickerResult.FileName), img.RawImageData, true);
                    using(var fs = System.IO.File.Create(pickerResult.FileName))
                    {
                        fs.Write(data, 0, data.Length);
                    }
                    UserFileUtil.ShowFile(pickerResult.FileName);
                }
            });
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

        public Shared.ViewModels.Tuning.Data.Interfaces.IIconrepository IconRepository => TuningEditorData.IconRepository;

        protected override IEnumerable<ImageReference> FindItems(string x)
        {
            ImageReference[] allItems = IconRepository.FindAll().ToArray();
            // Case-insensitive match against the name joined to the instance text, so a query may
            // span both: name "Leaf" with instance "42" gives "leaf42", which "F4" matches. A null
            // or empty query returns everything.
            return !string.IsNullOrEmpty(x) ? allItems.Where(y => (y.Name.ToLower() + y.Instance.ToString()).Contains(x.ToLower())).ToArray() : allItems.ToArray();
        }
    }
}
