// A plain stand-in for the Unity engine: only the members that src/ uses, and what a caller
// needs to set up the objects a scene would hold. It renders nothing and has no editor.
using System.Globalization;

namespace UnityEngine
{
    /// <summary>
    /// Holds the vectors and the plane that positions and sizes are computed with.
    /// </summary>
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 one => new Vector2(1, 1);

        public static Vector2 Scale(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x * b.x, a.y * b.y);
        }

        public static Vector2 operator *(Vector2 vector, float factor)
        {
            return new Vector2(vector.x * factor, vector.y * factor);
        }

        public static Vector2 operator *(float factor, Vector2 vector)
        {
            return vector * factor;
        }

        /// <summary>
        /// The comparison is exact, unlike Unity, whose == treats vectors a tiny distance apart as
        /// equal.
        /// </summary>
        public static bool operator ==(Vector2 lhs, Vector2 rhs)
        {
            return lhs.x == rhs.x && lhs.y == rhs.y;
        }

        public static bool operator !=(Vector2 lhs, Vector2 rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object other)
        {
            return other is Vector2 vector && this == vector;
        }

        public override int GetHashCode()
        {
            return System.HashCode.Combine(x, y);
        }

        /// <summary>
        /// Prints the full float values, unlike Unity, which rounds to a few decimals.
        /// </summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0}, {1})", x, y);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 left => new Vector3(-1, 0, 0);
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 back => new Vector3(0, 0, -1);

        public static Vector3 Lerp(Vector3 from, Vector3 to, float t)
        {
            t = System.Math.Clamp(t, 0f, 1f);
            return from + (to + from * -1) * t;
        }

        public static Vector3 operator +(Vector3 lhs, Vector3 rhs)
        {
            return new Vector3(lhs.x + rhs.x, lhs.y + rhs.y, lhs.z + rhs.z);
        }

        public static Vector3 operator *(Vector3 vector, float factor)
        {
            return new Vector3(vector.x * factor, vector.y * factor, vector.z * factor);
        }

        public static Vector3 operator *(float factor, Vector3 vector)
        {
            return vector * factor;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z);
        }
    }

    /// <summary>
    /// Normals are kept as given, unlike Unity's Plane, which normalizes them in both constructors.
    /// </summary>
    public struct Plane
    {
        public Vector3 normal;
        public float distance;

        public Plane(Vector3 inNormal, float d)
        {
            normal = inNormal;
            distance = d;
        }

        public Plane(Vector3 inNormal, Vector3 inPoint)
        {
            normal = inNormal;
            distance = -(inNormal.x * inPoint.x + inNormal.y * inPoint.y + inNormal.z * inPoint.z);
        }
    }
}
