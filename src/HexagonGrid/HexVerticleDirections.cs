/*
 * Defines the six neighbor directions used with DoubleVerticalCoordinates, valued 0 to 5 clockwise
 * from North.
 */
namespace EvlaTix.BoardGameToolkit.HexagonGrid
{
	public sealed class HexVerticleDirections : DirectionSet<HexVerticleDirections>
	{
		/// <summary>
		/// Private, so no other instances can be created outside this class.
		/// </summary>
		HexVerticleDirections(int value, string name) : base(value, name)
		{

		}

		public static readonly HexVerticleDirections North = new HexVerticleDirections(0, "North");
		public static readonly HexVerticleDirections NorthEast = new HexVerticleDirections(1, "NorthEast");
		public static readonly HexVerticleDirections SouthEast = new HexVerticleDirections(2, "SouthEast");
		public static readonly HexVerticleDirections South = new HexVerticleDirections(3, "South");
		public static readonly HexVerticleDirections SouthWest = new HexVerticleDirections(4, "SouthWest");
		public static readonly HexVerticleDirections NorthWest = new HexVerticleDirections(5, "NorthWest");
	}
}
