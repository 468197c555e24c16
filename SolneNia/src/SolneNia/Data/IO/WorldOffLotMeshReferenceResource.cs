/*
 * Holds one resource key that is stored in the stream after a 32-bit version number. Read and
 * Write use the same order: the version first, then the key in TGI form. Both property setters do
 * nothing when the value is unchanged. Otherwise they set IsChanged and raise a property-change
 * notification, and this also happens when Read assigns them.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Util;
using System.IO;

namespace SolneNia.Data.IO
{
    public class WorldOffLotMeshReferenceResource : PackedResource, IVersionResource
    {
        public static uint Type = 0xA227BCF;

        private ResourceKey lotFootprint;
        private uint version;

        public WorldOffLotMeshReferenceResource(IResourceKey key)
            : base(key)
        {
            // Read passes this existing object to ReadTGI and never reassigns it, so it has to
            // exist before the first Read.
            LotFootprint = new ResourceKey();
        }

        public WorldOffLotMeshReferenceResource()
            : this(new ResourceKey(Type))
        {

        }

        public ResourceKey LotFootprint
        {
            get => lotFootprint;
            set
            {
                if (Equals(lotFootprint, value))
                    return;

                lotFootprint = value;
                IsChanged = true;
                OnPropertyChanged(nameof(LotFootprint));
            }
        }

        public uint Version
        {
            get => version;
            set
            {
                if (version == value)
                    return;

                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }
        public override void Read(Stream stream)
        {
            var br = new BinaryStreamWrapper(stream);

            Version = br.ReadUInt32();
            // The stored version is assigned before this check runs, so a rejected stream may
            // already have changed Version and IsChanged.
            this.CheckVersion(1);

            // The key is read in place into the current LotFootprint object.
            br.ReadTGI(LotFootprint);
        }

        public override void Write(Stream stream)
        {
            var wr = new BinaryStreamWrapper(stream);

            wr.Write(Version);

            wr.WriteTGI(LotFootprint);
        }
    }
}
