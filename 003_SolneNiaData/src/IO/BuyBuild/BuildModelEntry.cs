/*
 * Reads and writes one fixed entry: a 16-bit value U1 followed by a resource key, both through
 * BinaryStreamWrapper in that order, without using the resources list.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    public class BuildModelEntry : Serializable
    {
        public BuildModelEntry()
        {
            // Key starts as a fresh ResourceKey because Read passes this existing object to
            // ReadITG rather than assigning a new one.
            Key = new ResourceKey();
        }

        public ushort U1 { get; set; }
        public IResourceKey Key { get; set; }

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper reader = new BinaryStreamWrapper(stream);

            U1 = reader.ReadUInt16();
            reader.ReadITG(Key);
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);
            writer.Write(U1);
            writer.WriteITG(Key);
        }
    }
}
