using SolneNia.Data;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Images;
using System.Linq;

namespace SolneNia.Shared.Common
{
    internal class ConvertRLE2ToLRLETexturesCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            // Requires an open package, because every conversion writes into d.Package.
            if (d?.Package == null) return;

            d.Window.BeginLoading(Resources.Strings.generic_loading, new Action(() =>
            {
                // find all part resources so we can determine hair materials
                var partResources = d.PackageSource.FindAllByType(CASPartResource.Type)
                    .Select(x => x.Data<CASPartResource>()).ToArray();

                // collect these resource types so we can find isolated RLE2 resources
                var textureResourceMaps = partResources
                    .SelectMany(x => new[] { x.ShadowMap, x.EmissionMap, x.NormalMap, x.SpecularMap })
                    .Distinct()
                    .ToArray();

                // determine hair resources
                // we know these are typically non-UI diffuse textures used in hair materials that have an opaque mask
                // this is what we want so we can detect all diffuse textures that can have opacity and should use LRLE
                _ = partResources
                    .Where(x => x.BodyType == BodyType.Hair)
                    .Select(x => x.DiffuseMap.Instance).Distinct();

                // need to grab the hashes for proper comparison
                // converting cache files can cause collections to modify during enumeration
                var all = d.PackageSource.FindAllByType(RLE2ImageResource.Type)
                    .Union(d.PackageSource.FindAllByType(LRLEImageResource.Type))
                    .ToArray();
                for (int i=0; i < all.Length; i++)
                {
                    var key = all[i];
                    // Keys used as shadow, emission, normal or specular maps are skipped.
                    // Everything else from the union is converted, including resources already
                    // typed LRLE.
                    if (!textureResourceMaps.Contains(key))
                    {
                        // A failing texture does not stop the loop; its exception is posted and
                        // the remaining textures still convert.
                        try
                        {
                            // Passes the part whose diffuse map has this instance, or null when no
                            // part uses the texture as its diffuse map.
                            LRLEImageResource.ConvertRLE2toLRLE(key, d.Package, partResources.FirstOrDefault(x => x.DiffuseMap.Instance == key.Instance));
                        }
                        catch (Exception ex)
                        {
                            // rethrow on the UI thread
                            d.Window.BeginInvoke(new Action(() => { throw ex; }));
                        }
                    }
                }

                // The done alert is queued even when some conversions threw.
                d.Window.BeginInvoke(new Action(() =>
                {
                    d.Window.Alert(Resources.Strings.generic_done);
                }));
            }));
        }
    }
}
