/*
 * Links a tuning field to a CAS part. The picker command or LoadData sets SelectedItem, and the
 * OnPropertyChanged override then copies the part's Instance into Value and its name into Comment.
 * LoadData lets the base class read Value first, then searches every part in the repository for
 * that instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Xml.Linq;
using SolneNia.TuningEditor.Data;
using SolneNia.ViewModels;

namespace SolneNia.TuningEditor.Models.Document.Elements;

public class CASPartReferenceModel : TunableElementModel
{
    private CASPartReference value_data;

    public CASPartReferenceModel(XElement xe, IElementModel parent) : base(xe, parent)
    {
        ChooseValueCommand = new GenericAsyncUserCommand(async () =>
            {
                var dlg_model = new CASReferencePickerViewModel();

                // SelectedItem changes only when the dialog reports a confirmed choice.
                if (await Document.Window.PickTuningInstance(dlg_model)) SelectedItem = dlg_model.SelectedItem;
            }
        );
    }

    public ICASPartRepository CASRepository => TuningEditorData.CASPartRepository;
    public IEnumerable<CASPartReference> Values => CASRepository.FindAll();

    public CASPartReference SelectedItem
    {
        get => value_data;
        set
        {
            if (Equals(value_data, value)) return;
            value_data = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public ICommand ChooseValueCommand { get; }

    public override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        if (propertyName == nameof(SelectedItem))
        {
            Value   = SelectedItem?.Instance;
            // A selected part with no name gives an empty comment, while no selection sets Comment
            // to null.
            Comment = SelectedItem == null ? null : SelectedItem.Name ?? "";
        }
    }

    public override void LoadData(XElement e)
    {
        base.LoadData(e);
        // If no part matches and nothing was selected before, the setter returns early, so Value
        // keeps what the base class loaded.
        SelectedItem = Values.FirstOrDefault(x => x.Instance == Value);
    }
}
