/*
 * Checks the direction sets: steps wrap around each set in either turn, and ListAll returns the
 * expected count per set, in value order for the orthogonal set.
 */
using EvlaTix.BoardGameToolkit;
using EvlaTix.BoardGameToolkit.HexagonGrid;
using EvlaTix.BoardGameToolkit.PolarGrid;
using MeEngine;
using Xunit;

namespace Toolkit.Tests
{
    public class DirectionSetTests
    {
        [Fact]
        public void StepsTurnClockwiseAndBackAroundTheSet()
        {
            Assert.Same(OrthogonalDirections.North, OrthogonalDirections.West.ClockwiseStep());
            Assert.Same(OrthogonalDirections.West, OrthogonalDirections.North.CounterClockwiseStep());
            // Three clockwise steps from North among eight directions pass NorthEast and East to
            // reach SouthEast.
            Assert.Same(PrincipleDirections.SouthEast, PrincipleDirections.North.ClockwiseStep(3));
            // Seven counter-clockwise steps among six directions are one full turn plus one, so
            // they land on NorthWest.
            Assert.Same(HexVerticleDirections.NorthWest, HexVerticleDirections.North.CounterClockwiseStep(7));
        }

        [Fact]
        public void ListAllHoldsEachMemberInValueOrder()
        {
            var orthogonal = SmartEnumType<OrthogonalDirections>.ListAll();

            Assert.Equal(new[] { "North", "East", "South", "West" }, orthogonal.ConvertAll(d => d.ToString()));
            Assert.Equal(4, DiagonalDirections.ListAll().Count);
            Assert.Equal(8, PrincipleDirections.ListAll().Count);
            Assert.Equal(6, HexHorizontalDirections.ListAll().Count);
            Assert.Equal(6, HexVerticleDirections.ListAll().Count);
            Assert.Equal(4, PolarDirections.ListAll().Count);
            // Members convert to their int value, and South gives 2.
            int south = OrthogonalDirections.South;
            Assert.Equal(2, south);
        }
    }
}
