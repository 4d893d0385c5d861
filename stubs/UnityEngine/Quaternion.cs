// Stand-in for Unity's Quaternion on System.Numerics: Unity's left-handed axes take the same numbers.
using System;
using N = System.Numerics;

namespace UnityEngine
{
    public struct Quaternion
    {
        const float Degree = MathF.PI / 180;
        internal N.Quaternion q;

        Quaternion(N.Quaternion q) { this.q = q; }

        public static Quaternion identity => new Quaternion(N.Quaternion.Identity);
        internal Quaternion inverse => new Quaternion(N.Quaternion.Inverse(q));

        // Unity's order: z first, then x, then y.
        public static Quaternion Euler(float x, float y, float z) =>
            new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * Degree, x * Degree, z * Degree));

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.q * b.q);

        public static Vector3 operator *(Quaternion a, Vector3 v)
        {
            var r = N.Vector3.Transform(new N.Vector3(v.x, v.y, v.z), a.q);
            return new Vector3(r.X, r.Y, r.Z);
        }

        public static Quaternion Lerp(Quaternion a, Quaternion b, float t) => new Quaternion(N.Quaternion.Lerp(a.q, b.q, Mathf.Clamp01(t)));

        // The rotation whose forward axis points along direction, with up kept up; a zero direction keeps current.
        internal static Quaternion LookRotation(Vector3 direction, Quaternion current)
        {
            var forward = new N.Vector3(direction.x, direction.y, direction.z);
            // Unity's LookRotation returns identity for a zero vector and logs a message.
            if (forward.Length() < 1e-6f) return current;
            forward = N.Vector3.Normalize(forward);
            var right = N.Vector3.Normalize(N.Vector3.Cross(N.Vector3.UnitY, forward));
            var up = N.Vector3.Cross(forward, right);
            return new Quaternion(N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(
                right.X, right.Y, right.Z, 0, up.X, up.Y, up.Z, 0, forward.X, forward.Y, forward.Z, 0, 0, 0, 0, 1)));
        }

        // Degrees in 0..360, read in Unity's order.
        public Vector3 eulerAngles
        {
            get
            {
                float m12 = 2 * (q.Y * q.Z - q.W * q.X), m02 = 2 * (q.X * q.Z + q.W * q.Y), m22 = 1 - 2 * (q.X * q.X + q.Y * q.Y);
                float m10 = 2 * (q.X * q.Y + q.W * q.Z), m11 = 1 - 2 * (q.X * q.X + q.Z * q.Z);
                return new Vector3(Angle(MathF.Asin(Math.Clamp(-m12, -1, 1))), Angle(MathF.Atan2(m02, m22)), Angle(MathF.Atan2(m10, m11)));
            }
        }

        static float Angle(float radians) => (radians / Degree % 360 + 360) % 360;
    }
}
