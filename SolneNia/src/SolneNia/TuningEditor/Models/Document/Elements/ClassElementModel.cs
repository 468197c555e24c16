/*
 * Builds a node whose children come from each child element that is not Deleted. It loads no data.
 * It saves only its name, as a C element with an n attribute, and exports that name as a U
 * element.
 */
using System.Linq;
using System.Xml.Linq;
using SolneNia.Util;

namespace SolneNia.TuningEditor.Models.Document.Elements;

public class ClassElementModel : ElementModel
{
    public ClassElementModel(XElement xe, IElementModel parent) : base(xe, parent)
    {
        foreach (var ele in xe.Elements().Where(x => x.Name.LocalName != "Deleted")
                              .Select(x => Create(x, this)))
            Children.Add(ele);
    }

    public override string Display => Name.SplitCamelCase();

    public override void LoadData(XElement e)
    {
    }

    public override XElement SaveData()
    {
        return new XElement(XName.Get("C"), new XAttribute(XName.Get("n"), Name));
    }

    public override XElement EmitClientBinaryData()
    {
        return new XElement(XName.Get("U"), new XAttribute(XName.Get("name"), Name));
    }
}
