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
    /// This code ignores .SCLS and random (e.g. socks) exceptions,
    /// because .SCLS is a collection of .CASPs (it is its own thing entirely), and 
    /// random exceptions are things that should never be nude (socks, or maybe other things)
    /// </summary>
    public class ShowerNudeCheatCode : BatchResourceEditor
    {
        public override string TitleText
        {
            get
            {
                return "BatchFix_ShowerNudeCheatCode";
            }
        }


        /// <summary>
        /// Look at THIS resource type specifically
        /// </summary>
        public override IEnumerable<uint> ResourceTypes { get { yield return CASPartResource.Type; } }


        /// <summary>
        /// Instance ids of parts that should carry the bathing outfit category instead of having
        /// bathing tags stripped.
        /// </summary>
        private static ulong[] EANudies = new ulong[] {
        0x000000000000198C, // 6540
        0x0000000000001990, // 6544
        0x00000000000019A2, // 6562
        0x00000000000019AE, // 6574
        0x0000000000005635, // 22069
        0x000000000000563A, // 22074
        0x000000000000F3BA  // 62394
        };


        /// <summary>
        /// On a given set of resources of the above type(s), modify resources.
        /// </summary>
        /// <param name="resource_handles"></param>
        /// <param name="p"></param>
        /// <param name="needs_modification"></param>
        public override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification)
        {
            var allowed_body_types = new BodyType[] { 
                BodyType.UpperBody,
                BodyType.LowerBody,
                BodyType.FullBody
            };
            // Any of these tags on a non-listed part marks it for stripping.
            var banned_tags = new TagValue[]{
                TagValue.Appropriateness_Bathing,
                TagValue.OutfitCategory_Bathing,
                TagValue.NudePart_Always,
                TagValue.NudePart_MaleWithBreast,
            };
            // Stripping also drops the situation outfit category, although that tag alone does not
            // select a part.
            var removed_tags = banned_tags.Union(new TagValue[] {
                TagValue.OutfitCategory_Situation,
            }).ToArray();


            // Only upper, lower and full body parts qualify; listed parts qualify when lacking the
            // bathing category, other parts when holding a banned tag.
            var caspartresources = from r in resource_handles.Select(r => new { r, c = p.FetchResource<CASPartResource>(r) })
                                   let body = new { x = r, body = r.c.BodyType }
                                   where allowed_body_types
                                    .Contains(body.body)
                                   let ea_nude = new { body, ea_nude = EANudies.Contains(body.x.r.Instance) }
                                   where (!ea_nude.ea_nude && ea_nude.body.x.c.Tags.Any(x => banned_tags.Contains(x.TagValue)))
                                    || ( ea_nude.ea_nude && 
                                       !ea_nude.body.x.c.Tags.Any(x => x.TagValue == TagValue.OutfitCategory_Bathing))
                                   select body.x.c;

            // Taken before the loop changes tags, because the lazy query re-runs and would exclude
            // parts once they are fixed.
            needs_modification = caspartresources.Any();
            foreach (var casp in caspartresources)
            {
                // A listed part lacking the bathing category gains it; every other selected part
                // loses all removed tags.
                if(EANudies.Contains(casp.Key.Instance)
                    && !casp.Tags.Any(x => x.TagValue == TagValue.OutfitCategory_Bathing)) {
                    casp.Tags.Add(new Tag(TagCategory.OutfitCategory, TagValue.OutfitCategory_Bathing));
                } else {
                    casp.Tags.RemoveAll(x => removed_tags.Contains(x.TagValue));
                }
            }
        }
    }
}
