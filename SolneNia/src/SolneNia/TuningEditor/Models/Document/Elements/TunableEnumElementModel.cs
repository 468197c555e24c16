/*
 * Tunable element whose value is a name from an enum, looked up in the EnumRepository by the
 * element's type attribute. The constructor caches that enum's name-to-value map and a sorted list
 * of names, limited to names starting with dynamic_entries_prefix when one is given.
 * FilteredValues narrows the list by the current text and is re-announced on each Value change.
 * Saving writes the name, while EmitClientBinaryData writes the mapped value.
 */
using SolneNia.TuningEditor.Data;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements;

public class TunableEnumElementModel : TunableElementModel
{
    public TunableEnumElementModel(XElement xe, IElementModel parent) : base(xe, parent)
    {
        EnumType = xe.Attribute("type").Value;
        // The cast requires the repository to be an EnumRepository, since Map is read from it.
        var er = (EnumRepository) EnumRepository;
        this.prefix = xe.Attribute("dynamic_entries_prefix")?.Value?.ToLower();

        // An unknown enum type leaves EnumMap and _values null and HasValues false.
        if (er.Map.TryGetValue(this.EnumType, out var val))
        {
            EnumMap = val;
            // Prefix matching ignores case, e.g. prefix "Buff_" keeps "buff_Happy" but drops
            // "Mood_Sad".
            _values = new ObservableCollection<string>(val.Select(x => x.Key).Where(x => string.IsNullOrWhiteSpace(this.prefix) || (x.ToLower().StartsWith(this.prefix))).OrderBy(x => x));
            HasValues = true;
        }
    }

    private readonly ObservableCollection<string> _values;
    private readonly string prefix;

    public IEnumRepository EnumRepository => TuningEditorData.EnumRepository;


    public Dictionary<string, string> EnumMap { get; }

    public string EnumType { get; }

    public bool HasValues { get; }

    public IList<string> Values => _values;
    /// <summary>
    /// Blank text or "INVALID" in any case shows every name; otherwise only names containing the
    /// text, case-insensitively, ordered by Value.CompareTo(name).
    /// </summary>
    public IEnumerable<string> FilteredValues => Values.Where(x => string.IsNullOrWhiteSpace(Value) || Value.ToUpper() == "INVALID" || x.ToLower().Contains(Value.ToLower())).OrderBy(x => (Value ?? string.Empty).CompareTo(x));

    public override void OnPropertyChanged(string propertyName)
    {
        base.OnPropertyChanged(propertyName);

        if (propertyName == "Value")
        {
            OnPropertyChanged("FilteredValues");
        }
    }

    public override string GetSchemaColumnType()
    {
        if (base.BinaryType != null)
        {
            return base.GetSchemaColumnType();
        }

        // Without a binary_type the enum column is always Int64.
        return "Int64";
    }

    public override XElement SaveData()
    {
        // Unlike the base SaveData, the element is named "E" and no path attribute is written.
        var xe = new XElement(XName.Get("E"), new XText(Value ?? string.Empty));
        if (!string.IsNullOrEmpty(Name))
            xe.Add(new XAttribute(XName.Get("n"), Name));
        if (!string.IsNullOrEmpty(Comment))
            xe.Add(new XComment(Comment));
        return xe;
    }

    public override XElement EmitClientBinaryData()
    {
        var xe = new XElement(XName.Get("T"));
        if (!String.IsNullOrEmpty(Name) && Parent is not TunableVariantElementModel)
            xe.Add(new XAttribute(XName.Get("name"), Name));
        else
            xe.Add(new XAttribute(XName.Get("type"), GetSchemaColumnType()));

        var val = Value;
        if (string.IsNullOrEmpty(val))
        {
            val = DefaultValue;
        }

        // An empty Value falls back to DefaultValue; a name absent from the map leaves the emitted
        // element without text.
        if (EnumMap != null && !string.IsNullOrEmpty(val) && EnumMap.ContainsKey(val))
            xe.Add(new XText(EnumMap[val]));
        return xe;
    }
}
