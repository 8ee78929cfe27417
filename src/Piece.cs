using UnityEngine;

namespace EvlaTix.BoardGameToolkit
{
    /// <summary>
    /// Contract for things that can be put into a PlayArea and notified of placement and removal.
    /// </summary>
    public interface IPlaceable
    {
        public PlayArea CurrentArea { get; set; }

        public void OnPlaced(PlayArea space);
        public void OnRemoved(PlayArea space);
    }

    public abstract class Piece : GameComponent, IPlaceable
    {
        public PlayArea CurrentArea { get; set; }

        /// <summary>
        /// Default hooks do nothing; subclasses override to react.
        /// </summary>
        public virtual void OnPlaced(PlayArea space)
        {
        }

        public virtual void OnRemoved(PlayArea space)
        {
        }
    }
}
