/*
 * Builds the root node of a tuning instance. The constructor first adds children from each tuning
 * root named in the comma-separated parents attribute, and a later definition replaces an earlier
 * child of the same name. It then adds the instance's own elements, where a Deleted entry removes
 * the children with its name instead of being added. LoadData reads Instance and InstanceName from
 * the s and n attributes, and changing either notifies the document. Children are filtered to the
 * selected group unless the first group is selected, which shows them all.
 */
using SolneNia.Data.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements;

public class InstanceElementModel : ElementModel, ITuningRoot
{
    private ulong  _instance;
    private string _instanceName;

    public InstanceElementModel(XElement xe, IElementModel parent) : base(xe, parent)
    {
        // Blank entries are dropped, so "A, ,B" yields the parents A and B.
        foreach (var parent_desc in (xe.Attribute("parents")?.Value ?? "").Split(',').Select(x => x.Trim()).Where(x => !string.IsNullOrEmpty(x)).ToArray())
        {
            var root_desc_model = new TuningRootDescriptionModel(parent_desc);

            foreach (var desc_ele in root_desc_model.TuningDescription.Elements())
            {
                var desc_ele_name = desc_ele.Attribute("name")?.Value;
                if (desc_ele.Name.LocalName == "Deleted")
                    continue;

                // It's possible that a tuning specifies a child of a root it's using as a parent again
                // In that case, we need to replace the child with the new one
                foreach (var overridden_child in Children.Where(x => x.Name == desc_ele_name).ToArray())
                {
                    Children.Remove(overridden_child);
                }

                Children.Add(Create(desc_ele, this));
            }
        }

        // Own elements are appended after every parent element without replacing any, so a
        // same-named child stays twice unless a Deleted entry removes it.
        foreach (var ele in xe.Elements())
        {
            var element = Create(ele, this);
            // A Deleted entry removes every child added so far whose Name matches, inherited ones
            // included, and is not kept itself.
            if (element is DeleteElementModel)
            {
                foreach (var child in Children.ToArray())
                {
                    if (child.Name == element.Name)
                        Children.Remove(child);
                }
            }
            else
                Children.Add(element);
        }

        // InstanceName starts as the class name until LoadData replaces it.
        InstanceName   = Class;
        Module         = xe.Attribute("module")?.Value;
        InstanceType   = xe.Attribute("instance_type")?.Value;
        IsExpanded     = true;
    }

    public override IEnumerable<ElementModel> FilteredChildren => base.FilteredChildren.Where(x =>
                                                                                                  Document.SelectedGroup == (Document.Groups.FirstOrDefault()) ||
                                                                                                  x.Group == Document.SelectedGroup);

    public override bool ExportClientBinary => Children.Any(x => x.ExportClientBinary);

    public override string Name => InstanceName;

    public string    Module          { get; }
    public string    InstanceType    { get; }
    /// <summary>
    /// Recomputed on each read as the 24-bit FNV hash of InstanceType.
    /// </summary>
    public uint      SimDataGroup    => FNV.Hash24(InstanceType);

    public ulong Instance
    {
        get => _instance;
        set
        {
            if (_instance == value) return;
            _instance = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public string InstanceName
    {
        get => _instanceName;
        set
        {
            if (string.Equals(_instanceName, value, StringComparison.Ordinal)) return;
            _instanceName = value;
            IsChanged     = true;
            OnPropertyChanged(nameof(Name));
            OnPropertyChanged();
        }
    }

    public override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        // Renaming or renumbering the instance marks the whole document as changed. The null check
        // lets this run on a node that has no Document.
        if (propertyName is nameof(Instance) or nameof(InstanceName))
            Document?.NotifyDocumentChanged();
    }

    private int ElementSorter(ElementModel x, ElementModel y)
    {
        return string.Compare(x.Display, y.Display, StringComparison.Ordinal);
    }

    public override void LoadData(XElement e)
    {
        // A missing s attribute gives instance 0, and a non-numeric value makes ulong.Parse throw.
        Instance     = ulong.Parse(e.Attribute("s")?.Value ?? "0");
        InstanceName = e.Attribute("n")?.Value ?? string.Empty;
    }

    public override XElement SaveData() => new XElement(XName.Get("I"),
                                                        new XAttribute(XName.Get("c"), Class),
                                                        new XAttribute(XName.Get("i"), InstanceType),
                                                        new XAttribute(XName.Get("m"), Module),
                                                        new XAttribute(XName.Get("n"), Name),
                                                        new XAttribute(XName.Get("s"), Instance));

    public override XElement EmitClientBinaryData() => new XElement(XName.Get("I"),
                                                                    new XAttribute(XName.Get("name"), Name),
                                                                    new XAttribute(XName.Get("schema"), Class),
                                                                    new XAttribute(XName.Get("type"), "Object"));
}
