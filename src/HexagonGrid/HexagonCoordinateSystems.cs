/*
 * Converts between integer coordinate schemes for hexagonal grids and works out neighbours,
 * distances and flat 2D positions for each one. CubeCoordinates is the hub: axial and both offset
 * forms convert to cube, and cube converts back to axial, to either offset form and to two doubled
 * forms. Distance for the axial and offset forms is therefore computed by
 * CubeCoordinates.ManhattanDistance. The offset forms choose their neighbour steps by the parity
 * of the staggered axis, and PlanarOffset scales a coordinate by fixed spacing factors. The
 * structs share no state, and each value stands alone.
 */
using System;
using MeEngine;
using UnityEngine;

namespace EvlaTix.BoardGameToolkit.HexagonGrid {

    /// <summary>
    /// A coordinate system used for hexagonal based grid systems.  Uses the two axis Q and R, which map to the X and Z axis of <see cref="CubeCoordinates" />.
    /// </summary>
    public struct AxialCoordinates : ICoordinateSystem<AxialCoordinates, HexVerticleDirections> {
        private const float xOffsetFactor = 1.5f;           // Each value in these variables correctly converts space coordinates to a planar offset.
        private const float yOffsetFactor = 1.73205f;

        public static AxialCoordinates Identity = new AxialCoordinates(0, 0);

        public int Q;
        public int R;

        public AxialCoordinates(int q, int r) {
            Q = q;
            R = r;
        }

        /// <summary>
        /// Each direction is a fixed step in Q and R; North and South change only R. From (2, 3),
        /// NorthEast gives (3, 2). Any value other than the six listed directions falls through to
        /// the ArgumentException.
        /// </summary>
        public AxialCoordinates NeighborCoordinate(HexVerticleDirections direction) {
            if (direction == HexVerticleDirections.North) {
                return new AxialCoordinates(Q, R - 1);
            }
            if (direction == HexVerticleDirections.NorthEast) {
                return new AxialCoordinates(Q + 1, R - 1);
            }
            if (direction == HexVerticleDirections.SouthEast) {
                return new AxialCoordinates(Q + 1, R);
            }
            if (direction == HexVerticleDirections.South) {
                return new AxialCoordinates(Q, R + 1);
            }
            if (direction == HexVerticleDirections.SouthWest) {
                return new AxialCoordinates(Q - 1, R + 1);
            }
            if (direction == HexVerticleDirections.NorthWest) {
                return new AxialCoordinates(Q - 1, R);
            }
            throw new ArgumentException("Unexpected direction " + direction + "passed to NeighborCoordinate.");
        }

        /// <summary>
        /// Q becomes X and R becomes Z, and Y is derived as -Q - R so the cube constructor's
        /// zero-sum check passes. (2, 3) becomes (2, -5, 3).
        /// </summary>
        public CubeCoordinates ToCubeCoords() {
            return new CubeCoordinates(Q, -Q - R, R);
        }

        /// <summary>
        /// From (0, 0) to (2, -1), the cubes are (0, 0, 0) and (2, -1, -1), which gives (2 + 1 + 1)
        /// / 2 = 2 steps.
        /// </summary>
        public static int ManhattanDistance(AxialCoordinates coordA, AxialCoordinates coordB) {
            return CubeCoordinates.ManhattanDistance(coordA.ToCubeCoords(), coordB.ToCubeCoords());
        }

        /// <summary>
        /// Q / 2f is float division, so an odd Q shifts the position by half a step rather than
        /// truncating. Q = 1, R = 0 gives (1.5, 0.866025).
        /// </summary>
        public Vector2 PlanarOffset() {
            return new Vector2(xOffsetFactor * Q, yOffsetFactor * (R + Q / 2f));
        }
    }

    /// <summary>
    /// A coordinate system used for hexagonal based grid systems.  Uses three axis instead of two and the property that X + Y + Z = 0.
    /// </summary>
    public struct CubeCoordinates : ICoordinateSystem<CubeCoordinates, HexVerticleDirections> {
        private const float xOffsetFactor = 1.5f;           // Each value in these variables correctly converts space coordinates to a planar offset.
        private const float yOffsetFactor = 1.73205f;

        public static CubeCoordinates Identity = new CubeCoordinates(0, 0, 0);

        /// <summary>
        /// The X + Y + Z = 0 rule is checked only in the constructor. These fields are public, and
        /// assignments made to them afterwards are not checked.
        /// </summary>
        public int X;
        public int Y;
        public int Z;

