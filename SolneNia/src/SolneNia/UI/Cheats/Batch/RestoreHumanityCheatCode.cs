using System;
using System.Collections.Generic;
using System.Linq;

using SolneNia.Data.IO;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;

namespace SolneNia.UI.Cheats.Batch
{
    /// <summary>
    /// Adds a human occult tag to every CAS part that carries no occult-category tag, so parts
    /// already tagged for any occult type are left untouched.
    /// </summary>
    public class RestoreHumanityCheatCode : BatchResourceEditor
    {
        public override string TitleText
        {
            get
            {
                return "BatchFix_RestoreHumanityCheatCode";
            }
        }

        /// <summary>
        /// Look at THIS resource type specifically
        /// </summary>
        public override IEnumerable<uint> ResourceTypes { get { yield return CASPartResource.Type; } }


        /// <summary>
        /// On a given set of resources of the above type(s), modify resources.
        /// </summary>
        /// <param name="resource_handles"></param>
        /// <param name="p"></param>
        /// <param name="needs_modification"></param>
        public override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification)
        {
            // Parts are fetched inside a lazy query, so each enumeration below (Any, then foreach)
            // fetches and filters again.
            var caspartresources = from r in resource_handles.Select(r => new { r, c = p.FetchResource<CASPartResource>(r) })
                                   let body = new { x = r, body = r.c.BodyType }
                                   // Make sure we don't have any occult tags left so we don't
                                   // overwrite new occult info with old occult info
                                   let tags = from t in body.x.c.Tags
                                              where t.Category != TagCategory.Occult
                                              select t
                                   where tags.Count() == body.x.c.Tags.Count // no occult tags
                                   select body.x.c;

            // Must be computed before tags are added; afterwards no part would pass the filter and
            // this would report false.
            needs_modification = caspartresources.Any();
            foreach (var casp in caspartresources)
            {
                // Safe to add inside the loop only because the filtered part is a different object
                // from the enumerated list's source collection of handles.
                casp.Tags.Add(new Tag(TagCategory.Occult, TagValue.Occult_Human));
            }
        }
    }
}
