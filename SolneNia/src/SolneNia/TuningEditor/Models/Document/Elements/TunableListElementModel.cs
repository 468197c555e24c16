/*
 * Models a tunable list whose items are all built from one template XML element. The constructor
 * takes the first child element as that template, seeds items from a comma-separated default
 * attribute and numbers them. Items are added through AddCommand or by pasting. Each change to
 * Children renumbers the items, expands the node and reports Added, Removed or Default to the
 * owning document. Saving writes only an L element with an optional n name, while
 * ShouldSaveChildElement lets every child be written too.
 */
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using System.Xml.Linq;
using System.Xml.XPath;
using SolneNia.TuningEditor.Data.Interfaces;
using SolneNia.TuningEditor.Models.Document;
using SolneNia.ViewModels;

namespace SolneNia.TuningEditor.Models.Document.Elements;

public class TunableListElementModel : ElementModel {

    private ICommand _AddCommand;

    public TunableListElementModel(XElement xe, IElementModel parent) : base(xe, parent) {
        AddCommand = new GenericUserCommand(() => {
            var t = Create(new(TemplateItem), this);
            Children.Add(t);
            t.IsSelected = true;
        });

        // xe must have at least one child element, since First throws on an empty sequence. Each
        // new item is then created from a fresh copy of this template.
        TemplateItem = new(xe.Elements().First());

        // A default of "a,b" yields two items with values a and b, labelled [1] and [2] by
        // NumberElements below; a blank or missing default leaves the list empty.
        string? tv = xe.Attribute("default")?.Value;
        if (!string.IsNullOrWhiteSpace(tv)) {
            foreach(string v in tv?.Split(',')!) {
                TunableElementModel x = Create(new(TemplateItem), this) as TunableElementModel;
                x.Value = v;
                Children.Add(x);
            }
        }

        NumberElements();

    }

    public ICommand AddCommand {
        get => _AddCommand;
        set {
            if (Equals(_AddCommand, value)) 
                return;
            _AddCommand = value;
            IsChanged = true;
            OnPropertyChanged(nameof(AddCommand));
        }
    }

    public XElement TemplateItem { get; }

    public override bool ExportClientBinary { 
        get {
            return base.ExportClientBinary || TemplateItem.Attribute("export_modes")?.Value.Split(',').Contains("client_binary") == true;
        }
    }

    /// <summary>
    /// SortedChildren is reset to Children, so display order follows the Children collection. Move,
    /// Replace and Reset actions are reported as Default.
    /// </summary>
    public override void OnChildrenChanged(object sender, NotifyCollectionChangedEventArgs x) {
        SortedChildren = Children;
        NumberElements();
        if (Children.Count > 0 && !Loading) IsExpanded = true;
        ElementModelChangeType type = ElementModelChangeType.Default;
        switch(x.Action) {
            case NotifyCollectionChangedAction.Add:
                type = ElementModelChangeType.Added;
                break;
            case NotifyCollectionChangedAction.Remove:
                type = ElementModelChangeType.Removed;
                break;
        }
        Document?.NotifyDocumentChanged();
        Document.OnElementChildrenChanged(this, type);
        OnPropertyChanged(nameof(FilteredChildren));
    }

    public void NumberElements() {
        int i = 1;
        foreach (var x in Children) {
            // With Display "Traits", the second item is labelled "Traits [2]"; numbering restarts
            // at 1 on every call.
            x.ListElementName = $"{Display} [{i++}]";
        }
    }

    public override void LoadData(XElement e) {
        // Only drops the existing items; nothing here reads e.
        Children.Clear();
    }
    public override XElement SaveData() {
        XElement e = new(XName.Get("L"));
        if(!string.IsNullOrWhiteSpace(Name))
            e.Add(new XAttribute(XName.Get("n"), Name));
        return e;
    }

    public override bool ShouldSaveChildElement(ElementModel child) {
        return true;
    }

    public override string GetSchemaColumnType() {
        return "Vector";
    }

    public override XElement EmitClientBinaryData() {
        XElement xl = new(XName.Get("L"));
        // Unnamed lists, and lists sitting directly under a variant, carry type="Vector" instead
        // of a name.
        if (string.IsNullOrEmpty(Name) || ParentElement is TunableVariantElementModel) {
            xl.Add(new XAttribute(XName.Get("type"), GetSchemaColumnType()));
        } else
            xl.Add(new XAttribute(XName.Get("name"), Name));
        return xl;
    }

    public override bool CanPaste(XElement xml) {
        if (xml.Name.LocalName == "L" && base.CanPaste(xml)) return true;
        // XML that is not a whole list is tested against a throwaway item built from the template,
        // so a single item can be pasted into the list.
        return Create(new(TemplateItem), this).CanPaste(xml);
    }

    public override void Paste(XElement xml) {
        if (xml.Name.LocalName == "L" && base.CanPaste(xml)) {
            base.Paste(xml);
            return;
        }
        // A pasted item is appended as a new child, which renumbers the items through
        // OnChildrenChanged. XML the template item rejects is ignored.
        ElementModel x = Create(new(TemplateItem), this);
        if (x.CanPaste(xml)) {
            x.Paste(xml);
            Children.Add(x);
        }
    }
}
