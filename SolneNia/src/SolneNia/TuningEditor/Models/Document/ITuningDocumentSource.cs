/*
 * Supplies an XML tuning document together with its pack ID.
 */
using SolneNia.Data.IO.BuyBuild;
using System.Xml.Linq;

namespace SolneNia.TuningEditor.Models.Document
{
    public interface ITuningDocumentSource
    {
        XDocument Document { get; }
        PackID PackID { get; }
    }
}
