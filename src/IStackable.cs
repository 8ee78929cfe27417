/*
 * Callbacks for joining or leaving a Stack, plus the current stack.
 */
namespace EvlaTix.BoardGameToolkit
{
	public interface IStackable
	{
		void OnStackAdded(Stack stack);
		void OnStackRemoved(Stack stack);
		Stack CurrentStack { get; set; }
	}
}
