namespace EvlaTix.BoardGameToolkit
{
	//A connection represents two spaces and the boundaries between the two. This can be a wall, fence or any other type of rule
	//object to keep pieces in one space or another.
	public interface ISpaceConnection
	{
		/// <summary>
		/// Given one of the two spaces, this returns the other space.
		/// </summary>
		Space OppositeSpace(Space startingSpace);
		void OnAttach(Space attachedSpace);
		void OnDetach(Space detachedSpace);
	}
}
