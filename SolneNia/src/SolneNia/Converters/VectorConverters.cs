using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Numerics;

namespace SolneNia.Converters
{
    /// <summary>
    /// The string forms the JSON converters (Vector3JsonConverter, QuaternionJsonConverter,
    /// Matrix4x4JsonConverter) store vectors, quaternions and matrices in: the components, comma
    /// separated, in the invariant culture.
    /// </summary>
    public abstract class FloatListConverter<T> : TypeConverter
    {
        protected abstract float[] ToFloats(T value);
        protected abstract T FromFloats(float[] f);

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string s)
                return FromFloats(s.Split(',').Select(x => float.Parse(x.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture)).ToArray());
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is T t)
                return string.Join(", ", ToFloats(t).Select(x => x.ToString("R", CultureInfo.InvariantCulture)));
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    public class Vector3Converter : FloatListConverter<Vector3>
    {
        protected override float[] ToFloats(Vector3 v) => new[] { v.X, v.Y, v.Z };
        protected override Vector3 FromFloats(float[] f) => new Vector3(f[0], f[1], f[2]);
    }

    public class QuaternionConverter : FloatListConverter<Quaternion>
    {
        protected override float[] ToFloats(Quaternion q) => new[] { q.X, q.Y, q.Z, q.W };
        protected override Quaternion FromFloats(float[] f) => new Quaternion(f[0], f[1], f[2], f[3]);
    }

    public class Matrix4x4Converter : FloatListConverter<Matrix4x4>
    {
        protected override float[] ToFloats(Matrix4x4 m) => new[] {
            m.M11, m.M12, m.M13, m.M14, m.M21, m.M22, m.M23, m.M24,
            m.M31, m.M32, m.M33, m.M34, m.M41, m.M42, m.M43, m.M44 };
        protected override Matrix4x4 FromFloats(float[] f) => new Matrix4x4(
            f[0], f[1], f[2], f[3], f[4], f[5], f[6], f[7],
            f[8], f[9], f[10], f[11], f[12], f[13], f[14], f[15]);
    }
}
