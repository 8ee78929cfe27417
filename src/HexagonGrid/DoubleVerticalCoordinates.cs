using System;
using UnityEngine;

namespace EvlaTix.BoardGameToolkit.HexagonGrid
{
	/// <summary>
	/// Mirrors the horizontal layout with rows doubled: north and south move Row by 2, diagonals
	/// move both axes by 1, and Column + Row must stay even. Cells convert to cube coordinates,
	/// measure step distance and map to a Vector2 offset.
	/// </summary>
	public struct DoubleVerticalCoordinates : ICoordinateSystem<DoubleVerticalCoordinates, HexVerticleDirections>
	{
		public int Column;
		public int Row;

		const float xOffsetFactor = 1.5f;
		const float yOffsetFactor = 1.73205f;

		public DoubleVerticalCoordinates(int column, int row)
		{
			// C# remainder keeps the sign, so (-1, 0) yields -1, which is nonzero and throws,
			// while (-1, 1) passes.
			if (((column + row) % 2) != 0)
			{
				throw new ArgumentException(
					"The double coordinate being created is not valid. The axis must conform to this formula: (Row + Column) % 2 = 0");
			}

			Column = column;
			Row = row;
		}

		public DoubleVerticalCoordinates NeighborCoordinate(HexVerticleDirections direction)
		{
			if (direction == HexVerticleDirections.North)
			{
				return new DoubleVerticalCoordinates(Column, Row - 2);
			}
			if (direction == HexVerticleDirections.NorthEast)
			{
				return new DoubleVerticalCoordinates(Column + 1, Row - 1);
			}
			if (direction == HexVerticleDirections.SouthEast)
			{
				return new DoubleVerticalCoordinates(Column + 1, Row + 1);
			}
			if (direction == HexVerticleDirections.South)
			{
				return new DoubleVerticalCoordinates(Column, Row + 2);
			}
			if (direction == HexVerticleDirections.SouthWest)
			{
				return new DoubleVerticalCoordinates(Column - 1, Row + 1);
			}
			if (direction == HexVerticleDirections.NorthWest)
			{
				return new DoubleVerticalCoordinates(Column - 1, Row - 1);
			}
			throw new ArgumentException("Unexpected direction " + direction + "passed to NeighborCoordinate.");
		}

		public CubeCoordinates ToCubeCoords()
		{
			// Row - Column is even for valid cells, so the division is exact. For example, (1, 3)
			// gives r = 1 and cube (1, -2, 1).
			int r = (Row - Column)/2;
			return new CubeCoordinates(Column, (-Column) - r, r);
		}

		public static int ManhattanDistance(DoubleVerticalCoordinates coordA, DoubleVerticalCoordinates coordB)
		{
			var dC = Math.Abs(coordA.Column - coordB.Column);
			var dR = Math.Abs(coordA.Row - coordB.Row);
			// Each column step also covers one row, so only the extra row gap adds cost, at two
			// rows per step. For example, (0,0) to (2,4) gives 2 + 1 = 3.
			return dC + Math.Max(0, (dR - dC)/2);
		}

		public static DoubleVerticalCoordinates Identity = new DoubleVerticalCoordinates(0, 0);


		public Vector2 PlanarOffset()
		{
			// Rows count doubled units, hence the 0.5. For example, (0, 2) maps to y = 1.73205.
			return new Vector2(xOffsetFactor * Column, yOffsetFactor*0.5f*Row);
		}
	}
}
