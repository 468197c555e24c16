/*
 * These are the base rows for the per-resource metadata tables. ContentMetadata holds the shared
 * columns keyed by instance. ContentMetadata<T> casts the incoming resource to its own type before
 * handing it to the subclass's DoInitialize.
 */
using SolneNia.Data.IO.Core;
using SQLite;

namespace SolneNia.Data.FileDb.Models
{
    public abstract class ContentMetadata
    {
        /// <summary>
        /// Primary key, so a table holds one row per instance id.
        /// </summary>
        [PrimaryKey]
        public long Instance { get; set; }
        public int GameId { get; set; }

        public virtual bool Initialized { get; set; }

        public string PrototypeId { get; set; }
        public string PackageName { get; set; }
        public bool StudioRecolorable { get; set; }
        public int MetadataVersion { get; set; }
        public int PackID { get; set; }

        public abstract void Initialize(PackedResource resource, IResourceProvider resources, params object[] extra);
        /// <summary>
        /// The base version is 10. ObjectContentMetadata and BuyBuildContentMetadataBase override
        /// it with their own numbers.
        /// </summary>
        public virtual int CurrentMetadataVersion()
        {
            return 10;
        }
    }

    public abstract class ContentMetadata<T> : ContentMetadata where T : PackedResource
    {
        protected abstract void DoInitialize(T buy_build, IResourceProvider resources, params object[] extra);

        public override void Initialize(PackedResource resource, IResourceProvider resources, params object[] extra)
        {
            // Passing a resource of any other type throws InvalidCastException here.
            DoInitialize((T)resource, resources, extra);
        }
    }
}
