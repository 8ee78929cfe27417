/*
 * Names the two offset variants, Even and Odd, for hex grids.
 */
namespace EvlaTix.BoardGameToolkit.HexagonGrid
{
	public enum OffsetVariant
	{
		Even,
		Odd
	}
}
