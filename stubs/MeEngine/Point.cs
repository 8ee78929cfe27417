// A small replacement for the members of MeEngine that src/ calls, written from those calls.
using System;
using UnityEngine;

namespace MeEngine
{
    /// <summary>
    /// A pair of whole numbers, such as a count of columns and rows.
    /// </summary>
    public struct Point
    {
        public int x;
        public int y;

        public Point(int x, int y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector2(Point point)
        {
            return new Vector2(point.x, point.y);
        }

        public static bool operator ==(Point lhs, Point rhs)
        {
            return lhs.x == rhs.x && lhs.y == rhs.y;
        }

        public static bool operator !=(Point lhs, Point rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object other)
        {
            return other is Point point && this == point;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(x, y);
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ")";
        }
    }

    public static class VectorExtensions
    {
        /// <summary>
        /// Clamps each axis to 0..1.
        /// </summary>
        public static Vector2 Clamp01(this Vector2 vector)
        {
            return new Vector2(Math.Clamp(vector.x, 0f, 1f), Math.Clamp(vector.y, 0f, 1f));
        }
    }
}
