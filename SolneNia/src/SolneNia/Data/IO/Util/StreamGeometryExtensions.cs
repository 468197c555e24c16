using System;
using System.Numerics;

namespace SolneNia.Data.IO.Util
{
    /// <summary>
    /// The 4x3 matrix form that the slot and skin readers and writers use on a BinaryStreamWrapper
    /// (twelve floats in the wrapper's byte order), and FlagSet, which sets or clears a flag's bits in
    /// a flags enum or word, or, given no state, tells whether they are all set.
    /// </summary>
    public static class StreamGeometryExtensions
    {
        /// <summary>
        /// Four rows of three floats: the 3x3 rotation rows, then the translation row.
        /// </summary>
        public static Matrix4x4 DeserializeMatrix4X3(this BinaryStreamWrapper s)
        {
            var m = Matrix4x4.Identity;
            m.M11 = s.ReadFloat(); m.M12 = s.ReadFloat(); m.M13 = s.ReadFloat();
            m.M21 = s.ReadFloat(); m.M22 = s.ReadFloat(); m.M23 = s.ReadFloat();
            m.M31 = s.ReadFloat(); m.M32 = s.ReadFloat(); m.M33 = s.ReadFloat();
            m.M41 = s.ReadFloat(); m.M42 = s.ReadFloat(); m.M43 = s.ReadFloat();
            return m;
        }

        public static void SerializeMatrix4X3(this BinaryStreamWrapper s, Matrix4x4 m)
        {
            s.Write(m.M11); s.Write(m.M12); s.Write(m.M13);
            s.Write(m.M21); s.Write(m.M22); s.Write(m.M23);
            s.Write(m.M31); s.Write(m.M32); s.Write(m.M33);
            s.Write(m.M41); s.Write(m.M42); s.Write(m.M43);
        }

        /// <summary>
        /// The value with the flag's bits set (set true) or cleared (set false), the others kept.
        /// </summary>
        public static T FlagSet<T>(this T value, T flag, bool set) where T : struct, Enum
        {
            return (T)Enum.ToObject(typeof(T), Convert.ToUInt64(value).FlagSet(Convert.ToUInt64(flag), set));
        }

        /// <summary>
        /// Whether every bit of the flag is set in the value.
        /// </summary>
        public static bool FlagSet<T>(this T value, T flag) where T : struct, Enum
        {
            return Convert.ToUInt64(value).FlagSet(Convert.ToUInt64(flag));
        }

        public static ulong FlagSet(this ulong value, ulong flag, bool set)
        {
            return set ? value | flag : value & ~flag;
        }

        public static bool FlagSet(this ulong value, ulong flag)
        {
            return (value & flag) == flag;
        }
    }
}
