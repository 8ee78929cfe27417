namespace EvlaTix.BoardGameToolkit
{
	//Allows an object to be placed in the PlayArea.
	public interface IPlaceable
	{
		/// <summary>
		/// Called when the object enters or leaves a PlayArea.
		/// </summary>
		void OnPlaced(PlayArea playArea);
		void OnRemoved(PlayArea playArea);
		PlayArea CurrentArea { get; set; }
	}
}
