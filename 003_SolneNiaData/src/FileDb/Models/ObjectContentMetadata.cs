/*
 * Builds an object's metadata row from its catalog resource. It then looks up the object
 * definition with the same group and instance to add the object's name and price.
 */
using System;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.FileDb.Models
{
    public class ObjectContentMetadata : ContentMetadata<ObjectCatalogResource>
    {
        public uint NameKey { get; set; }
        public uint DescKey { get; set; }
        public uint CatalogFlags { get; set; }
        public uint CategoryFlags { get; set; }
        public string ObjectName { get; set; }
        public uint Price { get; set; }

        protected override void DoInitialize(ObjectCatalogResource buy_build, IResourceProvider resources, params object[] extras)
        {
            NameKey = buy_build.Common.NameHash;
            DescKey = buy_build.Common.DescriptionHash;
            PrototypeId = buy_build.PrototypeId.ToString("X16");
            CatalogFlags = buy_build.Common.DevCategoryFlags;
            CategoryFlags = buy_build.Unused2.Value;

            // Uses the same group and instance as the catalog entry, with the type switched to the
            // object definition. When no definition is found, the name and price stay unset.
            var objDef = resources.Find(ObjectDefinitionResource.Type, buy_build.Key.Group, buy_build.Key.Instance);
            if (objDef != null)
            {
                var objDefResource = objDef.Data<ObjectDefinitionResource>();
                ObjectName = objDefResource.Name;
                // A price the definition leaves empty counts as 0.
                Price = objDefResource.SimoleonPrice ?? 0;
            }

            // Cast through short, so a pack id above 32767 wraps to a negative number.
            PackID = (short)buy_build.Common.PackID;
        }

        /// <summary>
        /// Object rows use version 2 in place of the base 10.
        /// </summary>
        public override int CurrentMetadataVersion()
        {
         	return 2;
        }
    }}
