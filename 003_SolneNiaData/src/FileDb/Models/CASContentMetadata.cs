/*
 * Fills a CAS part's metadata row from the parsed CASPartResource, copying its key, name,
 * prototype, body type, LOD presence, display index and pack id.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using System.Linq;
using SQLite;

namespace SolneNia.Data.FileDb.Models
{
    public class CASContentMetadata : ContentMetadata<CASPartResource>
    {
        /// <summary>
        /// Indexed, so rows can be found by body type through an index rather than a table scan.
        /// </summary>
        [Indexed]
        public int BodyType { get; set; }

        public string Name { get; set; }
        public bool HasLods { get; set; }
        public int SecondaryDisplayIndex { get; set; }

        protected override void DoInitialize(CASPartResource resource, IResourceProvider resources, params object[] extra)
        {
            // The key's unsigned instance is stored as the signed primary key, and the cast keeps
            // the bits.
            Instance = (long)resource.Key.Instance;
            Name = resource.Name;
            // Stored as 16-digit uppercase hex text; for example, 0x1A becomes 000000000000001A.
            PrototypeId = resource.PrototypeId.ToString("X16");
            BodyType = (int)resource.BodyType;
            // True when the part has at least one LOD entry.
            HasLods = resource.Lods.Any();
            SecondaryDisplayIndex = resource.SecondaryDisplayIndex;
            // The value is cast through short, so a pack id above 32767 wraps to a negative number
            // before it is widened to int.
            PackID = (short)resource.PackID;
        }
    }
}
