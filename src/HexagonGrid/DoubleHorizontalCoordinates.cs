/*
 * Models a hex cell in doubled coordinates for horizontal rows, where every valid cell keeps
 * Column + Row even. The constructor rejects odd sums, and NeighborCoordinate builds each neighbor
 * through it: east and west move Column by 2, and diagonals move both axes by 1.
 */
using System;
using UnityEngine;

namespace EvlaTix.BoardGameToolkit.HexagonGrid
{
	public struct DoubleHorizontalCoordinates : ICoordinateSystem<DoubleHorizontalCoordinates, HexHorizontalDirections>
	{
		public int Column;
		public int Row;

		const float xOffsetFactor = 1.73205f;
		const float yOffsetFactor = 1.5f;
		
		public DoubleHorizontalCoordinates(int column, int row)
		{
			if (((column + row) % 2) != 0)
			{
				throw new ArgumentException(
					"The double coordinate being created is not valid. The axis must conform to this formula: (Row + Column) % 2 = 0");
			}

			Column = column;
			Row = row;
		}

		public DoubleHorizontalCoordinates NeighborCoordinate(HexHorizontalDirections direction)
		{
			if (direction == HexHorizontalDirections.NorthEast)
			{
				return new DoubleHorizontalCoordinates(Column + 1, Row - 1);
			}
			if (direction == HexHorizontalDirections.East)
			{
				return new DoubleHorizontalCoordinates(Column + 2, Row);
			}
			if (direction == HexHorizontalDirections.SouthEast)
			{
				return new DoubleHorizontalCoordinates(Column + 1, Row + 1);
			}
			if (direction == HexHorizontalDirections.SouthWest)
			{
				return new DoubleHorizontalCoordinates(Column - 1, Row + 1);
			}
			if (direction == HexHorizontalDirections.West)
			{
				return new DoubleHorizontalCoordinates(Column - 2, Row);
			}
			if (direction == HexHorizontalDirections.NorthWest)
			{
				return new DoubleHorizontalCoordinates(Column - 1, Row - 1);
			}
			throw new ArgumentException("Unexpected direction " + direction + "passed to NeighborCoordinate.");
		}

		public CubeCoordinates ToCubeCoords()
		{
			// Column - Row is even for any constructed cell, so the halving is exact. For example,
			// (3, 1) gives q = 1 and cube (1, -2, 1), whose parts sum to zero.
			int q = (Column - Row)/2;
			return new CubeCoordinates(q, (-q) - Row, Row);
		}

		public static int ManhattanDistance(DoubleHorizontalCoordinates coordA, DoubleHorizontalCoordinates coordB)
		{
			var dC = Math.Abs(coordA.Column - coordB.Column);
			var dR = Math.Abs(coordA.Row - coordB.Row);
			// Each row step also covers one column, so only the column gap left over costs extra,
			// at two columns per step. For example, (0,0) to (4,2) gives 2 + (4-2)/2 = 3.
			return dR + Math.Max(0, (dC - dR)/2);
		}

		public static DoubleHorizontalCoordinates Identity = new DoubleHorizontalCoordinates(0, 0);

		public Vector2 PlanarOffset()
		{
			// Columns advance two units per cell, hence the 0.5. For example, (2, 0) maps to x =
			// 1.73205 and (1, 1) maps to (0.866025, 1.5).
			return new Vector2(xOffsetFactor*0.5f*Column, yOffsetFactor*Row);
		}
	}
}
