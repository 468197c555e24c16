/*
 * Holds one occluder record of a light resource: a type value, an origin, a normal, two axis
 * vectors and a pair offset. Read and Write handle them in that fixed order with no padding or
 * length prefix, so the next record starts right after PairOffset. Each setter ignores an equal
 * value and otherwise raises a change notification for the matching property name.
 */
using System;
using System.IO;
using System.Numerics;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild.Lights
{
    public class Occluder : Serializable
    {
        private OccluderType type;

        public OccluderType Type
        {
            get {
                return type;
            }

            set
            {
                if (type == value)
                    return;

                type = value;
                OnPropertyChanged(nameof(Type));
            }
        }

        private Vector3 origin;

        public Vector3 Origin
        {
            get {
                return origin;
            }

            set {
                if (origin == value)
                    return;

                origin = value;
                OnPropertyChanged(nameof(Origin));
            }
        }

        private Vector3 normal;

        public Vector3 Normal
        {
            get {
                return normal;
            }

            set {
                if (normal == value)
                    return;

                normal = value;
                OnPropertyChanged(nameof(Normal));
            }
        }

        private Vector3 x_axis;

        public Vector3 XAxis
        {
            get {
                return x_axis;
            }

            set {
                if (x_axis == value)
                    return;

                x_axis = value;
                OnPropertyChanged(nameof(XAxis));
            }
        }

        private Vector3 y_axis;

        public Vector3 YAxis
        {
            get {
                return y_axis;
            }

            set {
                if (y_axis == value)
                    return;

                y_axis = value;
                OnPropertyChanged(nameof(YAxis));
            }
        }

        /// <summary>
        /// This backing field belongs to PairOffset, and its notification uses the name PairOffset.
        /// </summary>
        private float offset;

        public float PairOffset
        {
            get {
                return offset;
            }

            set {
                if (offset == value)
                    return;

                offset = value;
                OnPropertyChanged(nameof(PairOffset));
            }
        }

        public override void Read(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);

            // An enum cast does not check the value, so a code that OccluderType does not name is
            // kept as is and written back unchanged.
            Type = (OccluderType)reader.ReadUInt32();
            Origin = reader.DeserializeVector3();
            Normal = reader.DeserializeVector3();
            XAxis = reader.DeserializeVector3();
            YAxis = reader.DeserializeVector3();
            PairOffset = reader.ReadFloat();
        }

        /// <summary>
        /// The field order must stay the same as in Read. LightResource counts 14 per occluder in
        /// its size fields, so adding or removing fields here also affects those totals.
        /// </summary>
        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);

            // The enum goes back out as a 32-bit unsigned value, matching the ReadUInt32 in Read.
            writer.Write((UInt32)Type);
            writer.SerializeVector3(Origin);
            writer.SerializeVector3(Normal);
            writer.SerializeVector3(XAxis);
            writer.SerializeVector3(YAxis);
            writer.Write(PairOffset);
        }
    }
}
