/*
 * Checks that CreateSpaces fills square and flat-top hexagon grids with named, placed spaces
 * linked by direction, and across opposite edges when wrapped, and that RemoveSpaces undoes this.
 * The theories trace on bare grids how GridSize, SpaceSize, SpaceCount and SpaceRelativeSize
 * follow one another under relative and absolute sizing.
 */
using System;
using System.Collections.Generic;
using EvlaTix.BoardGameToolkit;
using EvlaTix.BoardGameToolkit.HexagonGrid;
using EvlaTix.BoardGameToolkit.SquareGrid;
using MeEngine;
using UnityEngine;
using Xunit;
using AxialCoordinates = EvlaTix.BoardGameToolkit.SquareGrid.AxialCoordinates;

namespace Toolkit.Tests
{
    public class GridTests
    {
        // Joined as the engine joins them: a board object holding the grid, a prefab holding a space.
        static TGrid NewGrid<TGrid, TSpace>(bool wrapped = false) where TGrid : Component where TSpace : Component
        {
            var prefab = new GameObject("Prefab");
            prefab.AddComponent<TSpace>();
            dynamic grid = new GameObject("Board").AddComponent<TGrid>();
            grid.SpacePrefab = prefab;
            grid.SpaceCount = new Point(4, 3);
            grid.WrappedEastWest = wrapped;
            grid.WrappedNorthSouth = wrapped;
            grid.CreateSpaces();
            return grid;
        }

        /// <summary>
        /// z is -x - y, so Cube(1, 2) is (1, 2, -3).
        /// </summary>
        static CubeCoordinates Cube(int x, int y) => new CubeCoordinates(x, y, -x - y);

        [Fact]
        public void SquareGridLinksItsSpacesByDirection()
        {
            var grid = NewGrid<SquareGrid, SquareSpace>();
            var origin = grid.GetSpace(new AxialCoordinates(0, 0));
            var east = grid.GetSpace(new AxialCoordinates(1, 0));

            for (int x = 0; x < 4; x++)
            {
                for (int y = 0; y < 3; y++)
                {
                    var coords = new AxialCoordinates(x, y);
                    Assert.Equal(coords, ((IAmOnGrid<AxialCoordinates>)grid.GetSpace(coords)).MyCoordinates());
                }
            }
            // A 4 by 3 board holds x from 0 to 3 and y from 0 to 2, so x = 4 or y = 3 throws
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => grid.GetSpace(new AxialCoordinates(4, 0)));
            Assert.Throws<ArgumentException>(() => grid.GetSpace(new AxialCoordinates(0, 3)));
            Assert.Same(east, origin.TraverseInDirection(OrthogonalDirections.East));
            Assert.Same(origin, east.TraverseInDirection(OrthogonalDirections.West));
            Assert.Same(grid.GetSpace(new AxialCoordinates(0, 1)), origin.TraverseInDirection(OrthogonalDirections.South));
            // Without wrapping there is no link past the edge, so North from row 0 or East from
            // column 3 throws KeyNotFoundException.
            Assert.Throws<KeyNotFoundException>(() => origin.TraverseInDirection(OrthogonalDirections.North));
            Assert.Throws<KeyNotFoundException>(() => grid.GetSpace(new AxialCoordinates(3, 0)).TraverseInDirection(OrthogonalDirections.East));
            Assert.Equal(grid.SpaceSize, origin.Bounds);
        }

