/*
 * Adapts a TuningEditorItem into a tuning document source.
 */
using System.Xml.Linq;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.TuningEditor.Models.Document;

namespace SolneNia.TuningEditor.Models;

public class TuningEditorItemSource : ITuningDocumentSource
{
    public TuningEditorItemSource(TuningEditorItem item)
    {
        Item = item;
    }

    public TuningEditorItem Item { get; set; }

    /// <summary>
    /// Parses a new XDocument on each access; only Document guards a null Item, PackID does not.
    /// </summary>
    public XDocument Document =>
        Item == null ? null : XDocument.Parse(Item.TuningResource.XmlText);

    public PackID PackID => Item.PackID;
}
