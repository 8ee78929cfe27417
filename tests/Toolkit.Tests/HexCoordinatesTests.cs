/*
 * Checks the hex grid coordinate systems against cube coordinates, which act as the reference
 * throughout. Cells yields a block of cube cells, and each test converts every cell into axial,
 * doubled and offset forms, for both offset variants where they apply. It then compares
 * neighbours, planar positions, distances and round trips back to the cube. Pointy-top neighbours
 * are checked against the PointySteps table. Planar neighbours are checked against Step, which
 * places a point √3 away at a given compass angle.
 */
using System;
using System.Collections.Generic;
using EvlaTix.BoardGameToolkit.HexagonGrid;
using UnityEngine;
using Xunit;

namespace Toolkit.Tests
{
    public class HexCoordinatesTests
    {
        /// <summary>
        /// Neighbouring centres lie √3 apart in planar offset, and this rounded value is why
        /// AssertNear allows an error of 1e-3 per component.
        /// </summary>
        const float Root3 = 1.73205f;

        // The pointy-top cube steps of the horizontal directions, in X, Y, Z.
        static readonly Dictionary<HexHorizontalDirections, (int, int, int)> PointySteps = new Dictionary<HexHorizontalDirections, (int, int, int)>
        {
            { HexHorizontalDirections.East, (1, -1, 0) }, { HexHorizontalDirections.NorthEast, (1, 0, -1) },
            { HexHorizontalDirections.NorthWest, (0, 1, -1) }, { HexHorizontalDirections.West, (-1, 1, 0) },
            { HexHorizontalDirections.SouthWest, (-1, 0, 1) }, { HexHorizontalDirections.SouthEast, (0, -1, 1) },
        };

        static readonly OffsetVariant[] Variants = { OffsetVariant.Even, OffsetVariant.Odd };

        /// <summary>
        /// Gives 49 cells, with x and z each running from -3 to 3 and y chosen so the three sum to
        /// zero. The block is a rhombus, not a hex of radius 3, so corners such as (3, -6, 3) lie 6
        /// steps from the origin.
        /// </summary>
        static IEnumerable<CubeCoordinates> Cells()
        {
            for (int x = -3; x <= 3; x++)
            {
                for (int z = -3; z <= 3; z++)
                {
                    yield return new CubeCoordinates(x, -x - z, z);
                }
            }
        }

        /// <summary>
        /// Adds the table step to each cube component, so East from (0, 0, 0) gives (1, -1, 0); a
        /// direction missing from the table throws KeyNotFoundException.
        /// </summary>
        static CubeCoordinates PointyNeighbor(CubeCoordinates cell, HexHorizontalDirections direction)
        {
            var (x, y, z) = PointySteps[direction];
            return new CubeCoordinates(cell.X + x, cell.Y + y, cell.Z + z);
        }

        // √3 away from a position, clockwise from north (negative Y) by the given angle in degrees.
        static Vector2 Step(Vector2 from, double degrees)
        {
            double radians = degrees * Math.PI / 180;
            // Angle 0 moves to (x, y - 1.73205) and angle 90 moves to (x + 1.73205, y).
            return new Vector2(from.x + (float)(Root3 * Math.Sin(radians)), from.y - (float)(Root3 * Math.Cos(radians)));
        }

        internal static void AssertNear(Vector2 expected, Vector2 actual)
        {
            // Each component must be within 1e-3 on its own, so the allowed gap is a square rather
            // than a circle; the message shows both vectors when a case fails.
            Assert.True(Math.Abs(expected.x - actual.x) < 1e-3 && Math.Abs(expected.y - actual.y) < 1e-3, "expected " + expected + " but was " + actual);
        }

        [Fact]
        public void WalkingTheLatticeCountsSteps()
        {
            var start = new AxialCoordinates(0, 0);
            // NorthEast then SouthEast from the origin must land on cube (2, -1, -1), which is 2
            // steps away.
            var end = start.NeighborCoordinate(HexVerticleDirections.NorthEast).NeighborCoordinate(HexVerticleDirections.SouthEast);

            Assert.Equal(new CubeCoordinates(2, -1, -1), end.ToCubeCoords());
            Assert.Equal(2, AxialCoordinates.ManhattanDistance(start, end));
            // For (-3, 1, 2) the absolute components sum to 6, and half of that, 3, is the
            // expected cube distance.
            Assert.Equal(3, CubeCoordinates.ManhattanDistance(CubeCoordinates.Identity, new CubeCoordinates(-3, 1, 2)));
        }

