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
}