        [Fact]
        public void HexagonGridLinksItsSpacesByDirection()
        {
            var grid = NewGrid<HexagonGridFlatTop, HexagonSpaceFlatTop>();
            var origin = grid.GetSpace(Cube(0, 0));
            var northEast = grid.GetSpace(Cube(1, 0));
            // Spaces lie where PlanarOffset puts them, one space size per column and per row, on a
            // board centred on the holder.
            var pitch = new Vector2(grid.SpaceSize.x / 1.5f, grid.SpaceSize.y / 1.73205f);
            // Offsets are measured from the origin space in x and z only, leaving y out of both
            // the per-space check and the sum.
            Vector3 first = origin.transform.localPosition, sum = new Vector3(0, 0, 0);

            for (int x = 0; x < 4; x++)
            {
                for (int y = 0; y < 3; y++)
                {
                    var space = grid.GetSpace(Cube(x, y));
                    Assert.Equal(Cube(x, y), ((IAmOnGrid<CubeCoordinates>)space).MyCoordinates());
                    Vector3 at = space.transform.localPosition;
                    Vector2 expected = Vector2.Scale(Cube(x, y).PlanarOffset(), pitch);
                    HexCoordinatesTests.AssertNear(expected, new Vector2(at.x - first.x, at.z - first.z));
                    sum += at;
                }
            }
            HexCoordinatesTests.AssertNear(new Vector2(0, 0), new Vector2(sum.x, sum.z));
            Assert.Equal("HexagonSpace:(1, 2, -3)", grid.GetSpace(Cube(1, 2)).gameObject.name);
            Assert.Throws<ArgumentException>(() => grid.GetSpace(Cube(0, 3)));
            Assert.Same(northEast, origin.TraverseInDirection(HexVerticleDirections.NorthEast));
            Assert.Same(origin, northEast.TraverseInDirection(HexVerticleDirections.SouthWest));
            // North from (1, 0) raises y to reach (1, 1), the opposite of the square grid, where
            // South raises y.
            Assert.Same(grid.GetSpace(Cube(1, 1)), northEast.TraverseInDirection(HexVerticleDirections.North));
            Assert.Throws<KeyNotFoundException>(() => origin.TraverseInDirection(HexVerticleDirections.South));
            Assert.Equal(grid.SpaceSize, origin.Bounds);
        }

        [Fact]
        public void WrappedGridsLinkOppositeEdges()
        {
            var square = NewGrid<SquareGrid, SquareSpace>(true);
            var hexagon = NewGrid<HexagonGridFlatTop, HexagonSpaceFlatTop>(true);

            // Wrapping closes each axis. On the square board East from column 3 reaches column 0,
            // and North from row 0 reaches row 2. On the hexagon board NorthEast from (3, 0)
            // reaches (0, 0), and South and SouthWest from (0, 0) reach (0, 2) and (3, 0).
            Assert.Same(square.GetSpace(new AxialCoordinates(0, 2)), square.GetSpace(new AxialCoordinates(3, 2)).TraverseInDirection(OrthogonalDirections.East));
            Assert.Same(square.GetSpace(new AxialCoordinates(3, 2)), square.GetSpace(new AxialCoordinates(0, 2)).TraverseInDirection(OrthogonalDirections.West));
            Assert.Same(square.GetSpace(new AxialCoordinates(1, 2)), square.GetSpace(new AxialCoordinates(1, 0)).TraverseInDirection(OrthogonalDirections.North));
            Assert.Same(hexagon.GetSpace(Cube(0, 0)), hexagon.GetSpace(Cube(3, 0)).TraverseInDirection(HexVerticleDirections.NorthEast));
            Assert.Same(hexagon.GetSpace(Cube(0, 2)), hexagon.GetSpace(Cube(0, 0)).TraverseInDirection(HexVerticleDirections.South));
            Assert.Same(hexagon.GetSpace(Cube(3, 0)), hexagon.GetSpace(Cube(0, 0)).TraverseInDirection(HexVerticleDirections.SouthWest));
        }

        [Fact]
        public void RemoveSpacesDestroysEverySpaceAndItsLinks()
        {
            var grid = NewGrid<SquareGrid, SquareSpace>();
            var spaces = new List<SquareSpace>();
            for (int x = 0; x < 4; x++)
            {
                for (int y = 0; y < 3; y++)
                {
                    spaces.Add(grid.GetSpace(new AxialCoordinates(x, y)));
                }
            }

            // After removal the old references compare equal to null as destroyed objects and hold
            // no links, and the grid has no space at (0, 0) to return.
            grid.RemoveSpaces();

            Assert.All(spaces, space => Assert.True(space.gameObject == null));
            Assert.All(spaces, space => Assert.Empty(space.GetConnectedSpacesWhere<Space>(other => true)));
            Assert.Throws<ArgumentException>(() => grid.GetSpace(new AxialCoordinates(0, 0)));
        }