        /// <summary>
        /// Any triple that does not sum to zero throws, so a wrong conversion surfaces here rather
        /// than producing a misplaced space.
        /// </summary>
        public CubeCoordinates(int x, int y, int z) {
            if (x + y + z != 0) {
                throw new System.ArgumentException("The cube coordinate being created is not valid. The axis must conform to this formula: X + Y + Z = 0");
            }

            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// Each step adds 1 to one axis and subtracts 1 from another, so the sum stays zero. With Z
        /// playing the part of axial R, the steps agree with AxialCoordinates.NeighborCoordinate.
        /// </summary>
        public CubeCoordinates NeighborCoordinate(HexVerticleDirections direction) {
            if (direction == HexVerticleDirections.North) {
                return new CubeCoordinates(X, Y + 1, Z - 1);
            }
            if (direction == HexVerticleDirections.NorthEast) {
                return new CubeCoordinates(X + 1, Y, Z - 1);
            }
            if (direction == HexVerticleDirections.SouthEast) {
                return new CubeCoordinates(X + 1, Y - 1, Z);
            }
            if (direction == HexVerticleDirections.South) {
                return new CubeCoordinates(X, Y - 1, Z + 1);
            }
            if (direction == HexVerticleDirections.SouthWest) {
                return new CubeCoordinates(X - 1, Y, Z + 1);
            }
            if (direction == HexVerticleDirections.NorthWest) {
                return new CubeCoordinates(X - 1, Y + 1, Z);
            }
            throw new ArgumentException("Unexpected direction " + direction + "passed to NeighborCoordinate.");
        }

        /// <summary>
        /// Y is dropped because X and Z determine it.
        /// </summary>
        public AxialCoordinates ToAxialCoords() {
            return new AxialCoordinates(X, Z);
        }

        /// <summary>
        /// Adding or subtracting X &amp; 1 makes the numerator even, so the integer division
        /// truncates nothing. This holds for negative X too, where &amp; 1 still yields 1. For X =
        /// 1 and Z = 0, Odd gives row 1 and Even gives row 0.
        /// </summary>
        public OffsetVerticleCoordinates ToOffsetVerticleCoords(OffsetVariant offset) {
            if (offset == OffsetVariant.Odd) {
                return new OffsetVerticleCoordinates(offset, X, Z + (X + (X & 1)) / 2);
            }
            return new OffsetVerticleCoordinates(offset, X, Z + (X - (X & 1)) / 2);
        }

        /// <summary>
        /// This mirrors ToOffsetVerticleCoords with the roles swapped: Z is kept as the row, and
        /// the column absorbs the half-row shift.
        /// </summary>
        public OffsetHorizontalCoordinates ToOffsetHorizontalCoords(OffsetVariant offset) {
            if (offset == OffsetVariant.Odd) {
                return new OffsetHorizontalCoordinates(offset, X + (Z + (Z & 1)) / 2, Z);
            }
            return new OffsetHorizontalCoordinates(offset, X + (Z - (Z & 1)) / 2, Z);
        }

        /// <summary>
        /// The column counts half-steps, so neighbouring spaces on a row differ by 2. (1, -1, 0)
        /// becomes column 2, row 0.
        /// </summary>
        public DoubleHorizontalCoordinates ToDoubleHorizontalCoords() {
            return new DoubleHorizontalCoordinates(2 * X + Z, Z);
        }

        /// <summary>
        /// Here the row counts half-steps: row = 2Z + X, and the column is X unchanged.
        /// </summary>
        public DoubleVerticalCoordinates ToDoublVerticalCoords() {
            return new DoubleVerticalCoordinates(X, 2 * Z + X);
        }

        /// <summary>
        /// Every step changes exactly two axes by 1, so the summed differences count each step
        /// twice. From (0, 0, 0) to (1, -2, 1) the sum is 1 + 2 + 1 = 4, which gives 2 steps.
        /// </summary>
        public static int ManhattanDistance(CubeCoordinates coordA, CubeCoordinates coordB) {
            return (Math.Abs(coordA.X - coordB.X) + Math.Abs(coordA.Y - coordB.Y) + Math.Abs(coordA.Z - coordB.Z)) / 2;
        }

        public Vector2 PlanarOffset() {
            // Z is the R axis of AxialCoordinates.PlanarOffset, so both give the same position.
            return new Vector2(xOffsetFactor * X, yOffsetFactor * (Z + X / 2f));
        }

        /// <summary>
        /// HexagonGridFlatTop uses this text to name space objects, for example "HexagonSpace:(1,
        /// -1, 0)".
        /// </summary>
        public override string ToString() => "(" + X + ", " + Y + ", " + Z + ")";
    }

    /// <summary>
    /// A coordinate system used for hexagonal based grid systems.  Uses a column and a row, with every other column shifted by half a space.
    /// </summary>
    public struct OffsetVerticleCoordinates : ICoordinateSystem<OffsetVerticleCoordinates, HexVerticleDirections> {

