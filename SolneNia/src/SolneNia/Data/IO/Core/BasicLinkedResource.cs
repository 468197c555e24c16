using System.IO;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.Core
{
    /// <summary>
    /// A general purpose wrapper class that allows you to implement support for simple linked resources
    /// without messing with the details of serialization.
    /// </summary>
    [CategoryOrder("Linked Resource", 10000)]
    public abstract class BasicLinkedResource : LinkedResource
    {
        protected BasicLinkedResource(IResourceKey key) : base(key) { }

        protected BasicLinkedResource(uint type) : base(type) { }

        /// <summary>
        /// Holds the whole raw block. It must be non-null before WriteData is called.
        /// </summary>
        public byte[] Data { get; set; }

        public override void WriteData(Stream stream, IReferenceList references)
        {
            stream.Write(this.Data, 0, this.Data.Length);
        }

        public override void ReadData(Stream stream, IReferenceList references)
        {
            // Consumes the entire block, which satisfies the serializer's check that the read
            // position ends at the block length.
            this.Data = new byte[stream.Length - stream.Position];
            stream.ReadExactly(this.Data);
        }
    }
}
