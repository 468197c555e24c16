using System.Xml.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements;

/// <summary>
/// Fallback model that adds no behaviour to ElementModel.
/// </summary>
public class DefaultElementModel : ElementModel
{
    public DefaultElementModel(XElement xe, IElementModel parent) : base(xe, parent)
    {
    }

    /// <summary>
    /// Holds no value, so nothing is loaded, saved or exported.
    /// </summary>
    public override void LoadData(XElement e)
    {
    }

    public override XElement SaveData() => null;

    public override XElement EmitClientBinaryData() => null;
}
