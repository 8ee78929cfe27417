/*
 * Produces a byte array whose size is given by the requested length.
 */
namespace EvlaTix.BoardGameToolkit.Internal.Random
{
	public interface IByteGenerator
	{
		byte[] RandomBytes(int arrayLength);
	}
}
