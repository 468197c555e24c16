/*
 * Behaves exactly like ImageReferenceModel and adds only a distinct type with the same
 * constructor.
 */
using System.Xml.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements;

public class LargeImageReferenceModel : ImageReferenceModel
{
    public LargeImageReferenceModel(XElement xe, IElementModel parent) : base(xe, parent)
    {
    }
}
