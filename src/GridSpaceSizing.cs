/*
 * Names two modes, Relative and Absolute, for sizing grid spaces.
 */
namespace EvlaTix.BoardGameToolkit
{
	public enum GridSpaceSizing
	{
		Relative,
		Absolute
	}
}
