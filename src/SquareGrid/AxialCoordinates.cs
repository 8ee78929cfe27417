using System;
using UnityEngine;

namespace EvlaTix.BoardGameToolkit.SquareGrid
{
    /// <summary>
    /// An x/y pair of integers.
    /// Useful for most 2D rectangular grids, but for isometric grids the x and y axes are each combinations of the two diagonal directions.
    /// https://www.redblobgames.com/grids/hexagons/#coordinates-axial
    /// </summary>
    public struct AxialCoordinates : ICoordinateSystem<AxialCoordinates, OrthogonalDirections>
    {
        public int X;
        public int Y;

        public AxialCoordinates(int x, int y)
        {
            X = x;
            Y = y;
        }

        // Interface methods

        /// <summary>
        /// Provides coordinates for the adjacent cell in the requested direction.
        /// </summary>
        /// <param name="direction">Direction from this cell to neighbor cell.</param>
        /// <returns>Coordinates of the adjacent cell.</returns>
        public AxialCoordinates NeighborCoordinate(OrthogonalDirections direction)
        {
            if (direction == OrthogonalDirections.North)
            {
                // North lowers Y, so Y grows southward, and PlanarOffset keeps that sign, making
                // north point along negative Y.
                return new AxialCoordinates(X, Y - 1);
            }
            else if (direction == OrthogonalDirections.East)
            {
                return new AxialCoordinates(X + 1, Y);
            }
            else if (direction == OrthogonalDirections.South)
            {
                return new AxialCoordinates(X, Y + 1);
            }
            else if (direction == OrthogonalDirections.West)
            {
                return new AxialCoordinates(X - 1, Y);
            }
            else
            {
                // Reached by any value outside the four named directions, such as a cast integer.
                throw new ArgumentException("Unexpected direction " + direction + "passed to NeighborCoordinate.");
            }
        }

        /// <summary>
        /// Returns the taxicab distance between two cells which is the minimum steps required move from one to the other when laterally blocked.
        /// </summary>
        /// <returns>Manhattan distance which is a measure of step-distance, not pythagorean measure of distance.</returns>
        public static int ManhattanDistance(AxialCoordinates coordA, AxialCoordinates coordB)
        {
            // For example, (1, 2) to (4, 0) gives 3 + 2 = 5 steps.
            return Math.Abs(coordA.X - coordB.X) + Math.Abs(coordA.Y - coordB.Y);
        }

        /// <summary>
        /// Converts a string of form "(x, y)" to an AxialCoordinates pair.
        /// Strips parenthesis and brackets in case their presence varies.
        /// </summary>
        /// <param name="str">String of form "(x, y)" to parse.</param>
        public static explicit operator AxialCoordinates(string str)
        {
            char[] trimChars = { '(', ')', '[', ']', '{', '}' };

            try
            {
                // Trim strips only leading and trailing brackets, so "[3, 4]" and "3, 4" both
                // parse. Anything after a second comma is ignored, and int.Parse accepts the space
                // left after the comma.
                string[] pair = str.Trim(trimChars).Split(',');

                return new AxialCoordinates(int.Parse(pair[0]), int.Parse(pair[1]));
            }
            catch (Exception ex)
            {
                // A null string, a missing comma, a non-number or an int overflow all surface here
                // as FormatException, with the original exception kept as the inner one.
                throw new FormatException("The string \"" + str + "\" does not match the Axial format: \"(x, y)\"", ex);
            }
        }

        /// <summary>
        /// This output parses back through the explicit string operator.
        /// </summary>
        public override string ToString() => "(" + X + ", " + Y + ")";

        public static AxialCoordinates Identity = new AxialCoordinates(0, 0);

        /// <summary>
        /// Returns the XY position of the tile in planar space.
        /// </summary>
        public Vector2 PlanarOffset()
        {
            return new Vector2(X, Y);
        }
    }
}
