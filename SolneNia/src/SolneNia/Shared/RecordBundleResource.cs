/*
 * Wraps a RecordBundle as a packed resource with a fixed type id, passing all stream reading and
 * writing straight to the bundle with no bytes of its own.
 */
using System;
using System.IO;
using System.Text.Json.Serialization;
using SolneNia.Core;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
 
namespace SolneNia.Shared
{ 
    public class RecordBundleResource : PackedResource, IDisposable
    { 
        /// <summary>
        /// Without a key, a ResourceKey is built from the static Type id.
        /// </summary>
        public RecordBundleResource() : this(new ResourceKey(Type)) {
        }

        public static uint Type = 0x3EAAA87C;

        private RecordBundle myd = new RecordBundle(DefaultResourceFactory.Instance);
        public RecordBundleResource(IResourceKey key) : base(key)
        { 
        }

        [JsonIgnore]
        public RecordBundle RecordBundle {
            get => myd;
            set {
                if( Equals( myd, value ) ) {
                    return;
                }

                myd = value;
                IsChanged = true;
                OnPropertyChanged( nameof( RecordBundle ) );
            }
        }

        /// <summary>
        /// Fills the current bundle in place, so a read never goes through the RecordBundle setter
        /// and never sets IsChanged.
        /// </summary>
        public override void Read( Stream stream ) {
            RecordBundle.Read( stream );
        }

        public override void Write( Stream stream ) {
            RecordBundle.Write( stream );
        }
    }
}
