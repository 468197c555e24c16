/*
 * Stores a float as 16-bit fixed point, not IEEE half: scaled by 8000, rounded to a short, top bit
 * flipped, spanning about -4.096 to 4.096.
 */
using System.Numerics;

namespace SolneNia.Data.IO.CAS
{
    public struct Float16 : IEquatable<Float16>
    {
        private const float scaleFactor = 8000f;
        private const ushort highBit = 32768;

        public Float16(ushort v)
        {
            Value = v;
        }

        public Float16(float v)
        {
            // Example: 0.5 becomes 4000 (0x0FA0), stored as 0x8FA0.
            short shadow = (short)MathF.Round(v * scaleFactor);
            ushort value = (ushort)(shadow ^ highBit);
            Value = value;
        }

        private ushort Value { get; }

        public static implicit operator Float16(float v) => new(v);
        public static implicit operator Float16(ushort v) => new(v);
        public static implicit operator ushort(Float16 v) => v.Value;

        public static implicit operator float(Float16 v)
        {
            // A raw 0, which would decode to -4.096, reads back as NaN.
            if (v.Value == 0)
                return float.NaN;
            return (short)(v.Value ^ highBit) / scaleFactor;
        }

        public override string ToString()
            => $"{(float)this} ({Value:X4})";

        public bool Equals(Float16 other) => Value.Equals(other.Value);
    }
}
