using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using System.Xml.Linq;
using SolneNia.TuningEditor.Data.Interfaces;
using SolneNia.ViewModels;

namespace SolneNia.TuningEditor.Models.Document.Elements;

/// <summary>
/// Groups an element's XML children as the fields of one tuple.
/// </summary>
public class TunableTupleElementModel : ElementModel {
    private readonly bool smol;
    private ICommand _AddElement;
    private ObservableCollection<ElementModel> _PotentialElements;

    public TunableTupleElementModel(XElement xe, IElementModel parent) : base(xe, parent) {
        PotentialElements = new();
        // Eight children is the cutoff: a tuple with 8 fields lists all of them, while one with 9
        // hides every field that does not need tuning.
        smol = xe.Elements().Count() <= 8;
        foreach (var elem in xe.Elements()) {
            var x = Create(elem, this);
            if (x.NeedsTuning || x.TuningState?.ToUpper() == "NEEDSTUNING" || smol) {
                Children.Add(x);
            } else {
                PotentialElements.Add(x);
            }
        }
        // The command parameter must be an ElementModel from PotentialElements. It moves into
        // Children, is selected and marks the document changed.
        AddElement = new GenericUserCommand((x) => {
            ElementModel y = (ElementModel)x;
            PotentialElements.Remove(y);
            Children.Add(y);
            OnPropertyChanged(nameof(HasPotentialElements));
            y.IsSelected = true;
            Document?.NotifyDocumentChanged();
        });
    }

    public bool HasPotentialElements => PotentialElements.Any();

    public ICommand AddElement {
        get => _AddElement;
        set {
            if (Equals(_AddElement, value))
                return;
            _AddElement = value;
            IsChanged = true;
            OnPropertyChanged(nameof(AddElement));
        }
    }

    public ObservableCollection<ElementModel> PotentialElements {
        get => _PotentialElements;
        set {
            if (Equals(_PotentialElements, value))
                return;
            _PotentialElements = value;
            IsChanged = true;
            OnPropertyChanged(nameof(HasPotentialElements));
            OnPropertyChanged(nameof(AllElements));
            OnPropertyChanged(nameof(PotentialElements));
        }
    }

    public override bool CanDelete {
        // Large tuples allow deleting even where the base does not.
        get => base.CanDelete || !smol;
    }

    public override IEnumerable<ElementModel> AllElements {
        // Union yields the shown fields first, then the hidden ones, without duplicates.
        get => Children.Union(PotentialElements);
    }

    public override bool MergeExportElement {
        // True only for the TunableVector2 and TunableVector3 classes, which map to Float2 and
        // Float3.
        get => (GetSchemaColumnType() != "Object");
    }

    public override void OnPropertyChanged(string propertyName) {

        base.OnPropertyChanged(propertyName);
    }

    public override void OnChildrenChanged(object sender, NotifyCollectionChangedEventArgs x) {
        // Expands before the base handler runs, and refreshes HasPotentialElements afterwards
        // because an added child may have come from PotentialElements.
        if (Children.Count > 0 && !Loading) IsExpanded = true;
        base.OnChildrenChanged(sender, x);
        OnPropertyChanged(nameof(HasPotentialElements));
    }

    /// <summary>
    /// Does nothing; all fields are created in the constructor.
    /// </summary>
    public override void LoadData(XElement e) {
    }

    public override XElement SaveData() {
        XElement e = new(XName.Get("U"));
        if(!string.IsNullOrWhiteSpace(Name))
            e.Add(new XAttribute(XName.Get("n"), Name));
        return e;
    }

    public override string GetSchemaColumnType() {
        switch (Class) {
            case "TunableVector3":
                return "Float3";
            case "TunableVector2":
                return "Float2";
            default:
                return "Object";
        }
    }

    public override XElement EmitClientBinaryData() {
        XElement? xt = null;
        switch (GetSchemaColumnType()) {
            case "Float2": {
                    // Only TunableElementModel children named x, y and z are read, and missing
                    // ones default to "0.0". Children x=1.5 and y=2 give "1.5,2", while a tuple
                    // with only x=1.5 gives "1.5,0.0".
                    var x = Children.OfType<TunableElementModel>().Where(x => x.Name == "x").Select(x => x.Value).FirstOrDefault() ?? "0.0";
                    var y = Children.OfType<TunableElementModel>().Where(x => x.Name == "y").Select(x => x.Value).FirstOrDefault() ?? "0.0";
                    xt = new(XName.Get("T"),
                        new XAttribute(XName.Get("type"), "Float2"),
                        new XText($"{x},{y}"));
                    if (!string.IsNullOrEmpty(Name))
                        xt.Add(new XAttribute(XName.Get("name"), Name));
                }
                break;
            case "Float3": {
                    var x = Children.OfType<TunableElementModel>().Where(x => x.Name == "x").Select(x => x.Value).FirstOrDefault() ?? "0.0";
                    var y = Children.OfType<TunableElementModel>().Where(x => x.Name == "y").Select(x => x.Value).FirstOrDefault() ?? "0.0";
                    var z = Children.OfType<TunableElementModel>().Where(x => x.Name == "z").Select(x => x.Value).FirstOrDefault() ?? "0.0";
                    xt = new(XName.Get("T"),
                        new XAttribute(XName.Get("type"), "Float3"),
                        new XText($"{x},{y},{z}"));
                    if (!string.IsNullOrEmpty(Name))
                        xt.Add(new XAttribute(XName.Get("name"), Name));
                }
                break;
            default: {
                    xt = new XElement(XName.Get("U"));
                    // Unnamed tuples are tagged type="Object"; named ones carry their name
                    // instead.
                    if (string.IsNullOrEmpty(Name))
                        xt.Add(new XAttribute(XName.Get("type"), "Object"));
                    else
                        xt.Add(new XAttribute(XName.Get("name"), Name));

                    // The schema attribute uses the parent's MappingClass in place of Class
                    // whenever the parent defines one.
                    if (!string.IsNullOrEmpty(Class)) {
                        string schemaType = Class;
                        if (ParentElement?.MappingClass is not null) schemaType = ParentElement.MappingClass;
                        xt.Add(new XAttribute(XName.Get("schema"), schemaType));
                    }
                }
                break;
        }
        return xt;
    }
}
