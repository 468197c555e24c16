using System.Xml.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements;

/// <summary>
/// Marks a child to remove; InstanceElementModel drops any inherited child with the same name.
/// </summary>
public class DeleteElementModel : ElementModel
{
    public DeleteElementModel(XElement xe, IElementModel parent) : base(xe, parent)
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