        /// <summary>
        /// Each theory runs once with SquareGrid and once with HexagonGridFlatTop.
        /// </summary>
        public static IEnumerable<object[]> Grids => new[] { new object[] { typeof(SquareGrid) }, new object[] { typeof(HexagonGridFlatTop) } };

        /// <summary>
        /// Builds a grid with no prefab and no spaces; only its sizing members are read and set.
        /// </summary>
        static dynamic NewGrid(Type gridType)
        {
            var board = new GameObject("Board");
            return gridType == typeof(SquareGrid) ? board.AddComponent<SquareGrid>() : board.AddComponent<HexagonGridFlatTop>();
        }

        [Theory]
        [MemberData(nameof(Grids))]
        public void RelativeSizingKeepsTheGridSize(Type gridType)
        {
            var grid = NewGrid(gridType);

            // From the starting 10 by 10 grid, relative sizing keeps the grid size and divides it:
            // 10 / 4 = 2.5 and 10 / 5 = 2. Doubling the grid to 20 by 20 then doubles the space
            // size to 5 by 4, and the count stays the same.
            grid.SpaceCount = new Point(4, 5);
            Assert.Equal(new Vector2(10, 10), grid.GridSize);
            Assert.Equal(new Vector2(2.5f, 2), grid.SpaceSize);

            grid.GridSize = new Vector2(20, 20);
            Assert.Equal(new Vector2(5, 4), grid.SpaceSize);
            Assert.Equal(new Point(4, 5), grid.SpaceCount);
        }

        [Theory]
        [MemberData(nameof(Grids))]
        public void AbsoluteSizingKeepsTheSpaceSize(Type gridType)
        {
            var grid = NewGrid(gridType);
            grid.SpaceSizing = GridSpaceSizing.Absolute;

            // Absolute sizing keeps the space size. 4 by 5 spaces of 1 by 1 make a 4 by 5 grid,
            // and 2 by 3 spaces make 8 by 15. A 10.5 by 16 grid gives 5.25 by 5.33 spaces, which
            // truncate to 5 by 5.
            grid.SpaceCount = new Point(4, 5);
            Assert.Equal(new Vector2(4, 5), grid.GridSize);
            grid.SpaceSize = new Vector2(2, 3);
            Assert.Equal(new Vector2(8, 15), grid.GridSize);
            grid.GridSize = new Vector2(10.5f, 16);
            Assert.Equal(new Point(5, 5), grid.SpaceCount);
            Assert.Equal(new Vector2(2, 3), grid.SpaceSize);
        }

        [Theory]
        [MemberData(nameof(Grids))]
        public void RelativeSpaceSizeTruncatesTheCount(Type gridType)
        {
            var grid = NewGrid(gridType);

            // A relative size of 0.3 by 0.5 on the 10 by 10 grid gives spaces of 3 by 5. The count
            // truncates 10 / 3 = 3.33 to 3, and 10 / 5 gives 2.
            grid.SpaceRelativeSize = new Vector2(0.3f, 0.5f);

            Assert.Equal(new Vector2(3, 5), grid.SpaceSize);
            Assert.Equal(new Point(3, 2), grid.SpaceCount);
        }

        [Theory]
        [MemberData(nameof(Grids))]
        public void SizesOfZeroOrLessAreRefused(Type gridType)
        {
            var grid = NewGrid(gridType);

            // Each of these four values has a part at zero or below and is refused whole, so the
            // starting values stay; not even the 5 of the grid size is kept.
            grid.GridSize = new Vector2(0, 5);
            grid.SpaceSize = new Vector2(-1, 1);
            grid.SpaceCount = new Point(0, 3);
            grid.SpaceRelativeSize = new Vector2(0, 0.5f);

            Assert.Equal(new Vector2(10, 10), grid.GridSize);
            Assert.Equal(new Vector2(1, 1), grid.SpaceSize);
            Assert.Equal(new Point(10, 10), grid.SpaceCount);
        }
    }
}
