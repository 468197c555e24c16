/*
 * Light with type code 9, and the base class of SquareWindowLight, which keeps this layout under
 * another code. After the base fields it stores At and Right vectors, width, height, a falloff
 * angle, a window top-bottom angle, three vectors V1 to V3 and a 32-bit value B1, in that order.
 * Each setter ignores an equal value and otherwise raises a change notification.
 */
using System.IO;
using System.Numerics;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild.Lights
{
    public class SquareAreaLight : Light
    {
        /// <summary>
        /// B1 is the only integer field and is the last value in the record.
        /// </summary>
        private uint b1;

        public uint B1
        {
            get {
                return b1;
            }

            set {
                // All setters here follow the same pattern: return early on an equal value,
                // otherwise store it and notify.
                if (b1 == value)
                    return;

                b1 = value;
                OnPropertyChanged(nameof(B1));
            }
        }

        private Vector3 v1;

        public Vector3 V1
        {
            get {
                return v1;
            }

            set {
                if (v1 == value)
                    return;

                v1 = value;
                OnPropertyChanged(nameof(V1));
            }
        }

        private Vector3 v2;

        public Vector3 V2
        {
            get {
                return v2;
            }

            set {
                if (v2 == value)
                    return;

                v2 = value;
                OnPropertyChanged(nameof(V2));
            }
        }

        private Vector3 v3;

        public Vector3 V3
        {
            get {
                return v3;
            }

            set {
                if (v3 == value)
                    return;

                v3 = value;
                OnPropertyChanged(nameof(V3));
            }
        }

        private Vector3 at;

        public Vector3 At
        {
            get {
                return at;
            }

            set {
                if (at == value)
                    return;

                at = value;
                OnPropertyChanged(nameof(At));
            }
        }

        private Vector3 right;

        public Vector3 Right
        {
            get {
                return right;
            }

            set {
                if (right == value)
                    return;

                right = value;
                OnPropertyChanged(nameof(Right));
            }
        }

        private float width;

        public float Width
        {
            get {
                return width;
            }

            set {
                if (width == value)
                    return;

                width = value;
                OnPropertyChanged(nameof(Width));
            }
        }

        private float height;

        public float Height
        {
            get {
                return height;
            }

            set {
                if (height == value)
                    return;

                height = value;
                OnPropertyChanged(nameof(Height));
            }
        }

        private float falloff_angle;

        public float FalloffAngle
        {
            get {
                return falloff_angle;
            }

            set {
                if (falloff_angle == value)
                    return;

                falloff_angle = value;
                OnPropertyChanged(nameof(FalloffAngle));
            }
        }

        private float window_top_bottom_angle;

        public float WindowTopBottomAngle
        {
            get {
                return window_top_bottom_angle;
            }

            set {
                if (window_top_bottom_angle == value)
                    return;

                window_top_bottom_angle = value;
                OnPropertyChanged(nameof(WindowTopBottomAngle));
            }
        }

        /// <summary>
        /// SquareWindowLight overrides this. LightResource writes the code of the runtime type, so
        /// a SquareWindowLight is saved as 7, not 9, and reloads as the same class.
        /// </summary>
        public override int LightType {
            get { return 9; }
        }

        public override void Read(Stream stream)
        {
            // The base fields are read first, so this record starts with position, colour and
            // intensity.
            base.Read(stream);

            var reader = new BinaryStreamWrapper(stream);

            // The order is At, Right, Width, Height, FalloffAngle, WindowTopBottomAngle, V1, V2,
            // V3, B1. Write uses the same order, and any change must be made in both.
            At = reader.DeserializeVector3();
            Right = reader.DeserializeVector3();
            Width = reader.ReadFloat();
            Height = reader.ReadFloat();
            FalloffAngle = reader.ReadFloat();
            WindowTopBottomAngle = reader.ReadFloat();
            V1 = reader.DeserializeVector3();
            V2 = reader.DeserializeVector3();
            V3 = reader.DeserializeVector3();
            // B1 is read as an unsigned 32-bit value, matching the uint written last in Write.
            B1 = reader.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            // Base fields are written first, as Read expects.
            base.Write(stream);

            var writer = new BinaryStreamWrapper(stream);

            writer.SerializeVector3(At);
            writer.SerializeVector3(Right);
            writer.Write(Width);
            writer.Write(Height);
            writer.Write(FalloffAngle);
            writer.Write(WindowTopBottomAngle);
            writer.SerializeVector3(V1);
            writer.SerializeVector3(V2);
            writer.SerializeVector3(V3);
            // B1 is written last. Any padding to fill the 128-byte slot is added by LightResource
            // after this.
            writer.Write(B1);
        }
    }
}
