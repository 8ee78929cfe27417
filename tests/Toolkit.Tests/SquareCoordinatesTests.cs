/*
 * Checks the square grid's axial coordinates for neighbour steps, Manhattan distance, and casting
 * to and from text. The alias makes every AxialCoordinates in the file the SquareGrid type.
 */
using System;
using EvlaTix.BoardGameToolkit;
using Xunit;
using AxialCoordinates = EvlaTix.BoardGameToolkit.SquareGrid.AxialCoordinates;

namespace Toolkit.Tests
{
    public class SquareCoordinatesTests
    {
        [Fact]
        public void NeighboursLieOneStepAway()
        {
            var cell = new AxialCoordinates(2, 5);

            // North lowers Y and South raises it, while East and West change X by one.
            Assert.Equal(new AxialCoordinates(2, 4), cell.NeighborCoordinate(OrthogonalDirections.North));
            Assert.Equal(new AxialCoordinates(3, 5), cell.NeighborCoordinate(OrthogonalDirections.East));
            Assert.Equal(new AxialCoordinates(2, 6), cell.NeighborCoordinate(OrthogonalDirections.South));
            Assert.Equal(new AxialCoordinates(1, 5), cell.NeighborCoordinate(OrthogonalDirections.West));
            // |1 - 4| + |2 - 0| = 3 + 2 = 5.
            Assert.Equal(5, AxialCoordinates.ManhattanDistance(new AxialCoordinates(1, 2), new AxialCoordinates(4, 0)));
        }

        [Fact]
        public void ParsingRoundTripsAndRefusesOtherFormats()
        {
            var parsed = (AxialCoordinates)"(3, -4)";

            Assert.Equal(new AxialCoordinates(3, -4), parsed);
            // Text from ToString must cast back to an equal value, while "3;4", which is not in
            // the parenthesised comma form, must raise FormatException.
            Assert.Equal(parsed, (AxialCoordinates)parsed.ToString());
            Assert.Throws<FormatException>(() => (AxialCoordinates)"3;4");
        }
    }
}
