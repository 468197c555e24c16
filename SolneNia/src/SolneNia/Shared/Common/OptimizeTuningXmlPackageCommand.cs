/*
 * Strips every XML comment from each XML resource in the open document's warehouse and rewrites it
 * without indentation or line formatting. The document is loaded from the resource's text,
 * cleaned, saved to a memory stream and read back into the same resource. A failure on one
 * resource is shown as an exception and the loop moves on to the next.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace SolneNia.Shared.Common
{
    public class OptimizeTuningXmlPackageCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            if (d?.Warehouse == null)
            {
                return;
            }

            foreach (var resource in d.Warehouse.Resources)
            {
                if (!resource.IsXml)
                {
                    continue;
                }
                try
                {
                    using MemoryStream nOut = new MemoryStream(Encoding.UTF8.GetBytes(resource.XmlData.XmlText));
                    using MemoryStream nInput = new();
                    XDocument xml = XDocument.Load(nOut);
                    // The comments are gathered into a list before removal, so the descendant walk
                    // is not changed while it runs.
                    xml.DescendantNodes().Where(x => x is XComment).Cast<XComment>().ToList().ForEach(x => x.Remove());
                    xml.Save(nInput, SaveOptions.DisableFormatting);
                    using StreamReader nReader = new StreamReader(new MemoryStream(nInput.ToArray()), Encoding.UTF8, true);
                    resource.XmlData.XmlText = nReader.ReadToEnd();
                }
                catch (Exception ex)
                {
                    d.Window.ShowException(ex);
                }
            }
        }
    }
}
