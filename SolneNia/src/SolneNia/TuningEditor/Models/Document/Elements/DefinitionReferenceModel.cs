/*
 * Holds a reference to an object definition by its instance number and keeps SelectedItem, Value,
 * Comment, the display text and a buy/build thumbnail in step. The picker sets SelectedItem, and
 * the OnPropertyChanged override then copies it into Value and looks up the thumbnail. A Value
 * that differs from the selection runs LocateReferenceCommand instead. That command builds a new
 * reference from the current document's package or the global files, and the new reference flows
 * back through SelectedItem.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Images;
using SolneNia.Shared;
using SolneNia.TuningEditor.Data;
using SolneNia.ViewModels;
using System;
using System.Linq;
using System.Windows.Input;
using System.Xml.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements;

public class DefinitionReferenceModel : TunableElementModel
{
    private ITuningReferenceItem _selectedItem;
    private string               _selectedItemText;
    private Sims4Image           _selectedItemThumbnail;

    public DefinitionReferenceModel(XElement xe, IElementModel parent) : base(xe, parent)
    {
        LocateReferenceCommand = new GenericUserCommand(x => true, x =>
        {
            var instance = 0UL;

            // A parameter that is not a base-10 unsigned number string leaves instance at 0, and
            // the search below still runs with it.
            try
            {
                instance = Convert.ToUInt64((string)x, 10);
            }
            catch (Exception)
            {
            }

            // The current document's package is searched first and the global files only when it
            // has no match. If neither matches, Name stays null.
            var resource = AppModel.Instance.CurrentDocument.PackageSource.Find(ObjectDefinitionResource.Type, instance)?.Data<ObjectDefinitionResource>()
                           ?? AppModel.Instance.GlobalFiles.Find(ObjectDefinitionResource.Type, instance)?.Data<ObjectDefinitionResource>();
            SelectedItem = new DefinitionReference
            {
                Instance = instance.ToString(),
                Name = resource?.DisplayName
            };
        });

        ChooseValueCommand = new GenericAsyncUserCommand(async () =>
        {
            var dlg_model = new DefinitionPickerViewModel();

            if (await Document.Window.PickTuningInstance(dlg_model)) SelectedItem = dlg_model.SelectedItem;
        });
    }

    public ITuningReferenceItem SelectedItem
    {
        get => _selectedItem;
        set
        {
            if (Equals(_selectedItem, value)) return;
            _selectedItem = value;
            IsChanged     = true;
            OnPropertyChanged();
        }
    }

    public ICommand ChooseValueCommand { get; }

    public ICommand LocateReferenceCommand { get; }

    public string SelectedItemText
    {
        get => _selectedItemText;
        private set
        {
            if (string.Equals(_selectedItemText, value, StringComparison.Ordinal)) return;
            _selectedItemText = value;
            IsChanged         = true;
            OnPropertyChanged();
        }
    }

    public Sims4Image SelectedItemThumbnail
    {
        get => _selectedItemThumbnail;
        private set
        {
            if (Equals(_selectedItemThumbnail, value)) return;
            _selectedItemThumbnail = value;
            IsChanged              = true;
            OnPropertyChanged();
        }
    }

    public override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        switch (propertyName)
        {
            case nameof(SelectedItem):
                Value   = SelectedItem?.Instance;
                Comment = SelectedItem?.Name;
                // Clearing the selection leaves the previous thumbnail and text in place.
                if (SelectedItem != null)
                {
                    // Among all global thumbnails with this instance, the one with the highest
                    // group wins, and the result is null when none exists. ulong.Parse throws if
                    // Instance is not a decimal string.
                    var thumb = AppModel.Instance.GlobalFiles.FindAll(BuyBuildThumbnailResource.Type, null, ulong.Parse(SelectedItem.Instance)).OrderByDescending(y => y.Group).Select(y => y.Data<BuyBuildThumbnailResource>()).FirstOrDefault();
                    SelectedItemThumbnail = thumb;
                    SelectedItemText      = SelectedItem.Name;
                }

                break;
            case nameof(Value):
                // A Value set from SelectedItem equals its Instance, so the assignment above does
                // not re-enter the lookup. Any other Value triggers it.
                if (Value != SelectedItem?.Instance)
                {
                    LocateReferenceCommand.Execute(Value);
                }

                break;
        }
    }

    public override string GetSchemaColumnType()
    {
        return "UInt32";
    }
}
