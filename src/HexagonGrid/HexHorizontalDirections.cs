/*
 * Defines the six neighbor directions used with DoubleHorizontalCoordinates, valued 0 to 5
 * clockwise from NorthEast.
 */
namespace EvlaTix.BoardGameToolkit.HexagonGrid 
{
    public sealed class HexHorizontalDirections : DirectionSet<HexHorizontalDirections> {

	    /// <summary>
	    /// Private constructor, so these six static instances are the only values that can exist.
	    /// </summary>
	    HexHorizontalDirections(int value, string name) : base(value, name)
		{

		}

        public static readonly HexHorizontalDirections NorthEast = new HexHorizontalDirections(0, "NorthEast");
        public static readonly HexHorizontalDirections East = new HexHorizontalDirections(1, "East");
        public static readonly HexHorizontalDirections SouthEast = new HexHorizontalDirections(2, "SouthEast");
		public static readonly HexHorizontalDirections SouthWest = new HexHorizontalDirections(3, "SouthWest");
		public static readonly HexHorizontalDirections West = new HexHorizontalDirections(4, "West");
        public static readonly HexHorizontalDirections NorthWest = new HexHorizontalDirections(5, "NorthWest");
    }
}