        [Fact]
        public void OffsetNeighboursAgreeWithTheCube()
        {
            foreach (var variant in Variants)
            {
                foreach (var cell in Cells())
                {
                    foreach (var direction in HexVerticleDirections.ListAll())
                    {
                        var neighbor = cell.ToOffsetVerticleCoords(variant).NeighborCoordinate(direction);
                        // The cube's own neighbour is the expected value for flat-top directions.
                        Assert.Equal(cell.NeighborCoordinate(direction), neighbor.ToCubeCoords());
                    }
                    foreach (var direction in HexHorizontalDirections.ListAll())
                    {
                        var neighbor = cell.ToOffsetHorizontalCoords(variant).NeighborCoordinate(direction);
                        // Pointy-top neighbours are checked against the PointySteps table, since
                        // the cube neighbour call used above takes HexVerticleDirections.
                        Assert.Equal(PointyNeighbor(cell, direction), neighbor.ToCubeCoords());
                    }
                }
            }
        }

        [Fact]
        public void PlanarOffsetsAgreeAcrossSystemsAndNeighboursLieRoot3Away()
        {
            foreach (var cell in Cells())
            {
                // Flat-top positions come from axial coordinates and pointy-top ones from the even
                // horizontal offset, and every other system must match one of these two.
                Vector2 flat = cell.ToAxialCoords().PlanarOffset();
                Vector2 pointy = cell.ToOffsetHorizontalCoords(OffsetVariant.Even).PlanarOffset();
                AssertNear(flat, cell.PlanarOffset());
                AssertNear(flat, cell.ToDoublVerticalCoords().PlanarOffset());
                AssertNear(pointy, cell.ToDoubleHorizontalCoords().PlanarOffset());
                foreach (var variant in Variants)
                {
                    AssertNear(flat, cell.ToOffsetVerticleCoords(variant).PlanarOffset());
                    AssertNear(pointy, cell.ToOffsetHorizontalCoords(variant).PlanarOffset());
                }

                foreach (var direction in HexVerticleDirections.ListAll())
                {
                    // A direction with value 2 is expected at 120 degrees, so each flat-top
                    // neighbour sits √3 from the cell centre.
                    Vector2 expected = Step(flat, 60 * (int)direction);
                    AssertNear(expected, cell.NeighborCoordinate(direction).PlanarOffset());
                    AssertNear(expected, cell.ToDoublVerticalCoords().NeighborCoordinate(direction).PlanarOffset());
                }
                foreach (var direction in HexHorizontalDirections.ListAll())
                {
                    // Pointy-top directions turn a further 30 degrees, so value 0 points to 30
                    // degrees and value 1 to 90.
                    AssertNear(Step(pointy, 30 + 60 * (int)direction), cell.ToDoubleHorizontalCoords().NeighborCoordinate(direction).PlanarOffset());
                }
            }
        }

        [Fact]
        public void DoubledDistancesEqualTheCubeDistance()
        {
            // Compares every ordered pair of the 49 cells, 2401 in all, including each cell with
            // itself at distance 0.
            foreach (var a in Cells())
            {
                foreach (var b in Cells())
                {
                    int expected = CubeCoordinates.ManhattanDistance(a, b);
                    Assert.Equal(expected, DoubleVerticalCoordinates.ManhattanDistance(a.ToDoublVerticalCoords(), b.ToDoublVerticalCoords()));
                    Assert.Equal(expected, DoubleHorizontalCoordinates.ManhattanDistance(a.ToDoubleHorizontalCoords(), b.ToDoubleHorizontalCoords()));
                }
            }
        }

        [Fact]
        public void ConversionsRoundTripAndInvalidCellsThrow()
        {
            foreach (var cell in Cells())
            {
                Assert.Equal(cell, cell.ToAxialCoords().ToCubeCoords());
                Assert.Equal(cell, cell.ToDoubleHorizontalCoords().ToCubeCoords());
                Assert.Equal(cell, cell.ToDoublVerticalCoords().ToCubeCoords());
                foreach (var variant in Variants)
                {
                    Assert.Equal(cell, cell.ToOffsetVerticleCoords(variant).ToCubeCoords());
                    Assert.Equal(cell, cell.ToOffsetHorizontalCoords(variant).ToCubeCoords());
                }
            }
            // (1, 1, 1) sums to 3 rather than 0, so it is no cube cell and must be refused.
            Assert.Throws<ArgumentException>(() => new CubeCoordinates(1, 1, 1));
            Assert.Throws<ArgumentException>(() => new DoubleHorizontalCoordinates(1, 0));
        }
    }
}
