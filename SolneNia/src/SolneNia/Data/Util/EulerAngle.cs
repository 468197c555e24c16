using System;
using System.Numerics;

namespace SolneNia.Data.Util
{
    /// <summary>
    /// A rotation as three angles in degrees, read from and turned back into a quaternion, for the
    /// rig editor's angle fields. X turns about the X axis (pitch), Y about the Y axis (yaw), Z
    /// about the Z axis (roll), composed as Quaternion.CreateFromYawPitchRoll does.
    /// </summary>
    public class EulerAngle
    {
        public EulerAngle(Quaternion q)
        {
            X = Degrees(Math.Asin(Math.Clamp(2 * (q.W * q.X - q.Y * q.Z), -1f, 1f)));
            Y = Degrees(Math.Atan2(2 * (q.W * q.Y + q.X * q.Z), 1 - 2 * (q.X * q.X + q.Y * q.Y)));
            Z = Degrees(Math.Atan2(2 * (q.W * q.Z + q.X * q.Y), 1 - 2 * (q.X * q.X + q.Z * q.Z)));
        }

        public float X { get; set; }

        public float Y { get; set; }

        public float Z { get; set; }

        public Quaternion ToQuaternion()
        {
            return Quaternion.CreateFromYawPitchRoll(Radians(Y), Radians(X), Radians(Z));
        }

        static float Degrees(double radians) => (float)(radians * 180.0 / Math.PI);

        static float Radians(float degrees) => (float)(degrees * Math.PI / 180.0);
    }
}
