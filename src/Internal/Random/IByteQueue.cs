/*
 * Internal contract that dequeues a requested number of bytes per call.
 */
namespace EvlaTix.BoardGameToolkit.Internal.Random
{
	internal interface IByteQueue
	{
		byte[] Dequeue(int requestedBytes);
	}
}