        /// <summary>
        /// NeighborCoordinate compares the integer value of Offset with Column &amp; 1, which is
        /// only ever 0 or 1.
        /// </summary>
        public OffsetVariant Offset;
        public int Column;
        public int Row;

        private const float xOffsetFactor = 1.5f;           // Each value in these variables correctly converts space coordinates to a planar offset.
        private const float yOffsetFactor = 1.73205f;

        public OffsetVerticleCoordinates(OffsetVariant offset, int column, int row) {
            Offset = offset;
            Column = column;
            Row = row;
        }

        public OffsetVerticleCoordinates NeighborCoordinate(HexVerticleDirections direction) {
            // The neighbour offsets depend on whether this column's parity differs from the
            // variant. & 1 gives 1 for negative odd columns too.
            if ((Column & 1) != (int)Offset) {
                // In this branch the east and west neighbours lie on the same row or on the row
                // below.
                if (direction == HexVerticleDirections.North) {
                    return new OffsetVerticleCoordinates(Offset, Column, Row - 1);
                }
                if (direction == HexVerticleDirections.NorthEast) {
                    return new OffsetVerticleCoordinates(Offset, Column + 1, Row);
                }
                if (direction == HexVerticleDirections.SouthEast) {
                    return new OffsetVerticleCoordinates(Offset, Column + 1, Row + 1);
                }
                if (direction == HexVerticleDirections.South) {
                    return new OffsetVerticleCoordinates(Offset, Column, Row + 1);
                }
                if (direction == HexVerticleDirections.SouthWest) {
                    return new OffsetVerticleCoordinates(Offset, Column - 1, Row + 1);
                }
                if (direction == HexVerticleDirections.NorthWest) {
                    return new OffsetVerticleCoordinates(Offset, Column - 1, Row);
                }
            }
            else
            {
                // In this branch the east and west neighbours lie on the same row or on the row
                // above.
                if (direction == HexVerticleDirections.North) {
                    return new OffsetVerticleCoordinates(Offset, Column, Row - 1);
                }
                if (direction == HexVerticleDirections.NorthEast) {
                    return new OffsetVerticleCoordinates(Offset, Column + 1, Row - 1);
                }
                if (direction == HexVerticleDirections.SouthEast) {
                    return new OffsetVerticleCoordinates(Offset, Column + 1, Row);
                }
                if (direction == HexVerticleDirections.South) {
                    return new OffsetVerticleCoordinates(Offset, Column, Row + 1);
                }
                if (direction == HexVerticleDirections.SouthWest) {
                    return new OffsetVerticleCoordinates(Offset, Column - 1, Row);
                }
                if (direction == HexVerticleDirections.NorthWest) {
                    return new OffsetVerticleCoordinates(Offset, Column - 1, Row - 1);
                }
            }
            // This line is reached only when the direction matches none of the six cases in the
            // chosen branch.
            throw new ArgumentException("Unexpected direction " + direction + "passed to NeighborCoordinate.");
        }

        /// <summary>
        /// This undoes ToOffsetVerticleCoords by subtracting the same exact half-column term, then
        /// derives Y to keep the sum zero. An Odd coordinate at column 1, row 1 gives z = 1 - 1 =
        /// 0, which is (1, -1, 0).
        /// </summary>
        public CubeCoordinates ToCubeCoords() {
            int z;
            if (Offset == OffsetVariant.Odd) {
                z = Row - (Column + (Column & 1)) / 2;
                return new CubeCoordinates(Column, -Column - z, z);
            }
            z = Row - (Column - (Column & 1)) / 2;
            return new CubeCoordinates(Column, -Column - z, z);
        }

        /// <summary>
        /// Both arguments are converted to cube coordinates, so this distance always equals the
        /// cube distance.
        /// </summary>
        public int ManhattanDistance(OffsetVerticleCoordinates coordA, OffsetVerticleCoordinates coordB) {
            return CubeCoordinates.ManhattanDistance(coordA.ToCubeCoords(), coordB.ToCubeCoords());
        }

        /// <summary>
        /// Odd columns move half a row, up for Odd and down for Even. Each result matches
        /// CubeCoordinates.PlanarOffset of the same space. Odd column 1, row 1 is cube (1, -1, 0),
        /// and both give y = 0.866025.
        /// </summary>
        public Vector2 PlanarOffset() {

            if (Offset == OffsetVariant.Odd) {
                return new Vector2(xOffsetFactor * Column, yOffsetFactor * (Row - 0.5f * (Column & 1)));
            }
            return new Vector2(xOffsetFactor * Column, yOffsetFactor * (Row + 0.5f * (Column & 1)));
        }
    }

    /// <summary>
    /// A coordinate system used for hexagonal based grid systems.  Uses a column and a row, with every other row shifted by half a space.
    /// </summary>
    public struct OffsetHorizontalCoordinates : ICoordinateSystem<OffsetHorizontalCoordinates, HexHorizontalDirections> {

