/*
 * Edits a reference to another tuning instance, keeping the element's Value as the instance id and
 * Comment as its display name. SelectedItem is built lazily from Value and Comment; when no name
 * is known, it consults the tuning reference repository filtered by Type and ClassRestriction.
 * Setting SelectedItem writes both values back through OnValueChanged. ChooseValueCommand picks an
 * instance from a filtered picker. CustomizeCommand copies the referenced tuning, with any
 * matching SimData, into the current package under a new name and points the reference at the
 * copy.
 */
using System.Linq;
using System.Windows.Input;
using System.Xml.Linq;
using BRADATO;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.Resources;
using SolneNia.Shared;
using SolneNia.TuningEditor.Data;
using SolneNia.TuningEditor.Data.Interfaces;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Warehouse;
using Serilog;

namespace SolneNia.TuningEditor.Models.Document.Elements;

public class TunableReferenceModel : TunableElementModel {

    public TunableReferenceModel(XElement xe, IElementModel parent) : base(xe, parent) {
        ClassRestriction = xe.Attribute("class_restriction")?.Value;
        ChooseValueCommand = new GenericAsyncUserCommand(async () => {
            TuningPickerViewModel dlg_model = new(Type, ClassRestriction);
            // Preselection in the picker matches by name, not by instance.
            dlg_model.SelectedItem = dlg_model.FilteredItems.FirstOrDefault(x => x.Name == SelectedItemName);
            if (await Document.Window.PickTuningInstance(dlg_model)) {
                SelectedItem = dlg_model.SelectedItem;
            }
        });
        CustomizeCommand = new GenericUserCommand(async () => {
            TuningDocumenter docCreator = new(AppModel.Instance.Settings.TuningPreferences);
                       
            // A null name means the user cancelled, and nothing is changed.
            string? new_name = await Document.Window.GetNewTuningName(SelectedItem.Name);           
            if (new_name == null) return;
            
            // Searches the current document's resources for the referenced tuning by comparing the
            // instance's string form with Value. The copy below is made only when none is found
            // there.
            var tunable = AppModel.Instance.CurrentDocument.Warehouse.Resources.Where(x => x.IsTuning && x.Key.Instance.ToString() == Value).Select(x => x.XmlData as TuningResourceBase).FirstOrDefault();
            if (tunable == null) {
                if(SelectedItem.Metadata is null)
                    SelectedItem = LookupValue(forceLookup: true);
                await AppModel.Instance.CurrentDocument.Window.BeginLoading(Strings.generic_loading, () => {
                    CombinedTuning.ExtractTuningResources(new[] { SelectedItem }, false, true).ContinueWith(tsk => {
                        // A failed extraction is shown to the user, and no copy is made.
                        if (tsk.Exception != null) {
                            Document.Window.ShowException(tsk.Exception);
                            return;
                        }
                        TuningResourceBase tun = tsk.Result.FirstOrDefault();
                        if (tun is null) return;

                        docCreator.DocumentInstanceNode(new[] { tun! });
                        TuningResourceBase copy = tun.Copy();
                        copy.Name = new_name;
                        // Package and selection changes are run on the window's thread.
                        Document.Window.BeginInvoke(() => {
                            AppModel.Instance.CurrentDocument.Package.Add(copy, DBPFCompressionType.Zlib);
                            SimDataResource sdr = AppModel.Instance.GlobalFiles.Find<SimDataResource>(tun.Key.Instance!);
                            if (sdr is not null) {
                                sdr = sdr.Copy();
                                sdr.Name = new_name;
                                // The SimData copy takes the tuning copy's instance, so the two
                                // stay paired by key.
                                sdr.Key.Instance = copy.Key.Instance;
                                AppModel.Instance.CurrentDocument.Package.Add(sdr, DBPFCompressionType.Zlib);
                            }
                            SelectedItem = new TuningReference() {
                                Instance = copy.Key.Instance.ToString(),
                                Name = copy.Name
                            };
                        });
                    });
                   
                });
            }
        });
    }

    public string? ClassRestriction { get; }
    private TuningReference? _SelectedItem;
    public TuningReference? SelectedItem {
        get {
            // While the field is null, each read calls LookupValue and caches its result.
            if(_SelectedItem is null) {
                var i = LookupValue();
                _SelectedItem = i;
            }
            return _SelectedItem;
        }
        set {
            if (Equals(_SelectedItem, value))
                return;
            _SelectedItem = value;
            IsChanged = true;
            OnPropertyChanged(nameof(HasSelectedItem));
            OnPropertyChanged(nameof(SelectedItemName));
            OnPropertyChanged(nameof(CanCustomize));
            OnPropertyChanged(nameof(SelectedItem));
        }
    }

    public bool HasSelectedItem {
		get {
            if (SelectedItem is null)
                return false;
            var s = SelectedItem;
            // Instance must parse as a non-zero decimal number, so "0", empty text or hex text
            // count as no selection.
            return ulong.TryParse(s.Instance, out var v) && v != 0;
        }
    }

    public string SelectedItemName {
        get {
            if (SelectedItem is not null) return SelectedItem.Name;
            return "[None]";
        }
    }

    public ICommand ChooseValueCommand { get; }
    public ICommand CustomizeCommand { get; }
    public ICommand LocateReferenceCommand { get; }

    public ITuningReferenceRepository TuningReferenceRepository {
		get {
			return TuningEditorData.TuningReferenceRepository;
		}
	}

	public bool CanCustomize {
        get {
            return ulong.TryParse(SelectedItem?.Instance, out var v) && v != 0;
        }
    }

    protected virtual TuningReference? LookupValue(bool forceLookup = false) {
		var r = CreateTuningReference();
		// A reference already named by Comment is used as is. Otherwise, or when forced, the
		// repository is searched for a matching instance, with the unnamed reference as the
		// fallback.
		if (string.IsNullOrWhiteSpace(r.Name) || forceLookup) {
			r = TuningReferenceRepository.FindAll(Type, ClassRestriction).FirstOrDefault(y => y.Instance == Value) ?? CreateTuningReference();
		}
		return r;
	}

	private TuningReference? CreateTuningReference() {
		TuningReference? r = new() { Instance = Value };
		if (!string.IsNullOrWhiteSpace(Comment)) r.Name = Comment;
		return r;
	}

	public override void OnPropertyChanged(string propertyName) {
		switch (propertyName) {
			case nameof(SelectedItem):
				// Value and Comment are written before base.OnPropertyChanged runs for
				// SelectedItem.
				OnValueChanged(SelectedItem);
				OnPropertyChanged(nameof(HasSelectedItem));
				OnPropertyChanged(nameof(SelectedItemName));
				break;
		}
		base.OnPropertyChanged(propertyName);
	}

	protected virtual void OnValueChanged(TuningReference? x) {
		if (x is null) {
			// A null selection is replaced by an empty reference. Assigning it re-enters this
			// method through the setter, this time with a non-null item.
			SelectedItem = new();
			return;
		} else {
			Comment = x is null ? null : x.Name;
			Value = x?.Instance;
		}
	}

	public override bool HasKeyword(string keyword) {
		if (!base.HasKeyword(keyword)) {
			// When the base search finds nothing, it falls back to a match on the lowercased
			// selected name.
			if (SelectedItemName?.ToLower().Contains(keyword) == true)
				return true;
			return false;
		}
		return true;
	}
}
