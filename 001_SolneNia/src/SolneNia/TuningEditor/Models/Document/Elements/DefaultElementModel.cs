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
}
