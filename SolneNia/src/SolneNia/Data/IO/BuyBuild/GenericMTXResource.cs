/*
 * Handles a record whose body is only the version number and the shared common block, with Read
 * and Write mirroring each other.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.IO;

namespace SolneNia.Data.IO.BuyBuild
{
    public class GenericMTXResource : BuyBuildSwatchResource
    {
        public static uint Type = 0xAC03A936;

        public GenericMTXResource() : this(new ResourceKey(Type))
        { }

        public GenericMTXResource(IResourceKey key) : base(key)
        {
        }

        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);
            Version = r.ReadUInt32();
            // Checked before the common block is parsed.
            this.CheckVersion(1, 0);
            Common.Read(stream);
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);
            w.Write(Version);
            Common.Write(stream);
        }
    }
}
