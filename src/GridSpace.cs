using UnityEngine;

namespace EvlaTix.BoardGameToolkit
{
    public abstract class BaseGridSpace : Space
    {
    }

    public abstract class GridSpace<TDirection, TCoordinateSystem> : BaseGridSpace, IAmOnGrid<TCoordinateSystem> where TDirection : DirectionSet<TDirection> where TCoordinateSystem : ICoordinateSystem
    {
        private TCoordinateSystem MyCoordinates;

        /// <summary>
        /// Maps each direction to the two-way connection leaving this space that way.
        /// </summary>
        System.Collections.Generic.Dictionary<TDirection, TwoWayConnection> DirectionalConnectionDict;

        /// <summary>
        /// Throws KeyNotFoundException when no connection is registered for the direction.
        /// </summary>
        public Space TraverseInDirection(TDirection direction)
        {
            return TraverseConnection(DirectionalConnectionDict[direction]);
        }

        /// <summary>
        /// Explicit implementation, so the coordinates are reachable only through IAmOnGrid.
        /// </summary>
        TCoordinateSystem IAmOnGrid<TCoordinateSystem>.MyCoordinates()
        {
            return MyCoordinates;
        }
    }
}
