/*
 * Reads and writes a resource tagged "LITE" that holds a list of lights and a list of occluders.
 * After the tag and version come a size field, two one-byte counts, and a 16-bit occluder size.
 * Each light then fills a fixed 128-byte slot that starts with its type code, and the occluders
 * follow back to back. Inconsistent sizes and non-zero padding are logged, and reading carries on.
 * Assigning a different value to Lights, Occluders or Version sets IsChanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Logging;

namespace SolneNia.Data.IO.BuyBuild.Lights
{
    public class LightResource : LinkedResource, IVersionResource
    {
        public LightResource(IResourceKey key) : base(key)
        {
            // New resources start at version 4, which is also what WriteData emits until Version
            // is changed.
            Version = 4;
            Lights = new List<Light>();
            Occluders = new List<Occluder>();
        }

        /// <summary>
        /// Builds a key from the static Type value so a resource can be created without one.
        /// </summary>
        public LightResource() : this(new ResourceKey(Type))
        {

        }

        public static uint Type = 0x3B4C61D;

        private List<Light> lights;

        public List<Light> Lights
        {
            get => lights;
            set
            {
                // Equals on the lists compares references, so changing items inside the current
                // list does not set IsChanged.
                if (Equals(lights, value))
                    return;

                lights = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Lights));
            }
        }

        private List<Occluder> occluders;

        public List<Occluder> Occluders
        {
            get => occluders;
            set
            {
                if (Equals(occluders, value))
                    return;

                occluders = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Occluders));
            }
        }

        protected override string Tag {
            get => "LITE";
        }

        private uint version;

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

        public override void ReadData(Stream stream, IReferenceList references)
        {
            var reader = new BinaryStreamWrapper(stream);

            ReadTag(stream);
            // Version is assigned before CheckVersion runs, so the check sees the value from the
            // stream.
            Version = reader.ReadUInt32();

            this.CheckVersion(8, 4);

            uint size = reader.ReadUInt32();
            byte number_of_lights = reader.ReadByte();
            byte number_of_occluders = reader.ReadByte();

            // For example, 2 lights and 1 occluder must give 4 + 2 * 128 + 1 * 14 = 274. A
            // mismatch is only logged.
            if (size != (4 + number_of_lights * 128 + number_of_occluders * 14))
            {
                BRADATOLog.Instance.Log(new InvalidDataException("Light resource has bad light counts"));
            }

            // This 16-bit field must equal 14 per occluder, for example 42 for three occluders.
            if (reader.ReadUInt16() != (number_of_occluders * 14))
            {
                BRADATOLog.Instance.Log(new InvalidDataException("Light resource has bad occluder counts"));
            }

            Lights = new List<Light>();
            for (int i = 0; i < number_of_lights; i++)
            {
                // The 128-byte slot is counted from the type code. Whatever the subclass leaves
                // unread is consumed as padding, so the next light starts on the slot boundary.
                long light_start_position = stream.Position;
                var new_light = Light.CreateLight(reader.ReadInt32());
                new_light.Read(stream);

                long number_of_bytes_to_read = light_start_position + 128 - stream.Position;
                byte[] bytes = reader.ReadBytes((int)number_of_bytes_to_read);

                // A separate log entry is written for each non-zero padding byte.
                for (int x = 0; x < number_of_bytes_to_read; x++)
                {
                    if (bytes[x] != 0x00)
                    {
                        BRADATOLog.Instance.Log(new InvalidDataException("Light resource has data in padding bytes"));
                    }
                }

                Lights.Add(new_light);
            }

            Occluders = new List<Occluder>();
            for (int i = 0; i < number_of_occluders; i++)
            {
                // Occluders have no padding slot; each one starts where the previous Read stopped.
                var occluder = new Occluder();

                occluder.Read(stream);

                Occluders.Add(occluder);
            }
        }

        public override void WriteData(Stream stream, IReferenceList references)
        {
            var writer = new BinaryStreamWrapper(stream);

            WriteTag(stream);
            writer.Write(Version);

            // Each count is written as a single byte, so a list must stay at or below 255 entries.
            // The cast keeps only the low 8 bits.
            int number_of_lights = Lights.Count;
            int size_of_lights = number_of_lights * 128;

            int number_of_occluders = Occluders.Count;

            // Same formula that ReadData checks: 4, plus 128 per light, plus 14 per occluder.
            writer.Write((uint)(4 + size_of_lights + (number_of_occluders * 14)));
            writer.Write((byte)number_of_lights);
            writer.Write((byte)number_of_occluders);
            writer.Write((ushort)(number_of_occluders * 14));

            foreach (var light in Lights)
            {
                long start_position = stream.Position;

                // The type code comes from the light's runtime type, so it always matches the
                // class that will be created again on read.
                writer.Write(light.LightType);

                light.Write(stream);

                long bytes_written = stream.Position - start_position;

                // Padding is written as 4-byte zero integers. For example, 100 bytes already
                // written gives 28 / 4 = 7 zero ints, which ends the slot at exactly 128.
                long number_of_bytes_to_add = 128 - bytes_written;
                long number_of_int_to_add = number_of_bytes_to_add / 4;

                for (int i = 0; i < number_of_int_to_add; i++)
                    writer.Write(0);
            }

            foreach (var occluder in Occluders)
            {
                occluder.Write(stream);
            }
        }
    }
}
