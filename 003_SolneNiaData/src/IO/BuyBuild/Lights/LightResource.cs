/*
 * Reads and writes a tagged resource that holds a list of lights followed by a list of occluders.
 * The header carries a version, a size field, one-byte light and occluder counts, and an occluder
 * data size. Each light then takes a fixed 128-byte record that starts with its int32 type id; the
 * occluders follow with no padding. Header mismatches and nonzero padding are only logged, so
 * reading continues past them.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.Collections.Generic;
using System.IO;
using SolneNia.Logging;

namespace SolneNia.Data.IO.BuyBuild.Lights
{
    public class LightResource : LinkedResource
    {
        /// <summary>
        /// Type id used for the key of a resource built with the parameterless constructor.
        /// </summary>
        public static uint Type = 0x03B4C61D;

        private uint version;
        private List<Light> lights;
        private List<Occluder> occluders;

        public LightResource(IResourceKey key) : base(key)
        {
            // New resources start at version 4; ReadData replaces it with the stored value without
            // checking it.
            version = 4;
            lights = new List<Light>();
            occluders = new List<Occluder>();
        }

        public LightResource() : this(new ResourceKey(Type))
        {
        }

        public uint Version
        {
            get { return version; }
            set
            {
                if (value == version) return;
                version = value;
                OnPropertyChanged();
            }
        }

        public List<Light> Lights
        {
            get { return lights; }
            set
            {
                if (Equals(value, lights)) return;
                lights = value;
                OnPropertyChanged();
            }
        }

        public List<Occluder> Occluders
        {
            get { return occluders; }
            set
            {
                if (Equals(value, occluders)) return;
                occluders = value;
                OnPropertyChanged();
            }
        }

        protected override string Tag
        {
            get { return "LITE"; }
        }

        public override void ReadData(Stream stream, IReferenceList references)
        {
            var reader = new BinaryStreamWrapper(stream);
            ReadTag(stream);
            version = reader.ReadUInt32();
            var sizeInBytes = reader.ReadUInt32();
            var lightCount = reader.ReadByte();
            var occluderCount = reader.ReadByte();
            // The expected size is 4 plus 128 per light plus 14 per occluder. For 2 lights and 1
            // occluder that is 4 + 256 + 14 = 274.
            if (sizeInBytes != 4 + lightCount * 128 + occluderCount * 14)
                BRADATOLog.Instance.Log(new InvalidDataException("Light resource has bad light counts"));
            var occluderDataSizeInBytes = reader.ReadUInt16();
            if (occluderDataSizeInBytes != occluderCount * 14)
                BRADATOLog.Instance.Log(new InvalidDataException("Light resource has bad occluder counts"));

            lights = new List<Light>();
            for (int i = 0; i < lightCount; i++)
            {
                // The record start is kept so the unused tail of the 128 bytes can be worked out
                // after the subclass has read its fields.
                var lightStart = stream.Position;

                var type = reader.ReadInt32();
                // The id picks the concrete subclass; an unknown id throws and stops the whole
                // read.
                var light = Light.CreateLight(type);
                light.Read(stream, references);

                // skip the reserved bytes at the end
                long reservedBytes = lightStart + 128 - stream.Position;
                byte[] reserved = reader.ReadBytes((int)reservedBytes);
                for (long j = 0; j < reservedBytes; j++)
                {
                    if (reserved[j] != 0)
                        BRADATOLog.Instance.Log(new InvalidDataException("Light resource has data in padding bytes"));
                }
                lights.Add(light);
            }
            occluders = new List<Occluder>();
            for (int i = 0; i < occluderCount; i++)
            {
                var occluder = new Occluder();
                occluder.Read(stream, references);
                occluders.Add(occluder);
            }
        }

        public override void WriteData(Stream stream, IReferenceList references)
        {
            var writer = new BinaryStreamWrapper(stream);

            WriteTag(stream);
            writer.Write(version);

            var lightCount = lights.Count;
            var occluderCount = occluders.Count;

            // The counts are written as single bytes, so the header can describe at most 255
            // lights and 255 occluders.
            writer.Write((uint)(4 + lightCount * 128 + occluderCount * 14));
            writer.Write((byte)lightCount);
            writer.Write((byte)occluderCount);
            writer.Write((ushort)(occluderCount * 14));

            foreach (var light in lights)
            {
                var startPosition = stream.Position;

                writer.Write(light.LightType);
                light.Write(stream, references);

                // light data must be padded with zeros to 128 bytes
                var endPosition = stream.Position;
                var lightSize = endPosition - startPosition;
                var paddingCount = 128 - lightSize;

                // Each Write(0) counts as a four-byte int, hence the division by four. A light
                // that used 64 bytes gets 64 padding bytes from 16 writes.
                var padding = paddingCount / 4;
                for (int i = 0; i < padding; i++)
                {
                    writer.Write(0);
                }
            }

            foreach (var occluder in occluders)
            {
                occluder.Write(stream);
            }
        }
    }
}
