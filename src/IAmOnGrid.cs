/*
 * Lets an object report the coordinates it occupies, in any coordinate system.
 */
namespace EvlaTix.BoardGameToolkit
{
	public interface IAmOnGrid<TCoordinates> where TCoordinates : ICoordinateSystem
	{
		TCoordinates MyCoordinates();
	}
}
