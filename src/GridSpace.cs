/*
 * Grid spaces that know their coordinates and remember, for each direction, the TwoWayConnection
 * leading that way. Linking two neighbours stores one shared connection object on both sides:
 * under the given direction here, and under the opposite direction at the neighbour. Moving in a
 * direction then crosses that stored connection.
 */
using UnityEngine;

namespace EvlaTix.BoardGameToolkit
{
    public abstract class BaseGridSpace : Space
    {
    }

    public abstract class GridSpace<TDirection, TCoordinateSystem> : BaseGridSpace, IAmOnGrid<TCoordinateSystem> where TDirection : DirectionSet<TDirection> where TCoordinateSystem : ICoordinateSystem
    {
        internal TCoordinateSystem MyCoordinates;

        /// <summary>
        /// At most one connection per direction; assigning a direction again replaces the earlier
        /// entry.
        /// </summary>
        System.Collections.Generic.Dictionary<TDirection, TwoWayConnection> DirectionalConnectionDict = new System.Collections.Generic.Dictionary<TDirection, TwoWayConnection>();

        /// <summary>
        /// Connects this space to its neighbour in the given direction; the neighbour's link goes the opposite way.
        /// </summary>
        internal void ConnectInDirection(TDirection direction, GridSpace<TDirection, TCoordinateSystem> neighbor)
        {
            var connection = new TwoWayConnection(this, neighbor);
            DirectionalConnectionDict[direction] = connection;
            // A half turn gives the opposite direction. With OrthogonalDirections, East (1)
            // stepped by 4 / 2 = 2 becomes West (3). With PrincipleDirections, NorthEast (1)
            // stepped by 8 / 2 = 4 becomes SouthWest (5).
            neighbor.DirectionalConnectionDict[direction.ClockwiseStep(DirectionSet<TDirection>.ListAll().Count / 2)] = connection;
        }

        public Space TraverseInDirection(TDirection direction)
        {
            // The dictionary indexer throws KeyNotFoundException if no connection was stored for
            // this direction.
            return TraverseConnection(DirectionalConnectionDict[direction]);
        }

        TCoordinateSystem IAmOnGrid<TCoordinateSystem>.MyCoordinates()
        {
            return MyCoordinates;
        }
    }
}
