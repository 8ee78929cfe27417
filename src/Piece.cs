/*
 * Abstract scene piece that tracks its current PlayArea and offers empty virtual OnPlaced and
 * OnRemoved hooks for subclasses.
 */
using UnityEngine;

namespace EvlaTix.BoardGameToolkit
{
    public abstract class Piece : GameComponent, IPlaceable
    {
        public PlayArea CurrentArea { get; set; }

        public virtual void OnPlaced(PlayArea space)
        {
        }

        public virtual void OnRemoved(PlayArea space)
        {
        }
    }
}
