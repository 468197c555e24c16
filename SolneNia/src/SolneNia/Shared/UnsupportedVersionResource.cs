/*
 * UnknownResource that also keeps a version and a type name, so that ToString gives, for example,
 * "Foo (unsupported v3)".
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Shared
{
    public class UnsupportedVersionResource : UnknownResource
    {
        private readonly string type;

        public UnsupportedVersionResource(IResourceKey key, uint version, string type)
            : base(key)
        {
            Version = version;
            this.type = type;
        }

        public uint Version { get; }

        public override string ToString() => $"{type} (unsupported v{Version})";
    }
}
