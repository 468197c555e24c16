/*
 * Extends the resource-key reference with an image picker and a preview. The picker opens with the
 * current image preselected and can replace SelectedItem with the user's choice. LoadData parses
 * the loaded Value as colon-separated hex type, group and instance, then builds an ImageReference
 * from those parts and the p attribute.
 */
using SolneNia.Data.IO.Images;
using SolneNia.Shared;
using SolneNia.Shared.ViewModels.Tuning.Data.Items;
using SolneNia.ViewModels;
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements;

public class ImageReferenceModel : ResourceKeyReferenceModel
{
    public ImageReferenceModel(XElement xe, IElementModel parent) : base(xe, parent)
    {
        ChooseValueCommand = new GenericAsyncUserCommand(async () =>
        {
            var dlg_model = new ImagePickerViewModel();

            if (SelectedImageItem != null)
            {
                // A match in the local list wins. The global list is searched only when the local
                // list has no image with this instance.
                var local_img = dlg_model.Local.FilteredItems.FirstOrDefault(x => x.Instance == SelectedImageItem.Instance);
                if (local_img != null)
                {
                    dlg_model.SelectedPicker = dlg_model.Local;
                    dlg_model.Local.SelectedItem = local_img;
                }
                else
                {
                    var global_img = dlg_model.Global.FilteredItems.FirstOrDefault(x => x.Instance == SelectedImageItem.Instance);
                    if (global_img != null)
                    {
                        dlg_model.SelectedPicker = dlg_model.Global;
                        dlg_model.Global.SelectedItem = global_img;
                    }
                }
            }

            if (await Document.Window.PickTuningImage(dlg_model)) SelectedItem = dlg_model.SelectedItem;
        });
    }

    public ImageReference SelectedImageItem => SelectedItem as ImageReference;
    public Sims4Image ImagePreview => SelectedImageItem?.Preview;
    public string DisplayPath => SelectedItem?.Path ?? "";
    /// <summary>
    /// Checks Display rather than DisplayPath, so a blank Display gives an empty name even when a
    /// path is set.
    /// </summary>
    public string ShortName => string.IsNullOrWhiteSpace(Display) ? "" : System.IO.Path.GetFileName(DisplayPath);

    public override void OnPropertyChanged(string propertyName)
    {
        base.OnPropertyChanged(propertyName);

        // Bindings on the preview and Display are refreshed whenever Value changes, since both
        // depend on the selected image.
        if (propertyName == nameof(Value))
        {
            OnPropertyChanged(nameof(ImagePreview));
            OnPropertyChanged(nameof(Display));
        }
    }

    public override void LoadData(XElement e)
    {
        base.LoadData(e);
        var parts     = Value.Split(':');
        // For example, "0000000A:00000001:00000000000000FF" gives Type 10, Group 1 and Instance
        // "255", and Name keeps the hex text. A Value with fewer than three parts, or with text
        // that is not hex, throws here.
        var reference = new ImageReference { Type = Convert.ToUInt32(parts[0], 16), Group = Convert.ToUInt32(parts[1], 16), Instance = Convert.ToUInt64(parts[2], 16).ToString(), Name = parts[2], Path = e.Attribute("p")?.Value ?? "" };
        SelectedItem = reference;
        OnPropertyChanged(nameof(ImagePreview));
    }
}
