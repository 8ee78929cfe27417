/*
 * Adds neighbor lookup, typed by the concrete coordinate struct and its direction set.
 */
namespace EvlaTix.BoardGameToolkit
{
	public interface ICoordinateSystem<T, TDirection> : ICoordinateSystem where T : ICoordinateSystem<T, TDirection> where TDirection : DirectionSet<TDirection>
	{
		T NeighborCoordinate(TDirection direction);
	}
}
