/*
 * Edits a reference to a localized string table entry: the element's Value holds the hex instance
 * id and its Comment holds the entry name. Choosing through the picker, or clearing, sets
 * SelectedItem, and that writes Value and Comment. A change to Value from elsewhere is turned back
 * into a SelectedItem by parsing the hex id and looking it up in the string repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Xml.Linq;
using SolneNia.TuningEditor.Data;
using SolneNia.ViewModels;

namespace SolneNia.TuningEditor.Models.Document.Elements;

public class TunableLocalizedStringModel : TunableElementModel {
    public TunableLocalizedStringModel(XElement xe, IElementModel parent) : base(xe, parent) {
        ChooseValueCommand = new GenericAsyncUserCommand(async() => {
            StringPickerViewModel dlg_model = new();
            
			// Preselects the current entry in the local list. Only if it is absent there does it
			// try the global list, switching the picker to global mode when the entry is found.
			dlg_model.Local.SelectedItem = dlg_model.Local.FilteredItems.FirstOrDefault(x => x.Instance == SelectedItem?.Instance);
			if(dlg_model.Local.SelectedItem is null) {
				dlg_model.Global.SelectedItem = dlg_model.Global.FilteredItems.FirstOrDefault(x => x.Instance == SelectedItem?.Instance);
				if(dlg_model.Global.SelectedItem is not null) dlg_model.SelectedMode = dlg_model.Global;
			}

			if(await Document.Window.PickTuningInstance(dlg_model)) {
                SelectedItem = dlg_model.SelectedItem as ITuningReferenceItem;
            }
        });
        ClearValue = new GenericUserCommand(() => SelectedItem = new TuningEditor.Data.StringTableEntryReference() { Instance = "0x0", Name = null });
    }

    private ITuningReferenceItem _SelectedItem;
    public ITuningReferenceItem SelectedItem {
        get => _SelectedItem;
        set {
            if (Equals(_SelectedItem, value))
                return;
            _SelectedItem = value;
            IsChanged = true;
            OnPropertyChanged(nameof(HasValue));
            OnPropertyChanged(nameof(Text));
            OnPropertyChanged(nameof(SelectedItem));
        }
    }

    public ICommand ChooseValueCommand { get; }
    public ICommand LocateReferenceCommand { get; }
    public ICommand ClearValue { get; }

    /// <summary>
    /// False for null or the "0x0" instance that Clear stores.
    /// </summary>
    public bool HasValue => SelectedItem is not null && SelectedItem.Instance?.ToUpper() != "0X0";

    public string Text {
        get {
            return SelectedItem?.Name;
        }
    }

    public IStringTableRepository StringTableRepository => TuningEditorData.StringRepository;

    public IEnumerable<StringTableEntryReference> Values => StringTableRepository.FindAll();

    public override void OnPropertyChanged(string propertyName) {
        base.OnPropertyChanged(propertyName);
        switch(propertyName) {
            case nameof(SelectedItem):
                Value = SelectedItem?.Instance;
                // An entry with a null name still yields an empty Comment, so Comment becomes null
                // only when there is no entry at all.
                Comment = SelectedItem is null ? null : SelectedItem.Name ?? "";
                OnPropertyChanged(nameof(Text));
                break;
            case nameof(Value):
                // Skipped when Value already matches the selected instance, which keeps the Value
                // written in the SelectedItem branch above from being looked up again.
                if (Value != SelectedItem?.Instance)
					LocateReference(Value);
                break;
        }
    }

	private void LocateReference(string x) {
		uint instance = 0;
        try {
            // "0x1A2B" becomes "1a2b" and parses to 6699. Any failure, including null input,
            // leaves instance at 0.
            instance = Convert.ToUInt32(x.ToLower().Replace("0x", ""), 16);
        } catch (Exception) {

        }
        var item = StringTableRepository.Find(instance);
        // An id that is not in the repository still becomes a selection, with the id formatted as
        // eight hex digits, e.g. 0x00001A2B, and an empty name.
        if(item is null) {
			item = new StringTableEntryReference();
			item.Instance = $"0x{instance:X8}";
			item.Name = "";
		}
		SelectedItem = item;
	}
}
