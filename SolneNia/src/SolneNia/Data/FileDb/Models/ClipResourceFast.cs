/*
 * Reads only a clip's name and skips the rest of the data. The class is read-only, and Write
 * produces nothing.
 */
using System;
using System.Text;
using SolneNia.Data.IO.Core;
using System.IO;
using SolneNia.Data.IO.Util;
using SolneNia.Data.IO.Animation;

namespace SolneNia.Data.FileDb.Models
{
    public class ClipResourceFast : FastResource
    {
        public string clip_name;

        public ClipResourceFast(IResourceKey key) : base(key) { }
        /// <summary>
        /// Uses ClipResource.Type, the same id as the Type field below.
        /// </summary>
        public ClipResourceFast() : this(new ResourceKey(ClipResource.Type)) { }
        public static uint Type = 0x6B20C4F3;

        public string ClipName
        {
            get { return this.clip_name; }
        }

        public override bool ReadOnly
        {
            get { return true; }
        }


        public override void Read(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper r = new BinaryStreamWrapper(stream);
            // Jumps straight to byte 56, where the name's 32-bit length prefix starts.
            stream.Position = 56;

            this.clip_name = r.ReadPascalString(32, Encoding.ASCII, ByteOrder.LittleEndian);
            // Leaves the stream at its end, as if the whole resource had been read.
            stream.Position = stream.Length;
        }


        public override void Write(Stream stream, IReferenceList resources = null)
        {
        }
    }
}
