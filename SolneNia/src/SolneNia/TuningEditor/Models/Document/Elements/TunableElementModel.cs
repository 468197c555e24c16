/*
 * Base model for a tuning element that holds one text value. The constructor reads default, type
 * and binary_type from the schema element. LoadData and SaveData move Value, Comment and Path to
 * and from "T" elements, while EmitClientBinaryData writes the formatted value with either a name
 * or a schema column type. Every real Value change marks the element changed, raises NeedsTuning,
 * IsDefaultValue and Value, and the Value notification tells the document it changed.
 */
using SolneNia.TuningEditor.Data;
using System;
using System.Linq;
using System.Xml.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements;

public class TunableElementModel : ElementModel
{
    public TunableElementModel(XElement xe, IElementModel parent)
        : base(xe, parent)
    {
        string text = xe.Attribute(XName.Get("default"))?.Value;
        // A default of "0x0" is widened to eight hex digits, and a default of "None" means no
        // default at all.
        if (text == "0x0") text = "0x00000000";
        DefaultValue = text;

        if (DefaultValue == "None") DefaultValue = null;
        Value = DefaultValue;

        Type = xe.Attribute(XName.Get("type"))?.Value;
        BinaryType = xe.Attribute(XName.Get("binary_type"))?.Value;
    }

    public string DefaultValue { get; }

    /// <summary>
    /// An element counts as needing tuning if it differs from its default or sits in a list;
    /// NEEDSTUNING elements also count when not default or when their name contains "BRADATO".
    /// </summary>
    public override bool NeedsTuning =>
        TuningState?.ToUpper() == "NEEDSTUNING" && (!IsDefaultValue || Name.ToUpper().Contains("BRADATO")) ||
        Value != DefaultValue || Parent is TunableListElementModel;

    public bool IsDefaultValue => Value == DefaultValue;

    public bool HasType => !string.IsNullOrEmpty(Type);
    string _value;
    string _path;
    string _comment;

    public string Value
    {
        get => _value;
        set
        {
            if (string.Equals(_value, value, StringComparison.Ordinal)) return;
            // Null and empty count as the same value, so switching between them raises nothing.
            if (string.IsNullOrEmpty(_value) && string.IsNullOrEmpty(value)) return;

            _value = value;
            IsChanged = true;
            // NeedsTuning and IsDefaultValue depend on Value, so they are announced along with it.
            OnPropertyChanged(nameof(NeedsTuning));
            OnPropertyChanged(nameof(IsDefaultValue));
            OnPropertyChanged(nameof(Value));
        }
    }

    public string Path
    {
        get => _path;
        set
        {
            if (string.Equals(_path, value, StringComparison.Ordinal)) return;
            _path = value;
            IsChanged = true;
            OnPropertyChanged("Path");
        }
    }

    public string Comment
    {
        get => _comment;
        set
        {
            if (string.Equals(_comment, value, StringComparison.Ordinal)) return;
            _comment = value;
            IsChanged = true;
            OnPropertyChanged("Comment");
        }
    }

    public string Type { get; }

    public string BinaryType { get; }

    public override void OnPropertyChanged(string propertyName)
    {
        base.OnPropertyChanged(propertyName);
        if (propertyName == "Value")
        {
            Document?.NotifyDocumentChanged();
        }
    }

    public override void LoadData(XElement e)
    {
        // Only the first text node counts; a blank or missing one restores DefaultValue.
        var val = e.Nodes().OfType<XText>().Select(x => x.Value).FirstOrDefault();

        if (!string.IsNullOrWhiteSpace(val))
        {
            Value = val;
        }
        else
        {
            Value = DefaultValue;
        }

        Comment = e.Nodes().OfType<XComment>().Select(x => x.Value).FirstOrDefault();
        Path = e.Attribute(XName.Get("p"))?.Value;
    }

    public override XElement SaveData()
    {
        // A null Value is saved as empty text; p, n and the comment are written only when
        // nonempty, so LoadData reads the same Path and Comment back.
        var xe = new XElement(XName.Get("T"), new XText(Value ?? string.Empty));
        if (!string.IsNullOrEmpty(Path))
            xe.Add(new XAttribute(XName.Get("p"), Path));
        if (!string.IsNullOrEmpty(Name))
            xe.Add(new XAttribute(XName.Get("n"), Name));
        if (!string.IsNullOrEmpty(Comment))
            xe.Add(new XComment(Comment));
        return xe;
    }

    /// <summary>
    /// Fallback text used by FormatValue when Value is null, e.g. an int inside a
    /// TunableLocalizedString gives "0x00000000" while a plain int gives "0".
    /// </summary>
    public string DefaultForType() => Type switch
    {
        "ResourceKey" => "00000000-00000000-0000000000000000",
        "float" => "0.0",
        "str" => "",
        "int" or "bool" when Class == "TunableLocalizedString" => "0x00000000",
        "int" or "bool" => "0",
        _ when Class == "TunableReference" => "0",
        _ => DefaultValue ?? string.Empty
    };

    public virtual string FormatValue()
    {
        return Type switch
        {
            "ResourceKey" => Value?.Replace(":", "-").ToUpper().Replace("2F7D0004", "00B2D882") ?? DefaultForType(),
            "bool" when Value == "True" => "1",
            "bool" => "0",
            _ => Value ?? DefaultForType(),
        };
    }

    public override string GetSchemaColumnType()
    {
        // A uint32 binary type overrides every type-based mapping below.
        if (BinaryType != null && BinaryType == "uint32")
        {
            return "UInt32";
        }

        return Type switch
        {
            "ResourceKey" => "ResourceKey",
            "float" => "Single",
            "str" => "String",
            "bool" => "Boolean",
            "int" when Class == "TunableLocalizedString" => "LocalizationKey",
            "int" => "Int32",
            _ when Class == "TunableReference" => "TableSetReference",
            _ when Class == "TunableExistance" => "Boolean",
            _ => Type,
        };
    }

    public override XElement EmitClientBinaryData()
    {
        var xe = new XElement(XName.Get("T"), new XText(FormatValue()));
        // Named elements outside a variant are emitted with their name; unnamed ones and variant
        // children carry the schema column type instead.
        if (!string.IsNullOrEmpty(Name) && Parent is not TunableVariantElementModel)
            xe.Add(new XAttribute(XName.Get("name"), Name));
        else
            xe.Add(new XAttribute(XName.Get("type"), GetSchemaColumnType()));
        return xe;
    }

    public override bool HasKeyword(string keyword)
    {
        // Value is lower-cased before the substring test, so the keyword is expected in lower
        // case.
        return base.HasKeyword(keyword) || (Value?.ToLower().Contains(keyword) ?? false);
    }
}
