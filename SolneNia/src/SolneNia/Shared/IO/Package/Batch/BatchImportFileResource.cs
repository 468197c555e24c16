using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;

namespace SolneNia.Shared.IO.Package.Batch
{
    /// <summary>
    /// A resource of the warehouse's batch import from files: the class mapped to the file name's
    /// key, filled from the file only when the package writes it (images and XML in the form the
    /// batch export writes them, any other file as the resource's own bytes), then dropped from the
    /// cache.
    /// </summary>
    public class BatchImportFileResource : PackedResource, ITemporaryResource
    {
        private readonly PackedResource resource;
        private readonly string filepath;

        public BatchImportFileResource(PackedResource resource, string filepath) : base(resource.Key)
        {
            this.resource = resource;
            this.filepath = filepath;
        }

        public override void Write(Stream stream)
        {
            string ext = Path.GetExtension(filepath);
            if (resource is Sims4Image image)
            {
                image.RawImageData = TC.ConvertData(ext, image.Extension, File.ReadAllBytes(filepath), image.RequiresAlpha);
            }
            else if (resource is XmlResource xml && ext.ToLower() == ".xml")
            {
                xml.XmlText = File.ReadAllText(filepath);
            }
            else
            {
                using (FileStream file = File.OpenRead(filepath))
                    resource.Read(file);
            }
            resource.Write(stream);
        }
    }
}