        /// <summary>
        /// These fields mirror OffsetVerticleCoordinates, but here the parity of Row selects the
        /// neighbour set and the half-space shift.
        /// </summary>
        public OffsetVariant Offset;
        public int Column;
        public int Row;

        /// <summary>
        /// The factors are swapped compared with the vertical form: the 1.73205 spacing runs along
        /// x and the 1.5 spacing along y.
        /// </summary>
        private const float xOffsetFactor = 1.73205f;           // Each value in these variables correctly converts space coordinates to a planar offset.
        private const float yOffsetFactor = 1.5f;

        public OffsetHorizontalCoordinates(OffsetVariant offset, int column, int row) {
            Offset = offset;
            Column = column;
            Row = row;
        }

		public OffsetHorizontalCoordinates NeighborCoordinate(HexHorizontalDirections direction) {
			// The row parity picks which half-shifted neighbour set applies, as with columns.
			if ((Row & 1) != (int)Offset) {
				// In this branch the diagonal neighbours lean east: NorthEast and SouthEast go to
				// Column + 1, and the western diagonals keep the same column.
				if (direction == HexHorizontalDirections.NorthEast) {
					return new OffsetHorizontalCoordinates(Offset, Column + 1, Row - 1);
				}
				if (direction == HexHorizontalDirections.East) {
					return new OffsetHorizontalCoordinates(Offset, Column + 1, Row);
				}
				if (direction == HexHorizontalDirections.SouthEast) {
					return new OffsetHorizontalCoordinates(Offset, Column + 1, Row + 1);
				}
				if (direction == HexHorizontalDirections.SouthWest) {
					return new OffsetHorizontalCoordinates(Offset, Column, Row + 1);
				}
				if (direction == HexHorizontalDirections.West) {
					return new OffsetHorizontalCoordinates(Offset, Column - 1, Row);
				}
				if (direction == HexHorizontalDirections.NorthWest) {
					return new OffsetHorizontalCoordinates(Offset, Column, Row - 1);
				}
			}
			else
			{
				// In this branch the diagonal neighbours lean west: NorthWest and SouthWest go to
				// Column - 1, and the eastern diagonals keep the same column.
				if (direction == HexHorizontalDirections.NorthEast) {
					return new OffsetHorizontalCoordinates(Offset, Column, Row - 1);
				}
				if (direction == HexHorizontalDirections.East) {
					return new OffsetHorizontalCoordinates(Offset, Column + 1, Row);
				}
				if (direction == HexHorizontalDirections.SouthEast) {
					return new OffsetHorizontalCoordinates(Offset, Column, Row + 1);
				}
				if (direction == HexHorizontalDirections.SouthWest) {
					return new OffsetHorizontalCoordinates(Offset, Column - 1, Row + 1);
				}
				if (direction == HexHorizontalDirections.West) {
					return new OffsetHorizontalCoordinates(Offset, Column - 1, Row);
				}
				if (direction == HexHorizontalDirections.NorthWest) {
					return new OffsetHorizontalCoordinates(Offset, Column - 1, Row - 1);
				}
			}
			throw new ArgumentException("Unexpected direction " + direction + "passed to NeighborCoordinate.");
		}

		/// <summary>
		/// This undoes ToOffsetHorizontalCoords, and Row becomes Z directly. An Odd coordinate at
		/// column 1, row 1 gives x = 1 - (1 + 1) / 2 = 0, which is (0, -1, 1).
		/// </summary>
		public CubeCoordinates ToCubeCoords() {
			int x;
			if (Offset == OffsetVariant.Odd) {
				x = Column - (Row + (Row & 1)) / 2;
				return new CubeCoordinates(x, -x - Row, Row);
			}
			x = Column - (Row - (Row & 1)) / 2;
			return new CubeCoordinates(x, -x - Row, Row);
		}

        /// <summary>
        /// Both arguments go through cube coordinates, just as in the vertical form.
        /// </summary>
        public int ManhattanDistance(OffsetHorizontalCoordinates coordA, OffsetHorizontalCoordinates coordB) {
            return CubeCoordinates.ManhattanDistance(coordA.ToCubeCoords(), coordB.ToCubeCoords());
        }

        /// <summary>
        /// Odd rows move half a column, left for Odd and right for Even. An Odd coordinate at
        /// column 1, row 1 gives (0.866025, 1.5).
        /// </summary>
        public Vector2 PlanarOffset() {

            if (Offset == OffsetVariant.Odd) {
                return new Vector2(xOffsetFactor * (Column - 0.5f * (Row & 1)), yOffsetFactor * Row);
            }
            return new Vector2(xOffsetFactor * (Column + 0.5f * (Row & 1)), yOffsetFactor * Row);
        }
    }
}
