/*
 * Lets an object report its current direction and react to facing changes.
 */
namespace EvlaTix.BoardGameToolkit
{
	public interface IFacing<out TDirection> where TDirection : DirectionSet<TDirection>
	{
		TDirection GetFacing();
		void OnChangeFacing();
	}
}
