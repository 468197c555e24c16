/*
 * Shows one enum member as "name = value", using the name and enum_value attributes read once in
 * the constructor. It carries no tunable data, so it needs no tuning, loads and saves nothing, and
 * is left out of client binary export.
 */
using System.Xml.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements;

public class EnumItemElementModel : ElementModel
{
    private readonly string enum_name;
    private readonly string enum_value;

    public EnumItemElementModel(XElement xe, IElementModel parent) : base(xe, parent)
    {
        enum_name  = xe.Attribute("name")?.Value;
        enum_value = xe.Attribute("enum_value")?.Value;
    }

    public override string Display => enum_name + " = " + enum_value;

    public override bool NeedsTuning => false;

    public override bool ExportClientBinary => false;

    public override void LoadData(XElement e)
    {
    }

    public override XElement SaveData()
    {
        return null;
    }

    public override XElement EmitClientBinaryData()
    {
        return null;
    }
}
